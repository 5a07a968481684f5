// Plain stand-in for the DingJian (顶尖) OS2/OS2X scale driver SDK (DingJianPBX, a device; the till's
// own DingJianOld wraps the older driver): no scale is connected here, so opening the port fails,
// the other commands report failure, and the callbacks are never raised.
using System;

namespace belbebex.wpos.App.Components.SystemSetting.Weight
{
    public static class DingJianPBX
    {
        /// <summary>赛信电子秤回调：状态、符号、重量、单位、标志</summary>
        public delegate void IS1Info(string status, string sign, string Weight, string fUnit, int flag);

        /// <summary>顶尖电子秤回调：净重、皮重、总重、模式、小数位、单位、各 AD 值、标志</summary>
        public delegate void SensorInfo(double NetWeight, double Tare, double Grossweight, int Mode, int DecimalDigit, int UnitChar,
                                int OldAd, int FilterAd, int ZeroAd, int WeightAd, int flag);

        /// <summary>登记回调：没有秤，回调不会被调用</summary>
        public static void __SetCallBackFunc(string funcId, Delegate funcInfo)
        {
        }

        /// <summary>打开串口：没有秤，返回 false</summary>
        public static bool __Open(string CommName, int BaudRate)
        {
            return false;
        }

        /// <summary>关闭串口：没有秤，返回 false</summary>
        public static bool __Close()
        {
            return false;
        }

        /// <summary>置零：没有秤，返回 false</summary>
        public static bool __Zero(string Id)
        {
            return false;
        }

        /// <summary>清除：没有秤，返回 false</summary>
        public static bool __uCleart()
        {
            return false;
        }

        /// <summary>去皮：没有秤，返回 false</summary>
        public static bool __udeTare()
        {
            return false;
        }
    }
}
