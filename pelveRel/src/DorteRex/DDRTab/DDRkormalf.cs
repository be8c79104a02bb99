/*
 * Configures the reader for kormalf and pulls in ael, aelsprach, koherst and two lief/adressen
 * lookups through left joins. A kormalf row is kept even when a lookup is missing, and the ISNULL
 * expressions fill the gaps.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkormalf : DDR000
    {
        public DDRkormalf()
            : base("", "", "")
        {
            ecDbTabName = "kormalf";
            fInit(new DDWkormalf());

            this.ecSelectZusFields = @"
" + DDTabIsnull.Ael_Artyp + @",
" + DDTabIsnull.Ael_Aranummer + @",
" + DDTabIsnull.Aelsprach_Arben + @",
" + DDTabIsnull.Adressen_Adname2 + @",
" + DDTabIsnull.Koherst_Kohtext + @",
" + DDTabIsnull.Adressen_Adname2_xRmaName + @"
";
            this.ecSelectZusTables = "ael, adressen, koherst, fffelder";
            // lief and adressen are joined twice, once plain and once in the Rma form, which
            // matches the two adname2 expressions selected above.
            this.ecSelectZusJoin = @"
" + DDTabJoin.LeftJoin_Kormalf_Ael + @" 
" + DDTabJoin.LeftJoin_Ael_Aelsprach + @"
" + DDTabJoin.LeftJoin_Kormalf_Koherst + @"
" + DDTabJoin.LeftJoin_Kormalf_Lief + @"
" + DDTabJoin.LeftJoin_Lief_Adressen + @"
" + DDTabJoin.LeftJoin_Kormalf_Lief_Rma + @"
" + DDTabJoin.LeftJoin_Lief_Adressen_Rma + @"
";
        }
    }
}
