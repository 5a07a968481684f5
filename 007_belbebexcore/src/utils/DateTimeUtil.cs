/*
 * Converts DateTime values to and from two fixed text layouts, one with separators and one compact
 * form of 14 digits. Parsing uses the current culture and throws FormatException when the text
 * does not match the layout exactly.
 */
using System;
using System.Globalization;

namespace belbebex.core.utils
{
    public class DateTimeUtil
    {
        public const string DATETIME_NORMAL_PATTERN = "yyyy-MM-dd HH:mm:ss";
        public const string DATETIME_COMPACT_PATTERN = "yyyyMMddHHmmss";

        public static string ToNormalString(DateTime dt)
        {
            return dt.ToString(DATETIME_NORMAL_PATTERN);
        }

        public static string ToCompactString(DateTime dt)
        {
            return dt.ToString(DATETIME_COMPACT_PATTERN);
        }

        public static DateTime FromNormalString(string s)
        {
            return DateTime.ParseExact(s, DATETIME_NORMAL_PATTERN, CultureInfo.CurrentCulture);
        }

        public static DateTime FromCompactString(string s)
        {
            return DateTime.ParseExact(s, DATETIME_COMPACT_PATTERN, CultureInfo.CurrentCulture);
        }
    }
}
