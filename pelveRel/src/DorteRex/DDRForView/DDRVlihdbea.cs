/*
 * Selects hdbea numbers with their archive flag and the joined kobname; parameter 1 equal to 1
 * keeps only rows with hbbarchiv 0, and any other value returns all rows.
 */
using zaldeTra;

namespace pelveRel.DorteRex.DDRForView
{
    sealed class DDRVlihdbea : DDRV000
    {
        public DDRVlihdbea()
        {
            base.aSqlTabellen = new string[] {
                "hdbea"
            };
        }

        protected override string fBuildSqlSelect()
        {
            bool isAttrOn = base.fGetParameterValue<int>(1) == 1;

            string firstCase = isAttrOn ? $@"WHERE hbbarchiv = 0" : "";

            string selection = $@"
SELECT hbbnummer, hbbarchiv, kobea.kobname 
FROM hdbea WITH(NOLOCK) 
" + DDTabJoin.LeftJoin_Hdbea_Kobea + @" 
" + firstCase;

            return selection;
        }

    }
}
