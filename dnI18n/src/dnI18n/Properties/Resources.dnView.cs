// Keys that dnView reads from dnI18n.Properties.Resources but only mellaVio.Properties.Resources (or no first-commit
// Resources file) declares; both read the same data, where each text is its key.
namespace dnI18n.Properties {
    public partial class Resources {
        
        /// <summary>
        /// Each getter reads the entry whose key is the string literal inside it, through the
        /// class-wide ResourceManager and resourceCulture; nothing is stored in the property, so
        /// every read is a new lookup. With resourceCulture null, ResourceManager takes the current
        /// thread's UI culture and falls back through parent cultures to the neutral resources.
        /// Matching is case-sensitive unless the manager's IgnoreCase is set, so this key must keep
        /// its capital I.
        /// </summary>
        public static string _aInventur {
            get {
                return ResourceManager.GetString("_aInventur", resourceCulture);
            }
        }
        
        /// <summary>
        /// A key that no resource set holds yields null, not an empty string: a caller that calls a
        /// method such as Trim on the result gets a NullReferenceException, while string
        /// concatenation treats the null as empty. If no neutral resources can be found at all,
        /// GetString throws MissingManifestResourceException instead.
        /// </summary>
        public static string _belimprgTyp {
            get {
                return ResourceManager.GetString("_belimprgTyp", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _t keys with four-digit numbers stand in ordinal text order, which for these
        /// zero-padded numbers equals numeric order, so _t0181 comes before _t0250. ResourceManager
        /// can be read from several threads at once, so these getters need no lock of their own.
        /// </summary>
        public static string _t0181_keine_berechtigung_fuer_funktion {
            get {
                return ResourceManager.GetString("_t0181_keine_berechtigung_fuer_funktion", resourceCulture);
            }
        }
        
        public static string _t0250_differenz_rg {
            get {
                return ResourceManager.GetString("_t0250_differenz_rg", resourceCulture);
            }
        }
        
        public static string _t0251_ohne_angaben_zur_faelligkeit_kein_op {
            get {
                return ResourceManager.GetString("_t0251_ohne_angaben_zur_faelligkeit_kein_op", resourceCulture);
            }
        }
        
        public static string _t0307_sernr_leer {
            get {
                return ResourceManager.GetString("_t0307_sernr_leer", resourceCulture);
            }
        }
        
        public static string _t0316_sernr_aus_erfasst {
            get {
                return ResourceManager.GetString("_t0316_sernr_aus_erfasst", resourceCulture);
            }
        }
        
        public static string _t0325_kass_beleg_erfasst {
            get {
                return ResourceManager.GetString("_t0325_kass_beleg_erfasst", resourceCulture);
            }
        }
        
        public static string _t0350_vertretung_loeschen {
            get {
                return ResourceManager.GetString("_t0350_vertretung_loeschen", resourceCulture);
            }
        }
        
        public static string _t0352_interessenten_in_kunden_umwandeln {
            get {
                return ResourceManager.GetString("_t0352_interessenten_in_kunden_umwandeln", resourceCulture);
            }
        }
        
        public static string _t0355_zuordnung_kunde_beleg_ungueltig {
            get {
                return ResourceManager.GetString("_t0355_zuordnung_kunde_beleg_ungueltig", resourceCulture);
            }
        }
        
        public static string _t0356_zuordnung_lieferant_beleg_ungueltig {
            get {
                return ResourceManager.GetString("_t0356_zuordnung_lieferant_beleg_ungueltig", resourceCulture);
            }
        }
        
        public static string _t0357_zuordnung_hersteller_nummer_ungueltig {
            get {
                return ResourceManager.GetString("_t0357_zuordnung_hersteller_nummer_ungueltig", resourceCulture);
            }
        }
        
        public static string _t0403_wiedervorlage_nicht_moeglich_kein_beleg {
            get {
                return ResourceManager.GetString("_t0403_wiedervorlage_nicht_moeglich_kein_beleg", resourceCulture);
            }
        }
        
        public static string _t0404_wiedervorlage_loeschen {
            get {
                return ResourceManager.GetString("_t0404_wiedervorlage_loeschen", resourceCulture);
            }
        }
        
        public static string _t0405_hinweis_loeschen {
            get {
                return ResourceManager.GetString("_t0405_hinweis_loeschen", resourceCulture);
            }
        }
        
        public static string _t0406_ek_fuer_vk_aendern_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0406_ek_fuer_vk_aendern_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0414_keinelagerberechtigung {
            get {
                return ResourceManager.GetString("_t0414_keinelagerberechtigung", resourceCulture);
            }
        }
        
        /// <summary>
        /// _t0500_funktion_muss_exklusiv_ausgefuehrt_werden and
        /// _t0500b_maske_in_anzeigemodus_oeffnen share the number 0500 but are separate keys; in
        /// ordinal order '_' (95) sorts before 'b' (98), which is why the one with the underscore
        /// stands first.
        /// </summary>
        public static string _t0500_funktion_muss_exklusiv_ausgefuehrt_werden {
            get {
                return ResourceManager.GetString("_t0500_funktion_muss_exklusiv_ausgefuehrt_werden", resourceCulture);
            }
        }
        
        public static string _t0500b_maske_in_anzeigemodus_oeffnen {
            get {
                return ResourceManager.GetString("_t0500b_maske_in_anzeigemodus_oeffnen", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three _t0502 keys run _t0502_3, _t0502_4, _t0502_kein: digits sort before letters in
        /// ordinal order, so the entry without a digit part comes last.
        /// </summary>
        public static string _t0502_3_zeilen_begrenzen {
            get {
                return ResourceManager.GetString("_t0502_3_zeilen_begrenzen", resourceCulture);
            }
        }
        
        public static string _t0502_4_letzte_zeilen_begrenzen {
            get {
                return ResourceManager.GetString("_t0502_4_letzte_zeilen_begrenzen", resourceCulture);
            }
        }
        
        public static string _t0502_kein_suchbegriff_eingegeben {
            get {
                return ResourceManager.GetString("_t0502_kein_suchbegriff_eingegeben", resourceCulture);
            }
        }
        
        /// <summary>
        /// A key that exists in the neutral resources but not in the current culture still returns
        /// the neutral text through fallback; null comes back only when no resource set in the
        /// chain holds the key at all.
        /// </summary>
        public static string _t0508_kennwort_ungueltig {
            get {
                return ResourceManager.GetString("_t0508_kennwort_ungueltig", resourceCulture);
            }
        }
        
        public static string _t0512_benutzer_ungueltig {
            get {
                return ResourceManager.GetString("_t0512_benutzer_ungueltig", resourceCulture);
            }
        }
        
        /// <summary>
        /// _t0527_1_pfadangabe and _t0527_2_ungueltig are two entries; each getter returns one of
        /// them alone, so any joining into one message, and the separator between the parts, is
        /// left to the caller.
        /// </summary>
        public static string _t0527_1_pfadangabe {
            get {
                return ResourceManager.GetString("_t0527_1_pfadangabe", resourceCulture);
            }
        }
        
        public static string _t0527_2_ungueltig {
            get {
                return ResourceManager.GetString("_t0527_2_ungueltig", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three _t0535 parts, _1 to _3, are each resolved on their own, so if a
        /// culture-specific resource set holds only some of them, the others come from a parent
        /// culture or the neutral resources.
        /// </summary>
        public static string _t0535_1_geaenderte_ve_werden_erst {
            get {
                return ResourceManager.GetString("_t0535_1_geaenderte_ve_werden_erst", resourceCulture);
            }
        }
        
        public static string _t0535_2_nach_einem_neustart_des_systems_wirksam {
            get {
                return ResourceManager.GetString("_t0535_2_nach_einem_neustart_des_systems_wirksam", resourceCulture);
            }
        }
        
        public static string _t0535_3_bis_dahin_gelten_die_bisherigen_ve {
            get {
                return ResourceManager.GetString("_t0535_3_bis_dahin_gelten_die_bisherigen_ve", resourceCulture);
            }
        }
        
        public static string _t0551_2_line {
            get {
                return ResourceManager.GetString("_t0551_2_line", resourceCulture);
            }
        }
        
        public static string _t0559_alle_markierte_eintraege_loeschen {
            get {
                return ResourceManager.GetString("_t0559_alle_markierte_eintraege_loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _tcb keys begin here in ordinal order: _tcbmitkompmitpreisen precedes
        /// _tcbmitkompohnepreisen because at the first difference 'm' (109) is less than 'o' (111).
        /// </summary>
        public static string _tcbmitkompmitpreisen {
            get {
                return ResourceManager.GetString("_tcbmitkompmitpreisen", resourceCulture);
            }
        }
        
        public static string _tcbmitkompohnepreisen {
            get {
                return ResourceManager.GetString("_tcbmitkompohnepreisen", resourceCulture);
            }
        }
        
        public static string _tcbmitrechnung {
            get {
                return ResourceManager.GetString("_tcbmitrechnung", resourceCulture);
            }
        }
        
        public static string _tcbmitrueckfrage {
            get {
                return ResourceManager.GetString("_tcbmitrueckfrage", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tcbmt940 follows _tcbmitrueckfrage because at the second letter after _tcb 't' (116)
        /// comes after 'i' (105).
        /// </summary>
        public static string _tcbmt940 {
            get {
                return ResourceManager.GetString("_tcbmt940", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tcbnein sorts before _tcbnettopreise because at the third letter after _tcb 'i' (105)
        /// is less than 't' (116).
        /// </summary>
        public static string _tcbnein {
            get {
                return ResourceManager.GetString("_tcbnein", resourceCulture);
            }
        }
        
        public static string _tcbnettopreise {
            get {
                return ResourceManager.GetString("_tcbnettopreise", resourceCulture);
            }
        }
        
        public static string _tcbnichtaktiv {
            get {
                return ResourceManager.GetString("_tcbnichtaktiv", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tcbnichtaktiv2 is a key of its own, not a variant picked by culture: the shorter
        /// _tcbnichtaktiv sorts first because it is a prefix of it, and each getter returns only
        /// its own entry.
        /// </summary>
        public static string _tcbnichtaktiv2 {
            get {
                return ResourceManager.GetString("_tcbnichtaktiv2", resourceCulture);
            }
        }
        
        public static string _tcbnichtoffene {
            get {
                return ResourceManager.GetString("_tcbnichtoffene", resourceCulture);
            }
        }
        
        public static string _tcbnurkomponenten {
            get {
                return ResourceManager.GetString("_tcbnurkomponenten", resourceCulture);
            }
        }
        
        public static string _tcbnursummen {
            get {
                return ResourceManager.GetString("_tcbnursummen", resourceCulture);
            }
        }
        
        public static string _tcbohnedateianhang {
            get {
                return ResourceManager.GetString("_tcbohnedateianhang", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tcbohnekomp follows _tcbohnedateianhang ('k' after 'd') and precedes _tcbohnerueckfrage
        /// and _tcbohnestorno; all four share the prefix _tcbohne yet are separate lookups.
        /// </summary>
        public static string _tcbohnekomp {
            get {
                return ResourceManager.GetString("_tcbohnekomp", resourceCulture);
            }
        }
        
        public static string _tcbohnerueckfrage {
            get {
                return ResourceManager.GetString("_tcbohnerueckfrage", resourceCulture);
            }
        }
        
        public static string _tcbohnestorno {
            get {
                return ResourceManager.GetString("_tcbohnestorno", resourceCulture);
            }
        }
        
        public static string _tcbpauschal {
            get {
                return ResourceManager.GetString("_tcbpauschal", resourceCulture);
            }
        }
        
        public static string _tcbpaypalm {
            get {
                return ResourceManager.GetString("_tcbpaypalm", resourceCulture);
            }
        }
        
        public static string _tcbpdfbeleg {
            get {
                return ResourceManager.GetString("_tcbpdfbeleg", resourceCulture);
            }
        }
        
        public static string _tcbpositionen {
            get {
                return ResourceManager.GetString("_tcbpositionen", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tcbprnr precedes _tcbprokunde because right after _tcbpr 'n' (110) is less than 'o'
        /// (111), and _tcbprozentual follows _tcbprokunde since 'z' comes after 'k'.
        /// </summary>
        public static string _tcbprnr {
            get {
                return ResourceManager.GetString("_tcbprnr", resourceCulture);
            }
        }
        
        public static string _tcbprokunde {
            get {
                return ResourceManager.GetString("_tcbprokunde", resourceCulture);
            }
        }
        
        public static string _tcbprozentual {
            get {
                return ResourceManager.GetString("_tcbprozentual", resourceCulture);
            }
        }
        
        public static string _tcbrundenbrutto {
            get {
                return ResourceManager.GetString("_tcbrundenbrutto", resourceCulture);
            }
        }
        
        public static string _tcbrundennetto {
            get {
                return ResourceManager.GetString("_tcbrundennetto", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tmz97 opens the _tmz keys because the digit 9 (57) sorts before every letter; the rest
        /// follow in ordinal order up to _tmzvemandstammlf.
        /// </summary>
        public static string _tmz97 {
            get {
                return ResourceManager.GetString("_tmz97", resourceCulture);
            }
        }
        
        public static string _tmzbetst {
            get {
                return ResourceManager.GetString("_tmzbetst", resourceCulture);
            }
        }
        
        public static string _tmzeherst {
            get {
                return ResourceManager.GetString("_tmzeherst", resourceCulture);
            }
        }
        
        public static string _tmzeigbest {
            get {
                return ResourceManager.GetString("_tmzeigbest", resourceCulture);
            }
        }
        
        public static string _tmzekat {
            get {
                return ResourceManager.GetString("_tmzekat", resourceCulture);
            }
        }
        
        public static string _tmzekb {
            get {
                return ResourceManager.GetString("_tmzekb", resourceCulture);
            }
        }
        
        public static string _tmzemerkmale {
            get {
                return ResourceManager.GetString("_tmzemerkmale", resourceCulture);
            }
        }
        
        public static string _tmzemmausrichtung {
            get {
                return ResourceManager.GetString("_tmzemmausrichtung", resourceCulture);
            }
        }
        
        public static string _tmzeverkauf {
            get {
                return ResourceManager.GetString("_tmzeverkauf", resourceCulture);
            }
        }
        
        public static string _tmzewerkstatt {
            get {
                return ResourceManager.GetString("_tmzewerkstatt", resourceCulture);
            }
        }
        
        public static string _tmzfeiertag {
            get {
                return ResourceManager.GetString("_tmzfeiertag", resourceCulture);
            }
        }
        
        public static string _tmzkoabwes {
            get {
                return ResourceManager.GetString("_tmzkoabwes", resourceCulture);
            }
        }
        
        public static string _tmzkokatver {
            get {
                return ResourceManager.GetString("_tmzkokatver", resourceCulture);
            }
        }
        
        public static string _tmzkosammpr {
            get {
                return ResourceManager.GetString("_tmzkosammpr", resourceCulture);
            }
        }
        
        public static string _tmzkovaraut {
            get {
                return ResourceManager.GetString("_tmzkovaraut", resourceCulture);
            }
        }
        
        public static string _tmznotizaendernersteller {
            get {
                return ResourceManager.GetString("_tmznotizaendernersteller", resourceCulture);
            }
        }
        
        public static string _tmzsdadr {
            get {
                return ResourceManager.GetString("_tmzsdadr", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tmzvemandstammael, _tmzvemandstammkd and _tmzvemandstammlf differ only in their last
        /// letters and sort a, k, l. The key is a plain string, so a typo in any of these literals
        /// compiles and returns null at run time instead of failing the build.
        /// </summary>
        public static string _tmzvemandstammael {
            get {
                return ResourceManager.GetString("_tmzvemandstammael", resourceCulture);
            }
        }
        
        public static string _tmzvemandstammkd {
            get {
                return ResourceManager.GetString("_tmzvemandstammkd", resourceCulture);
            }
        }
        
        public static string _tmzvemandstammlf {
            get {
                return ResourceManager.GetString("_tmzvemandstammlf", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tofageinh sits between the _tmz and _tsg groups because 'o' falls between 'm' and 's';
        /// the ordinal sequence holds unbroken up to t0968_eingangsbeleg_etikett_drucken.
        /// </summary>
        public static string _tofageinh {
            get {
                return ResourceManager.GetString("_tofageinh", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _tsg_ keys are sorted as text, not as numbers: _tsg_2394 comes before _tsg_240
        /// because at the third digit '3' is less than '4', and _tsg_44 only follows _tsg_439. To
        /// find a number, search for its exact key rather than scanning by numeric value.
        /// </summary>
        public static string _tsg_2394 {
            get {
                return ResourceManager.GetString("_tsg_2394", resourceCulture);
            }
        }
        
        public static string _tsg_240 {
            get {
                return ResourceManager.GetString("_tsg_240", resourceCulture);
            }
        }
        
        public static string _tsg_241 {
            get {
                return ResourceManager.GetString("_tsg_241", resourceCulture);
            }
        }
        
        public static string _tsg_243 {
            get {
                return ResourceManager.GetString("_tsg_243", resourceCulture);
            }
        }
        
        public static string _tsg_2449 {
            get {
                return ResourceManager.GetString("_tsg_2449", resourceCulture);
            }
        }
        
        public static string _tsg_2453 {
            get {
                return ResourceManager.GetString("_tsg_2453", resourceCulture);
            }
        }
        
        public static string _tsg_2465 {
            get {
                return ResourceManager.GetString("_tsg_2465", resourceCulture);
            }
        }
        
        public static string _tsg_2482 {
            get {
                return ResourceManager.GetString("_tsg_2482", resourceCulture);
            }
        }
        
        public static string _tsg_2487 {
            get {
                return ResourceManager.GetString("_tsg_2487", resourceCulture);
            }
        }
        
        public static string _tsg_2488 {
            get {
                return ResourceManager.GetString("_tsg_2488", resourceCulture);
            }
        }
        
        public static string _tsg_252 {
            get {
                return ResourceManager.GetString("_tsg_252", resourceCulture);
            }
        }
        
        public static string _tsg_2533 {
            get {
                return ResourceManager.GetString("_tsg_2533", resourceCulture);
            }
        }
        
        public static string _tsg_2534 {
            get {
                return ResourceManager.GetString("_tsg_2534", resourceCulture);
            }
        }
        
        public static string _tsg_254 {
            get {
                return ResourceManager.GetString("_tsg_254", resourceCulture);
            }
        }
        
        public static string _tsg_2542 {
            get {
                return ResourceManager.GetString("_tsg_2542", resourceCulture);
            }
        }
        
        public static string _tsg_2563 {
            get {
                return ResourceManager.GetString("_tsg_2563", resourceCulture);
            }
        }
        
        public static string _tsg_2572 {
            get {
                return ResourceManager.GetString("_tsg_2572", resourceCulture);
            }
        }
        
        public static string _tsg_2573 {
            get {
                return ResourceManager.GetString("_tsg_2573", resourceCulture);
            }
        }
        
        public static string _tsg_2574 {
            get {
                return ResourceManager.GetString("_tsg_2574", resourceCulture);
            }
        }
        
        public static string _tsg_2578 {
            get {
                return ResourceManager.GetString("_tsg_2578", resourceCulture);
            }
        }
        
        public static string _tsg_2589 {
            get {
                return ResourceManager.GetString("_tsg_2589", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_435 follows _tsg_2589 because the first digit '4' comes after '2'; the length of
        /// the number plays no part in the order.
        /// </summary>
        public static string _tsg_435 {
            get {
                return ResourceManager.GetString("_tsg_435", resourceCulture);
            }
        }
        
        public static string _tsg_437 {
            get {
                return ResourceManager.GetString("_tsg_437", resourceCulture);
            }
        }
        
        public static string _tsg_438 {
            get {
                return ResourceManager.GetString("_tsg_438", resourceCulture);
            }
        }
        
        public static string _tsg_439 {
            get {
                return ResourceManager.GetString("_tsg_439", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_44 precedes _tsg_445 because it is a prefix of it; the two are unrelated entries
        /// despite the shared digits.
        /// </summary>
        public static string _tsg_44 {
            get {
                return ResourceManager.GetString("_tsg_44", resourceCulture);
            }
        }
        
        public static string _tsg_445 {
            get {
                return ResourceManager.GetString("_tsg_445", resourceCulture);
            }
        }
        
        public static string _tsg_448 {
            get {
                return ResourceManager.GetString("_tsg_448", resourceCulture);
            }
        }
        
        public static string _tsg_454 {
            get {
                return ResourceManager.GetString("_tsg_454", resourceCulture);
            }
        }
        
        public static string _tsg_458 {
            get {
                return ResourceManager.GetString("_tsg_458", resourceCulture);
            }
        }
        
        public static string _tsg_46 {
            get {
                return ResourceManager.GetString("_tsg_46", resourceCulture);
            }
        }
        
        public static string _tsg_462 {
            get {
                return ResourceManager.GetString("_tsg_462", resourceCulture);
            }
        }
        
        public static string _tsg_463 {
            get {
                return ResourceManager.GetString("_tsg_463", resourceCulture);
            }
        }
        
        public static string _tsg_464 {
            get {
                return ResourceManager.GetString("_tsg_464", resourceCulture);
            }
        }
        
        public static string _tsg_469 {
            get {
                return ResourceManager.GetString("_tsg_469", resourceCulture);
            }
        }
        
        public static string _tsg_47 {
            get {
                return ResourceManager.GetString("_tsg_47", resourceCulture);
            }
        }
        
        public static string _tsg_472 {
            get {
                return ResourceManager.GetString("_tsg_472", resourceCulture);
            }
        }
        
        public static string _tsg_473 {
            get {
                return ResourceManager.GetString("_tsg_473", resourceCulture);
            }
        }
        
        public static string _tsg_476 {
            get {
                return ResourceManager.GetString("_tsg_476", resourceCulture);
            }
        }
        
        public static string _tsg_477 {
            get {
                return ResourceManager.GetString("_tsg_477", resourceCulture);
            }
        }
        
        public static string _tsg_478 {
            get {
                return ResourceManager.GetString("_tsg_478", resourceCulture);
            }
        }
        
        public static string _tsg_480 {
            get {
                return ResourceManager.GetString("_tsg_480", resourceCulture);
            }
        }
        
        public static string _tsg_481 {
            get {
                return ResourceManager.GetString("_tsg_481", resourceCulture);
            }
        }
        
        public static string _tsg_489 {
            get {
                return ResourceManager.GetString("_tsg_489", resourceCulture);
            }
        }
        
        public static string _tsg_49 {
            get {
                return ResourceManager.GetString("_tsg_49", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_5 comes after _tsg_49 because '5' follows '4', and before _tsg_514 because it is a
        /// prefix of it.
        /// </summary>
        public static string _tsg_5 {
            get {
                return ResourceManager.GetString("_tsg_5", resourceCulture);
            }
        }
        
        public static string _tsg_514 {
            get {
                return ResourceManager.GetString("_tsg_514", resourceCulture);
            }
        }
        
        public static string _tsg_517 {
            get {
                return ResourceManager.GetString("_tsg_517", resourceCulture);
            }
        }
        
        public static string _tsg_519 {
            get {
                return ResourceManager.GetString("_tsg_519", resourceCulture);
            }
        }
        
        public static string _tsg_521 {
            get {
                return ResourceManager.GetString("_tsg_521", resourceCulture);
            }
        }
        
        public static string _tsg_522 {
            get {
                return ResourceManager.GetString("_tsg_522", resourceCulture);
            }
        }
        
        public static string _tsg_525 {
            get {
                return ResourceManager.GetString("_tsg_525", resourceCulture);
            }
        }
        
        public static string _tsg_526 {
            get {
                return ResourceManager.GetString("_tsg_526", resourceCulture);
            }
        }
        
        public static string _tsg_535 {
            get {
                return ResourceManager.GetString("_tsg_535", resourceCulture);
            }
        }
        
        public static string _tsg_539 {
            get {
                return ResourceManager.GetString("_tsg_539", resourceCulture);
            }
        }
        
        public static string _tsg_540 {
            get {
                return ResourceManager.GetString("_tsg_540", resourceCulture);
            }
        }
        
        public static string _tsg_542 {
            get {
                return ResourceManager.GetString("_tsg_542", resourceCulture);
            }
        }
        
        public static string _tsg_544 {
            get {
                return ResourceManager.GetString("_tsg_544", resourceCulture);
            }
        }
        
        public static string _tsg_546 {
            get {
                return ResourceManager.GetString("_tsg_546", resourceCulture);
            }
        }
        
        public static string _tsg_563 {
            get {
                return ResourceManager.GetString("_tsg_563", resourceCulture);
            }
        }
        
        public static string _tsg_572 {
            get {
                return ResourceManager.GetString("_tsg_572", resourceCulture);
            }
        }
        
        public static string _tsg_579 {
            get {
                return ResourceManager.GetString("_tsg_579", resourceCulture);
            }
        }
        
        public static string _tsg_586 {
            get {
                return ResourceManager.GetString("_tsg_586", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_6, _tsg_60 and _tsg_602 follow one another by the prefix rule: each shorter key is
        /// a prefix of the next, so it sorts first.
        /// </summary>
        public static string _tsg_6 {
            get {
                return ResourceManager.GetString("_tsg_6", resourceCulture);
            }
        }
        
        public static string _tsg_60 {
            get {
                return ResourceManager.GetString("_tsg_60", resourceCulture);
            }
        }
        
        public static string _tsg_602 {
            get {
                return ResourceManager.GetString("_tsg_602", resourceCulture);
            }
        }
        
        public static string _tsg_607 {
            get {
                return ResourceManager.GetString("_tsg_607", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_85, _tsg_86, _tsg_866, _tsg_87 and _tsg_872 show both rules at once: 866 follows 86
        /// as an extension of it and precedes 87 because at the second digit '6' is less than '7'.
        /// </summary>
        public static string _tsg_85 {
            get {
                return ResourceManager.GetString("_tsg_85", resourceCulture);
            }
        }
        
        public static string _tsg_86 {
            get {
                return ResourceManager.GetString("_tsg_86", resourceCulture);
            }
        }
        
        public static string _tsg_866 {
            get {
                return ResourceManager.GetString("_tsg_866", resourceCulture);
            }
        }
        
        public static string _tsg_87 {
            get {
                return ResourceManager.GetString("_tsg_87", resourceCulture);
            }
        }
        
        public static string _tsg_872 {
            get {
                return ResourceManager.GetString("_tsg_872", resourceCulture);
            }
        }
        
        public static string _tsg_884 {
            get {
                return ResourceManager.GetString("_tsg_884", resourceCulture);
            }
        }
        
        public static string _tsg_886 {
            get {
                return ResourceManager.GetString("_tsg_886", resourceCulture);
            }
        }
        
        public static string _tsg_888 {
            get {
                return ResourceManager.GetString("_tsg_888", resourceCulture);
            }
        }
        
        public static string _tsg_890 {
            get {
                return ResourceManager.GetString("_tsg_890", resourceCulture);
            }
        }
        
        public static string _tsg_892 {
            get {
                return ResourceManager.GetString("_tsg_892", resourceCulture);
            }
        }
        
        public static string _tsg_896 {
            get {
                return ResourceManager.GetString("_tsg_896", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_9 starts the last run of _tsg keys, which ends at _tsg_998; _tsg_90 and _tsg_906
        /// follow it directly, and _tsg_94 only comes after _tsg_920.
        /// </summary>
        public static string _tsg_9 {
            get {
                return ResourceManager.GetString("_tsg_9", resourceCulture);
            }
        }
        
        public static string _tsg_90 {
            get {
                return ResourceManager.GetString("_tsg_90", resourceCulture);
            }
        }
        
        public static string _tsg_906 {
            get {
                return ResourceManager.GetString("_tsg_906", resourceCulture);
            }
        }
        
        public static string _tsg_911 {
            get {
                return ResourceManager.GetString("_tsg_911", resourceCulture);
            }
        }
        
        public static string _tsg_912 {
            get {
                return ResourceManager.GetString("_tsg_912", resourceCulture);
            }
        }
        
        public static string _tsg_916 {
            get {
                return ResourceManager.GetString("_tsg_916", resourceCulture);
            }
        }
        
        public static string _tsg_920 {
            get {
                return ResourceManager.GetString("_tsg_920", resourceCulture);
            }
        }
        
        public static string _tsg_94 {
            get {
                return ResourceManager.GetString("_tsg_94", resourceCulture);
            }
        }
        
        public static string _tsg_95 {
            get {
                return ResourceManager.GetString("_tsg_95", resourceCulture);
            }
        }
        
        public static string _tsg_959 {
            get {
                return ResourceManager.GetString("_tsg_959", resourceCulture);
            }
        }
        
        public static string _tsg_96 {
            get {
                return ResourceManager.GetString("_tsg_96", resourceCulture);
            }
        }
        
        public static string _tsg_960 {
            get {
                return ResourceManager.GetString("_tsg_960", resourceCulture);
            }
        }
        
        public static string _tsg_972 {
            get {
                return ResourceManager.GetString("_tsg_972", resourceCulture);
            }
        }
        
        public static string _tsg_976 {
            get {
                return ResourceManager.GetString("_tsg_976", resourceCulture);
            }
        }
        
        public static string _tsg_981 {
            get {
                return ResourceManager.GetString("_tsg_981", resourceCulture);
            }
        }
        
        public static string _tsg_990 {
            get {
                return ResourceManager.GetString("_tsg_990", resourceCulture);
            }
        }
        
        public static string _tsg_992 {
            get {
                return ResourceManager.GetString("_tsg_992", resourceCulture);
            }
        }
        
        public static string _tsg_996 {
            get {
                return ResourceManager.GetString("_tsg_996", resourceCulture);
            }
        }
        
        public static string _tsg_998 {
            get {
                return ResourceManager.GetString("_tsg_998", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four _ttx_1856 keys share one prefix and keep ordinal order:
        /// _ttx_1856_sa_und_koli_ohne_auftragauswaehlen precedes _ttx_1856_sammelauftrag because
        /// '_' (95) is less than 'm' (109), and _ttx_1856_sammelauftrag precedes its
        /// _und_kommissionierliste variant because it is a prefix of it.
        /// </summary>
        public static string _ttx_1856_kommissionierliste {
            get {
                return ResourceManager.GetString("_ttx_1856_kommissionierliste", resourceCulture);
            }
        }
        
        public static string _ttx_1856_sa_und_koli_ohne_auftragauswaehlen {
            get {
                return ResourceManager.GetString("_ttx_1856_sa_und_koli_ohne_auftragauswaehlen", resourceCulture);
            }
        }
        
        public static string _ttx_1856_sammelauftrag {
            get {
                return ResourceManager.GetString("_ttx_1856_sammelauftrag", resourceCulture);
            }
        }
        
        public static string _ttx_1856_sammelauftrag_und_kommissionierliste {
            get {
                return ResourceManager.GetString("_ttx_1856_sammelauftrag_und_kommissionierliste", resourceCulture);
            }
        }
        
        /// <summary>
        /// _ttx_1mal_je_artikel follows the _ttx_1856 block because right after _ttx_1 the digit
        /// '8' (56) sorts before 'm' (109).
        /// </summary>
        public static string _ttx_1mal_je_artikel {
            get {
                return ResourceManager.GetString("_ttx_1mal_je_artikel", resourceCulture);
            }
        }
        
        /// <summary>
        /// _ttx_2225 precedes the _ttx_577 keys although 2225 is the larger number, since the first
        /// digit '2' sorts before '5'.
        /// </summary>
        public static string _ttx_2225_beim_editieren_prozentsatz_fixieren {
            get {
                return ResourceManager.GetString("_ttx_2225_beim_editieren_prozentsatz_fixieren", resourceCulture);
            }
        }
        
        public static string _ttx_577_kontrollieren_packen {
            get {
                return ResourceManager.GetString("_ttx_577_kontrollieren_packen", resourceCulture);
            }
        }
        
        public static string _ttx_577_normal_setzen {
            get {
                return ResourceManager.GetString("_ttx_577_normal_setzen", resourceCulture);
            }
        }
        
        public static string _ttx_577_sofort_packen {
            get {
                return ResourceManager.GetString("_ttx_577_sofort_packen", resourceCulture);
            }
        }
        
        public static string _ttx_577_speichern_und_verfuegbar {
            get {
                return ResourceManager.GetString("_ttx_577_speichern_und_verfuegbar", resourceCulture);
            }
        }
        
        /// <summary>
        /// _ttx_ab_x_pos_drucken starts the lettered _ttx keys after the numbered ones, since every
        /// digit sorts before 'a'.
        /// </summary>
        public static string _ttx_ab_x_pos_drucken {
            get {
                return ResourceManager.GetString("_ttx_ab_x_pos_drucken", resourceCulture);
            }
        }
        
        /// <summary>
        /// _ttx_artikel_kann_angegeben_werden and _ttx_artikel_muss_angegeben_werden differ in one
        /// word; 'k' sorts before 'm', and each getter reads only its own entry.
        /// </summary>
        public static string _ttx_artikel_kann_angegeben_werden {
            get {
                return ResourceManager.GetString("_ttx_artikel_kann_angegeben_werden", resourceCulture);
            }
        }
        
        public static string _ttx_artikel_muss_angegeben_werden {
            get {
                return ResourceManager.GetString("_ttx_artikel_muss_angegeben_werden", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key holds the non-ASCII letter ü, which C# also allows in the property name. Lookup
        /// compares characters exactly, so the literal must keep the same precomposed character as
        /// the resource entry; a u followed by a combining diaeresis looks the same but does not
        /// match, and the getter would return null.
        /// </summary>
        public static string _ttx_artikel_unter_zusammenfassung_wird_übernommen {
            get {
                return ResourceManager.GetString("_ttx_artikel_unter_zusammenfassung_wird_übernommen", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three _ttx_auf_lo_we_buchen keys differ after _sa_: _ko_anzeigen precedes
        /// _ko_na_anzeigen ('a' before 'n' after _ko_), and both precede _nicht_anzeigen ('k'
        /// before 'n' after _sa_).
        /// </summary>
        public static string _ttx_auf_lo_we_buchen_sa_ko_anzeigen {
            get {
                return ResourceManager.GetString("_ttx_auf_lo_we_buchen_sa_ko_anzeigen", resourceCulture);
            }
        }
        
        public static string _ttx_auf_lo_we_buchen_sa_ko_na_anzeigen {
            get {
                return ResourceManager.GetString("_ttx_auf_lo_we_buchen_sa_ko_na_anzeigen", resourceCulture);
            }
        }
        
        public static string _ttx_auf_lo_we_buchen_sa_nicht_anzeigen {
            get {
                return ResourceManager.GetString("_ttx_auf_lo_we_buchen_sa_nicht_anzeigen", resourceCulture);
            }
        }
        
        public static string _ttx_beim_erstellen_des_beleges {
            get {
                return ResourceManager.GetString("_ttx_beim_erstellen_des_beleges", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four keys starting here share one prefix and keep ordinal order: the suffix
        /// _editierbar precedes _incoterms_ ('e' before 'i'), and within the incoterms pair
        /// _editierbar precedes _nicht_editierbar.
        /// </summary>
        public static string _ttx_dhl_editierbar {
            get {
                return ResourceManager.GetString("_ttx_dhl_editierbar", resourceCulture);
            }
        }
        
        public static string _ttx_dhl_incoterms_beleg_verwenden_editierbar {
            get {
                return ResourceManager.GetString("_ttx_dhl_incoterms_beleg_verwenden_editierbar", resourceCulture);
            }
        }
        
        public static string _ttx_dhl_incoterms_beleg_verwenden_nicht_editierbar {
            get {
                return ResourceManager.GetString("_ttx_dhl_incoterms_beleg_verwenden_nicht_editierbar", resourceCulture);
            }
        }
        
        public static string _ttx_dhl_nicht_editierbar {
            get {
                return ResourceManager.GetString("_ttx_dhl_nicht_editierbar", resourceCulture);
            }
        }
        
        public static string _ttx_dpd_cloud_webservice {
            get {
                return ResourceManager.GetString("_ttx_dpd_cloud_webservice", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _twt keys begin here and run in ordinal order to _twtzaausuch; each getter is an
        /// independent lookup, so a _twt key can be added or removed without touching any other
        /// property.
        /// </summary>
        public static string _twtdsadressen {
            get {
                return ResourceManager.GetString("_twtdsadressen", resourceCulture);
            }
        }
        
        public static string _twtdsgvoprot {
            get {
                return ResourceManager.GetString("_twtdsgvoprot", resourceCulture);
            }
        }
        
        public static string _twtdsmain {
            get {
                return ResourceManager.GetString("_twtdsmain", resourceCulture);
            }
        }
        
        public static string _twtdsvroute {
            get {
                return ResourceManager.GetString("_twtdsvroute", resourceCulture);
            }
        }
        
        /// <summary>
        /// _twteek precedes _twteigenvb and the _twtek keys: after _twte, 'e' (101) sorts before
        /// 'i' (105) and 'k' (107).
        /// </summary>
        public static string _twteek {
            get {
                return ResourceManager.GetString("_twteek", resourceCulture);
            }
        }
        
        public static string _twteigenvb {
            get {
                return ResourceManager.GetString("_twteigenvb", resourceCulture);
            }
        }
        
        public static string _twtekaufschl {
            get {
                return ResourceManager.GetString("_twtekaufschl", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digit inside _twtekdiffek2ek is part of the plain-text key; only the exact character
        /// sequence, digit included, finds the entry.
        /// </summary>
        public static string _twtekdiffek2ek {
            get {
                return ResourceManager.GetString("_twtekdiffek2ek", resourceCulture);
            }
        }
        
        public static string _twtekkouebers {
            get {
                return ResourceManager.GetString("_twtekkouebers", resourceCulture);
            }
        }
        
        public static string _twtekofbest {
            get {
                return ResourceManager.GetString("_twtekofbest", resourceCulture);
            }
        }
        
        public static string _twtekuebers {
            get {
                return ResourceManager.GetString("_twtekuebers", resourceCulture);
            }
        }
        
        public static string _twtffproduktg {
            get {
                return ResourceManager.GetString("_twtffproduktg", resourceCulture);
            }
        }
        
        public static string _twtfikadeb {
            get {
                return ResourceManager.GetString("_twtfikadeb", resourceCulture);
            }
        }
        
        /// <summary>
        /// The seven keys from here to _twtupszon share all text but their last three letters,
        /// which sort epp, exd, exp, exs, stp, sts, zon.
        /// </summary>
        public static string _twtupsepp {
            get {
                return ResourceManager.GetString("_twtupsepp", resourceCulture);
            }
        }
        
        public static string _twtupsexd {
            get {
                return ResourceManager.GetString("_twtupsexd", resourceCulture);
            }
        }
        
        public static string _twtupsexp {
            get {
                return ResourceManager.GetString("_twtupsexp", resourceCulture);
            }
        }
        
        public static string _twtupsexs {
            get {
                return ResourceManager.GetString("_twtupsexs", resourceCulture);
            }
        }
        
        public static string _twtupsstp {
            get {
                return ResourceManager.GetString("_twtupsstp", resourceCulture);
            }
        }
        
        public static string _twtupssts {
            get {
                return ResourceManager.GetString("_twtupssts", resourceCulture);
            }
        }
        
        public static string _twtupszon {
            get {
                return ResourceManager.GetString("_twtupszon", resourceCulture);
            }
        }
        
        /// <summary>
        /// The keys from _twtvefavor to _twtvevkprun share the prefix _twtve; _twtverlauf and
        /// _twtvertretung come after _twtvepreis because 'r' follows 'p', and before _twtvesamm
        /// because 'r' precedes 's'.
        /// </summary>
        public static string _twtvefavor {
            get {
                return ResourceManager.GetString("_twtvefavor", resourceCulture);
            }
        }
        
        public static string _twtveglobal {
            get {
                return ResourceManager.GetString("_twtveglobal", resourceCulture);
            }
        }
        
        public static string _twtvekassbon {
            get {
                return ResourceManager.GetString("_twtvekassbon", resourceCulture);
            }
        }
        
        public static string _twtvekontmenu {
            get {
                return ResourceManager.GetString("_twtvekontmenu", resourceCulture);
            }
        }
        
        public static string _twtvemand {
            get {
                return ResourceManager.GetString("_twtvemand", resourceCulture);
            }
        }
        
        public static string _twtvemenu {
            get {
                return ResourceManager.GetString("_twtvemenu", resourceCulture);
            }
        }
        
        public static string _twtvepreis {
            get {
                return ResourceManager.GetString("_twtvepreis", resourceCulture);
            }
        }
        
        public static string _twtverlauf {
            get {
                return ResourceManager.GetString("_twtverlauf", resourceCulture);
            }
        }
        
        public static string _twtvertretung {
            get {
                return ResourceManager.GetString("_twtvertretung", resourceCulture);
            }
        }
        
        public static string _twtvesamm {
            get {
                return ResourceManager.GetString("_twtvesamm", resourceCulture);
            }
        }
        
        public static string _twtveserbar {
            get {
                return ResourceManager.GetString("_twtveserbar", resourceCulture);
            }
        }
        
        public static string _twtvetexte {
            get {
                return ResourceManager.GetString("_twtvetexte", resourceCulture);
            }
        }
        
        public static string _twtveverk {
            get {
                return ResourceManager.GetString("_twtveverk", resourceCulture);
            }
        }
        
        public static string _twtvevkpkat {
            get {
                return ResourceManager.GetString("_twtvevkpkat", resourceCulture);
            }
        }
        
        public static string _twtvevkprun {
            get {
                return ResourceManager.GetString("_twtvevkprun", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _twtvk keys sort by their next letter, g, p, r, s, w, so _twtvkgsrp comes first and
        /// _twtvkwaehlen last; the three _twtvkpo keys order as b, l, r.
        /// </summary>
        public static string _twtvkgsrp {
            get {
                return ResourceManager.GetString("_twtvkgsrp", resourceCulture);
            }
        }
        
        public static string _twtvkpobs {
            get {
                return ResourceManager.GetString("_twtvkpobs", resourceCulture);
            }
        }
        
        public static string _twtvkpolb {
            get {
                return ResourceManager.GetString("_twtvkpolb", resourceCulture);
            }
        }
        
        public static string _twtvkporg {
            get {
                return ResourceManager.GetString("_twtvkporg", resourceCulture);
            }
        }
        
        public static string _twtvkrabatt {
            get {
                return ResourceManager.GetString("_twtvkrabatt", resourceCulture);
            }
        }
        
        public static string _twtvksrg {
            get {
                return ResourceManager.GetString("_twtvksrg", resourceCulture);
            }
        }
        
        public static string _twtvkwaehlen {
            get {
                return ResourceManager.GetString("_twtvkwaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        /// _twtwbuch precedes _twtwelagbs because after _twtw 'b' sorts before 'e'.
        /// </summary>
        public static string _twtwbuch {
            get {
                return ResourceManager.GetString("_twtwbuch", resourceCulture);
            }
        }
        
        public static string _twtwelagbs {
            get {
                return ResourceManager.GetString("_twtwelagbs", resourceCulture);
            }
        }
        
        public static string _twtwelager {
            get {
                return ResourceManager.GetString("_twtwelager", resourceCulture);
            }
        }
        
        public static string _twtzaausuch {
            get {
                return ResourceManager.GetString("_twtzaausuch", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the one key in this file without a leading underscore, and its property name
        /// lacks it too; 't' (116) sorts after '_' (95), so it ends the ordinal sequence. Adding an
        /// underscore to the literal would look up a different key.
        /// </summary>
        public static string t0968_eingangsbeleg_etikett_drucken {
            get {
                return ResourceManager.GetString("t0968_eingangsbeleg_etikett_drucken", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here the ordinal order starts over: _aKozalimitZlzawws would sort right after
        /// _aInventur, and _twtdoker would sort among the other _twt keys. A search for a key must
        /// cover this tail too, and declaring the same property name again in the sorted block
        /// would clash at compile time.
        /// </summary>
        public static string _aKozalimitZlzawws {
            get {
                return ResourceManager.GetString("_aKozalimitZlzawws", resourceCulture);
            }
        }
        
        /// <summary>
        /// The capitals in _aWzubKowzart are part of the key; a lower-cased lookup, as DDCap makes
        /// with its own keys, misses this entry unless IgnoreCase is set.
        /// </summary>
        public static string _aWzubKowzart {
            get {
                return ResourceManager.GetString("_aWzubKowzart", resourceCulture);
            }
        }
        
        public static string _twtdoker {
            get {
                return ResourceManager.GetString("_twtdoker", resourceCulture);
            }
        }
        
        public static string _twtzalimit {
            get {
                return ResourceManager.GetString("_twtzalimit", resourceCulture);
            }
        }

        // The keys the lists, search and information forms of dnView read besides.
        public static string _tcbnurnichtbearbeitete => ResourceManager.GetString("_tcbnurnichtbearbeitete", resourceCulture);
        /// <summary>
        /// These expression-bodied properties behave like the block-bodied getters above: no
        /// backing field, one GetString call per read with the shared resourceCulture. _tsg_249 is
        /// separate from _tsg_2394 in the sorted block; the two share only their first digit.
        /// </summary>
        public static string _tsg_249 => ResourceManager.GetString("_tsg_249", resourceCulture);
        /// <summary>
        /// _tsg_2525 merely begins with the text of _tsg_252 above; it is a separate key, and each
        /// getter matches its own key exactly.
        /// </summary>
        public static string _tsg_2525 => ResourceManager.GetString("_tsg_2525", resourceCulture);
        /// <summary>
        /// _tsg_484 would sort between _tsg_481 and _tsg_489 in the block above, so that block
        /// alone does not list every _tsg key of this class.
        /// </summary>
        public static string _tsg_484 => ResourceManager.GetString("_tsg_484", resourceCulture);
        /// <summary>
        /// In text order _tsg_948 would stand between _tsg_94 and _tsg_95: it extends _tsg_94, and
        /// its second digit '4' precedes '5'.
        /// </summary>
        public static string _tsg_948 => ResourceManager.GetString("_tsg_948", resourceCulture);
        /// <summary>
        /// _twtwelagva would sort after _twtwelagbs and _twtwelager, since after _twtwelag 'v'
        /// follows both 'b' and 'e'.
        /// </summary>
        public static string _twtwelagva => ResourceManager.GetString("_twtwelagva", resourceCulture);
        /// <summary>
        /// _twtzuglkz and _twtzugvart would sort after _twtzaausuch and _twtzalimit ('u' after
        /// 'a'), with _twtzuglkz first because 'l' precedes 'v'.
        /// </summary>
        public static string _twtzuglkz => ResourceManager.GetString("_twtzuglkz", resourceCulture);
        public static string _twtzugvart => ResourceManager.GetString("_twtzugvart", resourceCulture);
    }
}
