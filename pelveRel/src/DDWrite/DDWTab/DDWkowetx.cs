/*
 * Describes the KOWETX table to DDW000. Its key is kowekey plus the mandant key kowemankey, with
 * the value taken from nKowetx. The constructor also names one column in webestlp that refers to
 * kowekey, then calls fInit.
 */
using pelveRel;
using fenvoBex;
using dnI18n;
using priteTor;
namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkowetx : DDW000
    {
        public DDWkowetx()
        {
            ecDbTabName = "KOWETX";
            ecPrimKeyFeldName1 = "kowekey";
            ecManKeyFeldName = "kowemankey";
            //
            enManKeyWert = ExeStart.DDman.nKowetx;
            //
            var f = new DDtabFelderDef 
            {
               //FELDNAME,TYP,LEN,DEC,INDX,PICTFUNC, KEY1,ORDER,eManKeyWert, KEY2, KEY3, KEY4, KEY5, FELDADD1,MANDATORY,VALID, INIT, PROZPARA
               { "kowekey", "C", 3, 0, 0, "NE",false, 1,-1, false, false, false, false,"", false,  false},
               { "kowemankey", "I", 0, 0, 0, "GG0",false, 2,enManKeyWert, false, false, false, false,"", false,  false},
               { "kowetext", "C", 80, 0, 0,"NE",false, 0,-1, false, false, false, false,"", false,  false},
            };

            eFelder = f;
            //
            var l = new DDtabFeldListe
            {
                new DDtabFeldPaar("webestlp", "lpwekey", "", 0)
            };
            eFremdKeys = l;
            //
            elBerEdit_Main = ExeStart.DDvbkenn._vb_kowetx;

            fInit();
        }


    }
}
