/*
 * Locates an OEM plugin DLL in the application base directory, loads it, creates its configuration
 * class by reflection, and reads embedded resources from it. The file name found by the search
 * goes to loading, and the loaded assembly goes to the other helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;

namespace belbebex.core.oem.plugin
{
    public static class DllPluginLoader
    {
        /// <summary>
        /// Searches only the top level of the base directory. With several matches, the first in
        /// DirectoryInfo.GetFiles order wins. It returns a bare file name, not a path.
        /// </summary>
        public static string FindPlugin(string fileNamePrefix)
        {
            var pluginFiles = GetAllFilesOfDir(AppDomain.CurrentDomain.BaseDirectory, fileNamePrefix, ".dll");

            return pluginFiles == null || pluginFiles.Count == 0 ? null : pluginFiles[0].Name;
        }

        public static Assembly LoadPlugin(string pluginDllName)
        {
            // Both blank names and any load failure surface as MissingAssemblyException, and a
            // load failure keeps the original error as the inner exception.
            if (string.IsNullOrWhiteSpace(pluginDllName))
            {
                throw new MissingAssemblyException($"Missing plugin assembly {pluginDllName}");
            }

            try
            {
                return Assembly.LoadFile(Path.Combine( AppDomain.CurrentDomain.BaseDirectory, pluginDllName));
            }
            catch (Exception e)
            {
                throw new MissingAssemblyException($"Missing plugin assembly {pluginDllName}", e);
            }
        }

        public static T GetObject<T>(Assembly assembly, string classNamePrefix) where T : class
        {
            // A type matches when its direct base type is named AbstractOemConfig and its name
            // starts with the prefix, ignoring case. For example, prefix "acme" matches
            // AcmeOemConfig, but a class deriving from AcmeOemConfig does not.
            var classFullName = assembly.GetTypes().Where(type => type.BaseType != null && type.BaseType.Name.Equals("AbstractOemConfig")
                && type.Name.ToLower().StartsWith(classNamePrefix.ToLower(),StringComparison.CurrentCulture)).Select(type => type.FullName).FirstOrDefault();

            if (string.IsNullOrWhiteSpace(classFullName))
            {
                return null;
            }

            // The matched type needs a public parameterless constructor. The as cast yields null
            // instead of throwing when the object is not a T.
            return Activator.CreateInstance(assembly.GetType(classFullName)) as T;
        }

        public static Icon GetIcon(Assembly assembly, string rootNamespace, string resourceName)
        {
            using (var iconStream = GetResourceStream(assembly, rootNamespace, resourceName))
            {
                return iconStream == null ? null : new Icon(iconStream);
            }
        }

        public static Image GetImage(Assembly assembly, string rootNamespace, string resourceName)
        {
            using (var imageStream = GetResourceStream(assembly, rootNamespace, resourceName))
            {
                // Image.FromStream expects its stream to stay open for the image's lifetime, so the
                // image reads from an in-memory copy that outlives this using block.
                if (imageStream == null)
                {
                    return null;
                }

                var memoryStream = new MemoryStream();
                imageStream.CopyTo(memoryStream);
                memoryStream.Position = 0;
                return Image.FromStream(memoryStream);
            }
        }

        public static Stream GetResourceStream(Assembly assembly, string rootNamespace, string resourceName)
        {
            // Root namespace "Acme" with name "logo.png" gives "Acme.logo.png", while a blank root
            // uses the name as given. A missing resource yields a null stream.
            var resourcePath = string.IsNullOrWhiteSpace(rootNamespace) ? resourceName : $"{rootNamespace}.{resourceName}";

            return assembly.GetManifestResourceStream(resourcePath);
        }

        private static List<FileInfo> GetAllFilesOfDir(string dirPath, string fileNamePrefix, string extName)
        {
            var directory = new DirectoryInfo(dirPath);
            var fileInfos = directory.GetFiles();
            var matchedFiles = new List<FileInfo>();

            foreach (var fileInfo in fileInfos)
            {
                // The prefix test is case-sensitive, but the extension test is not.
                if (fileInfo.Name.StartsWith(fileNamePrefix) && string.Compare(fileInfo.Extension, extName, StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    matchedFiles.Add(fileInfo);
                }
            }

            return matchedFiles;
        }
    }
}
