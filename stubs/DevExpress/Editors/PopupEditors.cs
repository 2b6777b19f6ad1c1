// Stand-in for DevExpress: drop-down editors (DateEdit, LookUpEdit, CalcEdit, MemoExEdit, PopupContainerEdit).
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The drop-down here is a WinForms ToolStripDropDown hosting one control, not the popup form
    /// that DevExpress draws for its editors.
    /// </summary>
    public class PopupBaseEdit : ButtonEdit
    {
        ToolStripDropDown dropDown;
        ToolStripControlHost host;
        Control content;

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

        public bool IsPopupOpen => dropDown != null && dropDown.Visible;

        // The control shown in the drop-down; null for none.
        protected virtual Control GetPopupContent() { return null; }
        protected virtual void OnPopupShown(Control content) { }
        protected virtual void OnPopupClosed(Control content) { }

        public virtual void ShowPopup()
        {
            if (ReadOnly || IsPopupOpen || !IsHandleCreated) return;
            var c = GetPopupContent();
            if (c == null) return;
            if (dropDown == null)
            {
                dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true, DropShadowEnabled = false, AutoSize = false };
                dropDown.Closed += (s, e) => { OnPopupClosed(content); Properties.RaiseCloseUp(this); };
            }
            if (content != c)
            {
                dropDown.Items.Clear();
                content = c;
                host = new ToolStripControlHost(c) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false };
                dropDown.Items.Add(host);
            }
            c.Visible = true;
            Properties.RaisePopup(this);
            FitPopup();
            dropDown.Show(this, new Point(0, Height));
            FitPopup(); // some controls (MonthCalendar) size themselves once their handle exists
            OnPopupShown(c);
        }

        void FitPopup()
        {
            if (host.Size != content.Size) host.Size = content.Size;
            var sz = new Size(content.Width + 2, content.Height + 2);
            if (dropDown.Size != sz) dropDown.Size = sz;
            if (content.Location != Point.Empty) content.Location = Point.Empty;
        }

        public void ClosePopup() { if (IsPopupOpen) dropDown.Close(ToolStripDropDownCloseReason.CloseCalled); }

        protected override void OnEditorButtonPressed(EditorButton button, int part)
        {
            base.OnEditorButtonPressed(button, part);
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown)
            {
                if (IsPopupOpen) ClosePopup(); else ShowPopup();
            }
        }

        protected override void OnBoxKeyDown(KeyEventArgs e)
        {
            base.OnBoxKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) { ShowPopup(); e.Handled = true; }
        }
    }

    /// <summary>
    /// The calendar in the drop-down is a WinForms MonthCalendar. DevExpress shows its own calendar
    /// instead.
    /// </summary>
    public class DateEdit : PopupBaseEdit
    {
        MonthCalendar calendar;
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        public DateTime DateTime
        {
            get { DateTime t; return RepositoryItemDateEdit.TryGetDate(EditValue, out t) ? t : DateTime.MinValue; }
            set { EditValue = value; }
        }

        /// <summary>
        /// Input is limited to digits and the characters -/:. and space, and Properties.Mask is
        /// ignored. In DevExpress, the edit mask governs what a DateEdit accepts.
        /// </summary>
        protected override bool AcceptsText(string candidate)
        {
            foreach (var c in candidate) if (!char.IsDigit(c) && "-/:. ".IndexOf(c) < 0) return false;
            return true;
        }

        protected override Control GetPopupContent()
        {
            if (calendar == null)
            {
                calendar = new MonthCalendar { MaxSelectionCount = 1, ShowToday = true };
                calendar.DateSelected += (s, e) =>
                {
                    DateTime old;
                    var d = e.Start.Date;
                    if (RepositoryItemDateEdit.TryGetDate(EditValue, out old)) d = d + old.TimeOfDay;
                    ClosePopup();
                    EditValue = d;
                };

            }
            DateTime t;
            var sel = RepositoryItemDateEdit.TryGetDate(EditValue, out t) ? t.Date : DateTime.Today;
            if (sel >= calendar.MinDate && sel <= calendar.MaxDate) calendar.SetDate(sel);
            return calendar;
        }

        protected override void OnPopupShown(Control content) { content.Focus(); }
    }

    /// <summary>
    /// CalcEdit does not override GetPopupContent, so ShowPopup finds no content and opens nothing.
    /// DevExpress shows a calculator in the drop-down.
    /// </summary>
    public class CalcEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCalcEdit(); }
        public new RepositoryItemCalcEdit Properties => (RepositoryItemCalcEdit)base.Properties;
        protected override bool AcceptsText(string candidate)
        {
            if (Properties.Mask.MaskType != Mask.MaskType.None && !string.IsNullOrEmpty(Properties.Mask.EditMask)) return base.AcceptsText(candidate);
            return SpinEdit.IsNumberPrefix(candidate, true);
        }
    }

    public class MemoExEdit : PopupBaseEdit
    {
        TextBox memo;
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoExEdit(); }
        public new RepositoryItemMemoExEdit Properties => (RepositoryItemMemoExEdit)base.Properties;
        protected override Control GetPopupContent()
        {
            if (memo == null) memo = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true };
            memo.Size = new Size(Math.Max(Width, 200), 120);
            memo.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            memo.Text = EditValue == null || EditValue is DBNull ? "" : EditValue.ToString();
            return memo;
        }
        protected override void OnPopupShown(Control content) { content.Focus(); }
        protected override void OnPopupClosed(Control content) { if (memo != null && !ReadOnly && memo.Text != Text) EditValue = memo.Text; }
    }

    // In-place editor of RepositoryItemPopupContainerEdit: its drop-down hosts Properties.PopupControl.
    public class PopupContainerEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupContainerEdit(); }
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;
        protected override bool BoxAlwaysReadOnly => true;
        protected override Control GetPopupContent() { return Properties.PopupControl; }
        protected override void OnPopupShown(Control content) { content.Focus(); }
    }

    public class PopupBaseAutoSearchEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBaseAutoSearchEdit(); }
        public new RepositoryItemPopupBaseAutoSearchEdit Properties => (RepositoryItemPopupBaseAutoSearchEdit)base.Properties;
    }

    public class LookUpEditBase : PopupBaseAutoSearchEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEditBase(); }
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;
    }

    // Stores the ValueMember of the chosen row in EditValue and shows its DisplayMember; the drop-down lists the rows.
    public class LookUpEdit : LookUpEditBase
    {
        ListView list;
        string search = "";

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
        /// <summary>
        /// The text box is always read-only here, so typed characters open the drop-down and search
        /// its rows rather than going into the box. In DevExpress, a lookup with the standard text
        /// style lets the user type and auto-completes the text.
        /// </summary>
        protected override bool BoxAlwaysReadOnly => true;

        public int ItemIndex
        {
            get { return Properties.GetRowIndexByKey(EditValue); }
            set { EditValue = value < 0 ? (object)DBNull.Value : Properties.GetKeyValue(value); }
        }

        string[] ColumnFields()
        {
            var p = Properties;
            var fields = new System.Collections.Generic.List<string>();
            foreach (var c in p.Columns) if (c.Visible) fields.Add(c.FieldName);
            if (fields.Count == 0)
            {
                var props = ListBindingHelper.GetListItemProperties(p.DataSource);
                if (props != null) foreach (System.ComponentModel.PropertyDescriptor pd in props) if (!typeof(IList).IsAssignableFrom(pd.PropertyType)) fields.Add(pd.Name);
            }
            if (fields.Count == 0) fields.Add(p.DisplayMember);
            return fields.ToArray();
        }

        protected override Control GetPopupContent()
        {
            var p = Properties;
            if (list == null)
            {
                list = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, GridLines = false };
                list.MouseClick += (s, e) => { var it = list.GetItemAt(e.X, e.Y); if (it != null) Pick(it.Index); };
                list.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Enter && list.SelectedIndices.Count > 0) { Pick(list.SelectedIndices[0]); e.Handled = true; }
                    else if (e.KeyCode == Keys.Escape) { ClosePopup(); e.Handled = true; }
                };
                list.KeyPress += (s, e) => { if (!char.IsControl(e.KeyChar)) { Search(e.KeyChar); e.Handled = true; } };
            }
            list.BeginUpdate();
            list.Items.Clear(); list.Columns.Clear();
            list.HeaderStyle = p.ShowHeader ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
            var fields = ColumnFields();
            var table = ListBindingHelper.GetList(p.DataSource) is System.Data.DataView dv ? dv.Table : null;
            foreach (var f in fields)
            {
                var info = p.Columns[f];
                string cap = info != null && !string.IsNullOrEmpty(info.Caption) && info.Caption != f ? info.Caption
                    : table != null && table.Columns.Contains(f) ? table.Columns[f].Caption : f;
                list.Columns.Add(cap, 100);
            }
            var rows = p.GetRows();
            foreach (var r in rows)
            {
                var vals = new string[fields.Length];
                for (int i = 0; i < fields.Length; i++) { var v = RepositoryItemLookUpEditBase.GetMemberValue(r, fields[i]); vals[i] = v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture); }
                list.Items.Add(new ListViewItem(vals));
            }
            int w = 0;
            for (int i = 0; i < fields.Length; i++)
            {
                int cw = TextRenderer.MeasureText(list.Columns[i].Text, list.Font).Width + 12;
                foreach (ListViewItem it in list.Items) cw = Math.Max(cw, TextRenderer.MeasureText(it.SubItems[i].Text, list.Font).Width + 12);
                list.Columns[i].Width = Math.Min(cw, 300); w += list.Columns[i].Width;
            }
            if (fields.Length == 1) list.Columns[0].Width = Math.Max(list.Columns[0].Width, Width - 6);
            list.EndUpdate();
            int rowH = list.Font.Height + 9, n = Math.Max(1, Math.Min(rows.Count, p.DropDownRows < 1 ? 7 : p.DropDownRows));
            list.Size = new Size(Math.Max(Width, w + 24), n * rowH + (p.ShowHeader ? rowH + 4 : 4) + 2);
            int idx = ItemIndex;
            if (idx >= 0 && idx < list.Items.Count) { list.Items[idx].Selected = true; list.Items[idx].Focused = true; list.EnsureVisible(idx); }
            search = "";
            return list;
        }

        protected override void OnPopupShown(Control content) { content.Focus(); }

        void Search(char c)
        {
            search += c;
            foreach (ListViewItem it in list.Items)
            {
                foreach (ListViewItem.ListViewSubItem si in it.SubItems)
                    if (si.Text.StartsWith(search, StringComparison.CurrentCultureIgnoreCase)) { it.Selected = true; it.Focused = true; list.EnsureVisible(it.Index); return; }
            }
        }

        void Pick(int index)
        {
            ClosePopup();
            ItemIndex = index;
            if (CanFocus) Box.Focus();
        }

        protected override void OnBoxKeyDown(KeyEventArgs e)
        {
            base.OnBoxKeyDown(e);
            if (e.Handled || ReadOnly) return;
            int n = Properties.GetRows().Count;
            if (e.KeyCode == Keys.Down && !e.Alt && n > 0) { ItemIndex = Math.Min(ItemIndex + 1, n - 1); e.Handled = true; }
            else if (e.KeyCode == Keys.Up && n > 0 && ItemIndex > 0) { ItemIndex = ItemIndex - 1; e.Handled = true; }
            else if (e.KeyCode == Keys.Delete || (e.KeyCode == Keys.Back)) { EditValue = DBNull.Value; e.Handled = true; }
            else if (e.KeyCode == Keys.Enter && IsPopupOpen == false && e.Alt) ShowPopup();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || ReadOnly || char.IsControl(e.KeyChar)) return;
            ShowPopup();
            if (list != null && IsPopupOpen) Search(e.KeyChar);
            e.Handled = true;
        }

        protected override void SetText(string value)
        {
            var p = Properties; var rows = p.GetRows();
            for (int i = 0; i < rows.Count; i++)
            {
                var d = RepositoryItemLookUpEditBase.GetMemberValue(rows[i], string.IsNullOrEmpty(p.DisplayMember) ? p.ValueMember : p.DisplayMember);
                if (string.Equals(Convert.ToString(d, CultureInfo.CurrentCulture), value, StringComparison.CurrentCultureIgnoreCase)) { ItemIndex = i; return; }
            }
            if (value.Length == 0) EditValue = DBNull.Value;
        }
    }
}
