// Runs the RapiBAC stand-in by hand: RapiBac.exe PORT KEY TERMINAL USER PASSWORD, with one account to try:
// ACCOUNT HOLDER ID CARD (colones, balance 0), and [DEBT] the same card as a credit card that owes DEBT colones.
// The point-of-sale program reaches it at the App.config
// endpoint of RapiBac2 (127.0.0.1:8214).
using System;
using System.Threading;

namespace RapiBac
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.WriteLine("RapiBac.exe PORT KEY TERMINAL USER PASSWORD [ACCOUNT HOLDER ID CARD [DEBT]]");
                return;
            }
            RapiBacServer server = new RapiBacServer(int.Parse(args[0]), args[1]);
            server.Terminal(args[2], args[3], args[4]);
            if (args.Length >= 9)
                server.AgregarCuenta(args[5], args[6], args[7], "colones", 0m, args[8]);
            if (args.Length >= 10)
                server.AgregarTarjeta(args[8], args[6], "colones", decimal.Parse(args[9], System.Globalization.CultureInfo.InvariantCulture));
            server.Start();
            Console.WriteLine("RapiBac listening on 127.0.0.1:" + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
