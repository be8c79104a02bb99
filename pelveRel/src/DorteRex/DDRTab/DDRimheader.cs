/*
 * Reads import format definitions and lists their names.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;

namespace pelveRel.DorteRex.DDRTab
{
    //Importformatdefinitionen
    internal sealed class DDRimheader : DDR000, IIaHeader
    {
        public DDRimheader()
            : base("")
        {
            // Meta-Laden (Read)
            this.ecDbTabName = "imheader";    // Importformatdefinitionen

            //Meta-Lesen (Eigenschaften von VD/WD)
            this.fInit(new DDWimheader());
        }

        public DDretList<string> GetImportFormate()
        {
            // Asks for imhname values of rows with imhtyp 'KE', passing imhnr as the last
            // argument; the result is returned without checks.
            return DDRFreeSelect.SucheToList<string>(this.ecDbTabName, "imhname", "imhtyp = 'KE'", "imhnr");
        }
    }
}
