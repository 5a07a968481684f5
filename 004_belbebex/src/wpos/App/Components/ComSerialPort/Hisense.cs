/*
 * Declares P/Invoke imports from ScalesSDK.dll and a delegate type the library can call back
 * through. No import sets a calling convention or character set, so the defaults apply: Winapi,
 * which is StdCall on Windows, and ANSI marshalling for the string passed to OPO_Open and for the
 * StringBuilder buffers of the two result functions. The native side writes those buffers in place
 * up to their capacity, so callers must size them before the call.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    /// <summary>
    /// 海信OP05群达模块设备封装
    /// </summary>
    public class Hisense
    {
        /// <summary> DLL文件名 </summary>
        private const string dllname = "ScalesSDK.dll";

        /// <summary>
        /// By default the delegate is marshalled as a StdCall function pointer, and sResult is
        /// converted from an ANSI string when native code invokes it.
        /// </summary>
        public delegate void OnCallBack(string sResult, int sResultLength);
        /// <summary>
        /// The function pointer given to OPO_SetModuleCallBack does not keep the delegate alive;
        /// keeping the same delegate in this static field for as long as callbacks can arrive stops
        /// the garbage collector from freeing it while native code still holds the pointer.
        /// </summary>
        public static OnCallBack OnOPOModule;

        /// <summary>
        /// 设置返回函数
        /// </summary>
        /// <param name="OnOPOMoudle">回调函数</param>
        /// <returns>0:成功；-1：错误；-2：NULL</returns>
        [DllImport(@"ScalesSDK.dll", EntryPoint = "OPO_SetModuleCallBack")]
        public static extern int OPO_SetModuleCallBack(OnCallBack OnOPOMoudle);

        /// <summary>
        /// 设置模块工作方式
        /// </summary>
        /// <returns>返回成功与否，0表示成功，-1表示没装OPO模块，-2表示没装XC113模块</returns>
        [DllImport(@"ScalesSDK.dll", EntryPoint = "OPO_SetAutoMode")]
        public static extern int OPO_SetAutoMode();

        /// <summary>
        /// 打开OPO口称重模块
        /// </summary>
        /// <param name="sConnect">"VID:PID" 例如"2341:8036"</param>
        /// <returns>返回成功打开OPO与否，0表示成功，-1表示未插入OPO7062模块，-2表示未插入OP变角度模块，-3表示模块数据错误</returns>
        [DllImport(@"ScalesSDK.dll", EntryPoint = "OPO_Open")]
        public static extern int OPO_Open(String sConnect);

        /// <summary>
        /// 关闭OPO口称重模块
        /// </summary>
        [DllImport(@"ScalesSDK.dll", EntryPoint = "OPO_Close")]
        public static extern int OPO_Close();

        /// <summary>
        /// 称重结果
        /// </summary>
        [DllImport(@"ScalesSDK.dll", EntryPoint = "OPO_GetResult")]
        public static extern int OPO_GetResult(StringBuilder sWeight);

        /// <summary>
        /// 角度称重结果
        /// </summary>
        [DllImport(@"ScalesSDK.dll", EntryPoint = "OPO_AngleGetResult")]
        public static extern int OPO_AngleGetResult(StringBuilder sWeight);

        /// <summary>
        /// 设置称重频率
        /// </summary>
        /// <param name="Value">频率</param>
        [DllImport(@"ScalesSDK.dll", EntryPoint = "OPO_SendFre")]
        public static extern int OPO_SendFre(int Value);

        /// <summary>
        /// 清零
        /// </summary>
        [DllImport(@"ScalesSDK.dll", EntryPoint = "OPO_Zero")]
        public static extern int OPO_Zero();

        /// <summary>
        /// 去除皮重
        /// </summary>
        [DllImport(@"ScalesSDK.dll", EntryPoint = "OPO_Tare")]
        public static extern int OPO_Tare();

        /// <summary>
        /// 预置数去皮
        /// </summary>
        /// <param name="Value">要预设的皮重的值，单位是(公斤)</param>
        [DllImport(@"ScalesSDK.dll", EntryPoint = "OPO_PreTare")]
        public static extern int OPO_PreTare(int Value);

        /// <summary>
        /// 切换称重单位
        /// </summary>
        /// <param name="Value">切换到的单位0表示（公斤）,1表示（英石）,2表示（斤）</param>
        [DllImport(@"ScalesSDK.dll", EntryPoint = "OPO_SetUnit")]
        public static extern int OPO_SetUnit(int Value);

        /// <summary>
        /// 开机重置秤
        /// </summary>
        [DllImport(@"ScalesSDK.dll", EntryPoint = "OPO_PowOnZero")]
        public static extern int OPO_PowOnZero();
    }
}
