using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BaseLibary.BaseForm;
using DevExpress.XtraEditors;
using EvveRen.ManuManage;

namespace EvveRen.Comp
{
    /// <summary>
    /// 生产进度明细编辑
    /// </summary>
    public class frmManuGuage_d : SearchBaseForm
    {
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private TextEdit txt_PlateNo;
        private TextEdit txt_PpNo;
        private SpinEdit spin_Qty;
        private MemoEdit memo_Memo;

        private DataTable _dt = null;
        private DataRow _dr = null;
        private bool _IsR = false;
        private bool IsAdd = false;

        private IContainer components = null;
        #region - 属性字段 -
        /// <summary>
        /// 由调用者提供的数据表（ManuGuage_d）.
        /// </summary>
        public DataTable Dt
        {
            get { return this._dt; }
            set { this._dt = value; }
        }
        /// <summary>
        /// 由调用者外加的数据源数据行，为空时新增一行
        /// </summary>
        public DataRow Dr
        {
            get { return this._dr; }
            set { this._dr = value; }
        }
        /// <summary>
        /// 是不是只读
        /// </summary>
        public bool IsR
        {
            get { return this._IsR; }
            set { this._IsR = value; }
        }
        #endregion

        public frmManuGuage_d()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null Dr means a new row is made from Dt, which must already be set.
        /// </summary>
        private void frmManuGuage_d_Load(object sender, EventArgs e)
        {
            SetReadOnly(this.IsR);
            if (Dr != null)
            {
                IsAdd = false;
                this.txt_PlateNo.Text = this.Dr["PlateNo"].ToString().Trim();
                this.txt_PpNo.Text = this.Dr["PpNo"].ToString().Trim();
                this.spin_Qty.EditValue = this.Dr["Qty"];
                this.memo_Memo.Text = this.Dr["Memo"].ToString();
            }
            else
            {
                IsAdd = true;
                this.Dr = this.Dt.NewRow();
            }
        }

        /// <summary>
        /// txt_PpNo is left out because the designer makes it always read-only. It is filled only
        /// by the plate lookup.
        /// </summary>
        private void SetReadOnly(bool IsSet)
        {
            this.txt_PlateNo.Properties.ReadOnly = IsSet;
            this.spin_Qty.Properties.ReadOnly = IsSet;
            this.memo_Memo.Properties.ReadOnly = IsSet;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (this.IsR)
            {
                this.Close();
                return;
            }
            if (this.CheckInput())
                return;
            // The plate number is already trimmed and upper-cased by the Validating handler.
            this.Dr["PlateNo"] = this.txt_PlateNo.Text.Trim();
            this.Dr["PpNo"] = this.txt_PpNo.Text.Trim();
            this.Dr["Qty"] = this.spin_Qty.EditValue;
            this.Dr["Memo"] = this.memo_Memo.Text;
            // Only a new row is added to Dt; an edited row already belongs to it.
            if (this.IsAdd)
                this.Dt.Rows.Add(this.Dr);
            this.Close();
        }

        private bool CheckInput()
        {
            bool flag = false;
            if (this.txt_PlateNo.Text.Trim() == string.Empty)
            {
                this.txt_PlateNo.ErrorText = "盘号不允许为空！";
                flag = true;
            }
            if (this.txt_PpNo.Text.Trim() == string.Empty)
            {
                this.txt_PpNo.ErrorText = "计划单号不允许为空！";
                flag = true;
            }
            // Only an empty value is rejected here, so a quantity of zero passes.
            if (this.spin_Qty.Text.Trim() == string.Empty)
            {
                this.spin_Qty.ErrorText = "完工数量不允许为空！";
                flag = true;
            }
            return flag;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 盘号验证，带出计划单号
        /// </summary>
        private void txt_PlateNo_Validating(object sender, CancelEventArgs e)
        {
            // Skipped when read-only so the plan number loaded from Dr is not cleared.
            if (this.IsR)
                return;
            // Cleared first so an empty or unknown plate cannot keep the previous plate's plan
            // number. CheckInput then refuses the empty plan number, which keeps an unknown plate
            // from being saved.
            this.txt_PpNo.Text = string.Empty;
            if (this.txt_PlateNo.Text.Trim() == string.Empty)
                return;
            this.txt_PlateNo.Text = this.txt_PlateNo.Text.Trim().ToUpper();
            DataTable dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text,
                "SELECT RTRIM(PpNo) PpNo FROM dbo.vw_ValidBreakPlate WHERE PlateNo = @PlateNo",
                new SqlParameter[] { new SqlParameter("@PlateNo", this.txt_PlateNo.Text) });
            // If the view returns several rows for the plate, the first one supplies the plan
            // number.
            if (dt.Rows.Count > 0)
                this.txt_PpNo.Text = dt.Rows[0]["PpNo"].ToString().Trim();
            else
                this.txt_PlateNo.ErrorText = "系统不存在该盘号！";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.txt_PlateNo = new TextEdit();
            this.txt_PpNo = new TextEdit();
            this.spin_Qty = new SpinEdit();
            this.memo_Memo = new MemoEdit();
            ((ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new Point(217, 10);
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new Point(109, 10);
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.memo_Memo);
            this.panelControl2.Controls.Add(this.spin_Qty);
            this.panelControl2.Controls.Add(this.txt_PpNo);
            this.panelControl2.Controls.Add(this.txt_PlateNo);
            this.panelControl2.Controls.Add(this.labelControl4);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Size = new Size(402, 125);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(20, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(48, 14);
            this.labelControl1.Text = "盘      号";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(213, 15);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(48, 14);
            this.labelControl2.Text = "计划单号";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(20, 42);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(48, 14);
            this.labelControl3.Text = "完工数量";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new Point(20, 69);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(48, 14);
            this.labelControl4.Text = "备      注";
            // 
            // txt_PlateNo
            // 
            this.txt_PlateNo.Location = new Point(74, 12);
            this.txt_PlateNo.Name = "txt_PlateNo";
            this.txt_PlateNo.Properties.MaxLength = 50;
            this.txt_PlateNo.Size = new Size(120, 21);
            this.txt_PlateNo.TabIndex = 0;
            this.txt_PlateNo.Validating += new CancelEventHandler(this.txt_PlateNo_Validating);
            // 
            // txt_PpNo
            // 
            this.txt_PpNo.Location = new Point(267, 12);
            this.txt_PpNo.Name = "txt_PpNo";
            this.txt_PpNo.Properties.ReadOnly = true;
            this.txt_PpNo.Size = new Size(110, 21);
            this.txt_PpNo.TabIndex = 3;
            // 
            // spin_Qty
            // 
            this.spin_Qty.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spin_Qty.Location = new Point(74, 39);
            this.spin_Qty.Name = "spin_Qty";
            this.spin_Qty.Properties.MaxValue = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.spin_Qty.Size = new Size(120, 21);
            this.spin_Qty.TabIndex = 1;
            // 
            // memo_Memo
            // 
            this.memo_Memo.Location = new Point(74, 66);
            this.memo_Memo.Name = "memo_Memo";
            this.memo_Memo.Size = new Size(303, 44);
            this.memo_Memo.TabIndex = 2;
            // 
            // frmManuGuage_d
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(402, 167);
            this.Name = "frmManuGuage_d";
            this.ShowInTaskbar = false;
            this.Text = "生产进度明细编辑";
            this.Load += new EventHandler(this.frmManuGuage_d_Load);
            ((ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
