
/*
 * Lists kokatkd categories with their text and the shared selection column, for kamankey equal to
 * DDman.cKatKunden, ordered by kakat.
 */
namespace pelveRel.DorteRex.DDRForView
{
    sealed class DDRVlikatkd : DDRV000
    {
        public DDRVlikatkd()
        {
            base.aSqlTabellen = new string[] {
                "kokatkd"
            };
        }

        protected override string fBuildSqlSelect()
        {
            string selection = $@"
 SELECT {DDconst.SelectionSqlColumnExpression}, kakat, katext
 FROM kokatkd WITH(NOLOCK)
 WHERE kamankey = {ExeStart.DDman.cKatKunden}
 ORDER by kakat";

            return selection;
        }

    }
}
