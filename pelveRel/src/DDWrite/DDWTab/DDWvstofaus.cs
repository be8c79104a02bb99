/*
 * Describes the VSTOFAUS table, keyed on tofagland and tofaggew together, and adds a row check
 * against VSTOFNL. The constructor sets the table name, keys and field list, then calls fInit
 * last.
 */
using System.Data;


namespace pelveRel.DDWrite.DDWTab
{
	/// <summary>
	/// Zone Länder-Auslands
	/// </summary>
	sealed class DDWvstofaus : DDW000
	{
		public DDWvstofaus()
		{
			this.ecDbTabName = "VSTOFAUS";
			this.ecPrimKeyFeldName1 = "tofagland";
			this.ecPrimKeyFeldName2 = "tofaggew";

			DDtabFelderDef o = new DDtabFelderDef();		
			// The eighth argument follows the key order set above: 1 here, 2 on tofaggew and 0 on
			// the other fields.
			o.Add("tofagland", new DDfeldDef	("C",  3, 0,  0, 0, "", 		false, 1,  -1, false,           false,     false,      false, "", false, false, "UPPER", "",  -1, false)); //Zonen Land
			o.Add("tofaggew",  new DDfeldDef	("N", 15, 2,  0, 0, "", 		false, 2,  -1, false,           false,     false,      false, "", false, false, "9999999.99", "",  -1, false)); //--> Gewicht 
			o.Add("tofaggeb",  new DDfeldDef	("N", 15, 2,  0, 0, "", 		false, 0,  -1, false,           false,     false,      false, "", false, false, "9999999.99", "",  -1, false)); //   geh 
			o.Add("tofageinh", new DDfeldDef	("I",  0, 0,  1, 3, "LIST", 	false, 0,  -1, false,           false,     false,      false, "", false, false, "", "",  -1, false)); //Einheit  

			eFelder = o;
			this.elBerNichtDefiniert = true;
			this.fInit();
		}
	
		protected override DDretPruefListe fRowPruefenPlus(System.Data.DataRow oRow)
		{
			DDretPruefListe retPruefListe = new DDretPruefListe();

			var oSuch = new BfSqlRead("oSuchLkzAmount");
			// Accepts the row only if VSTOFNL has some row whose tofnlland equals tofagland,
			// whatever its tofnlplz. For tofagland "ABC" with no VSTOFNL row for "ABC", one error
			// is added on tofagland; otherwise the list comes back empty.
			if (!oSuch.bSuchVorhanden("vstofnl", "tofnlland = " + SqlFuncString.CharExp(oRow.Field<string>("tofagland"), false)))
				retPruefListe.fAddFeldFehlerText(ecDbTabName, "tofagland", mellaVio.Properties.Resources._tsg_540);

			return retPruefListe;
		}
	}
}
