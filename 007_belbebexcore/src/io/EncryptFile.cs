/*
 * Encrypts and decrypts whole files with DES, using the ASCII bytes of one key string as both key
 * and IV, and builds key strings either at random or from fixed character and byte positions of
 * supplied parts. Encrypt and Decrypt must get the same string to round-trip, and DES needs an
 * 8-byte key and IV, so the string must encode to 8 ASCII bytes. Failures inside each try block
 * are rethrown as RunStateException carrying the input file name.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using belbebex.core.exception;

namespace belbebex.core.io
{
    /// <summary>
    /// 文件加密
    /// </summary>
    public static class EncryptFile
    {
        /// <summary>
        /// 随机获取一个Key
        /// </summary>
        /// <returns></returns>
        public static string GenerateKey()
        {
            DESCryptoServiceProvider desCrypto = (DESCryptoServiceProvider)System.Security.Cryptography.DES.Create();
            byte[] keyBytes = desCrypto.Key;
            // Masking the top bit keeps each byte in ASCII range, so Encoding.ASCII decodes it and
            // later re-encodes it to the same 8 bytes when the string reaches Encrypt or Decrypt.
            for (int i = 0; i < keyBytes.Length; i++) keyBytes[i] = (byte)(keyBytes[i] & 0x7F);
            return Encoding.ASCII.GetString(keyBytes);
        }

        /// <summary>
        /// 根据参数获取Key
        /// </summary>
        /// <param name="ltdId">单位ID</param>
        /// <param name="year"></param>
        /// <param name="date"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GenerateKey(string ltdId, string year, string date, string key)
        {

            string tempLtdIdStr = ltdId + year + date + key;
            // The four parts joined must be exactly 16 characters, otherwise
            // IndexOutOfRangeException is thrown.
            if (16 != tempLtdIdStr.Length) throw new IndexOutOfRangeException("参数长度不对！");
            // Picks characters at fixed positions of the joined string around the whole key,
            // giving 9 plus key-length characters. The byte selection below reads index 25, so the
            // key must be at least 4 characters long or that access throws.
            string tempStr = "" + tempLtdIdStr.ToCharArray()[15]
                + tempLtdIdStr.ToCharArray()[11] + tempLtdIdStr.ToCharArray()[9] + key + tempLtdIdStr.ToCharArray()[0]
                + tempLtdIdStr.ToCharArray()[1] + tempLtdIdStr.ToCharArray()[3] + tempLtdIdStr.ToCharArray()[15]
                + tempLtdIdStr.ToCharArray()[7] + tempLtdIdStr.ToCharArray()[13];
            byte[] num = Encoding.Unicode.GetBytes(tempStr);
            byte[] miyao = new byte[] { num[0], num[1], num[5], num[8], num[25], num[22], num[17], num[16], num[8], num[1], num[3], num[9], num[18], num[9], num[14], num[23] };

            // The 16 selected bytes are read back as UTF-16, giving an 8-character string.
            return Encoding.Unicode.GetString(miyao);
        }


        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="sInputFilename">输入文件名</param>
        /// <param name="sOutputFilename">输出文件名</param>
        /// <param name="sKey">密钥</param>
        public static void Encrypt(string sInputFilename, string sOutputFilename, string sKey)
        {
            try
            {
                using (FileStream fsInput = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read))
                {
                    using (FileStream fsOutput = new FileStream(sOutputFilename, FileMode.Create, FileAccess.Write))
                    {
                        DESCryptoServiceProvider DES = new DESCryptoServiceProvider()
                        {
                            Key = Encoding.ASCII.GetBytes(sKey),
                            IV = Encoding.ASCII.GetBytes(sKey)
                        };
                        ICryptoTransform desencrypt = DES.CreateEncryptor();
                        using (CryptoStream cryptostream = new CryptoStream(
                            fsOutput, desencrypt, CryptoStreamMode.Write))
                        {
                            // The whole input is read into one buffer sized to the file length
                            // with a single Read call, then written through the CryptoStream,
                            // whose disposal writes the final padded block.
                            byte[] bytearrayinput = new byte[fsInput.Length];
                            fsInput.Read(bytearrayinput, 0, bytearrayinput.Length);
                            cryptostream.Write(bytearrayinput, 0, bytearrayinput.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a key or IV of the wrong length, surfaces as
                // RunStateException with the original as inner exception.
                throw new RunStateException("Failed to encrypt file '" + sInputFilename + "\"", ex);
            }
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="sInputFilename">被加密文件名</param>
        /// <param name="sOutputFilename">解密后文件名</param>
        /// <param name="sKey">密钥</param>
        public static void Decrypt(string sInputFilename, string sOutputFilename, string sKey)
        {
            // Unlike in Encrypt, key and IV are assigned before the try, so a key string of the
            // wrong length throws directly instead of as RunStateException.
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            //A 64 bit key and IV is required for this provider.
            //Set secret key For DES algorithm.
            DES.Key = Encoding.ASCII.GetBytes(sKey);
            //Set initialization vector.
            DES.IV = Encoding.ASCII.GetBytes(sKey);

            //Create a file stream to read the encrypted file back.
            try
            {
                using (FileStream fsInput = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read))
                {
                    //Create DES Decryptor from our DES instance.
                    ICryptoTransform desdecrypt = DES.CreateDecryptor();
                    //Create crypto stream set to read and do a DES decryption transform on incoming bytes.
                    CryptoStream cryptostreamDecr = new CryptoStream(fsInput, desdecrypt, CryptoStreamMode.Read);
                    //Write the decrypted contents to the output file.
                    using (StreamWriter fsDecrypted = new StreamWriter(sOutputFilename))
                    {
                        // The plaintext is decoded as text by StreamReader and written with
                        // StreamWriter's default encoding, rather than copied as raw bytes.
                        fsDecrypted.Write(new StreamReader(cryptostreamDecr).ReadToEnd());
                        fsDecrypted.Flush();
                        fsDecrypted.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new RunStateException("Failed to decrypt file '" + sInputFilename + "\"", ex);
            }
        }
    }
}
