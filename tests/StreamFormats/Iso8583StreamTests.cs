/*
 * Checks clsIso8583Stream in both directions. A request is built field by field, packed with
 * makeStream and compared byte for byte, as hex, with the expected body. Canned responses are
 * loaded with setData and parsed with readStream: whole, without their length, and cut short.
 * Ascii and Message build the expected hex, the first turning text into ASCII hex and the second
 * putting the two-byte length in front of a body.
 */
using System.Linq;
using System.Text;
using PELNODEX.Authorizer.Framework.StreamFormats;
using PELNODEX.Authorizer.Framework.Utility;
using Xunit;

namespace Tests.StreamFormats
{
    public class Iso8583StreamTests
    {
        [Fact]
        public void AuthorizationRequestIsPackedWithItsBitmap()
        {
            var request = new clsIso8583Stream("1");
            request.TPDU = "6000030000";
            request.messageType = "0200";
            request.setBitMap("3020058020C00000");      // 3 4 11 22 24 25 35 41 42
            request.bit003 = "000000";
            request.bit004 = "000000001234";
            request.bit011 = "000123";
            request.bit022 = "021";
            request.bit024 = "003";
            request.bit025 = "00";
            // The sentinels ';' and '?' are dropped and '=' packs as the nibble D, giving 16 + 1 +
            // 17 = 34 digits, hence the length "34" in the expected body.
            request.setTrack2(";4111111111111111=25121010000000000?");
            request.bit041 = "TERM0001";
            request.bit042 = "MERCHANT0000001";

            request.makeStream();

            // Numeric fields pack as BCD, so an odd length gains a leading zero ("021" becomes
            // "0021"); fields 41 and 42 go as ASCII.
            string body = "6000030000" + "0200" + "3020058020C00000" + "000000" + "000000001234" + "000123" + "0021" + "0003" + "00"
                + "34" + "4111111111111111D25121010000000000" + Ascii("TERM0001") + Ascii("MERCHANT0000001");
            Assert.Equal(Message(body), stringFunctions.bytesToHex(request.getData(), request.getLength()));

            // The masked trace carries the security code of field 63 as X's.
            request.pd63_cvv2_data = "11 739";
            Assert.Contains(Ascii("16XXXXXX"), request.getMaskTrace());

            // An amount that is not in digits fails the packing instead of leaving a part of the message.
            request.bit004 = "12.34";
            // bit004 must be all digits.
            Assert.Throws<System.FormatException>(() => request.makeStream());
        }

        [Fact]
        public void AuthorizationResponseFieldsAreRead()
        {
            byte[] message = stringFunctions.hexStringToByte(Message(ResponseBody));
            var response = new clsIso8583Stream("1");

            response.setData(message, message.Length);
            response.readStream();

            Assert.Equal("0210", response.messageType);
            Assert.Equal("000123", response.bit011);
            // The twelve-digit amount is in cents: 000000001234 reads as 12.34.
            Assert.Equal(12.34, response.gettotalAmount());
            Assert.Equal("123456789012", response.bit037);
            Assert.Equal("A1B2C3", response.bit038);
            Assert.Equal("00", response.bit039);
            Assert.Equal("TERM0001", response.bit041);

            // Without its length in front, the message is read from its five-byte TPDU on.
            message = stringFunctions.hexStringToByte(ResponseBody);
            // With includeLen off, the first byte is taken as the start of the TPDU.
            response = new clsIso8583Stream("1") { includeLen = false };
            response.setData(message, message.Length);
            response.readStream();
            Assert.Equal("0210", response.messageType);
            Assert.Equal("00", response.bit039);
        }

        [Fact]
        public void TruncatedResponseLeavesNoResponseCode()
        {
            byte[] message = stringFunctions.hexStringToByte(Message(ResponseBody));
            // Cutting 12 bytes removes field 41 (8 bytes), field 39 (2 bytes) and the last 2 of
            // field 38's 6 bytes; field 37 stays whole.
            byte[] truncated = message.Take(message.Length - 12).ToArray();     // ends inside field 38
            var response = new clsIso8583Stream("1");

            response.setData(truncated, truncated.Length);
            response.readStream();

            Assert.Equal("123456789012", response.bit037);
            // A field the reader never reached stays empty instead of failing the read.
            Assert.Equal("", response.bit039);
        }

        [Fact]
        public void SettlementTypeFollowsTheProcessingCode()
        {
            var stream = new clsIso8583Stream("1");
            // Two different codes, "090000" and "001000", both map to CASH.
            foreach (var pair in new[] { new[] { "000000", "PURCH" }, new[] { "200000", "RET" }, new[] { "090000", "CASH" }, new[] { "001000", "CASH" } })
            {
                stream.bit003 = pair[0];
                Assert.Equal(pair[1], stream.getSettType());
            }
        }

        /// <summary>
        /// No length prefix here; tests add it with Message when they need it.
        /// </summary>
        const string ResponseBody = "6000000003" + "0210" + "303801000E800000" + "000000" + "000000001234" + "000123" + "101530" + "1213" + "0003"
            + "313233343536373839303132" + "413142324333" + "3030" + "5445524D30303031";

        static string Ascii(string text)
        {
            return stringFunctions.bytesToHex(Encoding.ASCII.GetBytes(text));
        }

        /// <summary>The body with its two-byte length in front.</summary>
        static string Message(string body)
        {
            // Two hex characters make one byte, so a 60-character body gets "001E" in front.
            return (body.Length / 2).ToString("X4") + body;
        }
    }
}
