namespace dnI18n.Properties {
    public partial class Resources {

        public static string _twtsammprineu {
            get { return ResourceManager.GetString("_twtsammprineu", resourceCulture); }
        }

        public static string _twtsammpueb {
            get { return ResourceManager.GetString("_twtsammpueb", resourceCulture); }
        }
        
        public static string _twtsammrsdat {
            get { return ResourceManager.GetString("_twtsammrsdat", resourceCulture); }
        }
        
        public static string _twtsammulan {
            get { return ResourceManager.GetString("_twtsammulan", resourceCulture); }
        }
        
        public static string _twtsammvkdet {
            get { return ResourceManager.GetString("_twtsammvkdet", resourceCulture); }
        }
        
        public static string _twtsammwaet {
            get { return ResourceManager.GetString("_twtsammwaet", resourceCulture); }
        }
        
        public static string _twtsammwahlmandant {
            get { return ResourceManager.GetString("_twtsammwahlmandant", resourceCulture); }
        }
        
        public static string _twtsammwahlwemocont {
            get { return ResourceManager.GetString("_twtsammwahlwemocont", resourceCulture); }
        }

        public static string _twtsammzaen {
            get { return ResourceManager.GetString("_twtsammzaen", resourceCulture); }
        }
        
        public static string _twtsammzoll {
            get { return ResourceManager.GetString("_twtsammzoll", resourceCulture); }
        }

        public static string _twtsdkdgscode {
            get { return ResourceManager.GetString("_twtsdkdgscode", resourceCulture); }
        }
        
        public static string _twtsera {
            get { return ResourceManager.GetString("_twtsera", resourceCulture); }
        }
        
        public static string _twtserbar {
            get { return ResourceManager.GetString("_twtserbar", resourceCulture); }
        }
        
        public static string _twtserbefeeingabe {
            get { return ResourceManager.GetString("_twtserbefeeingabe", resourceCulture); }
        }
        
        public static string _twtserbefewahl {
            get { return ResourceManager.GetString("_twtserbefewahl", resourceCulture); }
        }
        
        public static string _twtserchargen {
            get { return ResourceManager.GetString("_twtserchargen", resourceCulture); }
        }
        
        public static string _twtserchargeneancodes {
            get { return ResourceManager.GetString("_twtserchargeneancodes", resourceCulture); }
        }
        
        public static string _twtsere {
            get { return ResourceManager.GetString("_twtsere", resourceCulture); }
        }
        
        public static string _twtsereancodes {
            get { return ResourceManager.GetString("_twtsereancodes", resourceCulture); }
        }
        
        public static string _twtserhnredit {
            get { return ResourceManager.GetString("_twtserhnredit", resourceCulture); }
        }
        
        public static string _twtserien {
            get { return ResourceManager.GetString("_twtserien", resourceCulture); }
        }
        
        public static string _twtserimport {
            get { return ResourceManager.GetString("_twtserimport", resourceCulture); }
        }
        
        public static string _twtsernst {
            get { return ResourceManager.GetString("_twtsernst", resourceCulture); }
        }
        
        public static string _twtsernst2 {
            get { return ResourceManager.GetString("_twtsernst2", resourceCulture); }
        }
        
        public static string _twtsernstrg {
            get { return ResourceManager.GetString("_twtsernstrg", resourceCulture); }
        }
        public static string _twtsnrdatein {
            get { return ResourceManager.GetString("_twtsnrdatein", resourceCulture); }
        }
        
        public static string _twtsoll_ist {
            get { return ResourceManager.GetString("_twtsoll_ist", resourceCulture); }
        }
        
        public static string _twtspaltenzuordnen {
            get { return ResourceManager.GetString("_twtspaltenzuordnen", resourceCulture); }
        }
        
        public static string _twtsperrekre {
            get { return ResourceManager.GetString("_twtsperrekre", resourceCulture); }
        }
        
        public static string _twtsprach {
            get { return ResourceManager.GetString("_twtsprach", resourceCulture); }
        }
        
        public static string _twtsqltop {
            get { return ResourceManager.GetString("_twtsqltop", resourceCulture); }
        }
        
        public static string _twtsqluabfrage {
            get { return ResourceManager.GetString("_twtsqluabfrage", resourceCulture); }
        }
        
        public static string _twtstadr {
            get { return ResourceManager.GetString("_twtstadr", resourceCulture); }
        }
        
        public static string _twtstadrdop {
            get { return ResourceManager.GetString("_twtstadrdop", resourceCulture); }
        }
        
        public static string _twtstadrshow {
            get { return ResourceManager.GetString("_twtstadrshow", resourceCulture); }
        }
        
        public static string _twtstaelonlid {
            get { return ResourceManager.GetString("_twtstaelonlid", resourceCulture); }
        }
        
        public static string _twtstaelonline {
            get { return ResourceManager.GetString("_twtstaelonline", resourceCulture); }
        }
        
        public static string _twtstaelsprach {
            get { return ResourceManager.GetString("_twtstaelsprach", resourceCulture); }
        }
        
        public static string _twtstaelvpe {
            get { return ResourceManager.GetString("_twtstaelvpe", resourceCulture); }
        }
        
        public static string _twtstal {
            get { return ResourceManager.GetString("_twtstal", resourceCulture); }
        }
        
        public static string _twtstan {
            get { return ResourceManager.GetString("_twtstan", resourceCulture); }
        }
        
        public static string _twtstapelaktual {
            get { return ResourceManager.GetString("_twtstapelaktual", resourceCulture); }
        }
        
        public static string _twtstapexport {
            get { return ResourceManager.GetString("_twtstapexport", resourceCulture); }
        }
        
        public static string _twtstar {
            get { return ResourceManager.GetString("_twtstar", resourceCulture); }
        }
        
        public static string _twtstarfelder {
            get { return ResourceManager.GetString("_twtstarfelder", resourceCulture); }
        }
        
        public static string _twtstarkopien {
            get { return ResourceManager.GetString("_twtstarkopien", resourceCulture); }
        }
        
        public static string _twtstbank {
            get { return ResourceManager.GetString("_twtstbank", resourceCulture); }
        }
        
        public static string _twtstbau {
            get { return ResourceManager.GetString("_twtstbau", resourceCulture); }
        }
        
        public static string _twtstbet {
            get { return ResourceManager.GetString("_twtstbet", resourceCulture); }
        }
        
        public static string _twtstbr {
            get { return ResourceManager.GetString("_twtstbr", resourceCulture); }
        }
        
        public static string _twtstdar {
            get { return ResourceManager.GetString("_twtstdar", resourceCulture); }
        }
        
        public static string _twtstdo {
            get { return ResourceManager.GetString("_twtstdo", resourceCulture); }
        }
        
        public static string _twtstdopfad {
            get { return ResourceManager.GetString("_twtstdopfad", resourceCulture); }
        }
        
        public static string _twtstet {
            get { return ResourceManager.GetString("_twtstet", resourceCulture); }
        }
        
        public static string _twtsteuernummer {
            get { return ResourceManager.GetString("_twtsteuernummer", resourceCulture); }
        }
        
        public static string _twtstfinamt {
            get { return ResourceManager.GetString("_twtstfinamt", resourceCulture); }
        }
        
        public static string _twtstfonds {
            get { return ResourceManager.GetString("_twtstfonds", resourceCulture); }
        }
        
        public static string _twtstgr {
            get { return ResourceManager.GetString("_twtstgr", resourceCulture); }
        }
        
        public static string _twtstin {
            get { return ResourceManager.GetString("_twtstin", resourceCulture); }
        }
        
        public static string _twtstindop {
            get { return ResourceManager.GetString("_twtstindop", resourceCulture); }
        }
        
        public static string _twtstkd {
            get { return ResourceManager.GetString("_twtstkd", resourceCulture); }
        }
        
        public static string _twtstkddop {
            get { return ResourceManager.GetString("_twtstkddop", resourceCulture); }
        }
        
        public static string _twtstknd {
            get { return ResourceManager.GetString("_twtstknd", resourceCulture); }
        }
        
        public static string _twtstko {
            get { return ResourceManager.GetString("_twtstko", resourceCulture); }
        }
        
        public static string _twtstle {
            get { return ResourceManager.GetString("_twtstle", resourceCulture); }
        }
        
        public static string _twtstlf {
            get { return ResourceManager.GetString("_twtstlf", resourceCulture); }
        }
        
        public static string _twtstlfdop {
            get { return ResourceManager.GetString("_twtstlfdop", resourceCulture); }
        }
        
        public static string _twtstlg {
            get { return ResourceManager.GetString("_twtstlg", resourceCulture); }
        }
        
        public static string _twtstlv {
            get { return ResourceManager.GetString("_twtstlv", resourceCulture); }
        }
        
        public static string _twtstma {
            get { return ResourceManager.GetString("_twtstma", resourceCulture); }
        }
        
        public static string _twtstman {
            get { return ResourceManager.GetString("_twtstman", resourceCulture); }
        }
        
        public static string _twtstornobelege {
            get { return ResourceManager.GetString("_twtstornobelege", resourceCulture); }
        }
        
        public static string _twtstpar {
            get { return ResourceManager.GetString("_twtstpar", resourceCulture); }
        }
        
        public static string _twtstpareu {
            get { return ResourceManager.GetString("_twtstpareu", resourceCulture); }
        }
        
        public static string _twtstpr {
            get { return ResourceManager.GetString("_twtstpr", resourceCulture); }
        }
        
        public static string _twtstprcopy {
            get { return ResourceManager.GetString("_twtstprcopy", resourceCulture); }
        }
        
        public static string _twtstve {
            get { return ResourceManager.GetString("_twtstve", resourceCulture); }
        }
        
        public static string _twtstwa {
            get { return ResourceManager.GetString("_twtstwa", resourceCulture); }
        }
        
        public static string _twtstwgr {
            get { return ResourceManager.GetString("_twtstwgr", resourceCulture); }
        }
        
        public static string _twtsuad {
            get { return ResourceManager.GetString("_twtsuad", resourceCulture); }
        }
        
        public static string _twtsuar {
            get { return ResourceManager.GetString("_twtsuar", resourceCulture); }
        }
        
        public static string _twtsuarpack {
            get { return ResourceManager.GetString("_twtsuarpack", resourceCulture); }
        }
        
        public static string _twtsubank {
            get { return ResourceManager.GetString("_twtsubank", resourceCulture); }
        }
        
        public static string _twtsubau {
            get { return ResourceManager.GetString("_twtsubau", resourceCulture); }
        }
        
        public static string _twtsubet {
            get { return ResourceManager.GetString("_twtsubet", resourceCulture); }
        }
        
        public static string _twtsubr {
            get { return ResourceManager.GetString("_twtsubr", resourceCulture); }
        }
        
        public static string _twtsuchenve {
            get { return ResourceManager.GetString("_twtsuchenve", resourceCulture); }
        }
        
        public static string _twtsudar {
            get { return ResourceManager.GetString("_twtsudar", resourceCulture); }
        }
        
        public static string _twtsudo {
            get { return ResourceManager.GetString("_twtsudo", resourceCulture); }
        }
        
        public static string _twtsuet {
            get { return ResourceManager.GetString("_twtsuet", resourceCulture); }
        }
        
        public static string _twtsufinamt {
            get { return ResourceManager.GetString("_twtsufinamt", resourceCulture); }
        }
        
        public static string _twtsufonds {
            get { return ResourceManager.GetString("_twtsufonds", resourceCulture); }
        }
        
        public static string _twtsuimpar {
            get { return ResourceManager.GetString("_twtsuimpar", resourceCulture); }
        }
        
        public static string _twtsuin {
            get { return ResourceManager.GetString("_twtsuin", resourceCulture); }
        }
        
        public static string _twtsukatalog {
            get { return ResourceManager.GetString("_twtsukatalog", resourceCulture); }
        }
        
        public static string _twtsukatalprf {
            get { return ResourceManager.GetString("_twtsukatalprf", resourceCulture); }
        }
        
        public static string _twtsukatalzub {
            get { return ResourceManager.GetString("_twtsukatalzub", resourceCulture); }
        }
        
        public static string _twtsukatalzub2 {
            get { return ResourceManager.GetString("_twtsukatalzub2", resourceCulture); }
        }

        public static string _twtsukd {
            get { return ResourceManager.GetString("_twtsukd", resourceCulture); }
        }
        
        public static string _twtsukdpack {
            get { return ResourceManager.GetString("_twtsukdpack", resourceCulture); }
        }
        
        public static string _twtsukdpf {
            get { return ResourceManager.GetString("_twtsukdpf", resourceCulture); }
        }
        
        public static string _twtsukdwvor {
            get { return ResourceManager.GetString("_twtsukdwvor", resourceCulture); }
        }

        public static string _twtsule {
            get { return ResourceManager.GetString("_twtsule", resourceCulture); }
        }

        public static string _twtsulf {
            get { return ResourceManager.GetString("_twtsulf", resourceCulture); }
        }

        public static string _twtsulv {
            get { return ResourceManager.GetString("_twtsulv", resourceCulture); }
        }

        public static string _twtsuma {
            get { return ResourceManager.GetString("_twtsuma", resourceCulture); }
        }

        public static string _twtsupal {
            get { return ResourceManager.GetString("_twtsupal", resourceCulture); }
        }
        
        public static string _twtsupar {
            get { return ResourceManager.GetString("_twtsupar", resourceCulture); }
        }
        
        public static string _twtsupr {
            get { return ResourceManager.GetString("_twtsupr", resourceCulture); }
        }
        
        public static string _twtsusn {
            get { return ResourceManager.GetString("_twtsusn", resourceCulture); }
        }
        
        public static string _twtsusnch {
            get { return ResourceManager.GetString("_twtsusnch", resourceCulture); }
        }
        
        public static string _twtsutkprov {
            get { return ResourceManager.GetString("_twtsutkprov", resourceCulture); }
        }
        
        public static string _twtsutktarif {
            get { return ResourceManager.GetString("_twtsutktarif", resourceCulture); }
        }
        
        public static string _twtsuvertrag {
            get { return ResourceManager.GetString("_twtsuvertrag", resourceCulture); }
        }
        
        public static string _twtsuvwgr {
            get { return ResourceManager.GetString("_twtsuvwgr", resourceCulture); }
        }
        
        public static string _twtsuwgr {
            get { return ResourceManager.GetString("_twtsuwgr", resourceCulture); }
        }
        
        public static string _twttabaelaufllager {
            get { return ResourceManager.GetString("_twttabaelaufllager", resourceCulture); }
        }
        
        public static string _twttabaelboni {
            get { return ResourceManager.GetString("_twttabaelboni", resourceCulture); }
        }
        
        public static string _twttabaelw {
            get { return ResourceManager.GetString("_twttabaelw", resourceCulture); }
        }
        
        public static string _twttabakont {
            get { return ResourceManager.GetString("_twttabakont", resourceCulture); }
        }
        
        public static string _twttabapspez {
            get { return ResourceManager.GetString("_twttabapspez", resourceCulture); }
        }
        
        public static string _twttabauto {
            get { return ResourceManager.GetString("_twttabauto", resourceCulture); }
        }
        
        public static string _twttabbarcodes {
            get { return ResourceManager.GetString("_twttabbarcodes", resourceCulture); }
        }
        
        public static string _twttabbelkz {
            get { return ResourceManager.GetString("_twttabbelkz", resourceCulture); }
        }
        
        public static string _twttabbez {
            get { return ResourceManager.GetString("_twttabbez", resourceCulture); }
        }
        
        public static string _twttabboni {
            get { return ResourceManager.GetString("_twttabboni", resourceCulture); }
        }
        
        public static string _twttabbonstaff {
            get { return ResourceManager.GetString("_twttabbonstaff", resourceCulture); }
        }
        
        public static string _twttabcoupon {
            get { return ResourceManager.GetString("_twttabcoupon", resourceCulture); }
        }
        
        public static string _twttabebaycas {
            get { return ResourceManager.GetString("_twttabebaycas", resourceCulture); }
        }
        
        public static string _twttabebaycat {
            get { return ResourceManager.GetString("_twttabebaycat", resourceCulture); }
        }
        
        public static string _twttabebayitc {
            get { return ResourceManager.GetString("_twttabebayitc", resourceCulture); }
        }
        
        public static string _twttabebaylid {
            get { return ResourceManager.GetString("_twttabebaylid", resourceCulture); }
        }
        
        public static string _twttabebaypam {
            get { return ResourceManager.GetString("_twttabebaypam", resourceCulture); }
        }
        
        public static string _twttabebayshl {
            get { return ResourceManager.GetString("_twttabebayshl", resourceCulture); }
        }
        
        public static string _twttabebayshs {
            get { return ResourceManager.GetString("_twttabebayshs", resourceCulture); }
        }
        
        public static string _twttabeksperr {
            get { return ResourceManager.GetString("_twttabeksperr", resourceCulture); }
        }
        
        public static string _twttabereig {
            get { return ResourceManager.GetString("_twttabereig", resourceCulture); }
        }
        
        public static string _twttabfil {
            get { return ResourceManager.GetString("_twttabfil", resourceCulture); }
        }
        
        public static string _twttabfilpc {
            get { return ResourceManager.GetString("_twttabfilpc", resourceCulture); }
        }
        
        public static string _twttabforcast {
            get { return ResourceManager.GetString("_twttabforcast", resourceCulture); }
        }
        
        public static string _twttabgebiet {
            get { return ResourceManager.GetString("_twttabgebiet", resourceCulture); }
        }
        
        public static string _twttabgefgu {
            get { return ResourceManager.GetString("_twttabgefgu", resourceCulture); }
        }
        
        public static string _twttabgeo {
            get { return ResourceManager.GetString("_twttabgeo", resourceCulture); }
        }
        
        public static string _twttabgruppen {
            get { return ResourceManager.GetString("_twttabgruppen", resourceCulture); }
        }
        
        public static string _twttabherst {
            get { return ResourceManager.GetString("_twttabherst", resourceCulture); }
        }
        
        public static string _twttabjahr {
            get { return ResourceManager.GetString("_twttabjahr", resourceCulture); }
        }
        
        public static string _twttabkadimens {
            get { return ResourceManager.GetString("_twttabkadimens", resourceCulture); }
        }
        
        public static string _twttabkarton {
            get { return ResourceManager.GetString("_twttabkarton", resourceCulture); }
        }
        
        public static string _twttabkatar {
            get { return ResourceManager.GetString("_twttabkatar", resourceCulture); }
        }
        
        public static string _twttabkatsp {
            get { return ResourceManager.GetString("_twttabkatsp", resourceCulture); }
        }
        
        public static string _twttabkdtyp {
            get { return ResourceManager.GetString("_twttabkdtyp", resourceCulture); }
        }
        
        public static string _twttabklassen {
            get { return ResourceManager.GetString("_twttabklassen", resourceCulture); }
        }
        
        public static string _twttabkoekupd {
            get { return ResourceManager.GetString("_twttabkoekupd", resourceCulture); }
        }
        
        public static string _twttabkomanb {
            get { return ResourceManager.GetString("_twttabkomanb", resourceCulture); }
        }
        
        public static string _twttabkonto {
            get { return ResourceManager.GetString("_twttabkonto", resourceCulture); }
        }
        
        public static string _twttabkoop {
            get { return ResourceManager.GetString("_twttabkoop", resourceCulture); }
        }
        
        public static string _twttabkrvers {
            get { return ResourceManager.GetString("_twttabkrvers", resourceCulture); }
        }

        public static string _twttabkst {
            get { return ResourceManager.GetString("_twttabkst", resourceCulture); }
        }
        
        public static string _twttabkundkoop {
            get { return ResourceManager.GetString("_twttabkundkoop", resourceCulture); }
        }
        
        public static string _twttabkz {
            get { return ResourceManager.GetString("_twttabkz", resourceCulture); }
        }
        
        public static string _twttablago {
            get { return ResourceManager.GetString("_twttablago", resourceCulture); }
        }
        
        public static string _twttablagp {
            get { return ResourceManager.GetString("_twttablagp", resourceCulture); }
        }
        
        public static string _twttablagpreis {
            get { return ResourceManager.GetString("_twttablagpreis", resourceCulture); }
        }

        public static string _twttablagr {
            get { return ResourceManager.GetString("_twttablagr", resourceCulture); }
        }
        
        public static string _twttablffil {
            get { return ResourceManager.GetString("_twttablffil", resourceCulture); }
        }
        
        public static string _twttablfherst {
            get { return ResourceManager.GetString("_twttablfherst", resourceCulture); }
        }
        
        public static string _twttabliefabau {
            get { return ResourceManager.GetString("_twttabliefabau", resourceCulture); }
        }
        
        public static string _twttablinks {
            get { return ResourceManager.GetString("_twttablinks", resourceCulture); }
        }
        
        public static string _twttablobewa {
            get { return ResourceManager.GetString("_twttablobewa", resourceCulture); }
        }
        
        public static string _twttabmailtxt {
            get { return ResourceManager.GetString("_twttabmailtxt", resourceCulture); }
        }
        
        public static string _twttabmandauf {
            get { return ResourceManager.GetString("_twttabmandauf", resourceCulture); }
        }
        
        public static string _twttabmarker {
            get { return ResourceManager.GetString("_twttabmarker", resourceCulture); }
        }
        
        public static string _twttabmodelle {
            get { return ResourceManager.GetString("_twttabmodelle", resourceCulture); }
        }
        
        public static string _twttabntkat {
            get { return ResourceManager.GetString("_twttabntkat", resourceCulture); }
        }
        
        public static string _twttabntkatael {
            get { return ResourceManager.GetString("_twttabntkatael", resourceCulture); }
        }
        
        public static string _twttaborg {
            get { return ResourceManager.GetString("_twttaborg", resourceCulture); }
        }
        
        public static string _twttabort {
            get { return ResourceManager.GetString("_twttabort", resourceCulture); }
        }
        
        public static string _twttabproj {
            get { return ResourceManager.GetString("_twttabproj", resourceCulture); }
        }
        
        public static string _twttabqualit {
            get { return ResourceManager.GetString("_twttabqualit", resourceCulture); }
        }
        
        public static string _twttabqulimit {
            get { return ResourceManager.GetString("_twttabqulimit", resourceCulture); }
        }
        
        public static string _twttabrabtyp {
            get { return ResourceManager.GetString("_twttabrabtyp", resourceCulture); }
        }
        
        public static string _twttabrmalf {
            get { return ResourceManager.GetString("_twttabrmalf", resourceCulture); }
        }
        
        public static string _twttabroute {
            get { return ResourceManager.GetString("_twttabroute", resourceCulture); }
        }
        
        public static string _twttabsachgr {
            get { return ResourceManager.GetString("_twttabsachgr", resourceCulture); }
        }
        
        public static string _twttabsausr {
            get { return ResourceManager.GetString("_twttabsausr", resourceCulture); }
        }
        
        public static string _twttabsb {
            get { return ResourceManager.GetString("_twttabsb", resourceCulture); }
        }
        
        public static string _twttabsbvk {
            get { return ResourceManager.GetString("_twttabsbvk", resourceCulture); }
        }
        
        public static string _twttabsellkat {
            get { return ResourceManager.GetString("_twttabsellkat", resourceCulture); }
        }
        
        public static string _twttabsellout {
            get { return ResourceManager.GetString("_twttabsellout", resourceCulture); }
        }
        
        public static string _twttabsiproj {
            get { return ResourceManager.GetString("_twttabsiproj", resourceCulture); }
        }
        
        public static string _twttabsnrctrl {
            get { return ResourceManager.GetString("_twttabsnrctrl", resourceCulture); }
        }
        
        public static string _twttabsosref {
            get { return ResourceManager.GetString("_twttabsosref", resourceCulture); }
        }
        
        public static string _twttabspez {
            get { return ResourceManager.GetString("_twttabspez", resourceCulture); }
        }
        
        public static string _twttabstrukt {
            get { return ResourceManager.GetString("_twttabstrukt", resourceCulture); }
        }
        
        public static string _twttabstyle {
            get { return ResourceManager.GetString("_twttabstyle", resourceCulture); }
        }
        
        public static string _twttabsvk {
            get { return ResourceManager.GetString("_twttabsvk", resourceCulture); }
        }
        
        public static string _twttabtolvers {
            get { return ResourceManager.GetString("_twttabtolvers", resourceCulture); }
        }
        
        public static string _twttabustid {
            get { return ResourceManager.GetString("_twttabustid", resourceCulture); }
        }
        
        public static string _twttabvarid {
            get { return ResourceManager.GetString("_twttabvarid", resourceCulture); }
        }
        
        public static string _twttabvarva {
            get { return ResourceManager.GetString("_twttabvarva", resourceCulture); }
        }
        
        public static string _twttabveorga {
            get { return ResourceManager.GetString("_twttabveorga", resourceCulture); }
        }
        
        public static string _twttabverspg {
            get { return ResourceManager.GetString("_twttabverspg", resourceCulture); }
        }
        
        public static string _twttabvkzuschl {
            get { return ResourceManager.GetString("_twttabvkzuschl", resourceCulture); }
        }
        
        public static string _twttabwaeh {
            get { return ResourceManager.GetString("_twttabwaeh", resourceCulture); }
        }
        
        public static string _twttabwetx {
            get { return ResourceManager.GetString("_twttabwetx", resourceCulture); }
        }
        
        public static string _twttabwmkat {
            get { return ResourceManager.GetString("_twttabwmkat", resourceCulture); }
        }
        
        public static string _twttabwtpaf {
            get { return ResourceManager.GetString("_twttabwtpaf", resourceCulture); }
        }
        
        public static string _twttabwtpag {
            get { return ResourceManager.GetString("_twttabwtpag", resourceCulture); }
        }
        
        public static string _twttabwtvar {
            get { return ResourceManager.GetString("_twttabwtvar", resourceCulture); }
        }
        
        public static string _twttabwzub {
            get { return ResourceManager.GetString("_twttabwzub", resourceCulture); }
        }
        
        public static string _twttagum {
            get { return ResourceManager.GetString("_twttagum", resourceCulture); }
        }
        
        public static string _twttestbest {
            get { return ResourceManager.GetString("_twttestbest", resourceCulture); }
        }
        
        public static string _twttextshow {
            get { return ResourceManager.GetString("_twttextshow", resourceCulture); }
        }
        
        public static string _twttkart {
            get { return ResourceManager.GetString("_twttkart", resourceCulture); }
        }
        
        public static string _twttkarten {
            get { return ResourceManager.GetString("_twttkarten", resourceCulture); }
        }
        
        public static string _twttkeingabe {
            get { return ResourceManager.GetString("_twttkeingabe", resourceCulture); }
        }
        
        public static string _twttkprov {
            get { return ResourceManager.GetString("_twttkprov", resourceCulture); }
        }
        
        public static string _twttksern {
            get { return ResourceManager.GetString("_twttksern", resourceCulture); }
        }
        
        public static string _twttksuchen {
            get { return ResourceManager.GetString("_twttksuchen", resourceCulture); }
        }

        public static string _twttktarif {
            get { return ResourceManager.GetString("_twttktarif", resourceCulture); }
        }
        
        public static string _twttofabn {
            get { return ResourceManager.GetString("_twttofabn", resourceCulture); }
        }
        
        public static string _twttofausg {
            get { return ResourceManager.GetString("_twttofausg", resourceCulture); }
        }
        
        public static string _twttofdir {
            get { return ResourceManager.GetString("_twttofdir", resourceCulture); }
        }
        
        public static string _twttofein {
            get { return ResourceManager.GetString("_twttofein", resourceCulture); }
        }
        
        public static string _twttoffru {
            get { return ResourceManager.GetString("_twttoffru", resourceCulture); }
        }
        
        public static string _twttofnl {
            get { return ResourceManager.GetString("_twttofnl", resourceCulture); }
        }
        
        public static string _twttofnn {
            get { return ResourceManager.GetString("_twttofnn", resourceCulture); }
        }
        
        public static string _twttofsam {
            get { return ResourceManager.GetString("_twttofsam", resourceCulture); }
        }
        
        public static string _twttofstd {
            get { return ResourceManager.GetString("_twttofstd", resourceCulture); }
        }
        
        public static string _twttofver {
            get { return ResourceManager.GetString("_twttofver", resourceCulture); }
        }
        
        public static string _twttofvers {
            get { return ResourceManager.GetString("_twttofvers", resourceCulture); }
        }
        
        public static string _twttofvor {
            get { return ResourceManager.GetString("_twttofvor", resourceCulture); }
        }
        
        public static string _twttxt {
            get { return ResourceManager.GetString("_twttxt", resourceCulture); }
        }
        
        public static string _twttxtk {
            get { return ResourceManager.GetString("_twttxtk", resourceCulture); }
        }
        
        public static string _twttxtka {
            get { return ResourceManager.GetString("_twttxtka", resourceCulture); }
        }
        
        public static string _twttxtks {
            get { return ResourceManager.GetString("_twttxtks", resourceCulture); }
        }
        
        public static string _twttxtp {
            get { return ResourceManager.GetString("_twttxtp", resourceCulture); }
        }
        
        public static string _twttxts {
            get { return ResourceManager.GetString("_twttxts", resourceCulture); }
        }
        
        public static string _twtumbanz {
            get { return ResourceManager.GetString("_twtumbanz", resourceCulture); }
        }

        public static string _twtumsaetze {
            get { return ResourceManager.GetString("_twtumsaetze", resourceCulture); }
        }

        public static string _twtumsbea {
            get { return ResourceManager.GetString("_twtumsbea", resourceCulture); }
        }
        
        public static string _twtumskunde {
            get { return ResourceManager.GetString("_twtumskunde", resourceCulture); }
        }

        public static string _twtupdate {
            get { return ResourceManager.GetString("_twtupdate", resourceCulture); }
        }
        
        public static string _twtupdcheck {
            get { return ResourceManager.GetString("_twtupdcheck", resourceCulture); }
        }
        
        public static string _twtupdfox {
            get { return ResourceManager.GetString("_twtupdfox", resourceCulture); }
        }
        
        public static string _twtupdfoxloe {
            get { return ResourceManager.GetString("_twtupdfoxloe", resourceCulture); }
        }
        
        public static string _twtupdfoxsql {
            get { return ResourceManager.GetString("_twtupdfoxsql", resourceCulture); }
        }
        
        public static string _twtupdsql {
            get { return ResourceManager.GetString("_twtupdsql", resourceCulture); }
        }
        
        public static string _twtupsabw {
            get { return ResourceManager.GetString("_twtupsabw", resourceCulture); }
        }
        public static string _twtupsall {
            get { return ResourceManager.GetString("_twtupsall", resourceCulture); }
        }
        
        public static string _twtupsaus {
            get { return ResourceManager.GetString("_twtupsaus", resourceCulture); }
        }
    }
}
