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
    /// <summary>A system view, filled anew as a temporary table each time a statement names it.</summary>
    public bool SystemView => Name.StartsWith("sys$");
    public ColumnDef Identity => Columns.FirstOrDefault(c => c.Identity);
    public string Sql => (Temp ? "temp." : "main.") + Translator.Quote(Name);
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
        bool temp = name.StartsWith('#') || name.StartsWith('@') || name.StartsWith("sys$");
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

    /// <summary>The system views: their columns and the rows made from the stand-in's own state.</summary>
    public (List<ColumnDef> columns, List<object[]> rows) SystemView(string schema, string name, Session session)
    {
        var tableNames = TableNames().ToList();
        switch ((schema.ToLowerInvariant(), name.ToLowerInvariant()))
        {
            case ("sys", "sysprocesses"):
                // Every session shows blocked 0, dbid 1 and status runnable here, while SQL
                // Server's sysprocesses reports the spid that blocks it, the id of its current
                // database and its real state, such as sleeping.
                return ([C("spid", new SqlType(SqlKind.SmallInt)), C("blocked", new SqlType(SqlKind.SmallInt)), C("dbid", new SqlType(SqlKind.SmallInt)),
                        C("loginame", new SqlType(SqlKind.NChar, 128)), C("hostname", new SqlType(SqlKind.NChar, 128)), C("program_name", new SqlType(SqlKind.NChar, 128)), C("status", new SqlType(SqlKind.NChar, 30))],
                    Engine.Sessions(session).Select(x => new object[] { (long)x.SpId, 0L, 1L, x.LoginName ?? "", x.HostName ?? "", x.ProgramName ?? "", "runnable" }).ToList());
            case ("sys", "databases"):
                return ([C("name", SysName), C("database_id", TypeText.Int), C("state", new SqlType(SqlKind.TinyInt))],
                    session.Engine.DatabaseNames().Select((d, i) => new object[] { d, (long)i + 1, 0L }).ToList());
            case ("sys", "tables"):
            case ("sys", "objects"):
                // sys.objects here lists only user tables, procedures and scalar functions, while
                // SQL Server's sys.objects also lists views, triggers, constraints such as primary
                // keys, and other objects.
                return ([C("name", SysName), C("object_id", TypeText.Int), C("schema_id", TypeText.Int), C("type", new SqlType(SqlKind.Char, 2)), C("type_desc", new SqlType(SqlKind.NVarChar, 60))],
                    tableNames.Select(t => new object[] { t, (long)Translator.ObjectId(t), 1L, "U", "USER_TABLE" })
                        .Concat(name.Equals("objects", StringComparison.OrdinalIgnoreCase) ? session.RoutineKinds().Select(r => new object[]
                            { r.name, (long)Translator.ObjectId(r.name), 1L, r.kind == "P" ? "P" : "FN", r.kind == "P" ? "SQL_STORED_PROCEDURE" : "SQL_SCALAR_FUNCTION" }) : [])
                        .ToList());
            case ("information_schema", "tables"):
                return ([C("TABLE_CATALOG", SysName), C("TABLE_SCHEMA", SysName), C("TABLE_NAME", SysName), C("TABLE_TYPE", new SqlType(SqlKind.VarChar, 10))],
                    tableNames.Select(t => new object[] { session.Database, "dbo", t, "BASE TABLE" }).ToList());
            case ("information_schema", "columns"):
                var rows = new List<object[]>();
                foreach (var t in tableNames)
                {
                    var def = Find(t);
                    for (int i = 0; i < def.Columns.Count; i++)
                    {
                        var col = def.Columns[i];
                        // NUMERIC_PRECISION and NUMERIC_SCALE are filled only for decimal columns
                        // here, while SQL Server also fills them for int, float, money and the
                        // other numeric types, for example 10 and 0 for an int column.
                        rows.Add([session.Database, "dbo", def.Name, col.Name, (long)i + 1, col.NotNull ? "NO" : "YES", TypeText.BaseName(col.Type),
                            TypeText.IsString(col.Type) ? (long)col.Type.Length : null, col.Type.Kind == SqlKind.Decimal ? (long)col.Type.Precision : null,
                            col.Type.Kind == SqlKind.Decimal ? (long)col.Type.Scale : null]);
                    }
                }
                return ([C("TABLE_CATALOG", SysName), C("TABLE_SCHEMA", SysName), C("TABLE_NAME", SysName), C("COLUMN_NAME", SysName), C("ORDINAL_POSITION", TypeText.Int),
                        C("IS_NULLABLE", new SqlType(SqlKind.VarChar, 3)), C("DATA_TYPE", SysName), C("CHARACTER_MAXIMUM_LENGTH", TypeText.Int), C("NUMERIC_PRECISION", new SqlType(SqlKind.TinyInt)), C("NUMERIC_SCALE", TypeText.Int)],
                    rows);
            default:
                throw new SqlFailure(208, $"Invalid object name '{schema}.{name}'.");
        }
    }
}
