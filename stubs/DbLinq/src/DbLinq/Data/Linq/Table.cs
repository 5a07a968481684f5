// DbLinq 替身（DbLinq 无包可取）：Table<T>，可用普通 LINQ 查询的表，以及登记插入、删除的入口。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DbLinq.Data.Linq
{
    /// <summary>
    /// 一个实体类型的表。查询在枚举时才到数据库执行，返回的实体由上下文跟踪。
    /// </summary>
    public sealed class Table<TEntity> : IOrderedQueryable<TEntity>, ITableSource where TEntity : class
    {
        private readonly DataContext _context;
        private readonly QueryProvider _provider;

        internal Table(DataContext context)
        {
            _context = context;
            _provider = new QueryProvider();
        }

        Type IQueryable.ElementType
        {
            get { return typeof(TEntity); }
        }

        Expression IQueryable.Expression
        {
            get { return Expression.Constant(this); }
        }

        IQueryProvider IQueryable.Provider
        {
            get { return _provider; }
        }

        DataContext ITableSource.Context
        {
            get { return _context; }
        }

        Type ITableSource.EntityType
        {
            get { return typeof(TEntity); }
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return Load(null, new List<object>()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private List<TEntity> Load(string where, List<object> values)
        {
            return _context.GetEntityTable(typeof(TEntity)).Load(_context, where, values).Cast<TEntity>().ToList();
        }

        IQueryable ITableSource.Query(string where, List<object> values)
        {
            return Load(where, values).AsQueryable();
        }

        public void InsertOnSubmit(TEntity entity)
        {
            _context.AddInsert(entity);
        }

        public void InsertAllOnSubmit<TSubEntity>(IEnumerable<TSubEntity> entities) where TSubEntity : TEntity
        {
            foreach (TSubEntity entity in entities.ToList())
            {
                _context.AddInsert(entity);
            }
        }

        public void DeleteOnSubmit(TEntity entity)
        {
            _context.AddDelete(entity);
        }

        /// <summary>
        /// 传入查询时先执行它，再登记查到的每个实体。
        /// </summary>
        public void DeleteAllOnSubmit<TSubEntity>(IEnumerable<TSubEntity> entities) where TSubEntity : TEntity
        {
            foreach (TSubEntity entity in entities.ToList())
            {
                _context.AddDelete(entity);
            }
        }
    }

    /// <summary>
    /// 查询改写时用来认出表的内部接口。
    /// </summary>
    internal interface ITableSource
    {
        DataContext Context { get; }

        Type EntityType { get; }

        /// <summary>
        /// 读出满足 SQL 条件（为 null 时全部）的实体，作为 LINQ to Objects 的数据源。
        /// </summary>
        IQueryable Query(string where, List<object> values);
    }
}
