/*
 * Sets up the KOKATRE table with a 10-character key kakat and a 30-character text, one referring
 * column kore.kokat and the _vb_beRessourc edit right, then calls fInit.
 */
namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Kodetabelle Rechnungsempfänger-Kategorien mit DefinitionsTabelle KOKATRE
    /// </summary>
    sealed class DDWkokatre : DDW000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkokatre()
        {
            ecDbTabName = "KOKATRE";
            // No mandant key field or value is set, so rows are identified by kakat alone.
            ecPrimKeyFeldName1 = "kakat";

            DDtabFelderDef oFelder = new DDtabFelderDef
            {
                { "kakat", new DDfeldDef("C", 10, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "katext", new DDfeldDef("C", 30, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            };
            eFelder = oFelder;

            DDtabFeldListe oFremdKeys = new DDtabFeldListe
            {
                new DDtabFeldPaar("kore", "kokat", "", 0),
            };
            eFremdKeys = oFremdKeys;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_beRessourc;
            fInit();
        }
    }
}
