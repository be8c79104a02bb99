// Stand-in for SQL Server (no part of the program): the TDS listener. Each client connection runs on its own
// thread: PRELOGIN, LOGIN7 against the logins given on the command line, then SQL batches, RPCs
// (sp_executesql and procedure calls), transaction-manager requests and attention, each handed to its Session.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn;

public sealed class TdsServer(IPAddress address, int port, Engine engine, IReadOnlyDictionary<string, string> logins)
{
    static int nextSpid = 51;

    public void Run()
    {
        var listener = new TcpListener(address, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on {address}:{port}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            // Spids start at 52 and only grow, one per connection, so the number of a closed
            // connection is never given out again, unlike SQL Server, which reuses session ids.
            var connection = new TdsConnection(client, engine, logins, (ushort)Interlocked.Increment(ref nextSpid));
            new Thread(connection.Run) { IsBackground = true }.Start();
        }
    }
}

sealed class TdsConnection(TcpClient client, Engine engine, IReadOnlyDictionary<string, string> logins, ushort spid)
{
    const byte ProcIdExecuteSql = 10;
    const ushort CommandSelect = 0xC1;
    static readonly string ServerName = Environment.MachineName;

    readonly TdsPacketStream packets = new(client.GetStream()) { Spid = spid };
    Session session;
    string database;
    long transactionCounter;
    byte[] transactionDescriptor = [];

    public void Run()
    {
        try
        {
            using (client)
            {
                client.NoDelay = true;
                if (!Login()) return;
                while (true)
                {
                    var message = packets.ReadMessage();
                    if (message == null) return;
                    var reply = new TdsTokenWriter();
                    if (message.Type == TdsPacketType.Attention)
                    {
                        // Each request runs to completion before the next message is read, so an
                        // attention only gets a DONE with the attention flag and stops nothing,
                        // unlike SQL Server, which cancels the running batch.
                        reply.Done(TdsTokenWriter.TokenDone, TdsTokenWriter.DoneAttention, 0, null);
                        packets.Send(TdsPacketType.Reply, reply.ToArray());
                        continue;
                    }
                    if (message.ResetConnection) ResetSession(message, reply);
                    try
                    {
                        switch (message.Type)
                        {
                            case TdsPacketType.SqlBatch: SqlBatch(message.Payload, reply); break;
                            case TdsPacketType.Rpc: Rpc(message.Payload, reply); break;
                            case TdsPacketType.TransactionManager: TransactionManager(message.Payload, reply); break;
                            default: throw new NotSupportedException($"The TDS request type {message.Type} is not supported by this server.");
                        }
                    }
                    catch (Exception e) when (e is not IOException)
                    {
                        // a request it can't read or a value it can't send: the half-written reply gives way to the error
                        reply = new TdsTokenWriter();
                        if (message.ResetConnection) reply.EnvChange(18, [], []);
                        reply.Error(50000, 1, 16, e.Message, ServerName, "", 1);
                        reply.Done(TdsTokenWriter.TokenDone, TdsTokenWriter.DoneError, 0, null);
                    }
                    packets.Send(TdsPacketType.Reply, reply.ToArray());
                }
            }
        }
        catch (IOException)
        {
            // the client went away
        }
        catch (Exception e)
        {
            Console.Error.WriteLine($"spid {spid}: {e}");
        }
        finally
        {
            session?.Dispose();
        }
    }

    /// <summary>PRELOGIN (no encryption, no MARS), then LOGIN7: the login is checked and the session opened.</summary>
    bool Login()
    {
        var message = packets.ReadMessage();
        if (message == null) return false;
        if (message.Type == TdsPacketType.PreLogin)
        {
            // ENCRYPTION is always answered as not supported, so no TLS handshake follows, unlike
            // SQL Server, which can encrypt the login or the whole connection.
            packets.Send(TdsPacketType.Reply, PreLoginResponse());
            message = packets.ReadMessage();
            if (message == null) return false;
        }
        if (message.Type != TdsPacketType.Login7) return false;

        var login = message.Payload;
        string Field(int at)
        {
            int offset = BitConverter.ToUInt16(login, at), chars = BitConverter.ToUInt16(login, at + 2);
            return Encoding.Unicode.GetString(login, offset, chars * 2);
        }
        int requestedPacketSize = BitConverter.ToInt32(login, 8);
        string user = Field(40);
        string password = DecodePassword(login, BitConverter.ToUInt16(login, 44), BitConverter.ToUInt16(login, 46));
        database = Field(68);
        if (database == "") database = "master";

        var reply = new TdsTokenWriter();
        bool known = false;
        foreach (var entry in logins)
            if (string.Equals(entry.Key, user, StringComparison.OrdinalIgnoreCase) && entry.Value == password) known = true;
        if (known && !engine.DatabaseExists(database))
        {
            reply.Error(4060, 1, 11, $"Cannot open database \"{database}\" requested by the login. The login failed.", ServerName, "", 1);
            known = false;
        }
        if (!known)
        {
            reply.Error(18456, 1, 14, $"Login failed for user '{user}'.", ServerName, "", 1);
            reply.Done(TdsTokenWriter.TokenDone, TdsTokenWriter.DoneError, 0, null);
            packets.Send(TdsPacketType.Reply, reply.ToArray());
            return false;
        }

        session = engine.OpenSession(database);
        int packetSize = requestedPacketSize <= 0 ? 4096 : Math.Clamp(requestedPacketSize, 512, 32767);
        reply.EnvChange(1, database, "master");
        reply.EnvChange(7, TdsTokenWriter.Collation, []);
        reply.EnvChange(2, "us_english", "");
        reply.LoginAck("Microsoft SQL Server", 15, 0, 2000);
        reply.EnvChange(4, packetSize.ToString(), packets.PacketSize.ToString());
        reply.Done(TdsTokenWriter.TokenDone, 0, 0, null);
        packets.Send(TdsPacketType.Reply, reply.ToArray());
        packets.PacketSize = packetSize;
        return true;
    }

    /// <summary>The LOGIN7 password is sent with each byte's nibbles swapped and XOR 0xA5: undone here.</summary>
    static string DecodePassword(byte[] login, int offset, int chars)
    {
        var bytes = new byte[chars * 2];
        for (int i = 0; i < bytes.Length; i++)
        {
            int b = login[offset + i] ^ 0xA5;
            bytes[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
        }
        return Encoding.Unicode.GetString(bytes);
    }

    /// <summary>VERSION 15.0.2000, ENCRYPTION not supported, INSTOPT ok, MARS off.</summary>
    static byte[] PreLoginResponse()
    {
        byte[][] options = [[0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00], [0x02], [0x00], [0x00]];
        byte[] ids = [0, 1, 2, 4];
        var data = new MemoryStream();
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            data.Write([ids[i], (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length]);
            offset += options[i].Length;
        }
        data.WriteByte(0xFF);
        foreach (var option in options) data.Write(option);
        return data.ToArray();
    }

    /// <summary>sp_reset_connection: a fresh session (temporary tables and an open transaction go), unless the client keeps its transaction.</summary>
    void ResetSession(TdsMessage message, TdsTokenWriter reply)
    {
        bool keepTransaction = (message.Status & 0x10) != 0 && session.InTransaction;
        if (!keepTransaction)
        {
            session.Dispose();
            session = engine.OpenSession(database);
            transactionDescriptor = [];
        }
        reply.EnvChange(18, [], []);
    }

    void SqlBatch(byte[] payload, TdsTokenWriter reply)
    {
        var reader = new TdsReader(payload);
        reader.SkipAllHeaders();
        string sql = Encoding.Unicode.GetString(payload, reader.Position, payload.Length - reader.Position);
        WriteItems(Execute(() => session.Execute(sql, [])), reply, TdsTokenWriter.TokenDone);
        reply.EndWithDone(TdsTokenWriter.TokenDone);
    }

    /// <summary>One or more RPCs: sp_executesql (by name or proc id 10) with its statement and typed parameters, or a procedure of the database.</summary>
    void Rpc(byte[] payload, TdsTokenWriter reply)
    {
        var reader = new TdsReader(payload);
        reader.SkipAllHeaders();
        while (!reader.AtEnd)
        {
            int nameLength = reader.UShort();
            string name = null;
            int procId = 0;
            if (nameLength == 0xFFFF) procId = reader.UShort();
            else name = reader.Unicode(nameLength);
            // These flags are read and then ignored, so fWithRecomp and fNoMetaData change nothing
            // here, unlike SQL Server, which leaves the column metadata out of the reply when
            // fNoMetaData is set.
            reader.UShort(); // option flags
            var parameters = new List<SqlParam>();
            while (!reader.AtEnd)
            {
                byte next = reader.Byte();
                if (next is 0x80 or 0xFF or 0xFE) break; // the next RPC of the batch
                reader.Position--;
                string paramName = reader.BVarChar();
                byte status = reader.Byte();
                var (type, value) = reader.TypedValue();
                parameters.Add(new SqlParam { Name = paramName, Type = type, Value = value, IsOutput = (status & 0x01) != 0 });
            }

            List<BatchItem> items;
            IReadOnlyList<SqlParam> outputs;
            bool executeSql = procId == ProcIdExecuteSql || (name != null && IsExecuteSql(name));
            if (executeSql)
            {
                if (parameters.Count == 0 || parameters[0].Value is not string statement)
                    throw new ArgumentException("Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
                var arguments = parameters.GetRange(Math.Min(2, parameters.Count), Math.Max(0, parameters.Count - 2));
                items = Execute(() => session.Execute(statement, arguments));
                outputs = arguments;
            }
            else if (name != null)
            {
                items = Execute(() => session.ExecuteProcedure(name, parameters));
                outputs = parameters;
            }
            else
                throw new NotSupportedException($"The system procedure with id {procId} is not supported by this server.");

            bool failed = WriteItems(items, reply, TdsTokenWriter.TokenDoneInProc);
            if (!failed)
            {
                var result = items.Find(item => item is ProcedureReturn) as ProcedureReturn;
                reply.ReturnStatus(result?.ReturnValue ?? 0);
                foreach (var parameter in outputs)
                {
                    if (!parameter.IsOutput) continue;
                    var returned = result?.OutputParams is { } list ? list.FirstOrDefault(p => SameName(p.Name, parameter.Name)) : parameter;
                    if (returned == null) continue;
                    reply.ReturnValue(parameters.IndexOf(parameter), parameter.Name, returned.Type ?? parameter.Type, returned.Value);
                }
            }
            reply.Done(TdsTokenWriter.TokenDoneProc, (ushort)((failed ? TdsTokenWriter.DoneError : 0) | (reader.AtEnd ? 0 : TdsTokenWriter.DoneMore)), 0, null);
        }
    }

    static bool IsExecuteSql(string name)
    {
        var plain = name.Replace("[", "").Replace("]", "");
        return plain.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || plain.Equals("sys.sp_executesql", StringComparison.OrdinalIgnoreCase);
    }

    static bool SameName(string a, string b) => string.Equals(a?.TrimStart('@'), b?.TrimStart('@'), StringComparison.OrdinalIgnoreCase);

    /// <summary>TM_BEGIN_XACT, TM_COMMIT_XACT, TM_ROLLBACK_XACT (each answered with its ENVCHANGE), TM_GET_DTC_ADDRESS (answered empty).</summary>
    void TransactionManager(byte[] payload, TdsTokenWriter reply)
    {
        var reader = new TdsReader(payload);
        reader.SkipAllHeaders();
        int request = reader.UShort();
        switch (request)
        {
            case 0: // TM_GET_DTC_ADDRESS
                break;
            case 5: // TM_BEGIN_XACT
                session.BeginTransaction();
                BeganTransaction(reply);
                break;
            case 7: case 8: // TM_COMMIT_XACT, TM_ROLLBACK_XACT
            {
                string name = reader.BVarChar();
                if (name != "" && request == 8) throw new NotSupportedException("Rolling back to a savepoint is not supported by this server.");
                byte flags = reader.AtEnd ? (byte)0 : reader.Byte();
                if (request == 7) session.Commit(); else session.Rollback();
                EndedTransaction(reply, request == 7);
                if ((flags & 0x01) != 0)
                {
                    session.BeginTransaction();
                    BeganTransaction(reply);
                }
                break;
            }
            default:
                throw new NotSupportedException($"The transaction manager request {request} is not supported by this server.");
        }
        reply.Done(TdsTokenWriter.TokenDone, 0, 0, null);
    }

    void BeganTransaction(TdsTokenWriter reply)
    {
        transactionDescriptor = BitConverter.GetBytes(++transactionCounter);
        reply.EnvChange(8, transactionDescriptor, []);
    }

    void EndedTransaction(TdsTokenWriter reply, bool committed)
    {
        reply.EnvChange(committed ? (byte)9 : (byte)10, [], transactionDescriptor);
        transactionDescriptor = [];
    }

    /// <summary>Runs a batch on the session; an exception of the engine comes back as an error of the statement.</summary>
    static List<BatchItem> Execute(Func<List<BatchItem>> run)
    {
        try
        {
            return run();
        }
        catch (Exception e) when (e is not OutOfMemoryException)
        {
            // Every engine exception that reaches this point is reported as error 50000 of
            // severity 16, unlike SQL Server, whose errors carry their own number and severity.
            return [new SqlError(50000, 16, e.Message)];
        }
    }

    /// <summary>The items of a batch as tokens; true when it ended in an error.</summary>
    bool WriteItems(List<BatchItem> items, TdsTokenWriter reply, byte doneToken)
    {
        bool afterResultSet = false;
        foreach (var item in items)
        {
            switch (item)
            {
                case ResultSet result:
                    reply.ColMetadata(result.Columns);
                    foreach (var row in result.Rows) reply.Row(result.Columns, row);
                    afterResultSet = true;
                    break;
                case StatementDone done:
                    reply.Done(doneToken, TdsTokenWriter.DoneMore, afterResultSet ? CommandSelect : (ushort)0, done.Count);
                    afterResultSet = false;
                    break;
                case SqlError error:
                    reply.Error(error.Number, 1, error.Class, error.Message, ServerName, "", error.Line);
                    reply.Done(doneToken, TdsTokenWriter.DoneError | TdsTokenWriter.DoneMore, 0, null);
                    return true;
                case TransactionChange change:
                    if (change.Began) BeganTransaction(reply);
                    else EndedTransaction(reply, change.Committed);
                    break;
            }
        }
        return false;
    }
}
