/*
 * Builds one SQL statement that sums sales and cost from the rechkk and bestkk tables, then
 * regroups the resulting rows in memory. The in-memory step produces per-xbnummer totals, a grand
 * total and, in some cases, branch totals, each with percentage columns. fBuildSqlSelect reads the
 * search terms and the ExeStart settings to choose the grouping column, the joins and the filters.
 * It also stores the xml term and the ordering column id in fields. fTableKalkulieren expects the
 * columns the query selects; it converts currencies, groups twice, sorts, derives percentages and
 * filters by editor. Because it reads those two fields, fBuildSqlSelect has to run first on the
 * same instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.Linq;

namespace pelveRel.DorteRex.DDRForView
{
    internal sealed class DDRVtagums : DDRV000
    { // Tagesumsatz
        #region Private Fields

        /// <summary>
        /// One-based position in the finalSort column list of fTableKalkulieren. It is set by
        /// fBuildSqlSelect and used there as the descending sort column.
        /// </summary>
        private int columnIdForOrdering;
        /// <summary>
        /// The search term at index 2. It is stored during query building and read again in
        /// fTableKalkulieren, where an empty value is one of the conditions for adding branch
        /// totals.
        /// </summary>
        private string xml;
        /// <summary>
        /// Compared with the first search term to choose the ordering column.
        /// </summary>
        private readonly string abbreviationGrossProfit = "ROH";

        #endregion Private Fields

        #region Public Constructors

        public DDRVtagums()
        {
            // Names the two tables that the UNION in fBuildSqlSelect reads.
            aSqlTabellen = new[] { "RECHKK", "BESTKK" };
        }

        #endregion Public Constructors

        #region Protected Methods

        /// <summary>
        /// Requires ecSuchBegriffe to have at least six entries, because indexes 0, 2, 3, 4 and 5
        /// are read here and in fTableKalkulieren.
        /// </summary>
        protected override string fBuildSqlSelect()
        {
            xml = GetXmlFromSearchTerms(ecSuchBegriffe);
            string sWhereFiliale = string.Empty;
            // The branch condition is added only when a valid Filiale lookup value exists;
            // otherwise no branch filter is applied.
            if (fGetLookUpValueIfValid("Filiale", out string fil))
            {
                sWhereFiliale = SqlFuncString.SqlWhere(fil, "bsfil");
            }

            fGetLookUpValueIfValid("DatumVon", out DateTime? _sDatumVon);
            fGetLookUpValueIfValid("DatumBis", out DateTime? _sDatumBis);
            // withoutAnd is set because this condition comes directly after WHERE. Every later
            // condition starts with its own AND.
            string sWhereDatum = SqlFuncString.SqlWhereDatum("bsdatum", _sDatumVon, _sDatumBis, withoutAnd: true);
            // Computed here even though it is only used when sorting the grouped table later.
            columnIdForOrdering = GetColumnIdForOrderingFromSearchTerms(ecSuchBegriffe);
            // Selects which cost column feeds xEk. bsekpreis2 is used only when _ve482VKvonEK2 is
            // set and _ve1344TagesUmsatzImmerMitEk is not. The choice also decides whether
            // xEk2MinusEk is computed further down.
            string dbEkPreis = ExeStart.DDve._ve482VKvonEK2 && !ExeStart.DDve._ve1344TagesUmsatzImmerMitEk ? "bsekpreis2" : "bsekpreis";
            // Default article filter. In the project-element path below, it is replaced by an
            // editor condition or cleared. Every value keeps a leading and/AND because it is
            // appended after bsstbear = 0.
            string sWhereArtikel = ExeStart.DDvbkenn._vb_betuma ? string.Empty : " and kobkeinums = 0";
            string addVersandkostenIfPreferred = ExeStart.DDve._ve008AnzeigeRohertraginklVersandkosten ? " + bsintkostv + bsintkostp + bsintkosts + bsintkostm + bsintkostu " : string.Empty;
            // When the koop refund is part of the calculation, bskoop is left out of the cost
            // here. fTableKalkulieren instead subtracts xKoop from bsvkpreis.
            string koopRueckVerg = ExeStart.DDve._ve1946KalkKoopRueckverguetung ? string.Empty : " + bskoop ";
            // The cost expression for xEk is cast to DECIMAL(15,2) before summing. rechkkSelect
            // starts as the same text but is extended separately, so the two UNION parts can carry
            // different count columns.
            var ekP = "SUM(cast(" + dbEkPreis + " + bsgema" + koopRueckVerg + addVersandkostenIfPreferred + " as DECIMAL(15, 2))) as xEk";
            string rechkkSelect = ekP;
            string xBnummer = string.Empty;
            string joinPart = string.Empty;
            string wherePart = string.Empty;
            string groupPart = string.Empty;
            // Project-element path: the editor type from the xml decides the grouping column and
            // the editor filter. Without it, the switch on _ve118TagesumsatzBearbeiterKundenStamm
            // decides.
            if (GetXmlContainsProjectElementFromSearchTerms(ecSuchBegriffe))
            {
                string editorType = GetEditorTypeFromXml(xml);
                string branchFilter = GetBranchFilterFromSearchTerms(ecSuchBegriffe);
                if (editorType == "3" && string.IsNullOrWhiteSpace(branchFilter))
                {
                    sWhereArtikel = " and bsfil = " + branchFilter;
                }
                // Editor type "1" forces 0, which leads to the else branch below. That branch
                // groups without an editor filter.
                int bearbeiterKndBeaNr = editorType == "1" ? 0 : ExeStart.DDws._wsbnummer;
                // Each branch sets the column used for filtering (nrSpalte), the xBnummer and
                // xBname expressions, the joins and the GROUP BY. The name comes from kobea,
                // except in the _ve118 case, which reads bsbearb directly.
                if (bearbeiterKndBeaNr > 0)
                {
                    string nrSpalte;
                    if (editorType == "4")
                    {
                        nrSpalte = "bsverknr";
                        xBnummer = "min(bsverknr) as xBnummer, MIN(kobname) as xBname";
                        joinPart = " LEFT JOIN kobea WITH(NOLOCK) ON kobnummer = bsverknr AND kobmankey = " + ExeStart.DDman.cBearbeiter;
                        groupPart = " GROUP by bsverknr";
                    }
                    else if (editorType == "5")
                    {
                        nrSpalte = "kdverknr";
                        xBnummer = "min(kdverknr) as xBnummer, MIN(kobname) as xBname";
                        joinPart = joinPart + " LEFT JOIN kunden WITH(NOLOCK) ON kdnummer = bskundennr AND kdmankey = bskdmankey LEFT JOIN kobea WITH(NOLOCK) ON kobnummer = kdverknr AND kobmankey = " + ExeStart.DDman.cBearbeiter;
                        groupPart = " GROUP by kdverknr";
                    }
                    else if (editorType == ExeStart.DDve._ve118TagesumsatzBearbeiterKundenStamm.ToString())
                    {
                        nrSpalte = "bsbeakz";
                        xBnummer = "min(bsbeakz) as xBnummer, MIN(bsbearb) as xBname";
                        joinPart = !ExeStart.DDvbkenn._vb_betuma ? string.Empty : " LEFT JOIN kobea WITH(NOLOCK) ON kobnummer = bsbeakz AND kobmankey = " + ExeStart.DDman.cBearbeiter;
                        groupPart = " GROUP by bsbeakz";
                    }
                    else
                    {
                        nrSpalte = "kdbnummer";
                        xBnummer = "min(kdbnummer) as xBnummer, MIN(kobname) as xBname";
                        joinPart = joinPart + " LEFT JOIN kunden WITH(NOLOCK) ON kdnummer = bskundennr AND kdmankey = bskdmankey LEFT JOIN kobea WITH(NOLOCK) ON kobnummer = kdbnummer AND kobmankey = " + ExeStart.DDman.cBearbeiter;
                        groupPart = " GROUP by kdbnummer";
                    }
                    var sDataEditor = GetEditorListFromXml(xml);
                    // Types 2, 4 and 5 with a non-empty BeaListe filter on the whole list. For
                    // example, BeaListe "12;7" gives " AND bsverknr in(12,7)" for type 4. Every
                    // other case filters on the single number from _wsbnummer.
                    if (new[] { "2", "4", "5" }.Contains(editorType) && !string.IsNullOrWhiteSpace(sDataEditor))
                    {
                        sWhereArtikel = " AND " + nrSpalte + " in(" + ConvertEditorListToCommaSeparatedList(sDataEditor) + ")";
                    }
                    else
                    {
                        sWhereArtikel = " AND " + nrSpalte + " = " + SqlFuncString.CharExp(bearbeiterKndBeaNr);
                    }
                }
                else
                {
                    sWhereArtikel = string.Empty;
                    // No editor number: only the grouping is chosen, and sWhereArtikel stays
                    // empty, so no editor or kobkeinums filter applies.
                    if (ExeStart.DDve._ve118TagesumsatzBearbeiterKundenStamm == 0)
                    {
                        xBnummer = "min(bsbeakz) as xBnummer, MIN(bsbearb) as xBname";
                        if (!ExeStart.DDvbkenn._vb_betuma)
                        {
                            joinPart = " LEFT JOIN kobea WITH(NOLOCK) ON kobnummer = bsbeakz AND kobmankey = " + ExeStart.DDman.cBearbeiter;
                        }
                        else
                        {
                            joinPart = string.Empty;
                        }
                        groupPart = " GROUP by bsbeakz";
                    }
                    else
                    {
                        xBnummer = "min(kdbnummer) as xBnummer, MIN(kobname) as xBname";
                        joinPart = joinPart + " LEFT JOIN kunden WITH(NOLOCK) ON kdnummer = bskundennr AND kdmankey = bskdmankey LEFT JOIN kobea WITH(NOLOCK) ON kobnummer = kdbnummer AND kobmankey = " + ExeStart.DDman.cBearbeiter;
                        groupPart = " GROUP by kdbnummer";
                    }
                }
            }
            else
            {
                // A value other than 0, 1 or 2 leaves groupPart and xBnummer empty. The defaults
                // below then group by bsbeakz.
                switch (ExeStart.DDve._ve118TagesumsatzBearbeiterKundenStamm)
                {
                    case 0:
                        xBnummer = "min(bsbeakz) as xBnummer, MIN(bsbearb) as xBname";
                        joinPart = !ExeStart.DDvbkenn._vb_betuma ? " LEFT JOIN kobea WITH(NOLOCK) ON kobnummer = bsbeakz AND kobmankey = " + ExeStart.DDman.cBearbeiter : string.Empty;
                        groupPart = " GROUP by bsbeakz";
                        break;

                    case 1:
                        xBnummer = "min(kdbnummer) as xBnummer, MIN(kobname) as xBname";
                        joinPart = " LEFT JOIN kunden WITH(NOLOCK) ON kdnummer = bskundennr AND kdmankey = " + ExeStart.DDman.cKunden + " LEFT JOIN kobea WITH(NOLOCK) ON kobnummer = kdbnummer AND kobmankey = " + ExeStart.DDman.cBearbeiter;
                        groupPart = " GROUP by kdbnummer";
                        break;

                    case 2:
                        // ISNULL gives 0 and an empty name when the adresspa or kobea join finds
                        // no row.
                        xBnummer = "min(ISNULL(kobnummer, 0)) as xBnummer, MIN(ISNULL(kobname, '')) as xBname";
                        joinPart = " LEFT JOIN kunden WITH(NOLOCK) ON kdnummer = bskundennr AND kdmankey = " + ExeStart.DDman.cKunden + " LEFT JOIN adresspa WITH(NOLOCK) ON panummer = kdadnummer and palfdnr = bspalfdnr LEFT JOIN kobea WITH(NOLOCK) ON kobnummer = pabea AND kobmankey = " + ExeStart.DDman.cBearbeiter;
                        groupPart = " GROUP by pabea";
                        break;
                }
            }
            // Flags each row as dated on or after 1 January 1999 ('1') or earlier ('0'). The
            // expression is repeated in GROUP BY and wrapped in MIN for xDatum, because the select
            // list uses it as an aggregate.
            string selectDatum = " CASE WHEN bsdatum >= " + SqlFuncString.CharExp(new DateTime(1999, 1, 1), false) + " THEN '1' ELSE '0' END";
            if (string.IsNullOrWhiteSpace(groupPart))
            {
                groupPart = "GROUP by bsbeakz ";
            }
            // These columns appear unaggregated in the select list built below, so they must match
            // it in the GROUP BY of both UNION parts.
            groupPart = groupPart + ", bsbeltyp, bssammstat, bswaehrung, bsukurs, bsueinh, bsfil, " + selectDatum;
            if (string.IsNullOrWhiteSpace(xBnummer))
            {
                xBnummer = "min(bsbeakz) as xBnummer, MIN(bsbearb) as xBname";
            }

            // bsvkpreis can include shipping-type charges and subtract the document discount,
            // depending on two settings. xEkP always starts from bsekpreis, whichever column xEk
            // uses.
            xBnummer = xBnummer + ", bsbeltyp, bssammstat, bswaehrung, bsukurs, bsueinh, bsfil, MIN(bsdatum) AS bsdatum, SUM(bsvkpreis" + (ExeStart.DDve._ve008AnzeigeRohertraginklVersandkosten ? " + cast(bsversend + bsverpack + bsversich + bsmaut + bsumwelt as decimal(15,2))" : string.Empty) + (ExeStart.DDve._ve1815UmsatzanzeigeMitBelegrabatt ? " - cast(bsrabattb as decimal(15,2))" : string.Empty) + ") as bsvkpreis, SUM(bsekpreis + bsgema - bsabrhaben" + koopRueckVerg + addVersandkostenIfPreferred + ") as xEkP, SUM(bskoop) as xKoop, MIN(" + selectDatum + ") as xDatum";
            // Both UNION parts must return the same columns in the same order. Each branch
            // therefore adds identical aliases to rechkkSelect and ekP and fills the unused ones
            // with zero.
            if (ExeStart.DDdspath.LizLeft("IXTELOR"))
            {
                xBnummer += ", SUM(CAST(bsversend + bsverpack as decimal(15,2))) as xVersand, SUM(bsintkostv) as xIntKost, CAST(0 as DEC(9,2)) as xVersDiff";
                // In rechkk only F and G rows are counted. The bestkk part (ekP) counts B rows,
                // split by empty and non-empty bssammstat.
                rechkkSelect += ", SUM(CASE WHEN bsbeltyp IN('F', 'G') THEN 1 ELSE 0 END) as xCountFG, CAST(0 as INT) as xCountBohneSa, CAST(0 as INT) as xCountSa";
                ekP += ", CAST(0 as INT) as xCountFG, SUM(CASE WHEN bsbeltyp = 'B' and bssammstat = '' THEN 1 ELSE 0 END) as xCountBohneSa, SUM(CASE WHEN bsbeltyp = 'B' and bssammstat != '' THEN 1 ELSE 0 END) as xCountSa";
            }
            else
            {
                xBnummer += ", CAST(0 as decimal(9,2)) as xVersand, CAST(0 as decimal(9,2)) as xIntKost, CAST(0 as DEC(9,2)) as xVersDiff";
                rechkkSelect += ", CAST(0 as INT) as xCountFG, CAST(0 as INT) as xCountBohneSa, CAST(0 as INT) as xCountSa";
                ekP += ", CAST(0 as INT) as xCountFG, CAST(0 as INT) as xCountBohneSa, CAST(0 as INT) as xCountSa";
            }
            // The difference is computed only when xEk is based on bsekpreis; otherwise it is a
            // fixed 0. The bestkk part always returns 0.
            string xEk2MinusEk = dbEkPreis.EqualsUpperTrimmed("BSEKPREIS") ? ", SUM(bsekpreis2 - bsekpreis) as xEk2MinusEk" : ", 0 as xEk2MinusEk";
            rechkkSelect += xEk2MinusEk;
            ekP += ", 0 as xEk2MinusEk";
            // rechkk contributes types F, G, M and N; bestkk contributes type B. Both parts share
            // joins, filters and grouping. UNION removes rows that are identical across or within
            // the parts.
            var sql = "SELECT " + xBnummer + "," + rechkkSelect + " FROM rechkk WITH(NOLOCK)" + joinPart + " WHERE " + sWhereDatum + " AND bsbeltyp IN('F', 'G', 'M', 'N') AND bsmankey = " + ExeStart.DDman.cAktiverMandant + " AND bsstbear = 0" + sWhereArtikel + sWhereFiliale + groupPart + " UNION SELECT " + xBnummer + "," + ekP + " FROM bestkk WITH(NOLOCK)" + joinPart + " WHERE " + sWhereDatum + " AND bsbeltyp = 'B' and bsstbear = 0 AND bsmankey = " + ExeStart.DDman.cAktiverMandant + sWhereArtikel + sWhereFiliale + groupPart;
            return sql;
        }

        /// <summary>
        /// The table is replaced by a new one built from the grouped rows, so the caller's
        /// reference points to the result afterward.
        /// </summary>
        protected override void fTableKalkulieren(ref DataTable oTable)
        {
            // Rows in a foreign currency are converted into the company currency. Rows with an
            // empty currency or already in the company currency are skipped.
            oTable
                .Where(row => !string.IsNullOrWhiteSpace(row.GetStringEndTrimmed("bswaehrung")) && !row.GetStringEndTrimmed("bswaehrung").EqualsUpperTrimmed(ExeStart.DDve._ve006Waehrungskuerzel))
                .ToList()
                .ForEach(row =>
                {
                    // Both amounts are converted with the row's own currency, date and exchange
                    // columns before any sums are formed.
                    row["bsvkpreis"] = bfBelInfo.RowBetragToMandWaeh(row, "bsvkpreis", "bswaehrung", "bsdatum", "bsukurs", "bsueinh");
                    row["xVersand"] = bfBelInfo.RowBetragToMandWaeh(row, "xVersand", "bswaehrung", "bsdatum", "bsukurs", "bsueinh");
                });
            foreach (DataRow row in oTable.Rows)
            {
                // Computed after the conversion, so xVersand is already in the company currency
                // while xIntKost is not converted.
                row["xVersDiff"] = row.Field<decimal>("xVersand") - row.Field<decimal>("xIntKost");
                if (ExeStart.DDve._ve1946KalkKoopRueckverguetung)
                {
                    // The counterpart of the SQL step that leaves bskoop out of the cost when this
                    // setting is on.
                    row["bsvkpreis"] = row.Field<decimal>("bsvkpreis") - row.Field<decimal>("xKoop");
                }
            }
            // First grouping: by xbnummer, document type, bssammstat and branch. xEkPreis sums
            // xEk, while both gross-profit columns subtract xEkP. For example, sales 100 and xEkP
            // 60 give xRohErtrag 40. Groups whose xEkPreis, xNetto and xRohErtrag are all zero are
            // dropped.
            var oGroupSums = oTable
                .GroupByFlex(
                    "xbnummer, bsbeltyp, bssammstat, bsfil",
                    new DDGroupField("xbname", group => group.FirstOrDefault()?.GetStringEndTrimmed("xbname") ?? new string(' ', 20))
                    , new DDGroupField("xEkPreis", group => group.Sum(row => row.Field<decimal>("xEk")))
                    , new DDGroupField("xEk2MinusEk", group => group.Sum(row => row.Field<decimal>("xEk2MinusEk")))
                    , new DDGroupField("xNetto", group => group.Sum(row => row.Field<decimal>("bsvkpreis")))
                    , new DDGroupField("xRohErtrag", group => group.Sum(row => row.Field<decimal>("bsvkpreis") - row.Field<decimal>("xEkP")))
                    , new DDGroupField("xEkPreisP", group => group.Sum(row => row.Field<decimal>("xEkP")))
                    , new DDGroupField("xRohErtragP", group => group.Sum(row => row.Field<decimal>("bsvkpreis") - row.Field<decimal>("xEkP")))
                    , new DDGroupField("xVersDiff", group => group.Sum(row => row.Field<decimal>("xVersDiff")))
                    , new DDGroupField("xIntKost", group => group.Sum(row => row.Field<decimal>("xIntKost")))
                    , new DDGroupField("xVersand", group => group.Sum(row => row.Field<decimal>("xVersand")))
                    , new DDGroupField("xCountFG", group => group.Sum(row => row.GetInt("xCountFG")))
                    , new DDGroupField("xCountBohneSa", group => group.Sum(row => row.GetInt("xCountBohneSa")))
                    , new DDGroupField("xCountSa", group => group.Sum(row => row.GetInt("xCountSa")))
                ).Where(row => row.Field<decimal>("xEkPreis") != 0 || row.Field<decimal>("xNetto") != 0 || row.Field<decimal>("xRohErtrag") != 0);
            // Total definitions shared by all three kinds of summary rows. Type B rows are kept
            // out of the main columns and summed into the B columns. The S columns take only B
            // rows with a non-blank bssammstat. For example, an F row with net 100 and a B row
            // with net 50 give xnetto 100 and xnettoB 50. Percentage columns start at 0 and are
            // filled after sorting.
            var oGroupTotals = new List<DDGroupField>
            {
                new DDGroupField("xekpreis", group => group.Sum(row => row.GetStringEndTrimmed("bsbeltyp").EqualsUpperTrimmed("B") ? 0m : row.Field<decimal>("xekpreis"))),
                new DDGroupField("xrohertrag", group => group.Sum(row => row.GetStringEndTrimmed("bsbeltyp").EqualsUpperTrimmed("B") ? 0m : row.Field<decimal>("xrohertrag"))),
                new DDGroupField("xekpreisP", group => group.Sum(row => row.GetStringEndTrimmed("bsbeltyp").EqualsUpperTrimmed("B") ? 0m : row.Field<decimal>("xekpreisP"))),
                new DDGroupField("xrohertragP", group => group.Sum(row => row.GetStringEndTrimmed("bsbeltyp").EqualsUpperTrimmed("B") ? 0m : row.Field<decimal>("xrohertragP"))),
                new DDGroupField("xek2minusek", group => group.Sum(row => row.GetDec("xek2minusek"))),
                new DDGroupField("xrohproz", _ => 0m),
                new DDGroupField("xrohprozP", _ => 0m),
                new DDGroupField("xRohProzVonEk2", _ => 0m),
                new DDGroupField("xnetto", group => group.Sum(row => row.GetStringEndTrimmed("bsbeltyp").EqualsUpperTrimmed("B") ? 0m : row.Field<decimal>("xnetto"))),
                new DDGroupField("xekpreisB", group => group.Sum(row => row.GetStringEndTrimmed("bsbeltyp").EqualsUpperTrimmed("B") ? row.Field<decimal>("xekpreis") : 0m)),
                new DDGroupField("xrohertragB", group => group.Sum(row => row.GetStringEndTrimmed("bsbeltyp").EqualsUpperTrimmed("B") ? row.Field<decimal>("xrohertrag") : 0m)),
                new DDGroupField("xrohprozB", _ => 0m),
                new DDGroupField("xnettoB", group => group.Sum(row => row.GetStringEndTrimmed("bsbeltyp").EqualsUpperTrimmed("B") ? row.Field<decimal>("xnetto") : 0m)),
                new DDGroupField("xekpreisS", group => group.Sum(row => row.GetStringEndTrimmed("bsbeltyp").EqualsUpperTrimmed("B") && !row.GetStringEndTrimmed("bssammstat").EqualsUpperTrimmed(" ") ? row.Field<decimal>("xekpreis") : 0m)),
                new DDGroupField("xrohertragS", group => group.Sum(row => row.GetStringEndTrimmed("bsbeltyp").EqualsUpperTrimmed("B") && !row.GetStringEndTrimmed("bssammstat").EqualsUpperTrimmed(" ") ? row.Field<decimal>("xrohertrag") : 0m)),
                new DDGroupField("xrohprozS", _ => 0m),
                new DDGroupField("xnettoS", group => group.Sum(row => row.GetStringEndTrimmed("bsbeltyp").EqualsUpperTrimmed("B") && !row.GetStringEndTrimmed("bssammstat").EqualsUpperTrimmed(" ") ? row.Field<decimal>("xnetto") : 0m)),
                new DDGroupField("xrohprozG", _ => 0m),
                new DDGroupField("bsfil", group => group.Max(row => row.GetStringEndTrimmed("bsfil"))),
                new DDGroupField("xCountFG", group => group.Sum(row => row.GetInt("xCountFG"))),
                new DDGroupField("xCountBohneSa", group => group.Sum(row => row.GetInt("xCountBohneSa"))),
                new DDGroupField("xCountSa", group => group.Sum(row => row.GetInt("xCountSa"))),
                new DDGroupField("xVersDiff", group => group.Sum(row => row.GetStringEndTrimmed("bsbeltyp").EqualsUpperTrimmed("B") ? 0M : row.Field<decimal>("xVersDiff"))),
                new DDGroupField("xIntKost", group => group.Sum(row => row.GetStringEndTrimmed("bsbeltyp").EqualsUpperTrimmed("B") ? 0M : row.Field<decimal>("xIntKost"))),
                new DDGroupField("xVersand", group => group.Sum(row => row.GetStringEndTrimmed("bsbeltyp").EqualsUpperTrimmed("B") ? 0M : row.Field<decimal>("xVersand"))),
                new DDGroupField("xRohMitVers", _ => 0m),
                new DDGroupField("xRohProzMitV", _ => 0m)
            };

            // Per-editor rows get xSort " ", the grand total "2" and branch totals "1". xSort is
            // the first sort key.
            var oGroupOverall = new List<DDGroupField>
            {
                new DDGroupField("xSort", _ => " "),
                new DDGroupField("xLauf", _ => 0),
                new DDGroupField("xbnummer", group => group.FirstOrDefault()?.GetInt("xbnummer")),
                new DDGroupField("xbname", group => group.FirstOrDefault()?.GetStringEndTrimmed("xbname"))
            };
            oGroupOverall.AddRange(oGroupTotals);

            // Second grouping, one row per xbnummer. The key is left out of the field list because
            // the grouping supplies it.
            IEnumerable<DataRow> oTableSums = oGroupSums.GroupByFlex(
                "xbnummer",
                oGroupOverall
                    .Where(groupField => groupField.Caption != "xbnummer")
                    .ToArray());

            IEnumerable<DataRow> oTableSumFil = null;
            // Branch totals are built only when there is no xml term and no branch filter, and
            // LFILIALENDA is set. Each branch total row has xbnummer 0 and the branch code as its
            // name.
            if (string.IsNullOrWhiteSpace(xml)
                && string.IsNullOrWhiteSpace(GetBranchFilterFromSearchTerms(ecSuchBegriffe))
                && ExeStart.DDfil.LFILIALENDA)
            {
                var oGroupOverallFil = new List<DDGroupField>
                {
                    new DDGroupField("xSort", _ => "1"),
                    new DDGroupField("xLauf", _ => 0),
                    new DDGroupField("xbnummer", _ => 0),
                    new DDGroupField("xbname", group => group.FirstOrDefault()?.GetStringEndTrimmed("bsfil"))
                };
                oGroupOverallFil.AddRange(oGroupTotals);
                oTableSumFil = oGroupSums
                    .GroupByFlex("bsfil",
                    oGroupOverallFil
                        .Where(groupField => groupField.Caption != "bsfil")
                        .ToArray()
                    );
            }

            IEnumerable<DataRow> oTableSums1 = null;

            var oGroupOverall1 = new List<DDGroupField>
            {
                new DDGroupField("xSort", _ => "2"),
                new DDGroupField("xLauf", _ => 0),
                new DDGroupField("xbnummer", _ => 0),
                new DDGroupField("xbname", _ => 0)
            };
            // Every row gets the same xbname, so the grouping below yields a single grand-total
            // row. Its xbnummer is then set to 0.
            var oData = oGroupSums.Select(dataRow => { dataRow["xbname"] = mellaVio.Properties.Resources._tsg_312; return dataRow; });
            oGroupOverall1.AddRange(oGroupTotals);
            oTableSums1 = oData.GroupByFlex("xbname",
                oGroupOverall1
                    .Where(groupField => groupField.Caption != "xbname")
                    .ToArray()
            );
            oTableSums1 = oTableSums1.Select(dataRow => { dataRow["xbnummer"] = 0; return dataRow; });

            // Sets the column set and order of the result. Positions in this list, counted from 1,
            // are what columnIdForOrdering refers to.
            string finalSort = "xSort, xLauf, xbnummer, xbname, xekpreis, xek2minusek, xrohertrag, xekpreisP, xrohertragP, xrohproz, xrohprozP, xRohProzVonEk2, "
                             + "xnetto, xekpreisB, xrohertragB, xrohprozB, xnettoB, xekpreisS, xrohertragS, xrohprozS, xnettoS, xrohprozG, bsfil, xCountFG, xCountBohneSa, xCountSa, "
                             + "xVersDiff, xIntKost, xVersand, xRohMitVers, xRohProzMitV";

            var coll = new List<DataRow>();
            coll.AddRange(oTableSums.SelectFields(finalSort)); // zusammengefasste Bearbeiter
            coll.AddRange(oTableSums1.SelectFields(finalSort)); // Summe aller Bearbeiter
            // The same condition as the branch totals above, which exist only then.
            if (string.IsNullOrWhiteSpace(xml)
                && string.IsNullOrWhiteSpace(GetBranchFilterFromSearchTerms(ecSuchBegriffe))
                && ExeStart.DDfil.LFILIALENDA)
            {
                coll.AddRange(oTableSumFil.SelectFields(finalSort)); // Summe aller Filialen
            }

            string firstColumnName = "xSort";
            // The stored id is one-based: 6 (first term "ROH") selects xek2minusek and 7 selects
            // xrohertrag.
            string columnNameForOrdering = finalSort.Split(',').Select(columnName => columnName.Trim()).ElementAt(columnIdForOrdering - 1);
            // Rows are sorted by row kind, then by the chosen amount, largest first.
            oTable = coll
                .OrderBy(row => row.GetString(firstColumnName))
                .ThenByDescending(row => row.GetDec(columnNameForOrdering)).ToDataTable();

            // With _ve027Handelsspanne, percentages are based on net sales; otherwise they are
            // based on cost. For example, net 200, cost 150 and profit 50 give 25.00 or 33.33.
            // Math.Abs on the base keeps the sign of the profit, and the result is rounded to two
            // places away from zero.
            if (ExeStart.DDve._ve027Handelsspanne)
            {
                oTable.ReplaceAll(dataRow => dataRow["xrohproz"] = dataRow.IsFieldEmpty("xnetto") ? 0 : Math.Round(dataRow.GetDec("xrohertrag") * 100 / Math.Abs(dataRow.GetDec("xnetto")), 2, MidpointRounding.AwayFromZero));
                oTable.ReplaceAll(dataRow => dataRow["xRohProzVonEk2"] = dataRow.IsFieldEmpty("xnetto") ? 0 : Math.Round((dataRow.GetDec("xrohertrag") - dataRow.GetDec("xek2minusek")) * 100 / Math.Abs(dataRow.GetDec("xnetto")), 2, MidpointRounding.AwayFromZero));
                oTable.ReplaceAll(dataRow => dataRow["xrohprozP"] = dataRow.IsFieldEmpty("xnetto") ? 0 : Math.Round(dataRow.GetDec("xRohErtragP") * 100 / Math.Abs(dataRow.GetDec("xnetto")), 2, MidpointRounding.AwayFromZero));
                oTable.ReplaceAll(dataRow => dataRow["xrohprozB"] = dataRow.IsFieldEmpty("xnettoB") ? 0 : Math.Round(dataRow.GetDec("xrohertragB") * 100 / Math.Abs(dataRow.GetDec("xnettoB")), 2, MidpointRounding.AwayFromZero));
                oTable.ReplaceAll(dataRow => dataRow["xrohprozS"] = dataRow.IsFieldEmpty("xnettoS") ? 0 : Math.Round(dataRow.GetDec("xrohertragS") * 100 / Math.Abs(dataRow.GetDec("xnettoS")), 2, MidpointRounding.AwayFromZero));
                // Combined percentage over regular and S rows: the two profits divided by the two
                // bases added together.
                oTable.ReplaceAll(dataRow => dataRow["xrohprozG"] = dataRow.IsFieldEmpty("xnetto", "xnettoS") ? 0 : Math.Round((dataRow.GetDec("xrohertrag") + dataRow.GetDec("xrohertragS")) * 100 / Math.Abs((dataRow.GetDec("xnetto") + dataRow.GetDec("xnettoS"))), 2, MidpointRounding.AwayFromZero));
            }
            else
            {
                oTable.ReplaceAll(dataRow => dataRow["xrohproz"] = dataRow.IsFieldEmpty("xekpreis") ? 0 : Math.Round(dataRow.GetDec("xrohertrag") * 100 / Math.Abs(dataRow.GetDec("xekpreis")), 2, MidpointRounding.AwayFromZero));
                // Checks the combined base explicitly, since xek2minusek can offset xekpreis to
                // zero.
                oTable.ReplaceAll(dataRow => dataRow["xRohProzVonEk2"] = dataRow.GetDec("xekpreis") + dataRow.GetDec("xek2minusek") == 0 ? 0 : Math.Round((dataRow.GetDec("xrohertrag") - dataRow.GetDec("xek2minusek")) * 100 / Math.Abs(dataRow.GetDec("xekpreis") + dataRow.GetDec("xek2minusek")), 2, MidpointRounding.AwayFromZero));
                oTable.ReplaceAll(dataRow => dataRow["xrohprozP"] = dataRow.IsFieldEmpty("xEkPreisP") ? 0 : Math.Round(dataRow.GetDec("xRohErtragP") * 100 / Math.Abs(dataRow.GetDec("xEkPreisP")), 2, MidpointRounding.AwayFromZero));
                oTable.ReplaceAll(dataRow => dataRow["xrohprozB"] = dataRow.IsFieldEmpty("xekpreisB") ? 0 : Math.Round(dataRow.GetDec("xrohertragB") * 100 / Math.Abs(dataRow.GetDec("xekpreisB")), 2, MidpointRounding.AwayFromZero));
                oTable.ReplaceAll(dataRow => dataRow["xrohprozS"] = dataRow.IsFieldEmpty("xekpreisS") ? 0 : Math.Round(dataRow.GetDec("xrohertragS") * 100 / Math.Abs(dataRow.GetDec("xekpreisS")), 2, MidpointRounding.AwayFromZero));
                oTable.ReplaceAll(dataRow => dataRow["xrohprozG"] = dataRow.IsFieldEmpty("xekpreis", "xekpreisS") ? 0 : Math.Round((dataRow.GetDec("xrohertrag") + dataRow.GetDec("xrohertragS")) * 100 / Math.Abs((dataRow.GetDec("xekpreis") + dataRow.GetDec("xekpreisS"))), 2, MidpointRounding.AwayFromZero));
            }

            // Gross profit plus the shipping difference (xVersand minus xIntKost) computed per
            // row.
            oTable.ReplaceAll(dataRow => dataRow["xRohMitVers"] = dataRow.GetDec("xrohertrag") + dataRow.GetDec("xVersDiff"));
            if (ExeStart.DDdspath.LizLeft("IXTELOR"))
            {
                if (ExeStart.DDve._ve027Handelsspanne)
                {
                    oTable.ReplaceAll(dataRow => dataRow["xRohProzMitV"] = dataRow.IsFieldEmpty("xnetto", "xVersand") ? 0 : Math.Round(((dataRow.GetDec("xRohMitVers"))) * 100 / Math.Abs((dataRow.GetDec("xnetto") + dataRow.GetDec("xVersand"))), 2, MidpointRounding.AwayFromZero));
                }
                else
                {
                    oTable.ReplaceAll(dataRow => dataRow["xRohProzMitV"] = dataRow.IsFieldEmpty("xekpreis", "xekpreisS") ? 0 : Math.Round(((dataRow.GetDec("xRohMitVers"))) * 100 / Math.Abs(dataRow.GetDec("xekpreis") + dataRow.GetDec("xIntKost")), 2, MidpointRounding.AwayFromZero));
                }

                // xLauf is filled only in the licensed case; otherwise every row keeps 0.
                FillOrderColumn(oTable);
            }
            // The extra columns are added after sorting and the percentage step, so they are not
            // part of finalSort.
            AddDynamicColumns(oTable);
            // Applied last, so it also removes the grand total and branch rows unless their
            // xbnummer 0 matches the filter.
            oTable = FilterRowsByEditor(oTable, GetEditorFilterFromSearchTerms(ecSuchBegriffe));
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Numbers rows by position starting at index 1. The first row keeps its xLauf of 0, so for
        /// three rows the values are 0, 1, 2.
        /// </summary>
        private void FillOrderColumn(DataTable dataTable)
        {
            for (int i = 1; i < dataTable.Rows.Count; i++)
            {
                dataTable.Rows[i]["xLauf"] = i;
            }
        }

        /// <summary>
        /// DataTable.Columns.Add throws when a column name already exists, so this must run only
        /// once per table.
        /// </summary>
        private void AddDynamicColumns(DataTable dataTable)
        {
            dataTable.Columns.Add("xnettoGesamt", typeof(decimal));
            dataTable.Columns.Add("xrohertragGesamt", typeof(decimal));
            dataTable.Columns.Add("xrohertragEk2", typeof(decimal));

            foreach (DataRow row in dataTable.Rows)
            {
                // Totals that combine regular values with their S counterparts, and gross profit
                // reduced by the cost difference xEk2MinusEk.
                row["xnettoGesamt"] = row.GetDec("xnetto") + row.GetDec("xnettoS");
                row["xrohertragGesamt"] = row.GetDec("xrohertrag") + row.GetDec("xrohertragS");
                row["xrohertragEk2"] = row.GetDec("xrohertrag") - row.GetDec("xEk2MinusEk");
            }
        }

        /// <summary>
        /// A blank filter returns the same table. Otherwise a new table holds only rows whose
        /// xbnummer text equals the filter exactly; for example, "12" matches 12, but " 12" does
        /// not.
        /// </summary>
        private DataTable FilterRowsByEditor(DataTable dataTable, string editorFilter)
        {
            if (!string.IsNullOrWhiteSpace(editorFilter))
            {
                dataTable = dataTable.Where(dataRow => dataRow["xbnummer"].ToString() == editorFilter).ToDataTable();
            }
            return dataTable;
        }

        private string GetXmlFromSearchTerms(string[] searchTerms)
        {
            return searchTerms[2];
        }

        private string GetBranchFilterFromSearchTerms(string[] searchTerms)
        {
            return searchTerms[4];
        }

        private bool GetXmlContainsProjectElementFromSearchTerms(string[] searchTerms)
        {
            // Only this exact marker in search term 3 enables the project-element path in
            // fBuildSqlSelect.
            return searchTerms[3] == "xmlContainsProjectElement";
        }

        private string GetEditorTypeFromXml(string xml)
        {
            // Reads the BeaTYP element and converts it with type "N". An empty result falls back
            // to "1", which means no editor filter.
            string editorType = FuncString.XmlImp(FuncString.XmlGetElem(xml, "BeaTYP", XmlArea.Element).Result, "N").ToString();
            return !string.IsNullOrWhiteSpace(editorType) ? editorType : "1";
        }

        private int GetColumnIdForOrderingFromSearchTerms(string[] searchTerms)
        {
            // Returns 6 when the first search term is the ROH abbreviation and 7 otherwise.
            return searchTerms[0] == abbreviationGrossProfit ? 6 : 7;
        }

        private string GetEditorListFromXml(string xml)
        {
            // Reads BeaListe with type "C". A blank value becomes an empty string, which sends
            // fBuildSqlSelect to the single-number filter.
            string sEditorListe = FuncString.XmlImp(FuncString.XmlGetElem(xml, "BeaListe", XmlArea.Element).Result, "C");
            return !string.IsNullOrWhiteSpace(sEditorListe) ? sEditorListe : string.Empty;
        }

        private string ConvertEditorListToCommaSeparatedList(string editorList)
        {
            // Splits on ';', trims each entry and keeps only entries that parse as long. For
            // example, "12; 7;x;" becomes "12,7".
            return string.Join(",", editorList.Split(new[] { ';' }).Select(editor => editor.Trim()).Where(editor => long.TryParse(editor, out _)));
        }

        private string GetEditorFilterFromSearchTerms(string[] searchTerms)
        {
            // Search term 5 holds the xbnummer value that FilterRowsByEditor keeps.
            return searchTerms[5];
        }

        #endregion Private Methods
    }
}
