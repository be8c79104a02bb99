using System;
using System.Collections.Generic;
using System.Reflection;
using global::pelveRel.CalneRio.CalneRioForView;
using global::pelveRel.DDFactory;
using global::pelveRel.DorteRex.DDRForView;
using Xunit;

namespace Enterprise.Tests.pelveRel
{
    /// <summary>
    /// The reads of the list and information forms likdan, insnsuch, invkpobs, invkpoia, invkverf,
    /// invsstatus, inaelmerk and invkporg, reached through the factory by the name the form's table
    /// carries, with the example settings (client 1). A statement is taken where fSelectRows would
    /// send it: the form's search terms (ecSuchBegriffe) and, for the forms with search fields, the
    /// lookup fields (ParameterDictionary) are set as fSelectRows sets them, then fBuildSqlSelect.
    /// </summary>
    [Collection("AppGlob")]
    public class NewReadsTests
    {
        public NewReadsTests() => Settings.Init();

        private static string Statement(string form, string[] terms, Dictionary<string, object> lookup = null)
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            var read = DDFactoryReadSelect.CreateReadSelect(form);
            typeof(DDRV000).GetProperty("ecSuchBegriffe", flags).SetValue(read, terms);
            typeof(DDRV000).GetProperty("ParameterDictionary", flags).SetValue(read, lookup);
            return ((string)typeof(DDRV000).GetMethod("fBuildSqlSelect", flags).Invoke(read, null)).Replace("\r", "");
        }

        [Theory]
        [InlineData("likdan", typeof(DDRVlikdan), "paname1")]
        [InlineData("insnsuch", typeof(DDRVinsnsuch), "sesernr")]
        [InlineData("invkpobs", typeof(DDRVinvkpobs), "bpvkpreis")]
        [InlineData("invkpoia", typeof(DDRVinvkpoia), "bssammstat")]
        [InlineData("invkverf", typeof(DDRVinvkverf), "xZeilenTyp")]
        [InlineData("invsstatus", typeof(DDRVinvsstatus), "udpaketnr")]
        [InlineData("inaelmerk", typeof(DDRVinaelmerk), "kmmkz")]
        [InlineData("invkporg", typeof(DDRVinvkporg), "bpvkpreis")]
        public void TheFormsTableNameFindsItsRead(string tableName, Type type, string column)
        {
            var read = DDFactoryReadSelect.CreateReadSelect(tableName);

            Assert.IsType(type, read);
            // A form with search fields loads this structure first (LoadTable), before any search.
            Assert.True(read.fGetVirtualTable(new[] { "", "" }).fGetDataTable().Columns.Contains(column));
        }

        [Fact]
        public void TheFreeFormInchqualFindsItsRead()
        {
            Assert.IsType<DDFVinchqual>(DDFactoryFree.Create("inchqual"));
        }

        [Theory]
        [InlineData("likdan", new[] { "4711", "" }, "FROM kunden WITH(NOLOCK)", "WHERE kdmankey = 1\nAND panoaktiv = 0\nAND kdnummer = 4711\nORDER BY kdnummer, palfdnr")]
        [InlineData("likdan", new[] { "", "" }, "INNER JOIN adresspa WITH(NOLOCK) ON adnummer = panummer", "WHERE kdmankey = 1\nAND panoaktiv = 0\n\nORDER BY kdnummer, palfdnr")]
        [InlineData("insnsuch", new[] { "815", "B 4711", "2" }, "LEFT JOIN serien WITH(NOLOCK)\nON sebelnr = lpbelnr", "WHERE lpbelid = 815\nAND lpposnr = 2\nORDER BY lpposnr, sesernr")]
        [InlineData("insnsuch", new[] { "815'--", "", "" }, "FROM bestlp WITH(NOLOCK)", "WHERE lpbelid = 0\n\nORDER BY lpposnr, sesernr")]
        [InlineData("invkpoia", new[] { "17", "" }, "FROM bestkp WITH(NOLOCK)\nINNER JOIN bestkk WITH(NOLOCK) ON bpbelid = bsbelid", "WHERE bpidnr = 17\nAND bpmankey = 1\nAND bpbeltyp = 'B'\nAND bsstbear = 0\nORDER BY bsdatum, bpbelnr, bpposnr")]
        [InlineData("inaelmerk", new[] { "17", "" }, "LEFT JOIN aelmerk WITH(NOLOCK) ON ammkz = kmmkz AND ammidnr = 17", "WHERE kkidnr = 17\nORDER BY kmgorder, kmgkz, kmmorder, kmmkz")]
        public void StatementForTheSearchTerms(string form, string[] terms, string from, string end)
        {
            var sql = Statement(form, terms);

            Assert.Contains(from, sql);
            Assert.EndsWith(end, sql);
        }

        [Theory]
        [InlineData("invkpobs", false, true, "AND bpbeltyp IN ('F', 'M', 'G', 'N')", " AND bskundennr = 4711\nORDER BY bsdatum DESC, bpbelnr DESC, bpposnr")]
        [InlineData("invkpobs", true, true, "AND bpbeltyp IN ('F', 'M', 'G', 'N')", "BETWEEN '20260101' AND '20260131'\nORDER BY bsdatum DESC, bpbelnr DESC, bpposnr")]
        [InlineData("invkporg", false, false, "AND bpbeltyp IN ('F', 'M')\n", " AND bskundennr = 4711\nORDER BY bsdatum DESC, bpbelnr DESC, bpposnr")]
        [InlineData("invkporg", false, true, "AND bpbeltyp IN ('F', 'M', 'G', 'N')", " AND bskundennr = 4711\nORDER BY bsdatum DESC, bpbelnr DESC, bpposnr")]
        public void SalesLinesOfAnItemForTheSearchFields(string form, bool allCustomers, bool withCreditNotes, string types, string end)
        {
            // invkpobs hands the customer on as its fourth term, invkporg as its second.
            var terms = form == "invkpobs" ? new[] { "17", "Kunde", "", "4711", "", "" } : new[] { "17", "4711" };
            var lookup = new Dictionary<string, object>
            {
                ["datumvon"] = new DateTime(2026, 1, 1), ["datumbis"] = new DateTime(2026, 1, 31),
                ["xallekunden"] = allCustomers, ["xmitgutschriften"] = withCreditNotes,
            };

            var sql = Statement(form, terms, lookup);

            Assert.Contains("FROM rechkp WITH(NOLOCK)\nINNER JOIN rechkk WITH(NOLOCK) ON bpbelid = bsbelid", sql);
            Assert.Contains("WHERE bpidnr = 17\nAND bpmankey = 1\n", sql);
            Assert.Contains(types, sql);
            Assert.Contains(" AND bsdatum BETWEEN '20260101' AND '20260131'", sql);
            Assert.EndsWith(end, sql);
        }

        [Theory]
        [InlineData("20260301", "20260331", "AND bsdatum BETWEEN '20260301' AND '20260331'\n")]
        [InlineData(null, "20260331", "AND bsdatum <= '20260331'\n")]
        [InlineData(null, null, "AND 1=1\n")]
        public void ShippingStatusForTheDateFields(string from, string to, string where)
        {
            DateTime? Date(string text) => text == null ? (DateTime?)null : DateTime.ParseExact(text, "yyyyMMdd", null);
            var lookup = new Dictionary<string, object> { ["datumvon"] = (object)Date(from) ?? DBNull.Value, ["datumbis"] = (object)Date(to) ?? DBNull.Value };

            var sql = Statement("invsstatus", new[] { "", "" }, lookup);

            Assert.Contains("FROM rechkk WITH(NOLOCK)", sql);
            Assert.Contains("LEFT JOIN vsupsdbn WITH(NOLOCK) ON ubbelnr = bsbelnr AND ubbeltyp = bsbeltyp AND ubmankey = bsmankey\nLEFT JOIN vsupsdat WITH(NOLOCK) ON udintnr = ubintnr", sql);
            Assert.EndsWith("WHERE bsmankey = 1\n" + where + "ORDER BY bsdatum, bswszeit, bsbelnr, udzeit", sql);
        }
    }
}
