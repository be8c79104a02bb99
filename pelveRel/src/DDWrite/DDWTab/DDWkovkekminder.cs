/*
 * Defines kovkekminder, keyed by the C 10 kxmkz, with a required C 100 kxmbez, an optional
 * kxmarkat linked to kokatael and a non-negative kxmproz. Editing follows _vb_Koop, as in
 * koparpro.
 */
namespace pelveRel.DDWrite.DDWTab
{
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	internal sealed class DDWkovkekminder : DDW000
	{
        public DDWkovkekminder()
		{
			        ecDbTabName = "kovkekminder";
            ecPrimKeyFeldName1 = "kxmkz";

            DDtabFelderDef FelderList = new DDtabFelderDef();
            FelderList.Add("kxmkz", new DDfeldDef("C", 10, 0, 0, 0, PruefID.NeedValue, false, 1, -1, false, false, false, false));
            FelderList.Add("kxmbez", new DDfeldDef("C", 100, 0, 0, 0, PruefID.NeedValue, false, 0, -1, false, false, false, false));
            // kxmarkat is the only field that passes the longer argument list ending in true.
            FelderList.Add("kxmarkat", new DDfeldDef("C", 254, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false, "kokatael", false, false, "", "", -1, true));
            FelderList.Add("kxmproz", new DDfeldDef("N", 9, 2, 0, 0, PruefID.NoNegNoNeed, false, 0, -1, false, false, false, false, "", false, false, "99.99"));

            eFelder = FelderList;
            elBerEdit_Main = ExeStart.DDvbkenn._vb_Koop;
            fInit();
		}
    }
}
