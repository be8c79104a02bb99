/*
 * Defines kosiproj, keyed by xsatzid and scoped to the active mandant through simankey, with links
 * to ael, kunden and kowaeh and a required date range. Unlike kosellout it has no row check, so
 * nothing here compares sidatumvon with sidatumbis.
 */
namespace pelveRel.DDWrite.DDWTab
{
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	internal sealed class DDWkosiproj : DDW000
	{
        public DDWkosiproj()
		{
			        ecDbTabName = "kosiproj";
            ecPrimKeyFeldName1 = "xsatzid";

            ecManKeyFeldName = "simankey";
            enManKeyWert = ExeStart.DDman.nAktiverMandant;

            DDtabFelderDef FelderList = new DDtabFelderDef();

            // As in kosellout, xsatzid alone forms the key and is the field with true as the tenth
            // argument.
            FelderList.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNeed, false, 1, -1, true, false, false, false, "" ));
            FelderList.Add("siprojkz", new DDfeldDef("C", 50, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false ));
            // siidnr and sikdnummer are required and name ael and kunden as related tables, while
            // siaelmankey and sikdmankey carry DDman.nAel and DDman.nKunden.
            FelderList.Add("siidnr", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NeedValue, false, 0, -1, false, false, false, false, "ael"));
            FelderList.Add("sikdnummer", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NeedValue, false, 0, -1, false, false, false, false, "kunden" ));
            FelderList.Add("simankey", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNegNoNeed, false, 2, enManKeyWert, false, false, false, false ));
            FelderList.Add("siaelmankey", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNegNoNeed, false, 0, ExeStart.DDman.nAel, false, false, false, false ));
            FelderList.Add("sikdmankey", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNegNoNeed, false, 0, ExeStart.DDman.nKunden, false, false, false, false ));
            FelderList.Add("siekpreis", new DDfeldDef("N", 15, 2, 0, 0, PruefID.NoNegNoNeed, false, 0, -1, false, false, false, false ));
            // The three kowaeh fields are required and pass UPPER, even though the prices next to
            // them may be empty.
            FelderList.Add("siekwaeh", new DDfeldDef("C", 4, 0, 0, 0, PruefID.NeedValue, false, 0, -1, false, false, false, false, "kowaeh", false, false, "UPPER"));
            FelderList.Add("siekpreis2", new DDfeldDef("N", 15, 2, 0, 0, PruefID.NoNegNoNeed, false, 0, -1, false, false, false, false ));
            FelderList.Add("siek2waeh", new DDfeldDef("C", 4, 0, 0, 0, PruefID.NeedValue, false, 0, -1, false, false, false, false, "kowaeh", false, false, "UPPER"));
            // Both dates use PruefID.NeedValue, whereas kosellout lets them be empty and checks
            // them as a pair.
            FelderList.Add("sidatumvon", new DDfeldDef("D", 0, 0, 0, 0, PruefID.NeedValue, false, 0, -1, false, false, false, false ));
            FelderList.Add("sidatumbis", new DDfeldDef("D", 0, 0, 0, 0, PruefID.NeedValue, false, 0, -1, false, false, false, false ));
            FelderList.Add("sibemerk", new DDfeldDef("C", 50, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false ));
            // siabrbasek is N 9,2, while the other two amounts here are N 15,2.
            FelderList.Add("siabrbasek", new DDfeldDef("N", 9, 2, 0, 0, PruefID.NoNegNoNeed, false, 0, -1, false, false, false, false ));
            FelderList.Add("siabrbaswaeh", new DDfeldDef("C", 4, 0, 0, 0, PruefID.NeedValue, false, 0, -1, false, false, false, false, "kowaeh", false, false, "UPPER"));

            eFelder = FelderList;

            
            elBerNichtDefiniert = true;

            fInit();
		}
	}
}
