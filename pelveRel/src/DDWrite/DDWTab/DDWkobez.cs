
/*
 * Describes kobez entries keyed by the 150-character kbebez and the integer kbetyp. fInitFilter
 * can restrict them to one kbetyp.
 */
namespace pelveRel.DDWrite.DDWTab {
	internal sealed class DDWkobez : DDW000 {

		public DDWkobez() : base() {
			ecDbTabName = "kobez";
			ecPrimKeyFeldName1 = "kbebez";
			ecPrimKeyFeldName2 = "kbetyp";

			DDtabFelderDef tabFelderDef = new DDtabFelderDef();
			tabFelderDef.Add("kbebez", new DDfeldDef("C", 150, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kbetyp", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 2, -1, false, false, false, false, "", true, false, "", "", -1, false));
			eFelder = tabFelderDef;

			elBerEdit_Main = ExeStart.DDvbkenn._vb_TabBez;
			fInit();
		}
		public override void fInitFilter(string cFilterWert, string cFilterWert2) {

			// Only a positive integer string, such as "4", sets the required kbetyp filter. "0",
			// negative numbers, text or null leave the filter unset.
			if (int.TryParse(cFilterWert, out int test) && test > 0) {
				ecZusatzFilterFeldName = "kbetyp";
				ecZusatzFilterFeldWert = cFilterWert;
				this.eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
				this.eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
			}
		}
	}
}
