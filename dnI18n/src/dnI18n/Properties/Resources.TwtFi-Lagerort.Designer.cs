#pragma warning disable 1591

namespace dnI18n.Properties {
    
    
    public partial class Resources {

        public static string _twtfioplistsachkonto {
            get => ResourceManager.GetString("_twtfioplistsachkonto", resourceCulture);
        }
        
        public static string _twtfiopquick {
            get => ResourceManager.GetString("_twtfiopquick", resourceCulture);
        }
        
        public static string _twtfiopzaaen {
            get => ResourceManager.GetString("_twtfiopzaaen", resourceCulture);
        }
        
        public static string _twtfiopzabel {
            get => ResourceManager.GetString("_twtfiopzabel", resourceCulture);
        }
        
        public static string _twtfiopzahldeb {
            get => ResourceManager.GetString("_twtfiopzahldeb", resourceCulture);
        }
        
        public static string _twtfiopzahlkred {
            get => ResourceManager.GetString("_twtfiopzahlkred", resourceCulture);
        }
        
        public static string _twtfiopzaza {
            get => ResourceManager.GetString("_twtfiopzaza", resourceCulture);
        }
        
        public static string _twtfistbank {
            get => ResourceManager.GetString("_twtfistbank", resourceCulture);
        }
        
        public static string _twtfistcopy {
            get => ResourceManager.GetString("_twtfistcopy", resourceCulture);
        }
        
        public static string _twtfistkd {
            get => ResourceManager.GetString("_twtfistkd", resourceCulture);
        }
        
        public static string _twtfistkoa {
            get => ResourceManager.GetString("_twtfistkoa", resourceCulture);
        }
        
        public static string _twtfistkst {
            get => ResourceManager.GetString("_twtfistkst", resourceCulture);
        }
        
        public static string _twtfistktr {
            get => ResourceManager.GetString("_twtfistktr", resourceCulture);
        }
        
        public static string _twtfistlf {
            get => ResourceManager.GetString("_twtfistlf", resourceCulture);
        }
        
        public static string _twtfistman {
            get => ResourceManager.GetString("_twtfistman", resourceCulture);
        }
        
        public static string _twtfistsak {
            get => ResourceManager.GetString("_twtfistsak", resourceCulture);
        }
        
        public static string _twtfisuanla {
            get => ResourceManager.GetString("_twtfisuanla", resourceCulture);
        }
        
        public static string _twtfisubank {
            get => ResourceManager.GetString("_twtfisubank", resourceCulture);
        }
        
        public static string _twtfisubik {
            get => ResourceManager.GetString("_twtfisubik", resourceCulture);
        }
        
        public static string _twtfisubwa {
            get => ResourceManager.GetString("_twtfisubwa", resourceCulture);
        }
        
        public static string _twtfisuguv {
            get => ResourceManager.GetString("_twtfisuguv", resourceCulture);
        }
        
        public static string _twtfisuko {
            get => ResourceManager.GetString("_twtfisuko", resourceCulture);
        }
        
        public static string _twtfisukob {
            get => ResourceManager.GetString("_twtfisukob", resourceCulture);
        }
        
        public static string _twtfisukok {
            get => ResourceManager.GetString("_twtfisukok", resourceCulture);
        }
        
        public static string _twtfisuksk {
            get => ResourceManager.GetString("_twtfisuksk", resourceCulture);
        }
        
        public static string _twtfisuktk {
            get => ResourceManager.GetString("_twtfisuktk", resourceCulture);
        }
        
        public static string _twtfitababgart {
            get => ResourceManager.GetString("_twtfitababgart", resourceCulture);
        }
        
        public static string _twtfitabbik {
            get => ResourceManager.GetString("_twtfitabbik", resourceCulture);
        }
        
        public static string _twtfitabbwa {
            get => ResourceManager.GetString("_twtfitabbwa", resourceCulture);
        }
        
        public static string _twtfitabdisk {
            get => ResourceManager.GetString("_twtfitabdisk", resourceCulture);
        }
        
        public static string _twtfitabguv {
            get => ResourceManager.GetString("_twtfitabguv", resourceCulture);
        }
        
        public static string _twtfitabkob {
            get => ResourceManager.GetString("_twtfitabkob", resourceCulture);
        }
        
        public static string _twtfitabkok {
            get => ResourceManager.GetString("_twtfitabkok", resourceCulture);
        }
        
        public static string _twtfitabkosts {
            get => ResourceManager.GetString("_twtfitabkosts", resourceCulture);
        }
        
        public static string _twtfitabksk {
            get => ResourceManager.GetString("_twtfitabksk", resourceCulture);
        }
        
        public static string _twtfitabktk {
            get => ResourceManager.GetString("_twtfitabktk", resourceCulture);
        }
        
        public static string _twtfitabprofil {
            get => ResourceManager.GetString("_twtfitabprofil", resourceCulture);
        }
        
        public static string _twtfitabueb {
            get => ResourceManager.GetString("_twtfitabueb", resourceCulture);
        }
        
        public static string _twtfitabverzugszins {
            get => ResourceManager.GetString("_twtfitabverzugszins", resourceCulture);
        }
        
        public static string _twtfiveadr {
            get => ResourceManager.GetString("_twtfiveadr", resourceCulture);
        }
        
        public static string _twtformbegleitschein {
            get => ResourceManager.GetString("_twtformbegleitschein", resourceCulture);
        }
        
        public static string _twtformgelangbest {
            get => ResourceManager.GetString("_twtformgelangbest", resourceCulture);
        }
        
        public static string _twtformkommliste {
            get => ResourceManager.GetString("_twtformkommliste", resourceCulture);
        }
        
        public static string _twtformkunnve {
            get => ResourceManager.GetString("_twtformkunnve", resourceCulture);
        }
        
        public static string _twtformpackliste {
            get => ResourceManager.GetString("_twtformpackliste", resourceCulture);
        }
        
        public static string _twtformpalettenliste {
            get => ResourceManager.GetString("_twtformpalettenliste", resourceCulture);
        }
        
        public static string _twtformrsschein {
            get => ResourceManager.GetString("_twtformrsschein", resourceCulture);
        }
        
        public static string _twtformvslabel1 {
            get => ResourceManager.GetString("_twtformvslabel1", resourceCulture);
        }
        
        public static string _twtfprop {
            get => ResourceManager.GetString("_twtfprop", resourceCulture);
        }
        
        public static string _twtfprop2 {
            get => ResourceManager.GetString("_twtfprop2", resourceCulture);
        }
        
        public static string _twtfustverprobung {
            get => ResourceManager.GetString("_twtfustverprobung", resourceCulture);
        }
        
        public static string _twtfwaage {
            get => ResourceManager.GetString("_twtfwaage", resourceCulture);
        }
        
        public static string _twtgarantieartikel {
            get => ResourceManager.GetString("_twtgarantieartikel", resourceCulture);
        }
        
        public static string _twtgebuchtabschr {
            get => ResourceManager.GetString("_twtgebuchtabschr", resourceCulture);
        }
        
        public static string _twtgeraet {
            get => ResourceManager.GetString("_twtgeraet", resourceCulture);
        }
        
        public static string _twtgetlagerort {
            get => ResourceManager.GetString("_twtgetlagerort", resourceCulture);
        }
        
        public static string _twtgpaein {
            get => ResourceManager.GetString("_twtgpaein", resourceCulture);
        }
        
        public static string _twtgpaexportpreis {
            get => ResourceManager.GetString("_twtgpaexportpreis", resourceCulture);
        }
        
        public static string _twtgpastd {
            get => ResourceManager.GetString("_twtgpastd", resourceCulture);
        }
        
        public static string _twtgpazonen {
            get => ResourceManager.GetString("_twtgpazonen", resourceCulture);
        }
        
        public static string _twtgrafik {
            get => ResourceManager.GetString("_twtgrafik", resourceCulture);
        }
        
        public static string _twtgrenzuebersreitendemeldung {
            get => ResourceManager.GetString("_twtgrenzuebersreitendemeldung", resourceCulture);
        }
        
        public static string _twtgridsuchen {
            get => ResourceManager.GetString("_twtgridsuchen", resourceCulture);
        }
        
        public static string _twtgroesse {
            get => ResourceManager.GetString("_twtgroesse", resourceCulture);
        }
        
        public static string _twthdaction {
            get => ResourceManager.GetString("_twthdaction", resourceCulture);
        }
        
        public static string _twthdatch {
            get => ResourceManager.GetString("_twthdatch", resourceCulture);
        }
        
        public static string _twthdbaum {
            get => ResourceManager.GetString("_twthdbaum", resourceCulture);
        }
        
        public static string _twthdbea {
            get => ResourceManager.GetString("_twthdbea", resourceCulture);
        }
        
        public static string _twthdcapt {
            get => ResourceManager.GetString("_twthdcapt", resourceCulture);
        }
        
        public static string _twthdlizuo {
            get => ResourceManager.GetString("_twthdlizuo", resourceCulture);
        }
        
        public static string _twthdmain {
            get => ResourceManager.GetString("_twthdmain", resourceCulture);
        }
        
        public static string _twthdprio {
            get => ResourceManager.GetString("_twthdprio", resourceCulture);
        }
        
        public static string _twthdstatus {
            get => ResourceManager.GetString("_twthdstatus", resourceCulture);
        }
        
        public static string _twthdsuch {
            get => ResourceManager.GetString("_twthdsuch", resourceCulture);
        }
        
        public static string _twthdwortsuch {
            get => ResourceManager.GetString("_twthdwortsuch", resourceCulture);
        }
        
        public static string _twthdwortzeig {
            get => ResourceManager.GetString("_twthdwortzeig", resourceCulture);
        }
        
        public static string _twthistbest {
            get => ResourceManager.GetString("_twthistbest", resourceCulture);
        }
        
        public static string _twthistshow {
            get => ResourceManager.GetString("_twthistshow", resourceCulture);
        }
        
        public static string _twthistshowdet {
            get => ResourceManager.GetString("_twthistshowdet", resourceCulture);
        }
        
        public static string _twthistwerk {
            get => ResourceManager.GetString("_twthistwerk", resourceCulture);
        }
        
        public static string _twthistzaauopkd {
            get => ResourceManager.GetString("_twthistzaauopkd", resourceCulture);
        }
        
        public static string _twthtmlscreen {
            get => ResourceManager.GetString("_twthtmlscreen", resourceCulture);
        }
        
        public static string _twthtmlshow {
            get => ResourceManager.GetString("_twthtmlshow", resourceCulture);
        }
        
        public static string _twtimpalle {
            get => ResourceManager.GetString("_twtimpalle", resourceCulture);
        }
        
        public static string _twtimpausw {
            get => ResourceManager.GetString("_twtimpausw", resourceCulture);
        }
        
        public static string _twtimpauto {
            get => ResourceManager.GetString("_twtimpauto", resourceCulture);
        }
        
        public static string _twtimpblatt {
            get => ResourceManager.GetString("_twtimpblatt", resourceCulture);
        }
        
        public static string _twtimpfunk {
            get => ResourceManager.GetString("_twtimpfunk", resourceCulture);
        }
        
        public static string _twtimpfunk2 {
            get => ResourceManager.GetString("_twtimpfunk2", resourceCulture);
        }
        
        public static string _twtimpmdb {
            get => ResourceManager.GetString("_twtimpmdb", resourceCulture);
        }
        
        public static string _twtimpmodi {
            get => ResourceManager.GetString("_twtimpmodi", resourceCulture);
        }
        
        public static string _twtimport {
            get => ResourceManager.GetString("_twtimport", resourceCulture);
        }
        
        public static string _twtimpprot {
            get => ResourceManager.GetString("_twtimpprot", resourceCulture);
        }
        
        public static string _twtimpshow {
            get => ResourceManager.GetString("_twtimpshow", resourceCulture);
        }
        
        public static string _twtimptxt {
            get => ResourceManager.GetString("_twtimptxt", resourceCulture);
        }
        
        public static string _twtimpxml {
            get => ResourceManager.GetString("_twtimpxml", resourceCulture);
        }
        
        public static string _twtinaelmerk {
            get => ResourceManager.GetString("_twtinaelmerk", resourceCulture);
        }
        
        public static string _twtinaelmerk2 {
            get => ResourceManager.GetString("_twtinaelmerk2", resourceCulture);
        }
        
        public static string _twtinchanzqual {
            get => ResourceManager.GetString("_twtinchanzqual", resourceCulture);
        }
        
        public static string _twtinchqual {
            get => ResourceManager.GetString("_twtinchqual", resourceCulture);
        }
        
        public static string _twtinekbedarf {
            get => ResourceManager.GetString("_twtinekbedarf", resourceCulture);
        }
        
        public static string _twtinekdirekt {
            get => ResourceManager.GetString("_twtinekdirekt", resourceCulture);
        }
        
        public static string _twtinekdvorb {
            get => ResourceManager.GetString("_twtinekdvorb", resourceCulture);
        }
        
        public static string _twtinekgsbplf {
            get => ResourceManager.GetString("_twtinekgsbplf", resourceCulture);
        }
        
        public static string _twtineklostord {
            get => ResourceManager.GetString("_twtineklostord", resourceCulture);
        }
        
        public static string _twtinekprojyy {
            get => ResourceManager.GetString("_twtinekprojyy", resourceCulture);
        }
        
        public static string _twtinekrmaantr {
            get => ResourceManager.GetString("_twtinekrmaantr", resourceCulture);
        }
        
        public static string _twtinekrmaein {
            get => ResourceManager.GetString("_twtinekrmaein", resourceCulture);
        }
        
        public static string _twtinekvorb {
            get => ResourceManager.GetString("_twtinekvorb", resourceCulture);
        }
        
        public static string _twtinfestpreis {
            get => ResourceManager.GetString("_twtinfestpreis", resourceCulture);
        }
        
        public static string _twtinfmbaum {
            get => ResourceManager.GetString("_twtinfmbaum", resourceCulture);
        }
        
        public static string _twtinfoausw {
            get => ResourceManager.GetString("_twtinfoausw", resourceCulture);
        }
        
        public static string _twtinfofilt {
            get => ResourceManager.GetString("_twtinfofilt", resourceCulture);
        }
        
        public static string _twtinfofnewoder {
            get => ResourceManager.GetString("_twtinfofnewoder", resourceCulture);
        }
        
        public static string _twtinfofnewund {
            get => ResourceManager.GetString("_twtinfofnewund", resourceCulture);
        }
        
        public static string _twtinfofunk {
            get => ResourceManager.GetString("_twtinfofunk", resourceCulture);
        }
        
        public static string _twtinfoimp {
            get => ResourceManager.GetString("_twtinfoimp", resourceCulture);
        }
        
        public static string _twtinfokat {
            get => ResourceManager.GetString("_twtinfokat", resourceCulture);
        }
        
        public static string _twtinfoprop {
            get => ResourceManager.GetString("_twtinfoprop", resourceCulture);
        }
        
        public static string _twtinfoprot {
            get => ResourceManager.GetString("_twtinfoprot", resourceCulture);
        }
        
        public static string _twtinfouser {
            get => ResourceManager.GetString("_twtinfouser", resourceCulture);
        }
        
        public static string _twtinhdzeit {
            get => ResourceManager.GetString("_twtinhdzeit", resourceCulture);
        }
        
        public static string _twtininventur {
            get => ResourceManager.GetString("_twtininventur", resourceCulture);
        }
        
        public static string _twtinkatallief {
            get => ResourceManager.GetString("_twtinkatallief", resourceCulture);
        }
        
        public static string _twtinkatalmed {
            get => ResourceManager.GetString("_twtinkatalmed", resourceCulture);
        }
        
        public static string _twtinkdapdopp {
            get => ResourceManager.GetString("_twtinkdapdopp", resourceCulture);
        }
        
        public static string _twtinkdkenn {
            get => ResourceManager.GetString("_twtinkdkenn", resourceCulture);
        }
        
        public static string _twtinkdprojyy {
            get => ResourceManager.GetString("_twtinkdprojyy", resourceCulture);
        }
        
        public static string _twtinlagdet {
            get => ResourceManager.GetString("_twtinlagdet", resourceCulture);
        }
        
        public static string _twtinlagkonfl {
            get => ResourceManager.GetString("_twtinlagkonfl", resourceCulture);
        }
        
        public static string _twtinlaglaufpos {
            get => ResourceManager.GetString("_twtinlaglaufpos", resourceCulture);
        }
        
        public static string _twtinmerkst {
            get => ResourceManager.GetString("_twtinmerkst", resourceCulture);
        }
        
        public static string _twtinmischek {
            get => ResourceManager.GetString("_twtinmischek", resourceCulture);
        }
        
        public static string _twtinmischek2 {
            get => ResourceManager.GetString("_twtinmischek2", resourceCulture);
        }
        
        public static string _twtinmischek3 {
            get => ResourceManager.GetString("_twtinmischek3", resourceCulture);
        }
        
        public static string _twtinprbel {
            get => ResourceManager.GetString("_twtinprbel", resourceCulture);
        }
        
        public static string _twtinsnsuch {
            get => ResourceManager.GetString("_twtinsnsuch", resourceCulture);
        }
        
        public static string _twtinupsr {
            get => ResourceManager.GetString("_twtinupsr", resourceCulture);
        }
        
        public static string _twtinvebelstor {
            get => ResourceManager.GetString("_twtinvebelstor", resourceCulture);
        }
        
        public static string _twtinvkabgebrbel {
            get => ResourceManager.GetString("_twtinvkabgebrbel", resourceCulture);
        }
        
        public static string _twtinvkausdr {
            get => ResourceManager.GetString("_twtinvkausdr", resourceCulture);
        }
        
        public static string _twtinvkausgl {
            get => ResourceManager.GetString("_twtinvkausgl", resourceCulture);
        }
        
        public static string _twtinvkbel {
            get => ResourceManager.GetString("_twtinvkbel", resourceCulture);
        }
        
        public static string _twtinvkekvk {
            get => ResourceManager.GetString("_twtinvkekvk", resourceCulture);
        }
        
        public static string _twtinvkelrg {
            get => ResourceManager.GetString("_twtinvkelrg", resourceCulture);
        }
        
        public static string _twtinvklfall {
            get => ResourceManager.GetString("_twtinvklfall", resourceCulture);
        }
        
        public static string _twtinvkparpro {
            get => ResourceManager.GetString("_twtinvkparpro", resourceCulture);
        }
        
        public static string _twtinvkpoboni {
            get => ResourceManager.GetString("_twtinvkpoboni", resourceCulture);
        }
        
        public static string _twtinvkpoia {
            get => ResourceManager.GetString("_twtinvkpoia", resourceCulture);
        }
        
        public static string _twtinvkprot {
            get => ResourceManager.GetString("_twtinvkprot", resourceCulture);
        }
        
        public static string _twtinvkverf {
            get => ResourceManager.GetString("_twtinvkverf", resourceCulture);
        }
        
        public static string _twtinvsstatus {
            get => ResourceManager.GetString("_twtinvsstatus", resourceCulture);
        }
        
        public static string _twtinwart {
            get => ResourceManager.GetString("_twtinwart", resourceCulture);
        }
        
        public static string _twtjourdrucken {
            get => ResourceManager.GetString("_twtjourdrucken", resourceCulture);
        }
        
        public static string _twtkaanzeigen {
            get => ResourceManager.GetString("_twtkaanzeigen", resourceCulture);
        }
        
        public static string _twtkaautomatik {
            get => ResourceManager.GetString("_twtkaautomatik", resourceCulture);
        }
        
        public static string _twtkabearbeiten {
            get => ResourceManager.GetString("_twtkabearbeiten", resourceCulture);
        }
        
        public static string _twtkabearbeiten2 {
            get => ResourceManager.GetString("_twtkabearbeiten2", resourceCulture);
        }
        
        public static string _twtkasaen {
            get => ResourceManager.GetString("_twtkasaen", resourceCulture);
        }
        
        public static string _twtkaseinau {
            get => ResourceManager.GetString("_twtkaseinau", resourceCulture);
        }
        
        public static string _twtkaseinausuch {
            get => ResourceManager.GetString("_twtkaseinausuch", resourceCulture);
        }
        
        public static string _twtkassee {
            get => ResourceManager.GetString("_twtkassee", resourceCulture);
        }
        
        public static string _twtkassenjournal {
            get => ResourceManager.GetString("_twtkassenjournal", resourceCulture);
        }
        
        public static string _twtkasses {
            get => ResourceManager.GetString("_twtkasses", resourceCulture);
        }
        
        public static string _twtkateilen {
            get => ResourceManager.GetString("_twtkateilen", resourceCulture);
        }
        
        public static string _twtkatre {
            get => ResourceManager.GetString("_twtkatre", resourceCulture);
        }
        
        public static string _twtkdartnum {
            get => ResourceManager.GetString("_twtkdartnum", resourceCulture);
        }
        
        public static string _twtkdkatkonten {
            get => ResourceManager.GetString("_twtkdkatkonten", resourceCulture);
        }
        
        public static string _twtkdlfkonten {
            get => ResourceManager.GetString("_twtkdlfkonten", resourceCulture);
        }
        
        public static string _twtkennaber {
            get => ResourceManager.GetString("_twtkennaber", resourceCulture);
        }
        
        public static string _twtkennazuo {
            get => ResourceManager.GetString("_twtkennazuo", resourceCulture);
        }
        
        public static string _twtkennfunc {
            get => ResourceManager.GetString("_twtkennfunc", resourceCulture);
        }
        
        public static string _twtkennumbuch {
            get => ResourceManager.GetString("_twtkennumbuch", resourceCulture);
        }
        
        public static string _twtkennvera {
            get => ResourceManager.GetString("_twtkennvera", resourceCulture);
        }
        
        public static string _twtkennverk {
            get => ResourceManager.GetString("_twtkennverk", resourceCulture);
        }
        
        public static string _twtkennvern {
            get => ResourceManager.GetString("_twtkennvern", resourceCulture);
        }
        
        public static string _twtkennverw {
            get => ResourceManager.GetString("_twtkennverw", resourceCulture);
        }
        
        public static string _twtkennwortfunc {
            get => ResourceManager.GetString("_twtkennwortfunc", resourceCulture);
        }
        
        public static string _twtkennwortneu {
            get => ResourceManager.GetString("_twtkennwortneu", resourceCulture);
        }
        
        public static string _twtkennzuol {
            get => ResourceManager.GetString("_twtkennzuol", resourceCulture);
        }
        
        public static string _twtkennzuola {
            get => ResourceManager.GetString("_twtkennzuola", resourceCulture);
        }
        
        public static string _twtkennzuolek {
            get => ResourceManager.GetString("_twtkennzuolek", resourceCulture);
        }
        
        public static string _twtkennzuom {
            get => ResourceManager.GetString("_twtkennzuom", resourceCulture);
        }
        
        public static string _twtkennzuov {
            get => ResourceManager.GetString("_twtkennzuov", resourceCulture);
        }
        
        public static string _twtkoabwes {
            get => ResourceManager.GetString("_twtkoabwes", resourceCulture);
        }
        
        public static string _twtkoanrede {
            get => ResourceManager.GetString("_twtkoanrede", resourceCulture);
        }
        
        public static string _twtkobank {
            get => ResourceManager.GetString("_twtkobank", resourceCulture);
        }
        
        public static string _twtkobar {
            get => ResourceManager.GetString("_twtkobar", resourceCulture);
        }
        
        public static string _twtkobea {
            get => ResourceManager.GetString("_twtkobea", resourceCulture);
        }
        
        public static string _twtkobelsperr {
            get => ResourceManager.GetString("_twtkobelsperr", resourceCulture);
        }
        
        public static string _twtkobet {
            get => ResourceManager.GetString("_twtkobet", resourceCulture);
        }
        
        public static string _twtkoble {
            get => ResourceManager.GetString("_twtkoble", resourceCulture);
        }
        
        public static string _twtkoblz {
            get => ResourceManager.GetString("_twtkoblz", resourceCulture);
        }
        
        public static string _twtkoffer {
            get => ResourceManager.GetString("_twtkoffer", resourceCulture);
        }
        
        public static string _twtkofunk {
            get => ResourceManager.GetString("_twtkofunk", resourceCulture);
        }
        
        public static string _twtkogark {
            get => ResourceManager.GetString("_twtkogark", resourceCulture);
        }
        
        public static string _twtkogesb {
            get => ResourceManager.GetString("_twtkogesb", resourceCulture);
        }
        
        public static string _twtkoherst {
            get => ResourceManager.GetString("_twtkoherst", resourceCulture);
        }
        
        public static string _twtkokaad {
            get => ResourceManager.GetString("_twtkokaad", resourceCulture);
        }
        
        public static string _twtkokaar {
            get => ResourceManager.GetString("_twtkokaar", resourceCulture);
        }
        
        public static string _twtkokado {
            get => ResourceManager.GetString("_twtkokado", resourceCulture);
        }
        
        public static string _twtkokaet {
            get => ResourceManager.GetString("_twtkokaet", resourceCulture);
        }
        
        public static string _twtkokakd {
            get => ResourceManager.GetString("_twtkokakd", resourceCulture);
        }
        
        public static string _twtkokale {
            get => ResourceManager.GetString("_twtkokale", resourceCulture);
        }
        
        public static string _twtkokalf {
            get => ResourceManager.GetString("_twtkokalf", resourceCulture);
        }
        
        public static string _twtkokama {
            get => ResourceManager.GetString("_twtkokama", resourceCulture);
        }
        
        public static string _twtkokare {
            get => ResourceManager.GetString("_twtkokare", resourceCulture);
        }
        
        public static string _twtkokassbuch {
            get => ResourceManager.GetString("_twtkokassbuch", resourceCulture);
        }
        
        public static string _twtkokasse {
            get => ResourceManager.GetString("_twtkokasse", resourceCulture);
        }
        
        public static string _twtkokatbe {
            get => ResourceManager.GetString("_twtkokatbe", resourceCulture);
        }
        
        public static string _twtkokatda {
            get => ResourceManager.GetString("_twtkokatda", resourceCulture);
        }
        
        public static string _twtkokatdef {
            get => ResourceManager.GetString("_twtkokatdef", resourceCulture);
        }
        
        public static string _twtkokatfo {
            get => ResourceManager.GetString("_twtkokatfo", resourceCulture);
        }
        
        public static string _twtkokatver {
            get => ResourceManager.GetString("_twtkokatver", resourceCulture);
        }
        
        public static string _twtkolager {
            get => ResourceManager.GetString("_twtkolager", resourceCulture);
        }
        
        public static string _twtkolandkz {
            get => ResourceManager.GetString("_twtkolandkz", resourceCulture);
        }
        
        public static string _twtkollekt {
            get => ResourceManager.GetString("_twtkollekt", resourceCulture);
        }
        
        public static string _twtkome {
            get => ResourceManager.GetString("_twtkome", resourceCulture);
        }
        
        public static string _twtkomwst {
            get => ResourceManager.GetString("_twtkomwst", resourceCulture);
        }
        
        public static string _twtkonfig {
            get => ResourceManager.GetString("_twtkonfig", resourceCulture);
        }
        
        public static string _twtkontoauszug {
            get => ResourceManager.GetString("_twtkontoauszug", resourceCulture);
        }
        
        public static string _twtkoopk {
            get => ResourceManager.GetString("_twtkoopk", resourceCulture);
        }
        
        public static string _twtkope {
            get => ResourceManager.GetString("_twtkope", resourceCulture);
        }
        
        public static string _twtkoplz {
            get => ResourceManager.GetString("_twtkoplz", resourceCulture);
        }
        
        public static string _twtkosammpr {
            get => ResourceManager.GetString("_twtkosammpr", resourceCulture);
        }
        
        public static string _twtkosammprv {
            get => ResourceManager.GetString("_twtkosammprv", resourceCulture);
        }
        
        public static string _twtkotbez {
            get => ResourceManager.GetString("_twtkotbez", resourceCulture);
        }
        
        public static string _twtkoterm {
            get => ResourceManager.GetString("_twtkoterm", resourceCulture);
        }
        
        public static string _twtkovaraut {
            get => ResourceManager.GetString("_twtkovaraut", resourceCulture);
        }
        
        public static string _twtkovargw {
            get => ResourceManager.GetString("_twtkovargw", resourceCulture);
        }
        
        public static string _twtkovart {
            get => ResourceManager.GetString("_twtkovart", resourceCulture);
        }
        
        public static string _twtkowaeh {
            get => ResourceManager.GetString("_twtkowaeh", resourceCulture);
        }
        
        public static string _twtkowstat {
            get => ResourceManager.GetString("_twtkowstat", resourceCulture);
        }
        
        public static string _twtkowterm {
            get => ResourceManager.GetString("_twtkowterm", resourceCulture);
        }
        
        public static string _twtkozb {
            get => ResourceManager.GetString("_twtkozb", resourceCulture);
        }
        
        public static string _twtktoauszugdr {
            get => ResourceManager.GetString("_twtktoauszugdr", resourceCulture);
        }
        
        public static string _twtkundboni {
            get => ResourceManager.GetString("_twtkundboni", resourceCulture);
        }
        
        public static string _twtkundminderkz {
            get => ResourceManager.GetString("_twtkundminderkz", resourceCulture);
        }
        
        public static string _twtkundparpro {
            get => ResourceManager.GetString("_twtkundparpro", resourceCulture);
        }
        
        public static string _twtlageranf {
            get => ResourceManager.GetString("_twtlageranf", resourceCulture);
        }
        
        public static string _twtlageranforderung {
            get => ResourceManager.GetString("_twtlageranforderung", resourceCulture);
        }
        
        public static string _twtlagerbed {
            get => ResourceManager.GetString("_twtlagerbed", resourceCulture);
        }
        
        public static string _twtlagerort {
            get => ResourceManager.GetString("_twtlagerort", resourceCulture);
        }
    }
}

#pragma warning restore 1591
