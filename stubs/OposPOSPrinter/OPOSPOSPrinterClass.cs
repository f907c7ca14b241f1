// Stand-in for the OPOS receipt printer control behind ProgID "OPOS.POSPrinter" (a COM object that SolveRo
// reaches late-bound through InvokeMember). There is no COM and no printer here: this class keeps the OPOS
// rules of a receipt printer (Open, ClaimDevice, DeviceEnabled, ReleaseDevice, Close, result codes) and
// prints on paper's stead into the text file "<device name>.txt" beside the program, with the OPOS escape
// sequences taken out and each paper cut shown as a line. Mono's Interaction.CreateObject("OPOS.POSPrinter")
// finds it by its ProgId attribute.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace OposPOSPrinter
{
    [ProgId("OPOS.POSPrinter")]
    public class OPOSPOSPrinterClass
    {
        // OPOS states and result codes (UPOS specification).
        public const int OPOS_S_CLOSED = 1;
        public const int OPOS_S_IDLE = 2;
        public const int OPOS_SUCCESS = 0;
        public const int OPOS_E_CLOSED = 101;
        public const int OPOS_E_NOTCLAIMED = 103;
        public const int OPOS_E_DISABLED = 105;
        public const int OPOS_E_ILLEGAL = 106;
        public const int OPOS_E_NOEXIST = 109;

        private bool Claimed;
        private bool Enabled;

        public string DeviceName { get; private set; } = "";
        public int State { get; private set; } = OPOS_S_CLOSED;
        public int ResultCode { get; private set; } = OPOS_SUCCESS;
        public int MapMode { get; set; }
        public int RecLineChars { get; set; } = 42;
        public int RecLineSpacing { get; set; }
        public bool AsyncMode { get; set; }
        public bool CapRecPapercut { get { return true; } }
        public int RecLinesToPaperCut { get { return 4; } }

        /// <summary>The file this printer prints into.</summary>
        public string OutputFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DeviceName + ".txt"); }
        }

        private int Result(int Code)
        {
            ResultCode = Code;
            return Code;
        }

        public int Open(string Name)
        {
            if (State != OPOS_S_CLOSED)
                return Result(OPOS_E_ILLEGAL);
            DeviceName = Name;
            State = OPOS_S_IDLE;
            return Result(OPOS_SUCCESS);
        }

        public int ClaimDevice(int Timeout)
        {
            if (State == OPOS_S_CLOSED)
                return Result(OPOS_E_CLOSED);
            Claimed = true;
            return Result(OPOS_SUCCESS);
        }

        public bool DeviceEnabled
        {
            get { return Enabled; }
            set
            {
                if (State == OPOS_S_CLOSED)
                    Result(OPOS_E_CLOSED);
                else if (!Claimed)
                    Result(OPOS_E_NOTCLAIMED);
                else
                {
                    Enabled = value;
                    Result(OPOS_SUCCESS);
                }
            }
        }

        public int ReleaseDevice()
        {
            if (!Claimed)
                return Result(OPOS_E_ILLEGAL);
            Claimed = false;
            Enabled = false;
            return Result(OPOS_SUCCESS);
        }

        public int Close()
        {
            Claimed = false;
            Enabled = false;
            State = OPOS_S_CLOSED;
            return Result(OPOS_SUCCESS);
        }

        public int PrintNormal(int Station, string Data)
        {
            if (!Enabled)
                return Result(State == OPOS_S_CLOSED ? OPOS_E_CLOSED : OPOS_E_DISABLED);
            string text = Regex.Replace(Data, "\x1B\\|\\d*f?P", "\n----------------------------------------\n");
            text = Regex.Replace(text, "\x1B\\|\\d*[a-z]*[A-Z]", "");
            File.AppendAllText(OutputFile, text);
            return Result(OPOS_SUCCESS);
        }

        public int PrintBitmap(int Station, string FileName, int Width, int Alignment)
        {
            if (!Enabled)
                return Result(State == OPOS_S_CLOSED ? OPOS_E_CLOSED : OPOS_E_DISABLED);
            if (!File.Exists(FileName))
                return Result(OPOS_E_NOEXIST);
            File.AppendAllText(OutputFile, "[" + Path.GetFileName(FileName) + "]\n");
            return Result(OPOS_SUCCESS);
        }
    }
}
