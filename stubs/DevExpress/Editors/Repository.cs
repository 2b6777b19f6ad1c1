// Stand-in for DevExpress: repository items, the settings and events shared by an editor or a grid column's in-place editors.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        int initCount;
        bool readOnly;
        public string Name { get; set; } = "";
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ReadOnly { get { return readOnly; } set { if (readOnly != value) { readOnly = value; OnPropertiesChanged(); } } }
        public object Tag { get; set; }

        public event EventHandler EditValueChanged;
        public event CancelEventHandler Validating;
        public event EventHandler PropertiesChanged;

        public virtual void BeginInit() { initCount++; }
        public virtual void EndInit() { if (initCount > 0 && --initCount == 0) OnPropertiesChanged(); }
        public bool IsLoading => initCount > 0;

        protected internal virtual void OnPropertiesChanged() { if (initCount == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty); }

        protected internal virtual BaseEdit NewEditor() { return new TextEdit(); }

        // A new editor control of this item's kind whose Properties is this item (settings and events shared).
        public virtual BaseEdit CreateEditor()
        {
            var e = NewEditor();
            e.SetProperties(this);
            return e;
        }

        // The text shown for a value, e.g. in a grid cell.
        public virtual string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull) return "";
            return Convert.ToString(editValue, CultureInfo.CurrentCulture);
        }

        protected internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
        protected internal void RaiseValidating(object sender, CancelEventArgs e) { Validating?.Invoke(sender, e); }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) if (!Contains(i)) Add(i); }
        public RepositoryItem this[string name]
        {
            get { foreach (var i in this) if (i.Name == name) return i; return null; }
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        string nullText = "";
        int maxLength;
        public RepositoryItemTextEdit()
        {
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
            Mask = new MaskProperties();
        }
        public string NullText { get { return nullText; } set { nullText = value ?? ""; OnPropertiesChanged(); } }
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
        public FormatInfo DisplayFormat { get; }
        public FormatInfo EditFormat { get; }
        public MaskProperties Mask { get; }
        public char PasswordChar { get; set; }
        /// <summary>
        /// A TextEdit stands in for the editor.
        /// </summary>
        protected internal override BaseEdit NewEditor() { return new TextEdit(); }

        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText;
            if (!DisplayFormat.IsEmpty) return DisplayFormat.GetDisplayText(editValue);
            return FormatDefault(editValue);
        }

        // Text put into the text box while the editor is focused.
        protected internal virtual string GetEditText(object editValue)
        {
            if (editValue == null || editValue is DBNull) return "";
            if (!EditFormat.IsEmpty) return EditFormat.GetDisplayText(editValue);
            return FormatDefault(editValue);
        }

        protected internal virtual string FormatDefault(object v) { return Convert.ToString(v, CultureInfo.CurrentCulture); }

        // The value typed text stands for; ok=false keeps the previous value.
        protected internal virtual object ParseEditText(string text, out bool ok)
        {
            // Only a Numeric mask turns the text into a value here, a decimal. Under any other
            // mask, including DateTime, the typed string itself becomes the value. In DevExpress,
            // a DateTime mask gives a DateTime value.
            ok = true;
            if (Mask.MaskType == MaskType.Numeric)
            {
                if (text.Trim().Length == 0) return DBNull.Value;
                decimal d;
                ok = decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out d);
                return d;
            }
            return text;
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        protected internal override BaseEdit NewEditor() { return new MemoEdit(); }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
        }
        public EditorButtonCollection Buttons { get; }
        public event ButtonPressedEventHandler ButtonClick;
        protected internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }
        protected internal override BaseEdit NewEditor() { return new ButtonEdit(); }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        /// <summary>
        /// CreateEditor gives a plain ButtonEdit here. DevExpress creates a TimeEdit for this item.
        /// </summary>
        protected internal override BaseEdit NewEditor() { return new ButtonEdit(); }
    }

    public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1m;
        public bool IsFloatValue { get; set; } = true;
        protected internal override BaseEdit NewEditor() { return new SpinEdit(); }

        protected internal override object ParseEditText(string text, out bool ok)
        {
            ok = true;
            if (text.Trim().Length == 0) return DBNull.Value;
            decimal d;
            ok = decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out d)
                 || decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out d);
            return ok ? Clamp(d) : null;
        }

        protected internal decimal Clamp(decimal d)
        {
            if (MinValue == 0 && MaxValue == 0) return d;
            if (d > MaxValue) d = MaxValue;
            if (d < MinValue) d = MinValue;
            return d;
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        protected internal void RaisePopup(object sender) { Popup?.Invoke(sender, EventArgs.Empty); }
        protected internal void RaiseCloseUp(object sender) { CloseUp?.Invoke(sender, EventArgs.Empty); }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        protected internal override BaseEdit NewEditor() { return new DateEdit(); }

        internal static bool TryGetDate(object v, out DateTime t)
        {
            t = DateTime.MinValue;
            if (v is DateTime) { t = (DateTime)v; return true; }
            if (v == null || v is DBNull) return false;
            return DateTime.TryParse(v.ToString(), CultureInfo.CurrentCulture, DateTimeStyles.None, out t)
                   || DateTime.TryParse(v.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out t);
        }

        /// <summary>
        /// With no format set, dates are always shown in the invariant forms yyyy-MM-dd or
        /// yyyy-MM-dd HH:mm. DevExpress defaults to the current culture's short date pattern.
        /// </summary>
        protected internal override string FormatDefault(object v)
        {
            DateTime t;
            if (!TryGetDate(v, out t)) return Convert.ToString(v, CultureInfo.CurrentCulture);
            return t.ToString(t.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
        }

        protected internal override object ParseEditText(string text, out bool ok)
        {
            ok = true;
            if (text.Trim().Length == 0) return DBNull.Value;
            DateTime t;
            ok = TryGetDate(text, out t);
            return t;
        }
    }

    public class RepositoryItemCalcEdit : RepositoryItemPopupBase
    {
        protected internal override BaseEdit NewEditor() { return new CalcEdit(); }
        protected internal override object ParseEditText(string text, out bool ok)
        {
            ok = true;
            if (text.Trim().Length == 0) return DBNull.Value;
            decimal d;
            ok = decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out d);
            return d;
        }
    }

    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        protected internal override BaseEdit NewEditor() { return new MemoExEdit(); }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        PopupContainerControl popupControl;
        public PopupContainerControl PopupControl { get { return popupControl; } set { popupControl = value; OnPropertiesChanged(); } }
        protected internal override BaseEdit NewEditor() { return new PopupContainerEdit(); }
    }

    public class RepositoryItemPopupBaseAutoSearchEdit : RepositoryItemPopupBase { }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBaseAutoSearchEdit
    {
        object dataSource;
        string valueMember = "", displayMember = "";
        public object DataSource { get { return dataSource; } set { dataSource = value; OnPropertiesChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; OnPropertiesChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnPropertiesChanged(); } }

        // Rows of the data source (DataTable, DataView, DataSet with member, IList).
        public IList GetRows()
        {
            if (dataSource == null) return new object[0];
            var list = ListBindingHelper.GetList(dataSource) as IList;
            return list ?? new object[0];
        }

        public static object GetMemberValue(object row, string member)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(member)) return row;
            var drv = row as DataRowView;
            if (drv != null) return drv.Row.Table.Columns.Contains(member) ? drv[member] : null;
            var dr = row as DataRow;
            if (dr != null) return dr.Table.Columns.Contains(member) ? dr[member] : null;
            var pd = TypeDescriptor.GetProperties(row).Find(member, true);
            return pd == null ? null : pd.GetValue(row);
        }

        internal static bool KeysEqual(object a, object b)
        {
            if (a == null || a is DBNull || b == null || b is DBNull) return false;
            if (a.Equals(b)) return true;
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture).Trim(), Convert.ToString(b, CultureInfo.InvariantCulture).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        public int GetRowIndexByKey(object key)
        {
            if (key == null || key is DBNull) return -1;
            var rows = GetRows();
            for (int i = 0; i < rows.Count; i++)
                if (KeysEqual(GetMemberValue(rows[i], string.IsNullOrEmpty(ValueMember) ? DisplayMember : ValueMember), key)) return i;
            return -1;
        }

        public object GetKeyValue(int rowIndex)
        {
            var rows = GetRows();
            if (rowIndex < 0 || rowIndex >= rows.Count) return DBNull.Value;
            return GetMemberValue(rows[rowIndex], string.IsNullOrEmpty(ValueMember) ? DisplayMember : ValueMember);
        }

        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText;
            int i = GetRowIndexByKey(editValue);
            if (i < 0) return Convert.ToString(editValue, CultureInfo.CurrentCulture);
            var v = GetMemberValue(GetRows()[i], string.IsNullOrEmpty(DisplayMember) ? ValueMember : DisplayMember);
            return v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        protected internal override string GetEditText(object editValue)
        {
            return editValue == null || editValue is DBNull ? "" : GetDisplayText(editValue);
        }

        protected internal override object ParseEditText(string text, out bool ok) { ok = false; return null; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public int DropDownRows { get; set; } = 7;
        protected internal override BaseEdit NewEditor() { return new LookUpEdit(); }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get { return caption; } set { caption = value ?? ""; OnPropertiesChanged(); } }
        public event EventHandler CheckedChanged;
        protected internal void RaiseCheckedChanged(object sender) { CheckedChanged?.Invoke(sender, EventArgs.Empty); }
        protected internal override BaseEdit NewEditor() { return new CheckEdit(); }
        public override string GetDisplayText(object editValue) { return ""; }

        public static bool IsChecked(object v)
        {
            if (v is bool) return (bool)v;
            if (v == null || v is DBNull) return false;
            if (v is string) { var s = ((string)v).Trim(); bool b; if (bool.TryParse(s, out b)) return b; return s == "1"; }
            try { return Convert.ToDecimal(v) != 0; } catch (Exception) { return false; }
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items = new RadioGroupItemCollection();
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }
        public RadioGroupItemCollection Items { get; }
        protected internal override BaseEdit NewEditor() { return new RadioGroup(); }
        public override string GetDisplayText(object editValue)
        {
            foreach (var i in Items) if (Equals(i.Value, editValue) || (i.Value != null && RepositoryItemLookUpEditBase.KeysEqual(i.Value, editValue))) return i.Description;
            return base.GetDisplayText(editValue);
        }
    }
}
