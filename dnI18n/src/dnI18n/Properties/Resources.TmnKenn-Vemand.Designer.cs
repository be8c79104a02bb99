namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _tmnkennwortneu {
            get {
                return ResourceManager.GetString("_tmnkennwortneu", resourceCulture);
            }
        }
        
        public static string _tmnko {
            get {
                return ResourceManager.GetString("_tmnko", resourceCulture);
            }
        }
        
        public static string _tmnkoekupd {
            get {
                return ResourceManager.GetString("_tmnkoekupd", resourceCulture);
            }
        }
        
        public static string _tmnkokon {
            get {
                return ResourceManager.GetString("_tmnkokon", resourceCulture);
            }
        }
        
        public static string _tmnkomerk {
            get {
                return ResourceManager.GetString("_tmnkomerk", resourceCulture);
            }
        }
        
        public static string _tmnkomerkgr {
            get {
                return ResourceManager.GetString("_tmnkomerkgr", resourceCulture);
            }
        }
        
        public static string _tmnkosammpr {
            get {
                return ResourceManager.GetString("_tmnkosammpr", resourceCulture);
            }
        }
        
        public static string _tmnkosammprv {
            get {
                return ResourceManager.GetString("_tmnkosammprv", resourceCulture);
            }
        }
        
        public static string _tmnkostenkorr {
            get {
                return ResourceManager.GetString("_tmnkostenkorr", resourceCulture);
            }
        }
        
        public static string _tmnkovargw {
            get {
                return ResourceManager.GetString("_tmnkovargw", resourceCulture);
            }
        }
        
        public static string _tmnkreditoren {
            get {
                return ResourceManager.GetString("_tmnkreditoren", resourceCulture);
            }
        }
        
        public static string _tmnkundminderkz {
            get {
                return ResourceManager.GetString("_tmnkundminderkz", resourceCulture);
            }
        }
        
        public static string _tmnkundparpro {
            get {
                return ResourceManager.GetString("_tmnkundparpro", resourceCulture);
            }
        }
        
        public static string _tmnlagerbed {
            get {
                return ResourceManager.GetString("_tmnlagerbed", resourceCulture);
            }
        }
        
        public static string _tmnlagerort {
            get {
                return ResourceManager.GetString("_tmnlagerort", resourceCulture);
            }
        }
        
        public static string _tmnlagerort2 {
            get {
                return ResourceManager.GetString("_tmnlagerort2", resourceCulture);
            }
        }
        
        public static string _tmnlagerumlagwemo {
            get {
                return ResourceManager.GetString("_tmnlagerumlagwemo", resourceCulture);
            }
        }
        
        public static string _tmnlagerweu {
            get {
                return ResourceManager.GetString("_tmnlagerweu", resourceCulture);
            }
        }
        
        public static string _tmnli {
            get {
                return ResourceManager.GetString("_tmnli", resourceCulture);
            }
        }
        
        public static string _tmnliabs {
            get {
                return ResourceManager.GetString("_tmnliabs", resourceCulture);
            }
        }
        
        public static string _tmnlianlbew {
            get {
                return ResourceManager.GetString("_tmnlianlbew", resourceCulture);
            }
        }
        
        public static string _tmnlianlgeb {
            get {
                return ResourceManager.GetString("_tmnlianlgeb", resourceCulture);
            }
        }
        
        public static string _tmnlianlsp {
            get {
                return ResourceManager.GetString("_tmnlianlsp", resourceCulture);
            }
        }
        
        public static string _tmnlibedarfbearb {
            get {
                return ResourceManager.GetString("_tmnlibedarfbearb", resourceCulture);
            }
        }
        
        public static string _tmnliinv {
            get {
                return ResourceManager.GetString("_tmnliinv", resourceCulture);
            }
        }
        
        public static string _tmnlogisaelup {
            get {
                return ResourceManager.GetString("_tmnlogisaelup", resourceCulture);
            }
        }
        
        public static string _tmnlogistik {
            get {
                return ResourceManager.GetString("_tmnlogistik", resourceCulture);
            }
        }
        
        public static string _tmnlogistik2 {
            get {
                return ResourceManager.GetString("_tmnlogistik2", resourceCulture);
            }
        }
        
        public static string _tmnlsasrgspeichern {
            get {
                return ResourceManager.GetString("_tmnlsasrgspeichern", resourceCulture);
            }
        }
        
        public static string _tmnlvsauto {
            get {
                return ResourceManager.GetString("_tmnlvsauto", resourceCulture);
            }
        }
        
        public static string _tmnmainbeamandant {
            get {
                return ResourceManager.GetString("_tmnmainbeamandant", resourceCulture);
            }
        }
        
        public static string _tmnmainstammmand {
            get {
                return ResourceManager.GetString("_tmnmainstammmand", resourceCulture);
            }
        }
        
        public static string _tmnmarkloeschen {
            get {
                return ResourceManager.GetString("_tmnmarkloeschen", resourceCulture);
            }
        }
        
        public static string _tmnmenu {
            get {
                return ResourceManager.GetString("_tmnmenu", resourceCulture);
            }
        }
        
        public static string _tmnmlinkar {
            get {
                return ResourceManager.GetString("_tmnmlinkar", resourceCulture);
            }
        }
        
        public static string _tmnmlinkauto {
            get {
                return ResourceManager.GetString("_tmnmlinkauto", resourceCulture);
            }
        }
        
        public static string _tmnmlinkek {
            get {
                return ResourceManager.GetString("_tmnmlinkek", resourceCulture);
            }
        }
        
        public static string _tmnmlinkkd {
            get {
                return ResourceManager.GetString("_tmnmlinkkd", resourceCulture);
            }
        }
        
        public static string _tmnmlinklf {
            get {
                return ResourceManager.GetString("_tmnmlinklf", resourceCulture);
            }
        }
        
        public static string _tmnmlinkvk {
            get {
                return ResourceManager.GetString("_tmnmlinkvk", resourceCulture);
            }
        }
        
        public static string _tmnmonline {
            get {
                return ResourceManager.GetString("_tmnmonline", resourceCulture);
            }
        }
        
        public static string _tmnmosaic {
            get {
                return ResourceManager.GetString("_tmnmosaic", resourceCulture);
            }
        }
        
        public static string _tmnoffenebestellungen {
            get {
                return ResourceManager.GetString("_tmnoffenebestellungen", resourceCulture);
            }
        }
        
        public static string _tmnonlinebest {
            get {
                return ResourceManager.GetString("_tmnonlinebest", resourceCulture);
            }
        }
        
        public static string _tmnonlined_asbstell {
            get {
                return ResourceManager.GetString("_tmnonlined_asbstell", resourceCulture);
            }
        }
        
        public static string _tmnonlined_ende {
            get {
                return ResourceManager.GetString("_tmnonlined_ende", resourceCulture);
            }
        }
        
        public static string _tmnonlined_import {
            get {
                return ResourceManager.GetString("_tmnonlined_import", resourceCulture);
            }
        }
        
        public static string _tmnonlined_import_artikel {
            get {
                return ResourceManager.GetString("_tmnonlined_import_artikel", resourceCulture);
            }
        }
        
        public static string _tmnonlined_import_kunden {
            get {
                return ResourceManager.GetString("_tmnonlined_import_kunden", resourceCulture);
            }
        }
        
        public static string _tmnonlined_kunden {
            get {
                return ResourceManager.GetString("_tmnonlined_kunden", resourceCulture);
            }
        }
        
        public static string _tmnonlined_nkunden {
            get {
                return ResourceManager.GetString("_tmnonlined_nkunden", resourceCulture);
            }
        }
        
        public static string _tmnonlinedaten {
            get {
                return ResourceManager.GetString("_tmnonlinedaten", resourceCulture);
            }
        }
        
        public static string _tmnonlinee_artikel {
            get {
                return ResourceManager.GetString("_tmnonlinee_artikel", resourceCulture);
            }
        }
        
        public static string _tmnonlinee_artikelgruppen {
            get {
                return ResourceManager.GetString("_tmnonlinee_artikelgruppen", resourceCulture);
            }
        }
        
        public static string _tmnonlinee_bestell {
            get {
                return ResourceManager.GetString("_tmnonlinee_bestell", resourceCulture);
            }
        }
        
        public static string _tmnonlinee_gruppen {
            get {
                return ResourceManager.GetString("_tmnonlinee_gruppen", resourceCulture);
            }
        }
        
        public static string _tmnonlinee_hersteller {
            get {
                return ResourceManager.GetString("_tmnonlinee_hersteller", resourceCulture);
            }
        }
        
        public static string _tmnonlinee_kategorien {
            get {
                return ResourceManager.GetString("_tmnonlinee_kategorien", resourceCulture);
            }
        }
        
        public static string _tmnonlinee_klassen {
            get {
                return ResourceManager.GetString("_tmnonlinee_klassen", resourceCulture);
            }
        }
        
        public static string _tmnonlinee_konfig {
            get {
                return ResourceManager.GetString("_tmnonlinee_konfig", resourceCulture);
            }
        }
        
        public static string _tmnonlinee_modelle {
            get {
                return ResourceManager.GetString("_tmnonlinee_modelle", resourceCulture);
            }
        }
        
        public static string _tmnonlinee_nkunden {
            get {
                return ResourceManager.GetString("_tmnonlinee_nkunden", resourceCulture);
            }
        }
        
        public static string _tmnonlinee_pakete {
            get {
                return ResourceManager.GetString("_tmnonlinee_pakete", resourceCulture);
            }
        }
        
        public static string _tmnonlinee_webartikel {
            get {
                return ResourceManager.GetString("_tmnonlinee_webartikel", resourceCulture);
            }
        }
        
        public static string _tmnonlineeinst {
            get {
                return ResourceManager.GetString("_tmnonlineeinst", resourceCulture);
            }
        }
        
        public static string _tmnonlinenkunden {
            get {
                return ResourceManager.GetString("_tmnonlinenkunden", resourceCulture);
            }
        }
        
        public static string _tmnparpro {
            get {
                return ResourceManager.GetString("_tmnparpro", resourceCulture);
            }
        }
        
        public static string _tmnpflichtsa {
            get {
                return ResourceManager.GetString("_tmnpflichtsa", resourceCulture);
            }
        }
        
        public static string _tmnpreisupdate {
            get {
                return ResourceManager.GetString("_tmnpreisupdate", resourceCulture);
            }
        }
        
        public static string _tmnpreisupdateekpreise {
            get {
                return ResourceManager.GetString("_tmnpreisupdateekpreise", resourceCulture);
            }
        }
        
        public static string _tmnpreisupdatevkpreise {
            get {
                return ResourceManager.GetString("_tmnpreisupdatevkpreise", resourceCulture);
            }
        }
        
        public static string _tmnprodbswm {
            get {
                return ResourceManager.GetString("_tmnprodbswm", resourceCulture);
            }
        }
        
        public static string _tmnprojekt {
            get {
                return ResourceManager.GetString("_tmnprojekt", resourceCulture);
            }
        }
        
        public static string _tmnprojpr {
            get {
                return ResourceManager.GetString("_tmnprojpr", resourceCulture);
            }
        }
        
        public static string _tmnressource {
            get {
                return ResourceManager.GetString("_tmnressource", resourceCulture);
            }
        }
        
        public static string _tmnrgabestandumbuchen {
            get {
                return ResourceManager.GetString("_tmnrgabestandumbuchen", resourceCulture);
            }
        }
        
        public static string _tmnroutemark {
            get {
                return ResourceManager.GetString("_tmnroutemark", resourceCulture);
            }
        }
        
        public static string _tmnrwges {
            get {
                return ResourceManager.GetString("_tmnrwges", resourceCulture);
            }
        }
        
        public static string _tmnsammaueb {
            get {
                return ResourceManager.GetString("_tmnsammaueb", resourceCulture);
            }
        }
        
        public static string _tmnsammauebrs {
            get {
                return ResourceManager.GetString("_tmnsammauebrs", resourceCulture);
            }
        }
        
        public static string _tmnsammauebwa {
            get {
                return ResourceManager.GetString("_tmnsammauebwa", resourceCulture);
            }
        }
        
        public static string _tmnsammauebwerk {
            get {
                return ResourceManager.GetString("_tmnsammauebwerk", resourceCulture);
            }
        }
        
        public static string _tmnsammauftelli {
            get {
                return ResourceManager.GetString("_tmnsammauftelli", resourceCulture);
            }
        }
        
        public static string _tmnsammauftfehl {
            get {
                return ResourceManager.GetString("_tmnsammauftfehl", resourceCulture);
            }
        }
        
        public static string _tmnsammauftfmeld {
            get {
                return ResourceManager.GetString("_tmnsammauftfmeld", resourceCulture);
            }
        }
        
        public static string _tmnsammauftgesa {
            get {
                return ResourceManager.GetString("_tmnsammauftgesa", resourceCulture);
            }
        }
        
        public static string _tmnsammauftkont {
            get {
                return ResourceManager.GetString("_tmnsammauftkont", resourceCulture);
            }
        }
        
        public static string _tmnsammauftpack {
            get {
                return ResourceManager.GetString("_tmnsammauftpack", resourceCulture);
            }
        }
        
        public static string _tmnsammauftsamm {
            get {
                return ResourceManager.GetString("_tmnsammauftsamm", resourceCulture);
            }
        }
        
        public static string _tmnsammauftwafmeld {
            get {
                return ResourceManager.GetString("_tmnsammauftwafmeld", resourceCulture);
            }
        }
        
        public static string _tmnsammauftwagesa {
            get {
                return ResourceManager.GetString("_tmnsammauftwagesa", resourceCulture);
            }
        }
        
        public static string _tmnsammauftwasamm {
            get {
                return ResourceManager.GetString("_tmnsammauftwasamm", resourceCulture);
            }
        }
        
        public static string _tmnsammbegl {
            get {
                return ResourceManager.GetString("_tmnsammbegl", resourceCulture);
            }
        }
        
        public static string _tmnsammelabwicklung {
            get {
                return ResourceManager.GetString("_tmnsammelabwicklung", resourceCulture);
            }
        }
        
        public static string _tmnsammelabwicklungwerk {
            get {
                return ResourceManager.GetString("_tmnsammelabwicklungwerk", resourceCulture);
            }
        }
        
        public static string _tmnsammfehl {
            get {
                return ResourceManager.GetString("_tmnsammfehl", resourceCulture);
            }
        }
        
        public static string _tmnsammkueb {
            get {
                return ResourceManager.GetString("_tmnsammkueb", resourceCulture);
            }
        }
        
        public static string _tmnsammlagerwahl {
            get {
                return ResourceManager.GetString("_tmnsammlagerwahl", resourceCulture);
            }
        }
        
        public static string _tmnsammpueb {
            get {
                return ResourceManager.GetString("_tmnsammpueb", resourceCulture);
            }
        }
        
        public static string _tmnsammruckkont {
            get {
                return ResourceManager.GetString("_tmnsammruckkont", resourceCulture);
            }
        }
        
        public static string _tmnsammruckpack {
            get {
                return ResourceManager.GetString("_tmnsammruckpack", resourceCulture);
            }
        }
        
        public static string _tmnsammverkgesa {
            get {
                return ResourceManager.GetString("_tmnsammverkgesa", resourceCulture);
            }
        }
        
        public static string _tmnsammverkkont {
            get {
                return ResourceManager.GetString("_tmnsammverkkont", resourceCulture);
            }
        }
        
        public static string _tmnsammverkpack {
            get {
                return ResourceManager.GetString("_tmnsammverkpack", resourceCulture);
            }
        }
        
        public static string _tmnsammverksamm {
            get {
                return ResourceManager.GetString("_tmnsammverksamm", resourceCulture);
            }
        }
        
        public static string _tmnsammwaufgesa {
            get {
                return ResourceManager.GetString("_tmnsammwaufgesa", resourceCulture);
            }
        }
        
        public static string _tmnsammwaufkont {
            get {
                return ResourceManager.GetString("_tmnsammwaufkont", resourceCulture);
            }
        }
        
        public static string _tmnsammwaufpack {
            get {
                return ResourceManager.GetString("_tmnsammwaufpack", resourceCulture);
            }
        }
        
        public static string _tmnsammwaufsamm {
            get {
                return ResourceManager.GetString("_tmnsammwaufsamm", resourceCulture);
            }
        }
        
        public static string _tmnsammwerkkont {
            get {
                return ResourceManager.GetString("_tmnsammwerkkont", resourceCulture);
            }
        }
        
        public static string _tmnsammwerkpack {
            get {
                return ResourceManager.GetString("_tmnsammwerkpack", resourceCulture);
            }
        }
        
        public static string _tmnsd {
            get {
                return ResourceManager.GetString("_tmnsd", resourceCulture);
            }
        }
        
        public static string _tmnsdadr {
            get {
                return ResourceManager.GetString("_tmnsdadr", resourceCulture);
            }
        }
        
        public static string _tmnsdal {
            get {
                return ResourceManager.GetString("_tmnsdal", resourceCulture);
            }
        }
        
        public static string _tmnsdart {
            get {
                return ResourceManager.GetString("_tmnsdart", resourceCulture);
            }
        }
        
        public static string _tmnsdbank {
            get {
                return ResourceManager.GetString("_tmnsdbank", resourceCulture);
            }
        }
        
        public static string _tmnsddok {
            get {
                return ResourceManager.GetString("_tmnsddok", resourceCulture);
            }
        }
        
        public static string _tmnsddoppadr {
            get {
                return ResourceManager.GetString("_tmnsddoppadr", resourceCulture);
            }
        }
        
        public static string _tmnsdet {
            get {
                return ResourceManager.GetString("_tmnsdet", resourceCulture);
            }
        }
        
        public static string _tmnsdgrup {
            get {
                return ResourceManager.GetString("_tmnsdgrup", resourceCulture);
            }
        }
        
        public static string _tmnsdint {
            get {
                return ResourceManager.GetString("_tmnsdint", resourceCulture);
            }
        }
        
        public static string _tmnsdko {
            get {
                return ResourceManager.GetString("_tmnsdko", resourceCulture);
            }
        }
        
        public static string _tmnsdkun {
            get {
                return ResourceManager.GetString("_tmnsdkun", resourceCulture);
            }
        }
        
        public static string _tmnsdlf {
            get {
                return ResourceManager.GetString("_tmnsdlf", resourceCulture);
            }
        }
        
        public static string _tmnsdloh {
            get {
                return ResourceManager.GetString("_tmnsdloh", resourceCulture);
            }
        }
        
        public static string _tmnsdlohgrup {
            get {
                return ResourceManager.GetString("_tmnsdlohgrup", resourceCulture);
            }
        }
        
        public static string _tmnsdlv {
            get {
                return ResourceManager.GetString("_tmnsdlv", resourceCulture);
            }
        }
        
        public static string _tmnsdmit {
            get {
                return ResourceManager.GetString("_tmnsdmit", resourceCulture);
            }
        }
        
        public static string _tmnsdpr {
            get {
                return ResourceManager.GetString("_tmnsdpr", resourceCulture);
            }
        }
        
        public static string _tmnsdrab {
            get {
                return ResourceManager.GetString("_tmnsdrab", resourceCulture);
            }
        }
        
        public static string _tmnsdtk {
            get {
                return ResourceManager.GetString("_tmnsdtk", resourceCulture);
            }
        }
        
        public static string _tmnsdvert {
            get {
                return ResourceManager.GetString("_tmnsdvert", resourceCulture);
            }
        }
        
        public static string _tmnsdwaeh {
            get {
                return ResourceManager.GetString("_tmnsdwaeh", resourceCulture);
            }
        }
        
        public static string _tmnsernohnezuordnung {
            get {
                return ResourceManager.GetString("_tmnsernohnezuordnung", resourceCulture);
            }
        }
        
        public static string _tmnsprachen {
            get {
                return ResourceManager.GetString("_tmnsprachen", resourceCulture);
            }
        }
        
        public static string _tmnstammadrinzwabl {
            get {
                return ResourceManager.GetString("_tmnstammadrinzwabl", resourceCulture);
            }
        }
        
        public static string _tmnstamminzwabl {
            get {
                return ResourceManager.GetString("_tmnstamminzwabl", resourceCulture);
            }
        }
        
        public static string _tmnstornokasend {
            get {
                return ResourceManager.GetString("_tmnstornokasend", resourceCulture);
            }
        }
        
        public static string _tmnstornokasstart {
            get {
                return ResourceManager.GetString("_tmnstornokasstart", resourceCulture);
            }
        }
        
        public static string _tmnstpar {
            get {
                return ResourceManager.GetString("_tmnstpar", resourceCulture);
            }
        }
        
        public static string _tmnstwgr {
            get {
                return ResourceManager.GetString("_tmnstwgr", resourceCulture);
            }
        }
        
        public static string _tmnsukdpack {
            get {
                return ResourceManager.GetString("_tmnsukdpack", resourceCulture);
            }
        }
        
        public static string _tmnsukdwvor {
            get {
                return ResourceManager.GetString("_tmnsukdwvor", resourceCulture);
            }
        }
        
        public static string _tmnszym {
            get {
                return ResourceManager.GetString("_tmnszym", resourceCulture);
            }
        }
        
        public static string _tmnszymstart {
            get {
                return ResourceManager.GetString("_tmnszymstart", resourceCulture);
            }
        }
        
        public static string _tmntabapspez {
            get {
                return ResourceManager.GetString("_tmntabapspez", resourceCulture);
            }
        }
        
        public static string _tmntabbelsperr {
            get {
                return ResourceManager.GetString("_tmntabbelsperr", resourceCulture);
            }
        }
        
        public static string _tmntabbez {
            get {
                return ResourceManager.GetString("_tmntabbez", resourceCulture);
            }
        }
        
        public static string _tmntabcoupon {
            get {
                return ResourceManager.GetString("_tmntabcoupon", resourceCulture);
            }
        }
        
        public static string _tmntabellebonusprogramme {
            get {
                return ResourceManager.GetString("_tmntabellebonusprogramme", resourceCulture);
            }
        }
        
        public static string _tmntabellebonusstaffeln {
            get {
                return ResourceManager.GetString("_tmntabellebonusstaffeln", resourceCulture);
            }
        }
        
        public static string _tmntabereig {
            get {
                return ResourceManager.GetString("_tmntabereig", resourceCulture);
            }
        }
        
        public static string _tmntabfil {
            get {
                return ResourceManager.GetString("_tmntabfil", resourceCulture);
            }
        }
        
        public static string _tmntabfilpc {
            get {
                return ResourceManager.GetString("_tmntabfilpc", resourceCulture);
            }
        }
        
        public static string _tmntabforcast {
            get {
                return ResourceManager.GetString("_tmntabforcast", resourceCulture);
            }
        }
        
        public static string _tmntabgeo {
            get {
                return ResourceManager.GetString("_tmntabgeo", resourceCulture);
            }
        }
        
        public static string _tmntabkadimens {
            get {
                return ResourceManager.GetString("_tmntabkadimens", resourceCulture);
            }
        }
        
        public static string _tmntabkatdef {
            get {
                return ResourceManager.GetString("_tmntabkatdef", resourceCulture);
            }
        }
        
        public static string _tmntabkatver {
            get {
                return ResourceManager.GetString("_tmntabkatver", resourceCulture);
            }
        }
        
        public static string _tmntabkdrating {
            get {
                return ResourceManager.GetString("_tmntabkdrating", resourceCulture);
            }
        }
        
        public static string _tmntabkomanb {
            get {
                return ResourceManager.GetString("_tmntabkomanb", resourceCulture);
            }
        }
        
        public static string _tmntabkoop {
            get {
                return ResourceManager.GetString("_tmntabkoop", resourceCulture);
            }
        }
        
        public static string _tmntabkrvers {
            get {
                return ResourceManager.GetString("_tmntabkrvers", resourceCulture);
            }
        }
        
        public static string _tmntabkst {
            get {
                return ResourceManager.GetString("_tmntabkst", resourceCulture);
            }
        }
        
        public static string _tmntabkundkoop {
            get {
                return ResourceManager.GetString("_tmntabkundkoop", resourceCulture);
            }
        }
        
        public static string _tmntablagp {
            get {
                return ResourceManager.GetString("_tmntablagp", resourceCulture);
            }
        }
        
        public static string _tmntabliefherst {
            get {
                return ResourceManager.GetString("_tmntabliefherst", resourceCulture);
            }
        }
        
        public static string _tmntablobewa {
            get {
                return ResourceManager.GetString("_tmntablobewa", resourceCulture);
            }
        }
        
        public static string _tmntabmailtxt {
            get {
                return ResourceManager.GetString("_tmntabmailtxt", resourceCulture);
            }
        }
        
        public static string _tmntabmandauf {
            get {
                return ResourceManager.GetString("_tmntabmandauf", resourceCulture);
            }
        }
        
        public static string _tmntabmarker {
            get {
                return ResourceManager.GetString("_tmntabmarker", resourceCulture);
            }
        }
        
        public static string _tmntabqulimit {
            get {
                return ResourceManager.GetString("_tmntabqulimit", resourceCulture);
            }
        }
        
        public static string _tmntabrmalf {
            get {
                return ResourceManager.GetString("_tmntabrmalf", resourceCulture);
            }
        }
        
        public static string _tmntabroute {
            get {
                return ResourceManager.GetString("_tmntabroute", resourceCulture);
            }
        }
        
        public static string _tmntabsb {
            get {
                return ResourceManager.GetString("_tmntabsb", resourceCulture);
            }
        }
        
        public static string _tmntabsbvk {
            get {
                return ResourceManager.GetString("_tmntabsbvk", resourceCulture);
            }
        }
        
        public static string _tmntabsellout {
            get {
                return ResourceManager.GetString("_tmntabsellout", resourceCulture);
            }
        }
        
        public static string _tmntabsiproj {
            get {
                return ResourceManager.GetString("_tmntabsiproj", resourceCulture);
            }
        }
        
        public static string _tmntabsvk {
            get {
                return ResourceManager.GetString("_tmntabsvk", resourceCulture);
            }
        }
        
        public static string _tmntabtolvers {
            get {
                return ResourceManager.GetString("_tmntabtolvers", resourceCulture);
            }
        }
        
        public static string _tmntabverspg {
            get {
                return ResourceManager.GetString("_tmntabverspg", resourceCulture);
            }
        }
        
        public static string _tmntabvkzuschl {
            get {
                return ResourceManager.GetString("_tmntabvkzuschl", resourceCulture);
            }
        }
        
        public static string _tmntabwetx {
            get {
                return ResourceManager.GetString("_tmntabwetx", resourceCulture);
            }
        }
        
        public static string _tmntabwtpaf {
            get {
                return ResourceManager.GetString("_tmntabwtpaf", resourceCulture);
            }
        }
        
        public static string _tmntabwtpag {
            get {
                return ResourceManager.GetString("_tmntabwtpag", resourceCulture);
            }
        }
        
        public static string _tmntabwzub {
            get {
                return ResourceManager.GetString("_tmntabwzub", resourceCulture);
            }
        }
        
        public static string _tmntermart {
            get {
                return ResourceManager.GetString("_tmntermart", resourceCulture);
            }
        }
        
        public static string _tmntopfib {
            get {
                return ResourceManager.GetString("_tmntopfib", resourceCulture);
            }
        }
        
        public static string _tmntx {
            get {
                return ResourceManager.GetString("_tmntx", resourceCulture);
            }
        }
        
        public static string _tmntxaers {
            get {
                return ResourceManager.GetString("_tmntxaers", resourceCulture);
            }
        }
        
        public static string _tmntxamark {
            get {
                return ResourceManager.GetString("_tmntxamark", resourceCulture);
            }
        }
        
        public static string _tmntxaus {
            get {
                return ResourceManager.GetString("_tmntxaus", resourceCulture);
            }
        }
        
        public static string _tmntxeinf {
            get {
                return ResourceManager.GetString("_tmntxeinf", resourceCulture);
            }
        }
        
        public static string _tmntxers {
            get {
                return ResourceManager.GetString("_tmntxers", resourceCulture);
            }
        }
        
        public static string _tmntxkop {
            get {
                return ResourceManager.GetString("_tmntxkop", resourceCulture);
            }
        }
        
        public static string _tmntxruck {
            get {
                return ResourceManager.GetString("_tmntxruck", resourceCulture);
            }
        }
        
        public static string _tmntxstd {
            get {
                return ResourceManager.GetString("_tmntxstd", resourceCulture);
            }
        }
        
        public static string _tmntxsuch {
            get {
                return ResourceManager.GetString("_tmntxsuch", resourceCulture);
            }
        }
        
        public static string _tmntxweiter {
            get {
                return ResourceManager.GetString("_tmntxweiter", resourceCulture);
            }
        }
        
        public static string _tmntxwiedh {
            get {
                return ResourceManager.GetString("_tmntxwiedh", resourceCulture);
            }
        }
        
        public static string _tmnumbnachfol {
            get {
                return ResourceManager.GetString("_tmnumbnachfol", resourceCulture);
            }
        }
        
        public static string _tmnupd {
            get {
                return ResourceManager.GetString("_tmnupd", resourceCulture);
            }
        }
        
        public static string _tmnupsexd {
            get {
                return ResourceManager.GetString("_tmnupsexd", resourceCulture);
            }
        }
        
        public static string _tmnupsexs {
            get {
                return ResourceManager.GetString("_tmnupsexs", resourceCulture);
            }
        }
        
        public static string _tmnusstkz {
            get {
                return ResourceManager.GetString("_tmnusstkz", resourceCulture);
            }
        }
        
        public static string _tmnustidpruf {
            get {
                return ResourceManager.GetString("_tmnustidpruf", resourceCulture);
            }
        }
        
        public static string _tmnvarial {
            get {
                return ResourceManager.GetString("_tmnvarial", resourceCulture);
            }
        }
        
        public static string _tmnvariationen {
            get {
                return ResourceManager.GetString("_tmnvariationen", resourceCulture);
            }
        }
        
        public static string _tmnveabgang {
            get {
                return ResourceManager.GetString("_tmnveabgang", resourceCulture);
            }
        }
        
        public static string _tmnveadr {
            get {
                return ResourceManager.GetString("_tmnveadr", resourceCulture);
            }
        }
        
        public static string _tmnveakont {
            get {
                return ResourceManager.GetString("_tmnveakont", resourceCulture);
            }
        }
        
        public static string _tmnveallg {
            get {
                return ResourceManager.GetString("_tmnveallg", resourceCulture);
            }
        }
        
        public static string _tmnveallg2 {
            get {
                return ResourceManager.GetString("_tmnveallg2", resourceCulture);
            }
        }
        
        public static string _tmnvebenfel {
            get {
                return ResourceManager.GetString("_tmnvebenfel", resourceCulture);
            }
        }
        
        public static string _tmnvedatei {
            get {
                return ResourceManager.GetString("_tmnvedatei", resourceCulture);
            }
        }
        
        public static string _tmnveeink {
            get {
                return ResourceManager.GetString("_tmnveeink", resourceCulture);
            }
        }
        
        public static string _tmnvefavor {
            get {
                return ResourceManager.GetString("_tmnvefavor", resourceCulture);
            }
        }
        
        public static string _tmnveglobal {
            get {
                return ResourceManager.GetString("_tmnveglobal", resourceCulture);
            }
        }
        
        public static string _tmnveglobaladrallg {
            get {
                return ResourceManager.GetString("_tmnveglobaladrallg", resourceCulture);
            }
        }
        
        public static string _tmnveglobaladrlandkz {
            get {
                return ResourceManager.GetString("_tmnveglobaladrlandkz", resourceCulture);
            }
        }
        
        public static string _tmnveglobaltexte {
            get {
                return ResourceManager.GetString("_tmnveglobaltexte", resourceCulture);
            }
        }
        
        public static string _tmnvejahr {
            get {
                return ResourceManager.GetString("_tmnvejahr", resourceCulture);
            }
        }
        
        public static string _tmnvekassbon {
            get {
                return ResourceManager.GetString("_tmnvekassbon", resourceCulture);
            }
        }
        
        public static string _tmnvekasse {
            get {
                return ResourceManager.GetString("_tmnvekasse", resourceCulture);
            }
        }
        
        public static string _tmnvekontmenu {
            get {
                return ResourceManager.GetString("_tmnvekontmenu", resourceCulture);
            }
        }
        
        public static string _tmnvekonto {
            get {
                return ResourceManager.GetString("_tmnvekonto", resourceCulture);
            }
        }
        
        public static string _tmnvekst {
            get {
                return ResourceManager.GetString("_tmnvekst", resourceCulture);
            }
        }
        
        public static string _tmnvelfd {
            get {
                return ResourceManager.GetString("_tmnvelfd", resourceCulture);
            }
        }
        
        public static string _tmnvemand {
            get {
                return ResourceManager.GetString("_tmnvemand", resourceCulture);
            }
        }
        
        public static string _tmnvemandanten {
            get {
                return ResourceManager.GetString("_tmnvemandanten", resourceCulture);
            }
        }
        
        public static string _tmnvemandstammael {
            get {
                return ResourceManager.GetString("_tmnvemandstammael", resourceCulture);
            }
        }
        
        public static string _tmnvemandstammkd {
            get {
                return ResourceManager.GetString("_tmnvemandstammkd", resourceCulture);
            }
        }
    }
}
