/*
 * Describes the XADRESSEN address table as a list of field definitions keyed on adhistid alone,
 * with no second key. The constructor sets the table name and key, fills one DDtabFelderDef in the
 * order shown, hands it to eFelder and calls fInit last. Unlike the VSTOF tables, it leaves
 * elBerNichtDefiniert unset and declares no row check. The columns cover name lines, street and
 * house number, country codes, postal code and place, dates of entry and change, workstation name
 * and time, geocoding results, and flags stored as integers.
 */
namespace pelveRel.DDWrite.DDWTab
{
	/// <summary>
	/// AdressenDaten 
	/// </summary>
	sealed class DDWxadressen : DDW000
	{
		public DDWxadressen()
		{
			this.ecDbTabName = "XADRESSEN";
			this.ecPrimKeyFeldName1 = "adhistid";

			DDtabFelderDef o = new DDtabFelderDef();

			// adhistid is the only field with 1 as the eighth argument, which matches its role as
			// the single key; every other field carries 0.
			o.Add("adhistid",    new DDfeldDef("I", 0, 0,  0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "",  -1, false)); // history tabellen ID
			o.Add("adnummer",    new DDfeldDef("I", 0, 0,  0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "",  -1, false)); //Lieferanten Nummer
			o.Add("adbnummer",   new DDfeldDef("I", 0, 0,  0, 0, "" ,false, 0, -1, false, false, false, false, "", false, false, "", "",  -1, false)); //Kunden u. Liefernummer
			o.Add("adanummer",   new DDfeldDef("I", 0, 0,  0, 0, "" ,false, 0, -1, false, false, false, false, "", false, false, "", "",  -1, false)); //Admin Kontoschlüssel
			o.Add("adname1",     new DDfeldDef("C", 60,0,  0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, ""  , "",  -1, false)); //Name 1
			o.Add("adname2",     new DDfeldDef("C", 60,0,  0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, ""  , "",  -1, false)); //Name 2
			o.Add("adname3",     new DDfeldDef("C", 60,0,  0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, ""  , "",  -1, false)); //Name 3
			o.Add("adstrasse",   new DDfeldDef("C", 60,0,  0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, ""  , "",  -1, false)); //Strasse u. Nummer
			// adlandkz and adbstkz both use C with 3, the same width as the country columns
			// tofagland and tofnlland in the VSTOF tables.
			o.Add("adlandkz",    new DDfeldDef("C", 3, 0,  0, 0, "" , false, 0, -1, false, false, false, false, "", false, false, ""  , "",  -1, false)); //Landkürzel
			o.Add("adplz",       new DDfeldDef("C", 10,0,  0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, ""  , "",  -1, false)); //PLZ
			o.Add("adort",       new DDfeldDef("C", 40,0,  0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, ""  , "",  -1, false)); //Ort
			o.Add("adland",      new DDfeldDef("C", 40,0,  0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, ""  , "",  -1, false)); //Land
			// adeingabe, adletztaen, xtime, updtime and adpruefdat are the D fields; no field in
			// this table carries a format string.
			o.Add("adeingabe",   new DDfeldDef("D", 0, 0,  0, 0, "" , false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); //Inputdatum von TA0008
			o.Add("adletztaen",  new DDfeldDef("D", 0, 0,  0, 0, "",  false, 0, -1, false, false, false, false, "", false, false, ""  , "",  -1, false)); //last akku or änderung?  
			o.Add("adurl",       new DDfeldDef("C", 254,0, 0, 0, "" , false, 0, -1, false, false, false, false, "", false, false, ""  , "",  -1, false)); //Www-Adresse
			// adfaxmail and admail are declared I, not C, so they hold numbers rather than text.
			o.Add("adfaxmail",   new DDfeldDef("I", 0, 0,  0, 0, ""	,  false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); //Fax od Mailadresse
			o.Add("admail",      new DDfeldDef("I", 0, 0,  0, 0, ""	,  false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); //mail
			// adwsname and adwszeit use C 10 and C 4, the same definitions as zawsname and
			// zawszeit in ZAZB.
			o.Add("adwsname",    new DDfeldDef("C", 10,0,  0, 0, "" , false, 0, -1, false, false, false, false, "", false, false, ""  , "",  -1, false)); //letzter Eingabe Arbeitsname
			o.Add("adwszeit",    new DDfeldDef("C", 4, 0,  0, 0, "" , false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); //letzte Eingabe Uhrzeit
			o.Add("wslock",      new DDfeldDef("C", 10,0,  0, 0, "" , false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); //Adresslock rechneraename
			o.Add("adgueltig",   new DDfeldDef("I", 0, 0,  0, 0, "" , false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); //1=gültige adresse
			o.Add("xtime",       new DDfeldDef("D", 0, 0,  0, 0, "" , false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); //änderungszeit
			o.Add("xuser",       new DDfeldDef("C", 40,0,  0, 0, "" , false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); //név aki be írta rekvizum tábába
			o.Add("adiln",       new DDfeldDef("C", 13,0,  0, 0, "" , false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); //IÜN nr (Aktueller internationaler Adressat)
			o.Add("xapp",        new DDfeldDef("C", 20,0,  0, 0, "" , false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); //Tabelle typ, Filialverwahrung für adress aus...
			//+GEO
			o.Add("adgeocity",   new DDfeldDef("C", 40,0,  0, 0, "" , false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); //City Valitated by Geotool
			o.Add("adgeoarea",   new DDfeldDef("C", 40,0,  0, 0, "" , false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); //area Valitated by Geotool
			o.Add("adfremdid",   new DDfeldDef("I", 0, 0,  0, 0, ""	,  false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); //ID in anderer Datenbankanwendung
			// updtime is the only field in this list with true as the eleventh argument; every
			// other field passes false there.
			o.Add("updtime",     new DDfeldDef("D", 0, 0,  0, 0, ""	,  false, 0, -1, false, true,	 false, false, "", false, false, ""	  , "",  -1, false)); //update Time 
			// Latitude and longitude are declared N with 9 and 5, unlike the 15-wide numeric
			// fields of the other tables.
			o.Add("adgeolat",    new DDfeldDef("N", 9, 5,  0, 0, ""  ,  false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); //geocoding Latitude
			o.Add("adgeolng",    new DDfeldDef("N", 9, 5,  0, 0, ""  ,  false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); //geocoding Longitude
			//-GEO
			o.Add("addsgvo",     new DDfeldDef("I", 0, 0,  0, 0, ""	,  false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); // 1 - datensätze gesperred DSGVO Verordnung
			o.Add("adbstkz",     new DDfeldDef("C", 3, 0,  0, 0, "" , false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); // BestimmungslandAuslandkürzel
			o.Add("adhausnr",    new DDfeldDef("C", 20,0,  0, 0, ""	,	 false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); // Hausnummer in Strasse enthalten
			o.Add("adpruefdat",  new DDfeldDef("D", 0, 0,  0, 0, "" , false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); // Datum letzter Adressbearbeitung Dipace
			// adpruefpr is the only M field in this table; it passes 0 after the type code, where
			// zastorntxt in ZAZB passes -1.
			o.Add("adpruefpr",   new DDfeldDef("M", 0, 0,  0, 0, ""	,	 false, 0, -1, false, false, false, false, "", false, false, ""	  , "",  -1, false)); // PrüfProtokoll letzter Adressbearbeitung Dipace

			// eFelder is assigned only after every Add, so fInit, called next, runs with the
			// complete list.
			eFelder = o;
			fInit();
		}
	}
}
