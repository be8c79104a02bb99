/*
 * Stores per-form XML settings in the veforms table, keyed by workstation name and form name,
 * through a private DDW000 that the constructor configures and initialises. Both public methods
 * delegate to fXmlSettingsSpeichern: one uses the current workstation name, the other the fixed
 * owner "[ALL]". That method checks the form name length, then runs one update-or-insert command.
 */
using pelveRel.DDFactory;
using System;

namespace pelveRel.DDWrite.DDWTab
{
    public sealed class DDWveforms : IDDWriteVeForms
    {
        /// <summary>
        /// Held by composition rather than inheritance; the table name and the transaction object
        /// eTranIntern both come from this instance.
        /// </summary>
        private DDW000 eDDW = new DDW000();

        /// <summary>
        /// Used both as the width of vfrformname and as the limit checked before saving, so the two
        /// stay in step.
        /// </summary>
        private const int _formNameMaxSize = 16;

        public DDWveforms()
        {
            // Name der Datenbankto ->Tabelle
            eDDW.ecDbTabName = "veforms";

            // Primärschlüsselfelder (WHERE)
            eDDW.ecPrimKeyFeldName1 = "vfrwsname";
            eDDW.ecPrimKeyFeldName2 = "vfrformname";

            DDtabFelderDef myFelder = new DDtabFelderDef();

            // vfrwsname; Zeichen10
            myFelder.Add("vfrwsname", new DDfeldDef("C", 10, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", true));

            // vfrformname; Zeichen16
            myFelder.Add("vfrformname", new DDfeldDef("C", _formNameMaxSize, 0, 0, 0, "NE", false, 2, -1, false, false, false, false, "", true));

            // vfrxml; Memo
            myFelder.Add("vfrxml", new DDfeldDef("M", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", true));

            // Feldeigenschaften
            eDDW.eFelder = myFelder;
            eDDW.fInit();
        }

        public DDretBool fXmlUserSettingsSpeichern(string cFormName, string cXmlSettings)
        {
            return fXmlSettingsSpeichern(cFormName, ExeStart.DDdspath._dWorkStation, cXmlSettings);
        }

        public DDretBool fXmlFirmaSettingsSpeichern(string cFormName, string cXmlSettings)
        {
            return fXmlSettingsSpeichern(cFormName, "[ALL]", cXmlSettings);
        }


        private DDretBool fXmlSettingsSpeichern(string cFormName, string cUser, string cXmlSettings)
        {
            // Each value goes through SqlFuncString.CharExp before it is spliced into the text;
            // the same WHERE clause serves the existence check and the UPDATE.
            string ccWherePk = "vfrwsname = " + SqlFuncString.CharExp(cUser) + "\r\nAND vfrformname = " + SqlFuncString.CharExp(cFormName) + "\r\n";

            string ccCommandUpdate = @"
UPDATE " + eDDW.ecDbTabName + @" 
SET vfrxml = " + SqlFuncString.CharExp(cXmlSettings) + @"
WHERE " + ccWherePk + @"
";

            string ccCommandInsert = @"
INSERT INTO " + eDDW.ecDbTabName + @" (vfrwsname, vfrformname, vfrxml)
VALUES (" + SqlFuncString.CharExp(cUser) + @",
" + SqlFuncString.CharExp(cFormName) + @",
" + SqlFuncString.CharExp(cXmlSettings) + @")
";

            // The IF EXISTS batch makes one call either overwrite vfrxml for an existing (owner,
            // form) pair or insert a new row.
            string ccCommand = @"
IF EXISTS (SELECT * FROM " + eDDW.ecDbTabName + @" WITH(NOLOCK) WHERE " + ccWherePk + @")
" + ccCommandUpdate + @"
ELSE
" + ccCommandInsert + @"
";

            DDretBool __retFunc;

            // A 17-character form name returns false with this message, and the command is never
            // executed.
            if (cFormName.Length > _formNameMaxSize)
            {
                __retFunc = new DDretBool(false, String.Format("Der formname {0} ist zu groß! Maximale Anzahl an zeichen{1}", cFormName, _formNameMaxSize));
            }
            else
            {
                // Datensatz hinzufügen und Speichern
                __retFunc = eDDW.eTranIntern.bTranConnExecCommit(ccCommand);
            }

            return __retFunc;
        }

    }
}
