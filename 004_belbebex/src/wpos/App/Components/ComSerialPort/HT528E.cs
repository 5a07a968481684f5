using System;
using System.Runtime.InteropServices;

namespace belbebex.wpos.App.Components.ComSerialPort
{
	public class HT528E
	{
		/// <summary>
		/// These imports use the default P/Invoke settings (StdCall, Ansi) unless an attribute
		/// overrides them.
		/// </summary>
		private const string dllname = "HT528Epos_ad_dll.dll";

		[DllImport(dllname)]
		public static extern bool OpenADCom(uint port, uint baud);

		[DllImport(dllname)]
		public static extern void CloseADCom();

		[DllImport(dllname)]
		public static extern int send_zero();

		/// <summary>
		/// The native side writes into the byte buffers passed to these calls, so callers must
		/// allocate arrays large enough for the reply.
		/// </summary>
		[DllImport(dllname)]
		public static extern int send_tare(byte[] str);

		[DllImport(dllname)]
		public static extern int clear_tare(byte[] str);

		[DllImport(dllname)]
		public static extern int read_standard(byte[] str);

		[DllImport(dllname)]
		public static extern int send_pre_tare(string buf);

		[DllImport(dllname)]
		public static extern int OpenCashDrawerEx();

		/// <summary>
		/// This overload takes no print type; a second overload further down takes PrintType, and
		/// both map to the same native name.
		/// </summary>
		[DllImport(dllname)]
		public static extern int PrintText(byte[] str, int FontSize);

		[DllImport(dllname)]
		public static extern int BeginPrint();

		/// <summary>
		/// 切纸，i取值为0/1/2，0全切，1部分切，2不切（走纸）
		/// </summary>
		[DllImport("HT528Epos_ad_dll.dll")]
		public static extern int CutPaper(int i);


		[DllImport("HT528Epos_ad_dll.dll")]
		public static extern int PrintBitmapFile(byte[] BmpFileName, int LabelAngle);

		/// <summary>
		/// PrintTextByPaperWidth_ESC/TSC打印方式打印一行纯文本信息
		/// </summary>
		/// <param name="PintString">打印文本信息,一行打印文本信息,比如：Declare Function PrintTextByPaperWidth Lib "HT528Epos_ad_dll.dll" (ByVal PintString As String, ByVal FontSize As Integer, ByVal PaperWidth As Integer) As Integer</param>
		/// <param name="FontSize">
		/// FontSize=5;矢量汉字，8倍点阵
		/// FontSize=4;矢量汉字，6倍点阵
		/// FontSize=3;矢量汉字，4倍点阵 
		/// FontSize=2;矢量汉字，3倍点阵
		/// FontSize=1;矢量汉字，2倍点阵
		/// FontSize=0;矢量汉字，1倍点阵 
		/// </param>
		/// <param name="PaperWidth">2419200</param>
		[DllImport("HT528Epos_ad_dll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
		public static extern int PrintTextByPaperWidth(byte[] PintString, int FontSize, int PaperWidth);

		/// <summary>
		/// 开始一个打印作业
		/// *注意　　使用BeginPrint_TSC及其ESC的外部相对坐标定位指令需要谨慎使用相对定位,会引起坐标漂移,不能绝对定位,具体用法可以查阅TSC和ESC指令集相关内容
		/// </summary>
		/// <param name="PrintType"></param>
		/// <returns>PrintType=0;使用BeginPrint_TSC指令集,图形排版打印方式  
		///PrintType=1;使用BeginPrint_ESC指令集,行排版打印方式
		///PrintType=2;使用内置打印字体samplefont.bin;图形排版打印方式
		///PrintType=3;使用BeginPrint_TSC指令集和内置打印字体samplefont.bin;图形排版打印方式
		///PrintType=4;使用BeginPrint_ESC指令集和内置打印字体samplefont.bin;行排版打印方式
		/// </returns>
		[DllImport("HT528Epos_ad_dll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
		public static extern int BeginPrint(int PrintType);
	}
}
