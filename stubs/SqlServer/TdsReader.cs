// Stand-in for SQL Server (no part of the program): reads the parts of a client's TDS message (LOGIN7 fields,
// ALL_HEADERS, RPC names and parameters with their TYPE_INFO and values).
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Reads little-endian TDS fields in order from a message buffer, advancing Position; TypedValue
/// decodes one RPC parameter and, like the engine's types, turns DATETIME2N into the datetime kind.
/// </summary>
public sealed class TdsReader(byte[] data, int position = 0)
{
    public int Position { get; set; } = position;
    public bool AtEnd => Position >= data.Length;

    public byte Byte() => data[Position++];
    public ushort UShort() { var v = BitConverter.ToUInt16(data, Position); Position += 2; return v; }
    public int Int() { var v = BitConverter.ToInt32(data, Position); Position += 4; return v; }
    public uint UInt() { var v = BitConverter.ToUInt32(data, Position); Position += 4; return v; }
    public long Long() { var v = BitConverter.ToInt64(data, Position); Position += 8; return v; }
    public ulong ULong() { var v = BitConverter.ToUInt64(data, Position); Position += 8; return v; }
    public byte[] Bytes(int count)
    {
        if (Position + count > data.Length) throw new InvalidDataException("TDS message ends early");
        var v = new byte[count];
        Buffer.BlockCopy(data, Position, v, 0, count);
        Position += count;
        return v;
    }
    public string Unicode(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
    /// <summary>B_VARCHAR: a length byte in characters, then UCS-2.</summary>
    public string BVarChar() => Unicode(Byte());
    /// <summary>US_VARCHAR: a two-byte length in characters, then UCS-2.</summary>
    public string UsVarChar() => Unicode(UShort());

    /// <summary>ALL_HEADERS: skipped (the stand-in holds one transaction per connection itself).</summary>
    public void SkipAllHeaders()
    {
        int total = BitConverter.ToInt32(data, Position);
        Position += total;
    }

    /// <summary>A parameter's TYPE_INFO and value, as SqlClient sends them in an RPC.</summary>
    public (SqlType Type, object Value) TypedValue()
    {
        byte tds = Byte();
        switch (tds)
        {
            case 0x30: return (new SqlType(SqlKind.TinyInt), Byte());
            case 0x34: return (new SqlType(SqlKind.SmallInt), (short)UShort());
            case 0x38: return (new SqlType(SqlKind.Int), Int());
            case 0x7F: return (new SqlType(SqlKind.BigInt), Long());
            case 0x32: return (new SqlType(SqlKind.Bit), Byte() != 0);
            case 0x3E: return (new SqlType(SqlKind.Float), BitConverter.Int64BitsToDouble(Long()));
            case 0x3B: return (new SqlType(SqlKind.Real), BitConverter.Int32BitsToSingle(Int()));
            case 0x3C: return (new SqlType(SqlKind.Money), Money8());
            case 0x3D: return (new SqlType(SqlKind.DateTime), DateTime8());
            case 0x26: // INTN
            {
                int max = Byte();
                var kind = max switch { 1 => SqlKind.TinyInt, 2 => SqlKind.SmallInt, 8 => SqlKind.BigInt, _ => SqlKind.Int };
                int len = Byte();
                object value = len switch { 0 => null, 1 => Byte(), 2 => (short)UShort(), 4 => Int(), _ => Long() };
                return (new SqlType(kind), value);
            }
            case 0x68: // BITN
            {
                Byte();
                int len = Byte();
                return (new SqlType(SqlKind.Bit), len == 0 ? null : Byte() != 0);
            }
            case 0x6A: case 0x6C: // DECIMALN, NUMERICN
            {
                Byte();
                byte precision = Byte(), scale = Byte();
                int len = Byte();
                return (new SqlType(SqlKind.Decimal, 0, precision, scale), len == 0 ? null : Decimal(len, scale));
            }
            case 0x6D: // FLTN
            {
                int max = Byte();
                int len = Byte();
                object value = len switch { 0 => null, 4 => BitConverter.Int32BitsToSingle(Int()), _ => BitConverter.Int64BitsToDouble(Long()) };
                return (new SqlType(max == 4 ? SqlKind.Real : SqlKind.Float), value);
            }
            case 0x6E: // MONEYN
            {
                Byte();
                int len = Byte();
                object value = len switch { 0 => null, 4 => Int() / 10000m, _ => Money8() };
                return (new SqlType(SqlKind.Money), value);
            }
            case 0x6F: // DATETIMN
            {
                Byte();
                int len = Byte();
                object value = len switch { 0 => null, 4 => new DateTime(1900, 1, 1).AddDays(UShort()).AddMinutes(UShort()), _ => DateTime8() };
                return (new SqlType(SqlKind.DateTime), value);
            }
            case 0x28: // DATEN
            {
                int len = Byte();
                return (new SqlType(SqlKind.Date), len == 0 ? null : Date3());
            }
            case 0x2A: // DATETIME2N
            {
                byte scale = Byte();
                int len = Byte();
                if (len == 0) return (new SqlType(SqlKind.DateTime), null);
                var time = Bytes(len - 3);
                ulong units = 0;
                for (int i = time.Length - 1; i >= 0; i--) units = (units << 8) | time[i];
                long ticks = (long)units * (long)Math.Pow(10, 7 - scale);
                return (new SqlType(SqlKind.DateTime), Date3().AddTicks(ticks));
            }
            case 0x24: // GUIDN
            {
                Byte();
                int len = Byte();
                return (new SqlType(SqlKind.UniqueIdentifier), len == 0 ? null : new Guid(Bytes(16)));
            }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: // BIGVARCHAR, BIGCHAR, NVARCHAR, NCHAR
            {
                int max = UShort();
                Bytes(5); // collation: the client sends the one the login announced
                bool unicode = tds == 0xE7 || tds == 0xEF;
                var kind = tds switch { 0xA7 => SqlKind.VarChar, 0xAF => SqlKind.Char, 0xE7 => SqlKind.NVarChar, _ => SqlKind.NChar };
                var bytes = max == 0xFFFF ? Plp() : ShortLenBytes();
                int length = max == 0xFFFF ? -1 : unicode ? max / 2 : max;
                return (new SqlType(kind, length), bytes == null ? null : Text(bytes, unicode));
            }
            case 0xA5: case 0xAD: // BIGVARBINARY, BIGBINARY
            {
                int max = UShort();
                var bytes = max == 0xFFFF ? Plp() : ShortLenBytes();
                return (new SqlType(SqlKind.VarBinary, max == 0xFFFF ? -1 : max), bytes);
            }
            case 0x23: case 0x63: case 0x22: // TEXT, NTEXT, IMAGE
            {
                Int();
                if (tds != 0x22) Bytes(5);
                int len = Int();
                var bytes = len == -1 ? null : Bytes(len);
                if (tds == 0x22) return (new SqlType(SqlKind.VarBinary, -1), bytes);
                return (new SqlType(tds == 0x23 ? SqlKind.Text : SqlKind.NText, -1), bytes == null ? null : Text(bytes, tds == 0x63));
            }
            // TIMEN, DATETIMEOFFSETN, XML, UDT and table-valued parameters arrive here and fail
            // the request, though SQL Server accepts them.
            default:
                throw new NotSupportedException($"The parameter type 0x{tds:X2} is not supported by this server.");
        }
    }

    static string Text(byte[] bytes, bool unicode) => unicode ? Encoding.Unicode.GetString(bytes) : TdsTokenWriter.Ansi.GetString(bytes);

    byte[] ShortLenBytes()
    {
        int len = UShort();
        return len == 0xFFFF ? null : Bytes(len);
    }

    /// <summary>A PLP value: total length (all ones for NULL), then chunks up to a zero-length one.</summary>
    byte[] Plp()
    {
        ulong total = ULong();
        if (total == ulong.MaxValue) return null;
        var bytes = new MemoryStream();
        while (true)
        {
            int chunk = Int();
            if (chunk == 0) return bytes.ToArray();
            bytes.Write(Bytes(chunk));
        }
    }

    decimal Money8()
    {
        long high = Int();
        long low = UInt();
        return ((high << 32) | low) / 10000m;
    }

    DateTime DateTime8()
    {
        int days = Int();
        uint ticks300 = UInt();
        return new DateTime(1900, 1, 1).AddDays(days).AddTicks((long)Math.Round(ticks300 * 10_000_000.0 / 300));
    }

    DateTime Date3()
    {
        int days = Byte() | (Byte() << 8) | (Byte() << 16);
        return DateTime.MinValue.AddDays(days);
    }

    decimal Decimal(int len, byte scale)
    {
        bool positive = Byte() == 1;
        var magnitude = new BigInteger(Bytes(len - 1), isUnsigned: true);
        // Magnitudes beyond the 96 bits of a .NET decimal throw OverflowException on this cast, so
        // values SQL Server holds with up to 38 digits can fail here.
        var value = (decimal)magnitude;
        var bits = decimal.GetBits(value);
        return new decimal(bits[0], bits[1], bits[2], !positive, scale);
    }
}
