/*
 * Lets sets, dictionaries and LINQ operations such as Distinct treat two LiveUpdateFileInfo
 * entries as the same file when their FileName strings match exactly, ignoring TargetFolder and
 * every other property.
 */
using System;
using System.Collections.Generic;

namespace belbebex.pos.settings.update
{
    /// <summary>
    /// 升级文件比较器类
    /// </summary>
    public class LiveUpdateFileComparer : IEqualityComparer<LiveUpdateFileInfo>
    {
        bool IEqualityComparer<LiveUpdateFileInfo>.Equals(LiveUpdateFileInfo x, LiveUpdateFileInfo y)
        {
            // 检查是否是同一个引用
            if (Object.ReferenceEquals(x, y))
            {
                return true;
            }

            // 检查是否是Null
            if (Object.ReferenceEquals(x, null) || Object.ReferenceEquals(y, null))
            {
                return false;
            }

            // The string comparison is ordinal and case-sensitive, and two entries whose FileName
            // is null count as equal.
            return x.FileName == y.FileName;
        }

        int IEqualityComparer<LiveUpdateFileInfo>.GetHashCode(LiveUpdateFileInfo obj)
        {
            // obj and its FileName must both be non-null, or this throws NullReferenceException.
            return obj.FileName.GetHashCode();
        }
    }
}
