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
            App.Exec("INSERT INTO dbo.ModulePopedom (UID, ModuleId, PopedomId) VALUES (2, @m, @r)",
                new System.Data.SqlClient.SqlParameter("@m", (object)(int)ModuleIdEnum.ProcessCalendar),
                new System.Data.SqlClient.SqlParameter("@r", (object)(int)ModulePopedomEnum.Edit));
            try
            {
                Assert.True(PMModules.Censor.License(ModuleIdEnum.ProductQc, ModulePopedomEnum.Audit));
                App.SignIn(2);
                Assert.True(PMModules.Censor.License(ModuleIdEnum.ProcessCalendar, ModulePopedomEnum.编辑));
                Assert.False(PMModules.Censor.License(ModuleIdEnum.ProcessCalendar, ModulePopedomEnum.Print));
                Assert.False(PMModules.Censor.License(ModuleIdEnum.Overtime, ModulePopedomEnum.Edit));
            }
            finally
            {
                App.SignIn(1);
            }
        }
    }
}
