/*
 * Describes the hdstatus4 table to DDW000 using the same layout as DDWhdstatus, with hp4 field
 * names. The table name, key field hp4status and active Mandant value are set first. Then four
 * field definitions go into eFelder, the shared _vb_HdNeu edit right is assigned, and fInit runs
 * last.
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

            public sealed class DDWhdstatus4 : DDW000
            {
              public DDWhdstatus4() : base()
              {
                   ecDbTabName             = "hdstatus4";
                   ecPrimKeyFeldName1      = "hp4status";


                   enManKeyWert = ExeStart.DDman.nAktiverMandant; // Daten immer im aktuellen Mandanten

                   DDtabFelderDef aFel = new DDtabFelderDef();
                       // hp4status has 1 in the eighth argument, matching ecPrimKeyFeldName1, and
                       // "G0" in the sixth, as hpstatus does in DDWhdstatus.
                       aFel.Add( "hp4status",  new DDfeldDef( "I", 0, 0, 0, 0, "G0", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hp4order",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hp4titel",  new DDfeldDef( "C", 40, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hp4noaktiv",  new DDfeldDef( "I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                 
                       
                          eFelder = aFel;  
                          
                      
                                 // This is the same edit right value as DDWhdmain and DDWhdstatus,
                                 // and it is set before fInit.
                                 elBerEdit_Main         = ExeStart.DDvbkenn._vb_HdNeu;
                    fInit(); 
              } // DDWhdstatus4

            } // DDWhdstatus4
        } // DDWTab
    } // DDWrite
} // NameSpace                  
