/*
 * Lists the repben entries with rbtyp 43 and rbstandard 0, ordered by rbnummer.
 */
namespace pelveRel.DorteRex.DDRForView
{
    internal sealed class DDRVlirepben : DDRV000
    {
        public DDRVlirepben() => aSqlTabellen = new string[] { "repben" };
        protected override string fBuildSqlSelect()
        {
            return $@"
 SELECT * FROM repben WITH(NOLOCK)
 WHERE rbtyp = {SqlFuncString.CharExp(43)} and rbstandard = 0
 ORDER BY rbnummer";
        }
    }
}
