namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _t0694_2_posundsn_loeschen {
            get {
                return ResourceManager.GetString("_t0694_2_posundsn_loeschen", resourceCulture);
            }
        }
        
        public static string _t0694_sern_erfasst {
            get {
                return ResourceManager.GetString("_t0694_sern_erfasst", resourceCulture);
            }
        }

        public static string _t0695_markierte_schecks_drucken {
            get {
                return ResourceManager.GetString("_t0695_markierte_schecks_drucken", resourceCulture);
            }
        }
        
        public static string _t0696_aendern_nicht_moeglich_belege_in_fremdwaehrung {
            get {
                return ResourceManager.GetString("_t0696_aendern_nicht_moeglich_belege_in_fremdwaehrung", resourceCulture);
            }
        }
        
        public static string _t0697_aendern_nicht_moeglich_beleg_in_fremdwaehrung {
            get {
                return ResourceManager.GetString("_t0697_aendern_nicht_moeglich_beleg_in_fremdwaehrung", resourceCulture);
            }
        }
        
        public static string _t0698_aendern_nicht_moeglich_belege_gedruckt {
            get {
                return ResourceManager.GetString("_t0698_aendern_nicht_moeglich_belege_gedruckt", resourceCulture);
            }
        }
        
        public static string _t0699_aendern_nicht_moeglich_beleg_gedruckt {
            get {
                return ResourceManager.GetString("_t0699_aendern_nicht_moeglich_beleg_gedruckt", resourceCulture);
            }
        }
        
        public static string _t0700_aendern_nicht_moeglich_belege_gesperrt {
            get {
                return ResourceManager.GetString("_t0700_aendern_nicht_moeglich_belege_gesperrt", resourceCulture);
            }
        }
        
        public static string _t0700_summe_prozentsaetze_ergibt_nicht_100 {
            get {
                return ResourceManager.GetString("_t0700_summe_prozentsaetze_ergibt_nicht_100", resourceCulture);
            }
        }
        
        public static string _t0701_aendern_nicht_moeglich_beleg_gesperrt {
            get {
                return ResourceManager.GetString("_t0701_aendern_nicht_moeglich_beleg_gesperrt", resourceCulture);
            }
        }
        
        public static string _t0701_nummer_oder_hersteller_oder_g_bereich {
            get {
                return ResourceManager.GetString("_t0701_nummer_oder_hersteller_oder_g_bereich", resourceCulture);
            }
        }
        
        public static string _t0702_betrag_oder_prozentsatz {
            get {
                return ResourceManager.GetString("_t0702_betrag_oder_prozentsatz", resourceCulture);
            }
        }
        
        public static string _t0702_markierte_ueberweis_drucken {
            get {
                return ResourceManager.GetString("_t0702_markierte_ueberweis_drucken", resourceCulture);
            }
        }
        
        public static string _t0703_1_exportieren {
            get {
                return ResourceManager.GetString("_t0703_1_exportieren", resourceCulture);
            }
        }
        
        public static string _t0703_1_prov_nicht_ok {
            get {
                return ResourceManager.GetString("_t0703_1_prov_nicht_ok", resourceCulture);
            }
        }
        
        public static string _t0703_2_prov_nicht_ok {
            get {
                return ResourceManager.GetString("_t0703_2_prov_nicht_ok", resourceCulture);
            }
        }
        
        public static string _t0703_a_provisionsbetrag_fehlt {
            get {
                return ResourceManager.GetString("_t0703_a_provisionsbetrag_fehlt", resourceCulture);
            }
        }
        
        public static string _t0703_b_proz_nicht_100 {
            get {
                return ResourceManager.GetString("_t0703_b_proz_nicht_100", resourceCulture);
            }
        }
        
        public static string _t0703_c_kein_ziel {
            get {
                return ResourceManager.GetString("_t0703_c_kein_ziel", resourceCulture);
            }
        }
        
        public static string _t0703_d_zeitraeume_passen_nicht {
            get {
                return ResourceManager.GetString("_t0703_d_zeitraeume_passen_nicht", resourceCulture);
            }
        }
        
        public static string _t0703_e_kein_prozentsatz_zum_zielrohertrag {
            get {
                return ResourceManager.GetString("_t0703_e_kein_prozentsatz_zum_zielrohertrag", resourceCulture);
            }
        }
        
        public static string _t0703_importschema {
            get {
                return ResourceManager.GetString("_t0703_importschema", resourceCulture);
            }
        }
        
        public static string _t0704_identische_liste_erneut_anzeigen {
            get {
                return ResourceManager.GetString("_t0704_identische_liste_erneut_anzeigen", resourceCulture);
            }
        }
        
        public static string _t0704_importschema_importieren {
            get {
                return ResourceManager.GetString("_t0704_importschema_importieren", resourceCulture);
            }
        }
        
        public static string _t0705_angaben_zu_prozentknick_unvollstaendig {
            get {
                return ResourceManager.GetString("_t0705_angaben_zu_prozentknick_unvollstaendig", resourceCulture);
            }
        }
        
        public static string _t0705_shema_importiert {
            get {
                return ResourceManager.GetString("_t0705_shema_importiert", resourceCulture);
            }
        }
        
        public static string _t0706_keine_daten_importiert {
            get {
                return ResourceManager.GetString("_t0706_keine_daten_importiert", resourceCulture);
            }
        }
        
        public static string _t0707_liefertermininfosenden {
            get {
                return ResourceManager.GetString("_t0707_liefertermininfosenden", resourceCulture);
            }
        }
        
        public static string _t0708_montageinfosenden {
            get {
                return ResourceManager.GetString("_t0708_montageinfosenden", resourceCulture);
            }
        }
        
        public static string _t0709_dummy_positionen_vorhanden {
            get {
                return ResourceManager.GetString("_t0709_dummy_positionen_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0710_keine_eingabe {
            get {
                return ResourceManager.GetString("_t0710_keine_eingabe", resourceCulture);
            }
        }
        
        public static string _t0711_auswertung_belegtyp_nr_fehlen {
            get {
                return ResourceManager.GetString("_t0711_auswertung_belegtyp_nr_fehlen", resourceCulture);
            }
        }
        
        public static string _t0712_2_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0712_2_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0712_automatische_pflichtfeldpruefung {
            get {
                return ResourceManager.GetString("_t0712_automatische_pflichtfeldpruefung", resourceCulture);
            }
        }
        
        public static string _t0713_angebote_markierte_kunden {
            get {
                return ResourceManager.GetString("_t0713_angebote_markierte_kunden", resourceCulture);
            }
        }
        
        public static string _t0714_komponente_loeschen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0714_komponente_loeschen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0715_nicht_als_komponente {
            get {
                return ResourceManager.GetString("_t0715_nicht_als_komponente", resourceCulture);
            }
        }
        
        public static string _t0716_bestellung_oder_lieferung {
            get {
                return ResourceManager.GetString("_t0716_bestellung_oder_lieferung", resourceCulture);
            }
        }
        
        public static string _t0717_nur_bis_menge_xxx_umbuchbar {
            get {
                return ResourceManager.GetString("_t0717_nur_bis_menge_xxx_umbuchbar", resourceCulture);
            }
        }
        
        public static string _t0718_wiedervorlagengespeichert {
            get {
                return ResourceManager.GetString("_t0718_wiedervorlagengespeichert", resourceCulture);
            }
        }
        
        public static string _t0719_2_anzahlwvorprotagueberschritten {
            get {
                return ResourceManager.GetString("_t0719_2_anzahlwvorprotagueberschritten", resourceCulture);
            }
        }
        
        public static string _t0719_anzahlwvorprotagueberschritten {
            get {
                return ResourceManager.GetString("_t0719_anzahlwvorprotagueberschritten", resourceCulture);
            }
        }
        
        public static string _t0720_nur_erloeskonten_fuer_gruppen_leistungen {
            get {
                return ResourceManager.GetString("_t0720_nur_erloeskonten_fuer_gruppen_leistungen", resourceCulture);
            }
        }
        
        public static string _t0721_zahlbetrag_komplett_zugeordnet {
            get {
                return ResourceManager.GetString("_t0721_zahlbetrag_komplett_zugeordnet", resourceCulture);
            }
        }
        
        public static string _t0722_beleg_bereits_zugeordnet {
            get {
                return ResourceManager.GetString("_t0722_beleg_bereits_zugeordnet", resourceCulture);
            }
        }
        
        public static string _t0723_neue_nummer_waehlen {
            get {
                return ResourceManager.GetString("_t0723_neue_nummer_waehlen", resourceCulture);
            }
        }
        
        public static string _t0724_eintrag_deaktivieren {
            get {
                return ResourceManager.GetString("_t0724_eintrag_deaktivieren", resourceCulture);
            }
        }
        
        public static string _t0725_eintrag_aktivieren {
            get {
                return ResourceManager.GetString("_t0725_eintrag_aktivieren", resourceCulture);
            }
        }
        
        public static string _t0726_nurmitkomplettenzubehoereinsenden {
            get {
                return ResourceManager.GetString("_t0726_nurmitkomplettenzubehoereinsenden", resourceCulture);
            }
        }
        
        public static string _t0727_mengeausgeschoepft {
            get {
                return ResourceManager.GetString("_t0727_mengeausgeschoepft", resourceCulture);
            }
        }
        
        public static string _t0728_gruppe_demontieren {
            get {
                return ResourceManager.GetString("_t0728_gruppe_demontieren", resourceCulture);
            }
        }
        
        public static string _t0729_belege_neu_berechnen {
            get {
                return ResourceManager.GetString("_t0729_belege_neu_berechnen", resourceCulture);
            }
        }
        
        public static string _t0730_achtung_mwst_geaendert {
            get {
                return ResourceManager.GetString("_t0730_achtung_mwst_geaendert", resourceCulture);
            }
        }
        
        public static string _t0731_kassenbelege_mit_faelligkeit {
            get {
                return ResourceManager.GetString("_t0731_kassenbelege_mit_faelligkeit", resourceCulture);
            }
        }
        
        public static string _t0732_auswertung_nr_fehlt {
            get {
                return ResourceManager.GetString("_t0732_auswertung_nr_fehlt", resourceCulture);
            }
        }
        
        public static string _t0733_aufgeloeste_nach_nls_kopieren {
            get {
                return ResourceManager.GetString("_t0733_aufgeloeste_nach_nls_kopieren", resourceCulture);
            }
        }
        
        public static string _t0734_rechnung_mit_verschiedenen_mwst {
            get {
                return ResourceManager.GetString("_t0734_rechnung_mit_verschiedenen_mwst", resourceCulture);
            }
        }
        
        public static string _t0735_fehler_in_schnittstelle {
            get {
                return ResourceManager.GetString("_t0735_fehler_in_schnittstelle", resourceCulture);
            }
        }
        
        public static string _t0736_zuordnungzumnichtexistierendenfeld {
            get {
                return ResourceManager.GetString("_t0736_zuordnungzumnichtexistierendenfeld", resourceCulture);
            }
        }
        
        public static string _t0737_keineanflagerberechtigung {
            get {
                return ResourceManager.GetString("_t0737_keineanflagerberechtigung", resourceCulture);
            }
        }
        
        public static string _t0738_eintragalsartikelvorhandenuebernehmen {
            get {
                return ResourceManager.GetString("_t0738_eintragalsartikelvorhandenuebernehmen", resourceCulture);
            }
        }
        
        public static string _t0739_wiedervorlageerstellen {
            get {
                return ResourceManager.GetString("_t0739_wiedervorlageerstellen", resourceCulture);
            }
        }
        
        public static string _t0740_positionenaufstatusvorbestelltsetzen {
            get {
                return ResourceManager.GetString("_t0740_positionenaufstatusvorbestelltsetzen", resourceCulture);
            }
        }
        
        public static string _t0741_untergruppe_beginnen {
            get {
                return ResourceManager.GetString("_t0741_untergruppe_beginnen", resourceCulture);
            }
        }
        
        public static string _t0741keinetestberechnung {
            get {
                return ResourceManager.GetString("_t0741keinetestberechnung", resourceCulture);
            }
        }
        
        public static string _t0742_untergruppe_erweitern {
            get {
                return ResourceManager.GetString("_t0742_untergruppe_erweitern", resourceCulture);
            }
        }
        
        public static string _t0742testberechnung_falsch_weieter {
            get {
                return ResourceManager.GetString("_t0742testberechnung_falsch_weieter", resourceCulture);
            }
        }
        
        public static string _t0743_alle_lastschriften_drucken {
            get {
                return ResourceManager.GetString("_t0743_alle_lastschriften_drucken", resourceCulture);
            }
        }
        
        public static string _t0743_untergruppenkz_loeschen {
            get {
                return ResourceManager.GetString("_t0743_untergruppenkz_loeschen", resourceCulture);
            }
        }
        
        public static string _t0744_etiketten_speichern {
            get {
                return ResourceManager.GetString("_t0744_etiketten_speichern", resourceCulture);
            }
        }
        
        public static string _t0745_1_kartenangaben_fehlen {
            get {
                return ResourceManager.GetString("_t0745_1_kartenangaben_fehlen", resourceCulture);
            }
        }
        
        public static string _t0745_2_iso_code_waehrung_fehlt {
            get {
                return ResourceManager.GetString("_t0745_2_iso_code_waehrung_fehlt", resourceCulture);
            }
        }
        
        public static string _t0745_gezahlterbetraggroesseranzahlung {
            get {
                return ResourceManager.GetString("_t0745_gezahlterbetraggroesseranzahlung", resourceCulture);
            }
        }
        
        public static string _t0745_nicht_alle_belege {
            get {
                return ResourceManager.GetString("_t0745_nicht_alle_belege", resourceCulture);
            }
        }
        
        public static string _t0746_computernameungueltig {
            get {
                return ResourceManager.GetString("_t0746_computernameungueltig", resourceCulture);
            }
        }
        
        public static string _t0747_herstellernrbereitsvorhanden_speichern {
            get {
                return ResourceManager.GetString("_t0747_herstellernrbereitsvorhanden_speichern", resourceCulture);
            }
        }
        
        public static string _t0748_herstellernrbereitsvorhanden_kopieren {
            get {
                return ResourceManager.GetString("_t0748_herstellernrbereitsvorhanden_kopieren", resourceCulture);
            }
        }
        
        public static string _t0749_1_storno_kommt_nicht_nach_finance {
            get {
                return ResourceManager.GetString("_t0749_1_storno_kommt_nicht_nach_finance", resourceCulture);
            }
        }
        
        public static string _t0749_2_in_finance_stornieren {
            get {
                return ResourceManager.GetString("_t0749_2_in_finance_stornieren", resourceCulture);
            }
        }
        
        public static string _t0749_3_weiter {
            get {
                return ResourceManager.GetString("_t0749_3_weiter", resourceCulture);
            }
        }
        
        public static string _t0749_zahlung_aus_finance {
            get {
                return ResourceManager.GetString("_t0749_zahlung_aus_finance", resourceCulture);
            }
        }
        
        public static string _t0750_1_betrag_groesser_zugeord_betrag {
            get {
                return ResourceManager.GetString("_t0750_1_betrag_groesser_zugeord_betrag", resourceCulture);
            }
        }
        
        public static string _t0750_2_betrag_groesser_zugeord_betrag {
            get {
                return ResourceManager.GetString("_t0750_2_betrag_groesser_zugeord_betrag", resourceCulture);
            }
        }
        
        public static string _t0750_3_zeilen {
            get {
                return ResourceManager.GetString("_t0750_3_zeilen", resourceCulture);
            }
        }
        
        public static string _t0750_4_pruefung_fortsetzen {
            get {
                return ResourceManager.GetString("_t0750_4_pruefung_fortsetzen", resourceCulture);
            }
        }
        
        public static string _t0750_5_zuordnung_automatisch_korrigieren {
            get {
                return ResourceManager.GetString("_t0750_5_zuordnung_automatisch_korrigieren", resourceCulture);
            }
        }
        
        public static string _t0750_mehrfache_belegzuordnung {
            get {
                return ResourceManager.GetString("_t0750_mehrfache_belegzuordnung", resourceCulture);
            }
        }
        
        public static string _t0751_1_zuordnung_loeschen {
            get {
                return ResourceManager.GetString("_t0751_1_zuordnung_loeschen", resourceCulture);
            }
        }
        
        public static string _t0751_2_zuordnung_erneut_ausfuehren {
            get {
                return ResourceManager.GetString("_t0751_2_zuordnung_erneut_ausfuehren", resourceCulture);
            }
        }
        
        public static string _t0751_keine_eindeutige_ratenzuordnung {
            get {
                return ResourceManager.GetString("_t0751_keine_eindeutige_ratenzuordnung", resourceCulture);
            }
        }
        
        public static string _t0752_keine_zahlungen_gebucht {
            get {
                return ResourceManager.GetString("_t0752_keine_zahlungen_gebucht", resourceCulture);
            }
        }
        
        public static string _t0753_ausgabe_ifn_separat {
            get {
                return ResourceManager.GetString("_t0753_ausgabe_ifn_separat", resourceCulture);
            }
        }
        
        public static string _t0754_uebermittlung_sperren {
            get {
                return ResourceManager.GetString("_t0754_uebermittlung_sperren", resourceCulture);
            }
        }
        
        public static string _t0755_sperre_deaktivieren {
            get {
                return ResourceManager.GetString("_t0755_sperre_deaktivieren", resourceCulture);
            }
        }
        
        public static string _t0756_anrufe_loeschen {
            get {
                return ResourceManager.GetString("_t0756_anrufe_loeschen", resourceCulture);
            }
        }
        
        public static string _t0757_minrohertrag_unterschritten {
            get {
                return ResourceManager.GetString("_t0757_minrohertrag_unterschritten", resourceCulture);
            }
        }
        
        public static string _t0758_markierte_positionen_loeschen {
            get {
                return ResourceManager.GetString("_t0758_markierte_positionen_loeschen", resourceCulture);
            }
        }
        
        public static string _t0759_markierte_eintraege_erledigen {
            get {
                return ResourceManager.GetString("_t0759_markierte_eintraege_erledigen", resourceCulture);
            }
        }
        
        public static string _t0760_nur_ein_filter_externe_liste {
            get {
                return ResourceManager.GetString("_t0760_nur_ein_filter_externe_liste", resourceCulture);
            }
        }
        
        public static string _t0761_artikelistarchiviert {
            get {
                return ResourceManager.GetString("_t0761_artikelistarchiviert", resourceCulture);
            }
        }
        
        public static string _t0762_positionenauszwablageeinfuegen {
            get {
                return ResourceManager.GetString("_t0762_positionenauszwablageeinfuegen", resourceCulture);
            }
        }
        
        public static string _t0763_2_umlagerungsreferenz_entfernen {
            get {
                return ResourceManager.GetString("_t0763_2_umlagerungsreferenz_entfernen", resourceCulture);
            }
        }
        
        public static string _t0763_artikelumgelagert {
            get {
                return ResourceManager.GetString("_t0763_artikelumgelagert", resourceCulture);
            }
        }
        
        public static string _t0764_nicht_komplett_markierte_gruppe {
            get {
                return ResourceManager.GetString("_t0764_nicht_komplett_markierte_gruppe", resourceCulture);
            }
        }
        
        public static string _t0765_tmpverzeichnis_voll {
            get {
                return ResourceManager.GetString("_t0765_tmpverzeichnis_voll", resourceCulture);
            }
        }
        
        public static string _t0766_fehlendeshauptlagerap {
            get {
                return ResourceManager.GetString("_t0766_fehlendeshauptlagerap", resourceCulture);
            }
        }
        
        public static string _t0800_ups_betrag_gross {
            get {
                return ResourceManager.GetString("_t0800_ups_betrag_gross", resourceCulture);
            }
        }
        
        public static string _t0801_ups_keine_zone {
            get {
                return ResourceManager.GetString("_t0801_ups_keine_zone", resourceCulture);
            }
        }
        
        public static string _t0802_ups_wert_gross {
            get {
                return ResourceManager.GetString("_t0802_ups_wert_gross", resourceCulture);
            }
        }
        
        public static string _t0803_ups_gewicht_gross {
            get {
                return ResourceManager.GetString("_t0803_ups_gewicht_gross", resourceCulture);
            }
        }
        
        public static string _t0804_ups_speichern {
            get {
                return ResourceManager.GetString("_t0804_ups_speichern", resourceCulture);
            }
        }
        
        public static string _t0805_ups_sendtarif_besser {
            get {
                return ResourceManager.GetString("_t0805_ups_sendtarif_besser", resourceCulture);
            }
        }
        
        public static string _t0806_ups_paketnr_leer {
            get {
                return ResourceManager.GetString("_t0806_ups_paketnr_leer", resourceCulture);
            }
        }
        
        public static string _t0807_ups_betrag_zugross {
            get {
                return ResourceManager.GetString("_t0807_ups_betrag_zugross", resourceCulture);
            }
        }
        
        public static string _t0808_ups_alle_pakete_eingeliefert {
            get {
                return ResourceManager.GetString("_t0808_ups_alle_pakete_eingeliefert", resourceCulture);
            }
        }
        
        public static string _t0809_ups_storno_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0809_ups_storno_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0810_ups_sendung_stornieren {
            get {
                return ResourceManager.GetString("_t0810_ups_sendung_stornieren", resourceCulture);
            }
        }
        
        public static string _t0811_ups_storno_zurueck {
            get {
                return ResourceManager.GetString("_t0811_ups_storno_zurueck", resourceCulture);
            }
        }
        
        public static string _t0812_paketnr_gespeichert {
            get {
                return ResourceManager.GetString("_t0812_paketnr_gespeichert", resourceCulture);
            }
        }
        
        public static string _t0813_voreinstellungen_aktualisieren {
            get {
                return ResourceManager.GetString("_t0813_voreinstellungen_aktualisieren", resourceCulture);
            }
        }
        
        public static string _t0814_serviceart_im_land_unmoeglich {
            get {
                return ResourceManager.GetString("_t0814_serviceart_im_land_unmoeglich", resourceCulture);
            }
        }
        
        public static string _t0815_paket_nr_ungueltig {
            get {
                return ResourceManager.GetString("_t0815_paket_nr_ungueltig", resourceCulture);
            }
        }
        
        public static string _t0816_1_aktuelle_niederlassungen_löschen {
            get {
                return ResourceManager.GetString("_t0816_1_aktuelle_niederlassungen_löschen", resourceCulture);
            }
        }
        
        public static string _t0816_2_und_neu_erstellen {
            get {
                return ResourceManager.GetString("_t0816_2_und_neu_erstellen", resourceCulture);
            }
        }
        
        public static string _t0816_3_fortfahren {
            get {
                return ResourceManager.GetString("_t0816_3_fortfahren", resourceCulture);
            }
        }
        
        public static string _t0817_import_fehlgeschlagen {
            get {
                return ResourceManager.GetString("_t0817_import_fehlgeschlagen", resourceCulture);
            }
        }
        
        public static string _t0818_erinnerung_fruehdienst {
            get {
                return ResourceManager.GetString("_t0818_erinnerung_fruehdienst", resourceCulture);
            }
        }
        
        public static string _t0819_erinnerung_vormittagsdienst {
            get {
                return ResourceManager.GetString("_t0819_erinnerung_vormittagsdienst", resourceCulture);
            }
        }
        
        public static string _t0820_erinnerung_abenddienst {
            get {
                return ResourceManager.GetString("_t0820_erinnerung_abenddienst", resourceCulture);
            }
        }
        
        public static string _t0821_erinnerung_direktdienst {
            get {
                return ResourceManager.GetString("_t0821_erinnerung_direktdienst", resourceCulture);
            }
        }
        
        public static string _t0822_erinnerung_vertraulichdienst {
            get {
                return ResourceManager.GetString("_t0822_erinnerung_vertraulichdienst", resourceCulture);
            }
        }
        
        public static string _t0823_erinnerung_samstagsdienst {
            get {
                return ResourceManager.GetString("_t0823_erinnerung_samstagsdienst", resourceCulture);
            }
        }
        
        public static string _t0824_erinnerung_nachnahme {
            get {
                return ResourceManager.GetString("_t0824_erinnerung_nachnahme", resourceCulture);
            }
        }
        
        public static string _t0825_keine_standardtarifdaten {
            get {
                return ResourceManager.GetString("_t0825_keine_standardtarifdaten", resourceCulture);
            }
        }
        
        public static string _t0826_1_tof_uebertragungsdatei {
            get {
                return ResourceManager.GetString("_t0826_1_tof_uebertragungsdatei", resourceCulture);
            }
        }
        
        public static string _t0826_2_erstellen {
            get {
                return ResourceManager.GetString("_t0826_2_erstellen", resourceCulture);
            }
        }
        
        public static string _t0826_3_konnte_nicht_erstellen {
            get {
                return ResourceManager.GetString("_t0826_3_konnte_nicht_erstellen", resourceCulture);
            }
        }
        
        public static string _t0827_1_tracking_bei_diesem_spediteur {
            get {
                return ResourceManager.GetString("_t0827_1_tracking_bei_diesem_spediteur", resourceCulture);
            }
        }
        
        public static string _t0827_2_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0827_2_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0828_paketnummer_ist_in_zwischenablage {
            get {
                return ResourceManager.GetString("_t0828_paketnummer_ist_in_zwischenablage", resourceCulture);
            }
        }
        
        public static string _t0829_neue_einlieferungsliste_drucken {
            get {
                return ResourceManager.GetString("_t0829_neue_einlieferungsliste_drucken", resourceCulture);
            }
        }
        
        public static string _t0830_1_einlieferungslisten {
            get {
                return ResourceManager.GetString("_t0830_1_einlieferungslisten", resourceCulture);
            }
        }
        
        public static string _t0830_2_nochmals_drucken {
            get {
                return ResourceManager.GetString("_t0830_2_nochmals_drucken", resourceCulture);
            }
        }
        
        public static string _t0831_1_wiederholen_dfu_datei {
            get {
                return ResourceManager.GetString("_t0831_1_wiederholen_dfu_datei", resourceCulture);
            }
        }
        
        public static string _t0831_2_nur_bei_einer_protnr {
            get {
                return ResourceManager.GetString("_t0831_2_nur_bei_einer_protnr", resourceCulture);
            }
        }
        
        public static string _t0832_1_versanddaten_fuer_belegnummer_bereits_erfasst {
            get {
                return ResourceManager.GetString("_t0832_1_versanddaten_fuer_belegnummer_bereits_erfasst", resourceCulture);
            }
        }
        
        public static string _t0832_2_weiter {
            get {
                return ResourceManager.GetString("_t0832_2_weiter", resourceCulture);
            }
        }
        
        public static string _t0833_ungueltige_belegart_im_versand {
            get {
                return ResourceManager.GetString("_t0833_ungueltige_belegart_im_versand", resourceCulture);
            }
        }
        
        public static string _t0834_gewicht_ungueltig {
            get {
                return ResourceManager.GetString("_t0834_gewicht_ungueltig", resourceCulture);
            }
        }
        
        public static string _t0835_1_aktuelle_routung_loeschen {
            get {
                return ResourceManager.GetString("_t0835_1_aktuelle_routung_loeschen", resourceCulture);
            }
        }
        
        public static string _t0835_2_und_neu_erstellen {
            get {
                return ResourceManager.GetString("_t0835_2_und_neu_erstellen", resourceCulture);
            }
        }
        
        public static string _t0835_3_fortfahren {
            get {
                return ResourceManager.GetString("_t0835_3_fortfahren", resourceCulture);
            }
        }
        
        public static string _t0850_kein_feld_zugeordnet {
            get {
                return ResourceManager.GetString("_t0850_kein_feld_zugeordnet", resourceCulture);
            }
        }
        
        public static string _t0851_daten_importieren {
            get {
                return ResourceManager.GetString("_t0851_daten_importieren", resourceCulture);
            }
        }
        
        public static string _t0852_datei_schon_vorhanden {
            get {
                return ResourceManager.GetString("_t0852_datei_schon_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0853_loeschen_nicht_moeglich_sern_gesperrt {
            get {
                return ResourceManager.GetString("_t0853_loeschen_nicht_moeglich_sern_gesperrt", resourceCulture);
            }
        }
        
        public static string _t0854_herstnr_nicht_gefunden {
            get {
                return ResourceManager.GetString("_t0854_herstnr_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string _t0855_herstnr_mehrfach_enthalten {
            get {
                return ResourceManager.GetString("_t0855_herstnr_mehrfach_enthalten", resourceCulture);
            }
        }
        
        public static string _t0856_kein_artikel_oder_et {
            get {
                return ResourceManager.GetString("_t0856_kein_artikel_oder_et", resourceCulture);
            }
        }
        
        public static string _t0857_anzahl_spalten_stimmt_nicht {
            get {
                return ResourceManager.GetString("_t0857_anzahl_spalten_stimmt_nicht", resourceCulture);
            }
        }
        
        public static string _t0858_nummer_nicht_gefunden {
            get {
                return ResourceManager.GetString("_t0858_nummer_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string _t0859_blatt_nicht_gefunden {
            get {
                return ResourceManager.GetString("_t0859_blatt_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string _t0860_keine_spalte_gefunden {
            get {
                return ResourceManager.GetString("_t0860_keine_spalte_gefunden", resourceCulture);
            }
        }
        
        public static string _t0861_nummer_nicht_zugeordnet {
            get {
                return ResourceManager.GetString("_t0861_nummer_nicht_zugeordnet", resourceCulture);
            }
        }
        
        public static string _t0862_nummer_bereits_vorhanden {
            get {
                return ResourceManager.GetString("_t0862_nummer_bereits_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0863_automatische_vergabe_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0863_automatische_vergabe_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0864_quelldatei_geaendert_zuordnen_geloescht {
            get {
                return ResourceManager.GetString("_t0864_quelldatei_geaendert_zuordnen_geloescht", resourceCulture);
            }
        }
        
        public static string _t0865_schema_ueberpruefen_quelldatei_geaendert {
            get {
                return ResourceManager.GetString("_t0865_schema_ueberpruefen_quelldatei_geaendert", resourceCulture);
            }
        }
        
        public static string _t0866_gruppe_importieren_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0866_gruppe_importieren_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0867_beleg_enhaelt_keine_positionen_mit_sernr {
            get {
                return ResourceManager.GetString("_t0867_beleg_enhaelt_keine_positionen_mit_sernr", resourceCulture);
            }
        }
        
        public static string _t0868_bestellungen_uebernehmen {
            get {
                return ResourceManager.GetString("_t0868_bestellungen_uebernehmen", resourceCulture);
            }
        }
        
        public static string _t0869_bestellungen_loeschen {
            get {
                return ResourceManager.GetString("_t0869_bestellungen_loeschen", resourceCulture);
            }
        }
        
        public static string _t0870_import_ausfuehren {
            get {
                return ResourceManager.GetString("_t0870_import_ausfuehren", resourceCulture);
            }
        }
        
        public static string _t0871_beleg_enthaelt_keine_position_zum_drucken {
            get {
                return ResourceManager.GetString("_t0871_beleg_enthaelt_keine_position_zum_drucken", resourceCulture);
            }
        }
        
        public static string _t0872_zahlart_kasse_aendern_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0872_zahlart_kasse_aendern_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0873_online_lieferanschrift_uebernehmen {
            get {
                return ResourceManager.GetString("_t0873_online_lieferanschrift_uebernehmen", resourceCulture);
            }
        }
    }
}
