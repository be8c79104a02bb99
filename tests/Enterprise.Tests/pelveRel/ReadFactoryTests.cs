/*
 * Builds readers, lists, analytics, searches and forms through the factory classes by name, then
 * checks the type each factory returns, its table name and keys, and the SQL it would send.
 * Statements are read through reflection: the helper sets a non-public property on the list and
 * calls the non-public build method, so no query runs. Each test first loads the settings in the
 * constructor, and expected client keys depend on those settings. The "AppGlob" collection keeps
 * these tests from running in parallel with other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using global::pelveRel;
using global::pelveRel.CalneRio.CalneRioForView;
using global::pelveRel.DDFactory;
using global::pelveRel.DDFactory.HelpDesk;
using global::pelveRel.DorteRex.DDRForView;
using global::pelveRel.DorteRex.DDRSu;
using global::pelveRel.DorteRex.DDRTab;
using Xunit;

namespace Enterprise.Tests.pelveRel
{
    /// <summary>
    /// The reads as the forms reach them, through 003's factories, with the example settings.
    /// Nothing here reaches a server: a statement is taken where the read returns it (a list's
    /// fBuildSqlSelect, an analytic's BuildSqlArraySelect), before fSelectRows would send it.
    /// </summary>
    [Collection("AppGlob")]
    public class ReadFactoryTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so Settings.Init runs before every test.
        /// </summary>
        public ReadFactoryTests() => Settings.Init();

        /// <summary>
        /// What fSelectRows does up to the server: it keeps the search terms (ecSuchBegriffe) or the
        /// lookup fields (ParameterDictionary) and asks the list's read for its statement.
        /// </summary>
        private static string Statement(IDDReadSelect read, string property, object value)
        {
            // Both members are looked up on DDRV000, not on the runtime type of read, so read must
            // derive from DDRV000. A misspelled property name makes GetProperty return null, and
            // SetValue then throws.
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(DDRV000).GetProperty(property, flags).SetValue(read, value);
            // The build method takes no arguments, so Invoke gets null, and its result is cast to
            // string.
            return (string)typeof(DDRV000).GetMethod("fBuildSqlSelect", flags).Invoke(read, null);
        }

        [Theory]
        [InlineData("Kunden", typeof(DDRkunden), "kunden", "kdnummer")]
        [InlineData("gibtsnicht", typeof(DDR000), "gibtsnicht", "")]
        public void CreateReadFindsTheTableClassOrFallsBackToDDR000(string table, Type reader, string dbTable, string keys)
        {
            // For the unknown name "gibtsnicht" the factory returns a DDR000 that keeps the given
            // name as its table and has no key fields, so the joined keys are "".
            var read = DDFactoryRead.CreateRead(table);

            Assert.Equal(reader, read.GetType());
            Assert.Equal(dbTable, read.ecDbTabName);
            // Keys are joined with commas, so a table with two keys would compare as "a,b".
            Assert.Equal(keys, string.Join(",", read.fGetPrimKeyFeldNames()));
        }

        [Fact]
        public void TableReadTakesTheKeyOfARowFromTheWritersFieldDefinitions()
        {
            var table = new DataTable("kunden");
            table.Columns.Add("kdnummer", typeof(int));
            table.Columns.Add("kdbem", typeof(string));

            // The values go into the columns in order: kdnummer gets 4711 and kdbem gets
            // "Stammkunde".
            var key = DDFactoryRead.CreateRead("kunden").fRowToPrimKey(table.Rows.Add(4711, "Stammkunde"));

            // The client key, missing in the row, is the active client of the example settings.
            Assert.Equal(new Dictionary<string, object> { ["kdnummer"] = 4711, ["kdmankey"] = 1 }, key);
        }

        [Fact]
        public void CreateReadSelectFindsTheListOrGivesNull()
        {
            var read = DDFactoryReadSelect.CreateReadSelect("litbez");

            Assert.IsType<DDRVlitbez>(read);
            Assert.Null(DDFactoryReadSelect.CreateReadSelect("gibtsnicht"));
            // Without a statement the list is a virtual table of the field definitions of its tables.
            var columns = read.fGetVirtualTable(new string[0]).fGetDataTable().Columns;
            Assert.Equal(typeof(int), columns["kotnummer"].DataType);
            Assert.Equal(typeof(string), columns["kotext"].DataType);
        }

        /// <summary>
        /// The cases are form, first term, second term and expected end. For example, terms "1" and
        /// "Schrau" give LIKE 'SCHRAU%', with the text upper-cased and a trailing % added.
        /// </summary>
        [Theory]
        [InlineData("litbez", "1", "", "FROM KOTBEZ WITH(NOLOCK)\n \nORDER BY kotnummer")]
        [InlineData("litbez", "3", "12", "WHERE kotnummer = 12 AND kotyp in (3, 1)\nORDER BY kotnummer")]
        [InlineData("litbez", "1", "Schrau", "WHERE kotext LIKE 'SCHRAU%'\nORDER BY kotnummer")]
        [InlineData("lifunk", "", "12", "WHERE kofunk LIKE '12%' ORDER BY kofunk")]
        public void ListStatementForTheSearchTerms(string form, string first, string second, string end)
        {
            var read = DDFactoryReadSelect.CreateReadSelect(form);

            // Carriage returns are removed so that statements built with CRLF line ends compare
            // against "\n".
            Assert.EndsWith(end, Statement(read, "ecSuchBegriffe", new[] { first, second }).Replace("\r", ""));
        }

        [Fact]
        public void ListStatementGivenOverSeveralLinesGoesOnOne()
        {
            var read = DDFactoryReadSelect.CreateReadSelect("cont2dop");

            // The first term stays empty and only the second search term is set.
            var sql = Statement(read, "ecSuchBegriffe", new[] { "", "H-17" });

            Assert.DoesNotContain("\n", sql);
            // The client key is taken from ExeStart.DDman.cAel, so the expected text follows the
            // loaded settings.
            Assert.Contains($"WHERE armankey = {ExeStart.DDman.cAel} and arherstnr = 'H-17' ORDER BY aranummer", sql);
        }

        /// <summary>
        /// Traced cases: type 5 with client 3 adds kind 'L', dsvdecrypt = 1 and the client clause.
        /// "8" with client 0 gives 'LP' and no client clause. Both null, or "" with "x", leave only
        /// the base condition.
        /// </summary>
        [Theory]
        [InlineData(5, 3, "dsvdecrypt < 100 AND dsvkz = 'L' AND dsvdecrypt = 1 AND dsvmankey = 3")]
        [InlineData("8", 0, "dsvdecrypt < 100 AND dsvkz = 'LP'")]
        [InlineData(null, null, "dsvdecrypt < 100")]
        [InlineData("", "x", "dsvdecrypt < 100")]
        public void ListStatementForTheLookupFields(object type, object client, string where)
        {
            var read = DDFactoryReadSelect.CreateReadSelect("dsgvoprot");
            // A null value is replaced by DBNull.Value, as a missing database value would be.
            var lookup = new Dictionary<string, object> { { "prottyp", type ?? DBNull.Value }, { "DsvMankey", client ?? DBNull.Value } };

            Assert.EndsWith("WHERE " + where, Statement(read, "ParameterDictionary", lookup));
        }

        [Fact]
        public void AnalyticStatementsForACustomer()
        {
            var analytic = DDFactoryReadSelect.CreateAnalytic("kdBelege");
            // The customer number is set before the statements are built, and every statement uses
            // it.
            analytic.FilterWert = "4711";

            // The method is searched on the base type of the analytic's runtime type. It returns
            // the statements keyed by name.
            var selects = (Dictionary<string, string>)analytic.GetType().BaseType
                .GetMethod("BuildSqlArraySelect", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(analytic, null);

            // Only the first two names and their order are checked.
            Assert.Equal(new[] { "Umsatzdaten", "Angebote" }, selects.Keys.Take(2));
            Assert.All(selects.Values, sql => Assert.Contains(".BSKUNDENNR = '4711'", sql));
        }

        [Fact]
        public void CreateSearchFindsTheSearchOrRefusesTheName()
        {
            var search = DDFactorySearch.CreateSearch("Sukd");

            Assert.IsType<DDRSuSukd>(search);
            Assert.Equal("kunden", ((IDDSu)search).GetDefaultTableName());
            // With false as the second argument an unknown name gives null. Without that argument
            // it throws TypeLoadException.
            Assert.Null(DDFactorySearch.CreateSearch("gibtsnicht", false));
            Assert.Throws<TypeLoadException>(() => DDFactorySearch.CreateSearch("gibtsnicht"));
        }

        [Fact]
        public void FreeFormFactoryFindsTheFormOrRefusesTheName()
        {
            var free = DDFactoryFree.Create("inekgsrp");

            Assert.IsType<DDFVinekgsrp>(free);
            Assert.Equal("inekgsrp", free.ClassName);
            Assert.Throws<EntryPointNotFoundException>(() => DDFactoryFree.Create("gibtsnicht"));
        }

        [Fact]
        public void EvaluationAndHelpDeskFactoriesFindTheirClasses()
        {
            // Nested types are compared by full name, which uses '+' between the outer and inner
            // class.
            Assert.Equal("pelveRel.DsInfo+InitItab", DDFactoryBf.CreateItabClass().GetType().FullName);
            Assert.Equal("pelveRel.DsInfo+Evaluation", DDFactoryBf.CreateEvaluationClass().GetType().FullName);
            // The using block disposes the helper once the check is done.
            using (var lists = HelpDeskFactory.GetHelpDeskListHelper())
                Assert.Equal("pelveRel.HelpDesk.HelpDeskLists", lists.GetType().FullName);
        }
    }
}
