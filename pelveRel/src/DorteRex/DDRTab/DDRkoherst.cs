/*
 * Sets up the reader for the koherst table with its DDWkoherst writer. It adds two extra column
 * expressions and two left joins taken from DDTabIsnull and DDTabJoin. Automatic new numbering is
 * switched on or off by ExeStart.DDve._ve1632HerstellerKzNumerisch.
 */
using pelveRel.DDWrite.DDWTab;

namespace pelveRel.DorteRex.DDRTab
{
#pragma warning disable S101
    internal sealed class DDRkoherst : DDR000
#pragma warning restore S101
    {
        public DDRkoherst() : base("", "", "")
        {
            // ==== Grunddaten ====
            ecDbTabName = "koherst";
            fInit(new DDWkoherst());

            // ==== erweiterte Felder ====
            ecSelectZusFields = @"
" + DDTabIsnull.KobeaA_KobnamePlus + @"
, " + DDTabIsnull.KobeaB_KobnamePlus + @"
";
            ecSelectZusTables = @"kobea, fffelder";

            // ==== erweiterte Join ====
            ecSelectZusJoin = @"
" + DDTabJoin.LeftJoin_Koherst_KobeaA_Prodm + @" 
" + DDTabJoin.LeftJoin_Koherst_KobeaB_Eink + @"
";

            // ==== kein Update von herstkz (Anzeige aber trotzdem) ====
            elNeueNummerAutomatisch = ExeStart.DDve._ve1632HerstellerKzNumerisch;
        }
    }
}
