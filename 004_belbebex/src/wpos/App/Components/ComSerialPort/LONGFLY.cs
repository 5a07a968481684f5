/*
 * Platform-invoke declarations for a native scale library covering reading a weight frame, sending
 * zero and tare, and clearing tare. Byte-array arguments are passed as pinned buffers that the
 * native side reads or fills.
 */
using System;
using System.Runtime.InteropServices;
namespace belbebex.wpos.App.Components.ComSerialPort
{
    public class LONGFLY
    {
        /// <summary>
        /// Mirrors a fixed native record: a status char, a 7-char net weight, a separator char, a
        /// 7-char tare weight and an end flag.
        /// </summary>
        internal struct Standard
        {
            internal char status;
            /// <summary>
            /// ByValTStr with SizeConst 7 marshals an inline 7-character buffer that includes the
            /// terminator.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
            internal string net_weight;
            internal char FixSeparator;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
            internal string tare_weight;
            internal char endflag;
        }
        [DllImport("lf_pos_dll.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "read_standard_stdcall")]
        public static extern int read_standard_stdcall(byte[] buf);
        /// <summary>
        /// Takes a raw pointer, so the caller allocates and frees the memory the library fills.
        /// </summary>
        [DllImport(@"lf_pos_dll.dll", EntryPoint = "read_standard", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int read_standard(IntPtr s);
        [DllImport("lf_pos_dll.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "clear_tare_stdcall")]
        public static extern int clear_tare_stdcall(byte[] buf);
        /// <summary>
        /// With no CallingConvention given, the default Winapi convention applies.
        /// </summary>
        [DllImport(@"lf_pos_dll.dll", EntryPoint = "send_zero")]
        public static extern int send_zero();
        /// <summary>
        /// The entry point name is the exported name looked up, exactly as the driver exports it.
        /// </summary>
        [DllImport(@"lf_pos_dll.dll", EntryPoint = "send_zero_stdcall", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int send_zero_stdcall();
        [DllImport(@"lf_pos_dll.dll", EntryPoint = "send_tare", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int send_tare(byte[] str);
    }
}
