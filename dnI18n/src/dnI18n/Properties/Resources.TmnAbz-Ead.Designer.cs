namespace dnI18n.Properties {

    public partial class Resources {

        public static string _tmnabzkenn {
            get {
                return ResourceManager.GetString("_tmnabzkenn", resourceCulture);
            }
        }

        public static string _tmnadr {
            get {
                return ResourceManager.GetString("_tmnadr", resourceCulture);
            }
        }

        public static string _tmnadrende {
            get {
                return ResourceManager.GetString("_tmnadrende", resourceCulture);
            }
        }

        public static string _tmnadrsuchen {
            get {
                return ResourceManager.GetString("_tmnadrsuchen", resourceCulture);
            }
        }

        public static string _tmnaelparpro {
            get {
                return ResourceManager.GetString("_tmnaelparpro", resourceCulture);
            }
        }

        public static string _tmnaelpreise {
            get {
                return ResourceManager.GetString("_tmnaelpreise", resourceCulture);
            }
        }

        public static string _tmnalleauswert {
            get {
                return ResourceManager.GetString("_tmnalleauswert", resourceCulture);
            }
        }

        public static string _tmnalledrucker {
            get {
                return ResourceManager.GetString("_tmnalledrucker", resourceCulture);
            }
        }

        public static string _tmnan {
            get {
                return ResourceManager.GetString("_tmnan", resourceCulture);
            }
        }

        public static string _tmnanrast {
            get {
                return ResourceManager.GetString("_tmnanrast", resourceCulture);
            }
        }

        public static string _tmnanseit {
            get {
                return ResourceManager.GetString("_tmnanseit", resourceCulture);
            }
        }

        public static string _tmnansymb {
            get {
                return ResourceManager.GetString("_tmnansymb", resourceCulture);
            }
        }

        public static string _tmnansymbfarb {
            get {
                return ResourceManager.GetString("_tmnansymbfarb", resourceCulture);
            }
        }

        public static string _tmnansymbfont {
            get {
                return ResourceManager.GetString("_tmnansymbfont", resourceCulture);
            }
        }

        public static string _tmnansymblay {
            get {
                return ResourceManager.GetString("_tmnansymblay", resourceCulture);
            }
        }

        public static string _tmnap {
            get {
                return ResourceManager.GetString("_tmnap", resourceCulture);
            }
        }

        public static string _tmnapappeinrichten {
            get {
                return ResourceManager.GetString("_tmnapappeinrichten", resourceCulture);
            }
        }

        public static string _tmnapappneu {
            get {
                return ResourceManager.GetString("_tmnapappneu", resourceCulture);
            }
        }

        public static string _tmnapdaerw {
            get {
                return ResourceManager.GetString("_tmnapdaerw", resourceCulture);
            }
        }

        public static string _tmnapdruck {
            get {
                return ResourceManager.GetString("_tmnapdruck", resourceCulture);
            }
        }

        public static string _tmnapenglish {
            get {
                return ResourceManager.GetString("_tmnapenglish", resourceCulture);
            }
        }

        public static string _tmnapentwurf {
            get {
                return ResourceManager.GetString("_tmnapentwurf", resourceCulture);
            }
        }

        public static string _tmnapgerman {
            get {
                return ResourceManager.GetString("_tmnapgerman", resourceCulture);
            }
        }

        public static string _tmnapinfostruktur {
            get {
                return ResourceManager.GetString("_tmnapinfostruktur", resourceCulture);
            }
        }

        public static string _tmnapinfostruktur1 {
            get {
                return ResourceManager.GetString("_tmnapinfostruktur1", resourceCulture);
            }
        }

        public static string _tmnapmappe {
            get {
                return ResourceManager.GetString("_tmnapmappe", resourceCulture);
            }
        }

        public static string _tmnapmenu {
            get {
                return ResourceManager.GetString("_tmnapmenu", resourceCulture);
            }
        }

        public static string _tmnappeigenschaften {
            get {
                return ResourceManager.GetString("_tmnappeigenschaften", resourceCulture);
            }
        }

        public static string _tmnapperstellen {
            get {
                return ResourceManager.GetString("_tmnapperstellen", resourceCulture);
            }
        }

        public static string _tmnapploeschen {
            get {
                return ResourceManager.GetString("_tmnapploeschen", resourceCulture);
            }
        }

        public static string _tmnapprot {
            get {
                return ResourceManager.GetString("_tmnapprot", resourceCulture);
            }
        }

        public static string _tmnapsprach {
            get {
                return ResourceManager.GetString("_tmnapsprach", resourceCulture);
            }
        }

        public static string _tmnapstdw {
            get {
                return ResourceManager.GetString("_tmnapstdw", resourceCulture);
            }
        }

        public static string _tmnapstyle {
            get {
                return ResourceManager.GetString("_tmnapstyle", resourceCulture);
            }
        }

        public static string _tmnapwerbung {
            get {
                return ResourceManager.GetString("_tmnapwerbung", resourceCulture);
            }
        }

        public static string _tmnarchbest {
            get {
                return ResourceManager.GetString("_tmnarchbest", resourceCulture);
            }
        }

        public static string _tmnarchiv {
            get {
                return ResourceManager.GetString("_tmnarchiv", resourceCulture);
            }
        }

        public static string _tmnarchloe {
            get {
                return ResourceManager.GetString("_tmnarchloe", resourceCulture);
            }
        }

        public static string _tmnarchrech {
            get {
                return ResourceManager.GetString("_tmnarchrech", resourceCulture);
            }
        }

        public static string _tmnarchsuch {
            get {
                return ResourceManager.GetString("_tmnarchsuch", resourceCulture);
            }
        }

        public static string _tmnatmention {
            get {
                return ResourceManager.GetString("_tmnatmention", resourceCulture);
            }
        }

        public static string _tmnaukartikel {
            get {
                return ResourceManager.GetString("_tmnaukartikel", resourceCulture);
            }
        }

        public static string _tmnaukartikel_ael {
            get {
                return ResourceManager.GetString("_tmnaukartikel_ael", resourceCulture);
            }
        }

        public static string _tmnaukartikel_bsy {
            get {
                return ResourceManager.GetString("_tmnaukartikel_bsy", resourceCulture);
            }
        }

        public static string _tmnaukartikel_koo {
            get {
                return ResourceManager.GetString("_tmnaukartikel_koo", resourceCulture);
            }
        }

        public static string _tmnaukartikel_kra {
            get {
                return ResourceManager.GetString("_tmnaukartikel_kra", resourceCulture);
            }
        }

        public static string _tmnaukartikel_onl {
            get {
                return ResourceManager.GetString("_tmnaukartikel_onl", resourceCulture);
            }
        }

        public static string _tmnaukartikelbestaende {
            get {
                return ResourceManager.GetString("_tmnaukartikelbestaende", resourceCulture);
            }
        }

        public static string _tmnaukartikelnurpreise {
            get {
                return ResourceManager.GetString("_tmnaukartikelnurpreise", resourceCulture);
            }
        }

        public static string _tmnaukartikelohnedokumente {
            get {
                return ResourceManager.GetString("_tmnaukartikelohnedokumente", resourceCulture);
            }
        }

        public static string _tmnaukartkat {
            get {
                return ResourceManager.GetString("_tmnaukartkat", resourceCulture);
            }
        }

        public static string _tmnaukbearbakt {
            get {
                return ResourceManager.GetString("_tmnaukbearbakt", resourceCulture);
            }
        }

        public static string _tmnaukbelege {
            get {
                return ResourceManager.GetString("_tmnaukbelege", resourceCulture);
            }
        }

        public static string _tmnaukebaya {
            get {
                return ResourceManager.GetString("_tmnaukebaya", resourceCulture);
            }
        }

        public static string _tmnaukebayi {
            get {
                return ResourceManager.GetString("_tmnaukebayi", resourceCulture);
            }
        }

        public static string _tmnaukebayp {
            get {
                return ResourceManager.GetString("_tmnaukebayp", resourceCulture);
            }
        }

        public static string _tmnaukebnvo {
            get {
                return ResourceManager.GetString("_tmnaukebnvo", resourceCulture);
            }
        }

        public static string _tmnaukguts {
            get {
                return ResourceManager.GetString("_tmnaukguts", resourceCulture);
            }
        }

        public static string _tmnaukherst {
            get {
                return ResourceManager.GetString("_tmnaukherst", resourceCulture);
            }
        }

        public static string _tmnaukkatart {
            get {
                return ResourceManager.GetString("_tmnaukkatart", resourceCulture);
            }
        }

        public static string _tmnaukkateg {
            get {
                return ResourceManager.GetString("_tmnaukkateg", resourceCulture);
            }
        }

        public static string _tmnaukkoop {
            get {
                return ResourceManager.GetString("_tmnaukkoop", resourceCulture);
            }
        }

        public static string _tmnaukkovart {
            get {
                return ResourceManager.GetString("_tmnaukkovart", resourceCulture);
            }
        }

        public static string _tmnaukkoverspg {
            get {
                return ResourceManager.GetString("_tmnaukkoverspg", resourceCulture);
            }
        }

        public static string _tmnaukkund {
            get {
                return ResourceManager.GetString("_tmnaukkund", resourceCulture);
            }
        }

        public static string _tmnaukmerkmale {
            get {
                return ResourceManager.GetString("_tmnaukmerkmale", resourceCulture);
            }
        }

        public static string _tmnaukorga {
            get {
                return ResourceManager.GetString("_tmnaukorga", resourceCulture);
            }
        }

        public static string _tmnaukplz {
            get {
                return ResourceManager.GetString("_tmnaukplz", resourceCulture);
            }
        }

        public static string _tmnaukrelasp {
            get {
                return ResourceManager.GetString("_tmnaukrelasp", resourceCulture);
            }
        }

        public static string _tmnaukrelava {
            get {
                return ResourceManager.GetString("_tmnaukrelava", resourceCulture);
            }
        }

        public static string _tmnaukrelazb {
            get {
                return ResourceManager.GetString("_tmnaukrelazb", resourceCulture);
            }
        }

        public static string _tmnauktrans_imp {
            get {
                return ResourceManager.GetString("_tmnauktrans_imp", resourceCulture);
            }
        }

        public static string _tmnauktrans_man {
            get {
                return ResourceManager.GetString("_tmnauktrans_man", resourceCulture);
            }
        }

        public static string _tmnauktransexternautomatisch {
            get {
                return ResourceManager.GetString("_tmnauktransexternautomatisch", resourceCulture);
            }
        }

        public static string _tmnauktransexternmanuell {
            get {
                return ResourceManager.GetString("_tmnauktransexternmanuell", resourceCulture);
            }
        }

        public static string _tmnauktransimport {
            get {
                return ResourceManager.GetString("_tmnauktransimport", resourceCulture);
            }
        }

        public static string _tmnaukve {
            get {
                return ResourceManager.GetString("_tmnaukve", resourceCulture);
            }
        }

        public static string _tmnaukvers {
            get {
                return ResourceManager.GetString("_tmnaukvers", resourceCulture);
            }
        }

        public static string _tmnaukvorgaenge {
            get {
                return ResourceManager.GetString("_tmnaukvorgaenge", resourceCulture);
            }
        }

        public static string _tmnaukzaei {
            get {
                return ResourceManager.GetString("_tmnaukzaei", resourceCulture);
            }
        }

        public static string _tmnaukzael {
            get {
                return ResourceManager.GetString("_tmnaukzael", resourceCulture);
            }
        }

        public static string _tmnauslagene {
            get {
                return ResourceManager.GetString("_tmnauslagene", resourceCulture);
            }
        }

        public static string _tmnauslagens {
            get {
                return ResourceManager.GetString("_tmnauslagens", resourceCulture);
            }
        }

        public static string _tmnauslagerstrategien {
            get {
                return ResourceManager.GetString("_tmnauslagerstrategien", resourceCulture);
            }
        }

        public static string _tmnauswprbel {
            get {
                return ResourceManager.GetString("_tmnauswprbel", resourceCulture);
            }
        }

        public static string _tmnauswsaps {
            get {
                return ResourceManager.GetString("_tmnauswsaps", resourceCulture);
            }
        }

        public static string _tmnba {
            get {
                return ResourceManager.GetString("_tmnba", resourceCulture);
            }
        }

        public static string _tmnbaall {
            get {
                return ResourceManager.GetString("_tmnbaall", resourceCulture);
            }
        }

        public static string _tmnbaautomailalle {
            get {
                return ResourceManager.GetString("_tmnbaautomailalle", resourceCulture);
            }
        }

        public static string _tmnbaautomailauto {
            get {
                return ResourceManager.GetString("_tmnbaautomailauto", resourceCulture);
            }
        }

        public static string _tmnbabelege {
            get {
                return ResourceManager.GetString("_tmnbabelege", resourceCulture);
            }
        }

        public static string _tmnbaende {
            get {
                return ResourceManager.GetString("_tmnbaende", resourceCulture);
            }
        }

        public static string _tmnbaimpalle {
            get {
                return ResourceManager.GetString("_tmnbaimpalle", resourceCulture);
            }
        }

        public static string _tmnbaimpauto {
            get {
                return ResourceManager.GetString("_tmnbaimpauto", resourceCulture);
            }
        }

        public static string _tmnbalast {
            get {
                return ResourceManager.GetString("_tmnbalast", resourceCulture);
            }
        }

        public static string _tmnbamahnung {
            get {
                return ResourceManager.GetString("_tmnbamahnung", resourceCulture);
            }
        }

        public static string _tmnbaneuanm {
            get {
                return ResourceManager.GetString("_tmnbaneuanm", resourceCulture);
            }
        }

        public static string _tmnbascheck {
            get {
                return ResourceManager.GetString("_tmnbascheck", resourceCulture);
            }
        }

        public static string _tmnbaueber {
            get {
                return ResourceManager.GetString("_tmnbaueber", resourceCulture);
            }
        }

        public static string _tmnbaweet {
            get {
                return ResourceManager.GetString("_tmnbaweet", resourceCulture);
            }
        }

        public static string _tmnbdfauswbet {
            get {
                return ResourceManager.GetString("_tmnbdfauswbet", resourceCulture);
            }
        }

        public static string _tmnbdfauswdta {
            get {
                return ResourceManager.GetString("_tmnbdfauswdta", resourceCulture);
            }
        }

        public static string _tmnbdfauswztplan {
            get {
                return ResourceManager.GetString("_tmnbdfauswztplan", resourceCulture);
            }
        }

        public static string _tmnbdfbeenden {
            get {
                return ResourceManager.GetString("_tmnbdfbeenden", resourceCulture);
            }
        }

        public static string _tmnbdfkatbet {
            get {
                return ResourceManager.GetString("_tmnbdfkatbet", resourceCulture);
            }
        }

        public static string _tmnbdfkatdar {
            get {
                return ResourceManager.GetString("_tmnbdfkatdar", resourceCulture);
            }
        }

        public static string _tmnbdfkatfonds {
            get {
                return ResourceManager.GetString("_tmnbdfkatfonds", resourceCulture);
            }
        }

        public static string _tmnbdflveinz {
            get {
                return ResourceManager.GetString("_tmnbdflveinz", resourceCulture);
            }
        }

        public static string _tmnbdfstammadr {
            get {
                return ResourceManager.GetString("_tmnbdfstammadr", resourceCulture);
            }
        }

        public static string _tmnbdfstammbau {
            get {
                return ResourceManager.GetString("_tmnbdfstammbau", resourceCulture);
            }
        }

        public static string _tmnbdfstammbet {
            get {
                return ResourceManager.GetString("_tmnbdfstammbet", resourceCulture);
            }
        }

        public static string _tmnbdfstammbr {
            get {
                return ResourceManager.GetString("_tmnbdfstammbr", resourceCulture);
            }
        }

        public static string _tmnbdfstammdar {
            get {
                return ResourceManager.GetString("_tmnbdfstammdar", resourceCulture);
            }
        }

        public static string _tmnbdfstammfinamt {
            get {
                return ResourceManager.GetString("_tmnbdfstammfinamt", resourceCulture);
            }
        }

        public static string _tmnbdfstammfonds {
            get {
                return ResourceManager.GetString("_tmnbdfstammfonds", resourceCulture);
            }
        }

        public static string _tmnbdfveblz {
            get {
                return ResourceManager.GetString("_tmnbdfveblz", resourceCulture);
            }
        }

        public static string _tmnbdfvedisk {
            get {
                return ResourceManager.GetString("_tmnbdfvedisk", resourceCulture);
            }
        }

        public static string _tmnbdfveplz {
            get {
                return ResourceManager.GetString("_tmnbdfveplz", resourceCulture);
            }
        }

        public static string _tmnbdfvetab {
            get {
                return ResourceManager.GetString("_tmnbdfvetab", resourceCulture);
            }
        }

        public static string _tmnbe {
            get {
                return ResourceManager.GetString("_tmnbe", resourceCulture);
            }
        }

        public static string _tmnbeanl {
            get {
                return ResourceManager.GetString("_tmnbeanl", resourceCulture);
            }
        }

        public static string _tmnbearbeiten {
            get {
                return ResourceManager.GetString("_tmnbearbeiten", resourceCulture);
            }
        }

        public static string _tmnbeende {
            get {
                return ResourceManager.GetString("_tmnbeende", resourceCulture);
            }
        }

        public static string _tmnbelegpruefen {
            get {
                return ResourceManager.GetString("_tmnbelegpruefen", resourceCulture);
            }
        }

        public static string _tmnbelimpelrg {
            get {
                return ResourceManager.GetString("_tmnbelimpelrg", resourceCulture);
            }
        }

        public static string _tmnbelimport {
            get {
                return ResourceManager.GetString("_tmnbelimport", resourceCulture);
            }
        }

        public static string _tmnbelimpprot {
            get {
                return ResourceManager.GetString("_tmnbelimpprot", resourceCulture);
            }
        }

        public static string _tmnbelimprg {
            get {
                return ResourceManager.GetString("_tmnbelimprg", resourceCulture);
            }
        }

        public static string _tmnbelimpstatus {
            get {
                return ResourceManager.GetString("_tmnbelimpstatus", resourceCulture);
            }
        }

        public static string _tmnbenutzertexte {
            get {
                return ResourceManager.GetString("_tmnbenutzertexte", resourceCulture);
            }
        }

        public static string _tmnbeschriftung {
            get {
                return ResourceManager.GetString("_tmnbeschriftung", resourceCulture);
            }
        }

        public static string _tmnbevkausgl {
            get {
                return ResourceManager.GetString("_tmnbevkausgl", resourceCulture);
            }
        }

        public static string _tmnbevkekaen {
            get {
                return ResourceManager.GetString("_tmnbevkekaen", resourceCulture);
            }
        }

        public static string _tmnbezbaumkopieren {
            get {
                return ResourceManager.GetString("_tmnbezbaumkopieren", resourceCulture);
            }
        }

        public static string _tmnbezkopieren {
            get {
                return ResourceManager.GetString("_tmnbezkopieren", resourceCulture);
            }
        }

        public static string _tmnbonusprogramme {
            get {
                return ResourceManager.GetString("_tmnbonusprogramme", resourceCulture);
            }
        }

        public static string _tmnbsvkfernvkxml {
            get {
                return ResourceManager.GetString("_tmnbsvkfernvkxml", resourceCulture);
            }
        }

        public static string _tmnbsvkmwst {
            get {
                return ResourceManager.GetString("_tmnbsvkmwst", resourceCulture);
            }
        }

        public static string _tmnbuabschr {
            get {
                return ResourceManager.GetString("_tmnbuabschr", resourceCulture);
            }
        }

        public static string _tmncheflist_abc {
            get {
                return ResourceManager.GetString("_tmncheflist_abc", resourceCulture);
            }
        }

        public static string _tmncheflist_abc_sp {
            get {
                return ResourceManager.GetString("_tmncheflist_abc_sp", resourceCulture);
            }
        }

        public static string _tmncheflist_abver {
            get {
                return ResourceManager.GetString("_tmncheflist_abver", resourceCulture);
            }
        }

        public static string _tmncheflist_aelhk {
            get {
                return ResourceManager.GetString("_tmncheflist_aelhk", resourceCulture);
            }
        }

        public static string _tmncheflist_apver {
            get {
                return ResourceManager.GetString("_tmncheflist_apver", resourceCulture);
            }
        }

        public static string _tmncheflist_arkat {
            get {
                return ResourceManager.GetString("_tmncheflist_arkat", resourceCulture);
            }
        }

        public static string _tmncheflist_arkla {
            get {
                return ResourceManager.GetString("_tmncheflist_arkla", resourceCulture);
            }
        }

        public static string _tmncheflist_auakat {
            get {
                return ResourceManager.GetString("_tmncheflist_auakat", resourceCulture);
            }
        }

        public static string _tmncheflist_ausme {
            get {
                return ResourceManager.GetString("_tmncheflist_ausme", resourceCulture);
            }
        }

        public static string _tmncheflist_besen {
            get {
                return ResourceManager.GetString("_tmncheflist_besen", resourceCulture);
            }
        }

        public static string _tmncheflist_beslt {
            get {
                return ResourceManager.GetString("_tmncheflist_beslt", resourceCulture);
            }
        }

        public static string _tmncheflist_buaus {
            get {
                return ResourceManager.GetString("_tmncheflist_buaus", resourceCulture);
            }
        }

        public static string _tmncheflist_buerl {
            get {
                return ResourceManager.GetString("_tmncheflist_buerl", resourceCulture);
            }
        }

        public static string _tmncheflist_buzab {
            get {
                return ResourceManager.GetString("_tmncheflist_buzab", resourceCulture);
            }
        }

        public static string _tmncheflist_chefu {
            get {
                return ResourceManager.GetString("_tmncheflist_chefu", resourceCulture);
            }
        }

        public static string _tmncheflist_eabwe {
            get {
                return ResourceManager.GetString("_tmncheflist_eabwe", resourceCulture);
            }
        }

        public static string _tmncheflist_ekneu {
            get {
                return ResourceManager.GetString("_tmncheflist_ekneu", resourceCulture);
            }
        }

        public static string _tmncheflist_eoffw {
            get {
                return ResourceManager.GetString("_tmncheflist_eoffw", resourceCulture);
            }
        }

        public static string _tmncheflist_ergwe {
            get {
                return ResourceManager.GetString("_tmncheflist_ergwe", resourceCulture);
            }
        }

        public static string _tmncheflist_eweor {
            get {
                return ResourceManager.GetString("_tmncheflist_eweor", resourceCulture);
            }
        }

        public static string _tmncheflist_kdkat {
            get {
                return ResourceManager.GetString("_tmncheflist_kdkat", resourceCulture);
            }
        }

        public static string _tmncheflist_kennz {
            get {
                return ResourceManager.GetString("_tmncheflist_kennz", resourceCulture);
            }
        }

        public static string _tmncheflist_kpver {
            get {
                return ResourceManager.GetString("_tmncheflist_kpver", resourceCulture);
            }
        }

        public static string _tmncheflist_kuakat {
            get {
                return ResourceManager.GetString("_tmncheflist_kuakat", resourceCulture);
            }
        }

        public static string _tmncheflist_labes {
            get {
                return ResourceManager.GetString("_tmncheflist_labes", resourceCulture);
            }
        }

        public static string _tmncheflist_lfbon {
            get {
                return ResourceManager.GetString("_tmncheflist_lfbon", resourceCulture);
            }
        }

        public static string _tmncheflist_lfent {
            get {
                return ResourceManager.GetString("_tmncheflist_lfent", resourceCulture);
            }
        }

        public static string _tmncheflist_lpver {
            get {
                return ResourceManager.GetString("_tmncheflist_lpver", resourceCulture);
            }
        }

        public static string _tmncheflist_luakat {
            get {
                return ResourceManager.GetString("_tmncheflist_luakat", resourceCulture);
            }
        }

        public static string _tmncheflist_mhdat {
            get {
                return ResourceManager.GetString("_tmncheflist_mhdat", resourceCulture);
            }
        }

        public static string _tmncheflist_msear {
            get {
                return ResourceManager.GetString("_tmncheflist_msear", resourceCulture);
            }
        }

        public static string _tmncheflist_pplan {
            get {
                return ResourceManager.GetString("_tmncheflist_pplan", resourceCulture);
            }
        }

        public static string _tmncheflist_prent {
            get {
                return ResourceManager.GetString("_tmncheflist_prent", resourceCulture);
            }
        }

        public static string _tmncheflist_sdhis {
            get {
                return ResourceManager.GetString("_tmncheflist_sdhis", resourceCulture);
            }
        }

        public static string _tmncheflist_tabel {
            get {
                return ResourceManager.GetString("_tmncheflist_tabel", resourceCulture);
            }
        }

        public static string _tmncheflist_top30 {
            get {
                return ResourceManager.GetString("_tmncheflist_top30", resourceCulture);
            }
        }

        public static string _tmncheflist_ubsam {
            get {
                return ResourceManager.GetString("_tmncheflist_ubsam", resourceCulture);
            }
        }

        public static string _tmncheflist_umrma {
            get {
                return ResourceManager.GetString("_tmncheflist_umrma", resourceCulture);
            }
        }

        public static string _tmncheflist_umuro {
            get {
                return ResourceManager.GetString("_tmncheflist_umuro", resourceCulture);
            }
        }

        public static string _tmncheflist_vkbon {
            get {
                return ResourceManager.GetString("_tmncheflist_vkbon", resourceCulture);
            }
        }

        public static string _tmncheflist_vkver {
            get {
                return ResourceManager.GetString("_tmncheflist_vkver", resourceCulture);
            }
        }

        public static string _tmncheflist_welag {
            get {
                return ResourceManager.GetString("_tmncheflist_welag", resourceCulture);
            }
        }

        public static string _tmncrm {
            get {
                return ResourceManager.GetString("_tmncrm", resourceCulture);
            }
        }

        public static string _tmncrmabw {
            get {
                return ResourceManager.GetString("_tmncrmabw", resourceCulture);
            }
        }

        public static string _tmncrmmail {
            get {
                return ResourceManager.GetString("_tmncrmmail", resourceCulture);
            }
        }

        public static string _tmndatev {
            get {
                return ResourceManager.GetString("_tmndatev", resourceCulture);
            }
        }

        public static string _tmndatevstart {
            get {
                return ResourceManager.GetString("_tmndatevstart", resourceCulture);
            }
        }

        public static string _tmndebitoren {
            get {
                return ResourceManager.GetString("_tmndebitoren", resourceCulture);
            }
        }

        public static string _tmndfbsa {
            get {
                return ResourceManager.GetString("_tmndfbsa", resourceCulture);
            }
        }

        public static string _tmndk {
            get {
                return ResourceManager.GetString("_tmndk", resourceCulture);
            }
        }

        public static string _tmndokaend {
            get {
                return ResourceManager.GetString("_tmndokaend", resourceCulture);
            }
        }

        public static string _tmndokanz {
            get {
                return ResourceManager.GetString("_tmndokanz", resourceCulture);
            }
        }

        public static string _tmndokbeleg {
            get {
                return ResourceManager.GetString("_tmndokbeleg", resourceCulture);
            }
        }

        public static string _tmndokdetail {
            get {
                return ResourceManager.GetString("_tmndokdetail", resourceCulture);
            }
        }

        public static string _tmndokkund {
            get {
                return ResourceManager.GetString("_tmndokkund", resourceCulture);
            }
        }

        public static string _tmndokkundlief {
            get {
                return ResourceManager.GetString("_tmndokkundlief", resourceCulture);
            }
        }

        public static string _tmndokneu {
            get {
                return ResourceManager.GetString("_tmndokneu", resourceCulture);
            }
        }

        public static string _tmndokposition {
            get {
                return ResourceManager.GetString("_tmndokposition", resourceCulture);
            }
        }

        public static string _tmndoksuchen {
            get {
                return ResourceManager.GetString("_tmndoksuchen", resourceCulture);
            }
        }

        public static string _tmndokwiedervorlage {
            get {
                return ResourceManager.GetString("_tmndokwiedervorlage", resourceCulture);
            }
        }

        public static string _tmndschef {
            get {
                return ResourceManager.GetString("_tmndschef", resourceCulture);
            }
        }

        public static string _tmndschef_buchhaltung {
            get {
                return ResourceManager.GetString("_tmndschef_buchhaltung", resourceCulture);
            }
        }

        public static string _tmndschef_einkauf {
            get {
                return ResourceManager.GetString("_tmndschef_einkauf", resourceCulture);
            }
        }

        public static string _tmndschef_monatlauswertungen {
            get {
                return ResourceManager.GetString("_tmndschef_monatlauswertungen", resourceCulture);
            }
        }

        public static string _tmndschef_stammdaten {
            get {
                return ResourceManager.GetString("_tmndschef_stammdaten", resourceCulture);
            }
        }

        public static string _tmndschef_taeglauswertungen {
            get {
                return ResourceManager.GetString("_tmndschef_taeglauswertungen", resourceCulture);
            }
        }

        public static string _tmndschef_verkauf {
            get {
                return ResourceManager.GetString("_tmndschef_verkauf", resourceCulture);
            }
        }

        public static string _tmndsfmarc1 {
            get {
                return ResourceManager.GetString("_tmndsfmarc1", resourceCulture);
            }
        }

        public static string _tmndsfmarc2 {
            get {
                return ResourceManager.GetString("_tmndsfmarc2", resourceCulture);
            }
        }

        public static string _tmndsfmdel1 {
            get {
                return ResourceManager.GetString("_tmndsfmdel1", resourceCulture);
            }
        }

        public static string _tmndsfmdel2 {
            get {
                return ResourceManager.GetString("_tmndsfmdel2", resourceCulture);
            }
        }

        public static string _tmndsfpkost2 {
            get {
                return ResourceManager.GetString("_tmndsfpkost2", resourceCulture);
            }
        }

        public static string _tmndsfpnull {
            get {
                return ResourceManager.GetString("_tmndsfpnull", resourceCulture);
            }
        }

        public static string _tmndsfpop2 {
            get {
                return ResourceManager.GetString("_tmndsfpop2", resourceCulture);
            }
        }

        public static string _tmndsfpsal1 {
            get {
                return ResourceManager.GetString("_tmndsfpsal1", resourceCulture);
            }
        }

        public static string _tmndsfpsal2 {
            get {
                return ResourceManager.GetString("_tmndsfpsal2", resourceCulture);
            }
        }

        public static string _tmndsgvoprot {
            get {
                return ResourceManager.GetString("_tmndsgvoprot", resourceCulture);
            }
        }

        public static string _tmndsgvsuchkriterien {
            get {
                return ResourceManager.GetString("_tmndsgvsuchkriterien", resourceCulture);
            }
        }

        public static string _tmndspack {
            get {
                return ResourceManager.GetString("_tmndspack", resourceCulture);
            }
        }

        public static string _tmndspollcs5 {
            get {
                return ResourceManager.GetString("_tmndspollcs5", resourceCulture);
            }
        }

        public static string _tmndsprod_aueb {
            get {
                return ResourceManager.GetString("_tmndsprod_aueb", resourceCulture);
            }
        }

        public static string _tmndsprod_inpr {
            get {
                return ResourceManager.GetString("_tmndsprod_inpr", resourceCulture);
            }
        }

        public static string _tmndsprod_repb {
            get {
                return ResourceManager.GetString("_tmndsprod_repb", resourceCulture);
            }
        }

        public static string _tmndsprod_rpsl {
            get {
                return ResourceManager.GetString("_tmndsprod_rpsl", resourceCulture);
            }
        }

        public static string _tmndsprod_sern {
            get {
                return ResourceManager.GetString("_tmndsprod_sern", resourceCulture);
            }
        }

        public static string _tmndsprod_stat {
            get {
                return ResourceManager.GetString("_tmndsprod_stat", resourceCulture);
            }
        }

        public static string _tmndsprod_vert {
            get {
                return ResourceManager.GetString("_tmndsprod_vert", resourceCulture);
            }
        }

        public static string _tmndssaleskunde {
            get {
                return ResourceManager.GetString("_tmndssaleskunde", resourceCulture);
            }
        }

        public static string _tmneadkat {
            get {
                return ResourceManager.GetString("_tmneadkat", resourceCulture);
            }
        }
    }
}
