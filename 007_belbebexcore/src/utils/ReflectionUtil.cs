/*
 * Reads and writes object properties by name through reflection. It lists public property names
 * and values as strings, looks up one property by name, fills properties from a dictionary with
 * enum and Parse conversions, and dumps properties or public fields as name=value lines. Lookups
 * use GetProperties or GetFields on the runtime or given type, and names match case-sensitively.
 * EnumTypeHasName and IsDigital decide whether a string may be parsed into an enum property.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace belbebex.core.utils
{
    /// <summary>
    /// 反射工具方法
    /// </summary>
    public static class ReflectionUtil
    {
        /// <summary>
        /// 获取实体类对象的属性名称列表
        /// </summary>
        /// <param name="entityType"></param>
        /// <returns></returns>
        public static string[] GetPropertyNames(Type entityType)
        {
            // GetProperties with no flags returns public instance and static properties.
            var properties = entityType.GetProperties();
            var names = new string[properties.Length];
            for (var i = 0; i < properties.Length; i++)
            {
                names[i] = properties[i].Name;
            }
            return names;
        }

        /// <summary>
        /// 获取实体类对象的属性值列表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static string[] GetPropertyValues(object entity)
        {
            // Entries for properties whose value is null stay null. Indexes line up with
            // GetPropertyNames only when both are given the same type.
            var properties = entity.GetType().GetProperties();
            var values = new string[properties.Length];
            for (var i = 0; i < properties.Length; i++)
            {
                if (properties[i].GetValue(entity, null) != null)
                {
                    values[i] = properties[i].GetValue(entity, null).ToString();
                }
            }
            return values;
        }

        /// <summary>
        /// 获取实体类对象的属性的属性值
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static string GetPropertyValue(object entity, string propertyName)
        {
            var properties = entity.GetType().GetProperties();
            var value = string.Empty;
            // The loop does not stop at a match. A name that is not found, or a null value, gives
            // an empty string.
            foreach (var h in properties)
                if (h.Name.Equals(propertyName))
                {
                    if (h.GetValue(entity, null) == null)
                        break;
                    value = h.GetValue(entity, null).ToString();
                }
            return value;
        }

        /// <summary>
        /// 判断对象是否有有属性为指定名称
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="propName"></param>
        /// <returns></returns>
        public static bool HasPropertyValue(object entity, string propName)
        {
            var properties = entity.GetType().GetProperties();
            var flag = false;
            foreach (var h in properties)
                if (h.Name.Equals(propName))
                    flag = h.GetValue(entity, null) != null;
            return flag;
        }

        /// <summary>
        /// 设置对象的属性值
        /// </summary>
        /// <param name="obj">不能为null，传null报错</param>
        /// <param name="items"></param>
        /// <param name="objectType"></param>
        public static void SetPropertyValues(object obj, Dictionary<string, object> items, Type objectType)
        {
            // A null obj switches to the public static properties of objectType, so the same call
            // can fill static members. Otherwise, instance properties are set on obj.
            var bindingFlags = BindingFlags.Public;
            if (obj == null)
            {
                bindingFlags = bindingFlags | BindingFlags.Static;
            }
            else
            {
                bindingFlags = bindingFlags | BindingFlags.Instance;
            }

            foreach (var prop in objectType.GetProperties(bindingFlags))
            {
                // Dictionary keys that match no property are ignored, and properties with no key
                // are left unchanged.
                if (items.ContainsKey(prop.Name))
                {
                    object value = items[prop.Name];
                    if (prop.PropertyType.IsEnum)
                    {
                        // A non-enum value is converted through its string. An all-digit string
                        // such as "2" is parsed as a numeric value, which need not name a defined
                        // member, and a member name is matched ignoring case, so "red" gives Red.
                        // Anything else, such as "-1", leaves the property unchanged.
                        if (value != null && !value.GetType().IsEnum)
                        {
                            if (IsDigital(value.ToString()))
                            {
                                prop.SetValue(obj, Enum.Parse(prop.PropertyType, value.ToString(), true), null);
                            }
                            else if (EnumTypeHasName(prop.PropertyType, value.ToString()))
                            {
                                prop.SetValue(obj, Enum.Parse(prop.PropertyType, value.ToString(), true), null);
                            }
                        }
                        else
                        {
                            // A null or an enum value is passed straight to SetValue.
                            prop.SetValue(obj, value, null);
                        }

                    }
                    else
                    {
                        // No conversion is done for other types, so the value must already fit the
                        // property type or SetValue throws ArgumentException.
                        prop.SetValue(obj, value, null);
                    }
                }
            }
        }

        public static void SetPropertyValues(object obj, Dictionary<string, string> items, Type objectType)
        {
            var bindingFlags = BindingFlags.Public;
            if (obj == null)
            {
                bindingFlags = bindingFlags | BindingFlags.Static;
            }
            else
            {
                bindingFlags = bindingFlags | BindingFlags.Instance;
            }

            foreach (var prop in objectType.GetProperties(bindingFlags))
            {
                if (items.ContainsKey(prop.Name))
                {
                    string value = items[prop.Name];
                    // A null or empty string is assigned only to reference-type properties that
                    // are not enums. Value-type and enum properties keep their current value.
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (prop.PropertyType.IsEnum)
                        {
                            if (IsDigital(value))
                            {
                                prop.SetValue(obj, Enum.Parse(prop.PropertyType, value, true), null);
                            }
                            else if (EnumTypeHasName(prop.PropertyType, value))
                            {
                                prop.SetValue(obj, Enum.Parse(prop.PropertyType, value, true), null);
                            }
                        }
                        else if (prop.PropertyType.IsValueType)
                        {
                            // For Nullable<T> the Parse method of T is used, so "42" for an int?
                            // property calls int.Parse and stores 42. A value type with no public
                            // Parse(string) method is skipped.
                            MethodInfo mi = (Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType).GetMethod("Parse", new Type[] { typeof(string) });
                            if (mi != null)
                            {
                                // Parse runs with the current culture, and a parse failure arrives
                                // wrapped in TargetInvocationException.
                                prop.SetValue(obj, mi.Invoke(null, new object[] { value }), null);
                            }
                        }
                        else
                        {
                            // Other reference types receive the string itself, which fits string
                            // or object properties.
                            prop.SetValue(obj, value, null);
                        }
                    }
                    else
                    {
                        if (!prop.PropertyType.IsEnum && !prop.PropertyType.IsValueType)
                        {
                            prop.SetValue(obj, value, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 用指定的参数返回实体类的属性赋值语句，常见于试验或记录日志
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static string GetPropertiesMultiLineText(object entity)
        {
            var properties = entity.GetType().GetProperties();
            var text = new StringBuilder();
            foreach (var h in properties)
            {
                try
                {
                    // Each line is Name=value, with a null value shown as nothing after "=". A
                    // property whose getter throws is left out.
                    text.AppendLine(string.Format("{0}={1}", h.Name, h.GetValue(entity, null)));
                }
                catch (Exception)
                {
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// 用指定的参数返回类的公共字段赋值语句，常见于试验或记录日志
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static string GetPublicFieldsMultiLineText(object entity)
        {
            var fieldinfos = entity.GetType().GetFields();
            var text = new StringBuilder();
            foreach (var h in fieldinfos)
            {
                try
                {
                    // GetFields returns public instance and static fields, and fields that fail to
                    // read are left out.
                    text.AppendLine(string.Format("{0}={1}", h.Name, h.GetValue(entity)));
                }
                catch (Exception)
                {
                }
            }
            return text.ToString();
        }

        private static bool EnumTypeHasName(Type enumType, string name)
        {
            foreach (string n in Enum.GetNames(enumType))
            {
                // Matching ignores case under the current culture.
                if (n.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool IsDigital(string str)
        {
            // Accepts one or more digits with no sign, space or decimal point.
            return Regex.IsMatch(str, @"^(\d+)$");
        }

    }
}
