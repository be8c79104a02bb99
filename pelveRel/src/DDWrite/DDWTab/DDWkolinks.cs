namespace pelveRel.DDWrite.DDWTab
{
    using System.Data;
    using dnI18n;
    using static dnI18n.DDlistCap;
    using System.Data.OleDb;
    using System;

    internal sealed class DDWkolinks : DDW000
    {
        public DDWkolinks()
        {
            ecDbTabName = "KOLINKS";
            ecPrimKeyFeldName1 = "lnknr";

            DDtabFelderDef oSo = new DDtabFelderDef();
            oSo.Add("lnknr", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 1, -1, false));
            oSo.Add("lnklink", new DDfeldDef("C", 254, 0, 0, 0, "NE"));
            oSo.Add("lnkart", new DDfeldDef("C", 2, 0, 0, 0, "LIST"));
            oSo.Add("lnkcaption", new DDfeldDef("C", 50, 0, 0, 0, ""));
            oSo.Add("lnkpicture", new DDfeldDef("C", 254, 0, 0, 0, ""));
            oSo.Add("lnktooltip", new DDfeldDef("C", 254, 0, 0, 0, ""));
            oSo.Add("lnksepar", new DDfeldDef("I", 0, 0, 0, 0, "BIT"));
            oSo.Add("lnknoaktiv", new DDfeldDef("I", 0, 0, 0, 0, "BIT"));
            oSo.Add("lnkmodul", new DDfeldDef("C", 20, 0, 0, 0, ""));
            eFelder = oSo;
            // The allowed values for lnkart come from the caption list "_aKolinksLnkart". The key
            // must exist in that list, or the indexer fails.
            eFelder["lnkart"].eInListStringArray = dnI18n.DDlistCap.ListStringKeysForListCaption["_aKolinksLnkart"];

            elBerEdit_Main = ExeStart.DDvbkenn._vb_veTabLinks;

            fInit();
        }

        /// <summary>
        /// Checks the file extension of lnkpicture without regard to case. Values of four
        /// characters or fewer are not checked at all, so "a.bmp" is tested but ".gif" is not. A
        /// null value is not checked either.
        /// </summary>
        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            DDretPruefListe oRet = new DDretPruefListe();
            string cText = oRow.Field<string>("lnkpicture");

            if (cText != null && cText.Length > 4 && !cText.Substring(cText.Length - 4).ToUpper().In(".BMP", ".JPG", ".GIF"))
            {
                oRet.fAddFeldFehlerText(ecDbTabName, "lnkpicture", ".BMP|.JPG|.GIF");
            }

            return oRet;
        }

    }
}
