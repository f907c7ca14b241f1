// Stand-in for the OPOS cash drawer control (COM interop library OposCashDrawer_1_9_Lib and the
// device behind ProgID "OPOS.CashDrawer"). There is no COM and no drawer here: the class below keeps
// the OPOS rules of a cash drawer (Open, Claim, DeviceEnabled, OpenDrawer, Close) in memory, answers
// with OPOS result codes and reports on the console when the drawer opens.
using System;
using System.Runtime.InteropServices;

namespace OposCashDrawer_1_9_Lib
{
    public interface IOPOSCashDrawer
    {
        int Open(string DeviceName);
        int Claim(int Timeout);
        bool DeviceEnabled { get; set; }
        int OpenDrawer();
        int Close();
    }

    public interface OPOSCashDrawer : IOPOSCashDrawer
    {
    }

    [ProgId("OPOS.CashDrawer")]
    public class OPOSCashDrawerClass : OPOSCashDrawer
    {
        // OPOS result codes (UPOS specification).
        public const int OPOS_SUCCESS = 0;
        public const int OPOS_E_CLOSED = 101;
        public const int OPOS_E_NOTCLAIMED = 103;
        public const int OPOS_E_DISABLED = 105;
        public const int OPOS_E_ILLEGAL = 106;
        public const int OPOS_E_NOEXIST = 109;

        private bool deviceEnabled;

        public string DeviceName { get; private set; }
        public bool Opened { get; private set; }
        public bool Claimed { get; private set; }
        public bool DrawerOpened { get; private set; }
        public int ResultCode { get; private set; }

        public int Open(string DeviceName)
        {
            if (Opened)
                return ResultCode = OPOS_E_ILLEGAL;
            if (string.IsNullOrEmpty(DeviceName))
                return ResultCode = OPOS_E_NOEXIST;
            this.DeviceName = DeviceName;
            Opened = true;
            return ResultCode = OPOS_SUCCESS;
        }

        public int Claim(int Timeout)
        {
            if (!Opened)
                return ResultCode = OPOS_E_CLOSED;
            if (Timeout < -1)
                return ResultCode = OPOS_E_ILLEGAL;
            Claimed = true;
            return ResultCode = OPOS_SUCCESS;
        }

        public bool DeviceEnabled
        {
            get { return deviceEnabled; }
            set
            {
                if (!Opened)
                    ResultCode = OPOS_E_CLOSED;
                else if (!Claimed)
                    ResultCode = OPOS_E_NOTCLAIMED;
                else
                {
                    deviceEnabled = value;
                    ResultCode = OPOS_SUCCESS;
                }
            }
        }

        public int OpenDrawer()
        {
            if (!Opened)
                return ResultCode = OPOS_E_CLOSED;
            if (!Claimed)
                return ResultCode = OPOS_E_NOTCLAIMED;
            if (!deviceEnabled)
                return ResultCode = OPOS_E_DISABLED;
            DrawerOpened = true;
            Console.WriteLine("Cash drawer '" + DeviceName + "' opened.");
            return ResultCode = OPOS_SUCCESS;
        }

        public int Close()
        {
            if (!Opened)
                return ResultCode = OPOS_E_CLOSED;
            deviceEnabled = false;
            Claimed = false;
            Opened = false;
            return ResultCode = OPOS_SUCCESS;
        }
    }
}
