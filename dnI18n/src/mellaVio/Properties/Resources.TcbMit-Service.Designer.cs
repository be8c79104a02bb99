namespace mellaVio.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string _tcbmitfinance {
            get {
                return ResourceManager.GetString("_tcbmitfinance", resourceCulture);
            }
        }
        
        public static string _tcbmitguv {
            get {
                return ResourceManager.GetString("_tcbmitguv", resourceCulture);
            }
        }
        
        public static string _tcbmitguvb {
            get {
                return ResourceManager.GetString("_tcbmitguvb", resourceCulture);
            }
        }
        
        public static string _tcbmitkompmitpreisen {
            get {
                return ResourceManager.GetString("_tcbmitkompmitpreisen", resourceCulture);
            }
        }
        
        public static string _tcbmitkompohnepreisen {
            get {
                return ResourceManager.GetString("_tcbmitkompohnepreisen", resourceCulture);
            }
        }
        
        public static string _tcbmitkontenzuordnung {
            get {
                return ResourceManager.GetString("_tcbmitkontenzuordnung", resourceCulture);
            }
        }
        
        public static string _tcbmitkostenbuch {
            get {
                return ResourceManager.GetString("_tcbmitkostenbuch", resourceCulture);
            }
        }
        
        public static string _tcbmitkostenbuch2 {
            get {
                return ResourceManager.GetString("_tcbmitkostenbuch2", resourceCulture);
            }
        }
        
        public static string _tcbmitlvbetrag {
            get {
                return ResourceManager.GetString("_tcbmitlvbetrag", resourceCulture);
            }
        }
        
        public static string _tcbmitmahnung {
            get {
                return ResourceManager.GetString("_tcbmitmahnung", resourceCulture);
            }
        }
        
        public static string _tcbmitopbelnr {
            get {
                return ResourceManager.GetString("_tcbmitopbelnr", resourceCulture);
            }
        }
        
        public static string _tcbmitrechnung {
            get {
                return ResourceManager.GetString("_tcbmitrechnung", resourceCulture);
            }
        }
        
        public static string _tcbmitrueckfrage {
            get {
                return ResourceManager.GetString("_tcbmitrueckfrage", resourceCulture);
            }
        }
        
        public static string _tcbmitstapelbuch {
            get {
                return ResourceManager.GetString("_tcbmitstapelbuch", resourceCulture);
            }
        }
        
        public static string _tcbmitstorniertenbelegen {
            get {
                return ResourceManager.GetString("_tcbmitstorniertenbelegen", resourceCulture);
            }
        }
        
        public static string _tcbmitvkpreisen {
            get {
                return ResourceManager.GetString("_tcbmitvkpreisen", resourceCulture);
            }
        }
        
        public static string _tcbmitvpe {
            get {
                return ResourceManager.GetString("_tcbmitvpe", resourceCulture);
            }
        }
        
        public static string _tcbmitwareneingaengen {
            get {
                return ResourceManager.GetString("_tcbmitwareneingaengen", resourceCulture);
            }
        }
        
        public static string _tcbmitzub {
            get {
                return ResourceManager.GetString("_tcbmitzub", resourceCulture);
            }
        }
        
        public static string _tcbmonat {
            get {
                return ResourceManager.GetString("_tcbmonat", resourceCulture);
            }
        }
        
        public static string _tcbmonatlich {
            get {
                return ResourceManager.GetString("_tcbmonatlich", resourceCulture);
            }
        }
        
        public static string _tcbmt940 {
            get {
                return ResourceManager.GetString("_tcbmt940", resourceCulture);
            }
        }
        
        public static string _tcbnachbelegegruppieren {
            get {
                return ResourceManager.GetString("_tcbnachbelegegruppieren", resourceCulture);
            }
        }
        
        public static string _tcbnachlagerorteteilen {
            get {
                return ResourceManager.GetString("_tcbnachlagerorteteilen", resourceCulture);
            }
        }
        
        public static string _tcbnachnahmebar {
            get {
                return ResourceManager.GetString("_tcbnachnahmebar", resourceCulture);
            }
        }
        
        public static string _tcbnachrueckfrage {
            get {
                return ResourceManager.GetString("_tcbnachrueckfrage", resourceCulture);
            }
        }
        
        public static string _tcbnaenderbar {
            get {
                return ResourceManager.GetString("_tcbnaenderbar", resourceCulture);
            }
        }
        
        public static string _tcbnein {
            get {
                return ResourceManager.GetString("_tcbnein", resourceCulture);
            }
        }
        
        public static string _tcbnein2mittab {
            get {
                return ResourceManager.GetString("_tcbnein2mittab", resourceCulture);
            }
        }
        
        public static string _tcbneinmittab {
            get {
                return ResourceManager.GetString("_tcbneinmittab", resourceCulture);
            }
        }
        
        public static string _tcbnettopreise {
            get {
                return ResourceManager.GetString("_tcbnettopreise", resourceCulture);
            }
        }
        
        public static string _tcbneu {
            get {
                return ResourceManager.GetString("_tcbneu", resourceCulture);
            }
        }
        
        public static string _tcbneueanfrage {
            get {
                return ResourceManager.GetString("_tcbneueanfrage", resourceCulture);
            }
        }
        
        public static string _tcbneuebestellung {
            get {
                return ResourceManager.GetString("_tcbneuebestellung", resourceCulture);
            }
        }
        
        public static string _tcbnichtaktiv {
            get {
                return ResourceManager.GetString("_tcbnichtaktiv", resourceCulture);
            }
        }
        
        public static string _tcbnichtaktiv1 {
            get {
                return ResourceManager.GetString("_tcbnichtaktiv1", resourceCulture);
            }
        }
        
        public static string _tcbnichtaktiv2 {
            get {
                return ResourceManager.GetString("_tcbnichtaktiv2", resourceCulture);
            }
        }
        
        public static string _tcbnichtdruckenwennleer {
            get {
                return ResourceManager.GetString("_tcbnichtdruckenwennleer", resourceCulture);
            }
        }
        
        public static string _tcbnichterstellen {
            get {
                return ResourceManager.GetString("_tcbnichterstellen", resourceCulture);
            }
        }
        
        public static string _tcbnichtinpreisliste {
            get {
                return ResourceManager.GetString("_tcbnichtinpreisliste", resourceCulture);
            }
        }
        
        public static string _tcbnichtkonsolidieren {
            get {
                return ResourceManager.GetString("_tcbnichtkonsolidieren", resourceCulture);
            }
        }
        
        public static string _tcbnichtoffene {
            get {
                return ResourceManager.GetString("_tcbnichtoffene", resourceCulture);
            }
        }
        
        public static string _tcbnolimit {
            get {
                return ResourceManager.GetString("_tcbnolimit", resourceCulture);
            }
        }
        
        public static string _tcbnomahnung {
            get {
                return ResourceManager.GetString("_tcbnomahnung", resourceCulture);
            }
        }
        
        public static string _tcbnormdaten {
            get {
                return ResourceManager.GetString("_tcbnormdaten", resourceCulture);
            }
        }
        
        public static string _tcbnube {
            get {
                return ResourceManager.GetString("_tcbnube", resourceCulture);
            }
        }
        
        public static string _tcbnuraktive {
            get {
                return ResourceManager.GetString("_tcbnuraktive", resourceCulture);
            }
        }
        
        public static string _tcbnuransprechpartner {
            get {
                return ResourceManager.GetString("_tcbnuransprechpartner", resourceCulture);
            }
        }
        
        public static string _tcbnuraufgeloeste {
            get {
                return ResourceManager.GetString("_tcbnuraufgeloeste", resourceCulture);
            }
        }
        
        public static string _tcbnuraufloesbarebelege {
            get {
                return ResourceManager.GetString("_tcbnuraufloesbarebelege", resourceCulture);
            }
        }
        
        public static string _tcbnurausgang {
            get {
                return ResourceManager.GetString("_tcbnurausgang", resourceCulture);
            }
        }
        
        public static string _tcbnurausgform {
            get {
                return ResourceManager.GetString("_tcbnurausgform", resourceCulture);
            }
        }
        
        public static string _tcbnurbebuchte {
            get {
                return ResourceManager.GetString("_tcbnurbebuchte", resourceCulture);
            }
        }
        
        public static string _tcbnurbelegemitgeaendversart {
            get {
                return ResourceManager.GetString("_tcbnurbelegemitgeaendversart", resourceCulture);
            }
        }
        
        public static string _tcbnurchargennr {
            get {
                return ResourceManager.GetString("_tcbnurchargennr", resourceCulture);
            }
        }
        
        public static string _tcbnurdifferenzen {
            get {
                return ResourceManager.GetString("_tcbnurdifferenzen", resourceCulture);
            }
        }
        
        public static string _tcbnureigene {
            get {
                return ResourceManager.GetString("_tcbnureigene", resourceCulture);
            }
        }
        
        public static string _tcbnurekpreis {
            get {
                return ResourceManager.GetString("_tcbnurekpreis", resourceCulture);
            }
        }
        
        public static string _tcbnuremenein {
            get {
                return ResourceManager.GetString("_tcbnuremenein", resourceCulture);
            }
        }
        
        public static string _tcbnurepositionen {
            get {
                return ResourceManager.GetString("_tcbnurepositionen", resourceCulture);
            }
        }
        
        public static string _tcbnurfaellige {
            get {
                return ResourceManager.GetString("_tcbnurfaellige", resourceCulture);
            }
        }
        
        public static string _tcbnurfehler {
            get {
                return ResourceManager.GetString("_tcbnurfehler", resourceCulture);
            }
        }
        
        public static string _tcbnurfuerbeleg {
            get {
                return ResourceManager.GetString("_tcbnurfuerbeleg", resourceCulture);
            }
        }
        
        public static string _tcbnurgedruckt {
            get {
                return ResourceManager.GetString("_tcbnurgedruckt", resourceCulture);
            }
        }
        
        public static string _tcbnurgjahr {
            get {
                return ResourceManager.GetString("_tcbnurgjahr", resourceCulture);
            }
        }
        
        public static string _tcbnuriminland {
            get {
                return ResourceManager.GetString("_tcbnuriminland", resourceCulture);
            }
        }
        
        public static string _tcbnurinabw {
            get {
                return ResourceManager.GetString("_tcbnurinabw", resourceCulture);
            }
        }
        
        public static string _tcbnurkomponente {
            get {
                return ResourceManager.GetString("_tcbnurkomponente", resourceCulture);
            }
        }
        
        public static string _tcbnurkomponenten {
            get {
                return ResourceManager.GetString("_tcbnurkomponenten", resourceCulture);
            }
        }
        
        public static string _tcbnurlieferbareauftraege {
            get {
                return ResourceManager.GetString("_tcbnurlieferbareauftraege", resourceCulture);
            }
        }
        
        public static string _tcbnurmarkieren {
            get {
                return ResourceManager.GetString("_tcbnurmarkieren", resourceCulture);
            }
        }
        
        public static string _tcbnurmarkierte {
            get {
                return ResourceManager.GetString("_tcbnurmarkierte", resourceCulture);
            }
        }
        
        public static string _tcbnurmitbestand {
            get {
                return ResourceManager.GetString("_tcbnurmitbestand", resourceCulture);
            }
        }
        
        public static string _tcbnurmiteintrag {
            get {
                return ResourceManager.GetString("_tcbnurmiteintrag", resourceCulture);
            }
        }
        
        public static string _tcbnurmithinweisen {
            get {
                return ResourceManager.GetString("_tcbnurmithinweisen", resourceCulture);
            }
        }
        
        public static string _tcbnurnachfuellbare {
            get {
                return ResourceManager.GetString("_tcbnurnachfuellbare", resourceCulture);
            }
        }
        
        public static string _tcbnurnichtbearbeitete {
            get {
                return ResourceManager.GetString("_tcbnurnichtbearbeitete", resourceCulture);
            }
        }
        
        public static string _tcbnuroffene {
            get {
                return ResourceManager.GetString("_tcbnuroffene", resourceCulture);
            }
        }
        
        public static string _tcbnuroffenekommlis {
            get {
                return ResourceManager.GetString("_tcbnuroffenekommlis", resourceCulture);
            }
        }
        
        public static string _tcbnuronlineael {
            get {
                return ResourceManager.GetString("_tcbnuronlineael", resourceCulture);
            }
        }
        
        public static string _tcbnuronlinekat {
            get {
                return ResourceManager.GetString("_tcbnuronlinekat", resourceCulture);
            }
        }
        
        public static string _tcbnurpositionenmitrmanr {
            get {
                return ResourceManager.GetString("_tcbnurpositionenmitrmanr", resourceCulture);
            }
        }
        
        public static string _tcbnurposmitstatusvorb {
            get {
                return ResourceManager.GetString("_tcbnurposmitstatusvorb", resourceCulture);
            }
        }
        
        public static string _tcbnurposmitwers {
            get {
                return ResourceManager.GetString("_tcbnurposmitwers", resourceCulture);
            }
        }
        
        public static string _tcbnurpreisegespeichert {
            get {
                return ResourceManager.GetString("_tcbnurpreisegespeichert", resourceCulture);
            }
        }
        
        public static string _tcbnurschubladeoeffnen {
            get {
                return ResourceManager.GetString("_tcbnurschubladeoeffnen", resourceCulture);
            }
        }
        
        public static string _tcbnurseriennr {
            get {
                return ResourceManager.GetString("_tcbnurseriennr", resourceCulture);
            }
        }
        
        public static string _tcbnurstamm {
            get {
                return ResourceManager.GetString("_tcbnurstamm", resourceCulture);
            }
        }
        
        public static string _tcbnurstornierte {
            get {
                return ResourceManager.GetString("_tcbnurstornierte", resourceCulture);
            }
        }
        
        public static string _tcbnurstrsalden {
            get {
                return ResourceManager.GetString("_tcbnurstrsalden", resourceCulture);
            }
        }
        
        public static string _tcbnursummen {
            get {
                return ResourceManager.GetString("_tcbnursummen", resourceCulture);
            }
        }
        
        public static string _tcbnursummen2 {
            get {
                return ResourceManager.GetString("_tcbnursummen2", resourceCulture);
            }
        }
        
        public static string _tcbnurvkgs {
            get {
                return ResourceManager.GetString("_tcbnurvkgs", resourceCulture);
            }
        }
        
        public static string _tcbnurzusatz {
            get {
                return ResourceManager.GetString("_tcbnurzusatz", resourceCulture);
            }
        }
        
        public static string _tcbnusa {
            get {
                return ResourceManager.GetString("_tcbnusa", resourceCulture);
            }
        }
        
        public static string _tcbnuwa {
            get {
                return ResourceManager.GetString("_tcbnuwa", resourceCulture);
            }
        }
        
        public static string _tcbnuwm {
            get {
                return ResourceManager.GetString("_tcbnuwm", resourceCulture);
            }
        }
        
        public static string _tcboffene {
            get {
                return ResourceManager.GetString("_tcboffene", resourceCulture);
            }
        }
        
        public static string _tcbohne_preise {
            get {
                return ResourceManager.GetString("_tcbohne_preise", resourceCulture);
            }
        }
        
        public static string _tcbohne_preise2 {
            get {
                return ResourceManager.GetString("_tcbohne_preise2", resourceCulture);
            }
        }
        
        public static string _tcbohneabbildungen {
            get {
                return ResourceManager.GetString("_tcbohneabbildungen", resourceCulture);
            }
        }
        
        public static string _tcbohneausgedruckte {
            get {
                return ResourceManager.GetString("_tcbohneausgedruckte", resourceCulture);
            }
        }
        
        public static string _tcbohnebestand {
            get {
                return ResourceManager.GetString("_tcbohnebestand", resourceCulture);
            }
        }
        
        public static string _tcbohnebestandbestellt {
            get {
                return ResourceManager.GetString("_tcbohnebestandbestellt", resourceCulture);
            }
        }
        
        public static string _tcbohnedateianhang {
            get {
                return ResourceManager.GetString("_tcbohnedateianhang", resourceCulture);
            }
        }
        
        public static string _tcbohnedirektlieferung {
            get {
                return ResourceManager.GetString("_tcbohnedirektlieferung", resourceCulture);
            }
        }
        
        public static string _tcbohnedokumentegespeichert {
            get {
                return ResourceManager.GetString("_tcbohnedokumentegespeichert", resourceCulture);
            }
        }
        
        public static string _tcbohneemenein {
            get {
                return ResourceManager.GetString("_tcbohneemenein", resourceCulture);
            }
        }
        
        public static string _tcbohnefiktive {
            get {
                return ResourceManager.GetString("_tcbohnefiktive", resourceCulture);
            }
        }
        
        public static string _tcbohnekomp {
            get {
                return ResourceManager.GetString("_tcbohnekomp", resourceCulture);
            }
        }
        
        public static string _tcbohnekredkarte {
            get {
                return ResourceManager.GetString("_tcbohnekredkarte", resourceCulture);
            }
        }
        
        public static string _tcbohnelvbetrag {
            get {
                return ResourceManager.GetString("_tcbohnelvbetrag", resourceCulture);
            }
        }
        
        public static string _tcbohnemwst {
            get {
                return ResourceManager.GetString("_tcbohnemwst", resourceCulture);
            }
        }
        
        public static string _tcbohnenebenbuch {
            get {
                return ResourceManager.GetString("_tcbohnenebenbuch", resourceCulture);
            }
        }
        
        public static string _tcbohnepersalden {
            get {
                return ResourceManager.GetString("_tcbohnepersalden", resourceCulture);
            }
        }
        
        public static string _tcbohnepos {
            get {
                return ResourceManager.GetString("_tcbohnepos", resourceCulture);
            }
        }
        
        public static string _tcbohnepos_dr_exp {
            get {
                return ResourceManager.GetString("_tcbohnepos_dr_exp", resourceCulture);
            }
        }
        
        public static string _tcbohnerueckfrage {
            get {
                return ResourceManager.GetString("_tcbohnerueckfrage", resourceCulture);
            }
        }
        
        public static string _tcbohnestorno {
            get {
                return ResourceManager.GetString("_tcbohnestorno", resourceCulture);
            }
        }
        
        public static string _tcbohnesum {
            get {
                return ResourceManager.GetString("_tcbohnesum", resourceCulture);
            }
        }
        
        public static string _tcbohnesummen {
            get {
                return ResourceManager.GetString("_tcbohnesummen", resourceCulture);
            }
        }
        
        public static string _tcbohneumbuch {
            get {
                return ResourceManager.GetString("_tcbohneumbuch", resourceCulture);
            }
        }
        
        public static string _tcbohneumbuchen {
            get {
                return ResourceManager.GetString("_tcbohneumbuchen", resourceCulture);
            }
        }
        
        public static string _tcbohnewertausblenden {
            get {
                return ResourceManager.GetString("_tcbohnewertausblenden", resourceCulture);
            }
        }
        
        public static string _tcbop {
            get {
                return ResourceManager.GetString("_tcbop", resourceCulture);
            }
        }
        
        public static string _tcbopkeinkennwort {
            get {
                return ResourceManager.GetString("_tcbopkeinkennwort", resourceCulture);
            }
        }
        
        public static string _tcbopliste {
            get {
                return ResourceManager.GetString("_tcbopliste", resourceCulture);
            }
        }
        
        public static string _tcbopuebersicht {
            get {
                return ResourceManager.GetString("_tcbopuebersicht", resourceCulture);
            }
        }
        
        public static string _tcbopverrechnen {
            get {
                return ResourceManager.GetString("_tcbopverrechnen", resourceCulture);
            }
        }
        
        public static string _tcbpaket {
            get {
                return ResourceManager.GetString("_tcbpaket", resourceCulture);
            }
        }
        
        public static string _tcbpauschal {
            get {
                return ResourceManager.GetString("_tcbpauschal", resourceCulture);
            }
        }
        
        public static string _tcbpaymgespeichert {
            get {
                return ResourceManager.GetString("_tcbpaymgespeichert", resourceCulture);
            }
        }
        
        public static string _tcbpaypal {
            get {
                return ResourceManager.GetString("_tcbpaypal", resourceCulture);
            }
        }
        
        public static string _tcbpaypalm {
            get {
                return ResourceManager.GetString("_tcbpaypalm", resourceCulture);
            }
        }
        
        public static string _tcbpdfbeleg {
            get {
                return ResourceManager.GetString("_tcbpdfbeleg", resourceCulture);
            }
        }
        
        public static string _tcbperiode_ausserhalb {
            get {
                return ResourceManager.GetString("_tcbperiode_ausserhalb", resourceCulture);
            }
        }
        
        public static string _tcbpermanenteinventur {
            get {
                return ResourceManager.GetString("_tcbpermanenteinventur", resourceCulture);
            }
        }
        
        public static string _tcbpflichtig {
            get {
                return ResourceManager.GetString("_tcbpflichtig", resourceCulture);
            }
        }
        
        public static string _tcbposaen {
            get {
                return ResourceManager.GetString("_tcbposaen", resourceCulture);
            }
        }
        
        public static string _tcbposinrgsuchen {
            get {
                return ResourceManager.GetString("_tcbposinrgsuchen", resourceCulture);
            }
        }
        
        public static string _tcbposition {
            get {
                return ResourceManager.GetString("_tcbposition", resourceCulture);
            }
        }
        
        public static string _tcbpositionen {
            get {
                return ResourceManager.GetString("_tcbpositionen", resourceCulture);
            }
        }
        
        public static string _tcbpositionfrei {
            get {
                return ResourceManager.GetString("_tcbpositionfrei", resourceCulture);
            }
        }
        
        public static string _tcbpositionoben {
            get {
                return ResourceManager.GetString("_tcbpositionoben", resourceCulture);
            }
        }
        
        public static string _tcbpositionunten {
            get {
                return ResourceManager.GetString("_tcbpositionunten", resourceCulture);
            }
        }
        
        public static string _tcbposloe {
            get {
                return ResourceManager.GetString("_tcbposloe", resourceCulture);
            }
        }
        
        public static string _tcbposstamm {
            get {
                return ResourceManager.GetString("_tcbposstamm", resourceCulture);
            }
        }
        
        public static string _tcbposzust {
            get {
                return ResourceManager.GetString("_tcbposzust", resourceCulture);
            }
        }
        
        public static string _tcbprbe {
            get {
                return ResourceManager.GetString("_tcbprbe", resourceCulture);
            }
        }
        
        public static string _tcbprbl {
            get {
                return ResourceManager.GetString("_tcbprbl", resourceCulture);
            }
        }
        
        public static string _tcbprdi {
            get {
                return ResourceManager.GetString("_tcbprdi", resourceCulture);
            }
        }
        
        public static string _tcbpreisliste {
            get {
                return ResourceManager.GetString("_tcbpreisliste", resourceCulture);
            }
        }
        
        public static string _tcbpresseartikel {
            get {
                return ResourceManager.GetString("_tcbpresseartikel", resourceCulture);
            }
        }
        
        public static string _tcbpreview {
            get {
                return ResourceManager.GetString("_tcbpreview", resourceCulture);
            }
        }
        
        public static string _tcbprin {
            get {
                return ResourceManager.GetString("_tcbprin", resourceCulture);
            }
        }
        
        public static string _tcbprio {
            get {
                return ResourceManager.GetString("_tcbprio", resourceCulture);
            }
        }
        
        public static string _tcbprla {
            get {
                return ResourceManager.GetString("_tcbprla", resourceCulture);
            }
        }
        
        public static string _tcbprnr {
            get {
                return ResourceManager.GetString("_tcbprnr", resourceCulture);
            }
        }
        
        public static string _tcbprokunde {
            get {
                return ResourceManager.GetString("_tcbprokunde", resourceCulture);
            }
        }
        
        public static string _tcbprovbea {
            get {
                return ResourceManager.GetString("_tcbprovbea", resourceCulture);
            }
        }
        
        public static string _tcbprovfir {
            get {
                return ResourceManager.GetString("_tcbprovfir", resourceCulture);
            }
        }
        
        public static string _tcbprovgru {
            get {
                return ResourceManager.GetString("_tcbprovgru", resourceCulture);
            }
        }
        
        public static string _tcbprovgru2 {
            get {
                return ResourceManager.GetString("_tcbprovgru2", resourceCulture);
            }
        }
        
        public static string _tcbprovpm {
            get {
                return ResourceManager.GetString("_tcbprovpm", resourceCulture);
            }
        }
        
        public static string _tcbprovsonderkomp {
            get {
                return ResourceManager.GetString("_tcbprovsonderkomp", resourceCulture);
            }
        }
        
        public static string _tcbprozentual {
            get {
                return ResourceManager.GetString("_tcbprozentual", resourceCulture);
            }
        }
        
        public static string _tcbprozentuale_anzeige {
            get {
                return ResourceManager.GetString("_tcbprozentuale_anzeige", resourceCulture);
            }
        }
        
        public static string _tcbprozwiestand {
            get {
                return ResourceManager.GetString("_tcbprozwiestand", resourceCulture);
            }
        }
        
        public static string _tcbpruefen {
            get {
                return ResourceManager.GetString("_tcbpruefen", resourceCulture);
            }
        }
        
        public static string _tcbquartalsweise {
            get {
                return ResourceManager.GetString("_tcbquartalsweise", resourceCulture);
            }
        }
        
        public static string _tcbquelle {
            get {
                return ResourceManager.GetString("_tcbquelle", resourceCulture);
            }
        }
        
        public static string _tcbrabattdrucken {
            get {
                return ResourceManager.GetString("_tcbrabattdrucken", resourceCulture);
            }
        }
        
        public static string _tcbrasteranz {
            get {
                return ResourceManager.GetString("_tcbrasteranz", resourceCulture);
            }
        }
        
        public static string _tcbrechanschrift {
            get {
                return ResourceManager.GetString("_tcbrechanschrift", resourceCulture);
            }
        }
        
        public static string _tcbrechlieferanschrift {
            get {
                return ResourceManager.GetString("_tcbrechlieferanschrift", resourceCulture);
            }
        }
        
        public static string _tcbrechnung {
            get {
                return ResourceManager.GetString("_tcbrechnung", resourceCulture);
            }
        }
        
        public static string _tcbrechtabteilung {
            get {
                return ResourceManager.GetString("_tcbrechtabteilung", resourceCulture);
            }
        }
        
        public static string _tcbrechts {
            get {
                return ResourceManager.GetString("_tcbrechts", resourceCulture);
            }
        }
        
        public static string _tcbreorgalle {
            get {
                return ResourceManager.GetString("_tcbreorgalle", resourceCulture);
            }
        }
        
        public static string _tcbreorgbeweg {
            get {
                return ResourceManager.GetString("_tcbreorgbeweg", resourceCulture);
            }
        }
        
        public static string _tcbreparanschrift {
            get {
                return ResourceManager.GetString("_tcbreparanschrift", resourceCulture);
            }
        }
        
        public static string _tcbreparaturartikel {
            get {
                return ResourceManager.GetString("_tcbreparaturartikel", resourceCulture);
            }
        }
        
        public static string _tcbreparatureingang {
            get {
                return ResourceManager.GetString("_tcbreparatureingang", resourceCulture);
            }
        }
        
        public static string _tcbrestgsspeichern {
            get {
                return ResourceManager.GetString("_tcbrestgsspeichern", resourceCulture);
            }
        }
        
        public static string _tcbrg_gr_ausleich {
            get {
                return ResourceManager.GetString("_tcbrg_gr_ausleich", resourceCulture);
            }
        }
        
        public static string _tcbrggs {
            get {
                return ResourceManager.GetString("_tcbrggs", resourceCulture);
            }
        }
        
        public static string _tcbrggsalle {
            get {
                return ResourceManager.GetString("_tcbrggsalle", resourceCulture);
            }
        }
        
        public static string _tcbrggse {
            get {
                return ResourceManager.GetString("_tcbrggse", resourceCulture);
            }
        }
        
        public static string _tcbrggsop {
            get {
                return ResourceManager.GetString("_tcbrggsop", resourceCulture);
            }
        }
        
        public static string _tcbrgoffen {
            get {
                return ResourceManager.GetString("_tcbrgoffen", resourceCulture);
            }
        }
        
        public static string _tcbrueckgabemoeglich {
            get {
                return ResourceManager.GetString("_tcbrueckgabemoeglich", resourceCulture);
            }
        }
        
        public static string _tcbrueckgaberecht {
            get {
                return ResourceManager.GetString("_tcbrueckgaberecht", resourceCulture);
            }
        }
        
        public static string _tcbrueckholservice {
            get {
                return ResourceManager.GetString("_tcbrueckholservice", resourceCulture);
            }
        }
        
        public static string _tcbrueckliefanschrift {
            get {
                return ResourceManager.GetString("_tcbrueckliefanschrift", resourceCulture);
            }
        }
        
        public static string _tcbrueckverghspanne {
            get {
                return ResourceManager.GetString("_tcbrueckverghspanne", resourceCulture);
            }
        }
        
        public static string _tcbrundenab {
            get {
                return ResourceManager.GetString("_tcbrundenab", resourceCulture);
            }
        }
        
        public static string _tcbrundenauf {
            get {
                return ResourceManager.GetString("_tcbrundenauf", resourceCulture);
            }
        }
        
        public static string _tcbrundenbrutto {
            get {
                return ResourceManager.GetString("_tcbrundenbrutto", resourceCulture);
            }
        }
        
        public static string _tcbrundenkein {
            get {
                return ResourceManager.GetString("_tcbrundenkein", resourceCulture);
            }
        }
        
        public static string _tcbrundennetto {
            get {
                return ResourceManager.GetString("_tcbrundennetto", resourceCulture);
            }
        }
        
        public static string _tcbrundennorm {
            get {
                return ResourceManager.GetString("_tcbrundennorm", resourceCulture);
            }
        }
        
        public static string _tcbsachkonten {
            get {
                return ResourceManager.GetString("_tcbsachkonten", resourceCulture);
            }
        }
        
        public static string _tcbsachkonten_anzeigen {
            get {
                return ResourceManager.GetString("_tcbsachkonten_anzeigen", resourceCulture);
            }
        }
        
        public static string _tcbsachkontenbanken {
            get {
                return ResourceManager.GetString("_tcbsachkontenbanken", resourceCulture);
            }
        }
        
        public static string _tcbsadrucken {
            get {
                return ResourceManager.GetString("_tcbsadrucken", resourceCulture);
            }
        }
        
        public static string _tcbsaldonullausblenden {
            get {
                return ResourceManager.GetString("_tcbsaldonullausblenden", resourceCulture);
            }
        }
        
        public static string _tcbsaldper {
            get {
                return ResourceManager.GetString("_tcbsaldper", resourceCulture);
            }
        }
        
        public static string _tcbsammelauftrag {
            get {
                return ResourceManager.GetString("_tcbsammelauftrag", resourceCulture);
            }
        }
        
        public static string _tcbsammelbeleg {
            get {
                return ResourceManager.GetString("_tcbsammelbeleg", resourceCulture);
            }
        }
        
        public static string _tcbsammeln {
            get {
                return ResourceManager.GetString("_tcbsammeln", resourceCulture);
            }
        }
        
        public static string _tcbscheck {
            get {
                return ResourceManager.GetString("_tcbscheck", resourceCulture);
            }
        }
        
        public static string _tcbscheckeinreicher {
            get {
                return ResourceManager.GetString("_tcbscheckeinreicher", resourceCulture);
            }
        }
        
        public static string _tcbseitealle {
            get {
                return ResourceManager.GetString("_tcbseitealle", resourceCulture);
            }
        }
        
        public static string _tcbseiteerste {
            get {
                return ResourceManager.GetString("_tcbseiteerste", resourceCulture);
            }
        }
        
        public static string _tcbseiteletzte {
            get {
                return ResourceManager.GetString("_tcbseiteletzte", resourceCulture);
            }
        }
        
        public static string _tcbseiteletztepos {
            get {
                return ResourceManager.GetString("_tcbseiteletztepos", resourceCulture);
            }
        }
        
        public static string _tcbseitenichterste {
            get {
                return ResourceManager.GetString("_tcbseitenichterste", resourceCulture);
            }
        }
        
        public static string _tcbseitenichtletzte {
            get {
                return ResourceManager.GetString("_tcbseitenichtletzte", resourceCulture);
            }
        }
        
        public static string _tcbseitletztemstart {
            get {
                return ResourceManager.GetString("_tcbseitletztemstart", resourceCulture);
            }
        }
        
        public static string _tcbsepa {
            get {
                return ResourceManager.GetString("_tcbsepa", resourceCulture);
            }
        }
        
        public static string _tcbsepa1 {
            get {
                return ResourceManager.GetString("_tcbsepa1", resourceCulture);
            }
        }
        
        public static string _tcbseriennummer {
            get {
                return ResourceManager.GetString("_tcbseriennummer", resourceCulture);
            }
        }
        
        public static string _tcbserlager {
            get {
                return ResourceManager.GetString("_tcbserlager", resourceCulture);
            }
        }
        
        public static string _tcbserlager2 {
            get {
                return ResourceManager.GetString("_tcbserlager2", resourceCulture);
            }
        }
        
        public static string _tcbservanschrift {
            get {
                return ResourceManager.GetString("_tcbservanschrift", resourceCulture);
            }
        }
        
        public static string _tcbservice {
            get {
                return ResourceManager.GetString("_tcbservice", resourceCulture);
            }
        }
    }
}
