/*
 * Reads liefwkz with texts from koherst, kobea, kowaeh, two koekupd lookups, the lief address and
 * ael. Every joined column falls back to '' or 0 through ISNULL.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRliefwkz : DDR000
    {
        public DDRliefwkz()
            : base("", "", "")
        {
            ecDbTabName = "liefwkz";
            fInit(new DDWliefwkz());

            this.ecSelectZusTables = "koherst, kowaeh, kobea, adressen, ael";
            // lwbetragsave is selected as a DEC(19, 4) zero in every row.
            this.ecSelectZusFields = "ISNULL(koherst.kohtext, '') AS kohtext, ISNULL(kobea.kobname, '') AS kobname, ISNULL(kowaeh.koutext, '') AS koutext, ISNULL(koekupd1.koeutext, '') as koeutext1, ISNULL(koekupd2.koeutext, '') as koeutext2, ISNULL(adressen.adname2, '') AS adname2, ISNULL(ael.aranummer, 0) AS aranummer, ISNULL(ael.arben, '') AS arben, CAST(0 AS DEC(19, 4)) AS lwbetragsave";
            // The two koekupd aliases look up lwukey1 and lwukey2 under the same DDman.cKoEkUpd
            // key and give koeutext1 and koeutext2.
            this.ecSelectZusJoin = DDTabJoin.LeftJoin_Liefwkz_Koherst + " " + DDTabJoin.LeftJoin_Liefwkz_Kobea + " " + DDTabJoin.LeftJoin_LiefWkz_Kowaeh + @" LEFT JOIN koekupd AS koekupd1 WITH(NOLOCK) ON koekupd1.koeukey = lwukey1 AND koekupd1.koeumankey = " + ExeStart.DDman.cKoEkUpd + @" LEFT JOIN koekupd AS koekupd2 WITH(NOLOCK) ON koekupd2.koeukey = lwukey2 AND koekupd2.koeumankey = " + ExeStart.DDman.cKoEkUpd + " " + DDTabJoin.LeftJoin_Liefwkz_Lief + " " + DDTabJoin.LeftJoin_Lief_Adressen + " " + DDTabJoin.LeftJoin_LiefWkz_Ael;
        }
    }
}
