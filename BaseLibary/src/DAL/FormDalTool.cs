/*
 * Provides the data helper the forms share: one static connection string, DataTable fills, batch
 * statement runs, and a save routine that turns DataTable changes into INSERT, UPDATE and DELETE
 * commands. AutoUpdateDataSet walks its Hashtable entries in key order inside one transaction. For
 * each entry it may stamp a generated number onto the new rows through SetNewRows. WriteTable then
 * reads the table and columns from the entry's select, asks the server which columns are identity,
 * chooses key columns, and builds parameterized commands with Where and Param. Lookup binding and
 * a grid editor flush use the same fill path, and CommonUnit counts rows on the default
 * connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BaseLibary.BaseDefine;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace BaseLibary.DAL
{
    // One table to write: its rows (TB_Select) and a select whose column list says which columns are written.
    public class UpdateTBSelsql
    {
        /// <summary>
        /// WriteTable takes the table after FROM and the plain columns of the select list from
        /// this. It also runs the select once to read the column schema.
        /// </summary>
        public string strSelectTablesql;
        public DataTable TB_Select;
        /// <summary>
        /// When true, strCreateNoSql runs as a scalar query, and its value goes into
        /// strCreateNoColFieldNm of every added row.
        /// </summary>
        public bool IsCreateNo;
        public string strCreateNoColFieldNm;
        public string strCreateNoSql;
        /// <summary>
        /// When true and an earlier entry has generated a number, this table's added rows get that
        /// same number; for example, entry 1 receives what entry 0 generated.
        /// </summary>
        public bool IsSetNoValue;
    }

    public class FormDalTool
    {
        /// <summary>
        /// Static, so every FormDalTool instance and CommonUnit see one value.
        /// </summary>
        private static string dbConnString = string.Empty;

        // The shared connection string; the first one a caller passes becomes the default.
        public string DBConnString
        {
            get { return dbConnString; }
            set { dbConnString = value; }
        }

        /// <summary>
        /// For example, Conn(null) returns the shared string. Conn("A") with nothing shared yet
        /// stores and returns "A". A later Conn("B") returns "B" but leaves "A" as the default.
        /// </summary>
        internal static string Conn(string connString)
        {
            if (string.IsNullOrEmpty(connString)) return dbConnString;
            if (string.IsNullOrEmpty(dbConnString)) dbConnString = connString;
            return connString;
        }

        /// <summary>
        /// Reads server time through GETDATE() on the shared connection and formats it as
        /// yyyy-MM-dd HH:mm:ss. Any failure, including an empty connection string, falls back to
        /// this machine's clock.
        /// </summary>
        public string ToDayLongString
        {
            get
            {
                DateTime now = DateTime.Now;
                try
                {
                    using (SqlConnection cn = new SqlConnection(dbConnString))
                    {
                        cn.Open();
                        now = Convert.ToDateTime(new SqlCommand("SELECT GETDATE()", cn).ExecuteScalar());
                    }
                }
                catch (Exception) { }
                return now.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// With no parameters passed, as BindLookUp does, the array is empty and AddRange adds
        /// nothing.
        /// </summary>
        public DataTable FillDataTable(string sql, string connString, params SqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            // The adapter opens and closes the connection itself inside Fill.
            using (SqlDataAdapter da = new SqlDataAdapter(sql, Conn(connString)))
            {
                da.SelectCommand.Parameters.AddRange(parameters);
                da.Fill(dt);
                // Frees the parameters for the next query with them (a list's 刷新).
                da.SelectCommand.Parameters.Clear();
            }
            return dt;
        }

        // Fills the caller's own (typed, bound) table, emptied first when clear is true.
        public void FillDataTable(ref DataTable table, bool clear, string sql, string connString)
        {
            // When clear is false, fetched rows are merged by primary key if the table has one and
            // appended if it does not.
            if (clear) ClearTable(table);
            using (SqlDataAdapter da = new SqlDataAdapter(sql, Conn(connString)))
                da.Fill(table);
        }

        /// <summary>
        /// execTime covers clearing and filling, in milliseconds. recordCount is the table's total
        /// row count, including rows kept when clear is false.
        /// </summary>
        public void FillDataTable(ref DataTable table, bool clear, string sql, string connString, ref int recordCount, ref int execTime)
        {
            Stopwatch watch = Stopwatch.StartNew();
            FillDataTable(ref table, clear, sql, connString);
            recordCount = table.Rows.Count;
            execTime = (int)watch.ElapsedMilliseconds;
        }

        /// <summary>
        /// If Clear fails with a DataException, child tables are cleared recursively, deepest
        /// first, and Clear is tried once more. A second failure reaches the caller.
        /// </summary>
        private static void ClearTable(DataTable table)
        {
            try
            {
                table.Clear();
            }
            catch (DataException)
            {
                // Rows of child tables would be orphaned: they go first.
                foreach (DataRelation rel in table.ChildRelations) ClearTable(rel.ChildTable);
                table.Clear();
            }
        }

        // Runs the statements in order in one transaction; empty slots are skipped.
        public bool ExecstrSqls(string[] sqls, string connString, ref string errMsg)
        {
            using (SqlConnection cn = new SqlConnection(Conn(connString)))
            {
                SqlTransaction tran = null;
                try
                {
                    cn.Open();
                    // All statements share this transaction, so a failure in any of them also
                    // undoes the earlier ones.
                    tran = cn.BeginTransaction();
                    foreach (string sql in sqls)
                        if (sql != null && sql.Trim().Length > 0)
                            new SqlCommand(sql, cn, tran).ExecuteNonQuery();
                    tran.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    // errMsg is written only on failure, and keeps whatever the caller had on
                    // success.
                    errMsg = ex.Message;
                    // A failed rollback is swallowed, so the message stays that of the first
                    // error.
                    if (tran != null) try { tran.Rollback(); } catch (Exception) { }
                    return false;
                }
            }
        }

        // Writes every table's changes in key order (0, 1, ...) in one transaction. An IsCreateNo entry
        // numbers its new rows from strCreateNoSql; later IsSetNoValue entries take that number.
        public bool AutoUpdateDataSet(Hashtable tables, string connString)
        {
            // The keys must be comparable with each other for Sort, for example all ints. Sorting
            // runs before the try, so an exception here reaches the caller without a message box.
            ArrayList keys = new ArrayList(tables.Keys);
            keys.Sort();
            using (SqlConnection cn = new SqlConnection(Conn(connString)))
            {
                SqlTransaction tran = null;
                try
                {
                    cn.Open();
                    tran = cn.BeginTransaction();
                    // Carries the last generated number to later entries. It stays null until an
                    // IsCreateNo entry runs, so an IsSetNoValue entry before that leaves its rows
                    // unchanged.
                    object number = null;
                    foreach (object key in keys)
                    {
                        UpdateTBSelsql u = (UpdateTBSelsql)tables[key];
                        // Null entries and entries without a table are skipped without an error.
                        if (u == null || u.TB_Select == null) continue;
                        if (u.IsCreateNo)
                        {
                            // ExecuteScalar yields null when the query returns no row, and
                            // SetNewRows then stores DBNull.
                            number = new SqlCommand(u.strCreateNoSql, cn, tran).ExecuteScalar();
                            SetNewRows(u.TB_Select, u.strCreateNoColFieldNm, number);
                        }
                        else if (u.IsSetNoValue && number != null)
                            SetNewRows(u.TB_Select, u.strCreateNoColFieldNm, number);
                        WriteTable(u, cn, tran);
                    }
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    if (tran != null) try { tran.Rollback(); } catch (Exception) { }
                    // The failure is shown here, and the caller only gets false. AcceptChanges is
                    // not called, so the rows keep their Added, Modified and Deleted states.
                    MessageBox.Show("保存失败：" + ex.Message, "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // AcceptChanges runs only after the commit, so deleted rows vanish and the other
            // changed rows become Unchanged only once the database holds them.
            foreach (object key in keys)
            {
                UpdateTBSelsql u = (UpdateTBSelsql)tables[key];
                if (u != null && u.TB_Select != null) u.TB_Select.AcceptChanges();
            }
            return true;
        }

        /// <summary>
        /// ReadOnly is lifted for the write and then restored, so a read-only number column can
        /// still be stamped. Only Added rows are changed.
        /// </summary>
        private static void SetNewRows(DataTable dt, string column, object value)
        {
            DataColumn col = dt.Columns[column];
            bool ro = col.ReadOnly;
            col.ReadOnly = false;
            foreach (DataRow row in dt.Rows)
                if (row.RowState == DataRowState.Added) row[col] = value ?? DBNull.Value;
            col.ReadOnly = ro;
        }

        private static void WriteTable(UpdateTBSelsql u, SqlConnection cn, SqlTransaction tran)
        {
            DataTable dt = u.TB_Select;
            string sel = u.strSelectTablesql;
            // The table name is the first word after FROM, where dots and brackets are allowed;
            // for example, "SELECT a FROM dbo.[Items] WHERE x=1" gives dbo.[Items].
            Match from = Regex.Match(sel, @"\bFROM\s+([\w\.\[\]]+)", RegexOptions.IgnoreCase);
            string table = from.Groups[1].Value;

            // Written columns: plain column names of the select list that the DataTable holds.
            List<DataColumn> cols = new List<DataColumn>();
            // For example, "SELECT a, [b], t.c, ISNULL(d,0) AS d FROM t" yields a, b and c. The
            // ISNULL item is skipped because it is not a plain name.
            string list = Regex.Match(sel, @"^\s*SELECT\s+(.*?)\s+FROM\s", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups[1].Value;
            foreach (string item in SplitTopLevel(list))
            {
                Match m = Regex.Match(item, @"^\s*(?:\w+\.)?\[?(\w+)\]?\s*$");
                if (m.Success && dt.Columns.Contains(m.Groups[1].Value)) cols.Add(dt.Columns[m.Groups[1].Value]);
            }

            // Identity columns: flagged by the server for the select, or auto-increment in the DataTable.
            List<DataColumn> identity = new List<DataColumn>();
            // Runs the select inside the transaction only to read its schema; no rows are read.
            using (SqlDataReader r = new SqlCommand(sel, cn, tran).ExecuteReader())
            {
                DataTable schema = r.GetSchemaTable();
                if (schema != null)
                    foreach (DataRow s in schema.Rows)
                        if (IsTrue(s, "IsIdentity") || IsTrue(s, "IsAutoIncrement"))
                        {
                            string name = s["ColumnName"].ToString();
                            if (dt.Columns.Contains(name)) identity.Add(dt.Columns[name]);
                        }
            }
            foreach (DataColumn c in cols)
                if (c.AutoIncrement && !identity.Contains(c)) identity.Add(c);

            // Rows are found by the primary key, else by the identity column, else by all written columns.
            List<DataColumn> keyCols = new List<DataColumn>(dt.PrimaryKey);
            // Only the first identity column that is also a written column can serve as the key.
            if (keyCols.Count == 0)
                foreach (DataColumn c in identity) if (cols.Contains(c)) { keyCols.Add(c); break; }
            // For example, with columns Id (identity, written) and Name, the key is Id. Without an
            // identity column, Name and every other written non-binary column together form the
            // key.
            if (keyCols.Count == 0)
                foreach (DataColumn c in cols) if (c.DataType != typeof(byte[])) keyCols.Add(c);

            DataRow[] rows = new DataRow[dt.Rows.Count];
            dt.Rows.CopyTo(rows, 0);
            // Deletes run first, then updates, then inserts, so a key value freed by a deleted row
            // can be used again by an update or insert in the same save.
            foreach (DataRowState state in new DataRowState[] { DataRowState.Deleted, DataRowState.Modified, DataRowState.Added })
                foreach (DataRow row in rows)
                {
                    if (row.RowState != state) continue;
                    SqlCommand cmd = new SqlCommand("", cn, tran);
                    StringBuilder sql = new StringBuilder();
                    if (state == DataRowState.Added)
                    {
                        StringBuilder names = new StringBuilder(), values = new StringBuilder();
                        foreach (DataColumn c in cols)
                        {
                            // Identity columns and null values are left out, so the server fills
                            // them. When nothing is left, DEFAULT VALUES is sent.
                            if (identity.Contains(c) || row[c] == DBNull.Value) continue;
                            names.Append(names.Length > 0 ? "," : "").Append("[").Append(c.ColumnName).Append("]");
                            values.Append(values.Length > 0 ? "," : "").Append(Param(cmd, row[c]));
                        }
                        sql.Append("INSERT INTO ").Append(table);
                        sql.Append(names.Length > 0 ? " (" + names + ") VALUES (" + values + ")" : " DEFAULT VALUES");
                        DataColumn id = null;
                        // Only the first identity column receives SCOPE_IDENTITY(), converted to
                        // the column's type; for example, the decimal 15 becomes the Int32 15 for
                        // an int column.
                        foreach (DataColumn c in identity) { id = c; break; }
                        if (id != null)
                        {
                            cmd.CommandText = sql.Append("; SELECT SCOPE_IDENTITY()").ToString();
                            object newId = cmd.ExecuteScalar();
                            if (newId != null && newId != DBNull.Value)
                            {
                                bool ro = id.ReadOnly;
                                id.ReadOnly = false;
                                row[id] = Convert.ChangeType(newId, id.DataType);
                                id.ReadOnly = ro;
                            }
                            // The insert has already run through ExecuteScalar, so the
                            // ExecuteNonQuery below is skipped.
                            continue;
                        }
                    }
                    else if (state == DataRowState.Modified)
                    {
                        StringBuilder sets = new StringBuilder();
                        foreach (DataColumn c in cols)
                        {
                            if (identity.Contains(c)) continue;
                            // Key columns are written only when their value changed, so an edited
                            // key is updated and an unchanged one is used only for matching in
                            // Where.
                            if (keyCols.Contains(c) && Equals(row[c, DataRowVersion.Original], row[c])) continue;
                            sets.Append(sets.Length > 0 ? "," : "").Append("[").Append(c.ColumnName).Append("]=").Append(Param(cmd, row[c]));
                        }
                        // A row whose written columns are all identity columns or unchanged keys
                        // sends no UPDATE.
                        if (sets.Length == 0) continue;
                        sql.Append("UPDATE ").Append(table).Append(" SET ").Append(sets).Append(Where(cmd, row, keyCols));
                    }
                    else
                        sql.Append("DELETE FROM ").Append(table).Append(Where(cmd, row, keyCols));
                    cmd.CommandText = sql.ToString();
                    cmd.ExecuteNonQuery();
                }
        }

        /// <summary>
        /// Matches each row by its Original version, which is also the only version a deleted row
        /// still has. A null original becomes IS NULL, because = NULL matches nothing in SQL.
        /// </summary>
        private static string Where(SqlCommand cmd, DataRow row, List<DataColumn> keyCols)
        {
            StringBuilder w = new StringBuilder();
            foreach (DataColumn c in keyCols)
            {
                object v = row[c, DataRowVersion.Original];
                w.Append(w.Length > 0 ? " AND " : " WHERE ").Append("[").Append(c.ColumnName).Append("]");
                w.Append(v == DBNull.Value ? " IS NULL" : "=" + Param(cmd, v));
            }
            return w.ToString();
        }

        private static string Param(SqlCommand cmd, object value)
        {
            string name = "@p" + cmd.Parameters.Count;
            cmd.Parameters.AddWithValue(name, value ?? DBNull.Value);
            return name;
        }

        /// <summary>
        /// Returns false when the schema lacks the column or holds DBNull in it.
        /// </summary>
        private static bool IsTrue(DataRow schemaRow, string column)
        {
            return schemaRow.Table.Columns.Contains(column) && schemaRow[column] is bool && (bool)schemaRow[column];
        }

        /// <summary>
        /// Splits at commas outside parentheses; for example, "a,f(b,c),d" gives "a", "f(b,c)" and
        /// "d".
        /// </summary>
        private static IEnumerable<string> SplitTopLevel(string list)
        {
            int depth = 0, start = 0;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i] == '(') depth++;
                else if (list[i] == ')') depth--;
                else if (list[i] == ',' && depth == 0)
                {
                    yield return list.Substring(start, i - start);
                    start = i + 1;
                }
            }
            // The last piece is always returned, so an empty list yields one empty item.
            yield return list.Substring(start);
        }

        // Binds a lookup to the rows of sql, ordered by the value column as sort asks.
        public void DevBindCmb(ref LookUpEdit lookUpEdit, string connString, string displayMember, string valueMember, bool addEmptyRow, string emptyValue, string emptyText, string sql, BaseEnum.DataSortType sortType)
        {
            // The LookUpEdit overload binds through its Properties, so both overloads share
            // BindLookUp.
            BindLookUp(lookUpEdit.Properties, connString, displayMember, valueMember, addEmptyRow, emptyValue, emptyText, sql, sortType);
        }

        public void DevBindCmb(ref RepositoryItemLookUpEdit lookUpEdit, string connString, string displayMember, string valueMember, bool addEmptyRow, string emptyValue, string emptyText, string sql, BaseEnum.DataSortType sortType)
        {
            BindLookUp(lookUpEdit, connString, displayMember, valueMember, addEmptyRow, emptyValue, emptyText, sql, sortType);
        }

        private void BindLookUp(RepositoryItemLookUpEdit item, string connString, string displayMember, string valueMember, bool addEmptyRow, string emptyValue, string emptyText, string sql, BaseEnum.DataSortType sortType)
        {
            DataTable dt = FillDataTable(sql, connString);
            if (sortType != BaseEnum.DataSortType.WithoutSort)
            {
                // For example, valueMember "Code" with Asc sorts by "[Code] ASC", and any other
                // non-zero sort type sorts descending. ToTable copies the rows in that order.
                dt.DefaultView.Sort = "[" + valueMember + "]" + (sortType == BaseEnum.DataSortType.Asc ? " ASC" : " DESC");
                dt = dt.DefaultView.ToTable();
            }
            // The empty row is inserted after sorting, so it stays first. An empty emptyValue is
            // stored as DBNull.
            if (addEmptyRow)
            {
                DataRow row = dt.NewRow();
                row[valueMember] = string.IsNullOrEmpty(emptyValue) ? (object)DBNull.Value : emptyValue;
                row[displayMember] = emptyText;
                dt.Rows.InsertAt(row, 0);
            }
            item.ValueMember = valueMember;
            item.DisplayMember = displayMember;
            item.DataSource = dt;
        }

        // Pushes the value still open in a cell editor into the row, so validation and save see it.
        public void RefreshDevGridViewRow(ref GridView view)
        {
            // PostEditor writes the editor's value into the cell, UpdateCurrentRow ends the row
            // edit so the DataRow holds the value, and Invalidate repaints the grid.
            view.PostEditor();
            view.UpdateCurrentRow();
            if (view.GridControl != null) view.GridControl.Invalidate();
        }
    }

    public class CommonUnit
    {
        // True if any row of table matches the where clause; uses the shared connection string.
        public bool Exist(string tableName, string whereClause)
        {
            // Conn(null) returns the shared string, so this needs an earlier call to have set it.
            using (SqlConnection cn = new SqlConnection(FormDalTool.Conn(null)))
            {
                cn.Open();
                // whereClause is inserted as SQL text after WHERE, so it must be a complete
                // condition such as Code = 'A1'; an empty one makes the statement fail.
                return Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM " + tableName + " WHERE " + whereClause, cn).ExecuteScalar()) > 0;
            }
        }
    }
}
