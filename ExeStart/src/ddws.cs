using System;
using VFPToolkit;

namespace ExeStart {
/// <summary>
/// Read-only, static view of the workstation settings held in AppGlob.VfpDotNetXml_Ws. Nothing is
/// cached: every property read searches that whole string again, so changes to it show up on the
/// next read. Each property is tied to a fixed setting number, and that number has to match the tag
/// written into the settings string.
/// </summary>
public class DDws {

	/// <summary>
	/// Liefert Werte als string
	/// </summary>
	/// <param name="nWs">Kennziffer der Ws</param>
	public static string GetKeyString( int nWs ) {
		
		
		// Returns the raw text between <_ws.N> and </_ws.N> for setting number N, with no trimming
		// or conversion. The typed getters below all build on this one.
		string c;
		string cWs;	
		
		// The tag name is built from the number with no padding. For example, nWs = 25 gives
		// "_ws.25", so the search runs from "<_ws.25>" to "</_ws.25>". Because of this, "_ws.2"
		// and "_ws.25" are different tags and can't be mixed up.
		cWs = "_ws."+ nWs;

		// Only the first occurrence of the tag pair is taken. A second copy of the same setting
		// further down the string is never read.
		c = Strings.StrExtract( AppGlob.VfpDotNetXml_Ws, "<" + cWs + ">", "</" + cWs + ">", 1, 1);

		return c;


	} // End of Method GetKeyString


	/// <summary>
	/// Liefert die enstechende ws-Nummer
	/// </summary>
	/// <param name="nWs">Kennziffer der Ws</param>
	public static int GetKeyInt( int nWs ) {
		

		// No default value is used here. If the text is empty, blank or not a whole number (for
		// example "12a" or "1.5"), Convert.ToInt32 throws FormatException. Values above
		// Int32.MaxValue throw OverflowException. Surrounding spaces are accepted by the number
		// parser.
		return Convert.ToInt32( GetKeyString( nWs ) );
		

	} // End of Method GetKeyInt


	/// <summary>
	/// Liefert die enstechenden Werte
	/// </summary>
	/// <param name="nWs">Kennziffer der Ws</param>
	public static bool GetKeyBool( int nWs ) {
		
		
		// Returns true only for the exact texts "1" or "Ja". Everything else gives false and never
		// throws, including an empty value, "0", "ja", "JA", "true" and " 1" with a space.
		string cWert;	
		

		cWert = GetKeyString( nWs );

		// The comparison is ordinal and case-sensitive, so the writer of the settings string has
		// to use exactly these spellings.
		return ( cWert == "1" || cWert == "Ja");


	} // End of Method GetKeyBool


	/// <summary>
	/// Liefert den enstechenden Wert als DateTime
	/// </summary>
	/// <param name="nWs">Kennziffer der Ws</param>
	public static DateTime GetKeyDateTime( int nWs ) {
		
		
		// Expects the stored text to have one leading character before the day, followed by
		// day.month.year. The day is at offset 1, the month at offset 4 and the four-digit year at
		// offset 7, with a separator at offsets 3 and 6.
		string cDat;
		string cDatum;

		// Texts shorter than 11 characters make Substring throw ArgumentOutOfRangeException. The
		// parse is not protected against an empty or missing setting.
		cDat = GetKeyString( nWs );

		//Anpassung, da Systemdatum auf dd.MM.YYYY gesetzt änderbar.
		cDatum = cDat.Substring(7,4) + '-' + cDat.Substring( 4,2) + '-' + cDat.Substring( 1,2);



		// The parts are rebuilt as year-month-day. For example, "xDD.MM.YYYY" becomes
		// "YYYY-MM-DD", so the result does not depend on the system date format. Non-numeric or
		// out-of-range parts make Convert.ToDateTime throw FormatException.
		return Convert.ToDateTime( cDatum);


	} // End of Method GetKeyDateTime


	///<summary>
	/// LegekeitEin Workspace
	///</summary>
	public static int _wsbnummer{
		// Setting 1 is read as a whole number, so an empty or non-numeric value throws instead of
		// returning 0.
		get{
			return GetKeyInt( 1 );
		}

	}

	///<summary>
	/// Textkennzeichen Angebot
	///</summary>
	public static string _wstkag{
		// Settings 2 to 10 are returned as raw text. An absent tag shows up here as whatever
		// StrExtract returns, and the property does not check for it.
		get{
			return GetKeyString( 2 );
		}

	}

	///<summary>
	/// Textkennzeichen Bestellungen
	///</summary>
	public static string _wstkbs{
		get{
			return GetKeyString( 3 );
		}

	}

	///<summary>
	/// Textkennzeichen Gutschrift
	///</summary>
	public static string _wstkgs{
		get{
			return GetKeyString( 4 );
		}

	}

	///<summary>
	/// Textkennzeichen Verkauf
	///</summary>
	public static string _wstkva{
		get{
			return GetKeyString( 5 );
		}

	}

	///<summary>
	/// Textkennzeichen Webshop Kundenverwaltung
	///</summary>
	public static string _wstwkv{
		get{
			return GetKeyString( 6 );
		}

	}

	///<summary>
	/// Textkennzeichen Webshop Aktionsprogramme
	///</summary>
	public static string _wstwwa{
		get{
			return GetKeyString( 7 );
		}

	}

	///<summary>
	/// Textkennzeichen Webshop Gutschrift
	///</summary>
	public static string _wstwgs{
		get{
			return GetKeyString( 8 );
		}

	}

	///<summary>
	/// Textkennzeichen Einkauf Bestellung
	///</summary>
	public static string _wstebs{
		get{
			return GetKeyString( 9 );
		}

	}

	///<summary>
	/// Textkennzeichen Einkauf Rechnung
	///</summary>
	public static string _wsters{
		get{
			return GetKeyString( 10 );
		}

	}

	///<summary>
	/// Verkauf- belegnr-Satz kst BestellSatz
	///</summary>
	public static int _wszbkbs{
		// Settings 11 to 18 are number-range values and are parsed as integers, so they must hold
		// digits only.
		get{
			return GetKeyInt( 11 );
		}

	}

	///<summary>
	/// Verkauf- belegnr-Satz kst Gutschrift
	///</summary>
	public static int _wszbkgs{
		get{
			return GetKeyInt( 12 );
		}

	}

	///<summary>
	/// Verkauf- belegnr-Satz kst Verkauf
	///</summary>
	public static int _wszbkva{
		get{
			return GetKeyInt( 13 );
		}

	}

	///<summary>
	/// Verkauf- belegnr-Satz wsk kst Verkauf
	///</summary>
	public static int _wszbwkv{
		get{
			return GetKeyInt( 14 );
		}

	}

	///<summary>
	/// Verkauf- belegnr-Satz wsk kst Webshop Akt
	///</summary>
	public static int _wszbwwa{
		get{
			return GetKeyInt( 15 );
		}

	}

	///<summary>
	/// Verkauf- belegnr-Satz wsk kst Webshop Gutschr
	///</summary>
	public static int _wszbwwag{
		get{
			return GetKeyInt( 16 );
		}

	}

	///<summary>
	/// Verkauf- belegnr-Satz wsk kst Webshop Angebot
	///</summary>
	public static int _wszbwwak{
		get{
			return GetKeyInt( 17 );
		}

	}

	///<summary>
	/// Verkauf- belegnr-Satz wsk kst Webshop Gutschrift
	///</summary>
	public static int _wszbwgs{
		get{
			return GetKeyInt( 18 );
		}

	}

	///<summary>
	/// Verkauf- Adressenkategorien
	///</summary>
	public static string _wskdkat{
		// Category lists are returned as one raw string. Any splitting into single entries is left
		// to the caller.
		get{
			return GetKeyString( 19 );
		}

	}

	///<summary>
	/// Interessenkategorien
	///</summary>
	public static string _wsinkat{
		get{
			return GetKeyString( 20 );
		}

	}

	///<summary>
	/// Lieferdaten Kategorien
	///</summary>
	public static string _wslfkat{
		get{
			return GetKeyString( 21 );
		}

	}

	///<summary>
	/// Anzahl der Verkaufartikel
	///</summary>
	public static int _wsanzvag{
		get{
			return GetKeyInt( 22 );
		}

	}

	///<summary>
	/// Aktionsprogramme Basis Prozentanteil
	///</summary>
	public static int _wsabproz{
		get{
			return GetKeyInt( 23 );
		}

	}

	///<summary>
	/// Verkauf belegnr Belege ve
	///</summary>
	public static int _wsbbelve{
		get{
			return GetKeyInt( 24 );
		}

	}

	///<summary>
	/// Name der Basis-Datei
	///</summary>
	public static string _wsbname{
		get{
			return GetKeyString( 25 );
		}

	}

	///<summary>
	/// ArbeitsbereichKennung
	///</summary>
	public static int _wsarbkenn{
		get{
			return GetKeyInt( 26 );
		}

	}

	///<summary>
	/// hat dn Verknuepfung
	///</summary>
	public static bool _wsisdn{
		// Setting 27 counts as active only when its text is "1" or "Ja". Any other content reads
		// as off.
		get{
			return GetKeyBool( 27 );
		}

	}

	///<summary>
	/// Verkaufs Einkaufspreis
	///</summary>
	public static int _wsbsekpref{
		get{
			return GetKeyInt( 28 );
		}

	}

	///<summary>
	/// Verkauf Einkaufspreis positionsweisen zu
	///</summary>
	public static bool _wsposek{
		get{
			return GetKeyBool( 29 );
		}

	}

	///<summary>
	/// Verkauf Verkaufspreise positionsweise
	///</summary>
	public static bool _wsposvk{
		get{
			return GetKeyBool( 30 );
		}

	}

	///<summary>
	/// Verkauf belegnr Belege ek
	///</summary>
	public static int _wsbbelek{
		get{
			return GetKeyInt( 31 );
		}

	}

	///<summary>
	/// VerkaufSchnellfassung preise
	///</summary>
	public static int _wsbsvkpref{
		get{
			return GetKeyInt( 32 );
		}

	}

	///<summary>
	/// drucker path for DocGen
	///</summary>
	public static string _wsdopath{
		// Path settings are returned exactly as stored. No check is made that the directory or
		// file exists.
		get{
			return GetKeyString( 33 );
		}

	}

	///<summary>
	/// drucker pfad fon winword
	///</summary>
	public static string _wswopath{
		get{
			return GetKeyString( 34 );
		}

	}

	///<summary>
	/// Verkauf belegnr Webshop uk
	///</summary>
	public static int _wszbwwau{
		get{
			return GetKeyInt( 35 );
		}

	}

	///<summary>
	/// Anzahl Vekaufspreise
	///</summary>
	public static int _wsapverk{
		get{
			return GetKeyInt( 36 );
		}

	}

	///<summary>
	/// Workspacezugriff auf die Einkaufspreise
	///</summary>
	public static int _wsapeink{
		get{
			return GetKeyInt( 37 );
		}

	}

	///<summary>
	/// Com-Port Einstellungen
	///</summary>
	public static int _wscomm{
		// The COM port is parsed as a whole number. Settings 38 and 39 throw if they are left
		// empty.
		get{
			return GetKeyInt( 38 );
		}

	}

	///<summary>
	/// Baud Einstellungen com-Port
	///</summary>
	public static int _wsbaud{
		get{
			return GetKeyInt( 39 );
		}

	}

	///<summary>
	/// isdn verwendung in Preismodul
	///</summary>
	public static bool _wsisdnpr{
		get{
			return GetKeyBool( 40 );
		}

	}

	///<summary>
	/// Anzahl der Verkaufsbestellungen
	///</summary>
	public static int _wsanzvab{
		get{
			return GetKeyInt( 41 );
		}

	}

	///<summary>
	/// Anzahl der Verkaufsangebote
	///</summary>
	public static int _wsanzvsa{
		get{
			return GetKeyInt( 42 );
		}

	}

	///<summary>
	/// Anzahl WVorgänge
	///</summary>
	public static int _wsanzvwm{
		get{
			return GetKeyInt( 43 );
		}

	}

	///<summary>
	/// Anzahl davon Leihstellungen
	///</summary>
	public static int _wsanzvls{
		get{
			return GetKeyInt( 44 );
		}

	}

	///<summary>
	/// Anzahl Verkaufsvorgaenge
	///</summary>
	public static int _wsanzvva{
		get{
			return GetKeyInt( 45 );
		}

	}

	///<summary>
	/// Anzahl Verkaufsrechnungen
	///</summary>
	public static int _wsanzvrg{
		get{
			return GetKeyInt( 46 );
		}

	}

	///<summary>
	/// Anzahl Verkaufsgutschriften
	///</summary>
	public static int _wsanzvgs{
		get{
			return GetKeyInt( 47 );
		}

	}

	///<summary>
	/// Anzahl nicht fertige Verkaufsbelege
	///</summary>
	public static int _wsanzvnl{
		get{
			return GetKeyInt( 48 );
		}

	}

	///<summary>
	/// Einkaufsvorgaenge
	///</summary>
	public static int _wsanzvkv{
		get{
			return GetKeyInt( 49 );
		}

	}

	///<summary>
	/// Anzahl WEinkaufsangebote
	///</summary>
	public static int _wsanzvwa{
		get{
			return GetKeyInt( 50 );
		}

	}

	///<summary>
	/// Anzahl WEinkaufsrechnungen
	///</summary>
	public static int _wsanzvwr{
		get{
			return GetKeyInt( 51 );
		}

	}

	///<summary>
	/// Anzahl WEinkaufsgutschriften
	///</summary>
	public static int _wsanzvwg{
		get{
			return GetKeyInt( 52 );
		}

	}

	///<summary>
	/// Anzahl WEinkaufslieferscheine
	///</summary>
	public static int _wsanzvwn{
		get{
			return GetKeyInt( 53 );
		}

	}

	///<summary>
	/// Anzahl Adr1 Blatt 1
	///</summary>
	public static int _wsanzeaf{
		get{
			return GetKeyInt( 54 );
		}

	}

	///<summary>
	/// Anzahl eblaetter kst bestellungen
	///</summary>
	public static int _wsanzebs{
		get{
			return GetKeyInt( 55 );
		}

	}

	///<summary>
	/// Anzahl eblaetter kst rechnungen
	///</summary>
	public static int _wsanzers{
		get{
			return GetKeyInt( 56 );
		}

	}

	///<summary>
	/// Anzahl eblaetter kst gutschriften
	///</summary>
	public static int _wsanzegs{
		get{
			return GetKeyInt( 57 );
		}

	}

	///<summary>
	/// Anzahl eblaetter wsk eingang bestellungen
	///</summary>
	public static int _wsanzewe{
		get{
			return GetKeyInt( 58 );
		}

	}

	///<summary>
	/// Anzahl  eblaetter wsk eingang rechnungen
	///</summary>
	public static int _wsanzewr{
		get{
			return GetKeyInt( 59 );
		}

	}

	///<summary>
	/// Anzahl eblaetter wsk eingang eingabe rechnungen
	///</summary>
	public static int _wsanzeer{
		get{
			return GetKeyInt( 60 );
		}

	}

	///<summary>
	/// Kennzeichen der Preislisten im Verkauf
	///</summary>
	public static int _wspreiskz{
		get{
			return GetKeyInt( 61 );
		}

	}

	///<summary>
	/// Einkaufspreisnaehrungseinheit
	///</summary>
	public static int _wsekaeltyp{
		get{
			return GetKeyInt( 62 );
		}

	}

	///<summary>
	/// Verkaufspreisnaehrungseinheit
	///</summary>
	public static int _wsvkaeltyp{
		get{
			return GetKeyInt( 63 );
		}

	}

	///<summary>
	/// Kontakte kst belege
	///</summary>
	public static int _wszbknl{
		get{
			return GetKeyInt( 64 );
		}

	}

	///<summary>
	/// Kontakte wsk belege
	///</summary>
	public static int _wszbwnl{
		get{
			return GetKeyInt( 65 );
		}

	}

	///<summary>
	/// Anzahl ve lieferterminbelege
	///</summary>
	public static int _wsanzvlt{
		get{
			return GetKeyInt( 66 );
		}

	}

	///<summary>
	/// Anzahl ve kontaktbelege
	///</summary>
	public static int _wsanzvko{
		get{
			return GetKeyInt( 67 );
		}

	}

	///<summary>
	/// Anzahl Vorschlag Verkauf für WSk
	///</summary>
	public static int _wsanzvvt{
		get{
			return GetKeyInt( 68 );
		}

	}

	///<summary>
	/// Anzahl wsk eingabebelege
	///</summary>
	public static int _wsanzvwe{
		get{
			return GetKeyInt( 69 );
		}

	}

	///<summary>
	/// suchbegriff auswählen und cursor in suchfeld
	///</summary>
	public static bool _wsnrfocus{
		get{
			return GetKeyBool( 70 );
		}

	}

	///<summary>
	/// Textkennzeichen des Hauptlager
	///</summary>
	public static string _wslager{
		get{
			return GetKeyString( 71 );
		}

	}

	///<summary>
	/// Kasse Einstellung fuer Bondrucker
	///</summary>
	public static bool _wskasbondr{
		get{
			return GetKeyBool( 72 );
		}

	}

	///<summary>
	/// Com-Port zur Kassa
	///</summary>
	public static int _wskascom{
		get{
			return GetKeyInt( 73 );
		}

	}

	///<summary>
	/// Anzahl Ausdruck Fahrzeugnummern
	///</summary>
	public static int _wskasnumm{
		get{
			return GetKeyInt( 74 );
		}

	}

	///<summary>
	/// Anzahl Ausdruck Kundendaten
	///</summary>
	public static int _wskaskdnum{
		get{
			return GetKeyInt( 75 );
		}

	}

	///<summary>
	/// suchbegriff löschen
	///</summary>
	public static bool _wsnrschubl{
		get{
			return GetKeyBool( 76 );
		}

	}

	///<summary>
	/// Com-Port-Einstellung für Kasse
	///</summary>
	public static string _wscomset{
		// Setting 77 holds the port parameters as free text, unlike setting 38, which is read as a
		// number.
		get{
			return GetKeyString( 77 );
		}

	}

	///<summary>
	/// com-port Datei für Kasse
	///</summary>
	public static string _wscomoutp{
		get{
			return GetKeyString( 78 );
		}

	}

	///<summary>
	/// tapi aktiv
	///</summary>
	public static bool _wstapi{
		get{
			return GetKeyBool( 79 );
		}

	}

	///<summary>
	/// anzahl Debitoren für arbeitslistensuche
	///</summary>
	public static int _wskasbnanz{
		get{
			return GetKeyInt( 80 );
		}

	}

	///<summary>
	/// Anzahl Artikel für arbeitsliste
	///</summary>
	public static int _wskasaeanz{
		get{
			return GetKeyInt( 81 );
		}

	}

	///<summary>
	/// Verkaufs Einkaufspreis positionsweise im Beleg änderbar
	///</summary>
	public static bool _wsposekin{
		get{
			return GetKeyBool( 82 );
		}

	}

	///<summary>
	/// Verkauf VK-Preise positionsweise im Beleg änderbar
	///</summary>
	public static bool _wsposvkin{
		get{
			return GetKeyBool( 83 );
		}

	}

	///<summary>
	/// Anzahl Projekte
	///</summary>
	public static int _wsanzvpr{
		get{
			return GetKeyInt( 84 );
		}

	}

	///<summary>
	/// Aufrufintervall alarmfenster
	///</summary>
	public static int _wswvinterv{
		get{
			return GetKeyInt( 85 );
		}

	}

	///<summary>
	/// Alarmuhr sofort starten
	///</summary>
	public static bool _wsamstart{
		get{
			return GetKeyBool( 86 );
		}

	}

	///<summary>
	/// Weiterarbeit Nährungseinheiten
	///</summary>
	public static int _wswaaeltyp{
		get{
			return GetKeyInt( 87 );
		}

	}

	///<summary>
	/// ratebetrag zu fahrzeugnummern
	///</summary>
	public static int _wsrbetrag{
		get{
			return GetKeyInt( 88 );
		}

	}

	///<summary>
	/// Anzahl Raetz
	///</summary>
	public static int _wsanzvrb{
		get{
			return GetKeyInt( 89 );
		}

	}

	///<summary>
	/// kompatibel brutto nettoanzeige
	///</summary>
	public static bool _wskompanz{
		get{
			return GetKeyBool( 90 );
		}

	}

	///<summary>
	/// urspruengliche kompatibilitaet Brutto/ Nettoanzeige
	///</summary>
	public static bool _wsukompanz{
		get{
			return GetKeyBool( 91 );
		}

	}

	///<summary>
	/// Auswahl der Einkaufpreiszuege
	///</summary>
	public static int _wskompzug{
		get{
			return GetKeyInt( 92 );
		}

	}

	///<summary>
	/// Anzahl Verkaufsvorschläge
	///</summary>
	public static int _wsanzvwv{
		get{
			return GetKeyInt( 93 );
		}

	}

	///<summary>
	/// Einkauf bestellnummer
	///</summary>
	public static int _wsbbvk{
		get{
			return GetKeyInt( 94 );
		}

	}

	///<summary>
	/// belegnr ek rechnung
	///</summary>
	public static int _wsbbek{
		get{
			return GetKeyInt( 95 );
		}

	}

	///<summary>
	/// verkauf schnellfassung belearänderungsverhalten
	///</summary>
	public static bool _wsbsvkbea{
		get{
			return GetKeyBool( 96 );
		}

	}

	///<summary>
	/// Einkauf beleaänderungsverhalten
	///</summary>
	public static bool _wsbsekbea{
		get{
			return GetKeyBool( 97 );
		}

	}

	///<summary>
	/// Zusammenbau der Lagerorte ins Array
	///</summary>
	public static int _wsposgrupp{
		get{
			return GetKeyInt( 98 );
		}

	}

	///<summary>
	/// voreingestellte Tage für automat. Beleg
	///</summary>
	public static int _wsbsvktage{
		get{
			return GetKeyInt( 99 );
		}

	}

	///<summary>
	/// anzahl Tage
	///</summary>
	public static int _wsbsektage{
		get{
			return GetKeyInt( 100 );
		}

	}

	///<summary>
	/// teilwert Bildanzeige
	///</summary>
	public static bool _wsxpthem{
		get{
			return GetKeyBool( 101 );
		}

	}

	///<summary>
	/// bonuspunkte desativ
	///</summary>
	public static bool _wskasxbon{
		get{
			return GetKeyBool( 102 );
		}

	}

	///<summary>
	/// Verlagerung der Kassa-Daten in definiertes Directory
	///</summary>
	public static int _wskasdtyp{
		get{
			return GetKeyInt( 103 );
		}

	}

	///<summary>
	///  Com-Port für Kassa-Dateien
	///</summary>
	public static int _wskasdcom{
		get{
			return GetKeyInt( 104 );
		}

	}

	///<summary>
	///  Adressverzeichnis für Kassa-Dateien
	///</summary>
	public static string _wskasdset{
		get{
			return GetKeyString( 105 );
		}

	}

	///<summary>
	/// kein auswählen Suchbegriff
	///</summary>
	public static bool _wsknrfocus{
		get{
			return GetKeyBool( 106 );
		}

	}

	///<summary>
	/// nicht link im Lagersuchfenster ins Suchfeld
	///</summary>
	public static bool _wslnrfocus{
		get{
			return GetKeyBool( 107 );
		}

	}

	///<summary>
	/// Hauptlagerort für winsys
	///</summary>
	public static string _wslagerort{
		get{
			return GetKeyString( 108 );
		}

	}

	///<summary>
	/// setzt den Hacken bei teilweiser Lieferung
	///</summary>
	public static bool _wsvkteil{
		get{
			return GetKeyBool( 109 );
		}

	}

	///<summary>
	/// Belegnummer Bestell Info
	///</summary>
	public static int _wsmanummer{
		get{
			return GetKeyInt( 110 );
		}

	}

	///<summary>
	/// verkauf imer belegnr angebote kst
	///</summary>
	public static int _wsvkbelneu{
		get{
			return GetKeyInt( 111 );
		}

	}

	///<summary>
	/// Einkaufsbeleg Mindestgewinn wird nicht unterschritten
	///</summary>
	public static int _wsekbelneu{
		get{
			return GetKeyInt( 112 );
		}

	}

	///<summary>
	/// stsndard ctrl-alt q
	///</summary>
	public static int _wsctrlaltq{
		get{
			return GetKeyInt( 113 );
		}

	}

	///<summary>
	///  standard ctrl alt e
	///</summary>
	public static int _wsctrlalte{
		get{
			return GetKeyInt( 114 );
		}

	}

	///<summary>
	/// Anzeige dopart im VK
	///</summary>
	public static bool _wsvkdopart{
		get{
			return GetKeyBool( 115 );
		}

	}

	///<summary>
	/// Anzeige der Dopartspalte
	///</summary>
	public static bool _wsekdopart{
		get{
			return GetKeyBool( 116 );
		}

	}

	///<summary>
	/// standard Lagerort Verkauf
	///</summary>
	public static string _wsvklager{
		get{
			return GetKeyString( 117 );
		}

	}

	///<summary>
	/// standardanzeige Verkauf betsellnummern manuellfenster
	///</summary>
	public static int _wsvklagerman{
		get{
			return GetKeyInt( 118 );
		}

	}

	///<summary>
	/// manuellfenster ausdruck rettikett
	///</summary>
	public static bool _wsmanrepetikett{
		get{
			return GetKeyBool( 119 );
		}

	}

	///<summary>
	/// anzahl eblaetter auftrage
	///</summary>
	public static int _wsanze2r{
		get{
			return GetKeyInt( 120 );
		}

	}

	///<summary>
	/// anzahl eblaetter bauauftrag
	///</summary>
	public static int _wsanzeba{
		get{
			return GetKeyInt( 121 );
		}

	}

	///<summary>
	/// samplerhaus priounbterleiste
	///</summary>
	public static int _wssammauftpriovon{
		get{
			return GetKeyInt( 122 );
		}

	}

	///<summary>
	/// prioritaet bis pack
	///</summary>
	public static int _wssammauftpriobis{
		get{
			return GetKeyInt( 123 );
		}

	}

	///<summary>
	/// ausdruck belege
	///</summary>
	public static bool _wssammauftbelege{
		get{
			return GetKeyBool( 124 );
		}

	}

	///<summary>
	/// exe den gestartet wird
	///</summary>
	public static string _wsschubexe{
		get{
			return GetKeyString( 125 );
		}

	}

	///<summary>
	/// tapiprogramm starten
	///</summary>
	public static bool _wstippsstart{
		get{
			return GetKeyBool( 126 );
		}

	}

	///<summary>
	/// ael mit archivverwendung
	///</summary>
	public static bool _wsaelarch{
		get{
			return GetKeyBool( 127 );
		}

	}

	///<summary>
	/// dsselsloginn zu win
	///</summary>
	public static bool _wsdssammmand{
		get{
			return GetKeyBool( 128 );
		}

	}

	///<summary>
	/// trennzeichen
	///</summary>
	public static string _wsrtrenn{
		get{
			return GetKeyString( 129 );
		}

	}

	///<summary>
	/// exe isdn
	///</summary>
	public static string _wsisdnaexe{
		get{
			return GetKeyString( 130 );
		}

	}

	///<summary>
	/// option im menubaum
	///</summary>
	public static string _wsmenukey{
		get{
			return GetKeyString( 131 );
		}

	}

	///<summary>
	/// anzahl der wvorgaenge kst
	///</summary>
	public static int _wsanzved{
		get{
			return GetKeyInt( 132 );
		}

	}

	///<summary>
	/// anzahl der wsk Wiedervorlagen
	///</summary>
	public static int _wsanzwve{
		get{
			return GetKeyInt( 133 );
		}

	}

	///<summary>
	/// userspezifische Doc Verzeichnisse wvorgäng
	///</summary>
	public static string _wswvorkdtyp{
		get{
			return GetKeyString( 134 );
		}

	}

	///<summary>
	/// standardstatus Hdneuanlage
	///</summary>
	public static int _wshdstatus{
		get{
			return GetKeyInt( 135 );
		}

	}

	///<summary>
	/// standardaktion Hdneuanlage
	///</summary>
	public static int _wshdaction{
		get{
			return GetKeyInt( 136 );
		}

	}

	///<summary>
	/// standardprio Hdneuanlage
	///</summary>
	public static int _wshdprio{
		get{
			return GetKeyInt( 137 );
		}

	}

	///<summary>
	/// Hdteilfert2
	///</summary>
	public static int _wshdstatus2{
		get{
			return GetKeyInt( 138 );
		}

	}

	///<summary>
	/// Hdteilfert3
	///</summary>
	public static int _wshdstatus3{
		get{
			return GetKeyInt( 139 );
		}

	}

	///<summary>
	/// Hdteilfert4
	///</summary>
	public static int _wshdstatus4{
		get{
			return GetKeyInt( 140 );
		}

	}

	///<summary>
	/// Hdfertig
	///</summary>
	public static int _wshdclosed{
		get{
			return GetKeyInt( 141 );
		}

	}

	///<summary>
	/// hdfälltermin uebernahme kdbear
	///</summary>
	public static bool _wshdtermin{
		get{
			return GetKeyBool( 142 );
		}

	}

	///<summary>
	/// hdkontaktzeit icnl Kundentyp
	///</summary>
	public static bool _wshdbea{
		get{
			return GetKeyBool( 143 );
		}

	}

	///<summary>
	/// hdkontaktzeittelefon icnl Neukundentyp
	///</summary>
	public static bool _wshdneubea{
		get{
			return GetKeyBool( 144 );
		}

	}

	///<summary>
	/// Anzahl wvorspkd
	///</summary>
	public static bool _wswvorspkd{
		get{
			return GetKeyBool( 145 );
		}

	}

	///<summary>
	/// standardstatus Hdsuch
	///</summary>
	public static int _wswvsuchstatus{
		get{
			return GetKeyInt( 146 );
		}

	}

	///<summary>
	/// standardaktion Hdsuch
	///</summary>
	public static int _wswvsuchaktion{
		get{
			return GetKeyInt( 147 );
		}

	}

	///<summary>
	/// standardprio Hdsuch
	///</summary>
	public static int _wswvsuchprio{
		get{
			return GetKeyInt( 148 );
		}

	}

	///<summary>
	/// standardled Hdsuch
	///</summary>
	public static int _wswvsucherled{
		get{
			return GetKeyInt( 149 );
		}

	}

	///<summary>
	/// Hdsuchfaellig
	///</summary>
	public static bool _wswvsuchfaellig{
		get{
			return GetKeyBool( 150 );
		}

	}

	///<summary>
	/// Hdsucherin
	///</summary>
	public static bool _wswvsucherin{
		get{
			return GetKeyBool( 151 );
		}

	}

	///<summary>
	/// Hdsuchkdear als werbzugriff
	///</summary>
	public static bool _wswvsuchbea{
		get{
			return GetKeyBool( 152 );
		}

	}

	///<summary>
	/// memo editfelder
	///</summary>
	public static bool _wsmemotab{
		get{
			return GetKeyBool( 153 );
		}

	}

	///<summary>
	/// hdberater erfasst neuanlage
	///</summary>
	public static bool _wshdberfasst{
		get{
			return GetKeyBool( 154 );
		}

	}

	///<summary>
	/// exe crmemail
	///</summary>
	public static string _wscrmmailexe{
		get{
			return GetKeyString( 155 );
		}

	}

	///<summary>
	/// kst Dokategorien
	///</summary>
	public static string _wsdokat{
		get{
			return GetKeyString( 156 );
		}

	}

	///<summary>
	/// Kastelog: Suchen Bestellnummer sortiert
	///</summary>
	public static int _wsbsvksuarbest{
		get{
			return GetKeyInt( 157 );
		}

	}

	///<summary>
	/// Debitoren Anzeige bei nnmeausgabeliste anzeigen
	///</summary>
	public static bool _wssukdname123{
		get{
			return GetKeyBool( 158 );
		}

	}

	///<summary>
	/// Bilderanzahl ArtikelListausdruck
	///</summary>
	public static bool _wsaelbilderanz{
		get{
			return GetKeyBool( 159 );
		}

	}

	///<summary>
	/// kdanlage titel defaulteintrag
	///</summary>
	public static bool _wshdsuchtitel{
		get{
			return GetKeyBool( 160 );
		}

	}

	///<summary>
	/// verkauf positionsuche vorbelegungsposvorbvk
	///</summary>
	public static bool _wsvkvorbpos{
		get{
			return GetKeyBool( 161 );
		}

	}

	///<summary>
	/// kastelogsuchenbelege zu best nummer
	///</summary>
	public static int _wsbsvksualtbest{
		get{
			return GetKeyInt( 162 );
		}

	}

	///<summary>
	///  anflager lagermanuell cursor in ort
	///</summary>
	public static string _wsanflager{
		get{
			return GetKeyString( 163 );
		}

	}

	///<summary>
	///  achtung Änderung, wird zurzeit nur in minilb.App verwendet
	///</summary>
	public static string _wsbelartbbvk{
		get{
			return GetKeyString( 164 );
		}

	}

	///<summary>
	///  vkpositionensuchen auch inaktive
	///</summary>
	public static bool _wsvkposinabsuchen{
		get{
			return GetKeyBool( 165 );
		}

	}

	///<summary>
	///  Standard Hdstatus
	///</summary>
	public static int _wshdstatus5{
		get{
			return GetKeyInt( 166 );
		}

	}

	///<summary>
	///  Standard Hdstatus6
	///</summary>
	public static int _wshdstatus6{
		get{
			return GetKeyInt( 167 );
		}

	}

	///<summary>
	///  neuer aufruforderentyp mit Leiter im Rechtemenue
	///</summary>
	public static bool _wshdleiter{
		get{
			return GetKeyBool( 168 );
		}

	}

	///<summary>
	///  bearbneuleiteraufruferder
	///</summary>
	public static bool _wshdneuleiter{
		get{
			return GetKeyBool( 169 );
		}

	}

	///<summary>
	///  neutermin aufruforderbearbeiten
	///</summary>
	public static bool _wshdneutermin{
		get{
			return GetKeyBool( 170 );
		}

	}

	///<summary>
	///  enter image suchen im steuerungsmenu vom Frm Doppelsuche
	///</summary>
	public static bool _wsenterimmersuchen{
		get{
			return GetKeyBool( 171 );
		}

	}

	///<summary>
	///  ausgabemenu mit/ohne druck von name bis zur postleitzahl
	///</summary>
	public static bool _wsamappenachname{
		get{
			return GetKeyBool( 172 );
		}

	}

	///<summary>
	///  suchenenutorien mit/ohne sort anzeige
	///</summary>
	public static int _wssort{
		get{
			return GetKeyInt( 173 );
		}

	}

	///<summary>
	///  uevv suchenpro schlüsselfeld oder kategorie
	///</summary>
	public static string _wsfaeltag{
		get{
			return GetKeyString( 174 );
		}

	}

	///<summary>
	///  im Belegaufruf die navigationsknöpfe mit/ohne den gegendruck seite
	///</summary>
	public static bool _wsohnegedruckt{
		// Setting 175 is read as a yes/no value, so only "1" or "Ja" switch it on.
		get{
			return GetKeyBool( 175 );
		}

	}

	///<summary>
	///  kasselogland kassenbon emit/ohne Beleg- und Kassendatum der rückseite
	///</summary>
	public static int _wskassenbonbreite{
		get{
			return GetKeyInt( 176 );
		}

	}

	///<summary>
	///  isdn w vorgänge anrucht
	///</summary>
	public static bool _wsisdnwvora{
		get{
			return GetKeyBool( 177 );
		}

	}

	///<summary>
	///  info fenster in webshop menu dn
	///</summary>
	public static bool _wsinfofenster{
		get{
			return GetKeyBool( 178 );
		}

	}

	///<summary>
	///  Verkauf suchbelege nach Liefer- und Rechnungsadr sortieren
	///</summary>
	public static bool _wswvsuchkdbea{
		get{
			return GetKeyBool( 179 );
		}

	}

	///<summary>
	///  hlalgersuchen eg nuraktiv Lager oder alle Lag
	///</summary>
	public static bool _wssnimlagersuchen{
		get{
			return GetKeyBool( 180 );
		}

	}

	///<summary>
	/// anzahl tage für crm übersicht
	///</summary>
	public static int _wscrmtage{
		get{
			return GetKeyInt( 181 );
		}

	}

	///<summary>
	/// auflisten der emails
	///</summary>
	public static bool _wscrmemails{
		get{
			return GetKeyBool( 182 );
		}

	}

	///<summary>
	/// auflisten der belege
	///</summary>
	public static bool _wscrmbelege{
		get{
			return GetKeyBool( 183 );
		}

	}

	///<summary>
	/// auflisten der hdvorgänge
	///</summary>
	public static bool _wscrmhd{
		get{
			return GetKeyBool( 184 );
		}

	}

	///<summary>
	/// auflisten wvorgänge
	///</summary>
	public static bool _wscrmwvor{
		get{
			return GetKeyBool( 185 );
		}

	}

	///<summary>
	/// infousa option
	///</summary>
	public static bool _wsinfoupload{
		get{
			return GetKeyBool( 186 );
		}

	}

	///<summary>
	/// anzahl tage einkaufangebote
	///</summary>
	public static int _wsbbvktage{
		get{
			return GetKeyInt( 187 );
		}

	}

	///<summary>
	/// kpkmMore_DATEN Datei nach welcher location anzeigen
	///</summary>
	public static string _wsdateninsprache{
		get{
			return GetKeyString( 188 );
		}

	}

	///<summary>
	/// Standardgeschäftsbereich
	///</summary>
	public static int _wsgesber{
		get{
			return GetKeyInt( 189 );
		}

	}

	///<summary>
	/// Gruppen von Artikeln im Verkaug uks Menge immer von der Summe abbuchen uageschäfttsmodell
	///</summary>
	public static bool _wsvkgruppenmenge{
		get{
			return GetKeyBool( 190 );
		}

	}

	///<summary>
	/// Rabat typ im Verkauf uages
	///</summary>
	public static string _wsvkrabtyp{
		get{
			return GetKeyString( 191 );
		}

	}

	///<summary>
	/// at legendummy vs ov anmappestr.prg regenerative
	///</summary>
	public static bool _wsamappestru{
		get{
			return GetKeyBool( 192 );
		}

	}

	///<summary>
	/// noebedarfsgrößen in allen eagren aufsteigen ouhne check der lkz, z.b.nachschubsauftrag
	///</summary>
	public static bool _wsbedarfallelager{
		get{
			return GetKeyBool( 193 );
		}

	}

	///<summary>
	/// standardstatus Vorgangsneuanlage
	///</summary>
	public static int _wswvneustatus{
		get{
			return GetKeyInt( 194 );
		}

	}

	///<summary>
	/// standardaktion Vorgangsneuanlage
	///</summary>
	public static int _wswvneuaktion{
		get{
			return GetKeyInt( 195 );
		}

	}

	///<summary>
	/// standardprio Vorgangsneuanlage
	///</summary>
	public static int _wswvneuprio{
		get{
			return GetKeyInt( 196 );
		}

	}

	///<summary>
	/// anzahl tage einkaufbestellungen
	///</summary>
	public static int _wsbbektage{
		get{
			return GetKeyInt( 197 );
		}

	}

	///<summary>
	/// anrufnotizen in minilbwinsys uages
	///</summary>
	public static bool _wsanrufnotizen{
		get{
			return GetKeyBool( 198 );
		}

	}

	///<summary>
	/// anzahltage in dokumentenübersicht
	///</summary>
	public static int _wsdokanzahltage{
		get{
			return GetKeyInt( 199 );
		}

	}

	///<summary>
	/// standard sperretypkdkarto anuagesage
	///</summary>
	public static int _wssperre{
		get{
			return GetKeyInt( 200 );
		}

	}

	///<summary>
	/// mehrere lieferanten in einem beleg
	///</summary>
	public static bool _wsekbsposeinkauefer{
		get{
			return GetKeyBool( 201 );
		}

	}

	///<summary>
	/// offpos position größer nake wenn nvg50
	///</summary>
	public static string _wsopbemerk{
		get{
			return GetKeyString( 202 );
		}

	}

	///<summary>
	/// standard sortierreihe karto Vvsort
	///</summary>
	public static int _wsvsort{
		get{
			return GetKeyInt( 203 );
		}

	}

	///<summary>
	/// suchen vorgaenge nur fällige zulassen vnurfaell
	///</summary>
	public static bool _wsvnurfaell{
		get{
			return GetKeyBool( 204 );
		}

	}

	///<summary>
	/// ausdruck mit/ohne seite zwei vohnegedruckt
	///</summary>
	public static bool _wsvohnegedruckt{
		get{
			return GetKeyBool( 205 );
		}

	}

	///<summary>
	/// sperre arikel standard beim anlegen  vsperre
	///</summary>
	public static int _wsvsperre{
		get{
			return GetKeyInt( 206 );
		}

	}

	///<summary>
	/// memo feld überschriften vopbemerk
	///</summary>
	public static string _wsvopbemerk{
		get{
			return GetKeyString( 207 );
		}

	}

	///<summary>
	/// standardfiltername minilb.vopfil
	///</summary>
	public static string _wsvopfil{
		get{
			return GetKeyString( 208 );
		}

	}

	///<summary>
	/// reise liste route
	///</summary>
	public static string _wsroute{
		get{
			return GetKeyString( 209 );
		}

	}

	///<summary>
	/// anzahl lieferaviso
	///</summary>
	public static int _wsanzlan{
		get{
			return GetKeyInt( 210 );
		}

	}

	///<summary>
	/// anzahl lieferumbucher
	///</summary>
	public static int _wsanzlum{
		get{
			return GetKeyInt( 211 );
		}

	}

	///<summary>
	/// anzahl lieferwunschtermin
	///</summary>
	public static int _wsanzlwe{
		get{
			return GetKeyInt( 212 );
		}

	}

	///<summary>
	/// kassarückgeld anzeigen  vkkasserueckgeldanzeigen
	///</summary>
	public static bool _wsvkkasserueckgeldanzeigen{
		get{
			return GetKeyBool( 213 );
		}

	}

	///<summary>
	/// infoexportpfad
	///</summary>
	public static string _wsinfoexportpfad{
		get{
			return GetKeyString( 214 );
		}

	}

	///<summary>
	/// listenexporpfad
	///</summary>
	public static string _wslistenexportpfad{
		get{
			return GetKeyString( 215 );
		}

	}

	///<summary>
	/// bilder archiv anzeigen
	///</summary>
	public static bool _wsaelbilderinternetanz{
		get{
			return GetKeyBool( 216 );
		}

	}

	///<summary>
	/// bilder archiv druck
	///</summary>
	public static bool _wsaelbilderinternetdruck{
		get{
			return GetKeyBool( 217 );
		}

	}

	///<summary>
	/// eingabefelder freischalten
	///</summary>
	public static bool _wseingabefelderaktiv{
		get{
			return GetKeyBool( 218 );
		}

	}

	///<summary>
	/// anzeigefelder freischalten
	///</summary>
	public static bool _wsanzeigefelderaktiv{
		get{
			return GetKeyBool( 219 );
		}

	}

	///<summary>
	/// toolbarmenu neuesdesign
	///</summary>
	public static bool _wstoolbarstyleneu{
		get{
			return GetKeyBool( 220 );
		}

	}

	///<summary>
	/// belegnummer vorbelegung
	///</summary>
	public static int _wsbsvkvorb{
		get{
			return GetKeyInt( 221 );
		}

	}

	///<summary>
	/// informationsbriefe durch mailtool
	///</summary>
	public static bool _wsinfstr{
		get{
			return GetKeyBool( 222 );
		}

	}

	///<summary>
	/// standard komafarben normal aktiv
	///</summary>
	public static bool _wskompfarbenormal{
		get{
			return GetKeyBool( 223 );
		}

	}

	///<summary>
	/// anzeigemenu alle karto uevv5
	///</summary>
	public static int _wsgridsortanzeigen{
		get{
			return GetKeyInt( 224 );
		}

	}

	///<summary>
	/// eingang bedarfsmehrfachmenge
	///</summary>
	public static int _wsekbedarfmehrfmenge{
		get{
			return GetKeyInt( 225 );
		}

	}

	///<summary>
	/// einkaufsbedarf ekmehrfachmenge sofort anwenden
	///</summary>
	public static bool _wsekbedarfmehrfsofort{
		get{
			return GetKeyBool( 226 );
		}

	}

	///<summary>
	/// notizfeld kd neuanlage kdanlage mit ohne belege
	///</summary>
	public static bool _wsnotizkdmitbelegen{
		get{
			return GetKeyBool( 227 );
		}

	}

	///<summary>
	/// notizfeld kd neuanlage kdanlage defektLag
	///</summary>
	public static string _wsloglagerdefekt{
		get{
			return GetKeyString( 228 );
		}

	}

	///<summary>
	/// notizfeld kd neuanlage kdanlage rueck
	///</summary>
	public static string _wsloglagerrueckg{
		get{
			return GetKeyString( 229 );
		}

	}

	///<summary>
	/// notizfeld kd neuanlage kdanlage defektlag manuell
	///</summary>
	public static string _wsloglagerdefman{
		get{
			return GetKeyString( 230 );
		}

	}

	///<summary>
	/// notizfeld kd neuanlage kdanlage rueck lag man
	///</summary>
	public static int _wsloglagerrueman{
		// Setting 231 is read as a number, while the neighbouring settings 228 to 230 are text.
		// Changing the stored format of one of them does not change the others.
		get{
			return GetKeyInt( 231 );
		}

	}

	///<summary>
	/// kasse löschen bondrucker Anzahl Ausdrucke
	///</summary>
	public static bool _wskasbondrf{
		get{
			return GetKeyBool( 232 );
		}

	}

	///<summary>
	/// kasse löschen bondrucker com port neudefinition
	///</summary>
	public static int _wskaseccomport{
		get{
			return GetKeyInt( 233 );
		}

	}

	///<summary>
	/// kasse löschen bondrucker dafault sleepnuesse
	///</summary>
	public static int _wskasdefaultsleep{
		get{
			return GetKeyInt( 234 );
		}

	}

	///<summary>
	/// kasse löschen bondrucker comporteinstellung
	///</summary>
	public static string _wskascomportsetting{
		get{
			return GetKeyString( 235 );
		}

	}

	///<summary>
	/// kasseloschen passwortan kasse
	///</summary>
	public static string _wskaspassword{
		// Setting 236 is returned as plain text, unchanged from the settings string.
		get{
			return GetKeyString( 236 );
		}

	}

	///<summary>
	/// kasselogin pay terminaldruck
	///</summary>
	public static bool _wskaspayterminalprint{
		get{
			return GetKeyBool( 237 );
		}

	}

	///<summary>
	/// emailtool uebernahme Daten aus datenins oder aus minilbexe
	///</summary>
	public static int _wsemailtool{
		get{
			return GetKeyInt( 238 );
		}

	}

	///<summary>
	/// anzahl kdli druck
	///</summary>
	public static int _wsanzeli{
		get{
			return GetKeyInt( 239 );
		}

	}

	///<summary>
	/// toolbar breisumpfeil
	///</summary>
	public static int _wstoolbarbreite{
		get{
			return GetKeyInt( 240 );
		}

	}

	///<summary>
	/// verwendung payterminal
	///</summary>
	public static bool _wskasusepayterminal{
		get{
			return GetKeyBool( 241 );
		}

	}

	///<summary>
	/// anzahlpixel aktionstext
	///</summary>
	public static int _wsakttextrahmen{
		get{
			return GetKeyInt( 242 );
		}

	}

	///<summary>
	/// zahlartcc zu kd senden
	///</summary>
	public static bool _wskassubmitcc{
		get{
			return GetKeyBool( 243 );
		}

	}

	///<summary>
	/// klein/grossschreibung von postleitzahl prüfen ouk
	///</summary>
	public static bool _wsvkbelegpruefen{
		get{
			return GetKeyBool( 244 );
		}

	}

	///<summary>
	/// menu liste typ
	///</summary>
	public static int _wsschubltyp{
		get{
			return GetKeyInt( 245 );
		}

	}

	///<summary>
	/// menu liste ausdruckziel
	///</summary>
	public static string _wsschubldruckoutp{
		get{
			return GetKeyString( 246 );
		}

	}

	///<summary>
	/// kassen historie aktiv
	///</summary>
	public static string _wskasexternname{
		get{
			return GetKeyString( 247 );
		}

	}

	///<summary>
	/// ael mehrere preise
	///</summary>
	public static int _wsanzepr{
		get{
			return GetKeyInt( 248 );
		}

	}

	///<summary>
	/// kasse fullscreen option
	///</summary>
	public static bool _wskastouchscreen{
		get{
			return GetKeyBool( 249 );
		}

	}

	///<summary>
	/// kassenpersoneller4 80 rufen
	///</summary>
	public static bool _wskastserwpruef{
		get{
			return GetKeyBool( 250 );
		}

	}

	///<summary>
	/// defektlager name
	///</summary>
	public static string _wsloglagerwerkstatt{
		get{
			return GetKeyString( 251 );
		}

	}

	///<summary>
	/// defektlager gutschrift ort
	///</summary>
	public static string _wsloglagerortwerkst{
		get{
			return GetKeyString( 252 );
		}

	}

	///<summary>
	/// defektlager gutschrift manuell
	///</summary>
	public static int _wsloglagerwerkstman{
		get{
			return GetKeyInt( 253 );
		}

	}

	///<summary>
	/// verkauf zusatzspaltenbild tecdoc
	///</summary>
	public static string _wsvkzusspalten{
		get{
			return GetKeyString( 254 );
		}

	}

	///<summary>
	/// einkauf zusatzspaltenbild tecdoc
	///</summary>
	public static string _wsekzusspalten{
		get{
			return GetKeyString( 255 );
		}

	}

	///<summary>
	/// rücklager beim wiedereinlagern
	///</summary>
	public static string _wsloglagererueck{
		get{
			return GetKeyString( 256 );
		}

	}

	///<summary>
	/// rücklager ort
	///</summary>
	public static string _wsloglagerorterueck{
		get{
			return GetKeyString( 257 );
		}

	}

	///<summary>
	/// rücklager manuell
	///</summary>
	public static int _wsloglagererueckman{
		get{
			return GetKeyInt( 258 );
		}

	}

	///<summary>
	/// vgutsklager
	///</summary>
	public static string _wsloglagervguts{
		get{
			return GetKeyString( 259 );
		}

	}

	///<summary>
	/// vgutsklagerort
	///</summary>
	public static string _wsloglagerortvguts{
		get{
			return GetKeyString( 260 );
		}

	}

	///<summary>
	/// vgtutsklagerman
	///</summary>
	public static int _wsloglagervgutsman{
		get{
			return GetKeyInt( 261 );
		}

	}

	///<summary>
	/// kasse serienteile zusammenfassen
	///</summary>
	public static bool _wskastsglposzusammen{
		get{
			return GetKeyBool( 262 );
		}

	}

	///<summary>
	/// manuellfenster bestbearbfenster windanzetikett
	///</summary>
	public static bool _wsmanbestetikett{
		get{
			return GetKeyBool( 263 );
		}

	}

	///<summary>
	/// buildexkzwindowsdurchbeleg nicht in einsatz
	///</summary>
	public static string _wskontextmenukz{
		get{
			return GetKeyString( 264 );
		}

	}

	///<summary>
	///  bildguide exkzbildgfskategorien nicht mehr inneinsatz
	///</summary>
	public static string _wsfavorkz{
		get{
			return GetKeyString( 265 );
		}

	}

	///<summary>
	/// artikel gesperrt in in verkauf alles code gelöscht
	///</summary>
	public static bool _wsfremdlager{
		get{
			return GetKeyBool( 266 );
		}

	}

	///<summary>
	/// manuellfenster gesperrt in eingang
	///</summary>
	public static bool _wsfremdlagerman{
		get{
			return GetKeyBool( 267 );
		}

	}

	///<summary>
	/// bestellung reihenfolge Hq=Hauptlager ganz rechts
	///</summary>
	public static bool _wstebae{
		get{
			return GetKeyBool( 268 );
		}

	}

	///<summary>
	/// bestellung reihenfolge Hqua=Hauptlager ganz unten
	///</summary>
	public static bool _wstebad{
		get{
			return GetKeyBool( 269 );
		}

	}

	///<summary>
	/// fremdsystem start ohne infoanzeic
	///</summary>
	public static bool _wsfpropstart{
		get{
			return GetKeyBool( 270 );
		}

	}

	///<summary>
	/// packer im sammauftrag anzeigekommender packer aktuelle dataum
	///</summary>
	public static bool _wssammauftpacker{
		get{
			return GetKeyBool( 271 );
		}

	}

	///<summary>
	/// kasseabfrageauch manuell eingegebene nichtlagerartikeln
	///</summary>
	public static bool _wskasgutnichtaktiv{
		get{
			return GetKeyBool( 272 );
		}

	}

	///<summary>
	/// allenmagerverwendenbeim verkaufe
	///</summary>
	public static bool _wsaufllageraendern{
		get{
			return GetKeyBool( 273 );
		}

	}

	///<summary>
	/// kasse suchstandardsuchscheibchen
	///</summary>
	public static bool _wskastscrstandard{
		get{
			return GetKeyBool( 274 );
		}

	}

	///<summary>
	/// ghostverzeichnis
	///</summary>
	public static string _wsghostverzeichnis{
		get{
			return GetKeyString( 275 );
		}

	}

	///<summary>
	/// standardstatus Hdneuanlage
	///</summary>
	public static int _wshdendstatus2{
		get{
			return GetKeyInt( 276 );
		}

	}

	///<summary>
	/// standardaktion Hdneuanlage
	///</summary>
	public static int _wshdendstatus3{
		get{
			return GetKeyInt( 277 );
		}

	}

	///<summary>
	/// standardprio Hdneuanlage
	///</summary>
	public static int _wshdendstatus4{
		get{
			return GetKeyInt( 278 );
		}

	}

	///<summary>
	/// variation eines artikels auch in den entsprechenden gruppen anzeigen
	///</summary>
	public static bool _wsvkgruppnachgruppu{
		get{
			return GetKeyBool( 279 );
		}

	}

	///<summary>
	/// defaultlager Bestellungen
	///</summary>
	public static string _wsbedlager{
		get{
			return GetKeyString( 280 );
		}

	}

	///<summary>
	/// winvent/ stylekz in minilbtxtwsws. bspwinvent
	///</summary>
	public static string _wsstylekz{
		get{
			return GetKeyString( 281 );
		}

	}

	///<summary>
	/// iconkz in minilbtxtwsws
	///</summary>
	public static string _wsiconkz{
		get{
			return GetKeyString( 282 );
		}

	}

	///<summary>
	/// anzahl der vorgänge die zu suchen sind
	///</summary>
	public static int _wsanzvrs{
		get{
			return GetKeyInt( 283 );
		}

	}

	///<summary>
	/// schriftgröße für html-anzeige ael
	///</summary>
	public static int _wshtmlfontsize{
		get{
			return GetKeyInt( 284 );
		}

	}

	///<summary>
	/// wurde früher die langsame sql-verbindung genutzt
	///</summary>
	public static bool _wslangsamesqlvebindung{
		get{
			return GetKeyBool( 285 );
		}

	}

	///<summary>
	/// berücksichtigung von wm und zust in umsatzabfragen
	///</summary>
	public static int _wsumsatzmitwmzus{
		get{
			return GetKeyInt( 286 );
		}

	}

	///<summary>
	/// vk mit gerüst und schnellfassung anzeigen
	///</summary>
	public static bool _wsvkschnellerfassung{
		get{
			return GetKeyBool( 287 );
		}

	}

	///<summary>
	/// ek mit gerüst und schnellfassung anzeigen
	///</summary>
	public static bool _wsekschnellerfassung{
		get{
			return GetKeyBool( 288 );
		}

	}

	///<summary>
	/// flag für neuentwicklung support
	///</summary>
	public static bool _wshdneuentw{
		get{
			return GetKeyBool( 289 );
		}

	}

	///<summary>
	/// support datenbankschema
	///</summary>
	public static string _wshdschema{
		get{
			return GetKeyString( 290 );
		}

	}

	///<summary>
	/// zeiteinheit für kalkulation support
	///</summary>
	public static int _wshdzeiteinh{
		get{
			return GetKeyInt( 291 );
		}

	}

	///<summary>
	/// logistiklager filter keiner geliefert
	///</summary>
	public static string _wsloglagerfilter{
		get{
			return GetKeyString( 292 );
		}

	}

	///<summary>
	/// logistiklager filter manuell
	///</summary>
	public static int _wsloglagerfilterman{
		get{
			return GetKeyInt( 293 );
		}

	}

	///<summary>
	/// stylekz der w8 oberfläche dn
	///</summary>
	public static string _wsw8stylekz{
		get{
			return GetKeyString( 294 );
		}

	}

	///<summary>
	/// jumpbar funktionsleiste
	///</summary>
	public static string _wsw8jumpbarlist{
		get{
			return GetKeyString( 295 );
		}

	}

	///<summary>
	/// sprungleiste beschriftungsoption
	///</summary>
	public static bool _wsw8jumpbarbez{
		get{
			return GetKeyBool( 296 );
		}

	}

	///<summary>
	/// sprungleiste sichtbar option
	///</summary>
	public static bool _wsw8jumpbarvisible{
		get{
			return GetKeyBool( 297 );
		}

	}

	///<summary>
	/// mehrere einzelne form aufrufe
	///</summary>
	public static bool _wsformsdesktop{
		get{
			return GetKeyBool( 298 );
		}

	}

	///<summary>
	/// gespeicherte suchscheibenansprechpartner nutzen
	///</summary>
	public static bool _wssuchkdanspr{
		get{
			return GetKeyBool( 299 );
		}

	}

	///<summary>
	/// weltekanal zu kontinentallgersofort Suchat
	///</summary>
	public static string _wsloglagerwemo{
		get{
			return GetKeyString( 300 );
		}

	}

	///<summary>
	///  manuell
	///</summary>
	public static int _wsloglagerwemoman{
		get{
			return GetKeyInt( 301 );
		}

	}

	///<summary>
	///  standardort
	///</summary>
	public static string _wsloglagerortwemo{
		get{
			return GetKeyString( 302 );
		}

	}

	///<summary>
	///  Sammelauftrag zu logkodoneu
	///</summary>
	public static string _wsloglagersamm{
		get{
			return GetKeyString( 303 );
		}

	}

	///<summary>
	/// manuell
	///</summary>
	public static int _wsloglagersammman{
		get{
			return GetKeyInt( 304 );
		}

	}

	///<summary>
	/// standardort
	///</summary>
	public static string _wsloglagerortsamm{
		get{
			return GetKeyString( 305 );
		}

	}

	///<summary>
	/// Fehlmengen
	///</summary>
	public static string _wsloglagerminus{
		get{
			return GetKeyString( 306 );
		}

	}

	///<summary>
	/// manuell
	///</summary>
	public static int _wsloglagerminusman{
		get{
			return GetKeyInt( 307 );
		}

	}

	///<summary>
	/// standardort
	///</summary>
	public static string _wsloglagerortminus{
		get{
			return GetKeyString( 308 );
		}

	}

	///<summary>
	/// jahreszahl heute in W81
	///</summary>
	public static bool _wsw8jahrlive{
		get{
			return GetKeyBool( 309 );
		}

	}

	///<summary>
	/// suchschreibchen debitorenschubladen nur aktive suchen
	///</summary>
	public static bool _wssuchkdnuraktive{
		get{
			return GetKeyBool( 310 );
		}

	}

	///<summary>
	/// den verkaufsuk sofort im fenster neuaufruf anzeigen
	///</summary>
	public static bool _wsverkaufsukdsofort{
		get{
			return GetKeyBool( 311 );
		}

	}

	///<summary>
	///  lieferant sofort im fenster neuaufruf anzeigen
	///</summary>
	public static bool _wseinkaufsulfsofort{
		get{
			return GetKeyBool( 312 );
		}

	}

	///<summary>
	/// im verkaufstypspezifische belegfenster modeless aufrufen
	///</summary>
	public static bool _wsvkgespbelegemodeless{
		get{
			return GetKeyBool( 313 );
		}

	}

	///<summary>
	///  im einkauf typspezifische belegfenster modeless
	///</summary>
	public static bool _wsekgespbelegemodeless{
		get{
			return GetKeyBool( 314 );
		}

	}

	///<summary>
	/// toolbar aufrufarked aktiv
	///</summary>
	public static bool _wstoolbaraufrufbefehlaktiv{
		get{
			return GetKeyBool( 315 );
		}

	}

	///<summary>
	///  lieferungswünsche auf gewisse lieferonten beschraänken
	///</summary>
	public static string _wsloglagerliefs{
		get{
			return GetKeyString( 316 );
		}

	}

	///<summary>
	///  manuell
	///</summary>
	public static int _wsloglagerliefsman{
		get{
			return GetKeyInt( 317 );
		}

	}

	///<summary>
	///  standardort
	///</summary>
	public static string _wsloglagerortliefs{
		get{
			return GetKeyString( 318 );
		}

	}

	///<summary>
	///  grundtreiber w8pagesliste minilb
	///</summary>
	public static string _wsw8pagesliste{
		get{
			return GetKeyString( 319 );
		}

	}

	///<summary>
	///  anzeige lagerauswahl fenster einstieg verk verk
	///</summary>
	public static bool _wsvklagerwaehlen{
		get{
			return GetKeyBool( 320 );
		}

	}

	///<summary>
	///  crm mails immer im grupp adrmails für dn
	///</summary>
	public static bool _wscrmmailsgrupp{
		get{
			return GetKeyBool( 321 );
		}

	}

	///<summary>
	///  wsvkallebestanzeigen
	///</summary>
	public static bool _wsvkallebestanzeigen{
		get{
			return GetKeyBool( 322 );
		}

	}

	///<summary>
	///  wsekallebestanzeigen
	///</summary>
	public static bool _wsekallebestanzeigen{
		get{
			return GetKeyBool( 323 );
		}

	}

	///<summary>
	/// winlin parameter für kopplung
	///</summary>
	public static int _wssammscannerpacker{
		get{
			return GetKeyInt( 324 );
		}

	}

	///<summary>
	/// vkneudirektan bestbearbfenster
	///</summary>
	public static bool _wsvkneudirekt{
		get{
			return GetKeyBool( 325 );
		}

	}

	///<summary>
	/// bestanzahlen im einkauf auffüllen
	///</summary>
	public static bool _wsvkneuposzubanz{
		get{
			return GetKeyBool( 326 );
		}

	}

	///<summary>
	/// logistiklager filter aktiv
	///</summary>
	public static int _wslogpackfiltaktiv{
		get{
			return GetKeyInt( 327 );
		}

	}

	///<summary>
	/// sammelauftrag zu logkodone
	///</summary>
	public static string _wslogpackfilter{
		get{
			return GetKeyString( 328 );
		}

	}

	///<summary>
	/// manuell
	///</summary>
	public static int _wslogpackfilterman{
		get{
			return GetKeyInt( 329 );
		}

	}

	///<summary>
	/// logistiklager filter aktiv
	///</summary>
	public static int _wsloglagerfiltaktiv{
		get{
			return GetKeyInt( 330 );
		}

	}

	///<summary>
	/// vorbpos mit artikelnummerkassensystem cursor beben vorbvkpos
	///</summary>
	public static bool _wsvkvorbposcursorben{
		get{
			return GetKeyBool( 331 );
		}

	}

	/// <summary>
	/// Setting 332 is read as a yes/no value. Only "1" or "Ja" give true.
	/// </summary>
	public static bool _wsbedarfonlineinfozusatz{
		get{
			return GetKeyBool( 332 );
		}

	}

	///<summary>
	///  Welt-Kanal zu Kontinentallager sofort suchen
	///</summary>
	public static string _wsloglagerweltk{
		get{
			return GetKeyString( 333 );
		}

	}

	///<summary>
	///  manuell
	///</summary>
	public static int _wsloglagerweltkman{
		get{
			return GetKeyInt( 334 );
		}

	}

	///<summary>
	///  standardort
	///</summary>
	public static string _wsloglagerortweltk{
		get{
			return GetKeyString( 335 );
		}

	}

	///<summary>
	///  Kontakt/Ansprechpartner in KdAp mit Fremdsystem
	///</summary>
	public static bool _wskdapsuchenmitlinks{
		get{
			return GetKeyBool( 336 );
		}

	}

	///<summary>
	///  Logistik-Lager Filter Umweltauto erweitert nakz: umwelta = 30, datdefektkz = 'for', lag.wert31 = true
	///</summary>
	public static string _wsloglagerumwela{
		get{
			return GetKeyString( 337 );
		}

	}

	///<summary>
	///  manuell
	///</summary>
	public static int _wsloglagerumwelaman{
		get{
			return GetKeyInt( 338 );
		}

	}

	///<summary>
	///  standardort
	///</summary>
	public static string _wsloglagerortumwela{
		get{
			return GetKeyString( 339 );
		}

	}

	///<summary>
	///  Artikelgruppen im Verkauf in Lagerauswahlfenster - Sofort suchen möglich
	///</summary>
	public static string _wsvklaggruppen{
		get{
			return GetKeyString( 340 );
		}

	}

	///<summary>
	///  Farbschema für dotnet
	///</summary>
	public static string _wsdotnetschemafarbe{
		get{
			return GetKeyString( 341 );
		}

	}

	///<summary>
	///  Gruppenbezeichnungslänge für dotnet
	///</summary>
	public static string _wsdotnetschemagroesse{
		// Setting 342 is returned as text even though it describes a length. Callers that need a
		// number have to convert it themselves.
		get{
			return GetKeyString( 342 );
		}

	}

	///<summary>
	///  Verkauf/Lagerauswahl: netrenn-Trennzeichen verwenden
	///</summary>
	public static bool _wsvklagervpetrenn{
		get{
			return GetKeyBool( 343 );
		}

	}

	///<summary>
	///  Hotdesk Start: Letzen HD Datensatz auswählen
	///</summary>
	public static bool _wshdstartletzthd{
		get{
			return GetKeyBool( 344 );
		}

	}

	///<summary>
	///  Standard-HD-Typ für den Hotdesk-Start
	///</summary>
	public static int _wshdstartstandardhd{
		get{
			return GetKeyInt( 345 );
		}

	}

	///<summary>
	///  Freitextzeichenkette für Angebotsneuanlage, die aus dem bildguidendnt-Aufruf
	///</summary>
	public static string _wsvkangneuwerbemark{
		get{
			return GetKeyString( 346 );
		}

	}

	///<summary>
	///  Forecast für Angebotsneuanlage, die aus dem bildguidendnt-Aufruf erfolgt
	///</summary>
	public static string _wsvkangneuforecast{
		get{
			return GetKeyString( 347 );
		}

	}

	///<summary>
	///  Belegkennziffer/Kategorie für Angebotsneuanlage, die aus dem bildguidendnt-Aufruf erfolgt
	///</summary>
	public static string _wsvkangneubelkz{
		get{
			return GetKeyString( 348 );
		}

	}

	///<summary>
	///  Höhe von kleinen Masken, z.b. Artikeladministration
	///</summary>
	public static int _wsmaskenminh{
		get{
			return GetKeyInt( 349 );
		}

	}

	///<summary>
	///  Breite von kleinen Masken, z.b. Artikeladministration
	///</summary>
	public static int _wsmaskenminw{
		get{
			return GetKeyInt( 350 );
		}

	}

	///<summary>
	///  silent-dbl ist für dotnet angedacht und soll die in vfp abgespeicherten Werten ohne Formatierung zu dotnet schicken, 
	///</summary>
	public static bool _wsdotnetaktiv{
		get{
			return GetKeyBool( 351 );
		}

	}

	///<summary>
	///  prg envelope
	///</summary>
	public static bool _wsemailohnevorschau{
		get{
			return GetKeyBool( 352 );
		}

	}

	///<summary>
	///  wannseekassenadmin i.v.m. netrenn
	///</summary>
	public static bool _wstrennzeichenseparumgekehrt{
		get{
			return GetKeyBool( 353 );
		}

	}

	///<summary>
	///  immer abspeichern beim ausdruck verkauf
	///</summary>
	public static bool _wsverkaufabalssaspeichern{
		get{
			return GetKeyBool( 354 );
		}

	}

	///<summary>
	///  automatisch einzelmail ausführen
	///</summary>
	public static bool _wsverkaufabangsofortemail{
		get{
			return GetKeyBool( 355 );
		}

	}

	///<summary>
	///  anzahl belege bestellname im verkaaufhauptfenster anzeige [ screen bearbeiten
	///</summary>
	public static int _wswvorsuchenbea2{
		get{
			return GetKeyInt( 356 );
		}

	}

	///<summary>
	/// default anzeige verkauf hauptbildschirm bestelllname standard nummer)
	///</summary>
	public static int _wsbsvksuchenbeleginit{
		get{
			return GetKeyInt( 357 );
		}

	}

	///<summary>
	/// default anzeige einkauf hauptbildschirm bestellname standard nummer)
	///</summary>
	public static int _wsbseksuchenbeleginit{
		get{
			return GetKeyInt( 358 );
		}

	}

	///<summary>
	///  im dn die nummer im format 004912364765869 für direkt wählen
	///</summary>
	public static string _wsisdnintnummer{
		// Setting 359 stays a string so that leading zeros in the number are kept. Parsing it as
		// an integer would drop them.
		get{
			return GetKeyString( 359 );
		}

	}

	///<summary>
	///  lowest log-lager defektlager gutschriftzugang
	///</summary>
	public static string _wsloglagerwerkstattgutschrift{
		get{
			return GetKeyString( 360 );
		}

	}

	///<summary>
	///  anruf position infobildschirm für dn's
	///</summary>
	public static bool _wspositioninvfphauptfenster{
		get{
			// This is the highest setting number read here. A new setting needs its own property
			// with the next number and the matching typed getter.
			return GetKeyBool( 361 );
		}

	}

}
}
