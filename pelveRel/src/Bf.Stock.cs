/*
 * Computes stock and demand quantities for an item location, either as numbers from one data row
 * or as SQL expression fragments for a demand query. A caller picks what it wants through the
 * ColumnsType value. Numeric cases add up ml-prefixed columns of the given DataRow. The SQL cases
 * build an expression of the form "+ demand - (stock ...)". Settings on ExeStart.DDve and
 * Global.BelSperrenKeinBedarf decide which terms are included.
 */
using pelveRel.DorteRex;
using fenvoBex;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using static pelveRel.DorteRex.DDTabJoin;

namespace pelveRel
{
    internal static partial class Bf
    {
        #region Beerbe
        /// <summary>
        /// Returns object because the type depends on cControl: a decimal sum for BESTAND,
        /// BESTELLT, DISPMEN, KUNDEN and REPBEST, a List&lt;string&gt; for SQLSTRING, a string for
        /// NURBEDARF_SQLSTRING, and null for any other value. The numeric cases read dtRow, so they
        /// need a row even though its default is null.
        /// </summary>
        internal static object Bedarfsberechnung_get_Bestand(ColumnsType cControl, System.Data.DataRow dtRow = null, bool lAusVfpCursor = false, bool lDirBedarfLeer = false, string cVorbestellungenFuerBedarf = "")
        {
            // Holds the result for every case; dynamic lets += work on both decimal and string.
            // Before the switch, lDirBedarfLeer is reset to false when the ve1105 setting is on,
            // which brings back the bsdirekt='D' subquery in SQLSTRING.
            dynamic nBverdfn = null;
            // ===================================================================
            // Bedarf und Bestand, wird aus vielen Programmen aufgerufen
            // --------------------------------
            // Aufruf: Bd.Bedarfsberechnung_get_Bestand(enmWas, rstTempBedarf && !lBspBedarfliste), rstTempBedarf !
            // muss ein Datarow sein !, vorher (vfp) aus ee_Commands.GetQry("S_Bedarfsberechnung", cProz, false, rstTempBedarf);
            // ===================================================================
            // VE1105 ZwischenLagerreservierung für effektiven einen Beleg, Bedarf nur von Ats 
            if (lDirBedarfLeer && ExeStart.DDve._ve1105ZwischenlagerplatzFuerEinenBeleg)
                lDirBedarfLeer = false;
            // ========================
            // BESTAND 
            // ========================
            // aber auch Bestand2 Mengenberechnung mit Bestellmengenrechnung uvm.
            // -----------------------------------------------------------
            switch (cControl)
            {
                // Example: mlbestand 10, mlbestwe 2, mlresbest 1, mlonlres 0 and mlfvorfakt 3 give
                // 16. If the ve197 setting is false, mlbest2 5 is added, giving 21.
                case ColumnsType.BESTAND:
                    nBverdfn = dtRow.GetDec("mlbestand") + dtRow.GetDec("mlbestwe") + dtRow.GetDec("mlresbest") + dtRow.GetDec("mlonlres")
                             + dtRow.GetDec("mlfvorfakt");

                    // --- VE <> Mengenrechnung Bestand2 als Option aus dem Bedarf
                    if (!ExeStart.DDve._ve197Mengen_Bestand2_aus_Bedarf)
                        nBverdfn += dtRow.GetDec("mlbest2");
                    break;

                // BESTELLT, DISPMEN and REPBEST each return a single column value with no other
                // terms.
                case ColumnsType.BESTELLT:
                    nBverdfn = dtRow.GetDec("mlbestellt");
                    break;

                case ColumnsType.DISPMEN:
                    nBverdfn = dtRow.GetDec("mldispmen");
                    break;

                // The customer total combines mlkundbest, online pre-orders, pre-invoiced
                // quantities and mllvorbest.
                case ColumnsType.KUNDEN:
                    nBverdfn = dtRow.GetDec("mlkundbest") + dtRow.GetDec("mlonlvor") + dtRow.GetDec("mlvorfakt") + dtRow.GetDec("mllvorbest");
                    break;

                case ColumnsType.REPBEST:
                    nBverdfn = dtRow.GetDec("mlrepbest");
                    break;

                // The list is built as "+", an optional demand term, "-", then one parenthesised
                // stock group. The caller joins these parts into an expression.
                case ColumnsType.SQLSTRING:
                    nBverdfn = new List<string> { "+" };
                    // -----------------------------------
                    // "+ (mlkundbest ...
                    // -----------------------------------
                    if (ExeStart.DDve._ve045Mengen_Kundenvorbest_zum_Bedarf > 1)
                    {
                        // A demand expression passed in by the caller takes precedence. Otherwise
                        // BedarfsBerechnung_get_Vorbestellte(1, false) supplies it. Both are added
                        // only when the ve045 setting is greater than 1.
                        if (!string.IsNullOrWhiteSpace(cVorbestellungenFuerBedarf))
                            ((List<string>)nBverdfn).Add("(" + cVorbestellungenFuerBedarf + "+mlonlvor+mlvorfakt+mllvorbest)");
                        else
                            ((List<string>)nBverdfn).Add("(" + BedarfsBerechnung_get_Vorbestellte(1, false) + "+mlonlvor+mlvorfakt+ mllvorbest)");
                    }

                    // ---------
                    ((List<string>)nBverdfn).Add("-");
                    ((List<string>)nBverdfn).Add("(mlbestand" + "+mlbestwe" + "+mlresbest" + "+mlonlres" + "+mlfvorfakt" + "+mlbestellt" + "+mldispmen");
                    // nBestandPos points at the stock group, the last element, so every later term
                    // is appended to that group. Without the demand term the list is ["+", "-",
                    // "(mlbestand..."] and the index is 2. With the demand term it is 3.
                    int nBestandPos = ((List<string>)nBverdfn).Count - 1;
                    // --- VE <> Mengenrechnung Bestand2 als Option aus dem Bedarf
                    if (!ExeStart.DDve._ve197Mengen_Bestand2_aus_Bedarf)
                        ((List<string>)nBverdfn)[nBestandPos] += "+mlbest2";

                    // VE1678 BedarfBerücksichtigendesReparaturbestandes
                    if (ExeStart.DDve._ve1678BedarfReparaturbestand == 1)
                        ((List<string>)nBverdfn)[nBestandPos] += ("+mlrepbest");


                    // 17.08.2020: Custom - für den 'Bedarf bei einem Artikel mit Speziallagern' braucht man diese Felder Custom
                    if (lAusVfpCursor)
                    {
                        // In the cursor path, the extra xBed columns are added by name only if the
                        // row's table has them. No subqueries are added here, and dtRow must not
                        // be null.
                        if (dtRow.Table.Columns.Contains("xBedDirekt"))
                            ((List<string>)nBverdfn)[nBestandPos] += "+xBedDirekt";
                        if (dtRow.Table.Columns.Contains("xBedSperr"))
                            ((List<string>)nBverdfn)[nBestandPos] += "+xBedSperr";
                        if (dtRow.Table.Columns.Contains("xBedWmOff"))
                            ((List<string>)nBverdfn)[nBestandPos] += "+xBedWmOff";
                        if (dtRow.Table.Columns.Contains("xBedWeOff"))
                            ((List<string>)nBverdfn)[nBestandPos] += "+xBedWeOff";
                        if (dtRow.Table.Columns.Contains("xBedRsOff"))
                            ((List<string>)nBverdfn)[nBestandPos] += "+xBedRsOff";
                    }
                    else
                    {
                        // ---------------------------------------
                        // gesperrtem Bestand abziehen
                        // ---------------------------------------
                        if (!string.IsNullOrWhiteSpace(Global.BelSperrenKeinBedarf.Value))
                            ((List<string>)nBverdfn)[nBestandPos] += @"
 + (isnull((
 SELECT sum(bpstueck)
 FROM bestkk with(nolock)
 " + LeftJoin_Bestkp_Bestkk + @"
 WHERE bssperr in(" + Global.BelSperrenKeinBedarf.Value + @")
 and bsbeltyp in('B','L') and bsmankey = mlmankey
 and bsstbear=0
 and bpreserv = 'V' and bpidnr = mlidnr
 and bplager = mllager
 ), 00000000.000))
";
                        // ---------------------------------------
                        // Reparaturaufträge AB abziehen
                        // ---------------------------------------
                        if (ExeStart.DDve._ve1653BedarfEigenfertigung == 1)
                            ((List<string>)nBverdfn)[nBestandPos] += @"
 + (isnull((
 select sum(bpstueck)
 FROM bestkk with(nolock)
 " + LeftJoin_Bestkp_Bestkk + @"
 where bsbeltyp='B'
 and bsstatkz in('W','I','F')
 and bsstbear=0
 and bsmankey=mlmankey
 and bpidnr in(select aridnr from ael with(nolock) where arumbidnr=mlidnr)
 " + (ExeStart.DDdspath.LizLeft("Jalrevel") ? "" : " and bplager=mllager") + @"
 ),00000000.000))
";
                        // ---------------------------------------
                        // Rücksendungen
                        // ---------------------------------------
                        if (ExeStart.DDve._ve1679BedarfRuecksendung == 1)
                            ((List<string>)nBverdfn)[nBestandPos] += @"
 + (isnull((
 select sum(lpstueck-(lpbest2+lpbestwe+lpteilst+lpresbst+lpfakbst))
 FROM bestlp with(nolock)
 WHERE lpidnr=mlidnr
 AND lpbeltyp='C'
 AND(lpstueck-(lpbest2+lpbestwe+lpteilst+lpresbst+lpfakbst)>0)
 AND lpkundennr=0
 AND lplager=mllager
 AND lpmankey=mlmankey
 ),00000000.000))
";
                        // ---------------------------------------
                        // Eildaten abziehen
                        // ---------------------------------------
                        if (!lDirBedarfLeer)
                            ((List<string>)nBverdfn)[nBestandPos] += @"
 + (isnull((
 SELECT sum(bpstueck - isnull(lpstueck-(lpteilst+lpbest2+lpbestwe+lpresbst+lpfakbst), 0))
 FROM bestkk with(nolock)
 " + LeftJoin_Bestkp_Bestkk + @"
 LEFT JOIN bestlp with(nolock) on lpkdbelnr = bestkp.bpbelnr and lpkdbeltyp = bestkp.bpbeltyp
 and lpkdposnr = bestkp.bpposnr and lpkdbelman = bestkp.bpmankey and lpbeltyp = 'B'
 WHERE bsdirekt = 'D'
 and bsbeltyp = 'B' and bsmankey = mlmankey
 and bsstbear=0
 and bpreserv = 'V' and bpidnr = mlidnr
 and bplager = mllager
 ), 00000000.000))
";
                        // ---------------------------------------
                        // Umlagermengen MIN 
                        // ---------------------------------------
                        if (ExeStart.DDve._ve1262BedarfMindestUmlagerungAbziehen)
                            ((List<string>)nBverdfn)[nBestandPos] += @"
 + (isnull(
 (select sum(apstueck) from lagerp with(nolock)
 " + InnerJoin_Lagerp_Lagerk + @"
 where apidnr=mlidnr and apbeltyp='U'
 and apmankey=mlmankey and akzulager=mllager and akstbear=0
 ), 00000000.000))
";
                    }
                    ((List<string>)nBverdfn)[nBestandPos] += ")";
                    // The ")" appended just before this closes the "(mlbestand" group, so all
                    // optional terms are subtracted together. Each subquery sits inside
                    // isnull(..., 0). An empty SUM therefore adds zero instead of making the whole
                    // expression NULL.
                    break;
                // Produces only the subtracted stock part as one string, without the leading "+"
                // and demand term. It has none of the optional subqueries of SQLSTRING.
                case ColumnsType.NURBEDARF_SQLSTRING:
                    // This string starts with "- (" and is closed by the ")" appended at the end
                    // of the case. mlbest2 and mlrepbest are appended under the same settings as
                    // in SQLSTRING.
                    nBverdfn = "- (mlbestand" + " + mlbestwe" + " + mlresbest" + " + mlonlres" + " + mlfvorfakt" + " + mlbestellt" + " + mldispmen";
                    // VE1009 und RF60725.02
                    if (!ExeStart.DDve._ve197Mengen_Bestand2_aus_Bedarf)
                        nBverdfn += " + mlbest2";
                    // VE1678 BedarfBerücksichtigendesReparaturbestandes
                    if (ExeStart.DDve._ve1678BedarfReparaturbestand == 1)
                        nBverdfn += " + mlrepbest";
                    nBverdfn += ")";
                    break;
            }

            // The caller must cast the result to the type that matches the requested cControl.
            return nBverdfn;
        }
        #endregion Beerbe


    }
}
