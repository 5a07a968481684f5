/*
 * Checks the upgrade the till runs at first start, using the database FirstStartDatabase builds
 * once per run. The upgrade log must hold no failure, the saved level must be 237, every column
 * the cashier and order mappings name must exist, and the counted seed rows must be present. A
 * second case puts a fresh database at level 237 and checks that Upgrade changes nothing. A third
 * runs the private export-and-import repair on a placed copy and checks that a row survives it.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using belbebex.app.galvivio.application;
using belbebex.pos.configuration;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.orderdb;
using belbebex.wpos.App.Components.PosTrade;
using log4net.Core;
using Xunit;

namespace belbebex.tests.Startup
{
    /// <summary>
    /// The start-up step after the settings load: DatabaseCreator.Upgrade runs StartingUtil.CheckDbVersion
    /// over the database created from the shipped schema and, from level 0, the shipped completion
    /// script; the level reached is saved in conf/SystemSettings.xml (put back afterwards).
    /// </summary>
    public class DatabaseUpgradeTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test restores the settings file
        /// exactly as it found it.
        /// </summary>
        private readonly string _savedSettings = File.ReadAllText(SystemFilePath.FilePathSystemSetting);

        public void Dispose()
        {
            File.WriteAllText(SystemFilePath.FilePathSystemSetting, _savedSettings);
            // Releases pooled SQLite connections so later tests can delete or overwrite the
            // database files.
            SQLiteConnection.ClearAllPools();
        }

        /// <summary>
        /// Returns the first column of the first row as a long, and no row gives 0. FailIfMissing
        /// makes a wrong path throw rather than create an empty database.
        /// </summary>
        private static long Scalar(string db, string sql)
        {
            using (var conn = new SQLiteConnection("Data Source=" + db + ";FailIfMissing=True"))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    return Convert.ToInt64(cmd.ExecuteScalar());
                }
            }
        }

        /// <summary>"table.column" of every column the entity mappings in assembly name that the database lacks.</summary>
        private static List<string> MappedColumnsMissing(Assembly mappings, string db)
        {
            var missing = new List<string>();
            using (var conn = new SQLiteConnection("Data Source=" + db + ";FailIfMissing=True"))
            {
                conn.Open();
                foreach (var type in mappings.GetTypes())
                {
                    var table = type.GetCustomAttribute<System.Data.Linq.Mapping.TableAttribute>();
                    if (table == null)
                    {
                        continue;
                    }
                    string name = table.Name.Split('.').Last().Trim('[', ']');
                    var present = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    using (var cmd = conn.CreateCommand())
                    {
                        // An unknown table gives no rows, so every mapped column of it is reported
                        // missing.
                        cmd.CommandText = "SELECT name FROM pragma_table_info(@t)";
                        cmd.Parameters.AddWithValue("@t", name);
                        using (var reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                present.Add(reader.GetString(0));
                            }
                        }
                    }
                    // Takes fields and properties, public or not. A Column attribute with no Name
                    // yields null and is skipped.
                    missing.AddRange(type.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        .Select(m => m.GetCustomAttribute<System.Data.Linq.Mapping.ColumnAttribute>()?.Name)
                        .Where(column => column != null && !present.Contains(column))
                        .Select(column => name + "." + column));
                }
            }
            return missing;
        }

        [Fact]
        public void FirstStartRunsEveryUpgradeStepOnceAndReachesEveryMappedColumn()
        {
            // Error-level events and messages containing the marker text both count as failures.
            // The rendered text shows in the failure output.
            var failed = FirstStartDatabase.UpgradeLog
                .Where(e => e.Level >= Level.Error || e.RenderedMessage.Contains("失败"))
                .Select(e => e.RenderedMessage);
            Assert.Empty(failed);
            Assert.Equal("237", FirstStartDatabase.SavedLevel);

            // A uniquely named temp copy keeps the shared first-start file untouched. The order
            // database is only read, so it is checked in place.
            string basic = Path.Combine(Path.GetTempPath(), "till-first-start-" + Guid.NewGuid().ToString("N") + ".db");
            FirstStartDatabase.CopyTo(basic);
            try
            {
                Assert.Empty(MappedColumnsMissing(typeof(CashierDataContext).Assembly, basic));
                Assert.Empty(MappedColumnsMissing(typeof(OrderDataContext).Assembly, FirstStartDatabase.Order));

                // The rows the steps insert: shortcuts from levels 40 to 232, one default scheme per
                // bill type (230), the price-tag plans (40, 169) with their items, rescaled at 186,
                // the option levels 38 and 39 both insert, kept once.
                Assert.Equal(1L, Scalar(basic, "select count(*) from User_ShortCut where id='1' and name='qiehuanshouyin' and keyString='Shift+F1'"));
                Assert.Equal(1L, Scalar(basic, "select count(*) from User_ShortCut where id='53' and name='MZKQry' and keyString='Shift+M'"));
                Assert.Equal(7L, Scalar(basic, "select count(*) from bill_scheme where name='默认方案'"));
                Assert.Equal(3L, Scalar(basic, "select count(*) from Pos_PrintPlan where plan_name in ('空白标签','标记标价签','预包装')"));
                Assert.Equal(1L, Scalar(basic, "select count(*) from Pos_PrintTagConfig where localid='19dc8faf-d6bc-498c-a6c9-5ad7dfae3192' and rowCnt=1 and size<>15"));
                Assert.Equal(0L, Scalar(basic, "select count(*) from Pos_PrintTagConfig where name='文本录入'"));
                Assert.Equal(1L, Scalar(basic, "select count(*) from PosOpt where OptName='IsCreateWithoutCardMember'"));
            }
            finally
            {
                // Open pooled connections would hold the temp file and make File.Delete fail.
                SQLiteConnection.ClearAllPools();
                File.Delete(basic);
            }
        }

        [Fact]
        public void DatabaseAlreadyAtTheTargetLevelIsLeftAlone()
        {
            string basic = FirstStartDatabase.Basic;
            SQLiteConnection.ClearAllPools();
            File.Delete(basic);
            // Starts from the freshly created schema, so any table or column a step added would
            // show below.
            DatabaseCreator.CreateIfMissing(basic);
            ServiceLocator.SystemSettings = XmlConfigurationHelper.LoadSystemSettings(SystemFilePath.FilePathSystemSetting);
            // The level the first start reaches, so CheckDbVersion should find nothing to run.
            ServiceLocator.SystemSettings.ProxyInfo.DBVersion = "237";
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();

            DatabaseCreator.Upgrade(basic);

            // No step ran (User_ShortCut is made by level 40), nor the completion script.
            Assert.Equal(0L, Scalar(basic, "select count(*) from sqlite_master where name='User_ShortCut'"));
            Assert.Equal(0L, Scalar(basic, "select count(*) from pragma_table_info('Pos_Sale') where name='SaleCategory'"));
        }

        [Fact]
        public void TheExportAndImportRepairRebuildsTheCashierDatabaseWithItsRows()
        {
            string basic = FirstStartDatabase.Basic;
            // The repair works on the upgraded schema, overwriting the till's cashier database.
            FirstStartDatabase.PutInPlace();
            // This row exists only in this database, so finding it afterwards shows the repair
            // carried rows across.
            Scalar(basic, "insert into PosOpt (Ftype, OptName, OptValue) values ('1', 'Client_Id', 'abc')");
            // The repair is private and static. A rename makes GetMethod return null and Invoke
            // throw.
            var repair = typeof(DatabaseMaintenance).GetMethod("TryExportImportRepair", BindingFlags.Static | BindingFlags.NonPublic);

            Assert.True((bool) repair.Invoke(null, new object[] { basic }));

            Assert.Equal(1L, Scalar(basic, "select count(*) from PosOpt where OptName='Client_Id'"));
            foreach (var export in Directory.GetFiles(Path.GetDirectoryName(basic), "export_*.db"))
            {
                File.Delete(export);
            }
        }
    }
}
