/*
 * Reads a parallel port's status register through the inpout32 native library and reduces its bits
 * to whether a printer is ready, leaving the reason for a not-ready answer in the shared static
 * Status field. Status is written only when the check fails, so after a true result it still holds
 * an earlier call's value.
 */
using belbebex.pos.ui.MessageBox;
using System.Runtime.InteropServices;

namespace belbebex.wpos.App.Components.SystemSetting
{
    /// <summary>
    /// 打印机相关类。添加 检测打印机是否连接
    /// </summary>
    public class HardwareCommon
    {
        public static MessageBoxCodes Status;  //是否连接的状态
        
        [DllImport("inpout32.dll", EntryPoint = "Out32")]
        /// <summary>
        /// Out发给硬件相关操作
        /// </summary>
        /// <param name="adress">端口地址</param>
        /// <param name="value">写入值</param>

        /// <summary>
        /// In是接收硬件相关操作
        /// </summary>
        /// <param name="adress">端口地址</param>
        /// <returns>返回端口值</returns>
        private static extern void Output(int adress, int value);
        [DllImport("inpout32.dll", EntryPoint = "Inp32")]
        private static extern int Input(int adress);


        /// <summary>
        /// 在x64环境下端口输出值
        /// </summary>
        /// <param name="PortAddress"></param>
        /// <param name="Data"></param>
        [DllImport("inpoutx64.dll", EntryPoint = "Out32")]
        private static extern void Out32_x64(short PortAddress, short Data);

        /// <summary>
        /// 在x64环境下读取端口值
        /// </summary>
        /// <param name="PortAddress"></param>
        [DllImport("inpoutx64.dll", EntryPoint = "Inp32")]
        private static extern char Inp32_x64(short PortAddress);

        /// <summary>
        /// 检查并口打印机接口，是否存在于本机中
        /// </summary>
        /// <returns></returns>
        public static bool CheckPortStatus(string _PPort)
        {
            bool isSeek = false;

            int num;
            int i = 10;

            do
            {
                num = 0;
                // Any port name other than LPT1 or LPT2 leaves num at 0, whose bit 7 is clear, so
                // the call ends with LPT_OffLines and returns false.
                if (_PPort == "LPT1")
                {
                    // 0x379 and 0x279 are the status registers, one above the LPT1 and LPT2 data
                    // ports at 0x378 and 0x278.
                    num = Input(0x379);        //实验方法
                }
                else if (_PPort == "LPT2")
                {
                    num = Input(0x279);
                }
                // The tests run in order and the first match wins: exactly 127, then bit 7 (value
                // 128) clear, then bit 4 (value 16) clear; any value with bit 7 set that passes
                // these leaves the loop.
                if (num == 127)   // 并口打印机不存在
                {
                    Status = MessageBoxCodes.LPT_OffLines;
                    return isSeek;
                }
                else if ((num & 128) == 0)        // 打印机脱机中
                {
                    Status = MessageBoxCodes.LPT_OffLines;
                    return isSeek;
                }
                else if ((num & 16) == 0)        // 打印机缺纸
                {
                    Status = MessageBoxCodes.LPT_Paper_End;
                    return isSeek;
                }
                else if ((num & 128) != 0)        // 检验端口是否OK?
                {
                    break;
                }
                else
                {
                    Status = MessageBoxCodes.LPT_DeviceError;
                    i--;
                }
            } while (i > 0);

            if (i == 0)  // 超过尝试次数
            {
                return isSeek;
            }

            // Bit 5 (value 32) is tested only after the loop: 0x90 (144) has bits 7 and 4 set and
            // bit 5 clear, so it returns true, while 0xB0 (176) also sets bit 5 and gives
            // LPT_NotEnoughPaper with false.
            if ((num & 32) != 0)       // 检验纸张是否足够?
            {
                Status = MessageBoxCodes.LPT_NotEnoughPaper;
            }
            else
            {
                isSeek = true;              // 打印机连接OK!
            }

            return isSeek;
        }
    }
}
