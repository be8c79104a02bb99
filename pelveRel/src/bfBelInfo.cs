using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.Linq;
using static pelveRel.Extensions;
using ExeStart;

namespace pelveRel
{
    public static class bfBelInfo
    {
        /// <summary>
        /// Collects the source documents of a document as type+number strings, for example type "L"
        /// and number 120 give "L120". With lMitOrigBeleg the document itself comes first. On a
        /// query error the error result is returned and the collected list is dropped.
        /// </summary>
        internal static DDretList<string> GetUrBelTypNrs(string cVkEk, string cBelTyp, int nBelNr, int nBelId = 0, bool lMitOrigBeleg = false)
        {
            var ret = new DDretList<string>();
            List<string> lUrBelArt = new List<string>();

            if (lMitOrigBeleg)
                lUrBelArt.Add(cBelTyp.TrimEnd() + nBelNr.ToString());

            if (cVkEk == "VK")
            {
                // The types A, B, K, L and J are read from BESTKK, all others from RECHKK.
                // Contains matches a substring, so a multi-character cBelTyp such as "AB" also
                // selects BESTKK, and an empty one always does.
                var cDateiKk = "ABKLJ".Contains(cBelTyp.TrimEnd()) ? "BESTKK" : "RECHKK";
                string cSql = $@"
SELECT bsubelnr, bsubeltyp, bsebelnr, bsebeltyp 
FROM {cDateiKk} WITH(NOLOCK)
WHERE bsbelid = {nBelId.CharExp()}
";
                DDretDataTable dtRes = DDRFreeSelect.bSuchToDataTable(cSql);
                if (dtRes < 0)
                {
                    ret = dtRes.fErrToRetList<string>();
                }
                else if (dtRes > 0)
                {
                    // Only the first header row is used, even if the query returns several.
                    DataRow drRechKk = dtRes.fGetDataTable().Rows[0];
                    if (!drRechKk.IsFieldEmpty("bsubelnr"))
                        lUrBelArt.Add(drRechKk.JoinColumnsAsString("bsubeltyp", "bsubelnr"));
                    if (!drRechKk.IsFieldEmpty("bsebelnr"))
                        lUrBelArt.Add(drRechKk.JoinColumnsAsString("bsebeltyp", "bsebelnr"));

                    // Only an invoice header also reads its detail rows, so that every delivery
                    // note behind the invoice is included.
                    if (cDateiKk == "RECHKK")  //Ausgabe aller Lieferscheine zu einer Rechnung
                    {
                        cSql = $@"
SELECT bdubeltyp, bdubelnr 
FROM rechkd WITH(NOLOCK) 
WHERE bdbelid = {nBelId.CharExp()}
";
                        // A failure here keeps the entries already found in lUrBelArt, but ret
                        // then holds the error, so the list is never returned.
                        dtRes = DDRFreeSelect.bSuchToDataTable(cSql);
                        if (dtRes < 0)
                        {
                            ret = dtRes.fErrToRetList<string>();
                        }
                        else
                        {
                            var lBelArt = dtRes.fGetDataTable().Where(r => !r.IsFieldEmpty("bdubelnr")).Select(r => r.JoinColumnsAsString("bdubeltyp", "bdubelnr")).ToList();
                            lUrBelArt.AddRange(lBelArt);
                        }
                    }
                }
            }
            else
            {
                // Every value other than exactly "VK" is treated as purchasing, including null and
                // lowercase "vk".
                string cSql = $@"
SELECT lbubelnr, lbubeltyp 
FROM bestlk WITH(NOLOCK) 
WHERE lbbelid = {nBelId.CharExp()}
";
                DDretDataTable dtRes = DDRFreeSelect.bSuchToDataTable(cSql);
                if (dtRes < 0)
                {
                    ret = dtRes.fErrToRetList<string>();
                }
                else if (dtRes > 0)
                {
                    DataRow drBestLk = dtRes.fGetDataTable().Rows[0];
                    if (!drBestLk.IsFieldEmpty("lbubelnr"))
                        lUrBelArt.Add(drBestLk.JoinColumnsAsString("lbubeltyp", "lbubelnr"));
                }
            }

            // The same source can appear in the header and on several detail lines, so duplicates
            // are removed. First occurrence order is kept.
            lUrBelArt = lUrBelArt.Distinct().ToList();

            if (ret.elOk)
            {
                ret = new DDretList<string>(lUrBelArt);
            }

            return ret;
        }

        /// <summary>
        /// Builds a filter such as "(F1 = 'L' AND F2 = 120 OR F1 = 'L' AND F2 = 121)" from the
        /// source documents. No sources give an empty string, not "()", so the caller must handle
        /// an empty filter.
        /// </summary>
        internal static DDretString GetUrBelTypNrsAlsWhere(string cWhereFeldNameBelTyp, string cWhereFeldNameBelNr, string cVkEk, string cBelTyp, int nBelNr, int nBelId = 0, bool lMitOrigBeleg = false)
        {
            var ret = new DDretString();
            var cWheres = "";

            var dlBelNr = GetUrBelTypNrs(cVkEk, cBelTyp, nBelNr, nBelId, lMitOrigBeleg);
            if (!dlBelNr.elOk)
            {
                ret = dlBelNr.fErrToRetString();
            }
            else
            {
                foreach (string cBelNr in dlBelNr.fGetList())
                {
                    // AND binds tighter than OR in SQL, so each pair is matched on its own without
                    // inner parentheses. The outer parentheses keep the OR list apart from the
                    // caller's other conditions.
                    cWheres += $" OR {cWhereFeldNameBelTyp} = {cBelNr.GetBelTyp().CharExp(false)} AND {cWhereFeldNameBelNr} = {cBelNr.GetBelNr().CharExp()}";
                }
                if (cWheres != "")
                {
                    // Substring(4) drops the leading " OR " of the first term.
                    cWheres = $"({cWheres.Substring(4)})";
                }
            }

            if (ret.elOk)
            {
                ret = new DDretString(cWheres);
            }

            return ret;
        }


        /// <summary>
        /// Die Funktion rechnet Beträge aus der Belegwährung in die Mandantenwährung um.
        /// </summary>
        /// <param name="oRow">Die auszuwertende Datazeile<param>
        /// <param name="cRowFeldVkPreis">Der Spaltenname für den umzurechnenden Preis (muss decimal sein)<param>
        /// <param name="cRowFeldWaehrungVon">Der Spaltenname für die Währung aus der umgerechnet werden soll<param>
        /// <param name="cRowFeldDatum">Der Spaltenname für das Datum für die umgerechnet wird<param>
        /// <param name="cRowFeldKurs">Der Spaltenname für den Kurs (muss decimal sein)<param>
        /// <param name="cRowFeldEinheit">Der Spaltenname für die Einheit (muss decimal sein)<param>
        /// <returns>Der umgerechnete Preis (decimal)</returns>  
        public static decimal RowBetragToMandWaeh(DataRow oRow, string cRowFeldVkPreis, string cRowFeldWaehrungVon, string cRowFeldDatum, string cRowFeldKurs, string cRowFeldEinheit)
        {
            // The price, date, rate and unit columns are checked later in RowBetragUmrechnen.
            if (oRow == null) throw new ArgumentNullException(nameof(oRow));
            if (cRowFeldWaehrungVon == null) throw new ArgumentNullException(nameof(cRowFeldWaehrungVon));

            oRow.FelderPruefen(cRowFeldWaehrungVon);

            string cWaehrungVon = oRow.Field<string>(cRowFeldWaehrungVon);

            // The target is always the branch currency, so a row already in that currency comes
            // back unchanged.
            return RowBetragUmrechnen(oRow, cRowFeldVkPreis, cWaehrungVon, DDve._ve006Waehrungskuerzel, cRowFeldDatum, cRowFeldKurs, cRowFeldEinheit);
        }


        /// <summary>
        /// Die Funktion rechnet Beträge aus der Mandantenwährung in die Fremdwährung um.
        /// </summary>
        /// <param name="oRow">Die auszuwertende Datazeile<param>
        /// <param name="cRowFeldVkPreis">Der Spaltenname für den umzurechnenden Preis (muss decimal sein)<param>
        /// <param name="cRowFeldFremdWaehrung">Der Spaltenname für die Währung in die Umzurechnen werden soll<param>
        /// <param name="cRowFeldDatum">Der Spaltenname für das Datum für die Umgerechnet wird<param>
        /// <param name="cRowFeldKurs">Der Spaltenname für den Kurs (muss decimal sein)<param>
        /// <param name="cRowFeldEinheit">Der Spaltenname für die Einheit (muss decimal sein)<param>
        /// <returns>Der umgerechnete Preis (decimal)</returns>  
        public static decimal RowBetragToFremdWaeh(DataRow oRow, string cRowFeldVkPreis, string cRowFeldFremdWaehrung, string cRowFeldDatum, string cRowFeldKurs, string cRowFeldEinheit)
        {
            if (oRow == null) throw new ArgumentNullException(nameof(oRow));
            if (cRowFeldFremdWaehrung == null) throw new ArgumentNullException(nameof(cRowFeldFremdWaehrung));

            oRow.FelderPruefen(cRowFeldFremdWaehrung);

            string cWaehrungIn = oRow.Field<string>(cRowFeldFremdWaehrung);

            // Same as RowBetragToMandWaeh with the direction reversed. The source is the branch
            // currency and the target is the row's currency.
            return RowBetragUmrechnen(oRow, cRowFeldVkPreis, DDve._ve006Waehrungskuerzel, cWaehrungIn, cRowFeldDatum, cRowFeldKurs, cRowFeldEinheit);
        }

        /// <summary>
        /// Die Funktion rechnet Beträge von einere Währung in die andere um.
        /// </summary>
        /// <param name="oRow">Die auszuwertende Datazeile<param>
        /// <param name="cRowFeldVkPreis">Der Spaltenname für den umzurechnenden Preis (muss decimal sein)<param>
        /// <param name="cWaehrungVon">Die Währung aus der umgerechnet werden soll<param>
        /// <param name="cWaehrungIn">Die Währung in die Umzurechnen werden soll<param>
        /// <param name="cRowFeldDatum">Der Spaltenname für das Datum für die umgerechnet wird<param>
        /// <param name="cRowFeldKurs">Der Spaltenname für den Kurs (muss decimal sein)<param>
        /// <param name="cRowFeldEinheit">Der Spaltenname für die Einheit (muss decimal sein)<param>
        /// <returns>Der umgerechnete Preis (decimal)</returns>  
        private static decimal RowBetragUmrechnen(DataRow oRow, string cRowFeldVkPreis, string cWaehrungVon, string cWaehrungIn, string cRowFeldDatum, string cRowFeldKurs, string cRowFeldEinheit)
        {
            if (cRowFeldVkPreis == null) throw new ArgumentNullException(nameof(cRowFeldVkPreis));
            if (cRowFeldDatum == null) throw new ArgumentNullException(nameof(cRowFeldDatum));
            if (cRowFeldKurs == null) throw new ArgumentNullException(nameof(cRowFeldKurs));
            if (cRowFeldEinheit == null) throw new ArgumentNullException(nameof(cRowFeldEinheit));

            oRow.FelderPruefen(cRowFeldVkPreis, cRowFeldDatum, cRowFeldKurs, cRowFeldEinheit);

            var bVkPreis = oRow.Field<decimal>(cRowFeldVkPreis);

            // An empty currency means the branch currency. If both are empty, nothing is
            // converted.
            if (string.IsNullOrWhiteSpace(cWaehrungVon)) cWaehrungVon = DDve._ve006Waehrungskuerzel;
            if (string.IsNullOrWhiteSpace(cWaehrungIn)) cWaehrungIn = DDve._ve006Waehrungskuerzel;

            // Date, rate and unit are read only when a conversion is needed. Equal currencies
            // never touch those columns, so they may hold DBNull. Field<decimal> and
            // Field<DateTime> throw on DBNull once they are read.
            if (!cWaehrungVon.EqualsUpperTrimmed(cWaehrungIn))
            {
                var dDatum = oRow.Field<DateTime>(cRowFeldDatum);
                var bKurs = oRow.Field<decimal>(cRowFeldKurs);
                var bEinheit = oRow.Field<decimal>(cRowFeldEinheit);

                bVkPreis = Bf.BetragMitKursUmrechnen(bVkPreis, cWaehrungVon, cWaehrungIn, dDatum, bKurs, bEinheit);
            }

            return bVkPreis;
        }

        /// <summary>
        /// Die Funktion rechnet Beträge aus der Belegwährung in die Mandantenwährung um.
        /// Danach wird aber auch der Rohertrag-Prozent über den EK-Preis errechnet.
        /// </summary>
        /// <param name="oRow">Die auszuwertende Datazeile<param>
        /// <param name="cRowFeldVkPreis">Der Spaltenname für den umzurechnenden Preis (muss decimal sein)<param>
        /// <param name="cRowFeldEkPreis">Der zu nutzende Spaltenname für die Berechnung des Rohertrags (muss decimal sein)<param>
        /// <param name="cRowFeldWaehrungVon">Der Spaltenname für die Währung aus der umgerechnet werden soll<param>
        /// <param name="cRowFeldDatum">Der Spaltenname für das Datum für die Umgerechnet wird<param>
        /// <param name="cRowFeldKurs">Der Spaltenname für den Kurs (muss decimal sein)<param>
        /// <param name="cRowFeldEinheit">Der Spaltenname für die Einheit (muss decimal sein)<param>
        /// <returns>Die Rohertrags-Prozente (decimal)</returns>  
        public static decimal RowRohProzFromBelegWaeh(DataRow oRow, string cRowFeldVkPreis, string cRowFeldEkPreis, string cRowFeldWaehrungVon, string cRowFeldDatum, string cRowFeldKurs, string cRowFeldEinheit)
        {
            if (oRow == null) throw new ArgumentNullException(nameof(oRow));
            if (cRowFeldEkPreis == null) throw new ArgumentNullException(nameof(cRowFeldEkPreis));

            oRow.FelderPruefen(cRowFeldEkPreis);
            var bEkPreis = oRow.Field<decimal>(cRowFeldEkPreis);

            // Only the sales price is converted. The purchase price is used as stored in the row,
            // so both prices must already be in the branch currency for the margin to be
            // meaningful.
            var bVkPreis = RowBetragToMandWaeh(oRow, cRowFeldVkPreis, cRowFeldWaehrungVon, cRowFeldDatum, cRowFeldKurs, cRowFeldEinheit);

            return bfBelKalk.RohProz(bVkPreis, bEkPreis);
        }

    }
}
