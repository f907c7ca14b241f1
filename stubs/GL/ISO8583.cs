// Stand-in for the outside library GL.ISO8583: the ISO 8583 message that BelnoRio.TCPClient fills, packs and
// sends, and reads back from the payment host's reply. Written from what the client does with it; the client's
// code leaves the wire format open, so this one is the plainest that its reader takes (one byte a character):
//
// Format 'H' (PackISOH/UnPackISOH), all in ASCII characters:
//   message type, 4 digits | bitmap, 16 hex digits (32 when field 1 is set: the secondary bitmap) |
//   the fields that are present, in field order: fixed numeric fields right-aligned with '0', fixed text
//   fields left-aligned with ' ', variable fields after their length in 2 (LL) or 3 (LLL) digits.
//   Field 63 of a 05xx or 08xx message is AddData as it is; of other messages it is AddDataTags, and field
//   120 is AddDataTags2: tags one after another, each as the 4-digit length of tag and value, the 2-character
//   tag, the value. Field 55 is EMVTags as BER-TLV in hex digits (tag, length, value).
//   From a reply's tags come CVV2Result and CVV2RspType (tag "16": result, then type) and the acquirer's
//   MeridADQ and TeridADQ (tags "MA" and "TA").
// Format 'T' (PackText/UnPackText) is the same message padded with spaces to nTextLen characters.
// With bLen set, a message starts with its length in two characters, high byte first (the client frames its
// own messages and passes false).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace GL.ISO8583
{
    public class cISO8583
    {
        // BitMap is indexed by field number, 1 to 128: '1' marks a field present.
        public char[] BitMap;
        public char[] MsgType, MsgtypeOut, ProccCode, ProccCodeOut, Trace, LocalTime, LocalDate, ExpDate, Entry,
                      NII, PCondCode, RCode, TerID, MerID, MerName, Batch, CVV2;
        public char FmtType, FmtTypeOut, TType, CVV2RspType, CVV2Result;
        public string PAN, Track1, Track2, RRN, AutID, AddData48, p_PinData, AddAmount, PrivateUse, Product, Invoice,
                      AddData, AccntID1, AccntID2, MeridADQ, TeridADQ, ERRMSG;
        public double Amount;
        public int CVV2Present, nTextLen;
        public bool lResponse;
        public Hashtable AddDataTags, AddDataTags2;
        public Dictionary<string, string> EMVTags;

        // Field number -> format: "n" fixed digits, "a" fixed text, "LL"/"LLL" variable; and the (maximum) length.
        static readonly Dictionary<int, KeyValuePair<string, int>> Formats = new Dictionary<int, KeyValuePair<string, int>>();

        static cISO8583()
        {
            Format("LL", 19, 2);
            Format("LL", 37, 35);
            Format("LL", 76, 45);
            Format("n", 6, 3, 11, 12);
            Format("n", 12, 4);
            Format("n", 4, 13, 14);
            Format("n", 3, 22, 24);
            Format("n", 2, 25);
            Format("a", 12, 37);
            Format("a", 6, 38);
            Format("a", 2, 39);
            Format("a", 8, 41);
            Format("a", 15, 42);
            Format("a", 40, 43);
            Format("a", 16, 52);
            Format("LLL", 999, 48, 54, 55, 60, 61, 62, 63, 120);
            Format("LL", 28, 102, 103);
        }

        static void Format(string kind, int length, params int[] fields)
        {
            foreach (int f in fields)
                Formats[f] = new KeyValuePair<string, int>(kind, length);
        }

        public cISO8583()
        {
            InitISO();
        }

        /// <summary>Clears the message: no field present, every value empty.</summary>
        public void InitISO()
        {
            BitMap = new string('0', 129).ToCharArray();
            MsgType = "0000".ToCharArray();
            MsgtypeOut = ProccCode = ProccCodeOut = Trace = LocalTime = LocalDate = ExpDate = Entry = NII = PCondCode =
                RCode = TerID = MerID = MerName = Batch = CVV2 = new char[0];
            FmtType = FmtTypeOut = TType = CVV2RspType = CVV2Result = ' ';
            PAN = Track1 = Track2 = RRN = AutID = AddData48 = p_PinData = AddAmount = PrivateUse = Product = Invoice =
                AddData = AccntID1 = AccntID2 = MeridADQ = TeridADQ = ERRMSG = "";
            Amount = 0;
            CVV2Present = nTextLen = 0;
            lResponse = false;
            AddDataTags = new Hashtable();
            AddDataTags2 = new Hashtable();
            EMVTags = new Dictionary<string, string>();
        }

        /// <summary>
        /// The message in format 'H'. A field that does not fit its format throws (err is left as the caller
        /// had it), so the caller's catch tells the step that failed.
        /// </summary>
        public string PackISOH(char fmt, bool bLen, ref string err)
        {
            if (fmt != 'H')
                throw new ArgumentException("PackISOH writes format 'H', not '" + fmt + "'");
            return Framed(Pack(), bLen);
        }

        /// <summary>The message in format 'T': format 'H' padded with spaces to nTextLen characters.</summary>
        public string PackText(char fmt, bool bLen)
        {
            if (fmt != 'T')
                throw new ArgumentException("PackText writes format 'T', not '" + fmt + "'");
            string text = Pack();
            if (nTextLen > 0 && text.Length > nTextLen)
                throw new ArgumentException("The message has " + text.Length + " characters, more than nTextLen " + nTextLen);
            return Framed(text.PadRight(nTextLen), bLen);
        }

        /// <summary>Reads a message in format 'H'; false with ERRMSG set when it is not one.</summary>
        public bool UnPackISOH(string sText, bool bLen)
        {
            return UnPack(sText, bLen, 'H');
        }

        /// <summary>Reads a message in format 'T' (blanks after the last field are its padding).</summary>
        public bool UnPackText(string sText, bool bLen)
        {
            return UnPack(sText, bLen, 'T');
        }

        string Pack()
        {
            StringBuilder sb = new StringBuilder(Fixed(Str(MsgType), "n", 4, 0));
            int last = BitMap[1] == '1' ? 128 : 64;
            for (int i = 1; i <= last; i += 4)
                sb.Append(Convert.ToString((BitMap[i] == '1' ? 8 : 0) | (BitMap[i + 1] == '1' ? 4 : 0) |
                                           (BitMap[i + 2] == '1' ? 2 : 0) | (BitMap[i + 3] == '1' ? 1 : 0), 16).ToUpper());
            for (int f = 2; f <= last; f++)
            {
                if (BitMap[f] != '1')
                    continue;
                if (!Formats.ContainsKey(f))
                    throw new ArgumentException("Field " + f + " has no format");
                string kind = Formats[f].Key, value = GetField(f);
                int length = Formats[f].Value;
                if (kind == "n" || kind == "a")
                    sb.Append(Fixed(value, kind, length, f));
                else
                {
                    if (value.Length > length)
                        throw new ArgumentException("Field " + f + " is longer than " + length);
                    sb.Append(value.Length.ToString(new string('0', kind.Length))).Append(value);
                }
            }
            return sb.ToString();
        }

        bool UnPack(string sText, bool bLen, char fmt)
        {
            InitISO();
            try
            {
                string text = sText ?? "";
                int pos = bLen ? 2 : 0;
                if (bLen && (text.Length < 2 || text[0] * 256 + text[1] != text.Length - 2))
                    throw new FormatException("The length before the message is not its length");
                MsgType = Take(text, ref pos, 4, 0).ToCharArray();
                Digits(Str(MsgType), 0);
                ReadBitmap(Take(text, ref pos, 16, 1), 1);
                if (BitMap[1] == '1')
                    ReadBitmap(Take(text, ref pos, 16, 1), 65);
                int last = BitMap[1] == '1' ? 128 : 64;
                for (int f = 2; f <= last; f++)
                {
                    if (BitMap[f] != '1')
                        continue;
                    if (!Formats.ContainsKey(f))
                        throw new FormatException("Field " + f + " has no format");
                    string kind = Formats[f].Key;
                    int length = Formats[f].Value;
                    if (kind.StartsWith("L"))
                        length = int.Parse(Digits(Take(text, ref pos, kind.Length, f), f));
                    SetField(f, Take(text, ref pos, length, f));
                }
                string rest = text.Substring(pos);
                if ((fmt == 'T' ? rest.TrimEnd(' ') : rest).Length != 0)
                    throw new FormatException(rest.Length + " characters after the last field");
                FmtType = fmt;
                lResponse = (MsgType[2] - '0') % 2 == 1;
                return true;
            }
            catch (Exception ex)
            {
                ERRMSG = "ISO 8583 message not read: " + ex.Message;
                return false;
            }
        }

        string GetField(int f)
        {
            switch (f)
            {
                case 2: return PAN ?? "";
                case 3: return Str(ProccCode);
                case 4:
                    if (Amount < 0)
                        throw new ArgumentException("Field 4: the amount is negative");
                    return Convert.ToInt64(Amount * 100).ToString();
                case 11: return Str(Trace);
                case 12: return Str(LocalTime);
                case 13: return Str(LocalDate);
                case 14: return Str(ExpDate);
                case 22: return Str(Entry);
                case 24: return Str(NII);
                case 25: return Str(PCondCode);
                case 35: return Track2 ?? "";
                case 37: return RRN ?? "";
                case 38: return AutID ?? "";
                case 39: return Str(RCode);
                case 41: return Str(TerID);
                case 42: return Str(MerID);
                case 43: return Str(MerName);
                case 45: return Track1 ?? "";
                case 48: return AddData48 ?? "";
                case 52: return p_PinData ?? "";
                case 54: return AddAmount ?? "";
                case 55: return Tlv(EMVTags);
                case 60: return PrivateUse ?? "";
                case 61: return Product ?? "";
                case 62: return Invoice ?? "";
                case 63: return RawField63() ? AddData ?? "" : Tags(AddDataTags);
                case 102: return AccntID1 ?? "";
                case 103: return AccntID2 ?? "";
                default: return Tags(AddDataTags2); // 120
            }
        }

        void SetField(int f, string v)
        {
            switch (f)
            {
                case 2: PAN = v; break;
                case 3: ProccCode = v.ToCharArray(); break;
                case 4: Amount = long.Parse(Digits(v, f)) / 100.0; break;
                case 11: Trace = v.ToCharArray(); break;
                case 12: LocalTime = v.ToCharArray(); break;
                case 13: LocalDate = v.ToCharArray(); break;
                case 14: ExpDate = v.ToCharArray(); break;
                case 22: Entry = v.ToCharArray(); break;
                case 24: NII = v.ToCharArray(); break;
                case 25: PCondCode = v.ToCharArray(); break;
                case 35: Track2 = v; break;
                case 37: RRN = v; break;
                case 38: AutID = v; break;
                case 39: RCode = v.ToCharArray(); break;
                case 41: TerID = v.ToCharArray(); break;
                case 42: MerID = v.ToCharArray(); break;
                case 43: MerName = v.ToCharArray(); break;
                case 45: Track1 = v; break;
                case 48: AddData48 = v; break;
                case 52: p_PinData = v; break;
                case 54: AddAmount = v; break;
                case 55: EMVTags = ReadTlv(v); break;
                case 60: PrivateUse = v; break;
                case 61: Product = v; break;
                case 62: Invoice = v; break;
                case 63:
                    AddData = v;
                    if (!RawField63())
                    {
                        ReadTags(v, AddDataTags);
                        string cvv2 = (string)AddDataTags["16"] ?? "";
                        if (cvv2.Length >= 2)
                        {
                            CVV2Result = cvv2[0];
                            CVV2RspType = cvv2[1];
                        }
                        MeridADQ = (string)AddDataTags["MA"] ?? "";
                        TeridADQ = (string)AddDataTags["TA"] ?? "";
                    }
                    break;
                case 102: AccntID1 = v; break;
                case 103: AccntID2 = v; break;
                default: ReadTags(v, AddDataTags2); break; // 120
            }
        }

        // Settlement (05xx) and network (08xx) messages carry field 63 as one text, the others as tags.
        bool RawField63()
        {
            return MsgType.Length == 4 && (MsgType[1] == '5' || MsgType[1] == '8');
        }

        static string Fixed(string value, string kind, int length, int f)
        {
            if (value.Length > length)
                throw new ArgumentException("Field " + f + " is longer than " + length);
            return kind == "n" ? value.PadLeft(length, '0') : value.PadRight(length, ' ');
        }

        static string Tags(Hashtable tags)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DictionaryEntry de in tags)
            {
                string tag = de.Key.ToString(), value = (de.Value ?? "").ToString();
                if (tag.Length != 2)
                    throw new ArgumentException("Tag '" + tag + "' is not 2 characters");
                sb.Append((tag.Length + value.Length).ToString("0000")).Append(tag).Append(value);
            }
            return sb.ToString();
        }

        static void ReadTags(string text, Hashtable tags)
        {
            int pos = 0;
            while (pos < text.Length)
            {
                int length = int.Parse(Digits(Take(text, ref pos, 4, 0), 0));
                if (length < 2)
                    throw new FormatException("A tag of length " + length);
                string entry = Take(text, ref pos, length, 0);
                tags[entry.Substring(0, 2)] = entry.Substring(2);
            }
        }

        static string Tlv(Dictionary<string, string> tags)
        {
            StringBuilder sb = new StringBuilder();
            if (tags == null)
                return "";
            foreach (KeyValuePair<string, string> kv in tags)
            {
                if (kv.Key.Length % 2 != 0 || kv.Value.Length % 2 != 0)
                    throw new ArgumentException("EMV tag " + kv.Key + " is not in hex bytes");
                int n = kv.Value.Length / 2;
                sb.Append(kv.Key.ToUpper()).Append(n < 0x80 ? n.ToString("X2") : n < 0x100 ? "81" + n.ToString("X2") : "82" + n.ToString("X4"))
                  .Append(kv.Value.ToUpper());
            }
            return sb.ToString();
        }

        static Dictionary<string, string> ReadTlv(string text)
        {
            Dictionary<string, string> tags = new Dictionary<string, string>();
            int pos = 0;
            while (pos < text.Length)
            {
                string tag = Take(text, ref pos, 2, 55);
                if ((Hex(tag) & 0x1F) == 0x1F)
                {
                    string next;
                    do { next = Take(text, ref pos, 2, 55); tag += next; } while ((Hex(next) & 0x80) != 0);
                }
                int n = Hex(Take(text, ref pos, 2, 55));
                if (n == 0x81 || n == 0x82)
                    n = Hex(Take(text, ref pos, n == 0x81 ? 2 : 4, 55));
                tags[tag] = Take(text, ref pos, 2 * n, 55);
            }
            return tags;
        }

        void ReadBitmap(string hex, int first)
        {
            for (int i = 0; i < 16; i++)
            {
                int nibble = Hex(hex.Substring(i, 1));
                for (int b = 0; b < 4; b++)
                    BitMap[first + 4 * i + b] = (nibble & (8 >> b)) != 0 ? '1' : '0';
            }
        }

        static string Take(string text, ref int pos, int length, int f)
        {
            if (pos + length > text.Length)
                throw new FormatException("The message ends inside " + (f == 0 ? "its header" : "field " + f));
            string s = text.Substring(pos, length);
            pos += length;
            return s;
        }

        static string Digits(string s, int f)
        {
            foreach (char c in s)
                if (c < '0' || c > '9')
                    throw new FormatException("'" + s + "' is not a number" + (f == 0 ? "" : " in field " + f));
            return s;
        }

        static int Hex(string s)
        {
            return int.Parse(s, NumberStyles.AllowHexSpecifier);
        }

        static string Str(char[] c)
        {
            return c == null ? "" : new string(c);
        }

        static string Framed(string text, bool bLen)
        {
            return bLen ? ((char)(text.Length / 256)).ToString() + (char)(text.Length % 256) + text : text;
        }
    }
}
