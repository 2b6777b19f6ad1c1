// Stand-in for FastReport: preview window showing each data band's rows in a grid.
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FastReport
{
    public class PreviewForm : Form
    {
        private readonly TabControl pages = new TabControl();

        public PreviewForm(string title)
        {
            Text = "预览 - " + title;
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            pages.Dock = DockStyle.Fill;
            Controls.Add(pages);
        }

        /// <summary>
        /// Each band becomes a read-only grid of raw table rows on its own tab, whereas the
        /// FastReport preview shows rendered report pages.
        /// </summary>
        public DataGridView AddBand(string name, DataTable table, List<string[]> columns)
        {
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AutoGenerateColumns = columns.Count == 0;
            foreach (string[] column in columns)
            {
                DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn();
                gridColumn.Name = column[0];
                gridColumn.DataPropertyName = column[0];
                gridColumn.HeaderText = column[1] == string.Empty ? column[0] : column[1];
                grid.Columns.Add(gridColumn);
            }
            grid.DataSource = new DataView(table, null, null, DataViewRowState.CurrentRows);
            TabPage page = new TabPage(name);
            page.Controls.Add(grid);
            pages.TabPages.Add(page);
            return grid;
        }
    }
}
