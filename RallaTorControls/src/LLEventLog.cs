/*
 * Writes text log entries to timestamped files in ExeDir, controlled by an EventLog.xml config
 * holding State, MaxSize and CurrentLog. LoadConfig creates that config with defaults when it is
 * missing, then reads it. WriteLog loads it lazily until that succeeds, filters by State, opens
 * CurrentLog for append and switches to a new file once the open one exceeds fileSize.
 * checkLogExistence creates each new file and writes its name back to the config, so a later
 * instance appends to the same file. OnWriteLog lets a handler write the entry itself, and
 * OnLogEnded reports each file closed for size.
 */
using System;
using System.IO;
using System.Data;
using System.ComponentModel;

namespace RallaTor.Controls
{
    public class LLEventLog : System.ComponentModel.Component
    {
        /// <summary>
        /// The folder of this log's files; the path is joined by plain concatenation and needs its
        /// trailing separator.
        /// </summary>
        public string ExeDir;

        /// <summary>
        /// Stays false until a config row has been read. WriteLog calls LoadConfig again on every
        /// call while it is false.
        /// </summary>
        private bool loaded = false;
        /// <summary>
        /// Typed data set holding the Config table that is read from and written to EventLog.xml.
        /// </summary>
        private EventLog ds;
        /// <summary>
        /// Compared without regard to case. OFF and any unknown value write nothing, ON writes
        /// every entry, and ONLY_ERRORS writes only errorType "ERROR".
        /// </summary>
        private string state;
        /// <summary>
        /// 2097152 bytes is 2 MiB. A file longer than this when opened is closed and replaced
        /// before the entry is written.
        /// </summary>
        private long fileSize = 2097152L;
        private int maxSize;
        /// <summary>
        /// Full path of the current log. An empty value makes checkLogExistence create a new file.
        /// </summary>
        private string currentLog;

        private Container components = null;

        public event OnLogEndedEventHandler OnLogEnded;
        public event OnWriteLogEventHandler OnWriteLog;        

        /// <summary>
        /// This constructor neither sets ExeDir nor loads the config. The first WriteLog loads it,
        /// and if ExeDir is still null the paths resolve against the working directory.
        /// </summary>
        public LLEventLog(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

        }

        public LLEventLog(string exeDir)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            ExeDir = exeDir;

            LoadConfig();
        }

        public void LoadConfig()
        {
            loaded = false;

            ds = new EventLog();

            // The default config sets logging ON with an empty CurrentLog, so the first write
            // creates a log file.
            if (!File.Exists(ExeDir+"EventLog.xml"))
            {
                ds.Config.Clear();
                ds.Config.AddConfigRow("ON", 2500, "");
                ds.AcceptChanges();

                ds.WriteXml(ExeDir + "EventLog.xml", XmlWriteMode.IgnoreSchema);
            }
            
            try
            {
                // Cleared so that the default rows just added are not doubled by the read.
                ds.Clear();

                ds.ReadXml(ExeDir + "EventLog.xml");

                // Only the first Config row is used. A file with no rows leaves loaded false.
                if (ds.Config.Rows.Count > 0)
                {
                    state = ds.Config.Rows[0]["State"].ToString();
                    maxSize = int.Parse(ds.Config.Rows[0]["MaxSize"].ToString());
                    currentLog = ds.Config.Rows[0]["CurrentLog"].ToString();

                    loaded = true;
                }
            }
            catch (Exception e)
            {
                // Any read or parse failure, such as a non-numeric MaxSize, is printed and leaves
                // loading to be retried on the next write.
                Console.WriteLine(e.Message);
                loaded = false;                
            }
        }

        public void WriteLog(string errorType, string message)
        {
            if (!loaded) LoadConfig();
            // The second check stops the write when the retry also failed.
            if (!loaded) return;

            if (state.ToUpper() != "OFF")
            {
                if (state.ToUpper() == "ON" || (state.ToUpper() == "ONLY_ERRORS" && errorType == "ERROR")) 
                {
                    StreamWriter currentLogFile = null;

                    try
                    {

                        // Check existence of first log
                        checkLogExistence();

                        // Opened in append mode, so Length is the file's size before this entry.
                        currentLogFile = new StreamWriter(currentLog, true);
                        

                        // Check the size of the log file
                        if (currentLogFile.BaseStream.Length > fileSize)
                        {
                            // Notify the log file was closed 
                            string logName = currentLog;
                            // The full file is closed before the new name is made and before
                            // OnLogEnded hands its name to handlers.
                            currentLogFile.Close();
                            currentLog = "";
                            checkLogExistence();

                            if (OnLogEnded != null) OnLogEnded(logName);

                            // The entry that triggered the switch goes into the new file.
                            currentLogFile = new StreamWriter(currentLog, true);
                        }


                        // Write in the file whatever you want
                        if (OnWriteLog != null)
                        {
                            // The handler gets the open writer and must write the entry itself;
                            // the default timestamped line is skipped.
                            OnWriteLog(currentLogFile, message);
                        }
                        else
                        {
                            currentLogFile.WriteLine(DateTime.Now.ToString() + "   " + message);
                        }

                    }
                    catch(Exception e)
                    {
                        // Failures are printed and swallowed, so the entry is lost but the caller
                        // sees no exception.
                        Console.WriteLine(e.Message);                        
                    }
                    finally
                    {
                        // The writer is closed on every path, including when a handler throws.
                        if (currentLogFile != null) currentLogFile.Close();
                    }                    
                }
            }
        } 

        public void WriteLog(Exception e)
        {
            // Logged as ERROR, so it is written under both ON and ONLY_ERRORS.
            WriteLog("ERROR", e.ToString());            
        }        

        /// <summary>
        /// Creates a file only when currentLog is empty. Otherwise the stored path is kept, and the
        /// append-mode writer creates that file again if it is gone.
        /// </summary>
        private void checkLogExistence()    
        {
            if (currentLog == "")
            {
                // Name parts are not zero-padded, so a month of 3 and a minute of 5 appear as "3"
                // and "5".
                string fileName = ExeDir + "EventLog " + DateTime.Now.Year.ToString() + "-" + 
                                                                                    DateTime.Now.Month.ToString() + "-" + 
                                                                                    DateTime.Now.Day.ToString() + " " + 
                                                                                    DateTime.Now.Hour.ToString() + "-" + 
                                                                                    DateTime.Now.Minute.ToString() + "-" + 
                                                                                    DateTime.Now.Second.ToString() + 
                                                                                    ".log";
                FileStream fs = File.Create(fileName);
                fs.Close();

                ds.Config.Rows[0]["CurrentLog"] = fileName;
                currentLog = fileName;
                // Saving the name makes later instances append to this file instead of starting a
                // new one.
                ds.WriteXml(ExeDir + "EventLog.xml");
            }
        }
       
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        
        private void InitializeComponent()
        {
            //
            // LLEventLog
            //            
        }
    }
}
