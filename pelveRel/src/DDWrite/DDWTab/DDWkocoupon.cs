
/*
 * Describes kocoupon entries keyed by the 10-character kccode. Each entry has the text kcbez and
 * the integer kcidnr, the D-type columns kcdatumvon and kcdatumbis, the N-type columns kcmindwert,
 * kcbetrag and kcproz, and the integer kcxmal. fInitFilter limits the rows to one kcidnr when
 * given a positive number.
 */
namespace pelveRel.DDWrite.DDWTab {
	internal sealed class DDWkocoupon : DDW000 {

		public DDWkocoupon() : base() {
			ecDbTabName = "kocoupon";
			ecPrimKeyFeldName1 = "kccode";

			DDtabFelderDef tabFelderDef = new DDtabFelderDef();
			tabFelderDef.Add("kccode", new DDfeldDef("C", 10, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kcbez", new DDfeldDef("C", 100, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			// kcidnr carries "ael" in the fourteenth argument, the slot where koabwes passes
			// "kobea" for kbwbea. Every other field here leaves that slot empty.
			tabFelderDef.Add("kcidnr", new DDfeldDef("I", 0, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "ael", false, false, "", "", -1, false));
			tabFelderDef.Add("kcdatumvon", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kcdatumbis", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kcmindwert", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kcbetrag", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));		// Voucher
			tabFelderDef.Add("kcproz", new DDfeldDef("N", 9, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));			// %-Verbundrabatt
			tabFelderDef.Add("kcxmal", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));			// x-mal verwendbar
			eFelder = tabFelderDef;

			elBerEdit_Main = ExeStart.DDvbkenn._vb_TabCoupon;					  // Benutzereingabe Main.FORM
			fInit();
		}

		public override void fInitFilter(string cFilterWert, string cFilterWert2) {

			// Example: "17" sets the required kcidnr filter to "17". "0", "-1", "abc" or null fail
			// the test and leave the filter settings untouched.
			if (int.TryParse(cFilterWert, out int test) && test > 0) {
				ecZusatzFilterFeldName = "kcidnr";
				ecZusatzFilterFeldWert = cFilterWert;
				this.eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
				this.eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
			}
		}
	}
}
