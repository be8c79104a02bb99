/*
 * Defines koparpro, keyed by the C 10 kppkz, which kuppkz in kokundparpro refers to. Editing
 * follows the _vb_Koop setting.
 */
namespace pelveRel.DDWrite.DDWTab
{
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	internal sealed class DDWkoparpro : DDW000
	{
        public DDWkoparpro()
		{
			        ecDbTabName = "koparpro";
            ecPrimKeyFeldName1 = "kppkz";
            
            ecManKeyFeldName = "kppmankey";
            // The mandant key value is 0, and the kppmankey definition below receives the same
            // value.
            enManKeyWert = 0;

            DDtabFelderDef FelderList = new DDtabFelderDef();
            FelderList.Add("kppkz", new DDfeldDef("C", 10, 0, 0, 0, PruefID.NeedValue, false, 1, -1, false, false, false, false));
            FelderList.Add("kppmankey", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNeed, false, 2, enManKeyWert, false, false, false, false));
            FelderList.Add("kppbez", new DDfeldDef("C", 254, 0, 0, 0, PruefID.NeedValue, false, 0, -1, false, false));

            // kppmaxmenge rejects negatives, may be empty and carries the same 9999 argument as
            // kuppmaxmenge.
            FelderList.Add("kppmaxmenge", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNegNoNeed, false, 0, -1, false, false, false, false, "", false, false, "9999"));

            eFelder = FelderList;
            elBerEdit_Main = ExeStart.DDvbkenn._vb_Koop;

            fInit();
		}
	}
}
