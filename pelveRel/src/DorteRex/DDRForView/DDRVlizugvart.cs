/*
 * Returns kovart rows with the selection column, kovnummer and kotext, limited to kovmankey =
 * ExeStart.DDman.cVersandArt and without ORDER BY.
 */
namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>Versandarten lt. Browse 'ZuGvart'.</summary>
    internal sealed class DDRVlizugvart : DDRV000
    {
        /// <summary>Konstruktor(en).</summary>
        public DDRVlizugvart()
        {
            aSqlTabellen = new string[]
            {
                "Kovart"
            };
        }

        /// <summary>liefert fBuildSqlSelect.</summary>
        protected override string fBuildSqlSelect()
        {
            string ret = @"
 SELECT " + DDconst.SelectionSqlColumnExpression + @",kovnummer,kotext
 FROM Kovart WITH(NOLOCK)
 WHERE kovmankey = " + ExeStart.DDman.cVersandArt;
            return ret;
        }
    }
}
