/*
 * Describes the koebayitc table: a single integer key, gisubject, plus three 254-character text
 * fields, all set up by the constructor before fInit. The same four fields appear in koebaylid,
 * koebaypam and koebayshs. This table differs from them by setting elBerEdit_Main to false
 * explicitly.
 */
#pragma warning disable

namespace pelveRel.DDWrite.DDWTab
{
    /*+-------------------------------------------------------------------------------------------------+
      |                                                                                   DDWkoebayitc  |
      +-------------------------------------------------------------------------------------------------+*/
    internal sealed class DDWkoebayitc : DDW000
    {


        public DDWkoebayitc() : base()
        {

            ecDbTabName = "koebayitc"; ecPrimKeyFeldName1 = "gisubject";
            var _lFelder = new DDtabFelderDef();
            _lFelder.Add("gisubject", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "999999999", "", -1, false));
            _lFelder.Add("giname", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("gidescript", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // giresptime is the only one of the four shared fields whose fifteenth argument is
            // true, and the same holds in each sibling table.
            _lFelder.Add("giresptime", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            eFelder = _lFelder;


            elBerEdit_Main = false;
            fInit();
        }

    }
}
