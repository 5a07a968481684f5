/*
 * Loads the till's shipped settings from the paths SystemFilePath gives, then checks round trips
 * on copies of two of them in a temporary folder, so the shipped files are never written. xUnit
 * makes a new instance for each test, so each test gets its own folder from the constructor, and
 * Dispose deletes it. The tests also check that a file with the wrong root element is refused, and
 * where update files for data and SQL are placed.
 */
using System;
using System.IO;
using System.Xml;
using belbebex.pos.configuration;
using belbebex.pos.constant;
using belbebex.pos.settings.update;
using Xunit;

namespace belbebex.tests.Pos
{
    /// <summary>
    /// The till's four settings files (shipped beside it under conf/) read and written through
    /// XmlConfigurationHelper, as WinformsApp.LoadConfiguration and StartingUtil.CheckDbVersion do.
    /// </summary>
    public class XmlConfigurationHelperTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" form (32 hex digits, no hyphens) keeps folder names unique, so test
        /// instances running side by side, or a folder left over from an earlier run, never
        /// collide.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "pos-settings-" + Guid.NewGuid().ToString("N"));

        public XmlConfigurationHelperTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // The recursive delete also removes the copied and saved files; a non-recursive delete
            // throws on a folder that is not empty.
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void ShippedSettingsLoadFromWhereSystemFilePathPoints()
        {
            // Each loader is given the file of its own kind; AFileWithAnotherRootIsRefused shows
            // that a file of another kind throws.
            var config = XmlConfigurationHelper.LoadSystemConfig(SystemFilePath.FilePathSystemConfigSetting);
            var system = XmlConfigurationHelper.LoadSystemSettings(SystemFilePath.FilePathSystemSetting);
            var custom = XmlConfigurationHelper.LoadCustomSetting(SystemFilePath.FilePathCustomSetting);
            var machine = XmlConfigurationHelper.LoadMachineSetting(SystemFilePath.FilePathMachineConfigSetting);

            // The till's server is this machine; PosHome + PosServicePort must make a URL.
            var host = new Uri(config.ServerHostName.HostName + config.ServerHostName.ServerPortName);
            // HostName and ServerPortName are joined with no separator, so the port text must
            // carry its own leading colon for Uri to read a port.
            Assert.Equal("127.0.0.1", host.Host);
            // Uri.Port is -1 for a scheme with no default and no port given, so that case fails
            // here; an http URL with no port would still pass, with 80.
            Assert.True(host.Port > 0);
            // CheckDbVersion parses DBVersion before any upgrade; a fresh till starts at 0.
            Assert.Equal(0, Convert.ToInt32(system.ProxyInfo.DBVersion));
            Assert.NotNull(custom.CashierSetting);
            Assert.Equal("0", machine.GuestDisplayer.Parameter.Type);
            Assert.NotNull(machine.SmallTicketPrinter.Parameter);
            // Only checks that the loader fills in these Parameter objects; their contents are not
            // examined.
            Assert.NotNull(machine.CardReader.Parameter);
            Assert.NotNull(machine.CashBox.Parameter);
        }

        [Fact]
        public void SavedSystemSettingsLoadBackUnderTheirRoot()
        {
            string path = Path.Combine(_dir, "SystemSettings.xml");
            // A fresh folder means File.Copy, which does not overwrite, cannot meet an existing
            // target; the shipped file stays untouched for the first test.
            File.Copy(SystemFilePath.FilePathSystemSetting, path);

            // As the login registration and the database upgrade do: change, save, read again.
            var settings = XmlConfigurationHelper.LoadSystemSettings(path);
            settings.ProxyInfo.Tenant = "T001";
            // The non-ASCII value checks that the save and the load agree on the file's encoding.
            settings.ProxyInfo.PosCode = "收银机01";
            // DBVersion is held as a string; the first test covers parsing it as a number.
            settings.ProxyInfo.DBVersion = "237";
            XmlConfigurationHelper.SaveSystemSettings(settings, path);

            var doc = new XmlDocument();
            doc.Load(path);
            // Reading the raw XML checks the root element that was actually written, independently
            // of the loader accepting it.
            Assert.Equal("SystemSettings", doc.DocumentElement.Name);
            var again = XmlConfigurationHelper.LoadSystemSettings(path);
            Assert.Equal("T001", again.ProxyInfo.Tenant);
            Assert.Equal("收银机01", again.ProxyInfo.PosCode);
            Assert.Equal("237", again.ProxyInfo.DBVersion);
        }

        [Fact]
        public void SavedCustomSettingLoadsBackUnderItsRoot()
        {
            string path = Path.Combine(_dir, "CustomSetting.xml");
            File.Copy(SystemFilePath.FilePathCustomSetting, path);

            var custom = XmlConfigurationHelper.LoadCustomSetting(path);
            custom.CashierSetting.Priceline = 12;
            custom.CashierSetting.BussinessRemark = "欢迎光临";
            XmlConfigurationHelper.SaveCustomSetting(custom, path);

            var again = XmlConfigurationHelper.LoadCustomSetting(path);
            Assert.Equal(12, again.CashierSetting.Priceline);
            Assert.Equal("欢迎光临", again.CashierSetting.BussinessRemark);
        }

        [Fact]
        public void AFileWithAnotherRootIsRefused()
        {
            // LoadConfiguration logs and rethrows: a settings file of the wrong kind must not load.
            string path = Path.Combine(_dir, "Settings.xml");
            // The machine file is copied under a neutral name, so only its root element, not its
            // file name, can show that it is the wrong kind.
            File.Copy(SystemFilePath.FilePathMachineConfigSetting, path);

            // Assert.Throws needs exactly InvalidOperationException; a subclass thrown instead
            // would fail the test.
            Assert.Throws<InvalidOperationException>(() => XmlConfigurationHelper.LoadSystemConfig(path));
        }

        [Fact]
        public void UpdateFilesForDataAndSqlKeepTheirFileName()
        {
            var logo = new LiveUpdateFileInfo { FileName = "LOGO.jpg", TargetFolder = LiveUpdateFolderType.Data };
            var script = new LiveUpdateFileInfo { FileName = "BasicInfor.sql", TargetFolder = LiveUpdateFolderType.SQL };

            Assert.Equal(Path.Combine(SystemFilePath.DirData, "LOGO.jpg"), logo.LocalFilePath);
            // SQL scripts go to the Database folder under DirBin, the same folder where the UI
            // tests create BasicInfor.db.
            Assert.Equal(Path.Combine(SystemFilePath.DirBin, "Database", "BasicInfor.sql"), script.LocalFilePath);
        }
    }
}
