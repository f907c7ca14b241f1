/*
 * Opens the main card-processing window without a host POS session, taking the merchant, merchant
 * number and terminal number directly from the caller. It builds an ElvotorConfig from them and
 * stops with its error text when bOk stays false. When the configured type is OPOS it creates the
 * printer object itself; otherwise it uses the configured or default printer name. POSMain then
 * runs modally, and the method returns true once the dialog closes, or false on an exception.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.VisualBasic;

namespace SolveRo
{
	public class StandAlonePOSMain
	{
        public bool Process(string Merchant, string MerchantNumber, string TerminalNumber)
        {
            try
            {
                GC.GetTotalMemory(true);

                bool bOk = false;
                string sTerminalID = "";
                string sPrinterName = "";
                string sPrinterType = "";
                int TcpEmvPort = -1;

                // The three caller values are passed by ref, so whatever the constructor leaves in
                // them is what POSMain receives.
                ElvotorConfig config = new ElvotorConfig(ref Merchant, ref MerchantNumber, ref TerminalNumber, ref bOk, ref sTerminalID, ref sPrinterName, ref sPrinterType, ref TcpEmvPort);
                if (bOk == false)
                {
                    MessageBox.Show(sTerminalID, "ELVOTOR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }

                config.ConfigurationData.PrinterName = sPrinterName;
                config.ConfigurationData.PrinterType = sPrinterType;

                // When OPOS.POSPrinter is not registered, CreateObject throws, the inner catch
                // reports it, and oPrinter stays null.
                object oPrinter = null;
                if (sPrinterType == "OPOS")
                {
                    try
                    {
                        oPrinter = Interaction.CreateObject("OPOS.POSPrinter"); 
                    }
                    catch (Exception ex)
                    {
                        ElvoTorUtils.LogException(ex);
                        ElvoTorUtils.LogMessage("Error Creating OPOS Printer Instance.");
                        MessageBox.Show("Error Creating OPOS Printer Instance." + ex.Message);
                    }
                }
                else
                {
                    if (sPrinterName.Trim() == "")
                    {       //Obtener Impresora por Default
                        sPrinterName = NativeMethods.DefaultPrinterName();
                    }
                }

                // For non-OPOS types oPrinter is passed as null together with the printer name.
                POSPrinterClass pPrinterManager = new POSPrinterClass(ref oPrinter, sPrinterName, config.ConfigurationData.PrinterType);

                // Passes -1 where the hooked entry point passes the cashier's security level.
                POSMain Main = new POSMain(Merchant, MerchantNumber, TerminalNumber, ref config.ConfigurationData, ref pPrinterManager, -1);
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
