/*
 * Keeps per-branch numbers in velfdnum for the active mandant and supplies the branch choices from
 * kofil. fSelect reads all velfdnum rows of the mandant. fSpeichern turns "name_number" parameters
 * into one batch of update-or-insert statements for the branch passed as key, and runs the batch
 * in a single oTran transaction. GetList builds the branch list shown to the user and keeps its
 * display-text-to-key map in _filialen.
 */
using pelveRel.DDFactory;
using fenvoBex.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace pelveRel.CalneRio.CalneRioForView
{
    internal sealed class DDFVvelfd : DDRFV000, IListValueInit<string>
    {
        /// <summary>
        /// Maps each display line from GetList to its branch key. The "no entry" line maps to "".
        /// </summary>
        private Dictionary<string, string> _filialen = new Dictionary<string, string>();
        public DDFVvelfd() => aSqlTabellen = new string[] { "velfdnum", "kofil" };

        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            string sqlSelect =
$@"SELECT * FROM velfdnum with(nolock) WHERE nrmankey = {ExeStart.DDman.nAktiverMandant}";

            DDretDataTable table = DDRFreeSelect.bSuchToDataTable(sqlSelect, "");
            this.SetExtendedProp(table);

            return table;
        }

        /// <summary>
        /// Parameters that fail the checks in GetSqlUpdate add nothing. If none is valid, no
        /// connection is opened and the initial true result is returned.
        /// </summary>
        public override DDretBool fSpeichern(string key, params string[] parameter)
        {
            DDretBool retValue = new DDretBool(true, "", "", 0);
            
            string sqlUpdate = "";
            string filiale = key;
            foreach (string element in parameter)
                sqlUpdate += GetSqlUpdate(element, filiale);

            if (!string.IsNullOrWhiteSpace(sqlUpdate))
            {
                retValue = oTran.bConnect();
                if (retValue)
                    retValue = oTran.bTranBegin("vewws_voreinstellung_velfd");

                if (retValue)
                    retValue = oTran.bSql(sqlUpdate, false);

                if (retValue)
                    retValue = oTran.bTranCommit("vewws_voreinstellung_velfd");

                if (!retValue)
                    oTran.bTranRollback("vewws_voreinstellung_velfd");

                oTran.bDisConnect();
            }

            return retValue;
        }

        /// <summary>
        /// Example: "AUFTRAG_15" with branch "01" updates nrnum to 15 where that row exists and
        /// inserts it otherwise. "_15" or "AUFTRAG_x" gives "". Each statement begins with a
        /// newline, so concatenated statements stay separate in the batch.
        /// </summary>
        private string GetSqlUpdate(string element, string filiale)
        {
            string[] surveyInfo = element.Split('_');
            string defaultname = surveyInfo.FirstOrDefault();
            string num = surveyInfo.LastOrDefault();

            int value;

            if (!string.IsNullOrWhiteSpace(defaultname) && int.TryParse(num, out value))
            {
                string where = $"nrmankey = {ExeStart.DDman.nAktiverMandant} and nrkey = {SqlFuncString.CharExp(defaultname, false)} and nrfil = {SqlFuncString.CharExp(filiale, false)}";

                return

$@"
 IF EXISTS (SELECT nrkey FROM velfdnum WHERE {where})
 UPDATE velfdnum
 SET nrnum = {value}
 WHERE {where}
 ELSE INSERT INTO velfdnum (nrmankey, nrkey, nrfil, nrnum)
 VALUES ({ExeStart.DDman.nAktiverMandant}, {SqlFuncString.CharExp(defaultname,false)}, {SqlFuncString.CharExp(filiale, false)}, {value})";
            }
            else return "";
        }

        /// <summary>
        /// The first entry is always the resource text for "no entry". Each kofil row with
        /// kfeiglfdnr = 1 follows as "key&lt;TAB&gt;-&lt;TAB&gt;name". An empty result leaves the
        /// list empty and _filialen unchanged. A failed read copies the error fields into the
        /// returned list.
        /// </summary>
        public DDretList<string> GetList(string key, params string[] parameter)
        {
            DDretList<string> returnList = new DDretList<string>();
            string sqlSelect =
$@"SELECT kflkz, kflbez FROM kofil WITH(NOLOCK) WHERE kfeiglfdnr = 1 and kfmankey = {ExeStart.DDman.nFilialen}";

            DDretDataTable table = DDRFreeSelect.bSuchToDataTable(sqlSelect, "");
            if (table.elOk)
            {
                if (table.enCount > 0)
                {
                    _filialen = new Dictionary<string, string> { { dnI18n.Properties.Resources._tcbkeineangabe, "" } };

                    // ToDictionary throws if two rows produce the same display text.
                    _filialen.AddRange(table.DataTable.AsEnumerable().ToDictionary(row => row.Field<string>(0) + "\t-\t" + row.Field<string>(1),
                                                                                   row => row.Field<string>(0)));

                    returnList = new DDretList<string>(_filialen.Keys.ToList());
                }
            }
            else
            {
                returnList = new DDretList<string>() { elOk = false, ecMessage = table.ecMessage, ecZusatzText = table.ecZusatzText, enMessageId = table.enMessageId };
            }

            return returnList;
        }


    }
}
