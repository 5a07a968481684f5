/*
 * Reads and writes XML files, optionally stored in encrypted form, and always passes ENCRYPT_KEY
 * to EncryptFile. An encrypted read decrypts into a .tmp file under SystemFilePath.DirTemp, parses
 * it and then removes it. An encrypted write puts the new content in such a temp file, encrypts it
 * to a sibling .enc file and copies that over the target. Plain reads and writes go straight
 * through XmlDocument. Load returns the parsed document written back out as a string, and Save
 * takes that string form as its content.
 */
using System;
using System.IO;
using belbebex.pos.constant;
using System.Configuration;
using System.Xml;
using belbebex.core.io;

namespace belbebex.pos.configuration
{
    /// <summary>
    /// XML文件类
    /// </summary>
    /// <remarks>
    /// 用于读取和保存XML文件
    /// </remarks>
    public static class XMLFile
    {
        /// <summary>
        /// 加密密钥
        /// </summary>
        private const string ENCRYPT_KEY = "=??_?g??";

        /// <summary>
        /// 从XML文件读取XML格式的内容
        /// </summary>
        /// <param name="uri">XML文件地址</param>
        /// <returns>XML格式的内容</returns>
        /// <exception cref="FileNotFoundException">如果XML文件不存在，则抛出异常</exception>
        public static string Load(string uri)
        {
            // Delegates with encrypted set to false, so the file is parsed as plain XML.
            return Load(uri, false);
        }

        /// <summary>
        /// 从XML文件读取XML格式的内容
        /// </summary>
        /// <param name="uri">XML文件地址</param>
        /// <param name="encrypted">是否为加密文件</param>
        /// <returns>XML格式的内容</returns>
        /// <exception cref="FileNotFoundException">如果XML文件不存在，则抛出异常</exception>
        public static string Load(string uri, bool encrypted)
        {
            XmlDocument doc = new XmlDocument();
            // A null resolver keeps the parser from fetching DTDs or other external resources that
            // the file names.
            doc.XmlResolver = null;
            if (!encrypted)
                doc.Load(uri);
            else
            {
                string tempXMLFile = Path.Combine(
                    SystemFilePath.DirTemp,
                    TempFile.CreateFileName() + ".tmp");

                EncryptFile.Decrypt(
                    uri,
                    tempXMLFile,
                    ENCRYPT_KEY);

                doc.Load(tempXMLFile);

                try
                {
                    // Delete failures are swallowed, so a locked or already removed temp file does
                    // not fail a load whose document has already been parsed.
                    File.Delete(tempXMLFile);
                }
                catch { }

            }

            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            // WriteTo sends the whole parsed document through the XmlTextWriter into the
            // StringWriter, so the result is the document serialized again rather than the raw
            // bytes of the file.
            doc.WriteTo(xw);
            return sw.ToString();
        }

        /// <summary>
        /// 保存XML文件
        /// </summary>
        /// <param name="uri">XML文件地址</param>
        /// <param name="xmlContent">XML格式的内容</param>
        /// <param name="needEncrypt">是否需要加密</param>
        public static void Save(string uri, string xmlContent, bool needEncrypt)
        {
            if (!needEncrypt)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xmlContent);
                xmlDoc.Save(uri);
            }
            else
            {
                string tempXMLFile = Path.Combine(
                    SystemFilePath.DirTemp,
                    TempFile.CreateFileName() + ".tmp");

                // If decryption throws, the target is copied unchanged instead. File.Copy throws
                // when uri does not exist, and that exception leaves Save uncaught.
                try
                {
                    EncryptFile.Decrypt(
                        uri,
                        tempXMLFile,
                        ENCRYPT_KEY);
                }
                catch
                {
                    File.Copy(uri, tempXMLFile, true);
                }

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                // LoadXml throws on malformed content before anything is written to uri.
                xmlDoc.LoadXml(xmlContent);
                xmlDoc.Save(tempXMLFile);
                
                // The content is encrypted to a separate temp file and only then copied over uri,
                // so a failed encryption leaves the old file in place. The caller gets
                // ConfigurationErrorsException with the original error as its inner exception.
                string tempEncryptFile = tempXMLFile + ".enc";
                try
                {
                    //保存加密文件
                    EncryptFile.Encrypt(
                        tempXMLFile,
                        tempEncryptFile,
                        ENCRYPT_KEY);
                    File.Copy(tempEncryptFile, uri, true);
                }
                catch (Exception ex)
                {
                    throw new ConfigurationErrorsException("文件生成失败", ex);
                }
                finally
                {
                    // File.Delete does not throw for a missing file, so this cleanup also runs
                    // cleanly when encryption failed before the .enc file was created.
                    File.Delete(tempXMLFile);
                    File.Delete(tempEncryptFile);
                }

            }
        }
    }

}
