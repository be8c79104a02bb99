/*
 * Describes the hdmatch table to DDW000. It sets the table name, xsatzid as the single key field,
 * hmmankey as the Mandant key field and the active Mandant value. Then seven field definitions go
 * into eFelder, the edit right is set to the same value DDWhdmain uses, and fInit runs last.
 */
using ExeStart;
using System.Data.SqlClient;
using dnI18n;
using System.ComponentModel.DataAnnotations;

namespace pelveRel
{
    namespace DDWrite
    {
        namespace DDWTab
        {

            public sealed class DDWhdmatch : DDW000
            {
              public DDWhdmatch() : base()
              {
                   ecDbTabName             = "hdmatch";
                   ecPrimKeyFeldName1      = "xsatzid";
                   // hmmankey names an integer field that the list below defines. This matches how
                   // DDWhdmain names hdkdmankey.
                   ecManKeyFeldName        = "hmmankey";


                   enManKeyWert = ExeStart.DDman.nAktiverMandant; // Daten immer im aktuellen Mandanten

                   DDtabFelderDef aFel = new DDtabFelderDef();
                       // xsatzid has 1 in the eighth argument, matching ecPrimKeyFeldName1, and
                       // true in the tenth argument.
                       aFel.Add( "xsatzid",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 1, -1, true, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hmnummer",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hmnumatch",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       // hmatchkenn is the narrowest "C" field in this class, with a width of 2.
                       // hmatchtext allows 30.
                       aFel.Add( "hmatchkenn",  new DDfeldDef( "C", 2, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hmatchtext",  new DDfeldDef( "C", 30, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hmatchdat",  new DDfeldDef( "D", 0, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hmmankey",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                 
                       
                          eFelder = aFel;  
                          
                      
                                 // This is the same _vb_HdNeu value that DDWhdmain assigns, and it
                                 // is set before fInit runs.
                                 elBerEdit_Main         = ExeStart.DDvbkenn._vb_HdNeu;
                    fInit(); 
              } // DDWhdmatch

            } // DDWhdmatch
        } // DDWTab
    } // DDWrite
} // NameSpace                  
