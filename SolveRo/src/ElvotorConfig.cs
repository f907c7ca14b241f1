using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace SolveRo
{
    /// <summary>
    /// Loads the configuration of one terminal and opens the journal store for it. Each terminal has its
    /// file SOLVERO_[merchant number]_[terminal number].xml beside the host program: a Configuration
    /// record written as XML.
    /// </summary>
    public class ElvotorConfig : IDisposable
    {
        public Configuration ConfigurationData;

        /// <summary>
        /// On failure bOk is false and sError tells why. The printer name and type and the EMV port come
        /// back as the file sets them.
        /// </summary>
        public ElvotorConfig(ref string Merchant, ref string MerchantNumber, ref string TerminalNumber, ref bool bOk, ref string sError, ref string PrinterName, ref string PrinterType, ref int TcpEmvPort)
        {
            ConfigurationData = Load(MerchantNumber, TerminalNumber, ref sError);
            bOk = ConfigurationData != null;
            if (!bOk)
                return;

            ConfigurationData.ParentConfig = this;
            PrinterName = ConfigurationData.PrinterName;
            PrinterType = ConfigurationData.PrinterType;
            TcpEmvPort = ConfigurationData.TcpEmvPort;

            Global.ElvotorData.Acquirers = ConfigurationData.Acquirers;
            bOk = Global.ElvotorData.Open(ref sError);
        }

        public static string FileName(string MerchantNumber, string TerminalNumber)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SOLVERO_" + MerchantNumber + "_" + TerminalNumber + ".xml");
        }

        private static Configuration Load(string MerchantNumber, string TerminalNumber, ref string sError)
        {
            string file = FileName(MerchantNumber, TerminalNumber);
            if (!File.Exists(file))
            {
                sError = "Terminal " + MerchantNumber + "/" + TerminalNumber + " is not configured (" + file + ")";
                return null;
            }
            try
            {
                using (FileStream fs = File.OpenRead(file))
                    return (Configuration)new XmlSerializer(typeof(Configuration)).Deserialize(fs);
            }
            catch (Exception ex)
            {
                ElvoTorUtils.LogException(ex);
                sError = "Error reading " + file + ": " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Initializes the terminal again: reads its configuration file anew into the record the screens
        /// hold. AID and Separations are left as they are.
        /// </summary>
        public bool Initialize(ref string Merchant, ref string MerchantNumber, ref string TerminalNumber, ref string AID, ref int Separations)
        {
            string sError = "";
            Configuration fresh = Load(MerchantNumber, TerminalNumber, ref sError);
            if (fresh == null)
            {
                Global.ElvotorData.RecordLog(Merchant, MerchantNumber, TerminalNumber, sError);
                return false;
            }
            fresh.ParentConfig = this;
            foreach (FieldInfo field in typeof(Configuration).GetFields())
                field.SetValue(ConfigurationData, field.GetValue(fresh));
            Global.ElvotorData.Acquirers = ConfigurationData.Acquirers;
            return true;
        }

        public void Dispose()
        {
            if (ConfigurationData != null)
                ConfigurationData.ParentConfig = null;
        }
    }
}
