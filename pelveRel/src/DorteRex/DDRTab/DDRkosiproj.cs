/*
 * Reads kosiproj inner-joined to ael on siidnr, so rows without an ael match drop out.
 * fTableKalkulieren replaces the artyp code with "A - " or "E - " followed by a resource text.
 */
using pelveRel.Linq;
using ExeStart;
using System.Data;
using dnI18n.Properties;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkosiproj : DDR000
    {
        public DDRkosiproj() : base()
        {
            ecDbTabName = "kosiproj";
            fInit(new DDWrite.DDWTab.DDWkosiproj());
            ecSelectZusFields = " aranummer, " + DDTabIsnull.Ael_Arben_WsDatenInSprache + @", artyp, " + DDTabIsnull.Ael_ArtypAranummer;
            ecSelectZusTables = "ael";
            ecSelectZusJoin = " INNER JOIN ael WITH(NOLOCK) ON aridnr = siidnr";
        }

        public override void fTableKalkulieren(DataTable oTable)
        {
            // Anything other than "A", including null, gets the E label.
            oTable.Update(x => x["artyp"] = x.Field<string>("artyp") == "A" ? "A - " + Resources._tcbartikel : "E - " + Resources._tcbersatzteile);
        }
    }
}
