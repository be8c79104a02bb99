// Stand-in for SQL Server (no part of the program): the console start. Arguments:
//   --port <n> (default 1433), --address <ip> (default 127.0.0.1), --data <folder> (the SQLite files),
//   --login <user>:<password> (once per accepted login), --script <database>:<file> (a T-SQL file whose
//   batches, split at GO lines, run before the listener starts, e.g. the schema).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

static class Program
{
    static int Main(string[] args)
    {
        int port = 1433;
        var address = IPAddress.Loopback;
        string data = null;
        var logins = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        var scripts = new List<string>();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--port": port = int.Parse(args[i + 1]); break;
                case "--address": address = IPAddress.Parse(args[i + 1]); break;
                case "--data": data = args[i + 1]; break;
                case "--login":
                    int colon = args[i + 1].IndexOf(':');
                    logins[args[i + 1][..colon]] = args[i + 1][(colon + 1)..];
                    break;
                case "--script": scripts.Add(args[i + 1]); break;
                default:
                    Console.Error.WriteLine($"unknown argument {args[i]}");
                    return 2;
            }
        }
        if (data == null || logins.Count == 0)
        {
            Console.Error.WriteLine("usage: SqlServerStandIn --data <folder> --login <user>:<password> [--login ...] [--port 1433] [--address 127.0.0.1]");
            return 2;
        }
        Directory.CreateDirectory(data);
        var engine = new Engine(data);
        foreach (var script in scripts)
        {
            int colon = script.IndexOf(':');
            using var session = engine.OpenSession(script[..colon]);
            foreach (var batch in Regex.Split(File.ReadAllText(script[(colon + 1)..]), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (batch.Trim().Length == 0) continue;
                var error = session.Execute(batch, []).OfType<SqlError>().FirstOrDefault();
                if (error == null) continue;
                Console.Error.WriteLine($"{script}: error {error.Number}: {error.Message}\n{batch.Trim()}");
                return 1;
            }
        }
        new TdsServer(address, port, engine, logins).Run();
        return 0;
    }
}
