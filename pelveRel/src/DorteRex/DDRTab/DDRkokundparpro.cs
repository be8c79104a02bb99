/*
 * Reads kokundparpro and adds ael fields through a left join on kuppidnr. The constructors build
 * an optional where clause from up to two filter values joined with AND. The shorter constructors
 * pass empty strings, which add no condition.
 */
using System.Collections.Generic;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkokundparpro : DDR000
    {
        public DDRkokundparpro() : this("", "")
        {
        }

        public DDRkokundparpro(string filterWert1) : this(filterWert1, "")
        {
        }

        public DDRkokundparpro(string filterWert1, string filterWert2) : base()
        {
            ecDbTabName = "kokundparpro";
            fInit(new DDWrite.DDWTab.DDWkokundparpro());
            var list = new List<string>();
            // Only a whole number above zero filters by kuppkdnummer; for example, "0", "-5" or
            // "abc" are ignored.
            if (int.TryParse(filterWert1, out int nKdNummer) && nKdNummer > 0)
            {
                list.Add(string.Format("kuppkdnummer = {0}", SqlFuncString.CharExp(nKdNummer)));
            }

            // A blank second value adds no kuppkz condition.
            if (!string.IsNullOrWhiteSpace(filterWert2))
            {
                list.Add(string.Format("kuppkz = {0}", SqlFuncString.CharExp(filterWert2, false)));
            }

            // When there are no conditions, ecZusatzFilterWhere stays unset and all rows are read.
            if (list.Count > 0)
            {
                ecZusatzFilterWhere = list.JoinToAnd();
            }

            ecSelectZusFields = DDTabIsnull.Ael_ArtypAranummer + ", " + DDTabIsnull.Ael_Arben_WsDatenInSprache;
            ecSelectZusTables = "ael, fffelder";
            ecSelectZusJoin = "LEFT JOIN ael WITH(NOLOCK) ON aridnr = kuppidnr";

        }
    }
}
