// Stand-in for SQL Server: translation of T-SQL queries and expressions (ScriptDom tree) into SQLite SQL, with T-SQL types.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine
{
    sealed class OutCol
    {
        public string Name; public TT Type; public string BaseTable, BaseColumn; public bool IsKey, IsIdentity, Nullable = true; public bool IsVar;
        public OutCol Copy(string name = null) => new OutCol { Name = name ?? Name, Type = Type, BaseTable = BaseTable, BaseColumn = BaseColumn, IsKey = IsKey, IsIdentity = IsIdentity, Nullable = Nullable };
    }

    sealed class Source { public string Alias; public List<OutCol> Cols; public TableDef Table; public bool Bare; }

    sealed class Scope
    {
        public Scope Parent; public List<Source> Sources = new List<Source>(); public List<OutCol> Aliases;
        public Scope(Scope p) { Parent = p; }
    }

    sealed class X
    {
        public string Sql; public TT Type; public OutCol Col;
        public X(string sql, TT t, OutCol c = null) { Sql = sql; Type = t; Col = c; }
    }

    sealed class Query { public string Sql; public List<OutCol> Cols; public bool Compound; }

    /// <summary>One statement's translation: the SQLite text and its parameters (variables bound by value).</summary>
    sealed class Tr
    {
        readonly Session s;
        public readonly List<KeyValuePair<string, object>> P = new List<KeyValuePair<string, object>>();
        public bool PositionalNames;
        public readonly Dictionary<string, CommonTableExpression> Ctes = new Dictionary<string, CommonTableExpression>(StringComparer.OrdinalIgnoreCase);
        public Tr(Session s) { this.s = s; }

        static string Q(string n) => Database.Q(n);
        static SqlServerError Err(int n, string m) => new SqlServerError(n, m);

        public string Param(object v)
        {
            string n = "@p" + P.Count;
            P.Add(new KeyValuePair<string, object>(n, Conv.ToStorage(v)));
            return n;
        }

        // ---------- queries ----------

        public Query Query(QueryExpression q, Scope outer)
        {
            switch (q)
            {
                case QuerySpecification qs: return Spec(qs, outer);
                case QueryParenthesisExpression p: { var r = Query(p.QueryExpression, outer); if (p.OrderByClause != null || p.OffsetClause != null) return Ordered(r, p.OrderByClause, outer); return r; }
                case BinaryQueryExpression b:
                    {
                        bool pos = PositionalNames; PositionalNames = false;
                        var l = Query(b.FirstQueryExpression, outer); PositionalNames = pos && false;
                        var r = Query(b.SecondQueryExpression, outer);
                        PositionalNames = pos;
                        string op = b.BinaryQueryExpressionType == BinaryQueryExpressionType.Union ? (b.All ? " UNION ALL " : " UNION ")
                            : b.BinaryQueryExpressionType == BinaryQueryExpressionType.Except ? " EXCEPT " : " INTERSECT ";
                        if (l.Cols.Count != r.Cols.Count) throw Err(205, "All queries combined using a UNION, INTERSECT or EXCEPT operator must have an equal number of expressions in their target lists.");
                        var cols = l.Cols.Select((c, i) => new OutCol { Name = c.Name, Type = Unify(c.Type, r.Cols[i].Type) }).ToList();
                        string rs = r.Compound || HasOrderOrTop(b.SecondQueryExpression) ? "SELECT * FROM (" + r.Sql + ")" : r.Sql;
                        string ls = HasOrderOrTop(b.FirstQueryExpression) ? "SELECT * FROM (" + l.Sql + ")" : l.Sql;
                        var res = new Query { Sql = ls + op + rs, Cols = cols, Compound = true };
                        if (b.OrderByClause != null) res = Ordered(res, b.OrderByClause, outer, true);
                        return res;
                    }
            }
            throw Err(40000, "Unsupported query: " + q.GetType().Name);
        }

        static bool HasOrderOrTop(QueryExpression q) => q.OrderByClause != null || q is QuerySpecification qs && qs.TopRowFilter != null || q is QueryParenthesisExpression;

        static TT Unify(TT a, TT b)
        {
            if (a.IsNull) return b; if (b.IsNull) return a;
            if (a.IsText && b.IsText) { var t = TT.Higher(a, b); return new TT(a.T == b.T ? a.T : t.T == SqlDbType.Char ? SqlDbType.VarChar : t.T == SqlDbType.NChar ? SqlDbType.NVarChar : t.T, a.Len < 0 || b.Len < 0 ? -1 : Math.Max(a.Len, b.Len)); }
            if (a.IsExact && b.IsExact) return TT.Dec(Math.Max(a.Prec - a.Scale, b.Prec - b.Scale) + Math.Max(a.Scale, b.Scale), Math.Max(a.Scale, b.Scale));
            return TT.Higher(a, b);
        }

        Query Ordered(Query r, OrderByClause ob, Scope outer, bool inPlace = false)
        {
            var sc = new Scope(outer); sc.Sources.Add(new Source { Alias = "", Cols = r.Cols, Bare = true });
            string order = " ORDER BY " + string.Join(", ", ob.OrderByElements.Select(e => Expr(e.Expression, sc).Sql + (e.SortOrder == SortOrder.Descending ? " DESC" : "")));
            if (inPlace) { r.Sql += order; return r; }
            return new Query { Sql = "SELECT * FROM (" + r.Sql + ")" + order, Cols = r.Cols };
        }

        Query Spec(QuerySpecification qs, Scope outer)
        {
            bool pos = PositionalNames; PositionalNames = false;
            var sc = new Scope(outer);
            string from = qs.FromClause == null ? null : string.Join(", ", qs.FromClause.TableReferences.Select(t => From(t, sc)));
            var cols = new List<OutCol>(); var parts = new List<string>();
            foreach (var el in qs.SelectElements)
            {
                switch (el)
                {
                    case SelectStarExpression star:
                        {
                            string qual = star.Qualifier == null ? null : star.Qualifier.Identifiers.Last().Value;
                            var srcs = sc.Sources.Where(x => qual == null || string.Equals(x.Alias, qual, StringComparison.OrdinalIgnoreCase)).ToList();
                            if (qual != null && srcs.Count == 0) throw Err(4104, "The multi-part identifier \"" + qual + ".*\" could not be bound.");
                            foreach (var src in srcs) foreach (var c in src.Cols) { parts.Add(Ref(src, c.Name)); cols.Add(c.Copy()); }
                            break;
                        }
                    case SelectScalarExpression se:
                        {
                            var x = Expr(se.Expression, sc);
                            string name = se.ColumnName != null ? se.ColumnName.Value : se.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null ? cr.MultiPartIdentifier.Identifiers.Last().Value : "";
                            var oc = x.Col != null ? x.Col.Copy(name) : new OutCol { Name = name, Type = x.Type };
                            oc.Type = x.Type;
                            parts.Add(x.Sql); cols.Add(oc);
                            break;
                        }
                    case SelectSetVariable sv:
                        {
                            if (s.FindVar(sv.Variable.Name) == null) throw Err(137, "Must declare the scalar variable \"" + sv.Variable.Name + "\".");
                            var x = Expr(sv.Expression, sc);
                            if (sv.AssignmentKind != AssignmentKind.Equals) x = Arith(VarX(sv.Variable.Name), x, Kind(sv.AssignmentKind));
                            parts.Add(x.Sql); cols.Add(new OutCol { Name = sv.Variable.Name, Type = x.Type, IsVar = true });
                            break;
                        }
                }
            }
            var sel = new System.Text.StringBuilder("SELECT ");
            if (qs.UniqueRowFilter == UniqueRowFilter.Distinct) sel.Append("DISTINCT ");
            for (int i = 0; i < parts.Count; i++)
            {
                if (i > 0) sel.Append(", ");
                sel.Append(parts[i]).Append(" AS ").Append(Q(pos ? "c" + i : cols[i].Name.Length > 0 ? cols[i].Name : "c" + i));
            }
            if (from != null) sel.Append(" FROM ").Append(from);
            if (qs.WhereClause != null) sel.Append(" WHERE ").Append(Bool(qs.WhereClause.SearchCondition, sc));
            // Only plain expressions are accepted in GROUP BY. ROLLUP, CUBE and GROUPING SETS
            // raise error 40000 here, although SQL Server supports them.
            if (qs.GroupByClause != null)
                sel.Append(" GROUP BY ").Append(string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g => g is ExpressionGroupingSpecification eg ? Expr(eg.Expression, sc).Sql : throw Err(40000, "Unsupported GROUP BY"))));
            if (qs.HavingClause != null) sel.Append(" HAVING ").Append(Bool(qs.HavingClause.SearchCondition, sc));
            if (qs.OrderByClause != null)
            {
                sc.Aliases = cols;
                sel.Append(" ORDER BY ").Append(string.Join(", ", qs.OrderByClause.OrderByElements.Select(e => OrderItem(e.Expression, sc) + (e.SortOrder == SortOrder.Descending ? " DESC" : ""))));
                sc.Aliases = null;
            }
            if (qs.TopRowFilter != null)
            {
                if (qs.TopRowFilter.Percent) throw Err(40000, "TOP PERCENT is not supported");
                // WITH TIES is not checked, so TOP n WITH TIES yields at most n rows. SQL Server
                // also returns the rows that tie with the last one on the ORDER BY keys.
                sel.Append(" LIMIT ").Append(Expr(qs.TopRowFilter.Expression, sc).Sql);
            }
            else if (qs.OffsetClause != null)
                sel.Append(" LIMIT ").Append(Expr(qs.OffsetClause.FetchExpression, sc).Sql).Append(" OFFSET ").Append(Expr(qs.OffsetClause.OffsetExpression, sc).Sql);
            PositionalNames = pos;
            return new Query { Sql = sel.ToString(), Cols = cols };
        }

        string OrderItem(ScalarExpression e, Scope sc)
        {
            if (e is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null && cr.MultiPartIdentifier.Count == 1)
            {
                string n = cr.MultiPartIdentifier.Identifiers[0].Value;
                int i = sc.Aliases.FindIndex(c => string.Equals(c.Name, n, StringComparison.OrdinalIgnoreCase));
                if (i >= 0) return Q(sc.Aliases[i].Name);
            }
            if (e is IntegerLiteral il) return il.Value;
            return Expr(e, sc).Sql;
        }

        static string Ref(Source src, string col) => src.Bare ? Q(col) : Q(src.Alias) + "." + Q(col);

        public string From(TableReference t, Scope sc)
        {
            switch (t)
            {
                case NamedTableReference n:
                    {
                        // Only the last part of the name is looked up, so schema and database
                        // qualifiers are ignored and dbo.T and other.T resolve to the same object.
                        // SQL Server resolves each schema separately.
                        string name = n.SchemaObject.BaseIdentifier.Value, alias = n.Alias?.Value ?? name;
                        if (n.SchemaObject.Count == 1 && Ctes.TryGetValue(name, out var cte))
                        {
                            var saved0 = PositionalNames; PositionalNames = false;
                            // The CTE is taken out of the map while its own query is translated,
                            // so a reference to itself inside it resolves as an ordinary table or
                            // view, or gives error 208. SQL Server treats such a self-reference as
                            // a recursive CTE.
                            Ctes.Remove(name);
                            Query cq;
                            try { cq = Query(cte.QueryExpression, null); } finally { Ctes[name] = cte; PositionalNames = saved0; }
                            var ccols = cq.Cols.Select((c, i) => c.Copy(cte.Columns.Count > i ? cte.Columns[i].Value : c.Name)).ToList();
                            string csql = cte.Columns.Count > 0 ? "SELECT " + string.Join(", ", cq.Cols.Select((c, i) => Q(c.Name) + " AS " + Q(ccols[i].Name))) + " FROM (" + cq.Sql + ")" : cq.Sql;
                            sc.Sources.Add(new Source { Alias = alias, Cols = ccols });
                            return "(" + csql + ") AS " + Q(alias);
                        }
                        var td = s.FindTable(name);
                        if (td != null)
                        {
                            sc.Sources.Add(new Source { Alias = alias, Table = td, Cols = TableCols(td) });
                            return td.SqlName + " AS " + Q(alias);
                        }
                        if (s.Db.Objects.TryGetValue(name, out var o) && o.Kind == "V")
                        {
                            var v = (ViewStatementBody)s.Db.Parsed(o);
                            var saved = PositionalNames; PositionalNames = false;
                            var q = Query(v.SelectStatement.QueryExpression, null);
                            PositionalNames = saved;
                            var cols = q.Cols.Select((c, i) => new OutCol { Name = v.Columns.Count > i ? v.Columns[i].Value : c.Name, Type = c.Type }).ToList();
                            string sql = q.Sql;
                            if (v.Columns.Count > 0) sql = "SELECT " + string.Join(", ", q.Cols.Select((c, i) => Q(c.Name) + " AS " + Q(cols[i].Name))) + " FROM (" + q.Sql + ")";
                            sc.Sources.Add(new Source { Alias = alias, Cols = cols });
                            return "(" + sql + ") AS " + Q(alias);
                        }
                        if (name.Equals("identity_columns", StringComparison.OrdinalIgnoreCase))
                        {
                            // identity_columns exposes only these five columns here. SQL Server's
                            // sys.identity_columns also carries the full column metadata of
                            // sys.columns.
                            var cols = new List<OutCol> { new OutCol { Name = "object_id", Type = TT.Int }, new OutCol { Name = "name", Type = TT.NVarChar(128) }, new OutCol { Name = "last_value", Type = TT.BigInt },
                                new OutCol { Name = "seed_value", Type = TT.BigInt }, new OutCol { Name = "increment_value", Type = TT.BigInt } };
                            sc.Sources.Add(new Source { Alias = alias, Cols = cols });
                            var parts = s.Db.Tables.Values.Where(x => x.Identity != null).Select(x =>
                            {
                                var ic = x.Identity;
                                return "SELECT " + s.Db.ObjectId(x.Name) + ", '" + ic.Name + "', (SELECT CASE WHEN seq >= " + ic.Seed + " THEN seq END FROM main.sqlite_sequence WHERE name = '" + x.Name + "'), " + ic.Seed + ", " + ic.Incr;
                            }).ToList();
                            if (parts.Count == 0) parts.Add("SELECT 0, '', NULL, 0, 0 WHERE 0");
                            return "(SELECT column1 AS object_id, column2 AS name, column3 AS last_value, column4 AS seed_value, column5 AS increment_value FROM (VALUES (0, '', NULL, 0, 0)) WHERE 0 UNION ALL " + string.Join(" UNION ALL ", parts) + ") AS " + Q(alias);
                        }
                        if (name.Equals("sysobjects", StringComparison.OrdinalIgnoreCase) || name.Equals("objects", StringComparison.OrdinalIgnoreCase) || name.Equals("tables", StringComparison.OrdinalIgnoreCase))
                        {
                            // The three names share one five-column shape in this stub. In SQL
                            // Server, sysobjects has id and xtype but no object_id, sys.objects
                            // and sys.tables have object_id and type but no id or xtype, and each
                            // has many more columns.
                            var cols = new List<OutCol> { new OutCol { Name = "name", Type = TT.NVarChar(128) }, new OutCol { Name = "id", Type = TT.Int }, new OutCol { Name = "object_id", Type = TT.Int }, new OutCol { Name = "xtype", Type = new TT(SqlDbType.Char, 2) }, new OutCol { Name = "type", Type = new TT(SqlDbType.Char, 2) } };
                            sc.Sources.Add(new Source { Alias = alias, Cols = cols });
                            string filt = name.Equals("tables", StringComparison.OrdinalIgnoreCase) ? " WHERE kind = 'U'" : "";
                            return "(SELECT name, id, id AS object_id, kind AS xtype, kind AS type FROM __tsql_objects" + filt + ") AS " + Q(alias);
                        }
                        throw Err(208, "Invalid object name '" + string.Join(".", n.SchemaObject.Identifiers.Select(i => i.Value)) + "'.");
                    }
                case QualifiedJoin j:
                    {
                        string l = From(j.FirstTableReference, sc), r = From(j.SecondTableReference, sc);
                        string kw = j.QualifiedJoinType == QualifiedJoinType.Inner ? " JOIN " : j.QualifiedJoinType == QualifiedJoinType.LeftOuter ? " LEFT JOIN "
                            : j.QualifiedJoinType == QualifiedJoinType.RightOuter ? " RIGHT JOIN " : " FULL JOIN ";
                        return l + kw + r + " ON " + Bool(j.SearchCondition, sc);
                    }
                case UnqualifiedJoin u:
                    {
                        if (u.UnqualifiedJoinType != UnqualifiedJoinType.CrossJoin) throw Err(40000, "APPLY is not supported");
                        return From(u.FirstTableReference, sc) + " CROSS JOIN " + From(u.SecondTableReference, sc);
                    }
                case JoinParenthesisTableReference jp: return "(" + From(jp.Join, sc) + ")";
                case QueryDerivedTable d:
                    {
                        var saved = PositionalNames; PositionalNames = false;
                        var q = Query(d.QueryExpression, sc.Parent);
                        PositionalNames = saved;
                        string alias = d.Alias.Value;
                        var cols = q.Cols.Select((c, i) => c.Copy(d.Columns.Count > i ? d.Columns[i].Value : c.Name)).ToList();
                        string sql = q.Sql;
                        if (d.Columns.Count > 0) sql = "SELECT " + string.Join(", ", q.Cols.Select((c, i) => Q(c.Name) + " AS " + Q(cols[i].Name))) + " FROM (" + q.Sql + ")";
                        sc.Sources.Add(new Source { Alias = alias, Cols = cols });
                        return "(" + sql + ") AS " + Q(alias);
                    }
            }
            throw Err(40000, "Unsupported table reference: " + t.GetType().Name);
        }

        public static List<OutCol> TableCols(TableDef td) => td.Cols.Select(c => new OutCol
        {
            Name = c.Name, Type = c.Type, BaseTable = td.Name, BaseColumn = c.Name, IsKey = td.IsKey(c.Name), IsIdentity = c.Identity, Nullable = c.Nullable
        }).ToList();

        // ---------- expressions ----------

        X VarX(string name)
        {
            var v = s.FindVar(name);
            if (v == null) throw Err(137, "Must declare the scalar variable \"" + name + "\".");
            return new X(Param(v.Value), v.Type);
        }

        public X Column(MultiPartIdentifier m, Scope sc)
        {
            var ids = m.Identifiers; string col = ids[ids.Count - 1].Value;
            string qual = ids.Count >= 2 ? ids[ids.Count - 2].Value : null;
            for (var cur = sc; cur != null; cur = cur.Parent)
            {
                if (qual != null)
                {
                    var src = cur.Sources.LastOrDefault(x => string.Equals(x.Alias, qual, StringComparison.OrdinalIgnoreCase))
                        ?? cur.Sources.LastOrDefault(x => x.Table != null && string.Equals(x.Table.Name, qual, StringComparison.OrdinalIgnoreCase) && string.Equals(x.Alias, x.Table.Name, StringComparison.OrdinalIgnoreCase));
                    if (src == null) continue;
                    var c = src.Cols.FirstOrDefault(x => string.Equals(x.Name, col, StringComparison.OrdinalIgnoreCase));
                    if (c == null) throw Err(207, "Invalid column name '" + col + "'.");
                    return new X(Ref(src, c.Name), c.Type, c);
                }
                X found = null;
                foreach (var src in cur.Sources)
                {
                    var c = src.Cols.FirstOrDefault(x => string.Equals(x.Name, col, StringComparison.OrdinalIgnoreCase));
                    if (c == null) continue;
                    if (found != null) throw Err(209, "Ambiguous column name '" + col + "'.");
                    found = new X(Ref(src, c.Name), c.Type, c);
                }
                if (found != null) return found;
            }
            if (qual != null) throw Err(4104, "The multi-part identifier \"" + string.Join(".", ids.Select(i => i.Value)) + "\" could not be bound.");
            throw Err(207, "Invalid column name '" + col + "'.");
        }

        public X Expr(ScalarExpression e, Scope sc)
        {
            switch (e)
            {
                case NullLiteral _: return new X("NULL", TT.Null);
                case IntegerLiteral i: { long v = long.Parse(i.Value); return new X(i.Value, v > int.MaxValue || v < int.MinValue ? TT.BigInt : TT.Int); }
                case NumericLiteral nl:
                    {
                        string t = nl.Value; int dot = t.IndexOf('.'); int sc0 = dot < 0 ? 0 : t.Length - dot - 1;
                        return new X(t.StartsWith(".") ? "0" + t : t, TT.Dec(Math.Max(t.Replace(".", "").TrimStart('0').Length, sc0 + 1), sc0));
                    }
                case RealLiteral rl: return new X(rl.Value, TT.Float);
                case MoneyLiteral ml: return new X(ml.Value.TrimStart('$', '¥'), new TT(SqlDbType.Money, 0, 19, 4));
                case StringLiteral sl: return new X("'" + sl.Value.Replace("'", "''") + "'", sl.IsNational ? TT.NVarChar(Math.Max(1, sl.Value.Length)) : TT.VarChar(Math.Max(1, sl.Value.Length)));
                case BinaryLiteral bl: return new X("X'" + bl.Value.Substring(2) + "'", new TT(SqlDbType.VarBinary, bl.Value.Length / 2));
                case DefaultLiteral _: return new X("NULL", TT.Null);
                case VariableReference vr: return VarX(vr.Name);
                case GlobalVariableExpression g: { var (v, t) = s.Global(g.Name); return new X(Param(v), t); }
                case ColumnReferenceExpression cr:
                    if (cr.ColumnType == ColumnType.Wildcard) return new X("*", TT.Int);
                    if (cr.MultiPartIdentifier == null) throw Err(40000, "Unsupported column reference");
                    return Column(cr.MultiPartIdentifier, sc);
                case ParenthesisExpression p: { var x = Expr(p.Expression, sc); return new X("(" + x.Sql + ")", x.Type, x.Col); }
                case UnaryExpression u:
                    {
                        var x = Expr(u.Expression, sc);
                        if (u.UnaryExpressionType == UnaryExpressionType.Negative) return new X("(-" + x.Sql + ")", x.Type.IsText ? TT.Float : x.Type);
                        if (u.UnaryExpressionType == UnaryExpressionType.BitwiseNot) return new X("(~" + x.Sql + ")", x.Type);
                        return x;
                    }
                case BinaryExpression b: return Arith(Expr(b.FirstExpression, sc), Expr(b.SecondExpression, sc), b.BinaryExpressionType);
                case ScalarSubquery sq:
                    {
                        var saved = PositionalNames; PositionalNames = false;
                        var q = Query(sq.QueryExpression, sc);
                        PositionalNames = saved;
                        if (q.Cols.Count != 1) throw Err(116, "Only one expression can be specified in the select list when the subquery is not introduced with EXISTS.");
                        // Nothing checks the row count. SQLite takes the first row when a scalar
                        // subquery yields several, whereas SQL Server raises error 512.
                        return new X("(" + q.Sql + ")", q.Cols[0].Type);
                    }
                case SearchedCaseExpression c:
                    {
                        var whens = c.WhenClauses.Select(w => (Bool(w.WhenExpression, sc), Expr(w.ThenExpression, sc))).ToList();
                        var el = c.ElseExpression == null ? null : Expr(c.ElseExpression, sc);
                        return Case(whens, el);
                    }
                case SimpleCaseExpression c:
                    {
                        var input = Expr(c.InputExpression, sc);
                        var whens = c.WhenClauses.Select(w => (Cmp(input, Expr(w.WhenExpression, sc), "="), Expr(w.ThenExpression, sc))).ToList();
                        var el = c.ElseExpression == null ? null : Expr(c.ElseExpression, sc);
                        return Case(whens, el);
                    }
                case IIfCall ii: return Case(new List<(string, X)> { (Bool(ii.Predicate, sc), Expr(ii.ThenExpression, sc)) }, Expr(ii.ElseExpression, sc));
                case CoalesceExpression co:
                    {
                        var xs = co.Expressions.Select(x => Expr(x, sc)).ToList();
                        return new X("coalesce(" + string.Join(", ", xs.Select(x => x.Sql)) + ")", xs.Select(x => x.Type).Aggregate(Unify));
                    }
                case NullIfExpression ni:
                    {
                        var a = Expr(ni.FirstExpression, sc); var b = Expr(ni.SecondExpression, sc);
                        return new X("CASE WHEN " + Cmp(a, b, "=") + " THEN NULL ELSE " + a.Sql + " END", a.Type);
                    }
                case CastCall cc: return Convert(Expr(cc.Parameter, sc), Types.Of(cc.DataType, true), -1);
                case ConvertCall cv:
                    {
                        int style = -1;
                        if (cv.Style != null) { if (cv.Style is IntegerLiteral sl2) style = int.Parse(sl2.Value); else throw Err(40000, "CONVERT style must be a constant"); }
                        return Convert(Expr(cv.Parameter, sc), Types.Of(cv.DataType, true), style);
                    }
                case LeftFunctionCall lf: { var a = Expr(lf.Parameters[0], sc); return new X("tsql('left', " + Text(a) + ", " + Expr(lf.Parameters[1], sc).Sql + ")", TextType(a)); }
                case RightFunctionCall rf: { var a = Expr(rf.Parameters[0], sc); return new X("tsql('right', " + Text(a) + ", " + Expr(rf.Parameters[1], sc).Sql + ")", TextType(a)); }
                // Every parameterless call other than CURRENT_TIMESTAMP gives the fixed text 'dbo'
                // here, not the caller's actual name as SQL Server returns. This covers
                // CURRENT_USER, SESSION_USER, SYSTEM_USER and USER.
                case ParameterlessCall pc:
                    if (pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp) return new X("tsql('getdate')", TT.DateTime);
                    return new X("'dbo'", TT.NVarChar(128));
                case FunctionCall f: return Func(f, sc);
            }
            throw Err(40000, "Unsupported expression: " + e.GetType().Name);
        }

        X Case(List<(string when, X then)> whens, X el)
        {
            var t = whens.Select(w => w.then.Type).Concat(el == null ? new TT[0] : new[] { el.Type }).Aggregate(Unify);
            return new X("CASE " + string.Join(" ", whens.Select(w => "WHEN " + w.when + " THEN " + w.then.Sql)) + (el != null ? " ELSE " + el.Sql : "") + " END", t);
        }

        static BinaryExpressionType Kind(AssignmentKind k)
        {
            switch (k)
            {
                case AssignmentKind.SubtractEquals: return BinaryExpressionType.Subtract;
                case AssignmentKind.MultiplyEquals: return BinaryExpressionType.Multiply;
                case AssignmentKind.DivideEquals: return BinaryExpressionType.Divide;
                case AssignmentKind.ModEquals: return BinaryExpressionType.Modulo;
                default: return BinaryExpressionType.Add;
            }
        }

        public X Arith(X a, X b, BinaryExpressionType op)
        {
            if (op == BinaryExpressionType.Add && (a.Type.IsText || a.Type.IsNull) && (b.Type.IsText || b.Type.IsNull) && !(a.Type.IsNull && b.Type.IsNull))
            {
                var ta = a.Type.IsNull ? b.Type : a.Type; var tb = b.Type.IsNull ? a.Type : b.Type;
                int len = ta.Len < 0 || tb.Len < 0 ? -1 : Math.Min(8000, ta.Len + tb.Len);
                return new X("(" + a.Sql + " || " + b.Sql + ")", ta.IsUnicode || tb.IsUnicode ? TT.NVarChar(len) : TT.VarChar(len));
            }
            if ((op == BinaryExpressionType.Add || op == BinaryExpressionType.Subtract) && (a.Type.IsDate || b.Type.IsDate))
            {
                if (a.Type.IsDate && b.Type.IsDate) return new X("tsql('dateadd', 'ms', tsql('datediff', 'ms', " + b.Sql + ", " + a.Sql + "), '1900-01-01')", TT.DateTime);
                var d = a.Type.IsDate ? a : b; var n = a.Type.IsDate ? b : a;
                if (d.Type.IsDate && !n.Type.IsDate) return new X("tsql('dateadd', 'ms', CAST(round((" + (op == BinaryExpressionType.Subtract ? "-" : "") + n.Sql + ") * 86400000) AS INTEGER), " + d.Sql + ")", TT.DateTime);
            }
            string sym;
            switch (op)
            {
                case BinaryExpressionType.Add: sym = "+"; break;
                case BinaryExpressionType.Subtract: sym = "-"; break;
                case BinaryExpressionType.Multiply: sym = "*"; break;
                case BinaryExpressionType.Divide: sym = "/"; break;
                case BinaryExpressionType.Modulo: sym = "%"; break;
                case BinaryExpressionType.BitwiseAnd: sym = "&"; break;
                case BinaryExpressionType.BitwiseOr: sym = "|"; break;
                default: throw Err(40000, "Unsupported operator " + op);
            }
            TT t;
            var na = a.Type.IsText ? null : a.Type; var nb = b.Type.IsText ? null : b.Type;
            if (na == null && nb == null) t = TT.Float;
            else if (na == null || na.IsNull) t = nb.IsNull && na == null ? TT.Int : nb;
            else if (nb == null || nb.IsNull) t = na;
            else if (na.IsExact && nb.IsExact)
            {
                int s1 = na.Scale, s2 = nb.Scale;
                // Multiply and divide cap the result scale at 12, and divide fixes precision at
                // 38. SQL Server keeps scale s1+s2 for multiply and max(6, s1+p2+1) for divide,
                // and reduces it only past precision 38. So decimal(10,8) * decimal(10,8) gives
                // decimal(21,12) here but decimal(21,16) in SQL Server.
                t = op == BinaryExpressionType.Multiply ? TT.Dec(na.Prec + nb.Prec + 1, Math.Min(s1 + s2, 12))
                  : op == BinaryExpressionType.Divide ? TT.Dec(38, Math.Max(6, s1 + nb.Prec + 1) > 12 ? 12 : Math.Max(6, s1 + nb.Prec + 1))
                  : TT.Dec(Math.Max(na.Prec - s1, nb.Prec - s2) + Math.Max(s1, s2) + 1, Math.Max(s1, s2));
            }
            else if (na.IsExact && nb.IsInt || na.IsInt && nb.IsExact)
            {
                var d = na.IsExact ? na : nb;
                t = op == BinaryExpressionType.Divide ? TT.Dec(38, Math.Max(6, (int)d.Scale)) : TT.Dec(Math.Max(d.Prec + 1, 19), d.Scale);
            }
            else t = TT.Higher(na, nb);
            if (t.T == SqlDbType.Bit) t = TT.Int;
            string sa = a.Sql, sb = b.Sql;
            if (t.IsExact || t.IsApprox) { if (op == BinaryExpressionType.Divide) sa = "CAST(" + sa + " AS REAL)"; }
            else if (t.IsInt) { if (a.Type.IsText) sa = "tsql('toint', " + sa + ")"; if (b.Type.IsText) sb = "tsql('toint', " + sb + ")"; }
            if (op == BinaryExpressionType.Divide || op == BinaryExpressionType.Modulo) sb = "tsql('nz', " + sb + ")";
            return new X("(" + sa + " " + sym + " " + sb + ")", t);
        }

        /// <summary>Implicit conversion to varchar, as T-SQL does it (dates in style 0, decimals with their scale).</summary>
        public string Text(X x, int style = 0)
        {
            var t = x.Type;
            if (t.IsText || t.IsNull) return x.Sql;
            if (t.IsDate) return "tsql('d2s', " + x.Sql + ", " + (style < 0 ? 0 : style) + ")";
            if (t.IsExact) return "tsql('dec2s', " + x.Sql + ", " + (t.T == SqlDbType.Decimal ? t.Scale : 2) + ")";
            if (t.IsApprox) return "tsql('flt2s', " + x.Sql + ")";
            return "CAST(" + x.Sql + " AS TEXT)";
        }

        static TT TextType(X x) => x.Type.IsText ? (x.Type.T == SqlDbType.Char ? TT.VarChar(x.Type.Len) : x.Type.T == SqlDbType.NChar ? TT.NVarChar(x.Type.Len) : x.Type) : TT.VarChar(30);

        public X Convert(X x, TT to, int style)
        {
            var from = x.Type;
            if (from.IsNull) return new X("NULL", to);
            string sql = x.Sql;
            if (to.IsText)
            {
                // For sources that are not dates the CONVERT style is ignored. So CONVERT(varchar,
                // money_value, 1) gets none of the thousands separators that SQL Server adds.
                string t = from.IsDate ? "tsql('d2s', " + sql + ", " + (style < 0 ? 0 : style) + ")" : Text(x);
                if ((to.T == SqlDbType.Char || to.T == SqlDbType.NChar) && to.Len > 0) t = "tsql('pad', " + t + ", " + to.Len + ")";
                else if (to.Len > 0) t = "substr(" + t + ", 1, " + to.Len + ")";
                return new X(t, to);
            }
            if (to.IsInt) return new X(from.IsText ? "tsql('toint', " + sql + ")" : from.IsInt || from.T == SqlDbType.Bit ? sql : "CAST(" + sql + " AS INTEGER)", to);
            if (to.T == SqlDbType.Bit) return new X(from.T == SqlDbType.Bit ? sql : "tsql('tobit', " + sql + ")", to);
            // Exact numeric targets become rounded REAL values, that is, binary floating point.
            // Decimal and money results can therefore carry rounding error that SQL Server's exact
            // decimals do not.
            if (to.IsExact) return new X("round(CAST(" + sql + " AS REAL), " + (to.T == SqlDbType.Decimal ? to.Scale : 4) + ")", to);
            if (to.IsApprox) return new X("CAST(" + sql + " AS REAL)", to);
            if (to.IsDate) return new X(to.T == SqlDbType.Date ? "tsql('dt', " + sql + ", 'date')" : from.IsDate ? sql : "tsql('dt', " + sql + ")", to);
            return new X(sql, to);
        }

        /// <summary>A value about to be stored in a column of type t.</summary>
        public string Store(X x, TT t)
        {
            var f = x.Type;
            if (f.IsNull) return x.Sql;
            if (t.IsDate) return f.IsDate && t.T != SqlDbType.Date ? x.Sql : "tsql('dt', " + x.Sql + (t.T == SqlDbType.Date ? ", 'date')" : ")");
            if (t.IsText) return f.IsText ? x.Sql : Text(x);
            if (t.T == SqlDbType.Bit) return f.T == SqlDbType.Bit ? x.Sql : "tsql('tobit', " + x.Sql + ")";
            if (t.IsInt) return f.IsText ? "tsql('toint', " + x.Sql + ")" : f.IsInt || f.T == SqlDbType.Bit ? x.Sql : "CAST(" + x.Sql + " AS INTEGER)";
            if (t.IsExact) return "round(CAST(" + x.Sql + " AS REAL), " + (t.T == SqlDbType.Decimal ? t.Scale : 4) + ")";
            if (t.IsApprox && f.IsText) return "CAST(" + x.Sql + " AS REAL)";
            return x.Sql;
        }

        X Func(FunctionCall f, Scope sc)
        {
            string name = f.FunctionName.Value.ToLowerInvariant();
            if (f.OverClause != null) throw Err(40000, "Window functions (OVER) are not supported by the stand-in");
            var ps = f.Parameters;
            if (f.CallTarget is MultiPartIdentifierCallTarget || s.Db.Objects.TryGetValue(name, out var fo0) && fo0.Kind == "FN")
            {
                if (!s.Db.Objects.TryGetValue(f.FunctionName.Value, out var fo) || fo.Kind != "FN") throw Err(4121, "Cannot find either column \"dbo\" or the user-defined function or aggregate \"dbo." + f.FunctionName.Value + "\", or the name is ambiguous.");
                var def = (FunctionStatementBody)s.Db.Parsed(fo);
                var rt = def.ReturnType is ScalarFunctionReturnType sr ? Types.Of(sr.DataType, false) : TT.NVarChar(4000);
                return new X("tsql('udf', '" + fo.Name.Replace("'", "''") + "'" + string.Concat(ps.Select(p => ", " + Expr(p, sc).Sql)) + ")", rt);
            }
            X A(int i) => Expr(ps[i], sc);
            string Part(int i) => TsqlFunction.Part(ps[i] is ColumnReferenceExpression c ? c.MultiPartIdentifier.Identifiers[0].Value : ps[i] is Literal sl ? sl.Value : throw Err(155, "invalid datepart"));
            string Args(int from, bool text = false) => string.Concat(ps.Skip(from).Select(p => { var x = Expr(p, sc); return ", " + (text ? Text(x) : x.Sql); }));
            switch (name)
            {
                case "isnull":
                    {
                        // The replacement is not cut to the first argument's length. SQL Server
                        // truncates it, so ISNULL(CAST(NULL AS varchar(2)), 'abcd') gives 'ab'
                        // there but 'abcd' here.
                        var a = A(0); var b = A(1); var t = a.Type.IsNull ? b.Type : a.Type;
                        string bs = t.IsText && !b.Type.IsText ? Text(b) : t.IsDate && !b.Type.IsDate ? "tsql('dt', " + b.Sql + ")" : b.Sql;
                        return new X("ifnull(" + a.Sql + ", " + bs + ")", t);
                    }
                case "getdate": case "sysdatetime": case "current_timestamp": return new X("tsql('getdate')", TT.DateTime);
                case "getutcdate": case "sysutcdatetime": return new X("tsql('getutcdate')", TT.DateTime);
                case "len": return new X("length(rtrim(" + Text(A(0)) + ", ' '))", TT.Int);
                // The length counts the UTF-8 bytes of the text form. An ASCII nvarchar value
                // counts one byte per character here, against two in SQL Server. An int such as
                // 12345 gives 5 here, against its storage size of 4 in SQL Server.
                case "datalength": return new X("length(CAST(" + Text(A(0)) + " AS BLOB))", TT.Int);
                case "ltrim": { var a = A(0); return new X("ltrim(" + Text(a) + ", ' ')", TextType(a)); }
                case "rtrim": { var a = A(0); return new X("rtrim(" + Text(a) + ", ' ')", TextType(a)); }
                case "trim": { var a = A(0); return new X("trim(" + Text(a) + ", ' ')", TextType(a)); }
                case "upper": { var a = A(0); return new X("upper(" + Text(a) + ")", TextType(a)); }
                case "lower": { var a = A(0); return new X("lower(" + Text(a) + ")", TextType(a)); }
                case "left": case "right": { var a = A(0); return new X("tsql('" + name + "', " + Text(a) + ", " + A(1).Sql + ")", TextType(a)); }
                case "substring": { var a = A(0); return new X("tsql('substring', " + Text(a) + Args(1) + ")", TextType(a)); }
                case "charindex": return new X("tsql('charindex'" + Args(0, true) + ")", TT.Int);
                // The pattern only loses its '%' characters before a plain substring search. So
                // '_' and [...] are taken literally, and the anchoring that a missing leading or
                // trailing '%' gives in SQL Server's PATINDEX is lost.
                case "patindex": return new X("tsql('charindex', replace(" + Text(A(0)) + ", '%', ''), " + Text(A(1)) + ")", TT.Int);
                case "replace": { var a = A(0); return new X("tsql('replace'" + Args(0, true) + ")", TextType(a)); }
                case "space": return new X("tsql('space', " + A(0).Sql + ")", TT.VarChar(8000));
                case "replicate": return new X("tsql('replicate', " + Text(A(0)) + ", " + A(1).Sql + ")", TT.VarChar(8000));
                case "reverse": return new X("tsql('reverse', " + Text(A(0)) + ")", TT.VarChar(8000));
                case "str": return new X("tsql('str'" + Args(0) + ")", TT.VarChar(10));
                case "concat": return new X("(" + string.Join(" || ", ps.Select(p => "ifnull(" + Text(Expr(p, sc)) + ", '')")) + ")", TT.VarChar(8000));
                case "dateadd": { var d = A(2); return new X("tsql('dateadd', '" + Part(0) + "', " + A(1).Sql + ", " + d.Sql + ")", d.Type.IsDate ? d.Type : TT.DateTime); }
                case "datediff": return new X("tsql('datediff', '" + Part(0) + "', " + A(1).Sql + ", " + A(2).Sql + ")", TT.Int);
                case "datepart": return new X("tsql('datepart', '" + Part(0) + "', " + A(1).Sql + ")", TT.Int);
                // DATENAME is rendered as the numeric DATEPART value turned to text. So
                // DATENAME(month, d) gives '1' here rather than 'January' as in SQL Server.
                case "datename": return new X("CAST(tsql('datepart', '" + Part(0) + "', " + A(1).Sql + ") AS TEXT)", TT.NVarChar(30));
                case "year": case "month": case "day": return new X("tsql('datepart', '" + name + "', " + A(0).Sql + ")", TT.Int);
                case "round":
                    {
                        var a = A(0); string trunc = ps.Count > 2 ? A(2).Sql : null;
                        string sql = trunc != null ? "CASE WHEN " + trunc + " <> 0 THEN CAST(" + a.Sql + " * power(10, " + A(1).Sql + ") AS INTEGER) / power(10.0, " + A(1).Sql + ") ELSE round(" + a.Sql + ", " + A(1).Sql + ") END" : "round(" + a.Sql + ", " + A(1).Sql + ")";
                        return new X(a.Type.IsInt ? "CAST(" + sql + " AS INTEGER)" : sql, a.Type.IsText ? TT.Float : a.Type);
                    }
                case "abs": { var a = A(0); return new X("abs(" + a.Sql + ")", a.Type); }
                case "sign": { var a = A(0); return new X("sign(" + a.Sql + ")", a.Type); }
                case "ceiling": case "floor": { var a = A(0); return new X("tsql('" + name + "', " + a.Sql + ")", a.Type.IsExact ? TT.Dec(a.Type.Prec, 0) : a.Type); }
                // POWER returns int for integer input and float otherwise here. SQL Server returns
                // the type of the first argument, so a decimal base gives a decimal result there.
                case "power": { var a = A(0); return new X("power(" + a.Sql + ", " + A(1).Sql + ")", a.Type.IsInt ? TT.Int : TT.Float); }
                case "sqrt": return new X("sqrt(" + A(0).Sql + ")", TT.Float);
                case "newid": return new X("tsql('newid')", new TT(SqlDbType.UniqueIdentifier, 16));
                case "isnumeric": return new X("tsql('isnumeric', " + A(0).Sql + ")", TT.Int);
                case "isdate": return new X("tsql('isdate', " + A(0).Sql + ")", TT.Int);
                case "object_id": return new X("tsql('object_id', " + A(0).Sql + ")", TT.Int);
                case "ident_current": case "ident_seed": case "ident_incr": return new X("tsql('" + name + "', " + A(0).Sql + ")", TT.Ident);
                case "scope_identity": return new X(Param(s.Frame.ScopeIdentity), TT.Ident);
                // The database name is a fixed string here, not the current database as SQL Server
                // returns.
                case "db_name": return new X("'EvveRen'", TT.NVarChar(128));
                case "user_name": case "suser_sname": case "suser_name": case "host_name": case "app_name": return new X("'dbo'", TT.NVarChar(128));
                case "error_message": return new X("tsql('error', 'message')", TT.NVarChar(4000));
                case "error_number": case "error_severity": case "error_state": case "error_line": return new X("tsql('error', '" + name.Substring(6) + "')", TT.Int);
                case "error_procedure": return new X("tsql('error', 'procedure')", TT.NVarChar(128));
                case "count": case "count_big":
                    return new X("count(" + (f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + (ps.Count == 0 || ps[0] is ColumnReferenceExpression w && w.ColumnType == ColumnType.Wildcard ? "*" : A(0).Sql) + ")", name == "count" ? TT.Int : TT.BigInt);
                case "sum": case "avg": case "max": case "min":
                    {
                        var a = A(0); var t = a.Type;
                        if (name == "sum" || name == "avg") t = t.IsExact ? TT.Dec(38, t.Scale) : t.IsInt || t.T == SqlDbType.Bit ? (t.T == SqlDbType.BigInt ? TT.BigInt : TT.Int) : t.IsText ? TT.Float : t;
                        if (name == "avg" && t.IsExact) t = TT.Dec(38, Math.Max(6, (int)t.Scale));
                        string arg = (f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + a.Sql;
                        if ((name == "max" || name == "min") && t.IsText) arg += " COLLATE TSQL";
                        return new X(name + "(" + arg + ")", t);
                    }
            }
            throw Err(195, "'" + f.FunctionName.Value + "' is not a recognized built-in function name.");
        }

        // ---------- predicates ----------

        public string Cmp(X a, X b, string op)
        {
            string sa = a.Sql, sb = b.Sql;
            if (a.Type.IsDate && !b.Type.IsDate && !b.Type.IsNull) sb = "tsql('dt', " + sb + ")";
            else if (b.Type.IsDate && !a.Type.IsDate && !a.Type.IsNull) sa = "tsql('dt', " + sa + ")";
            else if (a.Type.IsNumeric && b.Type.IsText) sb = "CAST(" + sb + " AS NUMERIC)";
            else if (b.Type.IsNumeric && a.Type.IsText) sa = "CAST(" + sa + " AS NUMERIC)";
            else if (a.Type.IsText && b.Type.IsText) return "(" + sa + " " + op + " " + sb + " COLLATE TSQL)";
            return "(" + sa + " " + op + " " + sb + ")";
        }

        public string Bool(BooleanExpression e, Scope sc)
        {
            switch (e)
            {
                case BooleanComparisonExpression c:
                    {
                        string op;
                        switch (c.ComparisonType)
                        {
                            case BooleanComparisonType.Equals: op = "="; break;
                            case BooleanComparisonType.GreaterThan: op = ">"; break;
                            case BooleanComparisonType.LessThan: op = "<"; break;
                            case BooleanComparisonType.GreaterThanOrEqualTo: case BooleanComparisonType.NotLessThan: op = ">="; break;
                            case BooleanComparisonType.LessThanOrEqualTo: case BooleanComparisonType.NotGreaterThan: op = "<="; break;
                            case BooleanComparisonType.NotEqualToBrackets: case BooleanComparisonType.NotEqualToExclamation: op = "<>"; break;
                            default: throw Err(40000, "Unsupported comparison " + c.ComparisonType);
                        }
                        return Cmp(Expr(c.FirstExpression, sc), Expr(c.SecondExpression, sc), op);
                    }
                case BooleanBinaryExpression bb: return "(" + Bool(bb.FirstExpression, sc) + (bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + Bool(bb.SecondExpression, sc) + ")";
                case BooleanNotExpression n: return "(NOT " + Bool(n.Expression, sc) + ")";
                case BooleanParenthesisExpression p: return "(" + Bool(p.Expression, sc) + ")";
                case BooleanIsNullExpression isn: return "(" + Expr(isn.Expression, sc).Sql + (isn.IsNot ? " IS NOT NULL)" : " IS NULL)");
                case ExistsPredicate ex: { var saved = PositionalNames; PositionalNames = false; var q = Query(ex.Subquery.QueryExpression, sc); PositionalNames = saved; return "EXISTS (" + q.Sql + ")"; }
                case InPredicate ip:
                    {
                        var x = Expr(ip.Expression, sc);
                        string inner; TT it;
                        if (ip.Subquery != null) { var q = Query(ip.Subquery.QueryExpression, sc); inner = q.Sql; it = q.Cols[0].Type; }
                        else
                        {
                            var vs = ip.Values.Select(v => Expr(v, sc)).ToList();
                            it = vs.Select(v => v.Type).Aggregate(Unify);
                            inner = string.Join(", ", vs.Select(v => x.Type.IsDate && !v.Type.IsDate ? "tsql('dt', " + v.Sql + ")" : x.Type.IsNumeric && v.Type.IsText ? "CAST(" + v.Sql + " AS NUMERIC)" : v.Sql));
                        }
                        string xs = x.Sql;
                        if (x.Type.IsText && it.IsText) xs = xs + " COLLATE TSQL";
                        else if (x.Type.IsText && it.IsNumeric) xs = "CAST(" + xs + " AS NUMERIC)";
                        return "(" + xs + (ip.NotDefined ? " NOT IN (" : " IN (") + inner + "))";
                    }
                case LikePredicate lp:
                    {
                        string r = "(" + Text(Expr(lp.FirstExpression, sc)) + (lp.NotDefined ? " NOT LIKE " : " LIKE ") + Text(Expr(lp.SecondExpression, sc));
                        if (lp.EscapeExpression != null) r += " ESCAPE " + Expr(lp.EscapeExpression, sc).Sql;
                        return r + ")";
                    }
                case BooleanTernaryExpression bt:
                    {
                        var a = Expr(bt.FirstExpression, sc); var lo = Expr(bt.SecondExpression, sc); var hi = Expr(bt.ThirdExpression, sc);
                        string r = "(" + Cmp(a, lo, ">=") + " AND " + Cmp(a, hi, "<=") + ")";
                        return bt.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? "(NOT " + r + ")" : r;
                    }
            }
            throw Err(40000, "Unsupported condition: " + e.GetType().Name);
        }
    }
}
