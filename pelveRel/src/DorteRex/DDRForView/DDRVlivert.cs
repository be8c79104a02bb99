/*
 * Lists the Kobea rows whose kobmankey equals ExeStart.DDman.cBearbeiter, ordered by kobnummer,
 * with the shared selection column first.
 */
namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>Kostenstellen lt. Browse 'Lvart'.</summary>
    internal sealed class DDRVlivert : DDRV000
    {
        /// <summary>Konstruktor(en).</summary>
        public DDRVlivert()
        {
            aSqlTabellen = new string[]
            {
                "Kobea"
            };
        }

        /// <summary>Liefert fBuildSqlSelect.</summary>
        protected override string fBuildSqlSelect()
        {
            // (1 ^ kobarchiv) is a bitwise XOR that turns 1 into 0 and 0 into 1, so the flag comes
            // back inverted under its own name.
            string ret = @"
SELECT " + DDconst.SelectionSqlColumnExpression + @",
kobnummer,
kobname,
kobvname,
(1 ^ kobarchiv) AS kobarchiv
FROM kobea WITH(NOLOCK)
WHERE kobmankey = " + ExeStart.DDman.cBearbeiter + @"
ORDER BY kobnummer";
            return ret;
        }
    }
}
