/*
 * Defines the VEKONTMENU table with the key xsatzid and six further columns, without a mandant key
 * or elBer flag, then calls fInit. Its layout follows the same pattern as VEFAVOR.
 */
using fenvoBex;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWvekontmenu : DDW000
    {
        public DDWvekontmenu() : base() // => ecDbTabName = "VEKONTMENU";
        {
            ecDbTabName = "VEKONTMENU";
            ecPrimKeyFeldName1 = "xsatzid";
            var oneTabFelder = new DDtabFelderDef();
            oneTabFelder.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, elOrderIndex: 1));
            oneTabFelder.Add("mtxkz", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0));
            oneTabFelder.Add("mtxart", new DDfeldDef("C", 2, 0, 0, 0));
            oneTabFelder.Add("mtxlink", new DDfeldDef("C", 254, 0, 0, 0));
            oneTabFelder.Add("mtxcaption", new DDfeldDef("C", 254, 0, 0, 0));
            oneTabFelder.Add("mtxnoaktiv", new DDfeldDef("L", 0, 0, 0, 0));
            oneTabFelder.Add("mtxsort", new DDfeldDef("I", 0, 0, 0, 0));
            eFelder = oneTabFelder;
            // fInit runs last, once eFelder holds every column.
            fInit();
        }
    }
}
