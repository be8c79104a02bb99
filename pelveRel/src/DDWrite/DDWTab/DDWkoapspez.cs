
/*
 * Describes KOAPSPEZ, a table with a single 30-character key column apspez. It is linked to
 * adresspa.paspez and marked with elIsCascade before fInit.
 */
namespace pelveRel.DDWrite.DDWTab {
	internal sealed class DDWkoapspez : DDW000 {

		public DDWkoapspez() : base() {
			ecDbTabName = "KOAPSPEZ";
			ecPrimKeyFeldName1 = "apspez";

			DDtabFelderDef tabFelderDef = new DDtabFelderDef();
			tabFelderDef.Add("apspez", new DDfeldDef("C", 30, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
			eFelder = tabFelderDef;

			DDtabFeldListe tabFeldListe = new DDtabFeldListe();
			tabFeldListe.Add(new DDtabFeldPaar("adresspa", "paspez", "", 0));
			eFremdKeys = tabFeldListe;

			elBerEdit_Main = ExeStart.DDvbkenn._vb_ApSpez;            // Benutzereingabe Main.FORM
			// elIsCascade is set after eFremdKeys has been filled, as it is in koauto.
			elIsCascade = true;
			fInit();
		}
	}
}
