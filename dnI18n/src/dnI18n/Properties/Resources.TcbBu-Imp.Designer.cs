namespace dnI18n.Properties {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class Resources {
        
        public static string _tcbbuchungbestaetigen {
            get {
                return ResourceManager.GetString("_tcbbuchungbestaetigen", resourceCulture);
            }
        }
        
        public static string _tcbbuchungen {
            get {
                return ResourceManager.GetString("_tcbbuchungen", resourceCulture);
            }
        }
        
        public static string _tcbcalctypalle {
            get {
                return ResourceManager.GetString("_tcbcalctypalle", resourceCulture);
            }
        }
        
        public static string _tcbcalctypnurl {
            get {
                return ResourceManager.GetString("_tcbcalctypnurl", resourceCulture);
            }
        }
        
        public static string _tcbcalctypohnel {
            get {
                return ResourceManager.GetString("_tcbcalctypohnel", resourceCulture);
            }
        }
        
        public static string _tcbcalctypproz {
            get {
                return ResourceManager.GetString("_tcbcalctypproz", resourceCulture);
            }
        }
        
        public static string _tcbcbmitanlgut {
            get {
                return ResourceManager.GetString("_tcbcbmitanlgut", resourceCulture);
            }
        }
        
        public static string _tcbdatei {
            get {
                return ResourceManager.GetString("_tcbdatei", resourceCulture);
            }
        }
        
        public static string _tcbdatei1 {
            get {
                return ResourceManager.GetString("_tcbdatei1", resourceCulture);
            }
        }
        
        public static string _tcbdatum {
            get {
                return ResourceManager.GetString("_tcbdatum", resourceCulture);
            }
        }
        
        public static string _tcbdavonzumnachbearbeiten {
            get {
                return ResourceManager.GetString("_tcbdavonzumnachbearbeiten", resourceCulture);
            }
        }
        
        public static string _tcbdebitoren {
            get {
                return ResourceManager.GetString("_tcbdebitoren", resourceCulture);
            }
        }
        
        public static string _tcbdegressiv {
            get {
                return ResourceManager.GetString("_tcbdegressiv", resourceCulture);
            }
        }
        
        public static string _tcbdetail {
            get {
                return ResourceManager.GetString("_tcbdetail", resourceCulture);
            }
        }
        
        public static string _tcbdeutsch {
            get {
                return ResourceManager.GetString("_tcbdeutsch", resourceCulture);
            }
        }
        
        public static string _tcbdialog24 {
            get {
                return ResourceManager.GetString("_tcbdialog24", resourceCulture);
            }
        }
        
        public static string _tcbdivisiondurchnull {
            get {
                return ResourceManager.GetString("_tcbdivisiondurchnull", resourceCulture);
            }
        }
        
        public static string _tcbdkmitnegsald {
            get {
                return ResourceManager.GetString("_tcbdkmitnegsald", resourceCulture);
            }
        }
        
        public static string _tcbdokaendern {
            get {
                return ResourceManager.GetString("_tcbdokaendern", resourceCulture);
            }
        }
        
        public static string _tcbdokalle {
            get {
                return ResourceManager.GetString("_tcbdokalle", resourceCulture);
            }
        }
        
        public static string _tcbdokanzeigen {
            get {
                return ResourceManager.GetString("_tcbdokanzeigen", resourceCulture);
            }
        }
        
        public static string _tcbdokdetail {
            get {
                return ResourceManager.GetString("_tcbdokdetail", resourceCulture);
            }
        }
        
        public static string _tcbdokmarkieren {
            get {
                return ResourceManager.GetString("_tcbdokmarkieren", resourceCulture);
            }
        }
        
        public static string _tcbdokneu {
            get {
                return ResourceManager.GetString("_tcbdokneu", resourceCulture);
            }
        }
        
        public static string _tcbdoknichtvorhand {
            get {
                return ResourceManager.GetString("_tcbdoknichtvorhand", resourceCulture);
            }
        }
        
        public static string _tcbdokonlineschnittstelle {
            get {
                return ResourceManager.GetString("_tcbdokonlineschnittstelle", resourceCulture);
            }
        }
        
        public static string _tcbdokonlstat {
            get {
                return ResourceManager.GetString("_tcbdokonlstat", resourceCulture);
            }
        }
        
        public static string _tcbdokvorhand {
            get {
                return ResourceManager.GetString("_tcbdokvorhand", resourceCulture);
            }
        }
        
        public static string _tcbdokwaehlen {
            get {
                return ResourceManager.GetString("_tcbdokwaehlen", resourceCulture);
            }
        }
        
        public static string _tcbdokwiedervorlage {
            get {
                return ResourceManager.GetString("_tcbdokwiedervorlage", resourceCulture);
            }
        }
        
        public static string _tcbdreiecksgeschaeft {
            get {
                return ResourceManager.GetString("_tcbdreiecksgeschaeft", resourceCulture);
            }
        }
        
        public static string _tcbdrgsopentrans {
            get {
                return ResourceManager.GetString("_tcbdrgsopentrans", resourceCulture);
            }
        }
        
        public static string _tcbdrnotpdf {
            get {
                return ResourceManager.GetString("_tcbdrnotpdf", resourceCulture);
            }
        }
        
        public static string _tcbdruckemailanhpdfmailer {
            get {
                return ResourceManager.GetString("_tcbdruckemailanhpdfmailer", resourceCulture);
            }
        }
        
        public static string _tcbdruckemailanhpdfwriter {
            get {
                return ResourceManager.GetString("_tcbdruckemailanhpdfwriter", resourceCulture);
            }
        }
        
        public static string _tcbdruckemailanhtxt {
            get {
                return ResourceManager.GetString("_tcbdruckemailanhtxt", resourceCulture);
            }
        }
        
        public static string _tcbdruckemailtxt {
            get {
                return ResourceManager.GetString("_tcbdruckemailtxt", resourceCulture);
            }
        }
        
        public static string _tcbdrucken {
            get {
                return ResourceManager.GetString("_tcbdrucken", resourceCulture);
            }
        }
        
        public static string _tcbdruckenauf {
            get {
                return ResourceManager.GetString("_tcbdruckenauf", resourceCulture);
            }
        }
        
        public static string _tcbdruckformular_r {
            get {
                return ResourceManager.GetString("_tcbdruckformular_r", resourceCulture);
            }
        }
        
        public static string _tcbdruckkeinrand {
            get {
                return ResourceManager.GetString("_tcbdruckkeinrand", resourceCulture);
            }
        }
        
        public static string _tcbdruckrand {
            get {
                return ResourceManager.GetString("_tcbdruckrand", resourceCulture);
            }
        }
        
        public static string _tcbdruckwiederholung {
            get {
                return ResourceManager.GetString("_tcbdruckwiederholung", resourceCulture);
            }
        }
        
        public static string _tcbdswtyp {
            get {
                return ResourceManager.GetString("_tcbdswtyp", resourceCulture);
            }
        }
        
        public static string _tcbdti {
            get {
                return ResourceManager.GetString("_tcbdti", resourceCulture);
            }
        }
        
        public static string _tcbdtu {
            get {
                return ResourceManager.GetString("_tcbdtu", resourceCulture);
            }
        }
        
        public static string _tcbdurchsuchen {
            get {
                return ResourceManager.GetString("_tcbdurchsuchen", resourceCulture);
            }
        }
        
        public static string _tcbegausland {
            get {
                return ResourceManager.GetString("_tcbegausland", resourceCulture);
            }
        }
        
        public static string _tcbeingabe {
            get {
                return ResourceManager.GetString("_tcbeingabe", resourceCulture);
            }
        }
        
        public static string _tcbeingang {
            get {
                return ResourceManager.GetString("_tcbeingang", resourceCulture);
            }
        }
        
        public static string _tcbeinkauf {
            get {
                return ResourceManager.GetString("_tcbeinkauf", resourceCulture);
            }
        }
        
        public static string _tcbeinlieferung {
            get {
                return ResourceManager.GetString("_tcbeinlieferung", resourceCulture);
            }
        }
        
        public static string _tcbeinmal {
            get {
                return ResourceManager.GetString("_tcbeinmal", resourceCulture);
            }
        }
        
        public static string _tcbeinzelbeleg {
            get {
                return ResourceManager.GetString("_tcbeinzelbeleg", resourceCulture);
            }
        }
        
        public static string _tcbeinzelbetraege {
            get {
                return ResourceManager.GetString("_tcbeinzelbetraege", resourceCulture);
            }
        }
        
        public static string _tcbeinzugsermaechtigung {
            get {
                return ResourceManager.GetString("_tcbeinzugsermaechtigung", resourceCulture);
            }
        }
        
        public static string _tcbekpreis2verwenden {
            get {
                return ResourceManager.GetString("_tcbekpreis2verwenden", resourceCulture);
            }
        }
        
        public static string _tcbelstersteuernummer {
            get {
                return ResourceManager.GetString("_tcbelstersteuernummer", resourceCulture);
            }
        }
        
        public static string _tcbemail {
            get {
                return ResourceManager.GetString("_tcbemail", resourceCulture);
            }
        }
        
        public static string _tcbemailbeleg {
            get {
                return ResourceManager.GetString("_tcbemailbeleg", resourceCulture);
            }
        }
        
        public static string _tcbemailmitpdfdrucker {
            get {
                return ResourceManager.GetString("_tcbemailmitpdfdrucker", resourceCulture);
            }
        }
        
        public static string _tcbemailmitpdfmailer {
            get {
                return ResourceManager.GetString("_tcbemailmitpdfmailer", resourceCulture);
            }
        }
        
        public static string _tcbemailohnefrage {
            get {
                return ResourceManager.GetString("_tcbemailohnefrage", resourceCulture);
            }
        }
        
        public static string _tcbemails {
            get {
                return ResourceManager.GetString("_tcbemails", resourceCulture);
            }
        }
        
        public static string _tcbemailsversenden {
            get {
                return ResourceManager.GetString("_tcbemailsversenden", resourceCulture);
            }
        }
        
        public static string _tcbemailsvorbereiten {
            get {
                return ResourceManager.GetString("_tcbemailsvorbereiten", resourceCulture);
            }
        }
        
        public static string _tcbemailvorschau {
            get {
                return ResourceManager.GetString("_tcbemailvorschau", resourceCulture);
            }
        }
        
        public static string _tcbemdatei {
            get {
                return ResourceManager.GetString("_tcbemdatei", resourceCulture);
            }
        }
        
        public static string _tcbememailanh {
            get {
                return ResourceManager.GetString("_tcbememailanh", resourceCulture);
            }
        }
        
        public static string _tcbememailtxt {
            get {
                return ResourceManager.GetString("_tcbememailtxt", resourceCulture);
            }
        }
        
        public static string _tcbemsql {
            get {
                return ResourceManager.GetString("_tcbemsql", resourceCulture);
            }
        }
        
        public static string _tcbende {
            get {
                return ResourceManager.GetString("_tcbende", resourceCulture);
            }
        }
        
        public static string _tcbendkunde {
            get {
                return ResourceManager.GetString("_tcbendkunde", resourceCulture);
            }
        }
        
        public static string _tcbenglisch {
            get {
                return ResourceManager.GetString("_tcbenglisch", resourceCulture);
            }
        }
        
        public static string _tcbentfernenwennleer {
            get {
                return ResourceManager.GetString("_tcbentfernenwennleer", resourceCulture);
            }
        }
        
        public static string _tcberfassung {
            get {
                return ResourceManager.GetString("_tcberfassung", resourceCulture);
            }
        }
        
        public static string _tcberineinzel {
            get {
                return ResourceManager.GetString("_tcberineinzel", resourceCulture);
            }
        }
        
        public static string _tcberinlief {
            get {
                return ResourceManager.GetString("_tcberinlief", resourceCulture);
            }
        }
        
        public static string _tcberinliefalle {
            get {
                return ResourceManager.GetString("_tcberinliefalle", resourceCulture);
            }
        }
        
        public static string _tcberinnerung {
            get {
                return ResourceManager.GetString("_tcberinnerung", resourceCulture);
            }
        }
        
        public static string _tcberledigt {
            get {
                return ResourceManager.GetString("_tcberledigt", resourceCulture);
            }
        }
        
        public static string _tcbersatzteile {
            get {
                return ResourceManager.GetString("_tcbersatzteile", resourceCulture);
            }
        }
        
        public static string _tcbersetzen {
            get {
                return ResourceManager.GetString("_tcbersetzen", resourceCulture);
            }
        }
        
        public static string _tcberstellt {
            get {
                return ResourceManager.GetString("_tcberstellt", resourceCulture);
            }
        }
        
        public static string _tcberwbeneditierbar {
            get {
                return ResourceManager.GetString("_tcberwbeneditierbar", resourceCulture);
            }
        }
        
        public static string _tcbetiketten {
            get {
                return ResourceManager.GetString("_tcbetiketten", resourceCulture);
            }
        }
        
        public static string _tcbeu {
            get {
                return ResourceManager.GetString("_tcbeu", resourceCulture);
            }
        }
        
        public static string _tcbexakt {
            get {
                return ResourceManager.GetString("_tcbexakt", resourceCulture);
            }
        }
        
        public static string _tcbexpand {
            get {
                return ResourceManager.GetString("_tcbexpand", resourceCulture);
            }
        }
        
        public static string _tcbfact1 {
            get {
                return ResourceManager.GetString("_tcbfact1", resourceCulture);
            }
        }
        
        public static string _tcbfact2 {
            get {
                return ResourceManager.GetString("_tcbfact2", resourceCulture);
            }
        }
        
        public static string _tcbfactbertelsmann {
            get {
                return ResourceManager.GetString("_tcbfactbertelsmann", resourceCulture);
            }
        }
        
        public static string _tcbfactbfs {
            get {
                return ResourceManager.GetString("_tcbfactbfs", resourceCulture);
            }
        }
        
        public static string _tcbfactcoface {
            get {
                return ResourceManager.GetString("_tcbfactcoface", resourceCulture);
            }
        }
        
        public static string _tcbfactcrefo {
            get {
                return ResourceManager.GetString("_tcbfactcrefo", resourceCulture);
            }
        }
        
        public static string _tcbfactdfb {
            get {
                return ResourceManager.GetString("_tcbfactdfb", resourceCulture);
            }
        }
        
        public static string _tcbfactdisko {
            get {
                return ResourceManager.GetString("_tcbfactdisko", resourceCulture);
            }
        }
        
        public static string _tcbfacteurofactor {
            get {
                return ResourceManager.GetString("_tcbfacteurofactor", resourceCulture);
            }
        }
        
        public static string _tcbfactge {
            get {
                return ResourceManager.GetString("_tcbfactge", resourceCulture);
            }
        }
        
        public static string _tcbfactheller {
            get {
                return ResourceManager.GetString("_tcbfactheller", resourceCulture);
            }
        }
        
        public static string _tcbfactifn {
            get {
                return ResourceManager.GetString("_tcbfactifn", resourceCulture);
            }
        }
        
        public static string _tcbfactisg {
            get {
                return ResourceManager.GetString("_tcbfactisg", resourceCulture);
            }
        }
        
        public static string _tcbfactklarna {
            get {
                return ResourceManager.GetString("_tcbfactklarna", resourceCulture);
            }
        }
        
        public static string _tcbfactkurzbertelsmann {
            get {
                return ResourceManager.GetString("_tcbfactkurzbertelsmann", resourceCulture);
            }
        }
        
        public static string _tcbfactkurzdisko {
            get {
                return ResourceManager.GetString("_tcbfactkurzdisko", resourceCulture);
            }
        }
        
        public static string _tcbfactkurzheller {
            get {
                return ResourceManager.GetString("_tcbfactkurzheller", resourceCulture);
            }
        }
        
        public static string _tcbfactkurzsued {
            get {
                return ResourceManager.GetString("_tcbfactkurzsued", resourceCulture);
            }
        }
        
        public static string _tcbfactrbs {
            get {
                return ResourceManager.GetString("_tcbfactrbs", resourceCulture);
            }
        }
        
        public static string _tcbfactsued {
            get {
                return ResourceManager.GetString("_tcbfactsued", resourceCulture);
            }
        }
        
        public static string _tcbfactvrdiskont {
            get {
                return ResourceManager.GetString("_tcbfactvrdiskont", resourceCulture);
            }
        }
        
        public static string _tcbfakturierung {
            get {
                return ResourceManager.GetString("_tcbfakturierung", resourceCulture);
            }
        }
        
        public static string _tcbfarbeaquamarin {
            get {
                return ResourceManager.GetString("_tcbfarbeaquamarin", resourceCulture);
            }
        }
        
        public static string _tcbfarbeblau {
            get {
                return ResourceManager.GetString("_tcbfarbeblau", resourceCulture);
            }
        }
        
        public static string _tcbfarbeblaugruen {
            get {
                return ResourceManager.GetString("_tcbfarbeblaugruen", resourceCulture);
            }
        }
        
        public static string _tcbfarbedunkelblau {
            get {
                return ResourceManager.GetString("_tcbfarbedunkelblau", resourceCulture);
            }
        }
        
        public static string _tcbfarbedunkelgrau {
            get {
                return ResourceManager.GetString("_tcbfarbedunkelgrau", resourceCulture);
            }
        }
        
        public static string _tcbfarbedunkelgruen {
            get {
                return ResourceManager.GetString("_tcbfarbedunkelgruen", resourceCulture);
            }
        }
        
        public static string _tcbfarbedunlelrot {
            get {
                return ResourceManager.GetString("_tcbfarbedunlelrot", resourceCulture);
            }
        }
        
        public static string _tcbfarbegelb {
            get {
                return ResourceManager.GetString("_tcbfarbegelb", resourceCulture);
            }
        }
        
        public static string _tcbfarbegrau {
            get {
                return ResourceManager.GetString("_tcbfarbegrau", resourceCulture);
            }
        }
        
        public static string _tcbfarbegruen {
            get {
                return ResourceManager.GetString("_tcbfarbegruen", resourceCulture);
            }
        }
        
        public static string _tcbfarbelila {
            get {
                return ResourceManager.GetString("_tcbfarbelila", resourceCulture);
            }
        }
        
        public static string _tcbfarbeocker {
            get {
                return ResourceManager.GetString("_tcbfarbeocker", resourceCulture);
            }
        }
        
        public static string _tcbfarbepurpurrot {
            get {
                return ResourceManager.GetString("_tcbfarbepurpurrot", resourceCulture);
            }
        }
        
        public static string _tcbfarberot {
            get {
                return ResourceManager.GetString("_tcbfarberot", resourceCulture);
            }
        }
        
        public static string _tcbfarbeschwarz {
            get {
                return ResourceManager.GetString("_tcbfarbeschwarz", resourceCulture);
            }
        }
        
        public static string _tcbfarbeweiss {
            get {
                return ResourceManager.GetString("_tcbfarbeweiss", resourceCulture);
            }
        }
        
        public static string _tcbfax {
            get {
                return ResourceManager.GetString("_tcbfax", resourceCulture);
            }
        }
        
        public static string _tcbfaxbeleg {
            get {
                return ResourceManager.GetString("_tcbfaxbeleg", resourceCulture);
            }
        }
        
        public static string _tcbfaxnrdrucken {
            get {
                return ResourceManager.GetString("_tcbfaxnrdrucken", resourceCulture);
            }
        }
        
        public static string _tcbfaxtypandere {
            get {
                return ResourceManager.GetString("_tcbfaxtypandere", resourceCulture);
            }
        }
        
        public static string _tcbfaxtypc3 {
            get {
                return ResourceManager.GetString("_tcbfaxtypc3", resourceCulture);
            }
        }
        
        public static string _tcbfaxtypferrari16 {
            get {
                return ResourceManager.GetString("_tcbfaxtypferrari16", resourceCulture);
            }
        }
        
        public static string _tcbfaxtypferrari32 {
            get {
                return ResourceManager.GetString("_tcbfaxtypferrari32", resourceCulture);
            }
        }
        
        public static string _tcbfertig {
            get {
                return ResourceManager.GetString("_tcbfertig", resourceCulture);
            }
        }
        
        public static string _tcbfest {
            get {
                return ResourceManager.GetString("_tcbfest", resourceCulture);
            }
        }
        
        public static string _tcbfibuchungsbetragmitkommastellen {
            get {
                return ResourceManager.GetString("_tcbfibuchungsbetragmitkommastellen", resourceCulture);
            }
        }
        
        public static string _tcbfilter {
            get {
                return ResourceManager.GetString("_tcbfilter", resourceCulture);
            }
        }
        
        public static string _tcbfilterpos {
            get {
                return ResourceManager.GetString("_tcbfilterpos", resourceCulture);
            }
        }
        
        public static string _tcbfilterpos2 {
            get {
                return ResourceManager.GetString("_tcbfilterpos2", resourceCulture);
            }
        }
        
        public static string _tcbfilterstati {
            get {
                return ResourceManager.GetString("_tcbfilterstati", resourceCulture);
            }
        }
        
        public static string _tcbfiplusok {
            get {
                return ResourceManager.GetString("_tcbfiplusok", resourceCulture);
            }
        }
        
        public static string _tcbfiwsinfstr {
            get {
                return ResourceManager.GetString("_tcbfiwsinfstr", resourceCulture);
            }
        }
        
        public static string _tcbfixiertmax {
            get {
                return ResourceManager.GetString("_tcbfixiertmax", resourceCulture);
            }
        }
        
        public static string _tcbfixiertmin {
            get {
                return ResourceManager.GetString("_tcbfixiertmin", resourceCulture);
            }
        }
        
        public static string _tcbfjbudat {
            get {
                return ResourceManager.GetString("_tcbfjbudat", resourceCulture);
            }
        }
        
        public static string _tcbfjbuper {
            get {
                return ResourceManager.GetString("_tcbfjbuper", resourceCulture);
            }
        }
        
        public static string _tcbflexibel {
            get {
                return ResourceManager.GetString("_tcbflexibel", resourceCulture);
            }
        }
        
        public static string _tcbfontbarcode {
            get {
                return ResourceManager.GetString("_tcbfontbarcode", resourceCulture);
            }
        }
        
        public static string _tcbfontdurch {
            get {
                return ResourceManager.GetString("_tcbfontdurch", resourceCulture);
            }
        }
        
        public static string _tcbfontfett {
            get {
                return ResourceManager.GetString("_tcbfontfett", resourceCulture);
            }
        }
        
        public static string _tcbfontkursive {
            get {
                return ResourceManager.GetString("_tcbfontkursive", resourceCulture);
            }
        }
        
        public static string _tcbfontunter {
            get {
                return ResourceManager.GetString("_tcbfontunter", resourceCulture);
            }
        }
        
        public static string _tcbformelungueltig {
            get {
                return ResourceManager.GetString("_tcbformelungueltig", resourceCulture);
            }
        }
        
        public static string _tcbformularverwend {
            get {
                return ResourceManager.GetString("_tcbformularverwend", resourceCulture);
            }
        }
        
        public static string _tcbfortlaufend {
            get {
                return ResourceManager.GetString("_tcbfortlaufend", resourceCulture);
            }
        }
        
        public static string _tcbfrachtfrei {
            get {
                return ResourceManager.GetString("_tcbfrachtfrei", resourceCulture);
            }
        }
        
        public static string _tcbfranzoesisch {
            get {
                return ResourceManager.GetString("_tcbfranzoesisch", resourceCulture);
            }
        }
        
        public static string _tcbfsakart {
            get {
                return ResourceManager.GetString("_tcbfsakart", resourceCulture);
            }
        }
        
        public static string _tcbfsakart_bilanzkonto {
            get {
                return ResourceManager.GetString("_tcbfsakart_bilanzkonto", resourceCulture);
            }
        }
        
        public static string _tcbfsakart_erloeskonto {
            get {
                return ResourceManager.GetString("_tcbfsakart_erloeskonto", resourceCulture);
            }
        }
        
        public static string _tcbfsakart_fiktiv {
            get {
                return ResourceManager.GetString("_tcbfsakart_fiktiv", resourceCulture);
            }
        }
        
        public static string _tcbfsakart_kostenkonto {
            get {
                return ResourceManager.GetString("_tcbfsakart_kostenkonto", resourceCulture);
            }
        }
        
        public static string _tcbfsakart_saldovortrag {
            get {
                return ResourceManager.GetString("_tcbfsakart_saldovortrag", resourceCulture);
            }
        }
        
        public static string _tcbfsakart_wareneinsatz {
            get {
                return ResourceManager.GetString("_tcbfsakart_wareneinsatz", resourceCulture);
            }
        }
        
        public static string _tcbfsakliq_forderungen {
            get {
                return ResourceManager.GetString("_tcbfsakliq_forderungen", resourceCulture);
            }
        }
        
        public static string _tcbfsakliq_geldkonto {
            get {
                return ResourceManager.GetString("_tcbfsakliq_geldkonto", resourceCulture);
            }
        }
        
        public static string _tcbfsakliq_verbindlichkeiten {
            get {
                return ResourceManager.GetString("_tcbfsakliq_verbindlichkeiten", resourceCulture);
            }
        }
        
        public static string _tcbfsakstsart_keinesteuer {
            get {
                return ResourceManager.GetString("_tcbfsakstsart_keinesteuer", resourceCulture);
            }
        }
        
        public static string _tcbfsakstsart_mehrwertsteuer {
            get {
                return ResourceManager.GetString("_tcbfsakstsart_mehrwertsteuer", resourceCulture);
            }
        }
        
        public static string _tcbfsakstsart_umsatzsteuer {
            get {
                return ResourceManager.GetString("_tcbfsakstsart_umsatzsteuer", resourceCulture);
            }
        }
        
        public static string _tcbfsakstsart_vorsteuer {
            get {
                return ResourceManager.GetString("_tcbfsakstsart_vorsteuer", resourceCulture);
            }
        }
        
        public static string _tcbfueralleeintraege {
            get {
                return ResourceManager.GetString("_tcbfueralleeintraege", resourceCulture);
            }
        }
        
        public static string _tcbfuerbeleg {
            get {
                return ResourceManager.GetString("_tcbfuerbeleg", resourceCulture);
            }
        }
        
        public static string _tcbgarantie {
            get {
                return ResourceManager.GetString("_tcbgarantie", resourceCulture);
            }
        }
        
        public static string _tcbgeaendert {
            get {
                return ResourceManager.GetString("_tcbgeaendert", resourceCulture);
            }
        }
        
        public static string _tcbgedruckteanzeigen {
            get {
                return ResourceManager.GetString("_tcbgedruckteanzeigen", resourceCulture);
            }
        }
        
        public static string _tcbgedruckteraus {
            get {
                return ResourceManager.GetString("_tcbgedruckteraus", resourceCulture);
            }
        }
        
        public static string _tcbgedrucktmark {
            get {
                return ResourceManager.GetString("_tcbgedrucktmark", resourceCulture);
            }
        }
        
        public static string _tcbgekuendigt {
            get {
                return ResourceManager.GetString("_tcbgekuendigt", resourceCulture);
            }
        }
        
        public static string _tcbgeraetetausch {
            get {
                return ResourceManager.GetString("_tcbgeraetetausch", resourceCulture);
            }
        }
        
        public static string _tcbgesamt {
            get {
                return ResourceManager.GetString("_tcbgesamt", resourceCulture);
            }
        }
        
        public static string _tcbgespeicherte_spaltenzuordnung {
            get {
                return ResourceManager.GetString("_tcbgespeicherte_spaltenzuordnung", resourceCulture);
            }
        }
        
        public static string _tcbgespeichertebelege {
            get {
                return ResourceManager.GetString("_tcbgespeichertebelege", resourceCulture);
            }
        }
        
        public static string _tcbgesperrt {
            get {
                return ResourceManager.GetString("_tcbgesperrt", resourceCulture);
            }
        }
        
        public static string _tcbgessaldo {
            get {
                return ResourceManager.GetString("_tcbgessaldo", resourceCulture);
            }
        }
        
        public static string _tcbgessaldo1 {
            get {
                return ResourceManager.GetString("_tcbgessaldo1", resourceCulture);
            }
        }
        
        public static string _tcbgewicht {
            get {
                return ResourceManager.GetString("_tcbgewicht", resourceCulture);
            }
        }
        
        public static string _tcbgewmodusdialog {
            get {
                return ResourceManager.GetString("_tcbgewmodusdialog", resourceCulture);
            }
        }
        
        public static string _tcbgewmodusprint {
            get {
                return ResourceManager.GetString("_tcbgewmodusprint", resourceCulture);
            }
        }
        
        public static string _tcbgewmodusprintalle {
            get {
                return ResourceManager.GetString("_tcbgewmodusprintalle", resourceCulture);
            }
        }
        
        public static string _tcbgittternetzlinien {
            get {
                return ResourceManager.GetString("_tcbgittternetzlinien", resourceCulture);
            }
        }
        
        public static string _tcbgpaadr {
            get {
                return ResourceManager.GetString("_tcbgpaadr", resourceCulture);
            }
        }
        
        public static string _tcbgpacs {
            get {
                return ResourceManager.GetString("_tcbgpacs", resourceCulture);
            }
        }
        
        public static string _tcbgpafrank0 {
            get {
                return ResourceManager.GetString("_tcbgpafrank0", resourceCulture);
            }
        }
        
        public static string _tcbgpafrank1 {
            get {
                return ResourceManager.GetString("_tcbgpafrank1", resourceCulture);
            }
        }
        
        public static string _tcbgpafrank2 {
            get {
                return ResourceManager.GetString("_tcbgpafrank2", resourceCulture);
            }
        }
        
        public static string _tcbgpafrank3 {
            get {
                return ResourceManager.GetString("_tcbgpafrank3", resourceCulture);
            }
        }
        
        public static string _tcbgpafrank4 {
            get {
                return ResourceManager.GetString("_tcbgpafrank4", resourceCulture);
            }
        }
        
        public static string _tcbgpafrank5 {
            get {
                return ResourceManager.GetString("_tcbgpafrank5", resourceCulture);
            }
        }
        
        public static string _tcbgpagef {
            get {
                return ResourceManager.GetString("_tcbgpagef", resourceCulture);
            }
        }
        
        public static string _tcbgpann {
            get {
                return ResourceManager.GetString("_tcbgpann", resourceCulture);
            }
        }
        
        public static string _tcbgpazhh {
            get {
                return ResourceManager.GetString("_tcbgpazhh", resourceCulture);
            }
        }
        
        public static string _tcbgruppe {
            get {
                return ResourceManager.GetString("_tcbgruppe", resourceCulture);
            }
        }
        
        public static string _tcbgsfaell {
            get {
                return ResourceManager.GetString("_tcbgsfaell", resourceCulture);
            }
        }
        
        public static string _tcbguts {
            get {
                return ResourceManager.GetString("_tcbguts", resourceCulture);
            }
        }
        
        public static string _tcbgutscheck {
            get {
                return ResourceManager.GetString("_tcbgutscheck", resourceCulture);
            }
        }
        
        public static string _tcbgutschriftenoffen {
            get {
                return ResourceManager.GetString("_tcbgutschriftenoffen", resourceCulture);
            }
        }
        
        public static string _tcbgutueberweisung {
            get {
                return ResourceManager.GetString("_tcbgutueberweisung", resourceCulture);
            }
        }
        
        public static string _tcbgwg {
            get {
                return ResourceManager.GetString("_tcbgwg", resourceCulture);
            }
        }
        
        public static string _tcbhaben {
            get {
                return ResourceManager.GetString("_tcbhaben", resourceCulture);
            }
        }
        
        public static string _tcbhalbjaehrlich {
            get {
                return ResourceManager.GetString("_tcbhalbjaehrlich", resourceCulture);
            }
        }
        
        public static string _tcbhelpdesk {
            get {
                return ResourceManager.GetString("_tcbhelpdesk", resourceCulture);
            }
        }
        
        public static string _tcbherstellernr {
            get {
                return ResourceManager.GetString("_tcbherstellernr", resourceCulture);
            }
        }
        
        public static string _tcbherstnrundgbereich {
            get {
                return ResourceManager.GetString("_tcbherstnrundgbereich", resourceCulture);
            }
        }
        
        public static string _tcbhonorarabrechnung {
            get {
                return ResourceManager.GetString("_tcbhonorarabrechnung", resourceCulture);
            }
        }
        
        public static string _tcbhttpcfg_body {
            get {
                return ResourceManager.GetString("_tcbhttpcfg_body", resourceCulture);
            }
        }
        
        public static string _tcbhttpcfg_label {
            get {
                return ResourceManager.GetString("_tcbhttpcfg_label", resourceCulture);
            }
        }
        
        public static string _tcbhttpcfg_text {
            get {
                return ResourceManager.GetString("_tcbhttpcfg_text", resourceCulture);
            }
        }
        
        public static string _tcbhttpcfg_xml {
            get {
                return ResourceManager.GetString("_tcbhttpcfg_xml", resourceCulture);
            }
        }
        
        public static string _tcbimpalle {
            get {
                return ResourceManager.GetString("_tcbimpalle", resourceCulture);
            }
        }
        
        public static string _tcbimpanderes {
            get {
                return ResourceManager.GetString("_tcbimpanderes", resourceCulture);
            }
        }
        
        public static string _tcbimpanschriften {
            get {
                return ResourceManager.GetString("_tcbimpanschriften", resourceCulture);
            }
        }
    }
}
