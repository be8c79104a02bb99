/*
 * Builds a per-article stock and sales-history table for one storage location, filtered by the
 * view's lookup values. A first query reads article stock rows, which are grouped per article into
 * summed quantity columns. A second query reads invoice positions for the same articles over a
 * date range. These positions are summed per article and year-month, and each monthly sum is
 * mapped to a current-month, previous-month or year-to-date counter. The shared WHERE and JOIN
 * fragments are built once, before either query runs, so both queries select the same set of
 * articles.
 */
using pelveRel.Linq;
using System;
using System.Data;
using System.Linq;

namespace pelveRel.DorteRex.DDRForView
{
    internal class DDRVinekuebers : DDRV000
    {
        /// <summary>
        /// Registers the single table name this view reads from.
        /// </summary>
        public DDRVinekuebers()
            => aSqlTabellen = new string[] { "ekuebers" };


        /// <summary>
        /// Returns null when the first select does not report success; otherwise returns a table
        /// with one row per article.
        /// </summary>
        protected override DDretDataTable fBuildAndSelect()
        {
            DDretDataTable retDataTable = null;

            // Each fragment starts with "AND", so it can be appended directly after the "armankey"
            // condition in either query.
            string cWhereArt = "";
            string cWhereStand = "";
            string cJoinAdd = "";
            DateTime dtNow = DateTime.Now;
            DateTime dtJahr;
            DateTime dtDays6Mon;

            int nBpidnr;
            int bsbestand;
            int bskundbest;
            int bsinabwick;
            int bsresbest;
            int bslslbst;

            // After March, the start date is moved back by -(Day+1)+(1-Month) months; on the 15th
            // of May that is -(16)+(-4) = -20 months.
            if (dtNow.Month > 3)
                dtJahr = dtNow.AddMonths(-(dtNow.Day + 1) + (1 - dtNow.Month));
            else
            {
                dtDays6Mon = dtNow.AddMonths(-3);
                dtJahr = Convert.ToDateTime(dtDays6Mon - dtDays6Mon.AddDays(1));
            }

            string cLagerOrt; string cHerst; string cKat; bool lLagerWa; int nEinkä; int nProdM;

            // The return value is not checked, so a failed lookup still adds a location filter. A
            // null location becomes an empty string when concatenated, giving "bplager = ''".
            // Single quotes are doubled so the value stays inside the SQL literal.
            this.fGetLookUpValueIfValid<string>("Standort", out cLagerOrt);
            cWhereStand += "AND bplager = '" + cLagerOrt?.Replace("'", "''") + "' ";

            if (this.fGetLookUpValueIfValid<string>("Hersteller", out cHerst))
                cWhereArt += "AND arkzselekt = '" + cHerst?.Replace("'", "''") + "' ";

            // The category column "kkkat" lives in "aelka", so its join is added together with the
            // condition and reused in both queries.
            if (this.fGetLookUpValueIfValid<string>("Kategorie", out cKat))
            {
                cJoinAdd += "LEFT JOIN aelka WITH(NOLOCK) ON kkidnr = aridnr ";
                cWhereArt += SqlFuncString.SqlWhere(cKat, "kkkat") + " ";
            }

            // The filter depends only on the lookup succeeding; the returned "lLagerWa" value is
            // not read.
            if (this.fGetLookUpValueIfValid<bool>("Lagerware", out lLagerWa))
                cWhereArt += "AND arlagware = 1 ";

            // Integer lookup values are interpolated without quotes.
            if (this.fGetLookUpValueIfValid<int>("Einkäufer", out nEinkä))
                cWhereArt += $"AND koheink = {nEinkä} ";

            if (this.fGetLookUpValueIfValid<int>("Produktmanager", out nProdM))
                cWhereArt += $"AND kohprodm = {nProdM} ";

            // These conditions are always applied: article type A or E, "argruppe" equal to a
            // single space, and not archived.
            cWhereArt += "AND artyp IN ('A', 'E') AND argruppe = ' ' and ararchiv = 0 ";

            // The "isnull" defaults keep the later "Field<int>", "Field<decimal>" and
            // "Field<string>" reads away from DBNull when the left-joined stock or manufacturer
            // row is missing.
            var aAll = @$"
SELECT aridnr, isnull(koheink, 0) as koheink, isnull(kohprodm, 0) as kohprodm, isnull(kohtext, '') as kohtext, artyp, aranummer, 
{(String.IsNullOrEmpty(ExeStart.DDws._wsdateninsprache) ? "arben" : "")}, 
arlagware, arkzselekt, isnull(mlbestand, 0.00) as mlbestand, isnull(mlKundBest, 0.00) as mlKundBest, isnull(mlVorfakt, 0.00) as mlVorfakt, 
isnull(mlinabwick, 0.00) as mlinabwick, isnull(mlResBest, 0.00) as mlResBest, isnull(mlbestellt, 0.00) as mlbestellt 
FROM ael WITH(NOLOCK) 
{DDTabJoin.LeftJoin_Ael_Koherst} 
{DDTabJoin.LeftJoin_Ael_Aellager} AND mllager = '{cLagerOrt?.Replace("'", "''")}' 
{cJoinAdd} 
WHERE armankey = {ExeStart.DDman.nAel} 
{cWhereArt} 
ORDER BY aridnr";

            var aBestand = DDRFreeSelect.bSuchToDataTable(aAll);
            if (aBestand.elOk)
            {
                // The stock join can return several rows per article, so rows are grouped by
                // "aridnr". Text and flag columns take the maximum, and quantities are summed. For
                // example, two rows with "mlbestand" 5 and 3, "mlKundBest" 1 and 0, and
                // "mlVorfakt" 0 and 1 give "bestand" 8 and "bsvorh" (5-1-0)+(3-0-1) = 6.
                // "bslagsoll" adds stock, in-processing and reserved quantities. The five
                // consumption columns start at zero. This is a deferred query, re-run each time it
                // is enumerated.
                var jg_aBestand = aBestand.DataTable.AsEnumerable().GroupBy(XXX => XXX["aridnr"]).OrderBy(XXXGroup => XXXGroup.Key)
                .Select(XXXGroup => new
                {
                    aridnr = XXXGroup.Key,
                    vkohink = XXXGroup.Max(x => x.Field<int>("koheink")),
                    vkohprodm = XXXGroup.Max(x => x.Field<int>("kohprodm")),
                    herst = XXXGroup.Max(x => x.Field<string>("arkzselekt")),
                    kohtext = XXXGroup.Max(x => x.Field<string>("kohtext")),
                    artyp = XXXGroup.Max(x => x.Field<string>("artyp")),
                    aranummer = XXXGroup.Max(x => x.Field<string>("aranummer")),
                    arben = XXXGroup.Max(x => x.Field<string>("arben")),
                    arlagware = XXXGroup.Max(x => x.Field<bool>("arlagware")),
                    bestand = XXXGroup.Sum(x => x.Field<decimal>("mlbestand")),
                    bsvorh = XXXGroup.Sum(x => x.Field<decimal>("mlbestand") - x.Field<decimal>("mlKundBest") - x.Field<decimal>("mlVorfakt")),
                    bsabwikl = XXXGroup.Sum(x => x.Field<decimal>("mlinabwick")),
                    bsresrv = XXXGroup.Sum(x => x.Field<decimal>("mlResBest")),
                    bslagsoll = XXXGroup.Sum(x => x.Field<decimal>("mlbestand") + x.Field<decimal>("mlinabwick") + x.Field<decimal>("mlResBest")),
                    mlbestellt = XXXGroup.Sum(x => x.Field<decimal>("mlbestellt")),
                    verlfdmon = 0.0M,
                    verlfdjahr = 0.0M,
                    vermon1 = 0.0M,
                    vermon2 = 0.0M,
                    vermon3 = 0.0M
                });

                // Selects invoice positions for the same article filters within "dtJahr".."dtNow",
                // for document types G, F, M or N at the chosen location. The dates are embedded
                // using "DateTime.ToString()" with the current culture's default format.
                aAll = $@"
SELECT bpidnr, bsdatum, bpstueck, bpbeltyp 
FROM ael WITH(NOLOCK)
{DDTabJoin.InnerJoin_Ael_Rechkp} 
{DDTabJoin.InnerJoin_Ael_Rechkk} 
{DDTabJoin.LeftJoin_Ael_Koherst} 
{cJoinAdd} 
WHERE armankey = {ExeStart.DDman.nAel} 
{cWhereArt} 
AND bsdatum BETWEEN '{dtJahr.ToString()}' AND '{dtNow.ToString()}' 
AND bpbeltyp IN ('G', 'F', 'M', 'N') AND bpgrund IN(' ', '+') 
{cWhereStand} 
AND bsstbear = 0 
ORDER BY bpidnr";

                var aSumMonDay = DDRFreeSelect.bSuchToDataTable(aAll);
                if (aSumMonDay.enCount >= 0)
                {
                    // Groups positions by article and by a key of the year and month joined with a
                    // dot, with no zero padding. The sign of each group's total comes from the
                    // group's maximum "bpbeltyp": G or N negates it. For example, quantities 4
                    // (type F) and 2 (type G) have a maximum type of "G", so the total is -6.
                    var jg_aBepro = aSumMonDay.DataTable.AsEnumerable().GroupBy(XXX => new
                    {
                        bpidnr = (int)XXX["bpidnr"],
                        cJahrMon = XXX.Field<DateTime>("bsdatum").Year.ToString() + "." + XXX.Field<DateTime>("bsdatum").Month.ToString()
                    }).OrderBy(XXXGroup => XXXGroup.Key.bpidnr)
                    .ThenBy(XXXGroup => XXXGroup.Key.cJahrMon)
                    .Select(XXXGroup => new
                    {
                        cJahrMon = XXXGroup.Key.cJahrMon,
                        bpidnr = XXXGroup.Key.bpidnr,
                        bsdatum = XXXGroup.Max(x => x.Field<DateTime>("bsdatum")),
                        summonat = XXXGroup.Sum(x => x.Field<decimal>("bpstueck") * (!VFPToolkit.Common.InList(XXXGroup.Max(y => y.Field<string>("bpbeltyp")), "G", "N") ? 1 : -1))
                    });

                    // The current month and the three before it, formatted as "yyyy.MM". "dMon6"
                    // is January of the current year.
                    string cMon0 = dtNow.ToString("yyyy.MM");
                    string cMon1 = dtNow.AddMonths(-1).ToString("yyyy.MM");
                    string cMon2 = dtNow.AddMonths(-2).ToString("yyyy.MM");
                    string cMon3 = dtNow.AddMonths(-3).ToString("yyyy.MM");
                    string dMon6 = dtNow.ToString("yyyy") + ".01";

                    DataTable aJahrMon = jg_aBepro.AsEnumerable().ToDataTable();

                    // Each monthly row resets all counters, then adds its sum to whichever
                    // counters its month key matches.
                    foreach (DataRow aMon in aJahrMon.Rows)
                    {
                        nBpidnr = aMon.Field<int>("bpidnr");

                        bsbestand = 0;
                        bskundbest = 0;
                        bsinabwick = 0;
                        bsresbest = 0;
                        bslslbst = 0;

                        if (aMon.Field<int>("bpidnr") == nBpidnr)
                        {

                            if (aMon.Field<string>("cJahrMon") == cMon0)
                                bsbestand += aMon.Field<int>("summonat");

                            if (aMon.Field<string>("cJahrMon") == cMon1)
                                bsinabwick += aMon.Field<int>("summonat");

                            if (aMon.Field<string>("cJahrMon") == cMon2)
                                bsresbest += aMon.Field<int>("summonat");

                            if (aMon.Field<string>("cJahrMon") == cMon3)
                                bslslbst += aMon.Field<int>("summonat");

                            // Counts toward the year-to-date counter when the key, compared as a
                            // decimal number, lies between "dMon6" and the current month.
                            if ((Convert.ToDecimal(aMon.Field<string>("cJahrMon")) >= Convert.ToDecimal(dMon6)) && (Convert.ToDecimal(aMon.Field<string>("cJahrMon")) <= Convert.ToDecimal(cMon0)))
                                bskundbest += aMon.Field<int>("summonat");
                        }

                        // Builds a new table from the grouped stock query. Rows of that table with
                        // the matching article receive the five counter values.
                        DataTable aAllPImpl = jg_aBestand.AsEnumerable().ToDataTable();

                        foreach (DataRow aBepo in aAllPImpl.Where(x => x.Field<int>("aridnr") == nBpidnr))
                        {
                            aBepo.SetField("verlfdmon", bsbestand);
                            aBepo.SetField("verlfdjahr", bskundbest);
                            aBepo.SetField("vermon1", bsinabwick);
                            aBepo.SetField("vermon2", bsresbest);
                            aBepo.SetField("vermon3", bslslbst);
                        }
                    }
                }
                // "Count()" and "ToDataTable()" each enumerate "jg_aBestand" again.
                retDataTable = new DDretDataTable(jg_aBestand.Count(), jg_aBestand.ToDataTable());
            }
            return retDataTable;
        }
    }
}
