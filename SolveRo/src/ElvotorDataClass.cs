using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;

namespace SolveRo
{
    /// <summary>
    /// The terminal's own store: the journal of its transactions (open batch, batch being settled, settled
    /// batches, reversals still to send), the batch number and state of each acquirer, and the log. It is
    /// kept in SOLVERO_Data.xml beside the host program and written on every change. Journal lookups leave a
    /// cursor that GetNextJournalRecord and GetPrevJournalRecord walk, newest record first.
    /// </summary>
    public class ElvotorDataClass
    {
        /// <summary>The acquirers of the loaded configuration, which journal records point into.</summary>
        public AcquirerRecord[] Acquirers = new AcquirerRecord[0];

        private const string OPEN = "OPEN", SETTLING = "SETTLING", SETTLED = "SETTLED", PENDING = "PENDING";

        // Journal columns: every plain field of a transaction record but the card tracks, which are not kept.
        private static readonly FieldInfo[] Fields = typeof(ElvotorCompleteTransactionClass).GetFields()
            .Where(f => (f.FieldType.IsPrimitive || f.FieldType == typeof(string)) && f.Name != "sTRACK1" && f.Name != "sTRACK2").ToArray();

        private DataSet Store;
        private List<DataRow> Cursor = new List<DataRow>();
        private int Position = -1;

        private static string FileName
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SOLVERO_Data.xml"); }
        }

        #region Connection
        public bool Open(ref string RC)
        {
            if (Store != null)
                return true;
            try
            {
                DataSet ds = new DataSet("SOLVERO");
                DataTable journal = ds.Tables.Add("JOURNAL");
                journal.Columns.Add("MERCHANT");
                journal.Columns.Add("MERCHANTNUMBER");
                journal.Columns.Add("TERMINALNUMBER");
                journal.Columns.Add("STATE");
                foreach (FieldInfo f in Fields)
                    journal.Columns.Add(f.Name, f.FieldType);
                DataTable batch = ds.Tables.Add("BATCH");
                batch.Columns.Add("MERCHANT");
                batch.Columns.Add("MERCHANTNUMBER");
                batch.Columns.Add("TERMINALNUMBER");
                batch.Columns.Add("AQID", typeof(int));
                batch.Columns.Add("BATCHNO", typeof(int));
                batch.Columns.Add("STATUS");
                DataTable log = ds.Tables.Add("LOG");
                log.Columns.Add("LOGDATE", typeof(DateTime));
                log.Columns.Add("MERCHANT");
                log.Columns.Add("MERCHANTNUMBER");
                log.Columns.Add("TERMINALNUMBER");
                log.Columns.Add("MESSAGE");
                if (File.Exists(FileName))
                    ds.ReadXml(FileName, XmlReadMode.IgnoreSchema);
                Store = ds;
                RC = "";
                return true;
            }
            catch (Exception ex)
            {
                ElvoTorUtils.LogException(ex);
                RC = "Error opening " + FileName + ": " + ex.Message;
                return false;
            }
        }

        public void Close()
        {
            DisConnect();
        }

        public void DisConnect()
        {
            Store = null;
            Cursor.Clear();
            Position = -1;
        }

        public void Reconnect()
        {
            string RC = "";
            DisConnect();
            Open(ref RC);
        }

        private DataSet Data
        {
            get
            {
                string RC = "";
                Open(ref RC);
                return Store;
            }
        }

        private void Save()
        {
            Store.WriteXml(FileName, XmlWriteMode.IgnoreSchema);
        }
        #endregion

        #region Rows
        private IEnumerable<DataRow> TerminalRows(string Table, string Merchant, string MerchantNumber, string TerminalNumber)
        {
            return Data.Tables[Table].Rows.Cast<DataRow>().Where(r => (string)r["MERCHANT"] == Merchant
                && (string)r["MERCHANTNUMBER"] == MerchantNumber && (string)r["TERMINALNUMBER"] == TerminalNumber);
        }

        private IEnumerable<DataRow> Journal(string Merchant, string MerchantNumber, string TerminalNumber, string State, int AQID)
        {
            return TerminalRows("JOURNAL", Merchant, MerchantNumber, TerminalNumber)
                .Where(r => (string)r["STATE"] == State && (AQID == 99 || (int)r["AQID"] == AQID))
                .OrderByDescending(r => (int)r["JournalSequency"]);
        }

        private DataRow Batch(string Merchant, string MerchantNumber, string TerminalNumber, int AQID)
        {
            DataRow row = TerminalRows("BATCH", Merchant, MerchantNumber, TerminalNumber).FirstOrDefault(r => (int)r["AQID"] == AQID);
            if (row == null)
            {
                row = Data.Tables["BATCH"].Rows.Add(Merchant, MerchantNumber, TerminalNumber, AQID, 1, OPEN);
                Save();
            }
            return row;
        }

        /// <summary>Fills a record from a journal row, with its acquirer, issuer and card looked up.</summary>
        private void Fill(DataRow Row, ElvotorBriefTransactionClass Record)
        {
            foreach (FieldInfo f in Fields)
                if (f.DeclaringType.IsInstanceOfType(Record))
                    f.SetValue(Record, Row[f.Name]);
            Record.AQPtr = null;
            Record.ISPtr = null;
            Record.CRPtr = null;
            AcquirerUtils.SetAQData(ref Record.AQPtr, ref Record.ISPtr, Record.AQID, Record.ISID, ref Acquirers);
            if (Record.ISPtr != null)
                Record.CRPtr = Record.ISPtr.Cards.FirstOrDefault(c => c.CRID == Record.CRID);
        }

        private bool Walk(ref ElvotorBriefTransactionClass Record, int Step)
        {
            if (Position + Step < 0 || Position + Step >= Cursor.Count)
                return false;
            Position += Step;
            if (Record == null)
                Record = new ElvotorBriefTransactionClass();
            Fill(Cursor[Position], Record);
            return true;
        }
        #endregion

        #region Journal
        /// <summary>
        /// Puts the cursor on the open journal of the terminal, newest first. A non-empty card account,
        /// authorization or invoice, or a sequence other than 0, narrows it to the matching records.
        /// </summary>
        public bool FindJournal(string Merchant, string MerchantNumber, string TerminalNumber, string CardAccount, string AutID, string Invoice, int JournalSequency)
        {
            Cursor = Journal(Merchant, MerchantNumber, TerminalNumber, OPEN, 99)
                .Where(r => (CardAccount == "" || (string)r["CardAccount"] == CardAccount) && (AutID == "" || (string)r["sAUTID"] == AutID)
                    && (Invoice == "" || (string)r["sINVOICE"] == Invoice) && (JournalSequency == 0 || (int)r["JournalSequency"] == JournalSequency))
                .ToList();
            Position = -1;
            return Cursor.Count > 0;
        }

        /// <summary>
        /// Returns 1 and puts the cursor on them when the terminal has reversals the host never answered;
        /// 0 otherwise.
        /// </summary>
        public int FindReversal(string Merchant, string MerchantNumber, string TerminalNumber)
        {
            Cursor = Journal(Merchant, MerchantNumber, TerminalNumber, OPEN, 99)
                .Where(r => (char)r["sTTYPE"] == 'R' && (string)r["sRCODE"] == "").ToList();
            Position = -1;
            return Cursor.Count > 0 ? 1 : 0;
        }

        public bool GetNextJournalRecord(ref ElvotorBriefTransactionClass Record)
        {
            return Walk(ref Record, 1);
        }

        public bool GetPrevJournalRecord(ref ElvotorBriefTransactionClass Record)
        {
            return Walk(ref Record, -1);
        }

        public bool GetDetailedJournal(int JournalSequency, ref ElvotorCompleteTransactionClass Record)
        {
            DataRow row = Data.Tables["JOURNAL"].Rows.Cast<DataRow>().FirstOrDefault(r => (int)r["JournalSequency"] == JournalSequency);
            if (row == null)
                return false;
            if (Record == null)
                Record = new ElvotorCompleteTransactionClass();
            Fill(row, Record);
            return true;
        }

        /// <summary>
        /// Writes a transaction to the open journal: a new record (given the next sequence) when it has
        /// none yet, else over its record.
        /// </summary>
        internal void SaveJournal(string Merchant, string MerchantNumber, string TerminalNumber, ElvotorCompleteTransactionClass Record)
        {
            DataTable journal = Data.Tables["JOURNAL"];
            DataRow row = journal.Rows.Cast<DataRow>().FirstOrDefault(r => (int)r["JournalSequency"] == Record.JournalSequency);
            if (Record.JournalSequency == 0 || row == null)
            {
                Record.JournalSequency = journal.Rows.Cast<DataRow>().Select(r => (int)r["JournalSequency"]).DefaultIfEmpty(0).Max() + 1;
                row = journal.NewRow();
                row["MERCHANT"] = Merchant;
                row["MERCHANTNUMBER"] = MerchantNumber;
                row["TERMINALNUMBER"] = TerminalNumber;
                row["STATE"] = OPEN;
                journal.Rows.Add(row);
            }
            foreach (FieldInfo f in Fields)
                row[f.Name] = f.GetValue(Record) ?? "";
            Save();
        }

        /// <summary>The terminal's next invoice number, one past the highest it ever used.</summary>
        internal string NextInvoice(string Merchant, string MerchantNumber, string TerminalNumber)
        {
            int last = TerminalRows("JOURNAL", Merchant, MerchantNumber, TerminalNumber)
                .Select(r => { int n; int.TryParse((string)r["sINVOICE"], out n); return n; }).DefaultIfEmpty(0).Max();
            return (last + 1).ToString("000000");
        }
        #endregion

        #region Batch
        public bool CurrentBatch(string Merchant, string MerchantNumber, string TerminalNumber, int AQID, ref string BatchNo)
        {
            BatchNo = ((int)Batch(Merchant, MerchantNumber, TerminalNumber, AQID)["BATCHNO"]).ToString("000000");
            return true;
        }

        public bool BatchPending(string Merchant, string MerchantNumber, string TerminalNumber)
        {
            return TerminalRows("BATCH", Merchant, MerchantNumber, TerminalNumber).Any(r => (string)r["STATUS"] == PENDING);
        }

        /// <summary>Adds the totals of the open journal of one acquirer, or of all with AQID 99.</summary>
        public bool GetTotals(string Merchant, string MerchantNumber, string TerminalNumber, ref ElvotorTotalsClass Totals, int AQID)
        {
            Sum(Journal(Merchant, MerchantNumber, TerminalNumber, OPEN, AQID).ToList(), Totals);
            if (AQID != 99)
                CurrentBatch(Merchant, MerchantNumber, TerminalNumber, AQID, ref Totals.BATCH);
            return true;
        }

        /// <summary>
        /// Approved money movements of a set of records, per kind. A voided record counts no more; its void
        /// counts among the voids.
        /// </summary>
        private static void Sum(List<DataRow> Rows, ElvotorTotalsClass Totals)
        {
            HashSet<int> voided = new HashSet<int>(Rows.Where(r => (char)r["sTTYPE"] == 'W' && (string)r["sRCODE"] == "00").Select(r => (int)r["JournalOriSequency"]));
            foreach (DataRow r in Rows.Where(r => (string)r["sRCODE"] == "00" && !voided.Contains((int)r["JournalSequency"])))
            {
                double amount = (double)r["nAmount"];
                switch ((char)r["sTTYPE"])
                {
                    case 'S':
                        Totals.CCSALESC++; Totals.CCSALESA += amount;
                        Totals.CCSALESTAX += (double)r["nTaxAmount"];
                        Totals.CCSALESTAX2 += (double)r["nTaxAmount2"];
                        Totals.CCSALESTIP += (double)r["nTipAmount"];
                        break;
                    case 'C': Totals.CCCASHC++; Totals.CCCASHA += amount; break;
                    case 'P': Totals.DCPAYMENTC++; Totals.DCPAYMENTA += amount; break;
                    case 'M': Totals.DCLOYALTYC++; Totals.DCLOYALTYA += amount; break;
                    case 'Q':
                    case 'N': Totals.DCCASHBACKC++; Totals.DCCASHBACKA += amount; break;
                    case 'W':
                        switch ((char)r["sOriTTYPE"])
                        {
                            case 'P': Totals.VDPAYMENTC++; Totals.VDPAYMENTA += amount; break;
                            case 'M': Totals.VDLOYALTYC++; Totals.VDLOYALTYA += amount; break;
                            case 'Q':
                            case 'N': Totals.VDCASHBACKC++; Totals.VDCASHBACKA += amount; break;
                            default: Totals.VDSALESC++; Totals.VDSALESA += amount; break;
                        }
                        break;
                    default:
                        continue;
                }
                Totals.TranCount++;
            }
        }

        /// <summary>Moves the open journal of an acquirer into its settlement batch, which stays pending until the host accepts it.</summary>
        public bool SettleJournal(string Merchant, string MerchantNumber, string TerminalNumber, int AQID)
        {
            foreach (DataRow r in Journal(Merchant, MerchantNumber, TerminalNumber, OPEN, AQID).ToList())
                r["STATE"] = SETTLING;
            foreach (AcquirerRecord aq in Acquirers.Where(a => AQID == 99 || a.AQID == AQID))
                Batch(Merchant, MerchantNumber, TerminalNumber, aq.AQID)["STATUS"] = PENDING;
            Save();
            return true;
        }

        /// <summary>
        /// Returns how many settlement batches are pending for the acquirer (or all with AQID 99), with
        /// their totals and transactions built anew.
        /// </summary>
        public int GetSettleBatch(string Merchant, string MerchantNumber, string TerminalNumber, ref ElvotorTotalsClass Totals, ref List<ElvotorCompleteTransactionClass> Transactions, int AQID)
        {
            Totals = new ElvotorTotalsClass();
            Transactions = new List<ElvotorCompleteTransactionClass>();
            List<DataRow> batches = TerminalRows("BATCH", Merchant, MerchantNumber, TerminalNumber)
                .Where(r => (string)r["STATUS"] == PENDING && (AQID == 99 || (int)r["AQID"] == AQID)).ToList();
            if (batches.Count == 0)
                return 0;
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow b in batches)
                rows.AddRange(Journal(Merchant, MerchantNumber, TerminalNumber, SETTLING, (int)b["AQID"]));
            Sum(rows, Totals);
            Totals.BATCH = ((int)batches[0]["BATCHNO"]).ToString("000000");
            foreach (DataRow r in rows)
            {
                ElvotorCompleteTransactionClass t = new ElvotorCompleteTransactionClass();
                Fill(r, t);
                Transactions.Add(t);
            }
            return batches.Count;
        }

        /// <summary>Closes the pending batch of an acquirer once the host accepted it: its records are settled and the next batch opens.</summary>
        internal void CloseBatch(string Merchant, string MerchantNumber, string TerminalNumber, int AQID)
        {
            foreach (DataRow r in Journal(Merchant, MerchantNumber, TerminalNumber, SETTLING, AQID).ToList())
                r["STATE"] = SETTLED;
            DataRow batch = Batch(Merchant, MerchantNumber, TerminalNumber, AQID);
            batch["BATCHNO"] = (int)batch["BATCHNO"] + 1;
            batch["STATUS"] = OPEN;
            Save();
        }
        #endregion

        #region Log and activation
        public void RecordLog(string Merchant, string MerchantNumber, string TerminalNumber, string Message)
        {
            Data.Tables["LOG"].Rows.Add(DateTime.Now, Merchant, MerchantNumber, TerminalNumber, Message);
            Save();
        }

        /// <summary>
        /// Activation of the terminal on this machine is the activation server's to grant. No activation
        /// server is reached from here: the attempt is logged and answered as the server answers a terminal
        /// it does not know, 2 (terminal not configured in server), and refused.
        /// </summary>
        public bool Activation(string Merchant, string MerchantNumber, string TerminalNumber, string MachineID, string ActivationCode, ref int Result)
        {
            RecordLog(Merchant, MerchantNumber, TerminalNumber, "Activation refused: terminal not configured in server. Machine " + MachineID);
            Result = 2;
            return false;
        }
        #endregion
    }
}
