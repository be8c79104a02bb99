/*
 * Describes the KOFUNK table: the 25-character key kofunk, the LIST field kofkenn and the BIT flag
 * kopflicht. The edit flag comes from ExeStart.DDvbkenn._vb_efunk, and fInit runs last.
 */
#pragma warning disable

namespace pelveRel.DDWrite.DDWTab
{
    /*+-------------------------------------------------------------------------------------------------+
      |                                                                                        DDWkofunk.cs |
      +-------------------------------------------------------------------------------------------------+*/
    internal sealed class DDWkofunk : DDW000
    {

        public DDWkofunk() : base()
        {
            ecDbTabName = "KOFUNK"; ecPrimKeyFeldName1 = "kofunk";
            var _lFelder = new DDtabFelderDef();
            _lFelder.Add("kofunk", new DDfeldDef("C", 25, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // kofkenn is the only definition here with 1 and 7 as its fourth and fifth arguments.
            // In DDWkoereig, kertyp uses 0 and 5 there, and kerprio uses 0 and 4.
            _lFelder.Add("kofkenn", new DDfeldDef("I", 0, 0, 1, 7, "LIST", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kopflicht", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            eFelder = _lFelder;
            elBerEdit_Main = ExeStart.DDvbkenn._vb_efunk;
            fInit();
        }
    }
}
