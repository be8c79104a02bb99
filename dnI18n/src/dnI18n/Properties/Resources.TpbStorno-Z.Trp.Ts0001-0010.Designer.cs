namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _tpbstornoentfernen {
            get {
                return ResourceManager.GetString("_tpbstornoentfernen", resourceCulture);
            }
        }
        
        public static string _tpbstornopos {
            get {
                return ResourceManager.GetString("_tpbstornopos", resourceCulture);
            }
        }
        
        public static string _tpbstornovop {
            get {
                return ResourceManager.GetString("_tpbstornovop", resourceCulture);
            }
        }
        
        public static string _tpbstueckelung {
            get {
                return ResourceManager.GetString("_tpbstueckelung", resourceCulture);
            }
        }
        
        public static string _tpbsuchen {
            get {
                return ResourceManager.GetString("_tpbsuchen", resourceCulture);
            }
        }
        
        public static string _tpbsuchen2 {
            get {
                return ResourceManager.GetString("_tpbsuchen2", resourceCulture);
            }
        }
        
        public static string _tpbsuchen3 {
            get {
                return ResourceManager.GetString("_tpbsuchen3", resourceCulture);
            }
        }
        
        public static string _tpbsuchenmention {
            get {
                return ResourceManager.GetString("_tpbsuchenmention", resourceCulture);
            }
        }
        
        public static string _tpbsuchenneubewertungen {
            get {
                return ResourceManager.GetString("_tpbsuchenneubewertungen", resourceCulture);
            }
        }
        
        public static string _tpbsuchenzaei {
            get {
                return ResourceManager.GetString("_tpbsuchenzaei", resourceCulture);
            }
        }
        
        public static string _tpbsuchliste {
            get {
                return ResourceManager.GetString("_tpbsuchliste", resourceCulture);
            }
        }
        
        public static string _tpbsuchprotokoll {
            get {
                return ResourceManager.GetString("_tpbsuchprotokoll", resourceCulture);
            }
        }
        
        public static string _tpbsummezeile {
            get {
                return ResourceManager.GetString("_tpbsummezeile", resourceCulture);
            }
        }
        
        public static string _tpbtabelle {
            get {
                return ResourceManager.GetString("_tpbtabelle", resourceCulture);
            }
        }
        
        public static string _tpbtabelleersetzen {
            get {
                return ResourceManager.GetString("_tpbtabelleersetzen", resourceCulture);
            }
        }
        
        public static string _tpbtageskurse {
            get {
                return ResourceManager.GetString("_tpbtageskurse", resourceCulture);
            }
        }
        
        public static string _tpbtanss {
            get {
                return ResourceManager.GetString("_tpbtanss", resourceCulture);
            }
        }
        
        public static string _tpbtausch {
            get {
                return ResourceManager.GetString("_tpbtausch", resourceCulture);
            }
        }
        
        public static string _tpbteilen {
            get {
                return ResourceManager.GetString("_tpbteilen", resourceCulture);
            }
        }
        
        public static string _tpbteilnahme {
            get {
                return ResourceManager.GetString("_tpbteilnahme", resourceCulture);
            }
        }
        
        public static string _tpbtel1 {
            get {
                return ResourceManager.GetString("_tpbtel1", resourceCulture);
            }
        }
        
        public static string _tpbtel2 {
            get {
                return ResourceManager.GetString("_tpbtel2", resourceCulture);
            }
        }
        
        public static string _tpbtextaendern {
            get {
                return ResourceManager.GetString("_tpbtextaendern", resourceCulture);
            }
        }
        
        public static string _tpbtextdetail {
            get {
                return ResourceManager.GetString("_tpbtextdetail", resourceCulture);
            }
        }
        
        public static string _tpbtexte {
            get {
                return ResourceManager.GetString("_tpbtexte", resourceCulture);
            }
        }
        
        public static string _tpbtexten {
            get {
                return ResourceManager.GetString("_tpbtexten", resourceCulture);
            }
        }
        
        public static string _tpbtextwieder {
            get {
                return ResourceManager.GetString("_tpbtextwieder", resourceCulture);
            }
        }
        
        public static string _tpbtippsstart {
            get {
                return ResourceManager.GetString("_tpbtippsstart", resourceCulture);
            }
        }
        
        public static string _tpbtracking {
            get {
                return ResourceManager.GetString("_tpbtracking", resourceCulture);
            }
        }
        
        public static string _tpbtransaktionen {
            get {
                return ResourceManager.GetString("_tpbtransaktionen", resourceCulture);
            }
        }
        
        public static string _tpbtransaktionenimport {
            get {
                return ResourceManager.GetString("_tpbtransaktionenimport", resourceCulture);
            }
        }
        
        public static string _tpbtransaktionensuchen {
            get {
                return ResourceManager.GetString("_tpbtransaktionensuchen", resourceCulture);
            }
        }
        
        public static string _tpbtransoflex {
            get {
                return ResourceManager.GetString("_tpbtransoflex", resourceCulture);
            }
        }
        
        public static string _tpbtransoflexallg {
            get {
                return ResourceManager.GetString("_tpbtransoflexallg", resourceCulture);
            }
        }
        
        public static string _tpbuebergabeeinkauf {
            get {
                return ResourceManager.GetString("_tpbuebergabeeinkauf", resourceCulture);
            }
        }
        
        public static string _tpbuebermitteln {
            get {
                return ResourceManager.GetString("_tpbuebermitteln", resourceCulture);
            }
        }
        
        public static string _tpbuebernahme {
            get {
                return ResourceManager.GetString("_tpbuebernahme", resourceCulture);
            }
        }
        
        public static string _tpbuebernehmen {
            get {
                return ResourceManager.GetString("_tpbuebernehmen", resourceCulture);
            }
        }
        
        public static string _tpbuebersichtaktualisieren {
            get {
                return ResourceManager.GetString("_tpbuebersichtaktualisieren", resourceCulture);
            }
        }
        
        public static string _tpbueberweis {
            get {
                return ResourceManager.GetString("_tpbueberweis", resourceCulture);
            }
        }
        
        public static string _tpbumbuchungen {
            get {
                return ResourceManager.GetString("_tpbumbuchungen", resourceCulture);
            }
        }
        
        public static string _tpbumsaetze {
            get {
                return ResourceManager.GetString("_tpbumsaetze", resourceCulture);
            }
        }
        
        public static string _tpbumsaetze1 {
            get {
                return ResourceManager.GetString("_tpbumsaetze1", resourceCulture);
            }
        }
        
        public static string _tpbumsaetze2 {
            get {
                return ResourceManager.GetString("_tpbumsaetze2", resourceCulture);
            }
        }
        
        public static string _tpbumsaetze3 {
            get {
                return ResourceManager.GetString("_tpbumsaetze3", resourceCulture);
            }
        }
        
        public static string _tpbumwnls {
            get {
                return ResourceManager.GetString("_tpbumwnls", resourceCulture);
            }
        }
        
        public static string _tpbups {
            get {
                return ResourceManager.GetString("_tpbups", resourceCulture);
            }
        }
        
        public static string _tpbupsallg {
            get {
                return ResourceManager.GetString("_tpbupsallg", resourceCulture);
            }
        }
        
        public static string _tpbupspak {
            get {
                return ResourceManager.GetString("_tpbupspak", resourceCulture);
            }
        }
        
        public static string _tpbupssendungstarife {
            get {
                return ResourceManager.GetString("_tpbupssendungstarife", resourceCulture);
            }
        }
        
        public static string _tpburbelege {
            get {
                return ResourceManager.GetString("_tpburbelege", resourceCulture);
            }
        }
        
        public static string _tpbustid {
            get {
                return ResourceManager.GetString("_tpbustid", resourceCulture);
            }
        }
        
        public static string _tpbvariationen {
            get {
                return ResourceManager.GetString("_tpbvariationen", resourceCulture);
            }
        }
        
        public static string _tpbvat {
            get {
                return ResourceManager.GetString("_tpbvat", resourceCulture);
            }
        }
        
        public static string _tpbvepreise {
            get {
                return ResourceManager.GetString("_tpbvepreise", resourceCulture);
            }
        }
        
        public static string _tpbverfuegbareservicesanzeigen {
            get {
                return ResourceManager.GetString("_tpbverfuegbareservicesanzeigen", resourceCulture);
            }
        }
        
        public static string _tpbverkauf {
            get {
                return ResourceManager.GetString("_tpbverkauf", resourceCulture);
            }
        }
        
        public static string _tpbverkauf1 {
            get {
                return ResourceManager.GetString("_tpbverkauf1", resourceCulture);
            }
        }
        
        public static string _tpbverkauf2 {
            get {
                return ResourceManager.GetString("_tpbverkauf2", resourceCulture);
            }
        }
        
        public static string _tpbverkaufsbeleg {
            get {
                return ResourceManager.GetString("_tpbverkaufsbeleg", resourceCulture);
            }
        }
        
        public static string _tpbverlauf {
            get {
                return ResourceManager.GetString("_tpbverlauf", resourceCulture);
            }
        }
        
        public static string _tpbverprobung {
            get {
                return ResourceManager.GetString("_tpbverprobung", resourceCulture);
            }
        }
        
        public static string _tpbverrech1 {
            get {
                return ResourceManager.GetString("_tpbverrech1", resourceCulture);
            }
        }
        
        public static string _tpbverrechnen {
            get {
                return ResourceManager.GetString("_tpbverrechnen", resourceCulture);
            }
        }
        
        public static string _tpbversand {
            get {
                return ResourceManager.GetString("_tpbversand", resourceCulture);
            }
        }
        
        public static string _tpbversand2 {
            get {
                return ResourceManager.GetString("_tpbversand2", resourceCulture);
            }
        }
        
        public static string _tpbversandanschrift {
            get {
                return ResourceManager.GetString("_tpbversandanschrift", resourceCulture);
            }
        }
        
        public static string _tpbversandartaendern {
            get {
                return ResourceManager.GetString("_tpbversandartaendern", resourceCulture);
            }
        }
        
        public static string _tpbversandkostenuebernehmen {
            get {
                return ResourceManager.GetString("_tpbversandkostenuebernehmen", resourceCulture);
            }
        }
        
        public static string _tpbverteilen {
            get {
                return ResourceManager.GetString("_tpbverteilen", resourceCulture);
            }
        }
        
        public static string _tpbvertrag {
            get {
                return ResourceManager.GetString("_tpbvertrag", resourceCulture);
            }
        }
        
        public static string _tpbvertreter {
            get {
                return ResourceManager.GetString("_tpbvertreter", resourceCulture);
            }
        }
        
        public static string _tpbverzeichnisanzeigen {
            get {
                return ResourceManager.GetString("_tpbverzeichnisanzeigen", resourceCulture);
            }
        }
        
        public static string _tpbvevkpkat {
            get {
                return ResourceManager.GetString("_tpbvevkpkat", resourceCulture);
            }
        }
        
        public static string _tpbvirtuelart {
            get {
                return ResourceManager.GetString("_tpbvirtuelart", resourceCulture);
            }
        }
        
        public static string _tpbvkek {
            get {
                return ResourceManager.GetString("_tpbvkek", resourceCulture);
            }
        }
        
        public static string _tpbvkpreisakt {
            get {
                return ResourceManager.GetString("_tpbvkpreisakt", resourceCulture);
            }
        }
        
        public static string _tpbvkpreise {
            get {
                return ResourceManager.GetString("_tpbvkpreise", resourceCulture);
            }
        }
        
        public static string _tpbvopabbr {
            get {
                return ResourceManager.GetString("_tpbvopabbr", resourceCulture);
            }
        }
        
        public static string _tpbvorbest {
            get {
                return ResourceManager.GetString("_tpbvorbest", resourceCulture);
            }
        }
        
        public static string _tpbvorbestellen {
            get {
                return ResourceManager.GetString("_tpbvorbestellen", resourceCulture);
            }
        }
        
        public static string _tpbvorein {
            get {
                return ResourceManager.GetString("_tpbvorein", resourceCulture);
            }
        }
        
        public static string _tpbvorgaengesuchen {
            get {
                return ResourceManager.GetString("_tpbvorgaengesuchen", resourceCulture);
            }
        }
        
        public static string _tpbvorkasse {
            get {
                return ResourceManager.GetString("_tpbvorkasse", resourceCulture);
            }
        }
        
        public static string _tpbvorschau {
            get {
                return ResourceManager.GetString("_tpbvorschau", resourceCulture);
            }
        }
        
        public static string _tpbvorschlag {
            get {
                return ResourceManager.GetString("_tpbvorschlag", resourceCulture);
            }
        }
        
        public static string _tpbwaehlen {
            get {
                return ResourceManager.GetString("_tpbwaehlen", resourceCulture);
            }
        }
        
        public static string _tpbwaehlen2 {
            get {
                return ResourceManager.GetString("_tpbwaehlen2", resourceCulture);
            }
        }
        
        public static string _tpbwaehrung {
            get {
                return ResourceManager.GetString("_tpbwaehrung", resourceCulture);
            }
        }
        
        public static string _tpbwaehrungloeschen {
            get {
                return ResourceManager.GetString("_tpbwaehrungloeschen", resourceCulture);
            }
        }
        
        public static string _tpbwaehrungloeschen2 {
            get {
                return ResourceManager.GetString("_tpbwaehrungloeschen2", resourceCulture);
            }
        }
        
        public static string _tpbwareneinganguebernehmen {
            get {
                return ResourceManager.GetString("_tpbwareneinganguebernehmen", resourceCulture);
            }
        }
        
        public static string _tpbwarengruppen {
            get {
                return ResourceManager.GetString("_tpbwarengruppen", resourceCulture);
            }
        }
        
        public static string _tpbwartung {
            get {
                return ResourceManager.GetString("_tpbwartung", resourceCulture);
            }
        }
        
        public static string _tpbweetikettdrucken {
            get {
                return ResourceManager.GetString("_tpbweetikettdrucken", resourceCulture);
            }
        }
        
        public static string _tpbweetikettdrucken2 {
            get {
                return ResourceManager.GetString("_tpbweetikettdrucken2", resourceCulture);
            }
        }
        
        public static string _tpbweetiketten {
            get {
                return ResourceManager.GetString("_tpbweetiketten", resourceCulture);
            }
        }
        
        public static string _tpbweetiketterweitern {
            get {
                return ResourceManager.GetString("_tpbweetiketterweitern", resourceCulture);
            }
        }
        
        public static string _tpbweiter {
            get {
                return ResourceManager.GetString("_tpbweiter", resourceCulture);
            }
        }
        
        public static string _tpbweitere {
            get {
                return ResourceManager.GetString("_tpbweitere", resourceCulture);
            }
        }
        
        public static string _tpbweitereanzeigen {
            get {
                return ResourceManager.GetString("_tpbweitereanzeigen", resourceCulture);
            }
        }
        
        public static string _tpbweiteredaten {
            get {
                return ResourceManager.GetString("_tpbweiteredaten", resourceCulture);
            }
        }
        
        public static string _tpbwerkst {
            get {
                return ResourceManager.GetString("_tpbwerkst", resourceCulture);
            }
        }
        
        public static string _tpbwerkst2 {
            get {
                return ResourceManager.GetString("_tpbwerkst2", resourceCulture);
            }
        }
        
        public static string _tpbwerkstatt {
            get {
                return ResourceManager.GetString("_tpbwerkstatt", resourceCulture);
            }
        }
        
        public static string _tpbwerkstatt2 {
            get {
                return ResourceManager.GetString("_tpbwerkstatt2", resourceCulture);
            }
        }
        
        public static string _tpbwerkstattmontage {
            get {
                return ResourceManager.GetString("_tpbwerkstattmontage", resourceCulture);
            }
        }
        
        public static string _tpbwiederherstellen {
            get {
                return ResourceManager.GetString("_tpbwiederherstellen", resourceCulture);
            }
        }
        
        public static string _tpbwiederholen {
            get {
                return ResourceManager.GetString("_tpbwiederholen", resourceCulture);
            }
        }
        
        public static string _tpbwiedervorlage {
            get {
                return ResourceManager.GetString("_tpbwiedervorlage", resourceCulture);
            }
        }
        
        public static string _tpbwiegen {
            get {
                return ResourceManager.GetString("_tpbwiegen", resourceCulture);
            }
        }
        
        public static string _tpbword {
            get {
                return ResourceManager.GetString("_tpbword", resourceCulture);
            }
        }
        
        public static string _tpbwvoranzeigen {
            get {
                return ResourceManager.GetString("_tpbwvoranzeigen", resourceCulture);
            }
        }
        
        public static string _tpbwvorlage {
            get {
                return ResourceManager.GetString("_tpbwvorlage", resourceCulture);
            }
        }
        
        public static string _tpbwvorneu {
            get {
                return ResourceManager.GetString("_tpbwvorneu", resourceCulture);
            }
        }
        
        public static string _tpbwws {
            get {
                return ResourceManager.GetString("_tpbwws", resourceCulture);
            }
        }
        
        public static string _tpbxml {
            get {
                return ResourceManager.GetString("_tpbxml", resourceCulture);
            }
        }
        
        public static string _tpbzahlavis {
            get {
                return ResourceManager.GetString("_tpbzahlavis", resourceCulture);
            }
        }
        
        public static string _tpbzahlen {
            get {
                return ResourceManager.GetString("_tpbzahlen", resourceCulture);
            }
        }
        
        public static string _tpbzahlsperre {
            get {
                return ResourceManager.GetString("_tpbzahlsperre", resourceCulture);
            }
        }
        
        public static string _tpbzahlung {
            get {
                return ResourceManager.GetString("_tpbzahlung", resourceCulture);
            }
        }
        
        public static string _tpbzahlung1 {
            get {
                return ResourceManager.GetString("_tpbzahlung1", resourceCulture);
            }
        }
        
        public static string _tpbzahlung3 {
            get {
                return ResourceManager.GetString("_tpbzahlung3", resourceCulture);
            }
        }
        
        public static string _tpbzahlungfreigeben {
            get {
                return ResourceManager.GetString("_tpbzahlungfreigeben", resourceCulture);
            }
        }
        
        public static string _tpbzahlungsbedingungen {
            get {
                return ResourceManager.GetString("_tpbzahlungsbedingungen", resourceCulture);
            }
        }
        
        public static string _tpbzb {
            get {
                return ResourceManager.GetString("_tpbzb", resourceCulture);
            }
        }
        
        public static string _tpbzeilenmarkieren {
            get {
                return ResourceManager.GetString("_tpbzeilenmarkieren", resourceCulture);
            }
        }
        
        public static string _tpbzeiterfassung {
            get {
                return ResourceManager.GetString("_tpbzeiterfassung", resourceCulture);
            }
        }
        
        public static string _tpbzeitplan {
            get {
                return ResourceManager.GetString("_tpbzeitplan", resourceCulture);
            }
        }
        
        public static string _tpbzeitsteuerung {
            get {
                return ResourceManager.GetString("_tpbzeitsteuerung", resourceCulture);
            }
        }
        
        public static string _tpbzollinhaltdrucken {
            get {
                return ResourceManager.GetString("_tpbzollinhaltdrucken", resourceCulture);
            }
        }
        
        public static string _tpbzollinhalteditieren {
            get {
                return ResourceManager.GetString("_tpbzollinhalteditieren", resourceCulture);
            }
        }
        
        public static string _tpbzollinhaltserklaerung {
            get {
                return ResourceManager.GetString("_tpbzollinhaltserklaerung", resourceCulture);
            }
        }
        
        public static string _tpbzollinhaltserklaerung2 {
            get {
                return ResourceManager.GetString("_tpbzollinhaltserklaerung2", resourceCulture);
            }
        }
        
        public static string _tpbzsumme {
            get {
                return ResourceManager.GetString("_tpbzsumme", resourceCulture);
            }
        }
        
        public static string _tpbzubehoer {
            get {
                return ResourceManager.GetString("_tpbzubehoer", resourceCulture);
            }
        }
        
        public static string _tpbzudiff {
            get {
                return ResourceManager.GetString("_tpbzudiff", resourceCulture);
            }
        }
        
        public static string _tpbzugutschrift {
            get {
                return ResourceManager.GetString("_tpbzugutschrift", resourceCulture);
            }
        }
        
        public static string _tpbzuloeschen {
            get {
                return ResourceManager.GetString("_tpbzuloeschen", resourceCulture);
            }
        }
        
        public static string _tpbzumkunden {
            get {
                return ResourceManager.GetString("_tpbzumkunden", resourceCulture);
            }
        }
        
        public static string _tpbzuordfistsak {
            get {
                return ResourceManager.GetString("_tpbzuordfistsak", resourceCulture);
            }
        }
        
        public static string _tpbzuordnen {
            get {
                return ResourceManager.GetString("_tpbzuordnen", resourceCulture);
            }
        }
        
        public static string _tpbzuordnung {
            get {
                return ResourceManager.GetString("_tpbzuordnung", resourceCulture);
            }
        }
        
        public static string _tpbzuordnungaccounts {
            get {
                return ResourceManager.GetString("_tpbzuordnungaccounts", resourceCulture);
            }
        }
        
        public static string _tpbzuordnungen {
            get {
                return ResourceManager.GetString("_tpbzuordnungen", resourceCulture);
            }
        }
        
        public static string _tpbzuordnunggruppen {
            get {
                return ResourceManager.GetString("_tpbzuordnunggruppen", resourceCulture);
            }
        }
        
        public static string _tpbzuordnunglager {
            get {
                return ResourceManager.GetString("_tpbzuordnunglager", resourceCulture);
            }
        }
        
        public static string _tpbzuordnunglagerek {
            get {
                return ResourceManager.GetString("_tpbzuordnunglagerek", resourceCulture);
            }
        }
        
        public static string _tpbzuordnunglagerl {
            get {
                return ResourceManager.GetString("_tpbzuordnunglagerl", resourceCulture);
            }
        }
        
        public static string _tpbzuordnungmandanten {
            get {
                return ResourceManager.GetString("_tpbzuordnungmandanten", resourceCulture);
            }
        }
        
        public static string _tpbzuordnungvkpreise {
            get {
                return ResourceManager.GetString("_tpbzuordnungvkpreise", resourceCulture);
            }
        }
        
        public static string _tpbzurueck {
            get {
                return ResourceManager.GetString("_tpbzurueck", resourceCulture);
            }
        }
        
        public static string _tpbzuruecksetzen {
            get {
                return ResourceManager.GetString("_tpbzuruecksetzen", resourceCulture);
            }
        }
        
        public static string _tpbzusammen {
            get {
                return ResourceManager.GetString("_tpbzusammen", resourceCulture);
            }
        }
        
        public static string _tpbzusammenfassen {
            get {
                return ResourceManager.GetString("_tpbzusammenfassen", resourceCulture);
            }
        }
        
        public static string _tpbzusbel {
            get {
                return ResourceManager.GetString("_tpbzusbel", resourceCulture);
            }
        }
        
        public static string _tpbzusfassen {
            get {
                return ResourceManager.GetString("_tpbzusfassen", resourceCulture);
            }
        }
        
        public static string _tpbzuspos {
            get {
                return ResourceManager.GetString("_tpbzuspos", resourceCulture);
            }
        }
        
        public static string _tperiodearchiviert {
            get {
                return ResourceManager.GetString("_tperiodearchiviert", resourceCulture);
            }
        }
        
        public static string _tpspeichernetidrucken {
            get {
                return ResourceManager.GetString("_tpspeichernetidrucken", resourceCulture);
            }
        }
        
        public static string _trpabschr {
            get {
                return ResourceManager.GetString("_trpabschr", resourceCulture);
            }
        }
        
        public static string _trpadrdop {
            get {
                return ResourceManager.GetString("_trpadrdop", resourceCulture);
            }
        }
        
        public static string _trpadrdopprot {
            get {
                return ResourceManager.GetString("_trpadrdopprot", resourceCulture);
            }
        }
        
        public static string _trpauslagen {
            get {
                return ResourceManager.GetString("_trpauslagen", resourceCulture);
            }
        }
        
        public static string _trpbedarf {
            get {
                return ResourceManager.GetString("_trpbedarf", resourceCulture);
            }
        }
        
        public static string _trpbew {
            get {
                return ResourceManager.GetString("_trpbew", resourceCulture);
            }
        }
        
        public static string _trpbewletztek {
            get {
                return ResourceManager.GetString("_trpbewletztek", resourceCulture);
            }
        }
        
        public static string _trpbewmischek {
            get {
                return ResourceManager.GetString("_trpbewmischek", resourceCulture);
            }
        }
        
        public static string _trpbewwert {
            get {
                return ResourceManager.GetString("_trpbewwert", resourceCulture);
            }
        }
        
        public static string _trpdiff {
            get {
                return ResourceManager.GetString("_trpdiff", resourceCulture);
            }
        }
        
        public static string _trpdiffalt {
            get {
                return ResourceManager.GetString("_trpdiffalt", resourceCulture);
            }
        }
        
        public static string _trpdiffdiff {
            get {
                return ResourceManager.GetString("_trpdiffdiff", resourceCulture);
            }
        }
        
        public static string _trpdiffneu {
            get {
                return ResourceManager.GetString("_trpdiffneu", resourceCulture);
            }
        }
        
        public static string _trpeigbest {
            get {
                return ResourceManager.GetString("_trpeigbest", resourceCulture);
            }
        }
        
        public static string _trpinvbew {
            get {
                return ResourceManager.GetString("_trpinvbew", resourceCulture);
            }
        }
        
        public static string _trpinvblatt {
            get {
                return ResourceManager.GetString("_trpinvblatt", resourceCulture);
            }
        }
        
        public static string _trpinvek {
            get {
                return ResourceManager.GetString("_trpinvek", resourceCulture);
            }
        }
        
        public static string _trpinvent {
            get {
                return ResourceManager.GetString("_trpinvent", resourceCulture);
            }
        }
        
        public static string _trpinvinv {
            get {
                return ResourceManager.GetString("_trpinvinv", resourceCulture);
            }
        }
        
        public static string _trpinvkopf {
            get {
                return ResourceManager.GetString("_trpinvkopf", resourceCulture);
            }
        }
        
        public static string _trpinvlag {
            get {
                return ResourceManager.GetString("_trpinvlag", resourceCulture);
            }
        }
        
        public static string _trpkasse {
            get {
                return ResourceManager.GetString("_trpkasse", resourceCulture);
            }
        }
        
        public static string _trpliefwkz {
            get {
                return ResourceManager.GetString("_trpliefwkz", resourceCulture);
            }
        }
        
        public static string _trpliefwkzab {
            get {
                return ResourceManager.GetString("_trpliefwkzab", resourceCulture);
            }
        }
        
        public static string _trplistabw {
            get {
                return ResourceManager.GetString("_trplistabw", resourceCulture);
            }
        }
        
        public static string _trplistbestwerep {
            get {
                return ResourceManager.GetString("_trplistbestwerep", resourceCulture);
            }
        }
        
        public static string _trplistres {
            get {
                return ResourceManager.GetString("_trplistres", resourceCulture);
            }
        }
        
        public static string _trplistvor {
            get {
                return ResourceManager.GetString("_trplistvor", resourceCulture);
            }
        }
        
        public static string _trpnurfaellige {
            get {
                return ResourceManager.GetString("_trpnurfaellige", resourceCulture);
            }
        }
        
        public static string _trpprovbea {
            get {
                return ResourceManager.GetString("_trpprovbea", resourceCulture);
            }
        }
        
        public static string _trpprovdatumb {
            get {
                return ResourceManager.GetString("_trpprovdatumb", resourceCulture);
            }
        }
        
        public static string _trpprovdatumv {
            get {
                return ResourceManager.GetString("_trpprovdatumv", resourceCulture);
            }
        }
        
        public static string _trpsaldenliste {
            get {
                return ResourceManager.GetString("_trpsaldenliste", resourceCulture);
            }
        }
        
        public static string _trpsernkopf {
            get {
                return ResourceManager.GetString("_trpsernkopf", resourceCulture);
            }
        }
        
        public static string _trpsernlfkd {
            get {
                return ResourceManager.GetString("_trpsernlfkd", resourceCulture);
            }
        }
        
        public static string _trpsortankonten {
            get {
                return ResourceManager.GetString("_trpsortankonten", resourceCulture);
            }
        }
        
        public static string _trpsortbearb {
            get {
                return ResourceManager.GetString("_trpsortbearb", resourceCulture);
            }
        }
        
        public static string _trpsortfactnr {
            get {
                return ResourceManager.GetString("_trpsortfactnr", resourceCulture);
            }
        }
        
        public static string _trpsortfaell {
            get {
                return ResourceManager.GetString("_trpsortfaell", resourceCulture);
            }
        }
        
        public static string _trpsortkat {
            get {
                return ResourceManager.GetString("_trpsortkat", resourceCulture);
            }
        }
        
        public static string _trpsortkoa {
            get {
                return ResourceManager.GetString("_trpsortkoa", resourceCulture);
            }
        }
        
        public static string _trpsortkont {
            get {
                return ResourceManager.GetString("_trpsortkont", resourceCulture);
            }
        }
        
        public static string _trpsortkonten {
            get {
                return ResourceManager.GetString("_trpsortkonten", resourceCulture);
            }
        }
        
        public static string _trpsortkost {
            get {
                return ResourceManager.GetString("_trpsortkost", resourceCulture);
            }
        }
        
        public static string _trpsortktr {
            get {
                return ResourceManager.GetString("_trpsortktr", resourceCulture);
            }
        }
        
        public static string _trpsortkundname {
            get {
                return ResourceManager.GetString("_trpsortkundname", resourceCulture);
            }
        }
        
        public static string _trpsortkundnr {
            get {
                return ResourceManager.GetString("_trpsortkundnr", resourceCulture);
            }
        }
        
        public static string _trpsortliefname {
            get {
                return ResourceManager.GetString("_trpsortliefname", resourceCulture);
            }
        }
        
        public static string _trpsortliefnr {
            get {
                return ResourceManager.GetString("_trpsortliefnr", resourceCulture);
            }
        }
        
        public static string _trpsortname {
            get {
                return ResourceManager.GetString("_trpsortname", resourceCulture);
            }
        }
        
        public static string _trpsortort {
            get {
                return ResourceManager.GetString("_trpsortort", resourceCulture);
            }
        }
        
        public static string _trpsortsachgr {
            get {
                return ResourceManager.GetString("_trpsortsachgr", resourceCulture);
            }
        }
        
        public static string _trptestbest {
            get {
                return ResourceManager.GetString("_trptestbest", resourceCulture);
            }
        }
        
        public static string _trpzaaulist {
            get {
                return ResourceManager.GetString("_trpzaaulist", resourceCulture);
            }
        }
        
        public static string _trpzaeiopkd {
            get {
                return ResourceManager.GetString("_trpzaeiopkd", resourceCulture);
            }
        }
        
        public static string _trpzaeisuch {
            get {
                return ResourceManager.GetString("_trpzaeisuch", resourceCulture);
            }
        }
        
        public static string _ts0001_auftrag_mit_hoeher_prio_weiter {
            get {
                return ResourceManager.GetString("_ts0001_auftrag_mit_hoeher_prio_weiter", resourceCulture);
            }
        }
        
        public static string _ts0002_auftrag_in_bearbeitung {
            get {
                return ResourceManager.GetString("_ts0002_auftrag_in_bearbeitung", resourceCulture);
            }
        }
        
        public static string _ts0003_kein_auftrag_ausgewaehlt {
            get {
                return ResourceManager.GetString("_ts0003_kein_auftrag_ausgewaehlt", resourceCulture);
            }
        }
        
        public static string _ts0004_auftrag_nicht_in_bearbeitung {
            get {
                return ResourceManager.GetString("_ts0004_auftrag_nicht_in_bearbeitung", resourceCulture);
            }
        }
        
        public static string _ts0005_position_bereits_bearbeitet {
            get {
                return ResourceManager.GetString("_ts0005_position_bereits_bearbeitet", resourceCulture);
            }
        }
        
        public static string _ts0006_position_snr_pflicht {
            get {
                return ResourceManager.GetString("_ts0006_position_snr_pflicht", resourceCulture);
            }
        }
        
        public static string _ts0007_nicht_alle_pos_verpackt {
            get {
                return ResourceManager.GetString("_ts0007_nicht_alle_pos_verpackt", resourceCulture);
            }
        }
        
        public static string _ts0008_aktpaketnrnichtzugeordnet {
            get {
                return ResourceManager.GetString("_ts0008_aktpaketnrnichtzugeordnet", resourceCulture);
            }
        }
        
        public static string _ts0009_1_auftrag {
            get {
                return ResourceManager.GetString("_ts0009_1_auftrag", resourceCulture);
            }
        }
        
        public static string _ts0009_2_kontrolliert {
            get {
                return ResourceManager.GetString("_ts0009_2_kontrolliert", resourceCulture);
            }
        }
        
        public static string _ts0009_3_gesammelt {
            get {
                return ResourceManager.GetString("_ts0009_3_gesammelt", resourceCulture);
            }
        }
        
        public static string _ts0009_4_inordnung {
            get {
                return ResourceManager.GetString("_ts0009_4_inordnung", resourceCulture);
            }
        }
        
        public static string _ts0010_auftragfertigrechnung {
            get {
                return ResourceManager.GetString("_ts0010_auftragfertigrechnung", resourceCulture);
            }
        }
    }
}
