
/*
 * Defines the SERIEN table for DDW000 with key seserid, the mandant field name semankey and
 * forty-four field definitions, then calls fInit. No enManKeyWert and no edit dialog are set in
 * this constructor, so those keep whatever DDW000 provides.
 */
namespace pelveRel.DDWrite.DDWTab
{
	sealed class DDWserien : DDW000
	{
		public DDWserien()
		{
			// Name der Datenbankto ->Tabelle

			// Hier muss die Tabelle-Property im Basis-Klasse DDW000 überschrieben werden
			ecDbTabName = "SERIEN";

			// Primärschlüsselfelder (WHERE)
			ecPrimKeyFeldName1 = "seserid";

			// Feldname des Mandantenfeldes -> manchmal muss es überschrieben werden
			ecManKeyFeldName = "semankey";

			// Every definition passes the same fourteen arguments. Between fields only these
			// differ: the type, the width and decimal slots, the format marker, and the eighth
			// slot of seserid.
			DDtabFelderDef myFelder = new DDtabFelderDef();
			// seserid is the only field passing 1 in the eighth slot, and it is also the field set
			// as ecPrimKeyFeldName1.
			myFelder.Add("seserid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, ""));
			myFelder.Add("sesernr", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("seidnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("selager", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			// semankey passes -1 in the ninth slot like every other field here; the mandant
			// definitions in DDWkoekupd and DDWtestbest pass enManKeyWert there.
			myFelder.Add("semankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("seaus", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("sekltyp", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("sekdnummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("sebelid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("sebeltyp", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("sebelnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("seposnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("sedatum", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			// sezeit, and later sestzeit, are plain four-character columns with no format marker.
			myFelder.Add("sezeit", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("sebea", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("selbeleg", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			// sefremd is the only field here with the BIT marker, the same marker aqpflicht uses
			// in AELQUAL.
			myFelder.Add("sefremd", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("segarkenn", new DDfeldDef("C", 3, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			// segarmon (9, 2) and seserac (15, 3) are the only definitions here with a non-zero
			// third argument.
			myFelder.Add("segarmon", new DDfeldDef("N", 9, 2, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("sestorno", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("sestdatum", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("sestzeit", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("sestname", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("sestbear", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			// sestorntxt is the only field in this table passing -1 as its width.
			myFelder.Add("sestorntxt", new DDfeldDef("C", -1, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			// seseridgr is an ordinary integer with no key slot set, unlike seserid.
			myFelder.Add("seseridgr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("sesernk", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("seserac", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("sechargen", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("semhdatum", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("sekztext", new DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("setext", new DDfeldDef("C", 55, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			// seergmon and selfgmon are integers, while segarmon is defined with two decimals.
			myFelder.Add("seergmon", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("seergkenn", new DDfeldDef("C", 3, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("selfgmon", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("selfgkenn", new DDfeldDef("C", 3, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("seekredat", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("selfgadat", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("sehaunr", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			// The five sebem fields share width 254, the limit named for C in the kobutxt
			// structure note.
			myFelder.Add("sebem1", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("sebem2", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("sebem3", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			myFelder.Add("sebem4", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));
			// eFelder is assigned and fInit is called only after this last definition, so new
			// fields must be added above.
			myFelder.Add("sebem5", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, ""));

			// Hier muss die eField-Property im Basis-Klasse DDW000 überschrieben werden
			// Feldeigenschaften
			this.eFelder = myFelder;

			// Hier muss noch die Initialisierung und die Standard-Filter berechnet werden
			fInit();
		}
	}

}
