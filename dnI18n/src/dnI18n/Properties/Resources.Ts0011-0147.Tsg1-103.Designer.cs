#pragma warning disable 1591

namespace dnI18n.Properties {
    
    
    public partial class Resources {
        
        public static string _ts0011_beleginzwischenbearbeitet {
            get {
                return ResourceManager.GetString("_ts0011_beleginzwischenbearbeitet", resourceCulture);
            }
        }
        
        public static string _ts0012_auftragfertigohnerechnung {
            get {
                return ResourceManager.GetString("_ts0012_auftragfertigohnerechnung", resourceCulture);
            }
        }
        
        public static string _ts0013_auftragvorkasse {
            get {
                return ResourceManager.GetString("_ts0013_auftragvorkasse", resourceCulture);
            }
        }
        
        public static string _ts0014_keinedruckwiederholung {
            get {
                return ResourceManager.GetString("_ts0014_keinedruckwiederholung", resourceCulture);
            }
        }
        
        public static string _ts0015_1_statusfuerbeleg {
            get {
                return ResourceManager.GetString("_ts0015_1_statusfuerbeleg", resourceCulture);
            }
        }
        
        public static string _ts0015_2_von {
            get {
                return ResourceManager.GetString("_ts0015_2_von", resourceCulture);
            }
        }
        
        public static string _ts0015_3_auf {
            get {
                return ResourceManager.GetString("_ts0015_3_auf", resourceCulture);
            }
        }
        
        public static string _ts0015_4_zuruecksetzen {
            get {
                return ResourceManager.GetString("_ts0015_4_zuruecksetzen", resourceCulture);
            }
        }
        
        public static string _ts0016_statuszuruecksetzennichtmoeglich {
            get {
                return ResourceManager.GetString("_ts0016_statuszuruecksetzennichtmoeglich", resourceCulture);
            }
        }
        
        public static string _ts0017_statusnichtgeaendert {
            get {
                return ResourceManager.GetString("_ts0017_statusnichtgeaendert", resourceCulture);
            }
        }
        
        public static string _ts0018_auftragfertiglieferschein {
            get {
                return ResourceManager.GetString("_ts0018_auftragfertiglieferschein", resourceCulture);
            }
        }
        
        public static string _ts0019_mehrals1auftraggewaehlt {
            get {
                return ResourceManager.GetString("_ts0019_mehrals1auftraggewaehlt", resourceCulture);
            }
        }
        
        public static string _ts0020_auftragverschiedenestati {
            get {
                return ResourceManager.GetString("_ts0020_auftragverschiedenestati", resourceCulture);
            }
        }
        
        public static string _ts0021_verschiedenekunden {
            get {
                return ResourceManager.GetString("_ts0021_verschiedenekunden", resourceCulture);
            }
        }
        
        public static string _ts0022_paketdatenunvollstaendig {
            get {
                return ResourceManager.GetString("_ts0022_paketdatenunvollstaendig", resourceCulture);
            }
        }
        
        public static string _ts0023_seriennummernohnepaket {
            get {
                return ResourceManager.GetString("_ts0023_seriennummernohnepaket", resourceCulture);
            }
        }
        
        public static string _ts0024_seriennummererfasst {
            get {
                return ResourceManager.GetString("_ts0024_seriennummererfasst", resourceCulture);
            }
        }
        
        public static string _ts0025_fehler_paket_menge {
            get {
                return ResourceManager.GetString("_ts0025_fehler_paket_menge", resourceCulture);
            }
        }
        
        public static string _ts0026_paketnummer_ungueltig {
            get {
                return ResourceManager.GetString("_ts0026_paketnummer_ungueltig", resourceCulture);
            }
        }
        
        public static string _ts0027_mengeverringertneuespaket {
            get {
                return ResourceManager.GetString("_ts0027_mengeverringertneuespaket", resourceCulture);
            }
        }
        
        public static string _ts0028_1_loeschenposnichtmoegl {
            get {
                return ResourceManager.GetString("_ts0028_1_loeschenposnichtmoegl", resourceCulture);
            }
        }
        
        public static string _ts0028_2_loeschenposletzte {
            get {
                return ResourceManager.GetString("_ts0028_2_loeschenposletzte", resourceCulture);
            }
        }
        
        public static string _ts0028_3_loeschenposmitsnr {
            get {
                return ResourceManager.GetString("_ts0028_3_loeschenposmitsnr", resourceCulture);
            }
        }
        
        public static string _ts0029_versandartundanschriftok {
            get {
                return ResourceManager.GetString("_ts0029_versandartundanschriftok", resourceCulture);
            }
        }
        
        public static string _ts0030_versanddatenetikerstellen {
            get {
                return ResourceManager.GetString("_ts0030_versanddatenetikerstellen", resourceCulture);
            }
        }
        
        public static string _ts0031_keinepositionzuzuordnen {
            get {
                return ResourceManager.GetString("_ts0031_keinepositionzuzuordnen", resourceCulture);
            }
        }
        
        public static string _ts0032_zuzuordnendepositionenvorhanden {
            get {
                return ResourceManager.GetString("_ts0032_zuzuordnendepositionenvorhanden", resourceCulture);
            }
        }
        
        public static string _ts0033_eingabepalettennichtvollstaending {
            get {
                return ResourceManager.GetString("_ts0033_eingabepalettennichtvollstaending", resourceCulture);
            }
        }
        
        public static string _ts0034_palettenzuordnungnichtfortlaufend {
            get {
                return ResourceManager.GetString("_ts0034_palettenzuordnungnichtfortlaufend", resourceCulture);
            }
        }
        
        public static string _ts0035_eingabeungueltigmenge {
            get {
                return ResourceManager.GetString("_ts0035_eingabeungueltigmenge", resourceCulture);
            }
        }
        
        public static string _ts0036_positionnichtgefunden {
            get {
                return ResourceManager.GetString("_ts0036_positionnichtgefunden", resourceCulture);
            }
        }
        
        public static string _ts0037_ungueltigerstatus {
            get {
                return ResourceManager.GetString("_ts0037_ungueltigerstatus", resourceCulture);
            }
        }
        
        public static string _ts0038_nicht_alle_pos_erfasst {
            get {
                return ResourceManager.GetString("_ts0038_nicht_alle_pos_erfasst", resourceCulture);
            }
        }
        
        public static string _ts0039_seriennummererforderlich {
            get {
                return ResourceManager.GetString("_ts0039_seriennummererforderlich", resourceCulture);
            }
        }
        
        public static string _ts0040_achtungmehrals1beleg {
            get {
                return ResourceManager.GetString("_ts0040_achtungmehrals1beleg", resourceCulture);
            }
        }
        
        public static string _ts0042_palettenzuordunvollzwischenspeichern {
            get {
                return ResourceManager.GetString("_ts0042_palettenzuordunvollzwischenspeichern", resourceCulture);
            }
        }
        
        public static string _ts0043_gewichtenichtvollstaendig {
            get {
                return ResourceManager.GetString("_ts0043_gewichtenichtvollstaendig", resourceCulture);
            }
        }
        
        public static string _ts0044_paletteundgewichtnichtvollstaendig {
            get {
                return ResourceManager.GetString("_ts0044_paletteundgewichtnichtvollstaendig", resourceCulture);
            }
        }
        
        public static string _ts0045_verschiedenemandanten {
            get {
                return ResourceManager.GetString("_ts0045_verschiedenemandanten", resourceCulture);
            }
        }
        
        public static string _ts0046_versanddatenerstellen {
            get {
                return ResourceManager.GetString("_ts0046_versanddatenerstellen", resourceCulture);
            }
        }
        
        public static string _ts0047_unterschiedl_va_nicht_moeglich {
            get {
                return ResourceManager.GetString("_ts0047_unterschiedl_va_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _ts0048_paket_vollstaendig {
            get {
                return ResourceManager.GetString("_ts0048_paket_vollstaendig", resourceCulture);
            }
        }
        
        public static string _ts0049_auftragfertigrechnungspeichern {
            get {
                return ResourceManager.GetString("_ts0049_auftragfertigrechnungspeichern", resourceCulture);
            }
        }
        
        public static string _ts0050_1_ve_aktivieren {
            get {
                return ResourceManager.GetString("_ts0050_1_ve_aktivieren", resourceCulture);
            }
        }
        
        public static string _ts0050_2_ve_aktivieren {
            get {
                return ResourceManager.GetString("_ts0050_2_ve_aktivieren", resourceCulture);
            }
        }
        
        public static string _ts0051_belegfertig {
            get {
                return ResourceManager.GetString("_ts0051_belegfertig", resourceCulture);
            }
        }
        
        public static string _ts0052_ungueltigerstatus {
            get {
                return ResourceManager.GetString("_ts0052_ungueltigerstatus", resourceCulture);
            }
        }
        
        public static string _ts0053_kommissionierung_nicht_abgeschlossen_abbrechen {
            get {
                return ResourceManager.GetString("_ts0053_kommissionierung_nicht_abgeschlossen_abbrechen", resourceCulture);
            }
        }
        
        public static string _ts0054_eingabe_ungueltig {
            get {
                return ResourceManager.GetString("_ts0054_eingabe_ungueltig", resourceCulture);
            }
        }
        
        public static string _ts0055_fehler_fehlt {
            get {
                return ResourceManager.GetString("_ts0055_fehler_fehlt", resourceCulture);
            }
        }
        
        public static string _ts0056_pos_nicht_gespeichert {
            get {
                return ResourceManager.GetString("_ts0056_pos_nicht_gespeichert", resourceCulture);
            }
        }
        
        public static string _ts0057_verschiedene_belegtypen_nicht_auswaehlbar {
            get {
                return ResourceManager.GetString("_ts0057_verschiedene_belegtypen_nicht_auswaehlbar", resourceCulture);
            }
        }
        
        public static string _ts0058_verschiedeneversandarten {
            get {
                return ResourceManager.GetString("_ts0058_verschiedeneversandarten", resourceCulture);
            }
        }
        
        public static string _ts0059_fehler_snr {
            get {
                return ResourceManager.GetString("_ts0059_fehler_snr", resourceCulture);
            }
        }
        
        public static string _ts0060_eingabe_in_ordnung {
            get {
                return ResourceManager.GetString("_ts0060_eingabe_in_ordnung", resourceCulture);
            }
        }
        
        public static string _ts0061_auftraege_fuer_lagerort {
            get {
                return ResourceManager.GetString("_ts0061_auftraege_fuer_lagerort", resourceCulture);
            }
        }
        
        public static string _ts0062_komliste_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_ts0062_komliste_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _ts0063_komliste_drucken {
            get {
                return ResourceManager.GetString("_ts0063_komliste_drucken", resourceCulture);
            }
        }
        
        public static string _ts0064_komliste_loeschen {
            get {
                return ResourceManager.GetString("_ts0064_komliste_loeschen", resourceCulture);
            }
        }
        
        public static string _ts0065_komliste_neu {
            get {
                return ResourceManager.GetString("_ts0065_komliste_neu", resourceCulture);
            }
        }
        
        public static string _ts0066_status_loeschen {
            get {
                return ResourceManager.GetString("_ts0066_status_loeschen", resourceCulture);
            }
        }
        
        public static string _ts0067_markiertelagerorteauswaehlen {
            get {
                return ResourceManager.GetString("_ts0067_markiertelagerorteauswaehlen", resourceCulture);
            }
        }
        
        public static string _ts0068_fertigmelden_nicht_ok {
            get {
                return ResourceManager.GetString("_ts0068_fertigmelden_nicht_ok", resourceCulture);
            }
        }
        
        public static string _ts0069_fehler_beim_initialisieren {
            get {
                return ResourceManager.GetString("_ts0069_fehler_beim_initialisieren", resourceCulture);
            }
        }
        
        public static string _ts0070_position_mit_paletten_nr_waehlen {
            get {
                return ResourceManager.GetString("_ts0070_position_mit_paletten_nr_waehlen", resourceCulture);
            }
        }
        
        public static string _ts0071_daten_von_anderem_arbeitsplatz_veraendert {
            get {
                return ResourceManager.GetString("_ts0071_daten_von_anderem_arbeitsplatz_veraendert", resourceCulture);
            }
        }
        
        public static string _ts0072_einer_oder_mehrere_belege_in_anderem_packvorgang {
            get {
                return ResourceManager.GetString("_ts0072_einer_oder_mehrere_belege_in_anderem_packvorgang", resourceCulture);
            }
        }
        
        public static string _ts0073_einer_oder_mehrere_belege_nicht_im_aktuellen_packvorgang {
            get {
                return ResourceManager.GetString("_ts0073_einer_oder_mehrere_belege_nicht_im_aktuellen_packvorgang", resourceCulture);
            }
        }
        
        public static string _ts0074_fehler_beim_zugriff_auf_die_packlistendaten {
            get {
                return ResourceManager.GetString("_ts0074_fehler_beim_zugriff_auf_die_packlistendaten", resourceCulture);
            }
        }
        
        public static string _ts0075_eingabe_bereits_vorhanden {
            get {
                return ResourceManager.GetString("_ts0075_eingabe_bereits_vorhanden", resourceCulture);
            }
        }
        
        public static string _ts0076_packvorgang_ist_abgeschlossen {
            get {
                return ResourceManager.GetString("_ts0076_packvorgang_ist_abgeschlossen", resourceCulture);
            }
        }
        
        public static string _ts0077_wemo_unvollstaendig_trotzdem_beenden {
            get {
                return ResourceManager.GetString("_ts0077_wemo_unvollstaendig_trotzdem_beenden", resourceCulture);
            }
        }
        
        public static string _ts0078_eingaben_zum_aktuellen_paket_rueckgaengig_gemacht {
            get {
                return ResourceManager.GetString("_ts0078_eingaben_zum_aktuellen_paket_rueckgaengig_gemacht", resourceCulture);
            }
        }
        
        public static string _ts0079_funktion_beenden {
            get {
                return ResourceManager.GetString("_ts0079_funktion_beenden", resourceCulture);
            }
        }
        
        public static string _ts0080_beleg_loeschen {
            get {
                return ResourceManager.GetString("_ts0080_beleg_loeschen", resourceCulture);
            }
        }
        
        public static string _ts0081_markierungen_angepasst {
            get {
                return ResourceManager.GetString("_ts0081_markierungen_angepasst", resourceCulture);
            }
        }
        
        public static string _ts0082_ungueltige_versandart {
            get {
                return ResourceManager.GetString("_ts0082_ungueltige_versandart", resourceCulture);
            }
        }
        
        public static string _ts0083_nur_fuer_paletten {
            get {
                return ResourceManager.GetString("_ts0083_nur_fuer_paletten", resourceCulture);
            }
        }
        
        public static string _ts0084_markierungen_angepasst {
            get {
                return ResourceManager.GetString("_ts0084_markierungen_angepasst", resourceCulture);
            }
        }
        
        public static string _ts0085_lieferant_ungueltig {
            get {
                return ResourceManager.GetString("_ts0085_lieferant_ungueltig", resourceCulture);
            }
        }
        
        public static string _ts0086_lieferant_ungueltig {
            get {
                return ResourceManager.GetString("_ts0086_lieferant_ungueltig", resourceCulture);
            }
        }
        
        public static string _ts0087_auf_packlagerort_buchen {
            get {
                return ResourceManager.GetString("_ts0087_auf_packlagerort_buchen", resourceCulture);
            }
        }
        
        public static string _ts0088_1_auswahl_ungueltig {
            get {
                return ResourceManager.GetString("_ts0088_1_auswahl_ungueltig", resourceCulture);
            }
        }
        
        public static string _ts0088_2_auswahl_ungueltig {
            get {
                return ResourceManager.GetString("_ts0088_2_auswahl_ungueltig", resourceCulture);
            }
        }
        
        public static string _ts0089_ungueltiger_status {
            get {
                return ResourceManager.GetString("_ts0089_ungueltiger_status", resourceCulture);
            }
        }
        
        public static string _ts0090_palette_ohne_gewicht_vorhanden {
            get {
                return ResourceManager.GetString("_ts0090_palette_ohne_gewicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _ts0091_palette_ohne_versandart_vorhanden {
            get {
                return ResourceManager.GetString("_ts0091_palette_ohne_versandart_vorhanden", resourceCulture);
            }
        }
        
        public static string _ts0092_weitere_seriennummern {
            get {
                return ResourceManager.GetString("_ts0092_weitere_seriennummern", resourceCulture);
            }
        }
        
        public static string _ts0094_scannen_oder_packen {
            get {
                return ResourceManager.GetString("_ts0094_scannen_oder_packen", resourceCulture);
            }
        }
        
        public static string _ts0095_auswahl_kommliste_abgebrochen {
            get {
                return ResourceManager.GetString("_ts0095_auswahl_kommliste_abgebrochen", resourceCulture);
            }
        }
        
        public static string _ts0096_position_enthaelt_gesperrte_stammdaten {
            get {
                return ResourceManager.GetString("_ts0096_position_enthaelt_gesperrte_stammdaten", resourceCulture);
            }
        }
        
        public static string _ts0097_bestaetigung_ungueltig {
            get {
                return ResourceManager.GetString("_ts0097_bestaetigung_ungueltig", resourceCulture);
            }
        }
        
        public static string _ts0098_eingabe_nicht_gespeichert {
            get {
                return ResourceManager.GetString("_ts0098_eingabe_nicht_gespeichert", resourceCulture);
            }
        }
        
        public static string _ts0098_keinsammellagerortvorhanden {
            get {
                return ResourceManager.GetString("_ts0098_keinsammellagerortvorhanden", resourceCulture);
            }
        }
        
        public static string _ts0099_1_lagerort_muss_gewaehlt_werden {
            get {
                return ResourceManager.GetString("_ts0099_1_lagerort_muss_gewaehlt_werden", resourceCulture);
            }
        }
        
        public static string _ts0099_2_lagerort_muss_gewaehlt_werden {
            get {
                return ResourceManager.GetString("_ts0099_2_lagerort_muss_gewaehlt_werden", resourceCulture);
            }
        }
        
        public static string _ts0100_keinsammellagerortvorhandeneingeben {
            get {
                return ResourceManager.GetString("_ts0100_keinsammellagerortvorhandeneingeben", resourceCulture);
            }
        }
        
        public static string _ts0101_gewicht_zu_hoch {
            get {
                return ResourceManager.GetString("_ts0101_gewicht_zu_hoch", resourceCulture);
            }
        }
        
        public static string _ts0102_gewicht_zu_niedrig {
            get {
                return ResourceManager.GetString("_ts0102_gewicht_zu_niedrig", resourceCulture);
            }
        }
        
        public static string _ts0103_lieferschein_gedruckt {
            get {
                return ResourceManager.GetString("_ts0103_lieferschein_gedruckt", resourceCulture);
            }
        }
        
        public static string _ts0104_gewicht_masse_ungueltig {
            get {
                return ResourceManager.GetString("_ts0104_gewicht_masse_ungueltig", resourceCulture);
            }
        }
        
        public static string _ts0105_max_warenwert_uberschritten {
            get {
                return ResourceManager.GetString("_ts0105_max_warenwert_uberschritten", resourceCulture);
            }
        }
        
        public static string _ts0106_shippingserviceid_fehlt {
            get {
                return ResourceManager.GetString("_ts0106_shippingserviceid_fehlt", resourceCulture);
            }
        }
        
        public static string _ts0107_1_etikett_drucken {
            get {
                return ResourceManager.GetString("_ts0107_1_etikett_drucken", resourceCulture);
            }
        }
        
        public static string _ts0107_2_etiketten_drucken {
            get {
                return ResourceManager.GetString("_ts0107_2_etiketten_drucken", resourceCulture);
            }
        }
        
        public static string _ts0108_nur_mentionlogistics {
            get {
                return ResourceManager.GetString("_ts0108_nur_mentionlogistics", resourceCulture);
            }
        }
        
        public static string _ts0109_shipment_bereits_storniert {
            get {
                return ResourceManager.GetString("_ts0109_shipment_bereits_storniert", resourceCulture);
            }
        }
        
        public static string _ts0110_shipment_storniert {
            get {
                return ResourceManager.GetString("_ts0110_shipment_storniert", resourceCulture);
            }
        }
        
        public static string _ts0111_shipment_bereits_angefordert {
            get {
                return ResourceManager.GetString("_ts0111_shipment_bereits_angefordert", resourceCulture);
            }
        }
        
        public static string _ts0112_shipment_stornieren {
            get {
                return ResourceManager.GetString("_ts0112_shipment_stornieren", resourceCulture);
            }
        }
        
        public static string _ts0113_2_ausliefernachweis_drucken {
            get {
                return ResourceManager.GetString("_ts0113_2_ausliefernachweis_drucken", resourceCulture);
            }
        }
        
        public static string _ts0113_3_ausliefernachweis_drucken {
            get {
                return ResourceManager.GetString("_ts0113_3_ausliefernachweis_drucken", resourceCulture);
            }
        }
        
        public static string _ts0113_ausliefernachweis_drucken {
            get {
                return ResourceManager.GetString("_ts0113_ausliefernachweis_drucken", resourceCulture);
            }
        }
        
        public static string _ts0114_beleg_wurde_hier_bereits_bearbeitet {
            get {
                return ResourceManager.GetString("_ts0114_beleg_wurde_hier_bereits_bearbeitet", resourceCulture);
            }
        }
        
        public static string _ts0115_status_fertig_nicht_ok {
            get {
                return ResourceManager.GetString("_ts0115_status_fertig_nicht_ok", resourceCulture);
            }
        }
        
        public static string _ts0116_keine_position_vorhanden {
            get {
                return ResourceManager.GetString("_ts0116_keine_position_vorhanden", resourceCulture);
            }
        }
        
        public static string _ts0117_nur_verantwortlicher {
            get {
                return ResourceManager.GetString("_ts0117_nur_verantwortlicher", resourceCulture);
            }
        }
        
        public static string _ts0118_ungueltige_kategorie {
            get {
                return ResourceManager.GetString("_ts0118_ungueltige_kategorie", resourceCulture);
            }
        }
        
        public static string _ts0119_kein_ausreichender_bestand {
            get {
                return ResourceManager.GetString("_ts0119_kein_ausreichender_bestand", resourceCulture);
            }
        }
        
        public static string _ts0120_dhl_produkttabelle_zur_versandart_ungueltig {
            get {
                return ResourceManager.GetString("_ts0120_dhl_produkttabelle_zur_versandart_ungueltig", resourceCulture);
            }
        }
        
        public static string _ts0121_sammelauftraege_drucken {
            get {
                return ResourceManager.GetString("_ts0121_sammelauftraege_drucken", resourceCulture);
            }
        }
        
        public static string _ts0122_dpd_produkttabelle_zur_versandart_ungueltig {
            get {
                return ResourceManager.GetString("_ts0122_dpd_produkttabelle_zur_versandart_ungueltig", resourceCulture);
            }
        }
        
        public static string _ts0123_ausw_norm_belege_zus_mit_belegen_ohne_packen_nicht_moegl {
            get {
                return ResourceManager.GetString("_ts0123_ausw_norm_belege_zus_mit_belegen_ohne_packen_nicht_moegl", resourceCulture);
            }
        }
        
        public static string _ts0124_dhl_express_produkttabelle_zur_versandart_ungueltig {
            get {
                return ResourceManager.GetString("_ts0124_dhl_express_produkttabelle_zur_versandart_ungueltig", resourceCulture);
            }
        }
        
        public static string _ts0125_erneut_versenden {
            get {
                return ResourceManager.GetString("_ts0125_erneut_versenden", resourceCulture);
            }
        }
        
        public static string _ts0126_ausw_belege_ohne_packen_ungueltig {
            get {
                return ResourceManager.GetString("_ts0126_ausw_belege_ohne_packen_ungueltig", resourceCulture);
            }
        }
        
        public static string _ts0127_keine_ausw_norm_belege_zus_mit_belegen_umlagerung {
            get {
                return ResourceManager.GetString("_ts0127_keine_ausw_norm_belege_zus_mit_belegen_umlagerung", resourceCulture);
            }
        }
        
        public static string _ts0128_zollinhaltserklaerung_nicht_editiert_weiter {
            get {
                return ResourceManager.GetString("_ts0128_zollinhaltserklaerung_nicht_editiert_weiter", resourceCulture);
            }
        }
        
        public static string _ts0129_menge_ungueltig_g0 {
            get {
                return ResourceManager.GetString("_ts0129_menge_ungueltig_g0", resourceCulture);
            }
        }
        
        public static string _ts0130_eigenes_packstueck_erforderlich {
            get {
                return ResourceManager.GetString("_ts0130_eigenes_packstueck_erforderlich", resourceCulture);
            }
        }
        
        public static string _ts0131_mehrfach_nicht_in_ordnung {
            get {
                return ResourceManager.GetString("_ts0131_mehrfach_nicht_in_ordnung", resourceCulture);
            }
        }
        
        public static string _ts0132_pos_nicht_vollstaendig_erfasst {
            get {
                return ResourceManager.GetString("_ts0132_pos_nicht_vollstaendig_erfasst", resourceCulture);
            }
        }
        
        public static string _ts0133_verschiedenekunden_oder_anschriften {
            get {
                return ResourceManager.GetString("_ts0133_verschiedenekunden_oder_anschriften", resourceCulture);
            }
        }
        
        public static string _ts0134_bereits_zum_beleg_erfasste_snr_vorhanden {
            get {
                return ResourceManager.GetString("_ts0134_bereits_zum_beleg_erfasste_snr_vorhanden", resourceCulture);
            }
        }
        
        public static string _ts0135_zollinhaltserklaerung_drucken {
            get {
                return ResourceManager.GetString("_ts0135_zollinhaltserklaerung_drucken", resourceCulture);
            }
        }
        
        public static string _ts0136_auftrag_nicht_kontrolliert {
            get {
                return ResourceManager.GetString("_ts0136_auftrag_nicht_kontrolliert", resourceCulture);
            }
        }
        
        public static string _ts0137_auftraege_nicht_kontrolliert {
            get {
                return ResourceManager.GetString("_ts0137_auftraege_nicht_kontrolliert", resourceCulture);
            }
        }
        
        public static string _ts0138_bearbeitung_nicht_moeglich_bearbeiter {
            get {
                return ResourceManager.GetString("_ts0138_bearbeitung_nicht_moeglich_bearbeiter", resourceCulture);
            }
        }
        
        public static string _ts0139_keine_druckwiederholung_lvs_kommissionierung {
            get {
                return ResourceManager.GetString("_ts0139_keine_druckwiederholung_lvs_kommissionierung", resourceCulture);
            }
        }
        
        public static string _ts0140_kein_loeschen_lvs_kommissionierung {
            get {
                return ResourceManager.GetString("_ts0140_kein_loeschen_lvs_kommissionierung", resourceCulture);
            }
        }
        
        public static string _ts0141_auftrag_in_der_lvs_kommissionierung {
            get {
                return ResourceManager.GetString("_ts0141_auftrag_in_der_lvs_kommissionierung", resourceCulture);
            }
        }
        
        public static string _ts0142_interne_versandkosten_nicht_eingetragen {
            get {
                return ResourceManager.GetString("_ts0142_interne_versandkosten_nicht_eingetragen", resourceCulture);
            }
        }
        
        public static string _ts0143_produkttabelle_zur_versandart_ungueltig {
            get {
                return ResourceManager.GetString("_ts0143_produkttabelle_zur_versandart_ungueltig", resourceCulture);
            }
        }
        
        public static string _ts0144_daten_erstellen {
            get {
                return ResourceManager.GetString("_ts0144_daten_erstellen", resourceCulture);
            }
        }
        
        public static string _ts0145_einstellungen_sssc_ungueltig {
            get {
                return ResourceManager.GetString("_ts0145_einstellungen_sssc_ungueltig", resourceCulture);
            }
        }
        
        public static string _ts0146_palettenmasse {
            get {
                return ResourceManager.GetString("_ts0146_palettenmasse", resourceCulture);
            }
        }
        
        public static string _ts0147_ausw_belege_ungueltig {
            get {
                return ResourceManager.GetString("_ts0147_ausw_belege_ungueltig", resourceCulture);
            }
        }
        
        public static string _tsg_1 {
            get {
                return ResourceManager.GetString("_tsg_1", resourceCulture);
            }
        }
        
        public static string _tsg_10 {
            get {
                return ResourceManager.GetString("_tsg_10", resourceCulture);
            }
        }
        
        public static string _tsg_100 {
            get {
                return ResourceManager.GetString("_tsg_100", resourceCulture);
            }
        }
        
        public static string _tsg_1000 {
            get {
                return ResourceManager.GetString("_tsg_1000", resourceCulture);
            }
        }
        
        public static string _tsg_1001 {
            get {
                return ResourceManager.GetString("_tsg_1001", resourceCulture);
            }
        }
        
        public static string _tsg_1002 {
            get {
                return ResourceManager.GetString("_tsg_1002", resourceCulture);
            }
        }
        
        public static string _tsg_1003 {
            get {
                return ResourceManager.GetString("_tsg_1003", resourceCulture);
            }
        }
        
        public static string _tsg_1004 {
            get {
                return ResourceManager.GetString("_tsg_1004", resourceCulture);
            }
        }
        
        public static string _tsg_1005 {
            get {
                return ResourceManager.GetString("_tsg_1005", resourceCulture);
            }
        }
        
        public static string _tsg_1006 {
            get {
                return ResourceManager.GetString("_tsg_1006", resourceCulture);
            }
        }
        
        public static string _tsg_1007 {
            get {
                return ResourceManager.GetString("_tsg_1007", resourceCulture);
            }
        }
        
        public static string _tsg_1008 {
            get {
                return ResourceManager.GetString("_tsg_1008", resourceCulture);
            }
        }
        
        public static string _tsg_1009 {
            get {
                return ResourceManager.GetString("_tsg_1009", resourceCulture);
            }
        }
        
        public static string _tsg_101 {
            get {
                return ResourceManager.GetString("_tsg_101", resourceCulture);
            }
        }
        
        public static string _tsg_1010 {
            get {
                return ResourceManager.GetString("_tsg_1010", resourceCulture);
            }
        }
        
        public static string _tsg_1011 {
            get {
                return ResourceManager.GetString("_tsg_1011", resourceCulture);
            }
        }
        
        public static string _tsg_1012 {
            get {
                return ResourceManager.GetString("_tsg_1012", resourceCulture);
            }
        }
        
        public static string _tsg_1013 {
            get {
                return ResourceManager.GetString("_tsg_1013", resourceCulture);
            }
        }
        
        public static string _tsg_1014 {
            get {
                return ResourceManager.GetString("_tsg_1014", resourceCulture);
            }
        }
        
        public static string _tsg_1015 {
            get {
                return ResourceManager.GetString("_tsg_1015", resourceCulture);
            }
        }
        
        public static string _tsg_1016 {
            get {
                return ResourceManager.GetString("_tsg_1016", resourceCulture);
            }
        }
        
        public static string _tsg_1017 {
            get {
                return ResourceManager.GetString("_tsg_1017", resourceCulture);
            }
        }
        
        public static string _tsg_1018 {
            get {
                return ResourceManager.GetString("_tsg_1018", resourceCulture);
            }
        }
        
        public static string _tsg_1019 {
            get {
                return ResourceManager.GetString("_tsg_1019", resourceCulture);
            }
        }
        
        public static string _tsg_102 {
            get {
                return ResourceManager.GetString("_tsg_102", resourceCulture);
            }
        }
        
        public static string _tsg_1020 {
            get {
                return ResourceManager.GetString("_tsg_1020", resourceCulture);
            }
        }
        
        public static string _tsg_1021 {
            get {
                return ResourceManager.GetString("_tsg_1021", resourceCulture);
            }
        }
        
        public static string _tsg_1022 {
            get {
                return ResourceManager.GetString("_tsg_1022", resourceCulture);
            }
        }
        
        public static string _tsg_1023 {
            get {
                return ResourceManager.GetString("_tsg_1023", resourceCulture);
            }
        }
        
        public static string _tsg_1024 {
            get {
                return ResourceManager.GetString("_tsg_1024", resourceCulture);
            }
        }
        
        public static string _tsg_1025 {
            get {
                return ResourceManager.GetString("_tsg_1025", resourceCulture);
            }
        }
        
        public static string _tsg_1026 {
            get {
                return ResourceManager.GetString("_tsg_1026", resourceCulture);
            }
        }
        
        public static string _tsg_1027 {
            get {
                return ResourceManager.GetString("_tsg_1027", resourceCulture);
            }
        }
        
        public static string _tsg_1028 {
            get {
                return ResourceManager.GetString("_tsg_1028", resourceCulture);
            }
        }
        
        public static string _tsg_1029 {
            get {
                return ResourceManager.GetString("_tsg_1029", resourceCulture);
            }
        }
        
        public static string _tsg_103 {
            get {
                return ResourceManager.GetString("_tsg_103", resourceCulture);
            }
        }
    }
}
