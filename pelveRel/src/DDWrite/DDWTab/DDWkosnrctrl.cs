/*
 * Defines kosnrctrl, a table keyed by the integer kcsnrctrl with one required text field, kcbez.
 * Editing follows the _vb_sdart setting. Unlike the other table classes here, this class is not
 * sealed.
 */
using fenvoBex;
using priteTor;


namespace pelveRel.DDWrite.DDWTab
{
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	internal class DDWkosnrctrl : DDW000
	{
        public DDWkosnrctrl()
		{
			        ecDbTabName = "kosnrctrl";
            ecPrimKeyFeldName1 = "kcsnrctrl";

            DDtabFelderDef FelderList = new DDtabFelderDef();
            FelderList.Add("kcsnrctrl", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNegNoNeed, false, 1, -1, false, false, false, false, "", false, false, "9"));
            FelderList.Add("kcbez", new DDfeldDef("C", 254, 0, 0, 0, PruefID.NeedValue, false, 0, -1, false, false, false, false ));
            eFelder = FelderList;
            elBerEdit_Main = ExeStart.DDvbkenn._vb_sdart;
            fInit();
		}

    }
}
