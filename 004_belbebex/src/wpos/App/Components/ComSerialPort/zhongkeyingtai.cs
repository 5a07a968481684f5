/*
 * Declares static P/Invoke entry points into the native ScalePOSCn.dll. Each method binds by the
 * exported name in its EntryPoint and passes its arguments straight through. The wrapper keeps no
 * state of its own, so any state between calls lives in the native library. The byte[] and string
 * parameters are buffers that the native side reads or fills.
 */
using System.Runtime.InteropServices;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    public class zhongkeyingtai
    {
        /// <summary>
        /// Every declaration names this DLL, so the library is located by the normal Windows DLL
        /// search on the first call. A missing file shows up then as a DllNotFoundException, not
        /// when the class loads.
        /// </summary>
        private const string LibraryName = "ScalePOSCn.dll";

		/// <summary>
		/// A bool return is marshalled by default as a four-byte Win32 BOOL.
		/// </summary>
		[DllImport(LibraryName, EntryPoint = "OpenADCom")]
		public static extern bool OpenADCom(uint port, uint baud);

		[DllImport(LibraryName, EntryPoint = "CloseADCom")]
		public static extern void CloseADCom();


		[DllImport(LibraryName, EntryPoint = "send_zero")]
		public static extern int send_zero();

		/// <summary>
		/// A byte[] is passed as a pointer to its first element. The signature carries no length,
		/// so the caller must size the buffer.
		/// </summary>
		[DllImport(LibraryName, EntryPoint = "send_tare")]
		public static extern int send_tare(byte[] str);

		[DllImport(LibraryName, EntryPoint = "clear_tare")]
		public static extern int clear_tare(byte[] str);

		[DllImport(LibraryName, EntryPoint = "read_standard")]
		public static extern int read_standard(byte[] str);

		/// <summary>
		/// No CharSet is given, so the string goes across as a null-terminated ANSI string.
		/// </summary>
		[DllImport(LibraryName, EntryPoint = "send_pre_tare")]
		public static extern int send_pre_tare(string buf);


		#region 钱箱打印
		//用于仪表或仪表与钱箱、打印机连接方式	
		[DllImport(LibraryName, EntryPoint = "OpenCashDrawerEx")]
		public static extern int OpenCashDrawerEx();

		//用于仪表或仪表与钱箱、打印机连接方式	
		[DllImport(LibraryName, EntryPoint = "PrintText")]
		public static extern int PrintText(byte[] str, int FontSize);

		//用于三种连接方式	
		[DllImport(LibraryName, EntryPoint = "BeginPrint")]
		public static extern int BeginPrint();

		//用于仪表	
		[DllImport(LibraryName, EntryPoint = "PrintBitmapFile")]
		public static extern int PrintBitmapFile(byte[] BmpFileName, int LabelAngle);

		//用于仪表或仪表与钱箱、打印机连接方式
		[DllImport(LibraryName, EntryPoint = "CutPaper")]
		public static extern int CutPaper(int i);
		#endregion
	   
	}
}
