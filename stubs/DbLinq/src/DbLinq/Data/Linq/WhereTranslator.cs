// DbLinq 替身（DbLinq 无包可取）：把查询条件中能照搬成 SQL 的部分译成 WHERE 子句。
// 只译 AND 连接的“列 比较 值”：整数列的 =、<、<=、>、>=，文本列与非空字符串的 =。
// 译不了的部分不进 SQL，所以数据库返回的行不少于原条件所要的，随后仍按原条件在内存里筛。
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;

namespace DbLinq.Data.Linq
{
    internal class WhereTranslator
    {
        private static readonly Dictionary<ExpressionType, string> Operators = new Dictionary<ExpressionType, string>
        {
            { ExpressionType.Equal, "=" },
            { ExpressionType.LessThan, "<" },
            { ExpressionType.LessThanOrEqual, "<=" },
            { ExpressionType.GreaterThan, ">" },
            { ExpressionType.GreaterThanOrEqual, ">=" },
        };

        private static readonly Dictionary<ExpressionType, ExpressionType> Flipped = new Dictionary<ExpressionType, ExpressionType>
        {
            { ExpressionType.Equal, ExpressionType.Equal },
            { ExpressionType.LessThan, ExpressionType.GreaterThan },
            { ExpressionType.LessThanOrEqual, ExpressionType.GreaterThanOrEqual },
            { ExpressionType.GreaterThan, ExpressionType.LessThan },
            { ExpressionType.GreaterThanOrEqual, ExpressionType.LessThanOrEqual },
        };

        private static readonly HashSet<Type> IntegerTypes = new HashSet<Type>
        {
            typeof(byte), typeof(sbyte), typeof(short), typeof(ushort), typeof(int), typeof(uint), typeof(long)
        };

        private readonly EntityTable _table;
        private readonly ParameterExpression _row;
        private readonly List<object> _values;

        public WhereTranslator(EntityTable table, ParameterExpression row, List<object> values)
        {
            _table = table;
            _row = row;
            _values = values;
        }

        /// <summary>
        /// 返回 WHERE 子句；一处也译不了时返回 null。
        /// </summary>
        public string Translate(Expression body)
        {
            if (body.NodeType == ExpressionType.AndAlso)
            {
                var and = (BinaryExpression)body;
                string left = Translate(and.Left);
                string right = Translate(and.Right);
                return left == null ? right : right == null ? left : left + " AND " + right;
            }
            var compare = body as BinaryExpression;
            if (compare == null || !Operators.ContainsKey(compare.NodeType))
            {
                return null;
            }
            ExpressionType op = compare.NodeType;
            MetaDataMember column = Column(compare.Left);
            Expression other = compare.Right;
            if (column == null)
            {
                column = Column(compare.Right);
                other = compare.Left;
                op = Flipped[op];
            }
            if (column == null || ParameterFinder.Uses(other))
            {
                return null;
            }
            object value = Evaluator.Evaluate(other);
            if (!Comparable(column, value, op))
            {
                return null;
            }
            object parameter = value is string ? value : Convert.ToInt64(value);
            return EntityTable.QuoteName(column.MappedName) + " " + Operators[op] + " " + DataContext.AddParameter(_values, parameter);
        }

        /// <summary>
        /// 表达式是本行的某个映射列（可带类型转换）时返回该列。
        /// </summary>
        private MetaDataMember Column(Expression e)
        {
            // 只越过不丢值的转换：可空提升、枚举转成其整数、整数转成 long
            while (e.NodeType == ExpressionType.Convert)
            {
                Type from = Plain(((UnaryExpression)e).Operand.Type);
                Type to = Plain(e.Type);
                if (from != to && to != typeof(long))
                {
                    return null;
                }
                e = ((UnaryExpression)e).Operand;
            }
            var member = e as MemberExpression;
            if (member == null || member.Expression != _row)
            {
                return null;
            }
            return _table.Columns.FirstOrDefault(c => c.Member.Name == member.Member.Name);
        }

        /// <summary>
        /// 列与值的比较在 SQLite 里与在 C# 里结果一样时才译：
        /// 整数列（列类型含 INT）与整数值，文本列（含 CHAR、TEXT、CLOB）与非空字符串的相等。
        /// </summary>
        private static bool Comparable(MetaDataMember column, object value, ExpressionType op)
        {
            if (value == null)
            {
                return false;
            }
            string dbType = (column.DbType ?? string.Empty).ToUpperInvariant();
            Type type = Plain(column.Type);
            Type valueType = Plain(value.GetType());
            if (IntegerTypes.Contains(type))
            {
                return dbType.Contains("INT") && IntegerTypes.Contains(valueType);
            }
            if (type == typeof(string))
            {
                return op == ExpressionType.Equal && value is string && !dbType.Contains("INT")
                    && (dbType.Contains("CHAR") || dbType.Contains("TEXT") || dbType.Contains("CLOB"));
            }
            return false;
        }

        /// <summary>
        /// 去掉可空，枚举换成其整数类型。
        /// </summary>
        private static Type Plain(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsEnum ? Enum.GetUnderlyingType(type) : type;
        }
    }
}
