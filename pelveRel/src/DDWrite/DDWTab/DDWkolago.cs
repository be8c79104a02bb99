/*
 * Sets up the KOLAGO storage-location table: a 25-character key kolago1 under kolamankey (value
 * from nMandantLagerorte), a description, a profile type, a location and a LIST field. It
 * registers one referring column, aellago.bszb, matched under the same mandant value.
 */
namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Kodetabelle Lagerort mit DefinitionsTabelle KOLAGO
    /// </summary>
    sealed class DDWkolago : DDW000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkolago()
        {
            ecDbTabName = "KOLAGO";
            ecPrimKeyFeldName1 = "kolago1";
            ecManKeyFeldName = "kolamankey";
            // Names come from kolagob, with kolago1 as the additional name field, the same pairing
            // KOKATDO uses.
            ecGetNameFeld = "kolagob";
            ecGetNameFeldPlus = "kolago1";
            enManKeyWert = ExeStart.DDman.nMandantLagerorte;

            // kolvstype names kolagp, whose key lpplvstype is also an integer, and KOLAGP in turn
            // lists kolago.kolvstype among its referring columns. kolaort names kolagr.
            DDtabFelderDef oFelder = new DDtabFelderDef
            {
                { "kolago1", new DDfeldDef("C", 25, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kolamankey", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kolagob", new DDfeldDef("C", 50, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kolvstype", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kolagp", false, false, "", "", -1, false) },
                { "kolaort", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kolagr", false, false, "", "", -1, false) },
                { "koloprop", new DDfeldDef("I", 0, 0, 0, 4, "LIST", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            };
            eFelder = oFelder;

            DDtabFeldListe oFremdKeys = new DDtabFeldListe
            {
                new DDtabFeldPaar("aellago", "bszb", "aomankey", ExeStart.DDman.nMandantLagerorte),
            };
            eFremdKeys = oFremdKeys;

            // The edit right is _vb_LagerOrtVerw, and fInit runs after it like in every
            // constructor here.
            elBerEdit_Main = ExeStart.DDvbkenn._vb_LagerOrtVerw;
            fInit();
        }
    }
}
