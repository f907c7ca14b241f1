// Stand-in for the payment host that BelnoRio.TCPClient talks to: it listens on 127.0.0.1 and answers the
// ISO 8583 messages of GL.ISO8583's format 'H' (or 'T', answered in kind), each framed by its length in two
// bytes (high byte first), over plain TCP or, with --ssl, over TLS with a self-signed certificate that it
// makes for the name the client checks (sslserver.payhost.example) and writes to a PEM file, for
// `cert-sync --user FILE` to trust (the client takes only a certificate this machine trusts).
//
//   mono PaymentHost.exe PORT [--ssl CERTIFICATE.pem]      (PORT 0 takes a free one; the first line tells it)
//
// Answers, from the request: 0800 -> 0810 "00". 0100/0200/0201 -> x10: "51" above 5000.00, "30" when the entry
// mode says chip (05x) but field 55 is missing, else "00" with an authorization code and the acquirer's IDs;
// the CVV2 tag "16" is answered 'M' for 3 or 4 digits, else 'N'; field 48 comes back as sent. 0400 -> 0410 "00"
// (the original leaves the totals). 0500 -> 0510: processing code 92xxxx "00" when the sales and refunds (count
// and amount, pairs 1 and 2 of field 63) match the host's own for the terminal, else "95"; 96xxxx "00" (after
// the batch upload) and the totals start again. 0320 -> 0330 "00". Every answer has the host's own trace in its
// reference number (field 37) and its local date and time (fields 12, 13). Other types get "12".
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using GL.ISO8583;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace PaymentHost
{
    public class Host : IDisposable
    {
        public const string CertificateName = "sslserver.payhost.example";
        const double Limit = 5000.00;

        readonly TcpListener listener;
        readonly X509Certificate2 certificate;
        readonly List<TcpClient> clients = new List<TcpClient>();
        // Approved, not yet settled sales and refunds by terminal: trace -> signed amount.
        readonly Dictionary<string, Dictionary<string, double>> open = new Dictionary<string, Dictionary<string, double>>();
        int trace;

        public Host(int port, X509Certificate2 certificate)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            this.certificate = certificate;
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Stop();
            lock (clients)
                foreach (TcpClient c in clients)
                    c.Close();
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients)
                        clients.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }   // stopped
            catch (ObjectDisposedException) { }
        }

        void Serve(TcpClient client)
        {
            try
            {
                Stream stream = client.GetStream();
                if (certificate != null)
                {
                    SslStream ssl = new SslStream(stream, false);
                    ssl.AuthenticateAsServer(certificate);
                    stream = ssl;
                }
                string request;
                while ((request = ReadFrame(stream)) != null)
                {
                    cISO8583 req = new cISO8583();
                    bool text = !req.UnPackISOH(request, false);
                    if (text && !req.UnPackText(request, false))
                    {
                        Console.Error.WriteLine(req.ERRMSG);
                        break;
                    }
                    // A request in format 'T' is answered in a text record of its length.
                    cISO8583 rsp = Answer(req);
                    rsp.nTextLen = request.Length;
                    string err = "";
                    string reply = text ? rsp.PackText('T', true) : rsp.PackISOH('H', true, ref err);
                    byte[] bytes = new byte[reply.Length];
                    for (int i = 0; i < reply.Length; i++)
                        bytes[i] = (byte)reply[i];
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Flush();
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("connection ended: " + ex.Message);
            }
            finally
            {
                client.Close();
            }
        }

        static string ReadFrame(Stream stream)
        {
            byte[] head = ReadBytes(stream, 2);
            if (head == null)
                return null;
            byte[] body = ReadBytes(stream, head[0] * 256 + head[1]);
            if (body == null)
                return null;
            char[] text = new char[body.Length];
            for (int i = 0; i < body.Length; i++)
                text[i] = (char)body[i];
            return new string(text);
        }

        static byte[] ReadBytes(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int got = 0, n; got < count; got += n)
                if ((n = stream.Read(buffer, got, count - got)) == 0)
                    return null;
            return buffer;
        }

        cISO8583 Answer(cISO8583 req)
        {
            string type = new string(req.MsgType);
            string code = new string(req.ProccCode);
            string terminal = new string(req.TerID).Trim();
            cISO8583 rsp = new cISO8583();
            rsp.MsgType = type.ToCharArray();
            rsp.MsgType[2]++;
            rsp.lResponse = true;
            foreach (int f in new int[] { 3, 4, 11, 24, 41, 42, 60 })
                rsp.BitMap[f] = req.BitMap[f];
            rsp.ProccCode = req.ProccCode;
            rsp.Amount = req.Amount;
            rsp.Trace = req.Trace;
            rsp.NII = req.NII;
            rsp.TerID = req.TerID;
            rsp.MerID = req.MerID;
            rsp.PrivateUse = req.PrivateUse;

            string rcode = "12";
            lock (open)
            {
                if (!open.ContainsKey(terminal))
                    open[terminal] = new Dictionary<string, double>();
                Dictionary<string, double> batch = open[terminal];
                string key = new string(req.Trace);
                switch (type)
                {
                    case "0800":
                    case "0320":
                        rcode = "00";
                        break;
                    case "0100":
                    case "0200":
                    case "0201":
                        bool chip = new string(req.Entry).StartsWith("05");
                        rcode = req.Amount > Limit ? "51" : chip && req.BitMap[55] != '1' ? "30" : "00";
                        if (rcode == "00")
                        {
                            rsp.BitMap[38] = '1';
                            rsp.AutID = (Interlocked.Increment(ref trace) * 7919 % 1000000).ToString("000000");
                            rsp.AddDataTags.Add("MA", "A" + new string(req.MerID).Trim());
                            rsp.AddDataTags.Add("TA", "A" + terminal);
                            if (type != "0100" && (code.StartsWith("00") || code.StartsWith("20")))
                                batch[key] = code.StartsWith("20") ? -req.Amount : req.Amount;
                        }
                        string cvv2 = (string)req.AddDataTags["16"];
                        if (cvv2 != null && cvv2.Length >= 2)
                            rsp.AddDataTags.Add("16", (cvv2.Substring(2).Trim().Length >= 3 ? "M" : "N") + cvv2[1]);
                        rsp.BitMap[63] = rsp.AddDataTags.Count > 0 ? '1' : '0';
                        rsp.BitMap[48] = req.BitMap[48];
                        rsp.AddData48 = req.AddData48;
                        break;
                    case "0400":
                        batch.Remove(key);
                        rcode = "00";
                        break;
                    case "0500":
                        if (code.StartsWith("96"))
                        {
                            batch.Clear();
                            rcode = "00";
                        }
                        else
                            rcode = req.AddData.Length >= 30 && req.AddData.Substring(0, 30) == Totals(batch) ? "00" : "95";
                        rsp.BitMap[63] = '1';
                        rsp.AddData = req.AddData;
                        break;
                }
            }
            rsp.BitMap[37] = rsp.BitMap[39] = rsp.BitMap[12] = rsp.BitMap[13] = '1';
            rsp.RRN = DateTime.Now.ToString("yyMMdd") + Interlocked.Increment(ref trace).ToString("000000");
            rsp.RCode = rcode.ToCharArray();
            rsp.LocalTime = DateTime.Now.ToString("HHmmss").ToCharArray();
            rsp.LocalDate = DateTime.Now.ToString("MMdd").ToCharArray();
            return rsp;
        }

        // Sales and refunds as field 63 of an 0500 opens with them: count (3 digits), amount in cents (12).
        static string Totals(Dictionary<string, double> batch)
        {
            int sales = 0, refunds = 0;
            double sold = 0, refunded = 0;
            foreach (double amount in batch.Values)
                if (amount >= 0) { sales++; sold += amount; }
                else { refunds++; refunded -= amount; }
            return sales.ToString("000") + Convert.ToInt64(sold * 100).ToString("000000000000") +
                   refunds.ToString("000") + Convert.ToInt64(refunded * 100).ToString("000000000000");
        }

        /// <summary>A self-signed certificate with its private key, for the name the client checks.</summary>
        public static X509Certificate2 MakeCertificate()
        {
            RsaKeyPairGenerator keys = new RsaKeyPairGenerator();
            keys.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair pair = keys.GenerateKeyPair();
            X509Name name = new X509Name("CN=" + CertificateName);
            X509V3CertificateGenerator gen = new X509V3CertificateGenerator();
            gen.SetSerialNumber(Org.BouncyCastle.Math.BigInteger.ValueOf(DateTime.UtcNow.Ticks));
            gen.SetIssuerDN(name);
            gen.SetSubjectDN(name);
            gen.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            gen.SetNotAfter(DateTime.UtcNow.AddYears(1));
            gen.SetPublicKey(pair.Public);
            gen.AddExtension(X509Extensions.SubjectAlternativeName, false,
                             new GeneralNames(new GeneralName(GeneralName.DnsName, CertificateName)));
            Org.BouncyCastle.X509.X509Certificate cert = gen.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pair.Private));

            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("host", new AsymmetricKeyEntry(pair.Private), new[] { new X509CertificateEntry(cert) });
            MemoryStream pfx = new MemoryStream();
            store.Save(pfx, "host".ToCharArray(), new SecureRandom());
            return new X509Certificate2(pfx.ToArray(), "host", X509KeyStorageFlags.Exportable);
        }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port) || (args.Length > 1 && (args[1] != "--ssl" || args.Length < 3)))
            {
                Console.Error.WriteLine("usage: PaymentHost.exe PORT [--ssl CERTIFICATE.pem]");
                return 2;
            }
            X509Certificate2 certificate = null;
            if (args.Length > 1)
            {
                certificate = Host.MakeCertificate();
                File.WriteAllText(args[2], "-----BEGIN CERTIFICATE-----\n" +
                    Convert.ToBase64String(certificate.RawData, Base64FormattingOptions.InsertLineBreaks) + "\n-----END CERTIFICATE-----\n");
            }
            Host host = new Host(port, certificate);
            host.Start();
            Console.WriteLine("PaymentHost listening on 127.0.0.1:" + host.Port + (certificate != null ? " (TLS)" : ""));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
