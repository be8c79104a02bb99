/*
 * Tests for the SQL text helpers in pelveRel: SqlWhere turns a search string into a WHERE fragment
 * on a column, and CharExp writes a value as an SQL literal. The SqlWhere cases load the example
 * settings into the shared AppGlob instance first. The CharExp cases pass each value straight in
 * and compare the text that comes back.
 */
using System;
using System.Collections.Generic;
using global::pelveRel;
using Xunit;

namespace Enterprise.Tests.pelveRel
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, so tests that reset the shared AppGlob
    /// settings cannot overlap.
    /// </summary>
    [Collection("AppGlob")]
    public class SqlFuncStringTests
    {
        /// <summary>
        /// The cases below show the search syntax. "**" alone gives a condition that is always
        /// false. "**" before words gives one LIKE '%WORD%' per word. An inner '*' becomes '%'.
        /// '&gt;' and '&lt;' give range bounds, and the upper bound gets 'þ' appended. A quote is
        /// doubled and the text is uppercased. Without a wildcard the text is a prefix match, or
        /// '=' when equal is set. '%' is escaped with '^', and LIKE then gets an escape clause. A
        /// lone "*" gives nothing, or an always-true condition when emptyAs00 is set.
        /// </summary>
        [Theory]
        [InlineData("**", false, false, false, " AND 1=0")]
        [InlineData("**hammer nagel", false, false, false, " AND arben LIKE '%HAMMER%' AND arben LIKE '%NAGEL%'")]
        [InlineData("*ham*er", false, false, false, " AND arben LIKE '%HAM%ER%'")]
        [InlineData(">a<c", false, false, false, " AND arben >= 'A' AND arben <= 'Cþ'")]
        [InlineData("<c", false, false, false, " AND arben <= 'Cþ'")]
        [InlineData("o'neil ", false, false, false, " AND arben LIKE 'O''NEIL%'")]
        [InlineData("hammer", true, false, false, " AND arben = 'HAMMER'")]
        [InlineData("50%", false, false, false, " AND arben LIKE '50^%%'escape '^'")]
        [InlineData("<50%", false, false, false, " AND arben <= '50^%þ'")]
        [InlineData("**50% rabatt", false, false, false, " AND arben LIKE '%50^%%'escape '^' AND arben LIKE '%RABATT%'escape '^'")]
        [InlineData("hammer", false, false, true, "arben LIKE 'HAMMER%'")]
        [InlineData("*", false, false, false, "")]
        [InlineData("*", false, true, false, " AND 0=0")]
        public void SqlWhereBuildsTheConditionFromTheSearchText(string search, bool equal, bool emptyAs00, bool withoutAnd, string expected)
        {
            // Every case starts from the default example settings, whatever an earlier test in the
            // collection left in AppGlob.
            Settings.Init();

            // withoutAnd maps to lctrim, which drops the leading " AND ", as the case with "arben
            // LIKE 'HAMMER%'" shows.
            Assert.Equal(expected, search.SqlWhere("arben", equal, emptyAs00, lctrim: withoutAnd));
        }

        /// <summary>
        /// Strings lose trailing NUL characters and spaces and get their quotes doubled. Numbers
        /// use '.' as decimal separator, and true becomes 1. Dates are written as quoted yyyyMMdd
        /// without time. Dates outside a fixed range are clamped to its bounds. Byte arrays become
        /// 0x plus uppercase hex.
        /// </summary>
        public static IEnumerable<object[]> Values => new[]
        {
            new object[] { "O'Neil\0  ", "'O''Neil'" },
            new object[] { 42, "42" },
            new object[] { (ushort)300, "300" },
            new object[] { 1234.5m, "1234.5" },
            new object[] { true, "1" },
            new object[] { new DateTime(2024, 5, 17, 13, 4, 5), "'20240517'" },
            new object[] { new DateTime(1850, 1, 1), "'19000101'" },
            new object[] { new DateTime(2100, 1, 1), "'20790101'" },
            new object[] { new byte[] { 0x0A, 0xFF }, "0x0AFF" },
        };

        [Theory]
        [MemberData(nameof(Values))]
        public void CharExpWritesEachValueAsSqlLiteral(object value, string expected)
        {
            Assert.Equal(expected, value.CharExp());
        }

        /// <summary>
        /// Passing true also writes the time. A null DateTime? gives NULL padded with spaces.
        /// double is supported, but float throws.
        /// </summary>
        [Fact]
        public void CharExpWritesTimeNullAndRefusesUnknownTypes()
        {
            Assert.Equal("'20240517 13:04:05'", new DateTime(2024, 5, 17, 13, 4, 5).CharExp(true));
            Assert.Equal(" NULL ", ((DateTime?)null).CharExp());
            Assert.Equal("1.5", 1.5d.CharExp());
            Assert.Throws<NotImplementedException>(() => 1.5f.CharExp());
        }
    }
}
