using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;

namespace EvveRen.ManuManage
{
    /// <summary>
    /// 全局：连接字符串、当前用户权限
    /// </summary>
    public static class PMModules
    {
        public static string DbConnectionString;
        /// <summary>
        /// 执行 fj_* 存储过程批处理用的连接
        /// </summary>
        public static string DbConnectionString2;
        public static UserCensor Censor;

        /// <summary>
        /// 只读显示加工单（EvveRen.Comp.frmWorksheet）
        /// </summary>
        public static void OpenWorksheetInfo(Form owner, string wsNo)
        {
            DataTable dt = SqlHelper.ExecuteDataTable(DbConnectionString, CommandType.Text,
                "SELECT * FROM dbo.Worksheet WHERE WsNo = @WsNo", new SqlParameter("@WsNo", wsNo ?? string.Empty));
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show(owner, "找不到加工单：" + wsNo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (Form frm = (Form)Assembly.Load("EvveRen.Comp").CreateInstance("EvveRen.Comp.frmWorksheet"))
            {
                Type t = frm.GetType();
                t.GetProperty("IsR").SetValue(frm, true, null);
                t.GetProperty("Dt").SetValue(frm, dt, null);
                t.GetProperty("Dr").SetValue(frm, dt.Rows[0], null);
                frm.ShowDialog(owner);
            }
        }
    }

    /// <summary>
    /// 当前登录用户的权限检查，每次都查数据库
    /// </summary>
    public class UserCensor
    {
        private readonly int userId;

        public UserCensor(int userId)
        {
            this.userId = userId;
        }

        /// <summary>
        /// dbo.UserInfo.UID
        /// </summary>
        public int UserId
        {
            get { return userId; }
        }

        public bool License(ModuleIdEnum moduleId, ModulePopedomEnum popedom)
        {
            DataTable dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text,
                "SELECT 1 FROM dbo.ModulePopedom WHERE UID = @UID AND ModuleId = @ModuleId AND PopedomId = @PopedomId",
                new SqlParameter("@UID", userId), new SqlParameter("@ModuleId", (int)moduleId), new SqlParameter("@PopedomId", (int)popedom));
            return dt.Rows.Count > 0;
        }
    }
}
