// Stand-in for the outside library GL.Utilities (string and character helpers that BelnoRio.TCPClient
// and SolveRo call). Written from what the callers need: padding, character codes, null defaults.
namespace GL.Utilities
{
    public static class StringTool
    {
        public static string PadL(long value, char pad, int len)
        {
            return value.ToString().PadLeft(len, pad);
        }

        public static string PadStrL(string value, char pad, int len)
        {
            return (value ?? "").PadLeft(len, pad);
        }

        public static string PadStrR(string value, char pad, int len)
        {
            return (value ?? "").PadRight(len, pad);
        }

        public static int ord(char c)
        {
            return c;
        }

        public static char chr(int code)
        {
            return (char)code;
        }

        public static string CharArrayToString(char[] chars)
        {
            return chars == null ? "" : new string(chars);
        }
    }

    public static class CommonTool
    {
        public static string IsNull(string value, string dflt)
        {
            return value ?? dflt;
        }
    }

    public static class Constants
    {
        public const string CRLF = "\r\n";
    }
}
