// DbLinq 替身（DbLinq 无包可取）：SQLite 方言。DataContext 生成的 SQL 本就是 SQLite 的写法。
using DbLinq.Vendor;

namespace DbLinq.Sqlite
{
    /// <summary>
    /// SQLite 方言。
    /// </summary>
    public class SqliteVendor : IVendor
    {
    }
}
