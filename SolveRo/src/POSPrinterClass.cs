/*
 * Prints payment vouchers and audit, totals and configuration reports on a receipt printer reached
 * in one of three ways, chosen by the printer type string: a raw serial port ("OPOSSERIAL"), a
 * late-bound OPOS control driven through reflection ("OPOS"), or the Windows spooler in RAW mode
 * (any other value). The public Print methods each open the device, build text that uses
 * OPOS-style ESC | formatting sequences, pass it to PrintNormal and close the device again.
 * PrintNormal hands that markup to the OPOS driver unchanged, or rewrites it into ESC/POS or STAR
 * command bytes for the serial and spooler paths. An optional bank logo is turned into 24-dot
 * raster bands by GetLogo or GetLogoStar, or printed by the OPOS driver through PrintBitmap. The
 * shared sBuffer field carries report text between helper methods, so they must run in the order
 * the public methods call them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using GL.Utilities;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections;
using System.ComponentModel;

namespace SolveRo
{
    /// <summary>
    /// One instance is tied to one device name and access type given at construction; OpenPrinter
    /// must succeed before PrintNormal or PrintBitmap is called, and ClosePrinter ends each print
    /// method's session.
    /// </summary>
    public class POSPrinterClass
    {
        /// <summary>
        /// Its meaning depends on PrinterType: a serial port name for OPOSSERIAL, the OPOS device
        /// name passed to Open, or the Windows printer name passed to the spooler.
        /// </summary>
        string PrinterName;
        /// <summary>
        /// Compared exactly and case-sensitively against "OPOSSERIAL" and "OPOS"; every other value
        /// selects the Windows spooler path.
        /// </summary>
        string PrinterType;

        /// <summary>
        /// Filled by OpenPrinter on the spooler path and passed to StartDocPrinter by PrintNormal
        /// for each document.
        /// </summary>
        NativeMethods.DOC_INFO_1 documentInfo;
        /// <summary>
        /// Spooler handle set by OpenPrinter, used by PrintNormal and released by ClosePrinter; it
        /// has no meaning on the serial or OPOS paths.
        /// </summary>
        IntPtr printerHandle;

        /// <summary>
        /// Created anew by every OpenPrinter call on the serial path and disposed in ClosePrinter.
        /// </summary>
        SerialPort SerialPrinter;
	    private object OPOSPrinter = null;			// late-bound OLE Control object

        /// <summary>
        /// Scratch text shared by PrintVoucher and the report methods; _PrintAuditReport and
        /// _PrintTotalsReport append to it and rely on their public caller clearing it first and
        /// printing it afterwards.
        /// </summary>
        string sBuffer= "";
        /// <summary>
        /// Raster logo text for the header being built; PrintHeader empties it on each call, so a
        /// logo from an earlier header is never reused.
        /// </summary>
        string sBufferLogo = "";
        
        /// <summary>
        /// Only stores the values; nothing is opened here, and the constructor never assigns to the
        /// ref argument, so the caller's variable is left as it was.
        /// </summary>
        public POSPrinterClass(ref object _OPOSPrinter, string _PrinterName, string _PrinterType)
        {
            OPOSPrinter = _OPOSPrinter;
            PrinterName = _PrinterName;
            PrinterType = _PrinterType;
        }

        /// <summary>
        /// Builds the logo for STAR emulation as a string with one char per byte, or returns an
        /// empty string when banklogo.bmp is not in the executable's folder. The image is sent in
        /// bands 24 dots high, and each column of a band becomes three bytes. The centring written
        /// here is the ESC |cA markup, not a printer command: the string goes into the header text,
        /// and PrintNormal's STAR branch later rewrites that markup.
        /// </summary>
        private static string GetLogoStar()
        {
            if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\banklogo.bmp"))
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(ms))
                    {
                        var bitmapData = GetBitmapData(Path.GetDirectoryName(Application.ExecutablePath) + "\\banklogo.bmp");
                        var dots = bitmapData.Dots;
                        // BitConverter yields the width low byte first on little-endian machines,
                        // so the two bytes written per band are the column count as low then high
                        // byte; a 384-dot wide logo gives 0x80 then 0x01.
                        var width_bytes = BitConverter.GetBytes(bitmapData.Width);

                        //STAR GRAPHMODE
                        writer.Write('\x1B');      //ESC
                        writer.Write('0');
                        // Start Image 
                        writer.Write("\x1B|cA".ToCharArray());          //Center

                        // Top row of the current band, advanced by 24: a 50-row image gives bands
                        // at 0, 24 and 48, the last one covering rows 48 to 71.
                        int offset = 0;

                        while (offset < bitmapData.Height)
                        {
                            writer.Write('\x1B');
                            writer.Write('X');
                            writer.Write((byte)width_bytes[0]);
                            writer.Write((byte)width_bytes[1]);

                            for (var x = 0; x < bitmapData.Width; ++x)
                            {

                                // Under integer division 3 / 3 == 0 is false, so this loop always
                                // runs three times, giving one byte for each 8 of the band's 24
                                // rows.
                                for (var k = 0; k < ((3 / 3 == 0) ? 1 : 3); ++k)
                                {
                                    byte slice = 0;
                                    for (var b = 0; b < 8; ++b)
                                    {
                                        // calculate the y position that we're currently 
                                        // trying to draw
                                        var y = (((offset / 8) + k) * 8) + b;
                                        // calculate the location of this byte 
                                        // in our array of bytes
                                        var i = (y * bitmapData.Width) + x;

                                        bool v = false;
                                        // Rows below the image index past the end of the dot array
                                        // and print as white, which pads the last band; for a
                                        // 200x50 image every row from 50 on gives an index of at
                                        // least 10000, the array's length.
                                        if (i < dots.Length)
                                            v = dots[i];
                                        // Dot b goes to bit 7 - b, so the topmost of the eight
                                        // rows is the byte's high bit.
                                        slice |= (byte)((v ? 1 : 0) << (7 - b));
                                    }

                                    writer.Write(slice);
                                }
                            }
                            // offset by the number of height pixels we have drawn 
                            offset += 24;
                            // A line feed ends each band so the next band command starts on a new
                            // line.
                            writer.Write('\n');
                            
                        }
                        writer.Write('\x1B');      //ESC
                        writer.Write('z');
                        writer.Write((byte)1);
                        
                        writer.Flush();

                        // ISO-8859-1 maps each byte value 0 to 255 to the char with the same code,
                        // so the returned string carries the raw bytes unchanged until PrintNormal
                        // turns each char back into a byte.
                        var bytes = ms.ToArray();

                        // Convierte a formato char
                        return System.Text.Encoding.GetEncoding("iso-8859-1").GetString(bytes, 0, bytes.Length);                        
                    }
                }
            }
            else
            {
                // No logo file means no raster data, and the header prints without a logo.
                return "";
            }
            
        }

        /// <summary>
        /// Builds the same banded logo as GetLogoStar, but in ESC/POS form: line spacing is changed
        /// before the image, ESC a 1 centres it, and each band is an ESC * bit-image command with
        /// mode byte 32 followed by the two-byte column count. Returns an empty string when
        /// banklogo.bmp is absent.
        /// </summary>
        private static string GetLogo()
        {
            if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\banklogo.bmp"))
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(ms))
                    {
                        var bitmapData = GetBitmapData(Path.GetDirectoryName(Application.ExecutablePath) + "\\banklogo.bmp");
                        var dots = bitmapData.Dots;
                        // Low and high byte of the column count, as in GetLogoStar.
                        var width_bytes = BitConverter.GetBytes(bitmapData.Width);

                        //CUSTOM LINE SPACING LF
                        writer.Write('\x1B');      //ESC
                        writer.Write('3');
                        writer.Write((byte)32);
                        // Start Image 
                        writer.Write('\x1B');      //ESC
                        writer.Write('a');
                        writer.Write((byte)1);

                        int offset = 0;

                        while (offset < bitmapData.Height)
                        {
                            writer.Write('\x1B');
                            writer.Write('*');
                            writer.Write((byte)32);
                            writer.Write((byte)width_bytes[0]);
                            writer.Write((byte)width_bytes[1]);

                            for (var x = 0; x < bitmapData.Width; ++x)
                            {

                                // Three bytes per column for each 24-row band, as in GetLogoStar.
                                for (var k = 0; k < ((3 / 3 == 0) ? 1 : 3); ++k)
                                {
                                    byte slice = 0;
                                    for (var b = 0; b < 8; ++b)
                                    {
                                        // calculate the y position that we're currently 
                                        // trying to draw
                                        var y = (((offset / 8) + k) * 8) + b;
                                        // calculate the location of this byte 
                                        // in our array of bytes
                                        var i = (y * bitmapData.Width) + x;

                                        bool v = false;
                                        // Positions past Width * Height print white, padding the
                                        // final band.
                                        if (i < dots.Length)
                                            v = dots[i];
                                        slice |= (byte)((v ? 1 : 0) << (7 - b));
                                    }

                                    writer.Write(slice);
                                }
                            }
                            // offset by the number of height pixels we have drawn 
                            offset += 24;
                            // Ends the band so the next ESC * command starts on a new line.
                            writer.Write('\n');

                        }
                        // After the image, line spacing is set to 30, a fixed value and not the
                        // one in force before the image.
                        writer.Write('\x1B');      //ESC
                        writer.Write('3');
                        writer.Write((byte)30);

                        writer.Flush();

                        var bytes = ms.ToArray();

                        // Convierte a formato char
                        return System.Text.Encoding.GetEncoding("iso-8859-1").GetString(bytes, 0, bytes.Length );
                    }
                }
            }
            else
            {
                return "";
            }

        }


        /// <summary>
        /// Opens and prepares the device for the configured access type and returns 0 on success.
        /// The serial and spooler paths return 1 on any failure. The OPOS path returns the driver's
        /// own code: from the first failing Open or ClaimDevice call, or the ResultCode read after
        /// configuration, so callers can only test for 0.
        /// </summary>
        private int OpenPrinter() 
        {
		    int nReturn = 1;

            if (PrinterType == "OPOSSERIAL")
            {
                 try 
			     {
                    SerialPrinter = new SerialPort();
                    // Only the port name is set, so baud rate, parity and the other settings keep
                    // SerialPort's defaults.
                    SerialPrinter.PortName = PrinterName;
                    SerialPrinter.Open();
                    // Drops anything the printer sent before this session.
                    SerialPrinter.DiscardInBuffer();
                    nReturn = 0;
                }
			    catch(Exception)
			    {
                    nReturn = 1;
			    }
            }
            else if (PrinterType == "OPOS")
            {
                int lPrinterState, lResultCode;
                // Open is called only when the control reports the closed state, so a control that
                // is already open is reused and just claimed again.
                lPrinterState = PrinterState();

                lResultCode = -1;
                if (lPrinterState == (int)OPOSPOSPrinter.OPOS_S_CLOSED)
                {
                    // The control is late bound, so its methods and properties are reached by name
                    // through InvokeMember; a wrong name fails only at run time.
                    lResultCode = (int)OPOSPrinter.GetType().InvokeMember("Open",
                    System.Reflection.BindingFlags.InvokeMethod, null,
                    OPOSPrinter, new object[1] { PrinterName });

                    if (lResultCode != (int)OPOSPOSPrinter.OPOS_SUCCESS)
                        return lResultCode;
                }

                //Claim device
                lResultCode = (int)OPOSPrinter.GetType().InvokeMember("ClaimDevice",
                System.Reflection.BindingFlags.InvokeMethod, null,
                OPOSPrinter, new object[1] { 5000 });

                // ClaimDevice was given 5000 as its timeout argument; if the claim fails, its code
                // is returned before the device is enabled.
                if (lResultCode != (int)OPOSPOSPrinter.OPOS_SUCCESS)
                    return lResultCode;

                //Turn on Device Enable property
                OPOSPrinter.GetType().InvokeMember("DeviceEnabled",
	                System.Reflection.BindingFlags.SetProperty,
	                null, OPOSPrinter, new object[1] { true });

                // After every successful claim the map mode is set to metric, receipt lines to 40
                // characters and line spacing to 200 in that map mode's units.
                OPOSPrinter.GetType().InvokeMember("MapMode",
                    System.Reflection.BindingFlags.SetProperty,
                    null, OPOSPrinter, new object[] { (int)OPOSPOSPrinter.OPOS_MM_MM }); 

                OPOSPrinter.GetType().InvokeMember("RecLineChars",
                    System.Reflection.BindingFlags.SetProperty,
                    null, OPOSPrinter, new object[] { 40 }); 

                OPOSPrinter.GetType().InvokeMember("RecLineSpacing",
                    System.Reflection.BindingFlags.SetProperty,
                    null, OPOSPrinter, new object[] { 200 }); 
                // None of the property setters is checked on its own, so success is judged only by
                // the ResultCode read here.
                return (int)OPOSPrinter.GetType().InvokeMember("ResultCode",
                    System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.OptionalParamBinding,
                    null, OPOSPrinter, null);
            }
            else
            {   
                // The RAW datatype makes the spooler pass the bytes to the printer without
                // rendering them, which the command bytes built by PrintNormal need.
                documentInfo = new NativeMethods.DOC_INFO_1();
                documentInfo.pDataType = "RAW";
                documentInfo.pDocName = "ELVOTOR Voucher Print";
                printerHandle = new IntPtr(0);

                // Normalize puts the name into Unicode composed form before the native call; on
                // failure the handle stays zero and 1 is returned.
                if (NativeMethods.OpenPrinter(PrinterName.Normalize(), out printerHandle,IntPtr.Zero))
                {
                    nReturn = 0;
                }
                else
                {
                    nReturn = 1;
                }
            }
		    return nReturn;
	    }

        //------------------------------------------------
        //		Closes the currently open printer
        //------------------------------------------------
        private int ClosePrinter()
        {
            int lResultCode;
            // Follows OpenPrinter's three paths and returns 0 on success; the OPOS path returns
            // the ReleaseDevice failure code or the final ResultCode instead.
            int nReturn = 1;
            if (PrinterType == "OPOSSERIAL")
            {
                try
                {
                    // If OpenPrinter never created the port, this throws, the exception is caught
                    // and 1 is returned.
                    SerialPrinter.Close();
                    SerialPrinter.Dispose();
                    nReturn = 0;
                }
                catch (Exception)
                {
                    nReturn = 1;
                }
            }
            else if (PrinterType == "OPOS")
            {
                lResultCode = -1;

                //Release device
                lResultCode = (int)OPOSPrinter.GetType().InvokeMember("ReleaseDevice",
                    System.Reflection.BindingFlags.InvokeMethod, null,
                    OPOSPrinter, new object[0] { });
                if (lResultCode != (int)OPOSPOSPrinter.OPOS_SUCCESS)
                    return lResultCode;

                //Turn off Device Enable property
                OPOSPrinter.GetType().InvokeMember("DeviceEnabled",
                    System.Reflection.BindingFlags.SetProperty,
                    null, OPOSPrinter, new object[1] { false });

                return (int)OPOSPrinter.GetType().InvokeMember("ResultCode",
                    System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.OptionalParamBinding,
                    null, OPOSPrinter, null);
            }
            else
            {
                // The result of the native close is not checked, so this path always reports 0.
                NativeMethods.ClosePrinter(printerHandle);
                nReturn = 0;
            }
            return nReturn;
        }

        //------------------------------------------------
        //		Get the printer State
        //------------------------------------------------
        private int PrinterState()
        {
            // Reads the control's State property; OpenPrinter compares it with the closed state,
            // and the print methods poll it for the busy state.
            return (int)OPOSPrinter.GetType().InvokeMember("State",
                System.Reflection.BindingFlags.GetProperty, null,
                OPOSPrinter, null);
        }

        /// <summary>
        /// Sends one buffer of text containing ESC | markup to the open device and returns whether
        /// it was accepted. For serial output and ESC/POS spooler output each markup sequence is
        /// replaced by ESC/POS bytes, and for STAR spooler output by STAR bytes. The OPOS driver
        /// receives the markup untouched and interprets it itself. PWConfig is read only for the
        /// emulation on the spooler path.
        /// </summary>
        private bool PrintNormal(string Buffer , ref Configuration PWConfig)
        {
            if (PrinterType == "OPOSSERIAL")
            {
                // These search strings leave out the leading ESC, so the ESC already in the text
                // becomes the first byte of the command: "\x1B|cAHELLO" becomes ESC a 1 followed
                // by HELLO. Normal style expands to ESC ! 1 followed by ESC a 0, so it also puts
                // alignment back to left.
                Buffer = Buffer.Replace("|N", ((char)33).ToString() + (char)1 + "\x1B" + ((char)97).ToString() + (char)0);
                Buffer = Buffer.Replace("|bC", ((char)69).ToString() + (char)1);
                Buffer = Buffer.Replace("|cA", ((char)97).ToString() + (char)1);
                Buffer = Buffer.Replace("|rA", ((char)97).ToString() + (char)2);
                // Size and cut markers are matched with their ESC included: ESC|2C becomes ESC !
                // '!', and the cut markers become GS V commands.
                Buffer = Buffer.Replace("\x1B|2C", "\x1B" + ((char)33).ToString() + "!");
                Buffer = Buffer.Replace("\x1B|3C", "\x1B" + ((char)33).ToString() + "\x10");
                Buffer = Buffer.Replace("\x1B|95P", "\x1D" + ((char)86).ToString() + (char)1 + (char)3);
                Buffer = Buffer.Replace("\x1B|95fP", "\x1D" + ((char)86).ToString() + (char)66 + (char)3);
                Buffer = Buffer.Replace("\x1B|95P", "\x1D" + ((char)86).ToString() + (char)66 + (char)3);
                Buffer = Buffer.Replace("\x1B|100fP", "\x1D" + ((char)86).ToString() + (char)65 + (char)3);

                // ESC @ before and after resets the printer, so modes set in one buffer do not
                // carry into the next call.
                Buffer = "\x1B@" + Buffer + "\x1B@";

                // True is returned as soon as the text is written, without reading any reply from
                // the printer.
                SerialPrinter.Write(Buffer);

                return true;
            }
            else if (PrinterType == "OPOS")
            {
                // AsyncMode is saved, forced on for the call and restored afterwards, leaving the
                // caller's setting as it was; the busy polling below makes the call wait for
                // completion anyway.
                bool bOldAsync = (bool)OPOSPrinter.GetType().InvokeMember("AsyncMode",
                        System.Reflection.BindingFlags.GetProperty, null, OPOSPrinter,null);

                OPOSPrinter.GetType().InvokeMember("AsyncMode", System.Reflection.BindingFlags.SetProperty, null, OPOSPrinter, new object[1] { true });

                // Printed on the receipt station.
                OPOSPrinter.GetType().InvokeMember("PrintNormal", System.Reflection.BindingFlags.InvokeMethod, null, OPOSPrinter, new object[2] { (int)OPOSPOSPrinter.OPOS_FPTR_SJ_RECEIPT, Buffer });

                // Polls every 100 ms with no limit, so a printer that stays busy keeps this thread
                // here.
                while (PrinterState() == (int)OPOSPOSPrinter.OPOS_S_BUSY)
                    Thread.Sleep(100);

                OPOSPrinter.GetType().InvokeMember("AsyncMode", System.Reflection.BindingFlags.SetProperty, null, OPOSPrinter, new object[1] { bOldAsync });


                // True only when the driver's ResultCode equals the success code after the job has
                // finished.
                return ((int)OPOSPOSPrinter.OPOS_SUCCESS == ((int)OPOSPrinter.GetType().InvokeMember("ResultCode",
                    System.Reflection.BindingFlags.GetProperty, null, OPOSPrinter, null)));


            }
            else
            {
                // Each buffer becomes its own spooler document with one page; false is returned
                // only when the document cannot be started.
                if (true == NativeMethods.StartDocPrinter(printerHandle, 1, documentInfo))
                {
                    int len = 0;
                    int i = 0;
                    IntPtr pUnmanagedBytes;
                    byte[] bytes;

                    if (PWConfig.PrinterEmulation == "STAR")
                    {
                        // STAR path: the text is given an ESC D tab-stop prefix that ends in a
                        // zero byte, and right alignment below becomes a plain tab, so right-hand
                        // fields move to a tab stop.
                        Buffer = "\x1B" + "D" + (char)2 + (char)16 + (char)32 + (char)0 + Buffer;

                        // Only the bar and letters are replaced, so the ESC kept from the text
                        // turns ESC |bC into ESC E.
                        Buffer = Buffer.Replace("|bC", "E");

                        // Normal style is removed rather than translated, so no command is sent
                        // for it on this path.
                        Buffer = Buffer.Replace("\x1B|N", "");
                        Buffer = Buffer.Replace("\x1B|cA", "\x1B\x1D" + "a" + (char)1);
                        Buffer = Buffer.Replace("\x1B|rA", "\x09");

                        Buffer = Buffer.Replace("\x1B|2C", "\x0E");
                        Buffer = Buffer.Replace("\x1B|3C", "\x1B\x0E");



                        Buffer = Buffer.Replace("\x1B|95P", "\x1B" + "d" + (char)1);
                        Buffer = Buffer.Replace("\x1B|95fP", "\x1B" + "a" + (char)3 + "\x1B" + "d" + (char)1);
                        Buffer = Buffer.Replace("\x1B|100fP", "\x1B" + "a" + (char)3 + "\x1B" + "d" + (char)0);

                    }
                    else
                    {
                        // Same ESC/POS translation as the serial path.
                        Buffer = Buffer.Replace("|N", ((char)33).ToString() + (char)1 + "\x1B" + ((char)97).ToString() + (char)0);
                        Buffer = Buffer.Replace("|bC", ((char)69).ToString() + (char)1);
                        Buffer = Buffer.Replace("|cA", ((char)97).ToString() + (char)1);
                        Buffer = Buffer.Replace("|rA", ((char)97).ToString() + (char)2);
                        Buffer = Buffer.Replace("\x1B|2C", "\x1B" + ((char)33).ToString() + "!");
                        Buffer = Buffer.Replace("\x1B|3C", "\x1B" + ((char)33).ToString() + "\x10");
                        Buffer = Buffer.Replace("\x1B|95P", "\x1D" + ((char)86).ToString() + (char)1 + (char)3);
                        Buffer = Buffer.Replace("\x1B|95fP", "\x1D" + ((char)86).ToString() + (char)66 + (char)3);
                        Buffer = Buffer.Replace("\x1B|100fP", "\x1D" + ((char)86).ToString() + (char)65 + (char)3);
                    }

                    // Same ESC @ reset around the buffer as on the serial path.
                    Buffer = "\x1B@" + Buffer + "\x1B@";

                    // Each char is turned back into one byte, which brings the logo bytes carried
                    // through ISO-8859-1 back to their original values.
                    len = Buffer.Length;
                    bytes = new byte[len];
                    for (i = 0; i < len; i++)
                    {
                        bytes[i] = Convert.ToByte(GL.Utilities.StringTool.ord(Buffer[i]));
                    }

                    // The bytes are copied into unmanaged memory because WritePrinter takes a
                    // native pointer.
                    pUnmanagedBytes = Marshal.AllocCoTaskMem(bytes.Length);

                    Marshal.Copy(bytes, 0, pUnmanagedBytes, bytes.Length);
                    // If StartPagePrinter fails, the Win32Exception thrown here is built from the
                    // last Win32 error code.
                    if (true == NativeMethods.StartPagePrinter(printerHandle))
                    {
                        // The count of bytes written goes into len and is not checked.
                        NativeMethods.WritePrinter(printerHandle, pUnmanagedBytes, bytes.Length, out len);
                        NativeMethods.EndPagePrinter(printerHandle);
                    }
                    else
                    {
                        throw new Win32Exception();
                    }
                    Marshal.FreeCoTaskMem(pUnmanagedBytes);
                    NativeMethods.EndDocPrinter(printerHandle);

                    return true;
                }

                return false;
            }
            
        }

        /// <summary>
        /// Prints a bitmap file through the OPOS driver, centred and at its own size, with the same
        /// save, busy polling and restore of AsyncMode as PrintNormal. Other access types do
        /// nothing and return true; for them, PrintHeader supplies the logo as raster bytes from
        /// GetLogo or GetLogoStar.
        /// </summary>
        private bool PrintBitmap(string BitmapFilename )
        {
            if (PrinterType == "OPOS")
            {
                bool bOldAsync = (bool)OPOSPrinter.GetType().InvokeMember("AsyncMode",
                        System.Reflection.BindingFlags.GetProperty, null, OPOSPrinter, null);

                OPOSPrinter.GetType().InvokeMember("AsyncMode", System.Reflection.BindingFlags.SetProperty, null, OPOSPrinter, new object[1] { true });

                OPOSPrinter.GetType().InvokeMember("PrintBitmap", System.Reflection.BindingFlags.InvokeMethod, null, OPOSPrinter, new object[4] { (int)OPOSPOSPrinter.OPOS_FPTR_SJ_RECEIPT, BitmapFilename , (int)OPOSPOSPrinter.OPOS_FPTR_BM_CENTER, (int)OPOSPOSPrinter.OPOS_FPTR_BM_ASIS });

                while (PrinterState() == (int)OPOSPOSPrinter.OPOS_S_BUSY)
                    Thread.Sleep(100);

                OPOSPrinter.GetType().InvokeMember("AsyncMode", System.Reflection.BindingFlags.SetProperty, null, OPOSPrinter, new object[1] { bOldAsync });


                return ((int)OPOSPOSPrinter.OPOS_SUCCESS == ((int)OPOSPrinter.GetType().InvokeMember("ResultCode",
                    System.Reflection.BindingFlags.GetProperty, null, OPOSPrinter, null)));


            }
            else
            {

                return true;
            }

        }

        /// <summary>
        /// Reads the control's paper-cut capability by name; like RecLinesToPaperCut it uses the
        /// OPOS control whatever PrinterType is, so it needs a non-null control.
        /// </summary>
        public bool  HasPaperCut()
        {
            return (bool)OPOSPrinter.GetType().InvokeMember("CapRecPapercut",
                        System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.OptionalParamBinding, null, OPOSPrinter, null);
        }

        /// <summary>
        /// Reads the control's RecLinesToPaperCut property by name and returns it as an int.
        /// </summary>
        public int RecLinesToPaperCut()
        {
            return (int)OPOSPrinter.GetType().InvokeMember("RecLinesToPaperCut",
                        System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.OptionalParamBinding, null, OPOSPrinter, null);
        }

        /// <summary>
        /// Prints the header at once in its own PrintNormal call: an optional logo, three centred
        /// header lines from the configuration and a merchant/terminal line. The logo is added only
        /// when bLogo and bCustCopy are both true and the instance is not on a serial port. The
        /// choice of PrintBitmap is made from PWConfig.PrinterType rather than this instance's
        /// PrinterType. A logo failure is logged, and the text header still prints.
        /// </summary>
        private void PrintHeader(ref Configuration PWConfig , ref AcquirerRecord AQPtr , bool bCustCopy , bool bLogo)
        {
            sBufferLogo = "";
            if (bLogo)
            {
                try
                {
                    if (bCustCopy && (PrinterType != "OPOSSERIAL"))
                    {
                        if (PWConfig.PrinterType == "OPOS")
                        {
                            // On OPOS the bitmap is printed right away, ahead of the header text;
                            // the other paths put raster bytes into sBufferLogo so the logo
                            // travels inside the same buffer.
                            PrintBitmap(Path.GetDirectoryName(Application.ExecutablePath) + "\\banklogo.bmp");
                        }
                        else
                            if (PWConfig.PrinterEmulation == "STAR")
                        {
                            sBufferLogo += GetLogoStar();
                        }
                        else
                        {
                            sBufferLogo += GetLogo();
                        }
                    }

                }
                catch (Exception ex)
                {
                    ElvoTorUtils.LogException(ex);

                    
                }
            }

            string Buffer;
            Buffer = "";
            if (bLogo)
            {
                Buffer += sBufferLogo;
            }
                
            Buffer += "\x1B|N";

            Buffer += "\x1B|cA" + PWConfig.HEADER1.Trim() + "\n";
            Buffer += "\x1B|cA" + PWConfig.HEADER2.Trim() + "\n";
            Buffer += "\x1B|cA" + PWConfig.HEADER3.Trim() + "\n";
            // Merchant ID on the left and terminal ID right-aligned on the same line; the trailing
            // normal marker resets the style for whatever follows.
            Buffer += "\x1B|NMERCH:" + AQPtr.MERID + "\x1B|rA  TERM:" + AQPtr.TERID + "\n\x1B|N";
            // The PrintNormal result is not checked, so a failed header does not stop the voucher
            // or report that follows.
            PrintNormal(Buffer, ref PWConfig);
        }

        /// <summary>
        /// Builds and prints up to two copies of one voucher: sBufferComer for the merchant when
        /// bCopy1 is set and sBufferCli for the customer when bCopy2 is set. Both are assembled
        /// from pieces held for a moment in sBuffer, and some lines go to only one copy. Returns
        /// false with sError set only when the printer cannot be opened; print failures after that
        /// still return true. The transaction's sLTIME and sLDATE are rewritten in place.
        /// </summary>
        public bool PrintVoucher(ref Configuration PWConfig, ref ElvotorCompleteTransactionClass Transaction, ref string sError, bool bCopy1, bool bCopy2 , bool Duplicated)
        {
            sError = "";
            sBuffer = "";
            string sCardpan;
            sCardpan = Transaction.MaskedCardAccount;
            string sBufferCli;
            string sBufferComer;
            sBufferCli = "";
            sBufferComer = "";
            int lResult;
            string CurrencySymbol = "";
            int lDPP = 0;

            // Type M, an original M, or Y selects the loyalty symbol and decimals; N or an
            // original N selects the cash-back ones; anything else selects the regular currency.
            if ((Transaction.sTTYPE == 'M') || (Transaction.sOriTTYPE == 'M') || (Transaction.sTTYPE == 'Y'))
            {
                // Adding a char to a string appends it, so the symbol is followed by one space.
                CurrencySymbol = Transaction.AQPtr.LoyaltySymbol + ' ';
                lDPP = PWConfig.LoyaltyDPP;
            }
            else
                if ((Transaction.sTTYPE == 'N') || (Transaction.sOriTTYPE == 'N'))
            {
                CurrencySymbol = Transaction.AQPtr.CashBackSymbol + ' ';
                lDPP = PWConfig.CashBackDPP;
            }
            else
            {
                CurrencySymbol = Transaction.AQPtr.CurrencySymbol + ' ';
                lDPP = PWConfig.DPP;
            }
       

            lResult = OpenPrinter();
            if (lResult == 0)
            {
                // sBuffer was just cleared, so both copies start empty here.
                sBufferCli = sBuffer;
                sBufferComer = sBuffer;

                // The acquirer and issuer line, and the masked card number and transaction name in
                // bold double size, go only to the merchant copy; the customer copy gets one bold
                // line with the name and the card number.
                sBufferComer += "\x1B|N" + SolveRo.Properties.Messages.txt_Acquirer + ":" + Transaction.AQPtr.AQName + "\x1B|rA  " + Transaction.ISPtr.ISName + "\n\x1B|N";
                sBufferComer += "\n\x1B|bC\x1B|2C" + sCardpan + "\n";
                sBufferComer += "\x1B|bC\x1B|2C" +  ElvoTorUtils.TransactionName(Transaction.sTTYPE, Transaction.sOriTTYPE, ref PWConfig) + "\n\x1B|N";

                sBufferCli += "\x1B|bC" + ElvoTorUtils.TransactionName(Transaction.sTTYPE, Transaction.sOriTTYPE, ref PWConfig) + "\x1B|N";
                sBufferCli += "\x1B|bC   \x1B|rA  " + sCardpan + "\x1B|N\n";

                // Prefixing six '?' guarantees at least six characters before taking the last six:
                // "93015" becomes "??????93015", then "?93015".
                Transaction.sLTIME = "??????" + Transaction.sLTIME;
                try
                {
                    Transaction.sLTIME = Transaction.sLTIME.Substring(Transaction.sLTIME.Length - 6, 6);
                }
                catch (Exception ex)
                {
                    ElvoTorUtils.LogException(ex);
                    ElvoTorUtils.LogMessage("ERROR LTime:[" + Transaction.sLTIME + "]." + ex.Message);
                    Transaction.sLTIME = "??????????";
                }

                string sMonth = "";
                try
                {
                    Transaction.sLDATE = "????" + Transaction.sLDATE;	//MAKE SURE THE DATE NOT LESS THAN 4 CHRS
                    // Keeps the last four characters, read as month then day: "1225" gives month
                    // "12" for MonthName and day "25".
                    Transaction.sLDATE = Transaction.sLDATE.Substring(Transaction.sLDATE.Length - 4, 4);
                    sMonth = ElvoTorUtils.MonthName(Transaction.sLDATE.Substring(0, 2));
                }
                catch (Exception ex)
                {
                    ElvoTorUtils.LogException(ex);
                    ElvoTorUtils.LogMessage("ERROR LDate:[" + Transaction.sLDATE + "]." + ex.Message);
                    Transaction.sLDATE = "??????";
                    sMonth = "???";
                }

                // The batch and invoice line goes only into the merchant copy; sBuffer is then
                // cleared so that the date line can go to both copies.
                sBuffer += SolveRo.Properties.Messages.txt_Batch + ": " + Transaction.sBatchNo + "\x1B|rA  " +' ' + SolveRo.Properties.Messages.txt_Invoice + ": " + Transaction.sINVOICE + "\n\x1B|N";
                sBufferComer += sBuffer;
                sBuffer = "";

                try
                {
                    // The date string holds only month and day, so the year printed is the current
                    // one; if the strings cannot be cut, the line is left out and the error
                    // logged.
                    sBuffer += SolveRo.Properties.Messages.txt_Date + ": " + sMonth + " " + Transaction.sLDATE.Substring(2, 2) + " " + DateTime.Now.Year.ToString() + "\x1B|rA  " + SolveRo.Properties.Messages.txt_Time + ": " + Transaction.sLTIME.Substring(0, 2) + ":" + Transaction.sLTIME.Substring(2, 2) + "\n\x1B|N";
                }
                catch (Exception ex)
                {
                    ElvoTorUtils.LogException(ex);
                    ElvoTorUtils.LogMessage("ERROR Printing LDateLTime LDATE:[" + Transaction.sLDATE + "] LTIME:["+ Transaction.sLTIME + "]." + ex.Message);
                    Transaction.sLDATE = "??????";
                    sMonth = "???";
                }

                sBufferComer += sBuffer;
                sBufferCli += sBuffer;
                sBuffer = "";


                // Amount lines appear only for response code "00"; every other code goes straight
                // to the denial text below.
                if (Transaction.sRCODE == "00")	//Aprobada

                {
                    // B and Y are balance types: they print an available amount instead of RRN,
                    // authorisation and total.
                    if ((Transaction.sTTYPE != 'B') && (Transaction.sTTYPE != 'Y'))
                    {
                        sBuffer += "RRN: " + Transaction.sREFNO + "\x1B|rA  Auth#: " + Transaction.sAUTID + "\n\x1B|N";
                        // Type S, or an original S, adds base, tax and discount lines; base is
                        // amount minus tax, so amount 11600 with tax 1600 prints 10000 in raw
                        // units before FormatAmount applies lDPP.
                        if ((Transaction.sTTYPE == 'S') || (Transaction.sOriTTYPE == 'S'))
                        {
                            // A W transaction shows its amounts with a leading minus sign.
                            sBuffer += "BASE".PadRight(15) + "\x1B|rA  " + (Transaction.sTTYPE == 'W' ? "-" : "") + CurrencySymbol + ElvoTorUtils.FormatAmount(Transaction.nAmount - Transaction.nTaxAmount, lDPP) + "\n\x1B|N";
                                      
                            // The original tax amount is printed when it is non-zero, otherwise
                            // the current tax amount.
                            sBuffer += SolveRo.Properties.Messages.txt_Tax.PadRight(15) + "\x1B|rA  " + (Transaction.sTTYPE == 'W' ? "-" : "") + CurrencySymbol + ElvoTorUtils.FormatAmount((Transaction.nOriTaxAmount != 0 ? Transaction.nOriTaxAmount : Transaction.nTaxAmount), lDPP) + "\n\x1B|N";

                            if (Transaction.nTaxDiscount != 0)
                            {
                                sBuffer += SolveRo.Properties.Messages.txt_TaxDiscount.PadRight(15) + "\x1B|rA  -" + CurrencySymbol + ElvoTorUtils.FormatAmount(Transaction.nTaxDiscount, lDPP) + "\n\x1B|N";
                            }
                            if (Transaction.nDiscountAmount != 0)
                            {
                                sBuffer += "\x1B|bC*** " + SolveRo.Properties.Messages.txt_Discount.PadRight(11) + "\x1B|rA  -" + CurrencySymbol + ElvoTorUtils.FormatAmount(Transaction.nDiscountAmount, lDPP) + "\n\x1B|N";
                            }
                        }

                        // The total is amount minus discount: amount 5000 with discount 500 prints
                        // 4500 in raw units.
                        double lDiff = Transaction.nAmount;
                        lDiff = lDiff - Transaction.nDiscountAmount;

                        sBuffer += "\x1B|2C\x1B|bCTOTAL\x1B|rA  " + (Transaction.sTTYPE == 'W' ? "-" : "") + CurrencySymbol + ElvoTorUtils.FormatAmount(lDiff, lDPP) + "\x1B|N\n";

                        if (Transaction.sDiscountMessage != "")
                            sBuffer += "\x1B|cA\x1B|bC" + Transaction.sDiscountMessage + "\n\x1B|N";
                    }
                    else  // BALANCE
                    {
                        double lDiff = Transaction.nAmount;
                        lDiff = lDiff - Transaction.nDiscountAmount;

                        sBuffer += "\n\x1B|2C" + SolveRo.Properties.Messages.txt_Available + " \x1B|rA  " + (Transaction.sTTYPE == 'W' ? "-" : "") + CurrencySymbol + ElvoTorUtils.FormatAmount(lDiff, lDPP) + "\x1B|N\n";

                        // A loyalty balance also prints the loyalty name under the available
                        // amount.
                        if (Transaction.sTTYPE == 'Y') //LOYALITTY BALANCE
                        {
                            sBuffer += "\n\x1B|2C" + PWConfig.LoyaltyNAME;
                        }
                    }
                }

                sBufferCli += sBuffer;
                sBufferComer += sBuffer;
                sBuffer = "";
                
                // The ending depends on the outcome. Approved vouchers give the merchant copy a
                // signature area and the customer copy a COPIA CLIENTE footer, each with its own
                // feed-and-cut. Denied ones add the same denial text and cut to both copies.
                if (Transaction.sRCODE == "00")	//Aprobada
                {
                    sBuffer += (Duplicated ? "\n\x1B|cA\x1B|bC*** " + SolveRo.Properties.Messages.txt_Duplicated + " ***\n" : "") + "\x1B|N";
                    sBuffer += "\x1B|cA" + Transaction.CardName + "\x1B|N\n";

                    // Windows output with ESC/POS emulation gets one extra blank line before the
                    // signature line.
                    if (PWConfig.PrinterType == "WINDOWS" && PWConfig.PrinterEmulation == "ESCPOS")
                        sBuffer += "\n";

                    sBuffer += "X___________________________________\n";
                    sBuffer += "\x1B|cA" + PWConfig.SIGNATUREDISC1 + "\n";
                    sBuffer += PWConfig.SIGNATUREDISC2 != "" ? "\x1B|cA" + PWConfig.SIGNATUREDISC2 + "\n" : "";
                    sBuffer += PWConfig.SIGNATUREDISC3 != "" ? "\x1B|cA" + PWConfig.SIGNATUREDISC3 + "\n" : "";

                    // The merchant copy ends with FeedPaperCut(95) and the customer copy with
                    // FeedPaperCut(100).
                    sBufferComer += sBuffer + ESCPOS.FeedPaperCut(95);

                    sBufferCli += "\x1B|cA\n" + Transaction.CardName + "\x1B|N\n";
                    sBufferCli += (Duplicated ? "\x1B|cA\x1B|bC*** " + SolveRo.Properties.Messages.txt_Duplicated + " ***\n" : "") + "\x1B|cACOPIA CLIENTE\n";
                    sBufferCli += ESCPOS.FeedPaperCut(100);
                }
                else  //DENEGADA
                {
                    // Two lines: a fixed denial label, then the transaction's status text.
                    sBuffer += "\n\x1B|cA\x1B|bC*** \x1B|2CDENEGADA ***\n\n";
                    sBuffer += "\n\x1B|cA\x1B|bC*** \x1B|2C" + Transaction.sTransStatus + " ***\n\n";
                    sBuffer += ESCPOS.FeedPaperCut(100);
                    sBufferCli += sBuffer;
                    sBufferComer += sBuffer;
                }

                // The merchant copy prints first, with a header but no logo, and the customer copy
                // follows with the logo; each copy is one header call plus one body call.
                if (bCopy1)
                {
                    PrintHeader(ref PWConfig, ref Transaction.AQPtr, false, false);
                    PrintNormal(sBufferComer, ref PWConfig);
                }
                if (bCopy2)
                {
                    PrintHeader(ref PWConfig, ref Transaction.AQPtr, true, true);
                    PrintNormal(sBufferCli, ref PWConfig);
                }
                // The close result is not checked; true is returned once the printer has opened.
                ClosePrinter();
                return true;
            }
            else
            {
                // lResult is 1 for serial or spooler failures and the driver's result code on
                // OPOS.
                sError = "Error Opening printer:" + PrinterName + " Error:" + lResult;
                return false;
            }
        }

        /// <summary>
        /// Appends an audit listing to sBuffer and prints it in pieces: a dated title, column
        /// headings, then three lines and a blank line for each transaction with code "00" or "10"
        /// that is not of type R. When the buffer passes 2000 characters it is printed and emptied,
        /// and the rest plus a closing rule is printed at the end, so the output spans several
        /// PrintNormal calls, each wrapped in ESC @. Always returns true and never sets sError.
        /// </summary>
        private bool _PrintAuditReport( ref Configuration PWConfig , ref List<ElvotorBriefTransactionClass> Transactions , ref string sError )
        {
            string sCardpan;
            sCardpan = "";
            string CurrencySymbol = "";
            int lDPP = 0;

            // Date and time come from the clock at the moment the report is printed.
            sBuffer += "\x1B|N\x1B|bC" + SolveRo.Properties.Messages.txt_AuditReport  + "\x1B|rA  " + ElvoTorUtils.MonthName(DateTime.Now.Month) + ' ' + DateTime.Now.Day.ToString().PadLeft(2, '0') + ' ' + DateTime.Now.Year.ToString() + ' ' + DateTime.Now.Hour.ToString().PadLeft(2, '0') + ':' + DateTime.Now.Minute.ToString().PadLeft(2, '0') + "\n\n";
            sBuffer += "\x1B|N\x1B|bC" + SolveRo.Properties.Messages.txt_AuditReportHeader1 + "\x1B|rA  " + SolveRo.Properties.Messages.txt_Authorization + "\n";
            sBuffer += "\x1B|N\x1B|bC" + SolveRo.Properties.Messages.txt_CardNumber + "\x1B|rA  " + SolveRo.Properties.Messages.txt_CardType + "\n";
            sBuffer += "\x1B|N\x1B|bC" + SolveRo.Properties.Messages.txt_AuditReportHeader2 + "\x1B|rA  TOTAL\n\n";

            foreach (ElvotorBriefTransactionClass Transaction in Transactions )
            {
                if ((Transaction.sRCODE == "00") || (Transaction.sRCODE == "10"))	//Aprobada
                {
                    if (Transaction.sTTYPE != 'R')
                    {
                        // M or an original M selects loyalty, N or an original N selects cash
                        // back, and anything else selects the regular currency.
                        if ((Transaction.sTTYPE == 'M') || (Transaction.sOriTTYPE == 'M'))
                        {
                            CurrencySymbol = Transaction.AQPtr.LoyaltySymbol + ' ';
                            lDPP = PWConfig.LoyaltyDPP;
                        }
                        else
                            if ((Transaction.sTTYPE == 'N') || (Transaction.sOriTTYPE == 'N'))
                        {
                            CurrencySymbol = Transaction.AQPtr.CashBackSymbol + ' ';
                            lDPP = PWConfig.CashBackDPP;
                        }
                        else
                        {
                            CurrencySymbol = Transaction.AQPtr.CurrencySymbol + ' ';
                            lDPP = PWConfig.DPP;
                        }

                        sCardpan = Transaction.MaskedCardAccount;
                        sBuffer += "\x1B|N" + Transaction.sINVOICE + "  " + ElvoTorUtils.TransactionName(Transaction.sTTYPE, Transaction.sOriTTYPE, ref PWConfig) + "\x1B|rA  " + Transaction.sAUTID + "\n";
                        // sEntry needs at least two characters; entry code "01" marks the card
                        // number with "**".
                        sBuffer += "\x1B|N" + sCardpan + (Transaction.sEntry.Substring(0,2)== "01"  ? "**" : "") + "\x1B|rA  " + Transaction.ISPtr.ISName + "\n";
                        // Tax amount on the left and full amount on the right, both with a minus
                        // sign for W.
                        sBuffer += "\x1B|N" + (Transaction.sTTYPE == 'W' ? "-" : "") + CurrencySymbol + ElvoTorUtils.FormatAmount(Transaction.nTaxAmount, lDPP) + "\x1B|rA  " + (Transaction.sTTYPE == 'W' ? "-" : "") + CurrencySymbol + ElvoTorUtils.FormatAmount(Transaction.nAmount, lDPP) + "\n";

                        sBuffer += "\n";

                        // The check runs only after a whole record has been appended, so a record
                        // is never split between two print calls.
                        if (sBuffer.Length > 2000)
                        {
                            PrintNormal(sBuffer, ref PWConfig);

                            sBuffer = "";
                            sBuffer = "";
                        }
                    }
                }

            }

            // A centred closing rule of 38 '=' characters.
            sBuffer += "\x1B|N\x1B|cA" + "".PadRight(38, '=') + "\n";

            PrintNormal(sBuffer, ref PWConfig);               

            sBuffer = "";
            return true;


        }

        /// <summary>
        /// Appends a totals or settlement summary for one acquirer to sBuffer without printing it;
        /// the caller adds the cut and prints. Returns false with sError set when the acquirer ID
        /// is not found, leaving sBuffer unchanged. Loyalty, cash-back and regular amounts are each
        /// formatted with their own decimal count.
        /// </summary>
        private bool _PrintTotalsReport(ref ElvotorTotalsClass Totals, ref string sError, bool bSettle, string sAddData, int AQID, int DPP, int LoyaltyDPP, int CashBackDPP , ref Configuration PWConfig)
        {
            AcquirerRecord AQPtr = AcquirerUtils.FindAcquirerByID(AQID, ref PWConfig.Acquirers);

            if (AQPtr == null)
            {
                sError = "Error Finding Acquirer:" + AQID.ToString();
                return false;
            }

            string CurrencySymbol = AQPtr.CurrencySymbol;
            string LoyaltySymbol = AQPtr.LoyaltySymbol;
            string CashBackSymbol = AQPtr.CashBackSymbol;

            CurrencySymbol += " ";
            LoyaltySymbol += " ";
            CashBackSymbol += " ";

            sBuffer += "\x1B|N\x1B|bC" + (bSettle ? SolveRo.Properties.Messages.txt_SettlementReport : SolveRo.Properties.Messages.txt_TotalsReport) + "\x1B|rA  " + ElvoTorUtils.MonthName(DateTime.Now.Month) + ' ' + DateTime.Now.Day.ToString().PadLeft(2, '0') + ' ' + DateTime.Now.Year.ToString() + ' ' + DateTime.Now.Hour.ToString().PadLeft(2, '0') + ':' + DateTime.Now.Minute.ToString().PadLeft(2, '0') + "\n\n";

            // Settlement reports add a large centred completion line and the extra text passed in
            // sAddData.
            sBuffer += (bSettle ? "\x1B|cA\x1B|3C" + SolveRo.Properties.Messages.txt_SettleCompleted + "\n\x1B|N\x1B|cA\x1B|bC" + sAddData + "\x1B|N\n\n" : "");

            sBuffer += "\x1B|N" + SolveRo.Properties.Messages.txt_Acquirer + ":" + AQPtr.AQName + "\x1B|rA  " + SolveRo.Properties.Messages.txt_Batch + ": " + Totals.BATCH + "\n";
           
            // Loyalty and cash-back rows appear only when their type letter is in
            // EnabledTransaction.
            if (PWConfig.EnabledTransaction.IndexOf('M') != -1)
                sBuffer += "\x1B|N" + PWConfig.LoyaltyNAME.PadRight(15) + Totals.DCLOYALTYC.ToString().PadLeft(3) + "\x1B|rA  " + LoyaltySymbol  + ElvoTorUtils.FormatAmount(Totals.DCLOYALTYA, LoyaltyDPP) + "\n";

            if (PWConfig.EnabledTransaction.IndexOf('N') != -1)
                sBuffer += "\x1B|N" + SolveRo.Properties.Messages.txt_CashBack.PadRight(15) + Totals.DCCASHBACKC.ToString().PadLeft(3) + "\x1B|rA  " + CashBackSymbol + ElvoTorUtils.FormatAmount(Totals.DCCASHBACKA, CashBackDPP) + "\n";

            sBuffer += "\x1B|N\x1B|cA" + "".PadRight(38, '=') + "\n";
            sBuffer += "\x1B|N\n" + SolveRo.Properties.Messages.txt_Sales.PadRight(15) + Totals.CCSALESC.ToString().PadLeft(3) + "\x1B|rA  " + CurrencySymbol + ElvoTorUtils.FormatAmount(Totals.CCSALESA , DPP) + "\n";
            // Base is sales minus both taxes and tips: sales 12000 with taxes 1500 and 500 and
            // tips 1000 gives 9000 in raw units.
            sBuffer += "\x1B|N      " + SolveRo.Properties.Messages.txt_Base.PadRight(15) + "\x1B|rA  " + CurrencySymbol + ElvoTorUtils.FormatAmount(Totals.CCSALESA - Totals.CCSALESTAX - Totals.CCSALESTAX2 - Totals.CCSALESTIP, DPP) + "  \n";
            sBuffer += "\x1B|N      " + SolveRo.Properties.Messages.txt_Tax.PadRight(15) + "\x1B|rA  " + CurrencySymbol + ElvoTorUtils.FormatAmount(Totals.CCSALESTAX , DPP) + "  \n";
            // The tip line appears only when tips are enabled.
            if (PWConfig.TIP)
                sBuffer += "\x1B|N      " + SolveRo.Properties.Messages.txt_Tip.PadRight(15) + "\x1B|rA  " + CurrencySymbol + ElvoTorUtils.FormatAmount(Totals.CCSALESTIP , DPP) + "  \n";

            sBuffer += "\x1B|N      " + SolveRo.Properties.Messages.txt_VoidShort.PadRight(15) + Totals.VDSALESC.ToString().PadLeft(3) + "\x1B|rA  -" + CurrencySymbol + ElvoTorUtils.FormatAmount(Totals.VDSALESA, DPP) + "  \n";

            if (PWConfig.EnabledTransaction.IndexOf('C') != -1)
            {
                sBuffer += "\x1B|N\n" + SolveRo.Properties.Messages.txt_CashAdvanceShort.PadRight(15) + Totals.CCCASHC.ToString().PadLeft(3) + "\x1B|rA  " + CurrencySymbol + ElvoTorUtils.FormatAmount(Totals.CCCASHA , DPP) + "\n";
                sBuffer += "\x1B|N      " + SolveRo.Properties.Messages.txt_VoidShort.PadRight(15) + Totals.VDSALESC.ToString().PadLeft(3) + "\x1B|rA  -" + CurrencySymbol + ElvoTorUtils.FormatAmount(Totals.VDSALESA, DPP) + "  \n";
            }

            if (PWConfig.EnabledTransaction.IndexOf('P') != -1)
            {
                sBuffer += "\x1B|N\n" + SolveRo.Properties.Messages.txt_Payment.PadRight(15) + Totals.DCPAYMENTC.ToString().PadLeft(3) + "\x1B|rA  " + CurrencySymbol + ElvoTorUtils.FormatAmount(Totals.DCPAYMENTA, DPP) + "\n";
                sBuffer += "\x1B|N      " + SolveRo.Properties.Messages.txt_VoidShort.PadRight(15) + Totals.VDPAYMENTC.ToString().PadLeft(3) + "\x1B|rA  -" + CurrencySymbol + ElvoTorUtils.FormatAmount(Totals.VDPAYMENTA, DPP) + "  \n";
            }

            // The grand total adds cash advances and sales and subtracts payments, both for counts
            // and for amounts: 10 sales plus 2 cash advances minus 3 payments prints a count of 9.
            sBuffer += "\x1B|N\n\x1B|bC" + "TOTAL".PadRight(15) + (Totals.CCCASHC + Totals.CCSALESC - Totals.DCPAYMENTC).ToString().PadLeft(4) + "\x1B|rA  " + CurrencySymbol + ElvoTorUtils.FormatAmount(Totals.CCCASHA + Totals.CCSALESA - Totals.DCPAYMENTA, DPP) + "\n\x1B|N";

            return true;

        }

        /// <summary>
        /// Prints a header with logo for the first configured acquirer, followed by the report
        /// title; Acquirers must hold at least one entry.
        /// </summary>
        public bool PrintConfigReport( ref Configuration PWConfig , ref string sError )
        {
            int lResult;

            lResult = OpenPrinter();
            if (lResult == 0)
            {
                PrintHeader(ref PWConfig , ref PWConfig.Acquirers[0], true, true);
                sBuffer += "\x1B|N" + SolveRo.Properties.Messages.txt_ConfigReport + "\n\n";
                PrintNormal(sBuffer, ref PWConfig);
                sBuffer = "";

                ClosePrinter();
                return true;
            }
            else
            {
                sError = "Error Opening printer:" + PrinterName + " Error:" + lResult;
                return false;
            }
        }

        /// <summary>
        /// Opens the printer and prints the header with logo for the acquirer found by AQID. Then
        /// comes the audit listing, which prints itself in pieces, and then the totals section with
        /// a feed-and-cut in one more call. sBuffer is cleared first because both helpers append to
        /// it. The helpers' return values are not checked, so true is returned once the printer has
        /// opened.
        /// </summary>
        public bool PrintAuditReport( ref Configuration PWConfig , ref List<ElvotorBriefTransactionClass> Transactions , ref ElvotorTotalsClass Totals , ref string sError, int AQID)
        {
            sError = "";
            sBuffer = "";

            int lResult;

            lResult = OpenPrinter();
            if (lResult == 0)
            {
                // _PrintTotalsReport looks the acquirer up again from the same ID.
                AcquirerRecord AQPtr = AcquirerUtils.FindAcquirerByID(AQID, ref PWConfig.Acquirers);
                PrintHeader(ref PWConfig , ref AQPtr, true , true);

                _PrintAuditReport(ref PWConfig , ref Transactions , ref sError);
                _PrintTotalsReport(ref Totals , ref sError , false , "", AQID , PWConfig.DPP, PWConfig.LoyaltyDPP, PWConfig.CashBackDPP , ref PWConfig);
                sBuffer += ESCPOS.FeedPaperCut(95);
                PrintNormal(sBuffer, ref PWConfig);
                sBuffer = "";

                ClosePrinter();
                return true;
            }
            else
            {
                sError = "Error Opening printer:" + PrinterName + " Error:" + lResult;
                return false;
            }
        }


        /// <summary>
        /// Follows the same open, header, body, cut and close order as PrintAuditReport, but prints
        /// only the totals section; bSettle and sAddData select the settlement title and its extra
        /// line.
        /// </summary>
        public bool PrintTotalsReport( ref Configuration PWConfig , ref ElvotorTotalsClass Totals, ref string sError , bool bSettle , string sAddData , int AQID)
        {
            sError = "";
            sBuffer = "";

            int lResult;

            lResult = OpenPrinter();
            if (lResult == 0)
            {
                AcquirerRecord AQPtr = AcquirerUtils.FindAcquirerByID(AQID , ref PWConfig.Acquirers);
                PrintHeader(ref PWConfig , ref AQPtr , true, true);
                _PrintTotalsReport(ref Totals , ref sError , bSettle , sAddData , AQID , PWConfig.DPP, PWConfig.LoyaltyDPP, PWConfig.CashBackDPP , ref PWConfig);

                sBuffer += ESCPOS.FeedPaperCut(95);
                PrintNormal(sBuffer, ref PWConfig);
                sBuffer = "";
                ClosePrinter();
                return true;
            }
            else
            {
                sError = "Error Opening printer:" + PrinterName + " Error:" + lResult;
                return false;
            }
        }

        /// <summary>
        /// Monochrome image made by GetBitmapData: Dots holds one bit per pixel in row-major order
        /// at index y * Width + x, true for a dark pixel.
        /// </summary>
        class BitmapData
        {
            public BitArray Dots
            {
                get;
                set;
            }

            public int Height
            {
                get;
                set;
            }

            public int Width
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Loads the image and turns each pixel into a dot by thresholding its weighted luminance.
        /// Pure red gives 76, below the threshold, and prints; yellow gives 226 and stays white.
        /// The bitmap is disposed on return, which releases the file that Image.FromFile holds
        /// open.
        /// </summary>
        private static POSPrinterClass.BitmapData GetBitmapData(string bmpFileName)
        {
            using (Bitmap bitmap = (Bitmap)Image.FromFile(bmpFileName))
            {
                // Luminance must be strictly below this value to count as dark.
                int threshold = 127;
                int index = 0;
                int dimensions = bitmap.Width * bitmap.Height;

                // Sized to every pixel, so the index checks in GetLogo and GetLogoStar treat any
                // position at or past Width * Height as white.
                BitArray dots = new BitArray(dimensions);
                for (var y = 0; y < bitmap.Height; ++y)
                {
                    for (var x = 0; x < bitmap.Width; ++x)
                    {
                        // GetPixel is called once per pixel, so the time taken grows with the
                        // image's area.
                        var color = bitmap.GetPixel(x, y);

                        //Normalizar los colores por la intensidad de su aspecto humano


                        var luminance = (int)(color.R * 0.3 + color.G * 0.59 + color.B * 0.11);
                        // agregar la matriz
                        dots[index] = (luminance < threshold);
                        // The index runs across each row and then down to the next, matching the y
                        // * Width + x lookup in the logo builders.
                        index++;
                    }
                }


                return new POSPrinterClass.BitmapData()
                {
                    Dots = dots,
                    Height = bitmap.Height,
                    Width = bitmap.Width
                };
            }
        }
    }
}
