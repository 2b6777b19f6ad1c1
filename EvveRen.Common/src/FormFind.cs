/*
 * Builds a find dialog in code: a bold title label, an inner panel for conditions and results, and
 * search, confirm and cancel buttons, all inside one outer panel on the form. Only cancel is wired
 * here. The fields are protected, so derived forms can fill panelControl2 and attach handlers to
 * search and confirm.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EvveRen.Common
{
    /// <summary>
    /// 查找窗体：标题 label1，条件与结果在 panelControl2，下方 查询/确定/取消
    /// </summary>
    public class FormFind : BaseLibary.BaseForm.BaseForm
    {
        protected PanelControl panelControl1;
        protected PanelControl panelControl2;
        protected Label label1;
        protected SimpleButton btn_Search;
        protected SimpleButton btn_Confirm;
        protected SimpleButton btn_Cancel;

        public FormFind()
        {
            panelControl1 = new PanelControl();
            panelControl1.Name = "panelControl1";
            label1 = new Label();
            label1.Name = "label1";
            label1.Location = new Point(12, 12);
            // Font here is the form's font at construction time, so the title is that base font in
            // bold.
            label1.Font = new Font(Font, FontStyle.Bold);
            panelControl2 = new PanelControl();
            panelControl2.Name = "panelControl2";
            panelControl2.Location = new Point(12, 40);
            btn_Search = NewButton("btn_Search", "查询");
            btn_Confirm = NewButton("btn_Confirm", "确定");
            btn_Cancel = NewButton("btn_Cancel", "取消");
            // 取消只隐藏窗体，调用者可再次显示
            btn_Cancel.Click += delegate { Hide(); };
            // Only panelControl1 goes on the form itself, and every other control, panelControl2
            // included, is nested inside it.
            panelControl1.Controls.AddRange(new Control[] { label1, panelControl2, btn_Search, btn_Confirm, btn_Cancel });
            Controls.Add(panelControl1);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        /// <summary>
        /// Shared factory giving the three buttons the same 75×23 size.
        /// </summary>
        private static SimpleButton NewButton(string name, string text)
        {
            SimpleButton button = new SimpleButton();
            button.Name = name;
            button.Text = text;
            button.Size = new Size(75, 23);
            return button;
        }
    }
}
