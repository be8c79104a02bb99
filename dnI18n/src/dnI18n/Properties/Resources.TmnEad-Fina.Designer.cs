namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _tmneadkat2 {
            get {
                return ResourceManager.GetString("_tmneadkat2", resourceCulture);
            }
        }
        
        public static string _tmneaelqual {
            get {
                return ResourceManager.GetString("_tmneaelqual", resourceCulture);
            }
        }
        
        public static string _tmneakkat {
            get {
                return ResourceManager.GetString("_tmneakkat", resourceCulture);
            }
        }
        
        public static string _tmneakon {
            get {
                return ResourceManager.GetString("_tmneakon", resourceCulture);
            }
        }
        
        public static string _tmneanrede {
            get {
                return ResourceManager.GetString("_tmneanrede", resourceCulture);
            }
        }
        
        public static string _tmneanz {
            get {
                return ResourceManager.GetString("_tmneanz", resourceCulture);
            }
        }
        
        public static string _tmnearchiv {
            get {
                return ResourceManager.GetString("_tmnearchiv", resourceCulture);
            }
        }
        
        public static string _tmnearkat {
            get {
                return ResourceManager.GetString("_tmnearkat", resourceCulture);
            }
        }
        
        public static string _tmnearobgkat {
            get {
                return ResourceManager.GetString("_tmnearobgkat", resourceCulture);
            }
        }
        
        public static string _tmnebearb {
            get {
                return ResourceManager.GetString("_tmnebearb", resourceCulture);
            }
        }
        
        public static string _tmnebere {
            get {
                return ResourceManager.GetString("_tmnebere", resourceCulture);
            }
        }
        
        public static string _tmneblz {
            get {
                return ResourceManager.GetString("_tmneblz", resourceCulture);
            }
        }
        
        public static string _tmnebuchhaltung {
            get {
                return ResourceManager.GetString("_tmnebuchhaltung", resourceCulture);
            }
        }
        
        public static string _tmnecterminalabmelden {
            get {
                return ResourceManager.GetString("_tmnecterminalabmelden", resourceCulture);
            }
        }
        
        public static string _tmnecterminalanmelden {
            get {
                return ResourceManager.GetString("_tmnecterminalanmelden", resourceCulture);
            }
        }
        
        public static string _tmnedaerw {
            get {
                return ResourceManager.GetString("_tmnedaerw", resourceCulture);
            }
        }
        
        public static string _tmnedatei {
            get {
                return ResourceManager.GetString("_tmnedatei", resourceCulture);
            }
        }
        
        public static string _tmnedaten {
            get {
                return ResourceManager.GetString("_tmnedaten", resourceCulture);
            }
        }
        
        public static string _tmnedokat {
            get {
                return ResourceManager.GetString("_tmnedokat", resourceCulture);
            }
        }
        
        public static string _tmneetkat {
            get {
                return ResourceManager.GetString("_tmneetkat", resourceCulture);
            }
        }
        
        public static string _tmneetobgkat {
            get {
                return ResourceManager.GetString("_tmneetobgkat", resourceCulture);
            }
        }
        
        public static string _tmnefarben {
            get {
                return ResourceManager.GetString("_tmnefarben", resourceCulture);
            }
        }
        
        public static string _tmnefunkanspr {
            get {
                return ResourceManager.GetString("_tmnefunkanspr", resourceCulture);
            }
        }
        
        public static string _tmnegark {
            get {
                return ResourceManager.GetString("_tmnegark", resourceCulture);
            }
        }
        
        public static string _tmnegebiete {
            get {
                return ResourceManager.GetString("_tmnegebiete", resourceCulture);
            }
        }
        
        public static string _tmnegesber {
            get {
                return ResourceManager.GetString("_tmnegesber", resourceCulture);
            }
        }
        
        public static string _tmnegroessen {
            get {
                return ResourceManager.GetString("_tmnegroessen", resourceCulture);
            }
        }
        
        public static string _tmneherst {
            get {
                return ResourceManager.GetString("_tmneherst", resourceCulture);
            }
        }
        
        public static string _tmneigenschaften {
            get {
                return ResourceManager.GetString("_tmneigenschaften", resourceCulture);
            }
        }
        
        public static string _tmneinfo {
            get {
                return ResourceManager.GetString("_tmneinfo", resourceCulture);
            }
        }
        
        public static string _tmnek {
            get {
                return ResourceManager.GetString("_tmnek", resourceCulture);
            }
        }
        
        public static string _tmnekab {
            get {
                return ResourceManager.GetString("_tmnekab", resourceCulture);
            }
        }
        
        public static string _tmnekasse {
            get {
                return ResourceManager.GetString("_tmnekasse", resourceCulture);
            }
        }
        
        public static string _tmnekassenbuecher {
            get {
                return ResourceManager.GetString("_tmnekassenbuecher", resourceCulture);
            }
        }
        
        public static string _tmnekassetxt {
            get {
                return ResourceManager.GetString("_tmnekassetxt", resourceCulture);
            }
        }
        
        public static string _tmnekat {
            get {
                return ResourceManager.GetString("_tmnekat", resourceCulture);
            }
        }
        
        public static string _tmnekat2 {
            get {
                return ResourceManager.GetString("_tmnekat2", resourceCulture);
            }
        }
        
        public static string _tmnekat3 {
            get {
                return ResourceManager.GetString("_tmnekat3", resourceCulture);
            }
        }
        
        public static string _tmnekat4 {
            get {
                return ResourceManager.GetString("_tmnekat4", resourceCulture);
            }
        }
        
        public static string _tmnekaufschl {
            get {
                return ResourceManager.GetString("_tmnekaufschl", resourceCulture);
            }
        }
        
        public static string _tmnekb {
            get {
                return ResourceManager.GetString("_tmnekb", resourceCulture);
            }
        }
        
        public static string _tmnekbaufl {
            get {
                return ResourceManager.GetString("_tmnekbaufl", resourceCulture);
            }
        }
        
        public static string _tmnekbd {
            get {
                return ResourceManager.GetString("_tmnekbd", resourceCulture);
            }
        }
        
        public static string _tmnekbdd {
            get {
                return ResourceManager.GetString("_tmnekbdd", resourceCulture);
            }
        }
        
        public static string _tmnekbdo {
            get {
                return ResourceManager.GetString("_tmnekbdo", resourceCulture);
            }
        }
        
        public static string _tmnekbe {
            get {
                return ResourceManager.GetString("_tmnekbe", resourceCulture);
            }
        }
        
        public static string _tmnekbea {
            get {
                return ResourceManager.GetString("_tmnekbea", resourceCulture);
            }
        }
        
        public static string _tmnekbed {
            get {
                return ResourceManager.GetString("_tmnekbed", resourceCulture);
            }
        }
        
        public static string _tmnekbedarf {
            get {
                return ResourceManager.GetString("_tmnekbedarf", resourceCulture);
            }
        }
        
        public static string _tmnekbee {
            get {
                return ResourceManager.GetString("_tmnekbee", resourceCulture);
            }
        }
        
        public static string _tmnekbefax {
            get {
                return ResourceManager.GetString("_tmnekbefax", resourceCulture);
            }
        }
        
        public static string _tmnekbemail {
            get {
                return ResourceManager.GetString("_tmnekbemail", resourceCulture);
            }
        }
        
        public static string _tmnekbes {
            get {
                return ResourceManager.GetString("_tmnekbes", resourceCulture);
            }
        }
        
        public static string _tmnekbespundrs {
            get {
                return ResourceManager.GetString("_tmnekbespundrs", resourceCulture);
            }
        }
        
        public static string _tmnekbg {
            get {
                return ResourceManager.GetString("_tmnekbg", resourceCulture);
            }
        }
        
        public static string _tmnekbk {
            get {
                return ResourceManager.GetString("_tmnekbk", resourceCulture);
            }
        }
        
        public static string _tmnekbl {
            get {
                return ResourceManager.GetString("_tmnekbl", resourceCulture);
            }
        }
        
        public static string _tmnekbn {
            get {
                return ResourceManager.GetString("_tmnekbn", resourceCulture);
            }
        }
        
        public static string _tmnekbnt {
            get {
                return ResourceManager.GetString("_tmnekbnt", resourceCulture);
            }
        }
        
        public static string _tmnekbwa {
            get {
                return ResourceManager.GetString("_tmnekbwa", resourceCulture);
            }
        }
        
        public static string _tmnekbww {
            get {
                return ResourceManager.GetString("_tmnekbww", resourceCulture);
            }
        }
        
        public static string _tmnekbzt {
            get {
                return ResourceManager.GetString("_tmnekbzt", resourceCulture);
            }
        }
        
        public static string _tmnekbzub {
            get {
                return ResourceManager.GetString("_tmnekbzub", resourceCulture);
            }
        }
        
        public static string _tmnekbzwsp {
            get {
                return ResourceManager.GetString("_tmnekbzwsp", resourceCulture);
            }
        }
        
        public static string _tmnekdiffek2ek {
            get {
                return ResourceManager.GetString("_tmnekdiffek2ek", resourceCulture);
            }
        }
        
        public static string _tmnekdkat {
            get {
                return ResourceManager.GetString("_tmnekdkat", resourceCulture);
            }
        }
        
        public static string _tmnekdollar {
            get {
                return ResourceManager.GetString("_tmnekdollar", resourceCulture);
            }
        }
        
        public static string _tmnekdrelo {
            get {
                return ResourceManager.GetString("_tmnekdrelo", resourceCulture);
            }
        }
        
        public static string _tmnekeloarchiv {
            get {
                return ResourceManager.GetString("_tmnekeloarchiv", resourceCulture);
            }
        }
        
        public static string _tmnekgb {
            get {
                return ResourceManager.GetString("_tmnekgb", resourceCulture);
            }
        }
        
        public static string _tmnekgr {
            get {
                return ResourceManager.GetString("_tmnekgr", resourceCulture);
            }
        }
        
        public static string _tmnekhist {
            get {
                return ResourceManager.GetString("_tmnekhist", resourceCulture);
            }
        }
        
        public static string _tmnekkalk {
            get {
                return ResourceManager.GetString("_tmnekkalk", resourceCulture);
            }
        }
        
        public static string _tmnekkdbeleg {
            get {
                return ResourceManager.GetString("_tmnekkdbeleg", resourceCulture);
            }
        }
        
        public static string _tmnekkdbelegdirekt {
            get {
                return ResourceManager.GetString("_tmnekkdbelegdirekt", resourceCulture);
            }
        }
        
        public static string _tmnekkdbeleglief {
            get {
                return ResourceManager.GetString("_tmnekkdbeleglief", resourceCulture);
            }
        }
        
        public static string _tmnekkdbelegprojyy {
            get {
                return ResourceManager.GetString("_tmnekkdbelegprojyy", resourceCulture);
            }
        }
        
        public static string _tmnekkkon {
            get {
                return ResourceManager.GetString("_tmnekkkon", resourceCulture);
            }
        }
        
        public static string _tmnekkon {
            get {
                return ResourceManager.GetString("_tmnekkon", resourceCulture);
            }
        }
        
        public static string _tmnekkouebers {
            get {
                return ResourceManager.GetString("_tmnekkouebers", resourceCulture);
            }
        }
        
        public static string _tmnekkversandkon {
            get {
                return ResourceManager.GetString("_tmnekkversandkon", resourceCulture);
            }
        }
        
        public static string _tmnekl {
            get {
                return ResourceManager.GetString("_tmnekl", resourceCulture);
            }
        }
        
        public static string _tmnekld {
            get {
                return ResourceManager.GetString("_tmnekld", resourceCulture);
            }
        }
        
        public static string _tmneklfnraendern {
            get {
                return ResourceManager.GetString("_tmneklfnraendern", resourceCulture);
            }
        }
        
        public static string _tmneklgb {
            get {
                return ResourceManager.GetString("_tmneklgb", resourceCulture);
            }
        }
        
        public static string _tmneklgr {
            get {
                return ResourceManager.GetString("_tmneklgr", resourceCulture);
            }
        }
        
        public static string _tmnekliefar {
            get {
                return ResourceManager.GetString("_tmnekliefar", resourceCulture);
            }
        }
        
        public static string _tmneklmahnba {
            get {
                return ResourceManager.GetString("_tmneklmahnba", resourceCulture);
            }
        }
        
        public static string _tmnekln {
            get {
                return ResourceManager.GetString("_tmnekln", resourceCulture);
            }
        }
        
        public static string _tmneklostord {
            get {
                return ResourceManager.GetString("_tmneklostord", resourceCulture);
            }
        }
        
        public static string _tmneklp {
            get {
                return ResourceManager.GetString("_tmneklp", resourceCulture);
            }
        }
        
        public static string _tmnekls {
            get {
                return ResourceManager.GetString("_tmnekls", resourceCulture);
            }
        }
        
        public static string _tmneklu {
            get {
                return ResourceManager.GetString("_tmneklu", resourceCulture);
            }
        }
        
        public static string _tmnekn2r {
            get {
                return ResourceManager.GetString("_tmnekn2r", resourceCulture);
            }
        }
        
        public static string _tmneknba {
            get {
                return ResourceManager.GetString("_tmneknba", resourceCulture);
            }
        }
        
        public static string _tmneknbq {
            get {
                return ResourceManager.GetString("_tmneknbq", resourceCulture);
            }
        }
        
        public static string _tmneknea {
            get {
                return ResourceManager.GetString("_tmneknea", resourceCulture);
            }
        }
        
        public static string _tmnekneb {
            get {
                return ResourceManager.GetString("_tmnekneb", resourceCulture);
            }
        }
        
        public static string _tmnekner {
            get {
                return ResourceManager.GetString("_tmnekner", resourceCulture);
            }
        }
        
        public static string _tmneknfq {
            get {
                return ResourceManager.GetString("_tmneknfq", resourceCulture);
            }
        }
        
        public static string _tmnekngr {
            get {
                return ResourceManager.GetString("_tmnekngr", resourceCulture);
            }
        }
        
        public static string _tmneknrg {
            get {
                return ResourceManager.GetString("_tmneknrg", resourceCulture);
            }
        }
        
        public static string _tmneknrs {
            get {
                return ResourceManager.GetString("_tmneknrs", resourceCulture);
            }
        }
        
        public static string _tmneknurbedarf {
            get {
                return ResourceManager.GetString("_tmneknurbedarf", resourceCulture);
            }
        }
        
        public static string _tmneknved {
            get {
                return ResourceManager.GetString("_tmneknved", resourceCulture);
            }
        }
        
        public static string _tmneknwb {
            get {
                return ResourceManager.GetString("_tmneknwb", resourceCulture);
            }
        }
        
        public static string _tmneknwd {
            get {
                return ResourceManager.GetString("_tmneknwd", resourceCulture);
            }
        }
        
        public static string _tmneknwr {
            get {
                return ResourceManager.GetString("_tmneknwr", resourceCulture);
            }
        }
        
        public static string _tmneknwve {
            get {
                return ResourceManager.GetString("_tmneknwve", resourceCulture);
            }
        }
        
        public static string _tmnekofbest {
            get {
                return ResourceManager.GetString("_tmnekofbest", resourceCulture);
            }
        }
        
        public static string _tmnekonlinfo {
            get {
                return ResourceManager.GetString("_tmnekonlinfo", resourceCulture);
            }
        }
        
        public static string _tmnekp {
            get {
                return ResourceManager.GetString("_tmnekp", resourceCulture);
            }
        }
        
        public static string _tmnekpa {
            get {
                return ResourceManager.GetString("_tmnekpa", resourceCulture);
            }
        }
        
        public static string _tmnekpack {
            get {
                return ResourceManager.GetString("_tmnekpack", resourceCulture);
            }
        }
        
        public static string _tmnekpbe {
            get {
                return ResourceManager.GetString("_tmnekpbe", resourceCulture);
            }
        }
        
        public static string _tmnekpdo {
            get {
                return ResourceManager.GetString("_tmnekpdo", resourceCulture);
            }
        }
        
        public static string _tmnekpitscope {
            get {
                return ResourceManager.GetString("_tmnekpitscope", resourceCulture);
            }
        }
        
        public static string _tmnekpl {
            get {
                return ResourceManager.GetString("_tmnekpl", resourceCulture);
            }
        }
        
        public static string _tmnekpm {
            get {
                return ResourceManager.GetString("_tmnekpm", resourceCulture);
            }
        }
        
        public static string _tmnekpmalle {
            get {
                return ResourceManager.GetString("_tmnekpmalle", resourceCulture);
            }
        }
        
        public static string _tmnekpmauszwabl {
            get {
                return ResourceManager.GetString("_tmnekpmauszwabl", resourceCulture);
            }
        }
        
        public static string _tmnekpminzwabl {
            get {
                return ResourceManager.GetString("_tmnekpminzwabl", resourceCulture);
            }
        }
        
        public static string _tmnekpmkeine {
            get {
                return ResourceManager.GetString("_tmnekpmkeine", resourceCulture);
            }
        }
        
        public static string _tmnekpmpopup {
            get {
                return ResourceManager.GetString("_tmnekpmpopup", resourceCulture);
            }
        }
        
        public static string _tmnekpn {
            get {
                return ResourceManager.GetString("_tmnekpn", resourceCulture);
            }
        }
        
        public static string _tmnekpno {
            get {
                return ResourceManager.GetString("_tmnekpno", resourceCulture);
            }
        }
        
        public static string _tmnekponlinfo {
            get {
                return ResourceManager.GetString("_tmnekponlinfo", resourceCulture);
            }
        }
        
        public static string _tmnekposverf {
            get {
                return ResourceManager.GetString("_tmnekposverf", resourceCulture);
            }
        }
        
        public static string _tmnekppr {
            get {
                return ResourceManager.GetString("_tmnekppr", resourceCulture);
            }
        }
        
        public static string _tmnekpreihe {
            get {
                return ResourceManager.GetString("_tmnekpreihe", resourceCulture);
            }
        }
        
        public static string _tmnekps {
            get {
                return ResourceManager.GetString("_tmnekps", resourceCulture);
            }
        }
        
        public static string _tmnekpsd {
            get {
                return ResourceManager.GetString("_tmnekpsd", resourceCulture);
            }
        }
        
        public static string _tmnekpsnr {
            get {
                return ResourceManager.GetString("_tmnekpsnr", resourceCulture);
            }
        }
        
        public static string _tmnekpus {
            get {
                return ResourceManager.GetString("_tmnekpus", resourceCulture);
            }
        }
        
        public static string _tmnekpw {
            get {
                return ResourceManager.GetString("_tmnekpw", resourceCulture);
            }
        }
        
        public static string _tmnekpweet {
            get {
                return ResourceManager.GetString("_tmnekpweet", resourceCulture);
            }
        }
        
        public static string _tmnekpzt {
            get {
                return ResourceManager.GetString("_tmnekpzt", resourceCulture);
            }
        }
        
        public static string _tmnekrggs {
            get {
                return ResourceManager.GetString("_tmnekrggs", resourceCulture);
            }
        }
        
        public static string _tmnekrmaein {
            get {
                return ResourceManager.GetString("_tmnekrmaein", resourceCulture);
            }
        }
        
        public static string _tmneks {
            get {
                return ResourceManager.GetString("_tmneks", resourceCulture);
            }
        }
        
        public static string _tmneksa {
            get {
                return ResourceManager.GetString("_tmneksa", resourceCulture);
            }
        }
        
        public static string _tmneksb {
            get {
                return ResourceManager.GetString("_tmneksb", resourceCulture);
            }
        }
        
        public static string _tmneksimpart {
            get {
                return ResourceManager.GetString("_tmneksimpart", resourceCulture);
            }
        }
        
        public static string _tmneksnd {
            get {
                return ResourceManager.GetString("_tmneksnd", resourceCulture);
            }
        }
        
        public static string _tmnekss {
            get {
                return ResourceManager.GetString("_tmnekss", resourceCulture);
            }
        }
        
        public static string _tmneksuchhist {
            get {
                return ResourceManager.GetString("_tmneksuchhist", resourceCulture);
            }
        }
        
        public static string _tmneksw {
            get {
                return ResourceManager.GetString("_tmneksw", resourceCulture);
            }
        }
        
        public static string _tmnekuebers {
            get {
                return ResourceManager.GetString("_tmnekuebers", resourceCulture);
            }
        }
        
        public static string _tmnelfkat {
            get {
                return ResourceManager.GetString("_tmnelfkat", resourceCulture);
            }
        }
        
        public static string _tmnelkkon {
            get {
                return ResourceManager.GetString("_tmnelkkon", resourceCulture);
            }
        }
        
        public static string _tmnelkon {
            get {
                return ResourceManager.GetString("_tmnelkon", resourceCulture);
            }
        }
        
        public static string _tmnelogistik {
            get {
                return ResourceManager.GetString("_tmnelogistik", resourceCulture);
            }
        }
        
        public static string _tmnelokat {
            get {
                return ResourceManager.GetString("_tmnelokat", resourceCulture);
            }
        }
        
        public static string _tmneloobgkat {
            get {
                return ResourceManager.GetString("_tmneloobgkat", resourceCulture);
            }
        }
        
        public static string _tmneme {
            get {
                return ResourceManager.GetString("_tmneme", resourceCulture);
            }
        }
        
        public static string _tmnemerk {
            get {
                return ResourceManager.GetString("_tmnemerk", resourceCulture);
            }
        }
        
        public static string _tmnemerkmale {
            get {
                return ResourceManager.GetString("_tmnemerkmale", resourceCulture);
            }
        }
        
        public static string _tmnemerkmalekd {
            get {
                return ResourceManager.GetString("_tmnemerkmalekd", resourceCulture);
            }
        }
        
        public static string _tmnemmausrichtung {
            get {
                return ResourceManager.GetString("_tmnemmausrichtung", resourceCulture);
            }
        }
        
        public static string _tmnemmautorisierung {
            get {
                return ResourceManager.GetString("_tmnemmautorisierung", resourceCulture);
            }
        }
        
        public static string _tmnemmorganisation {
            get {
                return ResourceManager.GetString("_tmnemmorganisation", resourceCulture);
            }
        }
        
        public static string _tmnemmspezialisierung {
            get {
                return ResourceManager.GetString("_tmnemmspezialisierung", resourceCulture);
            }
        }
        
        public static string _tmnemmstruktur {
            get {
                return ResourceManager.GetString("_tmnemmstruktur", resourceCulture);
            }
        }
        
        public static string _tmnemmtyp {
            get {
                return ResourceManager.GetString("_tmnemmtyp", resourceCulture);
            }
        }
        
        public static string _tmnemwst {
            get {
                return ResourceManager.GetString("_tmnemwst", resourceCulture);
            }
        }
        
        public static string _tmnentkat {
            get {
                return ResourceManager.GetString("_tmnentkat", resourceCulture);
            }
        }
        
        public static string _tmneobgkat {
            get {
                return ResourceManager.GetString("_tmneobgkat", resourceCulture);
            }
        }
        
        public static string _tmneopk {
            get {
                return ResourceManager.GetString("_tmneopk", resourceCulture);
            }
        }
        
        public static string _tmneort {
            get {
                return ResourceManager.GetString("_tmneort", resourceCulture);
            }
        }
        
        public static string _tmnepe {
            get {
                return ResourceManager.GetString("_tmnepe", resourceCulture);
            }
        }
        
        public static string _tmneplz {
            get {
                return ResourceManager.GetString("_tmneplz", resourceCulture);
            }
        }
        
        public static string _tmneprov {
            get {
                return ResourceManager.GetString("_tmneprov", resourceCulture);
            }
        }
        
        public static string _tmneprovb {
            get {
                return ResourceManager.GetString("_tmneprovb", resourceCulture);
            }
        }
        
        public static string _tmneprovb8 {
            get {
                return ResourceManager.GetString("_tmneprovb8", resourceCulture);
            }
        }
        
        public static string _tmneprovg {
            get {
                return ResourceManager.GetString("_tmneprovg", resourceCulture);
            }
        }
        
        public static string _tmneprovkd {
            get {
                return ResourceManager.GetString("_tmneprovkd", resourceCulture);
            }
        }
        
        public static string _tmneprovp {
            get {
                return ResourceManager.GetString("_tmneprovp", resourceCulture);
            }
        }
        
        public static string _tmneprovs {
            get {
                return ResourceManager.GetString("_tmneprovs", resourceCulture);
            }
        }
        
        public static string _tmnerat {
            get {
                return ResourceManager.GetString("_tmnerat", resourceCulture);
            }
        }
        
        public static string _tmnereo {
            get {
                return ResourceManager.GetString("_tmnereo", resourceCulture);
            }
        }
        
        public static string _tmnerfassen {
            get {
                return ResourceManager.GetString("_tmnerfassen", resourceCulture);
            }
        }
        
        public static string _tmnes {
            get {
                return ResourceManager.GetString("_tmnes", resourceCulture);
            }
        }
        
        public static string _tmnes_ve {
            get {
                return ResourceManager.GetString("_tmnes_ve", resourceCulture);
            }
        }
        
        public static string _tmnestammdaten {
            get {
                return ResourceManager.GetString("_tmnestammdaten", resourceCulture);
            }
        }
        
        public static string _tmnesuwerk {
            get {
                return ResourceManager.GetString("_tmnesuwerk", resourceCulture);
            }
        }
        
        public static string _tmnetabell {
            get {
                return ResourceManager.GetString("_tmnetabell", resourceCulture);
            }
        }
        
        public static string _tmnetbez {
            get {
                return ResourceManager.GetString("_tmnetbez", resourceCulture);
            }
        }
        
        public static string _tmnetekat {
            get {
                return ResourceManager.GetString("_tmnetekat", resourceCulture);
            }
        }
        
        public static string _tmnetk {
            get {
                return ResourceManager.GetString("_tmnetk", resourceCulture);
            }
        }
        
        public static string _tmnetkart {
            get {
                return ResourceManager.GetString("_tmnetkart", resourceCulture);
            }
        }
        
        public static string _tmnetkprov {
            get {
                return ResourceManager.GetString("_tmnetkprov", resourceCulture);
            }
        }
        
        public static string _tmnetktarif {
            get {
                return ResourceManager.GetString("_tmnetktarif", resourceCulture);
            }
        }
        
        public static string _tmnetzt {
            get {
                return ResourceManager.GetString("_tmnetzt", resourceCulture);
            }
        }
        
        public static string _tmnetztk {
            get {
                return ResourceManager.GetString("_tmnetztk", resourceCulture);
            }
        }
        
        public static string _tmnetztp {
            get {
                return ResourceManager.GetString("_tmnetztp", resourceCulture);
            }
        }
        
        public static string _tmnetzts {
            get {
                return ResourceManager.GetString("_tmnetzts", resourceCulture);
            }
        }
        
        public static string _tmneva {
            get {
                return ResourceManager.GetString("_tmneva", resourceCulture);
            }
        }
        
        public static string _tmneverkauf {
            get {
                return ResourceManager.GetString("_tmneverkauf", resourceCulture);
            }
        }
        
        public static string _tmnevpe {
            get {
                return ResourceManager.GetString("_tmnevpe", resourceCulture);
            }
        }
        
        public static string _tmnewerkstatt {
            get {
                return ResourceManager.GetString("_tmnewerkstatt", resourceCulture);
            }
        }
        
        public static string _tmnewmkat {
            get {
                return ResourceManager.GetString("_tmnewmkat", resourceCulture);
            }
        }
        
        public static string _tmnewstat {
            get {
                return ResourceManager.GetString("_tmnewstat", resourceCulture);
            }
        }
        
        public static string _tmnewterm {
            get {
                return ResourceManager.GetString("_tmnewterm", resourceCulture);
            }
        }
        
        public static string _tmnezb {
            get {
                return ResourceManager.GetString("_tmnezb", resourceCulture);
            }
        }
        
        public static string _tmnfe {
            get {
                return ResourceManager.GetString("_tmnfe", resourceCulture);
            }
        }
        
        public static string _tmnfeiertage {
            get {
                return ResourceManager.GetString("_tmnfeiertage", resourceCulture);
            }
        }
        
        public static string _tmnfensternaechst {
            get {
                return ResourceManager.GetString("_tmnfensternaechst", resourceCulture);
            }
        }
        
        public static string _tmnfiimpkeanzeigen {
            get {
                return ResourceManager.GetString("_tmnfiimpkeanzeigen", resourceCulture);
            }
        }
        
        public static string _tmnfiimpkeausfuehren {
            get {
                return ResourceManager.GetString("_tmnfiimpkeausfuehren", resourceCulture);
            }
        }
        
        public static string _tmnfiimpkebearbeiten {
            get {
                return ResourceManager.GetString("_tmnfiimpkebearbeiten", resourceCulture);
            }
        }
        
        public static string _tmnfiimpkeeinlm {
            get {
                return ResourceManager.GetString("_tmnfiimpkeeinlm", resourceCulture);
            }
        }
        
        public static string _tmnfiimpkeformat {
            get {
                return ResourceManager.GetString("_tmnfiimpkeformat", resourceCulture);
            }
        }
        
        public static string _tmnfiimpkepaypal {
            get {
                return ResourceManager.GetString("_tmnfiimpkepaypal", resourceCulture);
            }
        }
        
        public static string _tmnfiimpkeschema {
            get {
                return ResourceManager.GetString("_tmnfiimpkeschema", resourceCulture);
            }
        }
        
        public static string _tmnfinaabschguv {
            get {
                return ResourceManager.GetString("_tmnfinaabschguv", resourceCulture);
            }
        }
        
        public static string _tmnfinaabschloe {
            get {
                return ResourceManager.GetString("_tmnfinaabschloe", resourceCulture);
            }
        }
        
        public static string _tmnfinaabschlu {
            get {
                return ResourceManager.GetString("_tmnfinaabschlu", resourceCulture);
            }
        }
        
        public static string _tmnfinaausw {
            get {
                return ResourceManager.GetString("_tmnfinaausw", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswall {
            get {
                return ResourceManager.GetString("_tmnfinaauswall", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswbil {
            get {
                return ResourceManager.GetString("_tmnfinaauswbil", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswbwa {
            get {
                return ResourceManager.GetString("_tmnfinaauswbwa", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswbwa_pvg {
            get {
                return ResourceManager.GetString("_tmnfinaauswbwa_pvg", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswbwa_st {
            get {
                return ResourceManager.GetString("_tmnfinaauswbwa_st", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswbwa_stand {
            get {
                return ResourceManager.GetString("_tmnfinaauswbwa_stand", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswbwa_str {
            get {
                return ResourceManager.GetString("_tmnfinaauswbwa_str", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswdtu {
            get {
                return ResourceManager.GetString("_tmnfinaauswdtu", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswguv {
            get {
                return ResourceManager.GetString("_tmnfinaauswguv", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswhaupt {
            get {
                return ResourceManager.GetString("_tmnfinaauswhaupt", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswjouarc {
            get {
                return ResourceManager.GetString("_tmnfinaauswjouarc", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswjournal {
            get {
                return ResourceManager.GetString("_tmnfinaauswjournal", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswkoa {
            get {
                return ResourceManager.GetString("_tmnfinaauswkoa", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswkoakoa {
            get {
                return ResourceManager.GetString("_tmnfinaauswkoakoa", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswkoakst {
            get {
                return ResourceManager.GetString("_tmnfinaauswkoakst", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswkoaktr {
            get {
                return ResourceManager.GetString("_tmnfinaauswkoaktr", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswkoaob {
            get {
                return ResourceManager.GetString("_tmnfinaauswkoaob", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswkoasollist {
            get {
                return ResourceManager.GetString("_tmnfinaauswkoasollist", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswkoasollistv {
            get {
                return ResourceManager.GetString("_tmnfinaauswkoasollistv", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswkoaverd {
            get {
                return ResourceManager.GetString("_tmnfinaauswkoaverd", resourceCulture);
            }
        }
        
        public static string _tmnfinaauswkobsollistv {
            get {
                return ResourceManager.GetString("_tmnfinaauswkobsollistv", resourceCulture);
            }
        }
    }
}
