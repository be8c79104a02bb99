/*
 * Builds T-SQL batches that copy an article row from ael together with its dependent rows. With no
 * new article number, the batch archives the current state into the x-prefixed history tables and
 * tags every copied row with the new history id. With a new article number, it duplicates the
 * article inside ael, renames the copy, and gives the copied child rows the copy's new id.
 * Depending on cVarNummerFuerTextRueckgabe, the batch either runs at once in its own committed
 * transaction or is returned as text. St_WvorHistory copies one wvor row into xwvor in the same
 * way.
 */
namespace pelveRel
{
    using dnI18n.Properties;
    using System.Data;

    internal static class Historie
    {

        /// <summary>
        /// cFormkz chooses which optional tables are included, cAraNummer switches between history
        /// mode and copy mode, and a non-blank cArGruppe reduces the batch to the article and its
        /// category and barcode rows. The remaining parameters are used only in copy mode.
        /// </summary>
        internal static DDretString Ael_History(string cFormkz, int nAelId, string cVarNummerFuerTextRueckgabe = "", string cAraNummer = "", string cArBen = "", string cArErwBen = "", string cArGruppe = "", int nArvarid1 = 0, string cArvaria1 = "", int nArvarid2 = 0, string cArvaria2 = "")
        {
            var oRet = new DDretString("");

            // A blank form code or article id 0 fails with elOk false before any SQL is built or
            // run.
            if (string.IsNullOrWhiteSpace(cFormkz) || nAelId == 0)
            {
                oRet.elOk = false;
                return oRet;
            }

            // Holds the name of the T-SQL variable that stores the new identity; every child
            // insert writes it as the history id or as the new article id. Without a name from the
            // caller, the batch declares @nAelIdNeu itself.
            string cVarEinfügen;

            //bits aus command text mit einfügen, mai falscher Sql-Syntax bei Historie
            if (!string.IsNullOrWhiteSpace(cVarNummerFuerTextRueckgabe))
            {
                cVarEinfügen = cVarNummerFuerTextRueckgabe;
            }
            else
            {
                cVarEinfügen = "nAelIdNeu";
            }

            string cHistorieTable;
            bool lDeklarieren;

            // A blank cAraNummer selects history mode: the target becomes xael and lDeklarieren
            // puts each table's key column into its column list, so the original id is kept beside
            // the history id. Otherwise the copy goes back into ael without aridnr, and the
            // identity supplies the new id.
            if (string.IsNullOrWhiteSpace(cAraNummer))
            {
                cHistorieTable = "x";
                lDeklarieren = true;
            }
            else
            {
                cHistorieTable = "";
                lDeklarieren = false;
            }



            // Formatted once and used as the WHERE value that selects the source article's rows in
            // every statement of the batch.
            string cNewIdExp = SqlFuncString.CharExp(nAelId);

            string cEinsetzen1 = @"
" + (lDeklarieren ? "aridnr," : "") + @"
artyp,aranummer,arben,arsverkauf,arme,arpe,ardez,arprlist,argewicht,arekwerk,areingabe,
arletztaen,armwstsatz,argruppe,archargen,arsernr,arsernk,arkzselekt,ararchiv,arhinctrl,arhinweis1,arhinweis2,
argarkenn,argarmon,arergkenn,arergmon,arlfgkenn,arlfgmon,
arweet,wslock,arerwben,argesber,arherstnr,areanauto,arkeinean,areancode,
arwsname,arwszeit,arleanz,arlewerk,arkodruck,arkatben,arkaterw,
arnurkomp,arnaender,arerwbedit,arpckonfig,ardrkomm,armankey,
aralidnr,arurl,aroaktiv,arospecial,arohnebest,arlagware,ardurchl,arminus,artaragr,
arbemerk1,arbemerk2,arbemerk3,arintrast,aroums,arohnekalk,
armontzeit,armitugr,arukompdr,arnoaktiv,arsperre,arekodruck,
arenaender,aregruppe,arkeinpack,argematyp,argemawert,arohneumb,arkeinimp,armangrup,
arprodm,areink,arkatbild1,arkatbild2,arkatbild3,araenzeit,arkeinvers,arkeinprov,arpausch,
arautoris,ARODATAVAI,ARONLSORT,ARONLFSK18,ARONLLAGER,ARONLSHIPT,ARONLSHORT,ARONLKEYWO,
ARONLMETTI,ARONLMETDE,ARONLMETKY,areargew,arvarid1,arvaria1,arvarid2,arvaria2,ardummy,arlaufzeit,
ARKOA,ARKST,ARKTR,ARKOAE,ARKSTE,ARKTRE,ARDIML,ARDIMH,ARDIMW,ARVOLUM,ARVKDEZ,
arkeinkomp,aronlid,arurland,arzub1,arzub2,arzub3,arrsfehlcd,arbemerk4,arbeaeing,
arekdez,arkeinpw,arkatalnr,arelweg,arzcodenr,arvkpreis0,arkeinrab,
arkatbild4,arkatbild5,arkatbild6,arkatbild7,arkatbild8,arkatbild9,arkatbild10,argrundkoef,arpakindex,
armanautor,arneosid,aregisid,arcopid,arwerbkost,armarker,arohnebed,arzollproz,arlogist,arumbidnr,
aroefauf,arekausvk,arwaetdr,argeraet,argutsch,arauftrbez,arzentupd,arek2aen,arauslauf,arfiliale,aranzpack,argrvkausk,arasin,
armontfil,aralidnronl,arkeinmont,argrvkfix,argsaccid,arpackbund,
arebeBKat1,arebeBKat2,arebShKat1,arebShKat2,arebAuct,arebDurat,arebItmCo,
arebbest,arebpreis,arebepid,arebisbn,arebupc,arebvsart,arebKeyf1,arebKeyf2,arebKeyf3,arebKeyf4,arebKeyf5,arebdescr,
arebmaxitm,arebretpos,arebretpol,arebsubt,ardirauto,arkeinkoop,arauslag,aralkenn,arvkzuschl,arnuronline,arlagfilter,
arhinaktiv,arhintyp,areekz,arleasing,arpfandidnr,armhd,argemamand,arsosrefid,arkeinekvers,arlitbat,arloprop,arbildauto,
arupdidnr,arebtitle,arelelief,arsammkont,arveloid,arprodsnr,arfollidnr,argegukla,argegugew,arprlager,areoldatum,armhdtag,
arvkkat3,arskuam,arfnskuam,arextgutsch
";


            // Each child list omits its key column in copy mode, because each child INSERT names
            // that key first and fills it from the identity variable. In history mode the original
            // key is copied as an ordinary column after the history id.
            string cEinsetzen2 = (lDeklarieren ? "aeidnr," : "") + @" aeekpreis,aeekpreis2,aeekprep,aeekpr2p,aeekpr2t,aeekpreis3,aemankey,updtime,aeinventbew,aedatumbew,aebembew,aedummy,aebasisekproz,aeekpr2proz";

            string cEinsetzen3 = (lDeklarieren ? "BCIDNR," : "") + @" BCCODE,bcmenge";

            string cEinsetzen4 = (lDeklarieren ? "alidnr," : "") + @" allfdnr,allnummer,albestnr,aldatum,albem,alliefzeit,alekpreis,alwaehrung,alempfvk,alzollproz,alfrachtpr,alprst1,alprst2,alprst3,alprst4,alekst1,alekst2,alekst3,alekst4,alprst5, alprst6, alprst7, alprst8, alprst9, alprst10,alekst5, alekst6, alekst7, alekst8, alekst9, alekst10,albonus,albonusart,albonuswae,almankey,updtime,alliefbest,almindbest,allfmain,alkeinanf,alneosek,alneosbest,alegisek,alcopek,alegisbest,albestfav,aldatbis,alretpreis,alproduz,alinhaber";

            string cEinsetzen5 = (lDeklarieren ? "kkidnr," : "") + @" kktyp,kkkat,kklfdnr";
            string cEinsetzen6 = (lDeklarieren ? "kkidnr2," : "") + @" kkkat2,kklfdnr2";
            string cEinsetzen7 = (lDeklarieren ? "kkidnr3," : "") + @" kkkat3,kklfdnr3";

            // Unlike the other lists, this one keeps azidnr in copy mode as well, while azaidnr is
            // set to the new id.
            string cEinsetzen8 = (lDeklarieren ? "AZAIDNR," : "azidnr,") + @" AZLNUMMER,AZMENGE,AZALTERN,azkartnr,azkartean,azfrei1,azfrei2,azfrei3,azfrei4,azfrei5,azfrei6,azfrei7,azfrei8,azfrei9,azfrei10";

            string cEinsetzen9 = (lDeklarieren ? "aspidnr," : "") + @" aspsprach,aspben,asperwben,aspkatben,aspkaterw,ASONLSHORT,ASONLKEYWO,ASONLMETTI,ASONLMETDE,ASONLMETKY";

            string cEinsetzen10 = (lDeklarieren ? "aiidnr," : "") + @" aionummer,aimankey";

            string cEinsetzen11 = (lDeklarieren ? "acidnr," : "") + @" aconummer,acmankey,acoaktiv,acospecial,aconllager,aconlsort,aconlshort,aconlkeywo,aconlmetti,aconlmetde,aconlmetky,ackatben,ackaterw,ackatbild1,ackatbild2,ackatbild3,ackatbild4,ackatbild5,ackatbild6,ackatbild7,ackatbild8,ackatbild9,ackatbild10,acextid,acebmaxitm,acebretpos,acebretpol,acebsubt";

            string cEinsetzen12 = (lDeklarieren ? "agaidnr," : "") + @"aglnummer,agkomp,agmenge,agproz,agfix,agidnr,agaltfix,agaltpreis,agaltern,ageproz,agefix,agnodelete,agkompexp,agkompstd,agzusproz,agprodlfnr";

            string cEinsetzen13 = (lDeklarieren ? "awidnr," : "") + @"AWWAEHRUNG,AWEMPFVK,AWKEINRUND,AWMANKEY,AWPRMIN,AWPRMAX,AWMINMAXBR,AWKOEINK,AWKOHAND,AWKOTEST,AWKOKOST,AWOVSANDTP,AWOVSANDWT,awformel,awformelx,awformely,awkoeinkpr,awkohandpr,awkotestpr,awkokostpr,awVkStaf1,awVkStaf2,awVkStaf3,awVkStaf4,awVkStaf5,awVkStaf6,awVkStaf7,awVkStaf8,awVkStaf9,awVkStaf10,updtime,awgarkalk";

            string cEinsetzen14 = (lDeklarieren ? "anidnr," : "") + @"ANWAEHRUNG,ANMANKEY,ANPID,ANPRNULL,ANVKPREIS,ANVKBRUTT,ANVKPROZ,anvkstne1,anvkstne2,anvkstne3,anvkstne4,anvkstne5,anvkstne6,anvkstne7,anvkstne8,anvkstne9,anvkstne10,anvkstbr1,anvkstbr2,anvkstbr3,anvkstbr4,anvkstbr5,anvkstbr6,anvkstbr7,anvkstbr8,anvkstbr9,anvkstbr10,updtime";

            string cEinsetzen15 = (lDeklarieren ? "atidnr," : "") + @" atoaktiv,atospecial,atosonderk,atmankey";

            string cEinsetzen16 = (lDeklarieren ? "ammidnr," : "") + @" ammkz,ammwert,ammtext,ammorder";

            string cEinsetzen17 = (lDeklarieren ? "MLIDNR," : "") + @" MLLAGER,MLMANKEY,MLTVKTAGE,mlmvkmon,mlanztagum,MLMINBEST,MLSOLBEST,MLMINAUTO,MLLIEFZEIT,MLSICHTYP,MLSICHBEST,MLSICHPROZ,mlherabatt,mlfrei1,mlfrei2,mlfrei3,mlfrei4,mlfrei5,mlfrei6,mlfrei7,mlfrei8,mlfrei9,mlfrei10";

            string cEinsetzen = "";
            // History mode only: 60 rounds of four columns give axchar1, axnum1, axdate1, axbit1
            // up to axbit60, which is 240 columns. They follow axnummer and axmankey and come
            // before the ten axsd columns.
            if (lDeklarieren)
            {
                cEinsetzen = " axnummer, axmankey,";
                for (int i = 1; i <= 60; i++)
                {
                    cEinsetzen += $" axchar{i},axnum{i},axdate{i},axbit{i},";
                }

                cEinsetzen += "axsdchar1, axsdchar2, axsdchar3, axsdchar4, axsdchar5, axsddate1, axsddate2, axsddate3, axsddate4, axsddate5";
            }

            string cToInsert = cEinsetzen1;
            string cToSelect = cEinsetzen1;
            //gespeichert wird immer am Ende da kein output mehr zwischengespeichert werden kann
            if (lDeklarieren)
            {
                // The workstation name is appended as a constant xUser value in the select list,
                // paired with xUser in the insert list, so both lists keep the same length.
                cToInsert += ",xUser";
                cToSelect += "," + SqlFuncString.CharExp(ExeStart.DDdspath._dWorkStation) + " as xUser";
            }


            string cSql = @"SELECT SERVERPROPERTY ('ProductVersion') as xVersion";

            DDretDataTable Ret = DDRFreeSelect.bSuchToDataTable(cSql);

            int nVersion = 0;
            // If the version query fails or returns no row, nVersion stays 0 and @@IDENTITY is
            // used; a version of 8 or higher selects SCOPE_IDENTITY() instead.
            if (Ret.elOk && Ret.fGetTopOne() is DataRow dr)
            {
                nVersion = dr.GetInt("xVersion");
            }

            // In history mode with article id 42, this starts the batch with DECLARE @nAelIdNeu
            // int, then INSERT INTO xael (aridnr, artyp, and so on, xUser), selected from ael
            // where aridnr matches 42. The new identity is then stored in the variable.
            cSql = @"
 DECLARE @" + cVarEinfügen + @" int
 INSERT INTO " + cHistorieTable + @"ael (" + cToInsert + @")
 SELECT " + cToSelect + @"
 FROM ael WITH(NOLOCK)
 WHERE aridnr = " + cNewIdExp + @"
 SET @" + cVarEinfügen + @" = " + (nVersion >= 8 ? " SCOPE_IDENTITY()" : " @@IDENTITY");

            if (!lDeklarieren)
            {
                // Copy mode only: the duplicated row, found through the new id, receives the
                // passed number, descriptions and both variant id and value pairs.
                cSql += @"
 UPDATE ael
 SET aranummer = " + SqlFuncString.CharExp(cAraNummer) + @",
 arben = " + SqlFuncString.CharExp(cArBen) + @",
 arerwben = " + SqlFuncString.CharExp(cArErwBen) + @",
 arvarid1 = " + SqlFuncString.CharExp(nArvarid1) + @",
 arvaria1 = " + SqlFuncString.CharExp(cArvaria1) + @",
 arvarid2 = " + SqlFuncString.CharExp(nArvarid2) + @",
 arvaria2 = " + SqlFuncString.CharExp(cArvaria2) + @"
 where aridnr= @" + cVarEinfügen + @"
";
            }

            //alle queries müssen als select aufgebaut sein, mit insert into kann identity nicht einfach Abgerufen werden, output wird nicht unterstützt, ausserdem select..from
            cSql += @"
 INSERT INTO " + (lDeklarieren ? "xaelka(kkhistid," : "aelka(kkidnr,") + cEinsetzen5 + @")
 SELECT @" + cVarEinfügen + @"," + cEinsetzen5 + @"
 FROM aelka WITH(NOLOCK)
 WHERE kkidnr = " + cNewIdExp + @"
-----------------------
 INSERT INTO " + (lDeklarieren ? "xaelka2(kkhistid2," : "aelka2(kkidnr2,") + cEinsetzen6 + @")
 SELECT @" + cVarEinfügen + @"," + cEinsetzen6 + @"
 FROM aelka2 WITH(NOLOCK)
 WHERE kkidnr2 = " + cNewIdExp + @"
-----------------------
 INSERT INTO " + (lDeklarieren ? "xaelka3(kkhistid3," : "aelka3(kkidnr3,") + cEinsetzen7 + @")
 SELECT @" + cVarEinfügen + @"," + cEinsetzen7 + @"
 FROM aelka3 WITH(NOLOCK)
 WHERE kkidnr3 = " + cNewIdExp + @"
-----------------------
 INSERT INTO " + (lDeklarieren ? "xBARCODES(BCHISTID," : "BARCODES(BCIDNR,") + cEinsetzen3 + @")
 SELECT @" + cVarEinfügen + @"," + cEinsetzen3 + @"
 FROM BARCODES WITH(NOLOCK)
 WHERE BCIDNR = " + cNewIdExp + @"
-----------------------
 " + (lDeklarieren ? @"
 IF EXISTS( SELECT * from AELBEFE with(nolock) where axnummer = " + cNewIdExp + " and axmankey  = " + ExeStart.DDman.cAktiverMandant + @")
 INSERT INTO XAELBEFE (axhistid," + cEinsetzen + @")
 SELECT @" + cVarEinfügen + @"," + cEinsetzen + @"
 FROM AELBEFE WITH(NOLOCK)
 WHERE axnummer = " + cNewIdExp + @"
 AND axmankey = " + ExeStart.DDman.cAktiverMandant : "") + @"
";


            // The aelka, aelka2, aelka3 and BARCODES copies above are always added. AELBEFE is
            // copied only in history mode and only if a row exists for this article and the active
            // client. The price, cost, supplier, language, online, client and feature tables
            // follow only when cArGruppe is blank. Within them, aellief is copied only for form
            // codes AR, ET and GR, ael2 only for GR and LG, and aellager only for AR and ET in
            // history mode. aelek, aelonlid, aelmand and aellager are limited to the active
            // client.
            if (string.IsNullOrWhiteSpace(cArGruppe))
            {
                cSql += @"
 INSERT INTO " + (lDeklarieren ? "xaelek(aehistid," : "aelek(aeidnr,") + cEinsetzen2 + @")
 SELECT @" + cVarEinfügen + @"," + cEinsetzen2 + @"
 FROM aelek WITH(NOLOCK)
 WHERE aeidnr = " + cNewIdExp + @"
 AND aemankey = " + ExeStart.DDman.cAktiverMandant + @"
-----------------------
 INSERT INTO " + (lDeklarieren ? "xaelpwah(awhistid," : "aelpwah(awidnr,") + cEinsetzen13 + @")
 SELECT @" + cVarEinfügen + @"," + cEinsetzen13 + @"
 FROM aelpwah WITH(NOLOCK)
 WHERE awidnr = " + cNewIdExp + @"
-----------------------
 INSERT INTO " + (lDeklarieren ? "xaelpprs(anhistid," : "aelpprs(anidnr,") + cEinsetzen14 + @")
 SELECT @" + cVarEinfügen + @"," + cEinsetzen14 + @"
 FROM aelpprs WITH(NOLOCK)
 WHERE anidnr = " + cNewIdExp + @"
-----------------------
 INSERT INTO " + (lDeklarieren ? "xaelzub(azhistid," : "aelzub(azaidnr,") + cEinsetzen8 + @")
 SELECT @" + cVarEinfügen + @"," + cEinsetzen8 + @"
 FROM aelzub WITH(NOLOCK)
 WHERE azaidnr = " + cNewIdExp + @"
-----------------------
 " + (cFormkz.In(new string[] { "AR", "ET", "GR" }) ? @" 
 INSERT INTO " + (lDeklarieren ? "xaellief(alhistid," : "aellief(alidnr,") + cEinsetzen4 + @")
 SELECT @" + cVarEinfügen + @"," + cEinsetzen4 + @"
 FROM aellief WITH(NOLOCK)
 WHERE alidnr = " + cNewIdExp : "") + @"
-----------------------
 " + (cFormkz.In(new string[] { "GR", "LG" }) ? @" 
 INSERT INTO " + (lDeklarieren ? "xael2(aghistid," : "ael2(agaidnr,") + cEinsetzen12 + @")
 SELECT @" + cVarEinfügen + @"," + cEinsetzen12 + @"
 FROM ael2 WITH(NOLOCK)
 WHERE agaidnr = " + cNewIdExp : "") + @"
-----------------------
 INSERT INTO " + (lDeklarieren ? "xaelsprach(asphistid," : "aelsprach(aspidnr,") + cEinsetzen9 + @")
 SELECT @" + cVarEinfügen + @"," + cEinsetzen9 + @"
 FROM aelsprach WITH(NOLOCK)
 WHERE aspidnr = " + cNewIdExp + @"
-----------------------
 INSERT INTO " + (lDeklarieren ? "xaelonlid(aihistid," : "aelonlid(aiidnr,") + cEinsetzen10 + @")
 SELECT @" + cVarEinfügen + @"," + cEinsetzen10 + @"
 FROM aelonlid WITH(NOLOCK)
 WHERE aiidnr = " + cNewIdExp + @"
 AND aimankey = " + ExeStart.DDman.cAktiverMandant + @"
-----------------------
 INSERT INTO " + (lDeklarieren ? "xaelonline(achistid," : "aelonline(acidnr,") + cEinsetzen11 + @")
 SELECT @" + cVarEinfügen + @"," + cEinsetzen11 + @"
 FROM aelonline WITH(NOLOCK)
 WHERE acidnr = " + cNewIdExp + @"
-----------------------
 INSERT INTO " + (lDeklarieren ? "xaelmand(athistid," : "aelmand(atidnr,") + cEinsetzen15 + @")
 SELECT @" + cVarEinfügen + @"," + cEinsetzen15 + @"
 FROM aelmand WITH(NOLOCK)
 WHERE atidnr = " + cNewIdExp + @"
 AND atmankey = " + ExeStart.DDman.cAktiverMandant + @"
-----------------------
 INSERT INTO " + (lDeklarieren ? "xaelmerk(ammhistid," : "aelmerk(ammidnr,") + cEinsetzen16 + @")
 SELECT @" + cVarEinfügen + @"," + cEinsetzen16 + @"
 FROM aelmerk WITH(NOLOCK)
 WHERE ammidnr = " + cNewIdExp + @"
-----------------------
 " + (cFormkz.In(new string[] { "AR", "ET" }) && lDeklarieren ? @" 
 INSERT INTO xaellager(mlhistid," + cEinsetzen17 + @")
 SELECT @" + cVarEinfügen + @"," + cEinsetzen17 + @"
 FROM aellager WITH(NOLOCK)
 WHERE MLIDNR = " + cNewIdExp + @"
 AND mlmankey = " + ExeStart.DDman.cAktiverMandant : "") + @"
";
            }


            // With a name from the caller, the batch is executed at once and committed in its own
            // transaction, and elOk carries the result. Otherwise nothing is executed and the
            // complete SQL is returned in ecString.
            if (!string.IsNullOrWhiteSpace(cVarNummerFuerTextRueckgabe)) //SQL-Command direkt ausführen, wenn der Text zurückgelien wurde wird er von dort direkt einfach ausgeführt
            {
                oRet.elOk = new BfSqlWrite("oTranHist").bTranConnExecCommit(cSql);
            }
            else //SQL-Command nur zurückgeben, weil nicht direkt durchgeführt wird - schon zurückgeliefert wurde.
            {
                oRet.ecString = cSql;
            }

            return oRet;
        }


        /// <summary>
        /// Copies the wvor row whose wvid equals nBelId into xwvor, using the same column list on
        /// both sides, in its own committed transaction. If no row matches, the INSERT ... SELECT
        /// adds nothing.
        /// </summary>
        internal static DDretBool St_WvorHistory(int nBelId)
        {
            string cEinsetzen = @"WVMANKEY,WVBNUMMER,WVAM,WVUM,WVPERTAG,WVPERWOCHE,WVMO,WVDI,WVMI,WVDO,WVFR,WVSA,WVSO,WVVON,WVKENN,WVNUMMER,WVNAME,WVBELTYP,WVBELNR,WVHINWEIS,WVNOTIZEN,WVWSNAME,WVWSDATUM,WVWSZEIT,WVPALFDNR,WVTELEFON,WVANSPRECH,WVNEU,WVID,wvfaellig,wveingabe,wvbegin,wvend,updtime,wvstatus,wvaktion,wvprio,wverled,wvaufwandp,wvaufwandf,wvmerkmal,wvergebnis";
            string cSql = @"
 INSERT INTO xwvor(" + cEinsetzen + @")
 SELECT " + cEinsetzen + @"
 FROM wvor WITH(NOLOCK)
 WHERE wvid = " + SqlFuncString.CharExp(nBelId) + @"
";

            return new BfSqlWrite("oTranHist").bTranConnExecCommit(cSql);
        }

    }
}
