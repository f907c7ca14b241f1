/*
 * Builds and parses a binary ISO 8583 style message held in one object. Public string fields hold
 * each data element and bit-63 sub-tag; makeStream packs them into the byte array trama, and
 * readStream unpacks trama back into the same fields. The 64-character '0'/'1' string bitMap
 * drives both directions, so a data element is written or read only when its bitmap character is
 * '1'. Incoming bytes arrive through setData or appendData before readStream, and outgoing bytes
 * are taken with getData and getLength after makeStream. The remaining methods turn parsed fields
 * into amounts, settlement totals, card-check texts, a masked hex trace, or a copy in another
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Collections;
using PELNODEX.Authorizer.Framework.Utility;

namespace PELNODEX.Authorizer.Framework.StreamFormats
{
    /// <summary>
    /// makeStream and readStream both work on the shared trama, dataLen and addData_63, so one
    /// instance holds one message at a time. Dispose only drops the references to these buffers.
    /// </summary>
    public class clsIso8583Stream : System.IDisposable
    {
        #region Miembros

        /// <summary>
        /// Starts true and is set false by clearSensitiveData. That method does nothing while the
        /// flag is false, so a second call leaves every field as it is.
        /// </summary>
        public bool sensitiveData;
        public bool annulled;
        /// <summary>
        /// Both framing flags must match the sender's framing: readStream uses them to decide
        /// whether to skip a 2-byte length and a 5-byte TPDU before the message type.
        /// </summary>
        public bool includeTpdu;
        public bool includeLen;

        /// <summary>
        /// Chooses whether bit 55 is taken from and stored into icc_host_tags (true) or
        /// icc_comm_tags (false), in both makeStream and readStream.
        /// </summary>
        public bool loadEMVHostTags;

        public string TPDU = "";
        public string messageType = "";

        /// <summary>
        /// Holds 64 characters of '0' or '1', where bit n sits at index n-1. makeStream tests
        /// bitMap[n-1] for each element, and bitIsActive needs exactly 64 characters.
        /// </summary>
        public string bitMap = "";

        public string bit001 = "";
        public string bit002 = "";
        public string bit003 = "";
        /// <summary>
        /// Twelve digits with the last two read as decimals by gettotalAmount.
        /// </summary>
        public string bit004 = "000000000000";
        public string bit011 = "";
        public string bit012 = "";
        public string bit013 = "";
        public string bit014 = "";
        public string bit022 = "";
        public string bit024 = "";
        public string bit025 = "";

        /// <summary>
        /// Private, and reached through setTrack2 and getTrack2, which cap it at 37 characters;
        /// makeStream appends an F to it when its length is odd.
        /// </summary>
        string bit035 = "";
        public string bit037 = "";
        public string bit038 = "";
        public string bit039 = "";
        public string bit041 = "";
        public string bit042 = "";
        public string bit043 = "";
        public string bit045 = "";
        public string bit048 = "";
        public string bit049 = "";
        public string bit052 = "";
        public string bit053 = "";
        public string bit054 = "";
        /// <summary>
        /// Overwritten on every makeStream from one of the two icc tag strings; it holds hex text,
        /// two characters per byte on the wire.
        /// </summary>
        public string bit055 = "";
        public string bit060 = "";
        public string bit061 = "";
        public string bit062 = "";
        public string bit063 = "";
        public string bit064 = "";

        public string pd63_cashier_data = "";
        public string pd63_program_id = "";
        public string pd63_cvv2_data = "";
        public string pd63_cvv2_resp = "";
        /// <summary>
        /// Amount fields use twelve digits with two implied decimals. Their all-zero defaults keep
        /// them out of the bit-63 tag list and out of bit 54.
        /// </summary>
        public string pd63_tip = "000000000000";
        public string pd63_tax_1 = "000000000000";
        public string pd63_tax_2 = "000000000000";
        public string pd63_cashback = "000000000000";
        public string pd63_payment_plan = "";
        public string pd63_avs_data = "";
        public string pd63_avs_resp = "";

        public string pd63_license_number = "";
        public string pd63_level2comcarddata = "";
        public string pd63_portsaddpromptdata = "";
        public string pd63_inquiry_det = "";
        public string pd63_tdsec_data = "";
        public string pd63_tag_C0 = "";
        public string pd63_points_plan = "";
        public string pd63_consignment_req = "";
        public string pd63_consignment_resp = "";
        public string pd63_fleet_card = "";
        public string pd63_tag_C6 = "";
        public string pd63_ext_resp_code = "";
        public string pd63_tag_T1 = "";
        /// <summary>
        /// T1 and T3 are added to bit 63 only when non-blank and their send flag is true; T2 and T4
        /// need only to be non-blank.
        /// </summary>
        public bool send_pd63_tag_T1;
        public string pd63_tag_T2 = "";
        public string pd63_tag_T3 = "";
        public bool send_pd63_tag_T3;
        public string pd63_tag_T4 = "";

        public string fraud_score = "";
        public string order_num = "";
        public string order_id = "";

        /// <summary>
        /// Hex text of the chip data that makeStream copies into bit055; the one chosen by
        /// loadEMVHostTags is also refilled by readStream.
        /// </summary>
        public string icc_comm_tags = "";
        public string icc_host_tags = "";
        public string service_code = "";
        public string application_label = "";

        public TrackDataEntry track1Entry;
        public TrackDataEntry track2Entry;

        public TransactionType transType;
        public string transaction_id;

        public DateTime begin_date;
        public DateTime host_date;
        public DateTime end_date;
		
		public int bat_cred_count;
		public int bat_cash_count;
		public int bat_ref_count;
		public double bat_cred_amount;
		public double bat_cash_amount;
		public double bat_ref_amount;
        public string batch_status;

        /// <summary>
        /// Count of meaningful bytes in trama. It can be smaller than trama.Length because
        /// insertChar keeps one spare zero byte after the last written one.
        /// </summary>
        private int dataLen;
        /// <summary>
        /// Raw message bytes: built by makeStream, or supplied through setData and appendData for
        /// readStream.
        /// </summary>
        private byte[] trama;
        /// <summary>
        /// Declared total length of bit 63 in tag mode: the sum of 4 plus value length over all
        /// entries added by addAdditionalData.
        /// </summary>
        private int adddataLen_63;
        /// <summary>
        /// Bit-63 entries, each a two-character tag followed by its value. makeAddData63 fills it
        /// for sending and readStream fills it when parsing.
        /// </summary>
        private ArrayList addData_63;

        /// <summary>
        /// Characters stripped from the front of amount fields in makeAddData63, to tell whether an
        /// amount has any other character.
        /// </summary>
        private char[] sep = new char[] { (char)48, (char)32 };
        private bool disposed = false;
        #endregion

        #region Constructor, Destructors & Disposer

        /// <summary>
        /// Starts with every element empty, the bitmap and bit001 all '0', amounts as twelve zeros
        /// so the amount getters return 0, and both TPDU and length framing on; id becomes
        /// transaction_id.
        /// </summary>
        public clsIso8583Stream(string id)
        {
            transType = TransactionType.Sale;
            transaction_id = id;
            dataLen = 0;
            adddataLen_63 = 0;
            trama = null;
            addData_63 = new ArrayList();
            annulled = false;
            batch_status = "N";
            this.sensitiveData = true;
            this.includeTpdu = true;
            this.includeLen = true;
            this.loadEMVHostTags = false;
            track1Entry = TrackDataEntry.Empty;
            track2Entry = TrackDataEntry.Empty;

            // All three dates start at the creation time, so they hold a value even if no step
            // later sets them.
            begin_date = DateTime.Now;
            end_date = DateTime.Now;
            host_date = DateTime.Now;

            fraud_score = "11111111111";
            order_num = "";
            order_id = "";

            icc_comm_tags = "";
            icc_host_tags = "";
            service_code = "";
            application_label = "";

            //-------------------------------

            TPDU = "";
            messageType = "";
            // Sixty-four zeros, so every element is off until replaceBitmap, setBitMap or the
            // builders in makeStream switch bits on.
            bitMap = "0000000000000000000000000000000000000000000000000000000000000000";
            bit001 = "0000000000000000000000000000000000000000000000000000000000000000";
            bit002 = "";
            bit003 = "";
            bit004 = "000000000000";
            bit011 = "";
            bit012 = "";
            bit013 = "";
            bit014 = "";
            bit022 = "";
            bit024 = "";
            bit025 = "";

            bit035 = "";
            bit037 = "";
            bit038 = "";
            bit039 = "";
            bit041 = "";
            bit042 = "";
            bit043 = "";
            bit045 = "";
            bit048 = "";

            bit052 = "";
            bit053 = "";
            bit054 = "";
            bit055 = "";
            bit060 = "";
            bit061 = "";
            bit062 = "";
            bit063 = "";
            bit064 = "";

            pd63_cashier_data = "";
            pd63_program_id = "";
            pd63_cvv2_data = "";
            pd63_cvv2_resp = "";
            pd63_tip = "000000000000";
            pd63_tax_1 = "000000000000";
            pd63_tax_2 = "000000000000";
            pd63_cashback = "000000000000";
            pd63_payment_plan = "";
            pd63_avs_data = "";
            pd63_avs_resp = "";

            pd63_license_number = "";
            pd63_level2comcarddata = "";
            pd63_portsaddpromptdata = "";
            pd63_inquiry_det = "";
            pd63_tdsec_data = "";
            pd63_tag_C0 = "";
            pd63_points_plan = "";
            pd63_consignment_req = "";
            pd63_consignment_resp = "";
            pd63_fleet_card = "";
            pd63_tag_C6 = "";
            pd63_ext_resp_code = "";

            pd63_tag_T1 = "";
            send_pd63_tag_T1 = false;
            pd63_tag_T2 = "";
            pd63_tag_T3 = "";
            send_pd63_tag_T3 = false;
            pd63_tag_T4 = "";
			
			// Batch
			bat_cred_count = 0;
			bat_cash_count = 0;
			bat_ref_count = 0;
			bat_cred_amount = 0;
			bat_cash_amount = 0;
			bat_ref_amount = 0;			
        }

        /// <summary>
        /// Runs only if Dispose was not called; passing false leaves the fields alone and only
        /// marks the instance disposed.
        /// </summary>
        ~clsIso8583Stream()
        {
            Dispose(false);
        }

        /// <summary>
        /// Drops the buffers and stops the finalizer from running later for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing true, the bit-63 list and the byte buffer are released. makeStream and
        /// readStream both use addData_63, so the instance is not to be used for either afterwards.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (addData_63 != null)
						addData_63 = null;
                    if (trama != null)
						trama = null;
                }
            }
            this.disposed = true;
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Rebuilds trama from scratch: resetting dataLen makes the first insertChar allocate a new
        /// array. The order is fixed: optional TPDU, message type, bitmap, then elements in
        /// ascending bit number, then the optional length prefix placed in front. An element whose
        /// bit is on but whose value is empty writes nothing or only a length.
        /// </summary>
        public void makeStream()
        {
            dataLen = 0;
            int largo;
            string dato;

            try
            {

                // Packed two characters per byte by addNumericData, so a 10-character TPDU becomes
                // the 5 bytes that readStream takes.
                if (this.includeTpdu)
                    addNumericData(TPDU);

                addNumericData(messageType);

                // These run before the bitmap is packed because they set bits 54 and 63. Run after
                // addBinary, those bits would be missing from the bitmap bytes already written.
                makeAddAmounts();
                makeAddData63();

                addBinary(bitMap);

                // Bit 002
                if (bitMap[1] == '1')
                {
                    // F characters are stripped, and one F is added back only for an odd count.
                    // largo keeps the unpadded count, so 15 digits are written as length 15
                    // followed by 16 characters packed into 8 bytes.
                    dato = bit002.ToUpper().Replace("F", "");
                    largo = dato.Length;
                    if (largo % 2 != 0)
                        dato += "F";
                    // The length goes out as its decimal digits packed in pairs by addNumericData,
                    // for example "16" as one byte.
                    addNumericData(largo.ToString());
                    addNumericData(dato);
                }

                // Bit 003
                if (bitMap[2] == '1')
                {
                    addNumericData(bit003);
                }

                // Bit 004
                if (bitMap[3] == '1')
                {
                    addNumericData(bit004);
                }

                // Bit 011
                if (bitMap[10] == '1')
                {
                    addNumericData(bit011);
                }

                // Bit 012
                if (bitMap[11] == '1')
                {
                    addNumericData(bit012);
                }

                // Bit 013
                if (bitMap[12] == '1')
                {
                    addNumericData(bit013);
                }

                // Bit 014
                if (bitMap[13] == '1')
                {
                    addNumericData(bit014);
                }

                 // Bit 022
                if (bitMap[21] == '1')
                {
                    // Odd-length values get a leading 0 because addNumericData writes only
                    // complete pairs. The padding is stored back in bit022, so a later call sees
                    // an even length and adds nothing.
                    if (bit022.Length % 2 != 0)
                    {
                        bit022 = "0" + bit022;
                    }
                    addNumericData(bit022);
                }

                // Bit 024
                if (bitMap[23] == '1')
                {
                    // Same even-length padding as bit 22, kept in bit024.
                    if (bit024.Length % 2 != 0)
                    {
                        bit024 = "0" + bit024;
                    }
                    addNumericData(bit024);
                }

                // Bit 025
                if (bitMap[24] == '1')
                {
                    addNumericData(bit025);
                }

                // Bit 035 Track 2
                if (bitMap[34] == '1')
                {
                    // The length is taken before the F pad is appended, so readStream can cut the
                    // pad off again. The pad is stored in bit035 itself.
                    largo = bit035.Length;
                    if (largo % 2 != 0)
                        bit035 += "F";
                    addNumericData(largo.ToString());
                    addNumericData(bit035);
                }

                // Bit 037
                if (bitMap[36] == '1')
                {
                    // Padded with twelve spaces and cut to exactly twelve characters: "123"
                    // becomes "123" plus nine spaces, and longer values are truncated.
                    dato = bit037 + "            ";
                    insertCad(dato.Substring(0, 12));
                }

                // Bit 038
                if (bitMap[37] == '1')
                {
                    // Elements 38 to 43 are written as raw characters with no length or padding.
                    // readStream expects 6, 2, 8, 15 and 40 bytes, so values must already have
                    // those lengths.
                    insertCad(bit038);
                }

                // Bit 039
                if (bitMap[38] == '1')
                {
                    insertCad(bit039);
                }

                // Bit 041
                if (bitMap[40] == '1')
                {
                    insertCad(bit041);
                }

                // Bit 042
                if (bitMap[41] == '1')
                {
                    insertCad(bit042);
                }

                // Bit 043
                if (bitMap[42] == '1')
                {
                    insertCad(bit043);
                }

                // Bit 045 Track 1
                if (bitMap[44] == '1')
                {
                    // The track 1 length goes out as decimal digits packed by addNumericData, and
                    // the characters then follow one byte each.
                    addNumericData(bit045.Length.ToString());
                    insertCad(bit045);
                }

                // Bit 048 Additional data
                if (bitMap[47] == '1')
                {
                    // Four-digit zero-padded length: 25 characters give "0025", packed into two
                    // bytes that readStream joins back into the count.
                    dato = "0000" + bit048.Length.ToString();
                    addNumericData(dato.Substring(dato.Length - 4));
                    insertCad(bit048);
                }

                // Bit 049
                if (bitMap[48] == '1')
                {
                    if (bit049.Length % 2 != 0)
                    {
                        bit049 = "0" + bit049;
                    }
                    addNumericData(bit049);
                }

                // Bit 052 Encrypted Pin Block
                if (bitMap[51] == '1')
                {
                    // bit052 holds a 64-character bit string (see setBit52), which addBinary turns
                    // into 8 bytes.
                    addBinary(bit052);
                }

                // Bit 054 Additional amounts
                if (bitMap[53] == '1')
                {
                    // bit054 is built by makeAddAmounts when tip or tax is non-zero, and otherwise
                    // keeps any value already set. Its length prefix works as for bit 48.
                    dato = "0000" + bit054.Length.ToString();
                    addNumericData(dato.Substring(dato.Length - 4));
                    insertCad(bit054);
                }

                // Bit 055
                if (bitMap[54] == '1')
                {
                    // The source is chosen by loadEMVHostTags, so whatever was in bit055 before
                    // this call is replaced.
                    if (this.loadEMVHostTags)
                        bit055 = this.icc_host_tags;
                    else
                        bit055 = this.icc_comm_tags;

                    // Hex text halves into a byte count: "9F2701" gives 3, written as "0003", then
                    // insertHexCad writes 3 bytes.
                    largo = bit055.Length / 2;

                    dato = "0000" + largo.ToString();
                    addNumericData(dato.Substring(dato.Length - 4));
                    insertHexCad(bit055);
                }


                // Bit 060
                if (bitMap[59] == '1')
                {
                    // Elements 60, 61 and 62 each use a four-digit length followed by raw
                    // characters.
                    dato = "0000" + bit060.Length.ToString();
                    addNumericData(dato.Substring(dato.Length - 4));
                    insertCad(bit060);
                }

                // Bit 061
                if (bitMap[60] == '1')
                {
                    dato = "0000" + bit061.Length.ToString();
                    addNumericData(dato.Substring(dato.Length - 4));
                    insertCad(bit061);
                }

                // Bit 062
                if (bitMap[61] == '1')
                {
                    dato = "0000" + bit062.Length.ToString();
                    addNumericData(dato.Substring(dato.Length - 4));
                    insertCad(bit062);
                }

                // Bit 063
                if (bitMap[62] == '1')
                {
                    // For these four message types, bit 63 is sent as one string from bit063. For
                    // any other type it is built from the tag list, and bit063 is ignored.
                    if (messageType == "0500" || messageType == "0510" || messageType == "0800" || messageType == "0810")
                    {
                        dato = "0000" + bit063.Length.ToString();
                        addNumericData(dato.Substring(dato.Length - 4));
                        insertCad(bit063);
                    }
                    else
                    {
                        // The total length comes from adddataLen_63, and each entry gets its own
                        // four-digit length over tag plus value. Tip 000000000150 gives entry
                        // "38000000000150" with prefix "0014": 2 + 14 = 16 bytes, matching the 4 +
                        // 12 counted by addAdditionalData.
                        dato = "0000" + adddataLen_63.ToString();
                        addNumericData(dato.Substring(dato.Length - 4));

                        for (int cont = 0; cont < addData_63.Count; cont++)
                        {
                            dato = "0000" + addData_63[cont].ToString().Length.ToString();
                            addNumericData(dato.Substring(dato.Length - 4));
                            insertCad(addData_63[cont].ToString());
                        }
                    }
                }

                // Added last because the prefix must count every byte written before it.
                if (this.includeLen)
                    insertLen();
            }
            catch (Exception)
            {
                // Rethrows unchanged; trama and dataLen keep whatever was written before the
                // failure.
                throw;
            }
        }

        /// <summary>
        /// Walks trama with posicion in the same order makeStream writes. Each field is reset
        /// before its bit is checked, so elements absent from this message come out empty. Any
        /// exception inside the try, such as reading past the end of trama or a non-numeric length,
        /// is printed to the console and the method returns normally. Fields parsed before the
        /// failure keep their values.
        /// </summary>
        public void readStream()
        {
            short largoTrama = 0;
            int posicion = 0;
            // The prefix is read big-endian: the two bytes are reversed so BitConverter on a
            // little-endian machine reads them correctly, so 0x01 0x2C gives 300. This runs
            // outside the try, so a missing or too-short trama throws to the caller.
            if (includeLen)
            {
                byte[] bcd = new byte[2];
                bcd[0] = trama[0];
                bcd[1] = trama[1];
                Array.Reverse(bcd);
                largoTrama = BitConverter.ToInt16(bcd, 0);
                bcd = null;
                posicion = 2;
            }
            try
            {
                TPDU = "";
                if (includeTpdu)
                {
                    // Five bytes, each turned into text by byteToChar, mirroring the packed TPDU
                    // written by makeStream.
                    for (int i = posicion; i < posicion + 5; i++)
                    {
                        byte car = trama[i];
                        TPDU = TPDU + stringFunctions.byteToChar(car);
                    }
                    posicion += 5;
                }

                // Message Type
                messageType = "";
                // The message type takes two bytes.
                for (int i = posicion; i <= posicion + 1; i++)
                {
                    byte car = trama[i];
                    messageType = messageType + stringFunctions.byteToChar(car);
                }
                posicion += 2;

                // Bit Map

                bitMap = "";
                // Eight bytes, each expanded by byteToChar8, rebuild the 64-character bitmap that
                // every later check indexes.
                for (int i = posicion; i <= posicion + 7; i++)
                {
                    byte car = trama[i];
                    bitMap = bitMap + stringFunctions.byteToChar8(car);
                }
                posicion += 8;


                // Bit 02 Pan
                bit002 = "";
                if (bitMap[1] == '1')
                {
                    // The first byte gives the digit count n through byteToInt. Then ceil(n/2)
                    // bytes are read and the text is cut to n: for n = 15, pos becomes 16, 8 bytes
                    // are read and the trailing pad is dropped.
                    int pos = stringFunctions.byteToInt(trama[posicion]);
                    int pos2 = pos;
                    posicion++;
                    if (pos % 2 != 0)
                        pos++;
                    for (int i = posicion; i <= posicion + pos / 2 - 1; i++)
                        bit002 += stringFunctions.byteToChar(trama[i]);
                    bit002 = bit002.Substring(0, pos2);

                    posicion += pos / 2;
                }

                // Bit 03 proc. code
                bit003 = "";
                if (bitMap[2] == '1')
                {
                    // Fixed-length numeric elements: 3 bytes for bit 3, 6 for bit 4, 3 for bits 11
                    // and 12, 2 for bits 13, 14, 22 and 24, and 1 for bit 25, each byte converted
                    // by byteToChar.
                    for (int i = posicion; i <= posicion + 3 - 1; i++)
                        bit003 += stringFunctions.byteToChar(trama[i]);
                    posicion += 3;
                }

                // Bit 04 monto
                bit004 = "";
                if (bitMap[3] == '1')
                {
                    for (int i = posicion; i <= posicion + 6 - 1; i++)
                        bit004 += stringFunctions.byteToChar(trama[i]);
                    posicion += 6;
                }

                // Bit 11 stan
                bit011 = "";
                if (bitMap[10] == '1')
                {
                    for (int i = posicion; i <= posicion + 3 - 1; i++)
                        bit011 += stringFunctions.byteToChar(trama[i]);
                    posicion += 3;
                }


                // Bit 12 time local
                bit012 = "";
                if (bitMap[11] == '1')
                {
                    for (int i = posicion; i <= posicion + 3 - 1; i++)
                        bit012 += stringFunctions.byteToChar(trama[i]);
                    posicion += 3;
                }

                // Bit 13 date local
                bit013 = "";
                if (bitMap[12] == '1')
                {
                    for (int i = posicion; i <= posicion + 2 - 1; i++)
                        bit013 += stringFunctions.byteToChar(trama[i]);
                    posicion += 2;
                }

                // Bit 14 date expiration
                bit014 = "";
                if (bitMap[13] == '1')
                {
                    for (int i = posicion; i <= posicion + 2 - 1; i++)
                        bit014 += stringFunctions.byteToChar(trama[i]);
                    posicion += 2;
                }

                bit022 = "";
                if (bitMap[21] == '1')
                {
                    for (int i = posicion; i <= posicion + 2 - 1; i++)
                        bit022 += stringFunctions.byteToChar(trama[i]);
                    posicion += 2;
                }

                bit024 = "";
                if (bitMap[23] == '1')
                {
                    for (int i = posicion; i <= posicion + 2 - 1; i++)
                        bit024 += stringFunctions.byteToChar(trama[i]);
                    posicion += 2;
                }

                // Bit 25 
                bit025 = "";
                if (bitMap[24] == '1')
                {
                    bit025 += stringFunctions.byteToChar(trama[posicion]);
                    posicion++;
                }


                // Bit 35 track 2
                bit035 = "";
                if (bitMap[34] == '1')
                {
                    // Track 2 uses the same count-then-cut scheme as the PAN, so an F added for an
                    // odd length is removed here.
                    int pos = stringFunctions.byteToInt(trama[posicion]);
                    int pos2 = pos;
                    if (pos % 2 != 0)
                        pos++;
                    posicion++;
                    for (int i = posicion; i <= posicion + pos / 2 - 1; i++)
                        bit035 += stringFunctions.byteToChar(trama[i]);
                    bit035 = bit035.Substring(0, pos2);
                    posicion += pos / 2;
                }


                 // Bit 37
                bit037 = "";
                // Alphanumeric elements are copied one character per byte with a plain cast: 12
                // bytes for bit 37, 6 for bit 38, 2 for bit 39, 8 for bit 41, 15 for bit 42 and 40
                // for bit 43.
                if (bitMap[36] == '1')
                {
                    for (int i = posicion; i <= posicion + 12 - 1; i++)
                        bit037 += (char)trama[i];
                    posicion += 12;
                }

                // Bit 38
                bit038 = "";
                if (bitMap[37] == '1')
                {
                    for (int i = posicion; i <= posicion + 6 - 1; i++)
                        bit038 += (char)trama[i];
                    posicion += 6;
                }

                // Bit 39
                bit039 = "";
                if (bitMap[38] == '1')
                {
                    for (int i = posicion; i <= posicion + 2 - 1; i++)
                        bit039 += (char)trama[i];
                    posicion += 2;
                }

                // Bit 41
                bit041 = "";
                if (bitMap[40] == '1')
                {
                    for (int i = posicion; i <= posicion + 8 - 1; i++)
                        bit041 += (char)trama[i];
                    posicion += 8;
                }

                // Bit 42
                bit042 = "";
                if (bitMap[41] == '1')
                {
                    for (int i = posicion; i <= posicion + 15 - 1; i++)
                        bit042 += (char)trama[i];
                    posicion += 15;
                }

                // Bit 43
                bit043 = "";
                if (bitMap[42] == '1')
                {
                    for (int i = posicion; i <= posicion + 40 - 1; i++)
                        bit043 += (char)trama[i];
                    posicion += 40;
                }

                bit045 = "";
                if (bitMap[44] == '1')
                {
                    // Track 1 length is a single byte read through byteToInt, followed by that
                    // many raw characters.
                    int bytes = stringFunctions.byteToInt(trama[posicion]);
                    posicion++;
                    for (int i = posicion; i <= posicion + bytes - 1; i++)
                        bit045 += (char)trama[i];
                    posicion += bytes;
                }

                bit048 = "";
                if (bitMap[47] == '1')
                {
                    // Two bytes converted by byteToChar and joined form the decimal length for
                    // Convert.ToInt32, reversing the four-digit prefix that makeStream packs. A
                    // non-numeric result throws and ends the parse.
                    string cant = stringFunctions.byteToChar(trama[posicion]) + stringFunctions.byteToChar(trama[posicion + 1]);
                    posicion += 2;
                    int bytes = Convert.ToInt32(cant);
                    for (int i = posicion; i <= posicion + bytes - 1; i++)
                        bit048 += (char)trama[i];
                    posicion += bytes;
                }

                bit049 = "";
                if (bitMap[48] == '1')
                {
                    for (int i = posicion; i <= posicion + 2 - 1; i++)
                        bit049 += stringFunctions.byteToChar(trama[i]);
                    posicion += 2;
                }

                bit052 = "";
                if (bitMap[51] == '1')
                {
                    // The PIN block is 8 bytes expanded to a 64-character bit string, the same
                    // form setBit52 produces.
                    for (int i = posicion; i <= posicion + 7; i++)
                    {
                        byte car = trama[i];
                        bit052 += stringFunctions.byteToChar8(car);
                    }
                    posicion += 8;
                }

                bit054 = "";
                if (bitMap[53] == '1')
                {
                    string cant = stringFunctions.byteToChar(trama[posicion]) + stringFunctions.byteToChar(trama[posicion + 1]);
                    posicion += 2;
                    int bytes = Convert.ToInt32(cant);
                    for (int i = posicion; i <= posicion + bytes - 1; i++)
                        bit054 += (char)trama[i];
                    posicion += bytes;
                }

                bit055 = "";
                if (bitMap[54] == '1')
                {
                    // The bytes are turned into text by byteToChar and stored both in bit055 and
                    // in the icc field chosen by loadEMVHostTags.
                    string cant = stringFunctions.byteToChar(trama[posicion]) + stringFunctions.byteToChar(trama[posicion + 1]);
                    posicion += 2;
                    int bytes = Convert.ToInt32(cant);
                    for (int i = posicion; i <= posicion + bytes - 1; i++)
                        bit055 += stringFunctions.byteToChar(trama[i]);
                    if (this.loadEMVHostTags)
                        this.icc_host_tags = bit055;
                    else
                        this.icc_comm_tags = bit055;
                    posicion += bytes;
                }




                bit060 = "";
                if (bitMap[59] == '1')
                {
                    string cant = stringFunctions.byteToChar(trama[posicion]) + stringFunctions.byteToChar(trama[posicion + 1]);
                    posicion += 2;
                    int bytes = Convert.ToInt32(cant);
                    for (int i = posicion; i <= posicion + bytes - 1; i++)
                        bit060 += (char)trama[i];
                    posicion += bytes;
                }

                bit061 = "";
                if (bitMap[60] == '1')
                {
                    // Read as exactly four raw characters with no length prefix.
                    for (int i = posicion; i <= posicion + 4 - 1; i++)
                        bit061 += (char)trama[i];
                    posicion += 4;
                }

                bit062 = "";
                if (bitMap[61] == '1')
                {
                    string cant = stringFunctions.byteToChar(trama[posicion]) + stringFunctions.byteToChar(trama[posicion + 1]);
                    posicion += 2;
                    int bytes = Convert.ToInt32(cant);
                    for (int i = posicion; i <= posicion + bytes - 1; i++)
                        bit062 += (char)trama[i];
                    posicion += bytes;
                }

                bit063 = "";
                // Cleared on every read so entries from an earlier message cannot carry over into
                // readAddData63.
                addData_63.Clear();
                if (bitMap[62] == '1')
                {
                    string cant = stringFunctions.byteToChar(trama[posicion]) + stringFunctions.byteToChar(trama[posicion + 1]);
                    posicion += 2;
                    int bytes = Convert.ToInt32(cant);

                    // Uses the same message-type split as makeStream: these types keep bit 63 as
                    // one string.
                    if (messageType == "0500" || messageType == "0510" || messageType == "0800" || messageType == "0810")
                    {
                        for (int i = posicion; i <= posicion + bytes - 1; i++)
                            bit063 += (char)trama[i];
                        posicion += bytes;
                    }
                    else
                    {
                        // Consumes entries while the declared total stays positive; each entry
                        // costs 2 length bytes plus its data, so a total of 16 with one 14-byte
                        // entry ends at 0. With includeLen, it also stops once posicion reaches
                        // the frame end (declared length plus the 2 prefix bytes).
                        while (bytes > 0)
                        {
                            if (includeLen)
                            {
                                if (posicion >= (largoTrama + 2))
                                    break;
                            }

                            cant = stringFunctions.byteToChar(trama[posicion]) + stringFunctions.byteToChar(trama[posicion + 1]);
                            posicion += 2;
                            bytes -= 2;
                            int bytes2 = Convert.ToInt32(cant);
                            string data = "";
                            for (int i = posicion; i <= posicion + bytes2 - 1; i++)
                                data += (char)trama[i];
                            addData_63.Add(data);
                            posicion += bytes2;
                            bytes -= bytes2;
                        }
                        // Copies the parsed entries into the pd63 fields by tag.
                        readAddData63();
                    }

                }

            }
            catch (Exception f)
            {
                // Only the message is printed; the caller gets no error signal.
                System.Console.WriteLine("StreamFormats Exception: " + f.Message);
            }
        }

        /// <summary>
        /// Takes data as the buffer to parse, and length becomes dataLen, which appendData later
        /// uses as its write offset. trama refers to the caller's array, so later changes to that
        /// array are seen here.
        /// </summary>
        public void setData(byte[] data, int length)
        {
            this.dataLen = length;
            this.trama = new byte[length];
            this.trama = data;
        }
        /// <summary>
        /// Grows trama to dataLen + length and copies all of data starting at dataLen, so chunks
        /// can be joined before readStream. If data holds more than length bytes, CopyTo throws.
        /// </summary>
        public void appendData(byte[] data, int length)
        {
            Array.Resize(ref this.trama, this.dataLen + length);
            data.CopyTo(this.trama, this.dataLen);
            this.dataLen += length;
        }
        
        /// <summary>
        /// Returns the buffer itself, not a copy. Without the length prefix it ends with one spare
        /// zero byte past dataLen, so take the count from getLength.
        /// </summary>
        public byte[] getData()
        {
            return this.trama;
        }

        public int getLength()
        {
            return this.dataLen;
        }

        /// <summary>
        /// index is the 1-based bit number, and value should be one character to keep the bitmap at
        /// 64. replaceBitmap(63, "1") changes bitMap[62].
        /// </summary>
        public void replaceBitmap(int index, string value)
        {
            bitMap = bitMap.Remove(index - 1, 1);
            bitMap = bitMap.Insert(index - 1, value);
        }


        /// <summary>
        /// Expands each hex character through hexToBits, so 16 hex characters give the 64-character
        /// bitmap.
        /// </summary>
        public void setBitMap(string bitmap)
        {
            bitMap = "";
            for (int a = 0; a < bitmap.Length; a++)
            {
                bitMap += stringFunctions.hexToBits(bitmap[a]);
            }
        }

        /// <summary>
        /// The reverse of setBitMap: four bits per hex digit. The bitmap length must be a multiple
        /// of 4, or Substring throws.
        /// </summary>
        public string getBitMap()
        {
            string newValue = "";
            for (int a = 0; a < bitMap.Length; a += 4)
            {
                newValue = newValue + stringFunctions.bitsToHex(bitMap.Substring(a, 4));
            }
            return newValue;

        }

        /// <summary>
        /// Appends to bit052 rather than replacing it, so bit052 must be empty first to hold a
        /// single 64-bit block from 16 hex characters.
        /// </summary>
        public void setBit52(string bit52)
        {
            for (int i = 0; i < bit52.Length; i++)
            {
                this.bit052 += stringFunctions.hexToBits(bit52[i]);
            }
        }

        /// <summary>
        /// Cash is checked first: code "09" or any non-"00" in positions 3–4 gives CASH, so
        /// "001000" is CASH. "200000" gives RET, "000000" gives PURCH, and other codes give "".
        /// bit003 needs at least 4 characters, or Substring throws to the caller.
        /// </summary>
        public string getSettType()
        {
            string tType = bit003.Substring(0, 2);
            if (tType == "09" || bit003.Substring(2, 2) != "00")
                return "CASH";
            else if (tType == "21" || tType == "20")
                return "RET";
            else if (tType == "00" || tType == "01" || tType == "80" || tType == "32")
                return "PURCH";
            else
                return "";
        }
        /// <summary>
        /// Only the first two digits of the processing code are compared; for example "020000"
        /// counts as a void. bit003 shorter than 2 characters throws.
        /// </summary>
        public bool isVoid()
        {
            bool retVal = false;
            string tType = bit003.Substring(0, 2);
            if (tType == "05" || tType == "23" || tType == "02" || tType == "22" || tType == "82")
                retVal = true;
            return retVal;
        }

        /// <summary>
        /// Returns false whatever the message holds.
        /// </summary>
        public bool isRefund()
        {
            return false;
        }

        /// <summary>
        /// The twelve digits are split 10 + 2: "000000012345" becomes "0000000123.45", or 123.45.
        /// Parsing with en-US keeps '.' as the decimal separator on any machine culture, and values
        /// shorter than 12 characters end in the catch and yield 0.
        /// </summary>
        public double gettotalAmount()
        {
            double value = 0;
            try
            {
                if (this.bit004.Length > 0)
                {
                    string aux = this.bit004.Substring(0, 10) + "." + this.bit004.Substring(10, 2);
                    value = Convert.ToDouble(aux, CultureInfo.GetCultureInfo("en-US").NumberFormat);
                }
            }
            catch (Exception)
            {
            }
            return value;
        }

        /// <summary>
        /// Total minus tip, pd63_tax_1 and cashback. Each getter returns 0 on its own errors, so a
        /// malformed sub-amount counts as zero; pd63_tax_2 is not part of the subtraction.
        /// </summary>
        public double getbaseAmount()
        {
            double value = 0;
            try
            {
                value = this.gettotalAmount() - this.gettipAmount() - this.gettaxAmount() - this.getcashAmount();
            }
            catch (Exception)
            {
            }
            return value;
        }

        /// <summary>
        /// Same 10 + 2 split as gettotalAmount, applied to pd63_tip.
        /// </summary>
        public double gettipAmount()
        {
            double value = 0;
            try
            {
                if (this.pd63_tip.Length > 0)
                {
                    string aux = this.pd63_tip.Substring(0, 10) + "." + this.pd63_tip.Substring(10, 2);
                    value = Convert.ToDouble(aux, CultureInfo.GetCultureInfo("en-US").NumberFormat);
                }
            }
            catch (Exception)
            {
            }
            return value;
        }

        /// <summary>
        /// Reads only pd63_tax_1, with the same split and error handling.
        /// </summary>
        public double gettaxAmount()
        {
            double value = 0;
            try
            {
                if (this.pd63_tax_1.Length > 0)
                {
                    string aux = this.pd63_tax_1.Substring(0, 10) + "." + this.pd63_tax_1.Substring(10, 2);
                    value = Convert.ToDouble(aux, CultureInfo.GetCultureInfo("en-US").NumberFormat);
                }
            }
            catch (Exception)
            {
            }
            return value;
        }

        /// <summary>
        /// Reads pd63_cashback, with the same split and error handling.
        /// </summary>
        public double getcashAmount()
        {
            double value = 0;
            try
            {
                if (this.pd63_cashback.Length > 0)
                {
                    string aux = this.pd63_cashback.Substring(0, 10) + "." + this.pd63_cashback.Substring(10, 2);
                    value = Convert.ToDouble(aux, CultureInfo.GetCultureInfo("en-US").NumberFormat);
                }
            }
            catch (Exception)
            {
            }
            return value;
        }

        /// <summary>
        /// Returns -1 when tag C6 is blank or cannot be parsed, so callers can tell an absent value
        /// from a zero one.
        /// </summary>
        public double getTaxDiscount()
        {
            double value = -1;
            try
            {
                if (this.pd63_tag_C6.Trim() != "")
                {
                    string aux = this.pd63_tag_C6.Substring(0, 10) + "." + this.pd63_tag_C6.Substring(10, 2);
                    value = Convert.ToDouble(aux, CultureInfo.GetCultureInfo("en-US").NumberFormat);
                }
            }
            catch (Exception)
            {
            }
            return value;
        }


        /// <summary>
        /// Only the first character of the response is compared; any letter outside this list gives
        /// "".
        /// </summary>
        public string getCVV_Validation()
        {
            string cvv_resp = "";
            if (this.pd63_cvv2_resp.Trim().Length > 0)
            {
                if (this.pd63_cvv2_resp.Substring(0, 1) == "M") cvv_resp = "(M) CODIGO DE SEGURIDAD COINCIDE";
                if (this.pd63_cvv2_resp.Substring(0, 1) == "N") cvv_resp = "(N) CODIGO DE SEGURIDAD NO COINCIDE";
                if (this.pd63_cvv2_resp.Substring(0, 1) == "P") cvv_resp = "(P) NO PROCESADO";
                if (this.pd63_cvv2_resp.Substring(0, 1) == "S") cvv_resp = "(S) EL AFILIADO INDICO QUE EL CODIGO DE SEGURIDAD NO ESTA PRESENTE";
                if (this.pd63_cvv2_resp.Substring(0, 1) == "U") cvv_resp = "(U) EL EMISOR NO ESTA CERTIFICADO PARA VALIDAR EL CODIGO DE SEGURIDAD";
            }
            return cvv_resp;
        }

        /// <summary>
        /// Compares the third character of pd63_avs_resp. A non-blank value shorter than 3
        /// characters makes Substring throw to the caller.
        /// </summary>
        public string getAVS_Validation()
        {
            string avs_resp = "";
            if (this.pd63_avs_resp.Trim().Length > 0)
            {
                if (this.pd63_avs_resp.Substring(2, 1) == "A") avs_resp = "(A) DIRECCION COINCIDE, CODIGO POSTAL DIFERENTE";
                if (this.pd63_avs_resp.Substring(2, 1) == "E") avs_resp = "(E) LA TRANSACCION NO SOPORTA AVS";
                if (this.pd63_avs_resp.Substring(2, 1) == "N") avs_resp = "(N) DIRECCION DIFERENTE, CODIGO POSTAL DIFERENTE";
                if (this.pd63_avs_resp.Substring(2, 1) == "R") avs_resp = "(R) REINTENTE AVS, SISTEMA DEL EMISOR NO ESTA DISPONIBLE";
                if (this.pd63_avs_resp.Substring(2, 1) == "S") avs_resp = "(S) NO SOPORTA EL SERVICIO AVS";
                if (this.pd63_avs_resp.Substring(2, 1) == "U") avs_resp = "(U) LA DIRECCION NO ESTA DISPONIBLE";

                if (this.pd63_avs_resp.Substring(2, 1) == "W") avs_resp = "(W) DIRECCION DIFERENTE, CODIGO POSTAL COINCIDE";
                if (this.pd63_avs_resp.Substring(2, 1) == "X") avs_resp = "(X) COINCIDENCIA EXACTA DE DIRECCION Y CODIGO POSTAL";
                if (this.pd63_avs_resp.Substring(2, 1) == "Y") avs_resp = "(Y) COINCIDENCIA EXACTA DE DIRECCION Y 5 PRI. DIGITOS DE CODIGO POSTAL";
                if (this.pd63_avs_resp.Substring(2, 1) == "Z") avs_resp = "(Z) DIRECCION DIFERENTE, 5 PRIMEROS DIGITOS DE CODIGO POSTAL COINCIDEN";
            }
            return avs_resp;
        }

        /// <summary>
        /// Compares the second character of pd63_avs_resp, the postal code result.
        /// </summary>
        public string getAVS_PC_Validation()
        {
            string avs_resp = "";
            if (this.pd63_avs_resp.Trim().Length > 0)
            {
                if (this.pd63_avs_resp.Substring(1, 1) == " ") avs_resp = "( ) NO HUBO RESPUESTA";
                if (this.pd63_avs_resp.Substring(1, 1) == "N") avs_resp = "(N) NO COINCIDE EL CODIGO POSTAL";
                if (this.pd63_avs_resp.Substring(1, 1) == "Y") avs_resp = "(Y) SI COINCIDE EL CODIGO POSTAL";
                if (this.pd63_avs_resp.Substring(1, 1) == "X") avs_resp = "(X) SERV. NO DISPONIBLE O NO COMPLETADO";
            }
            return avs_resp;
        }
        /// <summary>
        /// Compares the first character, the address result. A leading space still counts here,
        /// because only the trimmed whole must be non-blank.
        /// </summary>
        public string getAVS_AD_Validation()
        {
            string avs_resp = "";
            if (this.pd63_avs_resp.Trim().Length > 0)
            {
                if (this.pd63_avs_resp.Substring(0, 1) == " ") avs_resp = "( ) NO HUBO RESPUESTA";
                if (this.pd63_avs_resp.Substring(0, 1) == "N") avs_resp = "(N) NO COINCIDE LA DIRECCION";
                if (this.pd63_avs_resp.Substring(0, 1) == "Y") avs_resp = "(Y) SI COINCIDE LA DIRECCION";
                if (this.pd63_avs_resp.Substring(0, 1) == "X") avs_resp = "(X) SERV. NO DISPONIBLE O NO COMPLETADO";
            }
            return avs_resp;
        }

        /// <summary>
        /// bit063 is expected as three groups of a 3-digit count plus a 12-digit amount: credit at
        /// 0, refund at 15, cash at 30, 45 characters in all. Below 27 characters the method
        /// returns true with zeros. From 27 to 44, a Substring throws, and the catch returns false,
        /// keeping counters set before the throw.
        /// </summary>
        public bool processSettAmounts()
        {
            bool retVal = true;
            bat_cred_count = 0;
            bat_cash_count = 0;
            bat_ref_count = 0;
            bat_cred_amount = 0;
            bat_cash_amount = 0;
            bat_ref_amount = 0;

            try
            {
                if (this.bit063.Length >= 27)
                {
                    string bit1 = this.bit063.Substring(0, 3);
                    bat_cred_count = int.Parse(bit1);
                    bit1 = this.bit063.Substring(3, 12);
                    bat_cred_amount = stringFunctions.isoToDouble(bit1);

                    bit1 = this.bit063.Substring(15, 3);
                    bat_ref_count = int.Parse(bit1);
                    bit1 = this.bit063.Substring(18, 12);
                    bat_ref_amount = stringFunctions.isoToDouble(bit1);

                    bit1 = this.bit063.Substring(30, 3);
                    bat_cash_count = int.Parse(bit1);
                    bit1 = this.bit063.Substring(33, 12);
                    bat_cash_amount = stringFunctions.isoToDouble(bit1);
                }

            }
            catch (Exception)
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Runs once per instance. It removes track data, the PIN block and CVV2 detail, and
        /// adjusts the bitmap so a later makeStream leaves them out. For track 2, it switches on
        /// bits 2 and 14, which then send whatever bit002 and bit014 hold.
        /// </summary>
        public void clearSensitiveData()
        {
			string bits = "";
            if (this.sensitiveData)
            {
                if (this.bit035.Length > 0)
                {
                    bit035 = "";
                    replaceBitmap(35, "0");	// Track 2 not present
                    replaceBitmap(2, "1");	// Pan primary message (bit 2)
                    replaceBitmap(14, "1");	// Date expiration primary message (bit 14)
                }

                // Track 1
                if (this.bit045 != "")
                {
                    bit045 = "";
                    replaceBitmap(45, "0");	// Track 1 not present
                }
                // Keeps the first two characters and appends XXXX. A trimmed value of one
                // character makes Substring throw out of the method.
                bits = this.pd63_cvv2_data.Trim();
                if (bits.Length > 0)
                    this.pd63_cvv2_data = bits.Substring(0, 2) + "XXXX";

                // The AVS data is replaced by a presence flag, Y or N.
                if (this.pd63_avs_data.Trim().Length > 0)
                    this.pd63_avs_data = "Y";
                else
                    this.pd63_avs_data = "N";

                // The bit is switched off so makeStream skips the block, and bit052 keeps "Y" to
                // show one was present.
                if (this.bit052 != "")
                {
                    replaceBitmap(52, "0");	// PIN not present
                    this.bit052 = "Y";
                }
                this.sensitiveData = false;
            }


        }

        /// <summary>
        /// The value passes through prepareISOTrack2 and is then capped at 37 characters, the
        /// largest length stored in bit035.
        /// </summary>
        public void setTrack2(string track2)
        {
            this.bit035 = dataValidations.prepareISOTrack2(track2);
            if (this.bit035.Length > 37)
                this.bit035 = this.bit035.Substring(0, 37);
        }
        /// <summary>
        /// Also trims the stored value to 37 characters before passing it through prepareISOTrack2
        /// again.
        /// </summary>
        public string getTrack2()
        {
            if (this.bit035.Length > 37)
                this.bit035 = this.bit035.Substring(0, 37);
            return dataValidations.prepareISOTrack2(this.bit035);
        }

        /// <summary>
        /// Works on a copy, so this instance's fields, bitmap and trama stay as they were. The copy
        /// is masked, built with makeStream, and returned as hex over getLength bytes. Any
        /// exception gives "".
        /// </summary>
        public string getMaskTrace()
        {
            string retVal = "";
            try
            {
                clsIso8583Stream isoStream = new clsIso8583Stream("");
                this.copyTo(ref isoStream, true, true);

                // A PAN longer than 10 characters is passed to maskCard with 6, 4 and '0'; shorter
                // values are left unmasked.
                if (isoStream.bit002.Length > 10)
                    isoStream.bit002 = dataValidations.maskCard(isoStream.bit002, 6, 4, '0');


                if (isoStream.bit035.Length > 0)
                    isoStream.bit035 = dataValidations.maskTrack2(this.getTrack2());
                if (isoStream.bit045.Length > 0)
                    isoStream.bit045 = dataValidations.maskTrack1(isoStream.bit045);


                // CVV2 and AVS are replaced by X characters of the same length, so the bit-63
                // entry lengths in the trace are unchanged.
                if (isoStream.pd63_cvv2_data.Length > 0)
                    isoStream.pd63_cvv2_data = new string('X', isoStream.pd63_cvv2_data.Length);
                if (isoStream.pd63_avs_data.Length > 0)
                    isoStream.pd63_avs_data = new string('X', isoStream.pd63_avs_data.Length);

                isoStream.makeStream();
                retVal = stringFunctions.bytesToHex(isoStream.getData(), isoStream.getLength());
                isoStream = null;
            }
            catch (Exception)
            {
                retVal = "";
            }
            return retVal;
        }

        /// <summary>
        /// bitNumber is 1-based. Any bitmap other than 64 characters gives false, and numbers
        /// outside 1–64 make Substring throw.
        /// </summary>
        public bool bitIsActive(int bitNumber)
        {
            bool retVal = false;
            if (this.bitMap.Length == 64)
            {
                if (this.bitMap.Substring(bitNumber - 1, 1) == "1")
                    retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Copies public state and bit035 field by field. trama, dataLen and the bit-63 list are
        /// not copied, so the target must run makeStream itself. With includeBit63Tags false, the
        /// target keeps its own pd63 values, while batch totals are always copied.
        /// </summary>
        public void copyTo(ref clsIso8583Stream isoStream, bool includeBit63Tags, bool includeAddData)
        {
            isoStream.transType = this.transType;
            isoStream.transaction_id = this.transaction_id;

            isoStream.annulled = this.annulled;
            isoStream.sensitiveData = this.sensitiveData;
            isoStream.includeTpdu = this.includeTpdu;
            isoStream.includeLen = this.includeLen;
            isoStream.batch_status = this.batch_status;
            isoStream.loadEMVHostTags = this.loadEMVHostTags;

            isoStream.begin_date = this.begin_date;
            isoStream.end_date = this.end_date;
            isoStream.host_date = this.host_date;

            isoStream.fraud_score = this.fraud_score;
            isoStream.order_num = this.order_num;
            isoStream.order_id = this.order_id;

            isoStream.icc_comm_tags = this.icc_comm_tags;
            isoStream.icc_host_tags = this.icc_host_tags;
            isoStream.service_code = this.service_code;
            isoStream.application_label = this.application_label;

            // Iso8583
            isoStream.TPDU = this.TPDU;
            isoStream.messageType = this.messageType;
            isoStream.bitMap = this.bitMap;
            isoStream.bit001 = this.bit001;
            isoStream.bit002 = this.bit002;
            isoStream.bit003 = this.bit003;
            isoStream.bit004 = this.bit004;
            isoStream.bit011 = this.bit011;
            isoStream.bit012 = this.bit012;
            isoStream.bit013 = this.bit013;
            isoStream.bit014 = this.bit014;
            isoStream.bit022 = this.bit022;
            isoStream.bit024 = this.bit024;
            isoStream.bit025 = this.bit025;
            isoStream.bit035 = this.bit035;
            isoStream.bit037 = this.bit037;
            isoStream.bit038 = this.bit038;
            isoStream.bit039 = this.bit039;
            isoStream.bit041 = this.bit041;
            isoStream.bit042 = this.bit042;
            isoStream.bit043 = this.bit043;
            isoStream.bit045 = this.bit045;
            isoStream.bit048 = this.bit048;
            isoStream.bit049 = this.bit049;
            isoStream.bit052 = this.bit052;
            isoStream.bit053 = this.bit053;
            isoStream.bit054 = this.bit054;
            isoStream.bit055 = this.bit055;
            isoStream.bit060 = this.bit060;
            isoStream.bit061 = this.bit061;
            isoStream.bit062 = this.bit062;
            isoStream.bit063 = this.bit063;
            isoStream.bit064 = this.bit064;

            if (includeBit63Tags)
            {
                // Iso8583's Bit 63 Tags
                isoStream.pd63_cashier_data = this.pd63_cashier_data;
                isoStream.pd63_program_id = this.pd63_program_id;
                isoStream.pd63_cvv2_data = this.pd63_cvv2_data;
                isoStream.pd63_cvv2_resp = this.pd63_cvv2_resp;
                isoStream.pd63_tip = this.pd63_tip;
                isoStream.pd63_tax_1 = this.pd63_tax_1;
                isoStream.pd63_tax_2 = this.pd63_tax_2;
                isoStream.pd63_cashback = this.pd63_cashback;
                isoStream.pd63_payment_plan = this.pd63_payment_plan;
                isoStream.pd63_avs_data = this.pd63_avs_data;
                isoStream.pd63_avs_resp = this.pd63_avs_resp;

                isoStream.pd63_license_number = this.pd63_license_number;
                isoStream.pd63_level2comcarddata = this.pd63_level2comcarddata;
                isoStream.pd63_portsaddpromptdata = this.pd63_portsaddpromptdata;
                isoStream.pd63_inquiry_det = this.pd63_inquiry_det;
                isoStream.pd63_tdsec_data = this.pd63_tdsec_data;
                isoStream.pd63_tag_C0 = this.pd63_tag_C0;
                isoStream.pd63_points_plan = this.pd63_points_plan;
                isoStream.pd63_consignment_req = this.pd63_consignment_req;
                isoStream.pd63_consignment_resp = this.pd63_consignment_resp;
                isoStream.pd63_fleet_card = this.pd63_fleet_card;
                isoStream.pd63_tag_C6 = this.pd63_tag_C6;
                isoStream.pd63_ext_resp_code = this.pd63_ext_resp_code;

                isoStream.pd63_tag_T1 = this.pd63_tag_T1;
                isoStream.pd63_tag_T2 = this.pd63_tag_T2;
                isoStream.pd63_tag_T3 = this.pd63_tag_T3;
                isoStream.pd63_tag_T4 = this.pd63_tag_T4;
                isoStream.send_pd63_tag_T1 = this.send_pd63_tag_T1;
                isoStream.send_pd63_tag_T3 = this.send_pd63_tag_T3;
            }

             //    Batch
            isoStream.bat_cred_count = this.bat_cred_count;
            isoStream.bat_cash_count = this.bat_cash_count;
            isoStream.bat_ref_count = this.bat_ref_count;
            isoStream.bat_cred_amount = this.bat_cred_amount;
            isoStream.bat_cash_amount = this.bat_cash_amount;
            isoStream.bat_ref_amount = this.bat_ref_amount;
        }

        /// <summary>
        /// Expands hex text to a '0'/'1' string like setBitMap, but returns it instead of storing
        /// it.
        /// </summary>
        public string getBinary(string data)
        {
            string newData = "";
            for (int i = 0; i < data.Length; i++)
                newData += stringFunctions.hexToBits(data[i]);
            return newData;
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Appends one byte by copying into a new array of dataLen + 2, leaving a zero byte after
        /// the last written one. When dataLen is 0, a fresh array is started, which is how
        /// makeStream discards earlier content. The (byte) cast keeps only the char's low 8 bits.
        /// </summary>
        private void insertChar(char letra)
        {
            if (dataLen == 0)
            {
                trama = new byte[dataLen + 2];
                trama[0] = (byte)letra;
                trama[1] = 0;
                dataLen = 1;
            }
            else
            {
                byte[] temp = new byte[dataLen + 2];
                for (int i = 0; i < dataLen; i++)
                {
                    temp[i] = trama[i];
                }
                temp[dataLen] = (byte)letra;
                temp[dataLen + 1] = 0;
                trama = temp;
                dataLen++;
                temp = null;
            }
        }
        /// <summary>
        /// Writes each character as one byte, with no length and no padding.
        /// </summary>
        private void insertCad(string cadena)
        {
            int longcad = cadena.Length;
            for (int i = 0; i < longcad; i++)
                insertChar(cadena[i]);
        }
        /// <summary>
        /// Each pair of hex characters becomes one byte through charToByte. An odd-length string
        /// makes the last Substring throw.
        /// </summary>
        private void insertHexCad(string cadena)
        {
            int longcad = cadena.Length;
            for (int i = 0; i < longcad; i += 2)
                insertChar(stringFunctions.charToByte(cadena.Substring(i, 2)));
        }
        /// <summary>
        /// Prepends a big-endian two-byte length: 300 gives 0x01 then 0x2C. iso-8859-1 maps
        /// characters 0–255 to the same byte values, which keeps both bytes intact for lengths up
        /// to 65535. The new array is exactly dataLen + 2, with no spare byte.
        /// </summary>
        private void insertLen()
        {
            System.Text.StringBuilder header = new System.Text.StringBuilder();
            header.Append((char)(dataLen >> 8));
            header.Append((char)(dataLen & 0xFF));
            byte[] preLen = System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(header.ToString());

            byte[] temp = new byte[dataLen + 2];
            temp[0] = preLen[0];
            temp[1] = preLen[1];
            for (int i = 0; i < dataLen; i++)
            {
                temp[i + 2] = trama[i];
            }
            trama = temp;
            dataLen = dataLen + 2;
            temp = null;
            preLen = null;
        }
        /// <summary>
        /// Returns the raw byte at pos cast to char.
        /// </summary>
        private char getCharAt(int pos)
        {
            return (char)trama[pos];
        }
        /// <summary>
        /// The range is inclusive and each byte becomes two uppercase hex digits: from 0 to 1 over
        /// bytes 0x12, 0xAB gives "12AB". The first loop only counts to - from + 1 for the builder
        /// capacity.
        /// </summary>
        private string getDataFromTo(int from, int to)
        {
            string strData;
            int longitud = 0;
            for (int i = from; i <= to; i++)
            {
                longitud++;
            }
            System.Text.StringBuilder buffer = new System.Text.StringBuilder(longitud);
            for (int i = from; i <= to; i++)
            {
                buffer.Append(trama[i].ToString("X2"));
            }
            strData = buffer.ToString();
            buffer = null;
            return strData;
        }

        /// <summary>
        /// Characters are taken in pairs, and each pair is turned into one byte by charToByte:
        /// "1234" gives two bytes from "12" and "34". A final unpaired character is never written,
        /// which is why callers pad fields to even length first.
        /// </summary>
        private void addNumericData(string datos)
        {
            int indice;
            char dato1, dato2;
            string temp = "";

            indice = 0;
            for (int cont = 0; cont < datos.Length; cont++)
            {
                dato2 = datos[cont];
                temp = temp + dato2;
                if (indice == 1)
                {
                    dato1 = stringFunctions.charToByte(temp);
                    insertChar(dato1);
                    temp = "";
                    indice = 0;
                }
                else
                    indice++;
            }

        }

        /// <summary>
        /// Groups of eight '0'/'1' characters become one byte through char8ToByte, so the
        /// 64-character bitmap gives 8 bytes. A trailing group shorter than eight is not written.
        /// </summary>
        private void addBinary(string datos)
        {
            int indice;
            int cont;
            char dato1, dato2;
            string temp = "";

            cont = 0;
            indice = 0;
            while (indice < datos.Length)
            {
                dato2 = datos[indice];
                temp = temp + dato2;
                if (cont == 7)
                {
                    dato1 = stringFunctions.char8ToByte(temp);
                    insertChar(dato1);
                    temp = "";
                    cont = 0;
                }
                else
                {
                    cont++;
                }
                indice++;
            }

        }

        /// <summary>
        /// Rebuilds the tag list and its total length on every call. The order of the checks here
        /// is the order of entries on the wire. Bit 63 is switched on whenever an entry is added
        /// but is never switched off here.
        /// </summary>
        private void makeAddData63()
        {
            addData_63.Clear();
            adddataLen_63 = 0;

            // T1 is formatted to 12 characters with spaces by formatString with Derecha alignment
            // before it is added.
            if (this.pd63_tag_T1.Trim().Length > 0 && send_pd63_tag_T1)
                addAdditionalData("T1", stringFunctions.formatString(this.pd63_tag_T1, 12, ' ', TextAlignement.Derecha));

            if (this.pd63_tag_T2.Trim().Length > 0)
                addAdditionalData("T2", this.pd63_tag_T2);

            if (this.pd63_tag_T3.Trim().Length > 0 && send_pd63_tag_T3)
                addAdditionalData("T3", this.pd63_tag_T3);

            if (this.pd63_tag_T4.Trim().Length > 0)
                addAdditionalData("T4", this.pd63_tag_T4);

            // C1, 10, 45 and C2 are likewise passed through formatString, to 19, 8, 4 and 32
            // characters respectively.
            if (this.pd63_points_plan.Trim().Length > 0)
                addAdditionalData("C1", stringFunctions.formatString(this.pd63_points_plan, 19, ' ', TextAlignement.Derecha));

            if (this.pd63_cashier_data.Trim().Length > 0)
                addAdditionalData("10", stringFunctions.formatString(this.pd63_cashier_data, 8, ' ', TextAlignement.Izquierda));

            if (this.pd63_program_id.Trim().Length > 0)
                addAdditionalData("13", this.pd63_program_id);

            if (this.pd63_cvv2_data.Trim().Length > 0)
                addAdditionalData("16", this.pd63_cvv2_data);

            // An amount made only of sep characters trims to empty and is not sent. When sent, the
            // original untrimmed string is used, keeping its full width.
            string aux = this.pd63_tip.TrimStart(sep);
            if (aux.Length > 0)
                addAdditionalData("38", this.pd63_tip);

            aux = this.pd63_tax_1.TrimStart(sep);
            if (aux.Length > 0)
                addAdditionalData("39", this.pd63_tax_1);

            aux = pd63_tax_2.TrimStart(sep);
            if (aux.Length > 0)
                addAdditionalData("40", this.pd63_tax_2);

            aux = this.pd63_cashback.TrimStart(sep);
            if (aux.Length > 0)
                addAdditionalData("41", this.pd63_cashback);

            if (this.pd63_payment_plan.Trim().Length > 0)
                addAdditionalData("45", stringFunctions.formatString(this.pd63_payment_plan, 4, ' ', TextAlignement.Izquierda));

            if (this.pd63_avs_data.Trim().Length > 0)
                addAdditionalData("54", this.pd63_avs_data);

            if (this.pd63_avs_resp.Trim().Length > 0)
                addAdditionalData("55", this.pd63_avs_resp);

            if (this.pd63_license_number.Trim().Length > 0)
                addAdditionalData("61", this.pd63_license_number);

            if (this.pd63_level2comcarddata.Trim().Length > 0)
                addAdditionalData("73", this.pd63_level2comcarddata);

            if (this.pd63_portsaddpromptdata.Trim().Length > 0)
                addAdditionalData("74", this.pd63_portsaddpromptdata);

            if (this.pd63_inquiry_det.Trim().Length > 0)
                addAdditionalData("75", this.pd63_inquiry_det);

            if (this.pd63_tdsec_data.Trim().Length > 0)
                addAdditionalData("3D", this.pd63_tdsec_data);

            if (this.pd63_tag_C0.Trim().Length > 0)
                addAdditionalData("C0", this.pd63_tag_C0);

            if (this.pd63_consignment_req.Trim().Length > 0)
                addAdditionalData("C2", stringFunctions.formatString(this.pd63_consignment_req, 32, ' ', TextAlignement.Izquierda));
            
            if (this.pd63_consignment_resp.Trim().Length > 0)
                addAdditionalData("C3", this.pd63_consignment_resp);

            if (this.pd63_fleet_card.Trim().Length > 0)
                addAdditionalData("C4", this.pd63_fleet_card);
            
            if (this.pd63_tag_C6.Trim().Length > 0)
                addAdditionalData("C6", this.pd63_tag_C6);

            if (this.pd63_ext_resp_code.Trim().Length > 0)
                addAdditionalData("RE", this.pd63_ext_resp_code);

          }

        /// <summary>
        /// The 4 counts the two length bytes plus the two-character tag; adding any entry also
        /// switches on bit 63.
        /// </summary>
        private void addAdditionalData(string tagId, string value)
        {
            adddataLen_63 += (4 + value.Length);
            addData_63.Add(tagId + value);

            replaceBitmap(63, "1");
        }

        /// <summary>
        /// When tip or tax_1 has any non-zero character, bit054 becomes two 12-digit blocks, tip
        /// then tax. For example tip "1.50" loses its point, giving "000000000150", followed by the
        /// tax block. Otherwise bit 54 is cleared only if bit054 is empty, so a value set earlier
        /// is still sent.
        /// </summary>
        private bool makeAddAmounts()
        {
            string auxStr;            
            try
            {
                if ((pd63_tip.Length > 0 && pd63_tip.Replace("0", "") != "") || (pd63_tax_1.Length > 0 && pd63_tax_1.Replace("0", "") != ""))
                {
                    auxStr = "000000000000" + pd63_tip.Replace(".", "");
                    bit054 = auxStr.Substring(auxStr.Length - 12);
                    auxStr = "000000000000" + pd63_tax_1.Replace(".", "");
                    bit054 += auxStr.Substring(auxStr.Length - 12);
                    replaceBitmap(54, "1");
                }
                else
                {
					if (bit054.Length == 0)
                    	replaceBitmap(54, "0");
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The first two characters of each entry pick the target field, and unknown tags are
        /// ignored. Tag 16 fills pd63_cvv2_resp, while tags 40 and C4 have no branch here. An entry
        /// shorter than two characters throws, which readStream catches.
        /// </summary>
        private void readAddData63()
        {
            string data;

            for (int cont = 0; cont < addData_63.Count; cont++)
            {
                data = addData_63[cont].ToString();
                if (data.Substring(0, 2) == "10") this.pd63_cashier_data = data.Substring(2);
                if (data.Substring(0, 2) == "13") this.pd63_program_id = data.Substring(2);
                if (data.Substring(0, 2) == "16") this.pd63_cvv2_resp = data.Substring(2);
                if (data.Substring(0, 2) == "38") this.pd63_tip = data.Substring(2);
                if (data.Substring(0, 2) == "39") this.pd63_tax_1 = data.Substring(2);
                if (data.Substring(0, 2) == "41") this.pd63_cashback = data.Substring(2);
                if (data.Substring(0, 2) == "45") this.pd63_payment_plan = data.Substring(2);
                if (data.Substring(0, 2) == "54") this.pd63_avs_data = data.Substring(2);
                if (data.Substring(0, 2) == "55") this.pd63_avs_resp = data.Substring(2);

                if (data.Substring(0, 2) == "61") this.pd63_license_number = data.Substring(2);
                if (data.Substring(0, 2) == "73") this.pd63_level2comcarddata = data.Substring(2);
                if (data.Substring(0, 2) == "74") this.pd63_portsaddpromptdata = data.Substring(2);
                if (data.Substring(0, 2) == "75") this.pd63_inquiry_det = data.Substring(2);
                if (data.Substring(0, 2) == "3D") this.pd63_tdsec_data = data.Substring(2);
                if (data.Substring(0, 2) == "C0") this.pd63_tag_C0 = data.Substring(2);
                if (data.Substring(0, 2) == "C1") this.pd63_points_plan = data.Substring(2);
                if (data.Substring(0, 2) == "C2") this.pd63_consignment_req = data.Substring(2);
                if (data.Substring(0, 2) == "C3") this.pd63_consignment_resp = data.Substring(2);
                if (data.Substring(0, 2) == "C6") this.pd63_tag_C6 = data.Substring(2);
                if (data.Substring(0, 2) == "RE") this.pd63_ext_resp_code = data.Substring(2);

                if (data.Substring(0, 2) == "T1") this.pd63_tag_T1 = data.Substring(2);
                if (data.Substring(0, 2) == "T2") this.pd63_tag_T2 = data.Substring(2);
                if (data.Substring(0, 2) == "T3") this.pd63_tag_T3 = data.Substring(2);
                if (data.Substring(0, 2) == "T4") this.pd63_tag_T4 = data.Substring(2);
            }
        }

        #endregion

    }
}
