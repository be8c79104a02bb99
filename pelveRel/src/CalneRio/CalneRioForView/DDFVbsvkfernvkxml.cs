/*
 * Lists documents of types F, G, M or N of the active client that have a positive bsustfernvk
 * code, filtered by the values of a search row. fSelect turns that row into AND-joined WHERE
 * clauses and copies the selected columns into a temp table with SELECT INTO. It then reads that
 * table back and fills each row's display text through GetUstFernVkText. If any step fails, the
 * caller gets an error result instead of data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using pelveRel.Linq;

namespace pelveRel.CalneRio.CalneRioForView
{
    internal sealed class DDFVbsvkfernvkxml : DDRFV000
    {
        /// <summary>
        /// The DROP statement in fSelect repeats this name literally, so the two must be changed
        /// together.
        /// </summary>
        private const string TmpBsForm = "#tmpbsform";

        /// <summary>
        /// Open amount: zero when bsoffen is blank; for type B with a positive bsanzbetr it is
        /// bsanzbetr minus bsgezahlt, otherwise bsbrutto minus bsgezahlt. Example: type F, bsbrutto
        /// 100, bsgezahlt 30, bsoffen not blank gives 70. The trailing comma lets further columns
        /// follow.
        /// </summary>
        private const string FeldOffen =
            "CASE WHEN bsoffen = ' ' THEN CAST(0 AS DECIMAL(15, 2))\r\n" +
            "WHEN bsbeltyp = 'B' AND bsanzbetr > 0 THEN bsanzbetr - bsgezahlt\r\n" +
            "ELSE bsbrutto - bsgezahlt END AS xOffen,";

        /// <summary>
        /// xUstFernVkText is created as 25 blanks so the column exists in the temp table and can be
        /// overwritten in memory after loading. The list ends with
        /// DDconst.SelectionSqlColumnExpression without a comma, so FROM follows directly.
        /// </summary>
        private readonly string SqlFelder =
            $"bsbeltyp, bsbelnr, bsdatum, bsedatum, bskdtermin, bsbrutto AS xBetrag,\r\n" +
            $"bsustfernvk, SPACE(25) AS xUstFernVkText, bszusatzxml,\r\n" +
            $"bsvkpreis, bsukurs, bsueinh, bsbrutto, bsmwst,\r\n" +
            $"bsstbear, bsfaellig, bsgara,\r\n" +
            $"bswaehrung AS xWaehrung, bszb, bsstatkz, bssammstat, bsgezahlt, bsoffen,\r\n" +
            $"bsopk, bstext, bsbestnr, bsbestdat, bskundennr,\r\n" +
            $"bsbeakz, bsmankey, bsbelid, bsbelvers, adnummer, adname2,\r\n" +
            $"bsbrbeleg, bsvartnr, bssperr, bslangfr,\r\n" +
            $"{FeldOffen}\r\n" +
            $"cast(bshinweis AS CHAR(254)) AS bshinweis,\r\n" +
            $"'  ' AS xVKopf,\r\n" +
            DDconst.SelectionSqlColumnExpression;

        public DDFVbsvkfernvkxml() => aSqlTabellen = new[] { string.Empty };

        /// <summary>
        /// key is not read here; all filters come from oRow.
        /// </summary>
        public override DDretDataTable fSelect(string key, DataRow oRow)
        {
            IList<string> r = new List<string>();
            // An xbearb of 0 means no filter on bsbeakz.
            if (oRow.Field<int>("xbearb") != 0)
            {
                r.Add("bsbeakz = " + oRow.Field<int>("xbearb"));
            }

            // Each date range is applied only when its flag column is set; the bounds are passed
            // on as nullable values.
            if (oRow.Field<bool>("xzeitraum"))
            {
                r.Add(SqlFuncString.SqlWhereDatum(
                    "bsdatum",
                    oRow.Field<DateTime?>("xdatumvon"),
                    oRow.Field<DateTime?>("xdatumbis")));
            }

            if (oRow.Field<bool>("xerstellt"))
            {
                r.Add(SqlFuncString.SqlWhereDatum(
                    "bsedatum",
                    oRow.Field<DateTime?>("xedatumvon"),
                    oRow.Field<DateTime?>("xedatumbis")));
            }

            // This clause is always added, so the WHERE part is never empty.
            r.Add("bsmankey = " + ExeStart.DDman.nAktiverMandant + " AND bsbeltyp IN ('F', 'G', 'M', 'N')");

            if (oRow.Field<int>("kdnummer") != 0)
            {
                r.Add("bskundennr = " + oRow.Field<int>("kdnummer"));
            }

            r.Add("bsustfernvk > 0");

            // With xfernvkexp set, rows whose bszusatzxml already contains the FFUstFernVk marker
            // are left out.
            if (oRow.Field<bool>("xfernvkexp"))
            {
                r.Add("bszusatzxml NOT LIKE '%FFUstFernVk%'");
            }

            var t = string.Empty;
            // A limit of 0 leaves t empty, so the row count is unlimited; a limit of 500 gives
            // SELECT TOP 500.
            if (ExeStart.DDve._ve380SqlMaxCount != 0)
            {
                t = "TOP " + ExeStart.DDve._ve380SqlMaxCount;
            }

            var f = "\r\nSELECT " + t + " " + SqlFelder + " \r\nINTO " + TmpBsForm + "\r\n" +
                    "FROM rechkk WITH(NOLOCK)\r\n" + DorteRex.DDTabJoin.LeftJoin_Bestkk_Kunden + "\r\n" +
                    DorteRex.DDTabJoin.LeftJoin_Kunden_Adressen + "\r\n" + "WHERE " + r.JoinToAnd() + "\r\nORDER BY bsdatum";

            // SELECT INTO fails if the table already exists, so any table left over from an
            // earlier search on the same connection is dropped first.
            f = "IF object_id('tempdb..#tmpbsform') IS NOT NULL DROP TABLE #tmpbsform " + f;

            var s = new BfSqlRead("oSuch");
            var connect = s.bConnect();
            // The query runs only after a successful connect; connect then holds the combined
            // outcome of both steps.
            if (connect)
            {
                connect = s.bExec(f, string.Empty, string.Empty);
            }

            DDretDataTable ddr;
            if (connect)
            {
                ddr = s.bSuchToDataTable("SELECT * FROM " + TmpBsForm, string.Empty);
                if (ddr.elOk)
                {
                    var dt = ddr.fGetDataTable();
                    // The text is filled in memory row by row and is not written back to the
                    // database.
                    dt.Update(row =>
                    {
                        row.SetField("xUstFernVkText", GetUstFernVkText(row.Field<byte>("bsustfernvk")));
                    });
                }
            }
            else
            {
                ddr = connect.fErrToRetDataTable();
            }

            return ddr;
        }

        /// <summary>
        /// Codes 11 and 12 have fixed texts; every other code gets the same localized resource
        /// string.
        /// </summary>
        private string GetUstFernVkText(byte ustfernVk)
        {
            switch (ustfernVk)
            {
                case 11:
                    return "Versandhandelsregelung";
                case 12:
                    return "OSS-Verfahren";
                default:
                    return dnI18n.Properties.Resources._tsg_517;
            }
        }
    }
}
