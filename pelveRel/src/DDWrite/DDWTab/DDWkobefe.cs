
/*
 * Describes KOBEFE, whose five-part key is kbfid, kbfarray, kbfchar, kbfnum and the mandant key
 * kbfmankey from DDman.nVoreinstellungen. The numbers 1 to 5 in the key-order slot match
 * ecPrimKeyFeldName1 to 5. fInitFilter pins the first two key parts from one combined string.
 */
namespace pelveRel.DDWrite.DDWTab {
	internal sealed class DDWkobefe : DDW000 {

		public DDWkobefe() : base() {
			ecDbTabName = "KOBEFE";
			ecPrimKeyFeldName1 = "kbfid";
			ecPrimKeyFeldName2 = "kbfarray";
			ecPrimKeyFeldName3 = "kbfchar";
			ecPrimKeyFeldName4 = "kbfnum";
			ecPrimKeyFeldName5 = "kbfmankey";
			ecManKeyFeldName = "kbfmankey";
			enManKeyWert = ExeStart.DDman.nVoreinstellungen;

			DDtabFelderDef tabFelderDef = new DDtabFelderDef();
			tabFelderDef.Add("kbfid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kbfarray", new DDfeldDef("I", 0, 0, 0, 0, "", false, 2, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kbfchar", new DDfeldDef("C", 254, 0, 0, 0, "", false, 3, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kbfnum", new DDfeldDef("N", 15, 6, 0, 0, "", false, 4, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("kbfmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 5, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
			eFelder = tabFelderDef;

			elBerNichtDefiniert = true;
			fInit();
		}
		public override void fInitFilter(string cFilterWert = null, string cFilterWert2 = null) {

			// Example: "12_3" sets kbfid to "12" and kbfarray to "3", and both become required.
			// "12_3_7" uses only the first two parts. The input must contain an underscore so that
			// keys[1] exists. Null or blank input sets nothing.
			if (!string.IsNullOrWhiteSpace(cFilterWert)) {   // "kbfid_kbfarray"
				string[] keys = cFilterWert.Split('_');

				this.eFelder["kbfid"].ecZusatzFilterWert = keys[0];
				this.eFelder["kbfid"].elZusatzFilterPflicht = true;

				this.eFelder["kbfarray"].ecZusatzFilterWert = keys[1];
				this.eFelder["kbfarray"].elZusatzFilterPflicht = true;
			}
		}
	}
}
