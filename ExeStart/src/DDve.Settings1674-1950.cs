/*
 * Exposes settings keys 1674 through 1950 as static read-only properties of the partial class
 * DDve. Each property passes its key number to one of four typed lookups (GetKeyBool, GetKeyInt,
 * GetKeyString or GetKeyDateTime) and returns that result as it is. No property stores a value, so
 * every read goes through the lookup again and gets whatever it returns at that moment. The helper
 * a property calls fixes its type, so changing a setting's type means changing the declared type
 * and the helper call together. The using directive is needed only for DateTime, which keys 1866
 * and 1918 return.
 */
using System;

namespace ExeStart {
    public partial class DDve {
        /// <summary>
        /// Being static, these properties are read as DDve._veNNNN with no instance. Key 1674
        /// stands outside every region, as do 1681, 1687 and 1694. Regions only fold code in the
        /// editor, so where a key sits has no effect on the lookup.
        /// </summary>
        public static bool _ve1674VkAutomatikBestandVonFremdMandant => GetKeyBool(1674);
        #region #1675-#1680
        /// <summary>
        /// The number inside each property name repeats the key it passes, here 1675. If a name and
        /// its argument ever differed, the argument alone would decide which setting is read, so
        /// both must be kept in step when copying a line.
        /// </summary>
        public static int _ve1675VkAutomatikBestand_VonMandant => GetKeyInt(1675);
        /// <summary>
        /// In this group, 1675 comes back as an int while 1676 and 1677 come back as strings.
        /// Callers cannot assume one type for related keys and must check each declaration.
        /// </summary>
        public static string _ve1676VkAutomatikBestand_ZuLager => GetKeyString(1676);
        public static string _ve1677VkAutomatikBestand_VonLager => GetKeyString(1677);
        public static int _ve1678BedarfReparaturbestand => GetKeyInt(1678);
        public static int _ve1679BedarfRuecksendung => GetKeyInt(1679);
        public static bool _ve1680OPVerOhneGedruckte => GetKeyBool(1680);
        #endregion
        public static bool _ve1681KAToleranzBManuell => GetKeyBool(1681);
        #region #1682-1686
        /// <summary>
        /// GetKeyInt decides what a missing or non-numeric stored entry turns into. This property
        /// adds no default, range check or clamping, so any bound on a value such as 1682 must be
        /// enforced by the caller.
        /// </summary>
        public static int _ve1682Sollpaketanzahl => GetKeyInt(1682);
        public static bool _ve1683Undefiniert => GetKeyBool(1683);
        /// <summary>
        /// GetKeyString's result is returned unchanged, so whether an absent key yields null or
        /// some other value depends on that helper. Code using 1684 or 1685 as a path should allow
        /// for both.
        /// </summary>
        public static string _ve1684ConradFTPOutbound => GetKeyString(1684);
        public static string _ve1685ConradFTPInbound => GetKeyString(1685);
        public static bool _ve1686ITSopeKatDef => GetKeyBool(1686);
        #endregion
        public static int _ve1687WEBelegHinweis => GetKeyInt(1687);
        #region #1688-1693
        public static bool _ve1688ITSopeMerkInErwBen => GetKeyBool(1688);
        /// <summary>
        /// Keys 1674–1677, 1689, 1690, 1708 and 1841 share one name prefix but are scattered across
        /// the range. Searching by prefix, not by a number range, finds the whole group.
        /// </summary>
        public static bool _ve1689VkAutomatikDirektAutomatik => GetKeyBool(1689);
        public static int _ve1690VkAutomatikDirBelSperTage => GetKeyInt(1690);
        /// <summary>
        /// Keys 1691–1693 and 1695–1698 share a name prefix, and key 1694 with an unrelated name
        /// sits between them. A change that affects the whole group has to cover both runs.
        /// </summary>
        public static string _ve1691EancomConradAlsKdOrders => GetKeyString(1691);
        public static string _ve1692EancomConradAlsKdInvoic => GetKeyString(1692);
        public static string _ve1693EancomConradAlsKdPdfRg => GetKeyString(1693);
        #endregion
        public static int _ve1694BedarfSaisonal => GetKeyInt(1694);
        #region #1695-#1700
        public static string _ve1695EancomConradAlsKdEMail => GetKeyString(1695);
        public static string _ve1696EancomConradAlsKdEMailTxt => GetKeyString(1696);
        public static string _ve1697EancomConradAlsKdAuslandBelSperre => GetKeyString(1697);
        public static string _ve1698EancomConradAlsKdPdfRgDokKat => GetKeyString(1698);
        public static int _ve1699ItScopeMedien4InBildX => GetKeyInt(1699);
        public static string _ve1700BesltLagerdefinitionen => GetKeyString(1700);
        #endregion
        #region #1701-#1707
        /// <summary>
        /// Keys 1701, 1727, 1765, 1767, 1768, 1829 and 1923 share the BenFel prefix, and each is
        /// read through GetKeyBool, so the whole family is uniformly flags.
        /// </summary>
        public static bool _ve1701BenFelSerAktiv => GetKeyBool(1701);
        public static int _ve1702WemoSammelauftrag => GetKeyInt(1702);
        public static int _ve1703ebayAccountNummer => GetKeyInt(1703);
        public static bool _ve1704ITscopeMitPreislisten => GetKeyBool(1704);
        /// <summary>
        /// The dssamm/Dssamm keys (1705, 1706, 1793, 1810, 1816, 1833 and 1834) are spelled in two
        /// casings and mix types: 1793 is a bool, the rest are ints.
        /// </summary>
        public static int _ve1705DssammIsoUpsPolling => GetKeyInt(1705);
        public static int _ve1706DssammIsoHeidlerPolling => GetKeyInt(1706);
        public static bool _ve1707VkWeUrbelegKalkulieren => GetKeyBool(1707);
        #endregion
        #region #1708-#1725
        public static bool _ve1708VkAutomatikWA_Aufloesen => GetKeyBool(1708);
        /// <summary>
        /// Keys 1709 to 1712 form one named group, and key 1866 far later carries the same prefix
        /// but returns a DateTime. Code that needs the whole group reads both places.
        /// </summary>
        public static string _ve1709EstosServer => GetKeyString(1709);
        public static string _ve1710EstosDb => GetKeyString(1710);
        public static string _ve1711EstosUser => GetKeyString(1711);
        public static string _ve1712EstosKennwort => GetKeyString(1712);
        public static bool _ve1713DsiDhl_Aktiv => GetKeyBool(1713);
        public static string _ve1714DsiDhl_Lager => GetKeyString(1714);
        /// <summary>
        /// The 1715/1717/1718 group pairs a bool with two strings, and key 1716 sits in the middle
        /// under a different name. Inserting a key here would not shift the others, because each
        /// one passes its own number.
        /// </summary>
        public static bool _ve1715EasyFLEXPollingDaten => GetKeyBool(1715);
        /// <summary>
        /// Key 1716 is read as a string, while 1862, which has the same FREI name suffix, is read
        /// as an int. Each keeps the helper that matches its own declared type.
        /// </summary>
        public static string _ve1716FREI => GetKeyString(1716);
        public static string _ve1717EasyFLEXPollingDatenPfad => GetKeyString(1717);
        public static string _ve1718EasyFLEXPraefixDateiname => GetKeyString(1718);
        public static int _ve1719DsiDhl_SonstSpedNr => GetKeyInt(1719);
        public static bool _ve1720DummyPreislisteInAngebot => GetKeyBool(1720);
        public static int _ve1721Lagerorteigenschaften => GetKeyInt(1721);
        /// <summary>
        /// Keys 1722 to 1725 are all ints read one by one. Nothing links them here, so any rule
        /// about how they combine lives in their callers.
        /// </summary>
        public static int _ve1722SammelnVersandhinweisStammdatenKunde => GetKeyInt(1722);
        public static int _ve1723PackenVersandhinweisStammdatenKunde => GetKeyInt(1723);
        public static int _ve1724PackenPosition => GetKeyInt(1724);
        public static int _ve1725VersandhinweisStammdatenPosition => GetKeyInt(1725);
        #endregion
        #region #1726-#1750
        public static bool _ve1726ArtikEanAutomatischNichtMoeglich => GetKeyBool(1726);
        public static bool _ve1727BenFelAELLiefAktiv => GetKeyBool(1727);
        public static int _ve1728WerkstattRg_Versandart => GetKeyInt(1728);
        public static string _ve1729VkHdFelderAnzeigen => GetKeyString(1729);
        public static string _ve1730DsiDhl_LiefAvisTextKz => GetKeyString(1730);
        public static bool _ve1731VkGsEkReduktion => GetKeyBool(1731);
        public static bool _ve1732SernZwangWerkLieferschein => GetKeyBool(1732);
        public static bool _ve1733ResBestandAufVorbestelltBegrenzen => GetKeyBool(1733);
        public static bool _ve1734LagerPositionEkPreis0Zulassen => GetKeyBool(1734);
        public static bool _ve1735IceKat => GetKeyBool(1735);
        public static string _ve1736IceKatLink => GetKeyString(1736);
        public static string _ve1737IceKatBenutzer => GetKeyString(1737);
        public static string _ve1738IceKatPasswort => GetKeyString(1738);
        public static int _ve1739WerkstattRg_Ausland_Versandart => GetKeyInt(1739);
        /// <summary>
        /// Key 1740 ends in the same PdfRgDokKat suffix as 1698 but is a separate key with its own
        /// number. Reading one never yields the other's value.
        /// </summary>
        public static string _ve1740FFXMLAlsKdPdfRgDokKat => GetKeyString(1740);
        public static int _ve1741LeasingModellNr => GetKeyInt(1741);
        public static string _ve1742dswtypZielOrdnerXmlReports => GetKeyString(1742);
        public static string _ve1743dswtypZielOrdnerCOAXmlReports => GetKeyString(1743);
        public static string _ve1744VkAusfuhrBestaetigungDatei => GetKeyString(1744);
        public static int _ve1745UPSDateiformat => GetKeyInt(1745);
        public static string _ve1746UPSPraefixDateiname => GetKeyString(1746);
        public static bool _ve1747LagerorteAlleMandanten => GetKeyBool(1747);
        /// <summary>
        /// Keys 1748–1759 and 1786–1792 share one name prefix but are split across two key ranges.
        /// A caller assembling that group's strings needs properties from both, and all of them
        /// come back as strings.
        /// </summary>
        public static string _ve1748UPSWS_ShipmentKey => GetKeyString(1748);
        public static string _ve1749UPSWS_CustomerID => GetKeyString(1749);
        public static string _ve1750UPSWS_CompanyOrName => GetKeyString(1750);
        #endregion
        #region #1751-#1775
        public static string _ve1751UPSWS_Attention => GetKeyString(1751);
        public static string _ve1752UPSWS_Address1 => GetKeyString(1752);
        public static string _ve1753UPSWS_Address2 => GetKeyString(1753);
        public static string _ve1754UPSWS_Address3 => GetKeyString(1754);
        public static string _ve1755UPSWS_CountryTerritory => GetKeyString(1755);
        public static string _ve1756UPSWS_PostalCode => GetKeyString(1756);
        public static string _ve1757UPSWS_CityOrTown => GetKeyString(1757);
        public static string _ve1758UPSWS_Telephone => GetKeyString(1758);
        public static string _ve1759UPSWS_UpsAccountNumber => GetKeyString(1759);
        public static bool _ve1760WartRgPeriodeInBezug2_DatumVonBis => GetKeyBool(1760);
        public static string _ve1761EloDokumentAnzeigenAEL => GetKeyString(1761);
        public static string _ve1762AutomatikDirektGutschrPosBelegSperre => GetKeyString(1762);
        public static string _ve1763HerstNrDrucken_VK_XX => GetKeyString(1763);
        public static bool _ve1764AutoGruppeKomplettAufloesen => GetKeyBool(1764);
        public static bool _ve1765BenFelCRMKundAktiv => GetKeyBool(1765);
        public static bool _ve1766EKBeimTerminAendernVerkaufKonsol => GetKeyBool(1766);
        public static bool _ve1767BenFelHerstAktiv => GetKeyBool(1767);
        public static bool _ve1768BenFelKatArAktiv => GetKeyBool(1768);
        public static bool _ve1769EancomAmazonDesadv => GetKeyBool(1769);
        public static bool _ve1770VPPollingMitSammeln => GetKeyBool(1770);
        public static string _ve1771IngramFtpAusgangOrder => GetKeyString(1771);
        public static string _ve1772IngramFtpEingangPfad1 => GetKeyString(1772);
        public static string _ve1773IngramFtpEingangPfad2 => GetKeyString(1773);
        public static string _ve1774IngramFtpEingangPfad3 => GetKeyString(1774);
        /// <summary>
        /// Keys 1775 and 1776 share a name stem with suffixes 1 and 2 but fall in different
        /// regions. The region split has no effect; both are plain int lookups.
        /// </summary>
        public static int _ve1775AELDefaultVariation1 => GetKeyInt(1775);
        #endregion
        #region #1776-#1783
        public static int _ve1776AELDefaultVariation2 => GetKeyInt(1776);
        public static int _ve1777ScxTmpVerwendenGroesserXkb => GetKeyInt(1777);
        public static bool _ve1778VkRgAlsPdfSpeichern => GetKeyBool(1778);
        /// <summary>
        /// Keys 1779–1784, together with 1930, 1944, 1945 and 1948 (the last two spelled in
        /// capitals as 1884 and 1885), share one name prefix. They mix strings, bools and an int,
        /// so each must be read at its declared type.
        /// </summary>
        public static string _ve1779TanssPfadEin => GetKeyString(1779);
        public static string _ve1780TanssPfadAusBel => GetKeyString(1780);
        public static string _ve1781TanssPfadAusKd => GetKeyString(1781);
        public static bool _ve1782TanssAktiv => GetKeyBool(1782);
        public static bool _ve1783TanssVkRgAlsPdfSpeichern => GetKeyBool(1783);
        #endregion
        #region #1784-#1799
        public static string _ve1784TanssPfadEkWareneingang => GetKeyString(1784);
        public static bool _ve1785WartRGTeilPerMonatsgenau => GetKeyBool(1785);
        public static string _ve1786UPSWS_XMLSchema_xmlns_xsi => GetKeyString(1786);
        public static string _ve1787UPSWS_XMLSchema_xsi_schemaLocation => GetKeyString(1787);
        public static string _ve1788UPSWS_XMLSchema_xmlns => GetKeyString(1788);
        public static string _ve1789UPSWS_FaxNumber => GetKeyString(1789);
        public static string _ve1790UPSWS_TaxIDNumber => GetKeyString(1790);
        public static string _ve1791UPSWS_TaxIDType => GetKeyString(1791);
        public static string _ve1792UPSWS_StateProvinceCounty => GetKeyString(1792);
        public static bool _ve1793dssammLagerTrennung => GetKeyBool(1793);
        public static string _ve1794KatalBilder_InTabSpeichern => GetKeyString(1794);
        public static int _ve1795VKBsOhneStatusAlsABemail => GetKeyInt(1795);
        public static string _ve1796CrmEmailBelegReferenzenSuchen => GetKeyString(1796);
        /// <summary>
        /// Keys 1797 to 1801 share a name prefix across the boundary between the 1784–1799 and
        /// 1800–1809 regions. That boundary is cosmetic, since each property still looks up its own
        /// number.
        /// </summary>
        public static int _ve1797BFSFactLFnr => GetKeyInt(1797);
        public static int _ve1798BFSFactEinrNr => GetKeyInt(1798);
        public static string _ve1799BFSFactPfad => GetKeyString(1799);
        #endregion
        #region #1800-1809
        public static string _ve1800BFSFactVerband => GetKeyString(1800);
        public static string _ve1801BFSFactFTP => GetKeyString(1801);
        public static bool _ve1802AufloesenLagerNichtAendern => GetKeyBool(1802);
        public static int _ve1803EkBsTerminInTagen => GetKeyInt(1803);
        public static bool _ve1804EKAusVKFremdMandantAutomatisch => GetKeyBool(1804);
        public static bool _ve1805VKWerkstattauftragZurGutschrift => GetKeyBool(1805);
        public static string _ve1806WaStatusZurGSAutomatisch => GetKeyString(1806);
        public static bool _ve1807EKinVkVorbAufloesenMitSeriennummer => GetKeyBool(1807);
        public static bool _ve1808SammAbwDruckoptionenKeineEmail => GetKeyBool(1808);
        public static bool _ve1809VkVersandSteuersatzAusPositionen => GetKeyBool(1809);
        #endregion
        #region #1810-#1815
        public static int _ve1810DssammIntervallSollanzeigePacker => GetKeyInt(1810);
        public static bool _ve1811VkDummyArtikelInAuftragsbest => GetKeyBool(1811);
        public static bool _ve1812WmUmbuchenHauptlager => GetKeyBool(1812);
        public static int _ve1813WeLagerSeriennummerAllePositionen => GetKeyInt(1813);
        public static int _ve1814WeDirektlieferungWiedervorlage => GetKeyInt(1814);
        public static bool _ve1815UmsatzanzeigeMitBelegrabatt => GetKeyBool(1815);
        #endregion
        #region #1816-#1824
        public static int _ve1816dssammRechnungsnummerAlsReferenz => GetKeyInt(1816);
        public static int _ve1817ManbestLagerorte => GetKeyInt(1817);
        public static string _ve1818HauptlagerAvis => GetKeyString(1818);
        /// <summary>
        /// Keys 1819 to 1824 come in pairs: each odd key ends in Aktiv and the even key after it
        /// ends in Menge with the same middle part. Both halves of every pair are ints, so neither
        /// is a bool flag.
        /// </summary>
        public static int _ve1819NachschubTagesverkaufAktiv => GetKeyInt(1819);
        public static int _ve1820NachschubTagesverkaufMenge => GetKeyInt(1820);
        public static int _ve1821NachschubKommissionierbereichAktiv => GetKeyInt(1821);
        public static int _ve1822NachschubKommissionierbereichMenge => GetKeyInt(1822);
        public static int _ve1823NachschubNachschubbereichAktiv => GetKeyInt(1823);
        public static int _ve1824NachschubNachschubbereichMenge => GetKeyInt(1824);
        #endregion
        #region #1825-#1830
        public static int _ve1825WEaufWELagerort => GetKeyInt(1825);
        public static int _ve1826EkRGGSOhneKursAbfrage => GetKeyInt(1826);
        public static int _ve1827EasylogTeillieferung => GetKeyInt(1827);
        public static int _ve1828EasylogEigeneDatei => GetKeyInt(1828);
        public static bool _ve1829BenFelArtikelSDAktiv => GetKeyBool(1829);
        public static bool _ve1830NichtAktiveMenuEntfernen => GetKeyBool(1830);
        #endregion
        #region #1831-#1841
        public static string _ve1831dswtypVirtArtikAutorisierung => GetKeyString(1831);
        public static string _ve1832VkMailKzProBeleg => GetKeyString(1832);
        public static int _ve1833dssammMengePacken => GetKeyInt(1833);
        public static int _ve1834dssammPackplatz => GetKeyInt(1834);
        public static string _ve1835vfISGDatei => GetKeyString(1835);
        public static bool _ve1836vfISGmitDat => GetKeyBool(1836);
        public static int _ve1837vfISGRefNr => GetKeyInt(1837);
        public static string _ve1838vfISGZenRgGLN => GetKeyString(1838);
        public static string _ve1839vfISGEmail => GetKeyString(1839);
        public static bool _ve1840EinkaufBSKursUebernehmen => GetKeyBool(1840);
        public static string _ve1841VkAutomatikUhrzeitProTag => GetKeyString(1841);
        #endregion
        #region #1842-#1851
        /// <summary>
        /// The dswtyp keys 1742, 1743, 1831, 1842 and 1950 mix strings and ints, so the prefix says
        /// nothing about the type returned.
        /// </summary>
        public static int _ve1842dswtypVEerwarterVK => GetKeyInt(1842);
        public static string _ve1843dschef_beslt_ve => GetKeyString(1843);
        public static bool _ve1844DPDPollingDaten => GetKeyBool(1844);
        public static bool _ve1845DPDLaenderkennzeichen => GetKeyBool(1845);
        public static bool _ve1846DPDName3wennAPLeer => GetKeyBool(1846);
        public static string _ve1847DPDPollingDatenPfad => GetKeyString(1847);
        public static string _ve1848DPDPraefixDateiname => GetKeyString(1848);
        public static bool _ve1849DPDPollingEigeneNN => GetKeyBool(1849);
        public static bool _ve1850DPDPollingMitBelNr => GetKeyBool(1850);
        public static int _ve1851AellagoMethode => GetKeyInt(1851);
        #endregion
        #region #1852-#1858
        public static int _ve1852WeMoNichtVollstaendigPacken => GetKeyInt(1852);
        public static int _ve1853WeMoWarenAusgang => GetKeyInt(1853);
        public static int _ve1854WeMoNurPlusKomponenten => GetKeyInt(1854);
        public static int _ve1855SammpackFehlerPruefung => GetKeyInt(1855);
        public static int _ve1856SammSFFuerSAundKommliste => GetKeyInt(1856);
        public static int _ve1857SammelnAuswertung => GetKeyInt(1857);
        public static int _ve1858EigenBestSammelabwicklung => GetKeyInt(1858);
        #endregion
        #region #1859-#1870
        /// <summary>
        /// Keys 1858 and 1859 share the Sammelabwicklung suffix and are both ints, but they sit in
        /// adjacent regions. Regions group keys by number only.
        /// </summary>
        public static int _ve1859RepBestSammelabwicklung => GetKeyInt(1859);
        public static bool _ve1860EKinVkLiefTermineAendernFifo => GetKeyBool(1860);
        public static bool _ve1861KartenZahlKeinRestgeld => GetKeyBool(1861);
        public static int _ve1862FREI => GetKeyInt(1862);
        public static bool _ve1863COPHerstNrAlsNummer => GetKeyBool(1863);
        public static bool _ve1864VkInfoProLager => GetKeyBool(1864);
        public static int _ve1865BearbeitenSammelauftrag => GetKeyInt(1865);
        /// <summary>
        /// The only other DateTime key here is 1918. How an empty or unparsable stored value
        /// becomes a DateTime is up to GetKeyDateTime, and this property passes the result through
        /// without checking it.
        /// </summary>
        public static DateTime _ve1866EstosAbDatum => GetKeyDateTime(1866);
        public static string _ve1867ProgArtHinweis => GetKeyString(1867);
        public static bool _ve1868VkZubehoerWA => GetKeyBool(1868);
        public static int _ve1869EkDiffRgWe => GetKeyInt(1869);
        public static int _ve1870MaxBelegBetrag => GetKeyInt(1870);
        #endregion
        #region #1871-#1880
        public static string _ve1871EmailPdfDateiName => GetKeyString(1871);
        public static bool _ve1872Kreditlimitabfrage_auch_BS => GetKeyBool(1872);
        public static bool _ve1873PositionAendernNurRabatteStaffel => GetKeyBool(1873);
        public static bool _ve1874PositionAendernVkPreisMitFrage => GetKeyBool(1874);
        public static bool _ve1875LogfileSendenOhneJpg => GetKeyBool(1875);
        /// <summary>
        /// Keys 1876, 1877 and 1878 are ints although their names read like switches. Callers
        /// compare the number returned and must not treat it as a bool.
        /// </summary>
        public static int _ve1876SammKommlisteGleicherVersand => GetKeyInt(1876);
        public static int _ve1877SammPackGleicheAutoAuswahl => GetKeyInt(1877);
        public static int _ve1878SammPackVsupsdbnInsert => GetKeyInt(1878);
        public static bool _ve1879StammdatenEk2StattEkWennKeineBerecht => GetKeyBool(1879);
        public static bool _ve1880StammVolumenAutomatisch => GetKeyBool(1880);
        #endregion
        #region #1881-#1890
        public static bool _ve1881EMailAdressePruefen => GetKeyBool(1881);
        public static int _ve1882SammPackLieferantPruefen => GetKeyInt(1882);
        public static string _ve1883AutoSammelLagerFilter => GetKeyString(1883);
        public static bool _ve1884TANSSDruckMitPdfMergeDll => GetKeyBool(1884);
        public static bool _ve1885TANSSDruckMitPdfMergeUngeradeSeite => GetKeyBool(1885);
        public static bool _ve1886VkDruckZusaetzlicheDateiPdfMergeDll => GetKeyBool(1886);
        public static bool _ve1887ProformaRgimmerMitKomponentenDrucken => GetKeyBool(1887);
        public static string _ve1888PdfMitBackgroundLink => GetKeyString(1888);
        public static bool _ve1889RGAutomatischSpeichern => GetKeyBool(1889);
        public static string _ve1890RGAutoZBFilter => GetKeyString(1890);
        #endregion
        #region #1891-#1906
        /// <summary>
        /// Keys 1890–1893 are strings and 1894–1897 plus 1899 are bools, but 1898 is read through
        /// GetKeyString. Within this status run, one key gives text while the others give flags.
        /// </summary>
        public static string _ve1891RGAutoSperKzFilter => GetKeyString(1891);
        public static string _ve1892RGAutoBEAFilter => GetKeyString(1892);
        public static string _ve1893RGAutoAusserVArtFilter => GetKeyString(1893);
        public static bool _ve1894RGAutoStatusNichtPreufen => GetKeyBool(1894);
        public static bool _ve1895RGAutoStatusOhne => GetKeyBool(1895);
        public static bool _ve1896RGAutoStatusA => GetKeyBool(1896);
        public static bool _ve1897RGAutoStatusP => GetKeyBool(1897);
        public static string _ve1898RGAutoStatusSA => GetKeyString(1898);
        public static bool _ve1899RGAutoStatusL => GetKeyBool(1899);
        public static bool _ve1900RGAutoMitVorbestellt => GetKeyBool(1900);
        /// <summary>
        /// Key 1901 is an int placed among bool and string keys of the same prefix, so its caller
        /// gets a number rather than a flag or text.
        /// </summary>
        public static int _ve1901RGAutoVorkasse => GetKeyInt(1901);
        public static int _ve1902SammWSGarKulanzNurLS => GetKeyInt(1902);
        public static bool _ve1903VkPositionenMitEkReferenzAendern => GetKeyBool(1903);
        public static bool _ve1904VkSuArOhneNurKomponente => GetKeyBool(1904);
        public static bool _ve1905VkPflichtBelKz => GetKeyBool(1905);
        public static bool _ve1906VkPflichtAngStat => GetKeyBool(1906);
        #endregion
        #region #1907-#1914
        /// <summary>
        /// Key 1907 is a string, while its neighbours 1908 and 1909 with the same prefix are ints.
        /// Each type follows its own declaration, not the group's.
        /// </summary>
        public static string _ve1907SammPackSeriennummerNeuerAblauf => GetKeyString(1907);
        public static int _ve1908SammPackProformaRechnung => GetKeyInt(1908);
        public static int _ve1909SammPackZwischenschritt => GetKeyInt(1909);
        public static bool _ve1910PfadExeUploadPflicht => GetKeyBool(1910);
        public static bool _ve1911VerkaufFrachtfreiBrutto => GetKeyBool(1911);
        public static string _ve1912EinkaufNeuBelegSperre => GetKeyString(1912);
        public static string _ve1913VerkaufZurFreigabeKz => GetKeyString(1913);
        public static string _ve1914VerkaufFreigegebenKz => GetKeyString(1914);
        #endregion
        #region #1915-#1922
        public static bool _ve1915VkRgKopierenInGsUndBsOhneLagerBuchung => GetKeyBool(1915);
        public static string _ve1916WarnungMindestbestandEMailAdresse => GetKeyString(1916);
        /// <summary>
        /// Keys 1917 to 1922 and 1924 share the vfCOF lead-in, except 1919, which is spelled
        /// without vf. It is still read by its own number like the others.
        /// </summary>
        public static int _ve1917vfCOFLfdnr => GetKeyInt(1917);
        /// <summary>
        /// Key 1918 is the second DateTime key, read through the same GetKeyDateTime helper as
        /// 1866, so both behave alike on odd stored input.
        /// </summary>
        public static DateTime _ve1918vfCOFLdat => GetKeyDateTime(1918);
        public static string _ve1919COFKdnr => GetKeyString(1919);
        public static int _ve1920vfCOFLsaldo => GetKeyInt(1920);
        public static string _ve1921vfCOFPfad => GetKeyString(1921);
        public static string _ve1922vfCOFVorEXcel => GetKeyString(1922);
        #endregion
        #region #1923-#1930
        public static bool _ve1923BenFelKollektAktiv => GetKeyBool(1923);
        public static string _ve1924vfCOFSFTP => GetKeyString(1924);
        public static string _ve1925WarnungMindestbestandWiedervorlageBea => GetKeyString(1925);
        public static bool _ve1926SammelauftragFertigLoeschen => GetKeyBool(1926);
        public static int _ve1927KatNrKonten => GetKeyInt(1927);
        public static bool _ve1928VkPositionAendernEk2NurBeiMengeAendern => GetKeyBool(1928);
        public static bool _ve1929PdfDruckMitmentionTools => GetKeyBool(1929);
        public static bool _ve1930TanssBerichtDruckMitmentionTools => GetKeyBool(1930);
        #endregion
        #region #1931-#1940
        public static int _ve1931COPKategorieEbene => GetKeyInt(1931);
        public static bool _ve1932ITscopeApi => GetKeyBool(1932);
        public static string _ve1933ITscopeApiLink => GetKeyString(1933);
        public static string _ve1934ITscopeApiKey => GetKeyString(1934);
        public static bool _ve1935VkWaDetailFeldRsAlsRsPosText => GetKeyBool(1935);
        public static bool _ve1936ITscopeErwBenEditirAktiv => GetKeyBool(1936);
        /// <summary>
        /// Keys 1937–1940 and 1943 share a name prefix in varying capitals. They mix strings, one
        /// bool and one int, so a caller must match each declared type.
        /// </summary>
        public static string _ve1937vfCrefoVetrag => GetKeyString(1937);
        public static string _ve1938vfCREFODatei => GetKeyString(1938);
        public static bool _ve1939vfCrefomitDat => GetKeyBool(1939);
        public static int _ve1940vfCREFOEirNr => GetKeyInt(1940);
        #endregion
        #region #1941-#1950
        /// <summary>
        /// Keys 1941 and 1942 are bools. Because every property re-reads on access, a value changed
        /// in storage would show on the next read with nothing to refresh here.
        /// </summary>
        public static bool _ve1941EKVersandNachVolumenTeilen => GetKeyBool(1941);
        public static bool _ve1942VKPflichtVersandart => GetKeyBool(1942);
        public static string _ve1943vfCrefoDateiUnterschrift => GetKeyString(1943);
        public static int _ve1944TanssVersandart => GetKeyInt(1944);
        public static bool _ve1945TanssKeineAutomatik => GetKeyBool(1945);
        public static bool _ve1946KalkKoopRueckverguetung => GetKeyBool(1946);
        public static bool _ve1947StarOptonOnlineNichtKopieren => GetKeyBool(1947);
        public static bool _ve1948TANSSEmailMitPdfMergeDll => GetKeyBool(1948);
        public static bool _ve1949ArtikMitMandantenfilterAusblenden => GetKeyBool(1949);
        /// <summary>
        /// Key 1950 ends the range in this file. Any new property must pass a number no other
        /// property passes, because two properties given the same number would both read that one
        /// key.
        /// </summary>
        public static int _ve1950dswtypLiefWECheckDoubleSerienNr => GetKeyInt(1950);
        #endregion
    }
}
