using System;
using System.Data;
using System.Data.SqlClient;

namespace EvveRen.ManuManage
{
    /// <summary>
    /// 数据库访问
    /// </summary>
    public static class SqlHelper
    {
        public static DataTable ExecuteDataTable(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            DataTable table = new DataTable();
            ExecuteFillDataTable(connectionString, ref table, commandType, commandText, commandParameters);
            return table;
        }

        /// <summary>
        /// 清空后填充传入的表（第一个结果集）
        /// </summary>
        public static void ExecuteFillDataTable(string connectionString, ref DataTable table, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(commandText, conn))
            {
                cmd.CommandType = commandType;
                if (commandParameters != null)
                    foreach (SqlParameter p in commandParameters)
                        if (p != null) cmd.Parameters.Add(p);
                table.Clear();
                new SqlDataAdapter(cmd).Fill(table);
                cmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// 在一个事务中执行；出错回滚并抛出 SqlException
        /// </summary>
        public static int ExecuteSqlTran(string connectionString, string sql)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                try
                {
                    int rows = new SqlCommand(sql, conn, tran).ExecuteNonQuery();
                    tran.Commit();
                    return rows;
                }
                catch (SqlException)
                {
                    try { tran.Rollback(); } catch (InvalidOperationException) { }
                    throw;
                }
            }
        }
    }
}
