// Stand-in for DevExpress: the grid view — data rows behind row handles, focus, editing pipeline, events (DevExpress.XtraGrid.Views.*).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        public string Name { get; set; } = "";
        public GridControl GridControl
        {
            get { return grid; }
            set
            {
                if (grid == value) return;
                grid = value;
                if (grid != null && grid.MainView == null) grid.MainView = this;
                else if (grid != null && grid.MainView == this) Bind();
            }
        }

        public event ValidateRowEventHandler ValidateRow;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event RowObjectEventHandler RowUpdated;
        public event EventHandler DoubleClick;
        public event EventHandler Click;

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub. In DevExpress, the view holds back layout
        /// and data updates between the two calls and applies them at EndInit.
        /// </summary>
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        public abstract int RowCount { get; }
        public abstract bool PostEditor();
        public abstract bool UpdateCurrentRow();
        public abstract void ShowEditor();
        public abstract void HideEditor();
        public abstract void RefreshData();
        public abstract void SaveLayoutToXml(string xmlFile);
        public abstract void RestoreLayoutFromXml(string xmlFile);
        public void Focus() { grid?.Focus(); }
        public void Invalidate() { grid?.Invalidate(); }
        public bool IsValidRowHandle(int rowHandle) { return IsValidHandle(rowHandle); }

        protected internal abstract bool IsValidHandle(int rowHandle);
        protected internal abstract void Bind();

        protected void RaiseValidateRow(ValidateRowEventArgs e) { ValidateRow?.Invoke(this, e); }
        protected void RaiseValidatingEditor(BaseContainerValidateEditorEventArgs e) { ValidatingEditor?.Invoke(this, e); }
        protected void RaiseInvalidRowException(InvalidRowExceptionEventArgs e) { InvalidRowException?.Invoke(this, e); }
        protected void RaiseRowUpdated(RowObjectEventArgs e) { RowUpdated?.Invoke(this, e); }
        protected internal void RaiseClick() { Click?.Invoke(this, EventArgs.Empty); }
        protected internal void RaiseDoubleClick() { DoubleClick?.Invoke(this, EventArgs.Empty); }
    }

    public abstract class ColumnView : BaseView
    {
        public event CancelEventHandler ShowingEditor;
        public event CellValueChangedEventHandler CellValueChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event InitNewRowEventHandler InitNewRow;

        protected bool RaiseShowingEditor() { var e = new CancelEventArgs(); ShowingEditor?.Invoke(this, e); return !e.Cancel; }
        protected void RaiseCellValueChanged(CellValueChangedEventArgs e) { CellValueChanged?.Invoke(this, e); }
        protected void RaiseFocusedRowChanged(FocusedRowChangedEventArgs e) { FocusedRowChanged?.Invoke(this, e); }
        protected void RaiseFocusedColumnChanged(FocusedColumnChangedEventArgs e) { FocusedColumnChanged?.Invoke(this, e); }
        protected void RaiseInitNewRow(InitNewRowEventArgs e) { InitNewRow?.Invoke(this, e); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    // Row handles: 0..RowCount-1 are the visible data rows in display order (filtered, sorted); the row being added is
    // NewItemRowHandle until it is committed; everything else is InvalidRowHandle.
    public partial class GridView : ColumnView
    {
        const int Invalid = GridControl.InvalidRowHandle, NewItem = GridControl.NewItemRowHandle;

        CurrencyManager cm;
        IList list;
        BindingContext ownContext;
        readonly List<int> rows = new List<int>();
        readonly Dictionary<object, int> keyIndex = new Dictionary<object, int>();
        int pending = -1;
        int focused = Invalid;
        object focusedKey;
        GridColumn focusedColumn;
        readonly HashSet<object> selected = new HashSet<object>();
        object selectAnchor;
        DataRowView editingRow;
        int sync, suppressFocusEvents;
        internal readonly Dictionary<GridColumn, string> Filters = new Dictionary<GridColumn, string>();

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            OptionsView = new GridOptionsView { View = this };
            OptionsBehavior = new GridOptionsBehavior { View = this };
        }

        public GridView(GridControl grid) : this() { GridControl = grid; }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public GridOptionsView OptionsView { get; }
        public GridOptionsBehavior OptionsBehavior { get; }
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public string GroupPanelText { get; set; } = "";

        public event RowCellCustomDrawEventHandler CustomDrawCell;

        // ---- data binding -------------------------------------------------------------------------------------------

        protected internal override void Bind()
        {
            var grid = GridControl;
            CurrencyManager ncm = null;
            if (grid != null && grid.MainView == this && grid.DataSource != null && !grid.Initializing)
            {
                var bc = grid.BindingContext;
                if (bc == null) bc = ownContext ?? (ownContext = new BindingContext());
                try { ncm = bc[grid.DataSource, grid.DataMember ?? ""] as CurrencyManager; }
                catch (ArgumentException) { ncm = null; }
            }
            if (ncm == cm) { if (cm != null) OnListChanged(null, new ListChangedEventArgs(ListChangedType.Reset, -1)); return; }
            DestroyEditor();
            if (cm != null)
            {
                cm.PositionChanged -= OnPositionChanged;
                var old = list as IBindingList;
                if (old != null) old.ListChanged -= OnListChanged;
            }
            cm = ncm;
            list = cm?.List;
            editingRow = null; focusedKey = null; selected.Clear(); topRow = 0; hOffset = 0;
            foreach (var c in Columns) c.DefaultEdit = null;
            if (cm != null)
            {
                cm.PositionChanged += OnPositionChanged;
                var bl = list as IBindingList;
                if (bl != null) bl.ListChanged += OnListChanged;
                if (Columns.Count == 0) PopulateColumns();
            }
            focused = Invalid;
            OnListChanged(null, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        // Columns made from the data source when the view has none; dropped when the code adds its own columns.
        internal bool AutoColumns, Populating;

        public void PopulateColumns()
        {
            if (cm == null) return;
            Populating = true;
            try
            {
                foreach (PropertyDescriptor pd in cm.GetItemProperties())
                    if (Columns[pd.Name] == null && !typeof(IList).IsAssignableFrom(pd.PropertyType)) Columns.AddField(pd.Name);
            }
            finally { Populating = false; }
            AutoColumns = Columns.Count > 0;
        }

        void EnsureBound()
        {
            if (cm == null && GridControl != null && GridControl.DataSource != null && GridControl.MainView == this) Bind();
        }

        static object KeyOf(object item) { var drv = item as DataRowView; return drv != null ? drv.Row : item; }

        void Rebuild()
        {
            rows.Clear(); keyIndex.Clear(); pending = -1;
            if (list == null) return;
            bool filtered = HasFilter;
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];
                keyIndex[KeyOf(item)] = i;
                var drv = item as DataRowView;
                if (drv != null && drv.IsNew) { pending = i; continue; }
                if (filtered && !PassFilter(i)) continue;
                rows.Add(i);
            }
            if (SortInfo.Count > 0) rows.Sort(CompareListRows);
        }

        bool HasFilter { get { foreach (var f in Filters.Values) if (!string.IsNullOrEmpty(f)) return true; return false; } }

        bool PassFilter(int li)
        {
            foreach (var f in Filters)
            {
                if (string.IsNullOrEmpty(f.Value) || f.Key.View != this) continue;
                string s = GetCellText(f.Key, GetListValue(li, f.Key)) ?? "";
                switch (f.Key.OptionsFilter.AutoFilterCondition)
                {
                    case AutoFilterCondition.Contains: if (s.IndexOf(f.Value, StringComparison.CurrentCultureIgnoreCase) < 0) return false; break;
                    case AutoFilterCondition.Equals: if (!string.Equals(s, f.Value, StringComparison.CurrentCultureIgnoreCase)) return false; break;
                    default: if (!s.StartsWith(f.Value, StringComparison.CurrentCultureIgnoreCase)) return false; break;
                }
            }
            return true;
        }

        int CompareListRows(int a, int b)
        {
            foreach (var s in SortInfo)
            {
                if (s.Column == null || s.SortOrder == ColumnSortOrder.None) continue;
                int c = CompareValues(GetListValue(a, s.Column), GetListValue(b, s.Column));
                if (c != 0) return s.SortOrder == ColumnSortOrder.Descending ? -c : c;
            }
            return a.CompareTo(b);
        }

        static int CompareValues(object x, object y)
        {
            bool nx = x == null || x is DBNull, ny = y == null || y is DBNull;
            if (nx || ny) return nx == ny ? 0 : nx ? -1 : 1;
            if (x.GetType() == y.GetType() && x is IComparable) return ((IComparable)x).CompareTo(y);
            return string.Compare(Convert.ToString(x, CultureInfo.CurrentCulture), Convert.ToString(y, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
        }

        object GetListValue(int li, GridColumn col)
        {
            if (list == null || li < 0 || li >= list.Count || col == null) return null;
            var item = list[li];
            var drv = item as DataRowView;
            if (drv != null)
            {
                int ci = drv.Row.Table.Columns.IndexOf(col.FieldName);
                if (ci < 0) return null;
                var row = drv.Row;
                if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached && !row.HasVersion(DataRowVersion.Proposed)) return null;
                return drv[ci];
            }
            var pd = cm.GetItemProperties().Find(col.FieldName, true);
            return pd == null ? null : pd.GetValue(item);
        }

        Type GetColumnType(GridColumn col)
        {
            if (cm == null || col == null) return null;
            var pd = cm.GetItemProperties().Find(col.FieldName, true);
            return pd?.PropertyType;
        }

        internal RepositoryItem DefaultEditFor(GridColumn col)
        {
            if (col.DefaultEdit == null)
            {
                var t = GetColumnType(col);
                if (t == typeof(bool)) col.DefaultEdit = new RepositoryItemCheckEdit();
                else if (t == typeof(DateTime)) col.DefaultEdit = new RepositoryItemDateEdit();
                else col.DefaultEdit = new RepositoryItemTextEdit();
            }
            return col.DefaultEdit;
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            // Rows appended one by one (a table being filled) need no full rebuild when nothing sorts or filters.
            var added = e.ListChangedType == ListChangedType.ItemAdded && list != null && e.NewIndex == list.Count - 1 ? list[e.NewIndex] : null;
            if (added != null && pending < 0 && rows.Count == e.NewIndex && SortInfo.Count == 0 && !(added is DataRowView && ((DataRowView)added).IsNew) && !HasFilter)
            {
                rows.Add(e.NewIndex);
                keyIndex[KeyOf(added)] = e.NewIndex;
            }
            else Rebuild();
            RestoreFocus();
            OnLayoutChanged();
        }

        void OnPositionChanged(object sender, EventArgs e)
        {
            if (sync > 0 || cm == null) return;
            Rebuild();
            int h = cm.Position >= 0 ? HandleOfList(cm.Position) : Invalid;
            if (h != focused) SetFocusCore(h, true, false);
        }

        void RestoreFocus()
        {
            int li, h;
            if (focusedKey != null && keyIndex.TryGetValue(focusedKey, out li)) h = HandleOfList(li);
            else if (focused == NewItem && focusedKey == null && ShowsNewItemRow) h = NewItem;
            else if (cm != null && cm.Position >= 0 && list != null && cm.Position < list.Count) h = HandleOfList(cm.Position);
            else h = Invalid;
            if (h == Invalid && rows.Count > 0) h = 0;
            SetFocusCore(h, true, h == focused);
        }

        int HandleOfList(int li)
        {
            if (li < 0) return Invalid;
            if (li == pending) return NewItem;
            if (li < rows.Count && rows[li] == li) return li;
            int h = rows.IndexOf(li);
            return h < 0 ? Invalid : h;
        }

        int HandleOfKey(object key)
        {
            int li;
            return key != null && keyIndex.TryGetValue(key, out li) ? HandleOfList(li) : Invalid;
        }

        int ListIndexOf(int h)
        {
            if (h >= 0 && h < rows.Count) return rows[h];
            if (h == NewItem || h == rows.Count) return pending;
            return -1;
        }

        object RowObject(int h)
        {
            int li = ListIndexOf(h);
            return li >= 0 && list != null && li < list.Count ? list[li] : null;
        }

        internal bool ShowsNewItemRow => OptionsView.NewItemRowPosition != NewItemRowPosition.None;
        internal int PendingIndex => pending;
        internal int DataRowCount => rows.Count;

        protected internal override bool IsValidHandle(int h)
        {
            return h >= 0 && h < RowCount || h == NewItem && (ShowsNewItemRow || pending >= 0);
        }

        // ---- rows and values ----------------------------------------------------------------------------------------

        // The row being added (committed or not) counts as the last row, as the forms' code expects.
        public override int RowCount { get { EnsureBound(); return rows.Count + (pending >= 0 ? 1 : 0); } }
        public int DataRowCountAll => list == null ? 0 : list.Count;

        public DataRow GetDataRow(int rowHandle)
        {
            EnsureBound();
            var drv = RowObject(rowHandle) as DataRowView;
            return drv?.Row;
        }

        public object GetRow(int rowHandle) { EnsureBound(); return RowObject(rowHandle); }
        public DataRow GetFocusedDataRow() { return GetDataRow(FocusedRowHandle); }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            EnsureBound();
            if (rowHandle == editorHandleNow && column == editorColumn && editor != null) return editor.EditValue;
            return GetListValue(ListIndexOf(rowHandle), column);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var c = Columns[fieldName];
            if (c != null) return GetRowCellValue(rowHandle, c);
            var dr = GetDataRow(rowHandle);
            return dr != null && dr.Table.Columns.Contains(fieldName) ? dr[fieldName] : null;
        }

        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(FocusedRowHandle, column); }
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) { return GetCellText(column, GetRowCellValue(rowHandle, column)); }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            EnsureBound();
            if (column == null) return;
            bool editorCell = editor != null && editorColumn == column && rowHandle == editorHandleNow;
            SetRowCellValueCore(rowHandle, column, value);
            if (editorCell && editor != null)
            {
                // The open editor shows the value written by code and does not post its old one.
                editor.EditValue = GetListValue(ListIndexOf(editorHandleNow), column) ?? DBNull.Value;
                editorModified = false;
            }
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetRowCellValue(rowHandle, Columns[fieldName], value); }
        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(FocusedRowHandle, column, value); }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(FocusedRowHandle, Columns[fieldName], value); }

        void SetRowCellValueCore(int h, GridColumn col, object value)
        {
            object item = RowObject(h);
            if (item == null && h == NewItem) item = AddNewCore();
            if (item == null) return;
            h = HandleOfKey(KeyOf(item));
            var drv = item as DataRowView;
            if (drv != null)
            {
                var dc = drv.Row.Table.Columns[col.FieldName];
                if (dc == null) return;
                value = ConvertTo(dc.DataType, value);
                if (!drv.IsNew && !drv.IsEdit && h != focused) drv.Row[dc] = value;
                else
                {
                    if (!drv.IsNew && !drv.IsEdit) drv.BeginEdit();
                    if (!drv.IsNew) editingRow = drv;
                    drv[dc.ColumnName] = value;
                }
            }
            else
            {
                var pd = cm.GetItemProperties().Find(col.FieldName, true);
                if (pd == null || pd.IsReadOnly) return;
                value = ConvertTo(pd.PropertyType, value);
                pd.SetValue(item, value);
            }
            Invalidate();
            RaiseCellValueChanged(new CellValueChangedEventArgs(h, col, value));
        }

        internal static object ConvertTo(Type t, object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (t == null || t == typeof(object) || t.IsInstanceOfType(v)) return v;
            var s = v as string;
            if (s != null && s.Trim().Length == 0) return DBNull.Value;
            var u = Nullable.GetUnderlyingType(t) ?? t;
            if (u == typeof(bool) && s != null) return s.Trim() == "1" || bool.Parse(s.Trim());
            if (u == typeof(Guid)) return new Guid(v.ToString());
            return Convert.ChangeType(s != null ? (object)s.Trim() : v, u, CultureInfo.CurrentCulture);
        }

        object AddNewCore()
        {
            EnsureBound();
            var bl = list as IBindingList;
            if (bl == null || !bl.AllowNew) return null;
            object item;
            suppressFocusEvents++;
            try { item = bl.AddNew(); Rebuild(); }
            finally { suppressFocusEvents--; }
            focusedKey = KeyOf(item);
            SetFocusCore(NewItem, true, false);
            if (editor != null && editorRowKey == null) editorRowKey = focusedKey;
            RaiseInitNewRow(new InitNewRowEventArgs(NewItem));
            return item;
        }

        public void AddNewRow()
        {
            EnsureBound();
            if (!CommitRowWithoutEvents()) return;
            AddNewCore();
            OnLayoutChanged();
        }

        public void DeleteRow(int rowHandle)
        {
            var item = RowObject(rowHandle) as DataRowView;
            // This stub deletes only rows backed by a DataRowView, and rows from any other kind of
            // list stay in place. DevExpress instead deletes the row from any bound list that
            // allows removal.
            if (item == null) return;
            if (ListIndexOf(rowHandle) == pending || item.IsNew) { CancelUpdateCurrentRow(); return; }
            DestroyEditor();
            if (item == editingRow) { editingRow.CancelEdit(); editingRow = null; }
            item.Delete();
        }

        public void DeleteSelectedRows()
        {
            var hs = GetSelectedRows();
            var objs = new List<DataRowView>();
            // As in DeleteRow, this stub removes only selected rows that are DataRowView items,
            // and other selected items stay in the list. DevExpress deletes selected rows from any
            // list that allows removal.
            foreach (var h in hs) { var d = RowObject(h) as DataRowView; if (d != null) objs.Add(d); }
            DestroyEditor();
            foreach (var d in objs) { if (d == editingRow) { d.CancelEdit(); editingRow = null; } if (d.IsNew) d.CancelEdit(); else d.Delete(); }
        }

        // ---- focus and selection ------------------------------------------------------------------------------------

        public int FocusedRowHandle
        {
            get { EnsureBound(); return focused; }
            set
            {
                EnsureBound();
                if (value == rows.Count && pending >= 0) value = NewItem;
                if (value == focused || !(IsValidHandle(value) || value == Invalid)) return;
                object target = RowObject(value);
                if (!CommitRowWithoutEvents()) return;
                int h = target != null ? HandleOfKey(KeyOf(target)) : value;
                if (target == null && !(IsValidHandle(h) || h == Invalid)) return;
                SetFocusCore(h, true, false);
            }
        }

        bool CommitRowWithoutEvents()
        {
            suppressFocusEvents++;
            try { return CommitRow(); } finally { suppressFocusEvents--; }
        }

        void SetFocusCore(int h, bool raise, bool keepSelection)
        {
            int prev = focused;
            object prevKey = focusedKey;
            var item = RowObject(h);
            focused = h;
            focusedKey = item != null ? KeyOf(item) : null;
            int li = ListIndexOf(h);
            if (li >= 0 && cm != null && cm.Position != li)
            {
                sync++;
                try { cm.Position = li; } catch (Exception) { } finally { sync--; }
            }
            if (!keepSelection) { selected.Clear(); if (focusedKey != null) selected.Add(focusedKey); selectAnchor = focusedKey; }
            if (editor != null && !(editorRowKey == null ? h == NewItem : Equals(editorRowKey, focusedKey))) DestroyEditor();
            MakeRowVisible(h);
            Invalidate();
            if (raise && suppressFocusEvents == 0 && (prev != h || !Equals(prevKey, focusedKey)))
                RaiseFocusedRowChanged(new FocusedRowChangedEventArgs(prev, h));
        }

        public GridColumn FocusedColumn
        {
            get
            {
                if (focusedColumn != null && focusedColumn.View == this && focusedColumn.Visible) return focusedColumn;
                var vc = VisibleColumns;
                return vc.Count > 0 ? vc[0] : null;
            }
            set
            {
                if (value == focusedColumn) return;
                if (!CloseEditor()) return;
                var prev = focusedColumn;
                focusedColumn = value;
                MakeColumnVisible(value);
                Invalidate();
                RaiseFocusedColumnChanged(new FocusedColumnChangedEventArgs(prev, value));
            }
        }

        public void SelectRow(int rowHandle)
        {
            EnsureBound();
            if (!OptionsSelection.MultiSelect) { FocusedRowHandle = rowHandle; return; }
            var item = RowObject(rowHandle);
            if (item != null) { selected.Add(KeyOf(item)); Invalidate(); }
        }

        public void UnselectRow(int rowHandle) { var item = RowObject(rowHandle); if (item != null) { selected.Remove(KeyOf(item)); Invalidate(); } }
        public void ClearSelection() { selected.Clear(); Invalidate(); }
        public void SelectAll() { if (!OptionsSelection.MultiSelect) return; for (int i = 0; i < rows.Count; i++) selected.Add(KeyOf(list[rows[i]])); Invalidate(); }
        public bool IsRowSelected(int rowHandle) { var item = RowObject(rowHandle); return item != null && selected.Contains(KeyOf(item)); }

        public int[] GetSelectedRows()
        {
            EnsureBound();
            var r = new List<int>();
            if (!OptionsSelection.MultiSelect) { if (focused >= 0) r.Add(focused); return r.ToArray(); }
            for (int h = 0; h < rows.Count; h++) if (selected.Contains(KeyOf(list[rows[h]]))) r.Add(h);
            return r.ToArray();
        }

        internal void ClickSelect(int h, bool ctrl, bool shift)
        {
            var item = RowObject(h);
            if (!OptionsSelection.MultiSelect || item == null || h < 0 || h >= rows.Count || (!ctrl && !shift)) return;
            var key = KeyOf(item);
            if (ctrl) { if (!selected.Remove(key)) selected.Add(key); selectAnchor = key; }
            else
            {
                int a = HandleOfKey(selectAnchor);
                if (a < 0 || a >= rows.Count) a = h;
                selected.Clear();
                for (int i = Math.Min(a, h); i <= Math.Max(a, h); i++) selected.Add(KeyOf(list[rows[i]]));
            }
            Invalidate();
        }

        internal bool IsKeySelected(int h) { var item = RowObject(h); return item != null && selected.Contains(KeyOf(item)); }

        // ---- row commit ---------------------------------------------------------------------------------------------

        public override bool UpdateCurrentRow() { EnsureBound(); return CommitRow(); }

        bool CommitRow()
        {
            if (!PostEditor()) return false;
            DataRowView dv = pending >= 0 && list != null && pending < list.Count ? list[pending] as DataRowView : null;
            if (dv == null) dv = editingRow;
            if (dv == null || (!dv.IsEdit && !dv.IsNew)) { editingRow = null; return true; }
            if (dv.Row.RowState == DataRowState.Deleted) { editingRow = null; return true; }
            var key = dv.Row;
            var ve = new ValidateRowEventArgs(HandleOfKey(key), dv);
            RaiseValidateRow(ve);
            Exception ex = null;
            string err = null;
            if (!ve.Valid) err = string.IsNullOrEmpty(ve.ErrorText) ? "行数据无效。" : ve.ErrorText;
            else
            {
                try { dv.EndEdit(); }
                catch (Exception x) { ex = x; err = x.Message; }
            }
            if (err != null)
            {
                var ie = new InvalidRowExceptionEventArgs(HandleOfKey(key), dv, err, ex);
                RaiseInvalidRowException(ie);
                switch (ie.ExceptionMode)
                {
                    case ExceptionMode.Ignore:
                        CancelUpdateCurrentRow();
                        return true;
                    case ExceptionMode.ThrowException:
                        throw ex ?? new InvalidOperationException(ie.ErrorText);
                    case ExceptionMode.DisplayError:
                        if (MessageBox.Show(ie.ErrorText + "\r\n\r\n是否更正该值？", ie.WindowCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                        {
                            CancelUpdateCurrentRow();
                            return true;
                        }
                        break;
                }
                Invalidate();
                return false;
            }
            editingRow = null;
            Rebuild();
            RestoreFocus();
            RaiseRowUpdated(new RowObjectEventArgs(HandleOfKey(key), dv));
            OnLayoutChanged();
            return true;
        }

        public void CancelUpdateCurrentRow()
        {
            DestroyEditor();
            if (pending >= 0 && list != null && pending < list.Count) (list[pending] as DataRowView)?.CancelEdit();
            if (editingRow != null) { editingRow.CancelEdit(); editingRow = null; }
            Rebuild();
            RestoreFocus();
            OnLayoutChanged();
        }

        public override void RefreshData()
        {
            PostEditor();
            Rebuild();
            RestoreFocus();
            OnLayoutChanged();
        }

        // ---- editor -------------------------------------------------------------------------------------------------

        BaseEdit editor;
        GridColumn editorColumn;
        object editorRowKey;
        bool editorModified, posting;

        public BaseEdit ActiveEditor => editor;
        public bool IsEditing => editor != null;
        int editorHandleNow => editor == null ? Invalid : editorRowKey == null ? NewItem : HandleOfKey(editorRowKey);

        internal bool CanEditCell(int h, GridColumn col)
        {
            return col != null && OptionsBehavior.Editable && col.OptionsColumn.AllowEdit && (h >= 0 && h < rows.Count || h == NewItem && (ShowsNewItemRow || pending >= 0));
        }

        public override void ShowEditor()
        {
            EnsureBound();
            var grid = GridControl;
            var col = FocusedColumn;
            if (grid == null || editor != null || !CanEditCell(focused, col)) return;
            if (!RaiseShowingEditor()) return;
            MakeRowVisible(focused);
            MakeColumnVisible(col);
            var item = col.RealColumnEdit;
            var ed = item.NewEditor();
            object v = GetListValue(ListIndexOf(focused), col);
            ed.EditValue = v ?? DBNull.Value;
            ed.SetProperties(item);
            editor = ed;
            editorColumn = col;
            editorRowKey = focusedKey;
            editorModified = false;
            ed.EditValueChanged += (s, e) => { if (s == editor) editorModified = true; };
            ed.Bounds = CellBounds(focused, col);
            grid.Controls.Add(ed);
            ed.BringToFront();
            ed.Focus();
        }

        internal void ShowEditorWithText(string text)
        {
            ShowEditor();
            if (editor == null) return;
            var tb = FindTextBox(editor);
            if (tb != null && !tb.ReadOnly) { tb.Text = text; tb.SelectionStart = tb.Text.Length; }
        }

        static TextBoxBase FindTextBox(Control c)
        {
            foreach (Control ch in c.Controls)
            {
                var tb = ch as TextBoxBase ?? FindTextBox(ch);
                if (tb != null) return tb;
            }
            return null;
        }

        internal void ToggleCheckEditor()
        {
            var ce = editor as BaseCheckEdit;
            if (ce != null && !ce.Properties.ReadOnly && !editorColumn.OptionsColumn.ReadOnly) ce.Checked = !ce.Checked;
        }

        public override bool PostEditor()
        {
            if (editor == null || !editorModified || posting) return true;
            posting = true;
            try
            {
                var e = new BaseContainerValidateEditorEventArgs(editor.EditValue);
                RaiseValidatingEditor(e);
                if (!e.Valid)
                {
                    editor.ErrorText = string.IsNullOrEmpty(e.ErrorText) ? "无效值" : e.ErrorText;
                    editor.Focus();
                    return false;
                }
                editor.ErrorText = "";
                editorModified = false;
                if (editorColumn.OptionsColumn.ReadOnly) return true;
                int h = editorRowKey == null ? NewItem : HandleOfKey(editorRowKey);
                if (h == Invalid) return true;
                try
                {
                    var before = pending;
                    SetRowCellValueCore(h, editorColumn, e.Value);
                    if (editorRowKey == null && editor != null) editorRowKey = focusedKey;
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException || ex is DataException)
                {
                    if (editor != null) { editor.ErrorText = ex.Message; editorModified = true; editor.Focus(); }
                    return false;
                }
                return true;
            }
            finally { posting = false; }
        }

        public bool CloseEditor()
        {
            if (editor == null) return true;
            if (!PostEditor()) return false;
            DestroyEditor();
            return true;
        }

        public override void HideEditor() { DestroyEditor(); }

        void DestroyEditor()
        {
            var ed = editor;
            if (ed == null) return;
            editor = null; editorColumn = null; editorRowKey = null;
            (ed as PopupBaseEdit)?.ClosePopup();
            bool hadFocus = ed.ContainsFocus;
            var grid = GridControl;
            ed.Visible = false;
            if (grid != null)
            {
                grid.Controls.Remove(ed);
                if (hadFocus) grid.Focus();
                if (grid.IsHandleCreated) grid.BeginInvoke((MethodInvoker)ed.Dispose); else ed.Dispose();
                grid.Invalidate();
            }
        }

        internal void RepositionEditor()
        {
            if (editor == null) return;
            int h = editorHandleNow;
            if (h == Invalid) { DestroyEditor(); return; }
            var r = CellBounds(h, editorColumn);
            if (r.Width <= 0 || r.Height <= 0) { CloseEditor(); return; }
            editor.Bounds = r;
        }

        // ---- display text -------------------------------------------------------------------------------------------

        internal string GetCellText(GridColumn col, object v)
        {
            if (!col.DisplayFormat.IsEmpty) return col.DisplayFormat.GetDisplayText(v);
            var item = col.RealColumnEdit;
            if (item != null) return item.GetDisplayText(v) ?? "";
            return v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        internal bool IsCheckColumn(GridColumn col) { return col.RealColumnEdit is RepositoryItemCheckEdit; }

        internal bool IsNumericColumn(GridColumn col)
        {
            var t = GetColumnType(col);
            if (t == null || col.ColumnEdit is RepositoryItemLookUpEditBase) return false;
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short);
        }

        internal string SummaryText(GridColumn col)
        {
            var si = col.SummaryItem;
            object v;
            switch (si.SummaryType)
            {
                case SummaryItemType.None:
                case SummaryItemType.Custom:
                    return null;
                case SummaryItemType.Count:
                    v = rows.Count;
                    break;
                default:
                    decimal sum = 0, min = 0, max = 0;
                    int n = 0;
                    foreach (var li in rows)
                    {
                        var x = GetListValue(li, col);
                        decimal d;
                        if (x == null || x is DBNull || !decimal.TryParse(Convert.ToString(x, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out d)) continue;
                        if (n == 0 || d < min) min = d;
                        if (n == 0 || d > max) max = d;
                        sum += d; n++;
                    }
                    v = si.SummaryType == SummaryItemType.Sum ? sum : si.SummaryType == SummaryItemType.Min ? min : si.SummaryType == SummaryItemType.Max ? max : (n == 0 ? 0m : sum / n);
                    break;
            }
            string f = string.IsNullOrEmpty(si.DisplayFormat) ? "{0}" : si.DisplayFormat;
            if (f.IndexOf('{') < 0) f = "{0:" + f + "}";
            try { return string.Format(CultureInfo.CurrentCulture, f, v); } catch (FormatException) { return Convert.ToString(v, CultureInfo.CurrentCulture); }
        }

        // ---- columns, sorting, layout -------------------------------------------------------------------------------

        List<GridColumn> visibleColumns;

        public List<GridColumn> VisibleColumns
        {
            get
            {
                if (visibleColumns == null)
                {
                    visibleColumns = new List<GridColumn>();
                    foreach (var c in Columns) if (c.Visible) visibleColumns.Add(c);
                    visibleColumns.Sort((a, b) => a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo(b.VisibleIndex) : a.Order.CompareTo(b.Order));
                }
                return visibleColumns;
            }
        }

        internal void OnColumnsChanged() { visibleColumns = null; OnLayoutChanged(); }

        internal void OnSortChanged()
        {
            if (list == null) { Invalidate(); return; }
            Rebuild();
            RestoreFocus();
            OnLayoutChanged();
        }

        internal void SetSort(GridColumn col, ColumnSortOrder order, bool exclusive)
        {
            if (exclusive) { SortInfo.Clear(); }
            else for (int i = SortInfo.Count - 1; i >= 0; i--) if (SortInfo[i].Column == col) SortInfo.RemoveAt(i);
            if (order != ColumnSortOrder.None) SortInfo.Add(new GridColumnSortInfo(col, order));
        }

        internal void ApplyFilter(GridColumn col, string text)
        {
            Filters[col] = text ?? "";
            Rebuild();
            RestoreFocus();
            OnLayoutChanged();
        }

        public override void SaveLayoutToXml(string xmlFile)
        {
            xmlFile = LocalPath(xmlFile);
            var dir = Path.GetDirectoryName(xmlFile);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            var doc = new XmlDocument();
            var root = doc.AppendChild(doc.CreateElement("GridLayout"));
            // This stub saves only the name, field name, width, visible index and sort order of
            // each column. The DevExpress layout file also holds view options, appearance and
            // other column settings, and it uses a different XML structure.
            foreach (var c in Columns)
            {
                var e = doc.CreateElement("Column");
                e.SetAttribute("Name", c.Name);
                e.SetAttribute("FieldName", c.FieldName);
                e.SetAttribute("Width", c.Width.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("VisibleIndex", c.VisibleIndex.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("SortOrder", c.SortOrder.ToString());
                root.AppendChild(e);
            }
            doc.Save(xmlFile);
        }

        public override void RestoreLayoutFromXml(string xmlFile)
        {
            xmlFile = LocalPath(xmlFile);
            if (!File.Exists(xmlFile)) return;
            var doc = new XmlDocument();
            try { doc.Load(xmlFile); } catch (XmlException) { return; }
            var sorts = new List<GridColumnSortInfo>();
            foreach (XmlElement e in doc.GetElementsByTagName("Column"))
            {
                var n = e.GetAttribute("Name");
                var c = (n.Length > 0 ? Columns.ColumnByName(n) : null) ?? Columns[e.GetAttribute("FieldName")];
                if (c == null) continue;
                int w, vi;
                if (int.TryParse(e.GetAttribute("Width"), NumberStyles.Integer, CultureInfo.InvariantCulture, out w)) c.Width = w;
                if (int.TryParse(e.GetAttribute("VisibleIndex"), NumberStyles.Integer, CultureInfo.InvariantCulture, out vi)) c.VisibleIndex = vi;
                ColumnSortOrder so;
                if (Enum.TryParse(e.GetAttribute("SortOrder"), out so) && so != ColumnSortOrder.None) sorts.Add(new GridColumnSortInfo(c, so));
            }
            SortInfo.ClearAndAddRange(sorts.ToArray());
            OnColumnsChanged();
        }

        static string LocalPath(string f)
        {
            return Path.DirectorySeparatorChar == '/' ? f.Replace('\\', '/') : f;
        }
    }
}
