/*
 * Sets up the kokatver table, which holds a priority kkvprio for each five-character category
 * kkvkat. It registers kovargw.gwgwkl and kovaraut.auvkat as referring columns and sets no mandant
 * key.
 */
namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Kodetabelle für Kategorie/Verpackungsart-Zuordnung mit DefinitionsTabelle KOKATVER
    /// </summary>
    sealed class DDWkokatver : DDW000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkokatver()
        {
            ecDbTabName = "kokatver";
            ecPrimKeyFeldName1 = "kkvkat";              // Kategorie aus artikel.akat
            DDtabFelderDef oFelder = new DDtabFelderDef
            {
                { "kkvkat", new DDfeldDef("C", 5, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kkvprio", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            };
            eFelder = oFelder;

            DDtabFeldListe oFremdKeys = new DDtabFeldListe
            {
                new DDtabFeldPaar("kovargw", "gwgwkl", "", 0),
                new DDtabFeldPaar("kovaraut", "auvkat", "", 0),
            };
            eFremdKeys = oFremdKeys;

            // This table sets elBerNichtDefiniert in place of an edit right, as KOLAGLFEK also
            // does.
            elBerNichtDefiniert = true;
            fInit();
        }
    }
}
