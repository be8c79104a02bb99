/*
 * Describes the hdaction table to the DDW000 base class. The constructor names the table and its
 * single key field, hpaction, and takes the active Mandant as the key value. It then builds four
 * field definitions, hands them to eFelder and calls fInit last. Because base() runs before this
 * body, each value set here replaces whatever DDW000 may have set first.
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

            public sealed class DDWhdaction : DDW000
            {
              public DDWhdaction() : base()
              {
                   ecDbTabName             = "hdaction";
                   ecPrimKeyFeldName1      = "hpaction";


                   enManKeyWert = ExeStart.DDman.nAktiverMandant; // Daten immer im aktuellen Mandanten

                   // hpaction is the only entry with 1 in the eighth argument, and it is the field
                   // named as ecPrimKeyFeldName1 above. This class sets no Mandant key field name,
                   // only the value.
                   DDtabFelderDef aFel = new DDtabFelderDef();
                       aFel.Add( "hpaction",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hpaorder",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hpatitel",  new DDfeldDef( "C", 40, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hpanoaktiv",  new DDfeldDef( "I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                 
                       
                          eFelder = aFel;  
                          
                      
                    // fInit runs after eFelder and the key names are assigned, so anything it
                    // reads from them sees their final values.
                    fInit(); 
              } // DDWhdaction

            } // DDWhdaction
        } // DDWTab
    } // DDWrite
} // NameSpace                  
