/*
 * Returns a fixed query for prerrconn rows of type CON whose pectTime lies between thirty days ago
 * and one day ahead, ordered by xsatzid.
 */
using zaldeTra;

namespace pelveRel.DorteRex.DDRForView
{
    class DDRVinerrcon : DDRV000
    {
        public DDRVinerrcon()
        {
            base.aSqlTabellen = new string[] {
                "inerrcon"
            };
        }

        protected override string fBuildSqlSelect()
        {
            string selection = $@"
SELECT * 
FROM prerrconn WITH(NOLOCK) 
WHERE pecart = 'CON' AND pectTime BETWEEN GETDATE() - 30 AND GETDATE() + 1
ORDER BY xsatzid";

            return selection;
        }

    }
}
