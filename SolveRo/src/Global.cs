using PinPad.Common;

namespace SolveRo
{
    /// <summary>
    /// Process-wide state of the terminal: the journal store and the card reader and PIN pad settings.
    /// ElvotorConfig opens the store for the terminal it loads; the reader and PIN pad keep their defaults
    /// (keyboard reader, no PIN pad) unless a host sets them.
    /// </summary>
    public static class Global
    {
        public static ElvotorDataClass ElvotorData = new ElvotorDataClass();

        public static PinpadDataClass PinPadData = new PinpadDataClass();
        public static UniversalPinPad.PinPadProcessStatus PinpadStatus = UniversalPinPad.PinPadProcessStatus.READY;
        public static UniversalPinPad.PinPadType PinpadType = UniversalPinPad.PinPadType.NONE;
        public static UniversalPinPad PinpadObject;

        /// <summary>Card reader: KEYBOARD, SERIAL, UPOS or PINPADVX810.</summary>
        public static string MSRType = "KEYBOARD";
        public static string ComPort = "";
        public static string BaudRate = "9600";
        public static string DataBits = "8";
        public static string StopBits = "1";
        public static string Parity = "None";
    }
}
