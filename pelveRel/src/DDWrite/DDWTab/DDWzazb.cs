/*
 * Describes the ZAZB table, keyed on zalfdnr alone, with zamankey named as ecManKeyFeldName. The
 * constructor fills one field list in two groups, first the fields from zalfdnr through
 * zastorntxt, then those under the Belegdaten comment, and calls fInit last. It sets no
 * elBerNichtDefiniert and defines no row check. No field here carries a format string.
 */
namespace pelveRel.DDWrite.DDWTab
{
	//Info: Kopfdaten für Zimmer in Belegdaten
	sealed class DDWzazb : DDW000
	{
		public DDWzazb()
		{
			this.ecDbTabName					= "ZAZB";
			this.ecPrimKeyFeldName1		= "zalfdnr";
			this.ecManKeyFeldName			= "zamankey";
			
			DDtabFelderDef o = new DDtabFelderDef();
			// zalfdnr takes 1 as the eighth argument as the single key, and every other field
			// takes 0. Unlike ZAEB's xsatzid, it passes false as the tenth argument.
			o.Add("zalfdnr",			new DDfeldDef("I",  0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zamankey",			new DDfeldDef("I",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zalfnummer",		new DDfeldDef("I",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zadatum",			new DDfeldDef("D",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zaeingabe",		new DDfeldDef("D",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zabeakz",			new DDfeldDef("I",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zabearb",			new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			// zawsname and zawszeit match adwsname and adwszeit in XADRESSEN, at C 10 and C 4.
			o.Add("zawsname",			new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zawszeit",			new DDfeldDef("C",  4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zastbear",			new DDfeldDef("I",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zastdatum",		new DDfeldDef("D",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			// zastorntxt is the only field in this document with -1 after the type code; adpruefpr
			// in XADRESSEN, also an M field, passes 0 there.
			o.Add("zastorntxt",		new DDfeldDef("M", -1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			//Belegdaten
			o.Add("zabelegnr",		new DDfeldDef("C", 36, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zazart",			new DDfeldDef("I",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zabnummer",		new DDfeldDef("I",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			// zabetrag through zaueinh repeat the ZAEB definitions for amount, discount, remark,
			// currency and rate, so each definition here has a twin in the other file that stays
			// in step with it.
			o.Add("zabetrag",			new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zaskonto",			new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zabem",				new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zawaehrung",		new DDfeldDef("C",  4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zaukurs",			new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zaueinh",			new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zazanummer",		new DDfeldDef("I",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zaexpdat",			new DDfeldDef("D",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zaexpdst",			new DDfeldDef("D",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zasteing",			new DDfeldDef("D",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

			eFelder = o;
			fInit();
		}
	}
}
