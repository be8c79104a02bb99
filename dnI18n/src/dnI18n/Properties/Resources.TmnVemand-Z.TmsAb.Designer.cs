namespace dnI18n.Properties {
    public partial class Resources {

        public static string _tmnvemandstammlf {
            get {
                return ResourceManager.GetString("_tmnvemandstammlf", resourceCulture);
            }
        }
        
        public static string _tmnveonlgewicht {
            get {
                return ResourceManager.GetString("_tmnveonlgewicht", resourceCulture);
            }
        }
        
        public static string _tmnveorte {
            get {
                return ResourceManager.GetString("_tmnveorte", resourceCulture);
            }
        }
        
        public static string _tmnvepreis {
            get {
                return ResourceManager.GetString("_tmnvepreis", resourceCulture);
            }
        }
        
        public static string _tmnvepreise {
            get {
                return ResourceManager.GetString("_tmnvepreise", resourceCulture);
            }
        }
        
        public static string _tmnverarbeiten {
            get {
                return ResourceManager.GetString("_tmnverarbeiten", resourceCulture);
            }
        }
        
        public static string _tmnverauto {
            get {
                return ResourceManager.GetString("_tmnverauto", resourceCulture);
            }
        }
        
        public static string _tmnversand {
            get {
                return ResourceManager.GetString("_tmnversand", resourceCulture);
            }
        }
        
        public static string _tmnverzugszinsen {
            get {
                return ResourceManager.GetString("_tmnverzugszinsen", resourceCulture);
            }
        }
        
        public static string _tmnvesachgr {
            get {
                return ResourceManager.GetString("_tmnvesachgr", resourceCulture);
            }
        }
        
        public static string _tmnvesamm {
            get {
                return ResourceManager.GetString("_tmnvesamm", resourceCulture);
            }
        }
        
        public static string _tmnvesuch {
            get {
                return ResourceManager.GetString("_tmnvesuch", resourceCulture);
            }
        }
        
        public static string _tmnvesuchen {
            get {
                return ResourceManager.GetString("_tmnvesuchen", resourceCulture);
            }
        }
        
        public static string _tmnvetablinks {
            get {
                return ResourceManager.GetString("_tmnvetablinks", resourceCulture);
            }
        }
        
        public static string _tmnvetxt {
            get {
                return ResourceManager.GetString("_tmnvetxt", resourceCulture);
            }
        }
        
        public static string _tmnveverk {
            get {
                return ResourceManager.GetString("_tmnveverk", resourceCulture);
            }
        }
        
        public static string _tmnvevkpkat {
            get {
                return ResourceManager.GetString("_tmnvevkpkat", resourceCulture);
            }
        }
        
        public static string _tmnvevkppar {
            get {
                return ResourceManager.GetString("_tmnvevkppar", resourceCulture);
            }
        }
        
        public static string _tmnvevkprun {
            get {
                return ResourceManager.GetString("_tmnvevkprun", resourceCulture);
            }
        }
        
        public static string _tmnvewtyp {
            get {
                return ResourceManager.GetString("_tmnvewtyp", resourceCulture);
            }
        }
        
        public static string _tmnvk {
            get {
                return ResourceManager.GetString("_tmnvk", resourceCulture);
            }
        }
        
        public static string _tmnvkab {
            get {
                return ResourceManager.GetString("_tmnvkab", resourceCulture);
            }
        }
        
        public static string _tmnvkabgebrbel {
            get {
                return ResourceManager.GetString("_tmnvkabgebrbel", resourceCulture);
            }
        }
        
        public static string _tmnvkabruf {
            get {
                return ResourceManager.GetString("_tmnvkabruf", resourceCulture);
            }
        }
        
        public static string _tmnvkauto {
            get {
                return ResourceManager.GetString("_tmnvkauto", resourceCulture);
            }
        }
        
        public static string _tmnvkb {
            get {
                return ResourceManager.GetString("_tmnvkb", resourceCulture);
            }
        }
        
        public static string _tmnvkbbr {
            get {
                return ResourceManager.GetString("_tmnvkbbr", resourceCulture);
            }
        }
        
        public static string _tmnvkbbt {
            get {
                return ResourceManager.GetString("_tmnvkbbt", resourceCulture);
            }
        }
        
        public static string _tmnvkbd {
            get {
                return ResourceManager.GetString("_tmnvkbd", resourceCulture);
            }
        }
        
        public static string _tmnvkbdd {
            get {
                return ResourceManager.GetString("_tmnvkbdd", resourceCulture);
            }
        }
        
        public static string _tmnvkbdo {
            get {
                return ResourceManager.GetString("_tmnvkbdo", resourceCulture);
            }
        }
        
        public static string _tmnvkbe {
            get {
                return ResourceManager.GetString("_tmnvkbe", resourceCulture);
            }
        }
        
        public static string _tmnvkbea {
            get {
                return ResourceManager.GetString("_tmnvkbea", resourceCulture);
            }
        }
        
        public static string _tmnvkbeab {
            get {
                return ResourceManager.GetString("_tmnvkbeab", resourceCulture);
            }
        }
        
        public static string _tmnvkbeabsa {
            get {
                return ResourceManager.GetString("_tmnvkbeabsa", resourceCulture);
            }
        }
        
        public static string _tmnvkbed {
            get {
                return ResourceManager.GetString("_tmnvkbed", resourceCulture);
            }
        }
        
        public static string _tmnvkbeergsa {
            get {
                return ResourceManager.GetString("_tmnvkbeergsa", resourceCulture);
            }
        }
        
        public static string _tmnvkbefax {
            get {
                return ResourceManager.GetString("_tmnvkbefax", resourceCulture);
            }
        }
        
        public static string _tmnvkbeko {
            get {
                return ResourceManager.GetString("_tmnvkbeko", resourceCulture);
            }
        }
        
        public static string _tmnvkbekos {
            get {
                return ResourceManager.GetString("_tmnvkbekos", resourceCulture);
            }
        }
        
        public static string _tmnvkbels {
            get {
                return ResourceManager.GetString("_tmnvkbels", resourceCulture);
            }
        }
        
        public static string _tmnvkbelt {
            get {
                return ResourceManager.GetString("_tmnvkbelt", resourceCulture);
            }
        }
        
        public static string _tmnvkbelts {
            get {
                return ResourceManager.GetString("_tmnvkbelts", resourceCulture);
            }
        }
        
        public static string _tmnvkbemail {
            get {
                return ResourceManager.GetString("_tmnvkbemail", resourceCulture);
            }
        }
        
        public static string _tmnvkbepr {
            get {
                return ResourceManager.GetString("_tmnvkbepr", resourceCulture);
            }
        }
        
        public static string _tmnvkberg {
            get {
                return ResourceManager.GetString("_tmnvkberg", resourceCulture);
            }
        }
        
        public static string _tmnvkberga {
            get {
                return ResourceManager.GetString("_tmnvkberga", resourceCulture);
            }
        }
        
        public static string _tmnvkbes {
            get {
                return ResourceManager.GetString("_tmnvkbes", resourceCulture);
            }
        }
        
        public static string _tmnvkbes_teilen {
            get {
                return ResourceManager.GetString("_tmnvkbes_teilen", resourceCulture);
            }
        }
        
        public static string _tmnvkbesa {
            get {
                return ResourceManager.GetString("_tmnvkbesa", resourceCulture);
            }
        }
        
        public static string _tmnvkbesasp {
            get {
                return ResourceManager.GetString("_tmnvkbesasp", resourceCulture);
            }
        }
        
        public static string _tmnvkbevt {
            get {
                return ResourceManager.GetString("_tmnvkbevt", resourceCulture);
            }
        }
        
        public static string _tmnvkbevts {
            get {
                return ResourceManager.GetString("_tmnvkbevts", resourceCulture);
            }
        }
        
        public static string _tmnvkbewm {
            get {
                return ResourceManager.GetString("_tmnvkbewm", resourceCulture);
            }
        }
        
        public static string _tmnvkbewms {
            get {
                return ResourceManager.GetString("_tmnvkbewms", resourceCulture);
            }
        }
        
        public static string _tmnvkbg {
            get {
                return ResourceManager.GetString("_tmnvkbg", resourceCulture);
            }
        }
        
        public static string _tmnvkbh {
            get {
                return ResourceManager.GetString("_tmnvkbh", resourceCulture);
            }
        }
        
        public static string _tmnvkbk {
            get {
                return ResourceManager.GetString("_tmnvkbk", resourceCulture);
            }
        }
        
        public static string _tmnvkbl {
            get {
                return ResourceManager.GetString("_tmnvkbl", resourceCulture);
            }
        }
        
        public static string _tmnvkbn {
            get {
                return ResourceManager.GetString("_tmnvkbn", resourceCulture);
            }
        }
        
        public static string _tmnvkbnt {
            get {
                return ResourceManager.GetString("_tmnvkbnt", resourceCulture);
            }
        }
        
        public static string _tmnvkbu {
            get {
                return ResourceManager.GetString("_tmnvkbu", resourceCulture);
            }
        }
        
        public static string _tmnvkbuchhaltung {
            get {
                return ResourceManager.GetString("_tmnvkbuchhaltung", resourceCulture);
            }
        }
        
        public static string _tmnvkbva {
            get {
                return ResourceManager.GetString("_tmnvkbva", resourceCulture);
            }
        }
        
        public static string _tmnvkbvp {
            get {
                return ResourceManager.GetString("_tmnvkbvp", resourceCulture);
            }
        }
        
        public static string _tmnvkbvs {
            get {
                return ResourceManager.GetString("_tmnvkbvs", resourceCulture);
            }
        }
        
        public static string _tmnvkbwd {
            get {
                return ResourceManager.GetString("_tmnvkbwd", resourceCulture);
            }
        }
        
        public static string _tmnvkbwmd {
            get {
                return ResourceManager.GetString("_tmnvkbwmd", resourceCulture);
            }
        }
        
        public static string _tmnvkbww {
            get {
                return ResourceManager.GetString("_tmnvkbww", resourceCulture);
            }
        }
        
        public static string _tmnvkbzt {
            get {
                return ResourceManager.GetString("_tmnvkbzt", resourceCulture);
            }
        }
        
        public static string _tmnvkbzub {
            get {
                return ResourceManager.GetString("_tmnvkbzub", resourceCulture);
            }
        }
        
        public static string _tmnvkbzus {
            get {
                return ResourceManager.GetString("_tmnvkbzus", resourceCulture);
            }
        }
        
        public static string _tmnvkbzwsp {
            get {
                return ResourceManager.GetString("_tmnvkbzwsp", resourceCulture);
            }
        }
        
        public static string _tmnvkdrelo {
            get {
                return ResourceManager.GetString("_tmnvkdrelo", resourceCulture);
            }
        }
        
        public static string _tmnvkekminder {
            get {
                return ResourceManager.GetString("_tmnvkekminder", resourceCulture);
            }
        }
        
        public static string _tmnvkhist {
            get {
                return ResourceManager.GetString("_tmnvkhist", resourceCulture);
            }
        }
        
        public static string _tmnvkk {
            get {
                return ResourceManager.GetString("_tmnvkk", resourceCulture);
            }
        }
        
        public static string _tmnvkkcrm {
            get {
                return ResourceManager.GetString("_tmnvkkcrm", resourceCulture);
            }
        }
        
        public static string _tmnvkkd {
            get {
                return ResourceManager.GetString("_tmnvkkd", resourceCulture);
            }
        }
        
        public static string _tmnvkkdparpro {
            get {
                return ResourceManager.GetString("_tmnvkkdparpro", resourceCulture);
            }
        }
        
        public static string _tmnvkkdprojyy {
            get {
                return ResourceManager.GetString("_tmnvkkdprojyy", resourceCulture);
            }
        }
        
        public static string _tmnvkkk {
            get {
                return ResourceManager.GetString("_tmnvkkk", resourceCulture);
            }
        }
        
        public static string _tmnvkkkdnraen {
            get {
                return ResourceManager.GetString("_tmnvkkkdnraen", resourceCulture);
            }
        }
        
        public static string _tmnvkkkenn {
            get {
                return ResourceManager.GetString("_tmnvkkkenn", resourceCulture);
            }
        }
        
        public static string _tmnvkkm {
            get {
                return ResourceManager.GetString("_tmnvkkm", resourceCulture);
            }
        }
        
        public static string _tmnvkkmah {
            get {
                return ResourceManager.GetString("_tmnvkkmah", resourceCulture);
            }
        }
        
        public static string _tmnvkkn {
            get {
                return ResourceManager.GetString("_tmnvkkn", resourceCulture);
            }
        }
        
        public static string _tmnvkkp {
            get {
                return ResourceManager.GetString("_tmnvkkp", resourceCulture);
            }
        }
        
        public static string _tmnvkkr {
            get {
                return ResourceManager.GetString("_tmnvkkr", resourceCulture);
            }
        }
        
        public static string _tmnvkkrabatte {
            get {
                return ResourceManager.GetString("_tmnvkkrabatte", resourceCulture);
            }
        }
        
        public static string _tmnvkks {
            get {
                return ResourceManager.GetString("_tmnvkks", resourceCulture);
            }
        }
        
        public static string _tmnvkkstapwv {
            get {
                return ResourceManager.GetString("_tmnvkkstapwv", resourceCulture);
            }
        }
        
        public static string _tmnvkku {
            get {
                return ResourceManager.GetString("_tmnvkku", resourceCulture);
            }
        }
        
        public static string _tmnvkkwma {
            get {
                return ResourceManager.GetString("_tmnvkkwma", resourceCulture);
            }
        }
        
        public static string _tmnvklostord {
            get {
                return ResourceManager.GetString("_tmnvklostord", resourceCulture);
            }
        }
        
        public static string _tmnvkmah {
            get {
                return ResourceManager.GetString("_tmnvkmah", resourceCulture);
            }
        }
        
        public static string _tmnvknag {
            get {
                return ResourceManager.GetString("_tmnvknag", resourceCulture);
            }
        }
        
        public static string _tmnvknbs {
            get {
                return ResourceManager.GetString("_tmnvknbs", resourceCulture);
            }
        }
        
        public static string _tmnvknbv {
            get {
                return ResourceManager.GetString("_tmnvknbv", resourceCulture);
            }
        }
        
        public static string _tmnvknkg {
            get {
                return ResourceManager.GetString("_tmnvknkg", resourceCulture);
            }
        }
        
        public static string _tmnvknkgb {
            get {
                return ResourceManager.GetString("_tmnvknkgb", resourceCulture);
            }
        }
        
        public static string _tmnvknkrg {
            get {
                return ResourceManager.GetString("_tmnvknkrg", resourceCulture);
            }
        }
        
        public static string _tmnvknkv {
            get {
                return ResourceManager.GetString("_tmnvknkv", resourceCulture);
            }
        }
        
        public static string _tmnvknlwa {
            get {
                return ResourceManager.GetString("_tmnvknlwa", resourceCulture);
            }
        }
        
        public static string _tmnvknnl {
            get {
                return ResourceManager.GetString("_tmnvknnl", resourceCulture);
            }
        }
        
        public static string _tmnvknsgs {
            get {
                return ResourceManager.GetString("_tmnvknsgs", resourceCulture);
            }
        }
        
        public static string _tmnvknsrg {
            get {
                return ResourceManager.GetString("_tmnvknsrg", resourceCulture);
            }
        }
        
        public static string _tmnvknva {
            get {
                return ResourceManager.GetString("_tmnvknva", resourceCulture);
            }
        }
        
        public static string _tmnvknwa {
            get {
                return ResourceManager.GetString("_tmnvknwa", resourceCulture);
            }
        }
        
        public static string _tmnvknwe {
            get {
                return ResourceManager.GetString("_tmnvknwe", resourceCulture);
            }
        }
        
        public static string _tmnvknwg {
            get {
                return ResourceManager.GetString("_tmnvknwg", resourceCulture);
            }
        }
        
        public static string _tmnvknwn {
            get {
                return ResourceManager.GetString("_tmnvknwn", resourceCulture);
            }
        }
        
        public static string _tmnvknwv {
            get {
                return ResourceManager.GetString("_tmnvknwv", resourceCulture);
            }
        }
        
        public static string _tmnvkopdebitor {
            get {
                return ResourceManager.GetString("_tmnvkopdebitor", resourceCulture);
            }
        }
        
        public static string _tmnvkp {
            get {
                return ResourceManager.GetString("_tmnvkp", resourceCulture);
            }
        }
        
        public static string _tmnvkpa {
            get {
                return ResourceManager.GetString("_tmnvkpa", resourceCulture);
            }
        }
        
        public static string _tmnvkpack {
            get {
                return ResourceManager.GetString("_tmnvkpack", resourceCulture);
            }
        }
        
        public static string _tmnvkpaltern {
            get {
                return ResourceManager.GetString("_tmnvkpaltern", resourceCulture);
            }
        }
        
        public static string _tmnvkpdo {
            get {
                return ResourceManager.GetString("_tmnvkpdo", resourceCulture);
            }
        }
        
        public static string _tmnvkpev {
            get {
                return ResourceManager.GetString("_tmnvkpev", resourceCulture);
            }
        }
        
        public static string _tmnvkpgrbeg {
            get {
                return ResourceManager.GetString("_tmnvkpgrbeg", resourceCulture);
            }
        }
        
        public static string _tmnvkpgrerw {
            get {
                return ResourceManager.GetString("_tmnvkpgrerw", resourceCulture);
            }
        }
        
        public static string _tmnvkpgrkonfig {
            get {
                return ResourceManager.GetString("_tmnvkpgrkonfig", resourceCulture);
            }
        }
        
        public static string _tmnvkpgrloe {
            get {
                return ResourceManager.GetString("_tmnvkpgrloe", resourceCulture);
            }
        }
        
        public static string _tmnvkpitscope {
            get {
                return ResourceManager.GetString("_tmnvkpitscope", resourceCulture);
            }
        }
        
        public static string _tmnvkpkompanz {
            get {
                return ResourceManager.GetString("_tmnvkpkompanz", resourceCulture);
            }
        }
        
        public static string _tmnvkpl {
            get {
                return ResourceManager.GetString("_tmnvkpl", resourceCulture);
            }
        }
        
        public static string _tmnvkplageraen {
            get {
                return ResourceManager.GetString("_tmnvkplageraen", resourceCulture);
            }
        }
        
        public static string _tmnvkplb {
            get {
                return ResourceManager.GetString("_tmnvkplb", resourceCulture);
            }
        }
        
        public static string _tmnvkpm {
            get {
                return ResourceManager.GetString("_tmnvkpm", resourceCulture);
            }
        }
        
        public static string _tmnvkpmalle {
            get {
                return ResourceManager.GetString("_tmnvkpmalle", resourceCulture);
            }
        }
        
        public static string _tmnvkpmauswahl {
            get {
                return ResourceManager.GetString("_tmnvkpmauswahl", resourceCulture);
            }
        }
        
        public static string _tmnvkpmauszwabl {
            get {
                return ResourceManager.GetString("_tmnvkpmauszwabl", resourceCulture);
            }
        }
        
        public static string _tmnvkpmerweit {
            get {
                return ResourceManager.GetString("_tmnvkpmerweit", resourceCulture);
            }
        }
        
        public static string _tmnvkpmgspos {
            get {
                return ResourceManager.GetString("_tmnvkpmgspos", resourceCulture);
            }
        }
        
        public static string _tmnvkpminzwabl {
            get {
                return ResourceManager.GetString("_tmnvkpminzwabl", resourceCulture);
            }
        }
        
        public static string _tmnvkpmkeine {
            get {
                return ResourceManager.GetString("_tmnvkpmkeine", resourceCulture);
            }
        }
        
        public static string _tmnvkpmlieferbar {
            get {
                return ResourceManager.GetString("_tmnvkpmlieferbar", resourceCulture);
            }
        }
        
        public static string _tmnvkpmpopup {
            get {
                return ResourceManager.GetString("_tmnvkpmpopup", resourceCulture);
            }
        }
        
        public static string _tmnvkpn {
            get {
                return ResourceManager.GetString("_tmnvkpn", resourceCulture);
            }
        }
        
        public static string _tmnvkpno {
            get {
                return ResourceManager.GetString("_tmnvkpno", resourceCulture);
            }
        }
        
        public static string _tmnvkpositscopebezug {
            get {
                return ResourceManager.GetString("_tmnvkpositscopebezug", resourceCulture);
            }
        }
        
        public static string _tmnvkposverf {
            get {
                return ResourceManager.GetString("_tmnvkposverf", resourceCulture);
            }
        }
        
        public static string _tmnvkppb {
            get {
                return ResourceManager.GetString("_tmnvkppb", resourceCulture);
            }
        }
        
        public static string _tmnvkpr {
            get {
                return ResourceManager.GetString("_tmnvkpr", resourceCulture);
            }
        }
        
        public static string _tmnvkpreihe {
            get {
                return ResourceManager.GetString("_tmnvkpreihe", resourceCulture);
            }
        }
        
        public static string _tmnvkpreisakt {
            get {
                return ResourceManager.GetString("_tmnvkpreisakt", resourceCulture);
            }
        }
        
        public static string _tmnvkpreorg {
            get {
                return ResourceManager.GetString("_tmnvkpreorg", resourceCulture);
            }
        }
        
        public static string _tmnvkps {
            get {
                return ResourceManager.GetString("_tmnvkps", resourceCulture);
            }
        }
        
        public static string _tmnvkpscript {
            get {
                return ResourceManager.GetString("_tmnvkpscript", resourceCulture);
            }
        }
        
        public static string _tmnvkpsd {
            get {
                return ResourceManager.GetString("_tmnvkpsd", resourceCulture);
            }
        }
        
        public static string _tmnvkpsnr {
            get {
                return ResourceManager.GetString("_tmnvkpsnr", resourceCulture);
            }
        }
        
        public static string _tmnvkpt {
            get {
                return ResourceManager.GetString("_tmnvkpt", resourceCulture);
            }
        }
        
        public static string _tmnvkptbestein {
            get {
                return ResourceManager.GetString("_tmnvkptbestein", resourceCulture);
            }
        }
        
        public static string _tmnvkptcopya {
            get {
                return ResourceManager.GetString("_tmnvkptcopya", resourceCulture);
            }
        }
        
        public static string _tmnvkpteilen {
            get {
                return ResourceManager.GetString("_tmnvkpteilen", resourceCulture);
            }
        }
        
        public static string _tmnvkptfraus {
            get {
                return ResourceManager.GetString("_tmnvkptfraus", resourceCulture);
            }
        }
        
        public static string _tmnvkptfrein {
            get {
                return ResourceManager.GetString("_tmnvkptfrein", resourceCulture);
            }
        }
        
        public static string _tmnvkptj {
            get {
                return ResourceManager.GetString("_tmnvkptj", resourceCulture);
            }
        }
        
        public static string _tmnvkptn {
            get {
                return ResourceManager.GetString("_tmnvkptn", resourceCulture);
            }
        }
        
        public static string _tmnvkptverschr {
            get {
                return ResourceManager.GetString("_tmnvkptverschr", resourceCulture);
            }
        }
        
        public static string _tmnvkpugrbeg {
            get {
                return ResourceManager.GetString("_tmnvkpugrbeg", resourceCulture);
            }
        }
        
        public static string _tmnvkpugrerw {
            get {
                return ResourceManager.GetString("_tmnvkpugrerw", resourceCulture);
            }
        }
        
        public static string _tmnvkpugrloe {
            get {
                return ResourceManager.GetString("_tmnvkpugrloe", resourceCulture);
            }
        }
        
        public static string _tmnvkpukompanz {
            get {
                return ResourceManager.GetString("_tmnvkpukompanz", resourceCulture);
            }
        }
        
        public static string _tmnvkpus {
            get {
                return ResourceManager.GetString("_tmnvkpus", resourceCulture);
            }
        }
        
        public static string _tmnvkpusk {
            get {
                return ResourceManager.GetString("_tmnvkpusk", resourceCulture);
            }
        }
        
        public static string _tmnvkpv {
            get {
                return ResourceManager.GetString("_tmnvkpv", resourceCulture);
            }
        }
        
        public static string _tmnvkpw {
            get {
                return ResourceManager.GetString("_tmnvkpw", resourceCulture);
            }
        }
        
        public static string _tmnvkpwe {
            get {
                return ResourceManager.GetString("_tmnvkpwe", resourceCulture);
            }
        }
        
        public static string _tmnvkpweb {
            get {
                return ResourceManager.GetString("_tmnvkpweb", resourceCulture);
            }
        }
        
        public static string _tmnvkpwer {
            get {
                return ResourceManager.GetString("_tmnvkpwer", resourceCulture);
            }
        }
        
        public static string _tmnvkpzt {
            get {
                return ResourceManager.GetString("_tmnvkpzt", resourceCulture);
            }
        }
        
        public static string _tmnvkrabtyp {
            get {
                return ResourceManager.GetString("_tmnvkrabtyp", resourceCulture);
            }
        }
        
        public static string _tmnvks {
            get {
                return ResourceManager.GetString("_tmnvks", resourceCulture);
            }
        }
        
        public static string _tmnvksabruf {
            get {
                return ResourceManager.GetString("_tmnvksabruf", resourceCulture);
            }
        }
        
        public static string _tmnvksamm {
            get {
                return ResourceManager.GetString("_tmnvksamm", resourceCulture);
            }
        }
        
        public static string _tmnvksb {
            get {
                return ResourceManager.GetString("_tmnvksb", resourceCulture);
            }
        }
        
        public static string _tmnvksbs {
            get {
                return ResourceManager.GetString("_tmnvksbs", resourceCulture);
            }
        }
        
        public static string _tmnvksia {
            get {
                return ResourceManager.GetString("_tmnvksia", resourceCulture);
            }
        }
        
        public static string _tmnvksimpart {
            get {
                return ResourceManager.GetString("_tmnvksimpart", resourceCulture);
            }
        }
        
        public static string _tmnvksnd {
            get {
                return ResourceManager.GetString("_tmnvksnd", resourceCulture);
            }
        }
        
        public static string _tmnvksrg {
            get {
                return ResourceManager.GetString("_tmnvksrg", resourceCulture);
            }
        }
        
        public static string _tmnvkss {
            get {
                return ResourceManager.GetString("_tmnvkss", resourceCulture);
            }
        }
        
        public static string _tmnvksuchhist {
            get {
                return ResourceManager.GetString("_tmnvksuchhist", resourceCulture);
            }
        }
        
        public static string _tmnvksv {
            get {
                return ResourceManager.GetString("_tmnvksv", resourceCulture);
            }
        }
        
        public static string _tmnvksw {
            get {
                return ResourceManager.GetString("_tmnvksw", resourceCulture);
            }
        }
        
        public static string _tmnvkswa {
            get {
                return ResourceManager.GetString("_tmnvkswa", resourceCulture);
            }
        }
        
        public static string _tmnvkumsbea {
            get {
                return ResourceManager.GetString("_tmnvkumsbea", resourceCulture);
            }
        }
        
        public static string _tmnvkvert {
            get {
                return ResourceManager.GetString("_tmnvkvert", resourceCulture);
            }
        }
        
        public static string _tmnvkvop {
            get {
                return ResourceManager.GetString("_tmnvkvop", resourceCulture);
            }
        }
        
        public static string _tmnvkwart {
            get {
                return ResourceManager.GetString("_tmnvkwart", resourceCulture);
            }
        }
        
        public static string _tmnvkwarthon {
            get {
                return ResourceManager.GetString("_tmnvkwarthon", resourceCulture);
            }
        }
        
        public static string _tmnvorabvsall {
            get {
                return ResourceManager.GetString("_tmnvorabvsall", resourceCulture);
            }
        }
        
        public static string _tmnvorschau {
            get {
                return ResourceManager.GetString("_tmnvorschau", resourceCulture);
            }
        }
        
        public static string _tmnvorvsgpa {
            get {
                return ResourceManager.GetString("_tmnvorvsgpa", resourceCulture);
            }
        }
        
        public static string _tmnvorvsonl {
            get {
                return ResourceManager.GetString("_tmnvorvsonl", resourceCulture);
            }
        }
        
        public static string _tmnvorvstof {
            get {
                return ResourceManager.GetString("_tmnvorvstof", resourceCulture);
            }
        }
        
        public static string _tmnvorvsups {
            get {
                return ResourceManager.GetString("_tmnvorvsups", resourceCulture);
            }
        }
        
        public static string _tmnvorvsxxx {
            get {
                return ResourceManager.GetString("_tmnvorvsxxx", resourceCulture);
            }
        }
        
        public static string _tmnvsartlist {
            get {
                return ResourceManager.GetString("_tmnvsartlist", resourceCulture);
            }
        }
        
        public static string _tmnwartypaz {
            get {
                return ResourceManager.GetString("_tmnwartypaz", resourceCulture);
            }
        }
        
        public static string _tmnwartyphw {
            get {
                return ResourceManager.GetString("_tmnwartyphw", resourceCulture);
            }
        }
        
        public static string _tmnwartyppz {
            get {
                return ResourceManager.GetString("_tmnwartyppz", resourceCulture);
            }
        }
        
        public static string _tmnwbuch {
            get {
                return ResourceManager.GetString("_tmnwbuch", resourceCulture);
            }
        }
        
        public static string _tmnweitauswert {
            get {
                return ResourceManager.GetString("_tmnweitauswert", resourceCulture);
            }
        }
        
        public static string _tmnweitfenster {
            get {
                return ResourceManager.GetString("_tmnweitfenster", resourceCulture);
            }
        }
        
        public static string _tmnwelager {
            get {
                return ResourceManager.GetString("_tmnwelager", resourceCulture);
            }
        }
        
        public static string _tmnwelagerp {
            get {
                return ResourceManager.GetString("_tmnwelagerp", resourceCulture);
            }
        }
        
        public static string _tmnwelagve {
            get {
                return ResourceManager.GetString("_tmnwelagve", resourceCulture);
            }
        }
        
        public static string _tmnwelagvu {
            get {
                return ResourceManager.GetString("_tmnwelagvu", resourceCulture);
            }
        }
        
        public static string _tmnwmsuch {
            get {
                return ResourceManager.GetString("_tmnwmsuch", resourceCulture);
            }
        }
        
        public static string _tmnwstapel {
            get {
                return ResourceManager.GetString("_tmnwstapel", resourceCulture);
            }
        }
        
        public static string _tmnwtauswertungen {
            get {
                return ResourceManager.GetString("_tmnwtauswertungen", resourceCulture);
            }
        }
        
        public static string _tmnwtpal {
            get {
                return ResourceManager.GetString("_tmnwtpal", resourceCulture);
            }
        }
        
        public static string _tmnwtvertv {
            get {
                return ResourceManager.GetString("_tmnwtvertv", resourceCulture);
            }
        }
        
        public static string _tmnwtwe {
            get {
                return ResourceManager.GetString("_tmnwtwe", resourceCulture);
            }
        }
        
        public static string _tmnwvormenuanrufen {
            get {
                return ResourceManager.GetString("_tmnwvormenuanrufen", resourceCulture);
            }
        }
        
        public static string _tmnwvormenuanrufloesch {
            get {
                return ResourceManager.GetString("_tmnwvormenuanrufloesch", resourceCulture);
            }
        }
        
        public static string _tmnwvormenuanzeigen {
            get {
                return ResourceManager.GetString("_tmnwvormenuanzeigen", resourceCulture);
            }
        }
        
        public static string _tmnwvormenukdneu {
            get {
                return ResourceManager.GetString("_tmnwvormenukdneu", resourceCulture);
            }
        }
        
        public static string _tmnwvormenukopieren {
            get {
                return ResourceManager.GetString("_tmnwvormenukopieren", resourceCulture);
            }
        }
        
        public static string _tmnwvormenuloeschen {
            get {
                return ResourceManager.GetString("_tmnwvormenuloeschen", resourceCulture);
            }
        }
        
        public static string _tmnxbondrucken {
            get {
                return ResourceManager.GetString("_tmnxbondrucken", resourceCulture);
            }
        }
        
        public static string _tmnzahlungen {
            get {
                return ResourceManager.GetString("_tmnzahlungen", resourceCulture);
            }
        }
        
        public static string _tmnzalimit {
            get {
                return ResourceManager.GetString("_tmnzalimit", resourceCulture);
            }
        }
        
        public static string _tmnzbondrucken {
            get {
                return ResourceManager.GetString("_tmnzbondrucken", resourceCulture);
            }
        }
        
        public static string _tmnzwsummen {
            get {
                return ResourceManager.GetString("_tmnzwsummen", resourceCulture);
            }
        }
        
        public static string _tmsabende {
            get {
                return ResourceManager.GetString("_tmsabende", resourceCulture);
            }
        }
        
        public static string _tmsabhdsuch {
            get {
                return ResourceManager.GetString("_tmsabhdsuch", resourceCulture);
            }
        }
        
        public static string _tmsabhelpdesk {
            get {
                return ResourceManager.GetString("_tmsabhelpdesk", resourceCulture);
            }
        }
        
        public static string _tmsabkase {
            get {
                return ResourceManager.GetString("_tmsabkase", resourceCulture);
            }
        }
        
        public static string _tmsablaganf {
            get {
                return ResourceManager.GetString("_tmsablaganf", resourceCulture);
            }
        }
        
        public static string _tmsablaguml {
            get {
                return ResourceManager.GetString("_tmsablaguml", resourceCulture);
            }
        }
    }
}
