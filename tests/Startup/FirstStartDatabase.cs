using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using belbebex.app.galvivio.application;
using belbebex.core.db;
using belbebex.core.db.sqlite;
using belbebex.pos.configuration;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.Util;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;

namespace belbebex.tests.Startup
{
    /// <summary>
    /// The till's databases after its first start, made once per test run the way WinformsApp makes
    /// them: InitDataSources creates Database/BasicInfor.db and BasicInforForOrder.db from the shipped
    /// scripts (the cashier one is the default data source), LoadConfiguration reads conf/SystemSettings.xml
    /// (DBVersion 0) and builds a ReadAllOpt, DatabaseMigration upgrades with DatabaseCreator.Upgrade.
    /// The settings file the upgrade rewrites is put back; tests copy the cashier database where the
    /// till opens it.
    /// </summary>
    internal static class FirstStartDatabase
    {
        public static readonly string Basic = Path.Combine(SystemFilePath.DirBin, "Database", "BasicInfor.db");
        public static readonly string Order = Path.Combine(SystemFilePath.DirBin, "Database", "BasicInforForOrder.db");
        private static readonly string Made = Path.Combine(SystemFilePath.DirBin, "Database", "BasicInfor.first-start.db");
        private static List<LoggingEvent> _upgradeLog;

        static FirstStartDatabase()
        {
            DataSourcesManager.AddDataSource("_default", new SqliteDataSource(Basic));
        }

        /// <summary>What StartingUtil logged during the first start's upgrade.</summary>
        public static List<LoggingEvent> UpgradeLog
        {
            get { Make(); return _upgradeLog; }
        }

        /// <summary>The database level the upgrade saved in conf/SystemSettings.xml.</summary>
        public static string SavedLevel { get; private set; }

        /// <summary>A copy of the first start's cashier database where the till opens it.</summary>
        public static void PutInPlace()
        {
            CopyTo(Basic);
        }

        public static void CopyTo(string path)
        {
            Make();
            SQLiteConnection.ClearAllPools();
            File.Delete(path + "-wal");
            File.Delete(path + "-shm");
            File.Copy(Made, path, true);
        }

        private static void Make()
        {
            if (_upgradeLog != null)
            {
                return;
            }
            SQLiteConnection.ClearAllPools();
            foreach (var file in new[] { Basic, Order }.SelectMany(db => new[] { db, db + "-wal", db + "-shm" }))
            {
                File.Delete(file);
            }
            DatabaseCreator.CreateIfMissing(Basic);
            DatabaseCreator.CreateIfMissing(Order);

            string settings = File.ReadAllText(SystemFilePath.FilePathSystemSetting);
            ServiceLocator.SystemSettings = XmlConfigurationHelper.LoadSystemSettings(SystemFilePath.FilePathSystemSetting);
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            var log = new MemoryAppender();
            var logger = (Logger)LogManager.GetLogger(typeof(StartingUtil)).Logger;
            logger.Hierarchy.Configured = true;
            logger.AddAppender(log);
            try
            {
                DatabaseCreator.Upgrade(Basic);
                SavedLevel = XmlConfigurationHelper.LoadSystemSettings(SystemFilePath.FilePathSystemSetting).ProxyInfo.DBVersion;
            }
            finally
            {
                logger.RemoveAppender(log);
                File.WriteAllText(SystemFilePath.FilePathSystemSetting, settings);
            }
            _upgradeLog = log.GetEvents().ToList();
            SQLiteConnection.ClearAllPools();
            File.Copy(Basic, Made, true);
        }
    }
}
