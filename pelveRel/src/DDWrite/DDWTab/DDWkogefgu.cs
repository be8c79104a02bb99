/*
 * Describes the kogefgu table to the DDW000 write layer as twelve field definitions keyed by the
 * single field kogefgumau. It overrides neither fUpdateCascade nor fRelationsLoeschen, so key
 * changes and deletes go through whatever DDW000 does. Edit access is switched on with
 * elBerEditVorhanden rather than tied to an ExeStart.DDvbkenn entry as in DDWkobonstaff. As in the
 * other tables here, the field list and edit flag are assigned before fInit runs.
 */
using dnI18n;


namespace pelveRel.DDWrite.DDWTab
{
    #region Table DDWkogefgu
  
    internal sealed class DDWkogefgu : DDW000
    {
        // --------------------------------------------------------------------
        public DDWkogefgu() // Constructor
        // --------------------------------------------------------------------
        {
            // Table 
            ecDbTabName = "kogefgu";

            // Keys
            ecPrimKeyFeldName1 = "kogefgumau";

            // Feld-Liste
            var ddta = new DDtabFelderDef();

            // The key is the only "I" field here with true as the tenth argument; the key fields
            // of the other tables in this folder pass false there. Its format string is empty,
            // while kogunnumm below carries "NE".
            ddta.Add("kogefgumau", new DDfeldDef("I", 0, 0, 0, 0, 
                                "", false, 1,-1, true,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            // kogunnumm is the only field in this table with "NE" as its format string.
            ddta.Add("kogunnumm", new DDfeldDef("C", 10, 0, 0, 0, 
                                "NE", false, 0,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            ddta.Add("kogununter", new DDfeldDef("C", 10, 0, 0, 0, 
                                "", false, 0,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            // The four kogbub fields share the "M" type, with every size and scale argument left
            // at 0.
            ddta.Add("kogbub1", new DDfeldDef("M", 0, 0, 0, 0, 
                                "", false, 0,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            ddta.Add("kogbub2", new DDfeldDef("M", 0, 0, 0, 0, 
                                "", false, 0,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            ddta.Add("kogbub3", new DDfeldDef("M", 0, 0, 0, 0, 
                                "", false, 0,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            ddta.Add("kogbub4", new DDfeldDef("M", 0, 0, 0, 0, 
                                "", false, 0,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            ddta.Add("kogverpgru", new DDfeldDef("C", 10, 0, 0, 0, 
                                "", false, 0,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            ddta.Add("kogklcode", new DDfeldDef("C", 10, 0, 0, 0, 
                                "", false, 0,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            // koggewbgm and koggewfrm are the only "N" fields, both with 10 and 3 as their second
            // and third arguments.
            ddta.Add("koggewbgm", new DDfeldDef("N", 10, 3, 0, 0, 
                                "", false, 0,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            ddta.Add("koggewfrm", new DDfeldDef("N", 10, 3, 0, 0, 
                                "", false, 0,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            // kogdointnr is "I" like the key but passes 0 and false where the key passes 1 and
            // true.
            ddta.Add("kogdointnr", new DDfeldDef("I", 0, 0, 0, 0, 
                                "", false, 0,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
                    
            eFelder = ddta; 
            
            // Set before fInit so that the flag is in place when initialisation runs.
            elBerEditVorhanden = true;
            
            // fInit runs last, after eFelder and elBerEditVorhanden are set.
            fInit();
        }
    }
    
    #endregion
}
