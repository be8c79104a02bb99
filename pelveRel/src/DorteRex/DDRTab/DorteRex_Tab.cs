/*
 * Table classes built on DDR000 for a search preset table, a sales discount table and a currency
 * rate lookup. DDRvesuch describes its table's keys and fields and also offers a helper that
 * returns preset columns kept for the active mandant. DDRvkrabatt extends its base select with
 * extra tables, joins, fields and filters chosen by the second filter value; in the "infestpreis"
 * mode it also prepares cooperative data before selecting and fills a price-with-cooperative text
 * column per row. DDRwaeh builds a rate query against either the "2" or the "9" column and table
 * variant, maps the first row into a KowaehResult and falls back to fixed defaults when nothing is
 * found. DDRwaeh9 only forwards to DDRwaeh with the "9" variant.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;
using pelveRel.MentionDbContext;
using fenvoBex.Models;
using garraTro.Models.Mention;

namespace pelveRel.DorteRex.DDRTab
{
    #region DDRvesuch
    /// <summary>
    /// Table definition for VESUCH, with xsatzid as primary key and vsmankey as mandant key.
    /// </summary>
    internal sealed class DDRvesuch : DDR000
    {
        public DDRvesuch() : base("", "", "")
        {
            ecDbTabName = "VESUCH";

            ecPrimKeyFeldName1 = "xsatzid";
            ecManKeyFeldName = "vsmankey";
            // The mandant is read once, when the object is built; the same value goes into the
            // vsmankey field definition below, so the object stays bound to the mandant that was
            // active at construction.
            enManKeyWert = ExeStart.DDman.nAktiverMandant;

            DDtabFelderDef oFelder = new DDtabFelderDef();
            oFelder.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("vsmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("vstyp", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("vsid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("vssort", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            eFelder = oFelder;
        }

        /// <summary>
        /// Loads the stored preset rows for the active mandant and the classification's id, ordered
        /// by ColumnOrt, and returns the preset columns whose Id is among their ColumnIds. Because
        /// Where keeps the order of GetPresetColumns, the result follows that order, not ColumnOrt.
        /// A ColumnId stored twice does not make a column appear twice.
        /// </summary>
        internal static IEnumerable<PresetColumnInfo> GetPresetsByTypId(PresetColumnTypeClassification classification)
        {
            List<int> ids;
            var presetId = Voreinstellungen.SearchPreset.GetPresetClassificationId(classification);
            using (var db = new Db(false))
            {
                IEnumerable<SuchFeldVoreinstellung> preSort = db.SuchFelderVoreinstellung
                    .Where(x => x.MandantenNr == ExeStart.DDman.nAktiverMandant && x.SuchTyp == presetId)
                    .OrderBy(x => x.ColumnOrt);
                // ToList runs the query while the context is still open; the lazy Where returned
                // below only uses this list, not the disposed context.
                ids = preSort.Select(x => x.ColumnId).ToList();
                var preset = Voreinstellungen.SearchPreset.GetPresetColumns(classification);
                return preset.Where(x => ids.Contains(x.Id));
            }
        }
    }
    #endregion

    #region DDRvkrabatt
    internal sealed class DDRvkrabatt : DDR000
    {
        /// <summary>
        /// Only the "infestpreis" filter sets this to Infestpreis; in every other case it stays
        /// None and both overrides below just defer to the base class.
        /// </summary>
        private VkRabattMode _behaviorMode = VkRabattMode.None;
        public DDRvkrabatt(string cFilterWert = "", string cFilterWert2 = "") : base("", "", "")
        {
            ecDbTabName = "vkrabatt";

            // A non-blank first filter first initialises the object with a factory-made write
            // object; fInit is called again at the end of the constructor with a DDWvkrabatt, so
            // that call always comes last.
            if (!string.IsNullOrWhiteSpace(cFilterWert))
            {
                fInit((IDDWriteInit)DDFactoryWrite.CreateWrite(ecDbTabName, cFilterWert, cFilterWert2));
            }

            if (cFilterWert2 == "infestpreis")
            {
                _behaviorMode = VkRabattMode.Infestpreis;
                ecSelectZusTables = "kunden, adressen, kokoop, aelka";
                // sVkPreisMitKoop is selected as an empty placeholder, and fRowKalkulieren fills
                // it in afterwards.
                ecSelectZusFields = ""
                    + "\r\n'' as sVkPreisMitKoop,\r\n"
                    + $"{DDTabIsnull.Adressen_Adname2},\r\n"
                    + $"{DDTabIsnull.Kunden_kdkoopkz},\r\n"
                    + $"{DDTabIsnull.Kokoop_kootext},\r\n"
                    + $"{DDTabIsnull.Kokoop_kooproz},\r\n"
                    + $"{DDTabIsnull.Kokoop_koonurek},\r\n"
                    + $"{DDTabIsnull.Aelka_kkkat}, \r\n"
                    + $"{DDTabIsnull.Ael_arkeinkoop}";

                ecSelectZusJoin = ""
                    + $"\r\n{DDTabJoin.LeftJoin_Vkrabatt_Kunden}"
                    + $"\r\n{DDTabJoin.LeftJoin_Kunden_Adressen}"
                    + $"\r\n{DDTabJoin.LeftJoin_Kunden_kokoop}"
                    + $"\r\n{DDTabJoin.LeftJoin_Vkrabatt_Ael}"
                    + $"\r\n{DDTabJoin.LeftJoin_Ael_Aelka} AND kklfdnr = 0";

                // If cFilterWert is not a whole number, TryParse leaves idNr at 0, so a value such
                // as "12a" filters on vridnr = 0.
                int idNr;
                int.TryParse(cFilterWert, out idNr);
                ecZusatzFilterWhere = ""
                    + $"\r\nvridnr = {SqlFuncString.CharExp(idNr)} "
                    + $"\r\nAND {DDTabIsnull._kcVkRabattKdWhere} "
                    + $"\r\nAND vrsource = {SqlFuncString.CharExp("F")}\r\n";
            }
            else if (cFilterWert2 == "invkrabpr")
            {
                // In the "invkrabpr" mode the rows are filtered by project instead of id, and the
                // behaviour mode stays None, so no row calculation takes place.
                ecSelectZusTables = "ael, aelsprach, kunden, adressen, kundenka, kundenan, adresspa, kokatkd";
                ecSelectZusFields = ""
                    + "\r\n" + DDTabIsnull.Adressen_Adname2 + ",\r\n" +
                    DDTabIsnull.Ael_Aranummer + ",\r\n" +
                    DDTabIsnull.Aelsprach_Arben + ",\r\n" +
                    DDTabIsnull.Ael_Aridnr + ",\r\n" +
                    DDTabIsnull.Ael_Ardez + ",\r\n" +
                    DDTabIsnull.Ael_Arvkdez + ", \r\n" +
                    DDTabIsnull.Ael_Arekdez + ",\r\n" +
                    DDTabIsnull.Kokatkd_katext + ",\r\n" +
                    DDTabIsnull.Aelka_kkkat + ",\r\n" +
                    "ISNULL(SUBSTRING(CASE WHEN ISNULL(adl.adname1, '') = ' ' THEN '' ELSE RTRIM(adl.adname1) + ', ' END\r\n" +
                    "+ RTRIM(adl.adname2) + ', '\r\n" +
                    "+ CASE WHEN ISNULL(adl.adname3, '') = ' ' THEN '' ELSE RTRIM(adl.adname3) + ', ' END\r\n" +
                    "+ CASE WHEN ISNULL(paname1, '') = ' ' THEN '' ELSE RTRIM(paname1) + ', ' END\r\n" +
                    "+ CASE WHEN ISNULL(paname2, '') = ' ' THEN '' ELSE RTRIM(paname2) + ', ' END\r\n" +
                    "+ CASE WHEN ISNULL(paname3, '') = ' ' THEN '' ELSE RTRIM(paname3) + ', ' END\r\n" +
                    "+ CASE WHEN ISNULL(pafunk, '') = ' ' THEN '' ELSE RTRIM(pafunk) + ', ' END\r\n" +
                    "+ CASE WHEN ISNULL(adl.adstrasse, '') = ' ' THEN '' ELSE RTRIM(adl.adstrasse) + ', ' END\r\n" +
                    "+ CASE WHEN ISNULL(adl.adort, '') = ' ' THEN '' ELSE RTRIM(adl.adort) END, 1, 250), '') AS vrvatext";

                ecSelectZusJoin = ""
                    + "\r\n" + DDTabJoin.LeftJoin_Vkrabatt_Ael + "\r\n" +
                    DDTabJoin.LeftJoin_Ael_Aelsprach + "\r\n" +
                    DDTabJoin.LeftJoin_Vkrabatt_Kunden + "\r\n" +
                    DDTabJoin.LeftJoin_Kunden_Adressen + "\r\n" +
                    DDTabJoin.LeftJoin_Kunden_Kundenka + "\r\n" +
                    DDTabJoin.LeftJoin_Kunden_Kundenan + ""
                    + "\r\nLEFT JOIN adressen AS adl WITH(NOLOCK) ON kundenan.kradnummer = adl.adnummer\r\n" +
                    "LEFT JOIN adresspa ON adl.adnummer = panummer AND palfdnr = vrapvers\r\n" +
                    DDTabJoin.LeftJoin_Vkrabatt_kokatkd + "";

                ecZusatzFilterWhere = DDTabIsnull._kcVkRabattKdWhere + " AND vrprojekt = " + SqlFuncString.CharExp(cFilterWert);
            }

            // The write object always gets both filter values, whatever the mode.
            var oWrite = new DDWvkrabatt();
            oWrite.fInitFilter(cFilterWert, cFilterWert2);
            fInit(oWrite);
        }

        /// <summary>
        /// `new DDRvkrabatt()` binds to this overload rather than the one with optional parameters,
        /// giving no filters and mode None.
        /// </summary>
        public DDRvkrabatt() : this("", "") { }

        /// <summary>
        /// In Infestpreis mode the cooperative data is initialised before the select, so
        /// fRowKalkulieren has it ready for its rows.
        /// </summary>
        public override DDretDataTable fSelectAll(string cTabAlias = "", bool lIsDialog = false)
        {
            if (_behaviorMode == VkRabattMode.Infestpreis)
            {
                BfAbw.Vk_Koop_Weitere_DataTable_Init(0, 0);
            }

            return base.fSelectAll(cTabAlias, lIsDialog);
        }

        /// <summary>
        /// The preferred source is the further-cooperative amount. If it is non-zero, it is rounded
        /// to 2 places away from zero, added to vrbetrag, and the sum is rounded again: vrbetrag
        /// 10.00 with 1.235 gives 1.24 and then 11.24. Otherwise the plain cooperative percentage
        /// is used, but only when nurekBit is not 1 and kdkoopkz is filled.
        /// </summary>
        public override void fRowKalkulieren(DataRow oRow)
        {
            if (oRow != null && _behaviorMode == VkRabattMode.Infestpreis)
            {
                int dezimalStellen = 2;
                // vrbetrag, vrkdnummer and arkeinkoop must be non-null in the row, because
                // Field<T> for a value type throws on DBNull.
                decimal koWeitererKonRef = BfAbw.Vk_Koop_Weitere_Berechnen("X", oRow.Field<decimal>("vrbetrag"), oRow.Field<int>("vrkdnummer"), oRow.Field<string>("kkkat"), oRow.Field<bool>("arkeinkoop")).Item1;
                decimal betrag_sKoop;
                betrag_sKoop = 0;
                if (koWeitererKonRef != 0)
                {
                    betrag_sKoop = Math.Round(oRow.Field<decimal>("vrbetrag") + Math.Round(koWeitererKonRef, dezimalStellen, MidpointRounding.AwayFromZero), dezimalStellen, MidpointRounding.AwayFromZero);
                }
                else
                {
                    byte nurekBit;
                    // When the licence check succeeds, the row's koonurek is ignored and 2 is used
                    // instead.
                    if (ExeStart.DDdspath.LizLeft("DELO"))
                    {
                        nurekBit = 2;
                    }
                    else
                    {
                        nurekBit = oRow.Field<byte>("koonurek");
                    }

                    if (nurekBit != 1 && !Extensions.IsFieldEmpty(oRow, "kdkoopkz"))
                    {
                        betrag_sKoop = oRow.Field<decimal>("vrbetrag");
                        decimal kooproz = oRow.Field<decimal>("kooproz");
                        decimal koKurexkon = BfAbw.Vk_koop_berechnen(nurekBit, betrag_sKoop, kooproz);
                        betrag_sKoop = Math.Round(betrag_sKoop + Math.Round(koKurexkon, dezimalStellen, MidpointRounding.AwayFromZero), dezimalStellen, MidpointRounding.AwayFromZero);
                    }
                }

                // A result of 0, whether nothing applied or the sum came out to zero, shows as an
                // empty string. Any other value is formatted with the current culture.
                if (betrag_sKoop == 0)
                {
                    oRow.SetField("sVkPreisMitKoop", string.Empty);
                }
                else
                {
                    oRow.SetField("sVkPreisMitKoop", betrag_sKoop.ToString());
                }
            }
        }
    }
    #endregion

    #region DDRwaeh
    internal sealed class DDRwaeh : DDR000
    {
        /// <summary>
        /// A blank currency returns Kurs 1, Einheit 1 and Dezimalstellen 2 without any query. With
        /// checkCurrentDate the newest rate is taken, on or before date when one is given.
        /// Otherwise a rate is needed for exactly that date. isWaeh9 picks the column and table
        /// suffix for every name built by abr.
        /// </summary>
        internal static KowaehResult GetWaehrungFeld(string waehrung, DateTime? date = null, bool checkCurrentDate = true, bool isWaeh9 = false)
        {
            KowaehResult res;
            waehrungArt artinfo;
            artinfo.isWaeh9 = isWaeh9;

            if (!string.IsNullOrWhiteSpace(waehrung))
            {
                // The own currency code, which filters koubkey, comes from the financial mandant
                // in the DSFINA project and from the ve settings everywhere else.
                string waehrungsKuerzel = ExeStart.DDdspath._ds_Projekt == "DSFINA" ? ExeStart.DDfimand.FMWAEHRUNG : ExeStart.DDve._ve006Waehrungskuerzel;

                DDretDataTable ddTabRaRun;
                if (checkCurrentDate)
                {
                    // The koubkey filter is added whenever the clock is at or past 1999-01-01.
                    string IfDatum = DateTime.Now >= new DateTime(1999, 1, 1) ? $" AND {abr("koubkey", ref artinfo)} = {SqlFuncString.CharExp(waehrungsKuerzel)}" : string.Empty;

                    if (date != null)
                    {
                        // Together with TOP 1 and ORDER BY date DESC, this bound selects the
                        // latest rate dated on or before the given date.
                        IfDatum = $"{IfDatum} AND { abr("koudatum", ref artinfo) } <= {SqlFuncString.CharExp(date)}";
                    }

                    string sql = $@"
SELECT TOP 1 koutext, {abr("koukurs", ref artinfo)}, {abr("koueinh", ref artinfo)}, {abr("koudez", ref artinfo)}, {abr("koukey", ref artinfo)}, kouewu, {abr("koudatum", ref artinfo)}, koraprun
FROM {abr("kowaeh", ref artinfo)} WITH(NOLOCK)
{(!artinfo.isWaeh9 ? DDTabJoin.InnerJoin_Kowaeh2_Kowaeh : DDTabJoin.InnerJoin_Kowaeh9_Kowaeh)}
WHERE {abr("koukey", ref artinfo)} = { SqlFuncString.CharExp(waehrung)}
{IfDatum}
ORDER BY { abr("koudatum", ref artinfo)} DESC";

                    ddTabRaRun = DDRFreeSelect.bSuchToDataTable(sql, "kowaeh_result_nodate");
                }
                else
                {
                    if (!date.HasValue) throw new ArgumentNullException($"Datum darf nicht Leer sein bei Parameter {nameof(checkCurrentDate)} = false");

                    // For an exact date before 1999-01-01, the koubkey filter is left out.
                    string andNotForDeleo = (date >= new DateTime(1999, 1, 1)) ? $" AND {abr("koubkey", ref artinfo)} = {SqlFuncString.CharExp(waehrungsKuerzel)}" : string.Empty;
                    string sql = ""
                    + "\r\nSELECT koutext, " + abr("koukurs", ref artinfo) + ", " + abr("koueinh", ref artinfo) + ", " + abr("koudez", ref artinfo) + ", " + abr("koukey", ref artinfo) + ", kouewu, " + abr("koudatum", ref artinfo) + ", koraprun"
                    + "\r\nFROM " + abr("kowaeh", ref artinfo) + " WITH(NOLOCK)"
                    + "\r\n" + (!artinfo.isWaeh9 ? DDTabJoin.InnerJoin_Kowaeh2_Kowaeh : DDTabJoin.InnerJoin_Kowaeh9_Kowaeh)
                    + "\r\nWHERE " + abr("koukey", ref artinfo) + " = " + SqlFuncString.CharExp(waehrung)
                    + "\r\nAND " + abr("koudatum", ref artinfo) + " = " + SqlFuncString.CharExp(date)
                    + "\r\n" + andNotForDeleo + "";

                    ddTabRaRun = DDRFreeSelect.bSuchToDataTable(sql, "kowaeh_result_checkdate");
                }

                res = new KowaehResult(artinfo.isWaeh9);

                // With no rows, or a failed query, EUR gets a description from base kowaeh, a key
                // padded to four characters ("EUR" becomes "EUR ") and the date 1999-01-01. Every
                // currency then gets Kurs, Einheit 1 and Dezimalstellen 2. Kurs is 0 only for a
                // non-EUR currency in the "9" variant.
                if (!ddTabRaRun.elOk || ddTabRaRun.enCount == 0)
                {
                    if (waehrung == "EUR")
                    {
                        string sql = $"SELECT koutext FROM kowaeh WITH(NOLOCK) WHERE koukey = {SqlFuncString.CharExp(waehrung)}";
                        ddTabRaRun = DDRFreeSelect.bSuchToDataTable(sql, "kowaeh_result_fallback");
                        if (ddTabRaRun.elOk)
                        {
                            res = new KowaehResult(ddTabRaRun.fGetTopOne(), artinfo.isWaeh9);
                        }

                        res.WaehrungsKuerzel = waehrung.ToUpper().PadRight(4);
                        res.Datum = new DateTime(1999, 1, 1);

                        if (artinfo.isWaeh9)
                        {
                            res.Kurs = 2;
                        }
                    }

                    res.Kurs = (artinfo.isWaeh9 && waehrung != "EUR") ? 0 : 1;
                    res.Einheit = 1;
                    res.Dezimalstellen = 2;
                }
                else if (ddTabRaRun.elOk && ddTabRaRun.enCount > 0)
                {
                    res = new KowaehResult(ddTabRaRun.fGetTopOne(), artinfo.isWaeh9);
                }

                // For EUR, ddTabRaRun may by now hold the fallback query, so the message comes
                // from whichever query ran last.
                if (!ddTabRaRun.elOk)
                {
                    res.ErrorMessage = ddTabRaRun.ecMessage;
                }
            }
            else
            {
                res = new KowaehResult(artinfo.isWaeh9) { Kurs = 1, Einheit = 1, Dezimalstellen = 2 };
            }

            return res;
        }

        /// <summary>
        /// Adds the variant suffix to a column or table name: "koukurs" becomes "koukurs2", or
        /// "koukurs9" when isWaeh9 is set.
        /// </summary>
        private static string abr(string recordName, ref waehrungArt artinfo) => recordName + ((artinfo.isWaeh9) ? "9" : "2");

        private struct waehrungArt
        {
            public bool isWaeh9;
        }

        public DDRwaeh() : base("", "", "")
        {
        }
    }

    /// <summary>
    /// Rate data mapped from one result row. Each column is read only when it is present, and a
    /// missing column leaves 0, an empty string or null.
    /// </summary>
    internal class KowaehResult
    {
        public bool HasError => !string.IsNullOrWhiteSpace(ErrorMessage);
        public string ErrorMessage { get; set; }
        public string Bezeichnung { get; set; }
        public decimal Kurs { get; set; }
        public decimal Einheit { get; set; }
        public int Dezimalstellen { get; set; }
        public string WaehrungsKuerzel { get; set; }
        public int EwuWaehrung { get; set; }
        public DateTime? Datum { get; set; }
        public decimal RappenRundung { get; set; }

        public KowaehResult(DataRow row, bool isWaeh9)
        {
            var dynVar = isWaeh9 ? "9" : "2";

            if (row != null)
            {
                Bezeichnung = Extensions.ContainsColumn(row, "koutext") ? row.Field<string>("koutext") : string.Empty;
                // If a column is present but holds DBNull, Field<decimal> and Field<int> throw
                // rather than giving the default.
                Kurs = Extensions.ContainsColumn(row, "koukurs" + dynVar) ? row.Field<decimal>("koukurs" + dynVar) : 0;
                Einheit = Extensions.ContainsColumn(row, "koueinh" + dynVar) ? row.Field<decimal>("koueinh" + dynVar) : 0;
                Dezimalstellen = Extensions.ContainsColumn(row, "koudez" + dynVar) ? row.Field<int>("koudez" + dynVar) : 0;
                WaehrungsKuerzel = Extensions.ContainsColumn(row, "koukey" + dynVar) ? row.Field<string>("koukey" + dynVar) : string.Empty;
                EwuWaehrung = Extensions.ContainsColumn(row, "kouewu") ? row.Field<int>("kouewu") : 0;
                Datum = Extensions.ContainsColumn(row, "koudatum" + dynVar) ? row.Field<DateTime?>("koudatum" + dynVar) : null;
                // koraprun is read as an int and stored in a decimal property.
                RappenRundung = Extensions.ContainsColumn(row, "koraprun") ? row.Field<int>("koraprun") : 0;
            }
        }

        /// <summary>
        /// With no row nothing is assigned, so the strings stay null (not empty), the numbers stay
        /// 0 and Datum stays null until the caller sets them.
        /// </summary>
        public KowaehResult(bool isWaeh9) : this(null, isWaeh9)
        {
        }
    }
    #endregion

    #region DDRwaeh9
    internal sealed class DDRwaeh9 : DDR000
    {
        /// <summary>
        /// Same lookup as DDRwaeh.GetWaehrungFeld, always with the "9" tables and columns.
        /// </summary>
        internal static KowaehResult GetWaehrungFeld(string waehrung, DateTime? date = null, bool checkCurrentDate = true)
        {
            return DDRwaeh.GetWaehrungFeld(waehrung, date, checkCurrentDate, isWaeh9: true);
        }

        public DDRwaeh9() : base("", "", "")
        {
        }
    }
    #endregion

}
