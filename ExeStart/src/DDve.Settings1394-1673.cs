/*
 * Exposes a run of numbered settings as static read-only properties of DDve. Each getter forwards
 * a fixed integer key to one of three lookup helpers, chosen by the property's type: GetKeyString
 * for text, GetKeyBool for switches and GetKeyInt for whole numbers. No property keeps a field or
 * cache of its own, so every read calls the helper again and gets whatever it returns at that
 * moment. The keys run from 1394 through 1673 in ascending order, one property per key, and each
 * name starts with _ve followed by the key it passes. Nothing needs to be called first; reading a
 * property is enough.
 */
namespace ExeStart
{

    //      ABKÜRZUNG: VE

    /// <summary>
    /// Datendefinitionen der Einstellungsvariablen
    /// </summary>
    public partial class DDve
    {
        /// <summary>
        /// Text setting under key 1394. The string is whatever GetKeyString yields for that key; no
        /// trimming, defaulting or validation is done here. Because the property is static, callers
        /// read it as DDve._ve1394AnsprechFrFeld2Bez without an instance.
        /// </summary>
        public static string _ve1394AnsprechFrFeld2Bez
        {
            // Only a get accessor is declared, here and in every property below, so any attempt to
            // assign to one of them does not compile.
            get
            {
                // The literal passed here is the only link between the property and its stored
                // key. The number inside the name is never read by code, so changing one without
                // the other silently points the property at a different setting.
                return GetKeyString(1394);
            }
        }
        /// <summary>
        /// Switch under key 1395. The bool comes straight from GetKeyBool, so GetKeyBool, not this
        /// getter, decides how an absent or unreadable entry maps to true or false.
        /// </summary>
        public static bool _ve1395VKPreisListenPflichtPosHinweis
        {
            get
            {
                return GetKeyBool(1395);
            }
        }
        /// <summary>
        /// Shares the suffix PflichtPosHinweis with _ve1395VKPreisListenPflichtPosHinweis, but the
        /// two keys are read independently, so one can be true while the other is false.
        /// </summary>
        public static bool _ve1396VKDummyPflichtPosHinweis
        {
            get
            {
                return GetKeyBool(1396);
            }
        }
        public static bool _ve1397SuchenArtikelBenErwBenZusammen
        {
            get
            {
                // The helpers are called without a class name from a static getter, so they
                // resolve to static members visible inside DDve, and they take the key as their
                // only argument.
                return GetKeyBool(1397);
            }
        }
        public static bool _ve1398VkProjektPflicht
        {
            get
            {
                return GetKeyBool(1398);
            }
        }
        public static bool _ve1399EkWeMitKdBelegOhneMischEk
        {
            get
            {
                return GetKeyBool(1399);
            }
        }
        public static bool _ve1400SuchenImmerNachAlleWoerter
        {
            get
            {
                return GetKeyBool(1400);
            }
        }
        public static bool _ve1401DTAUebScheckSkonto
        {
            get
            {
                return GetKeyBool(1401);
            }
        }
        public static bool _ve1402VkBestellungKeineArchivArtikel
        {
            get
            {
                return GetKeyBool(1402);
            }
        }
        public static bool _ve1403TagesVKausUmsatzErrechnen
        {
            get
            {
                return GetKeyBool(1403);
            }
        }
        public static bool _ve1404OnlineInfoTechdataDesadvLesen
        {
            get
            {
                return GetKeyBool(1404);
            }
        }
        public static bool _ve1405OnlineInfoTechdataInvoicLesen
        {
            get
            {
                return GetKeyBool(1405);
            }
        }
        /// <summary>
        /// First whole-number setting in this run. GetKeyInt returns an int, so a fractional value
        /// cannot pass through this property unchanged. No range check is made here, so zero and
        /// negative values reach callers as they are.
        /// </summary>
        public static int _ve1406Anz_Tage_Terminvorschlag_RueckGS
        {
            get
            {
                return GetKeyInt(1406);
            }
        }
        /// <summary>
        /// The value is fetched anew on each access, so a loop that tests this property on every
        /// pass calls GetKeyInt(1407) each time. Copy it to a local first if one consistent value
        /// is needed for the whole loop.
        /// </summary>
        public static int _ve1407SqlProtAufbewahrenTage
        {
            get
            {
                return GetKeyInt(1407);
            }
        }
        public static int _ve1408BestandAuktionen
        {
            get
            {
                return GetKeyInt(1408);
            }
        }
        public static bool _ve1409AbInBsKopierenAktBea
        {
            get
            {
                return GetKeyBool(1409);
            }
        }
        public static bool _ve1410EkWeRsMitPreisenDrucken
        {
            get
            {
                return GetKeyBool(1410);
            }
        }
        /// <summary>
        /// Keys 1411, 1412 and 1414 share the stem ElRechAllelio, but each is a separate lookup.
        /// Nothing here ties them together, so a caller that needs all three performs three reads
        /// and must check each result on its own.
        /// </summary>
        public static string _ve1411ElRechAllelioUser
        {
            get
            {
                return GetKeyString(1411);
            }
        }
        public static string _ve1412ElRechAllelioPassword
        {
            get
            {
                return GetKeyString(1412);
            }
        }
        /// <summary>
        /// Key 1413 sits between 1412 and 1414 of the ElRechAllelio run, so settings that share a
        /// stem cannot be found by assuming consecutive key numbers.
        /// </summary>
        public static bool _ve1413VKAngKopierenUrBelegUebernehmen
        {
            get
            {
                return GetKeyBool(1413);
            }
        }
        public static string _ve1414ElRechAllelioRgAblegenIn
        {
            get
            {
                return GetKeyString(1414);
            }
        }
        public static bool _ve1415SammellagerortPruefen
        {
            get
            {
                return GetKeyBool(1415);
            }
        }
        /// <summary>
        /// Read as int. In arithmetic with other ints the result stays an integer and division
        /// truncates, for example 7 / 2 gives 3, so callers that need a fractional result must
        /// convert the value first.
        /// </summary>
        public static int _ve1416EkWeAufschlagProz
        {
            get
            {
                return GetKeyInt(1416);
            }
        }
        public static bool _ve1417VkInEkMitAufschlagAnzeigen
        {
            get
            {
                return GetKeyBool(1417);
            }
        }
        public static bool _ve1418WareneingangErfassenEANCode
        {
            get
            {
                return GetKeyBool(1418);
            }
        }
        public static bool _ve1419WareneingangErfassenVorbestellte
        {
            get
            {
                return GetKeyBool(1419);
            }
        }
        public static bool _ve1420EKinVkLiefTermineAendernAlle
        {
            get
            {
                return GetKeyBool(1420);
            }
        }
        public static bool _ve1421WAetikettSofortDruckenFrage
        {
            get
            {
                return GetKeyBool(1421);
            }
        }
        public static string _ve1422EtikettScriptDatei
        {
            get
            {
                return GetKeyString(1422);
            }
        }
        public static string _ve1423EtkettenTypScriptBez
        {
            get
            {
                return GetKeyString(1423);
            }
        }
        /// <summary>
        /// Two strings with the stem KonsolBestand. The getter returns the raw result of
        /// GetKeyString, so any inner structure of the text, single value or list, is for the
        /// callers to interpret.
        /// </summary>
        public static string _ve1424KonsolBestandBestandarten
        {
            get
            {
                return GetKeyString(1424);
            }
        }
        public static string _ve1425KonsolBestandLaeger
        {
            get
            {
                return GetKeyString(1425);
            }
        }
        public static bool _ve1426OPlisteFinance
        {
            get
            {
                return GetKeyBool(1426);
            }
        }
        public static bool _ve1427EKMandUmbuchAufschlagProArtikel
        {
            get
            {
                return GetKeyBool(1427);
            }
        }
        /// <summary>
        /// Keys 1428 and 1429 share the Synaxon stem but differ in the rest of the name, and each
        /// string is read without any check of its format.
        /// </summary>
        public static string _ve1428SynaxonFTPEingangOrder
        {
            get
            {
                return GetKeyString(1428);
            }
        }
        public static string _ve1429SynaxonHttpAusgangBelege
        {
            get
            {
                return GetKeyString(1429);
            }
        }
        public static bool _ve1430BenutzDefinFeldNichtKopieren
        {
            get
            {
                return GetKeyBool(1430);
            }
        }
        /// <summary>
        /// The switch at 1431 and the string at 1432 share the stem dssammPollingDaten, but reading
        /// the path does not consult the switch. Callers decide whether 1432 matters only when 1431
        /// is true.
        /// </summary>
        public static bool _ve1431dssammPollingDatenHeidler
        {
            get
            {
                return GetKeyBool(1431);
            }
        }
        public static string _ve1432dssammPollingDatenPfadHeidler
        {
            get
            {
                return GetKeyString(1432);
            }
        }
        public static string _ve1433HeidlerPraefixDateiname
        {
            get
            {
                return GetKeyString(1433);
            }
        }
        /// <summary>
        /// Returned as a string, not a char, so a caller splitting on this value has to handle text
        /// of any length, including an empty one.
        /// </summary>
        public static string _ve1434HeidlerTrennzeichen
        {
            get
            {
                return GetKeyString(1434);
            }
        }
        /// <summary>
        /// Keys 1435 to 1438 share the prefix GE but mix types: 1435 and 1438 go through GetKeyInt,
        /// while 1436 and 1437 go through GetKeyString. Changing a property's type means switching
        /// to the matching helper, because returning the wrong helper's result does not compile.
        /// </summary>
        public static int _ve1435GEnKdnr
        {
            get
            {
                return GetKeyInt(1435);
            }
        }
        public static string _ve1436GERG
        {
            get
            {
                return GetKeyString(1436);
            }
        }
        public static string _ve1437GEOP
        {
            get
            {
                return GetKeyString(1437);
            }
        }
        public static int _ve1438GEEinr
        {
            get
            {
                return GetKeyInt(1438);
            }
        }
        /// <summary>
        /// The digits 1704 inside this name are only part of the identifier. The key actually read
        /// is 1439, as passed below.
        /// </summary>
        public static bool _ve1439SNRMeldung1704Unterdruecken
        {
            get
            {
                return GetKeyBool(1439);
            }
        }
        public static int _ve1440SortierungUmlagerung
        {
            get
            {
                return GetKeyInt(1440);
            }
        }
        /// <summary>
        /// Keys 1441 and 1442 share the stem dssammVersandhinweis and are both read as int, so each
        /// can hold more than two states and neither is a plain on/off flag.
        /// </summary>
        public static int _ve1441dssammVersandhinweisSammeln
        {
            get
            {
                return GetKeyInt(1441);
            }
        }
        public static int _ve1442dssammVersandhinweisPacken
        {
            get
            {
                return GetKeyInt(1442);
            }
        }
        public static bool _ve1443RohBelegInklVersandkosten
        {
            get
            {
                return GetKeyBool(1443);
            }
        }
        public static bool _ve1444dssammFertigeKomponentenPacken
        {
            get
            {
                return GetKeyBool(1444);
            }
        }
        /// <summary>
        /// Spelled ementionAbweichVKPreisHinweis with a lower-case m, unlike the eMention names at
        /// 1450 to 1452. C# identifiers are case-sensitive, so callers must use each spelling
        /// exactly as declared.
        /// </summary>
        public static bool _ve1445ementionAbweichVKPreisHinweis
        {
            get
            {
                return GetKeyBool(1445);
            }
        }
        public static bool _ve1446VerkaufKundenBezAbsRabatte
        {
            get
            {
                return GetKeyBool(1446);
            }
        }
        /// <summary>
        /// Key 1447 is a string and key 1448 is a bool, although both carry the KasTS stem, so they
        /// go through different helpers.
        /// </summary>
        public static string _ve1447KasTSSchnellListe
        {
            get
            {
                return GetKeyString(1447);
            }
        }
        public static bool _ve1448KasTSBildAnzeigen
        {
            get
            {
                return GetKeyBool(1448);
            }
        }
        public static string _ve1449NichtAnfangswertKd
        {
            get
            {
                return GetKeyString(1449);
            }
        }
        public static string _ve1450eMentionEMailMitFehler
        {
            get
            {
                return GetKeyString(1450);
            }
        }
        public static string _ve1451eMentionImportFtp2Path
        {
            get
            {
                return GetKeyString(1451);
            }
        }
        public static string _ve1452eMentionImportFtp3Path
        {
            get
            {
                return GetKeyString(1452);
            }
        }
        public static int _ve1453WELagerEingabeEingangsdaten
        {
            get
            {
                return GetKeyInt(1453);
            }
        }
        /// <summary>
        /// Directory strings under 1454 and 1455 have counterparts at 1552 and 1553 under the
        /// ElSecryptVerzeichnisXML stem. All four are independent keys, and nothing here prevents
        /// two of them from holding the same folder.
        /// </summary>
        public static string _ve1454ElRgSecryptVerzeichnisPdfNeu
        {
            get
            {
                return GetKeyString(1454);
            }
        }
        public static string _ve1455ElRgSecryptVerzeichnisPdfSign
        {
            get
            {
                return GetKeyString(1455);
            }
        }
        public static string _ve1456ITScopeArtFeldUebernehmen
        {
            get
            {
                return GetKeyString(1456);
            }
        }
        public static bool _ve1457EinkaufEinBelegEtikettDrucken
        {
            get
            {
                return GetKeyBool(1457);
            }
        }
        /// <summary>
        /// Link, user and password at 1458 to 1460 are read separately from the switch at 1461.
        /// These getters return them whatever that switch holds.
        /// </summary>
        public static string _ve1458OnlineInfoCOPLink
        {
            get
            {
                return GetKeyString(1458);
            }
        }
        public static string _ve1459OnlineInfoCOPBenutzer
        {
            get
            {
                return GetKeyString(1459);
            }
        }
        public static string _ve1460OnlineInfoCOPPasswort
        {
            get
            {
                return GetKeyString(1460);
            }
        }
        public static bool _ve1461OnlineInfoCOPAktiv
        {
            get
            {
                return GetKeyBool(1461);
            }
        }
        public static bool _ve1462ITScopeEmpfohlVkPreisUebernehmen
        {
            get
            {
                return GetKeyBool(1462);
            }
        }
        /// <summary>
        /// Same form as _ve1489CopArtikelIdnrVorlage: both are int settings, read through separate
        /// keys 1463 and 1489, so configuring one has no effect on the other.
        /// </summary>
        public static int _ve1463ITScopeArtikelIdnrVorlage
        {
            get
            {
                return GetKeyInt(1463);
            }
        }
        public static bool _ve1464DssammKeineBelegPruefung
        {
            get
            {
                return GetKeyBool(1464);
            }
        }
        /// <summary>
        /// Read as int rather than bool, so it can carry more than two states. Code that only tests
        /// zero against non-zero would merge all the other values into one case.
        /// </summary>
        public static int _ve1465DssammRechnungWaEtDrucken
        {
            get
            {
                return GetKeyInt(1465);
            }
        }
        public static int _ve1466VerkaufRgDatumZurueckTage
        {
            get
            {
                return GetKeyInt(1466);
            }
        }
        public static int _ve1467dssammSortierungKoLi
        {
            get
            {
                return GetKeyInt(1467);
            }
        }
        public static bool _ve1468dssammBeleginfoKoLiDrucken
        {
            get
            {
                return GetKeyBool(1468);
            }
        }
        /// <summary>
        /// The Ingram strings at 1469, 1470 and 1471 are separate lookups. Any combining of them
        /// happens in callers and gets no format check from these getters.
        /// </summary>
        public static string _ve1469IngramHttpAusgangOrder
        {
            get
            {
                return GetKeyString(1469);
            }
        }
        public static string _ve1470IngramHttpGetFileList
        {
            get
            {
                return GetKeyString(1470);
            }
        }
        public static string _ve1471IngramHttpDeleteFile
        {
            get
            {
                return GetKeyString(1471);
            }
        }
        public static bool _ve1472FremdlagerortUmbuchungen
        {
            get
            {
                return GetKeyBool(1472);
            }
        }
        public static int _ve1473dssammAnzahlArtikelKommListe
        {
            get
            {
                return GetKeyInt(1473);
            }
        }
        public static bool _ve1474StArNurLaegerMitBestand
        {
            get
            {
                return GetKeyBool(1474);
            }
        }
        public static bool _ve1475VerkaufKundAendPreisAktual
        {
            get
            {
                return GetKeyBool(1475);
            }
        }
        public static bool _ve1476VerkaufGeraeteAusRGspeichern
        {
            get
            {
                return GetKeyBool(1476);
            }
        }
        /// <summary>
        /// The CopBelege settings mix a string at 1477, a bool at 1478, a string at 1479 and a bool
        /// at 1480. Each declared type must stay matched to the helper its getter calls.
        /// </summary>
        public static string _ve1477CopBelegeLink
        {
            get
            {
                return GetKeyString(1477);
            }
        }
        public static bool _ve1478CopBelegeTestLink
        {
            get
            {
                return GetKeyBool(1478);
            }
        }
        public static string _ve1479CopBelegeZertifikat
        {
            get
            {
                return GetKeyString(1479);
            }
        }
        public static bool _ve1480CopBelegeAktiv
        {
            get
            {
                return GetKeyBool(1480);
            }
        }
        /// <summary>
        /// Transportweg and Format at 1481 and 1482 are ints, while Adresse and Dateiname at 1483
        /// and 1484 are strings. Any mapping from the int values to concrete choices lives with the
        /// callers, not here.
        /// </summary>
        public static int _ve1481VkRgExportTransportweg
        {
            get
            {
                return GetKeyInt(1481);
            }
        }
        public static int _ve1482VkRgExportFormat
        {
            get
            {
                return GetKeyInt(1482);
            }
        }
        public static string _ve1483VkRgExportAdresse
        {
            get
            {
                return GetKeyString(1483);
            }
        }
        public static string _ve1484VkRgExportDateiname
        {
            get
            {
                return GetKeyString(1484);
            }
        }
        public static bool _ve1485ITScopeHttpGetStattServerHttp
        {
            get
            {
                return GetKeyBool(1485);
            }
        }
        /// <summary>
        /// Keys 1486 and 1487 share the stem Star and the ending NichtKopieren. They are two
        /// separate bool lookups, so either can be set without the other.
        /// </summary>
        public static bool _ve1486StarLieferantenNichtKopieren
        {
            get
            {
                return GetKeyBool(1486);
            }
        }
        public static bool _ve1487StarPreiseNichtKopieren
        {
            get
            {
                return GetKeyBool(1487);
            }
        }
        public static bool _ve1488KeinStornoKasRgNachAbschluss
        {
            get
            {
                return GetKeyBool(1488);
            }
        }
        public static int _ve1489CopArtikelIdnrVorlage
        {
            get
            {
                return GetKeyInt(1489);
            }
        }
        /// <summary>
        /// The trailing 2 belongs to the identifier only. The key read is 1490, and no property in
        /// this run pairs with it under the same stem.
        /// </summary>
        public static string _ve1490OnlineInfoItScopeHauptLief2
        {
            get
            {
                return GetKeyString(1490);
            }
        }
        public static int _ve1491EkOnlineCopZubehoerAnlegen
        {
            get
            {
                return GetKeyInt(1491);
            }
        }
        /// <summary>
        /// From 1492 through 1533 every key is exposed as a bool named _ve followed by the key and
        /// Undefiniert. Keys 1569 and 1575 follow the same pattern further on. Each getter still
        /// calls GetKeyBool with its own key, so reading one performs a real lookup like any other
        /// property.
        /// </summary>
        public static bool _ve1492Undefiniert
        {
            get
            {
                return GetKeyBool(1492);
            }
        }
        public static bool _ve1493Undefiniert
        {
            get
            {
                return GetKeyBool(1493);
            }
        }
        public static bool _ve1494Undefiniert
        {
            get
            {
                return GetKeyBool(1494);
            }
        }
        public static bool _ve1495Undefiniert
        {
            get
            {
                return GetKeyBool(1495);
            }
        }
        public static bool _ve1496Undefiniert
        {
            get
            {
                return GetKeyBool(1496);
            }
        }
        public static bool _ve1497Undefiniert
        {
            get
            {
                return GetKeyBool(1497);
            }
        }
        public static bool _ve1498Undefiniert
        {
            get
            {
                return GetKeyBool(1498);
            }
        }
        public static bool _ve1499Undefiniert
        {
            get
            {
                return GetKeyBool(1499);
            }
        }
        public static bool _ve1500Undefiniert
        {
            get
            {
                return GetKeyBool(1500);
            }
        }
        public static bool _ve1501Undefiniert
        {
            get
            {
                return GetKeyBool(1501);
            }
        }
        public static bool _ve1502Undefiniert
        {
            get
            {
                return GetKeyBool(1502);
            }
        }
        public static bool _ve1503Undefiniert
        {
            get
            {
                return GetKeyBool(1503);
            }
        }
        public static bool _ve1504Undefiniert
        {
            get
            {
                return GetKeyBool(1504);
            }
        }
        public static bool _ve1505Undefiniert
        {
            get
            {
                return GetKeyBool(1505);
            }
        }
        public static bool _ve1506Undefiniert
        {
            get
            {
                return GetKeyBool(1506);
            }
        }
        public static bool _ve1507Undefiniert
        {
            get
            {
                return GetKeyBool(1507);
            }
        }
        public static bool _ve1508Undefiniert
        {
            get
            {
                return GetKeyBool(1508);
            }
        }
        public static bool _ve1509Undefiniert
        {
            get
            {
                return GetKeyBool(1509);
            }
        }
        public static bool _ve1510Undefiniert
        {
            get
            {
                return GetKeyBool(1510);
            }
        }
        public static bool _ve1511Undefiniert
        {
            get
            {
                return GetKeyBool(1511);
            }
        }
        public static bool _ve1512Undefiniert
        {
            get
            {
                return GetKeyBool(1512);
            }
        }
        /// <summary>
        /// Within the Undefiniert run, the key is recovered from the name by dropping the _ve
        /// prefix and the Undefiniert suffix, for example _ve1513Undefiniert reads key 1513.
        /// </summary>
        public static bool _ve1513Undefiniert
        {
            get
            {
                return GetKeyBool(1513);
            }
        }
        public static bool _ve1514Undefiniert
        {
            get
            {
                return GetKeyBool(1514);
            }
        }
        public static bool _ve1515Undefiniert
        {
            get
            {
                return GetKeyBool(1515);
            }
        }
        public static bool _ve1516Undefiniert
        {
            get
            {
                return GetKeyBool(1516);
            }
        }
        public static bool _ve1517Undefiniert
        {
            get
            {
                return GetKeyBool(1517);
            }
        }
        public static bool _ve1518Undefiniert
        {
            get
            {
                return GetKeyBool(1518);
            }
        }
        public static bool _ve1519Undefiniert
        {
            get
            {
                return GetKeyBool(1519);
            }
        }
        public static bool _ve1520Undefiniert
        {
            get
            {
                return GetKeyBool(1520);
            }
        }
        public static bool _ve1521Undefiniert
        {
            get
            {
                return GetKeyBool(1521);
            }
        }
        public static bool _ve1522Undefiniert
        {
            get
            {
                return GetKeyBool(1522);
            }
        }
        public static bool _ve1523Undefiniert
        {
            get
            {
                return GetKeyBool(1523);
            }
        }
        public static bool _ve1524Undefiniert
        {
            get
            {
                return GetKeyBool(1524);
            }
        }
        public static bool _ve1525Undefiniert
        {
            get
            {
                return GetKeyBool(1525);
            }
        }
        public static bool _ve1526Undefiniert
        {
            get
            {
                return GetKeyBool(1526);
            }
        }
        public static bool _ve1527Undefiniert
        {
            get
            {
                return GetKeyBool(1527);
            }
        }
        public static bool _ve1528Undefiniert
        {
            get
            {
                return GetKeyBool(1528);
            }
        }
        public static bool _ve1529Undefiniert
        {
            get
            {
                return GetKeyBool(1529);
            }
        }
        public static bool _ve1530Undefiniert
        {
            get
            {
                return GetKeyBool(1530);
            }
        }
        public static bool _ve1531Undefiniert
        {
            get
            {
                return GetKeyBool(1531);
            }
        }
        public static bool _ve1532Undefiniert
        {
            get
            {
                return GetKeyBool(1532);
            }
        }
        /// <summary>
        /// Last of the consecutive Undefiniert keys. If a key here is given another type, the
        /// declared type and the helper must change together, and any rename alters the public name
        /// every caller compiles against.
        /// </summary>
        public static bool _ve1533Undefiniert
        {
            get
            {
                return GetKeyBool(1533);
            }
        }
        /// <summary>
        /// Three parallel switches for Kategorie1 to Kategorie3 at keys 1534 to 1536. The category
        /// number equals the key minus 1533, so for example Kategorie2 reads key 1535.
        /// </summary>
        public static bool _ve1534AelKategorie1Numerisch
        {
            get
            {
                return GetKeyBool(1534);
            }
        }
        public static bool _ve1535AelKategorie2Numerisch
        {
            get
            {
                return GetKeyBool(1535);
            }
        }
        public static bool _ve1536AelKategorie3Numerisch
        {
            get
            {
                return GetKeyBool(1536);
            }
        }
        /// <summary>
        /// KD at 1537 and AR at 1538 are two string settings with the same EigenschaftenFelder
        /// stem, each returned without parsing.
        /// </summary>
        public static string _ve1537EigenschaftenFelderKD
        {
            get
            {
                return GetKeyString(1537);
            }
        }
        public static string _ve1538EigenschaftenFelderAR
        {
            get
            {
                return GetKeyString(1538);
            }
        }
        public static bool _ve1539LogfileAutomatischSenden
        {
            get
            {
                return GetKeyBool(1539);
            }
        }
        public static bool _ve1540WELagerLieferscheinEingabe
        {
            get
            {
                return GetKeyBool(1540);
            }
        }
        /// <summary>
        /// Among the WELager settings, this one at 1541 is an int, while 1540 is a bool. Further
        /// WELager keys appear at 1453, 1590, 1608, 1642, 1645 and 1646, scattered rather than
        /// grouped.
        /// </summary>
        public static int _ve1541WELagerMengeEtiketten
        {
            get
            {
                return GetKeyInt(1541);
            }
        }
        public static bool _ve1542EasylogNNBetragAufteilen
        {
            get
            {
                return GetKeyBool(1542);
            }
        }
        public static bool _ve1543FilialeAusRechnerName
        {
            get
            {
                return GetKeyBool(1543);
            }
        }
        /// <summary>
        /// An int sits between the bools at 1543 and 1545, so neighbouring keys do not share a type
        /// and each must be read with its own helper.
        /// </summary>
        public static int _ve1544LetzteBeMarkieren
        {
            get
            {
                return GetKeyInt(1544);
            }
        }
        public static bool _ve1545LagerAusFiliale
        {
            get
            {
                return GetKeyBool(1545);
            }
        }
        /// <summary>
        /// Vk at 1546 and Ek at 1547 form a pair of string settings. Callers of one are not
        /// affected by the value of the other.
        /// </summary>
        public static string _ve1546VkArtikelFelderAnzeigen
        {
            get
            {
                return GetKeyString(1546);
            }
        }
        public static string _ve1547EkArtikelFelderAnzeigen
        {
            get
            {
                return GetKeyString(1547);
            }
        }
        public static bool _ve1548VkZusatzWaehrungInfoDrucken
        {
            get
            {
                return GetKeyBool(1548);
            }
        }
        /// <summary>
        /// The dssammKommListe keys mix types: 1549 and 1551 are bools and 1550 is a string, all
        /// read separately.
        /// </summary>
        public static bool _ve1549dssammKommListeAbbruch
        {
            get
            {
                return GetKeyBool(1549);
            }
        }
        public static string _ve1550dssammKommListeXLS
        {
            get
            {
                return GetKeyString(1550);
            }
        }
        public static bool _ve1551dssammKommListeHinweisPosition
        {
            get
            {
                return GetKeyBool(1551);
            }
        }
        public static string _ve1552ElSecryptVerzeichnisXMLNeu
        {
            get
            {
                return GetKeyString(1552);
            }
        }
        public static string _ve1553ElSecryptVerzeichnisXMLSign
        {
            get
            {
                return GetKeyString(1553);
            }
        }
        public static string _ve1554TransportLager
        {
            get
            {
                return GetKeyString(1554);
            }
        }
        /// <summary>
        /// Read as an int, so the value is a whole number, and no bound is applied by the getter.
        /// </summary>
        public static int _ve1555Betrag0EkPreisMax
        {
            get
            {
                return GetKeyInt(1555);
            }
        }
        /// <summary>
        /// Keys 1556 and 1557 share the Serform stem and are both bool switches, read with separate
        /// keys.
        /// </summary>
        public static bool _ve1556SerformCursorSNR
        {
            get
            {
                return GetKeyBool(1556);
            }
        }
        public static bool _ve1557SerformFortlaufendReset
        {
            get
            {
                return GetKeyBool(1557);
            }
        }
        public static bool _ve1558VerfuegbNurBestaetigteTermine
        {
            get
            {
                return GetKeyBool(1558);
            }
        }
        public static bool _ve1559VkEkPreis2Eingabe
        {
            get
            {
                return GetKeyBool(1559);
            }
        }
        /// <summary>
        /// The Gema switches at 1560 and 1561 have a third relative,
        /// _ve1673VkGemaOnlineBelegeKeinAbschlag, at the end of this run. All three are independent
        /// bool lookups.
        /// </summary>
        public static bool _ve1560VkGemabefrGemaInklInlandKeinAbschlag
        {
            get
            {
                return GetKeyBool(1560);
            }
        }
        public static bool _ve1561VkGemaVkPreisFixNichtAendern
        {
            get
            {
                return GetKeyBool(1561);
            }
        }
        /// <summary>
        /// Logistik strings at 1562 and 1563 are separate from the bool
        /// _ve1622LogistikdatenBeiUmlagerung, which shares part of the stem but not the type.
        /// </summary>
        public static string _ve1562LogistikZuLager
        {
            get
            {
                return GetKeyString(1562);
            }
        }
        public static string _ve1563LogistikWELager
        {
            get
            {
                return GetKeyString(1563);
            }
        }
        public static bool _ve1564AusgleichDiffIgnorieren
        {
            get
            {
                return GetKeyBool(1564);
            }
        }
        /// <summary>
        /// The two Bedarfsliste switches at 1565 and 1566 are each read with their own key, so
        /// either can be true on its own.
        /// </summary>
        public static bool _ve1565BedarfslisteDetailBestand
        {
            get
            {
                return GetKeyBool(1565);
            }
        }
        public static bool _ve1566BedarfslisteSofortigeAnforderung
        {
            get
            {
                return GetKeyBool(1566);
            }
        }
        /// <summary>
        /// Keys 1567 and 1568 share the stem dssammWeMo and are both bools.
        /// _ve1654WemofertigeGruppenumbuchen uses a differently cased stem and is read as int.
        /// </summary>
        public static bool _ve1567dssammWeMoKomponentenZentrale
        {
            get
            {
                return GetKeyBool(1567);
            }
        }
        public static bool _ve1568dssammWeMoReserviertePos
        {
            get
            {
                return GetKeyBool(1568);
            }
        }
        public static bool _ve1569Undefiniert
        {
            get
            {
                return GetKeyBool(1569);
            }
        }
        /// <summary>
        /// Typ1 to Typ5 map to keys 1570 to 1574, so Typ n reads key 1569 plus n, for example Typ4
        /// reads key 1573.
        /// </summary>
        public static string _ve1570PreisschilderTyp1Bez
        {
            get
            {
                return GetKeyString(1570);
            }
        }
        public static string _ve1571PreisschilderTyp2Bez
        {
            get
            {
                return GetKeyString(1571);
            }
        }
        public static string _ve1572PreisschilderTyp3Bez
        {
            get
            {
                return GetKeyString(1572);
            }
        }
        public static string _ve1573PreisschilderTyp4Bez
        {
            get
            {
                return GetKeyString(1573);
            }
        }
        public static string _ve1574PreisschilderTyp5Bez
        {
            get
            {
                return GetKeyString(1574);
            }
        }
        public static bool _ve1575Undefiniert
        {
            get
            {
                return GetKeyBool(1575);
            }
        }
        public static bool _ve1576DokZumHerstNichtAnzeigen
        {
            get
            {
                return GetKeyBool(1576);
            }
        }
        public static bool _ve1577ManBestMischEKAktualisieren
        {
            get
            {
                return GetKeyBool(1577);
            }
        }
        public static bool _ve1578KompMengeMinusMitEkPreis
        {
            get
            {
                return GetKeyBool(1578);
            }
        }
        public static bool _ve1579EkBsLagervertAnfordSpeichern
        {
            get
            {
                return GetKeyBool(1579);
            }
        }
        public static bool _ve1580VkBsBestand2Umbuchen
        {
            get
            {
                return GetKeyBool(1580);
            }
        }
        /// <summary>
        /// Read as a string, even though the other Easylog setting,
        /// _ve1542EasylogNNBetragAufteilen, is a bool. The two names share a stem but not a helper.
        /// </summary>
        public static string _ve1581EasylogTeilnahmeRegionalpaketAT
        {
            get
            {
                return GetKeyString(1581);
            }
        }
        public static bool _ve1582BestandUmbuchenNurFilialLager
        {
            get
            {
                return GetKeyBool(1582);
            }
        }
        /// <summary>
        /// Typ6 to Typ10 continue the numbering at keys 1583 to 1587, so Typ n reads key 1577 plus
        /// n, for example Typ8 reads 1585. The stem is spelled Etketten, as in
        /// _ve1423EtkettenTypScriptBez, and callers must use that spelling.
        /// </summary>
        public static string _ve1583EtkettenTyp6Bez
        {
            get
            {
                return GetKeyString(1583);
            }
        }
        public static string _ve1584EtkettenTyp7Bez
        {
            get
            {
                return GetKeyString(1584);
            }
        }
        public static string _ve1585EtkettenTyp8Bez
        {
            get
            {
                return GetKeyString(1585);
            }
        }
        public static string _ve1586EtkettenTyp9Bez
        {
            get
            {
                return GetKeyString(1586);
            }
        }
        public static string _ve1587EtkettenTyp10Bez
        {
            get
            {
                return GetKeyString(1587);
            }
        }
        public static bool _ve1588SammPackEinkaufLSdrucken
        {
            get
            {
                return GetKeyBool(1588);
            }
        }
        public static string _ve1589PfadExeUpload
        {
            get
            {
                return GetKeyString(1589);
            }
        }
        public static bool _ve1590WelagerSNRFehlerUebergehen
        {
            get
            {
                return GetKeyBool(1590);
            }
        }
        /// <summary>
        /// Dssamm here starts with a capital D, while many related names use dssamm. Both spellings
        /// exist side by side and are not interchangeable in code.
        /// </summary>
        public static bool _ve1591DssammAutoRuecksendung
        {
            get
            {
                return GetKeyBool(1591);
            }
        }
        public static bool _ve1592DssammRuecksendungDatumNeu
        {
            get
            {
                return GetKeyBool(1592);
            }
        }
        public static bool _ve1593Bedarf1Minimum
        {
            get
            {
                return GetKeyBool(1593);
            }
        }
        public static bool _ve1594VKBestellungRcFixieren
        {
            get
            {
                return GetKeyBool(1594);
            }
        }
        public static bool _ve1595VKDrittlandAbholungMitUst
        {
            get
            {
                return GetKeyBool(1595);
            }
        }
        public static bool _ve1596EKVKLagerorteZuordnen
        {
            get
            {
                return GetKeyBool(1596);
            }
        }
        public static string _ve1597AutoLagerFilter
        {
            get
            {
                return GetKeyString(1597);
            }
        }
        /// <summary>
        /// The five Doppelpruef counts are keyed out of field order: Name2 is 1598, Strasse 1599,
        /// Name1 1600, Name3 1601 and PLZ 1602. A caller walking the keys in order must not assume
        /// Name1 comes first.
        /// </summary>
        public static int _ve1598DoppelpruefName2AnzahlZeich
        {
            get
            {
                return GetKeyInt(1598);
            }
        }
        public static int _ve1599DoppelpruefStrasseAnzahlZeich
        {
            get
            {
                return GetKeyInt(1599);
            }
        }
        public static int _ve1600DoppelpruefName1AnzahlZeich
        {
            get
            {
                return GetKeyInt(1600);
            }
        }
        public static int _ve1601DoppelpruefName3AnzahlZeich
        {
            get
            {
                return GetKeyInt(1601);
            }
        }
        public static int _ve1602DoppelpruefPLZAnzahlZeich
        {
            get
            {
                return GetKeyInt(1602);
            }
        }
        /// <summary>
        /// The underscore inside this name is part of the identifier and must be kept. The key is
        /// 1603.
        /// </summary>
        public static bool _ve1603KassDiff_istSoll
        {
            get
            {
                return GetKeyBool(1603);
            }
        }
        public static bool _ve1604ArtikelDoppelPruefungEAN
        {
            get
            {
                return GetKeyBool(1604);
            }
        }
        public static int _ve1605ZeVorkasseEmailBearbeiter
        {
            get
            {
                return GetKeyInt(1605);
            }
        }
        public static bool _ve1606AmazonASINNichtKopieren
        {
            get
            {
                return GetKeyBool(1606);
            }
        }
        public static bool _ve1607RabattOhnePreisgrenze
        {
            get
            {
                return GetKeyBool(1607);
            }
        }
        public static bool _ve1608WELagerOhneUrbelegNichtZulassen
        {
            get
            {
                return GetKeyBool(1608);
            }
        }
        public static bool _ve1609VKSpeichernDetailAnzeigen
        {
            get
            {
                return GetKeyBool(1609);
            }
        }
        /// <summary>
        /// Spelled with an upper-case Z and A. As an int it can hold any whole number, and no limit
        /// is applied here.
        /// </summary>
        public static int _ve1610KassZAehlungDiff
        {
            get
            {
                return GetKeyInt(1610);
            }
        }
        public static bool _ve1611dssammPackPosZusammenfassen
        {
            get
            {
                return GetKeyBool(1611);
            }
        }
        public static bool _ve1612dssammPaketZwischenspeichern
        {
            get
            {
                return GetKeyBool(1612);
            }
        }
        /// <summary>
        /// Seven dswtyp keys from 1613 to 1619 alternate between types: 1613 to 1615 and 1618 are
        /// ints, while 1616, 1617 and 1619 are strings.
        /// </summary>
        public static int _ve1613dswtypEtikettentyp
        {
            get
            {
                return GetKeyInt(1613);
            }
        }
        public static int _ve1614dswtypEtikettenWarnung
        {
            get
            {
                return GetKeyInt(1614);
            }
        }
        public static int _ve1615dswtypPraefixID
        {
            get
            {
                return GetKeyInt(1615);
            }
        }
        public static string _ve1616dswtypQuellOrdnerReports
        {
            get
            {
                return GetKeyString(1616);
            }
        }
        public static string _ve1617dswtypZielOrdnerReports
        {
            get
            {
                return GetKeyString(1617);
            }
        }
        /// <summary>
        /// The getter returns the stored whole number with no unit conversion, so callers apply
        /// whatever unit they expect.
        /// </summary>
        public static int _ve1618dswtypIntervallReports
        {
            get
            {
                return GetKeyInt(1618);
            }
        }
        public static string _ve1619dswtypOrdnerLoeschprotokolle
        {
            get
            {
                return GetKeyString(1619);
            }
        }
        public static bool _ve1620VkNachLsVorfaktReduzieren
        {
            get
            {
                return GetKeyBool(1620);
            }
        }
        public static bool _ve1621EkWeRsHinweisUebernehmen
        {
            get
            {
                return GetKeyBool(1621);
            }
        }
        public static bool _ve1622LogistikdatenBeiUmlagerung
        {
            get
            {
                return GetKeyBool(1622);
            }
        }
        /// <summary>
        /// Read as an int, even though the nearby _ve1622LogistikdatenBeiUmlagerung is a bool. The
        /// shared word does not imply a shared type.
        /// </summary>
        public static int _ve1623LagerortUmlagerungslieferschein
        {
            get
            {
                return GetKeyInt(1623);
            }
        }
        public static bool _ve1624VKFrachtfreiManuellAendern
        {
            get
            {
                return GetKeyBool(1624);
            }
        }
        /// <summary>
        /// Key 1625 is an int and key 1626 is a bool, although both names end in KA. Note the
        /// lower-case start of _ve1626getrenntBearbKA when referring to it.
        /// </summary>
        public static int _ve1625KASpeichern
        {
            get
            {
                return GetKeyInt(1625);
            }
        }
        public static bool _ve1626getrenntBearbKA
        {
            get
            {
                return GetKeyBool(1626);
            }
        }
        public static bool _ve1627VerkaufWarnungVKFixZuKlein
        {
            get
            {
                return GetKeyBool(1627);
            }
        }
        /// <summary>
        /// An int setting, so values beyond two states are possible, and no check restricts them
        /// here.
        /// </summary>
        public static int _ve1628SnrAusgangGarantieUbernehmen
        {
            get
            {
                return GetKeyInt(1628);
            }
        }
        public static string _ve1629CRMLinkAufruf
        {
            get
            {
                return GetKeyString(1629);
            }
        }
        public static string _ve1630FactKlarna
        {
            get
            {
                return GetKeyString(1630);
            }
        }
        /// <summary>
        /// Read as an int rather than a bool, so callers compare it against specific numbers
        /// instead of treating it as a flag.
        /// </summary>
        public static int _ve1631MusterversandKeinePruefung
        {
            get
            {
                return GetKeyInt(1631);
            }
        }
        public static bool _ve1632HerstellerKzNumerisch
        {
            get
            {
                return GetKeyBool(1632);
            }
        }
        /// <summary>
        /// Whole-number setting read by GetKeyInt. A threshold that needs decimals cannot be
        /// expressed through this property.
        /// </summary>
        public static int _ve1633PreisWarnungAbProzentKalk
        {
            get
            {
                return GetKeyInt(1633);
            }
        }
        public static int _ve1634VPELagerorte
        {
            get
            {
                return GetKeyInt(1634);
            }
        }
        public static bool _ve1635VkBelegDruckDokumente
        {
            get
            {
                return GetKeyBool(1635);
            }
        }
        public static bool _ve1636WartRGTeilPerBerechnen
        {
            get
            {
                return GetKeyBool(1636);
            }
        }
        public static bool _ve1637VKGsWarnungOhneBankDaten
        {
            get
            {
                return GetKeyBool(1637);
            }
        }
        public static bool _ve1638VKGsSchrottBestandAktiv
        {
            get
            {
                return GetKeyBool(1638);
            }
        }
        public static string _ve1639VKRsScheinDrucken
        {
            get
            {
                return GetKeyString(1639);
            }
        }
        public static bool _ve1640WeRsMitMwst
        {
            get
            {
                return GetKeyBool(1640);
            }
        }
        public static string _ve1641BelimpNeuKundKat
        {
            get
            {
                return GetKeyString(1641);
            }
        }
        public static int _ve1642WELagerBegleitschein
        {
            get
            {
                return GetKeyInt(1642);
            }
        }
        public static bool _ve1643KDOpGsAlsGuthaben
        {
            get
            {
                return GetKeyBool(1643);
            }
        }
        public static bool _ve1644EindeutigePosID
        {
            get
            {
                return GetKeyBool(1644);
            }
        }
        /// <summary>
        /// Keys 1645 and 1646 share the stem WELagerStammdaten and are both ints, read
        /// independently.
        /// </summary>
        public static int _ve1645WELagerStammdatenGewicht
        {
            get
            {
                return GetKeyInt(1645);
            }
        }
        public static int _ve1646WELagerStammdatenMasse
        {
            get
            {
                return GetKeyInt(1646);
            }
        }
        public static bool _ve1647WartungRgKonsolidieren
        {
            get
            {
                return GetKeyBool(1647);
            }
        }
        public static string _ve1648KelvinPfadPDF
        {
            get
            {
                return GetKeyString(1648);
            }
        }
        /// <summary>
        /// The Leasing settings mix one int at 1649 with two strings at 1650 and 1651, each read by
        /// its own helper.
        /// </summary>
        public static int _ve1649LeasingGebuehr
        {
            get
            {
                return GetKeyInt(1649);
            }
        }
        public static string _ve1650LeasingAbXml
        {
            get
            {
                return GetKeyString(1650);
            }
        }
        public static string _ve1651LeasingProzXml
        {
            get
            {
                return GetKeyString(1651);
            }
        }
        public static int _ve1652MentionImpZahnlaborKdNr
        {
            get
            {
                return GetKeyInt(1652);
            }
        }
        public static int _ve1653BedarfEigenfertigung
        {
            get
            {
                return GetKeyInt(1653);
            }
        }
        public static int _ve1654WemofertigeGruppenumbuchen
        {
            get
            {
                return GetKeyInt(1654);
            }
        }
        public static bool _ve1655MahnGsMitFaell
        {
            get
            {
                return GetKeyBool(1655);
            }
        }
        /// <summary>
        /// The DSV settings span keys 1656 to 1672: a switch at 1656, an int at 1670, and strings
        /// for all the others. The sender fields at 1658 to 1665 are read one by one, so assembling
        /// them costs eight separate lookups.
        /// </summary>
        public static bool _ve1656DSVDatenSpeichern
        {
            get
            {
                return GetKeyBool(1656);
            }
        }
        /// <summary>
        /// Kept as a string, so no numeric parsing happens in this getter. A caller that needs a
        /// number must convert the value and handle failure itself.
        /// </summary>
        public static string _ve1657DSVMandantennummer
        {
            get
            {
                return GetKeyString(1657);
            }
        }
        public static string _ve1658DSVVersenderName1
        {
            get
            {
                return GetKeyString(1658);
            }
        }
        public static string _ve1659DSVVersenderName2
        {
            get
            {
                return GetKeyString(1659);
            }
        }
        public static string _ve1660DSVVersenderStrasse
        {
            get
            {
                return GetKeyString(1660);
            }
        }
        public static string _ve1661DSVVersenderLaenderkennzeichen
        {
            get
            {
                return GetKeyString(1661);
            }
        }
        public static string _ve1662DSVVersenderPLZ
        {
            get
            {
                return GetKeyString(1662);
            }
        }
        public static string _ve1663DSVVersenderOrt
        {
            get
            {
                return GetKeyString(1663);
            }
        }
        public static string _ve1664DSVVersenderKundennummer
        {
            get
            {
                return GetKeyString(1664);
            }
        }
        public static string _ve1665DSVVersenderTelefonNr
        {
            get
            {
                return GetKeyString(1665);
            }
        }
        public static string _ve1666DSVUmsatzsteuerID
        {
            get
            {
                return GetKeyString(1666);
            }
        }
        public static string _ve1667DSVEmpfangsspediteurNummer
        {
            get
            {
                return GetKeyString(1667);
            }
        }
        public static string _ve1668DSVIDSDepotNummer
        {
            get
            {
                return GetKeyString(1668);
            }
        }
        public static string _ve1669DSVGKNummer
        {
            get
            {
                return GetKeyString(1669);
            }
        }
        /// <summary>
        /// The only int in the DSV run, so unlike its string neighbours it goes through GetKeyInt.
        /// </summary>
        public static int _ve1670DSVBestellnummerAlsSendungsNr
        {
            get
            {
                return GetKeyInt(1670);
            }
        }
        /// <summary>
        /// Keys 1671 and 1672 are separate strings. A caller that builds a file location from them
        /// combines the two itself, with no check here.
        /// </summary>
        public static string _ve1671DSVPfad
        {
            get
            {
                return GetKeyString(1671);
            }
        }
        public static string _ve1672DSVPraefixDateiname
        {
            get
            {
                return GetKeyString(1672);
            }
        }
        /// <summary>
        /// Last key of this run, 1673, read as a bool. A new setting after it would take the next
        /// key and must pass that same number to its helper.
        /// </summary>
        public static bool _ve1673VkGemaOnlineBelegeKeinAbschlag
        {
            get
            {
                return GetKeyBool(1673);
            }
        }
    }
}
