/*
 * Describes the koebayshs table, the widest of the gisubject-keyed group. It holds the four shared
 * fields, an integer BIT flag, four numeric amounts and giwwsva, which names the kovart table. As
 * in koebaypam, elBerEdit_Main and elBerNurUpdate are set to true directly, and fInit runs once
 * the field list is in place.
 */
#pragma warning disable

namespace pelveRel.DDWrite.DDWTab
{
    /*+-------------------------------------------------------------------------------------------------+
     |                                                                                     DDWkoebayshs  |
     +-------------------------------------------------------------------------------------------------+*/
    internal sealed class DDWkoebayshs : DDW000
    {


        public DDWkoebayshs() : base()
        {

            ecDbTabName = "koebayshs"; ecPrimKeyFeldName1 = "gisubject";
            var _lFelder = new DDtabFelderDef();
            _lFelder.Add("gisubject", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "999999999", "", -1, false));
            _lFelder.Add("giname", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("gidescript", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("giresptime", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));

            _lFelder.Add("givkintern", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // The four amounts share type N with 15 and 2 as second and third arguments and the
            // pattern 99999999.99, the same set kervalue uses in DDWkoereig.
            _lFelder.Add("givkvalue1", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "99999999.99", "", -1, false));
            _lFelder.Add("givkvaluew", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "99999999.99", "", -1, false));
            _lFelder.Add("givkaddcos", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "99999999.99", "", -1, false));
            _lFelder.Add("givkinscos", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "99999999.99", "", -1, false));
            // giwwsva puts kovart in the fourteenth argument, the slot other definitions use for
            // kunden, ael or kofil. Its 999 pattern matches giwwszb in DDWkoebaypam.
            _lFelder.Add("giwwsva", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kovart", false, false, "999", "", -1, false));

            eFelder = _lFelder;

            elBerEdit_Main = true;
            elBerNurUpdate = true;


            fInit();
        }

    }
}
