/*
 * Edits one detail line of a product receipt. On load it locks the editable fields when IsR is
 * set, fills the grade lookup, and then either copies an existing row's fields into the editors or
 * creates a detached row from Dt. The button on the inspection number opens a browse list of
 * inspection lines; picking one fills the read-only fields and proposes the unreceived quantity.
 * On OK, CheCkInput runs first, then the editor values are written into Dr, and a new row is added
 * to Dt only at that point, so cancelling leaves Dt unchanged.
 */
using System;
using System.Windows.Forms;
using EvveRen.ManuManage;
using BaseLibary.BaseDefine;
using BaseLibary.BaseForm;

namespace EvveRen.Inve
{
    public partial class frmProductIn_d : SearchBaseForm
    {

        /// <summary>
        /// Table that new rows are created from and added to. It must be set before the form loads
        /// whenever Dr is null, because load calls Dt.NewRow().
        /// </summary>
        private System.Data.DataTable _dt=null;
        public System.Data.DataTable Dt
        {
            get { return _dt; }
            set { _dt = value; }
        }

        private System.Data.DataRow _dr = null;
        /// <summary>
        /// 设置或获取值,新增时为Null
        /// </summary>
        public System.Data.DataRow Dr
        {
            get { return _dr; }
            set { _dr = value; }
        }

        /// <summary>
        /// When true, the load step makes the inspection number, quantity and location read-only,
        /// and the pick button does nothing.
        /// </summary>
        private bool _IsR = false;
        /// <summary>
        /// 设置是否能修改或者新增
        /// </summary>
        public bool IsR
        {
            get { return _IsR; }
            set { _IsR = value; }
        }

        /// <summary>
        /// Set on load and read on OK to decide whether Dr still has to be appended to Dt.
        /// </summary>
        bool IsAdd = false;

        public frmProductIn_d()
        {
            InitializeComponent();
        }
        #region 窗体事件
        private void frmWorkTime_d_Load(object sender, EventArgs e)
        {
            FormDalTool.DBConnString = ManuManage.PMModules.DbConnectionString;
            SetReadOnly(IsR);
            // The lookup is bound before Level is assigned below, so the assigned value can match
            // an item in the list.
            BindCmd();
            if (Dr != null)
            {
                IsAdd = false;
                this.btn_QcNo.Text = Dr["QcNo"].ToString();
                this.txt_CryID.Text = Dr["CryID"].ToString();
                this.txt_PlateNo.Text = Dr["PlateNo"].ToString();
                this.txt_PpNo.Text = Dr["PpNo"].ToString();
                this.txt_CryNo.Text = Dr["CryNo"].ToString();
                // The raw value is assigned rather than its text, because BindCmd converts the
                // lookup's key column to int.
                this.lue_Level.EditValue = Dr["Level"];
                this.txt_QryQc.Text = Dr["QQty"].ToString();
                this.spin_Qry.EditValue = Dr["Qty"].ToString();
                this.txt_Location.Text = Dr["Location"].ToString();
            }
            else
            {
                IsAdd = true;
                // This row stays detached from Dt until btn_Ok_Click adds it.
                Dr =Dt.NewRow();
            }
        }

        #endregion
        #region 逻辑处理

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindCmd()
        {
            // Lists the grades in group '1002' of IDItems, showing DIText and keeping DICode,
            // converted to int, as the value, in ascending order.
            FormDalTool.DevBindCmb(ref lue_Level, ManuManage.PMModules.DbConnectionString, "DIText", "DICode", false, "", "", @"SELECT Convert(int,DICode) DICode,DIText FROM dbo.IDItems WHERE IDCode='1002' ", BaseEnum.DataSortType.Asc);
        }
        /// <summary>
        /// 设置控件禁用
        /// </summary>
        /// <param name="IsSet"></param>
        private void SetReadOnly(bool IsSet)
        {
            this.btn_QcNo.Properties.ReadOnly = IsSet;
            this.spin_Qry.Properties.ReadOnly = IsSet;
            this.txt_Location.Properties.ReadOnly = IsSet;
        }
        #endregion

        #region 事件处理
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // CheCkInput returns true on an error, so any failed check keeps the dialog open with
            // the editor's ErrorText shown.
            if (CheCkInput())
                return;
            Dr["QcNo"] = this.btn_QcNo.Text.Trim();
            Dr["CryID"] = this.txt_CryID.Text.Trim();
            Dr["PlateNo"] = this.txt_PlateNo.Text.Trim();
            Dr["PpNo"] = this.txt_PpNo.Text.Trim();
            Dr["CryNo"] = this.txt_CryNo.Text.Trim();
            Dr["Level"] = this.lue_Level.EditValue;
            Dr["QQty"] = this.txt_QryQc.Text.Trim();
            // A line re-picked here carries that pick's unreceived quantity for the voucher's save check.
            if (this.txt_QryQc.Tag != null) Dr["RemQty"] = this.txt_QryQc.Tag;
            // An empty spin box is stored as DBNull rather than as an empty string.
            Dr["Qty"] = this.spin_Qry.Text.Trim().Equals("") ? DBNull.Value : this.spin_Qry.EditValue;
            Dr["Location"] = this.txt_Location.Text.Trim();
            if (IsAdd)
            {
                // An edited row already belongs to its table, so only a new row is added; its
                // changes have already been written in place above.
                Dt.Rows.Add(Dr);
            }
            this.Close();
        }

        /// <summary>
        /// Returns true when input is invalid. The first checks all run, so several editors can
        /// show errors at once. Example: with Tag 30, entering 35 fails because 35 &gt; 30; with no
        /// Tag and an inspected quantity of 50, 35 passes.
        /// </summary>
        private bool CheCkInput()
        {
            bool re = false;
            #region  品检单号
            if (this.btn_QcNo.Text.Trim() == string.Empty)
            {
                btn_QcNo.ErrorText = "品检单号不允许为空！";
                re = true;
            }
            #endregion
            #region 品检明细ID
            if (this.txt_CryID.Text == string.Empty)
            {
                txt_CryID.ErrorText = "品检明细ID不允许为空！";
                re = true;
            }
            #endregion
            #region 入库数量
            //不允许为空
            if (spin_Qry.Text ==string.Empty)
            {
                spin_Qry.ErrorText = "入库数量不允许为空！";
                re = true;
            }
            else
            {
                //不允许小于等于0
                if (Convert.ToDecimal(this.spin_Qry.Text.Trim()) <= 0)
                {
                    spin_Qry.ErrorText = "入库数量不允许等于或小于0！";
                    re = true;
                }
            }
            // Runs only when the quantity passed the checks above; it is compared with what is
            // still unreceived of the picked line (Tag), or with the inspected quantity.
            if (!re && Convert.ToDecimal(this.spin_Qry.EditValue.ToString()) > Convert.ToDecimal(this.txt_QryQc.Tag ?? this.txt_QryQc.Text.ToString().Trim()))
            {
                spin_Qry.ErrorText = "入库数量不允许大于品检数量！";
                re = true;
            }
            #endregion

            return re;
        }

        #endregion
        #region 事件响应
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Nothing is written to Dr, and a new row was never added to Dt.
            this.Close();
        }


        private void btn_QcNo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (!IsR)
            {
                // Lists audited (IsAudit=1) and completed (IsComp=1) inspection lines whose plan
                // Status is not 0. CQty is the inspected Qty minus the receipt quantities already
                // recorded for the same QcNo and CryID. Example: Qty 100 with 40 and 25 received
                // gives CQty 35, so the line is listed; once the full 100 is received it is
                // hidden.
                string sql = @"select * from (select PD.CryID, PD.QcNo, rtrim(ltrim(PM.PlateNo)) PlateNo, RTRIM(P.PpNo) PpNo,
                                CryNo, PD.Level,temp.DIText as T, PD.Qty,
                                PD.Qty-(SELECT ISNULL(SUM(PID.Qty),0) FROM ProductIn_d PID WHERE PID.QcNo=PD.QcNo AND PID.CryID=PD.CryID ) AS CQty from dbo.ProductQc_d PD
                                LEFT JOIN dbo.ProductQc_m PM on PD.QcNo = PM.QcNo 
                                LEFT JOIN  dbo.vw_ValidBreakPlate VB ON VB.PlateNo= PM.PlateNo
                                LEFT JOIN dbo.ManuPlan P ON P.PpNo=VB.PpNo
                                LEFT JOIN (SELECT Convert(int,DICode) DICode,DIText FROM dbo.IDItems WHERE IDCode='1002') temp on PD.Level=temp.DICode where PM.IsAudit=1 AND P.Status <> 0 AND PM.IsComp=1 ) B WHERE B.CQty>0 ";

                // The four arrays match position by position: the field, its header, its format
                // and its column width.
                BaseLibary.BaseForm.BrowseBaseForm Fbb = new BrowseBaseForm(PMModules.DbConnectionString,
                    sql,
                    new string[] { "QcNo", "PlateNo", "PpNo", "CryNo", "T", "Qty", "CQty" },
                    new string[] { "品检单号", "盘号", "计划单号", "晶体编号", "等级", "品检数量", "未入库数量" },
                    new string[] { "", "", "", "", "", "", "" },
                    new int[] { 120, 120, 120, 75, 57, 90, 90 }
                    );
                Fbb.Text = "品检信息列表";
                Fbb.statusStripMsg.Visible = false;
                Fbb.TLSP_OptManage.Items[2].Visible = false;
                Fbb.toolspST_ExecRecordSTMsg.Visible = false;
                Fbb.toolspST_HotKeyMsg.Visible = false;
                Fbb.GDVW_Browse.OptionsView.ShowGroupPanel = false;
                Fbb.GDVW_Browse.OptionsView.ColumnAutoWidth = true;
                if (Fbb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    System.Data.DataRow Drv = Fbb.ReturnRow;
                    if (Drv != null)
                    {
                        this.btn_QcNo.Text = Drv["QcNo"].ToString().Trim();
                        this.txt_CryID.Text=Drv["CryID"].ToString().Trim();
                        this.txt_PlateNo.Text = Drv["PlateNo"].ToString().Trim();
                        this.txt_PpNo.Text = Drv["PpNo"].ToString().Trim();
                        this.txt_CryNo.Text = Drv["CryNo"].ToString().Trim();
                        this.lue_Level.EditValue = Drv["Level"];
                        this.txt_QryQc.Text = Drv["Qty"].ToString().Trim();
                        // Tag holds the unreceived quantity. CheCkInput uses it as the upper
                        // bound, and OK copies it to RemQty. The receipt quantity defaults to that
                        // full amount.
                        this.txt_QryQc.Tag = Drv["CQty"];
                        this.spin_Qry.Text = Drv["CQty"].ToString().Trim();
                    }
                }
            }
        }
        #endregion
    }
}
