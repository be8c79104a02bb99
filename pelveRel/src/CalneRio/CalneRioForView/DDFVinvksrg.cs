using System.Data;
using System.Linq;
using pelveRel.DorteRex;

namespace pelveRel.CalneRio.CalneRioForView
{
    internal sealed class DDFVinvksrg : DDRFV000
    {
        /// <summary>
        /// Constuktor
        /// </summary>
        public DDFVinvksrg()
        :base()
        {
            //Die Programmversion, welche diesen Select benutzt, verweist auf die Daten der View ForView.
            //Für das Sperren werden hier die zu lockenden Tabellen benannt, so dass der Benutzer des physikalischen Speicherns das nicht muss.
            this.aSqlTabellen = new[] { "RECHKD", "RECHKK" };
        }

        /// <summary>
        /// Method fSelect()
        /// </summary>
        /// <returns>Returns DataTable</returns>
        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            // A missing or non-numeric first parameter leaves Belid at 0.
            int.TryParse(parameter.FirstOrDefault(), out var Belid);

            var sql = $@"
SELECT 
bdubeltyp,
bdubelnr,
bdudatum,
bduubeltyp,
bduubelnr,
bduudatum,
bdustatkz,
bdtext,
bdbestdat,
bdtextkund,
bdvanummer,
bdvartnr,
bdversart,
bdzusatzt,
bsstbear,
bsedatum,
bsbelid,
bsbeltyp,
bsbelnr 
FROM rechkd WITH(NOLOCK) 
{DDTabJoin.InnerJoin_Rechkd_Rechkk}
WHERE bdbelid = {SqlFuncString.CharExp(Belid)}
ORDER BY bdubelnr";

            var ve = DDRFreeSelect.bSuchToDataTable(sql);
            SetExtendedProp(ve);
            return ve;
        }

        //Aufruf von FormEdit Speichern() bzw. nach Edit-Abbruch
        //return key <= oRow.Tag
        /// <summary>
        /// Method fSpeichern()
        /// </summary>
        /// <param name="key">Auf Wunsch geliefert von FormEdit.oDsView.Tag</param>
        /// <param name="oRow">The DataView row that is actually change in current edit mode.</param>
        /// <returns>Returns DDretBool</returns>
        public override DDretBool fSpeichern(string key, DataRow oRow)
        {
            var ve = oTran.bConnect();
            if (ve)
            {
                ve = oTran.bTranBegin("invksrg_rechkk");
                // The invoice header is locked even though only the delivery reference rows are
                // updated.
                if (ve) ve = oTran.bLock("rechkk", "bsbelid = " + SqlFuncString.CharExp(oRow.Field<int>("bsbelid")));
            }
            if (ve)
            {
                //Historie
                BfAbw.Vk_BelegHistorie(oRow.JoinColumnsAsString("bsbeltyp", "bsbelnr"), oRow.Field<int>("bsbelid"), 0);

                // Only the additional text changes. The row is identified by invoice id, reference
                // number and reference type together.
                var cSql = $@"
UPDATE rechkd
SET bdzusatzt = {SqlFuncString.CharExp(oRow.GetString("bdzusatzt"), false)}
WHERE bdbelid = {SqlFuncString.CharExp(oRow.Field<int>("bsbelid"))}
AND bdubelnr = {SqlFuncString.CharExp(oRow.Field<int>("bdubelnr"))}
AND bdubeltyp = {SqlFuncString.CharExp(oRow.Field<string>("bdubeltyp"), false)}";

                ve = oTran.bSql(cSql);
            }

            if (ve)
                ve = oTran.bTranCommit("invksrg_rechkk");

            if (!ve) oTran.bTranRollback("invksrg_rechkk");

            oTran.bDisConnect();

            return ve;
        }
    }
}
