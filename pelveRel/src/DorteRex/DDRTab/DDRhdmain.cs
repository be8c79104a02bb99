/*
 * Reads HDMAIN; names are shown from hdtitel, or in the longer form as title, " - " and hdnummer.
 */
using pelveRel.DDFactory;
using dnI18n;
using zaldeTra;
using pelveRel.DDWrite.DDWTab;
using pelveRel.DorteRex.DDRTab;

namespace pelveRel.DorteRex.DDRTab
{
    // Hauptdokument
    internal sealed class DDRhdmain : DDR000
    {
        public DDRhdmain():base("")
        {
            // Meta-Laden (Read)
            this.ecDbTabName = "HDMAIN";

            this.ecGetNameFeld = "hdtitel";
            this.ecGetNameFeldPlus = "hdtitel + ' - ' + hdnummer";

            this.fInit(new DDWhdmain());
        }
    }
}
