// Stand-in for SQL Server: the table catalog (T-SQL column types, identity, keys) kept beside the SQLite tables.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine
{
    sealed class ColDef
    {
        public string Name; public TT Type; public bool Nullable = true; public bool Identity; public long Seed = 1, Incr = 1;
        public string DefaultSql; public ScalarExpression DefaultExpr;
    }

    sealed class KeyDef { public string Name; public char Kind; /* P primary, U unique, X unique index, I index */ public List<string> Cols = new List<string>(); }

    sealed class FkDef { public string Name; public List<string> Cols = new List<string>(); public string RefTable; public List<string> RefCols = new List<string>(); public string OnDelete, OnUpdate; }

    sealed class TableDef
    {
        public string Name; public bool Temp; public string SqlName;
        public List<ColDef> Cols = new List<ColDef>();
        public List<KeyDef> Keys = new List<KeyDef>();
        public List<FkDef> Fks = new List<FkDef>();
        public ColDef Col(string n) => Cols.FirstOrDefault(c => string.Equals(c.Name, n, StringComparison.OrdinalIgnoreCase));
        public ColDef Identity => Cols.FirstOrDefault(c => c.Identity);
        public KeyDef Pk => Keys.FirstOrDefault(k => k.Kind == 'P');
        public bool IsKey(string col) { var p = Pk; return p != null && p.Cols.Any(c => string.Equals(c, col, StringComparison.OrdinalIgnoreCase)); }

        static string Q(string s) => "\"" + s.Replace("\"", "\"\"") + "\"";
        static string Cols2(List<string> cs) => string.Join(", ", cs.Select(Q));

        /// <summary>CREATE TABLE text for SQLite.</summary>
        public string SqliteDdl(string name)
        {
            var sb = new StringBuilder("CREATE TABLE " + name + " (");
            var ident = Identity; var pk = Pk;
            bool first = true;
            foreach (var c in Cols)
            {
                if (!first) sb.Append(", "); first = false;
                sb.Append(Q(c.Name)).Append(' ');
                if (c.Identity && c == ident) sb.Append("INTEGER PRIMARY KEY AUTOINCREMENT");
                else { sb.Append(c.Type.StorageType); if (!c.Nullable) sb.Append(" NOT NULL"); }
            }
            foreach (var k in Keys)
            {
                if (k.Kind == 'I' || k.Kind == 'X') continue;
                if (ident != null && k.Cols.Count == 1 && string.Equals(k.Cols[0], ident.Name, StringComparison.OrdinalIgnoreCase)) continue;
                sb.Append(", ").Append(k.Kind == 'P' && ident == null ? "PRIMARY KEY (" : "UNIQUE (").Append(Cols2(k.Cols)).Append(')');
            }
            foreach (var f in Fks)
            {
                sb.Append(", FOREIGN KEY (").Append(Cols2(f.Cols)).Append(") REFERENCES ").Append(Q(f.RefTable));
                if (f.RefCols.Count > 0) sb.Append(" (").Append(Cols2(f.RefCols)).Append(')');
                if (f.OnDelete != null) sb.Append(" ON DELETE ").Append(f.OnDelete);
                if (f.OnUpdate != null) sb.Append(" ON UPDATE ").Append(f.OnUpdate);
            }
            return sb.Append(')').ToString();
        }

        public IEnumerable<string> SqliteIndexes(string name)
        {
            foreach (var k in Keys.Where(k => k.Kind == 'I' || k.Kind == 'X'))
                yield return "CREATE " + (k.Kind == 'X' ? "UNIQUE " : "") + "INDEX " + Q(Name + "$" + k.Name) + " ON " + name + " (" + Cols2(k.Cols) + ")";
        }

        /// <summary>The table as T-SQL (stored in the object list and parsed again when the database is reopened).</summary>
        public string ToTsql()
        {
            var sb = new StringBuilder("CREATE TABLE [" + Name + "] (");
            sb.Append(string.Join(", ", Cols.Select(c => "[" + c.Name + "] " + c.Type.SqlName
                + (c.Identity ? " IDENTITY(" + c.Seed + "," + c.Incr + ")" : "")
                + (c.Nullable ? " NULL" : " NOT NULL")
                + (c.DefaultSql != null ? " DEFAULT " + c.DefaultSql : ""))));
            foreach (var k in Keys.Where(k => k.Kind == 'P' || k.Kind == 'U'))
                sb.Append(", CONSTRAINT [" + k.Name + "] " + (k.Kind == 'P' ? "PRIMARY KEY" : "UNIQUE") + " (" + string.Join(", ", k.Cols.Select(x => "[" + x + "]")) + ")");
            foreach (var f in Fks)
                sb.Append(", CONSTRAINT [" + f.Name + "] FOREIGN KEY (" + string.Join(", ", f.Cols.Select(x => "[" + x + "]")) + ") REFERENCES [" + f.RefTable + "]"
                    + (f.RefCols.Count > 0 ? " (" + string.Join(", ", f.RefCols.Select(x => "[" + x + "]")) + ")" : "")
                    + (f.OnDelete != null ? " ON DELETE " + f.OnDelete : "") + (f.OnUpdate != null ? " ON UPDATE " + f.OnUpdate : ""));
            sb.Append(")");
            foreach (var k in Keys.Where(k => k.Kind == 'I' || k.Kind == 'X'))
                sb.Append("\n;CREATE " + (k.Kind == 'X' ? "UNIQUE " : "") + "INDEX [" + k.Name + "] ON [" + Name + "] (" + string.Join(", ", k.Cols.Select(x => "[" + x + "]")) + ")");
            return sb.ToString();
        }

        public void AddColumn(ColumnDefinition cd, string src)
        {
            // A column declared without a data type, as a computed column is, becomes varchar(60)
            // here, whereas SQL Server derives a computed column's type from its expression.
            var c = new ColDef { Name = cd.ColumnIdentifier.Value, Type = cd.DataType == null ? TT.VarChar(60) : Types.Of(cd.DataType, false) };
            // IDENTITY is accepted here on any declared type, whereas SQL Server allows it only on
            // integer types and on decimal or numeric with scale 0.
            if (cd.IdentityOptions != null)
            {
                c.Identity = true; c.Nullable = false;
                if (cd.IdentityOptions.IdentitySeed != null) c.Seed = long.Parse(Types.Text(cd.IdentityOptions.IdentitySeed, src).Trim('(', ')', ' '));
                if (cd.IdentityOptions.IdentityIncrement != null) c.Incr = long.Parse(Types.Text(cd.IdentityOptions.IdentityIncrement, src).Trim('(', ')', ' '));
            }
            if (cd.DefaultConstraint != null) c.DefaultSql = Types.Text(cd.DefaultConstraint.Expression, src);
            Cols.Add(c);
            foreach (var con in cd.Constraints) AddConstraint(con, src, c.Name);
        }

        public void AddConstraint(ConstraintDefinition con, string src, string colName)
        {
            string cname = con.ConstraintIdentifier?.Value;
            switch (con)
            {
                case NullableConstraintDefinition n: Col(colName).Nullable = n.Nullable; break;
                case UniqueConstraintDefinition u:
                    {
                        // An unnamed key is named from the table name and the current key count,
                        // e.g. PK__Orders__0, whereas SQL Server's generated constraint names end
                        // in a generated hexadecimal suffix.
                        var k = new KeyDef { Kind = u.IsPrimaryKey ? 'P' : 'U', Name = cname ?? ((u.IsPrimaryKey ? "PK__" : "UQ__") + Name + "__" + Keys.Count) };
                        if (u.Columns.Count > 0) k.Cols.AddRange(u.Columns.Select(x => Types.LastName(x.Column.MultiPartIdentifier)));
                        else k.Cols.Add(colName);
                        // A second PRIMARY KEY silently replaces the first here, whereas SQL
                        // Server rejects a table that declares more than one primary key.
                        if (u.IsPrimaryKey) { foreach (var kc in k.Cols) { var cc = Col(kc); if (cc != null) cc.Nullable = false; } Keys.RemoveAll(x => x.Kind == 'P'); }
                        Keys.Add(k);
                        break;
                    }
                case ForeignKeyConstraintDefinition f:
                    {
                        var fk = new FkDef { Name = cname ?? ("FK__" + Name + "__" + Fks.Count), RefTable = f.ReferenceTableName.BaseIdentifier.Value };
                        if (f.Columns.Count > 0) fk.Cols.AddRange(f.Columns.Select(x => x.Value)); else fk.Cols.Add(colName);
                        fk.RefCols.AddRange(f.ReferencedTableColumns.Select(x => x.Value));
                        fk.OnDelete = Action(f.DeleteAction); fk.OnUpdate = Action(f.UpdateAction);
                        Fks.Add(fk);
                        break;
                    }
                case DefaultConstraintDefinition d:
                    {
                        var c = Col(d.Column?.Value ?? colName);
                        if (c != null) c.DefaultSql = Types.Text(d.Expression, src);
                        break;
                    }
            }
        }

        static string Action(DeleteUpdateAction a)
        {
            switch (a) { case DeleteUpdateAction.Cascade: return "CASCADE"; case DeleteUpdateAction.SetNull: return "SET NULL"; case DeleteUpdateAction.SetDefault: return "SET DEFAULT"; }
            return null;
        }
    }

    static class Types
    {
        public static string Text(TSqlFragment f, string src) => src.Substring(f.StartOffset, f.FragmentLength);
        public static string LastName(MultiPartIdentifier m) => m.Identifiers[m.Identifiers.Count - 1].Value;

        /// <summary>TT of a declared type; castDefault: char/varchar without length is 30 (CAST/CONVERT) instead of 1.</summary>
        public static TT Of(DataTypeReference r, bool castDefault)
        {
            if (r is SqlDataTypeReference s)
            {
                int p0 = -2, p1 = 0;
                if (s.Parameters.Count > 0) p0 = s.Parameters[0] is MaxLiteral ? -1 : int.Parse(s.Parameters[0].Value);
                if (s.Parameters.Count > 1) p1 = int.Parse(s.Parameters[1].Value);
                int len = p0 == -2 ? (castDefault ? 30 : 1) : p0;
                switch (s.SqlDataTypeOption)
                {
                    case SqlDataTypeOption.Int: return TT.Int;
                    case SqlDataTypeOption.BigInt: return TT.BigInt;
                    case SqlDataTypeOption.SmallInt: return new TT(SqlDbType.SmallInt);
                    case SqlDataTypeOption.TinyInt: return new TT(SqlDbType.TinyInt);
                    case SqlDataTypeOption.Bit: return TT.Bit;
                    case SqlDataTypeOption.Decimal: case SqlDataTypeOption.Numeric: return TT.Dec(p0 == -2 ? 18 : p0, p1);
                    case SqlDataTypeOption.Money: return new TT(SqlDbType.Money, 0, 19, 4);
                    case SqlDataTypeOption.SmallMoney: return new TT(SqlDbType.SmallMoney, 0, 10, 4);
                    case SqlDataTypeOption.Float: return p0 > 0 && p0 <= 24 ? TT.Real : TT.Float;
                    case SqlDataTypeOption.Real: return TT.Real;
                    case SqlDataTypeOption.DateTime: return TT.DateTime;
                    case SqlDataTypeOption.SmallDateTime: return new TT(SqlDbType.SmallDateTime);
                    case SqlDataTypeOption.Date: return new TT(SqlDbType.Date);
                    case SqlDataTypeOption.DateTime2: return new TT(SqlDbType.DateTime2);
                    case SqlDataTypeOption.Time: return new TT(SqlDbType.Time);
                    case SqlDataTypeOption.Char: return new TT(SqlDbType.Char, len);
                    case SqlDataTypeOption.VarChar: return new TT(SqlDbType.VarChar, len);
                    case SqlDataTypeOption.NChar: return new TT(SqlDbType.NChar, len);
                    case SqlDataTypeOption.NVarChar: return new TT(SqlDbType.NVarChar, len);
                    case SqlDataTypeOption.Text: return new TT(SqlDbType.Text, -1);
                    case SqlDataTypeOption.NText: return new TT(SqlDbType.NText, -1);
                    case SqlDataTypeOption.Binary: return new TT(SqlDbType.Binary, len);
                    case SqlDataTypeOption.VarBinary: return new TT(SqlDbType.VarBinary, len);
                    case SqlDataTypeOption.Image: return new TT(SqlDbType.Image, -1);
                    case SqlDataTypeOption.UniqueIdentifier: return new TT(SqlDbType.UniqueIdentifier, 16);
                    case SqlDataTypeOption.Timestamp: case SqlDataTypeOption.Rowversion: return new TT(SqlDbType.Timestamp, 8);
                }
            }
            // Types not matched in the switch, such as datetimeoffset, sql_variant or xml, and
            // user types other than sysname all fall back to nvarchar(4000), whereas SQL Server
            // keeps each built-in type and resolves an alias type to its base type.
            string n = r.Name.BaseIdentifier.Value.ToLowerInvariant();
            if (n == "sysname") return TT.NVarChar(128);
            return TT.NVarChar(4000);
        }
    }
}
