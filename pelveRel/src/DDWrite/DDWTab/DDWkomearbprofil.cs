/*
 * Defines the komearbprofil table, keyed by the 50-character komezapbez, with seven N 9,2 fields
 * and two time fields checked as ZEIT. Editing is allowed only when the admin check on the current
 * user returns true. A row check rejects a core-time start that is later than its end.
 */
using System;
using System.Data;
using pelveRel.DorteRex.DDRTab;

namespace pelveRel.DDWrite.DDWTab
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    internal sealed class DDWkomearbprofil : DDW000
    {
        public DDWkomearbprofil()
        {
            ecDbTabName = "komearbprofil";
            ecPrimKeyFeldName1 = "komezapbez";
            // i is passed as the fifth argument of all seven N fields, so changing it changes them
            // together.
            int i = 24;
            DDtabFelderDef FelderList = new DDtabFelderDef();
            FelderList.Add("komezapbez", new DDfeldDef("C", 50, 0, 0, 0, PruefID.NeedValue, false, 1, -1, false, false, false, false));
            FelderList.Add("komezapmomax", new DDfeldDef("N", 9, 2, 0, i, PruefID.NoNeed, false, 0, -1, false, false, false, false));
            FelderList.Add("komezapdimax", new DDfeldDef("N", 9, 2, 0, i, PruefID.NoNeed, false, 0, -1, false, false, false, false));
            FelderList.Add("komezapmimax", new DDfeldDef("N", 9, 2, 0, i, PruefID.NoNeed, false, 0, -1, false, false, false, false));
            FelderList.Add("komezapdomax", new DDfeldDef("N", 9, 2, 0, i, PruefID.NoNeed, false, 0, -1, false, false, false, false));
            FelderList.Add("komezapfrmax", new DDfeldDef("N", 9, 2, 0, i, PruefID.NoNeed, false, 0, -1, false, false, false, false));
            FelderList.Add("komezapsamax", new DDfeldDef("N", 9, 2, 0, i, PruefID.NoNeed, false, 0, -1, false, false, false, false));
            FelderList.Add("komezapsomax", new DDfeldDef("N", 9, 2, 0, i, PruefID.NoNeed, false, 0, -1, false, false, false, false));

            FelderList.Add("komezapkerneingleit", new DDfeldDef("C", 0, 0, 0, 0, "ZEIT", false, 0, -1, false, false, false, false));
            FelderList.Add("komezapkernausgleit", new DDfeldDef("C", 0, 0, 0, 0, "ZEIT", false, 0, -1, false, false, false, false));

            eFelder = FelderList;
            // The admin check runs once, when the object is built, so a later change to the user's
            // admin flag applies only to a new instance.
            elBerEdit_Main = (bool)new DDRkomenmitarbeiter().CheckIfCurrentUserIsAdmin();
            fInit();
        }

        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            DDretPruefListe ret = new DDretPruefListe();

            TimeSpan kernZeit_von_gleit;
            // A value that fails to parse leaves its TimeSpan at zero, so an empty start never
            // raises the error, while a set start with an unparsable end does.
            var success1 = TimeSpan.TryParse(oRow.GetSmallTime("komezapkerneingleit"), out kernZeit_von_gleit);

            TimeSpan kernZeit_bis_gleit;
            var success2 = TimeSpan.TryParse(oRow.GetSmallTime("komezapkernausgleit"), out kernZeit_bis_gleit);

            // Example: a start of 08:30 and an end of 07:45 compare as greater, so the error is
            // attached to komezapkerneingleit. Equal times pass.
            if (kernZeit_von_gleit > kernZeit_bis_gleit)
            {
                ret.fAddFeldFehlerText(ecDbTabName, "komezapkerneingleit", "Kernarbeitszeit von > bis");
            }

            return ret;
        }
    }
}
