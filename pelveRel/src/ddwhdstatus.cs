/*
 * Describes the hdstatus table to DDW000. It sets the table name, hpstatus as the single key field
 * and the active Mandant value. Then four field definitions go into eFelder, the edit right is
 * set, and fInit runs last. DDWhdstatus4, DDWhdstatus5 and DDWhdstatus6 follow this layout with
 * different names.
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

            public sealed class DDWhdstatus : DDW000
            {
              public DDWhdstatus() : base()
              {
                   ecDbTabName             = "hdstatus";
                   ecPrimKeyFeldName1      = "hpstatus";


                   enManKeyWert = ExeStart.DDman.nAktiverMandant; // Daten immer im aktuellen Mandanten

                   DDtabFelderDef aFel = new DDtabFelderDef();
                       // hpstatus carries "G0" in the sixth argument, which DDWhdaction's and
                       // DDWhdprio's key fields do not.
                       aFel.Add( "hpstatus",  new DDfeldDef( "I", 0, 0, 0, 0, "G0", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hpsorder",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hpstitel",  new DDfeldDef( "C", 40, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hpsnoaktiv",  new DDfeldDef( "I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                 
                       
                          eFelder = aFel;  
                          
                      
                                 // This is the same _vb_HdNeu value DDWhdmain assigns, so both
                                 // classes share one edit right.
                                 elBerEdit_Main         = ExeStart.DDvbkenn._vb_HdNeu;
                    fInit(); 
              } // DDWhdstatus

            } // DDWhdstatus
        } // DDWTab
    } // DDWrite
} // NameSpace                  
