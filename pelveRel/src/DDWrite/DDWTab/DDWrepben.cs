
namespace pelveRel.DDWrite.DDWTab
{
	/// <summary>
	/// Table definition for REPBEN; the field list below is handed to the base class and fInit must
	/// run after it is assigned.
	/// </summary>
	sealed class DDWrepben : DDW000
	{
		public DDWrepben()
		{
			// Name der Datenbankto ->Tabelle

			// Hier muss die Tabelle-Property im Basis-Klasse DDW000 überschrieben werden
			ecDbTabName = "REPBEN";

			// Primärschlüsselfelder (WHERE)
			// Sobald das Feld xsatzid existiert -> umbedingt Primärschlüssel setzen (geht besser für updates)
			ecPrimKeyFeldName1 = "xsatzid";

			DDtabFelderDef myFelder = new DDtabFelderDef();
			// Field order and the positional DDfeldDef arguments mirror the table layout; type
			// codes I, C, L and D are used with a length only for C fields.
			myFelder.Add("rbnummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("rbmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("rbsprach", new DDfeldDef("C", 3, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("rbgrnummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("rbtyp", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("rbben", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("rbactive", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("rbstandard", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("rbfrx", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("wslock", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("rbbeltyp", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			// xsatzid is the only field here whose eighth argument is 1, matching its role as
			// ecPrimKeyFeldName1.
			myFelder.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, ""));

			// Hier muss die eField-Property im Basis-Klasse DDW000 überschrieben werden
			// Feldeigenschaften
			this.eFelder = myFelder;

			// Hier muss noch die Initialisierung und die Standard-Filter berechnet werden
			fInit();
		}
	}

}
