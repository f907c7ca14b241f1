/*
 * Round-trips the client request and response records. Each record is filled field by field,
 * makeStream builds the bytes and getStream hands them out. A fresh object then reads them back
 * through setData followed by readStream. The tests also check that a buffer matching neither
 * record's length is refused, and that the semicolon-separated API response is split by field
 * position.
 */
using System.Linq;
using PELNODEX.Authorizer.Framework.StreamFormats;
using PELNODEX.Authorizer.Framework.Utility;
using Xunit;

namespace Tests.StreamFormats
{
    public class PelnodexStreamTests
    {
        [Fact]
        public void ClientRequestOfEachVersionIsBuiltAndReadBack()
        {
            // Every interface version must survive the round trip and be recognised from the bytes
            // alone, since the reading object is never told which version it has.
            foreach (var version in new[] { pelnodexInterfaseVersion.Version_1_0, pelnodexInterfaseVersion.Version_2_0, pelnodexInterfaseVersion.Version_3_0 })
            {
                var request = new clsPelnodexClientRequest();
                request.interfaceVersion = version;
                request.accountNumber = "4111111111111111";
                request.totalAmount = "12.34";
                request.terminalId = "TERM0001";
                request.track2 = "4111111111111111=2512101";
                request.cashier = "C001";
                Assert.True(request.makeStream());
                byte[] stream = request.getStream();

                var read = new clsPelnodexClientRequest();
                // setData takes the length apart from the array; here it is the whole stream.
                Assert.True(read.setData(stream, stream.Length));
                Assert.True(read.readStream());

                Assert.Equal(version, read.interfaceVersion);
                Assert.Equal("4111111111111111", read.accountNumber);
                // The amount is a fixed 12-character field, so "12.34" comes back followed by
                // seven spaces.
                Assert.Equal("12.34".PadRight(12), read.totalAmount);
                Assert.Equal("4111111111111111=2512101", read.track2);
                Assert.Equal("C001", read.cashier);
                // No entry mode is set; with a track 2 given, the mode reads back as Swiped.
                Assert.Equal(pelnodexPinEntryMode.Swiped, read.pinEntryMode);
            }
        }

        [Fact]
        public void ClientResponseIsBuiltAndReadBack()
        {
            var response = new clsPelnodexClientResponse();
            response.responseCode = "00";
            response.responseCodeDescription = "APROBADA";
            response.authorizationNumber = "123456";
            response.referenceNumber = "000000000123";
            response.makeStream();
            byte[] stream = response.getStream();

            var read = new clsPelnodexClientResponse();
            Assert.True(read.setData(stream, stream.Length));
            read.readStream();

            // The built response record is 424 bytes long, one of the lengths setData accepts.
            Assert.Equal(424, stream.Length);
            Assert.Equal("00", read.responseCode);
            Assert.Equal("APROBADA", read.responseCodeDescription);
            Assert.Equal("123456", read.authorizationNumber);
            Assert.Equal("000000000123", read.referenceNumber);
        }

        [Fact]
        public void RecordsOfAnUnknownLengthAreRefused()
        {
            // 400 bytes matches neither record, so both refuse the buffer.
            Assert.False(new clsPelnodexClientRequest().setData(new byte[400], 400));
            Assert.False(new clsPelnodexClientResponse().setData(new byte[400], 400));
        }

        [Fact]
        public void ApiResponseIsSplitIntoItsFieldsAndAShortOneRefused()
        {
            // Seven leading values, eleven empty ones, a 400-space field and the final "V" make 20
            // fields; the authorization is the sixth and procType the last.
            var fields = new[] { "00", "APROBADA", "101530", "12132025", "000000000123", "123456", "000123" }
                .Concat(Enumerable.Repeat("", 11)).Concat(new[] { "".PadRight(400), "V" });
            var response = new clsPelnodexApiResponse();

            Assert.True(response.setResponse(string.Join(";", fields)));
            Assert.Equal("00", response.responseCode);
            Assert.Equal("123456", response.authorization);
            Assert.Equal("V", response.procType);

            var shortOne = new clsPelnodexApiResponse();
            // Two fields are too few: the call fails and responseCode is left as "NA".
            Assert.False(shortOne.setResponse("00;APROBADA"));
            Assert.Equal("NA", shortOne.responseCode);
        }
    }
}
