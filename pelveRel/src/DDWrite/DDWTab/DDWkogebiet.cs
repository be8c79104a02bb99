/*
 * Describes the kogebiet table: the integer key gbnummer, the mandant field gbmankey defaulting to
 * ExeStart.DDman.nGebiete, and the 40-character text gbtext. The edit flag comes from _vb_egebiet,
 * and fInit runs last.
 */
#pragma warning disable

namespace pelveRel.DDWrite.DDWTab
{
    /*+-------------------------------------------------------------------------------------------------+
      |                                                                                       DDWkogebiet  |
      +-------------------------------------------------------------------------------------------------+*/
    internal sealed class DDWkogebiet : DDW000
    {
        public DDWkogebiet() : base()
        {
            ecDbTabName = "kogebiet"; ecPrimKeyFeldName1 = "gbnummer"; ecManKeyFeldName = "gbmankey"; enManKeyWert = ExeStart.DDman.nGebiete;

            var _lFelder = new DDtabFelderDef();
            _lFelder.Add("gbnummer", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // gbmankey gets position 2 in the eighth argument, like kfmankey and kogmankey,
            // although no ecPrimKeyFeldName2 is set.
            _lFelder.Add("gbmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("gbtext", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            eFelder = _lFelder;
            elBerEdit_Main = ExeStart.DDvbkenn._vb_egebiet;

            fInit();
        }
    }
}
