namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _t1150_keine_amazon_datei {
            get {
                return ResourceManager.GetString("_t1150_keine_amazon_datei", resourceCulture);
            }
        }
        
        public static string _t1151_1_offener_betrag_ausgeglichen {
            get {
                return ResourceManager.GetString("_t1151_1_offener_betrag_ausgeglichen", resourceCulture);
            }
        }
        
        public static string _t1151_nicht_alle_markierte_zugeordnet {
            get {
                return ResourceManager.GetString("_t1151_nicht_alle_markierte_zugeordnet", resourceCulture);
            }
        }
        
        public static string _t1158_nichtgebuchtespeichern {
            get {
                return ResourceManager.GetString("_t1158_nichtgebuchtespeichern", resourceCulture);
            }
        }
        
        public static string _t1159_funktiongesperrt {
            get {
                return ResourceManager.GetString("_t1159_funktiongesperrt", resourceCulture);
            }
        }
        
        public static string _t1160_datennichtaktualisiert {
            get {
                return ResourceManager.GetString("_t1160_datennichtaktualisiert", resourceCulture);
            }
        }
        
        public static string _t1161_1_es_wird_auf {
            get {
                return ResourceManager.GetString("_t1161_1_es_wird_auf", resourceCulture);
            }
        }
        
        public static string _t1161_2_gebucht {
            get {
                return ResourceManager.GetString("_t1161_2_gebucht", resourceCulture);
            }
        }
        
        public static string _t1161_3_weiter {
            get {
                return ResourceManager.GetString("_t1161_3_weiter", resourceCulture);
            }
        }
        
        public static string _t1161_keinebankzuordnung {
            get {
                return ResourceManager.GetString("_t1161_keinebankzuordnung", resourceCulture);
            }
        }
        
        public static string _t1162_1_angaben_gehoeren_zusammen {
            get {
                return ResourceManager.GetString("_t1162_1_angaben_gehoeren_zusammen", resourceCulture);
            }
        }
        
        public static string _t1162_fehlerhafte_plausi_pruefung {
            get {
                return ResourceManager.GetString("_t1162_fehlerhafte_plausi_pruefung", resourceCulture);
            }
        }
        
        public static string _t1163_aufruf_klarnaexe_nicht_gelungen {
            get {
                return ResourceManager.GetString("_t1163_aufruf_klarnaexe_nicht_gelungen", resourceCulture);
            }
        }
        
        public static string _t1164_beleg_nicht_uebermittelt {
            get {
                return ResourceManager.GetString("_t1164_beleg_nicht_uebermittelt", resourceCulture);
            }
        }
        
        public static string _t1165_beleg_nicht_von_klarnaexe_bearbeitet {
            get {
                return ResourceManager.GetString("_t1165_beleg_nicht_von_klarnaexe_bearbeitet", resourceCulture);
            }
        }
        
        public static string _t1200_funktionabr_kein_etikett {
            get {
                return ResourceManager.GetString("_t1200_funktionabr_kein_etikett", resourceCulture);
            }
        }
        
        public static string _t1201_angabelaengeseitelagerungueltig {
            get {
                return ResourceManager.GetString("_t1201_angabelaengeseitelagerungueltig", resourceCulture);
            }
        }
        
        public static string _t1202_angabebezeichnungseitelagerungueltig {
            get {
                return ResourceManager.GetString("_t1202_angabebezeichnungseitelagerungueltig", resourceCulture);
            }
        }
        
        public static string _t1203_voreinstellungen_lok_nicht_ok {
            get {
                return ResourceManager.GetString("_t1203_voreinstellungen_lok_nicht_ok", resourceCulture);
            }
        }
        
        public static string _t1204_kommissionierung_nicht_abgeschlossen {
            get {
                return ResourceManager.GetString("_t1204_kommissionierung_nicht_abgeschlossen", resourceCulture);
            }
        }
        
        public static string _t1205_keine_lagerorte_vorhanden {
            get {
                return ResourceManager.GetString("_t1205_keine_lagerorte_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1206_verpackungseinheit {
            get {
                return ResourceManager.GetString("_t1206_verpackungseinheit", resourceCulture);
            }
        }
        
        public static string _t1207_bedarf_automatisch_speichern {
            get {
                return ResourceManager.GetString("_t1207_bedarf_automatisch_speichern", resourceCulture);
            }
        }
        
        public static string _t1208_serien_chargennummern_nicht_vollstaendig {
            get {
                return ResourceManager.GetString("_t1208_serien_chargennummern_nicht_vollstaendig", resourceCulture);
            }
        }
        
        public static string _t1209_voreinstellungen_lok_nicht_ok {
            get {
                return ResourceManager.GetString("_t1209_voreinstellungen_lok_nicht_ok", resourceCulture);
            }
        }
        
        public static string _t1210_voreinstellungen_lok_nicht_ok {
            get {
                return ResourceManager.GetString("_t1210_voreinstellungen_lok_nicht_ok", resourceCulture);
            }
        }
        
        public static string _t1211_nicht_bestellten_artikel_erfassen {
            get {
                return ResourceManager.GetString("_t1211_nicht_bestellten_artikel_erfassen", resourceCulture);
            }
        }
        
        public static string _t1212_ean_code_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_t1212_ean_code_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1213_erfassung_nur_ueber_ean_code {
            get {
                return ResourceManager.GetString("_t1213_erfassung_nur_ueber_ean_code", resourceCulture);
            }
        }
        
        public static string _t1214_pruefung_ean_codes_und_erfassung_snr_nicht_erfolgt {
            get {
                return ResourceManager.GetString("_t1214_pruefung_ean_codes_und_erfassung_snr_nicht_erfolgt", resourceCulture);
            }
        }
        
        public static string _t1215_position_zu_erfasstem_ean_code_ist_seriennummernpflichtig {
            get {
                return ResourceManager.GetString("_t1215_position_zu_erfasstem_ean_code_ist_seriennummernpflichtig", resourceCulture);
            }
        }
        
        public static string _t1216_erfasste_menge_ungueltig {
            get {
                return ResourceManager.GetString("_t1216_erfasste_menge_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1217_erfassung_nur_ueber_ean_code_vorher {
            get {
                return ResourceManager.GetString("_t1217_erfassung_nur_ueber_ean_code_vorher", resourceCulture);
            }
        }
        
        public static string _t1218_ean_code_erfasst {
            get {
                return ResourceManager.GetString("_t1218_ean_code_erfasst", resourceCulture);
            }
        }
        
        public static string _t1219_artikel_ohne_seriennummernpflicht_und_ohne_kennzeichen {
            get {
                return ResourceManager.GetString("_t1219_artikel_ohne_seriennummernpflicht_und_ohne_kennzeichen", resourceCulture);
            }
        }
        
        public static string _t1220_artikel_ohne_seriennummernpflicht_und_ohne_kennzeichen {
            get {
                return ResourceManager.GetString("_t1220_artikel_ohne_seriennummernpflicht_und_ohne_kennzeichen", resourceCulture);
            }
        }
        
        public static string _t1221_keine_weiteren_ben_felder {
            get {
                return ResourceManager.GetString("_t1221_keine_weiteren_ben_felder", resourceCulture);
            }
        }
        
        public static string _t1222_pos_inabwicklung_ekupdate {
            get {
                return ResourceManager.GetString("_t1222_pos_inabwicklung_ekupdate", resourceCulture);
            }
        }
        
        public static string _t1223_ekpreise_aktualisieren {
            get {
                return ResourceManager.GetString("_t1223_ekpreise_aktualisieren", resourceCulture);
            }
        }
        
        public static string _t1224_artikel_ean_code_und_kein_ean_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1224_artikel_ean_code_und_kein_ean_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1225_seriennummer_mehrfach_im_eingang {
            get {
                return ResourceManager.GetString("_t1225_seriennummer_mehrfach_im_eingang", resourceCulture);
            }
        }
        
        public static string _t1226_keine_seriennummer_fuer_hsnr_vorhanden {
            get {
                return ResourceManager.GetString("_t1226_keine_seriennummer_fuer_hsnr_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1227_datum_der_endkundenrechnung_muss_eingegeben_werden {
            get {
                return ResourceManager.GetString("_t1227_datum_der_endkundenrechnung_muss_eingegeben_werden", resourceCulture);
            }
        }
        
        public static string _t1228_datum_ungueltig {
            get {
                return ResourceManager.GetString("_t1228_datum_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1229_1_garantie_lieferant_abgelaufen {
            get {
                return ResourceManager.GetString("_t1229_1_garantie_lieferant_abgelaufen", resourceCulture);
            }
        }
        
        public static string _t1229_2_garantie_lieferant_abgelaufen {
            get {
                return ResourceManager.GetString("_t1229_2_garantie_lieferant_abgelaufen", resourceCulture);
            }
        }
        
        public static string _t1230_1_achtung_garantie_am {
            get {
                return ResourceManager.GetString("_t1230_1_achtung_garantie_am", resourceCulture);
            }
        }
        
        public static string _t1230_2_abgelaufen {
            get {
                return ResourceManager.GetString("_t1230_2_abgelaufen", resourceCulture);
            }
        }
        
        public static string _t1231_letzter_ausgang_erfolgte_ueber_wrechnung {
            get {
                return ResourceManager.GetString("_t1231_letzter_ausgang_erfolgte_ueber_wrechnung", resourceCulture);
            }
        }
        
        public static string _t1232_rechnungsdatum_konnte_nicht_ermittelt_werden {
            get {
                return ResourceManager.GetString("_t1232_rechnungsdatum_konnte_nicht_ermittelt_werden", resourceCulture);
            }
        }
        
        public static string _t1233_seriennummer_ungueltig {
            get {
                return ResourceManager.GetString("_t1233_seriennummer_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1234_2_chargennr {
            get {
                return ResourceManager.GetString("_t1234_2_chargennr", resourceCulture);
            }
        }
        
        public static string _t1234_3_nichtoderinnichtausreichenderanzahlimlager {
            get {
                return ResourceManager.GetString("_t1234_3_nichtoderinnichtausreichenderanzahlimlager", resourceCulture);
            }
        }
        
        public static string _t1234_chargennrnichtoderinnichtausreichenderanzahlimlager {
            get {
                return ResourceManager.GetString("_t1234_chargennrnichtoderinnichtausreichenderanzahlimlager", resourceCulture);
            }
        }
        
        public static string _t1235_1_achtung {
            get {
                return ResourceManager.GetString("_t1235_1_achtung", resourceCulture);
            }
        }
        
        public static string _t1235_2_vorbestellungen_vorhanden {
            get {
                return ResourceManager.GetString("_t1235_2_vorbestellungen_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1236_position_bereits_vollstaendig {
            get {
                return ResourceManager.GetString("_t1236_position_bereits_vollstaendig", resourceCulture);
            }
        }
        
        public static string _t1237_nummer_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_t1237_nummer_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1238_beleg_nicht_geprueft {
            get {
                return ResourceManager.GetString("_t1238_beleg_nicht_geprueft", resourceCulture);
            }
        }
        
        public static string _t1239_beleg_geprueft {
            get {
                return ResourceManager.GetString("_t1239_beleg_geprueft", resourceCulture);
            }
        }
        
        public static string _t1240_misch_ek_kalkulieren {
            get {
                return ResourceManager.GetString("_t1240_misch_ek_kalkulieren", resourceCulture);
            }
        }
        
        public static string _t1241_angabe_zu_lager_fehlt_in_ordnung {
            get {
                return ResourceManager.GetString("_t1241_angabe_zu_lager_fehlt_in_ordnung", resourceCulture);
            }
        }
        
        public static string _t1242_uebergabelogistikrueckgaengig {
            get {
                return ResourceManager.GetString("_t1242_uebergabelogistikrueckgaengig", resourceCulture);
            }
        }
        
        public static string _t1243_detailanzeigenichtmoeglich {
            get {
                return ResourceManager.GetString("_t1243_detailanzeigenichtmoeglich", resourceCulture);
            }
        }
        
        public static string _t1244_benutzer_auswaehlen {
            get {
                return ResourceManager.GetString("_t1244_benutzer_auswaehlen", resourceCulture);
            }
        }
        
        public static string _t1245_anzahl_chargen_ungueltig {
            get {
                return ResourceManager.GetString("_t1245_anzahl_chargen_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1246_chargennummern_stornieren {
            get {
                return ResourceManager.GetString("_t1246_chargennummern_stornieren", resourceCulture);
            }
        }
        
        public static string _t1247_parameterliste_fehlt {
            get {
                return ResourceManager.GetString("_t1247_parameterliste_fehlt", resourceCulture);
            }
        }
        
        public static string _t1248_kein_gueltiger_hardwarereport {
            get {
                return ResourceManager.GetString("_t1248_kein_gueltiger_hardwarereport", resourceCulture);
            }
        }
        
        public static string _t1249_liste_parameter_nicht_gefunden {
            get {
                return ResourceManager.GetString("_t1249_liste_parameter_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string _t1250_filialartikel {
            get {
                return ResourceManager.GetString("_t1250_filialartikel", resourceCulture);
            }
        }
        
        public static string _t1251_die_eingegebene_menge_darf_nicht_hoeher_als_die_urspruengliche_ {
            get {
                return ResourceManager.GetString("_t1251_die_eingegebene_menge_darf_nicht_hoeher_als_die_urspruengliche_", resourceCulture);
            }
        }
        
        public static string _t1252_dieser_belegtyp_ist_nicht_aenderbar {
            get {
                return ResourceManager.GetString("_t1252_dieser_belegtyp_ist_nicht_aenderbar", resourceCulture);
            }
        }
        
        public static string _t1252_mindestens_1_benutzer_aktivieren {
            get {
                return ResourceManager.GetString("_t1252_mindestens_1_benutzer_aktivieren", resourceCulture);
            }
        }
        
        public static string _t1253_berechtigungen_kontoblatt_uebernehmen {
            get {
                return ResourceManager.GetString("_t1253_berechtigungen_kontoblatt_uebernehmen", resourceCulture);
            }
        }
        
        public static string _t1253_bereits_seriennummern_erfasst {
            get {
                return ResourceManager.GetString("_t1253_bereits_seriennummern_erfasst", resourceCulture);
            }
        }
        
        public static string _t1254_position_nicht_seriennummernpflichtig {
            get {
                return ResourceManager.GetString("_t1254_position_nicht_seriennummernpflichtig", resourceCulture);
            }
        }
        
        public static string _t1255_aendern_nicht_moglich_we_gebucht {
            get {
                return ResourceManager.GetString("_t1255_aendern_nicht_moglich_we_gebucht", resourceCulture);
            }
        }
        
        public static string _t1256_angabenlagerortunvollstaendig {
            get {
                return ResourceManager.GetString("_t1256_angabenlagerortunvollstaendig", resourceCulture);
            }
        }
        
        public static string _t1257_angabenlagerortunvollstaendig {
            get {
                return ResourceManager.GetString("_t1257_angabenlagerortunvollstaendig", resourceCulture);
            }
        }
        
        public static string _t1258_menge_kleiner_seriennummern {
            get {
                return ResourceManager.GetString("_t1258_menge_kleiner_seriennummern", resourceCulture);
            }
        }
        
        public static string _t1259_eingabe_verwerfen {
            get {
                return ResourceManager.GetString("_t1259_eingabe_verwerfen", resourceCulture);
            }
        }
        
        public static string _t1260_vertrag_bereits_vorhanden {
            get {
                return ResourceManager.GetString("_t1260_vertrag_bereits_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1261_vertrag_loeschen {
            get {
                return ResourceManager.GetString("_t1261_vertrag_loeschen", resourceCulture);
            }
        }
        
        public static string _t1262_warengruppe_loeschen {
            get {
                return ResourceManager.GetString("_t1262_warengruppe_loeschen", resourceCulture);
            }
        }
        
        public static string _t1263_abholanschrift_loeschen {
            get {
                return ResourceManager.GetString("_t1263_abholanschrift_loeschen", resourceCulture);
            }
        }
        
        public static string _t1264_speichern_nummern_etiketten {
            get {
                return ResourceManager.GetString("_t1264_speichern_nummern_etiketten", resourceCulture);
            }
        }
        
        public static string _t1265_1_wirklich {
            get {
                return ResourceManager.GetString("_t1265_1_wirklich", resourceCulture);
            }
        }
        
        public static string _t1265_2_x_etiketten_drucken {
            get {
                return ResourceManager.GetString("_t1265_2_x_etiketten_drucken", resourceCulture);
            }
        }
        
        public static string _t1266_fehler_sid {
            get {
                return ResourceManager.GetString("_t1266_fehler_sid", resourceCulture);
            }
        }
        
        public static string _t1267_parameterliste_loeschen {
            get {
                return ResourceManager.GetString("_t1267_parameterliste_loeschen", resourceCulture);
            }
        }
        
        public static string _t1268_parameterlisteneintrag_loeschen {
            get {
                return ResourceManager.GetString("_t1268_parameterlisteneintrag_loeschen", resourceCulture);
            }
        }
        
        public static string _t1269_parameterliste_bereits_vorhanden {
            get {
                return ResourceManager.GetString("_t1269_parameterliste_bereits_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1270_1_id_loeschen {
            get {
                return ResourceManager.GetString("_t1270_1_id_loeschen", resourceCulture);
            }
        }
        
        public static string _t1270_2_id_loeschen {
            get {
                return ResourceManager.GetString("_t1270_2_id_loeschen", resourceCulture);
            }
        }
        
        public static string _t1271_1_parameter_loeschen {
            get {
                return ResourceManager.GetString("_t1271_1_parameter_loeschen", resourceCulture);
            }
        }
        
        public static string _t1271_2_parameter_loeschen {
            get {
                return ResourceManager.GetString("_t1271_2_parameter_loeschen", resourceCulture);
            }
        }
        
        public static string _t1272_parameter_ohne_artikelident {
            get {
                return ResourceManager.GetString("_t1272_parameter_ohne_artikelident", resourceCulture);
            }
        }
        
        public static string _t1273_ve018_nicht_aktiv {
            get {
                return ResourceManager.GetString("_t1273_ve018_nicht_aktiv", resourceCulture);
            }
        }
        
        public static string _t1274_kategorie_fehlt {
            get {
                return ResourceManager.GetString("_t1274_kategorie_fehlt", resourceCulture);
            }
        }
        
        public static string _t1275_fehler_aranummer {
            get {
                return ResourceManager.GetString("_t1275_fehler_aranummer", resourceCulture);
            }
        }
        
        public static string _t1276_keinen_artikel_gefunden {
            get {
                return ResourceManager.GetString("_t1276_keinen_artikel_gefunden", resourceCulture);
            }
        }
        
        public static string _t1277_1_artikel_gespeichert {
            get {
                return ResourceManager.GetString("_t1277_1_artikel_gespeichert", resourceCulture);
            }
        }
        
        public static string _t1277_2_artikel_gespeichert {
            get {
                return ResourceManager.GetString("_t1277_2_artikel_gespeichert", resourceCulture);
            }
        }
        
        public static string _t1278_bereits_artikel_zugeordnet {
            get {
                return ResourceManager.GetString("_t1278_bereits_artikel_zugeordnet", resourceCulture);
            }
        }
        
        public static string _t1279_artikel_zugeordnet {
            get {
                return ResourceManager.GetString("_t1279_artikel_zugeordnet", resourceCulture);
            }
        }
        
        public static string _t1280_we_etikett_drucken {
            get {
                return ResourceManager.GetString("_t1280_we_etikett_drucken", resourceCulture);
            }
        }
        
        public static string _t1281_parameter_fehlen {
            get {
                return ResourceManager.GetString("_t1281_parameter_fehlen", resourceCulture);
            }
        }
        
        public static string _t1282_parameter_nicht_aenderbar {
            get {
                return ResourceManager.GetString("_t1282_parameter_nicht_aenderbar", resourceCulture);
            }
        }
        
        public static string _t1283_zeichen_oder_wert {
            get {
                return ResourceManager.GetString("_t1283_zeichen_oder_wert", resourceCulture);
            }
        }
        
        public static string _t1284_numerische_werte_vollstaendig {
            get {
                return ResourceManager.GetString("_t1284_numerische_werte_vollstaendig", resourceCulture);
            }
        }
        
        public static string _t1285_artikelzuordnung_loeschen {
            get {
                return ResourceManager.GetString("_t1285_artikelzuordnung_loeschen", resourceCulture);
            }
        }
        
        public static string _t1286_artikelzuordnung_geloescht {
            get {
                return ResourceManager.GetString("_t1286_artikelzuordnung_geloescht", resourceCulture);
            }
        }
        
        public static string _t1287_parameter_bereits_vorhanden {
            get {
                return ResourceManager.GetString("_t1287_parameter_bereits_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1288_1_datei_importieren {
            get {
                return ResourceManager.GetString("_t1288_1_datei_importieren", resourceCulture);
            }
        }
        
        public static string _t1288_2_datei_importieren {
            get {
                return ResourceManager.GetString("_t1288_2_datei_importieren", resourceCulture);
            }
        }
        
        public static string _t1289_1_zeilen_importiert {
            get {
                return ResourceManager.GetString("_t1289_1_zeilen_importiert", resourceCulture);
            }
        }
        
        public static string _t1289_2_zeilen_importiert {
            get {
                return ResourceManager.GetString("_t1289_2_zeilen_importiert", resourceCulture);
            }
        }
        
        public static string _t1290_datei_ungueltig {
            get {
                return ResourceManager.GetString("_t1290_datei_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1291_vertrag_loeschen {
            get {
                return ResourceManager.GetString("_t1291_vertrag_loeschen", resourceCulture);
            }
        }
        
        public static string _t1292_1_etiketten_drucken {
            get {
                return ResourceManager.GetString("_t1292_1_etiketten_drucken", resourceCulture);
            }
        }
        
        public static string _t1292_2_etiketten_drucken {
            get {
                return ResourceManager.GetString("_t1292_2_etiketten_drucken", resourceCulture);
            }
        }
        
        public static string _t1293_nicht_zugeordnete_mussparameter {
            get {
                return ResourceManager.GetString("_t1293_nicht_zugeordnete_mussparameter", resourceCulture);
            }
        }
        
        public static string _t1294_filter_ungueltig {
            get {
                return ResourceManager.GetString("_t1294_filter_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1295_alle_daten_loeschen {
            get {
                return ResourceManager.GetString("_t1295_alle_daten_loeschen", resourceCulture);
            }
        }
        
        public static string _t1296_positionen_sind_vollstaendig {
            get {
                return ResourceManager.GetString("_t1296_positionen_sind_vollstaendig", resourceCulture);
            }
        }
        
        public static string _t1297_beleg_mit_abweichendem_lager {
            get {
                return ResourceManager.GetString("_t1297_beleg_mit_abweichendem_lager", resourceCulture);
            }
        }
        
        public static string _t1298_menge_transportlager {
            get {
                return ResourceManager.GetString("_t1298_menge_transportlager", resourceCulture);
            }
        }
        
        public static string _t1298zahlungalserledigtmarkiert {
            get {
                return ResourceManager.GetString("_t1298zahlungalserledigtmarkiert", resourceCulture);
            }
        }
        
        public static string _t1299_offene_betraege_abrechnen {
            get {
                return ResourceManager.GetString("_t1299_offene_betraege_abrechnen", resourceCulture);
            }
        }
        
        public static string _t1299zahlungalserledigtmarkieren {
            get {
                return ResourceManager.GetString("_t1299zahlungalserledigtmarkieren", resourceCulture);
            }
        }
        
        public static string _t1300_keine_offenen_betraege {
            get {
                return ResourceManager.GetString("_t1300_keine_offenen_betraege", resourceCulture);
            }
        }
        
        public static string _t1300zugeordnete_kann_nicht_als_erledigt_gekennzeichnet {
            get {
                return ResourceManager.GetString("_t1300zugeordnete_kann_nicht_als_erledigt_gekennzeichnet", resourceCulture);
            }
        }
        
        public static string _t1301_beleg_ist_storniert {
            get {
                return ResourceManager.GetString("_t1301_beleg_ist_storniert", resourceCulture);
            }
        }
        
        public static string _t1301importbupflichteingabe {
            get {
                return ResourceManager.GetString("_t1301importbupflichteingabe", resourceCulture);
            }
        }
        
        public static string _t1302_keine_standard_paypal_datei {
            get {
                return ResourceManager.GetString("_t1302_keine_standard_paypal_datei", resourceCulture);
            }
        }
        
        public static string _t1302_menge_darf_offene_menge_nicht_ueberschreiten {
            get {
                return ResourceManager.GetString("_t1302_menge_darf_offene_menge_nicht_ueberschreiten", resourceCulture);
            }
        }
        
        public static string _t1303_beleg_ist_anderem_lager_zugeordnet {
            get {
                return ResourceManager.GetString("_t1303_beleg_ist_anderem_lager_zugeordnet", resourceCulture);
            }
        }
        
        public static string _t1303datumdubletten {
            get {
                return ResourceManager.GetString("_t1303datumdubletten", resourceCulture);
            }
        }
        
        public static string _t1304_aufteilung_erfassung_verwerfen {
            get {
                return ResourceManager.GetString("_t1304_aufteilung_erfassung_verwerfen", resourceCulture);
            }
        }
        
        public static string _t1304_buart_falsch {
            get {
                return ResourceManager.GetString("_t1304_buart_falsch", resourceCulture);
            }
        }
        
        public static string _t1304_keine_funktion_aktiv {
            get {
                return ResourceManager.GetString("_t1304_keine_funktion_aktiv", resourceCulture);
            }
        }
        
        public static string _t1305_1_wiederholen_dfu_datei {
            get {
                return ResourceManager.GetString("_t1305_1_wiederholen_dfu_datei", resourceCulture);
            }
        }
        
        public static string _t1305_2_wiederholen_dfu_datei {
            get {
                return ResourceManager.GetString("_t1305_2_wiederholen_dfu_datei", resourceCulture);
            }
        }
        
        public static string _t1305_aufteilung_loeschen {
            get {
                return ResourceManager.GetString("_t1305_aufteilung_loeschen", resourceCulture);
            }
        }
        
        public static string _t1306_1_datei {
            get {
                return ResourceManager.GetString("_t1306_1_datei", resourceCulture);
            }
        }
        
        public static string _t1306_2_erstellen {
            get {
                return ResourceManager.GetString("_t1306_2_erstellen", resourceCulture);
            }
        }
        
        public static string _t1306_aufteilung_muss_gebucht_werden {
            get {
                return ResourceManager.GetString("_t1306_aufteilung_muss_gebucht_werden", resourceCulture);
            }
        }
        
        public static string _t1307_1_zertifikat_angeben {
            get {
                return ResourceManager.GetString("_t1307_1_zertifikat_angeben", resourceCulture);
            }
        }
        
        public static string _t1307_2_verbotene_zeichen {
            get {
                return ResourceManager.GetString("_t1307_2_verbotene_zeichen", resourceCulture);
            }
        }
        
        public static string _t1307_3_pin_angeben {
            get {
                return ResourceManager.GetString("_t1307_3_pin_angeben", resourceCulture);
            }
        }
        
        public static string _t1307_4_pin_laenge {
            get {
                return ResourceManager.GetString("_t1307_4_pin_laenge", resourceCulture);
            }
        }
        
        public static string _t1307_elsterpre {
            get {
                return ResourceManager.GetString("_t1307_elsterpre", resourceCulture);
            }
        }
        
        public static string _t1307_neue_einlieferungsliste_erstellen {
            get {
                return ResourceManager.GetString("_t1307_neue_einlieferungsliste_erstellen", resourceCulture);
            }
        }
        
        public static string _t1308_1_aufteilung_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1308_1_aufteilung_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1308_2_periode_falsch {
            get {
                return ResourceManager.GetString("_t1308_2_periode_falsch", resourceCulture);
            }
        }
        
        public static string _t1308_lagerzuordnungen_fehlen {
            get {
                return ResourceManager.GetString("_t1308_lagerzuordnungen_fehlen", resourceCulture);
            }
        }
        
        public static string _t1309_benutzerdefinierte_felder_snr_fehlen {
            get {
                return ResourceManager.GetString("_t1309_benutzerdefinierte_felder_snr_fehlen", resourceCulture);
            }
        }
        
        public static string _t1309_sepa_basis_or_firmen {
            get {
                return ResourceManager.GetString("_t1309_sepa_basis_or_firmen", resourceCulture);
            }
        }
        
        public static string _t1310_1_keine_aufteilung {
            get {
                return ResourceManager.GetString("_t1310_1_keine_aufteilung", resourceCulture);
            }
        }
        
        public static string _t1310_aufteilung_erfolgt {
            get {
                return ResourceManager.GetString("_t1310_aufteilung_erfolgt", resourceCulture);
            }
        }
        
        public static string _t1310_keine_snr_ausgewaehlt {
            get {
                return ResourceManager.GetString("_t1310_keine_snr_ausgewaehlt", resourceCulture);
            }
        }
        
        public static string _t1311_1_standard_bank {
            get {
                return ResourceManager.GetString("_t1311_1_standard_bank", resourceCulture);
            }
        }
        
        public static string _t1311_2_voreinstellen {
            get {
                return ResourceManager.GetString("_t1311_2_voreinstellen", resourceCulture);
            }
        }
        
        public static string _t1311_faelligkeit_aufsteigend {
            get {
                return ResourceManager.GetString("_t1311_faelligkeit_aufsteigend", resourceCulture);
            }
        }
        
        public static string _t1311_nummern_fehlen {
            get {
                return ResourceManager.GetString("_t1311_nummern_fehlen", resourceCulture);
            }
        }
        
        public static string _t1312_account_nicht_eingestellt {
            get {
                return ResourceManager.GetString("_t1312_account_nicht_eingestellt", resourceCulture);
            }
        }
        
        public static string _t1312_empfaengerdaten_nicht_vollstaendig {
            get {
                return ResourceManager.GetString("_t1312_empfaengerdaten_nicht_vollstaendig", resourceCulture);
            }
        }
        
        public static string _t1312_nur_korrekte_markieren {
            get {
                return ResourceManager.GetString("_t1312_nur_korrekte_markieren", resourceCulture);
            }
        }
        
        public static string _t1313_1_kein_paypal_pfad {
            get {
                return ResourceManager.GetString("_t1313_1_kein_paypal_pfad", resourceCulture);
            }
        }
        
        public static string _t1313_2_kein_timeout {
            get {
                return ResourceManager.GetString("_t1313_2_kein_timeout", resourceCulture);
            }
        }
        
        public static string _t1313_angaben_paypal_connector_unvollstaendig {
            get {
                return ResourceManager.GetString("_t1313_angaben_paypal_connector_unvollstaendig", resourceCulture);
            }
        }
        
        public static string _t1313_werkstattmontage_zusammenfassen {
            get {
                return ResourceManager.GetString("_t1313_werkstattmontage_zusammenfassen", resourceCulture);
            }
        }
        
        public static string _t1314_1_zahlungen_uebermittelt {
            get {
                return ResourceManager.GetString("_t1314_1_zahlungen_uebermittelt", resourceCulture);
            }
        }
        
        public static string _t1314_2_keine_zahlungen_uebermittelt {
            get {
                return ResourceManager.GetString("_t1314_2_keine_zahlungen_uebermittelt", resourceCulture);
            }
        }
        
        public static string _t1314_3_nicht_alle_zahlungen_uebermittelt {
            get {
                return ResourceManager.GetString("_t1314_3_nicht_alle_zahlungen_uebermittelt", resourceCulture);
            }
        }
    }
}
