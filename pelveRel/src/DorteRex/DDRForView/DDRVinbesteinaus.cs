/*
 * Produces a stock movement report for one item from prbest. fBuildSqlSelect filters by item,
 * optional period, warehouse and the stock kinds chosen in the lookups, derives a document
 * reference for each row and stores the Detail lookup in _detail. fTableKalkulieren assigns a sort
 * code and label per movement key and splits quantities into incoming and outgoing columns. It
 * then either sorts the rows or folds them into one row per kind plus a total row with sort code
 * 999.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.Linq;
using dnI18n.Properties;

namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Description of DDRVinbesteinaus.
    /// </summary>
    internal sealed class DDRVinbesteinaus : DDRV000
    {
        /// <summary>
        /// Set in fBuildSqlSelect and read in fTableKalkulieren, so the query must be built before
        /// the table is calculated; true keeps the single rows.
        /// </summary>
        bool _detail = false;

        public DDRVinbesteinaus()
        {
            aSqlTabellen = new string[] { "prbest", "prbel" };
        }

        protected override string fBuildSqlSelect()
        {
            fGetLookUpValueIfValid("Detail", out _detail);

            List<string> lstWhere = new();
            // Without a valid Nummer lookup the filter uses -1 instead of being dropped, so the
            // item condition is always present.
            if (!fGetLookUpValueIfValid("Nummer", out int beidnr)) beidnr = -1;
            lstWhere.Add($"beidnr = {SqlFuncString.CharExp(beidnr)} AND bemankey = {ExeStart.DDman.cAel}");
            if (fGetLookUpValueIfValid("Zeitraum", out bool zeitraum))
            {
                fGetLookUpValueIfValid("DatumVon", out DateTime datumVon);
                fGetLookUpValueIfValid("DatumBis", out DateTime datumBis);
                lstWhere.Add(SqlFuncString.SqlWhereDatum("bewsdatum", datumVon, datumBis, false, true));
            }

            if (fGetLookUpValueIfValid("Lager", out string lager) && !string.IsNullOrWhiteSpace(lager))
            {
                lstWhere.Add($"belager = {SqlFuncString.CharExp(lager, false)}");
            }
            var bekeyFilters = string.Empty;
            if (fGetLookUpValueIfValid("Bestand", out bool ckBestand)) bekeyFilters = ", 'B', 'V'";
            if (fGetLookUpValueIfValid("Reparaturbestand", out bool ckRStand)) bekeyFilters += ", 'R'";
            // The second character of bekey selects the stock kind. Remove(0, 2) strips the
            // leading comma and space: with both boxes set, ", 'B', 'V', 'R'" becomes 'B', 'V',
            // 'R'. With neither box set, the condition 1=0 returns no rows.
            if (string.IsNullOrEmpty(bekeyFilters)) { lstWhere.Add("1=0"); }
            else { lstWhere.Add($"SUBSTRING(bekey, 2, 1) IN({bekeyFilters.Remove(0, 2)})"); }
            // When bebelnr is positive, xbeltypnr joins type and number; otherwise it takes the
            // newest prbel entry with the same protocol number and operation Bcls. xart (20
            // spaces) and xsort (900) are placeholders filled later.
            string sSql = $@"
SELECT 
besatzid, bewsdatum, bewszeit, bewsname, bekey, beform, beoper, bemenge, bebeltyp, bebelnr, belager, beekpreis, bebem,
CASE
    WHEN bebelnr > 0 THEN 
        bebeltyp + CAST(bebelnr AS VARCHAR(20))
    WHEN bebelnr = 0 AND bebeltyp != '' THEN
        (SELECT TOP 1 prbbeltyp + CAST(prbbelnr AS VARCHAR(20)) FROM prbel WITH(NOLOCK)
        WHERE prbprotnr = beprotnr AND prboper = 'Bcls' ORDER BY prbid DESC)
    ELSE 
        ''
    END AS xbeltypnr,
SPACE(20) AS xart, 900 AS xsort
FROM prbest WITH(NOLOCK)
WHERE {lstWhere.JoinToAnd(false)}
AND bemenge != 0
ORDER BY bekey
";
            return sSql;
        }

        protected override void fTableKalkulieren(ref DataTable oTable)
        {
            if (oTable.Rows.Count <= 0) return;
            ExeStart.AppZeitmessung.Start(this.GetType().Name.Replace("DDRV", string.Empty), "fTableKalkulieren");

            //	{Art und sort bilden}
            oTable.Update((DataRow oRow) =>
            {
                // The updates run in order: keys with bebeltyp F get 101 or 102 first, so the E
                // catch-all with 109 only reaches rows whose xArt is still empty. V keys follow
                // the same pattern with 201, 202 and 209.
                oRow["xsort"] = 101;
                oRow["xart"] = Resources._tsg_253;
            }, rowWhere => rowWhere.Field<string>("bekey").In(new string[] { "EBB", "EVB" }) && rowWhere.GetString("bebeltyp") == "F");

            oTable.Update((DataRow oRow) =>
            {
                oRow["xsort"] = 102;
                oRow["xart"] = Resources._tsg_66 + " - " + Resources._tsg_253;
            }, rowWhere => rowWhere.Field<string>("bekey").In(new string[] { "EBS", "EVS" }) && rowWhere.GetString("bebeltyp") == "F");

            oTable.Update((DataRow oRow) =>
            {
                oRow["xsort"] = 109;
                oRow["xart"] = Resources._tsg_955 + " - " + Resources._tsg_243;
            }, rowWhere => rowWhere.GetString("bekey").Truncate(1) == "E" && rowWhere.IsFieldEmpty(new string[] { "xArt" }));

            oTable.Update((DataRow oRow) =>
            {
                oRow["xsort"] = 201;
                oRow["xart"] = Resources._tsg_954;
            }, rowWhere => rowWhere.Field<string>("bekey").In(new string[] { "VBB", "VVB" }));

            oTable.Update((DataRow oRow) =>
            {
                oRow["xsort"] = 202;
                oRow["xart"] = Resources._tsg_66 + " - " + Resources._tsg_954;
            }, rowWhere => rowWhere.Field<string>("bekey").In(new string[] { "VBS", "VVS" }));

            oTable.Update((DataRow oRow) =>
            {
                oRow["xsort"] = 209;
                oRow["xart"] = Resources._tsg_954 + " - " + Resources._tsg_243;
            }, rowWhere => rowWhere.GetString("bekey").Truncate(1) == "V" && rowWhere.IsFieldEmpty(new string[] { "xArt" }));

            oTable.Update((DataRow oRow) =>
            {
                oRow["xsort"] = 301;
                oRow["xart"] = Resources._tsg_2413;
            }, rowWhere => rowWhere.GetString("bekey").Truncate(1) == "M");

            oTable.Update((DataRow oRow) =>
            {
                // Runs last over each row whose second key character is R, replacing the earlier
                // sort code with 302 and appending its text to the label already set.
                oRow["xsort"] = 302;
                oRow["xart"] = oRow.GetStringEndTrimmed("xArt").Trim() + " - " + Resources._tsg_392;
            }, rowWhere => rowWhere.GetString("bekey").Substring(1, 1) == "R");

            oTable = oTable.AddNewColumn("xein", oRow => GetEingang(oRow))
                .AddNewColumn("xaus", oRow => GetAusgang(oRow))
                .AddNewColumn("xgesamt", oRow => 0.000M)
                .ToDataTable();

            if (_detail) oTable = oTable.OrderBy("xSort").ToDataTable();
            else
            {
                // Summary mode groups by label and sort code, summing bemenge as xgesamt. It then
                // appends one row with sort code 999 and the total label, summing the grouped
                // rows.
                oTable = oTable.GroupBySimple("xart, xsort", new string[] { "SUM(xein) as xein", "SUM(xaus) as xaus", "SUM(bemenge) as xgesamt" }).ToDataTable();
                Linq.Extensions.InsertIntoDataTable(oTable.GroupBySimple("", new string[] { "SUM(xein) as xein",
                "SUM(xaus) as xaus ",
                "999 as xsort",
                "'" + Resources._tsg_312 + "' as xart ",
                "SUM(xgesamt) as xgesamt "}), oTable);
            }
            ExeStart.AppZeitmessung.Stop(this.GetType().Name.Replace("DDRV", string.Empty), "fTableKalkulieren");
        }

        /// <summary>
        /// A movement is incoming when its quantity is positive and its sort code is not 201.
        /// Examples: bemenge 5 with sort code 101 gives xein 5 and xaus 0; bemenge -3 gives xein 0
        /// and xaus 3; bemenge 4 with sort code 201 gives xein 0 and xaus -4.
        /// </summary>
        internal static bool IsEingang(DataRow row)
        {
            return (row.GetDec("bemenge") > 0M && row.GetInt("xsort") != 201);
        }

        internal static decimal GetEingang(DataRow row)
        {
            return IsEingang(row) ? row.Field<decimal>("bemenge") : 0.000M;
        }

        internal static decimal GetAusgang(DataRow row)
        {
            return !IsEingang(row) ? -row.Field<decimal>("bemenge") : 0.000M;
        }
    }
}
