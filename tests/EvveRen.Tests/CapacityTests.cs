/*
 * Drives the work-centre tree forms (workstage, technics, capacity role and capacity category),
 * the capacity sheet grid and the craft card form through their real controls against the test
 * database. Each test seeds rows whose codes start with J13 through App.Exec, opens a form,
 * selects tree nodes, clicks named toolbar items or buttons, and types into label editors or grid
 * cells. It then checks both the stored rows and what the tree or grid shows. Replies to message
 * boxes are queued beforehand with Ui.Answer, and the texts shown are read back in order from
 * Ui.Messages. Application.DoEvents follows each action so queued UI work runs before the asserts.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using EvveRen.Base;
using Xunit;

namespace EvveRen.Tests
{
    [Collection("app")]
    public class CapacityTests
    {
        /// <summary>
        /// Maps null to DBNull.Value so a null argument is sent as SQL NULL.
        /// </summary>
        private static SqlParameter P(string name, object value) { return new SqlParameter(name, value ?? DBNull.Value); }

        /// <summary>
        /// Inserts a work centre with fixed department, calendar, features and calc-mode values.
        /// Only the code and the name vary, and the name is the text the tests later look for among
        /// the tree nodes.
        /// </summary>
        private static void WorkCentre(string code, string name)
        {
            App.Exec("INSERT INTO dbo.WorkCentre (WcCode, WcName, DeptId, CalId, Features, CalcMode) VALUES (@c, @n, 1, 1, 2, 1)", P("@c", code), P("@n", name));
        }

        /// <summary>
        /// Builds the form with its parameterless constructor and shows it, which raises Load. It
        /// then pumps messages once so the tree is filled before the caller searches it.
        /// </summary>
        private static Form Open(Type type)
        {
            Form f = (Form)Activator.CreateInstance(type);
            f.Show();
            Application.DoEvents();
            return f;
        }

        // The node with this text anywhere in the tree (null when absent).
        private static TreeNode Node(TreeView t, string text)
        {
            Func<TreeNodeCollection, TreeNode> find = null;
            // find is declared before it is assigned so the lambda can call itself. The search is
            // depth-first in node order, so when two nodes share a text the earliest one in the
            // tree wins.
            find = nodes => nodes.Cast<TreeNode>().Select(n => n.Text == text ? n : find(n.Nodes)).FirstOrDefault(n => n != null);
            return find(t.Nodes);
        }

        // Types into the open label editor and presses Enter (null: presses Esc).
        private static void Type(TreeView t, string text)
        {
            TreeNode n = t.SelectedNode;
            // The caller must have opened the label editor first, through a New click or
            // BeginEdit.
            Assert.True(n.IsEditing);
            // The label editor is the visible TextBox child of the TreeView; First throws when no
            // editor is showing.
            TextBox box = t.Controls.OfType<TextBox>().First(b => b.Visible);
            // For Esc the box keeps its current text, so the edit is cancelled with whatever was
            // typed before.
            if (text != null) box.Text = text;
            // OnKeyDown is protected and is reached by reflection. The key is raised on the box
            // itself, as a real keypress would be.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(box, new object[] { new KeyEventArgs(text == null ? Keys.Escape : Keys.Return) });
            Application.DoEvents();
        }

        private static void Click(Form f, string item)
        {
            // The member is looked up on the form by name. Toolbar and menu items and
            // SimpleButtons are both clicked with PerformClick; any other type fails the cast.
            object o = Ui.Get<object>(f, item);
            if (o is ToolStripItem) ((ToolStripItem)o).PerformClick(); else ((SimpleButton)o).PerformClick();
            Application.DoEvents();
        }

        private static string[] Names(string sql, params SqlParameter[] ps)
        {
            // Values are trimmed so that padded column values compare equal to the typed names.
            // Row order is whatever the query returns.
            return App.Query(sql, ps).Rows.Cast<DataRow>().Select(r => r[0].ToString().Trim()).ToArray();
        }

        /// <summary>
        /// Runs once for each tree form. Each form keeps its items in its own table keyed by
        /// WcCode, so namesSql reads what the form saved under the centre.
        /// </summary>
        [Theory]
        [InlineData(typeof(frmWorkstage), "SELECT WsName FROM dbo.Workstage WHERE WcCode = @w")]
        [InlineData(typeof(frmTechnics), "SELECT TeName FROM dbo.Technics WHERE WcCode = @w")]
        [InlineData(typeof(frmCapacityRole), "SELECT CrName FROM dbo.CapacityRole WHERE WcCode = @w")]
        public void Add_rename_delete_and_refresh_under_a_work_centre(Type type, string namesSql)
        {
            // The type name goes into the code and the display name so the three runs do not
            // collide. Substring(3) drops the first three letters: for frmTechnics, wc is
            // J13frmTechnics and wcName is J13中心Technics.
            string wc = "J13" + type.Name, wcName = "J13中心" + type.Name.Substring(3);
            WorkCentre(wc, wcName);
            Form f = Open(type);
            TreeView t = Ui.Get<TreeView>(f, "Trvw_Navigation");
            t.SelectedNode = Node(t, wcName);
            // New with the centre selected opens a label editor on a new child node. The typed
            // name is padded, and the asserts show it stored and displayed trimmed.
            Click(f, "tool_New");
            Type(t, "  粗磨 ");
            Assert.Equal(new[] { "粗磨" }, Names(namesSql, P("@w", wc)));
            Assert.Equal("粗磨", Node(t, wcName).Nodes.Cast<TreeNode>().Single().Text);
            // Renaming the saved node ended with Esc keeps it.
            t.SelectedNode = Node(t, "粗磨");
            t.SelectedNode.BeginEdit();
            Type(t, null);
            Assert.NotNull(Node(t, "粗磨"));

            // A second edit ended with Enter renames both the stored row and the node.
            t.SelectedNode.BeginEdit();
            Type(t, "精磨");
            Assert.Equal(new[] { "精磨" }, Names(namesSql, P("@w", wc)));
            Ui.Shot(f, type.Name);

            // The collapse, refresh and expand sequence makes the renamed item come back from the
            // database under its centre, rather than from the old nodes.
            Click(f, "全部折叠ToolStripMenuItem");
            Assert.False(Node(t, wcName).IsExpanded);
            Click(f, "刷新树ToolStripMenuItem");
            Click(f, "全部展开ToolStripMenuItem");
            Assert.True(Node(t, wcName).IsExpanded);
            Assert.Equal("精磨", Node(t, wcName).Nodes.Cast<TreeNode>().Single().Text);

            t.SelectedNode = Node(t, "精磨");
            // The Yes reply is queued before Delete so the delete confirmation is accepted.
            Ui.Answer(DialogResult.Yes);
            Click(f, "tool_Del");
            Assert.Empty(Names(namesSql, P("@w", wc)));
            Assert.Empty(Node(t, wcName).Nodes);
            // Delete pressed while a fresh node is still being edited must leave the table empty.
            Click(f, "tool_New");
            Click(f, "tool_Del");
            Assert.Empty(Names(namesSql, P("@w", wc)));
            f.Close();
        }

        /// <summary>
        /// Each row gives the form, the caption of its name column, SQL seeding an item named 已用,
        /// SQL that makes another table refer to that item, and the message a refused delete shows.
        /// </summary>
        [Theory]
        [InlineData(typeof(frmWorkstage), "工序名称", "INSERT INTO dbo.Workstage (WcCode, WsName) VALUES (@w, '已用')",
            "INSERT INTO dbo.ManuDispatch_d (MdNo, WsId) SELECT 'J13', WsId FROM dbo.Workstage WHERE WcCode = @w", "该工序已被生产派工明细被引用，不允许删除！")]
        [InlineData(typeof(frmTechnics), "工艺名称", "INSERT INTO dbo.Technics (WcCode, TeName) VALUES (@w, '已用')",
            "INSERT INTO dbo.CapacitySheet (WcCode, TeId) SELECT @w, TeId FROM dbo.Technics WHERE WcCode = @w", "该工艺已被单项产能被引用，不允许删除！")]
        [InlineData(typeof(frmCapacityRole), "产能角色", "INSERT INTO dbo.CapacityRole (WcCode, CrName) VALUES (@w, '已用')",
            "INSERT INTO dbo.RatedCapacity (WcCode, CrId) SELECT @w, CrId FROM dbo.CapacityRole WHERE WcCode = @w", "该产能角色已被额定产能被引用，不允许删除！")]
        public void Names_and_deletes_are_refused_as_the_code_checks(Type type, string caption, string itemSql, string refSql, string refMsg)
        {
            string wc = "J13R" + type.Name, wcName = "J13拒" + type.Name.Substring(3);
            WorkCentre(wc, wcName);
            App.Exec(itemSql, P("@w", wc));
            // Counts rows in the form's own table for this centre, choosing the table by form
            // type. At the end this count must still be 1, the seeded item.
            string names = "SELECT COUNT(*) FROM dbo." + (type == typeof(frmWorkstage) ? "Workstage" : type == typeof(frmTechnics) ? "Technics" : "CapacityRole") + " WHERE WcCode = @w";
            Form f = Open(type);
            TreeView t = Ui.Get<TreeView>(f, "Trvw_Navigation");
            t.SelectedNode = Node(t, wcName);
            Click(f, "tool_New");
            // An empty reply list is queued before the bad names are typed. An all-blank name and
            // a 31-character name each give one message, the second coming from the column's
            // MaxLength.
            Ui.Answer();
            Type(t, "   ");
            Type(t, new string('长', 31));
            Assert.Equal(new[] { "‘" + caption + "’不允许为空！", "无法设置列‘" + caption + "’。此值违反了此列的 MaxLength 限制。" }, Ui.Messages);
            // The duplicate-name check is exercised only on the capacity role form, by typing the
            // seeded name again.
            if (type == typeof(frmCapacityRole))
            {
                Ui.Answer();
                Type(t, "已用");
                Assert.Equal(new[] { "系统已存在该‘产能角色’，请重新录入！" }, Ui.Messages);
            }
            // After Esc, only the seeded item remains under the centre, so none of the refused
            // names left a node behind.
            Type(t, null);
            Assert.Equal(new[] { "已用" }, Node(t, wcName).Nodes.Cast<TreeNode>().Select(n => n.Text));

            t.SelectedNode = Node(t, "已用");
            // OK answers the notice that New on an item node is not allowed, and No declines the
            // first delete confirmation.
            Ui.Answer(DialogResult.OK, DialogResult.No);
            Click(f, "tool_New");
            Click(f, "tool_Del");
            // Once a reference exists, the second Delete is refused with refMsg. The message list
            // shows that no confirmation is asked first in that case.
            App.Exec(refSql, P("@w", wc));
            Click(f, "tool_Del");
            // Replace strips 名称 from the caption: 工序名称 gives 确认删除当前工序？, while 产能角色 passes through
            // unchanged.
            Assert.Equal(new[] { "请在工作中心节点上新增数据！", "确认删除当前" + caption.Replace("名称", "") + "？", refMsg }, Ui.Messages);
            Assert.Equal(1, App.Scalar(names, P("@w", wc)));
            f.Close();
        }

        [Fact]
        public void Capacity_categories_are_added_under_a_centre_or_a_category_renamed_and_deleted()
        {
            WorkCentre("J13CC", "J13类别中心");
            var f = Ui.Open<frmCapacityCategory>();
            TreeView t = Ui.Get<TreeView>(f, "Trvw_Navigation");
            t.SelectedNode = Node(t, "J13类别中心");
            // Categories can be added under a centre or under another category. The stored PaCaId
            // links a child to its parent.
            Click(f, "tool_New");
            Type(t, "大类");
            t.SelectedNode = Node(t, "大类");
            Click(f, "tool_New");
            Type(t, "小类");
            t.SelectedNode = Node(t, "小类");
            t.SelectedNode.BeginEdit();
            Type(t, "细类");
            // The self-join on PaCaId pairs each category with its parent's name. The top-level
            // row joins to nothing, so its parent part prints empty and the row reads 大类|.
            DataTable dt = App.Query("SELECT c.CaCaName, p.CaCaName FROM dbo.CapacityCategory c LEFT JOIN dbo.CapacityCategory p ON p.CaCaId = c.PaCaId WHERE c.WcCode = 'J13CC' ORDER BY c.CaCaId");
            Assert.Equal(new[] { "大类|", "细类|大类" }, dt.Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]));
            // FullPath is cut at J13 so that any root nodes above the centre do not affect the
            // comparison.
            Assert.Equal("J13类别中心\\大类\\细类", Node(t, "细类").FullPath.Substring(Node(t, "细类").FullPath.IndexOf("J13")));
            Ui.Shot(f, "frmCapacityCategory");

            Click(f, "全部折叠ToolStripMenuItem");
            Click(f, "刷新树ToolStripMenuItem");
            Click(f, "全部展开ToolStripMenuItem");
            Assert.True(Node(t, "大类").IsExpanded);
            t.SelectedNode = Node(t, "细类");
            // Deleting a leaf category asks once, then removes both the row and the node, leaving
            // 大类 with no children.
            Ui.Answer(DialogResult.Yes);
            Click(f, "tool_Del");
            Assert.Equal(new[] { "确认删除当前产能分类？" }, Ui.Messages);
            Assert.Equal(new[] { "大类" }, Names("SELECT CaCaName FROM dbo.CapacityCategory WHERE WcCode = 'J13CC'"));
            Assert.Empty(Node(t, "大类").Nodes);
            f.Close();
        }

        [Fact]
        public void Capacity_category_names_and_deletes_are_refused_as_the_code_checks()
        {
            WorkCentre("J13CR", "J13类别拒");
            // Seeds 父 at top level (PaCaId 0) and 子 as its child.
            App.Exec("INSERT INTO dbo.CapacityCategory (WcCode, CaCaName, PaCaId) VALUES ('J13CR', '父', 0)");
            App.Exec("INSERT INTO dbo.CapacityCategory (WcCode, CaCaName, PaCaId) SELECT 'J13CR', '子', CaCaId FROM dbo.CapacityCategory WHERE CaCaName = '父'");
            var f = Ui.Open<frmCapacityCategory>();
            TreeView t = Ui.Get<TreeView>(f, "Trvw_Navigation");
            // New with the first root node selected opens no label editor.
            t.SelectedNode = t.Nodes[0];
            Click(f, "tool_New");
            Assert.False(t.SelectedNode.IsEditing);
            t.SelectedNode = Node(t, "J13类别拒");
            Click(f, "tool_New");
            Ui.Answer();
            Type(t, " ");
            Type(t, new string('长', 31));
            Type(t, null);
            Assert.Equal(new[] { "‘产能类别’不允许为空！", "无法设置列‘产能类别’。此值违反了此列的 MaxLength 限制。" }, Ui.Messages);
            // Only 父 hangs directly under the centre, since 子 sits under 父.
            Assert.Equal(new[] { "父" }, Node(t, "J13类别拒").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Node(t, "J13类别拒").Collapse();
            Node(t, "J13类别拒").Expand();

            t.SelectedNode = Node(t, "父");
            // Four replies for the four boxes the following Delete clicks raise: three OK for the
            // refusals, then No for the final confirmation.
            Ui.Answer(DialogResult.OK, DialogResult.OK, DialogResult.OK, DialogResult.No);
            // 父 still has the child 子, so this Delete is refused.
            Click(f, "tool_Del");
            Node(t, "父").Expand();
            t.SelectedNode = Node(t, "子");
            // 子 is referenced first from CapacitySheet and then, after that row is removed, from
            // ManuRoute. Each reference blocks the delete with its own message.
            App.Exec("INSERT INTO dbo.CapacitySheet (WcCode, CaCaId) SELECT 'J13CR', CaCaId FROM dbo.CapacityCategory WHERE CaCaName = '子'");
            Click(f, "tool_Del");
            App.Exec("DELETE FROM dbo.CapacitySheet WHERE WcCode = 'J13CR'");
            App.Exec("INSERT INTO dbo.ManuRoute (WsNo, WcCode, CaCaId) SELECT 'J13', 'J13CR', CaCaId FROM dbo.CapacityCategory WHERE CaCaName = '子'");
            Click(f, "tool_Del");
            App.Exec("DELETE FROM dbo.ManuRoute WHERE WsNo = 'J13'");
            // With no references left, the confirmation appears. The queued No keeps the row, so
            // both categories remain and the count is 2.
            Click(f, "tool_Del");
            Assert.Equal(new[] { "该产能下还有子级产能，不允许删除！", "该产能已被产能计算表被引用，不允许删除！", "该产能已被生产路线引用，不允许删除！", "确认删除当前产能分类？" }, Ui.Messages);
            Assert.Equal(2, App.Scalar("SELECT COUNT(*) FROM dbo.CapacityCategory WHERE WcCode = 'J13CR'"));
            f.Close();
        }

        // The user clicks the cell of row handle h and column field, enters value and leaves the cell.
        private static void Cell(GridView v, int h, string field, object value)
        {
            v.FocusedRowHandle = h;
            v.FocusedColumn = v.Columns[field];
            // ShowEditor opens the in-place editor on the focused cell. CloseEditor posts its
            // value to the row, as leaving the cell does.
            v.ShowEditor();
            v.ActiveEditor.EditValue = value;
            v.CloseEditor();
            Application.DoEvents();
        }

        private static int TeId(string wc, string name)
        {
            // The lookup is limited to the centre because technic names are only matched within
            // one centre here.
            return (int)App.Scalar("SELECT TeId FROM dbo.Technics WHERE WcCode = @w AND TeName = @n", P("@w", wc), P("@n", name));
        }

        private static string Sheet(string wc)
        {
            // Flattens the centre's sheet rows, ordered by CsRowId, into
            // "name,ManHour,Cycle,CsRowId" joined with ';'. The expected strings show 3m read back
            // as 3.0.
            return string.Join(";", App.Query("SELECT t.TeName, s.ManHour, s.Cycle, s.CsRowId FROM dbo.CapacitySheet s LEFT JOIN dbo.Technics t ON t.TeId = s.TeId WHERE s.WcCode = @w ORDER BY s.CsRowId", P("@w", wc))
                .Rows.Cast<DataRow>().Select(r => r[0].ToString().Trim() + "," + r[1] + "," + r[2] + "," + r[3]));
        }

        private static void AddSheetRow(Form f, GridView v, string wc, string technic, decimal manHour, decimal cycle)
        {
            // simpleButton7 appends a row, and the next line takes the focused handle as that new
            // row. A null technic leaves TeId unset, so the missing-technic check can be reached.
            Click(f, "simpleButton7");
            int h = v.FocusedRowHandle;
            if (technic != null) Cell(v, h, "TeId", TeId(wc, technic));
            Cell(v, h, "ManHour", manHour);
            Cell(v, h, "Cycle", cycle);
        }

        private static FrmCapacitySheet OpenSheet(string centre, string category)
        {
            var f = Ui.Open<FrmCapacitySheet>();
            TreeView t = Ui.Get<TreeView>(f, "Trvw_Navigation");
            // The centre is expanded before its category node is searched for and selected.
            Node(t, centre).Expand();
            t.SelectedNode = Node(t, category);
            return f;
        }

        [Fact]
        public void Capacity_sheet_rows_are_added_picked_moved_removed_and_saved()
        {
            WorkCentre("J13CS", "J13产能中心");
            App.Exec("INSERT INTO dbo.Technics (WcCode, TeName) VALUES ('J13CS', '切割'), ('J13CS', '研磨'), ('J13CS', '抛光')");
            App.Exec("INSERT INTO dbo.CapacityCategory (WcCode, CaCaName, PaCaId) VALUES ('J13CS', '圆片', 0)");
            var f = OpenSheet("J13产能中心", "圆片");
            GridView v = Ui.Get<GridView>(f, "gridView1");
            Ui.Answer();
            // Toolbar item 1 is edit, 4 is save and 5 is cancel, in the toolbar order listed in
            // FoundationTests.
            Ui.Tool(f, 1);
            AddSheetRow(f, v, "J13CS", "切割", 1.5m, 2m);
            AddSheetRow(f, v, "J13CS", "研磨", 3m, 4m);
            // simpleButton4 runs with the last added row, 研磨, focused. The save shows 研磨 first
            // with CsRowId 1, so the button moved that row up one place.
            Click(f, "simpleButton4");
            Ui.Shot(f, "FrmCapacitySheet");
            Ui.Tool(f, 4);
            Assert.Equal("研磨,3.0,4.0,1;切割,1.5,2.0,2", Sheet("J13CS"));

            Ui.Tool(f, 1);
            AddSheetRow(f, v, "J13CS", "抛光", 5m, 6m);
            // The grid starts as 研磨, 切割, 抛光. simpleButton5 on row 0 gives 切割, 研磨, 抛光, and
            // simpleButton6 on row 0 then drops 切割. The saved result 研磨 1, 抛光 2 is the only
            // outcome consistent with a move down followed by a remove, and CsRowId is renumbered.
            v.FocusedRowHandle = 0;
            Click(f, "simpleButton5");
            v.FocusedRowHandle = 0;
            Click(f, "simpleButton6");
            Ui.Tool(f, 4);
            Assert.Equal("研磨,3.0,4.0,1;抛光,5.0,6.0,2", Sheet("J13CS"));

            Ui.Tool(f, 1);
            AddSheetRow(f, v, "J13CS", "切割", 7m, 8m);
            // Cancel discards the unsaved 切割 row without a message. The grid reloads the two saved
            // rows, and ManHour is no longer editable once the form is back to browsing.
            Ui.Tool(f, 5);
            Assert.Empty(Ui.Messages);
            Assert.Equal("研磨,3.0,4.0,1;抛光,5.0,6.0,2", Sheet("J13CS"));
            Assert.Equal(new[] { "研磨", "抛光" }, Enumerable.Range(0, v.RowCount).Select(h => v.GetRowCellDisplayText(h, v.Columns["TeId"])));
            Assert.False(v.Columns["ManHour"].OptionsColumn.AllowEdit);
            TreeView t = Ui.Get<TreeView>(f, "Trvw_Navigation");
            Click(f, "刷新树ToolStripMenuItem");
            Click(f, "全部展开ToolStripMenuItem");
            Assert.True(Node(t, "J13产能中心").IsExpanded);
            Click(f, "全部折叠ToolStripMenuItem");
            Assert.False(Node(t, "J13产能中心").IsExpanded);
            f.Close();
        }

        [Fact]
        public void Capacity_sheet_edits_and_saves_are_refused_as_the_code_checks()
        {
            WorkCentre("J13CN", "J13无工艺中心");
            WorkCentre("J13CK", "J13核对中心");
            App.Exec("INSERT INTO dbo.Technics (WcCode, TeName) VALUES ('J13CK', '切割'), ('J13CK', '研磨')");
            App.Exec("INSERT INTO dbo.CapacityCategory (WcCode, CaCaName, PaCaId) VALUES ('J13CN', '无工艺类', 0), ('J13CK', '核对类', 0)");
            var f = OpenSheet("J13无工艺中心", "无工艺类");
            // A centre without technics refuses Edit with a message, and the form stays in Browse.
            Ui.Answer();
            Ui.Tool(f, 1);
            Assert.Equal(new[] { "该工作中心尚未定义工艺！" }, Ui.Messages);
            Assert.True(f.CurrFormEditMode == BaseLibary.BaseDefine.BaseEnum.FormEditMode.Browse);
            f.Close();

            f = OpenSheet("J13核对中心", "核对类");
            GridView v = Ui.Get<GridView>(f, "gridView1");
            Ui.Tool(f, 1);
            Ui.Answer();
            // From here, each save attempt meets one refusal, and the assert lists them in order.
            // The grid keeps its two rows and nothing is written.
            Click(f, "simpleButton7");
            Click(f, "simpleButton7");
            Ui.Tool(f, 4);
            Cell(v, 0, "TeId", TeId("J13CK", "切割"));
            Ui.Tool(f, 4);
            Cell(v, 0, "ManHour", 1m);
            Ui.Tool(f, 4);
            Cell(v, 0, "Cycle", 1m);
            AddSheetRow(f, v, "J13CK", null, 2m, 2m);
            Cell(v, 1, "TeId", TeId("J13CK", "切割"));
            Ui.Tool(f, 4);
            Assert.Equal(new[] { "请在新增行中选择工艺！", "请在新增行中选择工艺！", "请在新增行中填写加工工时，不允许小于或等于‘0’！",
                "请在新增行中填写加工周期，不允许小于或等于‘0’！", "同一产能类别中工艺不允许重复！", "请在新增行中选择工艺！" }, Ui.Messages);
            Assert.Equal(2, v.RowCount);
            Assert.Equal("", Sheet("J13CK"));
            // Clearing TeId back to DBNull is refused as a missing technic as well.
            Cell(v, 1, "TeId", DBNull.Value);
            Ui.Tool(f, 4);
            Assert.Equal("请在新增行中选择工艺！", Ui.Messages.Last());
            Assert.Equal("", Sheet("J13CK"));
            // With distinct technics on both rows the save succeeds, and the rows are numbered 1
            // and 2.
            Cell(v, 1, "TeId", TeId("J13CK", "研磨"));
            Ui.Tool(f, 4);
            Assert.Equal("切割,1.0,1.0,1;研磨,2.0,2.0,2", Sheet("J13CK"));
            f.Close();
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            // Yields every descendant control depth-first, each parent before its children.
            return c.Controls.Cast<Control>().SelectMany(ch => new[] { ch }.Concat(All(ch)));
        }

        // Answers Mono's open/save file dialog as a user does: picks the file type, types the path, presses Open/Save.
        private static Action<Form> FileDialog(string path, int type)
        {
            return d =>
            {
                // The exact-type match leaves out ComboBox subclasses. Of the plain combos, the
                // drop-down list is the file-type choice and the editable one is the path box.
                var combos = All(d).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ToList();
                // type is 1-based, so type 1 selects the first entry.
                combos.Single(c => c.DropDownStyle == ComboBoxStyle.DropDownList).SelectedIndex = type - 1;
                combos.Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((IButtonControl)d.AcceptButton).PerformClick();
            };
        }

        private static int Row(GridView v, string field, string value)
        {
            // Handle of the first row whose trimmed field text equals value; First throws when
            // there is none.
            return Enumerable.Range(0, v.RowCount).First(h => Convert.ToString(v.GetRowCellValue(h, field)).Trim() == value);
        }

        private static string[] Ticked(GridView centres)
        {
            // true.Equals is false for null or DBNull, so unset cells count as unticked. Only J13
            // codes are kept, so centres seeded by other tests do not matter.
            return Enumerable.Range(0, centres.RowCount).Where(h => true.Equals(centres.GetRowCellValue(h, "colsel")))
                .Select(h => centres.GetRowCellValue(h, "WcCode").ToString().Trim()).Where(c => c.StartsWith("J13")).ToArray();
        }

        [Fact]
        public void A_new_craft_card_gets_its_number_a_page_its_document_and_page_access()
        {
            WorkCentre("J13KA", "J13卡中心甲");
            // A unique temp path, so each run writes and reads its own file.
            string doc = "/tmp/j13-card-" + Guid.NewGuid().ToString("N") + ".doc";
            System.IO.File.WriteAllBytes(doc, new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 13 });
            var f = Ui.Open<FrmCraftCard>();
            TreeView t = Ui.Get<TreeView>(f, "Trvw_Navigation");
            GridView pages = Ui.Get<GridView>(f, "gridView1"), centres = Ui.Get<GridView>(f, "gridView3");
            // Toolbar item 0 starts a new card.
            Ui.Tool(f, 0);
            Ui.Get<TextEdit>(f, "txt_gykmc").EditValue = "J13新卡";
            // Page 1 is typed into the new-item row, and UpdateCurrentRow commits it as a real row
            // before a document is attached to it.
            Cell(pages, DevExpress.XtraGrid.GridControl.NewItemRowHandle, "PageNo", 1);
            pages.UpdateCurrentRow();
            // The queued dialog reply picks the file with type 1. tool_Add then attaches the file
            // to the focused page.
            Ui.Answer(FileDialog(doc, 1));
            Click(f, "tool_Add");
            Assert.Equal(new[] { "添加成功！" }, Ui.Messages);
            Cell(centres, Row(centres, "WcCode", "J13KA"), "colsel", true);
            Ui.Tool(f, 4);
            string no = (string)App.Scalar("SELECT CardNo FROM dbo.CraftCard WHERE CardName = 'J13新卡'");
            // The number is GY, then today's date as yyyyMMdd, then four digits, and it may carry
            // trailing padding.
            Assert.Matches("^GY" + DateTime.Now.ToString("yyyyMMdd") + "\\d{4}\\s*$", no);
            DataTable page = App.Query("SELECT PageNo, FileType, WordFile FROM dbo.CrCardDiagram WHERE CrCaNo = @n", P("@n", no));
            Assert.Equal("1|1", page.Rows[0][0] + "|" + page.Rows[0][1]);
            // The stored document must be byte-for-byte the file that was picked.
            Assert.Equal(System.IO.File.ReadAllBytes(doc), (byte[])page.Rows[0][2]);
            Assert.Equal(new[] { "1 J13KA" }, Names("SELECT CAST(PageNo AS varchar) + ' ' + WcCode FROM dbo.CrCardAccessList WHERE CardNo = @n", P("@n", no)));
            Assert.Contains("J13新卡", t.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            // After the save, the card name is read-only.
            Assert.True(Ui.Get<TextEdit>(f, "txt_gykmc").Properties.ReadOnly);
            f.Close();
        }

        private static string Access(string card)
        {
            // Access rows read as "page centre", sorted by page and then by centre and joined with
            // commas, for example "1 J13K1,2 J13K2".
            return string.Join(",", Names("SELECT CAST(PageNo AS varchar) + ' ' + WcCode FROM dbo.CrCardAccessList WHERE CardNo = @n ORDER BY PageNo, WcCode", P("@n", card)));
        }

        [Fact]
        public void A_craft_card_is_viewed_downloaded_and_edited_page_by_page()
        {
            WorkCentre("J13K1", "J13卡中心一");
            WorkCentre("J13K2", "J13卡中心二");
            string card = "GY201001010002", dir = "/tmp/j13-" + Guid.NewGuid().ToString("N");
            System.IO.Directory.CreateDirectory(dir);
            System.IO.File.WriteAllBytes(dir + "/p3.xls", new byte[] { 9, 8, 7 });
            App.Exec("INSERT INTO dbo.CraftCard (CardNo, CardName) VALUES (@n, 'J13旧卡')", P("@n", card));
            App.Exec("INSERT INTO dbo.CrCardDiagram (CrCaNo, PageNo, FileType, WordFile) VALUES (@n, 1, '1', @a), (@n, 2, '2', @b)",
                P("@n", card), P("@a", new byte[] { 1, 1 }), P("@b", new byte[] { 2, 2, 2 }));
            App.Exec("INSERT INTO dbo.CrCardAccessList (CardNo, PageNo, WcCode) VALUES (@n, 1, 'J13K1'), (@n, 2, 'J13K2')", P("@n", card));
            var f = Ui.Open<FrmCraftCard>();
            TreeView t = Ui.Get<TreeView>(f, "Trvw_Navigation");
            GridView pages = Ui.Get<GridView>(f, "gridView1"), centres = Ui.Get<GridView>(f, "gridView3");
            // Selecting the root before the card makes selecting the card a change of selection,
            // so the card's data is loaded.
            t.SelectedNode = t.Nodes[0];
            t.SelectedNode = Node(t, "J13旧卡");
            Assert.Equal("J13旧卡", Ui.Get<TextEdit>(f, "txt_gykmc").Text);
            Assert.Equal(2, pages.RowCount);
            // The centre ticks follow the focused page: page 1 shows J13K1 and page 2 shows J13K2.
            pages.FocusedRowHandle = 0;
            Assert.Equal(new[] { "J13K1" }, Ticked(centres));
            pages.FocusedRowHandle = 1;
            Assert.Equal(new[] { "J13K2" }, Ticked(centres));
            Ui.Shot(f, "FrmCraftCard");
            // Tool_Down writes the focused page's stored document (page 2, bytes 2,2,2) to the
            // path typed by the queued dialog reply.
            Ui.Answer(FileDialog(dir + "/p2.xls", 1));
            Click(f, "Tool_Down");
            Assert.Equal(new[] { "保存成功！" }, Ui.Messages);
            Assert.Equal(new byte[] { 2, 2, 2 }, System.IO.File.ReadAllBytes(dir + "/p2.xls"));
            Click(f, "toolStripMenuItem1");
            t.SelectedNode = t.Nodes[0];
            t.SelectedNode = Node(t, "J13旧卡");

            // 编辑, 取消, then 编辑 + 确定 with no change: the page's ticks come back and the access rows stay.
            pages.FocusedRowHandle = 1;
            Ui.Tool(f, 1);
            Ui.Tool(f, 5);
            Assert.Equal(new[] { "J13K2" }, Ticked(centres));
            Ui.Tool(f, 1);
            Ui.Tool(f, 4);
            Assert.Equal("1 J13K1,2 J13K2", Access(card));
            t.SelectedNode = t.Nodes[0];
            t.SelectedNode = Node(t, "J13旧卡");

            Ui.Tool(f, 1);
            // In edit mode, toolStripMenuItem2 with page 1 focused removes that page; the saved
            // pages start at 2. Page 3 is then added with a type-2 document.
            pages.FocusedRowHandle = 0;
            Click(f, "toolStripMenuItem2");
            Cell(pages, DevExpress.XtraGrid.GridControl.NewItemRowHandle, "PageNo", 3);
            pages.UpdateCurrentRow();
            pages.FocusedRowHandle = Row(pages, "PageNo", "3");
            Ui.Answer(FileDialog(dir + "/p3.xls", 2));
            Click(f, "tool_Add");
            // Ticks go to the focused page: J13K2 for page 3, then J13K1 for page 2 after focus
            // moves.
            Cell(centres, Row(centres, "WcCode", "J13K2"), "colsel", true);
            pages.FocusedRowHandle = Row(pages, "PageNo", "2");
            Cell(centres, Row(centres, "WcCode", "J13K1"), "colsel", true);
            Ui.Tool(f, 4);
            Assert.Equal(new[] { "添加成功！" }, Ui.Messages);
            // Each page is listed as PageNo,FileType,byte length. Page 2 keeps its 3 bytes of type
            // 2, and page 3 stores p3.xls's 3 bytes as type 2.
            Assert.Equal("2,2,3;3,2,3", string.Join(";", App.Query("SELECT PageNo, FileType, DATALENGTH(WordFile) FROM dbo.CrCardDiagram WHERE CrCaNo = @n ORDER BY PageNo",
                P("@n", card)).Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray))));
            // EndsWith checks only the access rows of pages 2 and 3.
            Assert.EndsWith("2 J13K1,2 J13K2,3 J13K2", Access(card));
            f.Close();
        }

        // Types a page number into a page's cell and returns the editor's error (the editor is closed either way).
        private static string PageNo(GridView pages, int h, object value)
        {
            pages.FocusedRowHandle = h;
            pages.FocusedColumn = pages.Columns["PageNo"];
            pages.ShowEditor();
            pages.ActiveEditor.EditValue = value;
            pages.CloseEditor();
            // ActiveEditor is still present only when CloseEditor did not accept the value, so an
            // accepted value yields an empty string.
            string error = pages.ActiveEditor == null ? "" : pages.ActiveEditor.ErrorText;
            // HideEditor drops a refused value so the next call starts with the editor closed.
            pages.HideEditor();
            return error;
        }

        [Fact]
        public void Craft_card_pages_names_and_documents_are_checked_and_a_card_is_deleted()
        {
            string card = "GY201001010003", doc = "/tmp/j13-" + Guid.NewGuid().ToString("N") + ".doc";
            System.IO.File.WriteAllBytes(doc, new byte[] { 5 });
            App.Exec("INSERT INTO dbo.CraftCard (CardNo, CardName) VALUES (@n, 'J13查卡'), ('GY201001010004', 'J13别卡')", P("@n", card));
            App.Exec("INSERT INTO dbo.CrCardDiagram (CrCaNo, PageNo, FileType, WordFile) VALUES (@n, 1, '1', 0x01), (@n, 2, '1', 0x02), (@n, 3, '1', 0x03)", P("@n", card));
            App.Exec("INSERT INTO dbo.CrCardAccessList (CardNo, PageNo, WcCode) VALUES (@n, 2, 'J13K9')", P("@n", card));
            var f = Ui.Open<FrmCraftCard>();
            TreeView t = Ui.Get<TreeView>(f, "Trvw_Navigation");
            GridView pages = Ui.Get<GridView>(f, "gridView1");
            TextEdit name = Ui.Get<TextEdit>(f, "txt_gykmc");
            t.SelectedNode = t.Nodes[0];
            t.SelectedNode = Node(t, "J13查卡");
            Ui.Tool(f, 1);
            pages.FocusedRowHandle = 0;
            // After page 1 is removed, handle 0 is page 2 and handle 1 is page 3. Setting page 3
            // to 2 is a duplicate, 0 is not above zero, and 1 is accepted because it is now free.
            Click(f, "toolStripMenuItem2");
            Assert.Equal("输入的页号已经存在！", PageNo(pages, 1, 2));
            Assert.Equal("请输入大于0的数！", PageNo(pages, 0, 0));
            Assert.Equal("", PageNo(pages, 0, 1));
            // Adds page 4 with no document, so the save is refused for it.
            Cell(pages, DevExpress.XtraGrid.GridControl.NewItemRowHandle, "PageNo", 4);
            Ui.Answer();
            Ui.Tool(f, 4);
            name.EditValue = "J13别卡";
            Ui.Tool(f, 4);
            Assert.Equal("工艺卡名称已经存在！", name.ErrorText);
            name.EditValue = "";
            Ui.Tool(f, 4);
            Assert.Equal("工艺卡名称不能为空！", name.ErrorText);
            // Ui.Messages holds a single box. The two name problems show only as the editor's
            // ErrorText.
            Assert.Equal(new[] { "请上传页号为‘4’的文档" }, Ui.Messages);
            Ui.Tool(f, 5);
            // Cancel leaves the stored pages 1, 2 and 3 untouched.
            Assert.Equal("1,2,3", string.Join(",", Names("SELECT PageNo FROM dbo.CrCardDiagram WHERE CrCaNo = @n ORDER BY PageNo", P("@n", card))));

            Ui.Tool(f, 0);
            name.EditValue = "J13空卡";
            Ui.Answer();
            // With no page rows, tool_Add asks for a page number first, and saving asks for one
            // again.
            Click(f, "tool_Add");
            Ui.Tool(f, 4);
            Assert.Equal(new[] { "请先填写页号！", "请输入页号" }, Ui.Messages);
            Ui.Tool(f, 5);
            Ui.Tool(f, 0);
            name.EditValue = "J13后卡";
            Cell(pages, DevExpress.XtraGrid.GridControl.NewItemRowHandle, "PageNo", 1);
            pages.UpdateCurrentRow();
            Ui.Answer(FileDialog(doc, 1));
            Click(f, "tool_Add");
            Ui.Tool(f, 4);
            Assert.Equal(new[] { "添加成功！" }, Ui.Messages);
            Assert.Equal(1, App.Scalar("SELECT COUNT(*) FROM dbo.CraftCard WHERE CardName = 'J13后卡'"));
            Assert.True(f.CurrFormEditMode == BaseLibary.BaseDefine.BaseEnum.FormEditMode.Browse);

            t.SelectedNode = t.Nodes[0];
            t.SelectedNode = Node(t, "J13查卡");
            // The first Delete is declined with No and leaves all three pages. The second is
            // answered Yes and removes the card, its pages and its access rows.
            Ui.Answer(DialogResult.No, DialogResult.Yes);
            Ui.Tool(f, 2);
            Assert.Equal(3, App.Scalar("SELECT COUNT(*) FROM dbo.CrCardDiagram WHERE CrCaNo = @n", P("@n", card)));
            Ui.Tool(f, 2);
            Assert.Equal(new[] { "是否删除数据！", "是否删除数据！" }, Ui.Messages);
            Assert.Equal(0, App.Scalar("SELECT (SELECT COUNT(*) FROM dbo.CraftCard WHERE CardNo = @n) + (SELECT COUNT(*) FROM dbo.CrCardDiagram WHERE CrCaNo = @n)"
                + " + (SELECT COUNT(*) FROM dbo.CrCardAccessList WHERE CardNo = @n)", P("@n", card)));
            Assert.DoesNotContain("J13查卡", t.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            // After the delete, the tree's selection falls back to the root node.
            Assert.Same(t.Nodes[0], t.SelectedNode);
            f.Close();
        }

        [Fact]
        public void A_user_without_the_edit_right_can_only_look()
        {
            WorkCentre("J13P", "J13权限中心");
            App.Exec("INSERT INTO dbo.Workstage (WcCode, WsName) VALUES ('J13P', '权工序')");
            App.Exec("INSERT INTO dbo.Technics (WcCode, TeName) VALUES ('J13P', '权工艺')");
            App.Exec("INSERT INTO dbo.CapacityRole (WcCode, CrName) VALUES ('J13P', '权角色')");
            App.Exec("INSERT INTO dbo.CapacityCategory (WcCode, CaCaName, PaCaId) VALUES ('J13P', '权类别', 0)");
            App.Exec("INSERT INTO dbo.UserInfo (UID, UserName, UserAlias) VALUES (13, 'j13viewer', '查看员')");
            // User 13 gets module rows copied from user 1's rows with PopedomId 0, with PopedomId
            // 1 in their place.
            App.Exec("INSERT INTO dbo.ModulePopedom (UID, ModuleId, PopedomId) SELECT 13, ModuleId, 1 FROM dbo.ModulePopedom WHERE UID = 1 AND PopedomId = 0");
            // The finally block signs user 1 back in so later tests run as that user.
            App.SignIn(13);
            try
            {
                foreach (var form in new[] { Tuple.Create(typeof(frmWorkstage), "权工序"), Tuple.Create(typeof(frmTechnics), "权工艺"),
                    Tuple.Create(typeof(frmCapacityRole), "权角色"), Tuple.Create(typeof(frmCapacityCategory), "权类别") })
                {
                    Form f = Open(form.Item1);
                    TreeView t = Ui.Get<TreeView>(f, "Trvw_Navigation");
                    Node(t, "J13权限中心").Expand();
                    t.SelectedNode = Node(t, form.Item2);
                    // On every tree form, New and Delete are unavailable and label editing is off.
                    Assert.False(Ui.Get<ToolStripItem>(f, "tool_New").Available || Ui.Get<ToolStripItem>(f, "tool_Del").Available, form.Item1.Name);
                    Assert.False(t.LabelEdit, form.Item1.Name);
                    f.Close();
                }
                foreach (Type type in new[] { typeof(FrmCapacitySheet), typeof(FrmCraftCard) })
                {
                    Form f = Open(type);
                    ToolStrip bar = Ui.Get<ToolStrip>(f, "TLSP_OptManage");
                    // On the sheet and card forms, the only available toolbar item with text is
                    // the close item.
                    Assert.Equal(new[] { "关闭&Q" }, bar.Items.Cast<ToolStripItem>().Where(i => i.Available && i.Text.Length > 0).Select(i => i.Text));
                    f.Close();
                }
            }
            finally
            {
                App.SignIn(1);
            }
        }
    }
}
