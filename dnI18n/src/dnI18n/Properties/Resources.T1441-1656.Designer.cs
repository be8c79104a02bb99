namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _t1441_ec_terminal_fehler {
            get {
                return ResourceManager.GetString("_t1441_ec_terminal_fehler", resourceCulture);
            }
        }
        
        public static string _t1441_energieeffizpflicht {
            get {
                return ResourceManager.GetString("_t1441_energieeffizpflicht", resourceCulture);
            }
        }
        
        public static string _t1442_ec_terminal_gelungen {
            get {
                return ResourceManager.GetString("_t1442_ec_terminal_gelungen", resourceCulture);
            }
        }
        
        public static string _t1443_ec_terminal_logout_fehler {
            get {
                return ResourceManager.GetString("_t1443_ec_terminal_logout_fehler", resourceCulture);
            }
        }
        
        public static string _t1444_ec_terminal_login_fehler {
            get {
                return ResourceManager.GetString("_t1444_ec_terminal_login_fehler", resourceCulture);
            }
        }
        
        public static string _t1445_ec_terminal_betrag_fehler {
            get {
                return ResourceManager.GetString("_t1445_ec_terminal_betrag_fehler", resourceCulture);
            }
        }
        
        public static string _t1446_formatierung_verlust {
            get {
                return ResourceManager.GetString("_t1446_formatierung_verlust", resourceCulture);
            }
        }
        
        public static string _t1447_ec_terminal_keine_antwort {
            get {
                return ResourceManager.GetString("_t1447_ec_terminal_keine_antwort", resourceCulture);
            }
        }
        
        public static string _t1449_kassenstart_korrigiert {
            get {
                return ResourceManager.GetString("_t1449_kassenstart_korrigiert", resourceCulture);
            }
        }
        
        public static string _t1501_datev_dateien_erstellen {
            get {
                return ResourceManager.GetString("_t1501_datev_dateien_erstellen", resourceCulture);
            }
        }
        
        public static string _t1502_datev_dateien_vorhanden {
            get {
                return ResourceManager.GetString("_t1502_datev_dateien_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1503_datev_dateien_erstellt {
            get {
                return ResourceManager.GetString("_t1503_datev_dateien_erstellt", resourceCulture);
            }
        }
        
        public static string _t1504_keine_datev_dateien_erstellt {
            get {
                return ResourceManager.GetString("_t1504_keine_datev_dateien_erstellt", resourceCulture);
            }
        }
        
        public static string _t1521_khk_dateien_erstellen {
            get {
                return ResourceManager.GetString("_t1521_khk_dateien_erstellen", resourceCulture);
            }
        }
        
        public static string _t1522_khk_dateien_vorhanden {
            get {
                return ResourceManager.GetString("_t1522_khk_dateien_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1523_khk_dateien_erstellt {
            get {
                return ResourceManager.GetString("_t1523_khk_dateien_erstellt", resourceCulture);
            }
        }
        
        public static string _t1524_keine_khk_dateien_erstellt {
            get {
                return ResourceManager.GetString("_t1524_keine_khk_dateien_erstellt", resourceCulture);
            }
        }
        
        public static string _t1525_1_buchungstexte_fehlen {
            get {
                return ResourceManager.GetString("_t1525_1_buchungstexte_fehlen", resourceCulture);
            }
        }
        
        public static string _t1525_2_buchungstexte_fehlen {
            get {
                return ResourceManager.GetString("_t1525_2_buchungstexte_fehlen", resourceCulture);
            }
        }
        
        public static string _t1526_1_zb_fehlen {
            get {
                return ResourceManager.GetString("_t1526_1_zb_fehlen", resourceCulture);
            }
        }
        
        public static string _t1526_2_zb_fehlen {
            get {
                return ResourceManager.GetString("_t1526_2_zb_fehlen", resourceCulture);
            }
        }
        
        public static string _t1527_szym_dateien_erstellen {
            get {
                return ResourceManager.GetString("_t1527_szym_dateien_erstellen", resourceCulture);
            }
        }
        
        public static string _t1528_szym_dateien_vorhanden {
            get {
                return ResourceManager.GetString("_t1528_szym_dateien_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1529_szym_dateien_erstellt {
            get {
                return ResourceManager.GetString("_t1529_szym_dateien_erstellt", resourceCulture);
            }
        }
        
        public static string _t1530_keine_szym_dateien_erstellt {
            get {
                return ResourceManager.GetString("_t1530_keine_szym_dateien_erstellt", resourceCulture);
            }
        }
        
        public static string _t1601_2_weiter {
            get {
                return ResourceManager.GetString("_t1601_2_weiter", resourceCulture);
            }
        }
        
        public static string _t1601_kundenbestellnr_unvollstaendig {
            get {
                return ResourceManager.GetString("_t1601_kundenbestellnr_unvollstaendig", resourceCulture);
            }
        }
        
        public static string _t1602_bericht_ist_ungueltig {
            get {
                return ResourceManager.GetString("_t1602_bericht_ist_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1603_app_installieren {
            get {
                return ResourceManager.GetString("_t1603_app_installieren", resourceCulture);
            }
        }
        
        public static string _t1604_app_erstellen {
            get {
                return ResourceManager.GetString("_t1604_app_erstellen", resourceCulture);
            }
        }
        
        public static string _t1605_fuer_alle_benutzer_kopieren {
            get {
                return ResourceManager.GetString("_t1605_fuer_alle_benutzer_kopieren", resourceCulture);
            }
        }
        
        public static string _t1605_modul_ausfuehren {
            get {
                return ResourceManager.GetString("_t1605_modul_ausfuehren", resourceCulture);
            }
        }
        
        public static string _t1606_bankdaten_nicht_hinterlegt {
            get {
                return ResourceManager.GetString("_t1606_bankdaten_nicht_hinterlegt", resourceCulture);
            }
        }
        
        public static string _t1606_belegstatus_ungueltig {
            get {
                return ResourceManager.GetString("_t1606_belegstatus_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1606_verrechnet_or_erstattet {
            get {
                return ResourceManager.GetString("_t1606_verrechnet_or_erstattet", resourceCulture);
            }
        }
        
        public static string _t1607_beleg_kann_hier_nicht_bearbeitet_werden {
            get {
                return ResourceManager.GetString("_t1607_beleg_kann_hier_nicht_bearbeitet_werden", resourceCulture);
            }
        }
        
        public static string _t1607_keine_fakturierung_moeglich {
            get {
                return ResourceManager.GetString("_t1607_keine_fakturierung_moeglich", resourceCulture);
            }
        }
        
        public static string _t1608_beleg_enhaelt_keine_position_zu_dieser_snr {
            get {
                return ResourceManager.GetString("_t1608_beleg_enhaelt_keine_position_zu_dieser_snr", resourceCulture);
            }
        }
        
        public static string _t1609_app_updaten {
            get {
                return ResourceManager.GetString("_t1609_app_updaten", resourceCulture);
            }
        }
        
        public static string _t1609_snr_zu_passender_position_bereits_erfasst {
            get {
                return ResourceManager.GetString("_t1609_snr_zu_passender_position_bereits_erfasst", resourceCulture);
            }
        }
        
        public static string _t1610_apps_sind_aktuell {
            get {
                return ResourceManager.GetString("_t1610_apps_sind_aktuell", resourceCulture);
            }
        }
        
        public static string _t1611_app_deinstallieren {
            get {
                return ResourceManager.GetString("_t1611_app_deinstallieren", resourceCulture);
            }
        }
        
        public static string _t1611_snr_zu_dieser_gruppe_nicht_vollstaendig {
            get {
                return ResourceManager.GetString("_t1611_snr_zu_dieser_gruppe_nicht_vollstaendig", resourceCulture);
            }
        }
        
        public static string _t1612_alle_snr_erfasst {
            get {
                return ResourceManager.GetString("_t1612_alle_snr_erfasst", resourceCulture);
            }
        }
        
        public static string _t1612_verteilerverzeichnisnichteingestellt {
            get {
                return ResourceManager.GetString("_t1612_verteilerverzeichnisnichteingestellt", resourceCulture);
            }
        }
        
        public static string _t1613_dateispeichern {
            get {
                return ResourceManager.GetString("_t1613_dateispeichern", resourceCulture);
            }
        }
        
        public static string _t1613_snr_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_t1613_snr_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1614_dateiwurdegespeichert {
            get {
                return ResourceManager.GetString("_t1614_dateiwurdegespeichert", resourceCulture);
            }
        }
        
        public static string _t1614_snr_fuer_anderen_ael {
            get {
                return ResourceManager.GetString("_t1614_snr_fuer_anderen_ael", resourceCulture);
            }
        }
        
        public static string _t1615_fehler_beim_zugriff_auf_den_drucker {
            get {
                return ResourceManager.GetString("_t1615_fehler_beim_zugriff_auf_den_drucker", resourceCulture);
            }
        }
        
        public static string _t1615_snr_abweichendes_lager {
            get {
                return ResourceManager.GetString("_t1615_snr_abweichendes_lager", resourceCulture);
            }
        }
        
        public static string _t1616_1_mehr_als_eine_gruppe_gespeichert {
            get {
                return ResourceManager.GetString("_t1616_1_mehr_als_eine_gruppe_gespeichert", resourceCulture);
            }
        }
        
        public static string _t1616_2_mehr_als_eine_gruppe_gespeichert {
            get {
                return ResourceManager.GetString("_t1616_2_mehr_als_eine_gruppe_gespeichert", resourceCulture);
            }
        }
        
        public static string _t1616_servermitaktuellenapps_ist_nichterreichbar {
            get {
                return ResourceManager.GetString("_t1616_servermitaktuellenapps_ist_nichterreichbar", resourceCulture);
            }
        }
        
        public static string _t1617_2_aktuelle_steuersaetze_werden_verwendet {
            get {
                return ResourceManager.GetString("_t1617_2_aktuelle_steuersaetze_werden_verwendet", resourceCulture);
            }
        }
        
        public static string _t1617_keine_umsatzsteuersaetze_gefunden {
            get {
                return ResourceManager.GetString("_t1617_keine_umsatzsteuersaetze_gefunden", resourceCulture);
            }
        }
        
        public static string _t1617_status_aendern {
            get {
                return ResourceManager.GetString("_t1617_status_aendern", resourceCulture);
            }
        }
        
        public static string _t1618_1_snr_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_t1618_1_snr_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1618_2 {
            get {
                return ResourceManager.GetString("_t1618_2", resourceCulture);
            }
        }
        
        public static string _t1618_2_fuer_gruppe_speichern {
            get {
                return ResourceManager.GetString("_t1618_2_fuer_gruppe_speichern", resourceCulture);
            }
        }
        
        public static string _t1618_mindestens_ein_lager_vkfuervk {
            get {
                return ResourceManager.GetString("_t1618_mindestens_ein_lager_vkfuervk", resourceCulture);
            }
        }
        
        public static string _t1619_kein_bestand_fuer_gruppenkoepfe {
            get {
                return ResourceManager.GetString("_t1619_kein_bestand_fuer_gruppenkoepfe", resourceCulture);
            }
        }
        
        public static string _t1619_zahlungerfasst_umwandelnnichtmoeglich {
            get {
                return ResourceManager.GetString("_t1619_zahlungerfasst_umwandelnnichtmoeglich", resourceCulture);
            }
        }
        
        public static string _t1620_keine_gueltige_snr_fuer_gruppenkopf {
            get {
                return ResourceManager.GetString("_t1620_keine_gueltige_snr_fuer_gruppenkopf", resourceCulture);
            }
        }
        
        public static string _t1620_kunde_nicht_aktiv {
            get {
                return ResourceManager.GetString("_t1620_kunde_nicht_aktiv", resourceCulture);
            }
        }
        
        public static string _t1621_galdanix_endkundenpdf_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_t1621_galdanix_endkundenpdf_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1621_statusaenderung_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1621_statusaenderung_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1622_lizenzdatei_importieren {
            get {
                return ResourceManager.GetString("_t1622_lizenzdatei_importieren", resourceCulture);
            }
        }
        
        public static string _t1622_status_bereits_fertig {
            get {
                return ResourceManager.GetString("_t1622_status_bereits_fertig", resourceCulture);
            }
        }
        
        public static string _t1623_hinweis_uebernehmen {
            get {
                return ResourceManager.GetString("_t1623_hinweis_uebernehmen", resourceCulture);
            }
        }
        
        public static string _t1623_keine_auswertungen_ausgewaehlt {
            get {
                return ResourceManager.GetString("_t1623_keine_auswertungen_ausgewaehlt", resourceCulture);
            }
        }
        
        public static string _t1624_1_snr_inzwischen_im_ausgang {
            get {
                return ResourceManager.GetString("_t1624_1_snr_inzwischen_im_ausgang", resourceCulture);
            }
        }
        
        public static string _t1624_2_snr_inzwischen_im_ausgang {
            get {
                return ResourceManager.GetString("_t1624_2_snr_inzwischen_im_ausgang", resourceCulture);
            }
        }
        
        public static string _t1624_lieferschein_speichern {
            get {
                return ResourceManager.GetString("_t1624_lieferschein_speichern", resourceCulture);
            }
        }
        
        public static string _t1625_1_umbuchung_ael_nur_snr {
            get {
                return ResourceManager.GetString("_t1625_1_umbuchung_ael_nur_snr", resourceCulture);
            }
        }
        
        public static string _t1625_2_umbuchung_ael_nur_snr {
            get {
                return ResourceManager.GetString("_t1625_2_umbuchung_ael_nur_snr", resourceCulture);
            }
        }
        
        public static string _t1625_3_umbuchung_ael_nur_snr {
            get {
                return ResourceManager.GetString("_t1625_3_umbuchung_ael_nur_snr", resourceCulture);
            }
        }
        
        public static string _t1625_a_umbuchung_ael_nur_snr {
            get {
                return ResourceManager.GetString("_t1625_a_umbuchung_ael_nur_snr", resourceCulture);
            }
        }
        
        public static string _t1625_e_umbuchung_ael_nur_snr {
            get {
                return ResourceManager.GetString("_t1625_e_umbuchung_ael_nur_snr", resourceCulture);
            }
        }
        
        public static string _t1625_rechnung_aus_geteiltem_beleg {
            get {
                return ResourceManager.GetString("_t1625_rechnung_aus_geteiltem_beleg", resourceCulture);
            }
        }
        
        public static string _t1626_funktion_abbrechen {
            get {
                return ResourceManager.GetString("_t1626_funktion_abbrechen", resourceCulture);
            }
        }
        
        public static string _t1626_kunde_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_t1626_kunde_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1627_belegstatus_zuruecksetzen {
            get {
                return ResourceManager.GetString("_t1627_belegstatus_zuruecksetzen", resourceCulture);
            }
        }
        
        public static string _t1627a_aufgeloeste_zusammengefassen {
            get {
                return ResourceManager.GetString("_t1627a_aufgeloeste_zusammengefassen", resourceCulture);
            }
        }
        
        public static string _t1627b_2belege {
            get {
                return ResourceManager.GetString("_t1627b_2belege", resourceCulture);
            }
        }
        
        public static string _t1627c_1beleg {
            get {
                return ResourceManager.GetString("_t1627c_1beleg", resourceCulture);
            }
        }
        
        public static string _t1628_1_stataendrg_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1628_1_stataendrg_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1628_a_nicht_alle_pos_fertig {
            get {
                return ResourceManager.GetString("_t1628_a_nicht_alle_pos_fertig", resourceCulture);
            }
        }
        
        public static string _t1628_b_montagedatenunvollstaendig {
            get {
                return ResourceManager.GetString("_t1628_b_montagedatenunvollstaendig", resourceCulture);
            }
        }
        
        public static string _t1628_fenster_oeffnen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1628_fenster_oeffnen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1629_fehler_bei_verbindung_crm_db {
            get {
                return ResourceManager.GetString("_t1629_fehler_bei_verbindung_crm_db", resourceCulture);
            }
        }
        
        public static string _t1629_position_nur_menge_1 {
            get {
                return ResourceManager.GetString("_t1629_position_nur_menge_1", resourceCulture);
            }
        }
        
        public static string _t1630_komp_geaendert_gruppenpreis_anpassen {
            get {
                return ResourceManager.GetString("_t1630_komp_geaendert_gruppenpreis_anpassen", resourceCulture);
            }
        }
        
        public static string _t1630_seriennummern_nur_teilweise {
            get {
                return ResourceManager.GetString("_t1630_seriennummern_nur_teilweise", resourceCulture);
            }
        }
        
        public static string _t1631_1_die_aenderungen_des_woerterbuches_wird_erst {
            get {
                return ResourceManager.GetString("_t1631_1_die_aenderungen_des_woerterbuches_wird_erst", resourceCulture);
            }
        }
        
        public static string _t1631_2_nach_einem_neustart_des_systems_wirksam {
            get {
                return ResourceManager.GetString("_t1631_2_nach_einem_neustart_des_systems_wirksam", resourceCulture);
            }
        }
        
        public static string _t1631_ausfuhrbestaetigung_erforderlich {
            get {
                return ResourceManager.GetString("_t1631_ausfuhrbestaetigung_erforderlich", resourceCulture);
            }
        }
        
        public static string _t1631_auswahl_drucken {
            get {
                return ResourceManager.GetString("_t1631_auswahl_drucken", resourceCulture);
            }
        }
        
        public static string _t1632_ausfuhrbestaetigung_muss_ausgefuellt {
            get {
                return ResourceManager.GetString("_t1632_ausfuhrbestaetigung_muss_ausgefuellt", resourceCulture);
            }
        }
        
        public static string _t1632_automatische_zuordnung_starten {
            get {
                return ResourceManager.GetString("_t1632_automatische_zuordnung_starten", resourceCulture);
            }
        }
        
        public static string _t1632_keine_liste_ausgewaehlt {
            get {
                return ResourceManager.GetString("_t1632_keine_liste_ausgewaehlt", resourceCulture);
            }
        }
        
        public static string _t1633_referenzen_uebernehmen {
            get {
                return ResourceManager.GetString("_t1633_referenzen_uebernehmen", resourceCulture);
            }
        }
        
        public static string _t1633_snr_mehrfach {
            get {
                return ResourceManager.GetString("_t1633_snr_mehrfach", resourceCulture);
            }
        }
        
        public static string _t1634_snr_mehrfach_auswaehlen {
            get {
                return ResourceManager.GetString("_t1634_snr_mehrfach_auswaehlen", resourceCulture);
            }
        }
        
        public static string _t1634_versandart_auf_direktlieferung_aendern {
            get {
                return ResourceManager.GetString("_t1634_versandart_auf_direktlieferung_aendern", resourceCulture);
            }
        }
        
        public static string _t1635_belegeimportiertmitfehlerhaft {
            get {
                return ResourceManager.GetString("_t1635_belegeimportiertmitfehlerhaft", resourceCulture);
            }
        }
        
        public static string _t1635_warnung_laufnr_rechnungen {
            get {
                return ResourceManager.GetString("_t1635_warnung_laufnr_rechnungen", resourceCulture);
            }
        }
        
        public static string _t1636_alte_bestell_nr_verwenden {
            get {
                return ResourceManager.GetString("_t1636_alte_bestell_nr_verwenden", resourceCulture);
            }
        }
        
        public static string _t1636_markierteeintraegeloeschen {
            get {
                return ResourceManager.GetString("_t1636_markierteeintraegeloeschen", resourceCulture);
            }
        }
        
        public static string _t1637_belegeimportiertmitbereitsimp {
            get {
                return ResourceManager.GetString("_t1637_belegeimportiertmitbereitsimp", resourceCulture);
            }
        }
        
        public static string _t1637_sperrbestand_erreicht {
            get {
                return ResourceManager.GetString("_t1637_sperrbestand_erreicht", resourceCulture);
            }
        }
        
        public static string _t1638_artikel_austauschen_verschrotten {
            get {
                return ResourceManager.GetString("_t1638_artikel_austauschen_verschrotten", resourceCulture);
            }
        }
        
        public static string _t1638_markiertebelegeimportieren {
            get {
                return ResourceManager.GetString("_t1638_markiertebelegeimportieren", resourceCulture);
            }
        }
        
        public static string _t1639_belegeimportiertmitfehlundimp {
            get {
                return ResourceManager.GetString("_t1639_belegeimportiertmitfehlundimp", resourceCulture);
            }
        }
        
        public static string _t1639_nicht_alle_emailadressen_angegeben {
            get {
                return ResourceManager.GetString("_t1639_nicht_alle_emailadressen_angegeben", resourceCulture);
            }
        }
        
        public static string _t1639_rposition_oder_status_zu_gutschrift {
            get {
                return ResourceManager.GetString("_t1639_rposition_oder_status_zu_gutschrift", resourceCulture);
            }
        }
        
        public static string _t1640_belegeimportiert {
            get {
                return ResourceManager.GetString("_t1640_belegeimportiert", resourceCulture);
            }
        }
        
        public static string _t1640_mehrfachauswahl_ar_g_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1640_mehrfachauswahl_ar_g_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1640_nicht_alle_faxnummern_angegeben {
            get {
                return ResourceManager.GetString("_t1640_nicht_alle_faxnummern_angegeben", resourceCulture);
            }
        }
        
        public static string _t1641_keinebelegeimportiert {
            get {
                return ResourceManager.GetString("_t1641_keinebelegeimportiert", resourceCulture);
            }
        }
        
        public static string _t1641_liefertermin_uebernehmen {
            get {
                return ResourceManager.GetString("_t1641_liefertermin_uebernehmen", resourceCulture);
            }
        }
        
        public static string _t1641_nur_eine_email_mit_pdfmailer {
            get {
                return ResourceManager.GetString("_t1641_nur_eine_email_mit_pdfmailer", resourceCulture);
            }
        }
        
        public static string _t1641_warnung_rechnungsdatum_ende_monat {
            get {
                return ResourceManager.GetString("_t1641_warnung_rechnungsdatum_ende_monat", resourceCulture);
            }
        }
        
        public static string _t1642_ausgewaehlte_anschrift_uebernehmen {
            get {
                return ResourceManager.GetString("_t1642_ausgewaehlte_anschrift_uebernehmen", resourceCulture);
            }
        }
        
        public static string _t1642_coupon_ist_nicht_gueltig {
            get {
                return ResourceManager.GetString("_t1642_coupon_ist_nicht_gueltig", resourceCulture);
            }
        }
        
        public static string _t1642_kontoauszuege_senden {
            get {
                return ResourceManager.GetString("_t1642_kontoauszuege_senden", resourceCulture);
            }
        }
        
        public static string _t1642_markiertebelegeneupruefen {
            get {
                return ResourceManager.GetString("_t1642_markiertebelegeneupruefen", resourceCulture);
            }
        }
        
        public static string _t1643_belegegeprueft {
            get {
                return ResourceManager.GetString("_t1643_belegegeprueft", resourceCulture);
            }
        }
        
        public static string _t1643_detail_anpassen {
            get {
                return ResourceManager.GetString("_t1643_detail_anpassen", resourceCulture);
            }
        }
        
        public static string _t1643_lieferantennr_wurde_geaendert {
            get {
                return ResourceManager.GetString("_t1643_lieferantennr_wurde_geaendert", resourceCulture);
            }
        }
        
        public static string _t1643_nummernkreise_kreditoren_sachkonten {
            get {
                return ResourceManager.GetString("_t1643_nummernkreise_kreditoren_sachkonten", resourceCulture);
            }
        }
        
        public static string _t1644_keinhinweisvorhanden {
            get {
                return ResourceManager.GetString("_t1644_keinhinweisvorhanden", resourceCulture);
            }
        }
        
        public static string _t1644_letztesnausgang {
            get {
                return ResourceManager.GetString("_t1644_letztesnausgang", resourceCulture);
            }
        }
        
        public static string _t1644_nummernkreise_debitoren_sachkonten {
            get {
                return ResourceManager.GetString("_t1644_nummernkreise_debitoren_sachkonten", resourceCulture);
            }
        }
        
        public static string _t1644_vkpreise_aktualisieren {
            get {
                return ResourceManager.GetString("_t1644_vkpreise_aktualisieren", resourceCulture);
            }
        }
        
        public static string _t1645_1_nur_x_markierbare {
            get {
                return ResourceManager.GetString("_t1645_1_nur_x_markierbare", resourceCulture);
            }
        }
        
        public static string _t1645_2_nur_x_markierbare {
            get {
                return ResourceManager.GetString("_t1645_2_nur_x_markierbare", resourceCulture);
            }
        }
        
        public static string _t1645_dieseapp_nur_im_modul_dssales_installieren {
            get {
                return ResourceManager.GetString("_t1645_dieseapp_nur_im_modul_dssales_installieren", resourceCulture);
            }
        }
        
        public static string _t1645_direktlieferungohnekundenbeleg {
            get {
                return ResourceManager.GetString("_t1645_direktlieferungohnekundenbeleg", resourceCulture);
            }
        }
        
        public static string _t1645_nummernkreise_kreditoren_debitoren {
            get {
                return ResourceManager.GetString("_t1645_nummernkreise_kreditoren_debitoren", resourceCulture);
            }
        }
        
        public static string _t1646_1_nummernkreis_aendern_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1646_1_nummernkreis_aendern_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1646_2_nummernkreis_enthaelt_konten {
            get {
                return ResourceManager.GetString("_t1646_2_nummernkreis_enthaelt_konten", resourceCulture);
            }
        }
        
        public static string _t1646_anzahlgrenze_wurde_ueberschritten {
            get {
                return ResourceManager.GetString("_t1646_anzahlgrenze_wurde_ueberschritten", resourceCulture);
            }
        }
        
        public static string _t1646_direktlieferungabweichmenge {
            get {
                return ResourceManager.GetString("_t1646_direktlieferungabweichmenge", resourceCulture);
            }
        }
        
        public static string _t1646_keine_markierbaren {
            get {
                return ResourceManager.GetString("_t1646_keine_markierbaren", resourceCulture);
            }
        }
        
        public static string _t1646_zu_loeschender_nummernkreis_enthaelt_bebuchte_konten {
            get {
                return ResourceManager.GetString("_t1646_zu_loeschender_nummernkreis_enthaelt_bebuchte_konten", resourceCulture);
            }
        }
        
        public static string _t1647_keinegruppenichtfertig {
            get {
                return ResourceManager.GetString("_t1647_keinegruppenichtfertig", resourceCulture);
            }
        }
        
        public static string _t1647_loeschennichtmoeglich_welagererfasst {
            get {
                return ResourceManager.GetString("_t1647_loeschennichtmoeglich_welagererfasst", resourceCulture);
            }
        }
        
        public static string _t1647_mengedurchvpe_nichtteilbar {
            get {
                return ResourceManager.GetString("_t1647_mengedurchvpe_nichtteilbar", resourceCulture);
            }
        }
        
        public static string _t1648_gemischterrc_allepositionengleich {
            get {
                return ResourceManager.GetString("_t1648_gemischterrc_allepositionengleich", resourceCulture);
            }
        }
        
        public static string _t1648_keine_uebereinstimmung_mit_vk {
            get {
                return ResourceManager.GetString("_t1648_keine_uebereinstimmung_mit_vk", resourceCulture);
            }
        }
        
        public static string _t1648_versandnurinland {
            get {
                return ResourceManager.GetString("_t1648_versandnurinland", resourceCulture);
            }
        }
        
        public static string _t1649_keinedetaildaten {
            get {
                return ResourceManager.GetString("_t1649_keinedetaildaten", resourceCulture);
            }
        }
        
        public static string _t1649_lieferantenpreisistnichtmehrgueltig {
            get {
                return ResourceManager.GetString("_t1649_lieferantenpreisistnichtmehrgueltig", resourceCulture);
            }
        }
        
        public static string _t1649_rc_positionen_ohne_gemischrc {
            get {
                return ResourceManager.GetString("_t1649_rc_positionen_ohne_gemischrc", resourceCulture);
            }
        }
        
        public static string _t1650_app_klonen {
            get {
                return ResourceManager.GetString("_t1650_app_klonen", resourceCulture);
            }
        }
        
        public static string _t1650_gemischterrc_ohnercpos {
            get {
                return ResourceManager.GetString("_t1650_gemischterrc_ohnercpos", resourceCulture);
            }
        }
        
        public static string _t1650_suchbegriffgeaendert {
            get {
                return ResourceManager.GetString("_t1650_suchbegriffgeaendert", resourceCulture);
            }
        }
        
        public static string _t1651_lagerloeschen {
            get {
                return ResourceManager.GetString("_t1651_lagerloeschen", resourceCulture);
            }
        }
        
        public static string _t1651_maxmengefuerprojueberschritten {
            get {
                return ResourceManager.GetString("_t1651_maxmengefuerprojueberschritten", resourceCulture);
            }
        }
        
        public static string _t1651_mwstmit0proznichtvorhanden {
            get {
                return ResourceManager.GetString("_t1651_mwstmit0proznichtvorhanden", resourceCulture);
            }
        }
        
        public static string _t1652_1_zuordnichtaenderbar {
            get {
                return ResourceManager.GetString("_t1652_1_zuordnichtaenderbar", resourceCulture);
            }
        }
        
        public static string _t1652_2_zuordnichtaenderbar {
            get {
                return ResourceManager.GetString("_t1652_2_zuordnichtaenderbar", resourceCulture);
            }
        }
        
        public static string _t1652_seriennummer_nicht_erfasst_beleg_gespeichert {
            get {
                return ResourceManager.GetString("_t1652_seriennummer_nicht_erfasst_beleg_gespeichert", resourceCulture);
            }
        }
        
        public static string _t1653_1_mandkeinepassendeael {
            get {
                return ResourceManager.GetString("_t1653_1_mandkeinepassendeael", resourceCulture);
            }
        }
        
        public static string _t1653_2_mandkeinepassendeael {
            get {
                return ResourceManager.GetString("_t1653_2_mandkeinepassendeael", resourceCulture);
            }
        }
        
        public static string _t1653_3_mandkeinepassendeael {
            get {
                return ResourceManager.GetString("_t1653_3_mandkeinepassendeael", resourceCulture);
            }
        }
        
        public static string _t1653_loeschen_nicht_moeglich_ekbestellung {
            get {
                return ResourceManager.GetString("_t1653_loeschen_nicht_moeglich_ekbestellung", resourceCulture);
            }
        }
        
        public static string _t1654_neuervkpreis_uebernehmen {
            get {
                return ResourceManager.GetString("_t1654_neuervkpreis_uebernehmen", resourceCulture);
            }
        }
        
        public static string _t1654_zuordnichtaenderbardatenvorh {
            get {
                return ResourceManager.GetString("_t1654_zuordnichtaenderbardatenvorh", resourceCulture);
            }
        }
        
        public static string _t1655_ineloarchivieren {
            get {
                return ResourceManager.GetString("_t1655_ineloarchivieren", resourceCulture);
            }
        }
        
        public static string _t1655_lagermandbereitsvorhanden {
            get {
                return ResourceManager.GetString("_t1655_lagermandbereitsvorhanden", resourceCulture);
            }
        }
        
        public static string _t1656_eloetikettdrucken {
            get {
                return ResourceManager.GetString("_t1656_eloetikettdrucken", resourceCulture);
            }
        }
        
        public static string _t1656_lagerallebereitsvorhanden {
            get {
                return ResourceManager.GetString("_t1656_lagerallebereitsvorhanden", resourceCulture);
            }
        }
    }
}
