/*
 * Describes the KOVARAUT table to the shared DDW000 logic. The constructor sets the table name,
 * key columns, field layout and edit right, then calls fInit. Afterwards fInitFilter can narrow
 * the rows to one auidnr.
 */
using pelveRel;
using fenvoBex;
using dnI18n;
using priteTor;
namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkovaraut : DDW000
    {

        public DDWkovaraut()
        {
            ecDbTabName = "KOVARAUT";
            ecPrimKeyFeldName1 = "auvlkz";
            ecPrimKeyFeldName2 = "auidnr";
            ecManKeyFeldName = "auvmankey";
            //
            enManKeyWert = ExeStart.DDman.nAktiverMandant;
            // This is an SQL expression rather than a column name: it casts the integer auidnr to
            // text.
            ecGetNameFeld = "CAST(auidnr as varchar(10))";
            //
            var f = new DDtabFelderDef 
            {
               //FELDNAME,TYP,LEN,DEC,INDX,PICTFUNC, KEY1,ORDER,eManKeyWert, KEY2, KEY3, KEY4, KEY5, FELDADD1,MANDATORY,VALID, INIT, PROZPARA
               { "auvlkz", "C", 3, 0, 0,"",false, 1,-1, false, false, false, false,"kolandkz", false,  false},
               { "auidnr", "I", 0, 0, 0,"G0",false, 2,-1, false, false, false, false,"ael", false,  false},
               { "auvmankey", "I", 0, 0, 0,"GG0",false, 3,enManKeyWert, false, false, false, false,"", false,  false},
               { "auvkat", "C", 5, 0, 0,"NE",false, 0,-1, false, false, false, false,"kokatver", false,  false}
            };
            eFelder = f;
            elBerEdit_Main = ExeStart.DDvbkenn._vb_VerArtAuto;
            fInit();
        }
        public override void fInitFilter(string cFilterWert, string cFilterWert2)
        {
            // The filter is set only when the value parses to an integer above zero. Empty,
            // non-numeric, zero or negative input sets nothing, and cFilterWert2 is ignored.
            if (int.TryParse(cFilterWert, out int nWert))
            {
                if (nWert > 0)
                {
                    ecZusatzFilterFeldName = "auidnr";
                    ecZusatzFilterFeldWert = cFilterWert;
                    eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
                    eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
                }
            }

        }


    }
}
