// Stand-in for SQL Server (no part of the program): the catalogue of tables and columns, read from the SQLite
// schema (each column's declared type is its T-SQL type text), and the system views the code and EF6 read.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

sealed class ColumnDef
{
    public string Name;
    public SqlType Type;
    public bool Identity;
    public bool NotNull;
    public string DefaultSql;
}

sealed class TableDef
{
    /// <summary>The name as SQLite knows it (for temporary tables "#x", for table variables "@x~n").</summary>
    public string Name;
    public bool Temp;
    public List<ColumnDef> Columns = [];
    /// <summary>The SQL that yields the rows, for the system views; null for real tables.</summary>
    public string ViewSql;
    public ColumnDef Identity => Columns.FirstOrDefault(c => c.Identity);
    public string Sql => ViewSql != null ? "(" + ViewSql + ")" : (Temp ? "temp." : "main.") + Translator.Quote(Name);
    public ColumnDef Column(string name) => Columns.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
}

sealed class Catalog(SqliteConnection connection)
{
    readonly Dictionary<string, TableDef> tables = new(StringComparer.OrdinalIgnoreCase);
    long schemaVersion = -1;

    /// <summary>Forgets what it read when the schema changed (here or in another session).</summary>
    public void Refresh()
    {
        long main = Scalar("PRAGMA main.schema_version"), temp = Scalar("PRAGMA temp.schema_version");
        long version = main * 1_000_000 + temp;
        if (version != schemaVersion) { tables.Clear(); schemaVersion = version; }
    }

    public void Forget() => tables.Clear();

    long Scalar(string sql)
    {
        using var c = connection.CreateCommand();
        c.CommandText = sql;
        return Convert.ToInt64(c.ExecuteScalar());
    }

    public TableDef Find(string name)
    {
        if (tables.TryGetValue(name, out var t)) return t;
        bool temp = name.StartsWith('#') || name.StartsWith('@');
        using var c = connection.CreateCommand();
        c.CommandText = $"SELECT name FROM {(temp ? "temp" : "main")}.sqlite_master WHERE type = 'table' AND name = @n COLLATE NOCASE";
        c.Parameters.AddWithValue("@n", name);
        if (c.ExecuteScalar() is not string stored) return null;
        t = new TableDef { Name = stored, Temp = temp };
        c.CommandText = $"SELECT name, type, \"notnull\", dflt_value FROM pragma_table_info(@n, '{(temp ? "temp" : "main")}') ORDER BY cid";
        c.Parameters["@n"].Value = stored;
        using (var r = c.ExecuteReader())
            while (r.Read())
            {
                string type = r.GetString(1);
                t.Columns.Add(new ColumnDef
                {
                    Name = r.GetString(0), Type = TypeText.Parse(type), Identity = type.EndsWith(" identity", StringComparison.OrdinalIgnoreCase),
                    NotNull = r.GetInt64(2) != 0, DefaultSql = r.IsDBNull(3) ? null : r.GetString(3),
                });
            }
        return tables[name] = t;
    }

    public IEnumerable<string> TableNames()
    {
        using var c = connection.CreateCommand();
        c.CommandText = "SELECT name FROM main.sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' AND name NOT LIKE '\\_\\_tsql%' ESCAPE '\\' ORDER BY name";
        using var r = c.ExecuteReader();
        var names = new List<string>();
        while (r.Read()) names.Add(r.GetString(0));
        return names;
    }

    static ColumnDef C(string name, SqlType type) => new() { Name = name, Type = type };
    static readonly SqlType SysName = new(SqlKind.NVarChar, 128);

    /// <summary>The system views: rows made from the stand-in's own state.</summary>
    public TableDef SystemView(string schema, string name, Session session)
    {
        string Lit(string s) => s == null ? "NULL" : "'" + s.Replace("'", "''") + "'";
        string Rows(IEnumerable<string> rows, string empty) { var list = rows.ToList(); return list.Count == 0 ? empty : string.Join(" UNION ALL ", list); }
        var tableNames = TableNames().ToList();
        switch ((schema.ToLowerInvariant(), name.ToLowerInvariant()))
        {
            case ("sys", "sysprocesses"):
                return new TableDef
                {
                    Name = "sysprocesses",
                    Columns = [C("spid", new SqlType(SqlKind.SmallInt)), C("blocked", new SqlType(SqlKind.SmallInt)), C("dbid", new SqlType(SqlKind.SmallInt)),
                        C("loginame", new SqlType(SqlKind.NChar, 128)), C("hostname", new SqlType(SqlKind.NChar, 128)), C("program_name", new SqlType(SqlKind.NChar, 128)), C("status", new SqlType(SqlKind.NChar, 30))],
                    ViewSql = Rows(Engine.Sessions(session).Select(s => $"SELECT {s.SpId} AS spid, 0 AS blocked, 1 AS dbid, {Lit(s.LoginName ?? "")} AS loginame, {Lit(s.HostName ?? "")} AS hostname, {Lit(s.ProgramName ?? "")} AS program_name, 'runnable' AS status"),
                        "SELECT 0 AS spid, 0 AS blocked, 0 AS dbid, '' AS loginame, '' AS hostname, '' AS program_name, '' AS status WHERE 0"),
                };
            case ("sys", "databases"):
                return new TableDef
                {
                    Name = "databases",
                    Columns = [C("name", SysName), C("database_id", TypeText.Int), C("state", new SqlType(SqlKind.TinyInt))],
                    ViewSql = Rows(session.Engine.DatabaseNames().Select((d, i) => $"SELECT {Lit(d)} AS name, {i + 1} AS database_id, 0 AS state"), "SELECT NULL AS name, 0 AS database_id, 0 AS state WHERE 0"),
                };
            case ("sys", "tables"):
            case ("sys", "objects"):
                return new TableDef
                {
                    Name = name,
                    Columns = [C("name", SysName), C("object_id", TypeText.Int), C("schema_id", TypeText.Int), C("type", new SqlType(SqlKind.Char, 2)), C("type_desc", new SqlType(SqlKind.NVarChar, 60))],
                    ViewSql = Rows(tableNames.Select(t => $"SELECT {Lit(t)} AS name, {Translator.ObjectId(t)} AS object_id, 1 AS schema_id, 'U ' AS type, 'USER_TABLE' AS type_desc"),
                        "SELECT NULL AS name, 0 AS object_id, 1 AS schema_id, 'U ' AS type, '' AS type_desc WHERE 0"),
                };
            case ("information_schema", "tables"):
                return new TableDef
                {
                    Name = "TABLES",
                    Columns = [C("TABLE_CATALOG", SysName), C("TABLE_SCHEMA", SysName), C("TABLE_NAME", SysName), C("TABLE_TYPE", new SqlType(SqlKind.VarChar, 10))],
                    ViewSql = Rows(tableNames.Select(t => $"SELECT {Lit(session.Database)} AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, {Lit(t)} AS TABLE_NAME, 'BASE TABLE' AS TABLE_TYPE"),
                        "SELECT NULL AS TABLE_CATALOG, NULL AS TABLE_SCHEMA, NULL AS TABLE_NAME, NULL AS TABLE_TYPE WHERE 0"),
                };
            case ("information_schema", "columns"):
                var rows = new List<string>();
                foreach (var t in tableNames)
                {
                    var def = Find(t);
                    for (int i = 0; i < def.Columns.Count; i++)
                    {
                        var col = def.Columns[i];
                        rows.Add($"SELECT {Lit(session.Database)} AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, {Lit(def.Name)} AS TABLE_NAME, {Lit(col.Name)} AS COLUMN_NAME, {i + 1} AS ORDINAL_POSITION, "
                            + $"{(col.NotNull ? "'NO'" : "'YES'")} AS IS_NULLABLE, {Lit(TypeText.BaseName(col.Type))} AS DATA_TYPE, "
                            + $"{(TypeText.IsString(col.Type) ? col.Type.Length.ToString() : "NULL")} AS CHARACTER_MAXIMUM_LENGTH, "
                            + $"{(col.Type.Kind == SqlKind.Decimal ? col.Type.Precision.ToString() : "NULL")} AS NUMERIC_PRECISION, {(col.Type.Kind == SqlKind.Decimal ? col.Type.Scale.ToString() : "NULL")} AS NUMERIC_SCALE");
                    }
                }
                return new TableDef
                {
                    Name = "COLUMNS",
                    Columns = [C("TABLE_CATALOG", SysName), C("TABLE_SCHEMA", SysName), C("TABLE_NAME", SysName), C("COLUMN_NAME", SysName), C("ORDINAL_POSITION", TypeText.Int),
                        C("IS_NULLABLE", new SqlType(SqlKind.VarChar, 3)), C("DATA_TYPE", SysName), C("CHARACTER_MAXIMUM_LENGTH", TypeText.Int), C("NUMERIC_PRECISION", new SqlType(SqlKind.TinyInt)), C("NUMERIC_SCALE", TypeText.Int)],
                    ViewSql = Rows(rows, "SELECT NULL AS TABLE_CATALOG, NULL AS TABLE_SCHEMA, NULL AS TABLE_NAME, NULL AS COLUMN_NAME, 0 AS ORDINAL_POSITION, NULL AS IS_NULLABLE, NULL AS DATA_TYPE, NULL AS CHARACTER_MAXIMUM_LENGTH, NULL AS NUMERIC_PRECISION, NULL AS NUMERIC_SCALE WHERE 0"),
                };
            default:
                throw new SqlFailure(208, $"Invalid object name '{schema}.{name}'.");
        }
    }
}
