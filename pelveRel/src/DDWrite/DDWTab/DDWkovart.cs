/*
 * Describes the KOVART table to DDW000 and adds row logic. The constructor sets the keys and about
 * fifty field definitions, attaches a string list to koinco, and calls fInit. fRowPruefenPlus
 * checks a row and collects every error found instead of stopping at the first. fRowKalkulieren
 * changes two list fields in place.
 */
using pelveRel;
using System.Data;
using fenvoBex;
using dnI18n;
using priteTor;
namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkovart : DDW000
    {

        public DDWkovart()
        {
            ecDbTabName = "KOVART";
            // kovmankey is both the second key field and the mandant key field, so the key is the
            // number plus the mandant key.
            ecPrimKeyFeldName1 = "kovnummer";
            ecPrimKeyFeldName2 = "kovmankey";
            ecManKeyFeldName = "kovmankey";
            //
            enManKeyWert = ExeStart.DDman.nVersandArt;
            //
            var f = new DDtabFelderDef
            {
               //FELDNAME,TYP,LEN,DEC,INDX, PICTFUNC, KEY1,ORDER,eManKeyWert, KEY2, KEY3, KEY4, KEY5, FELDADD1,MANDATORY,VALID, INIT, PROZPARA
               { "kovnummer", "I", 0, 0, 0, "", false, 1,-1, false, false, false, false ,"", false,  false, "999"},
               { "kovmankey", "I", 0, 0, 0, "GG0", false, 2,enManKeyWert, false, false, false, false,"", false,  false},
               { "kotext", "C", 70, 0, 0, "NE", false, 0,-1, false, false, false, false, "",  false,  false},
               { "kovskenn", "I", 0, 0, 6, "LIST",false, 0,-1, false, false, false, false,"", false,  false},
               { "koversand", "N", 19, 3, 0,"",false, 0,-1, false, false, false, false,"",  false, false , "9999999.999"},
               { "kovpkenn", "I", 0, 0, 6, "LIST",false, 0,-1, false, false, false, false,"", false,  false},
               { "koverpack", "N", 19, 3, 0,"",false, 0,-1, false, false, false, false,"",  false, false , "9999999.999"},
               { "kovikenn", "I", 0, 0, 6, "LIST",false, 0,-1, false, false, false, false,"", false,  false},
               { "koversich", "N", 19, 3, 0,"",false, 0,-1, false, false, false, false,"",  false, false , "9999999.999"},

               { "kovtyp", "I", 0, 0, 5, "LIST",false, 0,-1, false, false, false, false,"", false,  false},
               { "kovmindfr", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "kovpgffid", "I", 0, 0, 0,"",false, 0,-1, false, false, false, false,"",  false, false},
               { "kovpgcode", "C", 50, 0, 0, "",false, 0,-1, false, false, false, false,"", true,  false},
               { "kovsinland", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "kovabhol", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "kosammkont", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "kovspedit", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "koonltext", "C", 80, 0, 0, "",false, 0,-1, false, false, false, false,"",  false, false},
               { "kogewicht", "N", 15, 3, 0,"",false, 0,-1, false, false, false, false,"",  false, false, "9999999.999"},
               { "komaxnn", "N", 15, 2, 0,"",false, 0,-1, false, false, false, false,"",  true, false},
               { "updtime", "T", 0, 0, 0,"",false, 0,-1, false, true, false, false,"",  false, false},

               { "koinco", "C", 0, 0, 0,"STRLIST",false, 0,-1, false, false, false, false,"",  false, false},
               { "kovpgpoid", "I", 0, 0, 0, "",false, 0,-1, false, false, false, false,"",  false, false},
               { "kovmaut", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "kovumwelt", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "kovfrfrign", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "kovzuglkz", "C", 254, 0, 0, "",false, 0,-1, false, false, false, false,"",  false, false},
               { "koversandin", "N", 19, 3, 0,"",false, 0,-1, false, false, false, false,"",  false, false , "9999999.999"},
               { "koverpackin", "N", 19, 3, 0,"",false, 0,-1, false, false, false, false,"",  false, false , "9999999.999"},
               { "koversichin", "N", 19, 3, 0,"",false, 0,-1, false, false, false, false,"",  false, false , "9999999.999"},
               { "kovmitls", "I", 0, 0, 3, "LIST",false, 0,-1, false, false, false, false,"", false,  false},
               { "kovsadruf", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "kovtariflink", "C", 254, 0, 0, "",false, 0,-1, false, false, false, false,"",  false, false},
               { "kovkomml", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "kovkeinrg", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "kovnoaktiv", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "kovtypauto", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "komingew", "N", 15, 2, 0,"",false, 0,-1, false, false, false, false,"",  false, false , "9999999.999"},
               { "kopackvsd", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "kopackwsd", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "kovdirekt", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},//Direktliefergut
               { "kovverbwort", "C", 254, 0, 0, "",false, 0,-1, false, false, false, false,"",  false, false},
               { "kovluftverk", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "kovamzshsi", "C", 254, 0, 0, "",false, 0,-1, false, false, false, false,"",  false, false},
               { "komaxwwert", "N", 15, 2, 0,"",false, 0,-1, false, false, false, false,"",  false, false, "99999999.99"},
               { "kobisuhr", "C", 4, 0, 0, "ZEIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "koinetmark", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "kovzollinh", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "kokennwort", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "kovpostfach", "I", 0, 0, 0, "BIT",false, 0,-1, false, false, false, false,"",  false, false},
               { "kosaohnepv", "I", 0, 0, 4, "LIST",false, 0,-1, false, false, false, false,"", false,  false},
               { "kovintpack", "I", 0, 0, 4, "LIST",false, 0,-1, false, false, false, false,"", false,  false},
               { "kosarginl", "I", 0, 0, 6, "LIST",false, 0,-1, false, false, false, false,"", false,  false},
               { "kosargaus", "I", 0, 0, 6, "LIST",false, 0,-1, false, false, false, false,"", false,  false},
               { "kosargdri", "I", 0, 0, 6, "LIST",false, 0,-1, false, false, false, false,"", false,  false}
            };
                eFelder = f;

            // This must come after eFelder = f, because the field is looked up by name in that
            // collection. It sets the choices for koinco from the caption list keyed "_aVartInco",
            // before fInit runs.
            eFelder["koinco"].eStrList = new DDcbxList(DDlistCap.ListStringKeysForListCaption["_aVartInco"]);
            elBerEdit_Main = ExeStart.DDvbkenn._vb_eva;
            fInit();



        }





        /// <summary>
        /// The method returns a DDretPruefListe that is empty when every check passes. All five
        /// checks run one after another, and each failure adds one entry under its field name.
        /// </summary>
        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            // ret stays null unless the last check calls the licence test, because the && in that
            // condition short-circuits.
            DDretBool ret = null;
            var oLst = new DDretPruefListe();
            var cFeldName = "koversand";
            // The amount must be above zero only when its paired indicator field is 2 or 3.
            // Example: kovskenn 2 with koversand 0 gives an error "> 0", while kovskenn 1 with
            // koversand 0 gives none. The same rule is repeated for koverpack with kovpkenn and
            // koversich with kovikenn.
            if (oRow.GetInt("kovskenn").In(2, 3) && oRow.Field<decimal>(cFeldName) <= 0)
            {
                oLst.fAddFeldFehlerText(ecDbTabName, cFeldName, "> 0");
            }
            //
            cFeldName = "koverpack";
            if (oRow.GetInt("kovpkenn").In(2, 3) && oRow.Field<decimal>(cFeldName) <= 0)
            {
                oLst.fAddFeldFehlerText(ecDbTabName, cFeldName, "> 0");
            }
            //
            cFeldName = "koversich";
            if (oRow.GetInt("kovikenn").In(2, 3) && oRow.Field<decimal>(cFeldName) <= 0)
            {
                oLst.fAddFeldFehlerText(ecDbTabName, cFeldName, "> 0");
            }

            cFeldName = "koinco";
            // If koinco holds any of the four listed codes, the row gets an error with the
            // resource text _tsg_2536.
            if (oRow.Field<string>(cFeldName).In("DAF", "DES", "DEQ", "DDU"))
            {
                oLst.fAddFeldFehlerText(ecDbTabName, cFeldName, dnI18n.Properties.Resources._tsg_2536);
            }
            //
            cFeldName = "xPolling";
            // ShippingServices.IsLizenzOK is called with kovpgpoid only when xPolling is above
            // zero. An error is added only if the call returns a non-null result that evaluates to
            // false. A null result adds nothing.
            if (oRow.GetInt(cFeldName) > 0 && (ret = ShippingServices.IsLizenzOK(oRow.GetInt("kovpgpoid"), false)) != null && !ret)
            {
                // The returned result itself is added as the error, under xPolling.
                oLst.fAddFehler(ret, cFeldName);
            }

            return oLst;
        }

        /// <summary>
        /// Each of the two list fields is raised by one if it is nonzero, and left as it is if
        /// zero. Example: kosaohnepv 1 becomes 2, and kovintpack 0 stays 0. Each run adds one
        /// again, so two runs on the same row add two.
        /// </summary>
        protected override void fRowKalkulieren(DataRow oRow)
        {
            if (oRow.Field<byte>("kosaohnepv") != 0)
            {
                oRow.SetField("kosaohnepv", oRow.Field<byte>("kosaohnepv") + 1);
            }
            if (oRow.Field<byte>("kovintpack") != 0)
            {
                oRow.SetField("kovintpack", oRow.Field<byte>("kovintpack") + 1);
            }
        }


    }
}
