/*
 * Reads kokatar, adding kome text through a join, typed placeholder columns and automatic
 * numbering from a DDve setting. The filter constructor limits rows to a single kaobkat value.
 */
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkokatar : DDR000
    {
        /// <summary>
        /// There is no blank check here, so any value, including an empty one, becomes a kaobkat
        /// filter.
        /// </summary>
        public DDRkokatar(string filterValue) : this() => ecZusatzFilterWhere = "kaobkat = " + SqlFuncString.CharExp(filterValue, false);

        public DDRkokatar() : base()
        {
            ecDbTabName = "kokatar";
            fInit(new DDWrite.DDWTab.DDWkokatar());

            // These casts only create typed columns in every row, holding zero, blank strings or
            // false. The select fills in no real values for them.
            ecArbeitsFelder = @"
CAST(0 AS int) AS piorder,
CAST('' AS char(10)) AS pnodeid,
CAST('' AS char(10)) AS pparentid,
CAST(0 AS int) AS pichildcnt,
CAST(0 AS bit) AS pllastitem,
CAST(0 AS int) AS piindent,
CAST('' AS char(254)) AS xkapath
";

            ecSelectZusFields = DDTabIsnull.Kome_Komtext;
            ecSelectZusTables = "kome";
            ecSelectZusJoin = DDTabJoin.LeftJoin_Kokatar_Kome;
            elNeueNummerAutomatisch = ExeStart.DDve._ve1534AelKategorie1Numerisch;
        }
    }
}
