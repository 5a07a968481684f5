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
        /// XML 反序列化，根节点须为 rootName
        /// </summary>
        public static T XmlDeserialize<T>(string xml, string rootName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(rootName));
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
            XmlSerializer serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(rootName));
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
