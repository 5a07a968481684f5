/*
 * Creates a SQLite database on first start and patches it after upgrade, using SQL scripts that
 * sit next to the database file. CreateIfMissing builds a missing database from its schema script.
 * Upgrade runs the version upgrade and, only for a database starting at version "0", then runs a
 * follow-up script. Both send their script through Execute.
 */
using System.Data.SQLite;
using System.IO;
using belbebex.core.db.sqlite;
using belbebex.pos.context;
using belbebex.wpos.App.Components.Util;
using log4net;

namespace belbebex.app.galvivio.application
{
    /// <summary>
    /// 首次启动时建库：数据库文件不存在时，按随程序发布的同名建表脚本（Database/*.sql）创建；
    /// 收银库升级之后补上升级步骤没有留下的映射列
    /// </summary>
    public static class DatabaseCreator
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(DatabaseCreator));

        /// <summary>
        /// 数据库已存在时不做任何事并返回 false；否则执行 dbPath 旁同名 .sql 脚本建库并返回 true
        /// </summary>
        public static bool CreateIfMissing(string dbPath)
        {
            if (File.Exists(dbPath))
            {
                return false;
            }

            // The schema shares the database's name, e.g. data/pos.db reads data/pos.sql.
            string schemaPath = Path.ChangeExtension(dbPath, ".sql");
            string schema = File.ReadAllText(schemaPath);
            // The folder must exist before SQLite can create the file.
            Directory.CreateDirectory(Path.GetDirectoryName(dbPath));
            Execute(dbPath, schema);

            _log.InfoFormat("数据库 {0} 不存在，已按 {1} 创建", dbPath, schemaPath);
            return true;
        }

        /// <summary>
        /// 升级收银库（StartingUtil.CheckDbVersion）；新库（DBVersion 0）从建表脚本升到目标版本之后，
        /// 再执行 dbPath 旁的同名 .after.sql 脚本，补上升级步骤没有留下的映射列
        /// </summary>
        public static void Upgrade(string dbPath)
        {
            // Read before CheckDbVersion, so the test sees the version the database started with.
            bool fromSchema = ServiceLocator.SystemSettings.ProxyInfo.DBVersion == "0";
            StartingUtil.CheckDbVersion();
            if (fromSchema)
            {
                // For example, pos.db gives pos.after.sql.
                string scriptPath = Path.ChangeExtension(dbPath, ".after.sql");
                Execute(dbPath, File.ReadAllText(scriptPath));
                _log.InfoFormat("数据库 {0} 升级后已按 {1} 补齐", dbPath, scriptPath);
            }
        }

        private static void Execute(string dbPath, string sql)
        {
            using (var conn = new SQLiteConnection(SqliteDataSource.BuildConnectionString(dbPath)))
            {
                conn.Open();
                // The whole script runs as one command; if it throws, Commit is skipped and
                // disposing the transaction rolls it back.
                using (var tran = conn.BeginTransaction())
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    tran.Commit();
                }
            }
        }
    }
}
