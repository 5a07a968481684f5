/*
 * Holds one process-wide, lazily created registry of named data sources and the name of the source
 * to use when callers give none. AddDataSource fills the registry. GetDataSource and Connect look
 * up a name and fall back to the default name when none is given, and DefaultDataSource resolves
 * the default entry. The first registration sets the default name, and any later registration
 * named "_default" takes it over.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace belbebex.core.db
{
    public class DataSourcesManager
    {
        private static DataSourcesManager _instance = null;
        private readonly Dictionary<string, IDataSource<IDbConnection>> _dataSources;
        private static readonly object _internalSingletonLocker = new object();
        private static string _defaultDataSourceName;

        private DataSourcesManager()
        {
            _dataSources = new Dictionary<string, IDataSource<IDbConnection>>();
        }

        private static DataSourcesManager Get()
        {
            if (_instance != null) return _instance;

            lock (_internalSingletonLocker)
            {
                if (_instance == null)
                {
                    var instance = new DataSourcesManager();
                    // The barrier stops other threads from seeing the reference before the
                    // constructor's writes, so a thread taking the unlocked fast path never gets a
                    // half-built instance.
                    Thread.MemoryBarrier();
                    _instance = instance;
                }
            }

            return _instance;
        }

        public static DataSourcesManager Instance
        {
            get { return Get(); }
        }

        public static IDataSource<IDbConnection> DefaultDataSource
        {
            get
            {
                if (Instance._dataSources == null || Instance._dataSources.Count==0) return null;
                // Without a recorded default name, the lookup tries the key "_default".
                var dsName = _defaultDataSourceName ?? "_default";
                IDataSource<IDbConnection> ds;
                if (!Instance._dataSources.TryGetValue(dsName, out ds))
                {
                    return Instance._dataSources.GetEnumerator().Current.Value;
                }

                return ds;
            }
        }

        public static IDataSource<IDbConnection> GetDataSource(string dataSourceName = null)
        {
            if (dataSourceName == null)
            {
                dataSourceName = _defaultDataSourceName;
            }

            IDataSource<IDbConnection> ds;
            if (!Instance._dataSources.TryGetValue(dataSourceName, out ds))
            {
                return null;
            }

            return ds;
        }

        public static void AddDataSource(string dataSourceName, IDataSource<IDbConnection> dataSource)
        {
            if (dataSourceName == null || dataSource == null)
            {
                return;
            }

            // Dictionary.Add throws ArgumentException on a duplicate name, and it does so before
            // the default name is touched.
            Instance._dataSources.Add(dataSourceName, dataSource);

            // For example, adding "a" and then "b" keeps "a" as the default, while adding "a" and
            // then "_default" switches the default to "_default".
            if (_defaultDataSourceName == null)
            {
                _defaultDataSourceName = dataSourceName;
            }
            else
            {
                if ("_default" == dataSourceName)
                {
                    _defaultDataSourceName = dataSourceName;
                }
            }
        }

        public static IDbConnection Connect(string dataSourceName = null)
        {
            // When the name is not registered, this returns null instead of a connection.
            return GetDataSource(dataSourceName)?.Connect();
        }
    }
}
