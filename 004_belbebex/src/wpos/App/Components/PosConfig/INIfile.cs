using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using log4net;

namespace belbebex.wpos.App.Components.PosConfig
{
    /// <summary>
    /// INI 配置文件读写，参数和结果同 Windows 的 GetPrivateProfileString / WritePrivateProfileString
    /// (节名、键名不区分大小写，值两边的空白去掉)，用托管代码实现，所以在 Mono 下也能用
    /// </summary>
    public static class INIfile
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(INIfile));

        /// <summary>
        /// 读取键值：找不到文件、节或键时取默认值；最多写入 size-1 个字符
        /// </summary>
        /// <returns>写入 retVal 的字符数</returns>
        public static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            string value = def ?? string.Empty;
            try
            {
                if (File.Exists(filePath))
                {
                    List<string> lines = new List<string>(File.ReadAllLines(filePath, Encoding.Default));
                    int index = FindKey(lines, section, key);
                    if (index >= 0)
                    {
                        string line = lines[index];
                        value = line.Substring(line.IndexOf('=') + 1).Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("读取配置文件出错：" + filePath, ex);
            }
            if (value.Length > size - 1)
            {
                value = value.Substring(0, Math.Max(size - 1, 0));
            }
            retVal.Clear();
            retVal.Append(value);
            return value.Length;
        }

        /// <summary>
        /// 写入键值：键已存在则改值，否则加到节末尾；节不存在则在文件末尾新建该节
        /// </summary>
        /// <returns>是否写入成功</returns>
        public static bool WritePrivateProfileString(string section, string key, string val, string filePath)
        {
            try
            {
                List<string> lines = File.Exists(filePath)
                    ? new List<string>(File.ReadAllLines(filePath, Encoding.Default))
                    : new List<string>();
                string newLine = key + "=" + val;
                int index = FindKey(lines, section, key);
                if (index >= 0)
                {
                    lines[index] = newLine;
                }
                else
                {
                    int start = FindSection(lines, section);
                    if (start < 0)
                    {
                        lines.Add("[" + section + "]");
                        lines.Add(newLine);
                    }
                    else
                    {
                        // 插到该节最后一个非空行之后
                        int insertAt = start + 1;
                        for (int i = start + 1; i < lines.Count && !IsSectionLine(lines[i]); i++)
                        {
                            if (lines[i].Trim().Length > 0)
                            {
                                insertAt = i + 1;
                            }
                        }
                        lines.Insert(insertAt, newLine);
                    }
                }
                File.WriteAllLines(filePath, lines, Encoding.Default);
                return true;
            }
            catch (Exception ex)
            {
                _log.Error("写入配置文件出错：" + filePath, ex);
                return false;
            }
        }

        private static bool IsSectionLine(string line)
        {
            string text = line.Trim();
            return text.StartsWith("[") && text.EndsWith("]");
        }

        /// <summary>
        /// 节标题所在行，没有该节时为 -1
        /// </summary>
        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                if (IsSectionLine(lines[i])
                    && string.Equals(lines[i].Trim().Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 节内该键所在行，没有时为 -1
        /// </summary>
        private static int FindKey(List<string> lines, string section, string key)
        {
            int start = FindSection(lines, section);
            if (start < 0)
            {
                return -1;
            }
            for (int i = start + 1; i < lines.Count && !IsSectionLine(lines[i]); i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
