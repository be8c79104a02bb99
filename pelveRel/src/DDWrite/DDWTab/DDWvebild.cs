/*
 * Defines the vebild table for the write layer. It has a two-column key, bilstammnr plus biltyp, a
 * man-key column bilmankey and its column list. It adds no overrides of its own. The constructor
 * fills the inherited fields and calls fInit last.
 */
using pelveRel.DorteRex.DDRTab;


using zaldeTra;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWvebild : DDW000
    {
        //--------------------------------------------------------------------------------------------------
        public DDWvebild()
            : base()
        {
            ecDbTabName = "vebild";
            ecPrimKeyFeldName1 = "bilstammnr";
            ecPrimKeyFeldName2 = "biltyp";
            ecManKeyFeldName = "bilmankey";
            // Set to -1 before eFelder so that bilmankey's definition receives it as its ninth
            // argument. In the list, the eighth argument runs 1, 2, 3 over bilstammnr, biltyp and
            // bilmankey.
            enManKeyWert = -1;

            eFelder = new DDtabFelderDef
				        {
			                { "bilstammnr", new DDfeldDef( "I", 0, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false)},
                            { "biltyp", new DDfeldDef( "C", 5, 0, 0, 0, "", false, 2, -1, false, false, false, false, "", false, false)},
			                { "bilmankey", new DDfeldDef( "I", 0, 0, 0, 0, "", false, 3, enManKeyWert, false, false, false, false, "", false, false)},
			                { "bilauslink", new DDfeldDef( "C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "bilext", new DDfeldDef( "C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
                            { "bilpictval", new DDfeldDef( "M", 0, 0, 0, 0, "BASE64", false, 0, -1, false, false, false, false, "", false, false)},
			                { "bilkey2", new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)}
				        };
            // Where the koherst class assigns elBerEdit_Main from ExeStart.DDvbkenn, this class
            // sets elBerNichtDefiniert to true instead.
            elBerNichtDefiniert = true;
            fInit();
        }
        //--------------------------------------------------------------------------------------------------

    }
}
