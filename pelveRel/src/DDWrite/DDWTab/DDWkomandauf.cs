/*
 * Defines the KOMANDAUF table with a four-part key of kmamandvon, kmamandzu, kmaidnr and kmakat,
 * and names rows by the SQL cast expression in ecGetNameFeld. fRowPruefenPlus collects up to three
 * field errors, each tied to whichever field cFeld names at that point.
 */
namespace pelveRel.DDWrite.DDWTab
{
    using dnI18n;
    using System.Data;
    using System.Data.OleDb;

    internal sealed class DDWkomandauf : DDW000
    {
        public DDWkomandauf()
        {
            ecDbTabName = "KOMANDAUF";
            ecPrimKeyFeldName1 = "kmamandvon";
            ecPrimKeyFeldName2 = "kmamandzu";
            ecPrimKeyFeldName3 = "kmaidnr";
            ecPrimKeyFeldName4 = "kmakat";
            ecGetNameFeld = "CAST(kmamandvon as VARCHAR(10))";

            DDtabFelderDef oSo = new DDtabFelderDef();
            oSo.Add("kmamandvon", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 1, -1, false, false, false, false, "fimand"));
            oSo.Add("kmamandzu", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 2, -1, false, false, false, false, "fimand"));
            oSo.Add("kmaidnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 3, -1, false, false, false, false, "ael"));
            oSo.Add("kmakat", new DDfeldDef("C", 10, 0, 0, 0, "", false, 4, -1, false, false, false, false, "kokatar"));
            oSo.Add("kmaaufproz", new DDfeldDef("N", 15, 2));
            oSo.Add("kmaaufbetr", new DDfeldDef("N", 15, 2));
            eFelder = oSo;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_KoMandAuf;

            fInit();
        }

        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            DDretPruefListe oRet = new DDretPruefListe();
            string cFeld = "";

            cFeld = "kmaidnr";
            // This errs when both fields are empty or both are filled, so exactly one of kmaidnr
            // and kmakat must be set: id 100 with an empty kmakat passes, while both set fails.
            if (oRow.IsFieldEmpty(cFeld) == oRow.IsFieldEmpty("kmakat"))
            {
                oRet.fAddFeldFehlerText(ecDbTabName, cFeld, I18nNeu._cap_entweder_artikel_oder_kategorie);
            }

            cFeld = "kmamandzu";
            // Equal mandant values, such as 3 and 3, put the error on kmamandzu.
            if (oRow.GetInt("kmamandvon") == oRow.GetInt(cFeld))
            {
                oRet.fAddFeldFehlerText(ecDbTabName, cFeld, I18nNeu._cap_unterschiedliche_mandanten_erforderlich);
            }

            cFeld = "kmaaufproz";
            // Only the case where both amounts are empty is an error; one filled amount is enough.
            // The message text is the literal "(> 0)".
            if (oRow.IsFieldEmpty(cFeld) && oRow.IsFieldEmpty("kmaaufbetr"))
            {
                oRet.fAddFeldFehlerText(ecDbTabName, cFeld, "(> 0)");
            }

            return oRet;
        }
    }
}
