// SQL Server stand-in (stubs/): not a SQL Server. SQL Server types: names, CLR values and their SQLite storage.
using System;
using System.Globalization;
using System.Text;

namespace SqlServerStandIn
{
    static class SqlTypes
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        public static ColumnInfo Make(SqlType t, int size = -1, byte precision = 0, byte scale = 0)
        {
            var c = new ColumnInfo { Type = t, Size = size, Precision = precision, Scale = scale };
            if (t == SqlType.Money) { c.Precision = 19; c.Scale = 4; }
            else if (t == SqlType.Decimal && precision == 0) { c.Precision = 18; c.Scale = scale; }
            return c;
        }

        public static ColumnInfo Copy(ColumnInfo c, string name = null) =>
            c == null ? null : new ColumnInfo { Name = name ?? c.Name, Type = c.Type, Size = c.Size, Precision = c.Precision, Scale = c.Scale };

        /// <summary>A type by its T-SQL name and arguments, as declared in a column, CAST or variable: "nvarchar", "50".</summary>
        public static ColumnInfo FromName(string name, string arg1 = null, string arg2 = null)
        {
            name = name.Trim('[', ']', '"').ToLowerInvariant();
            int size = arg1 == null ? -2 : arg1.Equals("max", StringComparison.OrdinalIgnoreCase) ? -1 : int.Parse(arg1, Inv);
            switch (name)
            {
                case "int": case "integer": return Make(SqlType.Int);
                case "smallint": return Make(SqlType.SmallInt);
                case "tinyint": return Make(SqlType.TinyInt);
                case "bigint": return Make(SqlType.BigInt);
                case "bit": case "boolean": return Make(SqlType.Bit);
                case "real": return Make(SqlType.Real);
                case "float": return arg1 != null && size <= 24 ? Make(SqlType.Real) : Make(SqlType.Float);
                // smallmoney gets money's precision 19 here, where SQL Server's smallmoney has
                // precision 10, scale 4.
                case "money": case "smallmoney": return Make(SqlType.Money);
                case "decimal": case "numeric": case "dec":
                    return Make(SqlType.Decimal, -1, (byte)(size < 0 ? 18 : size), (byte)(arg2 == null ? 0 : int.Parse(arg2, Inv)));
                // datetime2, datetimeoffset and smalldatetime all become datetime here and lose
                // their own range and precision, and for datetimeoffset the offset, unlike SQL
                // Server.
                case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset": return Make(SqlType.DateTime);
                case "date": return Make(SqlType.Date);
                // A missing length gives 30 in every context here, where SQL Server uses 30 only
                // in CAST and CONVERT and 1 in column and variable declarations.
                case "nvarchar": case "nchar": return Make(SqlType.NVarChar, size == -2 ? (name == "nchar" ? 1 : 30) : size); // 30: CAST(x AS nvarchar)
                case "varchar": case "char": return Make(SqlType.VarChar, size == -2 ? (name == "char" ? 1 : 30) : size);
                case "sysname": return Make(SqlType.NVarChar, 128);
                // time is kept as a 16-character varchar here, not as SQL Server's time type.
                case "time": return Make(SqlType.VarChar, 16);
                case "ntext": return Make(SqlType.NText);
                case "text": return Make(SqlType.Text);
                case "image": return Make(SqlType.Image);
                case "varbinary": case "binary": case "timestamp": case "rowversion":
                    return Make(SqlType.VarBinary, size == -2 ? (name == "varbinary" ? 8000 : 8) : size);
                case "blob": return Make(SqlType.VarBinary, -1);
                case "uniqueidentifier": return Make(SqlType.UniqueIdentifier);
                case "xml": return Make(SqlType.Xml);
                case "sql_variant": return Make(SqlType.Variant);
                default: return null;
            }
        }

        /// <summary>A column's declared type as SQLite keeps it: "NVARCHAR(50)", "MONEY", "INTEGER" (identity).</summary>
        public static ColumnInfo FromDecl(string decl)
        {
            if (string.IsNullOrWhiteSpace(decl)) return null;
            decl = decl.Trim();
            int p = decl.IndexOf('(');
            if (p < 0) return decl.Equals("REAL", StringComparison.OrdinalIgnoreCase) ? Make(SqlType.Real) : FromName(decl);
            var args = decl.Substring(p + 1).TrimEnd(')', ' ').Split(',');
            try { return FromName(decl.Substring(0, p), args[0].Trim(), args.Length > 1 ? args[1].Trim() : null); }
            catch (FormatException) { return null; }
        }

        /// <summary>The declaration text for a column of this type (CREATE TABLE, SELECT INTO).</summary>
        public static string Decl(ColumnInfo c)
        {
            string n(int s) => s < 0 ? "-1" : s.ToString(Inv); // SQLite takes only numbers: -1 is (max)
            switch (c.Type)
            {
                case SqlType.NVarChar: return "NVARCHAR(" + n(c.Size) + ")";
                case SqlType.VarChar: return "VARCHAR(" + n(c.Size) + ")";
                case SqlType.VarBinary: return "VARBINARY(" + n(c.Size) + ")";
                case SqlType.Decimal: return "DECIMAL(" + c.Precision + "," + c.Scale + ")";
                case SqlType.Variant: return "SQL_VARIANT";
                default: return c.Type.ToString().ToUpperInvariant();
            }
        }

        public static bool IsString(ColumnInfo c) => c != null && (c.Type == SqlType.NVarChar || c.Type == SqlType.VarChar || c.Type == SqlType.NText || c.Type == SqlType.Text || c.Type == SqlType.Xml);
        public static bool IsUnicode(ColumnInfo c) => c != null && (c.Type == SqlType.NVarChar || c.Type == SqlType.NText || c.Type == SqlType.Xml);
        public static bool IsDate(ColumnInfo c) => c != null && (c.Type == SqlType.DateTime || c.Type == SqlType.Date);
        public static bool IsNumeric(ColumnInfo c) => c != null && Rank(c.Type) >= 10 && Rank(c.Type) <= 20;
        /// <summary>Needs the stand-in's collation: compared without case and trailing spaces.</summary>
        public static bool IsText(ColumnInfo c) => IsString(c) || (c != null && c.Type == SqlType.UniqueIdentifier);

        /// <summary>SQL Server's data type precedence: the higher wins in an expression.</summary>
        public static int Rank(SqlType t)
        {
            switch (t)
            {
                case SqlType.Variant: return 30;
                case SqlType.Xml: return 29;
                case SqlType.DateTime: return 26;
                case SqlType.Date: return 25;
                case SqlType.Float: return 20;
                case SqlType.Real: return 19;
                case SqlType.Decimal: return 18;
                case SqlType.Money: return 17;
                case SqlType.BigInt: return 15;
                case SqlType.Int: return 14;
                case SqlType.SmallInt: return 13;
                case SqlType.TinyInt: return 12;
                case SqlType.Bit: return 10;
                case SqlType.NText: return 9;
                case SqlType.Text: return 8;
                case SqlType.Image: return 7;
                case SqlType.UniqueIdentifier: return 6;
                case SqlType.NVarChar: return 5;
                case SqlType.VarChar: return 4;
                default: return 2;
            }
        }

        public static ColumnInfo Higher(ColumnInfo a, ColumnInfo b)
        {
            if (a == null) return b;
            if (b == null) return a;
            if (a.Type == b.Type)
            {
                if (a.Type == SqlType.Decimal) return Make(SqlType.Decimal, -1, Math.Max(a.Precision, b.Precision), Math.Max(a.Scale, b.Scale));
                if (IsString(a)) return a.Size < 0 || (b.Size >= 0 && a.Size >= b.Size) ? a : b;
                return a;
            }
            return Rank(a.Type) >= Rank(b.Type) ? a : b;
        }

        /// <summary>The type a value read back from SQLite suggests when nothing else tells.</summary>
        public static ColumnInfo FromValue(object v)
        {
            switch (v)
            {
                case long l: return Make(l >= int.MinValue && l <= int.MaxValue ? SqlType.Int : SqlType.BigInt);
                case double _: return Make(SqlType.Float);
                case byte[] _: return Make(SqlType.VarBinary, -1);
                case string _: return Make(SqlType.NVarChar, 4000);
                default: return null;
            }
        }

        /// <summary>
        /// Dates keep milliseconds here, and FormatDate truncates rather than rounds, where SQL
        /// Server's datetime rounds to .000, .003 or .007 seconds and datetime2 keeps
        /// 100-nanosecond ticks.
        /// </summary>
        public static string FormatDate(DateTime d) => d.ToString(DateFormat, Inv);

        static readonly string[] DateFormats = {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss",
            "yyyy/MM/dd HH:mm:ss.FFFFFFF", "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd HH:mm", "yyyy/MM/dd", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.FFF",
            "M/d/yyyy h:mm:ss tt", "M/d/yyyy H:mm:ss", "M/d/yyyy H:mm:ss.FFF", "M/d/yyyy h:mm tt", "M/d/yyyy H:mm", "M/d/yyyy", "M-d-yyyy", "M.d.yyyy",
            "MMM d yyyy h:mmtt", "MMM d yyyy h:mm tt", "MMM d yyyy", "d MMM yyyy", "MMM dd yyyy", "dd MMM yyyy HH:mm:ss", "HH:mm:ss", "HH:mm",
        };

        public static bool TryParseDate(string s, out DateTime d)
        {
            s = s.Trim();
            if (DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.AllowWhiteSpaces, out d)) return true;
            if (s.Length > 0 && s[0] >= '0' && s[0] <= '9' && DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out d)) return true;
            return false;
        }

        /// <summary>A CLR value (a parameter) as SQLite stores it.</summary>
        public static object ToSqlite(object v, SqlType? type = null)
        {
            switch (v)
            {
                case null: case DBNull _: return null;
                case bool b: return b ? 1L : 0L;
                case byte or sbyte or short or ushort or int or uint or long: return Convert.ToInt64(v, Inv);
                case ulong u: return (long)u;
                case float f: return (double)f;
                case double d: return d;
                // decimal and money go through double here, so values beyond about 15 significant
                // digits lose precision, where SQL Server keeps them exact.
                case decimal m: return (double)m;
                case DateTime dt: return FormatDate(type == SqlType.Date ? dt.Date : dt); // dates as midnight datetimes: they compare with datetimes
                // The offset is dropped and the local clock time is kept, unlike SQL Server's
                // datetimeoffset.
                case DateTimeOffset dto: return FormatDate(dto.DateTime);
                case TimeSpan ts: return ts.ToString("c", Inv);
                case Guid g: return g.ToString();
                case byte[] bytes: return bytes;
                case char[] chars: return new string(chars);
                case string s: return s;
                default: return Convert.ToString(v, Inv);
            }
        }

        static TSqlError ConvError(object v, ColumnInfo c) =>
            new TSqlError(245, "Conversion failed when converting the value '" + Convert.ToString(v, Inv) + "' to data type " + c.Type.ToString().ToLowerInvariant() + ".");

        static double ToDouble(object v, ColumnInfo c)
        {
            switch (v)
            {
                case long l: return l;
                case double d: return d;
                case string s:
                    if (double.TryParse(s.Trim(), NumberStyles.Float, Inv, out double r)) return r;
                    if (s.Trim().Length == 0) return 0;
                    throw ConvError(v, c);
                case byte[] b: return b.Length == 0 ? 0 : (double)BytesToLong(b);
                default: throw ConvError(v, c);
            }
        }

        static long ToLong(object v, ColumnInfo c)
        {
            if (v is long l) return l;
            if (v is string s && long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out long r)) return r;
            if (v is byte[] b) return BytesToLong(b);
            double d = ToDouble(v, c);
            return (long)Math.Truncate(d);
        }

        public static long BytesToLong(byte[] b)
        {
            long r = 0;
            foreach (var x in b) r = (r << 8) | x;
            return r;
        }

        /// <summary>A value read from SQLite as the CLR type of the column's SQL Server type (DBNull for NULL).</summary>
        public static object ToClr(object v, ColumnInfo c)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (c == null) return v;
            switch (c.Type)
            {
                // Out-of-range values throw a .NET OverflowException here instead of a SQL Server
                // overflow error.
                case SqlType.Int: return checked((int)ToLong(v, c));
                case SqlType.SmallInt: return checked((short)ToLong(v, c));
                case SqlType.TinyInt: return checked((byte)ToLong(v, c));
                case SqlType.BigInt: return ToLong(v, c);
                case SqlType.Bit:
                    if (v is string bs && bs.Trim().Equals("true", StringComparison.OrdinalIgnoreCase)) return true;
                    if (v is string fs && fs.Trim().Equals("false", StringComparison.OrdinalIgnoreCase)) return false;
                    return ToDouble(v, c) != 0;
                case SqlType.Real: return (float)ToDouble(v, c);
                case SqlType.Float: return ToDouble(v, c);
                case SqlType.Money:
                case SqlType.Decimal:
                    {
                        decimal m;
                        if (v is long l) m = l;
                        else if (v is string s && decimal.TryParse(s.Trim(), NumberStyles.Float, Inv, out decimal sm)) m = sm;
                        else m = (decimal)ToDouble(v, c);
                        return Math.Round(m, Math.Min((int)c.Scale, 28), MidpointRounding.AwayFromZero);
                    }
                case SqlType.DateTime:
                case SqlType.Date:
                    {
                        DateTime d;
                        if (v is string s) { if (!TryParseDate(s, out d)) throw new TSqlError(241, "Conversion failed when converting date and/or time from character string."); }
                        else d = new DateTime(1900, 1, 1).AddDays(ToDouble(v, c));
                        return c.Type == SqlType.Date ? d.Date : d;
                    }
                case SqlType.UniqueIdentifier:
                    if (v is byte[] gb && gb.Length == 16) return new Guid(gb);
                    if (Guid.TryParse(Convert.ToString(v, Inv).Trim(), out Guid g)) return g;
                    throw new TSqlError(8169, "Conversion failed when converting from a character string to uniqueidentifier.");
                case SqlType.Image:
                case SqlType.VarBinary:
                    if (v is byte[]) return v;
                    // Strings become UTF-8 bytes here, where SQL Server gives UTF-16 bytes for
                    // nvarchar and code-page bytes for varchar.
                    if (v is string str) return Encoding.UTF8.GetBytes(str);
                    // A number always gives eight big-endian bytes here, where SQL Server gives
                    // the width of the source type, four for int.
                    if (v is long lb) { var b = BitConverter.GetBytes(lb); Array.Reverse(b); return b; }
                    return BitConverter.GetBytes((double)v);
                case SqlType.Variant:
                    return v;
                default:
                    return v switch
                    {
                        string s => s,
                        double d => d.ToString("R", Inv),
                        byte[] b => Encoding.UTF8.GetString(b),
                        _ => Convert.ToString(v, Inv),
                    };
            }
        }
    }
}
