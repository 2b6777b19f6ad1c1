using System;
using System.Windows.Forms;
using BaseLibary.BaseForm;
using EvveRen.ManuManage;

namespace EvveRen.Inve
{
    /// <summary>
    /// 出入库单查找：按查询窗口的条件列出单据，返回选中的单号
    /// </summary>
    public class FrmProductIOFind : FrmProductIOSearch
    {
        private string _No = string.Empty;

        /// <summary>
        /// 选中的出入库单号，为空表示按下取消按钮
        /// </summary>
        public string No
        {
            get { return _No; }
        }

        public FrmProductIOFind()
        {
            this.btn_Ok.Click += new EventHandler(btn_Ok_Pick);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (this.Visible)
            {
                _No = string.Empty;
                this.IsClose = false;
            }
            base.OnVisibleChanged(e);
        }

        //条件确定后列出符合的单据供选择
        private void btn_Ok_Pick(object sender, EventArgs e)
        {
            if (!this.IsClose)
                return;
            string sql = @"SELECT ProductIO_m.PioNo, WhIOClass.WiCName, Warehouse.WhName, ProductIO_m.IoDate, ProductIO_m.Memo FROM dbo.ProductIO_m
                LEFT JOIN dbo.WhIOClass ON WhIOClass.WiCId = ProductIO_m.WiCId
                LEFT JOIN dbo.Warehouse ON Warehouse.WhId = ProductIO_m.WhId
                WHERE WhIOClass.Direction = " + (this.IsOI ? "1" : "0") + this.SQL + " ORDER BY ProductIO_m.PioNo";
            BrowseBaseForm frmBrowse = new BrowseBaseForm(PMModules.DbConnectionString, sql,
                new string[] { "PioNo", "WiCName", "WhName", "IoDate", "Memo" },
                new string[] { "单号", "类别", "仓库", "日期", "备注" },
                new string[] { "", "", "", "yyyy-MM-dd", "" },
                new int[] { 140, 100, 100, 90, 160 });
            frmBrowse.Text = this.Text;
            frmBrowse.ShowDialog();
            if (frmBrowse.ReturnRow != null)
            {
                _No = frmBrowse.ReturnRow["PioNo"].ToString().Trim();
            }
        }
    }
}
