using System;
using System.Security.Cryptography;
using System.Text;

namespace SOLVERO.Security
{
    /// <summary>
    /// Identifies the machine the terminal runs on, for the activation request: a digest of the machine
    /// name, the processor count and the operating system, in groups of four hex digits.
    /// </summary>
    public static class FingerPrintClass
    {
        public static string Value()
        {
            string machine = Environment.MachineName + "|" + Environment.ProcessorCount + "|" + Environment.OSVersion.VersionString;
            using (MD5 md5 = MD5.Create())
            {
                string hex = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(machine))).Replace("-", "");
                StringBuilder value = new StringBuilder();
                for (int i = 0; i < 16; i += 4)
                    value.Append(i == 0 ? "" : "-").Append(hex.Substring(i, 4));
                return value.ToString();
            }
        }
    }
}
