namespace dnI18n.Properties {
    public partial class Resources {

        public static string _tf0856_stapel_enthaelt_buchungen {
            get {
                return ResourceManager.GetString("_tf0856_stapel_enthaelt_buchungen", resourceCulture);
            }
        }
        
        public static string _tf0857_funktion_zzt_gesperrt {
            get {
                return ResourceManager.GetString("_tf0857_funktion_zzt_gesperrt", resourceCulture);
            }
        }
        
        public static string _tf0860_saldo_aufteilungsbuchung {
            get {
                return ResourceManager.GetString("_tf0860_saldo_aufteilungsbuchung", resourceCulture);
            }
        }
        
        public static string _tf0861_op_daten_nicht_zulaessig {
            get {
                return ResourceManager.GetString("_tf0861_op_daten_nicht_zulaessig", resourceCulture);
            }
        }
        
        public static string _tf0862_op_daten_ungueltig {
            get {
                return ResourceManager.GetString("_tf0862_op_daten_ungueltig", resourceCulture);
            }
        }
        
        public static string _tf0863_1_tabelle_konten_fuer_import {
            get {
                return ResourceManager.GetString("_tf0863_1_tabelle_konten_fuer_import", resourceCulture);
            }
        }
        
        public static string _tf0863_2_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_tf0863_2_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _tf0864_tabelle_konten_fuer_import_konto_fehlt {
            get {
                return ResourceManager.GetString("_tf0864_tabelle_konten_fuer_import_konto_fehlt", resourceCulture);
            }
        }
        
        public static string _tf0865_tabelle_konten_fuer_import_unvollstaendig {
            get {
                return ResourceManager.GetString("_tf0865_tabelle_konten_fuer_import_unvollstaendig", resourceCulture);
            }
        }
        
        public static string _tf0881_funktion_import_durchfuehren {
            get {
                return ResourceManager.GetString("_tf0881_funktion_import_durchfuehren", resourceCulture);
            }
        }
        
        public static string _tf0896_pruefung_beendet_keine_fehler_festgestellt {
            get {
                return ResourceManager.GetString("_tf0896_pruefung_beendet_keine_fehler_festgestellt", resourceCulture);
            }
        }
        
        public static string _tf0897_keine_daten_importiert {
            get {
                return ResourceManager.GetString("_tf0897_keine_daten_importiert", resourceCulture);
            }
        }
        
        public static string _tf0898_daten_importiert {
            get {
                return ResourceManager.GetString("_tf0898_daten_importiert", resourceCulture);
            }
        }
        
        public static string _tf0899_kein_import_moeglich {
            get {
                return ResourceManager.GetString("_tf0899_kein_import_moeglich", resourceCulture);
            }
        }
        
        public static string _tf0900_max_betrag_ueberschritten_in_ordnung {
            get {
                return ResourceManager.GetString("_tf0900_max_betrag_ueberschritten_in_ordnung", resourceCulture);
            }
        }
        
        public static string _tf0901_max_prozsatz_ueberschritten_in_ordnung {
            get {
                return ResourceManager.GetString("_tf0901_max_prozsatz_ueberschritten_in_ordnung", resourceCulture);
            }
        }
        
        public static string _tf0902_eine_der_optionen {
            get {
                return ResourceManager.GetString("_tf0902_eine_der_optionen", resourceCulture);
            }
        }
        
        public static string _tf0903_druck_stornieren {
            get {
                return ResourceManager.GetString("_tf0903_druck_stornieren", resourceCulture);
            }
        }
        
        public static string _tf0904_schecks_drucken {
            get {
                return ResourceManager.GetString("_tf0904_schecks_drucken", resourceCulture);
            }
        }
        
        public static string _tf0905_ueberweisungen_drucken {
            get {
                return ResourceManager.GetString("_tf0905_ueberweisungen_drucken", resourceCulture);
            }
        }
        
        public static string _tf0906_lastschriften_drucken {
            get {
                return ResourceManager.GetString("_tf0906_lastschriften_drucken", resourceCulture);
            }
        }
        
        public static string _tf0907_1_nicht_verarbeitete_stapel_fuer_mandant {
            get {
                return ResourceManager.GetString("_tf0907_1_nicht_verarbeitete_stapel_fuer_mandant", resourceCulture);
            }
        }
        
        public static string _tf0907_2_vorhanden {
            get {
                return ResourceManager.GetString("_tf0907_2_vorhanden", resourceCulture);
            }
        }
        
        public static string _tf0907_3_programm_beenden {
            get {
                return ResourceManager.GetString("_tf0907_3_programm_beenden", resourceCulture);
            }
        }
        
        public static string _tf0908_vorabpruefung_laeuft {
            get {
                return ResourceManager.GetString("_tf0908_vorabpruefung_laeuft", resourceCulture);
            }
        }
        
        public static string _tf0909_vorabpruefung_beendet {
            get {
                return ResourceManager.GetString("_tf0909_vorabpruefung_beendet", resourceCulture);
            }
        }
        
        public static string _tf0910_keine_daten_importiert_fehler_festgestellt {
            get {
                return ResourceManager.GetString("_tf0910_keine_daten_importiert_fehler_festgestellt", resourceCulture);
            }
        }
        
        public static string _tf0911_1_auswertung_nicht_moeglich {
            get {
                return ResourceManager.GetString("_tf0911_1_auswertung_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _tf0911_2_doppelte_kontobezeichnungen_vorhanden {
            get {
                return ResourceManager.GetString("_tf0911_2_doppelte_kontobezeichnungen_vorhanden", resourceCulture);
            }
        }
        
        public static string _tf0912_keine_uebetragungsdatei_erstellt {
            get {
                return ResourceManager.GetString("_tf0912_keine_uebetragungsdatei_erstellt", resourceCulture);
            }
        }
        
        public static string _tf0913_1_protokoll_drucken {
            get {
                return ResourceManager.GetString("_tf0913_1_protokoll_drucken", resourceCulture);
            }
        }
        
        public static string _tf0913_bankliste_datenträgeraustausch_drucken {
            get {
                return ResourceManager.GetString("_tf0913_bankliste_datenträgeraustausch_drucken", resourceCulture);
            }
        }
        
        public static string _tf0914_begleitzettel_drucken {
            get {
                return ResourceManager.GetString("_tf0914_begleitzettel_drucken", resourceCulture);
            }
        }
        
        public static string _tf0915_1_uebertragungsdatei {
            get {
                return ResourceManager.GetString("_tf0915_1_uebertragungsdatei", resourceCulture);
            }
        }
        
        public static string _tf0915_2_erstellen {
            get {
                return ResourceManager.GetString("_tf0915_2_erstellen", resourceCulture);
            }
        }
        
        public static string _tf0915_3_erstellt {
            get {
                return ResourceManager.GetString("_tf0915_3_erstellt", resourceCulture);
            }
        }
        
        public static string _tf0915_3_konnte_nicht_erstellt_werden {
            get {
                return ResourceManager.GetString("_tf0915_3_konnte_nicht_erstellt_werden", resourceCulture);
            }
        }
        
        public static string _tf0916_automatikkonto_nicht_ansprechbar {
            get {
                return ResourceManager.GetString("_tf0916_automatikkonto_nicht_ansprechbar", resourceCulture);
            }
        }
        
        public static string _tf0917_achtung_mehr_als_27_stellen_verwendzweck {
            get {
                return ResourceManager.GetString("_tf0917_achtung_mehr_als_27_stellen_verwendzweck", resourceCulture);
            }
        }
        
        public static string _tf0918_konto {
            get {
                return ResourceManager.GetString("_tf0918_konto", resourceCulture);
            }
        }
        
        public static string _tf0919_kostenart {
            get {
                return ResourceManager.GetString("_tf0919_kostenart", resourceCulture);
            }
        }
        
        public static string _tf0920_kostenstelle {
            get {
                return ResourceManager.GetString("_tf0920_kostenstelle", resourceCulture);
            }
        }
        
        public static string _tf0921_kostentraeger {
            get {
                return ResourceManager.GetString("_tf0921_kostentraeger", resourceCulture);
            }
        }
        
        public static string _tf0930_mandant_entfernen {
            get {
                return ResourceManager.GetString("_tf0930_mandant_entfernen", resourceCulture);
            }
        }
        
        public static string _tf0931_saldopruefung_durchfuehren {
            get {
                return ResourceManager.GetString("_tf0931_saldopruefung_durchfuehren", resourceCulture);
            }
        }
        
        public static string _tf0932_pruefung_durchfuehren {
            get {
                return ResourceManager.GetString("_tf0932_pruefung_durchfuehren", resourceCulture);
            }
        }
        
        public static string _tf0933_buchungen_uebernehmen {
            get {
                return ResourceManager.GetString("_tf0933_buchungen_uebernehmen", resourceCulture);
            }
        }
        
        public static string _tf0934_eine_bank_eine_waehrung {
            get {
                return ResourceManager.GetString("_tf0934_eine_bank_eine_waehrung", resourceCulture);
            }
        }
        
        public static string _tf0935_bereits_vorhanden {
            get {
                return ResourceManager.GetString("_tf0935_bereits_vorhanden", resourceCulture);
            }
        }
        
        public static string _tf0935_uebertragungsdatei {
            get {
                return ResourceManager.GetString("_tf0935_uebertragungsdatei", resourceCulture);
            }
        }
        
        public static string _tf0936_1_die_autom_nummernvergabe_hat_eine_nummer {
            get {
                return ResourceManager.GetString("_tf0936_1_die_autom_nummernvergabe_hat_eine_nummer", resourceCulture);
            }
        }
        
        public static string _tf0936_2_die_ausserhalb_nummernkreis_mandantenstamm {
            get {
                return ResourceManager.GetString("_tf0936_2_die_ausserhalb_nummernkreis_mandantenstamm", resourceCulture);
            }
        }
        
        public static string _tf0936_3_bitte_die_laufenden_nummern_ueberpruefen {
            get {
                return ResourceManager.GetString("_tf0936_3_bitte_die_laufenden_nummern_ueberpruefen", resourceCulture);
            }
        }
        
        public static string _tf0937_1_debitorenstammdaten_werden_mit_der_nummer {
            get {
                return ResourceManager.GetString("_tf0937_1_debitorenstammdaten_werden_mit_der_nummer", resourceCulture);
            }
        }
        
        public static string _tf0937_2_kreditorenstammdaten_werden_mit_der_nummer {
            get {
                return ResourceManager.GetString("_tf0937_2_kreditorenstammdaten_werden_mit_der_nummer", resourceCulture);
            }
        }
        
        public static string _tf0937_3_gespeichert {
            get {
                return ResourceManager.GetString("_tf0937_3_gespeichert", resourceCulture);
            }
        }
        
        public static string _tf0938_1_waehrungen_stimmen_nicht_überein {
            get {
                return ResourceManager.GetString("_tf0938_1_waehrungen_stimmen_nicht_überein", resourceCulture);
            }
        }
        
        public static string _tf0938_2_auswertung_möglich_nur_in_eur {
            get {
                return ResourceManager.GetString("_tf0938_2_auswertung_möglich_nur_in_eur", resourceCulture);
            }
        }
        
        public static string _tf0939_kostenpruefung_durchfuehren {
            get {
                return ResourceManager.GetString("_tf0939_kostenpruefung_durchfuehren", resourceCulture);
            }
        }
        
        public static string _tf0940_oppruefung_durchfuehren {
            get {
                return ResourceManager.GetString("_tf0940_oppruefung_durchfuehren", resourceCulture);
            }
        }
        
        public static string _tf0940_zahlung_buchen {
            get {
                return ResourceManager.GetString("_tf0940_zahlung_buchen", resourceCulture);
            }
        }
        
        public static string _tf0941_markierte_zahlung_buchen {
            get {
                return ResourceManager.GetString("_tf0941_markierte_zahlung_buchen", resourceCulture);
            }
        }
        
        public static string _tf0942_belege_gebucht {
            get {
                return ResourceManager.GetString("_tf0942_belege_gebucht", resourceCulture);
            }
        }
        
        public static string _tf0943_2_fuer_steuerschlüssel {
            get {
                return ResourceManager.GetString("_tf0943_2_fuer_steuerschlüssel", resourceCulture);
            }
        }
        
        public static string _tf0943_3_angegeben {
            get {
                return ResourceManager.GetString("_tf0943_3_angegeben", resourceCulture);
            }
        }
        
        public static string _tf0943_tabelle_steuerschluessel_kein_kontoskonto {
            get {
                return ResourceManager.GetString("_tf0943_tabelle_steuerschluessel_kein_kontoskonto", resourceCulture);
            }
        }
        
        public static string _tf0944_keine_offene_posten_ausgeglichen {
            get {
                return ResourceManager.GetString("_tf0944_keine_offene_posten_ausgeglichen", resourceCulture);
            }
        }
        
        public static string _tf0945_keine_sammelbuchungen_fuer_op_sachkonto {
            get {
                return ResourceManager.GetString("_tf0945_keine_sammelbuchungen_fuer_op_sachkonto", resourceCulture);
            }
        }
        
        public static string _tf0946_keine_automatische_buchungen_fuer_op_sachkonto {
            get {
                return ResourceManager.GetString("_tf0946_keine_automatische_buchungen_fuer_op_sachkonto", resourceCulture);
            }
        }
        
        public static string _tf0947_keine_banken_fuer_automatische_kennzeichnung {
            get {
                return ResourceManager.GetString("_tf0947_keine_banken_fuer_automatische_kennzeichnung", resourceCulture);
            }
        }
        
        public static string _tf0948_1_hoechstbetrag_fuer {
            get {
                return ResourceManager.GetString("_tf0948_1_hoechstbetrag_fuer", resourceCulture);
            }
        }
        
        public static string _tf0948_2_ist_ueberschritten_in_ordnung {
            get {
                return ResourceManager.GetString("_tf0948_2_ist_ueberschritten_in_ordnung", resourceCulture);
            }
        }
        
        public static string _tf0949_eingabe_waehrung_ungueltig {
            get {
                return ResourceManager.GetString("_tf0949_eingabe_waehrung_ungueltig", resourceCulture);
            }
        }
        
        public static string _tf0950_1_sammelbuchungen_aufgrund_buchungsart {
            get {
                return ResourceManager.GetString("_tf0950_1_sammelbuchungen_aufgrund_buchungsart", resourceCulture);
            }
        }
        
        public static string _tf0950_2_nicht_zulaessig {
            get {
                return ResourceManager.GetString("_tf0950_2_nicht_zulaessig", resourceCulture);
            }
        }
        
        public static string _tf0951_scheckeinreicher_drucken {
            get {
                return ResourceManager.GetString("_tf0951_scheckeinreicher_drucken", resourceCulture);
            }
        }
        
        public static string _tf0952_scheckeinreicher_nicht_vollstaendig {
            get {
                return ResourceManager.GetString("_tf0952_scheckeinreicher_nicht_vollstaendig", resourceCulture);
            }
        }
        
        public static string _tf0953_kein_mandant_gewaehlt {
            get {
                return ResourceManager.GetString("_tf0953_kein_mandant_gewaehlt", resourceCulture);
            }
        }
        
        public static string _tf0954_kein_exportmandant_gewaehlt {
            get {
                return ResourceManager.GetString("_tf0954_kein_exportmandant_gewaehlt", resourceCulture);
            }
        }
        
        public static string _tf0955_1_konto {
            get {
                return ResourceManager.GetString("_tf0955_1_konto", resourceCulture);
            }
        }
        
        public static string _tf0955_2_wird_in {
            get {
                return ResourceManager.GetString("_tf0955_2_wird_in", resourceCulture);
            }
        }
        
        public static string _tf0955_3_gefuehrt {
            get {
                return ResourceManager.GetString("_tf0955_3_gefuehrt", resourceCulture);
            }
        }
        
        public static string _tf0955_5_gefuehrt {
            get {
                return ResourceManager.GetString("_tf0955_5_gefuehrt", resourceCulture);
            }
        }
        
        public static string _tf0956_1_konto {
            get {
                return ResourceManager.GetString("_tf0956_1_konto", resourceCulture);
            }
        }
        
        public static string _tf0956_2_in_mandantenwaehrung {
            get {
                return ResourceManager.GetString("_tf0956_2_in_mandantenwaehrung", resourceCulture);
            }
        }
        
        public static string _tf0956_3_vorgang_nicht_zu_korrigieren {
            get {
                return ResourceManager.GetString("_tf0956_3_vorgang_nicht_zu_korrigieren", resourceCulture);
            }
        }
        
        public static string _tf0957_1_keine_sammelbuchungen {
            get {
                return ResourceManager.GetString("_tf0957_1_keine_sammelbuchungen", resourceCulture);
            }
        }
        
        public static string _tf0957_2_fuer_fremdwaehrungskonto_zulaessig {
            get {
                return ResourceManager.GetString("_tf0957_2_fuer_fremdwaehrungskonto_zulaessig", resourceCulture);
            }
        }
        
        public static string _tf0958_1_kennzeichnung_fremdwaehrung_unmoeglich {
            get {
                return ResourceManager.GetString("_tf0958_1_kennzeichnung_fremdwaehrung_unmoeglich", resourceCulture);
            }
        }
        
        public static string _tf0958_2_buchungen_in_verschiedenen_waehrungen {
            get {
                return ResourceManager.GetString("_tf0958_2_buchungen_in_verschiedenen_waehrungen", resourceCulture);
            }
        }
        
        public static string _tf0960_keine_daten_kopiert {
            get {
                return ResourceManager.GetString("_tf0960_keine_daten_kopiert", resourceCulture);
            }
        }
        
        public static string _tf0961_afa_berechnen {
            get {
                return ResourceManager.GetString("_tf0961_afa_berechnen", resourceCulture);
            }
        }
        
        public static string _tf0962_sonderafa_and_degressiveafa {
            get {
                return ResourceManager.GetString("_tf0962_sonderafa_and_degressiveafa", resourceCulture);
            }
        }
        
        public static string _tf0963_ops_mit_rechtsabteilung {
            get {
                return ResourceManager.GetString("_tf0963_ops_mit_rechtsabteilung", resourceCulture);
            }
        }
        
        public static string _tf0964_buchungen_loeschen {
            get {
                return ResourceManager.GetString("_tf0964_buchungen_loeschen", resourceCulture);
            }
        }
        
        public static string _tf0965_empty_afa {
            get {
                return ResourceManager.GetString("_tf0965_empty_afa", resourceCulture);
            }
        }
        
        public static string _tf0966_sakonten_fehlen_weiter {
            get {
                return ResourceManager.GetString("_tf0966_sakonten_fehlen_weiter", resourceCulture);
            }
        }
        
        public static string _tf0967_afakonten_fehlen_buchen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_tf0967_afakonten_fehlen_buchen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _tf0968_anlagekonten_fehlen_buchen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_tf0968_anlagekonten_fehlen_buchen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _tf0970_afa_gebucht {
            get {
                return ResourceManager.GetString("_tf0970_afa_gebucht", resourceCulture);
            }
        }
        
        public static string _tf0971_keine_aufteilungsbuchungen_saldovortrag {
            get {
                return ResourceManager.GetString("_tf0971_keine_aufteilungsbuchungen_saldovortrag", resourceCulture);
            }
        }
        
        public static string _tf0972_datum_passt_nicht_zum_jahr {
            get {
                return ResourceManager.GetString("_tf0972_datum_passt_nicht_zum_jahr", resourceCulture);
            }
        }
        
        public static string _tf0973_empty_beginnwert {
            get {
                return ResourceManager.GetString("_tf0973_empty_beginnwert", resourceCulture);
            }
        }
        
        public static string _tf0974_1_achtung_konto_mit_steierschlüssel {
            get {
                return ResourceManager.GetString("_tf0974_1_achtung_konto_mit_steierschlüssel", resourceCulture);
            }
        }
        
        public static string _tf0974_2_angelegt {
            get {
                return ResourceManager.GetString("_tf0974_2_angelegt", resourceCulture);
            }
        }
        
        public static string _tf0974_3_es_wird_mit_steuer_gebucht_weiter {
            get {
                return ResourceManager.GetString("_tf0974_3_es_wird_mit_steuer_gebucht_weiter", resourceCulture);
            }
        }
        
        public static string _tf0975_keine_kostenbuchungen_fuer_op_sachkonto {
            get {
                return ResourceManager.GetString("_tf0975_keine_kostenbuchungen_fuer_op_sachkonto", resourceCulture);
            }
        }
        
        public static string _tf0976_waehrung_passt_nicht_zu_buchungsart {
            get {
                return ResourceManager.GetString("_tf0976_waehrung_passt_nicht_zu_buchungsart", resourceCulture);
            }
        }
        
        public static string _tf0977_1_konto {
            get {
                return ResourceManager.GetString("_tf0977_1_konto", resourceCulture);
            }
        }
        
        public static string _tf0977_2_fuer_fremdwaehrung_gekennzeichnet {
            get {
                return ResourceManager.GetString("_tf0977_2_fuer_fremdwaehrung_gekennzeichnet", resourceCulture);
            }
        }
        
        public static string _tf0977_5_fuer_fw_gekennzeichnet {
            get {
                return ResourceManager.GetString("_tf0977_5_fuer_fw_gekennzeichnet", resourceCulture);
            }
        }
        
        public static string _tf0978_1_verzugszinsen_fuer_debitor {
            get {
                return ResourceManager.GetString("_tf0978_1_verzugszinsen_fuer_debitor", resourceCulture);
            }
        }
        
        public static string _tf0978_2_nicht_verwendet {
            get {
                return ResourceManager.GetString("_tf0978_2_nicht_verwendet", resourceCulture);
            }
        }
        
        public static string _tf0979_buchung_verzugszins_nicht_aendern {
            get {
                return ResourceManager.GetString("_tf0979_buchung_verzugszins_nicht_aendern", resourceCulture);
            }
        }
        
        public static string _tf0980_1_eigabe_waeh_passt_nicht_zu_buchungsart {
            get {
                return ResourceManager.GetString("_tf0980_1_eigabe_waeh_passt_nicht_zu_buchungsart", resourceCulture);
            }
        }
        
        public static string _tf0980_2_nurmandwaeh_oder_euro_zullaessig {
            get {
                return ResourceManager.GetString("_tf0980_2_nurmandwaeh_oder_euro_zullaessig", resourceCulture);
            }
        }
        
        public static string _tf0981_fuer_alle_zahlungen_zahlungsavis {
            get {
                return ResourceManager.GetString("_tf0981_fuer_alle_zahlungen_zahlungsavis", resourceCulture);
            }
        }
        
        public static string _tf0982_zahlungsavis_drucken {
            get {
                return ResourceManager.GetString("_tf0982_zahlungsavis_drucken", resourceCulture);
            }
        }
        
        public static string _tf0983_keine_uebertragungsdatei_ausschuettung_0 {
            get {
                return ResourceManager.GetString("_tf0983_keine_uebertragungsdatei_ausschuettung_0", resourceCulture);
            }
        }
        
        public static string _tf0984_alle_mahnungen_loeschen {
            get {
                return ResourceManager.GetString("_tf0984_alle_mahnungen_loeschen", resourceCulture);
            }
        }
        
        public static string _tf0985_keine_uebertragungsdatei_kapital_0 {
            get {
                return ResourceManager.GetString("_tf0985_keine_uebertragungsdatei_kapital_0", resourceCulture);
            }
        }
        
        public static string _tf0986_varial_dateien_bereits_vorhanden {
            get {
                return ResourceManager.GetString("_tf0986_varial_dateien_bereits_vorhanden", resourceCulture);
            }
        }
        
        public static string _tf0987_varial_dateien_erstellen {
            get {
                return ResourceManager.GetString("_tf0987_varial_dateien_erstellen", resourceCulture);
            }
        }
        
        public static string _tf0988_varial_dateien_erstellt {
            get {
                return ResourceManager.GetString("_tf0988_varial_dateien_erstellt", resourceCulture);
            }
        }
        
        public static string _tf0989_1_nicht_alleops_ausgeglichen {
            get {
                return ResourceManager.GetString("_tf0989_1_nicht_alleops_ausgeglichen", resourceCulture);
            }
        }
        
        public static string _tf0989_2_weiter {
            get {
                return ResourceManager.GetString("_tf0989_2_weiter", resourceCulture);
            }
        }
        
        public static string _tf0990_1_steuercode_fehlen {
            get {
                return ResourceManager.GetString("_tf0990_1_steuercode_fehlen", resourceCulture);
            }
        }
        
        public static string _tf0990_2_steuercode_fehlen {
            get {
                return ResourceManager.GetString("_tf0990_2_steuercode_fehlen", resourceCulture);
            }
        }
        
        public static string _tf0991_sts0_fehlt {
            get {
                return ResourceManager.GetString("_tf0991_sts0_fehlt", resourceCulture);
            }
        }
        
        public static string _tf0992_uebergreifende_periode {
            get {
                return ResourceManager.GetString("_tf0992_uebergreifende_periode", resourceCulture);
            }
        }
        
        public static string _tf0993_nicht_alle_empfängerbanken {
            get {
                return ResourceManager.GetString("_tf0993_nicht_alle_empfängerbanken", resourceCulture);
            }
        }
        
        public static string _tf0994_ausgleich_gesperrt {
            get {
                return ResourceManager.GetString("_tf0994_ausgleich_gesperrt", resourceCulture);
            }
        }
        
        public static string _tf0994_keine_doppeltzuordnung_uva {
            get {
                return ResourceManager.GetString("_tf0994_keine_doppeltzuordnung_uva", resourceCulture);
            }
        }
        
        public static string _tf0994_vorgang_gesperrt {
            get {
                return ResourceManager.GetString("_tf0994_vorgang_gesperrt", resourceCulture);
            }
        }
        
        public static string _tf0995_op_kann_nicht_markiert_werden {
            get {
                return ResourceManager.GetString("_tf0995_op_kann_nicht_markiert_werden", resourceCulture);
            }
        }
        
        public static string _tf0996_buchungen_werden_geloescht {
            get {
                return ResourceManager.GetString("_tf0996_buchungen_werden_geloescht", resourceCulture);
            }
        }
        
        public static string _tf0997_umstellungsperiode_falsch {
            get {
                return ResourceManager.GetString("_tf0997_umstellungsperiode_falsch", resourceCulture);
            }
        }
        
        public static string _tf0998_1_rd_ford_deb {
            get {
                return ResourceManager.GetString("_tf0998_1_rd_ford_deb", resourceCulture);
            }
        }
        
        public static string _tf0998_2_wurde_nicht_gebucht {
            get {
                return ResourceManager.GetString("_tf0998_2_wurde_nicht_gebucht", resourceCulture);
            }
        }
        
        public static string _tf0998_3_rd_verb_kre {
            get {
                return ResourceManager.GetString("_tf0998_3_rd_verb_kre", resourceCulture);
            }
        }
        
        public static string _tf0998_5_rd_ford_deb {
            get {
                return ResourceManager.GetString("_tf0998_5_rd_ford_deb", resourceCulture);
            }
        }
        
        public static string _tf0998_6_rd_verb_kre {
            get {
                return ResourceManager.GetString("_tf0998_6_rd_verb_kre", resourceCulture);
            }
        }
        
        public static string _tf0998_7_wurde_gebucht {
            get {
                return ResourceManager.GetString("_tf0998_7_wurde_gebucht", resourceCulture);
            }
        }
        
        public static string _tf0999_1_summe_deb_ford {
            get {
                return ResourceManager.GetString("_tf0999_1_summe_deb_ford", resourceCulture);
            }
        }
        
        public static string _tf0999_2_summe_kre_verb {
            get {
                return ResourceManager.GetString("_tf0999_2_summe_kre_verb", resourceCulture);
            }
        }
        
        public static string _tf0999_3_keine_rd_gebucht {
            get {
                return ResourceManager.GetString("_tf0999_3_keine_rd_gebucht", resourceCulture);
            }
        }
        
        public static string _tf0999_eur_umst_1 {
            get {
                return ResourceManager.GetString("_tf0999_eur_umst_1", resourceCulture);
            }
        }
        
        public static string _tf0999_eur_umst_2 {
            get {
                return ResourceManager.GetString("_tf0999_eur_umst_2", resourceCulture);
            }
        }
        
        public static string _tf0999_eur_umst_3 {
            get {
                return ResourceManager.GetString("_tf0999_eur_umst_3", resourceCulture);
            }
        }
        
        public static string _tf0999_eur_umst_4 {
            get {
                return ResourceManager.GetString("_tf0999_eur_umst_4", resourceCulture);
            }
        }
        
        public static string _tf1000_1_rd_bilanz {
            get {
                return ResourceManager.GetString("_tf1000_1_rd_bilanz", resourceCulture);
            }
        }
        
        public static string _tf1001_buper_ausserhalb {
            get {
                return ResourceManager.GetString("_tf1001_buper_ausserhalb", resourceCulture);
            }
        }
        
        public static string _tf1002_datensicherung {
            get {
                return ResourceManager.GetString("_tf1002_datensicherung", resourceCulture);
            }
        }
        
        public static string _tf1002_datensicherung_2 {
            get {
                return ResourceManager.GetString("_tf1002_datensicherung_2", resourceCulture);
            }
        }
        
        public static string _tf1003_funktion_abgebrochen {
            get {
                return ResourceManager.GetString("_tf1003_funktion_abgebrochen", resourceCulture);
            }
        }
        
        public static string _tf1004_mandant_bereits_angelegt {
            get {
                return ResourceManager.GetString("_tf1004_mandant_bereits_angelegt", resourceCulture);
            }
        }
        
        public static string _tf1004_aendern_mit_opkz_nicht_moeglich {
            get {
                return ResourceManager.GetString("_tf1004_aendern_mit_opkz_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _tf1004_mandant_bereits_angelegt_1 {
            get {
                return ResourceManager.GetString("_tf1004_mandant_bereits_angelegt_1", resourceCulture);
            }
        }
        
        public static string _tf1005_kopieren_nicht_moeglich_zb {
            get {
                return ResourceManager.GetString("_tf1005_kopieren_nicht_moeglich_zb", resourceCulture);
            }
        }
        
        public static string _tf1005_zeitraum_oder_inventarnummer {
            get {
                return ResourceManager.GetString("_tf1005_zeitraum_oder_inventarnummer", resourceCulture);
            }
        }
        
        public static string _tf1006_buchungen_bearbeitet {
            get {
                return ResourceManager.GetString("_tf1006_buchungen_bearbeitet", resourceCulture);
            }
        }
        
        public static string _tf1006_kunde {
            get {
                return ResourceManager.GetString("_tf1006_kunde", resourceCulture);
            }
        }
        
        public static string _tf1006_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_tf1006_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _tf1007_keine_steuerbuchungen_fuer_opsachkonto {
            get {
                return ResourceManager.GetString("_tf1007_keine_steuerbuchungen_fuer_opsachkonto", resourceCulture);
            }
        }
        
        public static string _tf1007_kundenreferenz_vorhanden {
            get {
                return ResourceManager.GetString("_tf1007_kundenreferenz_vorhanden", resourceCulture);
            }
        }
        
        public static string _tf1008_lieferant {
            get {
                return ResourceManager.GetString("_tf1008_lieferant", resourceCulture);
            }
        }
        
        public static string _tf1008_zahlungsprotokoll_drucken {
            get {
                return ResourceManager.GetString("_tf1008_zahlungsprotokoll_drucken", resourceCulture);
            }
        }
        
        public static string _tf1009_liefreferenz_vorhanden {
            get {
                return ResourceManager.GetString("_tf1009_liefreferenz_vorhanden", resourceCulture);
            }
        }
        
        public static string _tf1009_op_nummer_vorhanden {
            get {
                return ResourceManager.GetString("_tf1009_op_nummer_vorhanden", resourceCulture);
            }
        }
        
        public static string _tf1010_keine_auto_nummern_deb {
            get {
                return ResourceManager.GetString("_tf1010_keine_auto_nummern_deb", resourceCulture);
            }
        }
        
        public static string _tf1010_nur_fiktive_konten {
            get {
                return ResourceManager.GetString("_tf1010_nur_fiktive_konten", resourceCulture);
            }
        }
    }
}
