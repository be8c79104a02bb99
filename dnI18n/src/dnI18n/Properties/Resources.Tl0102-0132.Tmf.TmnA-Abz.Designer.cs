namespace dnI18n.Properties {
	public partial class Resources {

		public static string _tl0102_stammdaten_uebertragen {
			get {
				return ResourceManager.GetString("_tl0102_stammdaten_uebertragen", resourceCulture);
			}
		}
		
		public static string _tl0103_tabellen_nicht_vorhanden {
			get {
				return ResourceManager.GetString("_tl0103_tabellen_nicht_vorhanden", resourceCulture);
			}
		}
		
		public static string _tl0104_behaelter_eingeben {
			get {
				return ResourceManager.GetString("_tl0104_behaelter_eingeben", resourceCulture);
			}
		}
		
		public static string _tl0105_1_behaelter_abschliessen {
			get {
				return ResourceManager.GetString("_tl0105_1_behaelter_abschliessen", resourceCulture);
			}
		}
		
		public static string _tl0105_2_behaelter_abschliessen {
			get {
				return ResourceManager.GetString("_tl0105_2_behaelter_abschliessen", resourceCulture);
			}
		}
		
		public static string _tl0106_eingabe_fuer_pos_bereits_abgeschlossen {
			get {
				return ResourceManager.GetString("_tl0106_eingabe_fuer_pos_bereits_abgeschlossen", resourceCulture);
			}
		}
		
		public static string _tl0107_1_behaelter_bereits_verwendet {
			get {
				return ResourceManager.GetString("_tl0107_1_behaelter_bereits_verwendet", resourceCulture);
			}
		}
		
		public static string _tl0107_2_behaelter_bereits_verwendet {
			get {
				return ResourceManager.GetString("_tl0107_2_behaelter_bereits_verwendet", resourceCulture);
			}
		}
		
		public static string _tl0108_1_aktueller_behaelter_nicht_abgeschlossen {
			get {
				return ResourceManager.GetString("_tl0108_1_aktueller_behaelter_nicht_abgeschlossen", resourceCulture);
			}
		}
		
		public static string _tl0108_2_aktueller_behaelter_nicht_abgeschlossen {
			get {
				return ResourceManager.GetString("_tl0108_2_aktueller_behaelter_nicht_abgeschlossen", resourceCulture);
			}
		}
		
		public static string _tl0109_auswahl_nur_ueber_behaelter_beleg_nr {
			get {
				return ResourceManager.GetString("_tl0109_auswahl_nur_ueber_behaelter_beleg_nr", resourceCulture);
			}
		}
		
		public static string _tl0110_kein_bestand_gewaehlt {
			get {
				return ResourceManager.GetString("_tl0110_kein_bestand_gewaehlt", resourceCulture);
			}
		}
		
		public static string _tl0111_angabe_lager_fehlt {
			get {
				return ResourceManager.GetString("_tl0111_angabe_lager_fehlt", resourceCulture);
			}
		}
		
		public static string _tl0112_position_nicht_in_behaelter {
			get {
				return ResourceManager.GetString("_tl0112_position_nicht_in_behaelter", resourceCulture);
			}
		}
		
		public static string _tl0113_neuer_behaelter_aktiv {
			get {
				return ResourceManager.GetString("_tl0113_neuer_behaelter_aktiv", resourceCulture);
			}
		}
		
		public static string _tl0114_pflichtfelder_stammdaten_fehlen {
			get {
				return ResourceManager.GetString("_tl0114_pflichtfelder_stammdaten_fehlen", resourceCulture);
			}
		}
		
		public static string _tl0115_artikel_ist_sperrgut_muss_auf_palette {
			get {
				return ResourceManager.GetString("_tl0115_artikel_ist_sperrgut_muss_auf_palette", resourceCulture);
			}
		}
		
		public static string _tl0116_lager_defekt_nicht_ok {
			get {
				return ResourceManager.GetString("_tl0116_lager_defekt_nicht_ok", resourceCulture);
			}
		}
		
		public static string _tl0117_positionsmenge_auf_defekt_buchen {
			get {
				return ResourceManager.GetString("_tl0117_positionsmenge_auf_defekt_buchen", resourceCulture);
			}
		}
		
		public static string _tl0118_laenge_der_behaelter_nr_ungueltig {
			get {
				return ResourceManager.GetString("_tl0118_laenge_der_behaelter_nr_ungueltig", resourceCulture);
			}
		}
		
		public static string _tl0119_position_kann_nicht_geaendert_werden {
			get {
				return ResourceManager.GetString("_tl0119_position_kann_nicht_geaendert_werden", resourceCulture);
			}
		}
		
		public static string _tl0120_position_kann_nicht_gespeichert_werden {
			get {
				return ResourceManager.GetString("_tl0120_position_kann_nicht_gespeichert_werden", resourceCulture);
			}
		}
		
		public static string _tl0121_auftrag_fehlbestand {
			get {
				return ResourceManager.GetString("_tl0121_auftrag_fehlbestand", resourceCulture);
			}
		}
		
		public static string _tl0122_1_auftrag_behfehlt {
			get {
				return ResourceManager.GetString("_tl0122_1_auftrag_behfehlt", resourceCulture);
			}
		}
		
		public static string _tl0122_2_auftrag_behfehlt {
			get {
				return ResourceManager.GetString("_tl0122_2_auftrag_behfehlt", resourceCulture);
			}
		}
		
		public static string _tl0123_eingabe_an_logistik {
			get {
				return ResourceManager.GetString("_tl0123_eingabe_an_logistik", resourceCulture);
			}
		}
		
		public static string _tl0124_1_behaelter_abschliessen {
			get {
				return ResourceManager.GetString("_tl0124_1_behaelter_abschliessen", resourceCulture);
			}
		}
		
		public static string _tl0124_2_behaelter_abschliessen {
			get {
				return ResourceManager.GetString("_tl0124_2_behaelter_abschliessen", resourceCulture);
			}
		}
		
		public static string _tl0124_3_behaelter_abschliessen {
			get {
				return ResourceManager.GetString("_tl0124_3_behaelter_abschliessen", resourceCulture);
			}
		}
		
		public static string _tl0125_buchen_auf_we_lagerort {
			get {
				return ResourceManager.GetString("_tl0125_buchen_auf_we_lagerort", resourceCulture);
			}
		}
		
		public static string _tl0126_keinen_we_lagerort_gefunden {
			get {
				return ResourceManager.GetString("_tl0126_keinen_we_lagerort_gefunden", resourceCulture);
			}
		}
		
		public static string _tl0127_keinen_wagen_lagerort_gefunden {
			get {
				return ResourceManager.GetString("_tl0127_keinen_wagen_lagerort_gefunden", resourceCulture);
			}
		}
		
		public static string _tl0128_eingaben_fuer_wagenbehaelter_abschliessen {
			get {
				return ResourceManager.GetString("_tl0128_eingaben_fuer_wagenbehaelter_abschliessen", resourceCulture);
			}
		}
		
		public static string _tl0129_druckwiederholung_muss_ueber_mention_logistics_erfolgen {
			get {
				return ResourceManager.GetString("_tl0129_druckwiederholung_muss_ueber_mention_logistics_erfolgen", resourceCulture);
			}
		}
		
		public static string _tl0130_anforderungen_fehlen_trotzdem_beenden {
			get {
				return ResourceManager.GetString("_tl0130_anforderungen_fehlen_trotzdem_beenden", resourceCulture);
			}
		}
		
		public static string _tl0131_erforderlichetabelle_fehlt {
			get {
				return ResourceManager.GetString("_tl0131_erforderlichetabelle_fehlt", resourceCulture);
			}
		}
		
		public static string _tl0132_erforderlicheanschrift_fehlt {
			get {
				return ResourceManager.GetString("_tl0132_erforderlicheanschrift_fehlt", resourceCulture);
			}
		}
		
		public static string _tmf_0001_tmanummer_beek {
			get {
				return ResourceManager.GetString("_tmf_0001_tmanummer_beek", resourceCulture);
			}
		}
		
		public static string _tmf_0002_tmanummer_bevk {
			get {
				return ResourceManager.GetString("_tmf_0002_tmanummer_bevk", resourceCulture);
			}
		}
		
		public static string _tmf_0003_tmaname_beek {
			get {
				return ResourceManager.GetString("_tmf_0003_tmaname_beek", resourceCulture);
			}
		}
		
		public static string _tmf_0004_tmaname_bevk {
			get {
				return ResourceManager.GetString("_tmf_0004_tmaname_bevk", resourceCulture);
			}
		}
		
		public static string _tmf_0005_tmakat_beek {
			get {
				return ResourceManager.GetString("_tmf_0005_tmakat_beek", resourceCulture);
			}
		}
		
		public static string _tmf_0006_tmakat_bevk {
			get {
				return ResourceManager.GetString("_tmf_0006_tmakat_bevk", resourceCulture);
			}
		}
		
		public static string _tmf_0007_tbenutzer {
			get {
				return ResourceManager.GetString("_tmf_0007_tbenutzer", resourceCulture);
			}
		}
		
		public static string _tmf_0008_tkennwort {
			get {
				return ResourceManager.GetString("_tmf_0008_tkennwort", resourceCulture);
			}
		}
		
		public static string _tmf_9000_tok {
			get {
				return ResourceManager.GetString("_tmf_9000_tok", resourceCulture);
			}
		}
		
		public static string _tmf_9001_tabbrechen {
			get {
				return ResourceManager.GetString("_tmf_9001_tabbrechen", resourceCulture);
			}
		}
		
		public static string _tmf_9002_tescabbrechen {
			get {
				return ResourceManager.GetString("_tmf_9002_tescabbrechen", resourceCulture);
			}
		}
		
		public static string _tmf_9999_thilfe {
			get {
				return ResourceManager.GetString("_tmf_9999_thilfe", resourceCulture);
			}
		}
		
		public static string _tmn_nicht_geprueft_ihre_ustid {
			get {
				return ResourceManager.GetString("_tmn_nicht_geprueft_ihre_ustid", resourceCulture);
			}
		}
		
		public static string _tmn_statt_qualif_einfach {
			get {
				return ResourceManager.GetString("_tmn_statt_qualif_einfach", resourceCulture);
			}
		}
		
		public static string _tmn2khk {
			get {
				return ResourceManager.GetString("_tmn2khk", resourceCulture);
			}
		}
		
		public static string _tmn2khkstart {
			get {
				return ResourceManager.GetString("_tmn2khkstart", resourceCulture);
			}
		}
		
		public static string _tmnab {
			get {
				return ResourceManager.GetString("_tmnab", resourceCulture);
			}
		}
		
		public static string _tmnabadretikett {
			get {
				return ResourceManager.GetString("_tmnabadretikett", resourceCulture);
			}
		}
		
		public static string _tmnabckundenums {
			get {
				return ResourceManager.GetString("_tmnabckundenums", resourceCulture);
			}
		}
		
		public static string _tmnabdett {
			get {
				return ResourceManager.GetString("_tmnabdett", resourceCulture);
			}
		}
		
		public static string _tmnabdiag {
			get {
				return ResourceManager.GetString("_tmnabdiag", resourceCulture);
			}
		}
		
		public static string _tmnabeig {
			get {
				return ResourceManager.GetString("_tmnabeig", resourceCulture);
			}
		}
		
		public static string _tmnabeigbest {
			get {
				return ResourceManager.GetString("_tmnabeigbest", resourceCulture);
			}
		}
		
		public static string _tmnabende {
			get {
				return ResourceManager.GetString("_tmnabende", resourceCulture);
			}
		}
		
		public static string _tmnabet {
			get {
				return ResourceManager.GetString("_tmnabet", resourceCulture);
			}
		}
		
		public static string _tmnabexport {
			get {
				return ResourceManager.GetString("_tmnabexport", resourceCulture);
			}
		}
		
		public static string _tmnabfact {
			get {
				return ResourceManager.GetString("_tmnabfact", resourceCulture);
			}
		}
		
		public static string _tmnabfax {
			get {
				return ResourceManager.GetString("_tmnabfax", resourceCulture);
			}
		}
		
		public static string _tmnabfilumb {
			get {
				return ResourceManager.GetString("_tmnabfilumb", resourceCulture);
			}
		}
		
		public static string _tmnabges {
			get {
				return ResourceManager.GetString("_tmnabges", resourceCulture);
			}
		}
		
		public static string _tmnabhdaction {
			get {
				return ResourceManager.GetString("_tmnabhdaction", resourceCulture);
			}
		}
		
		public static string _tmnabhdbea {
			get {
				return ResourceManager.GetString("_tmnabhdbea", resourceCulture);
			}
		}
		
		public static string _tmnabhdcaption {
			get {
				return ResourceManager.GetString("_tmnabhdcaption", resourceCulture);
			}
		}
		
		public static string _tmnabhdmain {
			get {
				return ResourceManager.GetString("_tmnabhdmain", resourceCulture);
			}
		}
		
		public static string _tmnabhdprio {
			get {
				return ResourceManager.GetString("_tmnabhdprio", resourceCulture);
			}
		}
		
		public static string _tmnabhdstatus {
			get {
				return ResourceManager.GetString("_tmnabhdstatus", resourceCulture);
			}
		}
		
		public static string _tmnabhdsuch {
			get {
				return ResourceManager.GetString("_tmnabhdsuch", resourceCulture);
			}
		}
		
		public static string _tmnabhdvorein {
			get {
				return ResourceManager.GetString("_tmnabhdvorein", resourceCulture);
			}
		}
		
		public static string _tmnabhelpdesk {
			get {
				return ResourceManager.GetString("_tmnabhelpdesk", resourceCulture);
			}
		}
		
		public static string _tmnabinv {
			get {
				return ResourceManager.GetString("_tmnabinv", resourceCulture);
			}
		}
		
		public static string _tmnabinvba {
			get {
				return ResourceManager.GetString("_tmnabinvba", resourceCulture);
			}
		}
		
		public static string _tmnabinvbd {
			get {
				return ResourceManager.GetString("_tmnabinvbd", resourceCulture);
			}
		}
		
		public static string _tmnabinvbe {
			get {
				return ResourceManager.GetString("_tmnabinvbe", resourceCulture);
			}
		}
		
		public static string _tmnabinvbewert {
			get {
				return ResourceManager.GetString("_tmnabinvbewert", resourceCulture);
			}
		}
		
		public static string _tmnabinvbl {
			get {
				return ResourceManager.GetString("_tmnabinvbl", resourceCulture);
			}
		}
		
		public static string _tmnabinvbn {
			get {
				return ResourceManager.GetString("_tmnabinvbn", resourceCulture);
			}
		}
		
		public static string _tmnabinvbu {
			get {
				return ResourceManager.GetString("_tmnabinvbu", resourceCulture);
			}
		}
		
		public static string _tmnabinvdiff {
			get {
				return ResourceManager.GetString("_tmnabinvdiff", resourceCulture);
			}
		}
		
		public static string _tmnabinvpermeing {
			get {
				return ResourceManager.GetString("_tmnabinvpermeing", resourceCulture);
			}
		}
		
		public static string _tmnabinvpermsuch {
			get {
				return ResourceManager.GetString("_tmnabinvpermsuch", resourceCulture);
			}
		}
		
		public static string _tmnabinvpermverw {
			get {
				return ResourceManager.GetString("_tmnabinvpermverw", resourceCulture);
			}
		}
		
		public static string _tmnabkasbele {
			get {
				return ResourceManager.GetString("_tmnabkasbele", resourceCulture);
			}
		}
		
		public static string _tmnabkasbels {
			get {
				return ResourceManager.GetString("_tmnabkasbels", resourceCulture);
			}
		}
		
		public static string _tmnabkase {
			get {
				return ResourceManager.GetString("_tmnabkase", resourceCulture);
			}
		}
		
		public static string _tmnabkass {
			get {
				return ResourceManager.GetString("_tmnabkass", resourceCulture);
			}
		}
		
		public static string _tmnabkasse {
			get {
				return ResourceManager.GetString("_tmnabkasse", resourceCulture);
			}
		}
		
		public static string _tmnabkasse_auslagen {
			get {
				return ResourceManager.GetString("_tmnabkasse_auslagen", resourceCulture);
			}
		}
		
		public static string _tmnablaganf {
			get {
				return ResourceManager.GetString("_tmnablaganf", resourceCulture);
			}
		}
		
		public static string _tmnablagfil {
			get {
				return ResourceManager.GetString("_tmnablagfil", resourceCulture);
			}
		}
		
		public static string _tmnablagueber {
			get {
				return ResourceManager.GetString("_tmnablagueber", resourceCulture);
			}
		}
		
		public static string _tmnablaguml {
			get {
				return ResourceManager.GetString("_tmnablaguml", resourceCulture);
			}
		}
		
		public static string _tmnablagvb {
			get {
				return ResourceManager.GetString("_tmnablagvb", resourceCulture);
			}
		}
		
		public static string _tmnablagwe {
			get {
				return ResourceManager.GetString("_tmnablagwe", resourceCulture);
			}
		}
		
		public static string _tmnabls {
			get {
				return ResourceManager.GetString("_tmnabls", resourceCulture);
			}
		}
		
		public static string _tmnabmahn {
			get {
				return ResourceManager.GetString("_tmnabmahn", resourceCulture);
			}
		}
		
		public static string _tmnabmahnba {
			get {
				return ResourceManager.GetString("_tmnabmahnba", resourceCulture);
			}
		}
		
		public static string _tmnabmanb {
			get {
				return ResourceManager.GetString("_tmnabmanb", resourceCulture);
			}
		}
		
		public static string _tmnabmandumb {
			get {
				return ResourceManager.GetString("_tmnabmandumb", resourceCulture);
			}
		}
		
		public static string _tmnabmb2 {
			get {
				return ResourceManager.GetString("_tmnabmb2", resourceCulture);
			}
		}
		
		public static string _tmnabmbest {
			get {
				return ResourceManager.GetString("_tmnabmbest", resourceCulture);
			}
		}
		
		public static string _tmnabmbrep {
			get {
				return ResourceManager.GetString("_tmnabmbrep", resourceCulture);
			}
		}
		
		public static string _tmnabneuanm {
			get {
				return ResourceManager.GetString("_tmnabneuanm", resourceCulture);
			}
		}
		
		public static string _tmnabops {
			get {
				return ResourceManager.GetString("_tmnabops", resourceCulture);
			}
		}
		
		public static string _tmnabpreis {
			get {
				return ResourceManager.GetString("_tmnabpreis", resourceCulture);
			}
		}
		
		public static string _tmnabprov {
			get {
				return ResourceManager.GetString("_tmnabprov", resourceCulture);
			}
		}
		
		public static string _tmnabrab {
			get {
				return ResourceManager.GetString("_tmnabrab", resourceCulture);
			}
		}
		
		public static string _tmnabsera {
			get {
				return ResourceManager.GetString("_tmnabsera", resourceCulture);
			}
		}
		
		public static string _tmnabserbar {
			get {
				return ResourceManager.GetString("_tmnabserbar", resourceCulture);
			}
		}
		
		public static string _tmnabsere {
			get {
				return ResourceManager.GetString("_tmnabsere", resourceCulture);
			}
		}
		
		public static string _tmnabseresl {
			get {
				return ResourceManager.GetString("_tmnabseresl", resourceCulture);
			}
		}
		
		public static string _tmnabserpreisschild {
			get {
				return ResourceManager.GetString("_tmnabserpreisschild", resourceCulture);
			}
		}
		
		public static string _tmnabsers {
			get {
				return ResourceManager.GetString("_tmnabsers", resourceCulture);
			}
		}
		
		public static string _tmnabseru {
			get {
				return ResourceManager.GetString("_tmnabseru", resourceCulture);
			}
		}
		
		public static string _tmnabsnr {
			get {
				return ResourceManager.GetString("_tmnabsnr", resourceCulture);
			}
		}
		
		public static string _tmnabterg {
			get {
				return ResourceManager.GetString("_tmnabterg", resourceCulture);
			}
		}
		
		public static string _tmnabtst {
			get {
				return ResourceManager.GetString("_tmnabtst", resourceCulture);
			}
		}
		
		public static string _tmnabtumn {
			get {
				return ResourceManager.GetString("_tmnabtumn", resourceCulture);
			}
		}
		
		public static string _tmnabtumr {
			get {
				return ResourceManager.GetString("_tmnabtumr", resourceCulture);
			}
		}
		
		public static string _tmnabtums {
			get {
				return ResourceManager.GetString("_tmnabtums", resourceCulture);
			}
		}
		
		public static string _tmnabupdate {
			get {
				return ResourceManager.GetString("_tmnabupdate", resourceCulture);
			}
		}
		
		public static string _tmnabupdcheck {
			get {
				return ResourceManager.GetString("_tmnabupdcheck", resourceCulture);
			}
		}
		
		public static string _tmnabupdfox {
			get {
				return ResourceManager.GetString("_tmnabupdfox", resourceCulture);
			}
		}
		
		public static string _tmnabupdfoxloe {
			get {
				return ResourceManager.GetString("_tmnabupdfoxloe", resourceCulture);
			}
		}
		
		public static string _tmnabupdsql {
			get {
				return ResourceManager.GetString("_tmnabupdsql", resourceCulture);
			}
		}
		
		public static string _tmnabvefact {
			get {
				return ResourceManager.GetString("_tmnabvefact", resourceCulture);
			}
		}
		
		public static string _tmnabvsabw {
			get {
				return ResourceManager.GetString("_tmnabvsabw", resourceCulture);
			}
		}
		
		public static string _tmnabvsaus {
			get {
				return ResourceManager.GetString("_tmnabvsaus", resourceCulture);
			}
		}
		
		public static string _tmnabvsdsvein {
			get {
				return ResourceManager.GetString("_tmnabvsdsvein", resourceCulture);
			}
		}
		
		public static string _tmnabvsepp {
			get {
				return ResourceManager.GetString("_tmnabvsepp", resourceCulture);
			}
		}
		
		public static string _tmnabvsexp {
			get {
				return ResourceManager.GetString("_tmnabvsexp", resourceCulture);
			}
		}
		
		public static string _tmnabvsgpa {
			get {
				return ResourceManager.GetString("_tmnabvsgpa", resourceCulture);
			}
		}
		
		public static string _tmnabvsgpaein {
			get {
				return ResourceManager.GetString("_tmnabvsgpaein", resourceCulture);
			}
		}
		
		public static string _tmnabvsgpatab {
			get {
				return ResourceManager.GetString("_tmnabvsgpatab", resourceCulture);
			}
		}
		
		public static string _tmnabvsstatus {
			get {
				return ResourceManager.GetString("_tmnabvsstatus", resourceCulture);
			}
		}
		
		public static string _tmnabvsstp {
			get {
				return ResourceManager.GetString("_tmnabvsstp", resourceCulture);
			}
		}
		
		public static string _tmnabvssts {
			get {
				return ResourceManager.GetString("_tmnabvssts", resourceCulture);
			}
		}
		
		public static string _tmnabvssuc {
			get {
				return ResourceManager.GetString("_tmnabvssuc", resourceCulture);
			}
		}
		
		public static string _tmnabvstof {
			get {
				return ResourceManager.GetString("_tmnabvstof", resourceCulture);
			}
		}
		
		public static string _tmnabvstofabn {
			get {
				return ResourceManager.GetString("_tmnabvstofabn", resourceCulture);
			}
		}
		
		public static string _tmnabvstofausg {
			get {
				return ResourceManager.GetString("_tmnabvstofausg", resourceCulture);
			}
		}
		
		public static string _tmnabvstofdir {
			get {
				return ResourceManager.GetString("_tmnabvstofdir", resourceCulture);
			}
		}
		
		public static string _tmnabvstofein {
			get {
				return ResourceManager.GetString("_tmnabvstofein", resourceCulture);
			}
		}
		
		public static string _tmnabvstoffru {
			get {
				return ResourceManager.GetString("_tmnabvstoffru", resourceCulture);
			}
		}
		
		public static string _tmnabvstofnl {
			get {
				return ResourceManager.GetString("_tmnabvstofnl", resourceCulture);
			}
		}
		
		public static string _tmnabvstofnn {
			get {
				return ResourceManager.GetString("_tmnabvstofnn", resourceCulture);
			}
		}
		
		public static string _tmnabvstofsam {
			get {
				return ResourceManager.GetString("_tmnabvstofsam", resourceCulture);
			}
		}
		
		public static string _tmnabvstofstd {
			get {
				return ResourceManager.GetString("_tmnabvstofstd", resourceCulture);
			}
		}
		
		public static string _tmnabvstoftab {
			get {
				return ResourceManager.GetString("_tmnabvstoftab", resourceCulture);
			}
		}
		
		public static string _tmnabvstofver {
			get {
				return ResourceManager.GetString("_tmnabvstofver", resourceCulture);
			}
		}
		
		public static string _tmnabvstofvers {
			get {
				return ResourceManager.GetString("_tmnabvstofvers", resourceCulture);
			}
		}
		
		public static string _tmnabvstofvor {
			get {
				return ResourceManager.GetString("_tmnabvstofvor", resourceCulture);
			}
		}
		
		public static string _tmnabvsupsein {
			get {
				return ResourceManager.GetString("_tmnabvsupsein", resourceCulture);
			}
		}
		
		public static string _tmnabvsupstab {
			get {
				return ResourceManager.GetString("_tmnabvsupstab", resourceCulture);
			}
		}
		
		public static string _tmnabvsxxx {
			get {
				return ResourceManager.GetString("_tmnabvsxxx", resourceCulture);
			}
		}
		
		public static string _tmnabvsxxxein {
			get {
				return ResourceManager.GetString("_tmnabvsxxxein", resourceCulture);
			}
		}
		
		public static string _tmnabvsxxxtab {
			get {
				return ResourceManager.GetString("_tmnabvsxxxtab", resourceCulture);
			}
		}
		
		public static string _tmnabvszon {
			get {
				return ResourceManager.GetString("_tmnabvszon", resourceCulture);
			}
		}
		
		public static string _tmnabvszus {
			get {
				return ResourceManager.GetString("_tmnabvszus", resourceCulture);
			}
		}
		
		public static string _tmnabwaet {
			get {
				return ResourceManager.GetString("_tmnabwaet", resourceCulture);
			}
		}
		
		public static string _tmnabwaetwa {
			get {
				return ResourceManager.GetString("_tmnabwaetwa", resourceCulture);
			}
		}
		
		public static string _tmnabwebest {
			get {
				return ResourceManager.GetString("_tmnabwebest", resourceCulture);
			}
		}
		
		public static string _tmnabweet {
			get {
				return ResourceManager.GetString("_tmnabweet", resourceCulture);
			}
		}
		
		public static string _tmnabweetdatenblatt {
			get {
				return ResourceManager.GetString("_tmnabweetdatenblatt", resourceCulture);
			}
		}
		
		public static string _tmnabweetpreisschild {
			get {
				return ResourceManager.GetString("_tmnabweetpreisschild", resourceCulture);
			}
		}
		
		public static string _tmnabwemo {
			get {
				return ResourceManager.GetString("_tmnabwemo", resourceCulture);
			}
		}
		
		public static string _tmnabwepr {
			get {
				return ResourceManager.GetString("_tmnabwepr", resourceCulture);
			}
		}
		
		public static string _tmnabwerkmont {
			get {
				return ResourceManager.GetString("_tmnabwerkmont", resourceCulture);
			}
		}
		
		public static string _tmnabwezus {
			get {
				return ResourceManager.GetString("_tmnabwezus", resourceCulture);
			}
		}
		
		public static string _tmnabwkz {
			get {
				return ResourceManager.GetString("_tmnabwkz", resourceCulture);
			}
		}
		
		public static string _tmnabwkzl {
			get {
				return ResourceManager.GetString("_tmnabwkzl", resourceCulture);
			}
		}
		
		public static string _tmnabwkzt {
			get {
				return ResourceManager.GetString("_tmnabwkzt", resourceCulture);
			}
		}
		
		public static string _tmnabwork {
			get {
				return ResourceManager.GetString("_tmnabwork", resourceCulture);
			}
		}
		
		public static string _tmnabws {
			get {
				return ResourceManager.GetString("_tmnabws", resourceCulture);
			}
		}
		
		public static string _tmnabwvor {
			get {
				return ResourceManager.GetString("_tmnabwvor", resourceCulture);
			}
		}
		
		public static string _tmnabwvorbe {
			get {
				return ResourceManager.GetString("_tmnabwvorbe", resourceCulture);
			}
		}
		
		public static string _tmnabwvormb {
			get {
				return ResourceManager.GetString("_tmnabwvormb", resourceCulture);
			}
		}
		
		public static string _tmnabwvorob {
			get {
				return ResourceManager.GetString("_tmnabwvorob", resourceCulture);
			}
		}
		
		public static string _tmnabza {
			get {
				return ResourceManager.GetString("_tmnabza", resourceCulture);
			}
		}
		
		public static string _tmnabzabl {
			get {
				return ResourceManager.GetString("_tmnabzabl", resourceCulture);
			}
		}
		
		public static string _tmnabzabs {
			get {
				return ResourceManager.GetString("_tmnabzabs", resourceCulture);
			}
		}
		
		public static string _tmnabzabt {
			get {
				return ResourceManager.GetString("_tmnabzabt", resourceCulture);
			}
		}
		
		public static string _tmnabzanb {
			get {
				return ResourceManager.GetString("_tmnabzanb", resourceCulture);
			}
		}
		
		public static string _tmnabzaop {
			get {
				return ResourceManager.GetString("_tmnabzaop", resourceCulture);
			}
		}
		
		public static string _tmnabzasl {
			get {
				return ResourceManager.GetString("_tmnabzasl", resourceCulture);
			}
		}
		
		public static string _tmnabzasz {
			get {
				return ResourceManager.GetString("_tmnabzasz", resourceCulture);
			}
		}
		
		public static string _tmnabzaua {
			get {
				return ResourceManager.GetString("_tmnabzaua", resourceCulture);
			}
		}
		
		public static string _tmnabzaul {
			get {
				return ResourceManager.GetString("_tmnabzaul", resourceCulture);
			}
		}
		
		public static string _tmnabzaun {
			get {
				return ResourceManager.GetString("_tmnabzaun", resourceCulture);
			}
		}
		
		public static string _tmnabzaus {
			get {
				return ResourceManager.GetString("_tmnabzaus", resourceCulture);
			}
		}
		
		public static string _tmnabzauw {
			get {
				return ResourceManager.GetString("_tmnabzauw", resourceCulture);
			}
		}
		
		public static string _tmnabzaza {
			get {
				return ResourceManager.GetString("_tmnabzaza", resourceCulture);
			}
		}
		
		public static string _tmnabze {
			get {
				return ResourceManager.GetString("_tmnabze", resourceCulture);
			}
		}
		
		public static string _tmnabze_se {
			get {
				return ResourceManager.GetString("_tmnabze_se", resourceCulture);
			}
		}
		
		public static string _tmnabzebl {
			get {
				return ResourceManager.GetString("_tmnabzebl", resourceCulture);
			}
		}
		
		public static string _tmnabzebs {
			get {
				return ResourceManager.GetString("_tmnabzebs", resourceCulture);
			}
		}
		
		public static string _tmnabzebt {
			get {
				return ResourceManager.GetString("_tmnabzebt", resourceCulture);
			}
		}
		
		public static string _tmnabzekno {
			get {
				return ResourceManager.GetString("_tmnabzekno", resourceCulture);
			}
		}
		
		public static string _tmnabzeksa {
			get {
				return ResourceManager.GetString("_tmnabzeksa", resourceCulture);
			}
		}
		
		public static string _tmnabzenb {
			get {
				return ResourceManager.GetString("_tmnabzenb", resourceCulture);
			}
		}
		
		public static string _tmnabzeop {
			get {
				return ResourceManager.GetString("_tmnabzeop", resourceCulture);
			}
		}
		
		public static string _tmnabzesb {
			get {
				return ResourceManager.GetString("_tmnabzesb", resourceCulture);
			}
		}
		
		public static string _tmnabzesgb {
			get {
				return ResourceManager.GetString("_tmnabzesgb", resourceCulture);
			}
		}
		
		public static string _tmnabzesk {
			get {
				return ResourceManager.GetString("_tmnabzesk", resourceCulture);
			}
		}
		
		public static string _tmnabzesz {
			get {
				return ResourceManager.GetString("_tmnabzesz", resourceCulture);
			}
		}
		
		public static string _tmnabzeua {
			get {
				return ResourceManager.GetString("_tmnabzeua", resourceCulture);
			}
		}
		
		public static string _tmnabzeul {
			get {
				return ResourceManager.GetString("_tmnabzeul", resourceCulture);
			}
		}
		
		public static string _tmnabzeun {
			get {
				return ResourceManager.GetString("_tmnabzeun", resourceCulture);
			}
		}
		
		public static string _tmnabzeus {
			get {
				return ResourceManager.GetString("_tmnabzeus", resourceCulture);
			}
		}
		
		public static string _tmnabzeuw {
			get {
				return ResourceManager.GetString("_tmnabzeuw", resourceCulture);
			}
		}
		
		public static string _tmnabzeze {
			get {
				return ResourceManager.GetString("_tmnabzeze", resourceCulture);
			}
		}
	}
}
