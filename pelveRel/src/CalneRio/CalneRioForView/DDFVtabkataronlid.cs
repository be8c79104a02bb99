using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace pelveRel.CalneRio.CalneRioForView
{
    internal sealed class DDFVtabkataronlid : DDRFV000
    {
        /// <summary>
        ///   sqlTable
        /// </summary>
        string _tableName;
        string _idNr;
        int _manKey;

        /// <summary>
        /// ctor()
        /// </summary>
        public DDFVtabkataronlid()
        :base()
        {
            //Die Programmversion, welche diesen Select benutzt, verweist auf die Daten der View ForView.
            //Für das Sperren werden hier die zu lockenden Tabellen benannt, so dass der Benutzer des physikalschen Speicherns das nicht muss.
            aSqlTabellen = new []{ "VEORGA", "" };
        }

        //***********************************************************************************
        // Hinweis: Die Methoden fSelect und fSpeichern sind aus Gründen des schnellen Zugriffs NICHT als einzelne Datenbank-Queries programmiert.
        //***********************************************************************************

        //***********************************************************************************
        //***** Overrides ********************************************
        //SELECT => Suchbegriffe wurden vorher gesetzt und können hier in eine Where-Klausel gepackt werden
        /// <summary>
        /// Method fSelect()
        /// </summary>
        /// <param name="key">Reserved for special use</param>
        /// <returns>Returns DataTable</returns>
        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            // The table name is spliced into the SQL unquoted, so everything but word characters
            // and dots is stripped first.
            _tableName = Regex.Replace(ecSuchbegriffe[0], @"[^\w.]", "");
            _idNr = ecSuchbegriffe[1];
            // A non-numeric client key becomes 0.
            int.TryParse(ecSuchbegriffe[2], out _manKey);

            // kkaonummer is 0 for units without an assignment to this catalog. GROUP BY gives at
            // most one value when assignments repeat.
            var cSql = $@"
SELECT ornummer,
orbez,
ISNULL((
    SELECT kkaonummer FROM {_tableName} WITH(NOLOCK)
    WHERE kkaonummer = ornummer
    AND kkakat = {SqlFuncString.CharExp(_idNr, false)}
    AND kkamankey = {SqlFuncString.CharExp(_manKey)}
    GROUP by kkaonummer
), 0) AS kkaonummer
FROM veorga WITH(NOLOCK)
ORDER BY ornummer";

            return DDRFreeSelect.bSuchToDataTable(cSql);
        }

        /// <summary>
        /// Method fSpeichern()
        /// </summary>
        /// <param name="key">Reserved for special use</param>
        /// <returns>Returns DDretBool</returns>
        public override DDretBool fSpeichern(string key, DataTable oTable)
        {
            var oTran = new BfSqlWrite("oTran");

            var ve = oTran.bConnect();
            // Table name, catalog and client come from fSelect, so fSelect must run before saving.
            if (ve) ve = oTran.bTranBegin(_tableName);
            if (ve)
            {
                // All assignments of this catalog and client are deleted and then written again,
                // so saving is a full replacement.
                var cSql = $@"DELETE FROM {_tableName} WHERE kkakat = {SqlFuncString.CharExp(_idNr, false)} AND kkamankey = {SqlFuncString.CharExp(_manKey)}";
                ve = oTran.bSql(cSql);
            }
            if (ve)
            {
                var sbSql = string.Empty;
                foreach (var item in oTable.AsEnumerable())
                {
                    // One insert per table row with the row's unit number. All inserts are
                    // sent as one batch.
                    sbSql +=  $"INSERT INTO {_tableName}(kkakat, kkaonummer, kkamankey) VALUES ({SqlFuncString.CharExp(_idNr, false)}, {SqlFuncString.CharExp(Convert.ToInt32(item["ornummer"]))}, {SqlFuncString.CharExp(_manKey)})";
                }
                // For an empty table only the delete runs.
                if (!String.IsNullOrWhiteSpace(sbSql)) ve = oTran.bSql(sbSql);
            }

            // The result of commit becomes the return value; after a rollback the result is false.
            if (ve) ve = oTran.bTranCommit(_tableName); else oTran.bTranRollback(_tableName);

            oTran.bDisConnect();
            return ve;
        }
    }
}
