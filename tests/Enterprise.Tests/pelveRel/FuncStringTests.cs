/*
 * Checks FuncString's string helpers. Criteria written with XmlExp are read back through
 * XmlGetElem and XmlImp. The other test builds quantity and price text with ntocG on a decimal and
 * with RowNtocG on a DataRow, and expects the same text from both.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using global::pelveRel;
using Xunit;

namespace Enterprise.Tests.pelveRel
{
    /// <summary>
    /// The XML fragments the forms hand on (as the open-items list builds its default criteria) and
    /// the number text of the quantity and price columns.
    /// </summary>
    public class FuncStringTests
    {
        [Fact]
        public void CriteriaWrittenWithXmlExpComeBackWithXmlImp()
        {
            var date = new DateTime(2024, 2, 29);
            string criteria = FuncString.XmlExp("bsbeltyp", "in(&apos;F&apos;,&apos;G&apos;)") + FuncString.XmlExp("Datv", date)
                + FuncString.XmlExp("Text", "a<b");

            // The tag is written as "bsbeltyp" but looked up as "BSBELTYP", so the lookup ignores
            // case.
            Assert.Equal("in('F','G')", FuncString.XmlGetElem(criteria, "BSBELTYP").Result.XmlImp<string>());
            Assert.Equal(date, FuncString.XmlGetElem(criteria, "Datv").Result.XmlImp<DateTime>());
            Assert.Equal("a<b", FuncString.XmlImp(FuncString.XmlGetElem(criteria, "Text").Result, "C"));
            // "Dat" is only a prefix of "Datv", so it finds nothing and gives (false, "").
            Assert.Equal((false, ""), FuncString.XmlGetElem(criteria, "Dat"));
        }

        [Theory]
        [InlineData("<Bea>12</Bea><BeaTYP>2</BeaTYP>", "Bea", 12)]
        [InlineData("<Bea>12</Bea><BeaTYP>2</BeaTYP>", "BeaTYP", 2)]
        [InlineData("<Bea></Bea>", "Bea", 0)]
        [InlineData("", "Bea", 0)]
        public void NumberOfAnElementGoesIntoAnInt(string xml, string tag, int number)
        {
            // An empty element and an empty fragment both read as 0 with "N".
            int value = FuncString.XmlImp(FuncString.XmlGetElem(xml, tag).Result, "N");

            Assert.Equal(number, value);
        }

        [Fact]
        public void FractionOfAnElementStaysDecimal()
        {
            decimal value = FuncString.XmlImp(FuncString.XmlGetElem("<ekpreisn>12.345</ekpreisn>", "ekpreisn").Result, "N");

            Assert.Equal(12.345m, value);
            Assert.Equal(12.345m, FuncString.XmlImpN("<x><ekpreisn>12.345</ekpreisn></x>", "ekpreisn"));
        }

        /// <summary>
        /// Under de-DE, 1234.5 with 0 decimals rounds to "1.235". As a price it keeps two decimals,
        /// "1.234,50". -2.5 rounds to "-3", and zero with blankIfZero gives "".
        /// </summary>
        [Theory]
        [InlineData(1234.5, 0, false, false, false, "1.235")]
        [InlineData(1234.5, 0, false, true, false, "1.234,50")]
        [InlineData(1234.5678, 3, false, false, true, "1234,568")]
        [InlineData(-2.5, 0, false, false, false, "-3")]
        [InlineData(0, 2, true, false, false, "")]
        [InlineData(0, 2, false, false, false, "0,00")]
        public void QuantityAndPriceText(double value, int decimals, bool blankIfZero, bool isPrice, bool noGrouping, string text)
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // de-DE fixes "." as the group separator and "," as the decimal mark. The finally
            // block restores the thread's culture for the other tests.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var table = new DataTable();
                table.Columns.Add("menge", typeof(decimal));
                table.Columns.Add("ardez", typeof(int));
                // The row carries the same value and decimal count, so RowNtocG must give the same
                // text as ntocG.
                var row = table.Rows.Add((decimal)value, decimals);

                Assert.Equal(text, ((decimal)value).ntocG(decimals, blankIfZero, isPrice, noGrouping));
                Assert.Equal(text, row.RowNtocG("menge", "ardez", blankIfZero, isPrice, noGrouping));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
