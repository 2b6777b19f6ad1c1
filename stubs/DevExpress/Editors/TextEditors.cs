// Stand-in for DevExpress: text-box based editors (TextEdit, MemoEdit, ButtonEdit, SpinEdit) over a System.Windows.Forms.TextBox.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        protected internal readonly TextBox Box;
        bool updating, focused;

        public TextEdit()
        {
            Box = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.None, BackColor = SystemColors.Window };
            Controls.Add(Box);
            Box.TextChanged += BoxTextChanged;
            Box.KeyPress += BoxKeyPress;
            Box.KeyDown += (s, e) => OnBoxKeyDown(e);
            Box.KeyUp += (s, e) => OnKeyUp(e);
            Box.Enter += (s, e) => { focused = true; UpdateDisplay(); };
            Box.Leave += (s, e) => { focused = false; UpdateDisplay(); };
            Box.MouseDown += (s, e) => OnMouseDown(e);
            Box.DoubleClick += (s, e) => OnDoubleClick(e);
            UpdateDisplay();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;


        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Box.Focus(); }

        protected override void LayoutMain(Rectangle area)
        {
            if (Box == null) return;
            if (Box.Multiline) { Box.SetBounds(area.X + 2, area.Y + 1, Math.Max(0, area.Width - 2), Math.Max(0, area.Height - 2)); return; }
            int h = Box.PreferredHeight;
            Box.SetBounds(area.X + 2, area.Y + Math.Max(0, (area.Height - h) / 2), Math.Max(0, area.Width - 3), Math.Min(h, area.Height));
        }

        protected override void OnPropertiesChanged()
        {
            var p = Properties;
            Box.ReadOnly = p.ReadOnly || BoxAlwaysReadOnly;
            Box.BackColor = SystemColors.Window;
            Box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            if (p.PasswordChar != '\0') Box.PasswordChar = p.PasswordChar;
            base.OnPropertiesChanged();
        }

        protected virtual bool BoxAlwaysReadOnly => false;

        protected override void UpdateDisplay()
        {
            if (Box == null) return;
            var p = Properties;
            var v = EditValue;
            bool empty = v == null || v is DBNull;
            string t = focused ? p.GetEditText(v) : p.GetDisplayText(v);
            updating = true;
            try
            {
                if (Box.Text != t) Box.Text = t;
                Box.ForeColor = empty && !focused && t.Length > 0 ? SystemColors.GrayText : (Enabled ? ForeColor : SystemColors.GrayText);
            }
            finally { updating = false; }
            CheckTextChanged();
        }

        void BoxTextChanged(object sender, EventArgs e)
        {
            if (updating) return;
            bool ok;
            var v = ParseText(Box.Text, out ok);
            if (ok) SetEditValueFromUser(v);
        }

        protected virtual object ParseText(string text, out bool ok) { return Properties.ParseEditText(text, out ok); }

        protected override string GetText()
        {
            if (focused && !BoxAlwaysReadOnly) return Box.Text;
            return base.GetText();
        }

        protected override void SetText(string value)
        {
            bool ok;
            var v = ParseText(value, out ok);
            if (ok) EditValue = v;
        }

        protected virtual void OnBoxKeyDown(KeyEventArgs e) { OnKeyDown(e); }

        void BoxKeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || Box.ReadOnly) return;
            string text = Box.Text, cand = text.Substring(0, Box.SelectionStart) + e.KeyChar + text.Substring(Box.SelectionStart + Box.SelectionLength);
            if (!AcceptsText(cand)) e.Handled = true;
        }

        // Keystroke filter: the mask, or digits only for numeric editors.
        protected virtual bool AcceptsText(string candidate)
        {
            var m = Properties.Mask;
            if (m.MaskType == MaskType.None || string.IsNullOrEmpty(m.EditMask)) return true;
            return m.IsValidPrefix(candidate);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Box.Multiline = true;
            Box.AcceptsReturn = true;
            Box.ScrollBars = ScrollBars.Vertical;
            Box.WordWrap = true;
            Size = new Size(100, 96);
        }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
    }

    public class ButtonEdit : TextEdit
    {
        public ButtonEdit() { RebuildButtons(); }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event ButtonPressedEventHandler ButtonClick;

        protected override void OnPropertiesChanged()
        {
            RebuildButtons();
            base.OnPropertiesChanged();
        }

        void RebuildButtons()
        {
            if (Box == null) return;
            SuspendLayout();
            for (int i = Controls.Count - 1; i >= 0; i--)
                if (Controls[i] is EditorButtonControl) { var c = Controls[i]; Controls.RemoveAt(i); c.Dispose(); }
            var list = Properties.Buttons;
            for (int i = 0; i < list.Count; i++)
            {
                if (!list[i].Visible) continue;
                var b = new EditorButtonControl(list[i], IsSpinButton(list[i]));
                b.Pressed += (s, part) => OnEditorButtonPressed(((EditorButtonControl)s).Button, part);
                Controls.Add(b);
            }
            ResumeLayout();
        }

        protected virtual bool IsSpinButton(EditorButton b) { return false; }

        protected virtual void OnEditorButtonPressed(EditorButton button, int part)
        {
            if (!Box.Focused && CanFocus) Box.Focus();
            PerformClick(button);
        }

        // Raises ButtonClick (on the editor and on its Properties) as a click on the button does.
        public void PerformClick(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }
    }

    public class BaseSpinEdit : ButtonEdit { }

    public class SpinEdit : BaseSpinEdit
    {
        public SpinEdit() { EditValue = 0m; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        public decimal Value
        {
            get { decimal d; return TryDecimal(EditValue, out d) ? d : 0m; }
            set { EditValue = value; }
        }

        static bool TryDecimal(object v, out decimal d)
        {
            d = 0;
            if (v == null || v is DBNull) return false;
            if (v is decimal) { d = (decimal)v; return true; }
            try { d = Convert.ToDecimal(v, CultureInfo.CurrentCulture); return true; } catch (Exception) { return false; }
        }

        protected override bool IsSpinButton(EditorButton b) { return b.Index == 0; }

        protected override void OnEditorButtonPressed(EditorButton button, int part)
        {
            if (IsSpinButton(button)) { if (!ReadOnly) Spin(part == 0 ? 1 : -1); }
            else base.OnEditorButtonPressed(button, part);
        }

        void Spin(int dir)
        {
            var p = Properties;
            decimal d = Value + dir * (p.Increment == 0 ? 1 : p.Increment);
            EditValue = p.Clamp(d);
        }

        protected override void OnBoxKeyDown(KeyEventArgs e)
        {
            base.OnBoxKeyDown(e);
            if (e.Handled || ReadOnly) return;
            if (e.KeyCode == Keys.Up) { Spin(1); e.Handled = true; }
            else if (e.KeyCode == Keys.Down) { Spin(-1); e.Handled = true; }
        }

        protected override bool AcceptsText(string candidate)
        {
            if (Properties.Mask.MaskType != MaskType.None && !string.IsNullOrEmpty(Properties.Mask.EditMask)) return base.AcceptsText(candidate);
            return IsNumberPrefix(candidate, Properties.IsFloatValue);
        }

        internal static bool IsNumberPrefix(string s, bool allowDot)
        {
            var sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (s.StartsWith("-")) s = s.Substring(1);
            int dot = s.IndexOf(sep, StringComparison.Ordinal);
            if (dot >= 0 && (!allowDot || s.IndexOf(sep, dot + 1, StringComparison.Ordinal) >= 0)) return false;
            foreach (var c in dot < 0 ? s : s.Remove(dot, sep.Length)) if (!char.IsDigit(c) && c != ',') return false;
            return true;
        }
    }
}
