/*
 * Exposes settings keys 270 through 555 as typed, read-only static properties on the partial class
 * DDve. Each getter passes its key number to one of four readers, GetKeyBool, GetKeyString,
 * GetKeyInt or GetKeyDateTime, and the reader always matches the property's declared type. The
 * number inside each property name is the same number passed to the reader, so name and argument
 * must be changed together. No field here holds a result, so every property access makes a fresh
 * call to its reader, and none of the properties depends on another being read first.
 */
using System;

namespace ExeStart
{
    public partial class DDve
        {
        /// <summary>
        /// The pattern for the whole file is the prefix _ve, then the key number, then a name. The
        /// getter passes that same number to the reader. If the argument is edited and the name is
        /// not, for example GetKeyBool(271) under _ve270..., the property quietly reads its
        /// neighbour's key and nothing at compile time reports it.
        /// </summary>
        public static bool  _ve270Lager_VK_auf_Gutschrift { get { return GetKeyBool(270); } }
        public static bool  _ve271Lager_VK_auf_GutschriftWerkstatt { get { return GetKeyBool(271); } }
        public static bool  _ve272Lager_VK_auf_LeihTeststellung	{ get { return GetKeyBool(272); } }
        public static bool  _ve273Lager_VK_auf_Kommissionierung { get { return GetKeyBool(273); } }
        public static bool  _ve274Lager_VK_auf_Voraustausch	{ get { return GetKeyBool(274); } }
        public static bool  _ve275Lager_VK_auf_Wareneingang	{ get { return GetKeyBool(275); } }
        /// <summary>
        /// Keys 276 and 277 are the first string-typed entries. GetKeyString is used here in place
        /// of GetKeyBool, so callers get a string rather than a flag from these two properties.
        /// </summary>
        public static string _ve276Zusaetzliche_BelegWaehrung	{ get { return GetKeyString(276); } }
        public static string _ve277Waehrung2SuchFenster	{ get { return GetKeyString(277); } }
        /// <summary>
        /// The five KasseKarte strings sit at keys 278 to 282, so card n reads key 277 + n. A
        /// parallel run of int keys, _ve390pKasseKontoKarte1 to 5 at 390 to 394, uses the same
        /// suffixes at 389 + n. For card 3 that gives string key 280 and int key 392, so the two
        /// runs line up index for index.
        /// </summary>
        public static string _ve278KasseKarte1 { get { return GetKeyString(278); } }
        public static string _ve279KasseKarte2 { get { return GetKeyString(279); } }
        public static string _ve280KasseKarte3 { get { return GetKeyString(280); } }
        public static string _ve281KasseKarte4 { get { return GetKeyString(281); } }
        public static string _ve282KasseKarte5 { get { return GetKeyString(282); } }
        /// <summary>
        /// _ve283Undefiniert is read like every other flag, through GetKeyBool with its own number.
        /// It keeps its slot in the numbering, and any caller that reads it gets whatever key 283
        /// holds.
        /// </summary>
        public static bool _ve283Undefiniert { get { return GetKeyBool(283); } }
        /// <summary>
        /// Keys 284 to 286 are read as strings, in the same way as the card entries directly above
        /// them.
        /// </summary>
        public static string _ve284KasseZbRechnung { get { return GetKeyString(284); } }
        public static string _ve285KasseZbGutschrift { get { return GetKeyString(285); } }
        public static string _ve286KasseZbAuszahlung { get { return GetKeyString(286); } }
        public static bool _ve287EKPreiseAktualisieren { get { return GetKeyBool(287); } }
        public static bool _ve288Druck_LiefTerm_Anfrage { get { return GetKeyBool(288); } }
        public static bool _ve289Druck_LiefTerm_Bestellung { get { return GetKeyBool(289); } }
        public static bool _ve290Druck_LiefTerm_Ruecksendung { get { return GetKeyBool(290); } }
        public static bool _ve291SernZwangWerkstattRechnung { get { return GetKeyBool(291); } }
        /// <summary>
        /// Keys 292 and 293 are typed as int, not bool, although the names pair two options.
        /// Callers therefore compare them against numeric values rather than testing true or false.
        /// </summary>
        public static int _ve292VerkaufNettoBruttopreise { get { return GetKeyInt(292); } }
        public static int _ve293KasseNettoBruttopreise { get { return GetKeyInt(293); } }
        /// <summary>
        /// The MahnGebuehrMahnung stages 1 to 4 read keys 294 to 297. The matching FristZEMahnung
        /// stages 1 to 4 read keys 299 to 302, five higher, with key 298 between the two runs. For
        /// stage 2 that means fee key 295 and period key 300. All of these come back as int.
        /// </summary>
        public static int _ve294MahnGebuehrMahnung1 { get { return GetKeyInt(294); } }
        public static int _ve295MahnGebuehrMahnung2 { get { return GetKeyInt(295); } }
        public static int _ve296MahnGebuehrMahnung3 { get { return GetKeyInt(296); } }
        public static int _ve297MahnGebuehrMahnung4 { get { return GetKeyInt(297); } }
        /// <summary>
        /// Key 298 is the only FristZE entry without a stage number. It sits between the fee run
        /// and the stage periods, and it is an int like its neighbours.
        /// </summary>
        public static int _ve298FristZEKontoauszug { get { return GetKeyInt(298); } }
        public static int _ve299FristZEMahnung1 { get { return GetKeyInt(299); } }
        public static int _ve300FristZEMahnung2 { get { return GetKeyInt(300); } }
        public static int _ve301FristZEMahnung3 { get { return GetKeyInt(301); } }
        public static int _ve302FristZEMahnung4 { get { return GetKeyInt(302); } }
        /// <summary>
        /// The VorbestPosDruck flags for six document kinds occupy keys 303 to 308. A seventh flag
        /// with the same prefix, _ve389VorbestPosDruckProformaRG, is placed much later at key 389,
        /// not next to these.
        /// </summary>
        public static bool _ve303VorbestPosDruckAngebot { get { return GetKeyBool(303); } }
        public static bool _ve304VorbestPosDruckAuftragsbest { get { return GetKeyBool(304); } }
        public static bool _ve305VorbestPosDruckSammelauftrag { get { return GetKeyBool(305); } }
        public static bool _ve306VorbestPosDruckWerkstattmontage { get { return GetKeyBool(306); } }
        public static bool _ve307VorbestPosDruckWerkstattauftrag { get { return GetKeyBool(307); } }
        public static bool _ve308VorbestPosDruckKostenvoranschlag { get { return GetKeyBool(308); } }
        public static bool _ve309KassenDifferenzenAnzeigen { get { return GetKeyBool(309); } }
        /// <summary>
        /// Key 310 is read as an int, so the count reaches callers as a whole number with no
        /// fractional part.
        /// </summary>
        public static int _ve310AnzahlDerZaehlungen { get { return GetKeyInt(310); } }
        public static string _ve311StandardAdressKategorieMandanten { get { return GetKeyString(311); } }
        public static bool _ve312OnlineBestellungenLoeschen { get { return GetKeyBool(312); } }
        public static bool _ve313ZBOnlineuebernehmen { get { return GetKeyBool(313); } }
        public static int  _ve314StandardZBOnline	 { get { return GetKeyInt(314); } }
        /// <summary>
        /// Keys 315 to 318 alternate between a selector and an amount: 315 with 316, then 317 with
        /// 318. All four are read through GetKeyInt, so the amounts reach callers as int values.
        /// </summary>
        public static int _ve315VersandKostenKunde { get { return GetKeyInt(315); } }
        public static int _ve316BetragVersandKostenKunde { get { return GetKeyInt(316); } }
        public static int _ve317VersandKostenArtikel { get { return GetKeyInt(317); } }
        public static int _ve318BetragVersandKostenArtikel { get { return GetKeyInt(318); } }
        public static string _ve319WaehrungInfoSystem { get { return GetKeyString(319); } }
        /// <summary>
        /// The AlleMandanten flags do not form one contiguous block. They appear at 320 to 323, 334
        /// to 339, 341 to 347, 349 to 360, and singly at 513 and 551. Keys 340 and 348 interrupt
        /// the runs with other names, so code that walks these by number has to skip those keys.
        /// </summary>
        public static bool _ve320AlleMandantenBelegtexte { get { return GetKeyBool(320); } }
        public static bool _ve321AlleMandantenKassenbon { get { return GetKeyBool(321); } }
        public static bool _ve322AlleMandantenSuchfenster { get { return GetKeyBool(322); } }
        public static bool _ve323AlleMandantenPrinter { get { return GetKeyBool(323); } }
        /// <summary>
        /// Keys 324 to 326 supply three string labels numbered 1 to 3, in key order.
        /// </summary>
        public static string _ve324StArBezeichnungBemerkung1 { get { return GetKeyString(324); } }
        public static string _ve325StArBezeichnungBemerkung2 { get { return GetKeyString(325); } }
        public static string _ve326StArBezeichnungBemerkung3 { get { return GetKeyString(326); } }
        /// <summary>
        /// Keys 327 to 330 are read as ints. Their names end in MwStSatzNummer, so callers receive
        /// a number to look up elsewhere, not a value to use directly.
        /// </summary>
        public static int _ve327VersandMwStSatzNummer { get { return GetKeyInt(327); } }
        public static int _ve328VerpackungMwStSatzNummer { get { return GetKeyInt(328); } }
        public static int _ve329VersicherungMwStSatzNummer { get { return GetKeyInt(329); } }
        public static int _ve330WerkstLeistMwStSatzNummer { get { return GetKeyInt(330); } }
        public static string _ve331LagerOnlineArtikelbestand { get { return GetKeyString(331); } }
        public static int _ve332PreisstufeVertragskunde { get { return GetKeyInt(332); } }
        /// <summary>
        /// Key 333 is an int, so any length check built on it compares against a whole-number
        /// count.
        /// </summary>
        public static int _ve333BlzLaenge { get { return GetKeyInt(333); } }
        public static bool _ve334AlleMandantenBearbeiter { get { return GetKeyBool(334); } }
        public static bool _ve335AlleMandantenProjekte { get { return GetKeyBool(335); } }
        public static bool _ve336AlleMandantenKatKurznotizen { get { return GetKeyBool(336); } }
        public static bool _ve337AlleMandantenKatDokumente { get { return GetKeyBool(337); } }
        public static bool _ve338AlleMandantenWerkstattTerminarten { get { return GetKeyBool(338); } }
        public static bool _ve339AlleMandantenWerkstattStati { get { return GetKeyBool(339); } }
        public static bool _ve340KasseFormulareFuerKasseBelege { get { return GetKeyBool(340); } }
        public static bool _ve341AlleMandantenKatArtikel { get { return GetKeyBool(341); } }
        public static bool _ve342AlleMandantenKatET { get { return GetKeyBool(342); } }
        public static bool _ve343AlleMandantenKatLeistungen { get { return GetKeyBool(343); } }
        public static bool _ve344AlleMandantenHersteller { get { return GetKeyBool(344); } }
        public static bool _ve345AlleMandantenGeschaeftsbereiche { get { return GetKeyBool(345); } }
        public static bool _ve346AlleMandantenMengeneinheiten { get { return GetKeyBool(346); } }
        public static bool _ve347AlleMandantenPreiseinheiten { get { return GetKeyBool(347); } }
        /// <summary>
        /// _ve348Undefiniert sits inside the AlleMandanten run. It is read as a bool through key
        /// 348 exactly like its neighbours.
        /// </summary>
        public static bool _ve348Undefiniert { get { return GetKeyBool(348); } }
        public static bool _ve349AlleMandantenWerkstattGarantie { get { return GetKeyBool(349); } }
        public static bool _ve350AlleMandantenKatKunden { get { return GetKeyBool(350); } }
        public static bool _ve351AlleMandantenGebiete { get { return GetKeyBool(351); } }
        public static bool _ve352AlleMandantenMerkTyp { get { return GetKeyBool(352); } }
        public static bool _ve353AlleMandantenMerkAusrichtung { get { return GetKeyBool(353); } }
        public static bool _ve354AlleMandantenMerkStruktur { get { return GetKeyBool(354); } }
        public static bool _ve355AlleMandantenMerkOrganisation { get { return GetKeyBool(355); } }
        public static bool _ve356AlleMandantenMerkSpezialisierung { get { return GetKeyBool(356); } }
        public static bool _ve357AlleMandantenMerkAutorisierung { get { return GetKeyBool(357); } }
        public static bool _ve358AlleMandantenWMKat { get { return GetKeyBool(358); } }
        public static bool _ve359AlleMandantenKatLieferanten { get { return GetKeyBool(359); } }
        public static bool _ve360AlleMandantenKatMitarbeiter { get { return GetKeyBool(360); } }
        /// <summary>
        /// _ve361GlobaleVoreinstellungen follows the AlleMandanten block at key 361 and is read as
        /// a plain flag.
        /// </summary>
        public static bool _ve361GlobaleVoreinstellungen { get { return GetKeyBool(361); } }
        /// <summary>
        /// The IdnrVorlage entries for three item kinds occupy keys 362 to 364, all int. A separate
        /// run of Vorlage ints for contact kinds appears later at 488 to 490.
        /// </summary>
        public static int _ve362ArtikelIdnrVorlage { get { return GetKeyInt(362); } }
        public static int _ve363ETIdnrVorlage { get { return GetKeyInt(363); } }
        public static int _ve364LeistungenIdnrVorlage { get { return GetKeyInt(364); } }
        public static bool _ve365WeBestellungMitMwst { get { return GetKeyBool(365); } }
        public static bool _ve366VersandWerkstattauftrag { get { return GetKeyBool(366); } }
        public static bool _ve367VersandBestellung { get { return GetKeyBool(367); } }
        public static string _ve368BenSeriennummerEingang { get { return GetKeyString(368); } }
        public static string _ve369BenSeriennummerAusgang { get { return GetKeyString(369); } }
        public static int _ve370VersicherungNeuKunden { get { return GetKeyInt(370); } }
        /// <summary>
        /// The Sql-prefixed entries are spread across the file: ints at 371 to 374 and at 380, a
        /// bool at 465, and an int at 549. GetKeyInt returns only a whole number, so any unit such
        /// as seconds or bytes is applied by the code that consumes the value.
        /// </summary>
        public static int _ve371SqlQueryTimeOut { get { return GetKeyInt(371); } }
        public static int _ve372SqlLockQueryTimeOut { get { return GetKeyInt(372); } }
        public static int _ve373SqlPacketSize { get { return GetKeyInt(373); } }
        public static int _ve374SqlProtokoll { get { return GetKeyInt(374); } }
        public static bool _ve375RechnungWaehrungKursAktuell  { get { return GetKeyBool(375); } }
        public static bool _ve376RabattFuerKomponenten  { get { return GetKeyBool(376); } }
        public static bool _ve377VerkaufDokumenteAktiv { get { return GetKeyBool(377); } }
        /// <summary>
        /// Keys 378 and 379 are strings. The prefix is returned exactly as GetKeyString yields it,
        /// so any joining with a serial number happens at the call site.
        /// </summary>
        public static string _ve378PrefixFuerInterneSeriennummern { get { return GetKeyString(378); } }
        public static string _ve379LandesWaehrung { get { return GetKeyString(379); } }
        public static int _ve380SqlMaxCount { get { return GetKeyInt(380); } }
        public static bool _ve381WEZuordnenErfassteWEpruefen { get { return GetKeyBool(381); } }
        public static bool _ve382VerkaufEkLagerStattMischEk { get { return GetKeyBool(382); } }
        public static int _ve383DruckVkEmail { get { return GetKeyInt(383); } }
        public static int _ve384DruckEkEmail { get { return GetKeyInt(384); } }
        /// <summary>
        /// Key 385 is read as an int. A rounding limit taken from this property therefore has no
        /// fractional part here.
        /// </summary>
        public static int _ve385MaxRundDiffProOP { get { return GetKeyInt(385); } }
        public static int _ve386EKZeitraumFuerSucheWE { get { return GetKeyInt(386); } }
        public static bool _ve387Druck_Abbr_VK_ProformaRG { get { return GetKeyBool(387); } }
        public static bool _ve388Druck_LiefTerm_ProformaRG { get { return GetKeyBool(388); } }
        public static bool _ve389VorbestPosDruckProformaRG { get { return GetKeyBool(389); } }
        /// <summary>
        /// These five ints mirror the card strings at 278 to 282 by suffix. Card n uses key 389 +
        /// n, so card 5 reads key 394.
        /// </summary>
        public static int _ve390pKasseKontoKarte1 { get { return GetKeyInt(390); } }
        public static int _ve391pKasseKontoKarte2 { get { return GetKeyInt(391); } }
        public static int _ve392pKasseKontoKarte3 { get { return GetKeyInt(392); } }
        public static int _ve393pKasseKontoKarte4 { get { return GetKeyInt(393); } }
        public static int _ve394pKasseKontoKarte5 { get { return GetKeyInt(394); } }
        /// <summary>
        /// Key 395 is an int setting placed between the card accounts and a group of boolean print
        /// flags.
        /// </summary>
        public static int _ve395WartRgPeriodeDruck { get { return GetKeyInt(395); } }
        public static bool _ve396StandardKasseNichtAendern { get { return GetKeyBool(396); } }
        public static bool _ve397WR_TArtikel_Nicht_Drucken { get { return GetKeyBool(397); } }
        public static bool _ve398WR_RArtikel_Nicht_Drucken { get { return GetKeyBool(398); } }
        public static bool _ve399WA_Seite_Posit_Oeffnen { get { return GetKeyBool(399); } }
        public static bool _ve400EKLiefBestellNrPruefen { get { return GetKeyBool(400); } }
        public static bool _ve401ForcastZwang { get { return GetKeyBool(401); } }
        /// <summary>
        /// Keys 402 and 403 are string settings that bracket the flag at 404.
        /// </summary>
        public static string _ve402MusDateiSerNrFehler { get { return GetKeyString(402); } }
        public static string _ve403MusDateiSerNrEnde { get { return GetKeyString(403); } }
        public static bool _ve404SerNrLaengePruefen { get { return GetKeyBool(404); } }
        /// <summary>
        /// The SuchArt strings come in two parallel triples: sales at 405 to 407 and purchasing at
        /// 408 to 410. Each triple keeps the suffix order ArtNr, ArtBez, ArtKat, so the purchasing
        /// key is the sales key plus 3, for example 406 and 409.
        /// </summary>
        public static string _ve405SuchArtVKArtNr { get { return GetKeyString(405); } }
        public static string _ve406SuchArtVKArtBez { get { return GetKeyString(406); } }
        public static string _ve407SuchArtVKArtKat { get { return GetKeyString(407); } }
        public static string _ve408SuchArtEKArtNr { get { return GetKeyString(408); } }
        public static string _ve409SuchArtEKArtBez { get { return GetKeyString(409); } }
        public static string _ve410SuchArtEKArtKat { get { return GetKeyString(410); } }
        public static bool _ve411VerkaufLsDruckenZB { get { return GetKeyBool(411); } }
        /// <summary>
        /// Keys 412 to 414 are strings, while the related flags at 415 and 416 are bools. Each
        /// group uses its own reader.
        /// </summary>
        public static string _ve412BestandAnzeigenVK { get { return GetKeyString(412); } }
        public static string _ve413BestandAnzeigenEK1{ get { return GetKeyString(413); } }
        public static string _ve414BestandAnzeigenEK2{ get { return GetKeyString(414); } }
        public static bool _ve415Bestand0nichtAnzeigenVK { get { return GetKeyBool(415); } }
        public static bool _ve416Bestand0nichtAnzeigenEK { get { return GetKeyBool(416); } }
        /// <summary>
        /// The two Knick thresholds are ints at keys 417 and 418, numbered 1 and 2 in key order.
        /// </summary>
        public static int _ve417VKAnzeigeEkTendenzKnick1 { get { return GetKeyInt(417); } }
        public static int _ve418VKAnzeigeEkTendenzKnick2 { get { return GetKeyInt(418); } }
        public static bool _ve419EKAutoZuordnung { get { return GetKeyBool(419); } }
        public static bool _ve420VKAutoZuordnung { get { return GetKeyBool(420); } }
        public static bool _ve421EKinVkVorbAufloesen { get { return GetKeyBool(421); } }
        public static bool _ve422EKinVkLiefTermineAendern { get { return GetKeyBool(422); } }
        /// <summary>
        /// Key 423 is an int even though it sits among boolean sales and purchasing flags.
        /// </summary>
        public static int _ve423EKKundenLieferung { get { return GetKeyInt(423); } }
        public static bool _ve424VKZwangBezugnahmeText { get { return GetKeyBool(424); } }
        public static bool _ve425Druck_LiefTerm_OhneKomp { get { return GetKeyBool(425); } }
        /// <summary>
        /// Keys 426 and 427 are ints, not strings. Callers get a number rather than text from these
        /// EMail entries.
        /// </summary>
        public static int _ve426EMailLieferverzug { get { return GetKeyInt(426); } }
        public static int _ve427EMailVersandinfo { get { return GetKeyInt(427); } }
        public static bool _ve428FuerJedeMahnstufeErinDrucken { get { return GetKeyBool(428); } }
        /// <summary>
        /// Keys 429 to 438 form five Vor/Nach string pairs, for address, subject, file name,
        /// attachment and text. The odd key of each pair is Vor and the even key that follows is
        /// Nach. For the subject, that gives 431 and 432.
        /// </summary>
        public static string _ve429KonstanteVorEMailAdresse { get { return GetKeyString(429); } }
        public static string _ve430KonstanteNachEMailAdresse { get { return GetKeyString(430); } }
        public static string _ve431KonstanteVorEMailBetreff { get { return GetKeyString(431); } }
        public static string _ve432KonstanteNachEMailBetreff { get { return GetKeyString(432); } }
        public static string _ve433KonstanteVorEMailDateiname { get { return GetKeyString(433); } }
        public static string _ve434KonstanteNachEMailDateiname { get { return GetKeyString(434); } }
        public static string _ve435KonstanteVorEMailAnhang { get { return GetKeyString(435); } }
        public static string _ve436KonstanteNachEMailAnhang { get { return GetKeyString(436); } }
        public static string _ve437KonstanteVorEMailText { get { return GetKeyString(437); } }
        public static string _ve438KonstanteNachEMailText { get { return GetKeyString(438); } }
        public static int _ve439ZbBezahlteVorkasseRg { get { return GetKeyInt(439); } }
        public static bool _ve440WLeistungenEkgleichVk { get { return GetKeyBool(440); } }
        /// <summary>
        /// The EkXml string settings run from 441 to 444. One more EkXml entry,
        /// _ve452EkXmlLfNummer, is an int at key 452.
        /// </summary>
        public static string _ve441EkXmlPostAdresse { get { return GetKeyString(441); } }
        public static string _ve442EkXmlCountryCode { get { return GetKeyString(442); } }
        public static string _ve443EkXmlLoginID { get { return GetKeyString(443); } }
        public static string _ve444EkXmlPassword { get { return GetKeyString(444); } }
        /// <summary>
        /// Key 445 is an int although the name describes a check. Callers test it against numeric
        /// values rather than treating it as true or false.
        /// </summary>
        public static int _ve445VkDoppelteKdBestellNrPruefen { get { return GetKeyInt(445); } }
        public static bool _ve446RsMitMwst { get { return GetKeyBool(446); } }
        public static bool _ve447RsGsMitMwst { get { return GetKeyBool(447); } }
        public static string _ve448StandardSprache { get { return GetKeyString(448); } }
        public static bool _ve449Sern_VK_auf_NachLS { get { return GetKeyBool(449); } }
        public static bool _ve450SernZwangNachLS { get { return GetKeyBool(450); } }
        public static bool _ve451Ek2ausKategorie { get { return GetKeyBool(451); } }
        /// <summary>
        /// _ve452EkXmlLfNummer belongs with the EkXml strings at 441 to 444 by name, but it is read
        /// through GetKeyInt.
        /// </summary>
        public static int _ve452EkXmlLfNummer { get { return GetKeyInt(452); } }
        public static string _ve453LandesVorwahl { get { return GetKeyString(453); } }
        public static bool _ve454ISDN_Waehlen_mit_0 { get { return GetKeyBool(454); } }
        public static bool _ve455MwSt0Drucken { get { return GetKeyBool(455); } }
        /// <summary>
        /// The StandardGarantie ints at 456 and 457 differ only by suffix, WA and KV, and are
        /// adjacent keys.
        /// </summary>
        public static int _ve456StandardGarantieWA { get { return GetKeyInt(456); } }
        public static int _ve457StandardGarantieKV { get { return GetKeyInt(457); } }
        public static bool _ve458SAimmerMitKomponentenDrucken { get { return GetKeyBool(458); } }
        /// <summary>
        /// Keys 459 and 460 are read as ints, so the values reach callers as whole numbers.
        /// </summary>
        public static int _ve459VkMindestbestellwert { get { return GetKeyInt(459); } }
        public static int _ve460VkMinderMengenZuschlagArtikel { get { return GetKeyInt(460); } }
        public static bool _ve461EkVersandWeBestellungAuto { get { return GetKeyBool(461); } }
        public static bool _ve462VkAngebotAbAnschrift { get { return GetKeyBool(462); } }
        public static string _ve463VkEmailAnhangDatei { get { return GetKeyString(463); } }
        public static bool _ve464VkKundenBestellNrDrucken { get { return GetKeyBool(464); } }
        public static bool _ve465SqlServerZeitSpeichern { get { return GetKeyBool(465); } }
        public static bool _ve466HerstNrDrucken_EK_AN { get { return GetKeyBool(466); } }
        /// <summary>
        /// The ToleranzMahnung ints cover stages 1 to 3 at keys 467 to 469. That is one stage fewer
        /// than the fee and period runs at 294 to 297 and 299 to 302.
        /// </summary>
        public static int _ve467ToleranzMahnungBM1 {get { return GetKeyInt(467); }}
        public static int _ve468ToleranzMahnungBM2 {get { return GetKeyInt(468); }}
        public static int _ve469ToleranzMahnungBM3 {get { return GetKeyInt(469); }}
        public static bool _ve470HerstNrDrucken_EK_ErinnerungBS { get { return GetKeyBool(470); } }
        public static bool _ve471FuerJedeMahnstufeErinBSDrucken { get { return GetKeyBool(471); } }
        /// <summary>
        /// The StatusI and StatusF flags occupy keys 472 to 476 as independent bools. Nothing in
        /// this file ties them together, so any exclusivity between them is decided by the callers.
        /// </summary>
        public static bool _ve472StatusIManuellaktiv { get { return GetKeyBool(472); } }
        public static bool _ve473StatusIManuelloptionalIntSNR { get { return GetKeyBool(473); } }
        public static bool _ve474StatusIManuellChecklistendrucken { get { return GetKeyBool(474); } }
        public static bool _ve475StatusIAutomatischbeiErsterSNR { get { return GetKeyBool(475); } }
        public static bool _ve476StatusFNURueberSNR { get { return GetKeyBool(476); } }
        public static bool _ve477AuftragsuebFertigmeldungdrucken { get { return GetKeyBool(477); } }
        public static bool _ve478AuftragsuebSystemscheindrucken { get { return GetKeyBool(478); } }
        public static bool _ve479FaxNrDrucken_VK_Andere { get { return GetKeyBool(479); } }
        public static bool _ve480FaxNrDrucken_EK_Andere { get { return GetKeyBool(480); } }
        public static bool _ve481DruckeransteuerungueberNetzwerk { get { return GetKeyBool(481); } }
        public static bool _ve482VKvonEK2 { get { return GetKeyBool(482); } }
        public static bool _ve483GruppenVKvonKomponentenVk { get { return GetKeyBool(483); } }
        /// <summary>
        /// Keys 484 to 486 provide three string labels with suffixes 1 to 3 in key order.
        /// </summary>
        public static string _ve484KatAufschlagBenennung1 { get { return GetKeyString(484); } }
        public static string _ve485KatAufschlagBenennung2 { get { return GetKeyString(485); } }
        public static string _ve486KatAufschlagBenennung3 { get { return GetKeyString(486); } }
        public static bool _ve487Kreditlimitabfrage_auch_SA { get { return GetKeyBool(487); } }
        /// <summary>
        /// Keys 488 to 490 are three int Vorlage settings, separate from the IdnrVorlage ints at
        /// 362 to 364.
        /// </summary>
        public static int _ve488VorlageKunden { get { return GetKeyInt(488); } }
        public static int _ve489VorlageInteressenten { get { return GetKeyInt(489); } }
        public static int _ve490VorlageLieferanten { get { return GetKeyInt(490); } }
        public static bool _ve491ProdAuftragFertigwennGruppeFertig { get { return GetKeyBool(491); } }
        /// <summary>
        /// The Montagedaten flags at 491 to 495 pair up: MontiertAm at 492 and 493, and GetestetAm
        /// at 494 and 495, each split into Gruppe and Beleg.
        /// </summary>
        public static bool _ve492MontagedatenMontiertAmVorGruppe { get { return GetKeyBool(492); } }
        public static bool _ve493MontagedatenMontiertAmVorBeleg { get { return GetKeyBool(493); } }
        public static bool _ve494MontagedatenGetestetAmVorGruppe { get { return GetKeyBool(494); } }
        public static bool _ve495MontagedatenGetestetAmVorBeleg { get { return GetKeyBool(495); } }
        /// <summary>
        /// Key 496 is an int, unlike the surrounding flags, so callers compare it against numbered
        /// values.
        /// </summary>
        public static int _ve496VersandKostenTeilen	 { get { return GetKeyInt(496); } }
        public static bool _ve497SammelauftraegeNichtDrucken { get { return GetKeyBool(497); } }
        public static bool _ve498SnPruefLogikBeim2EinAusschalten { get { return GetKeyBool(498); } }
         public static bool _ve499PacklisteEinzelneSeiten { get { return GetKeyBool(499); } }
        public static int _ve500BearbeiterVoreinstellen   { get { return GetKeyInt(500); } }
        public static bool _ve501GewichtPflichteingabe { get { return GetKeyBool(501); } }
        public static bool _ve502PaketNrPflichteingabe { get { return GetKeyBool(502); } }
        public static int _ve503DssammAuslandsrechnungen { get { return GetKeyInt(503); } }
        public static bool _ve504EkMitAufschlaegen { get { return GetKeyBool(504); } }
        public static bool _ve505KopiePacklistedrucken { get { return GetKeyBool(505); } }
        public static bool _ve506SAVorkasseRechnungDrucken { get { return GetKeyBool(506); } }
        /// <summary>
        /// _ve507Undefiniert and _ve508Undefiniert are read as bools at their own keys, like
        /// _ve283Undefiniert and _ve348Undefiniert.
        /// </summary>
        public static bool _ve507Undefiniert { get { return GetKeyBool(507); } }
        public static bool _ve508Undefiniert { get { return GetKeyBool(508); } }
        /// <summary>
        /// Key 509 is an int, so a position value from it reaches callers as a whole number.
        /// </summary>
        public static int _ve509AutomatischAufloesennachPosition { get { return GetKeyInt(509); } }
        public static bool _ve510AELGewichtPflicht { get { return GetKeyBool(510); } }
        public static bool _ve511EtikettenWerkstatteingang { get { return GetKeyBool(511); } }
        public static bool _ve512ManBestMitKennzeichenKokoManB { get { return GetKeyBool(512); } }
        public static bool _ve513AlleMandantenKokoManB { get { return GetKeyBool(513); } }
        public static bool _ve514EkVersandkosten0Warnung  { get { return GetKeyBool(514); } }
        /// <summary>
        /// This is the only property that uses GetKeyDateTime. Its DateTime return type is why the
        /// file imports System.
        /// </summary>
        public static DateTime _ve515SAWerkstattrechnungenabDatum { get { return GetKeyDateTime(515); } }
        public static bool _ve516SammelauftragTeilen { get { return GetKeyBool(516); } }
        /// <summary>
        /// Key 517 is an int, not a bool, although its name refers to a required entry.
        /// </summary>
        public static int _ve517DSSAMMPflichteingabeSeriennummern { get { return GetKeyInt(517); } }
        /// <summary>
        /// The Zeitraum ints at 518 and 519 are a sales and purchasing pair on consecutive keys.
        /// </summary>
        public static int _ve518ZeitraumGespBelegeVk { get { return GetKeyInt(518); } }
        public static int _ve519ZeitraumGespBelegeEk { get { return GetKeyInt(519); } }
        public static bool _ve520InternesLimitStattLimit { get { return GetKeyBool(520); } }
        public static bool _ve521SaAutomatischDrucken { get { return GetKeyBool(521); } }
        public static bool _ve522AutoPositionTeilen { get { return GetKeyBool(522); } }
        public static bool _ve523EKVersandNachGewichtTeilen { get { return GetKeyBool(523); } }
        /// <summary>
        /// The getter is spread over two lines but follows the same pattern: it passes 524 to
        /// GetKeyBool.
        /// </summary>
        public static bool _ve524EkMitZollFracht  { get
            {                return GetKeyBool(524); } }
        /// <summary>
        /// Key 525 is read as an int, so callers get a numbered choice rather than a true or false
        /// flag.
        /// </summary>
        public static int _ve525SAnachKatUndArtikelBenDrucken { get { return GetKeyInt(525); } }
        public static bool _ve526VerkaufWarnungEkpreis { get { return GetKeyBool(526); } }
        public static bool _ve527VerkaufWarnungRabatt { get { return GetKeyBool(527); } }
        /// <summary>
        /// Keys 528 to 535 are mostly eMention-named settings, with the two strings at 528 and 529
        /// spelled ementon as they stand. Key 530, _ve530EloPfad, falls inside the run. The entries
        /// are strings at 528 to 531, ints at 532 and 533, and bools at 534 and 535.
        /// </summary>
        public static string _ve528ementionBezugAngebot { get { return GetKeyString(528); } }
        public static string _ve529ementionBezugBestellung { get { return GetKeyString(529); } }
        public static string _ve530EloPfad { get { return GetKeyString(530); } }
        public static string _ve531eMentionImportPath { get { return GetKeyString(531); } }
        public static int _ve532eMentionMaxFileSize { get { return GetKeyInt(532); } }
        public static int _ve533eMentionImportIntervall { get { return GetKeyInt(533); } }
        public static bool _ve534eMentionEmenprotNurFehlerhafte { get { return GetKeyBool(534); } }
        public static bool _ve535eMentionSofortImport { get { return GetKeyBool(535); } }
        public static bool _ve536KdAnschrOhneUstidAusKunden { get { return GetKeyBool(536); } }
        /// <summary>
        /// Key 537 is a string setting with an Elo name and pairs by name with the path at 530. Its
        /// contents are returned unchanged by GetKeyString.
        /// </summary>
        public static string _ve537EloDokumentAnzeigenScript { get { return GetKeyString(537); } }
        public static bool _ve538DrittlandRgLsDruckNachKategorie { get { return GetKeyBool(538); } }
        public static bool _ve539WAetikettSofortDrucken { get { return GetKeyBool(539); } }
        public static bool _ve540UmsaetzeLieferantenausWE { get { return GetKeyBool(540); } }
        /// <summary>
        /// The dssamm entries run from 541 to 546: bools at 541 to 544 followed by strings at 545
        /// and 546.
        /// </summary>
        public static bool _ve541dssammSicherheitsAbfrGesammelt { get { return GetKeyBool(541); } }
        public static bool _ve542dssammSicherheitsAbfrKontrolle { get { return GetKeyBool(542); } }
        public static bool _ve543dssammSicherheitsAbfrFehl { get { return GetKeyBool(543); } }
        public static bool _ve544dssammPollingDatenCS5 { get { return GetKeyBool(544); } }
        public static string _ve545dssammPollingDatenDrucker { get { return GetKeyString(545); } }
        public static string _ve546dssammPollingDatenPort { get { return GetKeyString(546); } }
        /// <summary>
        /// Key 547 is an int, so callers compare it against numeric values rather than a flag.
        /// </summary>
        public static int _ve547EKGruppen_mit_Komponenten_drucken { get { return GetKeyInt(547); } }
        public static bool _ve548SuchFensterKompBestandBeiGruppen { get { return GetKeyBool(548); } }
        /// <summary>
        /// Key 549 is the last Sql-named entry and is read as an int.
        /// </summary>
        public static int _ve549SqlDatenSicherungTage { get { return GetKeyInt(549); } }
        public static string _ve550BezeichnungKategorie2 { get { return GetKeyString(550); } }
        public static bool _ve551AlleMandantenKatAEL { get { return GetKeyBool(551); } }
        public static bool _ve552EanCodeAusIntArtikelNummer { get { return GetKeyBool(552); } }
        public static bool _ve553KopiePacklisteAuslanddrucken { get { return GetKeyBool(553); } }
        public static bool _ve554Kreditlimitabfrage_auch_WM { get { return GetKeyBool(554); } }
        /// <summary>
        /// Key 555 closes the range. A new property added here follows the same rule: choose the
        /// reader that matches the declared type and repeat the key number in the name.
        /// </summary>
        public static string _ve555DokumenteSuchenErw { get { return GetKeyString(555); } }
    }
}
