// Stand-in for DevExpress: grid view options, event arguments and hit information (DevExpress.XtraGrid.Views.*).
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prev, GridColumn focused) { PrevFocusedColumn = prev; FocusedColumn = focused; }
        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class ValidateRowEventArgs : RowObjectEventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) : base(rowHandle, row) { }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(int rowHandle, object row, string errorText, Exception exception)
        {
            RowHandle = rowHandle; Row = row; ErrorText = errorText; Exception = exception;
        }
        public int RowHandle { get; }
        public object Row { get; }
        public Exception Exception { get; }
        public string ErrorText { get; set; }
        public string WindowCaption { get; set; } = "错误";
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object cellValue, string displayText, Rectangle bounds, Graphics graphics, AppearanceObject appearance)
        {
            RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; Bounds = bounds; Graphics = graphics; Appearance = appearance;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public Rectangle Bounds { get; }
        public Graphics Graphics { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum GridMultiSelectMode { RowSelect, CellSelect }

    public class GridOptionsBehavior
    {
        internal GridView View;
        bool editable = true;
        public bool Editable { get { return editable; } set { editable = value; if (!value) View?.HideEditor(); } }
        public bool ReadOnly { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        public bool EnterMoveNextColumn { get; set; }
        public bool AutoMoveRowFocus { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool InvertSelection { get; set; }
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class GridOptionsView
    {
        internal GridView View;
        NewItemRowPosition newItemRowPosition;
        bool showAutoFilterRow, showFooter, showGroupPanel = true, showIndicator = true, columnAutoWidth = true;
        public NewItemRowPosition NewItemRowPosition { get { return newItemRowPosition; } set { if (newItemRowPosition != value) { newItemRowPosition = value; View?.OnLayoutChanged(); } } }
        public bool ShowAutoFilterRow { get { return showAutoFilterRow; } set { showAutoFilterRow = value; View?.OnLayoutChanged(); } }
        public bool ShowFooter { get { return showFooter; } set { showFooter = value; View?.OnLayoutChanged(); } }
        public bool ShowGroupPanel { get { return showGroupPanel; } set { showGroupPanel = value; View?.OnLayoutChanged(); } }
        public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; View?.OnLayoutChanged(); } }
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; View?.OnLayoutChanged(); } }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, RowCell, RowIndicator, Footer, FilterRow, NewItemRow, GroupPanel, EmptyRow }

    public class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
        public GridColumn Column { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public Point HitPoint { get; internal set; }
        public bool InColumn => HitTest == GridHitTest.Column;
        public bool InColumnPanel => HitTest == GridHitTest.Column;
        public bool InRowCell => HitTest == GridHitTest.RowCell || HitTest == GridHitTest.NewItemRow;
        public bool InRow => InRowCell || HitTest == GridHitTest.RowIndicator;
        public bool InFooter => HitTest == GridHitTest.Footer;
        public bool IsValid => HitTest != GridHitTest.None;
    }
}

