
/*
 * Describes the VSTOFNN table, which has three numeric columns and is keyed on tofnnbetr alone.
 * The table name, key, name expression and fields are all set before fInit runs.
 */
namespace pelveRel.DDWrite.DDWTab
{
	/// <summary>
	/// Gewichtsstufen
	/// </summary>
	sealed class DDWvstofnn : DDW000
	{
		public DDWvstofnn()
		{
			this.ecDbTabName			= "VSTOFNN";
			this.ecPrimKeyFeldName1 = "tofnnbetr";
			// A SQL expression that turns the numeric key into text, because the table has no
			// character column that could serve as a name.
			this.ecGetNameFeld		= "CAST(tofnnbetr as VARCHAR(15))";

			DDtabFelderDef o = new DDtabFelderDef(); 
			o.Add("tofnnbetr", new DDfeldDef("N", 15, 2, 0, 0,  "",  false, 1, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false)); //Stufenpreis
			o.Add("tofnngeb",  new DDfeldDef("N", 15, 2, 0, 0,  "",  false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false)); //Gewichtsweit
			o.Add("tofnnbar",  new DDfeldDef("N", 15, 2, 0, 0,  "",  false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false)); //Gewichtssprung (Barrie)

			eFelder = o;
			this.elBerNichtDefiniert = true;
			this.fInit();
		}

	}
}
