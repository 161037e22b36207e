// SQL Server stand-in (stubs/): not a SQL Server. TDS data types: result column types and values out, RPC parameters in.
using System.Buffers.Binary;
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Reads a TDS message payload, little-endian.</summary>
    sealed class TdsReader
    {
        readonly byte[] b;
        public int Pos;
        public TdsReader(byte[] bytes, int pos = 0) { b = bytes; Pos = pos; }
        public bool End => Pos >= b.Length;
        public byte U8() => b[Pos++];
        public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(Pos)); Pos += 2; return v; }
        public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos)); Pos += 4; return v; }
        public uint U32() => (uint)I32();
        public long I64() { var v = BinaryPrimitives.ReadInt64LittleEndian(b.AsSpan(Pos)); Pos += 8; return v; }
        public byte[] Bytes(int n) { var v = b.AsSpan(Pos, n).ToArray(); Pos += n; return v; }
        public string UStr(int chars) { var v = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return v; }
        public string BVarChar() => UStr(U8());
        public string USVarChar() => UStr(U16());
        /// <summary>ALL_HEADERS (mandatory since TDS 7.2): its first DWORD is its own total length.</summary>
        public void SkipAllHeaders() { int len = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos)); Pos += len; }
    }

    /// <summary>The TYPE_INFO of a value as sent on the wire.</summary>
    sealed class TdsTypeInfo
    {
        public byte Tds;
        public int MaxLen;
        public byte Precision, Scale;
        public bool Plp;
    }

    static class TdsTypes
    {
        // SQL_Latin1_General_CP1_CI_AS: LCID 0x0409, ignore case/kana/width, sort id 52 (code page 1252).
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        public static readonly Encoding Ansi;
        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        static TdsTypes()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Ansi = Encoding.GetEncoding(1252);
        }

        // ---- results: COLMETADATA type info and ROW values ----

        static bool IsMax(ColumnInfo c) => c.Type switch
        {
            SqlType.NVarChar => c.Size <= 0 || c.Size > 4000,
            SqlType.VarChar or SqlType.VarBinary => c.Size <= 0 || c.Size > 8000,
            _ => true,
        };

        static (byte p, byte s) DecimalShape(ColumnInfo c)
        {
            byte p = c.Precision == 0 ? (byte)18 : Math.Min(c.Precision, (byte)38);
            return (p, Math.Min(c.Scale, p));
        }

        public static void WriteTypeInfo(BinaryWriter w, ColumnInfo c)
        {
            switch (c.Type)
            {
                case SqlType.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                case SqlType.SmallInt: w.Write((byte)0x26); w.Write((byte)2); break;
                case SqlType.TinyInt: w.Write((byte)0x26); w.Write((byte)1); break;
                case SqlType.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                case SqlType.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                case SqlType.Real: w.Write((byte)0x6D); w.Write((byte)4); break;
                case SqlType.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                case SqlType.Money: w.Write((byte)0x6E); w.Write((byte)8); break;
                case SqlType.Decimal: var (p, s) = DecimalShape(c); w.Write((byte)0x6C); w.Write((byte)17); w.Write(p); w.Write(s); break;
                case SqlType.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                case SqlType.Date: w.Write((byte)0x28); break;
                case SqlType.UniqueIdentifier: w.Write((byte)0x24); w.Write((byte)16); break;
                case SqlType.Variant: w.Write((byte)0x62); w.Write(8009); break;
                // NText and Xml columns are described as nvarchar (0xE7) here, and below Text and
                // Image become varchar and varbinary, each character column with the one fixed
                // Collation. SQL Server describes these columns with their own types (ntext 0x63,
                // xml 0xF1, text 0x23, image 0x22) and sends each character column with that
                // column's own collation.
                case SqlType.NVarChar: case SqlType.NText: case SqlType.Xml:
                    w.Write((byte)0xE7); w.Write((ushort)(IsMax(c) ? 0xFFFF : c.Size * 2)); w.Write(Collation); break;
                case SqlType.VarChar: case SqlType.Text:
                    w.Write((byte)0xA7); w.Write((ushort)(IsMax(c) ? 0xFFFF : c.Size)); w.Write(Collation); break;
                case SqlType.VarBinary: case SqlType.Image:
                    w.Write((byte)0xA5); w.Write((ushort)(IsMax(c) ? 0xFFFF : c.Size)); break;
                default: throw new NotSupportedException("column type " + c.Type);
            }
        }

        public static void WriteValue(BinaryWriter w, ColumnInfo c, object v)
        {
            bool isNull = v == null || v is DBNull;
            var inv = CultureInfo.InvariantCulture;
            switch (c.Type)
            {
                case SqlType.Int: if (isNull) w.Write((byte)0); else { w.Write((byte)4); w.Write(Convert.ToInt32(v, inv)); } break;
                case SqlType.SmallInt: if (isNull) w.Write((byte)0); else { w.Write((byte)2); w.Write(Convert.ToInt16(v, inv)); } break;
                case SqlType.TinyInt: if (isNull) w.Write((byte)0); else { w.Write((byte)1); w.Write(Convert.ToByte(v, inv)); } break;
                case SqlType.BigInt: if (isNull) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToInt64(v, inv)); } break;
                case SqlType.Bit: if (isNull) w.Write((byte)0); else { w.Write((byte)1); w.Write((byte)(Convert.ToBoolean(v, inv) ? 1 : 0)); } break;
                case SqlType.Real: if (isNull) w.Write((byte)0); else { w.Write((byte)4); w.Write(Convert.ToSingle(v, inv)); } break;
                case SqlType.Float: if (isNull) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToDouble(v, inv)); } break;
                case SqlType.Money: if (isNull) w.Write((byte)0); else { w.Write((byte)8); WriteMoney(w, Convert.ToDecimal(v, inv)); } break;
                case SqlType.Decimal: if (isNull) w.Write((byte)0); else WriteDecimal(w, Convert.ToDecimal(v, inv), DecimalShape(c).s); break;
                case SqlType.DateTime: if (isNull) w.Write((byte)0); else { w.Write((byte)8); WriteDateTime(w, ToDateTime(v)); } break;
                case SqlType.Date: if (isNull) w.Write((byte)0); else { w.Write((byte)3); WriteDate(w, ToDateTime(v)); } break;
                case SqlType.UniqueIdentifier: if (isNull) w.Write((byte)0); else { w.Write((byte)16); w.Write(ToGuid(v).ToByteArray()); } break;
                case SqlType.Variant: WriteVariant(w, isNull ? null : v); break;
                case SqlType.NVarChar: case SqlType.NText: case SqlType.Xml:
                    WriteBytes(w, isNull ? null : Encoding.Unicode.GetBytes(Convert.ToString(v, inv)), IsMax(c)); break;
                case SqlType.VarChar: case SqlType.Text:
                    WriteBytes(w, isNull ? null : Ansi.GetBytes(Convert.ToString(v, inv)), IsMax(c)); break;
                case SqlType.VarBinary: case SqlType.Image:
                    WriteBytes(w, isNull ? null : (byte[])v, IsMax(c)); break;
                default: throw new NotSupportedException("column type " + c.Type);
            }
        }

        static DateTime ToDateTime(object v) => v is DateTime d ? d : Convert.ToDateTime(v, CultureInfo.InvariantCulture);
        static Guid ToGuid(object v) => v is Guid g ? g : v is byte[] b ? new Guid(b) : Guid.Parse(Convert.ToString(v, CultureInfo.InvariantCulture));

        /// <summary>USHORTLEN bytes, or PLP (one chunk) for (max) types.</summary>
        static void WriteBytes(BinaryWriter w, byte[] data, bool plp)
        {
            if (!plp) { w.Write((ushort)(data == null ? 0xFFFF : data.Length)); if (data != null) w.Write(data); return; }
            if (data == null) { w.Write(ulong.MaxValue); return; }
            w.Write((ulong)data.Length);
            if (data.Length > 0) { w.Write(data.Length); w.Write(data); }
            w.Write(0);
        }

        static void WriteMoney(BinaryWriter w, decimal v)
        {
            long m = (long)Math.Round(v * 10000m, MidpointRounding.AwayFromZero);
            w.Write((int)(m >> 32)); w.Write((uint)m);
        }

        /// <summary>Length 17, sign, 16-byte magnitude at the given scale.</summary>
        static void WriteDecimal(BinaryWriter w, decimal v, int scale)
        {
            v = Math.Round(v, Math.Min(scale, 28), MidpointRounding.AwayFromZero);
            int[] bits = decimal.GetBits(v);
            var mant = (new BigInteger((uint)bits[2]) << 64) | (new BigInteger((uint)bits[1]) << 32) | (uint)bits[0];
            int cur = (bits[3] >> 16) & 0xFF;
            if (cur < scale) mant *= BigInteger.Pow(10, scale - cur);
            var mag = new byte[16];
            mant.TryWriteBytes(mag, out _, isUnsigned: true);
            w.Write((byte)17); w.Write((byte)(bits[3] < 0 && !mant.IsZero ? 0 : 1)); w.Write(mag);
        }

        static void WriteDateTime(BinaryWriter w, DateTime d)
        {
            int days = (d.Date - Base1900).Days;
            long t = (d.TimeOfDay.Ticks * 3 + 50000) / 100000; // 1/300 s
            if (t >= 300L * 86400) { days++; t = 0; }
            w.Write(days); w.Write((uint)t);
        }

        static void WriteDate(BinaryWriter w, DateTime d)
        {
            int days = (int)(d.Date.Ticks / TimeSpan.TicksPerDay);
            w.Write((byte)days); w.Write((byte)(days >> 8)); w.Write((byte)(days >> 16));
        }

        /// <summary>sql_variant: total length, base type, property bytes, data; the base type follows the CLR value.</summary>
        static void WriteVariant(BinaryWriter w, object v)
        {
            if (v == null) { w.Write(0); return; }
            var ms = new MemoryStream();
            var b = new BinaryWriter(ms);
            switch (v)
            {
                case int i: b.Write((byte)0x38); b.Write((byte)0); b.Write(i); break;
                case long l: b.Write((byte)0x7F); b.Write((byte)0); b.Write(l); break;
                case short s: b.Write((byte)0x34); b.Write((byte)0); b.Write(s); break;
                case byte y: b.Write((byte)0x30); b.Write((byte)0); b.Write(y); break;
                case bool f: b.Write((byte)0x32); b.Write((byte)0); b.Write((byte)(f ? 1 : 0)); break;
                case float r: b.Write((byte)0x3B); b.Write((byte)0); b.Write(r); break;
                case double d: b.Write((byte)0x3E); b.Write((byte)0); b.Write(d); break;
                case DateTime t: b.Write((byte)0x3D); b.Write((byte)0); WriteDateTime(b, t); break;
                case Guid g: b.Write((byte)0x24); b.Write((byte)0); b.Write(g.ToByteArray()); break;
                case byte[] a: b.Write((byte)0xA5); b.Write((byte)2); b.Write((ushort)8000); b.Write(a); break;
                case decimal m:
                    int scale = (decimal.GetBits(m)[3] >> 16) & 0xFF;
                    b.Write((byte)0x6C); b.Write((byte)2); b.Write((byte)38); b.Write((byte)scale);
                    var tmp = new MemoryStream(); WriteDecimal(new BinaryWriter(tmp), m, scale);
                    b.Write(tmp.ToArray(), 1, 17); break;
                default:
                    b.Write((byte)0xE7); b.Write((byte)7); b.Write(Collation); b.Write((ushort)8000);
                    b.Write(Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture))); break;
            }
            b.Flush();
            w.Write((int)ms.Length); w.Write(ms.ToArray());
        }

        // ---- RPC parameters: TYPE_INFO and value ----

        public static TdsTypeInfo ReadTypeInfo(TdsReader r)
        {
            var t = new TdsTypeInfo { Tds = r.U8() };
            switch (t.Tds)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: t.MaxLen = r.U8(); break; // INTN BITN FLTN MONEYN DATETIMN GUID
                case 0x6A: case 0x6C: t.MaxLen = r.U8(); t.Precision = r.U8(); t.Scale = r.U8(); break;    // DECIMALN NUMERICN
                case 0x28: break;                                                                       // DATEN
                case 0x29: case 0x2A: case 0x2B: t.Scale = r.U8(); break;                              // TIMEN DATETIME2N DATETIMEOFFSETN
                case 0xA7: case 0xAF: case 0xE7: case 0xEF:                                             // BIGVARCHAR BIGCHAR NVARCHAR NCHAR
                    t.MaxLen = r.U16(); t.Plp = t.MaxLen == 0xFFFF; r.Bytes(5); break;
                case 0xA5: case 0xAD: t.MaxLen = r.U16(); t.Plp = t.MaxLen == 0xFFFF; break;            // BIGVARBINARY BIGBINARY
                case 0x23: case 0x63: t.MaxLen = r.I32(); r.Bytes(5); break;                            // TEXT NTEXT
                case 0x22: case 0x62: t.MaxLen = r.I32(); break;                                        // IMAGE SSVARIANT
                case 0xF1:                                                                              // XML
                    t.Plp = true;
                    if (r.U8() != 0) { r.BVarChar(); r.BVarChar(); r.USVarChar(); }
                    break;
                case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x3B: case 0x3E: case 0x3C: case 0x7A: case 0x3D: case 0x3A:
                    break; // fixed-length types
                default: throw new TSqlError(8009, $"The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Unknown data type 0x{t.Tds:X2}.");
            }
            return t;
        }

        static int FixedLength(byte tds) => tds switch
        {
            0x30 or 0x32 => 1, 0x34 => 2, 0x38 or 0x3B or 0x7A or 0x3A => 4, _ => 8,
        };

        /// <summary>The value that follows a TYPE_INFO; DBNull.Value for NULL.</summary>
        public static object ReadValue(TdsReader r, TdsTypeInfo t)
        {
            switch (t.Tds)
            {
                case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x3B: case 0x3E: case 0x3C: case 0x7A: case 0x3D: case 0x3A:
                    return ReadFixed(r, t.Tds, FixedLength(t.Tds));
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: case 0x6A: case 0x6C: case 0x28: case 0x29: case 0x2A: case 0x2B:
                    int len = r.U8();
                    return len == 0 ? DBNull.Value : ReadFixed(r, t.Tds, len, t.Scale);
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD: case 0xF1:
                    byte[] data;
                    if (t.Plp) data = ReadPlp(r);
                    else { int n = r.U16(); data = n == 0xFFFF ? null : r.Bytes(n); }
                    return data == null ? DBNull.Value : Decode(t.Tds, data);
                case 0x23: case 0x63: case 0x22:
                    int tl = r.I32();
                    return tl == -1 ? DBNull.Value : Decode(t.Tds, r.Bytes(tl));
                case 0x62:
                    int total = r.I32();
                    if (total <= 0) return DBNull.Value;
                    int end = r.Pos + total;
                    var inner = new TdsTypeInfo { Tds = r.U8() };
                    int props = r.U8(), start = r.Pos;
                    if (inner.Tds is 0x6A or 0x6C) { inner.Precision = r.U8(); inner.Scale = r.U8(); }
                    else if (inner.Tds is 0x29 or 0x2A or 0x2B) inner.Scale = r.U8();
                    r.Pos = start + props;
                    int dataLen = end - r.Pos;
                    if (inner.Tds is 0xA7 or 0xAF or 0xE7 or 0xEF or 0xA5 or 0xAD) return Decode(inner.Tds, r.Bytes(dataLen));
                    return ReadFixed(r, inner.Tds, dataLen, inner.Scale);
            }
            throw new TSqlError(8009, $"Unknown data type 0x{t.Tds:X2}.");
        }

        static object Decode(byte tds, byte[] data) => tds switch
        {
            0xA7 or 0xAF or 0x23 => Ansi.GetString(data),
            0xE7 or 0xEF or 0x63 => Encoding.Unicode.GetString(data),
            0xF1 => Encoding.Unicode.GetString(data).TrimStart('\uFEFF'),
            _ => data,
        };

        static byte[] ReadPlp(TdsReader r)
        {
            long total = r.I64();
            if (total == -1) return null;
            var ms = new MemoryStream();
            for (int n; (n = r.I32()) != 0;) ms.Write(r.Bytes(n));
            return ms.ToArray();
        }

        /// <summary>A fixed-size value of len bytes (the length byte already read).</summary>
        static object ReadFixed(TdsReader r, byte tds, int len, byte scale = 0)
        {
            switch (tds)
            {
                case 0x30: case 0x38: case 0x34: case 0x7F: case 0x26:
                    return len switch { 1 => r.U8(), 2 => (short)r.U16(), 4 => r.I32(), _ => (object)r.I64() };
                case 0x32: case 0x68: return r.U8() != 0;
                case 0x3B: case 0x3E: case 0x6D:
                    return len == 4 ? BitConverter.Int32BitsToSingle(r.I32()) : (object)BitConverter.Int64BitsToDouble(r.I64());
                case 0x3C: case 0x7A: case 0x6E:
                    if (len == 4) return r.I32() / 10000m;
                    long hi = r.I32(); long lo = r.U32();
                    return ((hi << 32) | lo) / 10000m;
                case 0x3D: case 0x3A: case 0x6F:
                    if (len == 4) { int d4 = r.U16(), m4 = r.U16(); return Base1900.AddDays(d4).AddMinutes(m4); }
                    int days = r.I32(); uint t = r.U32();
                    return Base1900.AddDays(days).AddTicks((long)(t / 0.3 + 0.5) * TimeSpan.TicksPerMillisecond);
                case 0x24: return new Guid(r.Bytes(16));
                case 0x6A: case 0x6C:
                    bool positive = r.U8() == 1;
                    var mant = new BigInteger(r.Bytes(len - 1), isUnsigned: true);
                    // Decimal parameters are forced into System.Decimal. Digits beyond scale 28
                    // are cut off, and a mantissa over 96 bits raises error 8115. SQL Server
                    // accepts any numeric value up to precision 38.
                    if (scale > 28) { mant /= BigInteger.Pow(10, scale - 28); scale = 28; }
                    if (mant.GetBitLength() > 96) throw new TSqlError(8115, "Arithmetic overflow error converting numeric to data type numeric.");
                    var m = new byte[12]; mant.TryWriteBytes(m, out _, isUnsigned: true);
                    return new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), !positive, scale);
                case 0x28: return new DateTime(ReadDays(r) * TimeSpan.TicksPerDay);
                case 0x29: return new TimeSpan(ReadTime(r, len, scale));
                case 0x2A: { long time = ReadTime(r, len - 3, scale); return new DateTime(ReadDays(r) * TimeSpan.TicksPerDay + time); }
                // The offset is added to the stored UTC time and then dropped, so a plain DateTime
                // comes back; ParamType also maps this type and datetime2 to DateTime. SQL Server
                // keeps a datetimeoffset parameter together with its offset.
                case 0x2B: { long time = ReadTime(r, len - 5, scale); var d = new DateTime(ReadDays(r) * TimeSpan.TicksPerDay + time); short off = (short)r.U16(); return d.AddMinutes(off); }
            }
            throw new TSqlError(8009, $"Unknown data type 0x{tds:X2}.");
        }

        static long ReadDays(TdsReader r) => r.U8() | (r.U8() << 8) | (r.U8() << 16);

        static long ReadTime(TdsReader r, int n, byte scale)
        {
            long v = 0;
            for (int i = 0; i < n; i++) v |= (long)r.U8() << (8 * i);
            for (int s = scale; s < 7; s++) v *= 10;
            return v;
        }

        /// <summary>The SqlType that a parameter's wire type stands for.</summary>
        public static SqlType ParamType(TdsTypeInfo t) => t.Tds switch
        {
            0x26 or 0x30 or 0x34 or 0x38 or 0x7F => (t.Tds == 0x26 ? t.MaxLen : FixedLength(t.Tds)) switch { 1 => SqlType.TinyInt, 2 => SqlType.SmallInt, 4 => SqlType.Int, _ => SqlType.BigInt },
            0x68 or 0x32 => SqlType.Bit,
            0x6D or 0x3B or 0x3E => (t.Tds == 0x6D ? t.MaxLen : FixedLength(t.Tds)) == 4 ? SqlType.Real : SqlType.Float,
            0x6E or 0x3C or 0x7A => SqlType.Money,
            0x6A or 0x6C => SqlType.Decimal,
            0x6F or 0x3D or 0x3A or 0x2A or 0x2B => SqlType.DateTime,
            0x28 => SqlType.Date,
            0x24 => SqlType.UniqueIdentifier,
            0xA7 or 0xAF => SqlType.VarChar,
            0xE7 or 0xEF => SqlType.NVarChar,
            0x23 => SqlType.Text,
            0x63 => SqlType.NText,
            0x22 => SqlType.Image,
            0xA5 or 0xAD => SqlType.VarBinary,
            0xF1 => SqlType.Xml,
            0x62 => SqlType.Variant,
            _ => SqlType.NVarChar,
        };

        public static int ParamSize(TdsTypeInfo t) => t.Tds switch
        {
            0xE7 or 0xEF => t.Plp ? -1 : t.MaxLen / 2,
            0xA7 or 0xAF or 0xA5 or 0xAD => t.Plp ? -1 : t.MaxLen,
            0x26 or 0x68 or 0x6D or 0x6E or 0x6F or 0x24 => t.MaxLen,
            _ => -1,
        };
    }
}
