/*
 * Builds an untyped DataSet with two tables, MatCategory and MatFormats, both carrying a MaCaId
 * column. Each MatFormats row holds a ColName, ColText and ColType plus AllowShow and AllowSum
 * flags. No relation, key or constraint is added, so callers keep the MaCaId values consistent.
 */
using System;
using System.Data;

namespace EvveRen.Base.DataSet
{
    /// <summary>
    /// 胚料分类数据集：分类 MatCategory 及其格式列 MatFormats
    /// </summary>
    public class dsWarehouseAll : System.Data.DataSet
    {
        public dsWarehouseAll()
        {
            DataSetName = "dsWarehouseAll";
            Tables.Add("MatCategory").Columns.AddRange(new DataColumn[] {
                new DataColumn("MaCaId", typeof(int)), new DataColumn("WhId", typeof(int)),
                new DataColumn("MaCaCode", typeof(string)), new DataColumn("MaCaName", typeof(string)) });
            Tables.Add("MatFormats").Columns.AddRange(new DataColumn[] {
                new DataColumn("MaCaId", typeof(int)), new DataColumn("ColName", typeof(string)), new DataColumn("ColText", typeof(string)),
                new DataColumn("ColType", typeof(string)), new DataColumn("AllowShow", typeof(bool)), new DataColumn("AllowSum", typeof(bool)) });
        }
    }
}
