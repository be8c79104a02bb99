/*
 * Defines the veprpar table for the write layer. It gives the key column aapid, the man-key column
 * aamankey and the column definitions, with no overrides and no foreign-key list. The constructor
 * assigns the inherited fields and calls fInit as its final step.
 */
using pelveRel.DorteRex.DDRTab;



namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Sets none of eFremdKeys, elBerEdit_Main or elBerNichtDefiniert, so each keeps the value it
    /// has before the constructor body runs.
    /// </summary>
    internal sealed class DDWveprpar : DDW000
    {
        //--------------------------------------------------------------------------------------------------
        public DDWveprpar()
            : base()
        {
            ecDbTabName = "veprpar";
            ecPrimKeyFeldName1 = "aapid";
            // Unlike the other two table classes, this constructor never assigns enManKeyWert. The
            // aamankey definition passes -1 literally in the ninth position, where the others pass
            // enManKeyWert.
            ecManKeyFeldName = "aamankey";

            // The eighth argument is 1 for aapid and 2 for aamankey, matching the key and man-key
            // names above, and 0 for every other column. Every "N" column carries 5 and 2 as its
            // second and third arguments. The ten aapvkstp columns share one shape, so a further
            // step would be one more entry of the same form.
            eFelder = new DDtabFelderDef
				        {
			                { "aapid", new DDfeldDef( "I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false)},
			                { "aamankey", new DDfeldDef( "I", 0, 0, 0, 0, "", false, 2, -1, false, false, false, false, "", false, false)},
			                { "aaorder", new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapbez", new DDfeldDef( "C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapbem", new DDfeldDef( "C", 80, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapbrucalc", new DDfeldDef( "L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aappreka", new DDfeldDef( "N", 5, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aappreke", new DDfeldDef( "N", 5, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapprekl", new DDfeldDef( "N", 5, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapprekg", new DDfeldDef( "N", 5, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapstafrab", new DDfeldDef( "L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapformel", new DDfeldDef( "C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapvkstp1", new DDfeldDef( "N", 5, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapvkstp2", new DDfeldDef( "N", 5, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapvkstp3", new DDfeldDef( "N", 5, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapvkstp4", new DDfeldDef( "N", 5, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapvkstp5", new DDfeldDef( "N", 5, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapvkstp6", new DDfeldDef( "N", 5, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapvkstp7", new DDfeldDef( "N", 5, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapvkstp8", new DDfeldDef( "N", 5, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapvkstp9", new DDfeldDef( "N", 5, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapvkstp10", new DDfeldDef( "N", 5, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapwarnroh", new DDfeldDef( "N", 5, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapmaxnach", new DDfeldDef( "N", 5, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapidkun", new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapidavk", new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aapidmit", new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "aaprohfarb", new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)}
				        };
            // Last statement, so fInit sees ecDbTabName, both key names and eFelder already
            // assigned.
            fInit();
        }
        //--------------------------------------------------------------------------------------------------

    }
}
