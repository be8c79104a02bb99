namespace dnI18n.Properties {
    public partial class Resources {
        public static string _tpbeasylog {
            get {
                return ResourceManager.GetString("_tpbeasylog", resourceCulture);
            }
        }
        
        public static string _tpbebaypreisspanne {
            get {
                return ResourceManager.GetString("_tpbebaypreisspanne", resourceCulture);
            }
        }
        
        public static string _tpbedithsnr {
            get {
                return ResourceManager.GetString("_tpbedithsnr", resourceCulture);
            }
        }
        
        public static string _tpbeigenschaften {
            get {
                return ResourceManager.GetString("_tpbeigenschaften", resourceCulture);
            }
        }
        
        public static string _tpbeigentuemer {
            get {
                return ResourceManager.GetString("_tpbeigentuemer", resourceCulture);
            }
        }
        
        public static string _tpbeinaus {
            get {
                return ResourceManager.GetString("_tpbeinaus", resourceCulture);
            }
        }
        
        public static string _tpbeinbau {
            get {
                return ResourceManager.GetString("_tpbeinbau", resourceCulture);
            }
        }
        
        public static string _tpbeinfuegen {
            get {
                return ResourceManager.GetString("_tpbeinfuegen", resourceCulture);
            }
        }
        
        public static string _tpbeingabe {
            get {
                return ResourceManager.GetString("_tpbeingabe", resourceCulture);
            }
        }
        
        public static string _tpbeingabe_nicht_loeschen {
            get {
                return ResourceManager.GetString("_tpbeingabe_nicht_loeschen", resourceCulture);
            }
        }
        
        public static string _tpbeingabe2 {
            get {
                return ResourceManager.GetString("_tpbeingabe2", resourceCulture);
            }
        }
        
        public static string _tpbeingabeausgleich {
            get {
                return ResourceManager.GetString("_tpbeingabeausgleich", resourceCulture);
            }
        }
        
        public static string _tpbeingabelagerwertausgleich {
            get {
                return ResourceManager.GetString("_tpbeingabelagerwertausgleich", resourceCulture);
            }
        }
        
        public static string _tpbeinkauf {
            get {
                return ResourceManager.GetString("_tpbeinkauf", resourceCulture);
            }
        }
        
        public static string _tpbeinkauf2 {
            get {
                return ResourceManager.GetString("_tpbeinkauf2", resourceCulture);
            }
        }
        
        public static string _tpbeintraendern {
            get {
                return ResourceManager.GetString("_tpbeintraendern", resourceCulture);
            }
        }
        
        public static string _tpbeintrag {
            get {
                return ResourceManager.GetString("_tpbeintrag", resourceCulture);
            }
        }
        
        public static string _tpbeintrag_uebernehmen {
            get {
                return ResourceManager.GetString("_tpbeintrag_uebernehmen", resourceCulture);
            }
        }
        
        public static string _tpbeintranzeigen {
            get {
                return ResourceManager.GetString("_tpbeintranzeigen", resourceCulture);
            }
        }
        
        public static string _tpbeintrkopieren {
            get {
                return ResourceManager.GetString("_tpbeintrkopieren", resourceCulture);
            }
        }
        
        public static string _tpbeintrloeschen {
            get {
                return ResourceManager.GetString("_tpbeintrloeschen", resourceCulture);
            }
        }
        
        public static string _tpbeintrloeschen2 {
            get {
                return ResourceManager.GetString("_tpbeintrloeschen2", resourceCulture);
            }
        }
        
        public static string _tpbeintrneu {
            get {
                return ResourceManager.GetString("_tpbeintrneu", resourceCulture);
            }
        }
        
        public static string _tpbeintrneu2 {
            get {
                return ResourceManager.GetString("_tpbeintrneu2", resourceCulture);
            }
        }
        
        public static string _tpbeintrsuchen {
            get {
                return ResourceManager.GetString("_tpbeintrsuchen", resourceCulture);
            }
        }
        
        public static string _tpbeinzelnedrucken {
            get {
                return ResourceManager.GetString("_tpbeinzelnedrucken", resourceCulture);
            }
        }
        
        public static string _tpbek {
            get {
                return ResourceManager.GetString("_tpbek", resourceCulture);
            }
        }
        
        public static string _tpbekpreis {
            get {
                return ResourceManager.GetString("_tpbekpreis", resourceCulture);
            }
        }
        
        public static string _tpbelovarial {
            get {
                return ResourceManager.GetString("_tpbelovarial", resourceCulture);
            }
        }
        
        public static string _tpbelrechnung {
            get {
                return ResourceManager.GetString("_tpbelrechnung", resourceCulture);
            }
        }
        
        public static string _tpbelster {
            get {
                return ResourceManager.GetString("_tpbelster", resourceCulture);
            }
        }
        
        public static string _tpbemail {
            get {
                return ResourceManager.GetString("_tpbemail", resourceCulture);
            }
        }
        
        public static string _tpbemails {
            get {
                return ResourceManager.GetString("_tpbemails", resourceCulture);
            }
        }
        
        public static string _tpbemails2 {
            get {
                return ResourceManager.GetString("_tpbemails2", resourceCulture);
            }
        }
        
        public static string _tpbende {
            get {
                return ResourceManager.GetString("_tpbende", resourceCulture);
            }
        }
        
        public static string _tpbendedot {
            get {
                return ResourceManager.GetString("_tpbendedot", resourceCulture);
            }
        }
        
        public static string _tpbendkd {
            get {
                return ResourceManager.GetString("_tpbendkd", resourceCulture);
            }
        }
        
        public static string _tpbenter {
            get {
                return ResourceManager.GetString("_tpbenter", resourceCulture);
            }
        }
        
        public static string _tpbentfernen {
            get {
                return ResourceManager.GetString("_tpbentfernen", resourceCulture);
            }
        }
        
        public static string _tpbentsperr {
            get {
                return ResourceManager.GetString("_tpbentsperr", resourceCulture);
            }
        }
        
        public static string _tpbeposbeleg {
            get {
                return ResourceManager.GetString("_tpbeposbeleg", resourceCulture);
            }
        }
        
        public static string _tpbepositionen {
            get {
                return ResourceManager.GetString("_tpbepositionen", resourceCulture);
            }
        }
        
        public static string _tpberfassung {
            get {
                return ResourceManager.GetString("_tpberfassung", resourceCulture);
            }
        }
        
        public static string _tpberinnerung {
            get {
                return ResourceManager.GetString("_tpberinnerung", resourceCulture);
            }
        }
        
        public static string _tpberinnerung2 {
            get {
                return ResourceManager.GetString("_tpberinnerung2", resourceCulture);
            }
        }
        
        public static string _tpberledigen {
            get {
                return ResourceManager.GetString("_tpberledigen", resourceCulture);
            }
        }
        
        public static string _tpberledigen2 {
            get {
                return ResourceManager.GetString("_tpberledigen2", resourceCulture);
            }
        }
        
        public static string _tpberneutversenden {
            get {
                return ResourceManager.GetString("_tpberneutversenden", resourceCulture);
            }
        }
        
        public static string _tpbersatzparameterhinzufuegen {
            get {
                return ResourceManager.GetString("_tpbersatzparameterhinzufuegen", resourceCulture);
            }
        }
        
        public static string _tpbersatzteile {
            get {
                return ResourceManager.GetString("_tpbersatzteile", resourceCulture);
            }
        }
        
        public static string _tpbersatzteile2 {
            get {
                return ResourceManager.GetString("_tpbersatzteile2", resourceCulture);
            }
        }
        
        public static string _tpbetikett {
            get {
                return ResourceManager.GetString("_tpbetikett", resourceCulture);
            }
        }
        
        public static string _tpbeurofactor {
            get {
                return ResourceManager.GetString("_tpbeurofactor", resourceCulture);
            }
        }
        
        public static string _tpbexemplar {
            get {
                return ResourceManager.GetString("_tpbexemplar", resourceCulture);
            }
        }
        
        public static string _tpbexport {
            get {
                return ResourceManager.GetString("_tpbexport", resourceCulture);
            }
        }
        
        public static string _tpbexportieren {
            get {
                return ResourceManager.GetString("_tpbexportieren", resourceCulture);
            }
        }
        
        public static string _tpbexternedaten {
            get {
                return ResourceManager.GetString("_tpbexternedaten", resourceCulture);
            }
        }
        
        public static string _tpbexternedaten2 {
            get {
                return ResourceManager.GetString("_tpbexternedaten2", resourceCulture);
            }
        }
        
        public static string _tpbfact_diskontbank {
            get {
                return ResourceManager.GetString("_tpbfact_diskontbank", resourceCulture);
            }
        }
        
        public static string _tpbfactbertelsmann {
            get {
                return ResourceManager.GetString("_tpbfactbertelsmann", resourceCulture);
            }
        }
        
        public static string _tpbfactdisko {
            get {
                return ResourceManager.GetString("_tpbfactdisko", resourceCulture);
            }
        }
        
        public static string _tpbfactheller {
            get {
                return ResourceManager.GetString("_tpbfactheller", resourceCulture);
            }
        }
        
        public static string _tpbfactsued {
            get {
                return ResourceManager.GetString("_tpbfactsued", resourceCulture);
            }
        }
        
        public static string _tpbfax {
            get {
                return ResourceManager.GetString("_tpbfax", resourceCulture);
            }
        }
        
        public static string _tpbfaxen {
            get {
                return ResourceManager.GetString("_tpbfaxen", resourceCulture);
            }
        }
        
        public static string _tpbfehlbestand {
            get {
                return ResourceManager.GetString("_tpbfehlbestand", resourceCulture);
            }
        }
        
        public static string _tpbfehlbestandbuchen {
            get {
                return ResourceManager.GetString("_tpbfehlbestandbuchen", resourceCulture);
            }
        }
        
        public static string _tpbfehlmenge {
            get {
                return ResourceManager.GetString("_tpbfehlmenge", resourceCulture);
            }
        }
        
        public static string _tpbfelderaendern {
            get {
                return ResourceManager.GetString("_tpbfelderaendern", resourceCulture);
            }
        }
        
        public static string _tpbfernvk {
            get {
                return ResourceManager.GetString("_tpbfernvk", resourceCulture);
            }
        }
        
        public static string _tpbfertplanspeichern {
            get {
                return ResourceManager.GetString("_tpbfertplanspeichern", resourceCulture);
            }
        }
        
        public static string _tpbfilter {
            get {
                return ResourceManager.GetString("_tpbfilter", resourceCulture);
            }
        }
        
        public static string _tpbfilterperioden {
            get {
                return ResourceManager.GetString("_tpbfilterperioden", resourceCulture);
            }
        }
        
        public static string _tpbfonds {
            get {
                return ResourceManager.GetString("_tpbfonds", resourceCulture);
            }
        }
        
        public static string _tpbformdetail {
            get {
                return ResourceManager.GetString("_tpbformdetail", resourceCulture);
            }
        }
        
        public static string _tpbformel {
            get {
                return ResourceManager.GetString("_tpbformel", resourceCulture);
            }
        }
        
        public static string _tpbformular {
            get {
                return ResourceManager.GetString("_tpbformular", resourceCulture);
            }
        }
        
        public static string _tpbfreiefelder {
            get {
                return ResourceManager.GetString("_tpbfreiefelder", resourceCulture);
            }
        }
        
        public static string _tpbfunk {
            get {
                return ResourceManager.GetString("_tpbfunk", resourceCulture);
            }
        }
        
        public static string _tpbfunk3 {
            get {
                return ResourceManager.GetString("_tpbfunk3", resourceCulture);
            }
        }
        
        public static string _tpbfunk4 {
            get {
                return ResourceManager.GetString("_tpbfunk4", resourceCulture);
            }
        }
        
        public static string _tpbfunktionen {
            get {
                return ResourceManager.GetString("_tpbfunktionen", resourceCulture);
            }
        }
        
        public static string _tpbfunktionen2 {
            get {
                return ResourceManager.GetString("_tpbfunktionen2", resourceCulture);
            }
        }
        
        public static string _tpbfunktionen3 {
            get {
                return ResourceManager.GetString("_tpbfunktionen3", resourceCulture);
            }
        }
        
        public static string _tpbfuss {
            get {
                return ResourceManager.GetString("_tpbfuss", resourceCulture);
            }
        }
        
        public static string _tpbgedruckt {
            get {
                return ResourceManager.GetString("_tpbgedruckt", resourceCulture);
            }
        }
        
        public static string _tpbgeraete {
            get {
                return ResourceManager.GetString("_tpbgeraete", resourceCulture);
            }
        }
        
        public static string _tpbgesellschafter {
            get {
                return ResourceManager.GetString("_tpbgesellschafter", resourceCulture);
            }
        }
        
        public static string _tpbgespbelege {
            get {
                return ResourceManager.GetString("_tpbgespbelege", resourceCulture);
            }
        }
        
        public static string _tpbgespeicherte {
            get {
                return ResourceManager.GetString("_tpbgespeicherte", resourceCulture);
            }
        }
        
        public static string _tpbgleiche {
            get {
                return ResourceManager.GetString("_tpbgleiche", resourceCulture);
            }
        }
        
        public static string _tpbgpa {
            get {
                return ResourceManager.GetString("_tpbgpa", resourceCulture);
            }
        }
        
        public static string _tpbgpaexpdaten {
            get {
                return ResourceManager.GetString("_tpbgpaexpdaten", resourceCulture);
            }
        }
        
        public static string _tpbgrafik {
            get {
                return ResourceManager.GetString("_tpbgrafik", resourceCulture);
            }
        }
        
        public static string _tpbgrosskleinschreibung {
            get {
                return ResourceManager.GetString("_tpbgrosskleinschreibung", resourceCulture);
            }
        }
        
        public static string _tpbgruppeinartikelkopieren {
            get {
                return ResourceManager.GetString("_tpbgruppeinartikelkopieren", resourceCulture);
            }
        }
        
        public static string _tpbgruppekopieren {
            get {
                return ResourceManager.GetString("_tpbgruppekopieren", resourceCulture);
            }
        }
        
        public static string _tpbgruppen {
            get {
                return ResourceManager.GetString("_tpbgruppen", resourceCulture);
            }
        }
        
        public static string _tpbgruppendaten {
            get {
                return ResourceManager.GetString("_tpbgruppendaten", resourceCulture);
            }
        }
        
        public static string _tpbgruppenfuss {
            get {
                return ResourceManager.GetString("_tpbgruppenfuss", resourceCulture);
            }
        }
        
        public static string _tpbgruppenkopf {
            get {
                return ResourceManager.GetString("_tpbgruppenkopf", resourceCulture);
            }
        }
        
        public static string _tpbgruppewaehlen {
            get {
                return ResourceManager.GetString("_tpbgruppewaehlen", resourceCulture);
            }
        }
        
        public static string _tpbgsumme {
            get {
                return ResourceManager.GetString("_tpbgsumme", resourceCulture);
            }
        }
        
        public static string _tpbgutscheincode {
            get {
                return ResourceManager.GetString("_tpbgutscheincode", resourceCulture);
            }
        }
        
        public static string _tpbgutschrift {
            get {
                return ResourceManager.GetString("_tpbgutschrift", resourceCulture);
            }
        }
        
        public static string _tpbgutschrift2 {
            get {
                return ResourceManager.GetString("_tpbgutschrift2", resourceCulture);
            }
        }
        
        public static string _tpbhauptansprechpartner {
            get {
                return ResourceManager.GetString("_tpbhauptansprechpartner", resourceCulture);
            }
        }
        
        public static string _tpbhelpdesk {
            get {
                return ResourceManager.GetString("_tpbhelpdesk", resourceCulture);
            }
        }
        
        public static string _tpbherstdatenblatt {
            get {
                return ResourceManager.GetString("_tpbherstdatenblatt", resourceCulture);
            }
        }
        
        public static string _tpbhersteller {
            get {
                return ResourceManager.GetString("_tpbhersteller", resourceCulture);
            }
        }
        
        public static string _tpbhersteller1 {
            get {
                return ResourceManager.GetString("_tpbhersteller1", resourceCulture);
            }
        }
        
        public static string _tpbheute {
            get {
                return ResourceManager.GetString("_tpbheute", resourceCulture);
            }
        }
        
        public static string _tpbhilfe {
            get {
                return ResourceManager.GetString("_tpbhilfe", resourceCulture);
            }
        }
        
        public static string _tpbhinweis {
            get {
                return ResourceManager.GetString("_tpbhinweis", resourceCulture);
            }
        }
        
        public static string _tpbhistdaten {
            get {
                return ResourceManager.GetString("_tpbhistdaten", resourceCulture);
            }
        }
        
        public static string _tpbhistkurs {
            get {
                return ResourceManager.GetString("_tpbhistkurs", resourceCulture);
            }
        }
        
        public static string _tpbhistorie {
            get {
                return ResourceManager.GetString("_tpbhistorie", resourceCulture);
            }
        }
        
        public static string _tpbhtmlscreen {
            get {
                return ResourceManager.GetString("_tpbhtmlscreen", resourceCulture);
            }
        }
        
        public static string _tpbidliste {
            get {
                return ResourceManager.GetString("_tpbidliste", resourceCulture);
            }
        }
        
        public static string _tpbidloeschen {
            get {
                return ResourceManager.GetString("_tpbidloeschen", resourceCulture);
            }
        }
        
        public static string _tpbidnrloeschen {
            get {
                return ResourceManager.GetString("_tpbidnrloeschen", resourceCulture);
            }
        }
        
        public static string _tpbifn {
            get {
                return ResourceManager.GetString("_tpbifn", resourceCulture);
            }
        }
        
        public static string _tpbimmer {
            get {
                return ResourceManager.GetString("_tpbimmer", resourceCulture);
            }
        }
        
        public static string _tpbimpexp {
            get {
                return ResourceManager.GetString("_tpbimpexp", resourceCulture);
            }
        }
        
        public static string _tpbimport {
            get {
                return ResourceManager.GetString("_tpbimport", resourceCulture);
            }
        }
        
        public static string _tpbimport2 {
            get {
                return ResourceManager.GetString("_tpbimport2", resourceCulture);
            }
        }
        
        public static string _tpbimpzuordnen {
            get {
                return ResourceManager.GetString("_tpbimpzuordnen", resourceCulture);
            }
        }
        
        public static string _tpbinabwicklung {
            get {
                return ResourceManager.GetString("_tpbinabwicklung", resourceCulture);
            }
        }
        
        public static string _tpbinabwicklung2 {
            get {
                return ResourceManager.GetString("_tpbinabwicklung2", resourceCulture);
            }
        }
        
        public static string _tpbinallenpositionen {
            get {
                return ResourceManager.GetString("_tpbinallenpositionen", resourceCulture);
            }
        }
        
        public static string _tpbinartikelkopieren {
            get {
                return ResourceManager.GetString("_tpbinartikelkopieren", resourceCulture);
            }
        }
        
        public static string _tpbinartkopieren {
            get {
                return ResourceManager.GetString("_tpbinartkopieren", resourceCulture);
            }
        }
        
        public static string _tpbinetkopieren {
            get {
                return ResourceManager.GetString("_tpbinetkopieren", resourceCulture);
            }
        }
        
        public static string _tpbinfo {
            get {
                return ResourceManager.GetString("_tpbinfo", resourceCulture);
            }
        }
        
        public static string _tpbinfoberecht {
            get {
                return ResourceManager.GetString("_tpbinfoberecht", resourceCulture);
            }
        }
        
        public static string _tpbinfodetail {
            get {
                return ResourceManager.GetString("_tpbinfodetail", resourceCulture);
            }
        }
        
        public static string _tpbinfoende {
            get {
                return ResourceManager.GetString("_tpbinfoende", resourceCulture);
            }
        }
        
        public static string _tpbinfofilter {
            get {
                return ResourceManager.GetString("_tpbinfofilter", resourceCulture);
            }
        }
        
        public static string _tpbinfoinfo {
            get {
                return ResourceManager.GetString("_tpbinfoinfo", resourceCulture);
            }
        }
        
        public static string _tpbinfokalk {
            get {
                return ResourceManager.GetString("_tpbinfokalk", resourceCulture);
            }
        }
        
        public static string _tpbinfosort {
            get {
                return ResourceManager.GetString("_tpbinfosort", resourceCulture);
            }
        }
        
        public static string _tpbinfosummen {
            get {
                return ResourceManager.GetString("_tpbinfosummen", resourceCulture);
            }
        }
        
        public static string _tpbinprbel {
            get {
                return ResourceManager.GetString("_tpbinprbel", resourceCulture);
            }
        }
        
        public static string _tpbinproduktion {
            get {
                return ResourceManager.GetString("_tpbinproduktion", resourceCulture);
            }
        }
        
        public static string _tpbinsummenzeile {
            get {
                return ResourceManager.GetString("_tpbinsummenzeile", resourceCulture);
            }
        }
        
        public static string _tpbinterne {
            get {
                return ResourceManager.GetString("_tpbinterne", resourceCulture);
            }
        }
        
        public static string _tpbinterne2 {
            get {
                return ResourceManager.GetString("_tpbinterne2", resourceCulture);
            }
        }
        
        public static string _tpbinventkurse {
            get {
                return ResourceManager.GetString("_tpbinventkurse", resourceCulture);
            }
        }
        
        public static string _tpbinverteilerspeichern {
            get {
                return ResourceManager.GetString("_tpbinverteilerspeichern", resourceCulture);
            }
        }
        
        public static string _tpbinwmkopieren {
            get {
                return ResourceManager.GetString("_tpbinwmkopieren", resourceCulture);
            }
        }
        
        public static string _tpbisdn {
            get {
                return ResourceManager.GetString("_tpbisdn", resourceCulture);
            }
        }
        
        public static string _tpbjahrvor {
            get {
                return ResourceManager.GetString("_tpbjahrvor", resourceCulture);
            }
        }
        
        public static string _tpbjahrzurueck {
            get {
                return ResourceManager.GetString("_tpbjahrzurueck", resourceCulture);
            }
        }
        
        public static string _tpbkaeinlesen {
            get {
                return ResourceManager.GetString("_tpbkaeinlesen", resourceCulture);
            }
        }
        
        public static string _tpbkaen {
            get {
                return ResourceManager.GetString("_tpbkaen", resourceCulture);
            }
        }
        
        public static string _tpbkalkekpreis {
            get {
                return ResourceManager.GetString("_tpbkalkekpreis", resourceCulture);
            }
        }
        
        public static string _tpbkalkulieren {
            get {
                return ResourceManager.GetString("_tpbkalkulieren", resourceCulture);
            }
        }
        
        public static string _tpbkarten {
            get {
                return ResourceManager.GetString("_tpbkarten", resourceCulture);
            }
        }
        
        public static string _tpbkasse {
            get {
                return ResourceManager.GetString("_tpbkasse", resourceCulture);
            }
        }
        
        public static string _tpbkatalog {
            get {
                return ResourceManager.GetString("_tpbkatalog", resourceCulture);
            }
        }
        
        public static string _tpbkateg {
            get {
                return ResourceManager.GetString("_tpbkateg", resourceCulture);
            }
        }
        
        public static string _tpbkategart {
            get {
                return ResourceManager.GetString("_tpbkategart", resourceCulture);
            }
        }
        
        public static string _tpbkategorien {
            get {
                return ResourceManager.GetString("_tpbkategorien", resourceCulture);
            }
        }
        
        public static string _tpbkcopy {
            get {
                return ResourceManager.GetString("_tpbkcopy", resourceCulture);
            }
        }
        
        public static string _tpbkdbelege {
            get {
                return ResourceManager.GetString("_tpbkdbelege", resourceCulture);
            }
        }
        
        public static string _tpbkeine {
            get {
                return ResourceManager.GetString("_tpbkeine", resourceCulture);
            }
        }
        
        public static string _tpbkeinedrucken {
            get {
                return ResourceManager.GetString("_tpbkeinedrucken", resourceCulture);
            }
        }
        
        public static string _tpbkeines {
            get {
                return ResourceManager.GetString("_tpbkeines", resourceCulture);
            }
        }
        
        public static string _tpbkennzahlen {
            get {
                return ResourceManager.GetString("_tpbkennzahlen", resourceCulture);
            }
        }
        
        public static string _tpbkennzahlen2 {
            get {
                return ResourceManager.GetString("_tpbkennzahlen2", resourceCulture);
            }
        }
        
        public static string _tpbkloe {
            get {
                return ResourceManager.GetString("_tpbkloe", resourceCulture);
            }
        }
        
        public static string _tpbkollektion {
            get {
                return ResourceManager.GetString("_tpbkollektion", resourceCulture);
            }
        }
        
        public static string _tpbkommentar {
            get {
                return ResourceManager.GetString("_tpbkommentar", resourceCulture);
            }
        }
        
        public static string _tpbkommissionierliste {
            get {
                return ResourceManager.GetString("_tpbkommissionierliste", resourceCulture);
            }
        }
        
        public static string _tpbkomponenten {
            get {
                return ResourceManager.GetString("_tpbkomponenten", resourceCulture);
            }
        }
        
        public static string _tpbkonsolidierung {
            get {
                return ResourceManager.GetString("_tpbkonsolidierung", resourceCulture);
            }
        }
        
        public static string _tpbkonten {
            get {
                return ResourceManager.GetString("_tpbkonten", resourceCulture);
            }
        }
        
        public static string _tpbkonten2 {
            get {
                return ResourceManager.GetString("_tpbkonten2", resourceCulture);
            }
        }
        
        public static string _tpbkonto {
            get {
                return ResourceManager.GetString("_tpbkonto", resourceCulture);
            }
        }
        
        public static string _tpbkontoblatt {
            get {
                return ResourceManager.GetString("_tpbkontoblatt", resourceCulture);
            }
        }
        
        public static string _tpbkontoblatt2 {
            get {
                return ResourceManager.GetString("_tpbkontoblatt2", resourceCulture);
            }
        }
        
        public static string _tpbkontoblatt3 {
            get {
                return ResourceManager.GetString("_tpbkontoblatt3", resourceCulture);
            }
        }
        
        public static string _tpbkontoblatt4 {
            get {
                return ResourceManager.GetString("_tpbkontoblatt4", resourceCulture);
            }
        }
        
        public static string _tpbkontrolle {
            get {
                return ResourceManager.GetString("_tpbkontrolle", resourceCulture);
            }
        }
        
        public static string _tpbkopf {
            get {
                return ResourceManager.GetString("_tpbkopf", resourceCulture);
            }
        }
        
        public static string _tpbkopierenvon {
            get {
                return ResourceManager.GetString("_tpbkopierenvon", resourceCulture);
            }
        }
        
        public static string _tpbkopieverzeichnis {
            get {
                return ResourceManager.GetString("_tpbkopieverzeichnis", resourceCulture);
            }
        }
        
        public static string _tpbkosten {
            get {
                return ResourceManager.GetString("_tpbkosten", resourceCulture);
            }
        }
        
        public static string _tpbkostenumbuch {
            get {
                return ResourceManager.GetString("_tpbkostenumbuch", resourceCulture);
            }
        }
        
        public static string _tpbkreditkarten {
            get {
                return ResourceManager.GetString("_tpbkreditkarten", resourceCulture);
            }
        }
        
        public static string _tpbkunde {
            get {
                return ResourceManager.GetString("_tpbkunde", resourceCulture);
            }
        }
        
        public static string _tpbkunden {
            get {
                return ResourceManager.GetString("_tpbkunden", resourceCulture);
            }
        }
        
        public static string _tpbkundencrm {
            get {
                return ResourceManager.GetString("_tpbkundencrm", resourceCulture);
            }
        }
        
        public static string _tpbkundenwaehlen {
            get {
                return ResourceManager.GetString("_tpbkundenwaehlen", resourceCulture);
            }
        }
        
        public static string _tpbkurse {
            get {
                return ResourceManager.GetString("_tpbkurse", resourceCulture);
            }
        }
        
        public static string _tpblager {
            get {
                return ResourceManager.GetString("_tpblager", resourceCulture);
            }
        }
        
        public static string _tpblageraendern {
            get {
                return ResourceManager.GetString("_tpblageraendern", resourceCulture);
            }
        }
        
        public static string _tpblagerlogistik {
            get {
                return ResourceManager.GetString("_tpblagerlogistik", resourceCulture);
            }
        }
        
        public static string _tpblagerorte {
            get {
                return ResourceManager.GetString("_tpblagerorte", resourceCulture);
            }
        }
        
        public static string _tpblagerorte2 {
            get {
                return ResourceManager.GetString("_tpblagerorte2", resourceCulture);
            }
        }
        
        public static string _tpblagervert {
            get {
                return ResourceManager.GetString("_tpblagervert", resourceCulture);
            }
        }
        
        public static string _tpblagerzuordnungen {
            get {
                return ResourceManager.GetString("_tpblagerzuordnungen", resourceCulture);
            }
        }
        
        public static string _tpblagpreis {
            get {
                return ResourceManager.GetString("_tpblagpreis", resourceCulture);
            }
        }
        
        public static string _tpblastschrift {
            get {
                return ResourceManager.GetString("_tpblastschrift", resourceCulture);
            }
        }
        
        public static string _tpblastschrift1 {
            get {
                return ResourceManager.GetString("_tpblastschrift1", resourceCulture);
            }
        }
        
        public static string _tpbleasing {
            get {
                return ResourceManager.GetString("_tpbleasing", resourceCulture);
            }
        }
        
        public static string _tpbleistungen {
            get {
                return ResourceManager.GetString("_tpbleistungen", resourceCulture);
            }
        }
        
        public static string _tpbleistungumschalt {
            get {
                return ResourceManager.GetString("_tpbleistungumschalt", resourceCulture);
            }
        }
        
        public static string _tpblesen {
            get {
                return ResourceManager.GetString("_tpblesen", resourceCulture);
            }
        }
        
        public static string _tpbletzte12monate {
            get {
                return ResourceManager.GetString("_tpbletzte12monate", resourceCulture);
            }
        }
        
        public static string _tpblfdnummern {
            get {
                return ResourceManager.GetString("_tpblfdnummern", resourceCulture);
            }
        }
        
        public static string _tpblief {
            get {
                return ResourceManager.GetString("_tpblief", resourceCulture);
            }
        }
        
        public static string _tpblief2 {
            get {
                return ResourceManager.GetString("_tpblief2", resourceCulture);
            }
        }
        
        public static string _tpbliefbest {
            get {
                return ResourceManager.GetString("_tpbliefbest", resourceCulture);
            }
        }
        
        public static string _tpbliefdaten {
            get {
                return ResourceManager.GetString("_tpbliefdaten", resourceCulture);
            }
        }
        
        public static string _tpbliefer {
            get {
                return ResourceManager.GetString("_tpbliefer", resourceCulture);
            }
        }
        
        public static string _tpblieferschein {
            get {
                return ResourceManager.GetString("_tpblieferschein", resourceCulture);
            }
        }
        
        public static string _tpblieferscheinkomplett {
            get {
                return ResourceManager.GetString("_tpblieferscheinkomplett", resourceCulture);
            }
        }
        
        public static string _tpblieftabherst {
            get {
                return ResourceManager.GetString("_tpblieftabherst", resourceCulture);
            }
        }
        
        public static string _tpbliste {
            get {
                return ResourceManager.GetString("_tpbliste", resourceCulture);
            }
        }
        
        public static string _tpblizenzanzeigen {
            get {
                return ResourceManager.GetString("_tpblizenzanzeigen", resourceCulture);
            }
        }
        
        public static string _tpbloesch {
            get {
                return ResourceManager.GetString("_tpbloesch", resourceCulture);
            }
        }
        
        public static string _tpbloeschen {
            get {
                return ResourceManager.GetString("_tpbloeschen", resourceCulture);
            }
        }
        
        public static string _tpbloeschen2 {
            get {
                return ResourceManager.GetString("_tpbloeschen2", resourceCulture);
            }
        }
        
        public static string _tpblogistik {
            get {
                return ResourceManager.GetString("_tpblogistik", resourceCulture);
            }
        }
        
        public static string _tpbloqatepr {
            get {
                return ResourceManager.GetString("_tpbloqatepr", resourceCulture);
            }
        }
        
        public static string _tpblostorders {
            get {
                return ResourceManager.GetString("_tpblostorders", resourceCulture);
            }
        }
        
        public static string _tpblsdrucken {
            get {
                return ResourceManager.GetString("_tpblsdrucken", resourceCulture);
            }
        }
        
        public static string _tpblsspeichern {
            get {
                return ResourceManager.GetString("_tpblsspeichern", resourceCulture);
            }
        }
        
        public static string _tpblvsmulti {
            get {
                return ResourceManager.GetString("_tpblvsmulti", resourceCulture);
            }
        }
        
        public static string _tpblvssingle {
            get {
                return ResourceManager.GetString("_tpblvssingle", resourceCulture);
            }
        }
        
        public static string _tpbmahn_import {
            get {
                return ResourceManager.GetString("_tpbmahn_import", resourceCulture);
            }
        }
        
        public static string _tpbmahnsperre {
            get {
                return ResourceManager.GetString("_tpbmahnsperre", resourceCulture);
            }
        }
        
        public static string _tpbmahnsperre2 {
            get {
                return ResourceManager.GetString("_tpbmahnsperre2", resourceCulture);
            }
        }
    }
}
