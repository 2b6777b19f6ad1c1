/*
 * Builds an untyped DataSet holding one table, CapacitySheet, with seven columns. The id columns
 * are int, WcCode is a string, and ManHour and Cycle are decimals. No primary key or constraint is
 * set.
 */
using System;
using System.Data;

namespace EvveRen.Base.DataSet
{
    /// <summary>
    /// 单项产能数据集
    /// </summary>
    public class dsWorkCentre : System.Data.DataSet
    {
        public dsWorkCentre()
        {
            DataSetName = "dsWorkCentre";
            Tables.Add("CapacitySheet").Columns.AddRange(new DataColumn[] {
                new DataColumn("CsId", typeof(int)), new DataColumn("WcCode", typeof(string)), new DataColumn("TeId", typeof(int)),
                new DataColumn("CaCaId", typeof(int)), new DataColumn("ManHour", typeof(decimal)), new DataColumn("Cycle", typeof(decimal)),
                new DataColumn("CsRowId", typeof(int)) });
        }
    }
}
