/*
 * Describes the KOFILPC table, keyed by the pair kfpkz and kfppcname. kfpkz names kofil and is the
 * field DDWkofil lists in its eFremdKeys. kfpmankey defaults to ExeStart.DDman.nFilialen, the
 * value DDWkofil uses, though no ecManKeyFeldName is set here. fInit completes the setup.
 */
#pragma warning disable

namespace pelveRel.DDWrite.DDWTab
{
    /*+-------------------------------------------------------------------------------------------------+
      |                                                                                       DDWkofilpc  |
      +-------------------------------------------------------------------------------------------------+*/
    internal sealed class DDWkofilpc : DDW000
    {
        public DDWkofilpc() : base()
        {
            ecDbTabName = "KOFILPC"; ecPrimKeyFeldName1 = "kfpkz"; ecPrimKeyFeldName2 = "kfppcname";

            var _lFelder = new DDtabFelderDef();
            // UPPER here matches kofil.kflkz.
            _lFelder.Add("kfpkz", new DDfeldDef("C", 10, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "kofil", false, false, "UPPER", "", -1, false));
            _lFelder.Add("kfppcname", new DDfeldDef("C", 100, 0, 0, 0, "NE", false, 2, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kfpmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, ExeStart.DDman.nFilialen, false, false, false, false, "", false, false, "", "", -1, false));
            eFelder = _lFelder;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_TabFilPc;
            fInit();
        }
    }
}
