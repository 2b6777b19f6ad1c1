// Stand-in for DevExpress: tab control whose headers can be hidden and whose pages can be hidden without removal.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : Panel
    {
        bool pageVisible = true;
        internal XtraTabControl Owner;
        public XtraTabPage() { Visible = false; }
        public bool PageVisible
        {
            get { return pageVisible; }
            set { if (pageVisible == value) return; pageVisible = value; Owner?.PageChanged(this); }
        }
        public bool PageEnabled { get; set; } = true;
        public XtraTabControl TabControl => Owner;
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Owner?.Invalidate(); }
    }

    public class XtraTabPageCollection : Collection<XtraTabPage>
    {
        readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        public XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; Add(p); return p; }
        protected override void InsertItem(int index, XtraTabPage item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            if (item.Parent != owner) owner.Controls.Add(item);
            owner.PageChanged(null);
        }
        protected override void RemoveItem(int index)
        {
            var p = this[index];
            base.RemoveItem(index);
            p.Owner = null;
            owner.Controls.Remove(p);
            owner.PageChanged(null);
        }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabControl : Control, ISupportInitialize
    {
        XtraTabPage selected, pending;
        DefaultBoolean showTabHeader = DefaultBoolean.Default;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Appearance.Changed += (s, e) => { if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor; Invalidate(); };
            Size = new Size(300, 300);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public XtraTabPageCollection TabPages { get; }
        public DefaultBoolean ShowHeaderFocus { get; set; }
        public DefaultBoolean ShowTabHeader { get { return showTabHeader; } set { showTabHeader = value; PerformLayout(); Invalidate(); } }
        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get { return selected; }
            set
            {
                if (value != null && !TabPages.Contains(value)) { pending = value; return; }
                pending = null;
                SelectPage(value);
            }
        }

        void SelectPage(XtraTabPage value)
        {
            if (value == selected) return;
            var prev = selected;
            selected = value;
            UpdatePages();
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, selected));
        }

        public int SelectedTabPageIndex
        {
            get { return selected == null ? -1 : TabPages.IndexOf(selected); }
            set { SelectedTabPage = value >= 0 && value < TabPages.Count ? TabPages[value] : null; }
        }

        public void BeginInit() { }
        public void EndInit() { PageChanged(null); }

        bool HeaderShown => showTabHeader != DefaultBoolean.False;
        int HeaderHeight => HeaderShown ? Font.Height + 10 : 0;

        public override Rectangle DisplayRectangle
        {
            get { var r = ClientRectangle; int h = HeaderHeight; return new Rectangle(r.X + 1, r.Y + h + 1, Math.Max(0, r.Width - 2), Math.Max(0, r.Height - h - 2)); }
        }

        // Keeps a visible page selected after a page is added, removed, hidden or shown.
        internal void PageChanged(XtraTabPage page)
        {
            if (pending != null && TabPages.Contains(pending) && pending.PageVisible) { SelectedTabPage = pending; return; }
            if (selected == null || !TabPages.Contains(selected) || !selected.PageVisible)
            {
                XtraTabPage next = null;
                foreach (var p in TabPages) if (p.PageVisible) { next = p; break; }
                if (next != selected) { SelectPage(next); return; }
            }
            UpdatePages();
        }

        void UpdatePages()
        {
            foreach (var p in TabPages) p.Visible = p == selected && p.PageVisible;
            PerformLayout();
            Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var p = e.Control as XtraTabPage;
            if (p != null && !TabPages.Contains(p)) TabPages.Add(p);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            var r = DisplayRectangle;
            foreach (var p in TabPages) p.Bounds = r;
            base.OnLayout(e);
        }

        Rectangle[] HeaderRects()
        {
            var rects = new Rectangle[TabPages.Count];
            int x = 2, h = HeaderHeight;
            for (int i = 0; i < TabPages.Count; i++)
            {
                if (!TabPages[i].PageVisible) continue;
                int w = TextRenderer.MeasureText(TabPages[i].Text ?? "", Font).Width + 16;
                rects[i] = new Rectangle(x, 2, w, h - 2);
                x += w;
            }
            return rects;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!HeaderShown) return;
            var rects = HeaderRects();
            for (int i = 0; i < rects.Length; i++)
                if (!rects[i].IsEmpty && rects[i].Contains(e.Location) && TabPages[i].PageEnabled) { SelectedTabPage = TabPages[i]; return; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(BackColor);
            var border = Color.FromArgb(150, 160, 180);
            using (var pen = new Pen(border))
            {
                var d = DisplayRectangle;
                g.DrawRectangle(pen, d.X - 1, d.Y - 1, d.Width + 1, d.Height + 1);
                if (!HeaderShown) return;
                var rects = HeaderRects();
                for (int i = 0; i < rects.Length; i++)
                {
                    if (rects[i].IsEmpty) continue;
                    var r = rects[i];
                    bool sel = TabPages[i] == selected;
                    if (!sel) r = new Rectangle(r.X, r.Y + 2, r.Width, r.Height - 2);
                    using (var b = new SolidBrush(sel ? SystemColors.Window : Color.FromArgb(221, 230, 244))) g.FillRectangle(b, r);
                    g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                    TextRenderer.DrawText(g, TabPages[i].Text, Font, r, TabPages[i].PageEnabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
        }
    }
}
