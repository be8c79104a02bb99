#pragma warning disable 1591

namespace mellaVio.Properties {
    
    
    public partial class Resources {
        
        public static string _t0357_zuordnung_hersteller_nummer_ungueltig {
            get {
                return ResourceManager.GetString("_t0357_zuordnung_hersteller_nummer_ungueltig", resourceCulture);
            }
        }
        
        public static string _t0358_anruf_loeschen {
            get {
                return ResourceManager.GetString("_t0358_anruf_loeschen", resourceCulture);
            }
        }
        
        public static string _t0359_koffer_deaktivieren_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0359_koffer_deaktivieren_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0360_aendern_nicht_moeglich_eintrag_leer {
            get {
                return ResourceManager.GetString("_t0360_aendern_nicht_moeglich_eintrag_leer", resourceCulture);
            }
        }
        
        public static string _t0361_anruf_nicht_moegich {
            get {
                return ResourceManager.GetString("_t0361_anruf_nicht_moegich", resourceCulture);
            }
        }
        
        public static string _t0362_stammdaten_in_bearbeitung {
            get {
                return ResourceManager.GetString("_t0362_stammdaten_in_bearbeitung", resourceCulture);
            }
        }
        
        public static string _t0363_position_erfasst {
            get {
                return ResourceManager.GetString("_t0363_position_erfasst", resourceCulture);
            }
        }
        
        public static string _t0364_winword_oeffnen_nicht_moeglich_kein_stamm {
            get {
                return ResourceManager.GetString("_t0364_winword_oeffnen_nicht_moeglich_kein_stamm", resourceCulture);
            }
        }
        
        public static string _t0365_daten_werden_von_arbeitsplatz_bearbeitet {
            get {
                return ResourceManager.GetString("_t0365_daten_werden_von_arbeitsplatz_bearbeitet", resourceCulture);
            }
        }
        
        public static string _t0366_keinen_lieferanten_ausgewaehlt {
            get {
                return ResourceManager.GetString("_t0366_keinen_lieferanten_ausgewaehlt", resourceCulture);
            }
        }
        
        public static string _t0367_zahlung_buchen {
            get {
                return ResourceManager.GetString("_t0367_zahlung_buchen", resourceCulture);
            }
        }
        
        public static string _t0368_scheck_drucken {
            get {
                return ResourceManager.GetString("_t0368_scheck_drucken", resourceCulture);
            }
        }
        
        public static string _t0369_alle_schecks_drucken {
            get {
                return ResourceManager.GetString("_t0369_alle_schecks_drucken", resourceCulture);
            }
        }
        
        public static string _t0370_alle_ueberweisungen_drucken {
            get {
                return ResourceManager.GetString("_t0370_alle_ueberweisungen_drucken", resourceCulture);
            }
        }
        
        public static string _t0371_uebeweisung_drucken {
            get {
                return ResourceManager.GetString("_t0371_uebeweisung_drucken", resourceCulture);
            }
        }
        
        public static string _t0372_1_markierte_lastschriften_drucken {
            get {
                return ResourceManager.GetString("_t0372_1_markierte_lastschriften_drucken", resourceCulture);
            }
        }
        
        public static string _t0372_alle_lastschriften_drucken {
            get {
                return ResourceManager.GetString("_t0372_alle_lastschriften_drucken", resourceCulture);
            }
        }
        
        public static string _t0373_lastschrift_drucken {
            get {
                return ResourceManager.GetString("_t0373_lastschrift_drucken", resourceCulture);
            }
        }
        
        public static string _t0374_1_gruppe_in_gruppe {
            get {
                return ResourceManager.GetString("_t0374_1_gruppe_in_gruppe", resourceCulture);
            }
        }
        
        public static string _t0374_2_gruppe_in_gruppe {
            get {
                return ResourceManager.GetString("_t0374_2_gruppe_in_gruppe", resourceCulture);
            }
        }
        
        public static string _t0374_3_gruppe_in_gruppe {
            get {
                return ResourceManager.GetString("_t0374_3_gruppe_in_gruppe", resourceCulture);
            }
        }
        
        public static string _t0375_1_gruppe {
            get {
                return ResourceManager.GetString("_t0375_1_gruppe", resourceCulture);
            }
        }
        
        public static string _t0375_2_mehrfach_enthalten {
            get {
                return ResourceManager.GetString("_t0375_2_mehrfach_enthalten", resourceCulture);
            }
        }
        
        public static string _t0376_loeschen_nicht_moeglich_sern_erfasst {
            get {
                return ResourceManager.GetString("_t0376_loeschen_nicht_moeglich_sern_erfasst", resourceCulture);
            }
        }
        
        public static string _t0377_achtung_seriennummern_erfasst {
            get {
                return ResourceManager.GetString("_t0377_achtung_seriennummern_erfasst", resourceCulture);
            }
        }
        
        public static string _t0378_aenderung_der_menge_unter_sern_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0378_aenderung_der_menge_unter_sern_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0379_erfassen_mehr_als_menge_unmoeglich {
            get {
                return ResourceManager.GetString("_t0379_erfassen_mehr_als_menge_unmoeglich", resourceCulture);
            }
        }
        
        public static string _t0380_max_16_spalten_auswaehlbar {
            get {
                return ResourceManager.GetString("_t0380_max_16_spalten_auswaehlbar", resourceCulture);
            }
        }
        
        public static string _t0381_vk_preise_fuer_waehrung_loeschen {
            get {
                return ResourceManager.GetString("_t0381_vk_preise_fuer_waehrung_loeschen", resourceCulture);
            }
        }
        
        public static string _t0382_keine_kurse_eingegeben {
            get {
                return ResourceManager.GetString("_t0382_keine_kurse_eingegeben", resourceCulture);
            }
        }
        
        public static string _t0384_rundungen_fuer_waehrung_loeschen {
            get {
                return ResourceManager.GetString("_t0384_rundungen_fuer_waehrung_loeschen", resourceCulture);
            }
        }
        
        public static string _t0385_wermon_fertig_melden {
            get {
                return ResourceManager.GetString("_t0385_wermon_fertig_melden", resourceCulture);
            }
        }
        
        public static string _t0386__loeschen_nicht_moeglich_gr_naender {
            get {
                return ResourceManager.GetString("_t0386__loeschen_nicht_moeglich_gr_naender", resourceCulture);
            }
        }
        
        public static string _t0387__gruppe_nicht_aenderbar {
            get {
                return ResourceManager.GetString("_t0387__gruppe_nicht_aenderbar", resourceCulture);
            }
        }
        
        public static string _t0388__alle_kompenente_mit_fix {
            get {
                return ResourceManager.GetString("_t0388__alle_kompenente_mit_fix", resourceCulture);
            }
        }
        
        public static string _t0389_1_email_senden_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0389_1_email_senden_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0389_2_msmapi_nicht_ordnungsgemaess_installiert {
            get {
                return ResourceManager.GetString("_t0389_2_msmapi_nicht_ordnungsgemaess_installiert", resourceCulture);
            }
        }
        
        public static string _t0390_comctl32_nicht_ordnungsgemaess_installiert {
            get {
                return ResourceManager.GetString("_t0390_comctl32_nicht_ordnungsgemaess_installiert", resourceCulture);
            }
        }
        
        public static string _t0391_sernr_ist_im_lager {
            get {
                return ResourceManager.GetString("_t0391_sernr_ist_im_lager", resourceCulture);
            }
        }
        
        public static string _t0392_ole_fehler {
            get {
                return ResourceManager.GetString("_t0392_ole_fehler", resourceCulture);
            }
        }
        
        public static string _t0400_keine_wiedervorlagen_vorhanden {
            get {
                return ResourceManager.GetString("_t0400_keine_wiedervorlagen_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0401_dieser_eintrag_ist_verkauf {
            get {
                return ResourceManager.GetString("_t0401_dieser_eintrag_ist_verkauf", resourceCulture);
            }
        }
        
        public static string _t0402_dieser_eintrag_ist_einkauf {
            get {
                return ResourceManager.GetString("_t0402_dieser_eintrag_ist_einkauf", resourceCulture);
            }
        }
        
        public static string _t0403_wiedervorlage_nicht_moeglich_kein_beleg {
            get {
                return ResourceManager.GetString("_t0403_wiedervorlage_nicht_moeglich_kein_beleg", resourceCulture);
            }
        }
        
        public static string _t0404_wiedervorlage_loeschen {
            get {
                return ResourceManager.GetString("_t0404_wiedervorlage_loeschen", resourceCulture);
            }
        }
        
        public static string _t0405_hinweis_loeschen {
            get {
                return ResourceManager.GetString("_t0405_hinweis_loeschen", resourceCulture);
            }
        }
        
        public static string _t0406_ek_fuer_vk_aendern_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0406_ek_fuer_vk_aendern_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0407_bestand_groesser_menge {
            get {
                return ResourceManager.GetString("_t0407_bestand_groesser_menge", resourceCulture);
            }
        }
        
        public static string _t0408_verschiedene_laeger_nicht_zulaessig {
            get {
                return ResourceManager.GetString("_t0408_verschiedene_laeger_nicht_zulaessig", resourceCulture);
            }
        }
        
        public static string _t0409_1_aus_bestand_oder_reparaturbestand {
            get {
                return ResourceManager.GetString("_t0409_1_aus_bestand_oder_reparaturbestand", resourceCulture);
            }
        }
        
        public static string _t0409_2_aus_bestand_oder_reparaturbestand {
            get {
                return ResourceManager.GetString("_t0409_2_aus_bestand_oder_reparaturbestand", resourceCulture);
            }
        }
        
        public static string _t0410_seriennummern_uebernommen {
            get {
                return ResourceManager.GetString("_t0410_seriennummern_uebernommen", resourceCulture);
            }
        }
        
        public static string _t0411_bedarfsmeldung_speichern {
            get {
                return ResourceManager.GetString("_t0411_bedarfsmeldung_speichern", resourceCulture);
            }
        }
        
        public static string _t0412_mandantenwaehrung_geaendert {
            get {
                return ResourceManager.GetString("_t0412_mandantenwaehrung_geaendert", resourceCulture);
            }
        }
        
        public static string _t0413_bdf_op_erzeugen {
            get {
                return ResourceManager.GetString("_t0413_bdf_op_erzeugen", resourceCulture);
            }
        }
        
        public static string _t0414_keinelagerberechtigung {
            get {
                return ResourceManager.GetString("_t0414_keinelagerberechtigung", resourceCulture);
            }
        }
        
        public static string _t0415_aendern_nicht_moegl_bewegungen_vorhanden {
            get {
                return ResourceManager.GetString("_t0415_aendern_nicht_moegl_bewegungen_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0416_abweichendewaehrungfuer {
            get {
                return ResourceManager.GetString("_t0416_abweichendewaehrungfuer", resourceCulture);
            }
        }
        
        public static string _t0500_funktion_muss_exklusiv_ausgefuehrt_werden {
            get {
                return ResourceManager.GetString("_t0500_funktion_muss_exklusiv_ausgefuehrt_werden", resourceCulture);
            }
        }
        
        public static string _t0500b_maske_in_anzeigemodus_oeffnen {
            get {
                return ResourceManager.GetString("_t0500b_maske_in_anzeigemodus_oeffnen", resourceCulture);
            }
        }
        
        public static string _t0501_erforderliche_datei_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_t0501_erforderliche_datei_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0502_2_suche_auf {
            get {
                return ResourceManager.GetString("_t0502_2_suche_auf", resourceCulture);
            }
        }
        
        public static string _t0502_3_zeilen_begrenzen {
            get {
                return ResourceManager.GetString("_t0502_3_zeilen_begrenzen", resourceCulture);
            }
        }
        
        public static string _t0502_4_letzte_zeilen_begrenzen {
            get {
                return ResourceManager.GetString("_t0502_4_letzte_zeilen_begrenzen", resourceCulture);
            }
        }
        
        public static string _t0502_kein_suchbegriff_eingegeben {
            get {
                return ResourceManager.GetString("_t0502_kein_suchbegriff_eingegeben", resourceCulture);
            }
        }
        
        public static string _t0503_datei_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_t0503_datei_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0504_1_die_aenderung_des_pfades_wird_erst {
            get {
                return ResourceManager.GetString("_t0504_1_die_aenderung_des_pfades_wird_erst", resourceCulture);
            }
        }
        
        public static string _t0504_2_nach_einem_neustart_des_systems_wirksam {
            get {
                return ResourceManager.GetString("_t0504_2_nach_einem_neustart_des_systems_wirksam", resourceCulture);
            }
        }
        
        public static string _t0504_3_bis_dahin_gilt_die_bisherige_einstellung {
            get {
                return ResourceManager.GetString("_t0504_3_bis_dahin_gilt_die_bisherige_einstellung", resourceCulture);
            }
        }
        
        public static string _t0505_1_datei {
            get {
                return ResourceManager.GetString("_t0505_1_datei", resourceCulture);
            }
        }
        
        public static string _t0505_2_nicht_gefunden {
            get {
                return ResourceManager.GetString("_t0505_2_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string _t0505_3_diese_datei_ist_erforderlich {
            get {
                return ResourceManager.GetString("_t0505_3_diese_datei_ist_erforderlich", resourceCulture);
            }
        }
        
        public static string _t0505_4_und_muss_sich_im_progverzeichnis_befinden {
            get {
                return ResourceManager.GetString("_t0505_4_und_muss_sich_im_progverzeichnis_befinden", resourceCulture);
            }
        }
        
        public static string _t0506_1_datei {
            get {
                return ResourceManager.GetString("_t0506_1_datei", resourceCulture);
            }
        }
        
        public static string _t0506_2_nicht_gefunden {
            get {
                return ResourceManager.GetString("_t0506_2_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string _t0506_3_ignorieren_und_aenderung_durchfuehren {
            get {
                return ResourceManager.GetString("_t0506_3_ignorieren_und_aenderung_durchfuehren", resourceCulture);
            }
        }
        
        public static string _t0507_bitte_funktion_drucken_undoder_faxen_waehlen {
            get {
                return ResourceManager.GetString("_t0507_bitte_funktion_drucken_undoder_faxen_waehlen", resourceCulture);
            }
        }
        
        public static string _t0508_kennwort_ungueltig {
            get {
                return ResourceManager.GetString("_t0508_kennwort_ungueltig", resourceCulture);
            }
        }
        
        public static string _t0509_keine_rufnummer {
            get {
                return ResourceManager.GetString("_t0509_keine_rufnummer", resourceCulture);
            }
        }
        
        public static string _t0510_keine_anrufe_registriert {
            get {
                return ResourceManager.GetString("_t0510_keine_anrufe_registriert", resourceCulture);
            }
        }
        
        public static string _t0511_funktion_durchfuehren {
            get {
                return ResourceManager.GetString("_t0511_funktion_durchfuehren", resourceCulture);
            }
        }
        
        public static string _t0512_benutzer_ungueltig {
            get {
                return ResourceManager.GetString("_t0512_benutzer_ungueltig", resourceCulture);
            }
        }
        
        public static string _t0513_1_ohne_kennwort_wird_der_eintrag {
            get {
                return ResourceManager.GetString("_t0513_1_ohne_kennwort_wird_der_eintrag", resourceCulture);
            }
        }
        
        public static string _t0513_2_zu_einem_gruppeneintrag_in_ordnung {
            get {
                return ResourceManager.GetString("_t0513_2_zu_einem_gruppeneintrag_in_ordnung", resourceCulture);
            }
        }
        
        public static string _t0514_1_mit_kennwort_wird_der_eintrag {
            get {
                return ResourceManager.GetString("_t0514_1_mit_kennwort_wird_der_eintrag", resourceCulture);
            }
        }
        
        public static string _t0514_2_zu_einem_benutzereintrag_zuordnungen {
            get {
                return ResourceManager.GetString("_t0514_2_zu_einem_benutzereintrag_zuordnungen", resourceCulture);
            }
        }
        
        public static string _t0514_3_eintrag_werden_aufgehoben_in_ordnung {
            get {
                return ResourceManager.GetString("_t0514_3_eintrag_werden_aufgehoben_in_ordnung", resourceCulture);
            }
        }
        
        public static string _t0515_keine_zuordnung_fuer_gruppeneintrag {
            get {
                return ResourceManager.GetString("_t0515_keine_zuordnung_fuer_gruppeneintrag", resourceCulture);
            }
        }
        
        public static string _t0516_berechtigungen_auf_ausgangswert_zurueck {
            get {
                return ResourceManager.GetString("_t0516_berechtigungen_auf_ausgangswert_zurueck", resourceCulture);
            }
        }
        
        public static string _t0517_dieser_eintrag_besitzt_aktuelle_zuordnungen {
            get {
                return ResourceManager.GetString("_t0517_dieser_eintrag_besitzt_aktuelle_zuordnungen", resourceCulture);
            }
        }
        
        public static string _t0518_1_3_erfolglose_versuche_anmeldevorgangabbruch {
            get {
                return ResourceManager.GetString("_t0518_1_3_erfolglose_versuche_anmeldevorgangabbruch", resourceCulture);
            }
        }
        
        public static string _t0519_bereits_angemeldet {
            get {
                return ResourceManager.GetString("_t0519_bereits_angemeldet", resourceCulture);
            }
        }
        
        public static string _t0520_angemeldeten_nicht_entfernen {
            get {
                return ResourceManager.GetString("_t0520_angemeldeten_nicht_entfernen", resourceCulture);
            }
        }
        
        public static string _t0521_angemeldeten_namen_nicht_aendern {
            get {
                return ResourceManager.GetString("_t0521_angemeldeten_namen_nicht_aendern", resourceCulture);
            }
        }
        
        public static string _t0522_1_dem_angemeldeten_benutzer_kann_nicht {
            get {
                return ResourceManager.GetString("_t0522_1_dem_angemeldeten_benutzer_kann_nicht", resourceCulture);
            }
        }
        
        public static string _t0522_2_die_berechtigung_zum_aendern_der_zugangs {
            get {
                return ResourceManager.GetString("_t0522_2_die_berechtigung_zum_aendern_der_zugangs", resourceCulture);
            }
        }
        
        public static string _t0522_3_berechtigungen_entzogen_werden {
            get {
                return ResourceManager.GetString("_t0522_3_berechtigungen_entzogen_werden", resourceCulture);
            }
        }
        
        public static string _t0523_1_die_aktivierung_der_funktion_zugangsschutz {
            get {
                return ResourceManager.GetString("_t0523_1_die_aktivierung_der_funktion_zugangsschutz", resourceCulture);
            }
        }
        
        public static string _t0523_2_bedingt_das_einrichten_aller_benutzer_mit {
            get {
                return ResourceManager.GetString("_t0523_2_bedingt_das_einrichten_aller_benutzer_mit", resourceCulture);
            }
        }
        
        public static string _t0523_3_den_entsprechenden_berechtigungen_siehe_ve {
            get {
                return ResourceManager.GetString("_t0523_3_den_entsprechenden_berechtigungen_siehe_ve", resourceCulture);
            }
        }
        
        public static string _t0523_4_berechtigungen_zugang {
            get {
                return ResourceManager.GetString("_t0523_4_berechtigungen_zugang", resourceCulture);
            }
        }
        
        public static string _t0523_4b_berechtigungen_zugang {
            get {
                return ResourceManager.GetString("_t0523_4b_berechtigungen_zugang", resourceCulture);
            }
        }
        
        public static string _t0523_5_funktion_aktivieren {
            get {
                return ResourceManager.GetString("_t0523_5_funktion_aktivieren", resourceCulture);
            }
        }
        
        public static string _t0525_1_geaenderte_berechtigungen_werden_erst {
            get {
                return ResourceManager.GetString("_t0525_1_geaenderte_berechtigungen_werden_erst", resourceCulture);
            }
        }
        
        public static string _t0525_2_nach_einem_neustart_des_systems_wirksam {
            get {
                return ResourceManager.GetString("_t0525_2_nach_einem_neustart_des_systems_wirksam", resourceCulture);
            }
        }
        
        public static string _t0525_3_bis_dahin_gelten_die_bisherigen_berechtiggn {
            get {
                return ResourceManager.GetString("_t0525_3_bis_dahin_gelten_die_bisherigen_berechtiggn", resourceCulture);
            }
        }
        
        public static string _t0526_1_sie_haben_keine_zugangsberechtigung {
            get {
                return ResourceManager.GetString("_t0526_1_sie_haben_keine_zugangsberechtigung", resourceCulture);
            }
        }
        
        public static string _t0526_2_fuer_diesen_teil_des_systems {
            get {
                return ResourceManager.GetString("_t0526_2_fuer_diesen_teil_des_systems", resourceCulture);
            }
        }
        
        public static string _t0526_3_wenden_sie_sich_an_ihren_systemadministator {
            get {
                return ResourceManager.GetString("_t0526_3_wenden_sie_sich_an_ihren_systemadministator", resourceCulture);
            }
        }
        
        public static string _t0527_1_pfadangabe {
            get {
                return ResourceManager.GetString("_t0527_1_pfadangabe", resourceCulture);
            }
        }
        
        public static string _t0527_2_ungueltig {
            get {
                return ResourceManager.GetString("_t0527_2_ungueltig", resourceCulture);
            }
        }
        
        public static string _t0527_voreinstellungen_fact {
            get {
                return ResourceManager.GetString("_t0527_voreinstellungen_fact", resourceCulture);
            }
        }
        
        public static string _t0528_pfad_aendern_und_datei_verschieben {
            get {
                return ResourceManager.GetString("_t0528_pfad_aendern_und_datei_verschieben", resourceCulture);
            }
        }
        
        public static string _t0529_pfad_aendern {
            get {
                return ResourceManager.GetString("_t0529_pfad_aendern", resourceCulture);
            }
        }
        
        public static string _t0530_datei_verschieben_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0530_datei_verschieben_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0531_datenträger_ist_voll {
            get {
                return ResourceManager.GetString("_t0531_datenträger_ist_voll", resourceCulture);
            }
        }
        
        public static string _t0532_datei_im_zielverzeichnis_vohanden {
            get {
                return ResourceManager.GetString("_t0532_datei_im_zielverzeichnis_vohanden", resourceCulture);
            }
        }
        
        public static string _t0533_fehler_factor_import {
            get {
                return ResourceManager.GetString("_t0533_fehler_factor_import", resourceCulture);
            }
        }
        
        public static string _t0534_1_eine_der_komponenten_muss_installiert_sein {
            get {
                return ResourceManager.GetString("_t0534_1_eine_der_komponenten_muss_installiert_sein", resourceCulture);
            }
        }
        
        public static string _t0534_2_eine_der_komponenten_muss_installiert_sein {
            get {
                return ResourceManager.GetString("_t0534_2_eine_der_komponenten_muss_installiert_sein", resourceCulture);
            }
        }
        
        public static string _t0535_1_geaenderte_ve_werden_erst {
            get {
                return ResourceManager.GetString("_t0535_1_geaenderte_ve_werden_erst", resourceCulture);
            }
        }
        
        public static string _t0535_2_nach_einem_neustart_des_systems_wirksam {
            get {
                return ResourceManager.GetString("_t0535_2_nach_einem_neustart_des_systems_wirksam", resourceCulture);
            }
        }
        
        public static string _t0535_3_bis_dahin_gelten_die_bisherigen_ve {
            get {
                return ResourceManager.GetString("_t0535_3_bis_dahin_gelten_die_bisherigen_ve", resourceCulture);
            }
        }
        
        public static string _t0535_4_erst_nach {
            get {
                return ResourceManager.GetString("_t0535_4_erst_nach", resourceCulture);
            }
        }
        
        public static string _t0536_1_nicht {
            get {
                return ResourceManager.GetString("_t0536_1_nicht", resourceCulture);
            }
        }
        
        public static string _t0536_2_der_letzte_mandant {
            get {
                return ResourceManager.GetString("_t0536_2_der_letzte_mandant", resourceCulture);
            }
        }
        
        public static string _t0537_1_pfad_zu_protokoll {
            get {
                return ResourceManager.GetString("_t0537_1_pfad_zu_protokoll", resourceCulture);
            }
        }
        
        public static string _t0537_2_nicht_gefunden {
            get {
                return ResourceManager.GetString("_t0537_2_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string _t0537_3_ignorieren_und_aenderung_durchfuehren {
            get {
                return ResourceManager.GetString("_t0537_3_ignorieren_und_aenderung_durchfuehren", resourceCulture);
            }
        }
        
        public static string _t0538_1_unter_veallg_funktionen_1 {
            get {
                return ResourceManager.GetString("_t0538_1_unter_veallg_funktionen_1", resourceCulture);
            }
        }
        
        public static string _t0538_2_ist_keine_gueltige_mandnummer {
            get {
                return ResourceManager.GetString("_t0538_2_ist_keine_gueltige_mandnummer", resourceCulture);
            }
        }
        
        public static string _t0538_3_update_wird_abgebrochen {
            get {
                return ResourceManager.GetString("_t0538_3_update_wird_abgebrochen", resourceCulture);
            }
        }
        
        public static string _t0539_1_in_denzugangsberechtigungen {
            get {
                return ResourceManager.GetString("_t0539_1_in_denzugangsberechtigungen", resourceCulture);
            }
        }
        
        public static string _t0539_2_wws_oder_finance_sind_benutzer_als_gruppen {
            get {
                return ResourceManager.GetString("_t0539_2_wws_oder_finance_sind_benutzer_als_gruppen", resourceCulture);
            }
        }
        
        public static string _t0539_3_oder_gruppen_als_benutzer_definiert {
            get {
                return ResourceManager.GetString("_t0539_3_oder_gruppen_als_benutzer_definiert", resourceCulture);
            }
        }
        
        public static string _t0539_4_das_update_wird_abgebrochen {
            get {
                return ResourceManager.GetString("_t0539_4_das_update_wird_abgebrochen", resourceCulture);
            }
        }
        
        public static string _t0539_5_es_wurden_keine_daten_veraendert {
            get {
                return ResourceManager.GetString("_t0539_5_es_wurden_keine_daten_veraendert", resourceCulture);
            }
        }
        
        public static string _t0540_eintrag_ist_zum_loeschen_markiert {
            get {
                return ResourceManager.GetString("_t0540_eintrag_ist_zum_loeschen_markiert", resourceCulture);
            }
        }
        
        public static string _t0541_eintrag_ist_nicht_zum_loeschen_markiert {
            get {
                return ResourceManager.GetString("_t0541_eintrag_ist_nicht_zum_loeschen_markiert", resourceCulture);
            }
        }
        
        public static string _t0542_1_nicht {
            get {
                return ResourceManager.GetString("_t0542_1_nicht", resourceCulture);
            }
        }
        
        public static string _t0542_2_das_letzte_lager {
            get {
                return ResourceManager.GetString("_t0542_2_das_letzte_lager", resourceCulture);
            }
        }
        
        public static string _t0543_1_eine_deaktivierung_der_funktion_zugangsschutz {
            get {
                return ResourceManager.GetString("_t0543_1_eine_deaktivierung_der_funktion_zugangsschutz", resourceCulture);
            }
        }
        
        public static string _t0543_2a_bewirkt_das_alle_unter_ve_main {
            get {
                return ResourceManager.GetString("_t0543_2a_bewirkt_das_alle_unter_ve_main", resourceCulture);
            }
        }
        
        public static string _t0543_2b_bewirkt_das_alle_unter_ve_fina {
            get {
                return ResourceManager.GetString("_t0543_2b_bewirkt_das_alle_unter_ve_fina", resourceCulture);
            }
        }
        
        public static string _t0543_3_vorgenommenen_einstellungen_wirkungslos_werden {
            get {
                return ResourceManager.GetString("_t0543_3_vorgenommenen_einstellungen_wirkungslos_werden", resourceCulture);
            }
        }
        
        public static string _t0543_4_dh_das_system_kann_ohne_zugangsschutz_mit_allen_funktionen {
            get {
                return ResourceManager.GetString("_t0543_4_dh_das_system_kann_ohne_zugangsschutz_mit_allen_funktionen", resourceCulture);
            }
        }
        
        public static string _t0543_5_verwendet_werden {
            get {
                return ResourceManager.GetString("_t0543_5_verwendet_werden", resourceCulture);
            }
        }
        
        public static string _t0543_6_funktion_deaktivieren {
            get {
                return ResourceManager.GetString("_t0543_6_funktion_deaktivieren", resourceCulture);
            }
        }
        
        public static string _t0550_1_fehler_beim_zugriff_auf_den_druckerspooler {
            get {
                return ResourceManager.GetString("_t0550_1_fehler_beim_zugriff_auf_den_druckerspooler", resourceCulture);
            }
        }
        
        public static string _t0550_2_ueberpruefen_sie_die_drucker_einstellungen {
            get {
                return ResourceManager.GetString("_t0550_2_ueberpruefen_sie_die_drucker_einstellungen", resourceCulture);
            }
        }
        
        public static string _t0550_3_und_die_einstellungen_unter {
            get {
                return ResourceManager.GetString("_t0550_3_und_die_einstellungen_unter", resourceCulture);
            }
        }
        
        public static string _t0550_4_arbeitsplatz_druckeransteuerung {
            get {
                return ResourceManager.GetString("_t0550_4_arbeitsplatz_druckeransteuerung", resourceCulture);
            }
        }
        
        public static string _t0551_1_schwerer_fehler {
            get {
                return ResourceManager.GetString("_t0551_1_schwerer_fehler", resourceCulture);
            }
        }
        
        public static string _t0551_2_line {
            get {
                return ResourceManager.GetString("_t0551_2_line", resourceCulture);
            }
        }
        
        public static string _t0551_3_protokolldatei_wird_gespeichert {
            get {
                return ResourceManager.GetString("_t0551_3_protokolldatei_wird_gespeichert", resourceCulture);
            }
        }
        
        public static string _t0552_beleg_exportiert {
            get {
                return ResourceManager.GetString("_t0552_beleg_exportiert", resourceCulture);
            }
        }
        
        public static string _t0553_beleg_vorbereitet {
            get {
                return ResourceManager.GetString("_t0553_beleg_vorbereitet", resourceCulture);
            }
        }
        
        public static string _t0554_formular_vorbereitet {
            get {
                return ResourceManager.GetString("_t0554_formular_vorbereitet", resourceCulture);
            }
        }
        
        public static string _t0555_ziel_datenbank_nicht_gefunden {
            get {
                return ResourceManager.GetString("_t0555_ziel_datenbank_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string _t0556_artikel_gema_einfuegen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0556_artikel_gema_einfuegen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0557_artikel_ohne_gema {
            get {
                return ResourceManager.GetString("_t0557_artikel_ohne_gema", resourceCulture);
            }
        }
        
        public static string _t0558_elokopie_wurde_nicht_erstellt {
            get {
                return ResourceManager.GetString("_t0558_elokopie_wurde_nicht_erstellt", resourceCulture);
            }
        }
        
        public static string _t0559_alle_markierte_eintraege_loeschen {
            get {
                return ResourceManager.GetString("_t0559_alle_markierte_eintraege_loeschen", resourceCulture);
            }
        }
        
        public static string _t0560_kein_stammdaten_fuer_mandanten {
            get {
                return ResourceManager.GetString("_t0560_kein_stammdaten_fuer_mandanten", resourceCulture);
            }
        }
        
        public static string _t0561_programm_beenden {
            get {
                return ResourceManager.GetString("_t0561_programm_beenden", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
