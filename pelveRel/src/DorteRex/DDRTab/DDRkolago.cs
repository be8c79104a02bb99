/*
 * Reads kolago. When the first constructor value is given, it joins kolagp columns and can filter
 * by lppfunc. For a nonzero aridNr it also adds, per row, the summed ammenge for that aridNr,
 * laager and kolago1, plus ardez from ael. fTableKalkulieren then sets xLagoNL on each row whose
 * summed quantity is nonzero.
 */
using pelveRel.Linq;
using ExeStart;
using System;
using System.Data;
using System.Linq;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkolago : DDR000
    {
        public DDRkolago() : this("", "")
        {
        }

        public DDRkolago(string aridNrAndLager, string lppFuncAsString) : base()
        {
            ecDbTabName = "kolago";

            // The default constructor passes empty strings, so it skips all of this and only
            // registers the writer.
            if (!string.IsNullOrWhiteSpace(aridNrAndLager))
            {
                // The value is read as aridNr, then '_', then laager; for example, "4711_L1" gives
                // 4711 and "L1". Without a '_', both parts are the whole string, so "4711" gives
                // aridNr 4711 and laager "4711".
                var aStringSplit = aridNrAndLager.Split('_');
                int aridNr = int.Parse(aStringSplit.First());
                string laager = aStringSplit.Last();
                // int.Parse throws a FormatException if the first part or lppFuncAsString is not a
                // whole number.
                int lppFunc = int.Parse(lppFuncAsString);
                ecSelectZusTables = "kolagp, fffelder";
                ecSelectZusFields = DDTabIsnull.Kolagp_Lppdesc
                                    + ", " + DDTabIsnull.Kolagp_Lppfunc + ", " + DDTabIsnull.Kolagp_Lppkomm
                                    + ", CAST(CASE WHEN lppkomm = 1 THEN 1 ELSE 0 END AS bit) AS slppkomm"
                                    + ", " + DDTabIsnull.Kolagp_Lppprio;
                ecSelectZusJoin = DDTabJoin.LeftJoin_Kolago_Kolagp;

                // An lppFunc of 0 means no lppfunc filter.
                if (lppFunc != 0)
                {
                    ecZusatzFilterWhere = "lppfunc = " + SqlFuncString.CharExp(lppFunc);
                }

                if (aridNr != 0)
                {
                    // ISNULL makes the sum 0 with three decimals when no stock rows match, and
                    // makes ardez 2 when ael has no row. xLagoNL starts as false and is set after
                    // loading.
                    ecSelectZusFields += @", ISNULL((SELECT SUM(ammenge) FROM aellago WITH(NOLOCK) INNER JOIN aellagm WITH(NOLOCK) ON amaokey = aokey WHERE aoidnr = " + SqlFuncString.CharExp(aridNr) + " AND aolager = " + SqlFuncString.CharExp(laager, false)
                                         + " AND aolago1 = kolago1), CAST(0 AS decimal(15, 3))) "
                                         + "AS xLagoMenge, CAST(0 AS bit) AS xLagoNL"
                                         + ", ISNULL((SELECT ardez FROM ael WITH(NOLOCK) WHERE aridnr = " + SqlFuncString.CharExp(aridNr) + "), 2) AS ardez";
                }
            }

            fInit(new DDWrite.DDWTab.DDWkolago());
        }

        public override void fTableKalkulieren(DataTable oTable)
        {
            // These columns come only from the aridNr branch of the constructor; without them this
            // method does nothing.
            if (oTable.Columns.Contains("xLagoMenge") && oTable.Columns.Contains("xLagoNL"))
            {
                // For example, a quantity of 0.000 gives false and 2.500 gives true.
                oTable.ReplaceAll(row => row.SetField("xLagoNL", row.Field<decimal>("xLagoMenge") != Decimal.Zero));
            }
        }
    }
}
