/*
 * Helpers that find a file by exact name in one directory and load native libraries through
 * kernel32. FindDllFile looks only at the top level of the directory. LoadDll, GetProc and FreeDll
 * wrap LoadLibrary, GetProcAddress and FreeLibrary, so a caller loads a module, gets its functions
 * as delegates from the handle, and frees the module when done.
 */
namespace belbebex.core.ai.api
{
    using System;
    using System.Runtime.InteropServices;
    using System.IO;
    using System.ComponentModel;

    public static class DllLoader
    {
        ///<summary>
        ///根据dll名字，查找dll 文件的路径
        ///</summary>
        ///<param name="dirPath">文件搜索的目标路径</param>
        ///<param name="fileName">dll名字</param>
        ///<returns>返回dll的绝对路径</returns>
        public static string FindDllFile(string dirPath, string fileName)
        {
            var file = GetFileInDirByName(dirPath, fileName);
            // Returns null when no file matches.
            return file?.FullName;
        }

        private static FileInfo GetFileInDirByName(string dirPath, string fileName)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(dirPath);
            FileInfo[] fileInfos = dirInfo.GetFiles();
            foreach (FileInfo info in fileInfos)
            {
                // String.Equals here is ordinal and case-sensitive, so "A.dll" does not match
                // "a.dll"; the first match in listing order is returned.
                if (info.Name.Equals(fileName))
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// 取得dll中的函数
        /// </summary>
        public static Delegate GetProc<T>(IntPtr hModule, string procName)
        {
            // T must be a delegate type that describes the native signature; the result comes back
            // typed as Delegate and needs a cast to T.
            IntPtr ptr = GetProcAddress(hModule, procName);
            return Marshal.GetDelegateForFunctionPointer(ptr, typeof(T));
        }
        /// <summary>
        /// 动态载入dll
        /// </summary>
        public static IntPtr LoadDll(String dllPath)
        {
            IntPtr hModule = LoadLibrary(dllPath);
            if (hModule == IntPtr.Zero)
            {
                // The error code read here becomes a Win32Exception, whose message is the system
                // text for that code.
                throw new Win32Exception(GetLastError());
            }
            return hModule;
        }

        /// <summary>
        /// 释放dll
        /// </summary>
        public static bool FreeDll(IntPtr hModule)
        {
            // Returns false when the handle could not be released.
            return FreeLibrary(hModule);
        }

        #region C++ API
        /// <summary>
        /// LoadLibrary，将dll载入内存
        /// </summary>
        /// <param name="lpLibFileName">dll 全路径</param>
        /// <returns>Dll 指针</returns>
        [DllImport("kernel32")]
        private static extern IntPtr LoadLibrary(String lpLibFileName);
        /// <summary>
        /// 释放dll文件
        /// </summary>
        /// <param name="hModule">Dll 指针</param>
        /// <returns>是否释放成功 true 是，false 否</returns>
        [DllImport("kernel32")]
        private static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// 取函数指针
        /// </summary>
        /// <param name="hModule">DLL指针 </param>
        /// <param name="procName">函数名 </param>
        /// <returns>函数指针</returns>
        [DllImport("kernel32")]
        private static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

        [DllImport("kernel32", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetLastError();
        #endregion
    }
}
