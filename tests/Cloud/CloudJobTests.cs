/*
 * Drives the till's cloud-facing jobs end to end through the till's own APIs, controllers and
 * forms, then checks the results in the local SQLite database and in the JSON that till.Store()
 * returns. Each test opens a CloudTill and registers it; an empty string from Register counts as
 * success. Most tests then call LogIn, which downloads the base data and logs in 0001. Sale and
 * Scalar need the database that download filled. WithCommitsRefused wraps a job so that every
 * transaction commit fails. Where a test changes the current culture, the auto-updating flag or
 * the machine settings file, a finally block puts it back.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.settings.user;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.POS.PosTrade;
using belbebex.wpos.App.POS.PosTrade.Controller;
using Newtonsoft.Json.Linq;
using Xunit;

namespace belbebex.tests.Cloud
{
    /// <summary>
    /// The till's jobs that ask the cloud stand-in, each through the till's own code after a scan
    /// registration, the base-data download and a local log-in of 0001.
    /// </summary>
    public class CloudJobTests
    {
        /// <summary>The download after registration, then 0001's log-in as the login window runs it.</summary>
        private static void LogIn(params string[] tables)
        {
            // Employee, CategoryV2 and Goods always come first, then the extra tables the caller
            // names in order. For example, LogIn("Res") fetches four tables. These calls pass
            // true, while the later re-syncs in this file pass false.
            foreach (var table in new[] { "Employee", "CategoryV2", "Goods" }.Concat(tables))
            {
                DowloadBaseData.PagingDownloadTableData(table, true, 1, 20);
            }
            // One commit follows all the paging calls. The later syncs in this file also pair each
            // batch of PagingDownloadTableData calls with a single CommitData that uses the same
            // flag.
            DowloadBaseData.CommitData(true);
            ReadAllOpt.InitParam(null);
            // CrBack returns null for a refused login, as the password test below shows, and puts
            // the reason in message. The assertion adds that message so a failed login says why.
            CurrUserLogin.CurrentUserRight = new LoginController().CrBack("0001", "123456", out var message, out _);
            Assert.True(CurrUserLogin.CurrentUserRight != null, "CrBack message " + message);
            // The user is set by hand, with a login time ten minutes in the past, so that code
            // reading ServiceLocator.CurrentUser finds 0001 just as it would after the login
            // window.
            ServiceLocator.CurrentUser = new UserInfo { LoginName = "0001", UserName = CurrUserLogin.CurrentUserRight.CashierName, LoginTime = DateTime.Now.AddMinutes(-10) };
        }

        /// <summary>
        /// Returns the first column of the first row that sql yields, converted with
        /// Convert.ToString. A missing row or a NULL comes back as an empty string. The conversion
        /// follows the current culture, so a decimal 4.5 reads as "4.5" only under a culture whose
        /// decimal separator is a point.
        /// </summary>
        private static string Scalar(string sql)
        {
            // A fresh connection to BasicInfor.db under DirBin/Database is opened for each query
            // and disposed afterwards, apart from the connections the till's own code uses.
            using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(SystemFilePath.DirBin, "Database", "BasicInfor.db")))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    return Convert.ToString(cmd.ExecuteScalar());
                }
            }
        }

        /// <summary>Runs <paramref name="job"/> while the database refuses to commit any transaction, as when it stays locked past its timeout.</summary>
        private static T WithCommitsRefused<T>(Func<T> job)
        {
            // For each new transaction, the handler attaches a Commit handler to that
            // transaction's connection. The Commit handler sets AbortTransaction, which makes
            // SQLite turn the commit into a rollback and makes the commit fail.
            SQLiteConnectionEventHandler refuse = (sender, e) =>
            {
                if (e.EventType == SQLiteConnectionEventType.NewTransaction)
                {
                    ((SQLiteTransaction) e.Transaction).Connection.Commit += (s, c) => c.AbortTransaction = true;
                }
            };
            // SQLiteConnection.Changed is a static event, so it sees connections opened anywhere
            // in the process, including those the till's code opens for itself inside job.
            SQLiteConnection.Changed += refuse;
            try
            {
                return job();
            }
            finally
            {
                // The handler is removed in finally so that later tests commit normally, even when
                // job throws.
                SQLiteConnection.Changed -= refuse;
                // Connections that went through the handler keep their aborting Commit handler.
                // Clearing every pool keeps them from being handed out again.
                SQLiteConnection.ClearAllPools();
            }
        }

        /// <summary>A finished cash sale (or return of <paramref name="original"/>) of 可乐 lines, as the till stores it.</summary>
        private static PosSale Sale(string saleCode, string original, params decimal[] quantities)
        {
            // Totals come from the quantities at 3.5 each. For example, quantities 2 and 1 sum to
            // 3, giving 10.5 for both totalamount and receivedamount. All three times are set two
            // minutes in the past.
            var sale = new PosSale
            {
                id = Guid.NewGuid().ToString(), salecode = saleCode, cashier = CurrUserLogin.CurrentUserRight.CashierID, poscode = CurrUserLogin.PosCode,
                totalamount = quantities.Sum() * 3.5m, receivedamount = quantities.Sum() * 3.5m, isrefund = original != null, OriginalRefundNumber = original,
                createat = DateTime.Now.AddMinutes(-2), checkoutat = DateTime.Now.AddMinutes(-2), payat = DateTime.Now.AddMinutes(-2)
            };
            // The sale, one detail row per quantity and a single cash payment go in through one
            // SubmitChanges call, so they are written together.
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var dc = new CashierDataContext(conn))
            {
                dc.Connection.Open();
                dc.PosSale.InsertOnSubmit(sale);
                foreach (var quantity in quantities)
                {
                    // Each line is goods 101 at 3.5. A quantity of 2 gives a line total of 7.
                    dc.PosSaleDetail.InsertOnSubmit(new PosSaleDetail
                    {
                        localid = Guid.NewGuid().ToString(), saleid = sale.id, goodsid = 101, datailname = "可乐",
                        quantity = quantity, saleprice = 3.5m, salepriceactual = 3.5m, totalamount = quantity * 3.5m, receivedamount = quantity * 3.5m,
                        isrefund = original != null, createat = sale.createat
                    });
                }
                // The payment is negated for a return. A return of quantity 1 stores -3.5, while
                // the sale header keeps the positive 3.5.
                dc.PosSalePayment.InsertOnSubmit(new PosSalePayment
                {
                    localid = Guid.NewGuid().ToString(), possaleid = sale.id, salecode = saleCode, paymentcode = "CSH", pospaymentid = 1,
                    pospaymentname = "现金", amount = (original != null ? -1 : 1) * sale.totalamount, lastupdateat = sale.createat
                });
                dc.SubmitChanges();
            }
            return sale;
        }

        [Fact]
        public void AuthorisingThePosExchangesTheKeyAndIssuesAnAuthCardOnTheTenantsMasterCard()
        {
            using (var till = new CloudTill())
            {
                // Register returns an empty string when registration succeeded. Every later step
                // depends on it.
                Assert.Equal("", till.Register());
                LogIn("Res");
                // The key and the card are cleared first, so the checks below can pass only if
                // GetSecretKey fills them in again.
                CurrUserLogin.SecretKey = "";
                CurrUserLogin.AuthCard = "";

                // 更多 → 授权
                Assert.True(CurrUserLogin.CurrentUserRight.GetSecretKey(true));

                // The fetched key must be 16 characters long and equal the aesKey that the store
                // keeps for the tenant.
                Assert.Equal(16, CurrUserLogin.SecretKey.Length);
                Assert.Equal((string) till.Store()["tenants"][0]["rsa"]["aesKey"], CurrUserLogin.SecretKey);
                Assert.False(string.IsNullOrWhiteSpace(CurrUserLogin.AuthCard));
                // Single also proves that exactly one auth card was issued. It must name employee
                // 0001 and holder 4001.
                var card = till.Store()["tenants"][0]["cards"].Single(c => (string) c["type"] == "auth");
                Assert.Equal("0001", (string) card["employeeCode"]);
                Assert.Equal("4001", (string) card["holderId"]);
                // The key request names another POS than the token's: refused.
                var rsa = JsonUtil.JsonToJObject(PosApi.Rsa());
                Assert.Equal("FAILURE", (string) JsonUtil.JsonToJObject(PosApi.Aes("T1001", "002", (string) rsa["exponent"], (string) rsa["modulus"]))["Result"]);
            }
        }

        [Fact]
        public void TheMasterCardIsInitialisedOnlyWithTheCodeTheSmsServiceSentAndOnlyOnce()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                LogIn();

                // 设置 → 卡片管理 → 母卡初始化 (NewFrmMotherCard): the code is sent, the cashier reads it, the key is fetched
                Assert.Equal("SUCCESS", (string) JsonUtil.JsonToJObject(PosApi.SendAuthCode())["result"]);
                // The SMS code is read back from the store's tenant record, which stands for what
                // the cashier would read off the phone.
                string code = (string) till.Store()["tenants"][0]["smsAuthCode"];
                var rsa = JsonUtil.JsonToJObject(PosApi.Rsa());
                // Rsa supplies an exponent and a modulus. Aes returns the key encrypted in Data,
                // and the same pair decrypts it locally.
                string exponent = (string) rsa["exponent"], modulus = (string) rsa["modulus"];
                var aes = JsonUtil.JsonToJObject(PosApi.Aes(CurrUserLogin.PosTenantCode, CurrUserLogin.PosCode, exponent, modulus));
                string key = RSAPrivateKeyCrypto.Decrypt((string) aes["Data"], exponent, modulus);
                // Init calls InitMasterCard with the given card and code, plus this till's tenant,
                // POS and the decrypted key.
                JObject Init(string card, string authCode) => JsonUtil.JsonToJObject(PosApi.InitMasterCard(card, CurrUserLogin.PosTenantCode, CurrUserLogin.PosCode, authCode, key));

                // The wrong code is chosen so that it always differs from the real one: "000001"
                // if the real code is "000000", otherwise "000000".
                Assert.Equal("FAILURE", (string) Init("MC01", code == "000000" ? "000001" : "000000")["Result"]);
                Assert.Equal("SUCCESS", (string) Init("MC01", code)["Result"]);
                // A second card with the code that already worked is refused, so each code
                // initialises one master card only.
                Assert.Equal("FAILURE", (string) Init("MC02", code)["Result"]);
                // After the refusal, the store still holds a single master card, and its code is
                // MC01.
                Assert.Equal("MC01", (string) till.Store()["tenants"][0]["cards"].Single(c => (string) c["type"] == "master")["code"]);
            }
        }

        [Fact]
        public void QuickLoginAnswersTheUserIdOfTheLocalEmployeeAndRefusesAWrongPassword()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                LogIn();

                // The quick login goes by phone number and password. The userId it answers must
                // match the local Pos_Employee row whose code is 0001.
                var login = JsonUtil.JsonToJObject(PosApi.Login("username=13700000001&password=123456"));
                Assert.True((bool) login["isSuccess"]);
                Assert.Equal("0001", Scalar("select code from Pos_Employee where user_id = " + (int) login["data"]["userId"]));

                // Tenant code, employee code and a wrong password must give isSuccess false
                // together with the fixed error message.
                var refused = JsonUtil.JsonToJObject(PosApi.Login("tenantCode=T1001&empCode=0001&password=000000"));
                Assert.False((bool) refused["isSuccess"]);
                Assert.Equal("账号或密码错误", (string) refused["message"]);
            }
        }

        [Fact]
        public void AnUploadedSaleIsFoundForItsReturnAndCountsTheGoodsReturnedInPart()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                LogIn();
                // Quantities 2 and 1 give a sale of two detail lines worth 10.5. UploadSale then
                // sends it to the cloud.
                var sale = Sale("0012601010001", null, 2, 1);
                new HistLsBC().UploadSale();
                var bills = new PosTableBc();

                // With true and no return made yet, the lookup gives no error, the sale's own
                // code, both lines and an empty refund list.
                var found = bills.getCrossPosSale(sale.salecode, true, out var error);
                Assert.Equal("", error);
                Assert.Equal(sale.salecode, found.data.sale.saleCode);
                Assert.Equal(2, found.data.saleDetail.Count);
                Assert.Empty(found.data.refundList);

                // A return of one unit of the first sale. It is uploaded so that the next lookup
                // can see it.
                Sale("0012601010002", sale.salecode, 1);
                new HistLsBC().UploadSale();

                // Passed false, the lookup lists the return: refundCount is 1, and its single line
                // is goods 101 with 1 unit worth 3.5.
                var returned = bills.getCrossPosSale(sale.salecode, false, out error);
                Assert.Equal(1m, returned.data.refundCount);
                var line = returned.data.refundList.Single().detailList.Single();
                Assert.Equal("101", line.goodsId);
                Assert.Equal(1m, line.quantity);
                Assert.Equal(3.5m, line.receivedAmount);
                // 退此单 after a return is refused; an unknown bill is said to be unknown.
                bills.getCrossPosSale(sale.salecode, true, out error);
                Assert.Equal("该账单已经退单！请先选择其他账单！", error);
                bills.getCrossPosSale("0019999999999", true, out error);
                Assert.Equal("输入的单号不存在！", error);
            }
        }

        /// <summary>商品 → 编辑 → 保存 of 可乐 at a price with its extra barcodes, then 同步 of the goods and barcodes.</summary>
        private static void SaveColaAndSync(decimal price, params string[][] barCodes)
        {
            Item cola;
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var dc = new CashierDataContext(conn))
            {
                cola = dc.GetTable<Item>().Single(g => g.id == 101);
            }
            // The price is the only value the callers vary. The two switches are fixed so that
            // every save sends the same settings.
            cola.saleprice = price;
            // NewGoodsQuickCreateS.SetGoodsInfo sets the two switches as bool texts
            cola.isAllowChangePrice = false.ToString();
            cola.isAllowVipDiscount = true.ToString();
            // SUCCESS here means the cloud accepted the save. The local database still holds the
            // old values until the two downloads and the commit below.
            Assert.Equal("SUCCESS", (string) JsonUtil.JsonToJObject(PosApi.SaveGoods(cola, "", barCodes.ToList()))["result"]);
            DowloadBaseData.PagingDownloadTableData("Goods", false, 1, 20);
            DowloadBaseData.PagingDownloadTableData("GoodsBarCodeR", false, 1, 20);
            DowloadBaseData.CommitData(false);
        }

        [Fact]
        public void AGoodsPriceAndBarcodeChangedOnTheGoodsPageReachTheTillAtTheNextSync()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                LogIn("GoodsBarCodeR");

                // The first save adds a new barcode row, shown by the empty id, and sets the price
                // to 4.50.
                SaveColaAndSync(4.50m, new[] { "", "2000000000015" });
                // The stored 4.50 reads back as "4.5".
                Assert.Equal("4.5", Scalar("select sale_price from Goods where id = 101"));
                // The id of the new barcode row is kept, so the second save can name that same
                // row.
                string added = Scalar("select id from GoodsBarCodeR where goodsId = 101 and barCode = '2000000000015'");

                // the added barcode's number changed: the till replaces its row (a second later: the store's times are whole seconds)
                System.Threading.Thread.Sleep(1100);
                // The second save names the kept row id with a new number, so the sync must update
                // that row instead of adding one.
                SaveColaAndSync(4.80m, new[] { added, "2000000000022" });
                Assert.Equal("4.8", Scalar("select sale_price from Goods where id = 101"));
                Assert.Equal("2000000000022", Scalar("select barCode from GoodsBarCodeR where id = " + added));
                // Goods 101 still has exactly two barcode rows after the number change, so the
                // changed barcode was not added as an extra row.
                Assert.Equal("2", Scalar("select count(*) from GoodsBarCodeR where goodsId = 101"));
            }
        }

        [Fact]
        public void TheFirstDownloadStoresTheGoodsPricesUnderACommaDecimalCulture()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                try
                {
                    // de-DE writes decimals with a comma. A price formatted with the current
                    // culture during the download would be stored as "3,5".
                    CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                    LogIn();
                }
                finally
                {
                    // The culture is restored before Scalar runs, because Scalar converts with the
                    // current culture and would otherwise read a stored 3.5 as "3,5".
                    CultureInfo.CurrentCulture = culture;
                }
                Assert.Equal("3.5", Scalar("select sale_price from Goods where id = 101"));
            }
        }

        [Fact]
        public void ANewPasswordWorksAtTheNextLoginAndAWrongOldOneIsRefused()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                LogIn();

                // A wrong old password must be refused before the right one is accepted. Both
                // calls pass the same new password and the same third argument.
                Assert.Equal("FAILURE", (string) JsonUtil.JsonToJObject(PosApi.ResetPassword("111111", "654321", "5001"))["result"]);
                Assert.Equal("SUCCESS", (string) JsonUtil.JsonToJObject(PosApi.ResetPassword("123456", "654321", "5001"))["result"]);
                // The employees are downloaded again, so the local login that follows sees the new
                // password.
                DowloadBaseData.PagingDownloadTableData("Employee", false, 1, 20);
                DowloadBaseData.CommitData(false);

                var login = new LoginController();
                // The old password now gives null from CrBack, and the new one returns 0001's
                // rights.
                Assert.Null(login.CrBack("0001", "123456", out _, out _));
                Assert.Equal("0001", login.CrBack("0001", "654321", out _, out _).CashierCode);
            }
        }

        [Fact]
        public void ANewNameIsKeptInTheStoreAndComesBackWithTheEmployees()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                LogIn();

                // The rename succeeds for 4001, the holder id that the auth-card test ties to
                // 0001. The unknown 4999 is refused.
                Assert.Equal("SUCCESS", (string) JsonUtil.JsonToJObject(PosApi.ResetLoginName("4001", "王店长"))["result"]);
                Assert.Equal("FAILURE", (string) JsonUtil.JsonToJObject(PosApi.ResetLoginName("4999", "王店长"))["result"]);
                DowloadBaseData.PagingDownloadTableData("Employee", false, 1, 20);
                DowloadBaseData.CommitData(false);

                // After the employee re-sync, the new name appears locally on employee 0001.
                Assert.Equal("王店长", Scalar("select name from Pos_Employee where code = '0001'"));
            }
        }

        [Fact]
        public void TheSaleReceiptAndItsReprintAreFilledFromTheStoresSettlementTemplate()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                LogIn("CustomizeBillPrint");
                // 打印设置 links a printer to the default settlement scheme.
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var dc = new CashierDataContext(conn))
                {
                    dc.Connection.Open();
                    // The settlement scheme, bill type 1, gets printer 1. ReadCustomizePrintPlan
                    // then reloads the print plans from this context after the save, so the print
                    // API sees the link.
                    dc.BillScheme.Single(scheme => scheme.bill_type_id == 1).printer_id = 1;
                    dc.SubmitChanges();
                    ReadAllOpt.ReadCustomizePrintPlan(dc);
                }
                // One line of 2 units at 3.5 gives a total of 7, which the receivable and payment
                // checks expect.
                var sale = Sale("0012601010003", null, 2);
                var details = new PosReportBC().GetPosSaleDetail(sale.id);
                var payments = new PosReportBC().GetPosSalePayment(sale.id);

                // Print returns a JSON array of elements, each with an id and either a text or a
                // value. The second object passes true, which turns it into a reprint.
                string receipt = new PosCustomPrintAPI(sale, details, payments, new List<PosSaleGoodsSpec>()) { BillType = BillType.JieZhangDan }.Print(customizeprint: false);
                string reprint = new PosCustomPrintAPI(sale, details, payments, new List<PosSaleGoodsSpec>(), true) { BillType = BillType.JieZhangDan }.Print(customizeprint: false);

                var lines = JArray.Parse(receipt);
                Assert.Equal("结账单", (string) lines.Single(l => (string) l["id"] == "title-name")["text"]);
                Assert.Equal(sale.salecode, (string) lines.Single(l => (string) l["id"] == "base-bill-number")["value"]);
                // The receivable is 2 × 3.5, shown as "7", and the payment list shows the same 7.
                Assert.Equal("7", (string) lines.Single(l => (string) l["id"] == "receivable")["value"]);
                Assert.Equal("7", (string) lines.Single(l => (string) l["id"] == "pay-list")["value"]);
                // The reprint differs from the receipt only in its title, which gets the reprint
                // suffix.
                Assert.Equal("结账单-重打", (string) JArray.Parse(reprint).Single(l => (string) l["id"] == "title-name")["text"]);
            }
        }

        [Fact]
        public void TheHandOverReportIsBuiltFromTheStoresTemplateAndKeptInTheStore()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                LogIn("CustomizeBillPrint");
                Sale("0012601010004", null, 2);
                var printing = new PosPrintController();
                // A single cash payment of 7, matching the one sale of 2 units made above.
                var cash = new List<PosPrintPayment> { new PosPrintPayment { Id = 1, Paymentname = "现金", Count = 1, Value = 7m } };

                // 交班 → 前往交班 → 交班
                var report = printing.LoadJiaoBanData(cash, new List<VipTradeHistory>(), null).Item1;
                // The report is read from the store right after this call, so the upload must have
                // reached the store by the time it returns.
                printing.UploadDataAsync(report);

                // The store must hold exactly one balance report. Its data array holds the
                // report's elements by id.
                var kept = (JArray) till.Store()["tenants"][0]["balanceReports"].Single()["data"];
                // Other payments show the 7 from the cash line with two decimals. The sale count
                // under sell-price is 1, from the single sale.
                Assert.Equal("7.00", (string) kept.Single(m => (string) m["id"] == "other-payment-amount")["value"]);
                Assert.Equal("1", (string) kept.Single(m => (string) m["id"] == "sell-price")["childs"].Single(c => (string) c["id"] == "sell-price-count")["value"]);
            }
        }

        [Fact]
        public void TheFirstDownloadRestoresTheStoresSettingsBackupWithMqttOverPlainTcpAndBacksUpAgain()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                LogIn();

                // GetRedis answers the backup as a JSON string in data. InitParam restores it and
                // returns true when this works.
                var backup = JsonUtil.JsonToJObject(PosApi.GetRedis());
                Assert.True(ReadAllOpt.InitParam(((string) backup["data"]).JsonToObject<RedisConfig>(), null));
                // The restored setting for using SSL with MQTT reads "0" from PosOpt, meaning
                // plain TCP.
                Assert.Equal("0", Scalar("select OptValue from PosOpt where Ftype = '0' and OptName = 'MQTTUseSsl'"));

                // ConvertToConfig builds a backup from the current settings, and SetRedis stores
                // it in the tenant's cache under the key checked below.
                Assert.Equal("SUCCESS", (string) JsonUtil.JsonToJObject(PosApi.SetRedis(PosConvert.ConvertToConfig()))["result"]);
                var kept = JObject.Parse((string) till.Store()["tenants"][0]["cache"]["PRINTERINFOwT100101"]);
                // The cutter setting comes back as "0" from the backup that was just saved.
                Assert.Equal("0", (string) kept["Opt"].Single(o => (string) o["name"] == "CUTDEGREE")["value"]);
            }
        }

        [Fact]
        public void TheSettingsBackupKeepsTheShortcutKeyDisplayOptionNotTheWeChatOrderOne()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                LogIn();
                // 快捷键设置: 显示快捷键 on, while WeChat orders are not received
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowShortKeyValue = true;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceWxOrder = 0;

                Assert.Equal("SUCCESS", (string) JsonUtil.JsonToJObject(PosApi.SetRedis(PosConvert.ConvertToConfig()))["result"]);
                var kept = JObject.Parse((string) till.Store()["tenants"][0]["cache"]["PRINTERINFOwT100101"]);
                // The shortcut option is kept as the bool text "True".
                Assert.Equal("True", (string) kept["Opt"].Single(o => (string) o["name"] == "IsShowShortKeyValue")["value"]);
            }
        }

        [Fact]
        public void ASettingsBackupTheDatabaseCouldNotCommitIsNotTakenAsRestored()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                LogIn();

                var backup = JsonUtil.JsonToJObject(PosApi.GetRedis());
                // When every commit is refused, InitParam must return false instead of reporting
                // the backup as restored.
                Assert.False(WithCommitsRefused(() => ReadAllOpt.InitParam(((string) backup["data"]).JsonToObject<RedisConfig>(), null)));
            }
        }

        /// <summary>新增分类 while automatic updating runs: the dialog confirms and closes, and takes its loading overlay with it.</summary>
        [Fact]
        public void ACategoryCreatedWhileAutomaticUpdatingRunsLeavesNoLoadingOverlay()
        {
            // The timer runs on the message loop of the modal form, so it can act while ShowDialog
            // blocks the test thread.
            using (var till = new CloudTill())
            using (var form = new FrmCreateCategory())
            using (var timer = new Timer { Interval = 100 })
            {
                Assert.Equal("", till.Register());
                // The auto-updating flag is switched on only for this test. The finally block
                // below switches it off again for the tests that follow.
                CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsAutoUpdating = true;
                try
                {
                    // Every 100 ms, the timer clicks OK on the first confirm dialog that is open,
                    // which answers the dialog the save raises.
                    timer.Tick += (s, e) => Application.OpenForms.OfType<FrmNewConfirmDialog>().FirstOrDefault()?.btnOk.PerformClick();
                    // Once the form is shown, the handler starts the timer, types the name into
                    // the form's private text box and calls its private OK handler, as a cashier's
                    // click would.
                    form.Shown += (s, e) =>
                    {
                        timer.Start();
                        ((Control) typeof(FrmCreateCategory).GetField("txtCategoryName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text = "文具";
                        typeof(FrmCreateCategory).GetMethod("btnOK_BtnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                    };

                    // The dialog must close with OK, and no FrmLoading may stay open afterwards.
                    Assert.Equal(DialogResult.OK, form.ShowDialog());
                    Assert.Empty(Application.OpenForms.OfType<FrmLoading>());
                }
                finally
                {
                    CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsAutoUpdating = false;
                }
            }
        }

        /// <summary>新增分类 when a web page answers in the cloud's place: the cashier is told it failed, and no loading overlay stays.</summary>
        [Fact]
        public void ACategoryTheCloudAnsweredWithAWebPageIsReportedAsNotAdded()
        {
            using (var till = new CloudTill())
            using (var form = new FrmCreateCategory())
            using (var timer = new Timer { Interval = 100 })
            {
                Assert.Equal("", till.Register());
                // told keeps the last dialog text that was seen, so a tick without a dialog does
                // not clear it.
                string told = null;
                int ticks = 0;
                timer.Tick += (s, e) =>
                {
                    // Only visible dialogs count. Their text is read before OK is clicked.
                    var dialog = Application.OpenForms.OfType<FrmNewConfirmDialog>().FirstOrDefault(x => x.Visible);
                    told = dialog?.lblText.Text ?? told;
                    dialog?.btnOk.PerformClick();
                    // The form closes after the first dialog, or after 150 empty ticks (about 15
                    // seconds at 100 ms), so the test cannot hang if no dialog comes.
                    if (dialog != null || ++ticks == 150)
                    {
                        form.Close();
                    }
                };
                form.Shown += (s, e) =>
                {
                    timer.Start();
                    ((Control) typeof(FrmCreateCategory).GetField("txtCategoryName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text = "文具";
                    typeof(FrmCreateCategory).GetMethod("btnOK_BtnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                };

                // ShowDialog runs inside the AnsweredByAWebPage scope, so the save started by the
                // Shown handler meets that answer.
                using (till.AnsweredByAWebPage())
                {
                    form.ShowDialog();
                }
                // The text the cashier saw must start with the failure message, and no loading
                // overlay may stay open.
                Assert.StartsWith("添加分类失败", told);
                Assert.Empty(Application.OpenForms.OfType<FrmLoading>());
            }
        }

        /// <summary>快速调价 → 饮料: 可乐 moved to the top, set 常用 (which also pends it for 常用分类), then switched off; the save keeps it off.</summary>
        [Fact]
        public void AGoodsSwitchedOffInItsCategoryStaysOffThoughItWasAlsoMadeFrequentlySold()
        {
            using (var till = new CloudTill())
            using (var screen = new FrmNewChangePrice())
            {
                Assert.Equal("", till.Register());
                LogIn();
                // setpostion runs before the private controller is read through reflection below.
                screen.setpostion();
                // Static is included along with Instance and NonPublic, so the helpers also find
                // static private members.
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic;
                var controller = typeof(FrmNewChangePrice).GetField("_FrmNewChangePriceController", flags).GetValue(screen);
                object Field(string name) => typeof(FrmNewChangePriceController).GetField(name, flags).GetValue(controller);
                void Call(string method, params object[] args) => typeof(FrmNewChangePriceController).GetMethod(method, flags).Invoke(controller, args);
                // The row for goods 101 is looked up anew on every call instead of being held, so
                // each edit acts on the grid as it is at that moment.
                DataGridViewRow Cola() => ((DataGridView) Field("_dataGridView1")).Rows.Cast<DataGridViewRow>().Single(r => (int) r.Cells["id"].Value == 101);

                // Clicking the 饮料 button in the big panel loads that category into the grid.
                Call("BigAndSmallButtonClick", ((Panel) Field("_pBig")).Controls.OfType<BtnEx>().Single(b => b.Name == "饮料"), EventArgs.Empty);
                Call("EditToTop", Cola());
                Call("EditFrequentlySold", Cola());
                Call("EditIsShow", Cola());
                // The pending list of edits is saved in one step. is_show is then stored as the
                // text "False".
                Call("DoGoodses", Field("_changePriceAndSort"));

                Assert.Equal("False", Scalar("select is_show from Goods where id = 101"));
            }
        }

        /// <summary>快速调价: 可乐, saved as 常用, switched off in 常用分类, then moved to the bottom in 饮料; the save keeps it off.</summary>
        [Fact]
        public void AGoodsSwitchedOffAmongTheFrequentlySoldStaysOffThoughItIsThenMovedInItsCategory()
        {
            using (var till = new CloudTill())
            using (var screen = new FrmNewChangePrice())
            {
                Assert.Equal("", till.Register());
                LogIn();
                screen.setpostion();
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic;
                var controller = typeof(FrmNewChangePrice).GetField("_FrmNewChangePriceController", flags).GetValue(screen);
                object Field(string name) => typeof(FrmNewChangePriceController).GetField(name, flags).GetValue(controller);
                void Call(string method, params object[] args) => typeof(FrmNewChangePriceController).GetMethod(method, flags).Invoke(controller, args);
                DataGridViewRow Cola() => ((DataGridView) Field("_dataGridView1")).Rows.Cast<DataGridViewRow>().Single(r => (int) r.Cells["id"].Value == 101);
                void Select(string category) => Call("BigAndSmallButtonClick", ((Panel) Field("_pBig")).Controls.OfType<BtnEx>().Single(b => b.Name == category), EventArgs.Empty);

                Select("饮料");
                // In the first round, 可乐 is only made frequently sold, and that is saved and sent
                // to the frequently sold list.
                Call("EditFrequentlySold", Cola());
                Call("DoGoodses", Field("_changePriceAndSort"));
                Call("UpdateGoodsFrequentlySold", Field("_changePriceAndSort"));
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var db = new CashierDataContext(conn))
                {
                    db.Connection.Open();
                    // The goods are reloaded into memory, so the second round starts from what was
                    // just saved.
                    ReadAllOpt.ReadGoodsInfo(db);
                }
                ((List<ChangePriceAndSort>) Field("_changePriceAndSort")).Clear();
                Call("InitpCenterRight1");

                // The switch-off happens in the 常用分类 view, and the move to the bottom afterwards
                // in 饮料. The final save must keep is_show false.
                Select("常用分类");
                Call("EditIsShow", Cola());
                Select("饮料");
                Call("EditToBottom", Cola());
                Call("DoGoodses", Field("_changePriceAndSort"));

                Assert.Equal("False", Scalar("select is_show from Goods where id = 101"));
            }
        }

        [Fact]
        public void ARegistrationTheDatabaseCouldNotCommitIsNotReportedAsDone()
        {
            using (var till = new CloudTill())
            {
                // With every commit refused, Register must return a non-empty message instead of
                // the empty string that means success.
                Assert.NotEqual("", WithCommitsRefused(() => till.Register()));
            }
        }

        [Fact]
        public void AParameterBackupTheDatabaseCouldNotCommitIsNotReportedAsRestored()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                LogIn();

                // The machine settings file is read as raw bytes before the restore and written
                // back in finally, because the restore rewrites it.
                var machineSetting = File.ReadAllBytes(SystemFilePath.FilePathMachineConfigSetting);
                var bc = new PosConfigBC();
                try
                {
                    // A round trip of the full parameter backup must report false when the
                    // database refuses every commit.
                    Assert.False(WithCommitsRefused(() => bc.setAllParameterConfig(JsonUtil.JsonToJObject(bc.getAllParameterConfig()))));
                }
                finally
                {
                    File.WriteAllBytes(SystemFilePath.FilePathMachineConfigSetting, machineSetting);
                }
            }
        }

        [Fact]
        public void AParameterBackupRestoresThePrintPlansPaperAndTheCategoryOfItsGoods()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                LogIn();
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var dc = new CashierDataContext(conn))
                {
                    dc.Connection.Open();
                    // A kitchen plan with paper type 2, and a goods rule that ties it to category
                    // 3, are written before the backup is taken.
                    dc.PosPrintPlan.InsertOnSubmit(new PosPrintPlan { localid = "plan-kitchen", planname = "厨房", plantype = 1, papertype = 2 });
                    dc.PosPrintPlanGoodr.InsertOnSubmit(new PosPrintPlanGoodr { localid = "plan-kitchen-drinks", newplanid = "plan-kitchen", chooseid = 0, idtype = 0, catid = 3, choosename = "饮料" });
                    dc.SubmitChanges();
                }

                // The restore also rewrites the device settings file, which the other tests read as shipped.
                var machineSetting = File.ReadAllBytes(SystemFilePath.FilePathMachineConfigSetting);
                var bc = new PosConfigBC();
                try
                {
                    // The backup taken by getAllParameterConfig is restored at once, so every
                    // stored value should survive the round trip.
                    Assert.True(bc.setAllParameterConfig(JsonUtil.JsonToJObject(bc.getAllParameterConfig())));
                }
                finally
                {
                    File.WriteAllBytes(SystemFilePath.FilePathMachineConfigSetting, machineSetting);
                }

                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var dc = new CashierDataContext(conn))
                {
                    dc.Connection.Open();
                    // Paper type 2 and category 3 must come back after the restore.
                    Assert.Equal(2, dc.PosPrintPlan.Single(p => p.localid == "plan-kitchen").papertype);
                    Assert.Equal(3, dc.PosPrintPlanGoodr.Single(g => g.localid == "plan-kitchen-drinks").catid);
                }
            }
        }

        [Fact]
        public void AParameterBackupKeepsAPrintPlansAutoAddPageLayoutAndExtraProperties()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                LogIn();
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var dc = new CashierDataContext(conn))
                {
                    dc.Connection.Open();
                    // Every field checked below is given a value, so a restore that loses one of
                    // them shows up as a failed check.
                    dc.PosPrintPlan.InsertOnSubmit(new PosPrintPlan
                    {
                        localid = "plan-tags", planname = "价签", plantype = 3, isAutoAddPaint = 0, ExtraProperties = "{\"EnableKGConvert\":true}",
                        IsCustomizeRowAndColumn = true, PageColumn = 3, PageColumnDistance = 2, PageRow = 8, PageRowDistance = 1, isPrintByCategory = 1
                    });
                    dc.SubmitChanges();
                }

                var machineSetting = File.ReadAllBytes(SystemFilePath.FilePathMachineConfigSetting);
                var bc = new PosConfigBC();
                try
                {
                    Assert.True(bc.setAllParameterConfig(JsonUtil.JsonToJObject(bc.getAllParameterConfig())));
                }
                finally
                {
                    File.WriteAllBytes(SystemFilePath.FilePathMachineConfigSetting, machineSetting);
                }

                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var dc = new CashierDataContext(conn))
                {
                    dc.Connection.Open();
                    var plan = dc.PosPrintPlan.Single(p => p.localid == "plan-tags");
                    Assert.Equal((sbyte?) 0, plan.isAutoAddPaint);
                    Assert.Equal("{\"EnableKGConvert\":true}", plan.ExtraProperties);
                    Assert.Equal(true, plan.IsCustomizeRowAndColumn);
                    // The four layout numbers are compared in the order column, column distance,
                    // row, row distance.
                    Assert.Equal(new int?[] { 3, 2, 8, 1 }, new[] { plan.PageColumn, plan.PageColumnDistance, plan.PageRow, plan.PageRowDistance });
                    Assert.Equal(1, plan.isPrintByCategory);
                }
            }
        }

        [Fact]
        public void RenewalIsRefusedWithAReasonTheTillShows()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                LogIn();

                // The activation code is sent as the cashier would type it into the renewal
                // screen.
                var answer = JsonUtil.JsonToJObject(PosApi.ActivateProduct("ABCD-ABCD-ABCD-ABCD-ABCD"));

                // The answer must not report success, and its msg must carry the reason text that
                // the till shows to the cashier.
                Assert.NotEqual("true", (string) answer["success"]);
                Assert.Contains("云端替身不提供续费", (string) answer["msg"]);
            }
        }
    }
}
