/*
 * Reads kosellout inner-joined to ael on soidnr. It adds ael fields and a count of other kosellout
 * rows with the same soidnr, soaelmankey and soherst. fTableKalkulieren turns artyp into a
 * labelled text and sets cDoppCount to a warning when that count is above zero.
 */
using pelveRel.Linq;
using System.Data;
using dnI18n.Properties;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkosellout : DDR000
    {
        public DDRkosellout() : base()
        {
            ecDbTabName = "kosellout";
            fInit(new DDWrite.DDWTab.DDWkosellout());
            // Comparing xsatzid excludes the row itself, so two rows with equal keys each get a
            // count of 1, and a unique row gets 0.
            ecSelectZusFields = @" aranummer, " + DDTabIsnull.Ael_Arben_WsDatenInSprache + @", artyp, " + DDTabIsnull.Ael_ArtypAranummer + @", 
 ISNULL((SELECT COUNT(*) 
 FROM kosellout as xDoppel WITH(NOLOCK)
 WHERE 
 xDoppel.xsatzid != kosellout.xsatzid and 
 xDoppel.soidnr = kosellout.soidnr and 
 xDoppel.soaelmankey = kosellout.soaelmankey and 
 xDoppel.soherst = kosellout.soherst), 0) AS xDoppCount, '' AS cDoppCount";
            ecSelectZusTables = "ael, fffelder";
            ecSelectZusJoin = " INNER JOIN ael WITH(NOLOCK) ON aridnr = soidnr";
        }

        public override void fTableKalkulieren(DataTable oTable)
        {
            // Any artyp other than "A", including null, gets the E label. The column is
            // overwritten, so the raw code is gone after this runs.
            oTable.Update(x => x["artyp"] = x.Field<string>("artyp") == "A" ? "A - " + Resources._tcbartikel : "E - " + Resources._tcbersatzteile);
            // cDoppCount stays empty for rows without duplicates.
            oTable.Update(x => x["cDoppCount"] = x.Field<int>("xDoppCount") > 0 ? "Doppelte Zeile für Artikel+Hersteller" : string.Empty);
        }
    }
}
