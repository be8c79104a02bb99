/*
 * Sets up the KOKDTYP feature-type table: a one-character UPPER key kokdtyp under the mandant key
 * kokdmankey (value from nMerkTyp) and a 40-character description, with _vb_emmtyp as the edit
 * right.
 */
namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Kodetabelle Merkmalstypen mit DefinitionsTabelle KOKDTYP
    /// </summary>
    sealed class DDWkokdtyp : DDW000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkokdtyp()
        {
            ecDbTabName = "KOKDTYP";
            ecPrimKeyFeldName1 = "kokdtyp";
            ecManKeyFeldName = "kokdmankey";
            enManKeyWert = ExeStart.DDman.nMerkTyp;

            // The key fields carry order numbers 1 for kokdtyp and 2 for kokdmankey, and the
            // mandant field receives enManKeyWert. The other mandant-scoped tables here follow the
            // same pattern.
            DDtabFelderDef oFelder = new DDtabFelderDef
            {
                { "kokdtyp", new DDfeldDef("C", 1, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "UPPER", "", -1, false) },
                { "kokdmankey", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kokdtypbez", new DDfeldDef("C", 40, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            };
            eFelder = oFelder;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_emmtyp;
            fInit();
        }
    }
}
