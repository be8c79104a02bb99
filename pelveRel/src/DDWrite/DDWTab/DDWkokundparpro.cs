/*
 * Describes the kokundparpro table for the DDW000 write layer: a five-part primary key, two
 * mandant key fields and seven field definitions, all set in the constructor before fInit runs.
 */
namespace pelveRel.DDWrite.DDWTab
{
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	internal sealed class DDWkokundparpro : DDW000
	{
        public DDWkokundparpro()
		{
			        ecDbTabName = "kokundparpro";
            // This key order matches the eighth DDfeldDef argument below, which is 1 to 5 for
            // these fields and 0 for the others.
            ecPrimKeyFeldName1 = "kuppkdnummer";
            ecPrimKeyFeldName2 = "kuppkdmankey";
            ecPrimKeyFeldName3 = "kuppkz";
            ecPrimKeyFeldName4 = "kuppidnr";
            ecPrimKeyFeldName5 = "kupparmankey";
            
            // Both mandant key fields are also key parts two and five, so each row's key carries
            // the values of DDman.nKunden and DDman.nAel.
            ecManKeyFeldName = "kuppkdmankey";
            enManKeyWert = ExeStart.DDman.nKunden;
            ecManKeyFeldName2 = "kupparmankey";
            enManKeyWert2 = ExeStart.DDman.nAel;

            DDtabFelderDef FelderList = new DDtabFelderDef();
            FelderList.Add("kuppkdnummer", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NeedValue, false, 1, -1, false, false, false, false, "kunden", false, false));
            FelderList.Add("kuppkdmankey", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNeed, false, 2, enManKeyWert, false, false, false, false));
            // kuppkz names koparpro as its related table, and the key kppkz of that table has the
            // same C 10 definition.
            FelderList.Add("kuppkz", new DDfeldDef("C", 10, 0, 0, 0, PruefID.NeedValue, false, 3, -1, false, false, false, false, "koparpro", false, false));
            FelderList.Add("kuppidnr", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNeed, false, 4, -1, false, false, false, false, "ael", false, false));
            FelderList.Add("kupparmankey", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNeed, false, 5, enManKeyWert2, false, false, false, false));
            FelderList.Add("kuppmaxmenge", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false, "", false, false, "9999"));
            FelderList.Add("kuppbem", new DDfeldDef("C", 254, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false));
            
            eFelder = FelderList;

            elBerNichtDefiniert = true;

            fInit();
		}
	}
}
