/*
 * Builds an untyped DataSet named dsOvertime holding one table, Overtime, whose nine columns are
 * created in the constructor. Rows must use these names and types: ApprDate is a DateTime, PerNum
 * and ManHour are decimals.
 */
using System;
using System.Data;

namespace EvveRen.Base.DataSet
{
    /// <summary>
    /// 加班信息数据集
    /// </summary>
    public class dsOvertime : System.Data.DataSet
    {
        public dsOvertime()
        {
            DataSetName = "dsOvertime";
            // Tables.Add(name) returns the new table, so its columns can be added in the same
            // statement.
            Tables.Add("Overtime").Columns.AddRange(new DataColumn[] {
                new DataColumn("OtId", typeof(int)), new DataColumn("DeptId", typeof(int)), new DataColumn("WcCode", typeof(string)),
                new DataColumn("Proposer", typeof(string)), new DataColumn("ApprDate", typeof(DateTime)), new DataColumn("Reason", typeof(string)),
                new DataColumn("PerNum", typeof(decimal)), new DataColumn("ManHour", typeof(decimal)), new DataColumn("ExecCircs", typeof(string)) });
        }
    }
}
