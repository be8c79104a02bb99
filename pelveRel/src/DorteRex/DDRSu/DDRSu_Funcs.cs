/*
 * Search classes over the mitarb, inter, kunden, ael, lief, adressb and prl tables, each derived
 * from DDRSu000. The constructors fill the inherited settings: the base table with its columns and
 * joins (DefaultQueryInfo), a client filter (ClientWhere), a default sort, optional extra tables
 * in TableSelector, and RecordDefinitions. RecordDefinitions ties each search-row column to its
 * table, plus an optional sort or a delegate that builds that column's WHERE part from the search
 * DataRow. Values from ExeStart used in constructors and field initializers are turned into text
 * when the instance is built.
 */
using fenvoBex.Models;
using dnIsnull = pelveRel.DorteRex.DDTabIsnull;
using dnJoin = pelveRel.DorteRex.DDTabJoin;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static pelveRel.DorteRex.DDRSu.DDRSu000;

namespace pelveRel.DorteRex.DDRSu
{
    /// <summary>
    /// Searches mitarb with left joins to mitarbka and kokatma, limited to client nMitarb and
    /// sorted by maname. The empty target marker is stored by TableQueryInfo as STD.
    /// </summary>
    internal sealed class DDRSuSuma : DDRSu000
    {
        private readonly string _records = "manummer, maname, kkkat, katext";

        /// <summary>
        /// Initialisiert eine Instanz der Manunammer-Suchklasse.
        /// </summary>
        public DDRSuSuma() : base()
        {
            ClientWhere = "mamankey = " + ExeStart.DDman.nMitarb.ToString();
            DefaultQueryInfo = new TableQueryInfo("mitarb", string.Empty, _records, "mitarbka, kokatma",
                                            dnJoin.LeftJoin_Mitarb_Mitarbka,
                                            dnJoin.LeftJoin_Mitarb_Kokatma);
            DefaultOrderBy = "mitarb.maname";

            RecordDefinitions = new Dictionary<string, SearchRecordDefinition>() {
                {"manummer",    new SearchRecordDefinition("mitarb") },
                {"maname",      new SearchRecordDefinition("mitarb") },
                {"kkkat",       new SearchRecordDefinition("mitarb") }
            };

            // A blank kkkat search field adds the condition kklfdnr = 0. When a category is
            // entered, this returns an empty string and adds nothing.
            WhereAddition = (row) => string.IsNullOrWhiteSpace(row.Field<string>("kkkat")) ? "kklfdnr = 0" : string.Empty;
        }
    }

    #region DDRSuSuar

    /// <summary>
    /// Declares no members of its own, so every search setting comes from DDRSu000.
    /// </summary>
    internal class DDRSuSuar : DDRSu000
    {
        /// <summary>
        /// Initialisiert eine Instanz der Artikelernnummer-Suchklasse.
        /// </summary>
        public DDRSuSuar() : base() { }
    }
    #endregion

    #region DDRSuSuin
    /// <summary>
    /// Searches the inter table with its inner-joined address. TableSelector adds adresspa rows
    /// under marker T and interka categories under marker K.
    /// </summary>
    internal sealed class DDRSuSuin : DDRSu000
    {
        private const string Ansprechpartner = "T";
        private const string Kategorie = "K";
        /// <summary>
        /// Mirrors the kunden column list, but supplies NULL, blank or 0 constants for kdletztbew,
        /// kdkz, kdliefsp, kddsgvo, kdadvdokidnr and kddsedokidnr. The kunden list reads these from
        /// the table itself.
        /// </summary>
        private readonly string _ansRecords = "kdnummer, kdbem, kdhin, kdmankey, adname2, adname1, adname3, adlandkz, adplz, adort, adstrasse, adhausnr, addsgvo, adbstkz, cast(NULL as datetime) as kdletztbew, ' ' as kdkz, 0 as kdliefsp, 0 as kddsgvo, 0 as kdadvdokidnr, 0 as kddsedokidnr";
        private readonly string _ansprRecords = "palfdnr, patelefon1, patelefon2, patelefon3, patelefon4, pafax, paname1, paname2, paname3, patelint1, patelint2, patelint3, patelint4, pafaxint, paemail, paobname";

        public DDRSuSuin() : base()
        {
            ShortName = "KD";
            DefaultQueryInfo = new TableQueryInfo("inter", DDRSu000.Default, _ansRecords, "adressen", dnJoin.InnerJoin_Inter_Adressen);
            DefaultOrderBy = "adname2";
            ClientWhere = "kdmankey = " + ExeStart.DDman.cKunden;

            // The interka joins are written inline here. The kokatkd join is restricted to
            // category client nKatKunden, and isnull pads a missing category text to 30 spaces.
            List<TableQueryInfo> tableQueryInfo = new List<TableQueryInfo>
            {
                new TableQueryInfo("adresspa", Ansprechpartner, _ansprRecords, string.Empty, dnJoin.InnerJoin_Adressen_Adresspa),
                new TableQueryInfo("interka", Kategorie, "interka.kkkat, isnull(kokatkd.katext, space(30)) as katext", "kokatkd",
                                    "left JOIN interka WITH(NOLOCK) ON inter.kdnummer = interka.kknummer",
                                    "left join kokatkd WITH(NOLOCK) on kakat = kkkat AND kamankey = " + ExeStart.DDman.nKatKunden.ToString())
            };

            TableSelector = tableQueryInfo;

            // DefaultOrderBy must already be set at this point, because the address entries
            // concatenate it now. adlandkz, adplz and adort therefore sort by "adplz, adname2".
            RecordDefinitions = new Dictionary<string, SearchRecordDefinition>() {
                {"kdnummer",    new SearchRecordDefinition("inter") },
                {"kdbnummer",   new SearchRecordDefinition("inter") },
                {"adname1",     new SearchRecordDefinition("adressen") },
                {"adname2",     new SearchRecordDefinition("adressen") },
                {"adname3",     new SearchRecordDefinition("adressen") },
                {"adstrasse",   new SearchRecordDefinition("adressen", orderBy: "adstrasse") },
                {"adlandkz", new SearchRecordDefinition("adressen", orderBy: "adplz, " + DefaultOrderBy) },
                {"adplz",    new SearchRecordDefinition("adressen", orderBy: "adplz, " + DefaultOrderBy) },
                {"adort",    new SearchRecordDefinition("adressen", orderBy: "adplz, " + DefaultOrderBy) },
                {"paname1",     new SearchRecordDefinition("adresspa", orderBy: "paname1") },
                {"paname2",     new SearchRecordDefinition("adresspa", orderBy: "paname2") },
                {"paname3",     new SearchRecordDefinition("adresspa", orderBy: "paname3") },
                {"pafaxint",    new SearchRecordDefinition("adresspa", orderBy: "pafaxint") },
                {"patelint1",   new SearchRecordDefinition("adresspa", whereQuery: GetTelWhere) },
                {"paemail",     new SearchRecordDefinition("adresspa") },
                {"kkkat",       new SearchRecordDefinition("interka") }
            };
        }

        /// <summary>
        /// Builds the telephone filter. A first SqlWhere call on patelint1 only tests whether the
        /// entered value yields a condition at all. If it does, the same value is matched with
        /// lctrim against patelint1 to patelint4, and the four parts are ORed inside parentheses,
        /// as in "(c1 OR c2 OR c3 OR c4)". A blank first result is returned unchanged.
        /// </summary>
        private string GetTelWhere(DataRow row)
        {
            string value = row.Field<string>("patelint1");
            string sqlWhere = SqlFuncString.SqlWhere(value, "patelint1");

            if (!string.IsNullOrWhiteSpace(sqlWhere))
            {
                sqlWhere = "(" + SqlFuncString.SqlWhere(value, "patelint1", lctrim: true);
                sqlWhere += " OR " + SqlFuncString.SqlWhere(value, "patelint2", lctrim: true);
                sqlWhere += " OR " + SqlFuncString.SqlWhere(value, "patelint3", lctrim: true);
                sqlWhere += " OR " + SqlFuncString.SqlWhere(value, "patelint4", lctrim: true);
                sqlWhere += ")";
            }

            return sqlWhere;
        }
    }
    #endregion

    #region DDRSuSukd
    /// <summary>
    /// Searches kunden in client nKunden with the inner-joined address. TableSelector adds adresspa
    /// (marker T), kundenka categories (K), adressb account columns (Bank + IBan, that is "BI"),
    /// and kundssp and kundaut. The last two have an empty column list and contribute only their
    /// joins.
    /// </summary>
    internal sealed class DDRSuSukd : DDRSu000
    {
        private const string Ansprechpartner = "T";
        private const string Kategorie = "K";
        private const string Bank = "B";
        private const string IBan = "I";

        private readonly string _kdRecords = "kdnummer, kdbem, kdhin, kdmankey, adname2, adname1, adname3, adlandkz, adplz, adort, adstrasse, adhausnr, addsgvo, adbstkz, kdletztbew, kdkz, kdliefsp, kddsgvo, kdadvdokidnr, kddsedokidnr, kdfactornr";
        private readonly string _ansprRecords = "palfdnr, patelefon1, patelefon2, patelefon3, patelefon4, pafax, paname1, paname2, paname3, patelint1, patelint2, patelint3, patelint4, pafaxint, paemail, paobname";

        public DDRSuSukd() : base()
        {
            ShortName = "KD";
            DefaultQueryInfo = new TableQueryInfo("kunden", DDRSu000.Default, _kdRecords, "adressen", dnJoin.InnerJoin_Kunden_Adressen);
            DefaultOrderBy = "adname2";
            ClientWhere = "kdmankey = " + ExeStart.DDman.nKunden.ToString();

            List<TableQueryInfo> tableQueryInfo = new List<TableQueryInfo>
            {
                new TableQueryInfo("adresspa", Ansprechpartner, _ansprRecords, string.Empty, dnJoin.InnerJoin_Adressen_Adresspa),
                new TableQueryInfo("kundenka", Kategorie, "kkkat, ISNULL(katext, '') as katext", "kokatkd", dnJoin.InnerJoin_Kunden_Kundenka, dnJoin.LeftJoin_Kundenka_Kokatkd),
                new TableQueryInfo("adressb", Bank + IBan, "abkonto, abiban", string.Empty, dnJoin.InnerJoin_Kunden_Adressb),
                new TableQueryInfo("kundssp", DDRSu000.Default, string.Empty, string.Empty, dnJoin.InnerJoin_Kunden_Kundssp),
                new TableQueryInfo("kundaut", DDRSu000.Default, string.Empty, string.Empty, dnJoin.InnerJoin_Kunden_Kundaut)
            };

            TableSelector = tableQueryInfo;

            // xmitanschriften is marked withoutLogic and is evaluated in CorrectSqlSearch instead.
            // xnuraktuelle gets its condition from GetOnlyUpToDateCustomerFilter; ksauto and
            // ksspez search through the kundaut and kundssp joins.
            RecordDefinitions = new Dictionary<string, SearchRecordDefinition>() {
                {"kdnummer",    new SearchRecordDefinition("kunden") },
                {"kdbnummer",   new SearchRecordDefinition("kunden") },
                {"kdgesber",    new SearchRecordDefinition("kunden") },
                {"kdkz",        new SearchRecordDefinition("kunden") },
                {"kdkoopnr",    new SearchRecordDefinition("kunden") },
                {"kdfactornr",  new SearchRecordDefinition("kunden") },
                {"kdgebiet",    new SearchRecordDefinition("kunden") },
                {"xmitanschriften", new SearchRecordDefinition("kunden", withoutLogic: true) },
                {"xnuraktuelle",    new SearchRecordDefinition("kunden", whereQuery: GetOnlyUpToDateCustomerFilter) },
                {"xnichtaktiv", new SearchRecordDefinition("kunden", "kdarchiv") },
                {"adname1",     new SearchRecordDefinition("adressen") },
                {"adname2",     new SearchRecordDefinition("adressen") },
                {"adname3",     new SearchRecordDefinition("adressen") },
                {"adstrasse",   new SearchRecordDefinition("adressen") },
                {"adlandkz",    new SearchRecordDefinition("adressen") },
                {"adplz",       new SearchRecordDefinition("adressen") },
                {"adort",       new SearchRecordDefinition("adressen") },
                {"paname1",     new SearchRecordDefinition("adresspa") },
                {"paname2",     new SearchRecordDefinition("adresspa") },
                {"paname3",     new SearchRecordDefinition("adresspa") },
                {"patelint1",   new SearchRecordDefinition("adresspa") },
                {"pafaxint",    new SearchRecordDefinition("adresspa") },
                {"paemail",     new SearchRecordDefinition("adresspa") },
                {"paobname",    new SearchRecordDefinition("adresspa") },
                {"abkonto",     new SearchRecordDefinition("adressb") },
                {"abiban",      new SearchRecordDefinition("adressb") },
                {"kkkat",       new SearchRecordDefinition("kundenka") },
                {"ksauto",      new SearchRecordDefinition("kundaut") },
                {"ksspez",      new SearchRecordDefinition("kundssp") }
            };
        }

        /// <summary>
        /// Liefert den SQL-String zur Prüfung, ob ein Kunde vorhanden ist.
        /// </summary>
        /// <param name="id">Die Kundennummer.</param>
        /// <returns>Den SQL-String.</returns>
        protected override string GetEvaluationSqlString(int id)
        {
            // Reads one kunden row by number within client nKunden. The address join is inner, so
            // a customer without an adressen row returns no row.
            string sql = string.Format(@"
SELECT kdnummer, adname2
FROM kunden WITH(NOLOCK)
{0}
WHERE kdnummer = {1} AND kdmankey = {2}", DDTabJoin.InnerJoin_Kunden_Adressen,
             SqlFuncString.CharExp(id), ExeStart.DDman.nKunden);

            return sql;
        }
        /// <summary>
        /// Returns a condition only when xnuraktuelle is checked. kdletztbew must be on or after
        /// the date 365 days before the current clock time, or adname2 must equal the firm's own
        /// ADNAME2; both values are formatted by CharExp with false. An unchecked box yields null.
        /// </summary>
        private string GetOnlyUpToDateCustomerFilter(DataRow row)
        {
            if (row.Field<bool>("xnuraktuelle"))
            {
                string date = SqlFuncString.CharExp(DateTime.Now.AddDays(-365), false);
                return "(kdletztbew >= " + date + " OR adname2 = " + SqlFuncString.CharExp(ExeStart.DDfimand.ADNAME2, false) + ")";
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// When xmitanschriften is checked, rewrites the finished statement into a UNION.
        /// Everything from "ORDER BY" onward is cut off, and a second SELECT with the same fields,
        /// WHERE and modified joins is appended. The ORDER BY is then re-added once at the end, so
        /// it sorts the combined result. The statement must contain "ORDER BY", otherwise IndexOf
        /// returns -1 and Substring throws. An unchecked box leaves sql untouched.
        /// </summary>
        protected override void CorrectSqlSearch(ref string sql, DataRow searchRow, string where, string fields, IEnumerable<string> joins, string orderByColumns)
        {
            if (searchRow.Field<bool>("xmitanschriften"))
            {
                // In the second SELECT the address is reached through kundenan instead of the
                // customer's own address column. Every kunden.kdadnummer becomes
                // kundenan.kradnummer, and the kundenan left join is inserted before each "INNER
                // JOIN adressen" so the alias exists when adressen is joined. Both replacements
                // are plain text matches and depend on the exact spelling of the join strings.
                string modJoins = string.Join(Environment.NewLine, joins)
                                        .Replace("kunden.kdadnummer", "kundenan.kradnummer")
                                        .Replace("INNER JOIN adressen", dnJoin.LeftJoin_Kunden_Kundenan + " INNER JOIN adressen");
                sql = sql.Substring(0, sql.IndexOf("ORDER BY"));
                // UNION without ALL removes rows that appear identically in both halves.
                sql += " UNION SELECT " + fields +
                        " FROM " + DefaultQueryInfo.TableName + " WITH(NOLOCK) " + modJoins +

                        " WHERE " + where +

                        " ORDER BY " + orderByColumns;
            }
        }
    }
    #endregion

    #region DDRSuSule
    /// <summary>
    /// Searches ael rows of type L in client cAel with the joined aelek, aelpwah, aelpprs, aelka,
    /// kokatar and katppar tables. It also joins the language table when _wsdateninsprache is set.
    /// </summary>
    internal sealed class DDRSuSule : DDRSu000
    {
        /// <summary>
        /// This is a field initializer, so it runs before the constructor body and reads
        /// _wsdateninsprache at that time. With a language set, arerwben and arben come from
        /// asperwben and aspben, falling back through ISNULL to the base columns when no language
        /// row matches.
        /// </summary>
        private readonly string _leRecords = @"artyp, aranummer, arleanz, aridnr, awkeinrund, armwstsatz, ardez, ISNULL(katext, '') AS katext, aeekpreis, aeekpreis2, aeekpr2p, aeekpr2t, aeekpreis3, kaek2proz, kklfdnr, argruppe, " +
                    (!string.IsNullOrWhiteSpace(ExeStart.DDws._wsdateninsprache) ? "ISNULL(asperwben, arerwben) AS arerwben, ISNULL(aspben, arben) AS arben" : "arerwben, arben");

        public DDRSuSule() : base()
        {
            PresetClassification = fenvoBex.Models.PresetColumnTypeClassification.Ael;
            ShortName = "LE";

            // The aelpprs join is narrowed to the standard sales price id, and the katppar join to
            // akpid 1.
            List<string> tableQueryInfo = new List<string>
            {
                dnJoin.LeftJoin_Ael_Aelek
                , dnJoin.LeftJoin_Ael_AelpWah
                , dnJoin.LeftJoin_Aelpwah_Aelpprs + " AND anpid = " + fenvoBex.Global.StandardVerkaufsPreisId.Value.ToString()
                , dnJoin.InnerJoin_Ael_Aelka
                , dnJoin.LeftJoin_Aelka_Kokatar
                , dnJoin.LeftJoin_Kokatar_Katppar + " AND akpid = 1"
            };

            // The language join is added under the same condition that selects the ISNULL columns
            // and the aspben sort, so those references always have their table.
            if (!string.IsNullOrWhiteSpace(ExeStart.DDws._wsdateninsprache))
            {
                tableQueryInfo.Add(dnJoin.LeftJoin_Ael_Aelsprach);
            }

            DefaultQueryInfo = new TableQueryInfo("ael", DDRSu000.Default, _leRecords,
                                    "aelek,aelpwah,aelpprs,aelka,kokatar,katppar", tableQueryInfo.ToArray());
            DefaultOrderBy = (!string.IsNullOrWhiteSpace(ExeStart.DDws._wsdateninsprache) ? "aspben" : "ael.arben");
            ClientWhere = "artyp = 'L' AND armankey = " + ExeStart.DDman.cAel;

            List<TableQueryInfo> tableSelector = new List<TableQueryInfo>
            {
                new TableQueryInfo("kdartnum", DDRSu000.Default, string.Empty, string.Empty, dnJoin.LeftJoin_Ael_Kdartnum)
            };

            TableSelector = tableSelector;

            // arben is searched in aspben when a language is set, and in arben otherwise. kkkat
            // matches aelka.kkkat and also requires aelka.kklfdnr = 0. kakdartnr searches through
            // the kdartnum join from TableSelector.
            RecordDefinitions = new Dictionary<string, SearchRecordDefinition>() {
                {"aranummer",   new SearchRecordDefinition("ael", orderBy: "ael.aranummer") },
                {"arben",       new SearchRecordDefinition("ael", whereQuery: (row) => SqlFuncString.SqlWhere(row.Field<string>("arben"), !string.IsNullOrWhiteSpace(ExeStart.DDws._wsdateninsprache) ? "aspben" : "arben", lctrim: true)) },
                {"kkkat",       new SearchRecordDefinition("ael", whereQuery: (row) => SqlFuncString.SqlWhere(row.Field<string>("kkkat"), "aelka.kkkat", lctrim: true) + " AND aelka.kklfdnr = 0") },
                {"kkkat2",      new SearchRecordDefinition("ael") },
                {"kkkat3",      new SearchRecordDefinition("ael") },
                {"argesber",    new SearchRecordDefinition("ael") },
                {"kakdartnr",   new SearchRecordDefinition("kdartnum") },
                {"xnichtaktiv", new SearchRecordDefinition("ael", "arnoaktiv") }
            };
        }

        /// <summary>
        /// Initialisiert verschiedene Parameter.
        /// </summary>
        public override void InitializeParameters()
        {
            base.InitializeParameters();
        }
    }
    #endregion

    #region DDRSuSulf
    /// <summary>
    /// Searches lief rows in client nLief with a left-joined address. TableSelector adds adresspa
    /// (T) and liefka categories with kokatlf texts (K). The structure matches the inter search,
    /// but without the constant placeholder columns.
    /// </summary>
    internal sealed class DDRSuSulf : DDRSu000
    {
        private const string Ansprechpartner = "T";
        private const string Kategorie = "K";

        private readonly string _liefRecords = "lfnummer, lfmankey, lfdsgvo, lfadvdokidnr, lfdsedokidnr, lfkreditdt, adname2, adname1, adname3, adlandkz, adplz, adort, adstrasse, adhausnr, addsgvo, adbstkz";
        private readonly string _ansprRecords = "palfdnr, patelefon1, patelefon2, patelefon3, patelefon4, pafax, paname1, paname2, paname3, patelint1, patelint2, patelint3, patelint4, pafaxint, paemail";

        public DDRSuSulf() : base()
        {
            ShortName = "LF";
            DefaultQueryInfo = new TableQueryInfo("lief", DDRSu000.Default, _liefRecords, "adressen", dnJoin.LeftJoin_Lief_Adressen);
            DefaultOrderBy = "adname2";
            ClientWhere = "lfmankey = " + ExeStart.DDman.nLief.ToString();

            List<TableQueryInfo> tableQueryInfo = new List<TableQueryInfo>
            {
                new TableQueryInfo("adresspa", Ansprechpartner, _ansprRecords, string.Empty,  dnJoin.InnerJoin_Adressen_Adresspa),
                new TableQueryInfo("liefka", Kategorie, "liefka.kkkat, ISNULL(katext, '') AS katext", "kokatlf", dnJoin.InnerJoin_Lief_Liefka, dnJoin.LeftJoin_Liefka_Kokatlf)
            };

            TableSelector = tableQueryInfo;

            // patelint1 uses GetTelWhere and sorts by patelint1. The address entries evaluate
            // DefaultOrderBy here, giving "adplz, adname2".
            RecordDefinitions = new Dictionary<string, SearchRecordDefinition>()
            {
                {"lfnummer",    new SearchRecordDefinition("lief") },
                {"lfbnummer",   new SearchRecordDefinition("lief") },
                {"lfgesber",    new SearchRecordDefinition("lief") },
                {"xnichtaktiv", new SearchRecordDefinition("lief", "lfarchiv") },
                {"adname1",     new SearchRecordDefinition("adressen") },
                {"adname2",     new SearchRecordDefinition("adressen") },
                {"adname3",     new SearchRecordDefinition("adressen") },
                {"adstrasse",   new SearchRecordDefinition("adressen", orderBy: "adstrasse") },
                {"adlandkz",    new SearchRecordDefinition("adressen", orderBy: "adplz, " + DefaultOrderBy) },
                {"adplz",       new SearchRecordDefinition("adressen", orderBy: "adplz, " + DefaultOrderBy) },
                {"adort",       new SearchRecordDefinition("adressen", orderBy: "adplz, " + DefaultOrderBy) },
                {"paname1",     new SearchRecordDefinition("adresspa", orderBy: "paname1") },
                {"paname2",     new SearchRecordDefinition("adresspa", orderBy: "paname2") },
                {"paname3",     new SearchRecordDefinition("adresspa", orderBy: "paname3") },
                {"pafaxint",    new SearchRecordDefinition("adresspa", orderBy: "pafaxint") },
                {"patelint1",   new SearchRecordDefinition("adresspa", whereQuery: GetTelWhere, orderBy: "patelint1") },
                {"paemail",     new SearchRecordDefinition("adresspa") },
                {"kkkat",       new SearchRecordDefinition("liefka") }
            };
        }

        /// <summary>
        /// Liefert den SQL-String zur Prüfung, ob ein Lieferant vorhanden ist.
        /// </summary>
        /// <param name="id">Die Lieferantennummer.</param>
        /// <returns>Den SQL-String.</returns>
        protected override string GetEvaluationSqlString(int id)
        {
            // The search itself left-joins adressen, but this lookup uses an inner join, so a lief
            // row without an address yields no row.
            string sql = string.Format(@"
SELECT lfnummer, lfmankey, adname2
FROM lief WITH(NOLOCK)
{0}
WHERE lfnummer = {1} AND lfmankey = {2}", DDTabJoin.InnerJoin_Lief_Adressen,
              SqlFuncString.CharExp(id), ExeStart.DDman.nLief);

            return sql;
        }

        /// <summary>
        /// Same logic as the inter search's telephone filter. The initial patelint1 test decides
        /// whether the four ORed lctrim conditions on patelint1 to patelint4 are built.
        /// </summary>
        private string GetTelWhere(DataRow row)
        {
            string value = row.Field<string>("patelint1");
            string sqlWhere = SqlFuncString.SqlWhere(value, "patelint1");

            if (!string.IsNullOrWhiteSpace(sqlWhere))
            {
                sqlWhere = "(" + SqlFuncString.SqlWhere(value, "patelint1", lctrim: true);
                sqlWhere += " OR " + SqlFuncString.SqlWhere(value, "patelint2", lctrim: true);
                sqlWhere += " OR " + SqlFuncString.SqlWhere(value, "patelint3", lctrim: true);
                sqlWhere += " OR " + SqlFuncString.SqlWhere(value, "patelint4", lctrim: true);
                sqlWhere += ")";
            }

            return sqlWhere;
        }
    }
    #endregion

    #region DDRSuSubank
    /// <summary>
    /// Searches adressb rows sorted by ablfdnr, with no joins and an empty marker that
    /// TableQueryInfo stores as STD. The abnummer filter is set in InitializeParameters, not in the
    /// constructor.
    /// </summary>
    internal sealed class DDRSuSubank : DDRSu000
    {
        private readonly string _records = "ablfdnr, abblz, abbank, abkonto, abzweck, absnrletzt, abiban, abswift, abci, abpaypal";

        public DDRSuSubank() : base()
        {
            DefaultQueryInfo = new TableQueryInfo("adressb", string.Empty, _records, string.Empty);
            DefaultOrderBy = "ablfdnr";

            RecordDefinitions = new Dictionary<string, SearchRecordDefinition>()
            {
                {"ablfdnr",   new SearchRecordDefinition("adressb") },
                {"abblz",     new SearchRecordDefinition("adressb") },
                {"abiban",    new SearchRecordDefinition("adressb") },
                {"abkonto",   new SearchRecordDefinition("adressb") },
                {"abswift",   new SearchRecordDefinition("adressb") },
                {"abbank",    new SearchRecordDefinition("adressb", orderBy: "abbank") },
                {"abzweck",    new SearchRecordDefinition("adressb") }
            };
        }

        /// <summary>
        /// Chooses the abnummer filter. An int "adnummer" parameter is used when present and
        /// non-zero. A null Parameters, a missing key, a non-int value or 0 all fall back to
        /// FMADNUMMER. For example, adnummer 1200 gives "abnummer = " plus CharExp(1200). The
        /// lambda captures the chosen number, so WhereAddition exists only after this method has
        /// run.
        /// </summary>
        public override void InitializeParameters()
        {
            int adNummer = 0;

            if (Parameters?.ContainsKey("adnummer") == true && Parameters["adnummer"] is int value)
            {
                adNummer = value;
            }

            if (adNummer == 0)
            {
                adNummer = ExeStart.DDfimand.FMADNUMMER;
            }

            WhereAddition = (row) => $"abnummer = {SqlFuncString.CharExp(adNummer)}";
        }
    }
    #endregion

    #region DDRSuSupr
    /// <summary>
    /// Searches prl rows sorted by prben. It returns all prl columns, plus prerwben under the alias
    /// arerwben and the computed xArtNr.
    /// </summary>
    internal sealed class DDRSuSupr : DDRSu000
    {
        public DDRSuSupr() : base()
        {
            PresetClassification = fenvoBex.Models.PresetColumnTypeClassification.PrlAel;
            // ArtikelNummer is read here, so the client numbers inside its subquery are fixed when
            // the instance is built.
            DefaultQueryInfo = new TableQueryInfo("prl", Default, "*, prerwben as arerwben, " + ArtikelNummer, "ael");
            DefaultOrderBy = "prben";

            RecordDefinitions = new Dictionary<string, SearchRecordDefinition>() {
                {"prherstnr",   new SearchRecordDefinition("prl", orderBy: "prherstnr") },
                {"prben",       new SearchRecordDefinition("prl") },
                {"prbestnr",    new SearchRecordDefinition("prl") },
                {"preancode",   new SearchRecordDefinition("prl") },
                {"prdistrib",   new SearchRecordDefinition("prl") },
                {"prkatalnr",   new SearchRecordDefinition("prl") },
                {"prherst",     new SearchRecordDefinition("prl") },
                {"prkat1",      new SearchRecordDefinition("prl", whereQuery: GetKategorieWhere) }
            };
        }
        /// <summary>
        /// Correlated subquery for xArtNr. It looks in client nAel for an ael row whose aellief row
        /// points to a lief row in client nLief, matching albestnr to prbestnr, lfdistrib to
        /// prdistrib and arherstnr to prherstnr. It returns artyp + aranummer of the TOP 1 row, or
        /// an empty string through ISNULL when nothing matches.
        /// </summary>
        private string ArtikelNummer
        {
            get => $@"
ISNULL((SELECT TOP 1 artyp + aranummer FROM ael WITH(NOLOCK)
INNER JOIN aellief WITH(NOLOCK) ON alidnr = aridnr 
INNER JOIN LIEF WITH(NOLOCK) ON allnummer = lfnummer AND lfmankey = {ExeStart.DDman.nLief}
WHERE albestnr = prbestnr AND lfdistrib = prdistrib AND arherstnr = prherstnr
AND armankey = {ExeStart.DDman.nAel}), '') AS xArtNr";
        }
        /// <summary>
        /// When prkat1 is "*", no category filter is applied. Otherwise the prkat1 value may match
        /// any of prkat1, prkat2 or prkat3.
        /// </summary>
        private string GetKategorieWhere(DataRow row)
        {
            // The asterisk test uses GetStringAllTrimmed, while the three SqlWhere calls receive
            // the raw Field value with lctrim.
            return row.GetStringAllTrimmed("prkat1") != "*" ?
                @"(
" + SqlFuncString.SqlWhere(row.Field<string>("prkat1"), "prkat1", lctrim: true) + @" OR
" + SqlFuncString.SqlWhere(row.Field<string>("prkat1"), "prkat2", lctrim: true) + @" OR
" + SqlFuncString.SqlWhere(row.Field<string>("prkat1"), "prkat3", lctrim: true) + ")" : string.Empty;
        }
    }
    #endregion
}
