/*
 * Describes the ZAEB table, keyed on xsatzid alone, with zbmankey named as ecManKeyFeldName. The
 * constructor fills the field list and calls fInit last. It leaves elBerNichtDefiniert unset and
 * has no row check of its own.
 */
namespace pelveRel.DDWrite.DDWTab
{
	//Info: Kopkey für Zimmer in Belegdaten
	sealed class DDWzaeb : DDW000
	{
		public DDWzaeb()
		{
			this.ecDbTabName = "ZAEB";
			this.ecPrimKeyFeldName1 = "xsatzid";
			this.ecManKeyFeldName = "zbmankey";
				
			DDtabFelderDef o = new DDtabFelderDef();
			// xsatzid is the only field in this document with true as the tenth argument. It also
			// takes 1 as the eighth argument, matching its role as the key.
			o.Add("xsatzid",    new DDfeldDef("I",  0, 0, 0, 0, "", false, 1, -1, true , false, false, false, "", false, false, "", "", -1, false));
			o.Add("zbmankey",   new DDfeldDef("I",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zbbelegnr",  new DDfeldDef("I",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zblfdnr",    new DDfeldDef("I",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zbzart",     new DDfeldDef("I",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zbbem",      new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			// The amount, currency and rate fields repeat ZAZB's definitions: betrag and skonto as
			// N 15, 2, waehrung as C 4, and ukurs and ueinh as N 15, 6. Keeping the two tables
			// aligned means changing both.
			o.Add("zbbetrag",   new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zbskonto",   new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zbschwtxt",  new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zbschw",     new DDfeldDef("C",  1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zbwaehrung", new DDfeldDef("C",  4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zbukurs",    new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zbueinh",    new DDfeldDef("N", 15, 6, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			o.Add("zbdrnummer", new DDfeldDef("I",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
			eFelder = o;
			this.fInit();
		}
	}
}
