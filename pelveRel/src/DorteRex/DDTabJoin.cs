/*
 * Supplies ready-made SQL JOIN clauses as strings that callers append after a FROM clause to link
 * one table to another. Almost all are get-only static properties. Their initializers run once,
 * during type initialization, so any DDman, DDws or DDve value concatenated into them is read then
 * and not on later accesses. LeftJoin_HdMain_Kobea_HdLeiter is the one property that can be
 * reassigned, and the two expression-bodied members rebuild their text on every call. Most clauses
 * use unqualified column names, so the table a join hangs on, and any table it names explicitly,
 * must already be in the query before the clause is appended.
 */
using System.Data.SqlTypes;
using ExeStart;

namespace pelveRel.DorteRex
{
    /// <summary>
    /// Each property name reads Kind_From_To: the table before the kind is the one already in the
    /// query and the last is the table being joined. INNER variants drop base rows without a match.
    /// LEFT variants keep them and fill the joined columns with NULL. Every clause carries the SQL
    /// Server NOLOCK table hint, so the joined table is read without taking shared locks.
    /// </summary>
    internal static class DDTabJoin
    {
        #region LeftJoin/InnerJoin

        /// <summary>
        /// Rebuilt on every call because the article number is a parameter. The int is interpolated
        /// as plain digits, so artikelId 42 yields "... ON ammkz = kmmkz AND ammidnr = 42". kmmkz
        /// must come from a komerk table that is already joined.
        /// </summary>
        internal static string LeftJoin_Komerk_Aelmerk(int artikelId) => $@"LEFT JOIN aelmerk WITH(NOLOCK) ON ammkz = kmmkz AND ammidnr = {artikelId}";

        /// <summary>
        /// Shared ON tail for both Aelka-to-kokatar joins. It starts with a space so that appending
        /// it to "INNER JOIN kokatar " still separates the tokens. Being expression-bodied, it is
        /// evaluated when those initializers read it, so its position in the class does not matter
        /// to them.
        /// </summary>
        private static string AelKoakatarJoinWhere => $@" WITH(NOLOCK) ON kokatar.kakat = kkkat and kokatar.kamankey = {DDman.nKatArtikel}";

        #region Kunden
        /// <summary>
        /// Inner form: customers whose kdadnummer has no adressen row are removed from the result.
        /// The LEFT form below keeps them, with NULL address columns.
        /// </summary>
        internal static string InnerJoin_Kunden_Adressen { get; } = @"INNER JOIN adressen WITH(NOLOCK) ON kunden.kdadnummer = adressen.adnummer";
        internal static string LeftJoin_Kunden_Adressen { get; } = @"LEFT JOIN adressen WITH(NOLOCK) ON kunden.kdadnummer = adressen.adnummer";
        /// <summary>
        /// kunden2 matches on number and mankey together, so a customer row pairs only with the
        /// kunden2 row of the same key combination.
        /// </summary>
        internal static string LeftJoin_Kunden_Kunden2 { get; } = @"LEFT JOIN kunden2 WITH(NOLOCK) ON kunden.kdnummer = kunden2.kunummer and kunden.kdmankey = kunden2.kumankey";
        internal static string LeftJoin_Kunden_kokoop { get; } = @"LEFT JOIN kokoop WITH(NOLOCK) ON kdkoopkz = kookz";
        internal static string InnerJoin_Kunden_Adresspa { get; } = @"INNER JOIN adresspa WITH(NOLOCK) ON adnummer = panummer";
        internal static string InnerJoin_Kunden_Kundenan { get; } = @"INNER JOIN kundenan WITH(NOLOCK) ON krnummer = kdnummer AND krmankey = kdmankey";
        internal static string LeftJoin_Kunden_Kundenan { get; } = @"LEFT JOIN kundenan WITH(NOLOCK) ON kdnummer = krnummer AND kdmankey = krmankey";
        /// <summary>
        /// The kklfdnr = 0 test sits in the ON clause, so it limits which kundenka rows can match.
        /// Customers with no such row still appear, with NULL kundenka columns.
        /// </summary>
        internal static string LeftJoin_Kunden_Kundenka { get; } = @"LEFT JOIN kundenka WITH(NOLOCK) ON kknummer = kdnummer AND kkmankey = kdmankey AND kklfdnr = 0";
        /// <summary>
        /// Unlike the LEFT form above, this one has no kklfdnr filter. A customer with several
        /// kundenka rows therefore appears once per row.
        /// </summary>
        internal static string InnerJoin_Kunden_Kundenka { get; } = @"INNER JOIN kundenka WITH(NOLOCK) ON kkmankey = kdmankey AND kknummer = kdnummer";
        internal static string InnerJoin_Kunden_Adressb { get; } = @"INNER JOIN adressb WITH(NOLOCK) ON abnummer = kdadnummer";
        internal static string InnerJoin_Kunden_Kundssp { get; } = @"INNER JOIN kundssp WITH(NOLOCK) ON kundssp.kskdnummer = kdnummer AND kundssp.ksmankey = kdmankey";
        internal static string InnerJoin_Kunden_Kundaut { get; } = @"INNER JOIN kundaut WITH(NOLOCK) ON kundaut.kskdnummer = kdnummer AND kundaut.ksmankey = kdmankey";
        /// <summary>
        /// The mankey value is concatenated in at type initialization. gftyp = 'K' keeps only
        /// grafik rows of that type, so the same gfidnr used with type 'L' by the Lief join cannot
        /// match here.
        /// </summary>
        internal static string LeftJoin_Kunden_Grafik { get; } = @"LEFT JOIN grafik WITH(NOLOCK) ON gfidnr = kdnummer AND gftyp = 'K' AND gfmankey = " + DDman.nAktiverMandant;
        /// <summary>
        /// No quotes surround the appended value, so it is compared as a bare SQL value, whereas
        /// some other clauses wrap theirs in single quotes.
        /// </summary>
        internal static string LeftJoin_Kunden_Kobea { get; } = @"LEFT JOIN kobea WITH(NOLOCK) ON kdbnummer = kobnummer and kobmankey = " + DDman.nBearbeiter;
        #endregion
        #region Kundenka 
        /// <summary>
        /// Expects kundenka, which supplies kkkat, to be joined already, for example through a
        /// Kunden_Kundenka clause.
        /// </summary>
        internal static string LeftJoin_Kundenka_Kokatkd { get; } = @"LEFT JOIN kokatkd WITH(NOLOCK) ON kakat = kkkat and kamankey = " + DDman.nKatKunden;
        #endregion
        #region Kundenan
        internal static string InnerJoin_Kundenan_Adressen { get; } = @"INNER JOIN adressen WITH(NOLOCK) ON kundenan.kradnummer = adressen.adnummer";
        internal static string InnerJoin_Kundenan_Adresspa { get; } = @"INNER JOIN adresspa WITH(NOLOCK) ON adnummer = panummer";
        internal static string LeftJoin_Kundenan_Adressen { get; } = @"LEFT JOIN adressen WITH(NOLOCK) ON kradnummer = adnummer";
        #endregion
        #region Lief
        internal static string InnerJoin_Lief_Adressen { get; } = @"INNER JOIN adressen WITH(NOLOCK) ON lief.lfadnummer = adressen.adnummer";
        internal static string LeftJoin_Lief_Adressen { get; } = @"LEFT JOIN adressen WITH(NOLOCK) ON lief.lfadnummer = adressen.adnummer";
        /// <summary>Adressenkennzeichnung für den Rma-Datensatz.
        /// IMMER mit Tabelle 'xRma' als 'lief'-Datensatz.
        /// </summary>
        internal static string LeftJoin_Lief_Adressen_Rma { get; } = @"LEFT JOIN adressen AS xRmaAd WITH(NOLOCK) ON xRma.lfadnummer = xRmaAd.adnummer";
        /// <summary>
        /// liefka is matched on both number and mankey of the lief row.
        /// </summary>
        internal static string InnerJoin_Lief_Liefka { get; } = @"INNER JOIN liefka WITH(NOLOCK) ON kknummer = lfnummer AND kkmankey = lfmankey";
        internal static string LeftJoin_Lief_Grafik { get; } = $@"LEFT JOIN grafik WITH(NOLOCK) ON gfidnr = lfnummer AND gftyp = 'L' AND gfmankey = {DDman.nAktiverMandant}";
        #endregion
        #region Liefan
        internal static string InnerJoin_Liefan_Adressen { get; } = @"INNER JOIN adressen WITH (NOLOCK) ON liefan.laadnummer = adressen.adnummer";
        internal static string LeftJoin_Liefan_Adressen { get; } = @"LEFT JOIN adressen WITH(NOLOCK) ON laadnummer = adnummer";
        #endregion
        #region Liefka
        /// <summary>
        /// The value is placed between single quotes, so SQL compares kamankey with a string
        /// literal built from it.
        /// </summary>
        internal static string LeftJoin_Liefka_Kokatlf { get; } = @"LEFT JOIN kokatlf WITH(NOLOCK) ON kakat = kkkat AND kamankey = '" + DDman.nKatLieferanten + "'";
        #endregion
        #region Ael
        /// <summary>
        /// The language literal comes from SqlFuncString.CharExp, while the Kokatael and Komerk
        /// language joins further down put DDws._wsdateninsprache between quotes themselves.
        /// </summary>
        internal static string LeftJoin_Ael_Aelsprach { get; } = @"LEFT JOIN aelsprach WITH(NOLOCK) ON aspidnr = aridnr and aspsprach = " + SqlFuncString.CharExp(DDws._wsdateninsprache, false);
        /// <summary>
        /// The LEFT form restricts aelek by mankey. The INNER form below does not, so it matches
        /// aelek rows under every mankey and removes articles that have none.
        /// </summary>
        internal static string LeftJoin_Ael_Aelek { get; } = @"LEFT JOIN aelek WITH(NOLOCK) ON aeidnr = aridnr and aemankey = " + DDman.nAktiverMandant;
        internal static string InnerJoin_Ael_Aelek { get; } = @"INNER JOIN aelek WITH(NOLOCK) ON aeidnr = aridnr";
        /// <summary>
        /// kdartnum is qualified here, and kamankey is tied to the value captured at type
        /// initialization.
        /// </summary>
        internal static string LeftJoin_Ael_Kdartnum { get; } = @"LEFT JOIN kdartnum WITH(NOLOCK) ON ael.aridnr = kdartnum.kaaridnr AND kdartnum.kamankey = " + DDman.nKunden;
        /// <summary>
        /// The stock rows are restricted by a mankey fixed when the class initializes. With no
        /// lager filter, an article with rows in several stores appears once per row.
        /// </summary>
        internal static string LeftJoin_Ael_Aellager { get; } = @"LEFT JOIN aellager WITH(NOLOCK) ON mlidnr = aridnr AND mlmankey = '" + DDman.nAktiverMandant + "'";
        internal static string LeftJoin_Ael_Koherst { get; } = @"LEFT JOIN koherst WITH(NOLOCK) ON kohkenn = arkzselekt AND kohmankey = '" + DDman.nHersteller + "'";
        /// <summary>
        /// koheink comes from koherst, so LeftJoin_Ael_Koherst must be appended before this clause.
        /// </summary>
        internal static string LeftJoin_Ael_Kobea { get; } = @"LEFT JOIN kobea WITH(NOLOCK) ON kobnummer = koheink AND kobmankey = '" + DDman.nBearbeiter + "'";
        internal static string LeftJoin_Ael_Aellief { get; } = @"LEFT JOIN aellief WITH(NOLOCK) ON alidnr = aridnr AND almankey = '" + DDman.nLief + "'";
        /// <summary>
        /// allnummer comes from aellief, so this clause must follow LeftJoin_Ael_Aellief.
        /// </summary>
        internal static string LeftJoin_Ael_Lief { get; } = @"LEFT JOIN lief WITH(NOLOCK) ON lfnummer = allnummer AND lfmankey = '" + DDman.nLief + "'";
        /// <summary>
        /// Combines two captured values. The currency code goes in quoted as a string literal,
        /// while the mankey goes in bare.
        /// </summary>
        internal static string LeftJoin_Ael_AelpWah { get; } = @"LEFT JOIN aelpwah WITH(NOLOCK) ON awidnr = aridnr and awwaehrung = '" + DDve._ve006Waehrungskuerzel + "' and awmankey = " + DDman.nAvk;
        internal static string InnerJoin_Ael_Aelka { get; } = @"INNER JOIN aelka WITH(NOLOCK) ON kkidnr = aridnr";
        internal static string LeftJoin_Ael_Aelka { get; } = @"LEFT JOIN aelka WITH(NOLOCK) ON kkidnr = aridnr";
        /// <summary>
        /// Joins every rechkp position that references the article under the captured mankey. An
        /// article with many positions repeats once per position.
        /// </summary>
        internal static string InnerJoin_Ael_Rechkp { get; } = @"INNER JOIN rechkp WITH(NOLOCK) ON aridnr = bpidnr AND bpmankey = " + DDman.nAktiverMandant;
        /// <summary>
        /// bpbelid belongs to rechkp, so InnerJoin_Ael_Rechkp must be appended before this clause.
        /// </summary>
        internal static string InnerJoin_Ael_Rechkk { get; } = @"INNER JOIN rechkk WITH(NOLOCK) ON bsbelid = bpbelid";
        internal static string LeftJoin_Ael_Kome { get; } = @"LEFT JOIN kome WITH(NOLOCK) ON komnummer = arme and kommankey = " + DDman.nMengenEinheiten;
        #endregion
        #region Aellager
        /// <summary>
        /// Both sides are table-qualified, so aridnr and mlidnr resolve unambiguously even when
        /// several tables in the query carry similar columns.
        /// </summary>
        internal static string InnerJoin_Aellager_Ael { get; } = @"INNER JOIN ael WITH(NOLOCK) ON ael.aridnr = aellager.mlidnr";
        /// <summary>
        /// vemand is matched on both the store and the mankey of the same aellager row.
        /// </summary>
        internal static string LeftJoin_Aellager_Vemand { get; } = @"LEFT JOIN vemand WITH(NOLOCK) ON vmllager = mllager and vmlmankey = mlmankey";
        /// <summary>
        /// Hangs on aellager's mlidnr rather than an ael column, so it works in queries whose base
        /// table is aellager alone.
        /// </summary>
        internal static string LeftJoin_Aellager_Aellek { get; } = @"LEFT JOIN aellek WITH(NOLOCK) on aeidnr = mlidnr AND aemankey = " + DDman.nAktiverMandant;
        #endregion
        #region Ael2
        internal static string LeftJoin_Ael2_Ael { get; } = @"LEFT JOIN ael WITH(NOLOCK) on aridnr = agidnr";
        #endregion
        #region Aelkon
        /// <summary>
        /// fimand is keyed by fmmankey, which is matched against the aelkon axidnr column.
        /// </summary>
        internal static string LeftJoin_Aelkon_fimand { get; } = @"LEFT JOIN fimand WITH(NOLOCK) ON fmmankey = axidnr";
        internal static string LeftJoin_Aelkon_Ael { get; } = @"LEFT JOIN ael WITH(NOLOCK) ON aridnr = axidnr";
        #endregion
        #region AelPwah
        /// <summary>
        /// awidnr belongs to aelpwah, so LeftJoin_Ael_AelpWah, or a query based on aelpwah, must
        /// come first. The mankey member read here is DDman.cAvk, while LeftJoin_Ael_AelpWah reads
        /// DDman.nAvk.
        /// </summary>
        internal static string LeftJoin_Aelpwah_Aelpprs { get; } = @"LEFT JOIN aelpprs WITH(NOLOCK) ON anidnr = awidnr and anwaehrung = '" + DDve._ve006Waehrungskuerzel + "' AND anmankey = " + DDman.cAvk;
        #endregion
        #region Fimand
        internal static string LeftJoin_Fimand_Adressen { get; } = @"LEFT JOIN adressen WITH(NOLOCK) ON fmadnummer = adnummer";
        #endregion
        #region kosprach
        /// <summary>
        /// These four kosprach joins have the same shape: each matches the joined table's language
        /// column against kospkz and has no other filter, so one kosprach row can match many rows.
        /// </summary>
        internal static string LeftJoin_Kosprach_komerksp { get; } = @"LEFT JOIN komerksp WITH(NOLOCK) ON ksmsprach = kospkz";
        internal static string LeftJoin_Kosprach_kokatsp1 { get; } = @"LEFT JOIN kokatsp1 WITH(NOLOCK) ON ks1sprach = kospkz";
        internal static string LeftJoin_Kosprach_kokatsp2 { get; } = @"LEFT JOIN kokatsp2 WITH(NOLOCK) ON ks2sprach = kospkz";
        internal static string LeftJoin_Kosprach_kokatsp3 { get; } = @"LEFT JOIN kokatsp3 WITH(NOLOCK) ON ks3sprach = kospkz";
        #endregion
        #region Adressen
        /// <summary>
        /// Adresspa keyed by panummer = adnummer. LEFT keeps addresses with no matching adresspa
        /// row; INNER below drops them.
        /// </summary>
        internal static string LeftJoin_Adressen_Adresspa { get; } = @"LEFT JOIN adresspa WITH(NOLOCK) ON adnummer = panummer";
        internal static string InnerJoin_Adressen_Adresspa { get; } = @"INNER JOIN adresspa WITH(NOLOCK) ON adnummer = panummer";
        internal static string LeftJoin_Adressen_Kundenan { get; } = @"LEFT JOIN kundenan WITH(NOLOCK) ON kradnummer = adnummer";
        #endregion
        #region Adresspa
        internal static string LeftJoin_Adresspa_Kofunk { get; } = @"LEFT JOIN kofunk WITH(NOLOCK) ON pafunk = kofunk";
        internal static string LeftJoin_Adresspa_Koanrede { get; } = @"LEFT JOIN koanrede WITH(NOLOCK) ON paanummer = koanummer";
        #endregion
        #region Rechkd
        /// <summary>
        /// Links rechkd to its header through the shared belid value.
        /// </summary>
        internal static string InnerJoin_Rechkd_Rechkk { get; } = @"INNER JOIN rechkk WITH(NOLOCK) ON bsbelid = bdbelid";
        #endregion
        #region Kokoop
        internal static string LeftJoin_Kokoop_Veprpar { get; } = @"LEFT JOIN veprpar WITH(NOLOCK) ON aapidkun = kooprkz";
        #endregion
        #region Katppar
        /// <summary>
        /// Built with interpolation. The mankey value is fixed at type initialization, like the
        /// concatenated ones.
        /// </summary>
        internal static string InnerJoin_Katppar_Veprpar { get; } = $@"INNER JOIN veprpar WITH(NOLOCK) ON aapidavk = akpid AND aamankey = {DDman.nVoreinstellungen}";
        #endregion
        #region HdMain
        /// <summary>
        /// Has an internal setter, so other code in the assembly can replace the clause text. Every
        /// later read then returns the replacement instead of the initializer's text.
        /// </summary>
        internal static string LeftJoin_HdMain_Kobea_HdLeiter { get; set; } = @"LEFT JOIN kobea WITH(NOLOCK) on kobnummer = hdleiter and kobmankey = " + DDman.nBearbeiter;
        #endregion
        #region KatPAr
        /// <summary>
        /// Requires katppar or veprpar columns providing akkat to be present, since the region and
        /// name differ from the column source.
        /// </summary>
        internal static string InnerJoin_Veprpar_Kokatar { get; } = @"INNER JOIN kokatar WITH(NOLOCK) ON kakat = akkat AND kamankey = " + DDman.nKatArtikel;
        #endregion
        #region Serien
        internal static string LeftJoin_Serien_Ael { get; } = @"LEFT JOIN ael WITH(NOLOCK) ON ael.aridnr = serien.seidnr";
        /// <summary>
        /// The mankey is fixed, so serien rows only pair with customers under that one key, and
        /// inner semantics drop serien rows whose customer is missing there.
        /// </summary>
        internal static string InnerJoin_Serien_Kunden { get; } = @"INNER JOIN kunden WITH(NOLOCK) ON kdnummer = sekdnummer AND kdmankey = " + DDman.nKunden;
        internal static string InnerJoin_Serien_Ael { get; } = @"INNER JOIN ael WITH(NOLOCK) ON ael.aridnr = serien.seidnr";
        #endregion
        #region Inter
        internal static string LeftJoin_Inter_Adressen { get; } = @"LEFT JOIN adressen WITH(NOLOCK) ON inter.kdadnummer = adnummer";
        internal static string InnerJoin_Inter_Adressen { get; } = @"INNER JOIN adressen WITH(NOLOCK) ON inter.kdadnummer = adnummer";
        #endregion
        #region KORMALF 
        internal static string LeftJoin_Kormalf_Ael { get; } = @"LEFT JOIN ael WITH(NOLOCK) ON aridnr = slidnr";
        internal static string LeftJoin_Kormalf_Koherst { get; } = @"LEFT JOIN koherst WITH(NOLOCK) ON kohkenn = slherst and kohmankey = " + DDman.nHersteller;
        internal static string LeftJoin_Kormalf_Lief { get; } = @"LEFT JOIN lief WITH(NOLOCK) ON lfnummer = sllfnummer AND lfmankey = sllfmankey";
        /// <summary>
        /// Aliases lief as xRma so that a second lief row, found through slrmalf, can sit beside
        /// the one from LeftJoin_Kormalf_Lief. LeftJoin_Lief_Adressen_Rma reads xRma.lfadnummer and
        /// therefore needs this clause first.
        /// </summary>
        internal static string LeftJoin_Kormalf_Lief_Rma { get; } = @"LEFT JOIN lief as xRma WITH(NOLOCK) ON xRma.lfnummer = slrmalf AND xRma.lfmankey = sllfmankey";
        #endregion
        #region Bestlk
        internal static string InnerJoin_Bestlk_Bestlp { get; } = @"INNER JOIN bestlp WITH(NOLOCK) ON lbbelid = lpbelid";
        /// <summary>
        /// lief is matched on the number and mankey stored in the bestlk row itself, not on a
        /// captured value.
        /// </summary>
        internal static string LeftJoin_Bestlk_Lief { get; } = @"LEFT JOIN lief WITH(NOLOCK) ON lfnummer = lbliefnr AND lfmankey = lblfmankey";
        internal static string InnerJoin_Bestlk_Lief { get; } = @"INNER JOIN lief WITH(NOLOCK) ON lfnummer = lbliefnr AND lfmankey = lblfmankey";
        /// <summary>
        /// rechlkwe is matched on three columns, document type, number and mankey, so all three
        /// must agree for a row to pair.
        /// </summary>
        internal static string LeftJoin_Bestlk_Rechlkwe { get; } = @"LEFT JOIN rechlkwe WITH(NOLOCK) ON lrwbeltyp = lbbeltyp and lrwbelnr = lbbelnr and lrwmankey = lbmankey";
        #endregion
        #region Kundkoop
        internal static string InnerJoin_Kundkoop_Kokoop { get; } = @"INNER JOIN kokoop WITH(NOLOCK) ON kookz = kuokoopkz";
        #endregion
        #region Lostord
        internal static string LeftJoin_Lostord_Ael { get; } = @"LEFT JOIN ael WITH(NOLOCK) ON aridnr = bzidnr";
        internal static string LeftJoin_LostOrd_Kunden { get; } = @"LEFT JOIN kunden WITH(NOLOCK) ON kdnummer = bzkdnr AND kdmankey = " + DDman.nKunden;
        #endregion
        #region prfu
        /// <summary>
        /// One prbel row per matching protocol number; a protocol with many prbel rows repeats the
        /// prfu row.
        /// </summary>
        internal static string InnerJoin_prfu_prbel { get; } = @"INNER JOIN prbel WITH(NOLOCK) ON prbprotnr = pfprotnr";
        #endregion
        #region Kolago / KOLAGP
        /// <summary>
        /// Matches on a type value only, so every kolagp row with the same type pairs with each
        /// kolago row.
        /// </summary>
        internal static string LeftJoin_Kolago_Kolagp { get; } = @"LEFT JOIN kolagp WITH(NOLOCK) ON lpplvstype = kolvstype";
        #endregion
        #region ZEZB / ZEEB
        internal static string InnerJoin_ZezbZeeb { get; } = @"INNER JOIN zezb WITH(NOLOCK) ON zblfdnr = zelfdnr";
        #endregion
        #region hdzeit
        internal static string LeftJoin_hdzeit_kobea { get; } = @"LEFT JOIN kobea WITH(NOLOCK) ON kobnummer = hzbea AND kobmankey = " + DDman.nBearbeiter;
        #endregion
        #region hdbea
        internal static string LeftJoin_Hdbea_Kobea { get; } = @"LEFT JOIN kobea WITH(NOLOCK) ON kobnummer = hbbnummer and kobmankey = " + DDman.nBearbeiter;
        #endregion
        #region Prpreislist
        internal static string LeftJoin_Prpreislist_Ael { get; } = @"LEFT JOIN ael WITH(NOLOCK) ON aridnr = pplidnr";
        #endregion
        #region Vkrabatt
        internal static string LeftJoin_Vkrabatt_Kunden { get; } = @"LEFT JOIN kunden WITH(NOLOCK) on kdnummer = vrkdnummer AND kdmankey = vrkdmankey";
        internal static string LeftJoin_Vkrabatt_Ael { get; } = @"LEFT JOIN ael WITH(NOLOCK) ON aridnr = vridnr";
        internal static string LeftJoin_Vkrabatt_kokatkd { get; } = @"LEFT JOIN kokatkd WITH(NOLOCK) ON kakat = vrkdkat AND kamankey = " + DDman.nKatKunden;
        #endregion
        #region Koabwes
        internal static string LeftJoin_Koabwes_Kobea { get; } = @"LEFT JOIN kobea WITH(NOLOCK) ON kobnummer = kbwbea and kobmankey = " + DDman.nBearbeiter;
        #endregion
        #region Kocoupon
        internal static string InnerJoin_Kocoupon_Ael { get; } = @"INNER JOIN ael WITH(NOLOCK) ON aridnr = kcidnr";
        #endregion
        #region Provstab
        internal static string LeftJoin_Provstab_Ael { get; } = @"LEFT JOIN ael WITH(NOLOCK) ON aridnr = psidnr";
        #endregion
        #region Aelqual
        internal static string InnerJoin_Aelqual_Ael { get; } = @"INNER JOIN ael WITH(NOLOCK) ON aridnr = aqidnr";
        #endregion
        #region Kdartnum
        internal static string InnerJoin_Kdartnum_Ael { get; } = @"INNER JOIN ael WITH(NOLOCK) ON aridnr = kaaridnr";
        internal static string LeftJoin_Kdartnum_Kunden { get; } = @"LEFT JOIN kunden WITH(NOLOCK) ON kdnummer = kakdnummer AND kdmankey = kdartnum.kamankey";
        #endregion
        #region Koherst
        /// <summary>
        /// Aliased as kobeaA, and its twin below as kobeaB, so kobea can be joined twice: once for
        /// kohprodm and once for koheink. The select list must then qualify kobea columns with the
        /// alias.
        /// </summary>
        internal static string LeftJoin_Koherst_KobeaA_Prodm { get; } = @"LEFT JOIN kobea as kobeaA WITH(NOLOCK) ON kobeaA.kobnummer = kohprodm and kobeaA.kobmankey = " + DDman.nBearbeiter;
        internal static string LeftJoin_Koherst_KobeaB_Eink { get; } = @"LEFT JOIN kobea as kobeaB WITH(NOLOCK) ON kobeaB.kobnummer = koheink and kobeaB.kobmankey = " + DDman.nBearbeiter;
        #endregion
        #region Kolaglfek
        internal static string InnerJoin_Kolaglfek_Ael { get; } = @"INNER JOIN ael WITH(NOLOCK) ON aridnr = kqidnr";
        #endregion
        #region Koprojyy
        internal static string LeftJoin_Koprojyy_Ael { get; } = @"LEFT JOIN ael WITH(NOLOCK) ON aridnr = pyidnr";
        #region Kovaraut
        internal static string InnerJoin_Kovaraut_Ael { get; } = @"INNER JOIN ael WITH(NOLOCK) ON aridnr = auidnr";
        #endregion Kovaraut
        #endregion Koprojyy
        #region Kokatar
        /// <summary>
        /// Wraps both sides in semicolons to test whether kmgkz appears as a whole entry in the
        /// semicolon-separated list in kamerkgr. For example, kamerkgr 'A;BC' becomes ';A;BC;'.
        /// Code 'BC' gives '%;BC;%' and matches, while 'B' gives '%;B;%' and does not. RTRIM drops
        /// trailing padding before the comparison.
        /// </summary>
        internal static string InnerJoin_Kokatar_Komerkgr { get; } = @"INNER JOIN Komerkgr WITH(NOLOCK) ON CONCAT(';', RTRIM(kamerkgr), ';') LIKE CONCAT('%;', RTRIM(kmgkz), ';%')";
        internal static string LeftJoin_Kokatar_Kome { get; } = @"LEFT JOIN kome WITH(NOLOCK) ON komnummer = kame and kommankey = " + DDman.nMengenEinheiten;
        /// <summary>
        /// katppar.akkat is tied to kokatar.kakat by qualified names, and akmankey is filtered by a
        /// value fixed at initialization.
        /// </summary>
        internal static string LeftJoin_Kokatar_Katppar { get; } = @"LEFT JOIN katppar WITH(NOLOCK) ON katppar.akkat = kokatar.kakat AND akmankey = " + DDman.nVoreinstellungen;
        #endregion
        #region komerkgr
        internal static string InnerJoin_Komerkgr_Komerk { get; } = @"INNER JOIN komerk WITH(NOLOCK) on kmmgrup = kmgkz";
        #endregion
        #region Aelka
        /// <summary>
        /// Both Aelka-to-kokatar joins share the same ON text and differ only in INNER versus LEFT.
        /// The NOLOCK hint comes from that shared text.
        /// </summary>
        internal static string InnerJoin_Aelka_Kokatar { get; } = @"INNER JOIN kokatar " + AelKoakatarJoinWhere;
        internal static string LeftJoin_Aelka_Kokatar { get; } = @"LEFT JOIN kokatar " + AelKoakatarJoinWhere;
        internal static string LeftJoin_Aelka_Kokatael { get; } = @"LEFT JOIN kokatael WITH(NOLOCK) ON kokatael.kaelkat = kkkat2 AND kokatael.kaelmankey = " + DDman.nKatAel;
        /// <summary>
        /// Joins through kkkat3, and the mankey is quoted. The Kokatael variant above uses kkkat2
        /// with an unquoted mankey.
        /// </summary>
        internal static string LeftJoin_Aelka_Kokatael3 { get; } = @"LEFT JOIN kokatael3 WITH(NOLOCK) ON kokatael3.kaelkat3 = kkkat3 AND kokatael3.kaelmankey3 = '" + DDman.nKatAel + "'";
        #endregion
        #region Kokatael
        /// <summary>
        /// The language code goes in between single quotes. It expects kokatael to be joined
        /// already, since kaelkat and kaelmankey come from it.
        /// </summary>
        internal static string LeftJoin_Kokatael_Kokatsp2 { get; } = @"LEFT JOIN kokatsp2 WITH(NOLOCK) ON ks2kat = kaelkat AND ks2mankey = kaelmankey AND ks2sprach = '" + DDws._wsdateninsprache + "'";
        /// <summary>
        /// Counterpart for kokatael3: joins kokatsp3 through kaelkat3 and kaelmankey3 with the same
        /// quoted language filter.
        /// </summary>
        internal static string LeftJoIn_Kokatael_Kokatsp3 { get; } = @"LEFT JOIN kokatsp3 WITH(NOLOCK) ON ks3kat = kaelkat3 AND ks3mankey = kaelmankey3 AND ks3sprach = '" + DDws._wsdateninsprache + "'";
        #endregion
        #region Komerk
        internal static string LeftJoin_Komerk_Komerkgr { get; } = @"LEFT JOIN komerkgr WITH(NOLOCK) ON kmgkz = kmmgrup";
        /// <summary>
        /// Qualifies komerk.kmmkz, and the language filter is in the ON clause, so marks without a
        /// text in that language still appear, with NULL komerksp columns.
        /// </summary>
        internal static string LeftJoin_Komerk_Komerksp { get; } = @"LEFT JOIN komerksp WITH (NOLOCK) ON  ksmmerk = komerk.kmmkz AND ksmsprach = '" + DDws._wsdateninsprache + "'";
        #endregion
        #region prbest
        internal static string InnerJoin_Prbest_Ael { get; } = @"INNER JOIN ael WITH(NOLOCK) on beidnr = aridnr";
        /// <summary>
        /// aellager must agree on article, store and mankey of the prbest row, so each prbest row
        /// pairs with at most the stock rows for that exact combination.
        /// </summary>
        internal static string InnerJoin_Prbest_Aellager { get; } = @"INNER JOIN aellager WITH(NOLOCK) on mlidnr = beidnr and mllager = belager and mlmankey = bemankey";
        #endregion prbest
        #region Kokatdef
        /// <summary>
        /// kokatar is matched on both kakat and kamankey taken from the kokatdef row.
        /// </summary>
        internal static string LeftJoin_Kokatdef_Kokatar { get; } = @"LEFT JOIN kokatar WITH(NOLOCK) ON kakat = itkatdef and kamankey = itmankey";
        #endregion kokatdef
        #region wmzus
        internal static string LeftJoin_Wmzus_Ael { get; } = @"LEFT JOIN ael WITH(NOLOCK) ON aridnr = zfidnr";
        /// <summary>
        /// AND binds tighter than OR inside the inner parentheses. A row matches either on sebelnr
        /// = zfbelnr with sebeltyp 'I', or on sebelnr equal to one bsbelnr that the subquery takes
        /// from rechkk for the same belnr, beltyp and mankey. If the subquery finds nothing it
        /// yields NULL and that branch fails. The outer parentheses make the sekltyp, position and
        /// mankey tests apply to both branches.
        /// </summary>
        internal static string LeftJoin_Wmzus_Serien { get; } = $@"LEFT JOIN serien WITH(NOLOCK) 
ON
(
    sebelnr = zfbelnr
    AND sebeltyp = 'I'
    OR sebelnr =
    (
        SELECT TOP 1 bsbelnr
        FROM rechkk WITH(NOLOCK)
        WHERE bsubelnr = zfbelnr and bsubeltyp = zfbeltyp and bsmankey = zfmankey
    )
)
AND sekltyp = 'K'
AND seposnr = wmzus.xsatzid
AND semankey = {DDman.cAktiverMandant}";
        #endregion
        #region kobea
        /// <summary>
        /// biltyp = 'BEA' keeps only vebild rows of that type, matched on number and mankey of the
        /// kobea row.
        /// </summary>
        internal static string LeftJoin_Kobea_Vebild { get; } = "LEFT JOIN vebild WITH(NOLOCK) ON bilstammnr = kobnummer and bilmankey = kobmankey and biltyp = 'BEA'";
        #endregion kobea
        #region Bestkp
        internal static string InnerJoin_Bestkp_Bestkk { get; } = @"INNER JOIN bestkk WITH(NOLOCK) ON bpbelid = bsbelid";
        internal static string LeftJoin_Bestkp_Ael { get; } = @"LEFT JOIN ael WITH(NOLOCK) ON aridnr = bpidnr";
        internal static string LeftJoin_Bestkp_Bestkk { get; } = @"LEFT JOIN bestkk WITH(NOLOCK) ON bsbelid = bpbelid";
        /// <summary>
        /// kobelsperr is keyed by bssperr, which comes from bestkk, so a Bestkp_Bestkk join must
        /// precede it.
        /// </summary>
        internal static string LeftJoin_Bestkp_Kobelsperr { get; } = @"LEFT JOIN kobelsperr WITH(NOLOCK) ON kobspkey = bssperr";
        internal static string InnerJoin_Bestkp_Ael { get; } = @"INNER JOIN ael WITH(NOLOCK) ON aridnr = bpidnr";
        /// <summary>
        /// Stock is matched on article, mankey and store of the position, so each position pairs
        /// with at most its own store's rows.
        /// </summary>
        internal static string LeftJoin_BestKp_Aellager { get; } = @"LEFT JOIN aellager WITH(NOLOCK) ON bpidnr = mlidnr and bpmankey = mlmankey and bplager = mllager";
        /// <summary>
        /// Takes the mankey from the position row rather than a captured value and has no sekltyp
        /// test, unlike the LEFT version below.
        /// </summary>
        internal static string InnerJoin_Bestkp_Serien { get; } = $@"INNER JOIN serien WITH(NOLOCK) ON sebelnr = bpbelnr and sebeltyp = bpbeltyp and semankey = bpmankey and seposnr = bpposnr";
        /// <summary>
        /// Multi-line verbatim string: the line breaks become whitespace in the SQL. sekltyp 'K'
        /// and a mankey fixed at initialization narrow the match to one kind and one key.
        /// </summary>
        internal static string LeftJoin_Bestkp_Serien { get; } = $@"LEFT JOIN serien WITH(NOLOCK)
ON sebelnr = bpbelnr
AND sebeltyp = bpbeltyp
AND sekltyp = 'K'
AND seposnr = bpposnr
AND semankey = {DDman.cAktiverMandant}";
        #endregion
        #region Bestkk
        internal static string LeftJoin_Bestkk_Kunden { get; } = @"LEFT JOIN kunden WITH(NOLOCK) ON kdnummer = bskundennr and kdmankey = bskdmankey";
        internal static string InnerJoin_Bestkk_Kunden { get; } = @"INNER JOIN kunden WITH(NOLOCK) ON kdnummer = bskundennr and kdmankey = bskdmankey";
        /// <summary>
        /// Both sides are qualified, so bestkk must be in the query under that name, not an alias.
        /// </summary>
        internal static string LeftJoin_Bestkk_Bestw { get; } = @"LEFT JOIN bestw WITH(NOLOCK) ON bestw.bwbelid = bestkk.bsbelid";
        internal static string LeftJoin_Bestkk_Bestwart { get; } = @"LEFT JOIN bestwart WITH(NOLOCK) ON bsbelid = bjbelid";
        /// <summary>
        /// The kovart mankey is captured at initialization, as in the Rechkk and Kozb versions.
        /// </summary>
        internal static string LeftJoin_Bestkk_Kovart { get; } = @"LEFT JOIN kovart WITH(NOLOCK) ON kovnummer = bsvartnr and kovmankey = " + DDman.nVersandArt;
        internal static string InnerJoin_Bestkk_Bestkp { get; } = @"INNER JOIN bestkp WITH(NOLOCK) ON bsbelid = bpbelid";
        internal static string LeftJoin_Bestkk_Bestkp { get; } = @"LEFT JOIN bestkp WITH(NOLOCK) ON bsbelid = bpbelid";
        #endregion
        #region Koprojpr
        internal static string LeftJoin_Koprojpr_Lief { get; } = @"LEFT JOIN lief WITH(NOLOCK) ON lfnummer = pjlfnummer AND lfmankey = pjlfmankey";
        internal static string LeftJoin_Koprojpr_Ael { get; } = @"LEFT JOIN ael WITH(NOLOCK) ON aridnr = pjidnr";
        #endregion
        #region Bestaa
        internal static string LeftJoin_Bestaa_Ael { get; } = @"LEFT JOIN ael WITH(NOLOCK) ON aridnr = aaidnr";
        internal static string LeftJoin_Bestaa_Kunden { get; } = @"LEFT JOIN kunden WITH(NOLOCK) ON kdnummer = aakdnummer and kdmankey = aakdmankey";
        #endregion
        #region liefwkz
        internal static string LeftJoin_Liefwkz_Koherst { get; } = $@"LEFT JOIN koherst WITH(NOLOCK) ON kohkenn = lwhkenn AND kohmankey = {DDman.nHersteller}";
        internal static string LeftJoin_Liefwkz_Kobea { get; } = @"LEFT JOIN kobea WITH(NOLOCK) ON kobnummer = lweink AND kobmankey = " + DDman.nBearbeiter;
        internal static string LeftJoin_LiefWkz_Kowaeh { get; } = @"LEFT JOIN kowaeh WITH(NOLOCK) ON koukey = lwwaehrung";
        /// <summary>
        /// Here the lief mankey goes in unquoted, whereas LeftJoin_Ael_Lief and
        /// LeftJoin_Eigbest_Lief quote the DDman.nLief value.
        /// </summary>
        internal static string LeftJoin_Liefwkz_Lief { get; } = @"LEFT JOIN lief WITH(NOLOCK) ON lfnummer = lwlfnummer AND lfmankey = " + DDman.nLief;
        /// <summary>
        /// Adds a mankey filter on ael itself. Most other ael joins in this class match on aridnr
        /// alone.
        /// </summary>
        internal static string LeftJoin_LiefWkz_Ael { get; } = $@"LEFT JOIN ael WITH(NOLOCK) ON aridnr = lwidnr AND armankey = {DDman.nAel}";
        #endregion
        #region Aelqulimit
        internal static string InnerJoin_Aelqulimit_Ael { get; } = $@"INNER JOIN ael WITH(NOLOCK) ON aridnr = aiidnr";
        internal static string LeftJoin_Aelqulimit_Kunden { get; } = $@"LEFT JOIN kunden WITH(NOLOCK) ON kdnummer = aikdnummer and kdmankey = {DDman.nKunden}";
        #endregion
        #region Rechkp
        internal static string InnerJoin_Rechkp_Rechkk { get; } = @"INNER JOIN rechkk WITH(NOLOCK) ON bpbelid = bsbelid";
        internal static string LeftJoin_Rechkp_Ael { get; } = @"LEFT JOIN ael WITH(NOLOCK) ON aridnr = bpidnr";
        internal static string InnerJoin_Rechkp_Ael { get; } = @"INNER JOIN ael WITH(NOLOCK) ON aridnr = bpidnr";
        internal static string LeftJoin_Rechkp_Serien { get; } = $@"LEFT JOIN serien WITH(NOLOCK)
ON sebelnr = bpbelnr
AND sebeltyp = bpbeltyp
AND sekltyp = 'K'
AND seposnr = bpposnr
AND semankey = {DDman.cAktiverMandant}";
        #endregion
        #region Rechlk
        /// <summary>
        /// zaeb is matched through zbbelegnr = lrbelid together with the mankey.
        /// InnerJoin_zaeb_zazb then continues the chain from zaeb.
        /// </summary>
        internal static string InnerJoin_Rechlk_zaeb { get; } = @"INNER JOIN zaeb WITH(NOLOCK) ON zbbelegnr = lrbelid AND zbmankey = lrmankey";
        #endregion Rechlk
        #region Zaeb
        internal static string InnerJoin_zaeb_zazb { get; } = @"INNER JOIN zazb WITH(NOLOCK) ON zblfdnr = zalfdnr";
        #endregion Zaeb
        #region Vsupsdbn
        /// <summary>
        /// Links through udintnr and ubintnr; InnerJoin_Zaltavel_Vsupsdbn uses the same pair in the
        /// opposite direction.
        /// </summary>
        internal static string LeftJoin_Vsupsdbn_Vsupsdat { get; } = @"LEFT JOIN vsupsdat WITH(NOLOCK) ON udintnr = ubintnr";
        #endregion
        #region Wmemk
        internal static string LeftJoin_Kundenger_Ael { get; } = @"LEFT JOIN ael WITH(NOLOCK) ON aridnr = kgidnr";
        internal static string LeftJoin_Kundenger_Kunden { get; } = @"LEFT JOIN kunden WITH(NOLOCK) ON kdnummer = kgkdnummer and kdmankey = kgkdmankey";
        #endregion
        #region Bestlp
        internal static string InnerJoin_Bestlp_Bestlk { get; } = @"INNER JOIN bestlk WITH(NOLOCK) ON lbbelid = lpbelid";
        internal static string LeftJoin_Bestlp_Bestlk { get; } = @"LEFT JOIN bestlk WITH(NOLOCK) ON lbbelid = lpbelid";
        internal static string LeftJoin_Bestlp_Lief { get; } = @"LEFT JOIN lief WITH(NOLOCK) ON lfnummer = lbliefnr AND lfmankey = lblfmankey";
        internal static string LeftJoin_Bestlp_Vsupsdbn { get; } = @"LEFT JOIN vsupsdbn WITH(NOLOCK) ON ubbelnr = lbbelnr AND ubbeltyp = lbbeltyp AND ubmankey = lbmankey";
        /// <summary>
        /// Keeps only serien rows with kind 'L' whose sestorno holds a single space, matched on
        /// document type, number, mankey and position of the bestlp row.
        /// </summary>
        internal static string LeftJoin_Bestlp_Serien_rma { get; } = @"LEFT JOIN SERIEN WITH(NOLOCK) ON sebelnr = lpbelnr AND sebeltyp = lpbeltyp AND semankey = lpmankey AND seposnr = lpposnr AND sekltyp = 'L' AND sestorno = ' '";
        internal static string InnerJoin_Bestlp_Ael { get; } = @"INNER JOIN ael WITH(NOLOCK) ON bestlp.lpidnr = ael.aridnr";
        /// <summary>
        /// Same four-part match as the RMA variant but with no kind or storno filter, and as an
        /// inner join it drops positions without serien rows.
        /// </summary>
        internal static string InnerJoin_Bestlp_Serien { get; } = @"INNER JOIN serien WITH(NOLOCK) ON sebelnr = lpbelnr AND sebeltyp = lpbeltyp AND semankey = lpmankey AND seposnr = lpposnr";
        internal static string LeftJoin_Bestlp_Aellager { get; } = @"LEFT JOIN aellager WITH(NOLOCK) ON lpidnr = mlidnr and lpmankey = mlmankey and lplager = mllager";
        internal static string LeftJoin_Bestlp_Ael { get; } = @"LEFT JOIN ael WITH(NOLOCK) on bestlp.lpidnr = ael.aridnr";
        /// <summary>
        /// The kind 'L' version of the Serien joins. The Rechkp and Bestkp versions use 'K'.
        /// </summary>
        internal static string LeftJoin_Bestlp_Serien { get; } = $@"LEFT JOIN serien WITH(NOLOCK)
ON sebelnr = lpbelnr
AND sebeltyp = lpbeltyp
AND sekltyp = 'L'
AND seposnr = lpposnr
AND semankey = {DDman.cAktiverMandant}";
        #endregion
        #region Lagerp
        /// <summary>
        /// lagerk header joined by belid. INNER drops positions whose header is missing; LEFT keeps
        /// them.
        /// </summary>
        internal static string InnerJoin_Lagerp_Lagerk { get; } = @"INNER JOIN lagerk WITH(NOLOCK) ON akbelid = apbelid";
        internal static string LeftJoin_Lagerp_Lagerk { get; } = @"LEFT JOIN lagerk WITH(NOLOCK) ON akbelid = apbelid";
        internal static string LeftJoin_Lagerp_Ael { get; } = @"LEFT JOIN ael WITH(NOLOCK) ON apidnr = aridnr";
        #endregion
        #region Testbest
        internal static string InnerJoin_Testbest_Ael { get; } = $@"INNER JOIN ael WITH(NOLOCK) ON aridnr = tbidnr ";
        internal static string LeftJoin_Testbest_Kobea { get; } = $@"LEFT JOIN kobea WITH(NOLOCK) ON kobnummer = tbbeakz and kobmankey = {DDman.nBearbeiter}";
        #endregion
        #region Eigbest
        internal static string InnerJoin_Eigbest_Ael { get; } = $@"INNER JOIN ael WITH(NOLOCK) ON aridnr = ebidnr ";
        internal static string LeftJoin_Eigbest_Lief { get; } = @"LEFT JOIN lief WITH(NOLOCK) ON lfnummer = ebliefnr AND lfmankey = '" + DDman.nLief + "'";
        internal static string LeftJoin_Eigbest_Kobea { get; } = $@"LEFT JOIN kobea WITH(NOLOCK) ON kobnummer = ebbeakz and kobmankey = {DDman.nBearbeiter}";
        /// <summary>
        /// The ON condition 1=2 never holds. Every base row is kept, and all kolago columns come
        /// back NULL, so a query that selects kolago columns still runs for Eigbest.
        /// </summary>
        internal static string LeftJoin_Eigbest_Kolago { get; } = $@"LEFT JOIN kolago WITH(NOLOCK) ON 1=2";
        #endregion
        #region Eigenvb
        internal static string LeftJoin_Eigenvb_Ael { get; } = @"LEFT JOIN ael WITH(NOLOCK) ON aridnr = evidnr";
        internal static string LeftJoin_Eigenvb_Kobea { get; } = $@"LEFT JOIN kobea WITH(NOLOCK) ON kobnummer = evbeakz and kobmankey = {DDman.nBearbeiter}";
        #endregion
        #region Aellago
        /// <summary>
        /// aellagm is matched through amaokey = aokey; an aellago row with several aellagm rows
        /// repeats.
        /// </summary>
        internal static string InnerJoin_Aellago_Aellagm { get; } = @"INNER JOIN aellagm WITH(NOLOCK) ON amaokey=aokey ";
        /// <summary>
        /// The kolago mankey is fixed at initialization, and kolago1 is matched against the aellago
        /// aolago1 value.
        /// </summary>
        internal static string LeftJoin_Aellago_Kolago { get; } = $@"LEFT JOIN kolago WITH(NOLOCK) on kolago1 = aolago1 and kolamankey = {DDman.nMandantLagerorte}";
        #endregion
        #region Kowaeh2
        /// <summary>
        /// kowaeh2 and kowaeh9 each reach kowaeh through their own key column, koukey2 and koukey9.
        /// </summary>
        internal static string InnerJoin_Kowaeh2_Kowaeh { get; } = @"INNER JOIN kowaeh WITH(NOLOCK) ON koukey = koukey2";
        #endregion
        #region Kowaeh9
        internal static string InnerJoin_Kowaeh9_Kowaeh { get; } = @"INNER JOIN kowaeh WITH(NOLOCK) ON koukey = koukey9";
        #endregion
        #region Rechkk
        internal static string LeftJoin_Rechkk_Kovart { get; } = $@"LEFT JOIN kovart WITH(NOLOCK) ON kovnummer = bsvartnr and kovmankey = {DDman.nVersandArt}";
        internal static string InnerJoin_Rechkk_Rechkp { get; } = $@"INNER JOIN rechkp WITH(NOLOCK) ON bsbelid = bpbelid";
        /// <summary>
        /// Customers are matched on number and mankey taken from the rechkk header; the inner form
        /// drops headers without a customer.
        /// </summary>
        internal static string InnerJoin_Rechkk_Kunden { get; } = $@"INNER JOIN Kunden WITH(NOLOCK) ON kdnummer = bskundennr and kdmankey = bskdmankey";
        internal static string InnerJoin_Rechkk_Rechkd { get; } = $@"INNER JOIN rechkd WITH(NOLOCK) on bdbelid = bsbelid";
        internal static string LeftJoin_Rechkk_Kunden { get; } = $@"LEFT JOIN kunden WITH(NOLOCK) ON kdnummer = bskundennr and kdmankey = bskdmankey";
        internal static string LeftJoin_Rechkk_Vsupsdbn { get; } = @"LEFT JOIN vsupsdbn WITH(NOLOCK) ON ubbelnr = bsbelnr AND ubbeltyp = bsbeltyp AND ubmankey = bsmankey";
        internal static string LeftJoin_Rechkk_Rechw { get; } = @"LEFT JOIN rechw WITH(NOLOCK) ON bsbelid = bwbelid";
        internal static string LeftJoin_Rechkk_Rechkp { get; } = @"LEFT JOIN rechkp WITH(NOLOCK) ON bsbelid = bpbelid";
        #endregion
        #region Mitarb
        /// <summary>
        /// Lowercase hint spelling is fine, since SQL Server keywords are case-insensitive.
        /// mitarbka is matched on number and mankey of the mitarb row.
        /// </summary>
        internal static string LeftJoin_Mitarb_Mitarbka { get; } = $@"LEFT JOIN mitarbka with(nolock) on kknummer = manummer and kkmankey = mamankey";
        /// <summary>
        /// Reads mitarbka.kkkat by qualified name, so LeftJoin_Mitarb_Mitarbka must be appended
        /// first.
        /// </summary>
        internal static string LeftJoin_Mitarb_Kokatma { get; } = $@"LEFT JOIN kokatma with(nolock) ON kokatma.kakat = mitarbka.kkkat AND kokatma.kamankey = {DDman.nKatMitarbeiter}";
        #endregion
        #region Rechlkwe
        internal static string InnerJoin_Rechlkwe_Rechlk { get; } = @"INNER JOIN rechlk WITH(NOLOCK) ON lrbelid = lrwbelid";
        internal static string LeftJoin_Rechlkwe_Rechlk { get; } = @"LEFT JOIN rechlk WITH(NOLOCK) ON lrbelid = lrwbelid";
        /// <summary>
        /// Same three-column match as LeftJoin_Bestlk_Rechlkwe, seen from the rechlkwe side.
        /// </summary>
        internal static string InnerJoin_Rechlkwe_Bestlk { get; } = @"INNER JOIN bestlk WITH(NOLOCK) ON lrwbeltyp = lbbeltyp and lrwbelnr = lbbelnr and lrwmankey = lbmankey";
        #endregion
        #region Prodfk
        /// <summary>
        /// fkasbeltyp = 'S' is inside the ON clause, so prodfk rows of other types are still
        /// returned, with NULL rechlkwe columns, rather than filtered out.
        /// </summary>
        internal static string LeftJoin_Prodfk_Rechlkwe { get; } = @"LEFT JOIN rechlkwe WITH(NOLOCK) ON lrwbeltyp = fkbeltyp and lrwbelnr = fkbelnr and lrwmankey = fkmankey and fkasbeltyp = 'S'";
        #endregion
        #region Kundkon
        /// <summary>
        /// Customer joined by number and mankey of the kundkon row.
        /// </summary>
        internal static string LeftJoin_Kundkon_Kunden { get; } = @"left join kunden WITH(NOLOCK) ON kxnummer = kdnummer and kxmankey = kdmankey";
        /// <summary>
        /// Reads kunden.kdadnummer, so LeftJoin_Kundkon_Kunden must come before it.
        /// </summary>
        internal static string LeftJoin_Kundkon_Adressen { get; } = @"left join adressen WITH(NOLOCK) ON kunden.kdadnummer = adnummer";
        #endregion
        #region Liefkon
        internal static string LeftJoin_Liefkon_Lief { get; } = @"left join lief WITH(NOLOCK) ON lxnummer = lfnummer and lxmankey = lfmankey";
        /// <summary>
        /// lfadnummer comes from lief, so LeftJoin_Liefkon_Lief must be appended first.
        /// </summary>
        internal static string LeftJoin_Liefkon_Adressen { get; } = @"left join adressen WITH(NOLOCK) ON lfadnummer = adnummer";
        /// <summary>
        /// The text starts with a space, which is harmless when appended. It hangs on pbnummer of
        /// the table being queried, with a kobea mankey captured at initialization.
        /// </summary>
        internal static string LeftJoin_Provktab_Kobea { get; } = $@" left join kobea with(nolock) on kobnummer = pbnummer and kobmankey = {DDman.nBearbeiter}";
        #endregion
        #region Kozb
        /// <summary>
        /// The double space before the value is ignored by SQL; the mankey is captured at type
        /// initialization.
        /// </summary>
        internal static string LeftJoin_Kozb_Kovart { get; } = $@"LEFT JOIN kovart WITH(NOLOCK) ON kovnummer = kzvart and kovmankey =  {DDman.nVersandArt}";
        #endregion
        #region Zaltavel
        /// <summary>
        /// Inner join, so zaltavel rows without a vsupsdbn row sharing the intnr are dropped.
        /// </summary>
        internal static string InnerJoin_Zaltavel_Vsupsdbn { get; } = @"INNER JOIN vsupsdbn WITH(NOLOCK) ON ubintnr = udintnr";
        #endregion
        #region Ekdiffek2ek
        /// <summary>
        /// The alias kobea_A keeps this kobea copy apart from others in the query. kokatar.kaprodm
        /// is referenced by name, so kokatar must already be joined.
        /// </summary>
        internal static string LeftJoin_Ekdiffek2ek_Kobea { get; } = $@"LEFT JOIN kobea as kobea_A WITH(NOLOCK) ON kobea_A.kobnummer = kokatar.kaprodm AND kobea_A.kobmankey = {DDman.nBearbeiter}";
        #endregion

        #endregion
    }
}
