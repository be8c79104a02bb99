/*
 * Builds and runs one SQL query over invoice positions (rechkp) joined to article, category and
 * kobea data, comparing the prices bpekpreis2, bpekpreis and bpeklager per product manager and per
 * category or article, then appends subtotal and grand-total rows. The lookup values prodManager,
 * ekfer, DatumVon, DatumBis and grp shape the WHERE clause and the grouping column. When
 * LizLeft("ECOM") holds, SQL returns raw positions, which are adjusted row by row and grouped in
 * memory; otherwise SQL aggregates with GROUP BY. Both paths yield the same column names, so the
 * total logic and the optional sumz removal of detail rows serve either path.
 */
using pelveRel.Linq;
using System;
using System.Linq;
using System.Data;

namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Funktion      : C# CLASS DDRVekdiffek2ek
    /// ------------------------------------------------------------
    /// Ek-Diff zwischen Ek an Kunde und Ek an Lager auf Belegpos
    /// </summary>
    
    internal sealed class DDRVekdiffek2ek : DDRV000
    {
        /// <summary>
        /// Resource strings compared with the caption picked by grp, to decide whether rows are
        /// grouped by category (kkkat) or by article (aridnr).
        /// </summary>
        private readonly string kategorien = dnI18n.Properties.Resources._tsg_544;
        private readonly string artikel = dnI18n.Properties.Resources._tsg_134;

        public DDRVekdiffek2ek()
        {
            // Names the tables that the query built in fBuildAndSelect reads.
            aSqlTabellen = new string[] { "RECHKP", "AEL", "AELKA", "AELSPRACH", "KOKATAR", "KOBEA" };
        }

        /// <summary>
        /// Returns the detail rows (xSort '0'), one subtotal per product manager (xSort '1') and
        /// one grand total (xSort 2, xGesamt 1).
        /// </summary>
        protected override DDretDataTable fBuildAndSelect()
        {
            int iProdM;
            // Lookups that fail are not checked here; a zero value for prodManager or ekfer
            // switches its filter off in wWhere1a.
            fGetLookUpValueIfValid("prodManager", out iProdM);
            int iErsInk;
            fGetLookUpValueIfValid("ekfer", out iErsInk);
            DateTime dtVon;
            fGetLookUpValueIfValid("DatumVon", out dtVon);
            DateTime dtBis;
            fGetLookUpValueIfValid("DatumBis", out dtBis);
            int iGrp;
            fGetLookUpValueIfValid("grp", out iGrp);
            // The caption of the chosen list entry, not its index, decides the grouping; if it
            // matches neither kategorien nor artikel, the grouping strings below stay empty.
            string sGrpBez = dnI18n.DDlistCap.GetListCapByIndex("_KatergorienArtikelUndArtikel", iGrp);
            string wScDa1 = DDTabIsnull.Kokatar_kaprodm;

            string strErsInkEtovo = "";
            string wBefehl = "";
            string wSelBef = "";
            string wSelBefECOM = "";
            string wSonder = "";
            string wSonderECOM = "";
            string wFelder = "";
            string wOrderBy = "";
            string wGrpBy = "";
            bool bEcom = false;
            DDretDataTable ddRetTab;

            // Each filter is added only for a nonzero value, while the date range on bptime is
            // always appended; for example iProdM 0 and iErsInk 5 yield only "AND areink = ..."
            // plus the date condition.
            string wWhere1a = (iProdM == 0 ? string.Empty : "AND " + wScDa1 + " = " + SqlFuncString.CharExp(iProdM)) + @"
                                " + (iErsInk == 0 ? string.Empty : "AND areink = " + SqlFuncString.CharExp(iErsInk)) + @"
                                " + SqlFuncString.SqlWhereDatum("bptime", dtVon, dtBis);

            // In this branch SQL does no aggregation: wFelder selects raw position columns and
            // wOrderBy stays empty, because prices are adjusted per row before summing.
            if (ExeStart.DDdspath.LizLeft("ECOM"))
            {
                bEcom = true;
                if (sGrpBez == kategorien)
                {
                    wBefehl = "kkkat";
                    wSelBef = "kkkat";
                    // The text column is realiased to xText so both groupings, and both branches,
                    // expose the same name to the in-memory grouping.
                    wSelBefECOM = DDTabIsnull.Kokatar_katext.Replace("AS katext", "AS xText");
                    wSonder = "'' AS kkkat, '' AS katext,";
                }
                else if (sGrpBez == artikel)
                {
                    wBefehl = "aranummer";
                    wSelBef = "aridnr";
                    wSelBefECOM = DDTabIsnull.Best_aspben_Else_aelArben.Replace("AS aspben", "AS xText");
                    // Under article grouping the category columns are carried along; under
                    // category grouping they are blanked, since kkkat is already xGrup.
                    wSonder = "kkkat, " + DDTabIsnull.Kokatar_katext + ",";
                }

                strErsInkEtovo = wBefehl + " AS xBen,";
                wFelder = @" 
bpstueck,
bpekpreis2,
bpekpreis,
bpeklager,
bpvkpreis,
bpsellout,
bpsiprojxml,";
                wGrpBy = @"
" + DDTabIsnull.Prbumb_BumbSatzId + @",
" + DDTabIsnull.Kobea_A_Kobname + @",
aranummer AS aranummer,
" + DDTabIsnull.Best_aspben_Else_aelArben.Replace("AS aspben", "AS arben");
 
                // Unlike the aggregated branch, bpekpreis2 != 0 is not tested in SQL, because
                // bpekpreis2 may still be replaced by bpvkpreis; that filter is applied in memory
                // instead.
                wSonderECOM = "AND bpgrund IN (' ', '+') AND bpgara = 0";
                wOrderBy = "";
            }
            else
            {
                if (sGrpBez == kategorien)
                {
                    wBefehl = "kkkat";
                    wSelBef = "kkkat";
                    // MAX wraps columns that are not grouped so they are valid next to GROUP BY;
                    // the "AS" alias is stripped first and re-added outside.
                    wSelBefECOM = @"MAX(" + DDTabIsnull.Kokatar_katext.Replace("AS katext", string.Empty) + ") AS xText";
                    wSonder = @"'' AS kkkat, '' AS katext,";
                }
                else if (sGrpBez == artikel)
                {
                    wBefehl = "aranummer";
                    wSelBef = "aridnr";
                    wSelBefECOM = @"MAX(" + DDTabIsnull.Best_aspben_Else_aelArben.Replace("AS aspben", string.Empty) + ") AS xText";
                    wSonder = @"MAX(kkkat) AS kkkat, MAX(" + DDTabIsnull.Kokatar_katext.Replace("AS katext", string.Empty) + ") AS katext,";
                }

                strErsInkEtovo = "MAX(" + wBefehl + ") AS xBen,";
                // Each line amount is rounded to two places before summing: two lines of 0.333 × 1
                // give 0.33 + 0.33 = 0.66, not the 0.67 of rounding 0.666.
                wFelder = @"
CAST(SUM(ROUND(bpekpreis2 * bpstueck, 2)) AS decimal(15,2)) AS xEkpreis2,
CAST(SUM(ROUND(bpekpreis * bpstueck, 2)) AS decimal(15,2)) AS xEkpreis,
CAST(SUM(ROUND(bpeklager * bpstueck, 2)) AS decimal(15,2)) AS xEkLager,
CAST(SUM(ROUND((bpekpreis2 - bpekpreis) * bpstueck, 2)) AS decimal(15,2)) AS xEk2Diff,
CAST(SUM(ROUND((bpekpreis2 - bpeklager) * bpstueck, 2)) AS decimal(15,2)) AS xEk2LagerDiff,
CAST(SUM(ROUND(bpsellout * bpstueck, 2)) AS decimal(15,2)) AS xSellOut,";  
                // The markers set here (xSort '0', blank xGesamt) let the later totals and the
                // sumz filter tell detail rows from added rows.
                wGrpBy = @"
MAX(" + DDTabIsnull.Kobea_A_Kobname.Replace("AS xBeaName", string.Empty) + @") AS xBeaName,
MAX(aranummer) AS aranummer,
MAX(" + DDTabIsnull.Best_aspben_Else_aelArben.Replace("AS aspben", string.Empty) + @") AS arben,
 '0' AS xSort,
 ' ' AS xGesamt";
                wSonderECOM = "AND bpgrund IN (' ', '+') AND bpgara = 0 AND bpekpreis2 != 0";
                // Rows are aggregated per product manager and grouping key.
                wOrderBy = "GROUP BY " + wScDa1 + ", " + wSelBef;
            }

            string wORD001 = @"
SELECT " + wSelBef + @" AS xGrup,
" + strErsInkEtovo + @"
" + wSelBefECOM + @",
" + wScDa1 + @" AS xProdm,
" + wSonder + @"
" + wFelder + @"
CAST(0 AS DEC(11,2)) AS xSiProjEkPreisEUR,
CAST(0 AS DEC(11,2)) AS xSiProjAbrBasEUR,
CAST(0 AS DEC(11,2)) AS xSiProjDiffSum,
" + wGrpBy + @"
FROM rechkp WITH(NOLOCK)
" + DDTabJoin.InnerJoin_Rechkp_Ael + @"
" + DDTabJoin.InnerJoin_Ael_Aelka + @" AND kklfdnr = 0
" + DDTabJoin.LeftJoin_Ael_Aelsprach + @"
" + DDTabJoin.LeftJoin_Aelka_Kokatar + @" AND kktyp = 'A'
" + DDTabJoin.LeftJoin_Ekdiffek2ek_Kobea + @"
WHERE bpbeltyp IN('F', 'G', 'M', 'N') AND bpstorno = ''
AND bpmankey = " + ExeStart.DDman.cAktiverMandant + @"
" + wSonderECOM + @"
" + wWhere1a + @"
" + wOrderBy + @"
ORDER BY xProdm, " + wSelBef;
            // In ECOM mode this result is replaced below by the grouped in-memory table when the
            // second run succeeds.
            ddRetTab = DDRFreeSelect.bSuchToDataTable(wORD001, "tmpDiff");

            DataTable dtErg = null;
            DDretDataTable ddRetTab2;
            DataTable dtErg2;
            if (bEcom)
            {
                // The same SQL is run again under another table name; its rows are the raw
                // positions edited below.
                ddRetTab2 = DDRFreeSelect.bSuchToDataTable(wORD001, "tmpDiffECOM");
                if (ddRetTab2.elOk)
                {
                    dtErg2 = ddRetTab2.fGetDataTable();
                    // Positions with a positive xBumbSatzId take bpvkpreis as their bpekpreis2
                    // before any sum is taken.
                    dtErg2.ReplaceAll(oRow => oRow["bpekpreis2"] = oRow["bpvkpreis"], filter => filter.GetInt("xBumbSatzId") > 0);
                    // Project prices are read from the bpsiprojxml XML only where it is non-empty;
                    // other rows keep the zero cast in the query.
                    dtErg2.ReplaceAll(oRow => oRow["xSiProjEkPreisEUR"] = FuncString.XmlImpN(oRow.GetString("bpsiprojxml"), "xEkPreisEur"), filter => filter.GetString("bpsiprojxml")
                                                                                                                                                          != string.Empty);
                    dtErg2.ReplaceAll(oRow => oRow["xSiProjAbrBasEUR"] = FuncString.XmlImpN(oRow.GetString("bpsiprojxml"), "xAbrBasEkEur"), filter => filter.GetString("bpsiprojxml")
                                                                                                                                                         != string.Empty);
                    // Per-unit difference, later multiplied by bpstueck: xAbrBasEkEur 12.50 and
                    // xEkPreisEur 10.00 give 2.50, and 3 pieces give 7.50 in xSiProjDiffSum.
                    dtErg2.ReplaceAll(oRow => oRow["xSiProjDiffSum"] = oRow.GetDec("xSiProjAbrBasEUR") - oRow.GetDec("xSiProjEkPreisEUR"), filter => filter.GetString("bpsiprojxml")
                                                                                                                                                         != string.Empty);
                    // Rows whose possibly replaced bpekpreis2 is zero are dropped, then rows are
                    // grouped by xProdm and xGrup with the same rounded sums as the SQL branch.
                    dtErg2 = dtErg2.Where(x => x.GetDec("bpekpreis2") != 0).GroupBySimple("xProdm, xGrup", "MAX(xBen) AS xBen", "MAX(xText) AS xText", "MAX(xProdm) AS xProdm",
                                                                                                        "SUM(ROUND(bpekpreis2 * bpstueck, 2)) AS xEkpreis2",
                                                                                                        "SUM(ROUND(bpekpreis * bpstueck, 2)) AS xEkpreis",
                                                                                                        "SUM(ROUND(bpeklager * bpstueck, 2)) AS xEkLager",
                                                                                                        "SUM(ROUND((bpekpreis2 - bpekpreis) * bpstueck, 2)) AS xEk2Diff",
                                                                                                        "SUM(ROUND((bpekpreis2 - bpeklager) * bpstueck, 2)) AS xEk2LagerDiff",
                                                                                                        "SUM(ROUND(bpsellout * bpstueck, 2)) as xSellOut",
                                                                                                        "SUM(ROUND(xSiProjDiffSum * bpstueck, 2)) AS xSiProjDiffSum",
                                                                                                        "MAX(xBeaName) AS xBeaName",
                                                                                                        "MAX(aranummer) AS aranummer",
                                                                                                        "MAX(arben) AS arben",
                                                                                                        "MAX(kkkat) AS kkkat",
                                                                                                        "MAX(katext) AS katext",
                                                                                                        "'0' AS xSort",
                                                                                                        "' ' AS xGesamt").ToDataTable();
                    // Wrapping the grouped table in a new DDretDataTable makes the remaining code
                    // work on it instead of the first query's result.
                    ddRetTab = new DDretDataTable(dtErg2.Rows.Count, dtErg2);
                }
            }

            if (ddRetTab.elOk)
            {
                dtErg = ddRetTab.fGetDataTable();
            }
            if (dtErg != null)
            {
                // One subtotal row per product manager, marked xSort '1' and labelled with the
                // _tsg_272 resource text.
                DataTable byArt = dtErg.GroupBySimple("xProdm", "'1' AS xSort",
                                                                "' ' AS xGesamt",
                                                                "'" + dnI18n.Properties.Resources._tsg_272 + "' AS xBen",
                                                                "' ' AS xText",
                                                                "xProdm",
                                                                "xBeaName",
                                                                "SUM(xEkpreis2) AS xEkpreis2",
                                                                "SUM(xEkpreis) AS xEkpreis",
                                                                "SUM(xEkLager) AS xEkLager",
                                                                "SUM(xEk2Diff) AS xEk2Diff",
                                                                "SUM(xEk2LagerDiff) AS xEk2LagerDiff",
                                                                "SUM(xSellOut) AS xSellOut",
                                                                "SUM(xSiProjDiffSum) AS xSiProjDiffSum").ToDataTable();

                // The grand totals are summed here, before any subtotal row is appended, so they
                // cover only the rows present at this point.
                var enumerableTest = ddRetTab.fGetDataTable().AsEnumerable();
                var intP = enumerableTest.Sum(row => row.GetDec("xEkpreis2"));
                var intQ = enumerableTest.Sum(row => row.GetDec("xEkpreis"));
                var intV = enumerableTest.Sum(row => row.GetDec("xEkLager"));
                var intR = enumerableTest.Sum(row => row.GetDec("xEk2Diff"));
                var intS = enumerableTest.Sum(row => row.GetDec("xEk2LagerDiff"));
                var intT = enumerableTest.Sum(row => row.GetDec("xSellOut"));
                var intU = enumerableTest.Sum(row => row.GetDec("xSiProjDiffSum"));
                var intCnt = enumerableTest.Count();

                // With no groups, a single subtotal row with xProdm 0 and no amounts is still
                // added.
                if (byArt.Rows.Count == 0)
                {
                    DataRow drTot1 = dtErg.NewRow();
                    drTot1["xSort"] = 1;
                    drTot1["xProdm"] = 0;
                    drTot1["xBen"] = dnI18n.Properties.Resources._tsg_272;
                    ddRetTab.DataTable.Rows.Add(drTot1);
                }
                else
                {
                    ddRetTab.DataTable.AppendFrom(byArt);
                }

                DataRow drTot2 = dtErg.NewRow();
                drTot2["xSort"] = 2;
                drTot2["xGesamt"] = 1;
                drTot2["xProdm"] = 0;
                drTot2["xBen"] = dnI18n.Properties.Resources._tsg_312;
                // With no rows, the grand-total row carries only its labels and no amounts.
                if (intCnt > 0)
                {
                    drTot2["xEkpreis2"] = intP;
                    drTot2["xEkpreis"] = intQ;
                    drTot2["xEkLager"] = intV;
                    drTot2["xEk2Diff"] = intR;
                    drTot2["xEk2LagerDiff"] = intS;
                    drTot2["xSellOut"] = intT;
                    drTot2["xSiProjDiffSum"] = intU;
                }
                dtErg.Rows.Add(drTot2);
            }

            bool bSumz;
            // When the sumz lookup is valid, every detail row with xSort "0" is deleted, leaving
            // only subtotals and the grand total.
            if (fGetLookUpValueIfValid("sumz", out bSumz))
            {
                ddRetTab.DataTable.Where(x => (string)x["xSort"] == "0").ForEach(y => y.Delete());
            }

            return ddRetTab;
        }
    }
}
