/*
 * Checks how AppGlob.Instance.VfpDotNetXmlInit spreads one settings document over AppGlob and the
 * DD reader classes, and how their GetKey methods convert the values they find. Each test either
 * loads example/settings.xml or builds a small document from just the sections it needs, then
 * reads the values back through static members and GetKey calls. The settings end up in static
 * members shared by all tests, so each test's assertions rely on its own load having been the last
 * one.
 */
using System;
using System.IO;
using System.Linq;
using ExeStart;
using Xunit;

namespace Enterprise.Tests.ExeStartTests
{
    // AppGlob holds the settings in static members, so every test that sets them runs in this one
    // collection, one after the other.
    [CollectionDefinition("AppGlob")]
    public class AppGlobCollection { }

    [Collection("AppGlob")]
    public class SettingsTests
    {
        /// <summary>
        /// Walks up from the test assembly's folder until one contains example/settings.xml, then
        /// returns that file's text. If no ancestor has it, Parent becomes null at the root and
        /// reading FullName throws NullReferenceException.
        /// </summary>
        private static string ExampleSettings()
        {
            var directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(directory.FullName, "example", "settings.xml")))
                directory = directory.Parent;
            return File.ReadAllText(Path.Combine(directory.FullName, "example", "settings.xml"));
        }

        /// <summary>
        /// Wraps the given section elements in the VfpDotNetXml root element, so a test can load
        /// only the sections it checks, e.g.
        /// Init("&lt;_ve&gt;&lt;_ve.7&gt;12&lt;/_ve.7&gt;&lt;/_ve&gt;").
        /// </summary>
        private static void Init(string sections)
        {
            AppGlob.Instance.VfpDotNetXmlInit("<VfpDotNetXml>" + sections + "</VfpDotNetXml>");
        }

        [Fact]
        public void VfpDotNetXmlInit_SplitsTheHostsDocumentForEachReader()
        {
            AppGlob.Instance.VfpDotNetXmlInit(ExampleSettings());

            // Each assertion reads a different class, which shows that one document feeds all the
            // readers; the expected values are the ones in example/settings.xml.
            Assert.Equal("de-DE", AppGlob.LanguageKz);
            Assert.Equal("Server=127.0.0.1; Database=mention;", AppGlob.ConnectionServerDb);
            Assert.False(AppGlob.SqlProtokollieren);
            Assert.Equal("EUR", DDve._ve006Waehrungskuerzel);
            Assert.True(DDvbkenn._vb_HdNeu);
            Assert.False(DDvbkenn._vb_MailClientAdmin);
            Assert.Equal(1, DDws._wsbnummer);
            Assert.Equal(1, DDman.nAktiverMandant);
            Assert.Equal(1, DDfimand.FMMANKEY);
            Assert.Equal("WS01", DDdspath._dWorkStation);
            Assert.Equal(new[] { "VERKAUF" }, DDdspath._dWorkGruppe);
            Assert.False(AppGlob.VfpDotNetXml_FilialenDa.Value);
            Assert.Equal("Muster", DDbea.KOBNAME);
            // Single() fails unless GetAlleLaeger(false) yields exactly one entry, and the entry's
            // three fields are then compared as one tuple.
            var lager = DDlag.GetAlleLaeger(false).Single();
            Assert.Equal(("Hauptlager", 1, 1), (lager.Bezeichnung, lager.Id, lager.MandantenNr));
        }

        /// <summary>
        /// Only a plain integer stored under _ve.7 comes back as its value. A comma decimal,
        /// letters, or a value stored under another number (_ve.8) all give 0 from GetKeyInt(7).
        /// </summary>
        [Theory]
        [InlineData("<_ve.7>12</_ve.7>", 12)]
        [InlineData("<_ve.7>1,5</_ve.7>", 0)]
        [InlineData("<_ve.7>abc</_ve.7>", 0)]
        [InlineData("<_ve.8>12</_ve.8>", 0)]
        public void DDve_GetKeyInt_GivesZeroForMissingOrMalformedValues(string setting, int expected)
        {
            Init("<_ve>" + setting + "</_ve>");
            Assert.Equal(expected, DDve.GetKeyInt(7));
        }

        /// <summary>
        /// Unlike DDve.GetKeyInt, DDws.GetKeyInt throws FormatException when the requested number
        /// has no element: here _ws.1 is asked for while only _ws.2 exists.
        /// </summary>
        [Fact]
        public void DDws_GetKeyInt_ThrowsOnAMissingValue()
        {
            Init("<_ws><_ws.2>12</_ws.2></_ws>");
            Assert.Throws<FormatException>(() => DDws.GetKeyInt(1));
        }

        /// <summary>
        /// The same value is written into both sections so that DDve and DDvbkenn are shown to
        /// agree. Only exactly "1" or "Ja" counts as true; other casing, a leading space, "true"
        /// and "0" are all false.
        /// </summary>
        [Theory]
        [InlineData("1", true)]
        [InlineData("Ja", true)]
        [InlineData("ja", false)]
        [InlineData("true", false)]
        [InlineData(" 1", false)]
        [InlineData("0", false)]
        public void GetKeyBool_TakesOnlyOneAndJa(string value, bool expected)
        {
            Init("<_ve><_ve.7>" + value + "</_ve.7></_ve><_vbkenn><_vbkenn.7>" + value + "</_vbkenn.7></_vbkenn>");
            Assert.Equal(expected, DDve.GetKeyBool(7));
            Assert.Equal(expected, DDvbkenn.GetKeyBool(7));
        }

        [Fact]
        public void GetKeyDateTime_ReadsDayMonthYearAfterTheFirstCharacter_AndThrowsOnAShortText()
        {
            // The first character is skipped and the rest is read as day.month.year, so
            // "{05.03.2021}" gives 5 March 2021. "05.03.21" is too short for the positions read
            // and throws ArgumentOutOfRangeException.
            Init("<_ve><_ve.7>{05.03.2021}</_ve.7><_ve.8>05.03.21</_ve.8></_ve>");
            Assert.Equal(new DateTime(2021, 3, 5), DDve.GetKeyDateTime(7));
            Assert.Throws<ArgumentOutOfRangeException>(() => DDve.GetKeyDateTime(8));
        }

        [Fact]
        public void LicenceChecks_RefuseWithTheExampleSettings()
        {
            AppGlob.Instance.VfpDotNetXmlInit(ExampleSettings());

            // Each assertion negates one licence condition, so the example settings must fail
            // every one of these checks.
            Assert.False(DDlizenz.Mo49Dat >= DateTime.Now && DDlizenz.Mo49Liz >= DDlizenz.MainLiz);
            Assert.False(DateTime.Now < DDlizenz.HelpDat);
            Assert.False(DDdspath.LizLeft("mention"));
            Assert.False(DDdspath.LizLeft("NORDHOF", "BERGTAL"));
            // A module the settings don't name is no licence either: reading it fails.
            Assert.Throws<InvalidOperationException>(() => DDlizenz.Mo01Dat);
        }
    }
}
