/*
 * Sets up the kokz table, keyed by kkzkz together with the type kkztyp. The constructor sets
 * elZusatzFilterPflichtEingabe. fInitFilter, called after construction, stores the passed value
 * and marks kkztyp as a mandatory extra filter with that value.
 */
namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Kodetabelle KOKZ. KZ-Tabelle mit Filter auf KZ-Typ
    /// </summary>
    sealed class DDWkokz : DDW000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkokz()
        {
            ecDbTabName = "kokz";
            ecPrimKeyFeldName1 = "kkzkz";
            ecPrimKeyFeldName2 = "kkztyp";
            // kkztyp is the second key field and is the only field here with true in the fifteenth
            // argument, the field that fInitFilter later fills.
            elZusatzFilterPflichtEingabe = true;

            DDtabFelderDef oFelder = new DDtabFelderDef
            {
                { "kkzkz", new DDfeldDef("C", 10, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kkztyp", new DDfeldDef("C", 1, 0, 0, 0, "", false, 2, -1, false, false, false, false, "", true, false, "", "", -1, false) },
                { "kkzbez", new DDfeldDef("C", 100, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            };
            eFelder = oFelder;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_vkkz;
            fInit();
        }

        /// <summary>
        /// Initialisierungsmethode für Filter
        /// </summary>
        /// <param name="cFilterWert">Filterwert</param>
        public override void fInitFilter(string cFilterWert, string cFilterWert2)
        {
            // cFilterWert is kept both as the parameter filter value and as the kkztyp filter
            // value. For example, fInitFilter("A", …) sets ecZusatzFilterFeldWert and the kkztyp
            // entry's ecZusatzFilterWert to "A".
            ecParamFilterWert = cFilterWert;

            ecZusatzFilterFeldName = "kkztyp";
            ecZusatzFilterFeldWert = cFilterWert;

            // Zusatzfilter einhängen
            eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
            // The lookup by ecZusatzFilterFeldName needs the kkztyp entry that the constructor put
            // into eFelder, so this method depends on construction having finished.
            eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
        }
    }
}
