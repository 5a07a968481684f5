using System.Data.SQLite;
using System.IO;
using belbebex.core.db.sqlite;
using log4net;

namespace belbebex.app.galvivio.application
{
    /// <summary>
    /// 首次启动时建库：数据库文件不存在时，按随程序发布的同名建表脚本（Database/*.sql）创建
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

            string schemaPath = Path.ChangeExtension(dbPath, ".sql");
            string schema = File.ReadAllText(schemaPath);
            Directory.CreateDirectory(Path.GetDirectoryName(dbPath));
            using (var conn = new SQLiteConnection(SqliteDataSource.BuildConnectionString(dbPath)))
            {
                conn.Open();
                using (var tran = conn.BeginTransaction())
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = schema;
                    cmd.ExecuteNonQuery();
                    tran.Commit();
                }
            }

            _log.InfoFormat("数据库 {0} 不存在，已按 {1} 创建", dbPath, schemaPath);
            return true;
        }
    }
}
