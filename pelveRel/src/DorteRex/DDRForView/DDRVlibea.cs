/*
 * Builds the query for kobea records with kobarchiv other than 1 and the kobmankey of
 * ExeStart.DDman.cBearbeiter, ordered by kobnummer, with the shared selection column first.
 */
using pelveRel.Linq;

namespace pelveRel.DorteRex.DDRForView
{
    internal sealed class DDRVlibea : DDRV000
    {
        public DDRVlibea () : base()
        {
            this.aSqlTabellen = new string[] { "kobea" };
        }

        protected override string fBuildSqlSelect()
        {
            string tsSuchbedingung = $@"
 SELECT " + DDconst.SelectionSqlColumnExpression + $@",kobnummer, kobname, kobvname
 FROM kobea WITH(NOLOCK)
 WHERE kobarchiv <> 1 AND  kobmankey = {ExeStart.DDman.cBearbeiter}
 ORDER BY kobnummer";
            return tsSuchbedingung;
        }
    }
}
