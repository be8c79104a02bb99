/*
 * Describes the koebaypam table: the shared four gisubject fields plus the integer giwwszb,
 * followed by permission flags and fInit. elBerEdit_Main and elBerNurUpdate are both fixed to true
 * here. Most tables in this folder read elBerEdit_Main from ExeStart.DDvbkenn instead.
 */
#pragma warning disable

namespace pelveRel.DDWrite.DDWTab
{
    /*+-------------------------------------------------------------------------------------------------+
      |                                                                                   DDWkoebaypam  |
      +-------------------------------------------------------------------------------------------------+*/
    internal sealed class DDWkoebaypam : DDW000
    {

        public DDWkoebaypam() : base()
        {
            ecDbTabName = "koebaypam"; ecPrimKeyFeldName1 = "gisubject";
            var _lFelder = new DDtabFelderDef();
            _lFelder.Add("gisubject", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "999999999", "", -1, false));
            _lFelder.Add("giname", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("gidescript", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("giresptime", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            // giwwszb uses the shorter pattern 999 in the slot where the key uses 999999999.
            _lFelder.Add("giwwszb", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999", "", -1, false));
            eFelder = _lFelder;

            elBerEdit_Main = true;
            elBerNurUpdate = true;

            fInit();
        }

    }
}
