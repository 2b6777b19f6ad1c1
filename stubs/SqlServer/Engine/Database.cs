// Stand-in for SQL Server: the database file (SQLite), its T-SQL object catalog and the functions SQLite lacks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Mono.Data.Sqlite;

namespace SqlServerStandIn.Engine
{
    sealed class ObjDef { public long Id; public string Name; public string Kind; public string Source; public TSqlStatement Parsed; }

    public sealed class Database : IDisposable
    {
        internal readonly object Lock = new object();
        internal SqliteConnection Conn;
        internal readonly Dictionary<string, TableDef> Tables = new Dictionary<string, TableDef>(StringComparer.OrdinalIgnoreCase);
        internal readonly Dictionary<string, ObjDef> Objects = new Dictionary<string, ObjDef>(StringComparer.OrdinalIgnoreCase);
        internal readonly Dictionary<string, long> TableIds = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
        internal static Session Current;
        internal static Exception PendingError;
        int nextSession;

        static Database()
        {
            SqliteFunction.RegisterFunction(typeof(TsqlFunction));
            SqliteFunction.RegisterFunction(typeof(TsqlCollation));
        }

        public Database(string dbFile, string scriptsDir)
        {
            bool isNew = !File.Exists(dbFile) || new FileInfo(dbFile).Length == 0;
            Conn = new SqliteConnection("Data Source=" + dbFile + ";Version=3;");
            Conn.Open();
            Raw("PRAGMA journal_mode=WAL"); Raw("PRAGMA synchronous=OFF"); Raw("PRAGMA foreign_keys=ON");
            Raw("CREATE TABLE IF NOT EXISTS __tsql_objects (id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT UNIQUE COLLATE NOCASE, kind TEXT, def TEXT)");
            ReloadCatalog();
            if (isNew && scriptsDir != null && Directory.Exists(scriptsDir)) RunScripts(scriptsDir);
        }

        internal void ReloadCatalog()
        {
            Tables.Clear(); Objects.Clear(); TableIds.Clear();
            using (var cmd = new SqliteCommand("SELECT id, name, kind, def FROM __tsql_objects ORDER BY id", Conn))
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                {
                    var o = new ObjDef { Id = r.GetInt64(0), Name = r.GetString(1), Kind = r.GetString(2), Source = r.GetString(3) };
                    if (o.Kind == "U") { var td = TableFromTsql(o.Source); Tables[td.Name] = td; TableIds[td.Name] = o.Id; }
                    else Objects[o.Name] = o;
                }
        }

        void RunScripts(string dir)
        {
            using (var s = OpenSession())
            {
                Raw("BEGIN");
                foreach (var f in Directory.GetFiles(dir, "*.sql").OrderBy(x => Path.GetFileName(x), StringComparer.Ordinal))
                {
                    string text = File.ReadAllText(f);
                    var batches = Regex.Split(text, @"^[ \t]*GO[ \t]*(?:--.*)?\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
                    int i = 0;
                    foreach (var b in batches)
                    {
                        i++;
                        if (b.Trim().Length == 0) continue;
                        var sink = new LogSink(Path.GetFileName(f) + " batch " + i);
                        s.ExecuteBatch(b, sink);
                    }
                }
                Raw("COMMIT");
            }
        }

        sealed class LogSink : IResultSink
        {
            readonly string where; public LogSink(string w) { where = w; }
            public void ResultSet(IList<ColumnInfo> columns, IEnumerable<object[]> rows) { foreach (var _ in rows) { } }
            public void Done(long? rowCount) { }
            public void Error(int number, byte state, byte severity, string message, int line) => Console.Error.WriteLine("SqlServerStandIn: " + where + " line " + line + ": error " + number + ": " + message);
            public void Info(int number, string message) { }
            public void ReturnStatus(int value) { }
            public void ReturnValue(string name, ColumnInfo type, object value) { }
        }

        public Session OpenSession() { lock (Lock) return new Session(this, ++nextSession); }

        public void Dispose() { lock (Lock) { Conn?.Dispose(); Conn = null; } }

        internal void Raw(string sql)
        {
            using (var cmd = new SqliteCommand(sql, Conn)) cmd.ExecuteNonQuery();
        }

        internal static TSqlFragment Parse(string sql, out IList<ParseError> errors)
        {
            var p = new TSql160Parser(true);
            using (var r = new StringReader(sql)) return p.Parse(r, out errors);
        }

        internal static TableDef TableFromTsql(string src)
        {
            var frag = Parse(src, out var errs);
            var stmts = ((TSqlScript)frag).Batches.SelectMany(b => b.Statements).ToList();
            var ct = (CreateTableStatement)stmts[0];
            var td = new TableDef { Name = ct.SchemaObjectName.BaseIdentifier.Value };
            foreach (var c in ct.Definition.ColumnDefinitions) td.AddColumn(c, src);
            foreach (var c in ct.Definition.TableConstraints) td.AddConstraint(c, src, null);
            foreach (var ci in stmts.Skip(1).OfType<CreateIndexStatement>())
            {
                var k = new KeyDef { Name = ci.Name.Value, Kind = ci.Unique ? 'X' : 'I' };
                k.Cols.AddRange(ci.Columns.Select(x => Types.LastName(x.Column.MultiPartIdentifier)));
                td.Keys.Add(k);
            }
            td.SqlName = Q(td.Name);
            return td;
        }

        internal static string Q(string s) => "\"" + s.Replace("\"", "\"\"") + "\"";

        internal long ObjectId(string name)
        {
            if (TableIds.TryGetValue(name, out long id)) return id;
            return Objects.TryGetValue(name, out var o) ? o.Id : 0;
        }

        internal bool Dirty;

        long SaveDef(string name, string kind, string def)
        {
            Dirty = true;
            using (var cmd = new SqliteCommand("INSERT OR REPLACE INTO __tsql_objects(id, name, kind, def) VALUES ((SELECT id FROM __tsql_objects WHERE name = @n), @n, @k, @d); SELECT id FROM __tsql_objects WHERE name = @n", Conn))
            {
                cmd.Parameters.AddWithValue("@n", name); cmd.Parameters.AddWithValue("@k", kind); cmd.Parameters.AddWithValue("@d", def);
                return Convert.ToInt64(cmd.ExecuteScalar());
            }
        }

        internal void DeleteDef(string name)
        {
            Dirty = true;
            using (var cmd = new SqliteCommand("DELETE FROM __tsql_objects WHERE name = @n", Conn)) { cmd.Parameters.AddWithValue("@n", name); cmd.ExecuteNonQuery(); }
            Objects.Remove(name); Tables.Remove(name); TableIds.Remove(name);
        }

        internal void SaveObject(string name, string kind, string source, TSqlStatement parsed)
        {
            long id = SaveDef(name, kind, source);
            Objects[name] = new ObjDef { Id = id, Name = name, Kind = kind, Source = source, Parsed = parsed };
        }

        internal List<(ObjDef, TriggerStatementBody)> Triggers(string table, string verb)
        {
            var r = new List<(ObjDef, TriggerStatementBody)>();
            foreach (var o in Objects.Values.Where(x => x.Kind == "TR"))
            {
                var t = (TriggerStatementBody)Parsed(o);
                // INSTEAD OF triggers are skipped here, so the statement itself still runs and
                // only AFTER triggers fire. SQL Server runs an INSTEAD OF trigger in place of the
                // statement.
                if (!string.Equals(t.TriggerObject.Name.BaseIdentifier.Value, table, StringComparison.OrdinalIgnoreCase) || t.TriggerType == TriggerType.InsteadOf) continue;
                if (t.TriggerActions.Any(a => a.TriggerActionType.ToString().Equals(verb, StringComparison.OrdinalIgnoreCase))) r.Add((o, t));
            }
            return r;
        }

        internal TSqlStatement Parsed(ObjDef o)
        {
            if (o.Parsed == null)
            {
                var frag = (TSqlScript)Parse(o.Source, out var errs);
                o.Parsed = frag.Batches.SelectMany(b => b.Statements).First();
            }
            return o.Parsed;
        }

        internal void CreateTable(TableDef td)
        {
            if (td.Temp) { td.SqlName = "temp." + Q(td.Name + "_s" + Current?.Id); }
            else td.SqlName = Q(td.Name);
            Raw(td.SqliteDdl(td.SqlName));
            foreach (var ix in td.SqliteIndexes(td.SqlName)) Raw(ix);
            var ident = td.Identity;
            if (ident != null) Raw("INSERT INTO " + (td.Temp ? "temp." : "main.") + "sqlite_sequence(name, seq) VALUES ('" + (td.Temp ? td.Name + "_s" + Current?.Id : td.Name).Replace("'", "''") + "', " + (ident.Seed - 1) + ")");
            if (!td.Temp) { Tables[td.Name] = td; TableIds[td.Name] = SaveDef(td.Name, "U", td.ToTsql()); }
        }

        internal void SaveTable(TableDef td) { if (!td.Temp) SaveDef(td.Name, "U", td.ToTsql()); }

        /// <summary>Re-creates a table after its definition changed, copying the columns that remain.</summary>
        internal void Rebuild(TableDef td, IList<string> oldCols, IDictionary<string, string> renamed = null)
        {
            string old = td.Temp ? td.SqlName.Replace("temp.\"", "temp.\"old_") : Q(td.Name + "__old");
            string oldBare = td.Temp ? old.Substring(5) : old;
            Raw("PRAGMA legacy_alter_table=ON");
            try
            {
                Raw("ALTER TABLE " + td.SqlName + " RENAME TO " + oldBare);
                Raw(td.SqliteDdl(td.SqlName));
                var pairs = td.Cols.Select(c => new { c.Name, From = renamed != null && renamed.TryGetValue(c.Name, out var f) ? f : c.Name })
                    .Where(p => oldCols.Contains(p.From, StringComparer.OrdinalIgnoreCase)).ToList();
                if (pairs.Count > 0)
                    Raw("INSERT INTO " + td.SqlName + " (" + string.Join(", ", pairs.Select(p => Q(p.Name))) + ") SELECT " + string.Join(", ", pairs.Select(p => Q(p.From))) + " FROM " + old);
                Raw("DROP TABLE " + old);
                foreach (var ix in td.SqliteIndexes(td.SqlName)) Raw(ix);
            }
            finally { Raw("PRAGMA legacy_alter_table=OFF"); }
            SaveTable(td);
        }
    }

    [SqliteFunction(Name = "TSQL", FuncType = FunctionType.Collation)]
    sealed class TsqlCollation : SqliteFunction
    {
        public override int Compare(string a, string b) => string.Compare((a ?? "").TrimEnd(' '), (b ?? "").TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>tsql('name', args...): the T-SQL functions SQLite lacks, and user functions (interpreted).</summary>
    [SqliteFunction(Name = "tsql", Arguments = -1, FuncType = FunctionType.Scalar)]
    sealed class TsqlFunction : SqliteFunction
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public override object Invoke(object[] a)
        {
            try { return Conv.ToStorage(Call((string)a[0], a)); }
            catch (Exception e) { if (Database.PendingError == null) Database.PendingError = e; return DBNull.Value; }
        }

        static bool N(object o) => o == null || o is DBNull;
        static string S(object o) => N(o) ? null : Conv.ToText(o, 0);
        static long L(object o) => Convert.ToInt64(o is string s ? (object)decimal.Parse(s.Trim(), NumberStyles.Float, Inv) : o, Inv);
        static DateTime D(object o) => Conv.ToDate(o).Value;

        static object Call(string f, object[] a)
        {
            switch (f)
            {
                // datetime keeps 1/300 s: a stored GETDATE() then equals its value read back (WHERE col = @read).
                case "getdate": { DateTime n = DateTime.Now; return n.Date.AddMilliseconds(Math.Round(Math.Round(n.TimeOfDay.TotalMilliseconds * 0.3) / 0.3)); }
                case "nz": if (!N(a[1]) && Convert.ToDouble(a[1] is string zs ? (object)double.Parse(zs, Inv) : a[1], Inv) == 0) throw new SqlServerError(8134, "Divide by zero error encountered."); return a[1];
                // This stub returns the current UTC time at full tick precision, without the 1/300
                // s rounding that getdate applies above. SQL Server's GETUTCDATE returns datetime,
                // which is rounded the same way as GETDATE.
                case "getutcdate": return DateTime.UtcNow;
                case "dt": return N(a[1]) ? null : (object)(a.Length > 2 && (string)a[2] == "date" ? D(a[1]).Date : D(a[1]));
                case "d2s":
                    {
                        if (N(a[1])) return null;
                        if (a[1] is string s0 && Conv.ParseDate(s0) == null) return s0;
                        return Conv.DateToString(D(a[1]), (int)L(a[2]));
                    }
                case "dec2s": return N(a[1]) ? null : (a[1] is string ds ? ds : Conv.DecToString(a[1], (int)L(a[2])));
                case "flt2s": return N(a[1]) ? null : (a[1] is string fs ? fs : Conv.FloatToString(Convert.ToDouble(a[1], Inv)));
                case "pad": { if (N(a[1])) return null; string s = S(a[1]); int n = (int)L(a[2]); return s.Length >= n ? s.Substring(0, n) : s.PadRight(n); }
                case "toint":
                    {
                        if (N(a[1])) return null;
                        if (a[1] is string s)
                        {
                            s = s.Trim(); if (s.Length == 0) return 0L;
                            if (long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out long l)) return l;
                            throw new SqlServerError(245, "Conversion failed when converting the varchar value '" + a[1] + "' to data type int.");
                        }
                        return (long)Math.Truncate(Convert.ToDouble(a[1], Inv));
                    }
                case "tobit": return N(a[1]) ? null : (object)Conv.ToBit(a[1]);
                case "right": { if (N(a[1]) || N(a[2])) return null; string s = S(a[1]); int n = (int)L(a[2]); if (n < 0) throw new SqlServerError(536, "Invalid length parameter passed to the right function."); return n >= s.Length ? s : s.Substring(s.Length - n); }
                case "left": { if (N(a[1]) || N(a[2])) return null; string s = S(a[1]); int n = (int)L(a[2]); if (n < 0) throw new SqlServerError(536, "Invalid length parameter passed to the left function."); return n >= s.Length ? s : s.Substring(0, n); }
                case "substring":
                    {
                        if (N(a[1]) || N(a[2]) || N(a[3])) return null;
                        string s = S(a[1]); long st = L(a[2]), len = L(a[3]);
                        // A negative length gives an empty string here. For start 2 and length -1,
                        // to becomes 1 and from becomes 2, so to <= from. SQL Server raises an
                        // invalid length error for a negative SUBSTRING length.
                        long from = Math.Max(st, 1), to = Math.Min(st + len, s.Length + 1);
                        return to <= from ? "" : s.Substring((int)from - 1, (int)(to - from));
                    }
                case "charindex":
                    {
                        if (N(a[1]) || N(a[2])) return null;
                        int start = a.Length > 3 && !N(a[3]) ? Math.Max(1, (int)L(a[3])) : 1;
                        string s = S(a[2]); if (start > s.Length) return 0L;
                        return (long)(s.IndexOf(S(a[1]), start - 1, StringComparison.OrdinalIgnoreCase) + 1);
                    }
                case "replace": return N(a[1]) || N(a[2]) || N(a[3]) ? null : Regex.Replace(S(a[1]), Regex.Escape(S(a[2])), S(a[3]).Replace("$", "$$"), RegexOptions.IgnoreCase);
                // A negative count makes the string constructor throw, and Invoke turns that into
                // a pending error. SQL Server's SPACE returns NULL for a negative count.
                case "space": return N(a[1]) ? null : new string(' ', (int)L(a[1]));
                // A negative count is clamped to zero here and gives an empty string. SQL Server's
                // REPLICATE returns NULL for a negative count.
                case "replicate": { if (N(a[1]) || N(a[2])) return null; return string.Concat(Enumerable.Repeat(S(a[1]), (int)Math.Max(0, L(a[2])))); }
                case "dateadd":
                    {
                        if (N(a[2]) || N(a[3])) return null;
                        var d = D(a[3]); double n = Convert.ToDouble(a[2] is string ns ? double.Parse(ns, Inv) : a[2], Inv); int k = (int)n;
                        switch (Part((string)a[1]))
                        {
                            case "year": return d.AddYears(k); case "quarter": return d.AddMonths(3 * k); case "month": return d.AddMonths(k);
                            case "day": return d.AddDays(k); case "week": return d.AddDays(7 * k); case "hour": return d.AddHours(k);
                            case "minute": return d.AddMinutes(k); case "second": return d.AddSeconds(k); case "millisecond": return d.AddMilliseconds(k);
                        }
                        // Part maps dayofyear and weekday, and datepart accepts them, but here
                        // they reach error 155 in both dateadd and datediff. SQL Server's DATEADD
                        // and DATEDIFF treat both parts as days.
                        throw new SqlServerError(155, "'" + a[1] + "' is not a recognized dateadd option.");
                    }
                case "datediff":
                    {
                        if (N(a[2]) || N(a[3])) return null;
                        DateTime x = D(a[2]), y = D(a[3]);
                        switch (Part((string)a[1]))
                        {
                            case "year": return (long)(y.Year - x.Year);
                            case "quarter": return (long)((y.Year * 4 + (y.Month - 1) / 3) - (x.Year * 4 + (x.Month - 1) / 3));
                            case "month": return (long)(y.Year * 12 + y.Month - x.Year * 12 - x.Month);
                            case "day": return (long)(y.Date - x.Date).TotalDays;
                            case "week": return (long)Math.Floor((y.Date.AddDays(-(int)y.DayOfWeek) - x.Date.AddDays(-(int)x.DayOfWeek)).TotalDays / 7);
                            case "hour": return (long)Math.Floor((Trunc(y, TimeSpan.TicksPerHour) - Trunc(x, TimeSpan.TicksPerHour)).TotalHours);
                            case "minute": return (long)Math.Floor((Trunc(y, TimeSpan.TicksPerMinute) - Trunc(x, TimeSpan.TicksPerMinute)).TotalMinutes);
                            case "second": return (long)Math.Floor((Trunc(y, TimeSpan.TicksPerSecond) - Trunc(x, TimeSpan.TicksPerSecond)).TotalSeconds);
                            case "millisecond": return (long)(y - x).TotalMilliseconds;
                        }
                        throw new SqlServerError(155, "'" + a[1] + "' is not a recognized datediff option.");
                    }
                case "datepart":
                    {
                        if (N(a[2])) return null;
                        var d = D(a[2]);
                        switch (Part((string)a[1]))
                        {
                            case "year": return (long)d.Year; case "quarter": return (long)((d.Month - 1) / 3 + 1); case "month": return (long)d.Month;
                            case "day": return (long)d.Day; case "dayofyear": return (long)d.DayOfYear; case "weekday": return (long)d.DayOfWeek + 1;
                            case "week": return (long)CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                            case "hour": return (long)d.Hour; case "minute": return (long)d.Minute; case "second": return (long)d.Second; case "millisecond": return (long)d.Millisecond;
                        }
                        throw new SqlServerError(155, "'" + a[1] + "' is not a recognized datepart option.");
                    }
                case "str":
                    {
                        if (N(a[1])) return null;
                        int len = a.Length > 2 ? (int)L(a[2]) : 10, dec = a.Length > 3 ? (int)L(a[3]) : 0;
                        string s = Math.Round(Convert.ToDouble(a[1], Inv), dec, MidpointRounding.AwayFromZero).ToString("F" + dec, Inv);
                        return s.Length > len ? new string('*', len) : s.PadLeft(len);
                    }
                // Both ceiling and floor return a double here, whatever the argument's type. SQL
                // Server's CEILING and FLOOR keep the argument's type, so an int or decimal
                // argument gives an int or decimal result.
                case "ceiling": return N(a[1]) ? null : (object)Math.Ceiling(Convert.ToDouble(a[1], Inv));
                case "floor": return N(a[1]) ? null : (object)Math.Floor(Convert.ToDouble(a[1], Inv));
                case "newid": return Guid.NewGuid();
                // A string counts as numeric here only if decimal parsing accepts it. SQL Server's
                // ISNUMERIC also returns 1 for some strings this parse rejects, such as a lone
                // currency sign.
                case "isnumeric": return a[1] is string ns2 ? (decimal.TryParse(ns2.Trim(), NumberStyles.Float, Inv, out _) ? 1L : 0L) : (N(a[1]) ? 0L : 1L);
                case "isdate": return a[1] is string ds2 && Conv.ParseDate(ds2) != null ? 1L : 0L;
                // This stub ignores the optional object type argument. It also looks only in the
                // database catalog, so a temporary table gives NULL. SQL Server's OBJECT_ID
                // filters by that type and finds temporary tables through tempdb.
                case "object_id": { var s = S(a[1]); if (s == null) return null; long id = Database.Current.Db.ObjectId(Session.BareName(s)); return id == 0 ? null : (object)id; }
                case "ident_current": case "ident_seed": case "ident_incr": return Database.Current.Ident(f, S(a[1]));
                case "udf": return Database.Current.CallFunction((string)a[1], a.Skip(2).ToArray());
                case "error": return Database.Current.ErrorInfo((string)a[1]);
            }
            throw new SqlServerError(195, "'" + f + "' is not a recognized built-in function name.");
        }

        static DateTime Trunc(DateTime d, long ticks) => new DateTime(d.Ticks - d.Ticks % ticks);

        internal static string Part(string p)
        {
            switch (p.ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return "year";
                case "qq": case "q": case "quarter": return "quarter";
                case "mm": case "m": case "month": return "month";
                case "dd": case "d": case "day": return "day";
                case "dy": case "y": case "dayofyear": return "dayofyear";
                case "wk": case "ww": case "week": return "week";
                case "dw": case "weekday": return "weekday";
                case "hh": case "hour": return "hour";
                case "mi": case "n": case "minute": return "minute";
                case "ss": case "s": case "second": return "second";
                case "ms": case "millisecond": return "millisecond";
            }
            return p.ToLowerInvariant();
        }
    }
}
