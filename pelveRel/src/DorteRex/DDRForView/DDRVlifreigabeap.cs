/*
 * Lists the active contacts (panoaktiv = 0) of one customer, with the customer number taken from
 * search term 1. A UNION ALL joins the customer's own contacts (xSort 0, type 'KD') with those of
 * its active kundenan records (xSort 1, type 'AN'). Ordering by xSort then panummer puts the
 * customer's contacts first. After the query runs, fTableKalkulieren sets xselect to 1 on rows
 * whose paidentid appears in term 2.
 */
using System.Linq;
using pelveRel;
using pelveRel.DDFactory;
using pelveRel.Linq;
using System.Data;

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVlifreigabeap : DDRV000 {
        public DDRVlifreigabeap() {
            // The base class merges the field definitions of these tables, and of FFFELDER, to
            // type the adressen.* and adresspa.* columns.
            aSqlTabellen = new [] { "kunden", "adressen", "adresspa", "kundenan" };
        }
        protected override string fBuildSqlSelect() {
            // A missing or non-numeric term yields 0, so the query then filters on customer number
            // 0.
            var iKundennr = fGetParameterValue<int>(1);
            // krlfdnr is given as a constant 0 in the first half so that both halves of the UNION
            // ALL carry the same column list.
            var cSqlSelect = $@"
                SELECT 
                    {DDconst.SelectionSqlColumnExpression},
                    0 as xSort, 
                    'KD' as xTyp, 
                    0 as krlfdnr,
                    {DDTabIsnull.Adressen_Adname12},
                    {DDTabIsnull.Adressen_Ansprechpartner_Paname123},
                    adressen.*,
                    adresspa.*
                FROM kunden WITH(NOLOCK)
                    {DDTabJoin.InnerJoin_Kunden_Adressen} 
                    {DDTabJoin.InnerJoin_Kunden_Adresspa}
                WHERE
                    kdnummer = {SqlFuncString.CharExp(iKundennr)}
                    and panoaktiv = 0
                    AND kdmankey = {ExeStart.DDman.cKunden}
                UNION ALL 
                SELECT
                    {DDconst.SelectionSqlColumnExpression},
                    1 as xSort,
                    'AN' as xTyp,
                    krlfdnr,
                    {DDTabIsnull.Adressen_Adname12},
                    {DDTabIsnull.Adressen_Ansprechpartner_Paname123},
                    adressen.*,
                    adresspa.*
                FROM kundenan WITH(NOLOCK)
                    {DDTabJoin.InnerJoin_Kundenan_Adressen}
                    {DDTabJoin.InnerJoin_Kundenan_Adresspa}
                WHERE 
                    krnummer = {SqlFuncString.CharExp(iKundennr)}
                    AND krnoaktiv = 0 
                    AND panoaktiv = 0
                    AND krmankey = {ExeStart.DDman.cKunden}
                ORDER BY 
                    xSort,
                    panummer";
            return cSqlSelect;
        }
        protected override void fTableKalkulieren(ref DataTable oTable) {
            // Term 2 holds semicolon-separated ids; for example, "12;15" becomes the row filter
            // paidentid IN (12,15).
            var paidentid = fGetParameterValue<string>(2);
            if (!string.IsNullOrWhiteSpace(paidentid)) {
                var foundRows = oTable.Select("paidentid IN (" + GetContactIdsToSelect(paidentid) + ")");
                foundRows.ReplaceAll(
                    dataRow => dataRow["xselect"] = 1
                );
            }
        }

        /// <summary>
        /// Blank entries are dropped, so a trailing semicolon adds no empty item to the IN list.
        /// </summary>
        private string GetContactIdsToSelect(string ids) {
            return string.Join(",", Extensions.SplitAndTrim(ids, ';').Where(contactId => !string.IsNullOrWhiteSpace(contactId)).ToArray());
        }
    }
}
