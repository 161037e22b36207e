// SQL Server stand-in (stubs/): not a SQL Server. T-SQL's built-in functions, LIKE and collation, registered on SQLite.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Registers on a SQLite connection a case-insensitive collation, LIKE and scalar functions
    /// named tsql_ that imitate T-SQL built-ins. Values pass in and out as SQLite storage types
    /// (long, double, string, byte[] or null), with dates carried as formatted strings. Each
    /// function is wrapped so that a TSqlError or a conversion failure is rethrown as
    /// "TSQL&lt;number&gt;: message" text. Session functions read the EngineSession captured by
    /// Register each time they are called.
    /// </summary>
    static class TFunc
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public const string Collation = "TSQL";
        static long rowVersion = DateTime.UtcNow.Ticks / 10000;

        /// <summary>Compares as SQL_Latin1_General_CP1_CI_AS does for the library's needs: no case, no trailing spaces.</summary>
        public static int Compare(string a, string b) =>
            string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), CultureInfo.InvariantCulture, CompareOptions.IgnoreCase);

        public static void Register(SqliteConnection c, EngineSession s)
        {
            c.CreateCollation(Collation, Compare);
            F(c, "like", (object p, object v) => Like(p, v, null));
            F(c, "like", (object p, object v, object e) => Like(p, v, e));
            F(c, "tsql_add", (object a, object b) => Add(a, b));
            F(c, "tsql_getdate", () => SqlTypes.FormatDate(DateTime.Now));
            F(c, "tsql_getutcdate", () => SqlTypes.FormatDate(DateTime.UtcNow));
            F(c, "tsql_len", (object a) => a is null or DBNull ? null : a is byte[] b ? b.Length : (object)(long)Str(a).TrimEnd(' ').Length);
            // Every non-binary value counts two bytes per character here, unlike SQL Server, where
            // a varchar value counts one byte per character.
            F(c, "tsql_datalength", (object a) => a is null or DBNull ? null : a is byte[] b ? b.Length : (object)(long)(Str(a).Length * 2));
            F(c, "tsql_left", (object a, object n) => Null(a, n) ? null : Left(Str(a), Int(n)));
            F(c, "tsql_right", (object a, object n) => Null(a, n) ? null : Right(Str(a), Int(n)));
            F(c, "tsql_substring", (object a, object st, object n) => Null(a, st, n) ? null : Substring(a, Int(st), Int(n)));
            F(c, "tsql_upper", (object a) => Null(a) ? null : Str(a).ToUpperInvariant());
            F(c, "tsql_lower", (object a) => Null(a) ? null : Str(a).ToLowerInvariant());
            F(c, "tsql_ltrim", (object a) => Null(a) ? null : Str(a).TrimStart(' '));
            F(c, "tsql_rtrim", (object a) => Null(a) ? null : Str(a).TrimEnd(' '));
            F(c, "tsql_trim", (object a) => Null(a) ? null : Str(a).Trim(' '));
            F(c, "tsql_charindex", (object f, object a) => Null(f, a) ? null : (object)(long)(Str(a).IndexOf(Str(f), StringComparison.OrdinalIgnoreCase) + 1));
            F(c, "tsql_charindex", (object f, object a, object st) => Null(f, a) ? null : (object)CharIndex(Str(f), Str(a), Null(st) ? 1 : Int(st)));
            F(c, "tsql_replace", (object a, object f, object r) => Null(a, f, r) ? null : Str(f).Length == 0 ? Str(a) : Regex.Replace(Str(a), Regex.Escape(Str(f)), Str(r).Replace("$", "$$"), RegexOptions.IgnoreCase));
            F(c, "tsql_space", (object n) => Null(n) ? null : new string(' ', Math.Max(0, Int(n))));
            F(c, "tsql_replicate", (object a, object n) => Null(a, n) ? null : string.Concat(Enumerable.Repeat(Str(a), Math.Max(0, Int(n)))));
            F(c, "tsql_reverse", (object a) => Null(a) ? null : new string(Str(a).Reverse().ToArray()));
            F(c, "tsql_stuff", (object a, object st, object n, object r) => Null(a, st, n) ? null : Stuff(Str(a), Int(st), Int(n), Null(r) ? "" : Str(r)));
            F(c, "tsql_str", (object a, object n, object d) => Null(a) ? null : Math.Round(Dbl(a), Null(d) ? 0 : Int(d), MidpointRounding.AwayFromZero).ToString("F" + (Null(d) ? 0 : Int(d)), Inv).PadLeft(Null(n) ? 10 : Int(n)));
            F(c, "tsql_patindex", (object p, object a) => Null(p, a) ? null : (object)PatIndex(Str(p), Str(a)));
            F(c, "tsql_isnumeric", (object a) => (long)(a is long || a is double || (a is string sa && double.TryParse(sa.Trim(), NumberStyles.Any, Inv, out _)) ? 1 : 0));
            F(c, "tsql_isdate", (object a) => (long)(a is string sa && SqlTypes.TryParseDate(sa, out _) ? 1 : 0));
            // Gives the lowercase text from Guid.ToString, whereas SQL Server returns a
            // uniqueidentifier whose string form is uppercase.
            F(c, "tsql_newid", () => Guid.NewGuid().ToString());
            F(c, "tsql_rowversion", () => { var b = BitConverter.GetBytes(System.Threading.Interlocked.Increment(ref rowVersion)); Array.Reverse(b); return b; });
            F(c, "tsql_floor", (object a) => Null(a) ? null : a is long ? a : Math.Floor(Dbl(a)));
            F(c, "tsql_ceiling", (object a) => Null(a) ? null : a is long ? a : Math.Ceiling(Dbl(a)));
            F(c, "tsql_round", (object a, object n) => Null(a, n) ? null : Round(a, Int(n), false));
            F(c, "tsql_round", (object a, object n, object t) => Null(a, n) ? null : Round(a, Int(n), !Null(t) && Int(t) != 0));
            F(c, "tsql_power", (object a, object b) => Null(a, b) ? null : Math.Pow(Dbl(a), Dbl(b)));
            F(c, "tsql_sqrt", (object a) => Null(a) ? null : Math.Sqrt(Dbl(a)));
            F(c, "tsql_sign", (object a) => Null(a) ? null : (object)(long)Math.Sign(Dbl(a)));
            F(c, "tsql_dt", (object a) => NormDate(a));
            F(c, "tsql_dateadd", (object p, object n, object d) => Null(n, d) ? null : SqlTypes.FormatDate(DateAdd(Str(p), Dbl(n), Date(d))));
            F(c, "tsql_datediff", (object p, object a, object b) => Null(a, b) ? null : (object)DateDiff(Str(p), Date(a), Date(b)));
            F(c, "tsql_datepart", (object p, object d) => Null(d) ? null : (object)DatePart(Str(p), Date(d)));
            F(c, "tsql_datename", (object p, object d) => Null(d) ? null : DateName(Str(p), Date(d)));
            F(c, "tsql_convert", (object v, object t, object style, object src) => Convert(v, Str(t), Null(style) ? 0 : Int(style), Null(src) ? null : Str(src)));
            F(c, "tsql_xml_value", (object x, object path, object t) => Null(x) ? null : XmlValue(Str(x), Str(path), Str(t)));
            F(c, "tsql_xml_query", (object x, object path) => Null(x) ? null : XmlQuery(Str(x), Str(path)));
            F(c, "tsql_xml_exist", (object x, object path) => Null(x) ? null : (object)(long)(XmlNodes(Str(x), Str(path))?.Count > 0 ? 1 : 0));
            F(c, "tsql_db_name", () => s.Database);
            F(c, "tsql_scope_identity", () => s.LastIdentity);
            F(c, "tsql_rowcount", () => (long)s.LastRowCount);
            F(c, "tsql_trancount", () => (long)s.TranCount);
            F(c, "tsql_ident_current", (object t) => Null(t) ? null : s.Catalog.IdentCurrent(Str(t)));
            F(c, "tsql_object_id", (object n) => Null(n) ? null : s.Catalog.ObjectId(Str(n)));
            // The object type argument is ignored in this stub, unlike SQL Server's OBJECT_ID,
            // where a type that does not match gives NULL.
            F(c, "tsql_object_id", (object n, object t) => Null(n) ? null : s.Catalog.ObjectId(Str(n)));
            F(c, "tsql_object_name", (object id) => Null(id) ? null : s.Catalog.ObjectName(Int(id)));
            F(c, "tsql_objectproperty", (object id, object p) => Null(id, p) ? null : s.Catalog.ObjectProperty(Int(id), Str(p)));
            F(c, "tsql_col_length", (object t, object col) => Null(t, col) ? null : s.Catalog.ColLength(Str(t), Str(col)));
            F(c, "tsql_databases", () => s.Engine.DatabasesJson());
            F(c, "tsql_colinfo", (object d, object w) => Null(d, w) ? null : EngineCatalog.ColInfo(Str(d), Str(w)));
            F(c, "tsql_error_message", () => s.LastError?.Message);
            F(c, "tsql_error_number", () => s.LastError == null ? null : (object)(long)s.LastError.Number);
            F(c, "tsql_error_severity", () => s.LastError == null ? null : (object)(long)s.LastError.Class);
            // Always gives 1 whenever an error is recorded, unlike SQL Server's ERROR_STATE, which
            // returns the state the error was raised with.
            F(c, "tsql_error_state", () => s.LastError == null ? null : (object)1L);
        }

        /// <summary>Registers a function; a TSqlError thrown in it keeps its number through SQLite's error text.</summary>
        static void F(SqliteConnection c, string name, Func<object> f) => c.CreateFunction(name, () => Guard(f), false);
        static void F(SqliteConnection c, string name, Func<object, object> f) => c.CreateFunction<object, object>(name, a => Guard(() => f(a)), false);
        static void F(SqliteConnection c, string name, Func<object, object, object> f) => c.CreateFunction<object, object, object>(name, (a, b) => Guard(() => f(a, b)), false);
        static void F(SqliteConnection c, string name, Func<object, object, object, object> f) => c.CreateFunction<object, object, object, object>(name, (a, b, d) => Guard(() => f(a, b, d)), false);
        static void F(SqliteConnection c, string name, Func<object, object, object, object, object> f) => c.CreateFunction<object, object, object, object, object>(name, (a, b, d, e) => Guard(() => f(a, b, d, e)), false);

        static object Guard(Func<object> f)
        {
            try { object r = f(); return r ?? DBNull.Value; }
            catch (TSqlError e) { throw new Exception("TSQL" + e.Number + ": " + e.Message); }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException)
            { throw new Exception("TSQL245: Conversion failed: " + e.Message); }
        }

        static bool Null(params object[] a) => a.Any(x => x is null || x is DBNull);
        static string Str(object a) => a switch { string s => s, double d => d.ToString("R", Inv), byte[] b => Encoding.UTF8.GetString(b), _ => System.Convert.ToString(a, Inv) };
        static int Int(object a) => a is long l ? (int)l : (int)Math.Truncate(Dbl(a));
        static double Dbl(object a) => a switch
        {
            long l => l,
            double d => d,
            string s => double.TryParse(s.Trim(), NumberStyles.Float, Inv, out double r) ? r : throw new TSqlError(245, "Conversion failed when converting the varchar value '" + s + "' to data type int."),
            _ => 0,
        };

        static DateTime Date(object a)
        {
            if (a is string s)
            {
                if (SqlTypes.TryParseDate(s, out DateTime d)) return d;
                throw new TSqlError(241, "Conversion failed when converting date and/or time from character string.");
            }
            return new DateTime(1900, 1, 1).AddDays(Dbl(a));
        }

        static object NormDate(object a) => a is string s && SqlTypes.TryParseDate(s, out DateTime d) ? SqlTypes.FormatDate(d) : a is null or DBNull ? null : a;

        /// <summary>T-SQL's +: strings concatenate, anything else adds.</summary>
        static object Add(object a, object b)
        {
            if (Null(a, b)) return null;
            if (a is string sa && b is string sb) return sa + sb;
            if (a is byte[] ba && b is byte[] bb) return ba.Concat(bb).ToArray();
            if (a is long la && b is long lb) return la + lb;
            if (a is string || b is string)
            {
                var num = a is string ? b : a;
                var str = (string)(a is string ? a : b);
                if (num is long && long.TryParse(str.Trim(), NumberStyles.Integer, Inv, out long l)) return (long)num + l;
                return Dbl(a) + Dbl(b);
            }
            return Dbl(a) + Dbl(b);
        }

        static object Round(object a, int n, bool truncate)
        {
            if (a is long l && n >= 0) return l;
            double f = Math.Pow(10, n), d = Dbl(a) * f;
            d = truncate ? Math.Truncate(d) : Math.Round(d, MidpointRounding.AwayFromZero);
            return a is long ? (object)(long)(d / f) : d / f;
        }

        static string Left(string s, int n) => n < 0 ? throw new TSqlError(536, "Invalid length parameter passed to the left function.") : s.Substring(0, Math.Min(n, s.Length));
        static string Right(string s, int n) => n < 0 ? throw new TSqlError(536, "Invalid length parameter passed to the right function.") : s.Substring(s.Length - Math.Min(n, s.Length));

        static object Substring(object a, int start, int len)
        {
            if (len < 0) throw new TSqlError(537, "Invalid length parameter passed to the LEFT or SUBSTRING function.");
            int end = start + len; // exclusive, 1-based
            if (start < 1) start = 1;
            if (a is byte[] b)
            {
                int bs = Math.Min(start - 1, b.Length), be = Math.Clamp(end - 1, bs, b.Length);
                return b.Skip(bs).Take(be - bs).ToArray();
            }
            string s = Str(a);
            int s0 = Math.Min(start - 1, s.Length), e0 = Math.Clamp(end - 1, s0, s.Length);
            return s.Substring(s0, e0 - s0);
        }

        static long CharIndex(string f, string a, int start)
        {
            if (start < 1) start = 1;
            if (start > a.Length) return 0;
            return a.IndexOf(f, start - 1, StringComparison.OrdinalIgnoreCase) + 1;
        }

        static string Stuff(string s, int start, int len, string r)
        {
            if (start < 1 || start > s.Length || len < 0) return null;
            return s.Substring(0, start - 1) + r + s.Substring(Math.Min(s.Length, start - 1 + len));
        }

        static long PatIndex(string p, string a)
        {
            var re = LikeRegex(p.Trim('%').Length == p.Length ? p : p, null, true);
            var m = re.Match(a);
            return m.Success ? m.Index + 1 : 0;
        }

        static readonly ConcurrentDictionary<string, Regex> likeCache = new();

        static object Like(object p, object v, object esc)
        {
            if (Null(p, v)) return null;
            var re = LikeRegex(Str(p), Null(esc) ? null : Str(esc), false);
            return re.IsMatch(Str(v)) ? 1L : 0L;
        }

        /// <summary>T-SQL LIKE: % _ [abc] [a-z] [^x], an optional escape character, no case.</summary>
        static Regex LikeRegex(string p, string esc, bool search) => likeCache.GetOrAdd((search ? "s" : "m") + (esc ?? "") + "\0" + p, _ =>
        {
            var sb = new StringBuilder(search ? "" : "^");
            char e = string.IsNullOrEmpty(esc) ? '\0' : esc[0];
            for (int i = 0; i < p.Length; i++)
            {
                char ch = p[i];
                if (e != '\0' && ch == e && i + 1 < p.Length) { sb.Append(Regex.Escape(p[++i].ToString())); continue; }
                if (ch == '%') sb.Append(".*");
                else if (ch == '_') sb.Append('.');
                else if (ch == '[')
                {
                    int close = p.IndexOf(']', i + 2);
                    if (close < 0) { sb.Append("\\["); continue; }
                    string body = p.Substring(i + 1, close - i - 1);
                    bool neg = body.StartsWith("^");
                    if (neg) body = body.Substring(1);
                    sb.Append('[').Append(neg ? "^" : "");
                    foreach (char bc in body) sb.Append(bc == '-' ? "-" : Regex.Escape(bc.ToString()).Replace("]", "\\]"));
                    sb.Append(']');
                    i = close;
                }
                else sb.Append(Regex.Escape(ch.ToString()));
            }
            if (search) { var s = sb.ToString(); if (s.StartsWith(".*")) s = s.Substring(2); if (s.EndsWith(".*")) s = s.Substring(0, s.Length - 2); return new Regex(s, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant); }
            if (p.EndsWith(" ") == false) sb.Append(" *");
            sb.Append('$');
            return new Regex(sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        });

        static string Part(string p)
        {
            switch (p.ToLowerInvariant().Trim('\'', '[', ']'))
            {
                case "year": case "yy": case "yyyy": return "year";
                case "quarter": case "qq": case "q": return "quarter";
                case "month": case "mm": case "m": return "month";
                case "dayofyear": case "dy": case "y": return "dayofyear";
                case "day": case "dd": case "d": return "day";
                case "week": case "wk": case "ww": return "week";
                case "weekday": case "dw": case "w": return "weekday";
                case "hour": case "hh": return "hour";
                case "minute": case "mi": case "n": return "minute";
                case "second": case "ss": case "s": return "second";
                case "millisecond": case "ms": return "millisecond";
                default: throw new TSqlError(155, "'" + p + "' is not a recognized datepart option.");
            }
        }

        static DateTime DateAdd(string p, double n, DateTime d)
        {
            int i = (int)Math.Truncate(n);
            switch (Part(p))
            {
                case "year": return d.AddYears(i);
                case "quarter": return d.AddMonths(3 * i);
                case "month": return d.AddMonths(i);
                case "dayofyear": case "day": case "weekday": return d.AddDays(i);
                case "week": return d.AddDays(7 * i);
                case "hour": return d.AddHours(i);
                case "minute": return d.AddMinutes(i);
                case "second": return d.AddSeconds(i);
                default: return d.AddMilliseconds(i);
            }
        }

        static long DateDiff(string p, DateTime a, DateTime b)
        {
            switch (Part(p))
            {
                case "year": return b.Year - a.Year;
                case "quarter": return (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3;
                case "month": return (b.Year - a.Year) * 12 + b.Month - a.Month;
                case "week": return (long)Math.Floor((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7);
                case "hour": return (long)Math.Floor((Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)).TotalHours);
                case "minute": return (long)Math.Floor((Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)).TotalMinutes);
                case "second": return (long)Math.Floor((Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)).TotalSeconds);
                case "millisecond": return (long)(b - a).TotalMilliseconds;
                default: return (long)(b.Date - a.Date).TotalDays;
            }
        }

        static DateTime Trunc(DateTime d, long ticks) => new DateTime(d.Ticks - d.Ticks % ticks);

        static long DatePart(string p, DateTime d)
        {
            switch (Part(p))
            {
                case "year": return d.Year;
                case "quarter": return (d.Month - 1) / 3 + 1;
                case "month": return d.Month;
                case "dayofyear": return d.DayOfYear;
                case "day": return d.Day;
                case "week": return (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1;
                // Sunday is always 1 here, whereas SQL Server numbers weekdays according to the
                // SET DATEFIRST setting.
                case "weekday": return (int)d.DayOfWeek + 1;
                case "hour": return d.Hour;
                case "minute": return d.Minute;
                case "second": return d.Second;
                default: return d.Millisecond;
            }
        }

        static string DateName(string p, DateTime d) => Part(p) switch
        {
            "month" => d.ToString("MMMM", Inv),
            "weekday" => d.DayOfWeek.ToString(),
            _ => DatePart(p, d).ToString(Inv),
        };

        /// <summary>CAST and CONVERT: the value in SQLite's storage of the target type; dates with CONVERT's styles.</summary>
        public static object Convert(object v, string target, int style, string source)
        {
            if (Null(v)) return null;
            var m = Regex.Match(target, @"^\s*([\w]+)\s*(?:\(\s*(\w+)\s*(?:,\s*(\d+)\s*)?\))?\s*$");
            var t = m.Success ? SqlTypes.FromName(m.Groups[1].Value, m.Groups[2].Success ? m.Groups[2].Value : null, m.Groups[3].Success ? m.Groups[3].Value : null) : null;
            // A target type name that is not recognized returns the value unchanged in this stub,
            // unlike SQL Server, which raises an error for an undefined type.
            if (t == null) return v;
            var src = source == null ? null : SqlTypes.FromDecl(source);
            switch (t.Type)
            {
                case SqlType.NVarChar: case SqlType.VarChar: case SqlType.NText: case SqlType.Text: case SqlType.Xml:
                    {
                        string s;
                        if (v is byte[] b) s = t.Type == SqlType.NVarChar || t.Type == SqlType.NText ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
                        else if (SqlTypes.IsDate(src) || (style != 0 && v is string ds && SqlTypes.TryParseDate(ds, out _))) s = FormatDate(Date(v), style, src?.Type == SqlType.Date);
                        else if (v is double d) s = src != null && (src.Type == SqlType.Money || src.Type == SqlType.Decimal) ? d.ToString("F" + (src.Type == SqlType.Money ? 2 : src.Scale), Inv) : FloatText(d);
                        else if (src?.Type == SqlType.Decimal && v is long dl) s = src.Scale > 0 ? ((decimal)dl).ToString("F" + src.Scale, Inv) : dl.ToString(Inv);
                        else if (src?.Type == SqlType.Money && v is long ml) s = ml.ToString("F2", Inv);
                        else s = Str(v);
                        if (t.Size > 0 && s.Length > t.Size && t.Type != SqlType.Xml) s = s.Substring(0, t.Size);
                        return s;
                    }
                case SqlType.VarBinary: case SqlType.Image:
                    {
                        if (v is byte[]) return v;
                        if (v is string s) return SqlTypes.IsUnicode(src) || src == null ? Encoding.Unicode.GetBytes(s) : Encoding.Latin1.GetBytes(s);
                        var bytes = BitConverter.GetBytes(v is long l ? (int)l : (long)Dbl(v));
                        Array.Reverse(bytes);
                        return bytes;
                    }
                case SqlType.DateTime: case SqlType.Date:
                    {
                        DateTime d;
                        if (v is string s)
                        {
                            if (style == 103 || style == 104 || style == 105 || style == 3)
                            { if (!DateTime.TryParseExact(s.Trim(), new[] { "d/M/yyyy", "d.M.yyyy", "d-M-yyyy", "d/M/yy" }, Inv, DateTimeStyles.None, out d)) d = Date(s); }
                            else d = Date(s);
                        }
                        else d = Date(v);
                        return SqlTypes.FormatDate(t.Type == SqlType.Date ? d.Date : d);
                    }
                case SqlType.UniqueIdentifier:
                    return SqlTypes.ToClr(v, t).ToString();
                default:
                    {
                        if (v is string s && SqlTypes.IsNumeric(t) && t.Type != SqlType.Bit && !double.TryParse(s.Trim(), NumberStyles.Float, Inv, out _))
                            throw new TSqlError(245, "Conversion failed when converting the varchar value '" + s + "' to data type " + t.Type.ToString().ToLowerInvariant() + ".");
                        if (v is string ds && SqlTypes.IsDate(src) && SqlTypes.TryParseDate(ds, out DateTime dd)) v = (dd - new DateTime(1900, 1, 1)).TotalDays;
                        var clr = SqlTypes.ToClr(v, t);
                        return SqlTypes.ToSqlite(clr);
                    }
            }
        }

        static string FloatText(double d)
        {
            if (d == Math.Floor(d) && Math.Abs(d) < 1e15) return d.ToString("0", Inv);
            return d.ToString("G6", Inv);
        }

        /// <summary>CONVERT(varchar, date, style) for the styles the library uses.</summary>
        static string FormatDate(DateTime d, int style, bool dateOnly)
        {
            switch (style)
            {
                case 1: return d.ToString("MM/dd/yy", Inv);
                case 101: return d.ToString("MM/dd/yyyy", Inv);
                case 2: return d.ToString("yy.MM.dd", Inv);
                case 102: return d.ToString("yyyy.MM.dd", Inv);
                case 3: return d.ToString("dd/MM/yy", Inv);
                case 103: return d.ToString("dd/MM/yyyy", Inv);
                case 104: return d.ToString("dd.MM.yyyy", Inv);
                case 105: return d.ToString("dd-MM-yyyy", Inv);
                case 106: return d.ToString("dd MMM yyyy", Inv);
                case 107: return d.ToString("MMM dd, yyyy", Inv);
                case 108: case 8: return d.ToString("HH:mm:ss", Inv);
                case 110: return d.ToString("MM-dd-yyyy", Inv);
                case 111: return d.ToString("yyyy/MM/dd", Inv);
                case 112: return d.ToString("yyyyMMdd", Inv);
                case 120: case 20: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
                case 121: case 21: case 23 when !dateOnly: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
                case 23: return d.ToString("yyyy-MM-dd", Inv);
                case 126: case 127: return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv);
                // Styles not listed above fall back to the default text here, whereas SQL Server
                // formats its other valid styles (such as 109 or 113) and rejects styles it does
                // not know.
                default:
                    if (dateOnly) return d.ToString("yyyy-MM-dd", Inv);
                    return d.ToString("MMM ", Inv) + d.Day.ToString(Inv).PadLeft(2) + d.ToString(" yyyy ", Inv) + d.ToString("%h", Inv).PadLeft(2) + d.ToString(":mmtt", Inv);
            }
        }

        static XmlNodeList XmlNodes(string xml, string path)
        {
            var doc = new XmlDocument();
            // Text that does not parse as XML gives NULL in this stub, while SQL Server raises an
            // XML parsing error.
            try { doc.LoadXml("<__r>" + xml + "</__r>"); } catch (XmlException) { return null; }
            string rest = path.Trim().TrimStart('(');
            int open = path.Trim().Length - rest.Length;
            path = new string('(', open) + "/__r" + (rest.StartsWith("/") ? "" : "/") + rest;
            try { return doc.SelectNodes(path); } catch (System.Xml.XPath.XPathException) { return null; }
        }

        static object XmlValue(string xml, string path, string type)
        {
            var nodes = XmlNodes(xml, path);
            if (nodes == null || nodes.Count == 0) return null;
            // Only the first matching node is used here, whereas SQL Server's value() method
            // rejects a path that is not a singleton.
            string text = nodes[0].InnerText;
            return Convert(text, type, 0, "nvarchar");
        }

        static object XmlQuery(string xml, string path)
        {
            var nodes = XmlNodes(xml, path);
            if (nodes == null) return null;
            var sb = new StringBuilder();
            foreach (XmlNode n in nodes) sb.Append(n is XmlAttribute ? n.Value : n.OuterXml);
            return sb.ToString();
        }
    }
}
