/*
 * Lists purchase order positions (lpbeltyp 'B', lbstbear 0) with a remaining quantity and purchase
 * price, optionally for one koheink, then inserts subtotal rows into the sorted result.
 * fBuildSqlSelect supplies the query sorted by kobname, kohtext and artikel; fTableKalkulieren
 * converts prices to the mandant currency, walks the rows in nested runs per koheink and per
 * kohkenn, and inserts a row marked lpsort "1" after each kohkenn run and "2" after each koheink
 * run. Detail rows carry lpsort "0", which the loops use to stop at inserted rows.
 */
using pelveRel.Linq;
using System;
using System.Data;
using System.Collections.Generic;

namespace pelveRel.DorteRex.DDRForView
{
    internal sealed class DDRVekofbest : DDRV000
    {
        public DDRVekofbest()
        {
            aSqlTabellen = new string[] { "bestlp", "ael", "bestlk", "koherst", "kobea", "aelsprach" };
        }

        protected override string fBuildSqlSelect()
        {
            // The chosen date column is returned as lbdatum, which fTableKalkulieren passes as the
            // date for currency conversion.
            string strLizFelder = ExeStart.DDve._ve655VKSuchenBelegeEdatum ? "lbedatum" : "lbdatum";

            string strSelNedstamw;
            fGetLookUpValueIfValid("nBea", out strSelNedstamw);
            string sWhere = string.Empty;
            // A value that consists only of the digit 0 applies no manufacturer filter.
            if (!string.IsNullOrWhiteSpace(strSelNedstamw) && strSelNedstamw.Trim().TrimStart('0').Length > 0)
                sWhere = " AND koheink = " + SqlFuncString.CharExp(strSelNedstamw, false);

            // Placeholder {0} receives 6 as the kohkenn for rows without a koherst match; lpstueck
            // is redefined as lpstueck minus the sum of lpteilst, lpbest2, lpresbst, lpfakbst,
            // lpbestwe and lperled.
            string wSelec = string.Format(@"
 SELECT ISNULL( koheink, 000) AS koheink, ISNULL(kobname, SPACE(20)) AS kobname
, ISNULL(kohkenn, '{0}') AS kohkenn, ISNULL(kohtext, SPACE(30)) AS kohtext
, artyp + aranummer AS artikel
, ardez
, xArben = (CASE lpzusben WHEN '' THEN ISNULL(aspben, arben) ELSE lpzusben END)
, lpbelnr, ISNULL({1}, CAST('' AS datetime) ) AS  lbdatum
, (lpstueck - (lpteilst + lpbest2 + lpresbst + lpfakbst + lpbestwe + lperled)) AS lpstueck
, lpgrund, lpekpreis, lpwaehrung, {2}, lbukurs, lbueinh
, lpekpreis AS ff_xEkEur, lptermin, '0' AS lpsort, SPACE(20) AS XEKNAME, SPACE(30) AS XKOHTEXT, SPACE(30) AS xArtypAranummer
 FROM bestlp WITH(NOLOCK) 
 {3}
 {4}
 {5}
 LEFT JOIN koherst WITH(NOLOCK) ON kohkenn = arkzselekt AND kohmankey = {6}
 LEFT JOIN kobea WITH(NOLOCK) ON kobnummer = koheink AND kobmankey = {7}
 WHERE lpmankey = {8}
 {9}
 AND lpbeltyp = 'B' and lbstbear = 0
 ORDER BY kobname, kohtext, artikel
", 6, strLizFelder, strLizFelder, DDTabJoin.LeftJoin_Bestlp_Ael, DDTabJoin.LeftJoin_Ael_Aelsprach, DDTabJoin.LeftJoin_Bestlp_Bestlk, ExeStart.DDman.cHersteller, ExeStart.DDman.cBearbeiter, ExeStart.DDman.cAktiverMandant, sWhere );

            return wSelec;
        }

        protected override void fTableKalkulieren(ref DataTable oTable)
        {
            int iHersteller = 0;
            string sHerstName = "";
            string sWaehrung = "";
            string sWaehrungHST = "";
            bool bHST = false;
            decimal intEkPreisHST = 0;
            decimal intEkPreisHSTEur = 0;
            string wArtikel = "";
            System.Data.DataRow drNew = oTable.NewRow();
            List<object> lstValue = new List<object>();

            // ff_xEkEur keeps lpekpreis when lpwaehrung is empty or equals the mandant currency;
            // otherwise RowBetragToMandWaeh converts it using lbdatum, lbukurs and lbueinh.
            oTable.ReplaceAll(oRow => oRow["ff_xEkEur"] = oRow.IsFieldEmpty("lpwaehrung") || oRow.GetString("lpwaehrung") == ExeStart.DDve._ve006Waehrungskuerzel ? oRow.GetDec("lpekpreis") : bfBelInfo.RowBetragToMandWaeh(oRow, "lpekpreis", "lpwaehrung", "lbdatum", "lbukurs", "lbueinh"));

            int i = 0;
            // Rows[0] is read before any count check, so the loops need at least one row; the
            // three nested loops move one index i over runs of consecutive detail rows, so group
            // boundaries follow the query's ORDER BY.
            do
            {
                iHersteller = oTable.Rows[i].Field<int>("koheink");
                sHerstName = oTable.Rows[i].Field<string>("kobname");
                sWaehrung = oTable.Rows[i].Field<string>("lpwaehrung");
                bHST = true;
                intEkPreisHST = 0;
                intEkPreisHSTEur = 0;
                string sHStbez, sHSTKenn;

                // One pass of this loop covers one kohkenn run inside the current koheink.
                do
                {
                    sHStbez = oTable.Rows[i].Field<string>("kohtext");
                    sHSTKenn = oTable.Rows[i].Field<string>("kohkenn");
                    sWaehrungHST = oTable.Rows[i].Field<string>("lpwaehrung");
                    bool bGleicheWaehrungHSTArt = true;
                    decimal intArtikelEkPreis = 0;
                    decimal intArtikelEkPreisEur = 0;
                    do
                    {
                        // The native-currency subtotal is kept only when every row of the run
                        // shares its first row's currency: 10.00 × 2 and 5.00 × 1 in one currency
                        // give 25.00, one row in another currency gives 0, while the ff_xEkEur sum
                        // is always kept.
                        if (oTable.Rows[i].Field<string>("lpwaehrung") != sWaehrungHST)
                            bGleicheWaehrungHSTArt = false;

                        // Same test against the manufacturer's first row, for the subtotal per
                        // koheink.
                        if (oTable.Rows[i].Field<string>("lpwaehrung") != sWaehrung)
                            bHST = false;

                        wArtikel = oTable.Rows[i].Field<string>("artikel");

                        // Each line is rounded before adding, with midpoints away from zero, so
                        // 2.345 becomes 2.35.
                        intArtikelEkPreis += Math.Round(oTable.Rows[i].Field<decimal>("lpekpreis") * oTable.Rows[i].Field<decimal>("lpstueck"), 2, MidpointRounding.AwayFromZero);
                        intArtikelEkPreisEur += Math.Round(oTable.Rows[i].Field<decimal>("ff_xEkEur") * oTable.Rows[i].Field<decimal>("lpstueck"), 2, MidpointRounding.AwayFromZero);

                        i++;
                    }
                    while (i < oTable.Rows.Count && oTable.Rows[i].Field<string>("lpsort") == "0" && oTable.Rows[i].Field<int>("koheink") == iHersteller && oTable.Rows[i].Field<string>("kohkenn") == sHSTKenn);

                    intEkPreisHST += intArtikelEkPreis;
                    intEkPreisHSTEur += intArtikelEkPreisEur;

                    // -- Summenzeile nach HST -- 
                    lstValue = new List<object> { "1", sHStbez, sHerstName, dnI18n.Properties.Resources._tsg_272, wArtikel, bGleicheWaehrungHSTArt ? intArtikelEkPreis : 0, intArtikelEkPreisEur };
                    // The new row lands at index i, right after the run, and i is then advanced
                    // past it.
                    InsertValuesInSpecificPossition(ref oTable, i, lstValue);
                    i++;
                }
                while (i < oTable.Rows.Count && oTable.Rows[i].Field<string>("lpsort") == "0" && oTable.Rows[i].Field<int>("koheink") == iHersteller);

                // -- Summenzeile nach Hersteller -- 
                lstValue = new List<object> { "2", sHStbez, sHerstName, dnI18n.Properties.Resources._tsg_272, wArtikel, bHST ? intEkPreisHST : 0, intEkPreisHSTEur };
                // The manufacturer subtotal row is marked "2"; the outer loop continues only while
                // the next row is a detail row.
                InsertValuesInSpecificPossition(ref oTable, i, lstValue);
                i++;

            }
            while (i < oTable.Rows.Count && oTable.Rows[i].Field<string>("lpsort") == "0");

            // xMenge is added only after all subtotal rows exist and is filled for each row by
            // passing lpstueck and ardez to FuncString.ntocG.
            oTable.Columns.Add("xMenge", typeof(decimal));
            foreach (DataRow dr in oTable.Rows)
            {
                // kobname is hidden on kohkenn subtotals, kohtext on manufacturer subtotals, and
                // the article number appears only on detail rows.
                dr["XEKNAME"] = (!dr.Field<string>("lpsort").Contains("1")) ? dr.Field<string>("kobname") : string.Empty;
                dr["XKOHTEXT"] = (!dr.Field<string>("lpsort").Contains("2")) ? dr.Field<string>("kohtext") : string.Empty;
                dr["xArtypAranummer"] = (dr.Field<string>("lpsort").Contains("0")) ? dr.Field<string>("artikel") : string.Empty;
                dr["xMenge"] = FuncString.ntocG(dr.Field<decimal>("lpstueck"), dr.Field<int>("ardez"));
            }
        }

        /// <summary>
        /// Inserts only when exactly seven values are given, in the order lpsort, kohtext, kobname,
        /// xArben, artikel, lpekpreis, ff_xEkEur; otherwise the table is left unchanged.
        /// AcceptChanges marks every row unchanged after each insert, and the same table is
        /// returned.
        /// </summary>
        private static DataTable InsertValuesInSpecificPossition(ref DataTable _dt, int currentIndex, List<object> insertValues)
        {
            DataRow dr = _dt.NewRow();

            if (insertValues != null && insertValues.Count == 7)
            {
                dr["lpsort"] = insertValues[0];
                dr["kohtext"] = insertValues[1];
                dr["kobname"] = insertValues[2];
                dr["xArben"] = insertValues[3];
                dr["artikel"] = insertValues[4];
                dr["lpekpreis"] = insertValues[5];
                dr["ff_xEkEur"] = insertValues[6];
                _dt.Rows.InsertAt(dr, currentIndex);
                _dt.AcceptChanges();
            }
            return _dt;
        }
    }
}
