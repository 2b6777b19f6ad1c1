using System;
using System.Data;

namespace EvveRen.Inve.DataSet
{
    /// <summary>
    /// 成品出入库数据集：主档 ProductIO_m，入库明细 ProductIn_d，出库明细 ProductOut_d
    /// </summary>
    public class ds_ProductIO : System.Data.DataSet
    {
        public ds_ProductIO()
        {
            DataSetName = "ds_ProductIO";
            AddTable("ProductIO_m", "PioNo", typeof(string), "WiCId", typeof(int), "WhId", typeof(int), "IoDate", typeof(DateTime),
                "EmpId", typeof(string), "Memo", typeof(string));
            AddTable("ProductIn_d", "PIId", typeof(int), "CryID", typeof(int), "PioNo", typeof(string), "Location", typeof(string),
                "Qty", typeof(decimal), "QcNo", typeof(string), "PpNo", typeof(string), "PlateNo", typeof(string), "CryNo", typeof(string),
                "Level", typeof(int), "QQty", typeof(decimal), "RemQty", typeof(decimal), "IsAudit", typeof(bool), "Auditor", typeof(string),
                "AuditDate", typeof(DateTime));
            // 新选入的明细尚未审核
            Tables["ProductIn_d"].Columns["IsAudit"].DefaultValue = false;
            AddTable("ProductOut_d", "PoId", typeof(int), "PioNo", typeof(string), "PsId", typeof(int), "RQty", typeof(decimal),
                "Qty", typeof(decimal), "CryNo", typeof(string), "Level", typeof(int));
        }

        private void AddTable(string name, params object[] columns)
        {
            DataTable table = Tables.Add(name);
            for (int i = 0; i < columns.Length; i += 2)
            {
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
        }
    }
}
