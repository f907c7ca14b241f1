/*
 * Encodes and decodes a fixed-width response record in two versions, 424 and 489 bytes. makeStream
 * writes the fields into a private buffer that getStream exposes. setData stores received bytes
 * and picks the version from their length, and readStream parses them back. Both methods share one
 * field order, so a width change must be made in each.
 */
namespace PELNODEX.Authorizer.Framework.StreamFormats
{
	#region using
	using System;
	using System.Xml.Serialization;
	using PELNODEX.Authorizer.Framework.XmlOperator;
	using PELNODEX.Authorizer.Framework.Utility;
	#endregion

	public class clsPelnodexClientResponse : clsPelnodexResponse, IDisposable
	{
		/// <summary>
		/// Picks the 424-byte or 489-byte layout; setData overwrites it from the received length.
		/// </summary>
		public pelnodexInterfaseVersion interfaceVersion;

		/// <summary>
		/// getStream returns this array itself; setData with an unchanged length copies into it in
		/// place.
		/// </summary>
		private byte[] data;

		private bool disposed = false;

		# region Constructor
		/// <summary>
		/// hostTime and hostDate come from the local clock at construction, formatted HHmmss and
		/// MMddyyyy to fill their 6- and 8-byte fields exactly; the description defaults to an
		/// error text that stays unless a caller replaces it.
		/// </summary>
		public clsPelnodexClientResponse()
			: base()
		{
			interfaceVersion = pelnodexInterfaseVersion.Version_1_0;

			responseCode = "";
			responseCodeDescription = "ERROR EN SISTEMA";
			hostTime = System.DateTime.Now.ToString("HHmmss");
			hostDate = System.DateTime.Now.ToString("MMddyyyy");
			referenceNumber = "";
			authorizationNumber = "";
			systemTraceNumber = "";
			securityCodeValidation = "";
			zipCodeValidation = "";
			addressValidation = "";
			avsValidation = "";
			salesAmount = "";
			refundsAmount = "";
			salesTransactions = "";
			refundsTransactions = "";
			clientName = "";
			balanceAmount = "";
			confirmNumber = "";
			giftMessage = "";
			detResponseCode = "";
			detResponseCodeDescription = "";
			fraudScore = "";

			inquiryType = "";
			inquiryAmount1 = "";
			inquiryAmount2 = "";
			inquiryAmount3 = "";
			inquiryAmount4 = "";
			inquiryAmount5 = "";
			inquiryAmount6 = "";
			inquiryAmount7 = "";
			inquiryAmount8 = "";
			inquiryCurrency1 = "";
			inquiryCurrency2 = "";
			inquiryCashPayDate = "";
			inquiryMinPayDate = "";
		}
		# endregion

		~clsPelnodexClientResponse()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			//	This dispose is initiated by user code.
			Dispose(true);

			//	We've cleaned up, no need for GC to finalize.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Drops the buffer reference only when called from Dispose; the flag is set on every path.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this.disposed)
			{
				if (disposing)
				{
					if (data != null)
						data = null;
				}
			}
			this.disposed = true;
		}

		/// <summary>
		/// Only lengths 424 and 489 are accepted, with no first-byte check; any other length
		/// returns false and leaves data untouched. len must not exceed stream's length.
		/// </summary>
		public bool setData(byte[] stream, int len)
		{
			bool ret_value = false;

			switch (len)
			{
				case 424:
					interfaceVersion = pelnodexInterfaseVersion.Version_1_0;
					ret_value = true;
					break;
				case 489:
					interfaceVersion = pelnodexInterfaseVersion.Version_2_0;
					ret_value = true;
					break;
			}

			if (ret_value)
			{
				Array.Resize(ref data, len);
				Array.Copy(stream, data, len);
			}

			return ret_value;
		}

		/// <summary>
		/// Null before makeStream or setData has run and after Dispose.
		/// </summary>
		public byte[] getStream()
		{
			return data;
		}

		/// <summary>
		/// Any version other than the two known ones leaves data as it was, so a null buffer throws
		/// at the first copy.
		/// </summary>
		public void makeStream()
		{
			int index = 0;
			switch (interfaceVersion)
			{
				case pelnodexInterfaseVersion.Version_1_0:
					data = new byte[424];
					break;
				case pelnodexInterfaseVersion.Version_2_0:
					data = new byte[489];
					break;
			}

			// The common fields fill a version 1 buffer exactly up to 424: for example, security
			// code validation spans 70-139 and the gift message 384-423.
			Array.Copy(stringFunctions.getBytesFromString(responseCode, 2), 0, data, index, 2);
			index += 2;
			Array.Copy(stringFunctions.getBytesFromString(responseCodeDescription, 30), 0, data, index, 30);
			index += 30;
			Array.Copy(stringFunctions.getBytesFromString(hostTime, 6), 0, data, index, 6);
			index += 6;
			Array.Copy(stringFunctions.getBytesFromString(hostDate, 8), 0, data, index, 8);
			index += 8;
			Array.Copy(stringFunctions.getBytesFromString(referenceNumber, 12), 0, data, index, 12);
			index += 12;
			Array.Copy(stringFunctions.getBytesFromString(authorizationNumber, 6), 0, data, index, 6);
			index += 6;
			Array.Copy(stringFunctions.getBytesFromString(systemTraceNumber, 6), 0, data, index, 6);
			index += 6;
			Array.Copy(stringFunctions.getBytesFromString(securityCodeValidation, 70), 0, data, index, 70);
			index += 70;
			Array.Copy(stringFunctions.getBytesFromString(zipCodeValidation, 40), 0, data, index, 40);
			index += 40;
			Array.Copy(stringFunctions.getBytesFromString(addressValidation, 40), 0, data, index, 40);
			index += 40;
			Array.Copy(stringFunctions.getBytesFromString(avsValidation, 70), 0, data, index, 70);
			index += 70;
			Array.Copy(stringFunctions.getBytesFromString(salesAmount, 12), 0, data, index, 12);
			index += 12;
			Array.Copy(stringFunctions.getBytesFromString(refundsAmount, 12), 0, data, index, 12);
			index += 12;
			Array.Copy(stringFunctions.getBytesFromString(salesTransactions, 6), 0, data, index, 6);
			index += 6;
			Array.Copy(stringFunctions.getBytesFromString(refundsTransactions, 6), 0, data, index, 6);
			index += 6;
			Array.Copy(stringFunctions.getBytesFromString(clientName, 26), 0, data, index, 26);
			index += 26;
			Array.Copy(stringFunctions.getBytesFromString(balanceAmount, 12), 0, data, index, 12);
			index += 12;
			Array.Copy(stringFunctions.getBytesFromString(confirmNumber, 20), 0, data, index, 20);
			index += 20;
			Array.Copy(stringFunctions.getBytesFromString(giftMessage, 40), 0, data, index, 40);
			index += 40;

			// Version 2 adds fields of 3, 50 and 12 bytes at 424-488, the extra 65 bytes.
			if (interfaceVersion == pelnodexInterfaseVersion.Version_2_0)
			{
				Array.Copy(stringFunctions.getBytesFromString(detResponseCode, 3), 0, data, index, 3);
				index += 3;
				Array.Copy(stringFunctions.getBytesFromString(detResponseCodeDescription, 50), 0, data, index, 50);
				index += 50;
				Array.Copy(stringFunctions.getBytesFromString(fraudScore, 12), 0, data, index, 12);
				index += 12;
			}
		}

		/// <summary>
		/// No exception handling here, so a null or short buffer throws to the caller; the layout
		/// follows interfaceVersion as setData set it.
		/// </summary>
		public void readStream()
		{
			int index = 0;
			// Every field except the reference number is trimmed of trailing spaces; the reference
			// number keeps any padding bytesToString returns.
			responseCode = stringFunctions.bytesToString(data, index, 2).TrimEnd();
			index += 2;
			responseCodeDescription = stringFunctions.bytesToString(data, index, 30).TrimEnd();
			index += 30;
			hostTime = stringFunctions.bytesToString(data, index, 6).TrimEnd();
			index += 6;
			hostDate = stringFunctions.bytesToString(data, index, 8).TrimEnd();
			index += 8;
			referenceNumber = stringFunctions.bytesToString(data, index, 12);
			index += 12;
			authorizationNumber = stringFunctions.bytesToString(data, index, 6).TrimEnd();
			index += 6;
			systemTraceNumber = stringFunctions.bytesToString(data, index, 6).TrimEnd();
			index += 6;
			securityCodeValidation = stringFunctions.bytesToString(data, index, 70).TrimEnd();
			index += 70;
			zipCodeValidation = stringFunctions.bytesToString(data, index, 40).TrimEnd();
			index += 40;
			addressValidation = stringFunctions.bytesToString(data, index, 40).TrimEnd();
			index += 40;
			avsValidation = stringFunctions.bytesToString(data, index, 70).TrimEnd();
			index += 70;
			salesAmount = stringFunctions.bytesToString(data, index, 12).TrimEnd();
			index += 12;
			refundsAmount = stringFunctions.bytesToString(data, index, 12).TrimEnd();
			index += 12;
			salesTransactions = stringFunctions.bytesToString(data, index, 6).TrimEnd();
			index += 6;
			refundsTransactions = stringFunctions.bytesToString(data, index, 6).TrimEnd();
			index += 6;
			clientName = stringFunctions.bytesToString(data, index, 26).TrimEnd();
			index += 26;
			balanceAmount = stringFunctions.bytesToString(data, index, 12).TrimEnd();
			index += 12;
			confirmNumber = stringFunctions.bytesToString(data, index, 20).TrimEnd();
			index += 20;
			giftMessage = stringFunctions.bytesToString(data, index, 40).TrimEnd();
			index += 40;

			// A version 2 read needs all 489 bytes; a version 1 record stops after the gift
			// message.
			if (interfaceVersion == pelnodexInterfaseVersion.Version_2_0)
			{
				detResponseCode = stringFunctions.bytesToString(data, index, 3).TrimEnd();
				index += 3;
				detResponseCodeDescription = stringFunctions.bytesToString(data, index, 50).TrimEnd();
				index += 50;
				fraudScore = stringFunctions.bytesToString(data, index, 12).TrimEnd();
				index += 12;
			}
		}
	}
}
