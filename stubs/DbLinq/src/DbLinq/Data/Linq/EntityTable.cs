// DbLinq 替身（DbLinq 无包可取）：一个实体类型对应的表——列映射、读出行到实体、
// 已读实体的跟踪（按主键的身份表与列值快照），以及 INSERT/UPDATE/DELETE 语句。
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Linq.Mapping;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DbLinq.Data.Linq
{
    internal class EntityTable
    {
        private readonly MetaTable _meta;
        private readonly MetaDataMember[] _columns;
        private readonly int[] _keys;

        /// <summary>主键值到实体：同一行在一个上下文里只对应一个对象。</summary>
        private readonly Dictionary<object[], object> _identity = new Dictionary<object[], object>(new KeyComparer());

        /// <summary>已跟踪实体读出（或写入）时的列值。</summary>
        private readonly ConditionalWeakTable<object, object[]> _snapshots = new ConditionalWeakTable<object, object[]>();

        public EntityTable(MetaTable meta)
        {
            _meta = meta;
            _columns = meta.RowType.PersistentDataMembers.Where(m => !m.IsAssociation).ToArray();
            _keys = Enumerable.Range(0, _columns.Length).Where(i => _columns[i].IsPrimaryKey).ToArray();
        }

        public string TableName
        {
            get { return QuoteName(_meta.TableName); }
        }

        public MetaDataMember[] Columns
        {
            get { return _columns; }
        }

        /// <summary>
        /// 读出表中（满足 where 条件的）行；已跟踪的行返回原有对象。表里还没有的映射列
        /// （例如升级步骤之后才加的列）读作 NULL，成员取默认值。
        /// </summary>
        public List<object> Load(DataContext context, string where, List<object> values)
        {
            return context.Run(() =>
            {
                var present = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                var args = new List<object>();
                string table = DataContext.AddParameter(args, _meta.TableName.Split('.').Last().Trim('"', '[', ']'));
                using (DbCommand cmd = context.CreateCommand("SELECT name FROM pragma_table_info(" + table + ")", args, context.ActiveTransaction))
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        present.Add(reader.GetString(0));
                    }
                }
                // A mapped column missing from the table is selected as NULL here, whereas LINQ to
                // SQL names every mapped column, so such a query fails in the database.
                string sql = "SELECT " + string.Join(", ", _columns.Select(c => present.Contains(c.MappedName) ? QuoteName(c.MappedName) : "NULL")) + " FROM " + TableName;
                if (!string.IsNullOrEmpty(where))
                {
                    sql += " WHERE " + where;
                }
                var result = new List<object>();
                using (DbCommand cmd = context.CreateCommand(sql, values, context.ActiveTransaction))
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new object[_columns.Length];
                        for (int i = 0; i < row.Length; i++)
                        {
                            row[i] = FromDbValue(ReadValue(reader, i, _columns[i].Type), _columns[i].Type);
                        }
                        result.Add(Materialize(row));
                    }
                }
                return result;
            });
        }

        private object Materialize(object[] row)
        {
            object entity;
            object[] key = _keys.Select(i => row[i]).ToArray();
            if (_keys.Length > 0 && _identity.TryGetValue(key, out entity))
            {
                return entity;
            }
            entity = Activator.CreateInstance(_meta.RowType.Type, true);
            for (int i = 0; i < row.Length; i++)
            {
                _columns[i].StorageAccessor.SetBoxedValue(ref entity, row[i]);
            }
            Attach(entity);
            return entity;
        }

        private object[] GetValues(object entity)
        {
            return _columns.Select(c => c.StorageAccessor.GetBoxedValue(entity)).ToArray();
        }

        /// <summary>
        /// 开始（或重新）跟踪实体：记下当前列值。没有主键的表不跟踪，同 LINQ to SQL。
        /// </summary>
        public void Attach(object entity)
        {
            if (_keys.Length == 0)
            {
                return;
            }
            Detach(entity);
            object[] values = GetValues(entity);
            _identity[_keys.Select(i => values[i]).ToArray()] = entity;
            _snapshots.Add(entity, values);
        }

        public void Detach(object entity)
        {
            object[] old;
            if (_snapshots.TryGetValue(entity, out old))
            {
                _identity.Remove(_keys.Select(i => old[i]).ToArray());
                _snapshots.Remove(entity);
            }
        }

        /// <summary>
        /// 列值与快照不同的已跟踪实体。
        /// </summary>
        public IEnumerable<object> GetModified()
        {
            foreach (object entity in _identity.Values)
            {
                object[] old;
                if (_snapshots.TryGetValue(entity, out old) && ChangedColumns(entity, old).Any())
                {
                    yield return entity;
                }
            }
        }

        private IEnumerable<int> ChangedColumns(object entity, object[] old)
        {
            object[] values = GetValues(entity);
            return Enumerable.Range(0, values.Length).Where(i => !ValueEquals(values[i], old[i]));
        }

        /// <summary>
        /// INSERT 一行。由数据库生成的单列主键未赋值时不写，插入后按 last_insert_rowid() 读回填入实体；
        /// 组合主键中标为数据库生成的列照常写入。
        /// </summary>
        public void Insert(DataContext context, DbTransaction tran, object entity)
        {
            object[] values = GetValues(entity);
            var names = new List<string>();
            var parameters = new List<string>();
            var args = new List<object>();
            MetaDataMember generated = null;
            for (int i = 0; i < _columns.Length; i++)
            {
                if (_columns[i].IsDbGenerated && IsDefault(values[i]) && _keys.Length == 1 && _keys[0] == i)
                {
                    generated = _columns[i];
                    continue;
                }
                names.Add(QuoteName(_columns[i].MappedName));
                parameters.Add(DataContext.AddParameter(args, values[i]));
            }
            string sql = names.Count == 0
                ? "INSERT INTO " + TableName + " DEFAULT VALUES"
                : "INSERT INTO " + TableName + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", parameters) + ")";
            using (DbCommand cmd = context.CreateCommand(sql, args, tran))
            {
                cmd.ExecuteNonQuery();
            }
            if (generated == null)
            {
                return;
            }
            string select = "SELECT " + QuoteName(generated.MappedName) + " FROM " + TableName + " WHERE rowid = last_insert_rowid()";
            using (DbCommand cmd = context.CreateCommand(select, new List<object>(), tran))
            {
                generated.StorageAccessor.SetBoxedValue(ref entity, FromDbValue(cmd.ExecuteScalar(), generated.Type));
            }
        }

        /// <summary>
        /// UPDATE 改过的列，按读出时的主键定位。
        /// </summary>
        public void Update(DataContext context, DbTransaction tran, object entity)
        {
            object[] old;
            _snapshots.TryGetValue(entity, out old);
            object[] values = GetValues(entity);
            var args = new List<object>();
            string set = string.Join(", ", ChangedColumns(entity, old).Select(i => QuoteName(_columns[i].MappedName) + " = " + DataContext.AddParameter(args, values[i])));
            string sql = "UPDATE " + TableName + " SET " + set + " WHERE " + KeyCondition(old, args);
            using (DbCommand cmd = context.CreateCommand(sql, args, tran))
            {
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 按主键 DELETE 一行；已跟踪的实体按读出时的主键定位。
        /// </summary>
        public void Delete(DataContext context, DbTransaction tran, object entity)
        {
            if (_keys.Length == 0)
            {
                throw new InvalidOperationException("表 " + _meta.TableName + " 没有主键，无法删除行。");
            }
            object[] old;
            if (!_snapshots.TryGetValue(entity, out old))
            {
                old = GetValues(entity);
            }
            var args = new List<object>();
            string sql = "DELETE FROM " + TableName + " WHERE " + KeyCondition(old, args);
            using (DbCommand cmd = context.CreateCommand(sql, args, tran))
            {
                cmd.ExecuteNonQuery();
            }
        }

        private string KeyCondition(object[] values, List<object> args)
        {
            return string.Join(" AND ", _keys.Select(i => QuoteName(_columns[i].MappedName) + " = " + DataContext.AddParameter(args, values[i])));
        }

        /// <summary>
        /// 给名字加引号；“main.X”这样带库名的名字分段加。
        /// </summary>
        internal static string QuoteName(string name)
        {
            return string.Join(".", name.Split('.').Select(part => "\"" + part.Trim('"', '[', ']') + "\""));
        }

        private static bool IsDefault(object value)
        {
            return value == null || (value.GetType().IsValueType && value.Equals(Activator.CreateInstance(value.GetType())));
        }

        private static bool ValueEquals(object a, object b)
        {
            if (a is byte[] && b is byte[])
            {
                return ((byte[])a).SequenceEqual((byte[])b);
            }
            return Equals(a, b);
        }

        /// <summary>
        /// 读出一列的值。字符串成员读文本原样；System.Data.SQLite 按列的声明类型转不了的值
        /// （如 DATETIME 列里的 0 或空串）读其存储的原值。
        /// </summary>
        private static object ReadValue(DbDataReader reader, int i, Type type)
        {
            var sqlite = reader as SQLiteDataReader;
            if (sqlite != null && type == typeof(string) && sqlite.GetFieldAffinity(i) == TypeAffinity.Text)
            {
                return sqlite.GetString(i);
            }
            try
            {
                return reader.GetValue(i);
            }
            catch (FormatException) when (sqlite != null)
            {
                switch (sqlite.GetFieldAffinity(i))
                {
                    case TypeAffinity.Int64:
                        return sqlite.GetInt64(i);
                    case TypeAffinity.Double:
                        return sqlite.GetDouble(i);
                    case TypeAffinity.Text:
                        return sqlite.GetString(i);
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// 把数据库读出的值转成成员的类型。NULL，以及不成日期的值读到日期成员，
        /// 在不可空的值类型上取默认值，否则为 null。
        /// </summary>
        internal static object FromDbValue(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target == typeof(DateTime) && !(value is DateTime))
            {
                DateTime date;
                value = value is string && DateTime.TryParse((string)value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? (object)date : null;
            }
            if (value == null || value is DBNull)
            {
                return type.IsValueType && target == type ? Activator.CreateInstance(type) : null;
            }
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            if (target.IsEnum)
            {
                return value is string
                    ? Enum.Parse(target, (string)value)
                    : Enum.ToObject(target, Convert.ChangeType(value, Enum.GetUnderlyingType(target), CultureInfo.InvariantCulture));
            }
            if (target == typeof(bool) && value is string)
            {
                string text = (string)value;
                return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
            }
            if (target == typeof(Guid))
            {
                return value is byte[] ? new Guid((byte[])value) : new Guid(value.ToString());
            }
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 主键值数组按元素比较。
        /// </summary>
        private class KeyComparer : IEqualityComparer<object[]>
        {
            public bool Equals(object[] x, object[] y)
            {
                return x.Length == y.Length && x.Zip(y, ValueEquals).All(same => same);
            }

            public int GetHashCode(object[] key)
            {
                return key.Aggregate(17, (hash, v) => hash * 31 + (v == null ? 0 : v.GetHashCode()));
            }
        }
    }
}
