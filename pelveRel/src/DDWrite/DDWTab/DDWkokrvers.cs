/*
 * Sets up the KOKRVERS table with a 10-character key krvkey and a 100-character text, no mandant
 * key and the _vb_KrVers edit right, then calls fInit.
 */
namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Kodetabelle Versicherungen mit DefinitionsTabelle KOKRVERS
    /// </summary>
    sealed class DDWkokrvers : DDW000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkokrvers()
        {
            ecDbTabName = "KOKRVERS";
            ecPrimKeyFeldName1 = "krvkey";

            DDtabFelderDef oFelder = new DDtabFelderDef
            {
                { "krvkey", new DDfeldDef("C", 10, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "krvtext", new DDfeldDef("C", 100, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            };
            eFelder = oFelder;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_KrVers;
            fInit();
        }
    }
}
