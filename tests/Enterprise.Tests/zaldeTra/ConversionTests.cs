/*
 * Tests for the zaldeTra conversion helpers and exporters. They cover QR code generation, parsing
 * of date, decimal and time input, empty-value checks on long, and table export to XLSX, XML and
 * JSON. They also cover zip archiving, XML serializer reuse, help-desk statuses and handing a CRM
 * mail to an external program. Exported files are read back with
 * FileService.GetTableFromExternData and removed in finally blocks. The decimal and time parsers
 * run under de-DE through InGermanCulture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using zaldeTra;
using zaldeTra.Models;
using zaldeTra.Services;
using Xunit;

namespace Enterprise.Tests.zaldeTra
{
    public class ConversionTests
    {
        /// <summary>
        /// 0x89 followed by "PNG" is the PNG file signature, so the first four decoded bytes prove
        /// an image format. A longer text needs a larger QR symbol, so the image gets more bytes.
        /// </summary>
        [Fact]
        public void QrCodeIsAPngInBase64ThatGrowsWithTheText()
        {
            var shortCode = Convert.FromBase64String(QRCodeService.GenerateQRCodeAsBase64("A1"));
            var longCode = Convert.FromBase64String(QRCodeService.GenerateQRCodeAsBase64(new string('x', 300)));

            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, shortCode.Take(4));
            Assert.True(longCode.Length > shortCode.Length);
        }

        /// <summary>
        /// Day and month may have one digit and be separated by a dot or a space. The output is
        /// zero-padded to dd.MM.yyyy. Days that do not exist in their month and year, a 13th month
        /// and non-date text all throw ArgumentException.
        /// </summary>
        [Theory]
        [InlineData("24.12.2023", "24.12.2023")]
        [InlineData("1.2.2024", "01.02.2024")]
        [InlineData("29 2 2024", "29.02.2024")]
        [InlineData("29.2.2023", null)]
        [InlineData("32.1.2024", null)]
        [InlineData("1.13.2024", null)]
        [InlineData("abc", null)]
        public void DateInputBecomesADateOrIsRefused(string input, string expected)
        {
            if (expected == null)
            {
                Assert.Throws<ArgumentException>(() => StringToDate.ToDateString(input));
            }
            else
            {
                Assert.Equal(expected, StringToDate.ToDateString(input));
            }
        }

        /// <summary>
        /// Invalid input gives null instead of throwing. Valid input loses leading zeros and keeps
        /// at least one decimal digit with the German comma. For example, "-007,50" becomes "-7,5",
        /// and a doubled minus gives a positive value.
        /// </summary>
        [Theory]
        [InlineData("12", "12,0")]
        [InlineData("-007,50", "-7,5")]
        [InlineData("--3", "3,0")]
        [InlineData("1,2,3", null)]
        [InlineData("12a", null)]
        public void DecimalInputIsNormalisedOrRefused(string input, string expected)
        {
            InGermanCulture(() => Assert.Equal(expected, new StringToDecimal().Parse(input)));
        }

        /// <summary>
        /// The value is above int.MaxValue, so the empty check must handle long itself. EVL returns
        /// its first argument unless that is empty.
        /// </summary>
        [Fact]
        public void ALongBeyondTheIntRangeIsNotEmpty()
        {
            Assert.False(ValueService.IsValueEmpty(3000000000L));
            Assert.Equal(3000000000L, ValueService.EVL(3000000000L, 5L));
            Assert.True(ValueService.IsValueEmpty(0L));
        }

        /// <summary>
        /// Without a colon, the last two digits are minutes, as "930" becoming "09:30" shows. A
        /// single digit is taken as the hour. Hours of 24 or more, minutes of 60 or more and
        /// non-digits give null.
        /// </summary>
        [Theory]
        [InlineData("930", "09:30")]
        [InlineData("23:59", "23:59")]
        [InlineData("7", "07:00")]
        [InlineData("2400", null)]
        [InlineData("12:60", null)]
        [InlineData("ab", null)]
        public void TimeInputIsNormalisedOrRefused(string input, string expected)
        {
            InGermanCulture(() => Assert.Equal(expected, new StringToTime().Parse(input)));
        }

        /// <summary>
        /// Cells come back as strings, and the decimal uses '.', e.g. 0.5m reads back as "0.5".
        /// </summary>
        [Fact]
        public async System.Threading.Tasks.Task XlsxExportOfATableReadsBack()
        {
            var table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Menge", typeof(int));
            table.Columns.Add("Preis", typeof(decimal));
            table.Rows.Add("Schraube", 12, 0.5m);
            table.Rows.Add("Mutter", 3, 1.25m);
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            // The transformer keeps the table's DefaultView, so the filter and columns added later
            // show up in the second export.
            var transformer = new TableDataTransformer(new TableDataExportModel { Path = path, Title = "Artikel", DataView = table.DefaultView });

            try
            {
                Assert.True(await transformer.ConvertAsync(CancellationToken.None));
                var readBack = FileService.GetTableFromExternData(path);

                Assert.Equal(new[] { "Schraube", "12", "0.5" }, readBack.Rows[0].ItemArray);
                Assert.Equal(new[] { "Mutter", "3", "1.25" }, readBack.Rows[1].ItemArray);
                Assert.Equal(2, readBack.Rows.Count);

                // The grid's filter is exported, and a 27th column gets the reference AA.
                table.DefaultView.RowFilter = "Menge < 10";
                // This adds columns until there are 27, so index 26 is the 27th column.
                for (int i = table.Columns.Count; i < 27; i++) table.Columns.Add("Spalte" + i, typeof(int));
                // The value goes on row 1 only, because that row alone passes the filter "Menge <
                // 10".
                table.Rows[1]["Spalte26"] = 7;
                Assert.True(await transformer.ConvertAsync(CancellationToken.None));
                readBack = FileService.GetTableFromExternData(path);

                // Single proves that the filter removed the other row.
                Assert.Equal(new object[] { "Mutter", "7" }, new[] { readBack.Rows.Cast<DataRow>().Single()[0], readBack.Rows[0][26] });
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// The column name holds a space and parentheses, and the value holds a quote and a slash,
        /// so both formats must escape them.
        /// </summary>
        [Fact]
        public async System.Threading.Tasks.Task XmlAndJsonExportsOfATableReadBack()
        {
            var table = new DataTable();
            table.Columns.Add("Menge (Stk)", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add(12, "Rohr 1/2\"");
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            var xml = new TableDataTransformer(new TableDataExportModel { Path = path, Title = "Artikel", DataView = table.DefaultView });
            // The JSON export is read from Result, not from a file.
            var json = new TableDataTransformer(new TableDataExportModel { Path = "Artikel.json", Title = "Artikel", DataView = table.DefaultView });

            try
            {
                Assert.True(await xml.ConvertAsync(CancellationToken.None));
                Assert.True(await json.ConvertAsync(CancellationToken.None));
                // The XML file is read only after Save.
                xml.Save();

                Assert.Equal(new[] { "12", "Rohr 1/2\"" }, FileService.GetTableFromExternData(path).Rows[0].ItemArray);
                // The JSON is an object keyed by the title that holds an array of rows, keyed by
                // column name.
                Assert.Equal("Rohr 1/2\"", (string)Newtonsoft.Json.Linq.JObject.Parse((string)json.Result)["Artikel"][0]["Name"]);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// The folder is relative, so it is created under the current directory. The archive is
        /// named after the last argument plus ".zip" and holds one entry for the one text.
        /// </summary>
        [Fact]
        public void ZipArchiverWritesNameDotZipIntoARelativeFolder()
        {
            var folder = "zip-" + Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(folder);
            try
            {
                new ZipArchiver().CreateArchive(new[] { "Text" }, ArchiveEntryFormat.Eml, folder, "auskunft");
                using (var archive = ZipFile.OpenRead(Path.Combine(folder, "auskunft.zip")))
                {
                    Assert.Single(archive.Entries);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// An XmlSerializer built with a root name emits a new dynamic "Microsoft.GeneratedCode"
        /// assembly each time unless it is cached. Twenty round trips must therefore add fewer than
        /// ten such assemblies.
        /// </summary>
        [Fact]
        public void RepeatedXmlRoundTripsReuseTheirSerializer()
        {
            var list = new List<string> { "a", "b" };
            Func<int> generated = () => AppDomain.CurrentDomain.GetAssemblies().Count(assembly => assembly.GetName().Name == "Microsoft.GeneratedCode");
            int before = generated();

            for (int i = 0; i < 20; i++)
            {
                Assert.Equal(list, XmlDeSerializer.Deserialize(XmlDeSerializer.Serialize(list, "Liste"), typeof(List<string>), "Liste"));
            }

            Assert.True(generated() - before < 10);
        }

        [Fact]
        public void EachApprovalStatusIsItsOwnValue()
        {
            // The Goodwill scheme in Approval gives four statuses, and no two may share a value.
            var statuses = new IntToHelpDeskScheme().GetHelpDeskSchemeStatusTwo(garraTro.Enums.HelpDeskScheme.Goodwill, garraTro.Enums.HelpDeskSchemeStatusOne.Approval);

            Assert.Equal(4, statuses.Distinct().Count());
        }

        [Fact]
        public void CrmMailIsHandedToTheCrmProgram()
        {
            var folder = Path.Combine(Path.GetTempPath(), "crm-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var program = Path.Combine(folder, "crmmail");
            File.WriteAllText(program, $"#!/bin/sh\nmv \"$1\" {folder}/parameters.xml\n");
            System.Diagnostics.Process.Start("chmod", "+x " + program).WaitForExit();
            var mail = new global::zaldeTra.Mail.MailService(program, 0, 1, 0, 1, "Server=a", "Server=b", "WS01", new[] { "Verkauf" }, false, false);
            // The default settings must be loaded before the address and contact rows are written.
            // Adresse returns the key used as @p0.
            pelveRel.Settings.Init();
            var adresse = pelveRel.Daten.Adresse("Crm");
            pelveRel.Daten.Sql("INSERT INTO adresspa (panummer, palfdnr, paemail) VALUES (@p0, 1, 'crm@example.com')", adresse);

            mail.MentionCrmService(adresse, 1, false);

            // The program may run after the call returns, so the test polls for up to 50 × 100 ms,
            // five seconds.
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(folder, "parameters.xml")); i++) Thread.Sleep(100);
            var parameters = File.ReadAllText(Path.Combine(folder, "parameters.xml"));
            Assert.Contains("<CRMAction>sendmails</CRMAction>", parameters);
            Assert.Contains("<FROM>crm@example.com</FROM>", parameters);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The culture is restored in finally, so a failing assertion does not leave de-DE on the
        /// thread for later tests.
        /// </summary>
        private static void InGermanCulture(Action action)
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                action();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
