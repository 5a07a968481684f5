/*
 * Exercises SQLite data sources from belbebex.core.db on files in a temporary directory made for
 * each test instance. One test registers a source under a unique name, creates and fills a table
 * through DataSourcesManager.Connect, then reads it back through a second connection. Another
 * checks the errors for a source with no settings and for a null path. The last checks that
 * RoutingDataSource's choice of source holds only on the thread that made it.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using belbebex.core.db;
using belbebex.core.db.sqlite;
using Xunit;

namespace belbebex.tests.Core
{
    /// <summary>
    /// belbebex.core.db: SQLite data sources registered in DataSourcesManager, on temporary files.
    /// </summary>
    public class SqliteDataSourceTests : IDisposable
    {
        /// <summary>
        /// Each test class instance gets its own directory, so tests share no database files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "belbebex-core-db-" + Guid.NewGuid().ToString("N"));

        public SqliteDataSourceTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // Pooled connections are cleared first so that none keeps a file in the directory
            // open.
            SQLiteConnection.ClearAllPools();
            // A delete that still fails is ignored, so cleanup never fails a test.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        [Fact]
        public void RegisteredSourceRunsAParameterisedQueryOnANewFile()
        {
            // DataSourcesManager is used through static calls, so a unique name keeps this
            // registration apart from any other test's.
            var name = "basic-" + Guid.NewGuid().ToString("N");
            var path = Path.Combine(_dir, "BasicInfor.db");
            DataSourcesManager.AddDataSource(name, new SqliteDataSource(name, path));

            using (var conn = DataSourcesManager.Connect(name))
            {
                // Connect hands back a connection that is already open.
                Assert.Equal(ConnectionState.Open, conn.State);
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "create table goods (code text primary key, name text, price real)";
                    cmd.ExecuteNonQuery();
                }

                foreach (var row in new[] { new object[] { "6901", "可乐", 3.5 }, new object[] { "6902", "雪碧", 3.0 } })
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "insert into goods (code, name, price) values (@code, @name, @price)";
                        cmd.Parameters.Add(new SQLiteParameter("@code", row[0]));
                        cmd.Parameters.Add(new SQLiteParameter("@name", row[1]));
                        cmd.Parameters.Add(new SQLiteParameter("@price", row[2]));
                        cmd.ExecuteNonQuery();
                    }
                }
            }

            // The file exists only after the first connection, so connecting created it.
            Assert.True(File.Exists(path));
            using (var conn = DataSourcesManager.GetDataSource(name).Connect())
            using (var cmd = conn.CreateCommand())
            {
                // Only 可乐 at 3.5 is above 3.2; 雪碧 at 3.0 is not, so the scalar is that one name.
                cmd.CommandText = "select name from goods where price > @price";
                cmd.Parameters.Add(new SQLiteParameter("@price", 3.2));
                Assert.Equal("可乐", cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void SourceWithoutSettingsOrPathFails()
        {
            // The error for a source built with no settings names "_default".
            var ex = Assert.Throws<DataAccessException>(() => new SqliteDataSource().Connect());
            Assert.Contains("_default", ex.Message);

            Assert.Throws<ArgumentNullException>(() => SqliteDataSource.BuildConnectionString(null));
        }

        [Fact]
        public void RoutingSourceFollowsTheNameChosenOnTheThread()
        {
            var basic = new SqliteDataSource("basic", Path.Combine(_dir, "a.db"));
            var order = new SqliteDataSource("order", Path.Combine(_dir, "b.db"));
            var routing = new RoutingDataSource(basic, order);

            string chosenOnOtherThread = null;
            // SwitchTo runs only on the second thread, and its choice must not reach the test
            // thread.
            var thread = new System.Threading.Thread(() => chosenOnOtherThread = routing.SwitchTo("order").Name);
            thread.Start();
            thread.Join();

            Assert.Equal("order", chosenOnOtherThread);
            // No name was chosen on this thread, so the holder is empty and the routing source
            // answers as basic, its first source.
            Assert.Null(DataSourceHolder.Name);
            Assert.Equal("basic", routing.Name);
        }
    }
}
