/*
 * Reads the product version, as a string, of the entry assembly, the calling assembly, the
 * executing assembly or any given assembly. ProductVersionOfExecuting calls GetExecutingAssembly
 * inside this class, so it reports this library's own assembly. That is also what Feature.Version
 * returns by default.
 */
using System;
using System.Reflection;

namespace belbebex.core.utils
{
    /// <summary>
    /// 版本信息工具类
    /// </summary>
    public static class VersionInfo
    {
        /// <summary>
        /// 当前入口程序的（产品）版本
        /// </summary>
        public static string ProductVersion => GetInformationalVersionOfAssembly(Assembly.GetEntryAssembly());

        /// <summary>
        /// 当前调用程序集的（产品）版本
        /// </summary>
        public static string ProductVersionOfCalling => GetInformationalVersionOfAssembly(Assembly.GetCallingAssembly());

        /// <summary>
        /// 当前执行程序集的（产品）版本
        /// </summary>
        public static string ProductVersionOfExecuting => GetInformationalVersionOfAssembly(Assembly.GetExecutingAssembly());

        /// <summary>
        /// 获取指定程序集的（产品）版本。
        /// </summary>
        /// <param name="assembly">指定的程序集</param>
        /// <returns>产品版本</returns>
        public static string GetInformationalVersionOfAssembly(Assembly assembly)
        {
            // A null assembly, which GetEntryAssembly can return in some hosts, gives an empty
            // string.
            if (assembly == null)
            {
                return string.Empty;
            }

            object[] attribs = assembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false);
            if (attribs.Length > 0)
            {
                AssemblyInformationalVersionAttribute impAttrib = (AssemblyInformationalVersionAttribute)attribs[0];
                // An empty informational version falls through to the assembly version.
                if (impAttrib.InformationalVersion != "")
                    return impAttrib.InformationalVersion;
            }
            return assembly.GetName().Version.ToString(3);
        }
    }
}
