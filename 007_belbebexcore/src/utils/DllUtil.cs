/*
 * Wraps the Windows loader calls that load a native library, look up an exported function and turn
 * its address into a delegate of a given type, and adds a recursive folder copy. The path-based
 * LoadFunction loads the library and hands the handle to the handle-based overload, which resolves
 * the name and builds the delegate.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace belbebex.core.utils
{
    public static class DllUtil
    {
        /// <summary>
        /// 加载动态库
        /// </summary>
        /// <param name="path">路径</param>
        /// <returns>动态库句柄或者0</returns>
        [DllImport("Kernel32.dll", EntryPoint = "LoadLibrary")]
        public static extern nint LoadLibrary(string path);

        /// <summary>
        /// 获取动态库中函数指针
        /// </summary>
        /// <param name="hModule">动态库句柄</param>
        /// <param name="procName">函数名</param>
        /// <returns></returns>
        [DllImport("Kernel32.dll", EntryPoint = "GetProcAddress")]
        public static extern nint GetProcAddress(nint hModule, string procName);

        /// <summary>
        /// 释放动态库
        /// </summary>
        /// <param name="hModule">动态库句柄</param>
        /// <returns></returns>
        [DllImport("kernel32", EntryPoint = "FreeLibrary", SetLastError = true)]
        public static extern bool FreeLibrary(nint hModule);

        /// <summary>
        /// 拷贝文件夹
        /// </summary>
        /// <param name="srcPath">源文件夹路径</param>
        /// <param name="destPath">目标文件夹路径</param>
        /// <param name="createDestDir">当目标文件夹不存在时，是否需要创建文件夹</param>
        public static bool CopyDir(string srcPath, string destPath, bool createDestDir = true)
        {
            if (!Directory.Exists(srcPath))
            {
                throw new DirectoryNotFoundException("源文件夹不存在");
            }
            
            // Adds a trailing separator; destPath must not be empty, because its last character is
            // read.
            if (destPath[destPath.Length - 1] != Path.DirectorySeparatorChar)
            {
                destPath = destPath + Path.DirectorySeparatorChar;
            }
            
            if(!Directory.Exists(destPath))
            {
                if (!createDestDir)
                {
                    throw new DirectoryNotFoundException("目标文件夹不存在");
                }
                Directory.CreateDirectory(destPath);
            }
            
            string[] fileList = Directory.GetFileSystemEntries(srcPath);
            // An empty source folder gives false, though the destination may already have been
            // created above.
            if (fileList.Length == 0)
            {
                return false;
            }

            foreach (string file in fileList)
            {
                if (Directory.Exists(file))
                {
                    // Subfolders are always created at the destination, and the nested call's
                    // result is not used, so an empty subfolder does not change the return value.
                    CopyDir(file, Path.Combine(destPath, Path.GetFileName(file)), createDestDir: true);
                }
                else
                {
                    string destFile = Path.Combine(destPath, Path.GetFileName(file));
                    // Files already present at the destination are kept as they are and never
                    // overwritten.
                    if (!File.Exists(destFile))
                    {
                        File.Copy(file, destFile, false);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 根据动态库句柄、函数名获取C#中的动态调用
        /// api:https://zh-cn.bing.com/search?q=marshal.getdelegateforfunctionpointer
        /// </summary>
        /// <param name="hModule">动态库句柄</param>
        /// <param name="funcName">函数名</param>
        
        /// <typeparam name="T">函数类型</typeparam>
        /// <returns>动态函数</returns>
        public static Delegate LoadFunction<T>(nint hModule, string funcName)
            where T : Delegate
        {
            var address = GetProcAddress(hModule, funcName);
            // GetProcAddress gives 0 when the name is not exported or the handle is 0, and Marshal
            // then throws rather than returning a delegate.
            return (Delegate)Marshal.GetDelegateForFunctionPointer(address, typeof(T));
        }

        /// <summary>
        /// 根据动态库路径、函数名获取C#中的动态调用
        /// </summary>
        /// <param name="dllPath">动态库路径</param>
        /// <param name="funcName">函数名</param>
        /// <typeparam name="T">函数类型</typeparam>
        /// <returns>动态函数</returns>
        public static Delegate? LoadFunction<T>(string dllPath, string funcName)
            where T : Delegate
        {
            var hModule = LoadLibrary(dllPath);
            // The handle is neither returned nor freed here, so the library stays loaded while the
            // delegate is in use.
            return LoadFunction<T>(hModule, funcName);
        }
        
        
    }

}
