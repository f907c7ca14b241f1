using System;
using System.Globalization;
using System.Text;

namespace PELNODEX.Authorizer.Framework.Utility
{
    /// <summary>
    /// Conversiones entre texto, bytes, BCD, bits y montos que usan las tramas de los PINPAD y
    /// los formatos de mensajes. Un caracter es un byte (ISO-8859-1).
    /// </summary>
    public static class stringFunctions
    {
        private static readonly Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
        private static readonly NumberFormatInfo number = CultureInfo.InvariantCulture.NumberFormat;

        /// <summary>El texto, o "" si es null.</summary>
        public static string Str(string value)
        {
            return value ?? "";
        }

        /// <summary>Texto de largo fijo: alineado y rellenado con fill, o cortado a length.</summary>
        public static string formatString(string value, int length, char fill, TextAlignement alignement)
        {
            value = Str(value);
            if (value.Length >= length)
                return value.Substring(0, length);
            switch (alignement)
            {
                case TextAlignement.Right:
                    return value.PadLeft(length, fill);
                case TextAlignement.Center:
                    return value.PadLeft(value.Length + (length - value.Length) / 2, fill).PadRight(length, fill);
                default:
                    return value.PadRight(length, fill);
            }
        }

        /// <summary>El texto en length bytes, rellenado con espacios.</summary>
        public static byte[] getBytesFromString(string value, int length)
        {
            return latin1.GetBytes(formatString(value, length, ' ', TextAlignement.Left));
        }

        /// <summary>El texto en length bytes, rellenado con ceros (cadena C) si zeroFill, si no con espacios.</summary>
        public static byte[] getBytes(string value, int length, bool zeroFill)
        {
            return latin1.GetBytes(formatString(value, length, zeroFill ? '\0' : ' ', TextAlignement.Left));
        }

        /// <summary>length bytes desde start como texto, hasta el primer byte cero.</summary>
        public static string bytesToString(byte[] data, int start, int length)
        {
            string text = latin1.GetString(data, start, length);
            int end = text.IndexOf('\0');
            return end < 0 ? text : text.Substring(0, end);
        }

        public static byte[] getSubArray(byte[] data, int start, int length)
        {
            byte[] sub = new byte[length];
            Array.Copy(data, start, sub, 0, length);
            return sub;
        }

        public static string bytesToHex(byte[] data)
        {
            return bytesToHex(data, data.Length);
        }

        /// <summary>Los primeros length bytes en hexadecimal, dos digitos en mayuscula por byte.</summary>
        public static string bytesToHex(byte[] data, int length)
        {
            StringBuilder hex = new StringBuilder(length * 2);
            for (int i = 0; i < length; i++)
                hex.Append(data[i].ToString("X2"));
            return hex.ToString();
        }

        public static byte[] hexStringToByte(string hex)
        {
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return data;
        }

        /// <summary>Dos digitos hexadecimales ("9F") como el caracter de ese byte.</summary>
        public static char charToByte(string hex)
        {
            return (char)Convert.ToByte(hex, 16);
        }

        /// <summary>Un byte como sus dos digitos hexadecimales (BCD: 0x12 da "12").</summary>
        public static string byteToChar(byte value)
        {
            return value.ToString("X2");
        }

        /// <summary>Un byte BCD como numero: 0x16 da 16.</summary>
        public static int byteToInt(byte value)
        {
            return int.Parse(byteToChar(value), number);
        }

        /// <summary>Ocho caracteres '0'/'1', el bit 7 primero, como el caracter de ese byte.</summary>
        public static char char8ToByte(string bits)
        {
            return (char)Convert.ToByte(bits, 2);
        }

        /// <summary>Un byte como sus ocho bits, el bit 7 primero.</summary>
        public static string byteToChar8(byte value)
        {
            return Convert.ToString(value, 2).PadLeft(8, '0');
        }

        /// <summary>Un digito hexadecimal como sus cuatro bits.</summary>
        public static string hexToBits(char hex)
        {
            return Convert.ToString(Convert.ToInt32(hex.ToString(), 16), 2).PadLeft(4, '0');
        }

        /// <summary>Cuatro bits como un digito hexadecimal.</summary>
        public static string bitsToHex(string bits)
        {
            return Convert.ToInt32(bits, 2).ToString("X");
        }

        /// <summary>Monto con dos decimales y punto: 123.4 da "123.40".</summary>
        public static string doubleToString(double value)
        {
            return value.ToString("0.00", number);
        }

        /// <summary>Monto en texto ("123.40") como doce digitos en centavos ("000000012340").</summary>
        public static string doubleToIso(string value)
        {
            return Math.Round(double.Parse(value, number) * 100).ToString("000000000000", number);
        }

        /// <summary>Doce digitos en centavos como monto: "000000012340" da 123.4.</summary>
        public static double isoToDouble(string value)
        {
            return long.Parse(value, number) / 100.0;
        }

        /// <summary>El numero con punto decimal, o 0 si no lo es.</summary>
        public static double stringToDouble(string value)
        {
            double result;
            stringToDouble(value, out result);
            return result;
        }

        public static bool stringToDouble(string value, out double result)
        {
            return double.TryParse(Str(value).Trim(), NumberStyles.Float, number, out result);
        }

        public static bool stringToInt(string value, out int result)
        {
            return int.TryParse(Str(value).Trim(), NumberStyles.Integer, number, out result);
        }
    }
}
