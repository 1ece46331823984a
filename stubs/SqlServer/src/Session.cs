// Stands in for one SQL Server connection: login, the current database, and the run of each
// batch or sp_executesql call (IF ... BEGIN ... END ELSE ..., one statement after another) on
// a SQLite connection whose main file is the current database, others attached on demand.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    partial class Session : INameResolver
    {
        public static string User = "sa", Password = "Sku-Local1", ServerName = "127.0.0.1";
        static int spidSeq = 50;

        readonly TcpClient client;
        Packets io;
        TokenWriter w;
        bool rpc;
        string loginDb, currentDb, userName;
        SqliteConnection conn;
        readonly List<string> attached = new List<string>();
        readonly HashSet<string> usedNow = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, object> prms = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        bool inTran;
        readonly int spid = System.Threading.Interlocked.Increment(ref spidSeq);

        class ReturnSignal : Exception { }

        public Session(TcpClient c) { client = c; }

        public void Run()
        {
            try
            {
                client.NoDelay = true;
                io = new Packets(client.GetStream());
                if (!Login()) return;
                while (io.Read(out byte type, out byte[] data))
                {
                    if (io.Reset) ResetSession();
                    switch (type)
                    {
                        case Tds.SqlBatch:
                            {
                                var r = new TdsReader(data); r.SkipAllHeaders();
                                prms = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                                Batch(Encoding.Unicode.GetString(data, r.Pos, data.Length - r.Pos), false);
                                break;
                            }
                        case Tds.Rpc: Rpc(data); break;
                        case Tds.Attention:
                            { var t = new TokenWriter(); t.Done(0xFD, Tds.DoneAttn, 0, 0); io.Send(Tds.Reply, t.Ms.ToArray()); break; }
                        case Tds.TransMgr: TransMgr(data); break;
                        default: return;
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("session " + spid + ": " + e); }
            finally
            {
                try { conn?.Dispose(); } catch { }
                client.Close();
            }
        }

        // ---- login ----
        bool Login()
        {
            if (!io.Read(out byte type, out byte[] data)) return false;
            if (type == Tds.PreLogin)
            {
                // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
                var opts = new List<(int Id, byte[] Val)>
                {
                    (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 })
                };
                var t = new TokenWriter(); int off = opts.Count * 5 + 1;
                foreach (var (id, val) in opts) { t.U8(id); t.U8(off >> 8); t.U8(off); t.U8(val.Length >> 8); t.U8(val.Length); off += val.Length; }
                t.U8(0xFF);
                foreach (var (_, val) in opts) t.Bytes(val);
                io.Send(Tds.Reply, t.Ms.ToArray());
                if (!io.Read(out type, out data)) return false;
            }
            if (type != Tds.Login7) return false;

            string Field(int at)
            {
                int o = BitConverter.ToUInt16(data, at), n = BitConverter.ToUInt16(data, at + 2);
                return n == 0 ? "" : Encoding.Unicode.GetString(data, o, n * 2);
            }
            int size = BitConverter.ToInt32(data, 8);
            bool integrated = (data[25] & 0x80) != 0;
            userName = Field(40);
            int po = BitConverter.ToUInt16(data, 44), pn = BitConverter.ToUInt16(data, 46);
            var pb = new byte[pn * 2];
            for (int i = 0; i < pb.Length; i++) { int b = data[po + i] ^ 0xA5; pb[i] = (byte)(((b << 4) | (b >> 4)) & 0xFF); }
            string password = Encoding.Unicode.GetString(pb);
            string db = Field(68);

            var t2 = new TokenWriter();
            void Fail(int number, string msg, byte cls)
            {
                t2.Message(true, number, cls, msg, ServerName);
                t2.Done(0xFD, Tds.DoneError, 0, 0);
                io.Send(Tds.Reply, t2.Ms.ToArray());
            }
            // Integrated (Windows) authentication is always refused here, while SQL Server can
            // accept it for a trusted login.
            if (integrated) { Fail(18452, "Login failed. The login is from an untrusted domain and cannot be used with Integrated authentication.", 14); return false; }
            // Only the one configured login is known: the user name matches without regard to case
            // and the password must match exactly, while SQL Server checks against its own set of
            // logins.
            if (!string.Equals(userName, User, StringComparison.OrdinalIgnoreCase) || password != Password)
            { Fail(18456, "Login failed for user '" + userName + "'.", 14); return false; }
            var real = Catalog.Find(string.IsNullOrEmpty(db) ? "master" : db);
            if (real == null)
            {
                t2.Message(true, 4060, 11, "Cannot open database \"" + db + "\" requested by the login. The login failed.", ServerName);
                Fail(18456, "Login failed for user '" + userName + "'.", 14);
                return false;
            }
            loginDb = real;
            Open(real);
            if (size >= 512 && size <= 32767) io.PacketSize = size;
            t2.EnvChange(1, real, "master");
            t2.Message(false, 5701, 0, "Changed database context to '" + real + "'.", ServerName);
            t2.EnvCollation();
            t2.EnvChange(2, "us_english", "");
            t2.Message(false, 5703, 0, "Changed language setting to us_english.", ServerName);
            t2.LoginAck();
            t2.EnvChange(4, io.PacketSize.ToString(), "4096");
            t2.Done(0xFD, 0, 0, 0);
            io.Send(Tds.Reply, t2.Ms.ToArray());
            return true;
        }

        void Open(string db)
        {
            conn?.Dispose();
            attached.Clear();
            conn = new SqliteConnection("Data Source=" + Catalog.FileOf(db) + ";Pooling=False");
            conn.Open();
            raw.sqlite3_busy_timeout(conn.Handle, 15000);
            Functions.Register(conn, () => currentDb);
            currentDb = db;
            Exec("PRAGMA journal_mode=WAL");
        }

        /// <summary>
        /// Only an open transaction and the current database are reset here; a SQL Server
        /// connection reset also clears other session state, such as SET options and temporary
        /// tables.
        /// </summary>
        void ResetSession()
        {
            if (inTran) { try { Exec("ROLLBACK"); } catch { } inTran = false; }
            if (!string.Equals(currentDb, loginDb, StringComparison.Ordinal) && Catalog.Find(loginDb) != null) Open(loginDb);
        }

        void TransMgr(byte[] data)
        {
            var r = new TdsReader(data); r.SkipAllHeaders();
            int req = r.U16();
            var t = new TokenWriter();
            try
            {
                var desc = BitConverter.GetBytes((long)spid);
                if (req == 5) { Exec("BEGIN"); inTran = true; t.U8(0xE3); t.U16(1 + 1 + 8 + 1); t.U8(8); t.U8(8); t.Bytes(desc); t.U8(0); }
                else if (req == 7 || req == 8)
                {
                    if (inTran) Exec(req == 7 ? "COMMIT" : "ROLLBACK");
                    inTran = false; t.U8(0xE3); t.U16(1 + 1 + 1 + 8); t.U8(req == 7 ? 9 : 10); t.U8(0); t.U8(8); t.Bytes(desc);
                }
                t.Done(0xFD, 0, 0, 0);
            }
            catch (SqlError e) { t.Message(true, e.Number, e.Class, e.Message, ServerName); t.Done(0xFD, Tds.DoneError, 0, 0); }
            io.Send(Tds.Reply, t.Ms.ToArray());
        }

        // ---- requests ----
        void Rpc(byte[] data)
        {
            var r = new TdsReader(data); r.SkipAllHeaders();
            string proc;
            int nameLen = r.U16();
            if (nameLen == 0xFFFF)
            {
                int id = r.U16();
                proc = id == 10 ? "sp_executesql" : id == 13 ? "sp_prepexec" : id == 11 ? "sp_prepare" : id == 12 ? "sp_execute" : "proc#" + id;
            }
            else proc = r.Unicode(nameLen);
            r.U16();
            var args = new List<(string Name, object Value)>();
            try
            {
                while (r.More)
                {
                    if (args.Count > 0 && (data[r.Pos] == 0x80 || data[r.Pos] == 0xFF)) break;
                    string name = r.BVarChar(); r.U8();
                    args.Add((name, r.TypedValue()));
                }
            }
            catch (SqlError e) { Reply(e, true); return; }
            // Only sp_executesql is carried out: sp_prepare, sp_execute, sp_prepexec and any named
            // procedure get error 2812 here, while SQL Server runs them.
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                Reply(new SqlError(2812, "Could not find stored procedure '" + proc + "'."), true);
                return;
            }
            prms = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 2; i < args.Count; i++) prms[args[i].Name.StartsWith("@") ? args[i].Name : "@" + args[i].Name] = args[i].Value;
            Batch(args.Count > 0 ? args[0].Value as string ?? "" : "", true);
        }

        void Reply(SqlError e, bool isRpc)
        {
            var t = new TokenWriter();
            t.Message(true, e.Number, e.Class, e.Message, ServerName);
            t.Done(isRpc ? 0xFE : 0xFD, Tds.DoneError, 0, 0);
            io.Send(Tds.Reply, t.Ms.ToArray());
        }

        void Batch(string sql, bool isRpc)
        {
            w = new TokenWriter(); rpc = isRpc;
            try
            {
                var nodes = Sql.Parse(sql);
                int pos = 0;
                RunBlock(nodes, ref pos, false, false);
                if (isRpc) { w.ReturnStatus(0); w.Done(0xFE, 0, 0, 0); }
                else if (!w.FinishLast()) w.Done(0xFD, 0, 0, 0);
            }
            catch (ReturnSignal)
            {
                if (isRpc) { w.ReturnStatus(0); w.Done(0xFE, 0, 0, 0); } else w.Done(0xFD, 0, 0, 0);
            }
            catch (Exception ex) when (ex is SqlError || ex is SqliteException)
            {
                // Any error ends the rest of the batch here, while in SQL Server many
                // statement-level errors, such as a duplicate key, still let the following
                // statements of the batch run.
                var e = ex as SqlError ?? SqlError.FromSqlite(ex.Message);
                w.Message(true, e.Number, e.Class, e.Message, ServerName);
                if (isRpc) { w.Done(0xFF, Tds.DoneError | Tds.DoneMore, 0, 0); w.ReturnStatus(0); w.Done(0xFE, Tds.DoneError, 0, 0); }
                else w.Done(0xFD, Tds.DoneError, 0, 0);
            }
            io.Send(Tds.Reply, w.Ms.ToArray());
        }

        void Done(int curCmd, long count, bool withCount)
            => w.Done(rpc ? 0xFF : 0xFD, Tds.DoneMore | (withCount ? Tds.DoneCount : 0), curCmd, withCount ? count : 0);

        // ---- control flow ----
        static readonly HashSet<string> StartWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT","INSERT","UPDATE","DELETE","CREATE","ALTER","DROP","IF","BEGIN","END","ELSE","SET","DECLARE","PRINT",
            "EXEC","EXECUTE","USE","RETURN","TRUNCATE","WITH","COMMIT","ROLLBACK","WHILE","GO"
        };

        void RunBlock(List<Node> l, ref int pos, bool inBlock, bool skip)
        {
            while (pos < l.Count)
            {
                if (l[pos].IsOp(";")) { pos++; continue; }
                if (l[pos].IsWord("END"))
                {
                    if (inBlock) return;
                    throw new SqlError(156, "Incorrect syntax near the keyword 'END'.", 15);
                }
                if (l[pos].IsWord("ELSE")) throw new SqlError(156, "Incorrect syntax near the keyword 'ELSE'.", 15);
                RunStatement(l, ref pos, skip);
            }
            if (inBlock) throw new SqlError(102, "Incorrect syntax near the end of the batch; END expected.", 15);
        }

        void RunStatement(List<Node> l, ref int pos, bool skip)
        {
            while (pos < l.Count && l[pos].IsOp(";")) pos++;
            if (pos >= l.Count) throw new SqlError(102, "Incorrect syntax near the end of the statement.", 15);
            var w0 = l[pos].Word;
            if (w0 == "BEGIN")
            {
                if (pos + 1 < l.Count && (l[pos + 1].IsWord("TRAN") || l[pos + 1].IsWord("TRANSACTION")))
                {
                    pos += 2;
                    if (pos < l.Count && l[pos].IsName && !StartWords.Contains(l[pos].Parts[0])) pos++;
                    // A BEGIN TRAN while a transaction is already open fails here because SQLite
                    // cannot nest BEGIN, while SQL Server nests it and raises @@TRANCOUNT.
                    if (!skip) { Exec("BEGIN"); inTran = true; Done(0, 0, false); }
                    return;
                }
                pos++;
                RunBlock(l, ref pos, true, skip);
                pos++; // END
                return;
            }
            if (w0 == "IF")
            {
                pos++;
                var cond = new List<Node>();
                int caseDepth = 0;
                while (pos < l.Count)
                {
                    var w = l[pos].Word;
                    if (w == "CASE") caseDepth++;
                    else if (w == "END" && caseDepth > 0) caseDepth--;
                    else if (caseDepth == 0 && w != null && StartWords.Contains(w)) break;
                    cond.Add(l[pos++]);
                }
                if (cond.Count == 0) throw new SqlError(102, "Incorrect syntax near 'IF'.", 15);
                bool val = !skip && Condition(cond);
                RunStatement(l, ref pos, skip || !val);
                int save = pos;
                while (pos < l.Count && l[pos].IsOp(";")) pos++;
                if (pos < l.Count && l[pos].IsWord("ELSE")) { pos++; RunStatement(l, ref pos, skip || val); }
                else pos = save;
                return;
            }
            // SQL Server runs WHILE loops; here any WHILE ends the batch with an error, even one
            // inside an IF branch that is being skipped.
            if (w0 == "WHILE") throw new SqlError(50000, "WHILE loops are not supported by the SQL Server stand-in.");
            var stmt = ReadSimple(l, ref pos);
            if (!skip) Statement(stmt);
        }

        List<Node> ReadSimple(List<Node> l, ref int pos)
        {
            var stmt = new List<Node> { l[pos] };
            string first = l[pos].Word;
            pos++;
            int caseDepth = 0; bool seenSet = false, seenSelect = first == "SELECT", seenMain = false;
            while (pos < l.Count)
            {
                var n = l[pos]; var w = n.Word;
                if (n.IsOp(";")) { pos++; break; }
                if (w == "CASE") caseDepth++;
                else if (w == "END") { if (caseDepth == 0) break; caseDepth--; }
                else if (caseDepth == 0 && w != null && StartWords.Contains(w))
                {
                    bool belongs = false;
                    var prev = stmt[stmt.Count - 1];
                    if (w == "SELECT")
                    {
                        if (prev.IsWord("UNION") || prev.IsWord("ALL") || prev.IsWord("EXCEPT") || prev.IsWord("INTERSECT")) belongs = true;
                        else if (first == "INSERT" && !seenSelect) belongs = true;
                        else if (first == "WITH" && !seenMain) belongs = true;
                        else if (first == "CREATE" && stmt.Count > 1 && stmt[1].IsWord("VIEW") && !seenSelect) belongs = true;
                        seenSelect = true;
                    }
                    else if (w == "SET" && first == "UPDATE" && !seenSet) { belongs = true; seenSet = true; }
                    else if ((w == "INSERT" || w == "UPDATE" || w == "DELETE") && first == "WITH" && !seenMain) belongs = true;
                    else if (w == "DROP" && first == "ALTER") belongs = true;
                    else if (w == "WITH" && pos + 1 < l.Count && l[pos + 1].IsGroup) belongs = true;
                    else if (w == "SET" && first == "ALTER") belongs = true;
                    if (!belongs) break;
                    if (first == "WITH" && w != "WITH") seenMain = true;
                }
                stmt.Add(n); pos++;
            }
            return stmt;
        }

        bool Condition(List<Node> cond)
        {
            var tr = new Translator(this);
            usedNow.Clear();
            var sql = "SELECT CASE WHEN (" + tr.Translate(cond) + ") THEN 1 ELSE 0 END";
            var res = Step(sql, true);
            return res.Rows.Count > 0 && res.Rows[0][0] is long v && v == 1;
        }

        // ---- simple statements ----
        void Statement(List<Node> s)
        {
            usedNow.Clear(); written.Clear();
            var w0 = s[0].Word;
            Node Word(string x) => new Node { Kind = TokKind.Word, Parts = new List<string> { x }, Quoted = new List<bool> { false } };
            switch (w0)
            {
                case "SELECT": case "WITH":
                    if (w0 == "WITH" && !s.Any(n => n.IsWord("SELECT"))) goto default;
                    if (s.Any(n => n.IsWord("INSERT") || n.IsWord("UPDATE") || n.IsWord("DELETE"))) { Dml(s, 0xC3); break; }
                    Query(s); break;
                case "INSERT":
                    if (s.Count > 1 && !s[1].IsWord("INTO")) s.Insert(1, Word("INTO"));
                    Dml(s, 0xC3); break;
                case "UPDATE": Dml(s, 0xC5); break;
                case "DELETE":
                    if (s.Count > 1 && !s[1].IsWord("FROM")) s.Insert(1, Word("FROM"));
                    Dml(s, 0xC4); break;
                case "TRUNCATE":
                    if (s.Count < 3 || !s[1].IsWord("TABLE")) goto default;
                    Dml(new List<Node> { Word("DELETE"), Word("FROM"), s[2] }, 0xC4); break;
                case "CREATE": Create(s); break;
                case "ALTER":
                    if (s.Count > 2 && s[1].IsWord("TABLE")) { AlterTable(s); break; }
                    // ALTER DATABASE is answered as done but changes nothing, while SQL Server
                    // applies the change.
                    if (s.Count > 1 && s[1].IsWord("DATABASE")) { Done(0, 0, false); break; }
                    goto default;
                case "DROP": Drop(s); break;
                case "USE":
                    {
                        if (s.Count != 2 || !s[1].IsName || s[1].Parts.Count != 1) throw new SqlError(102, "Incorrect syntax near 'USE'.", 15);
                        var real = Catalog.Find(s[1].Parts[0]);
                        if (real == null) throw new SqlError(911, "Database '" + s[1].Parts[0] + "' does not exist. Make sure that the name is entered correctly.");
                        if (inTran) throw new SqlError(3902, "USE cannot be run inside a transaction in the stand-in.");
                        var old = currentDb;
                        Open(real);
                        w.EnvChange(1, real, old);
                        w.Message(false, 5701, 0, "Changed database context to '" + real + "'.", ServerName);
                        Done(0, 0, false);
                        break;
                    }
                case "SET":
                    if (s.Count > 1 && s[1].Kind == TokKind.Variable) throw new SqlError(137, "Must declare the scalar variable \"" + s[1].Text + "\".", 15);
                    // SET options such as NOCOUNT are accepted and ignored, so row counts are
                    // still sent; SQL Server applies them.
                    Done(0, 0, false); break;
                case "PRINT":
                    // The tokens after PRINT are joined with spaces rather than evaluated, so
                    // variables, functions and operators are not worked out as they are in SQL
                    // Server.
                    w.Message(false, 0, 0, string.Join(" ", s.Skip(1).Select(n => n.Kind == TokKind.String ? n.Text : n.ToString())), ServerName);
                    Done(0, 0, false); break;
                case "COMMIT": case "ROLLBACK":
                    if (!inTran) throw new SqlError(w0 == "COMMIT" ? 3902 : 3903, "The " + w0 + " TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                    Exec(w0); inTran = false; Done(0, 0, false); break;
                case "EXEC": case "EXECUTE":
                    // No procedure can be run: EXEC always fails with 2812, while SQL Server runs
                    // a procedure that exists.
                    throw new SqlError(2812, "Could not find stored procedure '" + (s.Count > 1 ? s[1].ToString().Trim('[', ']') : "") + "'.");
                case "RETURN": throw new ReturnSignal();
                // DECLARE always fails here, so batches that use local variables cannot run,
                // unlike in SQL Server.
                case "DECLARE": throw new SqlError(50000, "DECLARE is not supported by the SQL Server stand-in.");
                default:
                    throw new SqlError(102, "Incorrect syntax near '" + (s[0].IsGroup ? "(" : s[0].ToString()) + "'.", 15);
            }
        }

        void Dml(List<Node> s, int curCmd)
        {
            var sql = new Translator(this).Translate(s);
            var r = Step(sql, false);
            Done(curCmd, r.Changes, true);
        }

        void Query(List<Node> s)
        {
            var hints = Translator.SelectHints(s);
            var tr = new Translator(this);
            var list = tr.Rewrite(s);
            var sql = Sql.Emit(list);
            // declared types of the columns that ISNULL(col, ..), MAX(col), SUM(col) ... stand on
            var aux = hints.Where(h => h.AuxColumn != null).ToList();
            var auxTypes = new Dictionary<ItemHint, SqlType>();
            if (aux.Count > 0)
            {
                var from = Translator.FromPart(list);
                if (from != null)
                {
                    try
                    {
                        var cols = aux.Select(h => tr.Translate(new List<Node> { h.AuxColumn })).ToList();
                        var decl = DeclTypes("SELECT " + string.Join(", ", cols) + " " + Sql.Emit(from));
                        for (int i = 0; i < aux.Count && i < decl.Count; i++)
                        {
                            var t = SqlType.Parse(decl[i]);
                            auxTypes[aux[i]] = aux[i].Agg != null ? Translator.AggType(t, aux[i].Agg) : t;
                        }
                    }
                    catch (SqlError) { }
                }
            }
            var res = Step(sql, true);
            int n = res.Names.Count;
            // line the select-list items up with the columns (a * stands for several)
            var perCol = new ItemHint[n];
            int star = hints.FindIndex(h => h.Star);
            if (star < 0 && hints.Count == n) for (int i = 0; i < n; i++) perCol[i] = hints[i];
            else if (star >= 0)
            {
                for (int i = 0; i < star && i < n; i++) perCol[i] = hints[i];
                int lastStar = hints.FindLastIndex(h => h.Star);
                for (int k = hints.Count - 1, c = n - 1; k > lastStar && c >= 0; k--, c--) perCol[c] = hints[k];
            }
            var cols2 = new List<(string, SqlType)>();
            for (int c = 0; c < n; c++)
            {
                var h = perCol[c];
                SqlType t = SqlType.Parse(res.Decl[c]);
                if (t == null && h != null) t = h.Type ?? (auxTypes.TryGetValue(h, out var at) ? at : null);
                if (t == null) t = FromValues(res.Rows, c);
                if (t.Kind == TypeKind.Text && t.Length > 0 && t.Length <= 4000 && res.Rows.Any(r => r[c] is string sv && sv.Length > t.Length))
                    t = new SqlType { Kind = TypeKind.Text, Name = t.Name, Length = res.Rows.Max(r => (r[c] as string)?.Length ?? 0) > 4000 ? -1 : 4000 };
                string name = h != null && !h.Named && !h.Star ? "" : res.Names[c];
                cols2.Add((name, t));
            }
            foreach (var row in res.Rows)
                for (int c = 0; c < n; c++) row[c] = Wire(cols2[c].Item2, row[c]);
            w.ColMetadata(cols2);
            foreach (var row in res.Rows) w.Row(cols2, row);
            Done(0xC1, res.Rows.Count, true);
        }

        static readonly Regex DateLike = new Regex(@"^\d{4}-\d{2}-\d{2}[ T]\d{2}:\d{2}(:\d{2}(\.\d{1,7})?)?$", RegexOptions.Compiled);

        static SqlType FromValues(List<object[]> rows, int c)
        {
            bool anyInt = false, anyReal = false, anyText = false, anyBlob = false, allDates = true, big = false; int maxLen = 0;
            foreach (var r in rows)
            {
                switch (r[c])
                {
                    case long l: anyInt = true; if (l > int.MaxValue || l < int.MinValue) big = true; break;
                    case double _: anyReal = true; break;
                    case string s: anyText = true; maxLen = Math.Max(maxLen, s.Length); if (!DateLike.IsMatch(s)) allDates = false; break;
                    case byte[] _: anyBlob = true; break;
                }
            }
            if (anyBlob) return new SqlType { Kind = TypeKind.Binary, Name = "varbinary", Length = -1 };
            if (anyText) return allDates && !anyInt && !anyReal ? SqlType.DateTimeT : new SqlType { Kind = TypeKind.Text, Name = "nvarchar", Length = maxLen > 4000 ? -1 : 4000 };
            if (anyReal) return SqlType.FloatT;
            return big ? SqlType.BigIntT : SqlType.IntT;
        }

        static object Wire(SqlType t, object v)
        {
            if (v == null) return null;
            switch (t.Kind)
            {
                case TypeKind.Text: return SqlType.ToText(v);
                case TypeKind.Decimal: case TypeKind.Float: case TypeKind.Real: return (double)t.Convert(v);
                case TypeKind.DateTime: case TypeKind.Date: return SqlType.ToDate(v);
                default: return t.Convert(v, false);
            }
        }

        // ---- SQLite ----
        public class StepResult
        {
            public List<string> Names = new List<string>(), Decl = new List<string>();
            public List<object[]> Rows = new List<object[]>();
            public long Changes;
        }

        public void Exec(string sql)
        {
            using var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            try { cmd.ExecuteNonQuery(); }
            catch (SqliteException e) { throw SqlError.FromSqlite(e.Message); }
        }

        List<string> DeclTypes(string sql)
        {
            var db = conn.Handle;
            if (raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt st) != raw.SQLITE_OK) throw Failure(raw.sqlite3_errmsg(db).utf8_to_string());
            using (st)
            {
                var l = new List<string>();
                for (int i = 0; i < raw.sqlite3_column_count(st); i++) l.Add(raw.sqlite3_column_decltype(st, i).utf8_to_string());
                return l;
            }
        }

        public StepResult Step(string sql, bool rows)
        {
            var db = conn.Handle;
            if (Program.Trace) Console.Error.WriteLine("[" + spid + "/" + currentDb + "] " + sql);
            if (raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt st) != raw.SQLITE_OK)
                throw Failure(raw.sqlite3_errmsg(db).utf8_to_string());
            using (st)
            {
                var res = new StepResult();
                int np = raw.sqlite3_bind_parameter_count(st);
                for (int i = 1; i <= np; i++)
                {
                    var pname = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                    if (!prms.TryGetValue(pname, out var v)) throw new SqlError(137, "Must declare the scalar variable \"" + pname + "\".", 15);
                    switch (v)
                    {
                        case null: raw.sqlite3_bind_null(st, i); break;
                        case long l: raw.sqlite3_bind_int64(st, i, l); break;
                        case double d: raw.sqlite3_bind_double(st, i, d); break;
                        case byte[] b: raw.sqlite3_bind_blob(st, i, b); break;
                        default: raw.sqlite3_bind_text(st, i, v.ToString()); break;
                    }
                }
                int n = raw.sqlite3_column_count(st);
                for (int i = 0; i < n; i++)
                {
                    res.Names.Add(raw.sqlite3_column_name(st, i).utf8_to_string());
                    res.Decl.Add(raw.sqlite3_column_decltype(st, i).utf8_to_string());
                }
                while (true)
                {
                    int rc = raw.sqlite3_step(st);
                    if (rc == raw.SQLITE_DONE) break;
                    if (rc != raw.SQLITE_ROW) throw Failure(raw.sqlite3_errmsg(db).utf8_to_string());
                    if (!rows) continue;
                    var row = new object[n];
                    for (int i = 0; i < n; i++)
                    {
                        switch (raw.sqlite3_column_type(st, i))
                        {
                            case raw.SQLITE_INTEGER: row[i] = raw.sqlite3_column_int64(st, i); break;
                            case raw.SQLITE_FLOAT: row[i] = raw.sqlite3_column_double(st, i); break;
                            case raw.SQLITE_TEXT: row[i] = raw.sqlite3_column_text(st, i).utf8_to_string(); break;
                            case raw.SQLITE_BLOB: row[i] = raw.sqlite3_column_blob(st, i).ToArray(); break;
                            default: row[i] = null; break;
                        }
                    }
                    res.Rows.Add(row);
                }
                res.Changes = raw.sqlite3_changes(db);
                return res;
            }
        }

        // ---- names ----
        readonly Dictionary<string, string> written = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public void Named(string resolved, string original) => written[resolved] = original;

        SqlError Failure(string sqliteMessage)
        {
            var e = SqlError.FromSqlite(sqliteMessage);
            const string p = "no such table: ";
            int i = sqliteMessage.IndexOf(p, StringComparison.Ordinal);
            if (e.Number == 208 && i >= 0 && written.TryGetValue(sqliteMessage.Substring(i + p.Length).Trim(), out var orig))
                e = new SqlError(208, "Invalid object name '" + orig + "'.");
            return e;
        }

        public string SchemaFor(string db, string fullName)
        {
            var real = Catalog.Find(db) ?? throw new SqlError(208, "Invalid object name '" + fullName + "'.");
            if (string.Equals(real, currentDb, StringComparison.OrdinalIgnoreCase)) return "main";
            if (!attached.Contains(real, StringComparer.OrdinalIgnoreCase))
            {
                if (attached.Count >= 8)
                    foreach (var a in attached.Where(a => !usedNow.Contains(a)).ToList())
                    {
                        try { Exec("DETACH DATABASE " + Sql.Quote(a)); attached.Remove(a); } catch (SqlError) { }
                    }
                Exec("ATTACH DATABASE " + Sql.QuoteStr(Catalog.FileOf(real)) + " AS " + Sql.Quote(real));
                attached.Add(real);
            }
            usedNow.Add(real);
            return real;
        }
    }
}
