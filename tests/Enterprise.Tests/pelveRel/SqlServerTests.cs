/*
 * Runs the data layer against the SQL Server on 127.0.0.1. Writes go through BfSqlWrite, reads
 * through DDRFreeSelect, and hashtags through DDRhashtag. Each test first calls Settings.Init so
 * AppGlob.Instance holds the example settings. The shared "AppGlob" collection keeps xUnit from
 * running these tests at the same time as others that change that instance. Failures are checked
 * through the results' elOk, enMessageId and ecMessage, not through exceptions.
 */
using System;
using System.Data;
using System.Linq;
using global::pelveRel;
using global::pelveRel.DorteRex.DDRTab;
using Xunit;
using static Enterprise.Tests.pelveRel.Daten;
using Resources = global::dnI18n.Properties.Resources;

namespace Enterprise.Tests.pelveRel
{
    /// <summary>
    /// The data layer against the SQL Server stand-in on 127.0.0.1 (stubs/SqlServer, started by .ci/services.sh):
    /// bfSql with the workstation login of the example settings, EF6 (Db) with the connection string's login.
    /// Each test creates the tables it uses.
    /// </summary>
    [Collection("AppGlob")]
    public class SqlServerTests
    {
        /// <summary>A table of this run's own, created through bfSql (connect, transaction, statement, commit).</summary>
        private static string CreateTable(string columns)
        {
            // The table name comes from NeuerKey with a sqltest_ prefix, so each test works on its
            // own table.
            var table = NeuerKey("sqltest_", 16);
            var created = new BfSqlWrite().bTranConnExecCommit($"CREATE TABLE {table} ({columns})");
            // Passing ecMessage to the assertion shows the server's text when the CREATE fails.
            Assert.True(created.elOk, created.ecMessage);
            return table;
        }

        [Fact]
        public void WrittenRowIsReadBackWithTheColumnTypes()
        {
            Settings.Init();
            var table = CreateTable("nummer int NOT NULL PRIMARY KEY, bezeichnung varchar(30) NOT NULL, preis decimal(12,2) NOT NULL, datum datetime NULL");

            var written = new BfSqlWrite().bTranConnExecCommit($"INSERT INTO {table} (nummer, bezeichnung, preis, datum) VALUES (4711, 'Schraube', 12.50, '20240517')");
            var read = DDRFreeSelect.bSuchToDataTable($"SELECT nummer, bezeichnung, preis, datum FROM {table} WITH(NOLOCK) WHERE nummer = 4711");

            Assert.True(written.elOk, written.ecMessage);
            Assert.True(read.elOk, read.ecMessage);
            var rows = read.fGetDataTable();
            // The column types follow the SQL types: int, varchar, decimal(12,2) and datetime
            // arrive as int, string, decimal and DateTime.
            Assert.Equal(new[] { typeof(int), typeof(string), typeof(decimal), typeof(DateTime) }, rows.Columns.Cast<DataColumn>().Select(c => c.DataType));
            // The yyyymmdd literal reads back as a DateTime at midnight, and 12.50 comes back as
            // the decimal 12.50m.
            Assert.Equal(new object[] { 4711, "Schraube", 12.50m, new DateTime(2024, 5, 17) }, rows.Rows.Cast<DataRow>().Single().ItemArray);
        }

        [Fact]
        public void SecondInsertOfTheSameKeyGivesMessage29AndKeepsTheFirstRow()
        {
            Settings.Init();
            var table = CreateTable("nummer int NOT NULL PRIMARY KEY, bezeichnung varchar(30) NOT NULL");
            var insert = $"INSERT INTO {table} (nummer, bezeichnung) VALUES (1, 'eins')";
            // With lFehlerPrimaryKeyNichtAnzeigen set, bTranConnExecCommit is expected to report a
            // duplicate key as message 29 with its resource text. The identity-fetching calls
            // below keep the server's own wording.
            var write = new BfSqlWrite { lFehlerPrimaryKeyNichtAnzeigen = true };

            var first = write.bTranConnExecCommit(insert);
            var second = write.bTranConnExecCommit(insert);
            // The same insert fetching the new identity, on its own and inside the caller's connection.
            var third = write.fTranConnectInsertUndGetIdentityCommit(insert);
            write.bConnect();
            var fourth = write.fInsertUndGetIdentity(insert);
            write.bDisConnect();

            Assert.True(first.elOk, first.ecMessage);
            Assert.False(second.elOk);
            Assert.Equal(29, second.enMessageId);
            // Both identity variants fail on the duplicate, and their messages still name the
            // PRIMARY KEY.
            Assert.False(third.elOk || fourth.elOk);
            Assert.All(new[] { third, fourth }, result => Assert.Contains("PRIMARY KEY", result.ecMessage));
            Assert.Equal(Resources._t0029_eintrag_bereits_vorhanden, second.ecMessage);
            // Only the first insert's row remains, so the count is exactly one.
            Assert.Equal(1, DDRFreeSelect.bSuchCount($"SELECT nummer FROM {table} WITH(NOLOCK)").enIntValue);
        }

        [Fact]
        public void StatementOnAnUnknownTableGivesMessage551WithTheServersText()
        {
            Settings.Init();

            var result = DDRFreeSelect.bSuchToDataTable("SELECT nummer FROM gibtsnicht WITH(NOLOCK)");

            Assert.False(result.elOk);
            Assert.Equal(551, result.enMessageId);
            // The message is built from three parts. First comes message 551's first text, then
            // the server's error number and its text, and last message 551's closing text after a
            // carriage return.
            Assert.StartsWith($"{Resources._t0551_1_schwerer_fehler} 208\rInvalid object name 'gibtsnicht'.", result.ecMessage);
            Assert.EndsWith($"Invalid object name 'gibtsnicht'.\r{Resources._t0551_3_protokolldatei_wird_gespeichert}", result.ecMessage);
        }

        [Fact]
        public void EfQueryWithParametersFindsTheRow()
        {
            Settings.Init();
            var tag = NeuerKey("T", 9);
            // The hashtag table is shared by name, so it is created only if missing. This run's
            // row is marked with its own NeuerKey tag so it can be found among rows from other
            // runs.
            var written = new BfSqlWrite().bTranConnExecCommit(
                "IF OBJECT_ID(N'hashtag') IS NULL CREATE TABLE hashtag (xsatzid int IDENTITY(1,1) NOT NULL PRIMARY KEY, httab varchar(10) NULL, htmankey int NOT NULL, " +
                "htkey varchar(20) NULL, hthashtag varchar(20) NULL, htwsname varchar(10) NULL, xTime datetime NULL, xUser varchar(40) NULL) " +
                $"INSERT INTO hashtag (httab, htmankey, htkey, hthashtag, htwsname) VALUES ('AD', 1, '4711', '{tag}', 'WS01')");
            Assert.True(written.elOk, written.ecMessage);

            var tags = DDRhashtag.GetHashTags("AD").ToList();

            // Only this run's tag is looked for. It must come back marked IsClientDependent; the
            // row was written with htmankey 1.
            Assert.Contains(tags, t => t.TagName == tag && t.IsClientDependent);
        }
    }
}
