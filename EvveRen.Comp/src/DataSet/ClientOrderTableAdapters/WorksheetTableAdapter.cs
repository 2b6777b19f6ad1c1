/*
 * Lazily builds a SqlDataAdapter for the Worksheet table, generating its INSERT and UPDATE
 * commands from one column specification. Reading Adapter runs InitAdapter on first use.
 * InitAdapter parses each spec entry into a SQL type, a column mapping and value parameters.
 * Except for text columns, it also adds optimistic-concurrency parameters that compare against the
 * row's original values. Connection is created from the module connection string on first read,
 * and assigning it later rebinds both commands if the adapter already exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace EvveRen.Comp.DataSet.ClientOrderTableAdapters
{
    /// <summary>
    /// 加工单表适配器：连接及插入、更新命令（Insert/Update 方法见两个 Designer 文件），对应 ClientOrder 数据集的 Worksheet 表。
    /// </summary>
    public partial class WorksheetTableAdapter
    {
        // 参数顺序即列顺序；i=int, d=decimal, t=datetime, b=bit, x=text（不参与并发比较），缺省 varchar；! 表示不允许为空
        private const string ColumnSpec = "WsNo!,OrderNo!,PrCaId:i,Status:i,IsReport:b,ProductNo!,CrystalId,ProductName!,ClientProdName,Duedate:t!,"
            + "Theta:d,ThetaPlus,ThetaMinus,Phi:d,PhiPlus,PhiMinus,Width:d,WidthPlus,WidthMinus,Height:d,HeightPlus,HeightMinus,Length:d,LengthPlus,LengthMinus,"
            + "OtherAngle,OtherSize,Spec,DrawingNo,RefDrawingNo,WedgeAngle,SAndD,PAndN,Parallel,Flatness,Side1,Side2,Side3,Side4,Side5,Side6,"
            + "Curvature,Stuff,Wavelength,Outsource,Qty:d!,ClientCode,Memo:x,Groovy,IsCoating:b,CoolCraftCard,CoatingCraftCard,Bracket,ProjectStaff,ProcDemand:x,BakCraftCard";

        private SqlDataAdapter _adapter;
        private SqlConnection _connection;

        /// <summary>
        /// Building on first access lets a caller set Connection beforehand, since InitAdapter
        /// reads it through the getter.
        /// </summary>
        protected internal SqlDataAdapter Adapter
        {
            get
            {
                if (_adapter == null)
                    InitAdapter();
                return _adapter;
            }
        }

        internal SqlConnection Connection
        {
            get
            {
                if (_connection == null)
                    _connection = new SqlConnection(EvveRen.ManuManage.PMModules.DbConnectionString);
                return _connection;
            }
            // Only existing commands are rebound; before the adapter is built, the new value is
            // simply stored for InitAdapter to pick up.
            set
            {
                _connection = value;
                if (_adapter != null)
                {
                    _adapter.InsertCommand.Connection = value;
                    _adapter.UpdateCommand.Connection = value;
                }
            }
        }

        private void InitAdapter()
        {
            _adapter = new SqlDataAdapter();
            // Maps the adapter's default source table name "Table" to Worksheet, so DataSet
            // updates target the Worksheet table.
            DataTableMapping mapping = new DataTableMapping("Table", "Worksheet");
            SqlCommand insert = new SqlCommand();
            SqlCommand update = new SqlCommand();
            List<string> names = new List<string>();
            List<string> sets = new List<string>();
            List<string> wheres = new List<string>();
            List<SqlParameter> originals = new List<SqlParameter>();
            foreach (string item in ColumnSpec.Split(','))
            {
                bool notNull = item.EndsWith("!");
                // The '!' suffix is stripped before splitting on ':', so "Duedate:t!" gives name
                // Duedate, type code t, notNull true.
                string[] part = item.TrimEnd('!').Split(':');
                string name = part[0];
                // Entries with no type code, or a code the switch does not list, stay VarChar.
                SqlDbType type = SqlDbType.VarChar;
                if (part.Length > 1)
                {
                    switch (part[1])
                    {
                        case "i": type = SqlDbType.Int; break;
                        case "d": type = SqlDbType.Decimal; break;
                        case "t": type = SqlDbType.DateTime; break;
                        case "b": type = SqlDbType.Bit; break;
                        case "x": type = SqlDbType.Text; break;
                    }
                }
                mapping.ColumnMappings.Add(name, name);
                names.Add(name);
                sets.Add("[" + name + "] = @" + name);
                // Insert and update each get their own current-value parameter, filled from the
                // row through the source column name; size 0 lets SqlClient infer the size.
                insert.Parameters.Add(new SqlParameter("@" + name, type, 0, name));
                update.Parameters.Add(new SqlParameter("@" + name, type, 0, name));
                // Text columns are written in SET but left out of the WHERE clause, because SQL
                // Server cannot compare text values with =.
                if (type == SqlDbType.Text)
                    continue;
                SqlParameter original = new SqlParameter("@Original_" + name, type, 0, name);
                original.SourceVersion = DataRowVersion.Original;
                if (notNull)
                {
                    wheres.Add("([" + name + "] = @Original_" + name + ")");
                }
                else
                {
                    // The IsNull parameter carries 1 when the original value was null, so the
                    // WHERE matches either a still-null column or an equal value; a plain = never
                    // matches NULL.
                    SqlParameter isNull = new SqlParameter("@IsNull_" + name, SqlDbType.Int, 0, name);
                    isNull.SourceVersion = DataRowVersion.Original;
                    isNull.SourceColumnNullMapping = true;
                    originals.Add(isNull);
                    wheres.Add("((@IsNull_" + name + " = 1 AND [" + name + "] IS NULL) OR ([" + name + "] = @Original_" + name + "))");
                }
                originals.Add(original);
            }
            // Original-value parameters follow all current-value ones; parameters bind by name, so
            // the order has no effect on matching.
            update.Parameters.AddRange(originals.ToArray());
            // For entries "WsNo!,PrCaId:i" this yields INSERT INTO [dbo].[Worksheet] ([WsNo],
            // [PrCaId]) VALUES (@WsNo, @PrCaId).
            insert.CommandText = "INSERT INTO [dbo].[Worksheet] ([" + string.Join("], [", names.ToArray()) + "]) VALUES (@" + string.Join(", @", names.ToArray()) + ")";
            // The same entries give SET [WsNo] = @WsNo, [PrCaId] = @PrCaId WHERE (([WsNo] =
            // @Original_WsNo) AND ((@IsNull_PrCaId = 1 AND [PrCaId] IS NULL) OR ([PrCaId] =
            // @Original_PrCaId))). A row changed in the database since it was read therefore
            // matches zero rows.
            update.CommandText = "UPDATE [dbo].[Worksheet] SET " + string.Join(", ", sets.ToArray()) + " WHERE (" + string.Join(" AND ", wheres.ToArray()) + ")";
            insert.Connection = Connection;
            update.Connection = Connection;
            _adapter.TableMappings.Add(mapping);
            _adapter.InsertCommand = insert;
            _adapter.UpdateCommand = update;
        }
    }
}
