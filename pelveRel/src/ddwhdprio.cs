/*
 * Describes the HDPRIO table to DDW000. It sets the table name, hpprio as the single key field and
 * the active Mandant value. Then five field definitions go into eFelder, and fInit runs last. No
 * Mandant key field name and no edit right are set here.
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

            public sealed class DDWhdprio : DDW000
            {
              public DDWhdprio() : base()
              {
                   ecDbTabName             = "HDPRIO";
                   ecPrimKeyFeldName1      = "hpprio";


                   enManKeyWert = ExeStart.DDman.nAktiverMandant; // Daten immer im aktuellen Mandanten

                   DDtabFelderDef aFel = new DDtabFelderDef();
                       // hpprio has 1 in the eighth argument, the key marker, and false in the
                       // tenth. That matches hpaction in DDWhdaction.
                       aFel.Add( "hpprio",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hpporder",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hpptitel",  new DDfeldDef( "C", 40, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hppnoaktiv",  new DDfeldDef( "I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       // hpfarbe is a fifth integer field beyond the four that DDWhdaction and the
                       // status classes define with the same pattern.
                       aFel.Add( "hpfarbe",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                 
                       
                          eFelder = aFel;  
                          
                      

                    // fInit is called only after eFelder holds the finished list.
                    fInit(); 
              } // DDWhdprio

            } // DDWhdprio
        } // DDWTab
    } // DDWrite
} // NameSpace                  
