// Stand-in for DevExpress: how the grid view lays out, paints and answers the mouse and keyboard.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        int topRow, hOffset;
        int resizeColumnX = -1;
        GridColumn resizeColumn;
        TextBox filterBox;

        int RowHeight => (GridControl?.Font.Height ?? 13) + 7;
        int IndicatorWidth => OptionsView.ShowIndicator ? 16 : 0;
        int GroupPanelHeight => OptionsView.ShowGroupPanel ? RowHeight + 10 : 0;
        Rectangle Area => GridControl == null ? Rectangle.Empty : GridControl.ViewArea;
        int HeaderTop => Area.Top + GroupPanelHeight;
        int FilterTop => HeaderTop + RowHeight;
        int TopNewTop => FilterTop + (OptionsView.ShowAutoFilterRow ? RowHeight : 0);
        int DataTop => TopNewTop + (OptionsView.NewItemRowPosition == NewItemRowPosition.Top ? RowHeight : 0);
        int FooterHeight => OptionsView.ShowFooter ? RowHeight + 4 : 0;
        int DataBottom => Area.Bottom - FooterHeight;
        bool TrailingNewRow => OptionsView.NewItemRowPosition == NewItemRowPosition.Bottom || OptionsView.NewItemRowPosition == NewItemRowPosition.None && pending >= 0;
        int DisplayCount => rows.Count + (TrailingNewRow ? 1 : 0);
        int PageRows => Math.Max(1, (DataBottom - DataTop) / RowHeight);
        int HandleAtDisplay(int i) { return i < rows.Count ? i : NewItem; }

        internal void OnLayoutChanged()
        {
            var grid = GridControl;
            if (grid == null) return;
            if (focused == NewItem && pending < 0 && !ShowsNewItemRow) SetFocusCore(rows.Count > 0 ? 0 : Invalid, true, false);
            grid.UpdateScrollBars();
            RepositionEditor();
            grid.Invalidate();
        }

        // Horizontal layout: x and width of each visible column (before scrolling).
        List<KeyValuePair<GridColumn, int>> ColumnWidths(out int total)
        {
            var vc = VisibleColumns;
            var r = new List<KeyValuePair<GridColumn, int>>();
            total = 0;
            foreach (var c in vc) total += c.Width;
            int avail = Area.Width - IndicatorWidth;
            if (OptionsView.ColumnAutoWidth && total > 0 && avail > vc.Count * 10)
            {
                int used = 0;
                for (int i = 0; i < vc.Count; i++)
                {
                    int w = i == vc.Count - 1 ? avail - used : vc[i].Width * avail / total;
                    used += w;
                    r.Add(new KeyValuePair<GridColumn, int>(vc[i], w));
                }
                total = avail;
                return r;
            }
            foreach (var c in vc) r.Add(new KeyValuePair<GridColumn, int>(c, c.Width));
            return r;
        }

        internal int ContentWidth { get { int t; ColumnWidths(out t); return t + IndicatorWidth; } }
        internal int ContentRows => DisplayCount;
        internal int VisibleRowsCapacity => PageRows;
        internal int TopRowIndex { get { return topRow; } set { topRow = Math.Max(0, Math.Min(value, Math.Max(0, DisplayCount - PageRows))); RepositionEditor(); Invalidate(); } }
        internal int HorizontalOffset { get { return hOffset; } set { hOffset = Math.Max(0, value); RepositionEditor(); Invalidate(); } }

        bool ColumnSpan(GridColumn col, out int x, out int w)
        {
            int total;
            x = Area.Left + IndicatorWidth - hOffset; w = 0;
            foreach (var kv in ColumnWidths(out total))
            {
                if (kv.Key == col) { w = kv.Value; return true; }
                x += kv.Value;
            }
            return false;
        }

        int RowTop(int h)
        {
            if (h == NewItem && OptionsView.NewItemRowPosition == NewItemRowPosition.Top) return TopNewTop;
            int di = h == NewItem ? (TrailingNewRow ? rows.Count : -1) : h;
            if (di < topRow || di >= topRow + PageRows || di < 0) return int.MinValue;
            return DataTop + (di - topRow) * RowHeight;
        }

        internal Rectangle CellBounds(int h, GridColumn col)
        {
            int x, w, y = RowTop(h);
            if (y == int.MinValue || col == null || !ColumnSpan(col, out x, out w)) return Rectangle.Empty;
            var r = new Rectangle(x, y, w, RowHeight);
            r.Intersect(new Rectangle(Area.Left + IndicatorWidth, Area.Top, Area.Width - IndicatorWidth, Area.Height));
            return r;
        }

        void MakeRowVisible(int h)
        {
            int di = h >= 0 ? h : h == NewItem && TrailingNewRow ? rows.Count : -1;
            if (di < 0) return;
            int old = topRow;
            if (di < topRow) topRow = di;
            else if (di >= topRow + PageRows) topRow = di - PageRows + 1;
            if (old != topRow) GridControl?.UpdateScrollBars();
        }

        void MakeColumnVisible(GridColumn col)
        {
            int x, w;
            if (col == null || GridControl == null || OptionsView.ColumnAutoWidth || !ColumnSpan(col, out x, out w)) return;
            int left = Area.Left + IndicatorWidth, right = Area.Right;
            int old = hOffset;
            if (x < left) hOffset -= left - x;
            else if (x + w > right) hOffset += Math.Min(x + w - right, x - left);
            if (old != hOffset) GridControl.UpdateScrollBars();
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            var hi = new GridHitInfo { HitPoint = pt };
            var a = Area;
            if (GridControl == null || !a.Contains(pt)) return hi;
            int total;
            int x = a.Left + IndicatorWidth - hOffset;
            if (pt.X >= a.Left + IndicatorWidth)
                foreach (var kv in ColumnWidths(out total))
                {
                    if (pt.X >= x && pt.X < x + kv.Value) { hi.Column = kv.Key; break; }
                    x += kv.Value;
                }
            int y = pt.Y;
            if (y < HeaderTop) hi.HitTest = GridHitTest.GroupPanel;
            else if (y < FilterTop) hi.HitTest = hi.Column != null ? GridHitTest.Column : GridHitTest.None;
            else if (y < TopNewTop) { hi.HitTest = GridHitTest.FilterRow; hi.RowHandle = GridControl.AutoFilterRowHandle; }
            else if (y < DataTop) { hi.HitTest = GridHitTest.NewItemRow; hi.RowHandle = NewItem; }
            else if (y >= DataBottom) hi.HitTest = OptionsView.ShowFooter ? GridHitTest.Footer : GridHitTest.None;
            else
            {
                int di = topRow + (y - DataTop) / RowHeight;
                if (di >= DisplayCount) hi.HitTest = GridHitTest.EmptyRow;
                else
                {
                    hi.RowHandle = HandleAtDisplay(di);
                    hi.HitTest = pt.X < a.Left + IndicatorWidth ? GridHitTest.RowIndicator : hi.RowHandle == NewItem ? GridHitTest.NewItemRow : GridHitTest.RowCell;
                }
            }
            if (hi.HitTest != GridHitTest.Column && hi.HitTest != GridHitTest.RowCell && hi.HitTest != GridHitTest.NewItemRow && hi.HitTest != GridHitTest.FilterRow && hi.HitTest != GridHitTest.Footer) hi.Column = null;
            return hi;
        }

        // ---- painting -----------------------------------------------------------------------------------------------

        internal void Draw(Graphics g)
        {
            var a = Area;
            var grid = GridControl;
            // The stub paints with plain GDI+ and fixed or system colors, honoring only a few
            // appearance settings (header and cell back color, horizontal text alignment,
            // focused-cell back color), whereas DevExpress draws the grid through its skins and
            // applies the full appearance set.
            g.FillRectangle(SystemBrushes.Window, a);
            var font = grid.Font;
            int rh = RowHeight, ind = IndicatorWidth, total;
            var widths = ColumnWidths(out total);
            var sf = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
            using (var gridPen = new Pen(Color.FromArgb(208, 215, 229)))
            using (var headerBrush = new SolidBrush(Color.FromArgb(235, 236, 239)))
            {
                // The group panel is only painted here: columns cannot be dragged onto it to group
                // rows, as they can in DevExpress, and no group rows are ever drawn.
                if (OptionsView.ShowGroupPanel)
                {
                    var gp = new Rectangle(a.Left, a.Top, a.Width, GroupPanelHeight);
                    g.FillRectangle(SystemBrushes.ControlDark, gp);
                    string t = string.IsNullOrEmpty(GroupPanelText) ? "拖动列标题至此，根据该列分组" : GroupPanelText;
                    g.DrawString(t, font, SystemBrushes.ControlLightLight, new RectangleF(gp.Left + 6, gp.Top, gp.Width - 6, gp.Height), sf);
                }
                var clip = g.Clip;
                g.SetClip(new Rectangle(a.Left, HeaderTop, a.Width, DataBottom - HeaderTop + FooterHeight));
                // column headers
                g.FillRectangle(headerBrush, a.Left, HeaderTop, a.Width, rh);
                int x = a.Left + ind - hOffset;
                foreach (var kv in widths)
                {
                    var r = new Rectangle(x, HeaderTop, kv.Value, rh);
                    if (r.Right > a.Left + ind)
                    {
                        var col = kv.Key;
                        if (col.AppearanceHeader.Options.UseBackColor && !col.AppearanceHeader.BackColor.IsEmpty)
                            using (var b = new SolidBrush(col.AppearanceHeader.BackColor)) g.FillRectangle(b, r);
                        ControlPaint.DrawBorder3D(g, r, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
                        var tr = new RectangleF(r.Left + 3, r.Top, r.Width - 6, r.Height);
                        var so = col.SortOrder;
                        if (so != ColumnSortOrder.None)
                        {
                            int cx = r.Right - 9, cy = r.Top + rh / 2;
                            var pts = so == ColumnSortOrder.Ascending
                                ? new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 3) }
                                : new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) };
                            g.FillPolygon(SystemBrushes.ControlDarkDark, pts);
                            tr.Width -= 12;
                        }
                        var hsf = (StringFormat)sf.Clone();
                        hsf.Alignment = Align(col.AppearanceHeader, StringAlignment.Near);
                        g.DrawString(col.Caption.Length > 0 ? col.Caption : col.FieldName, font, SystemBrushes.ControlText, tr, hsf);
                    }
                    x += kv.Value;
                }
                if (ind > 0) { g.FillRectangle(headerBrush, a.Left, HeaderTop, ind, rh); ControlPaint.DrawBorder3D(g, new Rectangle(a.Left, HeaderTop, ind, rh), Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom); }
                // auto filter row
                if (OptionsView.ShowAutoFilterRow)
                {
                    int y = FilterTop;
                    x = a.Left + ind - hOffset;
                    foreach (var kv in widths)
                    {
                        var r = new Rectangle(x, y, kv.Value, rh);
                        string f;
                        if (Filters.TryGetValue(kv.Key, out f) && !string.IsNullOrEmpty(f))
                            g.DrawString(f, font, SystemBrushes.WindowText, new RectangleF(r.Left + 3, r.Top, r.Width - 6, r.Height), sf);
                        g.DrawRectangle(gridPen, r.Left, r.Top, r.Width - 1, r.Height - 1);
                        x += kv.Value;
                    }
                    if (ind > 0) DrawIndicator(g, new Rectangle(a.Left, y, ind, rh), "F", headerBrush);
                }
                // rows
                if (OptionsView.NewItemRowPosition == NewItemRowPosition.Top) DrawRow(g, NewItem, TopNewTop, widths, sf, gridPen, headerBrush);
                g.SetClip(new Rectangle(a.Left, DataTop, a.Width, Math.Max(0, DataBottom - DataTop)));
                int n = DisplayCount;
                for (int di = topRow, y = DataTop; di < n && y < DataBottom; di++, y += rh)
                    DrawRow(g, HandleAtDisplay(di), y, widths, sf, gridPen, headerBrush);
                // footer
                if (OptionsView.ShowFooter)
                {
                    g.SetClip(new Rectangle(a.Left, DataBottom, a.Width, FooterHeight));
                    var fr = new Rectangle(a.Left, DataBottom, a.Width, FooterHeight);
                    g.FillRectangle(headerBrush, fr);
                    g.DrawLine(SystemPens.ControlDark, fr.Left, fr.Top, fr.Right, fr.Top);
                    x = a.Left + ind - hOffset;
                    foreach (var kv in widths)
                    {
                        string t = SummaryText(kv.Key);
                        if (t != null)
                        {
                            var r = new Rectangle(x + 1, fr.Top + 2, kv.Value - 3, fr.Height - 5);
                            ControlPaint.DrawBorder3D(g, r, Border3DStyle.SunkenOuter);
                            g.DrawString(t, font, SystemBrushes.ControlText, new RectangleF(r.Left + 2, r.Top, r.Width - 4, r.Height), sf);
                        }
                        x += kv.Value;
                    }
                }
                g.Clip = clip;
            }
        }

        static StringAlignment Align(AppearanceObject ap, StringAlignment def)
        {
            if (!ap.Options.UseTextOptions) return def;
            switch (ap.TextOptions.HAlignment)
            {
                case HorzAlignment.Center: return StringAlignment.Center;
                case HorzAlignment.Far: return StringAlignment.Far;
                case HorzAlignment.Near: return StringAlignment.Near;
                default: return def;
            }
        }

        void DrawIndicator(Graphics g, Rectangle r, string mark, Brush back)
        {
            g.FillRectangle(back, r);
            ControlPaint.DrawBorder3D(g, r, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
            int cx = r.Left + r.Width / 2, cy = r.Top + r.Height / 2;
            if (mark == ">") g.FillPolygon(Brushes.Black, new[] { new Point(cx - 3, cy - 4), new Point(cx - 3, cy + 4), new Point(cx + 2, cy) });
            else if (mark.Length > 0) TextRenderer.DrawText(g, mark, GridControl.Font, r, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
        }

        void DrawRow(Graphics g, int h, int y, List<KeyValuePair<GridColumn, int>> widths, StringFormat sf, Pen gridPen, Brush headerBrush)
        {
            var a = Area;
            int rh = RowHeight, ind = IndicatorWidth;
            bool isNew = h == NewItem;
            bool emptyNew = isNew && pending < 0;
            bool isFocused = h == focused;
            bool hasFocus = GridControl.ContainsFocus;
            bool sel = !isNew && (OptionsSelection.MultiSelect ? IsKeySelected(h) : isFocused);
            int li = ListIndexOf(h);
            if (ind > 0) DrawIndicator(g, new Rectangle(a.Left, y, ind, rh), isNew ? "*" : isFocused ? ">" : "", headerBrush);
            if (emptyNew)
            {
                var r = new Rectangle(a.Left + ind, y, a.Width - ind, rh);
                g.FillRectangle(isFocused ? SystemBrushes.Info : SystemBrushes.Window, r);
                g.DrawString("单击这里添加一行", GridControl.Font, SystemBrushes.GrayText, new RectangleF(r.Left + 4, r.Top, r.Width - 4, r.Height), sf);
                g.DrawLine(gridPen, r.Left, r.Bottom - 1, r.Right, r.Bottom - 1);
                if (isFocused && focusedColumn != null) { var cb = CellBounds(h, FocusedColumn); if (!cb.IsEmpty) ControlPaint.DrawFocusRectangle(g, cb); }
                return;
            }
            int x = a.Left + ind - hOffset;
            foreach (var kv in widths)
            {
                var col = kv.Key;
                var r = new Rectangle(x, y, kv.Value, rh);
                x += kv.Value;
                if (r.Right <= a.Left + ind || r.Left >= a.Right) continue;
                object v = GetListValue(li, col);
                string text = IsCheckColumn(col) ? "" : GetCellText(col, v);
                bool focusedCell = isFocused && col == FocusedColumn && OptionsSelection.EnableAppearanceFocusedCell && OptionsBehavior.Editable;
                Color back = SystemColors.Window, fore = SystemColors.WindowText;
                if (col.AppearanceCell.Options.UseBackColor && !col.AppearanceCell.BackColor.IsEmpty) back = col.AppearanceCell.BackColor;
                if (sel && !focusedCell) { back = hasFocus ? SystemColors.Highlight : Color.FromArgb(200, 210, 230); fore = hasFocus ? SystemColors.HighlightText : SystemColors.WindowText; }
                // Handlers may change only the display text and the back and fore colors;
                // e.Handled is never read, so unlike DevExpress a handler cannot take over
                // painting the cell, and e.Appearance starts empty rather than holding the cell's
                // current appearance.
                if (h >= 0 && CustomDrawCell != null)
                {
                    var ap = new AppearanceObject();
                    var e = new RowCellCustomDrawEventArgs(h, col, v, text, r, g, ap);
                    CustomDrawCell(this, e);
                    text = e.DisplayText;
                    if (!ap.BackColor.IsEmpty) back = ap.BackColor;
                    if (!ap.ForeColor.IsEmpty) fore = ap.ForeColor;
                }
                if (focusedCell && Appearance.FocusedCell.Options.UseBackColor && !Appearance.FocusedCell.BackColor.IsEmpty) back = Appearance.FocusedCell.BackColor;
                using (var b = new SolidBrush(back)) g.FillRectangle(b, r);
                if (IsCheckColumn(col))
                {
                    var cr = new Rectangle(r.Left + (r.Width - 13) / 2, r.Top + (r.Height - 13) / 2, 13, 13);
                    ControlPaint.DrawCheckBox(g, cr, (DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit.IsChecked(v) ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
                }
                else if (!string.IsNullOrEmpty(text))
                {
                    var csf = (StringFormat)sf.Clone();
                    csf.Alignment = Align(col.AppearanceCell, IsNumericColumn(col) ? StringAlignment.Far : StringAlignment.Near);
                    using (var fb = new SolidBrush(fore)) g.DrawString(text, GridControl.Font, fb, new RectangleF(r.Left + 3, r.Top, r.Width - 6, r.Height), csf);
                }
                g.DrawLine(gridPen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                g.DrawLine(gridPen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                if (focusedCell && hasFocus) ControlPaint.DrawFocusRectangle(g, new Rectangle(r.Left + 1, r.Top + 1, r.Width - 3, r.Height - 3));
            }
        }

        // ---- mouse --------------------------------------------------------------------------------------------------

        internal void OnMouseDown(MouseEventArgs e)
        {
            var grid = GridControl;
            EnsureBound();
            var hi = CalcHitInfo(e.Location);
            if (e.Button != MouseButtons.Left)
            {
                if (e.Button == MouseButtons.Right && (hi.HitTest == GridHitTest.RowCell || hi.HitTest == GridHitTest.RowIndicator) && hi.RowHandle != focused) FocusedRowHandle = hi.RowHandle;
                return;
            }
            // Header clicks only resize or sort here; dragging a header to reorder columns, which
            // DevExpress supports, is not implemented.
            if (hi.HitTest == GridHitTest.Column)
            {
                int x, w;
                ColumnSpan(hi.Column, out x, out w);
                if (OptionsCustomization.AllowColumnResizing && hi.Column.OptionsColumn.AllowSize && e.X >= x + w - 4) { resizeColumn = hi.Column; resizeColumnX = e.X; return; }
                if (e.X <= x + 3)
                {
                    var vc = VisibleColumns; int i = vc.IndexOf(hi.Column);
                    if (i > 0 && OptionsCustomization.AllowColumnResizing) { resizeColumn = vc[i - 1]; resizeColumnX = e.X; return; }
                }
                // Ctrl and Shift are ignored on header clicks, so a click only flips between
                // ascending and descending; in DevExpress, Ctrl+click clears the column's sorting
                // and Shift+click adds the column to a multi-column sort.
                if (OptionsCustomization.AllowSort && hi.Column.OptionsColumn.AllowSort && CloseEditor() && CommitRow())
                    SetSort(hi.Column, hi.Column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending, true);
                return;
            }
            // The filter cell is edited through a plain borderless TextBox placed over the cell,
            // not the column's own in-place editor as in DevExpress, and its text is applied on
            // every keystroke.
            if (hi.HitTest == GridHitTest.FilterRow && hi.Column != null) { OpenFilterBox(hi.Column); return; }
            if (hi.HitTest != GridHitTest.RowCell && hi.HitTest != GridHitTest.NewItemRow && hi.HitTest != GridHitTest.RowIndicator) { grid.Focus(); return; }
            if (!CloseEditor()) return;
            bool ctrl = (Control.ModifierKeys & Keys.Control) != 0, shift = (Control.ModifierKeys & Keys.Shift) != 0;
            if (hi.RowHandle != focused)
            {
                // Ctrl/Shift+click adds to the selection held before the focus moved.
                var before = new List<object>(selected);
                object anchor = selectAnchor;
                FocusedRowHandle = hi.RowHandle;
                if (focused != hi.RowHandle) return;
                if (OptionsSelection.MultiSelect && (ctrl || shift)) { selected.Clear(); selected.UnionWith(before); selectAnchor = anchor; ClickSelect(hi.RowHandle, ctrl, shift); }
            }
            else ClickSelect(hi.RowHandle, ctrl, shift);
            if (hi.Column != null) FocusedColumn = hi.Column;
            grid.Focus();
            if (hi.HitTest == GridHitTest.RowIndicator || hi.Column == null || ctrl || shift) return;
            ShowEditor();
            if (editor != null && IsCheckColumn(hi.Column)) ToggleCheckEditor();
        }

        internal void OnMouseMove(MouseEventArgs e)
        {
            var grid = GridControl;
            if (resizeColumn != null)
            {
                int d = e.X - resizeColumnX;
                if (d != 0) { resizeColumn.Width += d; resizeColumnX = e.X; OnColumnsChanged(); }
                return;
            }
            var hi = CalcHitInfo(e.Location);
            bool edge = false;
            if (hi.HitTest == GridHitTest.Column && OptionsCustomization.AllowColumnResizing)
            {
                int x, w;
                ColumnSpan(hi.Column, out x, out w);
                edge = e.X >= x + w - 4 || e.X <= x + 3 && VisibleColumns.IndexOf(hi.Column) > 0;
            }
            grid.Cursor = edge ? Cursors.VSplit : Cursors.Default;
        }

        internal void OnMouseUp(MouseEventArgs e) { resizeColumn = null; }

        internal void OnMouseWheel(MouseEventArgs e)
        {
            if (!CloseEditor()) return;
            TopRowIndex = topRow - Math.Sign(e.Delta) * 3;
            GridControl.UpdateScrollBars();
        }

        // ---- auto filter row ----------------------------------------------------------------------------------------

        void OpenFilterBox(GridColumn col)
        {
            if (!CloseEditor()) return;
            CloseFilterBox();
            int x, w;
            if (!ColumnSpan(col, out x, out w)) return;
            string f;
            Filters.TryGetValue(col, out f);
            var tb = new TextBox { BorderStyle = BorderStyle.None, Text = f ?? "", Bounds = new Rectangle(x + 2, FilterTop + 3, w - 4, RowHeight - 5), Tag = col };
            tb.TextChanged += (s, e) => ApplyFilter(col, tb.Text);
            tb.LostFocus += (s, e) => { if (filterBox == tb) CloseFilterBox(); };
            tb.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) { e.Handled = true; CloseFilterBox(); GridControl?.Focus(); } };
            filterBox = tb;
            GridControl.Controls.Add(tb);
            tb.Focus();
            tb.SelectionStart = tb.Text.Length;
        }

        void CloseFilterBox()
        {
            var tb = filterBox;
            if (tb == null) return;
            filterBox = null;
            tb.Visible = false;
            var grid = GridControl;
            if (grid != null) { grid.Controls.Remove(tb); if (grid.IsHandleCreated) grid.BeginInvoke((MethodInvoker)tb.Dispose); }
        }

        // ---- keyboard -----------------------------------------------------------------------------------------------

        // Keys while the grid or its in-place editor has focus; true when handled.
        internal bool ProcessKey(Keys keyData)
        {
            if (filterBox != null && filterBox.Focused) return false;
            Keys key = keyData & Keys.KeyCode;
            bool inEditor = editor != null && editor.ContainsFocus;
            var popup = editor as PopupBaseEdit;
            if (popup != null && popup.IsPopupOpen) return false;
            // Any key combined with Alt or Control, other than Ctrl+Home and Ctrl+End, is left
            // unhandled here, whereas DevExpress's grid handles shortcuts such as Ctrl+C for
            // copying the selected rows.
            if ((keyData & (Keys.Alt | Keys.Control)) != 0 && key != Keys.Home && key != Keys.End) return false;
            switch (key)
            {
                case Keys.Escape:
                    if (editor != null) { HideEditor(); return true; }
                    if (editingRow != null || pending >= 0) { CancelUpdateCurrentRow(); return true; }
                    return false;
                case Keys.Enter:
                    if (editor != null && !CloseEditor()) return true;
                    if (OptionsNavigation.EnterMoveNextColumn) MoveColumn(1, true);
                    else if (!inEditor) ShowEditor();
                    return true;
                case Keys.Tab:
                    if (!CloseEditor()) return true;
                    return MoveColumn((keyData & Keys.Shift) != 0 ? -1 : 1, true);
                case Keys.F2:
                    ShowEditor();
                    return true;
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                    if (inEditor && (editor is PopupBaseEdit || editor is BaseSpinEdit || editor is MemoEdit)) return false;
                    if (!CloseEditor()) return true;
                    int page = PageRows;
                    MoveRow(key == Keys.Up ? -1 : key == Keys.Down ? 1 : key == Keys.PageUp ? -page : page);
                    return true;
                case Keys.Home:
                case Keys.End:
                    if (inEditor && (keyData & Keys.Control) == 0) return false;
                    if (!CloseEditor()) return true;
                    if ((keyData & Keys.Control) != 0) MoveRow(key == Keys.Home ? int.MinValue / 2 : int.MaxValue / 2);
                    else { var vc = VisibleColumns; if (vc.Count > 0) FocusedColumn = vc[key == Keys.Home ? 0 : vc.Count - 1]; }
                    return true;
                case Keys.Left:
                case Keys.Right:
                    if (inEditor) return false;
                    MoveColumn(key == Keys.Left ? -1 : 1, false);
                    return true;
                case Keys.Space:
                    if (inEditor || !IsCheckColumn(FocusedColumn)) return false;
                    ShowEditor();
                    ToggleCheckEditor();
                    return true;
            }
            return false;
        }

        internal void OnKeyPress(KeyPressEventArgs e)
        {
            if (editor != null || char.IsControl(e.KeyChar) || IsCheckColumn(FocusedColumn ?? new GridColumn())) return;
            ShowEditorWithText(e.KeyChar.ToString());
            if (editor != null) e.Handled = true;
        }

        List<int> DisplayHandles()
        {
            var d = new List<int>();
            if (OptionsView.NewItemRowPosition == NewItemRowPosition.Top) d.Add(NewItem);
            for (int i = 0; i < rows.Count; i++) d.Add(i);
            if (TrailingNewRow) d.Add(NewItem);
            return d;
        }

        void MoveRow(int delta)
        {
            var d = DisplayHandles();
            if (d.Count == 0) return;
            int i = d.IndexOf(focused);
            long j = i < 0 ? (delta > 0 ? 0 : d.Count - 1) : (long)i + delta;
            FocusedRowHandle = d[(int)Math.Max(0, Math.Min(d.Count - 1, j))];
        }

        bool MoveColumn(int delta, bool wrap)
        {
            var vc = VisibleColumns;
            if (vc.Count == 0) return false;
            int i = vc.IndexOf(FocusedColumn) + delta;
            if (i >= 0 && i < vc.Count) { FocusedColumn = vc[i]; return true; }
            if (!wrap) return true;
            var d = DisplayHandles();
            int ri = d.IndexOf(focused) + delta;
            if (ri < 0 || ri >= d.Count) return false;
            FocusedRowHandle = d[ri];
            if (focused == d[ri]) FocusedColumn = vc[delta > 0 ? 0 : vc.Count - 1];
            return true;
        }
    }
}
