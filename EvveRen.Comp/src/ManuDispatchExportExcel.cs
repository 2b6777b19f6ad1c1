/*
 * Exports dispatch records for a date range, optionally limited to one work centre, to a CSV file.
 * On load, the work-centre lookup is filled and the range defaults to the first of the current
 * month through today. The export button builds a parameterised query joining dispatch headers and
 * details to work centre, work stage and employee names. It loads the result into a DataTable,
 * asks for a target file and passes the rows to WriteCsv. Fields and Captions fix the CSV column
 * order, and the form closes after a successful export.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BaseLibary.BaseForm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EvveRen.Common;
using EvveRen.ManuManage;

namespace EvveRen.Comp
{
    /// <summary>
    /// 车间派工导出：按派工日期（及工作中心）导出派工明细到 CSV 文件（Excel 可直接打开）
    /// </summary>
    public class ManuDispatchExportExcel : SearchBaseForm
    {
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private DateEdit date_MdDateB;
        private DateEdit date_MdDateE;
        private LookUpEdit lue_WcCode;
        private IContainer components = null;

        /// <summary>
        /// Fields and Captions are paired by index: Fields names the query result columns in output
        /// order, and Captions supplies the header row. Both must keep the same length and order.
        /// </summary>
        private static readonly string[] Fields = { "MdNo", "MdDate", "WcName", "PlateNo", "DpNum", "WsName", "EmpName", "PcDate", "RcDate", "CoQty", "ActualHours", "Note" };
        private static readonly string[] Captions = { "派工单号", "派工日期", "工作中心", "盘号", "派工次数", "工序", "加工者", "计划完成日期", "实际完成日期", "数量", "实际工时", "说明" };

        public ManuDispatchExportExcel()
        {
            InitializeComponent();
        }

        private void ManuDispatchExportExcel_Load(object sender, EventArgs e)
        {
            CommonOper.BindPopedomWorkcentreCmd(ref lue_WcCode);
            // The start defaults to day 1 of the current month and the end to today.
            date_MdDateB.EditValue = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            date_MdDateE.EditValue = DateTime.Today;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Only emptiness is checked; a start later than the end is accepted and the query then
            // returns no rows.
            if (date_MdDateB.Text == string.Empty || date_MdDateE.Text == string.Empty)
            {
                MessageBox.Show("请完整填写派工日期范围！");
                return;
            }
            // datediff(day,MdDate,@DateB) <= 0 means MdDate is on or after the start day, and
            // datediff(day,MdDate,@DateE) >= 0 means on or before the end day. Both bounds are
            // therefore inclusive by whole days. Left joins keep headers that have no detail
            // lines, and these export with empty detail cells.
            string sql = @"SELECT RTRIM(M.MdNo) MdNo, M.MdDate, RTRIM(WC.WcName) WcName, RTRIM(M.PlateNo) PlateNo, M.DpNum,
                            RTRIM(WS.WsName) WsName, RTRIM(E.EmpName) EmpName, D.PcDate, D.RcDate, D.CoQty, D.ActualHours, D.Note
                            FROM dbo.ManuDispatch_m M
                            LEFT JOIN dbo.ManuDispatch_d D ON D.MdNo = M.MdNo
                            LEFT JOIN dbo.WorkCentre WC ON WC.WcCode = M.WcCode
                            LEFT JOIN dbo.Workstage WS ON WS.WsId = D.WsId
                            LEFT JOIN dbo.Employee E ON E.EmpId = D.EmpId
                            WHERE datediff(day,M.MdDate,@DateB) <=0 AND datediff(day,M.MdDate,@DateE) >=0 ";
            List<SqlParameter> parameters = new List<SqlParameter>();
            // Time parts are dropped; the day-based datediff ignores them anyway.
            parameters.Add(new SqlParameter("@DateB", Convert.ToDateTime(date_MdDateB.EditValue).Date));
            parameters.Add(new SqlParameter("@DateE", Convert.ToDateTime(date_MdDateE.EditValue).Date));
            // The work-centre filter applies only when both the text and the value are set; an
            // empty lookup exports every centre the query finds.
            if (lue_WcCode.Text != string.Empty && lue_WcCode.EditValue != null)
            {
                sql += " AND M.WcCode = @WcCode ";
                parameters.Add(new SqlParameter("@WcCode", lue_WcCode.EditValue.ToString().Trim()));
            }
            // ORDER BY is appended after the optional filter so it stays last, grouping rows by
            // dispatch number with details in Mddd order.
            sql += " ORDER BY M.MdNo, D.Mddd ";
            try
            {
                // Any query or file error goes to the catch below, and the form stays open.
                DataTable dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, sql, parameters.ToArray());
                if (dt.Rows.Count < 1)
                {
                    MessageBox.Show("没有可导出数据！");
                    return;
                }
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Filter = "CSV 文件(*.csv)|*.csv";
                    // The suggested name carries today's date as yyyyMMdd.
                    dlg.FileName = "车间派工" + DateTime.Today.ToString("yyyyMMdd") + ".csv";
                    // Cancelling returns before writing and before the success message, leaving
                    // the form open.
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                        return;
                    WriteCsv(dt, dlg.FileName);
                }
                MessageBox.Show("导出成功！");
                this.Close();
            }
            catch (Exception exp)
            {
                MessageBox.Show("导出失败！原因：" + exp.Message);
            }
        }

        /// <summary>
        /// 以 UTF-8（带 BOM，Excel 可识别中文）写出 CSV
        /// </summary>
        private static void WriteCsv(DataTable dt, string fileName)
        {
            // Encoding.UTF8 writes a byte order mark, and append=false overwrites an existing
            // file.
            using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                writer.WriteLine(string.Join(",", Captions));
                foreach (DataRow dr in dt.Rows)
                {
                    string[] cells = new string[Fields.Length];
                    for (int i = 0; i < Fields.Length; i++)
                    {
                        object value = dr[Fields[i]];
                        // DateTime values are written as yyyy-MM-dd, dropping any time part, and
                        // DBNull becomes an empty string through ToString.
                        string text = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd") : value.ToString().Trim();
                        // A cell with a comma, quote or line break is quoted with inner quotes
                        // doubled: 3,5 becomes "3,5" and ab"c becomes "ab""c".
                        if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                            text = "\"" + text.Replace("\"", "\"\"") + "\"";
                        cells[i] = text;
                    }
                    writer.WriteLine(string.Join(",", cells));
                }
            }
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

        /// <summary>
        /// Wires the inherited btn_Ok and btn_Cancel to this form's handlers, relabels btn_Ok as
        /// export, and places the date and work-centre editors in the inherited panelControl2.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.date_MdDateB = new DateEdit();
            this.date_MdDateE = new DateEdit();
            this.lue_WcCode = new LookUpEdit();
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
            this.btn_Ok.Text = "导出";
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.lue_WcCode);
            this.panelControl2.Controls.Add(this.date_MdDateE);
            this.panelControl2.Controls.Add(this.date_MdDateB);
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
            this.labelControl1.Text = "派工日期";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(213, 15);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(12, 14);
            this.labelControl2.Text = "至";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(20, 42);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(48, 14);
            this.labelControl3.Text = "工作中心";
            // 
            // date_MdDateB
            // 
            this.date_MdDateB.EditValue = null;
            this.date_MdDateB.Location = new Point(74, 12);
            this.date_MdDateB.Name = "date_MdDateB";
            this.date_MdDateB.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.date_MdDateB.Size = new Size(110, 21);
            this.date_MdDateB.TabIndex = 0;
            // 
            // date_MdDateE
            // 
            this.date_MdDateE.EditValue = null;
            this.date_MdDateE.Location = new Point(267, 12);
            this.date_MdDateE.Name = "date_MdDateE";
            this.date_MdDateE.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.date_MdDateE.Size = new Size(110, 21);
            this.date_MdDateE.TabIndex = 1;
            // 
            // lue_WcCode
            // 
            this.lue_WcCode.Location = new Point(74, 39);
            this.lue_WcCode.Name = "lue_WcCode";
            this.lue_WcCode.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.lue_WcCode.Properties.NullText = "";
            this.lue_WcCode.Size = new Size(110, 21);
            this.lue_WcCode.TabIndex = 2;
            // 
            // ManuDispatchExportExcel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(402, 117);
            this.Name = "ManuDispatchExportExcel";
            this.ShowInTaskbar = false;
            this.Text = "车间派工导出";
            this.Load += new EventHandler(this.ManuDispatchExportExcel_Load);
            ((ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
