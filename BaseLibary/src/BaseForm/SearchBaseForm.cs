/*
 * Lays out a base dialog. Derived forms put their fields into panelControl2 and wire btn_Ok
 * themselves, while btn_Cancel's handler is built in here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BaseLibary.BaseForm
{
    // A criteria/detail dialog: content in panelControl2, OK and Cancel in a 42 px strip below it.
    public class SearchBaseForm : BaseForm
    {
        protected PanelControl panelControl2;
        protected SimpleButton btn_Ok;
        protected SimpleButton btn_Cancel;
        private PanelControl pnlButtons;

        public SearchBaseForm()
        {
            btn_Ok = new SimpleButton();
            btn_Ok.Name = "btn_Ok";
            btn_Ok.Text = "确定";
            btn_Ok.Size = new Size(75, 23);
            // The buttons sit at fixed positions from the strip's left edge, so widening the form
            // does not move them.
            btn_Ok.Location = new Point(141, 11);
            btn_Cancel = new SimpleButton();
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Text = "取消";
            btn_Cancel.Size = new Size(75, 23);
            btn_Cancel.Location = new Point(236, 11);
            // OK is left to the form; Cancel always closes the dialog.
            btn_Cancel.Click += delegate
            {
                // Setting DialogResult closes only a modal form, so a modeless one is closed
                // directly.
                if (Modal) DialogResult = DialogResult.Cancel;
                else Close();
            };
            pnlButtons = new PanelControl();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 42;
            pnlButtons.Controls.Add(btn_Ok);
            pnlButtons.Controls.Add(btn_Cancel);
            panelControl2 = new PanelControl();
            panelControl2.Name = "panelControl2";
            panelControl2.Dock = DockStyle.Fill;
            // panelControl2 is added first, so the bottom strip docks before it and the fill panel
            // takes the space that remains.
            Controls.Add(panelControl2);
            Controls.Add(pnlButtons);
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
