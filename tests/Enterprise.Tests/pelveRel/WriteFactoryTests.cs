/*
 * Tests the table writers that DDFactoryWrite.CreateWrite returns for a table name. It covers row
 * checks through fRowPruefen, the edit-right gate on fInsert, fUpdateIfPrimKeyNotChanged and
 * fDelete, and the SQL text DDsql builds from a writer's field definitions. A failed row check is
 * reported as message 10. The reason is left as a column error on the DataRow, and the tests match
 * it by fragments such as a _tsg code.
 */
using System;
using System.Data;
using global::pelveRel;
using global::pelveRel.DDFactory;
using global::pelveRel.DDWrite.DDWTab;
using Xunit;

namespace Enterprise.Tests.pelveRel
{
    /// <summary>
    /// The table writers as the forms reach them, through DDFactoryWrite.CreateWrite, with the example
    /// settings (edit right 189 for KATKONTEN, none for FEIERTAG). Nothing here reaches a server.
    /// </summary>
    [Collection("AppGlob")]
    public class WriteFactoryTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test starts from the example
        /// settings even after other tests in the AppGlob collection have changed them.
        /// </summary>
        public WriteFactoryTests() => Settings.Init();

        private static DataRow KatKontenRow()
        {
            var table = new DataTable("katkonten");
            table.Columns.Add("kymankey", typeof(int));
            table.Columns.Add("kykat", typeof(string));
            table.Columns.Add("kyssid", typeof(int));
            table.Columns.Add("kykonto", typeof(int));
            table.Columns.Add("kygueltig", typeof(DateTime));
            table.Columns.Add("kyart", typeof(string));
            table.Columns.Add("kyversand", typeof(string));
            table.Columns.Add("kytime", typeof(DateTime));
            table.Columns.Add("kyuser", typeof(string));
            table.Columns.Add("kyapp", typeof(string));
            // As built, this row passes every katkonten check, and each theory case breaks exactly
            // one field. The null becomes DBNull in kytime.
            return table.Rows.Add(1, "KUNDE", 7, 8400, new DateTime(2024, 1, 31), "V", "", null, "", "");
        }

        private static DataRow FeiertagRow(DateTime from, DateTime to)
        {
            var table = new DataTable("feiertag");
            table.Columns.Add("fdatumv", typeof(DateTime));
            table.Columns.Add("fdatumb", typeof(DateTime));
            table.Columns.Add("flandkz", typeof(string));
            table.Columns.Add("fplzvon", typeof(string));
            table.Columns.Add("fplzbis", typeof(string));
            table.Columns.Add("fname", typeof(string));
            return table.Rows.Add(from, to, "", "", "", "Betriebsferien");
        }

        /// <summary>
        /// An unknown table name does not fail: it falls back to DDW000, whose ecDbTabName is
        /// "???". Each writer keeps its own casing of the table name, KATKONTEN but hdmain.
        /// </summary>
        [Theory]
        [InlineData("KatKonten", typeof(DDWkatkonten), "KATKONTEN")]
        [InlineData("hdmain", typeof(DDWhdmain), "hdmain")]
        [InlineData("gibtsnicht", typeof(DDW000), "???")]
        public void CreateWriteFindsTheTableClassOrFallsBackToDDW000(string table, Type writer, string dbTable)
        {
            var write = DDFactoryWrite.CreateWrite(table);

            Assert.Equal(writer, write.GetType());
            Assert.Equal(dbTable, write.ecDbTabName);
        }

        /// <summary>
        /// Each case breaks one field. kykat is either too long or empty; "KUNDE_1234567890" has 16
        /// characters against a limit of 15. kygueltig is empty, and kykonto is either 0 or above
        /// 99999999. The last argument is a fragment of the expected column error.
        /// </summary>
        [Theory]
        [InlineData("kykat", "KUNDE_1234567890", "> 15")]
        [InlineData("kykat", "", "(_tsg_3416)")]
        [InlineData("kygueltig", null, "<> ''")]
        [InlineData("kykonto", 0, "(> 0)")]
        [InlineData("kykonto", 123456789, "> 99999999")]
        public void RowBreakingAFieldDefinitionFailsOnThatFieldAndPassesOnceMended(string column, object value, string detail)
        {
            var write = DDFactoryWrite.CreateWrite("katkonten");
            var row = KatKontenRow();
            // The valid value is kept so the same row can be mended and checked again.
            var good = row[column];
            // InlineData cannot pass DBNull, so null stands for it here; a DataRow needs DBNull
            // for an empty cell.
            row[column] = value ?? DBNull.Value;

            var result = write.fRowPruefen(row);

            Assert.False(result.elOk);
            Assert.Equal(10, result.enMessageId);
            // Only the broken column may carry an error.
            Assert.Equal(column, Assert.Single(row.GetColumnsInError()).ColumnName);
            Assert.Contains(detail, row.GetColumnError(column));

            row[column] = good;
            // The second check must also clear the error the first one set, since HasErrors is
            // false afterwards.
            Assert.True(write.fRowPruefen(row).elOk);
            Assert.False(row.HasErrors);
        }

        /// <summary>
        /// fdatumb may lie at most 100 days after fdatumv and not before it. So 0 to 100 passes,
        /// while 0 to 101 and 1 to 0 both fail with _tsg_449 on fdatumv.
        /// </summary>
        [Theory]
        [InlineData(0, 100, true)]
        [InlineData(0, 101, false)]
        [InlineData(1, 0, false)]
        public void HolidayRangeMustRunForwardsAndLastAtMost100Days(int fromDay, int toDay, bool ok)
        {
            var start = new DateTime(2024, 1, 1);
            var row = FeiertagRow(start.AddDays(fromDay), start.AddDays(toDay));

            var result = DDFactoryWrite.CreateWrite("feiertag").fRowPruefen(row);

            Assert.Equal(ok, result.elOk);
            if (ok)
                Assert.False(row.HasErrors);
            else
                Assert.EndsWith("(_tsg_449)", row.GetColumnError("fdatumv"));
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void BonusProgrammeWithoutTierKeyNeedsTheArticleReference(bool referenz, bool ok)
        {
            // The columns as the read gives them: bit columns come as bool.
            var table = new DataTable("koaelboni");
            table.Columns.Add("kbabnummer", typeof(string));
            table.Columns.Add("kbabbez", typeof(string));
            table.Columns.Add("kbabmankey", typeof(int));
            table.Columns.Add("kbabbestpr", typeof(bool));
            table.Columns.Add("kbogvon", typeof(DateTime));
            table.Columns.Add("kbogbis", typeof(DateTime));
            table.Columns.Add("kbstaffkey", typeof(string));
            table.Columns.Add("kbreferenz", typeof(bool));
            // kbstaffkey is empty and only kbreferenz varies, so the case turns on the article
            // reference alone.
            var row = table.Rows.Add("BONUS1", "Bonus", 0, false, null, null, "", referenz);

            var result = DDFactoryWrite.CreateWrite("koaelboni").fRowPruefen(row);

            Assert.Equal(ok, result.elOk);
            // GetColumnError gives an empty string for a column without an error. So W1981 on
            // kbstaffkey must appear exactly when the check fails.
            Assert.Equal(!ok, row.GetColumnError("kbstaffkey").Contains("W1981"));
        }

        [Fact]
        public void WritesWithoutEditRightAreRefusedBeforeAnyServer()
        {
            var write = DDFactoryWrite.CreateWrite("feiertag");
            var row = FeiertagRow(new DateTime(2024, 12, 24), new DateTime(2024, 12, 26));

            // Insert, update and delete are each refused with message 181, because the example
            // settings give no edit right for FEIERTAG.
            foreach (var result in new[] { write.fInsert(row), write.fUpdateIfPrimKeyNotChanged(row),
                                          write.fDelete(new DDprimKey("fdatumv", new DateTime(2024, 12, 24))) })
            {
                Assert.False(result.elOk);
                Assert.Equal(181, result.enMessageId);
                // ecMessage holds the resource name itself, not a translated text.
                Assert.Equal("_t0181_keine_berechtigung_fuer_funktion", result.ecMessage);
            }
        }

        [Fact]
        public void InsertWithEditRightStopsAtTheRowChecks()
        {
            var row = KatKontenRow();
            // -5 breaks the kykonto rule that the value be above 0.
            row["kykonto"] = -5;

            // The edit right for KATKONTEN lets the insert past the right check, so it fails as
            // message 10 from the row checks and leaves its error on the row.
            var result = DDFactoryWrite.CreateWrite("katkonten").fInsert(row);

            Assert.False(result.elOk);
            Assert.Equal(10, result.enMessageId);
            Assert.True(row.HasErrors);
        }

        [Fact]
        public void StatementsBuiltForARowFromTheWritersFieldDefinitions()
        {
            var write = DDFactoryWrite.CreateWrite("katkonten");
            var row = KatKontenRow();
            var fields = write.fGetFelderDef();
            // fRowToPrimKey is reached through the DDW000 type, so the writer is cast to it.
            var key = ((DDW000)write).fRowToPrimKey(row);

            // The INSERT lists only columns with a value, so kytime (DBNull) and the empty
            // kyversand, kyuser and kyapp are left out. Dates are written as 'yyyyMMdd' literals.
            Assert.Equal("INSERT INTO KATKONTEN(kymankey, kykat, kyssid, kykonto, kygueltig, kyart) VALUES (1, 'KUNDE', 7, 8400, '20240131', 'V')",
                DDsql.fFieldsToInsert(write.ecDbTabName, row, fields));
            // The UPDATE sets every field: kytime, kyuser and kyapp become default, but the empty
            // kyversand becomes ''. The WHERE repeats the key fields taken from the row, and
            // kykonto is not among them.
            Assert.Equal("UPDATE KATKONTEN SET kymankey = 1, kykat = 'KUNDE', kyssid = 7, kykonto = 8400, kygueltig = '20240131', kytime = default, "
                + "kyuser = default, kyapp = default, kyart = 'V', kyversand = '' "
                + "WHERE kymankey = 1 AND kykat = 'KUNDE' AND kyssid = 7 AND kygueltig = '20240131' AND kyart = 'V' AND kyversand = ''",
                DDsql.fFieldsToUpdate(key, write.ecDbTabName, row, fields));
            // fFieldsToWhere gives the same key condition, with each column qualified by the table
            // name.
            Assert.Equal("KATKONTEN.kymankey = 1 AND KATKONTEN.kykat = 'KUNDE' AND KATKONTEN.kyssid = 7 AND KATKONTEN.kygueltig = '20240131' "
                + "AND KATKONTEN.kyart = 'V' AND KATKONTEN.kyversand = ''",
                DDsql.fFieldsToWhere(fields, key));
        }
    }
}
