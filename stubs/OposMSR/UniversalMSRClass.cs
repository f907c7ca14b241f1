// Stand-in for the outside OPOS MSR proxy library OPOS.Proxy.Universal: the event types a magnetic stripe
// reader proxy raises (log messages and the tracks of a swiped card). SolveRo only builds these delegates
// and reads these arguments; the reader itself is loaded by file name at run time.
using System;

namespace OPOS.Proxy.Universal
{
    public class UniversalMSRClass
    {
        public delegate void MSRLogEventHandler(object sender, MSRLogEventArgs data);

        public delegate void MSRDataAvailEventHandler(object sender, MSRDataAvailArgs data);

        public class MSRLogEventArgs : EventArgs
        {
            public string LogMessage = "";
            public char MessageType;
        }

        public class MSRDataAvailArgs : EventArgs
        {
            public string Track1 = "";
            public string Track2 = "";
        }
    }
}
