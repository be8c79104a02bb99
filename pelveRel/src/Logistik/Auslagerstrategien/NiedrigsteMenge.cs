/*
 * Books a requested quantity out of the storage locations that hold the smallest amounts. Transact
 * calls Buchen for storage functions 8, 1, 3, 4 and 7 in that order. Each Buchen call repeatedly
 * picks one aokey and takes quantity from its storage units, oldest first, lowering ammenge and
 * raising xBuchMenge. It stops when BBL.BookInventory.Bookings.RestMenge is zero or no eligible
 * stock is left for that function.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace pelveRel.Logistik.Auslagerstrategien
{
    /// <summary>
    /// Implementiert die Strategie, bei der die Lagermengen einem LagerOrt nach der niedrigsten Menge ausgelagert werden.
    /// </summary>
    internal sealed class NiedrigsteMenge : BaseOutsourcingStrategy
    {
        public NiedrigsteMenge(BuchenBestaendeJeLagerOrt bbl,
                               IEnumerable<DataRow> tmpTranRow) : base(bbl, tmpTranRow)
        {
        }

        internal override void Transact()
        {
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
            while (BBL.BookInventory.Bookings.RestMenge > 0)
            {
                // Among eligible rows grouped per (lppprio, aokey) pair, picks the aokey with the
                // lowest lppprio, then the smallest summed ammenge, then the lowest key. If
                // nothing qualifies, FirstOrDefault yields 0.
                int aoKey = TmpTranLago.Where(row => row.Field<decimal>("ammenge") != 0
                    && BBL.HasTranLagoRowValidStorageFunction(row, lagerOrtFunktion, ignoreAovplag: true)
                    && EvaluateStorageUnit(row))
                    .GroupBy(row => new
                    {
                        lppPrio = row.Field<byte>("lppprio"),
                        aokey = row.Field<int>("aokey")
                    })
                    .Select(grpRow => new
                    {
                        lppPrio = grpRow.Key.lppPrio,
                        aokey = grpRow.Key.aokey,
                        xSumMenge = grpRow.Sum(x => x.Field<decimal>("ammenge"))
                    })
                    .Where(newGrp => newGrp.xSumMenge != 0)
                    .OrderBy(newGrp => newGrp.lppPrio)
                    .ThenBy(newGrp => newGrp.xSumMenge)
                    .ThenBy(newGrp => newGrp.aokey).Select(newGrp => newGrp.aokey)
                    .FirstOrDefault();

                // UpdateBookAmount lowers ammenge, so the next pass of the while loop sees reduced
                // sums and may choose another aokey.
                var amountInfo = GetAmountByKey(aoKey);
                bool isValidAmount = true;

                // When the chosen key has no units, isValidAmount stays true and the while loop
                // ends. This is how Buchen stops once stock for this function runs out.
                if (amountInfo.Count() > 0)
                {
                    foreach (var amount in amountInfo)
                    {
                        decimal buchMenge = new();
                        // Books the smaller of the unit's amount and the remainder. Example:
                        // RestMenge 7 with units of 3 and then 10 books 3 (rest 4), then 4 (rest
                        // 0), and the loop stops.
                        if (amount.AmMenge > BBL.BookInventory.Bookings.RestMenge)
                        {
                            buchMenge = BBL.BookInventory.Bookings.RestMenge;
                            BBL.BookInventory.Bookings.RestMenge = 0;
                        }
                        else
                        {
                            buchMenge = amount.AmMenge;
                            BBL.BookInventory.Bookings.RestMenge -= buchMenge;
                        }

                        UpdateBookAmount(amount.AmKey,
                            bookAmount => bookAmount.Field<decimal>("xBuchMenge") + buchMenge,
                            ammenge => ammenge.Field<decimal>("ammenge") - buchMenge
                            );

                        if (BBL.BookInventory.Bookings.RestMenge == 0)
                            break;
                    }

                    BBL.BookInventory.Bookings.MengeGebucht = true;
                    isValidAmount = false;
                }

                if (isValidAmount)
                    break;
            }
        }
    }

}
