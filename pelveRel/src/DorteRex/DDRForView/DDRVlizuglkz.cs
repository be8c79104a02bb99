/*
 * Returns every kolandkz row with the selection column, lkzlandkz and lkzland, with no filter and
 * no ORDER BY, so the row order is left to the database.
 */
namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>Länderkennzeichen lt. Browse 'LZuGlkz'.</summary>
    internal sealed class DDRVlizuglkz : DDRV000
    {
        /// <summary>Konstruktor(en).</summary>
        public DDRVlizuglkz()
        {
            aSqlTabellen = new string[]
            {
                "Kolandkz"
            };
        }

        /// <summary>Liefert fBuildSqlSelect.</summary>
        protected override string fBuildSqlSelect()
        {
            string ret = @"
 SELECT " + DDconst.SelectionSqlColumnExpression + @",lkzlandkz,lkzland
 FROM kolandkz WITH(NOLOCK)";
            return ret;
        }
    }
}
