using System;
using System.ComponentModel;

namespace belbebex.pos.settings.application
{
    /// <summary>
    /// An installable package entry within a SystemInfo.
    /// </summary>
    [Serializable]
    public class ProductInfo
    {
        /// <summary>
        /// 包唯一标识码
        /// Pack ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 包名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 是否已安装
        /// </summary>
        public bool HasInstalled { get; set; }
        /// <summary>
        /// 绝对路径
        /// 如：c:\pack\pos-common.zip
        /// </summary>
        public string FilePathName { get; set; }
        /// <summary>
        /// 详细描述
        /// </summary>
        public string Description { get; set; }
    }
}
