
namespace pelveRel.DDWrite.DDWTab
{
	/// <summary>
	/// Table definition for kundssp, one specification text per customer number and client.
	/// </summary>
	sealed class DDWkundssp : DDW000
	{
		public DDWkundssp()
		{
			// Name der Datenbankto ->Tabelle

			// Hier muss die Tabelle-Property im Basis-Klasse DDW000 überschrieben werden
			ecDbTabName = "kundssp";

			// Primärschlüsselfelder (WHERE)
			ecPrimKeyFeldName1 = "kskdnummer";

			// Feldname des Mandantenfeldes -> manchmal muss es überschrieben werden
			ecManKeyFeldName = "ksmankey";

			// Mandantenfeldwert
			enManKeyWert = ExeStart.DDman.nKunden;

			DDtabFelderDef myFelder = new DDtabFelderDef();
			// Customer number and client key are the two key parts, marked 1 and 2 in the eighth
			// argument.
			myFelder.Add("kskdnummer", new DDfeldDef("I", 0, 0, 0, 0, "G0", true, 1, -1, false, false, false, false, ""));
			myFelder.Add("ksmankey", new DDfeldDef("I", 0, 0, 0, 0, "G0", true, 2, enManKeyWert, false, false, false, false, ""));
			myFelder.Add("ksspez", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1));
			myFelder.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, true, false, false, false, ""));


			// Hier muss die eField-Property im Basis-Klasse DDW000 überschrieben werden
			// Feldeigenschaften
			this.eFelder = myFelder;
			fInit();
		}
	}

}
