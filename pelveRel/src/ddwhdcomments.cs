/*
 * Describes the HDCOMMENTS table to DDW000. It sets the table name, the key field xsatzid and the
 * active Mandant value, and it also picks hdccomment as ecGetNameFeld. Then six field definitions
 * go into eFelder, and fInit runs last, after all of them are set.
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

            public sealed class DDWhdcomments : DDW000
            {
              public DDWhdcomments() : base()
              {
                   ecDbTabName             = "HDCOMMENTS";
                   ecPrimKeyFeldName1      = "xsatzid";


                   enManKeyWert = ExeStart.DDman.nAktiverMandant; // Daten immer im aktuellen Mandanten


                      // The string is spelled exactly like the hdccomment entry defined below.
                      // That entry has the type letter "M" and a width of 0, unlike the "C" fields
                      // in this document, which all carry a width.
                      ecGetNameFeld = "hdccomment";

                   DDtabFelderDef aFel = new DDtabFelderDef();
                       // xsatzid has 1 in the eighth argument, matching ecPrimKeyFeldName1, and
                       // true in the tenth argument, as DDWhdmatch sets for its own xsatzid key.
                       aFel.Add( "xsatzid",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 1, -1, true, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdcnummer",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdccomment",  new DDfeldDef( "M", 0, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdcdateadded",  new DDfeldDef( "T", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hdcwsname",  new DDfeldDef( "C", 10, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       // xsynchronized is defined with the same arguments in DDWhdmain, including
                       // "BIT" in the sixth position.
                       aFel.Add( "xsynchronized",  new DDfeldDef( "I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                 
                       
                          eFelder = aFel;  
                          
                      

                    fInit(); 
              } // DDWhdcomments

            } // DDWhdcomments
        } // DDWTab
    } // DDWrite
} // NameSpace                  
