
/*
 * Describes KOKATMA, with the 10-character key kakat marked UPPER, the mandant key from
 * DDman.nKatMitarbeiter and the 30-character text katext, and links it to mitarbka.kkkat.
 */
namespace pelveRel.DDWrite.DDWTab {
	internal sealed class DDWkokatma : DDW000 {

		public DDWkokatma() : base() {
			ecDbTabName = "KOKATMA";
			ecPrimKeyFeldName1 = "kakat";
			ecManKeyFeldName = "kamankey";                       // Mandantenkey 
			enManKeyWert = ExeStart.DDman.nKatMitarbeiter;       // Mandantenkey 

			DDtabFelderDef tabFelderDef = new DDtabFelderDef();
			tabFelderDef.Add("kakat", new DDfeldDef("C", 10, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "UPPER", "", -1, false));
			// kamankey takes key-order slot 2 and enManKeyWert as its value. It uses the GG0 code,
			// unlike the empty code on the mandant columns of koanz, koauto, kobefe and koabwes.
			tabFelderDef.Add("kamankey", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("katext", new DDfeldDef("C", 30, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			eFelder = tabFelderDef;

			DDtabFeldListe tabFeldListe = new DDtabFeldListe();
			tabFeldListe.Add(new DDtabFeldPaar("mitarbka", "kkkat", "", 0));
			eFremdKeys = tabFeldListe;

			elBerEdit_Main = ExeStart.DDvbkenn._vb_etekat;            // Benutzereingabe Main.FORM
			fInit();
		}
	}
}
