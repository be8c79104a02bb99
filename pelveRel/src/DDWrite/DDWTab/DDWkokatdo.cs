/*
 * Sets up the KOKATDO document-category table: the key kakat under the mandant key kamankey (value
 * from nKatDokumente), a 30-character text and a 254-character path field checked with PATH. It
 * assigns the edit right and then calls fInit.
 */
namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Kodetabelle Dokumenten-Kategorien mit DefinitionsTabelle KOKATDO
    /// </summary>
    sealed class DDWkokatdo : DDW000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkokatdo()
        {
            ecDbTabName = "KOKATDO";
            ecPrimKeyFeldName1 = "kakat";
            ecManKeyFeldName = "kamankey";
            enManKeyWert = ExeStart.DDman.nKatDokumente;
            // Names come from katext, with kakat as the additional name field. KOKATKD sets only
            // the first of these two and KOKATLF only the second.
            ecGetNameFeld = "katext";
            ecGetNameFeldPlus = "kakat";

            DDtabFelderDef oFelder = new DDtabFelderDef
            {
                { "kakat", new DDfeldDef("C", 10, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kamankey", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false) },
                { "katext", new DDfeldDef("C", 30, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kapfad", new DDfeldDef("C", 254, 0, 0, 0, "PATH", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            };
            eFelder = oFelder;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_edokat;
            fInit();
        }
    }
}
