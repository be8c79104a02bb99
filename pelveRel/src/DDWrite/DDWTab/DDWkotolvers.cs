/*
 * Defines kotolvers, keyed by the non-negative N 10,3 ktpackgew, with two N 7,3 fields, ktabwunten
 * and ktabwoben. A row check rejects rows where both of those are empty or where the two values
 * contradict each other.
 */
using System.Data;


namespace pelveRel.DDWrite.DDWTab
{
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	internal sealed class DDWkotolvers : DDW000
	{
        public DDWkotolvers()
		{
			        ecDbTabName = "kotolvers";
            ecPrimKeyFeldName1 = "ktpackgew";

            DDtabFelderDef FelderList = new DDtabFelderDef();
            FelderList.Add("ktpackgew", new DDfeldDef("N", 10, 3, 0, 0, PruefID.NoNeg, false, 1, -1, false, false, false, false));
            FelderList.Add("ktabwunten", new DDfeldDef("N", 7, 3, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false));
            FelderList.Add("ktabwoben", new DDfeldDef("N", 7, 3, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false));
            eFelder = FelderList;
            
            elBerNichtDefiniert = true;
            fInit();
		}

        protected override DDretPruefListe fRowPruefenPlus(DataRow row)
        {
            DDretPruefListe ret = new DDretPruefListe();

            // && binds before ||, so the error fires if both fields are empty or if 100 +
            // ktabwoben < 100 - ktabwunten, which means ktabwoben + ktabwunten < 0. Example: oben
            // 2 and unten -5 give 102 < 105, an error. Oben 2 and unten 1 give 102 < 99, which is
            // accepted.
            if (row.IsFieldEmpty("ktabwoben") && row.IsFieldEmpty("ktabwunten") ||
                new decimal(100) + row.GetDec("ktabwoben") < new decimal(100) - row.GetDec("ktabwunten")
                )
            {
                DDretBool ddRetBool = new DDretBool(false, dnI18n.Properties.Resources._t1379_einstellungen_abweichung_des_packgewichts_ungueltig);
                // The error is attached to ktabwoben, whichever condition triggered it.
                ret.fAddFehler(ddRetBool, "ktabwoben");
            }

            return ret;
        }
    }
}
