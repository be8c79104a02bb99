
/*
 * Describes the koanrede table keyed by the integer koanummer, with the text columns koatitel and
 * koaanrede and the BIT-coded koaallg. The constructor builds the field map and a list of related
 * columns in other tables, then calls fInit.
 */
namespace pelveRel.DDWrite.DDWTab {
	internal sealed class DDWkoanrede : DDW000 {

		public DDWkoanrede() : base() {
			ecDbTabName = "koanrede";
			ecPrimKeyFeldName1 = "koanummer";
			enManKeyWert = ExeStart.DDman.nKunden;                       // Mandantenkey 

			DDtabFelderDef tabFelderDef = new DDtabFelderDef();
			tabFelderDef.Add("koanummer", new DDfeldDef("I", 0, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "999", "", -1, false));
			tabFelderDef.Add("koatitel", new DDfeldDef("C", 20, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("koaanrede", new DDfeldDef("C", 50, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("koaallg", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			eFelder = tabFelderDef;

			// Each pair names another table and its column tied to this table's key:
			// adressen.adanummer and adresspa.paanummer. Neither pair has a mandant column, and
			// both pass 0 as the mandant value.
			DDtabFeldListe tabFeldListe = new DDtabFeldListe();
			tabFeldListe.Add(new DDtabFeldPaar("adressen", "adanummer", "", 0));
			tabFeldListe.Add(new DDtabFeldPaar("adresspa", "paanummer", "", 0));
			eFremdKeys = tabFeldListe;

			elBerEdit_Main = ExeStart.DDvbkenn._vb_eanrede;					  // Benutzereingabe Main.FORM
			fInit();
		}
	}
}
