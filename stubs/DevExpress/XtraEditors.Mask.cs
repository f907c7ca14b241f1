// Stand-in for DevExpress: DevExpress.XtraEditors.Mask (the mask kinds and settings of a text editor).
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, SimpleMaskType, Regular, Simple, Custom }

    public class MaskProperties
    {
        private MaskType maskType;
        private string editMask = "";

        public event EventHandler Changed;

        public MaskType MaskType { get => maskType; set { maskType = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public string EditMask { get => editMask; set { editMask = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;

        /// <summary>True when the text is allowed by the mask (an empty text always is).</summary>
        public bool IsMatch(string text)
        {
            if (string.IsNullOrEmpty(text)) return true;
            switch (MaskType)
            {
                case MaskType.Numeric:
                    return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out _);
                case MaskType.RegEx:
                case MaskType.Regular:
                    return EditMask.Length == 0 || Regex.IsMatch(text, "^(?:" + EditMask + ")$");
                default:
                    return true;
            }
        }

        /// <summary>For a numeric mask, the characters that can be typed at all.</summary>
        public bool AllowsChar(char c)
        {
            if (MaskType != MaskType.Numeric || char.IsControl(c) || char.IsDigit(c)) return true;
            NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
            string s = c.ToString();
            return s == nf.NumberDecimalSeparator || s == nf.NumberGroupSeparator || s == nf.NegativeSign;
        }
    }
}
