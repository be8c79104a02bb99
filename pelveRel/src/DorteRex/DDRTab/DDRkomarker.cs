/*
 * Configures the reader for komarker and splits the komafunc bit field into six BIT columns.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkomarker : DDR000
    {
        public DDRkomarker() 
            : base("", "", "")
        {
            ecDbTabName = "komarker";
            fInit(new DDWkomarker());

            // Each mask tests one bit, so a komafunc of 5 (binary 101) gives komafunc_0 = 1,
            // komafunc_2 = 1 and 0 in the other four.
            this.ecSelectZusFields = @"
CAST(komafunc & 1 as BIT) as komafunc_0,
CAST(komafunc & 2 as BIT) as komafunc_1,
CAST(komafunc & 4 as BIT) as komafunc_2,
CAST(komafunc & 8 as BIT) as komafunc_3,
CAST(komafunc & 16 as BIT) as komafunc_4,
CAST(komafunc & 32 as BIT) as komafunc_5
";
            this.ecSelectZusTables = "komarker";
        }
    }
}
