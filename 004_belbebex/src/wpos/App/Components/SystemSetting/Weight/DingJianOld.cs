/*
 * Declares the entry points of the native SensorDllV1.dll scale driver and wraps the ones that
 * return text, so callers open a serial or USB connection, send weigh, zero and tare commands,
 * read weights and register callbacks through static methods.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;  // 用于DllImport属性


namespace belbebex.wpos.App.Components.systemSetting.Weight
{
    public class DingJianOld
    {
        #region 事件参数
        /// <summary>
        /// Callback shapes that callers hand to __SetCallBackFunc as plain Delegate values.
        /// </summary>
        public delegate void IS1Info(String status, String sign, String Weight, String fUnit, int flag);  //用于赛信电子秤
        public delegate void SensorInfo(double NetWeight, double Tare, double Grossweight, int Mode, int DecimalDigit, int UnitChar,
                                int OldAd, int FilterAd, int ZeroAd, int WeightAd, int flag);  // 用于顶崎电子秤
        #endregion

        #region API
        [DllImport("SensorDllV1.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool __Open(string CommName, int BaudRate);
        
        [DllImport("SensorDllV1.dll")]
        public static extern bool __Close();
     
        [DllImport("SensorDllV1.dll", EntryPoint = "__GetWeight")]
        private static extern IntPtr __GetWeightPtr();

        public static String __GetWeight()
        {
            // The native function returns a pointer to ANSI text, which is copied into a new
            // managed string; a null pointer gives a null result.
            return Marshal.PtrToStringAnsi(__GetWeightPtr());
        }

        /// <summary>
        /// The native side writes into the StringBuilder's buffer, so the caller must give it
        /// enough Capacity before the call; the ref on the public wrapper passes the same builder
        /// and does not change how it is filled.
        /// </summary>
        [DllImport("SensorDllV1.dll", EntryPoint = "__GetWeightEx")]
        private static extern bool __GetWeightExBuf(StringBuilder ret);

        public static bool __GetWeightEx(ref StringBuilder ret)
        {
            return __GetWeightExBuf(ret);
        }
  
        /// <summary>
        /// String arguments here go to the driver as null-terminated ANSI text.
        /// </summary>
        [DllImport("SensorDllV1.dll")]
        public static extern bool __Weight([MarshalAs(UnmanagedType.LPStr)]string Id);

        [DllImport("SensorDllV1.dll")]
        public static extern bool __SetUnitValue(UInt16 value, [MarshalAs(UnmanagedType.LPStr)]string Id);


        [DllImport("SensorDllV1.dll")]
        public static extern bool __Zero([MarshalAs(UnmanagedType.LPStr)]string Id);


        [DllImport("SensorDllV1.dll")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int __uCleart();
   
        [DllImport("SensorDllV1.dll")]
        public static extern bool __Tare([MarshalAs(UnmanagedType.LPStr)]string Id);


        [DllImport("SensorDllV1.dll")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int __udeTare();
   
        /// <summary>
        /// The delegate is marshaled as a function pointer, so the caller must keep the delegate
        /// object referenced as long as the driver may call it, or the garbage collector can
        /// reclaim it.
        /// </summary>
        [DllImport("SensorDllV1.dll")]
        public static extern void __SetCallBackFunc(String funcId, Delegate funcInfo);
     
        [DllImport("SensorDllV1.dll")]
        public static extern bool __ChangeProtocol(UInt16 value);
       
        [DllImport("SensorDllV1.dll", EntryPoint = "__EnumUsbDeviceStr")]
        private static extern bool __EnumUsbDeviceStrBuf(StringBuilder devs);

        public static bool __EnumUsbDeviceStr(ref StringBuilder devs)
        {
            return __EnumUsbDeviceStrBuf(devs);
        }

        [DllImport("SensorDllV1.dll")]
        public static extern bool __SetCommMode(UInt16 iMode);

        [DllImport("SensorDllV1.dll")]
        public static extern bool __SetUsbDeviceStr([MarshalAs(UnmanagedType.LPStr)]string sDev);

        #endregion
    }
}
