namespace dnI18n.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string _twtlagersuch {
            get {
                return ResourceManager.GetString("_twtlagersuch", resourceCulture);
            }
        }

        public static string _twtlagerumlagerung {
            get {
                return ResourceManager.GetString("_twtlagerumlagerung", resourceCulture);
            }
        }

        public static string _twtlagerumlagfilialen {
            get {
                return ResourceManager.GetString("_twtlagerumlagfilialen", resourceCulture);
            }
        }

        public static string _twtlagerumlagvorbest {
            get {
                return ResourceManager.GetString("_twtlagerumlagvorbest", resourceCulture);
            }
        }

        public static string _twtlagerumlagwemo {
            get {
                return ResourceManager.GetString("_twtlagerumlagwemo", resourceCulture);
            }
        }

        public static string _twtlagerwareneingang {
            get {
                return ResourceManager.GetString("_twtlagerwareneingang", resourceCulture);
            }
        }

        public static string _twtlagerweu {
            get {
                return ResourceManager.GetString("_twtlagerweu", resourceCulture);
            }
        }

        public static string _twtlagerweu_auswahl {
            get {
                return ResourceManager.GetString("_twtlagerweu_auswahl", resourceCulture);
            }
        }

        public static string _twtlagerweu_kontrolle {
            get {
                return ResourceManager.GetString("_twtlagerweu_kontrolle", resourceCulture);
            }
        }

        public static string _twtlagmedit {
            get {
                return ResourceManager.GetString("_twtlagmedit", resourceCulture);
            }
        }

        public static string _twtlagueber {
            get {
                return ResourceManager.GetString("_twtlagueber", resourceCulture);
            }
        }

        public static string _twtliabb {
            get {
                return ResourceManager.GetString("_twtliabb", resourceCulture);
            }
        }

        public static string _twtliadressb {
            get {
                return ResourceManager.GetString("_twtliadressb", resourceCulture);
            }
        }

        public static string _twtlialterna {
            get {
                return ResourceManager.GetString("_twtlialterna", resourceCulture);
            }
        }

        public static string _twtlialterne {
            get {
                return ResourceManager.GetString("_twtlialterne", resourceCulture);
            }
        }

        public static string _twtlialternl {
            get {
                return ResourceManager.GetString("_twtlialternl", resourceCulture);
            }
        }

        public static string _twtlianspr {
            get {
                return ResourceManager.GetString("_twtlianspr", resourceCulture);
            }
        }

        public static string _twtliapspez {
            get {
                return ResourceManager.GetString("_twtliapspez", resourceCulture);
            }
        }

        public static string _twtliausr {
            get {
                return ResourceManager.GetString("_twtliausr", resourceCulture);
            }
        }

        public static string _twtlibarcode {
            get {
                return ResourceManager.GetString("_twtlibarcode", resourceCulture);
            }
        }

        public static string _twtlibea {
            get {
                return ResourceManager.GetString("_twtlibea", resourceCulture);
            }
        }

        public static string _twtlibedarfdiff {
            get {
                return ResourceManager.GetString("_twtlibedarfdiff", resourceCulture);
            }
        }

        public static string _twtlibedarflf {
            get {
                return ResourceManager.GetString("_twtlibedarflf", resourceCulture);
            }
        }

        public static string _twtlibeekpvert {
            get {
                return ResourceManager.GetString("_twtlibeekpvert", resourceCulture);
            }
        }

        public static string _twtlibeldok {
            get {
                return ResourceManager.GetString("_twtlibeldok", resourceCulture);
            }
        }

        public static string _twtlibelsperr {
            get {
                return ResourceManager.GetString("_twtlibelsperr", resourceCulture);
            }
        }

        public static string _twtlibil {
            get {
                return ResourceManager.GetString("_twtlibil", resourceCulture);
            }
        }

        public static string _twtlibuchen {
            get {
                return ResourceManager.GetString("_twtlibuchen", resourceCulture);
            }
        }

        public static string _twtlicard {
            get {
                return ResourceManager.GetString("_twtlicard", resourceCulture);
            }
        }

        public static string _twtlidok {
            get {
                return ResourceManager.GetString("_twtlidok", resourceCulture);
            }
        }

        public static string _twtliefar {
            get {
                return ResourceManager.GetString("_twtliefar", resourceCulture);
            }
        }

        public static string _twtliefertermine {
            get {
                return ResourceManager.GetString("_twtliefertermine", resourceCulture);
            }
        }

        public static string _twtliefranz {
            get {
                return ResourceManager.GetString("_twtliefranz", resourceCulture);
            }
        }

        public static string _twtliefrech {
            get {
                return ResourceManager.GetString("_twtliefrech", resourceCulture);
            }
        }

        public static string _twtliefwkz {
            get {
                return ResourceManager.GetString("_twtliefwkz", resourceCulture);
            }
        }

        public static string _twtliefwkzd {
            get {
                return ResourceManager.GetString("_twtliefwkzd", resourceCulture);
            }
        }

        public static string _twtlifact {
            get {
                return ResourceManager.GetString("_twtlifact", resourceCulture);
            }
        }

        public static string _twtlifec {
            get {
                return ResourceManager.GetString("_twtlifec", resourceCulture);
            }
        }

        public static string _twtlifenster {
            get {
                return ResourceManager.GetString("_twtlifenster", resourceCulture);
            }
        }

        public static string _twtlifreigabeap {
            get {
                return ResourceManager.GetString("_twtlifreigabeap", resourceCulture);
            }
        }

        public static string _twtlifunk {
            get {
                return ResourceManager.GetString("_twtlifunk", resourceCulture);
            }
        }

        public static string _twtliguv {
            get {
                return ResourceManager.GetString("_twtliguv", resourceCulture);
            }
        }

        public static string _twtlihd {
            get {
                return ResourceManager.GetString("_twtlihd", resourceCulture);
            }
        }

        public static string _twtliherst2 {
            get {
                return ResourceManager.GetString("_twtliherst2", resourceCulture);
            }
        }

        public static string _twtliimport {
            get {
                return ResourceManager.GetString("_twtliimport", resourceCulture);
            }
        }

        public static string _twtliinfo {
            get {
                return ResourceManager.GetString("_twtliinfo", resourceCulture);
            }
        }

        public static string _twtlikasanz {
            get {
                return ResourceManager.GetString("_twtlikasanz", resourceCulture);
            }
        }

        public static string _twtlikasgut {
            get {
                return ResourceManager.GetString("_twtlikasgut", resourceCulture);
            }
        }

        public static string _twtlikatkd {
            get {
                return ResourceManager.GetString("_twtlikatkd", resourceCulture);
            }
        }

        public static string _twtlikd {
            get {
                return ResourceManager.GetString("_twtlikd", resourceCulture);
            }
        }

        public static string _twtlikdab {
            get {
                return ResourceManager.GetString("_twtlikdab", resourceCulture);
            }
        }

        public static string _twtlikdlwarg {
            get {
                return ResourceManager.GetString("_twtlikdlwarg", resourceCulture);
            }
        }

        public static string _twtlikdra {
            get {
                return ResourceManager.GetString("_twtlikdra", resourceCulture);
            }
        }

        public static string _twtlikdrg {
            get {
                return ResourceManager.GetString("_twtlikdrg", resourceCulture);
            }
        }

        public static string _twtlikdva {
            get {
                return ResourceManager.GetString("_twtlikdva", resourceCulture);
            }
        }

        public static string _twtlikdwa {
            get {
                return ResourceManager.GetString("_twtlikdwa", resourceCulture);
            }
        }

        public static string _twtlikoa {
            get {
                return ResourceManager.GetString("_twtlikoa", resourceCulture);
            }
        }

        public static string _twtlikst {
            get {
                return ResourceManager.GetString("_twtlikst", resourceCulture);
            }
        }

        public static string _twtliktr {
            get {
                return ResourceManager.GetString("_twtliktr", resourceCulture);
            }
        }

        public static string _twtliland {
            get {
                return ResourceManager.GetString("_twtliland", resourceCulture);
            }
        }

        public static string _twtlilfsa {
            get {
                return ResourceManager.GetString("_twtlilfsa", resourceCulture);
            }
        }

        public static string _twtlilfwe {
            get {
                return ResourceManager.GetString("_twtlilfwe", resourceCulture);
            }
        }

        public static string _twtlilfza {
            get {
                return ResourceManager.GetString("_twtlilfza", resourceCulture);
            }
        }

        public static string _twtlilief {
            get {
                return ResourceManager.GetString("_twtlilief", resourceCulture);
            }
        }

        public static string _twtliliefabau {
            get {
                return ResourceManager.GetString("_twtliliefabau", resourceCulture);
            }
        }

        public static string _twtlimandwahl {
            get {
                return ResourceManager.GetString("_twtlimandwahl", resourceCulture);
            }
        }

        public static string _twtlimerkgr {
            get {
                return ResourceManager.GetString("_twtlimerkgr", resourceCulture);
            }
        }

        public static string _twtlimerkzul {
            get {
                return ResourceManager.GetString("_twtlimerkzul", resourceCulture);
            }
        }

        public static string _twtliorg {
            get {
                return ResourceManager.GetString("_twtliorg", resourceCulture);
            }
        }

        public static string _twtliort {
            get {
                return ResourceManager.GetString("_twtliort", resourceCulture);
            }
        }

        public static string _twtliparpro {
            get {
                return ResourceManager.GetString("_twtliparpro", resourceCulture);
            }
        }

        public static string _twtliposition {
            get {
                return ResourceManager.GetString("_twtliposition", resourceCulture);
            }
        }

        public static string _twtliprlago {
            get {
                return ResourceManager.GetString("_twtliprlago", resourceCulture);
            }
        }

        public static string _twtliprojpr {
            get {
                return ResourceManager.GetString("_twtliprojpr", resourceCulture);
            }
        }

        public static string _twtlirabtyp {
            get {
                return ResourceManager.GetString("_twtlirabtyp", resourceCulture);
            }
        }

        public static string _twtlireihe {
            get {
                return ResourceManager.GetString("_twtlireihe", resourceCulture);
            }
        }

        public static string _twtlirepben {
            get {
                return ResourceManager.GetString("_twtlirepben", resourceCulture);
            }
        }

        public static string _twtliskoa {
            get {
                return ResourceManager.GetString("_twtliskoa", resourceCulture);
            }
        }

        public static string _twtliskst {
            get {
                return ResourceManager.GetString("_twtliskst", resourceCulture);
            }
        }

        public static string _twtlisktr {
            get {
                return ResourceManager.GetString("_twtlisktr", resourceCulture);
            }
        }

        public static string _twtlisnaus {
            get {
                return ResourceManager.GetString("_twtlisnaus", resourceCulture);
            }
        }

        public static string _twtlistapel {
            get {
                return ResourceManager.GetString("_twtlistapel", resourceCulture);
            }
        }

        public static string _twtlistrukt {
            get {
                return ResourceManager.GetString("_twtlistrukt", resourceCulture);
            }
        }

        public static string _twtlitbez {
            get {
                return ResourceManager.GetString("_twtlitbez", resourceCulture);
            }
        }

        public static string _twtlitxt {
            get {
                return ResourceManager.GetString("_twtlitxt", resourceCulture);
            }
        }

        public static string _twtlitxtks {
            get {
                return ResourceManager.GetString("_twtlitxtks", resourceCulture);
            }
        }

        public static string _twtlivert {
            get {
                return ResourceManager.GetString("_twtlivert", resourceCulture);
            }
        }

        public static string _twtlivkposmark {
            get {
                return ResourceManager.GetString("_twtlivkposmark", resourceCulture);
            }
        }

        public static string _twtlivkppar {
            get {
                return ResourceManager.GetString("_twtlivkppar", resourceCulture);
            }
        }

        public static string _twtlivkrabatt {
            get {
                return ResourceManager.GetString("_twtlivkrabatt", resourceCulture);
            }
        }

        public static string _twtlivorb {
            get {
                return ResourceManager.GetString("_twtlivorb", resourceCulture);
            }
        }

        public static string _twtlivorlage {
            get {
                return ResourceManager.GetString("_twtlivorlage", resourceCulture);
            }
        }

        public static string _twtliwaeh {
            get {
                return ResourceManager.GetString("_twtliwaeh", resourceCulture);
            }
        }

        public static string _twtliwebel {
            get {
                return ResourceManager.GetString("_twtliwebel", resourceCulture);
            }
        }

        public static string _twtliwebest {
            get {
                return ResourceManager.GetString("_twtliwebest", resourceCulture);
            }
        }

        public static string _twtliwehinw {
            get {
                return ResourceManager.GetString("_twtliwehinw", resourceCulture);
            }
        }

        public static string _twtliwerk {
            get {
                return ResourceManager.GetString("_twtliwerk", resourceCulture);
            }
        }

        public static string _twtliwmkat {
            get {
                return ResourceManager.GetString("_twtliwmkat", resourceCulture);
            }
        }

        public static string _twtliwmszusimp {
            get {
                return ResourceManager.GetString("_twtliwmszusimp", resourceCulture);
            }
        }

        public static string _twtliworkst {
            get {
                return ResourceManager.GetString("_twtliworkst", resourceCulture);
            }
        }

        public static string _twtliworkst_veworkst_ap_gleiche {
            get {
                return ResourceManager.GetString("_twtliworkst_veworkst_ap_gleiche", resourceCulture);
            }
        }

        public static string _twtliworkst_veworkst_ap_waehlen {
            get {
                return ResourceManager.GetString("_twtliworkst_veworkst_ap_waehlen", resourceCulture);
            }
        }

        public static string _twtliworkst_veworkst_gleiche {
            get {
                return ResourceManager.GetString("_twtliworkst_veworkst_gleiche", resourceCulture);
            }
        }

        public static string _twtliworkst_veworkst_waehlen {
            get {
                return ResourceManager.GetString("_twtliworkst_veworkst_waehlen", resourceCulture);
            }
        }

        public static string _twtliwtpal {
            get {
                return ResourceManager.GetString("_twtliwtpal", resourceCulture);
            }
        }

        public static string _twtliwtvertk {
            get {
                return ResourceManager.GetString("_twtliwtvertk", resourceCulture);
            }
        }

        public static string _twtliwzub {
            get {
                return ResourceManager.GetString("_twtliwzub", resourceCulture);
            }
        }

        public static string _twtloeschenbelege {
            get {
                return ResourceManager.GetString("_twtloeschenbelege", resourceCulture);
            }
        }

        public static string _twtlogisaelup {
            get {
                return ResourceManager.GetString("_twtlogisaelup", resourceCulture);
            }
        }

        public static string _twtloqateprot {
            get {
                return ResourceManager.GetString("_twtloqateprot", resourceCulture);
            }
        }

        public static string _twtlostord {
            get {
                return ResourceManager.GetString("_twtlostord", resourceCulture);
            }
        }

        public static string _twtlvsauto {
            get {
                return ResourceManager.GetString("_twtlvsauto", resourceCulture);
            }
        }

        public static string _twtlvspackreqstap {
            get {
                return ResourceManager.GetString("_twtlvspackreqstap", resourceCulture);
            }
        }

        public static string _twtlvspackrequest {
            get {
                return ResourceManager.GetString("_twtlvspackrequest", resourceCulture);
            }
        }

        public static string _twtmahnba {
            get {
                return ResourceManager.GetString("_twtmahnba", resourceCulture);
            }
        }

        public static string _twtmahnba2 {
            get {
                return ResourceManager.GetString("_twtmahnba2", resourceCulture);
            }
        }

        public static string _twtmahndr1 {
            get {
                return ResourceManager.GetString("_twtmahndr1", resourceCulture);
            }
        }

        public static string _twtmahndr2 {
            get {
                return ResourceManager.GetString("_twtmahndr2", resourceCulture);
            }
        }

        public static string _twtmailclient {
            get {
                return ResourceManager.GetString("_twtmailclient", resourceCulture);
            }
        }

        public static string _twtmanb2 {
            get {
                return ResourceManager.GetString("_twtmanb2", resourceCulture);
            }
        }

        public static string _twtmanbest {
            get {
                return ResourceManager.GetString("_twtmanbest", resourceCulture);
            }
        }

        public static string _twtmanbumb {
            get {
                return ResourceManager.GetString("_twtmanbumb", resourceCulture);
            }
        }

        public static string _twtmandloeschen {
            get {
                return ResourceManager.GetString("_twtmandloeschen", resourceCulture);
            }
        }

        public static string _twtmanrep {
            get {
                return ResourceManager.GetString("_twtmanrep", resourceCulture);
            }
        }

        public static string _twtmeloadredit {
            get {
                return ResourceManager.GetString("_twtmeloadredit", resourceCulture);
            }
        }

        public static string _twtmelofehl {
            get {
                return ResourceManager.GetString("_twtmelofehl", resourceCulture);
            }
        }

        public static string _twtmelopnew {
            get {
                return ResourceManager.GetString("_twtmelopnew", resourceCulture);
            }
        }

        public static string _twtzaltavel {
            get {
                return ResourceManager.GetString("_twtzaltavel", resourceCulture);
            }
        }

        public static string _twtmemobrowser {
            get {
                return ResourceManager.GetString("_twtmemobrowser", resourceCulture);
            }
        }

        public static string _twtmerk {
            get {
                return ResourceManager.GetString("_twtmerk", resourceCulture);
            }
        }

        public static string _twtmerkgr {
            get {
                return ResourceManager.GetString("_twtmerkgr", resourceCulture);
            }
        }

        public static string _twtmindbest {
            get {
                return ResourceManager.GetString("_twtmindbest", resourceCulture);
            }
        }

        public static string _twtmitstapbuch {
            get {
                return ResourceManager.GetString("_twtmitstapbuch", resourceCulture);
            }
        }

        public static string _twtoffeneanzahl {
            get {
                return ResourceManager.GetString("_twtoffeneanzahl", resourceCulture);
            }
        }

        public static string _twtoffenebest {
            get {
                return ResourceManager.GetString("_twtoffenebest", resourceCulture);
            }
        }

        public static string _twtoffenebestellungen {
            get {
                return ResourceManager.GetString("_twtoffenebestellungen", resourceCulture);
            }
        }

        public static string _twtonlstd {
            get {
                return ResourceManager.GetString("_twtonlstd", resourceCulture);
            }
        }

        public static string _twtopbew {
            get {
                return ResourceManager.GetString("_twtopbew", resourceCulture);
            }
        }

        public static string _twtopdta {
            get {
                return ResourceManager.GetString("_twtopdta", resourceCulture);
            }
        }

        public static string _twtopdtasepa {
            get {
                return ResourceManager.GetString("_twtopdtasepa", resourceCulture);
            }
        }

        public static string _twtpalettengen {
            get {
                return ResourceManager.GetString("_twtpalettengen", resourceCulture);
            }
        }

        public static string _twtparpro {
            get {
                return ResourceManager.GetString("_twtparpro", resourceCulture);
            }
        }

        public static string _twtpflichtfelder {
            get {
                return ResourceManager.GetString("_twtpflichtfelder", resourceCulture);
            }
        }

        public static string _twtpreisangeben {
            get {
                return ResourceManager.GetString("_twtpreisangeben", resourceCulture);
            }
        }

        public static string _twtpreisliste {
            get {
                return ResourceManager.GetString("_twtpreisliste", resourceCulture);
            }
        }

        public static string _twtpreisupdate {
            get {
                return ResourceManager.GetString("_twtpreisupdate", resourceCulture);
            }
        }

        public static string _twtprintgr {
            get {
                return ResourceManager.GetString("_twtprintgr", resourceCulture);
            }
        }

        public static string _twtprodaueb {
            get {
                return ResourceManager.GetString("_twtprodaueb", resourceCulture);
            }
        }

        public static string _twtprodbest {
            get {
                return ResourceManager.GetString("_twtprodbest", resourceCulture);
            }
        }

        public static string _twtprodbswm {
            get {
                return ResourceManager.GetString("_twtprodbswm", resourceCulture);
            }
        }

        public static string _twtproddrucken {
            get {
                return ResourceManager.GetString("_twtproddrucken", resourceCulture);
            }
        }

        public static string _twtprodfert {
            get {
                return ResourceManager.GetString("_twtprodfert", resourceCulture);
            }
        }

        public static string _twtprodfstat {
            get {
                return ResourceManager.GetString("_twtprodfstat", resourceCulture);
            }
        }

        public static string _twtprodinpr {
            get {
                return ResourceManager.GetString("_twtprodinpr", resourceCulture);
            }
        }

        public static string _twtprodrepb {
            get {
                return ResourceManager.GetString("_twtprodrepb", resourceCulture);
            }
        }

        public static string _twtprodrpsl {
            get {
                return ResourceManager.GetString("_twtprodrpsl", resourceCulture);
            }
        }

        public static string _twtprodsern {
            get {
                return ResourceManager.GetString("_twtprodsern", resourceCulture);
            }
        }

        public static string _twtprodstat {
            get {
                return ResourceManager.GetString("_twtprodstat", resourceCulture);
            }
        }

        public static string _twtprodvert {
            get {
                return ResourceManager.GetString("_twtprodvert", resourceCulture);
            }
        }

        public static string _twtprodwemo {
            get {
                return ResourceManager.GetString("_twtprodwemo", resourceCulture);
            }
        }

        public static string _twtproj {
            get {
                return ResourceManager.GetString("_twtproj", resourceCulture);
            }
        }

        public static string _twtprojkund {
            get {
                return ResourceManager.GetString("_twtprojkund", resourceCulture);
            }
        }

        public static string _twtprojlief {
            get {
                return ResourceManager.GetString("_twtprojlief", resourceCulture);
            }
        }

        public static string _twtprojpr {
            get {
                return ResourceManager.GetString("_twtprojpr", resourceCulture);
            }
        }

        public static string _twtprovbea {
            get {
                return ResourceManager.GetString("_twtprovbea", resourceCulture);
            }
        }

        public static string _twtprovbeatab7 {
            get {
                return ResourceManager.GetString("_twtprovbeatab7", resourceCulture);
            }
        }

        public static string _twtprovbeatab8 {
            get {
                return ResourceManager.GetString("_twtprovbeatab8", resourceCulture);
            }
        }

        public static string _twtprovbtab {
            get {
                return ResourceManager.GetString("_twtprovbtab", resourceCulture);
            }
        }

        public static string _twtprovbtal {
            get {
                return ResourceManager.GetString("_twtprovbtal", resourceCulture);
            }
        }

        public static string _twtprovgtab {
            get {
                return ResourceManager.GetString("_twtprovgtab", resourceCulture);
            }
        }

        public static string _twtprovkd {
            get {
                return ResourceManager.GetString("_twtprovkd", resourceCulture);
            }
        }

        public static string _twtprovktab {
            get {
                return ResourceManager.GetString("_twtprovktab", resourceCulture);
            }
        }

        public static string _twtprovptab {
            get {
                return ResourceManager.GetString("_twtprovptab", resourceCulture);
            }
        }

        public static string _twtprovstab {
            get {
                return ResourceManager.GetString("_twtprovstab", resourceCulture);
            }
        }

        public static string _twtraten {
            get {
                return ResourceManager.GetString("_twtraten", resourceCulture);
            }
        }

        public static string _twtreorg {
            get {
                return ResourceManager.GetString("_twtreorg", resourceCulture);
            }
        }

        public static string _twtrgabestandumbuchen {
            get {
                return ResourceManager.GetString("_twtrgabestandumbuchen", resourceCulture);
            }
        }

        public static string _twtrgangeben {
            get {
                return ResourceManager.GetString("_twtrgangeben", resourceCulture);
            }
        }

        public static string _twtroutemark {
            get {
                return ResourceManager.GetString("_twtroutemark", resourceCulture);
            }
        }

        public static string _twtrpabschr {
            get {
                return ResourceManager.GetString("_twtrpabschr", resourceCulture);
            }
        }

        public static string _twtrpinvent {
            get {
                return ResourceManager.GetString("_twtrpinvent", resourceCulture);
            }
        }

        public static string _twtsammamaz {
            get {
                return ResourceManager.GetString("_twtsammamaz", resourceCulture);
            }
        }

        public static string _twtsammamzless {
            get {
                return ResourceManager.GetString("_twtsammamzless", resourceCulture);
            }
        }

        public static string _twtsammaueb {
            get {
                return ResourceManager.GetString("_twtsammaueb", resourceCulture);
            }
        }

        public static string _twtsammauebrs {
            get {
                return ResourceManager.GetString("_twtsammauebrs", resourceCulture);
            }
        }

        public static string _twtsammauebwerk {
            get {
                return ResourceManager.GetString("_twtsammauebwerk", resourceCulture);
            }
        }

        public static string _twtsammauft_dsmain {
            get {
                return ResourceManager.GetString("_twtsammauft_dsmain", resourceCulture);
            }
        }

        public static string _twtsammauft_eleklief {
            get {
                return ResourceManager.GetString("_twtsammauft_eleklief", resourceCulture);
            }
        }

        public static string _twtsammauft_fehl {
            get {
                return ResourceManager.GetString("_twtsammauft_fehl", resourceCulture);
            }
        }

        public static string _twtsammauft_gesammelt {
            get {
                return ResourceManager.GetString("_twtsammauft_gesammelt", resourceCulture);
            }
        }

        public static string _twtsammauft_kontrolle_ruecksendungen {
            get {
                return ResourceManager.GetString("_twtsammauft_kontrolle_ruecksendungen", resourceCulture);
            }
        }

        public static string _twtsammauft_kontrolle_verkauf {
            get {
                return ResourceManager.GetString("_twtsammauft_kontrolle_verkauf", resourceCulture);
            }
        }

        public static string _twtsammauft_kontrolle_werkstatt {
            get {
                return ResourceManager.GetString("_twtsammauft_kontrolle_werkstatt", resourceCulture);
            }
        }

        public static string _twtsammauft_sammeln {
            get {
                return ResourceManager.GetString("_twtsammauft_sammeln", resourceCulture);
            }
        }

        public static string _twtsammauft_verpacken_ruecksendungen {
            get {
                return ResourceManager.GetString("_twtsammauft_verpacken_ruecksendungen", resourceCulture);
            }
        }

        public static string _twtsammauft_verpacken_verkauf {
            get {
                return ResourceManager.GetString("_twtsammauft_verpacken_verkauf", resourceCulture);
            }
        }

        public static string _twtsammauft_verpacken_werkstatt {
            get {
                return ResourceManager.GetString("_twtsammauft_verpacken_werkstatt", resourceCulture);
            }
        }

        public static string _twtsammauft_wagesammelt {
            get {
                return ResourceManager.GetString("_twtsammauft_wagesammelt", resourceCulture);
            }
        }

        public static string _twtsammauft_wakontrolle_verkauf {
            get {
                return ResourceManager.GetString("_twtsammauft_wakontrolle_verkauf", resourceCulture);
            }
        }

        public static string _twtsammauft_wasammeln {
            get {
                return ResourceManager.GetString("_twtsammauft_wasammeln", resourceCulture);
            }
        }

        public static string _twtsammauft_waverpacken_verkauf {
            get {
                return ResourceManager.GetString("_twtsammauft_waverpacken_verkauf", resourceCulture);
            }
        }

        public static string _twtsammbear {
            get {
                return ResourceManager.GetString("_twtsammbear", resourceCulture);
            }
        }

        public static string _twtsammbegl {
            get {
                return ResourceManager.GetString("_twtsammbegl", resourceCulture);
            }
        }

        public static string _twtsammdpd {
            get {
                return ResourceManager.GetString("_twtsammdpd", resourceCulture);
            }
        }

        public static string _twtsammdrucken {
            get {
                return ResourceManager.GetString("_twtsammdrucken", resourceCulture);
            }
        }

        public static string _twtsammesnr {
            get {
                return ResourceManager.GetString("_twtsammesnr", resourceCulture);
            }
        }

        public static string _twtsammfbes {
            get {
                return ResourceManager.GetString("_twtsammfbes", resourceCulture);
            }
        }

        public static string _twtsammfehl {
            get {
                return ResourceManager.GetString("_twtsammfehl", resourceCulture);
            }
        }

        public static string _twtsammkofe {
            get {
                return ResourceManager.GetString("_twtsammkofe", resourceCulture);
            }
        }

        public static string _twtsammkueb {
            get {
                return ResourceManager.GetString("_twtsammkueb", resourceCulture);
            }
        }

        public static string _twtsammkun {
            get {
                return ResourceManager.GetString("_twtsammkun", resourceCulture);
            }
        }

        public static string _twtsammlagerwahl {
            get {
                return ResourceManager.GetString("_twtsammlagerwahl", resourceCulture);
            }
        }

        public static string _twtsammlago {
            get {
                return ResourceManager.GetString("_twtsammlago", resourceCulture);
            }
        }

        public static string _twtsammlagonachfuellen {
            get {
                return ResourceManager.GetString("_twtsammlagonachfuellen", resourceCulture);
            }
        }

        public static string _twtsammlokk {
            get {
                return ResourceManager.GetString("_twtsammlokk", resourceCulture);
            }
        }

        public static string _twtsammlokz {
            get {
                return ResourceManager.GetString("_twtsammlokz", resourceCulture);
            }
        }

        public static string _twtsammlphy {
            get {
                return ResourceManager.GetString("_twtsammlphy", resourceCulture);
            }
        }

        public static string _twtsammlsnr {
            get {
                return ResourceManager.GetString("_twtsammlsnr", resourceCulture);
            }
        }

        public static string _twtsammmdex {
            get {
                return ResourceManager.GetString("_twtsammmdex", resourceCulture);
            }
        }

        public static string _twtsammmdhl {
            get {
                return ResourceManager.GetString("_twtsammmdhl", resourceCulture);
            }
        }

        public static string _twtsammmess_fehl {
            get {
                return ResourceManager.GetString("_twtsammmess_fehl", resourceCulture);
            }
        }

        public static string _twtsammmess_gesammelt {
            get {
                return ResourceManager.GetString("_twtsammmess_gesammelt", resourceCulture);
            }
        }

        public static string _twtsammmess_kontrolle {
            get {
                return ResourceManager.GetString("_twtsammmess_kontrolle", resourceCulture);
            }
        }

        public static string _twtsammmess_packer {
            get {
                return ResourceManager.GetString("_twtsammmess_packer", resourceCulture);
            }
        }

        public static string _twtsammmess_sammeln {
            get {
                return ResourceManager.GetString("_twtsammmess_sammeln", resourceCulture);
            }
        }

        public static string _twtsammmess_verpacken {
            get {
                return ResourceManager.GetString("_twtsammmess_verpacken", resourceCulture);
            }
        }

        public static string _twtsammmlamz {
            get {
                return ResourceManager.GetString("_twtsammmlamz", resourceCulture);
            }
        }

        public static string _twtsammmldhl {
            get {
                return ResourceManager.GetString("_twtsammmldhl", resourceCulture);
            }
        }

        public static string _twtsammmldpd {
            get {
                return ResourceManager.GetString("_twtsammmldpd", resourceCulture);
            }
        }

        public static string _twtsammpack {
            get {
                return ResourceManager.GetString("_twtsammpack", resourceCulture);
            }
        }

        public static string _twtsammpackerf {
            get {
                return ResourceManager.GetString("_twtsammpackerf", resourceCulture);
            }
        }

        public static string _twtsammpackkont {
            get {
                return ResourceManager.GetString("_twtsammpackkont", resourceCulture);
            }
        }

        public static string _twtsammpackueb {
            get {
                return ResourceManager.GetString("_twtsammpackueb", resourceCulture);
            }
        }

        public static string _twtsammpaen {
            get {
                return ResourceManager.GetString("_twtsammpaen", resourceCulture);
            }
        }

        public static string _twtsammpdatpaket {
            get {
                return ResourceManager.GetString("_twtsammpdatpaket", resourceCulture);
            }
        }

        public static string _twtsammpdatpalette {
            get {
                return ResourceManager.GetString("_twtsammpdatpalette", resourceCulture);
            }
        }

        public static string _twtsammpdet {
            get {
                return ResourceManager.GetString("_twtsammpdet", resourceCulture);
            }
        }
    }
}
