using System;
using System.Data;
using System.Linq;
using global::pelveRel.Logistik;
using global::pelveRel.Logistik.Auslagerstrategien;
using Xunit;

namespace Enterprise.Tests.pelveRel
{
    public class LogistikTests
    {
        /// <summary>
        /// Three storage locations as Select_TmpTranLago reads them: A a carton location (cartons of
        /// 5), B loose stock in two movements, C a pallet location (pallets of 10).
        /// </summary>
        private static DataTable StockList()
        {
            var table = new DataTable("tmpTranLago");
            foreach (var (name, type) in new[] { ("aokey", typeof(int)), ("aolago1", typeof(string)), ("amkey", typeof(int)), ("amdate", typeof(DateTime)),
                ("ammenge", typeof(decimal)), ("aovplag", typeof(bool)), ("xBuchMenge", typeof(decimal)), ("xAbgMenge", typeof(decimal)),
                ("xAbgAmdate", typeof(DateTime)), ("xAbgAmkey", typeof(int)), ("xGesMenge", typeof(decimal)), ("lppfunc", typeof(byte)),
                ("lppprio", typeof(byte)), ("koloprop", typeof(byte)), ("xxVPEKar", typeof(decimal)), ("xxVPEPal", typeof(decimal)) })
                table.Columns.Add(name, type);
            table.Rows.Add(1, "A", 11, new DateTime(2024, 3, 1), 5m, true, 0m, 0m, DBNull.Value, 0, 5m, (byte)1, (byte)1, (byte)2, 5m, 0m);
            table.Rows.Add(2, "B", 21, new DateTime(2024, 1, 1), 3m, true, 0m, 0m, DBNull.Value, 0, 7m, (byte)1, (byte)1, (byte)0, 0m, 0m);
            table.Rows.Add(2, "B", 22, new DateTime(2024, 4, 1), 4m, true, 0m, 0m, DBNull.Value, 0, 7m, (byte)1, (byte)1, (byte)0, 0m, 0m);
            table.Rows.Add(3, "C", 31, new DateTime(2024, 2, 1), 10m, true, 0m, 0m, DBNull.Value, 0, 10m, (byte)1, (byte)1, (byte)3, 0m, 10m);
            return table;
        }

        [Theory]
        [InlineData(1, 7, 0, "11:5 21:2")]            // lowest quantity: A (5), then the oldest movement of B
        [InlineData(2, 12, 0, "C:-10 A:-2")]          // first in, first out: the location whose stock is oldest
        [InlineData(3, 7, 0, "21:3 22:4")]            // full quantity: B holds exactly 7
        [InlineData(3, 4, 0, "11:4")]                 // only larger locations: the smallest, A, is broken open
        [InlineData(4, 7, 4, "11:5 21:2")]            // a packing unit of 4 from A, then A's last piece and 2 of B's oldest movement
        [InlineData(5, 17, 0, "11:5 21:2 31:10")]     // a pallet, a carton, then loose stock
        [InlineData(5, 3, 0, "21:1 41:2", 2)]         // loose stock in B and D: D's 2, then 1 of B, no carton broken open
        public void StrategyBooksTheQuantityFromTheStockList(int strategy, decimal menge, decimal avpStueck, string expected, decimal looseD = 0)
        {
            var table = StockList();
            if (looseD != 0)
                table.Rows.Add(4, "D", 41, new DateTime(2024, 5, 1), looseD, true, 0m, 0m, DBNull.Value, 0, looseD, (byte)1, (byte)1, (byte)0, 0m, 0m);
            var abbuchen = new BuchenBestaendeJeLagerOrt();
            abbuchen.BookInventory.AvpStueck = avpStueck;
            abbuchen.BookInventory.Bookings.RestMenge = menge;

            BaseOutsourcingStrategy.GetStrategyById(strategy, abbuchen, table.AsEnumerable()).Transact();

            var booked = table.AsEnumerable().Where(row => row.Field<decimal?>("xBuchMenge") > 0).OrderBy(row => row.Field<int>("amkey"))
                .Select(row => $"{row.Field<int>("amkey")}:{row.Field<decimal>("xBuchMenge"):0}")
                .Concat(table.AsEnumerable().Where(row => row.Field<decimal?>("xAbgMenge") < 0)
                .Select(row => $"{row.Field<string>("aolago1")}:{row.Field<decimal>("xAbgMenge"):0}"));
            Assert.Equal(expected, string.Join(" ", booked));
            Assert.Equal(0, abbuchen.BookInventory.Bookings.RestMenge);
            Assert.True(abbuchen.BookInventory.Bookings.MengeGebucht);
        }
    }
}
