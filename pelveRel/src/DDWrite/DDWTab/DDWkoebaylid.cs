/*
 * Describes the koebaylid table with the same four gisubject-keyed fields as koebayitc, then calls
 * fInit. Unlike its sibling tables, it assigns no elBerEdit_Main or other permission flag, so
 * whatever value the base constructor leaves stays in place.
 */
#pragma warning disable

namespace pelveRel.DDWrite.DDWTab
{
    /*+-------------------------------------------------------------------------------------------------+
     |                                                                                     DDWkoebaylid  |
     +-------------------------------------------------------------------------------------------------+*/
    internal sealed class DDWkoebaylid : DDW000
    {

        public DDWkoebaylid() : base()
        {
            ecDbTabName = "koebaylid"; ecPrimKeyFeldName1 = "gisubject";
            var _lFelder = new DDtabFelderDef();
            // The key's seventeenth argument, 999999999, is the same pattern every gisubject
            // definition in this folder uses.
            _lFelder.Add("gisubject", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "999999999", "", -1, false));
            _lFelder.Add("giname", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("gidescript", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("giresptime", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            eFelder = _lFelder;

            fInit();
        }

    }
}
