/*
 * Turns numbered settings, held as tagged text inside the shared string AppGlob.VfpDotNetXml_Ve,
 * into typed static properties. Each property passes its key number to a GetKey helper.
 * GetKeyString cuts out the raw text between that key's opening and closing tags, and GetKeyInt,
 * GetKeyBool and GetKeyDateTime convert that text. Nothing is cached, so every property read scans
 * the shared string again and sees whatever it holds at that moment. Reading a property before the
 * settings text has been loaded into that string gives whatever StrExtract finds in it.
 */
using VFPToolkit;
using System;
namespace ExeStart
{
	public partial class DDve
	{
		// ReSharper disable InconsistentNaming
		// ReSharper disable BuiltInTypeReferenceStyle
		// ReSharper disable FieldCanBeMadeReadOnly.Global
		public const int MaxCount = 2252;

		/// <summary>
		/// Builds the tag name from the plain decimal form of nVe, with no zero padding. Key 7 is
		/// looked up between &lt;_ve.7&gt; and &lt;/_ve.7&gt;, not under the three-digit form used
		/// in the property names.
		/// </summary>
		public static string GetKeyString(int nVe)
		{
			// The closing '>' is added to the search text on the next line. Because of that, key 1
			// searches for "<_ve.1>" and cannot land on the opening tag of key 12 or key 100.
			string temp = "_ve." + nVe.ToString();
			// The two trailing 1 arguments ask StrExtract for the first occurrence of the
			// delimiters, so a key that appears twice yields its first value. No trimming is done,
			// so spaces or line breaks inside the tags stay part of the returned text and reach
			// the converters below.
			return Strings.StrExtract(AppGlob.VfpDotNetXml_Ve, "<" + temp + ">", "</" + temp + ">", 1, 1);
		}

		/// <summary>
		/// Every integer property goes through here. A stored 0 and an unreadable or missing key
		/// both come back as 0, so callers cannot tell them apart.
		/// </summary>
		public static int GetKeyInt(int nVe)
		{
			// int.TryParse with the default integer style accepts surrounding whitespace and a
			// leading sign: " 12 " gives 12 and "-5" gives -5. Empty text, "Ja", "2.5" and
			// "3000000000" (outside int range) all fail and give 0.
			if (int.TryParse(GetKeyString(nVe), out int Value))
				return Value;
			else
				return 0;
		}

		/// <summary>
		/// Every flag property goes through here. A missing key can never produce true, whatever
		/// StrExtract returns for it.
		/// </summary>
		public static bool GetKeyBool(int nVe)
		{
			string s = GetKeyString(nVe);
			// Only the exact texts "1" and "Ja" count as true. The == comparison is ordinal and
			// case-sensitive, so "ja", "JA", "true", "0" and "1 " with a trailing space are all
			// false.
			return s == "1" || s == "Ja";
		}

		/// <summary>
		/// Reorders a day-first stored value into year-month-day text before converting it, so the
		/// result does not depend on the culture's day/month order.
		/// </summary>
		public static DateTime GetKeyDateTime(int nVe)
		{
			string s = GetKeyString(nVe);
			// Reads fixed positions and ignores characters 0, 3 and 6. Positions 1-2 become the
			// day, 4-5 the month and 7-10 the year, so text shaped like ?DD?MM?YYYY becomes
			// YYYY-MM-DD. Anything after position 10 is dropped. Text shorter than 11 characters
			// makes Substring throw ArgumentOutOfRangeException.
			string s2 = s.Substring(7, 4) + "-" + s.Substring(4, 2) + "-" + s.Substring(1, 2);
			// Convert.ToDateTime throws FormatException when the rebuilt text is not a real date,
			// for example when the month positions hold 13. A date-only text parses to midnight of
			// that day.
			return Convert.ToDateTime(s2);
		}

		/// <summary>
		/// Each property below calls its helper on every get and passes the number from its own
		/// name without leading zeros. So _ve001Standardsprache reads &lt;_ve.1&gt; and the last
		/// one reads &lt;_ve.269&gt;. The declared return type alone decides which conversion
		/// applies.
		/// </summary>
		public static int _ve001Standardsprache { get { return GetKeyInt(1); } }

		/// <summary>
		/// Integer settings are whole numbers only. A stored "2.5" or "2,5" comes back as 0, not
		/// rounded, because TryParse rejects the separator.
		/// </summary>
		public static int _ve002MaxZulDezimalst { get { return GetKeyInt(2); } }

		/// <summary>
		/// Properties named Undefiniert still read and convert their key like any other. Key 3
		/// returns true whenever its stored text is exactly "1" or "Ja".
		/// </summary>
		public static bool _ve003Undefiniert { get { return GetKeyBool(3); } }

		public static bool _ve004Undefiniert { get { return GetKeyBool(4); } }

		public static bool _ve005HinweisAEnachAufrufanzeigen { get { return GetKeyBool(5); } }

		/// <summary>
		/// String properties return the extracted text unchanged, including any whitespace between
		/// the tags. No default is substituted when key 6 is absent.
		/// </summary>
		public static string _ve006Waehrungskuerzel { get { return GetKeyString(6); } }

		public static bool _ve007Undefiniert { get { return GetKeyBool(7); } }

		public static bool _ve008AnzeigeRohertraginklVersandkosten { get { return GetKeyBool(8); } }

		/// <summary>
		/// Day counts are passed through unclamped. A stored "-3" is returned as -3, and only
		/// non-numeric text falls back to 0.
		/// </summary>
		public static int _ve009TageAktualitaetAnzeigeWEDaten { get { return GetKeyInt(9); } }

		public static bool _ve010Undefiniert { get { return GetKeyBool(10); } }

		public static bool _ve011Undefiniert { get { return GetKeyBool(11); } }

		public static string _ve012Listenkennung { get { return GetKeyString(12); } }

		public static bool _ve013Undefiniert { get { return GetKeyBool(13); } }

		public static string _ve014OrtFuerDruckScheck { get { return GetKeyString(14); } }

		public static bool _ve015KundenNrAutomatischVergeben { get { return GetKeyBool(15); } }

		public static bool _ve016InterNrAutomatischVergeben { get { return GetKeyBool(16); } }

		public static bool _ve017LiefNrAutomatischVergeben { get { return GetKeyBool(17); } }

		public static bool _ve018ArtikelNrAutomatischVergeben { get { return GetKeyBool(18); } }

		public static bool _ve019ErsatzteileNrAutomatischVergeben { get { return GetKeyBool(19); } }

		public static bool _ve020LeistungenNrAutomatischVergeben { get { return GetKeyBool(20); } }

		public static bool _ve021ArtikelEtLeistAlphanumerisch { get { return GetKeyBool(21); } }

		public static bool _ve022MitarbNrAutomatischVergeben { get { return GetKeyBool(22); } }

		public static bool _ve023Undefiniert { get { return GetKeyBool(23); } }

		/// <summary>
		/// Keys 24, 25 and 198 hold group texts. They are returned raw and are never split or
		/// parsed here.
		/// </summary>
		public static string _ve024BenManArtikelGruppen { get { return GetKeyString(24); } }

		public static string _ve025BenManETGruppen { get { return GetKeyString(25); } }

		public static bool _ve026Undefiniert { get { return GetKeyBool(26); } }

		public static bool _ve027Handelsspanne { get { return GetKeyBool(27); } }

		public static bool _ve028Undefiniert { get { return GetKeyBool(28); } }

		public static bool _ve029StaendigeAnzeigeEKuRohertrag { get { return GetKeyBool(29); } }

		public static bool _ve030FunktionEinkaufspreis2aktiv { get { return GetKeyBool(30); } }

		public static bool _ve031EK2stattEKinF11 { get { return GetKeyBool(31); } }

		public static bool _ve032EK2zusF11 { get { return GetKeyBool(32); } }

		public static bool _ve033PreisstaffelnAktiv { get { return GetKeyBool(33); } }

		/// <summary>
		/// Flags such as keys 34 and 35 are true only for "1" or "Ja". A stored "0", empty text or
		/// any other word leaves them false.
		/// </summary>
		public static bool _ve034Verk_Belegbetrag_0_zulassen { get { return GetKeyBool(34); } }

		public static bool _ve035Eink_Belegbetrag_0_zulassen { get { return GetKeyBool(35); } }

		public static int _ve036Anz_Tage_Terminvorschlag_Ruecks { get { return GetKeyInt(36); } }

		public static bool _ve037Undefiniert { get { return GetKeyBool(37); } }

		public static bool _ve038WarnungMindestbestand { get { return GetKeyBool(38); } }

		public static bool _ve039LieferantenOhneMwst { get { return GetKeyBool(39); } }

		public static int _ve040MeldeBestand_automatisch { get { return GetKeyInt(40); } }

		public static int _ve041Anz_Tage_durchschn_LiefZeit_AE { get { return GetKeyInt(41); } }

		public static int _ve042Anz_Tage_Errechnung_MeldeBestand { get { return GetKeyInt(42); } }

		public static int _ve043Minimaler_durchschn_TagesVerkauf { get { return GetKeyInt(43); } }

		public static bool _ve044TArtikel_Nicht_Drucken { get { return GetKeyBool(44); } }

		public static int _ve045Mengen_Kundenvorbest_zum_Bedarf { get { return GetKeyInt(45); } }

		public static int _ve046Anz_Tage_Errechnung_Ueberbestand { get { return GetKeyInt(46); } }

		/// <summary>
		/// Key 47 is a string setting, so text like "EUR " keeps its trailing space and is compared
		/// by callers exactly as stored.
		/// </summary>
		public static string _ve047KostenBetragWaehrung { get { return GetKeyString(47); } }

		public static int _ve048Sicherheitsbestand_Proz { get { return GetKeyInt(48); } }

		public static bool _ve049LiefertermineBestellpositionen { get { return GetKeyBool(49); } }

		public static int _ve050AnzTageVorschlLieferterminNormal { get { return GetKeyInt(50); } }

		public static int _ve051AnzTageVorschlLieferterminOhneBes { get { return GetKeyInt(51); } }

		public static bool _ve052BearbeiterNrnachtrNICHTaenderbar { get { return GetKeyBool(52); } }

		public static bool _ve053FunktionVorfakturierungenAktiv { get { return GetKeyBool(53); } }

		public static bool _ve054AnzeigeEKBestellungenNameLief { get { return GetKeyBool(54); } }

		public static bool _ve055AnzeigeEKBestellungenEKPreisAnz { get { return GetKeyBool(55); } }

		public static bool _ve056FunktionSammelauftraegeAktiv { get { return GetKeyBool(56); } }

		public static int _ve057BarzahlungsInKasseBuchen { get { return GetKeyInt(57); } }

		public static bool _ve058PositioninAngebotensuchen { get { return GetKeyBool(58); } }

		public static bool _ve059Komponenten_inPositionen_Suchen { get { return GetKeyBool(59); } }

		public static bool _ve060FunktionKundenrabattAktiv { get { return GetKeyBool(60); } }

		public static bool _ve061PruefRohertragAuchPosOhneBestand { get { return GetKeyBool(61); } }

		public static bool _ve062Undefiniert { get { return GetKeyBool(62); } }

		public static bool _ve063Undefiniert { get { return GetKeyBool(63); } }

		/// <summary>
		/// Keys 64, 67 and 70 are read as integers. Whatever codes they hold must be plain whole
		/// numbers, or the property reports 0.
		/// </summary>
		public static int _ve064VersandManuellProzentPauschal { get { return GetKeyInt(64); } }

		public static string _ve065VersandBetragWaehrung { get { return GetKeyString(65); } }

		/// <summary>
		/// Key 66 is read as an int. A stored amount with a fractional part, such as "4.95", parses
		/// to 0 rather than 4, and the same holds for keys 69 and 72.
		/// </summary>
		public static int _ve066VersandkostenValue { get { return GetKeyInt(66); } }

		public static int _ve067VerpackManuellProzentPauschal { get { return GetKeyInt(67); } }

		public static string _ve068VerkaufBetragWaehrung { get { return GetKeyString(68); } }

		public static int _ve069VerpackkostenValue { get { return GetKeyInt(69); } }

		public static int _ve070VersichManuellProzentPauschal { get { return GetKeyInt(70); } }

		public static bool _ve071Undefiniert { get { return GetKeyBool(71); } }

		public static int _ve072VersichkostenValue { get { return GetKeyInt(72); } }

		public static int _ve073VorschlagKreditlimitNeuKunden { get { return GetKeyInt(73); } }

		public static bool _ve074Kreditlimitabfrage_auch_AB { get { return GetKeyBool(74); } }

		public static bool _ve075LimitNullgiltalsunbegrenztesLimit { get { return GetKeyBool(75); } }

		/// <summary>
		/// Percentages arrive as whole numbers. "10" gives 10, while "10%" gives 0 because the
		/// percent sign makes TryParse fail.
		/// </summary>
		public static int _ve076Prozentsatz_Limitueb_ohne_Kennw { get { return GetKeyInt(76); } }

		public static bool _ve077Undefiniert { get { return GetKeyBool(77); } }

		public static bool _ve078FürJedeMahnstufeMahnungDrucken { get { return GetKeyBool(78); } }

		/// <summary>
		/// Key 79 comes through GetKeyInt, so an empty or missing entry reads as stage 0.
		/// </summary>
		public static int _ve079letzteMahnstufe { get { return GetKeyInt(79); } }

		public static bool _ve080GutschriftenOhneBezugAufRechnung { get { return GetKeyBool(80); } }

		public static bool _ve081PositionenGutschriftenRechnung { get { return GetKeyBool(81); } }

		public static bool _ve082SonderprovisionNeuKundeAktiv { get { return GetKeyBool(82); } }

		public static int _ve083KeinUmsatzSeit_x_Tagen { get { return GetKeyInt(83); } }

		public static int _ve084Mindestumsatz_VE106_in_x_Tagen { get { return GetKeyInt(84); } }

		public static bool _ve085ProvisionAktiv { get { return GetKeyBool(85); } }

		public static bool _ve086ProvisionvomNettoUmsatz { get { return GetKeyBool(86); } }

		public static bool _ve087ProvisionvomRohertrag { get { return GetKeyBool(87); } }

		public static bool _ve088PruefenRechnungsNrGarantie { get { return GetKeyBool(88); } }

		public static bool _ve089WeMomitALLENPositionendrucken { get { return GetKeyBool(89); } }

		public static int _ve090Gruppen_mit_Komponenten_drucken { get { return GetKeyInt(90); } }

		public static bool _ve091DruckWeMoNurWennBestand { get { return GetKeyBool(91); } }

		public static bool _ve092NormPosAlsSepBest { get { return GetKeyBool(92); } }

		public static int _ve093Undefiniert { get { return GetKeyInt(93); } }

		public static bool _ve094GruppAlleResOptional { get { return GetKeyBool(94); } }

		public static bool _ve095Undefiniert { get { return GetKeyBool(95); } }

		public static bool _ve096Undefiniert { get { return GetKeyBool(96); } }

		public static bool _ve097ZugangsschutzAktiv { get { return GetKeyBool(97); } }

		public static bool _ve098Undefiniert { get { return GetKeyBool(98); } }

		public static bool _ve099ErweiterteBenennungdrucken { get { return GetKeyBool(99); } }

		/// <summary>
		/// Key 100 is kept as a string, so leading zeros survive. Read through GetKeyInt, the same
		/// text "0123" would become 123.
		/// </summary>
		public static string _ve100Ortsnetzkennzahl { get { return GetKeyString(100); } }

		public static int _ve101ToleranzKontoauszug { get { return GetKeyInt(101); } }

		public static int _ve102ToleranzMahnung1 { get { return GetKeyInt(102); } }

		public static int _ve103ToleranzMahnung2 { get { return GetKeyInt(103); } }

		public static int _ve104ToleranzMahnung3 { get { return GetKeyInt(104); } }

		public static int _ve105ToleranzMahnung4 { get { return GetKeyInt(105); } }

		/// <summary>
		/// Although named Undefiniert, key 106 is read as an int, unlike most Undefiniert entries,
		/// which are flags. A missing value gives 0.
		/// </summary>
		public static int _ve106Undefiniert { get { return GetKeyInt(106); } }

		public static int _ve107ProvisionsbetragNeuKunde { get { return GetKeyInt(107); } }

		public static bool _ve108Sern_auf_Kassenbeleg_Drucken { get { return GetKeyBool(108); } }

		/// <summary>
		/// Key 109 is returned as text, so its digits keep any leading zeros and are not checked
		/// for length here.
		/// </summary>
		public static string _ve109EanCodeErste7Ziffern { get { return GetKeyString(109); } }

		public static bool _ve110Lager_auf_Kassenbeleg { get { return GetKeyBool(110); } }

		public static bool _ve111SernZwangKassenBeleg { get { return GetKeyBool(111); } }

		public static bool _ve112AnzeigeModusStammdaten { get { return GetKeyBool(112); } }

		public static bool _ve113BearbeiterNrausKundenStamm { get { return GetKeyBool(113); } }

		public static bool _ve114SeriennummerAusgangohneEingang { get { return GetKeyBool(114); } }

		public static bool _ve115Undefiniert { get { return GetKeyBool(115); } }

		public static bool _ve116SeraBelegDruckenOhneFrage { get { return GetKeyBool(116); } }

		public static bool _ve117SeraBelegDruckenMitFrage { get { return GetKeyBool(117); } }

		public static int _ve118TagesumsatzBearbeiterKundenStamm { get { return GetKeyInt(118); } }

		public static bool _ve119ArchivkennzeichenTrotzBestBew { get { return GetKeyBool(119); } }

		public static int _ve120ZeitraumfuerSucheinAngBest { get { return GetKeyInt(120); } }

		public static int _ve121ZeitraumfuerSucheinRechnungen { get { return GetKeyInt(121); } }

		public static string _ve122KonstanteVorFaxNr { get { return GetKeyString(122); } }

		public static string _ve123KonstanteNachFaxNr { get { return GetKeyString(123); } }

		public static bool _ve124ISDN_Vorangestellte_0_Entfernen { get { return GetKeyBool(124); } }

		/// <summary>
		/// Keys 125 and 126 return the stored text. A caller comparing them with other identifiers
		/// sees exactly what sits between the tags.
		/// </summary>
		public static string _ve125Hauptlager { get { return GetKeyString(125); } }

		public static string _ve126Leitwaehrung { get { return GetKeyString(126); } }

		public static bool _ve127Sern_auf_Lagerbeleg_Drucken { get { return GetKeyBool(127); } }

		public static bool _ve128SernZwangUmlagerungslieferschein { get { return GetKeyBool(128); } }

		public static bool _ve129SernZwangWareneingangLager { get { return GetKeyBool(129); } }

		public static bool _ve130ZwangzurEingabevonWMAInfor { get { return GetKeyBool(130); } }

		public static bool _ve131RArtikel_Nicht_Drucken { get { return GetKeyBool(131); } }

		public static bool _ve132Sern_VK_auf_LSausWA { get { return GetKeyBool(132); } }

		public static bool _ve133PSOnlineuebernehmen { get { return GetKeyBool(133); } }

		/// <summary>
		/// Key 134 is read through GetKeyInt, while the neighbouring key 133 is a flag. Each key is
		/// converted independently by its own property.
		/// </summary>
		public static int _ve134StandardPSOnline { get { return GetKeyInt(134); } }

		public static bool _ve135VersandkostenOhneSkonto { get { return GetKeyBool(135); } }

		public static bool _ve136Sern_EK_auf_Bestellung { get { return GetKeyBool(136); } }

		public static bool _ve137Sern_EK_auf_WEBestellung { get { return GetKeyBool(137); } }

		public static bool _ve138Sern_EK_auf_Gutschrift { get { return GetKeyBool(138); } }

		public static bool _ve139Sern_EK_auf_Ruecksendung { get { return GetKeyBool(139); } }

		public static bool _ve140Sern_EK_auf_WERuecksendung { get { return GetKeyBool(140); } }

		public static bool _ve141Sern_VK_auf_Sammelauftrag { get { return GetKeyBool(141); } }

		public static bool _ve142Sern_VK_auf_Werkstattmontage { get { return GetKeyBool(142); } }

		public static bool _ve143Sern_VK_auf_Lieferschein { get { return GetKeyBool(143); } }

		public static bool _ve144Sern_VK_auf_Rechnung { get { return GetKeyBool(144); } }

		public static bool _ve145SernZwangGutschrift { get { return GetKeyBool(145); } }

		public static bool _ve146Sern_VK_auf_Werkstattauftrag { get { return GetKeyBool(146); } }

		public static bool _ve147Sern_VK_auf_RechnungWerkstatt { get { return GetKeyBool(147); } }

		public static bool _ve148Sern_VK_auf_Gutschrift { get { return GetKeyBool(148); } }

		public static bool _ve149Sern_VK_auf_GutschriftWerkstatt { get { return GetKeyBool(149); } }

		public static bool _ve150SernErfassenMehrAlsMenge { get { return GetKeyBool(150); } }

		public static bool _ve151VerkaufAnsprechpartneraufBelege { get { return GetKeyBool(151); } }

		public static bool _ve152Sern_VK_auf_LSausRechnung { get { return GetKeyBool(152); } }

		public static bool _ve153VorbestellteNichtaufSammelauftrag { get { return GetKeyBool(153); } }

		public static bool _ve154DruckWeMoNurWennGruppenBestand { get { return GetKeyBool(154); } }

		public static bool _ve155VersandkostenDetailliert { get { return GetKeyBool(155); } }

		public static bool _ve156EKBestellungAELnummerDrucken { get { return GetKeyBool(156); } }

		/// <summary>
		/// Keys 157, 158, 160 and 162 are the four string-valued Lagerort entries. The keys between
		/// them, 159 and 161, are read as a flag and an int, so the numbering does not group
		/// settings by topic.
		/// </summary>
		public static string _ve157Lagerort1 { get { return GetKeyString(157); } }

		public static string _ve158Lagerort2 { get { return GetKeyString(158); } }

		public static bool _ve159ErfassenVersanddatenGleicheBeleg { get { return GetKeyBool(159); } }

		public static string _ve160Lagerort3 { get { return GetKeyString(160); } }

		public static int _ve161ProzentsatzmaximalerAusgleichZAEI { get { return GetKeyInt(161); } }

		public static string _ve162Lagerort4 { get { return GetKeyString(162); } }

		public static int _ve163ToleranzMahnungRM1 { get { return GetKeyInt(163); } }

		public static int _ve164ToleranzMahnungRM2 { get { return GetKeyInt(164); } }

		public static int _ve165ToleranzMahnungRM3 { get { return GetKeyInt(165); } }

		/// <summary>
		/// Key 166 is a numeric type selector. Any text that is not a whole number gives 0, the
		/// same result as an explicit "0".
		/// </summary>
		public static int _ve166FaxTyp { get { return GetKeyInt(166); } }

		public static bool _ve167EigenverbrauchOhneUmsatzsteuer { get { return GetKeyBool(167); } }

		public static bool _ve168SernZwangRechnung { get { return GetKeyBool(168); } }

		public static bool _ve169SernZwangLieferschein { get { return GetKeyBool(169); } }

		/// <summary>
		/// Key 170 is read as an int, so "0" and a missing entry both give 0.
		/// </summary>
		public static int _ve170MandantOnlineshop { get { return GetKeyInt(170); } }

		public static bool _ve171SernZwangRuecksendung { get { return GetKeyBool(171); } }

		public static bool _ve172SernZwangRuecksendungGS { get { return GetKeyBool(172); } }

		/// <summary>
		/// Key 173 is a flag whose counterparts for locations 2 to 4 are keys 256, 257 and 258, far
		/// apart in the numbering.
		/// </summary>
		public static bool _ve173Lagerort1Drucken { get { return GetKeyBool(173); } }

		public static bool _ve174Sern_VK_auf_LSausRgWerkstatt { get { return GetKeyBool(174); } }

		public static bool _ve175AELmitBestand { get { return GetKeyBool(175); } }

		/// <summary>
		/// Key 176 selects a model by number. Values outside whatever range callers expect are
		/// returned unchanged, because GetKeyInt does no range check.
		/// </summary>
		public static int _ve176Provisionsmodell { get { return GetKeyInt(176); } }

		public static string _ve177FaxKonstante_VorFileNr { get { return GetKeyString(177); } }

		public static string _ve178FaxKonstante_NachFileNr { get { return GetKeyString(178); } }

		public static bool _ve179IntLimitUeberschreibtLimit { get { return GetKeyBool(179); } }

		public static bool _ve180HerstNrDrucken_EK_BS { get { return GetKeyBool(180); } }

		public static bool _ve181HerstNrDrucken_EK_WE { get { return GetKeyBool(181); } }

		public static bool _ve182HerstNrDrucken_EK_RS { get { return GetKeyBool(182); } }

		public static bool _ve183HerstNrDrucken_EK_WR { get { return GetKeyBool(183); } }

		public static bool _ve184HerstNrDrucken_EK_Erinnerung { get { return GetKeyBool(184); } }

		public static bool _ve185HerstNrDrucken_VK_SA { get { return GetKeyBool(185); } }

		public static bool _ve186HerstNrDrucken_VK_WM { get { return GetKeyBool(186); } }

		public static bool _ve187SernZwangWEBestellung { get { return GetKeyBool(187); } }

		public static bool _ve188SernZwangWERuecksendung { get { return GetKeyBool(188); } }

		public static bool _ve189BezugskostenAufEKPreise_WE { get { return GetKeyBool(189); } }

		public static bool _ve190BezugskostenAufEKPreise_WR { get { return GetKeyBool(190); } }

		public static bool _ve191SernZwangGutschriftWerkstatt { get { return GetKeyBool(191); } }

		public static bool _ve192FaxNrDrucken_VK_AG { get { return GetKeyBool(192); } }

		public static bool _ve193FaxNrDrucken_VK_AB { get { return GetKeyBool(193); } }

		public static bool _ve194FaxNrDrucken_EK_AN { get { return GetKeyBool(194); } }

		public static bool _ve195FaxNrDrucken_EK_BS { get { return GetKeyBool(195); } }

		/// <summary>
		/// Key 196 is an integer code. A letter code stored in this entry would read as 0.
		/// </summary>
		public static int _ve196PreisKzNeueKunden { get { return GetKeyInt(196); } }

		public static bool _ve197Mengen_Bestand2_aus_Bedarf { get { return GetKeyBool(197); } }

		public static string _ve198BenManLeistungGruppen { get { return GetKeyString(198); } }

		public static bool _ve199WE_ZusatztextPositionUebernehmen { get { return GetKeyBool(199); } }

		/// <summary>
		/// Key 200 is a string, while most neighbouring keys are flags. The return type of each
		/// property, not its position, fixes the conversion.
		/// </summary>
		public static string _ve200SuchenFensterFremdWaehrung { get { return GetKeyString(200); } }

		public static bool _ve201EinkaufAnsprechpartneraufBelege { get { return GetKeyBool(201); } }

		public static bool _ve202KostenAusVersandabwUebernehmen { get { return GetKeyBool(202); } }

		/// <summary>
		/// Key 203 is a whole-number percentage. "2.5" reads as 0, not 2 or 3.
		/// </summary>
		public static int _ve203AbschlagProzentVersandabwicklung { get { return GetKeyInt(203); } }

		public static bool _ve204VersandBeimUebernehmenRunden { get { return GetKeyBool(204); } }

		public static bool _ve205VersandAbwicklungRgAusAB { get { return GetKeyBool(205); } }

		public static bool _ve206VersandAbwicklungRgAusSA { get { return GetKeyBool(206); } }

		public static bool _ve207WEautoVorbVorfZuordnen { get { return GetKeyBool(207); } }

		public static bool _ve208AngeboteNeuBewerten { get { return GetKeyBool(208); } }

		public static bool _ve209Sern_VK_auf_LeihTeststellung { get { return GetKeyBool(209); } }

		public static bool _ve210Sern_VK_auf_Kommissionierung { get { return GetKeyBool(210); } }

		public static bool _ve211Sern_VK_auf_Voraustausch { get { return GetKeyBool(211); } }

		public static bool _ve212SernZwangLeihTeststellung { get { return GetKeyBool(212); } }

		public static bool _ve213SernZwangKommissionierung { get { return GetKeyBool(213); } }

		public static bool _ve214SernZwangVoraustausch { get { return GetKeyBool(214); } }

		public static bool _ve215Sern_VK_auf_Wareneingang { get { return GetKeyBool(215); } }

		public static bool _ve216SernZwangWareneingang { get { return GetKeyBool(216); } }

		public static bool _ve217Rabatt_Drucken { get { return GetKeyBool(217); } }

		public static bool _ve218WeBeleg_Vorschlag_We_Bestand { get { return GetKeyBool(218); } }

		/// <summary>
		/// Keys 219 through 241 form a run of print flags, each true only for "1" or "Ja" in its
		/// own tag.
		/// </summary>
		public static bool _ve219Druck_Abbr_VK_Sammelauftrag { get { return GetKeyBool(219); } }

		public static bool _ve220Druck_Abbr_VK_Werkstattmontage { get { return GetKeyBool(220); } }

		public static bool _ve221Druck_Abbr_VK_Lieferschein { get { return GetKeyBool(221); } }

		public static bool _ve222Druck_Abbr_VK_Rechnung { get { return GetKeyBool(222); } }

		public static bool _ve223Druck_Abbr_VK_Kostenvoranschlag { get { return GetKeyBool(223); } }

		public static bool _ve224Druck_Abbr_VK_Werkstattauftrag { get { return GetKeyBool(224); } }

		public static bool _ve225Druck_Abbr_VK_RechnungWerkstatt { get { return GetKeyBool(225); } }

		public static bool _ve226Druck_Abbr_VK_Gutschrift { get { return GetKeyBool(226); } }

		public static bool _ve227Druck_Abbr_VK_GutschriftWerkstatt { get { return GetKeyBool(227); } }

		public static bool _ve228Druck_Abbr_VK_LeihTeststellung { get { return GetKeyBool(228); } }

		public static bool _ve229Druck_Abbr_VK_Kommissionierung { get { return GetKeyBool(229); } }

		public static bool _ve230Druck_Abbr_VK_Voraustausch { get { return GetKeyBool(230); } }

		public static bool _ve231Druck_Abbr_VK_Auftragsbest { get { return GetKeyBool(231); } }

		public static bool _ve232Druck_Abbr_VK_Wareneingang { get { return GetKeyBool(232); } }

		public static bool _ve233Druck_Abbr_VK_Angebot { get { return GetKeyBool(233); } }

		public static bool _ve234Druck_Abbr_VK_Nachlieferschein { get { return GetKeyBool(234); } }

		public static bool _ve235Druck_Abbr_VK_WNachlieferschein { get { return GetKeyBool(235); } }

		public static bool _ve236Druck_Abbr_EK_Bestellung { get { return GetKeyBool(236); } }

		public static bool _ve237Druck_Abbr_EK_WEBestellung { get { return GetKeyBool(237); } }

		public static bool _ve238Druck_Abbr_EK_Ruecksendung { get { return GetKeyBool(238); } }

		public static bool _ve239Druck_Abbr_EK_RuecksendungGS { get { return GetKeyBool(239); } }

		public static bool _ve240Druck_Abbr_EK_WERuecksendung { get { return GetKeyBool(240); } }

		public static bool _ve241Druck_Abbr_EK_Anfrage { get { return GetKeyBool(241); } }

		/// <summary>
		/// Key 242 is an int, while key 99 with a similar name is a flag. They are separate tags,
		/// and neither is derived from the other.
		/// </summary>
		public static int _ve242Erweiterte_Benennung { get { return GetKeyInt(242); } }

		public static bool _ve243AnzeigeWE_WEBestandAnzeigen { get { return GetKeyBool(243); } }

		public static bool _ve244Druck_LiefTerm_Auftragsbest { get { return GetKeyBool(244); } }

		public static bool _ve245Druck_LiefTerm_Sammelauftrag { get { return GetKeyBool(245); } }

		public static bool _ve246Druck_LiefTerm_Werkstattmontage { get { return GetKeyBool(246); } }

		public static bool _ve247Druck_LiefTerm_Werkstattauftrag { get { return GetKeyBool(247); } }

		public static bool _ve248Nur_Kunden_koennen_onlbestellen { get { return GetKeyBool(248); } }

		/// <summary>
		/// Keys 249, 250 and 251 return category texts as stored. An absent key gives whatever
		/// StrExtract returns, not a fallback category.
		/// </summary>
		public static string _ve249StandardAdressKategorieKunden { get { return GetKeyString(249); } }

		public static string _ve250StandardAdressKategorieLiefer { get { return GetKeyString(250); } }

		public static string _ve251StandardAdressKategorieInter { get { return GetKeyString(251); } }

		public static bool _ve252LetzterPreisLieferant { get { return GetKeyBool(252); } }

		/// <summary>
		/// Key 253 follows the same exact "1"/"Ja" rule. "Nein" and "0" both give false.
		/// </summary>
		public static bool _ve253Positionen_mit_0_DM_zulassen { get { return GetKeyBool(253); } }

		/// <summary>
		/// Key 254 is a length. A negative or zero stored value is returned as is, since GetKeyInt
		/// applies no lower bound.
		/// </summary>
		public static int _ve254ISDN_Min_Laenge_Rufnummer { get { return GetKeyInt(254); } }

		public static bool _ve255Debitorenkonto_drucken { get { return GetKeyBool(255); } }

		public static bool _ve256Lagerort2Drucken { get { return GetKeyBool(256); } }

		public static bool _ve257Lagerort3Drucken { get { return GetKeyBool(257); } }

		public static bool _ve258Lagerort4Drucken { get { return GetKeyBool(258); } }

		/// <summary>
		/// Keys 259 through 269 are consecutive flags, each read from its own tag on every access.
		/// </summary>
		public static bool _ve259Lager_EK_auf_Bestellung { get { return GetKeyBool(259); } }

		public static bool _ve260Lager_EK_auf_WEBestellung { get { return GetKeyBool(260); } }

		public static bool _ve261Lager_EK_auf_Gutschrift { get { return GetKeyBool(261); } }

		public static bool _ve262Lager_EK_auf_Ruecksendung { get { return GetKeyBool(262); } }

		public static bool _ve263Lager_EK_auf_WERuecksendung { get { return GetKeyBool(263); } }

		public static bool _ve264Lager_VK_auf_Sammelauftrag { get { return GetKeyBool(264); } }

		public static bool _ve265Lager_VK_auf_Werkstattmontage { get { return GetKeyBool(265); } }

		public static bool _ve266Lager_VK_auf_Lieferschein { get { return GetKeyBool(266); } }

		public static bool _ve267Lager_VK_auf_Rechnung { get { return GetKeyBool(267); } }

		public static bool _ve268Lager_VK_auf_Werkstattauftrag { get { return GetKeyBool(268); } }

		/// <summary>
		/// Key 269 is the highest key read by any property here. Its value comes from
		/// &lt;_ve.269&gt;, found by the same first-occurrence search as every other key.
		/// </summary>
		public static bool _ve269Lager_VK_auf_RechnungWerkstatt { get { return GetKeyBool(269); } }
	}
}
