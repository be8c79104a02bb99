
/*
 * Describes kobelkz, with the 10-character key bzkz, the 100-character text bzbez and the integer
 * bztyp, and links it to the bsbelkz columns of bestkk and rechkk.
 */
namespace pelveRel.DDWrite.DDWTab {
	internal sealed class DDWkobelkz : DDW000 {

		public DDWkobelkz() : base() {
			ecDbTabName = "kobelkz";			// Belegkennzeichen
			ecPrimKeyFeldName1 = "bzkz";

			DDtabFelderDef tabFelderDef = new DDtabFelderDef();
			tabFelderDef.Add("bzkz", new DDfeldDef("C", 10, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("bzbez", new DDfeldDef("C", 100, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			// bztyp is the only field here with the LIST code, and it passes 0 and 3 in the two
			// slots the other fields leave at 0.
			tabFelderDef.Add("bztyp", new DDfeldDef("I", 0, 0, 0, 3, "LIST", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			eFelder = tabFelderDef;

			DDtabFeldListe tabFeldListe = new DDtabFeldListe();
			tabFeldListe.Add(new DDtabFeldPaar("bestkk", "bsbelkz", "", 0));
			tabFeldListe.Add(new DDtabFeldPaar("rechkk", "bsbelkz", "", 0));
			eFremdKeys = tabFeldListe;

			elBerNichtDefiniert = true;
			fInit();
		}
	}
}
