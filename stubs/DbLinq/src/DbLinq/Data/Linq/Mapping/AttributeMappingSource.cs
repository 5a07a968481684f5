// DbLinq 替身（DbLinq 无包可取）：按实体类上的 System.Data.Linq.Mapping 特性（TableAttribute、
// ColumnAttribute）建立映射模型。与 DbLinq 一样宽松：不像 LINQ to SQL 那样拒绝
// IsDbGenerated 配 AutoSync.Never 之类的写法。
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;
using DbLinq.Sqlite;

namespace DbLinq.Data.Linq.Mapping
{
    /// <summary>
    /// 特性映射来源，DataContext 未给映射时用它。
    /// </summary>
    public class AttributeMappingSource : MappingSource
    {
        protected override MetaModel CreateModel(Type dataContextType)
        {
            return new AttributedMetaModel(this, dataContextType);
        }
    }

    /// <summary>
    /// 一个数据上下文的映射模型：实体类型到表，首次用到时建立。
    /// </summary>
    internal class AttributedMetaModel : MetaModel
    {
        private readonly MappingSource _source;
        private readonly Type _contextType;
        private readonly Dictionary<Type, MetaTable> _tables = new Dictionary<Type, MetaTable>();

        public AttributedMetaModel(MappingSource source, Type contextType)
        {
            _source = source;
            _contextType = contextType;
        }

        public override MappingSource MappingSource => _source;

        public override Type ContextType => _contextType;

        public override string DatabaseName => _contextType.Name;

        public override Type ProviderType => typeof(SqliteVendor);

        /// <summary>
        /// 实体类型对应的表；类型上没有 TableAttribute 时返回 null。
        /// </summary>
        public override MetaTable GetTable(Type rowType)
        {
            lock (_tables)
            {
                MetaTable table;
                if (!_tables.TryGetValue(rowType, out table))
                {
                    var attribute = (TableAttribute)rowType.GetCustomAttributes(typeof(TableAttribute), true).FirstOrDefault();
                    table = attribute == null ? null : new AttributedMetaTable(this, attribute, rowType);
                    _tables.Add(rowType, table);
                }
                return table;
            }
        }

        public override IEnumerable<MetaTable> GetTables()
        {
            lock (_tables)
            {
                return _tables.Values.Where(t => t != null).ToList();
            }
        }

        public override MetaType GetMetaType(Type type)
        {
            MetaTable table = GetTable(type);
            return table == null ? null : table.RowType;
        }

        /// <summary>
        /// 本映射不含存储过程与函数。
        /// </summary>
        public override MetaFunction GetFunction(MethodInfo method)
        {
            return null;
        }

        public override IEnumerable<MetaFunction> GetFunctions()
        {
            return Enumerable.Empty<MetaFunction>();
        }
    }

    internal class AttributedMetaTable : MetaTable
    {
        private readonly MetaModel _model;
        private readonly string _tableName;
        private readonly MetaType _rowType;

        public AttributedMetaTable(MetaModel model, TableAttribute attribute, Type rowType)
        {
            _model = model;
            _tableName = attribute.Name ?? rowType.Name;
            _rowType = new AttributedMetaType(model, this, rowType);
        }

        public override MetaModel Model => _model;

        public override string TableName => _tableName;

        public override MetaType RowType => _rowType;

        // 没有自定义的插入、修改、删除方法
        public override MethodInfo InsertMethod => null;

        public override MethodInfo UpdateMethod => null;

        public override MethodInfo DeleteMethod => null;
    }
}
