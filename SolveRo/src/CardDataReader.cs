/*
 * Collects magnetic-stripe card data from one reader kind, chosen by Global.MSRType: keystrokes on
 * a form, a serial port, an OPOS card-reader proxy loaded by reflection, or a pinpad. Each source
 * appends raw text to the shared buffer stemp. TmrReadTracks_Tick then pulls a track 1 ("%B...?")
 * and a track 2 (";...?") out of that buffer, stores them and raises DataAvailable. The keyboard
 * path defers parsing until a 500 ms pause in typing. The serial, OPOS and pinpad paths call the
 * parser directly. Callers get the single instance from GetInstance, call Open, read after
 * DataAvailable, then empty the buffer with ClearData or Reset and finish with Close.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using OPOS.Proxy.Universal;
using System.Reflection;
using System.IO;

namespace SolveRo
{
	/// <summary>
	/// There is one shared instance, built by GetInstance from the Global settings; the private
	/// constructor keeps other code from creating more.
	/// </summary>
	class CardDataReader
    {
        #region "Constructor"
        /// <summary>
        /// For a serial reader the port name and any non-empty baud, data, stop and parity
        /// arguments are applied; empty ones leave the SerialPort defaults.
        /// </summary>
        private CardDataReader(string MSRType, string MSRName, Form frm, string _BaudRate, string _DataBits, string _StopBits, string _Parity)
        {
            //Timer initialization
            TmrReadTracks = new System.Windows.Forms.Timer();
            // The 500 ms interval is the quiet period after the last keypress before the keyboard
            // buffer is parsed. CaptureCardData_KeyPress disables and re-enables the timer on each
            // key, which restarts the count.
            TmrReadTracks.Interval = 500;
            // The timer starts disabled; in the shown code only the keyboard path enables it.
            TmrReadTracks.Enabled = false;
            //Assign timer handlers
            TmrReadTracks.Tick += new System.EventHandler(this.TmrReadTracks_Tick);

            string cAssemblyPath=String.Empty;

            // KEYBOARD needs nothing here because GetInstance attaches its handler. An unknown
            // type creates no device, so serialPort1 and OPOS_MSR stay null for later calls.
            switch (MSRType)
            {
                case "KEYBOARD":
                    break;
                case "SERIAL":
                    serialPort1 = new System.IO.Ports.SerialPort();
                    serialPort1.PortName = MSRName;
                    if (!String.IsNullOrEmpty(_BaudRate))
                        serialPort1.BaudRate = Convert.ToInt32(_BaudRate);
                    if (!String.IsNullOrEmpty(_DataBits))
                        serialPort1.DataBits = Convert.ToInt32(_DataBits);
                    if (!String.IsNullOrEmpty(_StopBits))
                        serialPort1.StopBits = (System.IO.Ports.StopBits)Enum.Parse(typeof(System.IO.Ports.StopBits), _StopBits, true);
                    if (!String.IsNullOrEmpty(_Parity))
                        serialPort1.Parity = (System.IO.Ports.Parity)Enum.Parse(typeof(System.IO.Ports.Parity), _Parity, true);
                    // SerialPort raises DataReceived on a secondary thread, so parsing and the
                    // DataAvailable event for serial input run off the UI thread.
                    serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(serialPort1_DataReceived);
                    break;
                case "UPOS":
                    // The proxy DLL is loaded by full path from the application's base directory;
                    // if the file is missing, LoadFile throws.
                    cAssemblyPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OPOS.Proxy.IBMMSR.dll");
                    OPOSMSR_Assembly = System.Reflection.Assembly.LoadFile(cAssemblyPath);
                    OPOSMSRClass = OPOSMSR_Assembly.GetType("OPOS.Proxy.IBMMSR.IBMOPOSMSRClass");
                    OPOS_MSR = OPOSMSR_Assembly.CreateInstance("OPOS.Proxy.IBMMSR.IBMOPOSMSRClass");
                    // Both proxy events are hooked by reflection using delegate types from
                    // UniversalMSRClass. AddEventHandler throws if those types do not match the
                    // proxy's event types.
                    OPOS_MSR.GetType().GetEvent("OnLogMessage").AddEventHandler(OPOS_MSR, new UniversalMSRClass.MSRLogEventHandler(OnLogMessage));
                    OPOS_MSR.GetType().GetEvent("OnDataAvailable").AddEventHandler(OPOS_MSR, new UniversalMSRClass.MSRDataAvailEventHandler(OnMSRDataAvailable));
                    break;
                case "PINPADVX810":
                    // The pinpad object is kept in Global, and Open and GetCardData use it later.
                    Global.PinpadObject = PWPinpad.GetInstance();
                    break;
                default:
                    break;
            }
        }

        //Singleton pattern
		private static CardDataReader _Instance;
		static CardDataReader() //initializes _Instance to null
		{
		}
        /// <summary>
        /// Only the first call builds the reader, using the Global settings at that moment. Later
        /// changes to those settings do not rebuild it, although the switch below reads
        /// Global.MSRType again on every call.
        /// </summary>
        public static CardDataReader GetInstance(Form frm)
		{
			if (_Instance == null)
			{
                _Instance = new CardDataReader(Global.MSRType, Global.ComPort, frm, Global.BaudRate, Global.DataBits, Global.StopBits, Global.Parity);
			}

            // For a keyboard reader the KeyPress handler is attached at most once per form, so
            // calling twice with the same form does not feed each key into the buffer twice.
            switch (Global.MSRType)
            {
                case "KEYBOARD":
                    if (frm != null)
                    {
                        // Removing the handler before adding it means repeated calls leave exactly
                        // one subscription on a form. Removing a handler that was never added does
                        // nothing.
                        frm.KeyPress -= new KeyPressEventHandler(_Instance.CaptureCardData_KeyPress);
                        frm.KeyPress += new KeyPressEventHandler(_Instance.CaptureCardData_KeyPress);
                    }
                    break;
            }
			return _Instance;
		}
        #endregion
        #region "Variables"
        private System.IO.Ports.SerialPort serialPort1;
        /// <summary>
        /// Holds the track 1 and track 2 text joined together from the last parse that found a
        /// track.
        /// </summary>
        public string s = "";
        /// <summary>
        /// The raw input buffer. Each source appends to it or overwrites it, and TmrReadTracks_Tick
        /// consumes and trims it.
        /// </summary>
        private string stemp = "";
        private string track1 = "";
        public string Track1
        {
            get { return (track1); }
            set { track1 = value; }
        }
        private string track2 = "";
        public string Track2
        {
            get { return (track2); }
            set { track2 = value; }
        }
        private string track3 = "";
        public string Track3
        {
            get { return (track3); }
            set { track3 = value; }
        }
        private System.Windows.Forms.Timer TmrReadTracks;
        /// <summary>
        /// The OPOS proxy is held only as an object, so Open, Close and the event hooks all go
        /// through reflection.
        /// </summary>
        object OPOS_MSR = null;
        Assembly OPOSMSR_Assembly;
        Type OPOSMSRClass = null;
        #endregion
        #region "DataAvailable event"

        //Event definition
        public event DataAvailableHandler DataAvailable;
        //Event signature
        public delegate void DataAvailableHandler(Object sender, DataAvailableEventArgs e);
        //Event signalling
        public bool bDataReceived = false;
        /// <summary>
        /// This property can only be set. Assigning it stores the flag and raises DataAvailable,
        /// even when the value is false, as Reset does.
        /// </summary>
        public Object DataReceived
        {
            set
            {
                bDataReceived = (bool)(value);
                OnDataAvailable();
            }
        }
        protected void OnDataAvailable()
        {
            // Copying the delegate to a local first means a subscriber leaving between the null
            // check and the call cannot cause a null invocation.
            DataAvailableHandler handler = DataAvailable;
            if (handler != null)
                handler(this, new DataAvailableEventArgs(bDataReceived));
        }
        //used to prevent memory leaks
        public void ResetSubscriptions()
        {
            // Drops every subscriber. The singleton outlives the forms that subscribe, so their
            // handlers would otherwise stay attached.
            DataAvailable = null;
        }
        #endregion
        #region "Public methods to call from Main application"
        /// <summary>
        /// Empties all buffers like Reset does, but without raising DataAvailable.
        /// </summary>
        public void ClearData()
        {
            s = ""; stemp = ""; track1 = ""; track2 = ""; track3 = "";
            bDataReceived = false;
        }
        /// <summary>
        /// Extracts Track1 and Track2 from the captured data and signals when data is available
        /// </summary>
        void TmrReadTracks_Tick(object sender, EventArgs e)
        {
            try
            {
                // Input shorter than 20 characters is thrown away. The timer is not disabled on
                // this path, so on the keyboard path it ticks again after 500 ms. Example: a pause
                // after 15 keystrokes loses those 15 characters.
                if (stemp.Length < 20)
                {
                    stemp = "";
                    return;
                }

                // The `[\S\s]{1,}` part matches any characters. Each pattern is run only on the
                // text up to the first '?', so a match ends at that '?'.
                string patternTrack1 = "%B[\\S\\s]{1,}\\?";
                string patternTrack2 = ";[\\S\\s]{1,}\\?";

                s = "";
                // If "%B" is absent, start is 0 and the whole buffer is kept.
                int start = (stemp.IndexOf("%B") >= 0 ? stemp.IndexOf("%B") : 0);
                stemp = stemp.Substring(start, stemp.Length - start);

                // If there is no '?', end is 0 and Substring(0, 1) passes one character, which
                // cannot match. Example: for "%B1234^NAME^2512?;1234=2512?" the text
                // "%B1234^NAME^2512?" is tested and becomes Track1.
                int end = (stemp.IndexOf('?') >= 0 ? stemp.IndexOf("?") : 0);
                int size = end;
                MatchCollection matchList = System.Text.RegularExpressions.Regex.Matches(stemp.Substring(0, size + 1), patternTrack1);
                if (matchList.Count > 0)
                {
                    s = s + matchList[0].Value;
                    Track1 = s;
                    // Replace removes every copy of the track 1 text, leaving ";1234=2512?" in the
                    // example for the track 2 search.
                    stemp = stemp.Replace(s, "");
                }

                // Track 2 is searched the same way, starting from the first ';' (or from index 0
                // if there is none) up to the next '?'.
                start = (stemp.IndexOf(';') >= 0 ? stemp.IndexOf(";") : 0);
                stemp = stemp.Substring(start, stemp.Length - start);
                end = (stemp.IndexOf('?') >= 0 ? stemp.IndexOf("?") : 0);
                size = end;
                MatchCollection matchList2 = System.Text.RegularExpressions.Regex.Matches(stemp.Substring(0, size + 1), patternTrack2);
                if (matchList2.Count > 0)
                {
                    s = s + matchList2[0].Value;
                    Track2 = matchList2[0].Value;
                    // A track 2 longer than 40 characters empties the buffer and returns without
                    // raising the event. Track2 has already been assigned by then, and the timer
                    // stays enabled.
                    if (matchList2[0].Value.Length > 40)
                    {
                        stemp = "";
                        return;
                    }
                }
                // The timer stops once parsing gets this far. stemp still holds the track 2 text
                // until ClearData or Reset empties it.
                TmrReadTracks.Enabled = false;
                if (s != "")
                {
                    DataReceived = true;
                }
            }
            catch (Exception err)
            {
                // Failures such as an out-of-range Substring are logged and swallowed, so no event
                // is raised.
                ElvoTorUtils.LogException(err);
            }
        }
        /// <summary>
        /// Unlike ClearData, this raises DataAvailable with false, so subscribers see the data
        /// being withdrawn.
        /// </summary>
        public bool Reset()
        {
            s = ""; stemp = ""; track1 = ""; track2 = ""; track3 = "";
            DataReceived = false;
            return true;
        }

        /// <summary>
        /// SERIAL opens the port only when Global.ComPort is non-empty and discards any bytes
        /// already waiting. UPOS passes ComPort as the device name to the proxy's Open and succeeds
        /// only on OposSuccess (0). KEYBOARD and unknown types return true. A null ComPort throws
        /// inside the try and yields false.
        /// </summary>
        public bool Open()
        {
            object[] parameters = new object[1];
            try
            {
                switch (Global.MSRType)
                {
                    case "SERIAL":
                        if (Global.ComPort.CompareTo("") != 0)
                        {
                            serialPort1.Open();
                            serialPort1.DiscardInBuffer();
                        }
                        break;
                    case "UPOS":
                        if (Global.ComPort.CompareTo("") != 0)
                        {
                            parameters[0] = Global.ComPort;
                            return (Int32)OPOS_MSR.GetType().GetMethod("Open").Invoke(OPOS_MSR, parameters) == OPOS.OposSuccess ? true : false;
                        }
                        break;
                    case "PINPADVX810":
                        return Global.PinpadObject.Open();
                }
                return true;
            }
            catch (Exception err)
            {
                ElvoTorUtils.LogException(err);
                return false;
            }
        }

        /// <summary>
        /// The serial port is disposed as well as closed. UPOS invokes the proxy's Close with no
        /// arguments and reports success only on OposSuccess.
        /// </summary>
        public bool Close()
        {
            object[] parameters = new object[0];
            try
            {
                switch (Global.MSRType)
                {
                    case "KEYBOARD":
                        break;
                    case "SERIAL":
                        serialPort1.Close();
                        serialPort1.Dispose();
                        break;
                    case "UPOS":
                        return (Int32)OPOS_MSR.GetType().GetMethod("Close").Invoke(OPOS_MSR, parameters) == OPOS.OposSuccess ? true : false;
                    case "PINPADVX810":
                        return true;
                }
                return true;
            }
            catch (Exception err)
            {
                ElvoTorUtils.LogException(err);
                return false;
            }
        }

        #endregion
        #region "List private functions here"
        /// <summary>
        /// Reads setup info in Verifome scanner
        /// </summary>
        /// <returns>true (success) or false (failure)</returns>
        public bool readDevSetup()
        {
            // Writes a fixed command to the serial port and returns true once the write succeeds.
            // Any reply arrives through serialPort1_DataReceived into stemp. A missing or closed
            // port throws here and yields false.
            try
            {
                byte[] SetupCmdTag = new byte[4];
                SetupCmdTag[0] = 0x01;
                SetupCmdTag[1] = 0x04;
                SetupCmdTag[2] = 0x00;
                SetupCmdTag[3] = 0x05;
                this.serialPort1.Write(SetupCmdTag, 0, 4);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reads connected printer info in Verifome
        /// </summary>
        /// <returns>true/false</returns>
        public bool readDevInfo()
        {
            // Works like readDevSetup with a different fixed 4-byte command. True means only that
            // the bytes were written.
            try
            {
                byte[] DevInfoCmdTag = new byte[4];
                DevInfoCmdTag[0] = 0x13;
                DevInfoCmdTag[1] = 0x04;
                DevInfoCmdTag[2] = 0x00;
                DevInfoCmdTag[3] = 0x17;
                this.serialPort1.Write(DevInfoCmdTag, 0, 4);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// pings pc for check if the Verifome is read; perform full auto-ID
        /// </summary>
        public bool OnlineCheck()
        {
            // Another fixed 4-byte write. Its result reflects the write alone, not any answer from
            // the device.
            try
            {
                byte[] OnlineCmdTag = new byte[4];
                OnlineCmdTag[0] = 0x0D;
                OnlineCmdTag[1] = 0x04;
                OnlineCmdTag[2] = 0x00;
                OnlineCmdTag[3] = 0x09;
                this.serialPort1.Write(OnlineCmdTag, 0, 4);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Sets Verifome in read-password mode
        /// </summary>
        public bool ReadPassw()
        {
            // Fixed 4-byte write; exceptions become false.
            try
            {
                byte[] PasswCmdTag = new byte[4];
                PasswCmdTag[0] = 0x05;
                PasswCmdTag[1] = 0x04;
                PasswCmdTag[2] = 0x00;
                PasswCmdTag[3] = 0x01;
                this.serialPort1.Write(PasswCmdTag, 0, 4);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Sets Verifome in read-serial-card mode
        /// </summary>
        public bool ReadSC()
        {
            // The only command here that is 8 bytes long; it is written in one call.
            try
            {
                byte[] SCCmdTag = new byte[8];
                SCCmdTag[0] = 0x04;
                SCCmdTag[1] = 0x08;
                SCCmdTag[2] = 0x00;
                SCCmdTag[3] = 0x05;
                SCCmdTag[4] = 0x00;
                SCCmdTag[5] = 0x09;
                SCCmdTag[6] = 0x01;
                SCCmdTag[7] = 0x01;
                serialPort1.Write(SCCmdTag, 0, 8);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Sleeping 1 s on the event thread lets the rest of the swipe arrive before reading. The
        /// characters are decoded with the port's encoding, appended to stemp and parsed at once
        /// rather than through the timer.
        /// </summary>
        void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                System.Threading.Thread.Sleep(1000);
                char[] resp = new char[serialPort1.BytesToRead];
                serialPort1.Read(resp, 0, serialPort1.BytesToRead);
                stemp += new string(resp);
                TmrReadTracks_Tick(null, null);
            }
            catch (Exception err)
            {
                ElvoTorUtils.LogException(err);
            }

        }

        /// <summary>
        /// Only messages of type 'E' are logged; all other proxy messages are dropped.
        /// </summary>
        void OnLogMessage(Object sender, UniversalMSRClass.MSRLogEventArgs data)
        {
            if (data.MessageType == 'E')
            {
                ElvoTorUtils.LogMessage("MSR ERROR:" + data.LogMessage);
            }
        }
        /// <summary>
        /// Reads with an empty Track2 are ignored. The '%', ';' and '?' markers are added back so
        /// the parser's patterns can match. Because the track 1 pattern needs "%B", track 1 is
        /// found only when the proxy's Track1 starts with B. When there is no Track1, the new text
        /// is appended to whatever stemp already holds.
        /// </summary>
        void OnMSRDataAvailable(Object sender, UniversalMSRClass.MSRDataAvailArgs data)
        {
            if (data.Track2 != "")
            {
                if (data.Track1 != "")
                    stemp = "%" + data.Track1 + "?";
                stemp = stemp + ";" + data.Track2 + "?";
                TmrReadTracks_Tick(null,null);
            }
        }
        #endregion
        #region "PinPad Methods"
        /// <summary>
        /// Resets the pinpad, then repaints the form and pumps messages so the screen is current
        /// before the blocking GetCardData call. Both Captured and Cancel feed the returned tracks
        /// into the parser, while KeyError does not. The pinpad status is returned unchanged.
        /// </summary>
        public PinPad.Common.UniversalPinPad.PinPadProcessStatus GetCardData(ref PinPad.Common.PinpadDataClass PinPadData, Form frm)
        {
            Global.PinpadObject.Reset();
            frm.Invalidate();
            frm.Update();
            frm.Refresh();
            Application.DoEvents();
            PinPad.Common.UniversalPinPad.PinPadProcessStatus iRet = Global.PinpadObject.GetCardData(ref PinPadData);
            switch (iRet)
            {

                case PinPad.Common.UniversalPinPad.PinPadProcessStatus.Captured:
                case PinPad.Common.UniversalPinPad.PinPadProcessStatus.Cancel:
                    if (PinPadData.Track1 != "")
                        stemp = "%" + PinPadData.Track1 + "?";
                    stemp = stemp + ";" + PinPadData.Track2 + "?";
                    TmrReadTracks_Tick(null, null);
                    break;
                case PinPad.Common.UniversalPinPad.PinPadProcessStatus.KeyError:
                    break;
            }
            return iRet;
        }
        #endregion
        /// <summary>
        /// Remaps characters into the track markers and separators the parser expects: '&amp;' to
        /// '^', '_' to '?', 'Ñ' or 'ñ' to ';', '¿' or '¡' to '=', '-' to '/' and 'b' to 'B'. The
        /// last mapping lets "%b" become "%B".
        /// </summary>
        private void CaptureCardData_KeyPress(object sender, KeyPressEventArgs e)
        {
          
            try
            {
                // Stopping the timer here and starting it again after the append restarts the 500
                // ms wait. The parse therefore runs only 500 ms after the last key.
                TmrReadTracks.Enabled = false;
                switch (e.KeyChar)
                {
                    case '&':
                        e.KeyChar = '^';
                        break;
                    case '_':
                        e.KeyChar = '?';
                        break;
                    case 'Ñ':
                        e.KeyChar = ';';
                        break;
                    case 'ñ':
                        e.KeyChar = ';';
                        break;
                    case '¿':
                        e.KeyChar = '=';
                        break;
                    case '-':
                        e.KeyChar = '/';
                        break;
                    case '¡':
                        e.KeyChar = '=';
                        break;
                    case 'b':
                        e.KeyChar = 'B';
                        break;
                }
                stemp += e.KeyChar;
				TmrReadTracks.Enabled = true;
            }
            catch (Exception err)
            {
                ElvoTorUtils.LogException(err);
               
            }
        }
    }
}
