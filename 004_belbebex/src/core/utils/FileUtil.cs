/*
 * Computes the MD5 of a file's contents and returns it as lowercase hex. Any failure, such as a
 * missing file or denied access, is logged and returns an empty string.
 */
namespace belbebex.core.utils
{
    using System;
    using System.IO;
    using System.Text;
    using log4net;

    /// <summary>
    /// 文件操作工具
    /// </summary>
    public static class FileUtil
    {
        /// <summary>
        /// 日志
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FileUtil));

        /// <summary>
        /// 获取 md5
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <returns>System.String.</returns>
        public static string GetMd5HashOfFile(string fileName)
        {
            try
            {
                // FileShare.ReadWrite lets the file be hashed even while other handles have it
                // open for reading or writing.
                using (var file = new System.IO.FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                    var retVal = md5.ComputeHash(file);
                    file.Close();

                    StringBuilder sb = new StringBuilder();
                    foreach (var bt in retVal)
                    {
                        // "x2" writes each of the 16 hash bytes as two lowercase hex digits,
                        // giving a 32-character result; for example, byte 0x0A becomes "0a".
                        sb.Append(bt.ToString("x2"));
                    }

                    return sb.ToString();
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetMd5HashOfFile failed", ex);

                return string.Empty;
            }
        }
    }
}
