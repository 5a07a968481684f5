/*
 * Builds a one-line description of the Windows version from the registry product name, the OS
 * version number and whether the OS is 64-bit.
 */
using System;
using Microsoft.Win32;

namespace belbebex.core.os
{
    /// <summary>
    /// Windows 操作系统信息
    /// </summary>
    public static class WindowsOsUtil
    {
        /// <summary>
        /// 操作系统版本（产品名称、版本号和位数），如“Windows 10 Pro 10.0.19045 64 位”；
        /// 读不到注册表中的产品名称时用 Environment.OSVersion
        /// </summary>
        public static string GetEdition()
        {
            string productName = null;
            try
            {
                // OpenSubKey returns null when the key is missing, and the null-conditional then
                // turns that into a null name.
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
                {
                    productName = key?.GetValue("ProductName") as string;
                }
            }
            catch (Exception)
            {
                // 无权限或不是 Windows 时用 OSVersion
            }

            var bits = Environment.Is64BitOperatingSystem ? "64 位" : "32 位";
            if (string.IsNullOrWhiteSpace(productName))
            {
                // The fallback text comes wholly from Environment.OSVersion, e.g. "Microsoft
                // Windows NT 10.0.19045.0 64 位".
                return Environment.OSVersion.VersionString + " " + bits;
            }

            return productName + " " + Environment.OSVersion.Version + " " + bits;
        }
    }
}
