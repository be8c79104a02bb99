/*
 * Reads quality values for one item from one of three sources chosen by parameter 3, then turns
 * logical values into display text. fBuildSqlSelect returns a query for SN, BS or BE and an empty
 * string for any other code. The BS query renames its webestqk columns to the serqual names, so
 * fTableKalkulieren treats all three results alike.
 */
using System.Data;
using dnI18n.Properties;

namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Description of DDRVinchanzqual.
    /// </summary>
    internal sealed class DDRVinchanzqual : DDRV000
    {
        public DDRVinchanzqual()
        {
            aSqlTabellen = new string[] { "SERQUAL", "WEBESTQK", "fffelder" };
        }

        /*
		 * 1	Charge
		 * 2	Belart aus BelKalk-Station
		 * 3	ReadBelegtyp
		 * 4	Belart aus BelKalk-Station
		 * 5	LookUps["QeParNr"]
		 * 6	LookUps["BelId"]
		 * 7	LookUps["Lfnummer"]
		 */
        protected override string fBuildSqlSelect()
        {
            string sQualCharge = this.fGetParameterValue<string>(1);
            string sReadBelegTyp = this.fGetParameterValue<string>(3);
            string sQeParNr = this.fGetParameterValue<string>(5);
            string sqBelId = this.fGetParameterValue<string>(6);

            string selectdata = string.Empty;
            switch (sReadBelegTyp)
            {
                case "SN":
                    selectdata = $@"
 select
 cqbez
,cqwert
,cqbea
,xuser
,xtime
,aqtyp
,serqual.xsatzid
 from serqual with(nolock)
 left join aelqual with(nolock)on aqidnr = cqidnr and aqbez = cqbez
 where cqidnr = {SqlFuncString.CharExp(sQeParNr, false)}
 and cqcharge > ' '
 and cqcharge= {SqlFuncString.CharExp(sQualCharge, false)}
";
                    break;

                // BS takes the values recorded for the document id in parameter 6, but only those
                // whose lqlpid has no serqual record.
                case "BS":
                    selectdata = $@"
 select
 lqbez as cqbez
,lqwert as cqwert
,lqbea as cqbea
,webestqk.xuser
,webestqk.xtime
,aqtyp
,webestqk.lqid as xsatzid
 from webestqk with(nolock)
 left join aelqual with(nolock) on aqidnr = lqidnr and aqbez = lqbez
 where lqidnr = {SqlFuncString.CharExp(sQeParNr, false)}
 and lqbelid = {SqlFuncString.CharExp(sqBelId, false)}
 and(select count(*)from serqual with(nolock) where cqlpid = lqlpid) = 0
";
                    break;

                // BE reuses parameter 1, which GetBelTyp and GetBelNr split into document type and
                // number.
                case "BE":
                    selectdata = $@"
 select
 cqbez
,cqwert
,cqbea
,xuser
,xtime
,aqtyp
,serqual.xsatzid
 from serqual with(nolock)
 left join aelqual with(nolock)on aqidnr = cqidnr and aqbez = cqbez
 where cqidnr = {SqlFuncString.CharExp(sQeParNr, false)}
 and cqbeltyp = {SqlFuncString.CharExp(sQualCharge.GetBelTyp(), false)}
 and cqbelnr = {SqlFuncString.CharExp(sQualCharge.GetBelNr())}
";
                    break;
            }
            return selectdata;
        }

        protected override void fTableKalkulieren(ref DataTable oTable)
        {
            // An empty result returns before the xWert column is added, so that column exists only
            // when rows came back.
            if (oTable.Rows.Count <= 0) return;

            oTable.Columns.Add("xWert", typeof(string));
            foreach (DataRow row in oTable.AsEnumerable())
            {
                // Rows of type L show _tsg_94 for the value "1" and _tsg_95 for anything else. All
                // other rows show cqwert unchanged, including rows without an aelqual match, where
                // aqtyp is null.
                if (row.Field<string>("aqtyp") != "L")
                    row["xWert"] = row.Field<string>("cqwert");
                else if (row.Field<string>("cqwert") == "1")
                    row["xWert"] = Resources._tsg_94;
                else row["xWert"] = Resources._tsg_95;
            }
        }
    }
}
