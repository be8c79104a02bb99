/*
 * Lists each veorga row with a column that shows whether it is linked to a search key and a
 * numeric key, and rewrites those links on save. fSelect copies both keys from ecSuchbegriffe into
 * fields and fSpeichern reuses them, so fSelect must run first on the same instance. Saving
 * deletes every link for the key pair and inserts one link per passed row. DDFVherstonlid always
 * uses koheonlid, while DDFVkataronlid takes its link table name from the search terms.
 */
using fenvoBex;
using System;
using System.Data;
using System.Linq;

namespace pelveRel.CalneRio.CalneRioForView {
    internal sealed class DDFVherstonlid : DDRFV000 {
        private string _idNr;
        private int _manKey;

        public DDFVherstonlid() {
            aSqlTabellen = new string[] { "VEORGA", "KOHEONLID" };
        }

        public override DDretDataTable fSelect(string key, params string[] parameter) {
            _idNr = ecSuchbegriffe[0];
            // If the second search term is not a number, TryParse sets _manKey to 0 and the query
            // filters on 0.
            int.TryParse(ecSuchbegriffe[1], out _manKey);

            // The subquery yields ornummer when a link row exists, and ISNULL turns a missing link
            // into 0, so linked unit 12 shows 12 and unlinked unit 12 shows 0.
            string SQL = @"
SELECT
ornummer,
orbez,
ISNULL((
    SELECT kheonummer FROM koheonlid WITH(NOLOCK)
    WHERE kheonummer = ornummer
    AND khekenn = " + SqlFuncString.CharExp(_idNr, false) + @"
    AND khemankey = " + SqlFuncString.CharExp(_manKey) + @"
), 0) AS kheonummer
FROM veorga WITH(NOLOCK)
ORDER BY ornummer";

            return DDRFreeSelect.bSuchToDataTable(SQL, "");
        }

        public override DDretBool fSpeichern(string key, DataTable oTable) {
            string SQL = "DELETE FROM koheonlid WHERE khekenn = " + SqlFuncString.CharExp(_idNr, false) + " AND khemankey = " + SqlFuncString.CharExp(_manKey);
            BfSqlWrite Sql = new BfSqlWrite("oTran");
            // The delete and the inserts commit together, so a failing insert leaves the existing
            // links in place.
            string strvalues = SQL + " ";

            // Every row passed in is inserted, so an empty table leaves only the DELETE and clears
            // all links, and a null ornummer makes Convert.ToInt32 throw before anything executes.
            foreach (DataRow objRow in oTable.AsEnumerable()) {
                strvalues += "INSERT INTO koheonlid(khekenn, kheonummer, khemankey) VALUES (" + SqlFuncString.CharExp(_idNr, false) + ", " + SqlFuncString.CharExp(Convert.ToInt32(objRow["ornummer"])) + ", " + SqlFuncString.CharExp(_manKey) + ") ";
            }

            DDretBool blnRet = Sql.bTranConnExecCommit(strvalues, "ANONYMOUS");

            return blnRet;
        }
    }

    internal sealed class DDFVkataronlid : DDRFV000 {
        private string _idNr;
        private string _tableName;
        private int _manKey;

        public DDFVkataronlid() {
            aSqlTabellen = new string[] { "VEORGA", "" };
        }

        public override DDretDataTable fSelect(string key, params string[] parameter) {
            // Keeps only letters, digits, underscores and dots, so "kat-link" becomes "katlink".
            _tableName = new string(ecSuchbegriffe[0].Where(c => char.IsLetterOrDigit(c) || c == '_' || c == '.').ToArray());
            _idNr = ecSuchbegriffe[1];
            int.TryParse(ecSuchbegriffe[2], out _manKey);

            // GROUP BY collapses duplicate link rows for one unit, so the scalar subquery returns
            // a single value.
            string SQL = @"
SELECT ornummer,
orbez,
ISNULL((
    SELECT kkaonummer FROM " + _tableName + @" WITH(NOLOCK)
    WHERE kkaonummer = ornummer
    AND kkakat = " + SqlFuncString.CharExp(_idNr, false) + @"
    AND kkamankey = " + SqlFuncString.CharExp(_manKey) + @"
    GROUP by kkaonummer
), 0) AS kkaonummer
FROM veorga WITH(NOLOCK)
ORDER BY ornummer";

            return DDRFreeSelect.bSuchToDataTable(SQL, "");
        }

        public override DDretBool fSpeichern(string key, DataTable oTable) {
            string SQL = "DELETE FROM " + _tableName + " WHERE kkakat = " + SqlFuncString.CharExp(_idNr, false) + " AND kkamankey = " + SqlFuncString.CharExp(_manKey);
            BfSqlWrite Sql = new BfSqlWrite("oTran");
            // The delete and the inserts commit together, as in DDFVherstonlid.
            string strvalues = SQL + " ";

            // The inserted unit number comes from the row's ornummer column.
            foreach (DataRow objRow in oTable.AsEnumerable()) {
                strvalues += "INSERT INTO " + _tableName + "(kkakat, kkaonummer, kkamankey) VALUES (" + SqlFuncString.CharExp(_idNr, false) + ", " + SqlFuncString.CharExp(Convert.ToInt32(objRow["ornummer"])) + ", " + SqlFuncString.CharExp(_manKey) + ") ";
            }

            DDretBool blnRet = Sql.bTranConnExecCommit(strvalues, "ANONYMOUS");

            return blnRet;
        }
    }
}
