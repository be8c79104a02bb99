/*
 * Describes the hdstatus6 table to DDW000 using the same layout as DDWhdstatus, with hp6 field
 * names. The table name, key field hp6status and active Mandant value are set first. Then four
 * field definitions go into eFelder, the shared _vb_HdNeu edit right follows, and fInit runs last.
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

            public sealed class DDWhdstatus6 : DDW000
            {
              public DDWhdstatus6() : base()
              {
                   ecDbTabName             = "hdstatus6";
                   ecPrimKeyFeldName1      = "hp6status";


                   enManKeyWert = ExeStart.DDman.nAktiverMandant; // Daten immer im aktuellen Mandanten

                   DDtabFelderDef aFel = new DDtabFelderDef();
                       // hp6status has 1 in the eighth argument, matching ecPrimKeyFeldName1, and
                       // "G0" in the sixth, like the other status keys.
                       aFel.Add( "hp6status",  new DDfeldDef( "I", 0, 0, 0, 0, "G0", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hp6order",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hp6titel",  new DDfeldDef( "C", 40, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hp6noaktiv",  new DDfeldDef( "I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                 
                       
                          eFelder = aFel;  
                          
                      
                                 // This is the same edit right value set in DDWhdmain, DDWhdmatch
                                 // and the other status classes, and it is assigned before fInit.
                                 elBerEdit_Main         = ExeStart.DDvbkenn._vb_HdNeu;
                    fInit(); 
              } // DDWhdstatus6

            } // DDWhdstatus6
        } // DDWTab
    } // DDWrite
} // NameSpace                  
