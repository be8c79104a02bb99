// Stand-in for SQL Server (no part of the program): the databases, one SQLite file per database name.
// For now each batch goes to SQLite unchanged; the T-SQL translation replaces this.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public sealed class Engine(string dataFolder)
{
    public bool DatabaseExists(string database) => true;
    public Session OpenSession(string database) => new(Path.Combine(dataFolder, database + ".sqlite"), database);
}

/// <summary>One client connection: its database, transaction and temporary state.</summary>
public sealed class Session : IDisposable
{
    readonly SqliteConnection connection;
    SqliteTransaction transaction;
    public string Database { get; }
    public bool InTransaction => transaction != null;

    public Session(string file, string database)
    {
        Database = database;
        connection = new SqliteConnection("Data Source=" + file);
        connection.Open();
    }

    public List<BatchItem> Execute(string sql, IReadOnlyList<SqlParam> parameters)
    {
        var items = new List<BatchItem>();
        try
        {
            using var command = connection.CreateCommand();
            command.CommandText = sql;
            command.Transaction = transaction;
            foreach (var p in parameters) command.Parameters.AddWithValue(p.Name, p.Value ?? DBNull.Value);
            using var reader = command.ExecuteReader();
            do
            {
                if (reader.FieldCount == 0) continue;
                var columns = new List<ColumnInfo>();
                for (int i = 0; i < reader.FieldCount; i++) columns.Add(new ColumnInfo(reader.GetName(i), new SqlType(SqlKind.NVarChar, 4000)));
                var rows = new List<object[]>();
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    for (int i = 0; i < row.Length; i++) row[i] = reader.IsDBNull(i) ? null : Convert.ToString(reader.GetValue(i));
                    rows.Add(row);
                }
                items.Add(new ResultSet(columns, rows));
                items.Add(new StatementDone(rows.Count));
            } while (reader.NextResult());
            if (items.Count == 0) items.Add(new StatementDone(reader.RecordsAffected));
        }
        catch (SqliteException e)
        {
            items.Add(new SqlError(50000, 16, e.Message));
        }
        return items;
    }

    public List<BatchItem> ExecuteProcedure(string name, IReadOnlyList<SqlParam> parameters) =>
        [new SqlError(2812, 16, $"Could not find stored procedure '{name}'.")];

    public void BeginTransaction() => transaction ??= connection.BeginTransaction();
    public void Commit() { transaction?.Commit(); transaction = null; }
    public void Rollback() { transaction?.Rollback(); transaction = null; }
    public void Dispose() { transaction?.Dispose(); connection.Dispose(); }
}
