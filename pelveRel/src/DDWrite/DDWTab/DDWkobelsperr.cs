
/*
 * Describes KOBELSPERR, keyed by the three-character kobspkey. It holds the text kobsptext,
 * several L-type columns, the BIT-coded kobsponl and the 4000-character kobspberecht, and is tied
 * to the bssperr columns of rechkk and bestkk. The constructor fills the field map and related
 * columns, takes the edit right from DDvbkenn, then calls fInit.
 */
namespace pelveRel.DDWrite.DDWTab {
	internal sealed class DDWkobelsperr : DDW000 {

		public DDWkobelsperr() : base() {
			ecDbTabName = "KOBELSPERR";	
			ecPrimKeyFeldName1 = "kobspkey";

			DDtabFelderDef tabFelderDef = new DDtabFelderDef();
			// kobspkey alone passes UPPER, in the slot where other tables pass patterns such as
			// 999 for numeric fields.
			tabFelderDef.Add("kobspkey", new DDfeldDef("C", 3, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "UPPER", "", -1, false));
			tabFelderDef.Add("kobsptext", new DDfeldDef("C", 80, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kobspbea", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kobspsamm", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kobsplief", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kobsprg", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			// kobsponl is the only field here that passes true in the fifteenth argument. It is
			// also the only integer among mostly L-type columns.
			tabFelderDef.Add("kobsponl", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
			tabFelderDef.Add("kobspkbed", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kobspautoaufl", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kobspberecht", new DDfeldDef("C", 4000, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			eFelder = tabFelderDef;

			DDtabFeldListe tabFeldListe = new DDtabFeldListe();
			tabFeldListe.Add(new DDtabFeldPaar("rechkk", "bssperr", "", 0));
			tabFeldListe.Add(new DDtabFeldPaar("bestkk", "bssperr", "", 0));
			eFremdKeys = tabFeldListe;

			elBerEdit_Main = ExeStart.DDvbkenn._vb_BelSperr;					  // Benutzereingabe Main.FORM
			fInit();
		}
	}
}
