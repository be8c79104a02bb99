using System;
using global::pelveRel;
using Xunit;

namespace Enterprise.Tests.pelveRel
{
    [Collection("AppGlob")]
    public class ReadTests
    {
        [Theory]
        [InlineData("WS01", "0", "UID=WS01; PWD=xxx; APP=mention;")]
        [InlineData("WS01", "1", "UID=sa; PWD=xxx; APP=mention;")]
        public void ReadWithoutServerFailsWith679AndShowsTheConnectionWithoutPassword(string workStation, string azure, string user)
        {
            Settings.Init(workStation, azure);

            var result = DDRFreeSelect.bSuchToDataTable("SELECT 1 AS eins");

            Assert.False(result.elOk);
            Assert.Equal(-2, result.enCount);
            Assert.Equal(679, result.enMessageId);
            Assert.Contains($"SQL-String: {Settings.ServerDb} {user}\r", result.ecMessage);
            Assert.DoesNotContain("beispiel", result.ecMessage);
            Assert.Throws<Exception>(() => result.fGetDataTable());
        }
    }
}
