/*
 * Builds a report of sales, cost and margin per staff number from documents of types F, G, M and N
 * of the active client, then appends three summary rows per staff number. The sort choice decides
 * whether a document counts for its own staff member (bsbeakz), for the customer's staff member
 * (kdbnummer), or is split between both; choice 4 first reads absences. Each query row is
 * rewritten in place, split rows are appended, and all rows are grouped by xBeaNr to add the
 * summaries to the same table.
 */
using pelveRel.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static dnI18n.Properties.Resources;

namespace pelveRel.DorteRex.DDRForView
{
    internal sealed class DDRVumsbea : DDRV000
    {
        public DDRVumsbea() => aSqlTabellen = new string[] {
            "koabwes",
            "rechkk",
            "kunden",
            "adressen"
        };

        protected override DDretDataTable fBuildAndSelect()
        {
            //Formularwerte
            fGetLookUpValueIfValid(nameof(DDP_360_A_RechnProtBea.nBea), out string? mitarbeiterListe);
            fGetLookUpValueIfValid(nameof(DDP_360_A_RechnProtBea.dDatumv), out DateTime? von);
            fGetLookUpValueIfValid(nameof(DDP_360_A_RechnProtBea.dDatumb), out DateTime? bis);
            fGetLookUpValueIfValid(nameof(DDP_360_A_RechnProtBea.xSort), out string? sortierung);
            //Sortierung: 1=B(elBearbeiter), 2=K(unde), 3=B/K, 4=B/uVV
            int sort = sortierung == _tsg_40 ? 1 : sortierung == _tsg_131 ? 2 : sortierung == _tsg_1512 ? 3 : 4;
            //wenn sort = 4, werden zuerst die Abwesenheiten im Zeitraum gelesen
            string strSql = string.Empty;
            var abwesenheiten = new DDretDataTable();
            int anzahl = 0;
            // Only choice 4 reads absences; for the others abwesenheiten stays an empty table and
            // anzahl stays 0, so the absence loop below is skipped.
            if (sort == 4)
            {
                // Selects absences that overlap the range, ending on or after von and starting on
                // or before bis; a missing bound drops its condition, so with no bounds every
                // absence of the client is read.
                strSql = $@"
 SELECT kbwbea, kbwvon, kbwbis
 FROM koabwes WITH(NOLOCK)
 WHERE kbwmankey = {ExeStart.DDman.cAktiverMandant}
 {(von.IsInvalidDateTime() ? "" : $"AND kbwbis >= {von.CharExp()}")}
 {(bis.IsInvalidDateTime() ? "" : $"AND kbwvon <=  {bis.CharExp()}")}
";
                abwesenheiten = DDRFreeSelect.bSuchToDataTable(strSql, "");
                anzahl = abwesenheiten.enCount;
            }

            // @as = alle Felder für die Berechnungen ==============================================================
            //Beleg aus Joins
            string sqlFrom = $@" FROM rechkk WITH(NOLOCK) {DDTabJoin.InnerJoin_Rechkk_Kunden} {DDTabJoin.InnerJoin_Kunden_Adressen} LEFT JOIN kobea as kobea_Bel WITH(NOLOCK) ON kobea_Bel.kobnummer = bsbeakz AND kobea_Bel.kobmankey = {ExeStart.DDman.cBearbeiter} LEFT JOIN kobea as kobea_Kund WITH(NOLOCK) ON kobea_Kund.kobnummer = kdbnummer AND kobea_Kund.kobmankey = {ExeStart.DDman.cBearbeiter}";
            //BelegWhere aus Parameter am Anfang und den SchleifenWheres
            List<string> sqlWhereTeil = new() { $"WHERE bsbeltyp IN ('F','G','M','N') AND bsstbear = 0 AND bsmankey = {ExeStart.DDman.cAktiverMandant}" };
            // Turns null into an empty string so the Trim call below cannot fail.
            mitarbeiterListe ??= string.Empty;
            // No staff filter if the list is empty or is "0"; "0" therefore acts as "all".
            if (string.IsNullOrWhiteSpace(mitarbeiterListe) == false && mitarbeiterListe.Trim() != "0")
            {
                // The same entered value is compared with the document's staff column for 1 and
                // the customer's for 2. For 3 and 4 it is compared with either, so a document
                // matches when the person is on either side.
                switch (sort)
                {
                    case 1: sqlWhereTeil.Add($" bsbeakz = {mitarbeiterListe.CharExp()}"); break;
                    case 2: sqlWhereTeil.Add($" kdbnummer = {mitarbeiterListe.CharExp()}"); break;
                    case 3:
                    case 4: sqlWhereTeil.Add($" (bsbeakz = {mitarbeiterListe.CharExp()} OR kdbnummer = {mitarbeiterListe.CharExp()})"); break;
                }
            }
            // The space(...) columns and xBeaNr are placeholders that the loop overwrites with the
            // chosen number, name and mail; isnull gives blanks or 0 where the left joins find no
            // kobea row.
            string @as = @"
bsbeakz, bsoffen, bsbeltyp, bsbelnr, bskundennr, bsdatum
, bsbeakz as xBeaNr
, space(20) as xBeaName
, space(60) as xBeaEmail
, isnull(kdbnummer, 000) as kdbnummer
, isnull(adname2, space(60)) as adname2
, isnull(kobea_Bel.kobname, space(20)) as kobnameB
, isnull(kobea_Kund.kobname, space(20)) as kobnameK
, isnull(kobea_Bel.kobemail, space(60)) as kobemailB
, isnull(kobea_Kund.kobemail,space(60)) as kobemailK
, space(15) as xText";

            // @ bs = weitere Felder 
            string bs = $@"
, bswaehrung, bsukurs, bsueinh, bsvkpreis AS ff_vkpreis
, bsvkpreis, bsversend, bsverpack, bsversich, bsmaut, bsumwelt, bsekpreis AS ff_ekpreis
, bsekpreis AS xRohProz, bsekpreis AS xRoh, bsbrutto, bsgezahlt
, bsintkostv + bsintkostp + bsintkosts + bsintkostm + bsintkostu as xVersandIn
, ' ' AS xSort";

            //Auswertung kann durch Bearbeiter (kobnummer aus Parameter) und/oder nach Termin gefiltert werden
            //Termin
            string dat = string.Empty;
            // Example: both bounds set gives " between von and bis", and only von gives " >= von";
            // with neither, dat stays empty and no payment-date filter is added.
            if (von.IsInvalidDateTime() == false && bis.IsInvalidDateTime() == false) dat = $" between {von.CharExp()} and {bis.CharExp()}";
            else if (von.IsInvalidDateTime() == false && bis.IsInvalidDateTime() == true) dat = $" >= {von.CharExp()}";
            else if (von.IsInvalidDateTime() == true && bis.IsInvalidDateTime() == false) dat = $" <= {bis.CharExp()}";
            //bei vorauszahlungen nach Zahldatum dann filtern
            string sqlAndZD = string.Empty;
            if (string.IsNullOrWhiteSpace(dat) == false) sqlAndZD = $" and bszahldat {dat}";

            // The first branch takes rows with bsgezahlt 0 by document date, the second those with
            // a nonzero bsgezahlt by bszahldat through sqlAndZD. Both need an empty bsoffen and
            // use the same staff filter, and the ORDER BY applies to the whole union.
            strSql = $@"
 SELECT {@as} {bs}
 {sqlFrom}
 {sqlWhereTeil.JoinToAnd()} AND bsgezahlt = 0 AND bsoffen = ''
 {(von.IsInvalidDateTime() ? "" : $"AND bsdatum >= {von.CharExp()}")}
 {(bis.IsInvalidDateTime() ? "" : $"AND bsdatum <= {bis.CharExp()}")}
 UNION SELECT {@as} {bs}
 {sqlFrom}
 {sqlWhereTeil.JoinToAnd()} AND bsgezahlt <> 0 AND bsoffen = ''
 {sqlAndZD}
 ORDER BY xBeaNr, bsdatum
"; //Vorauszahlungen dürfen noch im offenen Aushilfssatz sein
            DDretDataTable ret = DDRFreeSelect.bSuchToDataTable(strSql, "");
            //mit Dubletten je Bearbeiter und Kunde
            //ins 2.DataTable sind die dazusummierten Datensätze
            DataTable dtsum = new(); //gruppiert für die Dopelten
            // dtsum takes only the column layout of the result, and only when rows were found.
            if (ret.elOk == true && ret.DataTable.Rows.Count > 0)
            {
                dtsum = ret.DataTable.Clone();
            }
            //diese Rows sind für den Import in ret
            List<DataRow> listRows = new();
            DataRow newrow = dtsum.NewRow();
            //nun Anschauen pro Beleg für die Beträge
            decimal vkBruttoB1, vkBruttoB2, vkNettoB2, ekBruttoB1, ekBruttoB2, ekNettoB2, proz;
            // These values carry over from row to row; the B2 values are set and read only for
            // choices 3 and 4.
            vkBruttoB1 = vkBruttoB2 = vkNettoB2 = ekBruttoB1 = ekBruttoB2 = ekNettoB2 = 0;
            int id = 0;
            string name = string.Empty, mail = string.Empty;
            // The column is added before the loop because each row writes it and
            // RowBetragToMandWaeh reads it.
            ret.DataTable.AddNewColumnWithDefault("xRohertragVersandkosten", typeof(decimal));
            foreach (DataRow row in ret.DataTable.AsEnumerable())
            {
                // Example: bsvkpreis 100, bsversend 5, bsverpack 2 and the other three at 0 give
                // 107 when _ve008AnzeigeRohertraginklVersandkosten is set, else 100.
                row["xRohertragVersandkosten"] = row.Field<decimal>("bsvkpreis") + (ExeStart.DDve._ve008AnzeigeRohertraginklVersandkosten ? row.Field<decimal>("bsversend") + row.Field<decimal>("bsverpack") + row.Field<decimal>("bsversich") + row.Field<decimal>("bsmaut") + row.Field<decimal>("bsumwelt") : 0);
                //Originalwerte errechnen
                vkBruttoB1 = bfBelInfo.RowBetragToMandWaeh(row, "xRohertragVersandkosten", "bswaehrung", "bsdatum", "bsukurs", "bsueinh");
                // Under the same setting, cost adds the five internal cost fields summed in the
                // query as xVersandIn; cost is used as stored, without the conversion applied to
                // sales.
                ekBruttoB1 = row.Field<decimal>("ff_ekpreis") + (ExeStart.DDve._ve008AnzeigeRohertraginklVersandkosten ? row.Field<decimal>("xVersandIn") : 0);
                // Margin is converted sales minus cost; like proz, it comes from full amounts
                // before any halving below.
                ekNettoB2 = vkBruttoB1 - ekBruttoB1;
                // Margin percent uses sales as the base if _ve027Handelsspanne is set, otherwise
                // cost. Example: sales 200, cost 150, margin 50 gives 25.00 on sales or 33.33 on
                // cost. A base under 0.01 gives 0, which avoids dividing by zero.
                proz = Math.Abs(ExeStart.DDve._ve027Handelsspanne ? vkBruttoB1 : ekBruttoB1) < 0.01m ? 0 : Math.Round(ekNettoB2 * 100 / Math.Abs(ExeStart.DDve._ve027Handelsspanne ? vkBruttoB1 : ekBruttoB1), 2, MidpointRounding.AwayFromZero);
                // Picks the number, name and mail the row is reported under; for 3 and 4 the first
                // row goes to the document's staff member and a second row to the customer's.
                switch (sort)
                {
                    case 1:
                        id = row.Field<int>("bsbeakz");
                        name = row.Field<string>("kobnameB");
                        mail = row.Field<string>("kobemailB");
                        break;

                    case 2:
                        id = row.Field<int>("kdbnummer");
                        name = row.Field<string>("kobnameK");
                        mail = row.Field<string>("kobemailK");
                        break;

                    case 3:
                    case 4:
                        //für diese 2 sind 2 Sätze zu bilden, das heisst für den jetzigen ersten Satz müssen beide Beträge halbiert werden
                        //und in ein 2. Row wird der 2. Satz gebildet, d.h. Brutto/kdbnummer
                        id = row.Field<int>("bsbeakz");
                        name = row.Field<string>("kobnameB");
                        mail = row.Field<string>("kobemailB");
                        //erster row=bzeakz
                        if (sort == 3)
                        {
                            // Example: sales of 100.10 give 50.05 for the second row; the first
                            // row is halved the same way further down.
                            vkBruttoB2 = Math.Round(vkBruttoB1 / 2, 2, MidpointRounding.AwayFromZero);
                            ekBruttoB2 = Math.Round(ekBruttoB1 / 2, 2, MidpointRounding.AwayFromZero);
                            vkNettoB2 = Math.Round(ekNettoB2 / 2, 2, MidpointRounding.AwayFromZero);
                        }
                        else  //Vertreter kann <> Kunden Mitarbeiter sein muss aber nicht.
                        {
                            // The B2 values are half amounts unless an absence row of the
                            // customer's staff member gives full amounts.
                            vkBruttoB2 = Math.Round(vkBruttoB1 / 2, 2, MidpointRounding.AwayFromZero);
                            ekBruttoB2 = Math.Round(ekBruttoB1 / 2, 2, MidpointRounding.AwayFromZero);
                            vkNettoB2 = Math.Round(ekNettoB2 / 2, 2, MidpointRounding.AwayFromZero);
                            // An absence whose kbwbea equals the row's kdbnummer gives the second
                            // row the full amounts and ends the search; without a match the halves
                            // stay. Example: sales of 200 give 100 to the document's staff member
                            // and 200 to the customer's when that person has an absence in the
                            // range.
                            if (abwesenheiten.elOk == true && anzahl > 0) 
                            { 
                                foreach (DataRow row1 in abwesenheiten.DataTable.AsEnumerable())
                                {
                                    if (row1.Field<int>("kbwbea") == row.Field<int>("kdbnummer"))
                                    {
                                        vkBruttoB2 = vkBruttoB1;
                                        ekBruttoB2 = ekBruttoB1;
                                        vkNettoB2 = ekNettoB2;
                                        break;
                                    }
                                    else
                                    {
                                        vkBruttoB2 = Math.Round(vkBruttoB1 / 2, 2, MidpointRounding.AwayFromZero);
                                        ekBruttoB2 = Math.Round(ekBruttoB1 / 2, 2, MidpointRounding.AwayFromZero);
                                        vkNettoB2 = Math.Round(ekNettoB2 / 2, 2, MidpointRounding.AwayFromZero);
                                    }
                                } 
                            }
                        }
                        // The first row is halved for both 3 and 4, whether or not the second row
                        // got full amounts.
                        vkBruttoB1 = Math.Round(vkBruttoB1 / 2, 2, MidpointRounding.AwayFromZero);
                        ekBruttoB1 = Math.Round(ekBruttoB1 / 2, 2, MidpointRounding.AwayFromZero);
                        ekNettoB2 = Math.Round(ekNettoB2 / 2, 2, MidpointRounding.AwayFromZero);
                        break;
                }
                // Writes the results back into the query row, so ff_vkpreis and ff_ekpreis now
                // hold the derived sales and cost instead of the raw fields.
                row["ff_vkpreis"] = vkBruttoB1;
                row["ff_ekpreis"] = ekBruttoB1;
                row["xRoh"] = ekNettoB2;
                row["xRohProz"] = proz;
                // The label joins the short document name for the type with the document number
                // passed through FormatNumberToString(9, 0).
                row["xText"] = $"{bfBelKalk.BelBez("V", row.Field<string>("bsbeltyp")).BelegNameKurz}{row.Field<int>("bsbelnr").FormatNumberToString(9, 0)}";
                row["xBeaNr"] = id;
                row["xBeaName"] = name;
                row["xBeaEmail"] = mail;

                //wenn Vertreter/Kunde zum Beleg kommt es ist ein 2. Satz für Kunde an die Ref zu geben
                if (sort.In(3, 4))
                {
                    // ImportRow copies the finished first row, so the copy keeps its percent and
                    // text; its amounts and identity are then replaced with the B2 values and the
                    // customer's staff member.
                    dtsum.ImportRow(row);
                    newrow = dtsum.Rows[dtsum.Rows.Count - 1];
                    newrow["ff_vkpreis"] = vkBruttoB2;
                    newrow["ff_ekpreis"] = ekBruttoB2;
                    newrow["xRoh"] = vkNettoB2;
                    newrow["xBeaNr"] = row.Field<int>("kdbnummer");
                    newrow["xBeaName"] = row.Field<string>("kobnameK");
                    newrow["xBeaEmail"] = row.Field<string>("kobemailK");
                    newrow["xSort"] = string.Empty;
                    listRows.Add(newrow);
                }
            }
            // The second rows are added to ret only after the loop, so the loop visits only rows
            // from the query.
            if (listRows.Count > 0)
            {
                dtsum = listRows.CopyToDataTable();
                foreach (DataRow row in listRows)
                {
                    ret.DataTable.ImportRow(row);
                    ret.DataTable.AcceptChanges();
                }
            }
            //laut Wunsch mit Dubletten (s.o.)
            // 2. Datatable muss gruppiert sein
            DataTable dtg = new(); //gruppiert
            // Groups all detail rows, split second rows included, by xBeaNr. R sums count types F
            // and M, G sums count G and N, and plain sums count every row; since the query takes
            // only these four types, each plain sum equals its R sum plus its G sum.
            if (ret.elOk == true && ret.DataTable.Rows.Count > 0) dtg = ret.DataTable.GroupByFlex("xBeaNr",
                new DDGroupField("xBeaName", g => g.FirstOrDefault()!.Field<string>("xBeaName")),
                new DDGroupField("xBeaEmail", g => g.FirstOrDefault()!.Field<string>("xBeaEmail")),
                new DDGroupField("bsvkprmwR", g => g.Sum(r => r.Field<string>("bsbeltyp").In("F", "M") ? r.Field<decimal>("ff_vkpreis") : 0)),
                new DDGroupField("bsekpreisR", g => g.Sum(r => r.Field<string>("bsbeltyp").In("F", "M") ? r.Field<decimal>("ff_ekpreis") : 0)),
                new DDGroupField("xRohR", g => g.Sum(r => r.Field<string>("bsbeltyp").In("F", "M") ? r.Field<decimal>("xRoh") : 0)),
                new DDGroupField("bsvkprmwG", g => g.Sum(r => r.Field<string>("bsbeltyp").In("G", "N") ? r.Field<decimal>("ff_vkpreis") : 0)),
                new DDGroupField("bsekpreisG", g => g.Sum(r => r.Field<string>("bsbeltyp").In("G", "N") ? r.Field<decimal>("ff_ekpreis") : 0)),
                new DDGroupField("xRohG", g => g.Sum(r => r.Field<string>("bsbeltyp").In("G", "N") ? r.Field<decimal>("xRoh") : 0)),
                new DDGroupField("ff_vkpreis", g => g.Sum(r => r.GetDec("ff_vkpreis"))),
                new DDGroupField("ff_ekpreis", g => g.Sum(r => r.GetDec("ff_ekpreis"))),
                new DDGroupField("xRoh", g => g.Sum(r => r.GetDec("xRoh")))
            ).CopyToDataTable();
            //2. Schleife für den Gruppierten Wert
            decimal proV, proR, proG;
            proV = proR = proG = 0;
            // Example: xRohR of 30 on bsvkprmwR of 120 with _ve027Handelsspanne set gives a proR
            // of 25.00.
            foreach (DataRow row in dtg.AsEnumerable())
            {
                // An empty base sum gives 0%. The percent is taken from the summed margin, not
                // averaged over documents.
                proR = row.IsFieldEmpty(new string[] { ExeStart.DDve._ve027Handelsspanne ? "bsvkprmwR" : "bsekpreisR" }) ? 0 : Math.Round(row.Field<decimal>("xRohR") * 100 / Math.Abs(ExeStart.DDve._ve027Handelsspanne ? row.Field<decimal>("bsvkprmwR") : row.Field<decimal>("bsekpreisR")), 2, MidpointRounding.AwayFromZero);
                proG = row.IsFieldEmpty(new string[] { ExeStart.DDve._ve027Handelsspanne ? "bsvkprmwG" : "bsekpreisG" }) ? 0 : Math.Round(row.Field<decimal>("xRohG") * 100 / Math.Abs(ExeStart.DDve._ve027Handelsspanne ? row.Field<decimal>("bsvkprmwG") : row.Field<decimal>("bsekpreisG")), 2, MidpointRounding.AwayFromZero);
                proV = row.IsFieldEmpty(new string[] { ExeStart.DDve._ve027Handelsspanne ? "ff_vkpreis" : "ff_ekpreis" }) ? 0 : Math.Round(row.Field<decimal>("xRoh") * 100 / Math.Abs(ExeStart.DDve._ve027Handelsspanne ? row.Field<decimal>("ff_vkpreis") : row.Field<decimal>("ff_ekpreis")), 2, MidpointRounding.AwayFromZero);
                //Das der Gruppierung muss als Datensatz in das Datatable
                ret.DataTable.Insert("xBeaNr, xBeaName, xBeaEmail, ff_vkpreis, ff_ekpreis, xRoh, xRohProz, xSort, xText", row.Field<int>("xBeaNr"), row.Field<string>("xBeaName"), row.Field<string>("xBeaEmail"), row.Field<decimal>("bsvkprmwR"), row.Field<decimal>("bsekpreisR"), row.Field<decimal>("xRohR"), proR, "1", _tsg_328);
                // Each group gets three rows after the detail rows: xSort "1" for the F/M sums,
                // "2" for the G/N sums and "3" for the totals, each with its own percent.
                ret.DataTable.Insert("xBeaNr, xBeaName, xBeaEmail, ff_vkpreis, ff_ekpreis, xRoh, xRohProz, xSort, xText", row.Field<int>("xBeaNr"), row.Field<string>("xBeaName"), row.Field<string>("xBeaEmail"), row.Field<decimal>("bsvkprmwG"), row.Field<decimal>("bsekpreisG"), row.Field<decimal>("xRohG"), proG, "2", _tsg_329);
                ret.DataTable.Insert("xBeaNr, xBeaName, xBeaEmail, ff_vkpreis, ff_ekpreis, xRoh, xRohProz, xSort, xText", row.Field<int>("xBeaNr"), row.Field<string>("xBeaName"), row.Field<string>("xBeaEmail"), row.Field<decimal>("ff_vkpreis"), row.Field<decimal>("ff_ekpreis"), row.Field<decimal>("xRoh"), proV, "3", _tsg_272);
            }
            //ist die Ansicht nur Gruppen (keine Einzelbelege) müssen noch die xSort Zeilen enthalten sein
            Boolean nureinZ = false;
            fGetLookUpValueIfValid(nameof(DDP_360_A_RechnProtBea.nurSummenZeilen), out nureinZ);
            // The query gives detail rows an xSort of one space, so this filter keeps the summary
            // rows; it only sets the default view, and the rows stay in the table.
            if (nureinZ == true && ret.elOk == true && ret.DataTable.Rows.Count > 0) ret.DataTable.DefaultView.RowFilter = "xSort <> ' '";
            return ret;
        }
    }
}
