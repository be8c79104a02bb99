/*
 * Holds explicit implementations of DDFactory interfaces for serial numbers, batches and own-stock
 * records, so callers reach each one only through its interface. The serial checks fit together:
 * the rows loaded with seaus, sechargen and seserac are the input the stock check evaluates. Other
 * parts read a purchase price, find the lowest matching eigbest record, write a serial row, and
 * link an article to a storage location before booking stock. The queries and writes are built as
 * SQL strings with CharExp, and most of them are limited to the active client.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.Linq;

namespace pelveRel
{
    internal static class SerienVerw
    {
        internal sealed class Ael_Modi : DDFactory.IDDAel_Modi
        {
            /// <summary>
            /// Returns aeekpreis from the first row for the article id in the active client. If the
            /// read result is not above 0, it returns the default 0.
            /// </summary>
            decimal DDFactory.IDDAel_Modi.Ael_Modi(int nEbidnr)
            {
                decimal xaeekpreis;
                xaeekpreis = 0;
                var msel =
                    $"\r\nSELECT aeekpreis\r\n" +
                    $"FROM aelek WITH(NOLOCK)\r\n" +
                    $"WHERE aeidnr = {SqlFuncString.CharExp(nEbidnr)}\r\n" +
                    $"AND aemankey = {ExeStart.DDman.nAktiverMandant}";

                var gcRecordReader = DDRFreeSelect.bSuchToDataTable(msel);
                if ((gcRecordReader > 0))
                {
                    var mrRow = gcRecordReader.fGetDataTable().Rows[0];
                    xaeekpreis = Convert.ToDecimal(mrRow.Field<decimal>("aeekpreis"));
                }

                return xaeekpreis;
            }
        }


        internal sealed class Egbest_Loeschen : DDFactory.IDDEgbest_Loeschen
        {
            /// <summary>
            /// Returns true without any change when a storage location is required but artyp is not
            /// L. Otherwise it ensures that an aellager row links ebidnr to eblager, then books
            /// stock unless the article has arohnebest set.
            /// </summary>
            bool DDFactory.IDDEgbest_Loeschen.Egbest_Loeschen(
                DataRow oRow,
                bool lLagerortEingabeErforderlich,
                bool lSammelabwicklung)
            {
                var result = true;

                var qWrite = new BfSqlWrite("oTran");

                if (lLagerortEingabeErforderlich &&
                    !(oRow["artyp"].ToString() == "L"))
                    return result;

                // IF NOT EXISTS keeps the insert from running twice: repeated calls for the same
                // article, storage location and client add only one row.
                var msql =
                    $"\r\nIF NOT EXISTS (SELECT mlidnr FROM aellager \r\n" +
                    $"WHERE mlidnr = {SqlFuncString.CharExp(oRow["ebidnr"])}\r\n" +
                    $"AND mlmankey = {ExeStart.DDman.nAktiverMandant}\r\n" +
                    $"AND mllager = {SqlFuncString.CharExp(oRow["eblager"])})\r\n" +
                    $"INSERT INTO aellager (mlmankey, mlidnr, mllager) \r\n" +
                    $"VALUES (\r\n" +
                    $"{ExeStart.DDman.cAktiverMandant},\r\n" +
                    $"{SqlFuncString.CharExp(oRow["ebidnr"])},\r\n" +
                    $"{SqlFuncString.CharExp(oRow["eblager"])}\r\n" +
                    $")";

                var qWriteAel = new BfSqlWrite("oTranAel");
                // The link insert runs before the article query and the stock booking, and its
                // return value does not affect result.
                qWriteAel.bTranConnExecCommit(msql, "eigbest_loeschen");

                var mselArohnebest =
                    $"\r\nSELECT arohnebest\r\n" +
                    $"FROM ael WITH(NOLOCK)\r\n" +
                    $"WHERE aridnr = {SqlFuncString.CharExp(oRow["ebidnr"])}\r\n";
                var mrsArohnebest = DDRFreeSelect.bSuchToDataTable(mselArohnebest);

                // The article must exist, because row 0 is read without a row-count check.
                var aRow = mrsArohnebest.fGetDataTable().Rows[0];
                var mArohnebest = aRow.Field<bool>("arohnebest");

                // Articles with arohnebest set skip the booking, and result stays true.
                if (!mArohnebest)
                {
                    // Bestand0 runs before the booking values are taken from oRow's eb columns.
                    // The booking then goes to eblager with the code HBB, and its outcome becomes
                    // result.
                    var eq = new BfSqlAelTran();
                    eq.Bestand0();

                    eq.Bestand = Extensions.GetDec(oRow, "ebmenge");
                    eq.EkLager = Extensions.GetDec(oRow, "ebeklager");
                    eq.EkPreis = Extensions.GetDec(oRow, "ebekpreis");
                    eq.Bemerkung = Extensions.GetString(oRow, "ebnotizen");

                    result = eq.BestandBuchen(oRow.Field<int>("ebidnr"), oRow.Field<string>("eblager"), "HBB");

                    if (result && lLagerortEingabeErforderlich)
                    {
                        if (!Extensions.IsFieldEmpty(oRow, "kolago1"))
                        {
                            result = true;
                        }
                    }

                    // The single & evaluates both operands, which gives the same value as && for
                    // two bools. lagerk_loeschen is called for type E and ebbelnr only after a
                    // successful booking with lSammelabwicklung set.
                    if (result & lSammelabwicklung)
                    {
                        var nLagr = Dsprod.lagerk_loeschen(qWrite, "E", oRow.Field<int>("ebbelnr"));
                    }
                }

                return result;
            }
        }

        internal sealed class Get_Match : DDFactory.IDDGet_Match
        {
            /// <summary>
            /// Pairs each column name with the value at the same index in cSuchWert, so cSuchWert
            /// needs at least as many entries, and ANDs the equalities. For example, [ebidnr,
            /// eblager] with [42, A] gives ebidnr = CharExp(42) AND eblager = CharExp(A). The
            /// method returns the smallest matching ebsatzid, or 0 through isnull when nothing
            /// matches; it keeps 1 only if the read result is not above 0.
            /// </summary>
            int DDFactory.IDDGet_Match.Get_MatchInit(List<string> cSuchList, List<string> cSuchWert)
            {
                var ErgebnisNrFB = 1;

                var ern = 0;
                var sE = new List<string>();
                foreach (var sC in cSuchList)
                {
                    sE.Add(sC + "=" + SqlFuncString.CharExp(cSuchWert[ern]));
                    ern++;
                }

                var msel =
                    $"\r\nSELECT isnull(min(ebsatzid),0) as xebsatzid\r\n" +
                    $"FROM eigbest WITH(NOLOCK)\r\n" +
                    $"WHERE {sE.JoinToAnd()}";

                // hier mal den selectset lesen
                var mrs = DDRFreeSelect.bSuchToDataTable(msel);
                if (mrs > 0)
                {
                    var mRow = mrs.fGetDataTable().Rows[0];
                    ErgebnisNrFB = mRow.Field<int>("xebsatzid");
                }

                return ErgebnisNrFB;
            }
        }

        /// <summary>
        /// Decides from a cursor of serial rows whether the needed quantity is available. The last
        /// row chooses between the batch rule and the single-serial rule.
        /// </summary>
        internal sealed class Pruefen_Ob_Im_Lager : DDFactory.IDDPruefen_Ob_Im_Lager
        {
            // sInsSerien Aufruf
            bool DDFactory.IDDPruefen_Ob_Im_Lager.Pruefen_Ob_Im_LagerInit(DDretDataTable pcCursor, decimal pnMengeDieImLagerVorhandenseinMuss)
            {
                bool ergebnis = true;

                var nFaktor1 = 0.0M;
                var nFaktor2 = 0.0M;

                // pcCursor must hold at least one row; enCount - 1 indexes the last one.
                var mRow = pcCursor.fGetDataTable().Rows[pcCursor.enCount - 1];
                // For batches (sechargen 1), seserac is summed separately over rows with seaus
                // false and rows with seaus true.
                if (Convert.ToInt32(mRow["sechargen"]) == 1)
                {
                    // The loop only finds the index of the seserac column; without that column
                    // both sums stay 0.
                    for (var i = 0; i < pcCursor.DataTable.Columns.Count; i++)
                    {
                        if (pcCursor.DataTable.Columns[i].ColumnName == "seserac")
                        {
                            nFaktor1 = pcCursor.DataTable.AsEnumerable()
                                .Where(r => !r.Field<bool>("seaus"))
                                .Sum(x => x.Field<decimal>(i));

                            nFaktor2 = pcCursor.DataTable.AsEnumerable()
                                .Where(r => r.Field<bool>("seaus"))
                                .Sum(x => x.Field<decimal>(i));
                        }
                    }

                    // The check fails when issued plus needed exceeds the unissued total. Example:
                    // unissued 10, issued 4, needed 5 gives 9, which is not above 10, so the
                    // result is true; needed 7 gives 11 and false.
                    if (nFaktor2 + pnMengeDieImLagerVorhandenseinMuss > nFaktor1)
                    {
                        ergebnis = false;
                    }
                    else
                    {
                        ergebnis = true;
                    }
                }
                else
                {
                    // For a single serial only the last row's seaus counts: when it is set, the
                    // result is false.
                    if (mRow.Field<bool>("seaus"))
                    {
                        ergebnis = false;
                    }
                    else
                    {
                        ergebnis = true;
                    }
                }

                return ergebnis;
            }
        }

        internal sealed class Pruefen_Sesernr : DDFactory.IDDPruefen_Sesernr
        {
            // sInsSerien Aufruf
            DDretDataTable DDFactory.IDDPruefen_Sesernr.Pruefen_SesernrInit(
                int xebmenge,
                int xarsernr,
                int xarchargen,
                string xebseriennr,
                int xaridnr,
                string xlager)
            {
                // Loads rows of one serial number and article for the active client whose sestorno
                // is a single blank, in seserid order, with the columns the stock check reads.
                // xebmenge, xarsernr, xarchargen and xlager do not enter the query.
                var msel =
                    $"\r\nSELECT sesernr,seidnr,selager\r\n" +
                    $",seaus,sechargen,seserac\r\n" +
                    $"FROM serien WITH(NOLOCK)\r\n" +
                    $"WHERE sesernr = {SqlFuncString.CharExp(xebseriennr)} \r\n" +
                    $"AND seidnr = {SqlFuncString.CharExp(xaridnr)} \r\n" +
                    $"AND semankey = {ExeStart.DDman.nAktiverMandant}\r\n" +
                    $"AND sestorno = {SqlFuncString.CharExp(" ")}\r\n" +
                    $"ORDER BY seserid";

                var mrs = DDRFreeSelect.bSuchToDataTable(msel);

                return mrs;
            }
        }

        internal sealed class Serien_aus_Eigbest_uebernehmen_insert : DDFactory.IDDSerien_aus_Eigbest_insert
        {
            // Aufruf aus BELBBAREING
            bool DDFactory.IDDSerien_aus_Eigbest_insert.Serien_aus_Eigbest_uebernehmen_insertInit(
                    int xarchargen,
                    int xebmenge,
                    string xebseriennr,
                    int xebidnr,
                    int xebbelnr,
                    int xebsatzid,
                    string xlager)
            {
                // For a batch (xarchargen 1) the row carries the whole quantity: xebmenge 5 gives
                // sechargen 1 and seserac 5. Any other value gives sechargen 0 and seserac 1.
                var chargen = xarchargen == 1 ? 1 : 0;
                var seserac = xarchargen == 1 ? xebmenge : 1;

                // Values match the column list by position. The row gets seaus 1, type E, xebbelnr
                // and xebsatzid as sebelnr and sebelid, today's date and time, _wsglobbnummer as
                // sebea, position 1 and seseridgr 0.
                var msql =
                    $"\r\nINSERT INTO serien\r\n" +
                    $"(seaus, \r\n" +
                    $"sesernr,\r\n" +
                    $"seidnr,\r\n" +
                    $"sechargen,\r\n" +
                    $"seserac,\r\n" +
                    $"sekdnummer,\r\n" +
                    $"sebeltyp,\r\n" +
                    $"sebelnr,\r\n" +
                    $"sebelid,\r\n" +
                    $"sedatum,\r\n" +
                    $"sezeit,\r\n" +
                    $"sebea,\r\n" +
                    $"seposnr,\r\n" +
                    $"selager,\r\n" +
                    $"semankey,\r\n" +
                    $"seseridgr\r\n" +
                    $") VALUES (\r\n" +
                    $"{SqlFuncString.CharExp("1")},\r\n" +
                    $"{SqlFuncString.CharExp(xebseriennr)},\r\n" +
                    $"{SqlFuncString.CharExp(xebidnr)},\r\n" +
                    $"{SqlFuncString.CharExp(chargen)},\r\n" +
                    $"{SqlFuncString.CharExp(seserac)},\r\n" +
                    $"{SqlFuncString.CharExp("0")},\r\n" +
                    $"{SqlFuncString.CharExp("E")},\r\n" +
                    $"{SqlFuncString.CharExp(xebbelnr)},\r\n" +
                    $"{SqlFuncString.CharExp(xebsatzid)},\r\n" +
                    $"{SqlFuncString.CharExp(DateTime.Today)},\r\n" +
                    $"{SqlFuncString.CharExp(System.DateTime.Now.TimeOfDay)},\r\n" +
                    $"{ExeStart.DDwsglob._wsglobbnummer},\r\n" +
                    $"{SqlFuncString.CharExp("1")},\r\n" +
                    $"{SqlFuncString.CharExp(xlager)},\r\n" +
                    $"{ExeStart.DDman.nAktiverMandant},\r\n" +
                    $"{SqlFuncString.CharExp("0")}\r\n" +
                    $")";

                var qWrite = new BfSqlWrite("oTranAel");
                // The write's success flag is the method's result.
                return qWrite.bTranConnExecCommit(msql, "serien_aus_eigbest_uebernehmen_insert");
            }
        }
    }
}
