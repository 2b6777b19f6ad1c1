using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using EvveRen.Comp;
using Xunit;

namespace EvveRen.Tests
{
    [Collection("app")]
    public class OrderTests
    {
        static void Shot(string name)
        {
            Application.DoEvents();
            System.Diagnostics.Process.Start("import", "-window root /tmp/j14_" + name + ".png").WaitForExit();
        }

        static Action<Form> Line(string wsNo, string productNo, Action<Form> more = null)
        {
            return f =>
            {
                Ui.Get<TextEdit>(f, "txt_WsNo").Text = wsNo;
                Ui.Get<TextEdit>(f, "txt_ProductNo").Text = productNo;
                Ui.Get<TextEdit>(f, "txt_CrystalId").Text = "KDP";
                Ui.Get<TextEdit>(f, "txt_ProductName").Text = "晶片" + wsNo;
                Ui.Get<SpinEdit>(f, "Spin_Qty").EditValue = 12m;
                Ui.Get<DateEdit>(f, "date_Duedate").EditValue = new DateTime(2026, 12, 31);
                if (more != null) more(f);
                Ui.Get<SimpleButton>(f, "btn_Ok").PerformClick();
            };
        }

        [Fact]
        public void Create_an_order_with_a_line()
        {
            var form = Ui.Open<frmClientOrder>();
            Ui.Tool(form, 0);
            Ui.Get<TextEdit>(form, "btn_OrderNo").Text = "co-t1";
            Ui.Get<TextEdit>(form, "txt_ClientNo").Text = "C001";
            Ui.Answer(Line("WS-T1-1", "P1"));
            Ui.Call(form, "gridView1_DoubleClick", null, EventArgs.Empty);
            Shot("order_add");
            Ui.Answer();
            Ui.Tool(form, 4);
            Shot("order_saved");
            Assert.Empty(Ui.Messages);
            Assert.Equal("C001", App.Scalar("SELECT ClientNo FROM dbo.ClientOrder WHERE OrderNo='CO-T1'"));
            Assert.Equal(12m, App.Scalar("SELECT Qty FROM dbo.Worksheet WHERE WsNo='WS-T1-1' AND OrderNo='CO-T1'"));
            form.Close();
        }
    }
}
