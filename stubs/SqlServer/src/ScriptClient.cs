// Stands in for sqlcmd: sends a .sql script to the running stand-in over TDS (batches split at
// GO lines, sqlcmd-style $(NAME) variables replaced) and prints the errors it gets back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    static class ScriptClient
    {
        public static int Run(string file, int port, string user, string password, string database, Dictionary<string, string> vars)
        {
            var text = File.ReadAllText(file);
            text = Regex.Replace(text, @"\$\((\w+)\)", m => vars.TryGetValue(m.Groups[1].Value, out var v) ? v : throw new ArgumentException("no value for $(" + m.Groups[1].Value + ")"));
            // Only a bare GO line splits batches. sqlcmd also accepts a count, as in GO 3, to
            // repeat a batch, but here that line stays inside the text that is sent.
            var batches = Regex.Split(text, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            using var tcp = new TcpClient("127.0.0.1", port);
            var io = new Packets(tcp.GetStream());
            // PRELOGIN: version, no encryption
            var pre = new TokenWriter();
            pre.Bytes(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 15, 0, 0, 0, 0, 0, 2 });
            io.Send(Tds.PreLogin, pre.Ms.ToArray());
            io.Read(out _, out _);
            io.Send(Tds.Login7, Login7(user, password, database));
            io.Read(out _, out var loginReply);
            int failures = Errors(loginReply, "login");
            if (failures > 0) return 1;
            int n = 0;
            foreach (var b in batches)
            {
                n++;
                if (b.Trim().Length == 0) continue;
                var w = new TokenWriter();
                w.U32(22); w.U32(18); w.U16(2); w.U64(0); w.U32(1);
                w.Bytes(Encoding.Unicode.GetBytes(b));
                io.Send(Tds.SqlBatch, w.Ms.ToArray());
                io.Read(out _, out var reply);
                failures += Errors(reply, file + " batch " + n);
            }
            Console.WriteLine(file + ": " + (n - failures) + " batches run, " + failures + " failed");
            // Exits with 1 when any batch failed, whereas sqlcmd run without -b exits with 0 after
            // batch errors.
            return failures == 0 ? 0 : 1;
        }

        static byte[] Login7(string user, string password, string database)
        {
            var fields = new[] { "localhost", user, password, "seed", "127.0.0.1", "", "stand-in", "", database };
            var fixedPart = new TokenWriter(); var data = new TokenWriter();
            int off = 94;
            var offsets = new List<(int, int)>();
            for (int i = 0; i < fields.Length; i++)
            {
                var bytes = Encoding.Unicode.GetBytes(fields[i]);
                if (i == 2) for (int k = 0; k < bytes.Length; k++) { int x = bytes[k]; bytes[k] = (byte)((((x << 4) | (x >> 4)) & 0xFF) ^ 0xA5); }
                offsets.Add((off, fields[i].Length)); data.Bytes(bytes); off += bytes.Length;
            }
            var body = data.Ms.ToArray();
            fixedPart.U32(94 + body.Length); fixedPart.U32(0x74000004); fixedPart.U32(4096); fixedPart.U32(7); fixedPart.U32(Environment.ProcessId); fixedPart.U32(0);
            fixedPart.U8(0xE0); fixedPart.U8(0x03); fixedPart.U8(0); fixedPart.U8(0); fixedPart.U32(0); fixedPart.U32(0x0409);
            foreach (var (o, l) in offsets) { fixedPart.U16(o); fixedPart.U16(l); }
            fixedPart.Bytes(new byte[6]);
            fixedPart.U16(off); fixedPart.U16(0); fixedPart.U16(off); fixedPart.U16(0); fixedPart.U16(off); fixedPart.U16(0); fixedPart.U32(0);
            fixedPart.Bytes(body);
            return fixedPart.Ms.ToArray();
        }

        /// Prints the ERROR tokens of a reply; returns 1 when there was one.
        static int Errors(byte[] b, string where)
        {
            var r = new TdsReader(b); int errors = 0;
            // Reading stops at the first token not handled below, so an error that follows result
            // rows is not printed, while sqlcmd prints the messages from the whole reply.
            while (r.More)
            {
                int tok = r.U8();
                if (tok == 0xAA || tok == 0xAB || tok == 0xE3 || tok == 0xAD || tok == 0xAE)
                {
                    int len = r.U16(); int end = r.Pos + len;
                    if (tok == 0xAA)
                    {
                        long num = r.U32(); r.U8(); r.U8(); var msg = r.Unicode(r.U16());
                        Console.Error.WriteLine(where + ": Msg " + num + ": " + msg);
                        errors = 1;
                    }
                    r.Pos = end;
                }
                else if (tok == 0xFD || tok == 0xFE || tok == 0xFF) r.Pos += 12;
                else if (tok == 0x79) r.Pos += 4;
                else break; // result rows: nothing more to check
            }
            return errors;
        }
    }
}
