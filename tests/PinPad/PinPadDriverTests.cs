/*
 * Drives each PIN pad driver over a serial line whose far end is the other side of a PinPadLine.
 * The tests check the PIN block, card data and EMV tags the drivers return, and the errors they
 * report on silence, a frame without ETX, or a bad LRC. For the fault cases, FarEnd reads one
 * request, answers with a frame built by Frame, and hands back the byte the driver sends in reply.
 * Decipher, Hex and ToHex recover what the drivers give back enciphered under the working key, so
 * it can be compared with known clear values.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using PELNODEX.Authorizer.Framework.Pinpad;
using Xunit;

namespace Tests.PinPad
{
    public class PinPadDriverTests
    {
        const string Pan = "4111111111111111";          // the stand-in's card
        /// <summary>
        /// Thirty-two hex characters make a 16-byte two-key Triple DES working key.
        /// </summary>
        const string Key = "0123456789ABCDEFFEDCBA9876543210";

        [Fact]
        public void Vx810PinBlockRequestGetsThePinEncipheredUnderTheWorkingKey()
        {
            using (var line = new PinPadLine("vx810"))
            using (var pinpad = new Vx810Driver(line.Port, 9600, Parity.None, 8, StopBits.One, 2000, 10))
            {
                Assert.True(pinpad.pinBlockRequest(Pan, Key, "MONTO 12.34", "DIGITE SU PIN", "PROCESANDO"), pinpad.error);

                // The PIN block is one 8-byte block enciphered in ECB, so it is deciphered without
                // chaining.
                byte[] clear = Decipher(Key, pinpad.pinBlock, CipherMode.ECB);
                // Substring(3, 12) takes the twelve PAN digits just before the check digit, here
                // "111111111111", behind four zero digits. XOR with this account field turns the
                // block back into the clear PIN field.
                byte[] account = Hex("0000" + Pan.Substring(3, 12));
                // 04 is the PIN length, 1234 the PIN, and the rest is F padding.
                Assert.Equal("041234FFFFFFFFFF", ToHex(clear.Select((b, i) => (byte)(b ^ account[i])).ToArray()));
            }
        }

        [Fact]
        public void Vx810WithoutAckInTimeReportsACommunicationError()
        {
            // Nothing plays the terminal on this line, so the request never receives its ACK.
            using (var line = new PinPadLine(null))
            using (var pinpad = new Vx810Driver(line.Port, 9600, Parity.None, 8, StopBits.One, 300, 2))
            {
                Assert.False(pinpad.pinBlockRequest(Pan, Key, "", "", ""));
                Assert.Equal("Error de comunicación con el PINPAD", pinpad.error);
                // On the failed exchange pinBlock is left null.
                Assert.Null(pinpad.pinBlock);
            }
        }

        [Fact]
        public void EmvTrn1ReadsTheChipAndTrn2ApprovesWithTheHostAnswer()
        {
            using (var line = new PinPadLine("ipp320"))
            using (var pinpad = new iPP320DriverEMV(line.Port, 9600, Parity.None, 8, StopBits.One, 2000, 10))
            {
                Assert.True(pinpad.openPort(), pinpad.error);
                // The 188 here comes back as the value 0188 of tag 5F2A in the checks below.
                pinpad.setTRN1Configuration(true, true, true, false, true, false, false, false, 188, 188, "C");
                pinpad.setTRN1EMVTags("9F025F2A9F27", "");

                Assert.True(pinpad.execTRN1("VENTA", "INSERTE TARJETA", 12.34, 0, 0), pinpad.error);
                Assert.Equal(TrxError.NO_ERROR, pinpad.rTrn1Result);
                Assert.Equal(2, pinpad.rTrnInputType);
                Assert.Equal("411111XXXXXX1111", pinpad.rMaskPAN);
                Assert.Equal("PEREZ JUAN", pinpad.rCardHolderName);
                // Each tag is followed by its length and value. The amount 12.34 appears as
                // 000000001234 under 9F02.
                Assert.Equal("9F0206000000001234" + "5F2A020188" + "9F270180", pinpad.rEMVCommTags);

                Assert.True(pinpad.execTRN2(TrxError.NO_ERROR, "00", "123456", DateTime.Now, "", ""), pinpad.error);
                Assert.Equal(TrxError.NO_ERROR, pinpad.rTrn2Result);
                Assert.Equal(0, pinpad.rTrn2Status);
                Assert.Contains("9F270140", pinpad.rTrn2EMVPrintTags);
            }
        }

        [Fact]
        public void EmvReplyWithoutEtxIsABadFrame()
        {
            using (var line = new PinPadLine(null))
            using (var pinpad = new iPP320DriverEMV(line.Port, 9600, Parity.None, 8, StopBits.One, 2000, 5))
            {
                Assert.True(pinpad.openPort(), pinpad.error);
                // The reply ends with 0x04 where a frame's end byte is expected, and its LRC is
                // computed over that byte, so only the end byte is wrong.
                var farEnd = FarEnd(line, Frame("CARDRX", new byte[] { 0xFF, 0x05, 0, 1, 0, 1, 1 }, 0x04));

                Assert.False(pinpad.execCARD("DESLICE", "TARJETA", true, false, false, true, 0, 0, Key));
                Assert.Equal("Error en el formato de los datos", pinpad.error);
                Assert.Equal(0x06, farEnd.Result);      // the header was acknowledged before the check
            }
        }

        [Fact]
        public void DaltalinCardReadGetsTheCardWithItsTracksEncipheredUnderTheWorkingKey()
        {
            using (var line = new PinPadLine("ipp320"))
            using (var pinpad = new iPP320DriverDALTALIN(line.Port, 9600, Parity.None, 8, StopBits.One, 2000, 10))
            {
                Assert.True(pinpad.openPort(), pinpad.error);

                Assert.True(pinpad.execCARD("Deslice Tarjeta", "por favor", true, false, true, true, 0, 0, Key), pinpad.error);
                pinpad.closePort();

                Assert.Equal(TrxError.NO_ERROR, pinpad.rCardResult);
                Assert.Equal("411111XXXXXX1111", pinpad.rMaskPAN);
                Assert.Equal("PEREZ JUAN", pinpad.rCardHolderName);
                // The tracks come enciphered in CBC with a zero IV. The clear track 2 starts with
                // the PAN, the separator, and 2512.
                Assert.StartsWith(Pan + "=2512", Encoding.ASCII.GetString(Decipher(Key, pinpad.rTrack2, CipherMode.CBC)));
                // Sixteen characters are the hex form of one 8-byte PIN block.
                Assert.Equal(16, pinpad.rPinBlock.Length);
                Assert.NotEqual("", pinpad.rKeySerialNumber);
            }
        }

        [Fact]
        public void DaltalinReplyWithABadLrcIsRefusedWithANak()
        {
            using (var line = new PinPadLine(null))
            using (var pinpad = new iPP320DriverDALTALIN(line.Port, 9600, Parity.None, 8, StopBits.One, 2000, 5))
            {
                Assert.True(pinpad.openPort(), pinpad.error);
                byte[] reply = Frame("CARDRX", new byte[] { 0xFF, 0x05, 0, 1, 0, 1, 1 }, 0x03);
                // Flipping bits in the last byte spoils only the LRC, so the driver must refuse
                // the frame and answer 0x15 instead of the 0x06 ACK.
                reply[reply.Length - 1] ^= 0x55;
                var farEnd = FarEnd(line, reply);

                Assert.False(pinpad.execCARD("Deslice Tarjeta", "por favor", true, false, false, true, 0, 0, Key));
                Assert.Equal("Error en la lectura de datos desde el PINPAD", pinpad.error);
                Assert.Equal(0x15, farEnd.Result);
            }
        }

        /// <summary>
        /// Plays the terminal once: reads an iPP320 request, answers ACK and the given reply, and gives
        /// the byte the driver sends back.
        /// </summary>
        static Task<int> FarEnd(PinPadLine line, byte[] reply)
        {
            // Both streams are opened before the task starts, so the device side is already open
            // when the driver sends its request.
            var input = new FileStream(line.DevicePort, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            var output = new FileStream(line.DevicePort, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            return Task.Run(() =>
            {
                using (input)
                using (output)
                {
                    // The nine bytes are STX, a six-character head and the two length bytes, the
                    // shape Frame produces. Bytes 7 and 8 hold the data length, high byte first.
                    byte[] header = Read(input, 9);
                    // The rest of the request is its data plus the end byte and the LRC, which is
                    // why 2 is added.
                    Read(input, ((header[7] << 8) | header[8]) + 2);
                    // The ACK for the request goes out before the reply, in a single write.
                    output.Write(new byte[] { 0x06 }.Concat(reply).ToArray(), 0, reply.Length + 1);
                    output.Flush();
                    // Returns the byte the driver sends once it has checked the reply, such as
                    // 0x06 or 0x15.
                    return input.ReadByte();
                }
            });
        }

        static byte[] Read(Stream stream, int count)
        {
            byte[] data = new byte[count];
            // Keeps reading until count bytes have arrived, because a serial read can return fewer
            // than asked.
            for (int n = 0; n < count; n += stream.Read(data, n, count - n)) { }
            return data;
        }

        /// <summary>STX + head + data length + data + end + LRC (over all after STX).</summary>
        static byte[] Frame(string head, byte[] data, byte end)
        {
            // The length takes two bytes, high byte first. For example, seven data bytes give 0x00
            // 0x07.
            var body = Encoding.ASCII.GetBytes(head).Concat(new[] { (byte)(data.Length >> 8), (byte)data.Length }).Concat(data).Concat(new[] { end }).ToArray();
            // The LRC is the XOR of every body byte, from the head through the end byte. STX is
            // left out.
            return new byte[] { 0x02 }.Concat(body).Concat(new[] { body.Aggregate((byte)0, (lrc, b) => (byte)(lrc ^ b)) }).ToArray();
        }

        static byte[] Decipher(string key, string hex, CipherMode mode)
        {
            using (var des = TripleDES.Create())
            {
                des.Key = Hex(key);
                // The IV is all zeros, which CBC uses for the first block and ECB ignores.
                des.IV = new byte[8];
                des.Mode = mode;
                // Without padding, the hex must decode to a whole number of 8-byte blocks.
                des.Padding = PaddingMode.None;
                byte[] data = Hex(hex);
                return des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
            }
        }

        static byte[] Hex(string hex)
        {
            // Two characters make each byte. A trailing odd character is ignored.
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        static string ToHex(byte[] data)
        {
            // BitConverter gives "AB-CD" style text in uppercase. Dropping the dashes makes it
            // comparable to the expected hex.
            return BitConverter.ToString(data).Replace("-", "");
        }
    }
}
