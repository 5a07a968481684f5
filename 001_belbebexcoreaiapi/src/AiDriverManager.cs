namespace belbebex.core.ai.api
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Threading;

    /// <summary>
    /// Process-wide holder of the one loaded driver assembly and its cached IAiServer and IPluAi
    /// instances.
    /// </summary>
    public static class AiDriverManager
    {
        /// <summary>
        /// Current vendor ID.
        /// </summary>
        public static string VendorId
        {
            get { return _sdkInfo != null ? _sdkInfo.VendorId : string.Empty; }
        }

        /// <summary>
        /// Current algorithm version.
        /// </summary>
        public static string AlgVersion
        {
            get { return _sdkInfo != null ? _sdkInfo.AlgVersion : string.Empty; }
        }

        /// <summary>
        /// Get current driver assembly.
        /// </summary>
        public static Assembly DriverAssembly
        {
            get { return _driverAssembly; }
        }

        /// <summary>
        /// Load AI driver dll file.
        /// </summary>
        /// <param name="vendorId"> Vendor ID. </param>
        /// <param name="algVersion"> Algorithm version. </param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool LoadAiDriver(string vendorId, string algVersion = null)
        {
            if (vendorId == null)
                throw new ArgumentNullException("vendorId");

            // Find driver dll file
            if (_driverAssembly == null)
            {
                // A driver assembly already in the AppDomain is reused, so the same types are not
                // loaded a second time.
                bool loaded = false;
                string driverDllName = AiConstants.AI_DRIVER_DLL_PREFIX + vendorId;
                Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
                // The loop does not stop at the first match, so when names repeat the last
                // matching assembly wins.
                for (int k = 0; k != assemblies.Length; ++k)
                {
                    if (driverDllName == assemblies[k].GetName().Name)
                    {
                        loaded = true;
                        _driverAssembly = assemblies[k];
                    }
                }

                if (!loaded)
                {
                    // Only the application base directory is searched, not subdirectories; the
                    // file name must match exactly, for example "belbebex-pos-driver-ai-wm.dll".
                    string dllFile = DllLoader.FindDllFile(AppDomain.CurrentDomain.BaseDirectory, driverDllName + ".dll");
                    if (string.IsNullOrWhiteSpace(dllFile))
                        throw new AiBadDriverException("Missing AI driver assembly for " + vendorId);

                    _driverAssembly = LoadAssembly(dllFile);
                    if (_driverAssembly == null)
                        throw new AiBadDriverException("Loading AI driver assembly for " + vendorId + " failed");
                }
            }

            // Start AI server if it supported
            IAiServer aiServer = GetAiServer();
            // A driver with no IAiServer implementation, or one reporting itself unsupported,
            // skips the server step; only a failed Start throws.
            if (aiServer != null && aiServer.IsSupported() && !aiServer.Start())
                throw new AiServerStartException("Start AI Server for " + vendorId + " failed");


            // Check PluAi instance
            IPluAi pluAi = GetPluAi();
            if (pluAi == null)
                throw new AiBadDriverException("Bad AI driver assembly for " + vendorId + " failed");

            // _sdkInfo is replaced before Init, so VendorId and AlgVersion report the new values
            // even when Init returns false.
            _sdkInfo = new AiSdkInfo { VendorId = vendorId, AlgVersion = algVersion ?? string.Empty };
            return pluAi.Init(_sdkInfo);
        }

        /// <summary>
        /// Unload current AI driver.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool UnloadAiDriver()
        {
            // Close driver
            _pluAiInstance?.Close();

            // Stop AI server if it supported
            if (_aiServerInstance != null && _aiServerInstance.IsSupported())
                _aiServerInstance.Stop();

            // Always true; cached instances and the assembly are kept, so a later load reuses
            // them.
            return true;
        }

        /// <summary>
        /// Get <see cref="IAiServer"/> interface.
        /// </summary>
        public static IAiServer GetAiServer()
        {
            // The Driver has not been loaded
            if (_driverAssembly == null)
                throw new AiBadDriverException(AiBadDriverException.DRIVER_NOT_LOADED, "The AI driver assembly has not been loaded");

            // Get existed instance
            if (_aiServerInstance != null)
                return _aiServerInstance;

            // Create new instance
            lock (_internalAiServerSingletonLocker)
            {
                // Checked again inside the lock so two racing callers create only one instance.
                if (_aiServerInstance == null)
                {
                    var aiServer = CreateAiServerFromImpl(_driverAssembly);
                    // Clear the cache of the local processor to ensure that the object value is written to the memory after obtaining the current instance
                    Thread.MemoryBarrier();
                    // The barrier keeps the constructed object's writes ahead of publishing the
                    // reference that the unlocked fast path reads.
                    _aiServerInstance = aiServer;
                }
            }

            return _aiServerInstance;
        }

        /// <summary>
        /// Get <see cref="IPluAi"/> interface.
        /// </summary>
        public static IPluAi GetPluAi()
        {
            // The Driver has not been loaded
            if (_driverAssembly == null)
                throw new AiBadDriverException(AiBadDriverException.DRIVER_NOT_LOADED, "The AI driver assembly has not been loaded");

            // Return if instance existed
            if (_pluAiInstance != null)
                return _pluAiInstance;

            // Create new instance
            lock (_internalPluAiSingletonLocker)
            {
                // Same double-checked pattern as GetAiServer, with its own lock object.
                if (_pluAiInstance == null)
                {
                    var pluAi = CreatePluAiFromImpl(_driverAssembly);
                    // Clear the cache of the local processor to ensure that the object value is written to the memory after obtaining the current instance
                    Thread.MemoryBarrier();
                    _pluAiInstance = pluAi;
                }
            }

            return _pluAiInstance;
        }

        private static IAiServer CreateAiServerFromImpl(Assembly assembly)
        {
            // The Driver has not been loaded
            if (assembly == null)
                throw new AiBadDriverException(AiBadDriverException.DRIVER_NOT_LOADED, "The AI driver assembly has not been loaded");

            string clsName = GetImplementationClassName<IAiServer>(assembly);
            // Returns null when the driver has no IAiServer implementation, which LoadAiDriver
            // treats as "no server".
            return clsName != null ? Activator.CreateInstance(assembly.GetType(clsName)) as IAiServer : null;
        }

        private static IPluAi CreatePluAiFromImpl(Assembly assembly)
        {
            // The Driver has not been loaded
            if (assembly == null)
                throw new AiBadDriverException(AiBadDriverException.DRIVER_NOT_LOADED, "The AI driver assembly has not been loaded");

            // Unlike the server path, a missing implementation fails inside CreateObject instead
            // of returning null.
            return CreateObject<IPluAi>(assembly);
        }

        private static TInterface CreateObject<TInterface>(Assembly assembly) where TInterface : class
        {
            string clsName = GetImplementationClassName<TInterface>(assembly);
            return Activator.CreateInstance(assembly.GetType(clsName)) as TInterface;
        }

        // Get current one implementation of specified interface.
        private static string GetImplementationClassName<TInterface>(Assembly assembly) where TInterface : class
        {
            // Takes the first assignable type in GetTypes order, so a driver must expose only one
            // implementation of each interface.
            string clsName = (from type in assembly.GetTypes()
                              where typeof(TInterface).IsAssignableFrom(type)
                              select type.FullName).FirstOrDefault();

            return !string.IsNullOrWhiteSpace(clsName) ? clsName : null;
        }

        private static Assembly LoadAssembly(string dllFilePath)
        {
            if (string.IsNullOrWhiteSpace(dllFilePath))
                throw new AiBadDriverException("Missing assembly " + dllFilePath);

            try
            {
                // 不使用 Assembly.Load(字节数组) 的原因是加载路径不在程序基目录下，会导致程序主进程无法创建此程序集的对象，抛出类型转换异常
                return Assembly.UnsafeLoadFrom(dllFilePath);
            }
            catch (Exception ex)
            {
                // Only the inner message is kept; the original exception and stack trace are
                // dropped.
                throw new AiBadDriverException(ex.Message);
            }
        }

        private static AiSdkInfo _sdkInfo; // SDK information.
        private static Assembly _driverAssembly; // SDK assembly.
        private static IPluAi _pluAiInstance; // Current IPluAi instance.
        private static IAiServer _aiServerInstance; // Current IAiServer instance.

        private static readonly object _internalPluAiSingletonLocker = new object();
        private static readonly object _internalAiServerSingletonLocker = new object();
    }
}
