/*
 * Sets up the KOKOMANB table: a three-character key kombkey under kombmankey (value from
 * nKokomanb) and a 40-character text. It registers mitarbka.kkkat as the referring column and
 * assigns the _vb_TabKoManB edit right.
 */
namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Kodetabelle Personalkennzeichen mit DefinitionsTabelle KOKOMANB
    /// </summary>
    sealed class DDWkokomanb : DDW000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkokomanb()
        {
            ecDbTabName = "KOKOMANB";
            ecPrimKeyFeldName1 = "kombkey";
            ecManKeyFeldName = "kombmankey";
            enManKeyWert = ExeStart.DDman.nKokomanb;

            DDtabFelderDef oFelder = new DDtabFelderDef
            {
                { "kombkey", new DDfeldDef("C", 3, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kombmankey", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kombtext", new DDfeldDef("C", 40, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },

            };

            eFelder = oFelder;

            // mitarbka.kkkat is matched with no mandant column and value 0, even though this table
            // itself is scoped by kombmankey.
            DDtabFeldListe oFremdKeys = new DDtabFeldListe
            {
                new DDtabFeldPaar("mitarbka", "kkkat", "", 0),
            };
            eFremdKeys = oFremdKeys;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_TabKoManB;
            fInit();
        }
    }
}
