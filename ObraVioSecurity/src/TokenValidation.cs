/*
 * Builds and checks short tokens for buy and query requests. The issuer stamps a time as seconds
 * counted from a fixed origin, joins it with the request's values and the client seed, and sends
 * the Base64 of the MD5 of that text; the checker rebuilds the same text from the values it
 * receives and compares the results. Both sides use the shared, locked MD5 instance and the same
 * removal of ".00" and ".0", so a token matches only when every value and its order agree. Seeds
 * come from CreateSeed, a SHA-1 taken over an MD5.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Globalization;
using ObraVio.Security;

namespace ObraVio.Security
{
    public class TokenValidation
    {
        /// <summary>
        /// Carries Seed, ReloadID and Amount, the inputs of BuyToken; the time is not taken from
        /// here but produced by BuyToken.
        /// </summary>
        public class BuyTokenObject
        {
            private string _Origin;
            private string _Destination;
            private string _Time;
            private string _Seed;
            private string _ReloadCode;
            private string _Amount;

            public BuyTokenObject()
            {
            }

            /// <summary>
            /// Seed del cliente
            /// </summary>
            public string Seed
            {
                get { return _Seed; }
                set { _Seed = value; }
            }

            /// <summary>
            /// Codigo de la recarga
            /// </summary>
            public string ReloadID
            {
                get { return _ReloadCode; }
                set { _ReloadCode = value; }
            }

            /// <summary>
            /// Monto de la recarga
            /// </summary>
            public string Amount
            {
                get { return _Amount; }
                set { _Amount = value; }
            }
        }

        /// <summary>
        /// isAuthorizedQuery reads Time from this object, and QueryToken reads Seed.
        /// </summary>
        public class QueryTokenObject
        {
            private string _Bank;
            private int _BankID;
            private string _RIF;
            private string _Time;
            private string _Seed;
            private int _UserID;

            public QueryTokenObject()
            {
 
            }

            /// <summary>
            /// Seed del cliente
            /// </summary>
            public string Seed
            {
                get { return _Seed; }
                set { _Seed = value; }
            }

            /// <summary>
            /// Tiempo devuelto por el webservice de Fecha
            /// </summary>
            public string Time
            {
                get { return _Time; }
                set { _Time = value; }
            }

            /// <summary>
            /// Id de usuario
            /// </summary>
            public int UserID
            {
                get { return _UserID; }
                set { _UserID = value; }
            }
        }

        private static DateTime dtOrigin = new DateTime(2014, 6, 20);
        /// <summary>
        /// One MD5 instance is shared by all calls, so ComputeMd5 locks it; a hash object keeps
        /// internal state while hashing and is not meant for concurrent ComputeHash calls.
        /// </summary>
        private static MD5 md5 = new MD5CryptoServiceProvider();
        private static readonly IFormatProvider format = CultureInfo.GetCultureInfo("en-US");

        private static byte[] ComputeMd5(byte[] data)
        {
            lock (md5)
            {
                return md5.ComputeHash(data);
            }
        }

        /// <summary>
        /// The text is joined in the order Time, Amount, ReloadID, Seed, the same order BuyToken
        /// uses. Any exception, or any difference in the rebuilt text, answers false.
        /// </summary>
        public static Boolean isAuthorizedBuy(string Seed, string ReloadID, string Amount, string Time, string token)
        {
            var guid = Guid.NewGuid();
            string tokenstring = "";
            try
            {
                // The removal runs over the whole joined string, not just the amount: "150.00"
                // becomes "150", and a ".0" inside the code or seed is dropped as well. BuyToken
                // does the same, so both sides still agree.
                tokenstring = string.Format(format, "{0}{1}{2}{3}", Time, Amount, ReloadID, Seed).Replace(".00", string.Empty).Replace(".0", string.Empty);
                return Convert.ToBase64String(ComputeMd5(System.Text.Encoding.UTF8.GetBytes(tokenstring))) == token;
            }
            catch (Exception e) { }
            return false;
        }

        /// <summary>
        /// Takes the seed as a separate argument and only Time from queryObject, whereas QueryToken
        /// reads query.Seed, so the two must carry the same seed for a match.
        /// </summary>
        public static Boolean isAuthorizedQuery(QueryTokenObject queryObject, string token, string Seed)
        {
            var guid = Guid.NewGuid();
            string tokenstring = "";
            try
            {
                tokenstring = string.Format(format, "{0}{1}", queryObject.Time, Seed).Replace(".00", string.Empty).Replace(".0", string.Empty);
                return Convert.ToBase64String(ComputeMd5(System.Text.Encoding.UTF8.GetBytes(tokenstring))) == token;
            }
            catch (Exception e) { }
            return false;
        }

        /// <summary>
        /// Time is written back through ref so the caller can send it with the token. On an
        /// exception the token is empty, though Time may already have been set.
        /// </summary>
        public static string BuyToken(BuyTokenObject buyObject, ref string Time)
        {
            var guid = Guid.NewGuid();
            string tokenstring = "";
            string token;
            try
            {
                // Elapsed seconds since dtOrigin, converted to text; the same removal is applied
                // again once the joined text is built.
                Time = ((DateTime.UtcNow).Subtract(dtOrigin).TotalSeconds).ToString().Replace(".00", string.Empty).Replace(".0", string.Empty);
                tokenstring = string.Format(format, "{0}{1}{2}{3}", Time, buyObject.Amount, buyObject.ReloadID, buyObject.Seed).Replace(".00", string.Empty).Replace(".0", string.Empty);
                token = Convert.ToBase64String(ComputeMd5(System.Text.Encoding.UTF8.GetBytes(tokenstring)));
            }
            catch (Exception e) { return string.Empty; }
            return token;
        }

        public static string QueryToken(QueryTokenObject query, ref string Time)
        {
            var guid = Guid.NewGuid();
            string tokenstring = "";
            string token;
            try
            {
                Time = ((DateTime.UtcNow).Subtract(dtOrigin).TotalSeconds).ToString().Replace(".00", string.Empty).Replace(".0", string.Empty);
                tokenstring = string.Format(format, "{0}{1}", Time, query.Seed).Replace(".00", string.Empty).Replace(".0", string.Empty);
                token = Convert.ToBase64String(ComputeMd5(System.Text.Encoding.UTF8.GetBytes(tokenstring)));
            }
            catch (Exception e) { return string.Empty; }
            return token;
        }

        /// <summary>
        /// Hashes the UTF-8 text with MD5 and writes the 16 bytes as 32 uppercase hex digits,
        /// dropping the dashes BitConverter puts between them. That string then goes to sha1_hash,
        /// so the result is 40 uppercase hex characters, always the same for the same text.
        /// </summary>
        public static string CreateSeed(string texto)
        {
            var hashedString = BitConverter.ToString(ComputeMd5(System.Text.Encoding.UTF8.GetBytes(texto))).Replace("-", string.Empty);
            return sha1_hash(hashedString);
        }

        /// <summary>
        /// Returns the SHA-1 of the UTF-8 bytes as uppercase hex, two characters per byte through
        /// "X2". A fresh SHA1Managed is created and disposed on each call, so no lock is needed.
        /// </summary>
        private static string sha1_hash(string token)
        {
            using (var sha = new System.Security.Cryptography.SHA1Managed())
            {
                byte[] textData = System.Text.Encoding.UTF8.GetBytes(token);
                byte[] hash = sha.ComputeHash(textData);
                var hashString = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                    hashString.Append(b.ToString("X2"));

                return hashString.ToString();
            }
        }
    }
}
