/*
 * Tests the shared layer the forms stand on: EditBaseForm's mode changes and toolbar enabling,
 * FormDalTool's multi-table save with a generated number and its statement batch, and CommonOper's
 * lookups filtered by the signed-in user's organisation rights and its workstage tree. Probe
 * subclasses EditBaseForm to record the mode each handler sees and to veto changes through
 * e.Cancel. The save tests take empty tables from FillDataTable with WHERE 1>2 queries, which give
 * the columns but no rows, fill them, and check the database after a success and after a forced
 * failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BaseLibary.BaseDefine;
using BaseLibary.BaseForm;
using BaseLibary.DAL;
using DevExpress.XtraEditors;
using EvveRen.Common;
using EvveRen.ManuManage;
using Xunit;

namespace EvveRen.Tests
{
    // The rules the forms rest on: EditBaseForm's modes and toolbar, FormDalTool's saves, Common's rights filter and trees.
    [Collection("app")]
    public class FoundationTests
    {
        /// <summary>
        /// Records CurrFormEditMode on each add, edit, save and cancel event. Setting Refuse makes
        /// every handler cancel.
        /// </summary>
        private class Probe : EditBaseForm
        {
            public readonly List<BaseEnum.FormEditMode> Seen = new List<BaseEnum.FormEditMode>();
            public bool Refuse;

            public Probe()
            {
                // Printing is hidden here, and Step checks that it stays hidden through every mode
                // change.
                ToolPrintVisible = false;
                FormAddEvent += See;
                FormEditEvent += See;
                FormSaveEvent += See;
                FormCancelEvent += See;
            }

            private void See(object sender, LFSEventArgs e)
            {
                Seen.Add(CurrFormEditMode);
                e.Cancel = Refuse;
            }
        }

        // Enabled items among add 0, edit 1, delete 2, save 4, cancel 5, search 7, close 15.
        private static string Enabled(Probe f)
        {
            ToolStripItemCollection items = f.TLSP_OptManage.Items;
            // The numbers index the ToolStrip items directly, so they depend on EditBaseForm's
            // item order. Browsing with no record gives "0,7,15".
            return string.Join(",", new[] { 0, 1, 2, 4, 5, 7, 15 }.Where(i => items[i].Enabled));
        }

        private static void Step(Probe f, int tool, bool refuse, BaseEnum.FormEditMode seen, BaseEnum.FormEditMode after, string enabled)
        {
            f.Seen.Clear();
            f.Refuse = refuse;
            Ui.Tool(f, tool);
            // Each click must raise exactly one handler call, and the add, save and edit items
            // must stay visible in every mode.
            Assert.Equal(seen, Assert.Single(f.Seen));
            Assert.Equal(after, f.CurrFormEditMode);
            Assert.Equal(enabled, Enabled(f));
            Assert.True(f.ToolAddVisible && f.ToolSaveVisible && f.ToolEditVisible);
            Assert.False(f.ToolPrintVisible);
        }

        [Fact]
        public void Edit_modes_and_toolbar_follow_add_edit_save_cancel_and_refused_handlers()
        {
            // A mode stored by the designer is data: the form opens browsing. Handlers see the mode; e.Cancel keeps the old one.
            Probe f = Ui.Open<Probe>(p => p.CurrFormEditMode = BaseEnum.FormEditMode.AddMode);
            try
            {
                Assert.Equal(BaseEnum.FormEditMode.Browse, f.CurrFormEditMode);
                Assert.Equal("0,7,15", Enabled(f));
                // A refused add stays in Browse. An accepted add enters AddMode with only save and
                // cancel enabled.
                Step(f, 0, true, BaseEnum.FormEditMode.AddMode, BaseEnum.FormEditMode.Browse, "0,7,15");
                Step(f, 0, false, BaseEnum.FormEditMode.AddMode, BaseEnum.FormEditMode.AddMode, "4,5");
                Assert.Equal(BaseEnum.RecordStatus.AddRecord, f.CurrRecStatusEnum);
                // Pressing add while already adding raises no handler.
                f.Seen.Clear();
                Ui.Tool(f, 0);
                Assert.Empty(f.Seen);
                Step(f, 4, true, BaseEnum.FormEditMode.AddMode, BaseEnum.FormEditMode.AddMode, "4,5");
                Step(f, 4, false, BaseEnum.FormEditMode.AddMode, BaseEnum.FormEditMode.Browse, "0,7,15");

                // Setting ExistOptRecord enables edit and delete as well.
                f.ExistOptRecord = true;
                Assert.Equal("0,1,2,7,15", Enabled(f));
                Step(f, 1, true, BaseEnum.FormEditMode.EditMode, BaseEnum.FormEditMode.Browse, "0,1,2,7,15");
                Step(f, 1, false, BaseEnum.FormEditMode.EditMode, BaseEnum.FormEditMode.EditMode, "4,5");
                Step(f, 5, true, BaseEnum.FormEditMode.EditMode, BaseEnum.FormEditMode.EditMode, "4,5");
                Step(f, 5, false, BaseEnum.FormEditMode.EditMode, BaseEnum.FormEditMode.Browse, "0,1,2,7,15");
            }
            finally { f.Close(); }
        }

        private const string MasterSql = "SELECT MgNo, WcCode, GuageDate, Operator FROM ManuGuage_m WHERE 1>2";
        private const string DetailSql = "SELECT MgID, MgNo, PpNo, PlateNo, Qty, Memo FROM dbo.ManuGuage_d WHERE 1>2 ";
        /// <summary>
        /// Next number: MG-, today's date as yyyyMMdd, a dash, then the highest three-digit tail
        /// among today's numbers plus one, zero-padded to three. With none saved today, isnull
        /// gives 0+1, so the first number ends in -001.
        /// </summary>
        private const string NoSql = "SELECT 'MG-'+CONVERT(char(8),GETDATE(),112)+'-'+ right('000'+ltrim(isnull(max(right(RTRIM(MgNo),3)),0)+1),3) FROM dbo.ManuGuage_m  WHERE  MgNo LIKE 'MG-'+CONVERT(char(8),GETDATE(),112)+'%'";

        // A guage sheet of work centre wc with two plates, as frmManuGuage_m saves it in add mode; more entries follow it.
        private static Hashtable Sheet(FormDalTool dal, string wc, params UpdateTBSelsql[] more)
        {
            DataTable m = dal.FillDataTable(MasterSql, App.Conn), d = dal.FillDataTable(DetailSql, App.Conn);
            // The master's MgNo stays null for the save to fill in.
            m.Rows.Add(null, wc, DateTime.Today, 1);
            d.Rows.Add(null, null, "P1", wc + "-1", 1m);
            d.Rows.Add(null, null, "P1", wc + "-2", 2m);
            Hashtable ht = new Hashtable();
            // The detail entry has IsSetNoValue set with MgNo named, and the test then finds the
            // master's number on both plates.
            ht.Add(1, new UpdateTBSelsql { strSelectTablesql = DetailSql, TB_Select = d, IsSetNoValue = true, strCreateNoColFieldNm = "MgNo" });
            for (int i = 0; i < more.Length; i++) ht.Add(2 + i, more[i]);
            // The master is under key 0, the details under 1, and any extra tables from key 2 on.
            ht.Add(0, new UpdateTBSelsql { strSelectTablesql = MasterSql, TB_Select = m, IsCreateNo = true, strCreateNoColFieldNm = "MgNo", strCreateNoSql = NoSql });
            return ht;
        }

        private static int Count(string sql, string wc)
        {
            return Convert.ToInt32(App.Scalar(sql, new System.Data.SqlClient.SqlParameter("@wc", wc)));
        }

        [Fact]
        public void AutoUpdateDataSet_numbers_the_master_stamps_the_details_and_rolls_back_on_a_failing_table()
        {
            FormDalTool dal = new FormDalTool();
            // The expected number is computed before the save, and the generated one must equal
            // it.
            string expected = App.Scalar(NoSql).ToString().Trim();
            Hashtable ok = Sheet(dal, "FTWC1");
            Ui.Answer();
            Assert.True(dal.AutoUpdateDataSet(ok, App.Conn));
            Assert.Empty(Ui.Messages);
            Assert.Equal(expected, ((UpdateTBSelsql)ok[0]).TB_Select.Rows[0]["MgNo"].ToString().Trim());
            Assert.Equal(expected, App.Scalar("SELECT RTRIM(MgNo) FROM dbo.ManuGuage_m WHERE WcCode = 'FTWC1'"));
            Assert.Equal(2, Count("SELECT COUNT(*) FROM dbo.ManuGuage_d WHERE PlateNo LIKE @wc + '-%' AND MgNo = (SELECT MgNo FROM dbo.ManuGuage_m WHERE WcCode = @wc)", "FTWC1"));

            // A third table repeats the saved number's key: nothing of the sheet stays, and the user is told why.
            DataTable dup = dal.FillDataTable(MasterSql, App.Conn);
            dup.Rows.Add(expected, "FTWC2", DateTime.Today, 1);
            Hashtable bad = Sheet(dal, "FTWC2", new UpdateTBSelsql { strSelectTablesql = MasterSql, TB_Select = dup });
            Ui.Answer(DialogResult.OK);
            Assert.False(dal.AutoUpdateDataSet(bad, App.Conn));
            Assert.Single(Ui.Messages);
            Assert.StartsWith("保存失败", Ui.Messages[0]);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM dbo.ManuGuage_m WHERE WcCode = @wc", "FTWC2"));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM dbo.ManuGuage_d WHERE PlateNo LIKE @wc + '-%'", "FTWC2"));
            // The first detail row is still Added afterwards, so the failed save did not accept
            // the in-memory changes.
            Assert.Equal(DataRowState.Added, ((UpdateTBSelsql)bad[1]).TB_Select.Rows[0].RowState);
        }

        [Fact]
        public void ExecstrSqls_runs_in_one_transaction_skipping_empty_slots()
        {
            FormDalTool dal = new FormDalTool();
            string ins = "INSERT INTO dbo.ManuGuage_m (MgNo, WcCode, GuageDate) VALUES ('{0}', 'FTWC3', GETDATE())";
            string err = string.Empty;
            // The null slot is skipped and both inserts commit.
            Assert.True(dal.ExecstrSqls(new[] { string.Format(ins, "FT-1"), null, string.Format(ins, "FT-2") }, App.Conn, ref err));
            Assert.Equal(2, Count("SELECT COUNT(*) FROM dbo.ManuGuage_m WHERE WcCode = @wc", "FTWC3"));
            Assert.Equal(string.Empty, err);

            // The third statement repeats FT-1, so the FT-3 insert and the FT-2 delete are undone
            // with it, and err is filled.
            Assert.False(dal.ExecstrSqls(new[] { string.Format(ins, "FT-3"), "DELETE FROM dbo.ManuGuage_m WHERE MgNo = 'FT-2'", string.Format(ins, "FT-1") }, App.Conn, ref err));
            Assert.NotEqual(string.Empty, err);
            Assert.Equal(2, Count("SELECT COUNT(*) FROM dbo.ManuGuage_m WHERE WcCode = @wc AND MgNo IN ('FT-1', 'FT-2')", "FTWC3"));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM dbo.ManuGuage_m WHERE WcCode = @wc AND MgNo = 'FT-3'", "FTWC3"));
        }

        private static void Organs()
        {
            // Guarded by IF NOT EXISTS, so several tests can call it and it seeds only once.
            App.Exec(@"IF NOT EXISTS (SELECT 1 FROM dbo.WorkCentre WHERE WcCode = 'FTW1') BEGIN
                INSERT INTO dbo.WorkCentre (WcCode, WcName, DeptId, CalId, Features, CalcMode) VALUES
                 ('FTW1', N'FT一', 1, 1, 2, 1), ('FTW2', N'FT二', 1, 1, 2, 1), ('FTW3', N'FT三', 1, 1, 2, 1)
                INSERT INTO dbo.Employee (EmpId, WcCode, EmpName) VALUES ('FTE1', 'FTW1', N'甲'), ('FTE2', 'FTW2', N'乙'), ('FTE3', 'FTW3', N'丙')
                INSERT INTO dbo.Warehouse (WhId, WhName) VALUES (9601, N'FT库一'), (9602, N'FT库二')
                INSERT INTO dbo.Workstage (WcCode, WsName) VALUES ('FTW1', N'FT粗磨'), ('FTW1', N'FT精磨'), ('FTW3', N'FT抛光') END");
        }

        private static string[] Rows(LookUpEdit lue, string column, string prefix)
        {
            // The prefix keeps only the seeded rows.
            return ((DataTable)lue.Properties.DataSource).Rows.Cast<DataRow>().Select(r => r[column].ToString()).Where(s => s.StartsWith(prefix)).ToArray();
        }

        private static string[] Lookups(string empWhere)
        {
            // Returns the warehouse ids, centre codes and employee ids shown to the signed-in
            // user, followed by the quoted rights strings for warehouses and for centres.
            LookUpEdit wh = new LookUpEdit(), wc = new LookUpEdit(), emp = new LookUpEdit();
            CommonOper.BindPopedomWarehouseCmd(ref wh);
            CommonOper.BindPopedomWorkcentreCmd(ref wc);
            CommonOper.BindPopedomEmpCmd(ref emp, empWhere);
            return new[] { string.Join(",", Rows(wh, "WhId", "96")), string.Join(",", Rows(wc, "WcCode", "FTW")), string.Join(",", Rows(emp, "EmpId", "FTE")),
                CommonOper.ReturnOrganPopedomStr(OrganCategoryEnum.Warehouse), CommonOper.ReturnOrganPopedomStr(OrganCategoryEnum.WorkCentre) };
        }

        [Fact]
        public void Popedom_lookups_show_only_the_organisations_granted_to_the_user()
        {
            Organs();
            // ftclerk is granted FTW1 and FTW3 as class 2 and warehouse 9602 as class 3; ftnone
            // has no grants.
            App.Exec(@"INSERT INTO dbo.UserInfo (UID, UserName, UserAlias) VALUES (1601, 'ftclerk', N'FT职员'), (1602, 'ftnone', N'FT无权')
                INSERT INTO dbo.OrganPopedom (UID, OrganClass, OrganCode) VALUES (1601, 2, 'FTW1'), (1601, 2, 'FTW3'), (1601, 3, '9602')");
            try
            {
                App.SignIn(1601);
                // Employees follow the granted centres (FTE1 and FTE3), and the rights strings are
                // quoted, comma-joined codes.
                Assert.Equal(new[] { "9602", "FTW1,FTW3", "FTE1,FTE3", "'9602'", "'FTW1','FTW3'" }, Lookups(string.Empty));
                Assert.Equal("FTE3", Lookups(" AND WcCode = 'FTW3' ")[2]);
                App.SignIn(1602);
                // With no grants, the lists are empty and each rights string is ''.
                Assert.Equal(new[] { "", "", "", "''", "''" }, Lookups(string.Empty));
                App.SignIn(1);
                // User 1 sees every seeded row. Only the seeded prefixes are compared, since other
                // rows may exist.
                string[] all = Lookups(string.Empty);
                Assert.Equal(new[] { "9601,9602", "FTW1,FTW2,FTW3", "FTE1,FTE2,FTE3" }, all.Take(3));
                Assert.Contains("'FTW2'", all[4]);
            }
            finally { App.SignIn(1); }
        }

        [Fact]
        public void Workstage_tree_has_work_centres_at_level_0_and_their_workstages_below()
        {
            Organs();
            TreeView tree = new TreeView();
            // A null node builds the whole tree, with one root node per work centre.
            CommonOper.BindWorkstage(ref tree, null);
            Assert.Equal(Convert.ToInt32(App.Scalar("SELECT COUNT(*) FROM dbo.WorkCentre")), tree.Nodes.Count);
            CreateTreeNode w1 = tree.Nodes.Cast<CreateTreeNode>().Single(n => n.Node_Value == "FTW1");
            Assert.Equal("FT一", w1.Text);
            Assert.Equal(new[] { "FT粗磨", "FT精磨" }, w1.Nodes.Cast<CreateTreeNode>().Select(n => n.Text));
            // A workstage node's Node_Value is its WsId as text.
            Assert.All(w1.Nodes.Cast<CreateTreeNode>(), n => Assert.Equal(App.Scalar("SELECT CAST(WsId AS varchar) FROM dbo.Workstage WHERE WsName = @n",
                new System.Data.SqlClient.SqlParameter("@n", n.Text)), n.Node_Value));
            Assert.Empty(tree.Nodes.Cast<CreateTreeNode>().Single(n => n.Node_Value == "FTW2").Nodes);

            // Expanding a centre reloads its workstages from the database; the other centres stay as they were.
            App.Exec("INSERT INTO dbo.Workstage (WcCode, WsName) VALUES ('FTW1', N'FT检验')");
            // Passing w1 reloads only that centre's workstages from the database.
            CommonOper.BindWorkstage(ref tree, w1);
            Assert.Equal(new[] { "FT粗磨", "FT精磨", "FT检验" }, w1.Nodes.Cast<CreateTreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "FT抛光" }, tree.Nodes.Cast<CreateTreeNode>().Single(n => n.Node_Value == "FTW3").Nodes.Cast<TreeNode>().Select(n => n.Text));
        }
    }
}
