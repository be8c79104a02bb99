/*
 * Lists inventory runs of the active mandant whose inkenn is X or 0, one row per date, warehouse,
 * inkenn, inkat and inart with the latest intime, sorted by the same columns.
 */
namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Description of DDRVininventur.
    /// </summary>
    internal sealed class DDRVininventur : DDRV000
    {
        public DDRVininventur()
        {
            aSqlTabellen = new string[] { "inventur" };
        }

        protected override string fBuildSqlSelect()
        {
            string sSql = $@"
SELECT indatum, inlager, inkenn, inkat, inart, MAX(intime) as intime
FROM inventur WITH(NOLOCK)
WHERE inkenn in ('X', '0')
AND inmankey = {ExeStart.DDman.cAktiverMandant}
GROUP BY indatum, inlager, inkenn, inkat, inart
ORDER BY indatum, inlager, inkenn, inkat, inart
";
            return sSql;
        }
    }
}
