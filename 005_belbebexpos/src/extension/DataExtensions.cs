using System;
using System.Globalization;
using Newtonsoft.Json.Linq;

namespace belbebex.pos.extension
{
    /// <summary>
    /// 数据类型转换扩展：把数据库值、JSON 节点、字符串等转换为基本类型，
    /// 空值（null、DBNull、JSON null）或无法转换时返回默认值
    /// </summary>
    public static class DataExtensions
    {
        /// <summary>
        /// 取出实际值：JSON 值节点取其 Value，DBNull 视为 null
        /// </summary>
        private static object RawValue(object obj)
        {
            if (obj is JValue jValue)
            {
                obj = jValue.Value;
            }
            return obj is DBNull ? null : obj;
        }

        /// <summary>
        /// 转换为字符串，空值返回 defaultValue
        /// </summary>
        public static string Obj2String(this object obj, string defaultValue = "")
        {
            object value = RawValue(obj);
            return value == null ? defaultValue : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 转换为整数：布尔值（含 "true"/"false"）为 1/0，数值按 Convert.ToInt32 转换，
        /// 字符串须为整数文本，否则返回 defaultValue
        /// </summary>
        public static int Obj2Int<T>(this T obj, int defaultValue = 0)
        {
            long? value = ToLong(obj);
            if (value == null || value < int.MinValue || value > int.MaxValue)
            {
                return defaultValue;
            }
            return (int)value.Value;
        }

        /// <summary>
        /// 转换为长整数，规则同 Obj2Int
        /// </summary>
        public static long Obj2Long(this object obj, long defaultValue = 0)
        {
            return ToLong(obj) ?? defaultValue;
        }

        /// <summary>
        /// 转换为 sbyte，规则同 Obj2Int
        /// </summary>
        public static sbyte Obj2Sbyte(this object obj, sbyte defaultValue = 0)
        {
            long? value = ToLong(obj);
            if (value == null || value < sbyte.MinValue || value > sbyte.MaxValue)
            {
                return defaultValue;
            }
            return (sbyte)value.Value;
        }

        private static long? ToLong(object obj)
        {
            object value = RawValue(obj);
            if (value == null)
            {
                return null;
            }
            if (value is bool b)
            {
                return b ? 1 : 0;
            }
            if (value is string s)
            {
                s = s.Trim();
                if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out long l))
                {
                    return l;
                }
                if (bool.TryParse(s, out bool sb))
                {
                    return sb ? 1 : 0;
                }
                return null;
            }
            try
            {
                return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 转换为布尔值："true"/"false" 按文本，数字非 0 为 true，其余为 false
        /// </summary>
        public static bool Obj2Bool(this object obj)
        {
            object value = RawValue(obj);
            if (value == null)
            {
                return false;
            }
            if (value is bool b)
            {
                return b;
            }
            string s = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
            if (bool.TryParse(s, out bool result))
            {
                return result;
            }
            return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d) && d != 0;
        }

        /// <summary>
        /// 转换为 decimal，空值或无法转换时返回 defaultValue
        /// </summary>
        public static decimal Obj2Decimal(this object obj, decimal defaultValue = 0)
        {
            object value = RawValue(obj);
            if (value == null)
            {
                return defaultValue;
            }
            if (value is string s)
            {
                return decimal.TryParse(s.Trim(), NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out decimal d) ? d : defaultValue;
            }
            try
            {
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 转换为时间，空值或无法转换时返回 DateTime.MinValue
        /// </summary>
        public static DateTime Obj2DateTime(this object obj)
        {
            return Obj2DateTimeNullAble(obj) ?? DateTime.MinValue;
        }

        /// <summary>
        /// 转换为可空时间，空值或无法转换时返回 null
        /// </summary>
        public static DateTime? Obj2DateTimeNullAble(this object obj)
        {
            object value = RawValue(obj);
            if (value == null)
            {
                return null;
            }
            if (value is DateTime dt)
            {
                return dt;
            }
            if (DateTime.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), out DateTime result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// 金额四舍五入（远离零），默认保留 2 位小数
        /// </summary>
        public static decimal DecRound(this decimal value, int decimals = 2)
        {
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// decimal 四舍五入为整数
        /// </summary>
        public static int Dec2Int(this decimal value)
        {
            return (int)Math.Round(value, 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 是否在 [min, max] 区间内（含两端）
        /// </summary>
        public static bool IsBetween(this decimal value, decimal min, decimal max)
        {
            return value >= min && value <= max;
        }
    }
}
