/*
 * Runs a client for length-prefixed ISO 8583 exchanges over one TCP connection, with optional TLS.
 * Connect opens the socket and chooses plain or TLS streams. Each request method then fills a
 * fresh outgoing cISO8583 in O_ISOMsg and packs it to a string. It writes that string behind a
 * two-byte big-endian length, reads a two-byte length and that many bytes back, and unpacks the
 * reply into I_ISOMsg to fill the caller's ref parameters. Echo, OpenSettle, CloseSettle and
 * BatchUpload each carry their own copy of these send and receive steps, while Autorize hands them
 * to SendMsg. Connect must succeed before any request, and DisConnect releases and nulls the
 * connection fields. Results come back as integer codes, 0 for an accepted reply and negative
 * values for failures, with the detail in ERRMSG.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;
using System.Collections.Generic;
using GL.Utilities;
using GL.ISO8583;


namespace BelnoRio
{
	/// <summary>
	/// Holds one connection plus the last outgoing and incoming messages; every request method
	/// overwrites O_ISOMsg and I_ISOMsg and uses the streams that Connect set up.
	/// </summary>
	public class TCPClient
	{
		/// <summary>
		/// Socket opened by Connect. It is null before Connect and after DisConnect, and each
		/// request checks it first and returns -91 when it is null.
		/// </summary>
		[ThreadStatic()] //Used to define local storage threads
		TcpClient Client;
        /// <summary>
        /// Outgoing message, rebuilt from a new cISO8583 at the start of each request method and
        /// then packed into the text that is sent.
        /// </summary>
        [ThreadStatic()] //Used to define local storage threads
		cISO8583 O_ISOMsg;
        /// <summary>
        /// Parsed reply; its fields are copied into the caller's ref parameters after UnPackISOH or
        /// UnPackText.
        /// </summary>
        [ThreadStatic()] //Used to define local storage threads
        cISO8583 I_ISOMsg;
        /// <summary>
        /// Raw socket stream. Reads and writes use it directly when bSSLConnection is false;
        /// otherwise it is the inner stream beneath ssl.
        /// </summary>
        [ThreadStatic()] //Used to define local storage threads
		NetworkStream networkStream ;
        /// <summary>
        /// Wraps whichever stream Connect chose; request methods never read through it, only
        /// FlushSockets and DisConnect touch it.
        /// </summary>
        [ThreadStatic()] //Used to define local storage threads
        StreamReader streamReader;
        /// <summary>
        /// Counterpart of streamReader over the same stream; all writes go to ssl or networkStream
        /// directly, not through this writer.
        /// </summary>
        [ThreadStatic()] //Used to define local storage threads
        StreamWriter streamWriter;
        /// <summary>
        /// TLS layer over networkStream, created only when Connect is asked for TLS.
        /// </summary>
        [ThreadStatic()] //Used to define local storage threads
        SslStream ssl;
        /// <summary>
        /// Stored only after a successful Connect and used only to build DisConnect's error
        /// message.
        /// </summary>
        string _sHost;
        int _nPort;
        
        /// <summary>
        /// Chooses between ssl and networkStream on every write and read. It is set at the start of
        /// Connect, before the socket opens, so a failed Connect still changes it.
        /// </summary>
        bool bSSLConnection = false;

        /// <summary>
        /// Accepts the server certificate only when the platform reported no policy error at all.
        /// Any chain problem, a missing certificate, or a name that does not match the target name
        /// given to AuthenticateAsClient rejects it, and AuthenticateAsClient then throws.
        /// </summary>
        static bool CertificateValidationCallback(
            object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        /// <summary>
        /// Opens the socket to sHost:nPort and, when bSSL is true, runs the TLS client handshake
        /// before creating the reader and writer. On any exception it puts the host, port and
        /// exception text in ERRMSG and returns false. The TcpClient constructor connects
        /// synchronously, so the Connected check after the try only covers a socket that reports
        /// itself unconnected without having thrown.
        /// </summary>
        public bool Connect(string sHost, int nPort,ref string ERRMSG, bool bSSL)
        {
            try
            {
                bSSLConnection = bSSL ;
				Client = new TcpClient(sHost,nPort);
				networkStream = Client.GetStream();
                if (bSSLConnection)
                {
                    // Passing false for leaveInnerStreamOpen makes ssl own networkStream, so
                    // closing ssl also closes the socket stream.
                    ssl = new SslStream(networkStream, false, new RemoteCertificateValidationCallback
                        (CertificateValidationCallback), null);
                    // The handshake checks the certificate against a fixed target name rather than
                    // sHost, so the server's certificate must match that name whatever address was
                    // dialed. A rejection throws AuthenticationException, which the catch below
                    // reports.
                    ssl.AuthenticateAsClient("sslserver.payhost.example");
                    streamReader = new StreamReader(ssl);
                    streamWriter = new StreamWriter(ssl);
                }
                else
                {
                    streamReader = new StreamReader(networkStream); // Using the network stream to read
                    streamWriter = new StreamWriter(networkStream); // Using the network stream to write
                }
				// Assigned only after the streams are ready, so a failed Connect leaves the
				// previous host and port in place.
				_sHost = sHost;
				_nPort = nPort;
			}
			catch (Exception ex)
			{
				// DNS failures, refused connections and TLS handshake failures all land here.
				ERRMSG = "Failed to connect to server " + sHost + ":" + Convert.ToString(nPort) + Constants.CRLF + ex.Message;
				return false;
			}

		    if (!Client.Connected)
			{
				ERRMSG = "Failed to connect to server " + sHost + ":" + Convert.ToString(nPort);
				return false;
			}

			return true;
		}
		/// <summary>
		/// Flushes the streams beneath the reader and writer, which are ssl or networkStream.
		/// Returns false if either flush throws, including the NullReferenceException raised when
		/// it is called before Connect.
		/// </summary>
		public bool FlushSockets()
		{
			
			try
			{
				streamReader.BaseStream.Flush();
				streamWriter.BaseStream.Flush();
			}
			catch
			{
				return false;
			}

			return true;
		}		
        /// <summary>
        /// Reports TcpClient.Connected, which reflects the state at the most recent socket
        /// operation. A peer that closed quietly can therefore still read as connected until a read
        /// or write fails.
        /// </summary>
        public bool IsConnected()
        {
            if (Client != null)
            {
                return Client.Connected;
            }
            else
            {
                return false;
            }
            
        }
		/// <summary>
		/// Closes the socket, then networkStream, ssl, and the reader and writer. The finally block
		/// nulls every connection field even when a close throws, so IsConnected returns false and
		/// each request returns -91 until Connect runs again. Calling it before Connect makes
		/// Client.Close throw, so it returns false with ERRMSG set, yet the fields still end up
		/// null.
		/// </summary>
		public bool DisConnect( ref string ERRMSG)
		{
			try
			{
				// An exception from any close or flush below skips the steps after it, but not the
				// nulling in finally.
				Client.Close();
				networkStream.Flush();
				networkStream.Close();
				networkStream.Dispose();
                if (ssl != null)
                {
                    ssl.Flush();
                    ssl.Close();
                    ssl.Dispose();
                }
				streamReader.Close();
				streamWriter.Close();
				streamReader.Dispose();
				streamWriter.Dispose();

				// Passing true makes the runtime run a collection before it measures the heap; the
				// returned size is discarded.
				GC.GetTotalMemory(true); 
			}
			catch (Exception ex)
			{
				// _sHost and _nPort still hold the values from the last successful Connect here,
				// because finally has not yet run.
				ERRMSG = "Failed to Disconnect from server " + _sHost + ":" + Convert.ToString(_nPort) + Constants.CRLF + ex.Message;
				return false;
			}
            finally
            {
                Client = null;
                streamWriter = null;
                streamReader = null;
                ssl = null;
                networkStream = null;
            }
			

			return true;
		}

		/// <summary>
		/// Sends an 0800 request with processing code 990000 and waits up to nTimeout milliseconds
		/// for the start of the reply. Returns 0 once any non-empty reply unpacks, copying out its
		/// authorization ID, reference number and response code, with no check of the reply's
		/// message type. Other results: -100 if building or packing fails, -91 when not connected
		/// or no reply body arrives, -2 on a send error, -1 when the length read fails, and -3 for
		/// other exceptions on the receive side.
		/// </summary>
		public int Echo(int nTimeout,string sPan,string sTrace,
					   string sEDate,ref string sRefNo,ref string sAutID,
					   ref string sRCode,string sTerID,string sMerid,
					   string sNII,ref string ERRMSG)
		{						
			// Null inputs become empty strings so the Length checks below never throw; each
			// optional field is then added only when its input is non-empty.
			sPan = CommonTool.IsNull (sPan, "");
			sTrace = CommonTool.IsNull (sTrace, "");
			sEDate = CommonTool.IsNull (sEDate, "");			
			sRefNo = CommonTool.IsNull (sRefNo, "");
			sAutID = CommonTool.IsNull (sAutID, "");
			sRCode = CommonTool.IsNull (sRCode, "");
			sTerID = CommonTool.IsNull (sTerID, "");
			sMerid = CommonTool.IsNull (sMerid, "");
			sNII = CommonTool.IsNull (sNII, "");
			ERRMSG = CommonTool.IsNull (ERRMSG, "");
				
			// A new pair of message objects per call keeps fields from an earlier request out of
			// this one.
			O_ISOMsg = new cISO8583();
            I_ISOMsg = new cISO8583();
				
			byte[] ByteBuffer;
			int retVal,i,j,Bytes;
			string sSendText;

			try
			{
				O_ISOMsg.InitISO	();
                I_ISOMsg.InitISO	();
						
				O_ISOMsg.MsgType		= "0800".ToCharArray();
				O_ISOMsg.ProccCode		= "990000".ToCharArray();
				// Setting BitMap[3] to '1' marks field 3, the processing code, as present for
				// PackISOH; every later BitMap assignment works the same way for its field number.
				O_ISOMsg.BitMap[3]		= '1';					
				O_ISOMsg.FmtType		= 'H';					
				// The Out copies take the values set just above, so they must be assigned after
				// MsgType, ProccCode and FmtType.
				O_ISOMsg.MsgtypeOut		= O_ISOMsg.MsgType;
				O_ISOMsg.ProccCodeOut	= O_ISOMsg.ProccCode;
				O_ISOMsg.FmtTypeOut	    = O_ISOMsg.FmtType;
				O_ISOMsg.TType			= 'E';
				
				if (sPan.Length != 0)
				{
					O_ISOMsg.BitMap[2]		= '1';
					O_ISOMsg.PAN			= sPan; 
				}
				
				// Field 11 is always marked, so an empty sTrace still goes out as field 11 with no
				// characters.
				O_ISOMsg.BitMap[11]		= '1';
				O_ISOMsg.Trace			= sTrace.ToCharArray();
							
					
				if (sEDate.Length != 0)
				{
					O_ISOMsg.BitMap[14]		= '1';
					O_ISOMsg.ExpDate		= sEDate.ToCharArray(); 
				}

				if (sRefNo.Length != 0)
				{
					O_ISOMsg.BitMap[37]		= '1';
					O_ISOMsg.RRN			= sRefNo; 
				}

				if (sAutID.Length != 0)
				{
					O_ISOMsg.BitMap[38]		= '1';
					O_ISOMsg.AutID			= sAutID; 
				}
					
				O_ISOMsg.BitMap[41]		= '1';
				O_ISOMsg.TerID			= sTerID.ToCharArray();
						
				O_ISOMsg.BitMap[42]		= '1';
				O_ISOMsg.MerID			= sMerid.ToCharArray();

				
				if (sNII.Length != 0)
				{
					O_ISOMsg.BitMap[24]		= '1';
					O_ISOMsg.NII			= sNII.ToCharArray(); 
				}
										
				O_ISOMsg.lResponse		= false;
				// Packs in 'H' format; PackISOH receives ERRMSG by reference and may write into
				// it.
				sSendText				= O_ISOMsg.PackISOH('H',false,ref ERRMSG);
			}
			catch (Exception ex)
			{
				ERRMSG = "Error on Entry data:" + ex.Message;
                return  -100; 
			}


			try
			{
				// A null Client means Connect never succeeded in creating one, or DisConnect
				// cleared it.
				if (Client == null)
				{
					ERRMSG = "Not connected.";
					return -91;
				}

				// ReceiveTimeout is in milliseconds and bounds the wait for the two length bytes;
				// it drops to 1000 ms for the body further down.
				Client.ReceiveTimeout = nTimeout;

				if (Client.Connected==true)
				{
					// Frames the packed text with a two-byte big-endian length. A 300-character
					// body gives chr(1) and chr(44), because 300 / 256 = 1 and 300 % 256 = 44, and
					// Bytes = 302 covers the header plus the body.
					Bytes = sSendText.Length + 2;
					sSendText =  StringTool.chr((Bytes - 2)  / 256).ToString() + 
								StringTool.chr((Bytes - 2) % 256).ToString() + sSendText;
					
					ByteBuffer=null;
					ByteBuffer = new byte[Bytes];
					// Each character becomes one byte, so every code must be at most 255.
					// Convert.ToByte throws OverflowException above that, and so does a body of
					// 65536 characters or more through its high length byte; the catch below turns
					// either into -2.
					for (i=0; i<Bytes; i++)
					{
						ByteBuffer[i] = Convert.ToByte( StringTool.ord(sSendText[i]));
					}
					
                    // Writes go through ssl on a TLS connection so the bytes are encrypted; the
                    // raw stream is used only when Connect was called without TLS.
                    if (bSSLConnection)
                        ssl.Write(ByteBuffer, 0, Bytes);
                    else
                        networkStream.Write(ByteBuffer, 0, Bytes);
					
				}
				else
				{
					ERRMSG = "Not connected.";
					return -91;
				}
			}
			catch (Exception ex)
			{
				ERRMSG = ex.Message;
				return -2;
			}

			try
			{
				if (Client.Connected==true)
				{
					
					sSendText="";
					try
					{						
						ByteBuffer=new byte[2];
                        // Reads the length header. Read may return fewer than two bytes, or zero
                        // when the peer has closed, and the length check below then treats the
                        // reply as missing.
                        if (bSSLConnection)
                            Bytes = ssl.Read(ByteBuffer, 0, 2);
                        else
						    Bytes = networkStream.Read(ByteBuffer, 0, 2);
						// ISO-8859-1 maps every byte 0 to 255 to the character with the same code,
						// so ord on these characters gives back the original byte values.
						sSendText = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(ByteBuffer, 0, Bytes);
					}
					catch(Exception ex)
					{
						// nTimeout / 1000 is integer division, so a 2500 ms timeout prints as 2.
						ERRMSG = "No response from Host. Echo Timed Out after " + 
											Convert.ToString(nTimeout/1000) +"seconds." + 
											ex.Message;

						sRCode = "91";
						return -1;
					}

					// Once the header has arrived, the body only gets one second to follow.
					Client.ReceiveTimeout = 1000;

					if (sSendText.Length == 2)
					{
						// Rebuilds the body length from the header: bytes 0 and 200 give 0 * 256 +
						// 200 = 200.
						Bytes	 = StringTool.ord(sSendText[0]) * 256 + StringTool .ord(sSendText[1]);
						try
						{	
							ByteBuffer = new byte[Bytes];
                            if (bSSLConnection)
                                ssl.Read(ByteBuffer, 0, Bytes);
                            else 
							    networkStream.Read(ByteBuffer, 0, Bytes);
							sSendText = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(ByteBuffer);
						}
						catch
						{
							// A failure reading the body does not return at once: clearing
							// sSendText sends the code to the -91 branch below with response code
							// 91.
							ERRMSG = "No response from Host. Echo Timed Out after " + 
										Convert.ToString(nTimeout/1000) +"seconds";

							sRCode = "91";
							sSendText = "";

						}
					}
					else
					{
						// A short header also ends in -91 below, with response code 91.
						sSendText="";
						sRCode="91";
					}

					if (sSendText.Length != 0)
					{
						// UnPackISOH fills I_ISOMsg; an exception inside it reaches the outer
						// catch and is returned as -3.
						I_ISOMsg.UnPackISOH(sSendText,false);
                        sAutID = I_ISOMsg.AutID;
                        sRefNo = I_ISOMsg.RRN;
                        sRCode = StringTool.CharArrayToString(I_ISOMsg.RCode);

                        retVal = 0;
                        ERRMSG = "OK";
                    }
					else
					{
						ERRMSG = "No response from Host. Echo Timed Out after " + 
									Convert.ToString(nTimeout/1000) + "seconds";
						return -91;
					}
				}
				else
				{
					ERRMSG = "Not connected.";
					return -91;			
				}

			}
			catch (Exception ex)
			{
				ERRMSG = ex.Message;
				return -3;
			}

            return 0;
        }

        /// <summary>
        /// Sends an 0100, 0200, 0201 or 0400 request chosen by sTType and returns the host's answer
        /// through the ref parameters. It normalises the inputs, builds the message type and
        /// processing code, and marks each optional field only when its input is non-empty or
        /// positive. It then packs in the format chosen by sProfiler and hands the framed exchange
        /// to SendMsg. A reply counts only when its message type answers the request; otherwise the
        /// outputs are cleared, sRCode becomes 19 and -100 is returned. bNeedsReversal tells the
        /// caller whether the request may have reached the host.
        /// </summary>
        public int Autorize(int nTimeout, char sTType, char sOriTType, 
                            string sPan,ref double nAmount, double nTipAmount, 
                            double nTaxAmount, double nTaxAmount2, double nCashBackAmt,
                            string sTrace, string sInvoice,string sEDate, string sTrack2, 
                            string sTrack1, ref string sRefNo, ref string sAutID, ref string sRCode, string sTerID, 
                            string sMerid, string sMerchantName, 
                            string sCVV2, string sProduct, string sNII, ref string sADDDATA, 
                            ref string sCVV2Result, ref string ERRMSG,string sSAccountNumber,
                            string sDAccountNumber,char sProfiler,
                            string sIPAddress,string sMacAddress,string sIPCountryCode,
                            string sOrderNumber,string sURL,string sPosCondCode,
                            string sExtRefno,string sAddress,string sPostalCode,
                            ref string sMeridADQ,ref string sTeridADQ,
                            ref string sLDATE, ref string sLTIME,string sPinBlock,double nOriTaxAmount,bool isReply,      
                            string SourceAccount, string DestinAccount,string sEntryMode,
                            string TRANSACTIONSUBTYPE1, string TRANSACTIONSUBTYPE2, string BranchCode,
                            ref Dictionary<string, string> AddDataTags,
                            ref bool bNeedsReversal, ref Dictionary<string, string> EMVTags)
        {
            // Cleared first, so every return before the send, including the invalid-type return
            // and packing failures, tells the caller that no reversal is needed.
            bNeedsReversal = false;
			sPan = CommonTool.IsNull (sPan, "");
			sTrace = CommonTool.IsNull (sTrace, "");
			sEDate = CommonTool.IsNull (sEDate, "");
            sTrack2 = CommonTool.IsNull(sTrack2, "");
            sTrack1 = CommonTool.IsNull(sTrack1, "");
			sRefNo = CommonTool.IsNull (sRefNo, "");
			sAutID = CommonTool.IsNull (sAutID, "");
			// A null sRCode becomes NR and keeps that value on every return before a reply is
			// parsed, apart from the mismatch path, which sets 19.
			sRCode = CommonTool.IsNull (sRCode, "NR");
			sTerID = CommonTool.IsNull (sTerID, "");
			sMerid = CommonTool.IsNull (sMerid, "");
			sMerchantName = CommonTool.IsNull (sMerchantName, "");
			sCVV2 = CommonTool.IsNull (sCVV2, "");
			sProduct = CommonTool.IsNull (sProduct, "");
			sNII = CommonTool.IsNull (sNII, "");
			sADDDATA = CommonTool.IsNull (sADDDATA, "");
			sIPAddress = CommonTool.IsNull (sIPAddress, "");
			sMacAddress = CommonTool.IsNull (sMacAddress, "");
			sIPCountryCode = CommonTool.IsNull (sIPCountryCode, "");
			sOrderNumber = CommonTool.IsNull (sOrderNumber, "");
			sURL = CommonTool.IsNull (sURL, "");
			sPosCondCode = CommonTool.IsNull (sPosCondCode, "");
            sExtRefno = CommonTool.IsNull(sExtRefno, "");
			sCVV2Result = CommonTool.IsNull (sCVV2Result, "");
			ERRMSG = CommonTool.IsNull (ERRMSG, "");
			sMeridADQ = CommonTool.IsNull (sMeridADQ, "");
			sTeridADQ = CommonTool.IsNull (sTeridADQ, "");
			sInvoice = CommonTool.IsNull(sInvoice,"");
			// Missing account types default to 00, so an 'S' request with no accounts gets
			// processing code 000000.
			sSAccountNumber = CommonTool.IsNull(sSAccountNumber,"00");
			sDAccountNumber = CommonTool.IsNull(sDAccountNumber,"00");
            sPinBlock = CommonTool.IsNull(sPinBlock, "");
            SourceAccount = CommonTool.IsNull(SourceAccount, "");
            DestinAccount = CommonTool.IsNull(DestinAccount, "");
            sEntryMode = CommonTool.IsNull(sEntryMode, "");
            TRANSACTIONSUBTYPE1 = CommonTool.IsNull(TRANSACTIONSUBTYPE1, "");
            TRANSACTIONSUBTYPE2 = CommonTool.IsNull(TRANSACTIONSUBTYPE2, "");
            BranchCode = CommonTool.IsNull(BranchCode, "");
            

			int		retVal;
			string sSendText = "";


			// Both account types must be at least two characters after trimming. Shorter values
			// make Substring throw, and since this runs outside the try, the exception reaches the
			// caller. Longer values are cut, so " 10x" becomes 10.
			sSAccountNumber = sSAccountNumber.Trim().Substring(0,2);
			sDAccountNumber = sDAccountNumber.Trim().Substring(0,2);

			O_ISOMsg = new cISO8583();
            I_ISOMsg = new cISO8583();

			try
			{
				// ERRMSG is overwritten with a step marker before each stage. When an exception
				// escapes, the catch at the end can then report the last stage reached, followed
				// by the exception text.
				ERRMSG			        = "Control Point 1.";
				O_ISOMsg.InitISO	    ();
                I_ISOMsg.InitISO();

                // The first two digits of the six-digit processing code come from sTType and the
                // last four from the account types: 'F' with accounts 10 and 20 gives 201020. With
                // isReply set, S, C, P, M, Q, Y and N go out as 0201 instead of 0200; F, B, R and
                // W ignore isReply.
                switch (sTType)
                {
                    case 'F':
                        O_ISOMsg.MsgType		= "0200".ToCharArray();
                        O_ISOMsg.ProccCode		= ("20" + sSAccountNumber + sDAccountNumber).ToCharArray();
                        break;
                    case 'S':
                        if (!isReply)
                            O_ISOMsg.MsgType		= "0200".ToCharArray();
                        else
                            O_ISOMsg.MsgType = "0201".ToCharArray();
                        O_ISOMsg.ProccCode		= ("00" + sSAccountNumber + sDAccountNumber).ToCharArray();
                        break;
                    case 'C':
                        if (!isReply)
                            O_ISOMsg.MsgType		= "0200".ToCharArray();
                        else
                            O_ISOMsg.MsgType = "0201".ToCharArray();
                        O_ISOMsg.ProccCode		= ("01" + sSAccountNumber + sDAccountNumber).ToCharArray();
                        break;
                    case 'B':
                        O_ISOMsg.MsgType		= "0100".ToCharArray();
                        O_ISOMsg.ProccCode		= ("31" + sSAccountNumber + sDAccountNumber).ToCharArray();
                        break;
                    case 'P':
                        if (!isReply)
                            O_ISOMsg.MsgType		= "0200".ToCharArray();
                        else
                            O_ISOMsg.MsgType = "0201".ToCharArray();
                        O_ISOMsg.ProccCode		= ("21" + sSAccountNumber + sDAccountNumber).ToCharArray();
                        break;
                    case 'M':
                        if (!isReply)
                            O_ISOMsg.MsgType	= "0200".ToCharArray();
                        else
                            O_ISOMsg.MsgType = "0201".ToCharArray();
                        O_ISOMsg.ProccCode	= ("80" + sSAccountNumber + sDAccountNumber).ToCharArray();
                        break;
                    case 'Q':
                        if (!isReply)
                            O_ISOMsg.MsgType		= "0200".ToCharArray();
                        else
                            O_ISOMsg.MsgType = "0201".ToCharArray();
                        O_ISOMsg.ProccCode		= ("09" + sSAccountNumber + sDAccountNumber).ToCharArray();
                        break;
                    case 'Y':
                        if (!isReply)
                            O_ISOMsg.MsgType	= "0200".ToCharArray();
                        else
                            O_ISOMsg.MsgType = "0201".ToCharArray();
                        O_ISOMsg.ProccCode	= ("81" + sSAccountNumber + sDAccountNumber).ToCharArray();
                        break;
                    case 'N':
                        if (!isReply)
                            O_ISOMsg.MsgType		= "0200".ToCharArray();
                        else
                            O_ISOMsg.MsgType = "0201".ToCharArray();
                        O_ISOMsg.ProccCode		= ("85" + sSAccountNumber + sDAccountNumber).ToCharArray();
                        break;
                    // A reversal goes out as 0400 and takes its code from the transaction being
                    // reversed, named by sOriTType. Here M and N map to 82 and 87, not the 80 and
                    // 85 they use when sent themselves, and any unlisted type falls back to 00.
                    case 'R':
                        O_ISOMsg.MsgType		= "0400".ToCharArray();

                        switch (sOriTType)
                        {
                            case 'F':
                                O_ISOMsg.ProccCode = ("20" + sSAccountNumber + sDAccountNumber).ToCharArray();
                                break;
                            case 'S':
                                O_ISOMsg.ProccCode = ("00" + sSAccountNumber + sDAccountNumber).ToCharArray();
                                break;
                            case 'C':
                                O_ISOMsg.ProccCode = ("01" + sSAccountNumber + sDAccountNumber).ToCharArray();
                                break;
                            case 'W':
                                O_ISOMsg.ProccCode = ("02" + sSAccountNumber + sDAccountNumber).ToCharArray();
                                break;
                            case 'P':
                                O_ISOMsg.ProccCode = ("21" + sSAccountNumber + sDAccountNumber).ToCharArray();
                                break;
                            case 'M':
                                O_ISOMsg.ProccCode = ("82" + sSAccountNumber + sDAccountNumber).ToCharArray();
                                break;
                            case 'Q':
                                O_ISOMsg.ProccCode = ("09" + sSAccountNumber + sDAccountNumber).ToCharArray();
                                break;
                            case 'N':
                                O_ISOMsg.ProccCode = ("87" + sSAccountNumber + sDAccountNumber).ToCharArray();
                                break;
                            default:
                                O_ISOMsg.ProccCode = ("00" + sSAccountNumber + sDAccountNumber).ToCharArray();
                                break;
                        }
                        break;
                    // W goes out as 0200 with a code chosen from sOriTType; unlisted types fall
                    // back to 02, the same code S maps to.
                    case 'W':
                        O_ISOMsg.MsgType		= "0200".ToCharArray();

                        switch (sOriTType)
                        {
                            case 'F':
                                O_ISOMsg.ProccCode = ("22" + sSAccountNumber + sDAccountNumber).ToCharArray();
                                break;
                            case 'S':
                                O_ISOMsg.ProccCode = ("02" + sSAccountNumber + sDAccountNumber).ToCharArray();
                                break;
                            case 'C':
                                O_ISOMsg.ProccCode = ("03" + sSAccountNumber + sDAccountNumber).ToCharArray();
                                break;
                            case 'P':
                                O_ISOMsg.ProccCode = ("23" + sSAccountNumber + sDAccountNumber).ToCharArray();
                                break;
                            case 'M':
                                O_ISOMsg.ProccCode = ("82" + sSAccountNumber + sDAccountNumber).ToCharArray();
                                break;
                            case 'N':
                                O_ISOMsg.ProccCode = ("87" + sSAccountNumber + sDAccountNumber).ToCharArray();
                                break;
                            case 'Q':
                                O_ISOMsg.ProccCode = ("11" + sSAccountNumber + sDAccountNumber).ToCharArray();
                                break;
                            default:
                                O_ISOMsg.ProccCode = ("02" + sSAccountNumber + sDAccountNumber).ToCharArray();
                                break;
                        }
                        break;
                    // Any other sTType returns -999 before anything is built or sent, with
                    // bNeedsReversal still false.
                    default:
                        ERRMSG = "Invalid sTTYPE parameter specified. Valid values are S C B M N P F Q R W";
                        return -999;
                }

                ERRMSG = "Control Point 2.";
                O_ISOMsg.BitMap[3]		= '1';
                O_ISOMsg.FmtType		= 'H';
				O_ISOMsg.MsgtypeOut		= O_ISOMsg.MsgType;
				O_ISOMsg.ProccCodeOut	= O_ISOMsg.ProccCode;
				O_ISOMsg.FmtTypeOut		= O_ISOMsg.FmtType;
				O_ISOMsg.TType			= sTType;
				
				ERRMSG = "Control Point 2. PAN";
				if (sPan != "")
				{
                    O_ISOMsg.BitMap[2] = '1';
					O_ISOMsg.PAN			= sPan; 
				}
				
				// Field 4 is always marked, so a zero nAmount is still sent as an amount.
				O_ISOMsg.BitMap[4]		= '1';
                ERRMSG = "Control Point 2.AMOUNT";
				O_ISOMsg.Amount			= nAmount;

                O_ISOMsg.BitMap[11]		= '1';
                ERRMSG = "Control Point 2.TRACE";
				O_ISOMsg.Trace			= sTrace.ToCharArray();
							
					
                ERRMSG = "Control Point 2.EDATE";
				if (sEDate.Length != 0)
				{
					O_ISOMsg.BitMap[14]		= '1';
					O_ISOMsg.ExpDate		= sEDate.ToCharArray(); 
				}

				// Field 25 is always present: it carries 00 unless sPosCondCode supplies another
				// value, which replaces it just below.
				O_ISOMsg.BitMap[25]		= '1';
				O_ISOMsg.PCondCode		= "00".ToCharArray(); 
                
				if (sPosCondCode.Length != 0)
				{
					O_ISOMsg.PCondCode		= sPosCondCode.ToCharArray();
				}

                
                ERRMSG = "Control Point 2.TRACK2";
				if (sTrack2.Length != 0)
				{
					O_ISOMsg.BitMap[35]		= '1';
					O_ISOMsg.Track2			= sTrack2; 
				}

                if (sTrack1.Length != 0)
                {
                    O_ISOMsg.BitMap[45] = '1';
                    O_ISOMsg.Track1 = sTrack1;
                }

                // Field 22, the entry mode, is chosen in this order: a non-blank sEntryMode wins,
                // then EMV tags give 051, then any track data gives 022, and anything else gives
                // 012. The choice also decides whether field 55 is sent further down.
                if (sEntryMode.Trim().Length != 0)
                {
                    
                    O_ISOMsg.Entry = sEntryMode.ToCharArray();
                }
                else 
                {
                    if (EMVTags != null && EMVTags.Count != 0)
                    {
                        O_ISOMsg.Entry = "051".ToCharArray();   //chip entry mode
                    }
                    else
                    {
                        if (sTrack2.Length != 0 || sTrack1.Length != 0)
                        {
                            O_ISOMsg.Entry = "022".ToCharArray();
                        }
                        else
                        {
                            O_ISOMsg.Entry = "012".ToCharArray();
                        }
                    }

                }

                O_ISOMsg.BitMap[22] = '1';


                ERRMSG = "Control Point 2.REFNO";
				if (sRefNo.Length != 0)
				{
					O_ISOMsg.BitMap[37]		= '1';
					O_ISOMsg.RRN			= sRefNo; 
				}

                ERRMSG = "Control Point 2.AUTID";
				if (sAutID.Length != 0)
				{
					O_ISOMsg.BitMap[38]		= '1';
					O_ISOMsg.AutID			= sAutID; 
				}
					
				O_ISOMsg.BitMap[41]		= '1';
                ERRMSG = "Control Point 2.TERID";
				// Terminal and merchant IDs are right-padded with spaces to 8 and 15 characters;
				// longer values pass unchanged because PadRight never truncates.
				O_ISOMsg.TerID			= sTerID.PadRight(8,' ').ToCharArray();
						
				O_ISOMsg.BitMap[42]		= '1';
                ERRMSG = "Control Point 2.MERID";
                O_ISOMsg.MerID			= sMerid.PadRight(15,' ').ToCharArray();
		
        	
				if (sMerchantName.Trim().Length != 0)
				{
					O_ISOMsg.BitMap[43]		= '1';
					// The trimmed name is right-aligned in 40 characters by padding on the left; a
					// name over 40 characters is sent whole.
					O_ISOMsg.MerName		= sMerchantName.Trim().PadLeft(40).ToCharArray(); 
				}
						
				if (sProduct.Length != 0)
				{
					O_ISOMsg.BitMap[61]		= '1';
					O_ISOMsg.Product		= sProduct; 
				}

                ERRMSG = "Control Point 2.NII";
				if (sNII.Length != 0)
				{
					O_ISOMsg.BitMap[24]		= '1';
					O_ISOMsg.NII			= sNII.ToCharArray(); 
				}
					
                ERRMSG = "Control Point 2.ADDDATA";
				if (sADDDATA.Length != 0)
				{
					O_ISOMsg.BitMap[48]		= '1';
					O_ISOMsg.AddData48	    = sADDDATA; 
				}

				if(sInvoice.Length !=0)
				{
					O_ISOMsg.BitMap[62]		= '1';
					O_ISOMsg.Invoice = sInvoice; 				
				}

                if (sPinBlock.Length != 0)
                {
                    O_ISOMsg.BitMap[52] = '1';
                    O_ISOMsg.p_PinData = sPinBlock;
                }

                // A CVV2 sets field 63 and the CVV2 flags. It also adds tag 16 to field 63's tag
                // table, built as 11 followed by the CVV2 passed through StringTool.PadStrL with a
                // space and 4.
                ERRMSG = "Control Point 2.CVV2";
				if (sCVV2.Length != 0)
				{
					O_ISOMsg.BitMap[63]		= '1';
					O_ISOMsg.CVV2Present	=  1;
					O_ISOMsg.CVV2RspType	= '1';
					O_ISOMsg.CVV2			= sCVV2.ToCharArray(); 

                    O_ISOMsg.AddDataTags.Add("16", "11" + StringTool.PadStrL(sCVV2,' ',4));
				}
				else
					O_ISOMsg.CVV2Present	=  0;

				O_ISOMsg.lResponse		= false;

                // Amounts are sent in minor units as 12 zero-padded digits: a tip of 12.50 becomes
                // 1250 and then 000000001250. Convert.ToInt32 rounds to the nearest integer and
                // throws OverflowException above about 21.4 million, which the catch turns into
                // -100.
                ERRMSG = "Control Point 2.TIPAMOUNT";
				if (nTipAmount > 0)
				{
					O_ISOMsg.AddAmount = StringTool.PadL(Convert.ToInt32(nTipAmount*100),'0',12);
					O_ISOMsg.BitMap[54]		= '1';
				}

                // Tax, second tax, cash-back and original-tax amounts each add a tag to field 63's
                // table in the same 12-digit format, and any one of them turns field 63 on.
                ERRMSG = "Control Point 2.TAXAMOUNT";
				if (nTaxAmount > 0)
				{
                    O_ISOMsg.AddDataTags.Add("39", StringTool.PadL(Convert.ToInt32(nTaxAmount * 100), '0', 12));
                    O_ISOMsg.BitMap[63] = '1';
				}

				if (nTaxAmount2 > 0)
                {
                    O_ISOMsg.AddDataTags.Add("40", StringTool.PadL(Convert.ToInt32(nTaxAmount2 * 100), '0', 12));
                    O_ISOMsg.BitMap[63] = '1';
				}

                ERRMSG = "Control Point 2.CASHAMOUNT";
				if (nCashBackAmt > 0)
                {
                    O_ISOMsg.AddDataTags.Add("41", StringTool.PadL(Convert.ToInt32(nCashBackAmt * 100), '0', 12));
                    O_ISOMsg.BitMap[63] = '1';
				}

                ERRMSG = "Control Point 2.ORITAXAMOUNT";
				if (nOriTaxAmount > 0)
				{
                    O_ISOMsg.AddDataTags.Add("82", StringTool.PadL(Convert.ToInt32(nOriTaxAmount * 100), '0', 12));
                    O_ISOMsg.BitMap[63] = '1';
				}

                // Subtypes and branch code are trimmed and sent as tags T1, T2 and BC only when
                // non-blank, each also turning field 63 on.
                ERRMSG = "Control Point 2.TRANSACTIONSUBTYPE1 or TRANSACTIONSUBTYPE2";
                if (TRANSACTIONSUBTYPE1.Trim().Length > 0)
                {
                    O_ISOMsg.AddDataTags.Add("T1", TRANSACTIONSUBTYPE1.Trim());
                    O_ISOMsg.BitMap[63] = '1';
                }

                if (TRANSACTIONSUBTYPE2.Trim().Length > 0)
                {
                    O_ISOMsg.AddDataTags.Add("T2", TRANSACTIONSUBTYPE2.Trim());
                    O_ISOMsg.BitMap[63] = '1';
                }




                ERRMSG = "Control Point 2_1.Brach Code";
                if (BranchCode.Trim().Length > 0)
                {
                    O_ISOMsg.AddDataTags.Add("BC", BranchCode.Trim());
                    O_ISOMsg.BitMap[63] = '1';
                }

                // Account identifiers go in fields 102 and 103. Both lie above 64, so BitMap[1],
                // the secondary bitmap flag, is set along with them.
                ERRMSG = "Control Point 2.SourceAccount or DestinAccount";
                if (SourceAccount.Length != 0)
                {
                    O_ISOMsg.AccntID1 = SourceAccount;
                    O_ISOMsg.BitMap[102] = '1';
                    O_ISOMsg.BitMap[1] = '1';
                }

                if (DestinAccount.Length != 0)
                {
                    O_ISOMsg.AccntID2 = DestinAccount;
                    O_ISOMsg.BitMap[103] = '1';
                    O_ISOMsg.BitMap[1] = '1';
                }

                // Host and order details go as two-letter tags in field 120's table, each value
                // trimmed; like fields 102 and 103, they need the secondary bitmap flag.
                ERRMSG = "Control Point 2.Host Information";
                if (sIPAddress.Length != 0)
                {
                    O_ISOMsg.AddDataTags2.Add("IP", sIPAddress.Trim());
                    O_ISOMsg.BitMap[120] = '1';
                    O_ISOMsg.BitMap[1] = '1';
                }

                if (sMacAddress.Length != 0)
                {
                    O_ISOMsg.AddDataTags2.Add("MC", sMacAddress.Trim());
                    O_ISOMsg.BitMap[120] = '1';
                    O_ISOMsg.BitMap[1] = '1';
                }

                if (sIPCountryCode.Length != 0)
                {
                    O_ISOMsg.AddDataTags2.Add("IC", sIPCountryCode.Trim());
                    O_ISOMsg.BitMap[120] = '1';
                    O_ISOMsg.BitMap[1] = '1';
                }

                if (sOrderNumber.Length != 0)
                {
                    O_ISOMsg.AddDataTags2.Add("EO", sOrderNumber.Trim());
                    O_ISOMsg.BitMap[120] = '1';
                    O_ISOMsg.BitMap[1]      = '1';
                }

                if (sURL.Length != 0)
                {
                    O_ISOMsg.AddDataTags2.Add("UR", sURL.Trim());
                    O_ISOMsg.BitMap[120] = '1';
                    O_ISOMsg.BitMap[1] = '1';
                }

                if (sExtRefno.Length != 0)
                {
                    O_ISOMsg.AddDataTags2.Add("ER", sExtRefno.Trim());
                    O_ISOMsg.BitMap[120] = '1';
                    O_ISOMsg.BitMap[1] = '1';
                }

				// sAddress and sPostalCode are not passed through IsNull above, so a null value
				// throws here and the method returns -100. The address is padded with 40 spaces
				// and cut to 40 characters, so a 50-character address keeps its first 40; trailing
				// spaces are then trimmed.
				if (sAddress.Length != 0)
				{
					sAddress = CommonTool.IsNull(sAddress+"                                        ","                                        ").Substring(0,40);
					O_ISOMsg.AddDataTags2.Add("AD", sAddress.Trim());
					O_ISOMsg.BitMap[120]	= '1';
					O_ISOMsg.BitMap[1]      = '1';
				}


				// The postal code is padded with 10 spaces and cut to 9, so ABC 12345 67 becomes
				// ABC 12345, while a short code keeps its own length after trimming.
				if (sPostalCode.Length != 0)
				{
					sPostalCode = CommonTool.IsNull(sPostalCode+"          ","          ").Substring(0,9);
					O_ISOMsg.AddDataTags2.Add("PC", sPostalCode.Trim());
					O_ISOMsg.BitMap[120] = '1';
					O_ISOMsg.BitMap[1]	= '1';
				}

                // EMV tags go in field 55 only when the entry mode starts with 05. Appending 00
                // keeps Substring from throwing on a mode shorter than two characters. An explicit
                // sEntryMode such as 071 leaves field 55 out even when tags are supplied.
                if (EMVTags != null)
                {
                    if (EMVTags.Count > 0)
                    {
                        if ((StringTool.CharArrayToString(O_ISOMsg.Entry) + "00").Substring(0, 2) == "05")
                        {
                            O_ISOMsg.BitMap[55] = '1';
                            O_ISOMsg.EMVTags = EMVTags;
                        }
                    }                        
                }

                // 'H' packs with PackISOH and 'T' with PackText after setting nTextLen to 328. Any
                // other sProfiler leaves sSendText empty, so SendMsg frames a zero-length body.
                ERRMSG = "Control Point 2.PACK HYPER";
				if (sProfiler == 'H')
				{
					sSendText = O_ISOMsg.PackISOH('H',false,ref ERRMSG);
				}
				else if (sProfiler == 'T' )
				{
                    ERRMSG = "Control Point 2. PACK TEXT";
					O_ISOMsg.nTextLen = 328;
					sSendText = O_ISOMsg.PackText('T',false);
				}

                ERRMSG = "Control Point 2. SEND MSG";
                // Set before the call because SendMsg only ever sets the flag to true. From here
                // on, every return reports that a reversal may be needed, including a -91 for a
                // socket found closed before writing.
                bNeedsReversal = true;
				// On 0, sSendText holds the reply body; any other code goes straight back to the
				// caller, with ERRMSG as SendMsg left it.
				retVal = SendMsg(ref sSendText,ref ERRMSG,nTimeout,ref bNeedsReversal);
                
                if (retVal != 0)
                    return retVal;

				// bRet stays true on the 'H' path, since only UnPackText reports failure this way;
				// even after such a failure, processing carries on to the message-type check.
				bool bRet	   = true;

				if (sProfiler == 'H')
				{
					I_ISOMsg.UnPackISOH(sSendText,false);
				}
				else if (sProfiler == 'T' )
				{
					bRet = I_ISOMsg.UnPackText(sSendText,false);
				}
				
				if (!bRet)
				{
					ERRMSG = I_ISOMsg.ERRMSG;
					ERRMSG = ERRMSG + ERRMSG + " "+ sSendText;
				}

				// Convert.ToInt16 on a char gives its character code, so the third digits are
				// compared by code. A 0200 request and a 0210 reply match, because both second
				// digits are 2 and '0' (48) plus one is '1' (49). A 0201 request is also answered
				// by 0210, since the fourth digit is not compared.
				int nTMsg = Convert.ToInt16((char) (O_ISOMsg.MsgType[2]));
				int nRMsg = Convert.ToInt16((char) (I_ISOMsg.MsgType[2]));

                if (O_ISOMsg.MsgType[1] == I_ISOMsg.MsgType[1] && nTMsg + 1 == nRMsg)
                {
                    nAmount = I_ISOMsg.Amount;
                    sAutID = I_ISOMsg.AutID;
                    // sCVV2Result joins the host's CVV2 result and response-type characters into
                    // one string.
                    sCVV2Result = I_ISOMsg.CVV2Result.ToString() + I_ISOMsg.CVV2RspType.ToString();
                    sRefNo = I_ISOMsg.RRN;
                    sRCode = StringTool.CharArrayToString(I_ISOMsg.RCode);
                    sADDDATA = I_ISOMsg.AddData48;
                    // A null AddDataTags is replaced with a new dictionary, and a caller-supplied
                    // one is added to. A key already present makes Add throw, which the catch
                    // turns into -100 even though the reply was received.
                    if (AddDataTags == null)
                    {
                        AddDataTags = new Dictionary<string, string>();
                    }
                    foreach (DictionaryEntry de in I_ISOMsg.AddDataTags)
                    {
                        AddDataTags.Add(de.Key.ToString(), de.Value.ToString());
                    }
                    sMeridADQ = I_ISOMsg.MeridADQ;
                    sTeridADQ = I_ISOMsg.TeridADQ;
                    sLDATE = StringTool.CharArrayToString(I_ISOMsg.LocalDate);
                    sLTIME = StringTool.CharArrayToString(I_ISOMsg.LocalTime);
                    retVal = 0;
                }
                else
                {
                    // A reply of the wrong type is treated as no answer: the outputs are cleared,
                    // sRCode becomes 19 and -100 is returned, while bNeedsReversal stays true.
                    nAmount = 0;
                    sAutID = "";
                    sRefNo = "";
                    sRCode = "19";
                    retVal = -100;
                }
			}
			catch (Exception ex)
			{
				// ERRMSG still holds the last step marker, so the text reads like Control Point
				// 2.TRACK2 Error on Entry data: followed by the exception message.
				ERRMSG = ERRMSG + " Error on Entry data:"+ ex.Message;
                return -100; 
			}

            return retVal;
        }

        /// <summary>
        /// Frames sText with its two-byte length and writes it, then reads a two-byte length and
        /// that many bytes back, leaving the reply body in sText. Returns 0 with ERRMSG set to the
        /// Control Point 4. marker followed by the reply. Returns -91 when not connected or when
        /// the header is short or the reply empty, -2 if framing or writing throws, -1 if either
        /// read throws (a receive timeout included), and -3 for other exceptions on the receive
        /// side.
        /// </summary>
        private int SendMsg(ref string sText, ref string ERRMSG, int nTimeout, ref bool bNeedsReversal)
		{			
			int i,Bytes;
			byte[] ByteBuffer;

			try
			{
				// The step marker stays at the front of ERRMSG when the catch below appends the
				// exception text.
				ERRMSG = "Control Point 3.";
				if (Client == null)
				{
					ERRMSG = "Not connected.";
					return -91;
				}

				Client.ReceiveTimeout = nTimeout;

				if (Client.Connected==true)
				{

					// Same framing as Echo: a body of 65 characters gives chr(0), chr(65) and
					// Bytes = 67.
					Bytes = sText.Length + 2;
					sText =  StringTool.chr((Bytes - 2)  / 256).ToString() + 
								StringTool.chr((Bytes - 2) % 256).ToString() + sText;
					
					ByteBuffer=null;
					ByteBuffer = new byte[Bytes];
					for (i=0; i<Bytes; i++)
					{
						ByteBuffer[i] = Convert.ToByte( StringTool.ord(sText[i]));
					}

                    if (bSSLConnection)
                    {
                        ssl.Write(ByteBuffer, 0, Bytes); // Write the stream
                        bNeedsReversal = true; //once we've written down the socket to the server, then we require reversals
                    }
                    else
                    {
                        networkStream.Write(ByteBuffer, 0, Bytes); // Write the stream
                        bNeedsReversal = true; //once we've written down the socket to the server, then we require reversals
                    }
					
				}
				else
				{
					ERRMSG = "Not connected.";
					return -91;
				}
			}
			catch (Exception ex)
			{
				ERRMSG = ERRMSG + ex.Message;
				return -2;
			}

            // Flushes after writing; the result is ignored, so a flush failure does not stop the
            // read.
            FlushSockets();

			try
			{
				ERRMSG = "Control Point 4.";
				if (Client.Connected==true)
				{					
					sText="";
					try
					{						
						ByteBuffer=new byte[2];

                        // Fewer than two bytes, including zero from a closed peer, fail the length
                        // check below and end in -91.
                        if (bSSLConnection)
                            Bytes = ssl.Read(ByteBuffer, 0, 2);
                        else 
						    Bytes = networkStream.Read(ByteBuffer, 0, 2);

						sText = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(ByteBuffer, 0, Bytes);
					}
					catch(Exception ex)
					{
						ERRMSG = "No response from Host. Transaction Timed Out after " + 
											Convert.ToString(nTimeout/1000) +"seconds." + 
											ex.Message;
						return -1;
					}

					// The header read was bounded by nTimeout; the body must follow within one
					// second.
					Client.ReceiveTimeout = 1000;

					if (sText.Length == 2)
					{
						Bytes	 = StringTool.ord(sText[0]) * 256 + StringTool .ord(sText[1]);
						try
						{	
							ByteBuffer = new byte[Bytes];
                            if (bSSLConnection)
                                ssl.Read(ByteBuffer, 0, Bytes);
                            else
							    networkStream.Read(ByteBuffer,0,Bytes);

							sText = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(ByteBuffer);
						}
						catch
						{
							ERRMSG = "No response from Host. Transaction Timed Out after " + 
										Convert.ToString(nTimeout/1000) +"seconds";
							return -1;
						}
					}
					else
					{
						sText="";
					}

					if (sText.Length != 0)
					{
						// On success, ERRMSG keeps the Control Point 4. marker followed by the raw
						// reply text.
						ERRMSG= ERRMSG + sText;

                        FlushSockets();

					}
					else
					{
						ERRMSG = "No response from Host. Transaction Timed Out after " + 
									Convert.ToString(nTimeout/1000) + "seconds";
						return -91;
					}
				}
				else
				{
					ERRMSG = "Not connected.";
					return -91;			
				}
			}
			catch (Exception ex)
			{
				ERRMSG = ERRMSG + ex.Message;
				return -3;
			}

			return 0;
		}

		/// <summary>
		/// Sends an 0500 batch-totals request for nBatchNumber, with processing code 920000, or
		/// 920100 when OverrideOnErrors is set, and checks that the reply's type answers it. The
		/// counts and amounts go into field 63 in fixed slots. Returns 0 with the host's
		/// authorization ID, reference, response code and additional data on a matching reply, and
		/// -100 on a packing error or a reply of the wrong type (with response code 19). The other
		/// failure codes follow Echo.
		/// </summary>
		public int OpenSettle(int nTimeout,
							  int nBatchNumber,
							  int nSaleCount,
							  double nSaleAmount, 
							  int nRefundCount, 
							  double nRefundAmount, 
							  int nPayCount, 
							  double nPayAmount, 
							  int nCashCount, 
							  double nCashAmount, 
							  int nLoyCount,
							  double nLoyAmount,
							  int nCashBackCount,
							  double nCashBackAmount,
							  string sTrace, 
							  ref string sRefNo,
							  ref string sAutID,
							  ref string sRCode,							  
							  string sTerID, 
							  string sMerid, 
							  string sNII, 
							  ref string sADDDATA,
							  ref string ERRMSG,
							  bool OverrideOnErrors)
		{						
			sTrace = CommonTool.IsNull (sTrace, "");
			sRefNo = CommonTool.IsNull (sRefNo, "");
			sAutID = CommonTool.IsNull (sAutID, "");
			sRCode = CommonTool.IsNull (sRCode, "");
			sTerID = CommonTool.IsNull (sTerID, "");
			sMerid = CommonTool.IsNull (sMerid, "");
			sNII = CommonTool.IsNull (sNII, "");
			sADDDATA = CommonTool.IsNull (sADDDATA, "");
			ERRMSG = CommonTool.IsNull (ERRMSG, "");
				
			O_ISOMsg = new cISO8583();
            I_ISOMsg = new cISO8583();
				
			byte[] ByteBuffer;
			int retVal,i,j,Bytes;
			string sSendText;

			try
			{
				O_ISOMsg.InitISO	();
                I_ISOMsg.InitISO	();
						
				O_ISOMsg.MsgType		= "0500".ToCharArray();
				O_ISOMsg.ProccCode		= "920000".ToCharArray();


				// OverrideOnErrors only swaps the processing code; the rest of the request is
				// identical.
				if(OverrideOnErrors)
				O_ISOMsg.ProccCode		= "920100".ToCharArray();
				




				// The batch number is zero-padded to six digits, 42 giving 000042, and goes into
				// both Batch and PrivateUse under field 60.
				O_ISOMsg.BitMap[60]		= '1';
				O_ISOMsg.Batch			= StringTool.PadL(nBatchNumber,'0',6).ToCharArray();
				O_ISOMsg.PrivateUse		= StringTool.CharArrayToString(O_ISOMsg.Batch);
				O_ISOMsg.BitMap[63]		= '1';
				// Field 63 is 17 slots, each a 3-digit count followed by a 12-digit amount in
				// minor units, 255 characters in all. Only slot 1 (sale), 2 (refund), 7 (cash), 12
				// (pay), 14 (nLoyCount and nLoyAmount) and 16 (cash back) carry inputs; the rest
				// are zero. Five sales totalling 123.45 give 005000000012345, with Convert.ToInt64
				// rounding the amount to the nearest whole unit.
				O_ISOMsg.AddData		= StringTool.PadL(nSaleCount,'0',3) + StringTool.PadL(Convert.ToInt64(nSaleAmount*100),'0',12) + 
										  StringTool.PadL(nRefundCount,'0',3) + StringTool.PadL(Convert.ToInt64(nRefundAmount*100),'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(nCashCount,'0',3) + StringTool.PadL(Convert.ToInt64(nCashAmount*100),'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(nPayCount,'0',3) + StringTool.PadL(Convert.ToInt64(nPayAmount*100),'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(nLoyCount,'0',3) + StringTool.PadL(Convert.ToInt64(nLoyAmount*100),'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(nCashBackCount,'0',3) + StringTool.PadL(Convert.ToInt64(nCashBackAmount*100),'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12);
			
				O_ISOMsg.TType			= 'D';
				O_ISOMsg.BitMap[3]		= '1';					
				O_ISOMsg.FmtType		= 'H';					
				O_ISOMsg.MsgtypeOut		= O_ISOMsg.MsgType;
				O_ISOMsg.ProccCodeOut	= O_ISOMsg.ProccCode;
				O_ISOMsg.FmtTypeOut	    = O_ISOMsg.FmtType;
				O_ISOMsg.BitMap[11]		= '1';
				O_ISOMsg.Trace			= sTrace.ToCharArray();
				O_ISOMsg.BitMap[25]		= '1';
				O_ISOMsg.PCondCode		= "00".ToCharArray();

				if (sRefNo.Length != 0)
				{
					O_ISOMsg.BitMap[37]		= '1';
					O_ISOMsg.RRN			= sRefNo; 
				}

				if (sAutID.Length != 0)
				{
					O_ISOMsg.BitMap[38]		= '1';
					O_ISOMsg.AutID			= sAutID; 
				}
					
				O_ISOMsg.BitMap[41]		= '1';
				// Unlike in Autorize, the terminal and merchant IDs go out without padding.
				O_ISOMsg.TerID			= sTerID.ToCharArray();
						
				O_ISOMsg.BitMap[42]		= '1';
				O_ISOMsg.MerID			= sMerid.ToCharArray();

				
				if (sNII.Length != 0)
				{
					O_ISOMsg.BitMap[24]		= '1';
					O_ISOMsg.NII			= sNII.ToCharArray(); 
				}
										
				O_ISOMsg.lResponse		= false;
				sSendText				= O_ISOMsg.PackISOH('H',false,ref ERRMSG);
			}
			catch (Exception ex)
			{
				ERRMSG = "Error on Entry data:" + ex.Message;
                return -100;
			}


			try
			{
				if (Client == null)
				{
					ERRMSG = "Not connected.";
					return -91;
				}

				Client.ReceiveTimeout = nTimeout;

				if (Client.Connected==true)
				{
					// Same two-byte big-endian length framing as Echo and SendMsg.
					Bytes = sSendText.Length + 2;
					sSendText =  StringTool.chr((Bytes - 2) / 256).ToString() + 
								StringTool.chr((Bytes - 2) % 256).ToString() + sSendText;
					
					ByteBuffer=null;
					ByteBuffer = new byte[Bytes];
					for (i=0; i<Bytes; i++)
					{
						ByteBuffer[i] = Convert.ToByte( StringTool.ord(sSendText[i]));
					}
					
                    if (bSSLConnection)
                        ssl.Write(ByteBuffer, 0, Bytes);
                    else
                        networkStream.Write(ByteBuffer, 0, Bytes);
					

					
				}
				else
				{
					ERRMSG = "Not connected.";
					return -91;
				}
			}
			catch (Exception ex)
			{
				ERRMSG = ex.Message;
				return -2;
			}

			try
			{
				if (Client.Connected==true)
				{					
					sSendText="";
					try
					{						
						ByteBuffer=new byte[2];

                        if (bSSLConnection)
                            Bytes = ssl.Read(ByteBuffer, 0, 2);
                        else
						    Bytes = networkStream.Read(ByteBuffer, 0, 2);

						sSendText = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(ByteBuffer, 0, Bytes);
					}
					catch(Exception ex)
					{
						ERRMSG = "No response from Host. Transaction Timed Out after " + 
											Convert.ToString(nTimeout/1000) +"seconds." + 
											ex.Message;

						sRCode = "91";
						return -1;
					}

					Client.ReceiveTimeout = 1000;

					// A short header or a failed body read leaves sSendText empty, so the branch
					// below returns -91 with response code 91.
					if (sSendText.Length == 2)
					{
						Bytes	 = StringTool.ord(sSendText[0]) * 256 + StringTool .ord(sSendText[1]);
						try
						{	
							ByteBuffer = new byte[Bytes];
                            if (bSSLConnection)
                                ssl.Read(ByteBuffer, 0, Bytes);
                            else
							    networkStream.Read(ByteBuffer, 0, Bytes);

							sSendText = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(ByteBuffer);
						}
						catch
						{
							ERRMSG = "No response from Host. Transaction Timed Out after " + 
										Convert.ToString(nTimeout/1000) +"seconds";

							sRCode = "91";
							sSendText = "";

						}
					}
					else
					{
						sSendText="";
						sRCode="91";
					}

					if (sSendText.Length != 0)
					{
						// ERRMSG receives the raw reply text even when the reply is accepted.
						ERRMSG= sSendText;
						I_ISOMsg.UnPackISOH(sSendText,false);

                        // Same digit comparison as Autorize: a 0500 request is answered by 0510.
                        int nTMsg = Convert.ToInt16((char)(O_ISOMsg.MsgType[2]));
                        int nRMsg = Convert.ToInt16((char)(I_ISOMsg.MsgType[2]));

                        if (O_ISOMsg.MsgType[1] == I_ISOMsg.MsgType[1] && nTMsg + 1 == nRMsg)
                        {
                            sAutID = I_ISOMsg.AutID;
                            sRefNo = I_ISOMsg.RRN;
                            sRCode = StringTool.CharArrayToString(I_ISOMsg.RCode);
                            // sADDDATA takes AddData, the field that carried the totals on the way
                            // out, rather than AddData48 as in Autorize.
                            sADDDATA = I_ISOMsg.AddData;

                            retVal = 0;
                        }
                        else
                        {
                            // A reply of the wrong type clears the IDs, sets response code 19 and
                            // returns -100.
                            sAutID = "";
                            sRefNo = "";
                            sRCode = "19";
                            retVal = -100;
                        }
					}
					else
					{
						ERRMSG = "No response from Host. Transaction Timed Out after " + 
									Convert.ToString(nTimeout/1000) + "seconds";
						return -91;
					}
				}
				else
				{
					ERRMSG = "Not connected.";
					return -91;			
				}

			}
			catch (Exception ex)
			{
				ERRMSG = ex.Message;
				return -3;
			}

			return retVal;
		}

		/// <summary>
		/// Sends an 0500 request with processing code 960000, carrying the same batch number and
		/// 17-slot totals layout as OpenSettle. Any non-empty reply is unpacked and returns 0
		/// without a message-type check. Failure codes follow OpenSettle, except that the
		/// wrong-type case does not arise here.
		/// </summary>
		public int CloseSettle(int nTimeout,
							   int nBatchNumber,
							   int nSaleCount,
							   double nSaleAmount, 
							   int nRefundCount, 
							   double nRefundAmount, 
							   int nPayCount, 
							   double nPayAmount, 
							   int nCashCount, 
							   double nCashAmount, 
							   int nLoyCount,
							   double nLoyAmount,
							   int nCashBackCount,
							   double nCashBackAmount,
							   string sTrace, 
							   ref string sRefNo,
							   ref string sAutID,
							   ref string sRCode,							  
							   string sTerID, 
							   string sMerid, 
							   string sNII, 
							   ref string sADDDATA,
							   ref string ERRMSG)
		{						
			sTrace = CommonTool.IsNull (sTrace, "");
			sRefNo = CommonTool.IsNull (sRefNo, "");
			sAutID = CommonTool.IsNull (sAutID, "");
			sRCode = CommonTool.IsNull (sRCode, "");
			sTerID = CommonTool.IsNull (sTerID, "");
			sMerid = CommonTool.IsNull (sMerid, "");
			sNII = CommonTool.IsNull (sNII, "");
			sADDDATA = CommonTool.IsNull (sADDDATA, "");
			ERRMSG = CommonTool.IsNull (ERRMSG, "");
				
			O_ISOMsg = new cISO8583();
            I_ISOMsg = new cISO8583();
				
			byte[] ByteBuffer;
			int retVal,i,j,Bytes;
			string sSendText;

			try
			{
				O_ISOMsg.InitISO	();
                I_ISOMsg.InitISO	();
						
				O_ISOMsg.MsgType		= "0500".ToCharArray();
				O_ISOMsg.ProccCode		= "960000".ToCharArray();
				O_ISOMsg.BitMap[60]		= '1';
				// As in OpenSettle, the batch number becomes six zero-padded digits held in Batch
				// and PrivateUse.
				O_ISOMsg.Batch			= StringTool.PadL(nBatchNumber,'0',6).ToCharArray();
				O_ISOMsg.PrivateUse		= StringTool.CharArrayToString(O_ISOMsg.Batch);
				O_ISOMsg.BitMap[63]		= '1';
				// Same 255-character totals layout as OpenSettle; the two builders must change
				// together if a slot moves.
				O_ISOMsg.AddData		= StringTool.PadL(nSaleCount,'0',3) + StringTool.PadL(Convert.ToInt64(nSaleAmount*100),'0',12) + 
										  StringTool.PadL(nRefundCount,'0',3) + StringTool.PadL(Convert.ToInt64(nRefundAmount*100),'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(nCashCount,'0',3) + StringTool.PadL(Convert.ToInt64(nCashAmount*100),'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(nPayCount,'0',3) + StringTool.PadL(Convert.ToInt64(nPayAmount*100),'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(nLoyCount,'0',3) + StringTool.PadL(Convert.ToInt64(nLoyAmount*100),'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12) + 
										  StringTool.PadL(nCashBackCount,'0',3) + StringTool.PadL(Convert.ToInt64(nCashBackAmount*100),'0',12) + 
										  StringTool.PadL(0,'0',3) + StringTool.PadL(0,'0',12);
			
				O_ISOMsg.TType			= 'D';
				O_ISOMsg.BitMap[3]		= '1';					
				O_ISOMsg.FmtType		= 'H';			
				O_ISOMsg.MsgtypeOut		= O_ISOMsg.MsgType;
				O_ISOMsg.ProccCodeOut	= O_ISOMsg.ProccCode;
				O_ISOMsg.FmtTypeOut	    = O_ISOMsg.FmtType;
				O_ISOMsg.BitMap[11]		= '1';
				O_ISOMsg.Trace			= sTrace.ToCharArray();
				O_ISOMsg.BitMap[25]		= '1';
				O_ISOMsg.PCondCode		= "00".ToCharArray();

				if (sRefNo.Length != 0)
				{
					O_ISOMsg.BitMap[37]		= '1';
					O_ISOMsg.RRN			= sRefNo; 
				}

				if (sAutID.Length != 0)
				{
					O_ISOMsg.BitMap[38]		= '1';
					O_ISOMsg.AutID			= sAutID; 
				}
					
				O_ISOMsg.BitMap[41]		= '1';
				// The terminal and merchant IDs go out unpadded, as in OpenSettle.
				O_ISOMsg.TerID			= sTerID.ToCharArray();
						
				O_ISOMsg.BitMap[42]		= '1';
				O_ISOMsg.MerID			= sMerid.ToCharArray();

				
				if (sNII.Length != 0)
				{
					O_ISOMsg.BitMap[24]		= '1';
					O_ISOMsg.NII			= sNII.ToCharArray(); 
				}
										
				O_ISOMsg.lResponse		= false;
				sSendText				= O_ISOMsg.PackISOH('H',false,ref ERRMSG);
			}
			catch (Exception ex)
			{
				ERRMSG = "Error on Entry data:" + ex.Message;
                return -100;
			}


			try
			{
				if (Client == null)
				{
					ERRMSG = "Not connected.";
					return -91;
				}

				Client.ReceiveTimeout = nTimeout;

				if (Client.Connected==true)
				{
					Bytes = sSendText.Length + 2;
					sSendText =  StringTool.chr((Bytes - 2) / 256).ToString() + 
								StringTool.chr((Bytes - 2) % 256).ToString() + sSendText;
					
					ByteBuffer=null;
					ByteBuffer = new byte[Bytes];
					for (i=0; i<Bytes; i++)
					{
						ByteBuffer[i] = Convert.ToByte( StringTool.ord(sSendText[i]));
					}
					
                    if (bSSLConnection)
                        ssl.Write(ByteBuffer, 0, Bytes);
                    else
                        networkStream.Write(ByteBuffer, 0, Bytes);

				}
				else
				{
					ERRMSG = "Not connected.";
					return -91;
				}
			}
			catch (Exception ex)
			{
				ERRMSG = ex.Message;
				return -2;
			}

			try
			{
				if (Client.Connected==true)
				{					
					sSendText="";
					try
					{						
						ByteBuffer=new byte[2];

                        if (bSSLConnection)
                            Bytes = ssl.Read(ByteBuffer, 0, 2);
                        else
						    Bytes = networkStream.Read(ByteBuffer, 0, 2);

						sSendText = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(ByteBuffer, 0, Bytes);
					}
					catch(Exception ex)
					{
						ERRMSG = "No response from Host. Transaction Timed Out after " + 
											Convert.ToString(nTimeout/1000) +"seconds." + 
											ex.Message;

						sRCode = "91";
						return -1;
					}

					Client.ReceiveTimeout = 1000;

					// A header of fewer than two bytes leaves sSendText empty, which ends in -91
					// with response code 91.
					if (sSendText.Length == 2)
					{
						Bytes	 = StringTool.ord(sSendText[0]) * 256 + StringTool .ord(sSendText[1]);
						try
						{	
							ByteBuffer = new byte[Bytes];

                            if (bSSLConnection)
                                ssl.Read(ByteBuffer, 0, Bytes);
                            else
							    networkStream.Read(ByteBuffer, 0, Bytes);

							sSendText = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(ByteBuffer);
						}
						catch
						{
							ERRMSG = "No response from Host. Transaction Timed Out after " + 
										Convert.ToString(nTimeout/1000) +"seconds";

							sRCode = "91";
							sSendText = "";

						}
					}
					else
					{
						sSendText="";
						sRCode="91";
					}

					if (sSendText.Length != 0)
					{
						// ERRMSG receives the raw reply, and any reply that unpacks returns 0
						// whatever its type.
						ERRMSG=sSendText;
						I_ISOMsg.UnPackISOH(sSendText,false);
						sAutID = I_ISOMsg.AutID;
						sRefNo = I_ISOMsg.RRN;
						sRCode = StringTool.CharArrayToString(I_ISOMsg.RCode);
						sADDDATA = I_ISOMsg.AddData;

						retVal = 0;
					}
					else
					{
						ERRMSG = "No response from Host. Transaction Timed Out after " + 
									Convert.ToString(nTimeout/1000) + "seconds";
						return -91;
					}
				}
				else
				{
					ERRMSG = "Not connected.";
					return -91;			
				}

			}
			catch (Exception ex)
			{
				ERRMSG = ex.Message;
				return -3;
			}

			return retVal;
		}
		
		/// <summary>
		/// Sends one stored transaction as an 0320 message, with the original trace number carried
		/// in PrivateUse. Only S, C, P, M and N are accepted, and the account types go into the
		/// processing code as given, without the trimming and cutting Autorize applies. Any
		/// non-empty reply returns 0 and sends the host's response code and field 48 data back
		/// through sRCode and sADDDATA. -999 marks an unknown sTType, and the other failure codes
		/// follow Echo.
		/// </summary>
		public int BatchUpload(int nTimeout,
							   char sTType, 
							   string sPan, 
							   double nAmount,
							   double nTipAmount,
							   double nTaxAmount,
							   double nTaxAmount2,
							   double nCashBackAmt,
							   string sTrace, 
							   string sInvoice,
							   string sOriTrace,
							   string sEDate, 
							   string sTrack2, 
							   string sRefNo, 
							   string sAutID, 
							   ref string sRCode, 
							   string sTerID, 
							   string sMerid, 
							   string sProduct,
							   string sNII, 
							   ref string sADDDATA,
							   ref string ERRMSG,							   
							   string sExtRefno,
							   string sLDATE, string sLTIME,
							   string sSAccountNumber,
							   string sDAccountNumber)
		{						
			sTrace = CommonTool.IsNull (sTrace, "");
			sRefNo = CommonTool.IsNull (sRefNo, "");
			sAutID = CommonTool.IsNull (sAutID, "");
			sRCode = CommonTool.IsNull (sRCode, "");
			sTerID = CommonTool.IsNull (sTerID, "");
			sMerid = CommonTool.IsNull (sMerid, "");
			sNII = CommonTool.IsNull (sNII, "");
			sADDDATA = CommonTool.IsNull (sADDDATA, "");
			ERRMSG = CommonTool.IsNull (ERRMSG, "");
			sPan = CommonTool.IsNull(sPan,"");
			sOriTrace = CommonTool.IsNull(sOriTrace,"");
			sEDate = CommonTool.IsNull(sEDate,"");
			sTrack2 = CommonTool.IsNull(sTrack2,"");
			sAutID = CommonTool.IsNull(sAutID,"");
			sProduct = CommonTool.IsNull(sProduct,"");
			sExtRefno = CommonTool.IsNull(sExtRefno,"");			
			sInvoice = CommonTool.IsNull(sInvoice,"");
			sLDATE = CommonTool.IsNull(sLDATE,"");
			sLTIME = CommonTool.IsNull(sLTIME,"");
			
			
			O_ISOMsg = new cISO8583();
            I_ISOMsg = new cISO8583();
				// The original trace goes through StringTool.PadStrL with '0' and 6 before it is
				// placed in PrivateUse.
				sOriTrace = StringTool.PadStrL(sOriTrace,'0',6);
			byte[] ByteBuffer;
			int retVal,i,j,Bytes;
			string sSendText;

			try
			{
				O_ISOMsg.InitISO	();
                I_ISOMsg.InitISO();
						
				O_ISOMsg.MsgType		= "0320".ToCharArray();
				// TType D is replaced by sTType further down, once the processing code has been
				// chosen.
				O_ISOMsg.TType			= 'D';
				
				// The processing code uses the same first two digits per type as a first-time
				// Autorize request, followed by the two account types.
				switch (sTType)
				{
					case 'S':
						O_ISOMsg.ProccCode		= ("00" + sSAccountNumber + sDAccountNumber).ToCharArray();
						break;
					case 'C':
						O_ISOMsg.ProccCode		= ("01" + sSAccountNumber + sDAccountNumber).ToCharArray();
						break;
					case 'P':
						O_ISOMsg.ProccCode		= ("21" + sSAccountNumber + sDAccountNumber).ToCharArray();
						break;
					case 'M':
						O_ISOMsg.ProccCode	= ("80" + sSAccountNumber + sDAccountNumber).ToCharArray();
						break;
					case 'N':
						O_ISOMsg.ProccCode		= ("85" + sSAccountNumber + sDAccountNumber).ToCharArray();
						break;
					default:
						ERRMSG = "Invalid sTTYPE parameter specified. Valid values are S C P";
						retVal =  -999;
						return retVal;
				}

                // PrivateUse, field 60, holds the message type 0200 followed by the original
                // trace: trace 000123 gives 0200000123, passed through StringTool.PadStrR with a
                // space and 22.
                O_ISOMsg.PrivateUse = StringTool.PadStrR("0200" + sOriTrace, ' ', 22);
                O_ISOMsg.BitMap[60] = '1';
				O_ISOMsg.BitMap[3]		= '1';
				O_ISOMsg.FmtType		= 'H';
				O_ISOMsg.MsgtypeOut		= O_ISOMsg.MsgType;
				O_ISOMsg.ProccCodeOut	= O_ISOMsg.ProccCode;
				O_ISOMsg.FmtTypeOut		= O_ISOMsg.FmtType;
				O_ISOMsg.TType			= sTType;
				
				if (sPan.Length != 0)
				{
					O_ISOMsg.BitMap[2]		= '1';
					O_ISOMsg.PAN			= sPan; 
				}
				
				O_ISOMsg.BitMap[4]		= '1';
				O_ISOMsg.Amount			= nAmount;

              
				O_ISOMsg.BitMap[11]		= '1';
				O_ISOMsg.Trace			= sTrace.ToCharArray();
							
					
				if (sEDate.Length != 0)
				{
					O_ISOMsg.BitMap[14]		= '1';
					O_ISOMsg.ExpDate		= sEDate.ToCharArray(); 
				}
			
				// The local date and time of the stored transaction go in fields 13 and 12 when
				// supplied.
				if (sLDATE.Length != 0)
				{
					O_ISOMsg.BitMap[13]		= '1';
					O_ISOMsg.LocalDate		= sLDATE.ToCharArray(); 
				}

				if (sLTIME.Length != 0)
				{
					O_ISOMsg.BitMap[12]		= '1';
					O_ISOMsg.LocalTime		= sLTIME.ToCharArray(); 
				}

				if (sEDate.Length != 0)
				{
					O_ISOMsg.BitMap[14]		= '1';
					O_ISOMsg.ExpDate		= sEDate.ToCharArray(); 
				}

				// The entry mode is 022 when track 2 data is present and 012 otherwise; neither
				// EMV tags nor an explicit mode are considered here.
				if (sTrack2.Length != 0)
				{
					O_ISOMsg.BitMap[35]		= '1';
					O_ISOMsg.Track2			= sTrack2;
					O_ISOMsg.Entry			= "022".ToCharArray();
					O_ISOMsg.BitMap[22]		= '1';
				}

				if (sTrack2.Length == 0)
				{
					O_ISOMsg.Entry			= "012".ToCharArray();
					O_ISOMsg.BitMap[22]		= '1';
				}

			
				O_ISOMsg.BitMap[25]		= '1';
				O_ISOMsg.PCondCode		= "00".ToCharArray(); 

				if (sTrack2.Length != 0)
				{
					O_ISOMsg.BitMap[35]		= '1';
					O_ISOMsg.Track2			= sTrack2; 
				}

				if (sRefNo.Length != 0)
				{
					O_ISOMsg.BitMap[37]		= '1';
					O_ISOMsg.RRN			= sRefNo; 
				}

				if (sAutID.Length != 0)
				{
					O_ISOMsg.BitMap[38]		= '1';
					O_ISOMsg.AutID			= sAutID; 
				}
					
				O_ISOMsg.BitMap[41]		= '1';
				O_ISOMsg.TerID			= sTerID.ToCharArray();
						
				O_ISOMsg.BitMap[42]		= '1';
				O_ISOMsg.MerID			= sMerid.ToCharArray();

				if (sProduct.Length != 0)
				{
					O_ISOMsg.BitMap[61]		= '1';
					O_ISOMsg.Product		= sProduct; 
				}

				if (sNII.Length != 0)
				{
					O_ISOMsg.BitMap[24]		= '1';
					O_ISOMsg.NII			= sNII.ToCharArray(); 
				}
					
				if (sADDDATA.Length != 0)
				{
					O_ISOMsg.BitMap[48]		= '1';
					O_ISOMsg.AddData48	    = sADDDATA; 
				}

				if(sInvoice.Length !=0)
				{
					O_ISOMsg.BitMap[62]		= '1';
					O_ISOMsg.Invoice = sInvoice; 				
				}

				O_ISOMsg.lResponse		= false;

				// Tip, tax, second tax and cash back use the same minor-unit, 12-digit encoding
				// and the same tags as in Autorize, with the same Int32 range limit.
				if (nTipAmount > 0)
				{
					O_ISOMsg.AddAmount = StringTool.PadL(Convert.ToInt32(nTipAmount*100),'0',12);
					O_ISOMsg.BitMap[54]		= '1';
				}

				if (nTaxAmount > 0)
				{
                    O_ISOMsg.AddDataTags.Add("39", StringTool.PadL(Convert.ToInt32(nTaxAmount * 100), '0', 12));
                    O_ISOMsg.BitMap[63] = '1';
				}

				if (nTaxAmount2 > 0)
                {
                    O_ISOMsg.AddDataTags.Add("40", StringTool.PadL(Convert.ToInt32(nTaxAmount2 * 100), '0', 12));
                    O_ISOMsg.BitMap[63] = '1';
				}

				if (nCashBackAmt > 0)
                {
                    O_ISOMsg.AddDataTags.Add("41", StringTool.PadL(Convert.ToInt32(nCashBackAmt * 100), '0', 12));
                    O_ISOMsg.BitMap[63] = '1';
				}
					
        	    // The external reference is trimmed and sent as tag ER in field 120, which also
        	    // needs the secondary bitmap flag.
        	    if (sExtRefno.Length != 0)
				{
                    O_ISOMsg.AddDataTags2.Add("ER", sExtRefno.Trim());
		            O_ISOMsg.BitMap[120]	= '1';
		            O_ISOMsg.BitMap[1]		= '1';
				}
				

				sSendText                   = O_ISOMsg.PackISOH('H',false,ref ERRMSG);
			}
			catch (Exception ex)
			{
				ERRMSG = "Error on Entry data:" + ex.Message;
                return  -100;
			}

			try
			{
				if (Client == null)
				{
					ERRMSG = "Not connected.";
					return -91;
				}

				Client.ReceiveTimeout = nTimeout;

				if (Client.Connected==true)
				{
					// Same two-byte big-endian length framing as the other request methods.
					Bytes = sSendText.Length + 2;
					sSendText =  StringTool.chr((Bytes - 2)  / 256).ToString() + 
								StringTool.chr((Bytes - 2) % 256).ToString() + sSendText;
					
					ByteBuffer=null;
					ByteBuffer = new byte[Bytes];
					for (i=0; i<Bytes; i++)
					{
						ByteBuffer[i] = Convert.ToByte( StringTool.ord(sSendText[i]));
					}

                    if (bSSLConnection)
                        ssl.Write(ByteBuffer, 0, Bytes);
                    else
                        networkStream.Write(ByteBuffer, 0, Bytes);
					
				}
				else
				{
					ERRMSG = "Not connected.";
					return -91;
				}
			}
			catch (Exception ex)
			{
				ERRMSG = ex.Message;
				return -2;
			}

			try
			{
				if (Client.Connected==true)
				{					
					sSendText="";
					try
					{						
						ByteBuffer=new byte[2];

                        if (bSSLConnection)
                            Bytes = ssl.Read(ByteBuffer, 0, 2);
                        else
						    Bytes = networkStream.Read(ByteBuffer, 0, 2);

						sSendText = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(ByteBuffer, 0, Bytes);
					}
					catch(Exception ex)
					{
						ERRMSG = "No response from Host. Transaction Timed Out after " + 
											Convert.ToString(nTimeout/1000) +"seconds." + 
											ex.Message;

						sRCode = "91";
						return -1;
					}

					Client.ReceiveTimeout = 1000;

					// A header of fewer than two bytes, or a failed body read, leaves sSendText
					// empty and ends in -91 with response code 91.
					if (sSendText.Length == 2)
					{
						Bytes	 = StringTool.ord(sSendText[0]) * 256 + StringTool .ord(sSendText[1]);
						try
						{	
							ByteBuffer = new byte[Bytes];

                            if (bSSLConnection)
                                ssl.Read(ByteBuffer, 0, Bytes);
                            else
							    networkStream.Read(ByteBuffer, 0, Bytes);

							sSendText = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(ByteBuffer);
						}
						catch
						{
							ERRMSG = "No response from Host. Transaction Timed Out after " + 
										Convert.ToString(nTimeout/1000) +"seconds";

							sRCode = "91";
							sSendText = "";

						}
					}
					else
					{
						sSendText="";
						sRCode="91";
					}

					// Any reply that unpacks returns 0; of the values copied from it, only sRCode
					// and sADDDATA are ref parameters that reach the caller.
					if (sSendText.Length != 0)
					{

						// ERRMSG receives the raw reply text.
						ERRMSG=sSendText;

						I_ISOMsg.UnPackISOH(sSendText,false);
						nAmount = I_ISOMsg.Amount;
						sAutID = I_ISOMsg.AutID;
						sRefNo = I_ISOMsg.RRN;
						sRCode = StringTool.CharArrayToString(I_ISOMsg.RCode);
						sADDDATA = I_ISOMsg.AddData48;

						retVal = 0;
					}
					else
					{
						ERRMSG = "No response from Host. Transaction Timed Out after " + 
									Convert.ToString(nTimeout/1000) + "seconds";
						return -91;
					}
				}
				else
				{
					ERRMSG = "Not connected.";
					return -91;			
				}

			}
			catch (Exception ex)
			{
				ERRMSG = ex.Message;
				return -3;
			}

			return retVal;
		}
	}
}
