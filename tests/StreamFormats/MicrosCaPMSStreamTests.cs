/*
 * Reads a MICROS CA PMS card payment request frame, builds the approval response, and refuses a
 * frame with no message ID. Frame builds both the requests and the expected response with the same
 * layout and checksum.
 */
using System.IO;
using System.Linq;
using PELNODEX.Authorizer.Framework.StreamFormats;
using PELNODEX.Authorizer.Framework.XmlOperator;
using Xunit;

namespace Tests.StreamFormats
{
    /// <summary>
    /// clsXmlDocument.load keeps the configuration in shared state, so classes in this collection
    /// do not run in parallel.
    /// </summary>
    [Collection("clsXmlDocument")]
    public class MicrosCaPMSStreamTests
    {
        const char SOH = '\x01', STX = '\x02', ETX = '\x03', EOT = '\x04', FS = '\x1C';
        const string Header = "01" + "MICROS CA PMS   ";

        [Fact]
        public void CardPaymentRequestIsReadAndAnswered()
        {
            string config = Path.GetTempFileName();
            // Sets the terminal type and the terminal id "T001". The id is expected back in
            // termId.
            File.WriteAllText(config, "<configuration><micros_capms_if><terminal_type>D</terminal_type><terminal_id>T001</terminal_id></micros_capms_if></configuration>");
            Assert.True(clsXmlDocument.load(config));
            var stream = new clsMicrosCaPMSStream();

            // The track gives the account number and the expiry "2512"; the amount field "12.34"
            // becomes inAmount.
            Assert.True(stream.setData(Frame("01 CA_REQ", "01", "M001", "1", ";4111111111111111=2512101?", "PEREZ/JUAN", "", "", "12.34", "5")));
            stream.setCA_RSP("00", "APROBADA", "123456", "TX0001");
            File.Delete(config);

            Assert.Equal("CA_REQ", stream.inMessageId);
            Assert.Equal(12.34, stream.inAmount);
            Assert.Equal("4111111111111111", stream.inAccountNumber);
            Assert.Equal("2512", stream.inExpirationDate);
            Assert.Equal("T001", stream.termId);
            // The masked copy of the incoming stream must not contain the full account number.
            Assert.DoesNotContain("4111111111111111", stream.maskInStream);
            // The response frame carries the approval code, message and transaction id given to
            // setCA_RSP.
            Assert.Equal(Frame("01 CA_RSP", "01", "1", "123456", "APROBADA", "TX0001"), stream.getOutData());
        }

        [Fact]
        public void RequestWithoutItsMessageIdIsRefused()
        {
            // The first field holds only "01", with no message ID after it, so setData returns
            // false.
            Assert.False(new clsMicrosCaPMSStream().setData(Frame("01", "01", "M001")));
        }

        /// <summary>SOH, header, STX, the fields joined by FS, ETX, checksum (sum of header..ETX, last 4 hex digits), EOT.</summary>
        static string Frame(params string[] fields)
        {
            string summed = Header + STX + string.Join(FS.ToString(), fields) + ETX;
            // The character codes are summed and written in hex, padded on the left with "0000",
            // and the last four digits are kept. For example, a sum of 0x1A3 gives "01A3".
            string sum = ("0000" + summed.Sum(c => (int)c).ToString("X2"));
            return SOH + summed + sum.Substring(sum.Length - 4) + EOT;
        }
    }
}
