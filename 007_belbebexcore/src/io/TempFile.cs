/*
 * Builds a 10-character temporary file name from the current time. Seconds and milliseconds since
 * the Unix epoch, taken on the local clock, are written as 14 decimal digits and split into two
 * 7-digit numbers, and each number becomes 5 base-36 digits. Any failure yields "TMP" instead.
 */
using System;

namespace belbebex.core.io
{
    /// <summary>
    /// 临时文件工具
    /// </summary>
    public static class TempFile
    {
        /// <summary>
        /// 临时文件后缀
        /// </summary>
        public const string DEFAULT_SUFFIX = ".tmp";

        /// <summary>
        /// shin进制的基数
        /// </summary>
        private const int SHIN_MAX = 36;

        /// <summary>
        /// shin进制的数字字符
        /// </summary>
        private const string SHIN_NUM = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// 生成临时文件名
        /// </summary>
        /// <returns></returns>
        public static string CreateFileName()
        {
            try
            {
                //经0时区起点时间到现在所经历的秒数
                TimeSpan ts = DateTime.Now.Subtract(new DateTime(1970, 1, 1, 0, 0, 0));
                // For example, 1234567890 seconds and 45 ms format as "01234567890045", giving
                // code1 = 123456 and code2 = 7890045.
                int sec = (int)ts.TotalSeconds;
                int milli = ts.Milliseconds;

                string strUnixTime = string.Format("{0:D11}{1:D3}", sec, milli);
                int code1 = Convert.ToInt32(strUnixTime.Substring(0, 7));
                int code2 = Convert.ToInt32(strUnixTime.Substring(7, 7));

                string name = ConvFileName(string.Empty, code1);
                name = ConvFileName(name, code2);
                return name;
            }
            catch
            {
                return "TMP";
            }
        }

        /// <summary>
        /// 将code转换为SHIN_NUM进制的字符串并追加到fileName后
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="code">待转换的数</param>
        /// <returns>fileName</returns>
        private static string ConvFileName(string fileName, int code)
        {
            fileName = fileName ?? string.Empty;
            // Seven decimal digits never exceed 9999999, which fits in five base-36 digits since
            // 36^5 = 60466176. An out-of-range code returns "TMP" and drops the prefix.
            if (code > 9999999 || code < 0) return "TMP";

            var buf = new System.Text.StringBuilder();
            int tmpAdd;
            // Digits come out least significant first, so 123456 yields C, 9, N, 2.
            for (var tmp = code; tmp > 0; tmp = tmp / SHIN_MAX)
            {
                tmpAdd = tmp % SHIN_MAX;
                buf.Append(SHIN_NUM[tmpAdd]);
            }

            char[] tmpChar = { '0', '0', '0', '0', '0' };

            var tmpStr = buf.ToString();
            var tmpCount = tmpStr.Length - 1;
            var tmpCount2 = 4;

            // Copies the digits in reverse into the right end of the zero-filled buffer, so 123456
            // becomes "02N9C" and 0 becomes "00000".
            for (; tmpCount >= 0; tmpCount--)
            {
                tmpChar[tmpCount2] = tmpStr[tmpCount];
                tmpCount2--;
            }

            foreach (var tmpc in tmpChar)
                fileName += tmpc;

            return fileName;
        }
    }
}
