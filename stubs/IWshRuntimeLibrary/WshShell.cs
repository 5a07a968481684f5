// Small replacement for the Windows Script Host object model (COM interop IWshRuntimeLibrary), with only
// what the till calls: WshShell.CreateShortcut gives an Internet shortcut for a ".url" path, written as
// the plain [InternetShortcut] text file Windows reads, and a shell link for any other path. The binary
// .lnk format belongs to the Windows shell, so a shell link's Save refuses with PlatformNotSupportedException.
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    /// <summary>Internet 快捷方式（.url）</summary>
    public interface IWshURLShortcut
    {
        string FullName { get; }
        string TargetPath { get; set; }
        void Save();
    }

    /// <summary>Shell 快捷方式（.lnk）</summary>
    public interface IWshShortcut
    {
        string FullName { get; }
        string TargetPath { get; set; }
        int WindowStyle { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShell
    {
        /// <summary>按扩展名创建快捷方式对象：.url 为 IWshURLShortcut，其余为 IWshShortcut</summary>
        public object CreateShortcut(string PathLink)
        {
            if (string.Equals(Path.GetExtension(PathLink), ".url", StringComparison.OrdinalIgnoreCase))
            {
                return new UrlShortcut(PathLink);
            }
            return new ShellLink(PathLink);
        }

        private class UrlShortcut : IWshURLShortcut
        {
            public UrlShortcut(string fullName) { FullName = fullName; }
            public string FullName { get; private set; }
            public string TargetPath { get; set; }

            public void Save()
            {
                File.WriteAllText(FullName, "[InternetShortcut]\r\nURL=" + TargetPath + "\r\n", Encoding.Default);
            }
        }

        private class ShellLink : IWshShortcut
        {
            public ShellLink(string fullName) { FullName = fullName; }
            public string FullName { get; private set; }
            public string TargetPath { get; set; }
            public int WindowStyle { get; set; }
            public string Description { get; set; }
            public string IconLocation { get; set; }

            public void Save()
            {
                throw new PlatformNotSupportedException("无法创建快捷方式：" + FullName);
            }
        }
    }
}
