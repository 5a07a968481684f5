// Plain stand-in for the Bailunsi (佰伦斯 BRS/BPS) scale terminal SDK (Bailunsi, a device): no terminal
// is connected here, so every call returns -1 (0 is success) and writes "未检测到设备" into the error buffer.
using System.Text;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    public static class Bailunsi
    {
        /// <summary>初始化终端：没有设备</summary>
        public static int term_init(StringBuilder error)
        {
            return NoDevice(error);
        }

        /// <summary>读取重量数据：没有设备</summary>
        public static int get_term_weight_ad_call_back_data(StringBuilder data, StringBuilder error)
        {
            return NoDevice(error);
        }

        /// <summary>关闭终端：没有设备</summary>
        public static int close_term_init(StringBuilder error)
        {
            return NoDevice(error);
        }

        /// <summary>置零：没有设备</summary>
        public static int zero_set_command(StringBuilder data, StringBuilder error)
        {
            return NoDevice(error);
        }

        /// <summary>去皮：没有设备</summary>
        public static int shelling_command(StringBuilder data, StringBuilder error)
        {
            return NoDevice(error);
        }

        private static int NoDevice(StringBuilder error)
        {
            if (error != null)
            {
                error.Length = 0;
                error.Append("未检测到设备");
            }
            return -1;
        }
    }
}
