/*
 * Lists each active kowaeh entry with its newest kowaeh2 row. The derived table tmpMax finds the
 * latest koudatum2 per key, and the second join fetches that row's unit, decimals and rate;
 * several rows sharing that latest date all appear.
 */
namespace pelveRel.DorteRex.DDRForView
{
    internal sealed class DDRVliwaeh : DDRV000
    {
        public DDRVliwaeh() : base()
        {
            aSqlTabellen = new string[] { "KOWAEH", "KOWAEH2" };
        }
        protected override string fBuildSqlSelect()
        {
            string xSql = @"
SELECT kowaeh.koukey, kowaeh.koutext, kowaeh2.koudatum2, kowaeh2.koueinh2 AS koueinh, 
kowaeh2.koudez2 AS koudez, kowaeh2.koukurs2 AS koukurs, kowaeh2.xsatzid
FROM kowaeh WITH(NOLOCK)
INNER JOIN (
SELECT koukey2, MAX(koudatum2) AS xMaxDatum
FROM kowaeh2 WITH(NOLOCK)
GROUP BY koukey2) AS tmpMax ON kowaeh.koukey = tmpMax.koukey2
INNER JOIN kowaeh2 WITH(NOLOCK) ON kowaeh2.koukey2 = tmpMax.koukey2 AND kowaeh2.koudatum2 = tmpMax.xMaxDatum
WHERE kowaeh.kounoaktiv = 0";
            return xSql;
        }
    }
}
