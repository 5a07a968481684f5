/*
 * Turns objects into BinaryFormatter bytes and back, either zipped into a file or as a Base64
 * string. Serialize writes a single zip entry whose bytes DeSerialize can read back, and
 * serializeObjToStr produces text of the kind deserializeStrToObj turns into an ORDER. Both
 * readers hand type resolution to UBinder, which resolves type names and refuses any type outside
 * a fixed set, making deserialization fail.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ICSharpCode.SharpZipLib.Zip;
using System.Reflection;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SeriAndDeSeri
{
    public class serianddeseri
    {
        public string strFile;
        //序列化及打包对象
        public void Serialize(object result, string filepath)
        {
            // strFile keeps the last path written; FileMode.Create overwrites an existing file.
            strFile = filepath;
            FileStream ss = new FileStream(filepath, FileMode.Create);
            using (ZipOutputStream s = new ZipOutputStream(ss))
            {
                // 9 is the highest compression level.
                s.SetLevel(9);
                // DeSerialize reads only the first entry, so this name is never checked when
                // reading.
                ZipEntry entry = new ZipEntry("1");
                entry.DateTime = DateTime.Now;
                s.PutNextEntry(entry);
                BinaryFormatter formatter = new BinaryFormatter();
                //将result序列化至文件 
                formatter.Serialize(s, result);
                s.Close();
            }
            ss.Close();
        }

        public bool serializeObjToStr(object obj,out string serializedStr)
        {
            bool blnResult = false;
            serializedStr = "";
            try
            {
                MemoryStream memStream = new MemoryStream();
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                binaryFormatter.Serialize(memStream, obj);
                // ToArray returns all written bytes regardless of the stream position.
                serializedStr = Convert.ToBase64String(memStream.ToArray());
                blnResult = true;
            }
            catch
            {
                // Any exception, such as an object graph containing a type without Serializable,
                // ends here with false and an empty string.
                blnResult = false;
            }
            return blnResult;
        }

        public bool deserializeStrToObj(string serializedStr, out ORDER deserializedObj)
        {
            bool blnResult = false;
            deserializedObj = new ORDER();
            try
            {
                byte[] bytes = Convert.FromBase64String(serializedStr);
                MemoryStream ms = new MemoryStream(bytes);
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new UBinder();
                MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
                // If the payload is not an ORDER, the cast throws, so the method returns false
                // with deserializedObj left as a default ORDER.
                deserializedObj = (ORDER)formatter.Deserialize(stream);
                blnResult = true;
            }
            catch
            { 
                blnResult = false;
            }
            return blnResult;
        }

        //反序列化
        public object DeSerialize(byte[] data)
        {
            object result = null;
            using (ZipInputStream s = new ZipInputStream(new MemoryStream(data)))
            {
                ZipEntry theEntry = s.GetNextEntry();
                // A zip with no entries yields null instead of an exception.
                if (theEntry == null)
                {
                    s.Close();
                    return null;
                }
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new UBinder();
                result = formatter.Deserialize(s);
                s.Close();
            }
            return result;
        }
    }

    public class UBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // The executing assembly is searched by type name alone, so types of this assembly
            // resolve even when assemblyName differs.
            Type type = Assembly.GetExecutingAssembly().GetType(typeName);
            if (type == null)
            {
                // Otherwise the assembly-qualified name is tried; with throwOnError false, this
                // returns null when the type cannot be found.
                type = Type.GetType(typeName + ", " + assemblyName, false);
            }
            if (type == null || !IsAllowedType(type))
            {
                throw new SerializationException("Type not permitted for deserialization: " + typeName);
            }
            return type;
        }

        private static bool IsAllowedType(Type type)
        {
            if (type.IsArray)
            {
                return IsAllowedType(type.GetElementType());
            }
            if (type.IsGenericType)
            {
                Type definition = type.GetGenericTypeDefinition();
                // Only List<> and Nullable<> pass, and only when every type argument passes too:
                // List<OrderDetailInfo> is accepted, while Dictionary<string,int> is rejected.
                if (definition != typeof(List<>) && definition != typeof(Nullable<>))
                {
                    return false;
                }
                foreach (Type argument in type.GetGenericArguments())
                {
                    if (!IsAllowedType(argument))
                    {
                        return false;
                    }
                }
                return true;
            }
            // decimal, string and DateTime are listed by name because IsPrimitive is false for
            // them; int and bool pass as primitives.
            return type.Assembly == Assembly.GetExecutingAssembly()
                || type.IsPrimitive
                || type == typeof(string)
                || type == typeof(decimal)
                || type == typeof(DateTime);
        }
    }
}
