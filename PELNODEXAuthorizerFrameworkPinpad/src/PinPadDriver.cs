using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Text;

namespace PELNODEX.Authorizer.Framework.Pinpad
{
    /// <summary>
    /// Base de los drivers de PINPAD: el puerto serial, el envio de tramas (STX + datos + ETX + LRC)
    /// y la lectura de las respuestas con sus ACK/NAK y tiempos de espera.
    /// </summary>
    public abstract class PinPadDriver : IDisposable
    {
        protected const byte STX = 0x02;
        protected const byte ETX = 0x03;
        protected const byte ACK = 0x06;
        protected const byte NAK = 0x15;

        private SerialPort port;
        /// <summary>Tiempo de espera del ACK, en milisegundos.</summary>
        private int ackTimeOut;
        /// <summary>Tiempo de espera de la respuesta, en segundos.</summary>
        private int readTimeOut;
        private static readonly Encoding latin1 = Encoding.GetEncoding("iso-8859-1");

        /// <summary>Descripcion del ultimo error.</summary>
        public string error = "";
        /// <summary>Ultima trama recibida, completa (STX ... ETX LRC).</summary>
        protected byte[] readedBytes = new byte[0];
        /// <summary>La misma trama como texto, un caracter por byte.</summary>
        protected string readedData = "";
        /// <summary>Largo de los datos de la ultima trama iPP320 (el largo de su encabezado).</summary>
        protected int dataLen;

        protected PinPadDriver(string serialPortName, int serialBaudRate, Parity serialParity, int serialDataBits, StopBits serialStopBits, int ackTimeOut, int readTimeOut)
        {
            port = new SerialPort(serialPortName, serialBaudRate, serialParity, serialDataBits, serialStopBits);
            this.ackTimeOut = ackTimeOut;
            this.readTimeOut = readTimeOut;
        }

        public bool openPort()
        {
            try
            {
                if (!port.IsOpen)
                    port.Open();
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        public void closePort()
        {
            if (port.IsOpen)
                port.Close();
        }

        public virtual void Dispose()
        {
            closePort();
            port.Dispose();
        }

        /// <summary>Trama Vx810: STX + datos + ETX + LRC.</summary>
        protected string formatStringToSend(StringBuilder data)
        {
            string body = data.ToString() + (char)ETX;
            return (char)STX + body + (char)getLRC(latin1.GetBytes(body), 0, body.Length);
        }

        /// <summary>
        /// Trama iPP320: STX + comando (4) + sentido (2) + largo de los datos (2) + datos + ETX, y
        /// el LRC al final si withLRC.
        /// </summary>
        protected string formatStringToSend(string command, string direction, bool withLRC, StringBuilder data)
        {
            string body = command + direction + toShort(data.Length) + data.ToString() + (char)ETX;
            string frame = (char)STX + body;
            if (withLRC)
                frame += (char)getLRC(latin1.GetBytes(body), 0, body.Length);
            return frame;
        }

        /// <summary>Escribe la trama; descarta antes lo que quedara por leer de un comando anterior.</summary>
        protected void writePort(string frame)
        {
            byte[] bytes = latin1.GetBytes(frame);
            port.DiscardInBuffer();
            port.Write(bytes, 0, bytes.Length);
        }

        protected void sendACK()
        {
            port.Write(new byte[] { ACK }, 0, 1);
        }

        protected void sendNAK()
        {
            port.Write(new byte[] { NAK }, 0, 1);
        }

        /// <summary>Espera hasta ackTimeOut milisegundos el primer byte; true si es un ACK.</summary>
        protected bool waitACK()
        {
            int b = readByte(ackTimeOut);
            return b == ACK;
        }

        /// <summary>
        /// Lee una trama Vx810 (STX ... ETX LRC) en readTimeOut segundos. False si no llega completa
        /// a tiempo o si su LRC no cuadra.
        /// </summary>
        protected bool waitData()
        {
            Stopwatch clock = Stopwatch.StartNew();
            if (!readToSTX(clock))
                return false;
            var frame = new System.Collections.Generic.List<byte> { STX };
            int b;
            do
            {
                b = readByte(remaining(clock));
                if (b < 0)
                    return false;
                frame.Add((byte)b);
            } while (b != ETX);
            b = readByte(remaining(clock));
            if (b < 0)
                return false;
            frame.Add((byte)b);
            return setReaded(frame.ToArray());
        }

        /// <summary>
        /// Lee una trama iPP320 en readTimeOut segundos: los headerLength bytes del encabezado, cuyos
        /// dos ultimos dan dataLen, y luego los datos, ETX y LRC. False si no llega a tiempo o si su
        /// LRC no cuadra.
        /// </summary>
        protected bool waitDataToByte(int headerLength)
        {
            Stopwatch clock = Stopwatch.StartNew();
            if (!readToSTX(clock))
                return false;
            byte[] header = new byte[headerLength];
            header[0] = STX;
            if (!readBytes(header, 1, headerLength - 1, clock))
                return false;
            dataLen = getShortLen(header[headerLength - 2], header[headerLength - 1]);
            byte[] frame = new byte[headerLength + dataLen + 2];
            Array.Copy(header, frame, headerLength);
            if (!readBytes(frame, headerLength, dataLen + 2, clock))
                return false;
            return setReaded(frame);
        }

        /// <summary>Dos bytes, el alto primero.</summary>
        protected string toShort(int value)
        {
            return string.Concat((char)((value >> 8) & 0xFF), (char)(value & 0xFF));
        }

        protected int getShortLen(byte high, byte low)
        {
            return (high << 8) | low;
        }

        /// <summary>Empaca los digitos de dos en dos, un byte por par; un largo impar lleva un 0 adelante.</summary>
        protected string toBCD(string digits)
        {
            if (digits.Length % 2 != 0)
                digits = "0" + digits;
            StringBuilder packed = new StringBuilder();
            for (int i = 0; i < digits.Length; i += 2)
                packed.Append((char)Convert.ToByte(digits.Substring(i, 2), 16));
            return packed.ToString();
        }

        /// <summary>Los nibbles como digitos hexadecimales en minuscula ("f" de relleno, "a" enmascarado).</summary>
        protected string fromBCD(byte[] data)
        {
            StringBuilder digits = new StringBuilder();
            foreach (byte b in data)
                digits.Append(b.ToString("x2"));
            return digits.ToString();
        }

        private bool setReaded(byte[] frame)
        {
            readedBytes = frame;
            readedData = latin1.GetString(frame);
            return getLRC(frame, 1, frame.Length - 2) == frame[frame.Length - 1];
        }

        private bool readToSTX(Stopwatch clock)
        {
            int b;
            do
            {
                b = readByte(remaining(clock));
            } while (b >= 0 && b != STX);
            return b == STX;
        }

        private bool readBytes(byte[] buffer, int offset, int count, Stopwatch clock)
        {
            for (int i = 0; i < count; i++)
            {
                int b = readByte(remaining(clock));
                if (b < 0)
                    return false;
                buffer[offset + i] = (byte)b;
            }
            return true;
        }

        private int remaining(Stopwatch clock)
        {
            return (int)Math.Max(0, readTimeOut * 1000L - clock.ElapsedMilliseconds);
        }

        /// <summary>Un byte, o -1 si no llega en timeout milisegundos.</summary>
        private int readByte(int timeout)
        {
            if (timeout <= 0)
                return -1;
            port.ReadTimeout = timeout;
            try
            {
                return port.ReadByte();
            }
            catch (TimeoutException)
            {
                return -1;
            }
        }

        private static byte getLRC(byte[] data, int offset, int count)
        {
            byte lrc = 0;
            for (int i = offset; i < offset + count; i++)
                lrc ^= data[i];
            return lrc;
        }
    }
}
