/*
 * Configures the reader for koprojpr and adds columns from ael through ISNULL expressions.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkoprojpr : DDR000
    {
        public DDRkoprojpr()
            : base("", "", "")
        {
            ecDbTabName = "koprojpr";
            fInit(new DDWkoprojpr());

            this.ecSelectZusFields = @"
" + DDTabIsnull.Ael_Aranummer + @", 
" + DDTabIsnull.Ael_Arben + @", 
" + DDTabIsnull.Ael_Aridnr + @"
";
            this.ecSelectZusTables = "ael";
            // A left join keeps koprojpr rows that have no ael match, and the ISNULL expressions
            // then fill those columns.
            this.ecSelectZusJoin = DDTabJoin.LeftJoin_Koprojpr_Ael;
        }
    }
}
