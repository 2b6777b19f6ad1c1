/*
 * Collects break-plate search criteria and turns them into a SQL condition fragment for a caller
 * to append to its own query. Loading the form sets the connection string used by FormDalTool. OK
 * builds the fragment from the plan number, master plate number and break date range, stores it in
 * SQL, sets IsClose to true and closes the form. Cancel sets IsClose to false and closes. The
 * fragment refers to table aliases M and P, so the query it is appended to must define both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace EvveRen.Comp
{
    /// <summary>
    /// frmBreakPlateSearch 
    /// 功能：分盘查询
    /// </summary>
    public class frmBreakPlateSearch : BaseLibary.BaseForm.SearchBaseForm
    {
        #region Fields...
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit date_BrDateB;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit date_BrDateE;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txt_PpNo;
        private DevExpress.XtraEditors.TextEdit txt_PpPlateNo;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Container对象
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Every condition added to this fragment starts with " and ". It stays empty when no field
        /// is filled, and it can follow an existing WHERE condition.
        /// </summary>
        private string _SQL = string.Empty;
        /// <summary>
        /// This flag is false by default and becomes true only through OK. The caller can use it to
        /// tell a confirmed search from a cancel or a window close.
        /// </summary>
        private bool _IsClose = false;
        #endregion


        #region Constructors and Destructor...
        /// <summary>
        /// 表单init
        /// </summary>
        public frmBreakPlateSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表单dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region  Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBreakPlateSearch));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.date_BrDateB = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txt_PpNo = new DevExpress.XtraEditors.TextEdit();
            this.date_BrDateE = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txt_PpPlateNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.date_BrDateB.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_BrDateB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PpNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_BrDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_BrDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PpPlateNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(217, 10);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(109, 10);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.Controls.Add(this.txt_PpPlateNo);
            this.panelControl2.Controls.Add(this.labelControl4);
            this.panelControl2.Controls.Add(this.date_BrDateE);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.txt_PpNo);
            this.panelControl2.Controls.Add(this.date_BrDateB);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Size = new System.Drawing.Size(402, 75);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "计划单号";
            // 
            // date_BrDateB
            // 
            this.date_BrDateB.EditValue = null;
            this.date_BrDateB.Location = new System.Drawing.Point(74, 39);
            this.date_BrDateB.Name = "date_BrDateB";
            this.date_BrDateB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_BrDateB.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_BrDateB.Size = new System.Drawing.Size(110, 21);
            this.date_BrDateB.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(20, 42);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "分盘日期";
            // 
            // txt_PpNo
            // 
            this.txt_PpNo.Location = new System.Drawing.Point(74, 12);
            this.txt_PpNo.Name = "txt_PpNo";
            this.txt_PpNo.Properties.MaxLength = 30;
            this.txt_PpNo.Size = new System.Drawing.Size(110, 21);
            this.txt_PpNo.TabIndex = 1;
            // 
            // date_BrDateE
            // 
            this.date_BrDateE.EditValue = null;
            this.date_BrDateE.Location = new System.Drawing.Point(267, 39);
            this.date_BrDateE.Name = "date_BrDateE";
            this.date_BrDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_BrDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_BrDateE.Size = new System.Drawing.Size(110, 21);
            this.date_BrDateE.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(213, 42);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(12, 14);
            this.labelControl2.TabIndex = 10;
            this.labelControl2.Text = "至";
            // 
            // txt_PpPlateNo
            // 
            this.txt_PpPlateNo.Location = new System.Drawing.Point(267, 12);
            this.txt_PpPlateNo.Name = "txt_PpPlateNo";
            this.txt_PpPlateNo.Properties.MaxLength = 30;
            this.txt_PpPlateNo.Size = new System.Drawing.Size(110, 21);
            this.txt_PpPlateNo.TabIndex = 11;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(213, 15);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 14);
            this.labelControl4.TabIndex = 12;
            this.labelControl4.Text = "主盘号";
            // 
            // frmBreakPlateSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 117);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.Name = "frmBreakPlateSearch";
            this.ShowInTaskbar = false;
            this.Text = "分盘查询";
            this.Load += new System.EventHandler(this.frmBreakPlateSearch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.date_BrDateB.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_BrDateB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PpNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_BrDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_BrDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PpPlateNo.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Properties...

        ///<summary>
        /// SQL
        ///</summary>
        public string SQL
        {
            get { return _SQL; }
            set { _SQL = value; }
        }

        ///<summary>
        /// IsClose
        ///</summary>
        public bool IsClose
        {
            get { return _IsClose; }
            set { _IsClose = value; }
        }

        #endregion

        #region frmBreakPlateSearch event...
        private void frmBreakPlateSearch_Load(object sender, EventArgs e)
        {
            // This sets the static connection string before any query from this form can run.
            FormDalTool.DBConnString = EvveRen.ManuManage.PMModules.DbConnectionString;
        }

        private void btn_PpNo_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The query lists only plans with Status=1, with the newest plan number first.
            string strSql = "SELECT RTRIM(m.PpNo) PpNo,RTRIM(m.WsNo) WsNo, m.BatchNum, m.PlanQty, m.PcDate FROM ManuPlan m " +
                "WHERE m.Status=1 ORDER BY m.PpNo DESC ";
            BaseLibary.BaseForm.BrowseBaseForm objFrm = new BaseLibary.BaseForm.BrowseBaseForm(
                EvveRen.ManuManage.PMModules.DbConnectionString,
                strSql,
                new string[] { "PpNo", "WsNo", "BatchNum", "PlanQty", "PcDate" },
                new string[] { "计划单号", "加工单号", "批次", "计划数量", "计划完工日期" },
                new string[] { "", "", "", "", "" },
                new int[] { 120, 120, 120, 120, 120 });
            objFrm.Text = "生产计划单列表";
            objFrm.ShowDialog();
            // ReturnRow is null when the browse dialog closes without a selected row, and then the
            // text box keeps its value.
            DataRow dr = objFrm.ReturnRow;
            if (dr != null)
            {
                txt_PpNo.Text = dr["PpNo"].ToString();
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            string strNo = string.Empty;
            if (txt_PpNo.Text.Trim() != string.Empty)
            {
                // Doubling single quotes keeps the typed text inside the SQL literal. For example,
                // O'K becomes '%O''K%'.
                strNo += " and M.PpNo like '%" + txt_PpNo.Text.Trim().Replace("'", "''") + "%' ";
            }
            if (txt_PpPlateNo.Text.Trim() != string.Empty)
            {
                // The master plate number is built as WsNo, then "-B", then the batch. For
                // example, WsNo "W01" with BatchNum 3 gives "W01-B3".
                strNo += " and RTRIM(P.WsNo)+'-B'+CAST(P.BatchNum AS VARCHAR) like '%" + txt_PpPlateNo.Text.Trim().Replace("'", "''") + "%' ";
            }
            
            // datediff(day, BrDate, start) <= 0 keeps dates on or after the start day. datediff
            // against the end >= 0 keeps dates on or before the end day, so both bounds are
            // inclusive by whole day. An empty editor shows empty Text, which decides which branch
            // applies.
            if (date_BrDateB.Text != string.Empty && date_BrDateE.Text != string.Empty)
            {
                strNo += " and datediff(day,M.BrDate,'" + this.date_BrDateB.EditValue.ToString() + "') <=0 and datediff(day,M.BrDate,'" + this.date_BrDateE.EditValue.ToString() + "')>=0 ";
            }
            else if (date_BrDateB.Text != string.Empty && date_BrDateE.Text == string.Empty)
            {
                strNo += " and datediff(day,M.BrDate,' " + this.date_BrDateB.EditValue.ToString() + "') <=0 ";
            }
            else if (date_BrDateB.Text == string.Empty && date_BrDateE.Text != string.Empty)
            {
                strNo += " and datediff(day,M.BrDate,'" + this.date_BrDateE.EditValue.ToString() + "') >=0 ";
            }

            // The fragment is rebuilt from scratch on each OK, so it replaces any earlier result.
            SQL = strNo;
            IsClose = true;
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // SQL is left untouched here, so a caller has to check IsClose before using it.
            IsClose = false;
            this.Close();            
        }
        #endregion
    }
}
