using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using ExeStart;
using global::pelveRel;
using Xunit;

namespace Enterprise.Tests.pelveRel
{
    /// <summary>
    /// Rows the data tests write on the SQL Server stand-in under keys of their own run: keys no earlier
    /// run has used, statements with parameters on bfSql's own connection, customers with their address.
    /// </summary>
    internal static class Daten
    {
        private static readonly Random Zufall = new Random();

        /// <summary>A number no earlier run has used, for keys of the rows a test writes.</summary>
        internal static int Neu(int von = 100000, int bis = 999999999)
        {
            lock (Zufall)
                return Zufall.Next(von, bis);
        }

        internal static string NeuerKey(string anfang, int laenge) =>
            anfang + string.Concat(Enumerable.Range(0, laenge - anfang.Length).Select(_ => (char)('A' + Neu(0, 26))));

        /// <summary>A statement with parameters @p0, @p1, ... on bfSql's own connection.</summary>
        internal static DataTable Sql(string statement, params object[] values)
        {
            var sql = new BfSqlWrite("oTran");
            var connect = sql.bConnect();
            Assert.True(connect.elOk, connect.ecMessage);
            try
            {
                using (var command = new SqlCommand(statement, sql.oConn))
                {
                    for (var i = 0; i < values.Length; i++)
                        command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                    var table = new DataTable();
                    new SqlDataAdapter(command).Fill(table);
                    return table;
                }
            }
            finally
            {
                sql.bDisConnect();
            }
        }

        /// <summary>The first column of the first row of such a statement; null when it selects no row.</summary>
        internal static object Wert(string statement, params object[] values)
        {
            var table = Sql(statement, values);
            return table.Rows.Count == 0 ? null : table.Rows[0][0];
        }

        internal static int Adresse(string name) => Convert.ToInt32(Wert("INSERT INTO adressen (adname2) VALUES (@p0); SELECT CAST(SCOPE_IDENTITY() AS int)", name));

        /// <summary>A customer with its address, written with parameters (the writers of kunden and adressen give no edit right).</summary>
        internal static int Kunde(string name, int kdnummer = 0)
        {
            kdnummer = kdnummer == 0 ? Neu() : kdnummer;
            Sql("INSERT INTO kunden (kdnummer, kdmankey, kdadnummer) VALUES (@p0, @p1, @p2)", kdnummer, DDman.nKunden, Adresse(name));
            return kdnummer;
        }
    }
}
