/*
 * Lists the web-shop transfer records in lostord for the active client, either for one bzidnr or
 * for all, and deletes chosen records. The params overload stores its first parameter in _bzidnr
 * and calls the row overload with a null row, which then filters on that id. fDelete deletes the
 * ids given in key inside a transaction and, after the commit, drops the marked rows from the grid
 * table.
 */
using System.Linq;
using System;
using System.Data;
using garraTro;
using pelveRel.Linq;
using pelveRel.DorteRex;
using fenvoBex;

namespace pelveRel.CalneRio.CalneRioForView
{
    // WebShop Übergänge >> suchen aus Tab. lostord
    internal sealed class DDFVineklostord : DDRFV000
    {
        /// <summary>
        /// Id filter set by the params overload. It becomes 0 when the parameter is missing or
        /// non-numeric, and it keeps its value across calls.
        /// </summary>
        int _bzidnr = 0;

        public DDFVineklostord()
        { aSqlTabellen = new string[] { "LOSTORD", "AEL", "KUNDEN", "ADRESSEN" }; }

        public override DDretDataTable fSelect(string key, params string[] parameter) 
        {
            int.TryParse(parameter.FirstOrDefault(), out _bzidnr);
            return fSelect(key, (DataRow)null);
        }
        /// <summary>
        /// Daten in lostord suchen
        /// </summary>
        /// <param name="key"></param>
        /// <param name="oRow">lAlle, lBearbeitet</param>
        /// <returns>Tabelle des gefundenen Datensatzes</returns>
        public override DDretDataTable fSelect(string key, DataRow oRow)
        {
            string sqlFilterAlle = string.Empty;
            // A null row, as passed by the params overload, or lAlle false restricts the list to
            // _bzidnr. Only lAlle true shows every record of the client.
            if (oRow == null || !oRow.GetBool("lAlle"))
            {
                sqlFilterAlle = $"AND bzidnr = {SqlFuncString.CharExp(_bzidnr)}";
            }

            string sql = $@"
SELECT lostord.*,
{DDTabIsnull.Ael_ArtypAranummer},
{DDTabIsnull.Ael_Arben_WsDatenInSprache},
ardez, arvkdez, adname2,
{DDconst.SelectionSqlColumnExpression}
FROM lostord WITH(NOLOCK)
{DDTabJoin.LeftJoin_Lostord_Ael}
{DDTabJoin.LeftJoin_LostOrd_Kunden}
{DDTabJoin.LeftJoin_Kunden_Adressen}
WHERE bzmankey = {ExeStart.DDman.cAktiverMandant}
{sqlFilterAlle}
ORDER BY bzsatzid";

            var retVal = DDRFreeSelect.bSuchToDataTable(sql);
            SetExtendedProp(retVal);
            return retVal;
        }

        /// <summary>
        /// löschen eines Datensatzes 
        /// </summary>
        /// <param name="key">bzsatzid</param>
        /// <param name="oTable">markierte Zeilen werden entfernt</param>
        /// <returns></returns>
        public override DDretBool fDelete(string key, DataTable oTable)
        {
            // Key is a comma list of record ids. Spaces and single quotes around each entry are
            // trimmed and non-numeric entries dropped, so "'12', 13 ,x" gives "12,13".
            string satzIdInList = string.Join(",", (key ?? string.Empty).Split(',')
                .Select(x => x.Trim(' ', '\''))
                .Where(x => long.TryParse(x, out _)));

            var oRetVal = oTran.bConnect();

            if (oRetVal)
            {
                oRetVal = oTran.bTranBegin("lostord");
                if (oRetVal)
                {
                    oRetVal = oTran.bLock("lostord", $"bzsatzid IN ({satzIdInList})");
                }
            }

            if (oRetVal)
            {
                oRetVal = oTran.bSql($"DELETE FROM lostord WHERE bzsatzid IN ({satzIdInList})");
                if (oRetVal)
                {
                    oRetVal = oTran.bTranCommit("");
                }
            }

            // Grid rows are removed by their xselect mark, while the database delete used the ids
            // in key. The two sets match only when key holds the marked rows' ids.
            if (oRetVal)
            {
                oTable.DeleteFor(oRow => oRow.GetBool("xselect"));
            }
            else
            {
                oTran.bTranRollback("");
            }

            oTran.bDisConnect();

            return oRetVal;
        }
    }
}
