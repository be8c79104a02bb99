/*
 * Builds the SQL that lists a customer account's open documents for document printing, and
 * afterwards fills the display columns of the loaded table. fBuildSqlSelect reads tagged criteria
 * from parameter 1, or uses built-in defaults when it is blank, and turns each tag it finds into a
 * condition appended to one WHERE string. The WHERE string starts with the active client, and each
 * later condition adds its own leading " and ". OPV=JA together with a date field switches from an
 * invoice-only query to a union of invoices and orders. fTableKalkulieren then reads columns from
 * that select list (bsstbear, bsoffen, bsopk, xOffen) to derive the due-date, reference and
 * open-amount texts per row.
 */
using pelveRel.DorteRex.DDRForView;
using garraTro.Models.Mention;
using mellaVio.Properties;
using System;
using System.Data;
using System.Linq;
using pelveRel.DDTables;
using pelveRel.MentionDbContext;

namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Selektieren: Offene Posten zum Belegdruck im Kundenkonto
    /// </summary>
    internal sealed class DDRVinvkbel : DDRV000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDRVinvkbel()
        {
            // Table names are listed in the same order as they appear in the SQL statement.
            aSqlTabellen = ["rechkk", "bestkk", "bestkp", "rechkp"]; // Einträge so wie sie im SQL-Statement stehen
        }

        /// <summary>
        /// Festlegung vom String für den Sql-Befehl
        /// </summary>
        /// <returns></returns>
        protected override string fBuildSqlSelect()
        {
            // Parameter 1 holds the criteria as tagged values such as <bsbeltyp>…</bsbeltyp>. Each
            // tag is optional and is read independently below.
            string bCriteria = fGetParameterValue<string>(1);
            string c1 = "";
            string c2 = "";
            string c3 = "";
            bool d1 = false;

            // The active-client filter is always present, so every later condition can be appended
            // with a leading " and ".
            string bWhere = $"{nameof(rechkk.bsmankey)} = {ExeStart.DDman.cAktiverMandant}";

            // The defaults are: document types F and G, open flag R, the due date falling back to
            // the document date, and a window from 100 days ago to today. OPV is set to JA, so the
            // union query is used. For example, run on the 1st of a month, Datv lies 100 days
            // before that day.
            if (String.IsNullOrWhiteSpace(bCriteria))
            {
                //hartcodierte Standardkriterien
                bCriteria =
                    FuncString.XmlExp("bsbeltyp", @"in(&apos;F&apos;,&apos;G&apos;)") + // Enthält den Belegtyp
                    FuncString.XmlExp("bsoffen", "R") + //  Ist der Beleg noch offen
                    FuncString.XmlExp("DFeld", "case when bsfaellig is  Null then bsdatum else bsfaellig end") + // Datumsfeld also Belegdatum od. Fälligkeitsdatum
                    FuncString.XmlExp("Datv", DateTime.Now.Date.AddDays(-100)) + //  Zeitraum in Tagen
                    FuncString.XmlExp("DatB", DateTime.Now.Date) + // Zeitraum als Datum
                    FuncString.XmlExp("OPV","JA"); // Gewählter OPV Kalk
            }
            
            //Zusätzliche Kriterien in die Where-Bedingung schreiben
            if (!String.IsNullOrWhiteSpace(bCriteria))
            {
                string zusatzInfo;

                ///--------------------------------------------------------------------------------
                #region Belegart zusätzl. Kriterium
                zusatzInfo = bCriteria.Extract("<bsbeltyp>", "</bsbeltyp>", 1, true);
    
                if (!string.IsNullOrWhiteSpace(zusatzInfo))
                {
                    // A value containing "in" is taken as a ready list expression such as
                    // in('F','G') and placed directly after the column name. Any other value is
                    // quoted as a single type and compared with =.
                    if ( zusatzInfo.ToLower().Contains("in") )
                    {
                        // An uppercase &APOS is lowered to &apos before XmlImp reads the value.
                        zusatzInfo = zusatzInfo.Replace("&APOS","&apos");
                        bWhere = $"{bWhere} and bsbeltyp {zusatzInfo.XmlImp<string>()}";
                    }
                    else
                    {
                        bWhere = $"{bWhere} and bsbeltyp = {zusatzInfo.XmlImp<string>().CharExp(false)}";
                    }
                }
                #endregion Belegart zusätzl. Kriterium

                #region Datumfelder zusätzl. Kriterium
                zusatzInfo = bCriteria.Extract("<DFeld>", "</DFeld>", 1, true);

                if (!string.IsNullOrWhiteSpace(zusatzInfo))
                {
                    // c1 is a column name or a SQL expression (the default is a CASE). It is used
                    // for both date bounds here and, at the OPV step, to decide whether the union
                    // query is built.
                    c1 = zusatzInfo.XmlImp<string>().Trim(); // "bsfaellig" oder "bsdatum" ohne Leerzeichen
                    
                    zusatzInfo = bCriteria.Extract("<Datv>", "</Datv>", 1, true);
                    if (!string.IsNullOrWhiteSpace(zusatzInfo))
                    {
                        DateTime datV = zusatzInfo.XmlImp<DateTime>();
                        bWhere = $"{bWhere} and {c1} >= {SqlFuncString.CharExp(datV, false)}";
                        // c2 and c3 hold the quoted from/to dates for the reference text. They
                        // stay empty when a bound is absent.
                        c2 = " von " + datV.ToShortDateString().CharExp(false); // Wird für den Bezugstext benötigt
                    }

                    zusatzInfo = bCriteria.Extract("<DatB>", "</DatB>", 1, true);
                    if (!string.IsNullOrWhiteSpace(zusatzInfo))
                    {
                        DateTime datB = zusatzInfo.XmlImp<DateTime>();
                        bWhere = $"{bWhere} and {c1} <= {SqlFuncString.CharExp(datB, false)}";
                        c3 = " bis " + datB.ToShortDateString().CharExp(false); // Wird für den Bezugstext benötigt
                    }
                }
                else
                {
                    // Without a DFeld tag, the entry date bsedatum is bounded instead. c1 stays
                    // empty, so the OPV step cannot set the union flag.
                    zusatzInfo = bCriteria.Extract("<bsedatum_von>", "</bsedatum_von>", 1, true);
                    if (!string.IsNullOrWhiteSpace(zusatzInfo))
                    {
                        bWhere = $"{bWhere} and bsedatum >= {SqlFuncString.CharExp(zusatzInfo.XmlImp<DateTime>(), false)}";
                    }

                    zusatzInfo = bCriteria.Extract("<bsedatum_bis>", "</bsedatum_bis>", 1, true);
                    if (!string.IsNullOrWhiteSpace(zusatzInfo))
                    {
                        bWhere = $"{bWhere} and bsedatum <= {SqlFuncString.CharExp(zusatzInfo.XmlImp<DateTime>(), false)}";
                    }
                }
                #endregion Datumfelder zusätzl. Kriterium

                #region Angestoßener Status zusätzl. Kriterium
                zusatzInfo = bCriteria.Extract("<bsangstat>", "</bsangstat>", 1, true);
                
                if (!string.IsNullOrWhiteSpace(zusatzInfo))
                {
                    // "LEER" (any case) selects rows with an empty status. A tag that is empty
                    // itself would already be skipped by the whitespace check.
                    if (zusatzInfo.ToUpper()=="LEER")
                    {
                        bWhere += " and bsangstat = ''";
                    }
                    else
                    {
                        bWhere = $"{bWhere} and bsangstat = {zusatzInfo.XmlImp<string>().CharExp(false)}";
                    }
                }
                #endregion Angestoßener Status zusätzl. Kriterium

                #region freie SQL-Erweiterung zusätzl. Kriterium
                zusatzInfo = bCriteria.Extract("<WhereZusatz>", "</WhereZusatz>", 1, true);
                if (!string.IsNullOrWhiteSpace(zusatzInfo))
                {
                    // The free SQL extension is appended exactly as given, with no " and " added,
                    // so its value must begin with its own connector.
                    bWhere += zusatzInfo.XmlImp<string>();
                }
                #endregion freie SQL-Erweiterung zusätzl. Kriterium

                #region Erfassungsstatus (nach OPs suchen) zusätzl. Kriterium
                zusatzInfo = bCriteria.Extract("<bsoffen>", "</bsoffen>", 1, true);
                if (!string.IsNullOrWhiteSpace(zusatzInfo))
                {
                    if (zusatzInfo.ToUpper()=="LEER")
                    {
                        bWhere += " and bsoffen = ''";
                    }
                    else
                    {
                        bWhere = $"{bWhere} and bsoffen = {zusatzInfo.XmlImp<string>().CharExp(false)}";
                    }
                }
                #endregion Erfassungsstatus (nach OPs suchen) zusätzl. Kriterium

                #region Kalkulationstyp zusätzl. Kriterium
                zusatzInfo = bCriteria.Extract("<OPV>", "</OPV>", 1, true);
                // OPV=JA only counts when a date field was set in c1. Then d1 selects the union of
                // invoices and orders. The heading text names the due date, the entry date or the
                // document date from c1, plus the from/to texts.
                if (zusatzInfo.ToUpper() == "JA" && !string.IsNullOrWhiteSpace(c1))
                {
                    string uBezug = $"Offene Posten {(c1.ToLower().Contains("bsfaellig") ? "Fälligkeit" : ( c1.ToLower().Contains("bsedatum") ? "Erfassungsdatum" : "Belegdatum") )}";
                    uBezug += $"{(c2.Length > 0 ? " " + c2 : "")}{(c3.Length > 0 ? " " + c3 : "")}";
                    d1 = true;
                }

                #endregion Kalkulationstyp zusätzl. Kriterium
            }

            ///--------------------------------------------------------------------------------

            string sSql = "";

            ///--------------------------------------------------------------------------------
            /// Festlegung von Kernbezeichnungen
            string c4 = $" case when bsoffen = ' ' then cast(0 as decimal(15, 2)) when bsbeltyp = 'B' and bsanzbetr > 0 then bsanzbetr - bsgezahlt else bsbrutto - bsgezahlt end as xOffen, bsgezahlt,";
            // The shared column list for both union branches. xOffen is 0 when bsoffen is blank.
            // For type B with an advance payment above zero it is bsanzbetr minus bsgezahlt;
            // otherwise it is bsbrutto minus bsgezahlt, e.g. 500 gross with 200 paid gives 300.
            // xBelBez is 30 blanks that fTableKalkulieren overwrites. xStatus joins three
            // one-character flags.
            string c5 = $"bsbelid,bsbeltyp,bsbelnr,bskundennr,bsbeakz,bsdatum,bswszeit,bszb,bsbrutto,bsvkpreis,bsstatkz,bsgara,bswaehrung,bsedatum,bsgezahlt,bsoffen,bsfaellig,bsopk,bsstbear,bsmaut,bsumwelt,bsmwstmaut,bsmwstumw,bsangstat,bsdirekt,bstext,bsbestnr,bsbestdat,bskdtermin,adname2,{c4} bshinweis, cast(bszusatzt as CHAR(254)) as xZusatzt, cast(bsstatkz as CHAR(1))+ cast(bsdirekt as CHAR(1))+ cast(bsangstat as CHAR(1)) as xStatus,  SPACE(30) as xBelBez, bsbelid as xSatzId";
            ///--------------------------------------------------------------------------------
            if (d1) // Offene Posten für den Beleg suchen
            {
                // Both branches use the same WHERE string, and xBelIdKopf records the source
                // table. UNION also removes identical rows, and the ORDER BY sorts the combined
                // result.
                sSql = $"\r\n SELECT {c5},\r\n str(bsbelid, 10),\r\n {"rechkk".CharExp()} as xBelIdKopf\r\n FROM rechkk WITH(NOLOCK)\r\n {DDTabJoin.LeftJoin_Bestkk_Kunden}\r\n {DDTabJoin.LeftJoin_Kunden_Adressen}\r\n WHERE {bWhere}\r\n UNION SELECT {c5},\r\n str(bsbelid, 10), {"bestkk".CharExp()}\r\n as xBelIdKopf\r\n FROM bestkk WITH(NOLOCK)\r\n {DDTabJoin.LeftJoin_Bestkk_Kunden}\r\n {DDTabJoin.LeftJoin_Kunden_Adressen}\r\n WHERE {bWhere}\r\n ORDER by bsdatum, bswszeit, bsbelnr"; // UNION bsbelid oder bpbelid
            }
            else
            {
                // Without d1 only invoice headers from rechkk are selected.
                sSql = $"\r\n SELECT {c5},\r\n {"rechkk".CharExp()} as xBelIdKopf\r\n FROM rechkk WITH(NOLOCK)\r\n {DDTabJoin.LeftJoin_Bestkk_Kunden}\r\n {DDTabJoin.LeftJoin_Kunden_Adressen}\r\n WHERE {bWhere}\r\n ORDER by bsdatum, bswszeit, bsbelnr";
            }
            ///--------------------------------------------------------------------------------

            string sBelidBestkk  = "";
            string sSqlBestpkOK  = "";
            string sBelidRechkk  = "";

            //  --Wichtig bei OP's mit &, andere Übermittlung notwendig
            string fs = string.Format("bpbelid, bpbeltyp, bpbelnr, bpstueck, bpposnr, bpvkpreis, bpvkbrutt, bpgrund, bpgrundgr\r\n, bpwaehrung, bptermin, bplager, bpgara\r\n, artyp, aranummer, arben, ardez, arvkdez\r\n, xArtyp' = case when bpbestnr <> ' ' then 'P' else isnull(ael.artyp, ' ') end\r\n, 'xAranummer' = case when bpbestnr <> ' ' then bpbestnr else isnull(ael.aranummer, space({0})) end\r\n, 'xArben' = case when bpzusben <> ' ' then bpzusben\r\n when not aelsprach.aspben is NULL then aelsprach.aspben\r\n when not ael.arben is NULL then ael.arben when bpgrtyp = 'L' then {1}\r\n when bpgrtyp = 'E' then {2}\r\n else {3} end\r\n,'xVkGesamt' = ROUND(bpvkpreis * bpstueck, 2)", 20, ExeStart.DDve._ve198BenManLeistungGruppen.CharExp(), ExeStart.DDve._ve025BenManETGruppen.CharExp(), ExeStart.DDve._ve024BenManArtikelGruppen.CharExp());

            // While an id list is empty, its WHERE becomes 1=0 and that branch returns no rows.
            // Otherwise Substring(2) drops the first two characters, which the list is expected to
            // start with.
            sSqlBestpkOK = $"\r\n SELECT {fs}\r\n , str(bpbelid, 10) {"bestkk".CharExp()}  as xBelIdKopf\r\n FROM bestkp WITH(NOLOCK)\r\n {DDTabJoin.LeftJoin_Bestkp_Ael}\r\n {DDTabJoin.LeftJoin_Ael_Aelsprach}\r\n WHERE {(sBelidBestkk.Length == 0 ? "1=0" : $"{nameof(bestkp.bpbelid)} in({sBelidBestkk.Substring(2)})")}\r\n UNION SELECT {fs}\r\n , str(bpbelid, 10) {"rechkk".CharExp()}\r\n FROM rechkp WITH(NOLOCK)\r\n {DDTabJoin.LeftJoin_Rechkp_Ael}\r\n {DDTabJoin.LeftJoin_Ael_Aelsprach}\r\n Where {(sBelidRechkk.Length == 0 ? "1=0" : $"{nameof(rechkp.bpbelid)} in({sBelidRechkk.Substring(2)})")}\r\n ORDER by {nameof(rechkp.bpbelid)}, {nameof(rechkp.bpposnr)}";

            // The header query is also executed here into a table named tmpPos.
            DDretDataTable elPos = DDRFreeSelect.bSuchToDataTable(sSql, "tmpPos");

            // The method's result is the SQL text itself, not data.
            return sSql;
        }

        /// <summary>
        /// Tabelle vervollständigen
        /// </summary>
        /// <param name="oTable"></param>
        protected override void fTableKalkulieren(ref DataTable oTable)
        {
            // The three columns are added without a type, so they hold strings.
            oTable.Columns.Add(new DataColumn("xfaellig"));
            oTable.Columns.Add(new DataColumn("xoffene"));
            oTable.Columns.Add(new DataColumn("xbezugtxt"));

            if (oTable.Rows.Count > 0)
            {
                foreach (DataRow rrecRealBest in oTable.AsEnumerable())
                {
                    // An unprocessed document (bsstbear 0) shows its due date as a short date. A
                    // null due date gives "" because a null Nullable's ToString is empty. Any
                    // other bsstbear shows the cancellation text.
                    rrecRealBest["xfaellig"] = rrecRealBest.Field<int>(nameof(rechkk.bsstbear)) == 0 ? (rrecRealBest.Field<DateTime?>(nameof(rechkk.bsfaellig)).ToString() == "" ? "" : rrecRealBest.Field<DateTime?>(nameof(rechkk.bsfaellig)).Value.ToShortDateString()) : Resources._tsg_66; // 66	Storno
                    // Text, order number and order date are joined with single spaces. TrimStart
                    // removes the leading blanks left when the first parts are empty.
                    rrecRealBest["xbezugtxt"] = (rrecRealBest.Field<string>(nameof(rechkk.bstext)).Trim() + " " + rrecRealBest.Field<string>(nameof(rechkk.bsbestnr)).Trim() + " " + (!rrecRealBest.Field<DateTime?>(nameof(rechkk.bsbestdat)).HasValue ? "" : rrecRealBest.Field<DateTime?>(nameof(rechkk.bsbestdat)).Value.ToShortDateString())).TrimStart();
                    // Fills the blank xBelBez placeholder with the document name for the row's
                    // type.
                    rrecRealBest["xBelbez"] = bfBelKalk.BelBez("V", rrecRealBest.Field<string>(nameof(rechkk.bsbeltyp)), " ", "").BelegName; // Name bestimmen

                    // A blank open amount is shown for documents with bsstbear not 0 or not open
                    // ('R'). Otherwise the text in bsopk wins when it is non-empty, else xOffen is
                    // stored as text.
                    if (rrecRealBest.Field<int>(nameof(rechkk.bsstbear)) != 0 || rrecRealBest.Field<string>(nameof(rechkk.bsoffen)) != "R")
                    {
                        rrecRealBest["xoffene"] = "";
                    }
                    else
                    {
                        if (rrecRealBest.Field<string>(nameof(rechkk.bsopk)) != "")
                        {
                            rrecRealBest["xoffene"] = rrecRealBest.Field<string>(nameof(rechkk.bsopk));
                        }
                        else
                        {
                            rrecRealBest["xoffene"] = rrecRealBest.Field<decimal>("xOffen");
                        }
                    }
                }
            }
        }
    }
}
