using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BaseLibary.BaseForm;
using EvveRen.ManuManage;

namespace EvveRen.Inve
{
    /// <summary>
    /// 选取出入库明细：入库列出未入库的品检明细，出库列出仓库的库存，可多选，返回选中的行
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
        /// 选中的明细：入库 QcNo, CryID, PlateNo, PpNo, CryNo, Level, Qty(品检数量), RemQty(未入库数量)；出库 PioNo, PsId, CryNo, Level, Qty(库存数量)
        /// </summary>
        public DataTable ReturnDateTable
        {
            get { return _ReturnDateTable; }
        }

        public DialogResult ShowDialog()
        {
            BrowseBaseForm frm;
            if (IsOI)
            {
                // 未入库数量 = 品检数量 - 已有入库明细数量
                string sql = @"SELECT * FROM (SELECT PD.CryID, PD.QcNo, RTRIM(LTRIM(PM.PlateNo)) PlateNo, RTRIM(P.PpNo) PpNo, CryNo, PD.Level, temp.DIText T, PD.Qty,
                                PD.Qty - (SELECT ISNULL(SUM(PID.Qty), 0) FROM dbo.ProductIn_d PID WHERE PID.QcNo = PD.QcNo AND PID.CryID = PD.CryID) RemQty
                                FROM dbo.ProductQc_d PD
                                LEFT JOIN dbo.ProductQc_m PM ON PD.QcNo = PM.QcNo
                                LEFT JOIN dbo.vw_ValidBreakPlate VB ON VB.PlateNo = PM.PlateNo
                                LEFT JOIN dbo.ManuPlan P ON P.PpNo = VB.PpNo
                                LEFT JOIN (SELECT CONVERT(int, DICode) DICode, DIText FROM dbo.IDItems WHERE IDCode = '1002') temp ON PD.Level = temp.DICode
                                WHERE PM.IsAudit = 1 AND P.Status <> 0 AND PM.IsComp = 1) B WHERE B.RemQty > 0";
                frm = new BrowseBaseForm(PMModules.DbConnectionString, sql,
                    new string[] { "QcNo", "PlateNo", "PpNo", "CryNo", "T", "Qty", "RemQty" },
                    new string[] { "品检单号", "盘号", "计划单号", "晶体编号", "等级", "品检数量", "未入库数量" },
                    new string[] { "", "", "", "", "", "", "" }, new int[] { 120, 120, 120, 75, 57, 90, 90 });
                frm.Text = "未入库品检列表";
            }
            else
            {
                string sql = @"SELECT prs.PsId, pid.PioNo, pqcd.CryNo, pqcd.Level, temp.DIText T, prs.Qty FROM dbo.ProductStore prs
                                LEFT JOIN dbo.vw_ProductIn pid ON pid.PiId = prs.PiId
                                LEFT JOIN dbo.ProductQc_d pqcd ON pid.CryID = pqcd.CryID AND pid.QcNo = pqcd.QcNo
                                LEFT JOIN (SELECT CONVERT(int, DICode) DICode, DIText FROM dbo.IDItems WHERE IDCode = '1002') temp ON pqcd.Level = temp.DICode
                                WHERE prs.Qty > 0 AND prs.WhId = @WhId";
                frm = new BrowseBaseForm(PMModules.DbConnectionString, sql,
                    new string[] { "PioNo", "PsId", "CryNo", "T", "Qty" },
                    new string[] { "入库单号", "成品库存ID", "晶体编号", "等级", "库存数量" },
                    new string[] { "", "", "", "", "" }, new int[] { 120, 100, 100, 60, 100 },
                    new SqlParameter("@WhId", WhId ?? System.DBNull.Value));
                frm.Text = "库存列表";
            }
            frm.GDVW_Browse.OptionsView.ShowGroupPanel = false;
            frm.MultiSelectRow = true;
            DialogResult result = frm.ShowDialog();
            if (result == DialogResult.OK)
            {
                _ReturnDateTable = ((DataTable)frm.GDVW_Browse.GridControl.DataSource).Clone();
                foreach (int handle in frm.GDVW_Browse.GetSelectedRows())
                {
                    _ReturnDateTable.ImportRow(frm.GDVW_Browse.GetDataRow(handle));
                }
            }
            frm.Dispose();
            return result;
        }
    }
}
