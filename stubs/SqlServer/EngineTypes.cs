// Stand-in for SQL Server (no part of the program): the T-SQL types of the stand-in, their text as stored in
// SQLite's declared column types, and the conversion of stored values to the values SQL Server would send.
using System;
using System.Globalization;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

/// <summary>
/// Maps declared T-SQL type text to SqlType values, picks the wider of two types, and converts
/// values for SQLite storage and for the client; unlike SQL Server, datetime2, datetimeoffset and
/// smalldatetime all become the datetime kind, time becomes varchar(16) and xml becomes ntext.
/// </summary>
static class TypeText
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public static readonly SqlType Int = new(SqlKind.Int);
    public static readonly SqlType BigInt = new(SqlKind.BigInt);
    public static readonly SqlType Bit = new(SqlKind.Bit);
    public static readonly SqlType Float = new(SqlKind.Float);
    public static readonly SqlType DateTime = new(SqlKind.DateTime);
    public static readonly SqlType VarCharMax = new(SqlKind.VarChar, -1);
    public static SqlType VarChar(int n) => new(SqlKind.VarChar, n);
    public static SqlType Decimal(int p, int s) => new(SqlKind.Decimal, 0, (byte)p, (byte)s);

    public static bool IsString(SqlType t) => t != null && t.Kind is SqlKind.Char or SqlKind.VarChar or SqlKind.NChar or SqlKind.NVarChar or SqlKind.Text or SqlKind.NText or SqlKind.UniqueIdentifier;
    public static bool IsDate(SqlType t) => t != null && t.Kind is SqlKind.DateTime or SqlKind.Date;
    public static bool IsNumber(SqlType t) => t != null && t.Kind is SqlKind.Int or SqlKind.SmallInt or SqlKind.TinyInt or SqlKind.BigInt or SqlKind.Bit or SqlKind.Decimal or SqlKind.Float or SqlKind.Real or SqlKind.Money;
    public static bool IsInteger(SqlType t) => t != null && t.Kind is SqlKind.Int or SqlKind.SmallInt or SqlKind.TinyInt or SqlKind.BigInt or SqlKind.Bit;

    /// <summary>The type of a declared column text such as "char(40)", "numeric(12,2)", "varchar(max)", "int identity".</summary>
    public static SqlType Parse(string text)
    {
        text = (text ?? "").Trim().ToLowerInvariant().Replace(" identity", "");
        string name = text, args = "";
        int open = text.IndexOf('(');
        if (open >= 0) { name = text[..open].Trim(); args = text[(open + 1)..].TrimEnd(')', ' '); }
        var parts = args.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        int Arg(int i, int fallback) => parts.Length > i ? (parts[i] == "max" ? -1 : int.Parse(parts[i], Inv)) : fallback;
        // An unknown type name throws NotSupportedException here, rather than a SqlFailure
        // carrying an error number as SQL Server reports it.
        return name switch
        {
            "int" or "integer" => Int,
            "smallint" => new(SqlKind.SmallInt),
            "tinyint" => new(SqlKind.TinyInt),
            "bigint" => BigInt,
            "bit" => Bit,
            "decimal" or "dec" or "numeric" => Decimal(Arg(0, 18), Arg(1, 0)),
            "float" or "double" => Float,
            "real" => new(SqlKind.Real),
            "money" or "smallmoney" => new(SqlKind.Money),
            "datetime" or "smalldatetime" or "datetime2" or "datetimeoffset" => DateTime,
            "date" => new(SqlKind.Date),
            "char" => new(SqlKind.Char, Arg(0, 1)),
            "nchar" => new(SqlKind.NChar, Arg(0, 1)),
            "varchar" => new(SqlKind.VarChar, Arg(0, 1)),
            "nvarchar" => new(SqlKind.NVarChar, Arg(0, 1)),
            "sysname" => new(SqlKind.NVarChar, 128),
            "text" => new(SqlKind.Text, -1),
            "ntext" or "xml" => new(SqlKind.NText, -1),
            "varbinary" or "binary" or "image" or "timestamp" or "rowversion" => new(SqlKind.VarBinary, parts.Length > 0 ? Arg(0, 1) : -1),
            "uniqueidentifier" => new(SqlKind.UniqueIdentifier),
            "time" => new(SqlKind.VarChar, 16),
            "" => null,
            _ => throw new NotSupportedException($"The data type '{name}' is not supported by the stand-in."),
        };
    }

    public static SqlType FromDataType(DataTypeReference dt)
    {
        string name = dt.Name.BaseIdentifier.Value;
        if (dt is SqlDataTypeReference sql && sql.Parameters.Count > 0)
            name += "(" + string.Join(",", sql.Parameters.Select(p => p is MaxLiteral ? "max" : p.Value)) + ")";
        return Parse(name);
    }

    /// <summary>The text stored as the SQLite column's declared type.</summary>
    public static string Format(SqlType t)
    {
        string Len() => t.Length < 0 ? "(max)" : $"({t.Length})";
        return t.Kind switch
        {
            SqlKind.Decimal => $"numeric({t.Precision},{t.Scale})",
            SqlKind.Char or SqlKind.VarChar or SqlKind.NChar or SqlKind.NVarChar => t.Kind.ToString().ToLowerInvariant() + Len(),
            SqlKind.VarBinary => "varbinary" + Len(),
            _ => t.Kind.ToString().ToLowerInvariant(),
        };
    }

    /// <summary>The type SQL Server's INFORMATION_SCHEMA calls DATA_TYPE.</summary>
    public static string BaseName(SqlType t) => t == null ? null : t.Kind == SqlKind.Decimal ? "numeric" : t.Kind.ToString().ToLowerInvariant();

    /// <summary>The wider of two operand types, as SQL Server's type precedence picks it.</summary>
    public static SqlType Wider(SqlType a, SqlType b)
    {
        if (a == null) return b;
        if (b == null) return a;
        int Rank(SqlType t) => t.Kind switch
        {
            SqlKind.DateTime => 20, SqlKind.Date => 19, SqlKind.Float => 18, SqlKind.Real => 17, SqlKind.Decimal => 16, SqlKind.Money => 15,
            SqlKind.BigInt => 14, SqlKind.Int => 13, SqlKind.SmallInt => 12, SqlKind.TinyInt => 11, SqlKind.Bit => 10,
            SqlKind.NText => 9, SqlKind.Text => 8, SqlKind.UniqueIdentifier => 7, SqlKind.NVarChar => 6, SqlKind.NChar => 5, SqlKind.VarChar => 4, SqlKind.Char => 3,
            _ => 1,
        };
        if (IsString(a) && IsString(b))
        {
            bool unicode = a.Kind is SqlKind.NVarChar or SqlKind.NChar || b.Kind is SqlKind.NVarChar or SqlKind.NChar;
            int len = a.Length < 0 || b.Length < 0 ? -1 : Math.Max(a.Length, b.Length);
            return new(unicode ? SqlKind.NVarChar : SqlKind.VarChar, len);
        }
        if (a.Kind == SqlKind.Decimal && b.Kind == SqlKind.Decimal)
        {
            int s = Math.Max(a.Scale, b.Scale), p = Math.Min(38, Math.Max(a.Precision - a.Scale, b.Precision - b.Scale) + s);
            return Decimal(p, s);
        }
        return Rank(a) >= Rank(b) ? a : b;
    }

    // ---- values ----

    public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
    /// <summary>
    /// Dates are read with this fixed list and then the invariant culture, regardless of SET
    /// DATEFORMAT or SET LANGUAGE, which decide how SQL Server reads ambiguous forms.
    /// </summary>
    static readonly string[] DateForms =
    [
        "yyyyMMdd", "yyyyMMdd HHmmss", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.fff", "yyyyMMdd HH:mm",
        "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff",
        "yyyy-MM-ddTHH:mm:ss.fffffff", "yyyy-MM-dd HH:mm:ss.fffffff", "dd.MM.yyyy", "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy HH:mm", "dd.MM.yy", "MM/dd/yyyy", "MM/dd/yyyy HH:mm:ss",
    ];

    public static bool TryParseDate(string s, out DateTime d)
    {
        s = s.Trim();
        return System.DateTime.TryParseExact(s, DateForms, Inv, DateTimeStyles.None, out d)
            || System.DateTime.TryParse(s, Inv, DateTimeStyles.None, out d);
    }

    /// <summary>A value as stored in a datetime column: the sortable text form; null where it is no date.</summary>
    public static string ToStoredDate(object v) => v switch
    {
        null or DBNull => null,
        DateTime d => d.ToString(DateFormat, Inv),
        string s when s.Trim().Length == 0 => new DateTime(1900, 1, 1).ToString(DateFormat, Inv),
        string s => TryParseDate(s, out var d) ? d.ToString(DateFormat, Inv) : throw new SqlFailure(241, "Conversion failed when converting date and/or time from character string."),
        long or double => new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v)).ToString(DateFormat, Inv),
        _ => throw new SqlFailure(241, "Conversion failed when converting date and/or time from character string."),
    };

    /// <summary>A .NET value (a parameter's) as SQLite holds it.</summary>
    public static object ToStored(object v, SqlType t = null) => v switch
    {
        null or DBNull => null,
        bool b => b ? 1L : 0L,
        decimal m => (double)m,
        DateTime d => d.ToString(DateFormat, Inv),
        DateTimeOffset o => o.DateTime.ToString(DateFormat, Inv),
        Guid g => g.ToString().ToUpperInvariant(),
        byte or short or int or sbyte or ushort or uint => Convert.ToInt64(v),
        float f => (double)f,
        TimeSpan ts => ts.ToString(),
        _ => v,
    };

    /// <summary>A value read from SQLite as SQL Server sends it for the column type.</summary>
    public static object ToClr(object v, SqlType t)
    {
        if (v == null || v is DBNull) return null;
        try
        {
            switch (t.Kind)
            {
                case SqlKind.Int: return Convert.ToInt32(ToNumber(v), Inv);
                case SqlKind.SmallInt: return Convert.ToInt16(ToNumber(v), Inv);
                case SqlKind.TinyInt: return Convert.ToByte(ToNumber(v), Inv);
                case SqlKind.BigInt: return Convert.ToInt64(ToNumber(v), Inv);
                // Strings other than "1", "true" or "True" give false, whereas SQL Server accepts
                // TRUE and FALSE in any case and raises a conversion error on other text.
                case SqlKind.Bit: return v is string bs ? bs.Trim() is "1" or "true" or "True" : Convert.ToDouble(v, Inv) != 0;
                // Decimal parameters are held as double in SQLite by ToStored, so a decimal read
                // back may lack digits a double cannot carry, where SQL Server keeps numerics
                // exact.
                case SqlKind.Decimal: return Math.Round(Convert.ToDecimal(ToNumber(v), Inv), t.Scale, MidpointRounding.AwayFromZero);
                case SqlKind.Money: return Math.Round(Convert.ToDecimal(ToNumber(v), Inv), 4, MidpointRounding.AwayFromZero);
                case SqlKind.Float: return Convert.ToDouble(ToNumber(v), Inv);
                case SqlKind.Real: return Convert.ToSingle(ToNumber(v), Inv);
                case SqlKind.DateTime:
                case SqlKind.Date:
                    // The stored text keeps whole milliseconds, so the value is not rounded to SQL
                    // Server's datetime steps of 1/300 second (.000, .003, .007).
                    var d = v is string s ? (TryParseDate(s, out var p) ? p : throw new FormatException(s)) : System.DateTime.Parse(ToStoredDate(v), Inv);
                    return t.Kind == SqlKind.Date ? d.Date : d;
                case SqlKind.VarBinary: return v is byte[] ? v : System.Text.Encoding.UTF8.GetBytes(Convert.ToString(v, Inv));
                case SqlKind.UniqueIdentifier: return Guid.Parse(Convert.ToString(v, Inv));
                default:
                    string text = v switch { double dd => dd.ToString("0.############", Inv), byte[] bytes => System.Text.Encoding.UTF8.GetString(bytes), _ => Convert.ToString(v, Inv) };
                    if (t.Kind is SqlKind.Char or SqlKind.NChar && t.Length > 0 && text.Length < t.Length) text = text.PadRight(t.Length);
                    return text;
            }
        }
        catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException)
        {
            throw new SqlFailure(245, $"Conversion failed when converting the value '{v}' to data type {BaseName(t)}.");
        }
    }

    static object ToNumber(object v) => v is string s ? (s.Trim().Length == 0 ? 0 : decimal.Parse(s.Trim(), NumberStyles.Float, Inv)) : v;

    /// <summary>The type of a value whose expression had no known type (NULL literals, untyped variables).</summary>
    public static SqlType OfValue(object v) => v switch
    {
        long l => l is >= int.MinValue and <= int.MaxValue ? Int : BigInt,
        double => Float,
        byte[] => new SqlType(SqlKind.VarBinary, -1),
        _ => new SqlType(SqlKind.NVarChar, 4000),
    };
}

/// <summary>A statement's failure with SQL Server's error number.</summary>
sealed class SqlFailure(int number, string message) : Exception(message)
{
    public int Number { get; } = number;
}
