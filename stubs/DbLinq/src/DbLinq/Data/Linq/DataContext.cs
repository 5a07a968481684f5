// DbLinq 替身（DbLinq 无包可取，Mono 的 System.Data.Linq 只认 SQL Server）：
// 在 System.Data.SQLite 上实现调用方用到的 DataContext 成员——取表、执行 SQL 命令、
// 变更跟踪，以及把插入、修改、删除写回数据库的 SubmitChanges。
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SQLite;
using System.Linq;
using System.Text.RegularExpressions;
using DbLinq.Sqlite;
using DbLinq.Vendor;

namespace DbLinq.Data.Linq
{
    /// <summary>
    /// 数据上下文：映射取自实体类上的 TableAttribute/ColumnAttribute，SQL 按 SQLite 的写法生成，
    /// 值一律作为参数传给数据库。
    /// </summary>
    public class DataContext : IDisposable
    {
        /// <summary>未给映射时共用的特性映射（模型按上下文类型缓存）。</summary>
        private static readonly MappingSource DefaultMapping = new DbLinq.Data.Linq.Mapping.AttributeMappingSource();

        private readonly bool _ownsConnection;
        private readonly Dictionary<Type, object> _tables = new Dictionary<Type, object>();
        private readonly Dictionary<Type, EntityTable> _entityTables = new Dictionary<Type, EntityTable>();

        /// <summary>待插入、待删除的实体，按登记的先后排列。</summary>
        private readonly List<object> _inserts = new List<object>();
        private readonly List<object> _deletes = new List<object>();

        public DataContext(string connectionString)
            : this(connectionString, DefaultMapping)
        {
        }

        /// <summary>
        /// 参数是连接串；不含“=”时当作数据库文件的路径。连接由本上下文创建，也由它释放。
        /// </summary>
        public DataContext(string fileOrServerOrConnection, MappingSource mapping)
            : this(new SQLiteConnection(fileOrServerOrConnection.Contains("=") ? fileOrServerOrConnection : "Data Source=" + fileOrServerOrConnection), mapping, new SqliteVendor())
        {
            _ownsConnection = true;
        }

        public DataContext(IDbConnection connection, MappingSource mapping)
            : this(connection, mapping, new SqliteVendor())
        {
        }

        public DataContext(IDbConnection connection, IVendor vendor)
            : this(connection, DefaultMapping, vendor)
        {
        }

        /// <summary>
        /// 连接归调用方所有：何时打开、关闭由调用方决定；关着的连接在每次操作时临时打开再关上。
        /// </summary>
        public DataContext(IDbConnection connection, MappingSource mapping, IVendor vendor)
        {
            // The vendor argument is ignored, and SQL is always written for SQLite, unlike
            // DbLinq's DataContext, which builds its SQL through the given vendor.
            Connection = (DbConnection)connection;
            Mapping = mapping.GetModel(GetType());
        }

        public DbConnection Connection { get; private set; }

        /// <summary>
        /// 调用方的事务：设置后查询、命令和 SubmitChanges 都在其中执行，提交或回滚由调用方负责。
        /// </summary>
        public DbTransaction Transaction { get; set; }

        /// <summary>
        /// 调用方的事务，尚未提交、回滚或释放时；已结束的事务不再用于后续命令。
        /// </summary>
        internal DbTransaction ActiveTransaction
        {
            get
            {
                try
                {
                    return Transaction != null && Transaction.Connection != null ? Transaction : null;
                }
                catch (ObjectDisposedException)
                {
                    return null;
                }
            }
        }

        public MetaModel Mapping { get; private set; }

        public Table<TEntity> GetTable<TEntity>() where TEntity : class
        {
            object table;
            if (!_tables.TryGetValue(typeof(TEntity), out table))
            {
                table = new Table<TEntity>(this);
                _tables.Add(typeof(TEntity), table);
            }
            return (Table<TEntity>)table;
        }

        internal EntityTable GetEntityTable(Type entityType)
        {
            EntityTable table;
            if (!_entityTables.TryGetValue(entityType, out table))
            {
                table = new EntityTable(Mapping.GetTable(entityType));
                _entityTables.Add(entityType, table);
            }
            return table;
        }

        internal void AddInsert(object entity)
        {
            if (!ContainsEntity(_inserts, entity))
            {
                _inserts.Add(entity);
            }
        }

        internal void AddDelete(object entity)
        {
            // 尚未写入数据库的实体，删除就是撤销插入
            int index = _inserts.FindIndex(e => ReferenceEquals(e, entity));
            if (index >= 0)
            {
                _inserts.RemoveAt(index);
                return;
            }
            if (!ContainsEntity(_deletes, entity))
            {
                _deletes.Add(entity);
            }
        }

        /// <summary>
        /// 实体按引用比较：实体类可能自己重写了 Equals。
        /// </summary>
        private static bool ContainsEntity(List<object> list, object entity)
        {
            return list.Exists(e => ReferenceEquals(e, entity));
        }

        /// <summary>
        /// 执行一条 SQL 命令，返回受影响的行数；查询（select，调用方用它取记录数）返回第一行第一列。
        /// 命令中的 {0}、{1}… 换成对应参数。
        /// </summary>
        public int ExecuteCommand(string command, params object[] parameters)
        {
            var values = new List<object>();
            string sql = command;
            if (parameters != null && parameters.Length > 0)
            {
                sql = Regex.Replace(command, @"\{(\d+)\}", m => AddParameter(values, parameters[int.Parse(m.Groups[1].Value)]));
            }
            return Run(() =>
            {
                using (var cmd = CreateCommand(sql, values, ActiveTransaction))
                {
                    // Unlike LINQ to SQL, whose ExecuteCommand returns the row count from
                    // ExecuteNonQuery, a command that begins with select returns its first cell
                    // converted to int here, and 0 when there is no row.
                    return Regex.IsMatch(sql, @"^\s*select\b", RegexOptions.IgnoreCase) ? Convert.ToInt32(cmd.ExecuteScalar()) : cmd.ExecuteNonQuery();
                }
            });
        }

        /// <summary>
        /// 待提交的变更：待插入、待删除的实体，以及列值与读出时不同的已跟踪实体。
        /// </summary>
        public ChangeSet GetChangeSet()
        {
            var updates = new List<object>();
            foreach (var table in _entityTables.Values)
            {
                updates.AddRange(table.GetModified().Where(e => !ContainsEntity(_deletes, e)));
            }
            return new ChangeSet(_inserts.ToList(), updates, _deletes.ToList());
        }

        public void SubmitChanges()
        {
            SubmitChanges(ConflictMode.FailOnFirstConflict);
        }

        /// <summary>
        /// 依次写入删除、插入、修改。没有调用方事务时自开一个事务，全部成功才提交。
        /// 按主键更新与删除，不做并发冲突检查，故 failureMode 不影响结果。
        /// </summary>
        public void SubmitChanges(ConflictMode failureMode)
        {
            ChangeSet changes = GetChangeSet();
            if (changes.Inserts.Count == 0 && changes.Updates.Count == 0 && changes.Deletes.Count == 0)
            {
                return;
            }
            Run(() =>
            {
                DbTransaction callers = ActiveTransaction;
                if (callers != null)
                {
                    Write(changes, callers);
                    return 0;
                }
                // 自开的事务未提交就释放即回滚
                using (DbTransaction own = Connection.BeginTransaction())
                {
                    Write(changes, own);
                    own.Commit();
                }
                return 0;
            });

            // 写入成功后才更新跟踪状态，失败时变更仍待提交；与写入同序，先放下删掉的旧行
            foreach (var entity in changes.Deletes)
            {
                GetEntityTable(entity.GetType()).Detach(entity);
            }
            foreach (var entity in changes.Inserts)
            {
                GetEntityTable(entity.GetType()).Attach(entity);
            }
            foreach (var entity in changes.Updates)
            {
                GetEntityTable(entity.GetType()).Attach(entity);
            }
            _inserts.Clear();
            _deletes.Clear();
        }

        private void Write(ChangeSet changes, DbTransaction tran)
        {
            // 先删：调用方删掉旧行、再插入带同一主键的新行（同步时按云端 id 替换本地行）
            foreach (var entity in changes.Deletes)
            {
                GetEntityTable(entity.GetType()).Delete(this, tran, entity);
            }
            foreach (var entity in changes.Inserts)
            {
                GetEntityTable(entity.GetType()).Insert(this, tran, entity);
            }
            foreach (var entity in changes.Updates)
            {
                GetEntityTable(entity.GetType()).Update(this, tran, entity);
            }
        }

        /// <summary>
        /// 在打开的连接上执行操作；连接原先关着则执行完再关上。
        /// </summary>
        internal T Run<T>(Func<T> action)
        {
            bool opened = false;
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
                opened = true;
            }
            try
            {
                return action();
            }
            finally
            {
                if (opened)
                {
                    Connection.Close();
                }
            }
        }

        internal DbCommand CreateCommand(string sql, IList<object> values, DbTransaction transaction)
        {
            DbCommand cmd = Connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Transaction = transaction;
            for (int i = 0; i < values.Count; i++)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                p.Value = ToDbValue(values[i]);
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        /// <summary>
        /// 登记一个参数值，返回它在 SQL 中的名字。
        /// </summary>
        internal static string AddParameter(List<object> values, object value)
        {
            values.Add(value);
            return "@p" + (values.Count - 1);
        }

        private static object ToDbValue(object value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }
            if (value is Enum)
            {
                return Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
            }
            if (value is char)
            {
                return value.ToString();
            }
            return value;
        }

        public void Dispose()
        {
            if (_ownsConnection)
            {
                Connection.Dispose();
            }
        }
    }
}
