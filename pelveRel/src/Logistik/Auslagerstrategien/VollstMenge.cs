/*
 * Books a requested quantity from warehouse rows (TmpTranLago), groups them by priority and
 * storage location (lppprio, aolago1), and tries to book whole groups. Each pass of Transact first
 * looks for a group whose sum equals the remaining quantity. If none matches, it tries a larger
 * group booked partly (GroessereMenge) and a smaller group booked whole (KleinereMenge), in an
 * order set by setting 2165. The booking state, RestMenge and MengeGebucht on
 * BBL.BookInventory.Bookings, is shared by all three steps and shrinks until it reaches zero or no
 * step books anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ExeStart;

namespace pelveRel.Logistik.Auslagerstrategien
{
	internal sealed class VollstMenge : BaseOutsourcingStrategy
	{
		public VollstMenge(BuchenBestaendeJeLagerOrt bbl, IEnumerable<DataRow> tmpTranRow)
			: base(bbl, tmpTranRow)
		{
		}

		
		internal override void Transact()
		{
			// Each pass handles one group. The loop ends when RestMenge reaches zero or when a
			// pass books nothing.
			while (BBL.BookInventory.Bookings.RestMenge > 0)
			{
				// Only rows with a non-zero amount that pass EvaluateStorageUnit are grouped. The
				// highest aokey of the first group whose sum exactly equals RestMenge stands for
				// that group. For example, with rest 10, a location holding 6 and 4 matches.
				int? key = (from row in TmpTranLago
							where row.Field<decimal>("ammenge") != 0 && EvaluateStorageUnit(row)
							group row by new { lppPrio = row.Field<byte>("lppprio"), aolago1 = row.Field<string>("aolago1") } into grpNew
							select new { lppPrio = grpNew.Key.lppPrio, aolago1 = grpNew.Key.aolago1, aokey = grpNew.Max((DataRow x) => x.Field<int>("aokey")), xSumMenge = grpNew.Sum((DataRow x) => x.Field<decimal>("ammenge")) } into tmpUpdateResult
							where tmpUpdateResult.xSumMenge == BBL.BookInventory.Bookings.RestMenge
							select tmpUpdateResult).FirstOrDefault()?.aokey;
				bool flag = true;
				// An exact match books the group and clears the rest. Otherwise, with setting 2165
				// at 1 the larger group is tried first, and otherwise the smaller group; if that
				// fails, the other method is tried. The RestMenge check in those conditions always
				// holds inside this loop.
				if (key.HasValue)
				{
					UpdateBookAmount(key.Value, bookAmount => bookAmount.Field<decimal>("ammenge"), null, "aokey");
					flag = false;
					BBL.BookInventory.Bookings.RestMenge = decimal.Zero;
					BBL.BookInventory.Bookings.MengeGebucht = true;
				}
				else if (((BBL.BookInventory.Bookings.RestMenge > decimal.Zero) && (ExeStart.DDve._ve2165LVSVollstMengenEigenschaftsUebergreifend == 1)) ? GroessereMenge(EvaluateStorageUnit) : KleinereMenge(EvaluateStorageUnit))
				{
					flag = false;
				}
				else
				{
					if (((BBL.BookInventory.Bookings.RestMenge > decimal.Zero) && (ExeStart.DDve._ve2165LVSVollstMengenEigenschaftsUebergreifend == 1)) ? KleinereMenge(EvaluateStorageUnit) : GroessereMenge(EvaluateStorageUnit))
					{
						flag = false;
					}
					// Neither method found a group, so further passes would see the same data; the
					// loop stops with quantity still open.
					if (flag)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Takes the group of nonzero rows accepted by kolopropFilter that has the lowest priority
		/// value and the smallest sum still above RestMenge, with ties broken by location name. It
		/// then books that group's amounts one by one until the rest is covered.
		/// </summary>
		internal bool GroessereMenge(Func<DataRow, bool> kolopropFilter)
		{
			var grpResult = (from row in TmpTranLago.Where((DataRow row) => row.Field<decimal>("ammenge") != decimal.Zero && kolopropFilter(row))
					  group row by new
					  {
						  lppprio = row.Field<byte>("lppprio"), aolago1 = row.Field<string>("aolago1")
					  } into newGrp
					  select new
					  {
						  lppprio = newGrp.Key.lppprio,
						  aolago1 = newGrp.Key.aolago1,
						  xSumMenge = newGrp.Sum((DataRow x) => x.Field<decimal>("ammenge")),
						  aokey = newGrp.Max((DataRow x) => x.Field<int>("aokey"))
					  } into grpSelect
					  where grpSelect.xSumMenge > BBL.BookInventory.Bookings.RestMenge
					  orderby grpSelect.lppprio, grpSelect.xSumMenge, grpSelect.aolago1
					  select grpSelect).FirstOrDefault();
			// No group exceeds the rest, so nothing is booked and RestMenge stays as it was.
			if (grpResult == null)
			{
				return false;
			}
			IEnumerable<AmountResult> enumerable = GetAmountByKey(grpResult.aokey, null);
			if (enumerable.Count() > 0)
			{
				foreach (AmountResult item in enumerable)
				{
					decimal buchMenge = 0m;
					// Each amount books at most what is still open. For example, with rest 7 and
					// amounts 4 and 5, the first books 4 and leaves 3; the second then books only
					// 3 and leaves 0.
					if (item.AmMenge > BBL.BookInventory.Bookings.RestMenge)
					{
						buchMenge = BBL.BookInventory.Bookings.RestMenge;
						BBL.BookInventory.Bookings.RestMenge = 0m;
					}
					else
					{
						buchMenge = item.AmMenge;
						BBL.BookInventory.Bookings.RestMenge -= buchMenge;
					}
					// buchMenge is declared inside the loop, so each lambda sees its own
					// iteration's value. The amount is added to xBuchMenge and subtracted from
					// ammenge of the row with that amkey.
					UpdateBookAmount(item.AmKey, (DataRow bookAmount) => bookAmount.Field<decimal>("xBuchMenge") + buchMenge, (DataRow ammenge) => ammenge.Field<decimal>("ammenge") - buchMenge, "amkey");
					if (BBL.BookInventory.Bookings.RestMenge == 0m)
					{
						break;
					}
				}
				BBL.BookInventory.Bookings.MengeGebucht = true;
			}
			// True when the key returned any amounts. The booked flag is set only in that case.
			return enumerable.Count() > 0;
		}

		/// <summary>
		/// Picks the group with the largest sum below the rest quantity and books the whole group
		/// at once.
		/// </summary>
		internal bool KleinereMenge(Func<DataRow, bool> kolopropFilter)
		{
			// Uses the same grouping and filter as GroessereMenge, but with a strict less-than
			// test, so a group equal to the rest never reaches this method.
			var grpResult = (from row in TmpTranLago.Where((DataRow row) => row.Field<decimal>("ammenge") != decimal.Zero && kolopropFilter(row))
					  group row by new
					  {
						  lppprio = row.Field<byte>("lppprio"), aolago1 = row.Field<string>("aolago1")
					  } into newGrp
					  select new
					  {
						  lppprio = newGrp.Key.lppprio,
						  aolago1 = newGrp.Key.aolago1,
						  xSumMenge = newGrp.Sum((DataRow x) => x.Field<decimal>("ammenge")),
						  aokey = newGrp.Max((DataRow x) => x.Field<int>("aokey"))
					  } into grpSelect
					  where grpSelect.xSumMenge < BBL.BookInventory.Bookings.RestMenge
					  orderby grpSelect.lppprio, grpSelect.xSumMenge descending, grpSelect.aolago1
					  select new
					  {
						  grpSelect.aokey,
						  grpSelect.xSumMenge
					  }).FirstOrDefault();
			if (grpResult != null)
			{
				UpdateBookAmount(grpResult.aokey, (DataRow bookAmount) => bookAmount.Field<decimal>("ammenge"), null, "aokey");
				// The sum is below the rest here, so the rest quantity stays positive; e.g. rest 5
				// and sum 3 leaves 2 for the next pass.
				BBL.BookInventory.Bookings.RestMenge-=grpResult.xSumMenge;
				BBL.BookInventory.Bookings.MengeGebucht = true;
			}
			// False means no group lies below the rest, and RestMenge is left unchanged for the
			// caller's fallback.
			return grpResult != null;
		}
	}
}
