// Stands in for SQL Server's T-SQL dialect: rewrites a parsed T-SQL statement into SQLite's
// (TOP, ISNULL, GETDATE, CONVERT/CAST, DATEADD..., string "+", "alias = expr", NOLOCK hints,
// db..t / db.dbo.t names), and guesses the T-SQL type of each select-list item.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServerStandIn
{
    interface INameResolver
    {
        /// SQLite schema name for a database named in a statement (attaching it when needed).
        string SchemaFor(string db, string fullName);
        /// Temporary table holding a catalog view (sys.*, information_schema.*) of a database.
        string ViewFor(string db, string schema, string view, string fullName);
        /// Remembers the name a statement used for a table, for error messages.
        void Named(string resolved, string original);
    }

    class ItemHint
    {
        public bool Star, Named, Column;
        public SqlType Type;        // known from the expression
        public Node AuxColumn;      // a column whose declared type decides (ISNULL(col, ..), MAX(col) ...)
        public string Agg;          // "sum" or "avg" over AuxColumn
    }

    class Translator
    {
        readonly INameResolver res;
        public Translator(INameResolver r) { res = r; }

        static readonly HashSet<string> Hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "NOLOCK", "READUNCOMMITTED", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "NOWAIT", "READPAST", "TABLOCK", "TABLOCKX", "PAGLOCK", "XLOCK", "READCOMMITTED", "SERIALIZABLE", "REPEATABLEREAD" };
        static readonly HashSet<string> Schemas = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "dbo", "guest" };
        static readonly HashSet<string> CatalogSchemas = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "sys", "information_schema" };
        static readonly HashSet<string> SelectEnd = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "FROM", "INTO", "WHERE", "GROUP", "HAVING", "ORDER", "UNION", "EXCEPT", "INTERSECT", "LIMIT" };

        public const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";
        public const string UtcNow = "strftime('%Y-%m-%d %H:%M:%f','now')";

        public string Translate(List<Node> list) => Sql.Emit(Rewrite(list));

        public List<Node> Rewrite(List<Node> list)
        {
            // groups first (subqueries, function arguments)
            foreach (var n in list) if (n.IsGroup) n.Children = Rewrite(n.Children);
            // Table hints such as NOLOCK are dropped here and have no effect, whereas SQL Server
            // applies them to locking and isolation (NOLOCK reads uncommitted rows, for example).
            list = DropHints(list);
            for (int i = 0; i < list.Count; i++) if (list[i].IsName && list[i].Parts.Count > 1) list[i] = ResolveName(list[i]);
            list = Top(list);
            list = Aliases(list);
            list = Calls(list);
            list = BitWords(list);
            list = DateLiterals(list);
            list = Plus(list);
            return list;
        }

        // ---- WITH (NOLOCK), (nolock) ----
        static bool IsHintGroup(Node g) => g.IsGroup && g.Children.Count > 0 && g.Children.All(c => c.IsOp(",") || (c.Word != null && Hints.Contains(c.Word)));

        List<Node> DropHints(List<Node> l)
        {
            var r = new List<Node>();
            for (int i = 0; i < l.Count; i++)
            {
                if (l[i].IsWord("WITH") && i + 1 < l.Count && IsHintGroup(l[i + 1])) { i++; continue; }
                if (IsHintGroup(l[i]) && i > 0 && l[i - 1].IsName) continue;
                r.Add(l[i]);
            }
            return r;
        }

        // ---- names ----
        static string Full(Node n) => string.Join(".", n.Parts.Select(p => p ?? ""));

        Node ResolveName(Node n)
        {
            var p = n.Parts; int k = p.Count;
            bool IsSchema(int i) => p[i] == null || Schemas.Contains(p[i]);
            bool IsCatalog(int i) => p[i] != null && CatalogSchemas.Contains(p[i]);
            Node Make(params (string, bool)[] parts)
            {
                var m = new Node { Kind = TokKind.Word, Parts = new List<string>(), Quoted = new List<bool>() };
                foreach (var (s, q) in parts) { m.Parts.Add(s); m.Quoted.Add(q); }
                return m;
            }
            if (k == 2)
            {
                if (p[0] != null && Schemas.Contains(p[0])) return Make((p[1], n.Quoted[1]));
                if (IsCatalog(0)) return Make((res.ViewFor(null, p[0], p[1], Full(n)), true));
                if (p[0] == null) return Make((p[1], n.Quoted[1]));
                return n;
            }
            if (k == 3 || k == 4)
            {
                if (p[0] != null && (IsSchema(1) || IsCatalog(1)))
                {
                    string full = Full(new Node { Parts = p.Take(3).ToList() });
                    if (IsCatalog(1))
                    {
                        var v = res.ViewFor(p[0], p[1], p[2], full);
                        return k == 3 ? Make((v, true)) : Make((v, true), (p[3], n.Quoted[3]));
                    }
                    var schema = res.SchemaFor(p[0], full);
                    res.Named(schema + "." + p[2], full);
                    return k == 3 ? Make((schema, true), (p[2], n.Quoted[2])) : Make((schema, true), (p[2], n.Quoted[2]), (p[3], n.Quoted[3]));
                }
                if (k == 3 && p[0] != null && Schemas.Contains(p[0])) return Make((p[1], n.Quoted[1]), (p[2], n.Quoted[2]));
                if (k == 3 && IsCatalog(0)) return Make((res.ViewFor(null, p[0], p[1], Full(n)), true), (p[2], n.Quoted[2]));
            }
            if (k >= 3) throw new SqlError(208, "Invalid object name '" + Full(n) + "'.");
            return n;
        }

        // ---- TOP n -> LIMIT n ----
        List<Node> Top(List<Node> l)
        {
            for (int i = 0; i < l.Count; i++)
            {
                if (!l[i].IsWord("SELECT")) continue;
                int j = i + 1;
                if (j < l.Count && (l[j].IsWord("DISTINCT") || l[j].IsWord("ALL"))) j++;
                if (j + 1 >= l.Count || !l[j].IsWord("TOP")) continue;
                var n = l[j + 1];
                int cut = 2;
                if (j + cut < l.Count && l[j + cut].IsWord("PERCENT")) cut++;
                if (j + cut + 1 < l.Count && l[j + cut].IsWord("WITH") && l[j + cut + 1].IsWord("TIES")) cut += 2;
                l.RemoveRange(j, cut);
                int end = j;
                while (end < l.Count && !(l[end].IsWord("UNION") || l[end].IsWord("EXCEPT") || l[end].IsWord("INTERSECT") || l[end].IsOp(";"))) end++;
                // TOP n PERCENT becomes LIMIT n, a row count rather than a percentage, and WITH
                // TIES is dropped, so rows tied with the last one are not added as SQL Server
                // would add them.
                l.Insert(end, n); l.Insert(end, Node.RawText("LIMIT"));
            }
            return l;
        }

        // ---- select list: alias = expr ----
        static List<(int Start, int End)> SelectItems(List<Node> l, int select)
        {
            var items = new List<(int, int)>();
            int j = select + 1;
            if (j < l.Count && (l[j].IsWord("DISTINCT") || l[j].IsWord("ALL"))) j++;
            if (j + 1 < l.Count && l[j].IsWord("TOP")) { j += 2; if (j < l.Count && l[j].IsWord("PERCENT")) j++; }
            int st = j, caseDepth = 0;
            for (; j < l.Count; j++)
            {
                var w = l[j].Word;
                if (w == "CASE") caseDepth++;
                else if (w == "END" && caseDepth > 0) caseDepth--;
                else if (caseDepth == 0 && w != null && SelectEnd.Contains(w)) break;
                else if (l[j].IsOp(";")) break;
                else if (caseDepth == 0 && l[j].IsOp(",")) { items.Add((st, j)); st = j + 1; }
            }
            items.Add((st, j));
            return items;
        }

        List<Node> Aliases(List<Node> l)
        {
            for (int i = 0; i < l.Count; i++)
            {
                if (!l[i].IsWord("SELECT")) continue;
                var items = SelectItems(l, i);
                for (int k = items.Count - 1; k >= 0; k--)
                {
                    var (s, e) = items[k];
                    if (e - s >= 3 && l[s].IsName && l[s].Parts.Count == 1 && !Sql.Keywords.Contains(l[s].Parts[0]) && l[s + 1].IsOp("="))
                    {
                        var alias = l[s];
                        l.RemoveRange(s, 2);
                        l.Insert(e - 2, Node.RawText("AS"));
                        l.Insert(e - 1, alias);
                    }
                }
            }
            return l;
        }

        // ---- function calls ----
        static string TypeText(List<Node> t)
        {
            var s = Sql.Emit(t).Replace(" ", "").Replace("[", "").Replace("]", "");
            var st = SqlType.Parse(s);
            if (st == null) throw new SqlError(243, "Type " + s + " is not a defined system type.");
            return s;
        }

        List<Node> Calls(List<Node> l)
        {
            for (int i = 0; i < l.Count; i++)
            {
                var w = l[i].Word;
                if (w == null)
                {
                    if (l[i].Kind == TokKind.Variable)
                    {
                        switch (l[i].Text.ToUpperInvariant())
                        {
                            // @@IDENTITY and SCOPE_IDENTITY() both become last_insert_rowid(), so
                            // the distinction SQL Server keeps between them does not exist here:
                            // in SQL Server only @@IDENTITY sees identities inserted by triggers.
                            case "@@IDENTITY": l[i] = Node.RawText("last_insert_rowid()"); break;
                            case "@@ROWCOUNT": l[i] = Node.RawText("changes()"); break;
                            // @@VERSION and @@SPID are fixed values and @@SERVERNAME is the
                            // machine name, while SQL Server reports its own build, its server
                            // name (with the instance name for a named instance) and the current
                            // session's id.
                            case "@@VERSION": l[i] = Node.Str("Microsoft SQL Server 2019 (stand-in on SQLite)"); break;
                            case "@@SERVERNAME": l[i] = Node.Str(Environment.MachineName); break;
                            case "@@SPID": l[i] = Node.RawText("51"); break;
                        }
                    }
                    continue;
                }
                if (w == "CURRENT_TIMESTAMP") { l[i] = Node.RawText(Now); continue; }
                if (i + 1 >= l.Count || !l[i + 1].IsGroup || Sql.Keywords.Contains(w) && w != "LEFT" && w != "RIGHT") continue;
                var args = l[i + 1].Children;
                switch (w)
                {
                    case "ISNULL": l[i] = Node.RawText("ifnull"); break;
                    // SYSDATETIMEOFFSET gives local time text with no offset here, while SQL
                    // Server returns a datetimeoffset carrying the time zone offset; the %f format
                    // also keeps three fractional digits where SYSDATETIME has seven.
                    case "GETDATE": case "SYSDATETIME": case "SYSDATETIMEOFFSET": l[i] = Node.RawText(Now); l.RemoveAt(i + 1); break;
                    case "GETUTCDATE": case "SYSUTCDATETIME": l[i] = Node.RawText(UtcNow); l.RemoveAt(i + 1); break;
                    case "SUBSTRING": l[i] = Node.RawText("substr"); break;
                    // DATALENGTH becomes SQLite length, which counts the characters of text, while
                    // SQL Server counts bytes, two per character for nvarchar.
                    case "DATALENGTH": l[i] = Node.RawText("length"); break;
                    case "CEILING": l[i] = Node.RawText("ceil"); break;
                    case "COUNT_BIG": l[i] = Node.RawText("count"); break;
                    case "SCOPE_IDENTITY": l[i] = Node.RawText("last_insert_rowid"); break;
                    case "LEFT": l[i] = Node.RawText("sqlleft"); break;
                    case "RIGHT": l[i] = Node.RawText("sqlright"); break;
                    case "CAST": case "TRY_CAST":
                        {
                            int a = -1;
                            for (int k = args.Count - 1; k >= 0; k--) if (args[k].IsWord("AS")) { a = k; break; }
                            if (a < 1) throw new SqlError(102, "Incorrect syntax near 'CAST'.", 15);
                            var expr = args.Take(a).ToList(); var type = TypeText(args.Skip(a + 1).ToList());
                            expr.Add(Node.Comma()); expr.Add(Node.Str(type));
                            l[i] = Node.RawText("sqlcast"); l[i + 1] = Node.Group(expr);
                            break;
                        }
                    case "CONVERT": case "TRY_CONVERT":
                        {
                            var parts = Sql.SplitCommas(args);
                            if (parts.Count < 2) throw new SqlError(102, "Incorrect syntax near 'CONVERT'.", 15);
                            var expr = new List<Node>(parts[1]); expr.Add(Node.Comma()); expr.Add(Node.Str(TypeText(parts[0])));
                            if (parts.Count > 2) { expr.Add(Node.Comma()); expr.AddRange(parts[2]); }
                            l[i] = Node.RawText("sqlcast"); l[i + 1] = Node.Group(expr);
                            break;
                        }
                    case "DATEADD": case "DATEDIFF": case "DATEPART": case "DATENAME":
                        if (args.Count > 0 && args[0].IsName && args[0].Parts.Count == 1) args[0] = Node.Str(args[0].Parts[0]);
                        // DATENAME is sent to the same function as DATEPART, whereas SQL Server
                        // returns names as text for parts such as month and weekday.
                        if (w == "DATENAME") l[i] = Node.RawText("datepart");
                        break;
                }
            }
            return l;
        }

        // ---- 'true' / 'false' compared with a bit column ----
        static readonly HashSet<string> Comparisons = new HashSet<string> { "=", "!=", "<>" };
        static List<Node> BitWords(List<Node> l)
        {
            for (int i = 0; i < l.Count; i++)
            {
                var n = l[i];
                if (n.Kind != TokKind.String || n.IsGroup || !(n.Text.Equals("true", StringComparison.OrdinalIgnoreCase) || n.Text.Equals("false", StringComparison.OrdinalIgnoreCase))) continue;
                bool cmp = (i > 0 && l[i - 1].Kind == TokKind.Op && !l[i - 1].IsGroup && Comparisons.Contains(l[i - 1].Text))
                        || (i + 1 < l.Count && l[i + 1].Kind == TokKind.Op && !l[i + 1].IsGroup && Comparisons.Contains(l[i + 1].Text));
                // 'true' and 'false' become 1 and 0 next to any comparison, not only one against a
                // bit column; SQL Server converts them only when the other side is bit, and
                // compares them as text against a character column.
                if (cmp) l[i] = Node.RawText(n.Text.Equals("true", StringComparison.OrdinalIgnoreCase) ? "1" : "0");
            }
            return l;
        }

        // ---- column <op> 'date text' ----
        // T-SQL converts a date literal compared with a datetime column to datetime; SQLite would
        // compare the stored text (or the integer a 'yyyyMMdd' text became) with the literal's text.
        // "col op 'lit'" (and "'lit' op col") between conditions becomes "sqldcmp(col, 'lit') op 0",
        // which compares as dates when the column's value is one.
        static readonly HashSet<string> Ordered = new HashSet<string> { "=", "!=", "<>", "<", ">", "<=", ">=" };
        static readonly HashSet<string> CondStart = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "WHERE", "AND", "OR", "ON", "WHEN", "NOT", "HAVING" };
        static bool DateText(Node n) => n.Kind == TokKind.String && !n.IsGroup && !n.Raw && n.Text.Trim().Length >= 8 && (n.Text.Trim().Length > 12 || !n.Text.Contains(':')) && SqlType.TryDate(n.Text, out _);
        static List<Node> DateLiterals(List<Node> l)
        {
            for (int i = 0; i + 2 < l.Count; i++)
            {
                if (!(i == 0 || (l[i - 1].Word != null && CondStart.Contains(l[i - 1].Word)))) continue;
                var op = l[i + 1];
                if (op.Kind != TokKind.Op || op.IsGroup || op.Raw || !Ordered.Contains(op.Text)) continue;
                if (i + 3 < l.Count && !(l[i + 3].IsOp(",") || (l[i + 3].Word != null && Sql.Keywords.Contains(l[i + 3].Word) && l[i + 3].Word != "COLLATE"))) continue;
                Node col = l[i], lit = l[i + 2]; string o = op.Text;
                if (DateText(col) && l[i + 2].IsName) { col = l[i + 2]; lit = l[i]; o = o == "<" ? ">" : o == ">" ? "<" : o == "<=" ? ">=" : o == ">=" ? "<=" : o; }
                if (!col.IsName || col.Parts.Contains("*") || (col.Word != null && Sql.Keywords.Contains(col.Word)) || !DateText(lit)) continue;
                l[i] = Node.RawText("sqldcmp");
                l[i + 1] = Node.Group(new List<Node> { col, Node.Comma(), lit });
                l[i + 2] = Node.RawText(o + " 0");
            }
            return l;
        }

        // ---- T-SQL "+" (numbers add, strings join) ----
        static bool IsOperand(Node n)
        {
            if (n.Raw && (n.Text == "AS" || n.Text == "LIMIT")) return false;
            if (n.IsGroup || n.Raw || n.Kind == TokKind.Number || n.Kind == TokKind.String || n.Kind == TokKind.Variable) return !n.IsOp(",");
            if (n.IsName) { var w = n.Word; return w == null || w == "END" || w == "NULL" || !Sql.Keywords.Contains(w); }
            return false;
        }

        static readonly HashSet<string> HigherOps = new HashSet<string> { "*", "/", "%", "~" };

        List<Node> Plus(List<Node> l)
        {
            for (int i = 1; i < l.Count - 1; i++)
            {
                if (!l[i].IsOp("+") || !IsOperand(l[i - 1])) continue;
                // left operand: back over operands and *, /, %, - (left-associative with -)
                int s = i - 1;
                while (true)
                {
                    var n = l[s];
                    if (n.IsWord("END"))
                    {
                        int depth = 0;
                        for (; s >= 0; s--) { if (l[s].IsWord("END")) depth++; else if (l[s].IsWord("CASE") && --depth == 0) break; }
                        if (s < 0) return l;
                    }
                    if (s == 0) break;
                    var prev = l[s - 1];
                    if (IsOperand(prev) && (n.IsGroup && !prev.IsGroup)) { s--; continue; }      // f(...)
                    if (prev.Kind == TokKind.Op && !prev.Raw && !prev.IsGroup && (HigherOps.Contains(prev.Text) || prev.Text == "-"))
                    {
                        if (s - 2 >= 0 && IsOperand(l[s - 2])) { s -= 2; continue; }
                        s--; break;                                                            // unary minus
                    }
                    break;
                }
                // right operand: one term (with *, /, %)
                int e = i + 1;
                while (e < l.Count && l[e].Kind == TokKind.Op && !l[e].IsGroup && !l[e].Raw && (l[e].Text == "-" || l[e].Text == "+" || l[e].Text == "~")) e++;
                while (e < l.Count)
                {
                    if (l[e].IsWord("CASE"))
                    {
                        int depth = 0;
                        for (; e < l.Count; e++) { if (l[e].IsWord("CASE")) depth++; else if (l[e].IsWord("END") && --depth == 0) break; }
                    }
                    else if (!IsOperand(l[e])) break;
                    if (e + 1 < l.Count && l[e + 1].IsGroup && !l[e].IsGroup) e++;                 // f(...)
                    if (e + 2 < l.Count && l[e + 1].Kind == TokKind.Op && !l[e + 1].IsGroup && !l[e + 1].Raw && HigherOps.Contains(l[e + 1].Text)) { e += 2; continue; }
                    break;
                }
                if (e >= l.Count) e = l.Count - 1;
                if (e <= i) continue;
                var args = l.GetRange(s, i - s); args.Add(Node.Comma()); args.AddRange(l.GetRange(i + 1, e - i));
                l.RemoveRange(s, e - s + 1);
                l.Insert(s, Node.Group(args)); l.Insert(s, Node.RawText("sqladd"));
                i = s;
            }
            return l;
        }

        // ---- types of the select list ----
        public static List<ItemHint> SelectHints(List<Node> stmt)
        {
            int sel = -1;
            for (int i = 0; i < stmt.Count; i++) if (stmt[i].IsWord("SELECT")) { sel = i; break; }
            var hints = new List<ItemHint>();
            if (sel < 0) return hints;
            foreach (var (s, e) in SelectItems(stmt, sel))
            {
                var item = stmt.GetRange(s, e - s);
                var h = new ItemHint();
                if (item.Count == 0) { hints.Add(h); continue; }
                if (item.Count >= 3 && item[0].IsName && item[0].Parts.Count == 1 && item[1].IsOp("=")) { h.Named = true; item = item.Skip(2).ToList(); }
                else
                {
                    int asAt = item.FindLastIndex(n => n.IsWord("AS"));
                    if (asAt > 0) { h.Named = true; item = item.Take(asAt).ToList(); }
                    else if (item.Count >= 2 && (item[^1].IsName && item[^1].Word != "END" || item[^1].Kind == TokKind.String) && IsOperand(item[^2]) && !(item[^1].IsGroup))
                    { h.Named = true; item = item.Take(item.Count - 1).ToList(); }
                }
                if (item.Count == 1 && (item[0].IsOp("*") || item[0].IsName && item[0].Parts[^1] == "*")) { h.Star = true; hints.Add(h); continue; }
                if (item.Count == 1 && item[0].IsName && item[0].Word != "NULL") { h.Column = true; h.Named = true; hints.Add(h); continue; }
                Infer(item, h);
                hints.Add(h);
            }
            return hints;
        }

        static void Infer(List<Node> e, ItemHint h)
        {
            if (e.Count == 1 && e[0].Kind == TokKind.Number)
            {
                var t = e[0].Text;
                if (t.Contains('e') || t.Contains('E')) h.Type = SqlType.FloatT;
                else if (t.Contains('.')) { int sc = t.Length - t.IndexOf('.') - 1; h.Type = SqlType.Parse("numeric(" + Math.Max(sc + 1, t.Length - 1) + "," + sc + ")"); }
                else h.Type = long.TryParse(t, out var v) && v <= int.MaxValue ? SqlType.IntT : SqlType.Parse("numeric(19,0)");
                return;
            }
            // Every string literal is typed nvarchar here, while SQL Server types 'x' as varchar
            // and only N'x' as nvarchar.
            if (e.Count == 1 && e[0].Kind == TokKind.String) { h.Type = SqlType.NVarCharT; return; }
            if (e.Count == 1 && e[0].IsWord("CURRENT_TIMESTAMP")) { h.Type = SqlType.DateTimeT; return; }
            if (e.Count == 1 && e[0].IsGroup) { Infer(e[0].Children, h); return; }
            if (e.Count >= 2 && e[0].IsWord("CASE"))
            {
                // Only the first THEN result decides the type here; SQL Server uses the type of
                // highest precedence among all THEN and ELSE results.
                int th = Sql.IndexOfWord(e, "THEN");
                if (th > 0)
                {
                    int end = th + 1, depth = 0;
                    for (; end < e.Count; end++)
                    {
                        if (e[end].IsWord("CASE")) depth++;
                        else if (e[end].IsWord("END")) { if (depth == 0) break; depth--; }
                        else if (depth == 0 && (e[end].IsWord("WHEN") || e[end].IsWord("ELSE"))) break;
                    }
                    Arg(e.GetRange(th + 1, end - th - 1), h);
                }
                return;
            }
            if (e.Count != 2 || !e[0].IsName || e[0].Parts.Count != 1 || !e[1].IsGroup) return;
            var args = Sql.SplitCommas(e[1].Children);
            switch (e[0].Word)
            {
                case "CAST": case "TRY_CAST":
                    {
                        var a = e[1].Children; int at = a.FindLastIndex(n => n.IsWord("AS"));
                        if (at > 0) h.Type = SqlType.Parse(Sql.Emit(a.Skip(at + 1).ToList()).Replace(" ", "").Replace("[", "").Replace("]", ""));
                        break;
                    }
                case "CONVERT": case "TRY_CONVERT": h.Type = SqlType.Parse(Sql.Emit(args[0]).Replace(" ", "").Replace("[", "").Replace("]", "")); break;
                // SYSDATETIME and SYSUTCDATETIME are typed datetime here, while SQL Server returns
                // datetime2(7).
                case "GETDATE": case "SYSDATETIME": case "GETUTCDATE": case "SYSUTCDATETIME": case "DATEADD": h.Type = SqlType.DateTimeT; break;
                case "DATEDIFF": case "DATEPART": case "YEAR": case "MONTH": case "DAY": case "LEN": case "CHARINDEX": case "COUNT":
                case "ISNUMERIC": case "ISDATE": case "DATALENGTH": case "DB_ID":
                    h.Type = SqlType.IntT; break;
                case "ROW_NUMBER": case "RANK": case "DENSE_RANK": case "COUNT_BIG": h.Type = SqlType.BigIntT; break;
                case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "REPLACE": case "SUBSTRING": case "LEFT": case "RIGHT":
                // NEWID is typed nvarchar here, while SQL Server returns uniqueidentifier.
                case "CONCAT": case "STR": case "NEWID": case "DB_NAME": case "DATENAME": case "SPACE": case "REPLICATE":
                    h.Type = SqlType.NVarCharT; break;
                case "ISNULL": case "COALESCE": case "IFNULL":
                    // The first argument decides the type, or the second if the first yields
                    // nothing. That matches ISNULL in SQL Server, but not COALESCE or IIF, whose
                    // type there is the one of highest precedence among all their results.
                    Arg(args[0], h);
                    if (h.Type == null && h.AuxColumn == null && args.Count > 1) Arg(args[1], h);
                    break;
                case "MAX": case "MIN": case "ROUND": case "ABS": case "FLOOR": case "CEILING": Arg(args[0], h); break;
                case "IIF": if (args.Count > 1) Arg(args[1], h); break;
                case "SUM": case "AVG":
                    Arg(args[0], h);
                    if (h.AuxColumn != null) h.Agg = e[0].Word.ToLowerInvariant();
                    else if (h.Type != null) h.Type = AggType(h.Type, e[0].Word.ToLowerInvariant());
                    break;
            }
        }

        static void Arg(List<Node> a, ItemHint h)
        {
            if (a.Count > 0 && a[0].IsWord("DISTINCT")) a = a.Skip(1).ToList();
            if (a.Count == 1 && a[0].IsName && a[0].Word != "NULL" && a[0].Parts[^1] != "*") { h.AuxColumn = a[0]; return; }
            var sub = new ItemHint(); Infer(a, sub);
            h.Type = sub.Type; h.AuxColumn = sub.AuxColumn; h.Agg = sub.Agg;
        }

        public static SqlType AggType(SqlType t, string agg)
        {
            if (t == null) return null;
            switch (t.Kind)
            {
                case TypeKind.TinyInt: case TypeKind.SmallInt: case TypeKind.Int: case TypeKind.Bit: return SqlType.IntT;
                case TypeKind.BigInt: return SqlType.BigIntT;
                case TypeKind.Decimal: return new SqlType { Kind = TypeKind.Decimal, Name = "decimal", Precision = 38, Scale = agg == "avg" ? Math.Max(6, t.Scale) : t.Scale };
                case TypeKind.Float: case TypeKind.Real: return SqlType.FloatT;
                default: return null;
            }
        }

        /// The translated FROM ... part of a SELECT (up to ORDER BY / LIMIT), or null.
        public static List<Node> FromPart(List<Node> translated)
        {
            int from = -1, depthCase = 0;
            for (int i = 0; i < translated.Count; i++)
            {
                var w = translated[i].Word;
                if (w == "CASE") depthCase++; else if (w == "END" && depthCase > 0) depthCase--;
                else if (depthCase == 0 && w == "FROM") { from = i; break; }
            }
            if (from < 0) return null;
            int end = from;
            while (end < translated.Count && !translated[end].IsWord("ORDER") && !(translated[end].Raw && translated[end].Text == "LIMIT") && !translated[end].IsWord("UNION")) end++;
            return translated.GetRange(from, end - from);
        }
    }
}
