/*
 * Drives TCPClient against two kinds of local peer: the Host class, which answers its messages,
 * and FakeHost listeners that read one request and reply with fixed bytes or with nothing.
 * Connected and Echo wrap the client calls with the terminal and merchant constants, so each test
 * only varies the timeout and the port. The tests pin down three return codes: 0 for an answered
 * call, -1 when the peer stays silent past the timeout, and -91 when the client is not connected
 * or a reply's body never arrives. Listeners bind port 0, and Port reads back the port the system
 * chose.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BelnoRio;
using GL.ISO8583;
using PaymentHost;
using Xunit;

namespace Tests.BelnoRio
{
    public class TCPClientTests
    {
        /// <summary>
        /// Every call passes these; the chip sale expects the merchant back with an "A" in front,
        /// in both meridAdq and the MA tag.
        /// </summary>
        const string Terminal = "TERM0001", Merchant = "MERCHANT0000001";

        /// <summary>
        /// Fails the test at once, with the client's error text as the message, if the connection
        /// with false as the last argument (no SSL) is not made.
        /// </summary>
        static TCPClient Connected(int port)
        {
            var client = new TCPClient();
            string err = "";
            Assert.True(client.Connect("127.0.0.1", port, ref err, false), err);
            return client;
        }

        static int Echo(TCPClient client, int timeout, out string rcode, out string err)
        {
            // rrn and autId are ref arguments that this wrapper discards; rcode and err are out
            // parameters, so they must be assigned before they can be passed by ref.
            string rrn = "", autId = "";
            rcode = ""; err = "";
            // Returns the client's own status (0, -1 or -91 in these tests), which is separate
            // from the host's response code in rcode.
            return client.Echo(timeout, "", "000001", "", ref rrn, ref autId, ref rcode, Terminal, Merchant, "003", ref err);
        }

        // A host that reads one request (into request, when given) and answers with these bytes (none: it stays
        // silent), keeping the line open.
        static TcpListener FakeHost(byte[] answer, byte[] request = null)
        {
            // Port 0 lets the system pick a free port, which Port reads back after Start.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    // Accepts only one connection, so a second client to the same listener is
                    // never served.
                    var stream = listener.AcceptTcpClient().GetStream();
                    // A single Read of up to 4096 bytes takes the request, or as much of it as
                    // arrived first, and copies it into request when a buffer was given.
                    stream.Read(request ?? new byte[4096], 0, 4096);
                    // An empty answer writes nothing, which is how the silent host is made.
                    stream.Write(answer, 0, answer.Length);
                    // Holding the socket open for 10 s keeps the client waiting on silence instead
                    // of seeing the connection close.
                    Thread.Sleep(10000);
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
            return listener;
        }

        static int Port(TcpListener listener) => ((IPEndPoint)listener.LocalEndpoint).Port;

        [Fact]
        public void EchoIsAnsweredByTheHost()
        {
            // No certificate here, unlike the SSL case in
            // RefusedConnectionLeavesTheClientNotConnected, which passes Host.MakeCertificate().
            using (var host = new Host(0, null))
            {
                host.Start();
                var client = Connected(host.Port);
                string rrn = "", autId = "", rcode = "", err = "";

                Assert.Equal(0, client.Echo(5000, "", "000001", "", ref rrn, ref autId, ref rcode, Terminal, Merchant, "003", ref err));
                Assert.Equal("00", rcode);
                // The host's retrieval reference number comes back as 12 characters.
                Assert.Equal(12, rrn.Length);
                Assert.True(client.DisConnect(ref err), err);
            }
        }

        [Fact]
        public void ChipSaleIsApprovedWithTheHostsReferences()
        {
            using (var host = new Host(0, null))
            {
                host.Start();
                var client = Connected(host.Port);
                // Passed by ref; the host leaves it at 25.50.
                double amount = 25.50;
                string refNo = "", autId = "", rcode = "", addData = "PLAN+03", cvv2Result = "", err = "";
                string meridAdq = "", teridAdq = "", ldate = "", ltime = "";
                Dictionary<string, string> tags = null;
                // Autorize sets this; the silent-host test shows it turning true on a timeout.
                bool needsReversal = false;
                // No entry mode given: the EMV tags make it chip (051), and the host declines chip without field 55.
                var emv = new Dictionary<string, string> { { "9F26", "1122334455667788" }, { "9F27", "80" } };

                // The card, the expiry "2812", the CVV2 "123" and 'S' go in; refNo, autId, rcode,
                // addData, cvv2Result, the acquirer ids, the local date and time and tags come
                // back through ref.
                int ret = client.Autorize(5000, 'S', ' ', "4111111111111111", ref amount, 0, 0, 0, 0, "000002", "", "2812", "", "",
                    ref refNo, ref autId, ref rcode, Terminal, Merchant, "", "123", "", "003", ref addData, ref cvv2Result, ref err,
                    "00", "00", 'H', "", "", "", "", "", "", "", "", "", ref meridAdq, ref teridAdq, ref ldate, ref ltime, "", 0, false,
                    "", "", "", "", "", "", ref tags, ref needsReversal, ref emv);

                Assert.Equal(0, ret);
                Assert.Equal("00", rcode);
                Assert.Equal(6, autId.Length);
                Assert.Equal(12, refNo.Length);
                Assert.Equal(25.50, amount);
                Assert.Equal("PLAN+03", addData);
                // This is the match result for the CVV2 "123" sent above.
                Assert.Equal("M1", cvv2Result);
                Assert.Equal("A" + Merchant, meridAdq);
                // tags was null going in and comes back as a dictionary, so Autorize creates it.
                Assert.Equal("A" + Merchant, tags["MA"]);
                Assert.Equal(4, ldate.Length);
                Assert.True(client.DisConnect(ref err), err);
            }
        }

        [Fact]
        public void RefusedConnectionLeavesTheClientNotConnected()
        {
            // Starting and then stopping a listener gives a port that nothing listens on, so the
            // connect below is refused.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = Port(closed);
            closed.Stop();
            var client = new TCPClient();
            string err = "";

            Assert.False(client.Connect("127.0.0.1", port, ref err, false));
            Assert.StartsWith("Failed to connect to server 127.0.0.1:" + port, err);
            // A client that never connected answers -91 at once, without touching the network.
            Assert.Equal(-91, Echo(client, 1000, out _, out err));
            Assert.Equal("Not connected.", err);

            // Over SSL the client takes only a certificate this machine trusts: the host's own self-signed one is refused.
            using (var host = new Host(0, Host.MakeCertificate()))
            {
                host.Start();
                err = "";
                // true as the last argument asks for SSL; the host's self-signed certificate is
                // refused.
                Assert.False(client.Connect("127.0.0.1", host.Port, ref err, true));
                Assert.StartsWith("Failed to connect to server", err);
            }
        }

        [Fact]
        public void SilentHostTimesOut()
        {
            var silent = FakeHost(new byte[0]);
            var client = Connected(Port(silent));

            // 300 ms of silence gives -1, with 91 as the response code.
            Assert.Equal(-1, Echo(client, 300, out string rcode, out string err));
            Assert.Equal("91", rcode);
            Assert.StartsWith("No response from Host. Echo Timed Out", err);

            double amount = 10;
            string refNo = "", autId = "", code = "", addData = "", cvv2Result = "", meridAdq = "", teridAdq = "", ldate = "", ltime = "";
            Dictionary<string, string> tags = null, emv = null;
            bool needsReversal = false;
            // The same silence during an authorization also returns -1.
            Assert.Equal(-1, client.Autorize(300, 'S', ' ', "4111111111111111", ref amount, 0, 0, 0, 0, "000003", "", "2812", "", "",
                ref refNo, ref autId, ref code, Terminal, Merchant, "", "", "", "003", ref addData, ref cvv2Result, ref err,
                "00", "00", 'H', "", "", "", "", "", "", "", "", "", ref meridAdq, ref teridAdq, ref ldate, ref ltime, "", 0, false,
                "", "", "", "", "", "", ref tags, ref needsReversal, ref emv));
            // A timed-out sale may still have reached the host, so the client flags it for
            // reversal.
            Assert.True(needsReversal);
            // Stops only the listener; the accepted socket stays open on its background thread
            // until the sleep ends.
            silent.Stop();
        }

        [Fact]
        public void BatchUploadOfAPaymentCarriesTheProcessingCodeItWasAuthorizedWith()
        {
            // FakeHost copies the bytes of the request it reads into this buffer.
            var request = new byte[4096];
            var silent = FakeHost(new byte[0], request);
            string rcode = "", addData = "", err = "";

            // The return value is ignored: the silent host makes the upload time out, and only the
            // request it sent is checked.
            Connected(Port(silent)).BatchUpload(300, 'P', "4111111111111111", 10, 0, 0, 0, 0, "000004", "000004", "000003", "2812", "",
                "261213000001", "123456", ref rcode, Terminal, Merchant, "", "003", ref addData, ref err, "", "1213", "101530", "00", "00");

            var sent = new cISO8583();
            // The first two bytes are the big-endian body length (0x01 0x2B gives 1 * 256 + 43 =
            // 299); ISO-8859-1 turns each following byte into one character for UnPackISOH.
            sent.UnPackISOH(System.Text.Encoding.GetEncoding("iso-8859-1").GetString(request, 2, request[0] * 256 + request[1]), false);
            Assert.Equal("0320", new string(sent.MsgType));
            // An upload with 'P' as its transaction kind must carry 210000 as its processing code.
            Assert.Equal("210000", new string(sent.ProccCode));
            silent.Stop();
        }

        [Fact]
        public void ReplyIsReadWhateverItsLengthAndOnlyWhenWhole()
        {
            // A length whose low byte is 0x2B ('+'): 299 characters.
            var reply = new cISO8583 { MsgType = "0810".ToCharArray(), RCode = "00".ToCharArray(), RRN = "261213000001" };
            // Fields 37, 39 and 48 are switched on so that the RRN, the response code and the
            // padding below get packed.
            reply.BitMap[37] = reply.BitMap[39] = reply.BitMap[48] = '1';
            string err = "";
            // The first pack, with false and field 48 still empty, measures the unframed message;
            // the X's then fill field 48 up to 299 characters.
            reply.AddData48 = new string('X', 299 - reply.PackISOH('H', false, ref err).Length);
            // true adds the two-byte length in front, which for 299 is 0x01 0x2B.
            string framed = reply.PackISOH('H', true, ref err);
            var bytes = new byte[framed.Length];
            // Each character goes in as one byte.
            for (int i = 0; i < framed.Length; i++)
                bytes[i] = (byte)framed[i];
            var host = FakeHost(bytes);

            // The whole 299-character reply is read and parsed.
            Assert.Equal(0, Echo(Connected(Port(host)), 2000, out string rcode, out err));
            Assert.Equal("00", rcode);
            host.Stop();

            // The length arrives, the body never does.
            host = FakeHost(new byte[] { 0, 40 });
            // A length of 40 with no body after it gives -91 and response code 91 within the 2000
            // ms, unlike the -1 of a host that sends nothing at all.
            Assert.Equal(-91, Echo(Connected(Port(host)), 2000, out rcode, out err));
            Assert.Equal("91", rcode);
            host.Stop();
        }
    }
}
