/*
 * Defines the KOSAMMPR table for DDW000, keyed by the integer kspid with no mandant key, and
 * checks that kspwave, when filled, names a file ending in .wav.
 */
using System.Data;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkosammpr : DDW000
    {        

        public DDWkosammpr()
        {
            ecDbTabName = "KOSAMMPR";
            ecPrimKeyFeldName1 = "kspid";

            eFelder = new DDtabFelderDef
            {
                {"kspid", new DDfeldDef("I", 0, 0, 0,0,"", false, 1, -1, false,false,false,false)},
                {"kspben", new DDfeldDef("C", 30, 0, 0,0,"NE", false, 0, -1, false,false,false,false)},
                {"kspstand", new DDfeldDef("I", 0, 0, 0,0,"BIT", false, 0, -1, false,false,false,false)},
                {"kspwave", new DDfeldDef("C", 500, 0, 0,0,"FILE", false, 0, -1, false,false,false,false)},
                {"ksstatk", new DDfeldDef("I", 0, 0, 0,0,"BIT", false, 0, -1, false,false,false,false)},
                {"ksvkomml", new DDfeldDef("I", 0, 0, 0,0,"BIT", false, 0, -1, false,false,false,false)}
            };

            elBerEdit_Main = ExeStart.DDvbkenn._vb_SammPr;
            fInit();
        }

        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            var oPruefListe = new DDretPruefListe();
            // IsNullOrWhiteSpace is tested first, so null or blank values skip the check and
            // ToLower is never called on null; because of the lowering, 'Tone.WAV' passes while
            // 'tone.mp3' fails.
            if (!string.IsNullOrWhiteSpace(oRow.Field<string>("kspwave")) && !oRow.Field<string>("kspwave").ToLower().EndsWith(".wav"))
            {
                // The literal '.WAV file' is the whole message text, not a resource string.
                oPruefListe.fAddFeldFehlerText(ecDbTabName, "kspwave", ".WAV file");
            }
            return oPruefListe;
        }
    }
}
