/*
 * Wraps Newtonsoft.Json for several jobs: serializing objects with a fixed date layout, parsing
 * text into typed objects, JObject or lists, editing one property inside a JSON string, and
 * URL-encoding flat dictionaries as a single JSON object. The parse helpers share one pattern: a
 * first attempt, then on any exception one retry after FixJsonStringRegex doubles the backslashes,
 * with a second failure left to reach the caller. The remaining methods copy objects, either by a
 * JSON round trip or by reflection over public properties matched by name; the JObject version
 * also converts text to each target property's type.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;

namespace belbebex.pos.utils
{
    public static class JsonUtil
    {
        /// <summary>
        /// The converter applies the given pattern to DateTime values only; the default pattern
        /// writes date and time separated by a space, with no offset and no fractional seconds.
        /// </summary>
        public static string ObjectToJson(
            this object obj,
            string dateTimeFormat = "yyyy-MM-dd HH:mm:ss")
        {
            var timeConverter = new Newtonsoft.Json.Converters.IsoDateTimeConverter()
            {
                DateTimeFormat = dateTimeFormat
            };

            return JsonConvert.SerializeObject(obj, timeConverter);
        }

        /// <summary>
        /// JSON文本转对象,泛型方法
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="jsonString">JSON文本</param>
        /// <returns>指定类型的对象</returns>
        public static T JsonToObject<T>(this string jsonString)
        {
            //在转换对象之前,先检查json字符串的规范性,根据需要替换掉一些不合适的字符\
            try
            {
                // Any exception, not only a syntax error, sends the text through the backslash
                // repair once.
                return JsonConvert.DeserializeObject<T>(jsonString);
            }
            catch (Exception)
            {
                jsonString = FixJsonStringRegex(jsonString);
                // This second attempt is not guarded, so text that is still invalid throws from
                // the serializer.
                return JsonConvert.DeserializeObject<T>(jsonString);
            }
        }

        /// <summary>
        /// JSON文本转Jobject
        /// </summary>
        /// <param name="jsonString">JSON文本</param>
        /// <returns></returns>
        public static JObject JsonToJObject(this string jsonString)
        {
            try
            {
                // Parse throws when the root is not an object; an array such as [1,2] fails both
                // attempts, because the repair only touches backslashes.
                return JObject.Parse(jsonString);
            }
            catch (Exception)
            {
                jsonString = FixJsonStringRegex(jsonString);
                return JObject.Parse(jsonString);
            }
        }

        /// <summary>
        /// 取 JObject 中 key 的文本值，对象或值为空时返回 defaultValue
        /// </summary>
        public static string GetValue(JObject obj, string key, string defaultValue)
        {
            // The null-conditional index makes a null JObject behave like a missing key, and a key
            // that holds JSON null also yields defaultValue.
            JToken token = obj?[key];
            if (token == null || token.Type == JTokenType.Null)
            {
                return defaultValue;
            }
            // For a string token this is the bare text without quotes; for a nested object or
            // array it is indented JSON text.
            return token.ToString();
        }

        /// <summary>
        /// 反序列化对象
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="jsonString">Json文本</param>
        /// <returns>对象</returns>
        public static T DeserializeJsonToObject<T>(string jsonString) where T : class
        {
            JsonSerializer serializer = new JsonSerializer();
            StringReader sr = new StringReader(jsonString);
            object o = new object();
            try
            {
                o = serializer.Deserialize(new JsonTextReader(sr), typeof(T));
            }
            catch (Exception)
            {
                // A fresh StringReader is needed because the failed attempt has already consumed
                // part or all of the first reader.
                jsonString = FixJsonStringRegex(jsonString);
                sr = new StringReader(jsonString);
                o = serializer.Deserialize(new JsonTextReader(sr), typeof(T));
            }
            return o as T;
        }

        /// <summary>
        /// 反序列化对象
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="json">Json文本</param>
        /// <returns>对象</returns>
        public static List<T> DeserializeJsonToList<T>(this string json) where T : class
        {
            JsonSerializer serializer = new JsonSerializer();
            StringReader sr = new StringReader(json);
            object o = new object();
            try
            {
                o = serializer.Deserialize(new JsonTextReader(sr), typeof(List<T>));
            }
            catch (Exception)
            {
                // Same retry as above, with a new reader over the repaired text; a second failure
                // propagates.
                json = FixJsonStringRegex(json);
                sr = new StringReader(json);
                o = serializer.Deserialize(new JsonTextReader(sr), typeof(List<T>));
            }
            return o as List<T>;
        }

        /// <summary>
        /// 检查Json字符串的规范性,根据需要替换掉一些不合适的字符
        /// </summary>
        /// <param name="jsonString">JSON文本</param>
        /// <returns>指定类型的对象</returns>
        private static string FixJsonStringRegex(string jsonString)
        {
            // Null or empty text comes back unchanged, so a caller's retry sees the same input
            // that failed the first time.
            if (string.IsNullOrEmpty(jsonString))
            {
                return jsonString;
            }
            // The pattern is a regex that matches one backslash, and backslashes have no special
            // meaning in the replacement, so every backslash is doubled. For example, a\q becomes
            // a\\q, which then parses as a literal backslash followed by q, while a valid escape
            // such as \n becomes \\n and reads back as the two characters backslash and n.
            return Regex.Replace(jsonString, @"\\", @"\\");
        }


        /// <summary>
        /// 添加一个扩展属性
        /// </summary>
        /// <param name="sourceJson"></param>
        /// <param name="propertyName">属性名称</param>
        /// <param name="propertyValue">属性值</param>
        /// <remarks>若存在相同属性名称，则覆盖旧值</remarks>
        /// <returns></returns>
        public static string AddOrUpdateExtraPropertyValue(this string sourceJson, string propertyName,
            object propertyValue)
        {
            //反序列化为Json对象
            JObject jsonObj = JsonConvert.DeserializeObject<JObject>(sourceJson ?? "") ?? new JObject();

            //如果存在同名属性，则覆盖旧值
            if (jsonObj[propertyName] != null)
            {
                //覆盖赋值
                jsonObj[propertyName] = propertyValue != null ? propertyValue.ToString() : null;
            }
            else
            {
                // JObject.Add throws when the name already exists, which is why the indexer
                // handles that case above. Values are stored through ToString, so the number 5 is
                // written as the string "5", and a null value becomes JSON null.
                jsonObj.Add(propertyName, propertyValue != null ? propertyValue.ToString() : null);
            }

            // The result is compact JSON. A null or empty source starts from an empty object, so
            // adding p with value 1 to null gives {"p":"1"}.
            return JsonConvert.SerializeObject(jsonObj);
        }

        /// <summary>
        /// 获取一个扩展属性值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sourceJson"></param>
        /// <param name="propertyName">属性名</param>
        /// <returns></returns>
        public static T GetExtraPropertyValue<T>(this string sourceJson, string propertyName)
        {
            // Blank input returns default(T) without parsing; text that is JSON null also ends up
            // at default(T) through the null-conditional below.
            if (string.IsNullOrWhiteSpace(sourceJson)) return default(T);

            //反序列化为Json对象
            JObject jsonObj = JsonConvert.DeserializeObject<JObject>(sourceJson);

            var jsonValue = jsonObj?[propertyName];
            // Value<T> converts the token, so a stored "5" read as int gives 5; a value that
            // cannot be converted throws.
            if (jsonValue != null) return jsonValue.Value<T>();   //返回指定的类型的值

            return default(T);
        }

        /// <summary>
        /// 解析M端调用传来的参数
        /// </summary>
        /// <param name="paramDict"></param>
        /// <returns></returns>
        public static string ParamsToString(Dictionary<string, object> paramDict)
        {
            // Dictionary keys become property names, dates use the fixed space-separated pattern,
            // and the whole JSON text is URL-encoded.
            return HttpUtility.UrlEncode(ObjectToJson(paramDict, "yyyy-MM-dd HH:mm:ss"));
        }

        /// <summary>
        /// 解析M端调用传来的参数
        /// </summary>
        /// <param name="paramDict"></param>
        /// <returns></returns>
        public static string ParamsToString(Dictionary<string, string> paramDict)
        {
            // A one-row DataTable with one string column per key serializes as an array that holds
            // one object, so {"a":"1"} becomes [{"a":"1"}]. The brackets are then cut off and the
            // rest is URL-encoded as %7b%22a%22%3a%221%22%7d.
            DataTable dt = new DataTable();
            foreach (KeyValuePair<string, string> item in paramDict)
            {
                //先加载column
                dt.Columns.Add(item.Key, Type.GetType("System.String")??typeof(string));
            }
            DataRow dr = dt.NewRow();
            // A null dictionary value is rejected when assigned to the row, because DataRow
            // accepts DBNull.Value but not null.
            foreach (KeyValuePair<string, string> item in paramDict)
            {
                //先加载row
                dr[item.Key] = item.Value;
            }
            dt.Rows.Add(dr);
            //去掉入参 []
            string par = JsonConvert.SerializeObject(dt).Substring(1);
            // Substring(1) dropped the opening bracket; this cut drops the closing one.
            return
                HttpUtility.UrlEncode(par.Substring(0, par.Length - 1));
        }

        /// <summary>
        /// 解析M端调用传来的参数
        /// </summary>
        /// <param name="paramDict"></param>
        /// <returns></returns>
        public static string ParamsToStringObj(Dictionary<string, object> paramDict)
        {
            // Column types come from each value; a null value gets an object column.
            DataTable dt = new DataTable();
            // Unlike the object-dictionary overload of ParamsToString, this goes through the
            // default DataTable serialization, so DateTime values come out in ISO form with a T
            // separator rather than the space-separated pattern.
            foreach (KeyValuePair<string, object> item in paramDict)
            {
                //先加载column
                dt.Columns.Add(item.Key, item.Value?.GetType() ?? typeof(object));
            }
            DataRow dr = dt.NewRow();
            // Null values are stored as DBNull.Value, which the serializer writes as JSON null.
            foreach (KeyValuePair<string, object> item in paramDict)
            {
                //先加载row
                dr[item.Key] = item.Value ?? DBNull.Value;
            }
            dt.Rows.Add(dr);
            // Strips only the outer array brackets.
            string json = JsonConvert.SerializeObject(dt);
            // For [{"a":1}], which has length 9, the substring from index 1 with length 7 is
            // {"a":1}.
            return
                HttpUtility.UrlEncode(
                    json.Substring(1, json.Length - 2));
        }

        /// <summary>
        /// 解析M端调用传来的参数
        /// </summary>
        /// <param name="paramDict"></param>
        /// <returns></returns>
        public static string ParamsToStringObj2(Dictionary<string, object> paramDict)
        {
            // Builds the same one-row table as ParamsToStringObj, so both methods return the same
            // text for the same dictionary.
            DataTable dt = new DataTable();
            foreach (KeyValuePair<string, object> item in paramDict)
            {
                //先加载column
                dt.Columns.Add(item.Key, item.Value?.GetType() ?? typeof(object));
            }
            DataRow dr = dt.NewRow();
            foreach (KeyValuePair<string, object> item in paramDict)
            {
                //先加载row
                dr[item.Key] = item.Value ?? DBNull.Value;
            }
            dt.Rows.Add(dr);
            // Like ParamsToStringObj, this trims only the first and last characters, so brackets
            // inside values survive. An empty dictionary serializes to "[{}]" and yields "{}".
            string str = JsonConvert.SerializeObject(dt);
            // Removing the last character first leaves the opening bracket at index 0, which the
            // next line drops.
            str = str.Substring(0, str.Length - 1);
            str = str.Substring(1, str.Length - 1);
            return HttpUtility.UrlEncode(str);
        }

        /// <summary>
        /// 深拷贝 Object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T DeepCopy<T>(this object obj) where T : new()
        {
            // A null source yields a new default-constructed T instead of null.
            if (obj == null)
            {
                return new T();
            }
            // The copy passes through JSON text, so only members the serializer writes and reads
            // are carried over, and the source can be any type whose JSON names fit T.
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(obj));
        }

        /// <summary>
        /// Typed overload with the same round trip; for a value type T the null check is never
        /// true.
        /// </summary>
        public static T DeepCopy<T>(this T obj) where T : new()
        {
            if (obj == null)
            {
                return new T();
            }
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(obj));
        }


        public static T CopyToT<T>(object obj, T newObj)
        {
            T newT = default(T);
            // A null target returns default(T); for a reference type, the target instance passed
            // in is itself filled and returned.
            if (newObj == null)
            {
                return newT;
            }
            newT = (T)newObj;
            if (obj == null)
            {
                return newT;
            }
            PropertyInfo[] objInfos = obj.GetType().GetProperties();
            Type type = newT.GetType();
            // Only source properties that have a setter are read. Each one is matched on the
            // target by name, ignoring case, so Id fills ID. A match whose type cannot take the
            // value, or that has no setter, makes SetValue throw.
            foreach (PropertyInfo objTInfo in objInfos.Where(x => x.CanWrite))
            {
                // 取得 T 的属性名
                string objTName = objTInfo.Name;
                // 取得 DataTable 同属性名的值
                object objTValue = objTInfo.GetValue(obj, null);
                PropertyInfo pInfo = type.GetProperty(
                   objTName,
                   (BindingFlags.IgnoreCase |
                    BindingFlags.Public |
                    BindingFlags.Instance)
                   );
                // 如果存在此属性
                if (pInfo != null)
                {
                    pInfo.SetValue(newT, objTValue, null);
                }
            }
            return newT;
        }

        /// <summary>
        /// 把JObject类型映射到实体model
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <param name="newObj"></param>
        /// <returns></returns>
        public static T CopyToT<T>(JObject obj, object newObj)
        {
            var newT = default(T);
            //目标是空的
            if (newObj == null)
            {
                return newT;
            }
            newT = (T)newObj;
            //源是空的
            if (obj == null)
            {
                return newT;
            }

            //数据源的属性
            IEnumerable<JProperty> jsonProperties = obj.Properties();
            //目标的属性
            Type type = newT.GetType();
            // Reuses the sequence when it is already a list; otherwise it is materialized once, so
            // Any and the loop do not enumerate it twice.
            var jsonPropertyList = jsonProperties as IList<JProperty> ??
                                   jsonProperties.ToList(); //判断是否可以强制转换为 IList<T>接口
            if (!jsonPropertyList.Any())
            {
                //源的属性为空
                return newT;
            }

            //遍历源的属性
            foreach (JProperty jProperty in jsonPropertyList)
            {
                //源的值类型
                string jTName = jProperty.Name;
                //源的值
                string jTValue = jProperty.Value.ToString().Replace("\"", "");
                // jTValue above is the token's text with every double quote removed, so a string
                // value say "hi" arrives as say hi, and a JSON null arrives as an empty string.
                // The target property is looked up by name, ignoring case.
                PropertyInfo pInfo = type.GetProperty(
                    jTName,
                    (BindingFlags.IgnoreCase |
                     BindingFlags.Public |
                     BindingFlags.Instance)
                    ); //目标同名的属性
                if (pInfo == null)
                {
                    //目标属性为空，则本次循环进入下一个循环，例如Json（{"ID":"111","AA":"222"}）
                    continue;
                }
                // A property such as int? is recognized by its type name and unwrapped to its
                // underlying type, so newType is Int32 while PropertyType stays Nullable<Int32>.
                var newType = pInfo.PropertyType.Name.Contains("Nullable")
                    ? pInfo.PropertyType.GetGenericArguments().First()
                    : pInfo.PropertyType;
                // JSON null is written as null only for Nullable targets. Other targets fall
                // through with the empty text, so an int property gets 0 and a string property
                // gets an empty string.
                if (jProperty.Value.Type == JTokenType.Null && newType != pInfo.PropertyType)
                {
                    pInfo.SetValue(newT, null, null);
                    continue;
                }
                // Target types that match none of the branches below, such as enums, Guid or
                // nested classes, are skipped and keep their current value.
                if (newType == typeof(DateTime))
                {
                    // TryParse overwrites its out value even on failure, so unparseable text
                    // assigns DateTime.MinValue rather than this starting value.
                    DateTime jTValueObj = new DateTime(2016, 1, 1, 0, 0, 0);
                    try
                    {
                        DateTime.TryParse(jTValue, out jTValueObj);
                    }
                    catch
                    {
                        // ignored
                    }
                    pInfo.SetValue(newT, Convert.ChangeType(jTValueObj, newType), null);
                }
                else if (newType == typeof(string) || newType == typeof(char) || newType == typeof(object))
                {
                    string jTValueObj = jTValue;
                    // An object target receives the string itself; a char target needs text of
                    // exactly one character, or ChangeType throws.
                    pInfo.SetValue(newT, Convert.ChangeType(jTValueObj, newType), null);
                }
                else if (newType == typeof(SByte) || newType == typeof(Int16) || newType == typeof(Int32) ||
                         newType == typeof(int) || newType == typeof(Int64) || newType == typeof(long))
                {
                    // When parsing fails the out value becomes 0, not -999, so "abc" or "1.5"
                    // assign 0. A parsed value outside the target range, such as 300 into SByte,
                    // makes ChangeType throw OverflowException.
                    long jTValueObj = -999;
                    try
                    {
                        long.TryParse(jTValue, out jTValueObj);
                    }
                    catch
                    {
                        // ignored
                    }
                    pInfo.SetValue(newT, Convert.ChangeType(jTValueObj, newType), null);
                }
                else if (newType == typeof(Byte) || newType == typeof(UInt16) || newType == typeof(uint) ||
                         newType == typeof(UInt32) || newType == typeof(uint) || newType == typeof(ulong) ||
                         newType == typeof(ulong))
                {
                    // Parsing goes through long, so a negative value such as -1 makes ChangeType
                    // throw OverflowException for these unsigned targets. Text above long.MaxValue
                    // fails to parse and assigns 0.
                    long jTValueObj = default(long);
                    try
                    {
                        long.TryParse(jTValue, out jTValueObj);
                    }
                    catch
                    {
                        // ignored
                    }
                    pInfo.SetValue(newT, Convert.ChangeType(jTValueObj, newType), null);
                }
                else if (newType == typeof(Single) || newType == typeof(Double))
                {
                    // Parsing uses the current culture, so the decimal separator in the text must
                    // match it. A failure assigns 0 rather than -999, and a Single target is
                    // narrowed from the parsed double.
                    double jTValueObj = -999;
                    try
                    {
                        double.TryParse(jTValue, out jTValueObj);
                    }
                    catch
                    {
                        // ignored
                    }
                    pInfo.SetValue(newT, Convert.ChangeType(jTValueObj, newType), null);
                }
                else if (newType == typeof(Decimal) || newType == typeof(decimal))
                {
                    decimal jTValueObj = default(decimal);
                    try
                    {
                        // Also follows the current culture and assigns 0 on failure.
                        decimal.TryParse(jTValue, out jTValueObj);
                    }
                    catch
                    {
                        // ignored
                    }
                    pInfo.SetValue(newT, Convert.ChangeType(jTValueObj, newType), null);
                }
                else if (newType == typeof(Boolean))
                {
                    // bool.TryParse accepts only true or false, in any letter case, so "1" or
                    // "yes" assign false.
                    bool jTValueObj = false;
                    try
                    {
                        bool.TryParse(jTValue, out jTValueObj);
                    }
                    catch
                    {
                        // ignored
                    }
                    pInfo.SetValue(newT, Convert.ChangeType(jTValueObj, newType), null);
                }
            }
            return newT;
        }

        /// <summary>
        /// 复杂对象原样克隆非复杂对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t">实体对象</param>        
        /// <returns>克隆后的对象</returns>
        public static T CloneObj<T>(this T t) where T : class
        {
            // Activator needs a public parameterless constructor. Each readable and writable
            // property of T is assigned as is, so nested objects and lists are shared with the
            // source rather than duplicated. A subclass instance passed as t is reduced to the
            // properties of T.
            T model = Activator.CreateInstance<T>();
            foreach (PropertyInfo pi in model.GetType().GetProperties())
            {
                if (pi.CanWrite && pi.CanRead)
                {
                    pi.SetValue(model, pi.GetValue(t, null), null);
                }
            }
            return model;
        }

        public static List<T> CloneList<T>(this List<T> list) where T : new()
        {
            List<T> tempList = new List<T>();
            // A null list returns an empty list. Each element is copied property by property, as
            // in CloneObj, so a null element makes GetValue throw.
            if (list != null)
            {
                foreach (T entity in list)
                {
                    T model = Activator.CreateInstance<T>();
                    foreach (PropertyInfo pi in model.GetType().GetProperties())
                    {
                        if (pi.CanWrite && pi.CanRead)
                        {
                            pi.SetValue(model, pi.GetValue(entity, null), null);
                        }
                    }
                    tempList.Add(model);
                }
            }
            return tempList;
        }
    }
}
