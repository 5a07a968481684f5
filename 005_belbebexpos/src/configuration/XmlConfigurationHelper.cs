/*
 * Maps the POS settings objects to and from plain XML files. Each Load method reads the file
 * through GetXml and hands the text to XmlUtil.XmlDeserialize together with a root element name.
 * Each Save method serializes with the same name through XmlUtil.XmlSerialize and writes the
 * result with SaveXml. The root name must match within each load/save pair, for example
 * "SystemSettings" for SystemSettingsInfo. Nothing here decrypts or encrypts, unlike XMLFile, so
 * the files must be plain XML.
 */
using belbebex.pos.settings.system;
using belbebex.pos.settings.machine;
using belbebex.pos.settings.cashier;
using System.Xml;
using belbebex.pos.utils;

namespace belbebex.pos.configuration
{
    /// <summary>
    /// 有关系统配置的XML文件操作类
    /// </summary>
    public static class XmlConfigurationHelper
    {
        #region 系统配置读取

        /// <summary>
        /// 从指定系统配置文件加载读取参数设置
        /// </summary>
        /// <param name="filePath">参数设置文件路径</param>
        /// <returns>参数设置信息</returns>
        public static SystemConfig LoadSystemConfig(string filePath)
        {
            string xml = GetXml(filePath);
            // SystemConfig uses the root name "Settings" rather than "SystemSettings", and this
            // class has no save method for it.
            return XmlUtil.XmlDeserialize<SystemConfig>(xml, "Settings");
        }

        /// <summary>
        /// 从默认系统参数设置文件加载读取参数设置
        /// </summary>
        /// <param name="filePath">参数设置文件路径</param>
        /// <returns>参数设置信息</returns>
        public static SystemSettingsInfo LoadSystemSettings(string filePath)
        {
            string xml = GetXml(filePath);
            return XmlUtil.XmlDeserialize<SystemSettingsInfo>(xml, "SystemSettings");
        }

        /// <summary>
        /// 保存系统设置文件信息
        /// </summary>
        /// <param name="settings">系统参数设置信息</param>
        /// <param name="filePath">配置文件路径</param>
        public static void SaveSystemSettings(SystemSettingsInfo settings, string filePath)
        {
            // This root name must equal the one LoadSystemSettings passes, or the saved file
            // cannot be read back into SystemSettingsInfo.
            string xml = XmlUtil.XmlSerialize<SystemSettingsInfo>(settings, "SystemSettings");
            SaveXml(xml, filePath);
        }

        /// <summary>
        /// 从指定自定义配置文件加载读取参数设置
        /// </summary>
        /// <param name="filePath">自定义配置文件路径</param>
        /// <returns>自定义信息</returns>
        public static CustomSettingInfo LoadCustomSetting(string filePath)
        {
            string xml = GetXml(filePath);
            return XmlUtil.XmlDeserialize<CustomSettingInfo>(xml, "CustomSetting");
        }

        /// <summary>
        /// 保存自定义配置文件信息
        /// </summary>
        /// <param name="settings">自定义信息</param>
        /// <param name="filePath">配置文件路径</param>
        public static void SaveCustomSetting(CustomSettingInfo settings, string filePath)
        {
            // Uses the same "CustomSetting" root name as LoadCustomSetting, so a saved object
            // round-trips through the pair.
            string xml = XmlUtil.XmlSerialize<CustomSettingInfo>(settings, "CustomSetting");
            SaveXml(xml, filePath);
        }

        /// <summary>
        /// 加载本机参数设置
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static MachineSettingInfo LoadMachineSetting(string filePath)
        {
            string xml = GetXml(filePath);
            return XmlUtil.XmlDeserialize<MachineSettingInfo>(xml, "MachineSetting");
        }

        /// <summary>
        /// 保存本机参数设置
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="filePath"></param>
        public static void SaveMachineSetting(MachineSettingInfo settings, string filePath)
        {
            string xml = XmlUtil.XmlSerialize<MachineSettingInfo>(settings, "MachineSetting");
            SaveXml(xml, filePath);
        }

        public static string GetXml(string filePath)
        {
            XmlDocument document = new XmlDocument();
            // A null resolver keeps the parser from fetching DTDs or external resources that the
            // file references.
            document.XmlResolver = null;
            // Throws if the file is missing or not well-formed. InnerXml returns the markup of the
            // whole document, including any XML declaration.
            document.Load(filePath);
            return document.InnerXml;
        }

        public static void SaveXml(string xml, string filePath)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            // Parsing first means malformed input throws before the file is opened, so an existing
            // file stays untouched; Save then overwrites filePath.
            document.LoadXml(xml);
            document.Save(filePath);
        }

        #endregion
    }
}
