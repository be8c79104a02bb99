/*
 * Lists kokatar categories with their text and the shared selection column, for kamankey equal to
 * DDman.nKatArtikel, ordered by kakat.
 */
using zaldeTra;

namespace pelveRel.DorteRex.DDRForView
{
    sealed class DDRVlikatar : DDRV000
    {
        public DDRVlikatar()
        {
            base.aSqlTabellen = new string[] {
                "kokatar"
            };
        }

        protected override string fBuildSqlSelect()
        {
            string selection = $@"
 SELECT {DDconst.SelectionSqlColumnExpression},
 kakat,
 katext
 FROM kokatar WITH(NOLOCK)
 WHERE kamankey = {ExeStart.DDman.nKatArtikel}
 ORDER BY kakat";

            return selection;
        }

    }
}
