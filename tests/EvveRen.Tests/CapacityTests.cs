using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using EvveRen.Base;
using Xunit;

namespace EvveRen.Tests
{
    [Collection("app")]
    public class CapacityTests
    {
        static void L(string s) { System.IO.File.AppendAllText("/tmp/x_j13/log.txt", s + "\n"); }

        private static SqlParameter P(string name, object value) { return new SqlParameter(name, value ?? DBNull.Value); }

        private static void WorkCentre(string code, string name)
        {
            App.Exec("INSERT INTO dbo.WorkCentre (WcCode, WcName, DeptId, CalId, Features, CalcMode) VALUES (@c, @n, 1, 1, 2, 1)", P("@c", code), P("@n", name));
        }

        private static Form Open(Type type)
        {
            Form f = (Form)Activator.CreateInstance(type);
            f.Show();
            Application.DoEvents();
            return f;
        }

        private static void Shot(Form f, string name)
        {
            f.Bounds = new System.Drawing.Rectangle(0, 0, 1000, 640);
            f.Refresh();
            Application.DoEvents();
            if (Environment.GetEnvironmentVariable("J13_SHOTS") != null)
                Process.Start("import", "-window root /tmp/x_j13/" + name + ".png").WaitForExit();
        }

        // The node with this text anywhere in the tree (null when absent).
        private static TreeNode Node(TreeView t, string text)
        {
            Func<TreeNodeCollection, TreeNode> find = null;
            find = nodes => nodes.Cast<TreeNode>().Select(n => n.Text == text ? n : find(n.Nodes)).FirstOrDefault(n => n != null);
            return find(t.Nodes);
        }

        // Types into the open label editor and presses Enter (null: presses Esc).
        private static void Type(TreeView t, string text)
        {
            TreeNode n = t.SelectedNode;
            Assert.True(n.IsEditing);
            TextBox box = t.Controls.OfType<TextBox>().First(b => b.Visible);
            if (text != null) box.Text = text;
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(box, new object[] { new KeyEventArgs(text == null ? Keys.Escape : Keys.Return) });
            Application.DoEvents();
        }

        private static void Click(Form f, string item)
        {
            Ui.Get<ToolStripItem>(f, item).PerformClick();
            Application.DoEvents();
        }

        private static string[] Names(string sql, params SqlParameter[] ps)
        {
            return App.Query(sql, ps).Rows.Cast<DataRow>().Select(r => r[0].ToString().Trim()).ToArray();
        }

        [Theory]
        [InlineData(typeof(frmWorkstage), "SELECT WsName FROM dbo.Workstage WHERE WcCode = @w")]
        [InlineData(typeof(frmTechnics), "SELECT TeName FROM dbo.Technics WHERE WcCode = @w")]
        [InlineData(typeof(frmCapacityRole), "SELECT CrName FROM dbo.CapacityRole WHERE WcCode = @w")]
        public void Add_rename_delete_and_refresh_under_a_work_centre(Type type, string namesSql)
        {
            string wc = "J13" + type.Name, wcName = "J13中心" + type.Name.Substring(3);
            WorkCentre(wc, wcName);
            Form f = Open(type);
            TreeView t = Ui.Get<TreeView>(f, "Trvw_Navigation");
            t.SelectedNode = Node(t, wcName);
            Click(f, "tool_New");
            Type(t, "  粗磨 ");
            Assert.Equal(new[] { "粗磨" }, Names(namesSql, P("@w", wc)));
            Assert.Equal("粗磨", Node(t, wcName).Nodes.Cast<TreeNode>().Single().Text);

            t.SelectedNode = Node(t, "粗磨");
            t.SelectedNode.BeginEdit();
            Type(t, "精磨");
            Assert.Equal(new[] { "精磨" }, Names(namesSql, P("@w", wc)));
            Shot(f, type.Name);

            Click(f, "全部折叠ToolStripMenuItem");
            Assert.False(Node(t, wcName).IsExpanded);
            Click(f, "刷新树ToolStripMenuItem");
            Click(f, "全部展开ToolStripMenuItem");
            Assert.True(Node(t, wcName).IsExpanded);
            Assert.Equal("精磨", Node(t, wcName).Nodes.Cast<TreeNode>().Single().Text);

            t.SelectedNode = Node(t, "精磨");
            Ui.Answer(DialogResult.Yes);
            Click(f, "tool_Del");
            Assert.Empty(Names(namesSql, P("@w", wc)));
            Assert.Empty(Node(t, wcName).Nodes);
            f.Close();
        }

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
            string names = "SELECT COUNT(*) FROM dbo." + (type == typeof(frmWorkstage) ? "Workstage" : type == typeof(frmTechnics) ? "Technics" : "CapacityRole") + " WHERE WcCode = @w";
            Form f = Open(type);
            TreeView t = Ui.Get<TreeView>(f, "Trvw_Navigation");
            L(type.Name + " selected after load: " + (t.SelectedNode == null ? "null" : t.SelectedNode.Text));
            t.SelectedNode = Node(t, wcName);
            Click(f, "tool_New");
            Ui.Answer();
            Type(t, "   ");
            Type(t, new string('长', 31));
            Assert.Equal(new[] { "‘" + caption + "’不允许为空！", "无法设置列‘" + caption + "’。此值违反了此列的 MaxLength 限制。" }, Ui.Messages);
            if (type == typeof(frmCapacityRole))
            {
                Ui.Answer();
                Type(t, "已用");
                Assert.Equal(new[] { "系统已存在该‘产能角色’，请重新录入！" }, Ui.Messages);
            }
            Type(t, null);
            Assert.Equal(new[] { "已用" }, Node(t, wcName).Nodes.Cast<TreeNode>().Select(n => n.Text));

            t.SelectedNode = Node(t, "已用");
            Ui.Answer(DialogResult.OK, DialogResult.No);
            Click(f, "tool_New");
            Click(f, "tool_Del");
            App.Exec(refSql, P("@w", wc));
            Click(f, "tool_Del");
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
            Click(f, "tool_New");
            Type(t, "大类");
            t.SelectedNode = Node(t, "大类");
            Click(f, "tool_New");
            Type(t, "小类");
            t.SelectedNode = Node(t, "小类");
            t.SelectedNode.BeginEdit();
            Type(t, "细类");
            DataTable dt = App.Query("SELECT c.CaCaName, p.CaCaName FROM dbo.CapacityCategory c LEFT JOIN dbo.CapacityCategory p ON p.CaCaId = c.PaCaId WHERE c.WcCode = 'J13CC' ORDER BY c.CaCaId");
            Assert.Equal(new[] { "大类|", "细类|大类" }, dt.Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]));
            Assert.Equal("J13类别中心\\大类\\细类", Node(t, "细类").FullPath.Substring(Node(t, "细类").FullPath.IndexOf("J13")));
            Shot(f, "frmCapacityCategory");

            Click(f, "全部折叠ToolStripMenuItem");
            Click(f, "刷新树ToolStripMenuItem");
            Click(f, "全部展开ToolStripMenuItem");
            Assert.True(Node(t, "大类").IsExpanded);
            t.SelectedNode = Node(t, "细类");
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
            App.Exec("INSERT INTO dbo.CapacityCategory (WcCode, CaCaName, PaCaId) VALUES ('J13CR', '父', 0)");
            App.Exec("INSERT INTO dbo.CapacityCategory (WcCode, CaCaName, PaCaId) SELECT 'J13CR', '子', CaCaId FROM dbo.CapacityCategory WHERE CaCaName = '父'");
            var f = Ui.Open<frmCapacityCategory>();
            TreeView t = Ui.Get<TreeView>(f, "Trvw_Navigation");
            t.SelectedNode = Node(t, "J13类别拒");
            Click(f, "tool_New");
            Ui.Answer();
            Type(t, " ");
            Type(t, new string('长', 31));
            Type(t, null);
            Assert.Equal(new[] { "‘产能类别’不允许为空！", "无法设置列‘产能类别’。此值违反了此列的 MaxLength 限制。" }, Ui.Messages);
            Assert.Equal(new[] { "父" }, Node(t, "J13类别拒").Nodes.Cast<TreeNode>().Select(n => n.Text));

            t.SelectedNode = Node(t, "父");
            Ui.Answer(DialogResult.OK, DialogResult.OK, DialogResult.OK, DialogResult.No);
            Click(f, "tool_Del");
            t.SelectedNode = Node(t, "子");
            App.Exec("INSERT INTO dbo.CapacitySheet (WcCode, CaCaId) SELECT 'J13CR', CaCaId FROM dbo.CapacityCategory WHERE CaCaName = '子'");
            Click(f, "tool_Del");
            App.Exec("DELETE FROM dbo.CapacitySheet WHERE WcCode = 'J13CR'");
            App.Exec("INSERT INTO dbo.ManuRoute (WsNo, WcCode, CaCaId) SELECT 'J13', 'J13CR', CaCaId FROM dbo.CapacityCategory WHERE CaCaName = '子'");
            Click(f, "tool_Del");
            App.Exec("DELETE FROM dbo.ManuRoute WHERE WsNo = 'J13'");
            Click(f, "tool_Del");
            Assert.Equal(new[] { "该产能下还有子级产能，不允许删除！", "该产能已被产能计算表被引用，不允许删除！", "该产能已被生产路线引用，不允许删除！", "确认删除当前产能分类？" }, Ui.Messages);
            Assert.Equal(2, App.Scalar("SELECT COUNT(*) FROM dbo.CapacityCategory WHERE WcCode = 'J13CR'"));
            f.Close();
        }
    }
}
