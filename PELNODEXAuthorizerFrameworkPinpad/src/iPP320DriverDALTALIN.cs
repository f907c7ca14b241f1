using System;
using System.IO.Ports;
using System.Text;

using PELNODEX.Authorizer.Framework.Utility;



namespace PELNODEX.Authorizer.Framework.Pinpad
{
    /// <summary>
    /// Driver for the iPP320 terminal. Each command is framed as TLV blocks and written through the
    /// base class. Results land in the public r* fields, and reset() returns them to their
    /// defaults.
    /// </summary>
    public class iPP320DriverDALTALIN : PinPadDriver
    {
        /// <summary>
        /// Received payload starts at this offset in readedBytes. Changing it moves both the header
        /// read and the Array.Copy source in execCARD.
        /// </summary>
        private const int headerlength = 9;         // numero de bytes para el encabezado de las tramas IOP (3 STX + 2 PROTOCOL + 2 LONG + 2 PORT)
 
        /// <summary>Flag para indicar la liberacion de los recursos del objeto.</summary>
        private bool disposed;

        /// <summary>Indica si el lector de tarjeta magnetica estara habilitado.</summary>
        public bool enableMSReader = true;
        /// <summary>Indica si el lector de tarjeta con chip estara habilitado.</summary>
        public bool enableICCReader = true;
        /// <summary>Indica si el teclado estara habilitado. por defecto deshabilitado</summary>
        public bool enableManualEntry = false;
        /// <summary>Indica si el lector contactless estara habilitado.</summary>
        public bool enableCLESSReader = true;
        /// <summary>Indica si se validara el codigo de servicio de las tarjetas 1-no, 5-yes, 6-5igits, 9-yes/5digitis</summary>
        public bool checkServiceCode = true;
        /// <summary>Indica si solicitara fecha de expiracion. (defecto)</summary>
        private bool getExpDate = true;
        /// <summary>Indica si solicitara CVV2 al usuario.</summary>
        public bool getCVV2 = true;
        /// <summary>Indica de solicitara las ultimas 4 digitos de la tarjeta. para tarjetas sin chip</summary>
        public bool get4DBC = true;
        /// <summary>Indica si pedira confirmacion de los ultimos 4 digitos tarjetas con chip.</summary>
        public bool checkLast4Digits = true;
        /// <summary>Indica si capturara el PIN BLOCK/KSN. por defecto deshabilitado</summary>
        public bool getPinBlock = false;
        /// <summary>Indica si los tracks seran encriptados. true-no encriptados, false-encriptados. por defecto encriptados</summary>
        private bool nonEncryptedTracks = false;
        /// <summary>Indica si el PAN se enmascarara. por defecto enmascara</summary>
        private bool maskPAN = true;
        /// <summary>Indica si la fecha de expiracion se enmascarara. </summary>
        private bool maskExpDate = false;
        /// <summary>Indica si se van a ignorar los errores en el Track 1. </summary>
        public bool ignoreTrack1Errors = true;
        /// <summary>Indica si se va iniciar una lectura contactless. </summary>
        public bool defaultContactLess = false;

        /// <summary>almacena la fecha y hora de la primera transaccion. </summary>
        public System.DateTime trn1DateTime;
        /// <summary>Almacena los tags EMV que seran retornados en la trx1. si es vacio no se comunicara al host</summary>
        public string emvCommTags;
        /// <summary>Almacena los tags EMV que seran impresos en el comprobante de la trx1. si es vacio no se retornaran resultados</summary>
        public string emvPrintTags;
        /// <summary>el monto de la transaccion para validar los limites en la transaccion de emv y para el cvm</summary>
        public double trnAmount;
        /// <summary>El monto en efectivo en una operacion (cash back)</summary>
        public double trnCashAmount;
        /// <summary>El codigo de pais donde se esta realizando la transaccion </summary>
        public int countryCode;
        /// <summary>El simbolo de la moneda</summary>
        public string currencySymbol;
        /// <summary>El codigo de moneda donde se esta realizando la transaccion </summary>
        public int currencyCode;
        /// <summary>Si el monto de la transaccion es mayor o igual que este limite, enviar un ARQC </summary>
        public double emvFloorLimit;

        /// <summary>El monto maximo de una transaccion contactless EMV PAYPASS</summary>
        public double payPassTrxLimitAmt;
        /// <summary>El monto maximo para el CVM de una transaccion contactless EMV PAYPASS</summary>
        public double payPassCVMLimitAmt;
        /// <summary>Si el monto de la transaccion es mayor o igual que este limite, enviar un ARQC </summary>
        public double payPassFloorLimit;

        /// <summary>El monto maximo de una transaccion contactless EMV PAYWAVE</summary>
        public double payWaveTrxLimitAmt;
        /// <summary>El monto maximo para el CVM de una transaccion contactless EMV PAYWAVE</summary>
        public double payWaveCVMLimitAmt;
        /// <summary>Si el monto de la transaccion es mayor o igual que este limite, enviar un ARQC </summary>
        public double payWaveFloorLimit;

        /// <summary>Indice de la Llave Maestra para el PIN PAD. Index Rango de 0 - 3 </summary>
        public int indexPinMasterKey = 0;
        /// <summary>Indica la llave de trabajo para el PINPAD. </summary>
        public string pinWorkingKey = "";
        /// <summary>Indice de la LLAVE Maestra para el MagStripe. Index Rango de 0 - 3 </summary>
        public int indexMagMasterKey = 0;
        /// <summary>Indica la llave de trabajo para el MagStripe. </summary>
        public string magWorkingKey = "";

        /// <summary>Texto de Display para la primera linea. 18 caracteres.</summary>
        public string trx1DisplayLine1 = "";
        /// <summary>Texto de Display para la segunda linea. 18 caracteres.</summary>
        public string trx1DisplayLine2 = "";
        /// <summary>Tipo de transaccion 1-SALE, 17-PRE-AUTH, 3-SALE W/DCC, 8-PRE-AUTH W/DCC</summary>
        public double transactionType;

        /// <summary>status de la transaccion</summary>
        public TrxError trn2CommStatus;
        /// <summary>response code de la transaccion FEP</summary>
        public string trn2ResponseCode;
        /// <summary>authorization code de la transaccion FEP</summary>
        public string trn2AuthorizationCode;
        /// <summary>fecha y hora de la segunda transaccion. </summary>
        public System.DateTime trn2DateTime;
        /// <summary>Cardholder Name de la transaccion FEP</summary>
        public string trn2CardHolderName;
        /// <summary>respuesta del FEP para los tags EMV que se comunican</summary>
        public string trn2HostCommTags;
        /// <summary>variable para que no se actualice en cada transaccion el cardholder name</summary>
        private bool thereIsCHN = false;

        /// <summary>Status de la primera transaccion </summary>
        public TrxError rTrn1Result;
        /// <summary>status de la primera transaccion </summary>
        public int rTrn1Status;
        /// <summary>input type de la primera transaccion APPROVED-CONTINUE</summary>
        public int rTrnInputType;
        /// <summary>Bin de la tarjeta de la primera transaccion </summary>
        public string rCardBin;
        /// <summary>PAN ENMASCARADO de la primera transaccion </summary>
        public string rMaskPAN;
        /// <summary>fecha de expiracion de la tarjeta de la primera transaccion</summary>
        public string rExpirationDate;
        /// <summary> service code de la tarjeta de la primera transaccion</summary>
        public string rServiceCode;
        /// <summary>PIN BLOCK, solo si seleccionaron la opcion getPinBlock. </summary>
        public string rPinBlock;
        /// <summary>Track 1 de la primera transaccion</summary>
        public string rTrack1;
        /// <summary>Track 2 de la primera transaccion</summary>
        public string rTrack2;
        /// <summary>Nombre del tarjetahabiente de la primera transaccion</summary>
        public string rCardHolderName;
        /// <summary>KSN de la primera transaccion </summary>
        public string rKeySerialNumber;
        /// <summary>numero de firmas de la transaccion </summary>
        public int rSignature;
        /// <summary>APPLICATION LABEL para transacciones EMV</summary>
        public string rEMVApplicationLabel;
        /// <summary>Todos los tags EMV solicitados </summary>
        public string rEMVCommTags;
        /// <summary>Todos los tags EMV de la tarjeta que se imprimiran en el comprobante </summary>
        public string rTrn1EMVPrintTags;

        /// <summary>Respuesta de la segunda transaccion </summary>
        public TrxError rTrn2Result;
        /// <summary>status de la segunda transaccion </summary>
        public int rTrn2Status;
        /// <summary>Respuesta del host para los tags EMV que se imprimiran en el comprobante </summary>
        public string rTrn2EMVPrintTags;
        /// <summary>numero de firmas en la trx2</summary>
        public int rTrn2Signature;
        /// <summary>Cardholder Name de la transaccion FEP</summary>
        public string rTrn2CardHolderName;

        /// <summary>error en las operaciones con la tarjeta</summary>
        public TrxError rCardResult;

        /// <summary>
        /// reset() runs here so a new driver starts with the same defaults as one reused after a
        /// transaction.
        /// </summary>
        public iPP320DriverDALTALIN(string serialPortName, int serialBaudRate, Parity serialParity, int serialDataBits, System.IO.Ports.StopBits serialStopBits, int ackTimeOut, int readTimeOut)
            : base(serialPortName, serialBaudRate, serialParity, serialDataBits, serialStopBits, ackTimeOut, readTimeOut)
        {
            reset();
        }
        /// <summary>
        /// Deconstructor
        /// </summary>
        ~iPP320DriverDALTALIN()
        {
            // The finalizer passes false, so base.Dispose() is never called from the finalizer
            // thread.
            Dispose(false);
        }
        public override void Dispose()
        {
           Dispose(true);
            // Take yourself off the Finalization queue 
            // to prevent finalization code from executing a second time.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// base.Dispose() runs at most once, and only on an explicit Dispose() call. The flag is
        /// set on every path, so a second call does nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
           if (!this.disposed)
            {
                if (disposing)
                {
                    // Release all the managed resources you may hold.
                    base.Dispose();
                }
            }
         disposed = true;
        }
        /// <summary>
        /// Metodo para resetear objeto
        /// </summary>
        public void reset()
        {
            //valores por default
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
            maskPAN = true; // se debe enmascarar siempre PCI requirement
            maskExpDate = false;
            ignoreTrack1Errors = true;
            defaultContactLess = false;

            // The timestamp is taken at reset time, not when a transaction is sent.
            trn1DateTime = System.DateTime.Now;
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

            // Limits start at -1 rather than 0, so a reset object can be told apart from one given
            // a zero limit.
            emvFloorLimit = -1;

            payPassTrxLimitAmt = -1;
            payPassCVMLimitAmt = -1;
            payPassFloorLimit = -1;

            payWaveTrxLimitAmt = -1;
            payWaveCVMLimitAmt = -1;
            payWaveFloorLimit = -1;

            trn2DateTime = System.DateTime.Now;
            trn2CommStatus = TrxError.UNKNOWN;
            trn2ResponseCode = "";
            trn2AuthorizationCode = "";
            trn2CardHolderName = "";
            trn2HostCommTags = "";
            // execCARD sets this only when tag 0x07 brings a non-empty name. After reset it is
            // true only if the last card read had a name.
            thereIsCHN = false;

            // Results go back to UNKNOWN, -1 or empty. execCARD overwrites only the tags present
            // in a reply, so any field the terminal omits keeps these values.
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
        /// Metodo para imprimir mensajes en el display (todas las lineas en blanco)
        /// </summary>
        /// <returns>Bandera para indicar si se realizo correctamente el proceso</returns>
        /// <remarks>Metodo: DISP</remarks>
        public bool DISP()
        {
            // With all lines empty, only the menu block is sent, because each line block is
            // skipped when its text is empty.
            return DISP("", "", "", "");
        }
        /// <summary>
        /// Metodo para imprimir mensajes en el display
        /// </summary>
        /// <param name="line_1">Texto a imprimir en la linea 1</param>
        /// <returns>Bandera para indicar si se realizo correctamente el proceso</returns>
        /// <remarks>Metodo: DISP</remarks>
        public bool DISP(string line_1)
        {
            return DISP( line_1, "", "", "");
        }
        /// <summary>
        /// Metodo para imprimir mensajes en el display
        /// </summary>
        /// <param name="line_1">Texto a imprimir en la linea 1</param>
        /// <param name="line_2">Texto a imprimir en la linea 2</param>
        /// <returns>Bandera para indicar si se realizo correctamente el proceso</returns>
        /// <remarks>Metodo: DISP</remarks>
        public bool DISP(string line_1, string line_2)
        {
            return DISP( line_1, line_2, "", "");
        }
        /// <summary>
        /// Metodo para imprimir mensajes en el display
        /// </summary>
        /// <param name="line_1">Texto a imprimir en la linea 1</param>
        /// <param name="line_2">Texto a imprimir en la linea 2</param>
        /// <param name="line_3">Texto a imprimir en la linea 3</param>
        /// <returns>Bandera para indicar si se realizo correctamente el proceso</returns>
        /// <remarks>Metodo: DISP</remarks>
        public bool DISP(string line_1, string line_2, string line_3)
        {
            return DISP( line_1, line_2, line_3, "");
        }
        /// <summary>
        /// Metodo para imprimir mensajes en el display
        /// </summary>
        /// <param name="line_1">Texto a imprimir en la linea 1</param>
        /// <param name="line_2">Texto a imprimir en la linea 2</param>
        /// <param name="line_3">Texto a imprimir en la linea 3</param>
        /// <param name="line_4">Texto a imprimir en la linea 4</param>
        /// <returns>Bandera para indicar si se realizo correctamente el proceso</returns>
        /// <remarks>Metodo: DISP</remarks>
        public bool DISP(string line_1, string line_2, string line_3, string line_4)
        {
            // Returns true as soon as writePort returns. No ACK is awaited here. A null line
            // throws NullReferenceException on .Length; it is caught, its message goes to error,
            // and the method returns false.
            bool returnCode = false;
            try
            {
                StringBuilder strDipplayTLV = new StringBuilder();
                // Block layout is a 4-byte tag, a 2-byte length, then the value. This block
                // declares length 1 and carries the single character from char8ToByte.
                strDipplayTLV.Append(string.Concat('\xFF', '\x01', '\x00', '\x01'));       //disable Menu
                strDipplayTLV.Append(string.Concat('\x00', '\x01'));
                strDipplayTLV.Append(stringFunctions.char8ToByte("00000001"));
               
                // Empty lines are left out rather than sent blank. DISP("", "B") sends one line
                // block, and it is the first block with this tag in the frame.
                if (line_1.Length > 0)
                {
                    strDipplayTLV.Append(string.Concat('\xFF', '\x01', '\x00', '\x02'));       //first sub-block(TLV message)
                    // The declared length 18 must match the width passed to formatString on the
                    // next line. Change both together.
                    strDipplayTLV.Append(toShort(18)); 
                    strDipplayTLV.Append(stringFunctions.formatString(line_1, 18, ' ', TextAlignement.Center));
                }
                if (line_2.Length > 0)
                {
                    strDipplayTLV.Append(string.Concat('\xFF', '\x01', '\x00', '\x02'));       //second sub-block(TLV message)
                    strDipplayTLV.Append(toShort(18));
                    strDipplayTLV.Append(stringFunctions.formatString(line_2, 18, ' ', TextAlignement.Center));
                }
                if (line_3.Length > 0)
                {
                    strDipplayTLV.Append(string.Concat('\xFF', '\x01', '\x00', '\x02'));       //third sub-block(TLV message)
                    strDipplayTLV.Append(toShort(18));
                    strDipplayTLV.Append(stringFunctions.formatString(line_3, 18, ' ', TextAlignement.Center));
                }
                if (line_4.Length > 0)
                {
                    strDipplayTLV.Append(string.Concat('\xFF', '\x01', '\x00', '\x02'));       //fourth sub-block(TLV message)
                    strDipplayTLV.Append(toShort(18));
                    strDipplayTLV.Append(stringFunctions.formatString(line_4, 18, ' ', TextAlignement.Center));
                }
                writePort(formatStringToSend("DISP", "TX", true, strDipplayTLV));
                returnCode = true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return returnCode;
        }
        /// <summary>
        /// Metodo para obtener datos de la tarjeta en un PINPAD
        /// </summary>
        /// <param name="msjLine1">Mensaje a desplegar en el PINPAD, en la primera linea</param>
        /// <param name="msjLine2">Mensaje a desplegar en el PINPAD, en la segunda linea</param>
        /// <param name="enableMsReader">Bandera que indica si se habilita el lector de banda magnetica o no</param>
        /// <param name="enableKeypad">Bandera que indica si se permite la captura del PIN o no</param>
        /// <param name="requieresPin">Bandera que indica si se requiere capturar el PIN, solo procede si enableKeypad = true</param>
        /// <param name="maskPan">Bandera que indica si se enmascara o no el PAN</param>
        /// <param name="dukptIndex">indice de la llave maestra/de trabajo para el PIN DUKPT</param>
        /// <param name="masterKeyIndex">indice de la llave de la banda magnetica</param>
        /// <param name="workingKey">Llave de trabajo de la pista magnetica</param>
        /// <returns>Bandera para indicar si se realizo correctamente el proceso</returns>
        /// <remarks>Metodo: CARD</remarks>
        public bool execCARD(string msjLine1, string msjLine2, bool enableMsReader, bool enableKeypad, bool requieresPin, bool maskPan, int dukptIndex,
                                int masterKeyIndex, string workingKey)
        {
            // Builds an 8-character bit string. Even positions are always '0'. Positions 1, 3, 5
            // and 7 carry maskPan, requieresPin, enableKeypad and enableMsReader. Example: true,
            // false, true, true gives "01000101".
            bool returnCode = false;
            try
            {
                StringBuilder strOutputTLV = new StringBuilder();
                string strOptions = "";
                strOptions += '0';
                strOptions += booleanToBit(maskPan);
                strOptions += '0';
                strOptions += booleanToBit(requieresPin);
                strOptions += '0';
                strOptions += booleanToBit(enableKeypad);
                strOptions += '0';
                strOptions += booleanToBit(enableMsReader);

                strOutputTLV.Append(string.Concat('\xFF', '\x05', '\x00', '\x01'));       //first group(message block)
                strOutputTLV.Append(string.Concat('\x00', '\x02'));       //tag:group(command code)
                // The block declares length 2 and gets exactly two characters: the all-zero byte
                // here and the options byte on the next line.
                strOutputTLV.Append(string.Concat(stringFunctions.char8ToByte("00000000")));
                strOutputTLV.Append(string.Concat(stringFunctions.char8ToByte(strOptions)));

                strOutputTLV.Append(string.Concat('\xFF', '\x05', '\x00', '\x02'));       //second sub-block(TLV message)
                strOutputTLV.Append(toShort(18));  
                strOutputTLV.Append(stringFunctions.formatString(msjLine1, 18, ' ', TextAlignement.Center));
           
                strOutputTLV.Append(string.Concat('\xFF', '\x05', '\x00', '\x03'));       //third sub-block(TLV message)
                strOutputTLV.Append(toShort(18));
                strOutputTLV.Append(stringFunctions.formatString(msjLine2, 18, ' ', TextAlignement.Center));
                // The PIN block is sent only when a PIN is required. Its declared length of 2
                // holds only while toBCD returns a single character for dukptIndex.
                if (requieresPin)
                {
                    strOutputTLV.Append(string.Concat('\xFF', '\x05', '\x00', '\x04'));       //fourth sub-block(TLV message)
                    strOutputTLV.Append(toShort(2));
                    strOutputTLV.Append(string.Concat(toBCD(dukptIndex.ToString()), '\x02'));
                }

                // The key block is always sent, even without a PIN. Its length is measured from
                // the built string, so it follows the working key size.
                StringBuilder strPinEncryptionKey = new StringBuilder();
                strOutputTLV.Append(string.Concat('\xFF', '\x05', '\x00', '\x05'));        //fifth sub-block(TLV message)
                strPinEncryptionKey.Append(string.Concat(toBCD(masterKeyIndex.ToString()), ' '));
                // iso-8859-1 maps each byte 0-255 to exactly one char, so Length equals the byte
                // count. Example: a 32-hex-digit key gives 16 chars, plus the BCD index and the
                // space.
                strPinEncryptionKey.Append(System.Text.Encoding.GetEncoding("iso-8859-1").GetString(stringFunctions.hexStringToByte(workingKey)));     //KEY
                strOutputTLV.Append(toShort(strPinEncryptionKey.Length));
                strOutputTLV.Append(strPinEncryptionKey);

                writePort(formatStringToSend("CARD", "TX", true, strOutputTLV));

                //Esperar el ACK del iOP
                if (waitACK())
                {
                   //Recibir respuesta a commando de CARD
                    if (waitDataToByte(headerlength))                                   // leer 'headerlength' bytes
                    {
                        // The ACK goes out right after the header bytes arrive, before the STX/ETX
                        // check. The terminal is acknowledged even when that check fails.
                        sendACK();
                        //Evaluar header
                        if (readedBytes[0] == 2 && readedBytes[readedBytes.Length-2] == 3)
                        {
                            // Array.Copy throws if readedBytes is shorter than headerlength +
                            // dataLen. The exception is caught below, and the method returns false
                            // with its message in error.
                            byte[] data;
                            data = new byte[dataLen];
                            Array.Copy(readedBytes, headerlength, data, 0, dataLen);

                            // Each field is a tag at data[i], a length in data[i+1] and data[i+2],
                            // and the value from data[i+3]. Example: i = 3 and cLen = 4 put the
                            // value in data[6..9], and the next field starts at 13.
                            int i = 3;                      //posicion inicial
                            int cLen = 0;                   //longitud del campo recibido
                            char valueNetTag;               //net tag del campo recibido
                            // Only i is checked against dataLen. Reading a length or value past
                            // the end throws, which ends the parse with returnCode false and keeps
                            // the fields already stored.
                            while(i < dataLen)
                            {
                                valueNetTag = (char)data[i];
                                cLen = getShortLen(data[i+1], data[i+2]); //obtenemos la longitud del campo
                                // Tags not listed are skipped by their length. The last two cases
                                // are 0x10 and 0x11, not decimal 10 and 11, so tags 0x0A to 0x0F
                                // are skipped too.
                                switch (valueNetTag)
                                {
                                    case '\x01':               //response code
                                        // The raw byte is cast with no range check. A value
                                        // outside 0-20 gives an unnamed TrxError rather than an
                                        // exception.
                                        rCardResult = (TrxError)data[i + 3];
                                        break;
                                    case '\x02':
                                        // int.Parse throws FormatException on non-digit BCD text.
                                        // That aborts the rest of the parse.
                                        rTrnInputType = int.Parse(fromBCD(stringFunctions.getSubArray(data, i + 3, cLen)));
                                        break;
                                    case '\x03':
                                        rCardBin = fromBCD(stringFunctions.getSubArray(data, i + 3, cLen));
                                        break;
                                    case '\x04':                                        
                                        //respuesta con enmascaramiento y solo los valores que existen
                                        rMaskPAN = fromBCD(stringFunctions.getSubArray(data, i + 3, cLen));
                                        // 'f' nibbles are removed and 'a' nibbles become 'X'.
                                        // Example: "411111aaaaaa1111f" becomes "411111XXXXXX1111".
                                        // Replace is case-sensitive, so this relies on fromBCD
                                        // producing lowercase.
                                        rMaskPAN = rMaskPAN.Replace("f", "").Replace("a", "X");
                                        break;
                                    case '\x05':
                                        rExpirationDate = fromBCD(stringFunctions.getSubArray(data, i + 3, cLen));
                                        // Here 'f' is replaced, not removed, so the date keeps its
                                        // length.
                                        rExpirationDate = rExpirationDate.Replace("f", "X");
                                        break;
                                    case '\x06':
                                        rServiceCode = fromBCD(stringFunctions.getSubArray(data, i + 3, cLen));
                                        break;
                                    case '\x07':
                                        // The field is always overwritten, even with an empty
                                        // name. Slashes become spaces and the ends are trimmed, so
                                        // "LAST/FIRST" gives "LAST FIRST" and "LAST/" gives
                                        // "LAST".
                                        rCardHolderName = stringFunctions.bytesToString(data, i + 3, cLen);
                                        if(rCardHolderName.Length > 0)
                                        {
                                            thereIsCHN = true;
                                            rCardHolderName = rCardHolderName.Replace('/', ' ').Trim();
                                        }
                                        break;
                                    case '\x08':
                                        stringFunctions.bytesToString(data, i + 3, cLen);
                                        // Tracks are kept as hex text of the raw bytes, so
                                        // encrypted or binary tracks survive intact. The text is
                                        // twice the byte length.
                                        rTrack1 = stringFunctions.bytesToHex(stringFunctions.getSubArray(data, i + 3, cLen));
                                        break;
                                    case '\x09':
                                        stringFunctions.bytesToString(data, i + 3, cLen);
                                        rTrack2 = stringFunctions.bytesToHex(stringFunctions.getSubArray(data, i + 3, cLen));
                                        break;
                                    case '\x10':
                                        // PIN block and KSN are hex text as well.
                                        rPinBlock = stringFunctions.bytesToHex(stringFunctions.getSubArray(data, i + 3, cLen));
                                        break;
                                    case '\x11':
                                        rKeySerialNumber = stringFunctions.bytesToHex(stringFunctions.getSubArray(data, i + 3, cLen));
                                        break;
                               }
                               i += cLen + 6; //suma header de campo (4 bytes: 2 net tag+2 long) + terminador (2 bytes: ETX + LRC)
                            }
                            // True once the header check passes, whatever the card outcome.
                            // Callers must read rCardResult for that.
                            returnCode = true; //Indica que la lectura de la tarjeta fue correcta
                        }
                        // error is set only when the STX/ETX check fails. An exception inside the
                        // loop sets it in the catch instead.
                        if (!returnCode) {error = "Error en el formato de los datos"; }//Error de encabezado
                    }
                    else
                    {
                        // NAK only when the header bytes did not arrive in time.
                        sendNAK();
                        error = "Error en la lectura de datos desde el PINPAD";
                    }
                }
                else
                {
                    error = "Error de comunicación con el PINPAD";
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return returnCode;
        }
        /// <summary>
        /// Metodo para convertir los datos de Boolean a char
        /// </summary>
        /// <returns>'1' si el valor es verdadero, '0' en caso contrario</returns>
        private char booleanToBit(bool bit)
        {
            char valueChar = '0';
            //0=false
            if(bit)
                valueChar = '1';
            
            return valueChar;
        }
    }
}
