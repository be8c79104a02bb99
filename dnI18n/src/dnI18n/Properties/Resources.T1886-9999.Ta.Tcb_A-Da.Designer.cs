namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _t1886_nicht_vollständig_importiert {
            get {
                return ResourceManager.GetString("_t1886_nicht_vollständig_importiert", resourceCulture);
            }
        }
        
        public static string _t1901_achtung_ust_wird_geaendert {
            get {
                return ResourceManager.GetString("_t1901_achtung_ust_wird_geaendert", resourceCulture);
            }
        }
        
        public static string _t1902_meldung_wird_x_sekunden_angezeigt {
            get {
                return ResourceManager.GetString("_t1902_meldung_wird_x_sekunden_angezeigt", resourceCulture);
            }
        }
        
        public static string _t1903_dummy_positionen_mitbedarf_vorhanden {
            get {
                return ResourceManager.GetString("_t1903_dummy_positionen_mitbedarf_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1904_rueckgabebeleg_vorhanden_weiter {
            get {
                return ResourceManager.GetString("_t1904_rueckgabebeleg_vorhanden_weiter", resourceCulture);
            }
        }
        
        public static string _t1905_projektinfo_wurde_nicht_uebernommen {
            get {
                return ResourceManager.GetString("_t1905_projektinfo_wurde_nicht_uebernommen", resourceCulture);
            }
        }
        
        public static string _t1906_achtung_projekt_ek_kann_neu_berechnet {
            get {
                return ResourceManager.GetString("_t1906_achtung_projekt_ek_kann_neu_berechnet", resourceCulture);
            }
        }
        
        public static string _t1907_leasingbedingungenstimmennicht {
            get {
                return ResourceManager.GetString("_t1907_leasingbedingungenstimmennicht", resourceCulture);
            }
        }
        
        public static string _t1908_lager_ohne_bestandsfuehrung {
            get {
                return ResourceManager.GetString("_t1908_lager_ohne_bestandsfuehrung", resourceCulture);
            }
        }
        
        public static string _t1909_lieferantistnichtaktiv {
            get {
                return ResourceManager.GetString("_t1909_lieferantistnichtaktiv", resourceCulture);
            }
        }
        
        public static string _t1910_belegalssaspeichern {
            get {
                return ResourceManager.GetString("_t1910_belegalssaspeichern", resourceCulture);
            }
        }
        
        public static string _t1911_garantienichteingetragen {
            get {
                return ResourceManager.GetString("_t1911_garantienichteingetragen", resourceCulture);
            }
        }
        
        public static string _t1912_garantie_wurde_uebernommen {
            get {
                return ResourceManager.GetString("_t1912_garantie_wurde_uebernommen", resourceCulture);
            }
        }
        
        public static string _t1913_quickweerstellen {
            get {
                return ResourceManager.GetString("_t1913_quickweerstellen", resourceCulture);
            }
        }
        
        public static string _t1914_kauf_liegt_xx_tagezurueck {
            get {
                return ResourceManager.GetString("_t1914_kauf_liegt_xx_tagezurueck", resourceCulture);
            }
        }
        
        public static string _t1915_mahndaten_werden_entfernt {
            get {
                return ResourceManager.GetString("_t1915_mahndaten_werden_entfernt", resourceCulture);
            }
        }
        
        public static string _t1916_abweichende_steuersaetze_lieftermin {
            get {
                return ResourceManager.GetString("_t1916_abweichende_steuersaetze_lieftermin", resourceCulture);
            }
        }
        
        public static string _t1917_inbruttobelegen_wird_angepasst {
            get {
                return ResourceManager.GetString("_t1917_inbruttobelegen_wird_angepasst", resourceCulture);
            }
        }
        
        public static string _t1918_auswertung_liefnr_fehlen {
            get {
                return ResourceManager.GetString("_t1918_auswertung_liefnr_fehlen", resourceCulture);
            }
        }
        
        public static string _t1919_gutschein_nummer_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_t1919_gutschein_nummer_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1920_gutschein_nicht_offen {
            get {
                return ResourceManager.GetString("_t1920_gutschein_nicht_offen", resourceCulture);
            }
        }
        
        public static string _t1921_gutschein_offen_betrag {
            get {
                return ResourceManager.GetString("_t1921_gutschein_offen_betrag", resourceCulture);
            }
        }
        
        public static string _t1922_extgutschein_imbelegerfassen {
            get {
                return ResourceManager.GetString("_t1922_extgutschein_imbelegerfassen", resourceCulture);
            }
        }
        
        public static string _t1923_extgutschein_nurinbestellung {
            get {
                return ResourceManager.GetString("_t1923_extgutschein_nurinbestellung", resourceCulture);
            }
        }
        
        public static string _t1924_gutschein_artikel_ohne_code {
            get {
                return ResourceManager.GetString("_t1924_gutschein_artikel_ohne_code", resourceCulture);
            }
        }
        
        public static string _t1925_max_gutscheinbetrag_ueberschritten {
            get {
                return ResourceManager.GetString("_t1925_max_gutscheinbetrag_ueberschritten", resourceCulture);
            }
        }
        
        public static string _t1926_tse_felder_nicht_gefuellt {
            get {
                return ResourceManager.GetString("_t1926_tse_felder_nicht_gefuellt", resourceCulture);
            }
        }
        
        public static string _t1927_termin_noch_nicht_ueberschritten_weiter {
            get {
                return ResourceManager.GetString("_t1927_termin_noch_nicht_ueberschritten_weiter", resourceCulture);
            }
        }
        
        public static string _t1928_import_ekbsumb_nur_wws {
            get {
                return ResourceManager.GetString("_t1928_import_ekbsumb_nur_wws", resourceCulture);
            }
        }
        
        public static string _t1929_zugeordnete_kd_bs_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_t1929_zugeordnete_kd_bs_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1930_partnerprogramm_nur_menge1 {
            get {
                return ResourceManager.GetString("_t1930_partnerprogramm_nur_menge1", resourceCulture);
            }
        }
        
        public static string _t1931_artikel_nicht_in_partnerprogramm {
            get {
                return ResourceManager.GetString("_t1931_artikel_nicht_in_partnerprogramm", resourceCulture);
            }
        }
        
        public static string _t1932_maxmenge_partnerprogramm_erreicht {
            get {
                return ResourceManager.GetString("_t1932_maxmenge_partnerprogramm_erreicht", resourceCulture);
            }
        }
        
        public static string _t1933_kunde_nicht_in_partnerprogramm {
            get {
                return ResourceManager.GetString("_t1933_kunde_nicht_in_partnerprogramm", resourceCulture);
            }
        }
        
        public static string _t1934_partnerprogramm_nur_eine_pos {
            get {
                return ResourceManager.GetString("_t1934_partnerprogramm_nur_eine_pos", resourceCulture);
            }
        }
        
        public static string _t1935_lagerwertausgleichueberschritten {
            get {
                return ResourceManager.GetString("_t1935_lagerwertausgleichueberschritten", resourceCulture);
            }
        }
        
        public static string _t1936_positionbereitsgutgeschrieben {
            get {
                return ResourceManager.GetString("_t1936_positionbereitsgutgeschrieben", resourceCulture);
            }
        }
        
        public static string _t1937_abgebrochenen_beleg_aufrufen {
            get {
                return ResourceManager.GetString("_t1937_abgebrochenen_beleg_aufrufen", resourceCulture);
            }
        }
        
        public static string _t1938_komponente_ohne_g_position {
            get {
                return ResourceManager.GetString("_t1938_komponente_ohne_g_position", resourceCulture);
            }
        }
        
        public static string _t1939_kollektionen_importieren_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1939_kollektionen_importieren_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1940_altkomponenten_importieren_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1940_altkomponenten_importieren_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1941_ekbestellung_geoeffnet_funktiondurchfuehren {
            get {
                return ResourceManager.GetString("_t1941_ekbestellung_geoeffnet_funktiondurchfuehren", resourceCulture);
            }
        }
        
        public static string _t1942_auftragbest_speichern {
            get {
                return ResourceManager.GetString("_t1942_auftragbest_speichern", resourceCulture);
            }
        }
        
        public static string _t1943_teilmengensumme_ist_nicht_gleich_menge {
            get {
                return ResourceManager.GetString("_t1943_teilmengensumme_ist_nicht_gleich_menge", resourceCulture);
            }
        }
        
        public static string _t1944_neue_position_statusk_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1944_neue_position_statusk_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1945_beleg_wurde_wiederhergestellt {
            get {
                return ResourceManager.GetString("_t1945_beleg_wurde_wiederhergestellt", resourceCulture);
            }
        }
        
        public static string _t1946_maximale_anzahlgs_pro_tag_ueberschritten {
            get {
                return ResourceManager.GetString("_t1946_maximale_anzahlgs_pro_tag_ueberschritten", resourceCulture);
            }
        }
        
        public static string _t1951_retouren_ve_fehlen {
            get {
                return ResourceManager.GetString("_t1951_retouren_ve_fehlen", resourceCulture);
            }
        }
        
        public static string _t1952_ruecksendeetikett_anfordern {
            get {
                return ResourceManager.GetString("_t1952_ruecksendeetikett_anfordern", resourceCulture);
            }
        }
        
        public static string _t1953_keine_geeigneten_belegdaten_vorhanden {
            get {
                return ResourceManager.GetString("_t1953_keine_geeigneten_belegdaten_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1954__lager_lvs_aendern_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1954__lager_lvs_aendern_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1955_funktion_durchgefuehrt_fehler_festgestellt {
            get {
                return ResourceManager.GetString("_t1955_funktion_durchgefuehrt_fehler_festgestellt", resourceCulture);
            }
        }
        
        public static string _t1956_fehler_festgestellt_es_wurden_keine_daten_veraendert {
            get {
                return ResourceManager.GetString("_t1956_fehler_festgestellt_es_wurden_keine_daten_veraendert", resourceCulture);
            }
        }
        
        public static string _t1957_provision_abrechnen {
            get {
                return ResourceManager.GetString("_t1957_provision_abrechnen", resourceCulture);
            }
        }
        
        public static string _t1958_keine_provision_abzurechnen {
            get {
                return ResourceManager.GetString("_t1958_keine_provision_abzurechnen", resourceCulture);
            }
        }
        
        public static string _t1959_suchbegriffe_ungueltig {
            get {
                return ResourceManager.GetString("_t1959_suchbegriffe_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1960_gruene_ampel_bestaetigen {
            get {
                return ResourceManager.GetString("_t1960_gruene_ampel_bestaetigen", resourceCulture);
            }
        }
        
        public static string _t1961_zuletzt_erfasste_seriennummern_loeschen {
            get {
                return ResourceManager.GetString("_t1961_zuletzt_erfasste_seriennummern_loeschen", resourceCulture);
            }
        }
        
        public static string _t1962_suchbegriffe_geaendert {
            get {
                return ResourceManager.GetString("_t1962_suchbegriffe_geaendert", resourceCulture);
            }
        }
        
        public static string _t1963_hauptseriennummer_erfassen {
            get {
                return ResourceManager.GetString("_t1963_hauptseriennummer_erfassen", resourceCulture);
            }
        }
        
        public static string _t1964_1_fehler_kommissionierliste_ve {
            get {
                return ResourceManager.GetString("_t1964_1_fehler_kommissionierliste_ve", resourceCulture);
            }
        }
        
        public static string _t1964_2_fehler_kommissionierliste_ve {
            get {
                return ResourceManager.GetString("_t1964_2_fehler_kommissionierliste_ve", resourceCulture);
            }
        }
        
        public static string _t1964_3_fehler_kommissionierliste_ve {
            get {
                return ResourceManager.GetString("_t1964_3_fehler_kommissionierliste_ve", resourceCulture);
            }
        }
        
        public static string _t1964_4_fehler_kommissionierliste_ve {
            get {
                return ResourceManager.GetString("_t1964_4_fehler_kommissionierliste_ve", resourceCulture);
            }
        }
        
        public static string _t1965_mengeeingangzuhoch {
            get {
                return ResourceManager.GetString("_t1965_mengeeingangzuhoch", resourceCulture);
            }
        }
        
        public static string _t1966_positionbereitserfasst {
            get {
                return ResourceManager.GetString("_t1966_positionbereitserfasst", resourceCulture);
            }
        }
        
        public static string _t1967_angabe_belnr_bezug_oder_ls_fehlt {
            get {
                return ResourceManager.GetString("_t1967_angabe_belnr_bezug_oder_ls_fehlt", resourceCulture);
            }
        }
        
        public static string _t1968_nur_evrenix {
            get {
                return ResourceManager.GetString("_t1968_nur_evrenix", resourceCulture);
            }
        }
        
        public static string _t1969_beleg_bereits_in_welager_bearbeitet {
            get {
                return ResourceManager.GetString("_t1969_beleg_bereits_in_welager_bearbeitet", resourceCulture);
            }
        }
        
        public static string _t1970_position_hat_prioritaet {
            get {
                return ResourceManager.GetString("_t1970_position_hat_prioritaet", resourceCulture);
            }
        }
        
        public static string _t1971_wareneingang_uebernehmen {
            get {
                return ResourceManager.GetString("_t1971_wareneingang_uebernehmen", resourceCulture);
            }
        }
        
        public static string _t1972_nur_komponenten_moeglich {
            get {
                return ResourceManager.GetString("_t1972_nur_komponenten_moeglich", resourceCulture);
            }
        }
        
        public static string _t1973_werkstattmontage_kann_nicht_bearbeitet_werden {
            get {
                return ResourceManager.GetString("_t1973_werkstattmontage_kann_nicht_bearbeitet_werden", resourceCulture);
            }
        }
        
        public static string _t1974_keine_weitere_buchung_moeglich {
            get {
                return ResourceManager.GetString("_t1974_keine_weitere_buchung_moeglich", resourceCulture);
            }
        }
        
        public static string _t1975_1_mehr_als_x_markiert {
            get {
                return ResourceManager.GetString("_t1975_1_mehr_als_x_markiert", resourceCulture);
            }
        }
        
        public static string _t1975_2_mehr_als_x_markiert {
            get {
                return ResourceManager.GetString("_t1975_2_mehr_als_x_markiert", resourceCulture);
            }
        }
        
        public static string _t1976_kalkulationungueltig {
            get {
                return ResourceManager.GetString("_t1976_kalkulationungueltig", resourceCulture);
            }
        }
        
        public static string _t1977_position_muss_in_bearbeitung_sein {
            get {
                return ResourceManager.GetString("_t1977_position_muss_in_bearbeitung_sein", resourceCulture);
            }
        }
        
        public static string _t1978_mhd_laeuft_in_x_tagen_ab {
            get {
                return ResourceManager.GetString("_t1978_mhd_laeuft_in_x_tagen_ab", resourceCulture);
            }
        }
        
        public static string _t1979_mhd_ist_seit_x_tagen_abgelaufen {
            get {
                return ResourceManager.GetString("_t1979_mhd_ist_seit_x_tagen_abgelaufen", resourceCulture);
            }
        }
        
        public static string _t1980_mhd_laeuft_heute_ab {
            get {
                return ResourceManager.GetString("_t1980_mhd_laeuft_heute_ab", resourceCulture);
            }
        }
        
        public static string _t1981_bonusstaffel_oder_artikelbezug {
            get {
                return ResourceManager.GetString("_t1981_bonusstaffel_oder_artikelbezug", resourceCulture);
            }
        }
        
        public static string _t1982_suche_eingrenzen {
            get {
                return ResourceManager.GetString("_t1982_suche_eingrenzen", resourceCulture);
            }
        }
        
        public static string _t1983_zusatzinformationen_serbefe_vorhanden {
            get {
                return ResourceManager.GetString("_t1983_zusatzinformationen_serbefe_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1984_1_daten_veraendert_kein_update {
            get {
                return ResourceManager.GetString("_t1984_1_daten_veraendert_kein_update", resourceCulture);
            }
        }
        
        public static string _t1984_2_daten_veraendert_kein_update {
            get {
                return ResourceManager.GetString("_t1984_2_daten_veraendert_kein_update", resourceCulture);
            }
        }
        
        public static string _t1985_auf_gruppe_positionieren {
            get {
                return ResourceManager.GetString("_t1985_auf_gruppe_positionieren", resourceCulture);
            }
        }
        
        public static string _t1986_optimale_versandarten_ermitteln {
            get {
                return ResourceManager.GetString("_t1986_optimale_versandarten_ermitteln", resourceCulture);
            }
        }
        
        public static string _t1987_sammelstatus_und_status_werkstattmontage_loeschen {
            get {
                return ResourceManager.GetString("_t1987_sammelstatus_und_status_werkstattmontage_loeschen", resourceCulture);
            }
        }
        
        public static string _t570_2_belege_mit_sammelabwicklung {
            get {
                return ResourceManager.GetString("_t570_2_belege_mit_sammelabwicklung", resourceCulture);
            }
        }
        
        public static string _t9994_anzahl_workstationslizenzen_ueberschritten {
            get {
                return ResourceManager.GetString("_t9994_anzahl_workstationslizenzen_ueberschritten", resourceCulture);
            }
        }
        
        public static string _t9995_1_anzahlderlizenzjeaccountungueltig {
            get {
                return ResourceManager.GetString("_t9995_1_anzahlderlizenzjeaccountungueltig", resourceCulture);
            }
        }
        
        public static string _t9995_2_anzahlderlizenzjeaccountungueltig {
            get {
                return ResourceManager.GetString("_t9995_2_anzahlderlizenzjeaccountungueltig", resourceCulture);
            }
        }
        
        public static string _t9995_3_anzahlderlizenzjeaccountungueltig {
            get {
                return ResourceManager.GetString("_t9995_3_anzahlderlizenzjeaccountungueltig", resourceCulture);
            }
        }
        
        public static string _t9995_4_anzahlderlizenzjeaccountungueltig {
            get {
                return ResourceManager.GetString("_t9995_4_anzahlderlizenzjeaccountungueltig", resourceCulture);
            }
        }
        
        public static string _t9996_1_die_zeitlich_begrenzte_lizenz {
            get {
                return ResourceManager.GetString("_t9996_1_die_zeitlich_begrenzte_lizenz", resourceCulture);
            }
        }
        
        public static string _t9996_2a_dieser_programmversion_laeuft {
            get {
                return ResourceManager.GetString("_t9996_2a_dieser_programmversion_laeuft", resourceCulture);
            }
        }
        
        public static string _t9996_2b_ist_abgelaufen {
            get {
                return ResourceManager.GetString("_t9996_2b_ist_abgelaufen", resourceCulture);
            }
        }
        
        public static string _t9996_3a_in {
            get {
                return ResourceManager.GetString("_t9996_3a_in", resourceCulture);
            }
        }
        
        public static string _t9996_3b_tagen_ab {
            get {
                return ResourceManager.GetString("_t9996_3b_tagen_ab", resourceCulture);
            }
        }
        
        public static string _t9996_4a_morgen_ab {
            get {
                return ResourceManager.GetString("_t9996_4a_morgen_ab", resourceCulture);
            }
        }
        
        public static string _t9996_4b_heute_ab {
            get {
                return ResourceManager.GetString("_t9996_4b_heute_ab", resourceCulture);
            }
        }
        
        public static string _t9996_5_fordern_sie_ein_update_an {
            get {
                return ResourceManager.GetString("_t9996_5_fordern_sie_ein_update_an", resourceCulture);
            }
        }
        
        public static string _t9997_lizenz_ungueltig {
            get {
                return ResourceManager.GetString("_t9997_lizenz_ungueltig", resourceCulture);
            }
        }
        
        public static string _t9998_lizenz {
            get {
                return ResourceManager.GetString("_t9998_lizenz", resourceCulture);
            }
        }
        
        public static string _t9999_1_lizenz_nicht_gueltig {
            get {
                return ResourceManager.GetString("_t9999_1_lizenz_nicht_gueltig", resourceCulture);
            }
        }
        
        public static string _t9999_2_lizenz_nicht_gueltig {
            get {
                return ResourceManager.GetString("_t9999_2_lizenz_nicht_gueltig", resourceCulture);
            }
        }
        
        public static string _t9999_3_lizenz_nicht_gueltig {
            get {
                return ResourceManager.GetString("_t9999_3_lizenz_nicht_gueltig", resourceCulture);
            }
        }
        
        public static string _t9999_diese_programmversion_funktioniert {
            get {
                return ResourceManager.GetString("_t9999_diese_programmversion_funktioniert", resourceCulture);
            }
        }
        
        public static string _t9999_keine_berechtigung_fuer_update {
            get {
                return ResourceManager.GetString("_t9999_keine_berechtigung_fuer_update", resourceCulture);
            }
        }
        
        public static string _t9999_nur_mit_msde_version_sql_server {
            get {
                return ResourceManager.GetString("_t9999_nur_mit_msde_version_sql_server", resourceCulture);
            }
        }
        
        public static string _ta0001_datenuebertragen {
            get {
                return ResourceManager.GetString("_ta0001_datenuebertragen", resourceCulture);
            }
        }
        
        public static string _ta0002_achtungdatengeaendert {
            get {
                return ResourceManager.GetString("_ta0002_achtungdatengeaendert", resourceCulture);
            }
        }
        
        public static string _ta0003_keinedatenzuuebertragen {
            get {
                return ResourceManager.GetString("_ta0003_keinedatenzuuebertragen", resourceCulture);
            }
        }
        
        public static string _ta0004_datenuebertragen {
            get {
                return ResourceManager.GetString("_ta0004_datenuebertragen", resourceCulture);
            }
        }
        
        public static string _ta0005_keinedatenzuspeichern {
            get {
                return ResourceManager.GetString("_ta0005_keinedatenzuspeichern", resourceCulture);
            }
        }
        
        public static string _ta0006_datenabgleichen {
            get {
                return ResourceManager.GetString("_ta0006_datenabgleichen", resourceCulture);
            }
        }
        
        public static string _ta0007_transaktionenladen {
            get {
                return ResourceManager.GetString("_ta0007_transaktionenladen", resourceCulture);
            }
        }
        
        public static string _ta0008_vorgaengespeichern {
            get {
                return ResourceManager.GetString("_ta0008_vorgaengespeichern", resourceCulture);
            }
        }
        
        public static string _ta0009_setzen_kennzeichen_nicht_ok {
            get {
                return ResourceManager.GetString("_ta0009_setzen_kennzeichen_nicht_ok", resourceCulture);
            }
        }
        
        public static string _ta000x_account {
            get {
                return ResourceManager.GetString("_ta000x_account", resourceCulture);
            }
        }
        
        public static string _ta0010_accounts_nicht_eingerichtet {
            get {
                return ResourceManager.GetString("_ta0010_accounts_nicht_eingerichtet", resourceCulture);
            }
        }
        
        public static string _ta0011_voreinstellung_xmlhttp_nicht_ok {
            get {
                return ResourceManager.GetString("_ta0011_voreinstellung_xmlhttp_nicht_ok", resourceCulture);
            }
        }
        
        public static string _ta0012_fehler_http_comm {
            get {
                return ResourceManager.GetString("_ta0012_fehler_http_comm", resourceCulture);
            }
        }
        
        public static string _ta0013_import_transaktionen_starten {
            get {
                return ResourceManager.GetString("_ta0013_import_transaktionen_starten", resourceCulture);
            }
        }
        
        public static string _ta0014_fehler_http_comm_xtc {
            get {
                return ResourceManager.GetString("_ta0014_fehler_http_comm_xtc", resourceCulture);
            }
        }
        
        public static string _ta0015_funktion_steht_nicht_zur_verfuegung {
            get {
                return ResourceManager.GetString("_ta0015_funktion_steht_nicht_zur_verfuegung", resourceCulture);
            }
        }
        
        public static string _ta0016_kundenkategorienichteingerichtet {
            get {
                return ResourceManager.GetString("_ta0016_kundenkategorienichteingerichtet", resourceCulture);
            }
        }
        
        public static string _ta0017_vorgaenge_gespeichert {
            get {
                return ResourceManager.GetString("_ta0017_vorgaenge_gespeichert", resourceCulture);
            }
        }
        
        public static string _ta0018_1_markierte_vorgaenge_entfernen {
            get {
                return ResourceManager.GetString("_ta0018_1_markierte_vorgaenge_entfernen", resourceCulture);
            }
        }
        
        public static string _ta0018_2_markierte_vorgaenge_entfernen {
            get {
                return ResourceManager.GetString("_ta0018_2_markierte_vorgaenge_entfernen", resourceCulture);
            }
        }
        
        public static string _ta0018_3_markierte_vorgaenge_entfernen {
            get {
                return ResourceManager.GetString("_ta0018_3_markierte_vorgaenge_entfernen", resourceCulture);
            }
        }
        
        public static string _ta0019_keine_vorgaenge_markiert {
            get {
                return ResourceManager.GetString("_ta0019_keine_vorgaenge_markiert", resourceCulture);
            }
        }
        
        public static string _ta0020_voreinstellung_msxmlid_nicht_ok {
            get {
                return ResourceManager.GetString("_ta0020_voreinstellung_msxmlid_nicht_ok", resourceCulture);
            }
        }
        
        public static string _ta0021_downloadoderuploadmussaktivsein {
            get {
                return ResourceManager.GetString("_ta0021_downloadoderuploadmussaktivsein", resourceCulture);
            }
        }
        
        public static string _ta0022_downloaduploadausfuehren {
            get {
                return ResourceManager.GetString("_ta0022_downloaduploadausfuehren", resourceCulture);
            }
        }
        
        public static string _ta0023_vedatumzeitaelfehlt {
            get {
                return ResourceManager.GetString("_ta0023_vedatumzeitaelfehlt", resourceCulture);
            }
        }
        
        public static string _ta0024_ekpreis2uebertragen {
            get {
                return ResourceManager.GetString("_ta0024_ekpreis2uebertragen", resourceCulture);
            }
        }
        
        public static string _ta0025_zuordnung_loeschen {
            get {
                return ResourceManager.GetString("_ta0025_zuordnung_loeschen", resourceCulture);
            }
        }
        
        public static string _ta0026_keine_zuordnung_markiert {
            get {
                return ResourceManager.GetString("_ta0026_keine_zuordnung_markiert", resourceCulture);
            }
        }
        
        public static string _ta0027_fehlerbeimladenxml {
            get {
                return ResourceManager.GetString("_ta0027_fehlerbeimladenxml", resourceCulture);
            }
        }
        
        public static string _ta0028_fehlerbeimsendenxml {
            get {
                return ResourceManager.GetString("_ta0028_fehlerbeimsendenxml", resourceCulture);
            }
        }
        
        public static string _ta0029_1_verwaltungnichtmoeglichvenichtaktiv {
            get {
                return ResourceManager.GetString("_ta0029_1_verwaltungnichtmoeglichvenichtaktiv", resourceCulture);
            }
        }
        
        public static string _ta0029_2_verwaltungnichtmoeglichvenichtaktiv {
            get {
                return ResourceManager.GetString("_ta0029_2_verwaltungnichtmoeglichvenichtaktiv", resourceCulture);
            }
        }
        
        public static string _ta0030_download_gesperrt {
            get {
                return ResourceManager.GetString("_ta0030_download_gesperrt", resourceCulture);
            }
        }
        
        public static string _ta0031_keineadressenvorhanden {
            get {
                return ResourceManager.GetString("_ta0031_keineadressenvorhanden", resourceCulture);
            }
        }
        
        public static string _ta0032_gewaehlteadresseohnekundennr {
            get {
                return ResourceManager.GetString("_ta0032_gewaehlteadresseohnekundennr", resourceCulture);
            }
        }
        
        public static string _ta0033_accountfuerformatmussxtc {
            get {
                return ResourceManager.GetString("_ta0033_accountfuerformatmussxtc", resourceCulture);
            }
        }
        
        public static string _ta0034_fehler_http_comm_elsa {
            get {
                return ResourceManager.GetString("_ta0034_fehler_http_comm_elsa", resourceCulture);
            }
        }
        
        public static string _ta0035_funktionen_steht_nicht_zur_verf {
            get {
                return ResourceManager.GetString("_ta0035_funktionen_steht_nicht_zur_verf", resourceCulture);
            }
        }
        
        public static string _ta0047_nur_aktive_angebote_koennen_beendet_werden {
            get {
                return ResourceManager.GetString("_ta0047_nur_aktive_angebote_koennen_beendet_werden", resourceCulture);
            }
        }
        
        public static string _ta0048_aktive_angebote_koennen_nicht_geloescht_werden {
            get {
                return ResourceManager.GetString("_ta0048_aktive_angebote_koennen_nicht_geloescht_werden", resourceCulture);
            }
        }
        
        public static string _ta0051_aenderung_bei_laufender_uebermittlung_nicht_moeglich {
            get {
                return ResourceManager.GetString("_ta0051_aenderung_bei_laufender_uebermittlung_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _ta0052_angabe_ebay_id_startzeit_oder_beendetam_fehlt {
            get {
                return ResourceManager.GetString("_ta0052_angabe_ebay_id_startzeit_oder_beendetam_fehlt", resourceCulture);
            }
        }
        
        public static string _ta0053_ebay_id_oder_startzeit_oder_beendetam_angeben {
            get {
                return ResourceManager.GetString("_ta0053_ebay_id_oder_startzeit_oder_beendetam_angeben", resourceCulture);
            }
        }
        
        public static string _ta0065_preisspanne_ermittelt {
            get {
                return ResourceManager.GetString("_ta0065_preisspanne_ermittelt", resourceCulture);
            }
        }
        
        public static string _ta0067_angabe_ebay_kategorie_1_fehlt {
            get {
                return ResourceManager.GetString("_ta0067_angabe_ebay_kategorie_1_fehlt", resourceCulture);
            }
        }
        
        public static string _ta0071_status_manuell_bereits_gesetzt {
            get {
                return ResourceManager.GetString("_ta0071_status_manuell_bereits_gesetzt", resourceCulture);
            }
        }
        
        public static string _tcb_anmeld_sondervorausz {
            get {
                return ResourceManager.GetString("_tcb_anmeld_sondervorausz", resourceCulture);
            }
        }
        
        public static string _tcb_auswertung_behalten {
            get {
                return ResourceManager.GetString("_tcb_auswertung_behalten", resourceCulture);
            }
        }
        
        public static string _tcb_authent_uebergabe {
            get {
                return ResourceManager.GetString("_tcb_authent_uebergabe", resourceCulture);
            }
        }
        
        public static string _tcb_basis_cor1 {
            get {
                return ResourceManager.GetString("_tcb_basis_cor1", resourceCulture);
            }
        }
        
        public static string _tcb_beschr_csv {
            get {
                return ResourceManager.GetString("_tcb_beschr_csv", resourceCulture);
            }
        }
        
        public static string _tcb_beschr_uebernehmen {
            get {
                return ResourceManager.GetString("_tcb_beschr_uebernehmen", resourceCulture);
            }
        }
        
        public static string _tcb_bestellungen {
            get {
                return ResourceManager.GetString("_tcb_bestellungen", resourceCulture);
            }
        }
        
        public static string _tcb_bruttoprosatz {
            get {
                return ResourceManager.GetString("_tcb_bruttoprosatz", resourceCulture);
            }
        }
        
        public static string _tcb_ccemail {
            get {
                return ResourceManager.GetString("_tcb_ccemail", resourceCulture);
            }
        }
        
        public static string _tcb_csvdatei {
            get {
                return ResourceManager.GetString("_tcb_csvdatei", resourceCulture);
            }
        }
        
        public static string _tcb_dauerfristverl {
            get {
                return ResourceManager.GetString("_tcb_dauerfristverl", resourceCulture);
            }
        }
        
        public static string _tcb_davon_1_11 {
            get {
                return ResourceManager.GetString("_tcb_davon_1_11", resourceCulture);
            }
        }
    }
}
