// DbLinq 替身（DbLinq 无包可取）：Table<T> 的查询提供者。查询执行时，表达式里的每张表换成
// 从数据库读出的实体列表，再交给 LINQ to Objects 求值；直接作用在表上的条件（Where、
// FirstOrDefault、Count、Any 等）中能译成 SQL 的部分先在数据库里过滤，读出的行仍按原条件再筛一遍。
// 行上的 NULL 按 SQL 的意思处理：在 NULL 上调方法、取成员得默认值，不抛空引用异常。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace DbLinq.Data.Linq
{
    internal class QueryProvider : IQueryProvider
    {
        /// <summary>
        /// 带条件参数、可把条件交给数据库先过滤的 Queryable 方法。
        /// </summary>
        private static readonly HashSet<string> FilterMethods = new HashSet<string>
        {
            "Where", "First", "FirstOrDefault", "Single", "SingleOrDefault", "Last", "LastOrDefault", "Any", "Count", "LongCount"
        };

        private static readonly IQueryProvider LinqToObjects = new EnumerableQuery<object>(new object[0]);

        public IQueryable CreateQuery(Expression expression)
        {
            Type elementType = expression.Type.GetInterfaces().Concat(new[] { expression.Type })
                .First(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                .GetGenericArguments()[0];
            return (IQueryable)Activator.CreateInstance(typeof(Query<>).MakeGenericType(elementType), this, expression);
        }

        public IQueryable<TElement> CreateQuery<TElement>(Expression expression)
        {
            return new Query<TElement>(this, expression);
        }

        public object Execute(Expression expression)
        {
            return LinqToObjects.Execute(new TableRewriter().Visit(expression));
        }

        public TResult Execute<TResult>(Expression expression)
        {
            return LinqToObjects.Execute<TResult>(new TableRewriter().Visit(expression));
        }

        /// <summary>
        /// 把表换成读出的实体列表。同一次执行里，不带条件的同一张表只读一次。
        /// </summary>
        private class TableRewriter : ExpressionVisitor
        {
            private readonly Dictionary<ITableSource, Expression> _loaded = new Dictionary<ITableSource, Expression>();

            public override Expression Visit(Expression node)
            {
                ITableSource table = AsTable(node);
                if (table == null)
                {
                    return base.Visit(node);
                }
                Expression loaded;
                if (!_loaded.TryGetValue(table, out loaded))
                {
                    loaded = Loaded(table, null, new List<object>());
                    _loaded.Add(table, loaded);
                }
                return loaded;
            }

            protected override Expression VisitMethodCall(MethodCallExpression node)
            {
                if (node.Method.DeclaringType == typeof(Queryable) && FilterMethods.Contains(node.Method.Name) && node.Arguments.Count == 2)
                {
                    ITableSource table = AsTable(node.Arguments[0]);
                    LambdaExpression predicate = StripQuotes(node.Arguments[1]) as LambdaExpression;
                    if (table != null && predicate != null && predicate.Parameters.Count == 1)
                    {
                        var values = new List<object>();
                        string where = new WhereTranslator(table.Context.GetEntityTable(table.EntityType), predicate.Parameters[0], values).Translate(predicate.Body);
                        if (where != null)
                        {
                            return node.Update(null, new[] { Loaded(table, where, values), Visit(node.Arguments[1]) });
                        }
                    }
                }
                Expression visited = base.VisitMethodCall(node);
                var call = visited as MethodCallExpression;
                return call == null ? visited : NullSafe(call.Object, call);
            }

            protected override Expression VisitMember(MemberExpression node)
            {
                Expression visited = base.VisitMember(node);
                var member = visited as MemberExpression;
                return member == null ? visited : NullSafe(member.Expression, member);
            }

            /// <summary>
            /// 行上取出的对象（如某列的字符串）为 NULL 时，在它上面调方法、取成员得默认值而不抛异常，
            /// 与 SQL 里 NULL 参与运算得 NULL 一致，例如 name.Contains("x") 在 name 为 NULL 的行上为假。
            /// </summary>
            private static Expression NullSafe(Expression target, Expression access)
            {
                if (target == null || target.Type.IsValueType || target is ParameterExpression || access.Type == typeof(void) || !ParameterFinder.Uses(target))
                {
                    return access;
                }
                return Expression.Condition(
                    Expression.ReferenceEqual(target, Expression.Constant(null, target.Type)),
                    Expression.Default(access.Type),
                    access);
            }

            private static Expression Loaded(ITableSource table, string where, List<object> values)
            {
                return Expression.Constant(table.Query(where, values), typeof(IQueryable<>).MakeGenericType(table.EntityType));
            }

            /// <summary>
            /// 不依赖 lambda 参数、值为表的表达式（常量或闭包里的 db.Xxx）求出表；否则返回 null。
            /// </summary>
            private static ITableSource AsTable(Expression node)
            {
                if (node == null || !typeof(ITableSource).IsAssignableFrom(node.Type) || ParameterFinder.Uses(node))
                {
                    return null;
                }
                return (ITableSource)Evaluator.Evaluate(node);
            }

            private static Expression StripQuotes(Expression e)
            {
                while (e.NodeType == ExpressionType.Quote)
                {
                    e = ((UnaryExpression)e).Operand;
                }
                return e;
            }
        }
    }

    /// <summary>
    /// 表上的查询，枚举时执行。
    /// </summary>
    internal class Query<T> : IOrderedQueryable<T>
    {
        private readonly QueryProvider _provider;
        private readonly Expression _expression;

        public Query(QueryProvider provider, Expression expression)
        {
            _provider = provider;
            _expression = expression;
        }

        public Type ElementType
        {
            get { return typeof(T); }
        }

        public Expression Expression
        {
            get { return _expression; }
        }

        public IQueryProvider Provider
        {
            get { return _provider; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _provider.Execute<IEnumerable<T>>(_expression).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// 判断表达式是否用到 lambda 参数。
    /// </summary>
    internal class ParameterFinder : ExpressionVisitor
    {
        private bool _found;

        public static bool Uses(Expression node)
        {
            var finder = new ParameterFinder();
            finder.Visit(node);
            return finder._found;
        }

        protected override Expression VisitParameter(ParameterExpression node)
        {
            _found = true;
            return node;
        }
    }

    /// <summary>
    /// 求出不依赖 lambda 参数的表达式的值：常量与字段、属性链直接取，其余编译执行。
    /// </summary>
    internal static class Evaluator
    {
        public static object Evaluate(Expression node)
        {
            var constant = node as ConstantExpression;
            if (constant != null)
            {
                return constant.Value;
            }
            var member = node as MemberExpression;
            if (member != null)
            {
                object target = member.Expression == null ? null : Evaluate(member.Expression);
                var field = member.Member as FieldInfo;
                if (field != null)
                {
                    return field.GetValue(target);
                }
                var property = member.Member as PropertyInfo;
                if (property != null && property.GetIndexParameters().Length == 0)
                {
                    return property.GetValue(target, null);
                }
            }
            return Expression.Lambda<Func<object>>(Expression.Convert(node, typeof(object))).Compile()();
        }
    }
}
