using System;
using System.Text;
using System.IO.Ports;

using PELNODEX.Authorizer.Framework.Utility;

namespace PELNODEX.Authorizer.Framework.Pinpad
{
    /// <summary>
    /// Driver for the Vx810 terminal. Every command opens the port, writes one frame, waits for the
    /// ACK, and closes the port. Replies are read from readedData.
    /// </summary>
    public class Vx810Driver : PinPadDriver
    {
        /// <summary>Flag para indicar la liberacion de los recursos del objeto.</summary>
        private bool disposed;

        private string _pinBlock;
        private string _errorCode;
        private string _track1;
        private string _track2;
        private string _track3;
        private string _cardHolderName;
        private string _lastFourDigits;
        private string _cardBrand;
        private string _cardBrandAbb;
        private string _cardType;
        private string _cardNumber;
        private string _cardExpDate;

        #region "Propiedades y Vars"

        public string pinBlock
        {
            get { return _pinBlock; }
            set { _pinBlock = value; }
        }
        public string errorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }
        public string track1
        {
            get { return _track1; }
            set { _track1 = value; }
        }
        public string track2
        {
            get { return _track2; }
            set { _track2 = value; }
        }
        public string track3
        {
            get { return _track3; }
            set { _track3 = value; }
        }
        public string cardHolderName
        {
            get { return _cardHolderName; }
            set { _cardHolderName = value; }
        }
        public string lastFourDigits
        {
            get { return _lastFourDigits; }
            set { _lastFourDigits = value; }
        }
        public string cardBrand
        {
            get { return _cardBrand; }
            set { _cardBrand = value; }
        }
        public string cardBrandAbb
        {
            get { return _cardBrandAbb; }
            set { _cardBrandAbb = value; }
        }
        public string cardType
        {
            get { return _cardType; }
            set { _cardType = value; }
        }
        public string cardNumber
        {
            get { return _cardNumber; }
            set { _cardNumber = value; }
        }
        public string cardExpDate
        {
            get { return _cardExpDate; }
            set { _cardExpDate = value; }
        }
        #endregion

        #region "Constructor y Deconstructor "
        /// <summary>
        /// Constructor del objeto
        /// </summary>
        /// <param name="serialPortName">Nombre del puerto de comunicaciones</param>
        /// <param name="serialBaudRate">Velocidad del puerto de comunicaciones, default 9600 bps</param>
        /// <param name="serialParity">Paridad del puerto de comunicaciones, default NONE</param>
        /// <param name="serialDataBits">Cantidad de datos del puerto de comunicaciones, default 8 bits</param>
        /// <param name="serialStopBits">Cantidad de bits de paro del puerto de comunicaciones, default ONE</param>
        /// <param name="ackTimeOut">Tiempo de espera de respuesta en milisegundos del puerto de comunicaciones, default 500 ms</param>
        /// <param name="readTimeOut">Tiempo en segundos para esperar la respuesta, default 30 segundos</param>
        public Vx810Driver(string serialPortName, int serialBaudRate, Parity serialParity, int serialDataBits, StopBits serialStopBits, int ackTimeOut, int readTimeOut) : base(serialPortName, serialBaudRate, serialParity, serialDataBits, serialStopBits, ackTimeOut, readTimeOut)
        {
            // Every field except _pinBlock and _cardNumber starts empty. Those two stay null until
            // a successful pinBlockRequest or magCardReaderRequest sets them.
            _cardExpDate = "";
            _cardBrandAbb = "";
            _cardBrand = "";
            _lastFourDigits = "";
            _cardHolderName = "";
            _track1 = "";
            _track2 = "";
            _track3 = "";
            _errorCode = "";
            _cardType = "";
        }

        /// <summary>
        /// Deconstructor
        /// </summary>
        ~Vx810Driver()
        {
            // Called with false, so base.Dispose() runs only from an explicit Dispose().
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
        /// base.Dispose() runs at most once. The flag is set on every path, so repeated calls do
        /// nothing.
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
        #endregion

        #region VX810 Commands
        /// <summary>
        /// Metodo para imprimir mensajes en el PINPAD
        /// </summary>
        /// <param name="line1">Mensaje a desplegar en el PINPAD, en la primera linea</param>
        /// <returns>Bandera para indicar si se realizo correctamente el proceso</returns>
        /// <remarks>Metodo: IDISPLAY</remarks>
        public bool displayMessage(string line1)
        {
            return displayMessage(line1, "");
        }
        /// <summary>
        /// Metodo para imprimir mensajes en el PINPAD
        /// </summary>
        /// <param name="line1">Mensaje a desplegar en el PINPAD, en la primera linea</param>
        /// <param name="line2">Mensaje a desplegar en el PINPAD, en la segunda linea</param>
        /// <returns>Bandera para indicar si se realizo correctamente el proceso</returns>
        /// <remarks>Metodo: IDISPLAY</remarks>
        public bool displayMessage(string line1, string line2)
        {
            // Returns true once the frame is written, even when no ACK arrives. If openPort fails,
            // nothing is sent, false is returned, and error is left unchanged.
            bool returnCode = false;
            try
            {
                if (openPort())
                {
                    StringBuilder outputData = new StringBuilder();
                    outputData.Append("Z3" + "2" + (char)0x1A);
                    // {0,-16} pads to at least 16 characters, left aligned. It does not cut longer
                    // text, so a long line1 goes out longer, and the 0x1C separator still marks
                    // where line2 begins.
                    outputData.Append((string.Format("{0,-16}", line1)) + (char)0x1C);
                    outputData.Append(string.Format("{0,-16}", line2));
                    writePort(formatStringToSend(outputData));//'Z3' + chrDisplayCommand2 + chrSeparator1 + line1 + chrSeparator2 + line2
                    waitACK();// Espera el ACK
                    closePort();
                    returnCode = true;
                }
            }
            catch (System.IO.IOException)
            {
                error = "Error al inicializar el puerto del PINPAD";
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return returnCode;
        }
        /// <summary>
        /// Metodo para borrar el mensaje del display del PINPAD
        /// </summary>
        /// <returns>Bandera para indicar si se realizo correctamente el proceso</returns>
        /// <remarks>Metodo: VX810DISPLAYMSG</remarks>
        public bool resetDisplay()
        {
            return resetDisplay("");
        }
        /// <summary>
        /// Metodo para borrar el mensaje del display del PINPAD
        /// </summary>
        /// <param name="message">Mensaje a desplegar en el PINPAD, en la primera linea</param>
        /// <returns>Bandera para indicar si se realizo correctamente el proceso</returns>
        /// <remarks>Metodo: VX810DISPLAYMSG</remarks>
        public bool resetDisplay(string message)
        {
            bool returnCode = false;
            try
            {
                if (openPort())
                {
                    StringBuilder outputData = new StringBuilder();
                    // Text is padded to at least 32 characters, so resetDisplay() sends "Z8"
                    // followed by 32 spaces.
                    outputData.Append("Z8" + string.Format("{0,-32}", message));
                    writePort(formatStringToSend(outputData));//'Z8' + message
                    waitACK();// Espera el ACK
                    closePort();
                    returnCode = true;
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return returnCode;
        }
        /// <summary>
        /// Metodo para evaluar la comunicación con el PINPAD
        /// </summary>
        /// <returns>Bandera para indicar si se realizo correctamente el proceso</returns>
        /// <remarks>Metodo: COMMTEST</remarks>
        public bool connectionTest()
        {
            bool returnCode = false;
            try
            {
                if (openPort())
                {
                    StringBuilder outputData = new StringBuilder();
                    outputData.Append("11");
                    writePort(formatStringToSend(outputData));//'11'
                    // This is the only display or idle command whose result depends on the ACK.
                    // True means the terminal acknowledged "11".
                    if (waitACK()) // Espera el ACK
                    { 
                        returnCode = true; 
                    }
                    closePort();
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return returnCode;
        }
        /// <summary>
        /// Metodo para retornar el PINPAD a estado de inicio.
        /// </summary>
        /// <returns>Bandera para indicar si se realizo correctamente el proceso</returns>
        /// <remarks>Metodo: TOIDLE</remarks>
        public bool returnToIDLE()
        {
            bool returnCode = false;
            try
            {
                if (openPort())
                {
                    StringBuilder outputData = new StringBuilder();
                    outputData.Append("Z1");
                    writePort(formatStringToSend(outputData));//'Z1'
                    // The ACK result is ignored. True means only that "Z1" was written.
                    waitACK(); // Espera el ACK
                    closePort();
                    returnCode = true;
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return returnCode;
        }

        /// <summary>
        /// Metodo para instalar una llave maestra en un indice de memoria en el PINPAD
        /// </summary>
        /// <param name="masterKey">Llave maestra, en formato hexadecimal</param>
        /// <param name="position">Posicion donde se instalara la llave</param>
        /// <returns>Bandera para indicar si se realizo correctamente el proceso</returns>
        /// <remarks>Metodo: TRNMKEY</remarks>
        public bool transferMasterkey(string masterKey, int position)
        {
            bool returnCode = false;
            try
            {
                if (openPort())
                {
                    StringBuilder outputData = new StringBuilder();
                    try
                    {
                        outputData.Append("02");           //command code 1 = '02',
                        outputData.Append(position.ToString()); // 1 = master key memory position
                        outputData.Append(masterKey);

                        writePort(formatStringToSend(outputData));      //command 1
                        //Esperar el ACK del PINPAD
                        if (waitACK())
                        {
                            //Recibir respuesta a commando
                            if (waitData())
                            {
                                // The reply must echo "02" plus the position in uppercase hex at
                                // readedData[1..3]. Position 3 expects "023". A reply shorter than 4
                                // characters throws in Substring and ends in the catch.
                                string strResponse = "02" + position.ToString("X");
                                if (readedData.Substring(1, 3) == strResponse)
                                {
                                    // ACK only on a matching reply. On a mismatch, neither ACK nor NAK
                                    // is sent.
                                    sendACK();
                                    returnCode = true;
                                }
                                else
                                    error = "Formato de mensaje inválido desde el PINPAD";
                            }
                            else
                                error = "Error en la lectura de datos desde el PINPAD";
                        }
                        else
                            error = "Error de comunicación con el PINPAD";
                    }
                    finally
                    {
                        closePort();
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return returnCode;
        }

        /// <summary>
        /// Metodo para cargar una llave maestra en el PINPAD, no la instala, solo la deja disponible para instalacion
        /// </summary>
        /// <param name="position">Posicion donde la llave ha sido cargada</param>
        /// <returns>Bandera para indicar si se realizo correctamente el proceso</returns>
        /// <remarks>Metodo: LOADMKEY</remarks>
        public bool loadMasterkey(int position)
        {
            bool returnCode = false;
            try
            {
                if (openPort())
                {
                    StringBuilder outputData = new StringBuilder();
                    outputData.Append("08");           //command code 1 = '08',
                    // The position goes out in uppercase hex here, so position 10 is sent as "A".
                    outputData.Append(position.ToString("X")); // 1 = master key memory position

                    writePort(formatStringToSend(outputData));      //command 1
                    //Esperar el ACK del PINPAD
                    if (waitACK())
                    {
                        //Recibir respuesta a commando
                        if (waitData())
                        {
                            // Any reply counts as success. Its content is not checked and remains
                            // in readedData.
                            returnCode = true;
                        }
                        else
                            error = "Error en la lectura de datos desde el PINPAD";
                    }
                    else
                        error = "Error de comunicación con el PINPAD";
                    closePort();
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return returnCode;
        }

        /// <summary>
        /// Metodo para revisar la llaves instaladas en el PINPAD
        /// </summary>
        /// <param name="position">Posicion de la llave a revisar</param>
        /// <returns>Bandera para indicar si se realizo correctamente el proceso</returns>
        /// <remarks>Metodo: PEEKKEY</remarks>
        public bool checkMasterkey(int position)
        {
            bool returnCode = false;
            try
            {
                if (openPort())
                {
                    StringBuilder outputData = new StringBuilder();
                    outputData.Append("04");           //command code 1 = '04',
                    // The position goes out in decimal here.
                    outputData.Append(position.ToString()); // 1 = master key memory position

                    writePort(formatStringToSend(outputData));      //command 1
                    //Esperar el ACK del PINPAD
                    if (waitACK())
                    {
                        //Recibir respuesta a commando
                        if (waitData())
                        {
                            // True means only that a reply arrived. The key state is in readedData
                            // and is not examined here.
                            returnCode = true;
                        }
                        else
                            error = "Error en la lectura de datos desde el PINPAD";
                    }
                    else
                        error = "Error de comunicación con el PINPAD";
                    closePort();
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return returnCode;
        }

        /// <summary>
        /// Metodo para obtener los datos del pinblock en el PINPAD
        /// </summary>
        /// <param name="cardNumber">Numero de tarjeta</param>
        /// <param name="workingKey">Llave de trabajo del pinblock</param>
        /// <param name="message1">Mensaje a desplegar en el PINPAD, en la linea 1</param>
        /// <param name="message2">Mensaje a desplegar en el PINPAD, en la linea 2</param>
        /// <param name="procesingMessage">Mensaje a desplegar en el PINPAD, en el mensaje de procesando</param>
        /// <returns>Bandera para indicar si se realizo correctamente el proceso</returns>
        /// <remarks>Metodo: PBR</remarks>
        public bool pinBlockRequest(string cardNumber, string workingKey, string message1, string message2, string procesingMessage)
        {
            bool returnCode = false;
            try
            {
                if (openPort())
                {
                    StringBuilder outputData = new StringBuilder();
                    try
                    {
                        // Fields are the card number, a 0x1C separator, then the working key, followed
                        // by the fixed option codes below.
                        outputData.Append("Z62" + '.' + cardNumber + (char)0x1C + workingKey);
                        outputData.Append("04");        //Pinblock ANSI X9.8
                        outputData.Append("12");
                        outputData.Append("Y");
                        // Each message is padded to at least 16 characters and closed with 0x1C,
                        // except the last one.
                        outputData.Append((string.Format("{0,-16}", message1)) + (char)0x1C);
                        outputData.Append((string.Format("{0,-16}", message2)) + (char)0x1C);
                        outputData.Append(string.Format("{0,-16}", procesingMessage));
                        writePort(formatStringToSend(outputData));          //WithSeparator2
                        //Esperar el ACK del PINPAD
                        if (waitACK())
                        {
                            //Recibir respuesta a commando
                            if (waitData())
                            {
                                // "71." may appear anywhere in the reply. Only its presence is
                                // checked, not its position.
                                if (readedData.IndexOf("71.") >= 0)
                                {
                                    // The PIN block is read as 16 characters starting at index 9. A
                                    // shorter reply throws, so neither ACK nor NAK is sent, and the
                                    // method returns false.
                                    pinBlock = readedData.Substring(9, 16);
                                    returnCode = true;
                                    sendACK();
                                }
                                else
                                {
                                    sendNAK();
                                    error = "Formato de mensaje inválido desde el PINPAD";
                                }
                            }
                            else
                                error = "Error en la lectura de datos desde el PINPAD";
                        }
                        else
                            error = "Error de comunicación con el PINPAD";
                    }
                    finally
                    {
                        closePort();
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return returnCode;
        }

        /// <summary>
        /// Metodo para cancelar PBR
        /// </summary>
        /// <returns>Bandera para indicar si se realizo correctamente el proceso</returns>
        /// <remarks>Metodo: CancelPBR</remarks>
        public bool cancelPinBlockRequest()
        {
            bool returnCode = false;
            try
            {
                if (openPort())
                {
                    StringBuilder outputData = new StringBuilder();
                    // "72" reports true once written. The ACK result is ignored.
                    outputData.Append("72");
                    writePort(formatStringToSend(outputData));
                    waitACK();
                    closePort();
                    returnCode = true;
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return returnCode;
        }

        /// <summary>
        /// Metodo para obtener datos de la tarjeta de banda magnetica en el PINPAD
        /// </summary>
        /// <param name="magMessage">Mensaje a desplegar en el PINPAD para deslizar la tarjeta</param>
        /// <param name="pinMessage">Mensaje a desplegar en el PINPAD para capturar el PIN</param>
        /// <param name="amountMessage">Monto de la venta a desplegar en el PINPAD</param>
        /// <param name="magStripeWK">Llave de trabajo de la pista magnetica</param>
        /// <param name="magStripeMKIndex">indice de la llave maestra de la banda magnetica</param>
        /// <param name="getPin">Bandera que indica si se requiere capturar el PIN</param>
        /// <param name="pinBlockWK">Llave de trabajo del pinblock</param>
        /// <param name="pinBlockMKIndex">indice de la llave maestra del pinblock</param>
        /// <returns>Bandera para indicar si se realizo correctamente el proceso</returns>
        /// <remarks>Metodo: VX810GETCARD</remarks>
        public bool magCardReaderRequest(string magMessage, string pinMessage, string amountMessage, string magStripeWK, int magStripeMKIndex, bool getPin, string pinBlockWK, int pinBlockMKIndex)
        {
            bool returnCode = false;
            try
            {
                if (openPort())
                {
                    StringBuilder outputData = new StringBuilder();
                    try
                    {
                        outputData.Append("Q4" + '0' + '.');
                        outputData.Append("0000"); //host tpdu
                        outputData.Append("00");   //wait step 2
                        outputData.Append("00");   //display transaction approved
                        // track 2, trak1, chn, lf4dgt, card brand on pinpad, en lugar del numero de plazos enviar el monto de la venta
                        outputData.Append(stringFunctions.formatString(magMessage, 16, ' ', TextAlignement.Center));
                        // The amount is right aligned in 16 characters, sent where this command's
                        // layout otherwise takes the number of installments.
                        outputData.Append(stringFunctions.formatString(amountMessage, 16, ' ', TextAlignement.Right));
                        // pedir llave de magstripe
                        if (magStripeWK.Length > 0)
                        { 
                            // Fixed layout assumes a 32-character key and a one-digit index. The key
                            // length is not checked, and an index of 10 or more adds a digit that
                            // shifts every later field.
                            outputData.Append(magStripeWK);
                            outputData.Append(magStripeMKIndex.ToString());
                        }
                        else
                        { 
                            // With no key, 32 zeros and index "0" keep the field the same width, so
                            // the fields after it stay in place.
                            outputData.Append("00000000000000000000000000000000");
                            outputData.Append("0");
                        }
                        // empty separator
                        outputData.Append('0');
                        // get pinblock?
                        if (getPin)
                        {
                            outputData.Append("1");
                            outputData.Append(pinBlockWK);
                            outputData.Append(pinBlockMKIndex.ToString());
                        }
                        else
                        {
                            outputData.Append("0");
                            // Same zero filler when no PIN is wanted, after the "0" flag, keeping the
                            // PIN-key field at a fixed width.
                            outputData.Append("00000000000000000000000000000000");
                            outputData.Append("0");
                        }
                        // pin message
                        outputData.Append(stringFunctions.formatString(pinMessage, 16, ' ', TextAlignement.Center));

                        writePort(formatStringToSend(outputData));
                        //Esperar el ACK del PINPAD
                        if (waitACK())
                        {
                            //Recibir respuesta a commando
                            if (waitData())
                            {
                                // The reply code "81." sits at positions 1 to 3, and a one-character
                                // result code follows at position 4. Only "0" is parsed.
                                if (readedData.Substring(1, 3) == "81.")
                                {
                                    errorCode = readedData.Substring(4, 1);
                                    if (errorCode == "0")
                                    {
                                        string[] responseValues;
                                        // Drops the first 6 and the last 2 characters, then splits on
                                        // 0x1C. Example: a 50-character reply splits indices 6 to 47.
                                        // At least 8 fields are needed, or 11 when getPin is set. With
                                        // fewer, the index throws, earlier fields stay assigned, and
                                        // no ACK is sent.
                                        responseValues = readedData.Substring(6, readedData.Length  - 8).Split('\x1C');
                                    
                                        // Trailing NUL padding is removed from the tracks only.
                                        track2 = responseValues[0].TrimEnd('\x00');
                                        track1 = responseValues[1].TrimEnd('\x00');
                                        cardHolderName = responseValues[2];
                                        lastFourDigits = responseValues[3];
                                        // Only the last four digits are kept. With four of them the
                                        // result is 20 characters, whatever the real card length.
                                        cardNumber = "XXXXXXXXXXXXXXXX" + lastFourDigits;
                                        cardBrand = responseValues[4];
                                        cardBrandAbb = responseValues[5];
                                        cardType = responseValues[6];
                                        cardExpDate = responseValues[7];
                                    
                                        if (getPin)
                                        {
                                            // Fields 8 and 9 are not read. The PIN block is field 10
                                            // without its first two characters.
                                            pinBlock = responseValues[10].Substring(2);
                                        }
                                        returnCode = true;
                                    }
                                    // ACK goes out for any "81." reply. With a nonzero errorCode,
                                    // returnCode stays false and error is not set, so callers must
                                    // read errorCode.
                                    sendACK();
                                }
                                else
                                {
                                    sendNAK();
                                    error = "Formato de mensaje inválido desde el PINPAD";
                                }
                            }
                            else
                                error = "Error en la lectura de datos desde el PINPAD";
                        }
                        else
                            error = "Error de comunicación con el PINPAD";
                    }
                    finally
                    {
                        closePort();
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return returnCode;
        }
        #endregion
    }
}
