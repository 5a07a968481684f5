/*
 * Lazily picks and caches one process-wide configuration. If no DLL with the OEM plugin prefix is
 * found, it uses the built-in OriginalOemConfig. Otherwise it loads that DLL and creates a
 * matching subclass from it. Every public member reads OemConfig first, so the resource helpers
 * only run after _pluginAssembly has been set.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using static belbebex.core.oem.constant.OemConstants;
using belbebex.core.oem.original;
using belbebex.core.oem.plugin;

namespace belbebex.core.oem
{
    public static class OemConfigHolder
    {
        private static volatile IOemConfig _oemConfig;
        private static Assembly _pluginAssembly;        
        private static readonly object _internalSyncObject = new object();

        /// <summary>
        /// Returns null for a null partner id or "original" in any case, and returns any other id
        /// unchanged. IsOem, IsOriginal and IsBelbebex all derive from this value.
        /// </summary>
        public static string OemName => OemConfig?.PartnerId == null || "original".Equals(OemConfig?.PartnerId, StringComparison.InvariantCultureIgnoreCase) ? null : OemConfig?.PartnerId;

        public static IOemConfig OemConfig => GetOemConfig();

        public static Assembly PluginAssembly => _pluginAssembly;

        public static bool IsOem() => !string.IsNullOrEmpty(OemName);

        public static bool IsOriginal() => !IsOem();

        public static bool IsBelbebex()
        {
            return !string.IsNullOrEmpty(OemName) && BELBEBEX_PARTNER_ID.Equals(OemName, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Returns null in original mode. Otherwise the root namespace is empty, so resourceName
        /// must be the full manifest resource name.
        /// </summary>
        public static Icon GetIcon(string resourceName)
        {
            return !IsOriginal() ? DllPluginLoader.GetIcon(_pluginAssembly, "", resourceName) : null;
        }

        public static Image GetImage(string resourceName)
        {
            return !IsOriginal() ? DllPluginLoader.GetImage(_pluginAssembly, "", resourceName) : null;
        }

        public static Stream GetResourceStream(string resourceName)
        {
            return !IsOriginal() ? DllPluginLoader.GetResourceStream(_pluginAssembly, "", resourceName) : null;
        }

        private static IOemConfig GetOemConfig()
        {
            if (_oemConfig != null)
            {
                return _oemConfig;
            }

            // The second check inside the lock keeps two threads that both saw null from each
            // scanning for and loading the plugin.
            lock (_internalSyncObject)
            {
                if (_oemConfig != null)
                {
                    return _oemConfig;
                }

                _oemConfig = CreateOemConfigFromImpl(DllPluginLoader.FindPlugin(OEM_PLUGIN_PREFIX));
            }

            return _oemConfig;
        }

        private static IOemConfig CreateOemConfigFromImpl(string pluginDllName)
        {
            if (pluginDllName == null)
            {
                _oemConfig = new OriginalOemConfig();

                return _oemConfig;
            }

            // Strips the prefix and the four-character ".dll" suffix, e.g.
            // "belbebex-pos-oem-Acme.dll" gives "acme".
            var oemName = pluginDllName.Substring(OEM_PLUGIN_PREFIX.Length, pluginDllName.Length - OEM_PLUGIN_PREFIX.Length - 4).ToLower();

            _pluginAssembly = DllPluginLoader.LoadPlugin(pluginDllName);
            // If no subclass matches, _oemConfig stays null. Each later read then repeats the scan
            // and load, and OemName reports original mode.
            _oemConfig = DllPluginLoader.GetObject<AbstractOemConfig>(_pluginAssembly, oemName);

            return _oemConfig;
        }
    }
}
