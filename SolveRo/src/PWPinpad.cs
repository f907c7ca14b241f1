using PinPad.Common;

namespace SolveRo
{
    /// <summary>
    /// The terminal's one PIN pad, of the type and on the port in Global.
    /// </summary>
    public class PWPinpad : UniversalPinPad
    {
        private static PWPinpad _Instance;

        private PWPinpad() : base(Global.PinpadType, Global.ComPort)
        {
        }

        public static PWPinpad GetInstance()
        {
            if (_Instance == null)
                _Instance = new PWPinpad();
            return _Instance;
        }
    }
}
