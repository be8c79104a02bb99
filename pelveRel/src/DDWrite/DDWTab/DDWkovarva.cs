/*
 * Describes the kovarva table to DDW000. Its key is kvvarid plus kvvaria, and there is no mandant
 * key. The constructor lists the ael columns that refer to kvvarid, turns on cascading and calls
 * fInit. fInitFilter can then restrict the rows to one kvvarid.
 */
using pelveRel;
using fenvoBex;
using dnI18n;
using priteTor;
namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkovarva : DDW000
    {

        public DDWkovarva()
        {
            ecDbTabName = "kovarva";
            ecPrimKeyFeldName1 = "kvvarid";
            ecPrimKeyFeldName2 = "kvvaria";
            //
            var f = new DDtabFelderDef
            {
               //FELDNAME,TYP,LEN,DEC,INDX,PICTFUNC, KEY1,ORDER,eManKeyWert, KEY2, KEY3, KEY4, KEY5, FELDADD1,MANDATORY,VALID, INIT, PROZPARA
               { "kvvarid", "I", 0, 0, 0,"",false, 1,-1, false, false, false, false,"", true,  false},
               { "kvvaria", "C", 15, 0, 0,"NE",false, 2,-1, false, false, false, false,"", false,  false},
               { "kvbez", "C", 254, 0, 0,"NE",false, 0,-1, false, false, false, false,"", false,  false},
               { "kvtyp", "C", 10, 0, 0,"",false, 0,-1, false, false, false, false,"", false,  false},
               { "kvorder", "I", 0, 0, 0,"",false, 0,-1, false, false, false, false,"", false,  false}
            };

            eFelder = f;
            //
            var l = new DDtabFeldListe
            {
                new DDtabFeldPaar("ael", "arvarid1", "armankey", ExeStart.DDman.nAel),
                new DDtabFeldPaar("ael", "arvarid2", "armankey", ExeStart.DDman.nAel)
            };
            eFremdKeys = l;
            //
            elBerEdit_Main = ExeStart.DDvbkenn._vb_Variationen;
            // This is the only table here that sets elIsCascade.
            elIsCascade = true;

            fInit();
        }
        public override void fInitFilter(string cFilterWert, string cFilterWert2)
        {
            // Any non-blank text sets the filter; unlike KOVARAUT, the value is not checked to be
            // numeric or positive. Null, empty or whitespace-only input sets nothing, and
            // cFilterWert2 is ignored.
            if (!string.IsNullOrWhiteSpace(cFilterWert))
            {
                ecZusatzFilterFeldName = "kvvarid";
                ecZusatzFilterFeldWert = cFilterWert;
                eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
                eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
            }
        }

    }
}
