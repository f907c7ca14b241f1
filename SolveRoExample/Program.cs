// Example host of the SolveRo card-terminal library. It does the host point-of-sale's part and no more:
// it hands a merchant and a terminal to StandAlonePOSMain, which loads the terminal's configuration
// (SOLVERO_000100_0001.xml beside this program) and opens the terminal screen POSMain.
//   SolveRoExample.exe [merchant] [merchant number] [terminal number]
using System;

namespace SolveRoExample
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            string merchant = args.Length > 0 ? args[0] : "DEMO STORE";
            string merchantNumber = args.Length > 1 ? args[1] : "000100";
            string terminalNumber = args.Length > 2 ? args[2] : "0001";
            return new SolveRo.StandAlonePOSMain().Process(merchant, merchantNumber, terminalNumber) ? 0 : 1;
        }
    }
}
