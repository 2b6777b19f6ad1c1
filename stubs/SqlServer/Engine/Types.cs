// Stand-in for SQL Server: T-SQL data types and the value conversions the engine needs on SQLite.
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn.Engine
{
    /// <summary>A T-SQL type: the SqlDbType plus length / precision / scale.</summary>
    sealed class TT
    {
        public SqlDbType T; public int Len; public byte Prec, Scale;
        public TT(SqlDbType t, int len = 0, byte prec = 0, byte scale = 0) { T = t; Len = len; Prec = prec; Scale = scale; }
        public static readonly TT Int = new TT(SqlDbType.Int), BigInt = new TT(SqlDbType.BigInt), Bit = new TT(SqlDbType.Bit),
            Float = new TT(SqlDbType.Float), Real = new TT(SqlDbType.Real), DateTime = new TT(SqlDbType.DateTime),
            Null = new TT(SqlDbType.Int), Ident = new TT(SqlDbType.Decimal, 0, 38, 0);
        public static TT VarChar(int n) => new TT(SqlDbType.VarChar, n);
        public static TT NVarChar(int n) => new TT(SqlDbType.NVarChar, n);
        public static TT Dec(int p, int s) => new TT(SqlDbType.Decimal, 0, (byte)Math.Min(38, p), (byte)s);

        public bool IsNull => ReferenceEquals(this, Null);
        public bool IsText => T == SqlDbType.Char || T == SqlDbType.VarChar || T == SqlDbType.NChar || T == SqlDbType.NVarChar || T == SqlDbType.Text || T == SqlDbType.NText || T == SqlDbType.UniqueIdentifier;
        public bool IsUnicode => T == SqlDbType.NChar || T == SqlDbType.NVarChar || T == SqlDbType.NText;
        public bool IsDate => T == SqlDbType.DateTime || T == SqlDbType.SmallDateTime || T == SqlDbType.Date || T == SqlDbType.DateTime2 || T == SqlDbType.Time;
        public bool IsInt => T == SqlDbType.Int || T == SqlDbType.BigInt || T == SqlDbType.SmallInt || T == SqlDbType.TinyInt;
        public bool IsExact => T == SqlDbType.Decimal || T == SqlDbType.Money || T == SqlDbType.SmallMoney;
        public bool IsApprox => T == SqlDbType.Float || T == SqlDbType.Real;
        public bool IsNumeric => IsInt || IsExact || IsApprox || T == SqlDbType.Bit;
        public bool IsBinary => T == SqlDbType.Binary || T == SqlDbType.VarBinary || T == SqlDbType.Image;

        /// <summary>T-SQL data type precedence (higher wins in implicit conversion).</summary>
        public int Precedence
        {
            get
            {
                if (IsNull) return -1;
                switch (T)
                {
                    // All five date and time types share precedence 30 in this stub, so Higher
                    // keeps whichever operand comes first, while SQL Server ranks them from
                    // datetime2 down through datetime, smalldatetime and date to time.
                    case SqlDbType.DateTime2: case SqlDbType.DateTime: case SqlDbType.SmallDateTime: case SqlDbType.Date: case SqlDbType.Time: return 30;
                    case SqlDbType.Float: return 28; case SqlDbType.Real: return 27;
                    case SqlDbType.Decimal: return 26; case SqlDbType.Money: return 25; case SqlDbType.SmallMoney: return 24;
                    case SqlDbType.BigInt: return 23; case SqlDbType.Int: return 22; case SqlDbType.SmallInt: return 21; case SqlDbType.TinyInt: return 20;
                    case SqlDbType.Bit: return 19; case SqlDbType.NText: return 18; case SqlDbType.Text: return 17; case SqlDbType.Image: return 16;
                    case SqlDbType.UniqueIdentifier: return 15; case SqlDbType.NVarChar: return 14; case SqlDbType.NChar: return 13;
                    case SqlDbType.VarChar: return 12; case SqlDbType.Char: return 11; default: return 5;
                }
            }
        }
        public static TT Higher(TT a, TT b) => a.Precedence >= b.Precedence ? a : b;

        public string StorageType
        {
            get
            {
                if (IsInt || T == SqlDbType.Bit) return "INT";
                if (IsExact || IsApprox) return "REAL";
                if (IsBinary || T == SqlDbType.Timestamp) return "BLOB";
                if (IsDate) return "TEXT";
                return "TEXT COLLATE TSQL";
            }
        }

        public ColumnInfo ToColumnInfo(string name)
        {
            var c = new ColumnInfo { Name = name ?? "", Type = IsNull ? SqlDbType.Int : T, Length = Len, Precision = Prec, Scale = Scale };
            if (IsText && T != SqlDbType.UniqueIdentifier && Len == 0) c.Length = IsUnicode ? 4000 : 8000;
            if (T == SqlDbType.Decimal && Prec == 0) { c.Precision = 18; }
            return c;
        }

        public string SqlName
        {
            get
            {
                string n = T.ToString().ToLowerInvariant();
                if (IsText && T != SqlDbType.Text && T != SqlDbType.NText && T != SqlDbType.UniqueIdentifier || T == SqlDbType.VarBinary || T == SqlDbType.Binary)
                    return n + "(" + (Len < 0 ? "max" : Len.ToString()) + ")";
                if (T == SqlDbType.Decimal) return "decimal(" + Prec + "," + Scale + ")";
                return n;
            }
        }

        public static TT FromColumnInfo(ColumnInfo c)
        {
            if (c == null) return NVarChar(4000);
            return new TT(c.Type, c.Length, c.Precision, c.Scale);
        }
    }

    static class Conv
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public const string DtFmt = "yyyy-MM-dd HH:mm:ss.fff";

        public static object ToStorage(object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            switch (v)
            {
                case DateTime d: return d.ToString(DtFmt, Inv);
                case bool b: return b ? 1L : 0L;
                // Decimal and money values are kept as a double (SQLite REAL), so digits beyond
                // double precision are lost, while SQL Server stores decimal and money exactly.
                case decimal m: return (double)m;
                case float f: return (double)f;
                case Guid g: return g.ToString().ToUpperInvariant();
                case byte _: case short _: case int _: case sbyte _: case ushort _: case uint _: return Convert.ToInt64(v);
                case char ch: return ch.ToString();
                case DateTimeOffset o: return o.DateTime.ToString(DtFmt, Inv);
                case TimeSpan t: return new DateTime(1900, 1, 1).Add(t).ToString(DtFmt, Inv);
            }
            return v;
        }

        /// <summary>A value read from SQLite (or computed) as the CLR value of type t.</summary>
        public static object FromStorage(object v, TT t)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (t.IsNull) return v is string ? v : v;
            try
            {
                switch (t.T)
                {
                    // For a string such as '1.5', Num returns a decimal, and Convert.ToInt32
                    // rounds it to even (1.5 → 2, 2.5 → 2). SQL Server instead raises a conversion
                    // error when casting a non-integer string to int.
                    case SqlDbType.Int: return Convert.ToInt32(Num(v));
                    case SqlDbType.BigInt: return Convert.ToInt64(Num(v));
                    case SqlDbType.SmallInt: return Convert.ToInt16(Num(v));
                    case SqlDbType.TinyInt: return Convert.ToByte(Num(v));
                    case SqlDbType.Bit: return ToBit(v) != 0;
                    case SqlDbType.Decimal: case SqlDbType.Money: case SqlDbType.SmallMoney:
                        {
                            decimal d = v is double db ? (decimal)db : Convert.ToDecimal(Num(v), Inv);
                            int s = t.T == SqlDbType.Decimal ? t.Scale : 4;
                            return Math.Round(d, s, MidpointRounding.AwayFromZero) + new decimal(0, 0, 0, false, (byte)Math.Min(s, 28));
                        }
                    case SqlDbType.Float: return Convert.ToDouble(Num(v), Inv);
                    case SqlDbType.Real: return Convert.ToSingle(Num(v), Inv);
                    // Date values pass through unrounded. SQL Server rounds datetime to .000, .003
                    // or .007 seconds and smalldatetime to the minute, so a value like
                    // 10:00:00.001 reads back unchanged here.
                    case SqlDbType.DateTime: case SqlDbType.SmallDateTime: case SqlDbType.Date: case SqlDbType.DateTime2:
                        { var d = ToDate(v); return d.HasValue ? (object)(t.T == SqlDbType.Date ? d.Value.Date : d.Value) : DBNull.Value; }
                    case SqlDbType.Time: { var d = ToDate(v); return d.HasValue ? (object)d.Value.TimeOfDay : DBNull.Value; }
                    case SqlDbType.UniqueIdentifier: return new Guid(v.ToString());
                    case SqlDbType.Binary: case SqlDbType.VarBinary: case SqlDbType.Image: case SqlDbType.Timestamp:
                        return v is byte[] ? v : Encoding.UTF8.GetBytes(v.ToString());
                    default:
                        {
                            return v is string str ? str : v is double dd ? FloatToString(dd) : Convert.ToString(v, Inv);
                        }
                }
            }
            catch (SqlServerError) { throw; }
            catch (Exception)
            {
                throw new SqlServerError(245, "Conversion failed when converting the value '" + v + "' to data type " + t.T.ToString().ToLowerInvariant() + ".");
            }
        }

        /// <summary>Assignment to a variable or parameter of type t from any CLR value.</summary>
        public static object Assign(object v, TT t)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (t.IsText && !(v is string)) v = ToText(v, 0);
            else if (t.IsDate && v is string s) { var d = ParseDate(s); if (d == null) throw DateErr(); v = d.Value; }
            var r = FromStorage(ToStorage(v), t);
            if (t.IsText && t.Len > 0 && r is string rs && rs.Length > t.Len) r = rs.Substring(0, t.Len);
            return r;
        }

        public static SqlServerError DateErr() => new SqlServerError(241, "Conversion failed when converting date and/or time from character string.");

        static object Num(object v)
        {
            if (v is string s)
            {
                s = s.Trim();
                // An empty or blank string becomes 0 for every numeric target here. SQL Server
                // gives 0 only for integer types and raises an error for decimal, numeric and
                // money.
                if (s.Length == 0) return 0L;
                if (long.TryParse(s, NumberStyles.Integer, Inv, out long l)) return l;
                if (decimal.TryParse(s, NumberStyles.Float, Inv, out decimal m)) return m;
                throw new SqlServerError(245, "Conversion failed when converting the varchar value '" + s + "' to data type int.");
            }
            if (v is bool b) return b ? 1L : 0L;
            return v;
        }

        public static long ToBit(object v)
        {
            if (v is string s)
            {
                s = s.Trim();
                if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1;
                if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0;
                if (double.TryParse(s, NumberStyles.Float, Inv, out double d)) return d != 0 ? 1 : 0;
                throw new SqlServerError(245, "Conversion failed when converting the varchar value '" + s + "' to data type bit.");
            }
            if (v is bool b) return b ? 1 : 0;
            return Convert.ToDouble(v, Inv) != 0 ? 1 : 0;
        }

        /// <summary>T-SQL's implicit conversion of a value to varchar (style 0 for dates and floats).</summary>
        public static string ToText(object v, int scale)
        {
            switch (v)
            {
                case null: return null;
                case DBNull _: return null;
                case string s: return s;
                case DateTime d: return DateToString(d, 0);
                case bool b: return b ? "1" : "0";
                case double db: return FloatToString(db);
                case float f: return FloatToString(f);
                case decimal m: return m.ToString(Inv);
                case byte[] bytes: return Encoding.UTF8.GetString(bytes);
            }
            return Convert.ToString(v, Inv);
        }

        public static string DecToString(object v, int scale)
        {
            decimal d = v is double db ? (decimal)db : Convert.ToDecimal(Num(v), Inv);
            return Math.Round(d, scale, MidpointRounding.AwayFromZero).ToString("F" + scale, Inv);
        }

        public static string FloatToString(double d)
        {
            if (d == Math.Floor(d) && Math.Abs(d) < 1e6) return ((long)d).ToString(Inv);
            double a = Math.Abs(d);
            if (a >= 1e6 || a < 1e-4)
            {
                string e = d.ToString("0.#####e+000", Inv);
                return e;
            }
            return d.ToString("G6", Inv);
        }

        public static DateTime? ToDate(object v)
        {
            if (v == null || v is DBNull) return null;
            if (v is DateTime dt) return dt;
            if (v is string s) { var d = ParseDate(s); if (d == null) throw DateErr(); return d; }
            if (v is long || v is double || v is int) return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v, Inv));
            throw DateErr();
        }

        static readonly Regex RxYmd = new Regex(@"^(\d{4})[-/.](\d{1,2})[-/.](\d{1,2})(?:[ T]+(.*))?$");
        static readonly Regex RxMdy = new Regex(@"^(\d{1,2})[-/.](\d{1,2})[-/.](\d{4})(?:\s+(.*))?$");
        static readonly Regex RxUnsep = new Regex(@"^(\d{4})(\d{2})(\d{2})(?:\s+(.*))?$");
        static readonly Regex RxTime = new Regex(@"^(上午|下午)?\s*(\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:[.:](\d{1,7}))?)?\s*(AM|PM|上午|下午)?$", RegexOptions.IgnoreCase);
        static readonly Regex RxMonName = new Regex(@"^(\d{1,2}|[A-Za-z]{3})\s+(\d{1,2})\s+(\d{4})(?:\s+(.*))?$");
        static readonly string[] Months = { "jan", "feb", "mar", "apr", "may", "jun", "jul", "aug", "sep", "oct", "nov", "dec" };

        /// <summary>Lenient string → datetime as the Chinese (ymd) server accepts it.</summary>
        public static DateTime? ParseDate(string s)
        {
            if (s == null) return null;
            s = s.Trim();
            if (s.Length == 0) return new DateTime(1900, 1, 1);
            Match m; int y, mo, d; string rest;
            if ((m = RxYmd.Match(s)).Success) { y = int.Parse(m.Groups[1].Value); mo = int.Parse(m.Groups[2].Value); d = int.Parse(m.Groups[3].Value); rest = m.Groups[4].Value; }
            else if ((m = RxMdy.Match(s)).Success) { mo = int.Parse(m.Groups[1].Value); d = int.Parse(m.Groups[2].Value); y = int.Parse(m.Groups[3].Value); rest = m.Groups[4].Value; }
            else if ((m = RxUnsep.Match(s)).Success) { y = int.Parse(m.Groups[1].Value); mo = int.Parse(m.Groups[2].Value); d = int.Parse(m.Groups[3].Value); rest = m.Groups[4].Value; }
            else if ((m = RxMonName.Match(s)).Success)
            {
                string mn = m.Groups[1].Value;
                mo = char.IsDigit(mn[0]) ? int.Parse(mn) : Array.IndexOf(Months, mn.ToLowerInvariant()) + 1;
                d = int.Parse(m.Groups[2].Value); y = int.Parse(m.Groups[3].Value); rest = m.Groups[4].Value;
            }
            else
            {
                if (RxTime.IsMatch(s)) { y = 1900; mo = 1; d = 1; rest = s; }
                else if (DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out DateTime any)) return any;
                else return null;
            }
            if (mo < 1 || mo > 12 || d < 1 || y < 1 || d > DateTime.DaysInMonth(y, mo)) return null;
            var r = new DateTime(y, mo, d);
            rest = (rest ?? "").Trim();
            if (rest.Length > 0)
            {
                var t = RxTime.Match(rest);
                if (!t.Success) return null;
                int h = int.Parse(t.Groups[2].Value), mi = int.Parse(t.Groups[3].Value);
                int sec = t.Groups[4].Success ? int.Parse(t.Groups[4].Value) : 0;
                double frac = t.Groups[5].Success ? double.Parse("0." + t.Groups[5].Value, Inv) : 0;
                string ap = (t.Groups[6].Success ? t.Groups[6].Value : t.Groups[1].Value).ToUpperInvariant();
                if ((ap == "PM" || ap == "下午") && h < 12) h += 12;
                if ((ap == "AM" || ap == "上午") && h == 12) h = 0;
                if (h > 23 || mi > 59 || sec > 59) return null;
                r = r.AddHours(h).AddMinutes(mi).AddSeconds(sec).AddMilliseconds(Math.Round(frac * 1000));
            }
            return r;
        }

        /// <summary>CONVERT(varchar, datetime, style) under the Simplified-Chinese session language.</summary>
        public static string DateToString(DateTime d, int style)
        {
            string hh12 = ((d.Hour % 12) == 0 ? 12 : d.Hour % 12).ToString().PadLeft(2) + ":" + d.ToString("mm", Inv);
            string ampm = d.Hour < 12 ? "AM" : "PM";
            string mon = d.Month.ToString("00");
            switch (style)
            {
                case 0: case 100: return mon + " " + d.Day.ToString().PadLeft(2) + " " + d.Year + " " + hh12 + ampm;
                case 9: case 109: return mon + " " + d.Day.ToString().PadLeft(2) + " " + d.Year + " " + ((d.Hour % 12) == 0 ? 12 : d.Hour % 12).ToString().PadLeft(2) + d.ToString(":mm:ss:fff", Inv) + ampm;
                case 1: return d.ToString("MM/dd/yy", Inv);
                case 101: return d.ToString("MM/dd/yyyy", Inv);
                case 2: return d.ToString("yy.MM.dd", Inv);
                case 102: return d.ToString("yyyy.MM.dd", Inv);
                case 3: return d.ToString("dd/MM/yy", Inv);
                case 103: return d.ToString("dd/MM/yyyy", Inv);
                case 4: return d.ToString("dd.MM.yy", Inv);
                case 104: return d.ToString("dd.MM.yyyy", Inv);
                case 5: return d.ToString("dd-MM-yy", Inv);
                case 105: return d.ToString("dd-MM-yyyy", Inv);
                case 8: case 108: case 24: return d.ToString("HH:mm:ss", Inv);
                case 10: return d.ToString("MM-dd-yy", Inv);
                case 110: return d.ToString("MM-dd-yyyy", Inv);
                case 11: return d.ToString("yy/MM/dd", Inv);
                case 111: return d.ToString("yyyy/MM/dd", Inv);
                case 12: return d.ToString("yyMMdd", Inv);
                case 112: return d.ToString("yyyyMMdd", Inv);
                case 14: case 114: return d.ToString("HH:mm:ss:fff", Inv);
                case 20: case 120: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
                case 21: case 121: case 25: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
                case 23: return d.ToString("yyyy-MM-dd", Inv);
                // Milliseconds are always written here. SQL Server omits the .mmm part for styles
                // 126 and 127 when it is zero, and style 127 can also end in Z.
                case 126: case 127: return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv);
                // Styles that SQL Server supports, such as 6, 7, 13, 106, 107, 113, 130 and 131,
                // fall through to this error in the stub.
                default: throw new SqlServerError(281, style + " is not a valid style number when converting from datetime to a character string.");
            }
        }
    }
}
