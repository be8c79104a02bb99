// Stand-in for SQL Server (no part of the program): the TDS packet layer. Reads a client's message (the packets
// of one request up to end-of-message) and sends a reply as packets of the negotiated size.
using System;
using System.IO;
using System.Net.Sockets;

namespace SqlServerStandIn;

/// <summary>The TDS packet types the stand-in reads and sends.</summary>
public static class TdsPacketType
{
    public const byte SqlBatch = 1;
    public const byte Rpc = 3;
    public const byte Reply = 4;
    public const byte Attention = 6;
    public const byte TransactionManager = 14;
    public const byte Login7 = 16;
    public const byte PreLogin = 18;
}

/// <summary>One client request: its packet type, the status of its first packet and its payload.</summary>
public sealed record TdsMessage(byte Type, byte Status, byte[] Payload)
{
    /// <summary>The client asks for sp_reset_connection before this request (status 0x08, or 0x10 keeping the transaction).</summary>
    public bool ResetConnection => (Status & 0x18) != 0;
}

public sealed class TdsPacketStream(NetworkStream stream)
{
    public int PacketSize { get; set; } = 4096;
    public ushort Spid { get; set; }

    /// <summary>Reads packets up to the end of a message; null when the client has closed the connection.</summary>
    public TdsMessage ReadMessage()
    {
        var payload = new MemoryStream();
        var header = new byte[8];
        byte type = 0, status = 0;
        bool first = true;
        while (true)
        {
            if (!ReadExactly(header, 8)) return null;
            int length = (header[2] << 8) | header[3];
            if (length < 8) throw new InvalidDataException("TDS packet shorter than its header");
            var body = new byte[length - 8];
            if (!ReadExactly(body, body.Length)) return null;
            if (first) { type = header[0]; status = header[1]; first = false; }
            payload.Write(body, 0, body.Length);
            if ((header[1] & 0x01) != 0) return new TdsMessage(type, status, payload.ToArray());
        }
    }

    bool ReadExactly(byte[] buffer, int count)
    {
        int read = 0;
        while (read < count)
        {
            int n = stream.Read(buffer, read, count - read);
            if (n == 0) return false;
            read += n;
        }
        return true;
    }

    /// <summary>Sends a whole reply, split into packets of PacketSize, the last one marked end-of-message.</summary>
    public void Send(byte type, byte[] data)
    {
        int chunk = PacketSize - 8;
        int offset = 0;
        byte packetId = 1;
        do
        {
            int length = Math.Min(chunk, data.Length - offset);
            bool last = offset + length >= data.Length;
            var packet = new byte[length + 8];
            packet[0] = type;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((length + 8) >> 8);
            packet[3] = (byte)(length + 8);
            packet[4] = (byte)(Spid >> 8);
            packet[5] = (byte)Spid;
            packet[6] = packetId++;
            Buffer.BlockCopy(data, offset, packet, 8, length);
            stream.Write(packet, 0, packet.Length);
            offset += length;
        } while (offset < data.Length);
        stream.Flush();
    }
}
