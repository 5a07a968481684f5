/*
 * Describes one file of a live update as read from or written to XML, and turns its FileName and
 * TargetFolder into the two paths the updater needs. DownloadFilePath points under the download
 * directory, and LocalFilePath points into the install folder chosen by TargetFolder. Both paths
 * are recomputed on every read, so they follow any later change to FileName or TargetFolder.
 * LiveUpdateFileInfoList wraps a list of these entries for serialization, and
 * LiveUpdateFileComparer matches entries by FileName alone.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

using belbebex.pos.constant;

namespace belbebex.pos.settings.update
{
    /// <summary>
    /// 升级文件信息类
    /// </summary>
    [Serializable]
    public class LiveUpdateFileInfo
    {
        /// <summary>
        /// XmlSerializer calls this before it applies attributes, so an entry whose XML lacks
        /// Updated stays false. CopyMode is XmlIgnore, so after any load it is Normal unless code
        /// sets it.
        /// </summary>
        public LiveUpdateFileInfo()
        {
            this.Updated = false;
            this.CopyMode = LiveUpdateFileCopyMode.Normal;
        }
        /// <summary>
        /// 文件信息
        /// </summary>
        [XmlIgnore]
        public FileInfo File { get; set; }

        /// <summary>
        /// 文件名
        /// </summary>
        [XmlAttribute("FileName")]
        public String FileName { get; set; }

        /// <summary>
        /// 目标目录
        /// </summary>
        [XmlAttribute("FolderType")]
        public LiveUpdateFolderType TargetFolder { get; set; }

        /// <summary>
        /// 本地文件路径
        /// </summary>
        [XmlAttribute("LocalFilePath")]
        public String LocalFilePath
        {
            get
            {
                return GenerateLocalFilePath();
            }
        }

        /// <summary>
        /// 文件复制模式
        /// </summary>
        [XmlIgnore]
        public LiveUpdateFileCopyMode CopyMode { get; set; }

        /// <summary>
        /// 文件下载到本地时的文件路径
        /// </summary>
        public String DownloadFilePath
        {
            get
            {
                // Path.Combine throws ArgumentNullException while FileName is null.
                return Path.Combine(SystemFilePath.DirDownload, this.FileName);
            }
        }

        /// <summary>
        /// 是否已经更新
        /// </summary>
        [XmlAttribute("Updated")]
        public Boolean Updated { get; set; }

        /// <summary>
        /// 生成本地文件路径
        /// </summary>
        /// <returns></returns>
        private string GenerateLocalFilePath()
        {
            // If no branch matches TargetFolder, this value is returned unchanged, with no file
            // name appended.
            string result = SystemFilePath.DirRoot;
            // Example: TargetFolder Bin with FileName app.dll gives DirBin combined with app.dll,
            // while SQL with update.sql gives DirBin, then Database, then update.sql.
            if (LiveUpdateFolderType.Bin == TargetFolder)
            {
                result = Path.Combine(SystemFilePath.DirBin, FileName);
            }
            else if (LiveUpdateFolderType.ConfStatic == TargetFolder)
            {
                result = Path.Combine(SystemFilePath.DirConfStatic, FileName);
            }
            else if (LiveUpdateFolderType.Pictures == TargetFolder)
            {
                result = Path.Combine(SystemFilePath.DirPictures, FileName);
            }
            else if (LiveUpdateFolderType.Template == TargetFolder)
            {
                result = Path.Combine(SystemFilePath.DirTemplate, FileName);
            }
            else if (LiveUpdateFolderType.Data == TargetFolder)
            {
                result = Path.Combine(SystemFilePath.DirData, FileName);
            }
            else if (LiveUpdateFolderType.SQL == TargetFolder)
            {
                // SQL scripts go where the till keeps its databases and their scripts (Database).
                result = Path.Combine(SystemFilePath.DirBin, "Database", FileName);
            }

            return result;
        }
    }

    /// <summary>
    /// 升级文件信息列表类
    /// </summary>
    [Serializable]
    public class LiveUpdateFileInfoList
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public LiveUpdateFileInfoList()
        {
            // A new list object therefore starts empty rather than null. XmlElement("Version")
            // writes each entry as its own Version element, with no wrapping list element.
            LiveUpdateFileInfos = new List<LiveUpdateFileInfo>();
        }

        /// <summary>
        /// 升级文件信息
        /// </summary>
        [XmlElement("Version")]
        public List<LiveUpdateFileInfo> LiveUpdateFileInfos { get; set; }
    }
}
