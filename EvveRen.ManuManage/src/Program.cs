using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace EvveRen.ManuManage
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            PMModules.DbConnectionString = ConfigurationManager.ConnectionStrings["DbConnectionString"].ConnectionString;
            PMModules.DbConnectionString2 = ConfigurationManager.ConnectionStrings["DbConnectionString2"].ConnectionString;
            PMModules.Censor = new UserCensor(int.Parse(ConfigurationManager.AppSettings["UserId"]));
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }

    /// <summary>
    /// 主窗口：菜单按程序集和类型名打开各模块窗体（MDI 子窗体）
    /// </summary>
    public class FrmMain : Form
    {
        // 标题, 程序集, 类型, 成品出入库的 CurrFormType
        private static readonly string[][] Menus =
        {
            new[] { "成品库存" },
            new[] { "成品入库", "EvveRen.Inve", "EvveRen.Inve.FrmProductIO", "NormalInFormType" },
            new[] { "成品出库", "EvveRen.Inve", "EvveRen.Inve.FrmProductIO", "NormalOutFromType" },
            new[] { "基础资料" },
            new[] { "工厂日历", "EvveRen.Base", "EvveRen.Base.FrmCalendar" },
            new[] { "工作中心", "EvveRen.Base", "EvveRen.Base.FrmWorkCentre" },
            new[] { "部门", "EvveRen.Base", "EvveRen.Base.FrmDeptDefine" },
            new[] { "胚料分类", "EvveRen.Base", "EvveRen.Base.FrmMatCategory" },
            new[] { "加班信息", "EvveRen.Base", "EvveRen.Base.FrmOvertime" },
            new[] { "单项产能", "EvveRen.Base", "EvveRen.Base.FrmCapacitySheet" },
            new[] { "工艺卡", "EvveRen.Base", "EvveRen.Base.FrmCraftCard" },
            new[] { "产能类别", "EvveRen.Base", "EvveRen.Base.frmCapacityCategory" },
            new[] { "产能角色", "EvveRen.Base", "EvveRen.Base.frmCapacityRole" },
            new[] { "工艺", "EvveRen.Base", "EvveRen.Base.frmTechnics" },
            new[] { "工序", "EvveRen.Base", "EvveRen.Base.frmWorkstage" },
            new[] { "生产管理" },
            new[] { "订单", "EvveRen.Comp", "EvveRen.Comp.frmClientOrder" },
            new[] { "车间派工", "EvveRen.Comp", "EvveRen.Comp.frmManuDispatch_m" },
            new[] { "加工移转", "EvveRen.Comp", "EvveRen.Comp.frmManuDisplace_m" },
            new[] { "生产进度", "EvveRen.Comp", "EvveRen.Comp.frmManuGuage_m" },
            new[] { "生产品检", "EvveRen.Comp", "EvveRen.Comp.frmProductQc_m" },
            new[] { "加工分盘", "EvveRen.Comp", "EvveRen.Comp.frmBreakPlate_m" },
        };

        public FrmMain()
        {
            Text = "EvveRen 生产管理";
            Icon = Resource.Subwindow;
            IsMdiContainer = true;
            Size = new System.Drawing.Size(1024, 740);
            WindowState = FormWindowState.Maximized;
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem group = null;
            foreach (string[] m in Menus)
            {
                if (m.Length == 1)
                {
                    group = new ToolStripMenuItem(m[0]);
                    menu.Items.Add(group);
                    continue;
                }
                string[] entry = m;
                group.DropDownItems.Add(entry[0], null, delegate { OpenForm(entry); });
            }
            ToolStripMenuItem windows = new ToolStripMenuItem("窗口");
            menu.Items.Add(windows);
            menu.MdiWindowListItem = windows;
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

        private void OpenForm(string[] entry)
        {
            Assembly asm;
            try
            {
                asm = Assembly.Load(entry[1]);
            }
            catch (Exception ex) when (ex is FileNotFoundException || ex is FileLoadException || ex is BadImageFormatException)
            {
                MessageBox.Show(this, "模块 " + entry[1] + " 未安装，无法打开“" + entry[0] + "”。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Form frm = (Form)asm.CreateInstance(entry[2]);
            Type t = frm.GetType();
            if (entry.Length > 3)
            {
                PropertyInfo p = t.GetProperty("CurrFormType");
                p.SetValue(frm, Enum.Parse(p.PropertyType, entry[3]), null);
            }
            PropertyInfo censor = t.GetProperty("Censor", typeof(UserCensor));
            if (censor != null)
                censor.SetValue(frm, PMModules.Censor, null);
            frm.MdiParent = this;
            frm.Show();
        }
    }
}
