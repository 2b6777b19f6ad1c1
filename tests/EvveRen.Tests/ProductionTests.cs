using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using EvveRen.Comp;
using Xunit;

namespace EvveRen.Tests
{
    [Collection("app")]
    public class ProductionTests
    {
        // Centres of these tests: plan (Features 1), two workshops, QC (Features 7).
        private static void Centres()
        {
            App.Exec(@"IF NOT EXISTS (SELECT 1 FROM dbo.WorkCentre WHERE WcCode = 'J15PL')
                INSERT INTO dbo.WorkCentre (WcCode, WcName, DeptId, CalId, Features, CalcMode) VALUES
                 ('J15PL', N'J15计划', 1, 1, 1, 1), ('J15WA', N'J15研磨', 1, 1, 2, 1), ('J15WB', N'J15倒棱', 1, 1, 3, 1), ('J15QC', N'J15品检', 1, 1, 7, 1)");
            App.Exec(@"IF NOT EXISTS (SELECT 1 FROM dbo.Employee WHERE EmpId = 'J15E1')
                INSERT INTO dbo.Employee (EmpId, WcCode, EmpName) VALUES ('J15E1', 'J15WA', N'张三'), ('J15E2', 'J15WA', N'李四')");
            App.Exec(@"IF NOT EXISTS (SELECT 1 FROM dbo.Workstage WHERE WcCode = 'J15WA')
                INSERT INTO dbo.Workstage (WcCode, WsName) VALUES ('J15WA', N'粗磨'), ('J15WA', N'精磨')");
        }

        // A work order with one released plan (batch 1) scheduled WA → WB → QC; returns the plan plate's number.
        private static string Plan(string ws, decimal qty)
        {
            Centres();
            App.Exec("INSERT INTO dbo.ClientOrder (OrderNo, OrderDate, OrderType, ClientNo) VALUES (@o, GETDATE(), '0', 'C15')", P("@o", "O" + ws));
            App.Exec(@"INSERT INTO dbo.Worksheet (WsNo, OrderNo, ProductNo, ProductName, Duedate, Qty, Spec, Width, Height, Length)
                VALUES (@w, @o, 'PN15', N'棱镜', '2027-01-31', @q, 'SP15', 10, 5, 2)", P("@w", ws), P("@o", "O" + ws), P("@q", qty));
            App.Exec("INSERT INTO dbo.ManuPlan (PpNo, WsNo, BatchNum, PlanQty, Status, Priority) VALUES (@p, @w, 1, @q, 1, 2)",
                P("@p", "P" + ws), P("@w", ws), P("@q", qty));
            App.Exec(@"INSERT INTO dbo.ManuSchedule (PpNo, WcCode, BeginDate, EndDate) VALUES
                (@p, 'J15WA', '2027-01-01', '2027-01-05'), (@p, 'J15WB', '2027-01-06', '2027-01-08'), (@p, 'J15QC', '2027-01-09', '2027-01-10')", P("@p", "P" + ws));
            return ws + "-B1";
        }

        // A received transfer of the plate from → to (as the transfer form writes it); returns its MgId.
        private static int Arrive(string plate, string from, string to, decimal qty, bool comp = true)
        {
            string md = "T" + plate;
            string pp = "P" + plate.Substring(0, plate.IndexOf("-B"));
            App.Exec("INSERT INTO dbo.ManuDisplace_m (MdNo, SWcCode, SendDate, Operator) VALUES (@m, @f, GETDATE(), 1)", P("@m", md + to), P("@f", from));
            App.Exec(@"INSERT INTO dbo.ManuDisplace_d (MdNo, IWcCode, PpNo, PlateNo, SendQty, IsComp, SchId, InceptDate)
                VALUES (@m, @t, @p, @n, @q, @c, (SELECT CAST(MIN(SchId) AS varchar) FROM dbo.ManuSchedule WHERE PpNo = @p AND WcCode = @t), GETDATE())",
                P("@m", md + to), P("@t", to), P("@p", pp), P("@n", plate), P("@q", qty), P("@c", comp));
            return Convert.ToInt32(App.Scalar("SELECT MAX(MgId) FROM dbo.ManuDisplace_d WHERE PlateNo = @n", P("@n", plate)));
        }

        private static System.Data.SqlClient.SqlParameter P(string name, object value)
        {
            return new System.Data.SqlClient.SqlParameter(name, value ?? DBNull.Value);
        }

        private static void Shot(Form form, string name)
        {
            form.WindowState = FormWindowState.Normal;
            form.Bounds = new System.Drawing.Rectangle(0, 0, 1280, 860);
            form.Refresh();
            Application.DoEvents();
            if (Environment.GetEnvironmentVariable("J15_SHOTS") == null) return;
            Process.Start("import", "-window root /tmp/j15_" + name + ".png").WaitForExit();
        }

        private static int Handle(GridView v, string field, object value)
        {
            for (int i = 0; i < v.RowCount; i++)
                if (Equals(v.GetRowCellValue(i, field), value)) return i;
            return -1;
        }

        private static frmManuDispatch_m OpenDispatch(string centre)
        {
            var f = Ui.Open<frmManuDispatch_m>();
            Ui.Get<LookUpEdit>(f, "lue_WcCodeT").EditValue = centre;
            Application.DoEvents();
            return f;
        }

        private static void AddLine(GridView v, params object[] fieldValues)
        {
            v.AddNewRow();
            for (int i = 0; i < fieldValues.Length; i += 2) v.SetFocusedRowCellValue((string)fieldValues[i], fieldValues[i + 1]);
            v.UpdateCurrentRow();
        }

        private static string Text(Form f, string field)
        {
            return Ui.Get<Control>(f, field).Text;
        }

        [Fact]
        public void Dispatch_create_for_a_plate_of_the_centre()
        {
            string plate = Plan("W15D1", 8), other = Plan("W15D2", 5), elsewhere = Plan("W15D3", 4);
            int mg = Arrive(plate, "J15PL", "J15WA", 8);
            Arrive(other, "J15PL", "J15WA", 5);
            Arrive(elsewhere, "J15PL", "J15WB", 4);
            int ws = Convert.ToInt32(App.Scalar("SELECT MIN(WsId) FROM dbo.Workstage WHERE WcCode = 'J15WA'"));
            var f = OpenDispatch("J15WA");
            var list = Ui.Get<GridView>(f, "gridView2");
            Assert.True(Handle(list, "PlateNo", other) >= 0);
            Assert.Equal(-1, Handle(list, "PlateNo", elsewhere));
            list.FocusedRowHandle = Handle(list, "PlateNo", plate);

            Ui.Tool(f, 0);
            Assert.Equal("单号自动生成", Text(f, "txt_MdNo"));
            Assert.Equal("W15D1", Text(f, "txt_WsNo"));
            Assert.Equal("1", Text(f, "txt_DpNum"));
            Ui.Get<MemoEdit>(f, "memo_DelayNote").Text = "等料两天";
            Ui.Get<MemoEdit>(f, "memo_Memo").Text = "加急";
            var lines = Ui.Get<GridView>(f, "gridView1");
            AddLine(lines, "WsId", ws, "EmpId", "J15E1", "PcDate", new DateTime(2027, 1, 3));
            AddLine(lines, "WsId", ws + 1, "EmpId", "J15E2", "CoQty", 6m);
            Ui.Answer();
            Ui.Tool(f, 4);
            Shot(f, "dispatch_saved");

            var m = App.Query("SELECT * FROM dbo.ManuDispatch_m WHERE PlateNo = @n", P("@n", plate)).Rows[0];
            string no = m["MdNo"].ToString().Trim();
            Assert.Matches("^MD-" + DateTime.Today.ToString("yyyyMMdd") + @"-\d{3}$", no);
            Assert.Equal("J15WA/1/等料两天/加急/" + mg, m["WcCode"].ToString().Trim() + "/" + m["DpNum"] + "/" + m["DelayNote"] + "/" + m["Memo"] + "/" + m["MgId"]);
            var d = App.Query("SELECT EmpId, CoQty, WsId FROM dbo.ManuDispatch_d WHERE MdNo = @n ORDER BY Mddd", P("@n", no));
            Assert.Equal("J15E1 8 " + ws + "|J15E2 6 " + (ws + 1), string.Join("|", d.Rows.Cast<DataRow>().Select(r => r[0] + " " + Convert.ToDecimal(r[1]).ToString("0") + " " + r[2])));
            Assert.Empty(Ui.Messages);
            // What the form shows after saving belongs to the plate focused in the list.
            // What the form shows after saving is one dispatch with its own plate (or nothing).
            Assert.True(Text(f, "txt_MdNo") == "" || Text(f, "txt_PlateNo") == plate, Text(f, "txt_MdNo") + " " + Text(f, "txt_PlateNo"));
            // The list marks the plate as dispatched, the form shows the saved dispatch of the focused plate.
            Assert.Equal(true, list.GetRowCellValue(Handle(list, "PlateNo", plate), "Already"));
            list.FocusedRowHandle = Handle(list, "PlateNo", plate);
            Assert.Equal(no + "/" + plate + "/等料两天", Text(f, "txt_MdNo") + "/" + Text(f, "txt_PlateNo") + "/" + Text(f, "memo_DelayNote"));
            Assert.False(f.ToolAddVisible);
            f.Close();
        }

        // A saved dispatch of the plate's last transfer into the centre, with lines of the given workers.
        private static string Dispatch(string plate, string centre, int mg, params string[] emps)
        {
            string no = "MD-J15-" + plate;
            App.Exec("INSERT INTO dbo.ManuDispatch_m (MdNo, MdDate, WcCode, DpNum, PlateNo, MgId, IsSettlement) VALUES (@m, GETDATE(), @c, 1, @p, @g, 0)",
                P("@m", no), P("@c", centre), P("@p", plate), P("@g", mg));
            foreach (string e in emps)
                App.Exec("INSERT INTO dbo.ManuDispatch_d (MdNo, EmpId, CoQty, Note) VALUES (@m, @e, 3, @e)", P("@m", no), P("@e", e));
            return no;
        }

        [Fact]
        public void Dispatch_view_edit_copy_paste_and_delete()
        {
            string a = Plan("W15V1", 8), b = Plan("W15V2", 5), c = Plan("W15V3", 2);
            int mg = Arrive(a, "J15PL", "J15WA", 8);
            Arrive(b, "J15PL", "J15WA", 5);
            Arrive(c, "J15PL", "J15WB", 2);
            string no = Dispatch(a, "J15WA", mg, "J15E1", "J15E2");
            // QC of the plate after this transfer: grades A 3, B 2 (+1), N 1; 4 failed before.
            App.Exec("INSERT INTO dbo.ProductQc_m (QcNo, PlateNo, WcCode, QcDate, MgId, Previous) VALUES ('CK-J15V1', @p, 'J15QC', GETDATE(), @g, 4)", P("@p", a), P("@g", mg));
            App.Exec("INSERT INTO dbo.ProductQc_d (CryID, QcNo, [Level], Qty) VALUES (0, 'CK-J15V1', 0, 3), (1, 'CK-J15V1', 1, 2), (2, 'CK-J15V1', 1, 1), (3, 'CK-J15V1', 6, 1)");

            var f = OpenDispatch("J15WA");
            var list = Ui.Get<GridView>(f, "gridView2");
            var lines = Ui.Get<GridView>(f, "gridView1");
            list.FocusedRowHandle = Handle(list, "PlateNo", a);
            Assert.Equal(no + "/" + a + "/W15V1/2", Text(f, "txt_MdNo") + "/" + Text(f, "txt_PlateNo") + "/" + Text(f, "txt_WsNo") + "/" + lines.RowCount);
            Assert.Equal("3 3  4", string.Join(" ", new[] { "txtA", "txtB", "txtC", "txtPrevious" }.Select(n => Text(f, n))));
            Assert.False(f.ToolAddVisible);
            Shot(f, "dispatch_view");

            // Edit: change a line's quantity, add one, save.
            Ui.Tool(f, 1);
            lines.FocusedRowHandle = 0;
            lines.SetFocusedRowCellValue("CoQty", 7m);
            lines.UpdateCurrentRow();
            AddLine(lines, "EmpId", "J15E1", "Note", "返工");
            Ui.Answer();
            Ui.Tool(f, 4);
            Assert.Equal("3|7|8", string.Join("|", App.Query("SELECT CoQty FROM dbo.ManuDispatch_d WHERE MdNo = @m ORDER BY CoQty", P("@m", no)).Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[0]).ToString("0"))));

            // Copy the lines of plate a, paste them into a new dispatch of plate b (same centre).
            list.FocusedRowHandle = Handle(list, "PlateNo", a);
            Ui.Call(f, "toolStripMenuItem1_Click", null, EventArgs.Empty);
            list.FocusedRowHandle = Handle(list, "PlateNo", b);
            Ui.Tool(f, 0);
            Ui.Call(f, "toolStripMenuItem2_Click", null, EventArgs.Empty);
            Assert.Equal(3, lines.RowCount);
            Ui.Tool(f, 4);
            Assert.Equal("J15E1 J15E1|J15E1 返工|J15E2 J15E2", string.Join("|", App.Query(@"SELECT EmpId, Note FROM dbo.ManuDispatch_d D JOIN dbo.ManuDispatch_m M ON M.MdNo = D.MdNo
                WHERE M.PlateNo = @p ORDER BY EmpId, Note", P("@p", b)).Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1])));

            // Pasting into a plate of another centre is refused.
            Ui.Get<LookUpEdit>(f, "lue_WcCodeT").EditValue = "J15WB";
            list.FocusedRowHandle = Handle(list, "PlateNo", c);
            Ui.Tool(f, 0);
            Ui.Answer();
            Ui.Call(f, "toolStripMenuItem2_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "复制的派工数据与当前选中工作中心不相符，不允许粘贴！" }, Ui.Messages);
            Assert.Equal(0, lines.RowCount);
            Ui.Tool(f, 5);

            // Delete the dispatch of plate a: header and lines go, the list stays on the chosen centre.
            Ui.Get<LookUpEdit>(f, "lue_WcCodeT").EditValue = "J15WA";
            list.FocusedRowHandle = Handle(list, "PlateNo", a);
            Ui.Answer(DialogResult.Cancel);
            Ui.Tool(f, 2);
            Assert.Equal(1, App.Scalar("SELECT COUNT(*) FROM dbo.ManuDispatch_m WHERE MdNo = @m", P("@m", no)));
            Ui.Answer(DialogResult.OK);
            Ui.Tool(f, 2);
            Assert.Equal(new[] { "确认删除当前记录？" }, Ui.Messages);
            Assert.Equal(0, Convert.ToInt32(App.Scalar("SELECT COUNT(*) FROM dbo.ManuDispatch_m WHERE MdNo = @m", P("@m", no))));
            Assert.Equal(0, Convert.ToInt32(App.Scalar("SELECT COUNT(*) FROM dbo.ManuDispatch_d WHERE MdNo = @m", P("@m", no))));
            Assert.Equal(-1, Handle(list, "PlateNo", c));
            Assert.Equal(false, list.GetRowCellValue(Handle(list, "PlateNo", a), "Already"));
            f.Close();
        }

        private static void Click(Form form, string button)
        {
            Ui.Get<SimpleButton>(form, button).PerformClick();
            Application.DoEvents();
        }

        private static void Dump(Control c, string indent)
        {
            Console.WriteLine("J15DBG " + indent + c.GetType().FullName + " '" + c.Name + "' '" + c.Text + "'");
            foreach (Control k in c.Controls) Dump(k, indent + "  ");
        }

        [Fact]
        public void Dispatch_checks_search_export_unsettled_worksheet_and_right()
        {
            string a = Plan("W15C1", 8), b = Plan("W15C2", 5);
            string no = Dispatch(a, "J15WA", Arrive(a, "J15PL", "J15WA", 8), "J15E1");
            string settled = Dispatch(b, "J15WA", Arrive(b, "J15PL", "J15WA", 5), "J15E2");
            App.Exec("UPDATE dbo.ManuDispatch_m SET IsSettlement = 1 WHERE MdNo = @m", P("@m", settled));
            App.Exec("IF NOT EXISTS (SELECT 1 FROM dbo.WorkCentre WHERE WcCode = 'J15WC') INSERT INTO dbo.WorkCentre (WcCode, WcName, DeptId, CalId, Features, CalcMode) VALUES ('J15WC', N'J15空', 1, 1, 2, 1)");

            // Save checks: a dispatch needs a plate and at least one line.
            var f = OpenDispatch("J15WC");
            Ui.Tool(f, 0);
            Ui.Answer();
            Ui.Tool(f, 4);
            Assert.Equal(new[] { "至少需要一条转出明细！" }, Ui.Messages);
            Assert.Equal("盘号不允许为空！", Ui.Get<TextEdit>(f, "txt_PlateNo").ErrorText);
            Ui.Tool(f, 5);
            Console.WriteLine("J15DBG aftercancel " + f.CurrFormEditMode);
            Assert.Equal(0, Convert.ToInt32(App.Scalar("SELECT COUNT(*) FROM dbo.ManuDispatch_m WHERE WcCode = 'J15WC'")));

            // Unsettled only: the centre's dispatches not yet settled.
            Ui.Get<LookUpEdit>(f, "lue_WcCodeT").EditValue = "J15WA";
            var list = Ui.Get<GridView>(f, "gridView2");
            Ui.Get<CheckEdit>(f, "ck_Settlement").Checked = true;
            Assert.True(Handle(list, "PlateNo", a) >= 0);
            Assert.Equal(-1, Handle(list, "PlateNo", b));
            Ui.Get<CheckEdit>(f, "ck_Settlement").Checked = false;
            Assert.True(Handle(list, "PlateNo", b) >= 0);

            // Search by number.
            Ui.Answer((Action<Form>)(d =>
            {
                Ui.Get<TextEdit>(d, "txt_No").Text = no;
                Click(d, "btn_Search");
                Click(d, "btn_Confirm");
            }));
            Ui.Tool(f, 7);
            Console.WriteLine("J15DBG aftersearch " + f.Enabled);
            Assert.Equal(no + "/" + a, Text(f, "txt_MdNo") + "/" + Text(f, "txt_PlateNo"));

            // The work order opens read-only from the button of 加工单号.
            string opened = null;
            Ui.Answer((Action<Form>)(d => { opened = d.GetType().Name + " " + Ui.Get<bool>(d, "IsR"); d.Close(); }));
            Ui.Get<ButtonEdit>(f, "txt_WsNo").PerformClick(Ui.Get<ButtonEdit>(f, "txt_WsNo").Properties.Buttons[0]);
            Application.DoEvents();
            Assert.Equal("frmWorksheet True", opened);
            Console.WriteLine("J15DBG afterws " + f.Enabled);

            // Export of the centre's dispatches of this month.
            Ui.Answer((Action<Form>)(d =>
            {
                Console.WriteLine("J15DBG export " + d.GetType().Name);
                Ui.Get<LookUpEdit>(d, "lue_WcCode").EditValue = "J15WA";
                Click(d, "btn_Ok");
                Console.WriteLine("J15DBG export done");
            }), (Action<Form>)(d => Dump(d, "")));
            Console.WriteLine("J15DBG tool " + f.Enabled + Ui.Get<ToolStrip>(f, "TLSP_OptManage").Enabled + f.CurrFormEditMode + " " + Ui.Get<ToolStrip>(f, "TLSP_OptManage").Items[8].Text+ Ui.Get<ToolStrip>(f, "TLSP_OptManage").Items[8].Enabled);
            Ui.Tool(f, 8);
            Console.WriteLine("J15DBG " + string.Join("|", Ui.Messages));
            f.Close();

            // Without the edit right: no add, edit, delete, save.
            App.Exec("INSERT INTO dbo.UserInfo (UID, UserName, UserAlias) VALUES (1501, 'j15u1', N'派工查看')");
            App.Exec("INSERT INTO dbo.OrganPopedom (UID, OrganClass, OrganCode) VALUES (1501, 2, 'J15WA')");
            App.SignIn(1501);
            try
            {
                f = OpenDispatch("J15WA");
                list = Ui.Get<GridView>(f, "gridView2");
                list.FocusedRowHandle = Handle(list, "PlateNo", a);
                Assert.Equal(no, Text(f, "txt_MdNo"));
                Assert.False(f.ToolAddVisible || f.ToolEditVisible || f.ToolDelVisible || f.ToolSaveVisible);
                f.Close();
            }
            finally
            {
                App.SignIn(1);
            }
        }

        [Fact]
        public void Explore()
        {
        }
    }
}
