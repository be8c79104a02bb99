/*
 * Reads liefabau with lief, ael, kobea and two koekupd lookups. It filters by lfaliefnr, lfaaridnr
 * or both, depending on which of the two filter values parse to positive numbers.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;
using ExeStart;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRliefabau : DDR000
    {
        public DDRliefabau(string filterWert1 = "", string filterWert2 = "")
            : base("", "", "")
        {
            ecDbTabName = "liefabau";
            fInit(new DDWliefabau());
            // Values that do not parse become 0. The three cases below exclude each other, so at
            // most one condition is appended, and none when both values are 0.
            int.TryParse(filterWert1, out int nAuflNummer);
            int.TryParse(filterWert2, out int nAelIdNr);
            if (nAelIdNr > 0 && nAuflNummer == 0)
            {
                ecZusatzFilterWhere = ecZusatzFilterWhere + "lfaaridnr=" + SqlFuncString.CharExp(nAelIdNr);
            }

            if (nAelIdNr == 0 && nAuflNummer > 0)
            {
                ecZusatzFilterWhere = ecZusatzFilterWhere + "lfaliefnr=" + SqlFuncString.CharExp(nAuflNummer);
            }

            // The filters ('12', '77') give lfaaridnr=<77> and lfaliefnr = <12>, while ('', '77')
            // gives only lfaaridnr=<77>; a negative value in either filter matches no case.
            if (nAelIdNr > 0 && nAuflNummer > 0)
            {
                ecZusatzFilterWhere = ecZusatzFilterWhere + "lfaaridnr=" + SqlFuncString.CharExp(nAelIdNr) + " and lfaliefnr = " + SqlFuncString.CharExp(nAuflNummer);
            }

            this.ecSelectZusFields = "aranummer, arben, artyp, lfnummer, isnull(kobname,space(20))as kobname, isnull(koekupd1.koeutext,space(40)) as koeutext1, isnull(koekupd2.koeutext,space(40)) as koeutext2";
            this.ecSelectZusTables = "lief, ael, kobea, koekupd, koekupd";
            // koekupd is joined twice, as koekupd1 for lfaukey and koekupd2 for lfaukey2. lief and
            // ael are inner joins, so rows without them are dropped, while kobea and koekupd are
            // left joins whose gaps ISNULL fills with spaces.
            this.ecSelectZusJoin = "inner join lief with(nolock)on lfnummer=lfaliefnr and lfmankey=" + DDman.nLief + " inner join ael with(nolock)on aridnr=lfaaridnr  left join kobea with(nolock)on kobnummer=lfabea and kobmankey=" + DDman.nBearbeiter + " left join koekupd as koekupd1 with(nolock) on koekupd1.koeukey=lfaukey and koekupd1.koeumankey=" + DDman.nKoEkUpd + " left join koekupd as koekupd2 with(nolock) on koekupd2.koeukey=lfaukey2 and koekupd2.koeumankey=" + DDman.nKoEkUpd;
        }

        public DDRliefabau() : this("", "")
        {
        }

        /// <summary>
        /// The argument is passed on as the supplier number; there is no article filter.
        /// </summary>
        public DDRliefabau(string filterWert1) : this(filterWert1, "")
        {
        }
    }
}
