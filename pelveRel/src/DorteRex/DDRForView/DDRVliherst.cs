/*
 * Returns every Koherst column plus the shared selection column expression, limited to rows whose
 * kohmankey equals DDman.nHersteller.
 */
using zaldeTra;

namespace pelveRel.DorteRex.DDRForView
{
    sealed class DDRVliherst : DDRV000
    {
        public DDRVliherst()
        {
            base.aSqlTabellen = new string[] {
                "Koherst"
            };
        }

        protected override string fBuildSqlSelect()
        {
            string selection = $@"
 SELECT *, {DDconst.SelectionSqlColumnExpression}
 FROM Koherst WITH(NOLOCK)
 WHERE kohmankey = {ExeStart.DDman.nHersteller}";

            return selection;
        }

    }
}
