/*
 * Builds authorization messages byte by byte and runs them through clsMpiStream. The header is
 * parsed first, then the body. Only after that is the amount read and the authorization, response
 * codes and text set, so prepareAnswer has every value it writes into mpi_response. The assertions
 * then check the reply's layout field by field, at fixed offsets.
 */
using System;
using System.Linq;
using System.Text;
using PELNODEX.Authorizer.Framework.StreamFormats;
using PELNODEX.Authorizer.Framework.Utility;
using Xunit;

namespace Tests.StreamFormats
{
    public class MpiStreamTests
    {
        [Fact]
        public void AuthorizationIsReadAndAnsweredOnTheRequestHeader()
        {
            // 214 body bytes make a 277-byte message, long enough for the fields written past body
            // offset 200.
            byte[] message = Authorization(214);
            var mpi = new clsMpiStream();

            // Header and body are both parsed from the same array, which still holds its two
            // length bytes.
            Assert.True(mpi.parseMessageHeader(message));
            Assert.True(mpi.parseMessageBody(message));
            double amount = 0;
            Assert.True(mpi.getAmount(ref amount));
            mpi.authorization = "A1B2C3";
            mpi.setRespCodes("100", "0");
            mpi.prepareAnswer("APROBADA");

            Assert.Equal("TERM0001", mpi.terminal_id);
            Assert.Equal("4111111111111111", mpi.card_number);
            // The twelve digits written at body offset 20 come back as 12.34, so the last two are
            // cents.
            Assert.Equal(12.34, amount);
            byte[] reply = mpi.mpi_response;
            Assert.Equal(mpi.AUTH_RESP_LEN, mpi.getRespLen());
            // The reply opens with the request's 61 header bytes unchanged; the request's two
            // length bytes are skipped for the comparison.
            Assert.Equal(message.Skip(2).Take(61), reply.Take(61));
            Assert.StartsWith("TERM0001", stringFunctions.bytesToString(reply, 61, 21));
            Assert.Equal("000000001234", stringFunctions.bytesToString(reply, 82, 13));
            Assert.Equal("00100", stringFunctions.bytesToString(reply, 100, 5));
            // The answer text and the authorization come back joined by "::" in the 256-byte text
            // field.
            Assert.Equal("APROBADA::A1B2C3", stringFunctions.bytesToString(reply, 105, 256));
        }

        [Fact]
        public void AuthorizationWithAShortBodyIsRefused()
        {
            var mpi = new clsMpiStream();
            byte[] message = Authorization(100);

            Assert.True(mpi.parseMessageHeader(message));
            // With 100 body bytes only the card and the amount are written, and the body parse
            // reports failure.
            Assert.False(mpi.parseMessageBody(message));
        }

        /// <summary>Two length bytes, the 61-byte header of an authorization (type 11) and its body, C strings at their offsets.</summary>
        static byte[] Authorization(int bodyLength)
        {
            // The array starts zeroed, so each written field is followed by zero bytes that end it
            // as a C string.
            byte[] message = new byte[63 + bodyLength];
            Put(message, 2, "MPI01", "10");
            Put(message, 2 + 8, "MERCHANT0000001");
            Put(message, 2 + 24, "TERM0001");
            Put(message, 2 + 33, "REQ00001");
            // The last header byte is the message type, 11, stored as a raw byte rather than as
            // text.
            message[2 + 60] = 11;
            Put(message, 63, "4111111111111111");
            // Each optional group is written only when the body is long enough to hold it, so a
            // short body simply lacks those fields.
            if (bodyLength > 20)
                Put(message, 63 + 20, "000000001234");
            if (bodyLength > 200)
            {
                Put(message, 63 + 33, "12");
                Put(message, 63 + 36, "25");
                Put(message, 63 + 146, "123");
            }
            return message;
        }

        static void Put(byte[] message, int offset, params string[] texts)
        {
            // The texts are joined before copying, so "MPI01" and "10" fill bytes 2 to 8 as one
            // field.
            byte[] text = Encoding.ASCII.GetBytes(string.Concat(texts));
            Array.Copy(text, 0, message, offset, text.Length);
        }
    }
}
