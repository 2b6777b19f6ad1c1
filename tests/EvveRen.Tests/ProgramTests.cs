/*
 * Tests the program's permission check and its main menu against the shared "app" fixture, which
 * holds the test database and the static signed-in user. The permission test adds a user with one
 * right, switches to that user, and switches back to UID 1 afterwards. The menu test shows the
 * main window, clicks two menu entries and checks the MDI child windows they open.
 */
using System.Linq;
using System.Windows.Forms;
using EvveRen.ManuManage;
using Xunit;

namespace EvveRen.Tests
{
    [Collection("app")]
    public class ProgramTests
    {
        [Fact]
        public void License_answers_from_the_rights_table_for_the_signed_in_user()
        {
            App.Exec("INSERT INTO dbo.UserInfo (UID, UserName, UserAlias) VALUES (2, 'clerk', '职员')");
            // UID 2 gets only the ProcessCalendar/Edit right, so Print on that module and Edit on
            // Overtime must both answer false.
            App.Exec("INSERT INTO dbo.ModulePopedom (UID, ModuleId, PopedomId) VALUES (2, @m, @r)",
                new System.Data.SqlClient.SqlParameter("@m", (object)(int)ModuleIdEnum.ProcessCalendar),
                new System.Data.SqlClient.SqlParameter("@r", (object)(int)ModulePopedomEnum.Edit));
            try
            {
                // This runs while the fixture's UID 1 is still signed in, and no right row for
                // ProductQc is added here.
                Assert.True(PMModules.Censor.License(ModuleIdEnum.ProductQc, ModulePopedomEnum.Audit));
                App.SignIn(2);
                Assert.True(PMModules.Censor.License(ModuleIdEnum.ProcessCalendar, ModulePopedomEnum.编辑));
                Assert.False(PMModules.Censor.License(ModuleIdEnum.ProcessCalendar, ModulePopedomEnum.Print));
                Assert.False(PMModules.Censor.License(ModuleIdEnum.Overtime, ModulePopedomEnum.Edit));
            }
            finally
            {
                // Censor is static and shared across the collection, so UID 1 is restored even if
                // an assertion fails.
                App.SignIn(1);
            }
        }

        [Fact]
        public void The_main_window_menu_opens_each_form_as_a_child_with_its_title()
        {
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                var entries = main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(g => g.DropDownItems.Cast<ToolStripItem>()).ToList();
                // The 19 counts only the entries under each top-level menu, not the top-level
                // menus themselves.
                Assert.Equal(19, entries.Count);
                entries.First(m => m.Text == "成品出库").PerformClick();
                entries.First(m => m.Text == "工作中心").PerformClick();
                // This lets pending window messages run before MdiChildren is read.
                Application.DoEvents();
                Form stockOut = main.MdiChildren.Single(f => f is EvveRen.Inve.FrmProductIO);
                Assert.Equal("成品出库", stockOut.Text);
                Assert.Equal(EvveRen.Inve.FrmProductIO.FormType.NormalOutFromType, ((EvveRen.Inve.FrmProductIO)stockOut).CurrFormType);
                Assert.Equal("工作中心", main.MdiChildren.Single(f => f is EvveRen.Base.FrmWorkCentre).Text);
                foreach (Form child in main.MdiChildren) child.Close();
            }
        }
    }
}
