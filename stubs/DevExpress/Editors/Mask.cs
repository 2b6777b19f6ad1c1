// Stand-in for DevExpress: input masks of text editors (DevExpress.XtraEditors.Mask).
using System;
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool ShowPlaceHolders { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }

        static readonly string[] Tails = { "", "0", ".", ".0", "0.0", "00", "-", "-0", ":00", " 00:00", "-01", "-01-01", "/01", "/01/01" };

        // True when text can still become a match of the mask by typing more characters.
        public bool IsValidPrefix(string text)
        {
            if (string.IsNullOrEmpty(text)) return true;
            switch (MaskType)
            {
                case MaskType.RegEx:
                // Regular masks are compiled here as .NET regular expressions, the same as RegEx
                // masks; in DevExpress, Regular masks use their own simplified syntax.
                case MaskType.Regular:
                    if (string.IsNullOrEmpty(EditMask)) return true;
                    Regex re;
                    try { re = new Regex("^(?:" + EditMask + ")$"); } catch (ArgumentException) { return true; }
                    foreach (var t in Tails) if (re.IsMatch(text + t)) return true;
                    return false;
                case MaskType.Numeric:
                    return IsNumericPrefix(text);
                case MaskType.DateTime:
                case MaskType.DateTimeAdvancingCaret:
                    foreach (var c in text) if (!char.IsDigit(c) && "-/:. ".IndexOf(c) < 0) return false;
                    return true;
            }
            // In this stub, Simple, Custom and None masks accept any text, while DevExpress holds
            // Simple masks to their placeholders.
            return true;
        }

        bool IsNumericPrefix(string text)
        {
            var m = EditMask ?? "";
            int p = m.IndexOf('.');
            string intPart = p < 0 ? m : m.Substring(0, p), fracPart = p < 0 ? "" : m.Substring(p + 1);
            int maxInt = Count(intPart), maxFrac = Count(fracPart);
            bool simple = maxInt == 0 && maxFrac == 0; // standard formats like "n2", "d", "f"
            if (text.StartsWith("-")) text = text.Substring(1);
            int dot = text.IndexOf('.');
            string a = dot < 0 ? text : text.Substring(0, dot), b = dot < 0 ? "" : text.Substring(dot + 1);
            foreach (var c in a + b) if (!char.IsDigit(c)) return false;
            if (simple) return true;
            if (dot >= 0 && maxFrac == 0) return false;
            return a.Length <= Math.Max(maxInt, 1) && b.Length <= maxFrac;
        }

        static int Count(string s) { int n = 0; foreach (var c in s) if (c == '#' || c == '0') n++; return n; }
    }
}
