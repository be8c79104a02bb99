namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Tabellendefinition KOSAUSR - Kostenstellen - Kontierungen - Ausrichtungen
    /// </summary>
    internal sealed class DDWkosausr : DDW000
    {
        /// <summary>
        /// KOSAUSR Konstruktor -> Tabellendefinition laden
        /// </summary>
        public DDWkosausr()
        {
            ecDbTabName = "kosausr";
            ecPrimKeyFeldName1 = "kosausr";
            this.ecManKeyFeldName = "komankey";
            // Entries are scoped by the fixed key nMerkAusrichtung in komankey rather than by the
            // active tenant, so every tenant sees and edits the same set of orientations.
            this.enManKeyWert = ExeStart.DDman.nMerkAusrichtung;

            //---------------------------------------- FELDER
            DDtabFelderDef table = new()
            {
                { "kosausr", new("C", 40, 0, 0, 0, "NE", false, 1) },
                { "komankey", new("I", 0, 0, 0, 0, "", false, 2, this.enManKeyWert) },   // Arbeitsfeld nicht verändern (2.)
                { "kosoefauf", new("I", 0, 0, 0, 0) }
            };
            eFelder = table;

            //---------------------------------------- PK-FELDER
            // ecPrimKeyFeldName1 -> optional für Sonder-Abfragen
            //---------------------------------------- FREMD-FELDER
            // Prüfung erfolgt in DDSQLHelper.fGet_sqlCount
            DDtabFeldListe list = new()
            {
                new DDtabFeldPaar("kunden",  "kdsausr", "kdmankey", ExeStart.DDman.nKunden),
                new DDtabFeldPaar("inter",  "kdsausr", "kdmankey", ExeStart.DDman.nKunden)
            };
            // Customers and interested parties both point at this table through kdsausr, each
            // checked under the customer key nKunden, so an orientation in use in either table
            // counts as referenced.
            eFremdKeys = list;

            // Eigener Main (dnEdit)
            elBerEdit_Main = ExeStart.DDvbkenn._vb_emmsausr;

            // Cascade-Änderungen möglich?
            elIsCascade = true;

            //---------------------------------------- Initialisierungsroutine
            fInit();
        }
    }
}
