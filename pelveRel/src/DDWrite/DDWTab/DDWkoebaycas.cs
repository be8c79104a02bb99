
/*
 * Describes koebaycas rows keyed by the integer giacc and the 254-character giid, with giparentid,
 * gilevel, giname and giresptime. elBerEdit_Main is set to false instead of a DDvbkenn value.
 * fInitFilter can restrict the rows to one giacc.
 */
namespace pelveRel.DDWrite.DDWTab {
	internal sealed class DDWkoebaycas : DDW000 {

		public DDWkoebaycas() : base() {
			ecDbTabName = "koebaycas";
			ecPrimKeyFeldName1 = "giacc";
			ecPrimKeyFeldName2 = "giid";

			DDtabFelderDef tabFelderDef = new DDtabFelderDef();
			tabFelderDef.Add("giacc", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
			// giid, giparentid, gilevel and giresptime pass true in the fifteenth argument, while
			// giacc and giname pass false.
			tabFelderDef.Add("giid", new DDfeldDef("C", 254, 0, 0, 0, "", false, 2, -1, false, false, false, false, "", true, false, "", "", -1, false));
			tabFelderDef.Add("giparentid", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
			tabFelderDef.Add("gilevel", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
			tabFelderDef.Add("giname", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("giresptime", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
			eFelder = tabFelderDef;

			elBerEdit_Main = false;													  // Benutzereingabe Main.FORM
			fInit();
		}

		public override void fInitFilter(string cFilterWert, string cFilterWert2) {

			// A positive integer such as "2" becomes the required giacc filter. Zero, negative
			// numbers, text or null set nothing.
			if (int.TryParse(cFilterWert, out int test) && test > 0) {
				ecZusatzFilterFeldName = "giacc";
				ecZusatzFilterFeldWert = cFilterWert;
				this.eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
				this.eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
			}
		}
	}
}
