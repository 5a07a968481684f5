/*
 * Gives any value a Description() extension that returns the text of the DescriptionAttribute on
 * the enum field matching the value's name, or the plain name when no such attribute is present.
 */
using System.ComponentModel;

namespace belbebex.pos.constant
{
    /// <summary>
    /// 银联通用枚举扩展
    /// </summary>
    public static class CommonEnumExtensions
    {

        /// <summary>
        /// 获取描述
        /// </summary>
        public static string Description<T>(this T @enum)
        {
            
            string value = @enum.ToString();
            object[] objs = typeof(T).GetField(value).GetCustomAttributes(typeof(DescriptionAttribute), false);   //获取描述属性

            if (objs.Length == 0)    //当描述属性没有时，直接返回名称
            {
                return value;
            }
            else
            {
                // Only the first matching attribute is read; any further DescriptionAttribute
                // instances are ignored.
                DescriptionAttribute descriptionAttribute = (DescriptionAttribute)objs[0];
                return descriptionAttribute.Description;
            }
            
        }

    }
}
