/*
 * Describes the kokadimens table to the DDW000 write layer: a text code as key, a text description
 * and three "N" fields. It is the one table in this folder that fills eFremdKeys, with a single
 * DDtabFeldPaar. Edit rights come from an ExeStart.DDvbkenn entry, and fInit runs after everything
 * is assigned.
 */
using dnI18n;


namespace pelveRel.DDWrite.DDWTab
{
    #region Table DDWkokadimens
  
    internal sealed class DDWkokadimens : DDW000
    {
        // --------------------------------------------------------------------
        public DDWkokadimens() // Constructor
        // --------------------------------------------------------------------
        {
            // Table 
            ecDbTabName = "kokadimens";

            // Keys
            ecPrimKeyFeldName1 = "ktdcode";

            // Feld-Liste
            var ddta = new DDtabFelderDef();

            ddta.Add("ktdcode", new DDfeldDef("C", 30, 0, 0, 0, 
                                "NE", false, 1,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            ddta.Add("ktddesc", new DDfeldDef("C", 50, 0, 0, 0, 
                                "NE", false, 0,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            // ktdlength, ktdwidth and ktdheight share the "N" type with 4 and 1 as size arguments
            // and "G0" as format string.
            ddta.Add("ktdlength", new DDfeldDef("N", 4, 1, 0, 0, 
                                "G0", false, 0,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            ddta.Add("ktdwidth", new DDfeldDef("N", 4, 1, 0, 0, 
                                "G0", false, 0,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            ddta.Add("ktdheight", new DDfeldDef("N", 4, 1, 0, 0, 
                                "G0", false, 0,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            
            eFelder = ddta; 
            
            // eFremdKeys receives one pair built from "ael", "arktncode", an empty string and 0.
            var eFl = new DDtabFeldListe();
            eFl.Add(new DDtabFeldPaar("ael", "arktncode", "", 0));
            eFremdKeys = eFl;
            
            elBerEdit_Main = ExeStart.DDvbkenn._vb_tabkadimens;
            
            // Called only after eFelder, eFremdKeys and elBerEdit_Main are set.
            fInit();
        }
    }
    
    #endregion
}
