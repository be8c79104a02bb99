/*
 * Builds the query for a protocol list over the predi table, then fills a display column in each
 * returned row. fBuildSqlSelect collects filter conditions from parameters 1 and 2 and from the
 * Beleg, DatumVon, DatumBis, Kunde and Import lookups. Every query is limited to the active
 * mandant and to pedio other than 'T'. fTableKalkulieren then writes the xBelInfo column, which
 * the query only returns as an empty string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using garraTro;

namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Description of DDRVbelimpprot.
    /// </summary>
    internal sealed class DDRVbelimpprot : DDRV000
    {
        public DDRVbelimpprot()
        {
            aSqlTabellen = new string[] { "predi" };
        }

        /*
		 * 1	nummerAuswahl
		 * 2	belNum (Beleg-Nummer)
		 */
        protected override string fBuildSqlSelect()
        {
            string nummerAuswahl = this.fGetParameterValue<string>(1);
            string belNum = this.fGetParameterValue<string>(2);

            // Variablen
            List<string> lstWhere = new();

            // A selection counts as given unless it is blank or "0". A given selection filters on
            // both type and number; otherwise a valid Beleg lookup may add a filter on the number
            // alone.
            if (!IsEmptyBeleg(nummerAuswahl))
            {
                lstWhere.Add($"pedbeltyp = {SqlFuncString.CharExp(nummerAuswahl.GetBelTyp(), false)} AND pedbelnr = {SqlFuncString.CharExp(nummerAuswahl.GetBelNr())}");
            }
            else
            {
                if (this.fGetLookUpValueIfValid("Beleg", out int beleg))
                {
                    lstWhere.Add($"pedbelnr = {SqlFuncString.CharExp(beleg)}");
                }
            }

            if (!IsEmptyBeleg(belNum))
            {
                if (lstWhere.Count == 0)
                {
                    lstWhere.Add($@"pedbeltyp = {SqlFuncString.CharExp(belNum.GetBelTyp(), false)}
                                    AND pedbelnr = {SqlFuncString.CharExp(belNum.GetBelNr())}");
                }
                else
                {
                    // When a filter already exists, it is replaced by one parenthesized OR so that
                    // either document matches. AND binds tighter than OR in SQL, so the condition
                    // reads first OR (type AND number).
                    var firstWhere = lstWhere.FirstOrDefault();
                    lstWhere.Clear();
                    lstWhere.Add($@"({firstWhere} OR pedbeltyp= {SqlFuncString.CharExp(belNum.GetBelTyp(), false)}
                                    AND pedbelnr = {SqlFuncString.CharExp(belNum.GetBelNr())})");
                }
            }

            this.fGetLookUpValueIfValid("DatumVon", out DateTime? vonDatum);
            this.fGetLookUpValueIfValid("DatumBis", out DateTime? bisDatum);
            // Either date lookup may be invalid and leave its value null; SqlWhereDatum receives
            // both values and builds the pedtime condition.
            lstWhere.Add(SqlFuncString.SqlWhereDatum("pedtime", vonDatum, bisDatum, false, true));

            if (this.fGetLookUpValueIfValid("Kunde", out int kunde))
            {
                lstWhere.Add($"pedstammnr = {SqlFuncString.CharExp(kunde)}");
            }

            if (this.fGetLookUpValueIfValid("Import", out string import))
            {
                lstWhere.Add($"PEDFBELNR = {SqlFuncString.CharExp(import, false)}");
            }

            string sSql = $@"
SELECT *, '' as xBelInfo
FROM predi WITH(NOLOCK)
WHERE pedmankey = {ExeStart.DDman.cAktiverMandant}
AND pedio != 'T'
{lstWhere.JoinToAnd(true)}
ORDER BY pedsatzid";
            return sSql;
        }

        protected override void fTableKalkulieren(ref DataTable oTable)
        {
            foreach (DataRow row in oTable.Rows)
            {
                string belInfo = "";
                // Rows with empty pedbelnr and pederror, type R and kind E show the external
                // number pedfbelnr. Other rows that have a type and kind E or V show the short
                // document name followed by pedbelnr. All remaining rows keep an empty xBelInfo.
                if (row.IsFieldEmpty(new string[] { "pedbelnr", "pederror" }) && row.GetStringTrimmedInUpperCase("pedbeltyp") == "R"
                     && row.GetStringTrimmedInUpperCase("pedart") == "E")
                {
                    belInfo = row.GetStringEndTrimmed("pedfbelnr");
                }
                else if (!row.IsFieldEmpty(new string[] { "pedbeltyp" }) && row.GetStringTrimmedInUpperCase("pedart").IsContainedIn("EV"))
                {
                    belInfo = bfBelKalk.RowBelBez(row, "pedart", "pedbeltyp", "", "").BelegNameKurz + row.GetStringEndTrimmed("pedbelnr");
                }

                row["xBelInfo"] = belInfo;
            }
        }

        /// <summary>
        /// Null, blank and "0" after trimming all mean no document, so a zero number never produces
        /// a filter.
        /// </summary>
        private bool IsEmptyBeleg(string belegTypNr)
        {
            return string.IsNullOrWhiteSpace(belegTypNr) || belegTypNr.Trim() == "0";
        }
    }
}
