/*
 * Exposes a block of localized texts as static read-only properties of the partial Resources
 * class, each returning the text stored under one fixed key. Each getter calls
 * ResourceManager.GetString with a string literal equal to its own property name and the shared
 * resourceCulture value, so what a caller gets follows whatever culture resourceCulture holds at
 * the moment of the read. No property takes arguments or keeps its result, so each read performs a
 * new lookup. Many keys share a numeric code and differ only in a _1, _2 or _3 segment or in their
 * tail, and each of those is a separate entry with its own property.
 */
namespace dnI18n.Properties {
    public partial class Resources {
        
        /// <summary>
        /// _tctjadebkre sits outside the _tf numbering that the other keys here use. Its string
        /// literal is the only link between this property and the stored text, so renaming the
        /// property alone leaves the lookup untouched.
        /// </summary>
        public static string _tctjadebkre {
            get {
                return ResourceManager.GetString("_tctjadebkre", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _tf_1009 keys put an underscore between tf and the number, unlike the _tf0001-style
        /// keys further down. The lookup uses the literal exactly as written, so that underscore
        /// must stay.
        /// </summary>
        public static string _tf_1009_1_saldo_konto {
            get {
                return ResourceManager.GetString("_tf_1009_1_saldo_konto", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second part of the 1009 pair. It is read separately from _tf_1009_1_saldo_konto, so each
        /// part is translated and maintained as its own entry.
        /// </summary>
        public static string _tf_1009_2_ungleich_0 {
            get {
                return ResourceManager.GetString("_tf_1009_2_ungleich_0", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here on the keys use a four-digit code after _tf. The zero padding is part of the
        /// key text, so _tf0001 and a hypothetical _tf1 would be two different entries.
        /// </summary>
        public static string _tf0001_afa_berechnet {
            get {
                return ResourceManager.GetString("_tf0001_afa_berechnet", resourceCulture);
            }
        }
        
        /// <summary>
        /// The code 0002 is the only thing separating this key from its neighbours; the tail after
        /// it must also match character for character.
        /// </summary>
        public static string _tf0002_artikel_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_tf0002_artikel_nicht_vorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0003 and _tf0004 end in the same gesperrtem_zeitraum wording but are different keys,
        /// so the two texts can be changed independently.
        /// </summary>
        public static string _tf0003_datum_innerhalb_gesperrtem_zeitraum {
            get {
                return ResourceManager.GetString("_tf0003_datum_innerhalb_gesperrtem_zeitraum", resourceCulture);
            }
        }
        
        public static string _tf0004_dauer_innerhalb_gesperrtem_zeitraum {
            get {
                return ResourceManager.GetString("_tf0004_dauer_innerhalb_gesperrtem_zeitraum", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here it has no fallback of its own; whatever GetString returns for
        /// this key and resourceCulture is passed straight to the caller.
        /// </summary>
        public static string _tf0005_jahr_fehlt_in_jahresstammdaten {
            get {
                return ResourceManager.GetString("_tf0005_jahr_fehlt_in_jahresstammdaten", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal repeats the property name. If the property is renamed, the literal has to
        /// stay unchanged for the same entry to be found.
        /// </summary>
        public static string _tf0006_konto_loeschen {
            get {
                return ResourceManager.GetString("_tf0006_konto_loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0100 and _tf0101 form a deaktivieren/aktivieren pair under consecutive codes, but
        /// nothing in this class ties the two lookups together.
        /// </summary>
        public static string _tf0100_felder_deaktivieren {
            get {
                return ResourceManager.GetString("_tf0100_felder_deaktivieren", resourceCulture);
            }
        }
        
        public static string _tf0101_felder_aktivieren {
            get {
                return ResourceManager.GetString("_tf0101_felder_aktivieren", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0102 is split into a _1 and a _2 entry. This getter returns only the first part, and
        /// nothing in this class joins it with _tf0102_2.
        /// </summary>
        public static string _tf0102_1_standard_wiederherstellen {
            get {
                return ResourceManager.GetString("_tf0102_1_standard_wiederherstellen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second part of _tf0102. It comes from the same language as the first part only if
        /// resourceCulture does not change between the two reads.
        /// </summary>
        public static string _tf0102_2_vorgang_laesst_sich_nicht_rueckg_machen {
            get {
                return ResourceManager.GetString("_tf0102_2_vorgang_laesst_sich_nicht_rueckg_machen", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0103 and _tf0104 have no part numbers, so each code maps to exactly one key here.
        /// </summary>
        public static string _tf0103_neue_felder_einfuegen {
            get {
                return ResourceManager.GetString("_tf0103_neue_felder_einfuegen", resourceCulture);
            }
        }
        
        public static string _tf0104_felder_aendern {
            get {
                return ResourceManager.GetString("_tf0104_felder_aendern", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 0105 code closes the 01xx range in this file; the next key jumps to the 0200 range.
        /// </summary>
        public static string _tf0105_keine_belegart_zugeordnet {
            get {
                return ResourceManager.GetString("_tf0105_keine_belegart_zugeordnet", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0200 is split across three entries, _1 to _3. Each property returns one part only, so
        /// the three texts come from one culture only if resourceCulture stays the same across all
        /// three reads.
        /// </summary>
        public static string _tf0200_1_der_bericht {
            get {
                return ResourceManager.GetString("_tf0200_1_der_bericht", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key spells z_zt with an underscore, whereas _tf0601_2 spells zzt. Each literal must
        /// stay exactly as written to reach its own entry.
        /// </summary>
        public static string _tf0200_2_wird_z_zt_von_arbeitsplatz {
            get {
                return ResourceManager.GetString("_tf0200_2_wird_z_zt_von_arbeitsplatz", resourceCulture);
            }
        }
        
        /// <summary>
        /// Its tail matches _tf0601_3 and _tf0662_3, yet each is a separate key, so editing the
        /// text of one leaves the others unchanged.
        /// </summary>
        public static string _tf0200_3_bearbeitet {
            get {
                return ResourceManager.GetString("_tf0200_3_bearbeitet", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0201 repeats the three-part layout of _tf0200, and its first part has the same
        /// der_bericht tail. Because the code differs, the two first parts are separate entries
        /// that may hold different text.
        /// </summary>
        public static string _tf0201_1_der_bericht {
            get {
                return ResourceManager.GetString("_tf0201_1_der_bericht", resourceCulture);
            }
        }
        
        /// <summary>
        /// Middle part of _tf0201. Its tail is the same as _tf0602_2, but the code keeps the two
        /// keys apart.
        /// </summary>
        public static string _tf0201_2_wird_von_ihnen_z_zt_in_einer_anderen {
            get {
                return ResourceManager.GetString("_tf0201_2_wird_von_ihnen_z_zt_in_einer_anderen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last of the three _tf0201 parts. It has the same tail as _tf0602_3 and is looked up with
        /// the same resourceCulture as its siblings.
        /// </summary>
        public static string _tf0201_3_funktion_des_systems_bearbeitet {
            get {
                return ResourceManager.GetString("_tf0201_3_funktion_des_systems_bearbeitet", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0601_1 is one of four _1 keys in this file ending in stapel, with _tf0602_1,
        /// _tf0631_1 and _tf0640_1. Each code has its own copy of that text.
        /// </summary>
        public static string _tf0601_1_stapel {
            get {
                return ResourceManager.GetString("_tf0601_1_stapel", resourceCulture);
            }
        }
        
        /// <summary>
        /// Spelled zzt with no underscore, unlike _tf0200_2. The two similar keys cannot stand in
        /// for each other.
        /// </summary>
        public static string _tf0601_2_wird_zzt_von_arbeitsplatz {
            get {
                return ResourceManager.GetString("_tf0601_2_wird_zzt_von_arbeitsplatz", resourceCulture);
            }
        }
        
        /// <summary>
        /// Third part of _tf0601, with the bearbeitet tail shared by _tf0200_3 and _tf0662_3.
        /// </summary>
        public static string _tf0601_3_bearbeitet {
            get {
                return ResourceManager.GetString("_tf0601_3_bearbeitet", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0602 mirrors the three-part layout of _tf0201. Its stapel first part is separate from
        /// _tf0601_1 even though the tails match.
        /// </summary>
        public static string _tf0602_1_stapel {
            get {
                return ResourceManager.GetString("_tf0602_1_stapel", resourceCulture);
            }
        }
        
        public static string _tf0602_2_wird_von_ihnen_z_zt_in_einer_anderen {
            get {
                return ResourceManager.GetString("_tf0602_2_wird_von_ihnen_z_zt_in_einer_anderen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Closes the _tf0602 set. All three parts are read independently, with no ordering
        /// required between the getters.
        /// </summary>
        public static string _tf0602_3_funktion_des_systems_bearbeitet {
            get {
                return ResourceManager.GetString("_tf0602_3_funktion_des_systems_bearbeitet", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here the 06xx keys mostly carry a single part each, so one property holds the whole
        /// text for its code.
        /// </summary>
        public static string _tf0603_buchung_in_ordnung {
            get {
                return ResourceManager.GetString("_tf0603_buchung_in_ordnung", resourceCulture);
            }
        }
        
        public static string _tf0604_aktuelle_buchung_verwerfen {
            get {
                return ResourceManager.GetString("_tf0604_aktuelle_buchung_verwerfen", resourceCulture);
            }
        }
        
        public static string _tf0605_buchung_loeschen {
            get {
                return ResourceManager.GetString("_tf0605_buchung_loeschen", resourceCulture);
            }
        }
        
        public static string _tf0606_buchung_im_aenderungsmodus {
            get {
                return ResourceManager.GetString("_tf0606_buchung_im_aenderungsmodus", resourceCulture);
            }
        }
        
        /// <summary>
        /// The tail wording of _tf0607 also appears in the plural form under _tf0702, but they are
        /// different keys.
        /// </summary>
        public static string _tf0607_stapel_enthaelt_buchungen {
            get {
                return ResourceManager.GetString("_tf0607_stapel_enthaelt_buchungen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Shares its ausserhalb wording with _tf0650_3, but under its own code.
        /// </summary>
        public static string _tf0608_ausserhalb_der_aktuellen_buchungsperiode {
            get {
                return ResourceManager.GetString("_tf0608_ausserhalb_der_aktuellen_buchungsperiode", resourceCulture);
            }
        }
        
        public static string _tf0609_angabe_steuerschluessel_ungueltig {
            get {
                return ResourceManager.GetString("_tf0609_angabe_steuerschluessel_ungueltig", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0610 has three keys: this _1_weiter entry, a bare _tf0610_2, and one with no part
        /// number. The code alone therefore does not name one entry.
        /// </summary>
        public static string _tf0610_1_weiter {
            get {
                return ResourceManager.GetString("_tf0610_1_weiter", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key ends right after the part number and has no tail, so searching the resources by
        /// wording will not find it; the literal must stay exactly _tf0610_2.
        /// </summary>
        public static string _tf0610_2 {
            get {
                return ResourceManager.GetString("_tf0610_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// This tf0610 key has no part number, so it is its own entry apart from _tf0610_1_weiter
        /// and _tf0610_2 even though all three share the code.
        /// </summary>
        public static string _tf0610_steuerart_passt_nicht_zum_steuerschluessel {
            get {
                return ResourceManager.GetString("_tf0610_steuerart_passt_nicht_zum_steuerschluessel", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0611 is a two-part pair. The _1 and _2 texts are fetched by separate reads of
        /// resourceCulture.
        /// </summary>
        public static string _tf0611_1_steuerschluessel_ungueltig {
            get {
                return ResourceManager.GetString("_tf0611_1_steuerschluessel_ungueltig", resourceCulture);
            }
        }
        
        public static string _tf0611_2_gueltig_schluessel_lt_konto_oder_leer {
            get {
                return ResourceManager.GetString("_tf0611_2_gueltig_schluessel_lt_konto_oder_leer", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0612, _tf0614 and _tf0616 start with the same keine_vollstaendige wording but point
        /// to three unrelated entries.
        /// </summary>
        public static string _tf0612_keine_vollstaendige_eingabe_der_kosten {
            get {
                return ResourceManager.GetString("_tf0612_keine_vollstaendige_eingabe_der_kosten", resourceCulture);
            }
        }
        
        public static string _tf0613_buchungsperiode_ungleich_belegdatum {
            get {
                return ResourceManager.GetString("_tf0613_buchungsperiode_ungleich_belegdatum", resourceCulture);
            }
        }
        
        public static string _tf0614_keine_vollstaendige_eingabe_der_opdaten {
            get {
                return ResourceManager.GetString("_tf0614_keine_vollstaendige_eingabe_der_opdaten", resourceCulture);
            }
        }
        
        /// <summary>
        /// One single-part key; its text does not depend on any other property in this class.
        /// </summary>
        public static string _tf0615_keine_offenen_posten_vorhanden {
            get {
                return ResourceManager.GetString("_tf0615_keine_offenen_posten_vorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same tail as _tf0676_keine_vollstaendige_zuordnung; changing the text under one code
        /// does not affect the other.
        /// </summary>
        public static string _tf0616_keine_vollstaendige_zuordnung {
            get {
                return ResourceManager.GetString("_tf0616_keine_vollstaendige_zuordnung", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0617 uses part numbers 1 to 7, but parts 3 to 7 each have several keys: four under
        /// _3, three under _4 and two each under _5, _6 and _7. The full tail, not the part number,
        /// selects the entry.
        /// </summary>
        public static string _tf0617_1_eingabe_konto {
            get {
                return ResourceManager.GetString("_tf0617_1_eingabe_konto", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only _2 key of _tf0617, so for this part the number does identify a single entry.
        /// </summary>
        public static string _tf0617_2_aufgrund_buchungsart_ungueltig {
            get {
                return ResourceManager.GetString("_tf0617_2_aufgrund_buchungsart_ungueltig", resourceCulture);
            }
        }
        
        /// <summary>
        /// First of the four _3 variants. They differ only after _tf0617_3_, so the whole literal
        /// has to match.
        /// </summary>
        public static string _tf0617_3_keine_aufteilungsbuchungen {
            get {
                return ResourceManager.GetString("_tf0617_3_keine_aufteilungsbuchungen", resourceCulture);
            }
        }
        
        public static string _tf0617_3_nur_debitoren_zulaessig {
            get {
                return ResourceManager.GetString("_tf0617_3_nur_debitoren_zulaessig", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same tail as _tf0617_6_nur_kreditoren_zulaessig. Only the part number keeps the two keys
        /// apart.
        /// </summary>
        public static string _tf0617_3_nur_kreditoren_zulaessig {
            get {
                return ResourceManager.GetString("_tf0617_3_nur_kreditoren_zulaessig", resourceCulture);
            }
        }
        
        public static string _tf0617_3_nur_sachkonten_zulaessig {
            get {
                return ResourceManager.GetString("_tf0617_3_nur_sachkonten_zulaessig", resourceCulture);
            }
        }
        
        /// <summary>
        /// First of three _4 variants; _tf0617_4_ungueltig is the shortest of them.
        /// </summary>
        public static string _tf0617_4_debitoren_sachkonto_zulaessig {
            get {
                return ResourceManager.GetString("_tf0617_4_debitoren_sachkonto_zulaessig", resourceCulture);
            }
        }
        
        public static string _tf0617_4_keine_debitoren_zulaessig {
            get {
                return ResourceManager.GetString("_tf0617_4_keine_debitoren_zulaessig", resourceCulture);
            }
        }
        
        public static string _tf0617_4_ungueltig {
            get {
                return ResourceManager.GetString("_tf0617_4_ungueltig", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0617_5 has two keys, kein_bilanzkonto and sachkonto_zulaessig.
        /// </summary>
        public static string _tf0617_5_kein_bilanzkonto {
            get {
                return ResourceManager.GetString("_tf0617_5_kein_bilanzkonto", resourceCulture);
            }
        }
        
        public static string _tf0617_5_sachkonto_zulaessig {
            get {
                return ResourceManager.GetString("_tf0617_5_sachkonto_zulaessig", resourceCulture);
            }
        }
        
        public static string _tf0617_6_nur_kreditoren_zulaessig {
            get {
                return ResourceManager.GetString("_tf0617_6_nur_kreditoren_zulaessig", resourceCulture);
            }
        }
        
        /// <summary>
        /// One of two _6 keys; its saldovortrag wording also appears in the _7 key
        /// nur_saldovortrag_konto_zulaessig.
        /// </summary>
        public static string _tf0617_6_saldovortrag_konto_nicht_zulaessig {
            get {
                return ResourceManager.GetString("_tf0617_6_saldovortrag_konto_nicht_zulaessig", resourceCulture);
            }
        }
        
        public static string _tf0617_7_kein_sammelkonto {
            get {
                return ResourceManager.GetString("_tf0617_7_kein_sammelkonto", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last of the _tf0617 keys. Part 7 has two entries, this one and
        /// _tf0617_7_kein_sammelkonto.
        /// </summary>
        public static string _tf0617_7_nur_saldovortrag_konto_zulaessig {
            get {
                return ResourceManager.GetString("_tf0617_7_nur_saldovortrag_konto_zulaessig", resourceCulture);
            }
        }
        
        public static string _tf0618_alle_op_automatisch_markieren {
            get {
                return ResourceManager.GetString("_tf0618_alle_op_automatisch_markieren", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0619 has two keys that differ only in their tail, belege_markiert and
        /// markieren_beendet, with no part numbers.
        /// </summary>
        public static string _tf0619_belege_markiert {
            get {
                return ResourceManager.GetString("_tf0619_belege_markiert", resourceCulture);
            }
        }
        
        public static string _tf0619_markieren_beendet {
            get {
                return ResourceManager.GetString("_tf0619_markieren_beendet", resourceCulture);
            }
        }
        
        /// <summary>
        /// Its tail starts like _tf0628_aendern_nicht_moeglich_bewegungen_vorhanden, but the two
        /// codes are separate entries.
        /// </summary>
        public static string _tf0620_aendern_nicht_moeglich_wird_verwendet {
            get {
                return ResourceManager.GetString("_tf0620_aendern_nicht_moeglich_wird_verwendet", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0621 and _tf0622 form one pair, and _tf0623 and _tf0624 form another, with bilanz and
        /// guv swapped in order. Each of the four has its own key.
        /// </summary>
        public static string _tf0621_angabe_bilanz_fehlt {
            get {
                return ResourceManager.GetString("_tf0621_angabe_bilanz_fehlt", resourceCulture);
            }
        }
        
        public static string _tf0622_angabe_guv_fehlt {
            get {
                return ResourceManager.GetString("_tf0622_angabe_guv_fehlt", resourceCulture);
            }
        }
        
        public static string _tf0623_guv_nicht_definiert {
            get {
                return ResourceManager.GetString("_tf0623_guv_nicht_definiert", resourceCulture);
            }
        }
        
        public static string _tf0624_bilanz_nicht_definiert {
            get {
                return ResourceManager.GetString("_tf0624_bilanz_nicht_definiert", resourceCulture);
            }
        }
        
        /// <summary>
        /// Related by wording to _tf0627_angabe_verdichtung_fehlt, but fetched under a different
        /// key.
        /// </summary>
        public static string _tf0625_verdichtung_nicht_definiert {
            get {
                return ResourceManager.GetString("_tf0625_verdichtung_nicht_definiert", resourceCulture);
            }
        }
        
        public static string _tf0626_eingabe_konto_ungueltig_nummernkreis {
            get {
                return ResourceManager.GetString("_tf0626_eingabe_konto_ungueltig_nummernkreis", resourceCulture);
            }
        }
        
        public static string _tf0627_angabe_verdichtung_fehlt {
            get {
                return ResourceManager.GetString("_tf0627_angabe_verdichtung_fehlt", resourceCulture);
            }
        }
        
        public static string _tf0628_aendern_nicht_moeglich_bewegungen_vorhanden {
            get {
                return ResourceManager.GetString("_tf0628_aendern_nicht_moeglich_bewegungen_vorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        /// A single-part key whose tail is one run of words joined by underscores; the lookup
        /// matches it as one literal.
        /// </summary>
        public static string _tf0629_betragsoll_oder_betraghaben {
            get {
                return ResourceManager.GetString("_tf0629_betragsoll_oder_betraghaben", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0630_1 and _tf0630_2 carry the same tail. Only the part number separates them, so
        /// editing one text leaves the other unchanged.
        /// </summary>
        public static string _tf0630_1_mandant_muss_gewaehlt_werden {
            get {
                return ResourceManager.GetString("_tf0630_1_mandant_muss_gewaehlt_werden", resourceCulture);
            }
        }
        
        public static string _tf0630_2_mandant_muss_gewaehlt_werden {
            get {
                return ResourceManager.GetString("_tf0630_2_mandant_muss_gewaehlt_werden", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0631 has three keys: _1_stapel, _2_loeschen and the unnumbered stapel_loeschen. The
        /// unnumbered one is a separate entry, not a join of the other two.
        /// </summary>
        public static string _tf0631_1_stapel {
            get {
                return ResourceManager.GetString("_tf0631_1_stapel", resourceCulture);
            }
        }
        
        public static string _tf0631_2_loeschen {
            get {
                return ResourceManager.GetString("_tf0631_2_loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unnumbered key of the _tf0631 code; it is looked up on its own and does not read
        /// _tf0631_1 or _tf0631_2.
        /// </summary>
        public static string _tf0631_stapel_loeschen {
            get {
                return ResourceManager.GetString("_tf0631_stapel_loeschen", resourceCulture);
            }
        }
        
        public static string _tf0635_markieren_nicht_erfolgreich {
            get {
                return ResourceManager.GetString("_tf0635_markieren_nicht_erfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0640 is a two-part pair, _1_stapel and _2_verarbeiten, each with its own read.
        /// </summary>
        public static string _tf0640_1_stapel {
            get {
                return ResourceManager.GetString("_tf0640_1_stapel", resourceCulture);
            }
        }
        
        public static string _tf0640_2_verarbeiten {
            get {
                return ResourceManager.GetString("_tf0640_2_verarbeiten", resourceCulture);
            }
        }
        
        public static string _tf0641_stapel_wird_geprueft {
            get {
                return ResourceManager.GetString("_tf0641_stapel_wird_geprueft", resourceCulture);
            }
        }
        
        public static string _tf0642_stapel_enthaelt_keine_buchungen {
            get {
                return ResourceManager.GetString("_tf0642_stapel_enthaelt_keine_buchungen", resourceCulture);
            }
        }
        
        public static string _tf0643_stapel_weist_saldo_auf {
            get {
                return ResourceManager.GetString("_tf0643_stapel_weist_saldo_auf", resourceCulture);
            }
        }
        
        /// <summary>
        /// One of three keys ending in stapel_zzt_gesperrt, with _tf0701 and _tf0855. Each code can
        /// hold its own text.
        /// </summary>
        public static string _tf0644_stapel_zzt_gesperrt {
            get {
                return ResourceManager.GetString("_tf0644_stapel_zzt_gesperrt", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same tail as _tf0745_voreinstellungen_mandant_unvollstaendig, under a different code.
        /// </summary>
        public static string _tf0645_voreinstellungen_mandant_unvollstaendig {
            get {
                return ResourceManager.GetString("_tf0645_voreinstellungen_mandant_unvollstaendig", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0646 runs from part 1 to part 4, but part 2 has two keys, falsche_kontokennzeichnung
        /// and konto, so part 2 alone does not name one entry.
        /// </summary>
        public static string _tf0646_1_buchung {
            get {
                return ResourceManager.GetString("_tf0646_1_buchung", resourceCulture);
            }
        }
        
        public static string _tf0646_2_falsche_kontokennzeichnung {
            get {
                return ResourceManager.GetString("_tf0646_2_falsche_kontokennzeichnung", resourceCulture);
            }
        }
        
        public static string _tf0646_2_konto {
            get {
                return ResourceManager.GetString("_tf0646_2_konto", resourceCulture);
            }
        }
        
        /// <summary>
        /// Third part of _tf0646, read on its own like the other parts.
        /// </summary>
        public static string _tf0646_3_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_tf0646_3_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _tf0646_4_kostenbuchungen_sammelkonto_nicht_zulaessig {
            get {
                return ResourceManager.GetString("_tf0646_4_kostenbuchungen_sammelkonto_nicht_zulaessig", resourceCulture);
            }
        }
        
        public static string _tf0647_keine_verarbeitung_moeglich {
            get {
                return ResourceManager.GetString("_tf0647_keine_verarbeitung_moeglich", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0648 and _tf0649 share the stapel_... wording and differ in the word after it; each
        /// is a separate key.
        /// </summary>
        public static string _tf0648_stapel_wird_verarbeitet {
            get {
                return ResourceManager.GetString("_tf0648_stapel_wird_verarbeitet", resourceCulture);
            }
        }
        
        public static string _tf0649_stapel_verarbeitet {
            get {
                return ResourceManager.GetString("_tf0649_stapel_verarbeitet", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0650 has three numbered parts plus the unnumbered bilanz_zeile_loeschen key, which
        /// does not belong to the numbered sequence.
        /// </summary>
        public static string _tf0650_1_buchung {
            get {
                return ResourceManager.GetString("_tf0650_1_buchung", resourceCulture);
            }
        }
        
        public static string _tf0650_2_periode {
            get {
                return ResourceManager.GetString("_tf0650_2_periode", resourceCulture);
            }
        }
        
        public static string _tf0650_3_ausserhalb_buchungsperiode {
            get {
                return ResourceManager.GetString("_tf0650_3_ausserhalb_buchungsperiode", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unnumbered tf0650 key, separate from _tf0650_1 to _3. Its tail is close to
        /// _tf0651_bilanz_zeile_loeschen_nicht_moeglich.
        /// </summary>
        public static string _tf0650_bilanz_zeile_loeschen {
            get {
                return ResourceManager.GetString("_tf0650_bilanz_zeile_loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0651, _tf0652 and _tf0653 each have two unnumbered keys that share a code but differ
        /// fully in their tails.
        /// </summary>
        public static string _tf0651_automatischer_ausgleich_erfolglos {
            get {
                return ResourceManager.GetString("_tf0651_automatischer_ausgleich_erfolglos", resourceCulture);
            }
        }
        
        public static string _tf0651_bilanz_zeile_loeschen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_tf0651_bilanz_zeile_loeschen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _tf0652_ausschneiden_nicht_moeglich {
            get {
                return ResourceManager.GetString("_tf0652_ausschneiden_nicht_moeglich", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second key under _tf0652; it has no link to _tf0652_ausschneiden_nicht_moeglich beyond
        /// the code.
        /// </summary>
        public static string _tf0652_keine_eindeutige_kundennummer {
            get {
                return ResourceManager.GetString("_tf0652_keine_eindeutige_kundennummer", resourceCulture);
            }
        }
        
        public static string _tf0653_einfuegen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_tf0653_einfuegen_nicht_moeglich", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second key under _tf0653, next to _tf0653_einfuegen_nicht_moeglich.
        /// </summary>
        public static string _tf0653_keine_eindeutige_liefnummer {
            get {
                return ResourceManager.GetString("_tf0653_keine_eindeutige_liefnummer", resourceCulture);
            }
        }
        
        public static string _tf0654_waehlen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_tf0654_waehlen_nicht_moeglich", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key and property name contain a non-ASCII letter. The literal must keep exactly that
        /// character, because a look-alike or differently composed form is a different string and
        /// will not match. The 60 is part of the key text; this code does not use it as a number.
        /// </summary>
        public static string _tf0655_es_können_bis_zu_60_perioden_angezeigt {
            get {
                return ResourceManager.GetString("_tf0655_es_können_bis_zu_60_perioden_angezeigt", resourceCulture);
            }
        }
        
        public static string _tf0656_drucken_nicht_moeglich {
            get {
                return ResourceManager.GetString("_tf0656_drucken_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _tf0657_speichern_nicht_moeglich_fehler_vorhanden {
            get {
                return ResourceManager.GetString("_tf0657_speichern_nicht_moeglich_fehler_vorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 066x codes come in groups: _tf0660 single, _tf0661 with three parts, _tf0662 with
        /// three parts.
        /// </summary>
        public static string _tf0660_aktiven_mandant_nicht_loeschen {
            get {
                return ResourceManager.GetString("_tf0660_aktiven_mandant_nicht_loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0661_1 and _tf0661_2 have the same tail, while _tf0661_3 differs. All three are
        /// separate lookups.
        /// </summary>
        public static string _tf0661_1_rahmenmandant_nicht_loeschen {
            get {
                return ResourceManager.GetString("_tf0661_1_rahmenmandant_nicht_loeschen", resourceCulture);
            }
        }
        
        public static string _tf0661_2_rahmenmandant_nicht_loeschen {
            get {
                return ResourceManager.GetString("_tf0661_2_rahmenmandant_nicht_loeschen", resourceCulture);
            }
        }
        
        public static string _tf0661_3_referenzmandant_nicht_loeschen {
            get {
                return ResourceManager.GetString("_tf0661_3_referenzmandant_nicht_loeschen", resourceCulture);
            }
        }
        
        public static string _tf0662_1_loeschen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_tf0662_1_loeschen_nicht_moeglich", resourceCulture);
            }
        }
        
        /// <summary>
        /// The tail spells arbeitplatz, unlike the arbeitsplatz in _tf0200_2, so the literal must
        /// be kept exactly as written here.
        /// </summary>
        public static string _tf0662_2_mandant_wird_zzt_von_arbeitplatz {
            get {
                return ResourceManager.GetString("_tf0662_2_mandant_wird_zzt_von_arbeitplatz", resourceCulture);
            }
        }
        
        /// <summary>
        /// Third part of _tf0662, with the same bearbeitet tail as _tf0200_3 and _tf0601_3.
        /// </summary>
        public static string _tf0662_3_bearbeitet {
            get {
                return ResourceManager.GetString("_tf0662_3_bearbeitet", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0670 and _tf0671 have parallel tails ending in sperre_deaktivieren but point to
        /// separate entries.
        /// </summary>
        public static string _tf0670_zahlsperre_deaktivieren {
            get {
                return ResourceManager.GetString("_tf0670_zahlsperre_deaktivieren", resourceCulture);
            }
        }
        
        public static string _tf0671_mahnsperre_deaktivieren {
            get {
                return ResourceManager.GetString("_tf0671_mahnsperre_deaktivieren", resourceCulture);
            }
        }
        
        public static string _tf0672_mandant_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_tf0672_mandant_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _tf0673_teilausgleich_buchen {
            get {
                return ResourceManager.GetString("_tf0673_teilausgleich_buchen", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0674 and _tf0675 are two-part pairs whose _2 tails are identical. Each code still
        /// reads its own _2 entry.
        /// </summary>
        public static string _tf0674_1_einer_zu_aendernden_buchung_kann {
            get {
                return ResourceManager.GetString("_tf0674_1_einer_zu_aendernden_buchung_kann", resourceCulture);
            }
        }
        
        public static string _tf0674_2_nur_ein_offener_posten_zugeordnet_werden {
            get {
                return ResourceManager.GetString("_tf0674_2_nur_ein_offener_posten_zugeordnet_werden", resourceCulture);
            }
        }
        
        public static string _tf0675_1_einer_aufteilungsbuchung_kann {
            get {
                return ResourceManager.GetString("_tf0675_1_einer_aufteilungsbuchung_kann", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same tail as _tf0674_2; only the code distinguishes the two keys.
        /// </summary>
        public static string _tf0675_2_nur_ein_offener_posten_zugeordnet_werden {
            get {
                return ResourceManager.GetString("_tf0675_2_nur_ein_offener_posten_zugeordnet_werden", resourceCulture);
            }
        }
        
        public static string _tf0676_keine_vollstaendige_zuordnung {
            get {
                return ResourceManager.GetString("_tf0676_keine_vollstaendige_zuordnung", resourceCulture);
            }
        }
        
        public static string _tf0677_jahresabschlussbuchung_nicht_aendern {
            get {
                return ResourceManager.GetString("_tf0677_jahresabschlussbuchung_nicht_aendern", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 06xx range ends at code 0680 here; the following keys start the 07xx range.
        /// </summary>
        public static string _tf0680_stelle_kontoklasse_mandantenstamm_ungueltig {
            get {
                return ResourceManager.GetString("_tf0680_stelle_kontoklasse_mandantenstamm_ungueltig", resourceCulture);
            }
        }
        
        public static string _tf0700_pruefung_laeuft {
            get {
                return ResourceManager.GetString("_tf0700_pruefung_laeuft", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second key ending in stapel_zzt_gesperrt, after _tf0644 and before _tf0855.
        /// </summary>
        public static string _tf0701_stapel_zzt_gesperrt {
            get {
                return ResourceManager.GetString("_tf0701_stapel_zzt_gesperrt", resourceCulture);
            }
        }
        
        /// <summary>
        /// Uses the plural enthalten, while _tf0607 uses enthaelt; the two spellings are different
        /// keys.
        /// </summary>
        public static string _tf0702_stapel_enthalten_buchungen {
            get {
                return ResourceManager.GetString("_tf0702_stapel_enthalten_buchungen", resourceCulture);
            }
        }
        
        public static string _tf0703_angabe_geschaeftsjahr_ungueltig {
            get {
                return ResourceManager.GetString("_tf0703_angabe_geschaeftsjahr_ungueltig", resourceCulture);
            }
        }
        
        public static string _tf0704_keine_buchungen_vorhanden {
            get {
                return ResourceManager.GetString("_tf0704_keine_buchungen_vorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        /// buper is kept as the key spells it; the lookup needs that exact text.
        /// </summary>
        public static string _tf0705_buper_vor_mandantenstamm {
            get {
                return ResourceManager.GetString("_tf0705_buper_vor_mandantenstamm", resourceCulture);
            }
        }
        
        public static string _tf0706_erste_buchungsperiode_ausserhalb_jahr {
            get {
                return ResourceManager.GetString("_tf0706_erste_buchungsperiode_ausserhalb_jahr", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0707 has two unnumbered keys, export_nicht_moeglich and falsche_journalnummern.
        /// </summary>
        public static string _tf0707_export_nicht_moeglich {
            get {
                return ResourceManager.GetString("_tf0707_export_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _tf0707_falsche_journalnummern {
            get {
                return ResourceManager.GetString("_tf0707_falsche_journalnummern", resourceCulture);
            }
        }
        
        public static string _tf0708_export_erfolgt_nach {
            get {
                return ResourceManager.GetString("_tf0708_export_erfolgt_nach", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same tail as _tf0707_export_nicht_moeglich, under code 0708. Each code returns its own
        /// text.
        /// </summary>
        public static string _tf0708_export_nicht_moeglich {
            get {
                return ResourceManager.GetString("_tf0708_export_nicht_moeglich", resourceCulture);
            }
        }
        
        /// <summary>
        /// From _tf0720 to _tf0728 the keys are single-part, one property per code.
        /// </summary>
        public static string _tf0720_erste_festgestellte_buchungsperiode {
            get {
                return ResourceManager.GetString("_tf0720_erste_festgestellte_buchungsperiode", resourceCulture);
            }
        }
        
        public static string _tf0721_geschaeftsjahr_guv_aktivierung {
            get {
                return ResourceManager.GetString("_tf0721_geschaeftsjahr_guv_aktivierung", resourceCulture);
            }
        }
        
        public static string _tf0722_keine_salden {
            get {
                return ResourceManager.GetString("_tf0722_keine_salden", resourceCulture);
            }
        }
        
        public static string _tf0723_konto_fuer_aktivierung_eingegeben {
            get {
                return ResourceManager.GetString("_tf0723_konto_fuer_aktivierung_eingegeben", resourceCulture);
            }
        }
        
        public static string _tf0724_kein_konto_eingegeben {
            get {
                return ResourceManager.GetString("_tf0724_kein_konto_eingegeben", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0725 to _tf0728 share the werden/wird wording pattern but remain four separate keys.
        /// </summary>
        public static string _tf0725_buchungsstapel_wird_erstellt {
            get {
                return ResourceManager.GetString("_tf0725_buchungsstapel_wird_erstellt", resourceCulture);
            }
        }
        
        public static string _tf0726_buchungen_werden_geloescht {
            get {
                return ResourceManager.GetString("_tf0726_buchungen_werden_geloescht", resourceCulture);
            }
        }
        
        public static string _tf0727_buchungen_werden_archiviert {
            get {
                return ResourceManager.GetString("_tf0727_buchungen_werden_archiviert", resourceCulture);
            }
        }
        
        public static string _tf0728_stammdaten_werden_importiert {
            get {
                return ResourceManager.GetString("_tf0728_stammdaten_werden_importiert", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 074x keys are single-part and do not reuse any part numbers.
        /// </summary>
        public static string _tf0740_zu_archivierendes_geschaeftsjahr {
            get {
                return ResourceManager.GetString("_tf0740_zu_archivierendes_geschaeftsjahr", resourceCulture);
            }
        }
        
        public static string _tf0741_saldovortragskonto_ungueltig {
            get {
                return ResourceManager.GetString("_tf0741_saldovortragskonto_ungueltig", resourceCulture);
            }
        }
        
        public static string _tf0742_noch_salden_auf_guv_konten {
            get {
                return ResourceManager.GetString("_tf0742_noch_salden_auf_guv_konten", resourceCulture);
            }
        }
        
        public static string _tf0743_erste_buchungsperiode_vor_jahr {
            get {
                return ResourceManager.GetString("_tf0743_erste_buchungsperiode_vor_jahr", resourceCulture);
            }
        }
        
        public static string _tf0744_keine_zu_archivierenden_buchungen {
            get {
                return ResourceManager.GetString("_tf0744_keine_zu_archivierenden_buchungen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same tail as _tf0645_voreinstellungen_mandant_unvollstaendig. The two codes can hold
        /// different texts.
        /// </summary>
        public static string _tf0745_voreinstellungen_mandant_unvollstaendig {
            get {
                return ResourceManager.GetString("_tf0745_voreinstellungen_mandant_unvollstaendig", resourceCulture);
            }
        }
        
        public static string _tf0746_konto_saldovortrag_eingegeben {
            get {
                return ResourceManager.GetString("_tf0746_konto_saldovortrag_eingegeben", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0780 and _tf0781 begin with the same funktion_ wording as _tf0794 and _tf0798, and
        /// each is its own entry.
        /// </summary>
        public static string _tf0780_funktion_guv_aktivieren_durchfuehren {
            get {
                return ResourceManager.GetString("_tf0780_funktion_guv_aktivieren_durchfuehren", resourceCulture);
            }
        }
        
        public static string _tf0781_funktion_buchungen_archivieren_durchfuehren {
            get {
                return ResourceManager.GetString("_tf0781_funktion_buchungen_archivieren_durchfuehren", resourceCulture);
            }
        }
        
        public static string _tf0794_funktion_buchungen_archivieren_beendet {
            get {
                return ResourceManager.GetString("_tf0794_funktion_buchungen_archivieren_beendet", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0795 and _tf0799 both start with kein, but in different forms, keine and kein.
        /// </summary>
        public static string _tf0795_keine_archivierung_moeglich {
            get {
                return ResourceManager.GetString("_tf0795_keine_archivierung_moeglich", resourceCulture);
            }
        }
        
        public static string _tf0796_pruefung_beendet_keine_fehler_festgestellt {
            get {
                return ResourceManager.GetString("_tf0796_pruefung_beendet_keine_fehler_festgestellt", resourceCulture);
            }
        }
        
        /// <summary>
        /// A single-part key with no link to the other 079x keys beyond its numbering.
        /// </summary>
        public static string _tf0797_funktion_abgebrochen {
            get {
                return ResourceManager.GetString("_tf0797_funktion_abgebrochen", resourceCulture);
            }
        }
        
        public static string _tf0798_funktion_guv_aktivieren_beendet {
            get {
                return ResourceManager.GetString("_tf0798_funktion_guv_aktivieren_beendet", resourceCulture);
            }
        }
        
        public static string _tf0799_kein_aktivierung_der_guv_moeglich {
            get {
                return ResourceManager.GetString("_tf0799_kein_aktivierung_der_guv_moeglich", resourceCulture);
            }
        }
        
        public static string _tf0801_zahldaten_loeschen {
            get {
                return ResourceManager.GetString("_tf0801_zahldaten_loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        /// ds1 is part of the key as written and is matched literally.
        /// </summary>
        public static string _tf0850_angabe_pfad_zu_ds1_im_mandantenstamm {
            get {
                return ResourceManager.GetString("_tf0850_angabe_pfad_zu_ds1_im_mandantenstamm", resourceCulture);
            }
        }
        
        public static string _tf0851_import_erfolgt_aus {
            get {
                return ResourceManager.GetString("_tf0851_import_erfolgt_aus", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tf0852 is a two-part pair. Both parts use resourceCulture as it stands at the moment of
        /// each read.
        /// </summary>
        public static string _tf0852_1_eine_der_optionen {
            get {
                return ResourceManager.GetString("_tf0852_1_eine_der_optionen", resourceCulture);
            }
        }
        
        public static string _tf0852_2_muss_gewaehlt_werden {
            get {
                return ResourceManager.GetString("_tf0852_2_muss_gewaehlt_werden", resourceCulture);
            }
        }
        
        /// <summary>
        /// Single-part key; there is no _tf0854 key in this file, so the codes are not contiguous
        /// here.
        /// </summary>
        public static string _tf0853_zeitraum_ungueltig {
            get {
                return ResourceManager.GetString("_tf0853_zeitraum_ungueltig", resourceCulture);
            }
        }
        
        /// <summary>
        /// Third key ending in stapel_zzt_gesperrt, with _tf0644 and _tf0701. Like every other
        /// property in this class, it re-reads resourceCulture on each access.
        /// </summary>
        public static string _tf0855_stapel_zzt_gesperrt {
            get {
                return ResourceManager.GetString("_tf0855_stapel_zzt_gesperrt", resourceCulture);
            }
        }
    }
}
