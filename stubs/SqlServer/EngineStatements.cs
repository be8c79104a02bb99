// Stand-in for SQL Server (no part of the program): the T-SQL statements a session runs: queries, INSERT/UPDATE/
// DELETE, variables and control flow, transactions, the schema (tables, indexes, procedures, functions).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

/// <summary>An argument of a procedure call.</summary>
sealed class Argument
{
    public string Name;
    public object Value;
    public SqlType Type;
    public bool Output;
    /// <summary>The caller's variable that an OUTPUT argument writes back to.</summary>
    public string Target;
}

public sealed partial class Session
{
    static NotSupportedException Unsupported(TSqlFragment f, string what = null) =>
        new($"The SQL Server stand-in does not support {what ?? f.GetType().Name.Replace("Statement", " statement")} (line {f.StartLine}).");

    void Run(TSqlStatement statement, List<BatchItem> items)
    {
        if (statement is InsertStatement or UpdateStatement or DeleteStatement or MergeStatement) BeforeFirstWrite();
        switch (statement)
        {
            case SelectStatement s: Select(s, items); break;
            case InsertStatement s: Insert(s, items); break;
            case UpdateStatement s: Update(s, items); break;
            case DeleteStatement s: Delete(s, items); break;
            case DeclareVariableStatement s:
                foreach (var d in s.Declarations)
                {
                    var type = TypeText.FromDataType(d.DataType);
                    // A name already declared in this frame keeps its old variable and type here,
                    // while SQL Server rejects the batch with error 134.
                    frames.Peek().TryAdd(d.VariableName.Value, new Variable { Type = type });
                    if (d.Value != null) Assign(d.VariableName.Value, Eval(d.Value));
                }
                break;
            case DeclareTableVariableStatement s:
            {
                string table = s.Body.VariableName.Value + "~" + ++tableVariables;
                CreateTable(table, true, s.Body.Definition);
                frames.Peek()[s.Body.VariableName.Value] = new Variable { Table = table };
                break;
            }
            case SetVariableStatement s:
            {
                if (s.CursorDefinition != null || s.Expression == null) throw Unsupported(s, "cursors");
                // Only +=, -=, *= and /= are taken; %=, &=, |= and ^=, which SQL Server also
                // accepts, raise NotSupportedException here.
                var value = s.AssignmentKind == AssignmentKind.Equals ? s.Expression
                    : new BinaryExpression { FirstExpression = s.Variable, SecondExpression = s.Expression, BinaryExpressionType = s.AssignmentKind switch
                    {
                        AssignmentKind.AddEquals => BinaryExpressionType.Add, AssignmentKind.SubtractEquals => BinaryExpressionType.Subtract,
                        AssignmentKind.MultiplyEquals => BinaryExpressionType.Multiply, AssignmentKind.DivideEquals => BinaryExpressionType.Divide,
                        _ => throw Unsupported(s, "this compound assignment"),
                    } };
                Assign(s.Variable.Name, Eval(value));
                break;
            }
            case IfStatement s:
                if (Test(s.Predicate)) Run(s.ThenStatement, items);
                else if (s.ElseStatement != null) Run(s.ElseStatement, items);
                break;
            case WhileStatement s:
                while (Test(s.Predicate))
                {
                    try { Run(s.Statement, items); }
                    catch (BreakSignal) { break; }
                    catch (ContinueSignal) { }
                }
                break;
            case BreakStatement: throw new BreakSignal();
            case ContinueStatement: throw new ContinueSignal();
            case BeginEndBlockStatement s:
                foreach (var inner in s.StatementList.Statements) Run(inner, items);
                break;
            case ReturnStatement s:
                throw new ReturnSignal(s.Expression == null ? null : Eval(s.Expression));
            case TryCatchStatement s:
                try { foreach (var inner in s.TryStatements.Statements) Run(inner, items); }
                catch (Exception e) when (e is SqlFailure or NotSupportedException or Microsoft.Data.Sqlite.SqliteException)
                {
                    lastCaught = e;
                    foreach (var inner in s.CatchStatements.Statements) Run(inner, items);
                }
                break;
            case ThrowStatement s:
                if (s.ErrorNumber == null) throw lastCaught ?? new SqlFailure(10704, "To rethrow an error, a THROW statement must be used inside a CATCH block.");
                // Any error number is taken here, while SQL Server's THROW fails with error 35100
                // for a number below 50000.
                throw new SqlFailure(Convert.ToInt32(Eval(s.ErrorNumber)), Convert.ToString(Eval(s.Message)));
            case RaiseErrorStatement s:
            {
                // The first argument is used as the message text as it stands, while SQL Server
                // fills its %d and %s placeholders from the further arguments and looks up a
                // stored message when it is a number; a severity of 10 or less is dropped here,
                // while SQL Server sends it to the client as a message.
                int severity = Convert.ToInt32(Eval(s.SecondParameter));
                if (severity >= 11) throw new SqlFailure(50000, Convert.ToString(Eval(s.FirstParameter)));
                break;
            }
            case PredicateSetStatement p when p.Options.HasFlag(SetOptions.NoCount):
                noCount = p.IsOn;
                break;
            // PRINT output is dropped here, while SQL Server sends it to the client as an
            // informational message.
            case PrintStatement:
            // Other SET options such as XACT_ABORT, ANSI_NULLS, DATEFIRST or the isolation level
            // change nothing here, while SQL Server applies them; under SET XACT_ABORT ON, for
            // one, a run-time error rolls back the whole transaction there.
            case PredicateSetStatement:
            case SetTransactionIsolationLevelStatement:
            case SetCommandStatement:
            case SetStatisticsStatement:
                break;
            case SetIdentityInsertStatement s:
                if (s.IsOn) identityInsert.Add(Translator.ObjectName(s.Table)); else identityInsert.Remove(Translator.ObjectName(s.Table));
                break;
            case UseStatement s:
                if (!s.DatabaseName.Value.Equals(Database, StringComparison.OrdinalIgnoreCase))
                    throw new NotSupportedException($"The SQL Server stand-in does not support USE of another database ('{s.DatabaseName.Value}') within a connection.");
                break;
            case BeginTransactionStatement: BeginTran(items); break;
            case CommitTransactionStatement:
                if (TranCount == 0) throw new SqlFailure(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                CommitTran(items);
                break;
            case RollbackTransactionStatement s:
            {
                string name = s.Name?.Value?.Trim();
                if (!string.IsNullOrEmpty(name) && savepoints.Contains(name, StringComparer.OrdinalIgnoreCase))
                {
                    Exec("ROLLBACK TO " + Translator.Quote(name));
                    break;
                }
                if (TranCount == 0) throw new SqlFailure(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                RollbackTran(items, name);
                break;
            }
            case SaveTransactionStatement s:
            {
                if (TranCount == 0) throw new SqlFailure(628, "Cannot issue SAVE TRANSACTION when there is no active transaction.");
                string name = s.Name?.Value ?? "save";
                Exec("SAVEPOINT " + Translator.Quote(name));
                savepoints.Add(name);
                break;
            }
            case ExecuteStatement s: ExecuteCall(s, items); break;
            case CreateTableStatement s:
            {
                string name = Translator.ObjectName(s.SchemaObjectName);
                if (Catalog.Find(name) != null) throw new SqlFailure(2714, $"There is already an object named '{name}' in the database.");
                CreateTable(name, name.StartsWith('#'), s.Definition);
                break;
            }
            case AlterTableAddTableElementStatement s: AlterTableAdd(s); break;
            case AlterTableDropTableElementStatement s:
            {
                var table = new Translator(this).Table(s.SchemaObjectName);
                // Only dropped columns reach SQLite; DROP CONSTRAINT and other dropped elements do
                // nothing here, while SQL Server removes them.
                foreach (var e in s.AlterTableDropTableElements)
                    if (e.TableElementType == TableElementType.Column) Exec($"ALTER TABLE {table.Sql} DROP COLUMN {Translator.Quote(e.Name.Value)}");
                Catalog.Forget();
                break;
            }
            case CreateIndexStatement s:
            {
                var table = new Translator(this).Table(s.OnName);
                // Only the column names reach SQLite: sort order, INCLUDE columns and a WHERE
                // filter are dropped here, so a filtered unique index is enforced over every row,
                // unlike in SQL Server.
                string columns = string.Join(", ", s.Columns.Select(c => Translator.Quote(c.Column.MultiPartIdentifier.Identifiers.Last().Value)));
                Exec($"CREATE {(s.Unique ? "UNIQUE " : "")}INDEX {(table.Temp ? "temp." : "main.")}{Translator.Quote(table.Name + "$" + s.Name.Value)} ON {Translator.Quote(table.Name)} ({columns})");
                Catalog.Forget();
                break;
            }
            case DropIndexStatement s:
                foreach (var c in s.DropIndexClauses.OfType<DropIndexClause>())
                    Exec($"DROP INDEX IF EXISTS {Translator.Quote(Translator.ObjectName(c.Object) + "$" + c.Index.Value)}");
                break;
            case DropTableStatement s:
                foreach (var o in s.Objects)
                {
                    var table = Catalog.Find(Translator.ObjectName(o));
                    if (table == null)
                    {
                        if (s.IsIfExists) continue;
                        throw new SqlFailure(3701, $"Cannot drop the table '{Translator.ObjectName(o)}', because it does not exist or you do not have permission.");
                    }
                    Exec($"DROP TABLE {table.Sql}");
                    Exec($"DELETE FROM {(table.Temp ? "temp" : "main")}.__tsql_identity WHERE tbl = {Translator.Literal(table.Name)}");
                    Catalog.Forget();
                }
                break;
            case TruncateTableStatement s:
            {
                var table = new Translator(this).Table(s.TableName);
                Exec($"DELETE FROM {table.Sql}");
                // The next identity becomes 1 here whatever the seed, while SQL Server's TRUNCATE
                // TABLE restarts at the column's seed, so IDENTITY(100, 5) gives 100 there and 1
                // here.
                Exec($"UPDATE {(table.Temp ? "temp" : "main")}.__tsql_identity SET last = 1 - incr WHERE tbl = {Translator.Literal(table.Name)}");
                break;
            }
            case ProcedureStatementBody p when p is CreateProcedureStatement or AlterProcedureStatement or CreateOrAlterProcedureStatement:
                // Routines are stored with INSERT OR REPLACE, so CREATE over an existing procedure
                // or function replaces it and ALTER of an absent one creates it here, while SQL
                // Server fails with error 2714 or 208.
                SaveRoutine(p.ProcedureReference.Name.BaseIdentifier.Value, "P", p);
                break;
            case FunctionStatementBody f when f is CreateFunctionStatement or AlterFunctionStatement or CreateOrAlterFunctionStatement:
                if (f.ReturnType is not ScalarFunctionReturnType) throw Unsupported(f, "table-valued functions");
                SaveRoutine(f.Name.BaseIdentifier.Value, "F", f);
                RegisterFunction(f.Name.BaseIdentifier.Value);
                break;
            case DropProcedureStatement s:
                foreach (var o in s.Objects) DropRoutine(Translator.ObjectName(o), "P", s.IsIfExists);
                break;
            case DropFunctionStatement s:
                foreach (var o in s.Objects) DropRoutine(Translator.ObjectName(o), "F", s.IsIfExists);
                break;
            default:
                throw Unsupported(statement);
        }
    }

    Exception lastCaught;
    bool noCount;

    /// <summary>The end of a statement: its row count, unless SET NOCOUNT ON.</summary>
    void Done(List<BatchItem> items, int count) => items.Add(new StatementDone(noCount ? null : count));

    // ---------------- evaluation ----------------

    /// <summary>The value of an expression without a FROM clause (SET, DECLARE, arguments), as SQLite holds it.</summary>
    object Eval(ScalarExpression e)
    {
        var t = new Translator(this);
        var x = t.Expr(e, null);
        return Scalar("SELECT " + x.Sql, t);
    }

    bool Test(BooleanExpression b)
    {
        var t = new Translator(this);
        return Convert.ToInt64(Scalar($"SELECT CASE WHEN {t.Predicate(b, null)} THEN 1 ELSE 0 END", t)) == 1;
    }

    // ---------------- SELECT ----------------

    void Select(SelectStatement s, List<BatchItem> items)
    {
        if (s.WithCtesAndXmlNamespaces != null) throw Unsupported(s, "WITH (common table expressions)");
        if (s.ComputeClauses.Count > 0) throw Unsupported(s, "COMPUTE");
        var t = new Translator(this);
        if (s.Into != null) { SelectInto(s, t, items); return; }
        var q = t.QueryExpr(s.QueryExpression, null);
        var rows = Rows(q.Sql, t);
        if (s.QueryExpression is QuerySpecification spec && spec.SelectElements.Any(e => e is SelectSetVariable))
        {
            var names = spec.SelectElements.Select(e => (e as SelectSetVariable)?.Variable.Name).ToList();
            foreach (var row in rows)
                for (int i = 0; i < names.Count; i++)
                    if (names[i] != null) Assign(names[i], row[i]);
            RowCount = rows.Count;
            Done(items, rows.Count);
            return;
        }
        // A column whose type the translator leaves open takes its type from its first non-NULL
        // value, or int when every value is NULL, while SQL Server fixes each column's type from
        // the query alone.
        var columns = q.Columns.Select((c, i) => c.Type != null ? c : c with { Type = rows.Select(r => r[i]).FirstOrDefault(v => v != null) is object v ? TypeText.OfValue(v) : TypeText.Int }).ToList();
        var result = rows.Select(r => r.Select((v, i) => TypeText.ToClr(v, columns[i].Type)).ToArray()).ToList();
        RowCount = rows.Count;
        items.Add(new ResultSet(columns, result));
        Done(items, rows.Count);
    }

    void SelectInto(SelectStatement s, Translator t, List<BatchItem> items)
    {
        string name = Translator.ObjectName(s.Into);
        if (Catalog.Find(name) != null) throw new SqlFailure(2714, $"There is already an object named '{name}' in the database.");
        var q = t.QueryExpr(s.QueryExpression, null);
        bool temp = name.StartsWith('#');
        // Every new column is nullable and plain here, while SQL Server's SELECT INTO keeps each
        // source column's nullability and carries an IDENTITY property over.
        var definition = string.Join(", ", q.Columns.Select((c, i) => ColumnSql(c.Name.Length == 0 ? "column" + i : c.Name, c.Type ?? TypeText.Int, false, true, null, null)));
        Exec($"CREATE {(temp ? "TEMP " : "")}TABLE {Translator.Quote(name)} ({definition})");
        Catalog.Forget();
        int count = NonQuery($"INSERT INTO {(temp ? "temp." : "main.")}{Translator.Quote(name)} {q.Sql}", t);
        RowCount = count;
        Done(items, count);
    }

    // ---------------- INSERT / UPDATE / DELETE ----------------

    TableDef Target(TableReference target, Translator t) => target switch
    {
        NamedTableReference n => t.Table(n.SchemaObject),
        VariableTableReference v => t.TableVariable(v.Variable),
        _ => throw Unsupported(target, "this INSERT/UPDATE/DELETE target"),
    };

    /// <summary>A value brought to the form its column stores: dates as dates, char(n) padded, text within its length.</summary>
    static string Store(X x, ColumnDef column)
    {
        var type = column.Type;
        if (TypeText.IsDate(type)) return type.Kind == SqlKind.Date ? $"tsql_date({x.Sql})" : TypeText.IsDate(x.Type) ? x.Sql : $"tsql_dt({x.Sql})";
        if (TypeText.IsString(type) && type.Length > 0)
        {
            string fit = $"tsql_fit({x.Sql}, {type.Length}, {Translator.Literal(column.Name)})";
            return type.Kind is SqlKind.Char or SqlKind.NChar ? $"tsql_pad({fit}, {type.Length})" : fit;
        }
        if (TypeText.IsString(type) && !TypeText.IsString(x.Type) && x.Type != null) return $"tsql_text({x.Sql})";
        if (type.Kind == SqlKind.Bit && TypeText.IsString(x.Type)) return $"(CASE WHEN {x.Sql} IS NULL THEN NULL WHEN upper({x.Sql}) IN ('TRUE', '1') THEN 1 ELSE 0 END)";
        return x.Sql;
    }

    void Insert(InsertStatement s, List<BatchItem> items)
    {
        var spec = s.InsertSpecification;
        var t = new Translator(this);
        var table = Target(spec.Target, t);
        var columns = spec.Columns.Count > 0
            ? spec.Columns.Select(c => table.Column(c.MultiPartIdentifier.Identifiers.Last().Value) ?? throw new SqlFailure(207, $"Invalid column name '{c.MultiPartIdentifier.Identifiers.Last().Value}'.")).ToList()
            : table.Columns.Where(c => !c.Identity).ToList();
        if (columns.Any(c => c.Identity) && !identityInsert.Contains(table.Name))
            throw new SqlFailure(544, $"Cannot insert explicit value for identity column in table '{table.Name}' when IDENTITY_INSERT is set to OFF.");
        string into = $"INSERT INTO {table.Sql} ({string.Join(", ", columns.Select(c => Translator.Quote(c.Name)))}) ";
        string sql;
        switch (spec.InsertSource)
        {
            case ValuesInsertSource v when v.IsDefaultValues:
                sql = $"INSERT INTO {table.Sql} DEFAULT VALUES";
                break;
            case ValuesInsertSource v:
            {
                var rows = new List<string>();
                foreach (var row in v.RowValues)
                {
                    if (row.ColumnValues.Count != columns.Count)
                        throw new SqlFailure(row.ColumnValues.Count > columns.Count ? 110 : 109, $"There are {(row.ColumnValues.Count > columns.Count ? "more" : "fewer")} columns in the INSERT statement than values specified in the VALUES clause.");
                    rows.Add("(" + string.Join(", ", row.ColumnValues.Select((e, i) => e is DefaultLiteral ? columns[i].DefaultSql ?? "NULL" : Store(t.Expr(e, null), columns[i]))) + ")");
                }
                sql = into + "VALUES " + string.Join(", ", rows);
                break;
            }
            case SelectInsertSource sel:
            {
                var q = t.QueryExpr(sel.Select, null);
                if (q.Columns.Count != columns.Count) throw new SqlFailure(121, "The select list for the INSERT statement contains fewer or more items than the insert list.");
                string names = string.Join(", ", q.Columns.Select((_, i) => "c" + i));
                sql = $"WITH \"__s\"({names}) AS ({q.Sql}) " + into + "SELECT " + string.Join(", ", columns.Select((c, i) => Store(new X("\"__s\".c" + i, q.Columns[i].Type), c))) + " FROM \"__s\"";
                break;
            }
            default:
                throw Unsupported(spec.InsertSource, "INSERT ... EXEC");
        }
        long before = spec.OutputClause != null || spec.OutputIntoClause != null ? Convert.ToInt64(Scalar($"SELECT ifnull(max(rowid), 0) FROM {table.Sql}", t)) : 0;
        int count = NonQuery(sql, t);
        if (table.Identity != null && count > 0)
            LastIdentity = Convert.ToInt64(Scalar($"SELECT last FROM {(table.Temp ? "temp" : "main")}.__tsql_identity WHERE tbl = {Translator.Literal(table.Name)}", t));
        RowCount = count;
        if (spec.OutputClause != null || spec.OutputIntoClause != null)
            Output(spec.OutputClause?.SelectColumns ?? spec.OutputIntoClause.SelectColumns, spec.OutputIntoClause, table, $"rowid > {before}", "inserted", items);
        RowCount = count;
        Done(items, count);
    }

    /// <summary>OUTPUT inserted.x [INTO @t]: the rows that the statement wrote, read back by their rowids.</summary>
    void Output(IList<SelectElement> select, OutputIntoClause into, TableDef table, string rowFilter, string pseudo, List<BatchItem> items)
    {
        var t = new Translator(this);
        var scope = new Scope(null);
        // Only inserted is in scope, so deleted.x, which SQL Server's UPDATE ... OUTPUT also
        // offers, has no source here.
        scope.Sources.Add(new Source { Alias = pseudo, TableName = table.Name, Columns = table.Columns.Select(c => (c.Name, c.Type)).ToList() });
        var exprs = new List<X>();
        var cols = new List<ColumnInfo>();
        foreach (var e in select)
        {
            if (e is SelectStarExpression)
                foreach (var c in table.Columns) { exprs.Add(new X($"\"{pseudo}\".{Translator.Quote(c.Name)}", c.Type)); cols.Add(new ColumnInfo(c.Name, c.Type)); }
            else if (e is SelectScalarExpression sc)
            {
                var x = t.Expr(sc.Expression, scope);
                exprs.Add(x);
                cols.Add(new ColumnInfo(sc.ColumnName?.Value ?? (sc.Expression as ColumnReferenceExpression)?.MultiPartIdentifier.Identifiers.Last().Value ?? "", x.Type));
            }
            else throw Unsupported(e);
        }
        string query = $"SELECT {string.Join(", ", exprs.Select(x => x.Sql))} FROM {table.Sql} AS \"{pseudo}\" WHERE {rowFilter} ORDER BY rowid";
        if (into != null)
        {
            var target = into.IntoTable is VariableTableReference v ? t.TableVariable(v.Variable) : Target(into.IntoTable, t);
            var columns = into.IntoTableColumns.Count > 0 ? into.IntoTableColumns.Select(c => target.Column(c.MultiPartIdentifier.Identifiers.Last().Value)).ToList() : target.Columns.Where(c => !c.Identity).ToList();
            NonQuery($"INSERT INTO {target.Sql} ({string.Join(", ", columns.Select(c => Translator.Quote(c.Name)))}) {query}", t);
            return;
        }
        var rows = Rows(query, t);
        items.Add(new ResultSet(cols, rows.Select(r => r.Select((v, i) => TypeText.ToClr(v, cols[i].Type ?? TypeText.OfValue(v))).ToArray()).ToList()));
    }

    /// <summary>The table that UPDATE/DELETE names, and the scope its SET and WHERE see (its FROM clause, or itself).</summary>
    (TableDef table, string alias, Scope scope, string from) Targeted(TableReference target, FromClause fromClause, Translator t)
    {
        var scope = new Scope(null);
        if (fromClause == null)
        {
            var table = Target(target, t);
            string alias = target is NamedTableReference n ? n.Alias?.Value ?? table.Name : ((VariableTableReference)target).Alias?.Value ?? ((VariableTableReference)target).Variable.Name;
            scope.Sources.Add(new Source { Alias = alias, TableName = table.Name, Columns = table.Columns.Select(c => (c.Name, c.Type)).ToList() });
            return (table, alias, scope, null);
        }
        string from = t.From(fromClause, scope);
        string name = target switch { NamedTableReference n => n.SchemaObject.BaseIdentifier.Value, VariableTableReference v => v.Variable.Name, _ => throw Unsupported(target) };
        var source = scope.Sources.FirstOrDefault(s => s.Alias.Equals(name, StringComparison.OrdinalIgnoreCase))
            ?? scope.Sources.FirstOrDefault(s => s.TableName != null && s.TableName.Equals(name, StringComparison.OrdinalIgnoreCase));
        if (source?.TableName == null)
        {
            // UPDATE t SET .. FROM other WHERE t.x = other.y: the target joins the FROM clause.
            var table = Target(target, t);
            scope.Sources.Insert(0, new Source { Alias = name, TableName = table.Name, Columns = table.Columns.Select(c => (c.Name, c.Type)).ToList() });
            return (table, name, scope, $" FROM {table.Sql} AS {Translator.Quote(name)}, {from[" FROM ".Length..]}");
        }
        return (Catalog.Find(source.TableName), source.Alias, scope, from);
    }

    void Update(UpdateStatement s, List<BatchItem> items)
    {
        var spec = s.UpdateSpecification;
        var t = new Translator(this);
        var (table, alias, scope, from) = Targeted(spec.Target, spec.FromClause, t);
        if (table.SystemView) throw Unsupported(s, "UPDATE of a system view");
        var sets = new List<(ColumnDef column, string value)>();
        var variables = new List<(string name, X value, bool after)>();
        foreach (var clause in spec.SetClauses)
        {
            if (clause is not AssignmentSetClause a) throw Unsupported(clause, "this SET clause");
            if (a.Variable != null)
            {
                // SET @v = col = expr (the column's new value) or SET @v = expr (over the row before the update).
                variables.Add((a.Variable.Name, a.Column != null ? t.Expr(a.Column, scope) : t.Expr(a.NewValue, scope), a.Column != null));
                if (a.Column == null) continue;
            }
            string name = a.Column.MultiPartIdentifier.Identifiers.Last().Value;
            var column = table.Column(name) ?? throw new SqlFailure(207, $"Invalid column name '{name}'.");
            if (column.Identity) throw new SqlFailure(8102, $"Cannot update identity column '{column.Name}'.");
            string value;
            if (a.NewValue is DefaultLiteral) value = column.DefaultSql ?? "NULL";
            else
            {
                var x = t.Expr(a.NewValue, scope);
                if (a.AssignmentKind != AssignmentKind.Equals)
                    x = t.Expr(new BinaryExpression { FirstExpression = a.Column, SecondExpression = a.NewValue, BinaryExpressionType = a.AssignmentKind switch
                    {
                        AssignmentKind.AddEquals => BinaryExpressionType.Add, AssignmentKind.SubtractEquals => BinaryExpressionType.Subtract,
                        AssignmentKind.MultiplyEquals => BinaryExpressionType.Multiply, _ => BinaryExpressionType.Divide,
                    } }, scope);
                value = Store(x, column);
            }
            sets.Add((column, value));
        }
        string where = spec.WhereClause != null ? " WHERE " + t.Where(spec.WhereClause, scope) : "";
        string top = spec.TopRowFilter != null ? " LIMIT " + t.Expr(spec.TopRowFilter.Expression, null).Sql : "";
        string sql;
        if (from == null && top.Length == 0)
            sql = $"UPDATE {table.Sql} AS {Translator.Quote(alias)} SET {string.Join(", ", sets.Select(x => Translator.Quote(x.column.Name) + " = " + x.value))}{where}";
        else
        {
            string fromSql = from ?? $" FROM {table.Sql} AS {Translator.Quote(alias)}";
            string values = string.Join("", sets.Select((x, i) => $", {x.value} AS v{i}"));
            sql = $"WITH \"__u\" AS (SELECT {Translator.Quote(alias)}.rowid AS rid{values}{fromSql}{where}{top}) UPDATE {table.Sql} SET "
                + string.Join(", ", sets.Select((x, i) => $"{Translator.Quote(x.column.Name)} = (SELECT v{i} FROM \"__u\" WHERE rid = {table.Sql}.rowid LIMIT 1)"))
                + $" WHERE rowid IN (SELECT rid FROM \"__u\")";
        }
        List<long> rowids = null;
        string rowidQuery = $"SELECT {Translator.Quote(alias ?? table.Name)}.rowid {from ?? $" FROM {table.Sql} AS {Translator.Quote(alias)}"}{where}{top}";
        if (variables.Count > 0)
        {
            rowids = Rows(rowidQuery, t).Select(r => Convert.ToInt64(r[0])).ToList();
            foreach (var v in variables.Where(v => !v.after))
                if (Rows($"SELECT {v.value.Sql} {from ?? $" FROM {table.Sql} AS {Translator.Quote(alias)}"}{where}{top}", t).LastOrDefault() is object[] row) Assign(v.name, row[0]);
        }
        if (spec.OutputClause != null)
            rowids ??= Rows(rowidQuery, t).Select(r => Convert.ToInt64(r[0])).ToList();
        int count = sets.Count > 0 ? NonQuery(sql, t) : rowids.Count;
        foreach (var v in variables.Where(v => v.after))
            if (rowids.Count > 0 && Rows($"SELECT {v.value.Sql} FROM {table.Sql} AS {Translator.Quote(alias ?? table.Name)} WHERE {Translator.Quote(alias ?? table.Name)}.rowid = {rowids[^1]}", t).LastOrDefault() is object[] row) Assign(v.name, row[0]);
        // An UPDATE's OUTPUT ... INTO clause is passed over here, as only OutputClause is read,
        // while SQL Server writes those rows into its target.
        if (spec.OutputClause != null) Output(spec.OutputClause.SelectColumns, null, table, rowids.Count == 0 ? "0" : $"rowid IN ({string.Join(", ", rowids)})", "inserted", items);
        RowCount = count;
        Done(items, count);
    }

    void Delete(DeleteStatement s, List<BatchItem> items)
    {
        var spec = s.DeleteSpecification;
        if (spec.OutputClause != null || spec.OutputIntoClause != null) throw Unsupported(s, "DELETE ... OUTPUT");
        var t = new Translator(this);
        var (table, alias, scope, from) = Targeted(spec.Target, spec.FromClause, t);
        if (table.SystemView) throw Unsupported(s, "DELETE of a system view");
        string where = spec.WhereClause != null ? " WHERE " + t.Where(spec.WhereClause, scope) : "";
        string top = spec.TopRowFilter != null ? " LIMIT " + t.Expr(spec.TopRowFilter.Expression, null).Sql : "";
        string sql = from == null && top.Length == 0
            ? $"DELETE FROM {table.Sql} AS {Translator.Quote(alias)}{where}"
            : $"DELETE FROM {table.Sql} WHERE rowid IN (SELECT {Translator.Quote(alias ?? table.Name)}.rowid{from ?? $" FROM {table.Sql} AS {Translator.Quote(alias)}"}{where}{top})";
        int count = NonQuery(sql, t);
        RowCount = count;
        Done(items, count);
    }

    // ---------------- transactions ----------------

    /// <summary>Whether the open transaction has written yet.</summary>
    bool tranWrote;

    /// <summary>
    /// SQL Server locks rows, SQLite the whole file: a transaction that has only read holds a snapshot, and once another
    /// connection has written meanwhile (as SQL Server lets it, e.g. a history row written beside a row locked with
    /// UPDLOCK), that snapshot can no longer write. So before its first write the transaction starts again (it has
    /// written nothing to lose) and takes the write lock at once.
    /// </summary>
    void BeforeFirstWrite()
    {
        if (TranCount == 0 || tranWrote || savepoints.Count > 0) return;
        Exec("ROLLBACK");
        Exec("BEGIN IMMEDIATE");
        tranWrote = true;
    }

    void BeginTran(List<BatchItem> items)
    {
        if (TranCount == 0)
        {
            tranWrote = false;
            Exec("BEGIN");
            items?.Add(new TransactionChange(true, false));
        }
        TranCount++;
    }

    void CommitTran(List<BatchItem> items)
    {
        if (--TranCount > 0) return;
        Exec("COMMIT");
        savepoints.Clear();
        items?.Add(new TransactionChange(false, true));
    }

    void RollbackTran(List<BatchItem> items, string name)
    {
        Exec("ROLLBACK");
        TranCount = 0;
        savepoints.Clear();
        Catalog.Forget();
        items?.Add(new TransactionChange(false, false));
    }

    // ---------------- schema ----------------

    static string ColumnSql(string name, SqlType type, bool identity, bool nullable, string defaultSql, bool? primaryKey)
    {
        var sb = new StringBuilder(Translator.Quote(name)).Append(' ').Append(Translator.Quote(TypeText.Format(type) + (identity ? " identity" : "")));
        if (!nullable && !identity) sb.Append(" NOT NULL");
        if (defaultSql != null) sb.Append(" DEFAULT (").Append(defaultSql).Append(')');
        if (TypeText.IsString(type)) sb.Append(" COLLATE TSQL");
        return sb.ToString();
    }

    string ColumnSql(ColumnDefinition c, List<string> keys)
    {
        if (c.ComputedColumnExpression != null) throw Unsupported(c, "computed columns");
        var type = TypeText.FromDataType(c.DataType);
        bool nullable = c.Constraints.OfType<NullableConstraintDefinition>().FirstOrDefault()?.Nullable ?? true;
        foreach (var u in c.Constraints.OfType<UniqueConstraintDefinition>())
        {
            // SQLite lets a UNIQUE column hold many NULLs, while SQL Server's UNIQUE constraint
            // admits only one NULL.
            if (u.IsPrimaryKey) { nullable = false; keys.Add("PRIMARY KEY (" + Translator.Quote(c.ColumnIdentifier.Value) + ")"); }
            else keys.Add("UNIQUE (" + Translator.Quote(c.ColumnIdentifier.Value) + ")");
        }
        string defaultSql = null;
        if (c.DefaultConstraint != null)
        {
            var t = new Translator(this);
            defaultSql = Store(t.Expr(c.DefaultConstraint.Expression, null), new ColumnDef { Name = c.ColumnIdentifier.Value, Type = type });
            if (t.Bind.Count > 0) throw Unsupported(c.DefaultConstraint, "a default that reads variables");
        }
        return ColumnSql(c.ColumnIdentifier.Value, type, c.IdentityOptions != null, nullable, defaultSql, null);
    }

    void CreateTable(string name, bool temp, TableDefinition definition)
    {
        var keys = new List<string>();
        var columns = definition.ColumnDefinitions.Select(c => ColumnSql(c, keys)).ToList();
        // Only PRIMARY KEY and UNIQUE constraints are kept; CHECK and FOREIGN KEY constraints, on
        // a column or on the table, are dropped here, while SQL Server enforces them.
        foreach (var u in definition.TableConstraints.OfType<UniqueConstraintDefinition>())
            keys.Add((u.IsPrimaryKey ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", u.Columns.Select(c => Translator.Quote(c.Column.MultiPartIdentifier.Identifiers.Last().Value))) + ")");
        Exec($"CREATE {(temp ? "TEMP " : "")}TABLE {Translator.Quote(name)} ({string.Join(", ", columns.Concat(keys.Distinct()))})");
        var identity = definition.ColumnDefinitions.FirstOrDefault(c => c.IdentityOptions != null);
        if (identity != null) CreateIdentity(name, temp, identity);
        Catalog.Forget();
    }

    /// <summary>An IDENTITY column: a counter of its own in __tsql_identity, filled in by a trigger after each insert.</summary>
    void CreateIdentity(string table, bool temp, ColumnDefinition column)
    {
        long seed = column.IdentityOptions.IdentitySeed != null ? Convert.ToInt64(Eval(column.IdentityOptions.IdentitySeed)) : 1;
        long increment = column.IdentityOptions.IdentityIncrement != null ? Convert.ToInt64(Eval(column.IdentityOptions.IdentityIncrement)) : 1;
        string schema = temp ? "temp" : "main", t = Translator.Quote(table), c = Translator.Quote(column.ColumnIdentifier.Value), key = Translator.Literal(table);
        // The counter lives in a SQLite table, so a ROLLBACK also takes back the identity values
        // used, while SQL Server keeps them spent and leaves gaps.
        Exec($"INSERT OR REPLACE INTO {schema}.__tsql_identity (tbl, last, incr) VALUES ({key}, {seed - increment}, {increment})");
        Exec($@"CREATE TRIGGER {schema}.{Translator.Quote("__identity$" + table)} AFTER INSERT ON {t} FOR EACH ROW BEGIN
  UPDATE __tsql_identity SET last = CASE WHEN NEW.{c} IS NULL THEN last + incr ELSE max(last, NEW.{c}) END WHERE tbl = {key};
  UPDATE {t} SET {c} = (SELECT last FROM __tsql_identity WHERE tbl = {key}) WHERE rowid = NEW.rowid AND NEW.{c} IS NULL;
END");
    }

    void AlterTableAdd(AlterTableAddTableElementStatement s)
    {
        var table = new Translator(this).Table(s.SchemaObjectName);
        var keys = new List<string>();
        if (s.Definition.TableConstraints.OfType<DefaultConstraintDefinition>().FirstOrDefault() is { } d)
            throw Unsupported(d, "ALTER TABLE ... ADD DEFAULT ... FOR (write the default in the column's definition)");
        foreach (var c in s.Definition.ColumnDefinitions)
        {
            if (c.IdentityOptions != null) throw Unsupported(c, "adding an IDENTITY column");
            // SQLite refuses a NOT NULL column without a non-NULL default even on an empty table,
            // which SQL Server allows.
            Exec($"ALTER TABLE {table.Sql} ADD COLUMN {ColumnSql(c, keys)}");
        }
        foreach (var u in s.Definition.TableConstraints.OfType<UniqueConstraintDefinition>())
            keys.Add((u.IsPrimaryKey ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", u.Columns.Select(c => Translator.Quote(c.Column.MultiPartIdentifier.Identifiers.Last().Value))) + ")");
        int n = 0;
        foreach (var k in keys)
            Exec($"CREATE UNIQUE INDEX {(table.Temp ? "temp." : "main.")}{Translator.Quote(table.Name + "$key" + ++n + "$" + Guid.NewGuid().ToString("N")[..8])} ON {Translator.Quote(table.Name)} {k[k.IndexOf('(')..]}");
        Catalog.Forget();
    }

    /// <summary>A system view as a temporary table "sys$name", filled from the stand-in's state.</summary>
    internal TableDef SystemView(string schema, string name)
    {
        var (columns, rows) = Catalog.SystemView(schema, name, this);
        string table = "sys$" + schema.ToLowerInvariant() + "." + name.ToLowerInvariant();
        Exec($"DROP TABLE IF EXISTS temp.{Translator.Quote(table)}");
        Exec($"CREATE TEMP TABLE {Translator.Quote(table)} ({string.Join(", ", columns.Select(c => ColumnSql(c.Name, c.Type, false, true, null, null)))})");
        var t = new Translator(this);
        for (int i = 0; i < columns.Count; i++) t.Bind["c" + i] = null;
        using (var insert = Command($"INSERT INTO temp.{Translator.Quote(table)} VALUES ({string.Join(", ", columns.Select((_, i) => "@c" + i))})", t))
            foreach (var row in rows)
            {
                for (int i = 0; i < columns.Count; i++)
                    insert.Parameters[i].Value = row[i] is string text && columns[i].Type.Kind is SqlKind.Char or SqlKind.NChar ? text.PadRight(columns[i].Type.Length) : row[i] ?? DBNull.Value;
                insert.ExecuteNonQuery();
            }
        Catalog.Forget();
        var def = Catalog.Find(table);
        def.Name = table;
        return def;
    }

    // ---------------- procedures and functions ----------------

    void SaveRoutine(string name, string kind, TSqlFragment body)
    {
        string text = string.Concat(Enumerable.Range(body.FirstTokenIndex, body.LastTokenIndex - body.FirstTokenIndex + 1).Select(i => body.ScriptTokenStream[i].Text));
        var t = new Translator(this);
        t.Bind["name"] = name; t.Bind["kind"] = kind; t.Bind["text"] = text;
        NonQuery("INSERT OR REPLACE INTO main.__tsql_routines (name, kind, text) VALUES (@name, @kind, @text)", t);
    }

    void DropRoutine(string name, string kind, bool ifExists)
    {
        var t = new Translator(this);
        t.Bind["name"] = name; t.Bind["kind"] = kind;
        if (NonQuery("DELETE FROM main.__tsql_routines WHERE name = @name AND kind = @kind", t) == 0 && !ifExists)
            throw new SqlFailure(3701, $"Cannot drop the {(kind == "P" ? "procedure" : "function")} '{name}', because it does not exist or you do not have permission.");
    }

    List<(string name, string text)> Routines(string kind, string name = null)
    {
        var t = new Translator(this);
        t.Bind["kind"] = kind; t.Bind["name"] = name;
        return Rows("SELECT name, text FROM main.__tsql_routines WHERE kind = @kind AND (@name IS NULL OR name = @name)", t)
            .Select(r => ((string)r[0], (string)r[1])).ToList();
    }

    internal IEnumerable<(string name, string kind)> RoutineKinds() => Routines("P").Select(r => (r.name, "P")).Concat(Routines("F").Select(r => (r.name, "F")));

    internal bool HasProcedure(string name) => Routines("P", name).Count > 0;
    internal bool HasFunction(string name) => Routines("F", name).Count > 0;

    T Routine<T>(string kind, string name) where T : TSqlFragment
    {
        var routine = Routines(kind, name);
        if (routine.Count == 0) return null;
        var script = Parse(routine[0].text, out var error);
        if (error != null) throw new SqlFailure(error.Number, error.Message);
        return script.Batches.SelectMany(b => b.Statements).OfType<T>().First();
    }

    internal SqlType FunctionType(string name) =>
        Routine<FunctionStatementBody>("F", name)?.ReturnType is ScalarFunctionReturnType r ? TypeText.FromDataType(r.DataType) : null;

    void RegisterFunction(string name) =>
        connection.CreateFunction<object>(Translator.Quote("udf_" + name.ToLowerInvariant()).Trim('"'), args => CallFunction(name, args), false);

    object CallFunction(string name, object[] args)
    {
        var f = Routine<FunctionStatementBody>("F", name);
        var frame = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < f.Parameters.Count; i++)
        {
            var type = TypeText.FromDataType(f.Parameters[i].DataType);
            frame[f.Parameters[i].VariableName.Value] = new Variable { Type = type, Value = Coerce(i < args.Length ? args[i] : null, type) };
        }
        frames.Push(frame);
        try
        {
            Hoist(f.StatementList);
            foreach (var statement in f.StatementList.Statements) Run(statement, []);
            return null;
        }
        catch (ReturnSignal r) { return Coerce(r.Value, ((ScalarFunctionReturnType)f.ReturnType).DataType is var dt ? TypeText.FromDataType(dt) : null); }
        finally { frames.Pop(); }
    }

    /// <summary>Runs a procedure that the schema created, with its arguments bound; gives its RETURN value.</summary>
    int RunProcedure(string name, List<Argument> args, List<BatchItem> items)
    {
        if (name.Contains('.')) name = name[(name.LastIndexOf('.') + 1)..];
        name = name.Trim('[', ']');
        var p = Routine<ProcedureStatementBody>("P", name) ?? throw new SqlFailure(2812, $"Could not find stored procedure '{name}'.");
        var frame = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
        var bound = new Dictionary<string, Argument>(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < p.Parameters.Count; i++)
        {
            var parameter = p.Parameters[i];
            string pname = parameter.VariableName.Value;
            var type = TypeText.FromDataType(parameter.DataType);
            var arg = args.FirstOrDefault(a => pname.Equals(a.Name, StringComparison.OrdinalIgnoreCase)) ?? (i < args.Count && args[i].Name == null ? args[i] : null);
            object value;
            if (arg != null) { value = arg.Value; bound[pname] = arg; }
            else if (parameter.Value != null) value = Eval(parameter.Value);
            else throw new SqlFailure(201, $"Procedure or function '{name}' expects parameter '{pname}', which was not supplied.");
            frame[pname] = new Variable { Type = type, Value = Coerce(value, type) };
        }
        // Surplus positional arguments are passed over here, while SQL Server fails with error
        // 8144, too many arguments.
        foreach (var a in args.Where(a => a.Name != null && !frame.ContainsKey(a.Name)))
            throw new SqlFailure(8145, $"{a.Name} is not a parameter for procedure {name}.");
        frames.Push(frame);
        if (p.StatementList != null) Hoist(p.StatementList);
        int result = 0;
        bool callerNoCount = noCount;
        try
        {
            foreach (var statement in p.StatementList?.Statements ?? []) Run(statement, items);
        }
        catch (ReturnSignal r) { result = r.Value == null ? 0 : Convert.ToInt32(r.Value); }
        finally { frames.Pop(); noCount = callerNoCount; }
        foreach (var parameter in p.Parameters.Where(x => x.Modifier == ParameterModifier.Output))
            if (bound.TryGetValue(parameter.VariableName.Value, out var a) && a.Output) a.Value = frame[parameter.VariableName.Value].Value;
        return result;
    }

    void ExecuteCall(ExecuteStatement s, List<BatchItem> items)
    {
        var spec = s.ExecuteSpecification;
        if (spec.ExecutableEntity is ExecutableStringList dynamic)
        {
            string sql = string.Concat(dynamic.Strings.Select(x => Convert.ToString(Eval(x))));
            var script = Parse(sql, out var error);
            if (error != null) throw new SqlFailure(error.Number, error.Message);
            // The statements run in the caller's frame and see its variables, and a #table they
            // create outlives them, while SQL Server gives EXEC of a string its own scope with no
            // outer variables and drops such temporary tables at its end.
            foreach (var statement in script.Batches.SelectMany(b => b.Statements)) Run(statement, items);
            return;
        }
        if (spec.ExecutableEntity is not ExecutableProcedureReference proc || proc.ProcedureReference.ProcedureReference == null)
            throw Unsupported(s, "this EXECUTE form");
        string name = proc.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
        var args = proc.Parameters.Select(p => new Argument
        {
            Name = p.Variable?.Name,
            Value = p.ParameterValue is ColumnReferenceExpression c ? c.MultiPartIdentifier.Identifiers[0].Value : p.ParameterValue is DefaultLiteral ? null : Eval(p.ParameterValue),
            Output = p.IsOutput,
            Target = p.IsOutput && p.ParameterValue is VariableReference v ? v.Name : null,
        }).ToList();
        // sp_executesql hands no OUTPUT value back here, and EXEC @r = sp_executesql leaves @r as
        // it was, while SQL Server sets both.
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) { ExecuteSql(args, items); return; }
        int result = RunProcedure(name, args, items);
        foreach (var a in args.Where(a => a.Target != null)) Assign(a.Target, a.Value);
        if (spec.Variable != null) Assign(spec.Variable.Name, (long)result);
    }

    /// <summary>EXEC sp_executesql N'stmt', N'@a int, ...', @a = ...: the statement runs with its own parameters.</summary>
    void ExecuteSql(List<Argument> args, List<BatchItem> items)
    {
        var script = Parse(Convert.ToString(args[0].Value), out var error);
        if (error != null) throw new SqlFailure(error.Number, error.Message);
        var frame = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
        if (args.Count > 1)
        {
            var declared = Parse("DECLARE " + Convert.ToString(args[1].Value), out _)?.Batches.SelectMany(b => b.Statements).OfType<DeclareVariableStatement>().SelectMany(d => d.Declarations) ?? [];
            int i = 2;
            foreach (var d in declared)
            {
                var arg = args.Skip(2).FirstOrDefault(a => d.VariableName.Value.Equals(a.Name, StringComparison.OrdinalIgnoreCase)) ?? (i < args.Count ? args[i] : null);
                var type = TypeText.FromDataType(d.DataType);
                frame[d.VariableName.Value] = new Variable { Type = type, Value = Coerce(arg?.Value, type) };
                i++;
            }
        }
        frames.Push(frame);
        try { foreach (var statement in script.Batches.SelectMany(b => b.Statements)) Run(statement, items); }
        finally { frames.Pop(); }
    }
}
