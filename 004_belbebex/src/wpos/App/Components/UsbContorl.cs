/*
 * Reports whether a USB device with the given vendor and product IDs has ever been enumerated on
 * this machine. It does this by scanning the subkey names under the USB enumeration key in
 * HKEY_LOCAL_MACHINE. The method returns false when that key is missing, when no name matches, or
 * when anything throws.
 */
using log4net;
using Microsoft.Win32;
using System.Diagnostics;
using System.Management;

namespace belbebex.wpos.App.Components
{
    public static class UsbContorl
    {
        private static ILog _log = LogManager.GetLogger(typeof(UsbContorl));
        
        //检查是否含有指定的USB设备
        public static bool IsUsbInstallNFC(string vid="248A",string pid="89D0")
        {
            //AR_NFC_USB_PN532
            try
            {
                //HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Enum\USB
                var regPath = "SYSTEM\\CurrentControlSet\\Enum\\USB";
                using (RegistryKey rkComs = Registry.LocalMachine.OpenSubKey(regPath))
                {
                    if (rkComs != null)
                    {
                        string[] ss = rkComs.GetSubKeyNames();
                        foreach (var item in ss)  //循环搜索设备实例
                        {
                            // Logs every subkey name at Debug level. Only the vendor part is
                            // upper-cased before matching, so a name such as "VID_248A&PID_89D0"
                            // matches the defaults.
                            _log.Debug("vendorId：" + item);
                            //专判设备厂商ID
                            if (item.ToUpper().Contains("VID_" + vid) && item.Contains("PID_" + pid))
                            {
                                return true;
                            }
                        }

                        return false;
                    }
                    return false;
                }
            }
            catch
            {
                // Any exception, such as denied registry access, is reported as the device being
                // absent.
                return false; //没有安装
            }
        }
    }
}
