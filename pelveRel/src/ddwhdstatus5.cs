/*
 * Describes the hdstatus5 table to DDW000 using the same layout as DDWhdstatus, with hp5 field
 * names. The constructor sets the table name, key field hp5status and active Mandant value. It
 * then builds four field definitions, assigns the shared _vb_HdNeu edit right and calls fInit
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

            public sealed class DDWhdstatus5 : DDW000
            {
              public DDWhdstatus5() : base()
              {
                   ecDbTabName             = "hdstatus5";
                   ecPrimKeyFeldName1      = "hp5status";


                   enManKeyWert = ExeStart.DDman.nAktiverMandant; // Daten immer im aktuellen Mandanten

                   DDtabFelderDef aFel = new DDtabFelderDef();
                       // The key field name set above must match this entry, which carries the key
                       // marker 1 in the eighth argument and "G0" in the sixth.
                       aFel.Add( "hp5status",  new DDfeldDef( "I", 0, 0, 0, 0, "G0", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hp5order",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hp5titel",  new DDfeldDef( "C", 40, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hp5noaktiv",  new DDfeldDef( "I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                 
                       
                          eFelder = aFel;  
                          
                      
                                 // This is the same _vb_HdNeu value used by DDWhdmain and the
                                 // other status classes.
                                 elBerEdit_Main         = ExeStart.DDvbkenn._vb_HdNeu;
                    fInit(); 
              } // DDWhdstatus5

            } // DDWhdstatus5
        } // DDWTab
    } // DDWrite
} // NameSpace                  
