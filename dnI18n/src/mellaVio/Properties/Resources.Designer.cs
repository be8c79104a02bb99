namespace mellaVio.Properties {
    public partial class Resources {
        
        public static string _t0141_menge_aller_positionen_muss_durch_menge {
            get {
                return ResourceManager.GetString("_t0141_menge_aller_positionen_muss_durch_menge", resourceCulture);
            }
        }
        
        public static string _t0142_nur_leistungen_vorhanden {
            get {
                return ResourceManager.GetString("_t0142_nur_leistungen_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0143_alle_komponten_zu_gruppe_bereits_gebucht {
            get {
                return ResourceManager.GetString("_t0143_alle_komponten_zu_gruppe_bereits_gebucht", resourceCulture);
            }
        }
        
        public static string _t0144_bestand_groesser_we_menge {
            get {
                return ResourceManager.GetString("_t0144_bestand_groesser_we_menge", resourceCulture);
            }
        }
        
        public static string _t0145_achtung_vk_unter_kalkkost {
            get {
                return ResourceManager.GetString("_t0145_achtung_vk_unter_kalkkost", resourceCulture);
            }
        }
        
        public static string _t0146_achtung_kalkkost {
            get {
                return ResourceManager.GetString("_t0146_achtung_kalkkost", resourceCulture);
            }
        }
        
        public static string _t0147_numerischer_ueberlauf {
            get {
                return ResourceManager.GetString("_t0147_numerischer_ueberlauf", resourceCulture);
            }
        }
        
        public static string _t0148_webestand_oder_bestand_zugelassen {
            get {
                return ResourceManager.GetString("_t0148_webestand_oder_bestand_zugelassen", resourceCulture);
            }
        }
        
        public static string _t0149_umbuchung_loeschen {
            get {
                return ResourceManager.GetString("_t0149_umbuchung_loeschen", resourceCulture);
            }
        }
        
        public static string _t0150_archivkennzeichen_setzen {
            get {
                return ResourceManager.GetString("_t0150_archivkennzeichen_setzen", resourceCulture);
            }
        }
        
        public static string _t0151_kein_ausreichender_webestand {
            get {
                return ResourceManager.GetString("_t0151_kein_ausreichender_webestand", resourceCulture);
            }
        }
        
        public static string _t0152_nicht_moeglich_status_n_fertig {
            get {
                return ResourceManager.GetString("_t0152_nicht_moeglich_status_n_fertig", resourceCulture);
            }
        }
        
        public static string _t0153_belege_loeschen {
            get {
                return ResourceManager.GetString("_t0153_belege_loeschen", resourceCulture);
            }
        }
        
        public static string _t0154_rechnung_erstellen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0154_rechnung_erstellen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0155_alle_belege_werden_loeschen_in_ordnung {
            get {
                return ResourceManager.GetString("_t0155_alle_belege_werden_loeschen_in_ordnung", resourceCulture);
            }
        }
        
        public static string _t0156_rechnung_mit_verschiedenen_waehrungen {
            get {
                return ResourceManager.GetString("_t0156_rechnung_mit_verschiedenen_waehrungen", resourceCulture);
            }
        }
        
        public static string _t0157_anzahl_positionen_mehr_999 {
            get {
                return ResourceManager.GetString("_t0157_anzahl_positionen_mehr_999", resourceCulture);
            }
        }
        
        public static string _t0158_kein_beleg_markiert {
            get {
                return ResourceManager.GetString("_t0158_kein_beleg_markiert", resourceCulture);
            }
        }
        
        public static string _t0159_rechnung_mit_verschiedenen_waehrung_einheiten {
            get {
                return ResourceManager.GetString("_t0159_rechnung_mit_verschiedenen_waehrung_einheiten", resourceCulture);
            }
        }
        
        public static string _t0160_rechnung_mit_verschiedenen_gara {
            get {
                return ResourceManager.GetString("_t0160_rechnung_mit_verschiedenen_gara", resourceCulture);
            }
        }
        
        public static string _t0161_kein_belegbetrag_betrag_nicht_aenderbar {
            get {
                return ResourceManager.GetString("_t0161_kein_belegbetrag_betrag_nicht_aenderbar", resourceCulture);
            }
        }
        
        public static string _t0162_beleg_mit_2_steuersaetzen {
            get {
                return ResourceManager.GetString("_t0162_beleg_mit_2_steuersaetzen", resourceCulture);
            }
        }
        
        public static string _t0163_position_in_bearbeitung_betrag_nicht_aenderbar {
            get {
                return ResourceManager.GetString("_t0163_position_in_bearbeitung_betrag_nicht_aenderbar", resourceCulture);
            }
        }
        
        public static string _t0164_keine_pos_gespeichert_betrag_nicht_aenderbar {
            get {
                return ResourceManager.GetString("_t0164_keine_pos_gespeichert_betrag_nicht_aenderbar", resourceCulture);
            }
        }
        
        public static string _t0166_rechnung_mit_verschiedenen_fakturierungsarten {
            get {
                return ResourceManager.GetString("_t0166_rechnung_mit_verschiedenen_fakturierungsarten", resourceCulture);
            }
        }
        
        public static string _t0167_archivierte_positionen_vorhanden {
            get {
                return ResourceManager.GetString("_t0167_archivierte_positionen_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0168_achtung_vk_unter_ek2 {
            get {
                return ResourceManager.GetString("_t0168_achtung_vk_unter_ek2", resourceCulture);
            }
        }
        
        public static string _t0169_achtung_vk_unter_kalkkost2 {
            get {
                return ResourceManager.GetString("_t0169_achtung_vk_unter_kalkkost2", resourceCulture);
            }
        }
        
        public static string _t0170_achtung_einkaufspreis2 {
            get {
                return ResourceManager.GetString("_t0170_achtung_einkaufspreis2", resourceCulture);
            }
        }
        
        public static string _t0171_achtung_kalkkost2 {
            get {
                return ResourceManager.GetString("_t0171_achtung_kalkkost2", resourceCulture);
            }
        }
        
        public static string _t0172_belastungsanzeige_erstellen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0172_belastungsanzeige_erstellen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0173_aenderung_der_kassenwaehrung_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0173_aenderung_der_kassenwaehrung_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0174_status_alternativ_aendern {
            get {
                return ResourceManager.GetString("_t0174_status_alternativ_aendern", resourceCulture);
            }
        }
        
        public static string _t0175_status_alternativ_aendern_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0175_status_alternativ_aendern_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0176_alternative_positionen_vorhanden {
            get {
                return ResourceManager.GetString("_t0176_alternative_positionen_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0177_mahnungen_stornieren {
            get {
                return ResourceManager.GetString("_t0177_mahnungen_stornieren", resourceCulture);
            }
        }
        
        public static string _t0178_abgebrochene_belegabwicklung {
            get {
                return ResourceManager.GetString("_t0178_abgebrochene_belegabwicklung", resourceCulture);
            }
        }
        
        public static string _t0179_mahnungen_senden {
            get {
                return ResourceManager.GetString("_t0179_mahnungen_senden", resourceCulture);
            }
        }
        
        public static string _t0180_nur_als_komponente_verwendbar {
            get {
                return ResourceManager.GetString("_t0180_nur_als_komponente_verwendbar", resourceCulture);
            }
        }
        
        public static string _t0181_keine_berechtigung_fuer_funktion {
            get {
                return ResourceManager.GetString("_t0181_keine_berechtigung_fuer_funktion", resourceCulture);
            }
        }
        
        public static string _t0182_1_windows_nt_authentifizierung {
            get {
                return ResourceManager.GetString("_t0182_1_windows_nt_authentifizierung", resourceCulture);
            }
        }
        
        public static string _t0182_2_regionale_einstellungen {
            get {
                return ResourceManager.GetString("_t0182_2_regionale_einstellungen", resourceCulture);
            }
        }
        
        public static string _t0182_fehler_beim_sql_zugriff {
            get {
                return ResourceManager.GetString("_t0182_fehler_beim_sql_zugriff", resourceCulture);
            }
        }
        
        public static string _t0183_bezugskosten_geaendert {
            get {
                return ResourceManager.GetString("_t0183_bezugskosten_geaendert", resourceCulture);
            }
        }
        
        public static string _t0183_datenbank_gesperrt {
            get {
                return ResourceManager.GetString("_t0183_datenbank_gesperrt", resourceCulture);
            }
        }
        
        public static string _t0184_daten_auslagern {
            get {
                return ResourceManager.GetString("_t0184_daten_auslagern", resourceCulture);
            }
        }
        
        public static string _t0184_mwst_passt_nicht_zum_land {
            get {
                return ResourceManager.GetString("_t0184_mwst_passt_nicht_zum_land", resourceCulture);
            }
        }
        
        public static string _t0184a_mwst_passt_nicht_zum_land {
            get {
                return ResourceManager.GetString("_t0184a_mwst_passt_nicht_zum_land", resourceCulture);
            }
        }
        
        public static string _t0185_daten_gespeichert {
            get {
                return ResourceManager.GetString("_t0185_daten_gespeichert", resourceCulture);
            }
        }
        
        public static string _t0186_stammdatenmanuellgesperrt {
            get {
                return ResourceManager.GetString("_t0186_stammdatenmanuellgesperrt", resourceCulture);
            }
        }
        
        public static string _t0187_warnungversandkosten0 {
            get {
                return ResourceManager.GetString("_t0187_warnungversandkosten0", resourceCulture);
            }
        }
        
        public static string _t0190_1_kein_ausreichender_repbestand {
            get {
                return ResourceManager.GetString("_t0190_1_kein_ausreichender_repbestand", resourceCulture);
            }
        }
        
        public static string _t0190_2_position {
            get {
                return ResourceManager.GetString("_t0190_2_position", resourceCulture);
            }
        }
        
        public static string _t0191_kunden_nr_ungueltig_kein_werkstattauftrag {
            get {
                return ResourceManager.GetString("_t0191_kunden_nr_ungueltig_kein_werkstattauftrag", resourceCulture);
            }
        }
        
        public static string _t0192_ruecksendung_aus_bestand_oder_reparaturbestand {
            get {
                return ResourceManager.GetString("_t0192_ruecksendung_aus_bestand_oder_reparaturbestand", resourceCulture);
            }
        }
        
        public static string _t0193_hinweis_sonderverkauf {
            get {
                return ResourceManager.GetString("_t0193_hinweis_sonderverkauf", resourceCulture);
            }
        }
        
        public static string _t0194_ruecksendung_aus_reparatur_oder_we_bestand {
            get {
                return ResourceManager.GetString("_t0194_ruecksendung_aus_reparatur_oder_we_bestand", resourceCulture);
            }
        }
        
        public static string _t0195_we_nummer_ungueltig_kein_we_bestand {
            get {
                return ResourceManager.GetString("_t0195_we_nummer_ungueltig_kein_we_bestand", resourceCulture);
            }
        }
        
        public static string _t0196_speichern_wiedeholen {
            get {
                return ResourceManager.GetString("_t0196_speichern_wiedeholen", resourceCulture);
            }
        }
        
        public static string _t0197_drucken_wiedeholen {
            get {
                return ResourceManager.GetString("_t0197_drucken_wiedeholen", resourceCulture);
            }
        }
        
        public static string _t0200_tausch_keine_aenderung {
            get {
                return ResourceManager.GetString("_t0200_tausch_keine_aenderung", resourceCulture);
            }
        }
        
        public static string _t0201_artikel_austauschen_in_reparaturbestand_buchen {
            get {
                return ResourceManager.GetString("_t0201_artikel_austauschen_in_reparaturbestand_buchen", resourceCulture);
            }
        }
        
        public static string _t0202_austausch_rueckgaengig_machen {
            get {
                return ResourceManager.GetString("_t0202_austausch_rueckgaengig_machen", resourceCulture);
            }
        }
        
        public static string _t0203_reparaturartikel_aendern_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0203_reparaturartikel_aendern_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0204_position_mit_status_produktion_no_aendern {
            get {
                return ResourceManager.GetString("_t0204_position_mit_status_produktion_no_aendern", resourceCulture);
            }
        }
        
        public static string _t0205_position_mit_status_produktion_no_loeschen {
            get {
                return ResourceManager.GetString("_t0205_position_mit_status_produktion_no_loeschen", resourceCulture);
            }
        }
        
        public static string _t0206_status_produktion_zuruecknehmen {
            get {
                return ResourceManager.GetString("_t0206_status_produktion_zuruecknehmen", resourceCulture);
            }
        }
        
        public static string _t0207_status_produktion_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0207_status_produktion_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0208_status_vorb_nicht_moeglich_sern_erfasst {
            get {
                return ResourceManager.GetString("_t0208_status_vorb_nicht_moeglich_sern_erfasst", resourceCulture);
            }
        }
        
        public static string _t0209_keine_statusaenderung_moeglich {
            get {
                return ResourceManager.GetString("_t0209_keine_statusaenderung_moeglich", resourceCulture);
            }
        }
        
        public static string _t0210_position_mit_we_no_loeschen {
            get {
                return ResourceManager.GetString("_t0210_position_mit_we_no_loeschen", resourceCulture);
            }
        }
        
        public static string _t0211_fremdartikel_ausgang_buchen {
            get {
                return ResourceManager.GetString("_t0211_fremdartikel_ausgang_buchen", resourceCulture);
            }
        }
        
        public static string _t0212_aendern_nicht_moeglich_sern_erfasst {
            get {
                return ResourceManager.GetString("_t0212_aendern_nicht_moeglich_sern_erfasst", resourceCulture);
            }
        }
        
        public static string _t0213_beleg_stornieren_nicht_moeglich_we_erfasst {
            get {
                return ResourceManager.GetString("_t0213_beleg_stornieren_nicht_moeglich_we_erfasst", resourceCulture);
            }
        }
        
        public static string _t0214_in_fremdartikel_ausgang_kopieren {
            get {
                return ResourceManager.GetString("_t0214_in_fremdartikel_ausgang_kopieren", resourceCulture);
            }
        }
        
        public static string _t0215_seriennummern_uebernehmen {
            get {
                return ResourceManager.GetString("_t0215_seriennummern_uebernehmen", resourceCulture);
            }
        }
        
        public static string _t0216_wartezeit_fuer_sqloperation_ueberschritten {
            get {
                return ResourceManager.GetString("_t0216_wartezeit_fuer_sqloperation_ueberschritten", resourceCulture);
            }
        }
        
        public static string _t0220_1_die_hoechste_laufende_nr_ist_vergeben {
            get {
                return ResourceManager.GetString("_t0220_1_die_hoechste_laufende_nr_ist_vergeben", resourceCulture);
            }
        }
        
        public static string _t0220_2_keine_speichern_moeglich {
            get {
                return ResourceManager.GetString("_t0220_2_keine_speichern_moeglich", resourceCulture);
            }
        }
        
        public static string _t0221_loeschen_nicht_moeglich_stammdaten_verwendet {
            get {
                return ResourceManager.GetString("_t0221_loeschen_nicht_moeglich_stammdaten_verwendet", resourceCulture);
            }
        }
        
        public static string _t0222 {
            get {
                return ResourceManager.GetString("_t0222", resourceCulture);
            }
        }
        
        public static string _t0222_adresse_uebernehmen {
            get {
                return ResourceManager.GetString("_t0222_adresse_uebernehmen", resourceCulture);
            }
        }
        
        public static string _t0223_adresse_ist_mehrfach_angegeben {
            get {
                return ResourceManager.GetString("_t0223_adresse_ist_mehrfach_angegeben", resourceCulture);
            }
        }
        
        public static string _t0224_hauptadresse_muss_ausgewaehlt_sein {
            get {
                return ResourceManager.GetString("_t0224_hauptadresse_muss_ausgewaehlt_sein", resourceCulture);
            }
        }
        
        public static string _t0225_hauptadresse_ist_mehrfach_ausgewaehlt {
            get {
                return ResourceManager.GetString("_t0225_hauptadresse_ist_mehrfach_ausgewaehlt", resourceCulture);
            }
        }
        
        public static string _t0226_protokoll_drucken {
            get {
                return ResourceManager.GetString("_t0226_protokoll_drucken", resourceCulture);
            }
        }
        
        public static string _t0230_keine_bank_zu_adresse {
            get {
                return ResourceManager.GetString("_t0230_keine_bank_zu_adresse", resourceCulture);
            }
        }
        
        public static string _t0240_ops_werden_aktualisiert {
            get {
                return ResourceManager.GetString("_t0240_ops_werden_aktualisiert", resourceCulture);
            }
        }
        
        public static string _t0241_schecks_nicht_gebucht {
            get {
                return ResourceManager.GetString("_t0241_schecks_nicht_gebucht", resourceCulture);
            }
        }
        
        public static string _t0242_1_markierte_zahlungen_buchen {
            get {
                return ResourceManager.GetString("_t0242_1_markierte_zahlungen_buchen", resourceCulture);
            }
        }
        
        public static string _t0242_alle_zahlungen_buchen {
            get {
                return ResourceManager.GetString("_t0242_alle_zahlungen_buchen", resourceCulture);
            }
        }
        
        public static string _t0243_beleg_druckstatus_zuruecksetzen {
            get {
                return ResourceManager.GetString("_t0243_beleg_druckstatus_zuruecksetzen", resourceCulture);
            }
        }
        
        public static string _t0243_gedruckten_beleg_stornieren {
            get {
                return ResourceManager.GetString("_t0243_gedruckten_beleg_stornieren", resourceCulture);
            }
        }
        
        public static string _t0244_1_sperren_nicht_moeglich_belege_gedruckt {
            get {
                return ResourceManager.GetString("_t0244_1_sperren_nicht_moeglich_belege_gedruckt", resourceCulture);
            }
        }
        
        public static string _t0244_sperren_nicht_moeglich_gedruckt {
            get {
                return ResourceManager.GetString("_t0244_sperren_nicht_moeglich_gedruckt", resourceCulture);
            }
        }
        
        public static string _t0245_2_belege_wurden_geaendert {
            get {
                return ResourceManager.GetString("_t0245_2_belege_wurden_geaendert", resourceCulture);
            }
        }
        
        public static string _t0245_beleg_wurde_geaendert {
            get {
                return ResourceManager.GetString("_t0245_beleg_wurde_geaendert", resourceCulture);
            }
        }
        
        public static string _t0250_differenz_rg {
            get {
                return ResourceManager.GetString("_t0250_differenz_rg", resourceCulture);
            }
        }
        
        public static string _t0251_ohne_angaben_zur_faelligkeit_kein_op {
            get {
                return ResourceManager.GetString("_t0251_ohne_angaben_zur_faelligkeit_kein_op", resourceCulture);
            }
        }
        
        public static string _t0255_gutschriftsdaten_eingeben {
            get {
                return ResourceManager.GetString("_t0255_gutschriftsdaten_eingeben", resourceCulture);
            }
        }
        
        public static string _t0256_rechnungsdaten_eingeben {
            get {
                return ResourceManager.GetString("_t0256_rechnungsdaten_eingeben", resourceCulture);
            }
        }
        
        public static string _t0260_keine_eintraege_zu_werbe_marketing_vorhanden {
            get {
                return ResourceManager.GetString("_t0260_keine_eintraege_zu_werbe_marketing_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0270_auftragsbestaetigung_restpositionen {
            get {
                return ResourceManager.GetString("_t0270_auftragsbestaetigung_restpositionen", resourceCulture);
            }
        }
        
        public static string _t0280_1_kein_dokument_vorhanden {
            get {
                return ResourceManager.GetString("_t0280_1_kein_dokument_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0280_2_kein_dokument_vorhanden {
            get {
                return ResourceManager.GetString("_t0280_2_kein_dokument_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0285_eintraege_vorhanden {
            get {
                return ResourceManager.GetString("_t0285_eintraege_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0286_ordner_loeschen {
            get {
                return ResourceManager.GetString("_t0286_ordner_loeschen", resourceCulture);
            }
        }
        
        public static string _t0286_ordnungsbegriff_geloescht {
            get {
                return ResourceManager.GetString("_t0286_ordnungsbegriff_geloescht", resourceCulture);
            }
        }
        
        public static string _t0300_lieferant_bereits_in_bearbeitung {
            get {
                return ResourceManager.GetString("_t0300_lieferant_bereits_in_bearbeitung", resourceCulture);
            }
        }
        
        public static string _t0301_bestellnr_ist_anderen_lief_zugeordnet {
            get {
                return ResourceManager.GetString("_t0301_bestellnr_ist_anderen_lief_zugeordnet", resourceCulture);
            }
        }
        
        public static string _t0302_speicher_sernr_nicht_möglich {
            get {
                return ResourceManager.GetString("_t0302_speicher_sernr_nicht_möglich", resourceCulture);
            }
        }
        
        public static string _t0303_sernr_speichern {
            get {
                return ResourceManager.GetString("_t0303_sernr_speichern", resourceCulture);
            }
        }
        
        public static string _t0304_keine_positionen_vorhanden {
            get {
                return ResourceManager.GetString("_t0304_keine_positionen_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0305_anzahl_leer {
            get {
                return ResourceManager.GetString("_t0305_anzahl_leer", resourceCulture);
            }
        }
        
        public static string _t0306_chargedoppelt {
            get {
                return ResourceManager.GetString("_t0306_chargedoppelt", resourceCulture);
            }
        }
        
        public static string _t0306_zweimal {
            get {
                return ResourceManager.GetString("_t0306_zweimal", resourceCulture);
            }
        }
        
        public static string _t0307_sernr_leer {
            get {
                return ResourceManager.GetString("_t0307_sernr_leer", resourceCulture);
            }
        }
        
        public static string _t0308_anzahl_gross {
            get {
                return ResourceManager.GetString("_t0308_anzahl_gross", resourceCulture);
            }
        }
        
        public static string _t0309_laufnr_leer {
            get {
                return ResourceManager.GetString("_t0309_laufnr_leer", resourceCulture);
            }
        }
        
        public static string _t0310_laufnr_leer1 {
            get {
                return ResourceManager.GetString("_t0310_laufnr_leer1", resourceCulture);
            }
        }
        
        public static string _t0311_laufnr_keinen_platz {
            get {
                return ResourceManager.GetString("_t0311_laufnr_keinen_platz", resourceCulture);
            }
        }
        
        public static string _t0312_pos_schon_erfassen {
            get {
                return ResourceManager.GetString("_t0312_pos_schon_erfassen", resourceCulture);
            }
        }
        
        public static string _t0313_sernr_abbrechen {
            get {
                return ResourceManager.GetString("_t0313_sernr_abbrechen", resourceCulture);
            }
        }
        
        public static string _t0314_belegnr_ist_anderen_lief_zugeordnet {
            get {
                return ResourceManager.GetString("_t0314_belegnr_ist_anderen_lief_zugeordnet", resourceCulture);
            }
        }
        
        public static string _t0315_1_sernr_suchen {
            get {
                return ResourceManager.GetString("_t0315_1_sernr_suchen", resourceCulture);
            }
        }
        
        public static string _t0315_2_in_ordnung {
            get {
                return ResourceManager.GetString("_t0315_2_in_ordnung", resourceCulture);
            }
        }
        
        public static string _t0315_3_seriennummer {
            get {
                return ResourceManager.GetString("_t0315_3_seriennummer", resourceCulture);
            }
        }
        
        public static string _t0315_4_beim_eingang_nicht_erfasst {
            get {
                return ResourceManager.GetString("_t0315_4_beim_eingang_nicht_erfasst", resourceCulture);
            }
        }
        
        public static string _t0315_keine_sernr_eingang {
            get {
                return ResourceManager.GetString("_t0315_keine_sernr_eingang", resourceCulture);
            }
        }
        
        public static string _t0316_sernr_aus_erfasst {
            get {
                return ResourceManager.GetString("_t0316_sernr_aus_erfasst", resourceCulture);
            }
        }
        
        public static string _t0317_menge_minus {
            get {
                return ResourceManager.GetString("_t0317_menge_minus", resourceCulture);
            }
        }
        
        public static string _t0318_artnr_und_menge_nicht_in_pos {
            get {
                return ResourceManager.GetString("_t0318_artnr_und_menge_nicht_in_pos", resourceCulture);
            }
        }
        
        public static string _t0319_sernr_ein_erfasst {
            get {
                return ResourceManager.GetString("_t0319_sernr_ein_erfasst", resourceCulture);
            }
        }
        
        public static string _t0320_beleg_kein_wm {
            get {
                return ResourceManager.GetString("_t0320_beleg_kein_wm", resourceCulture);
            }
        }
        
        public static string _t0321_wermon_speichern {
            get {
                return ResourceManager.GetString("_t0321_wermon_speichern", resourceCulture);
            }
        }
        
        public static string _t0322_montiert_und_bearbnr_leer {
            get {
                return ResourceManager.GetString("_t0322_montiert_und_bearbnr_leer", resourceCulture);
            }
        }
        
        public static string _t0323_getestet_und_bearbnr_leer {
            get {
                return ResourceManager.GetString("_t0323_getestet_und_bearbnr_leer", resourceCulture);
            }
        }
        
        public static string _t0324_wermon_status_zurueck {
            get {
                return ResourceManager.GetString("_t0324_wermon_status_zurueck", resourceCulture);
            }
        }
        
        public static string _t0325_kass_beleg_erfasst {
            get {
                return ResourceManager.GetString("_t0325_kass_beleg_erfasst", resourceCulture);
            }
        }
        
        public static string _t0326_kass_diff {
            get {
                return ResourceManager.GetString("_t0326_kass_diff", resourceCulture);
            }
        }
        
        public static string _t0327_datei_ueberschreiben {
            get {
                return ResourceManager.GetString("_t0327_datei_ueberschreiben", resourceCulture);
            }
        }
        
        public static string _t0328_fax_anzahl_zugross {
            get {
                return ResourceManager.GetString("_t0328_fax_anzahl_zugross", resourceCulture);
            }
        }
        
        public static string _t0329_word_schliessen {
            get {
                return ResourceManager.GetString("_t0329_word_schliessen", resourceCulture);
            }
        }
        
        public static string _t0330_fax_gespeichert {
            get {
                return ResourceManager.GetString("_t0330_fax_gespeichert", resourceCulture);
            }
        }
        
        public static string _t0331_op_kennzeichen_loeschen {
            get {
                return ResourceManager.GetString("_t0331_op_kennzeichen_loeschen", resourceCulture);
            }
        }
        
        public static string _t0332_funktion_durchgefuehrt {
            get {
                return ResourceManager.GetString("_t0332_funktion_durchgefuehrt", resourceCulture);
            }
        }
        
        public static string _t0333_artikel_erfasst {
            get {
                return ResourceManager.GetString("_t0333_artikel_erfasst", resourceCulture);
            }
        }
        
        public static string _t0333a_positionen_zusammenfassen {
            get {
                return ResourceManager.GetString("_t0333a_positionen_zusammenfassen", resourceCulture);
            }
        }
        
        public static string _t0333b_neue_position_preisuebernehmen {
            get {
                return ResourceManager.GetString("_t0333b_neue_position_preisuebernehmen", resourceCulture);
            }
        }
        
        public static string _t0333c_neue_position_preisnormal {
            get {
                return ResourceManager.GetString("_t0333c_neue_position_preisnormal", resourceCulture);
            }
        }
        
        public static string _t0334_inventur_uebernommen {
            get {
                return ResourceManager.GetString("_t0334_inventur_uebernommen", resourceCulture);
            }
        }
        
        public static string _t0335_keine_inventur {
            get {
                return ResourceManager.GetString("_t0335_keine_inventur", resourceCulture);
            }
        }
        
        public static string _t0336_reparatur_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0336_reparatur_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0337_status_reparatur_setzen {
            get {
                return ResourceManager.GetString("_t0337_status_reparatur_setzen", resourceCulture);
            }
        }
        
        public static string _t0338_seriennummer_stornieren {
            get {
                return ResourceManager.GetString("_t0338_seriennummer_stornieren", resourceCulture);
            }
        }
        
        public static string _t0339_inventur_beendet {
            get {
                return ResourceManager.GetString("_t0339_inventur_beendet", resourceCulture);
            }
        }
        
        public static string _t0340_storno_rueckgaengig {
            get {
                return ResourceManager.GetString("_t0340_storno_rueckgaengig", resourceCulture);
            }
        }
        
        public static string _t0341_sera_speichern_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0341_sera_speichern_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0342_ser_beleg_storniert {
            get {
                return ResourceManager.GetString("_t0342_ser_beleg_storniert", resourceCulture);
            }
        }
        
        public static string _t0343_eigenvb_loeschen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0343_eigenvb_loeschen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0344_ser_position_gehoeren_kunden {
            get {
                return ResourceManager.GetString("_t0344_ser_position_gehoeren_kunden", resourceCulture);
            }
        }
        
        public static string _t0345_drucken_2_listen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0345_drucken_2_listen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0346_datum_bereits_vorhanden {
            get {
                return ResourceManager.GetString("_t0346_datum_bereits_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0347_fehler_in_winword {
            get {
                return ResourceManager.GetString("_t0347_fehler_in_winword", resourceCulture);
            }
        }
        
        public static string _t0347a_ungueltiges_dateiformat {
            get {
                return ResourceManager.GetString("_t0347a_ungueltiges_dateiformat", resourceCulture);
            }
        }
        
        public static string _t0348_alle_etiketten_drucken {
            get {
                return ResourceManager.GetString("_t0348_alle_etiketten_drucken", resourceCulture);
            }
        }
        
        public static string _t0349_exportdatei_vorhanden {
            get {
                return ResourceManager.GetString("_t0349_exportdatei_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0350_vertretung_loeschen {
            get {
                return ResourceManager.GetString("_t0350_vertretung_loeschen", resourceCulture);
            }
        }
        
        public static string _t0351_betrag_in_kasse_buchen {
            get {
                return ResourceManager.GetString("_t0351_betrag_in_kasse_buchen", resourceCulture);
            }
        }
        
        public static string _t0352_interessenten_in_kunden_umwandeln {
            get {
                return ResourceManager.GetString("_t0352_interessenten_in_kunden_umwandeln", resourceCulture);
            }
        }
        
        public static string _t0353_kein_programm_viewer {
            get {
                return ResourceManager.GetString("_t0353_kein_programm_viewer", resourceCulture);
            }
        }
        
        public static string _t0354_dokument_bereits_vorhanden {
            get {
                return ResourceManager.GetString("_t0354_dokument_bereits_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0355_zuordnung_kunde_beleg_ungueltig {
            get {
                return ResourceManager.GetString("_t0355_zuordnung_kunde_beleg_ungueltig", resourceCulture);
            }
        }
        
        public static string _t0356_zuordnung_lieferant_beleg_ungueltig {
            get {
                return ResourceManager.GetString("_t0356_zuordnung_lieferant_beleg_ungueltig", resourceCulture);
            }
        }
    }
}
