// 云端后台替身（无法获得的云服务器的替身）的短信服务（/pos/sms）：sendAuthCode 为商户生成一个随机的六位验证码，
// 记在商户的 smsAuthCode 中并写到替身的日志（标准输出，start-till.sh 下是 run/cloud.log），收银员从那里读到它，
// 就像从手机短信读到一样。母卡初始化（RsaApi 的 initMasterCard）只收这个验证码，用过即作废。
using System;
using System.Collections.Specialized;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class SmsApi
    {
        private readonly CloudStore _store;

        public SmsApi(CloudStore store)
        {
            _store = store;
        }

        public JObject Handle(JObject tenant, NameValueCollection param)
        {
            if (param["acn"] != "sendAuthCode")
            {
                return null;
            }
            var random = new byte[4];
            using (var generator = RandomNumberGenerator.Create())
            {
                generator.GetBytes(random);
            }
            string code = (BitConverter.ToUInt32(random, 0) % 1000000).ToString("D6");
            tenant["smsAuthCode"] = code;
            _store.Save();
            Console.WriteLine("{0:HH:mm:ss} 短信：商户 {1} 的母卡初始化验证码为 {2}", DateTime.Now, tenant["code"], code);
            return new JObject { ["result"] = "SUCCESS" };
        }

        /// <summary>验证码是商户最近发出且还没用过的那个时收下它（作废），否则不收</summary>
        public static bool Accept(JObject tenant, string code)
        {
            if (string.IsNullOrEmpty(code) || CloudStore.Str(tenant["smsAuthCode"]) != code)
            {
                return false;
            }
            tenant.Remove("smsAuthCode");
            return true;
        }
    }
}
