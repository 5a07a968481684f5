using System;
using System.Security.Cryptography;
using System.Text;

namespace belbebex.pos.web
{
    /// <summary>
    /// 与后台交换数据用的 AES 加密：密钥为经 RSA 交换得到的密钥文本（UTF-8 字节，16/24/32 字节），
    /// ECB 模式、PKCS7 填充，结果为 Base64 文本
    /// </summary>
    public static class AESUtils
    {
        /// <summary>
        /// AES 加密
        /// </summary>
        /// <param name="content">明文</param>
        /// <param name="key">密钥</param>
        /// <returns>Base64 密文</returns>
        public static string AesEncrypt(string content, string key)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] plain = Encoding.UTF8.GetBytes(content);
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
                }
            }
        }
    }
}
