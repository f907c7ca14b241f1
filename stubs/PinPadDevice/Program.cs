// Stand-in for the PIN pad terminal at the other end of the serial line (the Vx810 that Vx810Driver
// drives, or the iPP320 of iPP320DriverEMV and iPP320DriverDALTALIN). Run it on one end of a
// pseudo-terminal pair made by socat; the program opens the other end as its serial port:
//   socat pty,link=/tmp/pinpad,raw,echo=0 pty,link=/tmp/pinpad-dev,raw,echo=0 &
//   mono PinPadDevice.exe /tmp/pinpad-dev vx810|ipp320 [PIN]
// It speaks the drivers' framing (STX ... ETX LRC, ACK/NAK, resends a reply on NAK) and answers each
// command from the request, with one test card in its reader and the PIN given on the command line
// as what the customer keys in. PIN blocks are ISO 9564 format 0 enciphered (DES/3DES) under the
// working key of the request; tracks under the track working key (CBC, zero IV); there is no DUKPT
// key derivation: the key serial number is a counter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace PinPadDevice
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2 || (args[1] != "vx810" && args[1] != "ipp320"))
            {
                Console.Error.WriteLine("usage: PinPadDevice <serial port> vx810|ipp320 [PIN]");
                return 2;
            }
            var card = new Card(args.Length > 2 ? args[2] : "1234");
            // One stream for each way: Mono's FileStream mixes up its buffer when one stream both
            // reads and writes a terminal.
            using (var input = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            using (var output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                Terminal terminal = args[1] == "vx810" ? (Terminal)new Vx810(input, output, card) : new Ipp320(input, output, card);
                Console.WriteLine("PIN pad " + args[1] + " ready on " + args[0]);
                terminal.Run();
            }
            return 0;
        }
    }

    /// <summary>The card in the reader.</summary>
    class Card
    {
        public string Pan = "4111111111111111";
        public string ExpDate = "2512";            // YYMM
        public string Name = "PEREZ/JUAN";
        public string ServiceCode = "101";
        public string Pin;
        public int Atc;

        public Card(string pin) { Pin = pin; }

        public string Track1 { get { return "B" + Pan + "^" + Name + "^" + ExpDate + ServiceCode + "0000000000"; } }
        public string Track2 { get { return Pan + "=" + ExpDate + ServiceCode + "0000000000"; } }
        public string Brand { get { return Pan[0] == '4' ? "VISA" : Pan[0] == '5' ? "MASTERCARD" : "OTRA"; } }
        public string MaskedPan(char mask) { return Pan.Substring(0, 6) + new string(mask, Pan.Length - 10) + Pan.Substring(Pan.Length - 4); }
    }

    abstract class Terminal
    {
        protected const byte STX = 2, ETX = 3, ACK = 6, NAK = 0x15, FS = 0x1C;
        protected static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");
        readonly Stream input, output;
        protected readonly Card card;
        byte[] lastReply;
        int resends;

        protected Terminal(Stream input, Stream output, Card card) { this.input = input; this.output = output; this.card = card; }

        public void Run()
        {
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                if (b == STX)
                {
                    byte[] request = ReadFrame();
                    if (request == null) { Send(NAK); continue; }
                    Send(ACK);
                    byte[] reply = Answer(request);
                    if (reply != null)
                    {
                        lastReply = reply;
                        resends = 0;
                        Send(reply);
                    }
                }
                else if (b == NAK && lastReply != null && resends++ < 2)
                    Send(lastReply);
                else if (b == ACK)
                    lastReply = null;
            }
        }

        /// <summary>Reads the rest of a frame after its STX; null when its LRC or ETX is wrong.</summary>
        protected abstract byte[] ReadFrame();
        /// <summary>The reply frame to a request, or null when the command has none.</summary>
        protected abstract byte[] Answer(byte[] request);

        protected byte[] Read(int count)
        {
            byte[] data = new byte[count];
            for (int n = 0; n < count; )
            {
                int r = input.Read(data, n, count - n);
                if (r <= 0) throw new EndOfStreamException();
                n += r;
            }
            return data;
        }

        protected int ReadByte()
        {
            int b = input.ReadByte();
            if (b < 0) throw new EndOfStreamException();
            return b;
        }

        void Send(params byte[] data)
        {
            output.Write(data, 0, data.Length);
            output.Flush();
        }

        protected static byte Lrc(IEnumerable<byte> data)
        {
            byte lrc = 0;
            foreach (byte b in data) lrc ^= b;
            return lrc;
        }

        /// <summary>STX + body + ETX + LRC (over body and ETX).</summary>
        protected static byte[] Frame(byte[] body)
        {
            var frame = new List<byte> { STX };
            frame.AddRange(body);
            frame.Add(ETX);
            frame.Add(Lrc(frame.Skip(1)));
            return frame.ToArray();
        }

        protected static byte[] Hex(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        protected static string Hex(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "");
        }

        /// <summary>Packed BCD of a digit string ('a' and 'f' nibbles allowed); odd length gets a leading 0.</summary>
        protected static byte[] Bcd(string digits)
        {
            return Hex(digits.Length % 2 == 0 ? digits : "0" + digits);
        }

        /// <summary>DES (8-byte key) or 3DES (16/24) in CBC with a zero IV; data is zero padded to 8 bytes.</summary>
        protected static byte[] Encipher(byte[] key, byte[] data)
        {
            SymmetricAlgorithm cipher = key.Length == 8 ? (SymmetricAlgorithm)DES.Create() : TripleDES.Create();
            cipher.Key = key;
            cipher.IV = new byte[8];
            cipher.Mode = CipherMode.CBC;
            cipher.Padding = PaddingMode.None;
            Array.Resize(ref data, (data.Length + 7) / 8 * 8);
            using (var enc = cipher.CreateEncryptor())
                return enc.TransformFinalBlock(data, 0, data.Length);
        }

        /// <summary>ISO 9564 format 0 PIN block of the card's PIN with the given PAN, enciphered under key.</summary>
        protected byte[] PinBlock(string pan, byte[] key)
        {
            byte[] pin = Hex(("0" + card.Pin.Length.ToString("X") + card.Pin).PadRight(16, 'F'));
            byte[] account = Hex("0000" + pan.Substring(pan.Length - 13, 12));
            for (int i = 0; i < 8; i++) pin[i] ^= account[i];
            return Encipher(key, pin);
        }
    }

    /// <summary>
    /// Vx810: frames STX + text + ETX + LRC. Commands: 11 (test), Z1/Z3/Z8 (display), 02 (store a
    /// master key: slot + key; answers 02 + slot), 08 (load a slot's key: answers 08 + slot + 0 done or
    /// 1 empty slot), 04 (check a slot: answers 04 + slot + 1 loaded or 0 empty), Z62 (PIN entry),
    /// 72 (cancel it), Q4 (card read).
    /// </summary>
    class Vx810 : Terminal
    {
        readonly Dictionary<char, string> masterKeys = new Dictionary<char, string>();

        public Vx810(Stream input, Stream output, Card card) : base(input, output, card) { }

        protected override byte[] ReadFrame()
        {
            var body = new List<byte>();
            int b;
            while ((b = ReadByte()) != ETX) body.Add((byte)b);
            body.Add(ETX);
            return ReadByte() == Lrc(body) ? body.Take(body.Count - 1).ToArray() : null;
        }

        protected override byte[] Answer(byte[] request)
        {
            string text = Latin1.GetString(request);
            string command = text.Length >= 2 ? text.Substring(0, 2) : text;
            switch (command)
            {
                case "Z3":
                case "Z8":
                    Console.WriteLine("DISPLAY: " + text.Substring(2).Replace('\x1A', '|').Replace('\x1C', '|').Trim());
                    return null;
                case "02":
                    masterKeys[text[2]] = text.Substring(3);
                    return Reply("02" + text[2]);
                case "08":
                    return Reply("08" + text[2] + (masterKeys.ContainsKey(text[2]) ? "0" : "1"));
                case "04":
                    return Reply("04" + text[2] + (masterKeys.ContainsKey(text[2]) ? "1" : "0"));
                case "Z6":
                    return PinEntry(text);
                case "Q4":
                    return CardRead(text);
                default:
                    return null;     // 11, Z1, 72: nothing to answer but the ACK
            }
        }

        byte[] Reply(string text)
        {
            return Frame(Latin1.GetBytes(text));
        }

        /// <summary>
        /// Z62.account FS working key, min and max PIN length, null PIN flag, messages. Answers 71. +
        /// status 0 + PIN length (2) + block format 00 (ISO 0) + the PIN block (16 hex digits).
        /// </summary>
        byte[] PinEntry(string text)
        {
            string[] fields = text.Substring(4).Split('\x1C');
            string keyAndOptions = fields[1];
            int flag = keyAndOptions.IndexOfAny(new[] { 'Y', 'N' }, 16);
            string workingKey = keyAndOptions.Substring(0, flag - 4);
            Console.WriteLine("DISPLAY: " + keyAndOptions.Substring(flag + 1).Trim());
            byte[] block = PinBlock(fields[0], Hex(workingKey));
            return Reply("71.0" + card.Pin.Length.ToString("00") + "00" + Hex(block));
        }

        /// <summary>
        /// Q40. tpdu(4) wait(2) approved(2) message(16) amount(16) track key(32) index(1) 0 getPin(1)
        /// PIN key(32) index(1) message(16). Answers 81. + result 0 + FS + track 2, track 1, name, last
        /// 4 digits, brand, its abbreviation, card type, expiry, service code, (empty) and, with
        /// getPin, PIN length (2) + PIN block, separated by FS.
        /// </summary>
        byte[] CardRead(string text)
        {
            Console.WriteLine("DISPLAY: " + text.Substring(12, 16).Trim() + " " + text.Substring(28, 16).Trim());
            bool getPin = text[78] == '1';
            var fields = new List<string> { ";" + card.Track2 + "?", "%" + card.Track1 + "?", card.Name,
                card.Pan.Substring(card.Pan.Length - 4), card.Brand, card.Brand.Substring(0, 2), "CREDITO", card.ExpDate, card.ServiceCode, "" };
            if (getPin)
                fields.Add(card.Pin.Length.ToString("00") + Hex(PinBlock(card.Pan, Hex(text.Substring(79, 32)))));
            return Reply("81.0\x1C" + string.Join("\x1C", fields));
        }
    }

    /// <summary>
    /// iPP320: frames STX + command(4) + direction(2) + data length(2) + data + ETX + LRC, the data a
    /// list of entries FF, group, 00, tag, length(2), value. Commands DISP, CARD, TRN1 (chip read and
    /// first cryptogram) and TRN2 (host answer and second cryptogram); replies come back as "RX"
    /// frames of the same command, with entries of the request's group.
    /// </summary>
    class Ipp320 : Terminal
    {
        const byte NoError = 1;                          // TrxError.NO_ERROR
        static readonly byte[] CardKey = Hex("0123456789ABCDEFFEDCBA9876543210");
        int keySerial;
        Dictionary<int, byte[]> trn1;                    // the first step's request, for TRN2

        public Ipp320(Stream input, Stream output, Card card) : base(input, output, card) { }

        protected override byte[] ReadFrame()
        {
            byte[] header = Read(8);
            byte[] rest = Read(((header[6] << 8) | header[7]) + 2);
            var body = header.Concat(rest.Take(rest.Length - 1)).ToArray();
            if (rest[rest.Length - 2] != ETX || Lrc(body) != rest[rest.Length - 1]) return null;
            return body.Take(body.Length - 1).ToArray();
        }

        protected override byte[] Answer(byte[] request)
        {
            string command = Latin1.GetString(request, 0, 4);
            byte group = request.Length > 8 ? request[9] : (byte)0;
            var entries = new Dictionary<int, byte[]>();
            var lines = new List<string>();
            for (int i = 8; i + 6 <= request.Length; )
            {
                int tag = request[i + 3], len = (request[i + 4] << 8) | request[i + 5];
                byte[] value = request.Skip(i + 6).Take(len).ToArray();
                entries[tag] = value;
                if ((command == "DISP" && tag == 2) || (command == "CARD" && (tag == 2 || tag == 3)) || (command == "TRN1" && (tag == 3 || tag == 4)))
                    lines.Add(Latin1.GetString(value).Trim());
                i += 6 + len;
            }
            if (lines.Count > 0) Console.WriteLine("DISPLAY: " + string.Join(" | ", lines));
            var reply = new Reply(command, group);
            switch (command)
            {
                case "CARD": return CardRead(entries, reply);
                case "TRN1": return Trn1(entries, reply);
                case "TRN2": return Trn2(entries, reply);
                default: return null;
            }
        }

        /// <summary>CARD: options (mask PAN bit 6, get PIN bit 4), track key (BCD index, ' ', key).</summary>
        byte[] CardRead(Dictionary<int, byte[]> request, Reply reply)
        {
            byte options = request[1][1];
            byte[] trackKey = request[5].Skip(2).ToArray();
            reply.Add(1, NoError).Add(2, Bcd("00")).Add(3, Bcd(card.Pan.Substring(0, 6)))
                 .Add(4, Bcd(PanDigits((options & 0x40) != 0)))
                 .Add(5, Bcd(card.ExpDate)).Add(7, Latin1.GetBytes(card.Name))
                 .Add(8, Protect(trackKey, card.Track1)).Add(9, Protect(trackKey, card.Track2));
            if ((options & 0x10) != 0)
                reply.Add(0x10, PinBlock(card.Pan, trackKey)).Add(0x11, KeySerialNumber());
            return reply.ToFrame();
        }

        /// <summary>
        /// TRN1: reads the chip; goes online (status 1, ARQC) unless the amount is under a floor
        /// limit the request gives (status 0, TC).
        /// </summary>
        byte[] Trn1(Dictionary<int, byte[]> request, Reply reply)
        {
            trn1 = request;
            card.Atc++;
            byte flags2 = request[2][1];
            long amount = long.Parse(Hex(request[6]));
            bool offline = request.ContainsKey(0x15) && amount < long.Parse(Hex(request[0x15]));
            byte cid = offline ? (byte)0x40 : (byte)0x80;
            reply.Add(1, NoError).Add(2, Bcd("02")).Add(3, Bcd(offline ? "00" : "01"))
                 .Add(4, Bcd(card.Pan.Substring(0, 6))).Add(5, Bcd(PanDigits((flags2 & 0x08) != 0)))
                 .Add(6, Bcd(card.ExpDate)).Add(8, Latin1.GetBytes(card.Name));
            if ((flags2 & 0x02) != 0 && request.ContainsKey(8))
                reply.Add(9, PinBlock(card.Pan, request[8].Skip(2).ToArray()));
            byte[] trackKey = request.ContainsKey(9) && (flags2 & 0x04) == 0 ? request[9].Skip(2).ToArray() : new byte[0];
            reply.Add(0x10, Protect(trackKey, card.Track1)).Add(0x11, Protect(trackKey, card.Track2))
                 .Add(0x13, Latin1.GetBytes(card.Brand + " CREDITO"));
            var tags = EmvTags(request, cid, null);
            if (request.ContainsKey(0x13)) reply.Add(0x14, Select(tags, request[0x13]));
            if (request.ContainsKey(0x14)) reply.Add(0x15, Select(tags, request[0x14]));
            reply.Add(0x16, Bcd((flags2 & 0x02) != 0 ? "00" : "01"));
            return reply.ToFrame();
        }

        /// <summary>TRN2: approves (TC, status 0) when the host was reached and answered 00; else declines (AAC, status 1).</summary>
        byte[] Trn2(Dictionary<int, byte[]> request, Reply reply)
        {
            string responseCode = request.ContainsKey(2) ? Latin1.GetString(request[2]).Trim() : "";
            bool approved = trn1 != null && request[1][0] == NoError && responseCode == "00";
            var tags = EmvTags(trn1 ?? new Dictionary<int, byte[]>(), approved ? (byte)0x40 : (byte)0x00, responseCode);
            reply.Add(1, NoError).Add(2, Bcd(approved ? "00" : "01"))
                 .Add(3, Select(tags, Hex("9F269F278A")))
                 .Add(4, Bcd("00")).Add(5, Latin1.GetBytes(card.Name));
            return reply.ToFrame();
        }

        /// <summary>A track enciphered under the track key, or in clear when there is none.</summary>
        static byte[] Protect(byte[] trackKey, string track)
        {
            return trackKey.Length == 0 ? Latin1.GetBytes(track) : Encipher(trackKey, Latin1.GetBytes(track));
        }

        string PanDigits(bool masked)
        {
            string pan = masked ? card.MaskedPan('a') : card.Pan;
            return pan.Length % 2 == 0 ? pan : pan + "f";
        }

        byte[] KeySerialNumber()
        {
            return Hex("FFFF9876543210E" + (++keySerial).ToString("X5"));
        }

        /// <summary>The card's EMV data and the terminal data of the TRN1 request, by tag.</summary>
        Dictionary<string, byte[]> EmvTags(Dictionary<int, byte[]> trn1Request, byte cid, string responseCode)
        {
            Func<int, int, byte[]> from = (tag, size) => trn1Request.ContainsKey(tag) ? trn1Request[tag] : new byte[size];
            byte[] date = from(5, 7);
            var tags = new Dictionary<string, byte[]>
            {
                { "5A", Bcd(PanDigits(false)) }, { "5F24", Bcd(card.ExpDate + "31") }, { "5F34", new byte[] { 1 } },
                { "82", Hex("1C00") }, { "84", Hex("A0000000031010") }, { "50", Latin1.GetBytes(card.Brand) },
                { "9F02", from(6, 6) }, { "9F03", from(7, 6) }, { "5F2A", from(0x11, 2) }, { "9F1A", from(0x10, 2) },
                { "9A", date.Skip(1).Take(3).ToArray() }, { "9F21", date.Skip(4).Take(3).ToArray() },
                { "9C", from(0x22, 1) }, { "9F36", new byte[] { (byte)(card.Atc >> 8), (byte)card.Atc } },
                { "9F27", new byte[] { cid } }, { "95", new byte[5] }
            };
            if (responseCode != null) tags["8A"] = Latin1.GetBytes(responseCode.PadRight(2));
            // The cryptogram: the last block of the 3DES (CBC) encipherment of amount, currency, date,
            // type, ATC and CID under the card's key.
            byte[] data = tags["9F02"].Concat(tags["5F2A"]).Concat(tags["9A"]).Concat(tags["9C"]).Concat(tags["9F36"]).Concat(tags["9F27"]).ToArray();
            byte[] mac = Encipher(CardKey, data);
            tags["9F26"] = mac.Skip(mac.Length - 8).ToArray();
            return tags;
        }

        /// <summary>TLV of the requested tags (a list of tag ids) that the card knows.</summary>
        static byte[] Select(Dictionary<string, byte[]> tags, byte[] tagList)
        {
            var tlv = new List<byte>();
            for (int i = 0; i < tagList.Length; )
            {
                int size = (tagList[i] & 0x1F) == 0x1F ? 2 : 1;
                string tag = Hex(tagList.Skip(i).Take(size).ToArray());
                i += size;
                if (!tags.ContainsKey(tag)) continue;
                tlv.AddRange(Hex(tag));
                tlv.Add((byte)tags[tag].Length);
                tlv.AddRange(tags[tag]);
            }
            return tlv.ToArray();
        }

        class Reply
        {
            readonly string command;
            readonly byte group;
            readonly List<byte> data = new List<byte>();

            public Reply(string command, byte group) { this.command = command; this.group = group; }

            public Reply Add(int tag, params byte[] value)
            {
                data.AddRange(new byte[] { 0xFF, group, 0, (byte)tag, (byte)(value.Length >> 8), (byte)value.Length });
                data.AddRange(value);
                return this;
            }

            public byte[] ToFrame()
            {
                var body = Latin1.GetBytes(command + "RX").Concat(new[] { (byte)(data.Count >> 8), (byte)data.Count }).Concat(data);
                return Frame(body.ToArray());
            }
        }
    }
}
