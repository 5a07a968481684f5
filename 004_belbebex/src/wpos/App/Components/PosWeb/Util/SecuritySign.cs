/*
 * Computes a SHA-1 digest of a string in a caller-chosen encoding and returns it as hex text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace belbebex.wpos.App.Components.PosWeb.Util
{
    public static class SecuritySign
    {
        /// <summary>
        /// 数据签名：用于数据传输的安全
        /// </summary>
        /// <param name="content">签名字符，请按照接口参数顺序进行拼接（null传“”）</param>
        /// <param name="encode">编码方式，UTF-8或GBK</param>
        public static string Sha1Sign(string content, Encoding encode)
        {
            try
            {
                SHA1 sha = new SHA1CryptoServiceProvider();
                byte[] bytes_in = encode.GetBytes(content);
                byte[] bytes_out = sha.ComputeHash(bytes_in);
                sha.Dispose();
                // The 20-byte hash becomes 40 hex digits once the dashes from BitConverter are
                // removed. The final ToLower makes the whole result lowercase.
                return BitConverter.ToString(bytes_out).Replace("-", "").ToUpper().ToLower();
            }
            catch (Exception es)
            {
                // On any exception, including a null content that GetBytes rejects, the exception
                // message is returned in place of the hash, so callers receive a string either
                // way.
                return es.Message;
            }
        }
    }
}
