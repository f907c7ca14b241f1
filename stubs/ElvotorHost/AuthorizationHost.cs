// Stand-in for the card authorization host (the acquirer's server) that SolveRo's FormProgress reaches over
// TCP at the address of each acquirer in the terminal configuration. It listens on 127.0.0.1 only and
// answers one request line per connection, "KEY=value|KEY=value...", with one response line of the same
// form. It decides from the request as a host would: authorizations are declined for a card number that
// fails the check digit (14), an expired card (54) or an amount over what is left of the card's limit (51),
// else approved with a new authorization code and reference number; a void must name an approval it still
// holds (else 25); a reversal takes its approval back; a settlement is accepted only when the terminal's
// count and total agree with the approvals it holds for that batch (else 77, settlement error); an echo is
// answered 00. The approvals live in memory: a host started anew knows none.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ElvotorHost
{
    public class AuthorizationHost
    {
        private class Approval
        {
            public string TerID, Batch, Invoice, Pan, AutID, RRN, TType;
            public decimal Amount;
            public bool Voided;
        }

        private readonly TcpListener Listener;
        private readonly decimal CardLimit;
        private readonly List<Approval> Approvals = new List<Approval>();
        private Thread Worker;
        private int Counter;

        public AuthorizationHost(int Port, decimal Limit)
        {
            Listener = new TcpListener(IPAddress.Loopback, Port);
            CardLimit = Limit;
        }

        /// <summary>The port it listens on (the one the system gave when 0 was asked for).</summary>
        public int Port { get { return ((IPEndPoint)Listener.LocalEndpoint).Port; } }

        public void Start()
        {
            Listener.Start();
            Worker = new Thread(Serve) { IsBackground = true };
            Worker.Start();
        }

        public void Stop()
        {
            Listener.Stop();
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try { client = Listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                using (client)
                {
                    try
                    {
                        NetworkStream stream = client.GetStream();
                        string line = new StreamReader(stream, Encoding.ASCII).ReadLine();
                        if (line == null)
                            continue;
                        byte[] answer = Encoding.ASCII.GetBytes(Format(Answer(Parse(line))) + "\n");
                        stream.Write(answer, 0, answer.Length);
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }

        public static Dictionary<string, string> Parse(string Line)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string pair in Line.Split('|'))
            {
                int i = pair.IndexOf('=');
                if (i > 0)
                    fields[pair.Substring(0, i)] = pair.Substring(i + 1);
            }
            return fields;
        }

        public static string Format(Dictionary<string, string> Fields)
        {
            return string.Join("|", Fields.Select(f => f.Key + "=" + f.Value));
        }

        private static string Get(Dictionary<string, string> Fields, string Key)
        {
            string value;
            return Fields.TryGetValue(Key, out value) ? value : "";
        }

        private static decimal Amount(string Value)
        {
            decimal amount;
            return decimal.TryParse(Value, NumberStyles.Number, CultureInfo.InvariantCulture, out amount) ? amount : 0;
        }

        private static bool CheckDigitOk(string Pan)
        {
            if (Pan.Length < 12 || !Pan.All(char.IsDigit))
                return false;
            int sum = 0;
            for (int i = 0; i < Pan.Length; i++)
            {
                int digit = Pan[Pan.Length - 1 - i] - '0';
                if (i % 2 == 1)
                    digit = digit * 2 > 9 ? digit * 2 - 9 : digit * 2;
                sum += digit;
            }
            return sum % 10 == 0;
        }

        private Dictionary<string, string> Answer(Dictionary<string, string> Request)
        {
            lock (Approvals)
            {
                Dictionary<string, string> response = new Dictionary<string, string>();
                string terId = Get(Request, "TERID");
                switch (Get(Request, "MSG"))
                {
                    case "ECHO":
                        response["RCODE"] = "00";
                        break;

                    case "AUTH":
                        string pan = Get(Request, "PAN");
                        decimal amount = Amount(Get(Request, "AMOUNT"));
                        decimal available = CardLimit - Approvals.Where(a => a.Pan == pan && !a.Voided).Sum(a => a.Amount);
                        string exp = Get(Request, "EXP");
                        response["AVAILABLE"] = available.ToString("0.00", CultureInfo.InvariantCulture);
                        if (!CheckDigitOk(pan))
                            response["RCODE"] = "14";
                        else if (exp.Length != 4 || string.CompareOrdinal(exp, DateTime.Now.ToString("yyMM")) < 0)
                            response["RCODE"] = "54";
                        else if (amount > available)
                            response["RCODE"] = "51";
                        else
                        {
                            Counter++;
                            Approval approval = new Approval
                            {
                                TerID = terId, Batch = Get(Request, "BATCH"), Invoice = Get(Request, "INVOICE"), Pan = pan,
                                Amount = amount, TType = Get(Request, "TTYPE"),
                                AutID = (100000 + (DateTime.Now.Second * 1000 + Counter) % 900000).ToString(),
                                RRN = DateTime.Now.ToString("yyMMdd") + Counter.ToString("000000")
                            };
                            // A balance inquiry moves no money: it is answered and not kept.
                            if (approval.TType != "Y" && approval.TType != "B")
                                Approvals.Add(approval);
                            response["RCODE"] = "00";
                            response["AUTID"] = approval.AutID;
                            response["RRN"] = approval.RRN;
                        }
                        break;

                    case "REVERSAL":
                        Approvals.RemoveAll(a => a.TerID == terId && a.Invoice == Get(Request, "INVOICE"));
                        response["RCODE"] = "00";
                        break;

                    case "VOID":
                        Approval original = Approvals.FirstOrDefault(a => a.TerID == terId && !a.Voided
                            && a.AutID == Get(Request, "AUTID") && a.RRN == Get(Request, "RRN"));
                        if (original == null)
                            response["RCODE"] = "25";
                        else
                        {
                            original.Voided = true;
                            response["RCODE"] = "00";
                            response["AUTID"] = original.AutID;
                            response["RRN"] = original.RRN;
                        }
                        break;

                    case "SETTLE":
                        List<Approval> batch = Approvals.Where(a => a.TerID == terId && a.Batch == Get(Request, "BATCH")).ToList();
                        List<Approval> standing = batch.Where(a => !a.Voided).ToList();
                        if (standing.Count.ToString() == Get(Request, "COUNT") && standing.Sum(a => a.Amount) == Amount(Get(Request, "TOTAL")))
                        {
                            Approvals.RemoveAll(batch.Contains);
                            response["RCODE"] = "00";
                        }
                        else
                            response["RCODE"] = "77";
                        break;

                    default:
                        response["RCODE"] = "12";
                        break;
                }
                return response;
            }
        }
    }

    public static class Program
    {
        /// <summary>ElvotorHost.exe [port] [card limit]: serves on 127.0.0.1 until Enter is pressed or it is killed.</summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5800;
            decimal limit = args.Length > 1 ? decimal.Parse(args[1], CultureInfo.InvariantCulture) : 1000m;
            AuthorizationHost host = new AuthorizationHost(port, limit);
            host.Start();
            Console.WriteLine("Authorization host stand-in on 127.0.0.1:" + host.Port + ", card limit " + limit.ToString(CultureInfo.InvariantCulture));
            if (Console.ReadLine() == null)
                Thread.Sleep(Timeout.Infinite);
            host.Stop();
        }
    }
}
