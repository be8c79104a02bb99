namespace dnI18n.Properties {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class Resources {

        public static string _tpballemarkieren2 {
            get {
                return ResourceManager.GetString("_tpballemarkieren2", resourceCulture);
            }
        }

        public static string _tpballemarkieren3 {
            get {
                return ResourceManager.GetString("_tpballemarkieren3", resourceCulture);
            }
        }

        public static string _tpballepaketemarkieren {
            get {
                return ResourceManager.GetString("_tpballepaketemarkieren", resourceCulture);
            }
        }

        public static string _tpballeposmarkieren {
            get {
                return ResourceManager.GetString("_tpballeposmarkieren", resourceCulture);
            }
        }

        public static string _tpballesloeschen {
            get {
                return ResourceManager.GetString("_tpballesloeschen", resourceCulture);
            }
        }

        public static string _tpballestammdaten {
            get {
                return ResourceManager.GetString("_tpballestammdaten", resourceCulture);
            }
        }

        public static string _tpballezeilendemark {
            get {
                return ResourceManager.GetString("_tpballezeilendemark", resourceCulture);
            }
        }

        public static string _tpballezeilendemarkieren {
            get {
                return ResourceManager.GetString("_tpballezeilendemarkieren", resourceCulture);
            }
        }

        public static string _tpballezeilenmark {
            get {
                return ResourceManager.GetString("_tpballezeilenmark", resourceCulture);
            }
        }

        public static string _tpballezeilenmarkieren {
            get {
                return ResourceManager.GetString("_tpballezeilenmarkieren", resourceCulture);
            }
        }

        public static string _tpballgemein {
            get {
                return ResourceManager.GetString("_tpballgemein", resourceCulture);
            }
        }

        public static string _tpballgemeines {
            get {
                return ResourceManager.GetString("_tpballgemeines", resourceCulture);
            }
        }

        public static string _tpbalsdateispeichern {
            get {
                return ResourceManager.GetString("_tpbalsdateispeichern", resourceCulture);
            }
        }

        public static string _tpbaltkompdat {
            get {
                return ResourceManager.GetString("_tpbaltkompdat", resourceCulture);
            }
        }

        public static string _tpbampel {
            get {
                return ResourceManager.GetString("_tpbampel", resourceCulture);
            }
        }

        public static string _tpbanalle {
            get {
                return ResourceManager.GetString("_tpbanalle", resourceCulture);
            }
        }

        public static string _tpbanauswahl {
            get {
                return ResourceManager.GetString("_tpbanauswahl", resourceCulture);
            }
        }

        public static string _tpbanfordern {
            get {
                return ResourceManager.GetString("_tpbanfordern", resourceCulture);
            }
        }

        public static string _tpbanfordern2 {
            get {
                return ResourceManager.GetString("_tpbanfordern2", resourceCulture);
            }
        }

        public static string _tpbanfordern3 {
            get {
                return ResourceManager.GetString("_tpbanfordern3", resourceCulture);
            }
        }

        public static string _tpbanforderninland {
            get {
                return ResourceManager.GetString("_tpbanforderninland", resourceCulture);
            }
        }

        public static string _tpbanforderninternationala {
            get {
                return ResourceManager.GetString("_tpbanforderninternationala", resourceCulture);
            }
        }

        public static string _tpbangebote {
            get {
                return ResourceManager.GetString("_tpbangebote", resourceCulture);
            }
        }

        public static string _tpbangloeschen {
            get {
                return ResourceManager.GetString("_tpbangloeschen", resourceCulture);
            }
        }

        public static string _tpbangspeichern {
            get {
                return ResourceManager.GetString("_tpbangspeichern", resourceCulture);
            }
        }

        public static string _tpbanlkonto {
            get {
                return ResourceManager.GetString("_tpbanlkonto", resourceCulture);
            }
        }

        public static string _tpbanlogistik {
            get {
                return ResourceManager.GetString("_tpbanlogistik", resourceCulture);
            }
        }

        public static string _tpbanrufen {
            get {
                return ResourceManager.GetString("_tpbanrufen", resourceCulture);
            }
        }

        public static string _tpbanschriften {
            get {
                return ResourceManager.GetString("_tpbanschriften", resourceCulture);
            }
        }

        public static string _tpbansprech {
            get {
                return ResourceManager.GetString("_tpbansprech", resourceCulture);
            }
        }

        public static string _tpbansprerste {
            get {
                return ResourceManager.GetString("_tpbansprerste", resourceCulture);
            }
        }

        public static string _tpbantworten {
            get {
                return ResourceManager.GetString("_tpbantworten", resourceCulture);
            }
        }

        public static string _tpbanz1 {
            get {
                return ResourceManager.GetString("_tpbanz1", resourceCulture);
            }
        }

        public static string _tpbanz2 {
            get {
                return ResourceManager.GetString("_tpbanz2", resourceCulture);
            }
        }

        public static string _tpbanzeigeaktualisieren {
            get {
                return ResourceManager.GetString("_tpbanzeigeaktualisieren", resourceCulture);
            }
        }

        public static string _tpbanzeigen {
            get {
                return ResourceManager.GetString("_tpbanzeigen", resourceCulture);
            }
        }

        public static string _tpbanzeigenberecht {
            get {
                return ResourceManager.GetString("_tpbanzeigenberecht", resourceCulture);
            }
        }

        public static string _tpbanzeigenzuord {
            get {
                return ResourceManager.GetString("_tpbanzeigenzuord", resourceCulture);
            }
        }

        public static string _tpbapperstellen {
            get {
                return ResourceManager.GetString("_tpbapperstellen", resourceCulture);
            }
        }

        public static string _tpbarbeitsplatz {
            get {
                return ResourceManager.GetString("_tpbarbeitsplatz", resourceCulture);
            }
        }

        public static string _tpbarchiv {
            get {
                return ResourceManager.GetString("_tpbarchiv", resourceCulture);
            }
        }

        public static string _tpbarchivieren {
            get {
                return ResourceManager.GetString("_tpbarchivieren", resourceCulture);
            }
        }

        public static string _tpbartikel {
            get {
                return ResourceManager.GetString("_tpbartikel", resourceCulture);
            }
        }

        public static string _tpbartikel2 {
            get {
                return ResourceManager.GetString("_tpbartikel2", resourceCulture);
            }
        }

        public static string _tpbartikelhinzufuegen {
            get {
                return ResourceManager.GetString("_tpbartikelhinzufuegen", resourceCulture);
            }
        }

        public static string _tpbartikelloeschen {
            get {
                return ResourceManager.GetString("_tpbartikelloeschen", resourceCulture);
            }
        }

        public static string _tpbartikelneuzuordnen {
            get {
                return ResourceManager.GetString("_tpbartikelneuzuordnen", resourceCulture);
            }
        }

        public static string _tpbartikelsd {
            get {
                return ResourceManager.GetString("_tpbartikelsd", resourceCulture);
            }
        }

        public static string _tpbartikelzuordnen {
            get {
                return ResourceManager.GetString("_tpbartikelzuordnen", resourceCulture);
            }
        }

        public static string _tpbartitscopefelder {
            get {
                return ResourceManager.GetString("_tpbartitscopefelder", resourceCulture);
            }
        }

        public static string _tpbartlief {
            get {
                return ResourceManager.GetString("_tpbartlief", resourceCulture);
            }
        }

        public static string _tpbaufabvorhanden {
            get {
                return ResourceManager.GetString("_tpbaufabvorhanden", resourceCulture);
            }
        }

        public static string _tpbaufabwerten {
            get {
                return ResourceManager.GetString("_tpbaufabwerten", resourceCulture);
            }
        }

        public static string _tpbaufgabe {
            get {
                return ResourceManager.GetString("_tpbaufgabe", resourceCulture);
            }
        }

        public static string _tpbaufloesen {
            get {
                return ResourceManager.GetString("_tpbaufloesen", resourceCulture);
            }
        }

        public static string _tpbaufloesenaus {
            get {
                return ResourceManager.GetString("_tpbaufloesenaus", resourceCulture);
            }
        }

        public static string _tpbauftraegemarkieren {
            get {
                return ResourceManager.GetString("_tpbauftraegemarkieren", resourceCulture);
            }
        }

        public static string _tpbauftraegewaehlen {
            get {
                return ResourceManager.GetString("_tpbauftraegewaehlen", resourceCulture);
            }
        }

        public static string _tpbauftragauswaehlen {
            get {
                return ResourceManager.GetString("_tpbauftragauswaehlen", resourceCulture);
            }
        }

        public static string _tpbauftragfertig {
            get {
                return ResourceManager.GetString("_tpbauftragfertig", resourceCulture);
            }
        }

        public static string _tpbauftragsb {
            get {
                return ResourceManager.GetString("_tpbauftragsb", resourceCulture);
            }
        }

        public static string _tpbausbau {
            get {
                return ResourceManager.GetString("_tpbausbau", resourceCulture);
            }
        }

        public static string _tpbausbestellung {
            get {
                return ResourceManager.GetString("_tpbausbestellung", resourceCulture);
            }
        }

        public static string _tpbausdrucke {
            get {
                return ResourceManager.GetString("_tpbausdrucke", resourceCulture);
            }
        }

        public static string _tpbausfuehren {
            get {
                return ResourceManager.GetString("_tpbausfuehren", resourceCulture);
            }
        }

        public static string _tpbausgabe {
            get {
                return ResourceManager.GetString("_tpbausgabe", resourceCulture);
            }
        }

        public static string _tpbausgewaehlte {
            get {
                return ResourceManager.GetString("_tpbausgewaehlte", resourceCulture);
            }
        }

        public static string _tpbausgleich {
            get {
                return ResourceManager.GetString("_tpbausgleich", resourceCulture);
            }
        }

        public static string _tpbauskdversandanschrift {
            get {
                return ResourceManager.GetString("_tpbauskdversandanschrift", resourceCulture);
            }
        }

        public static string _tpbauslagen {
            get {
                return ResourceManager.GetString("_tpbauslagen", resourceCulture);
            }
        }

        public static string _tpbauslagern {
            get {
                return ResourceManager.GetString("_tpbauslagern", resourceCulture);
            }
        }

        public static string _tpbausliste {
            get {
                return ResourceManager.GetString("_tpbausliste", resourceCulture);
            }
        }

        public static string _tpbausschneiden {
            get {
                return ResourceManager.GetString("_tpbausschneiden", resourceCulture);
            }
        }

        public static string _tpbausschneiden2 {
            get {
                return ResourceManager.GetString("_tpbausschneiden2", resourceCulture);
            }
        }

        public static string _tpbausschuet {
            get {
                return ResourceManager.GetString("_tpbausschuet", resourceCulture);
            }
        }

        public static string _tpbausversandanschrift {
            get {
                return ResourceManager.GetString("_tpbausversandanschrift", resourceCulture);
            }
        }

        public static string _tpbauswahl {
            get {
                return ResourceManager.GetString("_tpbauswahl", resourceCulture);
            }
        }

        public static string _tpbauswarentypisier {
            get {
                return ResourceManager.GetString("_tpbauswarentypisier", resourceCulture);
            }
        }

        public static string _tpbautomatik {
            get {
                return ResourceManager.GetString("_tpbautomatik", resourceCulture);
            }
        }

        public static string _tpbautomatik2 {
            get {
                return ResourceManager.GetString("_tpbautomatik2", resourceCulture);
            }
        }

        public static string _tpbautomatisch {
            get {
                return ResourceManager.GetString("_tpbautomatisch", resourceCulture);
            }
        }

        public static string _tpbautomatisch1 {
            get {
                return ResourceManager.GetString("_tpbautomatisch1", resourceCulture);
            }
        }

        public static string _tpbbanken {
            get {
                return ResourceManager.GetString("_tpbbanken", resourceCulture);
            }
        }

        public static string _tpbbdf {
            get {
                return ResourceManager.GetString("_tpbbdf", resourceCulture);
            }
        }

        public static string _tpbbearb {
            get {
                return ResourceManager.GetString("_tpbbearb", resourceCulture);
            }
        }

        public static string _tpbbearbeiten {
            get {
                return ResourceManager.GetString("_tpbbearbeiten", resourceCulture);
            }
        }

        public static string _tpbbearbkurz1 {
            get {
                return ResourceManager.GetString("_tpbbearbkurz1", resourceCulture);
            }
        }

        public static string _tpbbearbkurz2 {
            get {
                return ResourceManager.GetString("_tpbbearbkurz2", resourceCulture);
            }
        }

        public static string _tpbbebeenden {
            get {
                return ResourceManager.GetString("_tpbbebeenden", resourceCulture);
            }
        }

        public static string _tpbbebelegdrucken {
            get {
                return ResourceManager.GetString("_tpbbebelegdrucken", resourceCulture);
            }
        }

        public static string _tpbbebelegemail {
            get {
                return ResourceManager.GetString("_tpbbebelegemail", resourceCulture);
            }
        }

        public static string _tpbbebelegesuchen {
            get {
                return ResourceManager.GetString("_tpbbebelegesuchen", resourceCulture);
            }
        }

        public static string _tpbbebelegfaxen {
            get {
                return ResourceManager.GetString("_tpbbebelegfaxen", resourceCulture);
            }
        }

        public static string _tpbbebelegspeichern {
            get {
                return ResourceManager.GetString("_tpbbebelegspeichern", resourceCulture);
            }
        }

        public static string _tpbbedarf {
            get {
                return ResourceManager.GetString("_tpbbedarf", resourceCulture);
            }
        }

        public static string _tpbbedarf2 {
            get {
                return ResourceManager.GetString("_tpbbedarf2", resourceCulture);
            }
        }

        public static string _tpbbedarfsliste {
            get {
                return ResourceManager.GetString("_tpbbedarfsliste", resourceCulture);
            }
        }

        public static string _tpbbedarfsliste2 {
            get {
                return ResourceManager.GetString("_tpbbedarfsliste2", resourceCulture);
            }
        }

        public static string _tpbbeenden {
            get {
                return ResourceManager.GetString("_tpbbeenden", resourceCulture);
            }
        }

        public static string _tpbbegespbelege {
            get {
                return ResourceManager.GetString("_tpbbegespbelege", resourceCulture);
            }
        }

        public static string _tpbbegldrucken {
            get {
                return ResourceManager.GetString("_tpbbegldrucken", resourceCulture);
            }
        }

        public static string _tpbbegleitschein {
            get {
                return ResourceManager.GetString("_tpbbegleitschein", resourceCulture);
            }
        }

        public static string _tpbbegleitscheine {
            get {
                return ResourceManager.GetString("_tpbbegleitscheine", resourceCulture);
            }
        }

        public static string _tpbbehilfe {
            get {
                return ResourceManager.GetString("_tpbbehilfe", resourceCulture);
            }
        }

        public static string _tpbbeiraete {
            get {
                return ResourceManager.GetString("_tpbbeiraete", resourceCulture);
            }
        }

        public static string _tpbbeitscope {
            get {
                return ResourceManager.GetString("_tpbbeitscope", resourceCulture);
            }
        }

        public static string _tpbbekundeneu {
            get {
                return ResourceManager.GetString("_tpbbekundeneu", resourceCulture);
            }
        }

        public static string _tpbbekundewaehlen {
            get {
                return ResourceManager.GetString("_tpbbekundewaehlen", resourceCulture);
            }
        }

        public static string _tpbbelanz {
            get {
                return ResourceManager.GetString("_tpbbelanz", resourceCulture);
            }
        }

        public static string _tpbbelanz2 {
            get {
                return ResourceManager.GetString("_tpbbelanz2", resourceCulture);
            }
        }

        public static string _tpbbelastungsanzeige {
            get {
                return ResourceManager.GetString("_tpbbelastungsanzeige", resourceCulture);
            }
        }

        public static string _tpbbeleg {
            get {
                return ResourceManager.GetString("_tpbbeleg", resourceCulture);
            }
        }

        public static string _tpbbelegarten {
            get {
                return ResourceManager.GetString("_tpbbelegarten", resourceCulture);
            }
        }

        public static string _tpbbelegdruck {
            get {
                return ResourceManager.GetString("_tpbbelegdruck", resourceCulture);
            }
        }

        public static string _tpbbelege {
            get {
                return ResourceManager.GetString("_tpbbelege", resourceCulture);
            }
        }

        public static string _tpbbelegesuchen {
            get {
                return ResourceManager.GetString("_tpbbelegesuchen", resourceCulture);
            }
        }

        public static string _tpbbeleguebernehmen {
            get {
                return ResourceManager.GetString("_tpbbeleguebernehmen", resourceCulture);
            }
        }

        public static string _tpbbelegversionwiederherstellen {
            get {
                return ResourceManager.GetString("_tpbbelegversionwiederherstellen", resourceCulture);
            }
        }

        public static string _tpbbeliefneu {
            get {
                return ResourceManager.GetString("_tpbbeliefneu", resourceCulture);
            }
        }

        public static string _tpbbeliefwaehlen {
            get {
                return ResourceManager.GetString("_tpbbeliefwaehlen", resourceCulture);
            }
        }

        public static string _tpbbelkalk {
            get {
                return ResourceManager.GetString("_tpbbelkalk", resourceCulture);
            }
        }

        public static string _tpbbelwebest {
            get {
                return ResourceManager.GetString("_tpbbelwebest", resourceCulture);
            }
        }

        public static string _tpbbelzuwe {
            get {
                return ResourceManager.GetString("_tpbbelzuwe", resourceCulture);
            }
        }

        public static string _tpbbenfel {
            get {
                return ResourceManager.GetString("_tpbbenfel", resourceCulture);
            }
        }

        public static string _tpbbenutzer {
            get {
                return ResourceManager.GetString("_tpbbenutzer", resourceCulture);
            }
        }

        public static string _tpbbenutzeraendern {
            get {
                return ResourceManager.GetString("_tpbbenutzeraendern", resourceCulture);
            }
        }

        public static string _tpbbenutzerdefiniertefelder {
            get {
                return ResourceManager.GetString("_tpbbenutzerdefiniertefelder", resourceCulture);
            }
        }

        public static string _tpbbenutzerentfernen {
            get {
                return ResourceManager.GetString("_tpbbenutzerentfernen", resourceCulture);
            }
        }

        public static string _tpbbenutzerkopieren {
            get {
                return ResourceManager.GetString("_tpbbenutzerkopieren", resourceCulture);
            }
        }

        public static string _tpbbenutzerneu {
            get {
                return ResourceManager.GetString("_tpbbenutzerneu", resourceCulture);
            }
        }

        public static string _tpbbenutzerwiederherstellen {
            get {
                return ResourceManager.GetString("_tpbbenutzerwiederherstellen", resourceCulture);
            }
        }

        public static string _tpbberechnen {
            get {
                return ResourceManager.GetString("_tpbberechnen", resourceCulture);
            }
        }

        public static string _tpbberechtigbenutzwaehlen {
            get {
                return ResourceManager.GetString("_tpbberechtigbenutzwaehlen", resourceCulture);
            }
        }

        public static string _tpbberechtigungen {
            get {
                return ResourceManager.GetString("_tpbberechtigungen", resourceCulture);
            }
        }

        public static string _tpbberechtigungenfinance {
            get {
                return ResourceManager.GetString("_tpbberechtigungenfinance", resourceCulture);
            }
        }

        public static string _tpbberechtigungenwws {
            get {
                return ResourceManager.GetString("_tpbberechtigungenwws", resourceCulture);
            }
        }

        public static string _tpbbeschreibung {
            get {
                return ResourceManager.GetString("_tpbbeschreibung", resourceCulture);
            }
        }

        public static string _tpbbeseriennummer {
            get {
                return ResourceManager.GetString("_tpbbeseriennummer", resourceCulture);
            }
        }

        public static string _tpbbesicherung {
            get {
                return ResourceManager.GetString("_tpbbesicherung", resourceCulture);
            }
        }

        public static string _tpbbestaende {
            get {
                return ResourceManager.GetString("_tpbbestaende", resourceCulture);
            }
        }

        public static string _tpbbestaetigen {
            get {
                return ResourceManager.GetString("_tpbbestaetigen", resourceCulture);
            }
        }

        public static string _tpbbestammdaten {
            get {
                return ResourceManager.GetString("_tpbbestammdaten", resourceCulture);
            }
        }

        public static string _tpbbestellungen {
            get {
                return ResourceManager.GetString("_tpbbestellungen", resourceCulture);
            }
        }

        public static string _tpbbestellungenspeichern {
            get {
                return ResourceManager.GetString("_tpbbestellungenspeichern", resourceCulture);
            }
        }

        public static string _tpbbetrag {
            get {
                return ResourceManager.GetString("_tpbbetrag", resourceCulture);
            }
        }

        public static string _tpbbevorzugterlieferant {
            get {
                return ResourceManager.GetString("_tpbbevorzugterlieferant", resourceCulture);
            }
        }

        public static string _tpbbewe {
            get {
                return ResourceManager.GetString("_tpbbewe", resourceCulture);
            }
        }

        public static string _tpbbewe2 {
            get {
                return ResourceManager.GetString("_tpbbewe2", resourceCulture);
            }
        }

        public static string _tpbbewegungen {
            get {
                return ResourceManager.GetString("_tpbbewegungen", resourceCulture);
            }
        }

        public static string _tpbbezugnahme {
            get {
                return ResourceManager.GetString("_tpbbezugnahme", resourceCulture);
            }
        }

        public static string _tpbbezugnahmetexte {
            get {
                return ResourceManager.GetString("_tpbbezugnahmetexte", resourceCulture);
            }
        }

        public static string _tpbbezugsdaten {
            get {
                return ResourceManager.GetString("_tpbbezugsdaten", resourceCulture);
            }
        }

        public static string _tpbbezugsdaten2 {
            get {
                return ResourceManager.GetString("_tpbbezugsdaten2", resourceCulture);
            }
        }

        public static string _tpbbfkundensd2 {
            get {
                return ResourceManager.GetString("_tpbbfkundensd2", resourceCulture);
            }
        }

        public static string _tpbbfwerkstatt {
            get {
                return ResourceManager.GetString("_tpbbfwerkstatt", resourceCulture);
            }
        }

        public static string _tpbbilddaten {
            get {
                return ResourceManager.GetString("_tpbbilddaten", resourceCulture);
            }
        }

        public static string _tpbbmp {
            get {
                return ResourceManager.GetString("_tpbbmp", resourceCulture);
            }
        }

        public static string _tpbbonusprogramm {
            get {
                return ResourceManager.GetString("_tpbbonusprogramm", resourceCulture);
            }
        }

        public static string _tpbbonusprogrammverwalten {
            get {
                return ResourceManager.GetString("_tpbbonusprogrammverwalten", resourceCulture);
            }
        }

        public static string _tpbbruttoaendern {
            get {
                return ResourceManager.GetString("_tpbbruttoaendern", resourceCulture);
            }
        }

        public static string _tpbbuchen {
            get {
                return ResourceManager.GetString("_tpbbuchen", resourceCulture);
            }
        }

        public static string _tpbbuchen2 {
            get {
                return ResourceManager.GetString("_tpbbuchen2", resourceCulture);
            }
        }

        public static string _tpbbuchhalt1 {
            get {
                return ResourceManager.GetString("_tpbbuchhalt1", resourceCulture);
            }
        }

        public static string _tpbbuchhalt2 {
            get {
                return ResourceManager.GetString("_tpbbuchhalt2", resourceCulture);
            }
        }

        public static string _tpbbuchhaltung {
            get {
                return ResourceManager.GetString("_tpbbuchhaltung", resourceCulture);
            }
        }

        public static string _tpbbuchueber {
            get {
                return ResourceManager.GetString("_tpbbuchueber", resourceCulture);
            }
        }

        public static string _tpbbuchunganzeigen {
            get {
                return ResourceManager.GetString("_tpbbuchunganzeigen", resourceCulture);
            }
        }

        public static string _tpbbuchungen {
            get {
                return ResourceManager.GetString("_tpbbuchungen", resourceCulture);
            }
        }

        public static string _tpbbuchungen2 {
            get {
                return ResourceManager.GetString("_tpbbuchungen2", resourceCulture);
            }
        }

        public static string _tpbbuchungserfassung {
            get {
                return ResourceManager.GetString("_tpbbuchungserfassung", resourceCulture);
            }
        }

        public static string _tpbcheflist_umsatzkaldet {
            get {
                return ResourceManager.GetString("_tpbcheflist_umsatzkaldet", resourceCulture);
            }
        }

        public static string _tpbcheflist_umsatzmonat {
            get {
                return ResourceManager.GetString("_tpbcheflist_umsatzmonat", resourceCulture);
            }
        }

        public static string _tpbcopkatrefresh {
            get {
                return ResourceManager.GetString("_tpbcopkatrefresh", resourceCulture);
            }
        }

        public static string _tpbcopy {
            get {
                return ResourceManager.GetString("_tpbcopy", resourceCulture);
            }
        }

        public static string _tpbcopy2 {
            get {
                return ResourceManager.GetString("_tpbcopy2", resourceCulture);
            }
        }

        public static string _tpbcopygutschr {
            get {
                return ResourceManager.GetString("_tpbcopygutschr", resourceCulture);
            }
        }

        public static string _tpbcrm {
            get {
                return ResourceManager.GetString("_tpbcrm", resourceCulture);
            }
        }

        public static string _tpbcsstammdat {
            get {
                return ResourceManager.GetString("_tpbcsstammdat", resourceCulture);
            }
        }

        public static string _tpbdarlehensnehmer {
            get {
                return ResourceManager.GetString("_tpbdarlehensnehmer", resourceCulture);
            }
        }

        public static string _tpbdatei {
            get {
                return ResourceManager.GetString("_tpbdatei", resourceCulture);
            }
        }

        public static string _tpbdatei2 {
            get {
                return ResourceManager.GetString("_tpbdatei2", resourceCulture);
            }
        }

        public static string _tpbdateieneinlesen {
            get {
                return ResourceManager.GetString("_tpbdateieneinlesen", resourceCulture);
            }
        }

        public static string _tpbdatenblatt {
            get {
                return ResourceManager.GetString("_tpbdatenblatt", resourceCulture);
            }
        }

        public static string _tpbdatenneuerstellen {
            get {
                return ResourceManager.GetString("_tpbdatenneuerstellen", resourceCulture);
            }
        }

        public static string _tpbdatenuebertragen {
            get {
                return ResourceManager.GetString("_tpbdatenuebertragen", resourceCulture);
            }
        }

        public static string _tpbdatev {
            get {
                return ResourceManager.GetString("_tpbdatev", resourceCulture);
            }
        }

        public static string _tpbdbsperre {
            get {
                return ResourceManager.GetString("_tpbdbsperre", resourceCulture);
            }
        }

        public static string _tpbdeaktivieren {
            get {
                return ResourceManager.GetString("_tpbdeaktivieren", resourceCulture);
            }
        }

        public static string _tpbdefekt {
            get {
                return ResourceManager.GetString("_tpbdefekt", resourceCulture);
            }
        }

        public static string _tpbdeinstallieren {
            get {
                return ResourceManager.GetString("_tpbdeinstallieren", resourceCulture);
            }
        }

        public static string _tpbdemarkieren {
            get {
                return ResourceManager.GetString("_tpbdemarkieren", resourceCulture);
            }
        }

        public static string _tpbdemontieren {
            get {
                return ResourceManager.GetString("_tpbdemontieren", resourceCulture);
            }
        }

        public static string _tpbdetail {
            get {
                return ResourceManager.GetString("_tpbdetail", resourceCulture);
            }
        }

        public static string _tpbdetail2 {
            get {
                return ResourceManager.GetString("_tpbdetail2", resourceCulture);
            }
        }

        public static string _tpbdetail3 {
            get {
                return ResourceManager.GetString("_tpbdetail3", resourceCulture);
            }
        }

        public static string _tpbdetailsnr {
            get {
                return ResourceManager.GetString("_tpbdetailsnr", resourceCulture);
            }
        }

        public static string _tpbdetailsvorgang {
            get {
                return ResourceManager.GetString("_tpbdetailsvorgang", resourceCulture);
            }
        }

        public static string _tpbdhlexpress {
            get {
                return ResourceManager.GetString("_tpbdhlexpress", resourceCulture);
            }
        }

        public static string _tpbdhlgeschaeftskundenversand {
            get {
                return ResourceManager.GetString("_tpbdhlgeschaeftskundenversand", resourceCulture);
            }
        }

        public static string _tpbdhlinternetmarke {
            get {
                return ResourceManager.GetString("_tpbdhlinternetmarke", resourceCulture);
            }
        }

        public static string _tpbdistrib {
            get {
                return ResourceManager.GetString("_tpbdistrib", resourceCulture);
            }
        }

        public static string _tpbdokneu {
            get {
                return ResourceManager.GetString("_tpbdokneu", resourceCulture);
            }
        }

        public static string _tpbdokneu2 {
            get {
                return ResourceManager.GetString("_tpbdokneu2", resourceCulture);
            }
        }

        public static string _tpbdokscan {
            get {
                return ResourceManager.GetString("_tpbdokscan", resourceCulture);
            }
        }

        public static string _tpbdokumente {
            get {
                return ResourceManager.GetString("_tpbdokumente", resourceCulture);
            }
        }

        public static string _tpbdokumente1 {
            get {
                return ResourceManager.GetString("_tpbdokumente1", resourceCulture);
            }
        }

        public static string _tpbdokumenten {
            get {
                return ResourceManager.GetString("_tpbdokumenten", resourceCulture);
            }
        }

        public static string _tpbdruck_stornieren {
            get {
                return ResourceManager.GetString("_tpbdruck_stornieren", resourceCulture);
            }
        }

        public static string _tpbdruckemail {
            get {
                return ResourceManager.GetString("_tpbdruckemail", resourceCulture);
            }
        }

        public static string _tpbdrucken {
            get {
                return ResourceManager.GetString("_tpbdrucken", resourceCulture);
            }
        }

        public static string _tpbdrucken2 {
            get {
                return ResourceManager.GetString("_tpbdrucken2", resourceCulture);
            }
        }

        public static string _tpbdrucken3 {
            get {
                return ResourceManager.GetString("_tpbdrucken3", resourceCulture);
            }
        }

        public static string _tpbdrucken4 {
            get {
                return ResourceManager.GetString("_tpbdrucken4", resourceCulture);
            }
        }

        public static string _tpbdrucker {
            get {
                return ResourceManager.GetString("_tpbdrucker", resourceCulture);
            }
        }

        public static string _tpbdrucker2 {
            get {
                return ResourceManager.GetString("_tpbdrucker2", resourceCulture);
            }
        }

        public static string _tpbdruckoprmular {
            get {
                return ResourceManager.GetString("_tpbdruckoprmular", resourceCulture);
            }
        }

        public static string _tpbdruckoptionen {
            get {
                return ResourceManager.GetString("_tpbdruckoptionen", resourceCulture);
            }
        }

        public static string _tpbdrucksern {
            get {
                return ResourceManager.GetString("_tpbdrucksern", resourceCulture);
            }
        }

        public static string _tpbdsanla {
            get {
                return ResourceManager.GetString("_tpbdsanla", resourceCulture);
            }
        }

        public static string _tpbdse {
            get {
                return ResourceManager.GetString("_tpbdse", resourceCulture);
            }
        }

        public static string _tpbdsgvo {
            get {
                return ResourceManager.GetString("_tpbdsgvo", resourceCulture);
            }
        }

        public static string _tpbdsvroute {
            get {
                return ResourceManager.GetString("_tpbdsvroute", resourceCulture);
            }
        }

        public static string _tpbdsxml {
            get {
                return ResourceManager.GetString("_tpbdsxml", resourceCulture);
            }
        }

        public static string _tpbdta {
            get {
                return ResourceManager.GetString("_tpbdta", resourceCulture);
            }
        }

        public static string _tpbdtasepa {
            get {
                return ResourceManager.GetString("_tpbdtasepa", resourceCulture);
            }
        }

        public static string _tpbdtasepapaypal {
            get {
                return ResourceManager.GetString("_tpbdtasepapaypal", resourceCulture);
            }
        }
    }
}
