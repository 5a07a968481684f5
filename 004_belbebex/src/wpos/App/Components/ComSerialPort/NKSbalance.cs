/*
 * Declares the entry points of NKSbalance.dll for a scale, a cash drawer, a printer port and an
 * image inference object, all through P/Invoke with default marshalling. Status calls return an
 * int or a bool. The ref parameters are filled in by the native side, so callers pass initialised
 * variables and read them back afterwards. The char[] arguments are marshalled with the default
 * ANSI charset.
 */
using System;

using System.Runtime.InteropServices;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    /// <summary>
    /// A stateless static wrapper; callers decide when to open and close the scale and print ports.
    /// </summary>
    class NKSbalance
    {
        /// <summary>
        /// Every import below uses this library name. The DLL is found through the normal Windows
        /// search order, so it must sit beside the executable or on the path.
        /// </summary>
        public const string HPSOCKET_DLL_PATH = "NKSbalance.dll";

        /// <param name="nPath">程序安装目录</param>
        [DllImport(HPSOCKET_DLL_PATH, EntryPoint = "NKSbalanceInit")]
        public static extern int NKSbalanceInit(char[] nPath);

        /***********************电子秤操作******************************/
        /// <summary>获取実重</summary>
        /// <param name="Weight"> 実重</param>
        /// <param name="IsZero">当前是否归零</param>
        /// <param name="IsTare">当前是否有效去皮状态</param>
        /// <param name="Isstable">当前重量是否稳定</param>
        /// <param name="Isoverload">当前地磅是否超载</param>
        /// <returns>返回值 false:表示地磅处在异常状态， true 表示地磅处在正常状态</returns>
        [DllImport(HPSOCKET_DLL_PATH, EntryPoint = "Scale_GetWeight")]
        public static extern int Scale_GetWeight(ref double Weight, ref bool IsZero, ref bool IsTare, ref bool Isstable, ref bool Isoverload);
        /// <summary>获取重量数据包和偏移数据包</summary>
        /// <param name="nData">重量数据</param>
        /// <param name="nCmd">偏移数据</param>
        /// <param name="IsZero">当前是否归零</param>
        /// <param name="IsTare">当前是否有效去皮状态</param>
        /// <param name="Isstable">当前重量是否稳定</param>
        /// <param name="Isoverload">当前地磅是否超载</param>
        /// <returns> false:表示地磅处在异常状态， true 表示地磅处在正常状态</returns>
        [DllImport(HPSOCKET_DLL_PATH, EntryPoint = "Scale_GetData")]
        public static extern int Scale_GetData(ref double nData,ref int nCmd, ref bool IsZero, ref bool IsTare, ref bool Isstable, ref bool Isoverload);
        /// <summary>获取当前去皮重</summary>
        /// <param name="nTare">去皮重</param>
        /// <returns>exception</returns>
        [DllImport(HPSOCKET_DLL_PATH, EntryPoint = "Scale_GetTare")]
        public static extern bool Scale_GetTare(ref double nTare);
        /// <summary>发送clear数据</summary>
        /// <param name="nCmd">clear数据,系统预定义好的整数</param>
        /// <returns>返回值 false:表示地磅处在异常状态， true 表示地磅处在正常状态</returns>
        [DllImport(HPSOCKET_DLL_PATH, EntryPoint = "ScalePort_send")]
        public static extern bool ScalePort_send(int nCmd);
        /// <summary>对地磅归零</summary>
        /// <returns>返回值 false:表示地磅处在异常状态， true 表示地磅处在正常状态</returns>
        [DllImport(HPSOCKET_DLL_PATH, EntryPoint = "Scale_SetZero")]
        public static extern bool Scale_SetZero();
        /// <summary>设置去皮重</summary>
        /// <returns>返回值 false:表示地磅处在异常状态， true 表示地磅处在正常状态</returns>
        [DllImport(HPSOCKET_DLL_PATH, EntryPoint = "Scale_SetTare")]
        public static extern bool Scale_SetTare(ref double nTare);

        /// <summary>初始化串口</summary>
        /// <returns>返回值 false:表示地磅处在异常状态， true 表示地磅处在正常状态</returns>
        [DllImport(HPSOCKET_DLL_PATH, EntryPoint = "ScalePort_open")]
        public static extern bool ScalePort_open();
        /// <summary>关闭串口</summary>
        [DllImport(HPSOCKET_DLL_PATH, EntryPoint = "ScalePort_close")]
        public static extern void ScalePort_close();

        /***********************钱箱操作******************************/
        /// <summary>打开钱箱</summary>
        /// <returns>返回值 false:表示地磅处在异常状态， true 表示地磅处在正常状态</returns>
        [DllImport(HPSOCKET_DLL_PATH, EntryPoint = "Open_Cashbox")]
        public static extern bool Open_Cashbox();
        /**********************打印机操作************************/

        /// <summary>打开打印端口</summary>
        /// <returns>返回值 false:表示地磅处在异常状态， true 表示地磅处在正常状态</returns>
        [DllImport(HPSOCKET_DLL_PATH, EntryPoint = "PrintPort_open")]
        public static extern bool PrintPort_open();
        /// <summary>关闭打印端口</summary>
        [DllImport(HPSOCKET_DLL_PATH, EntryPoint = "PrintPort_close")]
        public static extern void PrintPort_close();
        /// <summary>走多少行纸</summary>
        /// <param name="nline">行数,打印机的进纸次数</param>
        [DllImport(HPSOCKET_DLL_PATH, EntryPoint = "Print_Paper")]
        public static extern void Print_Paper(byte nline);
        /// <summary>打印函数</summary>
        /// <param name="PrintText">打印数据, ‘P’小票行小字体,' B' 小票行大字体,' L'标签打印票一次走一行</param>
        /// <param name="style">标签打印指令</param>
        [DllImport(HPSOCKET_DLL_PATH, EntryPoint = "Print_Text")]
        public static extern bool Print_Text(char[] PrintText,char style);

        /// <summary>打印函数</summary>
        /// <param name="PrintText">打印数据</param>
        /// <param name="nLen">数据长度</param>
        [DllImport(HPSOCKET_DLL_PATH, EntryPoint = "Print_TextEX")]
        public static extern bool Print_TextEX(byte[] PrintText, int nLen);

        /// <summary>
        /// Creates a native inference object and returns its handle. Run and GetLastName take this
        /// handle, and it must be released with nksInference_Delete because the garbage collector
        /// does not free it.
        /// </summary>
        [DllImport(HPSOCKET_DLL_PATH, EntryPoint = "nksInference_Create")]
        public static extern IntPtr nksInference_Create();
        /// <summary>
        /// Frees the object returned by Create; the handle must not be used after this call.
        /// </summary>
        [DllImport(HPSOCKET_DLL_PATH, EntryPoint = "nksInference_Delete")]
        public static extern void nksInference_Delete(IntPtr nksInference_t);
        /// <summary>
        /// Passes the bitmap bytes, with bmpSize giving how many bytes the native side reads from
        /// the array; the int result comes back unchanged.
        /// </summary>
        [DllImport(HPSOCKET_DLL_PATH, EntryPoint = "nksInference_Run")]
        public static extern int nksInference_Run(IntPtr nksInference_t, byte[] bmpData, int bmpSize);
        /// <summary>
        /// Returns a raw pointer rather than a string, so callers convert it themselves through
        /// Marshal.
        /// </summary>
        [DllImport(HPSOCKET_DLL_PATH, EntryPoint = "nksInference_GetLastName")]
        public static extern IntPtr nksInference_GetLastName(IntPtr nksInference_t);
    }
}
