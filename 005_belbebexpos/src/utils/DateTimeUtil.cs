/*
 * Converts between DateTime values and two fixed text layouts: a compact fourteen-digit form, and
 * a form with dashes, colons and a space. Only the compact parser catches errors; the other lets
 * them reach the caller.
 */
using log4net;
using System;
using System.Globalization;

namespace belbebex.pos.utils
{
    public class DateTimeUtil
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(DateTimeUtil));

        /// <summary> 获取时间的默认格式 yyyyMMddHHmmss </summary>
        public static string GetDateTimeDefaultFormat(DateTime dt)
        {
            return dt.ToString("yyyyMMddHHmmss");
        }

        /// <summary> 时间转换为字符串 yyyy-MM-dd HH:mm:ss </summary>
        public static string ConvertToNormalString(DateTime dt)
        {
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary> 字符串转换为日期类型 </summary>
        public static DateTime ConvertToDateTime(string strDateTime)
        {
            // Because it starts from the current time, a null or any text that does not fit the
            // compact pattern (such as one with dashes) is logged and returns the moment of the
            // call instead of throwing.
            DateTime newDateTime = System.DateTime.Now;
            try
            {
                newDateTime = System.DateTime.ParseExact(strDateTime, "yyyyMMddHHmmss", CultureInfo.CurrentCulture);
            }
            catch (Exception ex)
            {
                _log.Error("ConvertToDateTime失败：", ex);
            }
            return newDateTime;
        }


        /// <summary>
        /// 字符串转换为日期类型yyyy-MM-dd HH:mm:ss
        /// </summary>
        /// <param name="strdt"></param>
        /// <returns></returns>
        public static DateTime NormalStringConvertToDateTime(string strdt)
        {
            // Follows the current culture and throws FormatException on text it cannot parse,
            // while a null string gives DateTime.MinValue.
            return Convert.ToDateTime(strdt);
        }
    }
}
