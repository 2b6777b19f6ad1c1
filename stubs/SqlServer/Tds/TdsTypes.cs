// Stand-in for SQL Server: TDS data types — reading RPC parameters, writing TYPE_INFO and values for COLMETADATA/ROW/RETURNVALUE.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandIn.Tds
{
    /// <summary>Little-endian reader over one TDS message.</summary>
    internal sealed class TdsReader
    {
        readonly byte[] b; public int Pos;
        public TdsReader(byte[] data, int pos = 0) { b = data; Pos = pos; }
        public int Remaining => b.Length - Pos;
        public byte Peek() => b[Pos];
        public byte U8() => b[Pos++];
        public ushort U16() { var v = BitConverter.ToUInt16(b, Pos); Pos += 2; return v; }
        public int I32() { var v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
        public uint U32() => (uint)I32();
        public ulong U64() { var v = BitConverter.ToUInt64(b, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(b, Pos, r, 0, n); Pos += n; return r; }
        public string Str(int chars) { var s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarChar() => Str(U8());
        public string UsVarChar() => Str(U16());
        public void SkipAllHeaders() { if (Remaining >= 4) { int total = BitConverter.ToInt32(b, Pos); if (total >= 4 && total <= Remaining) Pos += total; } }
    }

    internal static class TdsTypes
    {
        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);
        public static readonly Encoding Ansi;
        /// <summary>Chinese_PRC_CI_AS (code page 936) when the runtime has it, else SQL_Latin1_General_CP1_CI_AS.</summary>
        public static readonly byte[] Collation;

        static TdsTypes()
        {
            try { Ansi = Encoding.GetEncoding(936); Collation = new byte[] { 0x04, 0x08, 0xD0, 0x00, 0x00 }; }
            catch (Exception) { Ansi = Encoding.GetEncoding(1252); Collation = new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }; }
        }

        internal sealed class TypeDesc { public byte Tds; public int MaxLen; public byte Prec, Scale; public bool Plp, Fixed; }

        public static TypeDesc ReadTypeInfo(TdsReader r)
        {
            var d = new TypeDesc { Tds = r.U8() };
            switch (d.Tds)
            {
                case 0x1F: d.Fixed = true; break;
                case 0x30: case 0x32: d.Fixed = true; d.MaxLen = 1; break;
                case 0x34: d.Fixed = true; d.MaxLen = 2; break;
                case 0x38: case 0x3A: case 0x3B: case 0x7A: d.Fixed = true; d.MaxLen = 4; break;
                case 0x3C: case 0x3D: case 0x3E: case 0x7F: d.Fixed = true; d.MaxLen = 8; break;
                case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: d.MaxLen = r.U8(); break;
                case 0x37: case 0x3F: case 0x6A: case 0x6C: d.MaxLen = r.U8(); d.Prec = r.U8(); d.Scale = r.U8(); break;
                case 0x28: break;
                case 0x29: case 0x2A: case 0x2B: d.Scale = r.U8(); break;
                case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    d.MaxLen = r.U16(); d.Plp = d.MaxLen == 0xFFFF;
                    // The five collation bytes of a char or varchar parameter are skipped, and its
                    // text is later decoded with Ansi, whereas SQL Server decodes by the collation
                    // the client sends.
                    if (d.Tds != 0xA5 && d.Tds != 0xAD) r.Bytes(5);
                    break;
                case 0x22: case 0x23: case 0x63: d.MaxLen = r.I32(); if (d.Tds != 0x22) r.Bytes(5); break;
                // The schema collection names of a typed XML parameter are read and dropped, so no
                // schema is checked, unlike SQL Server.
                case 0xF1: d.Plp = true; if (r.U8() != 0) { r.BVarChar(); r.BVarChar(); r.UsVarChar(); } break;
                default: throw new NotSupportedException("TDS type 0x" + d.Tds.ToString("X2") + " is not supported");
            }
            return d;
        }

        public static object ReadValue(TdsReader r, TypeDesc d)
        {
            byte[] b;
            if (d.Plp)
            {
                ulong total = r.U64();
                if (total == ulong.MaxValue) return DBNull.Value;
                var ms = new MemoryStream();
                for (uint n; (n = r.U32()) != 0;) ms.Write(r.Bytes((int)n), 0, (int)n);
                b = ms.ToArray();
            }
            else if (d.Fixed) b = r.Bytes(d.MaxLen);
            else if (d.Tds >= 0xA5) { int n = r.U16(); if (n == 0xFFFF) return DBNull.Value; b = r.Bytes(n); }
            else if (d.Tds == 0x22 || d.Tds == 0x23 || d.Tds == 0x63) { int n = r.I32(); if (n == -1) return DBNull.Value; b = r.Bytes(n); }
            else { int n = r.U8(); if (n == 0) return DBNull.Value; b = r.Bytes(n); }
            if (d.Tds == 0x1F) return DBNull.Value;
            switch (d.Tds)
            {
                case 0x30: case 0x34: case 0x38: case 0x7F: case 0x26:
                    switch (b.Length) { case 1: return (int)b[0]; case 2: return (int)BitConverter.ToInt16(b, 0); case 4: return BitConverter.ToInt32(b, 0); default: return BitConverter.ToInt64(b, 0); }
                case 0x32: case 0x68: return b[0] != 0;
                case 0x3B: case 0x3E: case 0x6D: return b.Length == 4 ? (double)BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                case 0x3C: case 0x7A: case 0x6E:
                    return b.Length == 4 ? BitConverter.ToInt32(b, 0) / 10000m : (((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m;
                case 0x3A: case 0x3D: case 0x6F:
                    if (b.Length == 4) return Base1900.AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                    return Base1900.AddDays(BitConverter.ToInt32(b, 0)).AddTicks((long)(BitConverter.ToUInt32(b, 4) / 0.3 + 0.5) * TimeSpan.TicksPerMillisecond);
                case 0x28: return DateTime.MinValue.AddDays(b[0] | b[1] << 8 | b[2] << 16);
                case 0x29: case 0x2A:
                    {
                        int tl = d.Tds == 0x29 ? b.Length : b.Length - 3;
                        long t = 0; for (int i = tl - 1; i >= 0; i--) t = t << 8 | b[i];
                        for (int i = d.Scale; i < 7; i++) t *= 10;
                        if (d.Tds == 0x29) return new TimeSpan(t);
                        return DateTime.MinValue.AddDays(b[tl] | b[tl + 1] << 8 | b[tl + 2] << 16).AddTicks(t);
                    }
                case 0x37: case 0x3F: case 0x6A: case 0x6C:
                    {
                        var x = new int[4]; for (int i = 0; i < (b.Length - 1) / 4; i++) x[i] = BitConverter.ToInt32(b, 1 + 4 * i);
                        // A value that needs the fourth 32-bit word is refused because .NET
                        // decimal holds only 96 bits, while SQL Server accepts decimals of up to
                        // 38 digits.
                        if (x[3] != 0) throw new OverflowException("decimal value too large");
                        return new decimal(x[0], x[1], x[2], b[0] == 0, d.Scale);
                    }
                case 0x24: return new Guid(b);
                case 0xA7: case 0xAF: case 0x23: return Ansi.GetString(b);
                case 0xE7: case 0xEF: case 0x63: case 0xF1: return Encoding.Unicode.GetString(b);
                // A datetimeoffset (0x2B) parameter ends up here as its raw bytes, and
                // ToColumnInfo types it as datetime2, where SQL Server reads it as a date, time
                // and offset.
                default: return b;
            }
        }

        /// <summary>The declared type of an RPC parameter, as the engine sees it.</summary>
        public static ColumnInfo ToColumnInfo(TypeDesc d)
        {
            var c = new ColumnInfo { Precision = d.Prec, Scale = d.Scale };
            switch (d.Tds)
            {
                case 0x30: case 0x34: case 0x38: case 0x7F: case 0x26:
                    c.Type = d.MaxLen == 1 ? SqlDbType.TinyInt : d.MaxLen == 2 ? SqlDbType.SmallInt : d.MaxLen == 4 ? SqlDbType.Int : SqlDbType.BigInt; break;
                case 0x32: case 0x68: c.Type = SqlDbType.Bit; break;
                case 0x3B: case 0x3E: case 0x6D: c.Type = d.MaxLen == 4 ? SqlDbType.Real : SqlDbType.Float; break;
                case 0x3C: case 0x7A: case 0x6E: c.Type = d.MaxLen == 4 ? SqlDbType.SmallMoney : SqlDbType.Money; break;
                case 0x3A: case 0x3D: case 0x6F: c.Type = d.MaxLen == 4 ? SqlDbType.SmallDateTime : SqlDbType.DateTime; break;
                case 0x28: c.Type = SqlDbType.Date; break;
                case 0x29: c.Type = SqlDbType.Time; break;
                case 0x2A: case 0x2B: c.Type = SqlDbType.DateTime2; break;
                case 0x37: case 0x3F: case 0x6A: case 0x6C: c.Type = SqlDbType.Decimal; break;
                case 0x24: c.Type = SqlDbType.UniqueIdentifier; break;
                case 0xA7: c.Type = SqlDbType.VarChar; c.Length = d.Plp ? -1 : d.MaxLen; break;
                case 0xAF: c.Type = SqlDbType.Char; c.Length = d.MaxLen; break;
                case 0xE7: c.Type = SqlDbType.NVarChar; c.Length = d.Plp ? -1 : d.MaxLen / 2; break;
                case 0xEF: c.Type = SqlDbType.NChar; c.Length = d.MaxLen / 2; break;
                case 0xA5: c.Type = SqlDbType.VarBinary; c.Length = d.Plp ? -1 : d.MaxLen; break;
                case 0xAD: c.Type = SqlDbType.Binary; c.Length = d.MaxLen; break;
                case 0x23: c.Type = SqlDbType.Text; c.Length = -1; break;
                case 0x63: c.Type = SqlDbType.NText; c.Length = -1; break;
                case 0x22: c.Type = SqlDbType.Image; c.Length = -1; break;
                case 0xF1: c.Type = SqlDbType.Xml; c.Length = -1; break;
                default: c.Type = SqlDbType.NVarChar; c.Length = 4000; break;
            }
            return c;
        }

        // ---- writing ----
        enum K { Int, Bit, Dec, Money, Flt, DtN, Date, Dt2, Time, NStr, NStrMax, NText, Image, Bin, BinMax, Guid }

        static K Kind(ColumnInfo c, out byte tds, out int len)
        {
            switch (c.Type)
            {
                case SqlDbType.BigInt: tds = 0x26; len = 8; return K.Int;
                case SqlDbType.Int: tds = 0x26; len = 4; return K.Int;
                case SqlDbType.SmallInt: tds = 0x26; len = 2; return K.Int;
                case SqlDbType.TinyInt: tds = 0x26; len = 1; return K.Int;
                case SqlDbType.Bit: tds = 0x68; len = 1; return K.Bit;
                // Decimals always take the 17-byte form, whereas SQL Server sends 5, 9, 13 or 17
                // bytes depending on precision.
                case SqlDbType.Decimal: tds = 0x6A; len = 17; return K.Dec;
                case SqlDbType.Money: tds = 0x6E; len = 8; return K.Money;
                case SqlDbType.SmallMoney: tds = 0x6E; len = 4; return K.Money;
                case SqlDbType.Float: tds = 0x6D; len = 8; return K.Flt;
                case SqlDbType.Real: tds = 0x6D; len = 4; return K.Flt;
                case SqlDbType.DateTime: tds = 0x6F; len = 8; return K.DtN;
                case SqlDbType.SmallDateTime: tds = 0x6F; len = 4; return K.DtN;
                case SqlDbType.Date: tds = 0x28; len = 3; return K.Date;
                // DateTimeOffset columns go out as datetime2 without their offset, unlike SQL
                // Server, which sends type 0x2B with the offset.
                case SqlDbType.DateTime2: case SqlDbType.DateTimeOffset: tds = 0x2A; len = 8; return K.Dt2;
                case SqlDbType.Time: tds = 0x29; len = 5; return K.Time;
                // Text columns are sent as ntext in UTF-16, where SQL Server sends text (0x23) in
                // the column's code page.
                case SqlDbType.Text: case SqlDbType.NText: tds = 0x63; len = 0x7FFFFFFE; return K.NText;
                case SqlDbType.Image: tds = 0x22; len = 0x7FFFFFFF; return K.Image;
                case SqlDbType.UniqueIdentifier: tds = 0x24; len = 16; return K.Guid;
                case SqlDbType.Binary: case SqlDbType.VarBinary: case SqlDbType.Timestamp:
                    tds = c.Type == SqlDbType.VarBinary ? (byte)0xA5 : (byte)0xAD; len = c.Length == 0 ? 8000 : c.Length;
                    if (len < 0 || len > 8000) { tds = 0xA5; len = 0xFFFF; return K.BinMax; }
                    return K.Bin;
                default: // char/varchar/nchar/nvarchar and anything else: as Unicode text
                    // SQL Server sends char and varchar as 0xAF and 0xA7 with single-byte data, so
                    // clients here see those columns as nchar and nvarchar instead.
                    tds = c.Type == SqlDbType.Char || c.Type == SqlDbType.NChar ? (byte)0xEF : (byte)0xE7;
                    len = c.Length == 0 ? 4000 : c.Length;
                    if (len < 0 || len > 4000) { tds = 0xE7; len = 0xFFFF; return K.NStrMax; }
                    len *= 2; return K.NStr;
            }
        }

        public static void WriteTypeInfo(BinaryWriter w, ColumnInfo c, bool colMetaData)
        {
            var k = Kind(c, out byte tds, out int len);
            byte fx = FixedType(c, k, len);
            w.Write(fx != 0 ? fx : tds);
            if (fx != 0) return;
            switch (k)
            {
                case K.Date: break;
                // Time and datetime2 always carry scale 7 and a 5-byte time part, whatever scale
                // the column declares, whereas SQL Server sends the column's own scale and a
                // shorter time part for lower scales.
                case K.Dt2: case K.Time: w.Write((byte)7); break;
                case K.NStr: case K.NStrMax: w.Write((ushort)len); w.Write(Collation); break;
                case K.Bin: case K.BinMax: w.Write((ushort)len); break;
                case K.NText: case K.Image:
                    w.Write(len);
                    if (k == K.NText) w.Write(Collation);
                    if (colMetaData) w.Write((byte)0); // no table name parts
                    break;
                default:
                    w.Write((byte)len);
                    if (k == K.Dec) { w.Write(c.Precision == 0 ? (byte)38 : c.Precision); w.Write(c.Scale); }
                    break;
            }
        }

        public static void WriteValue(BinaryWriter w, ColumnInfo c, object v)
        {
            var k = Kind(c, out byte tds, out int len);
            bool isNull = v == null || v is DBNull;
            switch (k)
            {
                case K.NStr: case K.Bin:
                    if (isNull) { w.Write((ushort)0xFFFF); return; }
                    { var b = k == K.Bin ? ToBytes(v) : Encoding.Unicode.GetBytes(ToStr(v)); w.Write((ushort)b.Length); w.Write(b); }
                    return;
                case K.NStrMax: case K.BinMax:
                    if (isNull) { w.Write(ulong.MaxValue); return; }
                    {
                        var b = k == K.BinMax ? ToBytes(v) : Encoding.Unicode.GetBytes(ToStr(v));
                        w.Write((ulong)b.Length);
                        if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                        w.Write(0);
                    }
                    return;
                case K.NText: case K.Image:
                    if (isNull) { w.Write((byte)0); return; }
                    {
                        var b = k == K.Image ? ToBytes(v) : Encoding.Unicode.GetBytes(ToStr(v));
                        // The 16-byte text pointer and the 8-byte timestamp are all zeros here,
                        // while SQL Server sends live values.
                        w.Write((byte)16); w.Write(new byte[16]); w.Write(new byte[8]); w.Write(b.Length); w.Write(b);
                    }
                    return;
            }
            bool fixedLen = FixedType(c, k, len) != 0;
            if (isNull && !fixedLen) { w.Write((byte)0); return; }
            // A null that reaches a NOT NULL column is sent as 0 or 1900-01-01, a case SQL Server
            // does not produce because such a column never holds null there.
            if (isNull) v = k == K.DtN ? (object)Base1900 : 0;
            if (fixedLen) { var ms = new MemoryStream(); var fw = new BinaryWriter(ms); WriteValue(fw, new ColumnInfo { Type = c.Type, Length = c.Length, Precision = c.Precision, Scale = c.Scale }, v); fw.Flush(); w.Write(ms.ToArray(), 1, (int)ms.Length - 1); return; }
            switch (k)
            {
                case K.Int:
                    {
                        long x = ToLong(v); w.Write((byte)len);
                        if (len == 8) w.Write(x); else if (len == 4) w.Write((int)x); else if (len == 2) w.Write((short)x); else w.Write((byte)x);
                    }
                    break;
                case K.Bit: w.Write((byte)1); w.Write(ToBool(v) ? (byte)1 : (byte)0); break;
                case K.Dec:
                    {
                        decimal d = Math.Round(ToDecimal(v), c.Scale, MidpointRounding.AwayFromZero);
                        decimal m = decimal.Truncate(Math.Abs(d) * Pow10(c.Scale));
                        var bits = decimal.GetBits(m);
                        w.Write((byte)17); w.Write(d < 0 ? (byte)0 : (byte)1);
                        w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                    }
                    break;
                case K.Money:
                    {
                        long m = (long)Math.Round(ToDecimal(v) * 10000m, MidpointRounding.AwayFromZero);
                        w.Write((byte)len);
                        if (len == 4) w.Write((int)m); else { w.Write((int)(m >> 32)); w.Write((uint)m); }
                    }
                    break;
                case K.Flt:
                    w.Write((byte)len);
                    if (len == 4) w.Write((float)ToDouble(v)); else w.Write(ToDouble(v));
                    break;
                case K.DtN:
                    {
                        DateTime t = ToDateTime(v);
                        w.Write((byte)len);
                        if (len == 4)
                        {
                            int mins = (int)Math.Round(t.TimeOfDay.TotalMinutes);
                            int days = (t.Date - Base1900).Days + mins / 1440;
                            w.Write((ushort)days); w.Write((ushort)(mins % 1440));
                        }
                        else
                        {
                            int days = (t.Date - Base1900).Days;
                            long ticks = (long)(t.TimeOfDay.Ticks / (double)TimeSpan.TicksPerMillisecond * 0.3 + 0.5);
                            if (ticks >= 300L * 86400) { days++; ticks = 0; }
                            w.Write(days); w.Write((uint)ticks);
                        }
                    }
                    break;
                case K.Date: { w.Write((byte)3); WriteDays(w, ToDateTime(v)); } break;
                case K.Dt2:
                    { DateTime t = ToDateTime(v); w.Write((byte)8); WriteTime(w, t.TimeOfDay.Ticks); WriteDays(w, t); }
                    break;
                case K.Time:
                    { w.Write((byte)5); WriteTime(w, v is TimeSpan ts ? ts.Ticks : ToDateTime(v).TimeOfDay.Ticks); }
                    break;
                case K.Guid: w.Write((byte)16); w.Write(v is Guid g ? g.ToByteArray() : new Guid(ToStr(v)).ToByteArray()); break;
            }
        }

        /// <summary>SqlClient reads a NOT NULL column of a nullable type as its fixed-length type (no length byte), as SQL Server sends it.</summary>
        static byte FixedType(ColumnInfo c, K k, int len)
        {
            if (c.Nullable) return 0;
            switch (k)
            {
                case K.Int: return len == 1 ? (byte)0x30 : len == 2 ? (byte)0x34 : len == 4 ? (byte)0x38 : (byte)0x7F;
                case K.Bit: return 0x32;
                case K.Flt: return len == 4 ? (byte)0x3B : (byte)0x3E;
                case K.Money: return len == 4 ? (byte)0x7A : (byte)0x3C;
                case K.DtN: return len == 4 ? (byte)0x3A : (byte)0x3D;
                default: return 0;
            }
        }

        static void WriteDays(BinaryWriter w, DateTime t) { int d = (t.Date - DateTime.MinValue).Days; w.Write((byte)d); w.Write((byte)(d >> 8)); w.Write((byte)(d >> 16)); }
        static void WriteTime(BinaryWriter w, long ticks) { for (int i = 0; i < 5; i++) w.Write((byte)(ticks >> (8 * i))); }
        static decimal Pow10(int n) { decimal p = 1; while (n-- > 0) p *= 10; return p; }

        // ---- value coercion (the engine may hand SQLite's values: long, double, string) ----
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static long ToLong(object v)
        {
            switch (v)
            {
                case bool b: return b ? 1 : 0;
                case string s: return s.Trim().Length == 0 ? 0 : (long)decimal.Truncate(decimal.Parse(s.Trim(), NumberStyles.Float, Inv));
                case double d: return (long)Math.Truncate(d);
                case float f: return (long)Math.Truncate(f);
                case decimal m: return (long)decimal.Truncate(m);
                default: return Convert.ToInt64(v, Inv);
            }
        }

        public static bool ToBool(object v)
        {
            if (v is bool b) return b;
            if (v is string s) { s = s.Trim(); return s.Equals("true", StringComparison.OrdinalIgnoreCase) || (s != "" && !s.Equals("false", StringComparison.OrdinalIgnoreCase) && decimal.Parse(s, NumberStyles.Float, Inv) != 0); }
            return Convert.ToDouble(v, Inv) != 0;
        }

        public static decimal ToDecimal(object v)
        {
            if (v is string s) return decimal.Parse(s.Trim(), NumberStyles.Float, Inv);
            if (v is bool b) return b ? 1 : 0;
            if (v is double d) return (decimal)d;
            return Convert.ToDecimal(v, Inv);
        }

        public static double ToDouble(object v)
        {
            if (v is string s) return double.Parse(s.Trim(), NumberStyles.Float, Inv);
            if (v is bool b) return b ? 1 : 0;
            return Convert.ToDouble(v, Inv);
        }

        public static DateTime ToDateTime(object v)
        {
            if (v is DateTime t) return t;
            if (v is DateTimeOffset o) return o.DateTime;
            if (v is string s)
            {
                if (DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out t)) return t;
                if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out t)) return t;
                throw new FormatException("Conversion failed when converting date and/or time from character string.");
            }
            if (v is double d) return Base1900.AddDays(d);
            return Convert.ToDateTime(v, Inv);
        }

        public static string ToStr(object v)
        {
            switch (v)
            {
                case string s: return s;
                case DateTime t: return t.ToString(t.TimeOfDay.Ticks % TimeSpan.TicksPerSecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", Inv);
                case bool b: return b ? "1" : "0";
                case byte[] a: return "0x" + BitConverter.ToString(a).Replace("-", "");
                case IFormattable f: return f.ToString(null, Inv);
                default: return Convert.ToString(v, Inv);
            }
        }

        public static byte[] ToBytes(object v)
        {
            if (v is byte[] a) return a;
            if (v is Guid g) return g.ToByteArray();
            if (v is string s) return Encoding.UTF8.GetBytes(s);
            if (v is long l) return BitConverter.GetBytes(l);
            return Encoding.UTF8.GetBytes(ToStr(v));
        }
    }
}
