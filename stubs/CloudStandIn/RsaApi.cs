// 云端后台替身（无法获得的云服务器的替身）的密钥交换与卡（/pos/rsa）：每个商户一对 1024 位 RSA 密钥和一个 AES 密钥，
// 收银机用公钥加密请求换得 AES 密钥（以私钥运算返回，收银机用公钥还原）；母卡、授权卡按商户存在 cards 中，
// 卡请求的 data 是用 AES 密钥（ECB、PKCS7、UTF-8 密钥文本）加密的 JSON。密钥与卡都写回存储文件。
// 母卡初始化（initMasterCard）要短信验证码（SmsApi），新母卡取代原有的母卡。会员卡的动作由 MemberCardApi 回答。
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Numeric = System.Numerics.BigInteger;

namespace CloudStandIn
{
    public class RsaApi
    {
        private const int BlockSize = 128;

        private readonly CloudStore _store;

        public RsaApi(CloudStore store)
        {
            _store = store;
        }

        public JObject Handle(JObject tenant, JObject pos, NameValueCollection param)
        {
            JObject rsa = KeysOf(tenant);
            if (param["acn"] == "RSA")
            {
                return new JObject { ["Result"] = "SUCCESS", ["exponent"] = rsa["exponent"], ["modulus"] = rsa["modulus"] };
            }
            if (param["acn"] == "AES")
            {
                return Aes(tenant, pos, rsa, param["data"]);
            }
            JObject data;
            try
            {
                data = param["data"] == null ? new JObject() : JObject.Parse(AesDecrypt(param["data"], CloudStore.Str(rsa["aesKey"])));
            }
            catch (Exception ex) when (ex is CryptographicException || ex is FormatException || ex is JsonException)
            {
                return Fail("数据无法用本商户的密钥解密：" + ex.Message);
            }
            var cards = CloudStore.Items(tenant, "cards");
            JObject master = cards.FirstOrDefault(c => CloudStore.Str(c["type"]) == "master");
            switch (param["acn"])
            {
                case "findMasterCard":
                    return master == null ? Fail("商户没有母卡") : Found(master);
                case "findCardByEmpId":
                    return Found(cards.FirstOrDefault(c => CloudStore.Str(c["type"]) == "auth" && CloudStore.Str(c["holderId"]) == CloudStore.Str(data["holderId"])), "该员工没有授权卡");
                case "verifyAuthCard":
                    return Found(cards.FirstOrDefault(c => CloudStore.Str(c["type"]) == "auth" && CloudStore.Str(c["code"]) == CloudStore.Str(data["cardId"])), "授权卡不存在");
                case "initMasterCardNoAuthCode":
                    if (master != null)
                    {
                        return Fail("商户已有母卡");
                    }
                    return AddCard(tenant, data, new JObject { ["type"] = "master" });
                case "initMasterCard":
                    if (!SmsApi.Accept(tenant, CloudStore.Str(data["authCode"])))
                    {
                        return Fail("短信验证码不正确");
                    }
                    return AddCard(tenant, data, new JObject { ["type"] = "master" }, master);
                case "initAuthCard":
                    if (master == null || CloudStore.Str(master["code"]) != CloudStore.Str(data["masterCardId"]))
                    {
                        return Fail("母卡不正确");
                    }
                    JObject employee = CloudStore.Table(tenant, "Employee").FirstOrDefault(e =>
                        CloudStore.Str(e["code"]) == CloudStore.Str(data["employeeCode"]) && CloudStore.Str(e["isDeleted"]).ToLower() != "true");
                    if (employee == null)
                    {
                        return Fail("员工不存在");
                    }
                    return AddCard(tenant, data, new JObject { ["type"] = "auth", ["masterCardId"] = master["code"], ["employeeCode"] = employee["code"], ["holderId"] = employee["id"] });
            }
            return new MemberCardApi(_store).Handle(tenant, param["acn"], data);
        }

        /// <summary>
        /// acn=AES：用私钥解开收银机的请求（PKCS#1 v1.5 加密块），商户号与收银机号对上后，把 AES 密钥按签名块
        /// （00 01 FF.. 00 密钥）做私钥运算，Base64 后放在 Data 中
        /// </summary>
        private JObject Aes(JObject tenant, JObject pos, JObject rsa, string data)
        {
            Numeric n = Numeric.Parse(CloudStore.Str(rsa["modulus"]), CultureInfo.InvariantCulture);
            Numeric d = Numeric.Parse(CloudStore.Str(rsa["privateExponent"]), CultureInfo.InvariantCulture);
            JObject request;
            try
            {
                byte[] block = ToBlock(Numeric.ModPow(FromBlock(Convert.FromBase64String(data ?? "")), d, n));
                int end = Array.IndexOf(block, (byte)0, 2);
                if (block[0] != 0 || block[1] != 2 || end < 0)
                {
                    return Fail("请求不是用本商户公钥加密的");
                }
                request = JObject.Parse(Encoding.ASCII.GetString(block, end + 1, BlockSize - end - 1));
            }
            catch (Exception ex) when (ex is FormatException || ex is JsonException)
            {
                return Fail("请求无法解密：" + ex.Message);
            }
            if (CloudStore.Str(request["tenantCode"]) != CloudStore.Str(tenant["code"]) || CloudStore.Str(request["posCode"]) != CloudStore.Str(pos["code"]))
            {
                return Fail("商户号或收银机号与令牌不符");
            }
            byte[] key = Encoding.ASCII.GetBytes(CloudStore.Str(rsa["aesKey"]));
            var signed = new byte[BlockSize];
            signed[1] = 1;
            for (int i = 2; i < BlockSize - key.Length - 1; i++)
            {
                signed[i] = 0xFF;
            }
            Array.Copy(key, 0, signed, BlockSize - key.Length, key.Length);
            return new JObject { ["Result"] = "SUCCESS", ["Data"] = Convert.ToBase64String(ToBlock(Numeric.ModPow(FromBlock(signed), d, n))) };
        }

        /// <summary>商户的密钥；第一次用到时生成并存入商户的 rsa 项</summary>
        private JObject KeysOf(JObject tenant)
        {
            if (tenant["rsa"] is JObject keys)
            {
                return keys;
            }
            RSAParameters p;
            using (var provider = new RSACryptoServiceProvider(BlockSize * 8))
            {
                p = provider.ExportParameters(true);
            }
            const string letters = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz23456789";
            var random = new byte[16];
            using (var generator = RandomNumberGenerator.Create())
            {
                generator.GetBytes(random);
            }
            keys = new JObject
            {
                ["exponent"] = FromBlock(p.Exponent).ToString(CultureInfo.InvariantCulture),
                ["modulus"] = FromBlock(p.Modulus).ToString(CultureInfo.InvariantCulture),
                ["privateExponent"] = FromBlock(p.D).ToString(CultureInfo.InvariantCulture),
                ["aesKey"] = new string(random.Select(b => letters[b % letters.Length]).ToArray())
            };
            tenant["rsa"] = keys;
            _store.Save();
            return keys;
        }

        /// <summary>发卡；replaced 是新卡取代的卡（卡号可以与它相同），发卡成功时从 cards 中去掉</summary>
        private JObject AddCard(JObject tenant, JObject data, JObject card, JObject replaced = null)
        {
            string code = CloudStore.Str(data["cardId"]);
            if (code == "" || CloudStore.Str(data["tenantCode"]) != CloudStore.Str(tenant["code"]))
            {
                return Fail("卡号为空或商户号不符");
            }
            if (CloudStore.Items(tenant, "cards").Any(c => c != replaced && CloudStore.Str(c["code"]) == code))
            {
                return Fail("卡号已被使用");
            }
            replaced?.Remove();
            card.AddFirst(new JProperty("code", code));
            card["createAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
            CloudStore.Add(tenant, "cards", card);
            _store.Save();
            return Found(card);
        }

        /// <summary>找到的卡放在 Card 中（卡对象的 JSON 文本）</summary>
        internal static JObject Found(JObject card, string missing = "")
        {
            return card == null ? Fail(missing) : new JObject { ["Result"] = "SUCCESS", ["Card"] = card.ToString(Formatting.None) };
        }

        internal static JObject Fail(string message)
        {
            return new JObject { ["Result"] = "FAILURE", ["Message"] = message };
        }

        private static string AesDecrypt(string base64, string key)
        {
            using (var aes = System.Security.Cryptography.Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] cipher = Convert.FromBase64String(base64);
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
                }
            }
        }

        /// <summary>大端无符号字节 → 整数</summary>
        private static Numeric FromBlock(byte[] bigEndian)
        {
            return new Numeric(bigEndian.Reverse().Concat(new byte[] { 0 }).ToArray());
        }

        /// <summary>整数 → 128 字节大端块（前面补零）</summary>
        private static byte[] ToBlock(Numeric value)
        {
            byte[] little = value.ToByteArray();
            var block = new byte[BlockSize];
            for (int i = 0; i < little.Length && i < BlockSize; i++)
            {
                block[BlockSize - 1 - i] = little[i];
            }
            return block;
        }
    }
}
