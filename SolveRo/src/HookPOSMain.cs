/*
 * Opens the main card-processing window for the current register when called with a host POS
 * session object. After the ProgID check, it reads the store ID, register number and cashier
 * security level through late-bound reflection. It then builds an ElvotorConfig, which reports
 * success through bOk and error text through sTerminalID. The register's receipt printer object is
 * wrapped in a POSPrinterClass and passed with the configuration to the POSMain dialog, which runs
 * modally. Returns true after the dialog closes, and false on a failed check or any exception.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using Microsoft.VisualBasic;

namespace SolveRo
{
	public class HookPOSMain
	{
		//Methods
		public bool Process(ref object Session)
		{
            try
            {
                // Forces a full garbage collection before starting; the returned byte count is
                // discarded.
                GC.GetTotalMemory(true);
                // The session must be of the class registered under the ProgID QSRules.SessionClass.
                if (System.Runtime.InteropServices.Marshal.GenerateProgIdForType(Session.GetType()) != "QSRules.SessionClass")
                {
                    MessageBox.Show("Unexpected Class Parameter");
                    return false;
                }

                string sProgID = "";
                bool bOk = false;
                string sTerminalID = "";

                object Config = Session.GetType().InvokeMember("Configuration", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, Session, null);
                object POSRegister = Session.GetType().InvokeMember("Register", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, Session, null);
                object Cashier = Session.GetType().InvokeMember("Cashier", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, Session, null);
                // SecurityLevel comes back boxed as a short, so it must be unboxed as short before
                // widening; unboxing straight to int would throw InvalidCastException.
                int iSecurityLevel = (short)Cashier.GetType().InvokeMember("SecurityLevel", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, Cashier, null);

                string sMerchantID = Config.GetType().InvokeMember("StoreID", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, Config, null).ToString();
                string sTerminalNo = ((int)POSRegister.GetType().InvokeMember("Number", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, POSRegister, null)).ToString();
                string sPrinterName = "";
                string sPrinterType = "";
                int TcpEmvPort = -1;
                // Results come back through the ref arguments: when bOk stays false, sTerminalID
                // carries the text shown next; otherwise the printer name and type are used below.
                ElvotorConfig config = new ElvotorConfig(ref sProgID, ref sMerchantID, ref sTerminalNo, ref bOk, ref sTerminalID, ref sPrinterName, ref sPrinterType, ref TcpEmvPort);
                if (bOk == false)
                {
                    MessageBox.Show(sTerminalID, "ELVOTOR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                config.ConfigurationData.PrinterName = sPrinterName;
                config.ConfigurationData.PrinterType = sPrinterType;

                object oPrinter = null;
                object POSReceiptPrinter = POSRegister.GetType().InvokeMember("ReceiptPrinter", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, POSRegister, null);
                oPrinter = POSReceiptPrinter.GetType().InvokeMember("CO", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, POSReceiptPrinter, null);

                // For OPOS the name is read from the register's printer object; for any other type
                // a blank configured name falls back to the system default printer.
                if (sPrinterType == "OPOS")
                {
                    sPrinterName = (string)oPrinter.GetType().InvokeMember("DeviceName", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, oPrinter, null);
                }
                else
                {
                    if (sPrinterName.Trim() == "")
                    {       //Obtener Impresora por Default
                        sPrinterName = NativeMethods.DefaultPrinterName();
                    }
                }

                POSPrinterClass pPrinterManager = new POSPrinterClass(ref oPrinter, sPrinterName, config.ConfigurationData.PrinterType);
                POSMain Main = new POSMain(sProgID, sMerchantID.ToString(), sTerminalNo.ToString(), ref config.ConfigurationData, ref pPrinterManager, iSecurityLevel);
                Main.ShowDialog();

                Global.ElvotorData.Close();
                return true;
            } //Try
            catch (Exception ex)
            {
                ElvoTorUtils.LogException(ex);
                MessageBox.Show(ex.Message);
                return false;
            }
        }
	}
}
