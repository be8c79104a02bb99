/*
 * Loads a form's stored vfrxml from veforms, keyed either by the current workstation name or by
 * the '[ALL]' entry.
 */
using pelveRel.DDFactory;
using ExeStart;
using System.Data;

namespace pelveRel.DorteRex.DDRTab
{
    public sealed class DDRveforms : IDDReadVeForms
    {
        public DDRveforms()
        {
            // EMPTY
        }

        public DDretString fUserSettingsLesen(string cFormName)
        {
            return fSettingsLesen(cFormName, DDdspath._dWorkStation);
        }

        public DDretString fFirmaSettingsLesen(string cFormName)
        {
            return fSettingsLesen(cFormName, "[ALL]");
        }

        private DDretString fSettingsLesen(string cFormName, string cUser)
        {
            DDretString retVal = new DDretString();

            string cSql = @"
SELECT vfrxml
FROM veforms WITH(NOLOCK) 
WHERE vfrwsname = " + SqlFuncString.CharExp(cUser, false) + @"
AND vfrformname = " + SqlFuncString.CharExp(cFormName, false) + @"
";
            var sqlAntwort = DDRFreeSelect.bSuchToDataTable(cSql);
            // A negative result is an error and is copied into the return value. A positive one
            // means at least one row, and only the first row's vfrxml is used. A result of 0
            // returns the new DDretString without setting ecString.
            if ((int)sqlAntwort < 0)
            {
                retVal = sqlAntwort.fErrToRetString();
            }
            else if ((int)sqlAntwort > 0)
            {
                DataRow row = sqlAntwort.fGetDataTable().Rows[0];
                // Field<string> returns null for a NULL vfrxml, so ecString can be null.
                string sRet = row.Field<string>("vfrxml");
                retVal.ecString = sRet;
            }

            return retVal;
        }
    }
}
