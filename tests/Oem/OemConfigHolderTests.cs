/*
 * Checks the OEM plug-in path. OemConfigHolder exposes the configuration from the plug-in assembly
 * in the test directory, and the icons and images it names load at 16 pixels wide. DllPluginLoader
 * finds plug-ins by prefix, loads them and looks up configurations by partner id, and it refuses
 * blank names, missing files and unknown ids.
 */
using System;
using System.Drawing;
using System.IO;
using belbebex.core.oem;
using belbebex.core.oem.constant;
using belbebex.core.oem.plugin;
using Xunit;

namespace belbebex.tests.Oem
{
    /// <summary>
    /// The plug-in belbebex-pos-oem-sylalix.dll lies beside the test assembly (the tests reference
    /// part 010), as it lies beside the till.
    /// </summary>
    public class OemConfigHolderTests
    {
        [Fact]
        public void HolderReadsThePluginBesideTheProgram()
        {
            // PartnerId and OemName agree, IsOem is true, and IsBelbebex is false for a partner
            // plug-in.
            Assert.Equal("sylalix", OemConfigHolder.OemConfig.PartnerId);
            Assert.Equal("示例", OemConfigHolder.OemConfig.AppName);
            Assert.Equal("sylalix", OemConfigHolder.OemName);
            Assert.True(OemConfigHolder.IsOem());
            Assert.False(OemConfigHolder.IsBelbebex());
            Assert.Equal("belbebex-pos-oem-sylalix", OemConfigHolder.PluginAssembly.GetName().Name);
        }

        [Fact]
        public void IconsAndImagesNamedByThePluginLoad()
        {
            var config = OemConfigHolder.OemConfig;
            foreach (var name in new[] { config.AppIcon, config.PortalIcon })
            {
                using (var icon = OemConfigHolder.GetIcon(name))
                {
                    Assert.NotNull(icon);
                    Assert.Equal(16, icon.Width);
                }
            }

            foreach (var name in new[] { config.AppLogo, config.AppLogoWide, config.AppLogoWideGrey, config.AppSideScreenLogo, config.SplashBackground, config.SplashSlogan })
            {
                // The image is used after GetImage has closed its stream, as the forms do.
                using (var image = OemConfigHolder.GetImage(name))
                using (var canvas = new Bitmap(32, 32))
                using (var g = Graphics.FromImage(canvas))
                {
                    Assert.NotNull(image);
                    // Drawing onto the canvas makes use of the decoded pixels, not just the
                    // image's header.
                    g.DrawImage(image, 0, 0);
                    Assert.Equal(16, image.Width);
                }
            }

            // An unknown resource name gives null instead of throwing.
            Assert.Null(OemConfigHolder.GetResourceStream("resources.img.none.png"));
        }

        [Fact]
        public void LoaderRefusesMissingPluginsAndUnknownPartners()
        {
            // FindPlugin returns the file name that matches a prefix, or null when no file
            // matches.
            Assert.Equal("belbebex-pos-oem-sylalix.dll", DllPluginLoader.FindPlugin(OemConstants.OEM_PLUGIN_PREFIX));
            Assert.Null(DllPluginLoader.FindPlugin("belbebex-pos-oem-none"));
            // Both a blank name and a missing file raise MissingAssemblyException. For the missing
            // file, the cause is an IOException.
            Assert.Throws<MissingAssemblyException>(() => DllPluginLoader.LoadPlugin(" "));
            var e = Assert.Throws<MissingAssemblyException>(() => DllPluginLoader.LoadPlugin("belbebex-pos-oem-none.dll"));
            Assert.IsAssignableFrom<IOException>(e.InnerException);

            var plugin = DllPluginLoader.LoadPlugin("belbebex-pos-oem-sylalix.dll");
            // An unknown partner id gives null, while "SYLALIX" finds the configuration whose
            // PartnerId is "sylalix".
            Assert.Null(DllPluginLoader.GetObject<AbstractOemConfig>(plugin, "acme"));
            Assert.Equal("sylalix", DllPluginLoader.GetObject<AbstractOemConfig>(plugin, "SYLALIX").PartnerId);
        }
    }
}
