namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _tvefi_54 {
            get {
                return ResourceManager.GetString("_tvefi_54", resourceCulture);
            }
        }
        
        public static string _tvefi_55 {
            get {
                return ResourceManager.GetString("_tvefi_55", resourceCulture);
            }
        }
        
        public static string _tvefi_56 {
            get {
                return ResourceManager.GetString("_tvefi_56", resourceCulture);
            }
        }
        
        public static string _tvefi_57 {
            get {
                return ResourceManager.GetString("_tvefi_57", resourceCulture);
            }
        }
        
        public static string _tvefi_58 {
            get {
                return ResourceManager.GetString("_tvefi_58", resourceCulture);
            }
        }
        
        public static string _tvefi_59 {
            get {
                return ResourceManager.GetString("_tvefi_59", resourceCulture);
            }
        }
        
        public static string _tvefi_60 {
            get {
                return ResourceManager.GetString("_tvefi_60", resourceCulture);
            }
        }
        
        public static string _tvefi_61 {
            get {
                return ResourceManager.GetString("_tvefi_61", resourceCulture);
            }
        }
        
        public static string _tvefi_62 {
            get {
                return ResourceManager.GetString("_tvefi_62", resourceCulture);
            }
        }
        
        public static string _tvefi_63 {
            get {
                return ResourceManager.GetString("_tvefi_63", resourceCulture);
            }
        }
        
        public static string _tvefi_64 {
            get {
                return ResourceManager.GetString("_tvefi_64", resourceCulture);
            }
        }
        
        public static string _tvefi_7 {
            get {
                return ResourceManager.GetString("_tvefi_7", resourceCulture);
            }
        }
        
        public static string _tvefi_75 {
            get {
                return ResourceManager.GetString("_tvefi_75", resourceCulture);
            }
        }
        
        public static string _tvefi_77 {
            get {
                return ResourceManager.GetString("_tvefi_77", resourceCulture);
            }
        }
        
        public static string _tvefi_8 {
            get {
                return ResourceManager.GetString("_tvefi_8", resourceCulture);
            }
        }
        
        public static string _tvefi_80 {
            get {
                return ResourceManager.GetString("_tvefi_80", resourceCulture);
            }
        }
        
        public static string _tvefi_81 {
            get {
                return ResourceManager.GetString("_tvefi_81", resourceCulture);
            }
        }
        
        public static string _tvefi_83 {
            get {
                return ResourceManager.GetString("_tvefi_83", resourceCulture);
            }
        }
        
        public static string _tvefi_84 {
            get {
                return ResourceManager.GetString("_tvefi_84", resourceCulture);
            }
        }
        
        public static string _tvefi_85 {
            get {
                return ResourceManager.GetString("_tvefi_85", resourceCulture);
            }
        }
        
        public static string _tvefi_86 {
            get {
                return ResourceManager.GetString("_tvefi_86", resourceCulture);
            }
        }
        
        public static string _tvefi_87 {
            get {
                return ResourceManager.GetString("_tvefi_87", resourceCulture);
            }
        }
        
        public static string _tvefi_88 {
            get {
                return ResourceManager.GetString("_tvefi_88", resourceCulture);
            }
        }
        
        public static string _tvefi_89 {
            get {
                return ResourceManager.GetString("_tvefi_89", resourceCulture);
            }
        }
        
        public static string _tvefi_9 {
            get {
                return ResourceManager.GetString("_tvefi_9", resourceCulture);
            }
        }
        
        public static string _tvefi_90 {
            get {
                return ResourceManager.GetString("_tvefi_90", resourceCulture);
            }
        }
        
        public static string _tvefi_91 {
            get {
                return ResourceManager.GetString("_tvefi_91", resourceCulture);
            }
        }
        
        public static string _tvefi_92 {
            get {
                return ResourceManager.GetString("_tvefi_92", resourceCulture);
            }
        }
        
        public static string _tvefi_93 {
            get {
                return ResourceManager.GetString("_tvefi_93", resourceCulture);
            }
        }
        
        public static string _tvefi_94 {
            get {
                return ResourceManager.GetString("_tvefi_94", resourceCulture);
            }
        }
        
        public static string _tvefi_95 {
            get {
                return ResourceManager.GetString("_tvefi_95", resourceCulture);
            }
        }
        
        public static string _tvefi_96 {
            get {
                return ResourceManager.GetString("_tvefi_96", resourceCulture);
            }
        }
        
        public static string _tvefi_97 {
            get {
                return ResourceManager.GetString("_tvefi_97", resourceCulture);
            }
        }
        
        public static string _tvefi_99 {
            get {
                return ResourceManager.GetString("_tvefi_99", resourceCulture);
            }
        }
        
        public static string _twtabckundenums {
            get {
                return ResourceManager.GetString("_twtabckundenums", resourceCulture);
            }
        }
        
        public static string _twtabinvbewdif {
            get {
                return ResourceManager.GetString("_twtabinvbewdif", resourceCulture);
            }
        }
        
        public static string _twtabinvbewert {
            get {
                return ResourceManager.GetString("_twtabinvbewert", resourceCulture);
            }
        }
        
        public static string _twtabinvdiff {
            get {
                return ResourceManager.GetString("_twtabinvdiff", resourceCulture);
            }
        }
        
        public static string _twtadrdop {
            get {
                return ResourceManager.GetString("_twtadrdop", resourceCulture);
            }
        }
        
        public static string _twtadressenlager {
            get {
                return ResourceManager.GetString("_twtadressenlager", resourceCulture);
            }
        }
        
        public static string _twtadresset {
            get {
                return ResourceManager.GetString("_twtadresset", resourceCulture);
            }
        }
        
        public static string _twtadressmail {
            get {
                return ResourceManager.GetString("_twtadressmail", resourceCulture);
            }
        }
        
        public static string _twtaelparpro {
            get {
                return ResourceManager.GetString("_twtaelparpro", resourceCulture);
            }
        }
        
        public static string _twtangabenberater {
            get {
                return ResourceManager.GetString("_twtangabenberater", resourceCulture);
            }
        }
        
        public static string _twtanlbew {
            get {
                return ResourceManager.GetString("_twtanlbew", resourceCulture);
            }
        }
        
        public static string _twtanlkonto {
            get {
                return ResourceManager.GetString("_twtanlkonto", resourceCulture);
            }
        }
        
        public static string _twtanruf {
            get {
                return ResourceManager.GetString("_twtanruf", resourceCulture);
            }
        }
        
        public static string _twtanrufe {
            get {
                return ResourceManager.GetString("_twtanrufe", resourceCulture);
            }
        }
        
        public static string _twtanrufx {
            get {
                return ResourceManager.GetString("_twtanrufx", resourceCulture);
            }
        }
        
        public static string _twtansprech {
            get {
                return ResourceManager.GetString("_twtansprech", resourceCulture);
            }
        }
        
        public static string _twtantragdfv {
            get {
                return ResourceManager.GetString("_twtantragdfv", resourceCulture);
            }
        }
        
        public static string _twtanzarten {
            get {
                return ResourceManager.GetString("_twtanzarten", resourceCulture);
            }
        }
        
        public static string _twtapmappe {
            get {
                return ResourceManager.GetString("_twtapmappe", resourceCulture);
            }
        }
        
        public static string _twtapmappeein {
            get {
                return ResourceManager.GetString("_twtapmappeein", resourceCulture);
            }
        }
        
        public static string _twtappgruppumb {
            get {
                return ResourceManager.GetString("_twtappgruppumb", resourceCulture);
            }
        }
        
        public static string _twtarchrech {
            get {
                return ResourceManager.GetString("_twtarchrech", resourceCulture);
            }
        }
        
        public static string _twtarchsuch {
            get {
                return ResourceManager.GetString("_twtarchsuch", resourceCulture);
            }
        }
        
        public static string _twtarkatkonten {
            get {
                return ResourceManager.GetString("_twtarkatkonten", resourceCulture);
            }
        }
        
        public static string _twtartdurchnachfolgersetz {
            get {
                return ResourceManager.GetString("_twtartdurchnachfolgersetz", resourceCulture);
            }
        }
        
        public static string _twtasbstellneu {
            get {
                return ResourceManager.GetString("_twtasbstellneu", resourceCulture);
            }
        }
        
        public static string _twtaskunden {
            get {
                return ResourceManager.GetString("_twtaskunden", resourceCulture);
            }
        }
        
        public static string _twtaufruf {
            get {
                return ResourceManager.GetString("_twtaufruf", resourceCulture);
            }
        }
        
        public static string _twtaukadressen {
            get {
                return ResourceManager.GetString("_twtaukadressen", resourceCulture);
            }
        }
        
        public static string _twtaukartikel {
            get {
                return ResourceManager.GetString("_twtaukartikel", resourceCulture);
            }
        }
        
        public static string _twtaukartikelbestaende {
            get {
                return ResourceManager.GetString("_twtaukartikelbestaende", resourceCulture);
            }
        }
        
        public static string _twtaukartikelnurpreise {
            get {
                return ResourceManager.GetString("_twtaukartikelnurpreise", resourceCulture);
            }
        }
        
        public static string _twtaukartikelohnedokumente {
            get {
                return ResourceManager.GetString("_twtaukartikelohnedokumente", resourceCulture);
            }
        }
        
        public static string _twtaukebaya {
            get {
                return ResourceManager.GetString("_twtaukebaya", resourceCulture);
            }
        }
        
        public static string _twtaukebayi {
            get {
                return ResourceManager.GetString("_twtaukebayi", resourceCulture);
            }
        }
        
        public static string _twtaukebayp {
            get {
                return ResourceManager.GetString("_twtaukebayp", resourceCulture);
            }
        }
        
        public static string _twtaukebedit {
            get {
                return ResourceManager.GetString("_twtaukebedit", resourceCulture);
            }
        }
        
        public static string _twtaukebnvo {
            get {
                return ResourceManager.GetString("_twtaukebnvo", resourceCulture);
            }
        }
        
        public static string _twtaukeditvor {
            get {
                return ResourceManager.GetString("_twtaukeditvor", resourceCulture);
            }
        }
        
        public static string _twtaukfehler_fehler {
            get {
                return ResourceManager.GetString("_twtaukfehler_fehler", resourceCulture);
            }
        }
        
        public static string _twtaukfehler_hinweis {
            get {
                return ResourceManager.GetString("_twtaukfehler_hinweis", resourceCulture);
            }
        }
        
        public static string _twtaukfilter {
            get {
                return ResourceManager.GetString("_twtaukfilter", resourceCulture);
            }
        }
        
        public static string _twtaukherst {
            get {
                return ResourceManager.GetString("_twtaukherst", resourceCulture);
            }
        }
        
        public static string _twtaukimport {
            get {
                return ResourceManager.GetString("_twtaukimport", resourceCulture);
            }
        }
        
        public static string _twtaukkatart {
            get {
                return ResourceManager.GetString("_twtaukkatart", resourceCulture);
            }
        }
        
        public static string _twtaukkateg {
            get {
                return ResourceManager.GetString("_twtaukkateg", resourceCulture);
            }
        }
        
        public static string _twtaukkoop {
            get {
                return ResourceManager.GetString("_twtaukkoop", resourceCulture);
            }
        }
        
        public static string _twtaukkovart {
            get {
                return ResourceManager.GetString("_twtaukkovart", resourceCulture);
            }
        }
        
        public static string _twtaukkoverspg {
            get {
                return ResourceManager.GetString("_twtaukkoverspg", resourceCulture);
            }
        }
        
        public static string _twtaukkund {
            get {
                return ResourceManager.GetString("_twtaukkund", resourceCulture);
            }
        }
        
        public static string _twtaukmerkmale {
            get {
                return ResourceManager.GetString("_twtaukmerkmale", resourceCulture);
            }
        }
        
        public static string _twtaukmess {
            get {
                return ResourceManager.GetString("_twtaukmess", resourceCulture);
            }
        }
        
        public static string _twtaukorga {
            get {
                return ResourceManager.GetString("_twtaukorga", resourceCulture);
            }
        }
        
        public static string _twtaukrelava {
            get {
                return ResourceManager.GetString("_twtaukrelava", resourceCulture);
            }
        }
        
        public static string _twtaukrelazb {
            get {
                return ResourceManager.GetString("_twtaukrelazb", resourceCulture);
            }
        }
        
        public static string _twtauktabvkp {
            get {
                return ResourceManager.GetString("_twtauktabvkp", resourceCulture);
            }
        }
        
        public static string _twtauktrans {
            get {
                return ResourceManager.GetString("_twtauktrans", resourceCulture);
            }
        }
        
        public static string _twtauktransimport {
            get {
                return ResourceManager.GetString("_twtauktransimport", resourceCulture);
            }
        }
        
        public static string _twtauktrauto {
            get {
                return ResourceManager.GetString("_twtauktrauto", resourceCulture);
            }
        }
        
        public static string _twtaukve {
            get {
                return ResourceManager.GetString("_twtaukve", resourceCulture);
            }
        }
        
        public static string _twtaukvorgaenge {
            get {
                return ResourceManager.GetString("_twtaukvorgaenge", resourceCulture);
            }
        }
        
        public static string _twtaukzaei {
            get {
                return ResourceManager.GetString("_twtaukzaei", resourceCulture);
            }
        }
        
        public static string _twtaukzael {
            get {
                return ResourceManager.GetString("_twtaukzael", resourceCulture);
            }
        }
        
        public static string _twtauslagene {
            get {
                return ResourceManager.GetString("_twtauslagene", resourceCulture);
            }
        }
        
        public static string _twtauslagens {
            get {
                return ResourceManager.GetString("_twtauslagens", resourceCulture);
            }
        }
        
        public static string _twtausschuettung {
            get {
                return ResourceManager.GetString("_twtausschuettung", resourceCulture);
            }
        }
        
        public static string _twtauswprbel {
            get {
                return ResourceManager.GetString("_twtauswprbel", resourceCulture);
            }
        }
        
        public static string _twtauswsaps {
            get {
                return ResourceManager.GetString("_twtauswsaps", resourceCulture);
            }
        }
        
        public static string _twtautomailalle {
            get {
                return ResourceManager.GetString("_twtautomailalle", resourceCulture);
            }
        }
        
        public static string _twtautomailauto {
            get {
                return ResourceManager.GetString("_twtautomailauto", resourceCulture);
            }
        }
        
        public static string _twtautomailprot {
            get {
                return ResourceManager.GetString("_twtautomailprot", resourceCulture);
            }
        }
        
        public static string _twtbarcodes {
            get {
                return ResourceManager.GetString("_twtbarcodes", resourceCulture);
            }
        }
        
        public static string _twtbbxx {
            get {
                return ResourceManager.GetString("_twtbbxx", resourceCulture);
            }
        }
        
        public static string _twtbdfabet {
            get {
                return ResourceManager.GetString("_twtbdfabet", resourceCulture);
            }
        }
        
        public static string _twtbedarf {
            get {
                return ResourceManager.GetString("_twtbedarf", resourceCulture);
            }
        }
        
        public static string _twtbeek {
            get {
                return ResourceManager.GetString("_twtbeek", resourceCulture);
            }
        }
        
        public static string _twtbeekanz {
            get {
                return ResourceManager.GetString("_twtbeekanz", resourceCulture);
            }
        }
        
        public static string _twtbeekcalc {
            get {
                return ResourceManager.GetString("_twtbeekcalc", resourceCulture);
            }
        }
        
        public static string _twtbeekinfo {
            get {
                return ResourceManager.GetString("_twtbeekinfo", resourceCulture);
            }
        }
        
        public static string _twtbeekloe2 {
            get {
                return ResourceManager.GetString("_twtbeekloe2", resourceCulture);
            }
        }
        
        public static string _twtbeekposteil {
            get {
                return ResourceManager.GetString("_twtbeekposteil", resourceCulture);
            }
        }
        
        public static string _twtbeekrs {
            get {
                return ResourceManager.GetString("_twtbeekrs", resourceCulture);
            }
        }
        
        public static string _twtbekk {
            get {
                return ResourceManager.GetString("_twtbekk", resourceCulture);
            }
        }
        
        public static string _twtbekkzahl {
            get {
                return ResourceManager.GetString("_twtbekkzahl", resourceCulture);
            }
        }
        
        public static string _twtbelartwaehlen {
            get {
                return ResourceManager.GetString("_twtbelartwaehlen", resourceCulture);
            }
        }
        
        public static string _twtbelegpruefen {
            get {
                return ResourceManager.GetString("_twtbelegpruefen", resourceCulture);
            }
        }
        
        public static string _twtbelekloe {
            get {
                return ResourceManager.GetString("_twtbelekloe", resourceCulture);
            }
        }
        
        public static string _twtbelimport {
            get {
                return ResourceManager.GetString("_twtbelimport", resourceCulture);
            }
        }
        
        public static string _twtbelimpprot {
            get {
                return ResourceManager.GetString("_twtbelimpprot", resourceCulture);
            }
        }
        
        public static string _twtbelimprg {
            get {
                return ResourceManager.GetString("_twtbelimprg", resourceCulture);
            }
        }
        
        public static string _twtbelimpstat {
            get {
                return ResourceManager.GetString("_twtbelimpstat", resourceCulture);
            }
        }
        
        public static string _twtbenutzertexte {
            get {
                return ResourceManager.GetString("_twtbenutzertexte", resourceCulture);
            }
        }
        
        public static string _twtberbengrup {
            get {
                return ResourceManager.GetString("_twtberbengrup", resourceCulture);
            }
        }
        
        public static string _twtberechtkontoblatt {
            get {
                return ResourceManager.GetString("_twtberechtkontoblatt", resourceCulture);
            }
        }
        
        public static string _twtbestaend {
            get {
                return ResourceManager.GetString("_twtbestaend", resourceCulture);
            }
        }
        
        public static string _twtbestein {
            get {
                return ResourceManager.GetString("_twtbestein", resourceCulture);
            }
        }
        
        public static string _twtbestlist {
            get {
                return ResourceManager.GetString("_twtbestlist", resourceCulture);
            }
        }
        
        public static string _twtbestnull {
            get {
                return ResourceManager.GetString("_twtbestnull", resourceCulture);
            }
        }
        
        public static string _twtbestpermeing {
            get {
                return ResourceManager.GetString("_twtbestpermeing", resourceCulture);
            }
        }
        
        public static string _twtbestpermsuch {
            get {
                return ResourceManager.GetString("_twtbestpermsuch", resourceCulture);
            }
        }
        
        public static string _twtbestpermverw {
            get {
                return ResourceManager.GetString("_twtbestpermverw", resourceCulture);
            }
        }
        
        public static string _twtbestprin {
            get {
                return ResourceManager.GetString("_twtbestprin", resourceCulture);
            }
        }
        
        public static string _twtbestueb {
            get {
                return ResourceManager.GetString("_twtbestueb", resourceCulture);
            }
        }
        
        public static string _twtbevk {
            get {
                return ResourceManager.GetString("_twtbevk", resourceCulture);
            }
        }
        
        public static string _twtbevkabruf {
            get {
                return ResourceManager.GetString("_twtbevkabruf", resourceCulture);
            }
        }
        
        public static string _twtbevkaltern {
            get {
                return ResourceManager.GetString("_twtbevkaltern", resourceCulture);
            }
        }
        
        public static string _twtbevkanz {
            get {
                return ResourceManager.GetString("_twtbevkanz", resourceCulture);
            }
        }
        
        public static string _twtbevkauto {
            get {
                return ResourceManager.GetString("_twtbevkauto", resourceCulture);
            }
        }
        
        public static string _twtbevkbelkop {
            get {
                return ResourceManager.GetString("_twtbevkbelkop", resourceCulture);
            }
        }
        
        public static string _twtbevkbenfel {
            get {
                return ResourceManager.GetString("_twtbevkbenfel", resourceCulture);
            }
        }
        
        public static string _twtbevkbild {
            get {
                return ResourceManager.GetString("_twtbevkbild", resourceCulture);
            }
        }
        
        public static string _twtbevkekaen {
            get {
                return ResourceManager.GetString("_twtbevkekaen", resourceCulture);
            }
        }
        
        public static string _twtbevkekvk {
            get {
                return ResourceManager.GetString("_twtbevkekvk", resourceCulture);
            }
        }
        
        public static string _twtbevkendkd {
            get {
                return ResourceManager.GetString("_twtbevkendkd", resourceCulture);
            }
        }
        
        public static string _twtbevkextgutsch {
            get {
                return ResourceManager.GetString("_twtbevkextgutsch", resourceCulture);
            }
        }
        
        public static string _twtbevkfael {
            get {
                return ResourceManager.GetString("_twtbevkfael", resourceCulture);
            }
        }
        
        public static string _twtbevkffedit {
            get {
                return ResourceManager.GetString("_twtbevkffedit", resourceCulture);
            }
        }
        
        public static string _twtbevkgrbeg {
            get {
                return ResourceManager.GetString("_twtbevkgrbeg", resourceCulture);
            }
        }
        
        public static string _twtbevklagwahl {
            get {
                return ResourceManager.GetString("_twtbevklagwahl", resourceCulture);
            }
        }
        
        public static string _twtbevkli {
            get {
                return ResourceManager.GetString("_twtbevkli", resourceCulture);
            }
        }
        
        public static string _twtbevkntex {
            get {
                return ResourceManager.GetString("_twtbevkntex", resourceCulture);
            }
        }
        
        public static string _twtbevkntlist {
            get {
                return ResourceManager.GetString("_twtbevkntlist", resourceCulture);
            }
        }
        
        public static string _twtbevkpadd {
            get {
                return ResourceManager.GetString("_twtbevkpadd", resourceCulture);
            }
        }
        
        public static string _twtbevkposlag {
            get {
                return ResourceManager.GetString("_twtbevkposlag", resourceCulture);
            }
        }
        
        public static string _twtbevkpteil {
            get {
                return ResourceManager.GetString("_twtbevkpteil", resourceCulture);
            }
        }
        
        public static string _twtbevkpzuschl {
            get {
                return ResourceManager.GetString("_twtbevkpzuschl", resourceCulture);
            }
        }
        
        public static string _twtbevkrma {
            get {
                return ResourceManager.GetString("_twtbevkrma", resourceCulture);
            }
        }
        
        public static string _twtbevktanssk {
            get {
                return ResourceManager.GetString("_twtbevktanssk", resourceCulture);
            }
        }
        
        public static string _twtbevktanssp {
            get {
                return ResourceManager.GetString("_twtbevktanssp", resourceCulture);
            }
        }
        
        public static string _twtbevkteil {
            get {
                return ResourceManager.GetString("_twtbevkteil", resourceCulture);
            }
        }
        
        public static string _twtbevkustfernvk {
            get {
                return ResourceManager.GetString("_twtbevkustfernvk", resourceCulture);
            }
        }
        
        public static string _twtbevkvert {
            get {
                return ResourceManager.GetString("_twtbevkvert", resourceCulture);
            }
        }
        
        public static string _twtbevkvlag {
            get {
                return ResourceManager.GetString("_twtbevkvlag", resourceCulture);
            }
        }
        
        public static string _twtbevkwmkdbel {
            get {
                return ResourceManager.GetString("_twtbevkwmkdbel", resourceCulture);
            }
        }
        
        public static string _twtbevkzwsum {
            get {
                return ResourceManager.GetString("_twtbevkzwsum", resourceCulture);
            }
        }
        
        public static string _twtbewe {
            get {
                return ResourceManager.GetString("_twtbewe", resourceCulture);
            }
        }
        
        public static string _twtbexkdet {
            get {
                return ResourceManager.GetString("_twtbexkdet", resourceCulture);
            }
        }
        
        public static string _twtbexkhist {
            get {
                return ResourceManager.GetString("_twtbexkhist", resourceCulture);
            }
        }
        
        public static string _twtbexkkurs {
            get {
                return ResourceManager.GetString("_twtbexkkurs", resourceCulture);
            }
        }
        
        public static string _twtbexknt {
            get {
                return ResourceManager.GetString("_twtbexknt", resourceCulture);
            }
        }
        
        public static string _twtbexkntan {
            get {
                return ResourceManager.GetString("_twtbexkntan", resourceCulture);
            }
        }
        
        public static string _twtbexkntsu {
            get {
                return ResourceManager.GetString("_twtbexkntsu", resourceCulture);
            }
        }
        
        public static string _twtbexkretoure {
            get {
                return ResourceManager.GetString("_twtbexkretoure", resourceCulture);
            }
        }
        
        public static string _twtbexkwaeh {
            get {
                return ResourceManager.GetString("_twtbexkwaeh", resourceCulture);
            }
        }
        
        public static string _twtbexkzub {
            get {
                return ResourceManager.GetString("_twtbexkzub", resourceCulture);
            }
        }
        
        public static string _twtbezzwsumedit {
            get {
                return ResourceManager.GetString("_twtbezzwsumedit", resourceCulture);
            }
        }
        
        public static string _twtbgvkabruf {
            get {
                return ResourceManager.GetString("_twtbgvkabruf", resourceCulture);
            }
        }
        
        public static string _twtbgvkwa {
            get {
                return ResourceManager.GetString("_twtbgvkwa", resourceCulture);
            }
        }
        
        public static string _twtbgvkweal {
            get {
                return ResourceManager.GetString("_twtbgvkweal", resourceCulture);
            }
        }
        
        public static string _twtbgvkwein {
            get {
                return ResourceManager.GetString("_twtbgvkwein", resourceCulture);
            }
        }
        
        public static string _twtbonstaff {
            get {
                return ResourceManager.GetString("_twtbonstaff", resourceCulture);
            }
        }
        
        public static string _twtbpackmail {
            get {
                return ResourceManager.GetString("_twtbpackmail", resourceCulture);
            }
        }
        
        public static string _twtbsbumb {
            get {
                return ResourceManager.GetString("_twtbsbumb", resourceCulture);
            }
        }
        
        public static string _twtbsek {
            get {
                return ResourceManager.GetString("_twtbsek", resourceCulture);
            }
        }
        
        public static string _twtbsekhist {
            get {
                return ResourceManager.GetString("_twtbsekhist", resourceCulture);
            }
        }
        
        public static string _twtbsekpack {
            get {
                return ResourceManager.GetString("_twtbsekpack", resourceCulture);
            }
        }
        
        public static string _twtbserstellsp {
            get {
                return ResourceManager.GetString("_twtbserstellsp", resourceCulture);
            }
        }
        
        public static string _twtbserstellspdr {
            get {
                return ResourceManager.GetString("_twtbserstellspdr", resourceCulture);
            }
        }
        
        public static string _twtbsfilumb {
            get {
                return ResourceManager.GetString("_twtbsfilumb", resourceCulture);
            }
        }
        
        public static string _twtbskk {
            get {
                return ResourceManager.GetString("_twtbskk", resourceCulture);
            }
        }
        
        public static string _twtbsrg {
            get {
                return ResourceManager.GetString("_twtbsrg", resourceCulture);
            }
        }
        
        public static string _twtbsrgdet {
            get {
                return ResourceManager.GetString("_twtbsrgdet", resourceCulture);
            }
        }
        
        public static string _twtbsrgdet2 {
            get {
                return ResourceManager.GetString("_twtbsrgdet2", resourceCulture);
            }
        }
        
        public static string _twtbssrerstell {
            get {
                return ResourceManager.GetString("_twtbssrerstell", resourceCulture);
            }
        }
        
        public static string _twtbsvk {
            get {
                return ResourceManager.GetString("_twtbsvk", resourceCulture);
            }
        }
        
        public static string _twtbsvkfernvkxml {
            get {
                return ResourceManager.GetString("_twtbsvkfernvkxml", resourceCulture);
            }
        }
        
        public static string _twtbsvkhist {
            get {
                return ResourceManager.GetString("_twtbsvkhist", resourceCulture);
            }
        }
        
        public static string _twtbsvkmwst {
            get {
                return ResourceManager.GetString("_twtbsvkmwst", resourceCulture);
            }
        }
        
        public static string _twtbsvkpack {
            get {
                return ResourceManager.GetString("_twtbsvkpack", resourceCulture);
            }
        }
        
        public static string _twtbsvkpackdr {
            get {
                return ResourceManager.GetString("_twtbsvkpackdr", resourceCulture);
            }
        }
        
        public static string _twtbsvkpackf {
            get {
                return ResourceManager.GetString("_twtbsvkpackf", resourceCulture);
            }
        }
        
        public static string _twtbsvkpackzf {
            get {
                return ResourceManager.GetString("_twtbsvkpackzf", resourceCulture);
            }
        }
        
        public static string _twtbsvkposalt {
            get {
                return ResourceManager.GetString("_twtbsvkposalt", resourceCulture);
            }
        }
        
        public static string _twtbswart {
            get {
                return ResourceManager.GetString("_twtbswart", resourceCulture);
            }
        }
        
        public static string _twtbswmdemont {
            get {
                return ResourceManager.GetString("_twtbswmdemont", resourceCulture);
            }
        }
        
        public static string _twtbuchabschr {
            get {
                return ResourceManager.GetString("_twtbuchabschr", resourceCulture);
            }
        }
        
        public static string _twtbutextaendern {
            get {
                return ResourceManager.GetString("_twtbutextaendern", resourceCulture);
            }
        }
        
        public static string _twtchefdet_ekneu {
            get {
                return ResourceManager.GetString("_twtchefdet_ekneu", resourceCulture);
            }
        }
        
        public static string _twtchefdet_umsatzkaldet {
            get {
                return ResourceManager.GetString("_twtchefdet_umsatzkaldet", resourceCulture);
            }
        }
        
        public static string _twtcheflist_abver {
            get {
                return ResourceManager.GetString("_twtcheflist_abver", resourceCulture);
            }
        }
        
        public static string _twtcheflist_aelhk {
            get {
                return ResourceManager.GetString("_twtcheflist_aelhk", resourceCulture);
            }
        }
        
        public static string _twtcheflist_apver {
            get {
                return ResourceManager.GetString("_twtcheflist_apver", resourceCulture);
            }
        }
        
        public static string _twtcheflist_arkat {
            get {
                return ResourceManager.GetString("_twtcheflist_arkat", resourceCulture);
            }
        }
        
        public static string _twtcheflist_arkla {
            get {
                return ResourceManager.GetString("_twtcheflist_arkla", resourceCulture);
            }
        }
        
        public static string _twtcheflist_auakat {
            get {
                return ResourceManager.GetString("_twtcheflist_auakat", resourceCulture);
            }
        }
        
        public static string _twtcheflist_ausme {
            get {
                return ResourceManager.GetString("_twtcheflist_ausme", resourceCulture);
            }
        }
        
        public static string _twtcheflist_besen {
            get {
                return ResourceManager.GetString("_twtcheflist_besen", resourceCulture);
            }
        }
        
        public static string _twtcheflist_beslt {
            get {
                return ResourceManager.GetString("_twtcheflist_beslt", resourceCulture);
            }
        }
        
        public static string _twtcheflist_beslt_bendef {
            get {
                return ResourceManager.GetString("_twtcheflist_beslt_bendef", resourceCulture);
            }
        }
        
        public static string _twtcheflist_beslt_laeger {
            get {
                return ResourceManager.GetString("_twtcheflist_beslt_laeger", resourceCulture);
            }
        }
        
        public static string _twtcheflist_buaus {
            get {
                return ResourceManager.GetString("_twtcheflist_buaus", resourceCulture);
            }
        }
        
        public static string _twtcheflist_buerl {
            get {
                return ResourceManager.GetString("_twtcheflist_buerl", resourceCulture);
            }
        }
        
        public static string _twtcheflist_buzab {
            get {
                return ResourceManager.GetString("_twtcheflist_buzab", resourceCulture);
            }
        }
        
        public static string _twtcheflist_chefu {
            get {
                return ResourceManager.GetString("_twtcheflist_chefu", resourceCulture);
            }
        }
        
        public static string _twtcheflist_eabwe {
            get {
                return ResourceManager.GetString("_twtcheflist_eabwe", resourceCulture);
            }
        }
        
        public static string _twtcheflist_ekneu {
            get {
                return ResourceManager.GetString("_twtcheflist_ekneu", resourceCulture);
            }
        }
        
        public static string _twtcheflist_eoffw {
            get {
                return ResourceManager.GetString("_twtcheflist_eoffw", resourceCulture);
            }
        }
        
        public static string _twtcheflist_ergwe {
            get {
                return ResourceManager.GetString("_twtcheflist_ergwe", resourceCulture);
            }
        }
        
        public static string _twtcheflist_eweor {
            get {
                return ResourceManager.GetString("_twtcheflist_eweor", resourceCulture);
            }
        }
        
        public static string _twtcheflist_kdkat {
            get {
                return ResourceManager.GetString("_twtcheflist_kdkat", resourceCulture);
            }
        }
        
        public static string _twtcheflist_kennz {
            get {
                return ResourceManager.GetString("_twtcheflist_kennz", resourceCulture);
            }
        }
        
        public static string _twtcheflist_kpver {
            get {
                return ResourceManager.GetString("_twtcheflist_kpver", resourceCulture);
            }
        }
        
        public static string _twtcheflist_kuakat {
            get {
                return ResourceManager.GetString("_twtcheflist_kuakat", resourceCulture);
            }
        }
    }
}
