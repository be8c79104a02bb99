/*
 * Describes the KOVERSPG table to DDW000. It has a five-part key and no mandant key. The
 * constructor sets the key names and field layout, then calls fInit. fRowPruefenPlus adds one rule
 * linking kvvnummer and xpolling.
 */
using pelveRel;
using System.Data;
using fenvoBex;
using dnI18n;
using priteTor;
namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkoverspg : DDW000
    {
        public DDWkoverspg()
        {
            ecDbTabName = "KOVERSPG";
            // The five key names are kvpgffid, kvanzpak, kvplzbis, kvvnummer and kvlandkz. In the
            // definitions below, the ORDER position runs 1 to 6 and includes kvgewicht, which is
            // not a key field here.
            ecPrimKeyFeldName1 = "kvpgffid";
            ecPrimKeyFeldName2 = "kvanzpak";
            ecPrimKeyFeldName3 = "kvplzbis";
            ecPrimKeyFeldName4 = "kvvnummer";
            ecPrimKeyFeldName5 = "kvlandkz";
            //
            var f = new DDtabFelderDef 
            {
               //FELDNAME,TYP,LEN,DEC,INDX,PICTFUNC, KEY1,ORDER,eManKeyWert, KEY2, KEY3, KEY4, KEY5, FELDADD1,MANDATORY,VALID, INIT, PROZPARA
               { "kvpgffid", "I", 0, 0, 0, "",false, 1,-1, false, false, false, false,"", false,  false},
               { "kvanzpak", "I", 0, 0, 0, "G0",false, 2,-1, false, false, false, false,"", false,  false, "9999999"},
               { "kvplzbis", "C", 10, 0, 0, "NE",false, 3,-1, false, false, false, false,"", false,  false},
               { "kvvnummer", "I", 0, 0, 0, "",false, 4,-1, false, false, false, false,"kovart", false,  false, "999"},
               { "kvgewicht", "N", 15, 3, 0, "GG0",false, 5,-1, false, false, false, false,"", false,  false, "9999999.999"},
               { "kvlandkz", "C", 3, 0, 0, "",false, 6,-1, false, false, false, false,"kolandkz", false,  false, "UPPER"},
               { "kvplzvon", "C", 10, 0, 0, "NE",false, 0,-1, false, false, false, false,"", false,  false},
               { "kvversand", "N", 15, 3, 0,"GG0",false, 0,-1, false, false, false, false,"", false,  false, "9999999.999"},
               { "kvverpack", "N", 15, 3, 0,"GG0",false, 0,-1, false, false, false, false,"", false,  false, "9999999.999"},
               { "kvversich", "N", 15, 3, 0,"GG0",false, 0,-1, false, false, false, false,"", false,  false, "9999999.999"},
               { "kvpgpoid", "I", 0, 0, 0, "",false, 0,-1, false, false, false, false,"", false,  false},
            };

            eFelder = f;
            //
            elBerEdit_Main = ExeStart.DDvbkenn._vb_TabVerspg;


            fInit();
        }

        /// <summary>
        /// The method returns an empty list unless the row has both kvvnummer and xpolling above
        /// zero. Example: kvvnummer 5 with xpolling 1 gives one error, and kvvnummer 0 with
        /// xpolling 1 gives none.
        /// </summary>
        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            var oLst = new DDretPruefListe();
            // Field<int> cannot return null, so both columns need a value when this check runs.
            if (oRow.Field<int>("kvvnummer") > 0 && oRow.Field<int>("xpolling") > 0)
            {
                // The error is filed under xpolling, and its text is the caption text of
                // kvvnummer.
                oLst.fAddFeldFehlerText(ecDbTabName, "xpolling", DDCap.fTsg("kvvnummer"));
            }
            return oLst;
        }



    }
}
