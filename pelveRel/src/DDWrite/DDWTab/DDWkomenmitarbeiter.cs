
/*
 * Defines the komenmitarbeiter table with the single key field komemebeanr, plus dates, L flags
 * and a comment field. Unlike the neighbouring tables, it sets no editing or definition flag
 * before fInit.
 */
namespace pelveRel.DDWrite.DDWTab
{
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	internal sealed class DDWkomenmitarbeiter : DDW000
	{
        public DDWkomenmitarbeiter()
		{
			        ecDbTabName = "komenmitarbeiter";
            ecPrimKeyFeldName1 = "komemebeanr";


            DDtabFelderDef FelderList = new DDtabFelderDef();
            // komemebeanr is the only key part and names kobea as its related table.
            FelderList.Add("komemebeanr", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNeed, false, 1, -1, false, false, false, false, "kobea"));
            // komemezapbez links to komearbprofil, whose key komezapbez is also C 50, so the two
            // lengths match.
            FelderList.Add("komemezapbez", new DDfeldDef("C", 50, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false, "komearbprofil"));
            FelderList.Add("komemegebdatum", new DDfeldDef("D", 0, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false));
            FelderList.Add("komemeeintrittdatum", new DDfeldDef("D", 0, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false));
            FelderList.Add("komemegleitzeituernahme", new DDfeldDef("N", 9, 2, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false));
            FelderList.Add("komemeistschwerbehindert", new DDfeldDef("L", 0, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false));
            FelderList.Add("komemeistraucher", new DDfeldDef("L", 0, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false));
            FelderList.Add("komenistadmin", new DDfeldDef("L", 0, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false));

            FelderList.Add("komemeaustrittdatum", new DDfeldDef("D", 0, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false));
            FelderList.Add("komemegueltigdatum", new DDfeldDef("D", 0, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false));
            // komenmekommentar is the only M field and the only one with length -1.
            FelderList.Add("komenmekommentar", new DDfeldDef("M", -1, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false));

            eFelder = FelderList;

            fInit();
		}
        
	}
}
