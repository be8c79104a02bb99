/*
 * Describes the HDBAUM table to DDW000 in the same way as the other classes here. The table name
 * and key field hdbkey are set first, then the active Mandant value. Then four field definitions
 * go into eFelder, and fInit is called last. No Mandant key field name is set, so only the value
 * is supplied.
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

            public sealed class DDWhdbaum : DDW000
            {
              public DDWhdbaum() : base()
              {
                   ecDbTabName             = "HDBAUM";
                   ecPrimKeyFeldName1      = "hdbkey";


                   enManKeyWert = ExeStart.DDman.nAktiverMandant; // Daten immer im aktuellen Mandanten

                   DDtabFelderDef aFel = new DDtabFelderDef();
                       // hdbkey carries true in the tenth argument, unlike hpaction in
                       // DDWhdaction. hdbparent is a plain integer with no table string, while
                       // DDWhdmain's hdbaumkey carries the HDBAUM name set here.
                       aFel.Add( "hdbkey",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 1, -1, true, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdbparent",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdbtext",  new DDfeldDef( "C", 60, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdbonline",  new DDfeldDef( "I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                 
                       
                          eFelder = aFel;  
                          
                      

                    // fInit comes after every member above is assigned.
                    fInit(); 
              } // DDWhdbaum

            } // DDWhdbaum
        } // DDWTab
    } // DDWrite
} // NameSpace                  
