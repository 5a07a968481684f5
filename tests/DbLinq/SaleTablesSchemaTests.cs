/*
 * Checks that the sale, sale line and sale payment mappings fit the tables of a database created
 * the way the till's first start creates it. One connection and context write a sale, one line and
 * one payment in a single submit. A second connection and context then read each row back by the
 * sale id and compare the columns that were set, along with one column left unset. Reading through
 * a new context means the values come from the file, not from objects the first context still
 * held.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.tests.Startup;
using Xunit;

namespace belbebex.tests.DbLinq
{
    /// <summary>
    /// The sale tables' mappings (002) against the schema the till ships (Database/BasicInfor.sql):
    /// a sale, its line and its payment written through CashierDataContext into a database made
    /// the way the till's first start makes it, then read back.
    /// </summary>
    public class SaleTablesSchemaTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own directory, which Dispose removes after clearing the
        /// SQLite pools.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "sale-schema-" + Guid.NewGuid().ToString("N"));

        public SaleTablesSchemaTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        [Fact]
        public void SaleLineAndPaymentFitTheShippedSchema()
        {
            string path = Path.Combine(_dir, "BasicInfor.db");
            // The database file is made the way the till's first start makes it, before any
            // context touches it.
            FirstStartDatabase.CopyTo(path);

            using (IDbConnection conn = new SQLiteConnection("Data Source=" + path))
            {
                conn.Open();
                using (var db = new CashierDataContext(conn))
                {
                    // The line and payment point at the sale through saleid and possaleid "s1",
                    // and the reads below use the same key.
                    db.PosSale.InsertOnSubmit(new PosSale { id = "s1", salecode = "S001", poscode = "001", SaleCategory = "3", TuiJianRen = "张三" });
                    db.PosSaleDetail.InsertOnSubmit(new PosSaleDetail { saleid = "s1", goodsid = 7, catparid = 2, money = 12.5m, productweight = "0.5", goodscode = "G7", removecount = true });
                    db.PosSalePayment.InsertOnSubmit(new PosSalePayment { possaleid = "s1", salecode = "S001", paymentcode = "WX", amount = 30, localamount = 5, AmountRemaining = 10, IsSelected = 1 });
                    db.SubmitChanges();
                }
            }

            using (IDbConnection conn = new SQLiteConnection("Data Source=" + path))
            {
                conn.Open();
                using (var db = new CashierDataContext(conn))
                {
                    // A fresh context on a new connection, so each Single reads its row from the
                    // file.
                    var sale = db.PosSale.Single(s => s.id == "s1");
                    var line = db.PosSaleDetail.Single(d => d.saleid == "s1");
                    var pay = db.PosSalePayment.Single(p => p.possaleid == "s1");

                    Assert.Equal(new[] { "3", "张三" }, new[] { sale.SaleCategory, sale.TuiJianRen });
                    Assert.Equal(2, line.catparid);
                    Assert.Equal(12.5m, line.money);
                    Assert.Equal("0.5", line.productweight);
                    Assert.Equal("G7", line.goodscode);
                    Assert.True(line.removecount);
                    // deleteman was never set on insert, and it reads back as false.
                    Assert.False(line.deleteman);
                    Assert.Equal(new[] { 5m, 10m }, new[] { pay.localamount, pay.AmountRemaining });
                    // IsSelected was written as 1 and reads back as the int 1.
                    Assert.Equal(1, pay.IsSelected);
                }
            }
        }
    }
}
