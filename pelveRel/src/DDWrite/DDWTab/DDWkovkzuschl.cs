/*
 * Describes the kovkzuschl table to DDW000. Its only key is kvzkz; there is no mandant key and no
 * list of referring columns. The constructor gives six field definitions and the edit right, then
 * calls fInit.
 */
using pelveRel;
using fenvoBex;
using dnI18n;
using priteTor;
namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkovkzuschl : DDW000
    {
        public DDWkovkzuschl()
        {
            // The two N fields have 3 decimals. Each of them is paired with a BIT field whose name
            // has the same prefix: kvzrohbetr with kvzroheing, and kvzlegbetr with kvzlegeing.
            ecDbTabName = "kovkzuschl";
            ecPrimKeyFeldName1 = "kvzkz";
            //
            var f = new DDtabFelderDef 
            {
               //FELDNAME,TYP,LEN,DEC,INDX,PICTFUNC, KEY1,ORDER,eManKeyWert, KEY2, KEY3, KEY4, KEY5, FELDADD1,MANDATORY,VALID, INIT, PROZPARA
               { "kvzkz", "C", 20, 0, 0, "NE",false, 1,-1, false, false, false, false,"", false,  false},
               { "kvzbez", "C", 254, 0, 0, "",false, 0,-1, false, false, false, false,"", false,  false},
               { "kvzrohbetr", "N", 15, 3, 0,"",false, 0,-1, false, false, false, false,"", false,  false},
               { "kvzlegbetr", "N", 15, 3, 0,"",false, 0,-1, false, false, false, false,"", false,  false},
               { "kvzroheing", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"", false,  false},
               { "kvzlegeing", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"", false,  false}
            };

            eFelder = f;
            //
            elBerEdit_Main = ExeStart.DDvbkenn._vb_TabVkZuschl;

            // fInit comes last, after every setting above is assigned.
            fInit();
        }


    }
}
