/*
 * Defines the common base for stock-removal strategies, which book a requested quantity out of a
 * shared set of DataRows. GetStrategyById maps ids 1 to 5 to a concrete subclass and throws
 * NotImplementedException for any other id. Every concrete subclass must implement Transact. All
 * of them work on the same TmpTranLago rows and BBL object passed in: they lower
 * BBL.BookInventory.Bookings.RestMenge and rewrite columns of those rows through the helpers here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.Linq;

namespace pelveRel.Logistik.Auslagerstrategien
{
    /// <summary>
    /// Elementarer Grundkonzept von Auslagerrangierungstragien.
    /// </summary>
    internal abstract class BaseOutsourcingStrategy
    {
        /// <summary>
        /// Shared booking context: EvaluateStorageUnit reads Arloprop from it, and the subclasses
        /// change its Bookings state.
        /// </summary>
        protected readonly BuchenBestaendeJeLagerOrt BBL;
        /// <summary>
        /// Working rows that the strategies query and update in place.
        /// </summary>
        protected readonly IEnumerable<DataRow> TmpTranLago;

        /// <summary>
        /// Transaktion auslösen.
        /// </summary>
        internal abstract void Transact();

        /// <summary>
        /// Gets the <see cref="BaseOutsourcingStrategy"/> strategy instance by id.
        /// </summary>
        internal static BaseOutsourcingStrategy GetStrategyById(int id, BuchenBestaendeJeLagerOrt bbl, IEnumerable<DataRow> tmpTranRow)
            => id switch
            {
                1 => new NiedrigsteMenge(bbl, tmpTranRow),
                2 => new FiFo(bbl, tmpTranRow),
                3 => new VollstMenge(bbl, tmpTranRow),
                4 => new Verpackungseinheiten(bbl, tmpTranRow),
                5 => new VerpEinheitenUeberVPE(bbl, tmpTranRow),
                _ => throw new NotImplementedException($"Stategie Id nicht vorhanden:{id}")
            };

        protected BaseOutsourcingStrategy(BuchenBestaendeJeLagerOrt bbl,
                                            IEnumerable<DataRow> tmpTranLago)
        {
            BBL = bbl;
            TmpTranLago = tmpTranLago;
        }

        /// <summary>
        /// Evaluates if storage unit dataRow is matching inventory criterial.
        /// </summary>
        protected bool EvaluateStorageUnit(DataRow row) => BBL.BookInventory.Arloprop == 0
                                                                || row.Field<byte>("koloprop") == BBL.BookInventory.Arloprop;

        /// <summary>
        /// Sets xBuchMenge on every row whose idKeyName column (amkey by default) equals idKey,
        /// computing the value from that row with xSumMengeValueRepl. ammenge is computed by
        /// ammengeValueRepl when one is given, and is set to 0 otherwise.
        /// </summary>
        protected void UpdateBookAmount(int idKey,
            Func<DataRow, decimal> xSumMengeValueRepl,
            Func<DataRow, decimal> ammengeValueRepl = null,
            string idKeyName = "amkey")
        {
            TmpTranLago.Update(
            rowRepl =>
            {
                rowRepl.SetField("xBuchMenge", xSumMengeValueRepl(rowRepl));
                rowRepl.SetField("ammenge", ammengeValueRepl != null ? ammengeValueRepl(rowRepl) : 0);
            },
            rowWhere => rowWhere.Field<int>(idKeyName) == idKey);
        }

        /// <summary>
        /// Lists the storage units of one aokey whose ammenge is still non-zero and that pass the
        /// storage filter (ownStorageEvaluation if given, else EvaluateStorageUnit), oldest amdate
        /// first. The query is deferred, so each enumeration reads the current row values.
        /// </summary>
        protected IEnumerable<AmountResult> GetAmountByKey(int aoKey, Func<DataRow, bool> ownStorageEvaluation = null)
            => TmpTranLago
                    .Where(row => row.Field<decimal>("ammenge") != 0
                        && row.Field<int>("aokey") == aoKey
                        && (ownStorageEvaluation == null ? EvaluateStorageUnit(row) : ownStorageEvaluation(row)))
                    .OrderBy(row => row.Field<DateTime>("amdate"))
                    .Select(row => new AmountResult
                    {
                        AmKey = row.Field<int>("amkey"),
                        AmMenge = row.Field<decimal>("ammenge")
                    });

        /// <summary>
        /// Key and remaining amount of one storage unit, as returned by GetAmountByKey.
        /// </summary>
        protected struct AmountResult
        {
            public int AmKey { get; set; }
            public decimal AmMenge { get; set; }
        }
    }
}
