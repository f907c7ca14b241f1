/*
 * Opens a cash drawer through an OPOS control. Main creates the COM object, then opens, claims and
 * enables the device, pops the drawer and closes it. Each step relies on the one before it.
 */
namespace consoleCash
{
    using global::Microsoft.VisualBasic;
    using global::Microsoft.VisualBasic.CompilerServices;
    using global::OposCashDrawer_1_9_Lib;
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    [StandardModule]
    internal sealed class Module1
    {
        [AccessedThroughProperty("Testcash")]
        private static OPOSCashDrawer _Testcash;
        public static OPOSCashDrawer Testcash
        {
            [DebuggerNonUserCode]
            get
            {
                return _Testcash;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                _Testcash = value;
            }
        }

        [STAThread]
        public static void Main()
        {
            Console.BackgroundColor = ConsoleColor.Cyan;
            // Creates the control registered under the ProgID "OPOS.CashDrawer" through COM.
            Testcash = (OPOSCashDrawer)Interaction.CreateObject("OPOS.CashDrawer", "");
            object objectValue = ((IOPOSCashDrawer)Testcash).Open("cashdrawer");
            // Claim takes a timeout in milliseconds. The device must be claimed and enabled before
            // OpenDrawer.
            objectValue = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(Testcash, null, "Claim", new object[] { 1000 }, null, null, null));
            ((IOPOSCashDrawer)Testcash).DeviceEnabled = true;
            ((IOPOSCashDrawer)Testcash).OpenDrawer();
            // Close releases the device.
            objectValue = ((IOPOSCashDrawer)Testcash).Close();
        }
    }
}
