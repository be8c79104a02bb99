/*
 * Describes the KOGARK table, keyed by the three-character kogkey within the mandant value
 * ExeStart.DDman.nWerkstattGarantie. It records three fields of ael that refer to it. The
 * constructor builds the four fields, the reference list and the edit flag, then calls fInit.
 */
#pragma warning disable

namespace pelveRel.DDWrite.DDWTab
{
    /*+-------------------------------------------------------------------------------------------------+
      |                                                                                        DDWkogark  |
      +-------------------------------------------------------------------------------------------------+*/
    internal sealed class DDWkogark : DDW000
    {

        public DDWkogark() : base()
        {
            ecDbTabName = "KOGARK"; ecPrimKeyFeldName1 = "kogkey"; ecManKeyFeldName = "kogmankey"; enManKeyWert = ExeStart.DDman.nWerkstattGarantie;

            var _lFelder = new DDtabFelderDef();
            _lFelder.Add("kogkey", new DDfeldDef("C", 3, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // kogmankey is the field named by ecManKeyFeldName and defaults to enManKeyWert, so
            // enManKeyWert has to be set first, as it is above.
            _lFelder.Add("kogmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kotext", new DDfeldDef("C", 30, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("komon", new DDfeldDef("N", 9, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            eFelder = _lFelder;

            var _lFremdLief = new DDtabFeldListe();
            // argarkenn, arergkenn and arlfgkenn are three separate ael columns, and each is
            // listed as a reference to this table with no third field given.
            _lFremdLief.Add(new DDtabFeldPaar("ael", "argarkenn", "", 0));
            _lFremdLief.Add(new DDtabFeldPaar("ael", "arergkenn", "", 0));
            _lFremdLief.Add(new DDtabFeldPaar("ael", "arlfgkenn", "", 0));
            eFremdKeys = _lFremdLief;
            elBerEdit_Main = ExeStart.DDvbkenn._vb_egark;
            fInit();
        }
    }
}
