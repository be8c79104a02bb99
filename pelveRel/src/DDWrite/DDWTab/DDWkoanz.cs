
/*
 * Describes KOANZ rows numbered by kaznummer within the mandant key from DDman.nAktiverMandant.
 * Each row holds four 65-character texts, the remark kazbem, the integer kaztage, the N-type
 * kazproz and the BIT-coded kazkasse. Only the constructor is defined, so filtering and row checks
 * are inherited unchanged from DDW000.
 */
namespace pelveRel.DDWrite.DDWTab {
	internal sealed class DDWkoanz : DDW000 {

		public DDWkoanz() : base() {
			ecDbTabName = "KOANZ";
			ecPrimKeyFeldName1 = "kaznummer";
			ecManKeyFeldName = "kazmankey";                       // Mandantenkey 
			enManKeyWert = ExeStart.DDman.nAktiverMandant;        // Mandantenkey 

			DDtabFelderDef tabFelderDef = new DDtabFelderDef();
			tabFelderDef.Add("kaznummer", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 1, -1, false, false, false, false, "", false, false, "999", "", -1, false));
			// The 2 in the key-order slot puts kazmankey second after kaznummer in the field map,
			// although ecPrimKeyFeldName1 names only kaznummer. The mandant column is named
			// through ecManKeyFeldName instead, and its value slot carries enManKeyWert rather
			// than -1.
			tabFelderDef.Add("kazmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kaztext1", new DDfeldDef("C", 65, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kaztext2", new DDfeldDef("C", 65, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kaztexta1", new DDfeldDef("C", 65, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kaztexta2", new DDfeldDef("C", 65, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kazbem", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kaztage", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "999", "", -1, false));
			// kazproz is N-type with 6 digits and 2 decimals. It passes 0 and 100 in the two slots
			// that every other field here leaves at 0 and 0.
			tabFelderDef.Add("kazproz", new DDfeldDef("N", 6, 2, 0, 100, "GG0", false, 0, -1, false, false, false, false, "", false, false, "999.99", "", -1, false));
			tabFelderDef.Add("kazkasse", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			eFelder = tabFelderDef;
			elBerEdit_Main = ExeStart.DDvbkenn._vb_eAnz;            // Benutzereingabe Main.FORM
			fInit();
		}
	}
}
