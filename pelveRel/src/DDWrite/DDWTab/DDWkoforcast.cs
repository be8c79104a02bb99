
/*
 * Describes the KOFORCAST table: a five-character key kfckz, a 100-character description and the
 * numeric kfcproz. The edit flag comes from ExeStart.DDvbkenn._vb_TabForcast, and fInit runs last.
 */
#pragma warning disable

namespace pelveRel.DDWrite.DDWTab
{
    /*+-------------------------------------------------------------------------------------------------+
      |                                                                                     DDWkoforcast  |
      +-------------------------------------------------------------------------------------------------+*/
    internal sealed class DDWkoforcast : DDW000
    {

        public DDWkoforcast() : base()
        {
            ecDbTabName = "KOFORCAST"; ecPrimKeyFeldName1 = "kfckz";

            var _lFelder = new DDtabFelderDef();
            _lFelder.Add("kfckz", new DDfeldDef("C", 5, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kfcbez", new DDfeldDef("C", 100, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // kfcproz is type N with 6 and 2 as second and third arguments. Its pattern 999.99 has
            // three digits before the point and two after, against 99999999.99 for the wider
            // amounts in other tables.
            _lFelder.Add("kfcproz", new DDfeldDef("N", 6, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "999.99", "", -1, false));
            eFelder = _lFelder;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_TabForcast;
            fInit();
        }
    }


}
