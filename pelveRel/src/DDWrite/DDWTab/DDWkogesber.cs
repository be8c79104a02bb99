
// =========================================================
namespace pelveRel.DDWrite.DDWTab
// =========================================================
{
	/// <summary>
	/// Definition der Tabelle kogesber
	/// </summary>
	internal sealed class DDWkogesber : DDW000
	{
		// Konstruktor
		public DDWkogesber()
		{
			ecDbTabName = "kogesber";
			// kogkenn is the single integer primary key, and rows are further separated by
			// kogmankey.
			ecPrimKeyFeldName1 = "kogkenn";
			ecManKeyFeldName = "kogmankey";
			// The manager-key value comes from nGeschaeftsbereiche and must be set before the
			// field list, because the kogmankey definition takes enManKeyWert as an argument.
			enManKeyWert = ExeStart.DDman.nGeschaeftsbereiche;

			//--- Die Felder
			DDtabFelderDef tabFelderDef = new DDtabFelderDef
			{
				{"kogkenn",		new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kogmankey",	new DDfeldDef("I", 0, 0, 0, 0, "", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false)},
				{"kogtext",		new DDfeldDef("C", 30, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)}
			};
			//-------------------------------------------------
			eFelder = tabFelderDef;
			//-------------------------------------------------

			// FremdKeys
			DDtabFeldListe fremdKeys = new DDtabFeldListe
			{
				{"ael", "argesber", "", 0}
			};
			// Only one foreign-key pair is registered: column argesber of table ael.
			eFremdKeys = fremdKeys;
			//-------------------------------------------------

			elBerEdit_Main = ExeStart.DDvbkenn._vb_egesber;
			
			//-------------------------------------------------
			fInit();
		}
	}
}
