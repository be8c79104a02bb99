// Stand-in for SQL Server (no part of the program): writes the TDS tokens of a reply (LOGINACK, ENVCHANGE,
// COLMETADATA, ROW, DONE, ERROR, RETURNSTATUS, RETURNVALUE) and each SQL type's TYPE_INFO and values.
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

public sealed class TdsTokenWriter
{
    /// <summary>The code page of the server collation (SQL_Latin1_General_CP1_CI_AS) for char/varchar/text.</summary>
    public static readonly Encoding Ansi;
    /// <summary>SQL_Latin1_General_CP1_CI_AS: LCID 0x0409, case-, kana- and width-insensitive, sort id 52.</summary>
    public static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];

    static TdsTokenWriter()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        Ansi = Encoding.GetEncoding(1252);
    }

    public const ushort DoneMore = 0x01, DoneError = 0x02, DoneInTransaction = 0x04, DoneCount = 0x10, DoneAttention = 0x20;
    public const byte TokenDone = 0xFD, TokenDoneProc = 0xFE, TokenDoneInProc = 0xFF;

    readonly MemoryStream buffer = new();
    public byte[] ToArray() => buffer.ToArray();
    public bool IsEmpty => buffer.Length == 0;

    void Byte(byte v) => buffer.WriteByte(v);
    void UShort(int v) { Byte((byte)v); Byte((byte)(v >> 8)); }
    void Int(int v) => buffer.Write(BitConverter.GetBytes(v));
    void Long(long v) => buffer.Write(BitConverter.GetBytes(v));
    void Bytes(byte[] v) => buffer.Write(v);
    void Unicode(string s) => Bytes(Encoding.Unicode.GetBytes(s));
    void BVarChar(string s) { Byte((byte)s.Length); Unicode(s); }
    void UsVarChar(string s) { UShort(s.Length); Unicode(s); }

    /// <summary>A token with a two-byte length: the body is written by the action, its length put in front.</summary>
    void WithLength(byte token, Action body)
    {
        Byte(token);
        long lengthAt = buffer.Position;
        UShort(0);
        body();
        long end = buffer.Position;
        buffer.Position = lengthAt;
        UShort((int)(end - lengthAt - 2));
        buffer.Position = end;
    }

    public void LoginAck(string program, byte major, byte minor, ushort build) => WithLength(0xAD, () =>
    {
        Byte(1); // SQL interface
        // TDS 7.4 is acknowledged whatever version the LOGIN7 asked for, unlike SQL Server, which
        // answers with the version it agrees on with the client.
        Bytes([0x74, 0x00, 0x00, 0x04]); // TDS 7.4
        BVarChar(program);
        Byte(major); Byte(minor); Byte((byte)(build >> 8)); Byte((byte)build);
    });

    /// <summary>ENVCHANGE with string values (database 1, language 2, packet size 4).</summary>
    public void EnvChange(byte type, string newValue, string oldValue) => WithLength(0xE3, () =>
    {
        Byte(type); BVarChar(newValue); BVarChar(oldValue);
    });

    /// <summary>ENVCHANGE with binary values (collation 7, begin 8, commit 9, rollback 10 transaction, reset ack 18).</summary>
    public void EnvChange(byte type, byte[] newValue, byte[] oldValue) => WithLength(0xE3, () =>
    {
        Byte(type);
        Byte((byte)newValue.Length); Bytes(newValue);
        Byte((byte)oldValue.Length); Bytes(oldValue);
    });

    long lastDoneStatusAt = -1;

    public void Done(byte token, ushort status, ushort command, long? count)
    {
        Byte(token);
        lastDoneStatusAt = buffer.Position;
        UShort(status | (count.HasValue ? DoneCount : 0));
        UShort(command);
        Long(count ?? 0);
    }

    /// <summary>Ends a reply with a DONE without the MORE flag: the last token's flag is cleared if it is a DONE, else one is added.</summary>
    public void EndWithDone(byte token)
    {
        if (lastDoneStatusAt >= 0 && lastDoneStatusAt + 12 == buffer.Length)
        {
            buffer.Position = lastDoneStatusAt;
            int status = buffer.ReadByte() & ~DoneMore;
            buffer.Position = lastDoneStatusAt;
            buffer.WriteByte((byte)status);
            buffer.Position = buffer.Length;
        }
        else Done(token, 0, 0, null);
    }

    public void Error(int number, byte state, byte @class, string message, string server, string procedure, int line) => WithLength(0xAA, () =>
    {
        Int(number); Byte(state); Byte(@class);
        UsVarChar(message); BVarChar(server); BVarChar(procedure); Int(line);
    });

    public void ReturnStatus(int value) { Byte(0x79); Int(value); }

    public void ReturnValue(int ordinal, string name, SqlType type, object value)
    {
        Byte(0xAC);
        UShort(ordinal);
        BVarChar(name.StartsWith('@') ? name : "@" + name);
        Byte(0x01); // output parameter
        Int(0); // user type
        UShort(0x0001); // nullable
        TypeInfo(type, false);
        Value(type, value);
    }

    public void ColMetadata(IReadOnlyList<ColumnInfo> columns)
    {
        Byte(0x81);
        UShort(columns.Count);
        foreach (var column in columns)
        {
            Int(0); // user type
            UShort((column.Nullable ? 0x0001 : 0) | 0x0008); // nullable, updatable unknown
            TypeInfo(column.Type, true);
            BVarChar(column.Name ?? "");
        }
    }

    public void Row(IReadOnlyList<ColumnInfo> columns, object[] values)
    {
        Byte(0xD1);
        for (int i = 0; i < columns.Count; i++) Value(columns[i].Type, values[i]);
    }

    static int DecimalLength(byte precision) => precision <= 9 ? 5 : precision <= 19 ? 9 : precision <= 28 ? 13 : 17;

    /// <summary>The TYPE_INFO of a SQL type; text and ntext carry their table name in column metadata only.</summary>
    void TypeInfo(SqlType type, bool inMetadata)
    {
        switch (type.Kind)
        {
            case SqlKind.TinyInt: Byte(0x26); Byte(1); break;
            case SqlKind.SmallInt: Byte(0x26); Byte(2); break;
            case SqlKind.Int: Byte(0x26); Byte(4); break;
            case SqlKind.BigInt: Byte(0x26); Byte(8); break;
            case SqlKind.Bit: Byte(0x68); Byte(1); break;
            case SqlKind.Decimal:
            {
                byte precision = type.Precision == 0 ? (byte)18 : type.Precision;
                Byte(0x6A); Byte((byte)DecimalLength(precision)); Byte(precision); Byte(type.Scale);
                break;
            }
            case SqlKind.Float: Byte(0x6D); Byte(8); break;
            case SqlKind.Real: Byte(0x6D); Byte(4); break;
            case SqlKind.Money: Byte(0x6E); Byte(8); break;
            case SqlKind.DateTime: Byte(0x6F); Byte(8); break;
            case SqlKind.Date: Byte(0x28); break;
            case SqlKind.UniqueIdentifier: Byte(0x24); Byte(16); break;
            case SqlKind.Char: case SqlKind.VarChar: case SqlKind.NChar: case SqlKind.NVarChar:
            {
                bool unicode = type.Kind is SqlKind.NChar or SqlKind.NVarChar;
                bool max = type.Length < 0 || type.Length > (unicode ? 4000 : 8000);
                Byte(type.Kind switch { SqlKind.Char => 0xAF, SqlKind.VarChar => 0xA7, SqlKind.NChar => 0xEF, _ => 0xE7 });
                int length = Math.Max(type.Length, 1);
                UShort(max ? 0xFFFF : unicode ? length * 2 : length);
                // Every char, varchar, nchar and nvarchar column or value is tagged with this one
                // collation, and char data is always encoded in code page 1252, unlike SQL Server,
                // where a database or column can have another collation and code page.
                Bytes(Collation);
                break;
            }
            case SqlKind.VarBinary:
                Byte(0xA5);
                UShort(type.Length < 0 || type.Length > 8000 ? 0xFFFF : Math.Max(type.Length, 1));
                break;
            case SqlKind.Text: case SqlKind.NText:
                Byte(type.Kind == SqlKind.Text ? (byte)0x23 : (byte)0x63);
                Int(type.Kind == SqlKind.Text ? int.MaxValue : int.MaxValue / 2);
                Bytes(Collation);
                // Every text and ntext column names the one-part table t, unlike SQL Server, which
                // sends the name of the table the column comes from.
                if (inMetadata) { Byte(1); UsVarChar("t"); }
                break;
            default:
                throw new NotSupportedException($"The type {type.Kind} is not supported by this server.");
        }
    }

    void Value(SqlType type, object value)
    {
        switch (type.Kind)
        {
            case SqlKind.TinyInt: case SqlKind.SmallInt: case SqlKind.Int: case SqlKind.BigInt:
            {
                if (value == null) { Byte(0); break; }
                long v = Convert.ToInt64(value);
                switch (type.Kind)
                {
                    case SqlKind.TinyInt: Byte(1); Byte((byte)v); break;
                    case SqlKind.SmallInt: Byte(2); UShort((int)v); break;
                    case SqlKind.Int: Byte(4); Int((int)v); break;
                    default: Byte(8); Long(v); break;
                }
                break;
            }
            case SqlKind.Bit:
                if (value == null) Byte(0); else { Byte(1); Byte(Convert.ToBoolean(value) ? (byte)1 : (byte)0); }
                break;
            case SqlKind.Decimal:
            {
                if (value == null) { Byte(0); break; }
                byte precision = type.Precision == 0 ? (byte)18 : type.Precision;
                int length = DecimalLength(precision);
                var d = Math.Round(Convert.ToDecimal(value), type.Scale, MidpointRounding.AwayFromZero);
                var bits = decimal.GetBits(d);
                int scale = (bits[3] >> 16) & 0xFF;
                var raw = new byte[12];
                Buffer.BlockCopy(bits, 0, raw, 0, 12);
                var magnitude = new BigInteger(raw, isUnsigned: true) * BigInteger.Pow(10, type.Scale - scale);
                var digits = magnitude.ToByteArray(isUnsigned: true);
                Byte((byte)length);
                Byte(d < 0 ? (byte)0 : (byte)1);
                var padded = new byte[length - 1];
                Buffer.BlockCopy(digits, 0, padded, 0, Math.Min(digits.Length, padded.Length));
                Bytes(padded);
                break;
            }
            case SqlKind.Float:
                if (value == null) Byte(0); else { Byte(8); Long(BitConverter.DoubleToInt64Bits(Convert.ToDouble(value))); }
                break;
            case SqlKind.Real:
                if (value == null) Byte(0); else { Byte(4); Int(BitConverter.SingleToInt32Bits(Convert.ToSingle(value))); }
                break;
            case SqlKind.Money:
            {
                if (value == null) { Byte(0); break; }
                long v = (long)Math.Round(Convert.ToDecimal(value) * 10000m, MidpointRounding.AwayFromZero);
                Byte(8); Int((int)(v >> 32)); Int((int)v);
                break;
            }
            case SqlKind.DateTime:
            {
                if (value == null) { Byte(0); break; }
                var v = Convert.ToDateTime(value);
                var since = v - new DateTime(1900, 1, 1);
                int days = (int)Math.Floor(since.TotalDays);
                long timeTicks = (v - new DateTime(1900, 1, 1).AddDays(days)).Ticks;
                long ticks300 = (long)Math.Round(timeTicks * 300.0 / TimeSpan.TicksPerSecond);
                if (ticks300 >= 300L * 86400) { days++; ticks300 = 0; }
                Byte(8); Int(days); Int((int)ticks300);
                break;
            }
            case SqlKind.Date:
            {
                if (value == null) { Byte(0); break; }
                int days = (int)(Convert.ToDateTime(value).Date - DateTime.MinValue).TotalDays;
                Byte(3); Byte((byte)days); Byte((byte)(days >> 8)); Byte((byte)(days >> 16));
                break;
            }
            case SqlKind.UniqueIdentifier:
                if (value == null) Byte(0);
                else { Byte(16); Bytes(value is Guid g ? g.ToByteArray() : Guid.Parse(Convert.ToString(value)).ToByteArray()); }
                break;
            case SqlKind.Char: case SqlKind.VarChar: case SqlKind.NChar: case SqlKind.NVarChar:
            {
                bool unicode = type.Kind is SqlKind.NChar or SqlKind.NVarChar;
                bool max = type.Length < 0 || type.Length > (unicode ? 4000 : 8000);
                var bytes = value == null ? null : (unicode ? Encoding.Unicode : Ansi).GetBytes(Convert.ToString(value));
                if (max) Plp(bytes);
                else if (bytes == null) UShort(0xFFFF);
                else { UShort(bytes.Length); Bytes(bytes); }
                break;
            }
            case SqlKind.VarBinary:
            {
                var bytes = (byte[])value;
                if (type.Length < 0 || type.Length > 8000) Plp(bytes);
                else if (bytes == null) UShort(0xFFFF);
                else { UShort(bytes.Length); Bytes(bytes); }
                break;
            }
            case SqlKind.Text: case SqlKind.NText:
            {
                if (value == null) { Byte(0); break; }
                var bytes = (type.Kind == SqlKind.NText ? Encoding.Unicode : Ansi).GetBytes(Convert.ToString(value));
                Byte(16); Bytes(new byte[16]); // text pointer
                Bytes(new byte[8]); // timestamp
                Int(bytes.Length); Bytes(bytes);
                break;
            }
            default:
                throw new NotSupportedException($"The type {type.Kind} is not supported by this server.");
        }
    }

    /// <summary>A PLP value: its total length, one chunk, the terminator; all ones for NULL.</summary>
    void Plp(byte[] bytes)
    {
        if (bytes == null) { Long(-1); return; }
        Long(bytes.Length);
        if (bytes.Length > 0) { Int(bytes.Length); Bytes(bytes); }
        Int(0);
    }
}
