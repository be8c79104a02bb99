/*
 * Sets up the KOKATKD customer-category table: a 15-character key kakat under kamankey, a text, a
 * two-decimal discount, a parent category and further fields. It then lists every table column
 * that refers to a category, with the mandant column and value to match there. The edit right and
 * elIsCascade are set before the final fInit.
 */
namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Kodetabelle Kunden-Kategorien mit DefinitionsTabelle KOKATKD
    /// </summary>
    sealed class DDWkokatkd : DDW000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkokatkd()
        {
            ecDbTabName = "KOKATKD";
            ecPrimKeyFeldName1 = "kakat";
            ecManKeyFeldName = "kamankey";
            enManKeyWert = ExeStart.DDman.nKatKunden;
            ecGetNameFeld = "katext";

            // kaparent names kokatkd itself and has the same type, length 15 and UPPER setting as
            // kakat. This is what lets one category point to another in the same table.
            DDtabFelderDef oFelder = new DDtabFelderDef
            {
                { "kakat", new DDfeldDef("C", 15, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "UPPER", "", -1, false) },
                { "kamankey", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false) },
                { "katext", new DDfeldDef("C", 40, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "karabatt", new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "99.99", "", -1, false) },
                { "kaparent", new DDfeldDef("C", 15, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kokatkd", false, false, "UPPER", "", -1, false) },
                { "kaschlagwo", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kabeaonl", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kobea", false, false, "9999", "", -1, false) },
            };
            eFelder = oFelder;

            // Referring columns are matched under different mandant values. kundenka, interka and
            // fikundenka use nKunden, the kaparent self-reference uses nKatKunden, and dokument,
            // kosbvk and vkrabatt use the active mandant. vefax has no mandant column and passes
            // 0.
            DDtabFeldListe oFremdKeys = new DDtabFeldListe
            {
                new DDtabFeldPaar("kundenka", "kkkat", "kkmankey", ExeStart.DDman.nKunden),
                new DDtabFeldPaar("kokatkd", "kaparent", "kamankey", ExeStart.DDman.nKatKunden),
                new DDtabFeldPaar("interka", "kkkat", "kkmankey", ExeStart.DDman.nKunden),
                new DDtabFeldPaar("fikundenka", "kkkat", "kkmankey", ExeStart.DDman.nKunden),
                new DDtabFeldPaar("dokument", "dokatkd", "domankey", ExeStart.DDman.nAktiverMandant),
                new DDtabFeldPaar("kosbvk", "ksvkdkat", "ksvmankey", ExeStart.DDman.nAktiverMandant),
                new DDtabFeldPaar("vefax", "fxkat", "", 0),
                new DDtabFeldPaar("vkrabatt", "vrkdkat", "vrmankey", ExeStart.DDman.nAktiverMandant),
            };
            eFremdKeys = oFremdKeys;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_ekdkat;
            // elIsCascade is switched on here and in KOKOBAR; the other tables set up by these
            // constructors leave it unset.
            elIsCascade = true;
            fInit();
        }
    }
}
