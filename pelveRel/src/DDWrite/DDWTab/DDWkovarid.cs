/*
 * Describes the kovarid table to DDW000, with ktvarid as its only key and no mandant key. It also
 * lists the columns of other tables that hold a ktvarid value, then calls fInit.
 */
using pelveRel;
using fenvoBex;
using dnI18n;
using priteTor;
namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkovarid : DDW000
    {

        public DDWkovarid()
        {
            ecDbTabName = "kovarid";
            ecPrimKeyFeldName1 = "ktvarid";
            //
            var f = new DDtabFelderDef
            {
               //FELDNAME,TYP,LEN,DEC,INDX,PICTFUNC, KEY1,ORDER,eManKeyWert, KEY2, KEY3, KEY4, KEY5, FELDADD1,MANDATORY,VALID, INIT, PROZPARA
               { "ktvarid", "I", 0, 0, 0,"G0",false, 1,-1, false, false, false, false,"", false,  false},
               { "ktvarbez", "C", 15, 0, 0, "NE",false, 0,-1, false, false, false, false,"", false,  false }
            };
            eFelder = f;
            //
            var l = new DDtabFeldListe
            {
                new DDtabFeldPaar("ael", "arvarid1", "", 0),
                new DDtabFeldPaar("ael", "arvarid2", "", 0),
                new DDtabFeldPaar("kovarva", "kvvarid", "", 0)
            };
            eFremdKeys = l;
            //
            elBerEdit_Main = ExeStart.DDvbkenn._vb_Variationen;

            fInit();
        }


    }
}
