// Plain stand-in for the QiHua (七华) scale driver SDK (CallLib, a device): no scale is connected here,
// so opening the port fails (not 1), no weight string is given and every status reads 0.
using System;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    public static class CallLib
    {
        /// <summary>打开串口（成功返回 1）：没有秤，返回 0</summary>
        public static int OpenPort(int port, int baudRate)
        {
            return 0;
        }

        /// <summary>取重量字符串的指针：没有秤，返回空指针</summary>
        public static IntPtr GetStringWeight()
        {
            return IntPtr.Zero;
        }

        /// <summary>稳定状态（1 为稳定）：没有秤，返回 0</summary>
        public static int IsStable()
        {
            return 0;
        }

        /// <summary>零位状态（1 为零位）：没有秤，返回 0</summary>
        public static int IsZero()
        {
            return 0;
        }

        /// <summary>去皮状态（1 为皮重状态）：没有秤，返回 0</summary>
        public static int IsTare()
        {
            return 0;
        }

        /// <summary>关闭秤：没有秤</summary>
        public static void CloseScale()
        {
        }

        /// <summary>置零：没有秤</summary>
        public static void Zero()
        {
        }

        /// <summary>去皮：没有秤</summary>
        public static void Tare()
        {
        }
    }
}
