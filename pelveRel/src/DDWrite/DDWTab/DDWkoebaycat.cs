
/*
 * Describes koebaycat rows keyed by the integer giid, with the integers giparentid and gilevel and
 * two text columns. A required filter gilevel = 1 is fixed in the constructor rather than in
 * fInitFilter.
 */
namespace pelveRel.DDWrite.DDWTab {
	internal sealed class DDWkoebaycat : DDW000 {

		public DDWkoebaycat() : base() {
			ecDbTabName = "koebaycat";
			ecPrimKeyFeldName1 = "giid";

			DDtabFelderDef tabFelderDef = new DDtabFelderDef();
			tabFelderDef.Add("giid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "999999999", "", -1, false));
			tabFelderDef.Add("giparentid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999999", "", -1, false));
			tabFelderDef.Add("gilevel", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999999", "", -1, false));
			tabFelderDef.Add("giname", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("giresptime", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			eFelder = tabFelderDef;
			// These lines must come after eFelder is assigned, because they index the field map by
			// name, and they run before fInit. This class does not override fInitFilter, so every
			// instance starts limited to gilevel 1.
			ecZusatzFilterFeldName = "gilevel";
			ecZusatzFilterFeldWert = "1";
			this.eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
			this.eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
			elBerEdit_Main = false;													  // Benutzereingabe Main.FORM
			fInit();
		}
	}
}
