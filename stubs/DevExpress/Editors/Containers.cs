// Stand-in for DevExpress: panels, group boxes, split container, popup container and the error provider.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle = BorderStyles.Default;
        public PanelControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            Appearance.Changed += (s, e) => ApplyAppearance();
            UpdatePadding();
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; UpdatePadding(); Invalidate(); } }
        protected bool HasBorder => borderStyle != BorderStyles.NoBorder;
        public virtual void BeginInit() { }
        public virtual void EndInit() { }

        protected virtual void ApplyAppearance()
        {
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            if (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
            Invalidate();
        }

        protected virtual int CaptionHeight => 0;
        protected void UpdatePadding() { int b = HasBorder ? 2 : 0; Padding = new Padding(b, b + CaptionHeight, b, b); }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            if (!Appearance.BackColor2.IsEmpty && Appearance.Options.UseBackColor && Width > 0 && Height > 0)
                using (var br = new System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle, BackColor, Appearance.BackColor2, 90f)) g.FillRectangle(br, ClientRectangle);
            int ch = CaptionHeight;
            if (ch > 0)
            {
                var cap = new Rectangle(0, 0, Width, ch);
                // The caption band is filled with a fixed colour in this stub, whereas a
                // DevExpress GroupControl paints its caption from the active skin.
                using (var br = new SolidBrush(Color.FromArgb(221, 230, 244))) g.FillRectangle(br, cap);
                TextRenderer.DrawText(g, Text, Font, new Rectangle(6, 0, Width - 8, ch), ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            if (HasBorder)
            {
                var c = Appearance.Options.UseBorderColor && !Appearance.BorderColor.IsEmpty ? Appearance.BorderColor : Color.FromArgb(150, 160, 180);
                using (var p = new Pen(c)) g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            }
        }
    }

    public class GroupControl : PanelControl
    {
        bool showCaption = true;
        public bool ShowCaption { get { return showCaption; } set { showCaption = value; UpdatePadding(); Invalidate(); } }
        protected override int CaptionHeight => showCaption ? Font.Height + 8 : 0;
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); UpdatePadding(); }
    }

    public class SplitGroupPanel : GroupControl
    {
        public SplitGroupPanel() { ShowCaption = false; }
    }

    // Hidden until an editor shows it as its drop-down.
    public class PopupContainerControl : PanelControl
    {
        public PopupContainerControl() { Visible = false; }
    }

    public class SplitContainerControl : Control, ISupportInitialize
    {
        int position = 100, dragStart = -1;
        bool horizontal = true, showCaption;
        const int SplitterWidth = 6;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel { Text = "Panel1" };
            Panel2 = new SplitGroupPanel { Text = "Panel2" };
            Controls.Add(Panel1);
            Controls.Add(Panel2);
            Size = new Size(400, 300);
        }

        public SplitGroupPanel Panel1 { get; }
        public SplitGroupPanel Panel2 { get; }
        public bool Horizontal { get { return horizontal; } set { horizontal = value; PerformLayout(); } }
        public int SplitterPosition { get { return position; } set { position = Math.Max(0, value); PerformLayout(); } }
        public bool ShowCaption { get { return showCaption; } set { showCaption = value; Panel1.ShowCaption = Panel2.ShowCaption = value; } }
        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var r = ClientRectangle;
            int total = horizontal ? r.Width : r.Height;
            int p = Math.Max(0, Math.Min(position, total - SplitterWidth));
            if (horizontal)
            {
                Panel1.SetBounds(0, 0, p, r.Height);
                Panel2.SetBounds(p + SplitterWidth, 0, Math.Max(0, r.Width - p - SplitterWidth), r.Height);
            }
            else
            {
                Panel1.SetBounds(0, 0, r.Width, p);
                Panel2.SetBounds(0, p + SplitterWidth, r.Width, Math.Max(0, r.Height - p - SplitterWidth));
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = horizontal ? Cursors.VSplit : Cursors.HSplit;
            if (dragStart >= 0) { SplitterPosition = horizontal ? e.X : e.Y; }
        }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (e.Button == MouseButtons.Left) { dragStart = horizontal ? e.X : e.Y; Capture = true; } }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); dragStart = -1; Capture = false; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : Component, ISupportInitialize
    {
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }
        public ContainerControl ContainerControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        public void SetError(Control control, string errorText)
        {
            var edit = control as BaseEdit;
            // A control that is not a BaseEdit is ignored in this stub, and for a BaseEdit only
            // ErrorText is set. DevExpress's DXErrorProvider shows an error icon beside the
            // control.
            if (edit != null) edit.ErrorText = errorText ?? "";
        }
    }
}

