// Stand-in for SQL Server (no part of the program): the translation of T-SQL queries and expressions (parsed by
// ScriptDom) into SQLite's SQL, each expression with the T-SQL type that SQL Server would give it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

/// <summary>A translated expression: SQLite text and T-SQL type (null where unknown, as for NULL).</summary>
readonly record struct X(string Sql, SqlType Type);

/// <summary>A row source in a FROM clause: a table, a derived table or a system view, under its alias.</summary>
sealed class Source
{
    public string Alias;
    public string TableName;
    public List<(string Name, SqlType Type)> Columns = [];
}

sealed class Scope(Scope parent)
{
    public Scope Parent = parent;
    public List<Source> Sources = [];
    /// <summary>The select list's columns, whose names ORDER BY may name.</summary>
    public List<ColumnInfo> OutputColumns;
}

/// <summary>The translated query: SQL and result columns.</summary>
sealed record Query(string Sql, List<ColumnInfo> Columns);

sealed class Translator(Session session)
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    /// <summary>The variables that the statement reads: bound to SQLite parameters of the same names.</summary>
    public readonly Dictionary<string, object> Bind = new(StringComparer.OrdinalIgnoreCase);

    public static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
    public static string Literal(string s) => s == null ? "NULL" : "'" + s.Replace("'", "''") + "'";
    /// <summary>
    /// An object id here is a hash of the lowercased name, between 1000 and 1,000,000,999, so a
    /// table that is dropped and created again keeps its id, unlike SQL Server, which hands out a
    /// new id on each creation.
    /// </summary>
    public static int ObjectId(string name) { uint h = 2166136261; foreach (char c in name.ToLowerInvariant()) h = (h ^ c) * 16777619; return (int)(h % 1_000_000_000) + 1000; }

    static NotSupportedException Unsupported(TSqlFragment f, string what = null) =>
        new($"The SQL Server stand-in does not support {what ?? f.GetType().Name} (line {f.StartLine}).");

    // ---------------- tables ----------------

    public static string ObjectName(SchemaObjectName n) => n.BaseIdentifier.Value;

    /// <summary>A table that a statement names: a real or temporary table, a table variable or a system view.</summary>
    public TableDef Table(SchemaObjectName n)
    {
        // Only sys and INFORMATION_SCHEMA count as schemas: dbo.T, other.T and db.dbo.T all find
        // the one table T, unlike SQL Server, which keeps tables of different schemas and
        // databases apart.
        string schema = n.SchemaIdentifier?.Value;
        if (schema != null && (schema.Equals("sys", StringComparison.OrdinalIgnoreCase) || schema.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)))
            return session.SystemView(schema, n.BaseIdentifier.Value);
        string name = n.BaseIdentifier.Value;
        return session.Catalog.Find(name) ?? throw new SqlFailure(208, $"Invalid object name '{name}'.");
    }

    public TableDef TableVariable(VariableReference v) =>
        session.FindTableVariable(v.Name) is string stored ? session.Catalog.Find(stored) : throw new SqlFailure(1087, $"Must declare the table variable \"{v.Name}\".");

    static Source SourceOf(TableDef t, string alias) => new()
    {
        Alias = alias ?? t.Name, TableName = t.Name, Columns = t.Columns.Select(c => (c.Name, c.Type)).ToList(),
    };

    string TableReference(TableReference r, Scope scope)
    {
        switch (r)
        {
            case NamedTableReference n:
            {
                var t = Table(n.SchemaObject);
                var s = SourceOf(t, n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value);
                scope.Sources.Add(s);
                return t.Sql + " AS " + Quote(s.Alias);
            }
            case VariableTableReference v:
            {
                var t = TableVariable(v.Variable);
                var s = SourceOf(t, v.Alias?.Value ?? v.Variable.Name);
                scope.Sources.Add(s);
                return t.Sql + " AS " + Quote(s.Alias);
            }
            case QueryDerivedTable d:
            {
                var q = QueryExpr(d.QueryExpression, scope.Parent, true);
                var s = new Source { Alias = d.Alias.Value };
                for (int i = 0; i < q.Columns.Count; i++)
                    s.Columns.Add((d.Columns.Count > i ? d.Columns[i].Value : q.Columns[i].Name, q.Columns[i].Type));
                scope.Sources.Add(s);
                string columns = d.Columns.Count > 0 ? "(" + string.Join(", ", d.Columns.Select(c => Quote(c.Value))) + ")" : "";
                return "(" + q.Sql + ") AS " + Quote(s.Alias) + columns;
            }
            case QualifiedJoin j:
            {
                string left = TableReference(j.FirstTableReference, scope), right = TableReference(j.SecondTableReference, scope);
                string kind = j.QualifiedJoinType switch
                {
                    QualifiedJoinType.Inner => "INNER JOIN", QualifiedJoinType.LeftOuter => "LEFT JOIN",
                    QualifiedJoinType.RightOuter => "RIGHT JOIN", _ => "FULL OUTER JOIN",
                };
                return left + " " + kind + " " + right + " ON " + Predicate(j.SearchCondition, scope);
            }
            case UnqualifiedJoin u when u.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin:
                return TableReference(u.FirstTableReference, scope) + " CROSS JOIN " + TableReference(u.SecondTableReference, scope);
            case JoinParenthesisTableReference p:
                return "(" + TableReference(p.Join, scope) + ")";
            default:
                throw Unsupported(r, r is UnqualifiedJoin uj ? uj.UnqualifiedJoinType.ToString().ToUpperInvariant().Replace("APPLY", " APPLY") : null);
        }
    }

    public string From(FromClause from, Scope scope) =>
        from == null ? "" : " FROM " + string.Join(", ", from.TableReferences.Select(t => TableReference(t, scope)));

    // ---------------- queries ----------------

    /// <summary>A query; inSubquery tells that ORDER BY without TOP is dropped as SQL Server ignores it there.</summary>
    public Query QueryExpr(QueryExpression q, Scope outer, bool inSubquery = false)
    {
        switch (q)
        {
            case QuerySpecification s:
                return Specification(s, outer);
            case QueryParenthesisExpression p:
            {
                var inner = QueryExpr(p.QueryExpression, outer, inSubquery);
                return Finish(inner, p, outer);
            }
            case BinaryQueryExpression b:
            {
                var l = QueryExpr(b.FirstQueryExpression, outer, true);
                var r = QueryExpr(b.SecondQueryExpression, outer, true);
                if (l.Columns.Count != r.Columns.Count)
                    throw new SqlFailure(205, "All queries combined using a UNION, INTERSECT or EXCEPT operator must have an equal number of expressions in their target lists.");
                string op = b.BinaryQueryExpressionType switch
                {
                    BinaryQueryExpressionType.Union => b.All ? "UNION ALL" : "UNION",
                    BinaryQueryExpressionType.Except => "EXCEPT", _ => "INTERSECT",
                };
                var cols = l.Columns.Select((c, i) => c with { Type = TypeText.Wider(c.Type, r.Columns[i].Type) ?? c.Type }).ToList();
                return Finish(new Query($"SELECT * FROM ({l.Sql}) {op} SELECT * FROM ({r.Sql})", cols), b, outer);
            }
            default:
                throw Unsupported(q);
        }
    }

    /// <summary>ORDER BY and OFFSET of a parenthesised or combined query, over its result columns.</summary>
    Query Finish(Query inner, QueryExpression q, Scope outer)
    {
        if (q.OrderByClause == null && q.OffsetClause == null) return inner;
        var scope = new Scope(outer);
        var src = new Source { Alias = "__q" };
        foreach (var c in inner.Columns) src.Columns.Add((c.Name, c.Type));
        scope.Sources.Add(src);
        scope.OutputColumns = inner.Columns;
        string sql = "SELECT * FROM (" + inner.Sql + ") AS \"__q\"" + OrderBy(q.OrderByClause, scope) + Limit(null, q.OffsetClause, scope);
        return new Query(sql, inner.Columns);
    }

    string OrderBy(OrderByClause o, Scope scope)
    {
        if (o == null) return "";
        var items = new List<string>();
        foreach (var e in o.OrderByElements)
        {
            string sql;
            if (e.Expression is IntegerLiteral) sql = e.Expression is IntegerLiteral i ? i.Value : "";
            else if (e.Expression is ColumnReferenceExpression c && c.MultiPartIdentifier?.Identifiers.Count == 1
                     && scope.OutputColumns?.Where(n => n.Name.Equals(c.MultiPartIdentifier.Identifiers[0].Value, StringComparison.OrdinalIgnoreCase)).ToList() is [var output])
                sql = Quote(output.Name) + (TypeText.IsString(output.Type) ? " COLLATE TSQL" : "");
            else
            {
                var x = Expr(e.Expression, scope);
                sql = TypeText.IsString(x.Type) ? x.Sql + " COLLATE TSQL" : x.Sql;
            }
            items.Add(sql + (e.SortOrder == SortOrder.Descending ? " DESC" : "") + (e.SortOrder == SortOrder.Descending ? " NULLS LAST" : " NULLS FIRST"));
        }
        return " ORDER BY " + string.Join(", ", items);
    }

    string Limit(TopRowFilter top, OffsetClause offset, Scope scope)
    {
        if (top != null)
        {
            if (top.Percent) throw Unsupported(top, "TOP ... PERCENT");
            // WITH TIES is never checked, so TOP 3 WITH TIES gives at most three rows, unlike SQL
            // Server, which also returns the rows that tie with the last one in ORDER BY.
            return " LIMIT " + Expr(top.Expression, scope).Sql;
        }
        if (offset != null)
            return " LIMIT " + (offset.FetchExpression != null ? Expr(offset.FetchExpression, scope).Sql : "-1") + " OFFSET " + Expr(offset.OffsetExpression, scope).Sql;
        return "";
    }

    Query Specification(QuerySpecification s, Scope outer)
    {
        var scope = new Scope(outer);
        string from = From(s.FromClause, scope);
        var columns = new List<ColumnInfo>();
        var items = new List<string>();
        foreach (var element in s.SelectElements)
        {
            switch (element)
            {
                case SelectStarExpression star:
                {
                    var sources = scope.Sources.AsEnumerable();
                    if (star.Qualifier != null)
                    {
                        string alias = star.Qualifier.Identifiers.Last().Value;
                        sources = scope.Sources.Where(x => x.Alias.Equals(alias, StringComparison.OrdinalIgnoreCase)).ToList();
                        if (!sources.Any()) throw new SqlFailure(4104, $"The multi-part identifier \"{alias}\" could not be bound.");
                    }
                    foreach (var src in sources)
                        foreach (var (name, type) in src.Columns)
                        {
                            items.Add(Quote(src.Alias) + "." + Quote(name) + " AS " + Quote(name));
                            columns.Add(new ColumnInfo(name, type));
                        }
                    break;
                }
                case SelectScalarExpression e:
                {
                    var x = Expr(e.Expression, scope);
                    string name = e.ColumnName?.Value ?? (e.Expression is ColumnReferenceExpression c && c.ColumnType == ColumnType.Regular ? c.MultiPartIdentifier.Identifiers.Last().Value : "");
                    items.Add(x.Sql + " AS " + Quote(name.Length == 0 ? "__c" + items.Count : name));
                    columns.Add(new ColumnInfo(name, x.Type));
                    break;
                }
                case SelectSetVariable v:
                {
                    // SELECT @v = expr: the value comes back as a column named by the variable; the session assigns it.
                    var x = Expr(v.Expression, scope);
                    if (v.AssignmentKind != AssignmentKind.Equals)
                        x = Arithmetic(new X("@" + session.BindName(v.Variable.Name, this), session.VariableType(v.Variable.Name)), x, v.AssignmentKind switch
                        {
                            AssignmentKind.AddEquals => BinaryExpressionType.Add, AssignmentKind.SubtractEquals => BinaryExpressionType.Subtract,
                            AssignmentKind.MultiplyEquals => BinaryExpressionType.Multiply, _ => BinaryExpressionType.Divide,
                        });
                    items.Add(x.Sql + " AS " + Quote(v.Variable.Name));
                    columns.Add(new ColumnInfo(v.Variable.Name, x.Type));
                    break;
                }
                default:
                    throw Unsupported(element);
            }
        }
        scope.OutputColumns = columns;
        var sql = new StringBuilder("SELECT ");
        if (s.UniqueRowFilter == UniqueRowFilter.Distinct) sql.Append("DISTINCT ");
        sql.Append(string.Join(", ", items)).Append(from);
        if (s.WhereClause != null) sql.Append(" WHERE ").Append(Where(s.WhereClause, scope));
        if (s.GroupByClause != null)
            sql.Append(" GROUP BY ").Append(string.Join(", ", s.GroupByClause.GroupingSpecifications.Select(g =>
                g is ExpressionGroupingSpecification eg ? Expr(eg.Expression, scope).Sql : throw Unsupported(g))));
        if (s.HavingClause != null) sql.Append(" HAVING ").Append(Predicate(s.HavingClause.SearchCondition, scope));
        sql.Append(OrderBy(s.OrderByClause, scope));
        sql.Append(Limit(s.TopRowFilter, s.OffsetClause, scope));
        return new Query(sql.ToString(), columns);
    }

    public string Where(WhereClause w, Scope scope) =>
        w.SearchCondition != null ? Predicate(w.SearchCondition, scope) : throw Unsupported(w, "WHERE CURRENT OF");

    // ---------------- predicates ----------------

    public string Predicate(BooleanExpression b, Scope scope)
    {
        switch (b)
        {
            case BooleanBinaryExpression bb:
                return Predicate(bb.FirstExpression, scope) + (bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + Predicate(bb.SecondExpression, scope);
            case BooleanParenthesisExpression p:
                return "(" + Predicate(p.Expression, scope) + ")";
            case BooleanNotExpression n:
                return "NOT (" + Predicate(n.Expression, scope) + ")";
            case BooleanIsNullExpression isnull:
                return Expr(isnull.Expression, scope).Sql + (isnull.IsNot ? " IS NOT NULL" : " IS NULL");
            case BooleanComparisonExpression c:
            {
                var (l, r) = Comparable(Expr(c.FirstExpression, scope), Expr(c.SecondExpression, scope));
                string op = c.ComparisonType switch
                {
                    BooleanComparisonType.Equals => "=", BooleanComparisonType.NotEqualToBrackets or BooleanComparisonType.NotEqualToExclamation => "<>",
                    BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<", BooleanComparisonType.GreaterThanOrEqualTo => ">=",
                    BooleanComparisonType.LessThanOrEqualTo => "<=", BooleanComparisonType.NotGreaterThan => "<=", BooleanComparisonType.NotLessThan => ">=",
                    _ => throw Unsupported(c, c.ComparisonType.ToString()),
                };
                return l + " " + op + " " + r;
            }
            case LikePredicate like:
            {
                string call = "tsql_like(" + Expr(like.FirstExpression, scope).Sql + ", " + Expr(like.SecondExpression, scope).Sql
                    + (like.EscapeExpression != null ? ", " + Expr(like.EscapeExpression, scope).Sql : "") + ")";
                return like.NotDefined ? "NOT " + call : call;
            }
            case InPredicate inp:
            {
                var x = Expr(inp.Expression, scope);
                string list;
                if (inp.Subquery != null)
                {
                    var q = QueryExpr(inp.Subquery.QueryExpression, scope, true);
                    list = q.Sql;
                    if (q.Columns.Count > 0) (x, _) = ComparableX(x, new X("", q.Columns[0].Type));
                }
                else
                {
                    var values = inp.Values.Select(v => Expr(v, scope)).ToList();
                    var first = x;
                    list = string.Join(", ", values.Select(v => ComparableX(first, v).Item2.Sql));
                    if (values.Count > 0) (x, _) = ComparableX(x, values[0]);
                }
                return x.Sql + (inp.NotDefined ? " NOT IN (" : " IN (") + list + ")";
            }
            case ExistsPredicate ex:
                return "EXISTS (" + QueryExpr(ex.Subquery.QueryExpression, scope, true).Sql + ")";
            case BooleanTernaryExpression t:
            {
                var x = Expr(t.FirstExpression, scope);
                var (l, lo) = Comparable(x, Expr(t.SecondExpression, scope));
                var (_, hi) = Comparable(x, Expr(t.ThirdExpression, scope));
                return l + (t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? " NOT BETWEEN " : " BETWEEN ") + lo + " AND " + hi;
            }
            default:
                throw Unsupported(b);
        }
    }

    (string, string) Comparable(X l, X r)
    {
        var (a, b) = ComparableX(l, r);
        return (a.Sql, b.Sql);
    }

    /// <summary>Operands brought to one kind: dates as dates, numbers as numbers, text compared as the default collation does.</summary>
    static (X, X) ComparableX(X l, X r)
    {
        if (TypeText.IsDate(l.Type) && !TypeText.IsDate(r.Type)) return (l, new X("tsql_dt(" + r.Sql + ")", l.Type));
        if (TypeText.IsDate(r.Type) && !TypeText.IsDate(l.Type)) return (new X("tsql_dt(" + l.Sql + ")", r.Type), r);
        if (TypeText.IsNumber(l.Type) && TypeText.IsString(r.Type)) return (l, new X("tsql_number(" + r.Sql + ")", l.Type));
        if (TypeText.IsNumber(r.Type) && TypeText.IsString(l.Type)) return (new X("tsql_number(" + l.Sql + ")", r.Type), r);
        if (TypeText.IsString(l.Type) || TypeText.IsString(r.Type)) return (new X("(" + l.Sql + ") COLLATE TSQL", l.Type), r);
        return (l, r);
    }

    // ---------------- expressions ----------------

    public X Expr(ScalarExpression e, Scope scope)
    {
        switch (e)
        {
            case IntegerLiteral i:
                // A whole number outside the int range is typed bigint here, unlike SQL Server,
                // which types it decimal with as many digits as it has, such as decimal(10,0) for
                // 3000000000.
                return new X(i.Value, long.Parse(i.Value, Inv) is >= int.MinValue and <= int.MaxValue ? TypeText.Int : TypeText.BigInt);
            case NumericLiteral n:
            {
                string v = n.Value;
                if (v.Contains('e') || v.Contains('E')) return new X(v, TypeText.Float);
                int dot = v.IndexOf('.');
                int scale = dot < 0 ? 0 : v.Length - dot - 1, precision = Math.Max(1, v.Replace(".", "").TrimStart('0').Length);
                return new X(v.StartsWith('.') ? "0" + v : v, TypeText.Decimal(Math.Max(precision, scale), scale));
            }
            case MoneyLiteral m:
                return new X(m.Value.TrimStart('$'), new SqlType(SqlKind.Money));
            case StringLiteral s:
                return new X(Literal(s.Value), new SqlType(s.IsNational ? SqlKind.NVarChar : SqlKind.VarChar, Math.Max(1, s.Value.Length)));
            case NullLiteral:
                return new X("NULL", null);
            case BinaryLiteral bin:
                // An odd number of hex digits gets a 0 at the end, so 0x123 becomes the bytes 12
                // 30, unlike SQL Server, which puts the 0 in front and gives 01 23.
                return new X("x'" + bin.Value[2..] + (bin.Value.Length % 2 == 1 ? "0" : "") + "'", new SqlType(SqlKind.VarBinary, Math.Max(1, (bin.Value.Length - 2) / 2)));
            case VariableReference v:
                return new X("@" + session.BindName(v.Name, this), session.VariableType(v.Name));
            case GlobalVariableExpression g:
                return Global(g);
            case ParenthesisExpression p:
            {
                var x = Expr(p.Expression, scope);
                return new X("(" + x.Sql + ")", x.Type);
            }
            case UnaryExpression u:
            {
                var x = Expr(u.Expression, scope);
                return u.UnaryExpressionType switch
                {
                    UnaryExpressionType.Negative => new X("-(" + x.Sql + ")", x.Type),
                    UnaryExpressionType.Positive => x,
                    _ => new X("~(" + x.Sql + ")", x.Type),
                };
            }
            case BinaryExpression b:
                return Arithmetic(Expr(b.FirstExpression, scope), Expr(b.SecondExpression, scope), b.BinaryExpressionType);
            case ColumnReferenceExpression c:
                return Column(c, scope);
            case ScalarSubquery sq:
            {
                var q = QueryExpr(sq.QueryExpression, scope, true);
                if (q.Columns.Count != 1) throw new SqlFailure(116, "Only one expression can be specified in the select list when the subquery is not introduced with EXISTS.");
                return new X("(" + q.Sql + ")", q.Columns[0].Type);
            }
            case CastCall cast:
                return Cast(Expr(cast.Parameter, scope), TypeText.FromDataType(cast.DataType), null, false);
            case TryCastCall tc:
                return Cast(Expr(tc.Parameter, scope), TypeText.FromDataType(tc.DataType), null, true);
            case ConvertCall cv:
                return Cast(Expr(cv.Parameter, scope), TypeText.FromDataType(cv.DataType), cv.Style == null ? null : Expr(cv.Style, scope).Sql, false);
            case TryConvertCall tcv:
                return Cast(Expr(tcv.Parameter, scope), TypeText.FromDataType(tcv.DataType), tcv.Style == null ? null : Expr(tcv.Style, scope).Sql, true);
            case IIfCall iif:
            {
                X a = Expr(iif.ThenExpression, scope), b = Expr(iif.ElseExpression, scope);
                return new X($"(CASE WHEN {Predicate(iif.Predicate, scope)} THEN {a.Sql} ELSE {b.Sql} END)", TypeText.Wider(a.Type, b.Type));
            }
            case CoalesceExpression co:
            {
                var xs = co.Expressions.Select(x => Expr(x, scope)).ToList();
                return new X("coalesce(" + string.Join(", ", xs.Select(x => x.Sql)) + ")", xs.Select(x => x.Type).Aggregate(TypeText.Wider));
            }
            case NullIfExpression ni:
            {
                var (a, b) = ComparableX(Expr(ni.FirstExpression, scope), Expr(ni.SecondExpression, scope));
                return new X($"nullif({a.Sql}, {b.Sql})", a.Type);
            }
            case SearchedCaseExpression sc:
            {
                var parts = new StringBuilder("(CASE");
                SqlType type = null;
                foreach (var w in sc.WhenClauses)
                {
                    var then = Expr(w.ThenExpression, scope);
                    type = TypeText.Wider(type, then.Type);
                    parts.Append(" WHEN ").Append(Predicate(w.WhenExpression, scope)).Append(" THEN ").Append(then.Sql);
                }
                if (sc.ElseExpression != null) { var x = Expr(sc.ElseExpression, scope); type = TypeText.Wider(type, x.Type); parts.Append(" ELSE ").Append(x.Sql); }
                return new X(parts.Append(" END)").ToString(), type);
            }
            case SimpleCaseExpression sc:
            {
                var input = Expr(sc.InputExpression, scope);
                var parts = new StringBuilder("(CASE");
                SqlType type = null;
                foreach (var w in sc.WhenClauses)
                {
                    var then = Expr(w.ThenExpression, scope);
                    type = TypeText.Wider(type, then.Type);
                    var (l, r) = Comparable(input, Expr(w.WhenExpression, scope));
                    parts.Append(" WHEN ").Append(l).Append(" = ").Append(r).Append(" THEN ").Append(then.Sql);
                }
                if (sc.ElseExpression != null) { var x = Expr(sc.ElseExpression, scope); type = TypeText.Wider(type, x.Type); parts.Append(" ELSE ").Append(x.Sql); }
                return new X(parts.Append(" END)").ToString(), type);
            }
            case LeftFunctionCall lf:
                return Function("left", lf.Parameters, scope, null, lf);
            case RightFunctionCall rf:
                return Function("right", rf.Parameters, scope, null, rf);
            case FunctionCall f:
                return FunctionCall(f, scope);
            case ParameterlessCall pc:
                return pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? new X("tsql_getdate()", TypeText.DateTime)
                    : new X(Literal(session.LoginName ?? "dbo"), new SqlType(SqlKind.NVarChar, 128));
            default:
                throw Unsupported(e);
        }
    }

    X Global(GlobalVariableExpression g) => g.Name.ToUpperInvariant() switch
    {
        "@@ROWCOUNT" => new X(session.RowCount.ToString(Inv), TypeText.Int),
        "@@IDENTITY" => new X(session.LastIdentity?.ToString(Inv) ?? "NULL", TypeText.Decimal(38, 0)),
        "@@SPID" => new X(session.SpId.ToString(Inv), new SqlType(SqlKind.SmallInt)),
        "@@TRANCOUNT" => new X(session.TranCount.ToString(Inv), TypeText.Int),
        "@@ERROR" => new X("0", TypeText.Int),
        "@@FETCH_STATUS" => new X("-1", TypeText.Int),
        "@@VERSION" => new X("'Microsoft SQL Server (stand-in on SQLite)'", new SqlType(SqlKind.NVarChar, 300)),
        "@@SERVERNAME" => new X("'127.0.0.1'", new SqlType(SqlKind.NVarChar, 128)),
        _ => throw Unsupported(g, g.Name),
    };

    X Column(ColumnReferenceExpression c, Scope scope)
    {
        if (c.ColumnType == ColumnType.Wildcard) return new X("*", null);
        if (c.ColumnType != ColumnType.Regular) throw Unsupported(c, c.ColumnType.ToString());
        var ids = c.MultiPartIdentifier.Identifiers;
        string column = ids[^1].Value;
        string qualifier = ids.Count > 1 ? ids[^2].Value : null;
        for (var s = scope; s != null; s = s.Parent)
        {
            var found = new List<(Source, string, SqlType)>();
            foreach (var src in s.Sources)
            {
                if (qualifier != null && !src.Alias.Equals(qualifier, StringComparison.OrdinalIgnoreCase)) continue;
                foreach (var col in src.Columns)
                    if (col.Name.Equals(column, StringComparison.OrdinalIgnoreCase)) { found.Add((src, col.Name, col.Type)); break; }
            }
            if (found.Count > 1 && qualifier == null) throw new SqlFailure(209, $"Ambiguous column name '{column}'.");
            if (found.Count > 0) return new X(Quote(found[0].Item1.Alias) + "." + Quote(found[0].Item2), found[0].Item3);
            if (qualifier != null && s.Sources.Any(src => src.Alias.Equals(qualifier, StringComparison.OrdinalIgnoreCase)))
                throw new SqlFailure(207, $"Invalid column name '{column}'.");
        }
        if (qualifier != null) throw new SqlFailure(4104, $"The multi-part identifier \"{string.Join(".", ids.Select(i => i.Value))}\" could not be bound.");
        throw new SqlFailure(207, $"Invalid column name '{column}'.");
    }

    /// <summary>+ - * / %: '+' joins text where an operand is text, dates move by days, numbers compute.</summary>
    X Arithmetic(X a, X b, BinaryExpressionType op)
    {
        bool textA = TypeText.IsString(a.Type), textB = TypeText.IsString(b.Type);
        if (op == BinaryExpressionType.Add && (textA || textB) && !TypeText.IsNumber(a.Type) && !TypeText.IsNumber(b.Type) && !TypeText.IsDate(a.Type) && !TypeText.IsDate(b.Type))
        {
            int len = a.Type == null || b.Type == null || a.Type.Length < 0 || b.Type.Length < 0 ? -1 : a.Type.Length + b.Type.Length;
            bool unicode = a.Type?.Kind is SqlKind.NVarChar or SqlKind.NChar || b.Type?.Kind is SqlKind.NVarChar or SqlKind.NChar;
            if (len > (unicode ? 4000 : 8000)) len = -1;
            return new X($"({a.Sql} || {b.Sql})", new SqlType(unicode ? SqlKind.NVarChar : SqlKind.VarChar, len));
        }
        if ((op is BinaryExpressionType.Add or BinaryExpressionType.Subtract) && (TypeText.IsDate(a.Type) || TypeText.IsDate(b.Type)))
        {
            if (TypeText.IsDate(a.Type) && TypeText.IsDate(b.Type))
                return new X($"tsql_dateadd('millisecond', (julianday({a.Sql}) {(op == BinaryExpressionType.Add ? "+" : "-")} julianday({b.Sql}) + {(op == BinaryExpressionType.Add ? "-" : "+")}julianday('1900-01-01')) * 86400000, '1900-01-01')", TypeText.DateTime);
            var (date, days) = TypeText.IsDate(a.Type) ? (a, b) : (b, a);
            string n = op == BinaryExpressionType.Subtract ? "-(" + days.Sql + ")" : days.Sql;
            return new X($"tsql_dateadd('millisecond', ({n}) * 86400000.0, {date.Sql})", TypeText.DateTime);
        }
        string l = textA ? "tsql_number(" + a.Sql + ")" : a.Sql, r = textB ? "tsql_number(" + b.Sql + ")" : b.Sql;
        SqlType ta = textA ? TypeText.Int : a.Type, tb = textB ? TypeText.Int : b.Type;
        SqlType type = TypeText.Wider(ta, tb);
        if (type?.Kind == SqlKind.Decimal && ta != null && tb != null)
        {
            var da = ta.Kind == SqlKind.Decimal ? ta : TypeText.IsInteger(ta) ? TypeText.Decimal(10, 0) : ta;
            var db = tb.Kind == SqlKind.Decimal ? tb : TypeText.IsInteger(tb) ? TypeText.Decimal(10, 0) : tb;
            if (da.Kind == SqlKind.Decimal && db.Kind == SqlKind.Decimal)
            {
                int p, s;
                switch (op)
                {
                    case BinaryExpressionType.Multiply: p = da.Precision + db.Precision + 1; s = da.Scale + db.Scale; break;
                    case BinaryExpressionType.Divide: s = Math.Max(6, da.Scale + db.Precision + 1); p = da.Precision - da.Scale + db.Scale + s; break;
                    // Modulo also lands here and gets the precision of an addition, unlike SQL
                    // Server, which gives a modulo min(p1 - s1, p2 - s2) + max(s1, s2) digits.
                    default: s = Math.Max(da.Scale, db.Scale); p = Math.Max(da.Precision - da.Scale, db.Precision - db.Scale) + s + 1; break;
                }
                if (p > 38) { s = Math.Max(Math.Min(s, 6), s - (p - 38)); p = 38; }
                type = TypeText.Decimal(p, s);
            }
        }
        if (op == BinaryExpressionType.BitwiseXor) return new X($"(({l} | {r}) - ({l} & {r}))", type);
        string sqlOp = op switch
        {
            BinaryExpressionType.Add => "+", BinaryExpressionType.Subtract => "-", BinaryExpressionType.Multiply => "*",
            BinaryExpressionType.Divide => "/", BinaryExpressionType.Modulo => "%", BinaryExpressionType.BitwiseAnd => "&",
            BinaryExpressionType.BitwiseOr => "|", _ => throw new NotSupportedException($"The SQL Server stand-in does not support the operator {op}."),
        };
        if (op == BinaryExpressionType.Divide && !TypeText.IsInteger(type) && type != null) l = "CAST(" + l + " AS REAL)";
        // Only division is guarded: in SQLite a modulo by zero gives NULL, unlike SQL Server,
        // which raises a divide-by-zero error.
        if (op == BinaryExpressionType.Divide) r = $"(CASE WHEN ({r}) = 0 THEN tsql_divide_by_zero() ELSE {r} END)";
        return new X($"({l} {sqlOp} {r})", type);
    }

    /// <summary>CAST / CONVERT / TRY_CAST to a T-SQL type.</summary>
    public static X Cast(X x, SqlType to, string style, bool tryOnly)
    {
        string number = tryOnly ? "tsql_try_number" : "tsql_number";
        switch (to.Kind)
        {
            case SqlKind.Int or SqlKind.SmallInt or SqlKind.TinyInt or SqlKind.BigInt:
                // The range of the target is not checked, so CAST(300 AS tinyint) gives 300,
                // unlike SQL Server, which raises an arithmetic overflow error.
                return new X(TypeText.IsNumber(x.Type) ? $"CAST({x.Sql} AS INTEGER)" : $"CAST({number}({x.Sql}) AS INTEGER)", to);
            case SqlKind.Bit:
                return new X($"(CASE WHEN {x.Sql} IS NULL THEN NULL WHEN {number}({x.Sql}) <> 0 THEN 1 ELSE 0 END)", to);
            case SqlKind.Decimal or SqlKind.Money:
                return new X($"tsql_round({number}({x.Sql}), {(to.Kind == SqlKind.Money ? 4 : to.Scale)})", to);
            case SqlKind.Float or SqlKind.Real:
                // SQLite's REAL is an eight-byte float, so a CAST to real keeps double precision
                // within the query, unlike SQL Server, whose real holds four bytes; the writer
                // only narrows the value when it sends a real column.
                return new X($"CAST({number}({x.Sql}) AS REAL)", to);
            case SqlKind.DateTime:
                return new X(style != null && TypeText.IsString(x.Type) ? $"tsql_convert_date({x.Sql}, {style})" : tryOnly ? $"(CASE WHEN isdate({x.Sql}) THEN tsql_dt({x.Sql}) END)" : $"tsql_dt({x.Sql})", to);
            case SqlKind.Date:
                return new X(style != null && TypeText.IsString(x.Type) ? $"tsql_date(tsql_convert_date({x.Sql}, {style}))" : $"tsql_date({x.Sql})", to);
            case SqlKind.VarBinary:
                // SQLite turns a number into a blob through its decimal text and a string through
                // its UTF-8 bytes, so CAST(5 AS varbinary) gives the byte 35, unlike SQL Server,
                // which gives 00 00 00 05.
                return new X($"CAST({x.Sql} AS BLOB)", to);
            default:
            {
                // to text: dates in the style's form, decimals with their scale, the length cut as SQL Server cuts it.
                string text;
                if (TypeText.IsDate(x.Type)) text = $"tsql_convert_text({x.Sql}, {style ?? "121"})";
                else if (x.Type?.Kind == SqlKind.Decimal) text = $"printf('%.{x.Type.Scale}f', {x.Sql})";
                else if (x.Type?.Kind == SqlKind.Money) text = $"printf('%.2f', {x.Sql})";
                else if (TypeText.IsString(x.Type)) text = x.Sql;
                else text = $"tsql_text({x.Sql})";
                int length = to.Length;
                if (length > 0) text = $"tsql_cut({text}, {length})";
                if (to.Kind is SqlKind.Char or SqlKind.NChar && length > 0) text = $"tsql_pad({text}, {length})";
                return new X(text, to);
            }
        }
    }

    X FunctionCall(FunctionCall f, Scope scope)
    {
        string name = f.FunctionName.Value.ToLowerInvariant();
        if (f.CallTarget != null)
        {
            // dbo.fn(...): a scalar function that the schema created.
            if (f.CallTarget is not MultiPartIdentifierCallTarget || !session.HasFunction(name)) throw new SqlFailure(4121, $"Cannot find either column \"dbo\" or the user-defined function or aggregate \"dbo.{f.FunctionName.Value}\", or the name is ambiguous.");
            var args = f.Parameters.Select(p => Expr(p, scope).Sql);
            return new X($"{Quote("udf_" + name)}({string.Join(", ", args)})", session.FunctionType(name));
        }
        if (f.OverClause != null) return Window(f, name, scope);
        return Function(name, f.Parameters, scope, f, f);
    }

    X Window(FunctionCall f, string name, Scope scope)
    {
        var over = new StringBuilder(" OVER (");
        if (f.OverClause.Partitions.Count > 0) over.Append("PARTITION BY ").Append(string.Join(", ", f.OverClause.Partitions.Select(p => Expr(p, scope).Sql)));
        if (f.OverClause.OrderByClause != null) over.Append(OrderBy(f.OverClause.OrderByClause, scope));
        over.Append(')');
        if (f.OverClause.WindowFrameClause != null) throw Unsupported(f.OverClause.WindowFrameClause, "a window frame");
        switch (name)
        {
            case "row_number" or "rank" or "dense_rank" or "ntile":
                return new X(name + "(" + string.Join(", ", f.Parameters.Select(p => Expr(p, scope).Sql)) + ")" + over, TypeText.BigInt);
            default:
                var x = Function(name, f.Parameters, scope, f, f);
                return new X(x.Sql + over, x.Type);
        }
    }

    static string DatePart(ScalarExpression e) => e switch
    {
        ColumnReferenceExpression c => c.MultiPartIdentifier.Identifiers[0].Value,
        StringLiteral s => s.Value,
        IdentifierLiteral i => i.Value,
        _ => throw new NotSupportedException($"The SQL Server stand-in needs a date part name, not {e.GetType().Name}."),
    };

    X Function(string name, IList<ScalarExpression> parameters, Scope scope, FunctionCall call, TSqlFragment at)
    {
        List<X> args = null;
        List<X> A() => args ??= parameters.Select(p => Expr(p, scope)).ToList();
        string Args() => string.Join(", ", A().Select(a => a.Sql));
        SqlType TextOf(X x, int fallback = 8000) => x.Type != null && TypeText.IsString(x.Type) ? new SqlType(x.Type.Kind is SqlKind.NChar or SqlKind.NVarChar or SqlKind.NText ? SqlKind.NVarChar : SqlKind.VarChar, x.Type.Length) : TypeText.VarChar(fallback);
        bool distinct = call?.UniqueRowFilter == UniqueRowFilter.Distinct;
        switch (name)
        {
            case "count" or "count_big":
            {
                string arg = parameters.Count == 1 && parameters[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard } ? "*" : (distinct ? "DISTINCT " : "") + Args();
                return new X($"count({arg})", name == "count" ? TypeText.Int : TypeText.BigInt);
            }
            case "sum" or "avg":
            {
                var x = A()[0];
                var type = x.Type?.Kind switch
                {
                    SqlKind.Decimal => TypeText.Decimal(38, name == "avg" ? Math.Max(6, (int)x.Type.Scale) : x.Type.Scale),
                    SqlKind.Int or SqlKind.SmallInt or SqlKind.TinyInt or SqlKind.Bit => TypeText.Int,
                    SqlKind.BigInt => TypeText.BigInt, SqlKind.Money => x.Type, _ => TypeText.Float,
                };
                string sql = $"{(name == "sum" ? "total" : "avg")}({(distinct ? "DISTINCT " : "")}{x.Sql})";
                // A sum outside the int range is not caught here, unlike SQL Server, which raises
                // an arithmetic overflow error when an int sum goes past 2,147,483,647.
                if (name == "sum") sql = $"(CASE WHEN count({x.Sql}) = 0 THEN NULL ELSE {sql} END)";
                if (TypeText.IsInteger(type)) sql = $"CAST({sql} AS INTEGER)";
                return new X(sql, type);
            }
            case "min" or "max":
            {
                var x = A()[0];
                return new X($"{name}({(distinct ? "DISTINCT " : "")}{(TypeText.IsString(x.Type) ? x.Sql + " COLLATE TSQL" : x.Sql)})", x.Type);
            }
            case "isnull":
            {
                var (a, b) = (A()[0], A()[1]);
                string second = TypeText.IsDate(a.Type) && !TypeText.IsDate(b.Type) ? $"tsql_dt({b.Sql})" : b.Sql;
                return new X($"ifnull({a.Sql}, {second})", a.Type ?? b.Type);
            }
            case "getdate" or "sysdatetime" or "getutcdate" or "current_timestamp":
                // SYSDATETIME, GETUTCDATE and CURRENT_TIMESTAMP make the same call as GETDATE and
                // give datetime, unlike SQL Server, where SYSDATETIME gives datetime2 and
                // GETUTCDATE gives the time in UTC.
                return new X("tsql_getdate()", TypeText.DateTime);
            case "len":
                return new X($"len({Args()})", TypeText.Int);
            case "datalength":
                return new X($"datalength({Args()})", TypeText.Int);
            case "charindex":
                return new X($"charindex({Args()})", TypeText.Int);
            case "substring":
                return new X($"tsql_substring({Args()})", TextOf(A()[0]));
            case "ltrim" or "rtrim" or "trim":
                return new X($"{name}({A()[0].Sql}, ' ')", TextOf(A()[0]));
            case "upper" or "lower" or "reverse":
                return new X($"{name}({Args()})", TextOf(A()[0]));
            case "replace":
                return new X($"replace({Args()})", TextOf(A()[0], 8000) with { Length = -1 });
            case "left" or "right":
                return new X($"{name}({Args()})", TextOf(A()[0]) with { Length = A()[1].Sql.All(char.IsDigit) ? int.Parse(A()[1].Sql, Inv) : TextOf(A()[0]).Length });
            case "space" or "replicate":
                return new X($"{name}({Args()})", TypeText.VarChar(8000));
            case "str":
                return new X($"tsql_str({Args()})", TypeText.VarChar(A().Count > 1 && A()[1].Sql.All(char.IsDigit) ? int.Parse(A()[1].Sql, Inv) : 10));
            case "concat":
                return new X($"tsql_concat({Args()})", TypeText.VarCharMax);
            case "char" or "nchar":
                // NCHAR is typed char(1) here, unlike the nchar(1) of SQL Server, and SQLite's
                // char() reads its argument as a Unicode code point, so CHAR(128) gives U+0080
                // rather than the euro sign that code page 1252 gives in SQL Server.
                return new X($"char({Args()})", new SqlType(SqlKind.Char, 1));
            case "ascii" or "unicode":
                // ASCII also gives the Unicode code point, so ASCII of the euro sign is 8364 here,
                // unlike SQL Server, which gives the code page byte 128.
                return new X($"unicode({Args()})", TypeText.Int);
            case "round":
                return new X($"tsql_round({Args()})", A()[0].Type);
            case "abs":
                return new X($"abs({Args()})", A()[0].Type);
            case "ceiling" or "floor":
                return new X($"{name}({Args()})", A()[0].Type);
            case "sign":
                return new X($"sign({Args()})", A()[0].Type);
            case "power" or "sqrt":
                // POWER is always typed float here, unlike SQL Server, where it takes the type of
                // its first argument, so POWER(2, 10) is an int.
                return new X($"{name}({Args()})", TypeText.Float);
            case "year" or "month" or "day":
                return new X($"tsql_datepart('{name}', {Args()})", TypeText.Int);
            case "datepart":
                return new X($"tsql_datepart({Literal(DatePart(parameters[0]))}, {Expr(parameters[1], scope).Sql})", TypeText.Int);
            case "datename":
                return new X($"tsql_datename({Literal(DatePart(parameters[0]))}, {Expr(parameters[1], scope).Sql})", new SqlType(SqlKind.NVarChar, 30));
            case "dateadd":
                return new X($"tsql_dateadd({Literal(DatePart(parameters[0]))}, {Expr(parameters[1], scope).Sql}, {Expr(parameters[2], scope).Sql})", TypeText.DateTime);
            case "datediff":
                return new X($"tsql_datediff({Literal(DatePart(parameters[0]))}, {Expr(parameters[1], scope).Sql}, {Expr(parameters[2], scope).Sql})", TypeText.Int);
            case "eomonth":
                return new X($"tsql_eomonth({Args()})", new SqlType(SqlKind.Date));
            case "datefromparts":
                return new X($"tsql_datefromparts({Args()})", new SqlType(SqlKind.Date));
            case "format":
                return new X($"tsql_format({Args()})", new SqlType(SqlKind.NVarChar, 4000));
            case "newid":
                return new X("newid()", new SqlType(SqlKind.UniqueIdentifier));
            case "isnumeric" or "isdate":
                return new X($"{name}({Args()})", TypeText.Int);
            case "choose":
            {
                var xs = A();
                var sb = new StringBuilder($"(CASE {xs[0].Sql}");
                for (int i = 1; i < xs.Count; i++) sb.Append($" WHEN {i} THEN {xs[i].Sql}");
                return new X(sb.Append(" END)").ToString(), xs.Skip(1).Select(x => x.Type).Aggregate(TypeText.Wider));
            }
            case "scope_identity" or "ident_current":
                // The table named to IDENT_CURRENT is ignored, so both functions give the last
                // identity of this session, unlike SQL Server, whose IDENT_CURRENT gives the last
                // identity of that table from any session.
                return new X(session.LastIdentity?.ToString(Inv) ?? "NULL", TypeText.Decimal(38, 0));
            case "object_id":
            {
                string obj = parameters[0] is StringLiteral s ? s.Value : throw Unsupported(at, "OBJECT_ID of an expression");
                // The schema and database parts are dropped and an object type argument such as
                // 'U' is never read, so OBJECT_ID('x.T', 'P') finds table T, unlike SQL Server,
                // which checks the schema and the type.
                string bare = obj.Contains("..") ? obj[(obj.IndexOf("..") + 2)..] : obj.Split('.').Last();
                bare = bare.Trim('[', ']');
                bool exists = session.Catalog.Find(bare) != null || session.HasProcedure(bare) || session.HasFunction(bare);
                return new X(exists ? ObjectId(bare).ToString(Inv) : "NULL", TypeText.Int);
            }
            case "db_id":
            {
                // Every existing database gives the id 1, unlike SQL Server, where 1 is master and
                // each other database has its own id.
                if (parameters.Count == 0) return new X("1", new SqlType(SqlKind.SmallInt));
                string db = parameters[0] is StringLiteral s ? s.Value : throw Unsupported(at, "DB_ID of an expression");
                return new X(session.Engine.DatabaseExists(db) && session.Engine.DatabaseNames().Contains(db, StringComparer.OrdinalIgnoreCase) ? "1" : "NULL", new SqlType(SqlKind.SmallInt));
            }
            case "db_name":
                // Any argument is ignored and the current database is named, unlike SQL Server,
                // where DB_NAME(id) names the database with that id.
                return new X(Literal(session.Database), new SqlType(SqlKind.NVarChar, 128));
            // USER_NAME and CURRENT_USER give the login name too, unlike SQL Server, where they
            // give the database user.
            case "suser_sname" or "suser_name" or "user_name" or "system_user" or "current_user":
                return new X(Literal(session.LoginName ?? "dbo"), new SqlType(SqlKind.NVarChar, 128));
            case "host_name":
                return new X(Literal(session.HostName ?? ""), new SqlType(SqlKind.NVarChar, 128));
            case "app_name":
                return new X(Literal(session.ProgramName ?? ""), new SqlType(SqlKind.NVarChar, 128));
            case "serverproperty":
                return (parameters[0] as StringLiteral)?.Value.ToLowerInvariant() switch
                {
                    "engineedition" => new X("2", TypeText.Int),
                    "edition" => new X("'Standard Edition (64-bit)'", new SqlType(SqlKind.NVarChar, 128)),
                    "productversion" => new X("'16.0.1000.6'", new SqlType(SqlKind.NVarChar, 128)),
                    "servername" or "machinename" => new X("'127.0.0.1'", new SqlType(SqlKind.NVarChar, 128)),
                    _ => new X("NULL", new SqlType(SqlKind.NVarChar, 128)),
                };
            default:
                throw Unsupported(at, "the function " + name.ToUpperInvariant());
        }
    }
}
