
/*
 * Describes KOABWES rows under the mandant key from DDman.nBearbeiter, keyed by xsatzid, with the
 * integer kbwbea, D-type kbwvon and kbwbis, and the text kbwbem. fInitFilter can narrow the rows
 * to one kbwbea value after construction.
 */
namespace pelveRel.DDWrite.DDWTab {
	internal sealed class DDWkoabwes : DDW000 {

		public DDWkoabwes() : base() {
			ecDbTabName = "KOABWES";
			ecPrimKeyFeldName1 = "xsatzid";
			ecManKeyFeldName = "kbwmankey";
			enManKeyWert = ExeStart.DDman.nBearbeiter;                  // Mandantenkey 

			DDtabFelderDef tabFelderDef = new DDtabFelderDef();
			tabFelderDef.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, true, false, false, false, "", false, false, "", "", -1, false));
			// enManKeyWert goes into the kbwmankey definition in the slot where other fields pass
			// -1, so the field carries the same key value as the class. It must therefore be
			// assigned before this line.
			tabFelderDef.Add("kbwmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kbwbea", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 0, -1, false, false, false, false, "kobea", false, false, "", "", -1, false));
			tabFelderDef.Add("kbwvon", new DDfeldDef("D", 0, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kbwbis", new DDfeldDef("D", 0, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kbwbem", new DDfeldDef("C", 100, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			eFelder = tabFelderDef;
			elBerEdit_Main = ExeStart.DDvbkenn._vb_abwes;
			fInit();
		}

		public override void fInitFilter(string cFilterWert = null, string cFilterWert2 = null) {

			// Null, empty or blank input leaves every filter setting untouched. Any other text,
			// numeric or not, becomes the required kbwbea filter value exactly as given.
			if (!string.IsNullOrWhiteSpace(cFilterWert)) {
				ecZusatzFilterFeldName = "kbwbea";
				ecZusatzFilterFeldWert = cFilterWert;
				this.eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
				this.eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
			}
		}
	}
}
