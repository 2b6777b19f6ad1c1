/*
 * Search dialog shared by the concrete finders. A subclass passes the base SELECT, the column
 * names to filter on for number, plate and date, and the grid's field names and captions. Search
 * adds parameterized filters to that SELECT and binds the result to the grid. Confirm, by button
 * or double-click, copies the focused row's first field into No and sets DialogResult to OK. No is
 * cleared each time the form becomes visible, so a dialog closed without a choice returns an empty
 * number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using EvveRen.Common;
using EvveRen.ManuManage;

namespace EvveRen.Comp
{
    /// <summary>
    /// 按单号、盘号、日期查找单据，选中后返回单号（派工单、品检单查找共用）
    /// </summary>
    public class frmFindByNo : FormFind
    {
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private TextEdit txt_No;
        private TextEdit txt_PlateNo;
        private DateEdit date_B;
        private DateEdit date_E;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        /// <summary>
        /// Must end before any WHERE or ORDER BY, because btn_Search_Click appends both.
        /// </summary>
        private readonly string selectSql;
        private readonly string noColumn;
        private readonly string plateColumn;
        private readonly string dateColumn;
        private readonly string noField;
        private string _No = string.Empty;

        /// <summary>
        /// 选中的单号；未选取时为空
        /// </summary>
        public string No
        {
            get { return _No; }
            set { _No = value; }
        }

        /// <param name="fields">网格字段，第一个为单号</param>
        protected frmFindByNo(string title, string noCaption, string dateCaption, string selectSql, string noColumn, string plateColumn, string dateColumn, string[] fields, string[] captions)
        {
            this.selectSql = selectSql;
            this.noColumn = noColumn;
            this.plateColumn = plateColumn;
            this.dateColumn = dateColumn;
            // The first field is the value returned in No. captions must have at least as many
            // entries as fields.
            this.noField = fields[0];
            // Runs first because the labels and gridView1 written below are created here.
            InitializeComponent();
            this.Text = this.label1.Text = title;
            this.labelControl2.Text = noCaption;
            this.labelControl4.Text = dateCaption;
            for (int i = 0; i < fields.Length; i++)
            {
                GridColumn col = new GridColumn();
                col.Caption = captions[i];
                col.FieldName = fields[i];
                col.Name = "col" + fields[i];
                col.OptionsColumn.AllowEdit = false;
                col.Visible = true;
                col.VisibleIndex = i;
                this.gridView1.Columns.Add(col);
            }
        }

        private void frmFindByNo_VisibleChanged(object sender, EventArgs e)
        {
            // 每次打开都清空上次的选择，关闭而未选取时调用者得到空单号
            if (this.Visible)
                No = string.Empty;
        }

        private void btn_Search_Click(object sender, EventArgs e)
        {
            // The 1=1 condition lets every optional filter begin with AND, whether or not an
            // earlier filter was added.
            string sql = selectSql + " WHERE 1=1 ";
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (txt_No.Text.Trim() != string.Empty)
            {
                sql += " AND " + noColumn + " LIKE @No ";
                // Wrapped in % for a substring match, so "123" matches any number that contains
                // 123.
                parameters.Add(new SqlParameter("@No", "%" + txt_No.Text.Trim() + "%"));
            }
            if (txt_PlateNo.Text.Trim() != string.Empty)
            {
                sql += " AND " + plateColumn + " LIKE @PlateNo ";
                parameters.Add(new SqlParameter("@PlateNo", "%" + txt_PlateNo.Text.Trim() + "%"));
            }
            if (date_B.Text != string.Empty)
            {
                // A datediff result of 0 or less means the record's day is on or after the start
                // day. Times are ignored, so a record at 15:00 on the start day counts (result 0).
                sql += " AND datediff(day," + dateColumn + ",@DateB) <=0 ";
                parameters.Add(new SqlParameter("@DateB", Convert.ToDateTime(date_B.EditValue).Date));
            }
            if (date_E.Text != string.Empty)
            {
                // A result of 0 or more keeps records up to and including the end day.
                sql += " AND datediff(day," + dateColumn + ",@DateE) >=0 ";
                parameters.Add(new SqlParameter("@DateE", Convert.ToDateTime(date_E.EditValue).Date));
            }
            sql += " ORDER BY " + noColumn + " DESC ";
            gridControl1.DataSource = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, sql, parameters.ToArray());
        }

        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            // With no focused row nothing happens and the dialog stays open.
            if (gridView1.GetFocusedDataRow() != null)
            {
                No = gridView1.GetFocusedDataRow()[noField].ToString().Trim();
                this.DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.txt_No = new TextEdit();
            this.txt_PlateNo = new TextEdit();
            this.date_B = new DateEdit();
            this.date_E = new DateEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Search
            // 
            this.btn_Search.Location = new Point(349, 474);
            this.btn_Search.Click += new EventHandler(this.btn_Search_Click);
            // 
            // btn_Confirm
            // 
            this.btn_Confirm.Location = new Point(428, 474);
            this.btn_Confirm.Click += new EventHandler(this.btn_Confirm_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new Point(507, 474);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.gridControl1);
            this.panelControl2.Controls.Add(this.date_E);
            this.panelControl2.Controls.Add(this.date_B);
            this.panelControl2.Controls.Add(this.txt_PlateNo);
            this.panelControl2.Controls.Add(this.txt_No);
            this.panelControl2.Controls.Add(this.labelControl5);
            this.panelControl2.Controls.Add(this.labelControl4);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Size = new Size(571, 401);
            // 
            // panelControl1
            // 
            this.panelControl1.Size = new Size(594, 502);
            // 
            // label1
            // 
            this.label1.Size = new Size(80, 17);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(5, 11);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(48, 14);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(236, 11);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(48, 14);
            this.labelControl3.Text = "盘      号";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new Point(5, 38);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(48, 14);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new Point(236, 38);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(12, 14);
            this.labelControl5.Text = "至";
            // 
            // txt_No
            // 
            this.txt_No.Location = new Point(59, 8);
            this.txt_No.Name = "txt_No";
            this.txt_No.Properties.MaxLength = 30;
            this.txt_No.Size = new Size(140, 21);
            this.txt_No.TabIndex = 0;
            // 
            // txt_PlateNo
            // 
            this.txt_PlateNo.Location = new Point(290, 8);
            this.txt_PlateNo.Name = "txt_PlateNo";
            this.txt_PlateNo.Properties.MaxLength = 50;
            this.txt_PlateNo.Size = new Size(140, 21);
            this.txt_PlateNo.TabIndex = 1;
            // 
            // date_B
            // 
            this.date_B.EditValue = null;
            this.date_B.Location = new Point(59, 35);
            this.date_B.Name = "date_B";
            this.date_B.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.date_B.Size = new Size(140, 21);
            this.date_B.TabIndex = 2;
            // 
            // date_E
            // 
            this.date_E.EditValue = null;
            this.date_E.Location = new Point(290, 35);
            this.date_E.Name = "date_E";
            this.date_E.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.date_E.Size = new Size(140, 21);
            this.date_E.TabIndex = 3;
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new Point(5, 64);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new Size(561, 332);
            this.gridControl1.TabIndex = 4;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.DoubleClick += new EventHandler(this.btn_Confirm_Click);
            // 
            // frmFindByNo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(594, 502);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFindByNo";
            this.VisibleChanged += new EventHandler(this.frmFindByNo_VisibleChanged);
            ((ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
