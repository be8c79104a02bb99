namespace dnI18n.Properties {
    public partial class Resources {
        public static string _tmnfinaauswkons {
            get {
                return ResourceManager.GetString("_tmnfinaauswkons", resourceCulture);
            }
        }
        public static string _tmnfinaauswkonten {
            get {
                return ResourceManager.GetString("_tmnfinaauswkonten", resourceCulture);
            }
        }
        public static string _tmnfinaauswkst {
            get {
                return ResourceManager.GetString("_tmnfinaauswkst", resourceCulture);
            }
        }
        public static string _tmnfinaauswkstkoa {
            get {
                return ResourceManager.GetString("_tmnfinaauswkstkoa", resourceCulture);
            }
        }
        public static string _tmnfinaauswkstkst {
            get {
                return ResourceManager.GetString("_tmnfinaauswkstkst", resourceCulture);
            }
        }
        public static string _tmnfinaauswkstktr {
            get {
                return ResourceManager.GetString("_tmnfinaauswkstktr", resourceCulture);
            }
        }
        public static string _tmnfinaauswkstsollist {
            get {
                return ResourceManager.GetString("_tmnfinaauswkstsollist", resourceCulture);
            }
        }
        public static string _tmnfinaauswkstsollistv {
            get {
                return ResourceManager.GetString("_tmnfinaauswkstsollistv", resourceCulture);
            }
        }
        public static string _tmnfinaauswkstverd {
            get {
                return ResourceManager.GetString("_tmnfinaauswkstverd", resourceCulture);
            }
        }
        public static string _tmnfinaauswktr {
            get {
                return ResourceManager.GetString("_tmnfinaauswktr", resourceCulture);
            }
        }
        public static string _tmnfinaauswktrkoa {
            get {
                return ResourceManager.GetString("_tmnfinaauswktrkoa", resourceCulture);
            }
        }
        public static string _tmnfinaauswktrkst {
            get {
                return ResourceManager.GetString("_tmnfinaauswktrkst", resourceCulture);
            }
        }
        public static string _tmnfinaauswktrktr {
            get {
                return ResourceManager.GetString("_tmnfinaauswktrktr", resourceCulture);
            }
        }
        public static string _tmnfinaauswktrsollist {
            get {
                return ResourceManager.GetString("_tmnfinaauswktrsollist", resourceCulture);
            }
        }
        public static string _tmnfinaauswktrsollistv {
            get {
                return ResourceManager.GetString("_tmnfinaauswktrsollistv", resourceCulture);
            }
        }
        public static string _tmnfinaauswktrverd {
            get {
                return ResourceManager.GetString("_tmnfinaauswktrverd", resourceCulture);
            }
        }
        public static string _tmnfinaauswliq {
            get {
                return ResourceManager.GetString("_tmnfinaauswliq", resourceCulture);
            }
        }
        public static string _tmnfinaauswob {
            get {
                return ResourceManager.GetString("_tmnfinaauswob", resourceCulture);
            }
        }
        public static string _tmnfinaauswobkoa {
            get {
                return ResourceManager.GetString("_tmnfinaauswobkoa", resourceCulture);
            }
        }
        public static string _tmnfinaauswobkst {
            get {
                return ResourceManager.GetString("_tmnfinaauswobkst", resourceCulture);
            }
        }
        public static string _tmnfinaauswobktr {
            get {
                return ResourceManager.GetString("_tmnfinaauswobktr", resourceCulture);
            }
        }
        public static string _tmnfinaauswobob {
            get {
                return ResourceManager.GetString("_tmnfinaauswobob", resourceCulture);
            }
        }
        public static string _tmnfinaauswsalden {
            get {
                return ResourceManager.GetString("_tmnfinaauswsalden", resourceCulture);
            }
        }
        public static string _tmnfinaauswust {
            get {
                return ResourceManager.GetString("_tmnfinaauswust", resourceCulture);
            }
        }
        public static string _tmnfinaavuswust {
            get {
                return ResourceManager.GetString("_tmnfinaavuswust", resourceCulture);
            }
        }
        public static string _tmnfinaazm {
            get {
                return ResourceManager.GetString("_tmnfinaazm", resourceCulture);
            }
        }
        public static string _tmnfinabeabuchen {
            get {
                return ResourceManager.GetString("_tmnfinabeabuchen", resourceCulture);
            }
        }
        public static string _tmnfinabeabuvera {
            get {
                return ResourceManager.GetString("_tmnfinabeabuvera", resourceCulture);
            }
        }
        public static string _tmnfinabeaimport {
            get {
                return ResourceManager.GetString("_tmnfinabeaimport", resourceCulture);
            }
        }
        public static string _tmnfinabeamandant {
            get {
                return ResourceManager.GetString("_tmnfinabeamandant", resourceCulture);
            }
        }
        public static string _tmnfinabeawiedbu {
            get {
                return ResourceManager.GetString("_tmnfinabeawiedbu", resourceCulture);
            }
        }
        public static string _tmnfinabeenden {
            get {
                return ResourceManager.GetString("_tmnfinabeenden", resourceCulture);
            }
        }
        public static string _tmnfinadaten {
            get {
                return ResourceManager.GetString("_tmnfinadaten", resourceCulture);
            }
        }
        public static string _tmnfinaformse {
            get {
                return ResourceManager.GetString("_tmnfinaformse", resourceCulture);
            }
        }
        public static string _tmnfinaimpaus {
            get {
                return ResourceManager.GetString("_tmnfinaimpaus", resourceCulture);
            }
        }
        public static string _tmnfinaimpauslagen {
            get {
                return ResourceManager.GetString("_tmnfinaimpauslagen", resourceCulture);
            }
        }
        public static string _tmnfinaimpktoauszug {
            get {
                return ResourceManager.GetString("_tmnfinaimpktoauszug", resourceCulture);
            }
        }
        public static string _tmnfinaimport {
            get {
                return ResourceManager.GetString("_tmnfinaimport", resourceCulture);
            }
        }
        public static string _tmnfinaimpstd {
            get {
                return ResourceManager.GetString("_tmnfinaimpstd", resourceCulture);
            }
        }
        public static string _tmnfinakasseeinlausg {
            get {
                return ResourceManager.GetString("_tmnfinakasseeinlausg", resourceCulture);
            }
        }
        public static string _tmnfinakonsauswsaldensachkonten {
            get {
                return ResourceManager.GetString("_tmnfinakonsauswsaldensachkonten", resourceCulture);
            }
        }
        public static string _tmnfinaoffeneanz {
            get {
                return ResourceManager.GetString("_tmnfinaoffeneanz", resourceCulture);
            }
        }
        public static string _tmnfinaoffenep {
            get {
                return ResourceManager.GetString("_tmnfinaoffenep", resourceCulture);
            }
        }
        public static string _tmnfinaopdebbew {
            get {
                return ResourceManager.GetString("_tmnfinaopdebbew", resourceCulture);
            }
        }
        public static string _tmnfinaopdebi {
            get {
                return ResourceManager.GetString("_tmnfinaopdebi", resourceCulture);
            }
        }
        public static string _tmnfinaopdebifactoring {
            get {
                return ResourceManager.GetString("_tmnfinaopdebifactoring", resourceCulture);
            }
        }
        public static string _tmnfinaopdebifaellig {
            get {
                return ResourceManager.GetString("_tmnfinaopdebifaellig", resourceCulture);
            }
        }
        public static string _tmnfinaopdebihliste {
            get {
                return ResourceManager.GetString("_tmnfinaopdebihliste", resourceCulture);
            }
        }
        public static string _tmnfinaopdebimahn {
            get {
                return ResourceManager.GetString("_tmnfinaopdebimahn", resourceCulture);
            }
        }
        public static string _tmnfinaopdebiopliste {
            get {
                return ResourceManager.GetString("_tmnfinaopdebiopliste", resourceCulture);
            }
        }
        public static string _tmnfinaopdebizahlungen {
            get {
                return ResourceManager.GetString("_tmnfinaopdebizahlungen", resourceCulture);
            }
        }
        public static string _tmnfinaopdebkre {
            get {
                return ResourceManager.GetString("_tmnfinaopdebkre", resourceCulture);
            }
        }
        public static string _tmnfinaopfaelhist {
            get {
                return ResourceManager.GetString("_tmnfinaopfaelhist", resourceCulture);
            }
        }
        public static string _tmnfinaophsachliste {
            get {
                return ResourceManager.GetString("_tmnfinaophsachliste", resourceCulture);
            }
        }
        public static string _tmnfinaopkrebew {
            get {
                return ResourceManager.GetString("_tmnfinaopkrebew", resourceCulture);
            }
        }
        public static string _tmnfinaopkred {
            get {
                return ResourceManager.GetString("_tmnfinaopkred", resourceCulture);
            }
        }
        public static string _tmnfinaopkredfaellig {
            get {
                return ResourceManager.GetString("_tmnfinaopkredfaellig", resourceCulture);
            }
        }
        public static string _tmnfinaopkredhliste {
            get {
                return ResourceManager.GetString("_tmnfinaopkredhliste", resourceCulture);
            }
        }
        public static string _tmnfinaopkredopliste {
            get {
                return ResourceManager.GetString("_tmnfinaopkredopliste", resourceCulture);
            }
        }
        public static string _tmnfinaopkredzahlungen {
            get {
                return ResourceManager.GetString("_tmnfinaopkredzahlungen", resourceCulture);
            }
        }
        public static string _tmnfinaopktoauszug {
            get {
                return ResourceManager.GetString("_tmnfinaopktoauszug", resourceCulture);
            }
        }
        public static string _tmnfinaopquick {
            get {
                return ResourceManager.GetString("_tmnfinaopquick", resourceCulture);
            }
        }
        public static string _tmnfinaopsach {
            get {
                return ResourceManager.GetString("_tmnfinaopsach", resourceCulture);
            }
        }
        public static string _tmnfinaopsachliste {
            get {
                return ResourceManager.GetString("_tmnfinaopsachliste", resourceCulture);
            }
        }
        public static string _tmnfinastammadr {
            get {
                return ResourceManager.GetString("_tmnfinastammadr", resourceCulture);
            }
        }
        public static string _tmnfinastammbank {
            get {
                return ResourceManager.GetString("_tmnfinastammbank", resourceCulture);
            }
        }
        public static string _tmnfinastammbdf {
            get {
                return ResourceManager.GetString("_tmnfinastammbdf", resourceCulture);
            }
        }
        public static string _tmnfinastammdebi {
            get {
                return ResourceManager.GetString("_tmnfinastammdebi", resourceCulture);
            }
        }
        public static string _tmnfinastammkoa {
            get {
                return ResourceManager.GetString("_tmnfinastammkoa", resourceCulture);
            }
        }
        public static string _tmnfinastammkob {
            get {
                return ResourceManager.GetString("_tmnfinastammkob", resourceCulture);
            }
        }
        public static string _tmnfinastammkred {
            get {
                return ResourceManager.GetString("_tmnfinastammkred", resourceCulture);
            }
        }
        public static string _tmnfinastammkst {
            get {
                return ResourceManager.GetString("_tmnfinastammkst", resourceCulture);
            }
        }
        public static string _tmnfinastammktr {
            get {
                return ResourceManager.GetString("_tmnfinastammktr", resourceCulture);
            }
        }
        public static string _tmnfinastammmand {
            get {
                return ResourceManager.GetString("_tmnfinastammmand", resourceCulture);
            }
        }
        public static string _tmnfinastammsach {
            get {
                return ResourceManager.GetString("_tmnfinastammsach", resourceCulture);
            }
        }
        public static string _tmnfinaustjahr {
            get {
                return ResourceManager.GetString("_tmnfinaustjahr", resourceCulture);
            }
        }
        public static string _tmnfinaveadr {
            get {
                return ResourceManager.GetString("_tmnfinaveadr", resourceCulture);
            }
        }
        public static string _tmnfinaveallg {
            get {
                return ResourceManager.GetString("_tmnfinaveallg", resourceCulture);
            }
        }
        public static string _tmnfinavebankleitzahlen {
            get {
                return ResourceManager.GetString("_tmnfinavebankleitzahlen", resourceCulture);
            }
        }
        public static string _tmnfinavebelegtexte {
            get {
                return ResourceManager.GetString("_tmnfinavebelegtexte", resourceCulture);
            }
        }
        public static string _tmnfinavebere {
            get {
                return ResourceManager.GetString("_tmnfinavebere", resourceCulture);
            }
        }
        public static string _tmnfinavebil {
            get {
                return ResourceManager.GetString("_tmnfinavebil", resourceCulture);
            }
        }
        public static string _tmnfinavebutexte {
            get {
                return ResourceManager.GetString("_tmnfinavebutexte", resourceCulture);
            }
        }
        public static string _tmnfinavebwa {
            get {
                return ResourceManager.GetString("_tmnfinavebwa", resourceCulture);
            }
        }
        public static string _tmnfinavedar {
            get {
                return ResourceManager.GetString("_tmnfinavedar", resourceCulture);
            }
        }
        public static string _tmnfinavedebkat {
            get {
                return ResourceManager.GetString("_tmnfinavedebkat", resourceCulture);
            }
        }
        public static string _tmnfinavedsanla {
            get {
                return ResourceManager.GetString("_tmnfinavedsanla", resourceCulture);
            }
        }
        public static string _tmnfinaveges {
            get {
                return ResourceManager.GetString("_tmnfinaveges", resourceCulture);
            }
        }
        public static string _tmnfinaveguv {
            get {
                return ResourceManager.GetString("_tmnfinaveguv", resourceCulture);
            }
        }
        public static string _tmnfinavekassen {
            get {
                return ResourceManager.GetString("_tmnfinavekassen", resourceCulture);
            }
        }
        public static string _tmnfinavekoa {
            get {
                return ResourceManager.GetString("_tmnfinavekoa", resourceCulture);
            }
        }
        public static string _tmnfinavekrekat {
            get {
                return ResourceManager.GetString("_tmnfinavekrekat", resourceCulture);
            }
        }
        public static string _tmnfinavekst {
            get {
                return ResourceManager.GetString("_tmnfinavekst", resourceCulture);
            }
        }
        public static string _tmnfinavektoueb {
            get {
                return ResourceManager.GetString("_tmnfinavektoueb", resourceCulture);
            }
        }
        public static string _tmnfinavektr {
            get {
                return ResourceManager.GetString("_tmnfinavektr", resourceCulture);
            }
        }
        public static string _tmnfinavelandkz {
            get {
                return ResourceManager.GetString("_tmnfinavelandkz", resourceCulture);
            }
        }
        public static string _tmnfinavelfdnum {
            get {
                return ResourceManager.GetString("_tmnfinavelfdnum", resourceCulture);
            }
        }
        public static string _tmnfinavemank {
            get {
                return ResourceManager.GetString("_tmnfinavemank", resourceCulture);
            }
        }
        public static string _tmnfinaveob {
            get {
                return ResourceManager.GetString("_tmnfinaveob", resourceCulture);
            }
        }
        public static string _tmnfinavepostleitzahlen {
            get {
                return ResourceManager.GetString("_tmnfinavepostleitzahlen", resourceCulture);
            }
        }
        public static string _tmnfinaveprofil {
            get {
                return ResourceManager.GetString("_tmnfinaveprofil", resourceCulture);
            }
        }
        public static string _tmnfinavestdkonten {
            get {
                return ResourceManager.GetString("_tmnfinavestdkonten", resourceCulture);
            }
        }
        public static string _tmnfinavests {
            get {
                return ResourceManager.GetString("_tmnfinavests", resourceCulture);
            }
        }
        public static string _tmnfinavetabellen {
            get {
                return ResourceManager.GetString("_tmnfinavetabellen", resourceCulture);
            }
        }
        public static string _tmnfinavezb {
            get {
                return ResourceManager.GetString("_tmnfinavezb", resourceCulture);
            }
        }
        public static string _tmnfisprachen {
            get {
                return ResourceManager.GetString("_tmnfisprachen", resourceCulture);
            }
        }
        public static string _tmnfiwbuch {
            get {
                return ResourceManager.GetString("_tmnfiwbuch", resourceCulture);
            }
        }
        public static string _tmnfm {
            get {
                return ResourceManager.GetString("_tmnfm", resourceCulture);
            }
        }
        public static string _tmnfmabb {
            get {
                return ResourceManager.GetString("_tmnfmabb", resourceCulture);
            }
        }
        public static string _tmnfmalles {
            get {
                return ResourceManager.GetString("_tmnfmalles", resourceCulture);
            }
        }
        public static string _tmnfmausr {
            get {
                return ResourceManager.GetString("_tmnfmausr", resourceCulture);
            }
        }
        public static string _tmnfmbasis {
            get {
                return ResourceManager.GetString("_tmnfmbasis", resourceCulture);
            }
        }
        public static string _tmnfmcopy {
            get {
                return ResourceManager.GetString("_tmnfmcopy", resourceCulture);
            }
        }
        public static string _tmnfmdeaktiv {
            get {
                return ResourceManager.GetString("_tmnfmdeaktiv", resourceCulture);
            }
        }
        public static string _tmnfmeigenschaft {
            get {
                return ResourceManager.GetString("_tmnfmeigenschaft", resourceCulture);
            }
        }
        public static string _tmnfmeinf {
            get {
                return ResourceManager.GetString("_tmnfmeinf", resourceCulture);
            }
        }
        public static string _tmnfmfont {
            get {
                return ResourceManager.GetString("_tmnfmfont", resourceCulture);
            }
        }
        public static string _tmnfmgroes {
            get {
                return ResourceManager.GetString("_tmnfmgroes", resourceCulture);
            }
        }
        public static string _tmnfmhor {
            get {
                return ResourceManager.GetString("_tmnfmhor", resourceCulture);
            }
        }
        public static string _tmnfmneu {
            get {
                return ResourceManager.GetString("_tmnfmneu", resourceCulture);
            }
        }
        public static string _tmnfmneuabb {
            get {
                return ResourceManager.GetString("_tmnfmneuabb", resourceCulture);
            }
        }
        public static string _tmnfmneufigur {
            get {
                return ResourceManager.GetString("_tmnfmneufigur", resourceCulture);
            }
        }
        public static string _tmnfmneulinieh {
            get {
                return ResourceManager.GetString("_tmnfmneulinieh", resourceCulture);
            }
        }
        public static string _tmnfmneuliniev {
            get {
                return ResourceManager.GetString("_tmnfmneuliniev", resourceCulture);
            }
        }
        public static string _tmnfmneutext {
            get {
                return ResourceManager.GetString("_tmnfmneutext", resourceCulture);
            }
        }
        public static string _tmnfmpos {
            get {
                return ResourceManager.GetString("_tmnfmpos", resourceCulture);
            }
        }
        public static string _tmnfmrueck {
            get {
                return ResourceManager.GetString("_tmnfmrueck", resourceCulture);
            }
        }
        public static string _tmnfmseite {
            get {
                return ResourceManager.GetString("_tmnfmseite", resourceCulture);
            }
        }
        public static string _tmnfmtext {
            get {
                return ResourceManager.GetString("_tmnfmtext", resourceCulture);
            }
        }
        public static string _tmnfmtextl {
            get {
                return ResourceManager.GetString("_tmnfmtextl", resourceCulture);
            }
        }
        public static string _tmnfmtextr {
            get {
                return ResourceManager.GetString("_tmnfmtextr", resourceCulture);
            }
        }
        public static string _tmnfmtextz {
            get {
                return ResourceManager.GetString("_tmnfmtextz", resourceCulture);
            }
        }
        public static string _tmnfmvalue {
            get {
                return ResourceManager.GetString("_tmnfmvalue", resourceCulture);
            }
        }
        public static string _tmnfmvert {
            get {
                return ResourceManager.GetString("_tmnfmvert", resourceCulture);
            }
        }
        public static string _tmnfmwieder {
            get {
                return ResourceManager.GetString("_tmnfmwieder", resourceCulture);
            }
        }
        public static string _tmnfmzorderback {
            get {
                return ResourceManager.GetString("_tmnfmzorderback", resourceCulture);
            }
        }
        public static string _tmnfmzorderfore {
            get {
                return ResourceManager.GetString("_tmnfmzorderfore", resourceCulture);
            }
        }
        public static string _tmnformeigenschaft {
            get {
                return ResourceManager.GetString("_tmnformeigenschaft", resourceCulture);
            }
        }
        public static string _tmngeraetezub {
            get {
                return ResourceManager.GetString("_tmngeraetezub", resourceCulture);
            }
        }
        public static string _tmngpaexportpreis {
            get {
                return ResourceManager.GetString("_tmngpaexportpreis", resourceCulture);
            }
        }
        public static string _tmngpazonen {
            get {
                return ResourceManager.GetString("_tmngpazonen", resourceCulture);
            }
        }
        public static string _tmngridbreite {
            get {
                return ResourceManager.GetString("_tmngridbreite", resourceCulture);
            }
        }
        public static string _tmngridbreiteall {
            get {
                return ResourceManager.GetString("_tmngridbreiteall", resourceCulture);
            }
        }
        public static string _tmngrideigenschaften {
            get {
                return ResourceManager.GetString("_tmngrideigenschaften", resourceCulture);
            }
        }
        public static string _tmngrideinfrierenaufheben {
            get {
                return ResourceManager.GetString("_tmngrideinfrierenaufheben", resourceCulture);
            }
        }
        public static string _tmngridmenudrucken {
            get {
                return ResourceManager.GetString("_tmngridmenudrucken", resourceCulture);
            }
        }
        public static string _tmngridmenuexport {
            get {
                return ResourceManager.GetString("_tmngridmenuexport", resourceCulture);
            }
        }
        public static string _tmngridmenuhtml {
            get {
                return ResourceManager.GetString("_tmngridmenuhtml", resourceCulture);
            }
        }
        public static string _tmngridmenusuchen {
            get {
                return ResourceManager.GetString("_tmngridmenusuchen", resourceCulture);
            }
        }
        public static string _tmngridmenutext {
            get {
                return ResourceManager.GetString("_tmngridmenutext", resourceCulture);
            }
        }
        public static string _tmngridmenuweitersuchen {
            get {
                return ResourceManager.GetString("_tmngridmenuweitersuchen", resourceCulture);
            }
        }
        public static string _tmngridsortfix {
            get {
                return ResourceManager.GetString("_tmngridsortfix", resourceCulture);
            }
        }
        public static string _tmngridsortlast {
            get {
                return ResourceManager.GetString("_tmngridsortlast", resourceCulture);
            }
        }
        public static string _tmngridsortp {
            get {
                return ResourceManager.GetString("_tmngridsortp", resourceCulture);
            }
        }
        public static string _tmngridsortstd {
            get {
                return ResourceManager.GetString("_tmngridsortstd", resourceCulture);
            }
        }
        public static string _tmngridspalteeinfrieren {
            get {
                return ResourceManager.GetString("_tmngridspalteeinfrieren", resourceCulture);
            }
        }
        public static string _tmngridspaltemarkieren {
            get {
                return ResourceManager.GetString("_tmngridspaltemarkieren", resourceCulture);
            }
        }
        public static string _tmngridsumme {
            get {
                return ResourceManager.GetString("_tmngridsumme", resourceCulture);
            }
        }
        public static string _tmngrrm {
            get {
                return ResourceManager.GetString("_tmngrrm", resourceCulture);
            }
        }
        public static string _tmnhashtagaendern {
            get {
                return ResourceManager.GetString("_tmnhashtagaendern", resourceCulture);
            }
        }
        public static string _tmnhdkdstamm {
            get {
                return ResourceManager.GetString("_tmnhdkdstamm", resourceCulture);
            }
        }
        public static string _tmnhdordbeg {
            get {
                return ResourceManager.GetString("_tmnhdordbeg", resourceCulture);
            }
        }
        public static string _tmnhf {
            get {
                return ResourceManager.GetString("_tmnhf", resourceCulture);
            }
        }
        public static string _tmnhfinfo {
            get {
                return ResourceManager.GetString("_tmnhfinfo", resourceCulture);
            }
        }
        public static string _tmnhfinh {
            get {
                return ResourceManager.GetString("_tmnhfinh", resourceCulture);
            }
        }
        public static string _tmnhfintexpl {
            get {
                return ResourceManager.GetString("_tmnhfintexpl", resourceCulture);
            }
        }
        public static string _tmnhfonline {
            get {
                return ResourceManager.GetString("_tmnhfonline", resourceCulture);
            }
        }
        public static string _tmnhfsupport {
            get {
                return ResourceManager.GetString("_tmnhfsupport", resourceCulture);
            }
        }
        public static string _tmnhftip {
            get {
                return ResourceManager.GetString("_tmnhftip", resourceCulture);
            }
        }
        public static string _tmnhistabls {
            get {
                return ResourceManager.GetString("_tmnhistabls", resourceCulture);
            }
        }
        public static string _tmnhistbest {
            get {
                return ResourceManager.GetString("_tmnhistbest", resourceCulture);
            }
        }
        public static string _tmnhistshow {
            get {
                return ResourceManager.GetString("_tmnhistshow", resourceCulture);
            }
        }
        public static string _tmnin {
            get {
                return ResourceManager.GetString("_tmnin", resourceCulture);
            }
        }
        public static string _tmninekrmaantr {
            get {
                return ResourceManager.GetString("_tmninekrmaantr", resourceCulture);
            }
        }
        public static string _tmninekvorb {
            get {
                return ResourceManager.GetString("_tmninekvorb", resourceCulture);
            }
        }
        public static string _tmninfo {
            get {
                return ResourceManager.GetString("_tmninfo", resourceCulture);
            }
        }
        public static string _tmninfoaktual {
            get {
                return ResourceManager.GetString("_tmninfoaktual", resourceCulture);
            }
        }
        public static string _tmninimp {
            get {
                return ResourceManager.GetString("_tmninimp", resourceCulture);
            }
        }
        public static string _tmninneu {
            get {
                return ResourceManager.GetString("_tmninneu", resourceCulture);
            }
        }
        public static string _tmninopen {
            get {
                return ResourceManager.GetString("_tmninopen", resourceCulture);
            }
        }
        public static string _tmninrgabestandbuchen {
            get {
                return ResourceManager.GetString("_tmninrgabestandbuchen", resourceCulture);
            }
        }
        public static string _tmnintrastat {
            get {
                return ResourceManager.GetString("_tmnintrastat", resourceCulture);
            }
        }
        public static string _tmninzwablkopieren {
            get {
                return ResourceManager.GetString("_tmninzwablkopieren", resourceCulture);
            }
        }
        public static string _tmnjourdrucken {
            get {
                return ResourceManager.GetString("_tmnjourdrucken", resourceCulture);
            }
        }
        public static string _tmnkaeinl {
            get {
                return ResourceManager.GetString("_tmnkaeinl", resourceCulture);
            }
        }
        public static string _tmnkaeinlau {
            get {
                return ResourceManager.GetString("_tmnkaeinlau", resourceCulture);
            }
        }
        public static string _tmnkasb {
            get {
                return ResourceManager.GetString("_tmnkasb", resourceCulture);
            }
        }
        public static string _tmnkasbbt {
            get {
                return ResourceManager.GetString("_tmnkasbbt", resourceCulture);
            }
        }
        public static string _tmnkasbd {
            get {
                return ResourceManager.GetString("_tmnkasbd", resourceCulture);
            }
        }
        public static string _tmnkasbe {
            get {
                return ResourceManager.GetString("_tmnkasbe", resourceCulture);
            }
        }
        public static string _tmnkasbea {
            get {
                return ResourceManager.GetString("_tmnkasbea", resourceCulture);
            }
        }
        public static string _tmnkasbed {
            get {
                return ResourceManager.GetString("_tmnkasbed", resourceCulture);
            }
        }
        public static string _tmnkasbl {
            get {
                return ResourceManager.GetString("_tmnkasbl", resourceCulture);
            }
        }
        public static string _tmnkasbn {
            get {
                return ResourceManager.GetString("_tmnkasbn", resourceCulture);
            }
        }
        public static string _tmnkasende {
            get {
                return ResourceManager.GetString("_tmnkasende", resourceCulture);
            }
        }
        public static string _tmnkask {
            get {
                return ResourceManager.GetString("_tmnkask", resourceCulture);
            }
        }
        public static string _tmnkaskasseeinlage {
            get {
                return ResourceManager.GetString("_tmnkaskasseeinlage", resourceCulture);
            }
        }
        public static string _tmnkaskassewaeh {
            get {
                return ResourceManager.GetString("_tmnkaskassewaeh", resourceCulture);
            }
        }
        public static string _tmnkaskn {
            get {
                return ResourceManager.GetString("_tmnkaskn", resourceCulture);
            }
        }
        public static string _tmnkaskopgs {
            get {
                return ResourceManager.GetString("_tmnkaskopgs", resourceCulture);
            }
        }
        public static string _tmnkasks {
            get {
                return ResourceManager.GetString("_tmnkasks", resourceCulture);
            }
        }
        public static string _tmnkasnrg {
            get {
                return ResourceManager.GetString("_tmnkasnrg", resourceCulture);
            }
        }
        public static string _tmnkasoeffnen {
            get {
                return ResourceManager.GetString("_tmnkasoeffnen", resourceCulture);
            }
        }
        public static string _tmnkasp {
            get {
                return ResourceManager.GetString("_tmnkasp", resourceCulture);
            }
        }
        public static string _tmnkaspa {
            get {
                return ResourceManager.GetString("_tmnkaspa", resourceCulture);
            }
        }
        public static string _tmnkaspl {
            get {
                return ResourceManager.GetString("_tmnkaspl", resourceCulture);
            }
        }
        public static string _tmnkaspn {
            get {
                return ResourceManager.GetString("_tmnkaspn", resourceCulture);
            }
        }
        public static string _tmnkaspno {
            get {
                return ResourceManager.GetString("_tmnkaspno", resourceCulture);
            }
        }
        public static string _tmnkasps {
            get {
                return ResourceManager.GetString("_tmnkasps", resourceCulture);
            }
        }
        public static string _tmnkaspsd {
            get {
                return ResourceManager.GetString("_tmnkaspsd", resourceCulture);
            }
        }
        public static string _tmnkaspsnr {
            get {
                return ResourceManager.GetString("_tmnkaspsnr", resourceCulture);
            }
        }
        public static string _tmnkaspw {
            get {
                return ResourceManager.GetString("_tmnkaspw", resourceCulture);
            }
        }
        public static string _tmnkass {
            get {
                return ResourceManager.GetString("_tmnkass", resourceCulture);
            }
        }
        public static string _tmnkassb {
            get {
                return ResourceManager.GetString("_tmnkassb", resourceCulture);
            }
        }
        public static string _tmnkasschublade {
            get {
                return ResourceManager.GetString("_tmnkasschublade", resourceCulture);
            }
        }
        public static string _tmnkasse {
            get {
                return ResourceManager.GetString("_tmnkasse", resourceCulture);
            }
        }
        public static string _tmnkassnd {
            get {
                return ResourceManager.GetString("_tmnkassnd", resourceCulture);
            }
        }
        public static string _tmnkasss {
            get {
                return ResourceManager.GetString("_tmnkasss", resourceCulture);
            }
        }
        public static string _tmnkasstart {
            get {
                return ResourceManager.GetString("_tmnkasstart", resourceCulture);
            }
        }
        public static string _tmnkastagende {
            get {
                return ResourceManager.GetString("_tmnkastagende", resourceCulture);
            }
        }
        public static string _tmnkastagstart {
            get {
                return ResourceManager.GetString("_tmnkastagstart", resourceCulture);
            }
        }
        public static string _tmnkastagsturz {
            get {
                return ResourceManager.GetString("_tmnkastagsturz", resourceCulture);
            }
        }
        public static string _tmnkatres {
            get {
                return ResourceManager.GetString("_tmnkatres", resourceCulture);
            }
        }
        public static string _tmnkdartnum {
            get {
                return ResourceManager.GetString("_tmnkdartnum", resourceCulture);
            }
        }
        public static string _tmnkennumbuch {
            get {
                return ResourceManager.GetString("_tmnkennumbuch", resourceCulture);
            }
        }
    }
}
