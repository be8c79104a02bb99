/*
 * Describes the hdzeit table to DDW000. It sets the table name, hzsatzid as the single key field,
 * hzbmankey as the Mandant key field and the active Mandant value. It also sets a T-SQL
 * expression, rather than a column name, as ecGetNameFeld. Then ten field definitions go into
 * eFelder, elBerNichtDefiniert is set, and fInit runs last. Unlike DDWhdmain and DDWhdmatch, this
 * class sets no elBerEdit_Main.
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

            public sealed class DDWhdzeit : DDW000
            {
              public DDWhdzeit() : base()
              {
                   ecDbTabName             = "hdzeit";
                   ecPrimKeyFeldName1      = "hzsatzid";
                   // hzbmankey is defined as a plain integer in the list below.
                   ecManKeyFeldName        = "hzbmankey";


                   enManKeyWert = ExeStart.DDman.nAktiverMandant; // Daten immer im aktuellen Mandanten


                      // This is an expression rather than a field name, so it only works where the
                      // string is placed into SQL text as written. It turns the key into text: a
                      // hzsatzid of 4711 yields '4711'. If the column is a 32-bit integer, its
                      // longest value, -2147483648, needs 11 characters, which fits within
                      // VARCHAR(15).
                      ecGetNameFeld = "CAST(hzsatzid as VARCHAR(15))";

                   DDtabFelderDef aFel = new DDtabFelderDef();
                       aFel.Add( "hzsatzid",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 1, -1, true, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hznummer",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hzbea",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hzbmankey",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hzstart",  new DDfeldDef( "T", 0, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hzende",  new DDfeldDef( "T", 0, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hzdauer",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hzwsname",  new DDfeldDef( "C", 10, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       aFel.Add( "hzsaved",  new DDfeldDef( "C", 1, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
                       // hzaktivdauer is the only field in this document with true in the
                       // fifteenth argument. Every other field has false there.
                       aFel.Add( "hzaktivdauer",  new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
                 
                       
                          eFelder = aFel;  
                          
                      
                    // This is the only class in this group that sets elBerNichtDefiniert. It is
                    // assigned before fInit, like every other setting here.
                    elBerNichtDefiniert  = true;
                    fInit(); 
              } // DDWhdzeit

            } // DDWhdzeit
        } // DDWTab
    } // DDWrite
} // NameSpace                  
