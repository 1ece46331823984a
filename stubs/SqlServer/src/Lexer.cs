// Stands in for SQL Server's T-SQL parser: splits T-SQL text into tokens and into a tree of
// parenthesised groups and dotted names, which the translator and the batch runner work on.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServerStandIn
{
    enum TokKind { Word, QuotedName, String, Number, Variable, Op }

    class Node
    {
        public TokKind Kind;
        public string Text;          // Word: as written; QuotedName: the name; String: the value; Op/Number/Variable: as written
        public List<Node> Children;  // a group "( ... )"
        public List<string> Parts;   // a dotted name; a part is null for "db..t", "*" for "t.*"
        public List<bool> Quoted;    // per part: written in brackets or double quotes
        public bool Raw;             // Text is emitted as it is (SQLite text made by the translator)

        public bool IsGroup => Children != null;
        public bool IsName => Parts != null;
        public bool IsWord(string w) => Parts != null && Parts.Count == 1 && !Quoted[0] && string.Equals(Parts[0], w, StringComparison.OrdinalIgnoreCase);
        public bool IsOp(string o) => Kind == TokKind.Op && Children == null && Parts == null && !Raw && Text == o;
        public string Word => Parts != null && Parts.Count == 1 && !Quoted[0] ? Parts[0].ToUpperInvariant() : null;

        public static Node RawText(string s) => new Node { Kind = TokKind.Op, Text = s, Raw = true };
        public static Node Group(List<Node> c) => new Node { Kind = TokKind.Op, Children = c };
        public static Node Name(params string[] parts)
        {
            var n = new Node { Kind = TokKind.Word, Parts = new List<string>(parts), Quoted = new List<bool>() };
            foreach (var p in parts) n.Quoted.Add(true);
            return n;
        }
        public static Node Str(string s) => new Node { Kind = TokKind.String, Text = s };
        public static Node Comma() => new Node { Kind = TokKind.Op, Text = "," };

        public override string ToString() => Sql.Emit(new List<Node> { this });
    }

    static class Sql
    {
        public static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT","FROM","WHERE","AND","OR","NOT","AS","ON","JOIN","INNER","LEFT","RIGHT","OUTER","FULL","CROSS",
            "GROUP","BY","ORDER","HAVING","UNION","ALL","EXCEPT","INTERSECT","DISTINCT","TOP","INSERT","INTO","VALUES",
            "UPDATE","SET","DELETE","CREATE","ALTER","DROP","TABLE","DATABASE","IF","BEGIN","END","ELSE","CASE","WHEN",
            "THEN","IS","NULL","IN","LIKE","BETWEEN","EXISTS","WITH","USE","EXEC","EXECUTE","DECLARE","PRINT","RETURN",
            "ASC","DESC","PRIMARY","KEY","DEFAULT","IDENTITY","CONSTRAINT","UNIQUE","CHECK","FOREIGN","REFERENCES",
            "ADD","COLUMN","TRUNCATE","COMMIT","ROLLBACK","TRAN","TRANSACTION","OVER","PARTITION","COLLATE","ESCAPE","LIMIT","OFFSET"
        };

        // ---- tokens ----
        public static List<Node> Tokenize(string s)
        {
            var list = new List<Node>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int depth = 0;
                    while (i < n)
                    {
                        if (i + 1 < n && s[i] == '/' && s[i + 1] == '*') { depth++; i += 2; }
                        else if (i + 1 < n && s[i] == '*' && s[i + 1] == '/') { depth--; i += 2; if (depth == 0) break; }
                        else i++;
                    }
                    continue;
                }
                // An N prefix is dropped, so N'x' gives the same String token as 'x' and is
                // emitted without the prefix. SQL Server treats N'x' as a Unicode (nvarchar)
                // literal and 'x' as varchar.
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    var sb = new StringBuilder(); i++;
                    while (true)
                    {
                        if (i >= n) throw new SqlError(105, "Unclosed quotation mark after the character string '" + sb + "'.");
                        if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    list.Add(new Node { Kind = TokKind.String, Text = sb.ToString() });
                    continue;
                }
                // Double-quoted text is always read as a quoted name here. SQL Server does this
                // only with QUOTED_IDENTIFIER ON, and reads it as a string literal when that
                // setting is OFF.
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    var sb = new StringBuilder(); i++;
                    while (true)
                    {
                        if (i >= n) throw new SqlError(105, "Unclosed quotation mark after the character string '" + sb + "'.");
                        if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    list.Add(new Node { Kind = TokKind.QuotedName, Text = sb.ToString() });
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int st = i;
                    if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X')) { i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++; }
                    else
                    {
                        while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                        if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '-' || s[i + 1] == '+') && i + 2 < n && char.IsDigit(s[i + 2]))))
                        { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                    }
                    list.Add(new Node { Kind = TokKind.Number, Text = s.Substring(st, i - st) });
                    continue;
                }
                if (c == '@' || c == '#' || char.IsLetter(c) || c == '_')
                {
                    int st = i; i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    string w = s.Substring(st, i - st);
                    list.Add(new Node { Kind = c == '@' ? TokKind.Variable : TokKind.Word, Text = w });
                    continue;
                }
                string two = i + 1 < n ? s.Substring(i, 2) : null;
                // Of T-SQL's compound assignment operators, only += and -= become single tokens
                // here. *=, /=, %=, &=, ^= and |= split into two Op tokens, while SQL Server
                // accepts all eight.
                if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "||" || two == "+=" || two == "-=")
                { list.Add(new Node { Kind = TokKind.Op, Text = two }); i += 2; continue; }
                if ("(),.;+-*/%=<>~&|^!".IndexOf(c) >= 0) { list.Add(new Node { Kind = TokKind.Op, Text = c.ToString() }); i++; continue; }
                throw new SqlError(102, "Incorrect syntax near '" + c + "'.");
            }
            return list;
        }

        // ---- tree: groups and dotted names ----
        public static List<Node> Parse(string s)
        {
            var toks = Tokenize(s);
            int pos = 0;
            var res = ParseList(toks, ref pos, false);
            if (pos < toks.Count) throw new SqlError(102, "Incorrect syntax near ')'.");
            return res;
        }

        static List<Node> ParseList(List<Node> toks, ref int pos, bool inGroup)
        {
            var list = new List<Node>();
            while (pos < toks.Count)
            {
                var t = toks[pos];
                if (t.Kind == TokKind.Op && t.Text == ")")
                {
                    if (!inGroup) return list;
                    return list;
                }
                if (t.Kind == TokKind.Op && t.Text == "(")
                {
                    pos++;
                    var inner = ParseList(toks, ref pos, true);
                    if (pos >= toks.Count) throw new SqlError(102, "Incorrect syntax near '" + (inner.Count > 0 ? Emit(new List<Node> { inner[inner.Count - 1] }) : "(") + "'.");
                    pos++;
                    list.Add(Node.Group(inner));
                    continue;
                }
                if (t.Kind == TokKind.Word || t.Kind == TokKind.QuotedName || (t.Kind == TokKind.Op && t.Text == "." && pos + 1 < toks.Count && (toks[pos + 1].Kind == TokKind.Word || toks[pos + 1].Kind == TokKind.QuotedName || toks[pos + 1].Text == ".")))
                {
                    // a name: part (. part?)*  ; ".." leaves an empty part
                    var name = new Node { Kind = TokKind.Word, Parts = new List<string>(), Quoted = new List<bool>() };
                    if (t.Kind == TokKind.Op) { name.Parts.Add(null); name.Quoted.Add(false); }
                    else { name.Parts.Add(t.Text); name.Quoted.Add(t.Kind == TokKind.QuotedName); pos++; }
                    while (pos < toks.Count && toks[pos].Kind == TokKind.Op && toks[pos].Text == ".")
                    {
                        pos++;
                        if (pos < toks.Count && (toks[pos].Kind == TokKind.Word || toks[pos].Kind == TokKind.QuotedName))
                        { name.Parts.Add(toks[pos].Text); name.Quoted.Add(toks[pos].Kind == TokKind.QuotedName); pos++; }
                        else if (pos < toks.Count && toks[pos].Kind == TokKind.Op && toks[pos].Text == "*")
                        { name.Parts.Add("*"); name.Quoted.Add(false); pos++; break; }
                        else if (pos < toks.Count && toks[pos].Kind == TokKind.Op && toks[pos].Text == ".")
                        { name.Parts.Add(null); name.Quoted.Add(false); }
                        else throw new SqlError(102, "Incorrect syntax near '.'.");
                    }
                    list.Add(name);
                    continue;
                }
                list.Add(t); pos++;
            }
            return list;
        }

        // ---- text out (SQLite dialect) ----
        public static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
        public static string QuoteStr(string s) => "'" + s.Replace("'", "''") + "'";

        public static string Emit(List<Node> list)
        {
            var sb = new StringBuilder();
            foreach (var n in list) { if (sb.Length > 0) sb.Append(' '); EmitNode(n, sb); }
            return sb.ToString();
        }

        static void EmitNode(Node n, StringBuilder sb)
        {
            if (n.IsGroup) { sb.Append('(').Append(Emit(n.Children)).Append(')'); return; }
            if (n.IsName)
            {
                for (int i = 0; i < n.Parts.Count; i++)
                {
                    if (i > 0) sb.Append('.');
                    var p = n.Parts[i];
                    if (p == null) continue;
                    if (p == "*" && !n.Quoted[i]) sb.Append('*');
                    else if (n.Quoted[i]) { if (p.IndexOf(']') >= 0) sb.Append(Quote(p)); else sb.Append('[').Append(p).Append(']'); }
                    else sb.Append(p);
                }
                return;
            }
            if (n.Kind == TokKind.String) { sb.Append(QuoteStr(n.Text)); return; }
            sb.Append(n.Text);
        }

        /// Splits a list at top-level commas.
        public static List<List<Node>> SplitCommas(List<Node> list)
        {
            var res = new List<List<Node>>(); var cur = new List<Node>();
            foreach (var n in list) { if (n.IsOp(",")) { res.Add(cur); cur = new List<Node>(); } else cur.Add(n); }
            res.Add(cur);
            return res;
        }

        public static int IndexOfWord(List<Node> list, string w, int from = 0)
        {
            for (int i = from; i < list.Count; i++) if (list[i].IsWord(w)) return i;
            return -1;
        }
    }
}
