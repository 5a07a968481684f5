/*
 * Runs DatabaseCreator.CreateIfMissing against a private temp Database folder that holds copies of
 * the shipped scripts. It must build both databases with their base tables. A second call on an
 * existing file must return false and keep its data. A name with no script must throw
 * FileNotFoundException and leave no file. Scalar opens a new connection for each check, so every
 * check reads what is on disk.
 */
using System;
using System.Data.SQLite;
using System.IO;
using belbebex.app.galvivio.application;
using Xunit;

namespace belbebex.tests.Startup
{
    /// <summary>
    /// The till's first start: Database/BasicInfor.db and BasicInforForOrder.db are created from the
    /// schema scripts shipped beside the till (copied here from the test's output folder).
    /// </summary>
    public class DatabaseStartupTests : IDisposable
    {
        /// <summary>
        /// The Guid folder holds a Database subfolder, and Dispose deletes the Guid folder one
        /// level up.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "till-startup-" + Guid.NewGuid().ToString("N"), "Database");

        public DatabaseStartupTests()
        {
            Directory.CreateDirectory(_dir);
            foreach (var name in new[] { "BasicInfor.sql", "BasicInforForOrder.sql" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", name), Path.Combine(_dir, name));
            }
        }

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            // Pools are cleared first so no pooled connection keeps a file open; a delete that
            // still fails with IOException is ignored.
            try { Directory.Delete(Path.GetDirectoryName(_dir), true); } catch (IOException) { }
        }

        private static long Scalar(string dbPath, string sql)
        {
            // FailIfMissing makes a wrong path throw instead of quietly creating a new empty
            // database.
            using (var conn = new SQLiteConnection("Data Source=" + dbPath + ";FailIfMissing=True"))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    // count(*) gives a long; the insert returns no row, so ExecuteScalar gives
                    // null and Convert.ToInt64 turns it into 0.
                    return Convert.ToInt64(cmd.ExecuteScalar());
                }
            }
        }

        [Fact]
        public void FirstStartCreatesBothDatabasesAndLeavesThemAloneAfterwards()
        {
            string basic = Path.Combine(_dir, "BasicInfor.db");
            string order = Path.Combine(_dir, "BasicInforForOrder.db");

            Assert.True(DatabaseCreator.CreateIfMissing(basic));
            Assert.True(DatabaseCreator.CreateIfMissing(order));

            // The base tables the upgrade steps alter exist.
            foreach (var table in new[] { "Goods", "PosOpt", "Pos_Employee", "Pos_Payment", "Branch", "Category", "Pos_Sale" })
            {
                Assert.Equal(1L, Scalar(basic, "select count(*) from sqlite_master where type='table' and name='" + table + "'"));
            }
            Assert.Equal(1L, Scalar(order, "select count(*) from sqlite_master where type='table' and name='Pos_Order_Info'"));

            // A second start keeps what the till wrote.
            Scalar(basic, "insert into PosOpt (Ftype, OptName, OptValue) values ('1', 'Client_Id', 'abc')");
            Assert.False(DatabaseCreator.CreateIfMissing(basic));
            Assert.Equal(1L, Scalar(basic, "select count(*) from PosOpt where OptName='Client_Id'"));
        }

        [Fact]
        public void MissingSchemaFailsWithoutLeavingAnEmptyDatabase()
        {
            string db = Path.Combine(_dir, "NoSchema.db");

            // Only BasicInfor.sql and BasicInforForOrder.sql were copied, so no script exists for
            // NoSchema.db.
            Assert.Throws<FileNotFoundException>(() => DatabaseCreator.CreateIfMissing(db));
            Assert.False(File.Exists(db));
        }
    }
}
