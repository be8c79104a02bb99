/*
 * Exposes localized texts as read-only static string properties of the Resources class. Each
 * getter passes a key to ResourceManager.GetString together with resourceCulture, and that key is
 * the property's own name. The text therefore comes from the resource entry of exactly that name,
 * in the language resourceCulture selects. Nothing is cached: every read is a fresh lookup. The
 * properties share only ResourceManager and resourceCulture, so they can be read in any order.
 */
namespace dnI18n.Properties {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class Resources {
        
        /// <summary>
        /// Returns the entry stored under _t0874_banknummer_ist_mehrfach_angegeben. The string
        /// literal, not the property name, decides which entry is read, so the two must stay
        /// identical. If the property is renamed but the literal is not, or the reverse, the code
        /// still compiles. It then asks for a key the resource set may lack, and GetString answers
        /// that with null rather than an exception.
        /// </summary>
        public static string _t0874_banknummer_ist_mehrfach_angegeben {
            get {
                // Reading the culture from the shared resourceCulture lets one setting choose the
                // language for every property at once. When resourceCulture is null, GetString
                // uses the current UI culture of the calling thread instead.
                return ResourceManager.GetString("_t0874_banknummer_ist_mehrfach_angegeben", resourceCulture);
            }
        }
        
        /// <summary>
        /// No text is held in a field between reads; each access calls GetString again. A caller
        /// that reads this property before and after resourceCulture changes can therefore get the
        /// same message in two languages.
        /// </summary>
        public static string _t0875_belegundkassenwaehrung_stimmen_nicht_ueberein {
            get {
                // Suppose the requested culture lacks this key, for example a specific culture
                // such as de-AT. ResourceManager then walks the culture's parents, de-AT to de to
                // the neutral resources, and returns the first entry it finds under this name.
                return ResourceManager.GetString("_t0875_belegundkassenwaehrung_stimmen_nicht_ueberein", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lookup only fetches text and checks nothing about the data its name refers to.
        /// Deciding when this message applies is left entirely to the caller.
        /// </summary>
        public static string _t0876_keine_stueckelung_hinterlegt {
            get {
                return ResourceManager.GetString("_t0876_keine_stueckelung_hinterlegt", resourceCulture);
            }
        }
        
        /// <summary>
        /// The stored text is returned unchanged. Any placeholders it may contain are not filled in
        /// here, so substituting values is the caller's job.
        /// </summary>
        public static string _t0877_status_vorbvorf_aufloesen {
            get {
                return ResourceManager.GetString("_t0877_status_vorbvorf_aufloesen", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next both contain _ausdruck_nicht_ but remain separate entries. Each
        /// property reads only its own key, so changing one text never affects the other.
        /// </summary>
        public static string _t0878_ausdruck_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_t0878_ausdruck_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0879_ausdruck_nicht_aktuell {
            get {
                return ResourceManager.GetString("_t0879_ausdruck_nicht_aktuell", resourceCulture);
            }
        }
        
        /// <summary>
        /// Callers should allow for a null result. This happens when neither the culture's
        /// resources nor the neutral ones hold this key, and calling string methods on the result
        /// without a check would then throw NullReferenceException.
        /// </summary>
        public static string _t0880_markierte_belege_als_pdf_speichern {
            get {
                return ResourceManager.GetString("_t0880_markierte_belege_als_pdf_speichern", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter performs no calculation on amounts or currencies; it returns text only.
        /// </summary>
        public static string _t0881_beleg_in_eur_umrechnen {
            get {
                return ResourceManager.GetString("_t0881_beleg_in_eur_umrechnen", resourceCulture);
            }
        }
        
        public static string _t0882_markierte_belege_drucken {
            get {
                return ResourceManager.GetString("_t0882_markierte_belege_drucken", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the one below differ only by the _voll_ segment. To derive one getter from
        /// the other, that segment must be changed both in the property name and in the literal, or
        /// the lookup reads the wrong key.
        /// </summary>
        public static string _t0883_vorkassebetrag_nicht_bezahlt_in_ordnung {
            get {
                return ResourceManager.GetString("_t0883_vorkassebetrag_nicht_bezahlt_in_ordnung", resourceCulture);
            }
        }
        
        public static string _t0884_vorkassebetrag_nicht_voll_bezahlt_in_ordnung {
            get {
                return ResourceManager.GetString("_t0884_vorkassebetrag_nicht_voll_bezahlt_in_ordnung", resourceCulture);
            }
        }
        
        /// <summary>
        /// The later property _t0980_logdatei_ist_gespeichert_und_gesendet is a separate entry, not
        /// this text with something appended. Each is translated and looked up on its own.
        /// </summary>
        public static string _t0885_logdatei_ist_gespeichert {
            get {
                return ResourceManager.GetString("_t0885_logdatei_ist_gespeichert", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digit in kleiner0 is part of the key string. The getter compares no amount and
        /// checks no sign.
        /// </summary>
        public static string _t0886_belegbetrag_kleiner0_nicht_zulaessig {
            get {
                return ResourceManager.GetString("_t0886_belegbetrag_kleiner0_nicht_zulaessig", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three _gruppe entries that start here each fetch their own key. Nothing links them
        /// beyond the naming pattern.
        /// </summary>
        public static string _t0887_gruppenkz_loeschen {
            get {
                return ResourceManager.GetString("_t0887_gruppenkz_loeschen", resourceCulture);
            }
        }
        
        public static string _t0888_gruppe_beginnen {
            get {
                return ResourceManager.GetString("_t0888_gruppe_beginnen", resourceCulture);
            }
        }
        
        public static string _t0889_gruppe_erweitern {
            get {
                return ResourceManager.GetString("_t0889_gruppe_erweitern", resourceCulture);
            }
        }
        
        public static string _t0890_artikel_austauschen_in_bestand_buchen {
            get {
                return ResourceManager.GetString("_t0890_artikel_austauschen_in_bestand_buchen", resourceCulture);
            }
        }
        
        public static string _t0891_nicht_alle_bestellnummern_erfasst {
            get {
                return ResourceManager.GetString("_t0891_nicht_alle_bestellnummern_erfasst", resourceCulture);
            }
        }
        
        public static string _t0892_aus_bestand2_umbuchen {
            get {
                return ResourceManager.GetString("_t0892_aus_bestand2_umbuchen", resourceCulture);
            }
        }
        
        public static string _t0893_ausgangvorhanden_umwandelnnichtmoeglich {
            get {
                return ResourceManager.GetString("_t0893_ausgangvorhanden_umwandelnnichtmoeglich", resourceCulture);
            }
        }
        
        public static string _t0894_zusatztextposition_uebernehmen {
            get {
                return ResourceManager.GetString("_t0894_zusatztextposition_uebernehmen", resourceCulture);
            }
        }
        
        /// <summary>
        /// _t0895_1_ and _t0895_2_ are two independent entries under one number. Each property
        /// returns a single entry, and nothing in this class joins them or fixes the order in which
        /// they are shown.
        /// </summary>
        public static string _t0895_1_programmversion_passtnichtzudaten {
            get {
                return ResourceManager.GetString("_t0895_1_programmversion_passtnichtzudaten", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading this property does not read _t0895_1_ as well. A caller that needs both texts
        /// makes two lookups, each against the same resourceCulture value at the time of its own
        /// read.
        /// </summary>
        public static string _t0895_2_starten_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0895_2_starten_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0896_generalnichtunterstuetzt {
            get {
                return ResourceManager.GetString("_t0896_generalnichtunterstuetzt", resourceCulture);
            }
        }
        
        public static string _t0897_seriennummern_uebernehmen {
            get {
                return ResourceManager.GetString("_t0897_seriennummern_uebernehmen", resourceCulture);
            }
        }
        
        public static string _t0898_positionenmitprioritaetvorhanden {
            get {
                return ResourceManager.GetString("_t0898_positionenmitprioritaetvorhanden", resourceCulture);
            }
        }
        
        public static string _t0899_statusvorbestelltaufgeloest {
            get {
                return ResourceManager.GetString("_t0899_statusvorbestelltaufgeloest", resourceCulture);
            }
        }
        
        public static string _t0900_belegfertigmeldenundrgdrucken {
            get {
                return ResourceManager.GetString("_t0900_belegfertigmeldenundrgdrucken", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numeric prefix alone does not identify an entry: _t0901_1_, _t0901_2_ and
        /// _t0901_ugruppe_ are three keys. In ordinal order digits come before letters, which
        /// places the _1 and _2 entries ahead of _ugruppe.
        /// </summary>
        public static string _t0901_1_eintrag_unter_nummer {
            get {
                return ResourceManager.GetString("_t0901_1_eintrag_unter_nummer", resourceCulture);
            }
        }
        
        public static string _t0901_2_gespeichert {
            get {
                return ResourceManager.GetString("_t0901_2_gespeichert", resourceCulture);
            }
        }
        
        /// <summary>
        /// This entry shares the 0901 prefix with the two numbered ones above it but has no suffix
        /// digit. It is addressed solely by its full name.
        /// </summary>
        public static string _t0901_ugruppe_komplett_loeschen {
            get {
                return ResourceManager.GetString("_t0901_ugruppe_komplett_loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        /// The keys _t0902_1_, _t0902_2_ and _t0902_3_ plus _t0902_zuordnung_loeschen share one
        /// number. Each property reads only the entry spelled exactly like its literal.
        /// </summary>
        public static string _t0902_1_lieferant_online_info {
            get {
                return ResourceManager.GetString("_t0902_1_lieferant_online_info", resourceCulture);
            }
        }
        
        public static string _t0902_2_daten_uebernehmen {
            get {
                return ResourceManager.GetString("_t0902_2_daten_uebernehmen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name matching is exact and case-sensitive unless IgnoreCase is set on the
        /// ResourceManager. So _t0902_3_ekpreis_uebernehmen, _t0903_ek_preis_uebernehmen and
        /// _t0983_ekpreis_uebernehmen are three unrelated keys despite their similar wording.
        /// </summary>
        public static string _t0902_3_ekpreis_uebernehmen {
            get {
                return ResourceManager.GetString("_t0902_3_ekpreis_uebernehmen", resourceCulture);
            }
        }
        
        public static string _t0902_zuordnung_loeschen {
            get {
                return ResourceManager.GetString("_t0902_zuordnung_loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two properties, this one and _t0903_ek_preis_uebernehmen, carry the prefix _t0903.
        /// Searching for the number alone finds both, so code that refers to an entry by number
        /// must use the full property name.
        /// </summary>
        public static string _t0903_eintrag_archivieren {
            get {
                return ResourceManager.GetString("_t0903_eintrag_archivieren", resourceCulture);
            }
        }
        
        public static string _t0903_ek_preis_uebernehmen {
            get {
                return ResourceManager.GetString("_t0903_ek_preis_uebernehmen", resourceCulture);
            }
        }
        
        /// <summary>
        /// _t0904_1_baumstruktur_geaendert and _t0904_2_baumstruktur_geaendert have the same tail
        /// and differ only in the digit. They are distinct entries and may hold different texts.
        /// </summary>
        public static string _t0904_1_baumstruktur_geaendert {
            get {
                return ResourceManager.GetString("_t0904_1_baumstruktur_geaendert", resourceCulture);
            }
        }
        
        public static string _t0904_2_baumstruktur_geaendert {
            get {
                return ResourceManager.GetString("_t0904_2_baumstruktur_geaendert", resourceCulture);
            }
        }
        
        public static string _t0904_rechnung_mit_verschiedenen_rganschriften {
            get {
                return ResourceManager.GetString("_t0904_rechnung_mit_verschiedenen_rganschriften", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three keys start with _t0905: this numbered one, _bestandsaenderungen_vorhanden and
        /// _geloescht. The ordinal name order places the digit suffix first.
        /// </summary>
        public static string _t0905_2_ekpreis_korrigieren_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0905_2_ekpreis_korrigieren_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0905_bestandsaenderungen_vorhanden {
            get {
                return ResourceManager.GetString("_t0905_bestandsaenderungen_vorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter reports nothing about any deletion; it returns the stored message only.
        /// </summary>
        public static string _t0905_geloescht {
            get {
                return ResourceManager.GetString("_t0905_geloescht", resourceCulture);
            }
        }
        
        /// <summary>
        /// _t0906_beleg_teilen and _t0906_kein_editieren share a number but are separate lookups.
        /// _t0906_kein_editieren is also a different key from the _t0907_1_ and _t0907_2_ entries
        /// with the same tail.
        /// </summary>
        public static string _t0906_beleg_teilen {
            get {
                return ResourceManager.GetString("_t0906_beleg_teilen", resourceCulture);
            }
        }
        
        public static string _t0906_kein_editieren {
            get {
                return ResourceManager.GetString("_t0906_kein_editieren", resourceCulture);
            }
        }
        
        /// <summary>
        /// The entries _t0907_1_kein_editieren, _t0907_2_kein_editieren and _t0907_3_kein_loeschen
        /// are independent of _t0907_negative_summe_vorhanden. Each getter returns exactly one of
        /// them.
        /// </summary>
        public static string _t0907_1_kein_editieren {
            get {
                return ResourceManager.GetString("_t0907_1_kein_editieren", resourceCulture);
            }
        }
        
        public static string _t0907_2_kein_editieren {
            get {
                return ResourceManager.GetString("_t0907_2_kein_editieren", resourceCulture);
            }
        }
        
        public static string _t0907_3_kein_loeschen {
            get {
                return ResourceManager.GetString("_t0907_3_kein_loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sorting by name places this key after the three numbered _t0907 entries, because in
        /// ordinal comparison the digits 1 to 3 come before the letter n.
        /// </summary>
        public static string _t0907_negative_summe_vorhanden {
            get {
                return ResourceManager.GetString("_t0907_negative_summe_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0908_keine_anschrift_vorhanden {
            get {
                return ResourceManager.GetString("_t0908_keine_anschrift_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0909_keine_berechtigung_fuer_filiale {
            get {
                return ResourceManager.GetString("_t0909_keine_berechtigung_fuer_filiale", resourceCulture);
            }
        }
        
        public static string _t0910_markierte_zeilen_in_artikel_kopieren {
            get {
                return ResourceManager.GetString("_t0910_markierte_zeilen_in_artikel_kopieren", resourceCulture);
            }
        }
        
        public static string _t0911_ueberzahlung_aus_storno {
            get {
                return ResourceManager.GetString("_t0911_ueberzahlung_aus_storno", resourceCulture);
            }
        }
        
        public static string _t0912_ustland_fuer_mandantenland {
            get {
                return ResourceManager.GetString("_t0912_ustland_fuer_mandantenland", resourceCulture);
            }
        }
        
        public static string _t0913_tauschvonmehrerenartikelnnichtmoeglich {
            get {
                return ResourceManager.GetString("_t0913_tauschvonmehrerenartikelnnichtmoeglich", resourceCulture);
            }
        }
        
        public static string _t0914_belegbetrag_0_ohnefaelligkeit {
            get {
                return ResourceManager.GetString("_t0914_belegbetrag_0_ohnefaelligkeit", resourceCulture);
            }
        }
        
        /// <summary>
        /// _t0915_kein_abgleich_varial and _t0915_sql_befehl_fehlt share a number. Both are plain
        /// text lookups, and neither getter contacts any external system.
        /// </summary>
        public static string _t0915_kein_abgleich_varial {
            get {
                return ResourceManager.GetString("_t0915_kein_abgleich_varial", resourceCulture);
            }
        }
        
        /// <summary>
        /// No SQL is built or run here; the property only returns the stored message.
        /// </summary>
        public static string _t0915_sql_befehl_fehlt {
            get {
                return ResourceManager.GetString("_t0915_sql_befehl_fehlt", resourceCulture);
            }
        }
        
        /// <summary>
        /// _t0916_1_ and _t0916_2_konflikt_zwischen_nummer_und_ve repeat the same tail with
        /// different digits. Changing the text of one in the resources leaves the other untouched.
        /// </summary>
        public static string _t0916_1_konflikt_zwischen_nummer_und_ve {
            get {
                return ResourceManager.GetString("_t0916_1_konflikt_zwischen_nummer_und_ve", resourceCulture);
            }
        }
        
        public static string _t0916_2_konflikt_zwischen_nummer_und_ve {
            get {
                return ResourceManager.GetString("_t0916_2_konflikt_zwischen_nummer_und_ve", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _t0917_1_ and _t0917_2_ pair follow the same numbered pattern. Each is fetched
        /// separately, so a caller showing both performs two GetString calls.
        /// </summary>
        public static string _t0917_1_neuanlegen_name_pflicht {
            get {
                return ResourceManager.GetString("_t0917_1_neuanlegen_name_pflicht", resourceCulture);
            }
        }
        
        public static string _t0917_2_neuanlegen_name_pflicht {
            get {
                return ResourceManager.GetString("_t0917_2_neuanlegen_name_pflicht", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three entries, _t0918_1_, _t0918_2_ and _t0918_3_dateiname_existiert_bereits, share one
        /// tail. The getter checks no file system; it returns only the text for its own key.
        /// </summary>
        public static string _t0918_1_dateiname_existiert_bereits {
            get {
                return ResourceManager.GetString("_t0918_1_dateiname_existiert_bereits", resourceCulture);
            }
        }
        
        public static string _t0918_2_dateiname_existiert_bereits {
            get {
                return ResourceManager.GetString("_t0918_2_dateiname_existiert_bereits", resourceCulture);
            }
        }
        
        public static string _t0918_3_dateiname_existiert_bereits {
            get {
                return ResourceManager.GetString("_t0918_3_dateiname_existiert_bereits", resourceCulture);
            }
        }
        
        public static string _t0919_datei_nicht_gespeichert {
            get {
                return ResourceManager.GetString("_t0919_datei_nicht_gespeichert", resourceCulture);
            }
        }
        
        public static string _t0920_keine_berechtigung_fuer_beleg {
            get {
                return ResourceManager.GetString("_t0920_keine_berechtigung_fuer_beleg", resourceCulture);
            }
        }
        
        public static string _t0921_ab_restpositionen_senden {
            get {
                return ResourceManager.GetString("_t0921_ab_restpositionen_senden", resourceCulture);
            }
        }
        
        public static string _t0922_import_vkpos_nur_wws {
            get {
                return ResourceManager.GetString("_t0922_import_vkpos_nur_wws", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text is looked up on each read. A message used repeatedly in a loop can be read once
        /// into a local variable, though that copy will not follow a later change of
        /// resourceCulture.
        /// </summary>
        public static string _t0923_daten_werden_geladen {
            get {
                return ResourceManager.GetString("_t0923_daten_werden_geladen", resourceCulture);
            }
        }
        
        public static string _t0924_achtung_andere_filiale {
            get {
                return ResourceManager.GetString("_t0924_achtung_andere_filiale", resourceCulture);
            }
        }
        
        public static string _t0925_stammdaten_lieferanten_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_t0925_stammdaten_lieferanten_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0926_ausgleich_speichern {
            get {
                return ResourceManager.GetString("_t0926_ausgleich_speichern", resourceCulture);
            }
        }
        
        public static string _t0927_position_vorbestellt {
            get {
                return ResourceManager.GetString("_t0927_position_vorbestellt", resourceCulture);
            }
        }
        
        public static string _t0928_vertretung_wv_aufheben {
            get {
                return ResourceManager.GetString("_t0928_vertretung_wv_aufheben", resourceCulture);
            }
        }
        
        public static string _t0929_termingrenze_ueberschritten {
            get {
                return ResourceManager.GetString("_t0929_termingrenze_ueberschritten", resourceCulture);
            }
        }
        
        public static string _t0930_online_id_nicht_vorhanden {
            get {
                return ResourceManager.GetString("_t0930_online_id_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0931_markierte_belege_speichern {
            get {
                return ResourceManager.GetString("_t0931_markierte_belege_speichern", resourceCulture);
            }
        }
        
        public static string _t0932_markierte_stammdaten_exportiert {
            get {
                return ResourceManager.GetString("_t0932_markierte_stammdaten_exportiert", resourceCulture);
            }
        }
        
        public static string _t0933_umwandeln_in_nachlieferschein {
            get {
                return ResourceManager.GetString("_t0933_umwandeln_in_nachlieferschein", resourceCulture);
            }
        }
        
        public static string _t0934_umwandeln_in_nachls_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0934_umwandeln_in_nachls_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0935_positionen_mit_basispreis_vorhanden {
            get {
                return ResourceManager.GetString("_t0935_positionen_mit_basispreis_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0936_mindestbestellwert_nicht_erreicht {
            get {
                return ResourceManager.GetString("_t0936_mindestbestellwert_nicht_erreicht", resourceCulture);
            }
        }
        
        public static string _t0937_lieferung_ohne_telefon_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0937_lieferung_ohne_telefon_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0938_einzelpreiskleinerekprl {
            get {
                return ResourceManager.GetString("_t0938_einzelpreiskleinerekprl", resourceCulture);
            }
        }
        
        public static string _t0939_mindermengenzuschlag_entfernt {
            get {
                return ResourceManager.GetString("_t0939_mindermengenzuschlag_entfernt", resourceCulture);
            }
        }
        
        public static string _t0940_kopieverzeichnis_erstellen {
            get {
                return ResourceManager.GetString("_t0940_kopieverzeichnis_erstellen", resourceCulture);
            }
        }
        
        public static string _t0941_verzeichnis_mit_vpn {
            get {
                return ResourceManager.GetString("_t0941_verzeichnis_mit_vpn", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three ocx entries from here down are separate keys. Reading one registers nothing
        /// and does not touch the other two.
        /// </summary>
        public static string _t0942_ocx_automatisch_registrieren_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0942_ocx_automatisch_registrieren_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0943_ocx_automatisch_registrieren {
            get {
                return ResourceManager.GetString("_t0943_ocx_automatisch_registrieren", resourceCulture);
            }
        }
        
        public static string _t0944_ocx_automatisch_registriert {
            get {
                return ResourceManager.GetString("_t0944_ocx_automatisch_registriert", resourceCulture);
            }
        }
        
        public static string _t0945_loeschen_nur_durch_berabeiter_moeglich {
            get {
                return ResourceManager.GetString("_t0945_loeschen_nur_durch_berabeiter_moeglich", resourceCulture);
            }
        }
        
        public static string _t0946_datei_kopieren_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0946_datei_kopieren_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0947_nichtliefarbare_positionen_geloescht {
            get {
                return ResourceManager.GetString("_t0947_nichtliefarbare_positionen_geloescht", resourceCulture);
            }
        }
        
        public static string _t0948_status_lieferschein_zuruecksetzen {
            get {
                return ResourceManager.GetString("_t0948_status_lieferschein_zuruecksetzen", resourceCulture);
            }
        }
        
        public static string _t0949_function_kann_nicht_ausgefuehrt_werden {
            get {
                return ResourceManager.GetString("_t0949_function_kann_nicht_ausgefuehrt_werden", resourceCulture);
            }
        }
        
        /// <summary>
        /// _t0950_belegfertigmeldenundlsdrucken and _t0950_fehler_in_antwortdatei share a number.
        /// The getter performs no printing or file access; it returns text.
        /// </summary>
        public static string _t0950_belegfertigmeldenundlsdrucken {
            get {
                return ResourceManager.GetString("_t0950_belegfertigmeldenundlsdrucken", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading this property opens no file. The key is compared as a whole string against the
        /// resource names.
        /// </summary>
        public static string _t0950_fehler_in_antwortdatei {
            get {
                return ResourceManager.GetString("_t0950_fehler_in_antwortdatei", resourceCulture);
            }
        }
        
        public static string _t0951_vorbestellte_pos_vorhanden {
            get {
                return ResourceManager.GetString("_t0951_vorbestellte_pos_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0952_pos_inprod_vorhanden {
            get {
                return ResourceManager.GetString("_t0952_pos_inprod_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0953_bestellungineigenverbrauchumwandeln {
            get {
                return ResourceManager.GetString("_t0953_bestellungineigenverbrauchumwandeln", resourceCulture);
            }
        }
        
        public static string _t0954_daten_uebermitteln {
            get {
                return ResourceManager.GetString("_t0954_daten_uebermitteln", resourceCulture);
            }
        }
        
        public static string _t0955_diesefunktionnurabwindowsxp {
            get {
                return ResourceManager.GetString("_t0955_diesefunktionnurabwindowsxp", resourceCulture);
            }
        }
        
        public static string _t0956_datenwerdenangezeigt {
            get {
                return ResourceManager.GetString("_t0956_datenwerdenangezeigt", resourceCulture);
            }
        }
        
        public static string _t0957_status_elrechnung_zuruecksetzen {
            get {
                return ResourceManager.GetString("_t0957_status_elrechnung_zuruecksetzen", resourceCulture);
            }
        }
        
        public static string _t0958_daten_sind_uebermittelt {
            get {
                return ResourceManager.GetString("_t0958_daten_sind_uebermittelt", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, this one can throw only what GetString throws. An example is
        /// MissingManifestResourceException when no usable resources at all are found for the
        /// culture or its fallbacks.
        /// </summary>
        public static string _t0959_allelioserverhatfehlergemeldet {
            get {
                return ResourceManager.GetString("_t0959_allelioserverhatfehlergemeldet", resourceCulture);
            }
        }
        
        public static string _t0960_belegperbriefsenden {
            get {
                return ResourceManager.GetString("_t0960_belegperbriefsenden", resourceCulture);
            }
        }
        
        public static string _t0961_ungueltigerpfadoderdateiname {
            get {
                return ResourceManager.GetString("_t0961_ungueltigerpfadoderdateiname", resourceCulture);
            }
        }
        
        /// <summary>
        /// No amount is compared or recalculated here. The returned value is whatever the resource
        /// entry holds for the chosen culture.
        /// </summary>
        public static string _t0962_belegbetragwurdegaendert {
            get {
                return ResourceManager.GetString("_t0962_belegbetragwurdegaendert", resourceCulture);
            }
        }
        
        public static string _t0963_maximalefeldbreiteueberschritten {
            get {
                return ResourceManager.GetString("_t0963_maximalefeldbreiteueberschritten", resourceCulture);
            }
        }
        
        public static string _t0964_ungueltige_land_fuer_versandart {
            get {
                return ResourceManager.GetString("_t0964_ungueltige_land_fuer_versandart", resourceCulture);
            }
        }
        
        public static string _t0965_artikel_nur_im_inland_verkaufen {
            get {
                return ResourceManager.GetString("_t0965_artikel_nur_im_inland_verkaufen", resourceCulture);
            }
        }
        
        public static string _t0966_achtung_oefauf_preise_verfuegbar {
            get {
                return ResourceManager.GetString("_t0966_achtung_oefauf_preise_verfuegbar", resourceCulture);
            }
        }
        
        public static string _t0971_belege_mit_verschiedenen_feldern {
            get {
                return ResourceManager.GetString("_t0971_belege_mit_verschiedenen_feldern", resourceCulture);
            }
        }
        
        public static string _t0972_speichern_und_gutschrift_drucken {
            get {
                return ResourceManager.GetString("_t0972_speichern_und_gutschrift_drucken", resourceCulture);
            }
        }
        
        public static string _t0973_diesefunktion_ist_immodul_nichtenthalten {
            get {
                return ResourceManager.GetString("_t0973_diesefunktion_ist_immodul_nichtenthalten", resourceCulture);
            }
        }
        
        public static string _t0974_beleg_nicht_vorhanden_nachurbelegsuchen {
            get {
                return ResourceManager.GetString("_t0974_beleg_nicht_vorhanden_nachurbelegsuchen", resourceCulture);
            }
        }
        
        public static string _t0975_auftragsbezogener_artikel {
            get {
                return ResourceManager.GetString("_t0975_auftragsbezogener_artikel", resourceCulture);
            }
        }
        
        public static string _t0976_bereich_loeschen {
            get {
                return ResourceManager.GetString("_t0976_bereich_loeschen", resourceCulture);
            }
        }
        
        public static string _t0977_rc_positionen_vorhanden_teilen {
            get {
                return ResourceManager.GetString("_t0977_rc_positionen_vorhanden_teilen", resourceCulture);
            }
        }
        
        public static string _t0978_umsatzsteuerfrei_manuell_ohne_bemerkung {
            get {
                return ResourceManager.GetString("_t0978_umsatzsteuerfrei_manuell_ohne_bemerkung", resourceCulture);
            }
        }
        
        public static string _t0979_rechnungs_nr_ungueltig_weiter {
            get {
                return ResourceManager.GetString("_t0979_rechnungs_nr_ungueltig_weiter", resourceCulture);
            }
        }
        
        public static string _t0980_logdatei_ist_gespeichert_und_gesendet {
            get {
                return ResourceManager.GetString("_t0980_logdatei_ist_gespeichert_und_gesendet", resourceCulture);
            }
        }
        
        public static string _t0981_markierte_belege_zusammenfassen {
            get {
                return ResourceManager.GetString("_t0981_markierte_belege_zusammenfassen", resourceCulture);
            }
        }
        
        /// <summary>
        /// _t0982_1_kunde_fuer_zusammenfassen_gesperrt, _t0982_speichern_nicht_moeglich and
        /// _t0982b_untersch_felder are three keys. _t0982b sorts last because the underscore comes
        /// before the letter b in ordinal comparison.
        /// </summary>
        public static string _t0982_1_kunde_fuer_zusammenfassen_gesperrt {
            get {
                return ResourceManager.GetString("_t0982_1_kunde_fuer_zusammenfassen_gesperrt", resourceCulture);
            }
        }
        
        public static string _t0982_speichern_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0982_speichern_nicht_moeglich", resourceCulture);
            }
        }
        
        /// <summary>
        /// The b after the number is part of the key. Dropping it would make the literal start with
        /// _t0982_, a prefix shared by other keys, and point the lookup at a different or
        /// nonexistent entry.
        /// </summary>
        public static string _t0982b_untersch_felder {
            get {
                return ResourceManager.GetString("_t0982b_untersch_felder", resourceCulture);
            }
        }
        
        public static string _t0983_ekpreis_uebernehmen {
            get {
                return ResourceManager.GetString("_t0983_ekpreis_uebernehmen", resourceCulture);
            }
        }
        
        public static string _t0984_werkstattmontage_in_filiale_holen {
            get {
                return ResourceManager.GetString("_t0984_werkstattmontage_in_filiale_holen", resourceCulture);
            }
        }
        
        public static string _t0985_verteiltemengen_speichern_und_drucken {
            get {
                return ResourceManager.GetString("_t0985_verteiltemengen_speichern_und_drucken", resourceCulture);
            }
        }
        
        public static string _t0989_datei_ist_nicht_aktuell_ersetzen {
            get {
                return ResourceManager.GetString("_t0989_datei_ist_nicht_aktuell_ersetzen", resourceCulture);
            }
        }
        
        public static string _t0990_keine_filiale_definiert {
            get {
                return ResourceManager.GetString("_t0990_keine_filiale_definiert", resourceCulture);
            }
        }
        
        /// <summary>
        /// _t0991_2_fehlerdrucken_bereichistzugross and _t0991_fehlerdrucken_bereichistzugross have
        /// the same tail. The one with the digit comes first because 2 sorts before f, and both are
        /// independent entries.
        /// </summary>
        public static string _t0991_2_fehlerdrucken_bereichistzugross {
            get {
                return ResourceManager.GetString("_t0991_2_fehlerdrucken_bereichistzugross", resourceCulture);
            }
        }
        
        public static string _t0991_fehlerdrucken_bereichistzugross {
            get {
                return ResourceManager.GetString("_t0991_fehlerdrucken_bereichistzugross", resourceCulture);
            }
        }
        
        public static string _t0992_umlagerungsreferenz_speicherndrucken {
            get {
                return ResourceManager.GetString("_t0992_umlagerungsreferenz_speicherndrucken", resourceCulture);
            }
        }
        
        public static string _t0993_zahlungsbetrag_wird_als_ueberzahlung {
            get {
                return ResourceManager.GetString("_t0993_zahlungsbetrag_wird_als_ueberzahlung", resourceCulture);
            }
        }
        
        public static string _t0994_achtung_rcbeleg_uebernehmen {
            get {
                return ResourceManager.GetString("_t0994_achtung_rcbeleg_uebernehmen", resourceCulture);
            }
        }
        
        public static string _t0995_achtung_normalepos_rcbeleg {
            get {
                return ResourceManager.GetString("_t0995_achtung_normalepos_rcbeleg", resourceCulture);
            }
        }
        
        public static string _t0997_app_loeschen {
            get {
                return ResourceManager.GetString("_t0997_app_loeschen", resourceCulture);
            }
        }
        
        public static string _t0998_pdf_erstellen_nicht_moeglich {
            get {
                return ResourceManager.GetString("_t0998_pdf_erstellen_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string _t0999_positionen_auf_filiallager_umstellen {
            get {
                return ResourceManager.GetString("_t0999_positionen_auf_filiallager_umstellen", resourceCulture);
            }
        }
        
        public static string _t1001_auswahl_informationen_fehlt {
            get {
                return ResourceManager.GetString("_t1001_auswahl_informationen_fehlt", resourceCulture);
            }
        }
        
        public static string _t1002_auswahl_detailinformationen_fehlt {
            get {
                return ResourceManager.GetString("_t1002_auswahl_detailinformationen_fehlt", resourceCulture);
            }
        }
        
        public static string _t1003_auswahl_detailinformationen_ungueltig {
            get {
                return ResourceManager.GetString("_t1003_auswahl_detailinformationen_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1004_auswahl_ausgew_detailinformationen_ungueltig {
            get {
                return ResourceManager.GetString("_t1004_auswahl_ausgew_detailinformationen_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1005_keine_filter_definiert_in_ordnung {
            get {
                return ResourceManager.GetString("_t1005_keine_filter_definiert_in_ordnung", resourceCulture);
            }
        }
        
        public static string _t1006_auswahl_auswertung_sortiert_nach_ungueltig {
            get {
                return ResourceManager.GetString("_t1006_auswahl_auswertung_sortiert_nach_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1007_filter_ungueltig_bis_kleiner_von {
            get {
                return ResourceManager.GetString("_t1007_filter_ungueltig_bis_kleiner_von", resourceCulture);
            }
        }
        
        public static string _t1008_kein_eintrag_ausgewaehlt {
            get {
                return ResourceManager.GetString("_t1008_kein_eintrag_ausgewaehlt", resourceCulture);
            }
        }
        
        public static string _t1009_keine_kategorien_definiert {
            get {
                return ResourceManager.GetString("_t1009_keine_kategorien_definiert", resourceCulture);
            }
        }
        
        public static string _t1010_fuer_diese_auswahl_ist_keine_summierung_moegl {
            get {
                return ResourceManager.GetString("_t1010_fuer_diese_auswahl_ist_keine_summierung_moegl", resourceCulture);
            }
        }
        
        /// <summary>
        /// _t1011_2_formel_in_arbeit, _t1011_3_formel_durch_sql_nicht_ersetzen and
        /// _t1011_auswahl_kalkulation_ungueltig share a number. The numbered pair precedes the
        /// lettered key in ordinal order.
        /// </summary>
        public static string _t1011_2_formel_in_arbeit {
            get {
                return ResourceManager.GetString("_t1011_2_formel_in_arbeit", resourceCulture);
            }
        }
        
        public static string _t1011_3_formel_durch_sql_nicht_ersetzen {
            get {
                return ResourceManager.GetString("_t1011_3_formel_durch_sql_nicht_ersetzen", resourceCulture);
            }
        }
        
        public static string _t1011_auswahl_kalkulation_ungueltig {
            get {
                return ResourceManager.GetString("_t1011_auswahl_kalkulation_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1012_bezeichnung_fuer_formel_fehlt {
            get {
                return ResourceManager.GetString("_t1012_bezeichnung_fuer_formel_fehlt", resourceCulture);
            }
        }
        
        public static string _t1013_auswahl_filter_ungueltig {
            get {
                return ResourceManager.GetString("_t1013_auswahl_filter_ungueltig", resourceCulture);
            }
        }
        
        public static string _t1014_formel_ist_unvollstaendig {
            get {
                return ResourceManager.GetString("_t1014_formel_ist_unvollstaendig", resourceCulture);
            }
        }
        
        public static string _t1015_eintrag_ist_keine_formel {
            get {
                return ResourceManager.GetString("_t1015_eintrag_ist_keine_formel", resourceCulture);
            }
        }
        
        public static string _t1016_nur_die_letzte_formel_kann_entfernt_werden {
            get {
                return ResourceManager.GetString("_t1016_nur_die_letzte_formel_kann_entfernt_werden", resourceCulture);
            }
        }
        
        public static string _t1017_formel_wird_als_filter_verwendet {
            get {
                return ResourceManager.GetString("_t1017_formel_wird_als_filter_verwendet", resourceCulture);
            }
        }
        
        public static string _t1018_in_summenzeile_fuer_diesen_eintr_nicht_moegl {
            get {
                return ResourceManager.GetString("_t1018_in_summenzeile_fuer_diesen_eintr_nicht_moegl", resourceCulture);
            }
        }
        
        public static string _t1019_bezeichnung_auswertung_bereits_vorhanden {
            get {
                return ResourceManager.GetString("_t1019_bezeichnung_auswertung_bereits_vorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        /// _t1020_1_, _t1020_2_ and _t1020_3_ are three separate entries. Each property returns
        /// only its own piece, and nothing in this class concatenates them.
        /// </summary>
        public static string _t1020_1_diese_auswertung_ist_aufgrund_einer_internen {
            get {
                return ResourceManager.GetString("_t1020_1_diese_auswertung_ist_aufgrund_einer_internen", resourceCulture);
            }
        }
        
        public static string _t1020_2_aendrg_datenstrukturen_ungueltig_und_muss {
            get {
                return ResourceManager.GetString("_t1020_2_aendrg_datenstrukturen_ungueltig_und_muss", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading this third part does not fetch the first two. Callers that combine the pieces
        /// must read each one against the same resourceCulture so all parts come out in one
        /// language.
        /// </summary>
        public static string _t1020_3_neu_erstellt_werden {
            get {
                return ResourceManager.GetString("_t1020_3_neu_erstellt_werden", resourceCulture);
            }
        }
        
        /// <summary>
        /// No connection or query is made here; the getter returns text only, whatever the key
        /// mentions.
        /// </summary>
        public static string _t1021_sql_fehler_bei_der_verknuepfung {
            get {
                return ResourceManager.GetString("_t1021_sql_fehler_bei_der_verknuepfung", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the entry stored under _t1022_sql_abfrage_zu_komplex. As with the other
        /// properties, a null result means the key was found in none of the resources searched for
        /// the chosen culture.
        /// </summary>
        public static string _t1022_sql_abfrage_zu_komplex {
            get {
                return ResourceManager.GetString("_t1022_sql_abfrage_zu_komplex", resourceCulture);
            }
        }
    }
}
