// Stands in for Microsoft SQL Server, which cannot be had on these machines: listens on
// 127.0.0.1 for TDS 7.4 (SQL logins only) and runs what it is sent on SQLite files, one per
// database, in the data folder.
//   SqlServerStandIn --port 14333 --data <folder> --user sa --password <pwd> [--trace]
//   SqlServerStandIn --run <file.sql> [--port ..] [--user ..] [--password ..] [--database master] [--var NAME=value ...]
//     sends a script (batches split at GO lines, $(NAME) replaced) to a running server.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        public static bool Trace;

        static int Main(string[] args)
        {
            int port = 14333; string data = "data", run = null, database = "master";
            var vars = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < args.Length; i++)
            {
                string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException("missing value after " + args[i]);
                switch (args[i])
                {
                    case "--port": port = int.Parse(Next()); break;
                    case "--data": data = Next(); break;
                    case "--user": Session.User = Next(); break;
                    case "--password": Session.Password = Next(); break;
                    case "--trace": Trace = true; break;
                    case "--run": run = Next(); break;
                    case "--database": database = Next(); break;
                    case "--var": { var kv = Next(); int eq = kv.IndexOf('='); vars[kv.Substring(0, eq)] = kv.Substring(eq + 1); break; }
                    default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
                }
            }
            if (run != null) return ScriptClient.Run(run, port, Session.User, Session.Password, database, vars);

            Catalog.Init(data);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + port + ", data in " + Catalog.Folder);
            while (true)
            {
                var c = listener.AcceptTcpClient();
                new Thread(() => new Session(c).Run()) { IsBackground = true }.Start();
            }
        }
    }
}
