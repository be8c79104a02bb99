/*
 * Exposes 274 numbered settings, keys 1120 to 1393 with no gaps, as static read-only properties of
 * the partial class DDve. Each getter passes the key written into its own name to one of four
 * readers, GetKeyInt, GetKeyBool, GetKeyString or GetKeyDateTime, and which reader it uses follows
 * from the property's return type. None of the getters has a backing field or a setter. Every
 * access therefore makes a fresh reader call, and nothing here stores state or depends on the
 * order of calls. Related entries often share a name part but are spread over the key range rather
 * than grouped in one run.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace ExeStart
{
    public partial class DDve
    {
        /// <summary>
        /// Every property below has the same shape: a static getter passes a literal key to a typed
        /// reader, so _ve1120VarMandant returns GetKeyInt(1120). The key in the call always equals
        /// the number in the name. When adding or changing an entry, keep the literal and the name
        /// in step, because nothing else links them. The key also has to match the reader for the
        /// return type, or the getter reads a different setting from the one its name suggests.
        /// </summary>
        public static int _ve1120VarMandant
        {
            get { return GetKeyInt(1120); }
        }
        /// <summary>
        /// This is the first bool entry. Its value comes from GetKeyBool and is returned exactly as
        /// received, with no default, inversion or caching in this getter.
        /// </summary>
        public static bool _ve1121VKBelegKopierenBezugUebernehmen
        {
            get { return GetKeyBool(1121); }
        }
        public static bool _ve1122LagerorteAusHauptmandDrucken
        {
            get { return GetKeyBool(1122); }
        }
        /// <summary>
        /// Keys 1123 and 1124 are ints sharing the eMention name part. More entries with that name
        /// part appear at 1337, 1342, 1343 and 1347 to 1352, so they do not form one contiguous
        /// range.
        /// </summary>
        public static int _ve1123eMentionImpTADKdNr
        {
            get { return GetKeyInt(1123); }
        }
        public static int _ve1124eMentionImpTADArNR
        {
            get { return GetKeyInt(1124); }
        }
        public static bool _ve1125EkRG_WeAlleLieferanten
        {
            get { return GetKeyBool(1125); }
        }
        public static bool _ve1126MHD_verwalten
        {
            get { return GetKeyBool(1126); }
        }
        public static bool _ve1127ChargenPflicht
        {
            get { return GetKeyBool(1127); }
        }
        public static bool _ve1128BedarfUebergreifend
        {
            get { return GetKeyBool(1128); }
        }
        public static bool _ve1129dssammPollingDatenGLS
        {
            get { return GetKeyBool(1129); }
        }
        /// <summary>
        /// This is the first string entry. The result of GetKeyString is handed back unchanged,
        /// with no trimming, splitting or path handling here. Any such work falls to the caller.
        /// </summary>
        public static string _ve1130dssammPollingDatenPfadGLS
        {
            get { return GetKeyString(1130); }
        }
        public static string _ve1131GLS_PraefixDateiname
        {
            get { return GetKeyString(1131); }
        }
        /// <summary>
        /// The property is typed string, not char. A caller that needs a single character, or any
        /// other type, has to convert the returned string itself.
        /// </summary>
        public static string _ve1132GLS_Trennzeichen
        {
            get { return GetKeyString(1132); }
        }
        public static string _ve1133GLS_Absendernummer
        {
            get { return GetKeyString(1133); }
        }
        public static bool _ve1134DruckerNetzwerkUndBenutzer
        {
            get { return GetKeyBool(1134); }
        }
        public static bool _ve1135ITScopeMinLiefEKSpeichern
        {
            get { return GetKeyBool(1135); }
        }
        public static bool _ve1136EkLieferterminZwang
        {
            get { return GetKeyBool(1136); }
        }
        /// <summary>
        /// Key 1137 is read as a plain int, although its neighbours 1136 and 1138 are a bool and a
        /// string. The reader changes from entry to entry as the return type does.
        /// </summary>
        public static int _ve1137PollingBelegspeichern
        {
            get { return GetKeyInt(1137); }
        }
        public static string _ve1138EloDokumentAnzeigenScript2
        {
            get { return GetKeyString(1138); }
        }
        public static string _ve1139EasylogTeilnahmeExpress
        {
            get { return GetKeyString(1139); }
        }
        /// <summary>
        /// Keys 1140 to 1148 form three runs of three ints, one run per name suffix: 1140–1142,
        /// 1143–1145 and 1146–1148. A caller that needs all three values of a run gets them from
        /// three separate GetKeyInt calls.
        /// </summary>
        public static int _ve1140MaxLaengeEasylog
        {
            get { return GetKeyInt(1140); }
        }
        public static int _ve1141MaxBreiteEasylog
        {
            get { return GetKeyInt(1141); }
        }
        public static int _ve1142MaxHoeheEasylog
        {
            get { return GetKeyInt(1142); }
        }
        public static int _ve1143MaxLaengeUPS
        {
            get { return GetKeyInt(1143); }
        }
        public static int _ve1144MaxBreiteUPS
        {
            get { return GetKeyInt(1144); }
        }
        public static int _ve1145MaxHoeheUPS
        {
            get { return GetKeyInt(1145); }
        }
        public static int _ve1146MaxLaengeGLS
        {
            get { return GetKeyInt(1146); }
        }
        public static int _ve1147MaxBreiteGLS
        {
            get { return GetKeyInt(1147); }
        }
        public static int _ve1148MaxHoeheGLS
        {
            get { return GetKeyInt(1148); }
        }
        public static bool _ve1149dssammEingabeMasse
        {
            get { return GetKeyBool(1149); }
        }
        public static bool _ve1150LagerAnzeigen
        {
            get { return GetKeyBool(1150); }
        }
        /// <summary>
        /// Keys 1151 to 1160 are ten ints numbered 01 to 10 in their names, and each key is 1150
        /// plus that number. For example, 1150 + 7 = 1157 for _ve1157Lagerplatz07Bestaetigen. No
        /// indexed accessor exists here, so code that handles all ten has to name each property.
        /// </summary>
        public static int _ve1151Lagerplatz01Bestaetigen
        {
            get { return GetKeyInt(1151); }
        }
        public static int _ve1152Lagerplatz02Bestaetigen
        {
            get { return GetKeyInt(1152); }
        }
        public static int _ve1153Lagerplatz03Bestaetigen
        {
            get { return GetKeyInt(1153); }
        }
        public static int _ve1154Lagerplatz04Bestaetigen
        {
            get { return GetKeyInt(1154); }
        }
        public static int _ve1155Lagerplatz05Bestaetigen
        {
            get { return GetKeyInt(1155); }
        }
        public static int _ve1156Lagerplatz06Bestaetigen
        {
            get { return GetKeyInt(1156); }
        }
        public static int _ve1157Lagerplatz07Bestaetigen
        {
            get { return GetKeyInt(1157); }
        }
        public static int _ve1158Lagerplatz08Bestaetigen
        {
            get { return GetKeyInt(1158); }
        }
        public static int _ve1159Lagerplatz09Bestaetigen
        {
            get { return GetKeyInt(1159); }
        }
        /// <summary>
        /// This closes the run at 1150 + 10 = 1160. The next key, 1161, switches back to
        /// GetKeyBool.
        /// </summary>
        public static int _ve1160Lagerplatz10Bestaetigen
        {
            get { return GetKeyInt(1160); }
        }
        public static bool _ve1161BeimPackenBehaelterScannen
        {
            get { return GetKeyBool(1161); }
        }
        public static bool _ve1162LagerplatzSNRScannen
        {
            get { return GetKeyBool(1162); }
        }
        public static bool _ve1163LagerplatzMengeEingeben
        {
            get { return GetKeyBool(1163); }
        }
        /// <summary>
        /// Keys 1164 and 1165 are two ints that share a name part but are read independently.
        /// Nothing in these getters relates one value to the other.
        /// </summary>
        public static int _ve1164GrossauftraegeStueck
        {
            get { return GetKeyInt(1164); }
        }
        public static int _ve1165GrossauftraegeGewicht
        {
            get { return GetKeyInt(1165); }
        }
        public static bool _ve1166DokumentDateiVerschieben
        {
            get { return GetKeyBool(1166); }
        }
        /// <summary>
        /// Key 1167 is an int, while its neighbours 1166 and 1168 are bools. The similar name part
        /// with 1166 does not mean a shared type.
        /// </summary>
        public static int _ve1167DokumentDateiExistiert
        {
            get { return GetKeyInt(1167); }
        }
        public static bool _ve1168ZwangErfassungEANundSNR
        {
            get { return GetKeyBool(1168); }
        }
        public static string _ve1169DruckerNetUserTerminalserver
        {
            get { return GetKeyString(1169); }
        }
        /// <summary>
        /// Keys 1170 to 1186 share the VkAutomatik name part but mix three readers. Bools:
        /// 1170–1173, 1175, 1176, 1179 and 1185. Ints: 1174, 1177, 1178, 1180 and 1186. Strings:
        /// 1181–1184. Two further entries with this name part sit at 1297 and 1323.
        /// </summary>
        public static bool _ve1170VkAutomatikAufloesen
        {
            get { return GetKeyBool(1170); }
        }
        public static bool _ve1171VkAutomatikStatusOhne
        {
            get { return GetKeyBool(1171); }
        }
        public static bool _ve1172VkAutomatikStatusA
        {
            get { return GetKeyBool(1172); }
        }
        public static bool _ve1173VkAutomatikStatusP
        {
            get { return GetKeyBool(1173); }
        }
        public static int _ve1174VkAutomatikSammelnVorkasse
        {
            get { return GetKeyInt(1174); }
        }
        public static bool _ve1175VkAutomatikAufloesenAbholung
        {
            get { return GetKeyBool(1175); }
        }
        public static bool _ve1176VkAutomatikSammelnAbholung
        {
            get { return GetKeyBool(1176); }
        }
        public static int _ve1177VkAutomatikAufloesungKdTermin
        {
            get { return GetKeyInt(1177); }
        }
        public static int _ve1178VkAutomatikSammelnKdTermin
        {
            get { return GetKeyInt(1178); }
        }
        public static bool _ve1179VkAutomatikSammelnLagerorteTeilen
        {
            get { return GetKeyBool(1179); }
        }
        public static int _ve1180VkAutomatikInterval
        {
            get { return GetKeyInt(1180); }
        }
        /// <summary>
        /// Keys 1181 and 1182 are returned as raw strings rather than TimeSpan or DateTime values.
        /// Parsing them, and any comparison between the two, is left to the code that reads them.
        /// </summary>
        public static string _ve1181VkAutomatikUhrzeitVon
        {
            get { return GetKeyString(1181); }
        }
        public static string _ve1182VkAutomatikUhrzeitBis
        {
            get { return GetKeyString(1182); }
        }
        /// <summary>
        /// Key 1183 comes back as one string. Any splitting of it into separate values is done by
        /// the caller, not here.
        /// </summary>
        public static string _ve1183VkAutomatikWochenTage
        {
            get { return GetKeyString(1183); }
        }
        public static string _ve1184VkAutomatikProtokollDatei
        {
            get { return GetKeyString(1184); }
        }
        public static bool _ve1185VkAutomatikVorbestellen
        {
            get { return GetKeyBool(1185); }
        }
        public static int _ve1186VkAutomatikVorbestellenTage
        {
            get { return GetKeyInt(1186); }
        }
        public static bool _ve1187VkNurEigeneBelegeAnzeigen
        {
            get { return GetKeyBool(1187); }
        }
        public static bool _ve1188VkProjektPreiseAktiv
        {
            get { return GetKeyBool(1188); }
        }
        public static bool _ve1189MahnRechnDrucken
        {
            get { return GetKeyBool(1189); }
        }
        /// <summary>
        /// Key 1190 is an int, not a bool, so callers may receive values other than 0 and 1. The
        /// getter passes through whatever GetKeyInt returns.
        /// </summary>
        public static int _ve1190VkBelegSpeichernABDrucken
        {
            get { return GetKeyInt(1190); }
        }
        public static bool _ve1191KeinEANoderSNRPflicht
        {
            get { return GetKeyBool(1191); }
        }
        /// <summary>
        /// Keys 1192 to 1198 are seven ints sharing the Anfangswert name part. They differ only in
        /// a two-letter suffix, kept here as it stands.
        /// </summary>
        public static int _ve1192AnfangswertKd
        {
            get { return GetKeyInt(1192); }
        }
        public static int _ve1193AnfangswertIn
        {
            get { return GetKeyInt(1193); }
        }
        public static int _ve1194AnfangswertLF
        {
            get { return GetKeyInt(1194); }
        }
        public static int _ve1195AnfangswertAR
        {
            get { return GetKeyInt(1195); }
        }
        public static int _ve1196AnfangswertET
        {
            get { return GetKeyInt(1196); }
        }
        public static int _ve1197AnfangswertLV
        {
            get { return GetKeyInt(1197); }
        }
        public static int _ve1198AnfangswertMA
        {
            get { return GetKeyInt(1198); }
        }
        /// <summary>
        /// Keys 1199 to 1210 form three runs of four ints numbered 2 to 5 in their names:
        /// 1199–1202, 1203–1206 and 1207–1210. In each run the key is the run start plus the number
        /// minus 2. For example, the third run's entry 4 is 1207 + (4 − 2) = 1209.
        /// </summary>
        public static int _ve1199ArtikelIdnrVorlage2
        {
            get { return GetKeyInt(1199); }
        }
        public static int _ve1200ArtikelIdnrVorlage3
        {
            get { return GetKeyInt(1200); }
        }
        public static int _ve1201ArtikelIdnrVorlage4
        {
            get { return GetKeyInt(1201); }
        }
        public static int _ve1202ArtikelIdnrVorlage5
        {
            get { return GetKeyInt(1202); }
        }
        public static int _ve1203VorlageKunden2
        {
            get { return GetKeyInt(1203); }
        }
        public static int _ve1204VorlageKunden3
        {
            get { return GetKeyInt(1204); }
        }
        public static int _ve1205VorlageKunden4
        {
            get { return GetKeyInt(1205); }
        }
        public static int _ve1206VorlageKunden5
        {
            get { return GetKeyInt(1206); }
        }
        public static int _ve1207VorlageLieferanten2
        {
            get { return GetKeyInt(1207); }
        }
        public static int _ve1208VorlageLieferanten3
        {
            get { return GetKeyInt(1208); }
        }
        public static int _ve1209VorlageLieferanten4
        {
            get { return GetKeyInt(1209); }
        }
        public static int _ve1210VorlageLieferanten5
        {
            get { return GetKeyInt(1210); }
        }
        /// <summary>
        /// Keys 1211 to 1213 are three bools sharing the BenFel name part. Each one is read
        /// separately.
        /// </summary>
        public static bool _ve1211BenFelAELAktiv
        {
            get { return GetKeyBool(1211); }
        }
        public static bool _ve1212BenFelKundenAktiv
        {
            get { return GetKeyBool(1212); }
        }
        public static bool _ve1213BenFelLiefAktiv
        {
            get { return GetKeyBool(1213); }
        }
        /// <summary>
        /// Keys 1214 to 1216 are strings returned unchanged. Any placeholders or formatting inside
        /// them are handled by whoever uses the value.
        /// </summary>
        public static string _ve1214GeodatenMapLink
        {
            get { return GetKeyString(1214); }
        }
        public static string _ve1215AdresseMapLink
        {
            get { return GetKeyString(1215); }
        }
        public static string _ve1216AdresseRouteLink
        {
            get { return GetKeyString(1216); }
        }
        public static int _ve1217EloDsformFormular
        {
            get { return GetKeyInt(1217); }
        }
        public static int _ve1218dssammRSVersArt
        {
            get { return GetKeyInt(1218); }
        }
        public static bool _ve1219SammPackRuecksendungBearbeiten
        {
            get { return GetKeyBool(1219); }
        }
        public static bool _ve1220dssammRSProduktcode
        {
            get { return GetKeyBool(1220); }
        }
        /// <summary>
        /// Keys 1221 to 1225 are strings, unlike the neighbouring bools at 1219, 1220 and 1226.
        /// Together with key 1139 they make six Easylog string entries, so a change to how those
        /// are read should cover both places.
        /// </summary>
        public static string _ve1221EasylogTeilnahmeInternational
        {
            get { return GetKeyString(1221); }
        }
        public static string _ve1222EasylogTeilnahmeDHLEuropack
        {
            get { return GetKeyString(1222); }
        }
        public static string _ve1223EasylogTeilnahmeEuropremium
        {
            get { return GetKeyString(1223); }
        }
        public static string _ve1224EasylogTeilnahmeDHLEuroplus
        {

            get { return GetKeyString(1224); }
        }
        public static string _ve1225EasylogTeilnahmeInternationalExp
        {
            get { return GetKeyString(1225); }
        }
        public static bool _ve1226SammPackNurGewicht
        {
            get { return GetKeyBool(1226); }
        }
        public static bool _ve1227SammPackSNRinAlternativ
        {
            get { return GetKeyBool(1227); }
        }
        public static bool _ve1228RabatteAuswaehlen
        {
            get { return GetKeyBool(1228); }
        }
        public static bool _ve1229EKBestellungenStornieren
        {
            get { return GetKeyBool(1229); }
        }
        /// <summary>
        /// Keys 1230 to 1233 are four ints. By name part, 1230 pairs with 1232 and 1231 with 1233,
        /// but each is read on its own and nothing here enforces a link between them.
        /// </summary>
        public static int _ve1230MautGebuehr
        {
            get { return GetKeyInt(1230); }
        }
        public static int _ve1231Umweltpauschale
        {
            get { return GetKeyInt(1231); }
        }
        public static int _ve1232MautMwStSatzNummer
        {
            get { return GetKeyInt(1232); }
        }
        public static int _ve1233UmweltMwStSatzNummer
        {
            get { return GetKeyInt(1233); }
        }
        /// <summary>
        /// Keys 1234 and 1235 are strings with an EK and a VK ending, read independently through
        /// GetKeyString.
        /// </summary>
        public static string _ve1234EloKonstantenEK
        {
            get { return GetKeyString(1234); }
        }
        public static string _ve1235EloKonstantenVK
        {
            get { return GetKeyString(1235); }
        }
        public static bool _ve1236ItScopeNurNeueArtikel
        {
            get { return GetKeyBool(1236); }
        }
        public static bool _ve1237GridDruckenMitFormular
        {
            get { return GetKeyBool(1237); }
        }
        public static bool _ve1238Sammeln_Werkstattmontage
        {
            get { return GetKeyBool(1238); }
        }
        public static bool _ve1239AlleMandantenFilialen
        {
            get { return GetKeyBool(1239); }
        }
        /// <summary>
        /// This value is typed int, so no fractional number can come through this property.
        /// </summary>
        public static int _ve1240FilialenRgAufschlagProzent
        {
            get { return GetKeyInt(1240); }
        }
        public static bool _ve1241VkStapelKeineDirektLieferung
        {
            get { return GetKeyBool(1241); }
        }
        public static bool _ve1242LangfrAngebotSortierung
        {
            get { return GetKeyBool(1242); }
        }
        /// <summary>
        /// Keys 1243 and 1244 are strings returned whole. Any splitting into separate field entries
        /// is left to the caller.
        /// </summary>
        public static string _ve1243VkKundenFelderAnzeigen
        {
            get { return GetKeyString(1243); }
        }
        public static string _ve1244EkLiefFelderAnzeigen
        {
            get { return GetKeyString(1244); }
        }
        public static bool _ve1245VkAusSonderLagerEkPreisBerechnen
        {
            get { return GetKeyBool(1245); }
        }
        public static bool _ve1246VkDruckenHistAdressen
        {
            get { return GetKeyBool(1246); }
        }
        public static bool _ve1247StarEanCodeNichtKopieren
        {
            get { return GetKeyBool(1247); }
        }
        public static bool _ve1248VkDruckenWerkstattInGS
        {
            get { return GetKeyBool(1248); }
        }
        /// <summary>
        /// Keys 1249 and 1250 are strings and 1251 is an int. All three share the vfRBS name part
        /// but use different readers.
        /// </summary>
        public static string _ve1249vfRBSRDat
        {
            get { return GetKeyString(1249); }
        }
        public static string _ve1250vfRBSSDat
        {
            get { return GetKeyString(1250); }
        }
        public static int _ve1251vfRBSKdnr
        {
            get { return GetKeyInt(1251); }
        }
        /// <summary>
        /// Keys 1252 and 1253 start the EtkettenTyp…Bez string entries for types 1 and 2. The
        /// series continues at 1329 to 1331 for types 3 to 5, so the five entries sit in two
        /// separate places.
        /// </summary>
        public static string _ve1252EtkettenTyp1Bez
        {
            get { return GetKeyString(1252); }
        }
        public static string _ve1253EtkettenTyp2Bez
        {
            get { return GetKeyString(1253); }
        }
        public static bool _ve1254VkGsOhneBezugOhneMaut
        {
            get { return GetKeyBool(1254); }
        }
        public static bool _ve1255NeueArtikelOhneSN
        {
            get { return GetKeyBool(1255); }
        }
        public static bool _ve1256NeueArtikelKeinEtikett
        {
            get { return GetKeyBool(1256); }
        }
        public static int _ve1257dssammRgMitPollingStdgewicht
        {
            get { return GetKeyInt(1257); }
        }
        /// <summary>
        /// This is one of two DateTime entries; the other is key 1386. DateTime is a value type, so
        /// this property always yields a value and never null. Any "not set" state has to be
        /// recognised by the caller from the value GetKeyDateTime returns.
        /// </summary>
        public static DateTime _ve1258EigenVerbrauchAbDatum
        {
            get { return GetKeyDateTime(1258); }
        }
        public static bool _ve1259DTALastSkonto
        {
            get { return GetKeyBool(1259); }
        }
        /// <summary>
        /// Keys 1260 and 1261 are ints sharing the KE name part. Key 1271 further on is a third int
        /// with that name part.
        /// </summary>
        public static int _ve1260KEbutext
        {
            get { return GetKeyInt(1260); }
        }
        public static int _ve1261KETolerSkt
        {
            get { return GetKeyInt(1261); }
        }
        public static bool _ve1262BedarfMindestUmlagerungAbziehen
        {
            get { return GetKeyBool(1262); }
        }
        public static bool _ve1263VkStapelAufloesenWvorNurFiliale
        {
            get { return GetKeyBool(1263); }
        }
        public static bool _ve1264PreislisteKopierenKategorie3
        {
            get { return GetKeyBool(1264); }
        }
        public static int _ve1265VKBsOhneStatusAlsABdrucken
        {
            get { return GetKeyInt(1265); }
        }
        public static bool _ve1266SammEasylogName3wennAPLeer
        {
            get { return GetKeyBool(1266); }
        }
        public static bool _ve1267SammUPSName3wennAPLeer
        {
            get { return GetKeyBool(1267); }
        }
        public static bool _ve1268BedarfBevorzugteLieferanten
        {
            get { return GetKeyBool(1268); }
        }
        public static bool _ve1269VkBelegRabattProPosition
        {
            get { return GetKeyBool(1269); }
        }
        public static bool _ve1270VkBelegRabattAusZb
        {
            get { return GetKeyBool(1270); }
        }
        public static int _ve1271KELaengeBezugnahme3
        {
            get { return GetKeyInt(1271); }
        }
        public static bool _ve1272MahDateiname
        {
            get { return GetKeyBool(1272); }
        }
        /// <summary>
        /// Keys 1273 to 1276 are four ints in two pairs, Vk and Ek, each with an entry 1 and an
        /// entry 2: 1273/1274 and 1275/1276.
        /// </summary>
        public static int _ve1273VkPruefenTerminTage1
        {
            get { return GetKeyInt(1273); }
        }
        public static int _ve1274VkPruefenTerminTage2
        {
            get { return GetKeyInt(1274); }
        }
        public static int _ve1275EkPruefenTerminTage1
        {
            get { return GetKeyInt(1275); }
        }
        public static int _ve1276EkPruefenTerminTage2
        {
            get { return GetKeyInt(1276); }
        }
        public static bool _ve1277SammStapelarbeitOhnePackvorgang
        {
            get { return GetKeyBool(1277); }
        }
        public static bool _ve1278DTAVZmitKDNR
        {
            get { return GetKeyBool(1278); }
        }
        /// <summary>
        /// Key 1279 is read as a string and returned as-is. Any splitting or checking of its
        /// content happens elsewhere.
        /// </summary>
        public static string _ve1279ZalStSperreVK
        {
            get { return GetKeyString(1279); }
        }
        /// <summary>
        /// From 1280 the OnlineInfo entries repeat one layout per name: a bool ending in Aktiv,
        /// then string Link, LoginID and Password entries. These groups sit at 1281–1284,
        /// 1285–1288, 1289–1292 and 1293–1296. Key 1280 has only the bool in this block.
        /// </summary>
        public static bool _ve1280OnlineInfoIngramMicroAktiv
        {
            get { return GetKeyBool(1280); }
        }
        public static bool _ve1281OnlineInfo21stMallAktiv
        {
            get { return GetKeyBool(1281); }
        }
        public static string _ve1282OnlineInfo21stMallLink
        {
            get { return GetKeyString(1282); }
        }
        public static string _ve1283OnlineInfo21stMallLoginID
        {
            get { return GetKeyString(1283); }
        }
        /// <summary>
        /// Like every string entry here, this one is fetched on each access and returned unchanged.
        /// This class neither stores nor alters it.
        /// </summary>
        public static string _ve1284OnlineInfo21stMallPassword
        {
            get { return GetKeyString(1284); }
        }
        public static bool _ve1285OnlineInfoItScopeAktiv
        {
            get { return GetKeyBool(1285); }
        }
        public static string _ve1286OnlineInfoItScopeLink
        {
            get { return GetKeyString(1286); }
        }
        public static string _ve1287OnlineInfoItScopeLoginID
        {
            get { return GetKeyString(1287); }
        }
        public static string _ve1288OnlineInfoItScopePassword
        {
            get { return GetKeyString(1288); }
        }
        public static bool _ve1289OnlineInfoSynaxonAktiv
        {
            get { return GetKeyBool(1289); }
        }
        public static string _ve1290OnlineInfoSynaxonLink
        {
            get { return GetKeyString(1290); }
        }
        public static string _ve1291OnlineInfoSynaxonLoginID
        {
            get { return GetKeyString(1291); }
        }
        public static string _ve1292OnlineInfoSynaxonPassword
        {
            get { return GetKeyString(1292); }
        }
        public static bool _ve1293OnlineInfoNordanexAktiv
        {
            get { return GetKeyBool(1293); }
        }
        public static string _ve1294OnlineInfoNordanexLink
        {
            get { return GetKeyString(1294); }
        }
        public static string _ve1295OnlineInfoNordanexLoginID
        {
            get { return GetKeyString(1295); }
        }
        public static string _ve1296OnlineInfoNordanexPassword
        {
            get { return GetKeyString(1296); }
        }
        /// <summary>
        /// Key 1297 sits among the OnlineInfo keys but carries the VkAutomatik name part. It is a
        /// bool like 1170–1173.
        /// </summary>
        public static bool _ve1297VkAutomatikStatusW_Aufloesen
        {
            get { return GetKeyBool(1297); }
        }
        /// <summary>
        /// Later entries for a name follow after its first group: Synaxon continues at 1298 (int)
        /// and 1299 (bool), Nordanex at 1301 (string). Because of this, the entries for one name
        /// cannot be found by a single contiguous key range.
        /// </summary>
        public static int _ve1298OnlineInfoSynaxonLiefNr
        {
            get { return GetKeyInt(1298); }
        }
        public static bool _ve1299OnlineInfoSynaxonTestLink
        {
            get { return GetKeyBool(1299); }
        }
        /// <summary>
        /// Key 1300 is an int rather than a string. Whatever selection it encodes arrives as a
        /// number from GetKeyInt.
        /// </summary>
        public static int _ve1300OnlineInfo_StandardAnbieter
        {
            get { return GetKeyInt(1300); }
        }
        public static string _ve1301OnlineInfoNordanexPartner
        {
            get { return GetKeyString(1301); }
        }
        public static bool _ve1302RabatteProLandKz
        {
            get { return GetKeyBool(1302); }
        }
        public static bool _ve1303dssammPollingDatenTOF
        {
            get { return GetKeyBool(1303); }
        }
        /// <summary>
        /// Keys 1304 and 1305 are strings returned without any path handling. Combining or checking
        /// them is done by callers.
        /// </summary>
        public static string _ve1304ExportPfadKunden
        {
            get { return GetKeyString(1304); }
        }
        public static string _ve1305ExportPfadLief
        {
            get { return GetKeyString(1305); }
        }
        public static bool _ve1306LiefKundenNrProMandant
        {
            get { return GetKeyBool(1306); }
        }
        public static bool _ve1307HauptSeriennummerVerwalten
        {
            get { return GetKeyBool(1307); }
        }
        public static string _ve1308HauptSeriennummerPraefix
        {
            get { return GetKeyString(1308); }
        }
        public static bool _ve1309ErsatzteileProMandant
        {
            get { return GetKeyBool(1309); }
        }
        public static bool _ve1310SuchenArtikelErsatzteileZusammen
        {
            get { return GetKeyBool(1310); }
        }
        public static bool _ve1311VkKundenNotizenAnzeigen
        {
            get { return GetKeyBool(1311); }
        }
        public static bool _ve1312EkLiefNotizenAnzeigen
        {
            get { return GetKeyBool(1312); }
        }
        public static bool _ve1313VkWerbeKostenRgAutomatischTeilen
        {
            get { return GetKeyBool(1313); }
        }
        public static bool _ve1314GarantieEndkundeHaendler
        {
            get { return GetKeyBool(1314); }
        }
        public static bool _ve1315GarantieLieferant
        {
            get { return GetKeyBool(1315); }
        }
        public static bool _ve1316SernZwangEigenvb
        {
            get { return GetKeyBool(1316); }
        }
        public static bool _ve1317SernZwangEigbest
        {
            get { return GetKeyBool(1317); }
        }
        /// <summary>
        /// Key 1318 is an int, while most neighbours from 1306 to 1326 are bools. Callers receive
        /// whatever GetKeyInt returns.
        /// </summary>
        public static int _ve1318UmsatzanzeigeVerkauf
        {
            get { return GetKeyInt(1318); }
        }
        public static bool _ve1319GruppenkoepfeNichtPacken
        {
            get { return GetKeyBool(1319); }
        }
        public static bool _ve1320GleicheRaten
        {
            get { return GetKeyBool(1320); }
        }
        public static bool _ve1321VkBearbeiterAuswahl
        {
            get { return GetKeyBool(1321); }
        }
        public static bool _ve1322StarBedarfNichtKopieren
        {
            get { return GetKeyBool(1322); }
        }
        public static bool _ve1323VkAutomatikVorbestellenVorkasse
        {
            get { return GetKeyBool(1323); }
        }
        public static bool _ve1324mehrfacheZuordLiefKre
        {
            get { return GetKeyBool(1324); }
        }
        public static bool _ve1325VerkaufLieferungTelefonPflicht
        {
            get { return GetKeyBool(1325); }
        }
        public static bool _ve1326AutoSammelauftraegeTeilen
        {
            get { return GetKeyBool(1326); }
        }
        /// <summary>
        /// Key 1327 is an int returned as received, without any scaling. Converting it to another
        /// unit is left to whoever reads it.
        /// </summary>
        public static int _ve1327SqlBefehlStapelGroesseInKByte
        {
            get { return GetKeyInt(1327); }
        }
        public static int _ve1328SammSonstigeSpediteure
        {
            get { return GetKeyInt(1328); }
        }
        /// <summary>
        /// Keys 1329 to 1331 continue the EtkettenTyp…Bez strings begun at 1252 and 1253, numbered
        /// 3 to 5 in their names.
        /// </summary>
        public static string _ve1329EtkettenTyp3Bez
        {
            get { return GetKeyString(1329); }
        }
        public static string _ve1330EtkettenTyp4Bez
        {
            get { return GetKeyString(1330); }
        }
        public static string _ve1331EtkettenTyp5Bez
        {
            get { return GetKeyString(1331); }
        }
        public static bool _ve1332ZEZahlBelegDatum
        {
            get { return GetKeyBool(1332); }
        }
        public static bool _ve1333EigenVbZwangKostenstelle
        {
            get { return GetKeyBool(1333); }
        }
        /// <summary>
        /// Key 1334 is an int, so any selection among options is passed to callers as a number.
        /// </summary>
        public static int _ve1334Logistikschnittstelle
        {
            get { return GetKeyInt(1334); }
        }
        /// <summary>
        /// Keys 1335 and 1336 are strings. Keys 1354 and 1355 further down have the same name parts
        /// plus Done and are bools. They are separate keys, and reading one pair never touches the
        /// other.
        /// </summary>
        public static string _ve1335EancomAmazonFTPOutbound
        {
            get { return GetKeyString(1335); }
        }
        public static string _ve1336EancomAmazonFTPInbound
        {
            get { return GetKeyString(1336); }
        }
        public static string _ve1337eMentionImportFtpPath
        {
            get { return GetKeyString(1337); }
        }
        public static string _ve1338VkDruckZusaetzlicheDatei
        {
            get { return GetKeyString(1338); }
        }
        /// <summary>
        /// Keys 1338 and 1339 are strings sharing a name part. Nothing here ties the second to the
        /// first, so each is read separately.
        /// </summary>
        public static string _ve1339VkDruckZusaetzlicheDateiBelTyp
        {
            get { return GetKeyString(1339); }
        }
        public static bool _ve1340VkAufloesenLagerAendern
        {
            get { return GetKeyBool(1340); }
        }
        public static string _ve1341VkZollLagerListe
        {
            get { return GetKeyString(1341); }
        }
        public static bool _ve1342eMentionAuftragsbestSofortSenden
        {
            get { return GetKeyBool(1342); }
        }
        public static bool _ve1343eMentionRgAuchDrucken
        {
            get { return GetKeyBool(1343); }
        }
        public static bool _ve1344TagesUmsatzImmerMitEk
        {
            get { return GetKeyBool(1344); }
        }
        public static bool _ve1345WerkstattSNRAlleLaeger
        {
            get { return GetKeyBool(1345); }
        }
        public static bool _ve1346dssammWerkstattAlleRG
        {
            get { return GetKeyBool(1346); }
        }
        /// <summary>
        /// Keys 1347 to 1352 mix types under the eMention name part: 1347 is a string, 1348 an int,
        /// 1349 a bool, and 1350–1352 are strings.
        /// </summary>
        public static string _ve1347eMentionBestandLager
        {
            get { return GetKeyString(1347); }
        }
        public static int _ve1348eMentionWvorBeiBea
        {
            get { return GetKeyInt(1348); }
        }
        public static bool _ve1349eMentionSonderlagerNurBeiBestand
        {
            get { return GetKeyBool(1349); }
        }
        public static string _ve1350eMentionAutoWochentage
        {
            get { return GetKeyString(1350); }
        }
        /// <summary>
        /// Keys 1351 and 1352 are raw strings, like 1181 and 1182. Any parsing is left to the
        /// caller.
        /// </summary>
        public static string _ve1351eMentionAutoUhrzeitVon
        {
            get { return GetKeyString(1351); }
        }
        public static string _ve1352eMentionAutoUhrzeitBis
        {
            get { return GetKeyString(1352); }
        }
        public static int _ve1353dssammKommissionierliste
        {
            get { return GetKeyInt(1353); }
        }
        public static bool _ve1354EancomAmazonFTPOutboundDone
        {
            get { return GetKeyBool(1354); }
        }
        public static bool _ve1355EancomAmazonFTPInboundDone
        {
            get { return GetKeyBool(1355); }
        }
        /// <summary>
        /// Keys 1356 and 1357 are ints numbered 2 and 3 in their names. No entry numbered 1 with
        /// this name appears among these keys.
        /// </summary>
        public static int _ve1356OberbegriffKategorie2
        {
            get { return GetKeyInt(1356); }
        }
        public static int _ve1357OberbegriffKategorie3
        {
            get { return GetKeyInt(1357); }
        }
        public static bool _ve1358BedarfAnfUndAngefordert
        {
            get { return GetKeyBool(1358); }
        }
        public static bool _ve1359PFOnlineArtikel
        {
            get { return GetKeyBool(1359); }
        }
        /// <summary>
        /// Keys 1360 to 1364 repeat the OnlineInfo layout but put a TestLink bool at 1362, between
        /// Link and LoginID. This order differs from the groups at 1281–1296.
        /// </summary>
        public static bool _ve1360OnlineInfoActebisAktiv
        {
            get { return GetKeyBool(1360); }
        }
        public static string _ve1361OnlineInfoActebisLink
        {
            get { return GetKeyString(1361); }
        }
        public static bool _ve1362OnlineInfoActebisTestLink
        {
            get { return GetKeyBool(1362); }
        }
        public static string _ve1363OnlineInfoActebisLoginID
        {
            get { return GetKeyString(1363); }
        }
        public static string _ve1364OnlineInfoActebisPassword
        {
            get { return GetKeyString(1364); }
        }
        /// <summary>
        /// Keys 1365 to 1369 are five bools numbered Card1 to Card5, where each key is 1364 plus
        /// the card number. For example, 1364 + 3 = 1367. Each is a separate GetKeyBool call.
        /// </summary>
        public static bool _ve1365UseEcTerminalCard1
        {
            get { return GetKeyBool(1365); }
        }
        public static bool _ve1366UseEcTerminalCard2
        {
            get { return GetKeyBool(1366); }
        }
        public static bool _ve1367UseEcTerminalCard3
        {
            get { return GetKeyBool(1367); }
        }
        public static bool _ve1368UseEcTerminalCard4
        {
            get { return GetKeyBool(1368); }
        }
        public static bool _ve1369UseEcTerminalCard5
        {
            get { return GetKeyBool(1369); }
        }
        /// <summary>
        /// Keys 1370 to 1373 are bools and are returned unchanged from GetKeyBool.
        /// </summary>
        public static bool _ve1370VkBelegRabattAuchAufVersand
        {
            get { return GetKeyBool(1370); }
        }
        public static bool _ve1371EkErlRsMitPreisenDrucken
        {
            get { return GetKeyBool(1371); }
        }
        public static bool _ve1372VkBsMitAnzahlungSaWmZulassen
        {
            get { return GetKeyBool(1372); }
        }
        public static bool _ve1373ItScopeUeberschrWennNichtLeer
        {
            get { return GetKeyBool(1373); }
        }
        /// <summary>
        /// Keys 1374 to 1376 are three ints numbered 1 to 3, with key = 1373 + number; for example,
        /// 1373 + 2 = 1375. Key 1378 is a fourth int with the same name ending, placed after the
        /// string at 1377.
        /// </summary>
        public static int _ve1374ItScopeMedien1InBildX
        {
            get { return GetKeyInt(1374); }
        }
        public static int _ve1375ItScopeMedien2InBildX
        {
            get { return GetKeyInt(1375); }
        }
        public static int _ve1376ItScopeMedien3InBildX
        {
            get { return GetKeyInt(1376); }
        }
        public static string _ve1377ItScopeMedienPdfVomLieferant
        {
            get { return GetKeyString(1377); }
        }
        public static int _ve1378ItScopeMedienPdfInBildX
        {
            get { return GetKeyInt(1378); }
        }

        /// <summary>
        /// The key order runs on unbroken from 1378 to 1379. Keys 1379 and 1380 are strings, like
        /// the FTP pair at 1335 and 1336.
        /// </summary>
        public static string _ve1379ActebisFTPOutbound
        {
            get { return GetKeyString(1379); }
        }
        public static string _ve1380ActebisFTPInbound
        {
            get { return GetKeyString(1380); }
        }
        /// <summary>
        /// Keys 1381 to 1384 are four bools in two pairs by name part, each pair with a Vk and an
        /// Sd entry.
        /// </summary>
        public static bool _ve1381OnlineInfoIngramMicroVkMischEk
        {
            get { return GetKeyBool(1381); }
        }
        public static bool _ve1382OnlineInfoIngramMicroSdMischEk
        {
            get { return GetKeyBool(1382); }
        }
        public static bool _ve1383OnlineInfoItScopeVkMischEk
        {
            get { return GetKeyBool(1383); }
        }
        public static bool _ve1384OnlineInfoItScopeSdMischEk
        {
            get { return GetKeyBool(1384); }
        }
        public static string _ve1385OnlineInfoItScopeHauptLief
        {
            get { return GetKeyString(1385); }
        }
        /// <summary>
        /// This is the second DateTime entry, read through GetKeyDateTime as key 1258 is. As a
        /// value type it is never null.
        /// </summary>
        public static DateTime _ve1386SAWerkstattKopflabDatum
        {
            get { return GetKeyDateTime(1386); }
        }
        /// <summary>
        /// Keys 1387 to 1391 follow the layout of 1360–1364, with TestLink before LoginID. However,
        /// the fifth entry, 1391, is a bool, where the earlier group had a string.
        /// </summary>
        public static bool _ve1387OnlineInfoTechdataAktiv
        {
            get { return GetKeyBool(1387); }
        }
        public static string _ve1388OnlineInfoTechdataLink
        {
            get { return GetKeyString(1388); }
        }
        public static bool _ve1389OnlineInfoTechdataTestLink
        {
            get { return GetKeyBool(1389); }
        }
        public static string _ve1390OnlineInfoTechdataLoginID
        {
            get { return GetKeyString(1390); }
        }
        public static bool _ve1391OnlineInfoTechdataOrdrspLesen
        {
            get { return GetKeyBool(1391); }
        }
        /// <summary>
        /// Key 1392 is a string that shares the ItScope name part with 1385. It is read
        /// independently.
        /// </summary>
        public static string _ve1392OnlineInfoItScopeArtBezVomLief
        {
            get { return GetKeyString(1392); }
        }
        /// <summary>
        /// This is the last entry: key 1393, read as a string. An entry added after it would use
        /// 1394 in both its name and its literal to keep the run without gaps.
        /// </summary>
        public static string _ve1393AnsprechFrFeld1Bez
        {
            get { return GetKeyString(1393); }
        }
    }
}
