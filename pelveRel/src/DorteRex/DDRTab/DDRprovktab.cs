/*
 * Reads provktab with the kobea name, a pbart shifted down by one, a constant xpbnummer of 0 and
 * the sum of the twelve PBZIEL columns.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRprovktab : DDR000
    {
        public DDRprovktab()
            : base("", "", "")
        {
            ecDbTabName = "provktab";
            fInit(new DDWprovktab());

            // xpbart shifts pbart down by one, so a stored 1 becomes 0; if any PBZIEL value is
            // NULL, the SQL sum zielsumme is NULL.
            this.ecSelectZusFields = "ISNULL(kobea.kobname, '') AS kobname, CAST(provktab.pbart AS INT) - 1 as xpbart, 0 as xpbnummer, (PBZIEL1 + PBZIEL2 + PBZIEL3 + PBZIEL4 + PBZIEL5 + PBZIEL6 + PBZIEL7 + PBZIEL8 + PBZIEL9 + PBZIEL10 + PBZIEL11 + PBZIEL12) as zielsumme";
            this.ecSelectZusTables = "kobea, fffelder";
            this.ecSelectZusJoin = DDTabJoin.LeftJoin_Provktab_Kobea;
        }
    }
}
