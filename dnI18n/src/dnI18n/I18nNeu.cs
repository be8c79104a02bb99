/*
 * Holds German UI text for the application as named string values in one static class, so callers
 * use a field name instead of a literal. Most entries are compile-time constants, which the C#
 * compiler copies into each assembly that uses them, so changing a value reaches other assemblies
 * only after they are rebuilt. A few entries are fragments meant to be joined around run-time
 * values, one is a method that formats a message around an integer key, and the last five are
 * static fields read at run time.
 */
namespace dnI18n
{
    /// <summary>
    /// The class is static, so it has no instances and no per-object state, and every entry is
    /// reached as I18nNeu.Name; grouping is by name prefix only, not by nested types.
    /// </summary>
    public static class I18nNeu
    {
        /// <summary>
        /// Callers bind to the field name, so rewording a value here changes every place that uses
        /// it, while renaming a field breaks each reference to it.
        /// </summary>
        public const string _cap_ZugelasseneProjekte_KundenKategorie = "Zugelassene Projekte zu Kundenkategorien";
        public const string _cap_ZugelasseneProjekte_Kunden = "Zugelassene Projekte zu Kunden";
        public const string _cap_ZugelasseneProjekte_Lief = "Zugelassene Projekte zu Lieferanten";
        public const string _cap_Farbauswahl = "Farbauswahl";
        public const string _cap_Lesemodus = "Lesemodus";
        public const string _cap_Bearbeitungsmodus = "Bearbeitungsmodus";
        public const string _cap_Entwurfsmodus = "Entwurfsmodus";
        public const string _cap_Suchmodus = "Suchmodus";
        public const string _cap_weniger_Filter = "weniger Filter";
        public const string _cap_Filter_zuruecksetzen = "Filter zurücksetzen";
        public const string _cap_Info_mention = "Info über mention® Warenwirtschaft";
        public const string _cap_Online_Hilfe = "Online-Hilfe";
        public const string _cap_Feedback_Senden = "Feedback senden";
        public const string _cap_Startdaten_Anzeigen = "Startdaten anzeigen";
        public const string _cap_Einstellungen_zuruecksetzen = "Einstellungen zurücksetzen";
        /// <summary>
        /// These two values, whose names end in _Ohne_W_Nummer, carry no leading W-code, unlike the
        /// _msg_ entries that start with one such as "W3002: ".
        /// </summary>
        public const string _cap_t0701_nummer_oder_hersteller_oder_g_Bereich_Ohne_W_Nummer = "Nummer oder Hersteller und/oder G-Bereich angeben";
        public const string _cap_t0702_betrag_oder_prozentsatz_Ohne_W_Nummer = "Betrag ODER Prozentsatz angeben";
        public const string _cap_dnAnalytics_Belege = "dnAnalytics - Belege";
        public const string _cap_WindowRestore = "Verkleinern";
        public const string _cap_WindowMinimize = "Minimieren";
        public const string _cap_WindowMaximize = "Maximieren";
        public const string _cap_WindowClose = "Schließen";
        public const string _cap_WinTitle_Cont2Dop = "Doppelte Hersteller-Nr.";
        /// <summary>
        /// The leading underscore in these three values is part of the stored text and reaches
        /// whatever displays the string unchanged; _tpbstaffel below has one in the middle of its
        /// value.
        /// </summary>
        public const string _cap_Im_Browser_Anzeigen = "_Im Browser Anzeigen";
        public const string _cap_aeltere_Daten_ausblendenMitTab = "_Ältere Daten ausblenden";
        public const string _cap_aeltere_Daten_anzeigenMitTab = "_Ältere Daten anzeigen";
        public const string _cap_Programmbibliotheken = "Programmbibliotheken";
        public const string _cap_Systeminfo = "Systeminfo";
        public const string _cap_Inhalt = "Inhalt";
        public const string _cap_Response = "Response";
        /// <summary>
        /// Both abbreviations end in a hyphen, so text appended directly after them reads as one
        /// token: appending 123 to "BS-" gives "BS-123".
        /// </summary>
        public const string _cap_Abkuerzung_Bestellung_mit_Bindestrich = "BS-";
        public const string _cap_Abkuerzung_Sammelauftrag_mit_Bindestrich = "SA-";
        public const string _cap_Versanddifferenz = "Versanddiff.";
        public const string _cap_Rohertrag_mit_Versand = "Rohertrag mit Versand";
        public const string _cap_Rohertrag_Prozent_mit_Versand = "Roh % mit Versand";
        public const string _cap_Anzahl_Rechnung_Gutschrift = "Anzahl RG/GS";
        public const string _cap_Anzahl_Bestellung = "Anzahl BS";
        public const string _cap_Anzahl_Sammelauftrag = "Anzahl SA";
        public const string _cap_Bestaend_EingangAusgang = "Bestände - Eingang/Ausgang";
        public const string _cap_Invkausgl_Ausgleich_Speichern = "Ausgleich Speichern";
        public const string _cap_Abspielen = "Abspielen";
        public const string _cap_Speichern_Questionmark = "Änderungen speichern?";
        public const string _cap_Datensaetze_Aktualisiseren = "Datensätze aktualisieren";
        public const string _cap_Tabreihenfolge_Erneuerter_Aufruf = "Die Tab-Reihenfolge wird erst nach erneutem Aufruf aktualisiert.";
        public const string _cap_benutzer_gruppe = "Benutzer/Gruppe";
        public const string _cap_zuordnung = "Zuordnung(en)";
        public const string _cap_Karten_Statt_Liste_Anzeigen = "Karten statt Liste anzeigen";
        public const string _cap_Baumansicht_Statt_Liste_Anzeigen = "Baumansicht statt Liste anzeigen";
        public const string _cap_Dropdown_Statt_Dialog_Anzeigen = "Kombinationsfeld (Dropdown) statt Dialog anzeigen";
        public const string _cap_Voreinstellungen_Aus_FoxPro_Importieren = "Voreinstellung aus FoxPro Importieren";
        public const string _cap_Changelog = "Changelog";
        public const string _cap_stdopen = "Standard Offen";
        public const string _cap_nur_aktive = "nur Aktive";
        public const string _cap_Einstelldauer = "Einstelldauer";
        public const string _cap_Senden = "Senden";
        public const string _cap_Hilfe_ID = "Hilfe ID";

        /// <summary>
        /// The value here is the empty string.
        /// </summary>
        public const string _txt_das_ist_ein_text = "";
        public const string _txt_Weitere_Aktionen = "Weitere Aktionen";
        public const string _txt_Umsatzdaten_gefiltert_nach_datum = "Umsatzdaten gefiltert nach Datum";
        public const string _txt_TreeView_Aufklappen = "Aufklappen";
        public const string _txt_TreeView_Zuklappen = "Zuklappen";
        public const string _txt_LayeredGrid_Fixieren = "Fixieren";
        public const string _txt_LayeredGrid_Loesen = "Lösen";
        public const string _txt_Schellsuche = "Schnellsuche oder #Tags";
        public const string _txt_keine_Tags_Vorhanden = "Keine Tags vorhanden";
        public const string _txt_keine_Tags_In_Suche_Vorhanden = "Keine passenenden Tags gefunden";
        public const string _txt_User_Tags = "Benutzer Tags";
        public const string _txt_Neues_Control = "Neues Steuerelement";
        public const string _txt_Feldnamen_anzeigen = "Spaltennamen anzeigen";
        public const string _txt_Einstellung_wird_nicht_gespeichert = "Diese Einstellung wird nicht gespichert";
        public const string _txt_verstecken = "Verstecken";
        public const string _txt_Reste = "Zurcksetzen";
        public const string _txt_Siehe_Logdatei = "Siehe Logdatei für weitere Informationen.";

        /// <summary>
        /// Entries whose value starts with a W-code, such as "W3000: ", carry that code inside the
        /// string, so it is shown along with the message; entries such as 3001, 3005, 3006, 3007
        /// and 3011 have no such prefix even though their names hold a number.
        /// </summary>
        public const string _msg_3000_messagebox_mit_nummer = "W3000: Das ist ein MessageBox-Text";
        public const string _msg_3001_frage_einstellungen_zuruecksetzen = "Einstellungen wirklich zurücksetzen?";
        public const string _msg_3002_anzahl_spalten_und_werten_muss_uebereinstimmen = "W3002: Die Anzahl von Spalten und die Anzahl von Werten müssen übereinstimmen!";
        public const string _msg_3003_neue_spalte_ist_schon_als_gruppierte_verwendet = "W3003: Die neue Spalte ist schon als eine gruppierte Spalte verwendet!";
        public const string _msg_3004_Parameter_darf_nicht_Leer_sein = "W3004: Parameter darf nicht Leer sein!";
        /// <summary>
        /// Both this field and the next have 3005 in their names, but they are separate constants
        /// with different values, one positive and one negative.
        /// </summary>
        public const string _msg_3005_gefaelllt_mir = "Gefällt mir";
        public const string _msg_3005_gefaellt_mir_Nicht = "Gefällt mir nicht";
        public const string _msg_3006_datensaetze_aktualisiert = "Datensätze aktualisiert";
        public const string _msg_3007_aenderungen_gespeichert = "Änderungen gespeichert!";
        public const string _msg_3008_werte_nicht_aus_der_liste = "W3008: Werte nicht aus der Liste!";
        public const string _msg_3009_Datumeingabe_fehlerhaft = "W3009: Datumeingabe fehlerhaft!";
        public const string _msg_3010_Funktion_Nicht_Implementiert = "W3010: Funktion wurde nicht implementiert!";
        public const string _msg_3011_Keine_Datensaetze_zu_aktualisieren = "Keine Datensätze zu aktualisieren";
        public const string _msg_3012_Kein_Gueltiger_Tag_Wert = "W3012: Kein Gültiger Tag Wert!";

        /// <summary>
        /// These two constants form one message when the name of a view is placed between them,
        /// e.g. _msg_3013_1_View_hat_Update + "Artikel" + _msg_3013_2_View_hat_Update gives "W3013:
        /// Die Benutzeroberfläche Artikel hat ein Update erfahren." followed by two more lines. The
        /// trailing space here and the leading space in the second part supply the spacing around
        /// the inserted name.
        /// </summary>
        public const string _msg_3013_1_View_hat_Update = "W3013: Die Benutzeroberfläche ";
        /// <summary>
        /// The \n escapes split this part into three lines, so the assembled message spans three
        /// lines wherever line breaks are honoured.
        /// </summary>
        public const string _msg_3013_2_View_hat_Update = " hat ein Update erfahren.\nEs wird empfohlen die Benutzereinstellungen zurückzusetzen.\nMöchten sie die Einstellungen jetzt zurücksetzen?";
        
        public const string _msg_3014_Datensatz_geloescht = "W3014: Datensatz erfolgreich gelöscht!";
        public const string _msg_3015_Datensatz_Insert = "Datensatz erfolgreich hinzugefügt";
        public const string _msg_3016_frage_Importieren = "Sind sie sicher das die Einstellungen Importiert werden sollen?";
        public const string _msg_3017_screen_include = "Screenshot hinzufügen";
        public const string _msg_3018_import_erfolgreich = "Import erfolgreich";
        public const string _msg_3019_keine_daten_zum_speichern = "Keine Benutzereinstellungen zum Speichern gefunden!";
        public const string _msg_3020_fehler_speichern_benutzereinstellugen = "W3020: Fehler beim Speichern der Benutzereinstellungen!";
        public const string _msg_3021_Feedback_Auswahl = "Feedback auswahl";

        /// <summary>
        /// In this group some names drop the underscore after the prefix (for example _twtliherst,
        /// _twtbonstaff), so each must be referenced exactly as written.
        /// </summary>
        public const string _twt_libeldok = "Dokumente zum Beleg";
        public const string _twt_lifreigabeap = "Freigabe bei Ansprechpartenr";
        public const string _twt_inkdapdopp = "Ansprechpartner in anderen Kunden";
        public const string _twt_inerrcon = "Connection-Fehler in letzten 30 Tagen";
        public const string _twt_kdrating = "Kundenrating";
        public const string _twt_bulkrmaedit = "Retoureneingang";
        public const string _twt_bulkrmasearch = "Suchen Retoureneingang";
        public const string _twt_feedback = "Feedback";
        public const string _twt_verpackf = "Tabelle Verpackungsfehler";
        public const string _twt_packagingerror = "Verpackungsfehler eintragen";
        public const string _twt_liefwkz = "Tabelle Werbekostenzuschuss";
        public const string _twt_elemprbea = "Berechtigungen";
        public const string _twt_bsvkfernvkxml = "Fernverkauf - Umsatz-Belege";
        public const string _twtliherst = "Hersteller Wählen";
        public const string _twttabsnrctrl = "Tabelle Eigenschaften Seriennummernerfassung";
        public const string _twtVkEkMinder = "Herstellerkonditionen (VK- und EK-Preis-Minderung)";
        public const string _twtbonstaff = "Bonusstaffel verwalten";
        public const string _twttabbonstaff = "Tabelle Bonusstaffeln";
        public const string _twtkundboni = "Bonusprogramme Kunden";
        public const string _twttabprojmappe = "Tabelle Projektmappen";
        public const string _twtliliefabau = "Tabelle Neubewertungen EK-Preise";
        public const string _twtdatumwaehlen = "Datum auswählen"; 
        public const string _twtbeaoposs = "One Stop Shop(OSS)-Auswertung";

        /// <summary>
        /// In this group some names end in a number, such as _tsg_4297, and the number is only part
        /// of the identifier; the values themselves carry no number.
        /// </summary>
        public const string _tsg_krtname = "Rating";
        public const string _tsg_krttyp = "Typ";
        public const string _tsg_krtwert1 = "Wert von";
        public const string _tsg_krtwert2 = "Wert bis";
        public const string _tsg_krttage = "Zeitraum (Tage)";
        public const string _tsg_nicht_benoetigt = "nicht benötigt";
        public const string _tsg_brmaKd = "Kunde";
        public const string _tsg_brmawedat = "WE-Datum";
        public const string _tsg_brmalsdat = "LS-Datum";
        public const string _tsg_brmalsnr = "LS-Nummer";
        public const string _tsg_brmabanr = "BA-Nummer";
        public const string _tsg_brmasesernr = "Seriennummer";
        public const string _tsg_brmaarnr = "Artikelnummer";
        public const string _tsg_vfkenn = "Kennzeichen";
        public const string _tsg_vfbez = "Bezeichnung";
        public const string _tsg_verpackungsfehler = "Verpackungsfehler";
        public const string _tsg_4297 = "TSE Seriennr.";
        public const string _tsg_4298 = "TSE EAS-Code";
        /// <summary>
        /// This entry has a _cap_ prefix although it sits among _tsg_ entries; a name's position in
        /// the file has no effect on how it is found.
        /// </summary>
        public const string _cap_tse_port_nr = "TSE Port-Nr.";
        public const string _tcbrueckverghspanne = "EK-Preis und VK-Preis (Rückvergütung-Handelsspane)";
        public const string _tsg_4084 = "Sammelabwicklung: Versandkosten beim Packen editieren";
        public const string _tsg_4296 = "Lieferung mit dem Text aus VE erlauben (Postfach)";
        public const string _tpbbenutzer = "Benutzer";
        public const string _tpbMerkmale = "Merkmale";
        public const string _tpbMerkmalgruppen = "Merkmalgruppen";
        public const string _tpbstaffel = "Staffel _verwalten";
        public const string _twttabsiproj = "Tabelle SI Projekte";
        public const string _twttabsellout = "Tabelle SELL OUT";
        public const string _twttabsellkat = "Tabelle Kategorie SELL OUT";
        public const string _tsg_4278 = "Kalkulation Kategorie";
        public const string _tcbwaneu = "Neuer Werkstattauftrag"; 
        /// <summary>
        /// As with the W-coded _msg_ entries, the W1915 code is embedded in the value itself.
        /// </summary>
        public const string _t1915_mahndaten_werden_entfernt = "W1915: Achtung! Mahndaten werden entfernt.";
        /// <summary>
        /// The three _t1395 entries are pieces of one message, and none has a leading or trailing
        /// space, so code joining them with counts must add the spacing. For example "W1395" + " "
        /// + "3" + " " + "Position(en) aus" + " " + "2" + " " + "Beleg(en) löschen ?" gives "W1395
        /// 3 Position(en) aus 2 Beleg(en) löschen ?".
        /// </summary>
        public const string _t1395_1_xxx = "W1395";
        public const string _t1395_2_positionen = "Position(en) aus";
        public const string _t1395_3_beleg_loeschen = "Beleg(en) löschen ?";
        public const string _t1397_abwertung_zu_hoch = "W1397: Achtung: aufgrund der zu hohen Abwertung wird der kalk. EK mit 0 gespeichert !";
        public const string _t1981_Bonusstaffel_oder_Artikelbezug = "W1981: Bonusstaffel oder Artikelbezug angeben !";
        public const string _mentionlogistics = "mention Logistics";
        public const string _gefiltert = "Gefiltert";
        public const string _datensaetze = "Datensätze";
        public const string _tsg_ossaendern = "Auf OSS ändern";
        public const string _tsg_2230 = "FBA Lager Umbuchung";
        public const string _tsg_2231 = "Vom Lager";
        public const string _tsg_2232 = "Zu Lager (Liste)";
        /// <summary>
        /// The same two texts appear again as _tve_2233 and _tve_2234. They are independent
        /// constants, so rewording one leaves the other unchanged.
        /// </summary>
        public const string _tsg_2233 = "Limit überschritten: Belegsperre";
        public const string _tsg_2234 = "Kennwortabfrage: Fokus auf Kennwort";
        public const string _tsg_4327 = "Offene Aufträge";
        public const string _tsg_4328 = "OP nicht fällig";
        public const string _tsg_4329 = "OP Partnerprogramm nicht fällig";
        public const string _tsg_4330 = "OP fällig bis heute";
        public const string _tsg_4331 = "OP fällig laufd. Monat";
        public const string _tsg_4332 = "OP überfällig seit 30 Tagen";
        public const string _tsg_4333 = "OP überfällig alter als 30 Tage";
        public const string _tsg_4334 = "OP Gesamt fällig";
        public const string _tsg_4335 = "Offene Lieferscheine";
        public const string _tsg_4336 = "Offene Sammelaufträge";
        public const string _tsg_4337 = "Gesamt OP + LF + SA";
        public const string _tsg_4338 = "RG/GS drucken/E-Mail (Kunden-Druckoptionen werden berücksichtigt)";
        public const string _tsg_4339 = "Versandhandelsregelung";
        public const string _tsg_4340 = "Bestimmungsland";
        public const string _tsg_4341 = "Mand. USt-ID im Bestimmungsland";
        public const string _tsg_4342 = "Standardsteuersatz";
        public const string _tsg_4343 = "OSS-Verfahren";
        public const string _tsg_4344 = "Mandanten USt-ID";

        public const string _tsg_4345 = "Manuell ändern (fixieren)";
        public const string _tsg_4346 = "Ohne Fernverkauf-Exportdaten";
        public const string _tsg_4347 = "SMS durch Fahrer";
        public const string _tsg_4348 = "Telefon durch Fahrer";
        public const string _tsg_4114 = "Bonusstaffel";
        public const string _tsg_4115 = "Staffelbetrag bis";
        public const string _tsg_4104 = "Lieferantenbonus";
        public const string _tsg_4116 = "Ohne Artikelbezug";
        public const string _tsg_3935 = "Lieferung aus EU";
        public const string _tsg_3936 = "Sachverhalt";
        public const string _tsg_3933 = "(U)Land";
        public const string _tsg_3934 = "(U)UstId";
        public const string _durchsuchen = "Durchsuchen";
        /// <summary>
        /// Same text as _tsg_2234 above; each name keeps its own copy of the value.
        /// </summary>
        public const string _tve_2234 = "Kennwortabfrage: Fokus auf Kennwort";
        public const string _tve_2243 = "Doppelprüfung Artikel-Kundenbestellnummer pro Kunde/Artikel";
        /// <summary>
        /// Same text as _tsg_2233 above; edits to either constant do not carry over to the other.
        /// </summary>
        public const string _tve_2233 = "Limit überschritten: Belegsperre";
        public const string _tve_2237 = "Bei Versandart Abholung - keine Prüfung";
        public const string _tgbstandardlagerorte = "Standardlagerorte";
        public const string _ttx_lagerorteingangwerkstattauftrag = "Lagerort Eingang Werkstattauftrag";
        public const string _ttx_lagerort_wareneingang_umlagerungen = "Lagerort WE Umlagerungen";
        public const string _ttx_gemaess_voreinstellung_sammelabwicklung = "gemäss Voreinstellung Sammelabwicklung";
        public const string _ttx_Behaelter = "Behälter";
        public const string _ttx_Info_ueber = "Info über";
        public const string _tsg_2288 = "Zahlungsbeleg";
        public const string _tsg_deutsch = "Deutsch";
        public const string _cap_Kuehneundnagel = "Kühne und Nagel";
        public const string _cap_Dhlfreight = "DHL Freight";
        public const string _cap_Dsv = "DSV";
        public const string _cap_HeidlerVersandsystem = "Heidler Versandsystem";
        public const string _cap_WareneingangVerkauf = "Wareneingang Verkauf";
        public const string _cap_Reparatur = "Reparatur";
        public const string _cap_Ergaenzungs_Sammelauftrag = "Ergänzungs-Sammelauftrag";
        public const string _cap_WM_zusammenfassen = "WM zusammenfassen";
        /// <summary>
        /// string.Format puts the key's decimal text in place of {0}, so a key of 42 gives "Keine
        /// Daten fuer die Verkaufsberechnung des Fremdmandanten 42 gefunden". Being a method, it
        /// builds a new string on each call and is not a constant. Its name shares 3017 with
        /// _msg_3017_screen_include, but the two are different members.
        /// </summary>
        public static string _msg_3017_FremdMandant_VerkaufsBerechnung_Keine_Daten(int fremdMandantKey) => string.Format("Keine Daten fuer die Verkaufsberechnung des Fremdmandanten {0} gefunden", fremdMandantKey);
        /// <summary>
        /// From here to the end, entries are static fields rather than const. Their values are read
        /// from this class at run time instead of being copied into callers at compile time. Unlike
        /// const, they cannot appear where C# requires a constant, such as a switch case label or
        /// an attribute argument.
        /// </summary>
        public static string _cap_lieferant_im_artikel_nicht_vorhanden = "Lieferant im Artikel nicht vorhanden";
        public static string _cap_muss_fuer_packplatz_leer_sein = "Muss für Packplatz leer sein";
        public static string _cap_entweder_artikel_oder_kategorie = "Entweder Artikel oder Kategorie";
        public static string _cap_unterschiedliche_mandanten_erforderlich = "Unterschiedliche Mandanten erforderlich";
        public static string _t1828_mehrereeintraegevorhanden = "W1828: Mehrere Einträge vorhanden !";
    }
}
