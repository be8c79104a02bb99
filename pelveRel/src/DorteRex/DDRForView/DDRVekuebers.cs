/*
 * Produces a per-article stock and sales overview. A first query reads articles with their stock
 * rows under the lookup filters, and those rows are folded into one row per article with summed
 * quantities. A second query uses the same filter list and category join to read sales document
 * lines for a period, and these are totalled per article and calendar month. The month totals are
 * then written into the five ff_ columns of the article rows, which start at zero. If either query
 * fails, its result is returned instead of the overview.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.Linq;

namespace pelveRel.DorteRex.DDRForView
{
    sealed class DDRVekuebers : DDRV000
    {
        public DDRVekuebers () : base()
        {
            this.aSqlTabellen = new string[] { "ael", "koherst", "aellager", "aelka", "rechkp", "rechkk" };
        }

        protected override DDretDataTable fBuildAndSelect()
        {
            // The period ends at the current local time, so sales up to the moment of the call are
            // counted.
            var vecPeriodEnd = DateTime.Now;
            // From April on, the window starts on 1 January of the current year: 20 May 2024 goes
            // back 20 days to 30 Apr, forward one day to 1 May, then back four months to 1 Jan
            // 2024. From January to March it starts on the first of the month three months back,
            // e.g. 15 Feb 2024 gives 1 Nov 2023, so the three previous months are always covered;
            // in that branch the time of day is kept.
            DateTime vecPeriodStart;
            if (vecPeriodEnd.Month > 3) vecPeriodStart = vecPeriodEnd.AddDays(-vecPeriodEnd.Day).AddDays(1).AddMonths(1 - vecPeriodEnd.Month).Date; // Berechnung vom Ersten des aktuellen Jahres
            else vecPeriodStart = vecPeriodEnd.AddMonths(-3).AddDays(-(vecPeriodEnd.AddMonths(-3).Day - 1));

            // Each lookup adds a condition only when fGetLookUpValueIfValid returns true, and the
            // fixed type, group and archive condition is always added last. The same list filters
            // both queries, so sales are only read for articles that the first query can return.
            var tSuchbedingungList = new List<string>();
            string tswhereHersteller;
            if (fGetLookUpValueIfValid("Hersteller", out tswhereHersteller))
            {
                tSuchbedingungList.Add($"arkzselekt = {pelveRel.SqlFuncString.CharExp(tswhereHersteller)}");
            }
            string tswhereKatvalue;
            string tsKategorietableJoin = string.Empty;
            if (fGetLookUpValueIfValid("Kategorie", out tswhereKatvalue))
            {
                // A category filter needs the category table, so its join is kept in
                // tsKategorietableJoin and reused in the sales query.
                tsKategorietableJoin += DDTabJoin.LeftJoin_Ael_Aelka;
                tSuchbedingungList.Add($"{SqlFuncString.SqlWhere(tswhereKatvalue, "kkkat", false, false, false, false, true)}");
            }
            bool tsLagerware;
            // Only the call's result decides here; a valid Lagerware lookup adds arlagware = 1
            // whatever bool it yields.
            if (fGetLookUpValueIfValid("Lagerware", out tsLagerware))
            {
                tSuchbedingungList.Add("arlagware = 1");
            }
            int vecheink;
            if (fGetLookUpValueIfValid("Einkaeufer", out vecheink))
            {
                tSuchbedingungList.Add($@"koheink = {pelveRel.SqlFuncString.CharExp(vecheink)}");
            }
            int veprodm;
            if (fGetLookUpValueIfValid("Produktmanager", out veprodm))
            {
                tSuchbedingungList.Add($@"kohprodm = {pelveRel.SqlFuncString.CharExp(veprodm)}");
            }
            tSuchbedingungList.Add("artyp IN ('A', 'E') AND argruppe = ' ' and ararchiv = 0");

            string tLagerMandKey;
            // The Standort key is not a WHERE condition; it goes into the stock join, so only
            // stock rows of that location reach the sums.
            fGetLookUpValueIfValid("Standort", out tLagerMandKey);

            // Left joins keep articles that have no koherst or stock row, and ISNULL turns the
            // missing values into 0 or '' so that the typed Field reads below do not meet DBNull.
            // The grouping below merges any article that comes back on more than one row.
            var tsAelFilterSelect = $@"SELECT 
aridnr, 
ISNULL(koheink, 0) as koheink, 
ISNULL(kohprodm, 0) as kohprodm, 
ISNULL(kohtext, '') as kohtext, 
{DDTabIsnull.Ael_ArtypAranummer}, 
{DDTabIsnull.Ael_Arben_WsDatenInSprache}, 
arlagware, arkzselekt, 
ISNULL(mlbestand, 0.00) as mlbestand, 
ISNULL(mlKundBest, 0.00) as mlKundBest, 
ISNULL(mlVorfakt, 0.00) as mlVorfakt, 
ISNULL(mlinabwick, 0.00) as mlinabwick, 
ISNULL(mlResBest, 0.00) as mlResBest, 
ISNULL(mlbestellt, 0.00) as mlbestellt 
FROM ael WITH(NOLOCK) 
{DDTabJoin.LeftJoin_Ael_Koherst} 
{DDTabJoin.LeftJoin_Ael_Aellager} AND mllager = {SqlFuncString.CharExp(tLagerMandKey)} 
{tsKategorietableJoin} 
WHERE armankey = {ExeStart.DDman.nAel} 
{tSuchbedingungList.JoinToAnd(true)} 
ORDER BY aridnr";

            var aelFilterResult = DDRFreeSelect.bSuchToDataTable(tsAelFilterSelect);

            if (aelFilterResult.elOk)
            {
                // Folds the rows to one per aridnr: descriptive fields take Max and stock
                // quantities are summed. Available stock is bestand minus KundBest minus Vorfakt,
                // so 10, 2 and 1 give 7. Total stock is bestand plus inabwick plus ResBest. The
                // ff_ fields start at 0 and keep that value for articles without sales.
                var vectlArtikel = from XXX in aelFilterResult.DataTable.AsEnumerable()
                                   group XXX by XXX["aridnr"] into XXXGroup
                                   orderby XXXGroup.Key
                                   select new
                                   {
                                       aridnr = XXXGroup.Key,
                                       koheink = XXXGroup.Max(x => x.Field<int>("koheink")),
                                       kohprodm = XXXGroup.Max(x => x.Field<int>("kohprodm")),
                                       arkzselekt = XXXGroup.Max(x => x.Field<string>("arkzselekt")),
                                       kohtext = XXXGroup.Max(x => x.Field<string>("kohtext")),
                                       ArtypAranummer = XXXGroup.Max(x => x.Field<string>("xArtypAranummer")),
                                       Arben = XXXGroup.Max(x => x.Field<string>("arben")),
                                       arlagware = XXXGroup.Max(x => x.Field<bool>("arlagware")),
                                       artylBestand = XXXGroup.Sum(x => x.Field<decimal>("mlbestand")),
                                       artylVerfueg = XXXGroup.Sum(x => x.Field<decimal>("mlbestand") - x.Field<decimal>("mlKundBest") - x.Field<decimal>("mlVorfakt")),
                                       artylInabwick = XXXGroup.Sum(x => x.Field<decimal>("mlinabwick")),
                                       artylResBest = XXXGroup.Sum(x => x.Field<decimal>("mlResBest")),
                                       artylGesBest = XXXGroup.Sum(x => x.Field<decimal>("mlbestand") + x.Field<decimal>("mlinabwick") + x.Field<decimal>("mlResBest")),
                                       artylBestellt = XXXGroup.Sum(x => x.Field<decimal>("mlbestellt")),
                                       ff_verlfdmon = (decimal)0,
                                       ff_verlfdjahr = (decimal)0,
                                       ff_vermon1 = (decimal)0,
                                       ff_vermon2 = (decimal)0,
                                       ff_vermon3 = (decimal)0
                                   };

                string tsLagerWhere = string.Empty;
                bool tsLager;
                // Sales are restricted to a location only when the Lager lookup call returns true
                // and a Standort key is present; the returned bool itself is not read.
                if (fGetLookUpValueIfValid("Lager", out tsLager) && !string.IsNullOrWhiteSpace(tLagerMandKey))
                {
                    tsLagerWhere += "AND bplager = " + SqlFuncString.CharExp(tLagerMandKey);
                }

                // Berechnung (rechkp > bpidnr, bsdatum, bpstueck, bpbeltyp) dazu rechkk > bsstbear) von Artikel nach Monat und Datum.
                /*
                Wichtig:
                rechkk.bsstbear = 0   -> es zaehlen alle Belegtypen
                rechkk.bsstbear = -3  -> es zaehlen alle Belegtypen ausser Angebot. Dieser Wert gilt bei rechkk.bs_belart <> "A"
                rechkk.bsstbear = -4  -> es zaehlen nur Rechnungen (mit minus und plus Rechnungen aus der Historie). Dieser Wert gilt bei rechkk.bs_belart = "A"
                rechkk.bsstbear = >-3 -> es zaehlen alle Belegtypen, die man extra aktiviert hat.  Der Wert entspricht der Typ-Position im Extrafeld "Stand. ber." bei z.B. den Auftraegen

                (aus Grunden der Geschwindigkeit wird ein InnerJoin statt LeftJoin mit der Tabelle rechkk benutzt
                (es werden nur Belege im Kuebers gezogen, welche auch im Standardanzeige zu sehen waeren)
                 */
                var tsAelSaleSelect = $@"
SELECT bpidnr, bsdatum, bpstueck, bpbeltyp 
FROM ael WITH(NOLOCK)
{DDTabJoin.InnerJoin_Ael_Rechkp} 
{DDTabJoin.InnerJoin_Ael_Rechkk} 
{DDTabJoin.LeftJoin_Ael_Koherst} 
{tsKategorietableJoin} 
WHERE armankey = {ExeStart.DDman.nAel} 
{tSuchbedingungList.JoinToAnd(true)} 
{SqlFuncString.SqlWhereDatum("bsdatum", vecPeriodStart, vecPeriodEnd)} 
AND bpbeltyp IN ('G', 'F', 'M', 'N') AND bpgrund IN(' ', '+') 
{tsLagerWhere} 
AND bsstbear = 0 
ORDER BY bpidnr";
                // Sales lines are limited to the period window, types G, F, M and N, bpgrund ' '
                // or '+' and bsstbear = 0, and come back with date and quantity for monthly
                // grouping.
                var aelSaleSelectResult = DDRFreeSelect.bSuchToDataTable(tsAelSaleSelect);

                if (aelSaleSelectResult.elOk)
                {
                    // Groups by article and a "yyyy.MM" month key. G and N lines count negative
                    // and all others positive, so F 10 and G 3 in one month give 7.
                    var vectlArtikelSale = (from row in aelSaleSelectResult.DataTable.AsEnumerable()
                                            group row by new { Bpidnr = row.Field<int>("bpidnr"), JahrMon = row.Field<DateTime>("bsdatum").ToString("yyyy.MM") } into rowGroup
                                            orderby rowGroup.Key.Bpidnr, rowGroup.Key.JahrMon
                                            select new
                                            {
                                                rowGroup.Key.Bpidnr,
                                                rowGroup.Key.JahrMon,
                                                Summonat = rowGroup.Sum(x => x.Field<decimal>("bpstueck") * (x.Field<string>("bpbeltyp").ToUpper().In("G", "N") ? -1 : 1))
                                            }).ToList();

                    // Month keys for the current month, the three months before it and January of
                    // the current year, all in the same "yyyy.MM" form as the grouping key.
                    var clPeriodStartString = vecPeriodEnd.ToString("yyyy.MM");
                    var clPeriodMinus1 = vecPeriodEnd.AddMonths(-1).ToString("yyyy.MM");
                    var clPeriodMinus2 = vecPeriodEnd.AddMonths(-2).ToString("yyyy.MM");
                    var clPeriodMinus3 = vecPeriodEnd.AddMonths(-3).ToString("yyyy.MM");
                    var clPeriodJahr = vecPeriodEnd.ToString("yyyy") + ".01";

                    // The grouped articles become the result table, and their count is the row
                    // count.
                    DDretDataTable retValue = new DDretDataTable(vectlArtikel.Count(),vectlArtikel.ToDataTable());

                    // For every month entry, the article's totals are rebuilt from all of its
                    // entries. An article with sales in several months is therefore computed and
                    // written several times with identical values.
                    foreach (var saleData in vectlArtikelSale)
                    {
                        decimal clVerlfMon = 0m;
                        decimal clVerlAnPeriod = 0m;
                        decimal clVermon1 = 0m;
                        decimal clVermon2 = 0m;
                        decimal clVermon3 = 0m;
                        foreach (var row in vectlArtikelSale.Where(x => x.Bpidnr == saleData.Bpidnr))
                        {
                            if (row.JahrMon == clPeriodStartString) clVerlfMon += row.Summonat;
                            if (row.JahrMon == clPeriodMinus1) clVermon1 += row.Summonat;
                            if (row.JahrMon == clPeriodMinus2) clVermon2 += row.Summonat;
                            if (row.JahrMon == clPeriodMinus3) clVermon3 += row.Summonat;
                            // Year-to-date compares the keys as decimals, e.g. 2024.03 lies
                            // between 2024.01 and 2024.05. A previous-year December read in an
                            // early-year window counts for ff_vermon3 but not for the year total,
                            // because 2023.12 is below 2024.01.
                            if (Convert.ToDecimal(row.JahrMon) >= Convert.ToDecimal(clPeriodJahr) && Convert.ToDecimal(row.JahrMon) <= Convert.ToDecimal(clPeriodStartString)) clVerlAnPeriod += row.Summonat;
                        }
                        // AcceptChanges after each write leaves the updated article rows in the
                        // Unchanged state.
                        foreach (var row in retValue.DataTable.Where(x => x.Field<int>("aridnr") ==  saleData.Bpidnr))
                        {
                            row.SetField<decimal>("ff_verlfdmon", clVerlfMon);
                            row.SetField<decimal>("ff_verlfdjahr", clVerlAnPeriod);
                            row.SetField<decimal>("ff_vermon1", clVermon1);
                            row.SetField<decimal>("ff_vermon2", clVermon2);
                            row.SetField<decimal>("ff_vermon3", clVermon3);
                            row.AcceptChanges();
                        }
                    }
                    return retValue;
                }
                else return aelSaleSelectResult;
            }
            else return aelFilterResult;
        }
    }
}
