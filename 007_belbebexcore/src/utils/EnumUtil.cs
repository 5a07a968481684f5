/*
 * Reports whether an enum type defines a member name, comparing ordinally and ignoring case, so
 * "red" matches a member named Red. Enum.GetNames throws if the type is not an enum.
 */
using System;

namespace belbebex.core.utils;

public static class EnumUtil
{
    /// <summary>
    /// 检查Enum类型里面是否存在某个名称
    /// </summary>
    /// <param name="type">枚举类型</param>
    /// <param name="name">名称</param>
    /// <returns></returns>
    public static bool NameExist(Type type, string name)
    {
        var exist = false;
        string[] names = Enum.GetNames(type);
        foreach (string n in names)
        {
            if (n.Equals(name, StringComparison.OrdinalIgnoreCase))
            {
                exist = true;
                break;
            }
        }

        return exist;
    }
}
