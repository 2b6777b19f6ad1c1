// Stand-in for DevExpress: CheckEdit and RadioGroup over System.Windows.Forms check and radio buttons.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseCheckEdit : BaseEdit
    {
        readonly CheckBox box;
        bool lastChecked;

        public BaseCheckEdit()
        {
            box = new CheckBox { Dock = DockStyle.Fill, AutoCheck = false, BackColor = Color.Transparent, UseVisualStyleBackColor = false };
            box.Click += (s, e) => { if (!ReadOnly) Checked = !Checked; };
            box.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(box);
            Padding = Padding.Empty;
            BackColor = Color.Transparent;
            EditValue = false;
            UpdateDisplay();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return RepositoryItemCheckEdit.IsChecked(EditValue); }
            set { EditValue = value; }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); box.Focus(); }

        protected override void UpdateDisplay()
        {
            if (box == null) return;
            box.Checked = Checked;
            box.Text = Properties.Caption;
            box.Enabled = Enabled;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (Checked != lastChecked)
            {
                lastChecked = Checked;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
                Properties.RaiseCheckedChanged(this);
            }
        }

        protected override string GetText() { return Properties.Caption; }
        protected override void SetText(string value) { Properties.Caption = value; }
        /// <summary>
        /// Painting is left empty in this stub, and the child CheckBox shows the check mark and
        /// caption. A DevExpress CheckEdit draws its own skinned check glyph.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) { }
    }

    public class CheckEdit : BaseCheckEdit { }

    public class RadioGroup : BaseEdit
    {
        readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, BackColor = Color.Transparent };
        bool updating;

        public RadioGroup()
        {
            Controls.Add(panel);
            Padding = new Padding(2);
            Size = new Size(100, 96);
            UpdateDisplay();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemRadioGroup(); }
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        public event EventHandler SelectedIndexChanged;
        int selectedIndex = -1;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Properties.Items.Count) return;
                if (selectedIndex == value) return;
                selectedIndex = value;
                EditValue = value < 0 ? null : Properties.Items[value].Value;
                UpdateDisplay();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnEditValueChanged()
        {
            var items = Properties.Items;
            if (selectedIndex < 0 || selectedIndex >= items.Count || !Equals(items[selectedIndex].Value, EditValue))
            {
                int found = -1;
                for (int i = 0; i < items.Count; i++) if (Equals(items[i].Value, EditValue)) { found = i; break; }
                if (found != selectedIndex) { selectedIndex = found; SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
            }
            base.OnEditValueChanged();
        }

        protected override void OnPropertiesChanged()
        {
            var p = Properties;
            if (p.Appearance.Options.UseBackColor && !p.Appearance.BackColor.IsEmpty) BackColor = p.Appearance.BackColor;
            if (selectedIndex >= p.Items.Count) selectedIndex = -1;
            if (selectedIndex < 0)
                for (int i = 0; i < p.Items.Count; i++) if (Equals(p.Items[i].Value, EditValue)) { selectedIndex = i; break; }
            base.OnPropertiesChanged();
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); UpdateDisplay(); }

        protected override void UpdateDisplay()
        {
            if (panel == null || updating) return;
            var items = Properties.Items;
            updating = true;
            try
            {
                if (panel.Controls.Count != items.Count)
                {
                    panel.Controls.Clear();
                    for (int i = 0; i < items.Count; i++)
                    {
                        var rb = new RadioButton { AutoCheck = false, Tag = i, Margin = Padding.Empty, BackColor = Color.Transparent };
                        rb.Click += (s, e) => { if (!ReadOnly) SelectedIndex = (int)((Control)s).Tag; };
                        panel.Controls.Add(rb);
                    }
                }
                int w = items.Count == 0 ? 0 : Math.Max(20, (panel.ClientSize.Width - 2) / items.Count);
                for (int i = 0; i < items.Count; i++)
                {
                    var rb = (RadioButton)panel.Controls[i];
                    rb.Text = items[i].Description;
                    rb.Size = new Size(w, Math.Max(panel.ClientSize.Height - 2, 18));
                    rb.Checked = i == selectedIndex;
                }
            }
            finally { updating = false; }
        }

        protected override string GetText() { return selectedIndex < 0 ? "" : Properties.Items[selectedIndex].Description; }
    }
}
