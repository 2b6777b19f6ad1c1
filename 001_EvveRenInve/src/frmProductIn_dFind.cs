using System.Data;
using System.Windows.Forms;

namespace EvveRen.Inve
{
    /// <summary>
    /// 选取出入库明细：入库用 frmProductIn_d 选未入库品检明细，出库用 frmProductOut_d 选库存，返回新增的明细
    /// </summary>
    public class frmProductIn_dFind
    {
        private bool _IsOI = true;
        /// <summary>
        /// true 为入库，false 为出库
        /// </summary>
        public bool IsOI
        {
            get { return _IsOI; }
            set { _IsOI = value; }
        }

        private object _WhId = string.Empty;
        /// <summary>
        /// 出库仓库ID
        /// </summary>
        public object WhId
        {
            get { return _WhId; }
            set { _WhId = value; }
        }

        private DataTable _ReturnDateTable = null;
        /// <summary>
        /// 选中的明细：入库 QcNo, CryID, PlateNo, PpNo, CryNo, Level, Qty(品检数量), RemQty(入库数量)；出库 PioNo, PsId, CryNo, Level, Qty
        /// </summary>
        public DataTable ReturnDateTable
        {
            get { return _ReturnDateTable; }
        }

        public DialogResult ShowDialog()
        {
            _ReturnDateTable = new DataTable();
            string[] cols = IsOI ? new string[] { "QcNo", "CryID", "PlateNo", "PpNo", "CryNo", "Level", "QQty", "Qty", "Location" }
                                 : new string[] { "PioNo", "PsId", "CryNo", "Level", "Qty" };
            foreach (string col in cols)
            {
                _ReturnDateTable.Columns.Add(col, typeof(object));
            }
            Form frm;
            if (IsOI)
            {
                frmProductIn_d frmIn = new frmProductIn_d();
                frmIn.Dt = _ReturnDateTable;
                frm = frmIn;
            }
            else
            {
                frmProductOut_d frmOut = new frmProductOut_d();
                frmOut.Dt = _ReturnDateTable;
                frmOut.WhId = WhId;
                frm = frmOut;
            }
            frm.ShowDialog();
            frm.Dispose();
            if (IsOI)
            {
                _ReturnDateTable.Columns["Qty"].ColumnName = "RemQty";
                _ReturnDateTable.Columns["QQty"].ColumnName = "Qty";
            }
            return _ReturnDateTable.Rows.Count > 0 ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
