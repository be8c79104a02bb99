/*
 * Defines kosellkat, keyed by the C 50 soukz, with soumankey holding the active mandant. It also
 * registers the sokalkkatkz column of kosellout as a foreign key to this table.
 */
namespace pelveRel.DDWrite.DDWTab
{
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	internal sealed class DDWkosellkat : DDW000
	{
        public DDWkosellkat()
		{
			        ecDbTabName = "kosellkat";
            ecPrimKeyFeldName1 = "soukz";

            ecManKeyFeldName = "soumankey";
            enManKeyWert = ExeStart.DDman.nAktiverMandant;

            DDtabFelderDef FelderList = new DDtabFelderDef();
            FelderList.Add("soukz", new DDfeldDef("C", 50, 0, 0, 0, PruefID.NeedValue, false, 1, -1, false, false, false, false ));
            FelderList.Add("soumankey", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNegNoNeed, false, 2, enManKeyWert, false, false, false, false));
            eFelder = FelderList;


            DDtabFeldListe FremdKeyList = new DDtabFeldListe();
            // sokalkkatkz in kosellout is also C 50 and names kosellkat, so the link is declared
            // on both tables.
            FremdKeyList.Add(new DDtabFeldPaar("kosellout", "sokalkkatkz", "", 0));

            eFremdKeys = FremdKeyList;


            elBerNichtDefiniert = true;

            fInit();
		}
    }
}
