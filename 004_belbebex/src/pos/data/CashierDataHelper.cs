/*
 * Builds SQL text for tables mapped by LINQ to SQL: unconditional or filtered DELETE statements,
 * and batched INSERT statements whose values are written as literals. Only the static context's
 * Mapping is read, to find each entity type's table name and persistent columns. GetBatchInsertSQL
 * splits the list into chunks of up to 500 rows. For each chunk, InsertMax500ForAdd writes the
 * INSERT header and first row, and CreateOtherRowsSql appends each further row; both go through
 * ForRowSql. ForRowSql turns one entity into a select of literals in the mapping's column order,
 * so the column list and the values line up.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using belbebex.pos.constant;
using belbebex.pos.data;
using belbebex.pos.model.cashierdb;
using System.Data.Linq.Mapping;
using System.Data.SQLite;
using belbebex.pos.utils;

namespace belbebex.pos.data
{
    public static class CashierDataHelper
    {
        private static readonly CashierDataContext cashierDataContext = new CashierDataContext(new SQLiteConnection(SystemFilePath.DirBin + "/DataBase/BasicInfor.db"));

        private static MetaTable GetMetaTable(Type rowType)
        {
            return cashierDataContext.Mapping.GetTable(rowType);
        }

        /// <summary>
        /// 获取批量删除的SQL
        /// </summary>
        public static string GetBatchDeleteSql<T>() where T : new()
        {
            Type entityType = typeof(T);
            MetaTable meta = GetMetaTable(entityType);

            return "DELETE FROM " + meta.TableName;
        }

        /// <summary>
        /// 根据查询参数，获取批量删除的SQL
        /// </summary>
        /// <param name="queryParams"></param>
        /// <param name="isUnion"></param>
        public static string GetBatchDeleteSqlByParameter<T>(List<string> queryParams, bool isUnion) where T : new()
        {
            Type entityType = typeof(T);
            MetaTable meta = GetMetaTable(entityType);

            // With a null list this condition is always true, so every row of the table is
            // deleted.
            var whereSql = "'1' = '1'";
            if (queryParams != null)
            {
                // isUnion true joins the conditions with AND and false joins them with OR; for
                // ["a=1","b=2"] and true the result is DELETE FROM T WHERE a=1 AND b=2 ;. The
                // conditions are inserted as given, without escaping.
                whereSql = string.Join(isUnion ? " AND " : " OR ", queryParams);
            }

            return "DELETE FROM " + meta.TableName + " WHERE " + whereSql + " ;";
        }

        /// <summary>
        /// 获取批量插入的SQL
        /// </summary>
        /// <param name="list"></param>
        /// <param name="intCanBeNull"></param>
        public static List<string> GetBatchInsertSQL<T>(this List<T> list, bool intCanBeNull = false) where T : class
        {
            List<string> listSql = new List<string>();
            // Each pass starts a new statement at the next multiple of 500: a list of 1200 items
            // gives starts 0, 500 and 1000, and statements of 500, 500 and 200 rows.
            for (int i = 0; i < list.Count; i = i + 500)
            {
                string sql = InsertMax500ForAdd(list, i, intCanBeNull);
                if (!string.IsNullOrEmpty(sql))
                {
                    listSql.Add(sql);
                }
            }
            return listSql;
        }

        private static string InsertMax500ForAdd<T>(List<T> list, int start, bool intCanBeNull = false)
        {
            if (list == null)
            {
                return null;
            }
            if (start >= list.Count)
            {
                throw new ArgumentException("Invalid start value " + start + ", because list has " + list.Count + " items only.");
            }
            // The table and columns come from the runtime type of the first item, and that same
            // type is used to read properties from every row of the chunk.
            Type entityType = list[0].GetType();
            MetaTable meta = GetMetaTable(entityType);
            StringBuilder sb = new StringBuilder();
            sb.Append("INSERT INTO " + meta.TableName);
            // The first row also writes the column list, giving INSERT INTO T(a,b)  select 1,'x';
            // each further row appends UNION all select 2,'y'.
            string tmp = ForRowSql(meta, entityType, list[start], true, intCanBeNull);
            sb.Append(tmp);
            // i counts rows after the first, and the bound list.Count - start stops the last chunk
            // at the list's end: start 1000 in a 1200-item list adds rows 1001 to 1199.
            for (int i = 1; i < 500 && i < list.Count - start; i++)
            {
                sb.Append(CreateOtherRowsSql(list[start + i], meta, entityType, intCanBeNull));
            }
            return sb.ToString();
        }

        private static string CreateOtherRowsSql<T>(T entity, MetaTable meta, Type entityType, bool intCanBeNull = false)
        {
            if (entity == null)
            {
                throw new ArgumentException("Argument t cannot be null");
            }
            return ForRowSql(meta, entityType, entity, false, intCanBeNull);
        }

        private static string ForRowSql<T>(MetaTable meta, Type entityType, T entity, bool isFirstRow = false, bool intCanBeNull = false)
        {
            #region 生成SQL

            StringBuilder sb = new StringBuilder();
            string strFirst = string.Empty;
            if (isFirstRow)
            {
                strFirst += "(";
                sb.Append(" select ");
            }
            else
            {
                // 注意，必须使用UNION ALL，才能提升速度！！
                sb.Append(" UNION all select ");
            }

            // Columns follow PersistentDataMembers order in both the column list and every select,
            // which keeps names and values aligned across the UNION.
            for (int j = 0; j < meta.RowType.PersistentDataMembers.Count; j++)
            {
                var m = meta.RowType.PersistentDataMembers[j];
                // A member with no public property of the same name yields null and then gets the
                // same default as an empty value.
                var info = entityType.GetProperty(m.Name);
                object t = info?.GetValue(entity, null);

                if (isFirstRow)
                {
                    strFirst += m.MappedName;
                    if (j < meta.RowType.PersistentDataMembers.Count - 1)
                    {
                        strFirst += ",";
                    }
                    else
                    {
                        strFirst += ") ";
                    }
                }

                string s = t == null ? "" : t.ToString();
                // Null or empty values get defaults: '' for strings, the current local time for
                // DateTime columns, and 0 or NULL for other types depending on intCanBeNull.
                if (t == null || s == "")
                {
                    if (m.Type == typeof(string))
                    {
                        t = "''";
                    }
                    else if (m.Type == typeof(DateTime?) || m.Type == typeof(DateTime))
                    {
                        t = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    }
                    else
                    {
                        t = intCanBeNull ? null : 0 as object;
                    }
                }
                else if (m.Type == typeof(bool) || m.Type == typeof(bool?))
                {
                    // Booleans are written as the integers 0 and 1.
                    t = (((bool)t == false ? 0 : 1) as object);
                }
                else if (m.Type == typeof(string))
                {
                    // Single quotes are doubled so the value stays one SQL string literal, so it's
                    // becomes 'it''s'.
                    if (s.Contains("'"))
                    {
                        t = s.Replace("'", "''") as object;
                    }
                    t = "'" + t + "'";
                }
                else if (m.Type == typeof(DateTime) || m.Type == typeof(DateTime?))
                {
                    if (s.Contains("'"))
                    {
                        t = s.Replace("'", "''") as object;
                    }
                    // The value is parsed back into a date and written in quotes as yyyy-MM-dd
                    // HH:mm:ss.
                    t = "'" + Convert.ToDateTime(t).ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }

                // Numbers and other types are written using the invariant culture, so their text does
                // not depend on the current culture.
                sb.Append(t == null ? "NULL" : Convert.ToString(t, CultureInfo.InvariantCulture));

                if (j < meta.RowType.PersistentDataMembers.Count - 1)
                {
                    sb.Append(",");
                }
            }

            #endregion

            // strFirst stays empty for rows after the first, so only the first row adds the column
            // list.
            return strFirst + sb;
        }
    }
}
