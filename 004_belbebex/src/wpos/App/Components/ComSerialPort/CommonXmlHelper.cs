/*
 * Deserializes an XML string into an object of a runtime-supplied type and returns it as T.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    /// <summary>
    /// Xml操作
    /// </summary>
    public static class CommonXmlHelper
    {
        /// <summary>
        /// 反序列化
        /// </summary>
        public static T Deserialize<T>(Type type, string xml) where T : class
        {
            try
            {
                using (StringReader sr = new StringReader(xml))
                {
                    XmlSerializer xmldes = new XmlSerializer(type);
                    // The serializer uses the type argument, not typeof(T), so if the resulting
                    // object is not a T the as-cast yields null instead of throwing.
                    return xmldes.Deserialize(sr) as T;
                }
            }
            catch (Exception e)
            {
                // Any failure, including malformed XML, is rethrown wrapped, with the original
                // kept as the inner exception.
                throw new Exception("XmlHelper->Deserialize 异常", e);
            }
        }
    }
}
