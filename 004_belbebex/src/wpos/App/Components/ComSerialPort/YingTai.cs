/*
 * Declares pos_ad_dll.dll functions for the scale port, zero and tare, standard readings, the cash
 * drawer and printing, using the default DllImport settings.
 */
using System;
using System.Runtime.InteropServices;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    public class Yingtai
    {
        /// <summary>
        /// Port and baud are passed as unsigned 32-bit values; by default the bool result is
        /// marshalled as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("pos_ad_dll.dll")]
        public static extern bool OpenADCom(UInt32 port, UInt32 baud);

        [DllImport("pos_ad_dll.dll")]
        public static extern void CloseADCom();

        [DllImport("pos_ad_dll.dll")]
        public static extern int send_zero();

        /// <summary>
        /// The byte-array functions receive a caller-allocated buffer, passed as a pointer to its
        /// first element; send_pre_tare takes a string marshalled as ANSI instead.
        /// </summary>
        [DllImport("pos_ad_dll.dll")]
        public static extern int send_tare(byte[] str);

        [DllImport("pos_ad_dll.dll")]
        public static extern int clear_tare(byte[] str);

        [DllImport("pos_ad_dll.dll")]
        public static extern int read_standard(byte[] str);

        [DllImport("pos_ad_dll.dll")]
        public static extern int send_pre_tare(string buf);

        [DllImport("pos_ad_dll.dll")]
        public static extern int OpenCashDrawerEx();

        [DllImport("pos_ad_dll.dll")]
        public static extern int PrintText(byte[] str, int FontSize);

        [DllImport("pos_ad_dll.dll")]
        public static extern int BeginPrint();

        [DllImport("pos_ad_dll.dll")]
        public static extern int PrintBitmapFile(byte[] BmpFileName, int LabelAngle);

        [DllImport("pos_ad_dll.dll")]
        public static extern int CutPaper(int i);
    }
}
