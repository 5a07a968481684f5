// Plain stand-in for libUsbContorl.UsbOperation (USB receipt/label printer device SDK): there is no USB
// printer here, so the search finds none, no port links and sent bytes go nowhere.
using System.Collections.Generic;

namespace libUsbContorl
{
    public class UsbOperation
    {
        /// <summary>FindUSBPrinter 找到的打印机设备路径（总是空的）</summary>
        public List<string> mCurrentDevicePath = new List<string>();

        /// <summary>找到的U口打印机个数</summary>
        public int USBPortCount
        {
            get { return mCurrentDevicePath.Count; }
        }

        /// <summary>寻找U口打印机：没有设备</summary>
        public bool FindUSBPrinter()
        {
            return false;
        }

        /// <summary>打开第 index 个U口打印机：没有设备，打不开</summary>
        public bool LinkUSB(int index)
        {
            return false;
        }

        public void CloseUSBPort()
        {
        }

        /// <summary>发送数据：没有打开的端口，返回 false</summary>
        public bool SendData2USB(byte[] data, int length)
        {
            return false;
        }
    }
}
