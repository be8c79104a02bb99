/*
 * Maps settings keys 1951 to 2223 onto read-only static properties of DDve, so callers can name a
 * setting instead of passing its number. Each getter passes its fixed key to one of four typed
 * readers, GetKeyBool, GetKeyString, GetKeyInt or GetKeyDateTime, and returns that reader's result
 * unchanged. No state is held here and nothing is cached, so every property read calls the reader
 * again, in whatever order callers choose. The System import is needed only for the DateTime type
 * of the four date-valued settings.
 */
using System;

namespace ExeStart
{
    public partial class DDve
    {
        /// <summary>
        /// The numeral in each property name in this file matches the key its getter passes, so key
        /// 1951 can be found by searching for 1951. Keep the two equal when adding or renumbering a
        /// setting, or a search by key will land on the wrong property.
        /// </summary>
        public static bool _ve1951WmZusEtikettenDrucken
        {
            get
            {
                // The result is whatever GetKeyBool yields for 1951. This getter adds no default
                // or fallback of its own, so any handling of an unset key comes from the reader.
                return GetKeyBool(1951);
            }
        }
        /// <summary>
        /// Read as a bool, so only two states can be expressed. An int-typed neighbour such as key
        /// 1957 can carry more.
        /// </summary>
        public static bool _ve1952SDGruppenVolumenAusKomponenten
        {
            get
            {
                return GetKeyBool(1952);
            }
        }
        /// <summary>
        /// Another plain bool lookup. Switching it to GetKeyInt would change the property's type
        /// and break every caller that tests it directly in a condition.
        /// </summary>
        public static bool _ve1953BelegimportOpentransArtikelAnlegen
        {
            get
            {
                return GetKeyBool(1953);
            }
        }
        /// <summary>
        /// Keys 1954 to 1956 hold the strings for the Ftp1 to Ftp3 names, and the same series
        /// resumes at 1998 and 1999 for Ftp4 and Ftp5. So Ftp n uses key 1953+n for n from 1 to 3
        /// (Ftp2 gives 1955) but 1994+n for n of 4 or 5 (Ftp4 gives 1998).
        /// </summary>
        public static string _ve1954BelegimportFtp1Lager
        {
            get
            {
                // The string goes back exactly as GetKeyString returns it. Nothing here trims it
                // or checks it for null or empty, so callers that build paths or compare it must
                // do that themselves.
                return GetKeyString(1954);
            }
        }
        public static string _ve1955BelegimportFtp2Lager
        {
            get
            {
                return GetKeyString(1955);
            }
        }
        public static string _ve1956BelegimportFtp3Lager
        {
            get
            {
                return GetKeyString(1956);
            }
        }
        /// <summary>
        /// Keys 1957 and 1958 form a foreground and background pair, read as int rather than as a
        /// colour type. Any conversion to a colour is left to the caller, and neither getter checks
        /// the range.
        /// </summary>
        public static int _ve1957dssammEleLiefFarbeVordergrund
        {
            get
            {
                return GetKeyInt(1957);
            }
        }
        public static int _ve1958dssammEleLiefFarbeHintergrund
        {
            get
            {
                return GetKeyInt(1958);
            }
        }
        /// <summary>
        /// A single bool read of key 1959, with no link in this code to any other key.
        /// </summary>
        public static bool _ve1959EKrgKursFWausWEuebernehmen
        {
            get
            {
                return GetKeyBool(1959);
            }
        }
        /// <summary>
        /// No range check is made here. A 0 or negative number from the reader is returned as is,
        /// so a caller that uses it as a divisor or a count must guard those cases itself.
        /// </summary>
        public static int _ve1960VkAutomatikIntervalMalProStunde
        {
            get
            {
                return GetKeyInt(1960);
            }
        }
        /// <summary>
        /// Key 1961 is read fresh on each access. A caller that tests it many times in a loop gets
        /// one reader call per test unless it copies the value into a local first.
        /// </summary>
        public static bool _ve1961VkManGrupImmerKompDrucken
        {
            get
            {
                return GetKeyBool(1961);
            }
        }
        /// <summary>
        /// Plain bool lookup of key 1962.
        /// </summary>
        public static bool _ve1962InventurMandantenLagerSperre
        {
            get
            {
                return GetKeyBool(1962);
            }
        }
        /// <summary>
        /// Returned as int, so values other than 0 and 1 reach the caller unchanged. Treating it as
        /// a flag is the caller's choice, not something enforced here.
        /// </summary>
        public static int _ve1963BedarfAusVerkaufsmenge
        {
            get
            {
                return GetKeyInt(1963);
            }
        }
        /// <summary>
        /// Key 1964 is one of several keys whose names share the UStId stem: 1969, 2025 to 2027,
        /// 2069 and 2140. They mix string and bool types, so each one must be read through its own
        /// property.
        /// </summary>
        public static bool _ve1964Ustid_pruf2_ohneDruck
        {
            get
            {
                return GetKeyBool(1964);
            }
        }
        /// <summary>
        /// Returns the stored text of key 1965 with no path normalisation or existence check in
        /// this getter.
        /// </summary>
        public static string _ve1965KASpeichern_Pfad
        {
            get
            {
                return GetKeyString(1965);
            }
        }
        /// <summary>
        /// Key 1966 belongs with keys 2014, 2206 and 2207, which share the BenFel stem and are all
        /// read as bool.
        /// </summary>
        public static bool _ve1966BenFelWerkstattAktiv
        {
            get
            {
                return GetKeyBool(1966);
            }
        }
        /// <summary>
        /// Keys 1967 and 1968 are a string pair whose names differ only in the Aus and Zu endings.
        /// They are read independently, so nothing here keeps them consistent with each other.
        /// </summary>
        public static string _ve1967VkAutomatikAuflLagerAus
        {
            get
            {
                return GetKeyString(1967);
            }
        }
        public static string _ve1968VkAutomatikAuflLagerZu
        {
            get
            {
                return GetKeyString(1968);
            }
        }
        /// <summary>
        /// Although keys 2026 and 2027 in the same naming family are bools, 1969 is read as a
        /// string. Compare its value as text, not as true or false.
        /// </summary>
        public static string _ve1969VkUStIdPruefen
        {
            get
            {
                return GetKeyString(1969);
            }
        }
        /// <summary>
        /// Read as int. Code that needs only yes or no still gets the full integer and must decide
        /// how to treat values above 1.
        /// </summary>
        public static int _ve1970WEDirektAufWELagerortBuchen
        {
            get
            {
                return GetKeyInt(1970);
            }
        }
        /// <summary>
        /// Keys 1971 and 1972 are an independent pair of bools. Both can be true at the same time,
        /// because nothing here makes them exclusive.
        /// </summary>
        public static bool _ve1971ExportKundenDB
        {
            get
            {
                return GetKeyBool(1971);
            }
        }
        public static bool _ve1972ExportLiefDB
        {
            get
            {
                return GetKeyBool(1972);
            }
        }
        /// <summary>
        /// Keys 1973 to 1976 form a group of two string settings, 1973 and 1974, followed by two
        /// bool settings, 1975 and 1976. The names differ only in the final segment.
        /// </summary>
        public static string _ve1973EancomAlsoAlsKDPfadORDERS
        {
            get
            {
                return GetKeyString(1973);
            }
        }
        /// <summary>
        /// String read of key 1974, the partner of 1973.
        /// </summary>
        public static string _ve1974EancomAlsoAlsKDPfadORDRSP
        {
            get
            {
                return GetKeyString(1974);
            }
        }
        /// <summary>
        /// Bool read of key 1975, paired with 1976 just below.
        /// </summary>
        public static bool _ve1975EancomAlsoAlsKDSendenDESADV
        {
            get
            {
                return GetKeyBool(1975);
            }
        }
        /// <summary>
        /// Last key of the 1973 to 1976 group.
        /// </summary>
        public static bool _ve1976EancomAlsoAlsKDSendenINVOIC
        {
            get
            {
                return GetKeyBool(1976);
            }
        }
        /// <summary>
        /// Keys 1977 and 1978 are bools with the NichtKopieren ending. Keys 2044 and 2045 further
        /// down follow the same pattern.
        /// </summary>
        public static bool _ve1977StarIntrastatNichtKopieren
        {
            get
            {
                return GetKeyBool(1977);
            }
        }
        /// <summary>
        /// Independent of 1977, with its own lookup on each read.
        /// </summary>
        public static bool _ve1978StarZollCodeNrNichtKopieren
        {
            get
            {
                return GetKeyBool(1978);
            }
        }
        /// <summary>
        /// Key 1979 has an Active-style name but is read through GetKeyInt, not GetKeyBool. Callers
        /// therefore receive a number and can see states beyond two, and replacing it with a bool
        /// read would lose them.
        /// </summary>
        public static int _ve1979AmazonShipmentServicesActive
        {
            get
            {
                return GetKeyInt(1979);
            }
        }
        /// <summary>
        /// Keys 1980 to 1989 are ten consecutive string settings sharing one name prefix. Each
        /// getter reads exactly one key, so the group is never loaded or checked as a whole here.
        /// </summary>
        public static string _ve1980AmazonShipmentServicesName
        {
            get
            {
                return GetKeyString(1980);
            }
        }
        public static string _ve1981AmazonShipmentServicesAdressline1
        {
            get
            {
                return GetKeyString(1981);
            }
        }
        /// <summary>
        /// String read of key 1982, the second of the three numbered lines.
        /// </summary>
        public static string _ve1982AmazonShipmentServicesAdressline2
        {
            get
            {
                return GetKeyString(1982);
            }
        }
        /// <summary>
        /// String read of key 1983, the last of the numbered lines.
        /// </summary>
        public static string _ve1983AmazonShipmentServicesAdressline3
        {
            get
            {
                return GetKeyString(1983);
            }
        }
        /// <summary>
        /// Returned as raw text with no format validation in this getter.
        /// </summary>
        public static string _ve1984AmazonShipmentServicesEmail
        {
            get
            {
                return GetKeyString(1984);
            }
        }
        /// <summary>
        /// Key 1985 is read separately from its neighbours, so a caller that needs several of them
        /// makes one reader call each.
        /// </summary>
        public static string _ve1985AmazonShipmentServicesCity
        {
            get
            {
                return GetKeyString(1985);
            }
        }
        /// <summary>
        /// String read of key 1986.
        /// </summary>
        public static string _ve1986AmazonShipmentServicesState
        {
            get
            {
                return GetKeyString(1986);
            }
        }
        /// <summary>
        /// Returned as a string, not a number, so leading zeros or letters in the stored value
        /// survive.
        /// </summary>
        public static string _ve1987AmazonShipmentServicesPostalCode
        {
            get
            {
                return GetKeyString(1987);
            }
        }
        /// <summary>
        /// String read of key 1988, with no length or case check here.
        /// </summary>
        public static string _ve1988AmazonShipmentServicesCountryCode
        {
            get
            {
                return GetKeyString(1988);
            }
        }
        /// <summary>
        /// Last key of the 1980 to 1989 run.
        /// </summary>
        public static string _ve1989AmazonShipmentServicesPhone
        {
            get
            {
                return GetKeyString(1989);
            }
        }
        /// <summary>
        /// Key 1990 carries the Z variant of the Angebot bezeichnung series. The K, B, P and A
        /// variants sit far away at keys 2065 to 2068, so they cannot be found by counting up from
        /// 1990.
        /// </summary>
        public static string _ve1990AngebotZbezeichnung
        {
            get
            {
                return GetKeyString(1990);
            }
        }
        /// <summary>
        /// Read as a string even though the name suggests a restriction. Any parsing of the stored
        /// text happens outside this getter.
        /// </summary>
        public static string _ve1991BelImpNeuArtAnlegenNurKat
        {
            get
            {
                return GetKeyString(1991);
            }
        }
        /// <summary>
        /// Bool read of key 1992.
        /// </summary>
        public static bool _ve1992VkPositionKeineFesteEk2_EK2ausEK
        {
            get
            {
                return GetKeyBool(1992);
            }
        }
        /// <summary>
        /// String read of key 1993, returned unchanged.
        /// </summary>
        public static string _ve1993ITscopeAPIBenutzer
        {
            get
            {
                return GetKeyString(1993);
            }
        }
        /// <summary>
        /// String read of key 1994.
        /// </summary>
        public static string _ve1994EloDokumentAnzeigenBelegExtern
        {
            get
            {
                return GetKeyString(1994);
            }
        }
        /// <summary>
        /// Key 1995 is read as a string, so a caller choosing between options must compare text.
        /// </summary>
        public static string _ve1995VkEmailKurzLangPdf
        {
            get
            {
                return GetKeyString(1995);
            }
        }
        /// <summary>
        /// Keys 1996 and 1997 hold two path strings numbered Ftp4 and Ftp5. They are separate from
        /// keys 1998 and 1999, which carry the Lager strings for the same numbers.
        /// </summary>
        public static string _ve1996eMentionImportFtp4Path
        {
            get
            {
                return GetKeyString(1996);
            }
        }
        public static string _ve1997eMentionImportFtp5Path
        {
            get
            {
                return GetKeyString(1997);
            }
        }
        /// <summary>
        /// Continues the Ftp Lager series begun at 1954 to 1956, with a gap of 41 keys in between.
        /// </summary>
        public static string _ve1998BelegimportFtp4Lager
        {
            get
            {
                return GetKeyString(1998);
            }
        }
        public static string _ve1999BelegimportFtp5Lager
        {
            get
            {
                return GetKeyString(1999);
            }
        }
        /// <summary>
        /// Bool read of key 2000.
        /// </summary>
        public static bool _ve2000PdfFormatA1b
        {
            get
            {
                return GetKeyBool(2000);
            }
        }
        /// <summary>
        /// String read of key 2001, with no path check.
        /// </summary>
        public static string _ve2001EpostBoxPfad
        {
            get
            {
                return GetKeyString(2001);
            }
        }
        /// <summary>
        /// Keys 2002 to 2006 (the AutoAufl filters) mirror keys 2007 to 2011 (the AutoSamm filters)
        /// at an offset of exactly 5. ZB 2002 pairs with 2007, Vart 2003 with 2008, and the
        /// KeinHinweis bool 2006 with 2011. Adding a filter to one group without the other breaks
        /// this symmetry.
        /// </summary>
        public static string _ve2002AutoAuflFilterZB
        {
            get
            {
                return GetKeyString(2002);
            }
        }
        public static string _ve2003AutoAuflFilterVart
        {
            get
            {
                return GetKeyString(2003);
            }
        }
        public static string _ve2004AutoAuflFilterSammPrio
        {
            get
            {
                return GetKeyString(2004);
            }
        }
        public static string _ve2005AutoAuflFilterExtRef2
        {
            get
            {
                return GetKeyString(2005);
            }
        }
        /// <summary>
        /// The only bool in the 2002 to 2006 group. The other four are strings.
        /// </summary>
        public static bool _ve2006AutoAuflFilterKeinHinweis
        {
            get
            {
                return GetKeyBool(2006);
            }
        }
        /// <summary>
        /// The first key of the AutoSamm group, matching 2002 in the AutoAufl group.
        /// </summary>
        public static string _ve2007AutoSammFilterZB
        {
            get
            {
                return GetKeyString(2007);
            }
        }
        public static string _ve2008AutoSammFilterVart
        {
            get
            {
                return GetKeyString(2008);
            }
        }
        public static string _ve2009AutoSammFilterSammPrio
        {
            get
            {
                return GetKeyString(2009);
            }
        }
        public static string _ve2010AutoSammFilterExtRef2
        {
            get
            {
                return GetKeyString(2010);
            }
        }
        /// <summary>
        /// Bool counterpart of 2006.
        /// </summary>
        public static bool _ve2011AutoSammFilterKeinHinweis
        {
            get
            {
                return GetKeyBool(2011);
            }
        }
        /// <summary>
        /// Key 2012 follows the AutoSamm filters but is not part of the mirrored pattern, since
        /// AutoAufl has no matching key.
        /// </summary>
        public static bool _ve2012AutoSammZusammenfassen
        {
            get
            {
                return GetKeyBool(2012);
            }
        }
        /// <summary>
        /// Keys 2013 and 2015 share a name prefix and are both int, but key 2014 between them
        /// belongs to another name family.
        /// </summary>
        public static int _ve2013AmazonDialogCreateShipping
        {
            get
            {
                return GetKeyInt(2013);
            }
        }
        /// <summary>
        /// Bool, grouped by name with 1966, 2206 and 2207.
        /// </summary>
        public static bool _ve2014BenFelKunden2AnsprechAktiv
        {
            get
            {
                return GetKeyBool(2014);
            }
        }
        /// <summary>
        /// Returned as int with no range check.
        /// </summary>
        public static int _ve2015AmazonDialogLabel
        {
            get
            {
                return GetKeyInt(2015);
            }
        }
        /// <summary>
        /// Bool read of key 2016.
        /// </summary>
        public static bool _ve2016GruppenVKvonKompFixPrio
        {
            get
            {
                return GetKeyBool(2016);
            }
        }
        /// <summary>
        /// Bool read of key 2017.
        /// </summary>
        public static bool _ve2017Provision6AusPositionen
        {
            get
            {
                return GetKeyBool(2017);
            }
        }
        /// <summary>
        /// Key 2018 is a string, while key 2112, named with the same DotNetForms stem, is an int.
        /// The two are read by different readers and are never combined here.
        /// </summary>
        public static string _ve2018DotNetFormsTab
        {
            get
            {
                return GetKeyString(2018);
            }
        }
        /// <summary>
        /// String read of key 2019.
        /// </summary>
        public static string _ve2019PfadModulSozialMedia
        {
            get
            {
                return GetKeyString(2019);
            }
        }
        /// <summary>
        /// Bool read of key 2020. Key 2110, with a similar name, is a separate bool.
        /// </summary>
        public static bool _ve2020EinkaufNurBeiGespLieferanten
        {
            get
            {
                return GetKeyBool(2020);
            }
        }
        /// <summary>
        /// Read as int, so the caller receives the full stored number.
        /// </summary>
        public static int _ve2021VkBelegeZusammenfassenVersandKalk
        {
            get
            {
                return GetKeyInt(2021);
            }
        }
        /// <summary>
        /// Returned as a single string. If it holds a list, splitting it is left to the caller.
        /// </summary>
        public static string _ve2022VkAufloesenNurLagerListe
        {
            get
            {
                return GetKeyString(2022);
            }
        }
        /// <summary>
        /// Keys 2023 and 2024 are two independent bools. Either can be true without the other.
        /// </summary>
        public static bool _ve2023LiefertermineAngebotpositionen
        {
            get
            {
                return GetKeyBool(2023);
            }
        }
        public static bool _ve2024Druck_LiefTerm_Angebot
        {
            get
            {
                return GetKeyBool(2024);
            }
        }
        /// <summary>
        /// Key 2025 is a string, while keys 2026 and 2027 right after it are bools. Key 2069
        /// extends the Typ2 naming as a string.
        /// </summary>
        public static string _ve2025VkUStIdPruef_BelegSperre
        {
            get
            {
                return GetKeyString(2025);
            }
        }
        /// <summary>
        /// Typ1 is key 2026, and Typ2 is key 2027 just below.
        /// </summary>
        public static bool _ve2026VkUStIdPruef_Typ1
        {
            get
            {
                return GetKeyBool(2026);
            }
        }
        public static bool _ve2027VkUStIdPruef_Typ2
        {
            get
            {
                return GetKeyBool(2027);
            }
        }
        /// <summary>
        /// Bool read of key 2028.
        /// </summary>
        public static bool _ve2028VkLieferdatumWerktage
        {
            get
            {
                return GetKeyBool(2028);
            }
        }
        /// <summary>
        /// Bool read of key 2029.
        /// </summary>
        public static bool _ve2029SuchFenstGrupPreisKalk
        {
            get
            {
                return GetKeyBool(2029);
            }
        }
        /// <summary>
        /// Read as a string despite a name that reads like a switch. Compare its content as text.
        /// </summary>
        public static string _ve2030EkReinMitbezugskosten
        {
            get
            {
                return GetKeyString(2030);
            }
        }
        /// <summary>
        /// Bool read of key 2031.
        /// </summary>
        public static bool _ve2031BestandshistorieMitEkRein
        {
            get
            {
                return GetKeyBool(2031);
            }
        }
        /// <summary>
        /// Bool read of key 2032.
        /// </summary>
        public static bool _ve2032VkAuflMitNachfolger
        {
            get
            {
                return GetKeyBool(2032);
            }
        }
        /// <summary>
        /// Key 2033 is an int, so more than two modes can be stored.
        /// </summary>
        public static int _ve2033DokumenteInDBSpeichern
        {
            get
            {
                return GetKeyInt(2033);
            }
        }
        /// <summary>
        /// String read of key 2034.
        /// </summary>
        public static string _ve2034PackenArtikelhinzufuegen
        {
            get
            {
                return GetKeyString(2034);
            }
        }
        /// <summary>
        /// Bool read of key 2035.
        /// </summary>
        public static bool _ve2035SernZwangWerkstattTB
        {
            get
            {
                return GetKeyBool(2035);
            }
        }
        /// <summary>
        /// String read of key 2036.
        /// </summary>
        public static string _ve2036DokKatBelegPdf
        {
            get
            {
                return GetKeyString(2036);
            }
        }
        /// <summary>
        /// Bool read of key 2037.
        /// </summary>
        public static bool _ve2037VkMischRCAutomatischTeilen
        {
            get
            {
                return GetKeyBool(2037);
            }
        }
        /// <summary>
        /// Key 2038 is an int despite its name, and the full number is returned.
        /// </summary>
        public static int _ve2038WeMoMitVorbestelltSammeln
        {
            get
            {
                return GetKeyInt(2038);
            }
        }
        /// <summary>
        /// Int read of key 2039, with no range check.
        /// </summary>
        public static int _ve2039PerformanceInfoSpeichern
        {
            get
            {
                return GetKeyInt(2039);
            }
        }
        /// <summary>
        /// Keys 2040 to 2043 are four strings sharing the Dswtyp ending. Key 2048 uses a related
        /// ArtKat name but has no Dswtyp ending.
        /// </summary>
        public static string _ve2040ProduktionslagerDswtyp
        {
            get
            {
                return GetKeyString(2040);
            }
        }
        public static string _ve2041ArtKatFuerProduktVeredelDswtyp
        {
            get
            {
                return GetKeyString(2041);
            }
        }
        public static string _ve2042KzManuelUmbuchEinbauDswtyp
        {
            get
            {
                return GetKeyString(2042);
            }
        }
        public static string _ve2043KzManuelUmbuchAusbauDswtyp
        {
            get
            {
                return GetKeyString(2043);
            }
        }
        /// <summary>
        /// Keys 2044 and 2045 continue the NichtKopieren pattern of keys 1977 and 1978.
        /// </summary>
        public static bool _ve2044GarantieNichtKopieren
        {
            get
            {
                return GetKeyBool(2044);
            }
        }
        public static bool _ve2045UrsprungslandNichtKopieren
        {
            get
            {
                return GetKeyBool(2045);
            }
        }
        /// <summary>
        /// Keys 2046 and 2047 are two independent bools.
        /// </summary>
        public static bool _ve2046BelegimportWvorBeiKundenBea
        {
            get
            {
                return GetKeyBool(2046);
            }
        }
        public static bool _ve2047BelegBeaAusKunden
        {
            get
            {
                return GetKeyBool(2047);
            }
        }
        /// <summary>
        /// String read of key 2048, the counterpart of 2041 by name.
        /// </summary>
        public static string _ve2048ArtKatFuerProduktVeredelGebrauchte
        {
            get
            {
                return GetKeyString(2048);
            }
        }
        /// <summary>
        /// Bool read of key 2049. It stands apart from the AutoBsStorn run that starts at 2050.
        /// </summary>
        public static bool _ve2049VkBestellungenStornieren
        {
            get
            {
                return GetKeyBool(2049);
            }
        }
        /// <summary>
        /// Keys 2050 to 2055 form the AutoBsStorn group: a bool at 2050, an int at 2051 and strings
        /// at 2052 to 2055. Key 2107, far below, adds one more string to the same prefix.
        /// </summary>
        public static bool _ve2050AutoBsStorn_Aktiviert
        {
            get
            {
                return GetKeyBool(2050);
            }
        }
        /// <summary>
        /// Day count as an int. Zero and negative values pass through unchecked.
        /// </summary>
        public static int _ve2051AutoBsStorn_Tage
        {
            get
            {
                return GetKeyInt(2051);
            }
        }
        /// <summary>
        /// Keys 2052 to 2054 hold ZB, Versandart and SammelPrio in the same order as the filters at
        /// 2002 to 2004, but they are separate keys.
        /// </summary>
        public static string _ve2052AutoBsStorn_ZB
        {
            get
            {
                return GetKeyString(2052);
            }
        }
        public static string _ve2053AutoBsStorn_Versandart
        {
            get
            {
                return GetKeyString(2053);
            }
        }
        public static string _ve2054AutoBsStorn_SammelPrio
        {
            get
            {
                return GetKeyString(2054);
            }
        }
        public static string _ve2055AutoBsStorn_Kennzeichen
        {
            get
            {
                return GetKeyString(2055);
            }
        }
        /// <summary>
        /// Bool read of key 2056.
        /// </summary>
        public static bool _ve2056EKGleicheIntBelegnrUnzulaessig
        {
            get
            {
                return GetKeyBool(2056);
            }
        }
        /// <summary>
        /// One of the four DateTime settings (2057, 2086, 2087 and 2204), all read through
        /// GetKeyDateTime. This is why the file imports System.
        /// </summary>
        public static DateTime _ve2057EKBelastungAusVkGsAbDatum
        {
            get
            {
                return GetKeyDateTime(2057);
            }
        }
        /// <summary>
        /// Returned as a single string, so any list splitting is the caller's job.
        /// </summary>
        public static string _ve2058VKTauschInWaLagerListe
        {
            get
            {
                return GetKeyString(2058);
            }
        }
        /// <summary>
        /// Keys 2059 to 2062 form a quartet of ints in Inland and Ausland pairs. VK WA uses 2059
        /// and 2060, and EK RS uses 2061 and 2062. The domestic key is always the lower one of each
        /// pair.
        /// </summary>
        public static int _ve2059VKWaVersandartInland
        {
            get
            {
                return GetKeyInt(2059);
            }
        }
        public static int _ve2060VKWaVersandartAusland
        {
            get
            {
                return GetKeyInt(2060);
            }
        }
        public static int _ve2061EKRsVersandartInland
        {
            get
            {
                return GetKeyInt(2061);
            }
        }
        public static int _ve2062EKRsVersandartAusland
        {
            get
            {
                return GetKeyInt(2062);
            }
        }
        /// <summary>
        /// Bool read of key 2063.
        /// </summary>
        public static bool _ve2063VkRabatteOberkategorie
        {
            get
            {
                return GetKeyBool(2063);
            }
        }
        /// <summary>
        /// Bool read of key 2064.
        /// </summary>
        public static bool _ve2064VkMinPreisgrenzeBeruecksichtigen
        {
            get
            {
                return GetKeyBool(2064);
            }
        }
        /// <summary>
        /// Keys 2065 to 2068 hold the K, B, P and A variants of Angebot bezeichnung, and the Z
        /// variant is at 1990.
        /// </summary>
        public static string _ve2065AngebotKbezeichnung
        {
            get
            {
                return GetKeyString(2065);
            }
        }
        public static string _ve2066AngebotBbezeichnung
        {
            get
            {
                return GetKeyString(2066);
            }
        }
        public static string _ve2067AngebotPbezeichnung
        {
            get
            {
                return GetKeyString(2067);
            }
        }
        public static string _ve2068AngebotAbezeichnung
        {
            get
            {
                return GetKeyString(2068);
            }
        }
        /// <summary>
        /// A string despite its Typ2 stem, unlike the bool at key 2027.
        /// </summary>
        public static string _ve2069VkUStIdPruef_Typ2_nurFirmenname
        {
            get
            {
                return GetKeyString(2069);
            }
        }
        /// <summary>
        /// A string read with no address-format check here.
        /// </summary>
        public static string _ve2070VkMahnEmailAdresseFest
        {
            get
            {
                return GetKeyString(2070);
            }
        }
        /// <summary>
        /// Bool read of key 2071.
        /// </summary>
        public static bool _ve2071VkUstMOSSVerfahren
        {
            get
            {
                return GetKeyBool(2071);
            }
        }
        /// <summary>
        /// Bool read of key 2072.
        /// </summary>
        public static bool _ve2072VkDruckOptionenNichtFuerWrg
        {
            get
            {
                return GetKeyBool(2072);
            }
        }
        /// <summary>
        /// Keys 2073 to 2082 hold VorlageKunden6 to VorlageKunden15, so VorlageKunden n uses key
        /// 2067+n. For example, VorlageKunden10 gives 2077. All ten are ints.
        /// </summary>
        public static int _ve2073VorlageKunden6
        {
            get
            {
                return GetKeyInt(2073);
            }
        }
        public static int _ve2074VorlageKunden7
        {
            get
            {
                return GetKeyInt(2074);
            }
        }
        public static int _ve2075VorlageKunden8
        {
            get
            {
                return GetKeyInt(2075);
            }
        }
        public static int _ve2076VorlageKunden9
        {
            get
            {
                return GetKeyInt(2076);
            }
        }
        public static int _ve2077VorlageKunden10
        {
            get
            {
                return GetKeyInt(2077);
            }
        }
        public static int _ve2078VorlageKunden11
        {
            get
            {
                return GetKeyInt(2078);
            }
        }
        public static int _ve2079VorlageKunden12
        {
            get
            {
                return GetKeyInt(2079);
            }
        }
        public static int _ve2080VorlageKunden13
        {
            get
            {
                return GetKeyInt(2080);
            }
        }
        public static int _ve2081VorlageKunden14
        {
            get
            {
                return GetKeyInt(2081);
            }
        }
        public static int _ve2082VorlageKunden15
        {
            get
            {
                return GetKeyInt(2082);
            }
        }
        /// <summary>
        /// Keys 2083 to 2087 share the vfDFB prefix: three strings followed by two DateTime values.
        /// </summary>
        public static string _ve2083vfDFBObligo
        {
            get
            {
                return GetKeyString(2083);
            }
        }
        public static string _ve2084vfDFBPfad
        {
            get
            {
                return GetKeyString(2084);
            }
        }
        public static string _ve2085vfDFBEmail
        {
            get
            {
                return GetKeyString(2085);
            }
        }
        /// <summary>
        /// Keys 2086 and 2087 are named Von and Bis but are read separately. Nothing here checks
        /// that 2086 falls on or before 2087, so callers that treat them as a range must compare
        /// them themselves.
        /// </summary>
        public static DateTime _ve2086vfDFBLDatVon
        {
            get
            {
                return GetKeyDateTime(2086);
            }
        }
        public static DateTime _ve2087vfDFBLDAtBis
        {
            get
            {
                return GetKeyDateTime(2087);
            }
        }
        /// <summary>
        /// Bool read of key 2088.
        /// </summary>
        public static bool _ve2088AdrSperrDSGVOentschluessen
        {
            get
            {
                return GetKeyBool(2088);
            }
        }
        /// <summary>
        /// Bool read of key 2089.
        /// </summary>
        public static bool _ve2089ZbAendernVersandkostenNichtAendern
        {
            get
            {
                return GetKeyBool(2089);
            }
        }
        /// <summary>
        /// String read of key 2090.
        /// </summary>
        public static string _ve2090WaStatusTauschAutomatisch
        {
            get
            {
                return GetKeyString(2090);
            }
        }
        /// <summary>
        /// Int read of key 2091. The integer is returned unchanged.
        /// </summary>
        public static int _ve2091EkWeZuschlagModel
        {
            get
            {
                return GetKeyInt(2091);
            }
        }
        public static string _ve2092VkDruckOhneErwBen
        {
            get
            {
                return GetKeyString(2092);
            }
        }
        /// <summary>
        /// Key 2093 holds the header-level ZUGFeRD constants string. The position-level string is
        /// the separate key 2164.
        /// </summary>
        public static string _ve2093VkZUGFeRDKonstanten
        {
            get
            {
                return GetKeyString(2093);
            }
        }
        /// <summary>
        /// Bool read of key 2094.
        /// </summary>
        public static bool _ve2094AlleMandantenParamVersSchnittstellen
        {
            get
            {
                return GetKeyBool(2094);
            }
        }
        /// <summary>
        /// Keys 2095 and 2096 are VK and EK string settings of the same kind. Keys 2099 and 2100
        /// form a second VK and EK pair.
        /// </summary>
        public static string _ve2095VkBelegPdfExport
        {
            get
            {
                return GetKeyString(2095);
            }
        }
        public static string _ve2096EkBelegPdfExport
        {
            get
            {
                return GetKeyString(2096);
            }
        }
        /// <summary>
        /// Int read of key 2097.
        /// </summary>
        public static int _ve2097WmZusGruppeUmbuchen
        {
            get
            {
                return GetKeyInt(2097);
            }
        }
        /// <summary>
        /// Bool read of key 2098.
        /// </summary>
        public static bool _ve2098VkPosMitSnLoeschen
        {
            get
            {
                return GetKeyBool(2098);
            }
        }
        public static string _ve2099VkPdfAblegen
        {
            get
            {
                return GetKeyString(2099);
            }
        }
        public static string _ve2100EkPdfAblegen
        {
            get
            {
                return GetKeyString(2100);
            }
        }
        /// <summary>
        /// Keys 2101 to 2103 form a string trio sharing one prefix: a Lager value and two paths.
        /// </summary>
        public static string _ve2101NeukirchLager
        {
            get
            {
                return GetKeyString(2101);
            }
        }
        public static string _ve2102NeukirchExportPfad
        {
            get
            {
                return GetKeyString(2102);
            }
        }
        public static string _ve2103NeukirchImportPfad
        {
            get
            {
                return GetKeyString(2103);
            }
        }
        /// <summary>
        /// Keys 2104 and 2105 are two independent bools.
        /// </summary>
        public static bool _ve2104BundesstaatAnzeigen
        {
            get
            {
                return GetKeyBool(2104);
            }
        }
        public static bool _ve2105UmsatzsteuerSalesTax
        {
            get
            {
                return GetKeyBool(2105);
            }
        }
        /// <summary>
        /// Bool read of key 2106.
        /// </summary>
        public static bool _ve2106SuchenArtikelEolImmerAnzeigen
        {
            get
            {
                return GetKeyBool(2106);
            }
        }
        /// <summary>
        /// Extends the AutoBsStorn group that began at key 2050.
        /// </summary>
        public static string _ve2107AutoBsStorn_MehrereBedingungen
        {
            get
            {
                return GetKeyString(2107);
            }
        }
        /// <summary>
        /// Keys 2108 to 2111 are four bools, each read independently.
        /// </summary>
        public static bool _ve2108VerkaufPosKeineNegativeBetraege
        {
            get
            {
                return GetKeyBool(2108);
            }
        }
        public static bool _ve2109VerkaufWerkstattAohneRNichtZulassen
        {
            get
            {
                return GetKeyBool(2109);
            }
        }
        public static bool _ve2110EinkaufBSnurZugeordLieferanten
        {
            get
            {
                return GetKeyBool(2110);
            }
        }
        public static bool _ve2111EinkaufWeBsEkPreisMitBelegrabatt
        {
            get
            {
                return GetKeyBool(2111);
            }
        }
        /// <summary>
        /// An int under the DotNetForms stem, while key 2018 is a string. Do not treat one as a
        /// mirror of the other.
        /// </summary>
        public static int _ve2112DotNetFormsAktiv
        {
            get
            {
                return GetKeyInt(2112);
            }
        }
        /// <summary>
        /// A count read as an int, so a 0 or negative value reaches the caller unchanged.
        /// </summary>
        public static int _ve2113VkGelangenBestDruckenAnzahl
        {
            get
            {
                return GetKeyInt(2113);
            }
        }
        /// <summary>
        /// String read of key 2114.
        /// </summary>
        public static string _ve2114FesteEmailAdresseTerminAenderung
        {
            get
            {
                return GetKeyString(2114);
            }
        }
        /// <summary>
        /// String read of key 2115.
        /// </summary>
        public static string _ve2115DHLInternetMarke
        {
            get
            {
                return GetKeyString(2115);
            }
        }
        /// <summary>
        /// Key 2116 and key 2122 back two properties whose names differ only in the numeral. They
        /// read different keys, so they can hold different values.
        /// </summary>
        public static string _ve2116DHLExpress
        {
            get
            {
                return GetKeyString(2116);
            }
        }
        /// <summary>
        /// Int read of key 2117.
        /// </summary>
        public static int _ve2117WELagerDirektlieferungen
        {
            get
            {
                return GetKeyInt(2117);
            }
        }
        /// <summary>
        /// Bool read of key 2118.
        /// </summary>
        public static bool _ve2118VEKasseUeberNetzwerk
        {
            get
            {
                return GetKeyBool(2118);
            }
        }
        /// <summary>
        /// String read of key 2119.
        /// </summary>
        public static string _ve2119SuchArtBestelltMitTerminart
        {
            get
            {
                return GetKeyString(2119);
            }
        }
        /// <summary>
        /// String read of key 2120.
        /// </summary>
        public static string _ve2120EmailPdfDateiNameEinkauf
        {
            get
            {
                return GetKeyString(2120);
            }
        }
        /// <summary>
        /// Bool read of key 2121.
        /// </summary>
        public static bool _ve2121LSSofortAlsRgSpeichern
        {
            get
            {
                return GetKeyBool(2121);
            }
        }
        /// <summary>
        /// Reads key 2122, not 2116, despite the shared name stem.
        /// </summary>
        public static string _ve2122DHLExpress
        {
            get
            {
                return GetKeyString(2122);
            }
        }
        /// <summary>
        /// Bool read of key 2123.
        /// </summary>
        public static bool _ve2123MediaSaturnLsNichtDrucken
        {
            get
            {
                return GetKeyBool(2123);
            }
        }
        /// <summary>
        /// Bool read of key 2124.
        /// </summary>
        public static bool _ve2124LimitberechMitSammAufAndLS
        {
            get
            {
                return GetKeyBool(2124);
            }
        }
        /// <summary>
        /// Keys 2125 to 2129 hold Ftp1 to Ftp5 ZusatzFelder, so Ftp n uses key 2124+n. For example,
        /// Ftp3 gives 2127. These keys parallel the Lager keys at 1954 to 1956, 1998 and 1999.
        /// </summary>
        public static string _ve2125Ftp1ZusatzFelder
        {
            get
            {
                return GetKeyString(2125);
            }
        }
        public static string _ve2126Ftp2ZusatzFelder
        {
            get
            {
                return GetKeyString(2126);
            }
        }
        public static string _ve2127Ftp3ZusatzFelder
        {
            get
            {
                return GetKeyString(2127);
            }
        }
        public static string _ve2128Ftp4ZusatzFelder
        {
            get
            {
                return GetKeyString(2128);
            }
        }
        public static string _ve2129Ftp5ZusatzFelder
        {
            get
            {
                return GetKeyString(2129);
            }
        }
        /// <summary>
        /// Bool read of key 2130.
        /// </summary>
        public static bool _ve2130EkKundenEkPreisAutomatisch
        {
            get
            {
                return GetKeyBool(2130);
            }
        }
        /// <summary>
        /// The digits inside this name are not a settings key. The property itself reads key 2131.
        /// </summary>
        public static bool _ve2131EinkaufMeldung1647umgehen
        {
            get
            {
                return GetKeyBool(2131);
            }
        }
        /// <summary>
        /// Key 2132 is an int, and key 2133 next to it is a string with the same Begleitschein
        /// stem.
        /// </summary>
        public static int _ve2132BegleitscheinPreise
        {
            get
            {
                return GetKeyInt(2132);
            }
        }
        public static string _ve2133BegleitscheinText
        {
            get
            {
                return GetKeyString(2133);
            }
        }
        /// <summary>
        /// String read of key 2134.
        /// </summary>
        public static string _ve2134AutomatikEkBsFuerArtikelMarkKz
        {
            get
            {
                return GetKeyString(2134);
            }
        }
        /// <summary>
        /// Bool read of key 2135.
        /// </summary>
        public static bool _ve2135DSGVOOhneProtListe
        {
            get
            {
                return GetKeyBool(2135);
            }
        }
        /// <summary>
        /// String read of key 2136.
        /// </summary>
        public static string _ve2136VkStapelSaDruckenStatusSetzen
        {
            get
            {
                return GetKeyString(2136);
            }
        }
        /// <summary>
        /// Int read of key 2137, with no range check.
        /// </summary>
        public static int _ve2137VkDruckerFehlerAuswahl
        {
            get
            {
                return GetKeyInt(2137);
            }
        }
        /// <summary>
        /// Keys 2138 to 2142 are five consecutive bools.
        /// </summary>
        public static bool _ve2138VkDummyInRgNurOhneBedarf
        {
            get
            {
                return GetKeyBool(2138);
            }
        }
        public static bool _ve2139VkStapelOriginalKeinDruckBeiBelegExport
        {
            get
            {
                return GetKeyBool(2139);
            }
        }
        public static bool _ve2140VkReihenGeschUStIdAusVaPruefen
        {
            get
            {
                return GetKeyBool(2140);
            }
        }
        public static bool _ve2141VkAutomatikVorbestellenVorkasseNurOffen
        {
            get
            {
                return GetKeyBool(2141);
            }
        }
        public static bool _ve2142VkNichtAktiveFelderNichtAnzeigen
        {
            get
            {
                return GetKeyBool(2142);
            }
        }
        /// <summary>
        /// String read of key 2143.
        /// </summary>
        public static string _ve2143SammelauftragAusWA_NeuStatus
        {
            get
            {
                return GetKeyString(2143);
            }
        }
        /// <summary>
        /// Int read of key 2144.
        /// </summary>
        public static int _ve2144SammelauftragPrioNachkommissionieren
        {
            get
            {
                return GetKeyInt(2144);
            }
        }
        /// <summary>
        /// Keys 2145 to 2152 share one prefix. The first two are ints, so their Aktiv and Sandbox
        /// states are numbers, not bools. The six after them are strings.
        /// </summary>
        public static int _ve2145DHLRetourenaktiv
        {
            get
            {
                return GetKeyInt(2145);
            }
        }
        public static int _ve2146DHLRetourenSandbox
        {
            get
            {
                return GetKeyInt(2146);
            }
        }
        public static string _ve2147DHLRetourenBenutzername
        {
            get
            {
                return GetKeyString(2147);
            }
        }
        public static string _ve2148DHLRetourenKennwort
        {
            get
            {
                return GetKeyString(2148);
            }
        }
        public static string _ve2149DHLRetourenAbrNummerInland
        {
            get
            {
                return GetKeyString(2149);
            }
        }
        /// <summary>
        /// Keys 2150 and 2151 are numbered A and B. They are two independent strings with no link
        /// between them in this code.
        /// </summary>
        public static string _ve2150DHLRetourenAbrNummerInternationalA
        {
            get
            {
                return GetKeyString(2150);
            }
        }
        public static string _ve2151DHLRetourenAbrNummerInternationalB
        {
            get
            {
                return GetKeyString(2151);
            }
        }
        public static string _ve2152DHLRetourenDokumentenkategorie
        {
            get
            {
                return GetKeyString(2152);
            }
        }
        /// <summary>
        /// Bool read of key 2153.
        /// </summary>
        public static bool _ve2153EkWeRsSonderlagerEkPreisAusHauptlager
        {
            get
            {
                return GetKeyBool(2153);
            }
        }
        /// <summary>
        /// Keys 2154 and 2155 are a VK and EK pair of independent bools.
        /// </summary>
        public static bool _ve2154VkPosGarantiePflicht
        {
            get
            {
                return GetKeyBool(2154);
            }
        }
        public static bool _ve2155EkPosGarantiePflicht
        {
            get
            {
                return GetKeyBool(2155);
            }
        }
        /// <summary>
        /// Keys 2156 and 2157 pair a Const string with an Edit int. Keys 2158 and 2159 pair a Const
        /// string with a Desc string.
        /// </summary>
        public static string _ve2156DHLTermsofTradeConst
        {
            get
            {
                return GetKeyString(2156);
            }
        }
        public static int _ve2157DHLTermsofTradeEdit
        {
            get
            {
                return GetKeyInt(2157);
            }
        }
        public static string _ve2158DHLExporttypConst
        {
            get
            {
                return GetKeyString(2158);
            }
        }
        public static string _ve2159DHLExporttypDesc
        {
            get
            {
                return GetKeyString(2159);
            }
        }
        /// <summary>
        /// The formula is returned as raw text, and no parsing or evaluation happens in this
        /// getter.
        /// </summary>
        public static string _ve2160VkMautFormel
        {
            get
            {
                return GetKeyString(2160);
            }
        }
        /// <summary>
        /// Bool read of key 2161.
        /// </summary>
        public static bool _ve2161VkStapelNurSaDrucken
        {
            get
            {
                return GetKeyBool(2161);
            }
        }
        /// <summary>
        /// Key 2162 is an int count. The same name prefix returns at key 2163 as a string and at
        /// key 2211 as an int.
        /// </summary>
        public static int _ve2162KlinkhammerMultiorderpickingAnzahl
        {
            get
            {
                return GetKeyInt(2162);
            }
        }
        public static string _ve2163KlinkhammerMultiorderpickingKennzeichen
        {
            get
            {
                return GetKeyString(2163);
            }
        }
        /// <summary>
        /// Position-level counterpart of key 2093.
        /// </summary>
        public static string _ve2164VkZUGFeRDKonstantenPos
        {
            get
            {
                return GetKeyString(2164);
            }
        }
        /// <summary>
        /// Int read of key 2165.
        /// </summary>
        public static int _ve2165LVSVollstMengenEigenschaftsUebergreifend
        {
            get
            {
                return GetKeyInt(2165);
            }
        }
        /// <summary>
        /// Keys 2166 and 2167 are two independent bools.
        /// </summary>
        public static bool _ve2166VkVerkaeuferPflicht
        {
            get
            {
                return GetKeyBool(2166);
            }
        }
        public static bool _ve2167EkWeOhneKdRefWiedervorlage
        {
            get
            {
                return GetKeyBool(2167);
            }
        }
        /// <summary>
        /// Key 2168 is an int despite its Aktiv name, and key 2169 is a string.
        /// </summary>
        public static int _ve2168DHLLeitcodierungAktiv
        {
            get
            {
                return GetKeyInt(2168);
            }
        }
        public static string _ve2169DHLSenderreferenznummer
        {
            get
            {
                return GetKeyString(2169);
            }
        }
        /// <summary>
        /// Keys 2170 and 2171 share the meLo prefix: an int, then a string. Key 2212 uses a
        /// meLo-like prefix with a different case.
        /// </summary>
        public static int _ve2170meLoFehlerHandling
        {
            get
            {
                return GetKeyInt(2170);
            }
        }
        public static string _ve2171meLoBelegsperre
        {
            get
            {
                return GetKeyString(2171);
            }
        }
        /// <summary>
        /// A day count as an int, with zero and negatives passed through.
        /// </summary>
        public static int _ve2172VkGsAusWerkstattTagePruefen
        {
            get
            {
                return GetKeyInt(2172);
            }
        }
        /// <summary>
        /// Keys 2173 and 2174 are two independent bools.
        /// </summary>
        public static bool _ve2173EkWeHinweisAusBsAnzeigen
        {
            get
            {
                return GetKeyBool(2173);
            }
        }
        public static bool _ve2174EkBSMischEkStatt0
        {
            get
            {
                return GetKeyBool(2174);
            }
        }
        /// <summary>
        /// Keys 2175 to 2189 hold FreiFeldBestl2p_1 to FreiFeldBestl2p_15, so field n uses key
        /// 2174+n. For example, field 7 gives 2181. All fifteen are strings.
        /// </summary>
        public static string _ve2175FreiFeldBestl2p_1
        {
            get
            {
                return GetKeyString(2175);
            }
        }
        public static string _ve2176FreiFeldBestl2p_2
        {
            get
            {
                return GetKeyString(2176);
            }
        }
        public static string _ve2177FreiFeldBestl2p_3
        {
            get
            {
                return GetKeyString(2177);
            }
        }
        public static string _ve2178FreiFeldBestl2p_4
        {
            get
            {
                return GetKeyString(2178);
            }
        }
        public static string _ve2179FreiFeldBestl2p_5
        {
            get
            {
                return GetKeyString(2179);
            }
        }
        public static string _ve2180FreiFeldBestl2p_6
        {
            get
            {
                return GetKeyString(2180);
            }
        }
        public static string _ve2181FreiFeldBestl2p_7
        {
            get
            {
                return GetKeyString(2181);
            }
        }
        public static string _ve2182FreiFeldBestl2p_8
        {
            get
            {
                return GetKeyString(2182);
            }
        }
        public static string _ve2183FreiFeldBestl2p_9
        {
            get
            {
                return GetKeyString(2183);
            }
        }
        public static string _ve2184FreiFeldBestl2p_10
        {
            get
            {
                return GetKeyString(2184);
            }
        }
        public static string _ve2185FreiFeldBestl2p_11
        {
            get
            {
                return GetKeyString(2185);
            }
        }
        public static string _ve2186FreiFeldBestl2p_12
        {
            get
            {
                return GetKeyString(2186);
            }
        }
        public static string _ve2187FreiFeldBestl2p_13
        {
            get
            {
                return GetKeyString(2187);
            }
        }
        public static string _ve2188FreiFeldBestl2p_14
        {
            get
            {
                return GetKeyString(2188);
            }
        }
        public static string _ve2189FreiFeldBestl2p_15
        {
            get
            {
                return GetKeyString(2189);
            }
        }
        /// <summary>
        /// Keys 2190 to 2194 share the _FeldFrei_ name and each still performs a real GetKeyString
        /// read of its own key.
        /// </summary>
        public static string _ve2190_FeldFrei_______________
        {
            get
            {
                return GetKeyString(2190);
            }
        }
        public static string _ve2191_FeldFrei_______________
        {
            get
            {
                return GetKeyString(2191);
            }
        }
        public static string _ve2192_FeldFrei_______________
        {
            get
            {
                return GetKeyString(2192);
            }
        }
        public static string _ve2193_FeldFrei_______________
        {
            get
            {
                return GetKeyString(2193);
            }
        }
        public static string _ve2194_FeldFrei_______________
        {
            get
            {
                return GetKeyString(2194);
            }
        }
        /// <summary>
        /// Keys 2195 to 2198 share one prefix with the types bool, string, int and string. Key
        /// 2208, much later, adds a fifth member as an int, so the group is not contiguous.
        /// </summary>
        public static bool _ve2195SALoqateAdressPruef
        {
            get
            {
                return GetKeyBool(2195);
            }
        }
        public static string _ve2196SALoqateAdressPruef_BelegSperre
        {
            get
            {
                return GetKeyString(2196);
            }
        }
        public static int _ve2197SALoqateAdressPruef_AnzahlMonat
        {
            get
            {
                return GetKeyInt(2197);
            }
        }
        public static string _ve2198SALoqateAdressPruef_APIKEY
        {
            get
            {
                return GetKeyString(2198);
            }
        }
        /// <summary>
        /// Read as an int, so this property cannot express a fractional amount.
        /// </summary>
        public static int _ve2199GutscheincodeMaxBetrag
        {
            get
            {
                return GetKeyInt(2199);
            }
        }
        /// <summary>
        /// The timeout comes back as a bare int with no unit attached in this code.
        /// </summary>
        public static int _ve2200PayPalTimeOut
        {
            get
            {
                return GetKeyInt(2200);
            }
        }
        /// <summary>
        /// Int read of key 2201.
        /// </summary>
        public static int _ve2201PaypalFeldTransCode
        {
            get
            {
                return GetKeyInt(2201);
            }
        }
        /// <summary>
        /// Int read of key 2202.
        /// </summary>
        public static int _ve2202DHLMasseinheit
        {
            get
            {
                return GetKeyInt(2202);
            }
        }
        /// <summary>
        /// Int read of key 2203.
        /// </summary>
        public static int _ve2203LVSKommissionierung
        {
            get
            {
                return GetKeyInt(2203);
            }
        }
        /// <summary>
        /// The last of the four DateTime settings in this file, read through GetKeyDateTime.
        /// </summary>
        public static DateTime _ve2204TseAktiviertDatum
        {
            get
            {
                return GetKeyDateTime(2204);
            }
        }
        /// <summary>
        /// A month count as an int, returned without a range check.
        /// </summary>
        public static int _ve2205BedarfMonateReichweitenermittlung
        {
            get
            {
                return GetKeyInt(2205);
            }
        }
        /// <summary>
        /// Keys 2206 and 2207 continue the BenFel family of bools.
        /// </summary>
        public static bool _ve2206BenFelArtikelBestAktiv
        {
            get
            {
                return GetKeyBool(2206);
            }
        }
        public static bool _ve2207BenFelArtikelZubAktiv
        {
            get
            {
                return GetKeyBool(2207);
            }
        }
        /// <summary>
        /// An int member of the group that started at key 2195.
        /// </summary>
        public static int _ve2208SALoqateAdressPruef_matchscore
        {
            get
            {
                return GetKeyInt(2208);
            }
        }
        /// <summary>
        /// String read of key 2209.
        /// </summary>
        public static string _ve2209DHLFreight
        {
            get
            {
                return GetKeyString(2209);
            }
        }
        /// <summary>
        /// Int read of key 2210.
        /// </summary>
        public static int _ve2210DssammAbschliessenMitStatusF
        {
            get
            {
                return GetKeyInt(2210);
            }
        }
        /// <summary>
        /// An int that shares its name prefix with keys 2162 and 2163.
        /// </summary>
        public static int _ve2211KlinkhammerMultiorderMindestzahlVersand
        {
            get
            {
                return GetKeyInt(2211);
            }
        }
        /// <summary>
        /// String read of key 2212.
        /// </summary>
        public static string _ve2212meloKuehneUndNagel
        {
            get
            {
                return GetKeyString(2212);
            }
        }
        /// <summary>
        /// String read of key 2213.
        /// </summary>
        public static string _ve2213VkExtLagerBestandAnzeigen
        {
            get
            {
                return GetKeyString(2213);
            }
        }
        /// <summary>
        /// Bool read of key 2214.
        /// </summary>
        public static bool _ve2214VkProzRabatteSummieren
        {
            get
            {
                return GetKeyBool(2214);
            }
        }
        /// <summary>
        /// Keys 2215 to 2223 are nine strings with the LogLager prefix, each read independently.
        /// </summary>
        public static string _ve2215LogLagerOrtVGuts
        {
            get
            {
                return GetKeyString(2215);
            }
        }
        public static string _ve2216LogLagerOrtWeLTK
        {
            get
            {
                return GetKeyString(2216);
            }
        }
        public static string _ve2217LogLagerOrtLiefS
        {
            get
            {
                return GetKeyString(2217);
            }
        }
        public static string _ve2218LogLagerOrtSamm
        {
            get
            {
                return GetKeyString(2218);
            }
        }
        public static string _ve2219LogLagerOrtMinus
        {
            get
            {
                return GetKeyString(2219);
            }
        }
        public static string _ve2220LogLagerOrtERueck
        {
            get
            {
                return GetKeyString(2220);
            }
        }
        /// <summary>
        /// Key 2221 lacks the Ort segment of its neighbours but lies inside the same 2215 to 2223
        /// run.
        /// </summary>
        public static string _ve2221LogLagerWerkstatt
        {
            get
            {
                return GetKeyString(2221);
            }
        }
        public static string _ve2222LogLagerOrtWeMo
        {
            get
            {
                return GetKeyString(2222);
            }
        }
        /// <summary>
        /// Key 2223 is the highest key read in this file. A new setting after it would take 2224 if
        /// the numbering pattern is kept.
        /// </summary>
        public static string _ve2223LogLagerOrtUmWeLa
        {
            get
            {
                return GetKeyString(2223);
            }
        }
    }
}
