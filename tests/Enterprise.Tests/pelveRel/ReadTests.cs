/*
 * Checks that a read with a bad password fails through its result object instead of throwing. The
 * message names the server, database and login, but never the password. The two cases differ only
 * in the Azure switch, which turns the login in the connection from the workstation to sa.
 */
using System;
using global::pelveRel;
using Xunit;

namespace Enterprise.Tests.pelveRel
{
    [Collection("AppGlob")]
    public class ReadTests
    {
        [Theory]
        [InlineData("WS01", "0", "UID=WS01; PWD=xxx; APP=mention;", "WS01")]
        [InlineData("WS01", "1", "UID=sa; PWD=xxx; APP=mention;", "sa")]
        public void ReadWithWrongPasswordFailsWith679AndShowsTheConnectionWithoutPassword(string workStation, string azure, string user, string login)
        {
            Settings.Init(workStation, azure, "falsch");

            var result = DDRFreeSelect.bSuchToDataTable("SELECT 1 AS eins");

            Assert.False(result.elOk);
            Assert.Equal(-2, result.enCount);
            Assert.Equal(679, result.enMessageId);
            Assert.Contains($"SQL-String: {Settings.ServerDb} {user}\rErrNumber: 18456\r", result.ecMessage);
            Assert.Contains($"ErrText: Login failed for user '{login}'.", result.ecMessage);
            // The password given to Settings.Init must not appear anywhere in the message.
            Assert.DoesNotContain("falsch", result.ecMessage);
            // A failed read holds no table, so asking for it throws.
            Assert.Throws<Exception>(() => result.fGetDataTable());
        }
    }
}
