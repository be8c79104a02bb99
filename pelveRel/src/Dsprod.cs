/*
 * Books stock transfers for production distribution. lagerk_speichern can first book stock out of
 * a warehouse through the shared _aelTransaction. It then draws a document number and refuses it
 * if a lagerk header with that number and type already exists for the active client. Otherwise it
 * writes one lagerk header and one lagerp position through the caller's oTransaction, linked by
 * the header identity. lagerk_loeschen finds such a document by its source document type and
 * number and deletes its header and positions together.
 */
namespace pelveRel;

using dnI18n.Properties;
using System;
using System.Data;

/// <summary>
/// Klasse beinhaltet alle Datenbank-Funktionen für das Produktionsverteilungsmodul
/// </summary>
internal static class Dsprod
{
    #region #########################################  LOKALE VARIABLEN  ###########################################
    /// <summary>
    /// Static and shared by every call of lagerk_speichern; Bestand0 is called before each booking
    /// so values left from an earlier call are reset before Bestand, EkPreis and EkLager are set.
    /// </summary>
    static BfSqlAelTran _aelTransaction = new BfSqlAelTran(false, null);
    #endregion

    #region #########################################  ÖFFENTLICHE  ###########################################

    /// <summary>
    /// Looks up the header id through lagerp, because lagerp is the table that carries the source
    /// document type and number. The result starts as true, so a call that finds nothing still
    /// reports success and deleting twice is not an error.
    /// </summary>
    public static DDretBool lagerk_loeschen(BfSqlWrite oTransaction, string pcUbeltyp, int pnUbelnr)
    {

        var oRet = new DDretBool(true);

        string cSql = $@"
SELECT top 1
apbelid
FROM lagerp WITH(NOLOCK)
WHERE apubeltyp = {SqlFuncString.CharExp(pcUbeltyp)} 
AND apubelnr = {SqlFuncString.CharExp(pnUbelnr)} 
AND apmankey = {ExeStart.DDman.nAktiverMandant}
";

        DDretDataTable Ret = DDRFreeSelect.bSuchToDataTable(cSql);
        // Only a lookup result that casts to 1 leads to the delete; any other result returns the
        // initial true unchanged.
        if ((int)Ret == 1)
        {
            var dr = Ret.fGetDataTable().Rows[0];
            
            // TOP 1 takes a single header id, so if several documents share one source document,
            // each call removes only one of them.
            int lagerkabelid = dr.Field<int>("apbelid");

            string cSqlDel = @"
DELETE FROM lagerk WHERE akbelid = " + SqlFuncString.CharExp(lagerkabelid) + @"
DELETE FROM lagerp WHERE apbelid = " + SqlFuncString.CharExp(lagerkabelid) + @"
";
            // Header and positions are deleted in one batch through a new BfSqlWrite that commits
            // on its own; the oTransaction argument is not used here.
            oRet = new BfSqlWrite("oTransaction").bTranConnExecCommit(cSqlDel, "lagerk_loeschen");
        }

        return oRet;
    }


    /// <summary>
    /// Steps run in a fixed order and each is skipped once lResult is false, so the first failure
    /// stops every later write. Only the duplicate-number case fills cErrMessage; any other failure
    /// returns false with an empty message.
    /// </summary>
    public static DDretBool lagerk_speichern(BfSqlWrite oTransaction, string pcBelTyp, bool plBestandbuchen, string pcUbeltyp, int pnUbelnr,
                                                        string pcAksammstat, int pnAkbeakz,
                                                        int pnApidnr, string pcLager, decimal pnMenge, decimal pnEKPreis, decimal pnEKLager)
    {
        bool lResult = true;
        string cErrMessage = "";
        int nakbelnr = 0;
        int napbelid = 0;

        //Bestand buchen
        if (lResult && plBestandbuchen)
        {
            //aelPc Daten aktualisieren
            _aelTransaction.Bestand0();
            //buchen mit negativen Wert, da dieselbe Routine zur Bestandsbuchung auf Materiallager verwendet wird
            //und dort eine positive Bestandseinbuchung vorgenommen werden muß
            _aelTransaction.Bestand = -pnMenge;
            _aelTransaction.EkPreis = pnEKPreis;
            _aelTransaction.EkLager = pnEKLager;

            // The booking happens before the number is drawn and before any row is written, and it
            // goes through _aelTransaction, not oTransaction.
            lResult = _aelTransaction.BestandBuchen(pnApidnr, pcLager, "MBB", "", "", false, false);

        }

        //timealider, da belegnr bereits in tranaction erstellt, kann doppelt vertreten sein
        if (lResult)
        {
            nakbelnr = Bf.Get_Belegnr("LAV");

            // If the number is 0 or negative, the duplicate check is skipped and the header is
            // still inserted with that number.
            if (nakbelnr > 0)
            {
                var oS = new BfSqlRead("oSuch");
                DDretBool SuchRet = oS.bSuchVorhanden("lagerk", "akbelnr = " + SqlFuncString.CharExp(nakbelnr) + " and akbeltyp = " + SqlFuncString.CharExp(pcBelTyp) + " and akmankey = " + ExeStart.DDman.nAktiverMandant);
                // An existing lagerk row with the same number, document type and active client
                // aborts with a message asking the user to check the running numbers.
                if (SuchRet.elOk)
                {
                    cErrMessage = Resources._t0036_1_die_autom_nummern_vergabe_hat_eine + "<br />" +
                                  Resources._t0036_2_bereits_gespeicherte_nummer_ermittelt + " " + Resources._t0036_3_bitte_die_laufenden_nummern_ueberpruefen;
                    lResult = false;
                }
            }
        }

        if (lResult)
        {
            // akwszeit takes TimeOfDay formatted as hhmm, four digits without a separator; for
            // example 14:05 becomes 1405.
            var cSql = string.Format(@"
       INSERT INTO lagerk
(akmankey
,aklager
,akbeltyp
,akbelnr
,aksammstat
,akdatum
,akbeakz
,akwsname
,akwszeit)
VALUES
(
{0}
,{1}
,{2}
,{3}
,{4}
,{5}
,{6}
,{7}
,{8})", ExeStart.DDman.nAktiverMandant
                                    , SqlFuncString.CharExp(pcLager)
                                    , SqlFuncString.CharExp(pcBelTyp)
                                    , SqlFuncString.CharExp(nakbelnr)
                                    , SqlFuncString.CharExp(pcAksammstat)
                                    , SqlFuncString.CharExp(DateTime.Today)
                                    , SqlFuncString.CharExp(pnAkbeakz)
                                    , SqlFuncString.CharExp(ExeStart.DDdspath._dWorkStation)
                                    , SqlFuncString.CharExp(DateTime.Now.TimeOfDay.ToString("hhmm")));


            // The returned identity becomes apbelid of the position and links the two rows; a
            // value of 0 or less stops the method before the position is written.
            var ret = oTransaction.fInsertUndGetIdentity(cSql);
            if (ret > 0)
                napbelid = ret;
            else
                lResult = false;
        }

        if (lResult)
        {
            // Exactly one position is written, with position number 1 and source position number
            // 1. apstueck gets the positive pnMenge, although the stock booking used its negation.
            string cSql = string.Format(@"
       INSERT INTO lagerp
(apmankey
,aplager
,apbelid
,apbeltyp
,apbelnr
,apposnr
,apubeltyp
,apubelnr
,apuposnr
,apidnr
,apsammstat
,apstueck
,apekpreis
,apeklager)
VALUES (
{0}
,{1}
,{2}
,{3}
,{4}
,{5}
,{6}
,{7}
,{8}
,{9}
,{10}
,{11}
,{12}
,{13})", ExeStart.DDman.nAktiverMandant
                                    , SqlFuncString.CharExp(pcLager)
                                    , SqlFuncString.CharExp(napbelid)
                                    , SqlFuncString.CharExp(pcBelTyp)
                                    , SqlFuncString.CharExp(nakbelnr)
                                    , SqlFuncString.CharExp(1)
                                    , SqlFuncString.CharExp(pcUbeltyp)
                                    , SqlFuncString.CharExp(pnUbelnr)
                                    , SqlFuncString.CharExp(1)
                                    , SqlFuncString.CharExp(pnApidnr)
                                    , SqlFuncString.CharExp(pcAksammstat)
                                    , SqlFuncString.CharExp(pnMenge)
                                    , SqlFuncString.CharExp(pnEKPreis)
                                    , SqlFuncString.CharExp(pnEKLager));
            lResult = oTransaction.bSql(cSql);
        }


        return new DDretBool(lResult, cErrMessage);
    }
    #endregion

}
