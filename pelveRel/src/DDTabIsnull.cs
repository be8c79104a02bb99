/*
 * Holds ready-made SQL SELECT-list, subquery and WHERE fragments that swap NULL or blank columns
 * for fixed defaults, often blanks padded with space(n), or for a fallback column. Most members
 * are get-only auto-properties with initializers, so each string is built once when the class is
 * first touched. Values read from ExeStart at that moment, such as the language setting, the
 * decimal limit or mandant keys, stay fixed in these strings for the rest of the run. Callers
 * splice the strings into larger queries. The fragments name the outer query's columns and aliases
 * (ael, kokatar, bestaa and others), so those tables must be joined under those names.
 */
using System;

namespace pelveRel
{
    namespace DorteRex
    {
        internal static class DDTabIsnull
        {
            /// <summary>
            /// Only an empty string triggers the substitute; a NULL column fails the = '' test and
            /// passes through the ELSE branch. The alias is the column name itself, so
            /// WaehrungMitVe("bswaehr") yields "CASE WHEN bswaehr = '' THEN &lt;CharExp of the
            /// ExeStart.DDve value&gt; ELSE bswaehr END as bswaehr". The argument is concatenated
            /// as is and must be a valid column expression.
            /// </summary>
            internal static string WaehrungMitVe(string waehrungFeldName)
            {
                return "CASE WHEN " + waehrungFeldName + " = '' THEN " + SqlFuncString.CharExp(ExeStart.DDve._ve006Waehrungskuerzel) + " " + Environment.NewLine +
                       "ELSE " + waehrungFeldName + " END as " + waehrungFeldName;
            }

            internal static string Kome_Komtext { get; } = "ISNULL(kome.komtext, space(15)) as komtext";
            /// <summary>
            /// The first name is appended only when kobvname is non-empty: 'Meier' with 'Anna'
            /// gives 'Meier, Anna', and 'Meier' with '' gives 'Meier'. A NULL kobname makes the
            /// whole concatenation NULL, and the ISNULL fallback then yields 50 blanks.
            /// </summary>
            internal static string Kobea_KobnamePlus { get; } = "ISNULL(kobname + CASE WHEN kobvname ='' THEN '' ELSE ', ' + kobvname END, space(50)) as kobname";
            internal static string KobeaA_KobnamePlus { get; } = "ISNULL(kobeaA.kobname + CASE WHEN kobeaA.kobvname ='' THEN '' ELSE ', ' + kobeaA.kobvname END, space(50)) as kobnameA";
            internal static string KobeaB_KobnamePlus { get; } = "ISNULL(kobeaB.kobname + CASE WHEN kobeaB.kobvname ='' THEN '' ELSE ', ' + kobeaB.kobvname END, space(50)) as kobnameB";
            /// <summary>
            /// The padding width comes from ExeStart.DDman.cFeldlaenge.cKobname and is formatted
            /// into the string once, when the class initializes.
            /// </summary>
            internal static string Kobea_A_Kobname { get; } = string.Format("ISNULL(kobea_A.kobname, SPACE({0})) AS xBeaName", ExeStart.DDman.cFeldlaenge.cKobname);
            internal static string Kobea_Kobname { get; } = "ISNULL(kobname, '') AS kobname";
            internal static string Kunden_kdkoopkz { get; } = "ISNULL(kdkoopkz, '') AS kdkoopkz";
            internal static string Kokoop_kootext { get; } = "ISNULL(kootext, '') AS kootext";
            internal static string Kokoop_kooproz { get; } = "ISNULL(kooproz, 00000.00) AS kooproz";
            internal static string Kokoop_koonurek { get; } = "ISNULL(koonurek, 0) AS koonurek";
            
            /// <summary>
            /// If either artyp or aranummer is NULL, the concatenation is NULL and the result is
            /// ''.
            /// </summary>
            internal static string Ael_ArtypAranummer { get; } = "ISNULL(artyp + aranummer, '') as xArtypAranummer";
            internal static string Ael_Aranummer { get; } = "ISNULL(aranummer, space(20)) as aranummer";
            internal static string Ael_Arben { get; } = "ISNULL(arben, space(150)) as arben";
            internal static string Ael_Artyp { get; } = "ISNULL(artyp, ' ') as artyp";
            internal static string Ael_Aridnr { get; } = "ISNULL(aridnr, 0) as aridnr";

            internal static string Aelsprach_arerwben { get; } = "ISNULL(asperwben, arerwben) as arerwben";
            /// <summary>
            /// NULL ardez becomes 0. Rows with arlewerk = 1 get the smaller of
            /// _ve002MaxZulDezimalst and 2, so a setting of 3 gives 2 and a setting of 1 gives 1.
            /// All other rows keep their own ardez.
            /// </summary>
            internal static string Ael_Ardez { get; } = string.Format(@"
CASE WHEN ael.ardez is null THEN 0
WHEN ael.arlewerk = 1 THEN {0}
ELSE ael.ardez END as ardez"
                , ExeStart.DDve._ve002MaxZulDezimalst < 2 ? ExeStart.DDve._ve002MaxZulDezimalst : 2);
            /// <summary>
            /// Casting the fallback to BIT keeps the result column a bit type instead of an
            /// integer.
            /// </summary>
            internal static string Ael_arkeinkoop { get; } = "ISNULL(arkeinkoop, CAST(0 AS BIT)) AS arkeinkoop";
            internal static string Ael_Arekdez { get; } = "ISNULL(arekdez, 0) as arekdez";
            internal static string Ael_Arvkdez { get; } = "ISNULL(arvkdez, 0) as arvkdez";
            internal static string Ael_Arohnebest { get; } = "ISNULL(arohnebest, CAST(0 as BIT)) as arohnebest";

            internal static string Aelsprach_Aspben { get; } = "ISNULL(ISNULL(aspben, arben), space(150)) as aspben";
            internal static string Aelsprach_Arben { get; } = "ISNULL(ISNULL(aspben, arben), space(150)) as arben";

            internal static string Koherst_Kohtext { get; } = "ISNULL(kohtext, space(30)) as kohtext";

            internal static string Kokatkd_katext { get; } = "ISNULL(kokatkd.katext, '') AS katext";

            /// <summary>
            /// This fragment has no alias, so callers must add one or use it where none is needed.
            /// </summary>
            internal static string Kokatar_kaprodm { get; } = "ISNULL(kokatar.kaprodm, CAST(0 AS INTEGER))";
            internal static string Kokatar_katext { get; } = "ISNULL(kokatar.katext, space(60)) AS katext";
            /// <summary>
            /// MAX wraps the text so the fragment can stand in a grouped query.
            /// </summary>
            internal static string Kokatar_MAX_katext { get; } = "MAX(ISNULL(kokatar.katext, space(60))) AS katext";
            internal static string Aelka_kkkat { get; } = "ISNULL(kkkat, '') as kkkat";

            internal static string Adressen_Adname2 { get; } = "ISNULL(adressen.adname2, space(60)) as adname2";
            internal static string Lief_Adname2 { get; } = "ISNULL(adressen.adname2, space(60)) as lfname";
            /// <summary>
            /// The first name is appended only when it is neither NULL nor ''. A NULL ADNAME2
            /// yields 180 blanks.
            /// </summary>
            internal static string Adressen_Adname2_Adname1 { get; } = "ISNULL(TRIM(ADNAME2) + CASE WHEN ADNAME1 IS NULL OR ADNAME1 = '' THEN '' ELSE ', ' + ADNAME1 END, SPACE(180)) AS xName2";
            internal static string Adressen_Bestlp_xArben { get; } = "( CASE lpzusben WHEN '' THEN ISNULL(aspben, arben) ELSE lpzusben END ) AS xArben";
            internal static string Adressen_Adname2_xRmaName { get; } = "ISNULL(xRmaAd.adname2, space(60)) as xRmaName";
            internal static string Adressen_Adort { get; } = "ISNULL(adressen.adort, '') as adort";
            /// <summary>
            /// Unlike the ISNULL-wrapped name fragments, this one has no fallback. An adname1 that
            /// is blank after trimming adds nothing.
            /// </summary>
            internal static string Adressen_Adname12 { get; } = "RTRIM(LTRIM(adname2)) + IIF(RTRIM(adname1) = '', '', ', ' + RTRIM(LTRIM(adname1))) as xName";
            /// <summary>
            /// Any NULL part makes the whole sum NULL, and the fragment then returns 180 blanks
            /// instead of a partial name.
            /// </summary>
            internal static string Adressen_Adname123 { get; } = "ISNULL(RTRIM(adname2) + ' ' + RTRIM(adname1) + ' ' + RTRIM(adname3), SPACE(180)) AS xName";
            /// <summary>
            /// The outer LTRIM drops the separating blank when adplz is empty, so only the town
            /// remains.
            /// </summary>
            internal static string Adressen_AdplzOrt { get; } = "ISNULL(LTRIM(RTRIM(adplz) + ' ' + RTRIM(adort)), SPACE(180)) AS xPlzOrt";
            internal static string Adressen_Ansprechpartner_Paname123 { get; } = "RTRIM(LTRIM(RTRIM(LTRIM(PANAME1)) + ' ' + RTRIM(LTRIM(PANAME2)))) + IIF(RTRIM(PANAME3) = '', '', ', ' + RTRIM(LTRIM(PANAME3))) as xApName";


            internal static string Serien_Sesernr { get; } = "ISNULL(serien.sesernr, '') AS sesernr";


            /// <summary>
            /// Three columns in one fragment, comma-separated, so it fills several select-list
            /// slots at once.
            /// </summary>
            internal static string Vebild_Felder { get; } = @"
ISNULL(bilpictval, '') as bilpictval, 
ISNULL(bilauslink, '') as bilauslink, 
ISNULL(bilext, '') as bilext
";
            internal static string Kolago_kolago1 { get; } = "ISNULL(kolago1, '') as kolago1";

            internal static string Kolagp_Lppdesc { get; } = "ISNULL(lppdesc, '') AS lppdesc";
            internal static string Kolagp_Lppfunc { get; } = "ISNULL(lppfunc, 0) AS lppfunc";
            internal static string Kolagp_Lppkomm { get; } = "ISNULL(lppkomm, 0) AS lppkomm";
            internal static string Kolagp_Lppprio { get; } = "ISNULL(lppprio, 0) AS lppprio";

            /// <summary>
            /// The fallback is a single line-feed character rather than blanks.
            /// </summary>
            internal static string Veprpar_Aapbez { get; } = "ISNULL(veprpar.aapbez, char(10)) AS aapbez";
            internal static string Fimand_fmmankey { get; } = "ISNULL(fmmankey, 0) AS fmmankey";
            
            internal static string Bestkp_Ael_Aranummer { get; } = "CASE WHEN bpbestnr != ' ' THEN bpbestnr ELSE ISNULL(ael.aranummer, space(20)) END as aranummer";
            internal static string Bestkp_Ael_Artyp     { get; } = "CASE WHEN bpbestnr != ' ' THEN 'P' ELSE ISNULL(ael.artyp, ' ') END as artyp";
            internal static string Bestkp_Ael_Arben     { get; } = "CASE WHEN bpzusben != ' ' THEN bpzusben ELSE ISNULL(aspben, ISNULL(arben, space(150))) END as arben";
            /// <summary>
            /// The simple CASE compares by equality, so an empty lpzusben also matches ' ' and
            /// falls back to the translated or base name.
            /// </summary>
            internal static string Bestlp_Ael_Arben     { get; } = "CASE lpzusben WHEN ' ' THEN ISNULL(aspben, arben) ELSE lpzusben END as arben";

            internal static string Best_aspben_Else_aelArben { get; } = "ISNULL(aspben, ael.arben) AS aspben";
            internal static string Best_aspben_Else_Arben { get; } = "ISNULL(aspben, arben) AS aspben";
            internal static string Komerksp_ksmtext_Else_komerkKmmbez { get; } = "ISNULL(ksmtext, kmmbez) AS xkmmbez";
            internal static string Komerksp_ksmdef_Else_komerkKmmdef { get; } = "ISNULL(ksmdef, kmmdef) AS xkmmdef";
            internal static string Komerksp_ksmzulwert_Else_komerkKmmzulwert { get; } = "ISNULL(ksmzulwert, kmmzulwert) AS xkmmzulwert";

            /// <summary>
            /// The subquery is correlated on aridnr from the outer row and looks only at kklfdnr =
            /// 0. TOP 1 returns a single category, and NOLOCK reads without taking shared locks.
            /// When no row exists, the result is 10 blanks.
            /// </summary>
            internal static string Ael_Aelka_Kkkat { get; } = @"
ISNULL((
SELECT TOP 1 kkkat FROM aelka WITH(NOLOCK) 
WHERE kkidnr = aridnr and kklfdnr = 0
ORDER BY kklfdnr
), space(10)) as kkkat";

            /// <summary>
            /// Notes longer than 8000 characters are cut by the cast. Only rows with anstamm = 1
            /// are read, and a missing note gives ''.
            /// </summary>
            internal static string Aelnt_Arnotizen { get; } = @"
ISNULL((SELECT TOP 1 CAST(annotizen as varchar(8000)) FROM aelnt WITH(NOLOCK) 
WHERE annummer = ael.aridnr AND anstamm = 1), '') as arnotizen";

            /// <summary>
            /// Matches the outer row's bpbelnr and bpmankey, and only for bpbeltyp 'F'. When
            /// nothing matches, the result is 0.
            /// </summary>
            internal static string Prbumb_BumbSatzId { get; } = @"
ISNULL((SELECT TOP 1 pusatzid FROM prbumb WITH(NOLOCK) WHERE purgbelnr = bpbelnr AND bpbeltyp = 'F' AND puvmankey = bpmankey), 0) AS xBumbSatzId";


            private static string _import_predi_Schablone { get; } = @"
ISNULL((SELECT TOP 1 CAST (#)
FROM predi WITH(NOLOCK)
WHERE pedmankey = " + ExeStart.DDman.cAktiverMandant + @"
AND pednachr = 'INVOIC' AND pedio = 'O'
AND pedbeltyp = bsbeltyp AND pedbelnr = bsbelnr
ORDER BY pedsatzid DESC), '') AS +";

            /// <summary>
            /// With a blank language setting, the plain article name is used. Otherwise the
            /// aelsprach text for that language is tried first, with arben as fallback. Quotes in
            /// the setting are doubled to keep the SQL literal intact: "it's" becomes 'it''s'.
            /// </summary>
            internal static string Ael_Arben_WsDatenInSprache { get; } = string.IsNullOrWhiteSpace(ExeStart.DDws._wsdateninsprache) ? "ISNULL(arben, '') AS arben" : string.Format(@"ISNULL((SELECT aspben FROM aelsprach WITH(NOLOCK) WHERE aspidnr = aridnr AND aspsprach = '{0}'), ISNULL(arben, '')) AS arben", ExeStart.DDws._wsdateninsprache.Replace("'", "''"));
            internal static string Kokatar_KaText1_WsDatenInSprache { get; } = string.IsNullOrWhiteSpace(ExeStart.DDws._wsdateninsprache) ? $"kokatar.katext" : $"ISNULL((SELECT ksltext FROM kokatsp1 WITH(NOLOCK) WHERE kslkat = kokatar.kakat AND kslmankey = {ExeStart.DDman.cKatAel} AND kslsprach = '{ExeStart.DDws._wsdateninsprache.Replace("'", "''")}'), ISNULL(kokatar.katext, '')) AS katext";
            internal static string Kokatael_Kaeltext_WsDatenInSprache { get; } = string.IsNullOrWhiteSpace(ExeStart.DDws._wsdateninsprache) ? "kokatael.kaeltext" : $"ISNULL((SELECT ks2text FROM kokatsp2 WITH(NOLOCK) WHERE ks2kat = kokatael.kaelkat AND ks2mankey = {ExeStart.DDman.cKatAel} AND ks2sprach = '{ExeStart.DDws._wsdateninsprache.Replace("'", "''")}'), ISNULL(kokatael.kaeltext, '')) AS kaeltext";
            /// <summary>
            /// Like the other branches, the fallback reads the column of the same alias,
            /// kokatael3.kaeltext3.
            /// </summary>
            internal static string Kokatael3_Kaeltext3 { get; } = string.IsNullOrWhiteSpace(ExeStart.DDws._wsdateninsprache) ? "kokatael3.kaeltext3" : $"ISNULL((SELECT ks3text FROM kokatsp3 WITH(NOLOCK) WHERE ks3kat = kokatael3.kaelkat3 AND ks3mankey = {ExeStart.DDman.cKatAel} AND ks3sprach = '{ExeStart.DDws._wsdateninsprache.Replace("'", "''")}'), ISNULL(kokatael3.kaeltext3, '')) AS kaeltext3";

            /// <summary>
            /// Each Replace swaps the single '#' and '+' of the template, provided the inlined
            /// mandant value contains neither character.
            /// </summary>
            internal static string Import_predi_pedinhalt { get; } = _import_predi_Schablone.Replace("#", "pedinhalt AS varchar(4000)").Replace("+", "pedinhalt");
            internal static string Import_predi_pedfilerem { get; } = _import_predi_Schablone.Replace("#", "pedfilerem AS varchar(254)").Replace("+", "pedfilerem");
            internal static string Import_predi_pedfileloc { get; } = _import_predi_Schablone.Replace("#", "pedfileloc AS varchar(254)").Replace("+", "pedfileloc");

            /// <summary>
            /// Sums bpstueck - bpmgut over the non-cancelled rechkp rows (bpstorno = '') linked to
            /// the outer bestaa row. When there are no such rows, the result is 0.
            /// </summary>
            internal static string Bestaa_xErfasst { get; } = "ISNULL((SELECT sum(bpstueck - bpmgut) FROM rechkp WITH(NOLOCK) WHERE bpaabelnr = bestaa.aabelnr and bpmankey = bestaa.aamankey and bpstorno = ''), 000000.00) as xErfasst";


            /// <summary>
            /// The fragment starts with AND, so it must be appended after an existing condition. A
            /// row passes when it has no lock key, or when its lock key has no kobelsperr entry
            /// with kobspkbed = 1.
            /// </summary>
            internal static string Where_Bestkk_BelSperrenKeinBedarf { get; } = "AND (bssperr = '' OR NOT EXISTS (SELECT kobspkbed FROM kobelsperr WITH(NOLOCK) WHERE kobspkey = bssperr AND kobspkbed = 1))";



            /// <summary>
            /// When vrkdnummer = 0, the test compares vrkdmankey with itself and holds for any
            /// non-NULL key. Otherwise vrkdmankey must equal ExeStart.DDman.cKunden. There is no
            /// leading AND, so the caller places the connector.
            /// </summary>
            internal static string _kcVkRabattKdWhere { get; } = "vrkdmankey = CASE WHEN vrkdnummer = 0 THEN vrkdmankey ELSE " + ExeStart.DDman.cKunden + " END ";
        }
    }


}
