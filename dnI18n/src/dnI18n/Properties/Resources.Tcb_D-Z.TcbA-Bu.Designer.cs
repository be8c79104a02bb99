namespace dnI18n.Properties {
    public partial class Resources {

        public static string _tcb_dhl_druckwiederholung_internetmarke {
            get {
                return ResourceManager.GetString("_tcb_dhl_druckwiederholung_internetmarke", resourceCulture);
            }
        }
        
        public static string _tcb_dhl_internetmarke_anfordern {
            get {
                return ResourceManager.GetString("_tcb_dhl_internetmarke_anfordern", resourceCulture);
            }
        }
        
        public static string _tcb_druck_hochformat {
            get {
                return ResourceManager.GetString("_tcb_druck_hochformat", resourceCulture);
            }
        }
        
        public static string _tcb_druckwiederholung_versandlabel {
            get {
                return ResourceManager.GetString("_tcb_druckwiederholung_versandlabel", resourceCulture);
            }
        }
        
        public static string _tcb_dsgvo_prot_loeschen {
            get {
                return ResourceManager.GetString("_tcb_dsgvo_prot_loeschen", resourceCulture);
            }
        }
        
        public static string _tcb_gebuchte_ausblenden {
            get {
                return ResourceManager.GetString("_tcb_gebuchte_ausblenden", resourceCulture);
            }
        }
        
        public static string _tcb_inueberzahlungumwandeln {
            get {
                return ResourceManager.GetString("_tcb_inueberzahlungumwandeln", resourceCulture);
            }
        }
        
        public static string _tcb_jahr {
            get {
                return ResourceManager.GetString("_tcb_jahr", resourceCulture);
            }
        }
        
        public static string _tcb_keineangabe {
            get {
                return ResourceManager.GetString("_tcb_keineangabe", resourceCulture);
            }
        }
        
        public static string _tcb_mit_belegen {
            get {
                return ResourceManager.GetString("_tcb_mit_belegen", resourceCulture);
            }
        }
        
        public static string _tcb_mit_belegen1 {
            get {
                return ResourceManager.GetString("_tcb_mit_belegen1", resourceCulture);
            }
        }
        
        public static string _tcb_mit_negativen_zahlungen {
            get {
                return ResourceManager.GetString("_tcb_mit_negativen_zahlungen", resourceCulture);
            }
        }
        
        public static string _tcb_mitopkre_finance {
            get {
                return ResourceManager.GetString("_tcb_mitopkre_finance", resourceCulture);
            }
        }
        
        public static string _tcb_mitpdfmergetool {
            get {
                return ResourceManager.GetString("_tcb_mitpdfmergetool", resourceCulture);
            }
        }
        
        public static string _tcb_mitprozent_werten {
            get {
                return ResourceManager.GetString("_tcb_mitprozent_werten", resourceCulture);
            }
        }
        
        public static string _tcb_mitspaltenzuo {
            get {
                return ResourceManager.GetString("_tcb_mitspaltenzuo", resourceCulture);
            }
        }
        
        public static string _tcb_mitverzugszinsen {
            get {
                return ResourceManager.GetString("_tcb_mitverzugszinsen", resourceCulture);
            }
        }
        
        public static string _tcb_nicht_genau_bz2 {
            get {
                return ResourceManager.GetString("_tcb_nicht_genau_bz2", resourceCulture);
            }
        }
        
        public static string _tcb_nur_mehrfache_anzeigen {
            get {
                return ResourceManager.GetString("_tcb_nur_mehrfache_anzeigen", resourceCulture);
            }
        }
        
        public static string _tcb_nur_mit_umsatz {
            get {
                return ResourceManager.GetString("_tcb_nur_mit_umsatz", resourceCulture);
            }
        }
        
        public static string _tcb_nurfactdebitore {
            get {
                return ResourceManager.GetString("_tcb_nurfactdebitore", resourceCulture);
            }
        }
        
        public static string _tcb_nurfactdebitore2 {
            get {
                return ResourceManager.GetString("_tcb_nurfactdebitore2", resourceCulture);
            }
        }
        
        public static string _tcb_nurmark_anzeigen {
            get {
                return ResourceManager.GetString("_tcb_nurmark_anzeigen", resourceCulture);
            }
        }
        
        public static string _tcb_nuroffene {
            get {
                return ResourceManager.GetString("_tcb_nuroffene", resourceCulture);
            }
        }
        
        public static string _tcb_nurvorkasse {
            get {
                return ResourceManager.GetString("_tcb_nurvorkasse", resourceCulture);
            }
        }
        
        public static string _tcb_ohne_adresshistorie {
            get {
                return ResourceManager.GetString("_tcb_ohne_adresshistorie", resourceCulture);
            }
        }
        
        public static string _tcb_ohne_schrif_bestaetigung {
            get {
                return ResourceManager.GetString("_tcb_ohne_schrif_bestaetigung", resourceCulture);
            }
        }
        
        public static string _tcb_ohne_ueberzahlungen {
            get {
                return ResourceManager.GetString("_tcb_ohne_ueberzahlungen", resourceCulture);
            }
        }
        
        public static string _tcb_ohnedeb {
            get {
                return ResourceManager.GetString("_tcb_ohnedeb", resourceCulture);
            }
        }
        
        public static string _tcb_ohnezwsum {
            get {
                return ResourceManager.GetString("_tcb_ohnezwsum", resourceCulture);
            }
        }
        
        public static string _tcb_pflicht_ap_kunden {
            get {
                return ResourceManager.GetString("_tcb_pflicht_ap_kunden", resourceCulture);
            }
        }
        
        public static string _tcb_pruefen_vorschau {
            get {
                return ResourceManager.GetString("_tcb_pruefen_vorschau", resourceCulture);
            }
        }
        
        public static string _tcb_saldokumuliert {
            get {
                return ResourceManager.GetString("_tcb_saldokumuliert", resourceCulture);
            }
        }
        
        public static string _tcb_sammeldebitor {
            get {
                return ResourceManager.GetString("_tcb_sammeldebitor", resourceCulture);
            }
        }
        
        public static string _tcb_sollist {
            get {
                return ResourceManager.GetString("_tcb_sollist", resourceCulture);
            }
        }
        
        public static string _tcb_sqlbefehl {
            get {
                return ResourceManager.GetString("_tcb_sqlbefehl", resourceCulture);
            }
        }
        
        public static string _tcb_stornobuchung {
            get {
                return ResourceManager.GetString("_tcb_stornobuchung", resourceCulture);
            }
        }
        
        public static string _tcb_stornostapel {
            get {
                return ResourceManager.GetString("_tcb_stornostapel", resourceCulture);
            }
        }
        
        public static string _tcb_summe_ust_vorauszahlungen {
            get {
                return ResourceManager.GetString("_tcb_summe_ust_vorauszahlungen", resourceCulture);
            }
        }
        
        public static string _tcb_tagessaldo {
            get {
                return ResourceManager.GetString("_tcb_tagessaldo", resourceCulture);
            }
        }
        
        public static string _tcb_verschluesselt {
            get {
                return ResourceManager.GetString("_tcb_verschluesselt", resourceCulture);
            }
        }
        
        public static string _tcb_wws {
            get {
                return ResourceManager.GetString("_tcb_wws", resourceCulture);
            }
        }
        
        public static string _tcb_zum_ausgleich {
            get {
                return ResourceManager.GetString("_tcb_zum_ausgleich", resourceCulture);
            }
        }
        
        public static string _tcb_zwsutaeglich {
            get {
                return ResourceManager.GetString("_tcb_zwsutaeglich", resourceCulture);
            }
        }
        
        public static string _tcb_zzg_sondervorauszahl {
            get {
                return ResourceManager.GetString("_tcb_zzg_sondervorauszahl", resourceCulture);
            }
        }
        
        public static string _tcb1manbest2 {
            get {
                return ResourceManager.GetString("_tcb1manbest2", resourceCulture);
            }
        }
        
        public static string _tcb1propos {
            get {
                return ResourceManager.GetString("_tcb1propos", resourceCulture);
            }
        }
        
        public static string _tcb50regelung {
            get {
                return ResourceManager.GetString("_tcb50regelung", resourceCulture);
            }
        }
        
        public static string _tcbabbclip {
            get {
                return ResourceManager.GetString("_tcbabbclip", resourceCulture);
            }
        }
        
        public static string _tcbabbisom {
            get {
                return ResourceManager.GetString("_tcbabbisom", resourceCulture);
            }
        }
        
        public static string _tcbabbstretch {
            get {
                return ResourceManager.GetString("_tcbabbstretch", resourceCulture);
            }
        }
        
        public static string _tcbabfaellig {
            get {
                return ResourceManager.GetString("_tcbabfaellig", resourceCulture);
            }
        }
        
        public static string _tcbabgelehnt {
            get {
                return ResourceManager.GetString("_tcbabgelehnt", resourceCulture);
            }
        }
        
        public static string _tcbabschlussinventur {
            get {
                return ResourceManager.GetString("_tcbabschlussinventur", resourceCulture);
            }
        }
        
        public static string _tcbabsdiff {
            get {
                return ResourceManager.GetString("_tcbabsdiff", resourceCulture);
            }
        }
        
        public static string _tcbabsolut {
            get {
                return ResourceManager.GetString("_tcbabsolut", resourceCulture);
            }
        }
        
        public static string _tcbabsteigend {
            get {
                return ResourceManager.GetString("_tcbabsteigend", resourceCulture);
            }
        }
        
        public static string _tcbabweichenderabsender {
            get {
                return ResourceManager.GetString("_tcbabweichenderabsender", resourceCulture);
            }
        }
        
        public static string _tcbadresseuebernehm {
            get {
                return ResourceManager.GetString("_tcbadresseuebernehm", resourceCulture);
            }
        }
        
        public static string _tcbaelsuchenmitarchiv {
            get {
                return ResourceManager.GetString("_tcbaelsuchenmitarchiv", resourceCulture);
            }
        }
        
        public static string _tcbaeluebernummer {
            get {
                return ResourceManager.GetString("_tcbaeluebernummer", resourceCulture);
            }
        }
        
        public static string _tcbaendern {
            get {
                return ResourceManager.GetString("_tcbaendern", resourceCulture);
            }
        }
        
        public static string _tcbairplus {
            get {
                return ResourceManager.GetString("_tcbairplus", resourceCulture);
            }
        }
        
        public static string _tcbaktiv {
            get {
                return ResourceManager.GetString("_tcbaktiv", resourceCulture);
            }
        }
        
        public static string _tcbaktivinmanrep {
            get {
                return ResourceManager.GetString("_tcbaktivinmanrep", resourceCulture);
            }
        }
        
        public static string _tcbaktivinmanwemo {
            get {
                return ResourceManager.GetString("_tcbaktivinmanwemo", resourceCulture);
            }
        }
        
        public static string _tcbaktivinwemo {
            get {
                return ResourceManager.GetString("_tcbaktivinwemo", resourceCulture);
            }
        }
        
        public static string _tcbakzeptiert {
            get {
                return ResourceManager.GetString("_tcbakzeptiert", resourceCulture);
            }
        }
        
        public static string _tcbalilinks {
            get {
                return ResourceManager.GetString("_tcbalilinks", resourceCulture);
            }
        }
        
        public static string _tcbalioben {
            get {
                return ResourceManager.GetString("_tcbalioben", resourceCulture);
            }
        }
        
        public static string _tcbalirechts {
            get {
                return ResourceManager.GetString("_tcbalirechts", resourceCulture);
            }
        }
        
        public static string _tcbaliunten {
            get {
                return ResourceManager.GetString("_tcbaliunten", resourceCulture);
            }
        }
        
        public static string _tcballe {
            get {
                return ResourceManager.GetString("_tcballe", resourceCulture);
            }
        }
        
        public static string _tcballeaccounts {
            get {
                return ResourceManager.GetString("_tcballeaccounts", resourceCulture);
            }
        }
        
        public static string _tcballeauslagen {
            get {
                return ResourceManager.GetString("_tcballeauslagen", resourceCulture);
            }
        }
        
        public static string _tcballekunden {
            get {
                return ResourceManager.GetString("_tcballekunden", resourceCulture);
            }
        }
        
        public static string _tcballemark {
            get {
                return ResourceManager.GetString("_tcballemark", resourceCulture);
            }
        }
        
        public static string _tcballeseriennr {
            get {
                return ResourceManager.GetString("_tcballeseriennr", resourceCulture);
            }
        }
        
        public static string _tcballespaltenzuo {
            get {
                return ResourceManager.GetString("_tcballespaltenzuo", resourceCulture);
            }
        }
        
        public static string _tcballezahlohneempbd {
            get {
                return ResourceManager.GetString("_tcballezahlohneempbd", resourceCulture);
            }
        }
        
        public static string _tcballezahlohneempbk {
            get {
                return ResourceManager.GetString("_tcballezahlohneempbk", resourceCulture);
            }
        }
        
        public static string _tcbalphabetischereihenfolge {
            get {
                return ResourceManager.GetString("_tcbalphabetischereihenfolge", resourceCulture);
            }
        }
        
        public static string _tcbalskomponenten {
            get {
                return ResourceManager.GetString("_tcbalskomponenten", resourceCulture);
            }
        }
        
        public static string _tcbalszusatztextspeichern {
            get {
                return ResourceManager.GetString("_tcbalszusatztextspeichern", resourceCulture);
            }
        }
        
        public static string _tcbalternativ {
            get {
                return ResourceManager.GetString("_tcbalternativ", resourceCulture);
            }
        }
        
        public static string _tcbamazon {
            get {
                return ResourceManager.GetString("_tcbamazon", resourceCulture);
            }
        }
        
        public static string _tcbanfang {
            get {
                return ResourceManager.GetString("_tcbanfang", resourceCulture);
            }
        }
        
        public static string _tcbanrufe {
            get {
                return ResourceManager.GetString("_tcbanrufe", resourceCulture);
            }
        }
        
        public static string _tcbanschrift {
            get {
                return ResourceManager.GetString("_tcbanschrift", resourceCulture);
            }
        }
        
        public static string _tcbantrag {
            get {
                return ResourceManager.GetString("_tcbantrag", resourceCulture);
            }
        }
        
        public static string _tcbanzahlsachkonto {
            get {
                return ResourceManager.GetString("_tcbanzahlsachkonto", resourceCulture);
            }
        }
        
        public static string _tcbanzeigenach {
            get {
                return ResourceManager.GetString("_tcbanzeigenach", resourceCulture);
            }
        }
        
        public static string _tcbanznbestell {
            get {
                return ResourceManager.GetString("_tcbanznbestell", resourceCulture);
            }
        }
        
        public static string _tcbanznkunden {
            get {
                return ResourceManager.GetString("_tcbanznkunden", resourceCulture);
            }
        }
        
        public static string _tcbapbeleg {
            get {
                return ResourceManager.GetString("_tcbapbeleg", resourceCulture);
            }
        }
        
        public static string _tcbapdrucken {
            get {
                return ResourceManager.GetString("_tcbapdrucken", resourceCulture);
            }
        }
        
        public static string _tcbarchiviert {
            get {
                return ResourceManager.GetString("_tcbarchiviert", resourceCulture);
            }
        }
        
        public static string _tcbartikel {
            get {
                return ResourceManager.GetString("_tcbartikel", resourceCulture);
            }
        }
        
        public static string _tcbartikel2 {
            get {
                return ResourceManager.GetString("_tcbartikel2", resourceCulture);
            }
        }
        
        public static string _tcbartikelgespeichert {
            get {
                return ResourceManager.GetString("_tcbartikelgespeichert", resourceCulture);
            }
        }
        
        public static string _tcbaufalleverteilen {
            get {
                return ResourceManager.GetString("_tcbaufalleverteilen", resourceCulture);
            }
        }
        
        public static string _tcbaufloesbar {
            get {
                return ResourceManager.GetString("_tcbaufloesbar", resourceCulture);
            }
        }
        
        public static string _tcbaufloesen {
            get {
                return ResourceManager.GetString("_tcbaufloesen", resourceCulture);
            }
        }
        
        public static string _tcbaufteilung {
            get {
                return ResourceManager.GetString("_tcbaufteilung", resourceCulture);
            }
        }
        
        public static string _tcbaufteilung2 {
            get {
                return ResourceManager.GetString("_tcbaufteilung2", resourceCulture);
            }
        }
        
        public static string _tcbaufwandpauschale {
            get {
                return ResourceManager.GetString("_tcbaufwandpauschale", resourceCulture);
            }
        }
        
        public static string _tcbausbelegen {
            get {
                return ResourceManager.GetString("_tcbausbelegen", resourceCulture);
            }
        }
        
        public static string _tcbausfuehrenartikel {
            get {
                return ResourceManager.GetString("_tcbausfuehrenartikel", resourceCulture);
            }
        }
        
        public static string _tcbausfuehrenbestaende {
            get {
                return ResourceManager.GetString("_tcbausfuehrenbestaende", resourceCulture);
            }
        }
        
        public static string _tcbausfuehrennurpreise {
            get {
                return ResourceManager.GetString("_tcbausfuehrennurpreise", resourceCulture);
            }
        }
        
        public static string _tcbausfuehrenohnedokumente {
            get {
                return ResourceManager.GetString("_tcbausfuehrenohnedokumente", resourceCulture);
            }
        }
        
        public static string _tcbausfuehrenpaym {
            get {
                return ResourceManager.GetString("_tcbausfuehrenpaym", resourceCulture);
            }
        }
        
        public static string _tcbausfuehrentrans {
            get {
                return ResourceManager.GetString("_tcbausfuehrentrans", resourceCulture);
            }
        }
        
        public static string _tcbausgang {
            get {
                return ResourceManager.GetString("_tcbausgang", resourceCulture);
            }
        }
        
        public static string _tcbausgleich_belegwaehrung {
            get {
                return ResourceManager.GetString("_tcbausgleich_belegwaehrung", resourceCulture);
            }
        }
        
        public static string _tcbausgleichgutschrift {
            get {
                return ResourceManager.GetString("_tcbausgleichgutschrift", resourceCulture);
            }
        }
        
        public static string _tcbauslager {
            get {
                return ResourceManager.GetString("_tcbauslager", resourceCulture);
            }
        }
        
        public static string _tcbausmaske {
            get {
                return ResourceManager.GetString("_tcbausmaske", resourceCulture);
            }
        }
        
        public static string _tcbaussonderungimjahr {
            get {
                return ResourceManager.GetString("_tcbaussonderungimjahr", resourceCulture);
            }
        }
        
        public static string _tcbauszwischezeilen {
            get {
                return ResourceManager.GetString("_tcbauszwischezeilen", resourceCulture);
            }
        }
        
        public static string _tcbautomatisch {
            get {
                return ResourceManager.GetString("_tcbautomatisch", resourceCulture);
            }
        }
        
        public static string _tcbautomatisch2 {
            get {
                return ResourceManager.GetString("_tcbautomatisch2", resourceCulture);
            }
        }
        
        public static string _tcbautonummer {
            get {
                return ResourceManager.GetString("_tcbautonummer", resourceCulture);
            }
        }
        
        public static string _tcbautozuordnungva {
            get {
                return ResourceManager.GetString("_tcbautozuordnungva", resourceCulture);
            }
        }
        
        public static string _tcbautozuordnungzb {
            get {
                return ResourceManager.GetString("_tcbautozuordnungzb", resourceCulture);
            }
        }
        
        public static string _tcbavis {
            get {
                return ResourceManager.GetString("_tcbavis", resourceCulture);
            }
        }
        
        public static string _tcbbaab {
            get {
                return ResourceManager.GetString("_tcbbaab", resourceCulture);
            }
        }
        
        public static string _tcbbaag {
            get {
                return ResourceManager.GetString("_tcbbaag", resourceCulture);
            }
        }
        
        public static string _tcbbaalle {
            get {
                return ResourceManager.GetString("_tcbbaalle", resourceCulture);
            }
        }
        
        public static string _tcbbabs {
            get {
                return ResourceManager.GetString("_tcbbabs", resourceCulture);
            }
        }
        
        public static string _tcbbabsohnestatus {
            get {
                return ResourceManager.GetString("_tcbbabsohnestatus", resourceCulture);
            }
        }
        
        public static string _tcbbaea {
            get {
                return ResourceManager.GetString("_tcbbaea", resourceCulture);
            }
        }
        
        public static string _tcbbaeb {
            get {
                return ResourceManager.GetString("_tcbbaeb", resourceCulture);
            }
        }
        
        public static string _tcbbael {
            get {
                return ResourceManager.GetString("_tcbbael", resourceCulture);
            }
        }
        
        public static string _tcbbagar {
            get {
                return ResourceManager.GetString("_tcbbagar", resourceCulture);
            }
        }
        
        public static string _tcbbagr {
            get {
                return ResourceManager.GetString("_tcbbagr", resourceCulture);
            }
        }
        
        public static string _tcbbags {
            get {
                return ResourceManager.GetString("_tcbbags", resourceCulture);
            }
        }
        
        public static string _tcbbagskasse {
            get {
                return ResourceManager.GetString("_tcbbagskasse", resourceCulture);
            }
        }
        
        public static string _tcbbako {
            get {
                return ResourceManager.GetString("_tcbbako", resourceCulture);
            }
        }
        
        public static string _tcbbakr {
            get {
                return ResourceManager.GetString("_tcbbakr", resourceCulture);
            }
        }
        
        public static string _tcbbakv {
            get {
                return ResourceManager.GetString("_tcbbakv", resourceCulture);
            }
        }
        
        public static string _tcbbalken {
            get {
                return ResourceManager.GetString("_tcbbalken", resourceCulture);
            }
        }
        
        public static string _tcbbals {
            get {
                return ResourceManager.GetString("_tcbbals", resourceCulture);
            }
        }
        
        public static string _tcbbalt {
            get {
                return ResourceManager.GetString("_tcbbalt", resourceCulture);
            }
        }
        
        public static string _tcbbanken {
            get {
                return ResourceManager.GetString("_tcbbanken", resourceCulture);
            }
        }
        
        public static string _tcbbanr {
            get {
                return ResourceManager.GetString("_tcbbanr", resourceCulture);
            }
        }
        
        public static string _tcbbanw {
            get {
                return ResourceManager.GetString("_tcbbanw", resourceCulture);
            }
        }
        
        public static string _tcbbapr {
            get {
                return ResourceManager.GetString("_tcbbapr", resourceCulture);
            }
        }
        
        public static string _tcbbar {
            get {
                return ResourceManager.GetString("_tcbbar", resourceCulture);
            }
        }
        
        public static string _tcbbarcod {
            get {
                return ResourceManager.GetString("_tcbbarcod", resourceCulture);
            }
        }
        
        public static string _tcbbarg {
            get {
                return ResourceManager.GetString("_tcbbarg", resourceCulture);
            }
        }
        
        public static string _tcbbargkasse {
            get {
                return ResourceManager.GetString("_tcbbargkasse", resourceCulture);
            }
        }
        
        public static string _tcbbarl {
            get {
                return ResourceManager.GetString("_tcbbarl", resourceCulture);
            }
        }
        
        public static string _tcbbars {
            get {
                return ResourceManager.GetString("_tcbbars", resourceCulture);
            }
        }
        
        public static string _tcbbasa {
            get {
                return ResourceManager.GetString("_tcbbasa", resourceCulture);
            }
        }
        
        public static string _tcbbasgs {
            get {
                return ResourceManager.GetString("_tcbbasgs", resourceCulture);
            }
        }
        
        public static string _tcbbasrg {
            get {
                return ResourceManager.GetString("_tcbbasrg", resourceCulture);
            }
        }
        
        public static string _tcbbava {
            get {
                return ResourceManager.GetString("_tcbbava", resourceCulture);
            }
        }
        
        public static string _tcbbavt {
            get {
                return ResourceManager.GetString("_tcbbavt", resourceCulture);
            }
        }
        
        public static string _tcbbawa {
            get {
                return ResourceManager.GetString("_tcbbawa", resourceCulture);
            }
        }
        
        public static string _tcbbawartrg {
            get {
                return ResourceManager.GetString("_tcbbawartrg", resourceCulture);
            }
        }
        
        public static string _tcbbawb {
            get {
                return ResourceManager.GetString("_tcbbawb", resourceCulture);
            }
        }
        
        public static string _tcbbawba {
            get {
                return ResourceManager.GetString("_tcbbawba", resourceCulture);
            }
        }
        
        public static string _tcbbawd {
            get {
                return ResourceManager.GetString("_tcbbawd", resourceCulture);
            }
        }
        
        public static string _tcbbawe {
            get {
                return ResourceManager.GetString("_tcbbawe", resourceCulture);
            }
        }
        
        public static string _tcbbawer {
            get {
                return ResourceManager.GetString("_tcbbawer", resourceCulture);
            }
        }
        
        public static string _tcbbawevk {
            get {
                return ResourceManager.GetString("_tcbbawevk", resourceCulture);
            }
        }
        
        public static string _tcbbawf {
            get {
                return ResourceManager.GetString("_tcbbawf", resourceCulture);
            }
        }
        
        public static string _tcbbawg {
            get {
                return ResourceManager.GetString("_tcbbawg", resourceCulture);
            }
        }
        
        public static string _tcbbawh {
            get {
                return ResourceManager.GetString("_tcbbawh", resourceCulture);
            }
        }
        
        public static string _tcbbawi {
            get {
                return ResourceManager.GetString("_tcbbawi", resourceCulture);
            }
        }
        
        public static string _tcbbawl {
            get {
                return ResourceManager.GetString("_tcbbawl", resourceCulture);
            }
        }
        
        public static string _tcbbawm {
            get {
                return ResourceManager.GetString("_tcbbawm", resourceCulture);
            }
        }
        
        public static string _tcbbawr {
            get {
                return ResourceManager.GetString("_tcbbawr", resourceCulture);
            }
        }
        
        public static string _tcbbawrg {
            get {
                return ResourceManager.GetString("_tcbbawrg", resourceCulture);
            }
        }
        
        public static string _tcbbawrs {
            get {
                return ResourceManager.GetString("_tcbbawrs", resourceCulture);
            }
        }
        
        public static string _tcbbawv {
            get {
                return ResourceManager.GetString("_tcbbawv", resourceCulture);
            }
        }
        
        public static string _tcbbawv2 {
            get {
                return ResourceManager.GetString("_tcbbawv2", resourceCulture);
            }
        }
        
        public static string _tcbbawvr {
            get {
                return ResourceManager.GetString("_tcbbawvr", resourceCulture);
            }
        }
        
        public static string _tcbbaww {
            get {
                return ResourceManager.GetString("_tcbbaww", resourceCulture);
            }
        }
        
        public static string _tcbbearbeiter {
            get {
                return ResourceManager.GetString("_tcbbearbeiter", resourceCulture);
            }
        }
        
        public static string _tcbbeasuchenbelege {
            get {
                return ResourceManager.GetString("_tcbbeasuchenbelege", resourceCulture);
            }
        }
        
        public static string _tcbbeendengruppe {
            get {
                return ResourceManager.GetString("_tcbbeendengruppe", resourceCulture);
            }
        }
        
        public static string _tcbbeide {
            get {
                return ResourceManager.GetString("_tcbbeide", resourceCulture);
            }
        }
        
        public static string _tcbbeleg {
            get {
                return ResourceManager.GetString("_tcbbeleg", resourceCulture);
            }
        }
        
        public static string _tcbbeleg2 {
            get {
                return ResourceManager.GetString("_tcbbeleg2", resourceCulture);
            }
        }
        
        public static string _tcbbeleganz {
            get {
                return ResourceManager.GetString("_tcbbeleganz", resourceCulture);
            }
        }
        
        public static string _tcbbelege {
            get {
                return ResourceManager.GetString("_tcbbelege", resourceCulture);
            }
        }
        
        public static string _tcbbelege_uva {
            get {
                return ResourceManager.GetString("_tcbbelege_uva", resourceCulture);
            }
        }
        
        public static string _tcbbelegeohnevorbestellt {
            get {
                return ResourceManager.GetString("_tcbbelegeohnevorbestellt", resourceCulture);
            }
        }
        
        public static string _tcbbelegepruefen {
            get {
                return ResourceManager.GetString("_tcbbelegepruefen", resourceCulture);
            }
        }
        
        public static string _tcbbelegnotizen {
            get {
                return ResourceManager.GetString("_tcbbelegnotizen", resourceCulture);
            }
        }
        
        public static string _tcbbelegsuchen {
            get {
                return ResourceManager.GetString("_tcbbelegsuchen", resourceCulture);
            }
        }
        
        public static string _tcbbelkop_aktpos {
            get {
                return ResourceManager.GetString("_tcbbelkop_aktpos", resourceCulture);
            }
        }
        
        public static string _tcbbelkop_allepos {
            get {
                return ResourceManager.GetString("_tcbbelkop_allepos", resourceCulture);
            }
        }
        
        public static string _tcbbelkop_bestvorfpos {
            get {
                return ResourceManager.GetString("_tcbbelkop_bestvorfpos", resourceCulture);
            }
        }
        
        public static string _tcbbelkop_vorfpos {
            get {
                return ResourceManager.GetString("_tcbbelkop_vorfpos", resourceCulture);
            }
        }
        
        public static string _tcbbelnrnichtgenau {
            get {
                return ResourceManager.GetString("_tcbbelnrnichtgenau", resourceCulture);
            }
        }
        
        public static string _tcbbelnum {
            get {
                return ResourceManager.GetString("_tcbbelnum", resourceCulture);
            }
        }
        
        public static string _tcbbemalsvz {
            get {
                return ResourceManager.GetString("_tcbbemalsvz", resourceCulture);
            }
        }
        
        public static string _tcbbenennung {
            get {
                return ResourceManager.GetString("_tcbbenennung", resourceCulture);
            }
        }
        
        public static string _tcbberichtigteanmeldung {
            get {
                return ResourceManager.GetString("_tcbberichtigteanmeldung", resourceCulture);
            }
        }
        
        public static string _tcbbervon100 {
            get {
                return ResourceManager.GetString("_tcbbervon100", resourceCulture);
            }
        }
        
        public static string _tcbbestaendegespeichert {
            get {
                return ResourceManager.GetString("_tcbbestaendegespeichert", resourceCulture);
            }
        }
        
        public static string _tcbbestaendekorrigieren {
            get {
                return ResourceManager.GetString("_tcbbestaendekorrigieren", resourceCulture);
            }
        }
        
        public static string _tcbbestandb {
            get {
                return ResourceManager.GetString("_tcbbestandb", resourceCulture);
            }
        }
        
        public static string _tcbbestando {
            get {
                return ResourceManager.GetString("_tcbbestando", resourceCulture);
            }
        }
        
        public static string _tcbbestandr {
            get {
                return ResourceManager.GetString("_tcbbestandr", resourceCulture);
            }
        }
        
        public static string _tcbbestandseingang {
            get {
                return ResourceManager.GetString("_tcbbestandseingang", resourceCulture);
            }
        }
        
        public static string _tcbbilanzguv {
            get {
                return ResourceManager.GetString("_tcbbilanzguv", resourceCulture);
            }
        }
        
        public static string _tcbbmp {
            get {
                return ResourceManager.GetString("_tcbbmp", resourceCulture);
            }
        }
        
        public static string _tcbborderpixel0 {
            get {
                return ResourceManager.GetString("_tcbborderpixel0", resourceCulture);
            }
        }
        
        public static string _tcbborderpixel1 {
            get {
                return ResourceManager.GetString("_tcbborderpixel1", resourceCulture);
            }
        }
        
        public static string _tcbborderpixel2 {
            get {
                return ResourceManager.GetString("_tcbborderpixel2", resourceCulture);
            }
        }
        
        public static string _tcbborderpixel4 {
            get {
                return ResourceManager.GetString("_tcbborderpixel4", resourceCulture);
            }
        }
        
        public static string _tcbborderpixel6 {
            get {
                return ResourceManager.GetString("_tcbborderpixel6", resourceCulture);
            }
        }
        
        public static string _tcbborderpunkt {
            get {
                return ResourceManager.GetString("_tcbborderpunkt", resourceCulture);
            }
        }
        
        public static string _tcbborderstrich {
            get {
                return ResourceManager.GetString("_tcbborderstrich", resourceCulture);
            }
        }
        
        public static string _tcbborderstrichp {
            get {
                return ResourceManager.GetString("_tcbborderstrichp", resourceCulture);
            }
        }
        
        public static string _tcbborderstrichpp {
            get {
                return ResourceManager.GetString("_tcbborderstrichpp", resourceCulture);
            }
        }
        
        public static string _tcbbrutto {
            get {
                return ResourceManager.GetString("_tcbbrutto", resourceCulture);
            }
        }
        
        public static string _tcbbruttofix {
            get {
                return ResourceManager.GetString("_tcbbruttofix", resourceCulture);
            }
        }
        
        public static string _tcbbruttopreise {
            get {
                return ResourceManager.GetString("_tcbbruttopreise", resourceCulture);
            }
        }
        
        public static string _tcbbsag {
            get {
                return ResourceManager.GetString("_tcbbsag", resourceCulture);
            }
        }
        
        public static string _tcbbuchhaltung {
            get {
                return ResourceManager.GetString("_tcbbuchhaltung", resourceCulture);
            }
        }
    }
}
