using System;
using System.IO;

namespace belbebex.pos.constant
{
    /// <summary>
    /// 系统文件路径：程序目录及其下的配置、数据、图片、下载和临时目录
    /// </summary>
    public static class SystemFilePath
    {
        /// <summary>
        /// 程序目录（主程序所在目录，不带结尾的分隔符）
        /// </summary>
        public static readonly string DirBin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

        /// <summary>
        /// 安装根目录，与程序目录相同
        /// </summary>
        public static readonly string DirRoot = DirBin;

        /// <summary>
        /// 配置文件目录
        /// </summary>
        public static readonly string DirConf = Path.Combine(DirBin, "conf");

        /// <summary>
        /// 静态配置目录
        /// </summary>
        public static readonly string DirConfStatic = Path.Combine(DirConf, "static");

        /// <summary>
        /// 数据目录（LOGO 等）
        /// </summary>
        public static readonly string DirData = Path.Combine(DirBin, "Data");

        /// <summary>
        /// 图片目录
        /// </summary>
        public static readonly string DirPictures = Path.Combine(DirBin, "Pictures");

        /// <summary>
        /// 模板目录
        /// </summary>
        public static readonly string DirTemplate = Path.Combine(DirBin, "Template");

        /// <summary>
        /// 下载目录
        /// </summary>
        public static readonly string DirDownload = Path.Combine(DirBin, "Download");

        /// <summary>
        /// 临时文件目录
        /// </summary>
        public static readonly string DirTemp = Path.Combine(DirBin, "Temp");

        /// <summary>
        /// 商品图片（缩略图）目录
        /// </summary>
        public static readonly string GoodsPictures = Path.Combine(DirPictures, "Goods");

        /// <summary>
        /// 商品原图目录
        /// </summary>
        public static readonly string GoodsOriginalPictures = Path.Combine(DirPictures, "GoodsOriginal");

        /// <summary>
        /// 自定义打印图片目录
        /// </summary>
        public static readonly string CustomPrintImageFolderPath = Path.Combine(DirPictures, "CustomPrint");

        /// <summary>
        /// 系统配置文件（根节点 Settings）
        /// </summary>
        public static readonly string FilePathSystemConfigSetting = Path.Combine(DirConf, "Settings.xml");

        /// <summary>
        /// 系统参数设置文件（根节点 SystemSettings）
        /// </summary>
        public static readonly string FilePathSystemSetting = Path.Combine(DirConf, "SystemSettings.xml");

        /// <summary>
        /// 自定义设置文件（根节点 CustomSetting）
        /// </summary>
        public static readonly string FilePathCustomSetting = Path.Combine(DirConf, "CustomSetting.xml");

        /// <summary>
        /// 本机设备设置文件（根节点 MachineSetting）
        /// </summary>
        public static readonly string FilePathMachineConfigSetting = Path.Combine(DirConf, "MachineSetting.xml");

        /// <summary>
        /// 下载的升级安装包
        /// </summary>
        public static readonly string UpdateFileName = Path.Combine(DirDownload, "belbebex-app-wpos-setup.exe");

        /// <summary>
        /// 升级程序
        /// </summary>
        public static readonly string LiveUpdateExeFilePath = Path.Combine(DirBin, "belbebex-app-update.exe");
    }
}
