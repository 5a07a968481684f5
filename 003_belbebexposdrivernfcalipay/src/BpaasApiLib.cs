/*
 * Wraps one native DLL loaded with the Win32 LoadLibrary call. The constructor loads it and
 * IsLoaded reports whether a handle exists. The GetDelegateFor* methods look up an export by name
 * and wrap it as a managed delegate, which AbcpInvoker then invokes. The finalizer frees the
 * handle, so the library stays loaded as long as the wrapper is reachable. Strings cross as ANSI
 * pointers in both directions, and every native call reports back through two CallbackDelegate
 * pointers, one for progress and one for completion.
 */
using System;


using System.Runtime.InteropServices;
using log4net;

namespace belbebex.pos.driver.nfc.alipay
{
    internal class BpaasApiLib
    {
        
        private static readonly ILog _log = LogManager.GetLogger(typeof(BpaasApiLib));

        /// <summary>
        /// Cdecl must match the native library's calling convention; a mismatch corrupts the stack
        /// on each callback.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void CallbackDelegate(int seedId, int code, [MarshalAs(UnmanagedType.LPStr)] string subCode, [MarshalAs(UnmanagedType.LPStr)] string subMsg, [MarshalAs(UnmanagedType.LPStr)] string result);

        /// <summary>
        /// The export signatures share one shape: seed id, app id, a code or version string, a JSON
        /// string, and the progress and finish callbacks.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void func_abcp_init(int seedId, [MarshalAs(UnmanagedType.LPStr)] string appId, [MarshalAs(UnmanagedType.LPStr)] string appVersion, [MarshalAs(UnmanagedType.LPStr)] string jsonParam, CallbackDelegate onProcess, CallbackDelegate onFinish);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void func_abcp_start_service(int seedId, [MarshalAs(UnmanagedType.LPStr)] string appId, [MarshalAs(UnmanagedType.LPStr)] string serviceCode, [MarshalAs(UnmanagedType.LPStr)] string jsonParam, CallbackDelegate onProcess, CallbackDelegate onFinish);
        
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void func_abcp_stop_service(int seedId, [MarshalAs(UnmanagedType.LPStr)] string appId, [MarshalAs(UnmanagedType.LPStr)] string serviceCode, [MarshalAs(UnmanagedType.LPStr)] string json, CallbackDelegate onProcess, CallbackDelegate onFinish);
        
        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary([MarshalAs(UnmanagedType.LPStr)] string lpLibFileName);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetProcAddress(IntPtr hModule, [MarshalAs(UnmanagedType.LPStr)] string lpProcName);

        [DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(IntPtr hModule);

        private readonly string _dylibPath;
        /// <summary>
        /// Zero means not loaded, either because the file was missing or because LoadLibrary
        /// returned null.
        /// </summary>
        private IntPtr _dylib = IntPtr.Zero;

        /// <summary>
        /// Loads during construction, so failure shows only through IsLoaded; a missing file throws
        /// nothing.
        /// </summary>
        public BpaasApiLib(string dylibPath = "C:/opt/ant-abcp/bpaas_api.dll")
        {
            _dylibPath = dylibPath;
            Load();
        }
        
        /// <summary>
        /// Runs on the finalizer thread once the instance is unreachable, and is the only place the
        /// DLL is freed.
        /// </summary>
        ~BpaasApiLib()
        {
            Unload();
        }
        public bool IsLoaded => _dylib != IntPtr.Zero;
        
        private void Load()
        {
            // Checking the file first gets the missing path into the log instead of just leaving a
            // zero handle.
            if (!System.IO.File.Exists(_dylibPath))
            {
                _log.Error("[支付宝NFC] 缺少 API 动态库，请安装 " + _dylibPath);
                return;
            }


            _dylib = LoadLibrary(_dylibPath);
        }

        private void Unload()
        {
            if (_dylib == IntPtr.Zero)
            {
                return;
            }
            _log.Debug("[支付宝NFC] 释放动态库 bpaas_api");
            try
            {

                
                // The handle is cleared even when FreeLibrary returns false, so a later Unload
                // returns early instead of freeing it twice.
                bool free = FreeLibrary(_dylib);
                _log.Debug("[支付宝NFC] 释放动态库 bpaas_api 结果：" + (free ? "成功" : "失败"));
                _dylib = IntPtr.Zero;
            }
            catch (Exception e) {
                _log.Error("[支付宝NFC] 释放动态库 bpaas_api 失败", e);
            }
        }

        internal func_abcp_init GetDelegateForAbcpInit()
        {
            // Looked up again on every call rather than cached; a zero module handle or an absent
            // export gives null.
            var ptr = GetProcAddress(_dylib, "abcp_init");
            if (ptr == IntPtr.Zero)
            {
                string msg = "[支付宝NFC] API 'abcp_init' DOSE NOT exist! libFile=" + _dylibPath;
                _log.Error(msg);
                return null;
            }
            try
            {
                // If wrapping throws, null is returned as for a missing export, so callers must
                // check for null either way.
                return (func_abcp_init)Marshal.GetDelegateForFunctionPointer(ptr, typeof(func_abcp_init));
            }
            catch(Exception e)
            {
                string msg = "[支付宝NFC] API 'abcp_init' failed to execute!";
                _log.Error(msg, e);
                return null;
            }
        }

        internal func_abcp_start_service GetDelegateForAbcpStartService()
        {
            // Same lookup and null rules as GetDelegateForAbcpInit.
            var ptr = GetProcAddress(_dylib, "abcp_start_service");
            if (ptr == IntPtr.Zero)
            {
                string msg = "[支付宝NFC] API 'abcp_start_service' DOES NOT exist! libFile=" + _dylibPath;
                _log.Error(msg);
                return null;
            }

            try
            {
                return (func_abcp_start_service)Marshal.GetDelegateForFunctionPointer(ptr,
                    typeof(func_abcp_start_service));
            }
            catch(Exception e)
            {
                string msg = "[支付宝NFC] API 'abcp_start_service' run exception!";
                _log.Error(msg, e);
                return null;
            }
        }
        
        internal func_abcp_stop_service GetDelegateForAbcpStopService()
        {
            // Same lookup and null rules as GetDelegateForAbcpInit.
            var ptr = GetProcAddress(_dylib, "abcp_stop_service");
            if (ptr == IntPtr.Zero)
            {
                string msg = "[支付宝NFC] API 'abcp_stop_service' DOES NOT exist! libFile=" + _dylibPath;
                _log.Error(msg);
                return null;
            }

            try
            {
                return (func_abcp_stop_service)Marshal.GetDelegateForFunctionPointer(ptr,
                    typeof(func_abcp_stop_service));
            }
            catch (Exception e)
            {
                string msg = "[支付宝NFC] API 'abcp_stop_service' run exception!";
                _log.Error(msg, e);
                return null;
            }
        }
        
    }
}
