/*
 * Runs CashierDataContext over a temporary SQLite file that the constructor creates for each test
 * instance. The file holds a bill_type table with three rows (ids 1 to 3, codes A, B and B, the
 * last one disabled) and an empty PosOpt table. Sql and Scalar use their own plain connections, so
 * setup and checks go straight to the file rather than through the context. Each test builds the
 * context on a connection it opened, queries, changes or deletes rows and submits, and the checks
 * after the using block read what reached the file.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using Xunit;

namespace belbebex.tests.DbLinq
{
    /// <summary>
    /// CashierDataContext (002) over the DbLinq stand-in, on a temporary SQLite file, used the way
    /// the till uses it: a connection from the caller, the context built on it, LINQ queries,
    /// changes written by SubmitChanges.
    /// </summary>
    public class CashierDataContextTests : IDisposable
    {
        /// <summary>
        /// Each instance gets a fresh file name, so every test starts from the rows seeded in the
        /// constructor.
        /// </summary>
        private readonly string _path = Path.Combine(Path.GetTempPath(), "belbebex-dblinq-" + Guid.NewGuid().ToString("N") + ".db");

        public CashierDataContextTests()
        {
            // Autoincrement gives the three rows ids 1, 2 and 3, which the tests below count on.
            // enabled is a text column here, yet it reads back as an int.
            Sql("create table bill_type (id integer primary key autoincrement, code varchar(255), name varchar(255), enabled varchar(255))",
                "create table PosOpt (Ftype char(1) not null, OptName varchar(20) not null, OptValue varchar(50), primary key (Ftype, OptName))",
                "insert into bill_type (code, name, enabled) values ('A', '默认方案一', '1')",
                "insert into bill_type (code, name, enabled) values ('B', '默认方案二', '1')",
                "insert into bill_type (code, name, enabled) values ('B', '自定义', '0')");
        }

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            // Pools are cleared first so that no pooled connection holds the file. A delete that
            // still fails is ignored.
            try { File.Delete(_path); } catch (IOException) { }
        }

        /// <summary>
        /// Returns an already opened connection, which the caller must dispose.
        /// </summary>
        private SQLiteConnection Open()
        {
            var conn = new SQLiteConnection("Data Source=" + _path);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Runs the commands in the given order on one connection, which is closed afterwards.
        /// </summary>
        private void Sql(params string[] commands)
        {
            using (var conn = Open())
            {
                foreach (var text in commands)
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = text;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first column of the first row as SQLite boxes it, such as a long for
        /// count(*).
        /// </summary>
        private object Scalar(string text)
        {
            using (var conn = Open())
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = text;
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void QueryReturnsTheRowsThatMatch()
        {
            // Adds a fourth row, id 4, with code B and a NULL name; the Contains part must drop
            // this row.
            Sql("insert into bill_type (code, name, enabled) values ('B', null, '1')");
            using (IDbConnection conn = Open())
            using (var db = new CashierDataContext(conn))
            {
                // code == "B" goes to SQL; Contains is checked on the rows read, false on a NULL name as in SQL
                var found = db.BillSchemeType.Where(t => t.code == "B" && t.name.Contains("默认方案")).ToList();

                // Of the B rows, only id 2 matches: id 3 (自定义) lacks the text, and id 4 has no
                // name at all.
                Assert.Equal(new[] { "默认方案二" }, found.Select(t => t.name));
                Assert.Equal(2, found[0].id);
                // The text '1' stored in enabled reads back as the int 1.
                Assert.Equal(1, found[0].enabled);
                // Ids 2, 3 and 4 are above 1, so the count is 3, including the row added in this
                // test.
                Assert.Equal(3, db.BillSchemeType.Count(t => t.id > 1));
                // A second query for the same key returns the very object already read, so the
                // context keeps one instance per row.
                Assert.Same(found[0], db.BillSchemeType.First(t => t.id == 2));
            }
        }

        [Fact]
        public void DateColumnsHoldingNoDateReadAsNull()
        {
            // the table as the till's own upgrade step creates it; rows written by plain SQL
            Sql("CREATE TABLE Pos_Area (local_id varchar(36) primary key, id int, code CHAR(20),  name VARCHAR(50), memo VARCHAR(255),create_by VARCHAR(20),create_at datetime,last_update_by VARCHAR(20),last_update_at datetime,isdeleted TINYINT(1))",
                "insert into Pos_Area (local_id, name, create_at, last_update_at, isdeleted) values ('a1', '大厅', 0, '2024-05-06 07:08:09', 0)",
                "insert into Pos_Area (local_id, name, create_at, isdeleted) values ('a2', '包间', '', 1)");
            using (IDbConnection conn = Open())
            using (var db = new CashierDataContext(conn))
            {
                var areas = db.PosArea.OrderBy(a => a.localid).ToList();

                // create_at holds 0 in a1 and an empty string in a2, and both read back as null.
                Assert.Equal(new DateTime?[] { null, null }, areas.Select(a => a.createat));
                Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), areas[0].lastupdateat);
                // isdeleted values 0 and 1 come back as false and true.
                Assert.Equal(new bool?[] { false, true }, areas.Select(a => a.isdeleted));
            }
        }

        [Fact]
        public void InsertOnSubmitWritesTheRowAndFillsTheGeneratedKey()
        {
            using (IDbConnection conn = Open())
            using (var db = new CashierDataContext(conn))
            {
                var added = new BillSchemeType { code = "C", name = "出品", enabled = 1 };
                db.BillSchemeType.InsertOnSubmit(added);
                db.SubmitChanges();

                // The three seeded rows take ids 1 to 3, so the generated key, 4, is written back
                // into the object on submit.
                Assert.Equal(4, added.id);
            }
            // The check reads through a separate connection after the context is disposed, which
            // shows the row reached the file.
            Assert.Equal("出品", Scalar("select name from bill_type where id = 4 and code = 'C'"));
        }

        [Fact]
        public void PropertyChangeIsWrittenByKeyOnSubmit()
        {
            using (IDbConnection conn = Open())
            using (var db = new CashierDataContext(conn))
            {
                // Only row 2 is fetched and renamed, and the submit must update that row by its
                // key.
                var row = db.BillSchemeType.Single(t => t.id == 2);
                row.name = "改名";
                db.SubmitChanges();
            }
            Assert.Equal("改名", Scalar("select name from bill_type where id = 2"));
            // Exactly one row carries the new name, so the update touched no other row, not even
            // row 3, which shares code B.
            Assert.Equal(1L, Scalar("select count(*) from bill_type where name = '改名'"));
        }

        [Fact]
        public void DeleteOnSubmitRemovesTheRows()
        {
            using (IDbConnection conn = Open())
            using (var db = new CashierDataContext(conn))
            {
                // Queues deletes for row 1 (code A) and for every disabled row, which is row 3, so
                // two deletes are pending.
                db.BillSchemeType.DeleteOnSubmit(db.BillSchemeType.First(t => t.code == "A"));
                db.BillSchemeType.DeleteAllOnSubmit(db.BillSchemeType.Where(t => t.enabled == 0));
                Assert.Equal(2, db.GetChangeSet().Deletes.Count);
                db.SubmitChanges();
            }
            // Only row 2 is left, so group_concat gives its single name.
            Assert.Equal("默认方案二", Scalar("select group_concat(name) from bill_type"));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SubmitRunsInTheCallersTransaction(bool commit)
        {
            using (IDbConnection conn = Open())
            using (var db = new CashierDataContext(conn))
            {
                // The context's Transaction is set to a transaction begun on its own connection.
                // SubmitChanges then writes inside it, and the caller decides whether it commits.
                using (var tran = db.Transaction = db.Connection.BeginTransaction())
                {
                    db.PosOpt.InsertOnSubmit(new PosOpt { Ftype = "1", OptName = "printer", OptValue = "58" });
                    db.BillSchemeType.First(t => t.id == 1).name = "事务中";
                    db.SubmitChanges(ConflictMode.ContinueOnConflict);
                    if (commit)
                    {
                        db.Transaction.Commit();
                    }
                    else
                    {
                        db.Transaction.Rollback();
                    }
                }

                // the context is still used after the caller's transaction has ended
                Assert.Equal(commit ? 1 : 0, db.PosOpt.Count());
            }
            // On rollback neither the PosOpt row nor the rename reached the file; on commit both
            // did.
            Assert.Equal(commit ? 1L : 0L, Scalar("select count(*) from PosOpt where Ftype = '1' and OptName = 'printer' and OptValue = '58'"));
            Assert.Equal(commit ? "事务中" : "默认方案一", Scalar("select name from bill_type where id = 1"));
        }

        [Fact]
        public void FailedSubmitWithoutTransactionWritesNothing()
        {
            // A row with the key ('1', 'scale') already exists, so the insert queued below breaks
            // the primary key.
            Sql("insert into PosOpt (Ftype, OptName, OptValue) values ('1', 'scale', 'A')");
            using (IDbConnection conn = Open())
            using (var db = new CashierDataContext(conn))
            {
                // This insert is queued before the failing PosOpt insert.
                db.BillSchemeType.InsertOnSubmit(new BillSchemeType { code = "D", name = "新增" });
                db.PosOpt.InsertOnSubmit(new PosOpt { Ftype = "1", OptName = "scale", OptValue = "B" });

                Assert.ThrowsAny<SQLiteException>(() => db.SubmitChanges());
            }
            // Row D is absent, so when one write failed, the submit's other writes were undone
            // with it.
            Assert.Equal(0L, Scalar("select count(*) from bill_type where code = 'D'"));
        }

        [Fact]
        public void ExecuteCommandPassesTheArgumentsAsParameters()
        {
            using (IDbConnection conn = Open())
            using (var db = new CashierDataContext(conn))
            {
                // The quote in O'Brien reaches the table intact because it is passed as a
                // parameter. Code B matches rows 2 and 3.
                int changed = db.ExecuteCommand("update bill_type set name = {0} where code = {1}", "O'Brien", "B");

                Assert.Equal(2, changed);
            }
            Assert.Equal(2L, Scalar("select count(*) from bill_type where name = 'O''Brien'"));
        }
    }
}
