// Stands in for SQL Server's data types: the T-SQL type names a table or a CAST may use, how
// their values are kept in SQLite, and how they are converted on the way out.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SqlServerStandIn
{
    enum TypeKind { TinyInt, SmallInt, Int, BigInt, Bit, Float, Real, Decimal, DateTime, Date, Text, Binary }

    class SqlType
    {
        public TypeKind Kind;
        public string Name;      // T-SQL base name, lower case
        public int Length = -1;  // char types; -1 = max or none
        public int Precision = 18, Scale = 0;

        static readonly Dictionary<string, TypeKind> Known = new Dictionary<string, TypeKind>(StringComparer.OrdinalIgnoreCase)
        {
            {"tinyint",TypeKind.TinyInt},{"smallint",TypeKind.SmallInt},{"int",TypeKind.Int},{"integer",TypeKind.Int},{"bigint",TypeKind.BigInt},
            {"bit",TypeKind.Bit},{"float",TypeKind.Float},{"real",TypeKind.Real},{"double precision",TypeKind.Float},
            {"decimal",TypeKind.Decimal},{"numeric",TypeKind.Decimal},{"dec",TypeKind.Decimal},{"money",TypeKind.Decimal},{"smallmoney",TypeKind.Decimal},
            {"datetime",TypeKind.DateTime},{"datetime2",TypeKind.DateTime},{"smalldatetime",TypeKind.DateTime},{"datetimeoffset",TypeKind.DateTime},
            {"date",TypeKind.Date},{"time",TypeKind.Text},
            {"char",TypeKind.Text},{"varchar",TypeKind.Text},{"nchar",TypeKind.Text},{"nvarchar",TypeKind.Text},{"text",TypeKind.Text},
            {"ntext",TypeKind.Text},{"sysname",TypeKind.Text},{"xml",TypeKind.Text},{"uniqueidentifier",TypeKind.Text},{"sql_variant",TypeKind.Text},
            {"binary",TypeKind.Binary},{"varbinary",TypeKind.Binary},{"image",TypeKind.Binary},{"timestamp",TypeKind.Binary},{"rowversion",TypeKind.Binary},
        };

        public static bool IsKnown(string baseName) => Known.ContainsKey(baseName);

        /// Parses "nvarchar(50)", "decimal(18, 2)", "varchar(max)", "INTEGER"; null when unknown.
        public static SqlType Parse(string spec)
        {
            if (string.IsNullOrWhiteSpace(spec)) return null;
            spec = spec.Trim();
            string name = spec, args = null;
            int p = spec.IndexOf('(');
            if (p >= 0) { name = spec.Substring(0, p).Trim(); int q = spec.LastIndexOf(')'); args = spec.Substring(p + 1, (q > p ? q : spec.Length) - p - 1); }
            name = string.Join(" ", name.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)).ToLowerInvariant();
            if (!Known.TryGetValue(name, out var kind))
            {
                // SQLite's own names, for columns of tables the stand-in made
                if (name.Contains("int")) kind = TypeKind.Int;
                else if (name.Contains("char") || name.Contains("text") || name.Contains("clob")) kind = TypeKind.Text;
                else if (name.Contains("real") || name.Contains("floa") || name.Contains("doub")) kind = TypeKind.Float;
                else if (name.Contains("blob")) kind = TypeKind.Binary;
                else return null;
            }
            var t = new SqlType { Kind = kind, Name = name == "integer" ? "int" : name };
            if (name == "money") { t.Precision = 19; t.Scale = 4; }
            if (name == "smallmoney") { t.Precision = 10; t.Scale = 4; }
            // A char, varchar, nchar or nvarchar named without a length gets length 1 in this
            // stub, even in a CAST, where SQL Server uses 30 for CAST and CONVERT.
            if (args != null)
            {
                var a = args.Split(',');
                if (kind == TypeKind.Decimal)
                {
                    // A precision outside 1 to 38 is clamped silently here, whereas SQL Server
                    // rejects the type with an error.
                    if (int.TryParse(a[0].Trim(), out int pr)) t.Precision = Math.Max(1, Math.Min(38, pr));
                    // A scale above the precision is clamped to the precision here, whereas SQL
                    // Server rejects such a declaration.
                    if (a.Length > 1 && int.TryParse(a[1].Trim(), out int sc)) t.Scale = Math.Max(0, Math.Min(t.Precision, sc));
                }
                else if (kind == TypeKind.Text || kind == TypeKind.Binary)
                {
                    if (int.TryParse(a[0].Trim(), out int len)) t.Length = len;
                }
            }
            else if (kind == TypeKind.Text && (name == "char" || name == "varchar" || name == "nchar" || name == "nvarchar")) t.Length = 1;
            if (name == "uniqueidentifier") t.Length = 36;
            return t;
        }

        public string Spec()
        {
            switch (Kind)
            {
                case TypeKind.Decimal: return Name == "money" || Name == "smallmoney" ? Name : Name + "(" + Precision + "," + Scale + ")";
                case TypeKind.Text: case TypeKind.Binary:
                    return (Name == "char" || Name == "varchar" || Name == "nchar" || Name == "nvarchar" || Name == "binary" || Name == "varbinary")
                        ? Name + "(" + (Length < 0 ? "-1" : Length.ToString()) + ")" : Name;
                default: return Name;
            }
        }

        public bool IsChar => Kind == TypeKind.Text;

        public static SqlType Of(TypeKind k, string name) => new SqlType { Kind = k, Name = name };
        public static readonly SqlType IntT = Of(TypeKind.Int, "int");
        public static readonly SqlType BigIntT = Of(TypeKind.BigInt, "bigint");
        public static readonly SqlType FloatT = Of(TypeKind.Float, "float");
        public static readonly SqlType DateTimeT = Of(TypeKind.DateTime, "datetime");
        public static readonly SqlType NVarCharT = new SqlType { Kind = TypeKind.Text, Name = "nvarchar", Length = 4000 };

        // ---- values ----
        public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss.fff";
        static readonly string[] DateFormats = {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss",
            "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.FFF", "MM/dd/yyyy", "MM/dd/yyyy HH:mm:ss", "M/d/yyyy", "M/d/yyyy H:mm:ss", "M/d/yyyy h:mm:ss tt",
            "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss", "MM-dd-yyyy", "yyyy-M-d", "HH:mm:ss", "HH:mm:ss.FFF",
        };

        public static bool TryDate(object v, out DateTime d)
        {
            d = default;
            if (v is DateTime dt) { d = dt; return true; }
            if (v is string s)
            {
                s = s.Trim();
                if (DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                {
                    if (s.Length <= 12 && s.Contains(':')) d = new DateTime(1900, 1, 1) + d.TimeOfDay;
                    return true;
                }
                return false;
            }
            // a number is days since 1900-01-01; outside datetime's range (1753-9999) it is no date,
            // except a 'yyyyMMdd' text that SQLite's numeric affinity stored as an integer
            if (v is long l && l >= -53690 && l < 2958464) { d = new DateTime(1900, 1, 1).AddDays(l); return true; }
            if (v is long ymd) return DateTime.TryParseExact(ymd.ToString(CultureInfo.InvariantCulture), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
            if (v is double f && f >= -53690 && f < 2958464) { d = new DateTime(1900, 1, 1).AddDays(f); return true; }
            return false;
        }

        public static DateTime ToDate(object v)
        {
            if (TryDate(v, out var d)) return d;
            throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
        }

        public static string DateText(DateTime d) => d.ToString(DateTimeFormat, CultureInfo.InvariantCulture);

        public static bool TryNumber(object v, out double d, out bool isInt, out long l)
        {
            d = 0; l = 0; isInt = false;
            switch (v)
            {
                case long x: l = x; d = x; isInt = true; return true;
                case double x: d = x; return true;
                case string s:
                    s = s.Trim();
                    if (long.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l)) { d = l; isInt = true; return true; }
                    if (s.Length > 0 && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return true;
                    return false;
            }
            return false;
        }

        public static string TypeNameOf(object v) => v is string ? "varchar" : v is double ? "float" : v is byte[] ? "varbinary" : "int";

        /// Converts a SQLite value to this type, as CAST does; null stays null.
        public object Convert(object v, bool forCast = true)
        {
            if (v == null || v is DBNull) return null;
            switch (Kind)
            {
                case TypeKind.TinyInt: case TypeKind.SmallInt: case TypeKind.Int: case TypeKind.BigInt:
                    {
                        if (v is DateTime) throw new SqlError(529, "Explicit conversion from data type datetime to int is not allowed.");
                        // As in SQL Server, an empty or blank string converts to 0 (CAST('' AS int)).
                        if (v is string vacio && vacio.Trim().Length == 0) return 0L;
                        if (!TryNumber(v, out var d, out var isInt, out var l))
                        {
                            // This stub turns 'true' and 'false' into 1 and 0 for int, unlike SQL
                            // Server, which accepts those strings only for bit and fails the
                            // conversion to int.
                            if (v is string vs && (vs.Equals("true", StringComparison.OrdinalIgnoreCase) || vs.Equals("false", StringComparison.OrdinalIgnoreCase)) && Kind == TypeKind.Int)
                                return vs.Equals("true", StringComparison.OrdinalIgnoreCase) ? 1L : 0L;
                            throw new SqlError(245, "Conversion failed when converting the " + TypeNameOf(v) + " value '" + v + "' to data type " + Name + ".");
                        }
                        if (!isInt)
                        {
                            if (v is string) throw new SqlError(245, "Conversion failed when converting the varchar value '" + v + "' to data type " + Name + ".");
                            l = (long)Math.Truncate(d);
                        }
                        long max = Kind == TypeKind.TinyInt ? 255 : Kind == TypeKind.SmallInt ? short.MaxValue : Kind == TypeKind.Int ? int.MaxValue : long.MaxValue;
                        long min = Kind == TypeKind.TinyInt ? 0 : Kind == TypeKind.SmallInt ? short.MinValue : Kind == TypeKind.Int ? int.MinValue : long.MinValue;
                        if (l > max || l < min) throw new SqlError(8115, "Arithmetic overflow error converting expression to data type " + Name + ".");
                        return l;
                    }
                case TypeKind.Bit:
                    {
                        if (v is string s)
                        {
                            if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                            if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
                        }
                        if (!TryNumber(v, out var d, out _, out _)) throw new SqlError(245, "Conversion failed when converting the " + TypeNameOf(v) + " value '" + v + "' to data type bit.");
                        return d != 0 ? 1L : 0L;
                    }
                case TypeKind.Float: case TypeKind.Real:
                    {
                        if (v is string vacio && vacio.Trim().Length == 0) return 0.0;
                        if (!TryNumber(v, out var d, out _, out _)) throw new SqlError(8114, "Error converting data type " + TypeNameOf(v) + " to " + Name + ".");
                        return d;
                    }
                case TypeKind.Decimal:
                    {
                        if (!TryNumber(v, out var d, out _, out _)) throw new SqlError(8114, "Error converting data type " + TypeNameOf(v) + " to numeric.");
                        // Only rounding to the scale happens here, kept as a double, with no check
                        // against the precision, while SQL Server raises arithmetic overflow
                        // (8115) for a value with too many digits.
                        return Math.Round(d, Scale, MidpointRounding.AwayFromZero);
                    }
                // The result keeps whole milliseconds, so datetime2, smalldatetime and
                // datetimeoffset all share the datetime text form and any offset is lost; SQL
                // Server rounds datetime to .000, .003 or .007 and keeps the others' own
                // precision.
                case TypeKind.DateTime: return DateText(ToDate(v));
                case TypeKind.Date: return ToDate(v).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                // Text becomes UTF-8 bytes in this stub, whereas SQL Server gives the bytes of the
                // string in its own type, UTF-16 for nvarchar or the collation's code page for
                // varchar.
                case TypeKind.Binary: return v is byte[] ? v : System.Text.Encoding.UTF8.GetBytes(ToText(v));
                default:
                    {
                        var s = ToText(v);
                        // Only a CAST truncates text to the length; with forCast false the longer
                        // string is kept, where SQL Server fails an insert with a
                        // string-or-binary-truncation error.
                        if (Length > 0 && s.Length > Length && forCast) s = s.Substring(0, Length);
                        return s;
                    }
            }
        }

        public static string ToText(object v)
        {
            switch (v)
            {
                case null: return null;
                case double d: return d.ToString("0.##############", CultureInfo.InvariantCulture);
                case long l: return l.ToString(CultureInfo.InvariantCulture);
                // Bytes become "0x" and hex digits here, while SQL Server's CAST of binary to a
                // char type reinterprets the bytes as characters.
                case byte[] b: return "0x" + System.Convert.ToHexString(b);
                default: return v.ToString();
            }
        }
    }
}
