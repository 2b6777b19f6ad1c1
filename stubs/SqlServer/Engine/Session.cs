// Stand-in for SQL Server: one connection's T-SQL interpreter (batches, variables, control of flow, procedures, DML, DDL).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Mono.Data.Sqlite;

namespace SqlServerStandIn.Engine
{
    sealed class Var { public TT Type; public object Value = DBNull.Value; }

    sealed class Frame
    {
        public readonly Dictionary<string, Var> Vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        public object ScopeIdentity = DBNull.Value; public object ReturnValue;
    }

    sealed class Arg { public string Name; public object Value; public TT Type; public bool IsOutput; public Var Target; }

    enum Flow { Next, Break, Continue, Return }

    public sealed class Session : IDisposable
    {
        internal readonly Database Db; internal readonly int Id;
        internal Frame Frame = new Frame();
        int tranCount, tryDepth, error; long rowcount; bool nocount, fmtonly;
        object identity = DBNull.Value;
        string src = "";
        IResultSink sink;
        SqlServerError lastCaught;
        readonly Dictionary<string, TableDef> temps = new Dictionary<string, TableDef>(StringComparer.OrdinalIgnoreCase);

        internal Session(Database db, int id) { Db = db; Id = id; }

        static SqlServerError Err(int n, string m) => new SqlServerError(n, m);
        static string Q(string n) => Database.Q(n);

        internal static string BareName(string s)
        {
            s = s.Trim(); int i = s.LastIndexOf('.');
            if (i >= 0 && !s.EndsWith("]") || i >= 0 && s.LastIndexOf("].", StringComparison.Ordinal) == i - 1) s = s.Substring(i + 1);
            else if (i >= 0) { int b = s.LastIndexOf(".[", StringComparison.Ordinal); if (b >= 0) s = s.Substring(b + 1); }
            return s.Trim('[', ']', '"');
        }

        // ---------- public API ----------

        public void ExecuteBatch(string sql, IResultSink sink)
        {
            Top(sink, () =>
            {
                Frame = new Frame();
                RunText(sql, Frame);
            });
        }

        public void ExecuteRpc(string procName, IList<RpcParameter> parameters, IResultSink sink)
        {
            Top(sink, () =>
            {
                Frame = new Frame();
                var args = parameters.Select(p => new Arg { Name = string.IsNullOrEmpty(p.Name) ? null : p.Name, Value = p.Value, Type = TT.FromColumnInfo(p.Type), IsOutput = p.IsOutput }).ToList();
                int rc = CallProc(procName, args, true);
                sink.ReturnStatus(rc);
                foreach (var a in args.Where(a => a.IsOutput))
                    sink.ReturnValue(a.Name ?? "", a.Type.ToColumnInfo(a.Name), a.Target != null ? a.Target.Value : a.Value);
            });
        }

        void Top(IResultSink s, Action body)
        {
            lock (Db.Lock)
            {
                var prev = Database.Current; Database.Current = this; sink = s;
                try { body(); }
                catch (SqlServerError e) { error = e.Number; s.Error(e.Number, e.State, e.Severity, e.Message, e.LineNumber); }
                catch (Exception e) { error = 50000; s.Error(50000, 1, 16, e.Message, 1); }
                finally { Database.Current = prev; Database.PendingError = null; }
            }
        }

        public void BeginTransaction() { lock (Db.Lock) { if (tranCount == 0) Db.Raw("SAVEPOINT s" + Id); tranCount++; } }

        public void CommitTransaction()
        {
            lock (Db.Lock)
            {
                if (tranCount == 0) throw Err(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                if (--tranCount == 0) { TryRaw("RELEASE s" + Id); Db.Dirty = false; }
            }
        }

        public void RollbackTransaction()
        {
            lock (Db.Lock)
            {
                if (tranCount == 0) throw Err(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                tranCount = 0;
                TryRaw("ROLLBACK TO s" + Id); TryRaw("RELEASE s" + Id);
                if (Db.Dirty) Db.ReloadCatalog();
                Db.Dirty = false;
            }
        }

        public bool InTransaction => tranCount > 0;

        void TryRaw(string sql) { try { Db.Raw(sql); } catch (SqliteException) { } }

        public void Dispose()
        {
            lock (Db.Lock)
            {
                if (Db.Conn == null) return;
                if (tranCount > 0) { tranCount = 1; try { RollbackTransaction(); } catch (Exception) { } }
                foreach (var t in temps.Values) TryRaw("DROP TABLE " + t.SqlName);
                temps.Clear();
            }
        }

        // ---------- running text, statements ----------

        void RunText(string sql, Frame frame)
        {
            var frag = Database.Parse(sql, out var errs);
            if (errs.Count > 0)
            {
                var e0 = errs[0];
                throw new SqlServerError(102, e0.Message) { LineNumber = e0.Line, Severity = 15 };
            }
            var savedFrame = Frame; var savedSrc = src;
            Frame = frame; src = sql;
            try
            {
                foreach (var b in ((TSqlScript)frag).Batches)
                    foreach (var st in b.Statements)
                        if (Exec(st) == Flow.Return) return;
            }
            finally { Frame = savedFrame; src = savedSrc; }
        }

        Flow ExecList(StatementList l)
        {
            if (l == null) return Flow.Next;
            foreach (var st in l.Statements) { var f = Exec(st); if (f != Flow.Next) return f; }
            return Flow.Next;
        }

        Flow Exec(TSqlStatement st)
        {
            try { return Exec1(st); }
            catch (SqlServerError e)
            {
                if (!e.Data.Contains("line")) { e.LineNumber = st.StartLine; e.Data["line"] = true; }
                throw;
            }
        }

        Flow Exec1(TSqlStatement st)
        {
            if (fmtonly && !(st is SelectStatement || st is PredicateSetStatement || st is DeclareVariableStatement || st is BeginEndBlockStatement || st is SetVariableStatement))
                return Flow.Next;
            switch (st)
            {
                case SelectStatement ss: ExecSelect(ss); break;
                case InsertStatement ins: ExecInsert(ins.InsertSpecification); break;
                case UpdateStatement us: ExecUpdate(us.UpdateSpecification); break;
                case DeleteStatement ds: ExecDelete(ds.DeleteSpecification); break;
                case DeclareVariableStatement dv:
                    foreach (var d in dv.Declarations)
                    {
                        var v = new Var { Type = Types.Of(d.DataType, false) };
                        if (d.Value != null) v.Value = Conv.Assign(Eval(d.Value).v, v.Type);
                        Frame.Vars[d.VariableName.Value] = v;
                    }
                    break;
                case SetVariableStatement sv:
                    {
                        var v = FindVar(sv.Variable.Name) ?? throw Err(137, "Must declare the scalar variable \"" + sv.Variable.Name + "\".");
                        if (sv.Expression == null) throw Err(40000, "Unsupported SET");
                        if (sv.AssignmentKind == AssignmentKind.Equals) v.Value = Conv.Assign(Eval(sv.Expression).v, v.Type);
                        else
                        {
                            var tr = new Tr(this);
                            var x = tr.Arith(new X(tr.Param(v.Value), v.Type), tr.Expr(sv.Expression, new Scope(null)), sv.AssignmentKind == AssignmentKind.SubtractEquals ? BinaryExpressionType.Subtract : sv.AssignmentKind == AssignmentKind.MultiplyEquals ? BinaryExpressionType.Multiply : sv.AssignmentKind == AssignmentKind.DivideEquals ? BinaryExpressionType.Divide : BinaryExpressionType.Add);
                            v.Value = Conv.Assign(Conv.FromStorage(Scalar("SELECT " + x.Sql, tr.P), x.Type), v.Type);
                        }
                        break;
                    }
                case IfStatement ifs: return EvalBool(ifs.Predicate) ? Exec(ifs.ThenStatement) : ifs.ElseStatement != null ? Exec(ifs.ElseStatement) : Flow.Next;
                case WhileStatement ws:
                    while (EvalBool(ws.Predicate))
                    {
                        var f = Exec(ws.Statement);
                        if (f == Flow.Break) break;
                        if (f == Flow.Return) return f;
                    }
                    break;
                case BeginEndBlockStatement be: return ExecList(be.StatementList);
                case BreakStatement _: return Flow.Break;
                case ContinueStatement _: return Flow.Continue;
                case ReturnStatement rs: Frame.ReturnValue = rs.Expression != null ? Eval(rs.Expression).v : null; return Flow.Return;
                case ExecuteStatement es: ExecExecute(es.ExecuteSpecification); break;
                case RaiseErrorStatement re: RaiseError(re); return Flow.Next;
                case PrintStatement ps: sink.Info(0, Conv.ToText(Eval(ps.Expression).v, 0) ?? ""); break;
                case TryCatchStatement tc:
                    {
                        Flow f;
                        tryDepth++;
                        try { f = ExecList(tc.TryStatements); }
                        catch (SqlServerError e) { tryDepth--; lastCaught = e; error = e.Number; return ExecList(tc.CatchStatements); }
                        tryDepth--;
                        return f;
                    }
                case BeginTransactionStatement _: BeginTransaction(); break;
                case CommitTransactionStatement _: CommitTransaction(); break;
                // This stub ignores the savepoint name. A named ROLLBACK TRANSACTION therefore
                // rolls back the whole transaction and sets the count to zero. SQL Server rolls
                // back only to that savepoint and keeps the count.
                case RollbackTransactionStatement _: RollbackTransaction(); break;
                // SAVE TRANSACTION has no effect in this stub. SQL Server sets a savepoint that a
                // later named ROLLBACK returns to.
                case SaveTransactionStatement _: break;
                // Only NOCOUNT and FMTONLY take effect here, and other ON/OFF options such as
                // XACT_ABORT are ignored. SQL Server applies them to later statements.
                case PredicateSetStatement pss:
                    if ((pss.Options & SetOptions.NoCount) != 0) nocount = pss.IsOn;
                    if ((pss.Options & SetOptions.FmtOnly) != 0) fmtonly = pss.IsOn;
                    break;
                // USE leaves the connection on the same database here. SQL Server switches the
                // current database.
                case UseStatement _: break;
                case CreateTableStatement ct: CreateTable(ct); break;
                case AlterTableAddTableElementStatement at: AlterAdd(at); break;
                case AlterTableAlterColumnStatement ac: AlterColumn(ac); break;
                case AlterTableDropTableElementStatement ad: AlterDrop(ad); break;
                // ALTER TABLE with CHECK or NOCHECK CONSTRAINT is accepted and ignored, so
                // constraints keep being enforced. SQL Server enables or disables them.
                case AlterTableConstraintModificationStatement _: break;
                case DropTableStatement dt: DropTables(dt); break;
                case CreateIndexStatement ci: CreateIndex(ci); break;
                // DROP INDEX is accepted, but the SQLite index and its key entry remain, so a
                // dropped unique index still rejects duplicates. SQL Server removes the index.
                case DropIndexStatement _: break;
                case ViewStatementBody vb: SaveModule(vb, vb.SchemaObjectName.BaseIdentifier.Value, "V"); break;
                case ProcedureStatementBody pb: SaveModule(pb, pb.ProcedureReference.Name.BaseIdentifier.Value, "P"); break;
                case FunctionStatementBody fb: SaveModule(fb, fb.Name.BaseIdentifier.Value, "FN"); break;
                case TriggerStatementBody tb: SaveModule(tb, tb.Name.BaseIdentifier.Value, "TR"); break;
                case DropObjectsStatement dob:
                    foreach (var o in dob.Objects)
                    {
                        string n = o.BaseIdentifier.Value;
                        if (!Db.Objects.ContainsKey(n)) { if (dob.IsIfExists) continue; throw Err(3701, "Cannot drop the object '" + n + "', because it does not exist or you do not have permission."); }
                        Db.DeleteDef(n);
                    }
                    break;
                default:
                    // Statements whose type name starts with Set, such as SET IDENTITY_INSERT or
                    // SET DATEFIRST, are accepted here with no effect. In SQL Server they change
                    // later behaviour.
                    if (st.GetType().Name.StartsWith("Set")) break;
                    throw Err(40000, "Statement not supported by the stand-in: " + st.GetType().Name);
            }
            if (!(st is RaiseErrorStatement)) error = 0;
            return Flow.Next;
        }

        void Done(long n) { rowcount = n; sink.Done(nocount ? (long?)null : n); }

        // ---------- variables, evaluation ----------

        internal Var FindVar(string name) => Frame.Vars.TryGetValue(name, out var v) ? v : null;

        internal (object v, TT t) Global(string name)
        {
            switch (name.ToUpperInvariant())
            {
                case "@@IDENTITY": return (identity, TT.Ident);
                case "@@ROWCOUNT": return ((int)rowcount, TT.Int);
                case "@@ERROR": return (error, TT.Int);
                case "@@TRANCOUNT": return (tranCount, TT.Int);
                case "@@SPID": return (50 + Id, new TT(SqlDbType.SmallInt));
                // This stub always reports -1, because no FETCH is ever run. SQL Server reports
                // the status of the last FETCH.
                case "@@FETCH_STATUS": return (-1, TT.Int);
                case "@@LANGUAGE": return ("简体中文", TT.NVarChar(128));
                // This stub always returns 7, because SET DATEFIRST is ignored. SQL Server returns
                // the current setting.
                case "@@DATEFIRST": return (7, new TT(SqlDbType.TinyInt));
                case "@@SERVERNAME": return ("EVVEREN", TT.NVarChar(128));
                case "@@VERSION": return ("Microsoft SQL Server 2008 (stand-in on SQLite)", TT.NVarChar(300));
            }
            throw Err(137, "Must declare the scalar variable \"" + name + "\".");
        }

        (object v, TT t) Eval(ScalarExpression e)
        {
            switch (e)
            {
                case StringLiteral sl: return (sl.Value, sl.IsNational ? TT.NVarChar(sl.Value.Length) : TT.VarChar(sl.Value.Length));
                case IntegerLiteral il when int.TryParse(il.Value, out int iv): return (iv, TT.Int);
                case NullLiteral _: return (DBNull.Value, TT.Null);
                case VariableReference vr: { var v = FindVar(vr.Name) ?? throw Err(137, "Must declare the scalar variable \"" + vr.Name + "\"."); return (v.Value, v.Type); }
            }
            var tr = new Tr(this);
            var x = tr.Expr(e, new Scope(null));
            return (Conv.FromStorage(Scalar("SELECT " + x.Sql, tr.P), x.Type), x.Type);
        }

        bool EvalBool(BooleanExpression b)
        {
            var tr = new Tr(this);
            string sql = "SELECT CASE WHEN " + tr.Bool(b, new Scope(null)) + " THEN 1 ELSE 0 END";
            return Convert.ToInt64(Scalar(sql, tr.P)) == 1;
        }

        internal object ErrorInfo(string what)
        {
            // lastCaught keeps the last error caught by any CATCH block. ERROR_MESSAGE and the
            // related functions therefore still return it after that block has ended. SQL Server
            // returns NULL outside a CATCH block.
            var e = lastCaught; if (e == null) return null;
            switch (what) { case "message": return e.Message; case "number": return (long)e.Number; case "severity": return (long)e.Severity; case "state": return (long)e.State; case "line": return (long)e.LineNumber; }
            return null;
        }

        void RaiseError(RaiseErrorStatement re)
        {
            var first = Eval(re.FirstParameter).v;
            // A numeric message id becomes the text "Error n" here and is raised as error 50000.
            // SQL Server raises that number with its stored message.
            string msg = first is string s ? s : "Error " + first;
            int sev = Convert.ToInt32(Eval(re.SecondParameter).v), state = Convert.ToInt32(Eval(re.ThirdParameter).v);
            var args = re.OptionalParameters.Select(p => Eval(p).v).ToList(); int ai = 0;
            msg = Regex.Replace(msg, @"%[-+ 0#]*(\d+|\*)?(\.\d+)?(l|h|I64)?([sdiuxXo%])", m =>
            {
                if (m.Groups[4].Value == "%") return "%";
                if (ai >= args.Count) return "(null)";
                var v = args[ai++]; return v is DBNull ? "(null)" : Conv.ToText(v, 0);
            });
            if (sev <= 10) { sink.Info(50000, msg); return; }
            var e = new SqlServerError(50000, msg, (byte)Math.Min(sev, 25)) { State = (byte)state, LineNumber = re.StartLine };
            e.Data["line"] = true;
            if (tryDepth > 0) throw e;
            error = 50000;
            sink.Error(e.Number, e.State, e.Severity, e.Message, e.LineNumber);
        }

        // ---------- SQLite access ----------

        SqliteCommand Cmd(string sql, List<KeyValuePair<string, object>> ps)
        {
            var c = new SqliteCommand(sql, Db.Conn);
            if (ps != null) foreach (var p in ps) if (Regex.IsMatch(sql, p.Key + @"\b")) c.Parameters.Add(new SqliteParameter(p.Key, p.Value));
            return c;
        }

        static void Pending()
        {
            var e = Database.PendingError;
            if (e == null) return;
            Database.PendingError = null;
            throw e as SqlServerError ?? new SqlServerError(50000, e.Message);
        }

        internal object Scalar(string sql, List<KeyValuePair<string, object>> ps)
        {
            try { using (var c = Cmd(sql, ps)) { var r = c.ExecuteScalar(); Pending(); return r; } }
            catch (SqliteException e) { throw Map(e, "SELECT"); }
        }

        List<object[]> Rows(string sql, List<KeyValuePair<string, object>> ps, List<OutCol> cols)
        {
            var rows = new List<object[]>();
            try
            {
                using (var c = Cmd(sql, ps))
                using (var r = c.ExecuteReader())
                    while (r.Read())
                    {
                        var a = new object[cols.Count];
                        for (int i = 0; i < a.Length; i++) a[i] = Conv.FromStorage(r.GetValue(i), cols[i].Type);
                        rows.Add(a);
                    }
                Pending();
            }
            catch (SqliteException e) { throw Map(e, "SELECT"); }
            return rows;
        }

        long Write(string sql, List<KeyValuePair<string, object>> ps, string verb)
        {
            Db.Raw("SAVEPOINT stmt");
            try
            {
                long n;
                using (var c = Cmd(sql, ps)) n = c.ExecuteNonQuery();
                Pending();
                Db.Raw("RELEASE stmt");
                return n;
            }
            catch (Exception e)
            {
                Database.PendingError = null;
                TryRaw("ROLLBACK TO stmt"); TryRaw("RELEASE stmt");
                if (e is SqliteException se) throw Map(se, verb);
                throw;
            }
        }

        SqlServerError Map(SqliteException e, string verb)
        {
            string m = e.Message; Match x;
            if ((x = Regex.Match(m, @"UNIQUE constraint failed: ([^.\s]+)\.(\S+?)(?:,|$|\s)")).Success)
            {
                string tn = x.Groups[1].Value; var td = FindTable(tn) ?? temps.Values.FirstOrDefault(t => t.SqlName.Contains("\"" + tn + "\""));
                var cols = Regex.Matches(m, @"[^.\s,]+\.([^,\s]+)").Cast<Match>().Select(y => y.Groups[1].Value).ToList();
                var k = td?.Keys.FirstOrDefault(kk => kk.Cols.Count == cols.Count && kk.Cols.All(c => cols.Contains(c, StringComparer.OrdinalIgnoreCase)));
                string tname = td?.Name ?? tn;
                if (k != null && k.Kind == 'X') return Err(2601, "Cannot insert duplicate key row in object 'dbo." + tname + "' with unique index '" + k.Name + "'.");
                return Err(2627, "Violation of " + (k == null || k.Kind == 'P' ? "PRIMARY KEY" : "UNIQUE KEY") + " constraint '" + (k?.Name ?? "PK_" + tname) + "'. Cannot insert duplicate key in object 'dbo." + tname + "'.");
            }
            if ((x = Regex.Match(m, @"NOT NULL constraint failed: ([^.\s]+)\.(\S+)")).Success)
                return Err(515, "Cannot insert the value NULL into column '" + x.Groups[2].Value + "', table 'EvveRen.dbo." + ((FindTable(x.Groups[1].Value) ?? temps.Values.FirstOrDefault(t => t.SqlName.Contains("\"" + x.Groups[1].Value + "\"")))?.Name ?? x.Groups[1].Value) + "'; column does not allow nulls. " + verb + " fails.");
            if (m.Contains("FOREIGN KEY constraint failed"))
                return Err(547, verb == "DELETE" ? "The DELETE statement conflicted with the REFERENCE constraint. The statement has been terminated." : "The " + verb + " statement conflicted with the FOREIGN KEY constraint. The statement has been terminated.");
            if ((x = Regex.Match(m, @"no such table: (\S+)")).Success) return Err(208, "Invalid object name '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, @"no such column: (\S+)")).Success) return Err(207, "Invalid column name '" + x.Groups[1].Value + "'.");
            return Err(50000, m.Replace("\r\n", " "));
        }

        internal object Ident(string f, string table)
        {
            var td = table == null ? null : FindTable(BareName(table));
            var c = td?.Identity;
            if (c == null) return null;
            if (f == "ident_seed") return (decimal)c.Seed;
            if (f == "ident_incr") return (decimal)c.Incr;
            var seq = Scalar("SELECT seq FROM " + (td.Temp ? "temp." : "main.") + "sqlite_sequence WHERE name = @n", new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>("@n", td.Temp ? td.SqlName.Substring(6).Trim('"') : td.Name) });
            long cur = seq == null || seq is DBNull ? c.Seed : Convert.ToInt64(seq);
            return (decimal)Math.Max(cur, c.Seed);
        }

        internal TableDef FindTable(string name)
        {
            if (temps.TryGetValue(name, out var t)) return t;
            if (name.StartsWith("#")) return null;
            return Db.Tables.TryGetValue(name, out var d) ? d : null;
        }

        static List<ColumnInfo> Infos(List<OutCol> cols) => cols.Select(c =>
        {
            var ci = c.Type.ToColumnInfo(c.Name);
            ci.BaseTable = c.BaseTable; ci.BaseColumn = c.BaseColumn; ci.IsKey = c.IsKey; ci.IsIdentity = c.IsIdentity; ci.Nullable = c.Nullable;
            return ci;
        }).ToList();

        // ---------- SELECT / INSERT / UPDATE / DELETE ----------

        void ExecSelect(SelectStatement ss)
        {
            var tr = new Tr(this);
            if (ss.Into != null)
            {
                tr.PositionalNames = true;
                var q0 = tr.Query(ss.QueryExpression, null);
                string name = ss.Into.BaseIdentifier.Value;
                if (FindTable(name) != null) throw Err(2714, "There is already an object named '" + name + "' in the database.");
                var td = new TableDef { Name = name, Temp = name.StartsWith("#") };
                foreach (var c in q0.Cols) td.Cols.Add(new ColDef { Name = c.Name, Type = c.Type.IsNull ? TT.Int : c.Type, Identity = c.IsIdentity && q0.Cols.Count(x => x.IsIdentity) == 1 });
                Db.CreateTable(td); if (td.Temp) temps[name] = td;
                Done(Write("INSERT INTO " + td.SqlName + " SELECT * FROM (" + q0.Sql + ")", tr.P, "INSERT"));
                return;
            }
            if (ss.WithCtesAndXmlNamespaces != null) foreach (var c in ss.WithCtesAndXmlNamespaces.CommonTableExpressions) tr.Ctes[c.ExpressionName.Value] = c;
            var q = tr.Query(ss.QueryExpression, null);
            if (q.Cols.Any(c => c.IsVar))
            {
                var rows = Rows(q.Sql, tr.P, q.Cols);
                foreach (var r in rows)
                    for (int i = 0; i < r.Length; i++)
                    {
                        var v = FindVar(q.Cols[i].Name);
                        v.Value = Conv.Assign(r[i], v.Type);
                    }
                Done(rows.Count);
                return;
            }
            if (fmtonly) { sink.ResultSet(Infos(q.Cols), new List<object[]>()); sink.Done(null); return; }
            var res = Rows(q.Sql, tr.P, q.Cols);
            sink.ResultSet(Infos(q.Cols), res);
            Done(res.Count);
        }

        TableDef Target(TableReference t, out string alias)
        {
            if (!(t is NamedTableReference n)) throw Err(40000, "Unsupported DML target");
            string name = n.SchemaObject.BaseIdentifier.Value;
            alias = n.Alias?.Value ?? name;
            return FindTable(name) ?? throw Err(208, "Invalid object name '" + name + "'.");
        }

        X DefaultX(Tr tr, ColDef c)
        {
            if (c.DefaultSql == null) return new X("NULL", TT.Null);
            if (c.DefaultExpr == null)
                using (var r = new StringReader(c.DefaultSql)) c.DefaultExpr = new TSql160Parser(true).ParseExpression(r, out _);
            return new X(tr.Store(tr.Expr(c.DefaultExpr, new Scope(null)), c.Type), c.Type);
        }

        void ExecInsert(InsertSpecification spec)
        {
            var td = Target(spec.Target, out _);
            var tr = new Tr(this); var sc = new Scope(null);
            var cols = spec.InsertSource is ValuesInsertSource dv && dv.IsDefaultValues ? new List<ColDef>() : spec.Columns.Count > 0
                ? spec.Columns.Select(c => { string n = Types.LastName(c.MultiPartIdentifier); return td.Col(n) ?? throw Err(207, "Invalid column name '" + n + "'."); }).ToList()
                : td.Cols.Where(c => !c.Identity).ToList();
            var defs = td.Cols.Where(c => !c.Identity && c.DefaultSql != null && !cols.Contains(c)).ToList();
            string head = "INSERT INTO " + td.SqlName + " (" + string.Join(", ", cols.Concat(defs).Select(c => Q(c.Name))) + ") ";
            string sql;
            switch (spec.InsertSource)
            {
                case ValuesInsertSource vs when vs.IsDefaultValues:
                    sql = defs.Count == 0 ? "INSERT INTO " + td.SqlName + " DEFAULT VALUES" : head + "VALUES (" + string.Join(", ", defs.Select(d => DefaultX(tr, d).Sql)) + ")";
                    break;
                case ValuesInsertSource vs:
                    sql = head + "VALUES " + string.Join(", ", vs.RowValues.Select(rv =>
                    {
                        if (rv.ColumnValues.Count != cols.Count) throw Err(110, "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
                        return "(" + string.Join(", ", rv.ColumnValues.Select((e, i) => e is DefaultLiteral ? DefaultX(tr, cols[i]).Sql : tr.Store(tr.Expr(e, sc), cols[i].Type))
                            .Concat(defs.Select(d => DefaultX(tr, d).Sql))) + ")";
                    }));
                    break;
                case SelectInsertSource ss:
                    {
                        tr.PositionalNames = true;
                        var q = tr.Query(ss.Select, sc);
                        tr.PositionalNames = false;
                        if (q.Cols.Count != cols.Count) throw Err(120, "The select list for the INSERT statement contains fewer items than the insert list. The number of SELECT values must match the number of INSERT columns.");
                        sql = head + "SELECT " + string.Join(", ", cols.Select((c, i) => tr.Store(new X(Q(q.Compound && q.Cols[i].Name.Length > 0 ? q.Cols[i].Name : "c" + i), q.Cols[i].Type), c.Type))
                            .Concat(defs.Select(d => DefaultX(tr, d).Sql))) + " FROM (" + q.Sql + ")";
                        break;
                    }
                case ExecuteInsertSource es:
                    {
                        var cap = new CaptureSink(); var saved = sink; sink = cap;
                        try { ExecExecute(es.Execute); } finally { sink = saved; }
                        long total = 0;
                        foreach (var row in cap.Rows)
                        {
                            var t2 = new Tr(this);
                            total += RunDml(td, head + "VALUES (" + string.Join(", ", row.Select((v, i) => t2.Store(new X(t2.Param(v), cap.Types[i]), cols[i].Type)).Concat(defs.Select(d => DefaultX(t2, d).Sql))) + ")", t2.P, "INSERT", null);
                        }
                        Done(total);
                        return;
                    }
                default: throw Err(40000, "Unsupported INSERT source");
            }
            Done(RunDml(td, sql, tr.P, "INSERT", null));
        }

        int trgDepth;

        /// <summary>Runs one INSERT/UPDATE/DELETE and the table's AFTER triggers (with inserted/deleted as temp tables).</summary>
        long RunDml(TableDef td, string sql, List<KeyValuePair<string, object>> ps, string verb, string ridSql)
        {
            var trg = td.Temp ? new List<(ObjDef, TriggerStatementBody)>() : Db.Triggers(td.Name, verb);
            if (trg.Count == 0) { long n0 = Write(sql, ps, verb); Ident(td, verb, n0); return n0; }
            string sp = "trg" + (++trgDepth), ins = "temp.\"__ins" + trgDepth + "\"", del = "temp.\"__del" + trgDepth + "\"", rids = "temp.\"__rid" + trgDepth + "\"";
            TempSave(out var oldIns, out var oldDel);
            Db.Raw("SAVEPOINT " + sp);
            try
            {
                long premax = 0;
                if (verb == "INSERT") { premax = Convert.ToInt64(Scalar("SELECT ifnull(max(rowid), 0) FROM " + td.SqlName, null)); Db.Raw("CREATE TABLE " + del + " AS SELECT * FROM " + td.SqlName + " WHERE 0"); }
                else
                {
                    using (var c = Cmd("CREATE TABLE " + rids + " AS " + ridSql, ps)) c.ExecuteNonQuery();
                    Db.Raw("CREATE TABLE " + del + " AS SELECT * FROM " + td.SqlName + " WHERE rowid IN (SELECT * FROM " + rids + ")");
                }
                long n = Write(sql, ps, verb);
                Ident(td, verb, n);
                Db.Raw("CREATE TABLE " + ins + " AS SELECT * FROM " + td.SqlName + (verb == "INSERT" ? " WHERE rowid > " + premax : verb == "UPDATE" ? " WHERE rowid IN (SELECT * FROM " + rids + ")" : " WHERE 0"));
                temps["inserted"] = new TableDef { Name = "inserted", Temp = true, SqlName = ins, Cols = td.Cols.Select(c => new ColDef { Name = c.Name, Type = c.Type }).ToList() };
                temps["deleted"] = new TableDef { Name = "deleted", Temp = true, SqlName = del, Cols = td.Cols.Select(c => new ColDef { Name = c.Name, Type = c.Type }).ToList() };
                foreach (var (o, body) in trg)
                {
                    var savedFrame = Frame; var savedSrc = src; bool savedNc = nocount;
                    Frame = new Frame(); src = o.Source;
                    try { ExecList(body.StatementList); }
                    finally { Frame = savedFrame; src = savedSrc; nocount = savedNc; }
                }
                Db.Raw("RELEASE " + sp);
                return n;
            }
            catch { TryRaw("ROLLBACK TO " + sp); TryRaw("RELEASE " + sp); throw; }
            finally
            {
                trgDepth--;
                TryRaw("DROP TABLE IF EXISTS " + ins); TryRaw("DROP TABLE IF EXISTS " + del); TryRaw("DROP TABLE IF EXISTS " + rids);
                temps.Remove("inserted"); temps.Remove("deleted");
                if (oldIns != null) temps["inserted"] = oldIns; if (oldDel != null) temps["deleted"] = oldDel;
            }
        }

        void TempSave(out TableDef i, out TableDef d) { temps.TryGetValue("inserted", out i); temps.TryGetValue("deleted", out d); }

        void Ident(TableDef td, string verb, long n)
        {
            if (verb != "INSERT" || n == 0 || td.Identity == null) return;
            var id = (decimal)Convert.ToInt64(Scalar("SELECT last_insert_rowid()", null));
            Frame.ScopeIdentity = id; identity = id;
        }

        sealed class CaptureSink : IResultSink
        {
            public List<object[]> Rows = new List<object[]>(); public List<TT> Types;
            public void ResultSet(IList<ColumnInfo> columns, IEnumerable<object[]> rows) { if (Types == null) { Types = columns.Select(TT.FromColumnInfo).ToList(); Rows.AddRange(rows); } }
            public void Done(long? rowCount) { }
            public void Error(int number, byte state, byte severity, string message, int line) => throw new SqlServerError(number, message, severity);
            public void Info(int number, string message) { }
            public void ReturnStatus(int value) { }
            public void ReturnValue(string name, ColumnInfo type, object value) { }
        }

        string Sets(Tr tr, IList<SetClause> sets, Scope sc, TableDef td, Func<X, string> wrap)
        {
            return string.Join(", ", sets.Select(s =>
            {
                if (!(s is AssignmentSetClause a) || a.Column == null) throw Err(40000, "Unsupported SET clause");
                string n = Types.LastName(a.Column.MultiPartIdentifier);
                var c = td.Col(n) ?? throw Err(207, "Invalid column name '" + n + "'.");
                var x = tr.Expr(a.NewValue, sc);
                if (a.AssignmentKind != AssignmentKind.Equals) x = tr.Arith(tr.Column(a.Column.MultiPartIdentifier, sc), x, a.AssignmentKind == AssignmentKind.SubtractEquals ? BinaryExpressionType.Subtract : a.AssignmentKind == AssignmentKind.MultiplyEquals ? BinaryExpressionType.Multiply : BinaryExpressionType.Add);
                return Q(c.Name) + " = " + wrap(new X(tr.Store(x, c.Type), c.Type));
            }));
        }

        void ExecUpdate(UpdateSpecification u)
        {
            var tr = new Tr(this); var sc = new Scope(null); string sql;
            if (u.FromClause == null)
            {
                var td = Target(u.Target, out string alias);
                sc.Sources.Add(new Source { Alias = alias, Table = td, Cols = Tr.TableCols(td) });
                string w = u.WhereClause != null ? " WHERE " + tr.Bool(u.WhereClause.SearchCondition, sc) : "";
                sql = "UPDATE " + td.SqlName + " AS " + Q(alias) + " SET " + Sets(tr, u.SetClauses, sc, td, x => x.Sql) + w;
                Done(RunDml(td, sql, tr.P, "UPDATE", "SELECT " + Q(alias) + ".rowid FROM " + td.SqlName + " AS " + Q(alias) + w));
                return;
            }
            else
            {
                var (td, key, from, where) = Joined(tr, sc, u.Target, u.FromClause, u.WhereClause);
                sql = "UPDATE " + td.SqlName + " AS \"__u\" SET " + Sets(tr, u.SetClauses, sc, td, x => "(SELECT " + x.Sql + " FROM " + from + " WHERE " + where + " AND " + key + " = \"__u\".rowid LIMIT 1)")
                    + " WHERE \"__u\".rowid IN (SELECT " + key + " FROM " + from + " WHERE " + where + ")";
                Done(RunDml(td, sql, tr.P, "UPDATE", "SELECT " + key + " FROM " + from + " WHERE " + where));
            }
        }

        (TableDef, string, string, string) Joined(Tr tr, Scope sc, TableReference target, FromClause fc, WhereClause wc)
        {
            string from = string.Join(", ", fc.TableReferences.Select(t => tr.From(t, sc)));
            string name = target is NamedTableReference n ? n.SchemaObject.BaseIdentifier.Value : throw Err(40000, "Unsupported DML target");
            var src = sc.Sources.FirstOrDefault(x => string.Equals(x.Alias, name, StringComparison.OrdinalIgnoreCase) && x.Table != null)
                ?? sc.Sources.FirstOrDefault(x => x.Table != null && string.Equals(x.Table.Name, name, StringComparison.OrdinalIgnoreCase));
            if (src == null) throw Err(208, "Invalid object name '" + name + "'.");
            string where = wc != null ? tr.Bool(wc.SearchCondition, sc) : "1";
            return (src.Table, Q(src.Alias) + ".rowid", from, "(" + where + ")");
        }

        void ExecDelete(DeleteSpecification d)
        {
            var tr = new Tr(this); var sc = new Scope(null);
            if (d.FromClause == null)
            {
                var td = Target(d.Target, out string alias);
                sc.Sources.Add(new Source { Alias = alias, Table = td, Cols = Tr.TableCols(td) });
                string w = d.WhereClause != null ? " WHERE " + tr.Bool(d.WhereClause.SearchCondition, sc) : "";
                Done(RunDml(td, "DELETE FROM " + td.SqlName + " AS " + Q(alias) + w, tr.P, "DELETE", "SELECT " + Q(alias) + ".rowid FROM " + td.SqlName + " AS " + Q(alias) + w));
            }
            else
            {
                var (td, key, from, where) = Joined(tr, sc, d.Target, d.FromClause, d.WhereClause);
                string rid = "SELECT " + key + " FROM " + from + " WHERE " + where;
                Done(RunDml(td, "DELETE FROM " + td.SqlName + " WHERE rowid IN (" + rid + ")", tr.P, "DELETE", rid));
            }
        }

        // ---------- EXEC, procedures, functions ----------

        void ExecExecute(ExecuteSpecification spec)
        {
            switch (spec.ExecutableEntity)
            {
                case ExecutableProcedureReference pr:
                    {
                        string name = pr.ProcedureReference.ProcedureReference != null ? pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value
                            : Conv.ToText(FindVar(pr.ProcedureReference.ProcedureVariable.Name)?.Value, 0);
                        var args = pr.Parameters.Select(p =>
                        {
                            var (v, t) = Eval(p.ParameterValue);
                            return new Arg { Name = p.Variable?.Name, Value = v, Type = t, IsOutput = p.IsOutput, Target = p.IsOutput && p.ParameterValue is VariableReference vr ? FindVar(vr.Name) : null };
                        }).ToList();
                        int rc = CallProc(BareName(name), args, false);
                        if (spec.Variable != null) { var v = FindVar(spec.Variable.Name); if (v != null) v.Value = Conv.Assign(rc, v.Type); }
                        break;
                    }
                case ExecutableStringList sl:
                    {
                        string text = string.Concat(sl.Strings.Select(x => Conv.ToText(Eval(x).v, 0)));
                        RunText(text, new Frame());
                        break;
                    }
                default: throw Err(40000, "Unsupported EXEC");
            }
        }

        int CallProc(string name, List<Arg> args, bool rpc)
        {
            name = BareName(name);
            string lname = name.ToLowerInvariant();
            if (lname == "sp_executesql")
            {
                var frame = new Frame();
                string stmt = Conv.ToText(args.Count > 0 ? args[0].Value : null, 0) ?? "";
                string decl = args.Count > 1 ? Conv.ToText(args[1].Value, 0) : null;
                var declared = new List<string>();
                if (!string.IsNullOrWhiteSpace(decl))
                {
                    var frag = (TSqlScript)Database.Parse("DECLARE " + Regex.Replace(decl, @"\b(OUTPUT|OUT)\b", "", RegexOptions.IgnoreCase), out var errs);
                    if (errs.Count > 0) throw Err(102, errs[0].Message);
                    foreach (var d in frag.Batches.SelectMany(b => b.Statements).OfType<DeclareVariableStatement>().SelectMany(x => x.Declarations))
                    { frame.Vars[d.VariableName.Value] = new Var { Type = Types.Of(d.DataType, false) }; declared.Add(d.VariableName.Value); }
                }
                int pos = 0;
                foreach (var a in args.Skip(2))
                {
                    string n = a.Name ?? (pos < declared.Count ? declared[pos] : null); pos++;
                    if (n == null) continue;
                    if (!frame.Vars.TryGetValue(n, out var v)) frame.Vars[n] = v = new Var { Type = a.Type };
                    v.Value = Conv.Assign(a.Value, v.Type);
                }
                var saved = Frame;
                try { RunText(stmt, frame); } finally { Frame = saved; }
                // Only named OUTPUT arguments are copied back here, so a positional OUTPUT
                // argument keeps its old value. SQL Server also binds positional OUTPUT parameters
                // of sp_executesql.
                foreach (var a in args.Skip(2).Where(a => a.IsOutput && a.Name != null))
                    if (frame.Vars.TryGetValue(a.Name, out var v)) { a.Value = v.Value; if (a.Target != null) a.Target.Value = Conv.Assign(v.Value, a.Target.Type); }
                return 0;
            }
            // Apart from columns, only tables can be renamed here, and any other object gives
            // error 15248. SQL Server's sp_rename also renames procedures, views, functions and
            // indexes.
            if (lname == "sp_rename") { Rename(Conv.ToText(args[0].Value, 0), Conv.ToText(args[1].Value, 0), args.Count > 2 ? Conv.ToText(args[2].Value, 0) : null); return 0; }
            if (!Db.Objects.TryGetValue(name, out var o) || o.Kind != "P") throw Err(2812, "Could not find stored procedure '" + name + "'.");
            var def = (ProcedureStatementBody)Db.Parsed(o);
            var f = new Frame();
            int npos = args.TakeWhile(a => a.Name == null).Count();
            var bound = new List<(ProcedureParameter p, Arg a)>();
            for (int i = 0; i < def.Parameters.Count; i++)
            {
                var pp = def.Parameters[i]; string pn = pp.VariableName.Value;
                var t = Types.Of(pp.DataType, false);
                var a = i < npos ? args[i] : args.FirstOrDefault(x => string.Equals(x.Name, pn, StringComparison.OrdinalIgnoreCase));
                object val;
                if (a != null && !(a.Value is DBNull && a.Type == null)) val = Conv.Assign(a.Value, t);
                else if (pp.Value != null) val = Conv.Assign(Eval(pp.Value).v, t);
                else throw Err(201, "Procedure or function '" + name + "' expects parameter '" + pn + "', which was not supplied.");
                f.Vars[pn] = new Var { Type = t, Value = val };
                if (a != null) bound.Add((pp, a));
            }
            // A named argument that matches no parameter is silently dropped here. SQL Server
            // rejects it with an error naming the unknown parameter.
            if (args.Count > def.Parameters.Count && npos > def.Parameters.Count) throw Err(8144, "Procedure or function " + name + " has too many arguments specified.");
            var savedFrame = Frame; var savedSrc = src; bool savedNc = nocount;
            Frame = f; src = o.Source;
            try { ExecList(def.StatementList); }
            finally { Frame = savedFrame; src = savedSrc; nocount = savedNc; }
            foreach (var (pp, a) in bound)
                if (a.IsOutput && pp.Modifier == ParameterModifier.Output)
                {
                    a.Value = f.Vars[pp.VariableName.Value].Value;
                    if (a.Target != null) a.Target.Value = Conv.Assign(a.Value, a.Target.Type);
                    if (rpc) a.Type = f.Vars[pp.VariableName.Value].Type;
                }
            return f.ReturnValue == null || f.ReturnValue is DBNull ? 0 : Convert.ToInt32(f.ReturnValue);
        }

        internal object CallFunction(string name, object[] args)
        {
            if (!Db.Objects.TryGetValue(name, out var o) || o.Kind != "FN") throw Err(4121, "Cannot find the user-defined function 'dbo." + name + "'.");
            var def = (FunctionStatementBody)Db.Parsed(o);
            var f = new Frame();
            for (int i = 0; i < def.Parameters.Count; i++)
            {
                var pp = def.Parameters[i]; var t = Types.Of(pp.DataType, false);
                // Missing trailing arguments take the parameter's default, or NULL, without error.
                // SQL Server requires every argument of a scalar function, with DEFAULT written
                // out for the defaulted ones.
                object v = i < args.Length ? args[i] : pp.Value != null ? Eval(pp.Value).v : DBNull.Value;
                f.Vars[pp.VariableName.Value] = new Var { Type = t, Value = Conv.Assign(v, t) };
            }
            var savedFrame = Frame; var savedSrc = src;
            Frame = f; src = o.Source;
            try { ExecList(def.StatementList); }
            finally { Frame = savedFrame; src = savedSrc; }
            var rt = def.ReturnType is ScalarFunctionReturnType sr ? Types.Of(sr.DataType, false) : TT.NVarChar(4000);
            return Conv.Assign(f.ReturnValue, rt);
        }

        // ---------- DDL ----------

        void SaveModule(TSqlStatement st, string name, string kind)
        {
            string tn = st.GetType().Name;
            bool create = tn.StartsWith("Create") && !tn.StartsWith("CreateOrAlter");
            if (create && (Db.Objects.ContainsKey(name) || FindTable(name) != null)) throw Err(2714, "There is already an object named '" + name + "' in the database.");
            string text = Types.Text(st, src);
            // An ALTER of a module that does not exist saves it as a new object here. SQL Server
            // fails with an invalid object name error.
            if (!create && tn.StartsWith("Alter")) text = "CREATE" + text.Substring(5);
            Db.SaveObject(name, kind, text, null);
        }

        void CreateTable(CreateTableStatement ct)
        {
            string name = ct.SchemaObjectName.BaseIdentifier.Value;
            if (FindTable(name) != null || Db.Objects.ContainsKey(name)) throw Err(2714, "There is already an object named '" + name + "' in the database.");
            var td = new TableDef { Name = name, Temp = name.StartsWith("#") };
            foreach (var c in ct.Definition.ColumnDefinitions) td.AddColumn(c, src);
            foreach (var c in ct.Definition.TableConstraints) td.AddConstraint(c, src, null);
            Db.CreateTable(td);
            if (td.Temp) temps[name] = td;
        }

        TableDef AlterTarget(SchemaObjectName n)
        {
            string name = n.BaseIdentifier.Value;
            return FindTable(name) ?? throw Err(4902, "Cannot find the object \"" + name + "\" because it does not exist or you do not have permissions.");
        }

        void AlterAdd(AlterTableAddTableElementStatement at)
        {
            var td = AlterTarget(at.SchemaObjectName);
            var old = td.Cols.Select(c => c.Name).ToList();
            int nk = td.Keys.Count, nf = td.Fks.Count;
            foreach (var cd in at.Definition.ColumnDefinitions)
            {
                if (td.Col(cd.ColumnIdentifier.Value) != null) throw Err(2705, "Column names in each table must be unique. Column name '" + cd.ColumnIdentifier.Value + "' in table '" + td.Name + "' is specified more than once.");
                td.AddColumn(cd, src);
            }
            foreach (var c in at.Definition.TableConstraints) td.AddConstraint(c, src, null);
            var added = td.Cols.Skip(old.Count).ToList();
            if (td.Keys.Count == nk && td.Fks.Count == nf && added.All(c => !c.Identity && (c.Nullable || c.DefaultSql != null)))
            {
                foreach (var c in added)
                {
                    string def = "";
                    if (!c.Nullable) { var tr = new Tr(this); var x = DefaultX(tr, c); def = " NOT NULL DEFAULT " + Literal(Scalar("SELECT " + x.Sql, tr.P)); }
                    Db.Raw("ALTER TABLE " + td.SqlName + " ADD COLUMN " + Q(c.Name) + " " + c.Type.StorageType + def);
                }
                Db.SaveTable(td);
            }
            else Db.Rebuild(td, old);
        }

        static string Literal(object v) => v == null || v is DBNull ? "NULL" : v is string s ? "'" + s.Replace("'", "''") + "'" : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);

        void AlterColumn(AlterTableAlterColumnStatement ac)
        {
            var td = AlterTarget(ac.SchemaObjectName);
            var c = td.Col(ac.ColumnIdentifier.Value) ?? throw Err(4924, "ALTER TABLE ALTER COLUMN failed because column '" + ac.ColumnIdentifier.Value + "' does not exist in table '" + td.Name + "'.");
            if (ac.DataType != null) c.Type = Types.Of(ac.DataType, false);
            c.Nullable = ac.AlterTableAlterColumnOption != AlterTableAlterColumnOption.NotNull;
            Db.Rebuild(td, td.Cols.Select(x => x.Name).ToList());
        }

        void AlterDrop(AlterTableDropTableElementStatement ad)
        {
            var td = AlterTarget(ad.SchemaObjectName);
            var old = td.Cols.Select(c => c.Name).ToList();
            foreach (var el in ad.AlterTableDropTableElements)
            {
                string n = el.Name.Value;
                bool isCol = el.TableElementType == TableElementType.Column || el.TableElementType == TableElementType.NotSpecified && td.Col(n) != null && !td.Keys.Any(k => k.Name == n);
                if (isCol)
                {
                    var c = td.Col(n);
                    if (c == null) { if (el.IsIfExists) continue; throw Err(4924, "ALTER TABLE DROP COLUMN failed because column '" + n + "' does not exist in table '" + td.Name + "'."); }
                    td.Cols.Remove(c);
                    td.Keys.RemoveAll(k => k.Cols.Contains(c.Name, StringComparer.OrdinalIgnoreCase));
                    td.Fks.RemoveAll(k => k.Cols.Contains(c.Name, StringComparer.OrdinalIgnoreCase));
                }
                else { td.Keys.RemoveAll(k => string.Equals(k.Name, n, StringComparison.OrdinalIgnoreCase)); td.Fks.RemoveAll(k => string.Equals(k.Name, n, StringComparison.OrdinalIgnoreCase)); }
            }
            Db.Rebuild(td, old);
        }

        void DropTables(DropTableStatement dt)
        {
            foreach (var o in dt.Objects)
            {
                string n = o.BaseIdentifier.Value; var td = FindTable(n);
                if (td == null) { if (dt.IsIfExists) continue; throw Err(3701, "Cannot drop the table '" + n + "', because it does not exist or you do not have permission."); }
                Write("DROP TABLE " + td.SqlName, null, "DROP");
                if (td.Temp) temps.Remove(n); else Db.DeleteDef(td.Name);
            }
        }

        void CreateIndex(CreateIndexStatement ci)
        {
            var td = AlterTarget(ci.OnName);
            var k = new KeyDef { Name = ci.Name.Value, Kind = ci.Unique ? 'X' : 'I' };
            k.Cols.AddRange(ci.Columns.Select(x => Types.LastName(x.Column.MultiPartIdentifier)));
            td.Keys.Add(k);
            Write("CREATE " + (ci.Unique ? "UNIQUE " : "") + "INDEX " + Q(td.Name + "$" + k.Name) + " ON " + td.SqlName + " (" + string.Join(", ", k.Cols.Select(Q)) + ")", null, "CREATE INDEX");
            Db.SaveTable(td);
        }

        void Rename(string obj, string newName, string kind)
        {
            if (kind != null && kind.Equals("COLUMN", StringComparison.OrdinalIgnoreCase))
            {
                int i = obj.LastIndexOf('.');
                var td = FindTable(BareName(obj.Substring(0, i))) ?? throw Err(15248, "Either the parameter @objname is ambiguous or the claimed @objtype (COLUMN) is wrong.");
                var c = td.Col(obj.Substring(i + 1).Trim('[', ']')) ?? throw Err(15248, "Either the parameter @objname is ambiguous or the claimed @objtype (COLUMN) is wrong.");
                var old = td.Cols.Select(x => x.Name).ToList(); string oldName = c.Name;
                c.Name = newName;
                foreach (var k in td.Keys) for (int j = 0; j < k.Cols.Count; j++) if (string.Equals(k.Cols[j], oldName, StringComparison.OrdinalIgnoreCase)) k.Cols[j] = newName;
                Db.Rebuild(td, old, new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { newName, oldName } });
                return;
            }
            var t = FindTable(BareName(obj)) ?? throw Err(15248, "Either the parameter @objname is ambiguous or the claimed @objtype is wrong.");
            Db.Raw("ALTER TABLE " + t.SqlName + " RENAME TO " + Q(newName));
            Db.DeleteDef(t.Name);
            t.Name = newName;
            t.SqlName = Q(newName); Db.Tables[newName] = t;
            Db.SaveTable(t);
            Db.ReloadCatalog();
        }
    }
}
