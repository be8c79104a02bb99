/*
 * Describes the KOKATAEL4 table to the DDW000 write layer with a two-part key. The second key
 * field is also named as ecManKeyFeldName, and enManKeyWert is taken from ExeStart.DDman.nKatAel.
 * Three fields are defined, and edit access is turned on with elBerEditVorhanden before fInit
 * runs.
 */
using dnI18n;


namespace pelveRel.DDWrite.DDWTab
{
    #region Table DDWkokatael4
  
    #pragma warning disable CS0168
    #pragma warning disable CS1587
    
    internal sealed class DDWkokatael4 : DDW000
    {
        // --------------------------------------------------------------------
        public DDWkokatael4() // Constructor
        // --------------------------------------------------------------------
        {
            // Table 
            ecDbTabName = "KOKATAEL4";

            ecPrimKeyFeldName1 = "kaelkat4"; // trägt den Kategorie-Wert
            ecPrimKeyFeldName2 = "kaelmankey4"; // trägt den globalen Key
            
            // The second key field doubles as the field named in ecManKeyFeldName.
            ecManKeyFeldName = "kaelmankey4";
            enManKeyWert = ExeStart.DDman.nKatAel;          
            
            // Feld-Liste
            var ddta = new DDtabFelderDef();
            
            // kaelkat4 passes 1 and kaelmankey4 passes 2 as the eighth argument, matching their
            // order as ecPrimKeyFeldName1 and ecPrimKeyFeldName2.
            ddta.Add("kaelkat4", new DDfeldDef("C", 10, 0, 0, 0, 
                                "NE", false, 1,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            ddta.Add("kaelmankey4", new DDfeldDef("I", 0, 0, 0, 0, 
                                "", false, 2,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            // kaeltext4 is the only non-key field, with 0 as its eighth argument.
            ddta.Add("kaeltext4", new DDfeldDef("C", 60, 0, 0, 0, 
                                "NE", false, 0,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            
            eFelder = ddta;  
            
            elBerEditVorhanden = true;
            
            fInit();
        }
    }
    
    #pragma warning restore CS1587
    #pragma warning restore CS0168
    
    #endregion
}
