namespace pelveRel
{
    using pelveRel.DorteRex;
    using pelveRel.Linq;
    using garraTro;
    using System;
    using System.Data;
    using System.Linq;

    /// <summary>
    /// Read-Funktionen aus dem Einkaufsmodul
    /// </summary>
    internal static partial class BfEk
    {
        /// <summary>
        /// Tables FW - Währungen
        /// </summary>
        /// <param name="dtBelkopf"></param>
        /// <returns></returns>
        internal static Ek_WeWae Ek_DataTableWeWaeInit(DataTable dtBelkopf)
        {
            Ek_WeWae TmpWeWaeTable = new Ek_WeWae
            {
                TableWeWae = new DataTable(),
                TableWeKurs = new DataTable(),
            };
            TmpWeWaeTable.TableWeWae.Columns.Add("wwWae", typeof(string));
            TmpWeWaeTable.TableWeWae.Columns.Add("wwKurs", typeof(decimal));
            TmpWeWaeTable.TableWeWae.Columns.Add("wwEinh", typeof(decimal));

            TmpWeWaeTable.TableWeKurs.Columns.Add("wkWae", typeof(string));
            TmpWeWaeTable.TableWeKurs.Columns.Add("wkKurs", typeof(decimal));
            TmpWeWaeTable.TableWeKurs.Columns.Add("wkEinh", typeof(decimal));
            // With more than one header row, the second row is used, otherwise the first. An empty
            // dtBelkopf throws here, because Rows[0] is read before the null check.
            DataRow drBel = dtBelkopf.Rows.Count > 1 ? dtBelkopf.Rows[1] : dtBelkopf.Rows[0];
            if (drBel != null)
            {
                TmpWeWaeTable.TableWeWae.Insert("wwWae, wwKurs, wwEinh", drBel.GetString("lbwaehrung"), drBel.GetDec("lbukurs"), drBel.GetDec("lbueinh"));
                TmpWeWaeTable.TableWeKurs.Insert("wkWae, wkKurs, wkEinh", drBel.GetString("lbwaehrung"), drBel.GetDec("lbukurs"), drBel.GetDec("lbueinh"));
                // The base currency (ve006) is added with rate 1 and unit 1 only when the order
                // currency differs from it. This keeps the base currency in the list exactly once,
                // for example order currency and base currency giving two rows, or base currency
                // only giving one row. Trailing blanks are trimmed before the compare, but the
                // stored order currency is not trimmed.
                if (Extensions.TrimAll(drBel.GetString("lbwaehrung")) != ExeStart.DDve._ve006Waehrungskuerzel)
                {
                    // EK-Währung in Liste
                    TmpWeWaeTable.TableWeWae.Insert("wwWae, wwKurs, wwEinh", ExeStart.DDve._ve006Waehrungskuerzel, 1M, 1M);
                    // EK-Währung in Liste
                    TmpWeWaeTable.TableWeKurs.Insert("wkWae, wkKurs, wkEinh", ExeStart.DDve._ve006Waehrungskuerzel, 1M, 1M);
                }
            }
            return TmpWeWaeTable;
        }

        /// <summary>
        /// *** Beleg holen
        /// entweder mit Historie oder nicht
        /// (alt)BelEinkHolenFetch
        /// </summary>
        /// <param name="nBelId">Beleg Id-Nr. im plbest (lbbelid)</param>
        /// <param name="cBelTyp"> see "EBelTypLi"</param>
        /// <param name="lHist"> * true=holen  aus dem Beleghistorie</param>
        /// <param name="lTrans"> * true=holen aus den prebestel </param>
        /// <returns></returns>
        internal static HolenBelegKopie Ek_HolenBelegKopie(int nBelId, string cBelTyp, bool lHist, bool lTrans)
        {
            // Beleg holen
            if (nBelId == 0)
            {
                // An id of 0 is mapped to -1. No order has that id, so the position and VAT
                // queries return empty tables. The header-found check below still lets the -1 case
                // through, so the caller gets a result with lOk true and empty data.
                nBelId = -1;
            }

            string cBelNr = SqlFuncString.CharExp(nBelId);
            // Transfer data is keyed by protocol number (lbprotnr, lpprotnr). Current and history
            // data are keyed by order id.
            var cAndKBe = lTrans ? "lbprotnr = " + cBelNr : "lbbelid = " + cBelNr;
            var cAndPos = lTrans ? "lpprotnr = " + cBelNr : "lpbelid = " + cBelNr;
            // The transfer tables have no VAT rows tied to a protocol number. The always-false
            // condition returns the VAT table structure with no rows.
            var cAndMwSt = lTrans ? "0 = 1" : "blbelid = " + cBelNr;

            // History takes precedence over transfer. When both flags are set, the history tables
            // are read and the keys are built for transfer, which means the header and positions
            // are filtered by protocol number.
            string ecTabBestlk = lHist ? "xBelLk" : lTrans ? "prBelLk" : "bestlk";
            string ecTabBestlp = lHist ? "xBelLp" : lTrans ? "prBelLp" : "bestlp";
            // The storage-location table exists only for current orders. The empty name turns off
            // the storage-location query below.
            string ecTabBestlp_lago = lHist ? "" : lTrans ? "" : "bestlplago";
            string ecTabBestlkmwst = lHist ? "xBellkMwst" : lTrans ? "bestlkmwst" : "bestlkmwst";
            // --------------------------

            string cSql = "SELECT * FROM " + ecTabBestlk + " WITH(NOLOCK) WHERE " + cAndKBe;
            DDretDataTable trSel1 = DDRFreeSelect.bSuchToDataTable(cSql);

            var TmpHolenDok = new HolenBelegKopie
            {
                lOk = new DDretBool(false),
                TmpBelLago = new DDretDataTable(),
                TmpBelMwst = new DDretDataTable(),
                TmpBestProt = new DDretDataTable(),
                TmpBelPos = new DDretDataTable()
            };

            // The block runs when a header row was found, or when the id was 0 and mapped to -1.
            // In the second case TmpBelKopf is whatever fGetTopOne returns for an empty result.
            if ((trSel1.elOk && trSel1.enCount > 0) || nBelId == -1)
            {
                // row cBelBestLK
                TmpHolenDok.TmpBelKopf = trSel1.fGetTopOne();

                // MsgText
                var cMessage = TmpHolenDok.TmpBelKopf.GetStringAllTrimmed("lbhinweis");

                if (!string.IsNullOrWhiteSpace(cMessage))
                {
                    TmpHolenDok.Message = dnI18n.Properties.Resources._t1049_hinweis_aus_beleg + "\r\n" + cMessage;
                    // "Hinweis aus Beleg"
                }

                var ecWe_DezAndUmsMwSt = ", 0 as xVkPreis";

                // The sixth character (index 5) of the extra-column switch string _wsekzusspalten
                // turns on the sales price of the linked customer position. The string must have
                // at least 6 characters, or Substring throws. When the switch is off, xVkPreis is
                // 0, so the column always exists for callers.
                if (ExeStart.DDws._wsekzusspalten.Substring(5, 1) == "1")
                {
                    ecWe_DezAndUmsMwSt =
                    @"
, CAST(CASE WHEN lpkdbelnr = 0 THEN 0 ELSE
 ISNULL((SELECT TOP 1 bpvkpreis FROM bestkp WITH(NOLOCK)
 WHERE bpbelnr = lpkdbelnr and bpbeltyp = lpkdbeltyp and bpmankey = lpkdbelman and bpposnr = lpkdposnr), 0)
 END as DEC(15,2)) as xVkPreis
";
                }

                // lOk is set before the position, storage-location and VAT queries run. A failure
                // in those queries does not reset it.
                TmpHolenDok.lOk.elOk = true;

                // Every joined article column is wrapped in ISNULL so positions without an article
                // master record still get typed defaults. The ardez column is capped at min(2,
                // ve002) decimals for articles with arlewerk = 1. For example, with ve002 = 3 the
                // cap is 2, and with ve002 = 1 it is 1.
                cSql = $@"
 SELECT {ecTabBestlp}.*,
 ' ' as xStatus,
 cast(0 as DECIMAL(15,3)) as xMgIst,
 cast('' as text) as xStatIds,
 isnull(artyp, '') as artyp,
 isnull(aranummer, '') as aranummer,
 cast(isnull(aspben, isnull(arben, '')) as VARCHAR( 150 )) as arben,
 isnull(armwstsatz, 0) as armwstsatz,
 isnull(aeekpreis, 0) as aeekpreis,
 isnull(aeekpreis2, 0) as aeekpreis2,
 isnull(arvkdez, 2) as arvkdez,
 isnull(arekdez, 2) as arekdez,
 isnull(arenaender, 0) as arenaender,
 'ardez' = case when ael.ardez is null then 0
 when ael.arlewerk = 1 then {SqlFuncString.CharExp(Math.Min(2, ExeStart.DDve._ve002MaxZulDezimalst))}
 else ael.ardez end,
 isnull(arlewerk, 0) as arlewerk, 
 isnull(arohnebest, cast(0 as bit)) as arohnebest,
 isnull(aeekpr2p, 0) as aeekpr2p,
 isnull(aeekpr2t, cast(null as datetime)) as aeekpr2t,
 isnull(ararchiv, 0) as ararchiv,
 isnull(archargen, 000000000) as archargen,
 isnull(arkeinean, cast(0 as bit)) as arkeinean,
 isnull(arsernr, 000000000) as arsernr,
 isnull(arsernk, 0) as arsernk,
 isnull(arkzselekt, '') as arkzselekt,
 isnull(arnurkomp, 0) as arnurkomp,
 isnull(argewicht, 0) as argewicht,
 isnull(areargew, 0) as areargew,
 isnull(arvolum, 0) as arvolum,
 isnull(arme, 0) as arme,
 isnull(arkodruck, 0) as arkodruck,
 isnull(arekodruck, 0) as arekodruck,
 isnull(arukompdr, 0) as arukompdr,
 isnull(arintrast, 0) as arintrast,
 isnull(arherstnr, '') as arherstnr,
 isnull(aralkenn, '') as aralkenn,
 isnull(ISNULL(asperwben, arerwben), '') as arerwben,
 isnull(arerwbedit, 0) as arerwbedit,
 isnull(arbemerk1, '') as arbemerk1,
 isnull(arbemerk2, '') as arbemerk2,
 isnull(arbemerk3, '') as arbemerk3,
 isnull(arbemerk4, '') as arbemerk4,
 isnull(arkeinpack, 0) as arkeinpack,
 ISNULL((SELECT TOP 1 CAST(annotizen as varchar(8000)) FROM aelnt WITH(NOLOCK)
 WHERE annummer = ael.aridnr
 AND anstamm = 1), '') as arnotizen,
 isnull(areancode, '') as areancode,
 isnull(arohnekalk, 0) as arohnekalk,
 isnull(aregruppe, ' ') as aregruppe,
 isnull(arweet, 0) as arweet,
 isnull(argarkenn, ' ') as argarkenn,
 isnull(argarmon, 0) as argarmon,
 isnull(arergkenn, ' ') as arergkenn,
 isnull(arergmon, 0) as arergmon,
 isnull(arlfgkenn, ' ') as arlfgkenn,
 isnull(arlfgmon, 0) as arlfgmon,
 isnull(awempfvk, 0) as apempfvk,
 isnull(awempfvk, 0) as awempfvk,
 isnull(arvarid1, 0) as arvarid1,
 isnull(arvaria1, '') as arvaria1,
 isnull(arvarid2, 0) as arvarid2,
 isnull(arvaria2, '') as arvaria2,
 isnull(arelweg, cast(0 as BIT)) as arelweg,
 isnull(arauftrbez, cast(0 as BIT)) as arauftrbez,
 isnull(arpakindex, 0) as arpakindex,
 isnull(arkeinvers, 0) as arkeinvers,
 isnull(arkeinekvers, cast(0 as bit)) as arkeinekvers,
 lpstueck as xBedarf,
 space(15) as xBedarfC,
 isnull(komabk, '') as komabk,
 isnull(komakey, '') as komakey,
 isnull(komafarbe, 0) as komafarbe,
 isnull(komafarfo, 0) as komafarfo
 {ecWe_DezAndUmsMwSt}
 FROM {ecTabBestlp} WITH(NOLOCK)
 {DorteRex.DDTabJoin.LeftJoin_Bestlp_Ael}
 {DorteRex.DDTabJoin.LeftJoin_Ael_Aelek}
 {DorteRex.DDTabJoin.LeftJoin_Ael_AelpWah}
 {DorteRex.DDTabJoin.LeftJoin_Ael_Aelsprach}
 {DorteRex.DDTabJoin.LeftJoin_Ael_Kome}
 LEFT JOIN komarker WITH(NOLOCK) on komakey = armarker
 Where {cAndPos}
 ORDER BY lpposnr
";

                TmpHolenDok.TmpBelPos = DDRFreeSelect.bSuchToDataTable(cSql);

                // Storage locations are loaded only for current orders and only when ve1596 is
                // active. In every other case TmpBelLago stays the empty result created above.
                if (ExeStart.DDve._ve1596EKVKLagerorteZuordnen && !string.IsNullOrWhiteSpace(ecTabBestlp_lago))
                {
                    string cSqlAlg = $@"
 SELECT * FROM {ecTabBestlp_lago} WITH(NOLOCK)
 where bobelid = {SqlFuncString.CharExp(nBelId)}
 and bobeltyp = {SqlFuncString.CharExp(cBelTyp, false)}
";

                    TmpHolenDok.TmpBelLago = DDRFreeSelect.bSuchToDataTable(cSqlAlg);
                }

                cSql = "SELECT * FROM " + ecTabBestlkmwst + " WITH(NOLOCK) WHERE " + cAndMwSt;
                TmpHolenDok.TmpBelMwst = DDRFreeSelect.bSuchToDataTable(cSql);

                // prebellbest
                if (lTrans)
                {
                    string cSqlPt = "SELECT * FROM prbellbest WITH(NOLOCK) WHERE xxprotnr = " + cBelNr;
                    TmpHolenDok.TmpBestProt = DDRFreeSelect.bSuchToDataTable(cSqlPt);
                }
            }

            return TmpHolenDok;
        }

        /// <summary>
        /// *** Lieferant holen
        /// (alt)LfStammHolenFetch
        /// </summary>
        /// <param name="nLfNummer"></param>
        /// <returns></returns>
        internal static HolenStamm Ek_HolenStamm(int nLfNummer, int nLfMankey = 0)
        {
            string cGfDatum;
            string cLinkGfik;
            // The revenue chart columns are selected and joined only when both the ve742 setting
            // and the vb flag are active. Otherwise gfdatum and gfums are still returned as
            // constants, so the result always has the same columns.
            if (ExeStart.DDve._ve742UmsatzGrafikLiefAktiv && ExeStart.DDvbkenn._vb_EkUmsatz)
            {
                cGfDatum = " gfdatum, isnull(gfums, '') as gfums";
                cLinkGfik = DDTabJoin.LeftJoin_Lief_Grafik;
            }
            else
            {
                cGfDatum = " NULL as gfdatum, '' as gfums";
                cLinkGfik = "";
            }
            // Mandant key 0 means the default supplier mandant (DDman.nLief).
            if (nLfMankey == 0)
            {
                nLfMankey = ExeStart.DDman.nLief;
            }


            // Filiale liegt mit lieffil.likdnummer
            string cFilial = ExeStart.DDfil.CFILIALE;
            string ecXFilialenKundenNr;
            // The branch-specific customer number is looked up only when a branch is set. It
            // replaces lfkdnummer further below.
            if (!string.IsNullOrWhiteSpace(cFilial))
            {
                ecXFilialenKundenNr = $" ISNULL((SELECT likdnummer FROM lieffil WITH(NOLOCK) WHERE linummer = lfnummer and limankey = lfmankey and lifil = {SqlFuncString.CharExp(cFilial, false)} ), '') as xFilKdNr,";
            }
            else
            {
                ecXFilialenKundenNr = "'' as xFilKdNr,";
            }

            string ecNotizSt;
            if (!ExeStart.DDve._ve1312EkLiefNotizenAnzeigen)
            {
                ecNotizSt = "'' as xNotizSt,";
            }
            else
            {
                ecNotizSt = " ISNULL((SELECT TOP 1 cast(lnnotizen as varchar(8000)) FROM liefnt WITH(NOLOCK) WHERE lnnummer = lfnummer and lnmankey = lfmankey and lnstamm = 1 ORDER by lnnummer), '') as xNotizSt,";
            }

            string cSql = $@"
 SELECT lief.*, adressen.*,
 lfwae as xWaeh,
 ISNULL((SELECT TOP 1 lnnummer FROM liefnt WITH(NOLOCK)
 WHERE lnnummer = lfnummer and lnmankey = lfmankey and lnbelnr = 0
 ORDER by lnnummer), 0) as xNotiz,
 {ecNotizSt}
 {ecXFilialenKundenNr}
 {cGfDatum}
 FROM lief WITH(NOLOCK)
 {DDTabJoin.InnerJoin_Lief_Adressen}
 {cLinkGfik}
 WHERE lfnummer = {SqlFuncString.CharExp(nLfNummer)}
 and lfmankey = {SqlFuncString.CharExp(nLfMankey)}
";
            DDretDataTable trInsert = DDRFreeSelect.bSuchToDataTable(cSql);

            var TmpHoleStamm = new HolenStamm
            {
                lOK = new DDretBool(false)
            };

            // lOK stays false when no supplier matched, and TmpStamm and TmpStammBefe are then not
            // set.
            if (trInsert.elOk && trInsert.enCount > 0)
            {
                TmpHoleStamm.lOK.elOk = trInsert.elOk && trInsert.enCount > 0;
                TmpHoleStamm.TmpStamm = trInsert.fGetTopOne();

                // When the supplier belongs to a mandant other than the active one and ve1306 is
                // on, the customer number comes from the LIEFMAND read service instead of the lief
                // row.
                if (ExeStart.DDve._ve1306LiefKundenNrProMandant && !(nLfMankey == ExeStart.DDman.nAktiverMandant))
                {
                    DDFactory.IDDRead service = DDFactory.DDFactoryRead.CreateRead("LIEFMAND");
                    DDretString ectResult = service.fGetName(nLfNummer);
                    string ecKundenNr = ectResult.ecString;
                    TmpHoleStamm.TmpStamm["lfkdnummer"] = ecKundenNr;
                }

                // Filiale liegt mit lieffil.likdnummer
                if (TmpHoleStamm.TmpStamm.GetInt("xFilKdNr") != 0)
                {
                    TmpHoleStamm.TmpStamm["lfkdnummer"] = TmpHoleStamm.TmpStamm.GetInt("xFilKdNr");
                }
                if (ExeStart.DDve._ve1213BenFelLiefAktiv)
                {
                    // nlfnummer = liefbefe.lxnummer
                    cSql = $@"
 SELECT *
 FROM liefbefe WITH(NOLOCK)
 WHERE lxnummer = {SqlFuncString.CharExp(nLfNummer)}
 and lxmankey = {SqlFuncString.CharExp(nLfMankey)}
";
                    trInsert = DDRFreeSelect.bSuchToDataTable(cSql);
                    TmpHoleStamm.TmpStammBefe = trInsert.fGetTopOne();
                }
            }

            return TmpHoleStamm;
        }

        #region Access-Funktion
        /// <summary>
        /// *** Lagerwertausgleich 
        /// Erzeugung Protokoll-Rows
        /// (Ersatz von arshsqprekupdlw- Protokoll in Lager schreiben)
        /// </summary>
        /// <param name="oTran"> * Trans Object</param>
        /// <param name="pKey"> van pkey string</param>
        /// <param name="pIdnr"> van pidnr int 10</param>
        /// <param name="pLager"> van plager string </param>
        /// <param name="bestand"> van pbestand double 10,3 </param>
        /// <param name="pEkPreisA"> van pekpreisa double 15,2 </param>
        /// <param name="pEkPreisN"> van pekpreisn double 15,2 nicht null mit default Wert</param>
        /// <param name="pEkPreis2A"> van pekpreis2a double 15,2 </param>
        /// <param name="pEkPreis2N"> van pekpreis2n double 15,2 </param>
        /// <param name="pEkPreis3A"> van pekpreis3a double 15,2 </param>
        /// <param name="pEkPreis3N"> van pekpreis3n double 15,2 </param>
        /// <param name="pEkPr2pA"> van pekpr2pa long 10 </param>
        /// <param name="pEkPr2pN"> van pekpr2pn long 10  </param>
        /// <param name="pEkPr2tA"> van pekpr2ta datetime 10 </param>
        /// <param name="pEkPr2tN"> van pekpr2tn datetime 10</param>
        /// <param name="pEdatum"> van pedatum date 10 dflt: sysdate </param>
        /// <param name="pEkPreisFw"> van pekpreisfw double 15,2 </param>
        /// <param name="peWaehrung"> van pewaehrung char 3 </param>
        /// <param name="pEuKurs"> van peukurs double 10,5 </param>
        /// <param name="pEuEinh"> van peueinh double 10,5 </param>
        /// <param name="parEink"> van parEink double 15,3 nicht null mit default Wert</param>
        /// <param name="peuKey"> van peUKey  char 15 nicht null mit default Wert</param>
        /// <param name="peuKey2"> van peUKey2 char 15 nicht null mit default Wert</param>
        /// <param name="peBelegNr">  van peBelegNr char 20 nicht null mit default Wert</param>
        /// <param name="pBemerk"> pBemerk char(154) not null default space(154) ' Bemerkung</param>
        /// <param name="pBeltyp"> van pbeltyp  char  1</param>
        /// <param name="pBelnr">  van pBelnr int 10</param>
        /// <returns></returns>
        internal static DDretString Ek_Lagerwertausgleich_Insert_prekupd
        (BfSqlAelTran oTran = null,
            string pKey = "",
            int pIdnr = 0,
            string pLager = "",
            decimal bestand = 0,
            decimal pEkPreisA = 0,
            decimal pEkPreisN = 0,
            decimal pEkPreis2A = 0,
            decimal pEkPreis2N = 0,
            decimal pEkPreis3A = 0,
            decimal pEkPreis3N = 0,
            decimal pEkPr2pA = 0,
            decimal pEkPr2pN = 0,
            DateTime? pEkPr2tA = null,
            DateTime? pEkPr2tN = null,
            DateTime? pEdatum = null,
            decimal pEkPreisFw = 0,
            string peWaehrung = "",
            decimal pEuKurs = 0,
            decimal pEuEinh = 0,
            decimal parEink = 0M,
            string peuKey = "",
            string peuKey2 = "",
            string peBelegNr = "",
            string pBemerk = "",
            string pBeltyp = "",
            int pBelnr = 0
            )
        {
            // When no valid date is passed, the current server date is used for pedatum.
            string insceLieferdatum = !pEdatum.IsInvalidDateTime() ? SqlFuncString.CharExp(pEdatum, false) :
                DDsql.fSysDateC(false);
            // Optional columns are listed only when their value is non-zero or non-blank, so the
            // table defaults apply to them. The column list and the value list must use exactly
            // the same conditions in the same order, or values shift into the wrong columns.
            // PEKPREISN, PAREINK, the keys, the note and the stamp columns are always written,
            // even when they are zero or blank.
            var tmpc = $@"
 insert into prekupd
 (PKEY
 {(pIdnr == 0 ? "" : ",PIDNR")}
 {(string.IsNullOrWhiteSpace(pLager) ? "" : ",PLAGER")}
 {(bestand == 0 ? "" : ",PBESTAND")}
 {(pEkPreisA == 0 ? "" : ",PEKPREISA")}
 ,PEKPREISN
 {(pEkPreis2A == 0 ? "" : ",PEKPREIS2A")}
 {(pEkPreis2N == 0 ? "" : ",PEKPREIS2N")}
 {(pEkPreis3A == 0 ? "" : ",PEKPREIS3A")}
 {(pEkPreis3N == 0 ? "" : ",PEKPREIS3N")}
 {(pEkPr2pA == 0 ? "" : ",PEKPR2PA")}
 {(pEkPr2pN == 0 ? "" : ",PEKPR2PN")}
 {(pEkPr2tA.IsInvalidDateTime() ? "" : ",PEKPR2TA")}
 {(pEkPr2tN.IsInvalidDateTime() ? "" : ",PEKPR2TN")}
 ,pedatum
 {(pEkPreisFw == 0 ? "" : ",pekpreisfw")}
 {(string.IsNullOrWhiteSpace(peWaehrung) ? "" : ",pewaehrung")}
 {(pEuKurs == 0 ? "" : ",peukurs")}
 {(pEuEinh == 0 ? "" : ",peueinh")}
 ,PAREINK
 ,PEUKEY
 ,PEUKEY2
 ,PEBELEGNR
 ,PBEMERK
 {(string.IsNullOrWhiteSpace(pBeltyp) ? "" : ",PBELTYP")}
 {(pBelnr == 0 ? "" : ",PBELNR")}
 ,PWSDATUM
 ,PWSZEIT
 ,PWSNAME
 ,PMANKEY)
 VALUES(
 {SqlFuncString.CharExp(pKey, false)}
 {(pIdnr == 0 ? "" : ", " + SqlFuncString.CharExp(pIdnr))}
 {(string.IsNullOrWhiteSpace(pLager) ? "" : ", " + SqlFuncString.CharExp(pLager, false))}
 {(bestand == 0 ? "" : ", " + SqlFuncString.CharExp(bestand))}
 {(pEkPreisA == 0 ? "" : ", " + SqlFuncString.CharExp(pEkPreisA))}
 ," + SqlFuncString.CharExp(pEkPreisN) + @"
 " + (pEkPreis2A == 0 ? "" : ", " + SqlFuncString.CharExp(pEkPreis2A)) + @"
 " + (pEkPreis2N == 0 ? "" : ", " + SqlFuncString.CharExp(pEkPreis2N)) + @"
 " + (pEkPreis3A == 0 ? "" : ", " + SqlFuncString.CharExp(pEkPreis3A)) + @"
 " + (pEkPreis3N == 0 ? "" : ", " + SqlFuncString.CharExp(pEkPreis3N)) + @"
 " + (pEkPr2pA == 0 ? "" : ", " + SqlFuncString.CharExp(pEkPr2pA)) + @"
 " + (pEkPr2pN == 0 ? "" : ", " + SqlFuncString.CharExp(pEkPr2pN)) + @"
 " + (pEkPr2tA.IsInvalidDateTime() ? "" : ", " + SqlFuncString.CharExp(pEkPr2tA, false)) + @"
 " + (pEkPr2tN.IsInvalidDateTime() ? "" : ", " + SqlFuncString.CharExp(pEkPr2tN, false)) + @"
 ," + insceLieferdatum + @"
 " + (pEkPreisFw == 0 ? "" : ", " + SqlFuncString.CharExp(pEkPreisFw)) + @"
 " + (string.IsNullOrWhiteSpace(peWaehrung) ? "" : ", " + SqlFuncString.CharExp(peWaehrung, false)) + @"
 " + (pEuKurs == 0 ? "" : ", " + SqlFuncString.CharExp(pEuKurs)) + @"
 " + (pEuEinh == 0 ? "" : ", " + SqlFuncString.CharExp(pEuEinh)) + @"
 ," + SqlFuncString.CharExp(parEink) + @"
 ," + SqlFuncString.CharExp(peuKey, false) + @"
 ," + SqlFuncString.CharExp(peuKey2, false) + @"
 ," + SqlFuncString.CharExp(peBelegNr, false) + @"
 ," + SqlFuncString.CharExp(pBemerk, false) + @"
 " + (string.IsNullOrWhiteSpace(pBeltyp) ? "" : ", " + SqlFuncString.CharExp(pBeltyp, false)) + @"
 " + (pBelnr == 0 ? "" : ", " + SqlFuncString.CharExp(pBelnr)) + @"
 ," + DDsql.fSysDateC(false) + @"
 ," + DDsql.fSysTimeC(false) + @"
 ," + SqlFuncString.CharExp(ExeStart.DDdspath._dWorkStation, false) + @"
 ," + ExeStart.DDman.cAktiverMandant + @"
)";

            DDretString ectret = new DDretString();

            // Without a transaction, nothing is executed. The SQL text is returned in ecString for
            // the caller, and elOk stays at its default.
            if (oTran != null)
            {
                ectret.elOk = (bool)oTran.ExecuteQuery(tmpc);
            }
            else
            {
                ectret.ecString = tmpc;
            }
            return ectret;
        }
        #endregion
        #region Dynamische Funktionen

        #region Position Lw
        /// <summary>
        /// Lw Position
        /// bearbeitet den kalkulatorischen EK in den Positionen
        /// und liefert diesen zurück
        /// </summary>
        /// <param name="nKalkEk"></param>
        /// <param name="nMengeWE">herein mit - (bedeutet bisher 1:n Abwertung)</param>
        /// <param name="nArEKDez"></param>
        /// <param name="dt_BelPos"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        internal static decimal Ek_Lagerwertausgleich_Position(
            decimal nKalkEk, decimal nMengeWE, int nArEKDez, DataTable dt_BelPos, ref string message
            )
        {
            //  HEREIN NUR BETRAG einer Abwertung
            // nicht mit - belegt
            // (ergibt keinen Sinn da herein immer eine Abwertung erfolgt!)
            if (nMengeWE > 0)
            {
                DataRow oRow = dt_BelPos?.Rows[0];

                if (oRow != null)
                {
                    var ecRowZusatz = oRow.GetString("lpzusatzxml");
                    // The devaluation amount is taken from the ekpreisn element of the position
                    // XML. When the amount is 0, nothing changes, including the XML.
                    var ecAbwertung = FuncString.XmlImp(FuncString.XmlGetElem(ecRowZusatz, "ekpreisn").Result, "N");
                    decimal nKlkEkNeuAbwertung = ecAbwertung;

                    if (nKlkEkNeuAbwertung != 0)
                    {
                        // Kalk. EK um diesen Betag verringern - allerdings Gefahr, dass der Betrag überschritten wird
                        // Prüfung vor, um nicht in ein Minus zu geraten
                        var nKalkEk2 = nKalkEk;
                        nKalkEk -= nKlkEkNeuAbwertung;

                        // The price is clamped at 0, and a warning with a trailing '|' separator
                        // is appended to the message. For example, kalk. EK 5.00 with a
                        // devaluation of 7.50 gives 0 and warning W1397.
                        if (nKalkEk < 0)
                        {
                            message += "W1397: Achtung: aufgrund der zu hohen Abwertung wird der kalk. EK mit 0 gespeichert !|";
                            nKalkEk = 0;
                        }

                        // 1596 Alten kalk Ek in der Zeile {xml}FFEKAufAbBew merken
                        var cRowZusatzBew = oRow.GetString("lpzusatzxml");
                        string cRowZusatzFakeAufAbBew = FuncString.XmlGetElem(cRowZusatzBew, "FFEKAufAbBew").Result;
                        string cRowZusatzFakeAufAbBew_Aktu = cRowZusatzFakeAufAbBew;

                        var vRowZusatzEkAltAb = FuncString.XmlGetElem(cRowZusatzFakeAufAbBew_Aktu, "kalkekalt").Result;
                        cRowZusatzFakeAufAbBew_Aktu = cRowZusatzFakeAufAbBew_Aktu.Replace("<kalkekalt>" + vRowZusatzEkAltAb + "</kalkekalt>",
                                $"<kalkekalt>{nKalkEk2}</kalkekalt>");

                        var vRowZusatzEkAltAb2 = FuncString.XmlGetElem(cRowZusatzFakeAufAbBew_Aktu, "kalkekneu").Result;
                        cRowZusatzFakeAufAbBew_Aktu = cRowZusatzFakeAufAbBew_Aktu.Replace("<kalkekneu>" + vRowZusatzEkAltAb2 + "</kalkekneu>",
                            $"<kalkekneu>{nKalkEk}</kalkekneu>");

                        // The old FFEKAufAbBew fragment is replaced inside the full lpzusatzxml,
                        // so other elements such as ekpreisn stay in the row.
                        string cRowZusatzBew2 = cRowZusatzBew.Replace(cRowZusatzFakeAufAbBew, cRowZusatzFakeAufAbBew_Aktu);

                        // This always writes to the first row of dt_BelPos, the same row the
                        // devaluation was read from. With several positions in the table, only the
                        // first one is adjusted.
                        dt_BelPos.Rows[0]["lpzusatzxml"] = cRowZusatzBew2;
                    }
                }
            }

            return nKalkEk;
        }    // function
        #endregion

        #region Position Reinverwert
        /// <summary>
        /// Lw Position
        /// bearbeitet den kalkulatorischen EK in den Positionen
        /// und liefert diesen zurück
        /// </summary>
        /// <param name="nReinEk"></param>
        /// <param name="nMengeWE">herein mit - (bedeutet bisher 1:n Abwertung)</param>
        /// <param name="nArEKDez"></param>
        /// <param name="oRow">Einzelne Row zur Ausgabe im dt_BelPos</param>
        /// <param name="message"></param>
        /// <returns></returns>
        internal static decimal Ek_Lagerwertausgleich_Position_Ekrein(
            decimal nReinEk, decimal nMengeWE, int nArEKDez, ref DataRow oRow, ref string message
            )
        {
            //  HEREIN NUR BETRAG einer Abwertung
            // nicht mit - belegt
            // (ergibt keinen Sinn da herein immer eine Abwertung erfolgt!)
            if (nMengeWE > 0)
            {
                // This is the same devaluation read as in Ek_Lagerwertausgleich_Position, but
                // applied to the given row and the net purchase price. It writes reinekalt and
                // reinekneu instead of kalkekalt and kalkekneu.
                var ecAbwertung2 = FuncString.XmlImp(FuncString.XmlGetElem(oRow.GetString("lpzusatzxml"), "ekpreisn").Result, "N");
                decimal nKlkEkNeuAbwertung = ecAbwertung2;

                if (nKlkEkNeuAbwertung != 0)
                {
                    // Kalk. EK um diesen Betag verringern - allerdings Gefahr, dass der Betrag überschritten wird
                    // Prüfung vor, um nicht in ein Minus zu geraten
                    var nKalkEk2 = nReinEk;
                    nReinEk -= nKlkEkNeuAbwertung;

                    // The net price is clamped at 0 in the same way, for example 3.00 minus 4.00
                    // gives 0 plus warning W1397.
                    if (nReinEk < 0)
                    {
                        message += "W1397: Achtung: aufgrund der zu hohen Abwertung wird der kalk. EK mit 0 gespeichert !|";
                        nReinEk = 0;
                    }

                    // 1596 Alten rein Ek in der Zeile {xml}FFEKAufAbBew merken
                    var cRowZusatzBew = oRow.GetString("lpzusatzxml");
                    string cRowZusatzFakeAufAbBew = FuncString.XmlGetElem(cRowZusatzBew, "FFEKAufAbBew").Result;
                    string cRowZusatzFakeAufAbBew_Aktu = cRowZusatzFakeAufAbBew;

                    var vRowZusatzEkAltAb = FuncString.XmlGetElem(cRowZusatzFakeAufAbBew_Aktu, "reinekalt").Result;
                    cRowZusatzFakeAufAbBew_Aktu = cRowZusatzFakeAufAbBew_Aktu.Replace("<reinekalt>" + vRowZusatzEkAltAb + "</reinekalt>",
                        $"<reinekalt>{nKalkEk2}</reinekalt>");

                    var vRowZusatzEkAltAb2 = FuncString.XmlGetElem(cRowZusatzFakeAufAbBew_Aktu, "reinekneu").Result;
                    cRowZusatzFakeAufAbBew_Aktu = cRowZusatzFakeAufAbBew_Aktu.Replace("<reinekneu>" + vRowZusatzEkAltAb2 + "</reinekneu>",
                        $"<reinekneu>{nReinEk}</reinekneu>");

                    // As in the kalk. EK variant, the updated FFEKAufAbBew fragment replaces the
                    // old one inside the full lpzusatzxml, so the other content is kept.
                    string cRowZusatzBew2 = cRowZusatzBew.Replace(cRowZusatzFakeAufAbBew, cRowZusatzFakeAufAbBew_Aktu);

                    oRow["lpzusatzxml"] = cRowZusatzBew2;
                }
            }

            return nReinEk;
        }    // function
        #endregion
        #endregion
    }
}
