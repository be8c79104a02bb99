using System;
using System.Data;
using System.Linq;
using pelveRel.DorteRex;

namespace pelveRel.CalneRio.CalneRioForView
{
    internal sealed class DDFVinvkelrg : DDRFV000
    {
        /// <summary>
        /// Constuktor
        /// </summary>
        public DDFVinvkelrg()
        :base()
        {
            //Die Programmversion, welche diesen Select benutzt, verweist auf die Daten der View ForView.
            //Für das Sperren werden hier die zu lockenden Tabellen benannt, so dass der Benutzer des physikalischen Speicherns das nicht muss.
            aSqlTabellen = new []{ "rechkk", "kunden", "adressen" };
        }


        //***********************************************************************************
        // Hinweis: Die Methoden fSelect und fSpeichern sind aus Gründen des schnellen Zugriffs NICHT als einzelne Datenbank-Queries programmiert.
        //***********************************************************************************

        //***********************************************************************************
        //***** Overrides ********************************************
        /// <summary>
        /// Method fSelect()
        /// </summary>
        /// <param name="key">Reserved for special use</param>
        /// <returns>Returns Table</returns>
        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            // Lists invoices and credit notes of the active client that have an e-invoice type
            // above 0 and status N, P or S.
            var cSql = $@"
 SELECT {DDconst.SelectionSqlColumnExpression},rechkk.*, adname2,
 CAST(0 AS bit) as xDel 
 From rechkk WITH(NOLOCK)
 INNER JOIN kunden WITH(NOLOCK) ON kdnummer = bskundennr and kdmankey = bskdmankey
 INNER JOIN adressen WITH(NOLOCK) ON kunden.kdadnummer = adressen.adnummer
 WHERE bsbeltyp in('F', 'G') AND bsmankey = {ExeStart.DDman.cAktiverMandant}
 and bsstbear = 0
 and bselrgtyp > 0 and bselrgstat in('N', 'P', 'S')
 ORDER BY bsdatum, bsbelid";

            var ve =  DDRFreeSelect.bSuchToDataTable(cSql);
            SetExtendedProp(ve);

            if (ve.elOk && ve.enCount > 0)
            {
                foreach (var oRow in ve.DataTable.AsEnumerable())
                {
                    // An empty currency is replaced by the default currency in the result only.
                    // Nothing is written back.
                    oRow["bswaehrung"] = String.IsNullOrWhiteSpace(oRow.Field<string>("bswaehrung")) ? ExeStart.DDve._ve006Waehrungskuerzel : oRow["bswaehrung"];
                }
            }
            return ve;
        }

        //Aufruf von FormEditAction()
        //return key <= oTableView.Tag
        /// <summary>
        /// Method fSpeichern()
        /// </summary>
        /// <returns>Returns DDretBool</returns>
        public override DDretBool fSpeichern(string key, DataRow oRow)
        {
            string cContext = "rechkk";

            var ve = oTran.bConnect();
            if (ve)
            {
                ve = oTran.bTranBegin(cContext);
                if (ve)
                    ve = oTran.bLock("rechkk", "bsbelid = " + SqlFuncString.CharExp(oRow.Field<int>("bsbelid")));
            }
            if (ve)
            {
                //Historie
                BfAbw.Vk_BelegHistorie(oRow.JoinColumnsAsString("bsbeltyp", "bsbelnr"), oRow.Field<int>("bsbelid"), 0);

                // Status, date and type go back to their initial values. With type 0 the invoice
                // no longer matches this list.
                String cSql = $@"
 UPDATE rechkk
 SET bselrgstat = '',
 bselrgdat = NULL,
 bselrgtyp = 0
 WHERE bsbelid = {SqlFuncString.CharExp(oRow.Field<int>("bsbelid"))}";

                ve = oTran.bSql(cSql);
            }
            if (ve)
                ve = oTran.bTranCommit(cContext);

            // A failed lock or update leaves the e-invoice fields unchanged.
            if (!ve) oTran.bTranRollback(cContext);

            oTran.bDisConnect();

            return ve;
        }
    }
}
