// Stands in for SQL Server's error messages: an error with SQL Server's number, class and text,
// sent to the client as an ERROR token.
using System;

namespace SqlServerStandIn
{
    class SqlError : Exception
    {
        public int Number;
        public byte Class;
        public SqlError(int number, string message, byte cls = 16) : base(message) { Number = number; Class = cls; }

        /// Turns a SQLite failure into the error SQL Server gives for the same fault.
        public static SqlError FromSqlite(string msg)
        {
            if (msg == null) msg = "";
            int p = msg.IndexOf("#msg", StringComparison.Ordinal);
            if (p >= 0)
            {
                // raised by a function of ours: "#msg NNN text"
                var rest = msg.Substring(p + 4).Trim();
                int sp = rest.IndexOf(' ');
                if (sp > 0 && int.TryParse(rest.Substring(0, sp), out int num)) return new SqlError(num, rest.Substring(sp + 1));
            }
            string After(string prefix) { int i = msg.IndexOf(prefix, StringComparison.Ordinal); return i < 0 ? null : msg.Substring(i + prefix.Length).Trim(); }
            string v;
            if ((v = After("no such table:")) != null) return new SqlError(208, "Invalid object name '" + Strip(v) + "'.");
            if ((v = After("no such column:")) != null) return new SqlError(207, "Invalid column name '" + LastPart(v) + "'.");
            if ((v = After("ambiguous column name:")) != null) return new SqlError(209, "Ambiguous column name '" + LastPart(v) + "'.");
            if ((v = After("no such function:")) != null) return new SqlError(195, "'" + v + "' is not a recognized built-in function name.");
            if ((v = After("UNIQUE constraint failed:")) != null)
            {
                var t = v.Split(',')[0].Trim(); var table = t.Contains('.') ? t.Substring(0, t.IndexOf('.')) : t;
                // Every UNIQUE failure is reported as a primary-key violation on a constraint
                // named PK_ plus the table name; SQL Server names the actual constraint and uses
                // error 2601 for a unique index.
                return new SqlError(2627, "Violation of PRIMARY KEY constraint 'PK_" + table + "'. Cannot insert duplicate key in object 'dbo." + table + "'.", 14);
            }
            if ((v = After("NOT NULL constraint failed:")) != null)
            {
                var table = v.Contains('.') ? v.Substring(0, v.IndexOf('.')) : v; var col = LastPart(v);
                return new SqlError(515, "Cannot insert the value NULL into column '" + col + "', table '" + table + "'; column does not allow nulls. INSERT fails.");
            }
            if ((v = After("duplicate column name:")) != null) return new SqlError(2705, "Column names in each table must be unique. Column name '" + v + "' is specified more than once.");
            if (msg.Contains("already exists") && msg.Contains("table"))
            {
                var i1 = msg.IndexOf("table", StringComparison.Ordinal) + 5; var e = msg.IndexOf("already", StringComparison.Ordinal);
                return new SqlError(2714, "There is already an object named '" + Strip(msg.Substring(i1, Math.Max(0, e - i1)).Trim()) + "' in the database.");
            }
            if (msg.Contains("values were supplied") || msg.Contains("values for") && msg.Contains("columns"))
                return new SqlError(213, "Column name or number of supplied values does not match table definition.");
            if ((v = After("near \"")) != null && msg.Contains("syntax error"))
                return new SqlError(102, "Incorrect syntax near '" + v.Substring(0, Math.Max(0, v.IndexOf('"'))) + "'.", 15);
            if (msg.Contains("incomplete input")) return new SqlError(102, "Incorrect syntax near the end of the statement.", 15);
            if (msg.Contains("database is locked") || msg.Contains("busy")) return new SqlError(1222, "Lock request time out period exceeded.");
            if (msg.Contains("misuse of aggregate")) return new SqlError(147, "An aggregate may not appear in the WHERE clause unless it is in a subquery contained in a HAVING clause or a select list.");
            if (msg.Contains("GROUP BY")) return new SqlError(8120, "Column is invalid in the select list because it is not contained in either an aggregate function or the GROUP BY clause.");
            // Any SQLite message not matched above passes through as error 50000 with SQLite's own
            // text, not a SQL Server message.
            return new SqlError(50000, msg);
        }

        static string Strip(string v)
        {
            v = v.Trim().Trim('"', '[', ']');
            int d = v.IndexOf('.');
            return d >= 0 && v.StartsWith("main.", StringComparison.OrdinalIgnoreCase) ? v.Substring(d + 1) : v;
        }
        static string LastPart(string v) { v = v.Trim(); int d = v.LastIndexOf('.'); return (d >= 0 ? v.Substring(d + 1) : v).Trim('"', '[', ']'); }
    }
}
