/*
 * Two MD5 helpers that return hex text in different forms. GetMd5Str hashes the system default
 * encoding and keeps 8 of the 16 hash bytes, while EncryMd5 hashes UTF-8 and returns all 16.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace belbebex.wpos.App.Components.PosWeb
{
    public static class UseMD5
    {
        /// <summary>
        /// 取某字符串的MD5码
        /// </summary>
        /// <param name="ConvertString">初始化字符</param>
        /// <returns></returns>
        public static string GetMd5Str(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // BitConverter.ToString with start 4 and length 8 takes hash bytes 4 through 11,
            // giving 16 uppercase hex digits once the dashes are removed. Encoding.Default depends
            // on the machine, so the same text can hash differently on another system.
            string t2 = BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(ConvertString)), 4, 8);
            t2 = t2.Replace("-", "");
            return t2;
        }
        /// <summary>
        /// 加密方式
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string EncryMd5(string str)
        {
            MD5CryptoServiceProvider md5CSP = new MD5CryptoServiceProvider();
            byte[] btInput = System.Text.Encoding.UTF8.GetBytes(str);
            btInput = md5CSP.ComputeHash(btInput);
            md5CSP.Clear();
            string retStr = "";
            for (int i = 0; i < btInput.Length; i++)
            {
                // Each byte is written as lowercase hex and padded to two digits. For example, 10
                // gives a, then 0a, so 16 bytes always yield 32 characters.
                retStr += Convert.ToString(btInput[i], 16).PadLeft(2, '0');
            }
            return retStr.PadLeft(32, '0');
        }
    }
}
