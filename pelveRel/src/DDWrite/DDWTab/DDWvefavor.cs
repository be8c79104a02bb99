/*
 * Defines the VEFAVOR table with the key xsatzid and twelve further columns, then calls fInit. It
 * sets no mandant key field or value and no elBer flag, so those stay as the DDW000 base leaves
 * them.
 */
using fenvoBex;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWvefavor : DDW000
    {
        public DDWvefavor() : base() // => ecDbTabName = "VEFAVOR";
        {
            ecDbTabName = "VEFAVOR";
            ecPrimKeyFeldName1 = "xsatzid";  
            var oneTabFelder = new DDtabFelderDef();
            // xsatzid carries order index 1, matching its place as ecPrimKeyFeldName1.
            oneTabFelder.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, elOrderIndex: 1));
            oneTabFelder.Add("mfvkz", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0));
            oneTabFelder.Add("mfvart", new DDfeldDef("C", 2, 0, 0, 0));
            oneTabFelder.Add("mfvlink", new DDfeldDef("C", 254, 0, 0, 0));
            oneTabFelder.Add("mfvpicture", new DDfeldDef("C", 254, 0, 0, 0));
            oneTabFelder.Add("mfvtooltip", new DDfeldDef("C", 254, 0, 0, 0));
            oneTabFelder.Add("mfvnoaktiv", new DDfeldDef("L", 0, 0, 0, 0));
            oneTabFelder.Add("mfvsepar", new DDfeldDef("I", 0, 0, 0, 0));
            oneTabFelder.Add("mfvalin", new DDfeldDef("C", 2, 0, 0, 0));
            oneTabFelder.Add("mfvsort", new DDfeldDef("I", 0, 0, 0, 0));
            oneTabFelder.Add("mfvflex", new DDfeldDef("I", 0, 0, 0, 0));
            oneTabFelder.Add("mfvwidth", new DDfeldDef("I", 0, 0, 0, 0));
            oneTabFelder.Add("mfvbottom", new DDfeldDef("I", 0, 0, 0, 0));
            eFelder = oneTabFelder;
            fInit();
        }
    }
}
