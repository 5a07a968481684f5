using belbebex.core.db.constant;

namespace belbebex.core.db.sqlite
{
    /// <summary>
    /// 在默认数据源（收银库）上执行 SQL 语句
    /// </summary>
    public static class Sqlite
    {
        /// <summary>
        /// 执行不返回结果集的 SQL（可含多条语句），返回受影响的行数
        /// </summary>
        public static int ExecuteNonQuery(string sql)
        {
            using (var conn = DataSourcesManager.Connect())
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.CommandTimeout = DataSourceConstants.DEFAULT_COMMAND_TIMEOUT;
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
