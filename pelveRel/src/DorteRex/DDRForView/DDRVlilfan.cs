/*
 * Builds the SQL for a list of active liefan rows joined to their adressen data, filtered by the
 * search terms in ecSuchBegriffe and by the company key in ExeStart.DDman.cLief, sorted by
 * lalfdnr.
 */
namespace pelveRel.DorteRex.DDRForView
{
    internal sealed class DDRVlilfan : DDRV000
    {
        public DDRVlilfan() : base()
        {
            aSqlTabellen = new string[] { "liefan", "adressen", "fffelder" };
        }
        protected override string fBuildSqlSelect()
        {
            string xSuchBegriffe = string.Empty;
            string xWhere = string.Empty;

            // Element 0 of the search terms adds a laakenn filter only when it is not blank;
            // element 1, if present, gives the lanummer value that every result must match.
            if (ecSuchBegriffe != null)
            {
                if (ecSuchBegriffe.Length != 0)
                {
                    if (!string.IsNullOrWhiteSpace(ecSuchBegriffe[0]))
                    {
                        xWhere += " and laakenn = " + SqlFuncString.CharExp(ecSuchBegriffe[0], false);
                    }
                }
                if (ecSuchBegriffe.Length > 1)
                {
                    xSuchBegriffe = ecSuchBegriffe[1];
                }
            }

            string xSql = @"
SELECT
laakenn,
lalfdnr,
adanummer,
" + DDTabIsnull.Adressen_Adname123 + @",
adstrasse,
adplz,
adort,
" + DDTabIsnull.Adressen_AdplzOrt + @"
FROM liefan WITH(NOLOCK)
" + DDTabJoin.InnerJoin_Liefan_Adressen + @"
WHERE lanummer = " + SqlFuncString.CharExp(xSuchBegriffe, false) + @"
and lanoaktiv = 0
" + xWhere + @"
AND lamankey = " + ExeStart.DDman.cLief + @"
ORDER BY laLFDNR 
";
            return xSql;
        }
    }
}
