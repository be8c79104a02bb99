/*
 * Defines how the VSUPSAUS table is written: its name, a three-column primary key and eleven field
 * definitions, then calls fInit after everything is set.
 */
using fenvoBex;
namespace pelveRel.DDWrite.DDWTab
{
	/// <summary>
	///    Write Tabelle VSUPSAUS = Versandausnahmeregeln Spediteur/Lager zuordnen
	/// </summary>
	internal sealed class DDWvsupsaus : DDW000
	{
		public DDWvsupsaus()
		{
			ecDbTabName = "VSUPSAUS";

			//	Tabellen-Primary-Keys
			ecPrimKeyFeldName1 = "uauslandkz";	//	!!! keine ManKey !!!
			// The key is uauslandkz, uausplzv and uausplzb taken together, so rows can share any
			// one of these values as long as the whole triple differs.
			ecPrimKeyFeldName2 = "uausplzv";
			ecPrimKeyFeldName3 = "uausplzb";

			// The three key columns come first and are the only definitions with a nonzero eighth
			// argument (1, 2 and 3).
			eFelder = new DDtabFelderDef
			{
				{"uauslandkz", new DDfeldDef("C",  3, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"uausplzv"  , new DDfeldDef("C", 10, 0, 0, 0, "", false, 2, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"uausplzb"  , new DDfeldDef("C", 10, 0, 0, 0, "", false, 3, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"uausstd"   , new DDfeldDef("I",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "99", "", -1, false)},
				{"uausexp"   , new DDfeldDef("I",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "99", "", -1, false)},
				{"uausepp"   , new DDfeldDef("I",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "99", "", -1, false)},
				{"uauslc"    , new DDfeldDef("C",  3, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"uausiata"  , new DDfeldDef("C",  4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"uausexd"   , new DDfeldDef("I",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "99", "", -1, false)},
				{"uausexs"   , new DDfeldDef("I",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "99", "", -1, false)},
				{"uausaugb"  , new DDfeldDef("L",  0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)}
			};

			// elBerNichtDefiniert is set before fInit, in the same order the constructor follows
			// for all the other table settings.
			elBerNichtDefiniert = true;

			//	init
			fInit();
		}
	}
}
