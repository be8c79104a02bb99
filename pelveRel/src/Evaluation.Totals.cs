/*
 * Adds either group subtotal rows or one grand total row to the DataTable held by infoShow,
 * depending on zwischenzeilen. In subtotal mode, each data row (_rc_ctrl "1") is compared with the
 * stored sort values for each level of iaSort. A change at a level emits subtotal rows (_rc_ctrl
 * "2") for that level and for every deeper level not flagged NoZ; the row's values are then added
 * to the per-level accumulators, and the groups still open are closed after the loop. In
 * grand-total mode, the GesSummen entries accumulate over either data rows or subtotal rows, and
 * one row with _rc_ctrl "3" receives the results. Subtotal mode reads the class's shared Summen
 * list and sets FileName3; grand-total mode reads GesSummen.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.Linq;
using fenvoBex.Models.EvaluationModel;
using Extensions = zaldeTra.Extensions;

namespace pelveRel
{
    internal static partial class Evaluation
    {
        /// <summary>
        /// The mode is chosen by zwischenzeilen, and iaSort only matters in subtotal mode. With a
        /// null or empty iaSort, that mode only renumbers _gw_ctrl and sets FileName3.
        /// </summary>
        internal static void Get_Summen(ref DDretDataTable infoShow, bool zwischenzeilen = false, List<SortModel>? iaSort = null)
        {
            if (zwischenzeilen)
            {


                int summeIndex;
                int sortIndex;
                int hauptGrupNr;
                List<int>? ip_GWechselAlt = null;
                List<int>? ip_UChange = null;
                // These are kept per sort level, keyed by the level's position in iaSort, with one
                // entry per Summen item: the running value, the rows counted since the last break,
                // and the \0-delimited distinct values.
                Dictionary<int, List<decimal>> Zwischensummen = new ();
                Dictionary<int, List<decimal>> ZwischenCount = new ()
;
                Dictionary<int, List<string>> ZwischenConcat = new ();
                foreach (DataRow row in infoShow.DataTable.AsEnumerable())
                {
                    // Rows are numbered by position in steps of 100, so the first three rows get
                    // 100, 200 and 300. A subtotal emitted on a break reuses the breaking row's
                    // number.
                    row["_gw_ctrl"] = (infoShow.DataTable.Rows.IndexOf(row) + 1) * 100;
                }
                // The first row supplies the starting group values, so the table must hold at
                // least one row; Rows[0] throws on an empty table.
                DataRow row0 = infoShow.DataTable.Rows[0];
                if (iaSort != null && iaSort.Count > 0)
                {
                    ip_GWechselAlt = new List<int>();
                    ip_UChange = new List<int>();
                    List<decimal> summenNew = new ();
                    foreach (var sum in Summen)
                    {
                        summenNew.Add(0);
                    }
                    foreach (var sort in iaSort)
                    {

                        // Each level's starting group value comes from row0. Field<int> requires
                        // the sort column to hold ints.
                        ip_GWechselAlt.Add(row0.Field<int>(sort.Feldname));
                        ip_UChange.Add(0);
                        // Each level gets its own copy of the zero list through new
                        // List<decimal>(summenNew), so updates at one level leave the others
                        // alone. If the same SortModel instance appears twice, IndexOf returns its
                        // first position and Add throws for the repeated key.
                        Zwischensummen.Add(iaSort.IndexOf(sort), new List<decimal>(summenNew));
                        ZwischenCount.Add(iaSort.IndexOf(sort), new List<decimal>(summenNew));
                        ZwischenConcat.Add(iaSort.IndexOf(sort), summenNew.Select(s => "").ToList());
                    }
                }

                // hauptGrupNr numbers the top-level groups starting at 1 and is passed on as
                // _gr_nr for the data rows.
                hauptGrupNr = 1;
                foreach (DataRow rc in infoShow.DataTable.AsEnumerable())
                {
                    // Only data rows drive group breaks and accumulation; rows with any other
                    // _rc_ctrl value are passed over.
                    if (rc.Field<string>("_rc_ctrl") == "1")
                    {
                        decimal gw = rc.Field<decimal>("_gw_ctrl");

                        if (iaSort != null && iaSort.Count > 0)
                        {
                            // The levels are searched from the outermost for the first one whose
                            // value changed. For example, a change at level 1 with level 0
                            // unchanged gives sortIndex 1.
                            sortIndex = 0;
                            bool sortIndexFound = false;
                            foreach (var sort in iaSort)
                            {
                                if (!sort.NoZ)
                                {
                                    // Every comparison reads the current row rc, so a change is
                                    // seen when rc's sort fields differ from the stored values.
                                    // Levels flagged NoZ never trigger a change.
                                    if (ip_GWechselAlt.ElementAt(iaSort.IndexOf(sort)) != rc.Field<int>(sort.Feldname)) // Gruppenwechsel
                                    {
                                        sortIndex = iaSort.IndexOf(sort);
                                        sortIndexFound = true;
                                        break;
                                    }
                                }
                            }
                            // On a break, every level from sortIndex inward is closed, because an
                            // outer group ending also ends all groups nested inside it.
                            if (sortIndexFound)
                            {
                                // The breaking row's new group values are collected for the closed
                                // levels first; NoZ levels keep their old entries.
                                for (int i = sortIndex; i < iaSort.Count; i++)
                                {
                                    var sort = iaSort[i];
                                    if (!sort.NoZ)
                                    {

                                        ip_UChange[i] = rc.Field<int>(sort.Feldname);
                                    }

                                }

                                for (int i = sortIndex; i < iaSort.Count; i++)
                                {
                                    var sort = iaSort[i];
                                    if (!sort.NoZ)
                                    {
                                        // Each closed level, outer first, gets a subtotal row with
                                        // _rc_ctrl "2", the current hauptGrupNr and the level
                                        // index as _gr_zz. The row also takes the breaking row's
                                        // _gw_ctrl.
                                        infoShow.DataTable.Insert("_gw_ctrl, _rc_ctrl, _gr_nr, _gr_zz", gw, "2", hauptGrupNr, i);
                                        // The old group value is handed to Update here, before the
                                        // next line replaces ip_GWechselAlt[i] with the new one.
                                        // Swapping the two lines would label the subtotal with the
                                        // new group.
                                        infoShow.DataTable.Update(row => row[sort.Feldname] = ip_GWechselAlt.ElementAt(i));

                                        ip_GWechselAlt[i] = ip_UChange.ElementAt(i);
                                        foreach (var summe in Summen)
                                        {
                                            summeIndex = Summen.IndexOf(summe);
                                            // Mittelwert holds a plain sum until the break and is
                                            // divided by the row count only when that count is
                                            // positive. For example, 12, 8 and 10 over 3 rows give
                                            // 30 / 3 = 10.
                                            if (summe.Funktion == (int)FunctionEnum.Mittelwert)
                                            {
                                                if (ZwischenCount.ContainsKey(i))
                                                {
                                                    if (ZwischenCount[i].ElementAt(summeIndex) > 0)
                                                    {
                                                        Zwischensummen[i][summeIndex] = Zwischensummen[i][summeIndex] / ZwischenCount[i].ElementAt(summeIndex);    //Zwischensumme / Count
                                                    }
                                                }
                                            }
                                            else if (summe.Funktion == (int)FunctionEnum.Trennkennzeichen)
                                            {
                                                // ZwischenConcat holds each distinct value of the
                                                // group between two \0, so half the count of \0 is
                                                // the number of distinct values.
                                                Zwischensummen[i][summeIndex] = (decimal)(Extensions.Occurence("\0", ZwischenConcat[i][summeIndex].ToString(), false) / 2);
                                            }

                                            // The finished value goes into the summary's field and
                                            // also, when MemoFeld names an existing column, into
                                            // that column.
                                            infoShow.DataTable.Update(row => row[summe.Feld] = Zwischensummen[i][summeIndex]);

                                            if (!string.IsNullOrWhiteSpace(summe.MemoFeld))
                                            {
                                                if (infoShow.DataTable.Columns.Contains(summe.MemoFeld))
                                                {

                                                    infoShow.DataTable.Update(row => row[summe.MemoFeld] = Zwischensummen[i][summeIndex]);
                                                }
                                            }
                                            // The accumulators are reset so the next group at this
                                            // level starts empty. Resetting the count to 0 also
                                            // lets Minimum and Maximum take the next row's value
                                            // as their starting point.
                                            Zwischensummen[i][summeIndex] = 0;
                                            ZwischenConcat[i][summeIndex] = "";
                                            ZwischenCount[i][summeIndex] = 0;

                                        }
                                    }
                                }


                                // Only a break at level 0 starts a new top-level group. The
                                // increment comes after the subtotals are emitted, so they still
                                // carry the closing group's number.
                                if (sortIndexFound && sortIndex == 0)
                                {
                                    hauptGrupNr++;
                                }
                            }
                            // This runs for every data row, whether or not it caused a break, and
                            // passes the current hauptGrupNr to Update for _gr_nr.
                            infoShow.DataTable.Update(row => row["_gr_nr"] = hauptGrupNr);

                        }

                        // The current row is added after any break, so it counts toward the groups
                        // it opens. Accumulation covers all levels, including those flagged NoZ.
                        if (iaSort != null && iaSort.Count > 0)
                        {
                            foreach (var sort in iaSort)
                            {
                                sortIndex = iaSort.IndexOf(sort);
                                foreach (var summe in Summen)
                                {
                                    summeIndex = Summen.IndexOf(summe);
                                    // The count rises before the function is applied, so it is 1
                                    // on the first row of a group; Minimum and Maximum rely on
                                    // that.
                                    ZwischenCount[sortIndex][summeIndex] += 1; // Summenzähler je Gruppe

                                    if (summe.Funktion == (int)FunctionEnum.Summe)
                                    {
                                        // Field<decimal> needs a decimal column and throws on
                                        // DBNull.
                                        Zwischensummen[sortIndex][summeIndex] = Zwischensummen[sortIndex][summeIndex] + rc.Field<decimal>(summe.Feld);


                                    }
                                    else if (summe.Funktion == (int)FunctionEnum.Max)
                                    {
                                        // Max keeps the latest row's value rather than the
                                        // largest; the actual comparison is done by Maximum.
                                        Zwischensummen[sortIndex][summeIndex] = rc.Field<decimal>(summe.Feld);
                                    }
                                    else if (summe.Funktion == (int)FunctionEnum.Mittelwert)
                                    {
                                        Zwischensummen[sortIndex][summeIndex] = Zwischensummen[sortIndex][summeIndex] + rc.Field<decimal>(summe.Feld);
                                    }
                                    else if (summe.Funktion == (int)FunctionEnum.Anzahl)
                                    {
                                        Zwischensummen[sortIndex][summeIndex] += 1;
                                    }
                                    else if (summe.Funktion == (int)FunctionEnum.Minimum)
                                    {
                                        // For example, values 7, 3 and 5 give 7 on count 1, then
                                        // 3, and the result stays at 3.
                                        if (ZwischenCount[sortIndex][summeIndex] == 1 || rc.Field<decimal>(summe.Feld) < Zwischensummen[sortIndex][summeIndex])
                                        {
                                            Zwischensummen[sortIndex][summeIndex] = rc.Field<decimal>(summe.Feld);
                                        }
                                    }
                                    else if (summe.Funktion == (int)FunctionEnum.Maximum)
                                    {
                                        if (ZwischenCount[sortIndex][summeIndex] == 1 || rc.Field<decimal>(summe.Feld) > Zwischensummen[sortIndex][summeIndex])
                                        {
                                            Zwischensummen[sortIndex][summeIndex] = rc.Field<decimal>(summe.Feld);
                                        }
                                    }
                                    else if (summe.Funktion == (int)FunctionEnum.Trennkennzeichen)
                                    {
                                        // A value is added only if its \0-wrapped form is not
                                        // already present. The values "A", "B", "A" give
                                        // "\0A\0\0B\0" and a distinct count of 2.
                                        if (!ZwischenConcat[sortIndex][summeIndex].Contains("\0" + rc[summe.Feld] + "\0"))
                                        {
                                            ZwischenConcat[sortIndex][summeIndex] += "\0" + rc[summe.Feld] + "\0";
                                        }
                                    }
                                }
                            }
                        }

                    }


                }
                // This closes the groups still open at the end of the table, which no break has
                // flushed.
                if (iaSort != null && iaSort.Count > 0)
                {
                    foreach (var sort in iaSort)
                    {
                        sortIndex = iaSort.IndexOf(sort);
                        if (!sort.NoZ)
                            {
                            // These final subtotals get _gw_ctrl 99999999999 minus the level, so
                            // level 0 gets 99999999999 and level 1 gets 99999999998; the outermost
                            // level gets the largest value.
                            infoShow.DataTable.Insert("_gw_ctrl, _rc_ctrl, _gr_nr, _gr_zz", 99999999999L - sortIndex, "2", hauptGrupNr, sortIndex);

                            // The subtotal is labelled with ip_GWechselAlt, which by now holds the
                            // sort values of the group containing the final rows.
                            infoShow.DataTable.Update(row => row[sort.Feldname] = ip_GWechselAlt.ElementAt(sortIndex));

                            foreach (var summe in Summen)
                            {
                                summeIndex = Summen.IndexOf(summe);
                                if (summe.Funktion == (int)FunctionEnum.Mittelwert)
                                {

                                    if (ZwischenCount.ContainsKey(sortIndex))
                                    {
                                        if (ZwischenCount[sortIndex].ElementAt(summeIndex) > 0)
                                        {
                                            Zwischensummen[sortIndex][summeIndex] = Zwischensummen[sortIndex][summeIndex] / ZwischenCount[sortIndex].ElementAt(summeIndex);    //Zwischensumme / Count
                                        }
                                    }
                                }
                                else if (summe.Funktion == (int)FunctionEnum.Trennkennzeichen)
                                {
                                    Zwischensummen[sortIndex][summeIndex] = (decimal)(Extensions.Occurence("\0", ZwischenConcat[sortIndex][summeIndex].ToString(), false) / 2);
                                }

                                infoShow.DataTable.Update(row => row[summe.Feld] = Zwischensummen[sortIndex][summeIndex]);
                                if (!string.IsNullOrWhiteSpace(summe.MemoFeld))
                                {
                                        if (infoShow.DataTable.Columns.Contains(summe.MemoFeld))
                                    {
                                        infoShow.DataTable.Update(row => row[summe.MemoFeld] = Zwischensummen[sortIndex][summeIndex]);                                        
                                    }
                                }
                            }
                        }

				    }

                }
                // A name from FileService.GetTmpFilename is stored in the shared FileName3; only
                // subtotal mode sets it here.
                FileName3 = zaldeTra.Services.FileService.GetTmpFilename("", "");
            }
            else
            {
                // One \0-delimited string is kept per GesSummen entry for Trennkennzeichen,
                // matched by position.
                List<string> Ccatfld = GesSummen.Select(s => "").ToList();
                foreach (DataRow rsummen in infoShow.DataTable.AsEnumerable())
                {
                    foreach (var sum in GesSummen)
                    {
                        dynamic? fldval = rsummen[sum.Feld];

                        // GesammtAusZ selects subtotal rows ("2") as input; otherwise data rows
                        // ("1") are used, and grand total rows ("3") are never counted. Count and
                        // Summe continue from whatever the GesSummen entry held before the call.
                        if ((sum.GesammtAusZ && rsummen.Field<string>("_rc_ctrl") == "2") || (!sum.GesammtAusZ && rsummen.Field<string>("_rc_ctrl") == "1"))
                        {
                            // nur holen, wenn Daten anstehen...
                            sum.Count += 1;
                            string c;
                            switch (sum.Funktion)
                            {
                                case (int)FunctionEnum.Summe:
                                    sum.Summe += (decimal)fldval;
                                    break;

                                case (int)FunctionEnum.Max:
                                    // As with the subtotal Max, this keeps the latest counted
                                    // row's value.
                                    sum.Summe = fldval;
                                    break;

                                case (int)FunctionEnum.Mittelwert:
                                    sum.Summe += (decimal)fldval;
                                    break;

                                case (int)FunctionEnum.Anzahl:
                                    sum.Summe += 1;
                                    break;

                                case (int)FunctionEnum.Minimum:
                                    // The first counted row (Count 1) always sets the value; later
                                    // rows replace it only when smaller, compared through dynamic.
                                    bool cond = (sum.Count == 1);
                                    if (!cond)
                                    {
                                        cond = (fldval < sum.Summe);
                                    }
                                    if (cond)
                                    {
                                        sum.Summe = fldval;
                                    }
                                    break;

                                case (int)FunctionEnum.Maximum:
                                    bool cond2 = (sum.Count == 1);
                                    if (!cond2)
                                    {
                                        cond2 = (fldval > sum.Summe);
                                    }
                                    if (cond2)
                                    {
                                        sum.Summe = fldval;
                                    }
                                    break;

                                // Concat rows still raise Count but leave Summe unchanged.
                                case (int)FunctionEnum.Concat:
                                    break;

                                case (int)FunctionEnum.Trennkennzeichen:
                                    c = "\0" + fldval.ToString() + "\0";
                                    // Each distinct value is added once to the summary's own
                                    // entry.
                                    if (!Ccatfld[GesSummen.IndexOf(sum)].Contains(c))
                                    {
                                        Ccatfld[GesSummen.IndexOf(sum)] += c;
                                    }

                                    break;
                            }

                        }
                    }

                }
                // One grand total row is inserted with _rc_ctrl "3" and 99999999999 as both
                // _gw_ctrl and _gr_nr.
                infoShow.DataTable.Insert("_gw_ctrl, _rc_ctrl, _gr_nr", 99999999999L, "3", 99999999999L);

                foreach (var summe in GesSummen)
                {
                    int summeIndex = GesSummen.IndexOf(summe);
                    if (summe.Funktion == (int)FunctionEnum.Mittelwert)
                    {
                        // With no counted rows, Funktion is set to 0, which avoids a decimal
                        // division by zero and changes the entry itself, not only this result.
                        // Otherwise, for example, Summe 45 over Count 3 gives 15.
                        if (summe.Count == 0)
                        {
                            summe.Funktion = 0;
                        }
                        else
                        {
                            summe.Summe = summe.Summe / summe.Count;
                        }
                    }
                    else if (summe.Funktion == (int)FunctionEnum.Trennkennzeichen)
                    {
                        summe.Summe = (decimal)(Extensions.Occurence("\0", Ccatfld[summeIndex], false) / 2);
                    }
                    // String columns get an empty string in the total row; all other columns get
                    // the computed Summe.
                    Type type = GetFeldTyp(infoShow, summe.Feld);

                    if (type == typeof(string))
                    {
                        infoShow.DataTable.Update(row => row[summe.Feld] = "");
                    }
                    else
                    {
                        infoShow.DataTable.Update(row => row[summe.Feld] = summe.Summe);
                    }

                }


            }

        }
    }
}
