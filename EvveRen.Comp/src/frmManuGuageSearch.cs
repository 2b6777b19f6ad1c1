/*
 * Filter dialog for progress records. On load it fills the work-centre lookup from WorkCentre. OK
 * builds a WHERE clause from the inputs that are not empty, stores it in SQL, sets IsClose to true
 * and closes. Cancel sets IsClose to false. The caller checks IsClose to know whether SQL holds a
 * new filter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLibary.BaseDefine;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace EvveRen.Comp
{
    /// <summary>
    /// frmManuGuageSearch
    /// 功能：生产进度查询，返回完整的 WHERE 子句
    /// </summary>
    public class frmManuGuageSearch : BaseLibary.BaseForm.SearchBaseForm
    {
        #region Fields...
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private TextEdit txt_MgNo;
        private LookUpEdit lue_WcCode;
        private DateEdit date_GuageDateB;
        private DateEdit date_GuageDateE;
        private IContainer components = null;
        private string _SQL = string.Empty;
        private bool _IsClose = false;
        #endregion

        public frmManuGuageSearch()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Properties...
        ///<summary>
        /// SQL（以 WHERE 开头）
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

        private void frmManuGuageSearch_Load(object sender, EventArgs e)
        {
            FormDalTool.DBConnString = EvveRen.ManuManage.PMModules.DbConnectionString;
            // Loads the work centres with trimmed names, so any WcCode used in the filter comes
            // from this list.
            FormDalTool.DevBindCmb(ref lue_WcCode, EvveRen.ManuManage.PMModules.DbConnectionString, "WcName", "WcCode", false, "", "",
                "select WcCode,RTRIM(WcName) WcName from dbo.WorkCentre", BaseEnum.DataSortType.WithoutSort);
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            string strWhere = " WHERE 1=1 ";
            if (txt_MgNo.Text.Trim() != string.Empty)
            {
                // Single quotes are doubled because the value is placed into the SQL text directly
                // rather than passed as a parameter.
                strWhere += " and MgNo like '%" + txt_MgNo.Text.Trim().Replace("'", "''") + "%' ";
            }
            // Both checks are needed because the lookup shows empty text (NullText "") when
            // nothing is chosen.
            if (lue_WcCode.Text != string.Empty && lue_WcCode.EditValue != null)
            {
                strWhere += " and WcCode = '" + lue_WcCode.EditValue.ToString().Trim().Replace("'", "''") + "' ";
            }
            if (date_GuageDateB.Text != string.Empty)
            {
                // The date is written as yyyy-MM-dd. A datediff of 0 or less keeps records on or
                // after the start day, and the end check below includes the end day.
                strWhere += " and datediff(day,GuageDate,'" + Convert.ToDateTime(date_GuageDateB.EditValue).ToString("yyyy-MM-dd") + "') <=0 ";
            }
            if (date_GuageDateE.Text != string.Empty)
            {
                strWhere += " and datediff(day,GuageDate,'" + Convert.ToDateTime(date_GuageDateE.EditValue).ToString("yyyy-MM-dd") + "') >=0 ";
            }
            // With every input empty, SQL is just " WHERE 1=1 ", which matches all rows, so the
            // caller can always append it.
            SQL = strWhere;
            IsClose = true;
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // SQL is not reset here and may still hold an earlier filter, so callers must check
            // IsClose first.
            IsClose = false;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.txt_MgNo = new TextEdit();
            this.lue_WcCode = new LookUpEdit();
            this.date_GuageDateB = new DateEdit();
            this.date_GuageDateE = new DateEdit();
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
            this.panelControl2.Controls.Add(this.date_GuageDateE);
            this.panelControl2.Controls.Add(this.date_GuageDateB);
            this.panelControl2.Controls.Add(this.lue_WcCode);
            this.panelControl2.Controls.Add(this.txt_MgNo);
            this.panelControl2.Controls.Add(this.labelControl4);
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
            this.labelControl1.Text = "进度单号";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(213, 15);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(48, 14);
            this.labelControl2.Text = "工作中心";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(20, 42);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(48, 14);
            this.labelControl3.Text = "进度日期";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new Point(213, 42);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(12, 14);
            this.labelControl4.Text = "至";
            // 
            // txt_MgNo
            // 
            this.txt_MgNo.Location = new Point(74, 12);
            this.txt_MgNo.Name = "txt_MgNo";
            this.txt_MgNo.Properties.MaxLength = 30;
            this.txt_MgNo.Size = new Size(110, 21);
            this.txt_MgNo.TabIndex = 0;
            // 
            // lue_WcCode
            // 
            this.lue_WcCode.Location = new Point(267, 12);
            this.lue_WcCode.Name = "lue_WcCode";
            this.lue_WcCode.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.lue_WcCode.Properties.NullText = "";
            this.lue_WcCode.Size = new Size(110, 21);
            this.lue_WcCode.TabIndex = 1;
            // 
            // date_GuageDateB
            // 
            this.date_GuageDateB.EditValue = null;
            this.date_GuageDateB.Location = new Point(74, 39);
            this.date_GuageDateB.Name = "date_GuageDateB";
            this.date_GuageDateB.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.date_GuageDateB.Size = new Size(110, 21);
            this.date_GuageDateB.TabIndex = 2;
            // 
            // date_GuageDateE
            // 
            this.date_GuageDateE.EditValue = null;
            this.date_GuageDateE.Location = new Point(267, 39);
            this.date_GuageDateE.Name = "date_GuageDateE";
            this.date_GuageDateE.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.date_GuageDateE.Size = new Size(110, 21);
            this.date_GuageDateE.TabIndex = 3;
            // 
            // frmManuGuageSearch
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(402, 117);
            this.Name = "frmManuGuageSearch";
            this.ShowInTaskbar = false;
            this.Text = "生产进度查询";
            this.Load += new EventHandler(this.frmManuGuageSearch_Load);
            ((ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
