using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using belbebex.pos.configuration;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using Newtonsoft.Json.Linq;
using Xunit;

namespace belbebex.tests.Cloud
{
    /// <summary>
    /// A new till against the cloud stand-in, through the till's own code: scan registration
    /// (LoginController), the paged zipped base-data download (DowloadBaseData) into BasicInfor.db, the
    /// local cashier login (LoginController.CrBack) and the background sale upload (HistLsBC.UploadSale,
    /// PosApi.SaveUploadDate) counted by PosApi.GetMaxLsNo.
    /// </summary>
    public class CloudTillTests
    {
        /// <summary>
        /// Runs one statement on the till's BasicInfor.db and returns the first column of the first
        /// row as text. Convert.ToString turns a null or DBNull result into "", so a missing row or
        /// unset column reads as an empty string rather than throwing. Inserts also go through it,
        /// and their result is ignored.
        /// </summary>
        private static string Scalar(string sql)
        {
            // Each call opens and disposes its own connection, so none stays open across the
            // till's own writes; CloudTill.Dispose clears the SQLite pools afterwards.
            using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(SystemFilePath.DirBin, "Database", "BasicInfor.db")))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    // count(*) comes back as a number and is compared as text, so a count of 2 is
                    // checked as "2".
                    return Convert.ToString(cmd.ExecuteScalar());
                }
            }
        }

        /// <summary>
        /// Pages each named table in, in the order given, then commits them all with one CommitData
        /// call. The true flag goes to both the paging and the commit, just as the later Res
        /// download passes false to both.
        /// </summary>
        private static void Download(params string[] tables)
        {
            foreach (var table in tables)
            {
                // Two rows a page, so the three goods come in two pages.
                DowloadBaseData.PagingDownloadTableData(table, true, 1, 2);
            }
            // Called only after every table is paged, so all tables named in one call are
            // committed together.
            DowloadBaseData.CommitData(true);
        }

        [Fact]
        public void ANewTillRegistersAndKeepsItsClientIdAndTenant()
        {
            using (var till = new CloudTill())
            {
                // An empty message from AfterScanRegSuccess means registration succeeded.
                Assert.Equal("", till.Register());

                var pos = till.Store()["tenants"][0]["poses"][0];
                Assert.Equal((string) pos["clientId"], Scalar("select OptValue from PosOpt where Ftype='1' and OptName='Client_Id'"));
                // The tenant id and code must match the example store's first tenant; the test
                // reads them from PosOpt rows with Ftype '1'.
                Assert.Equal("1001", Scalar("select OptValue from PosOpt where Ftype='1' and OptName='tenantid'"));
                Assert.Equal("T1001", Scalar("select OptValue from PosOpt where Ftype='1' and OptName='tenant'"));
                // Registration also rewrites SystemSettings.xml, so the file is loaded again from
                // disk; CloudTill.Dispose later puts back its earlier text.
                Assert.Equal("T1001", XmlConfigurationHelper.LoadSystemSettings(SystemFilePath.FilePathSystemSetting).ProxyInfo.Tenant);
                // The scan callback took the device off the pending binding.
                Assert.Equal(CloudTill.DeviceCode, (string) pos["deviceCode"]);
                Assert.Equal("", (string) pos["bindDeviceCode"]);
            }
        }

        [Fact]
        public void ARegisteredTillScanningOntoAnotherPosIsRefusedAndKeepsItsRegistration()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                // Kept so the test can check afterwards that the refused scan left the first
                // registration untouched.
                string clientId = Scalar("select OptValue from PosOpt where Ftype='1' and OptName='Client_Id'");
                // Adds POS 002 to the store, bound to the same device code, so the next
                // register-info poll finds this already registered device pending on another POS.
                var store = till.Store();
                ((JArray) store["tenants"][0]["poses"]).Add(new JObject
                {
                    ["id"] = 3002, ["branchId"] = 2001, ["code"] = "002", ["password"] = "pos002",
                    ["bindDeviceCode"] = CloudTill.DeviceCode, ["deviceCode"] = "", ["clientId"] = "", ["clientSecret"] = ""
                });
                File.WriteAllText(till.Cloud.StorePath, store.ToString());

                // Calls the poll directly rather than through Register, because Register would
                // bind POS 001 again.
                string info = PosService.GetRegisterInfo("?deviceCode=" + CloudTill.DeviceCode, PosServiceConfig.GetPosRegisterInfoUrl);

                // Instead of "", AfterScanRegSuccess returns the refusal text. The till's client
                // id and its PosCode 001 must still be those of the first registration.
                Assert.Equal("注册失败，原因：设备码已被注册", new LoginController().AfterScanRegSuccess(info, CloudTill.DeviceCode));
                Assert.Equal(clientId, Scalar("select OptValue from PosOpt where Ftype='1' and OptName='Client_Id'"));
                Assert.Equal("001", Scalar("select OptValue from PosOpt where Ftype='1' and OptName='PosCode'"));
            }
        }

        [Fact]
        public void EmployeesAndGoodsComePageByPageIntoBasicInfor()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());

                // Employee and Goods are paged and then committed together.
                Download("Employee", "Goods");

                Assert.Equal("2", Scalar("select count(*) from Pos_Employee"));
                Assert.Equal("6", Scalar("select count(*) from Goods"));
                Assert.Equal("可乐", Scalar("select goods_name from Goods where goods_code='000101'"));
            }
        }

        [Fact]
        public void ACashierLogsInLocallyWithADownloadedEmployee()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                Download("Employee");
                var login = new LoginController();

                // CrBack checks the code and password against the downloaded employees and returns
                // a right, or null with a message; the second out value is not used here.
                var right = login.CrBack("0002", "888888", out var message, out _);
                Assert.True(right != null, "CrBack message " + message);
                Assert.Equal("收银员", right.CashierName);

                Assert.Null(login.CrBack("0002", "123456", out message, out _));
                Assert.Equal("2", message);
            }
        }

        [Fact]
        public void AFinishedSaleIsUploadedAndThenCountedByGetMaxSaleCode()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                Download("Employee");
                // The sale row below takes its cashier id from this right, so the login must come
                // before it.
                CurrUserLogin.CurrentUserRight = new LoginController().CrBack("0002", "888888", out _, out _);
                // PosCode, then today's yyMMdd, then serial 0001; GetMaxLsNo must later return
                // exactly this string.
                string saleCode = CurrUserLogin.PosCode + DateTime.Now.ToString("yyMMdd") + "0001";
                // Inserted through CashierDataContext on a connection from ReadAllOpt, so the row
                // lands in the database that UploadSale reads.
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var dc = new CashierDataContext(conn))
                {
                    dc.Connection.Open();
                    // createat and checkoutat lie two minutes in the past. The totalamount of 5.50
                    // is the amount the upload must carry as receivedAmount.
                    dc.PosSale.InsertOnSubmit(new belbebex.pos.model.cashierdb.table.PosSale
                    {
                        id = Guid.NewGuid().ToString(),
                        salecode = saleCode,
                        poscode = CurrUserLogin.PosCode.ToString(),
                        cashier = CurrUserLogin.CurrentUserRight.CashierID,
                        totalamount = 5.50m,
                        createat = DateTime.Now.AddMinutes(-2),
                        checkoutat = DateTime.Now.AddMinutes(-2),
                        isrefund = false
                    });
                    dc.SubmitChanges();
                }

                // One upload pass, run synchronously inside the test.
                new HistLsBC().UploadSale();

                // Single requires exactly one upload of kind "sale" in the store.
                var upload = till.Store()["tenants"][0]["uploads"].Single(u => (string) u["kind"] == "sale");
                Assert.Equal(saleCode, (string) upload["saleCode"]);
                Assert.Equal(5.50m, (decimal) upload["body"]["receivedAmount"]);
                // An unset last_sync_at would read as "" through Scalar, so a non-empty value
                // shows the upload marked the row as synced.
                Assert.NotEqual("", Scalar("select last_sync_at from Pos_Sale"));
                // GetMaxLsNo asks the cloud for the highest sale code; the data field of its JSON
                // must be the code just uploaded.
                Assert.Equal(saleCode, (string) JsonUtil.JsonToJObject(PosApi.GetMaxLsNo())["data"]);
            }
        }

        [Fact]
        public void EachAbnormalRecordOfOneSaleIsKeptByTheCloud()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                // 手动单品优惠 (8) and 手动整单优惠 (9) of one sale: two records, each with its own batch id.
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var dc = new CashierDataContext(conn))
                {
                    dc.Connection.Open();
                    // Both records share one saleCode. requestBatchId is 1000 plus the type, 1008
                    // and 1009, so each record has its own batch id.
                    foreach (long type in new long[] { 8, 9 })
                    {
                        dc.SaleAbnormal.InsertOnSubmit(new belbebex.pos.model.cashierdb.table.SaleAbnormal
                        {
                            localId = Guid.NewGuid().ToString(),
                            saleCode = "0012612140001",
                            requestBatchId = 1000 + type,
                            abnormalType = type,
                            details = "[]",
                            createdMillis = PosConvert.DatetimeToTimeStamp(DateTime.Now.AddMinutes(-2))
                        });
                    }
                    dc.SubmitChanges();
                }

                // The same pass that uploads sales also sends these SaleAbnormal rows.
                new HistLsBC().UploadSale();

                // The types are sorted before comparing, so upload order does not matter; if one
                // record were lost, one type would be missing.
                Assert.Equal(new[] { 8L, 9L }, till.Store()["tenants"][0]["uploads"]
                    .Where(u => (string) u["kind"] == "abnormal").Select(u => (long) u["body"]["abnormalType"]).OrderBy(t => t));
            }
        }

        [Fact]
        public void TheExampleGoodsAreLoadedForSale()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                // GoodsBarCodeR is downloaded together with Goods because the loaded goods are
                // checked by barcode.
                Download("Goods", "GoodsBarCodeR");

                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var db = new CashierDataContext(conn))
                {
                    db.Connection.Open();
                    // Fills CurrUserLogin.CurrReadAllOpt.GoodsInfo, on the new ReadAllOpt that
                    // CloudTill set, from the open context.
                    ReadAllOpt.ReadGoodsInfo(db);
                }

                // The barcodes are sorted as strings, so 000103 comes before the 690... codes.
                Assert.Equal(new[] { "000103", "6900000000017", "6900000000024", "6900000000031", "6900000000038", "6900000000069" },
                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Select(g => g.barcode).OrderBy(b => b));
            }
        }

        [Fact]
        public void TheManagerHoldsEveryRightAndTheCashierOnlyHisFewEvenAfterALaterDownload()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                Download("Employee", "Res");
                // A later download from the till's own timestamp: the till replaces the whole table
                // with what comes, so Res must come whole again.
                DowloadBaseData.PagingDownloadTableData("Res", false, 1, 5000);
                // Pairs with the false paging call above; 5000 rows a page brings all of Res in a
                // single page.
                DowloadBaseData.CommitData(false);
                var login = new LoginController();
                // One login as 0001 and one as 0002, both with employees from the Employee
                // download above.
                CashierRight manager = login.CrBack("0001", "123456", out _, out _);
                CashierRight cashier = login.CrBack("0002", "888888", out _, out _);

                Assert.True(manager.GetCashierRight(AuthorityRight.gaishu, false));
                Assert.True(manager.GetCashierRight(AuthorityRight.IsRemind, false));
                Assert.False(cashier.GetCashierRight(AuthorityRight.gaishu, false));
                Assert.True(cashier.GetCashierRight(AuthorityRight.jiesuan, false));
            }
        }

        [Fact]
        public void AnUpdateOfTheQrOrderingSettingsReplacesThemAndKeepsTheEmployeesRights()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                Download("Employee", "Res");
                // The count is taken before the update, and is checked below to be non-zero so
                // that the equality cannot hold between two empty tables.
                string rights = Scalar("select count(*) from Pos_Employee_r");
                // A planted '0' row that the update must remove.
                Scalar("insert into QrFoodOrderSet (OptName, OptValue) values ('allowPosFoodOrder', '0')");

                // The main window's background update of a changed table.
                DowloadBaseData.PagingDownloadTableThen2Local2Memory("QrFoodOrderSet", "2014-01-01 00:00:00");

                Assert.NotEqual("0", rights);
                Assert.Equal(rights, Scalar("select count(*) from Pos_Employee_r"));
                Assert.Equal("0", Scalar("select count(*) from QrFoodOrderSet where OptValue='0'"));
                // After the update replaced the table, the setting reads back as the text "True".
                Assert.Equal("True", Scalar("select OptValue from QrFoodOrderSet where OptName='allowPosFoodOrder'"));
            }
        }

        [Fact]
        public void CheckoutIsRefusedOnlyWhenTheStockKeptFallsShortAndTheBranchSellsNoneBelowZero()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                // The main window has found the cloud online; the branch (downloaded) sells no goods below zero.
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = true;
                // Flags are set directly on CurrUserLogin, and VerifyStockQuantityGlobal then
                // reads them.
                CurrUserLogin.IsAllowNegativeStockSell = false;
                CurrUserLogin.Mstep = "交易";
                CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>
                {
                    new RetailProdInfo { GoodsId = 100, GoodsName = "矿泉水", Quantity = 3 },
                    new RetailProdInfo { GoodsId = 102, GoodsName = "薯片", Quantity = 15 },
                    new RetailProdInfo { GoodsId = 102, GoodsName = "薯片", Quantity = 6 },
                };

                // The store keeps 20 薯片: two lines of 15 and 6 are one request for 21.
                Assert.False(FrmNewMainController.VerifyStockQuantityGlobal(out string message));
                // The message names the goods that fall short and the stock still kept.
                Assert.Equal("商品库存不足：薯片(剩余：20),不允许销售", message);

                // Dropping the line of 6 leaves 15 of the 20 kept, so the check passes.
                CurrUserLogin.CurrRetailProdInfo.RemoveAt(2);
                Assert.True(FrmNewMainController.VerifyStockQuantityGlobal(out message));

                // Only the store's Branch is switched to allow selling below zero, while
                // CurrUserLogin.IsAllowNegativeStockSell stays false. The same request for 21 then
                // passes, so the check takes the branch setting from the cloud's answer.
                var store = till.Store();
                store["tenants"][0]["tables"]["Branch"][0]["isAllowNegativeStockSell"] = 1;
                File.WriteAllText(till.Cloud.StorePath, store.ToString());
                CurrUserLogin.CurrRetailProdInfo.Add(new RetailProdInfo { GoodsId = 102, GoodsName = "薯片", Quantity = 6 });
                Assert.True(FrmNewMainController.VerifyStockQuantityGlobal(out message));
            }
        }
    }
}
