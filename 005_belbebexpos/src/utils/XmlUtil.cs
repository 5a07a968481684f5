using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace belbebex.pos.utils
{
    /// <summary>
    /// 按指定根节点名进行 XML 序列化与反序列化
    /// </summary>
    public static class XmlUtil
    {
        /// <summary>
        /// 指定根节点的 XmlSerializer 每次创建都会生成新的程序集，按类型和根节点缓存复用
        /// </summary>
        private static readonly ConcurrentDictionary<Tuple<Type, string>, XmlSerializer> _serializers =
            new ConcurrentDictionary<Tuple<Type, string>, XmlSerializer>();

        private static XmlSerializer GetSerializer(Type type, string rootName)
        {
            return _serializers.GetOrAdd(Tuple.Create(type, rootName), key => new XmlSerializer(key.Item1, new XmlRootAttribute(key.Item2)));
        }

        /// <summary>
        /// XML 反序列化，根节点须为 rootName
        /// </summary>
        public static T XmlDeserialize<T>(string xml, string rootName)
        {
            XmlSerializer serializer = GetSerializer(typeof(T), rootName);
            using (StringReader reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// XML 序列化（UTF-8），根节点为 rootName
        /// </summary>
        public static string XmlSerialize<T>(T obj, string rootName)
        {
            XmlSerializer serializer = GetSerializer(typeof(T), rootName);
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add(string.Empty, string.Empty);
            XmlWriterSettings settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true };
            using (MemoryStream ms = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(ms, settings))
                {
                    serializer.Serialize(writer, obj, ns);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }
}
