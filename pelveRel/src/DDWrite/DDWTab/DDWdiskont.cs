/*
 * Defines the DISKONT table for the DDW000 write layer: a D-type key dsgueltig and two N-type
 * columns with 15 digits and 2 decimals. The constructor fills the field map before fInit.
 * fRowPruefenPlus adds one row check on top of the base checks.
 */
using dnI18n.Properties;
using System.Data;

namespace pelveRel.DDWrite.DDWTab {
	internal sealed class DDWdiskont : DDW000 {

		public DDWdiskont() : base() {
			ecDbTabName = "DISKONT";
			ecPrimKeyFeldName1 = "dsgueltig";
			ecGetNameFeld = "CAST(dssatz as VARCHAR(15))";

			DDtabFelderDef tabFelderDef = new DDtabFelderDef();
			tabFelderDef.Add("dsgueltig", new DDfeldDef("D", 0, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("dsbsatz", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			tabFelderDef.Add("dssatz", new DDfeldDef("N", 15, 2, 0, 0, "G0", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			eFelder = tabFelderDef;
			elBerNichtDefiniert = true;
			fInit();
		}

		// PlusPruefungen in DDW & bei Neueingaben in der Eingabemaske
		protected override DDretPruefListe fRowPruefenPlus(DataRow oRow) {
			DDretPruefListe prueflist = new DDretPruefListe();

			// Both columns are read as non-nullable decimals, so the row must hold values in both.
			// Example: dssatz -3.00 and dsbsatz 1.50 sum to -1.50, so an error built from two
			// resource texts as "A + B >= 0" is attached to dsbsatz. A sum of exactly 0 passes,
			// and the list comes back empty.
			if (oRow.Field<decimal>("dssatz") + oRow.Field<decimal>("dsbsatz") < 0.0M) {
				prueflist.fAddFeldFehlerText(ecDbTabName, "dsbsatz", Resources._tsg_2084 + " + " + Resources._tsg_2085 + " >= 0");
			}
			return prueflist;
		}
	}
}
