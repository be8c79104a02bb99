/*
 * Reads komenmitarbeiter. CheckIfCurrentUserIsAdmin runs three checks in order, each only if the
 * previous one passed. DDbea.KOBNUMMER must parse as an int, that number must exist in kobea, and
 * a komenmitarbeiter row must mark it with komenistadmin = 1. The first failure sets elOk to false
 * and stores a message.
 */
using System.Data.SqlClient;
using ExeStart;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkomenmitarbeiter : DDR000, DDFactory.IMentionMitarbeiterRead
    {

        public DDRkomenmitarbeiter() : base()
        {
            ecDbTabName = "komenmitarbeiter";
            fInit(new DDWrite.DDWTab.DDWkomenmitarbeiter());
        }


        public DDretBool CheckIfCurrentUserIsAdmin()
        {
            // The result starts as success; each later check runs only while it still holds, so
            // the message always comes from the first failing check.
            var retVal = new DDretBool(true);

            // On a parse failure the message includes the unparsed value, and the two queries
            // below are skipped.
            if (!int.TryParse(DDbea.KOBNUMMER, out int tmpKobnummer))
            {
                retVal.elOk = false;
                retVal.ecMessage = "Fehler beim Konvertieren der Eigenschaft " + DDbea.KOBNUMMER;
            }

            if ((bool)retVal && !(bool)DDRFreeSelect.bSuchVorhanden("kobea", $"kobnummer = {SqlFuncString.CharExp(tmpKobnummer)}"))
            {
                retVal.elOk = false;
                retVal.ecMessage = $"Bearbeiter Nr {tmpKobnummer} ist nicht vorhanden";
            }

            // A row for the number is not enough; it must also have komenistadmin = 1.
            if ((bool)retVal && !(bool)DDRFreeSelect.bSuchVorhanden(this.ecDbTabName, $"komemebeanr = {SqlFuncString.CharExp(tmpKobnummer)} AND komenistadmin = 1"))
            {
                retVal.elOk = false;
                retVal.ecMessage = $"Bearbeiter Nr {tmpKobnummer} ist kein Admin";
            }

            return retVal;
        }
    }
}
