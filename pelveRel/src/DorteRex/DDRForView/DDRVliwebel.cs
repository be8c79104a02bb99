/*
 * Builds the goods-receipt list for one document type and supplier from two queries: receipt
 * documents from bestlk, then production documents from prodfk. The production rows are appended
 * only when both queries succeed and the second one returns rows. The setting
 * _ve630EkRechnungenPositionenErfassen decides the shape of the first query, either one row per
 * bestlp position or one grouped row per lbbelid. The same setting decides whether the rows are
 * post-processed: open position values are summed per document into xRest, xMengeC is filled and
 * currency columns are cleared. Filters come from parameters 1 and 2 and from lookup values read
 * by fGetLookUpValueIfValid.
 */
using pelveRel.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>Wareneingangsbelege lt. Browse 'be'.</summary>
    internal sealed class DDRVliwebel : DDRV000
    {
        /// <summary>Konstruktor(en).</summary>
        public DDRVliwebel()
        {
            aSqlTabellen = new string[]
            {
                "fffelder","RECHLKWE","RECHLK","BESTLK","BESTLP","AEL","AELLIEF","AELSPRACH","PRODFK"
            };
        }

        /// <summary>Liefert den zusammengefassten Wareneingangs Report.
        /// <returns><see cref="DDretDataTable"/></returns></summary>
        protected override DDretDataTable fBuildAndSelect()
        {
            // firstResult keeps the table of the first query, and all later row edits go through
            // it.
            var dtResult = DDRFreeSelect.bSuchToDataTable(Get_FirstSqlSelect(), "");
            var firstResult = dtResult.DataTable;
            if (dtResult.elOk)
            {
                // The production query runs only after the first one succeeded; if it fails or is
                // empty, the receipt rows stay on their own.
                var t2 = DDRFreeSelect.bSuchToDataTable(Get_SecondSqlSelect(), "");
                if (t2.elOk && t2.enCount > 0)
                {
                    dtResult.DataTable.AppendFrom(t2.DataTable);
                }
            }

            var r = new DDretDataTable();
            // Post-processing reads per-position columns (lbstbear, lpgrund, xStueckNeu,
            // xLfPreisNeu) that the detail query fills. It therefore runs only under the setting
            // that chose that query, and only when rows were reported.
            if (dtResult.enCount > 0 && ExeStart.DDve._ve630EkRechnungenPositionenErfassen)
            {
                // Keeps rows with xselect 0 (the detail query sets it to 0), lbstbear 0 and
                // lpgrund ' ' or '+', then groups them by lbbelid. Each row's xStueckNeu ×
                // xLfPreisNeu is rounded to 2 places away from zero before summing. Example: 3 ×
                // 1.235 = 3.705 gives 3.71 and 2 × 0.125 gives 0.25, so the document sum is 3.96.
                var cons = from rows in dtResult.DataTable.AsEnumerable()
                           where rows.Field<Int32>("xselect") == 0
                                && rows.Field<int>("lbstbear") == 0
                                && rows.Field<string>("lpgrund").In(" ", "+")
                           group rows by rows.Field<Int32>("lbbelid") into grpId
                           select new { lbbelid = grpId.Key, xSumm =
                               grpId.Sum(x => Math.Round(x.GetDec("xStueckNeu") * x.GetDec("xLfPreisNeu"), 2, MidpointRounding.AwayFromZero)) };
                // cons is a deferred LINQ query, so Count() and ToDataTable() each evaluate it
                // again; r holds one row per document with lbbelid and xSumm.
                int counted = cons.Count();
                r = new DDretDataTable(counted, cons.ToDataTable());
                // xRest, which the query seeded with lbekpreis, is reset to 0 with a null filter
                // first, so documents without any qualifying position end with 0.
                firstResult.Update(x => x["xRest"] = 0.0M, null);

                foreach (DataRow oRow in r.DataTable.AsEnumerable())
                {
                    // Writes each document's sum into xRest of every row with the same lbbelid; in
                    // the example above, all positions of that document get 3.96.
                    firstResult.Update(row => row["xRest"] = oRow.GetDec("xSumm"), x => x.Field<Int32>("lbbelid") == oRow.Field<Int32>("lbbelid"));
                }

                // xMengeC, returned by the query as 15 spaces, gets lpstueck as text from ntocG
                // with the row's ardez as second argument, right-aligned to 15 characters; a
                // 4-character result gets 11 leading spaces.
                firstResult.Update(row => row["xMengeC"] = row.GetDec("lpstueck").ntocG(row.GetInt("ardez"),
                    false, false, false).PadLeft(15), null);

                // Only rows whose lpurwae is filled and differs from lpwaehrung keep lpurwae,
                // lpurkurs and lpekwae; every other row gets an empty text and two zeros.
                firstResult.Update(row =>
                {
                    row["lpurwae"] = string.Empty;
                    row["lpurkurs"] = 0.0M;
                    row["lpekwae"] = 0.0M;
                }, x => string.IsNullOrWhiteSpace(x.Field<string>("lpurwae")) || x.Field<string>("lpurwae") ==
                x.Field<string>("lpwaehrung"));
            }

            // The combined table is returned; r only carries the sums into xRest.
            return dtResult;
        }

        /// <summary>Liefert den Select der Wareneingangsbelege.</summary>
        private string Get_FirstSqlSelect()
        {
            // Parameter 1 is compared with lbbeltyp and parameter 2 with lbliefnr.
            string strWeTyp = fGetParameterValue<string>(1);
            var lbliefnr = fGetParameterValue<Int32>(2);
            // When _ve1125EkRG_WeAlleLieferanten is set, the supplier condition is left out and
            // receipts of every supplier are listed; the production query still filters fkliefnr
            // by parameter 2.
            var strLbliefnr = ExeStart.DDve._ve1125EkRG_WeAlleLieferanten ? "" : "AND lbliefnr = " + lbliefnr.CharExp();

            var whereClause = new List<string>();


            // Detail variant: one row per position, joined to article data, with the open quantity
            // and price columns used for the xRest sums.
            if (ExeStart.DDve._ve630EkRechnungenPositionenErfassen)  // ve630EkRechnungenPositionenErfassen
            {
                if (fGetLookUpValueIfValid("datumvon", out DateTime fromDate))
                {
                    // _ve655VKSuchenBelegeEdatum switches both date bounds to lbedatum, the same
                    // column the select then returns as lbdatum; both bounds are inclusive.
                    whereClause.Add(ExeStart.DDve._ve655VKSuchenBelegeEdatum ? $"lbedatum >= {SqlFuncString.CharExp(fromDate)}" : $"lbdatum >=  {SqlFuncString.CharExp(fromDate)}");
                }

                if (fGetLookUpValueIfValid("datumbis", out DateTime toDate))
                {
                    whereClause.Add(ExeStart.DDve._ve655VKSuchenBelegeEdatum ? $"lbedatum <= {SqlFuncString.CharExp(toDate)}" : $"lbdatum <=  {SqlFuncString.CharExp(toDate)}");
                }

                if (fGetLookUpValueIfValid("tAel", out Int32 artNr))
                {
                    whereClause.Add($"lpidnr = {artNr.CharExp()}");
                }

                if (fGetLookUpValueIfValid("tarHerstNr", out string herstNr))
                {
                    whereClause.Add(SqlFuncString.SqlWhere(herstNr, "arherstnr", false, false, false, false, true));
                }

                if (fGetLookUpValueIfValid("talBestNr", out string bestNr))
                {
                    whereClause.Add(SqlFuncString.SqlWhere(bestNr, "albestnr", false, false, false, false, true));
                }

                if (fGetLookUpValueIfValid("tLief", out Int32 liefNr))
                {
                    whereClause.Add($"lbliefnr = {liefNr.CharExp()}");
                }

                if (fGetLookUpValueIfValid("tLsNr", out string lsNr))
                {
                    whereClause.Add($"lblsnr = {lsNr.CharExp()}");
                }

                if (fGetLookUpValueIfValid("tBelNr", out Int32 belNr))
                {
                    whereClause.Add($"lbbelnr = {belNr.CharExp()}");
                }

                if (fGetLookUpValueIfValid("tUBelNr", out string ubelNr))
                {
                    whereClause.Add($"lblsnr = {ubelNr.CharExp()}");
                }

                // The filter is added whenever the lookup is valid. It keeps uncancelled positions
                // whose absolute quantity exceeds the absolute quantities already linked through
                // rechlkwe to uncancelled invoices. A link with lrwposnr 0 covers the whole
                // document and counts 999999. Example: lpstueck -5 with links of 2 and -1 leaves 5
                // - 3 = 2, so the position stays.
                if (fGetLookUpValueIfValid("cb_NichtBearb", out bool nb))
                {
                    whereClause.Add(@"
 lbstbear = 0
 and (case when lpstueck < 0 then -lpstueck else lpstueck end - isnull((
 SELECT sum(case when lrwposnr = 0 then 999999 else case when lrwstueck < 0 then -lrwstueck else lrwstueck end end)
 FROM rechlkwe WITH(NOLOCK)
 " + DDTabJoin.InnerJoin_Rechlkwe_Rechlk + @" and lrstbear = 0 
 WHERE lrwbeltyp = lbbeltyp and lrwbelnr = lbbelnr 
 and lrwmankey = lbmankey  and (lrwposnr = lpposnr or lrwposnr = 0))
 , 0)) > 0
");
                }

                if (fGetLookUpValueIfValid("tFil", out string strFil))
                {
                    whereClause.Add($" lbfil = {strFil.CharExp()}");
                }



                // xRest and xWeBetrag both start as lbekpreis, and xRest is replaced later.
                // xStueckNeu subtracts the signed linked quantities, unlike the absolute values in
                // the cb_NichtBearb filter. The LEFT JOIN to bestlp also keeps documents without
                // positions.
                string ret = @"
 SELECT
 lbbeltyp,
 lbbelnr as xWeBelnr,
 lbbelid,
 lbliefnr,
 " + (ExeStart.DDve._ve655VKSuchenBelegeEdatum ? "lbedatum as lbdatum," : "lbdatum,") + @"
 lbstbear,
 (case lbstbear when 0 then 0 else 1 end) AS xWeStorno,
 lbekpreis,
 lbekpreis as xRest,
 lbekpreis as xWeBetrag,
 lbtext,
 substring(lbhinweis,1,254) as lbhinweis,
 lbliefnr,
 lbbeakz,
 lbekvers,
 lbstatkz,
 " + DDTabIsnull.WaehrungMitVe("lbwaehrung") + @",
 lblsnr,
 lbzb,
 lpidnr,
 lpekwae,
 lpposnr,
 lpgrund,
 lpubeltyp,
 lpubelnr,
 lpstueck,
 space(15) as xMengeC,
 lpekpreis,
 lpwaehrung,
 lpurwae,
 lpurkurs,
 isnull(albestnr, SPACE(" + 40.CharExp() + @")) as albestnr,
 ROUND(lpstueck * lpekpreis, 2) as xEkGesamt,
 isnull(artyp, ' ') as xArtyp,
 isnull(ardez, 000) as ardez,
 isnull(arekdez, 000) as arekdez,
 case when lpbestnr <> ' ' then lpbestnr
  when not ael.aranummer is NULL then ael.aranummer
  else SPACE(" + 20.CharExp() + @") end as xAranummer,
 case when lpzusben <> ' ' then lpzusben
  when not aelsprach.aspben is NULL then aelsprach.aspben
  when not ael.arben is NULL then ael.arben
  else SPACE(" + 150.CharExp() + @") end as xArben,
 isnull(arherstnr, SPACE(" + 60.CharExp() + @")) as arherstnr,
 isnull(albestnr, SPACE(" + 40.CharExp() + @")) as albestnr,
 " + DDTabIsnull.Ael_ArtypAranummer + @",
 (lpstueck - isnull((
 SELECT sum(lrwstueck)
    FROM rechlkwe WITH(NOLOCK)
    " + DDTabJoin.InnerJoin_Rechlkwe_Rechlk + @" and lrstbear = 0 
    WHERE lrwbeltyp = lbbeltyp and lrwbelnr = lbbelnr 
    and lrwmankey = lbmankey  and (lrwposnr = lpposnr or lrwposnr = 0))
    , 0)) as xStueckNeu, 
 lpekpreis - lpbelrab as xLfPreisNeu,
 cast(0 as int) as xselect
 FROM bestlk WITH(NOLOCK)
 LEFT JOIN bestlp WITH(NOLOCK) ON lbbelid = lpbelid
 " + DDTabJoin.LeftJoin_Bestlp_Ael + @"
 " + DDTabJoin.LeftJoin_Ael_Aellief + @" AND allnummer = lpliefnr
 " + DDTabJoin.LeftJoin_Ael_Aelsprach + @"
 WHERE lbbeltyp = " + strWeTyp.CharExp() + @"
 " + strLbliefnr + @"
 AND lbmankey = " + ExeStart.DDman.cAktiverMandant + @"
 " + whereClause.JoinToAnd() + @"
 ORDER BY lbdatum DESC, lbbeltyp DESC, xWeBelnr DESC
";
                return ret;
            }
            else
            {
                // Grouped variant: one row per lbbelid with invoice data and zeros or spaces in
                // the position columns. Here cb_NichtBearb becomes a HAVING clause; because min
                // ignores NULLs, min(lrbelegnr) is null only when no linked uncancelled invoice
                // has a number.
                string strHaving = string.Empty;
                if (fGetLookUpValueIfValid("cb_NichtBearb", out bool nb))
                {
                    strHaving = "HAVING min(lrbelegnr) is null and min(lbstbear) = 0";
                }

                if (fGetLookUpValueIfValid("datumvon", out DateTime fromDate))
                {
                    whereClause.Add(ExeStart.DDve._ve655VKSuchenBelegeEdatum ? $"lbedatum >= {SqlFuncString.CharExp(fromDate)}" : $"lbdatum >=  {SqlFuncString.CharExp(fromDate)}");
                }

                if (fGetLookUpValueIfValid("datumbis", out DateTime toDate))
                {
                    whereClause.Add(ExeStart.DDve._ve655VKSuchenBelegeEdatum ? $"lbedatum <= {SqlFuncString.CharExp(toDate)}" : $"lbdatum <=  {SqlFuncString.CharExp(toDate)}");
                }

                if (fGetLookUpValueIfValid("tFil", out string strFil))
                {
                    whereClause.Add($"lbfil = {strFil.CharExp()}");
                }

                // GROUP BY lbbelid forces every column through min or a constant. Each invoice
                // column takes its own minimum across the linked invoices, and lrwaehrung falls
                // back to _ve006Waehrungskuerzel for NULL values.
                string ret = @"
 SELECT
 min(lbbeltyp) as lbbeltyp,
 min(lbbelnr) as xWeBelnr,
 min(lbbelid) as lbbelid,
 min(lbliefnr) as lbliefnr,
 " + (ExeStart.DDve._ve655VKSuchenBelegeEdatum ? "min(lbedatum) as lbdatum," : "min(lbdatum) as lbdatum,") + @"
 min(lbstbear) as lbstbear,
 min(case lbstbear when 0 then 0 else 1 end) AS xWeStorno,
 min(lbekpreis) as lbekpreis,
 min(lbekpreis) as xRest,
 min(lbekpreis) as xWeBetrag,
 min(lbtext) as lbtext,
 min(substring(lbhinweis,1,254)) as lbhinweis,
 min(lbliefnr) as lbliefnr,
 min(lbbeakz) as lbbeakz,
 min(lbekvers) as lbekvers,
 min(lbstatkz) as lbstatkz,
 min(lbwaehrung) as lbwaehrung,
 min(lblsnr) as lblsnr,
 min(lbzb) as lbzb,
 min(isnull(lrbelegtyp, ' ')) as lrbelegtyp,
 min(isnull(lrbelegnr, space(15))) as lrbelegnr,
 min(lrdatum) as lrdatum,
 min(isnull(lrbrutto, 00000000.00)) as lrbrutto,
 min(isnull(lrwaehrung, " + ExeStart.DDve._ve006Waehrungskuerzel.CharExp(false) + @")) as lrwaehrung,
 min(0) as lpposnr,
 SPACE(1) as  lpgrund,
 min(0) as lpidnr,
 cast(0 as decimal(15,2)) as lpstueck,
 min(' ') as lpubeltyp,
 min(0) as lpubelnr,
 cast(0 as decimal(15,2)) as xStueckNeu,
 cast(0 as decimal(15,2)) as xLfPreisNeu,
 min(cast(0 as int)) as xselect
 FROM bestlk WITH(NOLOCK)
 " + DDTabJoin.LeftJoin_Bestlk_Rechlkwe + @"
 " + DDTabJoin.LeftJoin_Rechlkwe_Rechlk + @" and lrstbear = 0
 WHERE lbbeltyp = " + strWeTyp.CharExp() + @"
 " + strLbliefnr + @"
 AND lbmankey = " + ExeStart.DDman.cAktiverMandant + @"
 " + whereClause.JoinToAnd() + @"
 GROUP BY lbbelid
 " + strHaving + @"
 ORDER BY lbdatum DESC, lbbeltyp DESC, xWeBelnr DESC
";
                return ret;
            }
        }



        /// <summary>Liefert den Select der Produktionsfertigungen.</summary>
        private string Get_SecondSqlSelect()
        {
            var whereClause = new List<string>();


            // cb_ProdF_O allows fkorder 'O' or empty, cb_ProdF_S allows only empty, and with
            // neither lookup valid only 'O' is listed; the first valid lookup wins.
            if (fGetLookUpValueIfValid("cb_ProdF_O", out bool blnOpt))
            {
                whereClause.Add($"fkorder IN('O', '')");
            }
            else if (fGetLookUpValueIfValid("cb_ProdF_S", out blnOpt))
            {
                whereClause.Add($"fkorder = ''");
            }
            else
            {
                whereClause.Add($"fkorder = 'O'");
            }

            // The filter is added whenever the lookup is valid; lrbelegnr IS NULL keeps rows
            // without a linked uncancelled invoice number.
            if (fGetLookUpValueIfValid("cb_NichtBearb", out bool blnChk))
            {
                whereClause.Add($"lrbelegnr IS NULL");
            }

            // lookup: von(datumvon), bis(datumbis)
            if (fGetLookUpValueIfValid("datumvon", out DateTime fromDate))
            {
                whereClause.Add($"fkdatum >= {SqlFuncString.CharExp(fromDate)}");
            }

            if (fGetLookUpValueIfValid("datumbis", out DateTime toDate))
            {
                whereClause.Add($"fkdatum <= {SqlFuncString.CharExp(toDate)}");
            }

            // Columns are aliased to the receipt query's names so the rows fit into that table;
            // position columns such as lpgrund or xStueckNeu are not selected. Only documents with
            // fkasbeltyp 'S' and an empty fkgratis for the supplier in parameter 2 are listed.
            string ret = @"
 SELECT
 fkbeltyp as lbbeltyp,
 fkbelnr as xWeBelnr,
 fkbelid as lbbelid,
 fkliefnr as lbliefnr,
 fkdatum as lbdatum,
 fkstbear as lbstbear,
 (case fkstbear when 0 then 0 else 1 end) AS xWeStorno,
 fkekpreis as lbekpreis,
 fkekpreis as xWeBetrag,
 fkekpreis as xRest,
 fkliefnr as lbliefnr,
 fkbeakz as lbbeakz,
 fkwaehrung as lbwaehrung
 FROM prodfk WITH(NOLOCK)
 " + DDTabJoin.LeftJoin_Prodfk_Rechlkwe + @"
 " + DDTabJoin.LeftJoin_Rechlkwe_Rechlk + @" and lrstbear = 0
 WHERE fkasbeltyp = 'S' and fkgratis = ''
 and fkliefnr = " + fGetParameterValue<Int32>(2).CharExp() + @"
 AND fkmankey = " + ExeStart.DDman.cAktiverMandant + @"
 " + whereClause.JoinToAnd() + @"
 ORDER BY fkdatum DESC, fkbelnr DESC 
";
            return ret;
        }
    }
}
