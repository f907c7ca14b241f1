/*
 * Declares the print spooler entry points that a raw print job needs, plus a helper that finds the
 * default printer. A caller opens a printer handle, starts a document with a DOC_INFO_1, starts a
 * page and writes bytes from unmanaged memory. It then ends the page and the document and closes
 * the handle. SetLastError lets a caller read why a call failed through Marshal.GetLastWin32Error.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SolveRo
{
    /// <summary>
    /// Windows print spooler calls (winspool.drv) for sending raw data to a Windows printer.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Sequential layout with ANSI string fields keeps these three pointers in the order of the
        /// Win32 structure passed at level 1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class DOC_INFO_1
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDataType;
        }

        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In, MarshalAs(UnmanagedType.LPStruct)] DOC_INFO_1 di);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, int dwCount, out int dwWritten);

        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool GetDefaultPrinter(StringBuilder pszBuffer, ref int size);

        /// <summary>The name of the Windows default printer, or "" when there is none.</summary>
        public static string DefaultPrinterName()
        {
            // The first call passes no buffer, so it fails and writes into size the length the
            // name needs, terminator included. A size still 0 after it gives "".
            int size = 0;
            GetDefaultPrinter(null, ref size);
            if (size == 0)
                return "";
            // The buffer is sized to the reported length. If the second call fails, "" is
            // returned, the same as when there is no default printer.
            StringBuilder name = new StringBuilder(size);
            return GetDefaultPrinter(name, ref size) ? name.ToString() : "";
        }
    }
}
