/*
 * Drives a serial pin pad through command and reply exchanges. Each command method packs its
 * inputs into a buffer of tagged fields and passes it to formatStringToSend and writePort from the
 * PinPadDriver base. It then waits for an ACK, reads a framed reply, acknowledges it and unpacks
 * the reply's tagged fields into the public r-prefixed result fields. The configuration fields,
 * set directly or through the set methods, must be filled before execTRN1 builds its request.
 * execTRN2 then returns the host answer and uses thereIsCHN, set during the card read, to decide
 * whether to keep a card holder name. reset restores most defaults between transactions, and every
 * command method turns exceptions into a false return with the message in error.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;
using PELNODEX.Authorizer.Framework.Utility;

namespace PELNODEX.Authorizer.Framework.Pinpad
{
    /// <summary>
    /// Keeps configuration, request and result state in public fields rather than method
    /// parameters, so values set for one transaction stay in effect for the next until reset or a
    /// setter changes them.
    /// </summary>
    public class iPP320DriverEMV: PinPadDriver
    {
        #region "-- Miembros de la clase --"
        /// <summary>
        /// Byte count of the reply header that waitDataToByte reads before the tagged body. The
        /// body is copied out of readedBytes starting at this offset, so changing the value shifts
        /// where every reply tag is read from.
        /// </summary>
        private const int headerlength = 9;
        /// <summary>
        /// Guards Dispose(bool) so base.Dispose runs at most once, however often Dispose is called.
        /// </summary>
        bool disposed = false;

        /// <summary>
        /// The reader and validation flags are packed by execTRN1 into two option bytes, one bit
        /// each. What a flag does depends on its bit position there, not on the order of the fields
        /// here.
        /// </summary>
        public bool enableMSReader;
        public bool enableICCReader;
        public bool enableManualEntry;
        public bool enableCLESSReader;
        public bool checkServiceCode;
        /// <summary>
        /// getExpDate, nonEncryptedTracks, maskPAN and maskExpDate are private and only reset
        /// assigns them, so every TRN1 request carries the values reset gives them.
        /// </summary>
        bool getExpDate;
        public bool getCVV2;
        public bool get4DBC;
        public bool checkLast4Digits;
        public bool getPinBlock;
        /// <summary>
        /// Also chooses how execTRN1 stores returned tracks: true keeps the raw bytes as text,
        /// false turns them into a hex string.
        /// </summary>
        bool nonEncryptedTracks;
        bool maskPAN;
        bool maskExpDate;
        public bool ignoreTrack1Errors;
        public bool defaultContactLess;
        /// <summary>
        /// execTRN1 overwrites this with the current time on each call, so a value assigned
        /// beforehand is never sent.
        /// </summary>
        public DateTime trn1DateTime;
        /// <summary>
        /// Hex strings with two characters per byte. Neither the constructor nor reset assigns
        /// them, so they stay null until setTRN1EMVTags runs. Until then execTRN1 fails when it
        /// reads their Length, and its catch turns that into a false return.
        /// </summary>
        public string emvCommTags;
        public string emvPrintTags;
        /// <summary>
        /// Only the five-argument execTRN1 overload sets these. The three-argument overload sends
        /// whatever reset or an earlier call left here.
        /// </summary>
        public double trnAmount;
        public double trnCashAmount;
        /// <summary>
        /// Sent as four zero-padded digits in two BCD bytes, so a country code of 484 goes out as
        /// 0484; currencyCode is handled the same way.
        /// </summary>
        public int countryCode;
        public int currencyCode;
        /// <summary>
        /// Right-aligned in four characters, so a one-character symbol is sent with three leading
        /// spaces.
        /// </summary>
        public string currencySymbol;

        /// <summary>
        /// A value of -1, as set by reset, means not configured. execTRN1 sends a limit only when
        /// it is greater than -1, so 0 is still sent as a real limit.
        /// </summary>
        public double emvFloorLimit;
        public double payPassTrxLimitAmt;
        public double payPassCVMLimitAmt;
        public double payPassFloorLimit;
        public double payWaveTrxLimitAmt;
        public double payWaveCVMLimitAmt;
        public double payWaveFloorLimit;
        /// <summary>
        /// Master key index and hex working key for the PIN field. An empty key string leaves the
        /// field out of TRN1, and the index is then not sent either; the mag stripe pair below
        /// follows the same rule.
        /// </summary>
        public int indexPinMasterKey;
        public string pinWorkingKey;
        public int indexMagMasterKey;
        public string magWorkingKey;
        public string trx1DisplayLine1;
        public string trx1DisplayLine2;
        public double transactionType; //Contiene el tipo de transacción (0: Debito normal, 1: Cash Advance, 9: Cash)
        /// <summary>
        /// Host answer data that execTRN2 sends back to the pad; it is filled by the six-argument
        /// execTRN2 overload or set directly.
        /// </summary>
        public TrxError trn2CommStatus;
        public string trn2ResponseCode;
        public string trn2AuthorizationCode;
        public DateTime trn2DateTime;
        public string trn2CardHolderName;
        public string trn2HostCommTags;
        /// <summary>
        /// Becomes true when a CARD or TRN1 reply carries a non-empty card holder name. While it is
        /// true, execTRN2 ignores the name in its own reply.
        /// </summary>
        bool thereIsCHN;

        public TrxError rTrn1Result; //0..4, Resultado de la transaccion 1
        public int rTrn1Status;      //0..7, 
        /// <summary>
        /// -1 until a reply carries the input-type tag. execCARD and execTRN1 both write this
        /// field.
        /// </summary>
        public int rTrnInputType;    
        /// <summary>
        /// Results parsed from replies. reset clears them to empty or -1, and a reply only
        /// overwrites the tags it contains. Fields a reply does not return keep their earlier
        /// values unless reset runs between transactions.
        /// </summary>
        public string rCardBin;
        public string rMaskPAN;
        public string rExpirationDate;
        public string rServiceCode;
        public string rCardHolderName;
        public string rPinBlock;
        public string rTrack1;
        public string rTrack2;
        public string rKeySerialNumber;
        public string rEMVApplicationLabel; 
        /// <summary>
        /// Signature flag from the TRN1 reply, -1 when none was returned.
        /// </summary>
        public int rSignature; 
        public string rEMVCommTags;
        public string rTrn1EMVPrintTags;
        public TrxError rTrn2Result; //0..4, Resultado de la transaccion 2
        public int rTrn2Status;
        public string rTrn2EMVPrintTags;
        /// <summary>
        /// execTRN1 also fills this from its signature tag, so it keeps that value when the TRN2
        /// reply has no signature tag of its own.
        /// </summary>
        public int rTrn2Signature;
        public string rTrn2CardHolderName;
        /// <summary>
        /// reset does not clear this field, so it holds the last execCARD result until another card
        /// read overwrites it.
        /// </summary>
        public TrxError rCardResult; //0..4, Resultado de la lectura de tarjeta
        #endregion

        #region "-- Constructor / Destructor --"
        /// <summary>
        /// Hands the port settings and timeouts to the base driver, then calls reset so the flags,
        /// limits and result fields start at their defaults.
        /// </summary>
        public iPP320DriverEMV(string serialPortName, int serialBaudRate, Parity serialParity, int serialDataBits, StopBits serialStopBits, int ackTimeOut, int readTimeOut)
            : base(serialPortName, serialBaudRate, serialParity, serialDataBits, serialStopBits, ackTimeOut, readTimeOut)
        {
            reset();
        }

        /// <summary>
        /// Passes false, so only the disposed flag is set and base.Dispose is not called during
        /// finalization.
        /// </summary>
        ~iPP320DriverEMV()
        {
            // Finalizador del objeto
            Dispose(false);
        }

        /// <summary>
        /// Disposes the base driver, then suppresses finalization so the finalizer does not run
        /// later for an object that is already disposed.
        /// </summary>
        public override void Dispose()
        {
            // Llamando a este metodo le dice explicitamente al objecto que se desecha
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is true only on the explicit Dispose path, and only that path releases the
        /// base driver.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Operacion solo si no ha sido desechado el objeto
            if(!this.disposed)
            {
                // Si se llamo desde Dispose(), liberar todos los recursos
                if(disposing) 
                {
                    base.Dispose();
                }
            }

            // This sits outside the check, so the finalizer path also marks the object disposed.
            disposed=true; 
        }
        #endregion

        #region "-- Metodos de la clase --"
        /// <summary>
        /// Restores defaults before a new transaction. PAN masking, track1 error ignoring and the
        /// magnetic, chip and contactless readers are turned on; manual entry and PIN block are
        /// turned off. Limits and transactionType become -1 so execTRN1 leaves their fields out.
        /// emvCommTags, emvPrintTags and rCardResult are not touched.
        /// </summary>
        public void reset()
        {
            enableMSReader = true;
            enableICCReader = true;
            enableManualEntry = false;
            enableCLESSReader = true;
            checkServiceCode = true;
            getExpDate = true;
            getCVV2 = true;
            get4DBC = true;
            checkLast4Digits = true;
            getPinBlock = false;
            nonEncryptedTracks = false;
            maskPAN = true;
            maskExpDate = false;
            ignoreTrack1Errors = true;
            defaultContactLess = false;
            trn1DateTime = DateTime.Now;
            trnAmount = 0;
            trnCashAmount = 0;
            countryCode = 0;
            currencyCode = 0;
            currencySymbol = "";

            indexPinMasterKey = 0;
            pinWorkingKey = "";
            indexMagMasterKey = 0;
            magWorkingKey = "";
            trx1DisplayLine1 = "";
            trx1DisplayLine2 = "";

            emvFloorLimit = -1;
            payPassTrxLimitAmt = -1;
            payPassCVMLimitAmt = -1;
            payPassFloorLimit = -1;
            payWaveTrxLimitAmt = -1;
            payWaveCVMLimitAmt = -1;
            payWaveFloorLimit = -1;

            trn2DateTime = DateTime.Now;
            trn2CommStatus = TrxError.UNKNOWN;
            trn2ResponseCode = "";
            trn2AuthorizationCode = "";
            trn2CardHolderName = "";
            trn2HostCommTags = "";
            // Clearing this lets execTRN2 accept a card holder name again in the next transaction.
            thereIsCHN = false;

            rTrn1Result = TrxError.UNKNOWN;
            rTrnInputType = -1;
            rTrn1Status = -1;
            rCardBin = "";
            rMaskPAN = "";
            rExpirationDate = "";
            rServiceCode = "";
            rCardHolderName = "";
            rPinBlock = "";
            rTrack1 = "";
            rTrack2 = "";
            rKeySerialNumber = "";
            rEMVApplicationLabel = "";
            rSignature = -1;
            rEMVCommTags = "";
            rTrn1EMVPrintTags = "";
            rTrn2Result = TrxError.UNKNOWN;
            rTrn2Status = -1;
            rTrn2EMVPrintTags = "";
            rTrn2Signature = -1;
            rTrn2CardHolderName = "";
            transactionType = -1;
        }

        /// <summary>
        /// Each shorter overload passes empty strings for the missing lines. Empty lines are
        /// skipped, so DISP() sends only the leading control field and no text.
        /// </summary>
        public bool DISP()
        {
            return DISP("", "", "", "");
        }

        public bool DISP(string line_1)
        {
            return DISP(line_1, "", "", "");
        }

        public bool DISP(string line_1, string line_2)
        {
            return DISP(line_1, line_2, "", "");
        }

        public bool DISP(string line_1, string line_2, string line_3)
        {
            return DISP(line_1, line_2, line_3, "");
        }

        /// <summary>
        /// Builds a DISP request under command group 0x01. Each field starts with 0xff, the group
        /// byte, a zero and the tag number, followed by a length from toShort and then the value.
        /// The method returns true as soon as writePort returns without an exception; it does not
        /// wait for an ACK or a reply.
        /// </summary>
        public bool DISP(string line_1, string line_2, string line_3, string line_4)
        {
            bool result = false;

            try
            {
                StringBuilder data = new StringBuilder();

                // Tag 1 carries two bytes: a zero, then the byte that char8ToByte builds from the
                // eight-character bit string.
                data.Append(string.Concat((char)0xff, (char)0x01, (char)0, (char)0x01));
                data.Append(string.Concat((char)0, (char)0x01)); 
                data.Append(stringFunctions.char8ToByte("00000001"));

                // Every line uses the same tag 2, so the pad can tell lines apart only by their
                // order. An empty line is left out entirely, which moves later lines up: DISP with
                // an empty first line and text B sends B as the first text field.
                if (line_1.Length > 0)
                {
                    data.Append(string.Concat((char)0xff, (char)0x01, (char)0, (char)0x02)); 
                    data.Append(toShort(18)); 
                    // formatString must return exactly 18 characters to match the length written
                    // just before it; the text is centered and padded with spaces.
                    data.Append(stringFunctions.formatString(line_1, 18, ' ', TextAlignement.Center));
                }

                if (line_2.Length > 0)
                {
                    data.Append(string.Concat((char)0xff, (char)0x01, (char)0, (char)0x02)); 
                    data.Append(toShort(18));
                    data.Append(stringFunctions.formatString(line_2, 18, ' ', TextAlignement.Center));
                }

                if (line_3.Length > 0)
                {
                    data.Append(string.Concat((char)0xff, (char)0x01, (char)0, (char)0x02)); 
                    data.Append(toShort(18));
                    data.Append(stringFunctions.formatString(line_3, 18, ' ', TextAlignement.Center));
                }

                if (line_4.Length > 0)
                {
                    data.Append(string.Concat((char)0xff, (char)0x01, (char)0, (char)0x02)); 
                    data.Append(toShort(18));
                    data.Append(stringFunctions.formatString(line_4, 18, ' ', TextAlignement.Center));
                }

                writePort(formatStringToSend("DISP", "TX", true, data));

                result = true;
            }
            catch (Exception ex)
            {
                // Exceptions from building or writing the request end here. The message goes to
                // error and the method returns false.
                error = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Asks the pad to read a card and optionally a PIN, then parses the reply into the card
        /// result fields. The request holds an options field, two 18-character display lines, an
        /// optional PIN key field and a master key field, all under command group 0x05. Returns
        /// true only when the ACK arrives, the header is read, and the reply starts with byte 2 and
        /// has byte 3 just before its last byte.
        /// </summary>
        public bool execCARD(string msjLine1, string msjLine2, bool enableMsReader, bool enableKeypad, bool requieresPin, bool maskPan, int dukptIndex, int masterKeyIndex, string workingKey)
        {
            bool result = false;

            try
            {
                StringBuilder data = new StringBuilder();
                // Eight characters, written from bit 7 down to bit 0, that char8ToByte turns into
                // one byte. With maskPan and enableMsReader true and the other flags false, init
                // is 01000001. Bits 7, 5, 3 and 1 are fixed at 0.
                string init = "";
                init += "0"; //7: DUMMY
                init += booleanToBit(maskPan); //6 MASK_PAN
                init += "0"; //5: GET_EXP_DATE
                init += booleanToBit(requieresPin); //4: GET_PIN
                init += "0";
                init += booleanToBit(enableKeypad);  //2: GET_NUMERIC_KEYPAD
                init += "0";
                init += booleanToBit(enableMsReader);  //0: GET_TRACK1_2

                data.Append(string.Concat((char)0xff, (char)0x05, (char)0, (char)0x01));
                data.Append(string.Concat((char)0, (char)0x02));
                // The tag 1 value is two bytes: a zero byte, then the option byte.
                data.Append("" + stringFunctions.char8ToByte("00000000")); 
                data.Append(stringFunctions.char8ToByte(init));
                data.Append(string.Concat((char)0xff, (char)0x05, (char)0, (char)0x02));
                data.Append(toShort(18));
                data.Append(stringFunctions.formatString(msjLine1, 18, ' ', TextAlignement.Center));
                data.Append(string.Concat((char)0xff, (char)0x05, (char)0, (char)0x03));
                data.Append(toShort(18));
                data.Append(stringFunctions.formatString(msjLine2, 18, ' ', TextAlignement.Center));

                // Added only when a PIN is requested. The declared length of 2 holds only when
                // toBCD of dukptIndex yields one character; the second byte is the fixed 0x02.
                if (requieresPin)
                {
                    data.Append(string.Concat((char)0xff, (char)0x05, (char)0, (char)0x04));
                    data.Append(toShort(2));
                    data.Append(toBCD(dukptIndex.ToString()) + (char)0x02); //El pin siempre requiere 1, este valor nunca cambia
                }

                StringBuilder main = new StringBuilder();

                // The tag header is appended before main is filled, and the length comes afterward
                // because it is taken from main once main holds the BCD index, a space character
                // and the working key bytes.
                data.Append(string.Concat((char)0xff, (char)0x05, (char)0, (char)0x05));
                main.Append(toBCD(masterKeyIndex.ToString()) + (char)' ');
                // hexStringToByte turns the hex key into bytes, and ISO-8859-1 maps each byte from
                // 0 to 255 to a single char. main.Length therefore equals the byte count: a
                // 32-character hex key adds 16 chars.
                main.Append(System.Text.Encoding.GetEncoding("iso-8859-1").GetString(stringFunctions.hexStringToByte(workingKey)));

                data.Append(toShort(main.Length));
                data.Append(main);

                writePort(formatStringToSend("CARD", "TX", true, data));

                // The steps run in a fixed order: wait for the ACK, read the header and body
                // through waitDataToByte, then sendACK. Because sendACK comes before the frame
                // check, the pad is acknowledged even when the frame is then rejected.
                if (waitACK())
                {
                    if (waitDataToByte(headerlength)) //HEADER: VERSION + RESPCODE + TRANSACTIONID + SEQNO + LRC
                    {
                        sendACK();
                        if (readedBytes[0] == 2 && readedBytes[readedBytes.Length - 2] == 3)
                        {
                            // dataLen is set by the base read, and the body starts right after the
                            // header.
                            byte[] inputData = new byte[dataLen];
                            Array.Copy(readedBytes, headerlength, inputData, 0, dataLen);
                            // Each reply field follows the request layout: three prefix bytes, a
                            // tag byte, two length bytes read with getShortLen, then the value. i
                            // starts at 3 to skip the first prefix and always points at a tag, so
                            // the value begins at i + 3. Example: a first field of length 1 has
                            // its tag at 3, its value at 6, and the next tag at 10. Only the last
                            // byte of each tag id is compared.
                            int i = 3, tagLen = 0;
                            char tag;
                            while (i < dataLen)
                            {
                                tag = (char)(inputData[i]);
                                tagLen = getShortLen(inputData[i + 1], inputData[i + 2]);

                                switch (tag)
                                {
                                    case (char)0x01:
                                        // The raw byte is cast directly to TrxError, so a byte
                                        // outside the named values becomes an unnamed enum value
                                        // instead of raising an error.
                                        this.rCardResult = (TrxError)inputData[i + 3];
                                        break;
                                    case (char)0x02:
                                        // int.Parse throws if the BCD text is not all digits. The
                                        // catch then returns false, but fields parsed from earlier
                                        // tags stay set.
                                        this.rTrnInputType = int.Parse(fromBCD(stringFunctions.getSubArray(inputData, i + 3, tagLen)));
                                        break;
                                    case (char)0x03:
                                        this.rCardBin = fromBCD(stringFunctions.getSubArray(inputData, i + 3, tagLen));
                                        break;
                                    case (char)0x04:
                                        this.rMaskPAN = fromBCD(stringFunctions.getSubArray(inputData, i + 3, tagLen));
                                        // The masked PAN comes back as hex digits: each f is
                                        // removed and each a becomes X, so 4111aaaaaaaa1111f
                                        // becomes 4111XXXXXXXX1111.
                                        this.rMaskPAN = this.rMaskPAN.Replace("f", "").Replace("a","X");
                                        break;
                                    case (char)0x05:
                                        this.rExpirationDate = fromBCD(stringFunctions.getSubArray(inputData, i + 3, tagLen));
                                        // An f digit in the expiration date is shown as X instead
                                        // of being removed, so the date keeps its length.
                                        this.rExpirationDate = this.rExpirationDate.Replace("f", "X");
                                        break;
                                    case (char)0x06:
                                        this.rServiceCode = fromBCD(stringFunctions.getSubArray(inputData, i + 3, tagLen));
                                        break;
                                    case (char)0x07:
                                        // A non-empty name sets thereIsCHN, which makes execTRN2
                                        // ignore the name in its reply. Slashes become spaces and
                                        // the ends are trimmed, so ABC/DEF followed by a space
                                        // becomes ABC DEF.
                                        this.rCardHolderName = stringFunctions.bytesToString(inputData, i + 3, tagLen);
                                        if (rCardHolderName.Length > 0)
                                        {
                                            this.thereIsCHN = true;
                                            this.rCardHolderName = rCardHolderName.Replace('/', ' ').Trim();
                                        }
                                        break;
                                    case (char)0x08:
                                        stringFunctions.bytesToString(inputData, i + 3, tagLen);
                                        // The track is stored as a hex string of its bytes, two
                                        // characters per byte.
                                        this.rTrack1 = stringFunctions.bytesToHex(stringFunctions.getSubArray(inputData, i + 3, tagLen));
                                        break;
                                    case (char)0x09:
                                        stringFunctions.bytesToString(inputData, i + 3, tagLen);
                                        this.rTrack2 = stringFunctions.bytesToHex(stringFunctions.getSubArray(inputData, i + 3, tagLen));
                                        break;
                                    case (char)0x10:
                                        this.rPinBlock = stringFunctions.bytesToHex(stringFunctions.getSubArray(inputData, i + 3, tagLen));
                                        break;
                                    case (char)0x11:
                                        this.rKeySerialNumber = stringFunctions.bytesToHex(stringFunctions.getSubArray(inputData, i + 3, tagLen));
                                        break;
                                }
                                // Skips the tag byte, the two length bytes, the value and the next
                                // field's three-byte prefix, so i lands on the next tag.
                                i = i + tagLen + 6;
                            } //While de EDM

                            result = true;
                        } //End if Multitag

                        // result is still false here only when the frame check failed, because
                        // every exception leaves through the catch.
                        if (!result)
                        {
                            error = "Error en el formato de los datos";
                        }
                    } //if !waitData(headerlength)
                    else
                    {
                        // A failed header or body read is answered with sendNAK before the error
                        // is recorded.
                        sendNAK();
                        error = "Error en la lectura de datos desde el PINPAD";
                    }
                } //if !WaitACK()
                else
                {
                    // No ACK means nothing is read and the result fields keep their earlier
                    // values.
                    error = "Error de comunicación con el PINPAD";
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Copies the reader and validation options for the next execTRN1. validate_secure_code
        /// drives both getCVV2 and get4DBC, so this method cannot set them separately. getPinBlock
        /// and the key data are set through setTRN1Keys instead.
        /// </summary>
        public void setTRN1Configuration(bool enable_mag_stripe, bool enable_icc, bool enable_cless, bool enable_manual_entry, bool check_service_code, bool validate_secure_code, bool check_last_digits, bool default_contact_less, int country_code, int currency_code, string currency_symbol)
        {
            this.enableMSReader = enable_mag_stripe;
            this.enableICCReader = enable_icc;
            this.enableManualEntry = enable_manual_entry;
            enableCLESSReader = enable_cless;
            checkServiceCode = check_service_code;
            getCVV2 = validate_secure_code;
            get4DBC = validate_secure_code;
            checkLast4Digits = check_last_digits;
            defaultContactLess = default_contact_less;
            this.countryCode = country_code;
            this.currencyCode = currency_code;
            this.currencySymbol = currency_symbol;
        }

        /// <summary>
        /// The values stay in effect until reset or the next call. Passing -1 for a limit leaves
        /// that field out of the request.
        /// </summary>
        public void setEMVValidationAmounts(double emv_floor_limit, double pay_pass_limit_amount, double pay_pass_cvm_limit_amount, double pay_pass_floor_limit_amount, double pay_wave_limit_amount, double pay_wave_cvm_limit_amount, double pay_wave_floor_limit_amount)
        {
            this.emvFloorLimit = emv_floor_limit;
            this.payPassTrxLimitAmt = pay_pass_limit_amount;
            this.payPassCVMLimitAmt = pay_pass_cvm_limit_amount;
            this.payPassFloorLimit = pay_pass_floor_limit_amount;
            this.payWaveTrxLimitAmt = pay_wave_limit_amount;
            this.payWaveCVMLimitAmt = pay_wave_cvm_limit_amount;
            this.payWaveFloorLimit = pay_wave_floor_limit_amount;
        }

        /// <summary>
        /// An empty working key string leaves its TRN1 field out, and the matching master key index
        /// is then not sent either.
        /// </summary>
        public void setTRN1Keys(bool get_debit_pin, int pin_master_key_index, string pin_working_key, int mag_master_key_index, string mag_working_key)
        {
            this.getPinBlock = get_debit_pin;
            this.indexPinMasterKey = pin_master_key_index;
            this.pinWorkingKey = pin_working_key;
            this.indexMagMasterKey = mag_master_key_index;
            this.magWorkingKey = mag_working_key;
        }

        /// <summary>
        /// Both strings are decoded from hex, and the length sent is their character count halved,
        /// so each needs an even number of hex digits. An empty string omits its field. This method
        /// must run before execTRN1, because nothing else assigns these fields.
        /// </summary>
        public void setTRN1EMVTags(string emv_comm_tags, string emv_print_tags)
        {
            emvCommTags = emv_comm_tags;
            emvPrintTags = emv_print_tags;
        }

        /// <summary>
        /// Stores the display lines, amounts and transaction type, then runs the parameterless
        /// execTRN1.
        /// </summary>
        public bool execTRN1(string display_line_1, string display_line_2, double total_amount, double cash_amount, int transaction_type)
        {
            trx1DisplayLine1 = display_line_1;
            trx1DisplayLine2 = display_line_2;
            trnAmount = total_amount;
            trnCashAmount = cash_amount;
            transactionType = transaction_type;

            return execTRN1();
        }

        /// <summary>
        /// Leaves trnAmount and trnCashAmount unchanged, so the request carries 0 from reset or the
        /// amounts of a previous transaction.
        /// </summary>
        public bool execTRN1(string display_line_1, string display_line_2, int transaction_type)
        {
            trx1DisplayLine1 = display_line_1;
            trx1DisplayLine2 = display_line_2;
            transactionType = transaction_type;

            return execTRN1();
        }

        /// <summary>
        /// Builds the TRN1 request under command group 0x03 from the configuration fields, sends
        /// it, and parses the reply into the transaction result fields. The two option fields, the
        /// display lines, the date, both amounts, the country, the currency and the symbol are
        /// always sent. Key, EMV tag, limit and transaction type fields are sent only when
        /// configured. The ACK, header, frame check and tag walk work as in execCARD, but with a
        /// different tag map.
        /// </summary>
        public bool execTRN1()
        {
            bool result = false;

            try
            {
                StringBuilder data = new StringBuilder();   //Datos de la trama
                StringBuilder main = new StringBuilder();   //Auxiliar para el empaque de datos auxiliar

                string init;
                //Etiqueta 17
                init = "";
                // Bits run from 7 to 0 in string order. With the reset defaults, where manual
                // entry is off and the other flags are on, init is 11111011.
                init += booleanToBit(get4DBC); // 7 + get4DBC
                init += booleanToBit(getCVV2); // 6 + getCVV2
                init += booleanToBit(getExpDate); // 5 + getExpDate
                init += booleanToBit(checkServiceCode); // 4 + checkServiceCode
                init += booleanToBit(enableCLESSReader); // 3 + enableCLESSReader
                init += booleanToBit(enableManualEntry); // 2 + enableManualEntry
                init += booleanToBit(enableICCReader); // 1 + enableICCReader
                init += booleanToBit(enableMSReader); // 0 + enableMSReader
                data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x01));
                data.Append(string.Concat((char)0, (char)0x02));
                data.Append(string.Concat((char)0x00, stringFunctions.char8ToByte(init)));

                //Etiqueta 18
                init = "";
                // With the reset defaults, this second option byte is 00101001: only the track1
                // error, PAN masking and last-digits bits are set.
                init += "0"; // 7 + DUMMY MASK
                init += booleanToBit(defaultContactLess); //6 DEFAULT_CLESS
                init += booleanToBit(ignoreTrack1Errors); //5 IGNORE_T1_ERRORS
                init += booleanToBit(maskExpDate); //4 MASK_EXP_DATE
                init += booleanToBit(maskPAN); //3 MASK_PAN
                init += booleanToBit(nonEncryptedTracks); //2 NON_ENCRYPTED_TRACK
                init += booleanToBit(getPinBlock); //1 GET_PIN_BLOCK
                init += booleanToBit(checkLast4Digits); //0 CHEKC_LAST_DIGITS
                data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x02));
                data.Append(string.Concat((char)0, (char)0x02));
                data.Append(string.Concat((char)0, stringFunctions.char8ToByte(init)));

                //Etiqueta 19 : LINE 1
                data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x03)); 
                data.Append(toShort(18));
                data.Append(stringFunctions.formatString(trx1DisplayLine1, 18, ' ', TextAlignement.Center));

                //Etiqueta 20 : LINE 2
                data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x04)); 
                data.Append(toShort(18));
                data.Append(stringFunctions.formatString(trx1DisplayLine2, 18, ' ', TextAlignement.Center));

                //Etiqueta 21 : DATE AND TIME
                trn1DateTime = DateTime.Now;
                data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x05)); 
                data.Append(toShort(7));
                data.Append(toBCD(trn1DateTime.ToString("yyyyMMddHHmmss")));

                //Etiqueta 22: TOTAL AMOUNT
                data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x06)); 
                data.Append(toShort(6));
                // doubleToString and doubleToIso format the amount. toBCD must then yield 6 bytes,
                // or 12 digits, to match the declared length; the cash amount and every limit
                // field below use the same rule.
                data.Append(toBCD(stringFunctions.doubleToIso(stringFunctions.doubleToString(trnAmount))));

                //Etiqueta 23: CASH AMOUNT
                data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x07)); 
                data.Append(toShort(6));
                data.Append(toBCD(stringFunctions.doubleToIso(stringFunctions.doubleToString(trnCashAmount))));

                //Etiqueta 24: MASTER PIN (ÍNDICE Y WORKING KEY)
                if (pinWorkingKey.Length > 0)
                {
                    // main is shared by both key fields, so it is cleared first. The marker byte
                    // is 0x10, 0x20 or 0x30 for keys of 16, 32 or 48 hex characters. Any other
                    // length adds no marker, and the key bytes follow the index directly.
                    main.Clear();
                    main.Append(toBCD(indexPinMasterKey.ToString()));
                    switch(pinWorkingKey.Length)
                    {
                        case 16:
                            main.Append((char)0x10);
                            break;
                        case 32:
                            main.Append((char)0x20);
                            break;
                        case 48:
                            main.Append((char)0x30);
                            break;
                    }
                    main.Append(System.Text.Encoding.GetEncoding("iso-8859-1").GetString(stringFunctions.hexStringToByte(pinWorkingKey)));

                    data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x08));
                    // The length covers the index, the marker and the key bytes. If the index
                    // takes one char, a 32-character key gives 1 + 1 + 16 = 18.
                    data.Append(toShort(main.Length));
                    data.Append(main);
                }

                //Etiqueta 25: MAGSTRIPE MASTER KEY (ÍNDICE Y WORKING KEY)
                if (magWorkingKey.Length > 0)
                {
                    // Built the same way as the PIN key field, using the mag stripe index and key,
                    // under tag byte 0x09.
                    main.Clear();
                    main.Append(toBCD(indexMagMasterKey.ToString()));
                    switch (magWorkingKey.Length)
                    {
                        case 16:
                            main.Append((char)0x10);
                            break;
                        case 32:
                            main.Append((char)0x20);
                            break;
                        case 48:
                            main.Append((char)0x30);
                            break;
                    }
                    main.Append(System.Text.Encoding.GetEncoding("iso-8859-1").GetString(stringFunctions.hexStringToByte(magWorkingKey)));

                    data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x09));
                    data.Append(toShort(main.Length));
                    data.Append(main);
                }

                //Etiqueta 26 : COUNTRY CODE
                data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x10));
                data.Append(toShort(2));
                // Right-aligned and padded with zeros to four digits before packing, so a country
                // code of 484 becomes 0484 in two BCD bytes.
                data.Append(toBCD(stringFunctions.formatString(countryCode.ToString(), 4, '0', TextAlignement.Right)));
                
                //Etiqueta 27 : CURRENCY CODE
                data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x11)); 
                data.Append(toShort(2));
                data.Append(toBCD(stringFunctions.formatString(currencyCode.ToString(), 4, '0', TextAlignement.Right)));

                //Etiqueta 28: CURRENCY SYMBOL
                data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x12)); 
                data.Append(toShort(4));
                // Right-aligned with spaces to four characters and sent as plain text, not BCD.
                data.Append(stringFunctions.formatString(currencySymbol, 4, ' ', TextAlignement.Right));
                
                //Etiqueta 29: EMV COMM TAGS
                if (emvCommTags.Length > 0)
                {
                    data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x13));
                    // The length is the hex character count halved, which is the byte count after
                    // hexStringToByte: 0A0B0C gives 3.
                    data.Append(toShort(emvCommTags.Length / 2));
                    data.Append(System.Text.Encoding.GetEncoding("iso-8859-1").GetString(stringFunctions.hexStringToByte(emvCommTags)));
                }

                //Etiqueta 30: EMV PRINT TAGS
                if (emvPrintTags.Length > 0)
                {
                    data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x14));
                    data.Append(toShort(emvPrintTags.Length / 2));
                    data.Append(System.Text.Encoding.GetEncoding("iso-8859-1").GetString(stringFunctions.hexStringToByte(emvPrintTags)));
                }

                //Etiqueta 31: EMV FLOOR LIMIT VALIDATION
                if (emvFloorLimit > -1)
                {
                    data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x15));
                    data.Append(toShort(6));
                    data.Append(toBCD(stringFunctions.doubleToIso(stringFunctions.doubleToString(emvFloorLimit))));
                }

                //Etiqueta 32: PayPass Transaction Limit
                if (payPassTrxLimitAmt > -1)
                {
                    data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x16));
                    data.Append(toShort(6));
                    data.Append(toBCD(stringFunctions.doubleToIso(stringFunctions.doubleToString(payPassTrxLimitAmt))));
                }

                //Etiqueta 33: PayPass CVM Limit
                if (payPassCVMLimitAmt > -1)
                {
                    data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x17));
                    data.Append(toShort(6));
                    data.Append(toBCD(stringFunctions.doubleToIso(stringFunctions.doubleToString(payPassCVMLimitAmt))));
                }

                //Etiqueta 34: PayPass Floor Limit
                if (payPassFloorLimit > -1)
                {
                    data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x18));
                    data.Append(toShort(6));
                    data.Append(toBCD(stringFunctions.doubleToIso(stringFunctions.doubleToString(payPassFloorLimit))));
                }

                //Etiqueta 35: PayWave Transaction Limit
                if (payWaveTrxLimitAmt > -1)
                {
                    data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x19));
                    data.Append(toShort(6));
                    data.Append(toBCD(stringFunctions.doubleToIso(stringFunctions.doubleToString(payWaveTrxLimitAmt))));
                }

                //Etiqueta 36: PayWave CVM Limit
                if (payWaveCVMLimitAmt > -1)
                {
                    data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x20));
                    data.Append(toShort(6));
                    data.Append(toBCD(stringFunctions.doubleToIso(stringFunctions.doubleToString(payWaveCVMLimitAmt))));
                }

                //Etiqueta 37: PayWave Floor Limit
                if (payWaveFloorLimit > -1)
                {
                    data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x21));
                    data.Append(toShort(6));
                    data.Append(toBCD(stringFunctions.doubleToIso(stringFunctions.doubleToString(payWaveFloorLimit))));
                }

                //Etiqueta 38: TRANSACTION TYPE (CASH ADVANCE)
                if (transactionType != -1)
                {
                    data.Append(string.Concat((char)0xff, (char)0x03, (char)0, (char)0x22));
                    data.Append(toShort(1));
                    data.Append(toBCD(stringFunctions.formatString(transactionType.ToString(), 2, '0', TextAlignement.Right)));
                }

                //ESCRIBIENDO LA TRAMA PARA EL PINPAD
                writePort(formatStringToSend("TRN1", "TX", true, data));

                //INICIANDO LA LECTURA DE LA RESPUESTA DEL PINPAD
                if (waitACK())
                {
                    if (waitDataToByte(headerlength)) //HEADER: VERSION + RESPCODE + TRANSACTIONID + SEQNO + LRC
                    {
                        sendACK();
                        // The body is walked only when the reply starts with 2 and has 3 in its
                        // second-to-last byte. Otherwise result stays false and the format error
                        // is recorded.
                        if (readedBytes[0] == 2 && readedBytes[readedBytes.Length - 2] == 3)
                        {
                            //Pasando EDM  3: ETX LRC
                            byte[] inputData = new byte[dataLen];
                            Array.Copy(readedBytes, headerlength, inputData, 0, dataLen);
                            int i = 3, tagLen = 0;
                            char tag;
                            while (i < dataLen)
                            {
                                tag = (char)(inputData[i]);
                                tagLen = getShortLen(inputData[i + 1], inputData[i + 2]);

                                switch (tag)
                                {
                                    case (char)0x01: //TRX RESULT: 0 = GOOD READ, 1 = USER CANCEL, 2 = TIME OUT, 3 = DATA ERROR, 4 = CARD ERROR
                                        this.rTrn1Result = (TrxError)inputData[i + 3];
                                        break;
                                    case (char)0x02: //RESULTANT TYPE: 0 = SWIPE, 1 = MANUAL, 2 = CHIP, 3 = CLESS
                                        this.rTrnInputType = int.Parse(fromBCD(stringFunctions.getSubArray(inputData, i + 3, tagLen)));
                                        break;
                                    case (char)0x03: //TRANSACTION STATUS
                                        this.rTrn1Status = int.Parse(fromBCD(stringFunctions.getSubArray(inputData, i + 3, tagLen)));
                                        break;
                                    case (char)0x04: //RETURNED CARD BIN
                                        this.rCardBin = fromBCD(stringFunctions.getSubArray(inputData, i + 3, tagLen));
                                        break;
                                    case (char)0x05: //RETURNED CARD MASKED PAN
                                        this.rMaskPAN = fromBCD(stringFunctions.getSubArray(inputData, i + 3, tagLen));
                                        this.rMaskPAN = this.rMaskPAN.Replace("f", "").Replace("a","X");
                                        break;
                                    case (char)0x06://RETURNED CARD EXPIRATION DATE
                                        this.rExpirationDate = fromBCD(stringFunctions.getSubArray(inputData, i + 3, tagLen));
                                        this.rExpirationDate = this.rExpirationDate.Replace("f", "X");
                                        break;
                                    case (char)0x07://RETURNER CARD SERVICE CODE
                                        this.rServiceCode = fromBCD(stringFunctions.getSubArray(inputData, i + 3, tagLen));
                                        break;
                                    case (char)0x08://RETURNED CARD HOLDER NAME
                                        this.rCardHolderName = stringFunctions.bytesToString(inputData, i + 3, tagLen);
                                        if (rCardHolderName.Length > 0)
                                        {
                                            this.thereIsCHN = true;
                                            this.rCardHolderName = rCardHolderName.Replace('/', ' ').Trim();
                                        }
                                        break;
                                    case (char)0x09://RETURNED ENCRYPTED PIN BLOCK
                                        this.rPinBlock = stringFunctions.bytesToHex(stringFunctions.getSubArray(inputData, i + 3, tagLen));
                                        break;
                                    case (char)0x10://RETURNED ENCRYPTED TRACK1
                                        // With nonEncryptedTracks the bytes are read as text;
                                        // otherwise they become a hex string. reset sets this flag
                                        // to false and nothing else here changes it, so the hex
                                        // branch is the one taken.
                                        if (nonEncryptedTracks)
                                        {
                                           this.rTrack1 = stringFunctions.bytesToString(inputData, i + 3, tagLen);
                                        }
                                        else
                                        {
                                            this.rTrack1 = stringFunctions.bytesToHex(stringFunctions.getSubArray(inputData, i + 3, tagLen));
                                        }
                                        break;
                                    case (char)0x11://RETURNED ENCRYPTED TRACK2
                                        if (nonEncryptedTracks)
                                        {
                                            this.rTrack2 = stringFunctions.bytesToString(inputData, i + 3, tagLen);
                                        }
                                        else
                                        {
                                            this.rTrack2 = stringFunctions.bytesToHex(stringFunctions.getSubArray(inputData, i + 3, tagLen));
                                        }
                                        break;
                                    case (char)0x12://RETURNED KEY SERIAL NUMBER
                                        this.rKeySerialNumber = stringFunctions.bytesToHex(stringFunctions.getSubArray(inputData, i + 3, tagLen));
                                        break;
                                    case (char)0x13://RETURNED EMV APPLICATION LABEL
                                        this.rEMVApplicationLabel = stringFunctions.bytesToString(inputData, i + 3, tagLen);
                                        break;
                                    case (char)0x14://RETURNED EMV COMM TAGS
                                        this.rEMVCommTags = stringFunctions.bytesToHex(stringFunctions.getSubArray(inputData, i + 3, tagLen));
                                        break;
                                    case (char)0x15://RETURNED EMV PRINT TAGS
                                        this.rTrn1EMVPrintTags = stringFunctions.bytesToHex(stringFunctions.getSubArray(inputData, i + 3, tagLen));
                                        break;
                                    case (char)0x16://RETURNED SIGNATURE FLAG
                                        // Also copied into rTrn2Signature, so execTRN2 keeps this
                                        // value when its own reply has no signature tag.
                                        this.rSignature = int.Parse(fromBCD(stringFunctions.getSubArray(inputData, i + 3, tagLen)));
                                        this.rTrn2Signature = this.rSignature;
                                        break;
                                }
                                // Same step as in execCARD: tag, two length bytes, value and the
                                // next three-byte prefix.
                                i = i + tagLen + 6;
                            } //While de EDM

                            result = true;
                        } //End if Multitag

                        if (!result)
                        {
                            error = "Error en el formato de los datos";
                        }
                    } //if !waitData(headerlength)
                    else
                    {
                        sendNAK();
                        error = "Error en la lectura de datos desde el PINPAD";
                    }
                } //if !WaitACK()
                else
                {
                    error = "Error de comunicación con el PINPAD";
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Stores the host answer fields, then runs the parameterless execTRN2.
        /// </summary>
        public bool execTRN2(TrxError comm_status, string response_code, string authorization_code, DateTime response_time, string card_holder_name, string host_comm_tags)
        {
            trn2CommStatus = comm_status;
            trn2ResponseCode = response_code;
            trn2AuthorizationCode = authorization_code;
            trn2DateTime = response_time;
            trn2CardHolderName = card_holder_name;
            trn2HostCommTags = host_comm_tags;

            return execTRN2();
        }

        /// <summary>
        /// Returns the host outcome to the pad under command group 0x04 and parses the pad's final
        /// reply. The communication status and date fields are always sent; the response code,
        /// authorization code, card holder name and host tags only when non-empty. Expected after
        /// execTRN1, because the card holder name logic depends on thereIsCHN from that read.
        /// </summary>
        public bool execTRN2()
        {
            bool result = false;

            try
            {
                StringBuilder data = new StringBuilder();   //Datos de la trama

                //Etiqueta 1
                data.Append(string.Concat((char)0xff, (char)0x04, (char)0, (char)0x01));
                data.Append(toShort(1));
                // The enum's numeric value is sent as a single character to match the declared
                // length of 1.
                data.Append((char)trn2CommStatus);
                if (trn2ResponseCode.Length > 0)
                {
                    data.Append(string.Concat((char)0xff, (char)0x04, (char)0, (char)0x02));
                    data.Append(toShort(2));
                    // Centered and padded to exactly two characters; the authorization code below
                    // is padded the same way to six.
                    data.Append(stringFunctions.formatString(trn2ResponseCode, 2, ' ', TextAlignement.Center));
                }

                if (trn2AuthorizationCode.Length > 0)
                {
                    data.Append(string.Concat((char)0xff, (char)0x04, (char)0, (char)0x03));
                    data.Append(toShort(6));
                    data.Append(stringFunctions.formatString(trn2AuthorizationCode, 6, ' ', TextAlignement.Center));
                }
                data.Append(string.Concat((char)0xff, (char)0x04, (char)0, (char)0x04));
                data.Append(toShort(7));
                // The same fourteen-digit date packed into 7 BCD bytes as in TRN1, taken from the
                // host response time instead of the current time.
                data.Append(toBCD(trn2DateTime.ToString("yyyyMMddHHmmss")));

                if (trn2CardHolderName.Length > 0)
                {
                    data.Append(string.Concat((char)0xff, (char)0x04, (char)0, (char)0x05));
                    // Unlike the hex fields, the name is sent as text, and its length is its
                    // character count.
                    data.Append(toShort(trn2CardHolderName.Length));
                    data.Append(trn2CardHolderName);
                }

                if (trn2HostCommTags.Length > 0)
                {
                    data.Append(string.Concat((char)0xff, (char)0x04, (char)0, (char)0x06));
                    data.Append(toShort(trn2HostCommTags.Length / 2));
                    data.Append(System.Text.Encoding.GetEncoding("iso-8859-1").GetString(stringFunctions.hexStringToByte(trn2HostCommTags)));
                }

                //ESCRIBIENDO LA TRAMA PARA EL PINPAD
                writePort(formatStringToSend("TRN2", "TX", true, data));

                //INICIANDO LA LECTURA DE LA RESPUESTA DEL PINPAD
                if (waitACK())
                {
                    if (waitDataToByte(headerlength)) //HEADER: VERSION + RESPCODE + TRANSACTIONID + SEQNO + LRC
                    {
                        sendACK();
                        if (readedBytes[0] == 2 && readedBytes[readedBytes.Length - 2] == 3)
                        {
                            //Pasando EDM  3: ETX LRC
                            byte[] inputData = new byte[dataLen];
                            Array.Copy(readedBytes, headerlength, inputData, 0, dataLen);
                            // Writes the reply body as hex to the console for every TRN2 reply
                            // that passes the frame check.
                            Console.WriteLine("DATA:" + stringFunctions.bytesToHex(inputData, inputData.Length));
                            int i = 3, tagLen = 0;
                            char tag;
                            while (i < dataLen)
                            {
                                tag = (char)(inputData[i]);
                                tagLen = getShortLen(inputData[i + 1], inputData[i + 2]);

                                switch (tag)
                                {
                                    case (char)0x01: //RESULT CODE: 0 = GOOD READ, 1 = USER CANCEL, 2 = TIME OUT, 3 = DATA ERROR, 4 = CARD ERROR
                                        this.rTrn2Result = (TrxError)inputData[i + 3];
                                        break;
                                    case (char)0x02: //RESULT STAUTS
                                        this.rTrn2Status = int.Parse(fromBCD(stringFunctions.getSubArray(inputData, i + 3, tagLen)));
                                        break;
                                    case (char)0x03: //RETURNED EMV TAGS
                                        this.rTrn2EMVPrintTags = stringFunctions.bytesToHex(stringFunctions.getSubArray(inputData, i + 3, tagLen));
                                        break;
                                    case (char)0x04: //RETURNED SIGNATURE STATUS
                                        this.rTrn2Signature = int.Parse(fromBCD(stringFunctions.getSubArray(inputData, i + 3, tagLen)));
                                        break;
                                    case (char)0x05: //RETURNED CARD HOLDER NAME
                                        // A name already taken from TRN1 or CARD wins. The TRN2
                                        // name is stored only when thereIsCHN is false; otherwise
                                        // rTrn2CardHolderName keeps its value, which is empty
                                        // after reset.
                                        if (!thereIsCHN)
                                        {
                                            this.rTrn2CardHolderName = stringFunctions.bytesToString(inputData, i + 3, tagLen);
                                        }
                                        break;
                                }
                                // Advances past the value and the next field's three-byte prefix,
                                // as in the other parsers.
                                i = i + tagLen + 6;
                            } //While de EDM

                            result = true;
                        } //End check multitag

                        if (!result)
                        {
                            error = "Error en el formato de los datos";
                        }
                    } //if !waitData(headerlength)
                    else
                    {
                        sendNAK();
                        error = "Error en la lectura de datos desde el PINPAD";
                    }
                } //if !WaitACK()
                else
                {
                    error = "Error de comunicación con el PINPAD";
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Yields the character 1 or 0 for the bit strings that char8ToByte turns into option
        /// bytes, so each call adds one bit position to the string.
        /// </summary>
        char booleanToBit(bool bit)
        {
            char c = '0';

            if (bit)
            {
                c = '1';
            }

            return c;
        }
        #endregion
    }
}
