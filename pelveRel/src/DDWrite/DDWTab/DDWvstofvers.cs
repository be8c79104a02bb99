

/*
 * Describes the VSTOFVERS table, keyed on tofvsbetr alone, with two numeric surcharge columns and
 * the logical flag tofvsproz. The table name, key and fields are set before fInit runs.
 */
namespace pelveRel.DDWrite.DDWTab
{
	/// <summary>
	/// Preise nach Versicherungszone
	/// </summary>
	sealed class DDWvstofvers : DDW000
	{
		public DDWvstofvers()
		{
			this.ecDbTabName = "VSTOFVERS";
			this.ecPrimKeyFeldName1 = "tofvsbetr";

			DDtabFelderDef o = new DDtabFelderDef();		
			o.Add("tofvsbetr", new DDfeldDef("N", 15, 2, 0, 0, "",  false, 1, -1, false, false, false, false, "", false, false, "9999999.99", "", -1, false)); //Warenwert 
			// Both surcharge columns are declared with 15 and 3, where the key tofvsbetr has 15
			// and 2; tofvsproz is the only L field here.
			o.Add("tofvssvs",  new DDfeldDef("N", 15, 3, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "9999999.99", "", -1, false)); //Sendungsversicherungszuschlag
			o.Add("tofvsproz", new DDfeldDef("L", 0,  0, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, ""          , "", -1, false)); //Prozent rechnen
			o.Add("tofvsrvs",  new DDfeldDef("N", 15, 3, 0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, "9999999.99", "", -1, false)); //Rechnungsversicherungszuschlag

			eFelder = o;
			this.elBerNichtDefiniert = true;
			this.fInit();
		}		
	}
}
