/*
 * UI tests drive the finished-goods voucher form, FrmProductIO, in its stock-in and stock-out
 * modes against the test database. Helpers first insert work orders, final QC lines and stock-in
 * vouchers with plain SQL. The tests then press toolbar buttons and menu items and check both the
 * grid and the stored rows. Modal windows the form opens are answered by steps queued with
 * Ui.Answer before the click that opens them, and run in queue order. Application.DoEvents after a
 * click lets that click's queued UI work finish before the asserts. Every test uses its own J11
 * keys, so seeded rows don't collide.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using BaseLibary.BaseForm;
using EvveRen.Inve;
using EvveRen.ManuManage;
using Xunit;

namespace EvveRen.Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another, so these form-driving tests
    /// never run in parallel with other classes in "app".
    /// </summary>
    [Collection("app")]
    public class InveTests
    {
        /// <summary>
        /// A null value becomes DBNull.Value because ADO.NET treats a parameter whose Value is null
        /// as not supplied, not as SQL NULL.
        /// </summary>
        private static SqlParameter P(string name, object value)
        {
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        // Work order ws (ordered qty) with a released plan whose plate ws-B1 passed an audited, complete final QC:
        // one QC line, crystal ws+"C", qty inspected. Returns the QC number.
        private static string Qc(string ws, decimal qty)
        {
            // Keys derive from ws: plan "P"+ws, QC "QC"+ws, plate ws+"-B1", crystal ws+"C"; for
            // "J11W1" the QC number is "QCJ11W1". The work order's Qty is the ordered quantity
            // that stock-out tests later ship in full.
            App.Exec(@"INSERT INTO dbo.Worksheet (WsNo, OrderNo, ProductNo, ProductName, Duedate, Qty, Status)
                VALUES (@w, 'J11O', 'J11PN', N'棱镜', '2027-01-31', @q, 1)", P("@w", ws), P("@q", qty));
            App.Exec("INSERT INTO dbo.ManuPlan (PpNo, WsNo, BatchNum, PlanQty, Status, Priority) VALUES (@p, @w, 1, @q, 1, 0)",
                P("@p", "P" + ws), P("@w", ws), P("@q", qty));
            App.Exec(@"INSERT INTO dbo.ProductQc_m (QcNo, PlateNo, WcCode, QcDate, IsComp, IsAudit, Auditor)
                VALUES (@c, @n, 'J11QC', GETDATE(), 1, 1, 1)", P("@c", "QC" + ws), P("@n", ws + "-B1"));
            // The QC line always gets CryID 1 and starts with RemQty equal to Qty, i.e. nothing
            // received; StockIn relies on that CryID.
            App.Exec("INSERT INTO dbo.ProductQc_d (CryID, QcNo, CryNo, [Level], Qty, RemQty) VALUES (1, @c, @y, 1, @q, @q)",
                P("@c", "QC" + ws), P("@y", ws + "C"), P("@q", qty));
            return "QC" + ws;
        }

        // A saved stock-in voucher "I"+ws taking qty of the QC line of ws into warehouse 1; the trigger makes its stock row.
        private static string StockIn(string ws, decimal qty, bool audited = false)
        {
            // Category 1 and warehouse 1 are the stock-in category and the finished-goods
            // warehouse that Header and the first test use. This writes straight to the tables, so
            // the form's own checks do not run.
            App.Exec("INSERT INTO dbo.ProductIO_m (PioNo, WiCId, WhId, IoDate) VALUES (@n, 1, 1, GETDATE())", P("@n", "I" + ws));
            // The line points at the QC line ("QC"+ws, CryID 1); audited = true makes a line the
            // form later refuses to edit or delete.
            App.Exec("INSERT INTO dbo.ProductIn_d (QcNo, CryID, PioNo, Qty, IsAudit) VALUES (@c, 1, @n, @q, @a)",
                P("@c", "QC" + ws), P("@n", "I" + ws), P("@q", qty), P("@a", audited));
            return "I" + ws;
        }

        /// <summary>
        /// Finds the stock row made for voucher "I"+ws by joining stock to the stock-in line on
        /// PIId. It stays an object so Assert.Equal compares it with PsId values read back from the
        /// database without a type change.
        /// </summary>
        private static object PsId(string ws)
        {
            return App.Scalar("SELECT S.PsId FROM dbo.ProductStore S JOIN dbo.ProductIn_d I ON I.PIId = S.PIId WHERE I.PioNo = @n", P("@n", "I" + ws));
        }

        /// <summary>
        /// The mode is set in the callback given to Ui.Open; the second name is used as spelled.
        /// </summary>
        private static FrmProductIO Open(bool stockIn)
        {
            return Ui.Open<FrmProductIO>(f => f.CurrFormType = stockIn ? FrmProductIO.FormType.NormalInFormType : FrmProductIO.FormType.NormalOutFromType);
        }

        private static GridView Lines(FrmProductIO f)
        {
            // Stock-in and stock-out lines live in two different grids, each on its own tab page,
            // so the grid is chosen by the form's current mode.
            return Ui.Get<GridView>(f, f.CurrFormType == FrmProductIO.FormType.NormalInFormType ? "GVProductInData" : "GVProductOutData");
        }

        /// <summary>
        /// Scans the rows in order and returns the first handle whose trimmed cell text equals
        /// value's string form, or -1 when none does. Only the cell is trimmed, because fixed-width
        /// columns such as PioNo come back padded.
        /// </summary>
        private static int Handle(GridView v, string field, object value)
        {
            for (int i = 0; i < v.RowCount; i++)
                if (Convert.ToString(v.GetRowCellValue(i, field)).Trim() == Convert.ToString(value)) return i;
            return -1;
        }

        // Types value into a cell's editor as the user does; false when the grid opens no editor there.
        private static bool Type(GridView v, int handle, string field, object value)
        {
            // ShowEditor opens an editor only on the focused cell, so row and column are focused
            // first.
            v.FocusedRowHandle = handle;
            v.FocusedColumn = v.Columns[field];
            v.ShowEditor();
            // A null editor means the cell is not editable; the audited-line test relies on this
            // false result.
            if (v.ActiveEditor == null) return false;
            v.ActiveEditor.EditValue = value;
            return true;
        }

        private static void Menu(FrmProductIO f, string item)
        {
            Ui.Get<ToolStripMenuItem>(f, item).PerformClick();
            // Pumps pending messages so work the click queued has run before the caller inspects
            // the grid.
            Application.DoEvents();
        }

        // Answers a list (BrowseBaseForm): picks the rows whose field holds one of the values (the first focused).
        private static Action<Form> Pick(string field, params object[] values)
        {
            // The returned step answers a list window. It focuses the row of the first value and
            // selects the row of each value, so several lines can be picked at once. It then
            // presses the list's first toolbar item, which the tests use to accept the selection.
            return f =>
            {
                GridView v = ((BrowseBaseForm)f).GDVW_Browse;
                v.FocusedRowHandle = Handle(v, field, values[0]);
                foreach (object value in values) v.SelectRow(Handle(v, field, value));
                ((BrowseBaseForm)f).TLSP_OptManage.Items[0].PerformClick();
            };
        }

        // Double-clicks the focused line of the voucher's grid; editor handles the line editor it opens, the rest of
        // the script the windows that editor opens.
        private static void Edit(FrmProductIO f, Action<Form> editor, params object[] more)
        {
            // The editor step is wrapped in BeginInvoke so it runs only once the line editor's
            // modal loop is pumping. Steps in more follow it in the queue and answer the windows
            // the editor opens, such as a Picker list. OnDoubleClick is raised through Ui.Call,
            // not a real mouse event.
            Ui.Answer(new object[] { new Action<Form>(d => d.BeginInvoke(new MethodInvoker(() => editor(d)))) }.Concat(more).ToArray());
            Ui.Call(Lines(f).GridControl, "OnDoubleClick", EventArgs.Empty);
            Application.DoEvents();
        }

        private static void Picker(Form editor, string name)
        {
            ButtonEdit b = Ui.Get<ButtonEdit>(editor, name);
            // The first button of the ButtonEdit opens a list, which the next queued step answers.
            b.PerformClick(b.Properties.Buttons[0]);
        }

        /// <summary>
        /// Stock-in tests pass category 1 and stock-out tests category 2, with warehouse 1 in both,
        /// matching the display texts the first test checks.
        /// </summary>
        private static void Header(FrmProductIO f, object wiCId, object whId)
        {
            Ui.Get<LookUpEdit>(f, "lokWiCId").EditValue = wiCId;
            Ui.Get<LookUpEdit>(f, "lokWhId").EditValue = whId;
        }

        [Fact]
        public void Opens_in_stock_in_and_stock_out_mode()
        {
            // Reaches the form the way a user does: the first menu group's item 0 opens stock-in
            // and item 1 opens stock-out, each as an MDI child.
            FrmMain main = Ui.Open<FrmMain>();
            ToolStripMenuItem group = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
            foreach (bool stockIn in new[] { true, false })
            {
                group.DropDownItems[stockIn ? 0 : 1].PerformClick();
                Application.DoEvents();
                FrmProductIO f = (FrmProductIO)main.ActiveMdiChild;
                Ui.Shot(main, stockIn ? "main_in" : "main_out");
                Assert.Equal(stockIn ? "成品入库" : "成品出库", f.Text);
                // Only the tab page for the current mode is visible, which is why Lines picks its
                // grid by mode.
                Assert.Equal(stockIn, Ui.Get<DevExpress.XtraTab.XtraTabPage>(f, "xtraTabPage1").PageVisible);
                Assert.Equal(!stockIn, Ui.Get<DevExpress.XtraTab.XtraTabPage>(f, "xtraTabPage2").PageVisible);
                Assert.Equal(stockIn ? "入库单号" : "出库单号", Ui.Get<LabelControl>(f, "labelControl1").Text);
                Assert.Equal(stockIn ? "入库类别" : "出库类别", Ui.Get<LabelControl>(f, "labelControl2").Text);
                Assert.Equal(stockIn ? "入库日期" : "出库日期", Ui.Get<LabelControl>(f, "labelControl4").Text);
                Assert.Equal(stockIn ? "成品入库" : "成品出库", Ui.Get<LookUpEdit>(f, "lokWiCId").Properties.GetDisplayText(stockIn ? 1 : 2));
                Assert.Equal("成品仓", Ui.Get<LookUpEdit>(f, "lokWhId").Properties.GetDisplayText(1));
                Assert.True(Ui.Get<LookUpEdit>(f, "lokWhId").Properties.ReadOnly);
                Assert.False(f.ExistOptRecord);
                Assert.False(f.ToolPrintVisible);
                Assert.True(f.ToolAddVisible && f.ToolSearchVisible);
                f.Close();
            }
            main.Close();
        }

        [Fact]
        public void Creates_a_stock_in_voucher_from_an_unreceived_QC_line()
        {
            // The second QC line exists only so two lines can be picked and one deleted again.
            string qc = Qc("J11W1", 100), other = Qc("J11W1B", 3);
            StockIn("J11W1", 40);
            FrmProductIO f = Open(true);
            // Toolbar indexes used throughout: 0 new, 1 edit, 2 delete, 4 save, 5 cancel, 7
            // search.
            Ui.Tool(f, 0);
            Header(f, 1, 1);
            GridView v = Lines(f);
            // In stock-in mode toolStripMenuItem4 adds lines picked from the QC list and
            // toolStripMenuItem2 deletes the focused line.
            Ui.Answer(Pick("QcNo", qc, other));
            Menu(f, "toolStripMenuItem4");
            Assert.Equal(2, v.RowCount);
            v.FocusedRowHandle = Handle(v, "QcNo", other);
            Menu(f, "toolStripMenuItem2");
            Assert.Equal(1, v.RowCount);
            // Inspected 100, 40 already received: 60 unreceived, and the line takes 60.
            Assert.Equal("100 60 60", string.Join(" ", new[] { "QQty", "RemQty", "Qty" }.Select(c => Convert.ToDecimal(v.GetRowCellValue(0, c)).ToString("0"))));
            Ui.Shot(f, "in_add");
            // An empty Ui.Answer also starts Ui.Messages afresh, as the exact one-message asserts
            // after it elsewhere show, so only boxes raised by the save are counted.
            Ui.Answer();
            Ui.Tool(f, 4);
            Ui.Shot(f, "in_saved");
            string no = Ui.Get<TextEdit>(f, "txt_PioNo").Text.Trim();
            // A new stock-in voucher is numbered PI-, today's date and a three-digit sequence.
            Assert.Matches("^PI-" + DateTime.Today.ToString("yyyyMMdd") + "-\\d{3}$", no);
            Assert.Empty(Ui.Messages);
            DataRow m = App.Query("SELECT * FROM dbo.ProductIO_m WHERE PioNo = @n", P("@n", no)).Rows[0];
            Assert.Equal(1, m["WiCId"]);
            Assert.Equal(1, m["WhId"]);
            DataRow d = App.Query("SELECT * FROM dbo.ProductIn_d WHERE PioNo = @n", P("@n", no)).Rows[0];
            Assert.Equal(qc, d["QcNo"]);
            Assert.Equal(60m, d["Qty"]);
            Assert.Equal(60m, App.Scalar("SELECT Qty FROM dbo.ProductStore WHERE PIId = @i", P("@i", d["PIId"])));
            // RemQty goes from 100 to 0: 100 inspected less the 40 on IJ11W1 less the 60 just
            // saved.
            Assert.Equal(0m, App.Scalar("SELECT RemQty FROM dbo.ProductQc_d WHERE QcNo = @c", P("@c", qc)));
            Assert.Equal(1, v.RowCount);
            Assert.Equal(60m, Convert.ToDecimal(v.GetRowCellValue(0, "Qty")));
            Assert.Equal(FrmProductIO.FormType.NormalInFormType, f.CurrFormType);
            Assert.True(f.ExistOptRecord);
            f.Close();
        }

        [Fact]
        public void Creates_a_stock_out_voucher_from_stock()
        {
            Qc("J11W2", 30);
            StockIn("J11W2", 30);
            object ps = PsId("J11W2");
            FrmProductIO f = Open(false);
            Ui.Tool(f, 0);
            // Category 2 is the stock-out category; in this mode toolStripMenuItem1 adds lines
            // picked from the stock list.
            Header(f, 2, 1);
            Ui.Answer(Pick("PsId", ps));
            Menu(f, "toolStripMenuItem1");
            GridView v = Lines(f);
            // The new line offers the whole stock row: RQty 30 on hand and Qty defaulting to all
            // 30.
            Assert.Equal("1 30 30", v.RowCount + " " + Convert.ToDecimal(v.GetRowCellValue(0, "RQty")).ToString("0") + " " + Convert.ToDecimal(v.GetRowCellValue(0, "Qty")).ToString("0"));
            // PioNo on an out line shows the stock-in voucher the stock came from, not the out
            // voucher itself, and still does after saving.
            Assert.Equal("IJ11W2", Convert.ToString(v.GetRowCellValue(0, "PioNo")).Trim());
            Ui.Shot(f, "out_add");
            Ui.Answer();
            Ui.Tool(f, 4);
            Ui.Shot(f, "out_saved");
            Assert.Empty(Ui.Messages);
            string no = Ui.Get<TextEdit>(f, "txt_PioNo").Text.Trim();
            Assert.Matches("^PO-" + DateTime.Today.ToString("yyyyMMdd") + "-\\d{3}$", no);
            Assert.Equal(2, App.Scalar("SELECT WiCId FROM dbo.ProductIO_m WHERE PioNo = @n", P("@n", no)));
            DataRow d = App.Query("SELECT * FROM dbo.ProductOut_d WHERE PioNo = @n", P("@n", no)).Rows[0];
            Assert.Equal(ps, d["PsId"]);
            Assert.Equal(30m, d["Qty"]);
            Assert.Equal(0m, App.Scalar("SELECT Qty FROM dbo.ProductStore WHERE PsId = @p", P("@p", ps)));
            // Shipping all 30 the work order ordered leaves its status at 9, where Qc seeded 1.
            Assert.Equal(9, App.Scalar("SELECT Status FROM dbo.Worksheet WHERE WsNo = 'J11W2'"));
            Assert.Equal("IJ11W2", Convert.ToString(v.GetRowCellValue(0, "PioNo")).Trim());
            f.Close();
        }

        [Fact]
        public void Finds_a_voucher_and_shows_its_lines()
        {
            Qc("J11W3", 20);
            StockIn("J11W3", 20);
            // Moving the voucher to a new warehouse 1103 lets the test prove the search filter and
            // the loaded header both use it.
            App.Exec("INSERT INTO dbo.Warehouse (WhId, WhName) VALUES (1103, N'J11仓')");
            App.Exec("UPDATE dbo.ProductIO_m SET WhId = 1103 WHERE PioNo = 'IJ11W3'");
            FrmProductIO f = Open(true);
            // Two queued steps: the first fills the search window and presses OK, the second picks
            // the voucher from the result list that follows.
            Ui.Answer(new Action<Form>(d => d.BeginInvoke(new MethodInvoker(delegate
            {
                Assert.Equal("入库查找", d.Text);
                Ui.Get<LookUpEdit>(d, "lokWhId").EditValue = 1103;
                Ui.Get<SimpleButton>(d, "btn_Ok").PerformClick();
            }))), Pick("PioNo", "IJ11W3"));
            Ui.Tool(f, 7);
            Assert.Empty(Ui.Messages);
            Assert.Equal("IJ11W3", Ui.Get<TextEdit>(f, "txt_PioNo").Text.Trim());
            Assert.Equal(1103, Ui.Get<LookUpEdit>(f, "lokWhId").EditValue);
            GridView v = Lines(f);
            Assert.Equal(1, v.RowCount);
            Assert.Equal("QCJ11W3", v.GetRowCellValue(0, "QcNo"));
            Assert.Equal(20m, v.GetRowCellValue(0, "Qty"));
            Assert.True(f.ExistOptRecord);
            Assert.True(f.Enabled);
            f.Close();
        }

        [Fact]
        public void Edits_a_stock_in_voucher_and_cancels()
        {
            Qc("J11W4", 50);
            Qc("J11W5", 10);
            string no = StockIn("J11W4", 50);
            // A second line of 4 against QCJ11W5 gives the voucher two lines to edit.
            App.Exec("INSERT INTO dbo.ProductIn_d (QcNo, CryID, PioNo, Qty) VALUES ('QCJ11W5', 1, @n, 4)", P("@n", no));
            FrmProductIO f = Open(true);
            // GetData loads an existing voucher into the form by number.
            Ui.Call(f, "GetData", no);
            GridView v = Lines(f);
            Ui.Tool(f, 1);
            Ui.Get<MemoEdit>(f, "memoMemo").EditValue = "J11备注";
            Assert.True(Type(v, Handle(v, "QcNo", "QCJ11W4"), "Qty", 45m));
            v.FocusedRowHandle = Handle(v, "QcNo", "QCJ11W5");
            Menu(f, "toolStripMenuItem2");
            Ui.Answer(Pick("QcNo", "QCJ11W5"));
            // Re-adding QCJ11W5 offers 6: 10 inspected less the 4 still stored for the deleted
            // line, so the saved line becomes 6.
            Menu(f, "toolStripMenuItem4");
            Ui.Answer();
            Ui.Tool(f, 4);
            Assert.Empty(Ui.Messages);
            Assert.Equal("J11备注", App.Scalar("SELECT Memo FROM dbo.ProductIO_m WHERE PioNo = @n", P("@n", no)));
            DataTable d = App.Query("SELECT QcNo, Qty FROM dbo.ProductIn_d WHERE PioNo = @n ORDER BY QcNo", P("@n", no));
            Assert.Equal(2, d.Rows.Count);
            Assert.Equal(45m, d.Rows[0]["Qty"]);
            Assert.Equal(6m, d.Rows[1]["Qty"]);
            Assert.Equal(2, v.RowCount);
            // Second round: edits are made and then cancelled (tool 5), so memo and quantities
            // must come back unchanged.
            Ui.Tool(f, 1);
            Type(v, 0, "Qty", 1m);
            Ui.Get<MemoEdit>(f, "memoMemo").EditValue = "x";
            Ui.Tool(f, 5);
            Assert.Equal("J11备注", Ui.Get<MemoEdit>(f, "memoMemo").Text);
            // 45 + 6 = 51 shows the cancelled quantity of 1 never reached the database.
            Assert.Equal(51m, App.Scalar("SELECT SUM(Qty) FROM dbo.ProductIn_d WHERE PioNo = @n", P("@n", no)));
            Assert.True(Ui.Get<LookUpEdit>(f, "lokWhId").Properties.ReadOnly);
            f.Close();
        }

        [Fact]
        public void Edits_a_stock_out_voucher()
        {
            Qc("J11W6", 10);
            Qc("J11W7", 8);
            StockIn("J11W6", 10);
            StockIn("J11W7", 8);
            object ps6 = PsId("J11W6"), ps7 = PsId("J11W7");
            // An out voucher of 3 is seeded by hand, and the stock row is set to 7 by hand so it
            // matches 10 less the 3 already shipped.
            App.Exec("INSERT INTO dbo.ProductIO_m (PioNo, WiCId, WhId, IoDate) VALUES ('OJ11W6', 2, 1, GETDATE())");
            App.Exec("INSERT INTO dbo.ProductOut_d (PioNo, PsId, Qty) VALUES ('OJ11W6', @p, 3)", P("@p", ps6));
            App.Exec("UPDATE dbo.ProductStore SET Qty = 7 WHERE PsId = @p", P("@p", ps6));
            FrmProductIO f = Open(false);
            Ui.Call(f, "GetData", "OJ11W6");
            GridView v = Lines(f);
            Assert.Equal("IJ11W6", Convert.ToString(v.GetRowCellValue(0, "PioNo")).Trim());
            Ui.Tool(f, 1);
            Assert.True(Type(v, 0, "Qty", 5m));
            Ui.Answer(Pick("PsId", ps7));
            Menu(f, "toolStripMenuItem1");
            Assert.True(Type(v, Handle(v, "PsId", ps7), "Qty", 2m));
            Ui.Answer();
            Ui.Tool(f, 4);
            Assert.Empty(Ui.Messages);
            DataTable d = App.Query("SELECT PsId, Qty FROM dbo.ProductOut_d WHERE PioNo = 'OJ11W6' ORDER BY PoId");
            Assert.Equal(5m, d.Rows[0]["Qty"]);
            Assert.Equal(ps7, d.Rows[1]["PsId"]);
            // Stock after save: ps7 8 - 2 = 6 and ps6 10 - 5 = 5, so editing the old line from 3
            // to 5 took only the difference.
            Assert.Equal(6m, App.Scalar("SELECT Qty FROM dbo.ProductStore WHERE PsId = @p", P("@p", ps7)));
            Assert.Equal(5m, App.Scalar("SELECT Qty FROM dbo.ProductStore WHERE PsId = @p", P("@p", ps6)));
            Ui.Tool(f, 1);
            v.FocusedRowHandle = 0;
            // In stock-out mode toolStripMenuItem3 deletes the focused line; deleting the 5 and
            // saving returns ps6 to 10.
            Menu(f, "toolStripMenuItem3");
            Ui.Tool(f, 4);
            Assert.Equal(1, App.Scalar("SELECT COUNT(*) FROM dbo.ProductOut_d WHERE PioNo = 'OJ11W6'"));
            Assert.Equal(10m, App.Scalar("SELECT Qty FROM dbo.ProductStore WHERE PsId = @p", P("@p", ps6)));
            Assert.Equal(1, v.RowCount);
            f.Close();
        }

        [Fact]
        public void Audited_lines_are_kept_and_vouchers_are_deleted()
        {
            Qc("J11W8", 10);
            Qc("J11W9", 10);
            StockIn("J11W8", 10, true);
            string plain = StockIn("J11W9", 10);
            FrmProductIO f = Open(true);
            Ui.Call(f, "GetData", "IJ11W8");
            Ui.Tool(f, 1);
            // The audited line opens no grid editor in edit mode, and its line editor shows the
            // quantity read-only.
            Assert.False(Type(Lines(f), 0, "Qty", 1m));
            bool readOnly = false;
            Edit(f, d =>
            {
                readOnly = Ui.Get<SpinEdit>(d, "spin_Qry").Properties.ReadOnly;
                Ui.Get<SimpleButton>(d, "btn_Cancel").PerformClick();
            });
            Assert.True(readOnly);
            Ui.Answer();
            Menu(f, "toolStripMenuItem2");
            // Deleting an audited line is refused with one message and the line stays in the grid.
            Assert.Equal(new[] { "该明细已审核，不允许删除！" }, Ui.Messages);
            Assert.Equal(1, Lines(f).RowCount);
            Ui.Tool(f, 5);
            Ui.Answer();
            // Deleting the whole voucher is refused too while any of its lines is audited.
            Ui.Tool(f, 2);
            Assert.Equal(new[] { "该单据已有审核明细，不允许删除！" }, Ui.Messages);
            Ui.Call(f, "GetData", plain);
            // The confirmation is answered No first, which must leave the voucher stored, then
            // Yes, which deletes header and lines and clears the form.
            Ui.Answer(DialogResult.No);
            Ui.Tool(f, 2);
            Assert.Equal(1, App.Scalar("SELECT COUNT(*) FROM dbo.ProductIO_m WHERE PioNo = @n", P("@n", plain)));
            Ui.Answer(DialogResult.Yes);
            Ui.Tool(f, 2);
            Assert.Equal(new[] { "是否要删除！" }, Ui.Messages);
            Assert.Equal(0, App.Scalar("SELECT COUNT(*) FROM dbo.ProductIO_m WHERE PioNo = @n", P("@n", plain)));
            Assert.Equal(0, App.Scalar("SELECT COUNT(*) FROM dbo.ProductIn_d WHERE PioNo = @n", P("@n", plain)));
            Assert.Equal(0, Lines(f).RowCount);
            Assert.Equal("", Ui.Get<TextEdit>(f, "txt_PioNo").Text);
            Assert.False(f.ExistOptRecord);
            f.Close();
            // An out voucher drawing on the audited stock-in line's stock can still be deleted,
            // and deleting it puts the 3 back: 7 + 3 = 10.
            App.Exec("INSERT INTO dbo.ProductIO_m (PioNo, WiCId, WhId, IoDate) VALUES ('OJ11W8', 2, 1, GETDATE())");
            App.Exec("INSERT INTO dbo.ProductOut_d (PioNo, PsId, Qty) VALUES ('OJ11W8', @p, 3)", P("@p", PsId("J11W8")));
            App.Exec("UPDATE dbo.ProductStore SET Qty = 7 WHERE PsId = @p", P("@p", PsId("J11W8")));
            f = Open(false);
            Ui.Call(f, "GetData", "OJ11W8");
            Ui.Answer();
            Ui.Tool(f, 2);
            Assert.Equal(new[] { "是否要删除！" }, Ui.Messages);
            Assert.Equal(0, App.Scalar("SELECT COUNT(*) FROM dbo.ProductOut_d WHERE PioNo = 'OJ11W8'"));
            Assert.Equal(10m, App.Scalar("SELECT Qty FROM dbo.ProductStore WHERE PsId = @p", P("@p", PsId("J11W8"))));
            f.Close();
        }

        [Fact]
        public void Stock_in_line_editor_opens_on_double_click_and_its_changes_are_saved()
        {
            Qc("J11W13", 6);
            Qc("J11W14", 10);
            FrmProductIO f = Open(true);
            Ui.Tool(f, 0);
            Header(f, 1, 1);
            Ui.Answer(Pick("QcNo", "QCJ11W13"));
            Menu(f, "toolStripMenuItem4");
            string refused = null;
            // Inside the editor the QC picker switches the line to QCJ11W14, answered by the Pick
            // queued after it. 11 is refused because QCJ11W14 inspected only 10, and the error
            // text is read before 7 is accepted.
            Edit(f, d =>
            {
                Picker(d, "btn_QcNo");
                Ui.Get<SpinEdit>(d, "spin_Qry").EditValue = 11m;
                Ui.Get<SimpleButton>(d, "btn_Ok").PerformClick();
                refused = Ui.Get<SpinEdit>(d, "spin_Qry").ErrorText;
                Ui.Get<SpinEdit>(d, "spin_Qry").EditValue = 7m;
                Ui.Get<TextEdit>(d, "txt_Location").EditValue = "A-01";
                Ui.Get<SimpleButton>(d, "btn_Ok").PerformClick();
            }, Pick("QcNo", "QCJ11W14"));
            Assert.Equal("入库数量不允许大于品检数量！", refused);
            GridView v = Lines(f);
            Assert.Equal("7 A-01", Convert.ToDecimal(v.GetRowCellValue(0, "Qty")).ToString("0") + " " + v.GetRowCellValue(0, "Location"));
            Ui.Answer();
            Ui.Tool(f, 4);
            Assert.Empty(Ui.Messages);
            string no = Ui.Get<TextEdit>(f, "txt_PioNo").Text.Trim();
            // The line's location is stored on its stock row, not on the stock-in line.
            Assert.Equal("A-01", App.Scalar("SELECT S.Location FROM dbo.ProductStore S JOIN dbo.ProductIn_d I ON I.PIId = S.PIId WHERE I.PioNo = @n", P("@n", no)));
            Ui.Tool(f, 1);
            // Switching back to QCJ11W13 saves 6, its inspected quantity, not the 7 typed for
            // QCJ11W14, and frees QCJ11W14 whose RemQty returns to 10.
            Edit(f, d =>
            {
                Picker(d, "btn_QcNo");
                Ui.Get<TextEdit>(d, "txt_Location").EditValue = "B-02";
                Ui.Get<SimpleButton>(d, "btn_Ok").PerformClick();
            }, Pick("QcNo", "QCJ11W13"));
            Ui.Answer();
            Ui.Tool(f, 4);
            Assert.Empty(Ui.Messages);
            DataRow line = App.Query("SELECT I.QcNo, I.Qty, S.Location, S.Qty SQty FROM dbo.ProductIn_d I JOIN dbo.ProductStore S ON S.PIId = I.PIId WHERE I.PioNo = @n", P("@n", no)).Rows[0];
            Assert.Equal("QCJ11W13 6 B-02 6", line["QcNo"] + " " + ((decimal)line["Qty"]).ToString("0") + " " + line["Location"] + " " + ((decimal)line["SQty"]).ToString("0"));
            Assert.Equal(10m, App.Scalar("SELECT RemQty FROM dbo.ProductQc_d WHERE QcNo = 'QCJ11W14'"));
            bool readOnly = false;
            // Outside edit mode the double-click still opens the editor, but picker and location
            // are read-only.
            Edit(f, d =>
            {
                readOnly = Ui.Get<ButtonEdit>(d, "btn_QcNo").Properties.ReadOnly && Ui.Get<TextEdit>(d, "txt_Location").Properties.ReadOnly;
                Ui.Get<SimpleButton>(d, "btn_Cancel").PerformClick();
            });
            Assert.True(readOnly);
            f.Close();
        }

        [Fact]
        public void Stock_out_line_editor_opens_on_double_click_and_its_changes_are_saved()
        {
            Qc("J11W15", 10);
            Qc("J11W16", 8);
            StockIn("J11W15", 10);
            StockIn("J11W16", 8);
            object ps15 = PsId("J11W15"), ps16 = PsId("J11W16");
            App.Exec("INSERT INTO dbo.ProductIO_m (PioNo, WiCId, WhId, IoDate) VALUES ('OJ11W15', 2, 1, GETDATE())");
            App.Exec("INSERT INTO dbo.ProductOut_d (PioNo, PsId, Qty) VALUES ('OJ11W15', @p, 3)", P("@p", ps15));
            // Same hand-seeded state as the stock-out edit test: 3 out of ps15, whose stock is set
            // to 7.
            App.Exec("UPDATE dbo.ProductStore SET Qty = 7 WHERE PsId = @p", P("@p", ps15));
            FrmProductIO f = Open(false);
            Ui.Call(f, "GetData", "OJ11W15");
            Ui.Tool(f, 1);
            string refused = null;
            Edit(f, d =>
            {
                // The picker moves the line to ps16 with stock 8, so 9 is refused with a message
                // giving that stock, and 2 is then accepted.
                Picker(d, "btn_PioNo");
                Ui.Get<SpinEdit>(d, "spin_Qty").EditValue = 9m;
                Ui.Get<SimpleButton>(d, "btn_Ok").PerformClick();
                refused = Ui.Get<SpinEdit>(d, "spin_Qty").ErrorText;
                Ui.Get<SpinEdit>(d, "spin_Qty").EditValue = 2m;
                Ui.Get<SimpleButton>(d, "btn_Ok").PerformClick();
            }, Pick("PsId", ps16));
            Assert.StartsWith("出库数量不允许大于库存数量！ 现库存量：8", refused);
            Assert.Equal(ps16, Lines(f).GetRowCellValue(0, "PsId"));
            Ui.Answer();
            Ui.Tool(f, 4);
            Assert.Empty(Ui.Messages);
            DataRow line = App.Query("SELECT PsId, Qty FROM dbo.ProductOut_d WHERE PioNo = 'OJ11W15'").Rows[0];
            Assert.Equal(ps16, line["PsId"]);
            Assert.Equal(2m, line["Qty"]);
            // Moving the line gives back ps15's 3 (7 + 3 = 10) and takes 2 from ps16 (8 - 2 = 6).
            Assert.Equal(10m, App.Scalar("SELECT Qty FROM dbo.ProductStore WHERE PsId = @p", P("@p", ps15)));
            Assert.Equal(6m, App.Scalar("SELECT Qty FROM dbo.ProductStore WHERE PsId = @p", P("@p", ps16)));
            Ui.Tool(f, 0);
            Header(f, 2, 1);
            Ui.Answer(Pick("PsId", ps16));
            Menu(f, "toolStripMenuItem1");
            // On a new voucher the line is switched to ps15 and accepted without typing a
            // quantity, and saving leaves ps15 at 0, so the switch took all 10 on hand.
            Edit(f, d =>
            {
                Picker(d, "btn_PioNo");
                Ui.Get<SimpleButton>(d, "btn_Ok").PerformClick();
            }, Pick("PsId", ps15));
            Ui.Answer();
            Ui.Tool(f, 4);
            Assert.Empty(Ui.Messages);
            Assert.Equal(0m, App.Scalar("SELECT Qty FROM dbo.ProductStore WHERE PsId = @p", P("@p", ps15)));
            f.Close();
        }

        [Fact]
        public void Picks_the_handler_from_the_employee_list()
        {
            // The employee list needs a work centre for the employee row to belong to.
            App.Exec("INSERT INTO dbo.WorkCentre (WcCode, WcName, DeptId, CalId, Features, CalcMode) VALUES ('J11WC', N'J11成品', 1, 1, 6, 1)");
            App.Exec("INSERT INTO dbo.Employee (EmpId, WcCode, EmpName) VALUES ('J11E1', 'J11WC', N'王五')");
            Qc("J11W10", 5);
            string no = StockIn("J11W10", 5);
            FrmProductIO f = Open(true);
            Ui.Call(f, "GetData", no);
            Ui.Tool(f, 1);
            ButtonEdit emp = Ui.Get<ButtonEdit>(f, "lue_Emp");
            Ui.Answer(Pick("EmpId", "J11E1"));
            // The handler field's second button (index 1) opens the employee list; the picked name
            // shows and its EmpId is saved.
            emp.PerformClick(emp.Properties.Buttons[1]);
            Application.DoEvents();
            Assert.Equal("王五", emp.Text);
            Ui.Tool(f, 4);
            Assert.Equal("J11E1", App.Scalar("SELECT EmpId FROM dbo.ProductIO_m WHERE PioNo = @n", P("@n", no)));
            f.Close();
        }

        [Fact]
        public void Input_checks_refuse_and_save_nothing()
        {
            string qc = Qc("J11W11", 10);
            Qc("J11W12", 10);
            StockIn("J11W12", 10);
            // The voucher count taken here must be unchanged after every refused save below.
            int count = Convert.ToInt32(App.Scalar("SELECT COUNT(*) FROM dbo.ProductIO_m"));
            FrmProductIO f = Open(true);
            Ui.Tool(f, 0);
            Ui.Answer();
            // Saving a new voucher with no lines and an empty header gives one message box plus an
            // error text on each header lookup.
            Ui.Tool(f, 4);
            Assert.Equal(new[] { "至少需要一条入库明细！" }, Ui.Messages);
            Assert.Equal("仓库不允许为空！", Ui.Get<LookUpEdit>(f, "lokWhId").ErrorText);
            Assert.Equal("出入库类别不允许为空！", Ui.Get<LookUpEdit>(f, "lokWiCId").ErrorText);
            Header(f, 1, 1);
            Ui.Answer(Pick("QcNo", qc));
            Menu(f, "toolStripMenuItem4");
            GridView v = Lines(f);
            // Empty, 0 and 11 are each refused: the first two as not above zero, 11 as more than
            // the 10 not yet received.
            foreach (object q in new object[] { DBNull.Value, 0m, 11m })
            {
                Type(v, 0, "Qty", q);
                Ui.Tool(f, 4);
                Assert.Equal(q is decimal && (decimal)q == 11m ? "入库数量不允许大于未入库数量！" : "当前行的‘入库数量’不允许为空或小于等于‘0’！",
                    v.GetDataRow(0).RowError);
                // The row error is cleared so the next pass sees only the error its own save sets.
                v.GetDataRow(0).RowError = "";
            }
            // Cancelling the unsaved voucher empties grid and number and stores nothing.
            Ui.Tool(f, 5);
            Assert.Equal(0, v.RowCount);
            Assert.Equal("", Ui.Get<TextEdit>(f, "txt_PioNo").Text);
            Assert.Equal(count, Convert.ToInt32(App.Scalar("SELECT COUNT(*) FROM dbo.ProductIO_m")));
            f.Close();
            f = Open(false);
            Ui.Tool(f, 0);
            Ui.Answer();
            Ui.Tool(f, 4);
            Assert.Equal(new[] { "至少需要一条出库明细！" }, Ui.Messages);
            Header(f, 2, 1);
            Ui.Answer(Pick("PsId", PsId("J11W12")));
            Menu(f, "toolStripMenuItem1");
            v = Lines(f);
            Type(v, 0, "Qty", 11m);
            Ui.Tool(f, 4);
            // 11 exceeds the 10 on hand, and the refused save leaves the stock row at 10.
            Assert.Equal("出库数量不允许大于库存数量！", v.GetDataRow(0).RowError);
            Assert.Equal(count, Convert.ToInt32(App.Scalar("SELECT COUNT(*) FROM dbo.ProductIO_m")));
            Assert.Equal(10m, App.Scalar("SELECT Qty FROM dbo.ProductStore WHERE PsId = @p", P("@p", PsId("J11W12"))));
            f.Close();
        }

        [Fact]
        public void Without_the_edit_right_only_search_and_close_remain()
        {
            App.Exec("INSERT INTO dbo.UserInfo (UID, UserName, UserAlias) VALUES (11, 'j11clerk', N'J11职员')");
            // User 11 gets only a print right on the stock-in module and an audit right on the
            // stock-out module, none of the rights to add, edit or delete.
            App.Exec("INSERT INTO dbo.ModulePopedom (UID, ModuleId, PopedomId) VALUES (11, @i, @p), (11, @o, @r)",
                P("@i", (int)ModuleIdEnum.CP_NormalInForm_UIInfo), P("@p", (int)ModulePopedomEnum.Print),
                P("@o", (int)ModuleIdEnum.CP_NormalOutFormType_UIInfo), P("@r", (int)ModulePopedomEnum.Audit));
            App.SignIn(11);
            try
            {
                foreach (bool stockIn in new[] { true, false })
                {
                    FrmProductIO f = Open(stockIn);
                    Assert.False(f.ToolAddVisible || f.ToolEditVisible || f.ToolDelVisible || f.ToolSaveVisible || f.ToolCancelVisible);
                    Assert.True(f.ToolSearchVisible);
                    // Toolbar item 15 stays visible next to search.
                    Assert.True(Ui.Get<ToolStrip>(f, "TLSP_OptManage").Items[15].Visible);
                    f.Close();
                }
            }
            finally
            {
                // Signs back in as user 1 even when an assert fails, so later tests don't run with
                // the limited rights.
                App.SignIn(1);
            }
        }
    }
}
