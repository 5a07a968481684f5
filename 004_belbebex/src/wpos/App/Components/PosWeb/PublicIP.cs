/*
 * Finds the machine's public IPv4 address by querying a fixed list of plain-HTTP lookup services
 * in order. It returns the first reply that looks like a dotted-quad address. Each service that
 * throws is logged and skipped, and if none succeeds the result is null.
 */
using System;
using System.Net;

namespace belbebex.wpos.App.Components.PosWeb
{
    using log4net;
    using System;
    using System.Net;

    class PublicIP
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(PublicIP));
        public static string GetPublicIP()
        {
            // 使用多个备用API确保可靠性
            string[] ipApis = {
            "http://ip.42.pl/raw",
            "http://checkip.amazonaws.com",
            "http://icanhazip.com/",
            "http://bot.whatismyipaddress.com",
            "http://ifconfig.me/ip"
        };

            // One WebClient serves every service in turn and is disposed when the method returns.
            using (WebClient client = new WebClient())
            {
                client.Headers.Add("User-Agent", "Mozilla/5.0");

                foreach (string api in ipApis)
                {
                    try
                    {
                        string publicIP = client.DownloadString(api).Trim();
                        // A reply that downloads but fails the format check, such as an HTML page,
                        // is not logged, and the loop moves on to the next service.
                        if (IsValidIP(publicIP))
                            return publicIP;
                    }
                    catch (Exception ex)
                    {
                        _log.Error($"{api} 失败: {ex.Message}");
                    }
                }

                _log.Error("无法获取公网 AuthenticationException: 根据验证过程，远程证书无效。IP");
                // Callers must handle null, which means every service either threw or returned
                // text that failed IsValidIP.
                return null;
            }
        }

        private static bool IsValidIP(string ip)
        {
            if (string.IsNullOrEmpty(ip)) return false;

            // Only four dot-separated parts, each parsing to 0 through 255, pass. An IPv6 reply,
            // or a part such as 300 or -1, is rejected.
            string[] parts = ip.Split('.');
            if (parts.Length != 4) return false;

            foreach (string part in parts)
            {
                int value;
                if (!int.TryParse(part, out value)) return false;
                if (value < 0 || value > 255) return false;
            }

            return true;
        }

    }
}
