/*
 * RSA helpers. RSAUtils.RSAEncrypt builds a public key from decimal exponent and modulus strings
 * and returns Base64 ciphertext with PKCS#1 v1.5 padding, while RSADecrypt takes its key as an XML
 * string. RSAPrivateKeyCrypto.Decrypt takes the same decimal key parts and applies raw modular
 * exponentiation block by block to Base64 input, turning the result into ASCII text. Both classes
 * render the decimal numbers as hex and then as big-endian bytes through their own copy of
 * FromHex.
 */
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace belbebex.wpos.App.Components.PosWeb
{
    public class RSAUtils
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(RSAUtils));
        /// <summary>
        /// Turns each pair of hex digits into one byte, most significant first. An empty or
        /// odd-length string throws ArgumentException, so odd-length hex must get a leading zero
        /// before it arrives here.
        /// </summary>
        private static byte[] FromHex(string hex)
        {
            if (string.IsNullOrEmpty(hex) || hex.Length % 2 != 0)
            {
                throw new ArgumentException("not a hexidecimal string");
            }
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < hex.Length; i += 2)
            {
                bytes.Add(Convert.ToByte(hex.Substring(i, 2), 16));
            }
            return bytes.ToArray();
        }
        /// <summary>
        /// RSA公钥加密
        /// </summary>
        public static string RSAEncrypt(string content, string exponent, string modulus)
        {
            try
            {
                //如果e少了前置0，则填上
                string tempExponent = new Org.BouncyCastle.Math.BigInteger(exponent).ToString(16);
                // The decimal exponent is re-rendered as hex. For example, 65537 becomes 10001,
                // five digits, which FromHex would reject, so a zero is prefixed to give 010001.
                // Only this five-digit case is padded, and the modulus string gets no padding.
                if (tempExponent.Length == 5)
                {
                    tempExponent = "0" + tempExponent;
                }

                //1.remodulus还原modulus
                string tempModulus = new Org.BouncyCastle.Math.BigInteger(modulus).ToString(16);
                RSAParameters paras = new RSAParameters()
                {
                    Exponent = FromHex(tempExponent),
                    Modulus = FromHex(tempModulus)
                };

                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024);
                rsa.ImportParameters(paras);

                //flag为true进行 OAEP 填充方法来实现加密，反之 false 则使用 PKCS#1 1.5 版填充方法加密数据。
                byte[] encryptContent = new ASCIIEncoding().GetBytes(content);
                // Content is encoded as ASCII, so characters outside ASCII become '?' before
                // encryption. The false argument selects PKCS#1 v1.5 padding rather than OAEP.
                return Convert.ToBase64String(rsa.Encrypt(encryptContent, false));
            }
            catch (Exception e)
            {
                // Any failure, including a key part whose hex has odd length, is logged and
                // returned as an empty string, so callers get "" rather than an exception.
                _log.Error("RSAEncrypt", e);
                return "";
            }
        }
        /// <summary>
        /// Decrypts with a key given as an XML string, using PKCS#1 v1.5 padding, and reads the
        /// plaintext as UTF-8. Unlike RSAEncrypt, exceptions here reach the caller.
        /// </summary>
        public static string RSADecrypt(byte[] content, string privatekey)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(privatekey);
            byte[] decryptContent = rsa.Decrypt(content, false);
            return Encoding.UTF8.GetString(decryptContent);
        }
    }
    public static class RSAPrivateKeyCrypto
    {
        /// <summary>
        /// This field is static and overwritten by every Decrypt call, so it holds only the key
        /// parts of the most recent call.
        /// </summary>
        private static RSAParameters paramsters;
        private static byte[] FromHex(string hex)
        {
            if (string.IsNullOrEmpty(hex) || hex.Length % 2 != 0)
            {
                throw new ArgumentException("not a hexidecimal string");
            }
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < hex.Length; i += 2)
            {
                bytes.Add(Convert.ToByte(hex.Substring(i, 2), 16));
            }
            return bytes.ToArray();
        }
        public static string Decrypt(string secretKey, string exponent, string modulus)
        {
            string tempExponent = new Org.BouncyCastle.Math.BigInteger(exponent).ToString(16);
            if (tempExponent.Length == 5)
            {
                tempExponent = "0" + tempExponent;
            }

            //1.remodulus还原modulus
            string tempModulus = new Org.BouncyCastle.Math.BigInteger(modulus).ToString(16);
            paramsters.Exponent = FromHex(tempExponent);
            paramsters.Modulus = FromHex(tempModulus);
            // These BigInteger values are built from the big-endian byte arrays above and supply
            // the exponent and modulus for modPow in the block loop.
            BigInteger bexponent = new BigInteger(paramsters.Exponent);
            BigInteger bmodulus = new BigInteger(paramsters.Modulus);
            byte[] cleartextArry = Convert.FromBase64String(secretKey);
            // The input is cut into 128-byte blocks, matching a 1024-bit modulus. pos is the block
            // count rounded up, so 300 bytes give 3 blocks of 128, 128 and 44 bytes.
            int blockSize = 128;
            int totalLength = cleartextArry.Length;
            int pos = 0;
            if (totalLength % blockSize == 0)
                pos = totalLength / blockSize;
            else
            {
                pos = totalLength / blockSize + 1;
            }

            ArrayList decryptArry = new ArrayList();
            int tempLength = 0;
            for (int i = 0; i < pos; i++)
            {
                // Only the last block can be shorter. totalLength counts the bytes not yet copied
                // and drops by tempLength on each pass.
                if (totalLength >= blockSize)
                {
                    tempLength = blockSize;
                }
                else
                {
                    tempLength = totalLength;
                }
                byte[] tempArry = new byte[tempLength];
                int tempblock = i * blockSize;
                Array.Copy(cleartextArry, tempblock, tempArry, 0, tempLength);
                BigInteger inputdata = new BigInteger(tempArry);
                // Each block is raised to the exponent modulo the modulus, and its bytes are
                // appended in order. No padding is removed at this step.
                byte[] data = inputdata.modPow(bexponent, bmodulus).getBytes();
                decryptArry.AddRange(data);
                totalLength = totalLength - tempLength;
            }

            // ASCII decoding maps bytes above 127 to '?'. The chain then strips every '?', NUL and
            // 0x01 character along with outer whitespace, which clears leftover padding bytes. A
            // genuine '?' in the plaintext is removed as well.
            return Encoding.ASCII.GetString(((byte[])decryptArry.ToArray(typeof(byte))))
                .Trim()
                .Replace("?", "")
                .Replace("\0", "")
                .Replace("\x01", "")
                .Trim();
        }
    }
}
