namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _t1314_4_rest_bleibt {
            get {
                return ResourceManager.GetString("_t1314_4_rest_bleibt", resourceCulture);
            }
        }
        
        public static string _t1314_menge_geaendert {
            get {
                return ResourceManager.GetString("_t1314_menge_geaendert", resourceCulture);
            }
        }
        
        public static string _t1315_unvollstaendige_mandantenbankangabe {
            get {
                return ResourceManager.GetString("_t1315_unvollstaendige_mandantenbankangabe", resourceCulture);
            }
        }
        
        public static string _t1316_keine_druckwiederholung_paypal {
            get {
                return ResourceManager.GetString("_t1316_keine_druckwiederholung_paypal", resourceCulture);
            }
        }
        
        public static string _t1317_nicht_alle_email {
            get {
                return ResourceManager.GetString("_t1317_nicht_alle_email", resourceCulture);
            }
        }
        
        public static string _t1318_paypal_druckst_zuruecksetzen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1318_paypal_druckst_zuruecksetzen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1319_1_paypal_druckstatus_bleibt {
            get {
                return ResourceManager.GetString("_t1319_1_paypal_druckstatus_bleibt", resourceCulture);
            }
        }
        
        public static string _t1319_belege_mitpaypal_druckstatus {
            get {
                return ResourceManager.GetString("_t1319_belege_mitpaypal_druckstatus", resourceCulture);
            }
        }
        
        public static string _t1322_1_ueberschritten {
            get {
                return ResourceManager.GetString("_t1322_1_ueberschritten", resourceCulture);
            }
        }
        
        public static string _t1322_2_wurden_letzte {
            get {
                return ResourceManager.GetString("_t1322_2_wurden_letzte", resourceCulture);
            }
        }
        
        public static string _t1322_3_ausgewertet {
            get {
                return ResourceManager.GetString("_t1322_3_ausgewertet", resourceCulture);
            }
        }
        
        public static string _t1322_grenze_ueberschritten {
            get {
                return ResourceManager.GetString("_t1322_grenze_ueberschritten", resourceCulture);
            }
        }
        
        public static string _t1323_anzahl_ermittelter_datensatze {
            get {
                return ResourceManager.GetString("_t1323_anzahl_ermittelter_datensatze", resourceCulture);
            }
        }
        
        public static string _t1324_1_zechen_werden_abgeschnitten {
            get {
                return ResourceManager.GetString("_t1324_1_zechen_werden_abgeschnitten", resourceCulture);
            }
        }
        
        public static string _t1324_100_zeichen_vz {
            get {
                return ResourceManager.GetString("_t1324_100_zeichen_vz", resourceCulture);
            }
        }
        
        public static string _t1325_1_werden {
            get {
                return ResourceManager.GetString("_t1325_1_werden", resourceCulture);
            }
        }
        
        public static string _t1325_2_dateien_erstellt {
            get {
                return ResourceManager.GetString("_t1325_2_dateien_erstellt", resourceCulture);
            }
        }
        
        public static string _t1325_verschiedene_last_typen {
            get {
                return ResourceManager.GetString("_t1325_verschiedene_last_typen", resourceCulture);
            }
        }
        
        public static string _t1326_1_vorlauffrist {
            get {
                return ResourceManager.GetString("_t1326_1_vorlauffrist", resourceCulture);
            }
        }
        
        public static string _t1326_10_2tage_wiederkehr_bl {
            get {
                return ResourceManager.GetString("_t1326_10_2tage_wiederkehr_bl", resourceCulture);
            }
        }
        
        public static string _t1326_11_faelligkeittermin_durch {
            get {
                return ResourceManager.GetString("_t1326_11_faelligkeittermin_durch", resourceCulture);
            }
        }
        
        public static string _t1326_12_ersetzen {
            get {
                return ResourceManager.GetString("_t1326_12_ersetzen", resourceCulture);
            }
        }
        
        public static string _t1326_2_nicht_eingehalten {
            get {
                return ResourceManager.GetString("_t1326_2_nicht_eingehalten", resourceCulture);
            }
        }
        
        public static string _t1326_3_lastschriften {
            get {
                return ResourceManager.GetString("_t1326_3_lastschriften", resourceCulture);
            }
        }
        
        public static string _t1326_4_fruehestens_14_tage {
            get {
                return ResourceManager.GetString("_t1326_4_fruehestens_14_tage", resourceCulture);
            }
        }
        
        public static string _t1326_5_firmenlastschriften {
            get {
                return ResourceManager.GetString("_t1326_5_firmenlastschriften", resourceCulture);
            }
        }
        
        public static string _t1326_6_erst_einmalige_last {
            get {
                return ResourceManager.GetString("_t1326_6_erst_einmalige_last", resourceCulture);
            }
        }
        
        public static string _t1326_7_wiederkehrende_bl {
            get {
                return ResourceManager.GetString("_t1326_7_wiederkehrende_bl", resourceCulture);
            }
        }
        
        public static string _t1326_8_1tag_firmenlast {
            get {
                return ResourceManager.GetString("_t1326_8_1tag_firmenlast", resourceCulture);
            }
        }
        
        public static string _t1326_9_5tage_erste_bl {
            get {
                return ResourceManager.GetString("_t1326_9_5tage_erste_bl", resourceCulture);
            }
        }
        
        public static string _t1326_9_basislastschrift_cor1 {
            get {
                return ResourceManager.GetString("_t1326_9_basislastschrift_cor1", resourceCulture);
            }
        }
        
        public static string _t1326_faelligkeitstermin_1 {
            get {
                return ResourceManager.GetString("_t1326_faelligkeitstermin_1", resourceCulture);
            }
        }
        
        public static string _t1327_1_mit_lastschriftart_empfbank {
            get {
                return ResourceManager.GetString("_t1327_1_mit_lastschriftart_empfbank", resourceCulture);
            }
        }
        
        public static string _t1327_2_ueberein {
            get {
                return ResourceManager.GetString("_t1327_2_ueberein", resourceCulture);
            }
        }
        
        public static string _t1327_3_es_wird_eine {
            get {
                return ResourceManager.GetString("_t1327_3_es_wird_eine", resourceCulture);
            }
        }
        
        public static string _t1327_4_sepa_datei_erstellt {
            get {
                return ResourceManager.GetString("_t1327_4_sepa_datei_erstellt", resourceCulture);
            }
        }
        
        public static string _t1327_5_trotzdem_weiter {
            get {
                return ResourceManager.GetString("_t1327_5_trotzdem_weiter", resourceCulture);
            }
        }
        
        public static string _t1327_nicht_alle_zahlls {
            get {
                return ResourceManager.GetString("_t1327_nicht_alle_zahlls", resourceCulture);
            }
        }
        
        public static string _t1328_3_cor1_nur_fuer_deutschland {
            get {
                return ResourceManager.GetString("_t1328_3_cor1_nur_fuer_deutschland", resourceCulture);
            }
        }
        
        public static string _t1328_unvollstaendige_mandantenbank {
            get {
                return ResourceManager.GetString("_t1328_unvollstaendige_mandantenbank", resourceCulture);
            }
        }
        
        public static string _t1329_unvollstaendige_empfaengerbank {
            get {
                return ResourceManager.GetString("_t1329_unvollstaendige_empfaengerbank", resourceCulture);
            }
        }
        
        public static string _t1330_1_koennen_debkre_and_kredeb {
            get {
                return ResourceManager.GetString("_t1330_1_koennen_debkre_and_kredeb", resourceCulture);
            }
        }
        
        public static string _t1330_2_nicht_entsprechend_zuordnung_ausgewiesen_werden {
            get {
                return ResourceManager.GetString("_t1330_2_nicht_entsprechend_zuordnung_ausgewiesen_werden", resourceCulture);
            }
        }
        
        public static string _t1330_3_mit_festen_sts {
            get {
                return ResourceManager.GetString("_t1330_3_mit_festen_sts", resourceCulture);
            }
        }
        
        public static string _t1330_4_angelegt {
            get {
                return ResourceManager.GetString("_t1330_4_angelegt", resourceCulture);
            }
        }
        
        public static string _t1330_5_steuerart_konto {
            get {
                return ResourceManager.GetString("_t1330_5_steuerart_konto", resourceCulture);
            }
        }
        
        public static string _t1330_6_passt_nicht_zu_sts {
            get {
                return ResourceManager.GetString("_t1330_6_passt_nicht_zu_sts", resourceCulture);
            }
        }
        
        public static string _t1330_bei_aktivierter_option {
            get {
                return ResourceManager.GetString("_t1330_bei_aktivierter_option", resourceCulture);
            }
        }
        
        public static string _t1331_1_entfernen {
            get {
                return ResourceManager.GetString("_t1331_1_entfernen", resourceCulture);
            }
        }
        
        public static string _t1331_datei_nicht_auf_ftp_gespeichert {
            get {
                return ResourceManager.GetString("_t1331_datei_nicht_auf_ftp_gespeichert", resourceCulture);
            }
        }
        
        public static string _t1331_zu_viel_gs {
            get {
                return ResourceManager.GetString("_t1331_zu_viel_gs", resourceCulture);
            }
        }
        
        public static string _t1332_1_alle_folgende_zeichen {
            get {
                return ResourceManager.GetString("_t1332_1_alle_folgende_zeichen", resourceCulture);
            }
        }
        
        public static string _t1332_2_keine_eingabe {
            get {
                return ResourceManager.GetString("_t1332_2_keine_eingabe", resourceCulture);
            }
        }
        
        public static string _t1332_loeschen_trotz_anlagekonto {
            get {
                return ResourceManager.GetString("_t1332_loeschen_trotz_anlagekonto", resourceCulture);
            }
        }
        
        public static string _t1332_zeichen_keine_eingabe {
            get {
                return ResourceManager.GetString("_t1332_zeichen_keine_eingabe", resourceCulture);
            }
        }
        
        public static string _t1333_abc_zeile_gesperrt {
            get {
                return ResourceManager.GetString("_t1333_abc_zeile_gesperrt", resourceCulture);
            }
        }
        
        public static string _t1333_keine_berechtigungen_fuer_buart {
            get {
                return ResourceManager.GetString("_t1333_keine_berechtigungen_fuer_buart", resourceCulture);
            }
        }
        
        public static string _t1334_1_kunden {
            get {
                return ResourceManager.GetString("_t1334_1_kunden", resourceCulture);
            }
        }
        
        public static string _t1334_abc_speichern_gescheitert {
            get {
                return ResourceManager.GetString("_t1334_abc_speichern_gescheitert", resourceCulture);
            }
        }
        
        public static string _t1334_fuer_sammelrg_gesperrt {
            get {
                return ResourceManager.GetString("_t1334_fuer_sammelrg_gesperrt", resourceCulture);
            }
        }
        
        public static string _t1334_kunde {
            get {
                return ResourceManager.GetString("_t1334_kunde", resourceCulture);
            }
        }
        
        public static string _t1335_1_letzte_zwsum_nicht_markiert {
            get {
                return ResourceManager.GetString("_t1335_1_letzte_zwsum_nicht_markiert", resourceCulture);
            }
        }
        
        public static string _t1335_auswertungen_erstellen {
            get {
                return ResourceManager.GetString("_t1335_auswertungen_erstellen", resourceCulture);
            }
        }
        
        public static string _t1335_bez_zwsum_in_e_zeile {
            get {
                return ResourceManager.GetString("_t1335_bez_zwsum_in_e_zeile", resourceCulture);
            }
        }
        
        public static string _t1336_diff_rg_we_ueberschritten {
            get {
                return ResourceManager.GetString("_t1336_diff_rg_we_ueberschritten", resourceCulture);
            }
        }
        
        public static string _t1336_ermittelte_abc_werte_speichern {
            get {
                return ResourceManager.GetString("_t1336_ermittelte_abc_werte_speichern", resourceCulture);
            }
        }
        
        public static string _t1337_abc_werte_aktuell {
            get {
                return ResourceManager.GetString("_t1337_abc_werte_aktuell", resourceCulture);
            }
        }
        
        public static string _t1337_maxbelegbetrag_ueberschritten {
            get {
                return ResourceManager.GetString("_t1337_maxbelegbetrag_ueberschritten", resourceCulture);
            }
        }
        
        public static string _t1338_1_beleg_bereits_angezahlt {
            get {
                return ResourceManager.GetString("_t1338_1_beleg_bereits_angezahlt", resourceCulture);
            }
        }
        
        public static string _t1338_1_kann_kein_sammeldebitor_sein {
            get {
                return ResourceManager.GetString("_t1338_1_kann_kein_sammeldebitor_sein", resourceCulture);
            }
        }
        
        public static string _t1338_2_anzahlung_umbuchen {
            get {
                return ResourceManager.GetString("_t1338_2_anzahlung_umbuchen", resourceCulture);
            }
        }
        
        public static string _t1338_2_referenz_sammeldebitor {
            get {
                return ResourceManager.GetString("_t1338_2_referenz_sammeldebitor", resourceCulture);
            }
        }
        
        public static string _t1338_3_selbst_sammeldebitor {
            get {
                return ResourceManager.GetString("_t1338_3_selbst_sammeldebitor", resourceCulture);
            }
        }
        
        public static string _t1338_4_kann_kein_sammeldebitor_enthalten {
            get {
                return ResourceManager.GetString("_t1338_4_kann_kein_sammeldebitor_enthalten", resourceCulture);
            }
        }
        
        public static string _t1338_debitor {
            get {
                return ResourceManager.GetString("_t1338_debitor", resourceCulture);
            }
        }
        
        public static string _t1338_ungueltuge_zb_fuer_funktion {
            get {
                return ResourceManager.GetString("_t1338_ungueltuge_zb_fuer_funktion", resourceCulture);
            }
        }
        
        public static string _t1339_1_keine_gueltige_sammdeb {
            get {
                return ResourceManager.GetString("_t1339_1_keine_gueltige_sammdeb", resourceCulture);
            }
        }
        
        public static string _t1339_2_sammdeb_mit_sammreferenzen {
            get {
                return ResourceManager.GetString("_t1339_2_sammdeb_mit_sammreferenzen", resourceCulture);
            }
        }
        
        public static string _t1339_op_erstellen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1339_op_erstellen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1339_ungueltige_waeh {
            get {
                return ResourceManager.GetString("_t1339_ungueltige_waeh", resourceCulture);
            }
        }
        
        public static string _t1340_auswertung_erstellen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1340_auswertung_erstellen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1340_keine_neue_belege {
            get {
                return ResourceManager.GetString("_t1340_keine_neue_belege", resourceCulture);
            }
        }
        
        public static string _t1340_seit_letzter_uebergabe {
            get {
                return ResourceManager.GetString("_t1340_seit_letzter_uebergabe", resourceCulture);
            }
        }
        
        public static string _t1341_belegsperre_nicht_erfolgreich {
            get {
                return ResourceManager.GetString("_t1341_belegsperre_nicht_erfolgreich", resourceCulture);
            }
        }
        
        public static string _t1341_connection_fehler {
            get {
                return ResourceManager.GetString("_t1341_connection_fehler", resourceCulture);
            }
        }
        
        public static string _t1341_fuer_dieses_datum {
            get {
                return ResourceManager.GetString("_t1341_fuer_dieses_datum", resourceCulture);
            }
        }
        
        public static string _t1341_keine_uebertragungsdateien_erstellt {
            get {
                return ResourceManager.GetString("_t1341_keine_uebertragungsdateien_erstellt", resourceCulture);
            }
        }
        
        public static string _t1341_paypal_ueb_nur_einzel {
            get {
                return ResourceManager.GetString("_t1341_paypal_ueb_nur_einzel", resourceCulture);
            }
        }
        
        public static string _t1341_update_nicht_erfolgreich {
            get {
                return ResourceManager.GetString("_t1341_update_nicht_erfolgreich", resourceCulture);
            }
        }
        
        public static string _t1341_wurden_dateien_erstellt {
            get {
                return ResourceManager.GetString("_t1341_wurden_dateien_erstellt", resourceCulture);
            }
        }
        
        public static string _t1342_datum_nur_loeschen {
            get {
                return ResourceManager.GetString("_t1342_datum_nur_loeschen", resourceCulture);
            }
        }
        
        public static string _t1342_uebertragungsdateien_erstellt {
            get {
                return ResourceManager.GetString("_t1342_uebertragungsdateien_erstellt", resourceCulture);
            }
        }
        
        public static string _t1343_kein_eintrag_zum_suchbegriff_markiert {
            get {
                return ResourceManager.GetString("_t1343_kein_eintrag_zum_suchbegriff_markiert", resourceCulture);
            }
        }
        
        public static string _t1344_falscher_belegtyp_wareneingang {
            get {
                return ResourceManager.GetString("_t1344_falscher_belegtyp_wareneingang", resourceCulture);
            }
        }
        
        public static string _t1345_1_einzelne_pdf_erstellt {
            get {
                return ResourceManager.GetString("_t1345_1_einzelne_pdf_erstellt", resourceCulture);
            }
        }
        
        public static string _t1345_2_trotzdem_weiter {
            get {
                return ResourceManager.GetString("_t1345_2_trotzdem_weiter", resourceCulture);
            }
        }
        
        public static string _t1345_pdf_alle_belege {
            get {
                return ResourceManager.GetString("_t1345_pdf_alle_belege", resourceCulture);
            }
        }
        
        public static string _t1346_format {
            get {
                return ResourceManager.GetString("_t1346_format", resourceCulture);
            }
        }
        
        public static string _t1346_fuer_transportweg {
            get {
                return ResourceManager.GetString("_t1346_fuer_transportweg", resourceCulture);
            }
        }
        
        public static string _t1346_gueltige_formate {
            get {
                return ResourceManager.GetString("_t1346_gueltige_formate", resourceCulture);
            }
        }
        
        public static string _t1346_ungueltig {
            get {
                return ResourceManager.GetString("_t1346_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1347_2_einfache_pruefung_starten {
            get {
                return ResourceManager.GetString("_t1347_2_einfache_pruefung_starten", resourceCulture);
            }
        }
        
        public static string _t1347_3_qualifizierte_pruefung_starten {
            get {
                return ResourceManager.GetString("_t1347_3_qualifizierte_pruefung_starten", resourceCulture);
            }
        }
        
        public static string _t1347_4_starten {
            get {
                return ResourceManager.GetString("_t1347_4_starten", resourceCulture);
            }
        }
        
        public static string _t1347_5_mit_schriftlicher_bestatigung {
            get {
                return ResourceManager.GetString("_t1347_5_mit_schriftlicher_bestatigung", resourceCulture);
            }
        }
        
        public static string _t1347_6_ohne_schriftliche_bestatigung {
            get {
                return ResourceManager.GetString("_t1347_6_ohne_schriftliche_bestatigung", resourceCulture);
            }
        }
        
        public static string _t1347_fuer_markierte_positionen {
            get {
                return ResourceManager.GetString("_t1347_fuer_markierte_positionen", resourceCulture);
            }
        }
        
        public static string _t1348_merging_nicht_gelungen {
            get {
                return ResourceManager.GetString("_t1348_merging_nicht_gelungen", resourceCulture);
            }
        }
        
        public static string _t1349_keine_vormerkdatei {
            get {
                return ResourceManager.GetString("_t1349_keine_vormerkdatei", resourceCulture);
            }
        }
        
        public static string _t1350_eine_vormerkdatei {
            get {
                return ResourceManager.GetString("_t1350_eine_vormerkdatei", resourceCulture);
            }
        }
        
        public static string _t1351_seriennummer_mehrfach_fuer_alle_ok {
            get {
                return ResourceManager.GetString("_t1351_seriennummer_mehrfach_fuer_alle_ok", resourceCulture);
            }
        }
        
        public static string _t1351_waehkurs_we_verwerfen {
            get {
                return ResourceManager.GetString("_t1351_waehkurs_we_verwerfen", resourceCulture);
            }
        }
        
        public static string _t1352_keine_buchungen_auf_konto_rd {
            get {
                return ResourceManager.GetString("_t1352_keine_buchungen_auf_konto_rd", resourceCulture);
            }
        }
        
        public static string _t1353_ka_vorzeichen_zalbet_belbet_ungleich {
            get {
                return ResourceManager.GetString("_t1353_ka_vorzeichen_zalbet_belbet_ungleich", resourceCulture);
            }
        }
        
        public static string _t1353_ka_vorzeichen_zalbet_belbet_ungleich_1 {
            get {
                return ResourceManager.GetString("_t1353_ka_vorzeichen_zalbet_belbet_ungleich_1", resourceCulture);
            }
        }
        
        public static string _t1353_ka_vorzeichen_zalbet_belbet_ungleich_2 {
            get {
                return ResourceManager.GetString("_t1353_ka_vorzeichen_zalbet_belbet_ungleich_2", resourceCulture);
            }
        }
        
        public static string _t1353_ka_vorzeichen_zalbet_belbet_ungleich_3 {
            get {
                return ResourceManager.GetString("_t1353_ka_vorzeichen_zalbet_belbet_ungleich_3", resourceCulture);
            }
        }
        
        public static string _t1353_keine_vkpreise_zugeordnet {
            get {
                return ResourceManager.GetString("_t1353_keine_vkpreise_zugeordnet", resourceCulture);
            }
        }
        
        public static string _t1354_falsch_zugeordnete_zahlungen_vorhanden {
            get {
                return ResourceManager.GetString("_t1354_falsch_zugeordnete_zahlungen_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1354_kein_artikel_mit_copid_vorhanden {
            get {
                return ResourceManager.GetString("_t1354_kein_artikel_mit_copid_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1355_1 {
            get {
                return ResourceManager.GetString("_t1355_1", resourceCulture);
            }
        }
        
        public static string _t1355_2_eintraege_mit_id {
            get {
                return ResourceManager.GetString("_t1355_2_eintraege_mit_id", resourceCulture);
            }
        }
        
        public static string _t1355_3_eintraege_ohne_id {
            get {
                return ResourceManager.GetString("_t1355_3_eintraege_ohne_id", resourceCulture);
            }
        }
        
        public static string _t1355_4_eintraege_uebermitteln {
            get {
                return ResourceManager.GetString("_t1355_4_eintraege_uebermitteln", resourceCulture);
            }
        }
        
        public static string _t1355_5_eintrag_uebermitteln {
            get {
                return ResourceManager.GetString("_t1355_5_eintrag_uebermitteln", resourceCulture);
            }
        }
        
        public static string _t1355_ap_mit_pflichtfunktionen_fehlen {
            get {
                return ResourceManager.GetString("_t1355_ap_mit_pflichtfunktionen_fehlen", resourceCulture);
            }
        }
        
        public static string _t1356_1 {
            get {
                return ResourceManager.GetString("_t1356_1", resourceCulture);
            }
        }
        
        public static string _t1356_2_eintraege_uebermittelt {
            get {
                return ResourceManager.GetString("_t1356_2_eintraege_uebermittelt", resourceCulture);
            }
        }
        
        public static string _t1356_3_eintraege_bereits_uebermittelt {
            get {
                return ResourceManager.GetString("_t1356_3_eintraege_bereits_uebermittelt", resourceCulture);
            }
        }
        
        public static string _t1356_nachtraegliches_aendern_zb_mit_raten_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1356_nachtraegliches_aendern_zb_mit_raten_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1357_1_angabe_zu {
            get {
                return ResourceManager.GetString("_t1357_1_angabe_zu", resourceCulture);
            }
        }
        
        public static string _t1357_2_fehlt {
            get {
                return ResourceManager.GetString("_t1357_2_fehlt", resourceCulture);
            }
        }
        
        public static string _t1357_bei_allen_markierten_aendern {
            get {
                return ResourceManager.GetString("_t1357_bei_allen_markierten_aendern", resourceCulture);
            }
        }
        
        public static string _t1358_1_pflicht_ereignistyp {
            get {
                return ResourceManager.GetString("_t1358_1_pflicht_ereignistyp", resourceCulture);
            }
        }
        
        public static string _t1358_1_pos_nicht_hauptlager {
            get {
                return ResourceManager.GetString("_t1358_1_pos_nicht_hauptlager", resourceCulture);
            }
        }
        
        public static string _t1358_2_bestandsgrenze_artikel_pflicht {
            get {
                return ResourceManager.GetString("_t1358_2_bestandsgrenze_artikel_pflicht", resourceCulture);
            }
        }
        
        public static string _t1358_2_pos_nicht_hauptlager {
            get {
                return ResourceManager.GetString("_t1358_2_pos_nicht_hauptlager", resourceCulture);
            }
        }
        
        public static string _t1358_3_wert_operator_pflicht {
            get {
                return ResourceManager.GetString("_t1358_3_wert_operator_pflicht", resourceCulture);
            }
        }
        
        public static string _t1359_1_auswahl_position {
            get {
                return ResourceManager.GetString("_t1359_1_auswahl_position", resourceCulture);
            }
        }
        
        public static string _t1359_2_aus_bestellung {
            get {
                return ResourceManager.GetString("_t1359_2_aus_bestellung", resourceCulture);
            }
        }
        
        public static string _t1359_3_in_ordnung {
            get {
                return ResourceManager.GetString("_t1359_3_in_ordnung", resourceCulture);
            }
        }
        
        public static string _t1359_gruppe_kopieren {
            get {
                return ResourceManager.GetString("_t1359_gruppe_kopieren", resourceCulture);
            }
        }
        
        public static string _t1359_neue_sql_erfassen {
            get {
                return ResourceManager.GetString("_t1359_neue_sql_erfassen", resourceCulture);
            }
        }
        
        public static string _t1360_gruppe_umbuchen {
            get {
                return ResourceManager.GetString("_t1360_gruppe_umbuchen", resourceCulture);
            }
        }
        
        public static string _t1360_sql_aendern {
            get {
                return ResourceManager.GetString("_t1360_sql_aendern", resourceCulture);
            }
        }
        
        public static string _t1361_keine_komponenten_mit_umzubuchenden_bestaenden {
            get {
                return ResourceManager.GetString("_t1361_keine_komponenten_mit_umzubuchenden_bestaenden", resourceCulture);
            }
        }
        
        public static string _t1361_sql_loeschen {
            get {
                return ResourceManager.GetString("_t1361_sql_loeschen", resourceCulture);
            }
        }
        
        public static string _t1362_interne_belegnr_bereits_erfasst {
            get {
                return ResourceManager.GetString("_t1362_interne_belegnr_bereits_erfasst", resourceCulture);
            }
        }
        
        public static string _t1362_komponente_mit_nicht_ausreichendem_bestand {
            get {
                return ResourceManager.GetString("_t1362_komponente_mit_nicht_ausreichendem_bestand", resourceCulture);
            }
        }
        
        public static string _t1363_1_voraussetzung_kundenhauptadresse_de_anschrift_eu {
            get {
                return ResourceManager.GetString("_t1363_1_voraussetzung_kundenhauptadresse_de_anschrift_eu", resourceCulture);
            }
        }
        
        public static string _t1363_aktivieren_d_d_eu_uerberfluessig {
            get {
                return ResourceManager.GetString("_t1363_aktivieren_d_d_eu_uerberfluessig", resourceCulture);
            }
        }
        
        public static string _t1363_umbuchung_nicht_erfolgreich {
            get {
                return ResourceManager.GetString("_t1363_umbuchung_nicht_erfolgreich", resourceCulture);
            }
        }
        
        public static string _t1363_zu_viele_gutscheine_erfasst {
            get {
                return ResourceManager.GetString("_t1363_zu_viele_gutscheine_erfasst", resourceCulture);
            }
        }
        
        public static string _t1364_2_blz_konto_or_iban_bic {
            get {
                return ResourceManager.GetString("_t1364_2_blz_konto_or_iban_bic", resourceCulture);
            }
        }
        
        public static string _t1364_3_blz_plus_konto {
            get {
                return ResourceManager.GetString("_t1364_3_blz_plus_konto", resourceCulture);
            }
        }
        
        public static string _t1364_4_iban_plus_waeh {
            get {
                return ResourceManager.GetString("_t1364_4_iban_plus_waeh", resourceCulture);
            }
        }
        
        public static string _t1364_bestand_auf_lagerort_nicht_ausreichend {
            get {
                return ResourceManager.GetString("_t1364_bestand_auf_lagerort_nicht_ausreichend", resourceCulture);
            }
        }
        
        public static string _t1364_kosten_position_angeben {
            get {
                return ResourceManager.GetString("_t1364_kosten_position_angeben", resourceCulture);
            }
        }
        
        public static string _t1364_unvollstaendige_bankangaben {
            get {
                return ResourceManager.GetString("_t1364_unvollstaendige_bankangaben", resourceCulture);
            }
        }
        
        public static string _t1365_kassenabschluss_sollwerte_aktualisieren {
            get {
                return ResourceManager.GetString("_t1365_kassenabschluss_sollwerte_aktualisieren", resourceCulture);
            }
        }
        
        public static string _t1365_steuerart_passt_nicht_zur_buchart {
            get {
                return ResourceManager.GetString("_t1365_steuerart_passt_nicht_zur_buchart", resourceCulture);
            }
        }
        
        public static string _t1365_ungueltige_lagerort_zuordnung {
            get {
                return ResourceManager.GetString("_t1365_ungueltige_lagerort_zuordnung", resourceCulture);
            }
        }
        
        public static string _t1366_kein_konto_vorsteuer_felgeperiode {
            get {
                return ResourceManager.GetString("_t1366_kein_konto_vorsteuer_felgeperiode", resourceCulture);
            }
        }
        
        public static string _t1366_keine_kostenbuchung_ausgewaehlt {
            get {
                return ResourceManager.GetString("_t1366_keine_kostenbuchung_ausgewaehlt", resourceCulture);
            }
        }
        
        public static string _t1366_mehr_als_1_lieferant_gewaehlt {
            get {
                return ResourceManager.GetString("_t1366_mehr_als_1_lieferant_gewaehlt", resourceCulture);
            }
        }
        
        public static string _t1367_belegdatum_gleich_buper_keine_vorsteuer_umbuchung {
            get {
                return ResourceManager.GetString("_t1367_belegdatum_gleich_buper_keine_vorsteuer_umbuchung", resourceCulture);
            }
        }
        
        public static string _t1367_kostenumbuchung_durchfuehren {
            get {
                return ResourceManager.GetString("_t1367_kostenumbuchung_durchfuehren", resourceCulture);
            }
        }
        
        public static string _t1367_preis_anderer_mandant {
            get {
                return ResourceManager.GetString("_t1367_preis_anderer_mandant", resourceCulture);
            }
        }
        
        public static string _t1368_keine_buchung_zum_textaendern_ausgewaehlt {
            get {
                return ResourceManager.GetString("_t1368_keine_buchung_zum_textaendern_ausgewaehlt", resourceCulture);
            }
        }
        
        public static string _t1368_ve_preise_ungueltig {
            get {
                return ResourceManager.GetString("_t1368_ve_preise_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1368_vorsteuer_umbuch_periode_ausserhalb_aktuelle_periode {
            get {
                return ResourceManager.GetString("_t1368_vorsteuer_umbuch_periode_ausserhalb_aktuelle_periode", resourceCulture);
            }
        }
        
        public static string _t1369_1_preiszuordnung_bereits_verwendet {
            get {
                return ResourceManager.GetString("_t1369_1_preiszuordnung_bereits_verwendet", resourceCulture);
            }
        }
        
        public static string _t1369_2_preiszuordnung_bereits_verwendet {
            get {
                return ResourceManager.GetString("_t1369_2_preiszuordnung_bereits_verwendet", resourceCulture);
            }
        }
        
        public static string _t1369_buchungstext_aendern {
            get {
                return ResourceManager.GetString("_t1369_buchungstext_aendern", resourceCulture);
            }
        }
        
        public static string _t1369_ustid_pruefung_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1369_ustid_pruefung_nicht_moeglich", resourceCulture);
            }
        }
    }
}
