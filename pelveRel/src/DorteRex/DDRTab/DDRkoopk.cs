/*
 * Configures the reader for koopk and exposes the two low bits of kokeinleifsp as BIT columns: a
 * value of 3 sets both, and 2 sets only kokeinleifsp_1.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkoopk : DDR000
    {
        public DDRkoopk()
            : base("", "", "")
        {
            ecDbTabName = "koopk";
            fInit(new DDWkoopk());

            this.ecSelectZusFields = @"
CAST(kokeinleifsp & 1 as BIT) as kokeinleifsp_0,
CAST(kokeinleifsp & 2 as BIT) as kokeinleifsp_1
";
            this.ecSelectZusTables = "koopk, fffelder";
        }
    }
}
