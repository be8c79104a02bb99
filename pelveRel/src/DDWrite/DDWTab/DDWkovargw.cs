/*
 * Describes the KOVARGW table to DDW000. The constructor sets a three-part key: gwlkz, then
 * gwgwkl, then the mandant key gwmankey. It then gives the field layout and edit right, and calls
 * fInit last.
 */
using pelveRel;
using fenvoBex;
using dnI18n;
using priteTor;
namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkovargw : DDW000
    {

        public DDWkovargw()
        {
            ecDbTabName = "KOVARGW";
            ecPrimKeyFeldName1 = "gwlkz";
            ecPrimKeyFeldName2 = "gwgwkl";
            ecManKeyFeldName = "gwmankey";
            //
            enManKeyWert = ExeStart.DDman.nAktiverMandant;
            //
            var f = new DDtabFelderDef
            {
               //FELDNAME,TYP,LEN,DEC,INDX,PICTFUNC, KEY1,ORDER,eManKeyWert, KEY2, KEY3, KEY4, KEY5, FELDADD1,MANDATORY,VALID, INIT, PROZPARA
               { "gwlkz", "C", 3, 0, 0,"",false, 1,-1, false, false, false, false,"kolandkz", false,  false},
               { "gwgwkl", "C", 5, 0, 0,"NE",false, 2,-1, false, false, false, false,"kokatver", false,  false},
               { "gwmankey", "I", 0, 0, 0,"GG0",false, 3,enManKeyWert, false, false, false, false,"", false,  false},
               { "gwvtyp", "I", 0, 0, 0,"NE",false, 0,-1, false, false, false, false,"kovart", false,  false}
            };
            eFelder = f;
            elBerEdit_Main = ExeStart.DDvbkenn._vb_GewKlVer;
            // fInit runs only after the table name, keys, fields and edit right are all assigned.
            fInit();
        }


    }
}
