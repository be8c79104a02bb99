// Stand-in for SQL Server (no part of the program): the databases, one SQLite file per database name in the data
// folder, and the sessions that run T-SQL batches on them statement by statement (parsed by ScriptDom; the
// statements in EngineStatements.cs, the queries and expressions in Translator.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public sealed class Engine
{
    readonly string dataFolder;
    readonly List<Session> open = [];
    /// <summary>
    /// Session ids count up from 51 and are never given out again, while SQL Server reuses the ids
    /// of closed sessions.
    /// </summary>
    int nextSpId = 51;

    public Engine(string dataFolder)
    {
        this.dataFolder = dataFolder;
        Directory.CreateDirectory(dataFolder);
    }

    /// <summary>Any database name may be used: its file is made on first use.</summary>
    public bool DatabaseExists(string database) => !string.IsNullOrWhiteSpace(database);

    public Session OpenSession(string database)
    {
        string file = Path.Combine(dataFolder, database.ToLowerInvariant() + ".sqlite");
        lock (open)
        {
            var session = new Session(this, file, database, nextSpId++);
            open.Add(session);
            return session;
        }
    }

    internal IEnumerable<string> DatabaseNames() =>
        new[] { "master", "tempdb", "model", "msdb" }.Concat(Directory.GetFiles(dataFolder, "*.sqlite").Select(Path.GetFileNameWithoutExtension)).Distinct(StringComparer.OrdinalIgnoreCase).ToList();

    internal static List<Session> Sessions(Session s) { lock (s.Engine.open) return [.. s.Engine.open]; }
    internal void Closed(Session s) { lock (open) open.Remove(s); }
}

/// <summary>A variable of a batch or procedure: its type and value (as SQLite holds it), or the table of a table variable.</summary>
sealed class Variable
{
    public SqlType Type;
    public object Value;
    public string Table;
}

/// <summary>One client connection: its database, transaction, variables and temporary tables.</summary>
public sealed partial class Session : IDisposable
{
    readonly SqliteConnection connection;
    readonly Stack<Dictionary<string, Variable>> frames = new();
    readonly List<string> savepoints = [];
    readonly HashSet<string> identityInsert = new(StringComparer.OrdinalIgnoreCase);
    int tableVariables;

    public Engine Engine { get; }
    public string Database { get; }
    public int SpId { get; }
    /// <summary>The login, client host and program, as the TDS side learns them at login (sys.sysprocesses shows them).</summary>
    public string LoginName { get; set; }
    public string HostName { get; set; }
    public string ProgramName { get; set; }
    public bool InTransaction => TranCount > 0;

    internal Catalog Catalog { get; }
    internal int RowCount { get; private set; }
    internal long? LastIdentity { get; private set; }
    internal int TranCount { get; private set; }

    internal Session(Engine engine, string file, string database, int spId)
    {
        Engine = engine;
        Database = database;
        SpId = spId;
        // A lock wait ends after 30 seconds, and error 1222 is then reported through ToError. SQL
        // Server's default LOCK_TIMEOUT of -1 waits without limit.
        connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false, DefaultTimeout = 30 }.ToString());
        connection.Open();
        EngineFunctions.Register(connection);
        Exec("PRAGMA journal_mode = WAL");
        Exec("PRAGMA busy_timeout = 30000");
        Exec("CREATE TABLE IF NOT EXISTS main.__tsql_identity (tbl TEXT PRIMARY KEY COLLATE NOCASE, last INTEGER NOT NULL, incr INTEGER NOT NULL)");
        Exec("CREATE TABLE IF NOT EXISTS main.__tsql_routines (name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT NOT NULL, text TEXT NOT NULL)");
        Exec("CREATE TEMP TABLE IF NOT EXISTS __tsql_identity (tbl TEXT PRIMARY KEY COLLATE NOCASE, last INTEGER NOT NULL, incr INTEGER NOT NULL)");
        Catalog = new Catalog(connection);
        foreach (var (name, _) in Routines("F")) RegisterFunction(name);
    }

    // ---------------- the API the TDS side calls ----------------

    /// <summary>Runs one batch (a SQL batch, or the statement of sp_executesql with its parameters).</summary>
    public List<BatchItem> Execute(string sql, IReadOnlyList<SqlParam> parameters)
    {
        var items = new List<BatchItem>();
        var frame = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
        foreach (var p in parameters ?? [])
        {
            string name = p.Name.StartsWith('@') ? p.Name : "@" + p.Name;
            frame[name] = new Variable { Type = p.Type, Value = Coerce(TypeText.ToStored(p.Value), p.Type) };
        }
        frames.Push(frame);
        try
        {
            var script = Parse(sql, out var error);
            if (error != null) { items.Add(error); return items; }
            Catalog.Refresh();
            foreach (var batch in script.Batches)
            {
                Hoist(batch);
                foreach (var statement in batch.Statements)
                    Run(statement, items);
            }
        }
        catch (ReturnSignal) { }
        catch (Exception e) when (ToError(e) is SqlError error) { items.Add(error); }
        finally
        {
            frames.Pop();
        }
        var outputs = (parameters ?? []).Where(p => p.IsOutput).ToList();
        if (outputs.Count > 0)
        {
            foreach (var p in outputs) p.Value = TypeText.ToClr(frame[p.Name.StartsWith('@') ? p.Name : "@" + p.Name].Value, p.Type);
            items.Add(new ProcedureReturn(0, outputs));
        }
        return items;
    }

    /// <summary>Runs a procedure called by RPC: its results, then ProcedureReturn with the output parameters and return value.</summary>
    public List<BatchItem> ExecuteProcedure(string name, IReadOnlyList<SqlParam> parameters)
    {
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && parameters?.Count > 0)
            return Execute(Convert.ToString(parameters[0].Value), parameters.Skip(2).ToList());
        var items = new List<BatchItem>();
        try
        {
            Catalog.Refresh();
            var args = (parameters ?? []).Select(p => new Argument
            {
                Name = p.Name == null ? null : p.Name.StartsWith('@') ? p.Name : "@" + p.Name,
                Value = TypeText.ToStored(p.Value), Type = p.Type, Output = p.IsOutput,
            }).ToList();
            int result = RunProcedure(name, args, items);
            var outputs = new List<SqlParam>();
            foreach (var (p, a) in (parameters ?? []).Zip(args))
                if (p.IsOutput) { p.Value = TypeText.ToClr(a.Value, p.Type); outputs.Add(p); }
            items.Add(new ProcedureReturn(result, outputs));
        }
        catch (Exception e) when (ToError(e) is SqlError error) { items.Add(error); }
        return items;
    }

    public void BeginTransaction() => BeginTran(null);
    public void Commit() { if (TranCount > 0) { TranCount = 1; CommitTran(null); } }
    public void Rollback() { if (TranCount > 0) RollbackTran(null, null); }

    public void Dispose()
    {
        if (TranCount > 0) try { Exec("ROLLBACK"); } catch (SqliteException) { }
        connection.Dispose();
        Engine.Closed(this);
    }

    // ---------------- parsing, errors ----------------

    static TSqlScript Parse(string sql, out SqlError error)
    {
        var parser = new TSql160Parser(true);
        var fragment = parser.Parse(new StringReader(sql), out var errors);
        // Every parse failure becomes error 102 with the parser's first message, while SQL Server
        // also uses other numbers, such as 156 for a syntax error near a keyword.
        error = errors.Count == 0 ? null : new SqlError(102, 15, errors[0].Message, errors[0].Line);
        return fragment as TSqlScript;
    }

    /// <summary>SQL Server's error for a failed statement; null for what is no statement's failure.</summary>
    static SqlError ToError(Exception e)
    {
        switch (e)
        {
            case SqlFailure f: return new SqlError(f.Number, 16, f.Message);
            case NotSupportedException n: return new SqlError(50000, 16, n.Message);
            case SqliteException s:
                if (EngineFunctions.TakeFailure() is SqlFailure inner) return new SqlError(inner.Number, 16, inner.Message);
                var failed = System.Text.RegularExpressions.Regex.Match(s.Message, @"constraint failed: ([^.']+)\.([^.',]+)");
                string table = failed.Groups[1].Value, column = failed.Groups[2].Value;
                switch (s.SqliteExtendedErrorCode)
                {
                    // The constraint name is always built as PK_ plus the table, and the schema is
                    // always dbo, where SQL Server names the actual constraint and schema.
                    case 1555: return new SqlError(2627, 14, $"Violation of PRIMARY KEY constraint 'PK_{table}'. Cannot insert duplicate key in object 'dbo.{table}'.");
                    case 2067: return new SqlError(2601, 14, $"Cannot insert duplicate key row in object 'dbo.{table}' with unique index. ({s.Message})");
                    case 1299:
                    {
                        // SQL Server's message names the table with its database and says UPDATE
                        // fails when an UPDATE caused it; here the message always says dbo and
                        // INSERT.
                        return new SqlError(515, 16, $"Cannot insert the value NULL into column '{column}', table 'dbo.{table}'; column does not allow nulls. INSERT fails.");
                    }
                }
                if (s.SqliteErrorCode is 5 or 6) return new SqlError(1222, 16, "Lock request time out period exceeded.");
                if (s.Message.Contains("no such table")) return new SqlError(208, 16, $"Invalid object name '{s.Message[(s.Message.LastIndexOf(':') + 1)..].Trim()}'.");
                if (s.Message.Contains("no such column")) return new SqlError(207, 16, $"Invalid column name '{s.Message[(s.Message.LastIndexOf(':') + 1)..].Trim()}'.");
                return new SqlError(50000, 16, "SQL Server stand-in: " + s.Message);
            default: return null;
        }
    }

    // ---------------- SQLite ----------------

    void Exec(string sql)
    {
        using var c = connection.CreateCommand();
        c.CommandText = sql;
        c.ExecuteNonQuery();
    }

    SqliteCommand Command(string sql, Translator t)
    {
        var c = connection.CreateCommand();
        c.CommandText = sql;
        foreach (var (name, value) in t.Bind) c.Parameters.AddWithValue("@" + name, value ?? DBNull.Value);
        return c;
    }

    int NonQuery(string sql, Translator t)
    {
        using var c = Command(sql, t);
        return c.ExecuteNonQuery();
    }

    List<object[]> Rows(string sql, Translator t)
    {
        using var c = Command(sql, t);
        using var r = c.ExecuteReader();
        var rows = new List<object[]>();
        while (r.Read())
        {
            var row = new object[r.FieldCount];
            for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
            rows.Add(row);
        }
        return rows;
    }

    object Scalar(string sql, Translator t)
    {
        var rows = Rows(sql, t);
        return rows.Count == 0 ? null : rows[0][0];
    }

    // ---------------- variables ----------------

    Variable FindVariable(string name) => frames.Peek().TryGetValue(name, out var v) ? v : null;

    /// <summary>Binds a variable that a statement reads and gives the SQLite parameter's name.</summary>
    internal string BindName(string name, Translator t)
    {
        var v = FindVariable(name) ?? throw new SqlFailure(137, $"Must declare the scalar variable \"{name}\".");
        if (v.Table != null) throw new SqlFailure(137, $"Must declare the scalar variable \"{name}\".");
        string bound = name.TrimStart('@');
        t.Bind[bound] = v.Value;
        return bound;
    }

    internal SqlType VariableType(string name) => FindVariable(name)?.Type;
    internal string FindTableVariable(string name) => FindVariable(name)?.Table;

    void Assign(string name, object value)
    {
        var v = FindVariable(name) ?? throw new SqlFailure(137, $"Must declare the scalar variable \"{name}\".");
        v.Value = Coerce(value, v.Type);
    }

    /// <summary>A SQLite value brought to the form a column or variable of the type holds.</summary>
    static object Coerce(object value, SqlType type)
    {
        if (value == null || type == null) return value;
        if (TypeText.IsDate(type)) return TypeText.ToStoredDate(value);
        var clr = TypeText.ToClr(value, type);
        return clr switch { string s => s, Guid g => g.ToString().ToUpperInvariant(), _ => TypeText.ToStored(clr) };
    }

    /// <summary>A batch's variables exist from its start, wherever their DECLARE stands (as in SQL Server).</summary>
    void Hoist(TSqlFragment body)
    {
        var declarations = new DeclarationFinder();
        body.Accept(declarations);
        foreach (var d in declarations.Found)
            frames.Peek().TryAdd(d.VariableName.Value, new Variable { Type = TypeText.FromDataType(d.DataType) });
    }

    sealed class DeclarationFinder : TSqlFragmentVisitor
    {
        public readonly List<DeclareVariableElement> Found = [];
        public override void ExplicitVisit(DeclareVariableElement node) => Found.Add(node);
        public override void ExplicitVisit(CreateProcedureStatement node) { }
        public override void ExplicitVisit(AlterProcedureStatement node) { }
        public override void ExplicitVisit(CreateOrAlterProcedureStatement node) { }
        public override void ExplicitVisit(CreateFunctionStatement node) { }
        public override void ExplicitVisit(AlterFunctionStatement node) { }
        public override void ExplicitVisit(CreateOrAlterFunctionStatement node) { }
    }

    sealed class ReturnSignal(object value) : Exception { public object Value { get; } = value; }
    sealed class BreakSignal : Exception;
    sealed class ContinueSignal : Exception;
}
