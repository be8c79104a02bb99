/*
 * Sets up the KOKATDEF table for DDW000: the table name, the key itkat scoped by the mandant key
 * itmankey (value from nKatArtikel), three field definitions and the _vb_KoKatDef edit right.
 * fInit is called last, after every setting has been assigned.
 */
namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Kodetabelle Kategoriefelder mit DefinitionsTabelle KOKATDEF
    /// </summary>
    sealed class DDWkokatdef : DDW000                                                                                                                    //               VE1522
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkokatdef()
        {
            ecDbTabName = "KOKATDEF";
            ecPrimKeyFeldName1 = "itkat";
            ecManKeyFeldName = "itmankey";
            enManKeyWert = ExeStart.DDman.nKatArtikel;

            // The check string for itkatdef is a comma-separated list. It starts as NE and becomes
            // "NE,NUM" only when _ve1534AelKategorie1Numerisch is set.
            string cFilter = "NE";
            if (ExeStart.DDve._ve1534AelKategorie1Numerisch)
                cFilter += ",NUM";

            DDtabFelderDef oFelder = new DDtabFelderDef
            {
                { "itkat", new DDfeldDef("C", 100, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "itmankey", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false) },
                { "itkatdef", new DDfeldDef("C", 10, 0, 0, 0, cFilter, false, 0, -1, false, false, false, false, "kokatar", false, false, "", "", -1, false) },
            };
            eFelder = oFelder;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_KoKatDef;
            fInit();
        }
    }
}
