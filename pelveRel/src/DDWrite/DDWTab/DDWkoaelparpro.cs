/*
 * Defines the koaelparpro table with key fields bppidnr and bppkz and mandant key field bppmankey,
 * whose value comes from the active mandant. It then sets elBerNichtDefiniert and calls fInit.
 */
using zaldeTra;

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
	/// Artikel-> Partner_Projekt ! Partner bezogene Produkte: 
	/// setup,
	/// </summary>
    internal class DDWkoaelparpro : DDW000
    {
        /// <summary>
        /// konstruktor der klasse
        /// </summary>
        public DDWkoaelparpro()
        {
            ecDbTabName = "koaelparpro";
            ecPrimKeyFeldName1 = "bppidnr";
            ecPrimKeyFeldName2 = "bppkz";
            ecManKeyFeldName = "bppmankey";
            // Must be set before the field list, because the bppmankey definition passes
            // enManKeyWert as its ninth argument.
            enManKeyWert = ExeStart.DDman.nAktiverMandant;
            DDtabFelderDef fel = new DDtabFelderDef();
            // bppidnr and bppkz are the only fields here with a non-empty fourteenth argument,
            // "ael" and "koparpro".
            fel.Add("bppidnr", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 1, -1, false, false, false, false, "ael", false, false, "", "", -1, false));
            fel.Add("bppmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("bppkz", new DDfeldDef("C", 10, 0, 0, 0, "NE", false, 3, -1, false, false, false, false, "koparpro", false, false, "", "", -1, false));
            fel.Add("bppmaxmenge", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "9999", "", -1, false));
            eFelder = fel;
            elBerNichtDefiniert = true;

            fInit();
        }
    }
}
