// Stand-in for Microsoft SQL Server: its data types, T-SQL value conversions and the T-SQL functions given to SQLite.
using System.Globalization;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStub;

enum TK { TinyInt, SmallInt, Int, BigInt, Bit, Real, Float, Decimal, Money, DateTime, Date, Guid, NVarChar, VarBinary }

sealed class SqlType
{
    public TK K; public byte Prec = 38, Scale; public bool Max; public int Len = -1;
    public SqlType(TK k) { K = k; }
    public static readonly SqlType Int = new(TK.Int), BigInt = new(TK.BigInt), Bit = new(TK.Bit), Float = new(TK.Float),
        DateTime = new(TK.DateTime), Guid = new(TK.Guid), NVarChar = new(TK.NVarChar), VarBinary = new(TK.VarBinary) { Max = true },
        Decimal0 = new(TK.Decimal) { Scale = 0 }, Money = new(TK.Money);
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    // Declared T-SQL type ("nvarchar(50)", "decimal(18,2)") → type. SQLite's own affinity names are upper case: null.
    public static SqlType Parse(string decl)
    {
        // SQLite reports the declared types int, integer, real, text, blob in upper case
        if (string.IsNullOrWhiteSpace(decl)) return null;
        if (decl == "REAL") return Float;
        string n = decl.ToLowerInvariant().Replace("[", "").Replace("]", "").Trim(), arg = null;
        int p = n.IndexOf('(');
        if (p >= 0) { arg = n.Substring(p + 1).TrimEnd(')', ' '); n = n.Substring(0, p).Trim(); }
        if (arg == "-1") arg = "max";
        if (n.StartsWith("sys.")) n = n.Substring(4);
        string[] a = arg?.Split(',');
        int A(int i, int d) => a != null && a.Length > i && int.TryParse(a[i].Trim(), out var v) ? v : d;
        switch (n)
        {
            case "int": case "integer": return Int;
            case "bigint": return BigInt;
            case "smallint": return new SqlType(TK.SmallInt);
            case "tinyint": return new SqlType(TK.TinyInt);
            case "bit": return Bit;
            case "float": return A(0, 53) <= 24 ? new SqlType(TK.Real) : Float;
            case "real": return new SqlType(TK.Real);
            case "decimal": case "numeric": case "dec": return new SqlType(TK.Decimal) { Prec = (byte)A(0, 18), Scale = (byte)A(1, 0) };
            case "money": case "smallmoney": return Money;
            // datetime2, datetimeoffset and smalldatetime all become datetime here, so the extra
            // fractional-second digits of datetime2 and the offset of datetimeoffset are lost,
            // unlike SQL Server, which keeps both.
            case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset": return DateTime;
            case "date": return new SqlType(TK.Date);
            case "uniqueidentifier": return Guid;
            // time, char and varchar become nvarchar in this stub. When the length is omitted, Len
            // stays -1, which means no limit. SQL Server instead uses length 1 in declarations and
            // 30 in CAST and CONVERT.
            case "char": case "varchar": case "nchar": case "nvarchar": case "sysname": case "time":
                return arg == "max" ? new SqlType(TK.NVarChar) { Max = true } : new SqlType(TK.NVarChar) { Len = A(0, n == "sysname" ? 128 : -1) };
            case "text": case "ntext": case "xml": return new SqlType(TK.NVarChar) { Max = true };
            case "binary": case "varbinary": case "timestamp": case "rowversion":
                return arg == "max" ? VarBinary : new SqlType(TK.VarBinary) { Len = A(0, -1) };
            case "image": case "blob": return VarBinary;
        }
        return null;
    }

    // Declaration used when the stand-in creates a table itself (SELECT ... INTO).
    public string Decl => K switch
    {
        TK.TinyInt => "tinyint", TK.SmallInt => "smallint", TK.Int => "int", TK.BigInt => "bigint", TK.Bit => "bit", TK.Real => "real",
        TK.Float => "float", TK.Decimal => $"decimal({Prec},{Scale})", TK.Money => "money", TK.DateTime => "datetime", TK.Date => "date",
        TK.Guid => "uniqueidentifier COLLATE CI", TK.NVarChar => "nvarchar(-1) COLLATE CI", _ => "varbinary(-1)"
    };

    // Type of a value that carries no declared type: what SQLite holds.
    public static SqlType OfValues(IEnumerable<object> values)
    {
        bool any = false, real = false, text = false, blob = false, big = false, dates = true, guids = true;
        foreach (var v in values)
        {
            if (v == null) continue;
            any = true;
            if (v is long l) { if (l > int.MaxValue || l < int.MinValue) big = true; dates = guids = false; }
            else if (v is double) { real = true; dates = guids = false; }
            else if (v is string s) { text = true; if (!Cv.DateRx.IsMatch(s)) dates = false; if (!Cv.GuidRx.IsMatch(s)) guids = false; }
            else { blob = true; dates = guids = false; }
        }
        if (!any) return NVarChar;
        if (text) return dates ? DateTime : guids ? Guid : real || blob || big ? NVarChar : NVarChar;
        if (blob) return VarBinary;
        return real ? Float : big ? BigInt : Int;
    }
}

class SqlError : Exception
{
    public int Number, Class;
    [ThreadStatic] public static SqlError Last; // thrown inside a SQLite function: SQLite keeps only the message
    public SqlError(string msg, int number = 50000, int cls = 16) : base(msg) { Number = number; Class = cls; Last = this; }
}

// Conversions between CLR values (TDS), SQLite values (long, double, string, byte[], null) and T-SQL types.
static class Cv
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public static readonly Regex DateRx = new(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$");
    public static readonly Regex GuidRx = new(@"^[0-9A-F]{8}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{12}$");
    static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyyMMdd",
        "yyyyMMdd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss", "dd.MM.yyyy", "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy H:mm:ss",
        "yyyy-MM-dd HH:mm:ss.FFFFFFF", "MM/dd/yyyy", "MM/dd/yyyy HH:mm:ss", "yyyy.MM.dd", "dd/MM/yyyy" };

    /// <summary>
    /// The stub keeps milliseconds exactly. SQL Server's datetime rounds them to steps of about
    /// 1/300 of a second (.000, .003, .007).
    /// </summary>
    public static string FmtDate(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
    public static string FmtGuid(Guid g) => g.ToString("D").ToUpperInvariant();

    public static object ToDb(object v) => v switch
    {
        null => null, DBNull => null, bool b => b ? 1L : 0L, byte x => (long)x, short x => (long)x, int x => (long)x, long x => x,
        float f => (double)f, double d => d, decimal m => m == decimal.Truncate(m) && Math.Abs(m) < long.MaxValue ? (object)(long)m : (double)m,
        DateTime d => FmtDate(d), DateTimeOffset o => FmtDate(o.DateTime), Guid g => FmtGuid(g), TimeSpan t => t.ToString(),
        string s => s, byte[] b => b, char[] c => new string(c), _ => Convert.ToString(v, Inv)
    };

    public static bool TryDate(object v, out DateTime d)
    {
        d = default;
        if (v is string s)
        {
            s = s.Trim();
            return DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.None, out d) || DateTime.TryParse(s, Inv, DateTimeStyles.None, out d);
        }
        if (v is long || v is double) { d = new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v, Inv)); return true; }
        return false;
    }

    public static DateTime Date(object v) => TryDate(v, out var d) ? d : throw new SqlError("Conversion failed when converting date and/or time from character string.", 241);

    public static bool TryNum(object v, out double d)
    {
        d = 0;
        switch (v)
        {
            case long l: d = l; return true;
            case double x: d = x; return true;
            case string s: return double.TryParse(s.Trim(), NumberStyles.Float, Inv, out d);
        }
        return false;
    }

    static object Int(object v, long min, long max, string name)
    {
        long r;
        if (v is long l) r = l;
        else if (v is double d) r = (long)Math.Truncate(d);
        else if (v is string s && long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out var p)) r = p;
        else if (v is string s2 && double.TryParse(s2.Trim(), NumberStyles.Float, Inv, out var q)) r = (long)Math.Truncate(q);
        else throw new SqlError($"Conversion failed when converting the value '{Str(v)}' to data type {name}.", 245);
        if (r < min || r > max) throw new SqlError($"Arithmetic overflow error converting expression to data type {name}.", 8115);
        return r;
    }

    public static string Str(object v) => v switch
    {
        null => null, string s => s, long l => l.ToString(Inv), double d => d.ToString("R", Inv),
        byte[] b => "0x" + Convert.ToHexString(b), _ => Convert.ToString(v, Inv)
    };

    // CAST/CONVERT of a SQLite value to a T-SQL type; the result is again a SQLite value.
    public static object To(object v, SqlType t, long? style = null)
    {
        if (v == null || t == null) return v;
        switch (t.K)
        {
            case TK.TinyInt: return Int(v, 0, 255, "tinyint");
            case TK.SmallInt: return Int(v, short.MinValue, short.MaxValue, "smallint");
            case TK.Int: return Int(v, int.MinValue, int.MaxValue, "int");
            case TK.BigInt: return Int(v, long.MinValue, long.MaxValue, "bigint");
            case TK.Bit:
                if (v is string bs) { if (bs.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L; if (bs.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L; }
                return TryNum(v, out var bd) ? (bd != 0 ? 1L : 0L) : throw new SqlError($"Conversion failed when converting the value '{Str(v)}' to data type bit.", 245);
            case TK.Real: case TK.Float: case TK.Decimal: case TK.Money:
                if (!TryNum(v, out var f)) throw new SqlError($"Error converting data type {Str(v)} to {t.K.ToString().ToLowerInvariant()}.", 8114);
                // Decimal here is a double rounded to Scale, and Prec is never checked. SQL Server
                // stores the value exactly and raises arithmetic overflow 8115 when a value has
                // more digits than the precision allows.
                if (t.K == TK.Decimal) { f = Math.Round(f, t.Scale, MidpointRounding.AwayFromZero); if (t.Scale == 0 && Math.Abs(f) < 9e18) return (long)f; }
                if (t.K == TK.Money) f = Math.Round(f, 4, MidpointRounding.AwayFromZero);
                return f;
            case TK.DateTime: return FmtDate(Date(v));
            case TK.Date: return FmtDate(Date(v).Date);
            case TK.Guid:
                if (v is byte[] gb && gb.Length == 16) return FmtGuid(new Guid(gb));
                return System.Guid.TryParse(Str(v), out var g) ? FmtGuid(g) : throw new SqlError("Conversion failed when converting from a character string to uniqueidentifier.", 8169);
            case TK.VarBinary: return v is byte[] ? v : v is string vs ? Encoding.Unicode.GetBytes(vs) : BitConverter.GetBytes(Convert.ToInt64(v, Inv)).Reverse().ToArray();
            default:
                string r;
                if (v is string sv && style != null && TryDate(sv, out var dt) && DateRx.IsMatch(sv)) r = FmtStyle(dt, style.Value);
                else if (v is double dv && style == null) r = dv.ToString(Math.Abs(dv) >= 1e15 || (dv != 0 && Math.Abs(dv) < 1e-4) ? "0.#####e+0" : "0.################", Inv);
                else r = Str(v);
                return t.Len > 0 && r.Length > t.Len ? r.Substring(0, t.Len) : r;
        }
    }

    static string FmtStyle(DateTime d, long style) => d.ToString((style % 100) switch
    {
        1 => style >= 100 ? "MM/dd/yyyy" : "MM/dd/yy", 2 => style >= 100 ? "yyyy.MM.dd" : "yy.MM.dd", 3 => style >= 100 ? "dd/MM/yyyy" : "dd/MM/yy",
        4 => style >= 100 ? "dd.MM.yyyy" : "dd.MM.yy", 5 => style >= 100 ? "dd-MM-yyyy" : "dd-MM-yy", 6 => "dd MMM yyyy", 8 => "HH:mm:ss",
        10 => "MM-dd-yyyy", 11 => "yyyy/MM/dd", 12 => style >= 100 ? "yyyyMMdd" : "yyMMdd", 20 => "yyyy-MM-dd HH:mm:ss", 21 => "yyyy-MM-dd HH:mm:ss.fff",
        23 => "yyyy-MM-dd", 26 => "yyyy-MM-ddTHH:mm:ss.fff", 27 => "yyyy-MM-ddTHH:mm:ss.fff", _ => "MMM d yyyy h:mmtt"
    }, Inv);

    // SQLite value → CLR value of the SQL type, for the TDS stream.
    public static object ToClr(object v, SqlType t)
    {
        if (v == null) return null;
        v = To(v, t.K == TK.NVarChar ? new SqlType(TK.NVarChar) : t);
        return t.K switch
        {
            TK.TinyInt or TK.SmallInt or TK.Int or TK.BigInt => (long)v, TK.Bit => (long)v != 0, TK.Real or TK.Float => Convert.ToDouble(v, Inv),
            TK.Decimal or TK.Money => Convert.ToDecimal(v, Inv), TK.DateTime or TK.Date => Date(v), TK.Guid => System.Guid.Parse((string)v), _ => v
        };
    }

    // ---- T-SQL functions and collation registered on every SQLite connection ----
    public static int CiCompare(string a, string b)
    {
        int la = a.Length, lb = b.Length;
        while (la > 0 && a[la - 1] == ' ') la--;
        while (lb > 0 && b[lb - 1] == ' ') lb--;
        for (int i = 0; i < Math.Min(la, lb); i++)
        {
            int x = Key(a[i]), y = Key(b[i]);
            if (x != y) return x < y ? -1 : 1;
        }
        return la.CompareTo(lb);
    }
    static int Key(char c) { c = char.ToUpperInvariant(c); return c == 'Ё' ? 0x415 * 2 + 1 : c * 2; }

    static readonly Dictionary<string, Regex> likeCache = new();
    public static bool Like(string pattern, string value, string esc = null)
    {
        string key = pattern + "\u0001" + esc;
        Regex rx;
        lock (likeCache)
            if (!likeCache.TryGetValue(key, out rx))
            {
                var sb = new StringBuilder("^");
                for (int i = 0; i < pattern.Length; i++)
                {
                    char c = pattern[i];
                    if (esc != null && esc.Length > 0 && c == esc[0] && i + 1 < pattern.Length) sb.Append(Regex.Escape(pattern[++i].ToString()));
                    else if (c == '%') sb.Append(".*");
                    else if (c == '_') sb.Append('.');
                    else if (c == '[' && pattern.IndexOf(']', i + 1) > i + 1)
                    {
                        int e = pattern.IndexOf(']', i + 1);
                        string set = pattern.Substring(i + 1, e - i - 1);
                        sb.Append('[').Append(set.StartsWith("^") ? "^" + Regex.Escape(set.Substring(1)).Replace("\\-", "-") : Regex.Escape(set).Replace("\\-", "-")).Append(']');
                        i = e;
                    }
                    else sb.Append(Regex.Escape(c.ToString()));
                }
                likeCache[key] = rx = new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);
            }
        return rx.IsMatch(value) || (value.EndsWith(' ') && rx.IsMatch(value.TrimEnd(' ')));
    }

    static object N(object v) => v is DBNull ? null : v;
    static string S(object v) => Str(N(v));

    static DateTime Add(string part, long n, DateTime d) => part switch
    {
        "year" or "yy" or "yyyy" => d.AddYears((int)n), "quarter" or "qq" or "q" => d.AddMonths(3 * (int)n), "month" or "mm" or "m" => d.AddMonths((int)n),
        "week" or "wk" or "ww" => d.AddDays(7 * n), "hour" or "hh" => d.AddHours(n), "minute" or "mi" or "n" => d.AddMinutes(n),
        "second" or "ss" or "s" => d.AddSeconds(n), "millisecond" or "ms" => d.AddMilliseconds(n), _ => d.AddDays(n)
    };

    public static long Part(string part, DateTime d) => part switch
    {
        "year" or "yy" or "yyyy" => d.Year, "quarter" or "qq" or "q" => (d.Month + 2) / 3, "month" or "mm" or "m" => d.Month,
        "dayofyear" or "dy" or "y" => d.DayOfYear, "week" or "wk" or "ww" => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1,
        "weekday" or "dw" or "w" => (int)d.DayOfWeek + 1, "hour" or "hh" => d.Hour, "minute" or "mi" or "n" => d.Minute,
        "second" or "ss" or "s" => d.Second, "millisecond" or "ms" => d.Millisecond, _ => d.Day
    };

    static long Diff(string part, DateTime a, DateTime b) => part switch
    {
        "year" or "yy" or "yyyy" => b.Year - a.Year, "quarter" or "qq" or "q" => (b.Year - a.Year) * 4 + (b.Month + 2) / 3 - (a.Month + 2) / 3,
        "month" or "mm" or "m" => (b.Year - a.Year) * 12 + b.Month - a.Month, "week" or "wk" or "ww" => ((b.Date - a.Date).Days + (int)a.DayOfWeek - (int)b.DayOfWeek) / 7,
        "hour" or "hh" => (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour,
        "minute" or "mi" or "n" => (Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute,
        "second" or "ss" or "s" => (Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond,
        "millisecond" or "ms" => (long)(b - a).TotalMilliseconds, _ => (b.Date - a.Date).Days
    };
    static long Trunc(DateTime d, long unit) => d.Ticks / unit * unit;

    public static object Add(object a, object b)
    {
        a = N(a); b = N(b);
        if (a == null || b == null) return null;
        if (a is string sa && b is string sb) return sa + sb;
        if (a is byte[] ba && b is byte[] bb) return ba.Concat(bb).ToArray();
        if (a is string da && DateRx.IsMatch(da) && TryNum(b, out var nb)) return FmtDate(Date(da).AddDays(nb));
        // When two longs overflow, the stub returns the sum as a double. SQL Server raises error
        // 8115 for int or bigint overflow instead.
        if (a is long la && b is long lb) { long r = la + lb; return ((la ^ r) & (lb ^ r)) < 0 ? (double)la + lb : r; }
        if (!TryNum(a, out var x)) throw new SqlError($"Conversion failed when converting the varchar value '{Str(a)}' to data type int.", 245);
        if (!TryNum(b, out var y)) throw new SqlError($"Conversion failed when converting the varchar value '{Str(b)}' to data type int.", 245);
        return (a is string ? b is long : a is long) && x + y == Math.Floor(x + y) ? (object)(long)(x + y) : x + y;
    }

    public static long ObjId(string name)
    {
        uint h = 2166136261;
        foreach (char ch in name.ToUpperInvariant()) h = (h ^ ch) * 16777619;
        // The id is a hash of the upper-cased name, so the same name always gives the same id and
        // two names can collide. SQL Server assigns object ids in its catalog.
        return (h & 0x3FFFFFFF) + 1000;
    }

    public static void Register(SqliteConnection c, Session s)
    {
        c.CreateFunction("tobjid", (string n) => ObjId(n));
        c.CreateCollation("CI", CiCompare);
        c.CreateFunction("tconvert", (string t, object v) => To(N(v), SqlType.Parse(t)));
        c.CreateFunction("tconvert", (string t, object v, object st) => To(N(v), SqlType.Parse(t), N(st) is long l ? l : null));
        c.CreateFunction("tadd", (object a, object b) => Add(a, b));
        // SYSDATETIME gets the same millisecond string as GETDATE here. SQL Server returns
        // datetime2(7) with 100-nanosecond precision.
        c.CreateFunction("getdate", () => FmtDate(DateTime.Now));
        c.CreateFunction("sysdatetime", () => FmtDate(DateTime.Now));
        c.CreateFunction("getutcdate", () => FmtDate(DateTime.UtcNow));
        c.CreateFunction("dateadd", (string p, object n, object d) => N(n) == null || N(d) == null ? null : FmtDate(Add(p, Convert.ToInt64(Math.Truncate(Convert.ToDouble(N(n), Inv))), Date(N(d)))));
        c.CreateFunction("datediff", (string p, object a, object b) => N(a) == null || N(b) == null ? null : (object)Diff(p, Date(N(a)), Date(N(b))));
        c.CreateFunction("datepart", (string p, object d) => N(d) == null ? null : (object)Part(p, Date(N(d))));
        c.CreateFunction("datename", (string p, object d) => N(d) == null ? null : p is "month" or "mm" or "m" ? Date(N(d)).ToString("MMMM", Inv) : p is "weekday" or "dw" ? Date(N(d)).DayOfWeek.ToString() : Part(p, Date(N(d))).ToString(Inv));
        c.CreateFunction("year", (object d) => N(d) == null ? null : (object)(long)Date(N(d)).Year);
        c.CreateFunction("month", (object d) => N(d) == null ? null : (object)(long)Date(N(d)).Month);
        c.CreateFunction("day", (object d) => N(d) == null ? null : (object)(long)Date(N(d)).Day);
        c.CreateFunction("eomonth", (object d) => { if (N(d) == null) return null; var x = Date(N(d)); return FmtDate(new DateTime(x.Year, x.Month, 1).AddMonths(1).AddDays(-1)); });
        c.CreateFunction("datefromparts", (long y, long m, long d) => FmtDate(new DateTime((int)y, (int)m, (int)d)));
        c.CreateFunction("tlen", (object v) => N(v) == null ? null : (object)(long)S(v).TrimEnd(' ').Length);
        // Every value that is neither a string nor binary counts as 8 bytes, and every string as 2
        // bytes per character. SQL Server gives 4 for int, 1 for tinyint, and 1 byte per character
        // for varchar.
        c.CreateFunction("datalength", (object v) => N(v) == null ? null : (object)(long)(v is byte[] b ? b.Length : v is string st ? st.Length * 2 : 8));
        c.CreateFunction("charindex", (object f, object v) => N(f) == null || N(v) == null ? null : (object)(long)(S(v).IndexOf(S(f), StringComparison.OrdinalIgnoreCase) + 1));
        c.CreateFunction("charindex", (object f, object v, long st) => N(f) == null || N(v) == null ? null : (object)(long)(st > S(v).Length ? 0 : S(v).IndexOf(S(f), (int)Math.Max(0, st - 1), StringComparison.OrdinalIgnoreCase) + 1));
        c.CreateFunction("patindex", (object p, object v) => { if (N(p) == null || N(v) == null) return null; string sv = S(v); for (int i = 0; i < sv.Length; i++) if (Like(S(p).TrimStart('%'), sv.Substring(i) + (S(p).EndsWith("%") ? "" : ""))) return (object)(long)(i + 1); return 0L; });
        // A negative length is clamped to 0 in this stub. SQL Server's LEFT and RIGHT raise
        // "Invalid length parameter" instead.
        c.CreateFunction("tleft", (object v, long n) => N(v) == null ? null : S(v).Substring(0, (int)Math.Clamp(n, 0, S(v).Length)));
        c.CreateFunction("tright", (object v, long n) => N(v) == null ? null : S(v).Substring(S(v).Length - (int)Math.Clamp(n, 0, S(v).Length)));
        c.CreateFunction("upper", (object v) => N(v) == null ? null : S(v).ToUpperInvariant());
        c.CreateFunction("lower", (object v) => N(v) == null ? null : S(v).ToLowerInvariant());
        c.CreateFunction("newid", () => FmtGuid(System.Guid.NewGuid()));
        // A negative count gives an empty string here. SQL Server's REPLICATE returns NULL for a
        // negative count.
        c.CreateFunction("replicate", (object v, long n) => N(v) == null ? null : string.Concat(Enumerable.Repeat(S(v), (int)Math.Max(0, n))));
        // A negative count gives an empty string here. SQL Server's SPACE returns NULL for a
        // negative count.
        c.CreateFunction("space", (long n) => new string(' ', (int)Math.Max(0, n)));
        c.CreateFunction("reverse", (object v) => N(v) == null ? null : new string(S(v).Reverse().ToArray()));
        c.CreateFunction("stuff", (object v, long st, long n, object ins) => N(v) == null || st < 1 || st > S(v).Length ? null : S(v).Remove((int)st - 1, (int)Math.Min(n, S(v).Length - st + 1)).Insert((int)st - 1, S(ins) ?? ""));
        c.CreateFunction("quotename", (object v) => N(v) == null ? null : "[" + S(v).Replace("]", "]]") + "]");
        c.CreateFunction("isnumeric", (object v) => N(v) is long || N(v) is double || (N(v) is string sn && double.TryParse(sn, NumberStyles.Float, Inv, out _)) ? 1L : 0L);
        c.CreateFunction("isdate", (object v) => N(v) is string sd && TryDate(sd, out _) ? 1L : 0L);
        c.CreateFunction("str", (object v) => N(v) == null ? null : Math.Round(Convert.ToDouble(N(v), Inv)).ToString("0", Inv).PadLeft(10));
        c.CreateFunction("str", (object v, long len) => N(v) == null ? null : Math.Round(Convert.ToDouble(N(v), Inv)).ToString("0", Inv).PadLeft((int)len));
        c.CreateFunction("str", (object v, long len, long dec) => N(v) == null ? null : Convert.ToDouble(N(v), Inv).ToString("F" + dec, Inv).PadLeft((int)len));
        c.CreateFunction("floor", (object v) => N(v) is double d ? Math.Floor(d) : N(v));
        c.CreateFunction("ceiling", (object v) => N(v) is double d ? Math.Ceiling(d) : N(v));
        c.CreateFunction("power", (object a, object b) => N(a) == null || N(b) == null ? null : (object)Math.Pow(Convert.ToDouble(N(a), Inv), Convert.ToDouble(N(b), Inv)));
        c.CreateFunction("square", (object a) => N(a) == null ? null : (object)Math.Pow(Convert.ToDouble(N(a), Inv), 2));
        c.CreateFunction("like", (object p, object v) => N(p) == null || N(v) == null ? null : (object)(Like(S(p), S(v)) ? 1L : 0L));
        c.CreateFunction("like", (object p, object v, object e) => N(p) == null || N(v) == null ? null : (object)(Like(S(p), S(v), S(e)) ? 1L : 0L));
        c.CreateFunction("tudf", (object[] a) => s.CallScalarFunction((string)a[0], a.Skip(1).Select(N).ToArray()));
    }
}
