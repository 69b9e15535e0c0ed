using System;
using System.Runtime.InteropServices;
using System.IO;


namespace Printers.Zebra
{
	/// <summary>
	/// Sends bytes to a Windows print queue through the spooler API. Each call is its own one-page
	/// print job named "labelprint".
	/// </summary>
	public class RawPrinterHelper
	{
		// Structure and API declarions:
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
		public class DOCINFOA
		{
			/// <summary>
			/// The field order must match the native DOCINFOA layout, because the class is
			/// marshalled sequentially as ANSI strings.
			/// </summary>
			[MarshalAs(UnmanagedType.LPStr)]
			public string pDocName;
			[MarshalAs(UnmanagedType.LPStr)]
			public string pOutputFile;
			[MarshalAs(UnmanagedType.LPStr)]
			public string pDataType;
		}

		/// <summary>
		/// OpenPrinterA is the ANSI entry point, so the printer name is marshalled as LPStr.
		/// ExactSpelling keeps the runtime from looking for other suffixed names.
		/// </summary>
		[DllImport("winspool.Drv", EntryPoint="OpenPrinterA",SetLastError=true,CharSet=CharSet.Ansi,ExactSpelling=true,CallingConvention=CallingConvention.StdCall)]
		public static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, int pd);

		[DllImport("winspool.Drv", EntryPoint="ClosePrinter",SetLastError=true,ExactSpelling=true,CallingConvention=CallingConvention.StdCall)]
		public static extern bool ClosePrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint="StartDocPrinterA",SetLastError=true,CharSet=CharSet.Ansi,ExactSpelling=true,CallingConvention=CallingConvention.StdCall)]
		public static extern bool StartDocPrinter(IntPtr hPrinter, Int32 level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);

		[DllImport("winspool.Drv", EntryPoint="EndDocPrinter",SetLastError=true,ExactSpelling=true,CallingConvention=CallingConvention.StdCall)]
		public static extern bool EndDocPrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint="StartPagePrinter",SetLastError=true,ExactSpelling=true,CallingConvention=CallingConvention.StdCall)]
		public static extern bool StartPagePrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint="EndPagePrinter",SetLastError=true,ExactSpelling=true,CallingConvention=CallingConvention.StdCall)]
		public static extern bool EndPagePrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint="WritePrinter",SetLastError=true,ExactSpelling=true,CallingConvention=CallingConvention.StdCall)]
		public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, Int32 dwCount, out Int32 dwWritten);

	

		// SendBytesToPrinter()
		// When the function is given a printer name and an unmanaged array of bytes, the
		// function sends those bytes to the print queue.
		// Returns true on success, false on failure.
		public static bool SendBytesToPrinter(string szPrinterName, IntPtr pBytes, Int32 dwCount)
		{
			Int32 dwError = 0, dwWritten = 0;
			IntPtr hPrinter = new IntPtr(0);
			DOCINFOA di = new DOCINFOA();
			bool bSuccess = false; // Assume failure unless you specifically succeed.

			di.pDocName = "labelprint";
			// "RAW" makes the spooler pass the bytes to the printer unchanged, so the label
			// commands reach it exactly as built.
			di.pDataType = "RAW";

			// Each Start call is paired with its End call only when the Start call succeeded, and
			// they close in reverse order. A failure at any step leaves bSuccess false.
			try
			{
			// Open the printer.
			if (OpenPrinter(szPrinterName, out hPrinter, 0))
			{
				// Start a document.
				if (StartDocPrinter(hPrinter, 1, di))
				{
					// Start a page.
					if (StartPagePrinter(hPrinter))
					{
						// Write your bytes.
						bSuccess = WritePrinter(hPrinter, pBytes, dwCount, out dwWritten);
						EndPagePrinter(hPrinter);
					}
					EndDocPrinter(hPrinter);
				}
				ClosePrinter(hPrinter);
			}
			}
			catch (Exception ex)
			{
				// Only exceptions land here, for example a marshalling or DLL load error. Spooler
				// calls that fail just return false and are not logged. The log goes to a fixed
				// directory, one file per day.
				string dirPath = @"E:\Job\Log\RunLog\";
				if (!Directory.Exists(dirPath))
					Directory.CreateDirectory(dirPath);

				string fileName = dirPath + DateTime.Now.ToString("yyyy-MM-dd") + ".RunLog2.txt";
				System.Text.StringBuilder str = new System.Text.StringBuilder();

				str.Append("Time:" + DateTime.Now.ToString() + "\r\n");
				str.Append("Action:Open the printer\r\n");
				str.Append("Result:" + ex.Message + "\r\n");
				str.Append("Message:" + ex.ToString() + "\r\n");
				str.Append("-----------------------------------------------------------\r\n\r\n");
				StreamWriter sw;
				if (!File.Exists(fileName))
				{
					sw = File.CreateText(fileName);
				}
				else
				{
					sw = File.AppendText(fileName);
				}
				sw.WriteLine(str.ToString());
				sw.Close();
			}
			// If you did not succeed, GetLastError may give more information
			// about why not.
			if (bSuccess == false)
			{
				// SetLastError=true on the imports is what makes the error code of the last
				// failing spooler call readable here.
				dwError = Marshal.GetLastWin32Error();
			}
			return bSuccess;
		}

		/// <summary>
		/// The whole file is read into memory at once. A file longer than int.MaxValue bytes throws
		/// at Convert.ToInt32.
		/// </summary>
		public static bool SendFileToPrinter(string szPrinterName, string szFileName)
		{
			// Open the file.
			FileStream fs = new FileStream(szFileName, FileMode.Open);
			// Create a BinaryReader on the file.
			BinaryReader br = new BinaryReader(fs);
			Byte [] bytes = new Byte[fs.Length];
			bool success = false;
			// Unmanaged pointer.
			IntPtr ptrUnmanagedBytes = new IntPtr(0);
			int nLength = Convert.ToInt32(fs.Length);
			// Read contents of the file into the array.
			bytes = br.ReadBytes( nLength );
			// Allocate some unmanaged memory for those bytes.
			ptrUnmanagedBytes = Marshal.AllocCoTaskMem(nLength);
			// Copy the managed byte array into the unmanaged array.
			Marshal.Copy(bytes, 0, ptrUnmanagedBytes, nLength);
			// Send the unmanaged bytes to the printer.
			success = SendBytesToPrinter(szPrinterName, ptrUnmanagedBytes, nLength);
			// Free the unmanaged memory that you allocated earlier.
			Marshal.FreeCoTaskMem(ptrUnmanagedBytes);
			fs.Close();
			return success;
		}
		/// <summary>
		/// The string is converted with the system ANSI code page. The unmanaged copy is freed
		/// after the send, whatever the result.
		/// </summary>
		public static bool SendStringToPrinter(string szPrinterName, string szString)
		{
			IntPtr pBytes;
			Int32 dwCount;
			// How many bytes does the string take in the ANSI code page?
			dwCount = System.Text.Encoding.Default.GetByteCount(szString);
			// Assume that the printer is expecting ANSI text, and then convert
			// the string to ANSI text.
			pBytes = Marshal.StringToCoTaskMemAnsi(szString);
			// Send the converted ANSI string to the printer.
			bool success=false;
			success=SendBytesToPrinter(szPrinterName, pBytes, dwCount);
			Marshal.FreeCoTaskMem(pBytes);
			if (success==true)
			{
				success=true;
			}
			return success;
		}
	}
}
