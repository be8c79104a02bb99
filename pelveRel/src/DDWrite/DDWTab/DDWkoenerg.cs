/*
 * Describes the KOENERG table with only its five-character key eek, and sets elBerNichtDefiniert
 * to true before fInit. It is the only table here that sets that flag, and like DDWkoebaylid it
 * leaves elBerEdit_Main unassigned.
 */
#pragma warning disable

namespace pelveRel.DDWrite.DDWTab
{
    /*+-------------------------------------------------------------------------------------------------+
      |                                                                                      DDWkoenerg  |
      +-------------------------------------------------------------------------------------------------+*/
    internal sealed class DDWkoenerg : DDW000
    {

        public DDWkoenerg() : base()
        {
            ecDbTabName = "KOENERG"; ecPrimKeyFeldName1 = "eek";

            var _lFelder = new DDtabFelderDef();
            _lFelder.Add("eek", new DDfeldDef("C", 5, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false)); eFelder = _lFelder;

            elBerNichtDefiniert = true;
            fInit();

        }
    }
}
