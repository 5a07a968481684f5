using System;
using System.Data.SQLite;
using System.IO;
using belbebex.app.galvivio.application;
using belbebex.core.db;
using belbebex.core.db.sqlite;
using belbebex.pos.configuration;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.Util;
using Xunit;

namespace belbebex.tests.Startup
{
    /// <summary>
    /// The start-up step after the settings load: StartingUtil.CheckDbVersion upgrades the database
    /// created from the shipped schema, where both the till's default data source and ReadAllOpt
    /// open it (Database/BasicInfor.db beside the program), and saves the level it reached in
    /// conf/SystemSettings.xml (the test restores that file afterwards).
    /// </summary>
    public class DatabaseUpgradeTests : IDisposable
    {
        private static readonly string Basic = Path.Combine(SystemFilePath.DirBin, "Database", "BasicInfor.db");
        private readonly string _tmp = Path.Combine(Path.GetTempPath(), "till-upgrade-" + Guid.NewGuid().ToString("N"));
        private readonly string _savedSettings = File.ReadAllText(SystemFilePath.FilePathSystemSetting);

        static DatabaseUpgradeTests()
        {
            // CheckDbVersion runs its SQL on the default data source, registered as WinformsApp does.
            DataSourcesManager.AddDataSource("_default", new SqliteDataSource(Basic));
        }

        public DatabaseUpgradeTests()
        {
            Directory.CreateDirectory(_tmp);
            File.Copy(Path.Combine(SystemFilePath.DirBin, "Database", "BasicInfor.sql"), Path.Combine(_tmp, "BasicInfor.sql"));
            DatabaseCreator.CreateIfMissing(Path.Combine(_tmp, "BasicInfor.db"));
            SQLiteConnection.ClearAllPools();
            File.Delete(Basic + "-wal");
            File.Delete(Basic + "-shm");
            File.Copy(Path.Combine(_tmp, "BasicInfor.db"), Basic, true);
            ServiceLocator.SystemSettings = XmlConfigurationHelper.LoadSystemSettings(SystemFilePath.FilePathSystemSetting);
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
        }

        public void Dispose()
        {
            File.WriteAllText(SystemFilePath.FilePathSystemSetting, _savedSettings);
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(_tmp, true); } catch (IOException) { }
        }

        private static long Scalar(string sql)
        {
            using (var conn = new SQLiteConnection("Data Source=" + Basic + ";FailIfMissing=True"))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    return Convert.ToInt64(cmd.ExecuteScalar());
                }
            }
        }

        [Fact]
        public void FreshDatabaseIsUpgradedToTheTargetLevelAndTheLevelIsSaved()
        {
            ServiceLocator.SystemSettings.ProxyInfo.DBVersion = "0";

            StartingUtil.CheckDbVersion();

            // Steps of several levels ran in order: the default shortcuts inserted by position land in
            // their columns (the last one from level 232), level 230 recreates the bill schemes with
            // one default per bill type, level 237 adds the label row count.
            Assert.Equal(1L, Scalar("select count(*) from User_ShortCut where id='1' and name='qiehuanshouyin' and keyString='Shift+F1'"));
            Assert.Equal(1L, Scalar("select count(*) from User_ShortCut where id='53' and name='MZKQry' and keyString='Shift+M'"));
            Assert.Equal(7L, Scalar("select count(*) from bill_scheme where name='默认方案'"));
            Assert.Equal("237", ServiceLocator.SystemSettings.ProxyInfo.DBVersion);
            Assert.Equal("237", XmlConfigurationHelper.LoadSystemSettings(SystemFilePath.FilePathSystemSetting).ProxyInfo.DBVersion);
        }

        [Fact]
        public void DatabaseAlreadyAtTheTargetLevelIsLeftAlone()
        {
            ServiceLocator.SystemSettings.ProxyInfo.DBVersion = "237";

            StartingUtil.CheckDbVersion();

            Assert.Equal(0L, Scalar("select count(*) from User_ShortCut"));
            Assert.Equal(0L, Scalar("select count(*) from bill_scheme"));
        }
    }
}
