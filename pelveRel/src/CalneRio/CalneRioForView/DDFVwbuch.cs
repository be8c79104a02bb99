/*
 * Reads, deletes and saves rows of the WBUCH table through the inherited oTran transaction helper.
 * fSelect returns the configured search columns plus xsatzid and an empty state column. Callers
 * set that state to "update" or "insert", and fSpeichern turns those rows into one SQL batch.
 * Delete and save each connect, open a named transaction, run their SQL, then commit or roll back
 * and disconnect.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.Linq;

namespace pelveRel.CalneRio.CalneRioForView
{
    internal sealed class DDFVwbuch : DDRFV000
    {
        public DDFVwbuch()
        {
            this.aSqlTabellen = new string[] { "WBUCH" };
        }

        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            switch (key)
            {
                case "ExtraktColumns":
                    // Row keys above zero only, ordered so the list comes back in kospid order.
                    return DDRFreeSelect.bSuchToDataTable("SELECT * FROM kosprach WITH(NOLOCK) WHERE kospid > 0 ORDER BY kospid", "");
                default:
                    // Blank entries in ecSuchbegriffe are dropped from the column list. For
                    // example, entries "a", "", "b" give "SELECT a,b, xsatzid, '' as state FROM
                    // wbuch WITH(NOLOCK)".
                    var oTable = DDRFreeSelect.bSuchToDataTable("SELECT " + string.Join(",", ecSuchbegriffe.Where(x => !string.IsNullOrWhiteSpace(x))) + ", xsatzid, '' as state FROM wbuch WITH(NOLOCK)", "");
                    SetExtendedProp(oTable);
                    return oTable;
            }
        }

        public override DDretBool fDelete(string key, DataRow oRow)
        {
            DDretBool retCheck = oTran.bConnect();
            if (retCheck)
            {
                retCheck = oTran.bTranBegin("wbuch_del");
                if (retCheck)
                {
                    // XSATZID is read as int, so a DBNull value throws instead of yielding false.
                    retCheck = oTran.bSql(string.Format("DELETE FROM WBUCH WHERE XSATZID = {0}", oRow.Field<int>("XSATZID")), false);
                }
            }
            // Commit runs only if connect, begin and delete all succeeded; a failed commit also
            // falls through to the rollback.
            if (retCheck) retCheck = oTran.bTranCommit("wbuch_del");
            if (!retCheck) oTran.bTranRollback("wbuch_del");
            oTran.bDisConnect();

            return retCheck;
        }

        public override DDretBool fSpeichern(string key, DataTable oTable)
        {
            #region settings
            DDretBool retCheck = oTran.bConnect();
            if (retCheck)
            {
                retCheck = oTran.bTranBegin("wbuch");
            }

            if (retCheck)
            {
                // Statements are collected here, separated by newlines, and sent to bSql as one
                // batch.
                string strSQL = "";
                var tabelle = "wbuch";
                //Update
                foreach (DataRow x in oTable.AsEnumerable().Where(x => x.Field<string>("state") == "update"))
                {
                    int xsatzid = x.Field<int>("xsatzid");

                    List<string> liCol = new List<string>();
                    // Only string-typed columns are written, so xsatzid and other non-string
                    // columns stay unchanged and xsatzid serves solely as the WHERE key.
                    foreach (DataColumn col in oTable.Columns.Where(c => c.ColumnName != "state"))
                    {
                        if (col.DataType == typeof(string))
                        {
                            liCol.Add(string.Concat(col.ColumnName, " = ", SqlFuncString.CharExp(x.Field<string>(col.ColumnName), false)));
                            continue;
                        }
                    }
                    strSQL = strSQL + string.Format("UPDATE {0} set {1} Where xsatzid = {2} {3}", tabelle, string.Join(",", liCol), xsatzid, System.Environment.NewLine);
                }

                // The insert step runs only if this batch succeeds.
                retCheck = oTran.bSql(strSQL, false);
                if (retCheck)
                {
                    //Insert
                    foreach (DataRow x in oTable.AsEnumerable().Where(x => x.Field<string>("state") == "insert"))
                    {
                        var liColSql = new List<string>();
                        var liColValues = new List<string>();

                        foreach (DataColumn col in oTable.Columns.Where(c => c.ColumnName != "state"))
                        {
                            if (col.DataType == typeof(string))
                            {
                                liColSql.Add(col.ColumnName);
                                liColValues.Add(SqlFuncString.CharExp(x.Field<string>(col.ColumnName), false));
                                continue;
                            }
                        }
                        // Each inserted row lists only its string columns, leaving xsatzid to the
                        // database.
                        strSQL = strSQL + "INSERT INTO " + tabelle + " (" + string.Join(",", liColSql) + ") VALUES(" + string.Join(",", liColValues) + ") " + System.Environment.NewLine;
                    }
                    retCheck = oTran.bSql(strSQL, false);
                }
            }
            #endregion

            // Same pattern as fDelete: commit on success, otherwise roll back the "wbuch"
            // transaction.
            if (retCheck) retCheck = oTran.bTranCommit("wbuch");
            if (!retCheck) oTran.bTranRollback("wbuch");

            oTran.bDisConnect();

            return retCheck;
        }
    }
}
