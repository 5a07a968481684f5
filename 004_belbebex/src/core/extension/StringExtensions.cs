/*
 * Parses strings with decimal.TryParse under the current culture. Null or empty input gives false
 * or 0 without parsing, and unparsable text gives the same results, so "0" and "abc" both yield 0
 * from IsDecimalElseDefault.
 */
namespace belbebex.core.@extension
{

    /// <summary>
    /// 字符串扩展操作
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// 判断字符串是否配置数值
        /// </summary>
        /// <param name="numStr"></param>
        public static bool IsDecimal(this string numStr)
        {
            if (string.IsNullOrEmpty(numStr)) return false;

            decimal result;
            return decimal.TryParse(numStr, out result);
        }

        /// <summary>
        /// 判断字符串是否配置数值,若不是数值则返回默认值0
        /// </summary>
        /// <param name="numStr"></param>
        /// <returns></returns>
        public static decimal IsDecimalElseDefault(this string numStr)
        {
            if (string.IsNullOrEmpty(numStr)) return 0;

            decimal result;
            if (!decimal.TryParse(numStr, out result))
            {
                return 0;
            }
            return result;
        }
    }
}
