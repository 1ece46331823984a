// Stands in for SQL Server's built-in functions that SQLite lacks (DATEADD, DATEDIFF, DATEPART,
// CONVERT/CAST, STR, RIGHT/LEFT, LEN, CHARINDEX, ROUND(x, n, f), string or number "+"),
// served to SQLite as functions of its own.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    static class Functions
    {
        static readonly ConcurrentDictionary<string, SqlType> TypeCache = new ConcurrentDictionary<string, SqlType>();

        static Exception Fail(SqlError e) => new Exception("#msg " + e.Number + " " + e.Message);

        static object Guard(Func<object> f)
        {
            try { return f(); }
            catch (SqlError e) { throw Fail(e); }
        }

        static object N(object o) => o is DBNull ? null : o;

        public static void Register(SqliteConnection c, Func<string> dbName)
        {
            c.CreateFunction("sqlcast", (object v, string type) => Guard(() => Cast(N(v), type, null)), true);
            c.CreateFunction("sqlcast", (object v, string type, object style) => Guard(() => Cast(N(v), type, N(style))), true);
            c.CreateFunction("sqladd", (object a, object b) => Guard(() => Add(N(a), N(b))), true);
            c.CreateFunction("dateadd", (string part, object n, object d) => Guard(() => DateAdd(part, N(n), N(d))), true);
            c.CreateFunction("datediff", (string part, object a, object b) => Guard(() => DateDiff(part, N(a), N(b))), true);
            c.CreateFunction("datepart", (string part, object d) => Guard(() => N(d) == null ? null : (object)DatePart(part, SqlType.ToDate(N(d)))), true);
            c.CreateFunction("year", (object d) => Guard(() => N(d) == null ? null : (object)(long)SqlType.ToDate(N(d)).Year), true);
            c.CreateFunction("month", (object d) => Guard(() => N(d) == null ? null : (object)(long)SqlType.ToDate(N(d)).Month), true);
            c.CreateFunction("day", (object d) => Guard(() => N(d) == null ? null : (object)(long)SqlType.ToDate(N(d)).Day), true);
            c.CreateFunction("sqlright", (object s, long n) => N(s) == null ? null : Right(SqlType.ToText(N(s)), n), true);
            c.CreateFunction("sqlleft", (object s, long n) => N(s) == null ? null : Left(SqlType.ToText(N(s)), n), true);
            c.CreateFunction("len", (object s) => N(s) == null ? null : (object)(long)SqlType.ToText(N(s)).TrimEnd(' ').Length, true);
            c.CreateFunction("charindex", (object a, object b) => N(a) == null || N(b) == null ? null : (object)(long)(SqlType.ToText(N(b)).IndexOf(SqlType.ToText(N(a)), StringComparison.OrdinalIgnoreCase) + 1), true);
            c.CreateFunction("charindex", (object a, object b, long st) => N(a) == null || N(b) == null ? null : (object)CharIndex(SqlType.ToText(N(a)), SqlType.ToText(N(b)), st), true);
            c.CreateFunction("str", (object x) => Str(N(x), 10, 0), true);
            c.CreateFunction("str", (object x, long len) => Str(N(x), len, 0), true);
            c.CreateFunction("str", (object x, long len, long dec) => Str(N(x), len, dec), true);
            c.CreateFunction("round", (object x, long n, long f) => Guard(() => Round(N(x), n, f)), true);
            // A negative count gives an empty string here and in replicate below, whereas SQL
            // Server's SPACE and REPLICATE return NULL for a negative count.
            c.CreateFunction("space", (long n) => new string(' ', (int)Math.Max(0, n)), true);
            c.CreateFunction("replicate", (object s, long n) => N(s) == null ? null : new StringBuilder().Insert(0, SqlType.ToText(N(s)), (int)Math.Max(0, n)).ToString(), true);
            c.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
            c.CreateFunction("db_name", () => dbName(), false);
            // db_id gives the database's 1-based position in Catalog.List, not an id stored with
            // the database as SQL Server's DB_ID returns.
            c.CreateFunction("db_id", () => DbId(dbName()), false);
            c.CreateFunction("db_id", (string name) => DbId(name), false);
            c.CreateFunction("isnumeric", (object v) => N(v) == null ? 0L : SqlType.TryNumber(N(v), out _, out _, out _) ? 1L : 0L, true);
            c.CreateFunction("isdate", (object v) => N(v) is string && SqlType.TryDate(N(v), out _) ? 1L : 0L, true);
            c.CreateFunction("concat", (object[] args) => Concat(args), true);
            c.CreateFunction("sqldcmp", (object v, string lit) => DateCompare(N(v), lit), true);
        }

        /// A value compared with a date literal (Translator.DateLiterals): as dates when the value is
        /// a date (text in a date form, or a 'yyyyMMdd' text stored as an integer), else as SQLite
        /// would compare the value with the literal's text.
        static object DateCompare(object v, string lit)
        {
            if (v == null) return null;
            DateTime d = default;
            bool fecha = (v is string || (v is long n && n >= 17530101 && n <= 99991231)) && SqlType.TryDate(v, out d);
            if (fecha && SqlType.TryDate(lit, out var f)) return (long)d.CompareTo(f);
            if (v is string s) return (long)Math.Sign(string.Compare(s, lit, StringComparison.OrdinalIgnoreCase));
            if (SqlType.TryNumber(lit, out var x, out _, out _) && SqlType.TryNumber(v, out var y, out _, out _)) return (long)y.CompareTo(x);
            return -1L;
        }

        static object DbId(string name)
        {
            var l = Catalog.List();
            int i = l.FindIndex(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
            return i < 0 ? null : (object)(long)(i + 1);
        }

        static object Concat(object[] args)
        {
            var sb = new StringBuilder();
            foreach (var a in args) if (N(a) != null) sb.Append(SqlType.ToText(a));
            return sb.ToString();
        }

        public static object Cast(object v, string type, object style)
        {
            var t = TypeCache.GetOrAdd(type, s => SqlType.Parse(s));
            if (t == null) throw new SqlError(243, "Type " + type + " is not a defined system type.");
            if (v == null) return null;
            if (style != null && t.IsChar && SqlType.TryNumber(style, out var sd, out _, out _) && (v is string || v is DateTime) && SqlType.TryDate(v, out var d))
            {
                if (!(v is string vs) || vs.Contains('-') || vs.Contains(':') || vs.Length == 8)
                {
                    string f = Style((int)sd);
                    if (f != null) return t.Convert(d.ToString(f, CultureInfo.InvariantCulture));
                }
            }
            if (t.IsChar && v is string s2 && SqlType.TryDate(s2, out var dd) && s2.Length >= 19 && style == null)
            {
                // CONVERT(varchar, datetime) without a style: "Jan  1 2024 10:00AM"
                int h = dd.Hour % 12 == 0 ? 12 : dd.Hour % 12;
                return t.Convert(dd.ToString("MMM", CultureInfo.InvariantCulture) + " " + dd.Day.ToString().PadLeft(2) + " " + dd.Year + " "
                    + h.ToString().PadLeft(2) + ":" + dd.ToString("mm", CultureInfo.InvariantCulture) + (dd.Hour < 12 ? "AM" : "PM"));
            }
            if (t.Kind == TypeKind.Decimal && v is string ds && !SqlType.TryNumber(ds, out _, out _, out _))
                throw new SqlError(8114, "Error converting data type varchar to numeric.");
            return t.Convert(v);
        }

        /// <summary>
        /// Styles not in this table, among them 0, 9, 100, 109 and 113, give null, and Cast then
        /// converts as if no style were given, whereas SQL Server formats those styles and raises
        /// an error for a style number it does not know.
        /// </summary>
        static string Style(int s)
        {
            switch (s)
            {
                case 1: return "MM/dd/yy"; case 101: return "MM/dd/yyyy";
                case 3: return "dd/MM/yy"; case 103: return "dd/MM/yyyy";
                case 4: return "dd.MM.yy"; case 104: return "dd.MM.yyyy";
                case 5: return "dd-MM-yy"; case 105: return "dd-MM-yyyy";
                case 8: case 108: return "HH:mm:ss";
                case 10: return "MM-dd-yy"; case 110: return "MM-dd-yyyy";
                case 11: return "yy/MM/dd"; case 111: return "yyyy/MM/dd";
                case 12: return "yyMMdd"; case 112: return "yyyyMMdd";
                case 20: case 120: return "yyyy-MM-dd HH:mm:ss";
                case 21: case 121: return "yyyy-MM-dd HH:mm:ss.fff";
                case 23: return "yyyy-MM-dd";
                case 126: return "yyyy-MM-ddTHH:mm:ss.fff";
                default: return null;
            }
        }

        /// T-SQL "+": numbers add, strings join, a date plus a number adds days.
        public static object Add(object a, object b)
        {
            if (a == null || b == null) return null;
            bool sa = a is string, sb = b is string;
            if (sa && sb) return (string)a + (string)b;
            if (sa || sb)
            {
                var s = (string)(sa ? a : b); var o = sa ? b : a;
                if (o is byte[]) return s + SqlType.ToText(o);
                if (s.Length >= 10 && s[4] == '-' && SqlType.TryDate(s, out var d) && SqlType.TryNumber(o, out var days, out _, out _))
                    return SqlType.DateText(d.AddDays(days));
                if (!SqlType.TryNumber(s, out var sv, out var sInt, out var sl))
                    throw new SqlError(245, "Conversion failed when converting the varchar value '" + s + "' to data type " + (o is double ? "float" : "int") + ".");
                return Add(sInt ? (object)sl : sv, o);
            }
            if (a is long x && b is long y) return x + y;
            SqlType.TryNumber(a, out var da, out _, out _); SqlType.TryNumber(b, out var db, out _, out _);
            return da + db;
        }

        static string Unit(string part)
        {
            switch ((part ?? "").ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "year";
                case "quarter": case "qq": case "q": return "quarter";
                case "month": case "mm": case "m": return "month";
                case "dayofyear": case "dy": case "y": return "dayofyear";
                case "day": case "dd": case "d": return "day";
                case "week": case "wk": case "ww": return "week";
                case "weekday": case "dw": return "weekday";
                case "hour": case "hh": return "hour";
                case "minute": case "mi": case "n": return "minute";
                case "second": case "ss": case "s": return "second";
                case "millisecond": case "ms": return "millisecond";
                default: throw new SqlError(155, "'" + part + "' is not a recognized datepart option.", 15);
            }
        }

        static object DateAdd(string part, object n, object d)
        {
            if (n == null || d == null) return null;
            var dt = SqlType.ToDate(d);
            if (!SqlType.TryNumber(n, out var nd, out _, out _)) throw new SqlError(8116, "Argument data type varchar is invalid for argument 2 of dateadd function.");
            int k = (int)Math.Truncate(nd);
            switch (Unit(part))
            {
                case "year": dt = dt.AddYears(k); break;
                case "quarter": dt = dt.AddMonths(3 * k); break;
                case "month": dt = dt.AddMonths(k); break;
                case "week": dt = dt.AddDays(7 * k); break;
                case "hour": dt = dt.AddHours(k); break;
                case "minute": dt = dt.AddMinutes(k); break;
                case "second": dt = dt.AddSeconds(k); break;
                case "millisecond": dt = dt.AddMilliseconds(k); break;
                default: dt = dt.AddDays(k); break;
            }
            return SqlType.DateText(dt);
        }

        static object DateDiff(string part, object a, object b)
        {
            if (a == null || b == null) return null;
            var x = SqlType.ToDate(a); var y = SqlType.ToDate(b);
            long r;
            switch (Unit(part))
            {
                case "year": r = y.Year - x.Year; break;
                case "quarter": r = (y.Year - x.Year) * 4 + (y.Month - 1) / 3 - (x.Month - 1) / 3; break;
                case "month": r = (y.Year - x.Year) * 12 + y.Month - x.Month; break;
                case "week": r = ((y.Date.AddDays(-(int)y.DayOfWeek)) - x.Date.AddDays(-(int)x.DayOfWeek)).Days / 7; break;
                case "hour": r = (long)(Trunc(y, TimeSpan.TicksPerHour) - Trunc(x, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour; break;
                case "minute": r = (long)(Trunc(y, TimeSpan.TicksPerMinute) - Trunc(x, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute; break;
                case "second": r = (long)(Trunc(y, TimeSpan.TicksPerSecond) - Trunc(x, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond; break;
                case "millisecond": r = (long)(y - x).TotalMilliseconds; break;
                default: r = (y.Date - x.Date).Days; break;
            }
            return r;
        }

        static long Trunc(DateTime d, long unit) => d.Ticks - d.Ticks % unit;

        static long DatePart(string part, DateTime d)
        {
            switch (Unit(part))
            {
                case "year": return d.Year;
                case "quarter": return (d.Month - 1) / 3 + 1;
                case "month": return d.Month;
                case "dayofyear": return d.DayOfYear;
                // Week and weekday numbers here always take Sunday as the first day, as under SQL
                // Server's default SET DATEFIRST 7; SQL Server shifts both when DATEFIRST is
                // changed.
                case "week": return (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1;
                case "weekday": return (int)d.DayOfWeek + 1;
                case "hour": return d.Hour;
                case "minute": return d.Minute;
                case "second": return d.Second;
                case "millisecond": return d.Millisecond;
                default: return d.Day;
            }
        }

        /// <summary>
        /// A negative length gives an empty string in both helpers, whereas SQL Server's LEFT and
        /// RIGHT raise an invalid-length error.
        /// </summary>
        static string Right(string s, long n) => n <= 0 ? "" : n >= s.Length ? s : s.Substring(s.Length - (int)n);
        static string Left(string s, long n) => n <= 0 ? "" : n >= s.Length ? s : s.Substring(0, (int)n);

        static long CharIndex(string a, string b, long start)
        {
            int st = (int)Math.Max(0, start - 1);
            if (st > b.Length) return 0;
            return b.IndexOf(a, st, StringComparison.OrdinalIgnoreCase) + 1;
        }

        static object Str(object x, long len, long dec)
        {
            if (x == null) return null;
            // A value that is not a number gives null here, whereas SQL Server's STR raises a
            // conversion error for text that cannot become float.
            if (!SqlType.TryNumber(x, out var d, out _, out _)) return null;
            dec = Math.Max(0, Math.Min(16, dec));
            var s = Math.Round(d, (int)dec, MidpointRounding.AwayFromZero).ToString("F" + dec, CultureInfo.InvariantCulture);
            if (s.Length > len)
            {
                // fewer decimals first, then stars, as STR does
                var whole = Math.Round(d, 0, MidpointRounding.AwayFromZero).ToString("F0", CultureInfo.InvariantCulture);
                if (whole.Length > len) return new string('*', (int)Math.Max(0, len));
                int room = (int)len - whole.Length - 1;
                s = room > 0 ? Math.Round(d, room, MidpointRounding.AwayFromZero).ToString("F" + room, CultureInfo.InvariantCulture) : whole;
            }
            return s.PadLeft((int)len);
        }

        static object Round(object x, long n, long f)
        {
            if (x == null) return null;
            if (!SqlType.TryNumber(x, out var d, out var isInt, out var l)) throw new SqlError(8114, "Error converting data type varchar to float.");
            if (f == 0)
            {
                if (n >= 0) return isInt ? (object)l : Math.Round(d, (int)Math.Min(15, n), MidpointRounding.AwayFromZero);
                var p = Math.Pow(10, -n); return Math.Round(d / p, MidpointRounding.AwayFromZero) * p;
            }
            var q = Math.Pow(10, n);
            return Math.Truncate(d * q) / q;
        }
    }
}
