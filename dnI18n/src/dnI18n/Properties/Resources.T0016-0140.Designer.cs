namespace dnI18n.Properties {
    
    
    public partial class Resources {
        
        public static string _t0016_vorhandenen_text_ersetzen {
            get {
                return ResourceManager.GetString("_t0016_vorhandenen_text_ersetzen", resourceCulture);
            }
        }
        
        public static string _t0017_1_kategorie {
            get {
                return ResourceManager.GetString("_t0017_1_kategorie", resourceCulture);
            }
        }
        
        public static string _t0017_2_ungueltig_nicht_in_tabelle_definiert {
            get {
                return ResourceManager.GetString("_t0017_2_ungueltig_nicht_in_tabelle_definiert", resourceCulture);
            }
        }
        
        public static string _t0018_1_kategorie {
            get {
                return ResourceManager.GetString("_t0018_1_kategorie", resourceCulture);
            }
        }
        
        public static string _t0018_2_ist_mehrfach_angegeben {
            get {
                return ResourceManager.GetString("_t0018_2_ist_mehrfach_angegeben", resourceCulture);
            }
        }
        
        public static string _t0019_kategorie_ist_identisch_mit_einer_der_weiteren {
            get {
                return ResourceManager.GetString("_t0019_kategorie_ist_identisch_mit_einer_der_weiteren", resourceCulture);
            }
        }
        
        public static string _t0020_komponenten_fehlen {
            get {
                return ResourceManager.GetString("_t0020_komponenten_fehlen", resourceCulture);
            }
        }
        
        public static string _t0021_keine_komponenten_gespeichert {
            get {
                return ResourceManager.GetString("_t0021_keine_komponenten_gespeichert", resourceCulture);
            }
        }
        
        public static string _t0022_faelligkeitstage_ungueltig {
            get {
                return ResourceManager.GetString("_t0022_faelligkeitstage_ungueltig", resourceCulture);
            }
        }
        
        public static string _t0023_faelligkeitstage_ungueltig_alle_oder_keine {
            get {
                return ResourceManager.GetString("_t0023_faelligkeitstage_ungueltig_alle_oder_keine", resourceCulture);
            }
        }
        
        public static string _t0024_skontoangabe_ohne_faelligkeitstage_ungueltig {
            get {
                return ResourceManager.GetString("_t0024_skontoangabe_ohne_faelligkeitstage_ungueltig", resourceCulture);
            }
        }
        
        public static string _t0025_1_alphanumerische_ae {
            get {
                return ResourceManager.GetString("_t0025_1_alphanumerische_ae", resourceCulture);
            }
        }
        
        public static string _t0025_2_und_l_nummern {
            get {
                return ResourceManager.GetString("_t0025_2_und_l_nummern", resourceCulture);
            }
        }
        
        public static string _t0025_3_bei_autom_vergabe_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0025_3_bei_autom_vergabe_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0026_1_automatische_vergabe_von_a {
            get {
                return ResourceManager.GetString("_t0026_1_automatische_vergabe_von_a", resourceCulture);
            }
        }
        
        public static string _t0026_2_e_und_l_nummern {
            get {
                return ResourceManager.GetString("_t0026_2_e_und_l_nummern", resourceCulture);
            }
        }
        
        public static string _t0026_3_bei_alpha_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0026_3_bei_alpha_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0027_prozentsatz_und_faelligkeit_skonto_muessen {
            get {
                return ResourceManager.GetString("_t0027_prozentsatz_und_faelligkeit_skonto_muessen", resourceCulture);
            }
        }
        
        public static string _t0028_gruppe_einfuegen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0028_gruppe_einfuegen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0029_eintrag_bereits_vorhanden {
            get {
                return ResourceManager.GetString("_t0029_eintrag_bereits_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0030_eintrag_loeschen {
            get {
                return ResourceManager.GetString("_t0030_eintrag_loeschen", resourceCulture);
            }
        }
        
        public static string _t0031_nur_fuer_werkstattbelege_zugelassen {
            get {
                return ResourceManager.GetString("_t0031_nur_fuer_werkstattbelege_zugelassen", resourceCulture);
            }
        }
        
        public static string _t0032_hinweis_aus_stammdaten {
            get {
                return ResourceManager.GetString("_t0032_hinweis_aus_stammdaten", resourceCulture);
            }
        }
        
        public static string _t0033_beleg_speichern {
            get {
                return ResourceManager.GetString("_t0033_beleg_speichern", resourceCulture);
            }
        }
        
        public static string _t0034_beleg_geaendert_speichern {
            get {
                return ResourceManager.GetString("_t0034_beleg_geaendert_speichern", resourceCulture);
            }
        }
        
        public static string _t0035_1_die_hoechste_laufende_nr_ist_erreicht {
            get {
                return ResourceManager.GetString("_t0035_1_die_hoechste_laufende_nr_ist_erreicht", resourceCulture);
            }
        }
        
        public static string _t0035_2_keine_vergabe_moeglich {
            get {
                return ResourceManager.GetString("_t0035_2_keine_vergabe_moeglich", resourceCulture);
            }
        }
        
        public static string _t0036_1_die_autom_nummern_vergabe_hat_eine {
            get {
                return ResourceManager.GetString("_t0036_1_die_autom_nummern_vergabe_hat_eine", resourceCulture);
            }
        }
        
        public static string _t0036_2_bereits_gespeicherte_nummer_ermittelt {
            get {
                return ResourceManager.GetString("_t0036_2_bereits_gespeicherte_nummer_ermittelt", resourceCulture);
            }
        }
        
        public static string _t0036_3_bitte_die_laufenden_nummern_ueberpruefen {
            get {
                return ResourceManager.GetString("_t0036_3_bitte_die_laufenden_nummern_ueberpruefen", resourceCulture);
            }
        }
        
        public static string _t0037_von_gruppe_zu_paket_aendern {
            get {
                return ResourceManager.GetString("_t0037_von_gruppe_zu_paket_aendern", resourceCulture);
            }
        }
        
        public static string _t0038_von_paket_zu_gruppe_aendern {
            get {
                return ResourceManager.GetString("_t0038_von_paket_zu_gruppe_aendern", resourceCulture);
            }
        }
        
        public static string _t0039_komponente_loeschen {
            get {
                return ResourceManager.GetString("_t0039_komponente_loeschen", resourceCulture);
            }
        }
        
        public static string _t0040_komponente_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_t0040_komponente_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0041_summe_der_verteilungs_proz_uebersteigt_100 {
            get {
                return ResourceManager.GetString("_t0041_summe_der_verteilungs_proz_uebersteigt_100", resourceCulture);
            }
        }
        
        public static string _t0042_gruppenkopf_aendern_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0042_gruppenkopf_aendern_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0043_gruppe_komplett_loeschen {
            get {
                return ResourceManager.GetString("_t0043_gruppe_komplett_loeschen", resourceCulture);
            }
        }
        
        public static string _t0044_menge_muss_ohne_dez_eingegeben_werden {
            get {
                return ResourceManager.GetString("_t0044_menge_muss_ohne_dez_eingegeben_werden", resourceCulture);
            }
        }
        
        public static string _t0045_keine_gruppe_vorhanden {
            get {
                return ResourceManager.GetString("_t0045_keine_gruppe_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0046_nur_vorbestellte_positionen_vorhanden {
            get {
                return ResourceManager.GetString("_t0046_nur_vorbestellte_positionen_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0047_stammdaten_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_t0047_stammdaten_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0048_stammdaten_loeschen {
            get {
                return ResourceManager.GetString("_t0048_stammdaten_loeschen", resourceCulture);
            }
        }
        
        public static string _t0049_positionen_mit_status_vorbestellt_vorhanden {
            get {
                return ResourceManager.GetString("_t0049_positionen_mit_status_vorbestellt_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0050_provisionssatz_fehlt {
            get {
                return ResourceManager.GetString("_t0050_provisionssatz_fehlt", resourceCulture);
            }
        }
        
        public static string _t0051_kein_eintrag_ausgewaehlt {
            get {
                return ResourceManager.GetString("_t0051_kein_eintrag_ausgewaehlt", resourceCulture);
            }
        }
        
        public static string _t0052_aendern_nicht_moeglich_eintrag_wird_verwendet {
            get {
                return ResourceManager.GetString("_t0052_aendern_nicht_moeglich_eintrag_wird_verwendet", resourceCulture);
            }
        }
        
        public static string _t0053_loeschen_nicht_moeglich_eintrag_wird_verwendet {
            get {
                return ResourceManager.GetString("_t0053_loeschen_nicht_moeglich_eintrag_wird_verwendet", resourceCulture);
            }
        }
        
        public static string _t0054_eintrag_ungueltig {
            get {
                return ResourceManager.GetString("_t0054_eintrag_ungueltig", resourceCulture);
            }
        }
        
        public static string _t0055_kunde_bereits_in_bearbeitung {
            get {
                return ResourceManager.GetString("_t0055_kunde_bereits_in_bearbeitung", resourceCulture);
            }
        }
        
        public static string _t0056_beleg_bereits_in_bearbeitung {
            get {
                return ResourceManager.GetString("_t0056_beleg_bereits_in_bearbeitung", resourceCulture);
            }
        }
        
        public static string _t0057_beleg_loeschen {
            get {
                return ResourceManager.GetString("_t0057_beleg_loeschen", resourceCulture);
            }
        }
        
        public static string _t0058_beleg_stornieren {
            get {
                return ResourceManager.GetString("_t0058_beleg_stornieren", resourceCulture);
            }
        }
        
        public static string _t0059_beleg_geloescht {
            get {
                return ResourceManager.GetString("_t0059_beleg_geloescht", resourceCulture);
            }
        }
        
        public static string _t0060_beleg_storniert {
            get {
                return ResourceManager.GetString("_t0060_beleg_storniert", resourceCulture);
            }
        }
        
        public static string _t0061_loeschen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0061_loeschen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0062_rechnungs_nr_ungueltig_garantie {
            get {
                return ResourceManager.GetString("_t0062_rechnungs_nr_ungueltig_garantie", resourceCulture);
            }
        }
        
        public static string _t0063_stornieren_nicht_moeglich_ze_erfolgt {
            get {
                return ResourceManager.GetString("_t0063_stornieren_nicht_moeglich_ze_erfolgt", resourceCulture);
            }
        }
        
        public static string _t0064_lieferant_bereits_in_bearbeitung {
            get {
                return ResourceManager.GetString("_t0064_lieferant_bereits_in_bearbeitung", resourceCulture);
            }
        }
        
        public static string _t0065_beleg_ist_bereits_storniert {
            get {
                return ResourceManager.GetString("_t0065_beleg_ist_bereits_storniert", resourceCulture);
            }
        }
        
        public static string _t0066_anschrift_loeschen {
            get {
                return ResourceManager.GetString("_t0066_anschrift_loeschen", resourceCulture);
            }
        }
        
        public static string _t0067_1_anschr_wird_als_standardanschrift {
            get {
                return ResourceManager.GetString("_t0067_1_anschr_wird_als_standardanschrift", resourceCulture);
            }
        }
        
        public static string _t0067_2_verwendet_siehe {
            get {
                return ResourceManager.GetString("_t0067_2_verwendet_siehe", resourceCulture);
            }
        }
        
        public static string _t0068_1_stornieren_nicht_moeglich_za_gedruckt {
            get {
                return ResourceManager.GetString("_t0068_1_stornieren_nicht_moeglich_za_gedruckt", resourceCulture);
            }
        }
        
        public static string _t0068_stornieren_nicht_moeglich_za_erfolgt {
            get {
                return ResourceManager.GetString("_t0068_stornieren_nicht_moeglich_za_erfolgt", resourceCulture);
            }
        }
        
        public static string _t0069_1_achtung {
            get {
                return ResourceManager.GetString("_t0069_1_achtung", resourceCulture);
            }
        }
        
        public static string _t0069_2_vz_fuer_alle_belege {
            get {
                return ResourceManager.GetString("_t0069_2_vz_fuer_alle_belege", resourceCulture);
            }
        }
        
        public static string _t0069_3_altevz_geloescht {
            get {
                return ResourceManager.GetString("_t0069_3_altevz_geloescht", resourceCulture);
            }
        }
        
        public static string _t0069_beleg_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_t0069_beleg_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0070_1_beleg {
            get {
                return ResourceManager.GetString("_t0070_1_beleg", resourceCulture);
            }
        }
        
        public static string _t0070_2_gespeichert {
            get {
                return ResourceManager.GetString("_t0070_2_gespeichert", resourceCulture);
            }
        }
        
        public static string _t0071_loeschen_nicht_moeglich_bewegungen_vorhanden {
            get {
                return ResourceManager.GetString("_t0071_loeschen_nicht_moeglich_bewegungen_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0072_loeschen_nicht_moeglich_bestaende_vorhanden {
            get {
                return ResourceManager.GetString("_t0072_loeschen_nicht_moeglich_bestaende_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0073_archivieren_nicht_moegl_bewegungen_vorhanden {
            get {
                return ResourceManager.GetString("_t0073_archivieren_nicht_moegl_bewegungen_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0074_bestandszuordnungen_fehlen {
            get {
                return ResourceManager.GetString("_t0074_bestandszuordnungen_fehlen", resourceCulture);
            }
        }
        
        public static string _t0075_1_bestandszuordnungen {
            get {
                return ResourceManager.GetString("_t0075_1_bestandszuordnungen", resourceCulture);
            }
        }
        
        public static string _t0075_2_nur_fuerae {
            get {
                return ResourceManager.GetString("_t0075_2_nur_fuerae", resourceCulture);
            }
        }
        
        public static string _t0075_3_nicht_fuer_minuskomp {
            get {
                return ResourceManager.GetString("_t0075_3_nicht_fuer_minuskomp", resourceCulture);
            }
        }
        
        public static string _t0075_4_nicht_fuer_vorfakturierte {
            get {
                return ResourceManager.GetString("_t0075_4_nicht_fuer_vorfakturierte", resourceCulture);
            }
        }
        
        public static string _t0075_5_nicht_fuer_gruppen {
            get {
                return ResourceManager.GetString("_t0075_5_nicht_fuer_gruppen", resourceCulture);
            }
        }
        
        public static string _t0075_6_nicht_fuer_repartikel {
            get {
                return ResourceManager.GetString("_t0075_6_nicht_fuer_repartikel", resourceCulture);
            }
        }
        
        public static string _t0075_7_nicht_fuer_posohnebest {
            get {
                return ResourceManager.GetString("_t0075_7_nicht_fuer_posohnebest", resourceCulture);
            }
        }
        
        public static string _t0075_99_moeglich {
            get {
                return ResourceManager.GetString("_t0075_99_moeglich", resourceCulture);
            }
        }
        
        public static string _t0076_menge_dem_bestand_zuordnen {
            get {
                return ResourceManager.GetString("_t0076_menge_dem_bestand_zuordnen", resourceCulture);
            }
        }
        
        public static string _t0077_menge_dem_reparaturbestand_zuordnen {
            get {
                return ResourceManager.GetString("_t0077_menge_dem_reparaturbestand_zuordnen", resourceCulture);
            }
        }
        
        public static string _t0078_bestandszuordnungen_in_ordnung {
            get {
                return ResourceManager.GetString("_t0078_bestandszuordnungen_in_ordnung", resourceCulture);
            }
        }
        
        public static string _t0079_mindestbestand_erreicht {
            get {
                return ResourceManager.GetString("_t0079_mindestbestand_erreicht", resourceCulture);
            }
        }
        
        public static string _t0080_1_kein_ausreichender_bestand {
            get {
                return ResourceManager.GetString("_t0080_1_kein_ausreichender_bestand", resourceCulture);
            }
        }
        
        public static string _t0080_2_teilmenge {
            get {
                return ResourceManager.GetString("_t0080_2_teilmenge", resourceCulture);
            }
        }
        
        public static string _t0080_3_als_vorbestellung_buchen {
            get {
                return ResourceManager.GetString("_t0080_3_als_vorbestellung_buchen", resourceCulture);
            }
        }
        
        public static string _t0081_1_kein_ausreichender_bestand {
            get {
                return ResourceManager.GetString("_t0081_1_kein_ausreichender_bestand", resourceCulture);
            }
        }
        
        public static string _t0081_2_menge {
            get {
                return ResourceManager.GetString("_t0081_2_menge", resourceCulture);
            }
        }
        
        public static string _t0081_3_als_vorbestellung_buchen {
            get {
                return ResourceManager.GetString("_t0081_3_als_vorbestellung_buchen", resourceCulture);
            }
        }
        
        public static string _t0082_1_kein_ausreichender_bestand {
            get {
                return ResourceManager.GetString("_t0082_1_kein_ausreichender_bestand", resourceCulture);
            }
        }
        
        public static string _t0082_2_position {
            get {
                return ResourceManager.GetString("_t0082_2_position", resourceCulture);
            }
        }
        
        public static string _t0082_3_lager_aendern {
            get {
                return ResourceManager.GetString("_t0082_3_lager_aendern", resourceCulture);
            }
        }
        
        public static string _t0082_4_nachfolgerartikel_vorhanden {
            get {
                return ResourceManager.GetString("_t0082_4_nachfolgerartikel_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0083_leist_fuer_diese_belegart_nicht_zugelassen {
            get {
                return ResourceManager.GetString("_t0083_leist_fuer_diese_belegart_nicht_zugelassen", resourceCulture);
            }
        }
        
        public static string _t0084_status_vorbestellt_setzen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0084_status_vorbestellt_setzen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0085_alle_komponenten_der_gruppe_auf_status_vorb {
            get {
                return ResourceManager.GetString("_t0085_alle_komponenten_der_gruppe_auf_status_vorb", resourceCulture);
            }
        }
        
        public static string _t0086_position_auf_status_vorbestellt_setzen {
            get {
                return ResourceManager.GetString("_t0086_position_auf_status_vorbestellt_setzen", resourceCulture);
            }
        }
        
        public static string _t0087_position_mit_status_vorbestellt {
            get {
                return ResourceManager.GetString("_t0087_position_mit_status_vorbestellt", resourceCulture);
            }
        }
        
        public static string _t0088_nicht_möglich_mit_garantie_p {
            get {
                return ResourceManager.GetString("_t0088_nicht_möglich_mit_garantie_p", resourceCulture);
            }
        }
        
        public static string _t0089_nicht_möglich_mit_op_zb {
            get {
                return ResourceManager.GetString("_t0089_nicht_möglich_mit_op_zb", resourceCulture);
            }
        }
        
        public static string _t0090_gruppe_mit_negativem_preis_vorhanden {
            get {
                return ResourceManager.GetString("_t0090_gruppe_mit_negativem_preis_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0091_menge_fuer_preisstaffel_ungueltig {
            get {
                return ResourceManager.GetString("_t0091_menge_fuer_preisstaffel_ungueltig", resourceCulture);
            }
        }
        
        public static string _t0092_2_position_uebernehmen {
            get {
                return ResourceManager.GetString("_t0092_2_position_uebernehmen", resourceCulture);
            }
        }
        
        public static string _t0092_zu_diesem_suchbegriff_keine_belege_vorhanden {
            get {
                return ResourceManager.GetString("_t0092_zu_diesem_suchbegriff_keine_belege_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0093_stammdaten_gesperrt {
            get {
                return ResourceManager.GetString("_t0093_stammdaten_gesperrt", resourceCulture);
            }
        }
        
        public static string _t0094_keine_daten_vorhanden {
            get {
                return ResourceManager.GetString("_t0094_keine_daten_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0095_ungueltige_zb_fuer_diese_belegart {
            get {
                return ResourceManager.GetString("_t0095_ungueltige_zb_fuer_diese_belegart", resourceCulture);
            }
        }
        
        public static string _t0096_bereits_gutgeschriebene_pos_wurden_entfernt {
            get {
                return ResourceManager.GetString("_t0096_bereits_gutgeschriebene_pos_wurden_entfernt", resourceCulture);
            }
        }
        
        public static string _t0097_keine_positionen_zur_gutschrift_vorhanden {
            get {
                return ResourceManager.GetString("_t0097_keine_positionen_zur_gutschrift_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0098_1_beleg_in {
            get {
                return ResourceManager.GetString("_t0098_1_beleg_in", resourceCulture);
            }
        }
        
        public static string _t0098_2_kopieren {
            get {
                return ResourceManager.GetString("_t0098_2_kopieren", resourceCulture);
            }
        }
        
        public static string _t0098_3_position_in {
            get {
                return ResourceManager.GetString("_t0098_3_position_in", resourceCulture);
            }
        }
        
        public static string _t0099_1_beleg_in {
            get {
                return ResourceManager.GetString("_t0099_1_beleg_in", resourceCulture);
            }
        }
        
        public static string _t0099_2_umwandeln {
            get {
                return ResourceManager.GetString("_t0099_2_umwandeln", resourceCulture);
            }
        }
        
        public static string _t0099_3_vorgang_laesst_sich_nicht_rueckg_machen {
            get {
                return ResourceManager.GetString("_t0099_3_vorgang_laesst_sich_nicht_rueckg_machen", resourceCulture);
            }
        }
        
        public static string _t0100_achtung_vk_unter_ek {
            get {
                return ResourceManager.GetString("_t0100_achtung_vk_unter_ek", resourceCulture);
            }
        }
        
        public static string _t0101_achtung_einkaufspreis {
            get {
                return ResourceManager.GetString("_t0101_achtung_einkaufspreis", resourceCulture);
            }
        }
        
        public static string _t0102_1_nachlass_auf_vk_in_hoehe_von {
            get {
                return ResourceManager.GetString("_t0102_1_nachlass_auf_vk_in_hoehe_von", resourceCulture);
            }
        }
        
        public static string _t0102_2_nicht_zulaessig {
            get {
                return ResourceManager.GetString("_t0102_2_nicht_zulaessig", resourceCulture);
            }
        }
        
        public static string _t0103_1_achtung_sie_geben {
            get {
                return ResourceManager.GetString("_t0103_1_achtung_sie_geben", resourceCulture);
            }
        }
        
        public static string _t0103_2_rabatt_in_ordnung {
            get {
                return ResourceManager.GetString("_t0103_2_rabatt_in_ordnung", resourceCulture);
            }
        }
        
        public static string _t0104_preis_null_nicht_zulaessig {
            get {
                return ResourceManager.GetString("_t0104_preis_null_nicht_zulaessig", resourceCulture);
            }
        }
        
        public static string _t0105_we_menge_groesser_bestellmenge_in_ordnung {
            get {
                return ResourceManager.GetString("_t0105_we_menge_groesser_bestellmenge_in_ordnung", resourceCulture);
            }
        }
        
        public static string _t0106_we_menge_groesser_menge_ruecksendung_io {
            get {
                return ResourceManager.GetString("_t0106_we_menge_groesser_menge_ruecksendung_io", resourceCulture);
            }
        }
        
        public static string _t0107_position_bereits_gebucht {
            get {
                return ResourceManager.GetString("_t0107_position_bereits_gebucht", resourceCulture);
            }
        }
        
        public static string _t0108_kein_status_vorbestellt {
            get {
                return ResourceManager.GetString("_t0108_kein_status_vorbestellt", resourceCulture);
            }
        }
        
        public static string _t0109_alle_stati_vorbestellt_der_komp_gruppe_aufl {
            get {
                return ResourceManager.GetString("_t0109_alle_stati_vorbestellt_der_komp_gruppe_aufl", resourceCulture);
            }
        }
        
        public static string _t0110_status_vorbestellt_aufloesen {
            get {
                return ResourceManager.GetString("_t0110_status_vorbestellt_aufloesen", resourceCulture);
            }
        }
        
        public static string _t0111_status_vorbestellt_aufloesen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0111_status_vorbestellt_aufloesen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0112_nicht_moeglich_zb_gesperrt {
            get {
                return ResourceManager.GetString("_t0112_nicht_moeglich_zb_gesperrt", resourceCulture);
            }
        }
        
        public static string _t0113_alle_stati_vorfakt_der_komp_gruppe_aufl {
            get {
                return ResourceManager.GetString("_t0113_alle_stati_vorfakt_der_komp_gruppe_aufl", resourceCulture);
            }
        }
        
        public static string _t0114_status_vorfakt_aufloesen {
            get {
                return ResourceManager.GetString("_t0114_status_vorfakt_aufloesen", resourceCulture);
            }
        }
        
        public static string _t0115_status_vorfakt_aufloesen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0115_status_vorfakt_aufloesen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0116_positionen_mit_status_vorbestellt_vorh_weiter {
            get {
                return ResourceManager.GetString("_t0116_positionen_mit_status_vorbestellt_vorh_weiter", resourceCulture);
            }
        }
        
        public static string _t0117_menge_fuer_gutschr_hoeher_als_menge_rechnung {
            get {
                return ResourceManager.GetString("_t0117_menge_fuer_gutschr_hoeher_als_menge_rechnung", resourceCulture);
            }
        }
        
        public static string _t0118_neue_pos_fuer_rechbezogene_gutschr_nicht_moegl {
            get {
                return ResourceManager.GetString("_t0118_neue_pos_fuer_rechbezogene_gutschr_nicht_moegl", resourceCulture);
            }
        }
        
        public static string _t0119_uebermittlungen_speichern_ohne_ausdruck {
            get {
                return ResourceManager.GetString("_t0119_uebermittlungen_speichern_ohne_ausdruck", resourceCulture);
            }
        }
        
        public static string _t0120_uebermittlungen_speichern_mit_ausdruck {
            get {
                return ResourceManager.GetString("_t0120_uebermittlungen_speichern_mit_ausdruck", resourceCulture);
            }
        }
        
        public static string _t0121_2_betrag_als_ueberzahlung_buchen {
            get {
                return ResourceManager.GetString("_t0121_2_betrag_als_ueberzahlung_buchen", resourceCulture);
            }
        }
        
        public static string _t0121_3_betrag_als_unterzahlung_buchen {
            get {
                return ResourceManager.GetString("_t0121_3_betrag_als_unterzahlung_buchen", resourceCulture);
            }
        }
        
        public static string _t0121_keine_buchungen_vorhanden {
            get {
                return ResourceManager.GetString("_t0121_keine_buchungen_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0122_speichern_nicht_moeglich_restbetrag {
            get {
                return ResourceManager.GetString("_t0122_speichern_nicht_moeglich_restbetrag", resourceCulture);
            }
        }
        
        public static string _t0123_buchung_loeschen {
            get {
                return ResourceManager.GetString("_t0123_buchung_loeschen", resourceCulture);
            }
        }
        
        public static string _t0124_keine_buchungen_gespeichert {
            get {
                return ResourceManager.GetString("_t0124_keine_buchungen_gespeichert", resourceCulture);
            }
        }
        
        public static string _t0125_buchung_in_bearbeitung {
            get {
                return ResourceManager.GetString("_t0125_buchung_in_bearbeitung", resourceCulture);
            }
        }
        
        public static string _t0126_beleg_bereits_gebucht {
            get {
                return ResourceManager.GetString("_t0126_beleg_bereits_gebucht", resourceCulture);
            }
        }
        
        public static string _t0127_keine_offenen_posten_vorhanden {
            get {
                return ResourceManager.GetString("_t0127_keine_offenen_posten_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0128_op_liste_in_bearbeitung {
            get {
                return ResourceManager.GetString("_t0128_op_liste_in_bearbeitung", resourceCulture);
            }
        }
        
        public static string _t0129_kein_belegbetrag_summe_buchungen_uebernommen {
            get {
                return ResourceManager.GetString("_t0129_kein_belegbetrag_summe_buchungen_uebernommen", resourceCulture);
            }
        }
        
        public static string _t0130_zahlbetrag_ungueltig {
            get {
                return ResourceManager.GetString("_t0130_zahlbetrag_ungueltig", resourceCulture);
            }
        }
        
        public static string _t0131_teilausgleich_buchen {
            get {
                return ResourceManager.GetString("_t0131_teilausgleich_buchen", resourceCulture);
            }
        }
        
        public static string _t0132_beleg_ist_kein_offener_posten {
            get {
                return ResourceManager.GetString("_t0132_beleg_ist_kein_offener_posten", resourceCulture);
            }
        }
        
        public static string _t0133_angabe_bank_nicht_vollstaendig {
            get {
                return ResourceManager.GetString("_t0133_angabe_bank_nicht_vollstaendig", resourceCulture);
            }
        }
        
        public static string _t0134_ze_art_ausgleich_gutschrift_betrag_negativ {
            get {
                return ResourceManager.GetString("_t0134_ze_art_ausgleich_gutschrift_betrag_negativ", resourceCulture);
            }
        }
        
        public static string _t0135_1_bei_angabe_ze_art_verrechnung {
            get {
                return ResourceManager.GetString("_t0135_1_bei_angabe_ze_art_verrechnung", resourceCulture);
            }
        }
        
        public static string _t0135_2_darf_kein_belegbetrag_angegeben_werden {
            get {
                return ResourceManager.GetString("_t0135_2_darf_kein_belegbetrag_angegeben_werden", resourceCulture);
            }
        }
        
        public static string _t0136_1_bei_angabe_dieser_ze_art_muss_der {
            get {
                return ResourceManager.GetString("_t0136_1_bei_angabe_dieser_ze_art_muss_der", resourceCulture);
            }
        }
        
        public static string _t0136_2_belegbetrag_positiv_sein {
            get {
                return ResourceManager.GetString("_t0136_2_belegbetrag_positiv_sein", resourceCulture);
            }
        }
        
        public static string _t0136_3_belegbetrag_negativ_sein {
            get {
                return ResourceManager.GetString("_t0136_3_belegbetrag_negativ_sein", resourceCulture);
            }
        }
        
        public static string _t0137_beleg_kann_nicht_gebucht_werden_waehrung {
            get {
                return ResourceManager.GetString("_t0137_beleg_kann_nicht_gebucht_werden_waehrung", resourceCulture);
            }
        }
        
        public static string _t0138_ausgleichsbetrag_in_ordnung {
            get {
                return ResourceManager.GetString("_t0138_ausgleichsbetrag_in_ordnung", resourceCulture);
            }
        }
        
        public static string _t0139_achtung_ek_geaendert {
            get {
                return ResourceManager.GetString("_t0139_achtung_ek_geaendert", resourceCulture);
            }
        }
        
        public static string _t0140_we_menge_groesser_bestellmenge {
            get {
                return ResourceManager.GetString("_t0140_we_menge_groesser_bestellmenge", resourceCulture);
            }
        }
    }
}
