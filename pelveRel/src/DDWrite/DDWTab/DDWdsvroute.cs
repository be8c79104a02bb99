/*
 * Defines the dsvroute table with a two-field key, uzlandkz then uzplzv, whose eighth arguments
 * are 1 and 2. No manager-key field is named. The first and last entries use the longer DDfeldDef
 * overload to pass UPPER and 99999, and elBerNichtDefiniert is set before fInit runs last.
 */
namespace pelveRel.DDWrite.DDWTab
{
	using DDWrite = pelveRel;
	/// <summary>
	/// db.+Feld bzw. db.+BerFeld
	/// </summary>
	internal sealed class DDWdsvroute : DDW000
	{
		/// <summary>
		/// db.+Feld bzw. db.+BerFeld
		/// </summary>
		public DDWdsvroute()
		{
			ecDbTabName = "dsvroute";
			ecPrimKeyFeldName1 = "uzlandkz";
			ecPrimKeyFeldName2 = "uzplzv";
			DDWrite.DDtabFelderDef DDfe = new DDWrite.DDtabFelderDef();
			DDfe.Add("uzlandkz", new DDWrite.DDfeldDef("C", 3, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "UPPER"));
			DDfe.Add("uzplzv", new DDWrite.DDfeldDef("C", 8, 0, 0, 0, "", false, 2, -1, false, false, false));
			DDfe.Add("uzplzb", new DDWrite.DDfeldDef("C", 8, 0, 0, 0, "", false, 0, -1, false, false, false));
			DDfe.Add("uzroute", new DDWrite.DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "99999"));
			eFelder = DDfe;
			elBerNichtDefiniert = true;
			fInit();
		}
	}
}
