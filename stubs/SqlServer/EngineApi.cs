// Stand-in for SQL Server (no part of the program): the types that the TDS side (Tds*.cs) and the
// T-SQL side (Engine*.cs) hand each other.
using System.Collections.Generic;

namespace SqlServerStandIn;

/// <summary>The SQL Server types the stand-in declares and sends.</summary>
public enum SqlKind { Int, SmallInt, TinyInt, BigInt, Bit, Decimal, Float, Real, Money, DateTime, Date, Char, VarChar, NChar, NVarChar, Text, NText, VarBinary, UniqueIdentifier }

/// <summary>A column's or parameter's type: Length is the declared length (-1 for max), Precision/Scale for decimal.</summary>
public sealed record SqlType(SqlKind Kind, int Length = 0, byte Precision = 0, byte Scale = 0);

public sealed record ColumnInfo(string Name, SqlType Type, bool Nullable = true);

/// <summary>A parameter of sp_executesql or of a procedure call. Value is a .NET value or null for NULL.</summary>
public sealed class SqlParam
{
    public string Name { get; set; }
    public SqlType Type { get; set; }
    public object Value { get; set; }
    public bool IsOutput { get; set; }
}

/// <summary>What one batch gives back, in order.</summary>
public abstract record BatchItem;
/// <summary>Rows: values are int, short, byte, long, bool, decimal, double, float, DateTime, string, byte[], Guid or null.</summary>
public sealed record ResultSet(IReadOnlyList<ColumnInfo> Columns, IReadOnlyList<object[]> Rows) : BatchItem;
/// <summary>The end of one statement; Count is null where SQL Server sends no row count.</summary>
public sealed record StatementDone(int? Count) : BatchItem;
/// <summary>A failed statement; the batch stops after it.</summary>
public sealed record SqlError(int Number, byte Class, string Message, int Line = 1) : BatchItem;
/// <summary>A transaction began (BEGIN TRAN) or ended (COMMIT/ROLLBACK).</summary>
public sealed record TransactionChange(bool Began, bool Committed) : BatchItem;
/// <summary>The output parameters and return value of a procedure call (RPC).</summary>
public sealed record ProcedureReturn(int ReturnValue, IReadOnlyList<SqlParam> OutputParams) : BatchItem;
