/*
 * Edits one outbound product detail line in a dialog. On load it copies Dr into the controls, or
 * starts a detached row from Dt when Dr is null. The picker fills the controls from stock rows in
 * warehouse WhId. OK runs CheCkInput, writes the controls back into Dr, appends Dr to Dt only in
 * add mode, and closes. The caller must set Dt (when passing no Dr) and WhId before showing the
 * form, and reads the result through the same DataRow and DataTable references.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BaseLibary;
using DevExpress.XtraGrid.Views.Base;
using EvveRen.ManuManage;

namespace EvveRen.Inve
{
    /// <summary>
    /// 产品出库明细编辑窗体
    /// </summary>
    public partial class frmProductOut_d : BaseLibary.BaseForm.SearchBaseForm
    {
        public frmProductOut_d()
        {
            InitializeComponent();
        }

        #region 属性
        /// <summary>
        /// Source of the new row and target of the append; must be non-null when Dr is null, or
        /// NewRow throws a NullReferenceException.
        /// </summary>
        private DataTable _dt = null;
        public DataTable Dt
        {
            get { return _dt; }
            set { _dt = value; }
        }

        /// <summary>
        /// A passed-in row is edited in place, so OK changes reach the caller's table without
        /// another add.
        /// </summary>
        private DataRow _dr = null;
        /// <summary>
        /// 传入传出选中行对象
        /// </summary>
        public DataRow Dr
        {
            get { return _dr; }
            set { _dr = value; }
        }

        /// <summary>
        /// When true, the number and quantity fields are locked, the picker does nothing and
        /// CheCkInput skips every check, but OK still writes the controls back.
        /// </summary>
        private bool _IsR = false;
        /// <summary>
        /// 是否查看数据
        /// </summary>
        public bool IsR
        {
            get { return _IsR; }
            set { _IsR = value; }
        }
        /// <summary>
        /// Set on load from whether Dr was passed in; OK uses it to decide whether to append Dr to
        /// Dt.
        /// </summary>
        private bool IsAdd = false;
        /// <summary>
        /// Warehouse filter for the picker; null or blank disables picking.
        /// </summary>
        private object _WhId = string.Empty;
        /// <summary>
        ///传入仓库ID；
        /// </summary>
        public object WhId
        {
            get { return _WhId; }
            set { _WhId = value; }
        }
        #endregion

        #region 窗体事件
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWorkTime_d_Load(object sender, EventArgs e)
        {
            FormDalTool.DBConnString = PMModules.DbConnectionString;
            SetReadOnly(IsR);
            // The level list is bound before Dr["Level"] is assigned below.
            BindCmd();
            if (Dr != null)
            {
                IsAdd = false;
                this.btn_PioNo.Text = Dr["PioNo"].ToString();
                this.txt_PsId.Text = Dr["PsId"].ToString();
                this.txt_CryNo.Text = Dr["CryNo"].ToString();
                this.lue_Level.EditValue = Dr["Level"];
                // A DBNull Qty becomes an empty string here, which CheCkInput then rejects.
                this.spin_Qty.EditValue = Dr["Qty"].ToString();
            }
            else
            {
                IsAdd = true;
                // The new row stays detached until OK, so Cancel leaves Dt unchanged.
                Dr = Dt.NewRow();
            }

        }
        /// <summary>
        /// 下拉绑定
        /// </summary>
        private void BindCmd()
        {
            // DICode is converted to int so the values match the int level codes joined in the
            // picker query.
            FormDalTool.DevBindCmb(ref lue_Level, PMModules.DbConnectionString, "DIText", "DICode", false, "", "", "SELECT Convert(int,DICode) DICode,DIText FROM dbo.IDItems WHERE IDCode='1002' ", BaseLibary.BaseDefine.BaseEnum.DataSortType.DataStringDESC);
        }
        /// <summary>
        /// 设置控件只读
        /// </summary>
        /// <param name="IsSet"></param>
        private void SetReadOnly(bool IsSet)
        {
            this.btn_PioNo.Properties.ReadOnly = IsSet;
            this.spin_Qty.Properties.ReadOnly = IsSet;
        }
        #endregion

        #region 功能实现
        /// <summary>
        /// 控件绑定数据
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // A true result means invalid input; the form stays open with error text on the
            // failing fields.
            if (CheCkInput()) return;
            Dr["PioNo"] = this.btn_PioNo.Text.Trim();
            Dr["PsId"] = this.txt_PsId.Text.Trim();
            Dr["CryNo"] = this.txt_CryNo.Text.Trim();
            Dr["Level"] = this.lue_Level.EditValue;
            // An empty quantity is stored as DBNull; this only gets past CheCkInput when IsR is
            // set.
            Dr["Qty"] = this.spin_Qty.Text.Trim().Equals("") ? System.DBNull.Value : this.spin_Qty.EditValue;
            // A line re-picked here carries that stock row's quantity for the voucher's save check.
            if (this.txt_PsId.Tag != null) Dr["RQty"] = this.txt_PsId.Tag;
            // A passed-in Dr is edited in place and is not added again.
            if (IsAdd)
            {
                Dt.Rows.Add(Dr);
            }
            this.Close();
        }
        /// <summary>
        /// 非空验证
        /// </summary>
        /// <returns></returns>
        private bool CheCkInput()
        {
            // Every check runs, so several fields can show errors at once.
            bool IsReturn = false;
            if (!IsR)
            {
                if (this.txt_PsId.Text == string.Empty)
                {
                    this.txt_PsId.ErrorText = "成品明细ID不允许为空！";
                    IsReturn = true;
                }
                if (this.spin_Qty.Text == string.Empty)
                {
                    this.spin_Qty.ErrorText = "出库数量不允许为空！";
                    IsReturn = true;
                }
                else if (Convert.ToDecimal(this.spin_Qty.Text.Trim()) <= 0)
                {
                    this.spin_Qty.ErrorText = "出库数量不允许等于或小于0！";
                    IsReturn = true;
                }
                if (this.txt_PsId.Text.Trim() != string.Empty)
                {
                    decimal _InventoryQty = 0;
                    // Reads the current stock for the chosen stock ID; single quotes are doubled
                    // to stay inside the SQL literal.
                    DataTable _dtStore = FormDalTool.FillDataTable(" SELECT Qty FROM dbo.ProductStore WHERE PsId = '" + this.txt_PsId.Text.Trim().Replace("'", "''") + "'", PMModules.DbConnectionString);
                    // With no matching stock row the stock stays 0, so any positive quantity
                    // fails, e.g. 5 > 0 gives the error with stock 0.
                    if (_dtStore.Rows.Count > 0)
                    {
                        _InventoryQty = Convert.ToDecimal(_dtStore.Rows[0]["Qty"].ToString());
                    }
                    // The comparison is strictly greater: with stock 10, entering 12 fails and 10
                    // passes.
                    if (!IsReturn && Convert.ToDecimal(this.spin_Qty.EditValue.ToString()) > _InventoryQty)
                    {
                        // Checked only when the quantity passed the checks above.
                        this.spin_Qty.ErrorText = "出库数量不允许大于库存数量！ 现库存量：" + _InventoryQty.ToString();
                        IsReturn = true;
                    }

                }
            }

            return IsReturn;
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 选择晶体编号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_QcNo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Picking works only in edit mode with a warehouse set.
            if (!IsR && WhId != null && WhId.ToString().Trim() != "")
            {
                // Lists stock rows of this warehouse with Qty > 0, joined to the inbound view, QC
                // detail and the level text aliased T.
                string Sql = @"SELECT prs.PsId,prs.PiId ,prs.WhId,prs.Location,prs.Qty,pid.PioNo,
                                    pqcd.CryNo,pqcd.Level,pqcd.Level,temp.DIText T  
                                     FROM dbo.ProductStore prs
                                    LEFT JOIN dbo.vw_ProductIn pid ON pid.PiId=prs.PiId 
                                    LEFT JOIN dbo.ProductQc_d pqcd on pid.CryID = pqcd.CryID AND pid.QcNo=pqcd.QcNo
                                    LEFT JOIN (SELECT Convert(int,DICode) DICode,DIText FROM dbo.IDItems WHERE IDCode='1002') temp on pqcd.Level=temp.DICode
                                    WHERE prs.Qty>0 AND prs.WhId='" + WhId.ToString().Replace("'", "''") + "'";
                // The field, header, format and width arrays line up by index, one entry per grid
                // column.
                BaseLibary.BaseForm.BrowseBaseForm BrowseForm = new BaseLibary.BaseForm.BrowseBaseForm(PMModules.DbConnectionString, Sql, new string[] { "PioNo", "PsId", "CryNo", "T", "Qty" }, new string[]{"入库单号","成品库存ID","晶体编号","等级","库存数量"}
,new string[]{"","","","",""},new int[]{120,100,100,60,100} );       
                BrowseForm.Text = "入库信息列表";             
                BrowseForm.statusStripMsg.Visible = false;
                BrowseForm.TLSP_OptManage.Items[2].Visible = false;
                BrowseForm.toolspST_ExecRecordSTMsg.Visible = false;
                BrowseForm.toolspST_HotKeyMsg.Visible = false;
                BrowseForm.GDVW_Browse.OptionsView.ShowGroupPanel = false;
                BrowseForm.GDVW_Browse.OptionsView.ColumnAutoWidth = true;
                BrowseForm.MultiSelectRow = true ;
                if (BrowseForm.ShowDialog() == DialogResult.OK)
                {
                    // MultiSelectRow is on, but only ReturnRow is read here.
                    DataRow SelectRow = BrowseForm.ReturnRow ;
                    if (SelectRow != null)
                    {
                        this.btn_PioNo.Text = SelectRow["PioNo"].ToString();
                        this.txt_PsId.Text = SelectRow["PsId"].ToString();
                        // The stock quantity is kept in Tag and copied to RQty on OK.
                        this.txt_PsId.Tag = SelectRow["Qty"];
                        this.txt_CryNo.Text = SelectRow["CryNo"].ToString();
                        this.lue_Level.EditValue = SelectRow["Level"];
                        // The quantity defaults to the full stock amount, which passes the stock
                        // check exactly.
                        this.spin_Qty.EditValue = SelectRow["Qty"];                        
                    }
                }
            }
        }
        #endregion
    }
}
