namespace dnI18n.Properties;

public partial class Resources {

    public static string _tmsablagvb {
        get {
            return ResourceManager.GetString("_tmsablagvb", resourceCulture);
        }
    }
    
    public static string _tmsablagwe {
        get {
            return ResourceManager.GetString("_tmsablagwe", resourceCulture);
        }
    }
    
    public static string _tmsabneuanm {
        get {
            return ResourceManager.GetString("_tmsabneuanm", resourceCulture);
        }
    }
    
    public static string _tmsabsera {
        get {
            return ResourceManager.GetString("_tmsabsera", resourceCulture);
        }
    }
    
    public static string _tmsabserbar {
        get {
            return ResourceManager.GetString("_tmsabserbar", resourceCulture);
        }
    }
    
    public static string _tmsabsere {
        get {
            return ResourceManager.GetString("_tmsabsere", resourceCulture);
        }
    }
    
    public static string _tmsabsers {
        get {
            return ResourceManager.GetString("_tmsabsers", resourceCulture);
        }
    }
    
    public static string _tmsabseru {
        get {
            return ResourceManager.GetString("_tmsabseru", resourceCulture);
        }
    }
    
    public static string _tmsabvsabw {
        get {
            return ResourceManager.GetString("_tmsabvsabw", resourceCulture);
        }
    }
    
    public static string _tmsabvsall {
        get {
            return ResourceManager.GetString("_tmsabvsall", resourceCulture);
        }
    }
    
    public static string _tmsabvsgpa {
        get {
            return ResourceManager.GetString("_tmsabvsgpa", resourceCulture);
        }
    }
    
    public static string _tmsabvsstatus {
        get {
            return ResourceManager.GetString("_tmsabvsstatus", resourceCulture);
        }
    }
    
    public static string _tmsabvstof {
        get {
            return ResourceManager.GetString("_tmsabvstof", resourceCulture);
        }
    }
    
    public static string _tmsabvsxxx {
        get {
            return ResourceManager.GetString("_tmsabvsxxx", resourceCulture);
        }
    }
    
    public static string _tmsabwebest {
        get {
            return ResourceManager.GetString("_tmsabwebest", resourceCulture);
        }
    }
    
    public static string _tmsabweet {
        get {
            return ResourceManager.GetString("_tmsabweet", resourceCulture);
        }
    }
    
    public static string _tmsabwemo {
        get {
            return ResourceManager.GetString("_tmsabwemo", resourceCulture);
        }
    }
    
    public static string _tmsabwepr {
        get {
            return ResourceManager.GetString("_tmsabwepr", resourceCulture);
        }
    }
    
    public static string _tmsabwezus {
        get {
            return ResourceManager.GetString("_tmsabwezus", resourceCulture);
        }
    }
    
    public static string _tmsabzaza {
        get {
            return ResourceManager.GetString("_tmsabzaza", resourceCulture);
        }
    }
    
    public static string _tmsabzebl {
        get {
            return ResourceManager.GetString("_tmsabzebl", resourceCulture);
        }
    }
    
    public static string _tmsabzeze {
        get {
            return ResourceManager.GetString("_tmsabzeze", resourceCulture);
        }
    }
    
    public static string _tmsbaende {
        get {
            return ResourceManager.GetString("_tmsbaende", resourceCulture);
        }
    }
    
    public static string _tmsbaneuanm {
        get {
            return ResourceManager.GetString("_tmsbaneuanm", resourceCulture);
        }
    }
    
    public static string _tmsbeanl {
        get {
            return ResourceManager.GetString("_tmsbeanl", resourceCulture);
        }
    }
    
    public static string _tmsbeende {
        get {
            return ResourceManager.GetString("_tmsbeende", resourceCulture);
        }
    }
    
    public static string _tmsekab {
        get {
            return ResourceManager.GetString("_tmsekab", resourceCulture);
        }
    }
    
    public static string _tmsetk {
        get {
            return ResourceManager.GetString("_tmsetk", resourceCulture);
        }
    }
    
    public static string _tmshf {
        get {
            return ResourceManager.GetString("_tmshf", resourceCulture);
        }
    }
    
    public static string _tmshistshow {
        get {
            return ResourceManager.GetString("_tmshistshow", resourceCulture);
        }
    }
    
    public static string _tmskokon {
        get {
            return ResourceManager.GetString("_tmskokon", resourceCulture);
        }
    }
    
    public static string _tmslagerweu {
        get {
            return ResourceManager.GetString("_tmslagerweu", resourceCulture);
        }
    }
    
    public static string _tmsliabs {
        get {
            return ResourceManager.GetString("_tmsliabs", resourceCulture);
        }
    }
    
    public static string _tmslianlsp {
        get {
            return ResourceManager.GetString("_tmslianlsp", resourceCulture);
        }
    }
    
    public static string _tmsliinv {
        get {
            return ResourceManager.GetString("_tmsliinv", resourceCulture);
        }
    }
    
    public static string _tmssdadr {
        get {
            return ResourceManager.GetString("_tmssdadr", resourceCulture);
        }
    }
    
    public static string _tmssdal {
        get {
            return ResourceManager.GetString("_tmssdal", resourceCulture);
        }
    }
    
    public static string _tmssdart {
        get {
            return ResourceManager.GetString("_tmssdart", resourceCulture);
        }
    }
    
    public static string _tmssdbank {
        get {
            return ResourceManager.GetString("_tmssdbank", resourceCulture);
        }
    }
    
    public static string _tmssddok {
        get {
            return ResourceManager.GetString("_tmssddok", resourceCulture);
        }
    }
    
    public static string _tmssdet {
        get {
            return ResourceManager.GetString("_tmssdet", resourceCulture);
        }
    }
    
    public static string _tmssdgrup {
        get {
            return ResourceManager.GetString("_tmssdgrup", resourceCulture);
        }
    }
    
    public static string _tmssdint {
        get {
            return ResourceManager.GetString("_tmssdint", resourceCulture);
        }
    }
    
    public static string _tmssdkun {
        get {
            return ResourceManager.GetString("_tmssdkun", resourceCulture);
        }
    }
    
    public static string _tmssdlf {
        get {
            return ResourceManager.GetString("_tmssdlf", resourceCulture);
        }
    }
    
    public static string _tmssdloh {
        get {
            return ResourceManager.GetString("_tmssdloh", resourceCulture);
        }
    }
    
    public static string _tmssdlohgrup {
        get {
            return ResourceManager.GetString("_tmssdlohgrup", resourceCulture);
        }
    }
    
    public static string _tmssdlv {
        get {
            return ResourceManager.GetString("_tmssdlv", resourceCulture);
        }
    }
    
    public static string _tmssdmit {
        get {
            return ResourceManager.GetString("_tmssdmit", resourceCulture);
        }
    }
    
    public static string _tmssdpr {
        get {
            return ResourceManager.GetString("_tmssdpr", resourceCulture);
        }
    }
    
    public static string _tmssdrab {
        get {
            return ResourceManager.GetString("_tmssdrab", resourceCulture);
        }
    }
    
    public static string _tmssdvert {
        get {
            return ResourceManager.GetString("_tmssdvert", resourceCulture);
        }
    }
    
    public static string _tmssdwaeh {
        get {
            return ResourceManager.GetString("_tmssdwaeh", resourceCulture);
        }
    }
    
    public static string _tmstxaers {
        get {
            return ResourceManager.GetString("_tmstxaers", resourceCulture);
        }
    }
    
    public static string _tmstxamark {
        get {
            return ResourceManager.GetString("_tmstxamark", resourceCulture);
        }
    }
    
    public static string _tmstxaus {
        get {
            return ResourceManager.GetString("_tmstxaus", resourceCulture);
        }
    }
    
    public static string _tmstxeinf {
        get {
            return ResourceManager.GetString("_tmstxeinf", resourceCulture);
        }
    }
    
    public static string _tmstxers {
        get {
            return ResourceManager.GetString("_tmstxers", resourceCulture);
        }
    }
    
    public static string _tmstxkop {
        get {
            return ResourceManager.GetString("_tmstxkop", resourceCulture);
        }
    }
    
    public static string _tmstxruck {
        get {
            return ResourceManager.GetString("_tmstxruck", resourceCulture);
        }
    }
    
    public static string _tmstxstd {
        get {
            return ResourceManager.GetString("_tmstxstd", resourceCulture);
        }
    }
    
    public static string _tmstxsuch {
        get {
            return ResourceManager.GetString("_tmstxsuch", resourceCulture);
        }
    }
    
    public static string _tmstxweiter {
        get {
            return ResourceManager.GetString("_tmstxweiter", resourceCulture);
        }
    }
    
    public static string _tmstxwiedh {
        get {
            return ResourceManager.GetString("_tmstxwiedh", resourceCulture);
        }
    }
    
    public static string _tmsveabgang {
        get {
            return ResourceManager.GetString("_tmsveabgang", resourceCulture);
        }
    }
    
    public static string _tmsveakont {
        get {
            return ResourceManager.GetString("_tmsveakont", resourceCulture);
        }
    }
    
    public static string _tmsvedatei {
        get {
            return ResourceManager.GetString("_tmsvedatei", resourceCulture);
        }
    }
    
    public static string _tmsvejahr {
        get {
            return ResourceManager.GetString("_tmsvejahr", resourceCulture);
        }
    }
    
    public static string _tmsvekonto {
        get {
            return ResourceManager.GetString("_tmsvekonto", resourceCulture);
        }
    }
    
    public static string _tmsvekst {
        get {
            return ResourceManager.GetString("_tmsvekst", resourceCulture);
        }
    }
    
    public static string _tmsveorte {
        get {
            return ResourceManager.GetString("_tmsveorte", resourceCulture);
        }
    }
    
    public static string _tmsvesachgr {
        get {
            return ResourceManager.GetString("_tmsvesachgr", resourceCulture);
        }
    }
    
    public static string _tmsvkab {
        get {
            return ResourceManager.GetString("_tmsvkab", resourceCulture);
        }
    }
    
    public static string _tmz_auswprbel {
        get {
            return ResourceManager.GetString("_tmz_auswprbel", resourceCulture);
        }
    }
    
    public static string _tmz_bevk_ekdirekt {
        get {
            return ResourceManager.GetString("_tmz_bevk_ekdirekt", resourceCulture);
        }
    }
    
    public static string _tmz_dssamm {
        get {
            return ResourceManager.GetString("_tmz_dssamm", resourceCulture);
        }
    }
    
    public static string _tmz_einfachespreisupdate {
        get {
            return ResourceManager.GetString("_tmz_einfachespreisupdate", resourceCulture);
        }
    }
    
    public static string _tmz_preisanpassungen {
        get {
            return ResourceManager.GetString("_tmz_preisanpassungen", resourceCulture);
        }
    }
    
    public static string _tmz_preisupdatesteuer {
        get {
            return ResourceManager.GetString("_tmz_preisupdatesteuer", resourceCulture);
        }
    }
    
    public static string _tmz_preisupdatevk {
        get {
            return ResourceManager.GetString("_tmz_preisupdatevk", resourceCulture);
        }
    }
    
    public static string _tmz_prodaueb {
        get {
            return ResourceManager.GetString("_tmz_prodaueb", resourceCulture);
        }
    }
    
    public static string _tmz_prodinpr {
        get {
            return ResourceManager.GetString("_tmz_prodinpr", resourceCulture);
        }
    }
    
    public static string _tmz_prodrepb {
        get {
            return ResourceManager.GetString("_tmz_prodrepb", resourceCulture);
        }
    }
    
    public static string _tmz_prodrpsl {
        get {
            return ResourceManager.GetString("_tmz_prodrpsl", resourceCulture);
        }
    }
    
    public static string _tmz_prodsern {
        get {
            return ResourceManager.GetString("_tmz_prodsern", resourceCulture);
        }
    }
    
    public static string _tmz_prodstat {
        get {
            return ResourceManager.GetString("_tmz_prodstat", resourceCulture);
        }
    }
    
    public static string _tmz_prodvert {
        get {
            return ResourceManager.GetString("_tmz_prodvert", resourceCulture);
        }
    }
    
    public static string _tmz_report1 {
        get {
            return ResourceManager.GetString("_tmz_report1", resourceCulture);
        }
    }
    
    public static string _tmz_report2 {
        get {
            return ResourceManager.GetString("_tmz_report2", resourceCulture);
        }
    }
    
    public static string _tmz_report3 {
        get {
            return ResourceManager.GetString("_tmz_report3", resourceCulture);
        }
    }
    
    public static string _tmz_report4 {
        get {
            return ResourceManager.GetString("_tmz_report4", resourceCulture);
        }
    }
    
    public static string _tmz_stpar {
        get {
            return ResourceManager.GetString("_tmz_stpar", resourceCulture);
        }
    }
    
    public static string _tmz_stpar_par_loeschen {
        get {
            return ResourceManager.GetString("_tmz_stpar_par_loeschen", resourceCulture);
        }
    }
    
    public static string _tmz_stwgr {
        get {
            return ResourceManager.GetString("_tmz_stwgr", resourceCulture);
        }
    }
    
    public static string _tmz_stwgr_gr_loeschen {
        get {
            return ResourceManager.GetString("_tmz_stwgr_gr_loeschen", resourceCulture);
        }
    }
    
    public static string _tmz_tabwtpaf {
        get {
            return ResourceManager.GetString("_tmz_tabwtpaf", resourceCulture);
        }
    }
    
    public static string _tmz_tabwtpaf_filt_loeschen {
        get {
            return ResourceManager.GetString("_tmz_tabwtpaf_filt_loeschen", resourceCulture);
        }
    }
    
    public static string _tmz_tabwtpag {
        get {
            return ResourceManager.GetString("_tmz_tabwtpag", resourceCulture);
        }
    }
    
    public static string _tmz_tabwtpag_ger_loeschen {
        get {
            return ResourceManager.GetString("_tmz_tabwtpag_ger_loeschen", resourceCulture);
        }
    }
    
    public static string _tmz_vb_star_bedarf {
        get {
            return ResourceManager.GetString("_tmz_vb_star_bedarf", resourceCulture);
        }
    }
    
    public static string _tmz_vb_stet_bedarf {
        get {
            return ResourceManager.GetString("_tmz_vb_stet_bedarf", resourceCulture);
        }
    }
    
    public static string _tmz_vb_wemosa {
        get {
            return ResourceManager.GetString("_tmz_vb_wemosa", resourceCulture);
        }
    }
    
    public static string _tmz_vewtyp {
        get {
            return ResourceManager.GetString("_tmz_vewtyp", resourceCulture);
        }
    }
    
    public static string _tmz_vksammaueb {
        get {
            return ResourceManager.GetString("_tmz_vksammaueb", resourceCulture);
        }
    }
    
    public static string _tmz_vksammauebwerk {
        get {
            return ResourceManager.GetString("_tmz_vksammauebwerk", resourceCulture);
        }
    }
    
    public static string _tmz_wartypaz {
        get {
            return ResourceManager.GetString("_tmz_wartypaz", resourceCulture);
        }
    }
    
    public static string _tmz_wartypaz_best_speichern {
        get {
            return ResourceManager.GetString("_tmz_wartypaz_best_speichern", resourceCulture);
        }
    }
    
    public static string _tmz_wartyphw {
        get {
            return ResourceManager.GetString("_tmz_wartyphw", resourceCulture);
        }
    }
    
    public static string _tmz_wartyppz {
        get {
            return ResourceManager.GetString("_tmz_wartyppz", resourceCulture);
        }
    }
    
    public static string _tmz_wtpal_list_loeschen {
        get {
            return ResourceManager.GetString("_tmz_wtpal_list_loeschen", resourceCulture);
        }
    }
    
    public static string _tmz_wtpal_stamm {
        get {
            return ResourceManager.GetString("_tmz_wtpal_stamm", resourceCulture);
        }
    }
    
    public static string _tmz_wtvertv {
        get {
            return ResourceManager.GetString("_tmz_wtvertv", resourceCulture);
        }
    }
    
    public static string _tmz_wtvertv_vt_loeschen {
        get {
            return ResourceManager.GetString("_tmz_wtvertv_vt_loeschen", resourceCulture);
        }
    }
    
    public static string _tmz_wtwe {
        get {
            return ResourceManager.GetString("_tmz_wtwe", resourceCulture);
        }
    }
    
    public static string _tmz_xml_artikel_abe {
        get {
            return ResourceManager.GetString("_tmz_xml_artikel_abe", resourceCulture);
        }
    }
    
    public static string _tmz_xml_artikel_ael {
        get {
            return ResourceManager.GetString("_tmz_xml_artikel_ael", resourceCulture);
        }
    }
    
    public static string _tmz_xml_artikel_ane {
        get {
            return ResourceManager.GetString("_tmz_xml_artikel_ane", resourceCulture);
        }
    }
    
    public static string _tmz_xml_artikel_anp {
        get {
            return ResourceManager.GetString("_tmz_xml_artikel_anp", resourceCulture);
        }
    }
    
    public static string _tmz_xml_artikel_aod {
        get {
            return ResourceManager.GetString("_tmz_xml_artikel_aod", resourceCulture);
        }
    }
    
    public static string _tmz_xml_artikel_bsy {
        get {
            return ResourceManager.GetString("_tmz_xml_artikel_bsy", resourceCulture);
        }
    }
    
    public static string _tmz_xml_artikel_her {
        get {
            return ResourceManager.GetString("_tmz_xml_artikel_her", resourceCulture);
        }
    }
    
    public static string _tmz_xml_artikel_kat {
        get {
            return ResourceManager.GetString("_tmz_xml_artikel_kat", resourceCulture);
        }
    }
    
    public static string _tmz_xml_artikel_mer {
        get {
            return ResourceManager.GetString("_tmz_xml_artikel_mer", resourceCulture);
        }
    }
    
    public static string _tmz_xml_artikel_onl {
        get {
            return ResourceManager.GetString("_tmz_xml_artikel_onl", resourceCulture);
        }
    }
    
    public static string _tmz_xml_auto {
        get {
            return ResourceManager.GetString("_tmz_xml_auto", resourceCulture);
        }
    }
    
    public static string _tmz_xml_belege {
        get {
            return ResourceManager.GetString("_tmz_xml_belege", resourceCulture);
        }
    }
    
    public static string _tmz_xml_katart {
        get {
            return ResourceManager.GetString("_tmz_xml_katart", resourceCulture);
        }
    }
    
    public static string _tmz_xml_koo {
        get {
            return ResourceManager.GetString("_tmz_xml_koo", resourceCulture);
        }
    }
    
    public static string _tmz_xml_kra {
        get {
            return ResourceManager.GetString("_tmz_xml_kra", resourceCulture);
        }
    }
    
    public static string _tmz_xml_kund {
        get {
            return ResourceManager.GetString("_tmz_xml_kund", resourceCulture);
        }
    }
    
    public static string _tmz_xml_kva {
        get {
            return ResourceManager.GetString("_tmz_xml_kva", resourceCulture);
        }
    }
    
    public static string _tmz_xml_kvp {
        get {
            return ResourceManager.GetString("_tmz_xml_kvp", resourceCulture);
        }
    }
    
    public static string _tmz_xml_orga {
        get {
            return ResourceManager.GetString("_tmz_xml_orga", resourceCulture);
        }
    }
    
    public static string _tmz_xml_plz {
        get {
            return ResourceManager.GetString("_tmz_xml_plz", resourceCulture);
        }
    }
    
    public static string _tmz_xml_rela_sp {
        get {
            return ResourceManager.GetString("_tmz_xml_rela_sp", resourceCulture);
        }
    }
    
    public static string _tmz_xml_rela_va {
        get {
            return ResourceManager.GetString("_tmz_xml_rela_va", resourceCulture);
        }
    }
    
    public static string _tmz_xml_rela_zb {
        get {
            return ResourceManager.GetString("_tmz_xml_rela_zb", resourceCulture);
        }
    }
    
    public static string _tmz_xml_trans_imp {
        get {
            return ResourceManager.GetString("_tmz_xml_trans_imp", resourceCulture);
        }
    }
    
    public static string _tmz_xml_trans_man {
        get {
            return ResourceManager.GetString("_tmz_xml_trans_man", resourceCulture);
        }
    }
    
    public static string _tmz_xml_trans_vers {
        get {
            return ResourceManager.GetString("_tmz_xml_trans_vers", resourceCulture);
        }
    }
    
    public static string _tmz_xml_trans_vor {
        get {
            return ResourceManager.GetString("_tmz_xml_trans_vor", resourceCulture);
        }
    }
    
    public static string _tmz_xml_trans_zaei {
        get {
            return ResourceManager.GetString("_tmz_xml_trans_zaei", resourceCulture);
        }
    }
    
    public static string _tmz_xml_ve {
        get {
            return ResourceManager.GetString("_tmz_xml_ve", resourceCulture);
        }
    }
    
    public static string _tmz_xml_zael {
        get {
            return ResourceManager.GetString("_tmz_xml_zael", resourceCulture);
        }
    }
    
    public static string _tmz1 {
        get {
            return ResourceManager.GetString("_tmz1", resourceCulture);
        }
    }
    
    public static string _tmz10 {
        get {
            return ResourceManager.GetString("_tmz10", resourceCulture);
        }
    }
    
    public static string _tmz100 {
        get {
            return ResourceManager.GetString("_tmz100", resourceCulture);
        }
    }
    
    public static string _tmz101 {
        get {
            return ResourceManager.GetString("_tmz101", resourceCulture);
        }
    }
    
    public static string _tmz102 {
        get {
            return ResourceManager.GetString("_tmz102", resourceCulture);
        }
    }
    
    public static string _tmz103 {
        get {
            return ResourceManager.GetString("_tmz103", resourceCulture);
        }
    }
    
    public static string _tmz104 {
        get {
            return ResourceManager.GetString("_tmz104", resourceCulture);
        }
    }
    
    public static string _tmz105 {
        get {
            return ResourceManager.GetString("_tmz105", resourceCulture);
        }
    }
    
    public static string _tmz106 {
        get {
            return ResourceManager.GetString("_tmz106", resourceCulture);
        }
    }
    
    public static string _tmz107 {
        get {
            return ResourceManager.GetString("_tmz107", resourceCulture);
        }
    }
    
    public static string _tmz108 {
        get {
            return ResourceManager.GetString("_tmz108", resourceCulture);
        }
    }
    
    public static string _tmz109 {
        get {
            return ResourceManager.GetString("_tmz109", resourceCulture);
        }
    }
    
    public static string _tmz11 {
        get {
            return ResourceManager.GetString("_tmz11", resourceCulture);
        }
    }
    
    public static string _tmz110 {
        get {
            return ResourceManager.GetString("_tmz110", resourceCulture);
        }
    }
    
    public static string _tmz111 {
        get {
            return ResourceManager.GetString("_tmz111", resourceCulture);
        }
    }
    
    public static string _tmz112 {
        get {
            return ResourceManager.GetString("_tmz112", resourceCulture);
        }
    }
    
    public static string _tmz113 {
        get {
            return ResourceManager.GetString("_tmz113", resourceCulture);
        }
    }
    
    public static string _tmz114 {
        get {
            return ResourceManager.GetString("_tmz114", resourceCulture);
        }
    }
    
    public static string _tmz115 {
        get {
            return ResourceManager.GetString("_tmz115", resourceCulture);
        }
    }
    
    public static string _tmz116 {
        get {
            return ResourceManager.GetString("_tmz116", resourceCulture);
        }
    }
    
    public static string _tmz117 {
        get {
            return ResourceManager.GetString("_tmz117", resourceCulture);
        }
    }
    
    public static string _tmz118 {
        get {
            return ResourceManager.GetString("_tmz118", resourceCulture);
        }
    }
    
    public static string _tmz119 {
        get {
            return ResourceManager.GetString("_tmz119", resourceCulture);
        }
    }
    
    public static string _tmz12 {
        get {
            return ResourceManager.GetString("_tmz12", resourceCulture);
        }
    }
    
    public static string _tmz120 {
        get {
            return ResourceManager.GetString("_tmz120", resourceCulture);
        }
    }
    
    public static string _tmz121 {
        get {
            return ResourceManager.GetString("_tmz121", resourceCulture);
        }
    }
    
    public static string _tmz122 {
        get {
            return ResourceManager.GetString("_tmz122", resourceCulture);
        }
    }
    
    public static string _tmz123 {
        get {
            return ResourceManager.GetString("_tmz123", resourceCulture);
        }
    }
    
    public static string _tmz124 {
        get {
            return ResourceManager.GetString("_tmz124", resourceCulture);
        }
    }
    
    public static string _tmz125 {
        get {
            return ResourceManager.GetString("_tmz125", resourceCulture);
        }
    }
    
    public static string _tmz126 {
        get {
            return ResourceManager.GetString("_tmz126", resourceCulture);
        }
    }
    
    public static string _tmz127 {
        get {
            return ResourceManager.GetString("_tmz127", resourceCulture);
        }
    }
    
    public static string _tmz128 {
        get {
            return ResourceManager.GetString("_tmz128", resourceCulture);
        }
    }
    
    public static string _tmz129 {
        get {
            return ResourceManager.GetString("_tmz129", resourceCulture);
        }
    }
    
    public static string _tmz13 {
        get {
            return ResourceManager.GetString("_tmz13", resourceCulture);
        }
    }
    
    public static string _tmz130 {
        get {
            return ResourceManager.GetString("_tmz130", resourceCulture);
        }
    }
    
    public static string _tmz131 {
        get {
            return ResourceManager.GetString("_tmz131", resourceCulture);
        }
    }
    
    public static string _tmz132 {
        get {
            return ResourceManager.GetString("_tmz132", resourceCulture);
        }
    }
    
    public static string _tmz14 {
        get {
            return ResourceManager.GetString("_tmz14", resourceCulture);
        }
    }
    
    public static string _tmz15 {
        get {
            return ResourceManager.GetString("_tmz15", resourceCulture);
        }
    }
    
    public static string _tmz16 {
        get {
            return ResourceManager.GetString("_tmz16", resourceCulture);
        }
    }
    
    public static string _tmz17 {
        get {
            return ResourceManager.GetString("_tmz17", resourceCulture);
        }
    }
    
    public static string _tmz18 {
        get {
            return ResourceManager.GetString("_tmz18", resourceCulture);
        }
    }
    
    public static string _tmz19 {
        get {
            return ResourceManager.GetString("_tmz19", resourceCulture);
        }
    }
    
    public static string _tmz2 {
        get {
            return ResourceManager.GetString("_tmz2", resourceCulture);
        }
    }
    
    public static string _tmz20 {
        get {
            return ResourceManager.GetString("_tmz20", resourceCulture);
        }
    }
    
    public static string _tmz21 {
        get {
            return ResourceManager.GetString("_tmz21", resourceCulture);
        }
    }
    
    public static string _tmz22 {
        get {
            return ResourceManager.GetString("_tmz22", resourceCulture);
        }
    }
    
    public static string _tmz23 {
        get {
            return ResourceManager.GetString("_tmz23", resourceCulture);
        }
    }
    
    public static string _tmz24 {
        get {
            return ResourceManager.GetString("_tmz24", resourceCulture);
        }
    }
    
    public static string _tmz25 {
        get {
            return ResourceManager.GetString("_tmz25", resourceCulture);
        }
    }
    
    public static string _tmz26 {
        get {
            return ResourceManager.GetString("_tmz26", resourceCulture);
        }
    }
    
    public static string _tmz27 {
        get {
            return ResourceManager.GetString("_tmz27", resourceCulture);
        }
    }
    
    public static string _tmz28 {
        get {
            return ResourceManager.GetString("_tmz28", resourceCulture);
        }
    }
    
    public static string _tmz29 {
        get {
            return ResourceManager.GetString("_tmz29", resourceCulture);
        }
    }
    
    public static string _tmz3 {
        get {
            return ResourceManager.GetString("_tmz3", resourceCulture);
        }
    }
    
    public static string _tmz30 {
        get {
            return ResourceManager.GetString("_tmz30", resourceCulture);
        }
    }
    
    public static string _tmz31 {
        get {
            return ResourceManager.GetString("_tmz31", resourceCulture);
        }
    }
    
    public static string _tmz32 {
        get {
            return ResourceManager.GetString("_tmz32", resourceCulture);
        }
    }
    
    public static string _tmz33 {
        get {
            return ResourceManager.GetString("_tmz33", resourceCulture);
        }
    }
    
    public static string _tmz34 {
        get {
            return ResourceManager.GetString("_tmz34", resourceCulture);
        }
    }
    
    public static string _tmz35 {
        get {
            return ResourceManager.GetString("_tmz35", resourceCulture);
        }
    }
    
    public static string _tmz36 {
        get {
            return ResourceManager.GetString("_tmz36", resourceCulture);
        }
    }
    
    public static string _tmz37 {
        get {
            return ResourceManager.GetString("_tmz37", resourceCulture);
        }
    }
    
    public static string _tmz38 {
        get {
            return ResourceManager.GetString("_tmz38", resourceCulture);
        }
    }
    
    public static string _tmz39 {
        get {
            return ResourceManager.GetString("_tmz39", resourceCulture);
        }
    }
    
    public static string _tmz4 {
        get {
            return ResourceManager.GetString("_tmz4", resourceCulture);
        }
    }
    
    public static string _tmz40 {
        get {
            return ResourceManager.GetString("_tmz40", resourceCulture);
        }
    }
    
    public static string _tmz41 {
        get {
            return ResourceManager.GetString("_tmz41", resourceCulture);
        }
    }
    
    public static string _tmz42 {
        get {
            return ResourceManager.GetString("_tmz42", resourceCulture);
        }
    }
    
    public static string _tmz43 {
        get {
            return ResourceManager.GetString("_tmz43", resourceCulture);
        }
    }
    
    public static string _tmz44 {
        get {
            return ResourceManager.GetString("_tmz44", resourceCulture);
        }
    }
    
    public static string _tmz45 {
        get {
            return ResourceManager.GetString("_tmz45", resourceCulture);
        }
    }
    
    public static string _tmz46 {
        get {
            return ResourceManager.GetString("_tmz46", resourceCulture);
        }
    }
    
    public static string _tmz47 {
        get {
            return ResourceManager.GetString("_tmz47", resourceCulture);
        }
    }
    
    public static string _tmz48 {
        get {
            return ResourceManager.GetString("_tmz48", resourceCulture);
        }
    }
    
    public static string _tmz49 {
        get {
            return ResourceManager.GetString("_tmz49", resourceCulture);
        }
    }
    
    public static string _tmz5 {
        get {
            return ResourceManager.GetString("_tmz5", resourceCulture);
        }
    }
    
    public static string _tmz50 {
        get {
            return ResourceManager.GetString("_tmz50", resourceCulture);
        }
    }
    
    public static string _tmz51 {
        get {
            return ResourceManager.GetString("_tmz51", resourceCulture);
        }
    }
    
    public static string _tmz52 {
        get {
            return ResourceManager.GetString("_tmz52", resourceCulture);
        }
    }
    
    public static string _tmz53 {
        get {
            return ResourceManager.GetString("_tmz53", resourceCulture);
        }
    }
    
    public static string _tmz54 {
        get {
            return ResourceManager.GetString("_tmz54", resourceCulture);
        }
    }
    
    public static string _tmz55 {
        get {
            return ResourceManager.GetString("_tmz55", resourceCulture);
        }
    }
    
    public static string _tmz56 {
        get {
            return ResourceManager.GetString("_tmz56", resourceCulture);
        }
    }
    
    public static string _tmz57 {
        get {
            return ResourceManager.GetString("_tmz57", resourceCulture);
        }
    }
    
    public static string _tmz58 {
        get {
            return ResourceManager.GetString("_tmz58", resourceCulture);
        }
    }
    
    public static string _tmz59 {
        get {
            return ResourceManager.GetString("_tmz59", resourceCulture);
        }
    }
    
    public static string _tmz6 {
        get {
            return ResourceManager.GetString("_tmz6", resourceCulture);
        }
    }
    
    public static string _tmz60 {
        get {
            return ResourceManager.GetString("_tmz60", resourceCulture);
        }
    }
    
    public static string _tmz61 {
        get {
            return ResourceManager.GetString("_tmz61", resourceCulture);
        }
    }
    
    public static string _tmz62 {
        get {
            return ResourceManager.GetString("_tmz62", resourceCulture);
        }
    }
    
    public static string _tmz63 {
        get {
            return ResourceManager.GetString("_tmz63", resourceCulture);
        }
    }
    
    public static string _tmz64 {
        get {
            return ResourceManager.GetString("_tmz64", resourceCulture);
        }
    }
    
    public static string _tmz648 {
        get {
            return ResourceManager.GetString("_tmz648", resourceCulture);
        }
    }
    
    public static string _tmz65 {
        get {
            return ResourceManager.GetString("_tmz65", resourceCulture);
        }
    }
    
    public static string _tmz66 {
        get {
            return ResourceManager.GetString("_tmz66", resourceCulture);
        }
    }
    
    public static string _tmz67 {
        get {
            return ResourceManager.GetString("_tmz67", resourceCulture);
        }
    }
    
    public static string _tmz68 {
        get {
            return ResourceManager.GetString("_tmz68", resourceCulture);
        }
    }
    
    public static string _tmz69 {
        get {
            return ResourceManager.GetString("_tmz69", resourceCulture);
        }
    }
}
