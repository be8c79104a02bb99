/*
 * Summarises vstofnl per country (tofnlland): the postcode range as text such as "1000 - 9999",
 * the largest tofnlcode, and countries with the most rows first.
 */
namespace pelveRel.DorteRex.DDRForView
{
    internal sealed class DDRVlivstofnl : DDRV000
    {
        public DDRVlivstofnl() : base()
        {
            aSqlTabellen = new string[] { "vstofnl" };
        }
        protected override string fBuildSqlSelect()
        {
            string xSql = @"
SELECT tofnlland, TRIM(STR(MIN(tofnlplz))) + ' - ' + TRIM(STR(MAX(tofnlplz))) AS tofnlplz, MAX(tofnlcode) AS tofnlcode
FROM vstofnl
GROUP BY tofnlland
ORDER BY count(*) DESC";
            return xSql;
        }
    }
}
