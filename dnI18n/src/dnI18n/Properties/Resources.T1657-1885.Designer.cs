namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _t1657_1_eigeneslagernichtentf {
            get {
                return ResourceManager.GetString("_t1657_1_eigeneslagernichtentf", resourceCulture);
            }
        }
        
        public static string _t1657_2_eigeneslagernichtentf {
            get {
                return ResourceManager.GetString("_t1657_2_eigeneslagernichtentf", resourceCulture);
            }
        }
        
        public static string _t1657_emailadresseungueltig {
            get {
                return ResourceManager.GetString("_t1657_emailadresseungueltig", resourceCulture);
            }
        }
        
        public static string _t1658_keinlagerausgewaehlt {
            get {
                return ResourceManager.GetString("_t1658_keinlagerausgewaehlt", resourceCulture);
            }
        }
        
        public static string _t1658_pdferstellennichtmoeglich {
            get {
                return ResourceManager.GetString("_t1658_pdferstellennichtmoeglich", resourceCulture);
            }
        }
        
        public static string _t1659_1_zuordnichtaenderbar {
            get {
                return ResourceManager.GetString("_t1659_1_zuordnichtaenderbar", resourceCulture);
            }
        }
        
        public static string _t1659_2_zuordnichtaenderbar {
            get {
                return ResourceManager.GetString("_t1659_2_zuordnichtaenderbar", resourceCulture);
            }
        }
        
        public static string _t1659_3_zuordnichtaenderbar {
            get {
                return ResourceManager.GetString("_t1659_3_zuordnichtaenderbar", resourceCulture);
            }
        }
        
        public static string _t1659_seitemitapp_loeschen {
            get {
                return ResourceManager.GetString("_t1659_seitemitapp_loeschen", resourceCulture);
            }
        }
        
        public static string _t1660_1_zuordnichtaenderbar {
            get {
                return ResourceManager.GetString("_t1660_1_zuordnichtaenderbar", resourceCulture);
            }
        }
        
        public static string _t1660_2_zuordnichtaenderbar {
            get {
                return ResourceManager.GetString("_t1660_2_zuordnichtaenderbar", resourceCulture);
            }
        }
        
        public static string _t1660_sonderzeichen_vorhanden {
            get {
                return ResourceManager.GetString("_t1660_sonderzeichen_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1661_bereitssammellagerort {
            get {
                return ResourceManager.GetString("_t1661_bereitssammellagerort", resourceCulture);
            }
        }
        
        public static string _t1661_titelistschonverwendet {
            get {
                return ResourceManager.GetString("_t1661_titelistschonverwendet", resourceCulture);
            }
        }
        
        public static string _t1662_1_menge {
            get {
                return ResourceManager.GetString("_t1662_1_menge", resourceCulture);
            }
        }
        
        public static string _t1662_2_nicht_aenderbar {
            get {
                return ResourceManager.GetString("_t1662_2_nicht_aenderbar", resourceCulture);
            }
        }
        
        public static string _t1662_belegstornierennichtmoeglich {
            get {
                return ResourceManager.GetString("_t1662_belegstornierennichtmoeglich", resourceCulture);
            }
        }
        
        public static string _t1663_ekbestellung_funktiondurchfuehren {
            get {
                return ResourceManager.GetString("_t1663_ekbestellung_funktiondurchfuehren", resourceCulture);
            }
        }
        
        public static string _t1663_mehralsbestand {
            get {
                return ResourceManager.GetString("_t1663_mehralsbestand", resourceCulture);
            }
        }
        
        public static string _t1664_belegversionwiederherstellen_nichtmoeglich {
            get {
                return ResourceManager.GetString("_t1664_belegversionwiederherstellen_nichtmoeglich", resourceCulture);
            }
        }
        
        public static string _t1664_eingabeloeschen {
            get {
                return ResourceManager.GetString("_t1664_eingabeloeschen", resourceCulture);
            }
        }
        
        public static string _t1665_belegistkeinebestellung {
            get {
                return ResourceManager.GetString("_t1665_belegistkeinebestellung", resourceCulture);
            }
        }
        
        public static string _t1665_belegversionwiederherstellen {
            get {
                return ResourceManager.GetString("_t1665_belegversionwiederherstellen", resourceCulture);
            }
        }
        
        public static string _t1666_eingabeabschliessen {
            get {
                return ResourceManager.GetString("_t1666_eingabeabschliessen", resourceCulture);
            }
        }
        
        public static string _t1666_positionzurfreigabemarkiert {
            get {
                return ResourceManager.GetString("_t1666_positionzurfreigabemarkiert", resourceCulture);
            }
        }
        
        public static string _t1667_belegzurfreigabemarkiert {
            get {
                return ResourceManager.GetString("_t1667_belegzurfreigabemarkiert", resourceCulture);
            }
        }
        
        public static string _t1667_bereitsuebergeben {
            get {
                return ResourceManager.GetString("_t1667_bereitsuebergeben", resourceCulture);
            }
        }
        
        public static string _t1668_detailanzeigenichtmoeglich {
            get {
                return ResourceManager.GetString("_t1668_detailanzeigenichtmoeglich", resourceCulture);
            }
        }
        
        public static string _t1668_freigabesperreaendernnichtmoeglich {
            get {
                return ResourceManager.GetString("_t1668_freigabesperreaendernnichtmoeglich", resourceCulture);
            }
        }
        
        public static string _t1669_bestellungvorhanden {
            get {
                return ResourceManager.GetString("_t1669_bestellungvorhanden", resourceCulture);
            }
        }
        
        public static string _t1670_positionbereitserfasst {
            get {
                return ResourceManager.GetString("_t1670_positionbereitserfasst", resourceCulture);
            }
        }
        
        public static string _t1671_mengeeinganghoeher {
            get {
                return ResourceManager.GetString("_t1671_mengeeinganghoeher", resourceCulture);
            }
        }
        
        public static string _t1672_achtung_vk_unter_ek {
            get {
                return ResourceManager.GetString("_t1672_achtung_vk_unter_ek", resourceCulture);
            }
        }
        
        public static string _t1673_nureinbetrag {
            get {
                return ResourceManager.GetString("_t1673_nureinbetrag", resourceCulture);
            }
        }
        
        public static string _t1674_1_neue_liste_erstellen {
            get {
                return ResourceManager.GetString("_t1674_1_neue_liste_erstellen", resourceCulture);
            }
        }
        
        public static string _t1674_2_neue_liste_erstellen {
            get {
                return ResourceManager.GetString("_t1674_2_neue_liste_erstellen", resourceCulture);
            }
        }
        
        public static string _t1674_3_neue_liste_erstellen {
            get {
                return ResourceManager.GetString("_t1674_3_neue_liste_erstellen", resourceCulture);
            }
        }
        
        public static string _t1675_keinekalkulationeingegeben {
            get {
                return ResourceManager.GetString("_t1675_keinekalkulationeingegeben", resourceCulture);
            }
        }
        
        public static string _t1676_fehlervorhanden {
            get {
                return ResourceManager.GetString("_t1676_fehlervorhanden", resourceCulture);
            }
        }
        
        public static string _t1677_keineaenderungen {
            get {
                return ResourceManager.GetString("_t1677_keineaenderungen", resourceCulture);
            }
        }
        
        public static string _t1678_neuesuchetrotzaenderungen {
            get {
                return ResourceManager.GetString("_t1678_neuesuchetrotzaenderungen", resourceCulture);
            }
        }
        
        public static string _t1679_kalkulationungueltig {
            get {
                return ResourceManager.GetString("_t1679_kalkulationungueltig", resourceCulture);
            }
        }
        
        public static string _t1680_kalkulationungueltig {
            get {
                return ResourceManager.GetString("_t1680_kalkulationungueltig", resourceCulture);
            }
        }
        
        public static string _t1681_kalkulationungueltig {
            get {
                return ResourceManager.GetString("_t1681_kalkulationungueltig", resourceCulture);
            }
        }
        
        public static string _t1682_kalkulationungueltig {
            get {
                return ResourceManager.GetString("_t1682_kalkulationungueltig", resourceCulture);
            }
        }
        
        public static string _t1683_kalkulationungueltig {
            get {
                return ResourceManager.GetString("_t1683_kalkulationungueltig", resourceCulture);
            }
        }
        
        public static string _t1684_kalkulationungueltig {
            get {
                return ResourceManager.GetString("_t1684_kalkulationungueltig", resourceCulture);
            }
        }
        
        public static string _t1685_1_aenderungenstammdatenignoriert {
            get {
                return ResourceManager.GetString("_t1685_1_aenderungenstammdatenignoriert", resourceCulture);
            }
        }
        
        public static string _t1685_2_aenderungenstammdatenignoriert {
            get {
                return ResourceManager.GetString("_t1685_2_aenderungenstammdatenignoriert", resourceCulture);
            }
        }
        
        public static string _t1686_externedatennichtvorhanden {
            get {
                return ResourceManager.GetString("_t1686_externedatennichtvorhanden", resourceCulture);
            }
        }
        
        public static string _t1687_externedatenverknuepfen {
            get {
                return ResourceManager.GetString("_t1687_externedatenverknuepfen", resourceCulture);
            }
        }
        
        public static string _t1688_nurbeiexternendaten {
            get {
                return ResourceManager.GetString("_t1688_nurbeiexternendaten", resourceCulture);
            }
        }
        
        public static string _t1689_1_auswahlgrenze {
            get {
                return ResourceManager.GetString("_t1689_1_auswahlgrenze", resourceCulture);
            }
        }
        
        public static string _t1689_2_auswahlgrenze {
            get {
                return ResourceManager.GetString("_t1689_2_auswahlgrenze", resourceCulture);
            }
        }
        
        public static string _t1690_uebergaberueckgaengig {
            get {
                return ResourceManager.GetString("_t1690_uebergaberueckgaengig", resourceCulture);
            }
        }
        
        public static string _t1691_bestellpositionnichtda {
            get {
                return ResourceManager.GetString("_t1691_bestellpositionnichtda", resourceCulture);
            }
        }
        
        public static string _t1692_1_notiz_loeschen {
            get {
                return ResourceManager.GetString("_t1692_1_notiz_loeschen", resourceCulture);
            }
        }
        
        public static string _t1692_2_notiz_loeschen {
            get {
                return ResourceManager.GetString("_t1692_2_notiz_loeschen", resourceCulture);
            }
        }
        
        public static string _t1693_umlagerwirdverwendet {
            get {
                return ResourceManager.GetString("_t1693_umlagerwirdverwendet", resourceCulture);
            }
        }
        
        public static string _t1694_bereitswelagerort {
            get {
                return ResourceManager.GetString("_t1694_bereitswelagerort", resourceCulture);
            }
        }
        
        public static string _t1695_1_bestellungenspeichern {
            get {
                return ResourceManager.GetString("_t1695_1_bestellungenspeichern", resourceCulture);
            }
        }
        
        public static string _t1695_2_bestellungenspeichern {
            get {
                return ResourceManager.GetString("_t1695_2_bestellungenspeichern", resourceCulture);
            }
        }
        
        public static string _t1696_keinelieferantenzugeordnet {
            get {
                return ResourceManager.GetString("_t1696_keinelieferantenzugeordnet", resourceCulture);
            }
        }
        
        public static string _t1697_warnunganzahlseriennummern {
            get {
                return ResourceManager.GetString("_t1697_warnunganzahlseriennummern", resourceCulture);
            }
        }
        
        public static string _t1698_posmitabwwaehrungenvorhanden {
            get {
                return ResourceManager.GetString("_t1698_posmitabwwaehrungenvorhanden", resourceCulture);
            }
        }
        
        public static string _t1699_waehrungweichtvonbelegab {
            get {
                return ResourceManager.GetString("_t1699_waehrungweichtvonbelegab", resourceCulture);
            }
        }
        
        public static string _t1700_keineaenderungvorgenommen {
            get {
                return ResourceManager.GetString("_t1700_keineaenderungvorgenommen", resourceCulture);
            }
        }
        
        public static string _t1701_1_keineaenderungwennverteilung {
            get {
                return ResourceManager.GetString("_t1701_1_keineaenderungwennverteilung", resourceCulture);
            }
        }
        
        public static string _t1701_2_keineaenderungwennverteilung {
            get {
                return ResourceManager.GetString("_t1701_2_keineaenderungwennverteilung", resourceCulture);
            }
        }
        
        public static string _t1702_keineversandkosteneingegeben {
            get {
                return ResourceManager.GetString("_t1702_keineversandkosteneingegeben", resourceCulture);
            }
        }
        
        public static string _t1703_1_ve_automatisch {
            get {
                return ResourceManager.GetString("_t1703_1_ve_automatisch", resourceCulture);
            }
        }
        
        public static string _t1703_2_ve_automatisch {
            get {
                return ResourceManager.GetString("_t1703_2_ve_automatisch", resourceCulture);
            }
        }
        
        public static string _t1704_1_seriennummer_mehrfach {
            get {
                return ResourceManager.GetString("_t1704_1_seriennummer_mehrfach", resourceCulture);
            }
        }
        
        public static string _t1704_2_seriennummer_mehrfach {
            get {
                return ResourceManager.GetString("_t1704_2_seriennummer_mehrfach", resourceCulture);
            }
        }
        
        public static string _t1705_seriennummer_keine_neuen {
            get {
                return ResourceManager.GetString("_t1705_seriennummer_keine_neuen", resourceCulture);
            }
        }
        
        public static string _t1706_seriennummer_nur_neue {
            get {
                return ResourceManager.GetString("_t1706_seriennummer_nur_neue", resourceCulture);
            }
        }
        
        public static string _t1707_seriennummer_keine_neue {
            get {
                return ResourceManager.GetString("_t1707_seriennummer_keine_neue", resourceCulture);
            }
        }
        
        public static string _t1708_seriennummer_keine_mindestanzahl {
            get {
                return ResourceManager.GetString("_t1708_seriennummer_keine_mindestanzahl", resourceCulture);
            }
        }
        
        public static string _t1709_sonst_darf_keine_aenderung {
            get {
                return ResourceManager.GetString("_t1709_sonst_darf_keine_aenderung", resourceCulture);
            }
        }
        
        public static string _t1710_artikel_et_nicht_zusammen {
            get {
                return ResourceManager.GetString("_t1710_artikel_et_nicht_zusammen", resourceCulture);
            }
        }
        
        public static string _t1711_nurnichtaktiveaccounts {
            get {
                return ResourceManager.GetString("_t1711_nurnichtaktiveaccounts", resourceCulture);
            }
        }
        
        public static string _t1712_lagergeaendert {
            get {
                return ResourceManager.GetString("_t1712_lagergeaendert", resourceCulture);
            }
        }
        
        public static string _t1713_vorbestellunggeaendert {
            get {
                return ResourceManager.GetString("_t1713_vorbestellunggeaendert", resourceCulture);
            }
        }
        
        public static string _t1801_sqlprot_zu_mention_senden {
            get {
                return ResourceManager.GetString("_t1801_sqlprot_zu_mention_senden", resourceCulture);
            }
        }
        
        public static string _t1802_sqlprot_istzugross {
            get {
                return ResourceManager.GetString("_t1802_sqlprot_istzugross", resourceCulture);
            }
        }
        
        public static string _t1803_lagerfiltervorhanden {
            get {
                return ResourceManager.GetString("_t1803_lagerfiltervorhanden", resourceCulture);
            }
        }
        
        public static string _t1804_excel_mehr65535zeilen {
            get {
                return ResourceManager.GetString("_t1804_excel_mehr65535zeilen", resourceCulture);
            }
        }
        
        public static string _t1805_drucken_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1805_drucken_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1806_vk_position_aus_cop_aktualisieren {
            get {
                return ResourceManager.GetString("_t1806_vk_position_aus_cop_aktualisieren", resourceCulture);
            }
        }
        
        public static string _t1807_qualitaetskontrolle_nicht_bestanden {
            get {
                return ResourceManager.GetString("_t1807_qualitaetskontrolle_nicht_bestanden", resourceCulture);
            }
        }
        
        public static string _t1808_inventurnichtabgeschlossen {
            get {
                return ResourceManager.GetString("_t1808_inventurnichtabgeschlossen", resourceCulture);
            }
        }
        
        public static string _t1809_beimlesenderdateiisteinfehleraufgetreten {
            get {
                return ResourceManager.GetString("_t1809_beimlesenderdateiisteinfehleraufgetreten", resourceCulture);
            }
        }
        
        public static string _t1810_2_positionwirdvorbestellt {
            get {
                return ResourceManager.GetString("_t1810_2_positionwirdvorbestellt", resourceCulture);
            }
        }
        
        public static string _t1810_perminventur_artikelnichtfreigegeben {
            get {
                return ResourceManager.GetString("_t1810_perminventur_artikelnichtfreigegeben", resourceCulture);
            }
        }
        
        public static string _t1811_keinelizenzfuermodulvorhanden {
            get {
                return ResourceManager.GetString("_t1811_keinelizenzfuermodulvorhanden", resourceCulture);
            }
        }
        
        public static string _t1812_lieferungohnegepruefteustid {
            get {
                return ResourceManager.GetString("_t1812_lieferungohnegepruefteustid", resourceCulture);
            }
        }
        
        public static string _t1813_fertigungsplan_speichern {
            get {
                return ResourceManager.GetString("_t1813_fertigungsplan_speichern", resourceCulture);
            }
        }
        
        public static string _t1813_lieferscheindirektvorbestellt {
            get {
                return ResourceManager.GetString("_t1813_lieferscheindirektvorbestellt", resourceCulture);
            }
        }
        
        public static string _t1814_angebotbestelldatumaendern {
            get {
                return ResourceManager.GetString("_t1814_angebotbestelldatumaendern", resourceCulture);
            }
        }
        
        public static string _t1814_gespeicherteausdrucke_verwenden {
            get {
                return ResourceManager.GetString("_t1814_gespeicherteausdrucke_verwenden", resourceCulture);
            }
        }
        
        public static string _t1815_eingangspositionekpreis0 {
            get {
                return ResourceManager.GetString("_t1815_eingangspositionekpreis0", resourceCulture);
            }
        }
        
        public static string _t1815_waehrungausrechnunguebernehmen {
            get {
                return ResourceManager.GetString("_t1815_waehrungausrechnunguebernehmen", resourceCulture);
            }
        }
        
        public static string _t1816_wiedervorlageweiterebea {
            get {
                return ResourceManager.GetString("_t1816_wiedervorlageweiterebea", resourceCulture);
            }
        }
        
        public static string _t1816_zugriffstastendeaktiviert {
            get {
                return ResourceManager.GetString("_t1816_zugriffstastendeaktiviert", resourceCulture);
            }
        }
        
        public static string _t1817_artikelkannmanbeimlfnichtbestellen {
            get {
                return ResourceManager.GetString("_t1817_artikelkannmanbeimlfnichtbestellen", resourceCulture);
            }
        }
        
        public static string _t1817_net_fensteroeffnen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1817_net_fensteroeffnen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1819_lieferanschriftauslandfuerdirektlieferung {
            get {
                return ResourceManager.GetString("_t1819_lieferanschriftauslandfuerdirektlieferung", resourceCulture);
            }
        }
        
        public static string _t1820_preisliste_positionen_vorhanden {
            get {
                return ResourceManager.GetString("_t1820_preisliste_positionen_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1821_versandart_nur_bis_xx_gueltig {
            get {
                return ResourceManager.GetString("_t1821_versandart_nur_bis_xx_gueltig", resourceCulture);
            }
        }
        
        public static string _t1822_menge_aendern_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1822_menge_aendern_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1823_eol_positionen_vorhanden {
            get {
                return ResourceManager.GetString("_t1823_eol_positionen_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1824_artikel_ist_eol_ab_xxx {
            get {
                return ResourceManager.GetString("_t1824_artikel_ist_eol_ab_xxx", resourceCulture);
            }
        }
        
        public static string _t1825_funktion_wurde_durchgefuert {
            get {
                return ResourceManager.GetString("_t1825_funktion_wurde_durchgefuert", resourceCulture);
            }
        }
        
        public static string _t1826_schlusselschonverwendet {
            get {
                return ResourceManager.GetString("_t1826_schlusselschonverwendet", resourceCulture);
            }
        }
        
        public static string _t1827_belegenthaeltrcv_teilen {
            get {
                return ResourceManager.GetString("_t1827_belegenthaeltrcv_teilen", resourceCulture);
            }
        }
        
        public static string _t1828_mehrereeintraegevorhanden {
            get {
                return ResourceManager.GetString("_t1828_mehrereeintraegevorhanden", resourceCulture);
            }
        }
        
        public static string _t1829_laufendebelegevorhanden_sperrennichtmoeglich {
            get {
                return ResourceManager.GetString("_t1829_laufendebelegevorhanden_sperrennichtmoeglich", resourceCulture);
            }
        }
        
        public static string _t1830_dokument_entfernt_speichern_betaetigen {
            get {
                return ResourceManager.GetString("_t1830_dokument_entfernt_speichern_betaetigen", resourceCulture);
            }
        }
        
        public static string _t1831_position_ohne_urbeleg_nicht_zulaessig {
            get {
                return ResourceManager.GetString("_t1831_position_ohne_urbeleg_nicht_zulaessig", resourceCulture);
            }
        }
        
        public static string _t1832_menge_dem_rueckgabebestand_zuordnen {
            get {
                return ResourceManager.GetString("_t1832_menge_dem_rueckgabebestand_zuordnen", resourceCulture);
            }
        }
        
        public static string _t1833_kopieren_wartrg_ohne_bestandsbuchung {
            get {
                return ResourceManager.GetString("_t1833_kopieren_wartrg_ohne_bestandsbuchung", resourceCulture);
            }
        }
        
        public static string _t1834_kein_verkauf_im_aktuellen_mandanten {
            get {
                return ResourceManager.GetString("_t1834_kein_verkauf_im_aktuellen_mandanten", resourceCulture);
            }
        }
        
        public static string _t1835_leihteststellung_speichern {
            get {
                return ResourceManager.GetString("_t1835_leihteststellung_speichern", resourceCulture);
            }
        }
        
        public static string _t1836_usa_kein_ustkz_fuer_adresse_gefunden {
            get {
                return ResourceManager.GetString("_t1836_usa_kein_ustkz_fuer_adresse_gefunden", resourceCulture);
            }
        }
        
        public static string _t1837_sn_von_anderer_leihteststellung {
            get {
                return ResourceManager.GetString("_t1837_sn_von_anderer_leihteststellung", resourceCulture);
            }
        }
        
        public static string _t1838_mit_elo_uebertragung {
            get {
                return ResourceManager.GetString("_t1838_mit_elo_uebertragung", resourceCulture);
            }
        }
        
        public static string _t1839_negativerpreis_nichtzulaessig {
            get {
                return ResourceManager.GetString("_t1839_negativerpreis_nichtzulaessig", resourceCulture);
            }
        }
        
        public static string _t1840_artikel_in_ruecksendung {
            get {
                return ResourceManager.GetString("_t1840_artikel_in_ruecksendung", resourceCulture);
            }
        }
        
        public static string _t1841_lieferant_nicht_zugeordnet {
            get {
                return ResourceManager.GetString("_t1841_lieferant_nicht_zugeordnet", resourceCulture);
            }
        }
        
        public static string _t1842_abgebrochenebelegabwicklungwarnung {
            get {
                return ResourceManager.GetString("_t1842_abgebrochenebelegabwicklungwarnung", resourceCulture);
            }
        }
        
        public static string _t1843_gelangenbestaetigung_erforderlich {
            get {
                return ResourceManager.GetString("_t1843_gelangenbestaetigung_erforderlich", resourceCulture);
            }
        }
        
        public static string _t1844_saspeichernnichtmoeglich_rcbelegteilen {
            get {
                return ResourceManager.GetString("_t1844_saspeichernnichtmoeglich_rcbelegteilen", resourceCulture);
            }
        }
        
        public static string _t1845_fehler_im_dotnetfenster {
            get {
                return ResourceManager.GetString("_t1845_fehler_im_dotnetfenster", resourceCulture);
            }
        }
        
        public static string _t1846_fehler_beimzugriff_aufexcel {
            get {
                return ResourceManager.GetString("_t1846_fehler_beimzugriff_aufexcel", resourceCulture);
            }
        }
        
        public static string _t1847_achtung_alle_funktionen_werden {
            get {
                return ResourceManager.GetString("_t1847_achtung_alle_funktionen_werden", resourceCulture);
            }
        }
        
        public static string _t1848_achtung_nichtlieferbarepositionen {
            get {
                return ResourceManager.GetString("_t1848_achtung_nichtlieferbarepositionen", resourceCulture);
            }
        }
        
        public static string _t1849_kundenanschrift_nichtvorhanden {
            get {
                return ResourceManager.GetString("_t1849_kundenanschrift_nichtvorhanden", resourceCulture);
            }
        }
        
        public static string _t1850_objektkannnichtinitialisiertwerden {
            get {
                return ResourceManager.GetString("_t1850_objektkannnichtinitialisiertwerden", resourceCulture);
            }
        }
        
        public static string _t1850_2_klassenichtvorhanden {
            get {
                return ResourceManager.GetString("_t1850_2_klassenichtvorhanden", resourceCulture);
            }
        }
        
        public static string _t1851_pruefungskriterium_falsch {
            get {
                return ResourceManager.GetString("_t1851_pruefungskriterium_falsch", resourceCulture);
            }
        }
        
        public static string _t1852_entweder_artikel_oder_bestellnr {
            get {
                return ResourceManager.GetString("_t1852_entweder_artikel_oder_bestellnr", resourceCulture);
            }
        }
        
        public static string _t1853_kundennr_bestellnr_zuordnung {
            get {
                return ResourceManager.GetString("_t1853_kundennr_bestellnr_zuordnung", resourceCulture);
            }
        }
        
        public static string _t1854_zb_nicht_zugelassen {
            get {
                return ResourceManager.GetString("_t1854_zb_nicht_zugelassen", resourceCulture);
            }
        }
        
        public static string _t1855_vk_pos_aus_cop_aktualisiert {
            get {
                return ResourceManager.GetString("_t1855_vk_pos_aus_cop_aktualisiert", resourceCulture);
            }
        }
        
        public static string _t1856_vk_pos_aus_cop_aktualisieren {
            get {
                return ResourceManager.GetString("_t1856_vk_pos_aus_cop_aktualisieren", resourceCulture);
            }
        }
        
        public static string _t1857_aendern_nicht_moeglich_nurstammpr {
            get {
                return ResourceManager.GetString("_t1857_aendern_nicht_moeglich_nurstammpr", resourceCulture);
            }
        }
        
        public static string _t1858_auswahl_nurstammpr_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1858_auswahl_nurstammpr_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1859_pflichtfeld_mhddatum_fehlt {
            get {
                return ResourceManager.GetString("_t1859_pflichtfeld_mhddatum_fehlt", resourceCulture);
            }
        }
        
        public static string _t1860_import_rabattpreis_ueber_kennz {
            get {
                return ResourceManager.GetString("_t1860_import_rabattpreis_ueber_kennz", resourceCulture);
            }
        }
        
        public static string _t1861_kategorie_darf_nicht_zugeordnet {
            get {
                return ResourceManager.GetString("_t1861_kategorie_darf_nicht_zugeordnet", resourceCulture);
            }
        }
        
        public static string _t1862_entweder_artikel_oder_ean_gb {
            get {
                return ResourceManager.GetString("_t1862_entweder_artikel_oder_ean_gb", resourceCulture);
            }
        }
        
        public static string _t1863_feld_falsch_zugeordnet {
            get {
                return ResourceManager.GetString("_t1863_feld_falsch_zugeordnet", resourceCulture);
            }
        }
        
        public static string _t1864_dswtyp_notizen_abbrechen_nicht_speichern {
            get {
                return ResourceManager.GetString("_t1864_dswtyp_notizen_abbrechen_nicht_speichern", resourceCulture);
            }
        }
        
        public static string _t1865_keinen_bestand_produktionslager {
            get {
                return ResourceManager.GetString("_t1865_keinen_bestand_produktionslager", resourceCulture);
            }
        }
        
        public static string _t1866_felder_leer {
            get {
                return ResourceManager.GetString("_t1866_felder_leer", resourceCulture);
            }
        }
        
        public static string _t1867_dsgvo_sperre {
            get {
                return ResourceManager.GetString("_t1867_dsgvo_sperre", resourceCulture);
            }
        }
        
        public static string _t1868_dsgvo_sperre_fehler {
            get {
                return ResourceManager.GetString("_t1868_dsgvo_sperre_fehler", resourceCulture);
            }
        }
        
        public static string _t1869_dsgvo_entschluess_fehler {
            get {
                return ResourceManager.GetString("_t1869_dsgvo_entschluess_fehler", resourceCulture);
            }
        }
        
        public static string _t1870_dsgvo_sperre_ok {
            get {
                return ResourceManager.GetString("_t1870_dsgvo_sperre_ok", resourceCulture);
            }
        }
        
        public static string _t1871_dsgvo_sperre_ok_adr {
            get {
                return ResourceManager.GetString("_t1871_dsgvo_sperre_ok_adr", resourceCulture);
            }
        }
        
        public static string _t1872_dsgvo_gesperrt {
            get {
                return ResourceManager.GetString("_t1872_dsgvo_gesperrt", resourceCulture);
            }
        }
        
        public static string _t1873_dsgvo_adr_referenz {
            get {
                return ResourceManager.GetString("_t1873_dsgvo_adr_referenz", resourceCulture);
            }
        }
        
        public static string _t1874_dsgvo_sperr_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t1874_dsgvo_sperr_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t1875_1_mhd_liegt_ausserhalb {
            get {
                return ResourceManager.GetString("_t1875_1_mhd_liegt_ausserhalb", resourceCulture);
            }
        }
        
        public static string _t1875_2_ja_speichern {
            get {
                return ResourceManager.GetString("_t1875_2_ja_speichern", resourceCulture);
            }
        }
        
        public static string _t1875_3_nein_speichern_sperrlager {
            get {
                return ResourceManager.GetString("_t1875_3_nein_speichern_sperrlager", resourceCulture);
            }
        }
        
        public static string _t1875_4_abbrechen {
            get {
                return ResourceManager.GetString("_t1875_4_abbrechen", resourceCulture);
            }
        }
        
        public static string _t1876_auswvorlagekeinimport {
            get {
                return ResourceManager.GetString("_t1876_auswvorlagekeinimport", resourceCulture);
            }
        }
        
        public static string _t1877_merk_vorhanden {
            get {
                return ResourceManager.GetString("_t1877_merk_vorhanden", resourceCulture);
            }
        }
        
        public static string _t1878_markierte_zeilen_in_et_kopieren {
            get {
                return ResourceManager.GetString("_t1878_markierte_zeilen_in_et_kopieren", resourceCulture);
            }
        }
        
        public static string _t1879_ausgewaelte_kunden_sperren {
            get {
                return ResourceManager.GetString("_t1879_ausgewaelte_kunden_sperren", resourceCulture);
            }
        }
        
        public static string _t1880_artdurchnachfolgersetz {
            get {
                return ResourceManager.GetString("_t1880_artdurchnachfolgersetz", resourceCulture);
            }
        }
        
        public static string _t1881_merkmale_mit_kopieren {
            get {
                return ResourceManager.GetString("_t1881_merkmale_mit_kopieren", resourceCulture);
            }
        }
        
        public static string _t1882_nicht_als_alternativ {
            get {
                return ResourceManager.GetString("_t1882_nicht_als_alternativ", resourceCulture);
            }
        }
        
        public static string _t1883_bezugskosten_verteilen {
            get {
                return ResourceManager.GetString("_t1883_bezugskosten_verteilen", resourceCulture);
            }
        }
        
        public static string _t1884_copkat_aktualisieren {
            get {
                return ResourceManager.GetString("_t1884_copkat_aktualisieren", resourceCulture);
            }
        }
        
        public static string _t1885_nachfolger_selben_artikel {
            get {
                return ResourceManager.GetString("_t1885_nachfolger_selben_artikel", resourceCulture);
            }
        }
    }
}
