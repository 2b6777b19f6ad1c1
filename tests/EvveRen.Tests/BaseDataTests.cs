/*
 * Drives the base-data forms for calendars, work centres, departments, material categories and
 * overtime through their own controls, and checks the database rows each action leaves. Helpers
 * find tree nodes by text, select them, click tool items, type into the tree's label editor and
 * fill grid cells, and most of them pump the message loop so the form's handlers have run before
 * the next step. Rows are seeded and read back through App, with parameters built by P. Each test
 * closes its form in a finally block and uses names beginning with J12. xUnit runs tests that
 * share the "app" collection one at a time, not in parallel.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using EvveRen.Base;
using Xunit;

namespace EvveRen.Tests
{
    [Collection("app")]
    public class BaseDataTests
    {
        /// <summary>
        /// A null value becomes DBNull.Value, because a SqlParameter whose Value is null is sent as
        /// unsupplied rather than as SQL NULL.
        /// </summary>
        private static SqlParameter P(string name, object value) { return new SqlParameter(name, value ?? DBNull.Value); }

        private static TreeNode Node(TreeView t, string text)
        {
            // The delegate is declared before it is assigned so the lambda can call itself.
            Func<TreeNodeCollection, TreeNode> find = null;
            // This is a lazy pre-order search. Each node maps to itself when its text matches, or
            // else to the first match among its descendants. The first non-null result wins, so
            // with duplicate texts the earliest node is returned, and null when nothing matches.
            find = nodes => nodes.Cast<TreeNode>().Select(n => n.Text == text ? n : find(n.Nodes)).FirstOrDefault(n => n != null);
            return find(t.Nodes);
        }

        private static TreeView Select(Form f, string text)
        {
            TreeView t = Ui.Get<TreeView>(f, "Trvw_Navigation");
            // When the text is not found, SelectedNode is set to null and the selection is cleared
            // instead of failing.
            t.SelectedNode = Node(t, text);
            // Pending messages are processed before the tree is returned, so callers can chain on
            // it.
            Application.DoEvents();
            return t;
        }

        private static void Click(Form f, string item)
        {
            Ui.Get<ToolStripItem>(f, item).PerformClick();
            Application.DoEvents();
        }

        // Types into the open label editor of the tree and presses Enter (null: Esc).
        private static void Type(TreeView t, string text)
        {
            Assert.True(t.SelectedNode.IsEditing);
            TextBox box = t.Controls.OfType<TextBox>().First(b => b.Visible);
            if (text != null) box.Text = text;
            // OnKeyDown is protected, so the key event is raised on the box by reflection rather
            // than by sending keystrokes. With null the box text is left as it was and Escape is
            // used.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(box, new object[] { new KeyEventArgs(text == null ? Keys.Escape : Keys.Return) });
            Application.DoEvents();
        }

        // Opens the cell's editor, enters the value and leaves the cell.
        private static void Cell(GridView v, string field, object value)
        {
            v.FocusedColumn = v.Columns[field];
            v.ShowEditor();
            // Asserting the editor here makes a column that opens no editor fail at this point
            // rather than at the next line.
            Assert.NotNull(v.ActiveEditor);
            // A LookUpEdit is given its display text, and the editor matches it to the key. For
            // example, a calendar name is passed for CalId, and 加工 for Features ends up stored as
            // 2. Other editors take the value itself.
            if (v.ActiveEditor is LookUpEdit) v.ActiveEditor.Text = value.ToString(); else v.ActiveEditor.EditValue = value;
            // CloseEditor posts the value into the row but does not commit it. The row reaches the
            // database only through UpdateCurrentRow.
            v.CloseEditor();
        }

        private static int Row(GridView v, string field, string value)
        {
            for (int h = 0; h < v.RowCount; h++)
                if (Convert.ToString(v.GetRowCellValue(h, field)).Trim() == value) return h;
            return -1;
        }

        private static int Dept(string name, int parent)
        {
            // A parent of 0 makes a top-level department, the same PaDeptId the department test
            // expects for a top node.
            App.Exec("INSERT INTO dbo.Department (DeptName, PaDeptId) VALUES (@n, @p)", P("@n", name), P("@p", parent));
            // The id is read back by name, so names must not repeat, or the id returned may belong
            // to another row.
            return Convert.ToInt32(App.Scalar("SELECT DeptId FROM dbo.Department WHERE DeptName = @n", P("@n", name)));
        }

        private static int Cal(string name)
        {
            App.Exec("INSERT INTO dbo.Calendar (CalName, Mon) VALUES (@n, 1)", P("@n", name));
            // Calendar names can repeat, since two tests both insert J12占位. Taking MAX(CalId)
            // picks the largest id among the rows with that name.
            return Convert.ToInt32(App.Scalar("SELECT MAX(CalId) FROM dbo.Calendar WHERE CalName = @n", P("@n", name)));
        }

        [Fact]
        public void Calendar_add_edit_delete()
        {
            Cal("J12占位");
            FrmCalendar f = Ui.Open<FrmCalendar>();
            try
            {
                Select(f, "工厂日历列表");
                Ui.Tool(f, 0);
                Ui.Get<TextEdit>(f, "txt_CalName").Text = "J12日历";
                Ui.Get<CheckEdit>(f, "ChkMon").Checked = true;
                Ui.Get<CheckEdit>(f, "ChkFri").Checked = true;
                Ui.Answer();
                Ui.Tool(f, 4);
                Assert.Empty(Ui.Messages);
                DataTable dt = App.Query("SELECT CalId, Mon, Tues, Fri FROM dbo.Calendar WHERE CalName = 'J12日历'");
                Assert.Single(dt.Rows);
                // Only Mon and Fri were checked, so Mon reads true and Tues false.
                Assert.True((bool)dt.Rows[0]["Mon"]);
                Assert.False((bool)dt.Rows[0]["Tues"]);
                Select(f, "工厂日历列表");
                Select(f, "J12日历");
                // The name field shows the saved name when the calendar is reached through the
                // list node and then its own node.
                Assert.Equal("J12日历", Ui.Get<TextEdit>(f, "txt_CalName").Text);
                Ui.Shot(f, "calendar");
                Ui.Tool(f, 1);
                Ui.Get<TextEdit>(f, "txt_CalName").Text = "改名";
                Ui.Tool(f, 5);
                // After Tool(f, 5), the field shows the saved name again, so the rename typed
                // before it was not kept.
                Assert.Equal("J12日历", Ui.Get<TextEdit>(f, "txt_CalName").Text);
                Ui.Tool(f, 1);
                Ui.Get<TextEdit>(f, "txt_CalName").Text = "J12日历二";
                Ui.Get<CheckEdit>(f, "ChkSun").Checked = true;
                Ui.Tool(f, 4);
                Assert.Empty(Ui.Messages);
                // The row found under the new name carries the Sun flag that was set during the
                // edit.
                Assert.True((bool)App.Scalar("SELECT Sun FROM dbo.Calendar WHERE CalName = 'J12日历二'"));
                Ui.Tool(f, 2);
                // The delete prompt is expected to be the only message. Afterwards neither the row
                // nor its tree node remains.
                Assert.Equal(new[] { "是否要删除！" }, Ui.Messages);
                Assert.Null(App.Scalar("SELECT CalId FROM dbo.Calendar WHERE CalName = 'J12日历二'"));
                Assert.Null(Node(Ui.Get<TreeView>(f, "Trvw_Navigation"), "J12日历二"));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void WorkCentre_add_pick_rename_delete()
        {
            int dept = Dept("J12车间", 0);
            Cal("J12中心日历");
            FrmWorkCentre f = Ui.Open<FrmWorkCentre>();
            try
            {
                GridView v = Ui.Get<GridView>(f, "gridView2");
                Ui.Answer();
                Click(f, "tool_New");
                Cell(v, "WcCode", "J12WC");
                Cell(v, "WcName", "J12中心");
                v.FocusedColumn = v.Columns["DeptName"];
                // The department cell opens a popup holding the Tree_Dept tree.
                v.ShowEditor();
                ((PopupBaseEdit)v.ActiveEditor).ShowPopup();
                Application.DoEvents();
                TreeView td = Ui.Get<TreeView>(f, "Tree_Dept");
                // OnNodeMouseDoubleClick is protected, so a left double click on the J12车间 node is
                // raised by reflection to pick that department.
                typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(td, new object[] { new TreeNodeMouseClickEventArgs(Node(td, "J12车间"), MouseButtons.Left, 2, 0, 0) });
                Cell(v, "CalId", "J12中心日历");
                Cell(v, "Features", "加工");
                Cell(v, "CalcMode", "按工时");
                Cell(v, "Note", "备注");
                Ui.Shot(f, "workcentre");
                // The grid row is committed here. The asserts that follow show that DeptId came
                // from the picked node, and that the lookup texts were stored as Features 2 and
                // CalcMode 1.
                Assert.True(v.UpdateCurrentRow());
                Assert.Empty(Ui.Messages);
                DataTable dt = App.Query("SELECT * FROM dbo.WorkCentre WHERE WcCode = 'J12WC'");
                Assert.Single(dt.Rows);
                Assert.Equal(dept, dt.Rows[0]["DeptId"]);
                Assert.Equal(2, dt.Rows[0]["Features"]);
                Assert.Equal(1, dt.Rows[0]["CalcMode"]);

                // A permission row of class 2 is keyed by the work-centre code, so the rename
                // below can be checked for moving it to the new code.
                App.Exec("INSERT INTO dbo.OrganPopedom (UID, OrganClass, OrganCode) VALUES (1, 2, 'J12WC')");
                v.FocusedRowHandle = Row(v, "WcCode", "J12WC");
                v.FocusedColumn = v.Columns["DeptName"];
                v.ShowEditor();
                ((PopupBaseEdit)v.ActiveEditor).ShowPopup();
                Application.DoEvents();
                // When the popup is reopened on the saved row, the tree selects that row's
                // department.
                Assert.Equal("J12车间", td.SelectedNode.Text);
                ((PopupBaseEdit)v.ActiveEditor).ClosePopup();
                // Changing the code and committing renames the row in place. The name stays J12中心,
                // and the OrganPopedom entry moves from J12WC to J12WC2 with none left under the
                // old code.
                Cell(v, "WcCode", "J12WC2");
                Assert.True(v.UpdateCurrentRow());
                Assert.Equal("J12中心", App.Scalar("SELECT RTRIM(WcName) FROM dbo.WorkCentre WHERE WcCode = 'J12WC2'"));
                Assert.Equal(1, App.Scalar("SELECT COUNT(*) FROM dbo.OrganPopedom WHERE OrganClass = 2 AND OrganCode = 'J12WC2'"));
                Assert.Equal(0, App.Scalar("SELECT COUNT(*) FROM dbo.OrganPopedom WHERE OrganCode = 'J12WC'"));
                Ui.Shot(f, "workcentre2");

                v.FocusedRowHandle = Row(v, "WcCode", "J12WC2");
                Ui.Answer(DialogResult.Yes);
                Click(f, "tool_Del");
                // The confirmation text includes the count of selected rows, here 1. The row, its
                // permission entry and its grid row are all gone afterwards.
                Assert.Equal(new[] { "确认删除当前选中1条记录？" }, Ui.Messages);
                Assert.Equal(0, App.Scalar("SELECT COUNT(*) FROM dbo.WorkCentre WHERE WcCode = 'J12WC2'"));
                Assert.Equal(0, App.Scalar("SELECT COUNT(*) FROM dbo.OrganPopedom WHERE OrganCode = 'J12WC2'"));
                Assert.Equal(-1, Row(v, "WcCode", "J12WC2"));
            }
            finally { f.Close(); }
        }
    
        [Fact]
        public void Department_add_rename_delete_and_tree_menu()
        {
            FrmDeptDefine f = Ui.Open<FrmDeptDefine>();
            try
            {
                TreeView t = Select(f, "部门");
                Click(f, "tool_New");
                // The surrounding spaces are trimmed before saving, because the node is found
                // afterwards by the exact text J12总厂.
                Type(t, " J12总厂 ");
                Select(f, "J12总厂");
                // With J12总厂 selected, the new node becomes its child, and the database shows its
                // PaDeptId as the top node's id.
                Click(f, "tool_New");
                Type(t, "J12一车间");
                // A top-level department is stored with PaDeptId 0.
                int top = Convert.ToInt32(App.Scalar("SELECT DeptId FROM dbo.Department WHERE DeptName = 'J12总厂' AND PaDeptId = 0"));
                Assert.Equal(top, App.Scalar("SELECT PaDeptId FROM dbo.Department WHERE DeptName = 'J12一车间'"));
                Assert.Equal("J12一车间", Node(t, "J12总厂").Nodes.Cast<TreeNode>().Single().Text);

                // Renaming a saved node updates its row. The parent stays the same and the old
                // name is no longer in the table.
                Select(f, "J12一车间").SelectedNode.BeginEdit();
                Type(t, "J12二车间");
                Assert.Equal(top, App.Scalar("SELECT PaDeptId FROM dbo.Department WHERE DeptName = 'J12二车间'"));
                Assert.Equal(0, App.Scalar("SELECT COUNT(*) FROM dbo.Department WHERE DeptName = 'J12一车间'"));
                Select(f, "J12二车间").SelectedNode.BeginEdit();
                // Escape cancels the label edit, so the node keeps its text.
                Type(t, null);
                Assert.NotNull(Node(t, "J12二车间"));
                Ui.Shot(f, "department");

                // The context menu items collapse the tree, reload it and expand it again. After
                // the reload the saved J12总厂 node is present and expanded.
                Click(f, "全部折叠ToolStripMenuItem");
                Assert.False(Node(t, "部门").IsExpanded);
                Click(f, "刷新树ToolStripMenuItem");
                Click(f, "全部展开ToolStripMenuItem");
                Assert.True(Node(t, "J12总厂").IsExpanded);

                Select(f, "J12二车间");
                Ui.Answer(DialogResult.Yes);
                Click(f, "tool_Del");
                // Deleting the leaf asks once, removes its row and leaves J12总厂 with no child
                // nodes.
                Assert.Equal(new[] { "确认删除当前部门？" }, Ui.Messages);
                Assert.Equal(0, App.Scalar("SELECT COUNT(*) FROM dbo.Department WHERE DeptName = 'J12二车间'"));
                Assert.Empty(Node(t, "J12总厂").Nodes);
            }
            finally { f.Close(); }
        }

        /// <summary>
        /// gridView3 holds the format rows of a category, with ColName, ColText and ColType cells.
        /// </summary>
        private static GridView Formats(FrmMatCategory f) { return Ui.Get<GridView>(f, "gridView3"); }

        private static void NewFormat(GridView v, string name, string text, string type)
        {
            // Focusing NewItemRowHandle starts a row in the grid's new-item row. The three cells
            // are filled, and the commit must succeed.
            v.FocusedRowHandle = GridControl.NewItemRowHandle;
            Cell(v, "ColName", name);
            Cell(v, "ColText", text);
            Cell(v, "ColType", type);
            Assert.True(v.UpdateCurrentRow());
        }

        private static string[] Columns(string table)
        {
            // WHERE 1=2 returns no rows, only the schema. Each column comes back as name:CLR type,
            // for example ID:Int32.
            return App.Query("SELECT * FROM dbo." + table + " WHERE 1=2").Columns.Cast<DataColumn>().Select(c => c.ColumnName + ":" + c.DataType.Name).ToArray();
        }

        [Fact]
        public void MatCategory_add_edit_delete_with_its_table()
        {
            FrmMatCategory f = Ui.Open<FrmMatCategory>();
            try
            {
                TreeView t = Select(f, "胚料格式列表");
                App.Exec("INSERT INTO dbo.MatCategory (WhId, MaCaCode, MaCaName) VALUES (1, 'J12D', 'J12刷新')");
                // A row inserted behind the form's back shows up only after toolStripMenuItem1
                // reloads the tree. Nodes are labelled code - name.
                Click(f, "toolStripMenuItem1");
                Select(f, "胚料格式列表");
                Assert.NotNull(Node(t, "J12D - J12刷新"));
                Ui.Tool(f, 0);
                Ui.Get<TextEdit>(f, "txt_flbm").Text = "J12A";
                Ui.Get<TextEdit>(f, "txt_flmc").Text = "J12胚料";
                GridView v = Formats(f);
                NewFormat(v, "Thick", "厚度", "数字");
                NewFormat(v, "Batch", "批次", "字符");
                Ui.Shot(f, "matcategory");
                Ui.Answer();
                Ui.Tool(f, 4);
                Assert.Empty(Ui.Messages);
                int id = Convert.ToInt32(App.Scalar("SELECT MaCaId FROM dbo.MatCategory WHERE MaCaCode = 'J12A' AND MaCaName = 'J12胚料' AND WhId = 1"));
                // The type texts were saved as codes: 字符 as 0 and 数字 as 1.
                Assert.Equal(new[] { "Batch:0:批次", "Thick:1:厚度" }, App.Query("SELECT ColName, ColType, ColText FROM dbo.MatFormats WHERE MaCaId = @i ORDER BY ColName", P("@i", id))
                    .Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + r[2]));
                // Saving also creates MatFormats_ followed by the new MaCaId. Its columns are ID,
                // then one column per format row in entry order, so 数字 becomes Int32 and 字符
                // becomes String.
                Assert.Equal(new[] { "ID:Int32", "Thick:Int32", "Batch:String" }, Columns("MatFormats_" + id));

                Select(f, "胚料格式列表");
                Select(f, "J12A - J12胚料");
                Assert.Equal("J12胚料", Ui.Get<TextEdit>(f, "txt_flmc").Text);
                Assert.Equal(2, v.RowCount);
                Ui.Tool(f, 1);
                v.FocusedRowHandle = Row(v, "ColName", "Batch");
                // In edit mode this changes Batch's caption, removes Thick through
                // toolStripMenuItem2, and adds Mode and then renames it to Made.
                Cell(v, "ColText", "批号");
                v.FocusedRowHandle = Row(v, "ColName", "Thick");
                Click(f, "toolStripMenuItem2");
                NewFormat(v, "Mode", "日期", "时间");
                v.FocusedRowHandle = Row(v, "ColName", "Mode");
                Cell(v, "ColName", "Made");
                Ui.Tool(f, 4);
                Assert.Empty(Ui.Messages);
                Assert.Equal(new[] { "Batch:批号", "Made:日期" }, App.Query("SELECT ColName, ColText FROM dbo.MatFormats WHERE MaCaId = @i ORDER BY ColName", P("@i", id))
                    .Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]));
                // The table follows the edit: Thick is dropped, and the renamed column appears as
                // Made with type DateTime, the type for 时间.
                Assert.Equal(new[] { "ID:Int32", "Batch:String", "Made:DateTime" }, Columns("MatFormats_" + id));

                Select(f, "胚料格式列表");
                Select(f, "J12A - J12胚料");
                Ui.Answer(DialogResult.Yes);
                Ui.Tool(f, 2);
                Assert.Equal(new[] { "是否删除数据！" }, Ui.Messages);
                Assert.Equal(0, App.Scalar("SELECT COUNT(*) FROM dbo.MatCategory WHERE MaCaId = @i", P("@i", id)));
                Assert.Equal(0, App.Scalar("SELECT COUNT(*) FROM dbo.MatFormats WHERE MaCaId = @i", P("@i", id)));
                // The delete removes the category row and its format rows, and drops the
                // per-category table, so querying that table throws SqlException.
                Assert.Throws<SqlException>(() => App.Query("SELECT * FROM dbo.MatFormats_" + id));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void Overtime_add_browse_edit_delete()
        {
            Dept("J12加班部门", 0);
            App.Exec("INSERT INTO dbo.WorkCentre (WcCode, WcName, DeptId, CalId, Features, CalcMode) VALUES ('J12OT', 'J12加班中心', 1, 1, 2, 1)");
            FrmOvertime f = Ui.Open<FrmOvertime>();
            try
            {
                Select(f, "加班信息");
                Ui.Tool(f, 0);
                // Both lookups are given display names. The saved row holds the centre's code
                // J12OT, so the name was resolved to its key.
                Ui.Get<LookUpEdit>(f, "lok_dapt").Text = "J12加班部门";
                Ui.Get<LookUpEdit>(f, "lok_WcCode").Text = "J12加班中心";
                Ui.Get<TextEdit>(f, "txt_Proposer").Text = "J12张三";
                Ui.Get<DateEdit>(f, "date_ApprDate").EditValue = new DateTime(2026, 3, 5);
                Ui.Get<SpinEdit>(f, "txt_PerNum").EditValue = 3m;
                Ui.Get<SpinEdit>(f, "txt_ManHour").EditValue = 2.5m;
                Ui.Get<MemoEdit>(f, "txt_Reason").Text = "赶货";
                Ui.Get<MemoEdit>(f, "memo_ExecCircs").Text = "已完成";
                Ui.Answer();
                Ui.Tool(f, 4);
                Assert.Empty(Ui.Messages);
                DataTable dt = App.Query("SELECT * FROM dbo.Overtime WHERE Proposer = 'J12张三'");
                Assert.Single(dt.Rows);
                // The code is trimmed because the stored value may come back padded.
                Assert.Equal("J12OT", dt.Rows[0]["WcCode"].ToString().Trim());
                Assert.Equal(new DateTime(2026, 3, 5), dt.Rows[0]["ApprDate"]);
                Assert.Equal(2.5m, dt.Rows[0]["ManHour"]);
                Assert.Equal("赶货", dt.Rows[0]["Reason"]);

                Select(f, "加班信息");
                // Overtime records sit under a month node and then one node per proposer, labelled
                // 报备人- followed by the name.
                Select(f, "2026年03月");
                Select(f, "报备人-J12张三");
                Assert.Equal("赶货", Ui.Get<MemoEdit>(f, "txt_Reason").Text);
                Ui.Shot(f, "overtime");
                Ui.Tool(f, 1);
                Ui.Get<MemoEdit>(f, "txt_Reason").Text = "补货";
                Ui.Tool(f, 4);
                Assert.Empty(Ui.Messages);
                // Editing the reason updates the same proposer's record rather than adding a
                // second one, so Scalar finds the new text.
                Assert.Equal("补货", App.Scalar("SELECT Reason FROM dbo.Overtime WHERE Proposer = 'J12张三'"));

                Select(f, "加班信息");
                Select(f, "2026年03月");
                Select(f, "报备人-J12张三");
                Ui.Answer(DialogResult.Yes);
                Ui.Tool(f, 2);
                Assert.Equal(new[] { "是否要删除此信息！" }, Ui.Messages);
                Assert.Equal(0, App.Scalar("SELECT COUNT(*) FROM dbo.Overtime WHERE Proposer = 'J12张三'"));
                // After deletion both the row and the proposer's tree node are gone.
                Assert.Null(Node(Ui.Get<TreeView>(f, "Trvw_Navigation"), "报备人-J12张三"));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void Calendar_refuses_an_empty_name_and_a_used_calendar()
        {
            Cal("J12占位");
            int used = Cal("J12已用日历");
            // The work centre references J12已用日历 by CalId, which later blocks deleting that
            // calendar.
            App.Exec("INSERT INTO dbo.WorkCentre (WcCode, WcName, DeptId, CalId, Features, CalcMode) VALUES ('J12CAL', 'J12日历中心', 1, @c, 2, 1)", P("@c", used));
            FrmCalendar f = Ui.Open<FrmCalendar>();
            try
            {
                int count = Convert.ToInt32(App.Scalar("SELECT COUNT(*) FROM dbo.Calendar"));
                Select(f, "工厂日历列表");
                Ui.Tool(f, 0);
                Ui.Get<TextEdit>(f, "txt_CalName").Text = "  ";
                Ui.Tool(f, 4);
                // A name made only of spaces is refused with an error text on the field, and
                // Items[4] of the toolbar is still enabled afterwards.
                Assert.Equal("日历名称不允许为空！", Ui.Get<TextEdit>(f, "txt_CalName").ErrorText);
                Assert.True(Ui.Get<ToolStrip>(f, "TLSP_OptManage").Items[4].Enabled);
                Ui.Tool(f, 5);
                // The calendar count is unchanged after Tool(f, 5), so the blank entry was never
                // inserted.
                Assert.Equal(count, App.Scalar("SELECT COUNT(*) FROM dbo.Calendar"));

                Select(f, "工厂日历列表");
                Select(f, "J12已用日历");
                Ui.Answer();
                Ui.Tool(f, 2);
                // While the calendar is referenced, the refusal is the only message expected; no
                // confirmation comes before it.
                Assert.Equal(new[] { "该工厂日历已在工作中心被引用，不允许删除！" }, Ui.Messages);
                Ui.Answer(DialogResult.No);
                App.Exec("DELETE FROM dbo.WorkCentre WHERE WcCode = 'J12CAL'");
                Ui.Tool(f, 2);
                Assert.Equal(new[] { "是否要删除！" }, Ui.Messages);
                // Once the reference is deleted the confirmation appears. The row still exists
                // with its id after it, under the No answer set just before.
                Assert.Equal(used, App.Scalar("SELECT CalId FROM dbo.Calendar WHERE CalName = 'J12已用日历'"));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void WorkCentre_refuses_referenced_deletes_duplicates_and_closing_on_an_incomplete_row()
        {
            Cal("J12拒删日历");
            foreach (string c in new[] { "J12R1", "J12R2", "J12R3" })
                App.Exec("INSERT INTO dbo.WorkCentre (WcCode, WcName, DeptId, CalId, Features, CalcMode) VALUES (@c, @n, 1, 1, 2, 1)", P("@c", c), P("@n", c + "名"));
            // J12R1 is referenced by equipment and J12R2 by overtime, while J12R3 has no
            // references.
            App.Exec("INSERT INTO dbo.Equipment (WcCode, EquiName) VALUES ('J12R1', '磨床')");
            App.Exec("INSERT INTO dbo.Overtime (WcCode, Proposer) VALUES ('J12R2', 'J12李四')");
            FrmWorkCentre f = Ui.Open<FrmWorkCentre>();
            try
            {
                GridView v = Ui.Get<GridView>(f, "gridView2");
                v.FocusedRowHandle = Row(v, "WcCode", "J12R1");
                // The focused J12R1 and the two selected rows give the count of three in the
                // prompt.
                v.SelectRow(Row(v, "WcCode", "J12R2"));
                v.SelectRow(Row(v, "WcCode", "J12R3"));
                Ui.Answer(DialogResult.Yes);
                Click(f, "tool_Del");
                // Both refusals arrive in one message, one line each ending in a newline, with
                // J12R2 before J12R1. Only the unreferenced J12R3 is deleted.
                Assert.Equal(new[] { "确认删除当前选中3条记录？", "‘J12R2名’已在加班记录被引用，不允许删除！\n‘J12R1名’已在设备资料被引用，不允许删除！\n" }, Ui.Messages);
                Assert.Equal(2, App.Scalar("SELECT COUNT(*) FROM dbo.WorkCentre WHERE WcCode IN ('J12R1', 'J12R2', 'J12R3')"));
                Assert.Equal(-1, Row(v, "WcCode", "J12R3"));

                Ui.Answer();
                Click(f, "tool_New");
                Cell(v, "WcCode", "J12R1");
                Cell(v, "WcName", "重复");
                Cell(v, "CalId", "J12拒删日历");
                Cell(v, "Features", "加工");
                Cell(v, "CalcMode", "按工时");
                // DeptId is set directly instead of through the department popup.
                v.SetFocusedRowCellValue(v.Columns["DeptId"], 1);
                v.UpdateCurrentRow();
                // Reusing an existing code fails on commit with a primary-key message, and the
                // existing row keeps its name.
                Assert.Contains("PRIMARY KEY", Ui.Messages.Single());
                Assert.Equal("J12R1名", App.Scalar("SELECT RTRIM(WcName) FROM dbo.WorkCentre WHERE WcCode = 'J12R1'"));

                Ui.Answer(DialogResult.Yes);
                Click(f, "tool_New");
                Cell(v, "WcCode", "J12R4");
                // A new row without a name keeps the form open. The single message mentions 中心名称,
                // and nothing is written for J12R4.
                f.Close();
                Assert.False(f.IsDisposed);
                Assert.Contains("中心名称", Ui.Messages.Single());
                Assert.Equal(0, App.Scalar("SELECT COUNT(*) FROM dbo.WorkCentre WHERE WcCode = 'J12R4'"));
                Ui.Answer(DialogResult.No);
            }
            finally { f.Close(); }
            // The Close in finally, after a different answer has been set, does dispose the form.
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void Department_refuses_bad_names_and_used_departments()
        {
            int used = Dept("J12有中心", 0);
            App.Exec("INSERT INTO dbo.WorkCentre (WcCode, WcName, DeptId, CalId, Features, CalcMode) VALUES ('J12DW', 'J12部门中心', @d, 1, 2, 1)", P("@d", used));
            Dept("J12子级", Dept("J12有子级", 0));
            // Three departments block deletion for different reasons: a work centre uses J12有中心,
            // J12有子级 has a child, and an overtime record uses J12有加班.
            App.Exec("INSERT INTO dbo.Overtime (DeptId, Proposer) VALUES (@d, 'J12王五')", P("@d", Dept("J12有加班", 0)));
            FrmDeptDefine f = Ui.Open<FrmDeptDefine>();
            try
            {
                TreeView t = Select(f, "部门");
                int count = Convert.ToInt32(App.Scalar("SELECT COUNT(*) FROM dbo.Department"));
                Click(f, "tool_New");
                Ui.Answer();
                // Type asserts IsEditing each time, so after each refusal the same label edit
                // stays open for the next attempt: blank, a duplicate name, then 31 characters.
                Type(t, " ");
                Type(t, "J12有中心");
                Type(t, new string('长', 31));
                Type(t, null);
                // Each refusal gives its own message in this order. After Escape no department row
                // has been added, and no node with empty text is left.
                Assert.Equal(new[] { "‘部门名称’不允许为空！", "系统已存在该‘部门名称’，请重新录入！", "无法设置列‘部门名称’。此值违反了此列的 MaxLength 限制。" }, Ui.Messages);
                Assert.Equal(count, App.Scalar("SELECT COUNT(*) FROM dbo.Department"));
                Assert.Null(Node(t, ""));

                Ui.Answer(DialogResult.OK, DialogResult.OK, DialogResult.OK);
                foreach (string name in new[] { "J12有中心", "J12有子级", "J12有加班" })
                {
                    Select(f, name);
                    Click(f, "tool_Del");
                }
                // Each delete shows only its refusal and no confirmation, and the department count
                // does not change.
                Assert.Equal(new[] { "‘J12有中心’已被工作中心被引用，不允许删除！", "‘J12有子级’下还有子级部门，不允许删除！", "‘J12有加班’已被加班引用，不允许删除！" }, Ui.Messages);
                Assert.Equal(count, App.Scalar("SELECT COUNT(*) FROM dbo.Department"));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void MatCategory_checks_codes_names_and_column_names()
        {
            App.Exec("INSERT INTO dbo.MatCategory (WhId, MaCaCode, MaCaName) VALUES (1, 'J12B', 'J12已有')");
            FrmMatCategory f = Ui.Open<FrmMatCategory>();
            try
            {
                Select(f, "胚料格式列表");
                Ui.Tool(f, 0);
                TextEdit code = Ui.Get<TextEdit>(f, "txt_flbm"), name = Ui.Get<TextEdit>(f, "txt_flmc");
                Ui.Answer();
                Ui.Tool(f, 4);
                // Saving reports one missing item at a time, in order: the code, then the name,
                // then the need for at least one format row.
                Assert.Equal("分类编号不能为空！", code.ErrorText);
                code.Text = "J12C";
                Ui.Tool(f, 4);
                Assert.Equal("分类名称不能为空！", name.ErrorText);
                name.Text = "J12新";
                Ui.Tool(f, 4);
                Assert.Equal(new[] { "至少需要一条明细信息！" }, Ui.Messages);

                code.Text = "J12B";
                code.Focus();
                name.Focus();
                // The duplicate checks run when focus leaves a field, because J12B already exists
                // as a code and J12已有 as a name.
                Assert.Equal("分类编号已经存在！", code.ErrorText);
                name.Text = "J12已有";
                code.Text = "J12C";
                name.Focus();
                code.Focus();
                Assert.Equal("分类名称已经存在！", name.ErrorText);

                GridView v = Formats(f);
                NewFormat(v, "Len", "长度", "数字");
                v.FocusedRowHandle = GridControl.NewItemRowHandle;
                v.FocusedColumn = v.Columns["ColName"];
                string[] errors = new[] { "1a", "a-b", "Len", " " }.Select(text =>
                {
                    v.ShowEditor();
                    v.ActiveEditor.EditValue = text;
                    // Each bad ColName is refused when posted: a leading digit, a hyphen, a name
                    // already in the grid (Len), and a blank. HideEditor drops the value before
                    // the next attempt.
                    Assert.False(v.PostEditor());
                    string err = v.ActiveEditor.ErrorText;
                    v.HideEditor();
                    return err;
                }).ToArray();
                Assert.Equal(new[] { "用字母或下划线开头!", "用字母、数字或下划线构成!", "输入的列标识已经存在！", "不允许为空！" }, errors);
                Ui.Tool(f, 5);
                // After Tool(f, 5), no category with code J12C exists.
                Assert.Equal(0, App.Scalar("SELECT COUNT(*) FROM dbo.MatCategory WHERE MaCaCode = 'J12C'"));

                // A column named like the table's own ID can't be added to MatFormats_n: the save says so.
                Ui.Tool(f, 0);
                code.Text = "J12E";
                name.Text = "J12错列";
                NewFormat(v, "ID", "编号", "数字");
                Ui.Answer();
                Ui.Tool(f, 4);
                // The error comes back as a single message beginning 返回错误：.
                Assert.StartsWith("返回错误：", Assert.Single(Ui.Messages));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void Overtime_requires_proposer_reason_and_date()
        {
            FrmOvertime f = Ui.Open<FrmOvertime>();
            try
            {
                int count = Convert.ToInt32(App.Scalar("SELECT COUNT(*) FROM dbo.Overtime"));
                Select(f, "加班信息");
                Ui.Tool(f, 0);
                Ui.Get<DateEdit>(f, "date_ApprDate").EditValue = null;
                // With the date cleared and both proposer and reason empty, one save attempt sets
                // an error text on all three fields, and Items[4] is still enabled afterwards.
                Ui.Tool(f, 4);
                Assert.Equal("报备人不能为空", Ui.Get<TextEdit>(f, "txt_Proposer").ErrorText);
                Assert.Equal("事由不能为空", Ui.Get<MemoEdit>(f, "txt_Reason").ErrorText);
                Assert.Equal("报备日期不能为空", Ui.Get<DateEdit>(f, "date_ApprDate").ErrorText);
                Assert.True(Ui.Get<ToolStrip>(f, "TLSP_OptManage").Items[4].Enabled);
                Ui.Tool(f, 5);
                Assert.Equal(count, App.Scalar("SELECT COUNT(*) FROM dbo.Overtime"));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void Without_the_edit_right_the_forms_are_read_only()
        {
            App.Exec("INSERT INTO dbo.UserInfo (UID, UserName, UserAlias) VALUES (12, 'j12', 'J12职员')");
            // User 12 is created with no rights and made current. The finally block signs user 1
            // back in so later tests run as that user.
            App.SignIn(12);
            try
            {
                foreach (Form e in new Form[] { Ui.Open<FrmCalendar>(), Ui.Open<FrmOvertime>() })
                {
                    ToolStripItemCollection items = Ui.Get<ToolStrip>(e, "TLSP_OptManage").Items;
                    // Items 0, 1, 2, 4 and 5 of the toolbar are hidden, while item 15 stays
                    // available.
                    Assert.Equal(new[] { false, false, false, false, false }, new[] { 0, 1, 2, 4, 5 }.Select(i => items[i].Available));
                    Assert.True(items[15].Available);
                    e.Close();
                }
                FrmWorkCentre w = Ui.Open<FrmWorkCentre>();
                Assert.False(Ui.Get<ToolStripItem>(w, "tool_New").Available || Ui.Get<ToolStripItem>(w, "tool_Del").Available);
                // The work-centre grid cannot be edited, in addition to its new and delete items
                // being hidden.
                Assert.False(Ui.Get<GridView>(w, "gridView2").OptionsBehavior.Editable);
                w.Close();
                FrmDeptDefine d = Ui.Open<FrmDeptDefine>();
                Assert.False(Ui.Get<ToolStripItem>(d, "tool_New").Available || Ui.Get<ToolStripItem>(d, "tool_Del").Available);
                // LabelEdit is off, so department names cannot be typed into the tree.
                Assert.False(Select(d, "部门").LabelEdit);
                d.Close();
                // FrmMatCategory makes no Censor.License call: its bar stays as for everyone.
                FrmMatCategory m = Ui.Open<FrmMatCategory>();
                Assert.True(Ui.Get<ToolStrip>(m, "TLSP_OptManage").Items[0].Available);
                m.Close();
            }
            finally { App.SignIn(1); }
        }
}
}
