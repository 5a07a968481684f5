/*
 * Presents several data sources as one and chooses, on each call, the source named by the current
 * thread's value in DataSourceHolder. Name, ConnectionString and Connect all go through Determine.
 * They use the default source when the thread has no name set, and return null when the name is
 * not registered. Sources are keyed by their own Name, and the first one added becomes the
 * default. SwitchTo sets the thread's name and returns the source that name now resolves to.
 */
using System.Collections.Concurrent;
using System.Data;

namespace belbebex.core.db
{
    public class RoutingDataSource : IDataSource<IDbConnection>
    {
        private readonly ConcurrentDictionary<string, IDataSource<IDbConnection>> _dataSources = new ConcurrentDictionary<string, IDataSource<IDbConnection>>();

        private IDataSource<IDbConnection> _defaultDataSource;

        public RoutingDataSource(IDataSource<IDbConnection> defaultDs) : this(defaultDs, new IDataSource<IDbConnection>[] { })
        { 
        }
        public RoutingDataSource(IDataSource<IDbConnection> defaultDs, params IDataSource<IDbConnection>[] others)
        {
            AddDataSource(defaultDs);
            foreach (var ds in others)
            {
                AddDataSource(ds);
            }
        }

        public string Name
        {
            get { return Determine()?.Name; }
        }

        public string ConnectionString
        {
            get { return Determine()?.ConnectionString; }
        }

        public IDbConnection Connect()
        {
            return Determine()?.Connect();
        }

        private IDataSource<IDbConnection> Determine()
        {
            var dsName = DataSourceHolder.Name;
            if (string.IsNullOrWhiteSpace(dsName))
            {
                return _defaultDataSource;
            }

            IDataSource<IDbConnection> ds;
            if (!_dataSources.TryGetValue(dsName, out ds))
            {
                return null;
            }

            return ds;
        }

        private IDataSource<IDbConnection> AddDataSource(IDataSource<IDbConnection> dataSource)
        {
            if (_defaultDataSource == null)
            {
                _defaultDataSource = dataSource;
            }
            // A later source with an existing Name replaces the earlier entry, but the default
            // reference still points to the first source added.
            return _dataSources.AddOrUpdate(dataSource.Name, dataSource, delegate (string key, IDataSource<IDbConnection> oldValue)
            {
                return dataSource;
            });
        }

        private IDataSource<IDbConnection> RemoveDataSource(string dsName)
        {
            IDataSource<IDbConnection> ds;
            _dataSources.TryRemove(dsName, out ds);

            if (_defaultDataSource == ds)
            {
                _defaultDataSource = null;
            }

            return ds;
        }

        public IDataSource<IDbConnection> SwitchTo(string dsName) {

            // The holder throws ArgumentNullException for a null or blank name before any lookup
            // happens.
            DataSourceHolder.Name = dsName;

            return Determine();
        }
    }
}
