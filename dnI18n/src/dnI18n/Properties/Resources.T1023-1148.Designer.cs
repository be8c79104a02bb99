namespace dnI18n.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {

        public static string _t1023_neue_auswahl_alte_geht_verloren {
            get {
                return ResourceManager.GetString("_t1023_neue_auswahl_alte_geht_verloren", resourceCulture);
            }
        }
        
        public static string _t1024_zuviel_klammern {
            get {
                return ResourceManager.GetString("_t1024_zuviel_klammern", resourceCulture);
            }
        }
        
        public static string _t1025_auswertung_speichern {
            get {
                return ResourceManager.GetString("_t1025_auswertung_speichern", resourceCulture);
            }
        }
        
        public static string _t1026_kategorie_nicht_vorhanden_neue_anlegen {
            get {
                return ResourceManager.GetString("_t1026_kategorie_nicht_vorhanden_neue_anlegen", resourceCulture);
            }
        }
        
        public static string _t1027_auswertung_ausfuehren {
            get {
                return ResourceManager.GetString("_t1027_auswertung_ausfuehren", resourceCulture);
            }
        }
        
        public static string _t1028_keine_auswertungen_gespeichert {
            get {
                return ResourceManager.GetString("_t1028_keine_auswertungen_gespeichert", resourceCulture);
            }
        }
        
        public static string _t1029_auswertung_drucken {
            get {
                return ResourceManager.GetString("_t1029_auswertung_drucken", resourceCulture);
            }
        }
        
        public static string _t1030_auswertung_exportieren {
            get {
                return ResourceManager.GetString("_t1030_auswertung_exportieren", resourceCulture);
            }
        }
        
        public static string _t1031_auswertung_loeschen {
            get {
                return ResourceManager.GetString("_t1031_auswertung_loeschen", resourceCulture);
            }
        }
        
        public static string _t1032_auswertung_importieren {
            get {
                return ResourceManager.GetString("_t1032_auswertung_importieren", resourceCulture);
            }
        }
        
        public static string _t1033_alle_auswertungen_importieren {
            get {
                return ResourceManager.GetString("_t1033_alle_auswertungen_importieren", resourceCulture);
            }
        }
        
        public static string _t1034_keine_gueltige_datei {
            get {
                return ResourceManager.GetString("_t1034_keine_gueltige_datei", resourceCulture);
            }
        }
        
        public static string _t1035_auswertung_exportiert {
            get {
                return ResourceManager.GetString("_t1035_auswertung_exportiert", resourceCulture);
            }
        }
        
        public static string _t1036_auswertung_importiert {
            get {
                return ResourceManager.GetString("_t1036_auswertung_importiert", resourceCulture);
            }
        }
        
        public static string _t1037_auswertungen_importiert {
            get {
                return ResourceManager.GetString("_t1037_auswertungen_importiert", resourceCulture);
            }
        }
        
        public static string _t1038_formel_in_auswahl_aufgenommen {
            get {
                return ResourceManager.GetString("_t1038_formel_in_auswahl_aufgenommen", resourceCulture);
            }
        }
        
        public static string _t1039_formel_in_sortierung_aufgenommen {
            get {
                return ResourceManager.GetString("_t1039_formel_in_sortierung_aufgenommen", resourceCulture);
            }
        }
        
        public static string _t1040_bezeichnung_fuer_formel_bereits_vorhanden {
            get {
                return ResourceManager.GetString("_t1040_bezeichnung_fuer_formel_bereits_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1041_und_filter_mit_gleichem_operator_vorhanden {
            get {
                return ResourceManager.GetString("_t1041_und_filter_mit_gleichem_operator_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1042_in_tabelle_itab_nicht_gefunden {
            get {
                return ResourceManager.GetString("_t1042_in_tabelle_itab_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string _t1043_fehler_bei_lesen_primaertabelle {
            get {
                return ResourceManager.GetString("_t1043_fehler_bei_lesen_primaertabelle", resourceCulture);
            }
        }
        
        public static string _t1044_verknuepfung_in_itabrela_nicht_gefunden {
            get {
                return ResourceManager.GetString("_t1044_verknuepfung_in_itabrela_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string _t1044_vortrag_diff_mit_letztem_tagesabschluss {
            get {
                return ResourceManager.GetString("_t1044_vortrag_diff_mit_letztem_tagesabschluss", resourceCulture);
            }
        }
        
        public static string _t1045_kategorie_loeschen {
            get {
                return ResourceManager.GetString("_t1045_kategorie_loeschen", resourceCulture);
            }
        }
        
        public static string _t1045_verschiedene_belegarten {
            get {
                return ResourceManager.GetString("_t1045_verschiedene_belegarten", resourceCulture);
            }
        }
        
        public static string _t1046_kategorie_geloescht {
            get {
                return ResourceManager.GetString("_t1046_kategorie_geloescht", resourceCulture);
            }
        }
        
        public static string _t1046_kunde_vorhanden {
            get {
                return ResourceManager.GetString("_t1046_kunde_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1046_kunde_vorhanden_1 {
            get {
                return ResourceManager.GetString("_t1046_kunde_vorhanden_1", resourceCulture);
            }
        }
        
        public static string _t1047_auswahl_kategorien_ungueltig {
            get {
                return ResourceManager.GetString("_t1047_auswahl_kategorien_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1047_keine_sernr_ausgang {
            get {
                return ResourceManager.GetString("_t1047_keine_sernr_ausgang", resourceCulture);
            }
        }
        
        public static string _t1048_kategorie_nicht_leer {
            get {
                return ResourceManager.GetString("_t1048_kategorie_nicht_leer", resourceCulture);
            }
        }
        
        public static string _t1049_auswahl_auswertung_ungueltig {
            get {
                return ResourceManager.GetString("_t1049_auswahl_auswertung_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1049_hinweis_aus_beleg {
            get {
                return ResourceManager.GetString("_t1049_hinweis_aus_beleg", resourceCulture);
            }
        }
        
        public static string _t1050_auswertung_geloescht {
            get {
                return ResourceManager.GetString("_t1050_auswertung_geloescht", resourceCulture);
            }
        }
        
        public static string _t1050_seriennummer_laenge_stimmt_nicht {
            get {
                return ResourceManager.GetString("_t1050_seriennummer_laenge_stimmt_nicht", resourceCulture);
            }
        }
        
        public static string _t1051_auswertung_ist_identisch_mit_einer_der_weiteren {
            get {
                return ResourceManager.GetString("_t1051_auswertung_ist_identisch_mit_einer_der_weiteren", resourceCulture);
            }
        }
        
        public static string _t1051_mehrfache_auswahl_von_gruppen {
            get {
                return ResourceManager.GetString("_t1051_mehrfache_auswahl_von_gruppen", resourceCulture);
            }
        }
        
        public static string _t1052_filter_loeschen {
            get {
                return ResourceManager.GetString("_t1052_filter_loeschen", resourceCulture);
            }
        }
        
        public static string _t1052_keine_uebereinstimmung_mandantfibu {
            get {
                return ResourceManager.GetString("_t1052_keine_uebereinstimmung_mandantfibu", resourceCulture);
            }
        }
        
        public static string _t1053_formel_loeschen {
            get {
                return ResourceManager.GetString("_t1053_formel_loeschen", resourceCulture);
            }
        }
        
        public static string _t1054_auswertung_nicht_gefunden {
            get {
                return ResourceManager.GetString("_t1054_auswertung_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string _t1055_ausgabedatei_bereits_geoeffnet {
            get {
                return ResourceManager.GetString("_t1055_ausgabedatei_bereits_geoeffnet", resourceCulture);
            }
        }
        
        public static string _t1055_daten_nicht_konsistent {
            get {
                return ResourceManager.GetString("_t1055_daten_nicht_konsistent", resourceCulture);
            }
        }
        
        public static string _t1057_sql_zuviele_unterabfragen {
            get {
                return ResourceManager.GetString("_t1057_sql_zuviele_unterabfragen", resourceCulture);
            }
        }
        
        public static string _t1058_formel_in_auswertung {
            get {
                return ResourceManager.GetString("_t1058_formel_in_auswertung", resourceCulture);
            }
        }
        
        public static string _t1059_1_anzahl_der_datensaetze_beschraenkt {
            get {
                return ResourceManager.GetString("_t1059_1_anzahl_der_datensaetze_beschraenkt", resourceCulture);
            }
        }
        
        public static string _t1059_2_anzahl_der_datensaetze_beschraenkt {
            get {
                return ResourceManager.GetString("_t1059_2_anzahl_der_datensaetze_beschraenkt", resourceCulture);
            }
        }
        
        public static string _t1060_1_kein_wochenstart {
            get {
                return ResourceManager.GetString("_t1060_1_kein_wochenstart", resourceCulture);
            }
        }
        
        public static string _t1060_kein_tagesstart {
            get {
                return ResourceManager.GetString("_t1060_kein_tagesstart", resourceCulture);
            }
        }
        
        public static string _t1060_max_laenge_der_formel_erreicht {
            get {
                return ResourceManager.GetString("_t1060_max_laenge_der_formel_erreicht", resourceCulture);
            }
        }
        
        public static string _t1061_1_wochenstart_durchgefuehrt {
            get {
                return ResourceManager.GetString("_t1061_1_wochenstart_durchgefuehrt", resourceCulture);
            }
        }
        
        public static string _t1061_tagesstart_durchgefuehrt {
            get {
                return ResourceManager.GetString("_t1061_tagesstart_durchgefuehrt", resourceCulture);
            }
        }
        
        public static string _t1062_kein_wechselgeld_eingegeben {
            get {
                return ResourceManager.GetString("_t1062_kein_wechselgeld_eingegeben", resourceCulture);
            }
        }
        
        public static string _t1063_1_kein_storno {
            get {
                return ResourceManager.GetString("_t1063_1_kein_storno", resourceCulture);
            }
        }
        
        public static string _t1063_1_wochenabschluss_durchgefuehrt {
            get {
                return ResourceManager.GetString("_t1063_1_wochenabschluss_durchgefuehrt", resourceCulture);
            }
        }
        
        public static string _t1063_2_trotzdem_stornieren {
            get {
                return ResourceManager.GetString("_t1063_2_trotzdem_stornieren", resourceCulture);
            }
        }
        
        public static string _t1063_drucken_xbon_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1063_drucken_xbon_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1063_kasse_bereits_geschlossen {
            get {
                return ResourceManager.GetString("_t1063_kasse_bereits_geschlossen", resourceCulture);
            }
        }
        
        public static string _t1064_existierenden_text_ueberschreiben {
            get {
                return ResourceManager.GetString("_t1064_existierenden_text_ueberschreiben", resourceCulture);
            }
        }
        
        public static string _t1065_keine_kasse_definiert {
            get {
                return ResourceManager.GetString("_t1065_keine_kasse_definiert", resourceCulture);
            }
        }
        
        public static string _t1066_1_zaehlung {
            get {
                return ResourceManager.GetString("_t1066_1_zaehlung", resourceCulture);
            }
        }
        
        public static string _t1066_2_trotzdem_speichern {
            get {
                return ResourceManager.GetString("_t1066_2_trotzdem_speichern", resourceCulture);
            }
        }
        
        public static string _t1066_differenzen_entstehen {
            get {
                return ResourceManager.GetString("_t1066_differenzen_entstehen", resourceCulture);
            }
        }
        
        public static string _t1067_1_gpa_uebertragungsdatei {
            get {
                return ResourceManager.GetString("_t1067_1_gpa_uebertragungsdatei", resourceCulture);
            }
        }
        
        public static string _t1068_1_aktuelle_cs_stammdaten {
            get {
                return ResourceManager.GetString("_t1068_1_aktuelle_cs_stammdaten", resourceCulture);
            }
        }
        
        public static string _t1069_1_wiederholen_dfu_datei_gpa {
            get {
                return ResourceManager.GetString("_t1069_1_wiederholen_dfu_datei_gpa", resourceCulture);
            }
        }
        
        public static string _t1070_1_kein_wochenabschluss {
            get {
                return ResourceManager.GetString("_t1070_1_kein_wochenabschluss", resourceCulture);
            }
        }
        
        public static string _t1070_kein_tagesabschluss {
            get {
                return ResourceManager.GetString("_t1070_kein_tagesabschluss", resourceCulture);
            }
        }
        
        public static string _t1071_1_1_kassensturz_wird_fuer_zeitraum {
            get {
                return ResourceManager.GetString("_t1071_1_1_kassensturz_wird_fuer_zeitraum", resourceCulture);
            }
        }
        
        public static string _t1071_1_1_wochenbschluss_wird_fuer_zeitraum {
            get {
                return ResourceManager.GetString("_t1071_1_1_wochenbschluss_wird_fuer_zeitraum", resourceCulture);
            }
        }
        
        public static string _t1071_1_kassensturz_wird_fuer_den {
            get {
                return ResourceManager.GetString("_t1071_1_kassensturz_wird_fuer_den", resourceCulture);
            }
        }
        
        public static string _t1071_1_tagesabschluss_wird_fuer_den {
            get {
                return ResourceManager.GetString("_t1071_1_tagesabschluss_wird_fuer_den", resourceCulture);
            }
        }
        
        public static string _t1071_2_durchgefuert {
            get {
                return ResourceManager.GetString("_t1071_2_durchgefuert", resourceCulture);
            }
        }
        
        public static string _t1072_bearbeiter_ohne_kassierer_funkt {
            get {
                return ResourceManager.GetString("_t1072_bearbeiter_ohne_kassierer_funkt", resourceCulture);
            }
        }
        
        public static string _t1072_bitte_bearbeiter_kassierer_aktivieren {
            get {
                return ResourceManager.GetString("_t1072_bitte_bearbeiter_kassierer_aktivieren", resourceCulture);
            }
        }
        
        public static string _t1072_bitte_kasse_kassierer_eingeben {
            get {
                return ResourceManager.GetString("_t1072_bitte_kasse_kassierer_eingeben", resourceCulture);
            }
        }
        
        public static string _t1073_kennwort_ungueltig {
            get {
                return ResourceManager.GetString("_t1073_kennwort_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1074_benutzer_id_ungueltig {
            get {
                return ResourceManager.GetString("_t1074_benutzer_id_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1075_benutzer_id_bereits_vorhanden {
            get {
                return ResourceManager.GetString("_t1075_benutzer_id_bereits_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1076_online_registrierung_in_kunden_umwandeln {
            get {
                return ResourceManager.GetString("_t1076_online_registrierung_in_kunden_umwandeln", resourceCulture);
            }
        }
        
        public static string _t1077_keine_bestellung_markiert {
            get {
                return ResourceManager.GetString("_t1077_keine_bestellung_markiert", resourceCulture);
            }
        }
        
        public static string _t1078_stammdaten_kunde_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_t1078_stammdaten_kunde_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1079_ansprechpartner_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_t1079_ansprechpartner_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1080_ansprechpartner_nicht_berechtigt_fuer_obestellung {
            get {
                return ResourceManager.GetString("_t1080_ansprechpartner_nicht_berechtigt_fuer_obestellung", resourceCulture);
            }
        }
        
        public static string _t1081_bestellung_bereits_in_bearbeitung {
            get {
                return ResourceManager.GetString("_t1081_bestellung_bereits_in_bearbeitung", resourceCulture);
            }
        }
        
        public static string _t1081_keine_voreinstellungen_eingegeben {
            get {
                return ResourceManager.GetString("_t1081_keine_voreinstellungen_eingegeben", resourceCulture);
            }
        }
        
        public static string _t1082_stammdaten_artikel_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_t1082_stammdaten_artikel_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1083_keine_standardzb_online_bestellungen {
            get {
                return ResourceManager.GetString("_t1083_keine_standardzb_online_bestellungen", resourceCulture);
            }
        }
        
        public static string _t1084_kein_ausreichender_bargeldbestand {
            get {
                return ResourceManager.GetString("_t1084_kein_ausreichender_bargeldbestand", resourceCulture);
            }
        }
        
        public static string _t1085_preisgrenzen_ueberschritten {
            get {
                return ResourceManager.GetString("_t1085_preisgrenzen_ueberschritten", resourceCulture);
            }
        }
        
        public static string _t1086_online_registrierung_noch_nicht_in_stammdaten_uebernommen {
            get {
                return ResourceManager.GetString("_t1086_online_registrierung_noch_nicht_in_stammdaten_uebernommen", resourceCulture);
            }
        }
        
        public static string _t1087_loeschen_nicht_moeglich_online_bestellungen_vorhanden {
            get {
                return ResourceManager.GetString("_t1087_loeschen_nicht_moeglich_online_bestellungen_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1088_online_registrierungen_loeschen {
            get {
                return ResourceManager.GetString("_t1088_online_registrierungen_loeschen", resourceCulture);
            }
        }
        
        public static string _t1089_kein_eintrag_markiert {
            get {
                return ResourceManager.GetString("_t1089_kein_eintrag_markiert", resourceCulture);
            }
        }
        
        public static string _t1090_bearbeiter_nr_ohne_berechtigung_kassierer {
            get {
                return ResourceManager.GetString("_t1090_bearbeiter_nr_ohne_berechtigung_kassierer", resourceCulture);
            }
        }
        
        public static string _t1091_2_keine_exportkonten {
            get {
                return ResourceManager.GetString("_t1091_2_keine_exportkonten", resourceCulture);
            }
        }
        
        public static string _t1091_gruppe_mit_untersch_mwst_saetzen {
            get {
                return ResourceManager.GetString("_t1091_gruppe_mit_untersch_mwst_saetzen", resourceCulture);
            }
        }
        
        public static string _t1092_1_beleg_erstellen {
            get {
                return ResourceManager.GetString("_t1092_1_beleg_erstellen", resourceCulture);
            }
        }
        
        public static string _t1092_gueltigkeit_ust_id_abgelaufen {
            get {
                return ResourceManager.GetString("_t1092_gueltigkeit_ust_id_abgelaufen", resourceCulture);
            }
        }
        
        public static string _t1093_1_aktuelle_exportlaender_daten {
            get {
                return ResourceManager.GetString("_t1093_1_aktuelle_exportlaender_daten", resourceCulture);
            }
        }
        
        public static string _t1094_1_datei {
            get {
                return ResourceManager.GetString("_t1094_1_datei", resourceCulture);
            }
        }
        
        public static string _t1094_2_verschieben {
            get {
                return ResourceManager.GetString("_t1094_2_verschieben", resourceCulture);
            }
        }
        
        public static string _t1094_3_quelle {
            get {
                return ResourceManager.GetString("_t1094_3_quelle", resourceCulture);
            }
        }
        
        public static string _t1094_4_ziel {
            get {
                return ResourceManager.GetString("_t1094_4_ziel", resourceCulture);
            }
        }
        
        public static string _t1100_max_anzahl_auswertungen_erreicht {
            get {
                return ResourceManager.GetString("_t1100_max_anzahl_auswertungen_erreicht", resourceCulture);
            }
        }
        
        public static string _t1101_kto_kursdifferenz_fehlt_weiter {
            get {
                return ResourceManager.GetString("_t1101_kto_kursdifferenz_fehlt_weiter", resourceCulture);
            }
        }
        
        public static string _t1101_skonto_beruecksichtigen {
            get {
                return ResourceManager.GetString("_t1101_skonto_beruecksichtigen", resourceCulture);
            }
        }
        
        public static string _t1102_automatische_zuordnung_nach_texten {
            get {
                return ResourceManager.GetString("_t1102_automatische_zuordnung_nach_texten", resourceCulture);
            }
        }
        
        public static string _t1102_dtauzv_nur_ueberweisungen {
            get {
                return ResourceManager.GetString("_t1102_dtauzv_nur_ueberweisungen", resourceCulture);
            }
        }
        
        public static string _t1103_bestehende_zuordnung_loeschen {
            get {
                return ResourceManager.GetString("_t1103_bestehende_zuordnung_loeschen", resourceCulture);
            }
        }
        
        public static string _t1103_sepa_dta_drittland_nicht_zulaessig {
            get {
                return ResourceManager.GetString("_t1103_sepa_dta_drittland_nicht_zulaessig", resourceCulture);
            }
        }
        
        public static string _t1103_sepa_dta_drittland_nicht_zulaessig_1 {
            get {
                return ResourceManager.GetString("_t1103_sepa_dta_drittland_nicht_zulaessig_1", resourceCulture);
            }
        }
        
        public static string _t1104_1_belege_drucken {
            get {
                return ResourceManager.GetString("_t1104_1_belege_drucken", resourceCulture);
            }
        }
        
        public static string _t1104_funktion_fehlgeschlagen {
            get {
                return ResourceManager.GetString("_t1104_funktion_fehlgeschlagen", resourceCulture);
            }
        }
        
        public static string _t1104_sepa_dta_drittland_nur_in_eur {
            get {
                return ResourceManager.GetString("_t1104_sepa_dta_drittland_nur_in_eur", resourceCulture);
            }
        }
        
        public static string _t1104_sepa_dta_drittland_nur_in_eur_1 {
            get {
                return ResourceManager.GetString("_t1104_sepa_dta_drittland_nur_in_eur_1", resourceCulture);
            }
        }
        
        public static string _t1105_belege_nur_per_email {
            get {
                return ResourceManager.GetString("_t1105_belege_nur_per_email", resourceCulture);
            }
        }
        
        public static string _t1105_spaltenzuo_speichern {
            get {
                return ResourceManager.GetString("_t1105_spaltenzuo_speichern", resourceCulture);
            }
        }
        
        public static string _t1106_spaltenzuo_loeschen {
            get {
                return ResourceManager.GetString("_t1106_spaltenzuo_loeschen", resourceCulture);
            }
        }
        
        public static string _t1107_2_mir_einer_karte {
            get {
                return ResourceManager.GetString("_t1107_2_mir_einer_karte", resourceCulture);
            }
        }
        
        public static string _t1107_ganzer_betrag {
            get {
                return ResourceManager.GetString("_t1107_ganzer_betrag", resourceCulture);
            }
        }
        
        public static string _t1108_gs_bereits_vorhanden {
            get {
                return ResourceManager.GetString("_t1108_gs_bereits_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1109_nichts_zugeordnet {
            get {
                return ResourceManager.GetString("_t1109_nichts_zugeordnet", resourceCulture);
            }
        }
        
        public static string _t1110_1_storno_abschluss_wird_fuer_den {
            get {
                return ResourceManager.GetString("_t1110_1_storno_abschluss_wird_fuer_den", resourceCulture);
            }
        }
        
        public static string _t1110_2_neuer_abschluss_neue_zaehlung {
            get {
                return ResourceManager.GetString("_t1110_2_neuer_abschluss_neue_zaehlung", resourceCulture);
            }
        }
        
        public static string _t1111_kassenabschluss_storniert {
            get {
                return ResourceManager.GetString("_t1111_kassenabschluss_storniert", resourceCulture);
            }
        }
        
        public static string _t1112_2_kassebeleg_nicht_storniert {
            get {
                return ResourceManager.GetString("_t1112_2_kassebeleg_nicht_storniert", resourceCulture);
            }
        }
        
        public static string _t1112_3_stornouebergabe_finance {
            get {
                return ResourceManager.GetString("_t1112_3_stornouebergabe_finance", resourceCulture);
            }
        }
        
        public static string _t1112_4_stornieren_in_kasse {
            get {
                return ResourceManager.GetString("_t1112_4_stornieren_in_kasse", resourceCulture);
            }
        }
        
        public static string _t1112_kein_beleg_markiert {
            get {
                return ResourceManager.GetString("_t1112_kein_beleg_markiert", resourceCulture);
            }
        }
        
        public static string _t1112stornowarnungkasse {
            get {
                return ResourceManager.GetString("_t1112stornowarnungkasse", resourceCulture);
            }
        }
        
        public static string _t1113_1_keine_uebergabe_finance {
            get {
                return ResourceManager.GetString("_t1113_1_keine_uebergabe_finance", resourceCulture);
            }
        }
        
        public static string _t1113_belegnummer_bereits_erfasst {
            get {
                return ResourceManager.GetString("_t1113_belegnummer_bereits_erfasst", resourceCulture);
            }
        }
        
        public static string _t1113_storno_bereits_exportiert {
            get {
                return ResourceManager.GetString("_t1113_storno_bereits_exportiert", resourceCulture);
            }
        }
        
        public static string _t1114_drucken_nicht_moglich_gesperrt {
            get {
                return ResourceManager.GetString("_t1114_drucken_nicht_moglich_gesperrt", resourceCulture);
            }
        }
        
        public static string _t1114_mindestens_2_belege_zum_vop {
            get {
                return ResourceManager.GetString("_t1114_mindestens_2_belege_zum_vop", resourceCulture);
            }
        }
        
        public static string _t1115_vop_gleiche_waehrung {
            get {
                return ResourceManager.GetString("_t1115_vop_gleiche_waehrung", resourceCulture);
            }
        }
        
        public static string _t1116_belege_mit_sammelabwicklung {
            get {
                return ResourceManager.GetString("_t1116_belege_mit_sammelabwicklung", resourceCulture);
            }
        }
        
        public static string _t1117_keine_verrechn_moeglich {
            get {
                return ResourceManager.GetString("_t1117_keine_verrechn_moeglich", resourceCulture);
            }
        }
        
        public static string _t1118_op_verrechnen {
            get {
                return ResourceManager.GetString("_t1118_op_verrechnen", resourceCulture);
            }
        }
        
        public static string _t1119_vop_abbrechen {
            get {
                return ResourceManager.GetString("_t1119_vop_abbrechen", resourceCulture);
            }
        }
        
        public static string _t1125_kasse_and_vorkasse_verboten {
            get {
                return ResourceManager.GetString("_t1125_kasse_and_vorkasse_verboten", resourceCulture);
            }
        }
        
        public static string _t1126_falsche_zuordnung_we {
            get {
                return ResourceManager.GetString("_t1126_falsche_zuordnung_we", resourceCulture);
            }
        }
        
        public static string _t1127_liste_rgeinreicher_drucken {
            get {
                return ResourceManager.GetString("_t1127_liste_rgeinreicher_drucken", resourceCulture);
            }
        }
        
        public static string _t1128_incoterms_ungueltig {
            get {
                return ResourceManager.GetString("_t1128_incoterms_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1129_keine_filter_definiert {
            get {
                return ResourceManager.GetString("_t1129_keine_filter_definiert", resourceCulture);
            }
        }
        
        public static string _t1130_kdnr_aendern {
            get {
                return ResourceManager.GetString("_t1130_kdnr_aendern", resourceCulture);
            }
        }
        
        public static string _t1131_rc_einkauf_steuer_gleich_null {
            get {
                return ResourceManager.GetString("_t1131_rc_einkauf_steuer_gleich_null", resourceCulture);
            }
        }
        
        public static string _t1132_1_erstellte_datei_unsigniert {
            get {
                return ResourceManager.GetString("_t1132_1_erstellte_datei_unsigniert", resourceCulture);
            }
        }
        
        public static string _t1132_2_datei_erstellen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1132_2_datei_erstellen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1132_signatur_fehlgeschlagen {
            get {
                return ResourceManager.GetString("_t1132_signatur_fehlgeschlagen", resourceCulture);
            }
        }
        
        public static string _t1133_formular_importieren {
            get {
                return ResourceManager.GetString("_t1133_formular_importieren", resourceCulture);
            }
        }
        
        public static string _t1134_1_formular_importiert {
            get {
                return ResourceManager.GetString("_t1134_1_formular_importiert", resourceCulture);
            }
        }
        
        public static string _t1134_2_gruppe_importiert {
            get {
                return ResourceManager.GetString("_t1134_2_gruppe_importiert", resourceCulture);
            }
        }
        
        public static string _t1135_1_formular {
            get {
                return ResourceManager.GetString("_t1135_1_formular", resourceCulture);
            }
        }
        
        public static string _t1135_2_gruppe {
            get {
                return ResourceManager.GetString("_t1135_2_gruppe", resourceCulture);
            }
        }
        
        public static string _t1135_3_exportieren {
            get {
                return ResourceManager.GetString("_t1135_3_exportieren", resourceCulture);
            }
        }
        
        public static string _t1136_daten_aktualisieren {
            get {
                return ResourceManager.GetString("_t1136_daten_aktualisieren", resourceCulture);
            }
        }
        
        public static string _t1137_kein_suchkriterium {
            get {
                return ResourceManager.GetString("_t1137_kein_suchkriterium", resourceCulture);
            }
        }
        
        public static string _t1138_gespeicherte_ka_einlesen {
            get {
                return ResourceManager.GetString("_t1138_gespeicherte_ka_einlesen", resourceCulture);
            }
        }
        
        public static string _t1139_gebuchte_vothanden {
            get {
                return ResourceManager.GetString("_t1139_gebuchte_vothanden", resourceCulture);
            }
        }
        
        public static string _t1140_gespeicherte_ka_anzeigen {
            get {
                return ResourceManager.GetString("_t1140_gespeicherte_ka_anzeigen", resourceCulture);
            }
        }
        
        public static string _t1141_1_debitoren_anlegen {
            get {
                return ResourceManager.GetString("_t1141_1_debitoren_anlegen", resourceCulture);
            }
        }
        
        public static string _t1141_2_ausserhalb_mandantenstamm {
            get {
                return ResourceManager.GetString("_t1141_2_ausserhalb_mandantenstamm", resourceCulture);
            }
        }
        
        public static string _t1141_3_kein_debitor_angelegt {
            get {
                return ResourceManager.GetString("_t1141_3_kein_debitor_angelegt", resourceCulture);
            }
        }
        
        public static string _t1141_ermittelte_debitornummer {
            get {
                return ResourceManager.GetString("_t1141_ermittelte_debitornummer", resourceCulture);
            }
        }
        
        public static string _t1142_stornopos_erfassen {
            get {
                return ResourceManager.GetString("_t1142_stornopos_erfassen", resourceCulture);
            }
        }
        
        public static string _t1143_kein_preis_angegeben {
            get {
                return ResourceManager.GetString("_t1143_kein_preis_angegeben", resourceCulture);
            }
        }
        
        public static string _t1144_2_import_noch_einmal {
            get {
                return ResourceManager.GetString("_t1144_2_import_noch_einmal", resourceCulture);
            }
        }
        
        public static string _t1144_daten_teilweise_importiert {
            get {
                return ResourceManager.GetString("_t1144_daten_teilweise_importiert", resourceCulture);
            }
        }
        
        public static string _t1145_sql_verbindungsfehler {
            get {
                return ResourceManager.GetString("_t1145_sql_verbindungsfehler", resourceCulture);
            }
        }
        
        public static string _t1146_anzahl_zu_importierenden {
            get {
                return ResourceManager.GetString("_t1146_anzahl_zu_importierenden", resourceCulture);
            }
        }
        
        public static string _t1147_1_korrigieren {
            get {
                return ResourceManager.GetString("_t1147_1_korrigieren", resourceCulture);
            }
        }
        
        public static string _t1147_2_kassestart_korrigieren {
            get {
                return ResourceManager.GetString("_t1147_2_kassestart_korrigieren", resourceCulture);
            }
        }
        
        public static string _t1147_kassestart_fuer {
            get {
                return ResourceManager.GetString("_t1147_kassestart_fuer", resourceCulture);
            }
        }
        
        public static string _t1148_kassenstart_korr_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1148_kassenstart_korr_nicht_moeglich", resourceCulture);
            }
        }
    }
}
