/*
 * Builds a pick-list dialog over a DevExpress grid. The constructor keeps the connection string,
 * query and parameters and lays out the columns. OnLoad and the 刷新 button rerun the query through
 * the inherited data helper. Pick stores the focused row and ends the dialog with OK, and the
 * caller reads ReturnRow once the dialog closes with that result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BaseLibary.BaseForm
{
    // Lists the rows of a query (with its parameters) and returns the one picked (double-click, Enter or 确定).
    public class BrowseBaseForm : BaseForm
    {
        public ToolStrip TLSP_OptManage;
        public StatusStrip statusStripMsg;
        public ToolStripStatusLabel toolspST_ExecRecordSTMsg;
        public ToolStripStatusLabel toolspST_HotKeyMsg;
        public GridView GDVW_Browse;
        private GridControl grid;
        /// <summary>
        /// A null or empty connString makes the data helper fall back to its shared connection
        /// string.
        /// </summary>
        private string connString, sql;
        /// <summary>
        /// The same parameter objects go into every query, which works only because FillDataTable
        /// detaches them after each fill.
        /// </summary>
        private SqlParameter[] parameters;
        /// <summary>
        /// Stays null until Pick finds a focused row, and keeps that row afterwards.
        /// </summary>
        private DataRow returnRow;

        public BrowseBaseForm(string connString, string sql, string[] fieldNames, string[] captions, string[] formats, int[] widths, params SqlParameter[] parameters)
        {
            this.connString = connString;
            this.sql = sql;
            this.parameters = parameters;
            TLSP_OptManage = new ToolStrip();
            TLSP_OptManage.Items.Add("确定", null, delegate { Pick(); });
            TLSP_OptManage.Items.Add("取消", null, delegate { DialogResult = DialogResult.Cancel; });
            TLSP_OptManage.Items.Add("刷新", null, delegate { Query(); });
            toolspST_ExecRecordSTMsg = new ToolStripStatusLabel();
            toolspST_HotKeyMsg = new ToolStripStatusLabel("Enter:选择 Esc:取消");
            statusStripMsg = new StatusStrip();
            statusStripMsg.Items.AddRange(new ToolStripItem[] { toolspST_ExecRecordSTMsg, toolspST_HotKeyMsg });

            grid = new GridControl();
            GDVW_Browse = new GridView();
            grid.Dock = DockStyle.Fill;
            grid.MainView = GDVW_Browse;
            grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { GDVW_Browse });
            GDVW_Browse.GridControl = grid;
            GDVW_Browse.OptionsBehavior.Editable = false;
            // fieldNames sets the column count and order. captions, formats and widths may be null
            // or shorter, and a column without a caption shows its field name.
            for (int i = 0; i < fieldNames.Length; i++)
            {
                GridColumn col = new GridColumn();
                col.FieldName = fieldNames[i];
                col.Caption = captions != null && i < captions.Length ? captions[i] : fieldNames[i];
                if (widths != null && i < widths.Length) col.Width = widths[i];
                // A non-empty format string is always applied as a numeric format; for example,
                // "n2" shows 1234.5 with two decimals.
                if (formats != null && i < formats.Length && !string.IsNullOrEmpty(formats[i]))
                {
                    col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    col.DisplayFormat.FormatString = formats[i];
                }
                col.Visible = true;
                col.VisibleIndex = i;
                GDVW_Browse.Columns.AddRange(new GridColumn[] { col });
            }
            GDVW_Browse.DoubleClick += delegate { Pick(); };

            // The grid fills the space left over. The status strip and toolbar keep their default
            // bottom and top docking, and because they are added later they take their edges
            // first.
            Controls.AddRange(new Control[] { grid, statusStripMsg, TLSP_OptManage });
            ClientSize = new Size(560, 400);
            StartPosition = FormStartPosition.CenterScreen;
        }

        public DataRow ReturnRow
        {
            get { return returnRow; }
        }

        /// <summary>
        /// Turns on multi-selection in the grid only; Pick and ReturnRow still use just the focused
        /// row.
        /// </summary>
        public bool MultiSelectRow
        {
            get { return GDVW_Browse.OptionsSelection.MultiSelect; }
            set { GDVW_Browse.OptionsSelection.MultiSelect = value; }
        }

        /// <summary>
        /// Runs on load and on 刷新. Each run binds a new DataTable and rewrites the count; for
        /// example, 12 rows show 共 12 条记录.
        /// </summary>
        private void Query()
        {
            DataTable dt = FormDalTool.FillDataTable(sql, connString, parameters);
            grid.DataSource = dt;
            toolspST_ExecRecordSTMsg.Text = "共 " + dt.Rows.Count + " 条记录";
        }

        private void Pick()
        {
            returnRow = GDVW_Browse.GetFocusedDataRow();
            // With nothing focused, for example in an empty list, the dialog stays open.
            if (returnRow != null) DialogResult = DialogResult.OK;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Querying before base.OnLoad means Load handlers already see a filled grid.
            Query();
            base.OnLoad(e);
        }

        /// <summary>
        /// Enter and Escape are caught before any control gets them, the grid included. Returning
        /// true stops the key there.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter) { Pick(); return true; }
            if (keyData == Keys.Escape) { DialogResult = DialogResult.Cancel; return true; }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
