/*
 * Sets up the KOKATLF supplier-category table: the key kakat under kamankey (value from
 * nKatLieferanten), a text, and a parent field kaparent naming kokatlf itself. It then lists two
 * referring columns and the edit right before fInit.
 */
namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Kodetabelle Lieferanten-Kategorien mit DefinitionsTabelle KOKATLF
    /// </summary>
    sealed class DDWkokatlf : DDW000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkokatlf()
        {
            ecDbTabName = "KOKATLF";
            ecPrimKeyFeldName1 = "kakat";
            ecManKeyFeldName = "kamankey";
            enManKeyWert = ExeStart.DDman.nKatLieferanten;
            ecGetNameFeldPlus = "katext";

            DDtabFelderDef oFelder = new DDtabFelderDef
            {
                { "kakat", new DDfeldDef("C", 10, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "UPPER", "", -1, false) },
                { "kamankey", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false) },
                { "katext", new DDfeldDef("C", 30, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kaparent", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kokatlf", false, false, "UPPER", "", -1, false) },
            };
            eFelder = oFelder;

            // Both referring columns, liefka.kkkat and the self-reference kokatlf.kaparent, have
            // an empty mandant column and value 0. The KOKATKD self-reference, by contrast, is
            // matched through kamankey.
            DDtabFeldListe oFremdKeys = new DDtabFeldListe
            {
                new DDtabFeldPaar("liefka", "kkkat", "", 0),
                new DDtabFeldPaar("kokatlf", "kaparent", "", 0),
            };
            eFremdKeys = oFremdKeys;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_elfkat;
            fInit();
        }
    }
}
