
// =========================================================
namespace pelveRel.DDWrite.DDWTab
// =========================================================
{
	/// <summary>
	/// Definition der Tabelle koblz
	/// </summary>
	internal sealed class DDWkoblz : DDW000
	{
		// Konstruktor
		public DDWkoblz()
		{
			// Only a table name and one key field are set here; no manager-key field is assigned
			// for koblz.
			ecDbTabName = "koblz";
			// The width of the bzblz key is not fixed: nMaxBlz is 12 when the project is DSFINA
			// and otherwise takes the length from DDve._ve333BlzLaenge, and that number is passed
			// as the size in the bzblz field definition.
			ecPrimKeyFeldName1 = "bzblz";

			//-------------------------------------------
			// DSFINA
			int nMaxBlz = ExeStart.DDdspath._ds_Projekt == "DSFINA" ? 12 : ExeStart.DDve._ve333BlzLaenge;
			//-------------------------------------------

			//--- Die Felder
			DDtabFelderDef tabFelderDef = new DDtabFelderDef
			{
				{"bzblz",               new DDfeldDef("C", nMaxBlz, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"bzbank",              new DDfeldDef("C", 50, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"bzplz",               new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"bzort",               new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
			};

			//-------------------------------------------------
			eFelder = tabFelderDef;
			//-------------------------------------------------

			elBerEdit_Main = ExeStart.DDvbkenn._vb_eblz;
			
			//-------------------------------------------------
			fInit();
		}
	}
}
