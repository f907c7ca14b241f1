/*
 * Encodes and decodes a fixed-width binary client request whose layout depends on
 * interfaceVersion. To send, callers set the public fields and interfaceVersion, call makeStream,
 * then take the buffer with getStream. To receive, setData copies the raw bytes and picks the
 * version from their length, and readStream parses them back into the fields.
 */
namespace PELNODEX.Authorizer.Framework.StreamFormats
{
	#region using
	using System;
	using PELNODEX.Authorizer.Framework.XmlOperator;
	using PELNODEX.Authorizer.Framework.Utility;
	#endregion

	/// <summary>
	/// Fixed-length request record in three versions of 336, 481 and 723 bytes. Offsets are
	/// cumulative, so changing one width shifts every later field in both makeStream and
	/// readStream.
	/// </summary>
	public class clsPelnodexClientRequest : clsPelnodexRequest, IDisposable
	{
		/// <summary>
		/// These lengths size the buffer in makeStream and identify the version in setData. Each
		/// version writes one byte fewer (335, 480, 722), so the last byte stays zero.
		/// </summary>
		public const int lenVersion1 = 336;
		public const int lenVersion2 = 481;
		public const int lenVersion3 = 723;

		/// <summary>
		/// Each enum below is stored as one byte by a cast, so only values 0 to 255 survive the
		/// round trip.
		/// </summary>
		public pelnodexSender clientType;
		public pelnodexTransactionType transactionType;
		public pelnodexEntryMode entryMode;
		public pelnodexSaleType cashType;
		public pelnodexPointsType pointsType;
		public pelnodexSettlementType settlementType;
		public pelnodexInterfaseVersion interfaceVersion;
		public pelnodexPinEntryMode pinEntryMode;
		public pelnodexDeviceType deviceType;

		/// <summary>
		/// getStream returns this array itself, not a copy, and setData with an unchanged length
		/// writes into it in place.
		/// </summary>
		private byte[] data;

		private bool disposed = false;


		# region Constructor
		/// <summary>
		/// Gives the string fields starting values so makeStream can encode a fresh object: amounts
		/// "0.0", check flags "0", the rest empty; transactionType keeps its enum default.
		/// </summary>
		public clsPelnodexClientRequest()
			: base()
		{
			clientType = pelnodexSender.Client;
			entryMode = pelnodexEntryMode.Magnetic;
			cashType = pelnodexSaleType.Sale;
			settlementType = pelnodexSettlementType.Trailer;
			pointsType = pelnodexPointsType.Sale;
			interfaceVersion = pelnodexInterfaseVersion.Version_1_0;
			pinEntryMode = pelnodexPinEntryMode.Swiped;
			deviceType = pelnodexDeviceType.Standard;
			terminalId = "";
			accountNumber = "";
			expirationDate = "";
			totalAmount = "0.0";
			taxAmount = "0.0";
			tipAmount = "0.0";
			cashAmount = "0.0";
			currency = "";
			paymentType = "";
			remittanceCode = "";
			clientId = "";
			cashier = "";
			till = "";
			phoneNumber = "";
			pointsPlan = "";
			invoice = "";
			track1 = "";
			track2 = "";
			track3 = "";
			securityCodeEntry = "0";
			securityCode = "";
			securityValidationResponse = "0";
			avsEntry = "0";
			postalCode = "";
			address = "";
			ECI = "";
			CAVV = "";
			XID = "";
			orderNumber = "";
			orderId = "";
			keyLabel = "";
			authorizationNumber = "";
			referenceNumber = "";
			systemTraceNumber = "";
		}
		# endregion

		~clsPelnodexClientRequest()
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
		/// With disposing true, the buffer reference is dropped, so getStream then returns null;
		/// the flag is set on every path, so repeat calls do nothing.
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
		/// Allocates a zero-filled buffer and writes each field at a running offset; returns true
		/// whenever it does not throw.
		/// </summary>
		public bool makeStream()
		{
			int index = 0;
			// Only the three known versions allocate; any other value leaves data as it was, and a
			// null buffer then throws on the first write.
			switch (interfaceVersion)
			{
				case pelnodexInterfaseVersion.Version_1_0:
					data = new byte[lenVersion1];
					break;
				case pelnodexInterfaseVersion.Version_2_0:
					data = new byte[lenVersion2];
					break;
				case pelnodexInterfaseVersion.Version_3_0:
					data = new byte[lenVersion3];
					break;
			}

			data[0] = (byte)clientType;
			data[1] = (byte)transactionType;
			data[2] = (byte)entryMode;

			data[3] = (byte)cashType;

			// Bytes 4 and 5 stay zero, and readStream skips them by jumping straight to offset 6.
			data[4] = (byte)0;
			data[5] = (byte)0;
			index = 6;

			// Array.Copy takes exactly the field width, so getBytesFromString must return at least
			// that many bytes. Offsets: account 6-25, total 26-37, expiration 38-41, terminal
			// 42-49, then zeros at 50-51.
			Array.Copy(stringFunctions.getBytesFromString(accountNumber, 20), 0, data, index, 20);
			index += 20;
			Array.Copy(stringFunctions.getBytesFromString(totalAmount, 12), 0, data, index, 12);
			index += 12;
			Array.Copy(stringFunctions.getBytesFromString(expirationDate, 4), 0, data, index, 4);
			index += 4;
			Array.Copy(stringFunctions.getBytesFromString(terminalId, 8), 0, data, index, 8);
			index += 8;

			data[index] = (byte)0;
			data[index + 1] = (byte)0;
			index += 2;

			//	Obtiene track 1
			if (interfaceVersion == pelnodexInterfaseVersion.Version_3_0)
			{
				// Version 3 widens track 1 from 76 to 220 bytes, ending it at 271 instead of 127
				// and moving every later offset by 144.
				Array.Copy(stringFunctions.getBytesFromString(track1, 220), 0, data, index, 220);
				index += 220;
			}
			else
			{
				Array.Copy(stringFunctions.getBytesFromString(track1, 76), 0, data, index, 76);
				index += 76;
			}

			// A second zero pair sits between the tracks, at 128-129, or at 272-273 for version 3.
			data[index] = (byte)0;
			data[index + 1] = (byte)0;
			index += 2;

			//	Obtiene track 2
			if (interfaceVersion == pelnodexInterfaseVersion.Version_3_0)
			{
				// Version 3 track 2 takes 120 bytes instead of 38, so tax amount starts at 394
				// rather than 168.
				Array.Copy(stringFunctions.getBytesFromString(track2, 120), 0, data, index, 120);
				index += 120;
			}
			else
			{
				Array.Copy(stringFunctions.getBytesFromString(track2, 38), 0, data, index, 38);
				index += 38;
			}

			// These 21 fields total 166 bytes in every version, bringing the index to 334 for
			// versions 1 and 2 and 560 for version 3.
			Array.Copy(stringFunctions.getBytesFromString(taxAmount, 12), 0, data, index, 12);
			index += 12;
			Array.Copy(stringFunctions.getBytesFromString(tipAmount, 12), 0, data, index, 12);
			index += 12;
			Array.Copy(stringFunctions.getBytesFromString(cashAmount, 12), 0, data, index, 12);
			index += 12;
			Array.Copy(stringFunctions.getBytesFromString(referenceNumber, 12), 0, data, index, 12);
			index += 12;
			Array.Copy(stringFunctions.getBytesFromString(authorizationNumber, 6), 0, data, index, 6);
			index += 6;
			Array.Copy(stringFunctions.getBytesFromString(systemTraceNumber, 6), 0, data, index, 6);
			index += 6;
			Array.Copy(stringFunctions.getBytesFromString(securityCodeEntry, 1), 0, data, index, 1);
			index += 1;
			Array.Copy(stringFunctions.getBytesFromString(securityValidationResponse, 1), 0, data, index, 1);
			index += 1;
			Array.Copy(stringFunctions.getBytesFromString(securityCode, 4), 0, data, index, 4);
			index += 4;
			Array.Copy(stringFunctions.getBytesFromString(avsEntry, 1), 0, data, index, 1);
			index += 1;
			Array.Copy(stringFunctions.getBytesFromString(postalCode, 10), 0, data, index, 10);
			index += 10;
			Array.Copy(stringFunctions.getBytesFromString(address, 20), 0, data, index, 20);
			index += 20;
			Array.Copy(stringFunctions.getBytesFromString(invoice, 12), 0, data, index, 12);
			index += 12;
			Array.Copy(stringFunctions.getBytesFromString(currency, 1), 0, data, index, 1);
			index += 1;
			Array.Copy(stringFunctions.getBytesFromString(paymentType, 2), 0, data, index, 2);
			index += 2;
			Array.Copy(stringFunctions.getBytesFromString(remittanceCode, 16), 0, data, index, 16);
			index += 16;
			Array.Copy(stringFunctions.getBytesFromString(clientId, 16), 0, data, index, 16);
			index += 16;
			Array.Copy(stringFunctions.getBytesFromString(phoneNumber, 12), 0, data, index, 12);
			index += 12;
			Array.Copy(stringFunctions.getBytesFromString(cashier, 4), 0, data, index, 4);
			index += 4;
			Array.Copy(stringFunctions.getBytesFromString(till, 4), 0, data, index, 4);
			index += 4;
			Array.Copy(stringFunctions.getBytesFromString(pointsPlan, 2), 0, data, index, 2);
			index += 2;

			// Versions 2 and 3 add a 145-byte block (CAVV, ECI, XID, order number, order id),
			// taking version 2 from 334 to 479.
			if ((pelnodexInterfaseVersion.Version_2_0 == interfaceVersion) || (pelnodexInterfaseVersion.Version_3_0 == interfaceVersion))
			{
				Array.Copy(stringFunctions.getBytesFromString(CAVV, 45), 0, data, index, 45);
				index += 45;
				Array.Copy(stringFunctions.getBytesFromString(ECI, 2), 0, data, index, 2);
				index += 2;
				Array.Copy(stringFunctions.getBytesFromString(XID, 45), 0, data, index, 45);
				index += 45;
				Array.Copy(stringFunctions.getBytesFromString(orderNumber, 26), 0, data, index, 26);
				index += 26;
				Array.Copy(stringFunctions.getBytesFromString(orderId, 27), 0, data, index, 27);
				index += 27;
			}

			// The pin entry mode byte is in every version: at 334 for version 1, 479 for version 2
			// and 705 for version 3.
			data[index] = (byte)pinEntryMode;
			index++;

			// Only version 3 appends a 15-byte key label and a device type byte, reaching 722 of
			// its 723 bytes.
			if (pelnodexInterfaseVersion.Version_3_0 == interfaceVersion)
			{
				Array.Copy(stringFunctions.getBytesFromString(keyLabel, 15), 0, data, index, 15);
				index += 15;
				data[index] = (byte)deviceType;
				index++;
			}

			return true;
		}

		/// <summary>
		/// stream[0] is read first, so an empty array throws, and len must not exceed stream's
		/// length or Array.Copy throws.
		/// </summary>
		public bool setData(byte[] stream, int len)
		{
			bool ret_value = false;

			char val = (char)stream[0];

			// A first byte of 2 or 3 accepts any length and keeps the current interfaceVersion,
			// Version_1_0 unless changed.
			if ((val == (char)2) || (val == (char)3))
			{
				ret_value = true;
			}
			else
			{
				// Otherwise only the three known lengths pass: 481 selects Version_2_0, while 400
				// returns false and leaves data untouched.
				switch (len)
				{
					case lenVersion1:
						interfaceVersion = pelnodexInterfaseVersion.Version_1_0;
						ret_value = true;
						break;
					case lenVersion2:
						interfaceVersion = pelnodexInterfaseVersion.Version_2_0;
						ret_value = true;
						break;
					case lenVersion3:
						interfaceVersion = pelnodexInterfaseVersion.Version_3_0;
						ret_value = true;
						break;
				}
			}

			if (ret_value)
			{
				// Array.Resize creates the array when data is null and keeps it when the length
				// already matches.
				Array.Resize(ref data, len);
				Array.Copy(stream, data, len);
			}

			return ret_value;
		}
		/// <summary>
		/// Uses makeStream's offsets and the version last set; any exception, such as a null or
		/// short buffer, becomes false, keeping the fields already read.
		/// </summary>
		public bool readStream()
		{
			bool ret_value = true;
			int index = 0;

			try
			{
				clientType = (pelnodexSender)data[0];

				// For any sender other than Client the method returns true and leaves the
				// remaining fields as they were.
				if (clientType == pelnodexSender.Client)
				{
					transactionType = (pelnodexTransactionType)data[1];
					entryMode = (pelnodexEntryMode)data[2];
					// Both cashType and pointsType come from byte 3, the single byte makeStream
					// fills from cashType.
					cashType = (pelnodexSaleType)data[3];
					pointsType = (pelnodexPointsType)data[3];

					index = 6;
					// Only the account number and the two tracks are trimmed; other strings keep
					// any padding bytesToString returns.
					accountNumber = stringFunctions.bytesToString(data, index, 20).TrimEnd();
					index += 20;
					totalAmount = stringFunctions.bytesToString(data, index, 12);
					index += 12;
					expirationDate = stringFunctions.bytesToString(data, index, 4);
					index += 4;
					terminalId = stringFunctions.bytesToString(data, index, 8);
					index += 8;

					if (interfaceVersion == pelnodexInterfaseVersion.Version_3_0)
					{
						//	Para obtener el track 1
						index += 2;
						track1 = stringFunctions.bytesToString(data, index, 220).TrimEnd();
						index += 220;

						//	Para obtener el track 2
						index += 2;
						track2 = stringFunctions.bytesToString(data, index, 120).TrimEnd();
						index += 120;
					}
					else
					{
						//	Para obtener el track 1
						index += 2;
						track1 = stringFunctions.bytesToString(data, index, 76).TrimEnd();
						index += 76;

						//	Para obtener el track 2
						index += 2;
						track2 = stringFunctions.bytesToString(data, index, 38).TrimEnd();
						index += 38;
					}

					taxAmount = stringFunctions.bytesToString(data, index, 12);
					index += 12;
					tipAmount = stringFunctions.bytesToString(data, index, 12);
					index += 12;
					cashAmount = stringFunctions.bytesToString(data, index, 12);
					index += 12;
					referenceNumber = stringFunctions.bytesToString(data, index, 12);
					index += 12;
					authorizationNumber = stringFunctions.bytesToString(data, index, 6);
					index += 6;
					systemTraceNumber = stringFunctions.bytesToString(data, index, 6);
					index += 6;
					securityCodeEntry = stringFunctions.bytesToString(data, index, 1);
					index += 1;
					securityValidationResponse = stringFunctions.bytesToString(data, index, 1);
					index += 1;
					securityCode = stringFunctions.bytesToString(data, index, 4);
					index += 4;
					avsEntry = stringFunctions.bytesToString(data, index, 1);
					index += 1;
					postalCode = stringFunctions.bytesToString(data, index, 10);
					index += 10;
					address = stringFunctions.bytesToString(data, index, 20);
					index += 20;
					invoice = stringFunctions.bytesToString(data, index, 12);
					index += 12;
					currency = stringFunctions.bytesToString(data, index, 1);
					index += 1;
					paymentType = stringFunctions.bytesToString(data, index, 2);
					index += 2;
					remittanceCode = stringFunctions.bytesToString(data, index, 16);
					index += 16;
					clientId = stringFunctions.bytesToString(data, index, 16);
					index += 16;
					phoneNumber = stringFunctions.bytesToString(data, index, 12);
					index += 12;
					cashier = stringFunctions.bytesToString(data, index, 4);
					index += 4;
					till = stringFunctions.bytesToString(data, index, 4);
					index += 4;
					pointsPlan = stringFunctions.bytesToString(data, index, 2);
					index += 2;

					if ((pelnodexInterfaseVersion.Version_2_0 == interfaceVersion) || (pelnodexInterfaseVersion.Version_3_0 == interfaceVersion))
					{
						CAVV = stringFunctions.bytesToString(data, index, 45);
						index += 45;
						ECI = stringFunctions.bytesToString(data, index, 2);
						index += 2;
						XID = stringFunctions.bytesToString(data, index, 45);
						index += 45;
						orderNumber = stringFunctions.bytesToString(data, index, 26);
						index += 26;
						orderId = stringFunctions.bytesToString(data, index, 27);
						index += 27;
					}

					pinEntryMode = (pelnodexPinEntryMode)data[index];
					index++;

					if (pelnodexInterfaseVersion.Version_3_0 == interfaceVersion)
					{
						keyLabel = stringFunctions.bytesToString(data, index, 15);
						index += 15;
						deviceType = (pelnodexDeviceType)data[index];
						index++;
					}
				}
			}
			catch (Exception)
			{
				ret_value = false;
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
	}
}
