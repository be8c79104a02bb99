
/*
 * Describes the dokerw table, keyed by the pair dewsname and deerw, with two 100-character columns
 * that use the FILE code. fInitFilter always sets a required filter on dewsname, choosing either
 * the current workstation or an empty value.
 */
namespace pelveRel.DDWrite.DDWTab {
	internal sealed class DDWdokerw : DDW000 {

		public DDWdokerw() : base() {
			ecDbTabName = "dokerw";
			ecPrimKeyFeldName1 = "dewsname";
			ecPrimKeyFeldName2 = "deerw";
			ecGetNameFeld = "deerw";

			DDtabFelderDef tabFelderDef = new DDtabFelderDef();
			tabFelderDef.Add("dewsname", new DDfeldDef("C", 10, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("deerw", new DDfeldDef("C", 10, 0, 0, 0, "NE", false, 2, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("delesen", new DDfeldDef("C", 100, 0, 0, 0, "FILE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("deaendern", new DDfeldDef("C", 100, 0, 0, 0, "FILE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			eFelder = tabFelderDef;

			elBerEdit_Main = ExeStart.DDvbkenn._vb_edokerw;					  // Benutzereingabe Main.FORM
			fInit();
		}

		public override void fInitFilter(string cFilterWert, string cFilterWert2) {
			string wsName = string.Empty;

			// Any positive integer, such as "1", selects the current workstation. "0", "-5", text
			// or null leave wsName empty, and the filter is still set and required with that empty
			// value. cFilterWert2 is not read.
			if (int.TryParse(cFilterWert, out int test) && test > 0) {
				wsName = ExeStart.DDdspath._dWorkStation;
			}

			ecZusatzFilterFeldName = "dewsname";
			ecZusatzFilterFeldWert = wsName;
			this.eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
			this.eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
		}
	}
}
