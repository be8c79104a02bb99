/*
 * Lists iaheader entries visible to the current work groups. An entry matches if its type-3
 * iadetail rows name one of the groups in DDdspath._dWorkGruppe, or if it has no type-3 rows at
 * all.
 */
using pelveRel.DDFactory;
using System.Linq;

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVliinfo : DDRV000 {
        public DDRVliinfo() {
            aSqlTabellen = new[] { "iaheader" };
        }
        protected override string fBuildSqlSelect() {
            string inList = string.Empty;
            ExeStart.DDdspath._dWorkGruppe.ToList().ForEach(x => {
                inList += ", " + SqlFuncString.CharExp(x);
            });
            // Stripping the first ", " leaves a plain list. The '' fallback keeps IN()
            // syntactically valid, so with no groups only entries without type-3 rows match.
            inList = (inList.Length >= 2) ? inList.Remove(0, 2) : "''";     // gleich '' wenn Liste leer (nur ', ' vorhanden)

            string cSqlSelect = $@"
SELECT ihnr, ihname, ihkat, ihdate
FROM iaheader WITH(NOLOCK)
WHERE (EXISTS (SELECT * FROM iadetail WITH(NOLOCK) WHERE ianr = ihnr AND iatyp = 3 AND iawsname IN({inList}))
OR NOT EXISTS (SELECT * FROM iadetail WITH(NOLOCK) WHERE ianr = ihnr AND iatyp = 3))
ORDER BY ihnr
";
            return cSqlSelect;
        }
    }
}
