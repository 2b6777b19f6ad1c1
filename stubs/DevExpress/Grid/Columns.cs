// Stand-in for DevExpress: grid columns, their options, sort info and footer summaries (DevExpress.XtraGrid.Columns).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public enum AutoFilterCondition { Default, Like, Equals, Contains }

    public class OptionsColumn
    {
        bool allowEdit = true, readOnly;
        internal GridColumn Column;
        public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; Column?.Changed(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Column?.Changed(); } }
        public bool AllowSort { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public AutoFilterCondition AutoFilterCondition { get; set; }
        public bool AllowFilter { get; set; } = true;
    }

    public class GridColumn : Component
    {
        int width = 75, visibleIndex = -1;
        string caption = "", fieldName = "";
        RepositoryItem columnEdit;
        internal GridView View { get; set; }
        internal int Order { get; set; }
        internal RepositoryItem DefaultEdit { get; set; }

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn { Column = this };
            SummaryItem = new GridColumnSummaryItem { Column = this };
        }

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? ""; Changed(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; DefaultEdit = null; View?.OnColumnsChanged(); } }
        public int Width { get { return width; } set { width = Math.Max(10, value); Changed(); } }
        public OptionsColumn OptionsColumn { get; }
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridColumnSummaryItem SummaryItem { get; }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }
        public RepositoryItem RealColumnEdit => columnEdit ?? View?.DefaultEditFor(this);

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                visibleIndex = value ? (View == null ? 0 : View.VisibleColumns.Count) : -1;
                View?.OnColumnsChanged();
            }
        }

        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value < 0 ? -1 : value; View?.OnColumnsChanged(); } }
        public int AbsoluteIndex => View == null ? -1 : View.Columns.IndexOf(this);

        public ColumnSortOrder SortOrder
        {
            get
            {
                if (View != null) foreach (var s in View.SortInfo) if (s.Column == this) return s.SortOrder;
                return ColumnSortOrder.None;
            }
            set { View?.SetSort(this, value, false); }
        }

        internal void Changed() { View?.Invalidate(); }
        public override string ToString() { return caption.Length > 0 ? caption : fieldName; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView view;
        int counter;
        public GridColumnCollection(GridView view) { this.view = view; }

        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }

        public GridColumn AddField(string fieldName)
        {
            var c = new GridColumn { FieldName = fieldName, Caption = fieldName, Name = "col" + fieldName };
            Add(c);
            c.Visible = true;
            return c;
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (var c in this) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        public GridColumn ColumnByName(string name)
        {
            foreach (var c in this) if (c.Name == name) return c;
            return null;
        }

        // Looked up by FieldName (null when absent), as the original does.
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);

        protected override void InsertItem(int index, GridColumn item)
        {
            if (view.AutoColumns && !view.Populating)
            {
                view.AutoColumns = false;
                foreach (var c in this) c.View = null;
                Items.Clear();
                index = 0;
            }
            item.View = view;
            item.Order = counter++;
            base.InsertItem(index, item);
            view.OnColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.OnColumnsChanged();
        }

        protected override void ClearItems()
        {
            foreach (var c in this) c.View = null;
            base.ClearItems();
            view.OnColumnsChanged();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        readonly GridView view;
        public GridColumnSortInfoCollection(GridView view) { this.view = view; }
        public void AddRange(GridColumnSortInfo[] sortInfos) { foreach (var s in sortInfos) Add(s); }
        public void ClearAndAddRange(GridColumnSortInfo[] sortInfos) { Items.Clear(); foreach (var s in sortInfos) Items.Add(s); view.OnSortChanged(); }
        protected override void InsertItem(int index, GridColumnSortInfo item) { base.InsertItem(index, item); view.OnSortChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); view.OnSortChanged(); }
        protected override void ClearItems() { base.ClearItems(); view.OnSortChanged(); }
    }
}

namespace DevExpress.XtraGrid
{
    using DevExpress.XtraGrid.Columns;

    public class GridColumnSummaryItem
    {
        internal GridColumn Column;
        SummaryItemType summaryType = SummaryItemType.None;
        public string DisplayFormat { get; set; } = "";
        public string FieldName { get; set; } = "";
        public SummaryItemType SummaryType { get { return summaryType; } set { summaryType = value; Column?.Changed(); } }
    }
}
