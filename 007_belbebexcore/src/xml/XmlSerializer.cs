/*
 * Wraps System.Xml.Serialization.XmlSerializer, aliased as Serializer, to turn objects into XML
 * text and back, and reads inner XML from a parsed document. Failures while deserialising, and
 * InvalidOperationException while serialising, are rethrown as a plain Exception whose message
 * carries the full original exception text.
 */
using System;
using System.IO;
using System.Xml;
using Serializer = System.Xml.Serialization.XmlSerializer;

namespace belbebex.core.xml
{
    /// <summary>
    /// Xml操作类
    /// </summary>
    public static class XmlSerializer
    {
        /// <summary>
        /// xml反序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="type">反序列化对象类型</param>
        /// <param name="xml">序列化对象</param>
        /// <returns>返回反序列化对象</returns>
        public static T? Deserialize<T>(Type type, string xml) where T : class
        {
            try
            {
                using (var sr = new StringReader(xml))
                {
                    var xmlDeserialize = new Serializer(type);
                    // The result is cast with as, so an object of a type other than T comes back
                    // as null instead of throwing.
                    return xmlDeserialize.Deserialize(sr) as T;
                }
            }
            catch (Exception e)
            {
                throw new Exception("XmlHelper->Deserialize::Error::" + e.ToString());
            }
        }

        /// <summary>
        /// xml反序列化
        /// </summary>
        /// <param name="type">反序列化对象类型</param>
        /// <param name="stream">序列化内存流</param>
        /// <returns></returns>
        public static object? Deserialize(Type type, Stream stream)
        {
            try
            {
                var xmlDeserialize = new Serializer(type);
                // The stream is read from its current position and is not closed here, so the
                // caller keeps ownership of it.
                return xmlDeserialize.Deserialize(stream);
            }
            catch (Exception e)
            {
                throw new Exception("XmlHelper->Deserialize(Stream)::Error::" + e.ToString());
            }
        }

        /// <summary>
        /// xml序列化成字符串
        /// </summary>
        /// <param name="type">序列化对象类型</param>
        /// <param name="obj">序列化对象</param>
        /// <returns>string</returns>
        public static string Serializer(Type type, object? obj)
        {
            var ms = new MemoryStream();
            var xml = new Serializer(type);
            try
            {
                xml.Serialize(ms, obj);
            }
            catch (InvalidOperationException e)
            {
                throw new Exception("XmlHelper->Serializer::Error::" + e.ToString());
            }

            // Rewinds so the reader starts at the first written byte; without this, ReadToEnd
            // would return an empty string.
            ms.Position = 0;
            return new StreamReader(ms).ReadToEnd();
        }

        /// <summary>
        /// 根据路径取得xml字符串
        /// </summary>
        /// <param name="stringRoot">节点名</param>
        /// <param name="xml">xml字符串</param>
        public static string? XmlAnalysis(string stringRoot, string xml)
        {
            // An empty node path returns an empty string at once, without parsing the XML.
            if (stringRoot.Equals(""))
            {
                return "";
            }

            // 根节点
            var xd = new XmlDocument();
            // A null resolver stops external entities and DTDs from being fetched while the
            // document loads.
            xd.XmlResolver = null;
            xd.LoadXml(xml);
            if (xd.DocumentElement is null)
            {
                return "";
            }

            // The path is an XPath evaluated against the root element: no match gives null, and a
            // match gives its trimmed inner XML.
            return xd.DocumentElement.SelectSingleNode(stringRoot)?.InnerXml.Trim();
        }

        /// <summary>
        /// 根据路径取得xml字符串
        /// </summary>
        /// <param name="xml">xml字符串</param>
        public static string XmlAnalysis(string xml)
        {
            // 根节点
            var xd = new XmlDocument();
            xd.XmlResolver = null;
            xd.LoadXml(xml);
            if (xd.DocumentElement is null)
            {
                return "";
            }

            // Returns everything inside the root element, trimmed, without the root's own tag.
            return xd.DocumentElement.InnerXml.Trim();
        }
    }
}
