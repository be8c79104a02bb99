namespace dnI18n.Properties {
    public partial class Resources {

        public static string _t1370_keine_buchung_zum_stornieren_ausgewaehlt {
            get {
                return ResourceManager.GetString("_t1370_keine_buchung_zum_stornieren_ausgewaehlt", resourceCulture);
            }
        }
        
        public static string _t1370_lagerort_waehlen {
            get {
                return ResourceManager.GetString("_t1370_lagerort_waehlen", resourceCulture);
            }
        }
        
        public static string _t1370_sql_fehler {
            get {
                return ResourceManager.GetString("_t1370_sql_fehler", resourceCulture);
            }
        }
        
        public static string _t1370_sql_fehler_funktion_verworfen {
            get {
                return ResourceManager.GetString("_t1370_sql_fehler_funktion_verworfen", resourceCulture);
            }
        }
        
        public static string _t1371_buchung_stornieren {
            get {
                return ResourceManager.GetString("_t1371_buchung_stornieren", resourceCulture);
            }
        }
        
        public static string _t1371_funktion_fuer_lieferant_verworfen {
            get {
                return ResourceManager.GetString("_t1371_funktion_fuer_lieferant_verworfen", resourceCulture);
            }
        }
        
        public static string _t1371_sammelauftrag_speichern {
            get {
                return ResourceManager.GetString("_t1371_sammelauftrag_speichern", resourceCulture);
            }
        }
        
        public static string _t1371_sperren_erfolglos {
            get {
                return ResourceManager.GetString("_t1371_sperren_erfolglos", resourceCulture);
            }
        }
        
        public static string _t1371_sperren_fuer_lieferant {
            get {
                return ResourceManager.GetString("_t1371_sperren_fuer_lieferant", resourceCulture);
            }
        }
        
        public static string _t1372_artikel_et_nicht_geeignet {
            get {
                return ResourceManager.GetString("_t1372_artikel_et_nicht_geeignet", resourceCulture);
            }
        }
        
        public static string _t1372_ausgleich_fuer_merkierte_ausfuehren {
            get {
                return ResourceManager.GetString("_t1372_ausgleich_fuer_merkierte_ausfuehren", resourceCulture);
            }
        }
        
        public static string _t1372_buchung_mit_personenkonen {
            get {
                return ResourceManager.GetString("_t1372_buchung_mit_personenkonen", resourceCulture);
            }
        }
        
        public static string _t1372_buchungsperiode_ausserhalb {
            get {
                return ResourceManager.GetString("_t1372_buchungsperiode_ausserhalb", resourceCulture);
            }
        }
        
        public static string _t1372_eine_sammelbuchung {
            get {
                return ResourceManager.GetString("_t1372_eine_sammelbuchung", resourceCulture);
            }
        }
        
        public static string _t1372_jahresabschlussbuchung {
            get {
                return ResourceManager.GetString("_t1372_jahresabschlussbuchung", resourceCulture);
            }
        }
        
        public static string _t1372_kein_automatischer_ausgleich_storno {
            get {
                return ResourceManager.GetString("_t1372_kein_automatischer_ausgleich_storno", resourceCulture);
            }
        }
        
        public static string _t1372_keine_stornobuchung_gespeichert {
            get {
                return ResourceManager.GetString("_t1372_keine_stornobuchung_gespeichert", resourceCulture);
            }
        }
        
        public static string _t1373_buchung_als_uenerzahlung_nach_wws {
            get {
                return ResourceManager.GetString("_t1373_buchung_als_uenerzahlung_nach_wws", resourceCulture);
            }
        }
        
        public static string _t1373_dsgvo_sperren_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1373_dsgvo_sperren_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1373_op_konto {
            get {
                return ResourceManager.GetString("_t1373_op_konto", resourceCulture);
            }
        }
        
        public static string _t1373_rahmenmand_op_vorhanden_trotzdem_weiter {
            get {
                return ResourceManager.GetString("_t1373_rahmenmand_op_vorhanden_trotzdem_weiter", resourceCulture);
            }
        }
        
        public static string _t1373_sammelauftrag_bereits_vorhanden {
            get {
                return ResourceManager.GetString("_t1373_sammelauftrag_bereits_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1374_kein_ausreichernder_bestand_fuer_zuordnung_zur_wemo {
            get {
                return ResourceManager.GetString("_t1374_kein_ausreichernder_bestand_fuer_zuordnung_zur_wemo", resourceCulture);
            }
        }
        
        public static string _t1374_sie_deaktivieren_erforderliche_protokollierung_dsgvo {
            get {
                return ResourceManager.GetString("_t1374_sie_deaktivieren_erforderliche_protokollierung_dsgvo", resourceCulture);
            }
        }
        
        public static string _t1375_beleg_gesperrt {
            get {
                return ResourceManager.GetString("_t1375_beleg_gesperrt", resourceCulture);
            }
        }
        
        public static string _t1375_dsgvo_prot_loeschen {
            get {
                return ResourceManager.GetString("_t1375_dsgvo_prot_loeschen", resourceCulture);
            }
        }
        
        public static string _t1376_1_kein_kurs_in_sa_gespeichert {
            get {
                return ResourceManager.GetString("_t1376_1_kein_kurs_in_sa_gespeichert", resourceCulture);
            }
        }
        
        public static string _t1376_kursdatum_in_zukunft_weiter {
            get {
                return ResourceManager.GetString("_t1376_kursdatum_in_zukunft_weiter", resourceCulture);
            }
        }
        
        public static string _t1376_pos_inabwicklung_ekupdate {
            get {
                return ResourceManager.GetString("_t1376_pos_inabwicklung_ekupdate", resourceCulture);
            }
        }
        
        public static string _t1377_dsgvo_unwiderruflich_loeschen {
            get {
                return ResourceManager.GetString("_t1377_dsgvo_unwiderruflich_loeschen", resourceCulture);
            }
        }
        
        public static string _t1377_lagerwertausgleich_zu_hoch {
            get {
                return ResourceManager.GetString("_t1377_lagerwertausgleich_zu_hoch", resourceCulture);
            }
        }
        
        public static string _t1378_1_weiter_ohne_bankaufteilung {
            get {
                return ResourceManager.GetString("_t1378_1_weiter_ohne_bankaufteilung", resourceCulture);
            }
        }
        
        public static string _t1378_aenderungen_verwerfen_und_snr_loeschen {
            get {
                return ResourceManager.GetString("_t1378_aenderungen_verwerfen_und_snr_loeschen", resourceCulture);
            }
        }
        
        public static string _t1378_belege_mit_zugeirdneten_mandantenbank {
            get {
                return ResourceManager.GetString("_t1378_belege_mit_zugeirdneten_mandantenbank", resourceCulture);
            }
        }
        
        public static string _t1379_einstellungen_abweichung_des_packgewichts_ungueltig {
            get {
                return ResourceManager.GetString("_t1379_einstellungen_abweichung_des_packgewichts_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1379_zu_viele_gutschriften_erfasst {
            get {
                return ResourceManager.GetString("_t1379_zu_viele_gutschriften_erfasst", resourceCulture);
            }
        }
        
        public static string _t1380_1_in_kursiv {
            get {
                return ResourceManager.GetString("_t1380_1_in_kursiv", resourceCulture);
            }
        }
        
        public static string _t1380_2_keine_buchungen_moeglich {
            get {
                return ResourceManager.GetString("_t1380_2_keine_buchungen_moeglich", resourceCulture);
            }
        }
        
        public static string _t1380_positionen_von_mehr_als_1_beleg {
            get {
                return ResourceManager.GetString("_t1380_positionen_von_mehr_als_1_beleg", resourceCulture);
            }
        }
        
        public static string _t1380_ungueltige_konten {
            get {
                return ResourceManager.GetString("_t1380_ungueltige_konten", resourceCulture);
            }
        }
        
        public static string _t1381_3_verwendet_sa_mandanten {
            get {
                return ResourceManager.GetString("_t1381_3_verwendet_sa_mandanten", resourceCulture);
            }
        }
        
        public static string _t1381_5_verwendet_tabelle_import_buchungen {
            get {
                return ResourceManager.GetString("_t1381_5_verwendet_tabelle_import_buchungen", resourceCulture);
            }
        }
        
        public static string _t1381_6_verwendet_tabelle_buchungsarten {
            get {
                return ResourceManager.GetString("_t1381_6_verwendet_tabelle_buchungsarten", resourceCulture);
            }
        }
        
        public static string _t1381_7_in_ve_ka_einlesen {
            get {
                return ResourceManager.GetString("_t1381_7_in_ve_ka_einlesen", resourceCulture);
            }
        }
        
        public static string _t1381_8_verwendet_wird {
            get {
                return ResourceManager.GetString("_t1381_8_verwendet_wird", resourceCulture);
            }
        }
        
        public static string _t1381_interne_snr_nur_fuer_seriennummer {
            get {
                return ResourceManager.GetString("_t1381_interne_snr_nur_fuer_seriennummer", resourceCulture);
            }
        }
        
        public static string _t1381_konto_kann_nicht_als_nicht_aktiv_gekennzeichnet_werden {
            get {
                return ResourceManager.GetString("_t1381_konto_kann_nicht_als_nicht_aktiv_gekennzeichnet_werden", resourceCulture);
            }
        }
        
        public static string _t1382_1_konto_wird_automatisch_bebucht {
            get {
                return ResourceManager.GetString("_t1382_1_konto_wird_automatisch_bebucht", resourceCulture);
            }
        }
        
        public static string _t1382_hsnr_mehrfach {
            get {
                return ResourceManager.GetString("_t1382_hsnr_mehrfach", resourceCulture);
            }
        }
        
        public static string _t1382_konto_in_steuerschluessel_verwendet {
            get {
                return ResourceManager.GetString("_t1382_konto_in_steuerschluessel_verwendet", resourceCulture);
            }
        }
        
        public static string _t1383_interne_snr_bereits_seriennummern_erfasst {
            get {
                return ResourceManager.GetString("_t1383_interne_snr_bereits_seriennummern_erfasst", resourceCulture);
            }
        }
        
        public static string _t1383_lieferungohneloqategepruefteadresse {
            get {
                return ResourceManager.GetString("_t1383_lieferungohneloqategepruefteadresse", resourceCulture);
            }
        }
        
        public static string _t1384_1_keineparameterangegeben {
            get {
                return ResourceManager.GetString("_t1384_1_keineparameterangegeben", resourceCulture);
            }
        }
        
        public static string _t1384_1_registerkarte_anlagenbuchhaltung {
            get {
                return ResourceManager.GetString("_t1384_1_registerkarte_anlagenbuchhaltung", resourceCulture);
            }
        }
        
        public static string _t1384_2_registerkarte_weitere {
            get {
                return ResourceManager.GetString("_t1384_2_registerkarte_weitere", resourceCulture);
            }
        }
        
        public static string _t1384_2_ve_falsch_apikey {
            get {
                return ResourceManager.GetString("_t1384_2_ve_falsch_apikey", resourceCulture);
            }
        }
        
        public static string _t1384_3_validatewithloqatefehlgeschlagen {
            get {
                return ResourceManager.GetString("_t1384_3_validatewithloqatefehlgeschlagen", resourceCulture);
            }
        }
        
        public static string _t1384_4_adresse_gueltig {
            get {
                return ResourceManager.GetString("_t1384_4_adresse_gueltig", resourceCulture);
            }
        }
        
        public static string _t1384_4_registerkarte_konten {
            get {
                return ResourceManager.GetString("_t1384_4_registerkarte_konten", resourceCulture);
            }
        }
        
        public static string _t1384_5_adresse_ungueltig {
            get {
                return ResourceManager.GetString("_t1384_5_adresse_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1384_interne_snr_position_passt_nicht {
            get {
                return ResourceManager.GetString("_t1384_interne_snr_position_passt_nicht", resourceCulture);
            }
        }
        
        public static string _t1384_loqateadresspruefung {
            get {
                return ResourceManager.GetString("_t1384_loqateadresspruefung", resourceCulture);
            }
        }
        
        public static string _t1385_interne_snr_mehrere_positionen {
            get {
                return ResourceManager.GetString("_t1385_interne_snr_mehrere_positionen", resourceCulture);
            }
        }
        
        public static string _t1385_paypal_druckstatus_zuruecksetzen_nicht_morglich {
            get {
                return ResourceManager.GetString("_t1385_paypal_druckstatus_zuruecksetzen_nicht_morglich", resourceCulture);
            }
        }
        
        public static string _t1386_interne_snr_keine_passende_position {
            get {
                return ResourceManager.GetString("_t1386_interne_snr_keine_passende_position", resourceCulture);
            }
        }
        
        public static string _t1386_paypal_kann_nicht_abgebrochen_werden {
            get {
                return ResourceManager.GetString("_t1386_paypal_kann_nicht_abgebrochen_werden", resourceCulture);
            }
        }
        
        public static string _t1387_eingabe_in_ordnung {
            get {
                return ResourceManager.GetString("_t1387_eingabe_in_ordnung", resourceCulture);
            }
        }
        
        public static string _t1387_kennzeichnung_paypal_nur_einzelne_belege {
            get {
                return ResourceManager.GetString("_t1387_kennzeichnung_paypal_nur_einzelne_belege", resourceCulture);
            }
        }
        
        public static string _t1388_1_mengenbegrenzung_von {
            get {
                return ResourceManager.GetString("_t1388_1_mengenbegrenzung_von", resourceCulture);
            }
        }
        
        public static string _t1388_2_ueberschritten {
            get {
                return ResourceManager.GetString("_t1388_2_ueberschritten", resourceCulture);
            }
        }
        
        public static string _t1388_adressdaten_uebernehmen {
            get {
                return ResourceManager.GetString("_t1388_adressdaten_uebernehmen", resourceCulture);
            }
        }
        
        public static string _t1389_1_qualitaetskontrolle_nicht_bestanden {
            get {
                return ResourceManager.GetString("_t1389_1_qualitaetskontrolle_nicht_bestanden", resourceCulture);
            }
        }
        
        public static string _t1389_2_auf_sperrlager {
            get {
                return ResourceManager.GetString("_t1389_2_auf_sperrlager", resourceCulture);
            }
        }
        
        public static string _t1389_3_buchen {
            get {
                return ResourceManager.GetString("_t1389_3_buchen", resourceCulture);
            }
        }
        
        public static string _t1389_nicht_alle_paypal_alle_or_keine {
            get {
                return ResourceManager.GetString("_t1389_nicht_alle_paypal_alle_or_keine", resourceCulture);
            }
        }
        
        public static string _t1390_fehler_hinweis_beachten {
            get {
                return ResourceManager.GetString("_t1390_fehler_hinweis_beachten", resourceCulture);
            }
        }
        
        public static string _t1390_nicht_alle_geaendert {
            get {
                return ResourceManager.GetString("_t1390_nicht_alle_geaendert", resourceCulture);
            }
        }
        
        public static string _t1391_1_maske_loqate_zu_korrektur {
            get {
                return ResourceManager.GetString("_t1391_1_maske_loqate_zu_korrektur", resourceCulture);
            }
        }
        
        public static string _t1391_artikel_et_muss_angegeben_werden {
            get {
                return ResourceManager.GetString("_t1391_artikel_et_muss_angegeben_werden", resourceCulture);
            }
        }
        
        public static string _t1391_loqatepruefung_durchfuehren {
            get {
                return ResourceManager.GetString("_t1391_loqatepruefung_durchfuehren", resourceCulture);
            }
        }
        
        public static string _t1392_gruppen_demontieren {
            get {
                return ResourceManager.GetString("_t1392_gruppen_demontieren", resourceCulture);
            }
        }
        
        public static string _t1392_keine_zusammenfasuung_aufteilungsbuchung {
            get {
                return ResourceManager.GetString("_t1392_keine_zusammenfasuung_aufteilungsbuchung", resourceCulture);
            }
        }
        
        public static string _t1393_1_in_verzeichnis {
            get {
                return ResourceManager.GetString("_t1393_1_in_verzeichnis", resourceCulture);
            }
        }
        
        public static string _t1393_fehler_beim_kopieren_dateien {
            get {
                return ResourceManager.GetString("_t1393_fehler_beim_kopieren_dateien", resourceCulture);
            }
        }
        
        public static string _t1393_markierung_ungueltig {
            get {
                return ResourceManager.GetString("_t1393_markierung_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1394_beleg_nicht_aktualisierbar {
            get {
                return ResourceManager.GetString("_t1394_beleg_nicht_aktualisierbar", resourceCulture);
            }
        }
        
        public static string _t1394_fehler_beim_loeschen_dateien {
            get {
                return ResourceManager.GetString("_t1394_fehler_beim_loeschen_dateien", resourceCulture);
            }
        }
        
        public static string _t1395_1_dateien_werden_nicht_in_backup_kopiert {
            get {
                return ResourceManager.GetString("_t1395_1_dateien_werden_nicht_in_backup_kopiert", resourceCulture);
            }
        }
        
        public static string _t1395_1_xxx {
            get {
                return ResourceManager.GetString("_t1395_1_xxx", resourceCulture);
            }
        }
        
        public static string _t1395_2_geloescht {
            get {
                return ResourceManager.GetString("_t1395_2_geloescht", resourceCulture);
            }
        }
        
        public static string _t1395_2_positionen {
            get {
                return ResourceManager.GetString("_t1395_2_positionen", resourceCulture);
            }
        }
        
        public static string _t1395_3_beleg_loeschen {
            get {
                return ResourceManager.GetString("_t1395_3_beleg_loeschen", resourceCulture);
            }
        }
        
        public static string _t1395_kein_verzeichnis {
            get {
                return ResourceManager.GetString("_t1395_kein_verzeichnis", resourceCulture);
            }
        }
        
        public static string _t1396_keine_dateien_vorhanden {
            get {
                return ResourceManager.GetString("_t1396_keine_dateien_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1397_abwertung_zu_hoch {
            get {
                return ResourceManager.GetString("_t1397_abwertung_zu_hoch", resourceCulture);
            }
        }
        
        public static string _t1397_debitor_nicht_aktiv {
            get {
                return ResourceManager.GetString("_t1397_debitor_nicht_aktiv", resourceCulture);
            }
        }
        
        public static string _t1398_keinen_ausgleich_speichern {
            get {
                return ResourceManager.GetString("_t1398_keinen_ausgleich_speichern", resourceCulture);
            }
        }
        
        public static string _t1398_kreditor_nicht_aktiv {
            get {
                return ResourceManager.GetString("_t1398_kreditor_nicht_aktiv", resourceCulture);
            }
        }
        
        public static string _t1399_snr_mehrfach_nicht_in_ordnung {
            get {
                return ResourceManager.GetString("_t1399_snr_mehrfach_nicht_in_ordnung", resourceCulture);
            }
        }
        
        public static string _t1399_waehrung_passt_nicht_zu_buchungsart {
            get {
                return ResourceManager.GetString("_t1399_waehrung_passt_nicht_zu_buchungsart", resourceCulture);
            }
        }
        
        public static string _t1400_adresse_unzulaessige_zeichen {
            get {
                return ResourceManager.GetString("_t1400_adresse_unzulaessige_zeichen", resourceCulture);
            }
        }
        
        public static string _t1401_kdbestnr_kunde_ar_bereits_vorhanden {
            get {
                return ResourceManager.GetString("_t1401_kdbestnr_kunde_ar_bereits_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1401_kein_importmandant_gewaehlt {
            get {
                return ResourceManager.GetString("_t1401_kein_importmandant_gewaehlt", resourceCulture);
            }
        }
        
        public static string _t1401_nummer_oder_herst_nicht_gefunden {
            get {
                return ResourceManager.GetString("_t1401_nummer_oder_herst_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string _t1402_bestellnummer_nicht_gefunden {
            get {
                return ResourceManager.GetString("_t1402_bestellnummer_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string _t1402_keine_zipdatei_angegeben {
            get {
                return ResourceManager.GetString("_t1402_keine_zipdatei_angegeben", resourceCulture);
            }
        }
        
        public static string _t1403_keine_directory_unzippen {
            get {
                return ResourceManager.GetString("_t1403_keine_directory_unzippen", resourceCulture);
            }
        }
        
        public static string _t1403_loeschen_kennzeichen_nicht_zugeordnet {
            get {
                return ResourceManager.GetString("_t1403_loeschen_kennzeichen_nicht_zugeordnet", resourceCulture);
            }
        }
        
        public static string _t1404_fehler_http_download {
            get {
                return ResourceManager.GetString("_t1404_fehler_http_download", resourceCulture);
            }
        }
        
        public static string _t1404_loeschen_in_stammdaten {
            get {
                return ResourceManager.GetString("_t1404_loeschen_in_stammdaten", resourceCulture);
            }
        }
        
        public static string _t1405_fehler_factor_export {
            get {
                return ResourceManager.GetString("_t1405_fehler_factor_export", resourceCulture);
            }
        }
        
        public static string _t1405_fehler_uncompression {
            get {
                return ResourceManager.GetString("_t1405_fehler_uncompression", resourceCulture);
            }
        }
        
        public static string _t1406_kein_account_ausgewaehlt {
            get {
                return ResourceManager.GetString("_t1406_kein_account_ausgewaehlt", resourceCulture);
            }
        }
        
        public static string _t1407_kennzeichen_loeschen {
            get {
                return ResourceManager.GetString("_t1407_kennzeichen_loeschen", resourceCulture);
            }
        }
        
        public static string _t1408_zip_nicht_gefunden {
            get {
                return ResourceManager.GetString("_t1408_zip_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string _t1409_unzip_directory_erstellen {
            get {
                return ResourceManager.GetString("_t1409_unzip_directory_erstellen", resourceCulture);
            }
        }
        
        public static string _t1410_excel_datei_mehr_als_65535_zahlen {
            get {
                return ResourceManager.GetString("_t1410_excel_datei_mehr_als_65535_zahlen", resourceCulture);
            }
        }
        
        public static string _t1411_daten_wurden_geloescht {
            get {
                return ResourceManager.GetString("_t1411_daten_wurden_geloescht", resourceCulture);
            }
        }
        
        public static string _t1412_daten_wurden_importiert {
            get {
                return ResourceManager.GetString("_t1412_daten_wurden_importiert", resourceCulture);
            }
        }
        
        public static string _t1413_merkmal_schon_vorhanden {
            get {
                return ResourceManager.GetString("_t1413_merkmal_schon_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1414_entweder_artikel_oder_kategorie {
            get {
                return ResourceManager.GetString("_t1414_entweder_artikel_oder_kategorie", resourceCulture);
            }
        }
        
        public static string _t1415_weder_artikel_noch_kategorie {
            get {
                return ResourceManager.GetString("_t1415_weder_artikel_noch_kategorie", resourceCulture);
            }
        }
        
        public static string _t1416_zuordnung_mandant_fehlt {
            get {
                return ResourceManager.GetString("_t1416_zuordnung_mandant_fehlt", resourceCulture);
            }
        }
        
        public static string _t1417_lieferant_bestellnr_zuordnung {
            get {
                return ResourceManager.GetString("_t1417_lieferant_bestellnr_zuordnung", resourceCulture);
            }
        }
        
        public static string _t1418_hersteller_ohne_herstellernummer {
            get {
                return ResourceManager.GetString("_t1418_hersteller_ohne_herstellernummer", resourceCulture);
            }
        }
        
        public static string _t1420_lieferant_fehlt {
            get {
                return ResourceManager.GetString("_t1420_lieferant_fehlt", resourceCulture);
            }
        }
        
        public static string _t1421_zu_viele_schluesselfelder {
            get {
                return ResourceManager.GetString("_t1421_zu_viele_schluesselfelder", resourceCulture);
            }
        }
        
        public static string _t1422_doppelt_zugeordnet {
            get {
                return ResourceManager.GetString("_t1422_doppelt_zugeordnet", resourceCulture);
            }
        }
        
        public static string _t1423_nummer_entspricht_ve {
            get {
                return ResourceManager.GetString("_t1423_nummer_entspricht_ve", resourceCulture);
            }
        }
        
        public static string _t1424_nummer_mehrmals_ausgewaehlt {
            get {
                return ResourceManager.GetString("_t1424_nummer_mehrmals_ausgewaehlt", resourceCulture);
            }
        }
        
        public static string _t1425_ean_bereits_erfasst {
            get {
                return ResourceManager.GetString("_t1425_ean_bereits_erfasst", resourceCulture);
            }
        }
        
        public static string _t1425_kz_aendern_nicht_moeglich_eintrag_wird_verwendet {
            get {
                return ResourceManager.GetString("_t1425_kz_aendern_nicht_moeglich_eintrag_wird_verwendet", resourceCulture);
            }
        }
        
        public static string _t1426_dateiname_länger_als {
            get {
                return ResourceManager.GetString("_t1426_dateiname_länger_als", resourceCulture);
            }
        }
        
        public static string _t1426_mehr_als_255_spalten {
            get {
                return ResourceManager.GetString("_t1426_mehr_als_255_spalten", resourceCulture);
            }
        }
        
        public static string _t1427_account_pflicht {
            get {
                return ResourceManager.GetString("_t1427_account_pflicht", resourceCulture);
            }
        }
        
        public static string _t1427_voreinstellung_nur_numerisch {
            get {
                return ResourceManager.GetString("_t1427_voreinstellung_nur_numerisch", resourceCulture);
            }
        }
        
        public static string _t1428_dezimalstellen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1428_dezimalstellen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1428_kein_parameter_vorhanden {
            get {
                return ResourceManager.GetString("_t1428_kein_parameter_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1428_kunde_mit_anderen_zugangsdaten {
            get {
                return ResourceManager.GetString("_t1428_kunde_mit_anderen_zugangsdaten", resourceCulture);
            }
        }
        
        public static string _t1429_keine_eindeutige_artikelnummer {
            get {
                return ResourceManager.GetString("_t1429_keine_eindeutige_artikelnummer", resourceCulture);
            }
        }
        
        public static string _t1429_wert_in_merkmal_uebernehmen {
            get {
                return ResourceManager.GetString("_t1429_wert_in_merkmal_uebernehmen", resourceCulture);
            }
        }
        
        public static string _t1430_merkmal_uebernehmen {
            get {
                return ResourceManager.GetString("_t1430_merkmal_uebernehmen", resourceCulture);
            }
        }
        
        public static string _t1431_eingabe_zu_lang {
            get {
                return ResourceManager.GetString("_t1431_eingabe_zu_lang", resourceCulture);
            }
        }
        
        public static string _t1431_freien_ean_suchen {
            get {
                return ResourceManager.GetString("_t1431_freien_ean_suchen", resourceCulture);
            }
        }
        
        public static string _t1432_anzahl_benutzer_fuer_berechtigung {
            get {
                return ResourceManager.GetString("_t1432_anzahl_benutzer_fuer_berechtigung", resourceCulture);
            }
        }
        
        public static string _t1432_gbereich_herstellernr_zuordnung {
            get {
                return ResourceManager.GetString("_t1432_gbereich_herstellernr_zuordnung", resourceCulture);
            }
        }
        
        public static string _t1432_niemals_oder_mehrmal {
            get {
                return ResourceManager.GetString("_t1432_niemals_oder_mehrmal", resourceCulture);
            }
        }
        
        public static string _t1433_funktion_muss_exklusiv_fuer_referenzen {
            get {
                return ResourceManager.GetString("_t1433_funktion_muss_exklusiv_fuer_referenzen", resourceCulture);
            }
        }
        
        public static string _t1433_imp_nur_wenn_referenz_da {
            get {
                return ResourceManager.GetString("_t1433_imp_nur_wenn_referenz_da", resourceCulture);
            }
        }
        
        public static string _t1433_timestamp_ist_zugeordnet {
            get {
                return ResourceManager.GetString("_t1433_timestamp_ist_zugeordnet", resourceCulture);
            }
        }
        
        public static string _t1434_fehler_beim_lesen_excel {
            get {
                return ResourceManager.GetString("_t1434_fehler_beim_lesen_excel", resourceCulture);
            }
        }
        
        public static string _t1434_gesperrte_nicht_gespeichert {
            get {
                return ResourceManager.GetString("_t1434_gesperrte_nicht_gespeichert", resourceCulture);
            }
        }
        
        public static string _t1434_imp_nur_wenn_referenz_bestnr_da {
            get {
                return ResourceManager.GetString("_t1434_imp_nur_wenn_referenz_bestnr_da", resourceCulture);
            }
        }
        
        public static string _t1435_erwvkpreisnichtgesp {
            get {
                return ResourceManager.GetString("_t1435_erwvkpreisnichtgesp", resourceCulture);
            }
        }
        
        public static string _t1435_kein_stammdaten_fuer_lieferant {
            get {
                return ResourceManager.GetString("_t1435_kein_stammdaten_fuer_lieferant", resourceCulture);
            }
        }
        
        public static string _t1435_keinen_freien_ean {
            get {
                return ResourceManager.GetString("_t1435_keinen_freien_ean", resourceCulture);
            }
        }
        
        public static string _t1435_onlinedaten_je_account {
            get {
                return ResourceManager.GetString("_t1435_onlinedaten_je_account", resourceCulture);
            }
        }
        
        public static string _t1436_artikelnichtzuordnen {
            get {
                return ResourceManager.GetString("_t1436_artikelnichtzuordnen", resourceCulture);
            }
        }
        
        public static string _t1436_freien_ean_suchen {
            get {
                return ResourceManager.GetString("_t1436_freien_ean_suchen", resourceCulture);
            }
        }
        
        public static string _t1436_option_mehrmal_vorhanden {
            get {
                return ResourceManager.GetString("_t1436_option_mehrmal_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1436_realtimecheck {
            get {
                return ResourceManager.GetString("_t1436_realtimecheck", resourceCulture);
            }
        }
        
        public static string _t1437_fehler_beim_lesen {
            get {
                return ResourceManager.GetString("_t1437_fehler_beim_lesen", resourceCulture);
            }
        }
        
        public static string _t1437_kann_nur_and_filter_sein {
            get {
                return ResourceManager.GetString("_t1437_kann_nur_and_filter_sein", resourceCulture);
            }
        }
        
        public static string _t1437_menge_kleiner_als_we {
            get {
                return ResourceManager.GetString("_t1437_menge_kleiner_als_we", resourceCulture);
            }
        }
        
        public static string _t1438_benennung_zu_gross {
            get {
                return ResourceManager.GetString("_t1438_benennung_zu_gross", resourceCulture);
            }
        }
        
        public static string _t1438_ean_und_herstellernr {
            get {
                return ResourceManager.GetString("_t1438_ean_und_herstellernr", resourceCulture);
            }
        }
        
        public static string _t1438_volumen_automatisch {
            get {
                return ResourceManager.GetString("_t1438_volumen_automatisch", resourceCulture);
            }
        }
        
        public static string _t1439_cop_artikel_bereits_vorhanden {
            get {
                return ResourceManager.GetString("_t1439_cop_artikel_bereits_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1439_nummer_inzwischen_erfasst {
            get {
                return ResourceManager.GetString("_t1439_nummer_inzwischen_erfasst", resourceCulture);
            }
        }
        
        public static string _t1439_option_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1439_option_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1440_fehler_beim_exportieren {
            get {
                return ResourceManager.GetString("_t1440_fehler_beim_exportieren", resourceCulture);
            }
        }
        
        public static string _t1440_keine_weiteren_ben_felder_nur_bit {
            get {
                return ResourceManager.GetString("_t1440_keine_weiteren_ben_felder_nur_bit", resourceCulture);
            }
        }
        
        public static string _t1440_zuordnung_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1440_zuordnung_nicht_moeglich", resourceCulture);
            }
        }
    }
}
