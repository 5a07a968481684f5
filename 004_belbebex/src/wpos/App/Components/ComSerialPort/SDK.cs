/*
 * Binds the functions of pos_ad_dllyouan.dll for weighing (base info, standard reading, tare and
 * zero) and for printing, label feed, paper cutting, error beeps and the cash drawer, all with the
 * C calling convention. EBalanceInfo and Standard describe fixed-layout records whose arrays and
 * strings are stored inline at fixed sizes.
 */
using System;
using System.Runtime.InteropServices;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    class SDK
    {
        /// <summary>
        /// Pack = 1 removes padding, so the fields sit back to back in declared order. The
        /// three-element arrays and the 4-, 4- and 20-character strings are stored inline, and each
        /// ByValTStr size includes room for the terminating null.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct EBalanceInfo
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            internal int[] maxRange;
            internal int minRange;
            internal int maxTare;
            internal int maxPreTare;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            internal int[] resolution;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
            internal string weightUnit;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
            internal string moneyUnit;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            internal string systemVersion;
        };

        /// <summary>
        /// Without a StructLayout attribute the default sequential layout applies, and with the
        /// default ANSI charset each char field occupies one byte.
        /// </summary>
        internal struct Standard
        {
            internal char status;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
            internal string net_weight;
            internal char FixSeparator;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
            internal string tare_weight;
            internal char endflag;
        };


        #region 动力操作部分
        /// <summary>
        /// Library name shared by every import in this class.
        /// </summary>
        const string sdkdll = "pos_ad_dllyouan.dll";

        /// <summary>
        /// Takes a raw pointer instead of a struct, so the caller allocates the buffer, passes it
        /// in and converts it back itself. read_standard, set_tare_bykey and clear_tare take a
        /// pointer in the same way.
        /// </summary>
        [DllImport(sdkdll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int read_baseinfo(IntPtr s);
        /// <summary>
        /// 取标准数据
        /// </summary>
        [DllImport(sdkdll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int read_standard(IntPtr s);

        /// <summary>
        /// 设置去皮量
        /// </summary>
        [DllImport(sdkdll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int set_tare_bykey(IntPtr s);


        [DllImport(sdkdll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int clear_tare(IntPtr s);


        [DllImport(sdkdll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int zero_uan();

        #endregion

        #region 打印类操作部分
        /// <summary>
        /// 关闭打印机
        /// </summary>
        /// <returns>1 成功  (0,-1)出错</returns>
        [DllImport(sdkdll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ClosePrinterEx();

        /// <summary>
        /// 打开打印机 
        /// </summary>
        /// <returns>1 成功  (0,-1)出错</returns>
        [DllImport(sdkdll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int OpenPrinter();



        /// <summary>
        /// 打印文本
        /// </summary>
        /// <param name="str">要打印的字符</param>
        /// <param name="FontSize">打印字的大小，如果小于8或者大于等于16 则为8  1代表大1倍 2代表大两倍 你传2那是大三倍</param>
        /// <returns>1 成功  (0,-1)出错</returns>
        [DllImport(sdkdll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int PrintText(string str, int FontSize);

        /// <summary>
        /// 按纸张宽度打印文本
        /// </summary>
        /// <param name="str">要打印的字符</param>
        /// <param name="FontSize">打印字的大小，如果小于8或者大于等于16 则为8  1代表大1倍 2代表大两倍 你传2那是大三倍</param>
        /// <param name="PaperWidth">纸张宽度 毫米</param>
        [DllImport(sdkdll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int PrintTextByPaperWidth(string str, int FontSize, int PaperWidth);

        /// <summary>
        /// String arguments here are marshalled as ANSI, the DllImport default. The meaning of
        /// style and parameter is defined by the native library.
        /// </summary>
        [DllImport(sdkdll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int PrintTextWithStyles(string str, int FontSize, int style, int parameter);

        [DllImport(sdkdll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int PrintBitmapFile(string BmpFileName, int LabelAngle);

        [DllImport(sdkdll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int BeginPrint(int printtype);

        [DllImport(sdkdll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int feed_label_uan();

        [DllImport(sdkdll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void starterrorbeep_uan();

        [DllImport(sdkdll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void stoperrorbeep_uan();

        [DllImport(sdkdll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CutPaper(int printtype);

        /// <summary>
        /// Returns nothing, so the caller cannot tell whether the drawer opened.
        /// </summary>
        [DllImport(sdkdll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void OpenCashDrawerEx();
        #endregion

    }
}
