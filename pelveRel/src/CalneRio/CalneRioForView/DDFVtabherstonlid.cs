/*
 * Edits which veorga organisations are linked in koheonlid to an identifier and a client. fSelect
 * lists every organisation, with kheonummer set to its own number when linked and to 0 otherwise,
 * and keeps the identifier and client in fields. fSpeichern then replaces all links of that pair
 * with the passed rows, so fSelect must run first.
 */
using System;
using System.Data;

using pelveRel.DorteRex;
namespace pelveRel.CalneRio.CalneRioForView
{
    internal sealed class DDFVtabherstonlid : DDRFV000
    {
        /// <summary>
        /// Set from ecSuchbegriffe[0] and ecSuchbegriffe[1]; a non-numeric client leaves _manKey at
        /// 0 because the TryParse result is not checked.
        /// </summary>
        private string _idNr;
        private int _manKey;

        public DDFVtabherstonlid()
        {
            aSqlTabellen = new string[] { "VEORGA", "KOHEONLID" };
        }

        #region Value

        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            _idNr = ecSuchbegriffe[0];

            int.TryParse(ecSuchbegriffe[1], out _manKey);

            string selectSql = $@"
SELECT
ornummer,
orbez,
ISNULL((
    SELECT kheonummer FROM koheonlid WITH(NOLOCK)
    WHERE kheonummer = ornummer
    AND khekenn = {_idNr.CharExp(false)}
    AND khemankey = {_manKey.CharExp()}
), 0) AS kheonummer
FROM veorga WITH(NOLOCK)
ORDER BY ornummer";

            return DDRFreeSelect.bSuchToDataTable(selectSql, "");
        }

        #endregion

        /// <summary>
        /// The delete and the batched inserts run in one transaction, so a failure keeps the old
        /// links. An empty table only removes every link of the pair.
        /// </summary>
        public override DDretBool fSpeichern(string key, DataTable oTable)
        {
            var oSw = new BfSqlWrite("oTran");
            var bRet = oSw.bConnect();
            if(bRet == true)
                bRet = oSw.bTranBegin("tabherstonlid");

            if(bRet == true)
            {
                string deleteStr = $@"DELETE FROM koheonlid WHERE khekenn = {_idNr.CharExp(false)} AND khemankey = {_manKey.CharExp()}";
                bRet = oSw.bSql(deleteStr, false);
            }

            if(bRet == true)
            {
                string insertStr = string.Empty;
                foreach(var oRow in oTable.AsEnumerable())
                {
                    // Each row handed over is stored with its organisation number.
                    insertStr += $"INSERT INTO koheonlid(khekenn, kheonummer, khemankey) VALUES ({_idNr.CharExp(false)}, {Convert.ToInt32(oRow["ornummer"]).CharExp()}, {_manKey.CharExp()}) ";
                }

                if(string.IsNullOrWhiteSpace(insertStr) == false)
                    bRet = oSw.bSql(insertStr, false);
            }

            // When bRet is false the transaction is rolled back and false is returned.
            if(bRet == true)
                bRet = oSw.bTranCommit("tabherstonlid");
            else
                oSw.bTranRollback("tabherstonlid");

            oSw.bDisConnect();
            return bRet;
        }
    }
}
