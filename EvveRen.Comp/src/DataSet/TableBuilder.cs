/*
 * Adds a DataTable to a DataSet from a comma-separated "name:type" list and returns it; each
 * DataSet class shown here builds its tables through this method.
 */
using System;
using System.Data;

namespace EvveRen.Comp.DataSet
{
    /// <summary>
    /// 按 "列名:类型" 清单为数据集建表；类型 i=int, d=decimal, t=DateTime, b=bool，缺省为 string。
    /// </summary>
    internal static class TableBuilder
    {
        internal static DataTable Add(System.Data.DataSet ds, string tableName, string columns)
        {
            // Adding a table name the DataSet already holds throws, as does a repeated column name
            // in the list.
            DataTable dt = ds.Tables.Add(tableName);
            foreach (string column in columns.Split(','))
            {
                // Entries are trimmed, so " Qty:d" gives a decimal Qty; a missing code or one the
                // switch does not list, such as "x" or "d!", leaves the column a string.
                string[] part = column.Trim().Split(':');
                Type type = typeof(string);
                if (part.Length > 1)
                {
                    switch (part[1])
                    {
                        case "i": type = typeof(int); break;
                        case "d": type = typeof(decimal); break;
                        case "t": type = typeof(DateTime); break;
                        case "b": type = typeof(bool); break;
                    }
                }
                dt.Columns.Add(part[0], type);
            }
            return dt;
        }
    }
}
