/*
 * Exposes settings keys 556 through 834 as read-only static properties of DDve, one property per
 * key. Each property passes its key number to GetKeyBool, GetKeyString, GetKeyInt or
 * GetKeyDateTime, chosen by the property's type. No property stores a value; every read makes a
 * fresh call, so callers see whatever that method returns at that moment. The digits after _ve in
 * each name match the key passed, and the keys run without gaps, so a setting's property can be
 * found from its number. The using directive is needed for DateTime, which the properties for keys
 * 618 and 619 return.
 */
using System;
namespace ExeStart
{
    public partial class DDve
    {
        /// <summary>
        /// Reading this property calls GetKeyBool(556). It has no backing field and no setter, so
        /// it cannot be assigned, and each access returns whatever that call yields at the time.
        /// The call is unqualified inside a static getter, so GetKeyBool must be a static member
        /// reachable through DDve.
        /// </summary>
        public static bool _ve556Druck_LiefTerm_Rechnung => GetKeyBool(556);

        /// <summary>
        /// Same pattern with key 557. Neighbouring properties differ only in the number passed, so
        /// swapping two numbers would swap the settings they read without any compile error.
        /// </summary>
        public static bool _ve557Druck_LiefTerm_WRechnung => GetKeyBool(557);

        public static bool _ve558PDFmailer_AdresseInZwischenAblage => GetKeyBool(558);

        public static bool _ve559EkRgGleicheNummerMoeglich => GetKeyBool(559);

        public static bool _ve560VkMinusPositionenZulassen => GetKeyBool(560);

        public static bool _ve561EkBestand2Umbuchen => GetKeyBool(561);

        /// <summary>
        /// The first string-typed key in this range. The getter returns GetKeyString(562) as it
        /// comes, with no trimming or null check of its own, so callers must cope with any string
        /// that method can give.
        /// </summary>
        public static string _ve562VkTextLieferterminLeer => GetKeyString(562);

        public static string _ve563EKAuswertWEFremdwaehrung => GetKeyString(563);

        public static bool _ve564SammAuebSortierenSpalten => GetKeyBool(564);

        /// <summary>
        /// _ve565Undefiniert, _ve566Undefiniert, _ve575Undefiniert and _ve587Undefiniert share a
        /// name stem, but each reads its own key as a bool, exactly like its neighbours. A shared
        /// stem does not mean a shared setting.
        /// </summary>
        public static bool _ve565Undefiniert => GetKeyBool(565);

        public static bool _ve566Undefiniert => GetKeyBool(566);

        public static bool _ve567dssammKeineEingabevonVersanddaten => GetKeyBool(567);

        public static bool _ve568dssammsofortFertigmeldenmoeglich => GetKeyBool(568);

        public static string _ve569GhostVerzeichnis => GetKeyString(569);

        public static bool _ve570InfoAuswertungProMandant => GetKeyBool(570);

        public static bool _ve571VKBelegKopierenZbUebernehmen => GetKeyBool(571);

        public static bool _ve572SammPackEingabePaletteaktiv => GetKeyBool(572);

        public static bool _ve573dssammVersandpauschalenAktiv => GetKeyBool(573);

        public static bool _ve574ProvisionNurUmsatzBezahlt => GetKeyBool(574);

        public static bool _ve575Undefiniert => GetKeyBool(575);

        /// <summary>
        /// Names here use both the dssamm and the Dssamm stems (for example 567 against 576 and
        /// 577), so a case-sensitive search for one spelling misses the other.
        /// </summary>
        public static bool _ve576DssammPacklistenachjedemPaket => GetKeyBool(576);

        /// <summary>
        /// Read as an int, unlike the bool keys around it. The getter applies no range check, so
        /// zero, negative or large values from GetKeyInt(577) reach callers unchanged, and testing
        /// it as a flag would not compile.
        /// </summary>
        public static int _ve577DssammSofortPacken => GetKeyInt(577);

        /// <summary>
        /// Keys 578 to 583 are six string settings, three with SuchPrlVK and three with SuchPrlEK
        /// in their names. Each is read by its own call; nothing here combines or validates them as
        /// a set.
        /// </summary>
        public static string _ve578SuchPrlVKArtNr => GetKeyString(578);

        public static string _ve579SuchPrlVKArtBez => GetKeyString(579);

        public static string _ve580SuchPrlVKArtKat => GetKeyString(580);

        public static string _ve581SuchPrlEKArtNr => GetKeyString(581);

        public static string _ve582SuchPrlEKArtBez => GetKeyString(582);

        public static string _ve583SuchPrlEKArtKat => GetKeyString(583);

        public static bool _ve584KasseBarcodeErfassung => GetKeyBool(584);

        public static string _ve585KasseTrennZeichen => GetKeyString(585);

        public static bool _ve586EingabePalettezuPaketdaten => GetKeyBool(586);

        public static bool _ve587Undefiniert => GetKeyBool(587);

        public static bool _ve588SammPackEingabePaketNraktiv => GetKeyBool(588);

        public static bool _ve589dssammWVfuerVkostenpauschale => GetKeyBool(589);

        public static bool _ve590SammPackWerkstattsofortFertig => GetKeyBool(590);

        public static bool _ve591InAbwicklunginLagerortenabbuchen => GetKeyBool(591);

        public static bool _ve592LagerortetrotzBestandloeschen => GetKeyBool(592);

        /// <summary>
        /// Keys 593 to 596 are four int settings read separately. Code that needs all four makes
        /// four GetKeyInt calls, and could see a mixed set if the stored values change between
        /// those calls.
        /// </summary>
        public static int _ve593CS5EtikettenInlandVerkauf => GetKeyInt(593);

        public static int _ve594CS5EtikettenInlandWerkstatt => GetKeyInt(594);

        public static int _ve595CS5EtikettenAuslandVerkauf => GetKeyInt(595);

        public static int _ve596CS5EtikettenAuslandWerkstatt => GetKeyInt(596);

        public static int _ve597WELagerEtikettendrucken => GetKeyInt(597);

        /// <summary>
        /// Int keys 597, 598, 601 and 603 sit among bool keys with similar SammPack or dssamm
        /// stems. Check each property's declared type before using it in a condition.
        /// </summary>
        public static int _ve598SammPackEinzeleingabeModus => GetKeyInt(598);

        public static bool _ve599SammPackSNRFortlaufend => GetKeyBool(599);

        public static bool _ve600WELagermitMengeLieferschein => GetKeyBool(600);

        public static int _ve601dssammLagerorttrennung => GetKeyInt(601);

        public static bool _ve602dssammLagerorttrennungMuss => GetKeyBool(602);

        public static int _ve603SammPackAutomatischVerlassen => GetKeyInt(603);

        public static bool _ve604SammPackCS5VerksofortmitPackliste => GetKeyBool(604);

        public static bool _ve605SammPackCS5WerksofortmitPackliste => GetKeyBool(605);

        public static bool _ve606SammPackVerkaufSofortFertig => GetKeyBool(606);

        public static bool _ve607AlleMandantenKoWeTx => GetKeyBool(607);

        /// <summary>
        /// The Kontoauszug settings are ints at 608 to 610, a string at 611 and another int at 800
        /// (_ve800KontoauszugLaengeKundenBestNr). Properties are ordered by key number, not by
        /// name, so related names can lie far apart.
        /// </summary>
        public static int _ve608KontoauszugLaengeKundennummer => GetKeyInt(608);

        public static int _ve609KontoauszugLaengeBelegnummer => GetKeyInt(609);

        public static int _ve610KontoauszugLaengePaketnummer => GetKeyInt(610);

        public static string _ve611KontoauszugSchemaKundenBestNr => GetKeyString(611);

        public static bool _ve612NurErstenAuftragSammeln => GetKeyBool(612);

        public static bool _ve613LagerorteGetrenntPacken => GetKeyBool(613);

        public static bool _ve614EinkaufWeNurWebestlpPositionen => GetKeyBool(614);

        public static bool _ve615AutoBelegKomplettAufloesen => GetKeyBool(615);

        public static bool _ve616VkDruckBrBelegeMitBruttoSummen => GetKeyBool(616);

        public static bool _ve617SammelauftragOhneVorbSpeichern => GetKeyBool(617);

        /// <summary>
        /// One of only two DateTime properties (keys 618 and 619). Whatever DateTime GetKeyDateTime
        /// returns is passed straight through, with no filtering of special values here.
        /// </summary>
        public static DateTime _ve618SALieferantenRueckabDatum => GetKeyDateTime(618);

        public static DateTime _ve619SAWerkstattRueckabDatum => GetKeyDateTime(619);

        public static int _ve620Aktualisierungsintervall => GetKeyInt(620);

        public static bool _ve621SammKonteinfacheBelegauswahl => GetKeyBool(621);

        public static bool _ve622SammPackeinfacheBelegauswahl => GetKeyBool(622);

        public static int _ve623dssammPackenSollproStunde => GetKeyInt(623);

        public static bool _ve624VersAnschrSammelnNurLieferschein => GetKeyBool(624);

        public static bool _ve625EkWeOhneBestellung => GetKeyBool(625);

        public static bool _ve626dssammFarbenverwenden => GetKeyBool(626);

        public static int _ve627PreisKzKasse => GetKeyInt(627);

        public static bool _ve628WartRGBeiLastschrNichtDrucken => GetKeyBool(628);

        public static bool _ve629SammSammeinfacheBelegauswahl => GetKeyBool(629);

        public static bool _ve630EkRechnungenPositionenErfassen => GetKeyBool(630);

        public static bool _ve631DispMenAlsLiefertermin => GetKeyBool(631);

        public static string _ve632ArtikelInfoScript => GetKeyString(632);

        public static string _ve633KeineLieferungPostfach => GetKeyString(633);

        public static bool _ve634SammPackLetztesGewichtUebernehmen => GetKeyBool(634);

        public static bool _ve635SammPackLetzteSendungAlsNachnahme => GetKeyBool(635);

        public static bool _ve636AlleMandantenWerkstattZub => GetKeyBool(636);

        public static string _ve637WaStatusRepAutomatisch => GetKeyString(637);

        public static string _ve638WaStatusRSAutomatisch => GetKeyString(638);

        public static bool _ve639WeRsWaBearbeiten => GetKeyBool(639);

        public static string _ve640WeRsWaFestFehlerRepariert => GetKeyString(640);

        public static string _ve641WeRsWaFestFehlerTausch => GetKeyString(641);

        public static string _ve642WeRsWaFestFehlerHochwertTausch => GetKeyString(642);

        public static bool _ve643VkSuchArtikelKundenRabattAnzeigen => GetKeyBool(643);

        public static bool _ve644SammPackPacklisteGewichtPosDruck => GetKeyBool(644);

        /// <summary>
        /// Keys 645 to 650 are all ints. The five Ranking values (Tage and A to D) are read
        /// independently, so any ordering between A, B, C and D is up to callers.
        /// </summary>
        public static int _ve645RankingTage => GetKeyInt(645);

        public static int _ve646RankingA => GetKeyInt(646);

        public static int _ve647RankingB => GetKeyInt(647);

        public static int _ve648RankingC => GetKeyInt(648);

        public static int _ve649RankingD => GetKeyInt(649);

        public static int _ve650BestsellerZeilen => GetKeyInt(650);

        public static bool _ve651VKBelegDruckenApSeparat => GetKeyBool(651);

        public static bool _ve652EKBelegDruckenApSeparat => GetKeyBool(652);

        public static bool _ve653LagerDrucken => GetKeyBool(653);

        public static bool _ve654LagerortDrucken => GetKeyBool(654);

        public static bool _ve655VKSuchenBelegeEdatum => GetKeyBool(655);

        public static bool _ve656WerkstattRSaktivieren => GetKeyBool(656);

        /// <summary>
        /// The suffixes BA1 to BA3 run in parallel across three int groups: Toleranz at 657 to 659,
        /// MahnGebuehr at 661 to 663 and FristZE at 664 to 666. The bool key 660 sits between them.
        /// For suffix BAn the keys are 656+n, 660+n and 663+n; for example, BA2 gives 658, 662 and
        /// 665.
        /// </summary>
        public static int _ve657ToleranzMahnungBA1 => GetKeyInt(657);

        public static int _ve658ToleranzMahnungBA2 => GetKeyInt(658);

        public static int _ve659ToleranzMahnungBA3 => GetKeyInt(659);

        public static bool _ve660FuerJedeMahnstufeBADrucken => GetKeyBool(660);

        public static int _ve661MahnGebuehrMahBA1 => GetKeyInt(661);

        public static int _ve662MahnGebuehrMahBA2 => GetKeyInt(662);

        public static int _ve663MahnGebuehrMahBA3 => GetKeyInt(663);

        public static int _ve664FristZEMahBA1 => GetKeyInt(664);

        public static int _ve665FristZEMahBA2 => GetKeyInt(665);

        public static int _ve666FristZEMahBA3 => GetKeyInt(666);

        public static bool _ve667LSzuVersandKostenKontrolle => GetKeyBool(667);

        public static bool _ve668PollingDiverseFrachtfuehrer => GetKeyBool(668);

        public static bool _ve669dssammFehlbestandKomplett => GetKeyBool(669);

        public static int _ve670SuchenAlternArtikelTyp => GetKeyInt(670);

        /// <summary>
        /// Keys 671 to 686 and key 688 are bool settings with the VkAnsprechpartnerAuf prefix. Key
        /// 687 between them reads a differently named setting, so code that walks these by number
        /// must skip 687.
        /// </summary>
        public static bool _ve671VkAnsprechpartnerAufAB => GetKeyBool(671);

        public static bool _ve672VkAnsprechpartnerAufSA => GetKeyBool(672);

        public static bool _ve673VkAnsprechpartnerAufWM => GetKeyBool(673);

        public static bool _ve674VkAnsprechpartnerAufLS => GetKeyBool(674);

        public static bool _ve675VkAnsprechpartnerAufLT => GetKeyBool(675);

        public static bool _ve676VkAnsprechpartnerAufKO => GetKeyBool(676);

        public static bool _ve677VkAnsprechpartnerAufVT => GetKeyBool(677);

        public static bool _ve678VkAnsprechpartnerAufPR => GetKeyBool(678);

        public static bool _ve679VkAnsprechpartnerAufRG => GetKeyBool(679);

        public static bool _ve680VkAnsprechpartnerAufGS => GetKeyBool(680);

        public static bool _ve681VkAnsprechpartnerAufNL => GetKeyBool(681);

        public static bool _ve682VkAnsprechpartnerAufWA => GetKeyBool(682);

        public static bool _ve683VkAnsprechpartnerAufRW => GetKeyBool(683);

        public static bool _ve684VkAnsprechpartnerAufKV => GetKeyBool(684);

        public static bool _ve685VkAnsprechpartnerAufGW => GetKeyBool(685);

        public static bool _ve686VkAnsprechpartnerAufNW => GetKeyBool(686);

        public static bool _ve687WerkstattRgOhneAusgang => GetKeyBool(687);

        public static bool _ve688VkAnsprechpartnerAufWV => GetKeyBool(688);

        public static bool _ve689FormularKopieVerwalten => GetKeyBool(689);

        public static int _ve690KasseUmsatzKatDrucken => GetKeyInt(690);

        public static string _ve691BezeichnungKategorie3 => GetKeyString(691);

        public static bool _ve692Sern_VK_auf_Auftragsbestaetigung => GetKeyBool(692);

        public static bool _ve693Sern_VK_auf_ProformaRG => GetKeyBool(693);

        public static bool _ve694VersandkostenkontrLieferschein => GetKeyBool(694);

        public static int _ve695PruefenPalettenobVollstaendig => GetKeyInt(695);

        public static bool _ve696FeiertagefuerSkonto => GetKeyBool(696);

        public static bool _ve697Sammeln_LeihTeststellung => GetKeyBool(697);

        public static bool _ve698Sammeln_Kommissionierung => GetKeyBool(698);

        public static bool _ve699Sammeln_Voraustausch => GetKeyBool(699);

        /// <summary>
        /// Keys 700, 702 and 705 are ints, although they sit among bool SammPack and SammSamm keys
        /// with similar names. Reading them needs integer handling, not a true or false test.
        /// </summary>
        public static int _ve700SammPackStandardGewicht => GetKeyInt(700);

        public static bool _ve701SammAuftManuelleAktualisierung => GetKeyBool(701);

        public static int _ve702SammSammSofortigerRechnungsdruck => GetKeyInt(702);

        public static bool _ve703SammSammKontrollscheinDrucken => GetKeyBool(703);

        public static bool _ve704SammPackKontrollscheinDrucken => GetKeyBool(704);

        public static int _ve705SammPackPacklistedrucken => GetKeyInt(705);

        public static bool _ve706SammPackPalettenlistedrucken => GetKeyBool(706);

        public static bool _ve707SammPackFehlmengebeimPacken => GetKeyBool(707);

        public static bool _ve708WerkstattRSohneVorschauSpeichern => GetKeyBool(708);

        public static int _ve709dssammBezugnahmetext2Polling => GetKeyInt(709);

        /// <summary>
        /// The Auktionen keys 711 to 724 mix types: 711, 712, 714 and 724 are ints, 713, 722 and
        /// 723 are bools, and 715 to 721 are strings. Each getter's return type must match the
        /// GetKey method it calls.
        /// </summary>
        public static int _ve710KontoauszugImportArt => GetKeyInt(710);

        public static int _ve711AuktionenVKPreis => GetKeyInt(711);

        public static int _ve712AuktionenKategorie => GetKeyInt(712);

        public static bool _ve713AuktionenKategorieText => GetKeyBool(713);

        public static int _ve714AuktionenAranummerstattAridnr => GetKeyInt(714);

        /// <summary>
        /// The seven strings at keys 715 to 721 are returned without any format check here.
        /// Validating them is left to the code that uses them.
        /// </summary>
        public static string _ve715AuktionenApplicationID => GetKeyString(715);

        public static string _ve716AuktionenApplicationVersion => GetKeyString(716);

        public static string _ve717AuktionenXMLHTTP => GetKeyString(717);

        public static string _ve718AuktionenUrlAfterbuy => GetKeyString(718);

        public static string _ve719AuktionenUrlWSDL => GetKeyString(719);

        public static string _ve720AuktionenUrlAPI => GetKeyString(720);

        public static string _ve721AuktionenMSXMLID => GetKeyString(721);

        public static bool _ve722AuktionenKatalogbenennung => GetKeyBool(722);

        public static bool _ve723AuktionenKatalogErwBenennung => GetKeyBool(723);

        public static int _ve724AuktionenKatalogAbbildung => GetKeyInt(724);

        public static bool _ve725BestellungMenge0InAngebot => GetKeyBool(725);

        public static bool _ve726EinkaufRGWeBelegPflicht => GetKeyBool(726);

        public static bool _ve727WAOhneFunktionStatusNichtZulassen => GetKeyBool(727);

        /// <summary>
        /// The SqlProt settings span two places: 728 is an int, 729 and 730 are bools, and 806
        /// further down is a string. Each is fetched on its own.
        /// </summary>
        public static int _ve728SqlProtDauer => GetKeyInt(728);

        public static bool _ve729SqlProtSperren => GetKeyBool(729);

        public static bool _ve730SqlProtFehler => GetKeyBool(730);

        public static bool _ve731WerkstattMehrereBelegeErfassen => GetKeyBool(731);

        public static string _ve732ELOKopieFuerBelegart => GetKeyString(732);

        public static bool _ve733Werkstatt_EingArtikel_Kalkulieren => GetKeyBool(733);

        public static bool _ve734SeriennummernAlleMandanten => GetKeyBool(734);

        public static bool _ve735Druck_Abbr_EK_2Ruecksendung => GetKeyBool(735);

        public static bool _ve736HerstNrDrucken_EK_2RS => GetKeyBool(736);

        public static bool _ve737Lager_EK_auf_2Ruecksendung => GetKeyBool(737);

        public static bool _ve738Druck_Abbr_EK_Belastungsanzeige => GetKeyBool(738);

        public static int _ve739ZbGeaenderteBezahlteVorkasseRg => GetKeyInt(739);

        /// <summary>
        /// The UmsatzGrafik settings come in three pairs: a bool Aktiv at an even key and an int
        /// day count at the next odd key (740 and 741, 742 and 743, 744 and 745). Each pair is read
        /// as two separate calls.
        /// </summary>
        public static bool _ve740UmsatzGrafikKundeAktiv => GetKeyBool(740);

        public static int _ve741UmsatzGrafikKundeAktualiserenTage => GetKeyInt(741);

        public static bool _ve742UmsatzGrafikLiefAktiv => GetKeyBool(742);

        public static int _ve743UmsatzGrafikLiefAktualiserenTage => GetKeyInt(743);

        public static bool _ve744UmsatzGrafikPosAktiv => GetKeyBool(744);

        public static int _ve745UmsatzGrafikPosAktualiserenTage => GetKeyInt(745);

        public static int _ve746AuktionenMaxBildgroesse => GetKeyInt(746);

        public static bool _ve747AuktionenXMLLogging => GetKeyBool(747);

        /// <summary>
        /// Keys 748 to 750 are three parallel int settings. Nothing here checks that they differ
        /// from one another.
        /// </summary>
        public static int _ve748AuktionenZuordnungName1 => GetKeyInt(748);

        public static int _ve749AuktionenZuordnungName2 => GetKeyInt(749);

        public static int _ve750AuktionenZuordnungName3 => GetKeyInt(750);

        public static bool _ve751AuktionenEK2alsVKPreis => GetKeyBool(751);

        public static bool _ve752StarHerstellerNummerkopieren => GetKeyBool(752);

        public static bool _ve753SammAuftAuslandSADrucken => GetKeyBool(753);

        public static string _ve754WaFehlerBenennung1 => GetKeyString(754);

        public static string _ve755WaFehlerBenennung2 => GetKeyString(755);

        public static string _ve756WaFehlerBenennung3 => GetKeyString(756);

        public static bool _ve757WaEingangPerAktiv => GetKeyBool(757);

        public static string _ve758WaBenennungEingangsNr => GetKeyString(758);

        public static string _ve759WaNotizenKategorie => GetKeyString(759);

        public static bool _ve760EKRuecksendungFehlerUebernehmen => GetKeyBool(760);

        public static bool _ve761BedarfEingabeLieferantenNrAktiv => GetKeyBool(761);

        public static bool _ve762BedarfEingabeLieferantenAELLIEF => GetKeyBool(762);

        public static bool _ve763WE_ZusatztextBelegUebernehmen => GetKeyBool(763);

        /// <summary>
        /// This property uses a block-bodied getter instead of the expression-bodied form used
        /// elsewhere. The behaviour is the same: one GetKeyString(764) call on every read, and no
        /// stored value.
        /// </summary>
        public static string _ve764WaBenennungStatus
        {
            get
            {
                return GetKeyString(764);
            }
        }

        public static bool _ve765WaTauschSaSpeichern => GetKeyBool(765);

        public static bool _ve766ErledRS_WAbearbeiten => GetKeyBool(766);

        public static bool _ve767SammAuftAbholungSADrucken => GetKeyBool(767);

        public static bool _ve768RsOhneRmaNichtDrucken => GetKeyBool(768);

        public static bool _ve769BelastAnz_WAbearbeiten => GetKeyBool(769);

        public static bool _ve770VKBelegAufrufenAufloesen => GetKeyBool(770);

        public static bool _ve771Bestand2NichtInMischEk => GetKeyBool(771);

        public static bool _ve772SuchArtArchivMitBestandAnzeigen => GetKeyBool(772);

        public static bool _ve773GarantieWRgKeineVersandkosten => GetKeyBool(773);

        public static bool _ve774DssammWAuftrageGetrennt => GetKeyBool(774);

        /// <summary>
        /// Naming settings such as 775 and 788 are strings returned as they come. Any text shown
        /// from them depends entirely on what GetKeyString gives for those keys.
        /// </summary>
        public static string _ve775Ek2Benennung => GetKeyString(775);

        public static bool _ve776VkBelegOeffnenVKPruefen => GetKeyBool(776);

        public static int _ve777VkKalkulationTyp => GetKeyInt(777);

        public static bool _ve778EkWe_RgEingabe => GetKeyBool(778);

        public static bool _ve779EkBa_GsEingabe => GetKeyBool(779);

        public static string _ve780WaBenennungTerminArt => GetKeyString(780);

        public static bool _ve781VerkaufWarnungEkPreis2 => GetKeyBool(781);

        public static bool _ve782GruppenVerschLagerorteZulassen => GetKeyBool(782);

        public static string _ve783VkNichtAktiveFelder => GetKeyString(783);

        public static bool _ve784BedarfEKundniedrigsteVKpruefen => GetKeyBool(784);

        public static bool _ve785BedarfEingMengealsDispomenge => GetKeyBool(785);

        public static bool _ve786SammPackVerkaufFertigOhneRg => GetKeyBool(786);

        public static bool _ve787SammPackWerkstattFertigOhneRg => GetKeyBool(787);

        public static string _ve788BezeichnungEKPreis3 => GetKeyString(788);

        public static bool _ve789MischEkVkGsNichtAendern => GetKeyBool(789);

        /// <summary>
        /// An int read on every access. Code that uses it to configure a query takes the value
        /// current at that moment, and this getter applies no minimum or maximum.
        /// </summary>
        public static int _ve790SqlQueryTimeOutGross => GetKeyInt(790);

        public static bool _ve791VkLieferantenBestellungenKalkEk2 => GetKeyBool(791);

        public static bool _ve792VerkaufWarnungEkPreis3 => GetKeyBool(792);

        public static bool _ve793EK3zusF11 => GetKeyBool(793);

        public static bool _ve794SammAuftVorkasseSADrucken => GetKeyBool(794);

        public static bool _ve795AdressenAdlandSchaltflaeche => GetKeyBool(795);

        public static bool _ve796HerstNrDrucken_VK_RG => GetKeyBool(796);

        public static bool _ve797VersandPauschaleNurSammelabw => GetKeyBool(797);

        public static bool _ve798AlleMandantenKoEkUpd => GetKeyBool(798);

        public static bool _ve799MischEkEkWeRsNichtAendern => GetKeyBool(799);

        public static int _ve800KontoauszugLaengeKundenBestNr => GetKeyInt(800);

        public static bool _ve801FunktionenWarnungBeiBerechtigung => GetKeyBool(801);

        public static bool _ve802BelegTeilenVersandartZurueck => GetKeyBool(802);

        public static bool _ve803InterneSnMitArtikelNr => GetKeyBool(803);

        /// <summary>
        /// Key 804 is an int, while key 560 is a bool, although both names contain Minus. Code
        /// reading either must use the declared type, not the name.
        /// </summary>
        public static int _ve804VerkaufMengeMinusZulassen => GetKeyInt(804);

        public static bool _ve805AlleMandantenEMailTexte => GetKeyBool(805);

        public static string _ve806SqlProtPfad => GetKeyString(806);

        public static bool _ve807AlleMandantenMwSt => GetKeyBool(807);

        public static bool _ve808AlleMandantenVersandart => GetKeyBool(808);

        public static bool _ve809WerkstattRmaVerfahren => GetKeyBool(809);

        public static bool _ve810BelegDruckenAdresseTitelVK => GetKeyBool(810);

        public static bool _ve811BelegDruckenAdresseTitelEK => GetKeyBool(811);

        public static bool _ve812Lager_VK_WM_Sort => GetKeyBool(812);

        public static bool _ve813MahnFact => GetKeyBool(813);

        public static bool _ve814VkSuchArtNummer_ArchAnzeigen => GetKeyBool(814);

        public static bool _ve815VkSammelRgVerschiedeneZbZulassen => GetKeyBool(815);

        public static int _ve816WerkstattStandardLieferant => GetKeyInt(816);

        /// <summary>
        /// The string from key 817 passes through unchanged; this getter does no existence or
        /// format check on it.
        /// </summary>
        public static string _ve817SupportFernwartungExe => GetKeyString(817);

        public static bool _ve818KasseWochenAbschluss => GetKeyBool(818);

        public static int _ve819HinweisAlternArtikel => GetKeyInt(819);

        public static bool _ve820MerkmaleFreieStruktur => GetKeyBool(820);

        public static bool _ve821Sern_EK_auf_Belastungsanzeige => GetKeyBool(821);

        public static bool _ve822HerstNrDrucken_EK_BA => GetKeyBool(822);

        public static bool _ve823WAMitRsNichtLoeschen => GetKeyBool(823);

        public static bool _ve824BelegHistorieWaAbRg => GetKeyBool(824);

        public static bool _ve825ProvisionOhneWerkstatt => GetKeyBool(825);

        /// <summary>
        /// An int passed straight through from GetKeyInt(826). Zero or negative values are not
        /// filtered here.
        /// </summary>
        public static int _ve826PollingDruckwiederholung => GetKeyInt(826);

        public static bool _ve827FactoringbelGetrenntGruppiert => GetKeyBool(827);

        public static bool _ve828EkBa_GsEingabeAutomatisch => GetKeyBool(828);

        public static bool _ve829EkMenge0EkPreisSpeichern => GetKeyBool(829);

        public static bool _ve830VkSammelauftragMitPreisenDrucken => GetKeyBool(830);

        /// <summary>
        /// An int setting at key 831. Like every property in this range, it has no setter; changing
        /// the value must go through whatever stores key 831.
        /// </summary>
        public static int _ve831LetzteVeMarkieren => GetKeyInt(831);

        public static string _ve832TippsAdresse => GetKeyString(832);

        public static bool _ve833SucheMitSternchenInAllenFeldern => GetKeyBool(833);

        /// <summary>
        /// The last key of the range. The sequence from 556 ends here at 834, which makes 279
        /// properties in all, each key used exactly once.
        /// </summary>
        public static bool _ve834Lager_auf_LagerUmbuch_Und_We => GetKeyBool(834);
    }
}
