/*
 * Books a requested quantity out first-in-first-out. Transact first walks each aokey's rows in
 * amdate order and stamps every row of that aokey with the key and date of one storage unit
 * (xAbgAmKey, xAbgAmDate). It then calls Buchen for storage functions 8, 1, 3, 4 and 7 in that
 * order. While quantity remains, each call groups eligible rows by aolago1 and takes the groups
 * with the earliest stamped date first. For each group it appends one row with the booked quantity
 * until BBL.BookInventory.Bookings.RestMenge reaches zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.Linq;

namespace pelveRel.Logistik.Auslagerstrategien
{
    /// <summary>
    /// Auslagerstrategie First in, first out.
    /// </summary>
    internal sealed class FiFo : BaseOutsourcingStrategy
    {
        public FiFo(BuchenBestaendeJeLagerOrt bbl,
                    IEnumerable<DataRow> tmpTranRow) : base(bbl, tmpTranRow)
        {
        }

        internal override void Transact()
        {
            // Collects the aokey of every row with non-zero ammenge and positive xGesMenge. There
            // is no Distinct, so an aokey appears once per such row. Its loop body then runs again
            // with the same outcome, because it only changes the stamp columns and not the values
            // it reads.
            var groupedByArtikelNr = TmpTranLago
                .Where(row => row.Field<decimal>("ammenge") != 0 && row.Field<decimal>("xGesMenge") > 0)
                .Select(row => row.Field<int>("aokey"));

            foreach (var aokey in groupedByArtikelNr)
            {
                var bookRows = TmpTranLago.Where(row => row.Field<int>("aokey") == aokey).OrderBy(row => row.Field<DateTime>("amdate"));

                var storUnits = bookRows.Select(row => new
                {
                    AmMenge = row.Field<decimal>("ammenge"),
                    AmKey = row.Field<int>("amkey"),
                    AmDate = row.Field<DateTime>("amdate")
                });

                // Running total of ammenge over the units in date order; new() starts it at 0.
                decimal availableAmount = new();

                foreach (var updateInfo in storUnits)
                { 
                    availableAmount += updateInfo.AmMenge;
                    // Each unit after which the running total is positive overwrites the stamp on
                    // all rows of the aokey, so the last such unit wins. Example: amounts 5, -5, 3
                    // give totals 5, 0, 3, so the third unit ends up stamped.
                    if (availableAmount > 0)
                    {
                        //Wenn AktMenge noch Lagermenge enthält
                        TmpTranLago.Update(rowRepl =>
                        {
                            rowRepl.SetField<int>("xAbgAmKey", updateInfo.AmKey);
                            rowRepl.SetField<DateTime>("xAbgAmDate", updateInfo.AmDate);
                        },
                        rowWhere => rowWhere.Field<int>("aokey") == aokey);
                    }
                }
            }

            //Zu dieser Stelle hat man alle Buchungen nach AoKey
            //Buchen der Lagerorten --> Vorkommissionierungszone
            Buchen(8);

            //Buchen der Lagerorten --> Auslagerzone
            Buchen(1);

            //Buchen der Lagerorten --> Kommissionierzone
            Buchen(3);

            //Buchen der Lagerorten --> Bereitbuchungszone
            Buchen(4);

            //Buchen der Lagerorten --> temporäre Lagerort
            Buchen(7);
        }

        internal void Buchen(int lagerOrtFunktion)
        {
            // Does nothing once no quantity remains, so the later functions called from Transact
            // are skipped after an earlier one covers the request.
            if (BBL.BookInventory.Bookings.RestMenge > 0)
            {
                // Groups eligible rows by aolago1 and reduces each group to its maximum values.
                // Ordering by the maximum stamped date puts groups with a null date first, because
                // the default comparer for DateTime? orders null lowest.
                var validTmpRowGroup = TmpTranLago
                    .Where(row => row.Field<decimal>("ammenge") != 0
                    && row.Field<decimal>("xGesMenge") > 0
                    && BBL.HasTranLagoRowValidStorageFunction(row, lagerOrtFunktion, ignoreAovplag: true)
                    && EvaluateStorageUnit(row))
                    .GroupBy(grpRow => grpRow.Field<string>("aolago1"))
                    .OrderBy(grpRow => grpRow.Max(x => x.Field<DateTime?>("xAbgAmdate")))
                    .Select(grpRow => new
                    {
                        aokey = grpRow.Max(x => x.Field<int>("aokey")),
                        aolago1 = grpRow.Key,
                        xAbgAmkey = grpRow.Max(x => x.Field<int>("xAbgAmkey")),
                        xAbgAmdate = grpRow.Max(x => x.Field<DateTime?>("xAbgAmdate")),
                        xGesMenge = grpRow.Max(x => x.Field<decimal>("xGesMenge"))
                    });

                foreach (var grp in validTmpRowGroup)
                {
                    decimal buchMenge = new();
                    // Books the smaller of the group's xGesMenge and the remaining quantity.
                    // Example: RestMenge 10 with groups of 4 and then 8 books 4 (rest 6), then 6
                    // (rest 0), and the loop stops.
                    if (grp.xGesMenge >= BBL.BookInventory.Bookings.RestMenge)
                    {
                        buchMenge = BBL.BookInventory.Bookings.RestMenge;
                        BBL.BookInventory.Bookings.RestMenge = 0;
                    }
                    else
                    {
                        buchMenge = grp.xGesMenge;
                        BBL.BookInventory.Bookings.RestMenge -= buchMenge;
                    }

                    // The group loop only runs when TmpTranLago yielded rows, so FirstOrDefault
                    // returns a row here. That row's Table receives the new booking row.
                    DataTable tbl = TmpTranLago.FirstOrDefault().Table;
                    DataRow newRow = tbl.NewRow();
                    newRow.SetField<int>("aokey", grp.aokey);
                    newRow.SetField<string>("aolago1", grp.aolago1);
                    newRow.SetField<int>("amkey", grp.xAbgAmkey);
                    newRow.SetField<DateTime?>("amdate", grp.xAbgAmdate);
                    // The booked quantity is stored negated in xAbgMenge, with xBuchMenge 0.
                    newRow.SetField<decimal>("xAbgMenge", buchMenge * -1);
                    newRow.SetField<decimal>("xBuchMenge", 0);
                    tbl.Rows.Add(newRow);
                    // AcceptChanges marks all rows of the table as unchanged, including the row
                    // just added.
                    tbl.AcceptChanges();

                    BBL.BookInventory.Bookings.MengeGebucht = true;

                    if (BBL.BookInventory.Bookings.RestMenge == 0)
                        break;
                }
            }
        }
    }
}
