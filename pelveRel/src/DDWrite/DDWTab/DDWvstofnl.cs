
/*
 * Describes the VSTOFNL table, keyed on tofnlland and tofnlplz together, so one country value can
 * appear once per postal code. VSTOFAUS rows are checked for a matching tofnlland in this table.
 * The table name, keys and fields are set before fInit runs.
 */
namespace pelveRel.DDWrite.DDWTab
{
	/// <summary>
	/// Zonenliste
	/// </summary>
	sealed class DDWvstofnl : DDW000
	{
		public DDWvstofnl()
		{
			this.ecDbTabName = "VSTOFNL";
			this.ecPrimKeyFeldName1 = "tofnlland";
			this.ecPrimKeyFeldName2 = "tofnlplz";

			DDtabFelderDef o = new DDtabFelderDef();					
			o.Add("tofnlland", new DDfeldDef("C", 3,  0,  0,  0, "",  false, 1,  -1, false, false, false, false, "", false, false, ""  , "", -1, false)); //Zonen Land
			o.Add("tofnlplz",  new DDfeldDef("I", 0,  0,  0,  0, "",  false, 2 , -1, false, false, false, false, "", false, false, "99999", "", -1, false)); //PLZ
			o.Add("tofnlcode", new DDfeldDef("I", 0,  0,  0,  0, "",  false, 0 , -1, false, false, false, false, "", false, false, "99", "", -1, false)); //Zonen Code
			o.Add("tofnlrk",   new DDfeldDef("C", 3,  0,  0,  0, "",  false, 0 , -1, false, false, false, false, "", false, false, ""  , "", -1, false)); //Rundungsart

			eFelder = o;
			this.elBerNichtDefiniert = true;
			this.fInit();
		}
	}
}
