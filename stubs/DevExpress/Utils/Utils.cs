// Stand-in for DevExpress: appearance and format helpers (DevExpress.Utils, DevExpress.Data).
using System;
using System.Drawing;
using System.Globalization;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseFont { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public event EventHandler Changed;
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; OnChanged(); } }
        public Font Font { get; set; }
        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public bool IsEmpty => FormatType == FormatType.None || string.IsNullOrEmpty(FormatString);

        // Formats a value as the format type and string say; values of another kind go through ToString().
        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (IsEmpty) return Convert.ToString(value, CultureInfo.CurrentCulture);
            try
            {
                if (FormatType == FormatType.Numeric)
                {
                    decimal d;
                    if (value is IFormattable && !(value is DateTime)) return ((IFormattable)value).ToString(FormatString, CultureInfo.CurrentCulture);
                    if (decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                        return d.ToString(FormatString, CultureInfo.CurrentCulture);
                }
                else if (FormatType == FormatType.DateTime)
                {
                    DateTime t;
                    if (value is DateTime) return ((DateTime)value).ToString(FormatString, CultureInfo.CurrentCulture);
                    if (DateTime.TryParse(value.ToString(), out t)) return t.ToString(FormatString, CultureInfo.CurrentCulture);
                }
                else if (value is IFormattable) return ((IFormattable)value).ToString(FormatString, CultureInfo.CurrentCulture);
            }
            catch (FormatException) { }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}
