/*
 * Lists kobelsperr rows with an empty kobspberecht or whose comma-separated kobspberecht contains
 * this workstation.
 */
using zaldeTra;
using System;

namespace pelveRel.DorteRex.DDRForView
{
    sealed class DDRVlibelsperr : DDRV000
    {
        public DDRVlibelsperr()
        {
            base.aSqlTabellen = new string[] {
                "kobelsperr"
            };
        }

        protected override string fBuildSqlSelect()
        {
            // Commas around both sides make LIKE match whole entries only, so WS1 does not match
            // WS10; quotes in the name are doubled.
            string selection = $@"
SELECT * FROM kobelsperr WITH(NOLOCK) WHERE kobspberecht = '' OR ',' + RTRIM(kobspberecht) + ',' LIKE '%,{ExeStart.DDdspath._dWorkStation.TrimAll().Replace("'", "''")},%'
ORDER BY kobspkey";

            return selection;
        }
    }
}
