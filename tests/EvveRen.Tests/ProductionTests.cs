/*
 * Exercises the workshop dispatch, transfer, progress and QC forms end to end on data written by
 * SQL: private helpers write the fixtures (centres, plans, schedules, transfers, dispatches, QC
 * items), each test drives a form through its controls, grid cells and private handlers, and then
 * compares what was saved with compact strings built by Rows, Cells, Text and Crystals. A plate
 * number is always the worksheet number plus "-B1" and a plan number is "P" plus the worksheet
 * number, and every helper that maps a plate back to its plan depends on that pairing. Shared
 * fixtures such as the centres and the QC items are written once per database and then reused, so
 * each test keeps apart from the others by using worksheet numbers of its own. The xUnit
 * collection "app" makes these tests run one after another rather than in parallel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;
using EvveRen.Comp;
using Xunit;

namespace EvveRen.Tests
{
    // 车间派工, 加工移转, 生产进度, 生产品检 on plates made by SQL: centres J15PL (plan), J15WA, J15WB, J15QC (QC), plans scheduled WA → WB → QC.
    [Collection("app")]
    public class ProductionTests
    {
        /// <summary>
        /// Creates a released plan for worksheet ws and returns its plate. For example,
        /// Plan("W15D1", 8) writes order OW15D1, worksheet W15D1 with quantity 8, plan PW15D1
        /// (batch 1, status 1) and its three schedule steps, then returns "W15D1-B1".
        /// </summary>
        private static string Plan(string ws, decimal qty)
        {
            // The shared centres, two employees of J15WA and two workstages of J15WA are written
            // only while J15PL is absent, so repeated calls add them once. J15WC gets no employees
            // and no schedule, and Dispatch_checks opens it as an empty centre.
            App.Exec(@"IF NOT EXISTS (SELECT 1 FROM dbo.WorkCentre WHERE WcCode = 'J15PL') BEGIN
                INSERT INTO dbo.WorkCentre (WcCode, WcName, DeptId, CalId, Features, CalcMode) VALUES
                 ('J15PL', N'J15计划', 1, 1, 1, 1), ('J15WA', N'J15研磨', 1, 1, 2, 1), ('J15WB', N'J15倒棱', 1, 1, 3, 1), ('J15QC', N'J15品检', 1, 1, 7, 1), ('J15WC', N'J15空', 1, 1, 2, 1)
                INSERT INTO dbo.Employee (EmpId, WcCode, EmpName) VALUES ('J15E1', 'J15WA', N'张三'), ('J15E2', 'J15WA', N'李四')
                INSERT INTO dbo.Workstage (WcCode, WsName) VALUES ('J15WA', N'粗磨'), ('J15WA', N'精磨') END");
            // These rows are written on every call, so every test passes worksheet numbers of its
            // own. The schedule orders the steps WA, WB, QC by begin date, and the transfer test
            // expects WB to follow WA.
            App.Exec(@"INSERT INTO dbo.ClientOrder (OrderNo, OrderDate, OrderType, ClientNo) VALUES (@o, GETDATE(), '0', 'C15')
                INSERT INTO dbo.Worksheet (WsNo, OrderNo, ProductNo, ProductName, Duedate, Qty) VALUES (@w, @o, 'PN15', N'棱镜', '2027-01-31', @q)
                INSERT INTO dbo.ManuPlan (PpNo, WsNo, BatchNum, PlanQty, Status) VALUES (@p, @w, 1, @q, 1)
                INSERT INTO dbo.ManuSchedule (PpNo, WcCode, BeginDate) VALUES (@p, 'J15WA', '2027-01-01'), (@p, 'J15WB', '2027-01-06'), (@p, 'J15QC', '2027-01-09')",
                P("@o", "O" + ws), P("@w", ws), P("@q", qty), P("@p", "P" + ws));
            return ws + "-B1";
        }

        // A received transfer of the plate (as the transfer form writes it, to the centre's scheduled step); returns its MgId.
        private static int Arrive(string plate, string from, string to, decimal qty)
        {
            // The header number is "T" + plate + receiving centre, e.g. TW15D1-B1J15WA. The line
            // is already received (IsComp 1, InceptDate set). It carries, as text, the lowest
            // SchId of the plan's step at that centre, which is the same value Sch returns. The
            // plan number is recovered from the plate by dropping "-B1".
            App.Exec(@"INSERT INTO dbo.ManuDisplace_m (MdNo, SWcCode, SendDate) VALUES (@m, @f, GETDATE())
                INSERT INTO dbo.ManuDisplace_d (MdNo, IWcCode, PpNo, PlateNo, SendQty, IsComp, SchId, InceptDate)
                VALUES (@m, @t, @p, @n, @q, 1, (SELECT CAST(MIN(SchId) AS varchar) FROM dbo.ManuSchedule WHERE PpNo = @p AND WcCode = @t), GETDATE())",
                P("@m", "T" + plate + to), P("@f", from), P("@t", to), P("@p", "P" + plate.Replace("-B1", "")), P("@n", plate), P("@q", qty));
            // Returns the largest MgId among the plate's transfer lines. AtQc relies on its last
            // call giving the arrival at QC.
            return N("SELECT MAX(MgId) FROM dbo.ManuDisplace_d WHERE PlateNo = @n", P("@n", plate));
        }

        /// <summary>
        /// Text of the plan's lowest SchId at the centre, stored the same way as Arrive stores it.
        /// The expected strings of the transfer checks are built from this value.
        /// </summary>
        private static string Sch(string plate, string centre)
        {
            return App.Scalar("SELECT CAST(MIN(SchId) AS varchar) FROM dbo.ManuSchedule WHERE PpNo = @p AND WcCode = @c", P("@p", "P" + plate.Replace("-B1", "")), P("@c", centre)).ToString();
        }

        /// <summary>
        /// Creates user uid limited to one centre (OrganClass 2) and signs it in. With module left
        /// at -1, the IF skips the ModulePopedom insert, so the user gets no module right at all,
        /// as User(1502, "J15WB") shows. The caller signs user 1 back in inside a finally block.
        /// </summary>
        private static void User(int uid, string centre, int module = -1, int right = 0)
        {
            App.Exec(@"INSERT INTO dbo.UserInfo (UID, UserName, UserAlias) VALUES (@u, 'j15u' + CAST(@u AS varchar), N'职员')
                INSERT INTO dbo.OrganPopedom (UID, OrganClass, OrganCode) VALUES (@u, 2, @c)
                IF @m >= 0 INSERT INTO dbo.ModulePopedom (UID, ModuleId, PopedomId) VALUES (@u, @m, @r)", P("@u", uid), P("@c", centre), P("@m", module), P("@r", right));
            App.SignIn(uid);
        }

        /// <summary>
        /// A null value becomes DBNull.Value because ADO.NET does not send a parameter whose Value
        /// is null, and a query that names it would then fail. DBNull.Value sends a SQL NULL
        /// instead.
        /// </summary>
        private static SqlParameter P(string name, object value)
        {
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        private static int N(string sql, params SqlParameter[] ps)
        {
            // Convert.ToInt32 accepts whatever numeric type the scalar comes back as, whether from
            // COUNT, MAX or a status column.
            return Convert.ToInt32(App.Scalar(sql, ps));
        }

        // The rows of a query as text: columns joined by " ", rows by "|".
        private static string Rows(string sql, params SqlParameter[] ps)
        {
            // For example, rows ("J15E1", 8) and ("J15E2", 6) give "J15E1 8|J15E2 6". A NULL
            // column prints as empty, leaving the double or trailing spaces that several expected
            // strings contain.
            return string.Join("|", App.Query(sql, ps).Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
        }

        private static T G<T>(object owner, string field)
        {
            return Ui.Get<T>(owner, field);
        }

        private static string Text(Form f, params string[] fields)
        {
            // Joins the Text of the named controls with single spaces. An empty control leaves two
            // spaces, as between txtB and txtN in the dispatch view check.
            return string.Join(" ", fields.Select(n => G<Control>(f, n).Text));
        }

        private static int Handle(GridView v, string plate)
        {
            // Scans the view's rows one by one; Equals compares the boxed strings by value and
            // case-sensitively. A result of -1 means the plate is not listed, and tests assert
            // that directly or turn it into True/False text.
            for (int i = 0; i < v.RowCount; i++)
                if (Equals(v.GetRowCellValue(i, "PlateNo"), plate)) return i;
            return -1;
        }

        private static string Cells(GridView v, string plate, params string[] fields)
        {
            // Values of one plate's row as text, e.g. "True True J15WA 6.0000" for IsPlan, IsComp,
            // IWcCode and SendQty. Decimals print with their stored scale.
            return string.Join(" ", fields.Select(c => Convert.ToString(v.GetRowCellValue(Handle(v, plate), c))));
        }

        private static void Click(Form form, string button)
        {
            G<SimpleButton>(form, button).PerformClick();
            // DoEvents lets messages posted during the click, such as focus changes or BeginInvoke
            // callbacks, run before the caller goes on.
            Application.DoEvents();
        }

        private static bool Validate(Form f)
        {
            var e = new CancelEventArgs();
            // The form's private Validating handler gets a fresh CancelEventArgs, and e.Cancel
            // comes back as the result. Qc_plate_and_save_checks expects true for a refused plate,
            // with the reason in txt_PlateNo's ErrorText.
            Ui.Call(f, "txt_PlateNo_Validating", null, e);
            return e.Cancel;
        }

        // A user's click on an item of a control's context menu: the menu opens, the mouse goes down and up on the item.
        private static void MenuClick(Form f, string control, string itemText)
        {
            ContextMenuStrip menu = G<Control>(f, control).ContextMenuStrip;
            // Showing the menu first gives its items real bounds and gives the menu a window
            // handle to send messages to.
            menu.Show(G<Control>(f, control), new System.Drawing.Point(20, 20));
            ToolStripItem item = menu.Items.Cast<ToolStripItem>().First(x => x.Text == itemText);
            // lParam packs the client point with y in the high word and x in the low word. An item
            // with Top 2, Height 22 and Left 0 gives y 13 and x 5, so 13 << 16 | 5 = 851973.
            int at = ((item.Bounds.Top + item.Bounds.Height / 2) << 16) | (item.Bounds.Left + 5);
            // WndProc is protected, so it is fetched by reflection in order to feed the menu raw
            // mouse messages.
            var wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // 0x0200, 0x0201 and 0x0202 are WM_MOUSEMOVE, WM_LBUTTONDOWN and WM_LBUTTONUP. The
            // move selects the item and the down/up pair activates it. wParam is 1 (MK_LBUTTON)
            // only on the down message.
            foreach (int msg in new[] { 0x0200, 0x0201, 0x0202 })
                wndProc.Invoke(menu, new object[] { Message.Create(menu.Handle, msg, (IntPtr)(msg == 0x0201 ? 1 : 0), (IntPtr)at) });
            Application.DoEvents();
            // Closing a menu that is still open keeps it from catching the test's later input.
            if (menu.Visible) menu.Close();
        }

        // 查找: the find dialog (派工单查找/品检单查找) by number, 查询, 确定.
        private static void Find(Form f, string no)
        {
            Ui.Answer((Action<Form>)(d => { G<TextEdit>(d, "txt_No").Text = no; Click(d, "btn_Search"); Click(d, "btn_Confirm"); }));
            Ui.Tool(f, 7);
        }

        private static frmManuDispatch_m OpenDispatch(string centre)
        {
            var f = Ui.Open<frmManuDispatch_m>();
            // The plate list gridView2 is read after the centre is chosen, so tests can find their
            // plates with Handle only once this is set.
            G<LookUpEdit>(f, "lue_WcCodeT").EditValue = centre;
            return f;
        }

        private static void AddLine(GridView v, params object[] fieldValues)
        {
            // fieldValues alternate field name and value, e.g. ("WsId", ws, "EmpId", "J15E1") sets
            // two cells; an odd count fails on the last index. UpdateCurrentRow commits the new
            // row before the form's save reads the lines.
            v.AddNewRow();
            for (int i = 0; i < fieldValues.Length; i += 2) v.SetFocusedRowCellValue((string)fieldValues[i], fieldValues[i + 1]);
            v.UpdateCurrentRow();
        }

        private static string Dispatch(string plate, int mg, params string[] emps)
        {
            // Writes a dispatch straight into the tables, without the form. It uses the fixed
            // centre J15WA, DpNum 1, not settled, and the number "MD-J15-" + plate.
            App.Exec("INSERT INTO dbo.ManuDispatch_m (MdNo, MdDate, WcCode, DpNum, PlateNo, MgId, IsSettlement) VALUES (@m, GETDATE(), 'J15WA', 1, @p, @g, 0)",
                P("@m", "MD-J15-" + plate), P("@p", plate), P("@g", mg));
            // Each employee gets a line with quantity 3 whose Note is the employee id. So
            // Dispatch(a, mg, "J15E1", "J15E2") yields two lines that later checks can tell apart
            // by Note.
            foreach (string e in emps)
                App.Exec("INSERT INTO dbo.ManuDispatch_d (MdNo, EmpId, CoQty, Note) VALUES (@m, @e, 3, @e)", P("@m", "MD-J15-" + plate), P("@e", e));
            return "MD-J15-" + plate;
        }

        [Fact]
        public void Dispatch_create_for_a_plate_of_the_centre()
        {
            // Two plates arrive at J15WA, so the list holds more than the plate under test.
            string plate = Plan("W15D1", 8), other = Plan("W15D2", 5);
            int mg = Arrive(plate, "J15PL", "J15WA", 8);
            Arrive(other, "J15PL", "J15WA", 5);
            // This is the lowest workstage id of J15WA. Its second workstage is used below as ws +
            // 1, which relies on the two ids being consecutive.
            int ws = N("SELECT MIN(WsId) FROM dbo.Workstage WHERE WcCode = 'J15WA'");
            var f = OpenDispatch("J15WA");
            var list = G<GridView>(f, "gridView2");
            // Focusing the plate chooses it for the new dispatch, whose header the form fills from
            // it.
            list.FocusedRowHandle = Handle(list, plate);

            Ui.Tool(f, 0);
            // Expected: the placeholder number text, worksheet W15D1 taken from the plate, and
            // dispatch count 1.
            Assert.Equal("单号自动生成 W15D1 1", Text(f, "txt_MdNo", "txt_WsNo", "txt_DpNum"));
            G<MemoEdit>(f, "memo_DelayNote").Text = "等料两天";
            G<MemoEdit>(f, "memo_Memo").Text = "加急";
            var lines = G<GridView>(f, "gridView1");
            // This line sets no CoQty, and the check below expects it saved as 8, the plate's
            // quantity; the second line sets 6 itself.
            AddLine(lines, "WsId", ws, "EmpId", "J15E1");
            AddLine(lines, "WsId", ws + 1, "EmpId", "J15E2", "CoQty", 6m);
            Ui.Answer();
            Ui.Tool(f, 4);
            Assert.Empty(Ui.Messages);

            string no = App.Scalar("SELECT RTRIM(MdNo) FROM dbo.ManuDispatch_m WHERE PlateNo = @n", P("@n", plate)).ToString();
            // Saved numbers follow MD-yyyyMMdd-NNN, with today's date and three digits.
            Assert.Matches("^MD-" + DateTime.Today.ToString("yyyyMMdd") + @"-\d{3}$", no);
            Assert.Equal("J15WA 1 等料两天 加急 " + mg, Rows("SELECT RTRIM(WcCode), DpNum, DelayNote, Memo, MgId FROM dbo.ManuDispatch_m WHERE MdNo = @n", P("@n", no)));
            // Lines appear in insert order (Mddd) as "EmpId qty WsId": J15E1 8 on ws, then J15E2 6
            // on ws + 1.
            Assert.Equal("J15E1 8 " + ws + "|J15E2 6 " + (ws + 1), Rows("SELECT EmpId, CAST(CoQty AS int), WsId FROM dbo.ManuDispatch_d WHERE MdNo = @n ORDER BY Mddd", P("@n", no)));
            // What the form shows after saving is one dispatch with its own plate, or nothing.
            Assert.True(Text(f, "txt_MdNo") == "" || Text(f, "txt_PlateNo") == plate, Text(f, "txt_MdNo", "txt_PlateNo"));
            // The list marks the plate as dispatched; focused, it shows the dispatch and no 新增.
            Assert.Equal("True", Cells(list, plate, "Already"));
            // Refocusing the plate loads its saved dispatch into the header.
            list.FocusedRowHandle = Handle(list, plate);
            Assert.Equal(no + " " + plate + " 等料两天", Text(f, "txt_MdNo", "txt_PlateNo", "memo_DelayNote"));
            Assert.False(f.ToolAddVisible);
            f.Close();
        }

        [Fact]
        public void Dispatch_view_edit_copy_paste_and_delete()
        {
            // a and b arrive at WA and c at WB, so c is listed only once the centre is switched to
            // J15WB.
            string a = Plan("W15V1", 8), b = Plan("W15V2", 5), c = Plan("W15V3", 2);
            int mg = Arrive(a, "J15PL", "J15WA", 8);
            Arrive(b, "J15PL", "J15WA", 5);
            Arrive(c, "J15PL", "J15WB", 2);
            string no = Dispatch(a, mg, "J15E1", "J15E2");
            // QC of the plate after this transfer: grades A 3, B 2+1, N 1; 4 failed before.
            App.Exec(@"INSERT INTO dbo.ProductQc_m (QcNo, PlateNo, WcCode, QcDate, MgId, Previous) VALUES ('CK-J15V1', @p, 'J15QC', GETDATE(), @g, 4)
                INSERT INTO dbo.ProductQc_d (CryID, QcNo, [Level], Qty) VALUES (0, 'CK-J15V1', 0, 3), (1, 'CK-J15V1', 1, 2), (2, 'CK-J15V1', 1, 1), (3, 'CK-J15V1', 6, 1)", P("@p", a), P("@g", mg));

            var f = OpenDispatch("J15WA");
            var list = G<GridView>(f, "gridView2");
            var lines = G<GridView>(f, "gridView1");
            list.FocusedRowHandle = Handle(list, a);
            // Expected from the QC fixture: A = 3 (grade 0), B = 2 + 1 = 3 (two grade-1 crystals),
            // C empty, N = 1 (grade 6), Previous 4, and the dispatch's 2 lines.
            Assert.Equal(no + " " + a + " W15V1 3 3  1 4 2", Text(f, "txt_MdNo", "txt_PlateNo", "txt_WsNo", "txtA", "txtB", "txtC", "txtN", "txtPrevious") + " " + lines.RowCount);

            // Edit: change a line's quantity, add one, save.
            Ui.Tool(f, 1);
            lines.FocusedRowHandle = 0;
            lines.SetFocusedRowCellValue("CoQty", 7m);
            AddLine(lines, "EmpId", "J15E1", "Note", "返工");
            Ui.Tool(f, 4);
            Assert.Equal("3|7|8", Rows("SELECT CAST(CoQty AS int) FROM dbo.ManuDispatch_d WHERE MdNo = @m ORDER BY CoQty", P("@m", no)));

            // Copy the lines of plate a, paste them into a new dispatch of plate b (same centre).
            list.FocusedRowHandle = Handle(list, a);
            // toolStripMenuItem1_Click copies the focused plate's lines, and
            // toolStripMenuItem2_Click pastes them into a new dispatch for b. Notes travel with
            // the lines, as the expected rows show.
            Ui.Call(f, "toolStripMenuItem1_Click", null, EventArgs.Empty);
            list.FocusedRowHandle = Handle(list, b);
            Ui.Tool(f, 0);
            Ui.Call(f, "toolStripMenuItem2_Click", null, EventArgs.Empty);
            Ui.Tool(f, 4);
            Assert.Equal("J15E1 J15E1|J15E1 返工|J15E2 J15E2", Rows("SELECT EmpId, Note FROM dbo.ManuDispatch_d D JOIN dbo.ManuDispatch_m M ON M.MdNo = D.MdNo WHERE M.PlateNo = @p ORDER BY EmpId, Note", P("@p", b)));

            // Pasting into a plate of another centre is refused.
            G<LookUpEdit>(f, "lue_WcCodeT").EditValue = "J15WB";
            list.FocusedRowHandle = Handle(list, c);
            Ui.Tool(f, 0);
            Ui.Answer();
            Ui.Call(f, "toolStripMenuItem2_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "复制的派工数据与当前选中工作中心不相符，不允许粘贴！" }, Ui.Messages);
            Assert.Equal(0, lines.RowCount);
            Ui.Tool(f, 5);

            // Delete the dispatch of plate a (after a first "no"): header and lines go, the list stays on the chosen centre.
            G<LookUpEdit>(f, "lue_WcCodeT").EditValue = "J15WA";
            list.FocusedRowHandle = Handle(list, a);
            // A Cancel answer to the delete question leaves the header in place; only the OK
            // answer below removes it.
            Ui.Answer(DialogResult.Cancel);
            Ui.Tool(f, 2);
            Assert.Equal(1, N("SELECT COUNT(*) FROM dbo.ManuDispatch_m WHERE MdNo = @m", P("@m", no)));
            Ui.Answer(DialogResult.OK);
            Ui.Tool(f, 2);
            Assert.Equal(new[] { "确认删除当前记录？" }, Ui.Messages);
            Assert.Equal(0, N("SELECT (SELECT COUNT(*) FROM dbo.ManuDispatch_m WHERE MdNo = @m) + (SELECT COUNT(*) FROM dbo.ManuDispatch_d WHERE MdNo = @m)", P("@m", no)));
            // c is not in the J15WA list, which shows the list stays on the centre chosen before
            // the delete.
            Assert.Equal(-1, Handle(list, c));
            // a is still listed but no longer counts as dispatched.
            Assert.Equal("False", Cells(list, a, "Already"));
            f.Close();
        }

        [Fact]
        public void Dispatch_checks_unsettled_worksheet_export_and_search()
        {
            string a = Plan("W15C1", 8), b = Plan("W15C2", 5);
            string no = Dispatch(a, Arrive(a, "J15PL", "J15WA", 8), "J15E1");
            // b's dispatch is marked settled directly in SQL, so the unsettled filter below has
            // one dispatch of each kind.
            App.Exec("UPDATE dbo.ManuDispatch_m SET IsSettlement = 1 WHERE MdNo = @m", P("@m", Dispatch(b, Arrive(b, "J15PL", "J15WA", 5), "J15E2")));

            // Save checks: a dispatch needs a plate and at least one line.
            var f = OpenDispatch("J15WC");
            // A new, empty dispatch on J15WC. Saving it reports the missing lines as a message and
            // the missing plate as the field's error text.
            Ui.Tool(f, 0);
            Ui.Answer();
            Ui.Tool(f, 4);
            Assert.Equal(new[] { "至少需要一条转出明细！" }, Ui.Messages);
            Assert.Equal("盘号不允许为空！", G<TextEdit>(f, "txt_PlateNo").ErrorText);
            Ui.Tool(f, 5);

            // Unsettled only: the centre's dispatches not yet settled.
            G<LookUpEdit>(f, "lue_WcCodeT").EditValue = "J15WA";
            var list = G<GridView>(f, "gridView2");
            G<CheckEdit>(f, "ck_Settlement").Checked = true;
            // With ck_Settlement on, only the unsettled a is listed: "True False".
            Assert.Equal("True False", (Handle(list, a) >= 0) + " " + (Handle(list, b) >= 0));
            G<CheckEdit>(f, "ck_Settlement").Checked = false;

            // The work order opens read-only from the button of 加工单号.
            list.FocusedRowHandle = Handle(list, a);
            string opened = null;
            // The dialog that opens reports its type name and its IsR field, then is closed at
            // once so the test can go on.
            Ui.Answer((Action<Form>)(d => { opened = d.GetType().Name + " " + G<bool>(d, "IsR"); d.Close(); }));
            // Clicking the first button of the ButtonEdit is what opens the worksheet form.
            G<ButtonEdit>(f, "txt_WsNo").PerformClick(G<ButtonEdit>(f, "txt_WsNo").Properties.Buttons[0]);
            Application.DoEvents();
            Assert.Equal("frmWorksheet True", opened);

            // Export this month's dispatches of the centre to a CSV file chosen in the save dialog.
            string csv = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "j15-" + Guid.NewGuid().ToString("N") + ".csv");
            Ui.Answer((Action<Form>)(d =>
            {
                G<LookUpEdit>(d, "lue_WcCode").EditValue = "J15WA";
                // Posting the click with BeginInvoke lets it run from the dialog's own message
                // loop after this callback returns.
                d.BeginInvoke((Action)(() => Click(d, "btn_Ok")));
            }), (Action<Form>)(d =>
            {
                // The save dialog's file-name box is the ComboBox whose text already ends in .csv;
                // it is overwritten with the temp path. The Save button is then clicked the same
                // posted way.
                d.Controls.OfType<ComboBox>().First(x => x.Text.EndsWith(".csv")).Text = csv;
                d.BeginInvoke((Action)(() => d.Controls.OfType<Button>().First(x => x.Text == "Save").PerformClick()));
            }));
            Ui.Tool(f, 8);
            Assert.Equal(new[] { "导出成功！" }, Ui.Messages);
            string[] rows = System.IO.File.ReadAllLines(csv);
            Assert.StartsWith("派工单号,派工日期,工作中心,盘号", rows[0]);
            // Some row must start with the dispatch number and carry the centre name, the plate
            // and the employee's name, where the tables hold only codes.
            Assert.Contains(rows, r => r.StartsWith(no + ",") && r.Contains(",J15研磨," + a + ",") && r.Contains("张三"));

            // Search by number.
            Find(f, no);
            Assert.Equal(no + " " + a, Text(f, "txt_MdNo", "txt_PlateNo"));
            Assert.True(f.Enabled);

            f.Close();
        }

        private static string Moves(string plate)
        {
            // Each transfer line of the plate from vw_PSDisplace, oldest MgId first, as "SWc>IWc
            // qty SchId IsComp Memo". An empty Memo leaves a trailing space, as in "J15PL>J15WA 5
            // <SchId> 1 ".
            return Rows(@"SELECT RTRIM(SWcCode) + '>' + RTRIM(IWcCode), CAST(SendQty AS int), SchId, CAST(IsComp AS int), Memo
                FROM dbo.vw_PSDisplace WHERE PlateNo = @p ORDER BY MgId", P("@p", plate));
        }

        [Fact]
        public void Transfer_plan_plate_to_first_step_finished_plate_to_next_step_and_plate_sent_by_hand()
        {
            // fresh has not moved yet, while done and hand are at WA. This gives three kinds of
            // row in the transfer list.
            string fresh = Plan("W15T1", 6), done = Plan("W15T2", 5), hand = Plan("W15T3", 9);
            Arrive(done, "J15PL", "J15WA", 5);
            Arrive(hand, "J15PL", "J15WA", 9);
            var f = Ui.Open<frmManuDisplace_m>();
            var v = G<GridView>(f, "gridView2");
            // The released plan's plate comes from planning, already finished, bound for its first step.
            Assert.Equal("True True J15WA 6.0000 " + Sch(fresh, "J15WA"), Cells(v, fresh, "IsPlan", "IsComp", "IWcCode", "SendQty", "SchId"));
            // Ticks the plan plate for transfer as the form proposed it.
            v.SetRowCellValue(Handle(v, fresh), "IsSelect", true);
            // A plate finished at WA goes on to its next step (WB).
            int h = Handle(v, done);
            Assert.Equal("False J15WA 5.0000", Cells(v, done, "IsPlan", "SWcCode", "SendQty"));
            v.FocusedRowHandle = h;
            // Marking the plate finished makes the form pick the plan's next scheduled centre,
            // J15WB after J15WA.
            v.SetRowCellValue(h, "IsComp", true);
            Assert.Equal("J15WB", Cells(v, done, "IWcCode"));
            v.SetRowCellValue(h, "IsSelect", true);
            v.SetRowCellValue(h, "Memo", "完工");
            // A plate not finished, sent by hand to QC on a given date.
            h = Handle(v, hand);
            v.FocusedRowHandle = h;
            // hand stays unfinished; its target centre and send date are set by hand.
            v.SetRowCellValue(h, "IWcCode", "J15QC");
            v.SetRowCellValue(h, "SendDate", new DateTime(2026, 12, 1));
            v.SetRowCellValue(h, "IsSelect", true);
            Ui.Answer();
            Ui.Tool(f, 10);
            Assert.Empty(Ui.Messages);

            Assert.EndsWith(">J15WA 6 " + Sch(fresh, "J15WA") + " 1 ", Moves(fresh)); // sent by the user's first planning centre
            // Sending the plan's plate moves the plan from status 1, which Plan set, to 2.
            Assert.Equal(2, N("SELECT Status FROM dbo.ManuPlan WHERE PpNo = 'PW15T1'"));
            Assert.Equal("J15PL>J15WA 5 " + Sch(done, "J15WA") + " 1 |J15WA>J15WB 5 " + Sch(done, "J15WB") + " 1 完工", Moves(done));
            // Unlike the scheduled transfers, the hand transfer has no SchId and IsComp 0.
            Assert.Equal("J15PL>J15WA 9 " + Sch(hand, "J15WA") + " 1 |J15WA>J15QC 9  0 ", Moves(hand));
            // The hand transfer's header gets a generated MD- number, operator 1 and the chosen
            // send date.
            Assert.Matches("^MD-" + DateTime.Today.ToString("yyyyMMdd") + @"-\d{3} 1 2026-12-01$", Rows("SELECT RTRIM(M.MdNo), Operator, CONVERT(char(10), SendDate, 120) FROM dbo.ManuDisplace_m M JOIN dbo.ManuDisplace_d D ON D.MdNo = M.MdNo WHERE PlateNo = @p AND SWcCode = 'J15WA'", P("@p", hand)));
            // Reloaded: the plates are listed where they arrived.
            Assert.Equal("False J15WA|J15QC", Cells(v, fresh, "IsPlan", "SWcCode") + "|" + Cells(v, hand, "SWcCode"));
            f.Close();
        }

        [Fact]
        public void Transfer_row_checks_refresh_and_line_editor()
        {
            string a = Plan("W15R1", 4), b = Plan("W15R2", 3);
            Arrive(a, "J15PL", "J15WB", 4);
            var f = Ui.Open<frmManuDisplace_m>();
            var v = G<GridView>(f, "gridView2");
            // b has not been sent yet, so it shows as a plan row.
            Assert.Equal("True", Cells(v, b, "IsPlan"));
            // 刷新 lists what happened since: the plan plate has arrived at WB.
            Arrive(b, "J15PL", "J15WB", 3);
            Ui.Tool(f, 7);
            Assert.Equal("False J15WB", Cells(v, b, "IsPlan", "SWcCode"));
            // All rows selected by a click on the header of 选择; they need a receiving centre and a quantity, or nothing is written.
            v.SetRowCellValue(Handle(v, b), "IWcCode", "J15QC");
            v.SetRowCellValue(Handle(v, b), "SendQty", DBNull.Value);
            var grid = G<Control>(f, "gridControl2");
            // Scans the grid in 2-pixel steps, with x going from 0 to 198 and then y going up by
            // 2, up to y 58. It stops at points on the IsSelect column header: there the cursor is
            // put over that point before gridView2_Click runs. The loop ends as soon as b is
            // ticked.
            for (int y = 0, x = 0; y < 60 && Cells(v, b, "IsSelect") == "False"; x = (x + 2) % 200, y += x == 0 ? 2 : 0)
            {
                var hit = v.CalcHitInfo(new System.Drawing.Point(x, y));
                if (!hit.InColumn || hit.Column.FieldName != "IsSelect") continue;
                Cursor.Position = grid.PointToScreen(new System.Drawing.Point(x, y));
                Application.DoEvents();
                Ui.Call(f, "gridView2_Click", null, EventArgs.Empty);
            }
            Assert.Equal("True True", Cells(v, a, "IsSelect") + " " + Cells(v, b, "IsSelect"));
            // The confirm writes nothing. Each row gets its own RowError, and neither plate has a
            // line to any centre other than WB.
            Ui.Tool(f, 10);
            Assert.Equal("该行接收工作中心不允许为空！\n |该行转出数量不允许为空！\n ", v.GetDataRow(Handle(v, a)).RowError + "|" + v.GetDataRow(Handle(v, b)).RowError);
            Assert.Equal(0, N("SELECT COUNT(*) FROM dbo.ManuDisplace_d WHERE PlateNo IN (@a, @b) AND IWcCode <> 'J15WB'", P("@a", a), P("@b", b)));
            f.Close();

            // The line editor changes a line and keeps it on its transfer.
            var lines = App.Query("SELECT * FROM dbo.ManuDisplace_d WHERE PlateNo = @a", P("@a", a));
            string md = lines.Rows[0]["MdNo"].ToString();
            Ui.Answer((Action<Form>)(x => { G<SpinEdit>(x, "spin_SendQty").EditValue = 2m; G<MemoEdit>(x, "memo_Memo").Text = "少两片"; Click(x, "btn_Ok"); }));
            new frmManuDisplace_d { Dt = lines, Dr = lines.Rows[0], WcCode = "J15WB" }.ShowDialog();
            // MdNo is unchanged, so the row stays on its transfer, while quantity 2 and the remark
            // are written into the DataRow itself.
            Assert.Equal(md + " 2 少两片", string.Join(" ", new[] { "MdNo", "SendQty", "Memo" }.Select(c => lines.Rows[0][c])));
        }

        private static TreeNode Node(TreeNodeCollection nodes, string text)
        {
            // Depth-first, pre-order search: a node is checked before its children and the first
            // match wins. The result is null when no node matches.
            foreach (TreeNode n in nodes)
            {
                TreeNode k = n.Text == text ? n : Node(n.Nodes, text);
                if (k != null) return k;
            }
            return null;
        }

        // The line editor of a progress sheet, as a double-click on the line grid opens it: plate, quantity, remark, 确定.
        private static void GuageLine(Form f, string plate, decimal qty, string memo)
        {
            Ui.Answer((Action<Form>)(d =>
            {
                // A null plate leaves the line's plate as it is, which is how an existing line is
                // edited. Otherwise, validation runs as if the user left the field, and the line
                // gets the plate's plan, as the saved PpNo shows.
                if (plate != null)
                {
                    G<TextEdit>(d, "txt_PlateNo").Text = plate;
                    Validate(d);
                }
                G<SpinEdit>(d, "spin_Qty").EditValue = qty;
                G<MemoEdit>(d, "memo_Memo").Text = memo;
                Click(d, "btn_Ok");
            }));
            // The double-click handler opens the editor for the focused row.
            Ui.Call(f, "gridControl1_DoubleClick", null, EventArgs.Empty);
        }

        [Fact]
        public void Guage_add_edit_lines_save_browse_delete_line_and_delete()
        {
            string a = Plan("W15G1", 8), b = Plan("W15G2", 6);
            var f = Ui.Open<frmManuGuage_m>();
            var tree = G<TreeView>(f, "Trvw_Navigation");
            var v = G<GridView>(f, "gridView1");
            Ui.Tool(f, 0);
            G<LookUpEdit>(f, "lue_WcCode").EditValue = "J15WA";
            G<DateEdit>(f, "date_GuageDate").EditValue = new DateTime(2026, 11, 20);
            // The plate is typed in lower case, yet the check below expects it saved as the
            // plate's real number.
            GuageLine(f, a.ToLower(), 5, "上午");
            // The new-item row is focused so the next double-click adds a line instead of
            // reopening the first.
            v.FocusedRowHandle = DevExpress.XtraGrid.GridControl.NewItemRowHandle;
            GuageLine(f, b, 6, "下午");
            Ui.Answer();
            Ui.Tool(f, 4);
            Assert.Empty(Ui.Messages);
            string no = App.Scalar("SELECT RTRIM(MgNo) FROM dbo.ManuGuage_d WHERE PlateNo = @a", P("@a", a)).ToString();
            Assert.Matches("^MG-" + DateTime.Today.ToString("yyyyMMdd") + @"-\d{3}$", no);
            // Saved header: the centre, the sheet's own date and operator 1.
            Assert.Equal("J15WA 2026-11-20 1", Rows("SELECT RTRIM(WcCode), CONVERT(char(10), GuageDate, 120), Operator FROM dbo.ManuGuage_m WHERE MgNo = @m", P("@m", no)));
            string sql = "SELECT PlateNo, RTRIM(PpNo), CAST(Qty AS int), Memo FROM dbo.ManuGuage_d WHERE MgNo = @m ORDER BY MgID";
            Assert.Equal(a + " PW15G1 5 上午|" + b + " PW15G2 6 下午", Rows(sql, P("@m", no)));

            // Browse: root → month → sheet.
            tree.SelectedNode = tree.Nodes[0];
            // The month node is named after the sheet's date set above, not after today.
            tree.SelectedNode = Node(tree.Nodes, "2026年11月");
            tree.SelectedNode = Node(tree.Nodes, no);
            // Selecting the sheet loads its number and both lines.
            Assert.Equal(no + " 2", Text(f, "txt_MgNo") + " " + v.RowCount);

            // Edit: change the first line in the editor, delete the second from the context menu, save.
            Ui.Tool(f, 1);
            v.FocusedRowHandle = 0;
            GuageLine(f, null, 4, "返工");
            v.FocusedRowHandle = 1;
            MenuClick(f, "gridControl1", "删除选中行");
            Ui.Tool(f, 4);
            Assert.Equal(a + " PW15G1 4 返工", Rows(sql, P("@m", no)));

            // Delete the sheet: gone with its lines, from the form and the tree.
            tree.SelectedNode = Node(tree.Nodes, no);
            Ui.Answer(DialogResult.OK);
            Ui.Tool(f, 2);
            Assert.Equal(new[] { "确认删除当前记录？" }, Ui.Messages);
            Assert.Equal(0, N("SELECT (SELECT COUNT(*) FROM dbo.ManuGuage_m WHERE MgNo = @m) + (SELECT COUNT(*) FROM dbo.ManuGuage_d WHERE MgNo = @m)", P("@m", no)));
            // An empty number and no rows: the form is cleared.
            Assert.Equal(" 0", Text(f, "txt_MgNo") + " " + v.RowCount);
            Assert.Null(Node(tree.Nodes, no));
            f.Close();
        }

        [Fact]
        public void Guage_search_and_checks()
        {
            // Two sheets are written directly: S1 at WB with one line, and S2 at WA. A search for
            // "J15-S" at WB should match only S1.
            App.Exec("INSERT INTO dbo.ManuGuage_m (MgNo, WcCode, GuageDate) VALUES ('MG-J15-S1', 'J15WB', '2026-10-05'), ('MG-J15-S2', 'J15WA', '2026-10-06')");
            App.Exec("INSERT INTO dbo.ManuGuage_d (MgNo, PlateNo, Qty) VALUES ('MG-J15-S1', 'W15G3-B1', 3)");
            var f = Ui.Open<frmManuGuage_m>();
            var tree = G<TreeView>(f, "Trvw_Navigation");
            // Search by number and centre: the tree lists the matches only.
            Ui.Answer((Action<Form>)(d => { G<TextEdit>(d, "txt_MgNo").Text = "J15-S"; G<LookUpEdit>(d, "lue_WcCode").EditValue = "J15WB"; Click(d, "btn_Ok"); }));
            Ui.Tool(f, 7);
            // Matches are listed with the suffix (筛选).
            Assert.Null(Node(tree.Nodes, "MG-J15-S2(筛选)"));
            tree.SelectedNode = Node(tree.Nodes, "MG-J15-S1(筛选)");
            Assert.Equal("MG-J15-S1 1", Text(f, "txt_MgNo") + " " + G<GridView>(f, "gridView1").RowCount);

            // Save checks: centre, date, at least one line.
            Ui.Tool(f, 0);
            // The date is cleared and the centre left empty, so the save must flag both fields as
            // well as the missing lines.
            G<DateEdit>(f, "date_GuageDate").EditValue = null;
            Ui.Answer();
            Ui.Tool(f, 4);
            Assert.Equal(new[] { "至少需要一条转出明细！" }, Ui.Messages);
            Assert.Equal("工作中心不允许为空！ 日期不允许为空！", G<LookUpEdit>(f, "lue_WcCode").ErrorText + " " + G<DateEdit>(f, "date_GuageDate").ErrorText);
            Ui.Tool(f, 5);
            // The refused save wrote no header with an empty centre.
            Assert.Equal(0, N("SELECT COUNT(*) FROM dbo.ManuGuage_m WHERE WcCode = ''"));

            f.Close();
        }

        // QC items of the sending centre WB: 外观 (default OK) and 尺寸 per crystal, 合格率 for the sheet; returns their QiIds.
        private static int[] QcItems()
        {
            // Guarded by the item name, the items and their J15WB configuration are written once;
            // only 外观 gets the default OK.
            App.Exec(@"IF NOT EXISTS (SELECT 1 FROM dbo.QcItems WHERE QiName = 'J15外观') BEGIN
                INSERT INTO dbo.QcItems (QiClass, QiName, SortNum) VALUES (2, 'J15外观', 1), (2, 'J15尺寸', 2), (3, 'J15合格率', 1)
                INSERT INTO dbo.QcConfigure (WcCode, QiId, DefaultValue) SELECT 'J15WB', QiId, CASE WHEN QiName = 'J15外观' THEN 'OK' END FROM dbo.QcItems WHERE QiName LIKE 'J15%' END");
            // QiIds are ordered by class and then sort number: [0] 外观 and [1] 尺寸 (class 2), then
            // [2] 合格率 (class 3). The tests index them in this order.
            return Rows("SELECT QiId FROM dbo.QcItems WHERE QiName LIKE 'J15%' ORDER BY QiClass, SortNum").Split('|').Select(int.Parse).ToArray();
        }

        // A plate that went WA → WB → QC; returns the MgId of its arrival at QC.
        private static int AtQc(string plate)
        {
            Arrive(plate, "J15PL", "J15WA", 8);
            Arrive(plate, "J15WA", "J15WB", 8);
            return Arrive(plate, "J15WB", "J15QC", 8);
        }

        private static void Cell(VGridControl g, int record, object field, object value)
        {
            // Rows of the vertical grid are found by field name. field is typed as object so
            // either a column name such as "Level" or a QiId int can be passed; Cell(g, 0, qi[1],
            // "10.02") sets the 尺寸 row of record 0.
            g.SetCellValue(g.Rows.GetRowByFieldName(field.ToString()), record, value);
        }

        private static string Looks(Form f, string grid = "vGridControl1", int item = 0)
        {
            // Values of one QC item across all records of a grid, joined with spaces. Item 0 reads
            // 外观 in vGridControl1, and item 2 reads the sheet-level 合格率 in vGridControl2. QcItems
            // runs once per record but writes nothing once the items exist.
            var g = G<VGridControl>(f, grid);
            return string.Join(" ", Enumerable.Range(0, g.RecordCount).Select(i => g.GetCellValue(g.Rows.GetRowByFieldName(QcItems()[item].ToString()), i)));
        }

        // Crystals of a sheet: CryID, grade, qty, number, 外观 (lowest stored), count of item rows.
        private static string Crystals(string qcNo)
        {
            // For example, "0 0 5  OK 2" is CryID 0, grade 0, quantity 5, an empty CryNo, 外观 OK,
            // and two item rows (外观 and 尺寸).
            return Rows(@"SELECT CryID, [Level], CAST(Qty AS int), CryNo,
                (SELECT MIN(QiValue) FROM dbo.ProductQcd_Items I WHERE I.QcNo = D.QcNo AND I.CryID = D.CryID AND QiId = (SELECT QiId FROM dbo.QcItems WHERE QiName = 'J15外观')),
                (SELECT COUNT(*) FROM dbo.ProductQcd_Items I WHERE I.QcNo = D.QcNo AND I.CryID = D.CryID)
                FROM dbo.ProductQc_d D WHERE QcNo = @q ORDER BY CryID", P("@q", qcNo));
        }

        // A new QC sheet for the plate, made through the form, one crystal (grade A, qty 1) per 外观 value; the form stays on it.
        private static frmProductQc_m QcSheet(string plate, params string[] looks)
        {
            int[] qi = QcItems();
            var f = Ui.Open<frmProductQc_m>();
            var g = G<VGridControl>(f, "vGridControl1");
            Ui.Tool(f, 0);
            G<TextEdit>(f, "txt_PlateNo").Text = plate;
            // Validation runs as if the user left the field, loading the plate before any crystal
            // is added.
            Validate(f);
            foreach (string look in looks)
            {
                // toolStripMenuItem1_Click adds a record; the new one is the last record, hence
                // RecordCount - 1.
                Ui.Call(f, "toolStripMenuItem1_Click", null, EventArgs.Empty);
                Cell(g, g.RecordCount - 1, "Level", 0); Cell(g, g.RecordCount - 1, "Qty", 1m); Cell(g, g.RecordCount - 1, qi[0], look);
            }
            Ui.Answer();
            Ui.Tool(f, 4);
            return f;
        }

        [Fact]
        public void Qc_create_a_sheet_for_a_plate_with_crystals_and_items()
        {
            int[] qi = QcItems();
            string plate = Plan("W15Q1", 8);
            int mg = AtQc(plate);
            var f = Ui.Open<frmProductQc_m>();
            var g = G<VGridControl>(f, "vGridControl1");
            Ui.Tool(f, 0);
            G<TextEdit>(f, "txt_PlateNo").Text = plate.ToLower();
            Assert.False(Validate(f));
            // The lower-case plate is accepted. The form fills in the plate, plan, quantity 8, the
            // sending centre's name (WB's) and the total, and keeps the MgId of the QC arrival in
            // txt_QcNo's Tag.
            Assert.Equal(plate + " PW15Q1 8.0000 J15倒棱 8.0000 " + mg, Text(f, "txt_PlateNo", "txt_PpNo", "txt_mQcQty", "lue_WcCode", "txt_Totality") + " " + G<Control>(f, "txt_QcNo").Tag);
            // Two graded crystals (外观 defaults to OK), the second copied; a summary value.
            MenuClick(f, "vGridControl1", "添加新行");
            // Record 0 gets grade 0, quantity 5 and 尺寸 10.02; its 外观 is left to the default OK.
            Cell(g, 0, "Level", 0); Cell(g, 0, "Qty", 5m); Cell(g, 0, qi[1], "10.02");
            MenuClick(f, "vGridControl1", "添加新行");
            Cell(g, 1, "Level", 1); Cell(g, 1, "Qty", 2m); Cell(g, 1, qi[0], "划痕"); Cell(g, 1, "Memo", "边角");
            // Copying duplicates record 1 as record 2, with the same grade, quantity, 外观 and
            // remark.
            MenuClick(f, "vGridControl1", "复制行并添加&C");
            // vGridControl2 holds the sheet-level item, which is saved with CryID NULL.
            Cell(G<VGridControl>(f, "vGridControl2"), 0, qi[2], "90%");
            Ui.Answer();
            Ui.Tool(f, 4);
            Assert.Empty(Ui.Messages);

            string no = App.Scalar("SELECT QcNo FROM dbo.ProductQc_m WHERE PlateNo = @p", P("@p", plate)).ToString();
            Assert.Matches("^CK-" + DateTime.Today.ToString("yyyyMMdd") + @"-\d{3}$", no);
            // Saved header: the sending centre WB, the QC arrival's MgId, not audited, and
            // Totality 8.
            Assert.Equal("J15WB " + mg + " False 8", Rows("SELECT RTRIM(WcCode), MgId, IsAudit, CAST(Totality AS int) FROM dbo.ProductQc_m WHERE QcNo = @q", P("@q", no)));
            Assert.Equal("0 0 5  OK 2|1 1 2  划痕 2|2 1 2  划痕 2", Crystals(no));
            Assert.Equal("90%", Rows("SELECT QiValue FROM dbo.ProductQcd_Items WHERE QcNo = @q AND CryID IS NULL AND QiId = @i", P("@q", no), P("@i", qi[2])));
            // The form shows the saved sheet, ready to audit.
            Assert.Equal(no + "|OK 划痕 划痕|90%|审核", Text(f, "txt_QcNo") + "|" + Looks(f) + "|" + Looks(f, "vGridControl2", 2) + "|" + G<ToolStrip>(f, "TLSP_OptManage").Items[10].Text);
            // Items[10] is the audit button; its text turns to 弃审 once the sheet is audited, as
            // the audit test shows.
            Assert.True(f.ToolConfirmVisible);
            f.Close();
        }

        [Fact]
        public void Qc_edit_crystals_add_delete_and_change_in_one_edit()
        {
            int[] qi = QcItems();
            string plate = Plan("W15Q2", 8);
            AtQc(plate);
            var f = QcSheet(plate, "A0", "A1", "A2");
            string no = Text(f, "txt_QcNo");
            var g = G<VGridControl>(f, "vGridControl1");
            // QcSheet made three crystals: CryIDs 0 to 2, each grade 0 with quantity 1.
            Assert.Equal("0 0 1  A0 2|1 0 1  A1 2|2 0 1  A2 2", Crystals(no));

            // Change crystal 0, add a crystal, then delete crystal 1; save.
            Ui.Tool(f, 1);
            // One edit changes record 0, adds record 3 and deletes record 1; the save must apply
            // all three changes.
            Cell(g, 0, qi[0], "B0");
            MenuClick(f, "vGridControl1", "添加新行");
            Cell(g, 3, "Level", 2); Cell(g, 3, "Qty", 3m); Cell(g, 3, qi[0], "A3");
            g.FocusedRecord = 1;
            MenuClick(f, "vGridControl1", "删除选中行");
            Ui.Answer();
            Ui.Tool(f, 4);
            Assert.Empty(Ui.Messages);
            // CryID 1 is gone, and the remaining crystals keep their CryIDs.
            Assert.Equal("0 0 1  B0 2|2 0 1  A2 2|3 2 3  A3 2", Crystals(no));
            // No item rows are left without their crystal.
            Assert.Equal(0, N("SELECT COUNT(*) FROM dbo.ProductQcd_Items WHERE QcNo = @q AND CryID NOT IN (SELECT CryID FROM dbo.ProductQc_d WHERE QcNo = @q)", P("@q", no)));
            Assert.Equal("B0 A2 A3", Looks(f));

            // Delete the last crystal and add another in the same edit.
            Ui.Tool(f, 1);
            // Record 2 is now CryID 3. After deleting it and adding a crystal in the same edit,
            // the check below expects the new crystal to take CryID 3 again.
            g.FocusedRecord = 2;
            MenuClick(f, "vGridControl1", "删除选中行");
            MenuClick(f, "vGridControl1", "添加新行");
            Cell(g, 2, "Level", 1); Cell(g, 2, "Qty", 2m); Cell(g, 2, qi[0], "A4");
            Ui.Tool(f, 4);
            Assert.Empty(Ui.Messages);
            Assert.Equal("0 0 1  B0 2|2 0 1  A2 2|3 1 2  A4 2", Crystals(no));
            Assert.Equal("B0 A2 A4", Looks(f));
            f.Close();
        }

        [Fact]
        public void Qc_find_audit_unaudit_and_delete_with_stock_in_refusal()
        {
            string a = Plan("W15Q3", 8), b = Plan("W15Q4", 8);
            AtQc(a);
            AtQc(b);
            string used = Text(QcSheet(a, "A0", "A1"), "txt_QcNo");
            // The first sheet is marked complete and its remaining quantities cleared, so the
            // audit's effect on RemQty can be seen.
            App.Exec("UPDATE dbo.ProductQc_m SET IsComp = 1 WHERE QcNo = @q UPDATE dbo.ProductQc_d SET RemQty = NULL WHERE QcNo = @q", P("@q", used));
            var f = QcSheet(b, "B0");
            string no = Text(f, "txt_QcNo");
            f.Close();

            // Find the sheet and audit it: flag, auditor, fj_QcApproved (remaining quantities; the plan finished when all its plates passed).
            f = Ui.Open<frmProductQc_m>();
            Find(f, used);
            Assert.True(f.Enabled);
            Assert.Equal(used + " " + a + "|A0 A1", Text(f, "txt_QcNo", "txt_PlateNo") + "|" + Looks(f));
            Ui.Answer();
            Ui.Tool(f, 10);
            Assert.Equal(new[] { "审核成功" }, Ui.Messages);
            // After the audit: the flag is set, the auditor is 1, RemQty sums to 2 (two crystals
            // of 1), and the plan's status is 3.
            Assert.Equal("True 1 2 3", Rows("SELECT IsAudit, Auditor, (SELECT CAST(SUM(RemQty) AS int) FROM dbo.ProductQc_d D WHERE D.QcNo = M.QcNo), (SELECT Status FROM dbo.ManuPlan WHERE PpNo = 'PW15Q3') FROM dbo.ProductQc_m M WHERE QcNo = @q", P("@q", used)));
            Assert.Equal("弃审 True", G<ToolStrip>(f, "TLSP_OptManage").Items[10].Text + " " + G<CheckEdit>(f, "ck_IsAudit").Checked);
            Ui.Answer();
            Ui.Tool(f, 10);
            Assert.Equal(new[] { "弃审成功" }, Ui.Messages);
            // Unauditing clears the flag and the auditor and turns the button text back to 审核.
            Assert.Equal("False |审核", Rows("SELECT IsAudit, Auditor FROM dbo.ProductQc_m WHERE QcNo = @q", P("@q", used)) + "|" + G<ToolStrip>(f, "TLSP_OptManage").Items[10].Text);

            // Taken into stock: neither the sheet nor its used crystal may be deleted.
            App.Exec("INSERT INTO dbo.ProductIO_m (PioNo, WiCId, WhId, IoDate) VALUES ('PI-J15-1', 1, 1, GETDATE()) INSERT INTO dbo.ProductIn_d (QcNo, CryID, PioNo, Qty) VALUES (@q, 1, 'PI-J15-1', 1)", P("@q", used));
            Ui.Answer();
            // Both the sheet delete and the delete of crystal 1 are refused with the same message,
            // and the sheet keeps its two crystals.
            Ui.Tool(f, 2);
            Ui.Tool(f, 1);
            G<VGridControl>(f, "vGridControl1").FocusedRecord = 1;
            MenuClick(f, "vGridControl1", "删除选中行");
            Assert.Equal(new[] { "该品检记录已有明细在产品入库明细被引用,不允许删除！", "该品检记录已有明细在产品入库明细被引用,不允许删除！" }, Ui.Messages);
            Ui.Tool(f, 5);
            Assert.Equal(2, N("SELECT COUNT(*) FROM dbo.ProductQc_d WHERE QcNo = @q", P("@q", used)));
            f.Close();

            // A sheet not in stock is deleted with its crystals and items.
            f = Ui.Open<frmProductQc_m>();
            Find(f, no);
            Ui.Answer(DialogResult.OK);
            Ui.Tool(f, 2);
            Assert.Equal(new[] { "确定删除当前记录？" }, Ui.Messages);
            Assert.Equal(0, N("SELECT (SELECT COUNT(*) FROM dbo.ProductQc_m WHERE QcNo = @q) + (SELECT COUNT(*) FROM dbo.ProductQc_d WHERE QcNo = @q) + (SELECT COUNT(*) FROM dbo.ProductQcd_Items WHERE QcNo = @q)", P("@q", no)));
            // After the delete, the form shows no sheet.
            Assert.Equal("", Text(f, "txt_QcNo"));
            f.Close();
        }

        [Fact]
        public void Qc_plate_and_save_checks_and_serial_inspection()
        {
            string parent = Plan("W15Q5", 8), away = Plan("W15Q6", 8), plate = Plan("W15Q7", 8);
            // W15Q5's plate becomes the parent of a break, so it may not be inspected.
            App.Exec("INSERT INTO dbo.BreakPlate_m (PpNo, BrDate, PaPlNo) VALUES ('PW15Q5', GETDATE(), @p)", P("@p", parent));
            // W15Q6 only reaches WA, never QC.
            Arrive(away, "J15PL", "J15WA", 8);
            AtQc(plate);
            var f = Ui.Open<frmProductQc_m>();
            var g = G<VGridControl>(f, "vGridControl1");
            var txt = G<TextEdit>(f, "txt_PlateNo");
            Ui.Tool(f, 0);
            Func<string, string> check = n =>
            {
                // The error text is cleared first so each check shows only its own message. The
                // result is "Cancel ErrorText", e.g. "True 系统不存在该盘号！".
                txt.ErrorText = "";
                txt.Text = n;
                return Validate(f) + " " + txt.ErrorText;
            };
            Assert.Equal("True 该盘已有子盘，不允许对父盘号进行品检！", check(parent));
            Assert.Equal("True 系统不存在该盘号！", check("W15NONE-B1"));
            Assert.Equal("True 该盘未曾移转至品检！", check(away));
            // An empty plate is followed by a save with no crystals: the missing lines come as a
            // message, and the plate and centre get field errors.
            check("");
            Ui.Answer();
            Ui.Tool(f, 4);
            Assert.Equal(new[] { "至少需要一条品检明细！" }, Ui.Messages);
            Assert.Equal("盘号不允许为空！ 送检工作中心不允许为空！", txt.ErrorText + " " + G<LookUpEdit>(f, "lue_WcCode").ErrorText);

            // Serial inspection: one crystal a row with its number; switching it on clears the rows entered (after asking).
            Assert.Equal("False ", check(plate));
            Ui.Call(f, "toolStripMenuItem1_Click", null, EventArgs.Empty);
            Cell(g, 0, "Level", 0); Cell(g, 0, "Qty", 4m);
            // Turning on serial inspection asks first; answered OK, the entered record is dropped
            // and the CryNo row is shown.
            Ui.Answer(DialogResult.OK);
            G<CheckEdit>(f, "ck_IsSerial").Checked = true;
            Assert.Equal(new[] { "当前操作会使品检明细中的数据清空，是否继续？" }, Ui.Messages);
            Assert.Equal("0 True", g.RecordCount + " " + g.Rows.GetRowByFieldName("CryNo").Visible);
            foreach (string cry in new[] { "S-01", "S-02" })
            {
                Ui.Call(f, "toolStripMenuItem1_Click", null, EventArgs.Empty);
                // Serial records set only CryNo and grade, and the check below expects quantity 1
                // for each.
                Cell(g, g.RecordCount - 1, "CryNo", cry); Cell(g, g.RecordCount - 1, "Level", 0);
            }
            Ui.Answer();
            Ui.Tool(f, 4);
            Assert.Empty(Ui.Messages);
            string no = Text(f, "txt_QcNo");
            Assert.Equal("0 0 1 S-01 OK 2|1 0 1 S-02 OK 2", Crystals(no));
            Assert.Equal(1, N("SELECT COUNT(*) FROM dbo.ProductQc_m WHERE QcNo = @q AND IsSerial = 1", P("@q", no)));

            f.Close();
        }

        // As a user types: a wrong plate (left as it is, it blocks the save), then the right one; a crystal of quantity 0.
        [Fact]
        public void Qc_typo_corrected_zero_crystal_and_the_transfer_id()
        {
            QcItems();
            string plate = Plan("W15Q8", 8);
            int mg = AtQc(plate);
            var f = Ui.Open<frmProductQc_m>();
            var g = G<VGridControl>(f, "vGridControl1");
            var txt = G<TextEdit>(f, "txt_PlateNo");
            Ui.Answer();
            Ui.Tool(f, 0);
            // Moving ActiveControl away from the plate box runs its validation, as a user leaving
            // the box would; the wrong plate gets its error.
            f.ActiveControl = txt;
            txt.Text = "W15NONE-B2";
            f.ActiveControl = G<Control>(f, "txt_Memo");
            G<LookUpEdit>(f, "lue_WcCode").EditValue = "J15WA";
            Ui.Call(f, "toolStripMenuItem1_Click", null, EventArgs.Empty);
            Cell(g, 0, "Level", 0); Cell(g, 0, "Qty", 1m);
            Ui.Tool(f, 4); // refused: the plate is still wrong
            Assert.Equal("系统不存在该盘号！", txt.ErrorText);
            // The refused save leaves the form in Create mode with its input kept.
            Assert.True(f.CurrFormEditMode == BaseLibary.BaseDefine.BaseEnum.FormEditMode.Create);
            txt.Text = plate;
            // Retyping the plate clears the error even before the field is left.
            Assert.Equal("", txt.ErrorText);
            f.ActiveControl = G<Control>(f, "txt_Memo");
            Assert.Equal(plate + " " + mg, txt.Text + " " + G<Control>(f, "txt_QcNo").Tag);
            foreach (decimal qty in new[] { 1m, 0m })
            {
                Ui.Call(f, "toolStripMenuItem1_Click", null, EventArgs.Empty);
                // Grade is 1 - qty: quantity 1 gives grade 0 and quantity 0 gives grade 1. The
                // crystal with quantity 0 must still save.
                Cell(g, g.RecordCount - 1, "Level", (int)(1 - qty)); Cell(g, g.RecordCount - 1, "Qty", qty);
            }
            Ui.Answer();
            Ui.Tool(f, 4);
            Assert.Empty(Ui.Messages);
            string no = Text(f, "txt_QcNo");
            Assert.Equal("0 0 1  OK 2|1 1 0  OK 2", Crystals(no));
            // The header keeps the MgId of the QC arrival, found from the corrected plate.
            Assert.Equal(mg, N("SELECT MgId FROM dbo.ProductQc_m WHERE QcNo = @q", P("@q", no)));
            f.Close();

            // Found again, edited with its plate and centre fixed (linked to the transfer), and audited.
            f = Ui.Open<frmProductQc_m>();
            Find(f, no);
            // The found sheet shows quantities 1 and 0 again.
            Assert.Equal(no + " 1 0", Text(f, "txt_QcNo") + " " + string.Join(" ", Enumerable.Range(0, 2).Select(i => G<VGridControl>(f, "vGridControl1").GetCellValue(G<VGridControl>(f, "vGridControl1").Rows.GetRowByFieldName("Qty"), i))));
            Ui.Tool(f, 1);
            // In edit mode, the plate and the centre are read-only.
            Assert.True(G<TextEdit>(f, "txt_PlateNo").Properties.ReadOnly && G<LookUpEdit>(f, "lue_WcCode").Properties.ReadOnly);
            Ui.Answer();
            Ui.Tool(f, 4);
            Ui.Answer();
            Ui.Tool(f, 10);
            Assert.Equal(new[] { "审核成功" }, Ui.Messages);
            f.Close();
        }

        [Fact]
        public void Users_without_the_edit_transfer_or_audit_right_only_browse()
        {
            string a = Plan("W15U1", 4), b = Plan("W15U2", 8);
            string no = Dispatch(a, Arrive(a, "J15PL", "J15WA", 4), "J15E1");
            AtQc(b);
            var f = QcSheet(b, "A0");
            string qc = Text(f, "txt_QcNo");
            f.Close();
            try
            {
                // User 1501 sees only J15WA and has the Edit right on ProductQc only.
                User(1501, "J15WA", (int)EvveRen.ManuManage.ModuleIdEnum.ProductQc, (int)EvveRen.ManuManage.ModulePopedomEnum.Edit);
                var d = OpenDispatch("J15WA");
                G<GridView>(d, "gridView2").FocusedRowHandle = Handle(G<GridView>(d, "gridView2"), a);
                // The dispatch is shown, but the add, edit, delete and save buttons are all
                // hidden.
                Assert.Equal(no + " False", Text(d, "txt_MdNo") + " " + (d.ToolAddVisible || d.ToolEditVisible || d.ToolDelVisible || d.ToolSaveVisible));
                d.Close();
                var t = Ui.Open<frmManuDisplace_m>();
                // The transfer list shows a but offers no confirm button.
                Assert.Equal("True False", (Handle(G<GridView>(t, "gridView2"), a) >= 0) + " " + t.ToolConfirmVisible);
                t.Close();
                var g = Ui.Open<frmManuGuage_m>();
                Assert.False(g.ToolAddVisible || g.ToolEditVisible || g.ToolDelVisible || g.ToolSaveVisible);
                g.Close();
                // Edit but no audit right: no audit button, also once a sheet is shown.
                f = Ui.Open<frmProductQc_m>();
                Find(f, qc);
                Assert.Equal(qc + " True False", Text(f, "txt_QcNo") + " " + f.ToolEditVisible + " " + f.ToolConfirmVisible);
                f.Close();
                // User 1502 has no module right, so every QC button is hidden.
                User(1502, "J15WB");
                f = Ui.Open<frmProductQc_m>();
                Assert.False(f.ToolAddVisible || f.ToolEditVisible || f.ToolDelVisible || f.ToolSaveVisible || f.ToolConfirmVisible);
                f.Close();
            }
            finally
            {
                // User 1 is signed back in even when an assertion fails, so the later tests in the
                // collection run as user 1.
                App.SignIn(1);
            }
        }
    }
}
