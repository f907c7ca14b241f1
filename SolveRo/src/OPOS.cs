/*
 * Integer codes from the OPOS standard: device states from 1 to 4, success as 0, general errors
 * from 101 to 114, and open-result codes in the 300 and 400 ranges. There are also negative
 * printer bitmap alignment values. In the shown code only OposSuccess is compared against, where
 * CardDataReader checks the results of the proxy's Open and Close.
 */
namespace SolveRo
{
    internal static class OPOS
    {
        public const int OposSClosed = 1;
        public const int OposSIdle = 2;
        public const int OposSBusy = 3;
        public const int OposSError = 4;

        /// <summary>
        /// Zero is the only result CardDataReader treats as success; every other value makes Open
        /// or Close return false.
        /// </summary>
        public const int OposSuccess = 0;

        public const int OposEClosed = 101;
        public const int OposEClaimed = 102;
        public const int OposENotclaimed = 103;
        public const int OposENoservice = 104;
        public const int OposEDisabled = 105;
        public const int OposEIllegal = 106;
        public const int OposENohardware = 107;
        public const int OposEOffline = 108;
        public const int OposENoexist = 109;
        public const int OposEExists = 110;
        public const int OposEFailure = 111;
        public const int OposETimeout = 112;
        public const int OposEBusy = 113;
        public const int OposEExtended = 114;

        public const int Oposopenerr = 300;

        public const int OposOrAlreadyopen = 301;
        public const int OposOrRegbadname = 302;
        public const int OposOrRegprogid = 303;
        public const int OposOrCreate = 304;
        public const int OposOrBadif = 305;
        public const int OposOrFailedopen = 306;
        public const int OposOrBadversion = 307;

        public const int Oposopenerrso = 400;

        public const int OposOrsNoport = 401;
        public const int OposOrsNotsupported = 402;
        public const int OposOrsConfig = 403;
        public const int OposOrsSpecific = 450;

        /// <summary>
        /// These negative values pick a bitmap alignment; -11 keeps the bitmap's position as it is.
        /// </summary>
        public const int PTR_BM_ASIS = -11;
        public const int PTR_BM_LEFT = -1;
        public const int PTR_BM_CENTER = -2;
        public const int PTR_BM_RIGHT = -3;
    }
}
