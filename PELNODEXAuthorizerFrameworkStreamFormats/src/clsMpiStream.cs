/*
 * Parses a fixed-layout byte message into public string fields and builds a fixed-layout byte
 * reply from them. The caller must call parseMessageHeader first, because it sets message_type,
 * terminal_id and header, which parseMessageBody and prepareAnswer depend on. parseMessageBody
 * picks a body layout by message_type. The reply echoes the 61 header bytes and appends response
 * fields, using the codes from setRespCodes and the text passed to prepareAnswer. getAmount and
 * getTaxAmount turn the parsed amount fields into doubles, treating the last two digits as
 * decimals.
 */
using System;
using System.Runtime.Remoting.Contexts;
using System.Text;
using PELNODEX.Authorizer.Framework.Utility;
using System.Globalization;

namespace PELNODEX.Authorizer.Framework.StreamFormats
{
    /// <summary>
    /// Holds one request/response exchange; the fields stay set between calls, so one instance
    /// serves one message.
    /// </summary>
    public class clsMpiStream : IDisposable
    {
        //input
        public byte[] mpi_request;
        /// <summary>
        /// Built by prepareAnswer; null until then, so getRespLen needs prepareAnswer to run first.
        /// </summary>
        public byte[] mpi_response;

        /// <summary>
        /// Its 61 bytes are a copy of message bytes 2 to 62 and become the first 61 bytes of every
        /// reply.
        /// </summary>
        public byte[] header;
        public string interface_type;
        public string interface_version;
        public string merchant_id;
        public string terminal_id;
        public string request_id;
        /// <summary>
        /// Compared against the int constants below; if it matches none of them, no body is parsed
        /// and prepareAnswer adds no response fields.
        /// </summary>
        public byte message_type;
        public string card_number;
        public string trans_amount;
        public string exp_date_month;
        public string exp_date_year;
        public string tax_amount;
        public string tax_ex_id;
        public string order_number;
        public string street_address;
        public string postal_code;
        public string card_verification_value;
        public string trans_password;
        public string order_id;
        public string transaction_id;

        public string eci;
        public string sec_data;
        public string xid;

        public string tracking_number;
        public string batch_number;

        //response
        public string result_code;
        public string reason_code;
        public string result_text;
        public string fraud_score;
        public string authorization;

        //constants
        public int REFUND = 2;
        /// <summary>
        /// These are mutable instance fields, not const, so changing one on an instance changes how
        /// that instance parses and replies.
        /// </summary>
        public int INIT = 12;
        public int SALE = 1;
        public int AUTH = 11;
        public int AUTH_SEC = 8;
        public int SETTLE = 15;

        /// <summary>
        /// Each equals the end of its reply layout, e.g. auth: 61 header + 21 + 13 + 5 + 5 + 256
        /// text + 12 fraud score = 373.
        /// </summary>
        public int AUTH_RESP_LEN = 373;
        public int SALE_RESP_LEN = 361;
        public int SETTLE_RESP_LEN = 355;


        //IDisposable implementation
        private bool disposed = false;
        public clsMpiStream()
        {
            // These defaults go into the reply when setRespCodes is not called; authorization must
            // stay non-null because getRespText reads its Length.
            result_code = "";
            reason_code = "9999";
            result_text = "";
            fraud_score = "11111111111";
            authorization = "";

        }
        ~clsMpiStream()
        {
            // The finalizer passes false, so it only marks the instance disposed and leaves the
            // arrays alone.
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Disposal only drops these references; the caller's request array itself is
                    // not cleared.
                    if (mpi_request != null) mpi_request = null;
                    if (mpi_response != null) mpi_response = null;
                    if (header != null) header = null;
                }
             }
            disposed = true;
        }

        //methods

        public bool parseMessageHeader(byte[] message)
        {
            // Keeps a reference to the caller's array, not a copy. Message bytes 0 and 1 are
            // skipped, and the header runs from byte 2 to byte 62.
            mpi_request = message;
            header = new byte[61];

            try
            {
                // create a byte array and copy the request in it
                Array.Copy(message, 2, header, 0, 61);

                // The header fields have single unread bytes between them (at 7, 23 and 32), and
                // message_type is the last header byte, which is message byte 62.
                interface_type = stringFunctions.bytesToString(header, 0, 5);
                interface_version = stringFunctions.bytesToString(header, 5, 2);
                merchant_id = stringFunctions.bytesToString(header, 8, 15);
                terminal_id = stringFunctions.bytesToString(header, 24, 8);
                request_id = stringFunctions.bytesToString(header, 33, 8);
                message_type = header[60];
            }
            catch (Exception)
            {
                // Any exception, such as a null or too-short message, gives false; header is
                // already replaced by a new 61-byte array at that point.
                return false;
            }
            return true;
        }

        public bool parseMessageBody(byte[] message)
        {
            bool retVal = false;
            if (message == null || message.Length < 63)
                return false;
            // The body starts at byte 63, right after the 2 skipped bytes and the 61 header bytes.
            byte[] body = new byte[message.Length - 63];

            try
            {
                // create a byte array and copy the request in it
                Array.Copy(message, 63, body, 0, message.Length - 63);

                // Fields in each layout are separated by one unread byte. If an extraction throws,
                // the fields read before it stay set and the method returns false.
                if ((message_type == AUTH) || (message_type == AUTH_SEC))
                {
                    card_number = stringFunctions.bytesToString(body, 0, 19);
                    trans_amount = stringFunctions.bytesToString(body, 20, 12);
                    exp_date_month = stringFunctions.bytesToString(body, 33, 2);
                    exp_date_year = stringFunctions.bytesToString(body, 36, 2);
                    tax_amount = stringFunctions.bytesToString(body, 39, 12);
                    tax_ex_id = stringFunctions.bytesToString(body, 52, 1);
                    order_number = stringFunctions.bytesToString(body, 53, 25);
                    street_address = stringFunctions.bytesToString(body, 79, 50);
                    postal_code = stringFunctions.bytesToString(body, 130, 15);
                    card_verification_value = stringFunctions.bytesToString(body, 146, 4);
                    trans_password = stringFunctions.bytesToString(body, 151, 14);
                    order_id = stringFunctions.bytesToString(body, 166, 26);
                    transaction_id = stringFunctions.bytesToString(body, 193, 20);
                    if (message_type == AUTH_SEC)
                    {
                        eci = stringFunctions.bytesToString(body, 214, 2);
                        sec_data = stringFunctions.bytesToString(body, 217, 44);
                        xid = stringFunctions.bytesToString(body, 262, 44);
                    }

                    // The transaction_id read above is replaced by terminal_id plus the first 12
                    // characters of the timestamp (MMddhhmmssff, with a 12-hour clock). For
                    // example, terminal "T1234567" at 03:04:05.678 on 9 July gives
                    // "T1234567070903040567", which is 20 characters.
                    transaction_id = terminal_id + DateTime.Now.ToString("MMddhhmmssffffff").Substring(0, 12);

                    retVal = true;
                }

                if (message_type == SALE)
                {
                    transaction_id = stringFunctions.bytesToString(body, 0, 20);
                    trans_amount = stringFunctions.bytesToString(body, 21, 12);
                    tax_amount = stringFunctions.bytesToString(body, 34, 12);
                    tax_ex_id = stringFunctions.bytesToString(body, 47, 1);
                    order_number = stringFunctions.bytesToString(body, 48, 25);
                    trans_password = stringFunctions.bytesToString(body, 74, 14);
                    tracking_number = stringFunctions.bytesToString(body, 88, 26);

                    retVal = true;
                }

                if (message_type == REFUND)
                {
                    transaction_id = stringFunctions.bytesToString(body, 0, 20);
                    card_number = stringFunctions.bytesToString(body, 21, 19);
                    exp_date_month = stringFunctions.bytesToString(body, 41, 2);
                    exp_date_year = stringFunctions.bytesToString(body, 44, 2);
                    trans_amount = stringFunctions.bytesToString(body, 47, 12);
                    trans_password = stringFunctions.bytesToString(body, 60, 14);

                    retVal = true;
                }

                if (message_type == SETTLE)
                {
                    batch_number = stringFunctions.bytesToString(body, 0, 6);
                    trans_password = stringFunctions.bytesToString(body, 7, 14);

                    transaction_id = terminal_id + DateTime.Now.ToString("MMddhhmmssffffff").Substring(0, 12);

                    retVal = true;
                }
            }
            catch (Exception)
            {
                return false;
            }

            // Any message_type other than the four handled here leaves retVal false.
            body = null;
            return retVal;

        }

        /// <summary>
        /// The arguments come reason first, then result.
        /// </summary>
        public void setRespCodes(string reasonCode, string resultCode)
        {
            result_code = resultCode;
            reason_code = reasonCode;
        }

        public void prepareAnswer(string resultText)
        {
            // Array.Resize copies the header into a new, longer array, so header itself is not
            // changed; if no branch matches, mpi_response is the 61-byte header array itself.
            mpi_response = header;
            result_text = resultText;

            if ((message_type == AUTH) || (message_type == AUTH_SEC))
            {
                Array.Resize(ref mpi_response, AUTH_RESP_LEN);

                Array.Copy(stringFunctions.getBytes(transaction_id, 21, true), 0, mpi_response, 61, 21);
                Array.Copy(stringFunctions.getBytes(trans_amount, 13, true), 0, mpi_response, 82, 13);
                Array.Copy(stringFunctions.getBytes(result_code, 5, true), 0, mpi_response, 95, 5);
                // reason_code is prefixed with "00" before being written into its 5-byte slot.
                Array.Copy(stringFunctions.getBytes("00" + reason_code, 5, true), 0, mpi_response, 100, 5);
                Array.Copy(getRespText(result_text), 0, mpi_response, 105, 256);
                Array.Copy(stringFunctions.getBytes(fraud_score, 12, true), 0, mpi_response, 361, 12);
            }

            if ((message_type == SALE) || (message_type == REFUND))
            {
                Array.Resize(ref mpi_response, SALE_RESP_LEN);

                Array.Copy(stringFunctions.getBytes(transaction_id, 21, true), 0, mpi_response, 61, 21);
                Array.Copy(stringFunctions.getBytes(trans_amount, 13, true), 0, mpi_response, 82, 13);
                Array.Copy(stringFunctions.getBytes(result_code, 5, true), 0, mpi_response, 95, 5);
                Array.Copy(stringFunctions.getBytes("00" + reason_code, 5, true), 0, mpi_response, 100, 5);
                Array.Copy(getRespText(result_text), 0, mpi_response, 105, 256);
            }

            if (message_type == SETTLE)
            {
                // The settle reply carries the 7-byte batch number where the other replies carry
                // the amount, so its later fields sit 6 bytes earlier.
                Array.Resize(ref mpi_response, SETTLE_RESP_LEN);

                Array.Copy(stringFunctions.getBytes(transaction_id, 21, true), 0, mpi_response, 61, 21);
                Array.Copy(stringFunctions.getBytes(batch_number, 7, true), 0, mpi_response, 82, 7);
                Array.Copy(stringFunctions.getBytes(result_code, 5, true), 0, mpi_response, 89, 5);
                Array.Copy(stringFunctions.getBytes("00" + reason_code, 5, true), 0, mpi_response, 94, 5);
                Array.Copy(getRespText(result_text), 0, mpi_response, 99, 256);
            }

        }

        public int getRespLen()
        {
            return mpi_response.Length;
        }

        private byte[] getRespText(string data)
        {
            // For example, "APPROVED" with authorization "123456" becomes "APPROVED::123456",
            // which is 16 characters.
            if (authorization.Length > 0)
                data = data + "::" + authorization;

            // The text must stay under 256 characters: longer text makes the padding count
            // negative and throws, and exactly 256 characters makes the terminator index below
            // fall outside the array.
            string text = data + new string(' ', 256 - data.Length);
            byte[] result;
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            // ASCII encoding replaces non-ASCII characters with '?', so there is one byte per
            // character and the padded text gives exactly 256 bytes.
            result = encoding.GetBytes(text);
            encoding = null;

            Array.Resize(ref result, 256);
            // A zero byte ends the text right after its last character, and the final byte is
            // always zero. In the example, bytes 0 to 15 hold the text, byte 16 is 0, bytes 17 to
            // 254 are spaces and byte 255 is 0.
            result[data.Length] = 0;
            result[255] = 0;

            return result;
        }

        public bool getAmount(ref double amount)
        {
            // The implied two decimals are made explicit, e.g. "000000012345" becomes
            // "0000000123.45", which is 123.45. The en-US format makes the parse use a dot as the
            // decimal separator whatever the machine's culture.
            string s_amount;
            double t_amount = 0;

            try
            {
                s_amount = trans_amount.Trim();

                // An empty or blank amount gives 0 and true; a one-character amount makes Insert
                // throw, giving false.
                if (s_amount.Length > 0)
                {
                    s_amount = s_amount.Insert(s_amount.Length - 2, ".");
                    t_amount = double.Parse(s_amount, System.Globalization.CultureInfo.GetCultureInfo("en-US").NumberFormat);
                }
                amount = t_amount;
                return true;
            }
            catch (Exception)
            {
                // On failure, including a null trans_amount, the ref argument is left unchanged.
                return false;
            }
        }

        public bool getTaxAmount(ref double taxamount)
        {
            // Works the same way as getAmount but reads tax_amount, so the same example and edge
            // cases apply.
            string s_amount;
            double t_amount = 0;

            try
            {
                s_amount = tax_amount.Trim();

                if (s_amount.Length > 0)
                {
                    s_amount = s_amount.Insert(s_amount.Length - 2, ".");
                    t_amount = double.Parse(s_amount, System.Globalization.CultureInfo.GetCultureInfo("en-US").NumberFormat);
                }

                taxamount = t_amount;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
