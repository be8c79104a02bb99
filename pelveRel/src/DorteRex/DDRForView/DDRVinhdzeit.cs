/*
 * Lists the logged work time entries for one number and appends subtotal and total rows.
 * fBuildSqlSelect reads the entries. fTableKalkulieren optionally adds the session still running
 * since the start time in parameter 2. It appends one S row per user and workstation when there
 * are at least two groups, then one G total row over the single entries. Finally it converts every
 * row's duration into hours and eight-hour days.
 */
using System;
using System.Linq;
using System.Data;
using pelveRel.Linq;
using dnI18n.Properties;

namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Description of DDRVinhdzeit.
    /// </summary>
    internal class DDRVinhdzeit : DDRV000
    {
        public DDRVinhdzeit()
        {
            aSqlTabellen = new string[] { "HDZEIT", "KOBEA" };
        }

        /*
		 * 1	w-nummer
		 */
        protected override string fBuildSqlSelect()
        {
            int parNummer = this.fGetParameterValue<int>(1);
            // A number of 0 is sent as -999 instead; xStunden and xTage are placeholders that are
            // overwritten at the end.
            var sSql = $@"
SELECT hdzeit.*, kobname, CAST(hzaktivdauer as DEC(9,2)) as xStunden, CAST(hzaktivdauer as DEC(9,2)) as xTage,
' ' as xSumme, ' ' as xBold
FROM hdzeit WITH(NOLOCK)
{DDTabJoin.LeftJoin_hdzeit_kobea}
WHERE hzbmankey = {ExeStart.DDman.cAktiverMandant}
AND hznummer = {SqlFuncString.CharExp(parNummer == 0 ? -999 : parNummer)}
ORDER BY hzstart";
            return sSql;
        }

        protected override void fTableKalkulieren(ref DataTable oTable)
        {
            DateTime w_starttime;
            // The running session is inserted as an A row with its duration in seconds and a
            // default end, so it is counted in the subtotals and the total.
            if (this.fGetParameterValue<DateTime?>(2) != null)
            {
                w_starttime = (DateTime)this.fGetParameterValue<DateTime?>(2);
                var worktime = (DateTime.Now - w_starttime).TotalSeconds;

                //	Die bislang angebrochene Arbeitszeit berechnen und mit einer Summe hinzufügen
                oTable.Insert(
                    new("xSumme", "A"),
                    new("hzbea", ExeStart.DDws._wsbnummer),
                    new("kobname", ExeStart.DDws._wsbname),
                    new("hzwsname", ExeStart.DDdspath._dWorkStation),
                    new("hzstart", w_starttime),
                    new("hzaktivdauer", worktime),
                    new("hzende", default(DateTime)));
            }

            //	Nach Gruppen zusammenfassen 
            DataTable oSumTable = oTable.GroupByFlex("hzbea,hzwsname",
                new("xSumme", rowGrp => "S"),
                new("xBold", rowGrp => rowGrp.First().Field<string>("hzwsname").TrimAll() == ExeStart.DDdspath._dWorkStation.TrimAll() ? "X" : string.Empty),
                new("kobname", rowGrp => Resources._tsg_272),
                new("hzaktivdauer", rowGrp => rowGrp.Sum(row => row.GetDec("hzaktivdauer"))),
                new("hzstart", rowGrp => rowGrp.Min(row => row.Field<DateTime>("hzstart"))),
                new("hzende", rowGrp => rowGrp.Max(row => row.Field<DateTime>("hzende"))))
            .CopyToDataTable();

            //	Das Summenprotokoll am Ende hinzufügen
            if (oSumTable.Rows.Count > 1)
            {
                oTable.AppendFrom(oSumTable);
            }
            // The table is emptied but keeps its columns, so it can take the total row next. That
            // total takes only A and blank rows, so the S subtotals are not counted twice.
            oSumTable.Rows.Clear();

            //	Gesamtsumme bilden
            oTable.Where(x => x.GetString("xSumme") == "A" || string.IsNullOrWhiteSpace(x.GetString("xSumme"))).GroupBySimple("",
                new string[]
                {
                    "'" + Resources._tsg_312 + "' AS hzwsname",
                    "0  AS hzbea",
                    "'G' AS xSumme",
                    "'X' AS xBold",
                    "' ' AS kobname",
                    "SUM(hzaktivdauer) AS hzaktivdauer",
                    "MIN(hzstart) AS hzstart",
                    "MAX(hzende) AS hzende"
                }).InsertIntoDataTable(oSumTable);

            //	Gesamtsumme am Ende hinzufügen
		    oTable.AppendFrom(oSumTable);

		    //	Umrechnen der Zeit in Stunden und Arbeitstage
            oTable.ReplaceAll(oRow =>
            {
                // hzaktivdauer is treated as seconds, matching the TotalSeconds of the running
                // session. For example, 27000 gives 7.5 hours, and 27000/3600/8 = 0.9375 is
                // rounded to 0.94 days.
                oRow["xStunden"] = Math.Round((oRow.GetDec("hzaktivdauer") / 3600), 2, MidpointRounding.AwayFromZero);
                oRow["xTage"] = Math.Round((oRow.GetDec("hzaktivdauer") / 3600 / 8), 2, MidpointRounding.AwayFromZero);
            });
        }
    }
}
