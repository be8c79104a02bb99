/*
 * Books an open quantity (RestMenge) in packing units of AvpStueck, using only staged rows in
 * TmpTranLago that have stock and pass EvaluateStorageUnit. Transact calls Buchen first, which
 * books one whole unit from one location per pass while RestMenge still holds a unit. It then
 * calls Rest for whatever is left. Rest looks for a location holding exactly the rest, or else
 * books whole locations below it, and breaks into a larger location only when neither exists.
 * Every booking goes through UpdateBookAmount, lowers RestMenge and sets MengeGebucht.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace pelveRel.Logistik.Auslagerstrategien
{
    internal sealed class Verpackungseinheiten : BaseOutsourcingStrategy
    {
        public Verpackungseinheiten(BuchenBestaendeJeLagerOrt bbl, IEnumerable<DataRow> tmpTranRow)
            : base(bbl, tmpTranRow)
        { }

        /// <summary>
        /// Without the AvpStueck &gt; 0 test, Buchen would book units of 0, and those never lower
        /// RestMenge.
        /// </summary>
        internal override void Transact()
        {
            //1) in volle Verpackungseinheiten verbuchen         
            if (BBL.BookInventory.Bookings.RestMenge > 0 && BBL.BookInventory.AvpStueck > 0 && BBL.BookInventory.Bookings.RestMenge >= BBL.BookInventory.AvpStueck)
                Buchen();

            //2) Rest verbuchen
            if (BBL.BookInventory.Bookings.RestMenge > 0)
                Rest();
        }

        /// <summary>
        /// Each pass picks the location with the lowest lppprio, then the smallest summed ammenge
        /// of at least AvpStueck, then the name. Example: RestMenge 25 with AvpStueck 10 gives two
        /// passes and leaves 5 for Rest.
        /// </summary>
        internal void Buchen()
        {            
            while (BBL.BookInventory.Bookings.RestMenge > 0 && BBL.BookInventory.Bookings.RestMenge >= BBL.BookInventory.AvpStueck)
            {
                //Find the smallest storage location that holds a full VPE
                var tmpKey = TmpTranLago
                    .Where(row => row.Field<decimal>("ammenge") != 0 && EvaluateStorageUnit(row))
                    .GroupBy(row => new { lppPrio_ = row.Field<byte>("lppprio"), aolago1_ = row.Field<string>("aolago1") })
                    .Select(newGrp => new
                    {
                        lppPrio_ = newGrp.Key.lppPrio_,
                        aolago1_ = newGrp.Key.aolago1_,
                        aokey_ = newGrp.Max(x => x.Field<int>("aokey")),
                        xSumMenge_ = newGrp.Sum(x => x.Field<decimal>("ammenge"))
                    })
                    .Where(tmpResult => tmpResult.xSumMenge_ >= BBL.BookInventory.AvpStueck)
                    .OrderBy(tmpResult => tmpResult.lppPrio_)
                    .ThenBy(tmpResult => tmpResult.xSumMenge_)
                    .ThenBy(tmpResult => tmpResult.aolago1_)
                    .FirstOrDefault()?.aokey_;

                // exitWhile stays true unless a unit was booked, so a pass without a location or
                // without quants ends the loop instead of repeating the same search.
                bool exitWhile = true;
                //Find al possible quant combinations
                if (tmpKey != null)
                {
                    var resultGroup = GetAmountByKey((int)tmpKey, null);
                    if (resultGroup.Count() > 0) //This should never happen, a safety delined in case of unforseen errors
                    {
                        // restMenge tracks the open part of this single unit. A quant that covers
                        // it has that much moved from ammenge to xBuchMenge. A smaller quant is
                        // added whole to xBuchMenge, and its ammenge is left as it is.
                        decimal restMenge = BBL.BookInventory.AvpStueck;
                        
                        foreach (AmountResult amountItem in resultGroup)
                        {
                            if (amountItem.AmMenge >= restMenge)
                            {
                                UpdateBookAmount(amountItem.AmKey, bookAmount => bookAmount.Field<decimal>("xBuchMenge") + restMenge, ammenge => ammenge.Field<decimal>("ammenge") - restMenge, "amkey");
                                restMenge = 0;
                            }
                            else
                            {
                                decimal buchMenge = amountItem.AmMenge;
                                UpdateBookAmount(amountItem.AmKey, bookAmount => bookAmount.Field<decimal>("xBuchMenge") + buchMenge, null, "amkey");
                                restMenge -= buchMenge;
                            }

                            if (restMenge == 0)
                                break;
                        }

                        // RestMenge falls by a full AvpStueck for each booked unit.
                        BBL.BookInventory.Bookings.RestMenge -= BBL.BookInventory.AvpStueck;
                        BBL.BookInventory.Bookings.MengeGebucht = true;
                        exitWhile = false;
                    }
                }

                if (exitWhile)
                    break;
            }
        }

        /// <summary>
        /// Each pass tries three tiers in turn: a location holding exactly RestMenge, then the
        /// largest location below it, then part of the smallest location above it. Example:
        /// RestMenge 70 with same-priority locations of 50, 30 and 100. The first pass books the 50
        /// whole, leaving 20. The next pass finds no exact 20 and nothing below 20, so it books 20
        /// out of the 30, the smallest sum above 20.
        /// </summary>
        internal void Rest()
        {
            while (BBL.BookInventory.Bookings.RestMenge > 0)
            {
                //Find a storage location that covers the remaining amount
                var tmpKey = TmpTranLago
                    .Where(row => row.Field<decimal>("ammenge") != 0 && EvaluateStorageUnit(row))
                    .GroupBy(row => new { lppPrio_ = row.Field<byte>("lppprio"), aolago1_ = row.Field<string>("aolago1") })
                    .Select(newGrp => new
                    {
                        lppPrio_ = newGrp.Key.lppPrio_,
                        aolago1_ = newGrp.Key.aolago1_,
                        aokey_ = newGrp.Max(x => x.Field<int>("aokey")),
                        xSumMenge_ = newGrp.Sum(x => x.Field<decimal>("ammenge"))
                    })
                    .Where(tmpResult => tmpResult.xSumMenge_ == BBL.BookInventory.Bookings.RestMenge)
                    .FirstOrDefault()?.aokey_;

                // The exact-match search has no ordering. When several locations hold exactly
                // RestMenge, the first in TmpTranLago row order is used, whatever its lppprio.
                bool exitWhile = true;
                if (tmpKey != null)
                {
                    // Books the whole location, keyed by aokey, with its full ammenge, and
                    // RestMenge is then set to 0, as the location holds exactly the open quantity.
                    UpdateBookAmount((int)tmpKey, bookAmount => bookAmount.Field<decimal>("xBuchMenge") + bookAmount.Field<decimal>("ammenge"), null, "aokey");
                    exitWhile = false;
                    BBL.BookInventory.Bookings.RestMenge = 0;
                    BBL.BookInventory.Bookings.MengeGebucht = true;
                }
                else
                {
                    //The remaining amount is smaller than the biggest possible unit. Search for the biggest unit that is smaller than remaining amount
                    if (BBL.BookInventory.Bookings.RestMenge > 0)
                    {
                        // Among locations below the rest, the lowest lppprio wins and, within it,
                        // the largest sum, so each pass closes as much of the rest as it can
                        // without splitting a location.
                        var temKey2 = TmpTranLago
                                    .Where(row => row.Field<decimal>("ammenge") != 0 && EvaluateStorageUnit(row))
                                    .GroupBy(row => new { lppprio = row.Field<byte>("lppprio"), aolago1 = row.Field<string>("aolago1") })
                                    .Select(newGrp => new { lppprio = newGrp.Key.lppprio, aolago1 = newGrp.Key.aolago1, xSumMenge = newGrp.Sum(x => x.Field<decimal>("ammenge")), aokey = newGrp.Max(x => x.Field<int>("aokey")) })
                                    .Where(grpSelect => (grpSelect.xSumMenge < BBL.BookInventory.Bookings.RestMenge))
                                    .OrderBy(grpSelect => grpSelect.lppprio)
                                    .ThenByDescending(grpSelect => grpSelect.xSumMenge)
                                    .ThenBy(grpSelect => grpSelect.aolago1)
                                    .Select(grpSelect => new { aokey = grpSelect.aokey, xSumMenge = grpSelect.xSumMenge })
                                    .FirstOrDefault();

                        if (temKey2 != null)
                        {
                            UpdateBookAmount(temKey2.aokey, bookAmount => bookAmount.Field<decimal>("xBuchMenge") + bookAmount.Field<decimal>("ammenge"), null, "aokey");
                            // continue skips the exitWhile check, so the loop searches again with
                            // the smaller rest.
                            exitWhile = true;
                            BBL.BookInventory.Bookings.RestMenge -= temKey2.xSumMenge;
                            BBL.BookInventory.Bookings.MengeGebucht = true;
                            continue; //try a new search for a larger unit
                        }
                    }

                    //If still nothing found, get the largest amount available and fulfil the remaining amount.
                    if (BBL.BookInventory.Bookings.RestMenge > 0)
                    {
                        // A larger location is split only when no smaller one exists. The lowest
                        // lppprio is chosen, then the smallest sum above the rest, so the least
                        // surplus stock gets split.
                        var temKey2 = TmpTranLago
                                    .Where(row => row.Field<decimal>("ammenge") != 0 && EvaluateStorageUnit(row))
                                    .GroupBy(row => new { lppprio = row.Field<byte>("lppprio"), aolago1 = row.Field<string>("aolago1") })
                                    .Select(newGrp => new { lppprio = newGrp.Key.lppprio, aolago1 = newGrp.Key.aolago1, xSumMenge = newGrp.Sum(x => x.Field<decimal>("ammenge")), aokey = newGrp.Max(x => x.Field<int>("aokey")) })
                                    .Where(grpSelect => (grpSelect.xSumMenge > BBL.BookInventory.Bookings.RestMenge))
                                    .OrderBy(grpSelect => grpSelect.lppprio)
                                    .ThenBy(grpSelect => grpSelect.xSumMenge)
                                    .ThenBy(grpSelect => grpSelect.aolago1)
                                    .Select(grpSelect => new { aokey = grpSelect.aokey, xSumMenge = grpSelect.xSumMenge })
                                    .FirstOrDefault();

                        if (temKey2 != null)
                        {
                            var resultGroup = GetAmountByKey(temKey2.aokey, null);
                            if (resultGroup.Count() > 0) //This should never happen, a safety banner in case of unforseen errors
                            {
                                foreach (AmountResult amountItem in resultGroup)
                                {
                                    decimal buchMenge = 0;
                                    // Each quant gives at most what is still open. Unlike the
                                    // whole-location tiers above, the booked amount is also taken
                                    // off ammenge.
                                    if (amountItem.AmMenge > BBL.BookInventory.Bookings.RestMenge)
                                    {
                                        buchMenge = BBL.BookInventory.Bookings.RestMenge;
                                        BBL.BookInventory.Bookings.RestMenge = 0;
                                    }
                                    else
                                    {
                                        buchMenge = amountItem.AmMenge;
                                        BBL.BookInventory.Bookings.RestMenge -= buchMenge;
                                    }

                                    UpdateBookAmount(amountItem.AmKey, bookAmount => bookAmount.Field<decimal>("xBuchMenge") + buchMenge, ammenge => ammenge.Field<decimal>("ammenge") - buchMenge, "amkey");

                                    if (BBL.BookInventory.Bookings.RestMenge == 0)
                                        break;
                                }

                                // continue returns to the loop test, which ends at RestMenge 0 or
                                // searches again if this location's quants did not cover the rest.
                                BBL.BookInventory.Bookings.MengeGebucht = true;
                                exitWhile = false;
                                continue;
                            }
                        }
                    }
                }

                // Reached when no tier found a location, or the larger location had no quants, so
                // RestMenge stays open.
                if (exitWhile)
                    break;
            }
        }
    }
}
