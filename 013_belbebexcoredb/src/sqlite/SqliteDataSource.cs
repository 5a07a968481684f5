/*
 * Holds a name and a SQLite connection string, and opens a new connection each time one is asked
 * for. The string is either built from a database file path or copied from an existing connection
 * or data source. When no name is given, the shared default name is used. Connect fails early if
 * there is no string, and wraps any open failure in DataAccessException. The caller owns each
 * returned connection and must dispose it.
 */
using System;
using System.Data.SQLite;
using belbebex.core.db.constant;
using belbebex.core.db.sqlite;
using belbebex.core.exception;

namespace belbebex.core.db.sqlite
{
    /// <summary>
    /// SQLite data source
    /// </summary>
    public class SqliteDataSource : IDataSource<SQLiteConnection>
    {
        public string Name { get; }

        public string ConnectionString { get; }

        /// <summary>
        /// ConnectionString stays null here, so Connect on this instance always throws
        /// DataAccessException.
        /// </summary>
        public SqliteDataSource()
        {
            Name = DataSourceConstants.DEFAULT_DATASOURCE_NAME;
        }

        public SqliteDataSource(string dbPath) : this(DataSourceConstants.DEFAULT_DATASOURCE_NAME, dbPath)
        {
        }

        public SqliteDataSource(string name, string dbPath)
        {
            Name = name;
            ConnectionString = BuildConnectionString(dbPath);
        }

        public SqliteDataSource(System.Data.IDbConnection connection)
            : this(DataSourceConstants.DEFAULT_DATASOURCE_NAME, connection)
        {
        }

        /// <summary>
        /// Only the connection string is copied; the given connection is not kept, opened or
        /// closed.
        /// </summary>
        public SqliteDataSource(string name, System.Data.IDbConnection connection)
        {
            Name = name;
            ConnectionString = connection.ConnectionString;
        }

        /// <summary>
        /// Any data source of SQLite connections works here, since only its connection string is
        /// read.
        /// </summary>
        public SqliteDataSource(string name, IDataSource<System.Data.SQLite.SQLiteConnection> dataSource)
        {
            Name = name;
            ConnectionString = dataSource.ConnectionString;
        }

        public SQLiteConnection Connect()
        {
            if (string.IsNullOrWhiteSpace(ConnectionString))
            {
                throw new DataAccessException("DataSource " + Name + " without connection string");
            }

            try
            {
                SQLiteConnection cnn = new SQLiteConnection(ConnectionString);
                if (cnn.State == System.Data.ConnectionState.Closed)
                {
                    cnn.Open();
                }

                return cnn;
            }
            catch (Exception ex)
            {
                throw new DataAccessException( "Connect data source '" + Name + "' with " + ConnectionString + " failed", ex);
            }
        }

        /// <summary>
        /// FailIfMissing false lets opening create a missing database file, and Pooling true lets
        /// connections reuse pooled handles.
        /// </summary>
        public static string BuildConnectionString(string dbPath)
        {
            ThrowHelper.ThrowIfNull(dbPath, nameof(dbPath));

            SQLiteConnectionStringBuilder connectionStringBuilder = new SQLiteConnectionStringBuilder
            {
                Version = 3,
                DefaultTimeout = DataSourceConstants.DEFAULT_COMMAND_TIMEOUT,
                Pooling = true,
                FailIfMissing = false,
                DataSource = dbPath,
            };

            return connectionStringBuilder.ConnectionString;
        }
    }
}
