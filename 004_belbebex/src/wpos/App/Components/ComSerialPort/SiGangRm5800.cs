/*
 * Declares three sigang_pos_ad_dll.dll scale calls with the C calling convention: read a standard
 * reading into a byte buffer, send tare and send zero.
 */
using log4net;
using belbebex.pos.constant;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    /// <summary>
    /// SiGangRm5800电子秤参数下发接口
    /// </summary>
    class SiGangRm5800
    {
        [DllImport("sigang_pos_ad_dll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int read_standard([MarshalAs(UnmanagedType.LPArray)]byte[] rbuf);

        /// <summary>
        /// The StringBuilder is passed as an ANSI character buffer, and its capacity sets how much
        /// the native side can use.
        /// </summary>
        [DllImport("sigang_pos_ad_dll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int send_tare(System.Text.StringBuilder rbuf);

        [DllImport("sigang_pos_ad_dll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int send_zero();
    }
}
