/*
 * Gives services a base that holds a required data source and a logger named after the concrete
 * subclass, and offers two ways to get an open connection: from the data source, or from a SQLite
 * connection string. Disposal only marks the instance as disposed; subclasses override
 * Dispose(bool) to release their own resources.
 */
using System;
using System.Data;
using log4net;
using belbebex.core.db;
using belbebex.core.exception;
using belbebex.core.mvc.services;
using belbebex.pos.utils;
using SQLiteConnection = System.Data.SQLite.SQLiteConnection;

namespace belbebex.pos.services
{
    public abstract class CrudService : IService, IDisposable
    {
        private bool _disposed = false;
        protected readonly IDataSource<IDbConnection> dataSource;
        protected readonly ILog logger;

        protected CrudService(IDataSource<IDbConnection> dataSource)
        {
            ThrowHelper.ThrowIfNull(dataSource, "dataSource");
            logger = LogManager.GetLogger(GetType());
            this.dataSource = dataSource;
        }

        #region Dispose
        ~CrudService()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed) return;
            _disposed = true;
        }
        #endregion

        protected virtual IDbConnection Connect()
        {
            return dataSource.Connect();
        }

        protected virtual IDbConnection Connect(string connectionStr)
        {
            // A null or blank string returns null instead of throwing, so callers must check the
            // result; any connection returned is open, and the caller must close it.
            if (string.IsNullOrWhiteSpace(connectionStr)) return null;
            IDbConnection conn = new SQLiteConnection(connectionStr);
            if (conn.State == ConnectionState.Closed) conn.Open();
            return conn;
        }
    }
}
