/*
 * Builds a per-contract view of invoiced amounts for one year, or a per-year summary across all
 * years. Contract heads (bestkk rows of type 'J' joined with bestwart) are read into _tmpWartV.
 * Invoice heads booked against a contract go into _tmpWartRg, and invoices linked through rechkd
 * and rechkp go into _tmpWartKons, after fBuildAndSelect has turned the UI lookups into SQL filter
 * fragments. The invoice rows are merged, may be topped up with planned rows, are converted to the
 * currency in _ve006Waehrungskuerzel and may be reduced by purchase cost. They are then folded
 * into month or quarter columns per contract, compared with the prior year, filtered by status and
 * closed off with total, count and difference rows. The three query helpers must fill the shared
 * fields before planning, conversion or summing read them.
 */
using pelveRel.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace pelveRel.DorteRex.DDRForView
{
    sealed class DDRVInwart : DDRV000
    {
        /// <summary>
        /// Holds the SQL text of the most recent query; each Get_tmp helper overwrites it before
        /// running its query.
        /// </summary>
        private String cSqlSelect;
        /// <summary>
        /// The result table: one 'B' row per contract, followed by the 'S', 'G' and 'D' summary
        /// rows appended at the end of fBuildAndSelect.
        /// </summary>
        private DDretDataTable _cInForm;
        /// <summary>
        /// Contract head rows with their bestwart columns (bjvon, bjbis, bjfaeltyp, bjzyklus and so
        /// on); the planning step and the status markers read start and end dates from here.
        /// </summary>
        private DDretDataTable _tmpWartV;
        /// <summary>
        /// Invoice rows per contract; the consignment rows and any planned rows are added to this
        /// same table before currency conversion and summing.
        /// </summary>
        private DDretDataTable _tmpWartRg;
        /// <summary>
        /// Invoice rows reached through rechkd and rechkp, with amounts taken from positions
        /// instead of the head; appended to _tmpWartRg before planning.
        /// </summary>
        private DDretDataTable _tmpWartKons;

        public DDRVInwart()
        {
            // Names every table the queries of this class read from: bestkk, kunden, bestwart,
            // kobelsperr, rechkk, rechkd, rechkp and adressen.
            aSqlTabellen = new string[]
            {
                "bestkk",
                "kunden",
                "bestwart",
                "kobelsperr",
                "rechkk",
                "rechkd",
                "rechkp",
                "adressen"
            };
        }

        /// <summary>
        /// Reads all options, runs the three queries and then either hands off to Sql_AlleJahre or
        /// builds the single-year table; the steps below depend on their order, since later steps
        /// read columns and rows written by earlier ones.
        /// </summary>
        protected override DDretDataTable fBuildAndSelect()
        {
            String feldBetrag = String.Empty;
            String feldBetragPos = String.Empty;
            Boolean cb_Netto;
            fGetLookUpValueIfValid<Boolean>("xNetto", out cb_Netto);
            Boolean cb_Brutto;
            fGetLookUpValueIfValid<Boolean>("xBrutto", out cb_Brutto);
            // If both xNetto and xBrutto are set, net wins; with neither set the net columns are
            // used as well.
            GetFeld_Betrag_BetragPos(ref feldBetrag, ref feldBetragPos, cb_Netto, cb_Brutto);
            String feldEkKopf = String.Empty;
            String feldEkPos = String.Empty;
            GetFeldEK_Kopf_Pos(ref feldEkKopf, ref feldEkPos);
            String statKzList = String.Empty;
            String whereStatKzRg = String.Empty;
            String whereStatKzWv = String.Empty;
            // When none of the status checkboxes applies, whereStatKzRg and whereStatKzWv stay
            // empty, which means no status filter at all.
            GetStatusKz(ref statKzList, ref whereStatKzRg, ref whereStatKzWv);
            String projekt;
            fGetLookUpValueIfValid<String>("Projekt", out projekt);
            String filiale;
            fGetLookUpValueIfValid<String>("Filiale", out filiale);
            String bearbeiter;
            fGetLookUpValueIfValid<String>("Bearbeiter", out bearbeiter);
            String kdNummer;
            fGetLookUpValueIfValid<String>("tSuchKunde", out kdNummer);
            String selectedCaptions;
            fGetLookUpValueIfValid<String>("xcaption", out selectedCaptions);
            String where = String.Empty;
            String whereRg = String.Empty;
            String whereKunden = String.Empty;
            // Produces three fragments: where for the contract query, whereRg for both invoice
            // queries (which reach the contract head through subqueries) and whereKunden for the
            // customer number, used by all three queries.
            GetValueFrom_Projekt_Filiale_Bearbeiter(projekt, filiale, bearbeiter, kdNummer, ref whereRg, ref where, ref whereKunden, selectedCaptions);
            Boolean cb_Alle_Jahre;
            fGetLookUpValueIfValid<Boolean>("xAlleJahren", out cb_Alle_Jahre);
            DateTime datePicker;
            // When dDatum is not a valid lookup value the current year is used; datumV and datumB
            // then span the whole year, e.g. jahr 2024 gives 2024-01-01 to 2024-12-31.
            Int32 jahr = fGetLookUpValueIfValid<DateTime>("dDatum", out datePicker) ? datePicker.Year : DateTime.Now.Year;
            DateTime datumV = new DateTime(jahr, 1, 1);
            DateTime datumB = new DateTime(jahr, 12, 31);
            // All three queries run before the all-years check because Sql_AlleJahre reads the
            // same shared fields.
            _tmpWartV = Get_tmpWartV(feldBetrag, feldEkKopf, where, whereStatKzWv, whereKunden, cb_Alle_Jahre);
            _tmpWartRg = Get_tmpWartRg(feldBetrag, feldEkKopf, whereRg, whereStatKzRg, whereKunden, jahr, cb_Alle_Jahre, datumV, datumB);
            _tmpWartKons = Get_tmpWartKons(feldBetragPos, feldEkPos, whereRg, whereStatKzRg, whereKunden, jahr, cb_Alle_Jahre, datumV, datumB);
            Boolean cb_Plan;
            fGetLookUpValueIfValid<Boolean>("xGeplante", out cb_Plan);
            Boolean cb_Roh;
            fGetLookUpValueIfValid<Boolean>("xRohertrag", out cb_Roh);

            // The all-years mode returns a per-year summary with its own columns and skips
            // everything below.
            if (cb_Alle_Jahre)
            {
                return Sql_AlleJahre(cb_Roh, cb_Plan);
            }

            // Creates one 'B' row per contract, ordered by contract number, with every period
            // value zero. xStatus needs its 20 blanks because the status step below writes single
            // characters into it by position; xOffen and xPlan are later replaced by 12-character
            // strings.
            var rowsWartV = _tmpWartV.DataTable
                .AsEnumerable()
                .OrderBy(r => r.Field<int>("bsbelnr"))
                .Select(r => new
                {
                    xRowTyp = "B",
                    xSort = " ",
                    xBez = r.Field<string>("xBez"),
                    bskundennr = r.Field<int>("bskundennr"),
                    bsprojekt = r.Field<string>("bsprojekt"),
                    bsfil = r.Field<string>("bsfil"),
                    xWartTyp = r.Field<string>("bsbeltyp"),
                    xWartNr = r.Field<int>("bsbelnr"),
                    xPer1 = 0m,
                    xPer2 = 0m,
                    xPer3 = 0m,
                    xPer4 = 0m,
                    xPer5 = 0m,
                    xPer6 = 0m,
                    xPer7 = 0m,
                    xPer8 = 0m,
                    xPer9 = 0m,
                    xPer10 = 0m,
                    xPer11 = 0m,
                    xPer12 = 0m,
                    xGes = 0m,
                    xNettoGes = 0m,
                    xStatus = string.Empty.PadRight(20, ' '),
                    xOffen = string.Empty.PadRight(20, ' '),
                    xPlan = string.Empty.PadRight(20, ' '),
                    xRg1 = string.Empty.PadRight(10, ' '),
                    xRg2 = string.Empty.PadRight(10, ' '),
                    xRg3 = string.Empty.PadRight(10, ' '),
                    xRg4 = string.Empty.PadRight(10, ' '),
                    xRg5 = string.Empty.PadRight(10, ' '),
                    xRg6 = string.Empty.PadRight(10, ' '),
                    xRg7 = string.Empty.PadRight(10, ' '),
                    xRg8 = string.Empty.PadRight(10, ' '),
                    xRg9 = string.Empty.PadRight(10, ' '),
                    xRg10 = string.Empty.PadRight(10, ' '),
                    xRg11 = string.Empty.PadRight(10, ' '),
                    xRg12 = string.Empty.PadRight(10, ' ')
                });
            // The anonymous sequence is enumerated twice, once for the count and once to build the
            // table.
            _cInForm = new DDretDataTable(rowsWartV.Count(), rowsWartV.ToDataTable());

            //--Konsignation
            _tmpWartRg.DataTable.AppendFrom(_tmpWartKons.DataTable);
            // Plans are added after the consignment rows are merged, so an invoice from either
            // source for a contract, year and period keeps a planned row for that period from
            // being added.
            if (cb_Plan)
            {
                // Passes nJahr 0 so that Plan_Hinzufeugen takes the selected year from its third
                // argument.
                Plan_Hinzufeugen(cb_Roh, 0, jahr);
            }
            // Runs after planning so that planned rows, which copy their currency from the first
            // invoice row, are converted together with the real invoices.
            Waehrung_Umrechnen(ref _tmpWartRg.DataTable);
            if (cb_Roh)
            {
                // Gross profit mode subtracts the purchase cost xEk from the already converted
                // amount.
                _tmpWartRg.DataTable.Update(oRow => oRow["xBetrag"] = oRow.Field<decimal>("xBetrag") - oRow.Field<decimal>("xEk"));
            }
            // xMon is the month used by monthly summing: monthly contracts (bswartzykl 0) use
            // bswartper directly, all others the month of bsdatum.
            _tmpWartRg.DataTable.Update(oRow => oRow["xmon"] = oRow.Field<int>("bswartzykl") == 0 ? oRow.Field<int>("bswartper") : oRow.Field<DateTime>("bsdatum").Month);
            // xQuar likewise: quarterly contracts (bswartzykl 1) use bswartper, others derive the
            // quarter from the month, e.g. May gives (5 + 2) / 3 = 2.
            _tmpWartRg.DataTable.Update(oRow => oRow["xquar"] = oRow.Field<int>("bswartzykl") == 1 ? oRow.Field<int>("bswartper") : (oRow.Field<DateTime>("bsdatum").Month + 2) / 3);

            // The prior-year rows must be copied out here, because DeleteFor below removes every
            // row that is not of the selected year.
            DataTable vorjahr = _tmpWartRg.DataTable
                .AsEnumerable()
                .Where(oRow => oRow.Field<int>("xJahr") == jahr - 1)
                .ToDataTable();
            // The status and open columns, padded to 20 blanks like the 'B' rows, are added only
            // when prior-year rows exist.
            if (Extensions.Count(vorjahr) > 0)
            {
                vorjahr.AddNewColumnWithDefault("xStatus", typeof(String));
                vorjahr.AddNewColumnWithDefault("xOffen", typeof(String));
                vorjahr.ReplaceAll(oRow =>
                {
                    oRow.SetField("xStatus", string.Empty.PadRight(20, ' '));
                    oRow.SetField("xOffen", string.Empty.PadRight(20, ' '));
                });
            }
            // From here on _tmpWartRg holds only rows whose xJahr equals the selected year, which
            // the summing call relies on.
            _tmpWartRg.DataTable.DeleteFor(oRow => oRow.Field<int>("xJahr") != jahr);

            //--Summen pro Wartungsvertrag
            List<String> cSet = new List<String>();
            Boolean lAnzeige;
            // When xVierteQuartal is set, periods are quarters 1 to 4 instead of months 1 to 12,
            // both for the sums and for the status positions below.
            fGetLookUpValueIfValid<Boolean>("xVierteQuartal", out lAnzeige);
            String xOffen = String.Empty;
            String xPlan = String.Empty;
            Int32 nPos = 0;
            // cSet collects the xPer and xRg column names that the loop below copies into each 'B'
            // row.
            DataTable summen = Summen_pro_Wartungsvertrag(_tmpWartRg.DataTable, lAnzeige, ref cSet, jahr);
            // Matches each 'B' row with its summary row; a contract without invoices or plans in
            // the year keeps its zero values and blank strings.
            foreach (DataRow cInFrmEle in _cInForm.DataTable.AsEnumerable())
            {
                // The key is the type text followed by the unpadded number from GetSTR, e.g. type
                // "J" and number 4711 give "J4711".
                foreach (DataRow summe in summen.AsEnumerable().Where(r => r.Field<string>("xWartTyp") + GetSTR(r.Field<int>("xWartNr"), 10) == cInFrmEle.Field<string>("xWartTyp") + GetSTR(cInFrmEle.Field<int>("xWartNr"), 10)))
                {
                    foreach (String feld in cSet)
                    {
                        cInFrmEle[feld] = summe[feld];
                    }
                    // xNettoGes is what the xLeer and xNormale status filters test further down.
                    cInFrmEle["xGes"] = summe.Field<decimal>("xGes");
                    cInFrmEle["xNettoGes"] = summe.Field<decimal>("xNettoGes");
                    xOffen = String.Empty;
                    xPlan = String.Empty;
                    // xPlan and xOffen become 12-character strings with one character per period;
                    // for example a plan marker in March only gives two blanks, "X" and nine
                    // blanks.
                    for (Int32 i = 1; i <= 12; i++)
                    {
                        xPlan += summe.Field<string>($"xPlan{i}");
                        xOffen += summe.Field<string>($"xOffen{i}");
                    }
                    cInFrmEle["xPlan"] = xPlan;
                    cInFrmEle["xOffen"] = xOffen;
                }
            }

            //--Vorjahr
            DataTable cInFormXXXVorJahr = Summen_pro_Wartungsvertrag(vorjahr, lAnzeige, ref cSet, jahr - 1, true);
            // Blanks bsprojekt, bsfil, xStatus and xOffen on each prior-year row; the inner Update
            // then sets xOffen on the rows to the concatenation of their twelve xOffen markers, so
            // the open filter below can test it.
            cInFormXXXVorJahr.ReplaceAll(oRow =>
            {
                oRow.SetField("bsprojekt", string.Empty.PadRight(10, ' '));
                oRow.SetField("bsfil", string.Empty.PadRight(10, ' '));
                oRow.SetField("xstatus", string.Empty.PadRight(20, ' '));
                oRow.SetField("xoffen", string.Empty.PadRight(20, ' '));
                cInFormXXXVorJahr.Update(c =>
                {
                    xOffen = String.Empty;
                    for (Int32 i = 1; i <= 12; i++)
                    {
                        xOffen += c.Field<string>($"xOffen{i}");
                    }
                    c["xOffen"] = xOffen;
                }, oRowWhere => oRowWhere.Field<string>("xWartTyp") + GetSTR(oRowWhere.Field<int>("xWartNr"), 10) == oRowWhere.Field<string>("xWartTyp") + GetSTR(oRowWhere.Field<int>("xWartNr"), 10));
            });

            //--Status neue und auslaufende Verträge
            foreach (DataRow rowWartV in _tmpWartV.DataTable.AsEnumerable())
            {
                // Start and end dates of the contract; when either is null, no marker is written
                // for it.
                DateTime? dVon = rowWartV.Field<DateTime?>("bjvon");
                DateTime? dBis = rowWartV.Field<DateTime?>("bjbis");
                // 'B' rows are matched to the contract by number only, not by type.
                foreach (DataRow rowForm in _cInForm.DataTable.AsEnumerable().Where(r => r.Field<int>("xWartNr") == rowWartV.Field<int>("bsbelnr")))
                {
                    if (dVon.HasValue && dVon.Value.Year == jahr)
                    {
                        // The marker position is the month, or the quarter when lAnzeige is set;
                        // e.g. a start on 10 May gives position 5, or (5 + 2) / 3 = 2 in quarter
                        // mode, written at string index 4 or 1.
                        nPos = lAnzeige ? (dVon.Value.Month + 2) / 3 : dVon.Value.Month;
                        // 'N' marks a contract starting in this year; an 'X' for an end in the
                        // same period is written to the same position afterwards.
                        rowForm["xStatus"] = Extensions.Splice(rowForm.Field<string>("xStatus"), nPos - 1, 1, "N");
                    }
                    if (dBis.HasValue && dBis.Value.Year == jahr)
                    {
                        nPos = lAnzeige ? (dBis.Value.Month + 2) / 3 : dBis.Value.Month;
                        rowForm["xStatus"] = Extensions.Splice(rowForm.Field<string>("xStatus"), nPos - 1, 1, "X");
                    }
                }
                // The prior-year rows get bsprojekt and bsfil back from the contract, and their
                // markers are based on jahr - 1 instead of jahr.
                foreach (DataRow rowVorjahr in cInFormXXXVorJahr.AsEnumerable().Where(r => r.Field<int>("xWartNr") == rowWartV.Field<int>("bsbelnr")))
                {
                    rowVorjahr["bsprojekt"] = rowWartV.Field<string>("bsprojekt");
                    rowVorjahr["bsfil"] = rowWartV.Field<string>("bsfil");
                    if (dVon.HasValue && dVon.Value.Year == jahr - 1)
                    {
                        nPos = lAnzeige ? (dVon.Value.Month + 2) / 3 : dVon.Value.Month;
                        rowVorjahr["xStatus"] = Extensions.Splice(rowVorjahr.Field<string>("xStatus"), nPos - 1, 1, "N");
                    }
                    if (dBis.HasValue && dBis.Value.Year == jahr - 1)
                    {
                        nPos = lAnzeige ? (dBis.Value.Month + 2) / 3 : dBis.Value.Month;
                        rowVorjahr["xStatus"] = Extensions.Splice(rowVorjahr.Field<string>("xStatus"), nPos - 1, 1, "X");
                    }
                }
            }

            //--UI-Filter
            Boolean lOffene;
            // The open options and the xUnd switch come from the UI; the status and open groups
            // below are combined into one RowFilter expression.
            fGetLookUpValueIfValid<Boolean>("xOffene", out lOffene);
            Boolean lNichtOffene;
            fGetLookUpValueIfValid<Boolean>("xNichtOffene", out lNichtOffene);
            Boolean lAnd;
            fGetLookUpValueIfValid<Boolean>("xUnd", out lAnd);
            Boolean lOr;
            fGetLookUpValueIfValid<Boolean>("xOder", out lOr);

            Boolean lNeue;
            fGetLookUpValueIfValid<Boolean>("xNeue", out lNeue);
            Boolean lAuslaufende;
            fGetLookUpValueIfValid<Boolean>("xAuslaufende", out lAuslaufende);
            Boolean lNormale;
            fGetLookUpValueIfValid<Boolean>("xNormale", out lNormale);
            Boolean lLeere;
            fGetLookUpValueIfValid<Boolean>("xLeer", out lLeere);

            // Builds an OR list of status alternatives, each starting with " OR " so that
            // Substring(4) can drop the first one.
            String cStatusWhere = String.Empty;
            if (lNeue) cStatusWhere += " OR TRIM(xStatus) LIKE '%N%'";
            if (lAuslaufende) cStatusWhere += " OR TRIM(xStatus) LIKE '%X%'";
            if (lLeere) cStatusWhere += " OR xNettoGes = 0";
            // In DataView filter syntax AND binds tighter than OR, so this three-part clause stays
            // a single alternative: no 'N', no 'X' and a positive net total.
            if (lNormale) cStatusWhere += " OR TRIM(xStatus) NOT LIKE '%N%' AND TRIM(xStatus) NOT LIKE '%X%' AND xNettoGes > 0";
            // Example: xNeue and xLeer give "TRIM(xStatus) LIKE '%N%' OR xNettoGes = 0"; with no
            // option set the clause is " 1 = 1 ", which matches every row.
            if (!string.IsNullOrWhiteSpace(cStatusWhere)) cStatusWhere = cStatusWhere.Substring(4); else cStatusWhere = " 1 = 1 ";

            String cOffenWhere = String.Empty;
            if (lOffene) cOffenWhere += " OR TRIM(xOffen) LIKE '%R%'";
            if (lNichtOffene) cOffenWhere += " OR TRIM(xOffen) NOT LIKE '%R%'";
            // An 'R' in xOffen marks a period whose invoice has 'R' in bsoffen; with neither open
            // option set the clause again falls back to " 1 = 1 ".
            if (!string.IsNullOrWhiteSpace(cOffenWhere)) cOffenWhere = cOffenWhere.Substring(4); else cOffenWhere = " 1 = 1 ";

            where = "(" + cStatusWhere + " " + (lAnd ? ") AND (" : ") OR (") + " " + cOffenWhere + ")";

            // where joins the two clauses with AND when xUnd is set and with OR otherwise, e.g. "(
            // 1 = 1  ) OR ( TRIM(xOffen) LIKE '%R%')"; with OR, a side left at 1 = 1 lets every
            // row through.
            if (!string.IsNullOrWhiteSpace(where))
            {
                // The filter runs before any summary row is appended, so only 'B' rows are
                // filtered, and the totals below cover only the rows that pass.
                if (_cInForm.DataTable.Rows.Count > 0)
                {
                    _cInForm.DataTable.DefaultView.RowFilter = where;
                    // ToTable copies the visible rows into a new table, which replaces the old
                    // one.
                    _cInForm.DataTable = _cInForm.DataTable.DefaultView.ToTable();
                }
                // The prior-year table may be the empty, column-less table returned by
                // Summen_pro_Wartungsvertrag, so the filter is set only when it has rows.
                if (cInFormXXXVorJahr.Rows.Count > 0)
                {
                    cInFormXXXVorJahr.DefaultView.RowFilter = where;
                    cInFormXXXVorJahr = cInFormXXXVorJahr.DefaultView.ToTable();
                }
            }

            //--Summenzeilen
            var Sum = _cInForm.DataTable
                .AsEnumerable()
                .Where(table => (string)table["xRowTyp"] == "B")
                .GroupBy(table => 1)
                .Select((groups) => new
                {
                    xRowTyp = "S",
                    xSort = "1",
                    xBez = dnI18n.Properties.Resources._tsg_312 + " " + ExeStart.DDve._ve006Waehrungskuerzel,
                    xPer1 = groups.Sum(r => (decimal)r["xPer1"]),
                    xPer2 = groups.Sum(r => (decimal)r["xPer2"]),
                    xPer3 = groups.Sum(r => (decimal)r["xPer3"]),
                    xPer4 = groups.Sum(r => (decimal)r["xPer4"]),
                    xPer5 = groups.Sum(r => (decimal)r["xPer5"]),
                    xPer6 = groups.Sum(r => (decimal)r["xPer6"]),
                    xPer7 = groups.Sum(r => (decimal)r["xPer7"]),
                    xPer8 = groups.Sum(r => (decimal)r["xPer8"]),
                    xPer9 = groups.Sum(r => (decimal)r["xPer9"]),
                    xPer10 = groups.Sum(r => (decimal)r["xPer10"]),
                    xPer11 = groups.Sum(r => (decimal)r["xPer11"]),
                    xPer12 = groups.Sum(r => (decimal)r["xPer12"]),
                    xGes = groups.Sum(r => (decimal)r["xGes"]),
                    xNettoGes = groups.Sum(r => (decimal)r["xNettoGes"])
                });
            // The 'S' row with xSort "1" sums each period and both totals over all 'B' rows.
            // Grouping on the constant 1 yields one group, or none when there are no 'B' rows, and
            // in that case no row is appended.
            DDretDataTable _cInFormSum = new DDretDataTable(Sum.Count(), Sum.ToDataTable());
            _cInForm.DataTable.AppendFrom(_cInFormSum.DataTable);

            //--Durchschnitt
            Sum = _cInForm.DataTable
                .AsEnumerable()
                .Where(table => (string)table["xRowTyp"] == "B")
                .GroupBy(table => 1)
                .Select((groups) => new
                {
                    xRowTyp = "S",
                    xSort = "2",
                    xBez = dnI18n.Properties.Resources._tsg_312 + " " + dnI18n.Properties.Resources._tsg_47,
                    xPer1 = groups.Sum(r => (decimal)r["xPer1"] == 0 ? 0m : 1.00m),
                    xPer2 = groups.Sum(r => (decimal)r["xPer2"] == 0 ? 0m : 1.00m),
                    xPer3 = groups.Sum(r => (decimal)r["xPer3"] == 0 ? 0m : 1.00m),
                    xPer4 = groups.Sum(r => (decimal)r["xPer4"] == 0 ? 0m : 1.00m),
                    xPer5 = groups.Sum(r => (decimal)r["xPer5"] == 0 ? 0m : 1.00m),
                    xPer6 = groups.Sum(r => (decimal)r["xPer6"] == 0 ? 0m : 1.00m),
                    xPer7 = groups.Sum(r => (decimal)r["xPer7"] == 0 ? 0m : 1.00m),
                    xPer8 = groups.Sum(r => (decimal)r["xPer8"] == 0 ? 0m : 1.00m),
                    xPer9 = groups.Sum(r => (decimal)r["xPer9"] == 0 ? 0m : 1.00m),
                    xPer10 = groups.Sum(r => (decimal)r["xPer10"] == 0 ? 0m : 1.00m),
                    xPer11 = groups.Sum(r => (decimal)r["xPer11"] == 0 ? 0m : 1.00m),
                    xPer12 = groups.Sum(r => (decimal)r["xPer12"] == 0 ? 0m : 1.00m),
                    xGes = groups.Sum(r => (decimal)r["xGes"] == 0 ? 0m : 1.00m),
                    xNettoGes = groups.Sum(r => (decimal)r["xNettoGes"] == 0 ? 0m : 1.00m)
                });
            // The 'S' row with xSort "2" counts, per period, the 'B' rows with a non-zero value:
            // contracts with 100, 0 and 50 in period 1 give 2. The 'B' filter keeps the total row
            // appended above out of the count.
            DDretDataTable _cInFormDurchschnitt = new DDretDataTable(Sum.Count(), Sum.ToDataTable());
            _cInForm.DataTable.AppendFrom(_cInFormDurchschnitt.DataTable);

            //--Zwischensummen Kunden
            String sortierung;
            fGetLookUpValueIfValid<String>("xSort", out sortierung);
            Int32 nSort = 0;
            if (!string.IsNullOrWhiteSpace(sortierung))
            {
                // The first matching word decides: "Beleg" gives 0, "Kunde" 1, "Name2" 2 and any
                // other non-blank text 3; blank text keeps 0.
                nSort = sortierung.Contains("Beleg") ? 0 : sortierung.Contains("Kunde") ? 1 : sortierung.Contains("Name2") ? 2 : 3;
            }

            DataTable zwErgebnis = new DataTable();
            fGetLookUpValueIfValid<Boolean>("xZwSummenKunden", out Boolean xZwSummenKunden);
            // Customer subtotal rows ('G') are built only for sort modes 2 and 3, grouping the 'B'
            // rows by bskundennr and summing each period and both totals.
            if (xZwSummenKunden && nSort.In(2, 3))
            {
                zwErgebnis = _cInForm.DataTable.Where(oRow => oRow.GetStringTrimmedInUpperCase("xRowTyp") == "B").GroupBySimple("bskundennr", new string[] {"'G' as xRowTyp", "' ' as xSort", "bskundennr", "xBez",
                                                        "SUM(xPer1) as xPer1",
                                                        "SUM(xPer2) as xPer2",
                                                        "SUM(xPer3) as xPer3",
                                                        "SUM(xPer4) as xPer4",
                                                        "SUM(xPer5) as xPer5",
                                                        "SUM(xPer6) as xPer6",
                                                        "SUM(xPer7) as xPer7",
                                                        "SUM(xPer8) as xPer8",
                                                        "SUM(xPer9) as xPer9",
                                                        "SUM(xPer10) as xPer10",
                                                        "SUM(xPer11) as xPer11",
                                                        "SUM(xPer12) as xPer12",
                                                        "SUM(xGes) as xGes",
                                                        "SUM(xNettoGes) as xNettoGes" }).ToDataTable();
                // Appended after the 'S' rows, so the subtotals are not part of the overall total
                // or count.
                _cInForm.DataTable.AppendFrom(zwErgebnis);
            }

            //--Summe Vorjahr und Abweichung
            Sum = cInFormXXXVorJahr
                .AsEnumerable()
                .GroupBy(rows => 1)
                .Select((groups) => new
                {
                    xRowTyp = "D",
                    xSort = "3",
                    xBez = dnI18n.Properties.Resources._tsg_1908 + " " + ExeStart.DDve._ve006Waehrungskuerzel,
                    xPer1 = groups.Sum(oRow => oRow.GetDec("xPer1")),
                    xPer2 = groups.Sum(oRow => oRow.GetDec("xPer2")),
                    xPer3 = groups.Sum(oRow => oRow.GetDec("xPer3")),
                    xPer4 = groups.Sum(oRow => oRow.GetDec("xPer4")),
                    xPer5 = groups.Sum(oRow => oRow.GetDec("xPer5")),
                    xPer6 = groups.Sum(oRow => oRow.GetDec("xPer6")),
                    xPer7 = groups.Sum(oRow => oRow.GetDec("xPer7")),
                    xPer8 = groups.Sum(oRow => oRow.GetDec("xPer8")),
                    xPer9 = groups.Sum(oRow => oRow.GetDec("xPer9")),
                    xPer10 = groups.Sum(oRow => oRow.GetDec("xPer10")),
                    xPer11 = groups.Sum(oRow => oRow.GetDec("xPer11")),
                    xPer12 = groups.Sum(oRow => oRow.GetDec("xPer12")),
                    xGes = groups.Sum(oRow => oRow.GetDec("xGes")),
                    xNettoGes = groups.Sum(oRow => oRow.GetDec("xNettoGes"))
                });
            // The 'D' row with xSort "3" sums the filtered prior-year rows in the same way as the
            // current-year total.
            DDretDataTable testCInForm = new DDretDataTable(Sum.Count(), Sum.ToDataTable());
            _cInForm.DataTable.AppendFrom(testCInForm.DataTable);
            // The row with xSort "4" is the current total minus the prior total for each period
            // and for xGes, e.g. 1200 against 1000 gives 200. It needs both rows, hence the count
            // checks, and it leaves out xNettoGes.
            if (testCInForm.elOk && testCInForm.enCount > 0 && _cInFormSum.enCount > 0)
            {
                _cInForm.DataTable.Insert("xRowTyp, xSort, xBez, xPer1, xPer2, xPer3, xPer4, xPer5, xPer6, xPer7, xPer8, xPer9, xPer10, xPer11, xPer12, xGes",
                    "D", "4", dnI18n.Properties.Resources._tsg_274 + " " + ExeStart.DDve._ve006Waehrungskuerzel, _cInFormSum.DataTable.Rows[0].Field<decimal>("xPer1") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer1"),
                    _cInFormSum.DataTable.Rows[0].Field<decimal>("xPer2") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer2"),
                    _cInFormSum.DataTable.Rows[0].Field<decimal>("xPer3") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer3"),
                    _cInFormSum.DataTable.Rows[0].Field<decimal>("xPer4") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer4"),
                    _cInFormSum.DataTable.Rows[0].Field<decimal>("xPer5") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer5"),
                    _cInFormSum.DataTable.Rows[0].Field<decimal>("xPer6") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer6"),
                    _cInFormSum.DataTable.Rows[0].Field<decimal>("xPer7") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer7"),
                    _cInFormSum.DataTable.Rows[0].Field<decimal>("xPer8") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer8"),
                    _cInFormSum.DataTable.Rows[0].Field<decimal>("xPer9") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer9"),
                    _cInFormSum.DataTable.Rows[0].Field<decimal>("xPer10") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer10"),
                    _cInFormSum.DataTable.Rows[0].Field<decimal>("xPer11") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer11"),
                    _cInFormSum.DataTable.Rows[0].Field<decimal>("xPer12") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer12"),
                    _cInFormSum.DataTable.Rows[0].Field<decimal>("xGes") - testCInForm.DataTable.Rows[0].Field<decimal>("xGes"));
            }

            //--Durchschnitt Vorjahr und Abweichung
            var durchschnittVorjahr = cInFormXXXVorJahr
                .AsEnumerable()
                .GroupBy(rows => 1)
                .Select((groups) => new
                {
                    xRowTyp = "D",
                    xSort = "5",
                    xBez = dnI18n.Properties.Resources._tsg_1908 + " " + dnI18n.Properties.Resources._tsg_47,
                    xPer1 = groups.Sum(oRow => oRow.GetDec("xPer1") == 0 ? 0m : 1m),
                    xPer2 = groups.Sum(oRow => oRow.GetDec("xPer2") == 0 ? 0m : 1m),
                    xPer3 = groups.Sum(oRow => oRow.GetDec("xPer3") == 0 ? 0m : 1m),
                    xPer4 = groups.Sum(oRow => oRow.GetDec("xPer4") == 0 ? 0m : 1m),
                    xPer5 = groups.Sum(oRow => oRow.GetDec("xPer5") == 0 ? 0m : 1m),
                    xPer6 = groups.Sum(oRow => oRow.GetDec("xPer6") == 0 ? 0m : 1m),
                    xPer7 = groups.Sum(oRow => oRow.GetDec("xPer7") == 0 ? 0m : 1m),
                    xPer8 = groups.Sum(oRow => oRow.GetDec("xPer8") == 0 ? 0m : 1m),
                    xPer9 = groups.Sum(oRow => oRow.GetDec("xPer9") == 0 ? 0m : 1m),
                    xPer10 = groups.Sum(oRow => oRow.GetDec("xPer10") == 0 ? 0m : 1m),
                    xPer11 = groups.Sum(oRow => oRow.GetDec("xPer11") == 0 ? 0m : 1m),
                    xPer12 = groups.Sum(oRow => oRow.GetDec("xPer12") == 0 ? 0m : 1m),
                    xGes = groups.Sum(oRow => oRow.GetDec("xGes") == 0 ? 0m : 1m)
                });
            // The 'D' row with xSort "5" counts the prior-year rows with a non-zero value per
            // period, matching the count row with xSort "2"; it has no xNettoGes.
            testCInForm = new DDretDataTable(durchschnittVorjahr.Count(), durchschnittVorjahr.ToDataTable());
            _cInForm.DataTable.AppendFrom(testCInForm.DataTable);
            // The row with xSort "6" subtracts the prior-year counts from the current counts, e.g.
            // 5 against 3 gives 2, again only when both count rows exist.
            if (testCInForm.elOk && testCInForm.enCount > 0 && _cInFormDurchschnitt.enCount > 0)
            {
                _cInForm.DataTable.Insert("xRowTyp, xSort, xBez, xPer1, xPer2, xPer3, xPer4, xPer5, xPer6, xPer7, xPer8, xPer9, xPer10, xPer11, xPer12, xGes",
                    "D", "6", dnI18n.Properties.Resources._tsg_274 + " " + dnI18n.Properties.Resources._tsg_47, _cInFormDurchschnitt.DataTable.Rows[0].Field<decimal>("xPer1") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer1"),
                            _cInFormDurchschnitt.DataTable.Rows[0].Field<decimal>("xPer2") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer2"),
                            _cInFormDurchschnitt.DataTable.Rows[0].Field<decimal>("xPer3") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer3"),
                            _cInFormDurchschnitt.DataTable.Rows[0].Field<decimal>("xPer4") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer4"),
                            _cInFormDurchschnitt.DataTable.Rows[0].Field<decimal>("xPer5") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer5"),
                            _cInFormDurchschnitt.DataTable.Rows[0].Field<decimal>("xPer6") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer6"),
                            _cInFormDurchschnitt.DataTable.Rows[0].Field<decimal>("xPer7") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer7"),
                            _cInFormDurchschnitt.DataTable.Rows[0].Field<decimal>("xPer8") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer8"),
                            _cInFormDurchschnitt.DataTable.Rows[0].Field<decimal>("xPer9") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer9"),
                            _cInFormDurchschnitt.DataTable.Rows[0].Field<decimal>("xPer10") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer10"),
                            _cInFormDurchschnitt.DataTable.Rows[0].Field<decimal>("xPer11") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer11"),
                            _cInFormDurchschnitt.DataTable.Rows[0].Field<decimal>("xPer12") - testCInForm.DataTable.Rows[0].Field<decimal>("xPer12"),
                            _cInFormDurchschnitt.DataTable.Rows[0].Field<decimal>("xGes") - testCInForm.DataTable.Rows[0].Field<decimal>("xGes"));
            }

            // xRowTyp and xSort tell the contract rows ('B') apart from the summary rows ('S',
            // 'G', 'D') for whoever consumes the table.
            return _cInForm;
        }

        /// <summary>
        /// Builds one row per year from all invoice and planned rows, with counts and sums for
        /// planned, open, new, ending and other contracts, plus the overall count and total.
        /// </summary>
        private DDretDataTable Sql_AlleJahre(Boolean cb_Roh, Boolean cb_Plan)
        {
            // Planning in this mode is anchored on the current year, not on dDatum.
            Int32 nLaufjahr = DateTime.Now.Year;
            // Consignment rows are merged only when their query reports elOk.
            if (_tmpWartKons.elOk)
            {
                _tmpWartRg.DataTable.AppendFrom(_tmpWartKons.DataTable);
            }
            if (cb_Plan)
            {
                // Four calls plan the current year and the three following ones; each call skips
                // periods that already have an invoice or planned row.
                Plan_Hinzufeugen(cb_Roh, nLaufjahr);
                Plan_Hinzufeugen(cb_Roh, nLaufjahr + 1);
                Plan_Hinzufeugen(cb_Roh, nLaufjahr + 2);
                Plan_Hinzufeugen(cb_Roh, nLaufjahr + 3);
            }
            // Currency conversion and the gross profit step run on the merged rows exactly as in
            // the single-year path.
            Waehrung_Umrechnen(ref _tmpWartRg.DataTable);
            if (cb_Roh)
            {
                _tmpWartRg.DataTable.Update(oRow => oRow["xBetrag"] = oRow.Field<decimal>("xBetrag") - oRow.Field<decimal>("xEk"));
            }
            // For each contract, its invoice and plan rows, matched by trimmed, upper-cased type
            // plus number, get xNeu "N" when the contract starts in the row's xJahr and xAus "X"
            // when it ends in that year; otherwise they get empty text.
            foreach (DataRow oRow in _tmpWartV.DataTable.AsEnumerable())
            {
                _tmpWartRg.DataTable
                    .Where(r => r.GetStringTrimmedInUpperCase("xWartTyp") + GetSTR(r.GetInt("xWartNr"), 10) == oRow.GetStringTrimmedInUpperCase("bsbeltyp") + GetSTR(oRow.GetInt("bsbelnr"), 10))
                    .Update(r =>
                    {
                        // Example: bjvon 2023-04-01 marks the rows with xJahr 2023 with "N" and
                        // leaves rows of every other year empty.
                        r["xNeu"] = oRow.Field<DateTime?>("bjvon").HasValue ? oRow.Field<DateTime?>("bjvon").Value.Year == r.Field<int>("xJahr") ? "N" : string.Empty : string.Empty;
                        r["xAus"] = oRow.Field<DateTime?>("bjbis").HasValue ? oRow.Field<DateTime?>("bjbis").Value.Year == r.Field<int>("xJahr") ? "X" : string.Empty : string.Empty;
                    });
            }
            // Stays an empty table when there are no rows, so the per-year summary below is empty
            // too.
            DataTable groupedRows = new DataTable();
            if (_tmpWartRg.elOk && _tmpWartRg.DataTable.Rows.Count > 0)
            {
                // Groups by year and contract number. String Max turns a group's markers into "X",
                // "R", "N" or "X" when any row has them, since the blank or empty alternative
                // sorts lower. A row whose bsbelnr is 0 counts as planned. xGes is the group's
                // summed xBetrag.
                groupedRows = _tmpWartRg.DataTable.GroupByFlex("xJahr, xWartNr", new DDGroupField("xPlan", oRowGrp => oRowGrp.Max(oRow => oRow.GetInt("bsbelnr") != 0 ? " " : "X")),
                    new DDGroupField("xOffen", oRowGrp => oRowGrp.Max(oRow => oRow.GetStringEndTrimmed("bsoffen") == "R" ? "R" : " ")),
                    new DDGroupField("xNeu", oRowGrp => oRowGrp.Max(row => row.GetStringEndTrimmed("xNeu"))),
                    new DDGroupField("xAus", oRowGrp => oRowGrp.Max(row => row.GetStringEndTrimmed("xAus"))),
                    new DDGroupField("xGes", oRowGrp => oRowGrp.Sum(oRow => oRow.GetDec("xBetrag"))))
                    .CopyToDataTable();
            }
            // One output row per year, ordered by year. The categories can overlap, so a contract
            // can count as planned and as open, but the normal count takes only groups with
            // neither xNeu nor xAus.
            var summe = groupedRows
                .AsEnumerable()
                .GroupBy(table => table.Field<int>("xJahr"))
                .OrderBy(grpRow => grpRow.Last().Field<int>("xJahr"))
                .Select((grpRow) => new
                {
                    xVollstaendig = grpRow.Last().Field<int>("xJahr").In(nLaufjahr, nLaufjahr - 1) ? 1 : 0,
                    xSpace1 = " ",
                    xJahr1 = grpRow.Last().Field<int>("xJahr"),
                    xJahr = GetSTR(grpRow.Last().Field<int>("xJahr"), 4),
                    xAnzPlan = grpRow.Sum(r => r.Field<string>("xPlan") == "X" ? 1 : 0),
                    xPlan = grpRow.Sum(r => r.Field<string>("xPlan") == "X" ? r.Field<decimal>("xGes") : 0m),
                    xAnzOffen = grpRow.Sum(r => r.Field<string>("xOffen") == "R" ? 1 : 0),
                    xRvOffen = grpRow.Sum(r => r.Field<string>("xOffen") == "R" ? r.Field<decimal>("xGes") : 0m),
                    xAnzNeu = grpRow.Sum(r => r.Field<string>("xNeu") == "N" ? 1 : 0),
                    xUmsNeu = grpRow.Sum(r => r.Field<string>("xNeu") == "N" ? r.Field<decimal>("xGes") : 0m),
                    xAnzAus = grpRow.Sum(r => r.Field<string>("xAus") == "X" ? 1 : 0),
                    xUmsAus = grpRow.Sum(r => r.Field<string>("xAus") == "X" ? r.Field<decimal>("xGes") : 0m),
                    xAnzNormal = grpRow.Sum(r => string.IsNullOrWhiteSpace(r.Field<string>("xNeu")) && string.IsNullOrWhiteSpace(r.Field<string>("xAus")) ? 1 : 0),
                    xUmsNormal = grpRow.Sum(r => string.IsNullOrWhiteSpace(r.Field<string>("xNeu")) && string.IsNullOrWhiteSpace(r.Field<string>("xAus")) ? r.Field<decimal>("xGes") : 0m),
                    xGes = grpRow.Count(),
                    xSumme = grpRow.Sum(r => r.Field<decimal>("xGes"))
                });
            // xVollstaendig is 1 only for the current and previous year. xGes counts contract
            // groups and xSumme adds their amounts, e.g. three contracts of 100, 200 and 50 give
            // xGes 3 and xSumme 350.
            DDretDataTable xReturn = new DDretDataTable(summe.Count(), summe.ToDataTable());
            return xReturn;
        }

        /// <summary>
        /// Adds planned rows to _tmpWartRg for each contract in _tmpWartV and each period of year
        /// nJahr whose due date passes the contract checks, skipping any period that already has a
        /// row for that contract, year and period number.
        /// </summary>
        private DDretDataTable Plan_Hinzufeugen(Boolean cb_Roh, Int32 nJahr = 0, Int32 datePicker = 0)
        {
            // Year resolution: nJahr when non-zero, else datePicker, else the current year.
            if (nJahr == 0)
            {
                nJahr = datePicker;
                if (nJahr == 0)
                {
                    nJahr = DateTime.Now.Year;
                }
            }
            // These locals are shared across contracts and periods; each Get_Anfang_EndeTermin
            // call receives the flags, factor and due date by ref and resets the factor and both
            // flags.
            Int32 nVertragNr = 0;
            Decimal nVkPreis;
            Decimal nNetto;
            Int32 nFaelTyp = 0;
            Int32 nFaelMon = 0;
            Int32 nFaelTag = 0;
            Int32 nZyklus = 0;
            Decimal nTeilPerKoef = 0m;
            Int32 nPer = 0;
            DateTime? dTermin = null;
            Boolean lAnfangTeilPer = false;
            Boolean lEndeTeilPer = false;
            DateTime? dVon = null;
            DateTime? dBis = null;
            DateTime dPerAnfang;
            DateTime dPerEnde;
            DateTime? dVertragvon;
            DateTime? dVertragBis;
            foreach (DataRow oRow in _tmpWartV.DataTable.AsEnumerable())
            {
                nVertragNr = oRow.Field<Int32>("bsbelnr");
                // nVkPreis and nNetto both start from xbetrag; in gross profit mode only nVkPreis
                // is reduced by xek.
                nVkPreis = oRow.Field<decimal>("xbetrag");
                nNetto = oRow.Field<decimal>("xbetrag");
                if (cb_Roh)
                {
                    nVkPreis -= oRow.GetDec("xek");
                }
                dVon = oRow.Field<DateTime?>("bjvon");
                dBis = oRow.Field<DateTime?>("bjbis");
                // The bestwart values are stored as bytes; a due month or due day of 0 is treated
                // as 1.
                nFaelTyp = Convert.ToInt32(oRow.Field<Byte>("bjfaeltyp"));
                nFaelMon = Convert.ToInt32(oRow.Field<Byte>("bjfaelmon")) == 0 ? 1 : Convert.ToInt32(oRow.Field<Byte>("bjfaelmon"));
                nFaelTag = Convert.ToInt32(oRow.Field<Byte>("bjfaeltag")) == 0 ? 1 : Convert.ToInt32(oRow.Field<Byte>("bjfaeltag"));
                // nZyklus picks the period layout below; a value outside 0 to 5 matches no branch,
                // so that contract gets no planned rows.
                nZyklus = Convert.ToInt32(oRow.Field<Byte>("bjzyklus"));
                dVertragvon = dVon != null ? dVon : null;
                dVertragBis = dBis != null ? dBis : null;
                // The due month is folded into the cycle length: quarterly 11 gives (10 % 3) + 1 =
                // 2, half-yearly 8 gives (7 % 6) + 1 = 2 and two-monthly 5 gives (4 % 2) + 1 = 1;
                // yearly keeps the month.
                if (nZyklus == 1 && nFaelMon > 3)
                {
                    nFaelMon = (nFaelMon - 1) % 3 + 1;
                }
                else if (nZyklus == 3 && nFaelMon > 6)
                {
                    nFaelMon = (nFaelMon - 1) % 6 + 1;
                }
                else if (nZyklus == 4 && nFaelMon > 2)
                {
                    nFaelMon = (nFaelMon - 1) % 2 + 1;
                }

                // 0 oder NULL = jeden Monat 
                // 1 = jedes Quartal 
                // 2 = jedes Jahr 
                // 3 = jedes halbe Jahr 
                // 4 = jedes Zweimonatil 
                // 5 = alle drei Jahre
                if (nZyklus == 0)
                {
                    // Monatlich
                    for (nPer = 1; nPer <= 12; nPer++)
                    {
                        dPerAnfang = new DateTime(nJahr, nPer, 1);
                        // Each period ends the day before the next one starts; December uses 1
                        // January of the next year minus one day, and February 2024 ends on 29
                        // February.
                        dPerEnde = nPer == 12 ? new DateTime(nJahr + 1, 1, 1).AddDays(-1) : new DateTime(nJahr, nPer + 1, 1).AddDays(-1);
                        // Each call works out the factor and due date for this period and inserts
                        // at most one planned row.
                        Get_Anfang_EndeTermin(ref lAnfangTeilPer, ref lEndeTeilPer, dVon, dBis, nFaelTyp, ref nTeilPerKoef, ref dTermin, dPerAnfang, dPerEnde, nJahr, nPer, nFaelTag, nFaelMon, dVertragvon, dVertragBis, ref _tmpWartRg, nVkPreis, nNetto, nVertragNr, nZyklus);
                    }
                }
                else if (nZyklus == 1)
                {
                    // Quartalsweise
                    for (nPer = 1; nPer <= 4; nPer++)
                    {
                        // Quarter nPer starts in month (nPer - 1) * 3 + 1, e.g. nPer 2 runs from 1
                        // April to 30 June.
                        dPerAnfang = new DateTime(nJahr, (nPer - 1) * 3 + 1, 1);
                        dPerEnde = nPer == 4 ? new DateTime(nJahr + 1, 1, 1).AddDays(-1) : new DateTime(nJahr, nPer * 3 + 1, 1).AddDays(-1);
                        Get_Anfang_EndeTermin(ref lAnfangTeilPer, ref lEndeTeilPer, dVon, dBis, nFaelTyp, ref nTeilPerKoef, ref dTermin, dPerAnfang, dPerEnde, nJahr, nPer, nFaelTag, nFaelMon, dVertragvon, dVertragBis, ref _tmpWartRg, nVkPreis, nNetto, nVertragNr, nZyklus);
                    }
                }
                else if (nZyklus == 2)
                {
                    // jedes Jahr
                    nPer = 0;
                    // The yearly cycle has a single period, numbered 0, covering the whole year.
                    dPerAnfang = new DateTime(nJahr, 1, 1);
                    dPerEnde = new DateTime(nJahr + 1, 1, 1).AddDays(-1);
                    Get_Anfang_EndeTermin(ref lAnfangTeilPer, ref lEndeTeilPer, dVon, dBis, nFaelTyp, ref nTeilPerKoef, ref dTermin, dPerAnfang, dPerEnde, nJahr, nPer, nFaelTag, nFaelMon, dVertragvon, dVertragBis, ref _tmpWartRg, nVkPreis, nNetto, nVertragNr, nZyklus);
                }
                else if (nZyklus == 3)
                {
                    // jedes halbe Jahr
                    for (nPer = 1; nPer <= 2; nPer++)
                    {
                        // Half-year 1 runs from January to June, half-year 2 from July to
                        // December.
                        dPerAnfang = new DateTime(nJahr, (nPer - 1) * 6 + 1, 1);
                        dPerEnde = nPer == 2 ? new DateTime(nJahr + 1, 1, 1).AddDays(-1) : new DateTime(nJahr, 7, 1).AddDays(-1);
                        Get_Anfang_EndeTermin(ref lAnfangTeilPer, ref lEndeTeilPer, dVon, dBis, nFaelTyp, ref nTeilPerKoef, ref dTermin, dPerAnfang, dPerEnde, nJahr, nPer, nFaelTag, nFaelMon, dVertragvon, dVertragBis, ref _tmpWartRg, nVkPreis, nNetto, nVertragNr, nZyklus);
                    }
                }
                else if (nZyklus == 4)
                {
                    // Zweimonatlich
                    for (nPer = 1; nPer <= 6; nPer++)
                    {
                        // Two-month period nPer starts in month (nPer - 1) * 2 + 1, e.g. nPer 3
                        // runs from 1 May to 30 June.
                        dPerAnfang = new DateTime(nJahr, (nPer - 1) * 2 + 1, 1);
                        dPerEnde = nPer == 6 ? new DateTime(nJahr+1, 1, 1).AddDays(-1) : new DateTime(nJahr, nPer * 2 + 1, 1).AddDays(-1);
                        Get_Anfang_EndeTermin(ref lAnfangTeilPer, ref lEndeTeilPer, dVon, dBis, nFaelTyp, ref nTeilPerKoef, ref dTermin, dPerAnfang, dPerEnde, nJahr, nPer, nFaelTag, nFaelMon, dVertragvon, dVertragBis, ref _tmpWartRg, nVkPreis, nNetto, nVertragNr, nZyklus);
                    }
                }
                else if (nZyklus == 5)
                {
                    // Three-year cycle: periods run from the contract start in steps of three
                    // years, up to 21 of them (about 63 years). With no start date, no period is
                    // planned.
                    Int32 dVonJahr = dVon.HasValue ? dVon.Value.Year : 0;
                    Int32 dVonMon = dVon.HasValue ? dVon.Value.Month : 0;
                    Int32 dVonTag = dVon.HasValue ? dVon.Value.Day : 0;
                    for (nPer = 0; dVon.HasValue && nPer <= 20; nPer++)
                    {
                        // A start on a 29 February falls on 28 February in periods whose year is
                        // not a leap year.
                        dPerAnfang = new DateTime(dVonJahr, dVonMon, dVonTag).AddYears(nPer * 3);
                        // Each period ends the day before the next three-year start, e.g. a start
                        // on 2021-03-15 gives period 0 up to 2024-03-14 and period 1 from
                        // 2024-03-15.
                        dPerEnde = new DateTime(dVonJahr, dVonMon, dVonTag).AddYears((nPer + 1) * 3).AddDays(-1);
                        nTeilPerKoef = 1m;
                        // The factor stays 1 here; due type 2 falls due on the first due month
                        // and day on or after the period start.
                        switch (nFaelTyp)
                        {
                            case 0:
                                dTermin = dPerAnfang;
                                break;
                            case 1:
                                dTermin = dPerEnde;
                                break;
                            case 2:
                                // The day is clamped to the month's length, e.g. due day 31 with
                                // due month 4 gives 30 April.
                                dTermin = new DateTime(dPerAnfang.Year, nFaelMon, Math.Min(nFaelTag, DateTime.DaysInMonth(dPerAnfang.Year, nFaelMon)));
                                if (dTermin < dPerAnfang) dTermin = dTermin.Value.AddYears(1);
                                break;
                        };
                        // A row is added only when the due date lies in the planned year and
                        // within the contract's start and end, so of the up to 21 periods only
                        // those falling due in nJahr are planned.
                        if (dTermin >= dVon && dTermin.Value.Year == nJahr && (dVon == null || dTermin >= dVon) && (dBis == null || dTermin <= dBis))
                        {
                            // GetSTR does not pad, so the key is the plain digits run together,
                            // e.g. contract 12, year 2024 and period 3 give "1220243".
                            var table2 = _tmpWartRg.DataTable
                                .AsEnumerable()
                                .Where(tmp => GetSTR(tmp.Field<int>("xWartNr"), 10) + GetSTR(tmp.Field<int>("bswartjahr"), 4) + GetSTR(tmp.Field<int>("bswartper"), 10) == GetSTR(nVertragNr, 10) + GetSTR(nJahr, 4) + GetSTR(nPer, 10))
                                .Select(tmp => tmp.Field<int>("bsbelid"));
                            if (table2.Count() == 0)
                            {
                                // The planned row takes the due date, amounts scaled by the factor
                                // and rounded to two places away from zero, and currency, rate,
                                // unit, customer and xBez from the first row of _tmpWartRg,
                                // whichever contract it belongs to, or blanks and zeros when
                                // enCount is 0. bsbelnr is left unset, and the plan markers test
                                // for a bsbelnr of 0.
                                _tmpWartRg.DataTable.Insert("bsdatum, xBetrag, xNetto, bswaehrung, bsukurs, bsueinh, bskundennr, xBez, xWartTyp, xWartNr, bswartbel, bswartzykl, bswartjahr, bswartper, xJahr",
                                                dTermin, decimal.Round(nVkPreis * nTeilPerKoef, 2, MidpointRounding.AwayFromZero), decimal.Round(nNetto * nTeilPerKoef, 2, MidpointRounding.AwayFromZero),
                                _tmpWartRg.enCount > 0 ? _tmpWartRg.DataTable.AsEnumerable().First().GetString("bswaehrung") : string.Empty, _tmpWartRg.enCount > 0 ? _tmpWartRg.DataTable.AsEnumerable().First().GetDec("bsukurs") : 0, _tmpWartRg.enCount > 0 ? _tmpWartRg.DataTable.AsEnumerable().First().GetDec("bsueinh") : 0, _tmpWartRg.enCount > 0 ? _tmpWartRg.DataTable.AsEnumerable().First().GetInt("bskundennr") : 0, _tmpWartRg.enCount > 0 ? _tmpWartRg.DataTable.AsEnumerable().First().GetString("xBez") : string.Empty,
                                                "J", nVertragNr, nVertragNr, nZyklus, nJahr, nPer, nJahr);
                            }
                        }
                    }
                }
            }
            return _tmpWartV;
        }

        // Anfang und Endtermin in der Periode
        private static void Get_Anfang_EndeTermin(
            ref Boolean lAnfangTeilPer,
            ref Boolean lEndeTeilPer,
            DateTime? dVon,
            DateTime? dBis,
            Int32 nFaelTyp,
            ref Decimal nTeilPerKoef,
            ref DateTime? dTermin,
            DateTime dPerAnfang,
            DateTime dPerEnde,
            Int32 nJahr,
            Int32 nPer,
            Int32 nFaelTag,
            Int32 nFaelMon,
            DateTime? dVertragvon,
            DateTime? dVertragBis,
            ref DDretDataTable _tmpWartRg,
            Decimal nVkPreis,
            Decimal nNetto,
            Int32 nVertragNr,
            Int32 nZyklus)
        {
            // A period is partial when the contract's start or end date falls inside it; a null
            // date never makes it partial.
            lAnfangTeilPer = dVon.HasValue ? dPerAnfang <= dVon.Value.Date && dVon.Value.Date <= dPerEnde : false;
            lEndeTeilPer = dBis.HasValue ? dPerAnfang <= dBis.Value.Date && dBis.Value.Date <= dPerEnde : false;
            // The factor is prorated only for due types 0 and 1, and only when
            // _ve1636WartRGTeilPerBerechnen is set; otherwise the full amount applies.
            if ((lAnfangTeilPer || lEndeTeilPer) && nFaelTyp.In(0, 1) && ExeStart.DDve._ve1636WartRGTeilPerBerechnen)
            {
                // The covered range runs from the start date when it lies inside the period and
                // from the period start otherwise, and likewise at the end.
                DateTime dAnfang = lAnfangTeilPer ? dVon.Value.Date : dPerAnfang;
                DateTime dEnde = lEndeTeilPer ? dBis.Value.Date : dPerEnde;
                // The factor is the covered share of the period in ticks: for April 2024 with a
                // start on 16 April, 14 days over 29 gives about 0.4828, so an amount of 100
                // becomes 48.28 after rounding.
                nTeilPerKoef = (Decimal)(dEnde.Ticks - dAnfang.Ticks) / (dPerEnde.Ticks - dPerAnfang.Ticks);
            }
            else
            {
                nTeilPerKoef = 1m;
            }
            // Due type 0 falls due at period start, 1 at period end and 2 on a fixed day; for any
            // other due type, or due type 2 with a cycle outside 0 to 4, dTermin keeps the value
            // passed in.
            switch (nFaelTyp)
            {
                case 0:
                    dTermin = dPerAnfang;
                    break;
                case 1:
                    dTermin = dPerEnde;
                    break;
                case 2:
                    switch (nZyklus)
                    {
                        case 0:
                            // Due type 2 uses a fixed day (and for longer cycles a month inside
                            // the period). For monthly cycles a day past the end of the month,
                            // such as 31 in a 30-day month, is moved to the last day of the month.
                            dTermin = new DateTime(nJahr, nPer, Math.Min(nFaelTag, DateTime.DaysInMonth(nJahr, nPer)));
                            break;
                        case 1:
                            // Quarterly: due month 2 in quarter nPer 3 gives month (3 - 1) * 3 + 2
                            // = 8, on day nFaelTag.
                            dTermin = new DateTime(nJahr, (nPer - 1) * 3 + nFaelMon, nFaelTag);
                            break;
                        case 2:
                            // Yearly: the due month and day are used as they are, e.g. month 6 and
                            // day 15 give 15 June of nJahr.
                            dTermin = new DateTime(nJahr, nFaelMon, nFaelTag);
                            break;
                        case 3:
                            // Half-yearly: due month 3 in half-year 2 gives month 6 + 3 = 9.
                            dTermin = new DateTime(nJahr, (nPer - 1) * 6 + nFaelMon, nFaelTag);
                            break;
                        case 4:
                            // Two-monthly: due month 2 in period 4 gives month 6 + 2 = 8.
                            dTermin = new DateTime(nJahr, (nPer - 1) * 2 + nFaelMon, nFaelTag);
                            break;
                    };
                    break;
            };
            // The lifted comparison dTermin >= dVon is false when either side is null, so with no
            // start date only a period containing the end date passes. Partial periods pass even
            // when the due date lies before the start.
            if (dTermin >= dVon || lAnfangTeilPer || lEndeTeilPer)
            {
                // The due date must also lie inside the contract's start and end; a bound for
                // which IsInvalidDateTime returns true is not checked.
                if ((Extensions.IsInvalidDateTime(dVertragvon) || dTermin >= dVertragvon) && (Extensions.IsInvalidDateTime(dVertragBis) || dTermin <= dVertragBis))
                {
                    // A row already present for contract, year and period number, whether invoiced
                    // or planned, blocks a new planned row; bsbelid is selected only to be
                    // counted.
                    var table2 = _tmpWartRg.DataTable
                    .AsEnumerable()
                    .Where(tmp => GetSTR(tmp.Field<int>("xWartNr"), 10) + GetSTR(tmp.Field<int>("bswartjahr"), 4) + GetSTR(tmp.Field<int>("bswartper"), 10) == GetSTR(nVertragNr, 10) + GetSTR(nJahr, 4) + GetSTR(nPer, 10))
                    .Select(tmp => tmp.Field<int>("bsbelid")).ToList();
                    if (table2.Count() == 0)
                    {
                        // bswartper is set to the period number, so the xMon or xQuar step can
                        // place a monthly or quarterly planned row in its period.
                        _tmpWartRg.DataTable.Insert("bsdatum, xBetrag, xNetto, bswaehrung, bsukurs, bsueinh, bskundennr, xBez, xWartTyp, xWartNr, bswartbel, bswartzykl, bswartjahr, bswartper, xJahr",
                            dTermin, decimal.Round(nVkPreis * nTeilPerKoef, 2, MidpointRounding.AwayFromZero), decimal.Round(nNetto * nTeilPerKoef, 2, MidpointRounding.AwayFromZero),
                            _tmpWartRg.enCount > 0 ? _tmpWartRg.DataTable.AsEnumerable().First().GetString("bswaehrung") : string.Empty, _tmpWartRg.enCount > 0 ? _tmpWartRg.DataTable.AsEnumerable().First().GetDec("bsukurs") : 0, _tmpWartRg.enCount > 0 ? _tmpWartRg.DataTable.AsEnumerable().First().GetDec("bsueinh") : 0, _tmpWartRg.enCount > 0 ? _tmpWartRg.DataTable.AsEnumerable().First().GetInt("bskundennr") : 0, _tmpWartRg.enCount > 0 ? _tmpWartRg.DataTable.AsEnumerable().First().GetString("xBez") : string.Empty,
                            "J", nVertragNr, nVertragNr, nZyklus, nJahr, nPer, nJahr);
                    }
                }
            }
        }

        /// <summary>
        /// Reads contract heads of type 'J' for the mandant key cAktiverMandant, joined with
        /// customer, address, bestwart and kobelsperr data. It leaves out rows where kobspbea or
        /// kobsprg is non-zero and rows with bjtobeltyp 'G', and appends the filter fragments as
        /// given.
        /// </summary>
        private DDretDataTable Get_tmpWartV(String feldBetrag, String feldEkKopf, string where, String whereStatKzWv, String whereKunden, Boolean cb_Alle_Jahre)
        {
            cSqlSelect = $@"
 SELECT
 bsbeltyp,
 bsbelnr,
 bsdatum,
 {feldBetrag} as xBetrag,
 bsvkpreis as xNetto,
 {feldEkKopf} as xEk,
 bswaehrung AS xWaehrung,
 bsubelnr,
 bsubeltyp,
 bsstatkz,
 bskundennr,
 bsprojekt,
 bsfil,
 bsbeakz,
 bsbelid,
 adname2 as xBez,
 bestwart.*
 FROM bestkk WITH(NOLOCK)
 {DDTabJoin.LeftJoin_Bestkk_Kunden}
 {DDTabJoin.LeftJoin_Kunden_Adressen}
 {DDTabJoin.LeftJoin_Bestkk_Bestwart}
 {DDTabJoin.LeftJoin_Bestkp_Kobelsperr}
 WHERE bsbeltyp = 'J' and bsmankey = {ExeStart.DDman.cAktiverMandant}
 and (kobspbea is null or kobspbea = 0)
 and (kobsprg is null or kobsprg = 0)
 and bjtobeltyp != 'G'
 {where}
 {whereStatKzWv}
 {whereKunden}
 ORDER BY bsbelnr
";
            // The all-years mode removes xNetto, xBez and the address join by plain text
            // replacement, so these pieces of the template must keep exactly this wording.
            if (cb_Alle_Jahre)
            {
                cSqlSelect = cSqlSelect.Replace("bsvkpreis as xNetto,", string.Empty);
                cSqlSelect = cSqlSelect.Replace("adname2 as xBez,", string.Empty);
                cSqlSelect = cSqlSelect.Replace(DDTabJoin.LeftJoin_Kunden_Adressen ?? "", string.Empty);
            }
            _tmpWartV = DDRFreeSelect.bSuchToDataTable(cSqlSelect, "");
            return _tmpWartV;
        }

        /// <summary>
        /// Reads invoice heads of types 'F' and 'G' with bsstbear 0 and no rechkd rows, using
        /// bswartbel as the contract number; invoices that have rechkd rows come through
        /// Get_tmpWartKons instead.
        /// </summary>
        private DDretDataTable Get_tmpWartRg(String feldBetrag, String feldEkKopf, String whereRg, String whereStatKzRg, String whereKunden, Int32 jahr, Boolean cb_Alle_Jahre, DateTime datumV, DateTime datumB)
        {
            cSqlSelect = $@"
 SELECT bsbelid, bsbeltyp, bsbelnr, bsdatum,
 {feldBetrag} as xBetrag,
 bsvkpreis as xNetto,
 {feldEkKopf} as xEk,
 bswaehrung, --Check war vorher bpwaehrung
 bsukurs, bsueinh, bskundennr, bsoffen,
 'J' as xWartTyp, bswartbel as xWartNr,
 bswartbel, bswartzykl, bswartjahr, bswartper,";

            // All-years mode takes every row whose bswartjahr is above 0 and adds blank xNeu and
            // xAus columns for Sql_AlleJahre to fill.
            if (cb_Alle_Jahre)
            {
                cSqlSelect += $@"
 bswartjahr as xJahr,
 ' ' as xbez,
 ' ' as xNeu,
 ' ' as xAus
 FROM rechkk WITH(NOLOCK)
 {DDTabJoin.LeftJoin_Rechkk_Kunden} --_kcRechkkKunden
 WHERE bsbeltyp in('F', 'G')
 and bsmankey = {ExeStart.DDman.cAktiverMandant}
 and bswartjahr > 0
 and bsstbear = 0
";
            }
            else
            {
                // Single-year mode loads the selected year and the year before it by bswartjahr,
                // within a bsdatum window from 800 days before 1 January to 400 days after 31
                // December; xMon and xQuar start at 0 and are filled after loading.
                cSqlSelect += $@"
 adname2 as xBez,
 CAST(0 as INT) as xMon,
 CAST(0 as INT) as xQuar,
 bswartjahr as xJahr
 FROM rechkk WITH(NOLOCK)
 {DDTabJoin.LeftJoin_Bestkk_Kunden}
 {DDTabJoin.LeftJoin_Kunden_Adressen}
 WHERE bsbeltyp in('F', 'G')
 and bsmankey = {ExeStart.DDman.cAktiverMandant}
 and bsdatum between {SqlFuncString.CharExp(new DateTime?(datumV.AddDays(-800.0)), false)} and 
 {SqlFuncString.CharExp(new DateTime?(datumB.AddDays(400.0)), false)} --Testen
 and bswartjahr between {SqlFuncString.CharExp(jahr - 1)} and
 {SqlFuncString.CharExp(jahr)} --Testen
 and bsstbear = 0";
            }
            // This part starts on a new line because the -- comments in the template run to the
            // end of their line, so text appended on the same line would be ignored by the
            // database.
            cSqlSelect += $@"
 {whereRg}
 {whereStatKzRg}
 {whereKunden}
 and not exists(SELECT * FROM rechkd WITH(NOLOCK) WHERE bdbelid = bsbelid)
 ORDER BY bsbelid";
            _tmpWartRg = DDRFreeSelect.bSuchToDataTable(cSqlSelect, "");
            return _tmpWartRg;
        }

        /// <summary>
        /// Reads invoices that reach a contract through rechkd and rechkp. The contract number is
        /// bdubelnr, amount and cost come from position expressions, and the inner joins give one
        /// row per matching position.
        /// </summary>
        private DDretDataTable Get_tmpWartKons(String feldBetragPos, String feldEkPos, String whereRg, String whereStatKzRg, String whereKunden, Int32 jahr, Boolean cb_Alle_Jahre, DateTime datumV, DateTime datumB)
        {
            cSqlSelect = $@"
 SELECT bsbelid, bsbeltyp, bsbelnr, bsdatum,
 {feldBetragPos} as xBetrag,
 bsvkpreis as xNetto,
 {feldEkPos} as xEk,
 bswaehrung, bsukurs, bsueinh, bskundennr, bsoffen,
 'J' as xWartTyp, bdubelnr as xWartNr,
 bswartbel, bswartzykl, bswartjahr, bswartper,";
            // In all-years mode the filters match the all-years branch of Get_tmpWartRg, except
            // that rechkd and rechkp are joined.
            if (cb_Alle_Jahre)
            {
                cSqlSelect += $@"
 bswartjahr as xJahr,
 ' ' as xbez,
 ' ' as xNeu,
 ' ' as xAus
 FROM rechkk WITH(NOLOCK)
 INNER JOIN rechkd WITH(NOLOCK) on bdbelid = bsbelid
 {DDTabJoin.InnerJoin_Rechkk_Rechkp}
 and bpubelnr = bdubelnr and bpubeltyp = bdubeltyp
 {DDTabJoin.LeftJoin_Rechkk_Kunden}
 WHERE bsbeltyp in('F', 'G')
 and bsmankey = {ExeStart.DDman.cAktiverMandant}
 and bswartjahr > 0
";
            }
            else
            {
                // Single-year mode takes xNetto from the position, price times quantity rounded to
                // 2 places; the replaced text must match the template exactly, including its
                // leading space.
                cSqlSelect = cSqlSelect.Replace(" bsvkpreis as xNetto,", " round(bpvkpreis * bpstueck, 2) as xNetto,");
                cSqlSelect += $@"
 adname2 as xBez,
 CAST(0 as INT) as xMon,
 CAST(0 as INT) as xQuar,
 bswartjahr as xJahr
 FROM rechkk WITH(NOLOCK)
 {DDTabJoin.InnerJoin_Rechkk_Rechkd}
 {DDTabJoin.InnerJoin_Rechkk_Rechkp} and bpubelnr = bdubelnr and bpubeltyp = bdubeltyp
 {DDTabJoin.LeftJoin_Bestkk_Kunden} --_kcBestkkKunden
 {DDTabJoin.LeftJoin_Kunden_Adressen} --_kcKundenAdressen
 WHERE bsbeltyp in('F', 'G')
 and bsmankey = {ExeStart.DDman.cAktiverMandant}
 and bsdatum between {SqlFuncString.CharExp(new DateTime?(datumV.AddDays(-800.0)), false)} and {SqlFuncString.CharExp(new DateTime?(datumB.AddDays(400.0)), false)}
 and bswartjahr between {SqlFuncString.CharExp(jahr - 1)} and {SqlFuncString.CharExp(jahr)}
";
            }
            // Both modes add bsstbear = 0 and keep only positions whose bpgrund is blank or 'G'.
            cSqlSelect += $@"
 and bsstbear = 0
 and bpgrund in('', 'G')
 {whereRg}
 {whereStatKzRg}
 {whereKunden}
 ORDER BY bsbelid
";
            _tmpWartKons = DDRFreeSelect.bSuchToDataTable(cSqlSelect, "");
            return _tmpWartKons;
        }

        /// <summary>
        /// Picks the purchase-cost SQL expressions: the bsekpreis2 variant when _ve482VKvonEK2 is
        /// set and _ve1344TagesUmsatzImmerMitEk is not, else bsekpreis. bsgema and bskoop are added
        /// in both, and the position form multiplies by bpstueck and rounds to 2 places.
        /// </summary>
        private static void GetFeldEK_Kopf_Pos(ref String feldEkKopf, ref String feldEkPos)
        {
            if (ExeStart.DDve._ve482VKvonEK2 && !ExeStart.DDve._ve1344TagesUmsatzImmerMitEk)
            {
                feldEkKopf = "cast(bsekpreis2 + bsgema + bskoop as DECIMAL(15, 2))";
                feldEkPos = "ROUND(cast(bpekpreis2 + bpgema + bpkoop as DECIMAL(15, 2)) * bpstueck, 2)";
            }
            else
            {
                feldEkKopf = "cast(bsekpreis + bsgema + bskoop as DECIMAL(15, 2))";
                feldEkPos = "ROUND(cast(bpekpreis + bpgema + bpkoop as DECIMAL(15, 2)) * bpstueck, 2)";
            }
        }

        /// <summary>
        /// Neither option gives "bsvkpreis" and "round(bpvkpreis * bpstueck, 2)"; only xBrutto
        /// gives "bsbrutto" and "round(bpvkbrutt * bpstueck, 2)".
        /// </summary>
        private static void GetFeld_Betrag_BetragPos(ref String feldBetrag, ref String feldBetragPos, Boolean cb_Netto, Boolean cb_Brutto)
        {
            feldBetrag = cb_Netto ? "bsvkpreis" : cb_Brutto ? "bsbrutto" : "bsvkpreis";
            feldBetragPos = @"round(" + (cb_Netto ? "bpvkpreis" : cb_Brutto ? "bpvkbrutt" : "bpvkpreis") + " * bpstueck, 2)";
        }

        /// <summary>
        /// Builds an IN list for the contract query (bjtobeltyp) and one for the invoice queries
        /// (bsstatkz); each code is added when its lookup call returns true.
        /// </summary>
        private void GetStatusKz(ref String statKzList, ref String whereStatKzRg, ref String whereStatKzWv)
        {
            statKzList = string.Empty;
            var hammer =  "";
            if (fGetLookUpValueIfValid("xRgWartung", out Boolean xRgWartung))
            {
                // Codes are collected with a leading comma each, which Substring(1) removes; e.g.
                // xRgWartung and xMmiete give "and bjtobeltyp in('','M')" and "and bsstatkz
                // in('','J','M')".
                hammer = @",''";
                statKzList += @",'','J'";
            }
            if (fGetLookUpValueIfValid("xRmietKauf", out Boolean xRmietKauf))
            {
                hammer += @",'R'";
                statKzList += @",'R'";
            }
            if (fGetLookUpValueIfValid("xMmiete", out Boolean xMmiete))
            {
                hammer += @",'M'";
                statKzList += @",'M'";
            }
            if (fGetLookUpValueIfValid("xAuftrgbest", out Boolean xAuftrgbest))
            {
                hammer += @",'B'";
                statKzList += @",'A'";
            }
            // With no code chosen, both fragments keep the values they came in with.
            if (!string.IsNullOrWhiteSpace(statKzList))
            {
                whereStatKzWv = "and bjtobeltyp in(" + hammer.Substring(1) + ")";
                whereStatKzRg = "and bsstatkz in(" + statKzList.Substring(1) + ")";
            }
        }

        /// <summary>
        /// Appends the same editor filter to the contract query (where) and to the invoice queries
        /// (whereRg); an unknown beaType adds nothing.
        /// </summary>
        private static void GetBearbeiter(ref String where, ref String whereRg, String bearbeiter, Int32 beaType)
        {
            switch (beaType)
            {
                case 0:
                case 1:
                    where += @" and bsbeakz = " + SqlFuncString.CharExp(bearbeiter, false);
                    // For invoices the value is read by subquery from the bestkk head of type 'J'
                    // with the same bsmankey whose bsbelnr equals rechkk.bswartbel.
                    whereRg += @" and (SELECT TOP 1 bsbeakz FROM bestkk WITH(NOLOCK) WHERE bestkk.bsbelnr = rechkk.bswartbel and bestkk.bsbeltyp = 'J' and bestkk.bsmankey = rechkk.bsmankey) = " + SqlFuncString.CharExp(bearbeiter, false);
                    break;
                case 2:
                    where += " and kdbeatech = " + SqlFuncString.CharExp(bearbeiter, false);
                    // Types 2 to 4 filter on customer columns, which both queries reach through
                    // their customer join.
                    whereRg += " and kdbeatech = " + SqlFuncString.CharExp(bearbeiter, false);
                    break;
                case 3:
                    where += " and kdbeaauss = " + SqlFuncString.CharExp(bearbeiter, false);
                    whereRg += " and kdbeaauss = " + SqlFuncString.CharExp(bearbeiter, false);
                    break;
                case 4:
                    where += " and kdbnummer = " + SqlFuncString.CharExp(bearbeiter, false);
                    whereRg += " and kdbnummer = " + SqlFuncString.CharExp(bearbeiter, false);
                    break;
            }
        }

        /// <summary>
        /// Turns the project, bsfil, editor and customer lookups into the fragments; a "&lt;&gt;"
        /// after "projekt" or "filiale" in the caption text turns that filter into an inequality.
        /// </summary>
        private static void GetValueFrom_Projekt_Filiale_Bearbeiter(String projekt, String filiale, String bearbeiter, String kdNummer, ref String whereRg, ref String where, ref String whereKunden, String selectedCaptions)
        {
            if (!string.IsNullOrWhiteSpace(projekt))
            {
                // whereRg gets the subquery first and the comparison second, so these two appends
                // must stay in this order to form one condition ending in "!= " or "= " plus
                // CharExp of the value.
                whereRg += @" and (SELECT TOP 1 bsprojekt FROM bestkk WITH(NOLOCK) WHERE bestkk.bsbelnr = rechkk.bswartbel and bestkk.bsbeltyp = 'J' and bestkk.bsmankey = rechkk.bsmankey)";
                // The caption check ignores case, because the captions are lower-cased before
                // Contains.
                if (!string.IsNullOrWhiteSpace(selectedCaptions) && selectedCaptions.ToLower().Contains(@"projekt<>"))
                {
                    where += @" and bsprojekt != " + SqlFuncString.CharExp(projekt, false);
                    whereRg += @" != " + SqlFuncString.CharExp(projekt, false);
                }
                else
                {
                    where += @" and bsprojekt = " + SqlFuncString.CharExp(projekt, false);
                    whereRg += @" = " + SqlFuncString.CharExp(projekt, false);
                }
            }

            // Same pattern as the project filter, applied to bsfil.
            if (!string.IsNullOrWhiteSpace(filiale))
            {
                whereRg += @" and (SELECT TOP 1 bsfil FROM bestkk WITH(NOLOCK) WHERE bestkk.bsbelnr = rechkk.bswartbel and bestkk.bsbeltyp = 'J' and bestkk.bsmankey = rechkk.bsmankey)";
                if (!string.IsNullOrWhiteSpace(selectedCaptions) && selectedCaptions.ToLower().Contains(@"filiale<>"))
                {
                    where += @" and bsfil != " + SqlFuncString.CharExp(filiale, false);
                    whereRg += @" != " + SqlFuncString.CharExp(filiale, false);
                }
                else
                {
                    where += @" and bsfil = " + SqlFuncString.CharExp(filiale, false);
                    whereRg += @" = " + SqlFuncString.CharExp(filiale, false);
                }
            }

            if (!string.IsNullOrWhiteSpace(bearbeiter))
            {
                // The editor type is picked from the resource texts _tsg_12, _tsg_2853, _tsg_2854
                // and _tsg_3016, checked in that order, giving 1 to 4 for the first one found in
                // the captions, or 0 when none appears.
                var newType = selectedCaptions.Contains(dnI18n.Properties.Resources._tsg_12) ? 1 : selectedCaptions.Contains(dnI18n.Properties.Resources._tsg_2853) ? 2 :
                    selectedCaptions.Contains(dnI18n.Properties.Resources._tsg_2854) ? 3 : selectedCaptions.Contains(dnI18n.Properties.Resources._tsg_3016) ? 4 : 0;
                GetBearbeiter(ref where, ref whereRg, bearbeiter, newType);
            }
            // The customer filter is skipped when the number is just "0".
            if (!string.IsNullOrWhiteSpace(kdNummer) && kdNummer.Trim() != "0")
            {
                whereKunden = " and bskundennr = " + SqlFuncString.CharExp(kdNummer, false);
            }
        }

        /// <summary>
        /// Converts only xbetrag, on each row whose bswaehrung is non-blank and differs from
        /// _ve006Waehrungskuerzel (compared trimmed and upper-case), using the row's date, rate and
        /// unit columns; rows without a currency are left as they are.
        /// </summary>
        private static void Waehrung_Umrechnen(ref DataTable dt)
        {
            foreach (DataRow oRow in dt.Where(row => !string.IsNullOrWhiteSpace(row.GetStringEndTrimmed("bswaehrung")) && !row.GetStringEndTrimmed("bswaehrung").EqualsUpperTrimmed(ExeStart.DDve._ve006Waehrungskuerzel)))
            {
                oRow["xbetrag"] = bfBelInfo.RowBetragToMandWaeh(oRow, "xbetrag", "bswaehrung", "bsdatum", "bsukurs", "bsueinh");
            }
        }

        /// <summary>
        /// Formats a number without padding: the integer part must fit totalLen, decimals are cut
        /// to the room left, and the result is truncated to totalLen characters; e.g. GetSTR(4711,
        /// 10) gives "4711".
        /// </summary>
        private static String GetSTR(Double d, Int32 totalLen, Int32 decimalPlaces = 0)
        {
            var left = (int)Math.Floor(d);

            var leftLen = left.ToString().Length;

            // An integer part longer than totalLen throws; the minus sign counts, so -123 needs a
            // width of at least 4.
            if (leftLen > totalLen) throw new ArgumentOutOfRangeException(nameof(totalLen));
            // Decimal places shrink to the room left after the integer digits, e.g. GetSTR(12.75,
            // 4, 3) rounds to 2 places, giving "12.75", then truncated to "12.7" with a point as
            // separator.
            if (totalLen - leftLen < decimalPlaces) decimalPlaces = totalLen - leftLen;
            if (decimalPlaces < 0) decimalPlaces = 0;

            // ToString uses the current culture, so the decimal separator follows it.
            var str = Math.Round(d, decimalPlaces).ToString();
            // A leading zero is dropped when no room is left for an integer digit, e.g.
            // GetSTR(0.5, 2, 1) gives ".5" instead of "0.5" with a point as separator.
            if (str.StartsWith("0") && str.Length > 1 && !(totalLen - decimalPlaces - 1 > 0)) str = str.Remove(0, 1);

            return str.Substring(0, str.Length >= totalLen ? totalLen : str.Length);
        }

        /// <summary>
        /// Folds the rows of year nJahr into one row per contract type and number, with twelve
        /// period sums, plan, open and invoice markers, and totals. Callers pass tables already
        /// reduced to that year, since CopyToDataTable throws on an empty sequence.
        /// </summary>
        private static DataTable Summen_pro_Wartungsvertrag(DataTable dt, Boolean lAnzeige, ref List<String> cSet, Int32 nJahr, bool vorjahr = false)
        {
            DataTable _dataTable = new DataTable();
            // An empty input returns a new table without columns, which callers have to allow for.
            if (dt.Rows.Count > 0)
            {
                _dataTable = dt
                    .AsEnumerable()
                    .Where(r => r.Field<int>("xJahr") == nJahr)
                    .CopyToDataTable();
                // With vorjahr set, the copy gets bsprojekt and bsfil columns for the caller to
                // fill.
                if (vorjahr)
                {
                    _dataTable.AddNewColumnWithDefault("bsprojekt", typeof(String));
                    _dataTable.AddNewColumnWithDefault("bsfil", typeof(String));
                }
                for (Int32 i = 1; i <= 12; i++)
                {
                    _dataTable.AddNewColumnWithDefault($"xPer{i}", typeof(Decimal));
                    _dataTable.AddNewColumnWithDefault($"xPlan{i}", typeof(String));
                    _dataTable.AddNewColumnWithDefault($"xOffen{i}", typeof(String));
                    _dataTable.AddNewColumnWithDefault($"xRg{i}", typeof(String));
                    // Names are added while the list holds at most 24 entries, so a first call on
                    // a non-empty table adds all 24 names, xPer1 to xPer12 and xRg1 to xRg12.
                    if (cSet.Count <= 24)
                    {
                        cSet.AddRange(new List<String> { $"xPer{i}", $"xRg{i}" });
                    }
                }
                _dataTable.AddNewColumnWithDefault("xGes", typeof(Decimal));
                _dataTable.AddNewColumnWithDefault("xNettoGes", typeof(Decimal));
                // The result rows are created with NewRow from the widened copy, so they carry all
                // of its columns, but only the key, period and total columns are set.
                _dataTable = _dataTable
                    .AsEnumerable()
                    .GroupBy(Grp => new { xWartTyp = Grp.Field<String>("xWartTyp"), xWartNr = Grp.Field<Int32>("xWartNr") })
                    .Select((g) =>
                    {
                        var newRows = _dataTable.NewRow();
                        newRows["xWartTyp"] = g.Key.xWartTyp;
                        newRows["xWartNr"] = g.Key.xWartNr;
                        for (Int32 i = 1; i <= 12; i++)
                        {
                            if (lAnzeige)
                            {
                                // Quarter mode fills periods 1 to 4 from xQuar and sets periods 5
                                // to 12 to zero and blanks.
                                if (i > 4)
                                {
                                    newRows[$"xPer{i}"] = 0m;
                                    newRows[$"xPlan{i}"] = " ";
                                    newRows[$"xOffen{i}"] = " ";
                                    newRows[$"xRg{i}"] = string.Empty.PadRight(10, ' ');
                                }
                                else
                                {
                                    newRows[$"xPer{i}"] = g.Sum(x => x.Field<int>("xQuar") == i ? x.Field<decimal>("xBetrag") : 0);
                                    // "X" marks a period holding a row whose bsbelnr is 0, as
                                    // planned rows have; one such row is enough, because "X" sorts
                                    // above " ".
                                    newRows[$"xPlan{i}"] = g.Max(x => x.Field<int>("xQuar") != i || x.Field<int>("bsbelnr") != 0 ? " " : "X");
                                    // "R" when any row of the period has an 'R' in bsoffen.
                                    newRows[$"xOffen{i}"] = g.Max(x => x.Field<int>("xQuar") != i || !x.Field<string>("bsoffen").Contains("R") ? " " : "R");
                                    // xRg shows one invoice reference per period, the largest in
                                    // string order of type plus number, e.g. "F998" over "F1002";
                                    // rows outside the period give 10 blanks, which sort below any
                                    // reference.
                                    newRows[$"xRg{i}"] = g.Max(x => x.Field<int>("xQuar") == i ? x.Field<string>("bsbeltyp") + x.Field<int>("bsbelnr").ToString() : string.Empty.PadRight(10, ' '));
                                }
                            }
                            else
                            {
                                // Monthly mode does the same with xMon for periods 1 to 12.
                                newRows[$"xPer{i}"] = g.Sum(x => x.Field<int>("xMon") == i ? x.Field<decimal>("xBetrag") : 0);
                                newRows[$"xPlan{i}"] = g.Max(x => x.Field<int>("xMon") != i || x.Field<int>("bsbelnr") != 0 ? " " : "X");
                                newRows[$"xOffen{i}"] = g.Max(x => x.Field<int>("xMon") != i || !x.Field<string>("bsoffen").Contains("R") ? " " : "R");
                                newRows[$"xRg{i}"] = g.Max(x => x.Field<int>("xMon") == i ? x.Field<string>("bsbeltyp") + x.Field<int>("bsbelnr").ToString() : string.Empty.PadRight(10, ' '));
                            }
                        }
                        // xGes sums xBetrag, already converted and reduced by cost in gross profit
                        // mode, while xNettoGes sums xNetto.
                        newRows["xGes"] = g.Sum(x => x.Field<decimal>("xBetrag"));
                        newRows["xNettoGes"] = g.Sum(x => x.Field<decimal>("xNetto"));
                        return newRows;
                    })
                    .CopyToDataTable();
            }
            return _dataTable;
        }
    }
}
