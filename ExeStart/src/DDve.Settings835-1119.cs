
/*
 * Exposes configuration values with keys 835 through 1119 as public static read-only properties on
 * the partial class DDve. Each property passes its key to one of three static helpers, GetKeyBool,
 * GetKeyInt or GetKeyString, and that choice alone sets the C# type the caller sees. No property
 * has a setter or a backing field, so every read runs the getter and calls the helper again when
 * the property is accessed. The number after the _ve prefix in each name is the number passed as
 * the key, and that number is the only link between a property and its stored value.
 */
namespace ExeStart
{
    public partial class DDve
    {
        /// <summary>
        /// Keys rise by one from line to line, from 835 here to 1119 at the end, and each key is
        /// read by exactly one property in this block. A new property must use an unused number,
        /// and the number in its name and the argument must stay in step. Nothing checks that the
        /// two match, so a mismatch compiles and quietly reads another setting.
        /// </summary>
        public static bool _ve835VersandartAusKunden { get => GetKeyBool(835); }
        public static bool _ve836VKvonEK3 { get => GetKeyBool(836); }
        public static bool _ve837SammPackSchaltflaecheNaechstesPaket { get => GetKeyBool(837); }
        public static bool _ve838SammPDatmanuelleVersandkostenEingabe { get => GetKeyBool(838); }
        public static bool _ve839SammPDatmanuelleVersandkostenMitHinweis { get => GetKeyBool(839); }
        public static bool _ve840SammAuftSortierreihenfolgeEinstellbar { get => GetKeyBool(840); }
        /// <summary>
        /// This is the first property here that uses GetKeyInt instead of GetKeyBool. The declared
        /// type and the helper must agree. Changing this property to a bool, or a bool property to
        /// an int, means changing both the type and the call, and what is stored under the key has
        /// to suit the new helper.
        /// </summary>
        public static int _ve841SammauftMindestanzahlanzuzeigendeSammelauftraege { get => GetKeyInt(841); }
        public static bool _ve842DsSammMandantenunabhaengig { get => GetKeyBool(842); }
        public static bool _ve843EKRSundZusatzPosAusWaUebernehmen { get => GetKeyBool(843); }
        public static bool _ve844ZEBankZahlartVoreinstellen { get => GetKeyBool(844); }
        /// <summary>
        /// The string settings at 845 and 846 are followed by four bool settings, 847 to 850, that
        /// share the Historie name part. Each property does its own lookup, so code that needs
        /// several of them makes one helper call per key. Nothing here groups them or requires them
        /// to be set together.
        /// </summary>
        public static string _ve845HistorieSqlString { get => GetKeyString(845); }
        public static string _ve846HistorieDatenbankName { get => GetKeyString(846); }
        public static bool _ve847Historie_SerienNr { get => GetKeyBool(847); }
        public static bool _ve848Historie_BestandHistorie { get => GetKeyBool(848); }
        public static bool _ve849Historie_Infomodul { get => GetKeyBool(849); }
        public static bool _ve850Historie_Umsatz { get => GetKeyBool(850); }
        public static bool _ve851Inventur_EK0 { get => GetKeyBool(851); }
        public static bool _ve852Inventur_MitLagerorten { get => GetKeyBool(852); }
        public static bool _ve853DsSammEARGewichtstattGewichtkg { get => GetKeyBool(853); }
        public static int _ve854SammPackGewichtautomatischausStammdaten { get => GetKeyInt(854); }
        public static bool _ve855SammPacksofortigerRechnungsdruckohnePackvorgang { get => GetKeyBool(855); }
        public static int _ve856PackvorgangohneEingabevonPaketdaten { get => GetKeyInt(856); }
        /// <summary>
        /// Keys 857 to 860 are four string settings that share the Crm name part, in the order
        /// SqlString, DatenbankName, User, Kennwort. The Var group at 1115 to 1118 repeats the same
        /// four-part order. Each value is fetched on its own, so any code that puts them together
        /// must check for empty or missing parts itself.
        /// </summary>
        public static string _ve857CrmSqlString { get => GetKeyString(857); }
        public static string _ve858CrmDatenbankName { get => GetKeyString(858); }
        public static string _ve859CrmUser { get => GetKeyString(859); }
        public static string _ve860CrmKennwort { get => GetKeyString(860); }
        public static bool _ve861RabatteAusVKPreiseMandanten { get => GetKeyBool(861); }
        public static bool _ve862VkRatenFormularDrucken { get => GetKeyBool(862); }
        public static bool _ve863FormularDeaktFelderNichtAnzeigen { get => GetKeyBool(863); }
        public static bool _ve864MerkmaleOhneWertAusblenden { get => GetKeyBool(864); }
        public static int _ve865SnDruckenAnzahlSpalten { get => GetKeyInt(865); }
        public static bool _ve866ImportArtNrAutomatisch { get => GetKeyBool(866); }
        public static string _ve867SammelauftragNeuStatus { get => GetKeyString(867); }
        public static bool _ve868StarNotizenNichtKopieren { get => GetKeyBool(868); }
        public static bool _ve869StarZubehoerNichtKopieren { get => GetKeyBool(869); }
        public static bool _ve870StarLagerorteNichtKopieren { get => GetKeyBool(870); }
        public static bool _ve871VkBelegeSuchenMitBelegart { get => GetKeyBool(871); }
        public static bool _ve872VkGsMitMinusPreisenDrucken { get => GetKeyBool(872); }
        /// <summary>
        /// The settings whose names mention Provision are spread across the block and differ in
        /// type. 873 uses GetKeyInt, while 928 and 1050 use GetKeyBool. Code that looks at all of
        /// them must use each one's own type.
        /// </summary>
        public static int _ve873ProvisionNurUmsatzBezahltTage { get => GetKeyInt(873); }
        public static bool _ve874StArBestaendeAndMandanten { get => GetKeyBool(874); }
        public static bool _ve875EinkaufMandantenuebegreifend { get => GetKeyBool(875); }
        public static bool _ve876BemerkungenNichtKopieren { get => GetKeyBool(876); }
        public static string _ve877EKStandardTerminArt { get => GetKeyString(877); }
        public static int _ve878EKBeimTerminAendernVerkaufInfo { get => GetKeyInt(878); }
        public static int _ve879WmFertigVerkaufInfo { get => GetKeyInt(879); }
        public static bool _ve880PreisListenInArtikelUmwandeln { get => GetKeyBool(880); }
        public static bool _ve881VKPreisListenZusatzTextPosition { get => GetKeyBool(881); }
        public static bool _ve882VKDummyZusatzTextPosition { get => GetKeyBool(882); }
        /// <summary>
        /// Keys 883 and 884 are both int settings named after VKVersand. They are separate lookups,
        /// and this block does not relate one value to the other.
        /// </summary>
        public static int _ve883VKVersandDez { get => GetKeyInt(883); }
        public static int _ve884VKVersandRundenDez { get => GetKeyInt(884); }
        public static bool _ve885Lager_VK_auf_AB { get => GetKeyBool(885); }
        public static bool _ve886Lager_VK_auf_ProformaRG { get => GetKeyBool(886); }
        public static bool _ve887EkKundenBestellNrInZusatzPos { get => GetKeyBool(887); }
        public static bool _ve888EkKundenTerminAutomatisch { get => GetKeyBool(888); }
        public static bool _ve889EkKundenProjektutomatisch { get => GetKeyBool(889); }
        public static bool _ve890EkLiefPreisNurBS { get => GetKeyBool(890); }
        public static bool _ve891VkZubehoerAnzeigen { get => GetKeyBool(891); }
        /// <summary>
        /// Keys 892 to 899 form four pairs whose names differ only in the WE part before
        /// Veredelung. The even key of each pair is the plain Veredelung variant and the odd key is
        /// the WEVeredelung variant, so 894 and 895 form the SernZwang pair. Key 900 has no
        /// partner. All eight in the pairs return bool, so swapping the two keys of a pair still
        /// compiles and silently swaps the settings.
        /// </summary>
        public static bool _ve892Druck_Abbr_EK_Veredelung { get => GetKeyBool(892); }
        public static bool _ve893Druck_Abbr_EK_WEVeredelung { get => GetKeyBool(893); }
        public static bool _ve894SernZwangVeredelung { get => GetKeyBool(894); }
        public static bool _ve895SernZwangWEVeredelung { get => GetKeyBool(895); }
        public static bool _ve896Sern_EK_auf_Veredelung { get => GetKeyBool(896); }
        public static bool _ve897Sern_EK_auf_WEVeredelung { get => GetKeyBool(897); }
        public static bool _ve898Lager_EK_auf_Veredelung { get => GetKeyBool(898); }
        public static bool _ve899Lager_EK_auf_WEVeredelung { get => GetKeyBool(899); }
        public static bool _ve900Druck_LiefTerm_Veredelung { get => GetKeyBool(900); }
        /// <summary>
        /// Twelve string settings, 901 to 912, share the HelpdeskBez name part. Status2 to Status4
        /// sit at 907 to 909, but Status5 and Status6 are at 986 and 987. A maintainer who assumes
        /// the series is contiguous and uses 910 for Status5 would read Info1 instead.
        /// </summary>
        public static string _ve901HelpdeskBezFehler { get => GetKeyString(901); }
        public static string _ve902HelpdeskBezLoesung { get => GetKeyString(902); }
        public static string _ve903HelpdeskBezNotiz { get => GetKeyString(903); }
        public static string _ve904HelpdeskBezStatus { get => GetKeyString(904); }
        public static string _ve905HelpdeskBezAktion { get => GetKeyString(905); }
        public static string _ve906HelpdeskBezPrio { get => GetKeyString(906); }
        public static string _ve907HelpdeskBezStatus2 { get => GetKeyString(907); }
        public static string _ve908HelpdeskBezStatus3 { get => GetKeyString(908); }
        public static string _ve909HelpdeskBezStatus4 { get => GetKeyString(909); }
        public static string _ve910HelpdeskBezInfo1 { get => GetKeyString(910); }
        public static string _ve911HelpdeskBezInfo2 { get => GetKeyString(911); }
        public static string _ve912HelpdeskBezInfo3 { get => GetKeyString(912); }
        /// <summary>
        /// Keys 913 to 915 and 917 use GetKeyInt, and 916 between them uses GetKeyBool. When a
        /// property is added in a run like this, its helper must be chosen by the value it should
        /// return, not copied from its neighbours.
        /// </summary>
        public static int _ve913WvorMaxVerschiebTage { get => GetKeyInt(913); }
        public static int _ve914BedarfTageTagesumsatz { get => GetKeyInt(914); }
        public static int _ve915BedarfausTagesumsatz { get => GetKeyInt(915); }
        public static bool _ve916VkInfoLetzte3Belege { get => GetKeyBool(916); }
        public static int _ve917AnzahlWerktage { get => GetKeyInt(917); }
        public static string _ve918WaStatusZumKdAutomatisch { get => GetKeyString(918); }
        public static string _ve919WerkstattPflichtFelder { get => GetKeyString(919); }
        public static string _ve920VkErwBenDruckenBelTyp { get => GetKeyString(920); }
        public static bool _ve921EKBeimTerminAendernVerkaufWV { get => GetKeyBool(921); }
        public static bool _ve922EKZollFrachtManuell { get => GetKeyBool(922); }
        public static bool _ve923EKEkAufschlagStattEK2 { get => GetKeyBool(923); }
        public static string _ve924VkEMailStattDrucken { get => GetKeyString(924); }
        public static bool _ve925EkAnfragenMitPreisenDrucken { get => GetKeyBool(925); }
        public static string _ve926HdZielVerzeichnisDok { get => GetKeyString(926); }
        public static bool _ve927SonderEK2NurFuerSonderlager { get => GetKeyBool(927); }
        public static bool _ve928provisionKundenAusStammdaten { get => GetKeyBool(928); }
        public static bool _ve929VkBemVorkasseDrucken { get => GetKeyBool(929); }
        public static bool _ve930KasseMitFaelligkeit { get => GetKeyBool(930); }
        public static bool _ve931VorfakturierenProBeleg { get => GetKeyBool(931); }
        public static bool _ve932EkLiefpreise_AendernStatus { get => GetKeyBool(932); }
        public static bool _ve933EkBedarfSuchenBisZ { get => GetKeyBool(933); }
        public static bool _ve934EkLiefPreisLiefertermin { get => GetKeyBool(934); }
        /// <summary>
        /// Key 935 is an int read with GetKeyInt. Keys 936 to 939 make a bool-and-string pair for
        /// each of two targets: 936 and 938 carry the Easylog variant, and 937 and 939 the UPS
        /// variant. More polling settings with the UPS name part come later at 1063 and 1064 as
        /// separate bool keys.
        /// </summary>
        public static int _ve935VerzoegerungNachPolling { get => GetKeyInt(935); }
        public static bool _ve936dssammPollingDatenEasylog { get => GetKeyBool(936); }
        public static bool _ve937dssammPollingDatenUPS { get => GetKeyBool(937); }
        public static string _ve938dssammPollingDatenPfadEasylog { get => GetKeyString(938); }
        public static string _ve939dssammPollingDatenPfadUPS { get => GetKeyString(939); }
        public static bool _ve940VkAufloesenAllePosMitArtikel { get => GetKeyBool(940); }
        public static bool _ve941StarGewichtNichtKopieren { get => GetKeyBool(941); }
        public static bool _ve942StarFremdBenNichtKopieren { get => GetKeyBool(942); }
        public static bool _ve943EkLieferTerminLeer { get => GetKeyBool(943); }
        public static bool _ve944Liefersperre_auch_AB { get => GetKeyBool(944); }
        public static bool _ve945Liefersperre_auch_SA { get => GetKeyBool(945); }
        public static bool _ve946Liefersperre_auch_WM { get => GetKeyBool(946); }
        /// <summary>
        /// The Easylog string settings run from 947 to 953, skip 954 and resume at 955. Two more
        /// follow much later: a bool at 998 and a string at 999. Code that reads every Easylog
        /// value has to gather these scattered keys one by one.
        /// </summary>
        public static string _ve947EasylogReferenznummerAbsender { get => GetKeyString(947); }
        public static string _ve948EasylogBemerkungzumAbsender { get => GetKeyString(948); }
        public static string _ve949EasylogReferenznummerdesMandanten { get => GetKeyString(949); }
        public static string _ve950EasylogTeilnahme { get => GetKeyString(950); }
        public static string _ve951EasylogKostenstelle { get => GetKeyString(951); }
        public static string _ve952EasylogZollwarenart { get => GetKeyString(952); }
        public static string _ve953EasylogPraefixDateiname { get => GetKeyString(953); }
        public static bool _ve954Unbenutzt { get => GetKeyBool(954); }
        public static string _ve955EasylogTeilnahmeBelegloseNN { get => GetKeyString(955); }
        public static bool _ve956SeriennummerAusgangohneEingang { get => GetKeyBool(956); }
        public static bool _ve957VkGemaExtraDrucken { get => GetKeyBool(957); }
        public static bool _ve958VkSperreAusZb { get => GetKeyBool(958); }
        public static int _ve959VkDummyArtikelInRg { get => GetKeyInt(959); }
        public static string _ve960StArBezeichnungBemerkung4 { get => GetKeyString(960); }
        public static int _ve961VkAufloesenMitAlternativArtikel { get => GetKeyInt(961); }
        public static bool _ve962EkLagerBerechtigungAusVk { get => GetKeyBool(962); }
        public static bool _ve963StArBestaendeNurMitBerechtigung { get => GetKeyBool(963); }
        /// <summary>
        /// Keys 964 and 965 are int settings with the Helpdesk name part, unlike the string-typed
        /// HelpdeskBez settings at 901 to 912. The difference in type rules out handling them in
        /// one generic loop over string keys.
        /// </summary>
        public static int _ve964HelpdeskErledigeStatusAutomatisch { get => GetKeyInt(964); }
        public static int _ve965HelpdeskErledigeAktionAutomatisch { get => GetKeyInt(965); }
        public static string _ve966OPKZ_LIEF_Last { get => GetKeyString(966); }
        public static bool _ve967VkStapelAufloesenWvor { get => GetKeyBool(967); }
        public static string _ve968EkErwBenDruckenBelTyp { get => GetKeyString(968); }
        public static bool _ve969Undefiniert { get => GetKeyBool(969); }
        public static bool _ve970Undefiniert { get => GetKeyBool(970); }
        public static bool _ve971Undefiniert { get => GetKeyBool(971); }
        public static bool _ve972Undefiniert { get => GetKeyBool(972); }
        public static bool _ve973Undefiniert { get => GetKeyBool(973); }
        public static bool _ve974Undefiniert { get => GetKeyBool(974); }
        public static bool _ve975Undefiniert { get => GetKeyBool(975); }
        public static bool _ve976Undefiniert { get => GetKeyBool(976); }
        public static bool _ve977Undefiniert { get => GetKeyBool(977); }
        public static bool _ve978KA_mitMahnsperre { get => GetKeyBool(978); }
        public static bool _ve979EK_WeRsEtikettenMitFrage { get => GetKeyBool(979); }
        /// <summary>
        /// Key 980 returns an int through GetKeyInt. The setting at 875, whose name shares a
        /// similar Mandantenuebegreifend part, returns a bool, so the two are read with different
        /// helpers.
        /// </summary>
        public static int _ve980EKMandantenuebegreifendAufschlag { get => GetKeyInt(980); }
        public static bool _ve981ErwBenLeerzeichenNichtDrucken { get => GetKeyBool(981); }
        public static bool _ve982VkProformaRgAktiv { get => GetKeyBool(982); }
        public static bool _ve983ZbAngebotAuchBestellung { get => GetKeyBool(983); }
        public static bool _ve984ZbBestellungAuchRechnung { get => GetKeyBool(984); }
        /// <summary>
        /// Key 985 is read as an int. Keys 986 and 987 continue the HelpdeskBez status names from
        /// 909 as Status5 and Status6.
        /// </summary>
        public static int _ve985FormatUmlagerung { get => GetKeyInt(985); }
        public static string _ve986HelpdeskBezStatus5 { get => GetKeyString(986); }
        public static string _ve987HelpdeskBezStatus6 { get => GetKeyString(987); }
        public static bool _ve988EkTerminNurWerktage { get => GetKeyBool(988); }
        public static bool _ve989PreislisteInArtikel { get => GetKeyBool(989); }
        public static bool _ve990StatusAlternInKompNichtZulassen { get => GetKeyBool(990); }
        public static bool _ve991VkGleicheZbVorschlagen { get => GetKeyBool(991); }
        public static bool _ve992ArtikelDoppelPruefung { get => GetKeyBool(992); }
        public static bool _ve993WmFertigVerkaufWv { get => GetKeyBool(993); }
        public static bool _ve994MahnLetzStufe { get => GetKeyBool(994); }
        public static bool _ve995FilialenLagerWeWiedervorlage { get => GetKeyBool(995); }
        public static bool _ve996ChargenNummern { get => GetKeyBool(996); }
        public static bool _ve997EkLieferdatumWerktage { get => GetKeyBool(997); }
        public static bool _ve998EasylogLaenderkennzeichen { get => GetKeyBool(998); }
        public static string _ve999EasylogTrennzeichen { get => GetKeyString(999); }
        /// <summary>
        /// The vf settings run from 1000 to 1029 and mix strings and ints. Keys 1015 to 1017, 1020,
        /// 1022, 1028 and 1029 use GetKeyInt, and the rest of this range uses GetKeyString. The
        /// runs 1018 to 1020 and 1026 to 1028 both follow a string, string, int pattern, which
        /// repeats again later at 1051 to 1053.
        /// </summary>
        public static string _ve1000vfSDatei { get => GetKeyString(1000); }
        public static string _ve1001vfSAfnr { get => GetKeyString(1001); }
        public static string _ve1002vfHDatei { get => GetKeyString(1002); }
        public static string _ve1003vfHDatei2 { get => GetKeyString(1003); }
        public static string _ve1004vfHVerbNr { get => GetKeyString(1004); }
        public static string _ve1005vfHVerbNr2 { get => GetKeyString(1005); }
        public static string _ve1006vfHLiefNr { get => GetKeyString(1006); }
        public static string _ve1007vfHLiefNr2 { get => GetKeyString(1007); }
        public static string _ve1008vfHdmCode { get => GetKeyString(1008); }
        public static string _ve1009vfDDatei { get => GetKeyString(1009); }
        public static string _ve1010vfDNummer { get => GetKeyString(1010); }
        public static string _ve1011vfDBatch { get => GetKeyString(1011); }
        public static string _ve1012vfDdmCode { get => GetKeyString(1012); }
        public static string _ve1013vfBDatei { get => GetKeyString(1013); }
        public static string _ve1014vfBSDatei { get => GetKeyString(1014); }
        /// <summary>
        /// Three int settings follow in a row here, 1015, 1016 and 1017. They are read with
        /// GetKeyInt, while the neighbouring file-name settings use GetKeyString.
        /// </summary>
        public static int _ve1015vfBEinrNr { get => GetKeyInt(1015); }
        public static int _ve1016vfBMandID { get => GetKeyInt(1016); }
        public static int _ve1017vfBASKdNr { get => GetKeyInt(1017); }
        public static string _ve1018vfEUDatei { get => GetKeyString(1018); }
        public static string _ve1019vfEUSDatei { get => GetKeyString(1019); }
        public static int _ve1020vfEUKDNr { get => GetKeyInt(1020); }
        public static string _ve1021vfIFNRech { get => GetKeyString(1021); }
        public static int _ve1022vfifnlimit { get => GetKeyInt(1022); }
        public static string _ve1023vfIFNKred { get => GetKeyString(1023); }
        public static string _ve1024vfADatei { get => GetKeyString(1024); }
        public static string _ve1025vfAVetrag { get => GetKeyString(1025); }
        public static string _ve1026vfBMPRDat { get => GetKeyString(1026); }
        public static string _ve1027vfBMPSDat { get => GetKeyString(1027); }
        public static int _ve1028vfBMPKdnr { get => GetKeyInt(1028); }
        public static int _ve1029vfAmitDat { get => GetKeyInt(1029); }
        /// <summary>
        /// Keys 1030 to 1033 are four bool settings. Each is a separate lookup, so combined
        /// conditions over them are evaluated in calling code, not here.
        /// </summary>
        public static bool _ve1030BestaendeJeLagerortbuchen { get => GetKeyBool(1030); }
        public static bool _ve1031EingabeLagerortpruefen { get => GetKeyBool(1031); }
        public static bool _ve1032NurLagerortAktiv { get => GetKeyBool(1032); }
        public static bool _ve1033SernZwangWeMoUmbuchen { get => GetKeyBool(1033); }
        /// <summary>
        /// Keys 1034 and 1035 are string settings with the InfoFenster name part. The upload
        /// settings with the same name part sit at 1070 to 1074.
        /// </summary>
        public static string _ve1034InfoFensterVorlage { get => GetKeyString(1034); }
        public static string _ve1035InfoFensterWerbung { get => GetKeyString(1035); }
        public static bool _ve1036EkOnlineInfoFremdIdAlsNummer { get => GetKeyBool(1036); }
        public static bool _ve1037PreislisteKopierenKatalogInNr { get => GetKeyBool(1037); }
        public static bool _ve1038VkDetailTerminInPosSpeichern { get => GetKeyBool(1038); }
        public static string _ve1039ZubTextFuerGeraet { get => GetKeyString(1039); }
        public static int _ve1040ZubBestandImAndMandanten { get => GetKeyInt(1040); }
        public static bool _ve1041GeraeteZubSofortAnzeigen { get => GetKeyBool(1041); }
        public static string _ve1042FormelVolumenGewicht { get => GetKeyString(1042); }
        public static bool _ve1043EkZuschlagAusKalkKosten { get => GetKeyBool(1043); }
        public static int _ve1044F9AnzahlTageMinLiefPreis { get => GetKeyInt(1044); }
        public static bool _ve1045BedarfGesamtBerechnen { get => GetKeyBool(1045); }
        /// <summary>
        /// The properties for 1046 and 1048 share the name part EKAusEk2FremdMandant but return
        /// different types: 1046 an int through GetKeyInt and 1048 a bool through GetKeyBool.
        /// Moving a name from one key to the other therefore also means changing the declared type
        /// and the helper.
        /// </summary>
        public static int _ve1046EKAusEk2FremdMandant { get => GetKeyInt(1046); }
        public static bool _ve1047ArtikelNurEigeneLieferanten { get => GetKeyBool(1047); }
        public static bool _ve1048EKAusEk2FremdMandantAutomatisch { get => GetKeyBool(1048); }
        public static string _ve1049EkNichtAktiveFelder { get => GetKeyString(1049); }
        public static bool _ve1050ProvisionKundenProvAktiv { get => GetKeyBool(1050); }
        /// <summary>
        /// Keys 1051 to 1053 continue the vf settings with the same string, string, int shape as
        /// 1026 to 1028. The shape matches, but each property still reads only its own key.
        /// </summary>
        public static string _ve1051vfVRDRDat { get => GetKeyString(1051); }
        public static string _ve1052vfVRDSDat { get => GetKeyString(1052); }
        public static int _ve1053vfVRDKdnr { get => GetKeyInt(1053); }
        public static bool _ve1054VkGsInStandardLagerVK { get => GetKeyBool(1054); }
        /// <summary>
        /// Keys 1055 and 1056 are read as ints, while the settings at 920 and 968, whose names
        /// contain ErwBen, are read as strings. The two kinds cannot be treated as one family
        /// without converting between types.
        /// </summary>
        public static int _ve1055Erweiterte_BenennungEK { get => GetKeyInt(1055); }
        public static int _ve1056Erweiterte_BenennungSD { get => GetKeyInt(1056); }
        public static bool _ve1057AelKategorie2Von1 { get => GetKeyBool(1057); }
        public static bool _ve1058AelKategorie3Von2 { get => GetKeyBool(1058); }
        public static bool _ve1059AutoEgUstidAusschliessen { get => GetKeyBool(1059); }
        public static bool _ve1060ZubArtikelZumZubAnzeigen { get => GetKeyBool(1060); }
        public static int _ve1061SammAuftSortierung { get => GetKeyInt(1061); }
        public static bool _ve1062SammPackAnzahlPaketeLager { get => GetKeyBool(1062); }
        public static bool _ve1063dssammPollingUPSMitBelNr { get => GetKeyBool(1063); }
        public static bool _ve1064dssammPollingUPSEigeneNN { get => GetKeyBool(1064); }
        public static bool _ve1065EkWeOhneBestellungOhneFrage { get => GetKeyBool(1065); }
        public static int _ve1066WemoProdBestBuchen { get => GetKeyInt(1066); }
        public static bool _ve1067UmsatzMitWMZUS { get => GetKeyBool(1067); }
        public static bool _ve1068GewichtGruppenStattKomponenten { get => GetKeyBool(1068); }
        public static bool _ve1069EkOnlineInfoNurLfSeiteAendern { get => GetKeyBool(1069); }
        /// <summary>
        /// Keys 1070 to 1073 are four string settings with the InfoFensterUpload name part, and
        /// 1074 adds a bool with the same part. Like the Crm and Var groups, these values are
        /// fetched one at a time and never checked here for being complete.
        /// </summary>
        public static string _ve1070InfoFensterUploadExe { get => GetKeyString(1070); }
        public static string _ve1071InfoFensterUploadPfad { get => GetKeyString(1071); }
        public static string _ve1072InfoFensterUploadBenutzer { get => GetKeyString(1072); }
        public static string _ve1073InfoFensterUploadKennwort { get => GetKeyString(1073); }
        public static bool _ve1074InfoFensterUploadMitKdNummer { get => GetKeyBool(1074); }
        public static int _ve1075EkOnlineInfoZubehoerAnlegen { get => GetKeyInt(1075); }
        public static string _ve1076ementionBelegSperre { get => GetKeyString(1076); }
        /// <summary>
        /// Keys 1077 to 1080 mix types in the order bool, bool, int, bool. Key 1080 shares the
        /// Zwischenlagerplatz name part with the string at 1104 and the bool at 1105.
        /// </summary>
        public static bool _ve1077LagerortorientiertesKommiss { get => GetKeyBool(1077); }
        public static bool _ve1078LagerzuordnungPosBeimKommiss { get => GetKeyBool(1078); }
        public static int _ve1079AnzahlBelegejeKommiss { get => GetKeyInt(1079); }
        public static bool _ve1080ZwischenlagerplatzZuordnen { get => GetKeyBool(1080); }
        /// <summary>
        /// Keys 1081 to 1100 hold ten pairs, each an int Laenge followed by a string Bezeichnung
        /// for the same Lagerort number n. The Laenge key is 1079 + 2n and the Bezeichnung key is
        /// 1080 + 2n. For n = 1 that gives 1081 and 1082, and for n = 10 it gives 1099 and 1100.
        /// Code that walks the ten pairs can compute keys from this formula, but it then depends on
        /// this exact layout.
        /// </summary>
        public static int _ve1081Lagerort01Laenge { get => GetKeyInt(1081); }
        public static string _ve1082Lagerort01Bezeichnung { get => GetKeyString(1082); }
        public static int _ve1083Lagerort02Laenge { get => GetKeyInt(1083); }
        public static string _ve1084Lagerort02Bezeichnung { get => GetKeyString(1084); }
        public static int _ve1085Lagerort03Laenge { get => GetKeyInt(1085); }
        public static string _ve1086Lagerort03Bezeichnung { get => GetKeyString(1086); }
        public static int _ve1087Lagerort04Laenge { get => GetKeyInt(1087); }
        public static string _ve1088Lagerort04Bezeichnung { get => GetKeyString(1088); }
        public static int _ve1089Lagerort05Laenge { get => GetKeyInt(1089); }
        public static string _ve1090Lagerort05Bezeichnung { get => GetKeyString(1090); }
        public static int _ve1091Lagerort06Laenge { get => GetKeyInt(1091); }
        public static string _ve1092Lagerort06Bezeichnung { get => GetKeyString(1092); }
        public static int _ve1093Lagerort07Laenge { get => GetKeyInt(1093); }
        public static string _ve1094Lagerort07Bezeichnung { get => GetKeyString(1094); }
        public static int _ve1095Lagerort08Laenge { get => GetKeyInt(1095); }
        public static string _ve1096Lagerort08Bezeichnung { get => GetKeyString(1096); }
        public static int _ve1097Lagerort09Laenge { get => GetKeyInt(1097); }
        public static string _ve1098Lagerort09Bezeichnung { get => GetKeyString(1098); }
        public static int _ve1099Lagerort10Laenge { get => GetKeyInt(1099); }
        public static string _ve1100Lagerort10Bezeichnung { get => GetKeyString(1100); }
        public static bool _ve1101EanKeinePruefung { get => GetKeyBool(1101); }
        public static bool _ve1102GruppenNichtSortieren { get => GetKeyBool(1102); }
        public static bool _ve1103PositionAendernRabatteStaffel { get => GetKeyBool(1103); }
        /// <summary>
        /// Key 1104 is a string with the Zwischenlagerplatz name part. Key 1105 next to it and key
        /// 1080 earlier are bool settings with the same part, so three separate lookups stand
        /// behind this one name part.
        /// </summary>
        public static string _ve1104BezeichnungZwischenlagerplatz { get => GetKeyString(1104); }
        public static bool _ve1105ZwischenlagerplatzFuerEinenBeleg { get => GetKeyBool(1105); }
        public static bool _ve1106EkVpeVorschlagen { get => GetKeyBool(1106); }
        public static int _ve1107AutoVorkasseAufloesen { get => GetKeyInt(1107); }
        public static int _ve1108dssammRechnungOhneAusdruck { get => GetKeyInt(1108); }
        public static bool _ve1109VkGeschenkAutomatischEinfuegen { get => GetKeyBool(1109); }
        public static string _ve1110ArtikelSuffixTrennzeichen { get => GetKeyString(1110); }
        public static bool _ve1111EKStaffelPreise { get => GetKeyBool(1111); }
        public static bool _ve1112EKLieferscheinNrPflicht { get => GetKeyBool(1112); }
        /// <summary>
        /// Keys 1113 and 1114 are int settings differing only in the Inland and Ausland name parts.
        /// Both use GetKeyInt, so mixing them up still compiles and silently returns the other
        /// value.
        /// </summary>
        public static int _ve1113VkFrachtfreiInland { get => GetKeyInt(1113); }
        public static int _ve1114VkFrachtfreiAusland { get => GetKeyInt(1114); }
        /// <summary>
        /// Keys 1115 to 1118 repeat the SqlString, DatenbankName, User, Kennwort order of the Crm
        /// settings at 857 to 860 with the Var name part. All four are strings from GetKeyString,
        /// read one key at a time on each access.
        /// </summary>
        public static string _ve1115VarSqlString { get => GetKeyString(1115); }
        public static string _ve1116VarDatenbankName { get => GetKeyString(1116); }
        public static string _ve1117VarUser { get => GetKeyString(1117); }
        public static string _ve1118VarKennwort { get => GetKeyString(1118); }
        /// <summary>
        /// This is the last key of the block. From 835 to 1119 inclusive there are 1119 − 835 + 1 =
        /// 285 properties, one per line from the first property to this one.
        /// </summary>
        public static string _ve1119VkBelegeStandardSprache { get => GetKeyString(1119); }
    }
}
