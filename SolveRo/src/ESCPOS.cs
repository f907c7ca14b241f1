/*
 * Builds printer command strings from the escape character, a '|' and a short suffix code, with
 * some methods putting a decimal number between the '|' and the suffix. Constants hold fixed
 * sequences and methods fill in the number. Nothing is sent to a device here, and no state is
 * kept.
 */
namespace SolveRo
{
    static class ESCPOS
    {
        public const string CRLF = "\n";
        public const string ESC = "\x1B";

        /// <summary>
        /// The number is written in decimal with no range check, so PaperCut(50) gives ESC + "|50P"
        /// and a negative value keeps its minus sign. The other single-number methods below follow
        /// the same pattern with their own suffix.
        /// </summary>
        public static string PaperCut(int Percentage)
        {
            return ESC + "|" + Percentage.ToString() + "P";
        }

        public static string FeedPaperCut(int Percentage)
        {
            return ESC + "|" + Percentage.ToString() + "fP";
        }

        public static string FeedPaperCutStamp(int Percentage)
        {
            return ESC + "|" + Percentage.ToString() + "sP";
        }

        public const string FireStamp = ESC + "|sL";

        public static string PrintBitmap(int Bitmap)
        {
            return ESC + "|" + Bitmap.ToString() + "B";
        }

        public const string PrintTopLogo = ESC + "|tL";

        public const string PrintBottomLogo = ESC + "|bL";       

        public static string FeedLines(int Value)
        {
            return ESC + "|" + Value.ToString() + "lF";
        }

        public static string FeedUnits(int Value)
        {
            return ESC + "|" + Value.ToString() + "uF";
        }

        public static string FeedReverse(int Value)
        {
            return ESC + "|" + Value.ToString() + "rF";
        }
        /// <summary>
        /// These constants take no number: each is a complete sequence, the escape character
        /// followed by a fixed code.
        /// </summary>
        public const string Bold = ESC + "|bC";
        public const string Italic = ESC + "|iC";
        public const string ReverseVideo = ESC + "|rvC";
        public const string SingleHighWide = ESC + "|1C";
        public const string DoubleWide = ESC + "|2C";
        public const string DoubleHigh = ESC + "|3C";
        public const string DoubleHighWide = ESC + "|4C";
        public const string Center = ESC + "|cA";
        public const string Right = ESC + "|rA  ";
        public const string Normal = ESC + "|N";
        public const string SubScript = ESC + "|tbC";
        public const string SuperScript = ESC + "|tpC";

        public static string FontTypefaceSelection(int Value)
        {
            return ESC + "|" + Value.ToString() + "fT";
        }

        /// <summary>
        /// A zero omits the number, so Underline(0) yields ESC + "|uC" while Underline(2) yields
        /// ESC + "|2uC". AlternateColor and Shadding treat zero the same way.
        /// </summary>
        public static string Underline(int Value)
        {
            return ESC + "|" + (Value != 0 ? Value.ToString() : "") + "uC";
        }

        public static string AlternateColor(int Value)
        {
            return ESC + "|" + (Value != 0 ? Value.ToString() : "") + "rC";
        }

        public static string Shadding(int Value)
        {
            return ESC + "|" + (Value != 0 ? Value.ToString() : "") + "sC";
        }

        public static string ScaleVertically(int Value)
        {
            return ESC + "|" + Value.ToString() + "vC";
        }

        /// <summary>
        /// Each component is left-padded to three digits, so (255, 0, 16) gives ESC +
        /// "|255000016fC". Longer values are not truncated, so the nine-digit layout holds only for
        /// 0 to 999.
        /// </summary>
        public static string RBGColor(int R, int G, int B)
        {
            return ESC + "|" + R.ToString().PadLeft(3,'0') + G.ToString().PadLeft(3, '0')+ B.ToString().PadLeft(3, '0') + "fC";
        } 
    }
}
