/*
 * Builds an unconditional delete statement for the table that the LINQ to SQL mapping of a static
 * CashierDataContext assigns to an entity's runtime type.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.SQLite;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb;

namespace belbebex.pos.data
{
    public static class CashierDataExtensions
    {
        private static CashierDataContext cashierDataContext = new CashierDataContext(new SQLiteConnection(SystemFilePath.DirBin + "/DataBase/BasicInfor.db"));

        public static MetaTable GetMetaTable(Type rowType)
        {
            return cashierDataContext.Mapping.GetTable(rowType);
        }

        /// <summary>
        /// 获取删除整表的SQL
        /// </summary>
        public static string GetDeleteAllSql<T>(this T table) where T : class
        {
            // The runtime type of the passed object picks the table, not the generic argument T.
            MetaTable meta = GetMetaTable(table.GetType());

            return "delete from " + meta.TableName;
        }
    }
}
