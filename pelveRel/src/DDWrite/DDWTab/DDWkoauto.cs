
/*
 * Describes koauto entries keyed by a 40-character text within the mandant key from
 * DDman.nMerkAutorisierung, and cascades over its links to kundaut and interaut.
 */
namespace pelveRel.DDWrite.DDWTab {
	internal sealed class DDWkoauto : DDW000 {

		public DDWkoauto() : base() {
			ecDbTabName = "koauto";
			ecPrimKeyFeldName1 = "koauto";
			ecManKeyFeldName = "komankey";									// Mandantenkey 
			enManKeyWert = ExeStart.DDman.nMerkAutorisierung;               // Mandantenkey 

			DDtabFelderDef tabFelderDef = new DDtabFelderDef();
			tabFelderDef.Add("koauto", new DDfeldDef("C", 40, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("komankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
			eFelder = tabFelderDef;

			DDtabFeldListe tabFeldListe = new DDtabFeldListe();
			// Unlike the related-column lists of the other tables, both pairs also name the
			// mandant column ksmankey and pass enManKeyWert. This ties each link to the same key
			// value that komankey carries.
			tabFeldListe.Add(new DDtabFeldPaar("kundaut", "ksauto", "ksmankey", enManKeyWert));
			tabFeldListe.Add(new DDtabFeldPaar("interaut", "ksauto", "ksmankey", enManKeyWert));
			eFremdKeys = tabFeldListe;

			elBerEdit_Main = ExeStart.DDvbkenn._vb_emmauto;          // Benutzereingabe Main.FORM
			elIsCascade = true;
			fInit();
		}
	}
}
