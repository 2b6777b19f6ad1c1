/*
 * Drives the client-order form, its find dialog, the work-order dialog and the plate-split form
 * through their real controls and handlers, then checks the results in the database and on screen.
 * Each test builds its own rows with numbers unique to it, either through the forms (NewOrder,
 * NewSplit) or directly in SQL (Plan), so no test depends on another's data. Dialogs that a
 * handler opens are served by answers queued with Ui.Answer before the action that opens them. The
 * texts of message boxes shown meanwhile gather in Ui.Messages, which each Ui.Answer call starts
 * afresh, as the Cancel-then-OK pairs show. Toolbar items are pressed by index with Ui.Tool, and
 * the indices differ between the order form (save 4) and the split form (save 6).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using EvveRen.Comp;
using EvveRen.ManuManage;
using Xunit;

namespace EvveRen.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one at a time; these tests share the database, the
    /// signed-in user and Ui's answer queue and message list, so none may overlap with another test
    /// in "app".
    /// </summary>
    [Collection("app")]
    public class OrderTests
    {
        // A user's click on a dialog button: the focus moves to it first (validating the editor left), then it clicks.
        static void Click(Form f, string button)
        {
            var b = Ui.Get<SimpleButton>(f, button);
            // DoEvents lets pending focus and validation messages run before and after the move,
            // so ActiveControl below reflects where the focus really ended up.
            Application.DoEvents();
            b.Focus();
            Application.DoEvents();
            // ActiveControl may be the button or a control inside it, so walking up the parents
            // tells whether focus reached the button. If an editor's validation refused to release
            // the focus, the button is not clicked and the dialog is closed with Abort instead, so
            // a modal dialog does not leave the test waiting.
            Control ac = f.ActiveControl;
            while (ac != null && ac != b) ac = ac.Parent;
            if (ac == b) b.PerformClick();
            else f.DialogResult = DialogResult.Abort;
        }

        // Types into an editor and tabs out of it; false when its validation keeps the focus.
        static bool Type(Form f, string editor, string text)
        {
            var e = Ui.Get<BaseEdit>(f, editor);
            e.Focus();
            Application.DoEvents();
            // The text is set while the editor holds the focus, so leaving it below raises its
            // validation on the new value.
            e.Text = text;
            // Forward, tab stops only, nested and wrapping, which is the same move as pressing
            // Tab; it fires Validating, and a handler that cancels keeps the focus inside e, which
            // ContainsFocus then reports.
            e.Parent.SelectNextControl(e, true, true, false, true);
            Application.DoEvents();
            return !e.ContainsFocus;
        }

        /// <summary>
        /// Builds the answer for the work-order dialog: a complete line for wsNo, then OK. Only the
        /// number goes through Type, so its duplicate checks (second test) run; the other fields
        /// are set directly. The quantity 12 and the due date are what later asserts look for:
        /// Qty=12 in the first test and the due date pushed into the plan by the sync test.
        /// </summary>
        static Action<Form> Line(string wsNo)
        {
            return f =>
            {
                Type(f, "txt_WsNo", wsNo);
                // The product number is derived from wsNo so each line differs.
                Ui.Get<TextEdit>(f, "txt_ProductNo").Text = "P-" + wsNo;
                Ui.Get<TextEdit>(f, "txt_CrystalId").Text = "KDP";
                Ui.Get<TextEdit>(f, "txt_ProductName").Text = "晶片";
                Ui.Get<SpinEdit>(f, "Spin_Qty").EditValue = 12m;
                Ui.Get<DateEdit>(f, "date_Duedate").EditValue = new DateTime(2026, 12, 31);
                Click(f, "btn_Ok");
            };
        }

        /// <summary>
        /// The filled-in answer is queued first, because double-clicking the new-item row is what
        /// opens the dialog for a new line.
        /// </summary>
        static void AddLine(frmClientOrder form, string wsNo)
        {
            Ui.Answer(Line(wsNo));
            DoubleClick(form, null);
        }

        // Double-clicks the line wsNo in the order's grid, or its new-item row when wsNo is null.
        static void DoubleClick(frmClientOrder form, string wsNo)
        {
            Focus(form, wsNo);
            // The grid's double-click handler is invoked by name through Ui.Call, and it acts on
            // whatever row Focus left focused.
            Ui.Call(form, "gridView1_DoubleClick", null, EventArgs.Empty);
        }

        static void Focus(frmClientOrder form, string wsNo)
        {
            var view = Ui.Get<GridView>(form, "gridView1");
            // Starting on the new-item row means a null or unknown wsNo leaves that row focused;
            // when several rows match, the last one wins.
            view.FocusedRowHandle = DevExpress.XtraGrid.GridControl.NewItemRowHandle;
            for (int i = 0; i < view.RowCount; i++)
                if (view.GetDataRow(i) != null && view.GetDataRow(i)["WsNo"].ToString() == wsNo) view.FocusedRowHandle = i;
        }

        // A saved order made through the form: 新增, number, one line per wsNo, 确定.
        static frmClientOrder NewOrder(string orderNo, params string[] wsNos)
        {
            var form = Ui.Open<frmClientOrder>();
            // Tool 0 starts a new order on the order form.
            Ui.Tool(form, 0);
            // The number is typed in lower case; the first test asserts it is held upper-cased.
            // The assert stops the test here if the number is refused, for example as a duplicate.
            Assert.True(Type(form, "btn_OrderNo", orderNo.ToLower()));
            foreach (string ws in wsNos) AddLine(form, ws);
            // A fresh message list, so callers can assert that the save at Tool 4 showed nothing.
            Ui.Answer();
            Ui.Tool(form, 4);
            return form;
        }

        /// <summary>
        /// Loads an existing order through the find dialog opened by Tool 7. The answer picks the
        /// audit state (index 0 all, 1 audited, 2 not audited, as the third test shows), filters by
        /// work-order number, searches and confirms the first hit. With no hit it cancels, and the
        /// order already on the form stays. Returns the same form for chaining.
        /// </summary>
        static frmClientOrder Find(frmClientOrder form, string wsNo, int state = 0)
        {
            Ui.Answer((Action<Form>)(f =>
            {
                Ui.Get<RadioGroup>(f, "ConfirmState").SelectedIndex = state;
                Ui.Get<TextEdit>(f, "txt_WsNo").Text = wsNo;
                Ui.Get<SimpleButton>(f, "btn_Search").PerformClick();
                var view = Ui.Get<GridView>(f, "gridView1");
                // Row 0 is focused before confirming, because the confirm button takes the focused
                // row.
                if (view.RowCount > 0) { view.FocusedRowHandle = 0; Ui.Get<SimpleButton>(f, "btn_Confirm").PerformClick(); }
                else Ui.Get<SimpleButton>(f, "btn_Cancel").PerformClick();
            }));
            Ui.Tool(form, 7);
            return form;
        }

        /// <summary>
        /// The order number lives in the btn_OrderNo editor, read here as a TextEdit.
        /// </summary>
        static string OrderOnForm(frmClientOrder form) { return Ui.Get<TextEdit>(form, "btn_OrderNo").Text; }

        [Fact]
        public void Create_an_order_with_its_work_orders()
        {
            // The second line number is given in lower case to check that work-order numbers are
            // upper-cased too.
            var form = NewOrder("co-a1", "WS-A1-1", "ws-a1-2");
            Assert.Empty(Ui.Messages);
            Assert.Equal("CO-A1", OrderOnForm(form));
            DataTable co = App.Query("SELECT RTRIM(OrderNo) OrderNo, OrderType, IsAudit FROM dbo.ClientOrder WHERE OrderNo='CO-A1'");
            // A new order gets OrderType "0" and IsAudit false without the test setting either.
            Assert.Equal("0", co.Rows[0]["OrderType"]);
            Assert.Equal(false, co.Rows[0]["IsAudit"]);
            // Both lines are saved with the quantity 12 from Line and Status 0.
            Assert.Equal(2, Convert.ToInt32(App.Scalar("SELECT COUNT(*) FROM dbo.Worksheet WHERE OrderNo='CO-A1' AND Qty=12 AND Status=0")));
            // RTRIM strips any trailing blanks so the joined numbers compare exactly, and ORDER BY
            // fixes the order of the join.
            Assert.Equal("WS-A1-1,WS-A1-2", string.Join(",", Array.ConvertAll(App.Query("SELECT RTRIM(WsNo) FROM dbo.Worksheet WHERE OrderNo='CO-A1' ORDER BY WsNo").Select(), r => r[0].ToString())));
            Assert.Equal(2, Ui.Get<GridView>(form, "gridView1").RowCount);
            form.Close();
        }

        [Fact]
        public void Work_order_dialog_refuses_missing_fields_and_duplicate_numbers()
        {
            // CO-B0 is saved first so WS-B0-1 exists in the database for the duplicate check
            // below.
            NewOrder("CO-B0", "WS-B0-1").Close();
            var form = Ui.Open<frmClientOrder>();
            Ui.Tool(form, 0);
            Type(form, "btn_OrderNo", "CO-B1");
            string[] errors = null;
            // Both start true so the asserts fail if the answer never runs.
            bool dupDb = true, dupOpen = true;
            // WS-B1-1 exists only as a line of this open, unsaved order.
            AddLine(form, "WS-B1-1");
            Ui.Answer((Action<Form>)(f =>
            {
                // Pressing OK on the empty dialog fills the ErrorText of the four editors instead
                // of closing the dialog.
                Click(f, "btn_Ok");
                errors = new[] { Ui.Get<BaseEdit>(f, "txt_WsNo").ErrorText, Ui.Get<BaseEdit>(f, "txt_ProductNo").ErrorText,
                    Ui.Get<BaseEdit>(f, "txt_CrystalId").ErrorText, Ui.Get<BaseEdit>(f, "date_Duedate").ErrorText };
                // Refused because the number is already in the database.
                dupDb = Type(f, "txt_WsNo", "WS-B0-1");
                // Refused because the number is already a line of the order being entered, though
                // not yet saved.
                dupOpen = Type(f, "txt_WsNo", "WS-B1-1");
                Ui.Get<SimpleButton>(f, "btn_Cancel").PerformClick();
            }));
            DoubleClick(form, null);
            Assert.Equal(new[] { "加工单号不能为空！", "物料代号不允许为空！", "晶体ID不允许为空！", "交货日期不允许为空！" }, errors);
            Assert.False(dupDb);
            Assert.False(dupOpen);
            // The cancelled dialog added nothing, so only WS-B1-1 remains.
            Assert.Equal(1, Ui.Get<GridView>(form, "gridView1").RowCount);
            // Tool 5 abandons the unsaved order; the save test shows nothing is stored after it.
            Ui.Tool(form, 5);
            form.Close();
        }

        [Fact]
        public void Find_an_order_by_state_type_work_order_and_dates()
        {
            NewOrder("CO-F1", "WS-F1-1").Close();
            NewOrder("CO-F2", "WS-F2-1").Close();
            // CO-F2 becomes audited and of type "1", with an order date inside the range searched
            // at the end; CO-F1 keeps its defaults.
            App.Exec("UPDATE dbo.ClientOrder SET IsAudit=1, OrderType='1', OrderDate='2026-03-05' WHERE OrderNo='CO-F2'");
            var find = new frmClientOrderFind();
            find.Show();
            // Presses Search and returns the OrderNo of each grid row in grid order.
            Func<string[]> hits = () =>
            {
                Ui.Get<SimpleButton>(find, "btn_Search").PerformClick();
                var view = Ui.Get<GridView>(find, "gridView1");
                var r = new List<string>();
                for (int i = 0; i < view.RowCount; i++) r.Add(view.GetDataRow(i)["OrderNo"].ToString());
                return r.ToArray();
            };
            var radio = Ui.Get<RadioGroup>(find, "ConfirmState");
            Ui.Get<TextEdit>(find, "txt_WsNo").Text = "WS-F";
            // Index 0 lists both orders, 1 only the audited CO-F2 and 2 only the unaudited CO-F1.
            radio.SelectedIndex = 0;
            Assert.Equal(new[] { "CO-F2", "CO-F1" }, hits());
            radio.SelectedIndex = 1;
            Assert.Equal(new[] { "CO-F2" }, hits());
            radio.SelectedIndex = 2;
            Assert.Equal(new[] { "CO-F1" }, hits());
            radio.SelectedIndex = 0;
            var type = Ui.Get<LookUpEdit>(find, "lue_OrderType");
            type.EditValue = "1";
            Assert.Equal(new[] { "CO-F2" }, hits());
            // DBNull clears the type filter, so both orders return.
            type.EditValue = DBNull.Value;
            Assert.Equal(new[] { "CO-F2", "CO-F1" }, hits());
            // With the work-order filter empty and no dates, Search sets an error on the begin
            // date; the hits returned are not checked.
            Ui.Get<TextEdit>(find, "txt_WsNo").Text = "";
            hits();
            Assert.Equal("请完整填写时间范围来筛选数据！", Ui.Get<BaseEdit>(find, "date_OrderDateB").ErrorText);
            // With both ends of the range filled, only CO-F2 is listed.
            Ui.Get<DateEdit>(find, "date_OrderDateB").EditValue = new DateTime(2026, 3, 1);
            Ui.Get<DateEdit>(find, "date_OrderDateE").EditValue = new DateTime(2026, 3, 5);
            Assert.Equal(new[] { "CO-F2" }, hits());
            find.Close();

            // State 2 (not audited) finds CO-F1 by the partial number WS-F1.
            var form = Find(Ui.Open<frmClientOrder>(), "WS-F1", 2);
            Assert.Equal("CO-F1", OrderOnForm(form));
            Assert.Equal("WS-F1-1", Ui.Get<GridView>(form, "gridView1").GetDataRow(0)["WsNo"]);
            // A new order, CO-F3, is saved on the same form that showed CO-F1.
            Ui.Tool(form, 0);
            Type(form, "btn_OrderNo", "CO-F3");
            AddLine(form, "WS-F3-1");
            Ui.Tool(form, 4);
            // No work order matches, so the dialog is cancelled and CO-F3 stays on the form.
            Find(form, "WS-NONE");
            Assert.Equal("CO-F3", OrderOnForm(form));
            form.Close();
        }

        [Fact]
        public void Edit_an_order_and_its_work_orders()
        {
            NewOrder("CO-E1", "WS-E1-1", "WS-E1-2").Close();
            var form = Find(Ui.Open<frmClientOrder>(), "WS-E1-1");
            // Tool 1 puts the loaded order into edit mode.
            Ui.Tool(form, 1);
            // Retyping the order's own number is accepted with no error, so the duplicate check
            // does not count the order itself.
            Assert.True(Type(form, "btn_OrderNo", "CO-E1"));
            Assert.Equal("", Ui.Get<BaseEdit>(form, "btn_OrderNo").ErrorText);
            // The order is renamed; it is stored upper-cased as CO-E1R.
            Assert.True(Type(form, "btn_OrderNo", "co-e1r"));
            Type(form, "txt_Salesman", "王五");
            // Sets the quantity to 30 in the dialog that the double-click below opens for WS-E1-1.
            Ui.Answer((Action<Form>)(f => { Ui.Get<SpinEdit>(f, "Spin_Qty").EditValue = 30m; Click(f, "btn_Ok"); }));
            DoubleClick(form, "WS-E1-1");
            Focus(form, "WS-E1-2");
            // The grid's context-menu item removes the focused line, WS-E1-2.
            Ui.Call(form, "toolStripMenuItem1_Click", null, EventArgs.Empty);
            AddLine(form, "WS-E1-3");
            Ui.Answer();
            Ui.Tool(form, 4);
            Assert.Empty(Ui.Messages);
            // The rename replaces the header row: CO-E1 is gone, WS-E1-2 is deleted, WS-E1-1 keeps
            // quantity 30, and it moves to CO-E1R together with the new WS-E1-3.
            Assert.Equal("王五", App.Scalar("SELECT Salesman FROM dbo.ClientOrder WHERE OrderNo='CO-E1R'"));
            Assert.Null(App.Scalar("SELECT 1 FROM dbo.ClientOrder WHERE OrderNo='CO-E1'"));
            Assert.Null(App.Scalar("SELECT 1 FROM dbo.Worksheet WHERE WsNo='WS-E1-2'"));
            Assert.Equal(30m, App.Scalar("SELECT Qty FROM dbo.Worksheet WHERE WsNo='WS-E1-1'"));
            Assert.Equal("WS-E1-1,WS-E1-3", string.Join(",", Array.ConvertAll(App.Query("SELECT RTRIM(WsNo) FROM dbo.Worksheet WHERE OrderNo='CO-E1R' ORDER BY WsNo").Select(), r => r[0].ToString())));
            Assert.Equal(2, Ui.Get<GridView>(form, "gridView1").RowCount);

            // viewing a line outside edit mode: read-only
            bool readOnly = false;
            // After the save the form has left edit mode, so the same double-click now opens the
            // dialog read-only.
            Ui.Answer((Action<Form>)(f => { readOnly = Ui.Get<BaseEdit>(f, "Spin_Qty").Properties.ReadOnly; Ui.Get<SimpleButton>(f, "btn_Cancel").PerformClick(); }));
            DoubleClick(form, "WS-E1-1");
            Assert.True(readOnly);
            form.Close();
        }

        [Fact]
        public void Save_checks_the_header_and_needs_a_line()
        {
            var form = Ui.Open<frmClientOrder>();
            Ui.Tool(form, 0);
            // A new order with its type cleared and no lines, so the save at Tool 4 is refused on
            // both the header and the lines.
            Ui.Get<LookUpEdit>(form, "lue_OrderType").EditValue = null;
            Ui.Answer();
            Ui.Tool(form, 4);
            // The missing line is reported in a message box, while the header problems go to the
            // editors' ErrorText.
            Assert.Equal(new[] { "操作至少需要一条订单明细！" }, Ui.Messages.ToArray());
            Assert.Equal("订单号不允许为空！", Ui.Get<BaseEdit>(form, "btn_OrderNo").ErrorText);
            Assert.Equal("订单类型不允许为空！", Ui.Get<BaseEdit>(form, "lue_OrderType").ErrorText);
            // The save item stays enabled, so the form remains in the new-order state after the
            // refusal.
            Assert.True(Ui.Get<ToolStrip>(form, "TLSP_OptManage").Items[4].Enabled);
            // CO-S0 is saved through a second form while this one stays open.
            NewOrder("CO-S0", "WS-S0-1").Close();
            // Lower-case input still collides with the stored CO-S0.
            Assert.False(Type(form, "btn_OrderNo", "co-s0"));
            Assert.Equal("系统内已存在该订单号,请确认单号是否正确！", Ui.Get<BaseEdit>(form, "btn_OrderNo").ErrorText);
            Assert.True(Type(form, "btn_OrderNo", "CO-S1"));
            // Tool 5 abandons the new order, so CO-S1 is never stored.
            Ui.Tool(form, 5);
            Assert.Null(App.Scalar("SELECT 1 FROM dbo.ClientOrder WHERE OrderNo='CO-S1'"));
            form.Close();
        }

        [Fact]
        public void Planned_or_routed_lines_cannot_be_deleted_nor_the_order_unaudited()
        {
            NewOrder("CO-P1", "WS-P1-1", "WS-P1-2").Close();
            // A plan references WS-P1-1 and a route references WS-P1-2, the two kinds of reference
            // that block deletion and unauditing.
            App.Exec("INSERT INTO dbo.ManuPlan (PpNo, WsNo, BatchNum, PlanQty) VALUES ('PP-P1', 'WS-P1-1', 1, 12)");
            App.Exec("INSERT INTO dbo.ManuRoute (WsNo, WcCode) VALUES ('WS-P1-2', 'WC1')");
            var form = Find(Ui.Open<frmClientOrder>(), "WS-P1");
            Ui.Tool(form, 1);
            Ui.Answer();
            // Both deletions are refused, producing one message each in the order tried.
            Focus(form, "WS-P1-1");
            Ui.Call(form, "toolStripMenuItem1_Click", null, EventArgs.Empty);
            Focus(form, "WS-P1-2");
            Ui.Call(form, "toolStripMenuItem1_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "该加工单已在生产计划被引用，不允许删除！", "该加工单已在生产路线被引用，不允许删除！" }, Ui.Messages.ToArray());
            Ui.Tool(form, 5);
            Ui.Answer();
            // The first press audits the order. The second tries to unaudit and is refused: with
            // both references present the route is reported, so it is checked before the plan.
            Ui.Tool(form, 10);
            Ui.Tool(form, 10);
            // Once the route is removed, the plan still blocks unauditing, and the order stays
            // audited.
            App.Exec("DELETE FROM dbo.ManuRoute WHERE WsNo='WS-P1-2'");
            Ui.Tool(form, 10);
            Assert.Equal(new[] { "审核成功", "该订单的加工单已在生产路线被引用，不允许弃审！", "该订单的加工单已在生产计划被引用，不允许弃审！" }, Ui.Messages.ToArray());
            Assert.Equal(true, App.Scalar("SELECT IsAudit FROM dbo.ClientOrder WHERE OrderNo='CO-P1'"));
            form.Close();
        }

        [Fact]
        public void Audit_unaudit_and_delete_an_order()
        {
            var form = NewOrder("CO-D1", "WS-D1-1");
            // Tool 1 then Tool 4 re-saves the order with its number unchanged before auditing.
            Ui.Tool(form, 1);
            Assert.True(Type(form, "btn_OrderNo", "CO-D1"));
            Ui.Tool(form, 4);
            // OK is queued for the message boxes raised by the audit and the steps that follow.
            Ui.Answer(DialogResult.OK);
            Ui.Tool(form, 10);
            // After auditing, item 10 reads 弃审, so the same item toggles between audit and
            // unaudit.
            Assert.Equal("弃审", Ui.Get<ToolStrip>(form, "TLSP_OptManage").Items[10].Text);
            // Auditor is the signed-in user, 1 by default, as the finally blocks restore.
            Assert.Equal(1, App.Scalar("SELECT Auditor FROM dbo.ClientOrder WHERE OrderNo='CO-D1' AND IsAudit=1"));
            // Delete is refused while the order is audited; the second press of item 10 then
            // unaudits it and clears Auditor.
            Ui.Tool(form, 2);
            Ui.Tool(form, 10);
            Assert.Equal(new[] { "审核成功", "该记录已经审核，不可以删除！", "弃审成功" }, Ui.Messages.ToArray());
            Assert.Equal(DBNull.Value, App.Scalar("SELECT Auditor FROM dbo.ClientOrder WHERE OrderNo='CO-D1' AND IsAudit=0"));
            // Cancel at the confirmation keeps the order.
            Ui.Answer(DialogResult.Cancel);
            Ui.Tool(form, 2);
            Assert.NotNull(App.Scalar("SELECT 1 FROM dbo.ClientOrder WHERE OrderNo='CO-D1'"));
            // OK deletes it, and the form's number is cleared.
            Ui.Answer(DialogResult.OK);
            Ui.Tool(form, 2);
            Assert.Equal(new[] { "确认删除当前记录？", "删除成功！" }, Ui.Messages.ToArray());
            Assert.Null(App.Scalar("SELECT 1 FROM dbo.ClientOrder WHERE OrderNo='CO-D1'"));
            Assert.Equal("", OrderOnForm(form));
            form.Close();
        }

        [Fact]
        public void Without_the_rights_the_edit_bar_and_audit_are_hidden()
        {
            NewOrder("CO-R1", "WS-R1-1").Close();
            // 1401 gets no ModulePopedom row, while 1402 gets PopedomId 0 on the order module.
            App.Exec("INSERT INTO dbo.UserInfo (UID, UserName, UserAlias) VALUES (1401, 'j14viewer', '看单')");
            App.Exec("INSERT INTO dbo.UserInfo (UID, UserName, UserAlias) VALUES (1402, 'j14clerk', '录单')");
            App.Exec("INSERT INTO dbo.ModulePopedom (UID, ModuleId, PopedomId) VALUES (1402, @m, 0)",
                new System.Data.SqlClient.SqlParameter("@m", (int)ModuleIdEnum.订单信息管理));
            // finally signs user 1 back in so later tests run with full rights.
            try
            {
                App.SignIn(1401);
                var form = Find(Ui.Open<frmClientOrder>(), "WS-R1-1");
                Assert.Equal("CO-R1", OrderOnForm(form));
                // Without rights, every editing item and confirm is hidden, yet Find still loads
                // the order.
                Assert.Equal(new[] { false, false, false, false, false }, new[] { form.ToolAddVisible, form.ToolEditVisible, form.ToolDelVisible, form.ToolSaveVisible, form.ToolConfirmVisible });
                form.Close();
                App.SignIn(1402);
                form = Find(Ui.Open<frmClientOrder>(), "WS-R1-1");
                // PopedomId 0 shows add and edit but not confirm.
                Assert.True(form.ToolAddVisible && form.ToolEditVisible);
                Assert.False(form.ToolConfirmVisible);
                form.Close();
            }
            finally { App.SignIn(1); }
        }

        [Fact]
        public void Sync_changes_pushes_the_due_date_into_the_plans()
        {
            NewOrder("CO-Y1", "WS-Y1-1").Close();
            // The plan's PcDate differs from the work order's due date, so the sync has something
            // to change.
            App.Exec("INSERT INTO dbo.ManuPlan (PpNo, WsNo, BatchNum, PlanQty, PcDate, Status) VALUES ('PP-Y1', 'WS-Y1-1', 1, 12, '2027-02-01', 1)");
            var form = Find(Ui.Open<frmClientOrder>(), "WS-Y1-1");
            Ui.Answer();
            // Tool 9 is the sync; its only message is the success box.
            Ui.Tool(form, 9);
            Assert.Equal(new[] { "同步成功！" }, Ui.Messages.ToArray());
            // PcDate now equals the due date set by Line.
            Assert.Equal(new DateTime(2026, 12, 31), App.Scalar("SELECT PcDate FROM dbo.ManuPlan WHERE PpNo='PP-Y1'"));
            Assert.Equal("CO-Y1", OrderOnForm(form));
            // The order stays loaded, and its line reads Status 1, whereas new lines are saved
            // with 0.
            Assert.Equal(1, Ui.Get<GridView>(form, "gridView1").GetDataRow(0)["Status"]);
            form.Close();
        }

        [Fact]
        public void The_grid_layout_is_saved_on_close_and_restored_on_open()
        {
            // The layout file is written under LayoutXml in the startup folder, so the folder must
            // exist first.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Application.StartupPath, "LayoutXml"));
            var form = Ui.Open<frmClientOrder>();
            Ui.Get<GridView>(form, "gridView1").Columns["ProductName"].Width = 222;
            // Tool 15 closes the form, which is when the layout is saved; the form may end up
            // disposed or only hidden.
            Ui.Tool(form, 15);
            Assert.True(form.IsDisposed || !form.Visible);
            form = Ui.Open<frmClientOrder>();
            Assert.Equal(222, Ui.Get<GridView>(form, "gridView1").Columns["ProductName"].Width);
            form.Close();
        }

        [Fact]
        public void A_work_order_is_shown_read_only_from_dispatch()
        {
            NewOrder("CO-W1", "WS-W1-1").Close();
            string shown = null;
            bool readOnly = false;
            // The reader is queued before OpenWorksheetInfo, because that call is what opens the
            // dialog.
            Ui.Answer((Action<Form>)(f =>
            {
                shown = Ui.Get<TextEdit>(f, "txt_WsNo").Text + "/" + Ui.Get<TextEdit>(f, "txt_OrderNo").Text + "/" + Ui.Get<SpinEdit>(f, "Spin_Qty").Text;
                readOnly = Ui.Get<TextEdit>(f, "txt_ProductNo").Properties.ReadOnly && Ui.Get<SpinEdit>(f, "Spin_Qty").Properties.ReadOnly;
                Click(f, "btn_Ok");
            }));
            PMModules.OpenWorksheetInfo(null, "WS-W1-1");
            // Number, order and quantity read as work order, its order, and 12.
            Assert.Equal("WS-W1-1/CO-W1/12", shown);
            Assert.True(readOnly);
            Assert.Empty(Ui.Messages);
        }

        // A released plan plate <ws>-B1 of qty pieces of crystal cry (LastSN lastSn), made in SQL: no form here creates plans.
        static string Plan(string ws, int qty, string cry, int lastSn)
        {
            // Builds the same chain a released plan has: order CO-<ws>, its work order, and plan
            // PP-<ws> with Status 1 and Priority 3.
            App.Exec("INSERT INTO dbo.ClientOrder (OrderNo, OrderDate, OrderType) VALUES (@o, GETDATE(), '0')", new System.Data.SqlClient.SqlParameter("@o", "CO-" + ws));
            App.Exec("INSERT INTO dbo.Worksheet (WsNo, OrderNo, ProductNo, CrystalId, ProductName, Duedate, Qty) VALUES (@w, @o, 'P', @c, 'N', '2026-12-31', @q)",
                new System.Data.SqlClient.SqlParameter("@w", ws), new System.Data.SqlClient.SqlParameter("@o", "CO-" + ws),
                new System.Data.SqlClient.SqlParameter("@c", cry), new System.Data.SqlClient.SqlParameter("@q", qty));
            App.Exec("INSERT INTO dbo.ManuPlan (PpNo, WsNo, BatchNum, PlanQty, Status, Priority) VALUES (@p, @w, 1, @q, 1, 3)",
                new System.Data.SqlClient.SqlParameter("@p", "PP-" + ws), new System.Data.SqlClient.SqlParameter("@w", ws), new System.Data.SqlClient.SqlParameter("@q", qty));
            // With lastSn 0 no CrystalIndex row is written, so numbering starts from a missing
            // index; the fourth split test ends at LastSN 60 after numbering 60.
            if (lastSn > 0)
                App.Exec("INSERT INTO dbo.CrystalIndex (CrystalId, LastSN) VALUES (@c, @n)", new System.Data.SqlClient.SqlParameter("@c", cry), new System.Data.SqlClient.SqlParameter("@n", lastSn));
            // The parent plate number the split form accepts for this plan.
            return ws + "-B1";
        }

        // 新增 on 加工分盘, parent plate typed, per-plate and crystal-number counts, 生成分盘明细 (answers: the uneven question).
        static frmBreakPlate_m NewSplit(frmBreakPlate_m form, string parent, int perPlate, int crySn, params object[] answers)
        {
            // Tool 2 starts a new split on this form.
            Ui.Tool(form, 2);
            // Typed in lower case; the plate lines show it upper-cased.
            Type(form, "txtPaPlNo", parent.ToLower());
            Type(form, "spin_BrNumber", perPlate.ToString());
            Type(form, "spin_CrySnNum", crySn.ToString());
            // Answers for the uneven-split question; an even split asks nothing and needs none.
            Ui.Answer(answers);
            // simpleButton1 generates the plate lines from the three counts.
            Ui.Get<SimpleButton>(form, "simpleButton1").PerformClick();
            return form;
        }

        /// <summary>
        /// Each data row becomes "PlateNo Qty CryNoDesc", joined with ", ". With no crystal numbers
        /// the description is empty, which leaves a trailing space, as in "WS-BP2-B1-2-1 20 ".
        /// </summary>
        static string Lines(frmBreakPlate_m form)
        {
            var view = Ui.Get<GridView>(form, "gridView1");
            var r = new List<string>();
            for (int i = 0; i < view.RowCount; i++)
                if (view.GetDataRow(i) != null) r.Add(view.GetDataRow(i)["PlateNo"] + " " + view.GetDataRow(i)["Qty"] + " " + view.GetDataRow(i)["CryNoDesc"]);
            return string.Join(", ", r);
        }

        [Fact]
        public void Split_a_plan_plate_and_save()
        {
            // 100 pieces, with crystal numbers already used up to 50.
            string parent = Plan("WS-BP1", 100, "KDP-BP1", 50);
            var form = Ui.Open<frmBreakPlate_m>();
            NewSplit(form, parent, 30, 100, DialogResult.Yes);
            Assert.Equal(new[] { "此次分盘不能够平均，是否增加一盘存放剩余数量？" }, Ui.Messages.ToArray());
            // The plan number is found from the parent plate.
            Assert.Equal("PP-WS-BP1", Ui.Get<TextEdit>(form, "txt_PpNo").Text);
            // 100 / 30 gives 3 plates with 10 left, and Yes adds a fourth plate of 10. Plates are
            // named parent-count-index, with count 4. Crystal numbers continue after LastSN 50:
            // 51-80, 81-110, 111-140, then 141-150 for the 10-piece plate, 100 numbers in all.
            Assert.Equal("WS-BP1-B1-4-1 30 51-80, WS-BP1-B1-4-2 30 81-110, WS-BP1-B1-4-3 30 111-140, WS-BP1-B1-4-4 10 141-150", Lines(form));
            Assert.Equal("4", Ui.Get<SpinEdit>(form, "spin_BrCount").Text);
            Assert.Equal("30", Ui.Get<SpinEdit>(form, "spin_BrNumber").Text);
            Ui.Answer();
            Ui.Tool(form, 6);
            Assert.Empty(Ui.Messages);
            DataTable m = App.Query("SELECT BrpId, RTRIM(PpNo) PpNo, PaPlNo, ManuCount, BrCount, CrySnNum, Operator FROM dbo.BreakPlate_m WHERE PaPlNo='WS-BP1-B1'");
            // ManuCount is the plan's 100, BrCount 4, CrySnNum 100, and Operator the signed-in
            // user 1.
            Assert.Equal("PP-WS-BP1|WS-BP1-B1|100|4|100|1", string.Join("|", m.Rows[0]["PpNo"], m.Rows[0]["PaPlNo"], m.Rows[0]["ManuCount"], m.Rows[0]["BrCount"], m.Rows[0]["CrySnNum"], m.Rows[0]["Operator"]));
            // All 4 detail rows carry the plan's Priority 3 and an approval by user 1 with a date.
            Assert.Equal(4, Convert.ToInt32(App.Scalar("SELECT COUNT(*) FROM dbo.BreakPlate_d WHERE BrpId=@b AND Priority=3 AND ApOperator=1 AND ApDate IS NOT NULL", new System.Data.SqlClient.SqlParameter("@b", m.Rows[0]["BrpId"]))));
            // LastSN has advanced by the 100 numbers used, from 50 to 150.
            Assert.Equal(150, App.Scalar("SELECT LastSN FROM dbo.CrystalIndex WHERE CrystalId='KDP-BP1'"));
            form.Close();
        }

        static TreeNode Select(frmBreakPlate_m form, TreeNode node)
        {
            Ui.Get<TreeView>(form, "Trvw_Navigation").SelectedNode = node;
            // Lets any work queued by the selection run before the caller reads the tree or the
            // form.
            Application.DoEvents();
            return node;
        }

        static string Kids(TreeNode node)
        {
            var r = new List<string>();
            foreach (TreeNode n in node.Nodes) r.Add(n.Text);
            return string.Join(",", r);
        }

        [Fact]
        public void Browse_the_splits_of_the_month_and_search()
        {
            string parent = Plan("WS-BP2", 40, "KDP-BP2", 0);
            // 40 pieces at 20 per plate divide evenly, so no question is asked and no answer is
            // queued; 0 crystal numbers leaves CryNoDesc empty.
            var form = NewSplit(Ui.Open<frmBreakPlate_m>(), parent, 20, 0);
            Ui.Answer();
            Ui.Tool(form, 6);
            // Tool 0 opens the search dialog, answered with the plan number.
            Ui.Answer((Action<Form>)(f =>
            {
                Ui.Get<TextEdit>(f, "txt_PpNo").Text = "PP-WS-BP2";
                Ui.Get<SimpleButton>(f, "btn_Ok").PerformClick();
            }));
            Ui.Tool(form, 0);
            Assert.Empty(Ui.Messages);
            var root = Ui.Get<TreeView>(form, "Trvw_Navigation").Nodes[0];
            // The root's only child is the split's parent plate.
            Assert.Equal("WS-BP2-B1", Kids(root));
            // Selecting it lists the split plates as its children and loads the header and grid.
            Select(form, root.Nodes[0]);
            Assert.Equal("WS-BP2-B1-2-1,WS-BP2-B1-2-2", Kids(root.Nodes[0]));
            Assert.Equal("WS-BP2-B1", Ui.Get<TextEdit>(form, "txtPaPlNo").Text);
            Assert.Equal("WS-BP2-B1-2-1 20 , WS-BP2-B1-2-2 20 ", Lines(form));
            Assert.True(form.ToolEditVisible && form.ToolDelVisible);
            form.Close();

            // A fresh form without a search: selecting the root lists current splits, this one
            // among them.
            form = Ui.Open<frmBreakPlate_m>();
            root = Ui.Get<TreeView>(form, "Trvw_Navigation").Nodes[0];
            Select(form, root);
            Assert.Contains("WS-BP2-B1", Kids(root));
            form.Close();
        }

        /// <summary>
        /// Searches by plan number and selects the first split under the root, loading it into the
        /// form.
        /// </summary>
        static frmBreakPlate_m OpenSplit(string ppNo)
        {
            var form = Ui.Open<frmBreakPlate_m>();
            Ui.Answer((Action<Form>)(f => { Ui.Get<TextEdit>(f, "txt_PpNo").Text = ppNo; Ui.Get<SimpleButton>(f, "btn_Ok").PerformClick(); }));
            Ui.Tool(form, 0);
            Select(form, Ui.Get<TreeView>(form, "Trvw_Navigation").Nodes[0].Nodes[0]);
            return form;
        }

        static void FocusPlate(frmBreakPlate_m form, string plateNo)
        {
            var view = Ui.Get<GridView>(form, "gridView1");
            // The last matching row is focused; with no match the focus is unchanged.
            for (int i = 0; i < view.RowCount; i++)
                if (view.GetDataRow(i)["PlateNo"].ToString() == plateNo) view.FocusedRowHandle = i;
        }

        [Fact]
        public void Edit_and_delete_split_lines_and_a_split()
        {
            string parent = Plan("WS-BP3", 60, "KDP-BP3", 0);
            // 60 pieces at 20 per plate gives plates -3-1 to -3-3, with 60 crystal numbers.
            var form = NewSplit(Ui.Open<frmBreakPlate_m>(), parent, 20, 60);
            Ui.Answer();
            Ui.Tool(form, 6);
            form.Close();

            form = OpenSplit("PP-WS-BP3");
            // Tool 3 puts the loaded split into edit mode.
            Ui.Tool(form, 3);
            FocusPlate(form, "WS-BP3-B1-3-1");
            Ui.Answer((Action<Form>)(f => { Type(f, "spin_Qty", "25"); Click(f, "btn_Ok"); }));
            Ui.Call(form, "gridView1_DoubleClick", null, EventArgs.Empty);
            FocusPlate(form, "WS-BP3-B1-3-3");
            Ui.Call(form, "toolStripMenuItem1_Click", null, EventArgs.Empty);
            Ui.Answer();
            Ui.Tool(form, 6);
            Assert.Empty(Ui.Messages);
            // Plate -3-1 now holds 25 and plate -3-3 is gone.
            Assert.Equal("WS-BP3-B1-3-1 25,WS-BP3-B1-3-2 20", string.Join(",", Array.ConvertAll(App.Query(
                "SELECT PlateNo + ' ' + CAST(Qty AS varchar(10)) FROM dbo.BreakPlate_d D JOIN dbo.BreakPlate_m M ON M.BrpId=D.BrpId WHERE M.PaPlNo='WS-BP3-B1' ORDER BY PlateNo").Select(), r => r[0].ToString())));
            // LastSN stays at 60 although a plate was deleted.
            Assert.Equal(60, App.Scalar("SELECT LastSN FROM dbo.CrystalIndex WHERE CrystalId='KDP-BP3'"));
            form.Close();

            // refusals: a plate used by QC, transfer, progress or split further
            string[] uses = {
                "INSERT INTO dbo.ProductQc_m (QcNo, PlateNo, WcCode, QcDate) VALUES ('CK-J14', 'WS-BP3-B1-3-2', 'WC1', GETDATE())",
                "INSERT INTO dbo.ManuDisplace_d (MdNo, IWcCode, PlateNo) VALUES ('MD-J14', 'WC1', 'WS-BP3-B1-3-2')",
                "INSERT INTO dbo.ManuGuage_d (MgNo, PlateNo) VALUES ('MG-J14', 'WS-BP3-B1-3-2')" };
            string[] undo = { "DELETE FROM dbo.ProductQc_m WHERE QcNo='CK-J14'", "DELETE FROM dbo.ManuDisplace_d WHERE MdNo='MD-J14'", "DELETE FROM dbo.ManuGuage_d WHERE MgNo='MG-J14'" };
            var seen = new List<string>();
            // Each reference is inserted alone, then both the split delete (Tool 4) and the line
            // delete under edit (Tool 3, then the context menu) are tried. Tool 7 cancels the
            // edit, and the reference is removed so the next pass sees only its own; each pass
            // adds two identical messages.
            for (int k = 0; k < uses.Length; k++)
            {
                App.Exec(uses[k]);
                form = OpenSplit("PP-WS-BP3");
                // Clears the messages from opening, so seen gets only this pass's two refusals.
                Ui.Answer();
                Ui.Tool(form, 4);
                Ui.Tool(form, 3);
                FocusPlate(form, "WS-BP3-B1-3-2");
                Ui.Call(form, "toolStripMenuItem1_Click", null, EventArgs.Empty);
                Ui.Tool(form, 7);
                seen.AddRange(Ui.Messages);
                form.Close();
                App.Exec(undo[k]);
            }
            Assert.Equal(new[] { "该分盘记录已有盘号在成品检验被引用，不允许删除！", "该分盘记录已有盘号在成品检验被引用，不允许删除！",
                "该分盘记录已有盘号在生产移转明细被引用，不允许删除！", "该分盘记录已有盘号在生产移转明细被引用，不允许删除！",
                "该分盘记录已有盘号在生产进度明细被引用，不允许删除！", "该分盘记录已有盘号在生产进度明细被引用，不允许删除！" }, seen.ToArray());

            // A split whose parent is plate -3-1 means that plate has been split further.
            App.Exec("INSERT INTO dbo.BreakPlate_m (PpNo, BrDate, PaPlNo) VALUES ('PP-WS-BP3', GETDATE(), 'WS-BP3-B1-3-1')");
            form = OpenSplit("PP-WS-BP3");
            Ui.Answer();
            Ui.Tool(form, 4);
            Ui.Tool(form, 3);
            FocusPlate(form, "WS-BP3-B1-3-1");
            Ui.Call(form, "toolStripMenuItem1_Click", null, EventArgs.Empty);
            // Regenerating the lines is refused as well, giving three refusals in order: split
            // delete, line delete, regenerate.
            Ui.Get<SimpleButton>(form, "simpleButton1").PerformClick();
            Ui.Tool(form, 7);
            Assert.Equal(new[] { "该盘节点下有子盘号已分盘，不允许删除！", "该盘节点下以有子盘号，不允许删除！", "该盘节点下有子盘号已分盘，不允许再次分盘！" }, Ui.Messages.ToArray());
            // The child split is removed so the split itself can be deleted below.
            App.Exec("DELETE FROM dbo.BreakPlate_m WHERE PaPlNo='WS-BP3-B1-3-1'");

            // Cancel at the confirmation keeps the split.
            Ui.Answer(DialogResult.Cancel);
            Ui.Tool(form, 4);
            Assert.NotNull(App.Scalar("SELECT 1 FROM dbo.BreakPlate_m WHERE PaPlNo='WS-BP3-B1'"));
            // OK deletes the header and every detail line, with only the confirmation shown.
            Ui.Answer(DialogResult.OK);
            Ui.Tool(form, 4);
            Assert.Equal(new[] { "确认删除当前记录？" }, Ui.Messages.ToArray());
            Assert.Null(App.Scalar("SELECT 1 FROM dbo.BreakPlate_m WHERE PaPlNo='WS-BP3-B1'"));
            Assert.Null(App.Scalar("SELECT 1 FROM dbo.BreakPlate_d WHERE PlateNo LIKE 'WS-BP3-B1-%'"));
            form.Close();
        }

        [Fact]
        public void Split_checks_refuse_bad_input()
        {
            // 10 pieces and no crystal index.
            string parent = Plan("WS-BP4", 10, "KDP-BP4", 0);
            var form = Ui.Open<frmBreakPlate_m>();
            Ui.Tool(form, 2);
            // An unknown parent is refused and keeps the focus.
            Assert.False(Type(form, "txtPaPlNo", "WS-NONE-B1"));
            Assert.Equal("系统不存在该盘号！", Ui.Get<BaseEdit>(form, "txtPaPlNo").ErrorText);
            Assert.True(Type(form, "txtPaPlNo", parent));
            var gen = Ui.Get<SimpleButton>(form, "simpleButton1");
            // Generating with 0 per plate is refused.
            gen.PerformClick();
            Assert.Equal("分盘数量不允许为0！", Ui.Get<BaseEdit>(form, "spin_BrNumber").ErrorText);
            // 11 per plate exceeds the 10 pieces.
            Type(form, "spin_BrNumber", "11");
            gen.PerformClick();
            Assert.Equal("分盘数量不允许大于加工数量！", Ui.Get<BaseEdit>(form, "spin_BrNumber").ErrorText);
            Type(form, "spin_BrNumber", "3");
            // 11 crystal numbers exceed the 10 pieces.
            Type(form, "spin_CrySnNum", "11");
            gen.PerformClick();
            Assert.Equal("编号数量不允许大于加工数量！", Ui.Get<BaseEdit>(form, "spin_CrySnNum").ErrorText);
            Type(form, "spin_CrySnNum", "0");
            // No: 10 / 3 gives 3 plates with 1 left over, which joins the last plate (3, 3, 4).
            Ui.Answer(DialogResult.No);
            gen.PerformClick();
            Assert.Equal("WS-BP4-B1-3-1 3 , WS-BP4-B1-3-2 3 , WS-BP4-B1-3-3 4 ", Lines(form));
            // Yes: the 1 left over gets a fourth plate (3, 3, 3, 1), and the names change to count
            // 4.
            Ui.Answer(DialogResult.Yes);
            gen.PerformClick();
            Assert.Equal("WS-BP4-B1-4-1 3 , WS-BP4-B1-4-2 3 , WS-BP4-B1-4-3 3 , WS-BP4-B1-4-4 1 ", Lines(form));
            // Saving without a split date is refused.
            Ui.Get<DateEdit>(form, "date_BrDate").EditValue = null;
            Ui.Answer();
            Ui.Tool(form, 6);
            Assert.Equal("分盘日期不允许为空！", Ui.Get<BaseEdit>(form, "date_BrDate").ErrorText);
            // Tool 7 cancels, so nothing is stored.
            Ui.Tool(form, 7);
            Assert.Null(App.Scalar("SELECT 1 FROM dbo.BreakPlate_m WHERE PaPlNo='WS-BP4-B1'"));

            form.Close();
            // 10 / 5 splits evenly and is saved.
            form = NewSplit(Ui.Open<frmBreakPlate_m>(), parent, 5, 0);
            Ui.Answer();
            Ui.Tool(form, 6);
            Ui.Tool(form, 2);
            // A parent that already has a split is refused.
            Assert.False(Type(form, "txtPaPlNo", parent));
            Assert.Equal("该上级盘号已有分盘！不允许再次分盘", Ui.Get<BaseEdit>(form, "txtPaPlNo").ErrorText);
            Ui.Tool(form, 7);
            form.Close();
        }

        [Fact]
        public void Print_the_split_and_the_edit_and_print_rights()
        {
            string report = System.IO.Path.Combine(Application.StartupPath, "Report");
            System.IO.Directory.CreateDirectory(report);
            // The report template is copied into Report under the startup folder, taken from the
            // Report folder of the EvveRen.Comp directory that FindUp locates.
            System.IO.File.Copy(System.IO.Path.Combine(App.FindUp("EvveRen.Comp"), "Report", "BreakPlate_d.frx"), System.IO.Path.Combine(report, "BreakPlate_d.frx"), true);
            string parent = Plan("WS-BP5", 10, "KDP-BP5", 0);
            // 10 pieces at 5 per plate gives the 2 rows the preview should show.
            var form = NewSplit(Ui.Open<frmBreakPlate_m>(), parent, 5, 10);
            Ui.Answer();
            Ui.Tool(form, 6);
            form.Close();
            form = OpenSplit("PP-WS-BP5");
            string printed = null;
            // The preview is answered by reading its title, its row count and the first column
            // header, then closing it.
            Ui.Answer((Action<Form>)(f =>
            {
                var grid = (DataGridView)f.Controls[0].Controls[0].Controls[0];
                printed = f.Text + ":" + grid.Rows.Count + ":" + grid.Columns[0].HeaderText;
                f.Close();
            }));
            // Item 10 prints on this form.
            Ui.Tool(form, 10);
            Assert.Equal("预览 - 分盘明细:2:盘号", printed);
            form.Close();

            App.Exec("INSERT INTO dbo.UserInfo (UID, UserName, UserAlias) VALUES (1403, 'j14plate', '分盘员')");
            // PopedomId 1 on the split module.
            App.Exec("INSERT INTO dbo.ModulePopedom (UID, ModuleId, PopedomId) VALUES (1403, @m, 1)", new System.Data.SqlClient.SqlParameter("@m", (int)ModuleIdEnum.frmBreakPlateModuleId));
            try
            {
                App.SignIn(1403);
                form = OpenSplit("PP-WS-BP5");
                // With PopedomId 1 only print is shown.
                Assert.Equal(new[] { false, false, false, true }, new[] { form.ToolAddVisible, form.ToolEditVisible, form.ToolDelVisible, form.ToolPrintVisible });
                form.Close();
                // With the rights row removed, print is hidden too.
                App.Exec("DELETE FROM dbo.ModulePopedom WHERE UID=1403");
                form = Ui.Open<frmBreakPlate_m>();
                Assert.False(form.ToolPrintVisible);
                form.Close();
            }
            finally { App.SignIn(1); }
        }
    }
}
