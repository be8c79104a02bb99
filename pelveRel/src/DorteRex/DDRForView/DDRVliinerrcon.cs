/*
 * Supplies the SQL for a view of "CON" entries in "prerrconn", ordered by "xsatzid".
 */
namespace pelveRel.DorteRex.DDRForView
{
    internal class DDRVliinerrcon : DDRV000
    {
        public DDRVliinerrcon()
            => aSqlTabellen = new string[] { "inerrcon" };

        protected override string fBuildSqlSelect()
        {
            // "GETDATE() - 30" and "GETDATE() + 1" shift by days, so the window spans thirty days
            // back to one day ahead.
            var cRetSqlSelect = @$"
SELECT * 
FROM prerrconn WITH(NOLOCK) 
WHERE pecart = 'CON' AND pectTime BETWEEN GETDATE() - 30 AND GETDATE() + 1
ORDER BY xsatzid";
            return cRetSqlSelect;
        }
    }
}
