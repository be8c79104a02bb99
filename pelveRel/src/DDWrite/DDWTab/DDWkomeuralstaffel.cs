/*
 * Defines komeuralstaffel, keyed by komeustafjahre, where komeustafbez must have a value. It can
 * be edited only when the current user passes the admin check of DDRkomenmitarbeiter.
 */
using pelveRel.DorteRex.DDRTab;


namespace pelveRel.DDWrite.DDWTab
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    internal sealed class DDWkomeuralstaffel : DDW000
    {
        public DDWkomeuralstaffel()
        {
            ecDbTabName = "komeuralstaffel";
            ecPrimKeyFeldName1 = "komeustafjahre";

            DDtabFelderDef FelderList = new DDtabFelderDef();
            FelderList.Add("komeustafjahre", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNeed, false, 1, -1, false, false, false, false ));
            FelderList.Add("komeustafurltage", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false ));
            FelderList.Add("komeustafbez", new DDfeldDef("C", 50, 0, 0, 0, PruefID.NeedValue, false, 0, -1, false, false, false, false));
            eFelder = FelderList;
            // This is the same admin check that komearbprofil uses, evaluated once per instance.
            elBerEdit_Main = (bool)new DDRkomenmitarbeiter().CheckIfCurrentUserIsAdmin();
            fInit();
        }
    }
}
