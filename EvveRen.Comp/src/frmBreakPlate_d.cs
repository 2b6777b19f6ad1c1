/*
 * Dialog for editing one detail row of a table supplied by the caller. The caller sets Dt, and
 * optionally Dr and IsR, before showing the form. On load, an existing Dr fills the editors;
 * otherwise a new detached row is created from Dt. OK checks the input, writes the trimmed values
 * back into the row (the plate number in upper case) and adds the row to Dt only if it was new. In
 * read-only mode, OK closes without writing anything.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BaseLibary.BaseForm;
using DevExpress.XtraEditors;

namespace EvveRen.Comp
{
    /// <summary>
    /// 分盘明细编辑
    /// </summary>
    public class frmBreakPlate_d : SearchBaseForm
    {
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private TextEdit txt_PlateNo;
        private SpinEdit spin_Qty;
        private TextEdit txt_CryNoDesc;

        /// <summary>
        /// Must be set before the form loads when Dr is null, because the load handler calls NewRow
        /// on it.
        /// </summary>
        private DataTable _dt = null;
        private DataRow _dr = null;
        private bool _IsR = false;
        /// <summary>
        /// Set on load from whether Dr was supplied. It decides whether OK must add the row to Dt.
        /// </summary>
        private bool IsAdd = false;

        private IContainer components = null;
        #region - 属性字段 -
        /// <summary>
        /// 由调用者提供的数据表（BreakPlate_d）.
        /// </summary>
        public DataTable Dt
        {
            get { return this._dt; }
            set { this._dt = value; }
        }
        /// <summary>
        /// 由调用者外加的数据源数据行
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

        public frmBreakPlate_d()
        {
            InitializeComponent();
        }

        private void frmBreakPlate_d_Load(object sender, EventArgs e)
        {
            SetReadOnly(this.IsR);
            if (Dr != null)
            {
                IsAdd = false;
                this.txt_PlateNo.Text = this.Dr["PlateNo"].ToString().Trim();
                this.spin_Qty.EditValue = this.Dr["Qty"];
                this.txt_CryNoDesc.Text = this.Dr["CryNoDesc"].ToString().Trim();
                // 已保存的盘号可能已被引用，只有新生成的分盘行可改盘号
                if (this.Dr.RowState != DataRowState.Added)
                    this.txt_PlateNo.Properties.ReadOnly = true;
            }
            else
            {
                IsAdd = true;
                // NewRow gives a detached row with Dt's columns. It joins the table only in
                // btn_Ok_Click, so Cancel leaves Dt unchanged.
                this.Dr = this.Dt.NewRow();
            }
        }

        private void SetReadOnly(bool IsSet)
        {
            this.txt_PlateNo.Properties.ReadOnly = IsSet;
            this.spin_Qty.Properties.ReadOnly = IsSet;
            this.txt_CryNoDesc.Properties.ReadOnly = IsSet;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // 只读时不回写，直接关闭
            if (this.IsR)
            {
                this.Close();
                return;
            }
            // CheckInput returns true when it finds an error, so true keeps the dialog open with
            // the error texts shown.
            if (this.CheckInput())
                return;
            // An existing row is changed in place here, so the caller sees these edits even
            // without a separate save step.
            this.Dr["PlateNo"] = this.txt_PlateNo.Text.Trim().ToUpper();
            this.Dr["Qty"] = this.spin_Qty.EditValue;
            this.Dr["CryNoDesc"] = this.txt_CryNoDesc.Text.Trim();
            // Only a new row is added, because an edited row already belongs to the table and must
            // not be added a second time.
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
            decimal qty;
            // Parses the displayed text. Zero, negative or unreadable input fails, which includes
            // the default value of 0.
            if (!decimal.TryParse(this.spin_Qty.Text, out qty) || qty <= 0)
            {
                this.spin_Qty.ErrorText = "分盘数量不允许为0！";
                flag = true;
            }
            return flag;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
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
            this.txt_PlateNo = new TextEdit();
            this.spin_Qty = new SpinEdit();
            this.txt_CryNoDesc = new TextEdit();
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
            this.panelControl2.Controls.Add(this.txt_CryNoDesc);
            this.panelControl2.Controls.Add(this.spin_Qty);
            this.panelControl2.Controls.Add(this.txt_PlateNo);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Size = new Size(402, 75);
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
            this.labelControl2.Text = "数      量";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(20, 42);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(48, 14);
            this.labelControl3.Text = "编号范围";
            // 
            // txt_PlateNo
            // 
            this.txt_PlateNo.Location = new Point(74, 12);
            this.txt_PlateNo.Name = "txt_PlateNo";
            this.txt_PlateNo.Properties.MaxLength = 50;
            this.txt_PlateNo.Size = new Size(120, 21);
            this.txt_PlateNo.TabIndex = 0;
            // 
            // spin_Qty
            // 
            this.spin_Qty.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spin_Qty.Location = new Point(267, 12);
            this.spin_Qty.Name = "spin_Qty";
            this.spin_Qty.Properties.MaxValue = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.spin_Qty.Size = new Size(110, 21);
            this.spin_Qty.TabIndex = 1;
            // 
            // txt_CryNoDesc
            // 
            this.txt_CryNoDesc.Location = new Point(74, 39);
            this.txt_CryNoDesc.Name = "txt_CryNoDesc";
            this.txt_CryNoDesc.Properties.MaxLength = 30;
            this.txt_CryNoDesc.Size = new Size(303, 21);
            this.txt_CryNoDesc.TabIndex = 2;
            // 
            // frmBreakPlate_d
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(402, 117);
            this.Name = "frmBreakPlate_d";
            this.ShowInTaskbar = false;
            this.Text = "分盘明细编辑";
            this.Load += new EventHandler(this.frmBreakPlate_d_Load);
            ((ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
