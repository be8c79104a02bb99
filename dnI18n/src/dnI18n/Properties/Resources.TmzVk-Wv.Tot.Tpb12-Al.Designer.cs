namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _tmzvk {
            get {
                return ResourceManager.GetString("_tmzvk", resourceCulture);
            }
        }
        
        public static string _tmzvkab {
            get {
                return ResourceManager.GetString("_tmzvkab", resourceCulture);
            }
        }
        
        public static string _tmzvkauto {
            get {
                return ResourceManager.GetString("_tmzvkauto", resourceCulture);
            }
        }
        
        public static string _tmzvkb {
            get {
                return ResourceManager.GetString("_tmzvkb", resourceCulture);
            }
        }
        
        public static string _tmzvkba {
            get {
                return ResourceManager.GetString("_tmzvkba", resourceCulture);
            }
        }
        
        public static string _tmzvkbelegalssaspeichern {
            get {
                return ResourceManager.GetString("_tmzvkbelegalssaspeichern", resourceCulture);
            }
        }
        
        public static string _tmzvkbelegezusammenfassen {
            get {
                return ResourceManager.GetString("_tmzvkbelegezusammenfassen", resourceCulture);
            }
        }
        
        public static string _tmzvkbn {
            get {
                return ResourceManager.GetString("_tmzvkbn", resourceCulture);
            }
        }
        
        public static string _tmzvkdruckerauswahlbeimfehler {
            get {
                return ResourceManager.GetString("_tmzvkdruckerauswahlbeimfehler", resourceCulture);
            }
        }
        
        public static string _tmzvkeigenprod_aufloesen {
            get {
                return ResourceManager.GetString("_tmzvkeigenprod_aufloesen", resourceCulture);
            }
        }
        
        public static string _tmzvkekpreis2edit {
            get {
                return ResourceManager.GetString("_tmzvkekpreis2edit", resourceCulture);
            }
        }
        
        public static string _tmzvkfreigsperreaendern {
            get {
                return ResourceManager.GetString("_tmzvkfreigsperreaendern", resourceCulture);
            }
        }
        
        public static string _tmzvkk {
            get {
                return ResourceManager.GetString("_tmzvkk", resourceCulture);
            }
        }
        
        public static string _tmzvkkk {
            get {
                return ResourceManager.GetString("_tmzvkkk", resourceCulture);
            }
        }
        
        public static string _tmzvkku {
            get {
                return ResourceManager.GetString("_tmzvkku", resourceCulture);
            }
        }
        
        public static string _tmzvklangfrbestaendern {
            get {
                return ResourceManager.GetString("_tmzvklangfrbestaendern", resourceCulture);
            }
        }
        
        public static string _tmzvkmanmnustidaendern {
            get {
                return ResourceManager.GetString("_tmzvkmanmnustidaendern", resourceCulture);
            }
        }
        
        public static string _tmzvknag {
            get {
                return ResourceManager.GetString("_tmzvknag", resourceCulture);
            }
        }
        
        public static string _tmzvknbs {
            get {
                return ResourceManager.GetString("_tmzvknbs", resourceCulture);
            }
        }
        
        public static string _tmzvknkg {
            get {
                return ResourceManager.GetString("_tmzvknkg", resourceCulture);
            }
        }
        
        public static string _tmzvknkv {
            get {
                return ResourceManager.GetString("_tmzvknkv", resourceCulture);
            }
        }
        
        public static string _tmzvknnl {
            get {
                return ResourceManager.GetString("_tmzvknnl", resourceCulture);
            }
        }
        
        public static string _tmzvknrg {
            get {
                return ResourceManager.GetString("_tmzvknrg", resourceCulture);
            }
        }
        
        public static string _tmzvknsrg {
            get {
                return ResourceManager.GetString("_tmzvknsrg", resourceCulture);
            }
        }
        
        public static string _tmzvknwa {
            get {
                return ResourceManager.GetString("_tmzvknwa", resourceCulture);
            }
        }
        
        public static string _tmzvknwe {
            get {
                return ResourceManager.GetString("_tmzvknwe", resourceCulture);
            }
        }
        
        public static string _tmzvknwg {
            get {
                return ResourceManager.GetString("_tmzvknwg", resourceCulture);
            }
        }
        
        public static string _tmzvknwn {
            get {
                return ResourceManager.GetString("_tmzvknwn", resourceCulture);
            }
        }
        
        public static string _tmzvknwrg {
            get {
                return ResourceManager.GetString("_tmzvknwrg", resourceCulture);
            }
        }
        
        public static string _tmzvknwv {
            get {
                return ResourceManager.GetString("_tmzvknwv", resourceCulture);
            }
        }
        
        public static string _tmzvkopd {
            get {
                return ResourceManager.GetString("_tmzvkopd", resourceCulture);
            }
        }
        
        public static string _tmzvkp {
            get {
                return ResourceManager.GetString("_tmzvkp", resourceCulture);
            }
        }
        
        public static string _tmzvkpack {
            get {
                return ResourceManager.GetString("_tmzvkpack", resourceCulture);
            }
        }
        
        public static string _tmzvkpackaufl {
            get {
                return ResourceManager.GetString("_tmzvkpackaufl", resourceCulture);
            }
        }
        
        public static string _tmzvkpackdruck {
            get {
                return ResourceManager.GetString("_tmzvkpackdruck", resourceCulture);
            }
        }
        
        public static string _tmzvkpackloeschen {
            get {
                return ResourceManager.GetString("_tmzvkpackloeschen", resourceCulture);
            }
        }
        
        public static string _tmzvkpacknursadrucken {
            get {
                return ResourceManager.GetString("_tmzvkpacknursadrucken", resourceCulture);
            }
        }
        
        public static string _tmzvkpackpdf {
            get {
                return ResourceManager.GetString("_tmzvkpackpdf", resourceCulture);
            }
        }
        
        public static string _tmzvkpackprinterdruck {
            get {
                return ResourceManager.GetString("_tmzvkpackprinterdruck", resourceCulture);
            }
        }
        
        public static string _tmzvkpackrg {
            get {
                return ResourceManager.GetString("_tmzvkpackrg", resourceCulture);
            }
        }
        
        public static string _tmzvkpev {
            get {
                return ResourceManager.GetString("_tmzvkpev", resourceCulture);
            }
        }
        
        public static string _tmzvkplb {
            get {
                return ResourceManager.GetString("_tmzvkplb", resourceCulture);
            }
        }
        
        public static string _tmzvkposgsrgbezogenfreiepos {
            get {
                return ResourceManager.GetString("_tmzvkposgsrgbezogenfreiepos", resourceCulture);
            }
        }
        
        public static string _tmzvkposprojyynichtzugeordnet {
            get {
                return ResourceManager.GetString("_tmzvkposprojyynichtzugeordnet", resourceCulture);
            }
        }
        
        public static string _tmzvkprojektmenge {
            get {
                return ResourceManager.GetString("_tmzvkprojektmenge", resourceCulture);
            }
        }
        
        public static string _tmzvkpus {
            get {
                return ResourceManager.GetString("_tmzvkpus", resourceCulture);
            }
        }
        
        public static string _tmzvkrgkopingsbs {
            get {
                return ResourceManager.GetString("_tmzvkrgkopingsbs", resourceCulture);
            }
        }
        
        public static string _tmzvksamm {
            get {
                return ResourceManager.GetString("_tmzvksamm", resourceCulture);
            }
        }
        
        public static string _tmzvksern {
            get {
                return ResourceManager.GetString("_tmzvksern", resourceCulture);
            }
        }
        
        public static string _tmzvksernwemo {
            get {
                return ResourceManager.GetString("_tmzvksernwemo", resourceCulture);
            }
        }
        
        public static string _tmzvksrgdetail {
            get {
                return ResourceManager.GetString("_tmzvksrgdetail", resourceCulture);
            }
        }
        
        public static string _tmzvksuchhist {
            get {
                return ResourceManager.GetString("_tmzvksuchhist", resourceCulture);
            }
        }
        
        public static string _tmzvkumwaendern {
            get {
                return ResourceManager.GetString("_tmzvkumwaendern", resourceCulture);
            }
        }
        
        public static string _tmzvkumwnl {
            get {
                return ResourceManager.GetString("_tmzvkumwnl", resourceCulture);
            }
        }
        
        public static string _tmzvkustpruefen {
            get {
                return ResourceManager.GetString("_tmzvkustpruefen", resourceCulture);
            }
        }
        
        public static string _tmzvkverfuegbdetailanzeigen {
            get {
                return ResourceManager.GetString("_tmzvkverfuegbdetailanzeigen", resourceCulture);
            }
        }
        
        public static string _tmzvkversandkwaendern {
            get {
                return ResourceManager.GetString("_tmzvkversandkwaendern", resourceCulture);
            }
        }
        
        public static string _tmzvkvert {
            get {
                return ResourceManager.GetString("_tmzvkvert", resourceCulture);
            }
        }
        
        public static string _tmzvkwart {
            get {
                return ResourceManager.GetString("_tmzvkwart", resourceCulture);
            }
        }
        
        public static string _tmzvop {
            get {
                return ResourceManager.GetString("_tmzvop", resourceCulture);
            }
        }
        
        public static string _tmzwaet {
            get {
                return ResourceManager.GetString("_tmzwaet", resourceCulture);
            }
        }
        
        public static string _tmzwaetwa {
            get {
                return ResourceManager.GetString("_tmzwaetwa", resourceCulture);
            }
        }
        
        public static string _tmzweet {
            get {
                return ResourceManager.GetString("_tmzweet", resourceCulture);
            }
        }
        
        public static string _tmzweitere {
            get {
                return ResourceManager.GetString("_tmzweitere", resourceCulture);
            }
        }
        
        public static string _tmzwelager {
            get {
                return ResourceManager.GetString("_tmzwelager", resourceCulture);
            }
        }
        
        public static string _tmzwelager_uebergabe_rueckgaengig {
            get {
                return ResourceManager.GetString("_tmzwelager_uebergabe_rueckgaengig", resourceCulture);
            }
        }
        
        public static string _tmzwelagereinkauf {
            get {
                return ResourceManager.GetString("_tmzwelagereinkauf", resourceCulture);
            }
        }
        
        public static string _tmzwvloesch {
            get {
                return ResourceManager.GetString("_tmzwvloesch", resourceCulture);
            }
        }
        
        public static string _totaktual {
            get {
                return ResourceManager.GetString("_totaktual", resourceCulture);
            }
        }
        
        public static string _totaltern {
            get {
                return ResourceManager.GetString("_totaltern", resourceCulture);
            }
        }
        
        public static string _totanschrwaehlen {
            get {
                return ResourceManager.GetString("_totanschrwaehlen", resourceCulture);
            }
        }
        
        public static string _totanzeigenbeleg {
            get {
                return ResourceManager.GetString("_totanzeigenbeleg", resourceCulture);
            }
        }
        
        public static string _totanzeigenordner {
            get {
                return ResourceManager.GetString("_totanzeigenordner", resourceCulture);
            }
        }
        
        public static string _totausfuehren {
            get {
                return ResourceManager.GetString("_totausfuehren", resourceCulture);
            }
        }
        
        public static string _totauswahlalle {
            get {
                return ResourceManager.GetString("_totauswahlalle", resourceCulture);
            }
        }
        
        public static string _totauswahleinzeln {
            get {
                return ResourceManager.GetString("_totauswahleinzeln", resourceCulture);
            }
        }
        
        public static string _totauswertungkopieren {
            get {
                return ResourceManager.GetString("_totauswertungkopieren", resourceCulture);
            }
        }
        
        public static string _totbaumaktual {
            get {
                return ResourceManager.GetString("_totbaumaktual", resourceCulture);
            }
        }
        
        public static string _totbelegdrucken {
            get {
                return ResourceManager.GetString("_totbelegdrucken", resourceCulture);
            }
        }
        
        public static string _totbelegemail {
            get {
                return ResourceManager.GetString("_totbelegemail", resourceCulture);
            }
        }
        
        public static string _totbelegfaxen {
            get {
                return ResourceManager.GetString("_totbelegfaxen", resourceCulture);
            }
        }
        
        public static string _totbelegneu {
            get {
                return ResourceManager.GetString("_totbelegneu", resourceCulture);
            }
        }
        
        public static string _totbelegspeichern {
            get {
                return ResourceManager.GetString("_totbelegspeichern", resourceCulture);
            }
        }
        
        public static string _totbelegsuchen {
            get {
                return ResourceManager.GetString("_totbelegsuchen", resourceCulture);
            }
        }
        
        public static string _totbenutzerentfernen {
            get {
                return ResourceManager.GetString("_totbenutzerentfernen", resourceCulture);
            }
        }
        
        public static string _totbenutzerhinzufuegen {
            get {
                return ResourceManager.GetString("_totbenutzerhinzufuegen", resourceCulture);
            }
        }
        
        public static string _totbestellloeschen {
            get {
                return ResourceManager.GetString("_totbestellloeschen", resourceCulture);
            }
        }
        
        public static string _totdatensatzsuchen {
            get {
                return ResourceManager.GetString("_totdatensatzsuchen", resourceCulture);
            }
        }
        
        public static string _totdokaendern {
            get {
                return ResourceManager.GetString("_totdokaendern", resourceCulture);
            }
        }
        
        public static string _totdokalle {
            get {
                return ResourceManager.GetString("_totdokalle", resourceCulture);
            }
        }
        
        public static string _totdokanzeigen {
            get {
                return ResourceManager.GetString("_totdokanzeigen", resourceCulture);
            }
        }
        
        public static string _totdokcollapseall {
            get {
                return ResourceManager.GetString("_totdokcollapseall", resourceCulture);
            }
        }
        
        public static string _totdokdetail {
            get {
                return ResourceManager.GetString("_totdokdetail", resourceCulture);
            }
        }
        
        public static string _totdokexpandall {
            get {
                return ResourceManager.GetString("_totdokexpandall", resourceCulture);
            }
        }
        
        public static string _totdokmarkieren {
            get {
                return ResourceManager.GetString("_totdokmarkieren", resourceCulture);
            }
        }
        
        public static string _totdokneu {
            get {
                return ResourceManager.GetString("_totdokneu", resourceCulture);
            }
        }
        
        public static string _totdoknextseite {
            get {
                return ResourceManager.GetString("_totdoknextseite", resourceCulture);
            }
        }
        
        public static string _totdokvorseite {
            get {
                return ResourceManager.GetString("_totdokvorseite", resourceCulture);
            }
        }
        
        public static string _totdokwaehlen {
            get {
                return ResourceManager.GetString("_totdokwaehlen", resourceCulture);
            }
        }
        
        public static string _totdokwiedervorlage {
            get {
                return ResourceManager.GetString("_totdokwiedervorlage", resourceCulture);
            }
        }
        
        public static string _toteigenschaften {
            get {
                return ResourceManager.GetString("_toteigenschaften", resourceCulture);
            }
        }
        
        public static string _totekvk {
            get {
                return ResourceManager.GetString("_totekvk", resourceCulture);
            }
        }
        
        public static string _totende {
            get {
                return ResourceManager.GetString("_totende", resourceCulture);
            }
        }
        
        public static string _toterfassabbrechen {
            get {
                return ResourceManager.GetString("_toterfassabbrechen", resourceCulture);
            }
        }
        
        public static string _totexportieren {
            get {
                return ResourceManager.GetString("_totexportieren", resourceCulture);
            }
        }
        
        public static string _totgespeichertebelege {
            get {
                return ResourceManager.GetString("_totgespeichertebelege", resourceCulture);
            }
        }
        
        public static string _tothdanzeigen {
            get {
                return ResourceManager.GetString("_tothdanzeigen", resourceCulture);
            }
        }
        
        public static string _tothdzuordnungartikel {
            get {
                return ResourceManager.GetString("_tothdzuordnungartikel", resourceCulture);
            }
        }
        
        public static string _tothdzuordnungdokument {
            get {
                return ResourceManager.GetString("_tothdzuordnungdokument", resourceCulture);
            }
        }
        
        public static string _tothdzuordnungeinkauf {
            get {
                return ResourceManager.GetString("_tothdzuordnungeinkauf", resourceCulture);
            }
        }
        
        public static string _tothdzuordnungentfernen {
            get {
                return ResourceManager.GetString("_tothdzuordnungentfernen", resourceCulture);
            }
        }
        
        public static string _tothdzuordnungersatzteil {
            get {
                return ResourceManager.GetString("_tothdzuordnungersatzteil", resourceCulture);
            }
        }
        
        public static string _tothdzuordnunggruppe {
            get {
                return ResourceManager.GetString("_tothdzuordnunggruppe", resourceCulture);
            }
        }
        
        public static string _tothdzuordnungkunde {
            get {
                return ResourceManager.GetString("_tothdzuordnungkunde", resourceCulture);
            }
        }
        
        public static string _tothdzuordnungleistung {
            get {
                return ResourceManager.GetString("_tothdzuordnungleistung", resourceCulture);
            }
        }
        
        public static string _tothdzuordnunglieferant {
            get {
                return ResourceManager.GetString("_tothdzuordnunglieferant", resourceCulture);
            }
        }
        
        public static string _tothdzuordnungverkauf {
            get {
                return ResourceManager.GetString("_tothdzuordnungverkauf", resourceCulture);
            }
        }
        
        public static string _tothilfe {
            get {
                return ResourceManager.GetString("_tothilfe", resourceCulture);
            }
        }
        
        public static string _totiausgausw {
            get {
                return ResourceManager.GetString("_totiausgausw", resourceCulture);
            }
        }
        
        public static string _totiausgsort {
            get {
                return ResourceManager.GetString("_totiausgsort", resourceCulture);
            }
        }
        
        public static string _totiauswausg {
            get {
                return ResourceManager.GetString("_totiauswausg", resourceCulture);
            }
        }
        
        public static string _totiauswformel {
            get {
                return ResourceManager.GetString("_totiauswformel", resourceCulture);
            }
        }
        
        public static string _totiauswsort {
            get {
                return ResourceManager.GetString("_totiauswsort", resourceCulture);
            }
        }
        
        public static string _totifiins {
            get {
                return ResourceManager.GetString("_totifiins", resourceCulture);
            }
        }
        
        public static string _totifinewoder {
            get {
                return ResourceManager.GetString("_totifinewoder", resourceCulture);
            }
        }
        
        public static string _totifinewund {
            get {
                return ResourceManager.GetString("_totifinewund", resourceCulture);
            }
        }
        
        public static string _totifiremoder {
            get {
                return ResourceManager.GetString("_totifiremoder", resourceCulture);
            }
        }
        
        public static string _totifiremund {
            get {
                return ResourceManager.GetString("_totifiremund", resourceCulture);
            }
        }
        
        public static string _totifoadd {
            get {
                return ResourceManager.GetString("_totifoadd", resourceCulture);
            }
        }
        
        public static string _totifodel {
            get {
                return ResourceManager.GetString("_totifodel", resourceCulture);
            }
        }
        
        public static string _totifodiv {
            get {
                return ResourceManager.GetString("_totifodiv", resourceCulture);
            }
        }
        
        public static string _totifoins {
            get {
                return ResourceManager.GetString("_totifoins", resourceCulture);
            }
        }
        
        public static string _totifomin {
            get {
                return ResourceManager.GetString("_totifomin", resourceCulture);
            }
        }
        
        public static string _totifomul {
            get {
                return ResourceManager.GetString("_totifomul", resourceCulture);
            }
        }
        
        public static string _totinternet {
            get {
                return ResourceManager.GetString("_totinternet", resourceCulture);
            }
        }
        
        public static string _totintsernrspeichern {
            get {
                return ResourceManager.GetString("_totintsernrspeichern", resourceCulture);
            }
        }
        
        public static string _totisortentf {
            get {
                return ResourceManager.GetString("_totisortentf", resourceCulture);
            }
        }
        
        public static string _totkarteanzeigen {
            get {
                return ResourceManager.GetString("_totkarteanzeigen", resourceCulture);
            }
        }
        
        public static string _totklonen {
            get {
                return ResourceManager.GetString("_totklonen", resourceCulture);
            }
        }
        
        public static string _totkopieren {
            get {
                return ResourceManager.GetString("_totkopieren", resourceCulture);
            }
        }
        
        public static string _totkundesuchen {
            get {
                return ResourceManager.GetString("_totkundesuchen", resourceCulture);
            }
        }
        
        public static string _totkundewaehlen {
            get {
                return ResourceManager.GetString("_totkundewaehlen", resourceCulture);
            }
        }
        
        public static string _totkurznotizeingebensuchen {
            get {
                return ResourceManager.GetString("_totkurznotizeingebensuchen", resourceCulture);
            }
        }
        
        public static string _totliefsuchen {
            get {
                return ResourceManager.GetString("_totliefsuchen", resourceCulture);
            }
        }
        
        public static string _totliefwaehlen {
            get {
                return ResourceManager.GetString("_totliefwaehlen", resourceCulture);
            }
        }
        
        public static string _totloeschen {
            get {
                return ResourceManager.GetString("_totloeschen", resourceCulture);
            }
        }
        
        public static string _totneueauswertung {
            get {
                return ResourceManager.GetString("_totneueauswertung", resourceCulture);
            }
        }
        
        public static string _totneueerfassung {
            get {
                return ResourceManager.GetString("_totneueerfassung", resourceCulture);
            }
        }
        
        public static string _totneuekategorie {
            get {
                return ResourceManager.GetString("_totneuekategorie", resourceCulture);
            }
        }
        
        public static string _totneuerbeleg {
            get {
                return ResourceManager.GetString("_totneuerbeleg", resourceCulture);
            }
        }
        
        public static string _totneuerkunde {
            get {
                return ResourceManager.GetString("_totneuerkunde", resourceCulture);
            }
        }
        
        public static string _totneuerlief {
            get {
                return ResourceManager.GetString("_totneuerlief", resourceCulture);
            }
        }
        
        public static string _totoeffnen {
            get {
                return ResourceManager.GetString("_totoeffnen", resourceCulture);
            }
        }
        
        public static string _totonlinebenutzer {
            get {
                return ResourceManager.GetString("_totonlinebenutzer", resourceCulture);
            }
        }
        
        public static string _totops {
            get {
                return ResourceManager.GetString("_totops", resourceCulture);
            }
        }
        
        public static string _totordnerloeschen {
            get {
                return ResourceManager.GetString("_totordnerloeschen", resourceCulture);
            }
        }
        
        public static string _totordnerwaelen {
            get {
                return ResourceManager.GetString("_totordnerwaelen", resourceCulture);
            }
        }
        
        public static string _totposaendern {
            get {
                return ResourceManager.GetString("_totposaendern", resourceCulture);
            }
        }
        
        public static string _totposbest {
            get {
                return ResourceManager.GetString("_totposbest", resourceCulture);
            }
        }
        
        public static string _totposcop {
            get {
                return ResourceManager.GetString("_totposcop", resourceCulture);
            }
        }
        
        public static string _totpositionenzeigen {
            get {
                return ResourceManager.GetString("_totpositionenzeigen", resourceCulture);
            }
        }
        
        public static string _totpositscope {
            get {
                return ResourceManager.GetString("_totpositscope", resourceCulture);
            }
        }
        
        public static string _totposloeschen {
            get {
                return ResourceManager.GetString("_totposloeschen", resourceCulture);
            }
        }
        
        public static string _totposneu {
            get {
                return ResourceManager.GetString("_totposneu", resourceCulture);
            }
        }
        
        public static string _totposnordanex {
            get {
                return ResourceManager.GetString("_totposnordanex", resourceCulture);
            }
        }
        
        public static string _totposreihenfolge {
            get {
                return ResourceManager.GetString("_totposreihenfolge", resourceCulture);
            }
        }
        
        public static string _totposspeichern {
            get {
                return ResourceManager.GetString("_totposspeichern", resourceCulture);
            }
        }
        
        public static string _totregloeschen {
            get {
                return ResourceManager.GetString("_totregloeschen", resourceCulture);
            }
        }
        
        public static string _totrgaendern {
            get {
                return ResourceManager.GetString("_totrgaendern", resourceCulture);
            }
        }
        
        public static string _totrgloeschen {
            get {
                return ResourceManager.GetString("_totrgloeschen", resourceCulture);
            }
        }
        
        public static string _totrgneu {
            get {
                return ResourceManager.GetString("_totrgneu", resourceCulture);
            }
        }
        
        public static string _totrgspeichern {
            get {
                return ResourceManager.GetString("_totrgspeichern", resourceCulture);
            }
        }
        
        public static string _totrouteanzeigen {
            get {
                return ResourceManager.GetString("_totrouteanzeigen", resourceCulture);
            }
        }
        
        public static string _totsenden {
            get {
                return ResourceManager.GetString("_totsenden", resourceCulture);
            }
        }
        
        public static string _totsendreg {
            get {
                return ResourceManager.GetString("_totsendreg", resourceCulture);
            }
        }
        
        public static string _totsererspeichern {
            get {
                return ResourceManager.GetString("_totsererspeichern", resourceCulture);
            }
        }
        
        public static string _totserien {
            get {
                return ResourceManager.GetString("_totserien", resourceCulture);
            }
        }
        
        public static string _totsernrerfassen {
            get {
                return ResourceManager.GetString("_totsernrerfassen", resourceCulture);
            }
        }
        
        public static string _totsernrspeichern {
            get {
                return ResourceManager.GetString("_totsernrspeichern", resourceCulture);
            }
        }
        
        public static string _totsernsuchen {
            get {
                return ResourceManager.GetString("_totsernsuchen", resourceCulture);
            }
        }
        
        public static string _totstammpos {
            get {
                return ResourceManager.GetString("_totstammpos", resourceCulture);
            }
        }
        
        public static string _tottelanruf {
            get {
                return ResourceManager.GetString("_tottelanruf", resourceCulture);
            }
        }
        
        public static string _tottelwaehlen {
            get {
                return ResourceManager.GetString("_tottelwaehlen", resourceCulture);
            }
        }
        
        public static string _tottransparenz {
            get {
                return ResourceManager.GetString("_tottransparenz", resourceCulture);
            }
        }
        
        public static string _totuebernehmen {
            get {
                return ResourceManager.GetString("_totuebernehmen", resourceCulture);
            }
        }
        
        public static string _toturl {
            get {
                return ResourceManager.GetString("_toturl", resourceCulture);
            }
        }
        
        public static string _totverfuegbaralle {
            get {
                return ResourceManager.GetString("_totverfuegbaralle", resourceCulture);
            }
        }
        
        public static string _totverfuegbareinzeln {
            get {
                return ResourceManager.GetString("_totverfuegbareinzeln", resourceCulture);
            }
        }
        
        public static string _totzastorno {
            get {
                return ResourceManager.GetString("_totzastorno", resourceCulture);
            }
        }
        
        public static string _totzasuchen {
            get {
                return ResourceManager.GetString("_totzasuchen", resourceCulture);
            }
        }
        
        public static string _totzestorno {
            get {
                return ResourceManager.GetString("_totzestorno", resourceCulture);
            }
        }
        
        public static string _totzesuchen {
            get {
                return ResourceManager.GetString("_totzesuchen", resourceCulture);
            }
        }
        
        public static string _totzubehoer {
            get {
                return ResourceManager.GetString("_totzubehoer", resourceCulture);
            }
        }
        
        public static string _tpb12monate {
            get {
                return ResourceManager.GetString("_tpb12monate", resourceCulture);
            }
        }
        
        public static string _tpb2dbarcode {
            get {
                return ResourceManager.GetString("_tpb2dbarcode", resourceCulture);
            }
        }
        
        public static string _tpbabbildungen {
            get {
                return ResourceManager.GetString("_tpbabbildungen", resourceCulture);
            }
        }
        
        public static string _tpbabgerechnet {
            get {
                return ResourceManager.GetString("_tpbabgerechnet", resourceCulture);
            }
        }
        
        public static string _tpbabholadressen {
            get {
                return ResourceManager.GetString("_tpbabholadressen", resourceCulture);
            }
        }
        
        public static string _tpbabr {
            get {
                return ResourceManager.GetString("_tpbabr", resourceCulture);
            }
        }
        
        public static string _tpbabrechnen {
            get {
                return ResourceManager.GetString("_tpbabrechnen", resourceCulture);
            }
        }
        
        public static string _tpbabweichenderabsender {
            get {
                return ResourceManager.GetString("_tpbabweichenderabsender", resourceCulture);
            }
        }
        
        public static string _tpbabwes {
            get {
                return ResourceManager.GetString("_tpbabwes", resourceCulture);
            }
        }
        
        public static string _tpbabwicklung {
            get {
                return ResourceManager.GetString("_tpbabwicklung", resourceCulture);
            }
        }
        
        public static string _tpbabwicklung2 {
            get {
                return ResourceManager.GetString("_tpbabwicklung2", resourceCulture);
            }
        }
        
        public static string _tpbadranzeigen {
            get {
                return ResourceManager.GetString("_tpbadranzeigen", resourceCulture);
            }
        }
        
        public static string _tpbadresseaendern {
            get {
                return ResourceManager.GetString("_tpbadresseaendern", resourceCulture);
            }
        }
        
        public static string _tpbadressen {
            get {
                return ResourceManager.GetString("_tpbadressen", resourceCulture);
            }
        }
        
        public static string _tpbadressenlager {
            get {
                return ResourceManager.GetString("_tpbadressenlager", resourceCulture);
            }
        }
        
        public static string _tpbadressewaehlen {
            get {
                return ResourceManager.GetString("_tpbadressewaehlen", resourceCulture);
            }
        }
        
        public static string _tpbadresshistorie {
            get {
                return ResourceManager.GetString("_tpbadresshistorie", resourceCulture);
            }
        }
        
        public static string _tpbadruebernehmen {
            get {
                return ResourceManager.GetString("_tpbadruebernehmen", resourceCulture);
            }
        }
        
        public static string _tpbadrwaehlen {
            get {
                return ResourceManager.GetString("_tpbadrwaehlen", resourceCulture);
            }
        }
        
        public static string _tpbadrwaehlen2 {
            get {
                return ResourceManager.GetString("_tpbadrwaehlen2", resourceCulture);
            }
        }
        
        public static string _tpbadv {
            get {
                return ResourceManager.GetString("_tpbadv", resourceCulture);
            }
        }
        
        public static string _tpbaehnladresseignorieren {
            get {
                return ResourceManager.GetString("_tpbaehnladresseignorieren", resourceCulture);
            }
        }
        
        public static string _tpbaendern {
            get {
                return ResourceManager.GetString("_tpbaendern", resourceCulture);
            }
        }
        
        public static string _tpbaendern2 {
            get {
                return ResourceManager.GetString("_tpbaendern2", resourceCulture);
            }
        }
        
        public static string _tpbaenderngewicht {
            get {
                return ResourceManager.GetString("_tpbaenderngewicht", resourceCulture);
            }
        }
        
        public static string _tpbaendernpalette {
            get {
                return ResourceManager.GetString("_tpbaendernpalette", resourceCulture);
            }
        }
        
        public static string _tpbaenderungausfuehren {
            get {
                return ResourceManager.GetString("_tpbaenderungausfuehren", resourceCulture);
            }
        }
        
        public static string _tpbaenderungensuchen {
            get {
                return ResourceManager.GetString("_tpbaenderungensuchen", resourceCulture);
            }
        }
        
        public static string _tpbafaberechnen {
            get {
                return ResourceManager.GetString("_tpbafaberechnen", resourceCulture);
            }
        }
        
        public static string _tpbafawerte {
            get {
                return ResourceManager.GetString("_tpbafawerte", resourceCulture);
            }
        }
        
        public static string _tpbaktivieren {
            get {
                return ResourceManager.GetString("_tpbaktivieren", resourceCulture);
            }
        }
        
        public static string _tpbaktualisieren {
            get {
                return ResourceManager.GetString("_tpbaktualisieren", resourceCulture);
            }
        }
        
        public static string _tpbaktualisieren2 {
            get {
                return ResourceManager.GetString("_tpbaktualisieren2", resourceCulture);
            }
        }
        
        public static string _tpballe {
            get {
                return ResourceManager.GetString("_tpballe", resourceCulture);
            }
        }
        
        public static string _tpballeanfordern {
            get {
                return ResourceManager.GetString("_tpballeanfordern", resourceCulture);
            }
        }
        
        public static string _tpballebehaelter {
            get {
                return ResourceManager.GetString("_tpballebehaelter", resourceCulture);
            }
        }
        
        public static string _tpballedemarkieren {
            get {
                return ResourceManager.GetString("_tpballedemarkieren", resourceCulture);
            }
        }
        
        public static string _tpballedrucken {
            get {
                return ResourceManager.GetString("_tpballedrucken", resourceCulture);
            }
        }
        
        public static string _tpballedrucken2 {
            get {
                return ResourceManager.GetString("_tpballedrucken2", resourceCulture);
            }
        }
        
        public static string _tpballekomponentenaendern {
            get {
                return ResourceManager.GetString("_tpballekomponentenaendern", resourceCulture);
            }
        }
        
        public static string _tpballemandanten {
            get {
                return ResourceManager.GetString("_tpballemandanten", resourceCulture);
            }
        }
        
        public static string _tpballemarkieren {
            get {
                return ResourceManager.GetString("_tpballemarkieren", resourceCulture);
            }
        }
    }
}
