/*
 * Contract for a named data source that yields typed connections built from its connection string.
 */
using System.Data;

namespace belbebex.core.db
{
    public interface IDataSource<out T> where T : IDbConnection
    {
        string Name { get; }

        string ConnectionString { get; }

        T Connect();
    }
}
