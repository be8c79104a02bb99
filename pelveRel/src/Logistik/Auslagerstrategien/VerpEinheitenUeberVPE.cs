/*
 * Books an open quantity (RestMenge) against the staged stock rows in TmpTranLago, preferring
 * whole packing units. It takes full pallets first (koloprop 3, unit size from column xxVPEPal),
 * then full cartons (koloprop 2, xxVPEKar), then stock that is neither carton nor pallet, and
 * finally single pieces from cartons and then pallets. Each step in Transact runs only while
 * RestMenge is above zero, so the order of the calls decides which stock is broken last. Buchen
 * and Rest rank locations by lppprio, then summed ammenge, then aolago1, book quant by quant
 * through GetAmountByKey and UpdateBookAmount, and set MengeGebucht after each booking.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace pelveRel.Logistik.Auslagerstrategien
{
    internal sealed class VerpEinheitenUeberVPE : BaseOutsourcingStrategy
    {
        public VerpEinheitenUeberVPE(BuchenBestaendeJeLagerOrt bbl, IEnumerable<DataRow> tmpTranRow)
            : base(bbl, tmpTranRow)
        { }

        /// <summary>
        /// Steps 4 and 5 pass a unit of 1, so Buchen books one piece per pass: a RestMenge of 3
        /// left after step 3 becomes three one-piece carton bookings, and pallets are touched only
        /// once cartons run out.
        /// </summary>
        internal override void Transact()
        {
            //1) Pal.
            if (BBL.BookInventory.Bookings.RestMenge > 0)
                Buchen(3, "xxVPEPal");

            //2) Kart.
            if (BBL.BookInventory.Bookings.RestMenge > 0)
                Buchen(2, "xxVPEKar");

            //3) Rest
            if (BBL.BookInventory.Bookings.RestMenge > 0)
                Rest();

            //4) Kart.
            if (BBL.BookInventory.Bookings.RestMenge > 0)
                Buchen(Convert.ToByte(2), "xxVPEKar", 1);

            //5) Pal.
            if (BBL.BookInventory.Bookings.RestMenge > 0)
                Buchen(Convert.ToByte(3), "xxVPEPal", 1);
        }

        /// <summary>
        /// Books as many whole units of size vpexxColumnValue as RestMenge allows, from rows of the
        /// given koloprop. A value of 0 means the unit is read from vpexxColumnName. A unit of 0 or
        /// below, or a RestMenge below the unit, books nothing.
        /// </summary>
        internal void Buchen(Byte koloprop, string vpexxColumnName, decimal vpexxColumnValue = 0)
        {
            // The unit is the column value of the first matching row by aolago1. Grouping keeps
            // the order in which values first appear, so it only reduces that row to one value,
            // and no match gives 0. The unit stays fixed for the whole loop.
            if (vpexxColumnValue == 0)
                vpexxColumnValue = TmpTranLago
                        .Where(row => row.Field<decimal>(vpexxColumnName) != 0 && row.Field<byte>("koloprop") == koloprop)
                        .OrderBy(row => row.Field<string>("aolago1"))
                        .GroupBy(row => new { aokey = row.Field<decimal>(vpexxColumnName) }).Select(grpRow => new { vpexxColumnName = grpRow.Key.aokey })
                        .FirstOrDefault()?.vpexxColumnName ?? 0;

            // Example: RestMenge 500 with a unit of 240 books two units, and the loop stops at 20
            // because 20 is below 240.
            if (vpexxColumnValue > 0)
                while (BBL.BookInventory.Bookings.RestMenge > 0 && BBL.BookInventory.Bookings.RestMenge >= vpexxColumnValue)
                {
                    // Candidates are (lppprio, aolago1) groups whose summed ammenge covers a full
                    // unit. The lowest lppprio wins, then the smallest sum, then the name, and the
                    // group's highest aokey identifies the location.
                    var resultGroup = TmpTranLago
                        .Where(row => row.Field<decimal>("ammenge") != 0 && row.Field<byte>("koloprop") == koloprop)
                        .GroupBy(row => new { lppprio = row.Field<byte>("lppprio"), aolago1 = row.Field<string>("aolago1") })
                        .Select(newGrp => new { lppprio = newGrp.Key.lppprio, aolago1 = newGrp.Key.aolago1, xSumMenge = newGrp.Sum(x => x.Field<decimal>("ammenge")), aokey = newGrp.Max(x => x.Field<int>("aokey")) })
                        .Where(grpSelect => (grpSelect.xSumMenge >= vpexxColumnValue))
                        .OrderBy(grpSelect => grpSelect.lppprio)
                        .ThenBy(grpSelect => grpSelect.xSumMenge)
                        .ThenBy(grpSelect => grpSelect.aolago1)
                        .Select(grpSelect => new { aokey = grpSelect.aokey, xSumMenge = grpSelect.xSumMenge });

                    //Besonderheit: Bei Vollpaletten müssen mehrere Quants eines LagOrt zusammen einer VPE entsprechen
                    //           : 2 Quants 120 + 120 = 240             +
                    if (resultGroup.Count() > 0)
                    {
                        var temKey = resultGroup.FirstOrDefault();
                        // The koloprop filter is passed on so only quants of this packing type at
                        // the chosen location are booked.
                        var sqlUpdateFields = GetAmountByKey(temKey.aokey, row => row.Field<byte>("koloprop") == koloprop);
                        if (sqlUpdateFields.Count() > 0)
                        {
                            // restMenge counts what is still open of this one unit, apart from the
                            // order-wide RestMenge.
                            decimal restMenge = vpexxColumnValue;

                            foreach (AmountResult amountItem in sqlUpdateFields)
                            {
                                if (amountItem.AmMenge >= restMenge)
                                {
                                    UpdateBookAmount(amountItem.AmKey, bookingAmount => bookingAmount.Field<decimal>("xBuchMenge") + restMenge, ammenge => ammenge.Field<decimal>("ammenge") - restMenge, "amkey");
                                    restMenge = 0;
                                }
                                else
                                {
                                    // A smaller quant is taken whole and the rest of the unit
                                    // comes from the next quant, as in the 120 + 120 case.
                                    decimal buchMenge = amountItem.AmMenge;
                                    //update without updating Amount!
                                    UpdateBookAmount(amountItem.AmKey, bookingAmount => bookingAmount.Field<decimal>("xBuchMenge") + buchMenge, null, "amkey");
                                    restMenge -= buchMenge;
                                }

                                if (restMenge == 0)
                                    break;
                            }

                            // RestMenge drops by one full unit per pass.
                            BBL.BookInventory.Bookings.RestMenge -= vpexxColumnValue;
                            BBL.BookInventory.Bookings.MengeGebucht = true;
                            continue; //go in a new loop
                        }
                        else //if nothing found stop looking for a complete VPE
                            break;
                    }
                    else
                        break; //if nothing found stop looking for a complete VPE
                }
        }

        /// <summary>
        /// Covers the remainder from stock that is neither carton (2) nor pallet (3), with no
        /// minimum size per location. It loops until RestMenge is 0 or no such stock is left.
        /// </summary>
        internal void Rest()
        {
            while (BBL.BookInventory.Bookings.RestMenge > 0)
            {
                // The lowest lppprio, then the smallest summed ammenge, is chosen, so small
                // remnants of the best priority go first.
                var tmpKey = TmpTranLago
                        .Where(row => row.Field<decimal>("ammenge") != 0 && row.Field<byte>("koloprop") != Convert.ToByte(2) && row.Field<byte>("koloprop") != Convert.ToByte(3))
                        .GroupBy(row => new { lppPrio_ = row.Field<byte>("lppprio"), aolago1_ = row.Field<string>("aolago1") })
                        .Select(newGrp => new
                        {
                            lppPrio_ = newGrp.Key.lppPrio_,
                            aolago1_ = newGrp.Key.aolago1_,
                            aokey_ = newGrp.Max(x => x.Field<int>("aokey")),
                            xSumMenge_ = newGrp.Sum(x => x.Field<decimal>("ammenge"))
                        })
                        .OrderBy(tmpResult => tmpResult.lppPrio_)
                        .ThenBy(tmpResult => tmpResult.xSumMenge_)
                        .ThenBy(tmpResult => tmpResult.aolago1_)
                        .Select(tmpResult => new { aokey = tmpResult.aokey_, xSumMenge = tmpResult.xSumMenge_ });

                // Without a candidate location Transact goes on to break cartons and pallets.
                if (tmpKey.Count() > 0)
                {
                    var temKey = tmpKey.FirstOrDefault();
                    var sqlUpdateFields = GetAmountByKey(temKey.aokey, row => row.Field<byte>("koloprop") != Convert.ToByte(2) && row.Field<byte>("koloprop") != Convert.ToByte(3));
                    if (sqlUpdateFields.Count() > 0)
                    {
                        foreach (AmountResult amountItem in sqlUpdateFields)
                        {
                            //Full update before the remaining amount
                            if (amountItem.AmMenge >= BBL.BookInventory.Bookings.RestMenge)
                            {
                                // The quant that covers the open rest closes RestMenge, which ends
                                // both the foreach and the while loop.
                                UpdateBookAmount(amountItem.AmKey, bookingAmount => bookingAmount.Field<decimal>("xBuchMenge") + BBL.BookInventory.Bookings.RestMenge, ammenge => ammenge.Field<decimal>("ammenge") - BBL.BookInventory.Bookings.RestMenge, "amkey");
                                BBL.BookInventory.Bookings.RestMenge = 0;
                            }
                            //Update only the remaining amount
                            else
                            {
                                decimal buchMenge = amountItem.AmMenge;
                                UpdateBookAmount(amountItem.AmKey, booakgAmount => booakgAmount.Field<decimal>("xBuchMenge") + buchMenge, null, "amkey");
                                // A smaller quant goes whole into xBuchMenge with its ammenge
                                // unchanged, and RestMenge shrinks by that amount.
                                BBL.BookInventory.Bookings.RestMenge -= buchMenge;
                            }

                            if (BBL.BookInventory.Bookings.RestMenge == 0)
                                break;
                        }
                        //Update BookInvetory
                        BBL.BookInventory.Bookings.MengeGebucht = true;
                        continue;
                    }
                    else //if nothing found continue with the next step
                        break;
                }
                else //if nothing found continue with the next step
                    break;
            }
        }
    }
}
