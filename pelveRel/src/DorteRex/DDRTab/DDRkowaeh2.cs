/*
 * Reads kowaeh2 with koutext, kouewu and koraprun from kowaech; the inner join drops rows that
 * have no match.
 */
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkowaeh2 : DDR000
    {
        public DDRkowaeh2() : base("", "", "")
        {
            ecDbTabName = "kowaeh2";
            ecSelectZusFields = " koutext,kouewu,koraprun";
            ecSelectZusTables = "kowaech";
            ecSelectZusJoin = @"
" + DDTabJoin.InnerJoin_Kowaeh2_Kowaeh;
        }
    }
}
