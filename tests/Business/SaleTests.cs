/*
 * Drives the till's sale code as its screens do and checks the outcome in memory, in the database
 * or on the forms. Each test starts from the constructor's empty trade in the CurrUserLogin
 * statics. Some tests add goods through TradeProdBC and then total or save with PosCalculate.
 * Others open WinForms screens and answer their modal dialogs from Application.Idle handlers, or
 * write rows with CashierDataContext and read them back through ReadAllOpt or PosReportBC. Scalar
 * reads saved rows with raw SQL, apart from the till's own data classes.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.app.galvivio.application;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.configuration;
using belbebex.pos.context;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.POS;
using belbebex.wpos.App.POS.PosTrade;
using belbebex.pos.constant;
using belbebex.tests.Startup;
using belbebex.wpos.App.Components.PosPayOut;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosCashier;
using Xunit;

namespace belbebex.tests.Business
{
    /// <summary>
    /// The till's sale core as the cashier screen drives it: goods go into the current trade through
    /// TradeProdBC, PosCalculate totals the trade, PosPayOutNewBC shares a whole-order discount over
    /// the lines and records each payment of a split payment. The current trade lives in the
    /// CurrUserLogin statics, which each test sets up afresh.
    /// </summary>
    public class SaleTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so this runs before each one and no cart line,
        /// payment, setting or goods list from one test reaches the next.
        /// </summary>
        public SaleTests()
        {
            // The till's database after its first start, put where ReadAllOpt opens it.
            FirstStartDatabase.PutInPlace();

            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrentUserRight = new CashierRight();
            CurrUserLogin.Mstep = "销售";
            CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>();
            CurrUserLogin.CurrHistLsPayDetailEntityInfo = new List<HistLsPayDetailEntityInfo>();
            // LsNo is the sale code the saved-sale test looks up in Pos_Sale, and the code the
            // table tests give their orders.
            CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "20260101000001", TradeFlag = "T" };
        }

        public void Dispose()
        {
            // Releasing the pooled SQLite connections closes the database file handles that this
            // test's connections left open.
            SQLiteConnection.ClearAllPools();
        }

        /// <summary>
        /// Runs one statement on its own connection and returns the first column of the first row
        /// as text. A statement with no result, such as create trigger, gives an empty string,
        /// because Convert.ToString turns null and DBNull into one.
        /// </summary>
        private static string Scalar(string sql)
        {
            using (var conn = new SQLiteConnection("Data Source=" + FirstStartDatabase.Basic))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    return Convert.ToString(cmd.ExecuteScalar());
                }
            }
        }

        /// <summary>
        /// A goods of one piece at the given price with DscRate 100 and every open and can flag
        /// set, so price, quantity, discount, delete and give are not blocked on its line.
        /// </summary>
        private static GoodTemp Goods(int id, decimal price)
        {
            return new GoodTemp
            {
                Id = id,
                ProdName = "商品" + id,
                GoodScode = "G" + id,
                BarCode = "",
                ImageName = "",
                SalePrice = price,
                PrimeSalePrice = price,
                Quantity = 1,
                DscRate = 100,
                IsDscOpen = true,
                IsPriceOpen = true,
                IsQtyOpen = true,
                IsCanDel = true,
                IsCanGive = true,
            };
        }

        /// <summary>
        /// A bare cart line of one piece whose Total and PreTotal both equal total and which allows
        /// discounting; this is enough of a line for the whole-order discount test.
        /// </summary>
        private static RetailProdInfo Line(int goodsId, decimal total)
        {
            return new RetailProdInfo { GoodsId = goodsId, Quantity = 1, Total = total, PreTotal = total, IsDiscOpen = true };
        }

        [Fact]
        public void ScanningGoodsAddsLinesMergesARepeatAndTotalsTheTrade()
        {
            int rec = 0;
            // Goods 1, then goods 2, then goods 1 again; the third call must not make a third
            // line.
            TradeProdBC.Instance.AddEntity(1, Goods(1, 12.50m), "", false, 12.50m, 1, ref rec);
            TradeProdBC.Instance.AddEntity(1, Goods(2, 3.20m), "", false, 3.20m, 1, ref rec);
            TradeProdBC.Instance.AddEntity(1, Goods(1, 12.50m), "", false, 12.50m, 1, ref rec);

            // The repeat scan of goods 1 went onto its first line.
            Assert.Equal(0, rec);
            Assert.Equal(2, CurrUserLogin.CurrRetailProdInfo.Count);
            Assert.Equal(2m, CurrUserLogin.CurrRetailProdInfo[0].Quantity);
            Assert.Equal(25.00m, CurrUserLogin.CurrRetailProdInfo[0].Total);

            // CalTotal fills the trade: Total is 2 × 12.50 + 3.20 = 28.20, currCount holds the 3
            // pieces and CurrCountp the 2 lines.
            PosCalculate.CalTotal(false, CurrUserLogin.CurrRetailProdInfo);

            Assert.Equal(28.20m, CurrUserLogin.CurrSaleTradeInfo.Total);
            Assert.Equal(3m, CurrUserLogin.CurrSaleTradeInfo.currCount);
            Assert.Equal(2, CurrUserLogin.CurrSaleTradeInfo.CurrCountp);
        }

        [Fact]
        public void TheFoodEditionsCartPanelTotalsItsLines()
        {
            int rec = 0;
            TradeProdBC.Instance.AddEntity(1, Goods(1, 12.50m), "", false, 12.50m, 1, ref rec);
            TradeProdBC.Instance.AddEntity(1, Goods(2, 3.20m), "", false, 3.20m, 1, ref rec);
            decimal count = 0, total = 0, dsc = 0;
            // The NewCommodity panel is bound by SetBindingSource before it totals, and it gives
            // 12.50 + 3.20 = 15.70.
            using (var panel = new NewCommodity())
            {
                panel.SetBindingSource();
                panel.GetCurrTotal(ref count, ref total, ref dsc);
            }

            Assert.Equal(15.70m, total);
        }

        [Fact]
        public void APaidSaleIsKeptWithItsLinesAndPaymentInTheFirstStartsDatabase()
        {
            int rec = 0;
            TradeProdBC.Instance.AddEntity(1, Goods(1, 12.50m), "", false, 12.50m, 1, ref rec);
            TradeProdBC.Instance.AddEntity(1, Goods(2, 3.20m), "", false, 3.20m, 1, ref rec);
            PosCalculate.CalTotal(false, CurrUserLogin.CurrRetailProdInfo);
            // One 20.00 cash payment is recorded, and the trade's paid and change amounts are set
            // by hand: 20.00 − 15.70 = 4.30.
            new PosPayOutNewBC().AddPayDetail(new HistLsPayDetailEntityInfo { PayType = "CSH", PayTotal = 20m }, 0);
            CurrUserLogin.CurrSaleTradeInfo.TotalPay = 20m;
            CurrUserLogin.CurrSaleTradeInfo.Change = 4.30m;

            // The three queries read the saved sale, its two detail lines and its payment, each
            // value as SQLite writes it when joined by ||.
            Assert.True(PosCalculate.SaveSaleInfoNotTable(CurrUserLogin.CurrRetailProdInfo, null));

            Assert.Equal("15.7|20|4.3", Scalar("select total_amount||'|'||received_amount||'|'||change_amount from Pos_Sale where sale_code='20260101000001'"));
            Assert.Equal("2|15.7", Scalar("select count(*)||'|'||sum(total_amount) from Pos_Sale_Detail"));
            Assert.Equal("CSH|20", Scalar("select payment_code||'|'||amount from Pos_Sale_Payment"));
        }

        [Fact]
        public void ScanningABarcodeFindsItsGoodsWhenAnotherGoodsHasNoBarcode()
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearch = 1;
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType = 2;
            // Goods 1 has a null barcode and comes first, so the lookup must pass over it and
            // still find goods 2's barcode.
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<belbebex.pos.goods.models.Item>
            {
                new belbebex.pos.goods.models.Item { id = 1, goodsname = "散装米", barcode = null, mnemonic = "SZM" },
                new belbebex.pos.goods.models.Item { id = 2, goodsname = "可乐", barcode = "6900000000017", mnemonic = "KL" },
            };
            // With no extra barcode rows, goods 2's own barcode is the only place the scanned code
            // appears.
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR = new List<GoodsBarCodeR>();
            int id = 0;
            string msg = "";
            GoodTemp found = null;

            // GetProdID returns true when it finds the goods and sets its id through the ref
            // parameter.
            Assert.True(TradeProdBC.Instance.GetProdID(false, "6900000000017", ref id, ref msg, ref found, null));
            Assert.Equal(2, id);
        }

        [Fact]
        public void AFreePackageWithABoxFeeIsKeptAndItsPartsTakeTheWholeFee()
        {
            var parts = new List<GoodTemp>();
            for (int id = 1; id <= 3; id++)
            {
                parts.Add(new GoodTemp { Id = id, ProdName = "商品" + id, Quantity = 1, SalePrice = 1m });
            }
            // A free package line of one, with a 1.00 box fee and three parts of one piece each at
            // 1.00.
            CurrUserLogin.CurrRetailProdInfo.Add(new RetailProdInfo
            {
                GoodsId = 900, GoodsName = "套餐", IsPackage = true, IsFree = true, Quantity = 1, boxPrice = 1.00m,
                PromotionInfo = new PromotionModel(), GoodTemps = parts
            });

            // The parts are saved as detail rows whose parent_packag_id is the package's goods id
            // 900, which the query selects. printf keeps two decimals so the sum compares as 1.00.
            Assert.True(PosCalculate.SaveSaleInfoNotTable(CurrUserLogin.CurrRetailProdInfo, null, "打包"));

            // The 1.00 box fee is shared as 0.33 a part and the cent left over goes onto one part.
            Assert.Equal("3|1.00", Scalar("select count(*)||'|'||printf('%.2f', sum(received_amount)) from Pos_Sale_Detail where parent_packag_id = 900"));
        }

        [Fact]
        public void ALineDiscountRateTakesTheRoundedUnitDiscountOffEveryPiece()
        {
            GoodTemp goods = Goods(3, 10.00m);
            goods.Quantity = 3;
            goods.DscRate = 90;

            // myProdEntity builds the line for the goods at its quantity and rate; GetTotal is
            // then given a list with this line alone.
            RetailProdInfo line = TradeProdBC.Instance.myProdEntity(goods);

            // 10.00 at 90% is 9.00 a piece: 3.00 off the 30.00 line.
            Assert.Equal(30.00m, line.Total);
            Assert.Equal(3.00m, line.MljTotal);
            Assert.Equal(9.00m, line.SalePriceActual);
            // GetTotal counts the line at 30.00 − 3.00 = 27.00, so the line discount is taken off.
            Assert.Equal(27.00m, PosCalculate.GetTotal(new List<RetailProdInfo> { line }));
        }

        [Fact]
        public void AWholeOrderDiscountIsSharedByLineValueAndTheCentLeftOverGoesToTheFirstGoods()
        {
            // The lines are listed as goods 7, 5, 6, so the spare cent landing on goods 5 shows it
            // is not placed by list position: goods 5 is second in the list.
            var lines = new List<RetailProdInfo> { Line(7, 10m), Line(5, 10m), Line(6, 10m) };
            // PreTotal matches the three lines' 30.00.
            CurrUserLogin.CurrSaleTradeInfo.PreTotal = 30m;

            new PosPayOutNewBC().TranDscNew(lines, 1.00m, true, 30m, false, false);

            // Each line first takes round(10 × 1/30) = 0.33; the missing cent goes to goods 5.
            Assert.Equal(0.34m, lines.Single(l => l.GoodsId == 5).zhengdanyouhui);
            Assert.Equal(0.33m, lines.Single(l => l.GoodsId == 6).zhengdanyouhui);
            Assert.Equal(0.33m, lines.Single(l => l.GoodsId == 7).zhengdanyouhui);
            Assert.Equal(1.00m, lines.Sum(l => l.DscTran));
            // Lines and trade both end at 30.00 − 1.00 = 29.00, with the 1.00 kept as DscTran on
            // the lines and TranDsc on the trade.
            Assert.Equal(29.00m, lines.Sum(l => l.Total));
            Assert.Equal(29.00m, CurrUserLogin.CurrSaleTradeInfo.Total);
            Assert.Equal(1.00m, CurrUserLogin.CurrSaleTradeInfo.TranDsc);
        }

        [Fact]
        public void ASplitPaymentRecordsEachPartInOrderAsPaid()
        {
            // One PosPayOutNewBC records both parts into CurrHistLsPayDetailEntityInfo.
            var bc = new PosPayOutNewBC();

            int first = bc.AddPayDetail(new HistLsPayDetailEntityInfo { PayType = "CSH", PayTotal = 20m }, 0);
            int second = bc.AddPayDetail(new HistLsPayDetailEntityInfo { PayType = "CRD", PayTotal = 8.20m }, 0);

            Assert.Equal(1, first);
            Assert.Equal(2, second);
            // The parts stay in the order they were added.
            Assert.Equal(new[] { "CSH", "CRD" }, CurrUserLogin.CurrHistLsPayDetailEntityInfo.Select(p => p.PayType));
            Assert.All(CurrUserLogin.CurrHistLsPayDetailEntityInfo, p => Assert.Equal(1, p.IsPay));
            // 20.00 + 8.20 = 28.20; each part keeps the amount it was added with.
            Assert.Equal(28.20m, CurrUserLogin.CurrHistLsPayDetailEntityInfo.Sum(p => p.PayTotal));
        }

        [Fact]
        public void TenderingMoreThanIsUnpaidShowsTheChangeAndSplitsOffTheOddCentsWhenSoSet()
        {
            // 转零头: the cents of the change go to the member's stored value, the rest is cash.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipCashType = 1;
            // Setting the two texts is all the test does: the form works out the change as the
            // texts change, with no key or button pressed.
            using (FrmNewPayMeony form = FrmNewPayMeony.GetInstance(false, false, null, true))
            {
                form.frmNewPayOut1.labUnpaid.Text = "86.50";
                form.frmNewPayOut1.txtPayOut.Text = "100";

                // 100 − 86.50 = 13.50 is shown whole; with VipCashType 1, the 0.50 of cents is set
                // apart in lblStored.Tag and the 13 left in lblChange.Tag.
                Assert.Equal("13.50", form.frmNewPayOut1.labChange.Text);
                Assert.Equal(0.50m, (decimal)form.frmNewPayOut1.lblStored.Tag);
                Assert.Equal(13m, (decimal)form.frmNewPayOut1.lblChange.Tag);
            }
        }

        [Fact]
        public void AForeignTenderDueRoundsHalfUpToTheJiao()
        {
            // 四舍五入 to 角 (nCutDegree 3) on a sale over CutLevel: 12.37 at rate 100 is due as 12.40.
            CurrUserLogin.Mstep = "交易";
            CurrUserLogin.CurrSaleTradeInfo.Total = 12.37m;
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.CutLevel = 0;
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut = 1;
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree = 3;
            using (FrmNewPayMeony form = FrmNewPayMeony.GetInstance(false, false, null, true))
            {
                // 12.34 is the other half of the rule: its 4 rounds down to 12.30, while the 7 of
                // 12.37 rounds up to 12.40.
                Assert.Equal(12.40m, form._payOutNewController.CalcWBTotal(12.37m, 100m));
                Assert.Equal(12.30m, form._payOutNewController.CalcWBTotal(12.34m, 100m));
            }
        }

        [Fact]
        public void TypedCashTakesDigitsAndOneDotWithAtMostTwoDecimals()
        {
            using (FrmNewPayMeony form = FrmNewPayMeony.GetInstance(false, false, null, true))
            {
                var box = form.frmNewPayOut1.txtPayOut;
                // OnKeyPress is protected on Control, so it is reached by reflection. It raises
                // the box's KeyPress handlers as a real key would, and Handled set true means the
                // key was refused.
                MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                Func<string, char, bool> refused = (text, key) =>
                {
                    box.Text = text;
                    // The caret goes to the end, as after typing the text, before the key is sent.
                    box.SelectionStart = text.Length;
                    var e = new KeyPressEventArgs(key);
                    keyPress.Invoke(box, new object[] { e });
                    return e.Handled;
                };

                // Accepted: a digit, a first dot and a second decimal. Refused: a third decimal, a
                // second dot, a letter, and a dot in an empty box.
                Assert.False(refused("2", '0'));
                Assert.False(refused("20", '.'));
                Assert.False(refused("20.5", '5'));
                Assert.True(refused("20.55", '5'));
                Assert.True(refused("20.5", '.'));
                Assert.True(refused("20", 'a'));
                Assert.True(refused("", '.'));
            }
        }

        /// <summary>
        /// Runs use on the cart of a cashier screen in the trade step, where the cashier may delete
        /// lines and confirms the till's "商品删除成功".
        /// </summary>
        private static void OnCashierScreen(Action<FrmNewMainController> use)
        {
            CurrUserLogin.Mstep = "交易";
            CurrUserLogin.CurrentUserRight.Authority.Add(AuthorityRight.hangqing);
            // The pay button of an emptied cart reads the guest display setting.
            ServiceLocator.MachineSetting = XmlConfigurationHelper.LoadMachineSetting(SystemFilePath.FilePathMachineConfigSetting);
            // A modal dialog runs its own message loop, which raises Application.Idle, so this
            // handler closes the visible confirm dialog and lets the delete call return.
            EventHandler confirm = (sender, e) => Application.OpenForms.OfType<FrmNewConfirmDialog>().FirstOrDefault(x => x.Visible)?.Close();
            Application.Idle += confirm;
            try
            {
                using (var main = new FrmNewMain())
                {
                    // The screen is given the shared TradeProdBC.Instance and set up by setint
                    // before its controller is used.
                    main._tradeProdBC = TradeProdBC.Instance;
                    main.setint();
                    use(main._frmMainController);
                }
            }
            finally
            {
                // Application.Idle is static, so the handler is removed even when use throws; left
                // on, it would close the confirm dialogs of later tests.
                Application.Idle -= confirm;
            }
        }

        [Fact]
        public void DeletingANewLineTakesThatLineAloneUntilTheCartIsEmpty()
        {
            OnCashierScreen(cart =>
            {
                // Goods 1, 2 and 3 are added at prices 1, 2 and 3, leaving goods 3 selected.
                foreach (int id in new[] { 1, 2, 3 })
                {
                    cart.AddProd(Goods(id, id));
                }

                // The line just added is the selected one.
                cart.DeleteRow(null);
                // Deleted lines stay in the cart flagged IsDel, so the asserts count only lines
                // without the flag.
                Assert.Equal(new[] { 1, 2 }, CurrUserLogin.CurrRetailProdInfo.Where(l => !l.IsDel).Select(l => l.GoodsId));
                cart.DeleteRow(null);
                cart.DeleteRow(null);
                Assert.Empty(CurrUserLogin.CurrRetailProdInfo.Where(l => !l.IsDel));
            });
        }

        [Fact]
        public void DeletingABoughtLineTakesItsGiftPackageAndThePackagesParts()
        {
            CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionPlanV4 = new List<PromotionPlanV4>();
            // The gift's promotion label names its goods.
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var dc = new CashierDataContext(conn))
            {
                dc.Connection.Open();
                ReadAllOpt.ReadGoodsInfo(dc);
            }
            // Promotion 601, with the buy-give row below: buying 1 of goods 1 gives 1 of package
            // 900.
            var buyGive = new PosPromotion
            {
                id = 601, promotiontype = 4, promotionstatus = 0, startdate = "2026-01-01 00:00:00", enddate = "2099-12-31 23:59:59", starttime = "00:00", endtime = "23:59:59"
            };
            OnCashierScreen(cart =>
            {
                RetailProdInfo bought = cart.AddProd(Goods(1, 1));
                bought.PromotionInfo = new PromotionModel(buyGive, new PosDietPromotionBuyGive { dietpromotionid = 601, goodsid = 1, givegoodsid = 900, buynum = 1, givenum = 1 });
                // The gift package and its parts as the buy-and-get promotion puts them in the cart.
                CurrUserLogin.CurrRetailProdInfo.Add(new RetailProdInfo { GoodsId = 900, IsPackage = true, IsFree = true, FreeGoodsId = 1, Quantity = 1, RetailLocalId = "gift", ParentRetailLocalId = bought.RetailLocalId, DetailLocalCode = "giftpack", PromotionInfo = bought.PromotionInfo });
                // Parts 11 and 12 carry the same RetailLocalId, ParentRetailLocalId and
                // DetailLocalCode as the gift package.
                foreach (int part in new[] { 11, 12 })
                {
                    CurrUserLogin.CurrRetailProdInfo.Add(new RetailProdInfo { GoodsId = part, IsPackageRetail = true, IsFree = true, FreeGoodsId = 1, Quantity = 1, RetailLocalId = "gift", ParentRetailLocalId = bought.RetailLocalId, DetailLocalCode = "giftpack", PromotionInfo = new PromotionModel() });
                }

                // Goods 1 is still the selected line; deleting it must leave no live line, neither
                // the gift package nor its two parts.
                cart.DeleteRow(null);

                Assert.Empty(CurrUserLogin.CurrRetailProdInfo.Where(l => !l.IsDel).Select(l => l.GoodsId));
            });
        }

        [Fact]
        public void DeletingAPackageLineTakesItsParts()
        {
            OnCashierScreen(cart =>
            {
                // The package is marked IsPackage only after it is added, and its parts point to
                // it through ParentRetailLocalId.
                RetailProdInfo package = cart.AddProd(Goods(900, 20));
                package.IsPackage = true;
                foreach (int part in new[] { 11, 12 })
                {
                    CurrUserLogin.CurrRetailProdInfo.Add(new RetailProdInfo { GoodsId = part, IsPackageRetail = true, Quantity = 1, RetailLocalId = "part" + part, ParentRetailLocalId = package.RetailLocalId, PromotionInfo = new PromotionModel() });
                }

                // The package is the selected line, and its deletion must take both parts with it.
                cart.DeleteRow(null);

                Assert.Empty(CurrUserLogin.CurrRetailProdInfo.Where(l => !l.IsDel).Select(l => l.GoodsId));
            });
        }

        [Fact]
        public void CancellingThePriceAfterASpecChangeLeavesTheLineAtTheNewSpecsPrice()
        {
            using (var main = new FrmNewMain())
            {
                main._tradeProdBC = TradeProdBC.Instance;
                main.setint();
                // The expected result is goods 2 at 2 × 12.00 = 24.00: the spec's price stands
                // even though the price dialog was cancelled.
                Assert.Equal((2, 24.00m), SpecChangedWithThePriceCancelled(main._frmMainController, main.btnSpecification_Click));
            }
        }

        [Fact]
        public void CancellingThePriceAfterASpecChangeLeavesTheLineAtTheNewSpecsPriceInTheFreshEdition()
        {
            using (var main = new FrmNewFreshMain())
            {
                main._tradeProdBC = TradeProdBC.Instance;
                main.SetInit();
                // The fresh edition's screen is set up by SetInit and drives the same helper
                // through its own 规格 button.
                Assert.Equal((2, 24.00m), SpecChangedWithThePriceCancelled(main._frmMainController, main.btnSpecification_Click));
            }
        }

        /// <summary>
        /// Two of goods 1 (10.00) are switched to its spec goods 2 (12.00, price asked on entry) through the page's 规格
        /// button; the cashier cancels the price dialog.
        /// </summary>
        private static (int, decimal) SpecChangedWithThePriceCancelled(FrmNewMainController cart, EventHandler specButton)
        {
            CurrUserLogin.Mstep = "交易";
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.showCurrentGood = true;
            CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionPlanV4 = new List<PromotionPlanV4>();
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<belbebex.pos.goods.models.Item>
            {
                new belbebex.pos.goods.models.Item { id = 1, goodsname = "米饭", saleprice = 10m, ischangeprice = true },
                new belbebex.pos.goods.models.Item { id = 2, parentid = 1, goodsname = "米饭", standardname = "大", saleprice = 12m, ischangeprice = true },
            };
            // GoodsesEffective is given the same two goods as Goodses.
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses;
            // On each idle turn, a visible spec dialog is answered with goods 2 and OK, and a
            // visible price dialog with Cancel. Setting DialogResult on a modal form closes it.
            EventHandler answer = (sender, e) =>
            {
                var specs = Application.OpenForms.OfType<FrmNewSpecifications>().FirstOrDefault(x => x.Visible);
                if (specs != null)
                {
                    // Tag is set to the dialog's own GoodTemp for goods 2, read from its private
                    // _listGoods, not to a new object.
                    specs.Tag = ((List<GoodTemp>) typeof(FrmNewSpecifications).GetField("_listGoods", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(specs)).Single(g => g.Id == 2);
                    specs.DialogResult = DialogResult.OK;
                }
                var price = Application.OpenForms.OfType<belbebex.wpos.App.Components.PosMain.FrmNewPricePutIn>().FirstOrDefault(x => x.Visible);
                if (price != null)
                {
                    price.DialogResult = DialogResult.Cancel;
                }
            };
            GoodTemp goods = Goods(1, 10m);
            goods.Quantity = 2;
            // The line is kept so that its goods and total can be read after the button has
            // changed it.
            RetailProdInfo line = cart.AddProd(goods);
            Application.Idle += answer;
            try
            {
                // The button's click handler is called directly and returns only after both
                // dialogs are closed.
                specButton(null, EventArgs.Empty);
            }
            finally
            {
                Application.Idle -= answer;
            }
            return (line.GoodsId, line.Total);
        }

        [Fact]
        public void APriceChangeTheLineDoesNotAllowKeepsItsDiscount()
        {
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<belbebex.pos.goods.models.Item>();
            // Two at 10.00 with 10% off, on a line whose price may not be changed.
            var line = new RetailProdInfo
            {
                GoodsId = 1, Quantity = 2, SalePrice = 10m, PrimeSalePrice = 10m, SalePriceActual = 9m, Total = 18m, DscTotal = 2m, DscRate = 90,
                IsDsc = true, IsPriceOpen = false, PromotionInfo = new PromotionModel()
            };
            CurrUserLogin.CurrRetailProdInfo.Add(line);
            // The dialog edits the line in place, and 8 is typed as the new price.
            using (var dialog = new FrmModifyCommodityInformation(null, line))
            {
                dialog.SetInit(3);
                dialog.txtbox.Text = "8";
                dialog.ChangeGoods();
            }

            // The line's 90% rate, 18.00 total and 2.00 discount must come through unchanged.
            Assert.Equal((90m, 18m, 2m), (line.DscRate, line.Total, line.DscTotal));
        }

        [Fact]
        public void TakingUpAParkedSaleByItsIdTakesThatSalesGuide()
        {
            // The second parked sale carries guide 5 and the first has none, so taking up the
            // wrong one would leave no guide 5.
            var second = new RSum { ID = Guid.NewGuid().ToString(), RNo = 2, CustType = "1", guideId = 5, OrderNo = "0002" };
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var dc = new CashierDataContext(conn))
            {
                dc.Connection.Open();
                dc.RSum.InsertOnSubmit(new RSum { ID = Guid.NewGuid().ToString(), RNo = 1, CustType = "1", OrderNo = "0001" });
                dc.RSum.InsertOnSubmit(second);
                dc.SubmitChanges();
            }
            // Guide 5 is on the till's guide list and not deleted, so it can be found.
            CurrUserLogin.CurrReadAllOpt.GuideList = new List<PosEmployee> { new PosEmployee { id = 5, isdeleted = false } };

            // As the cashier screen takes up the parked sale clicked in its list.
            using (var view = new NewRetailstProdView())
            using (var form = new FrmNewRemainProd(null, view, second.ID, second))
            {
                // InitPage reports a failure through error, which is shown as the assert's
                // message.
                Assert.True(form.InitPage(out string error, false), error);
            }

            // The ?. turns a missing guide into a failed compare rather than a
            // NullReferenceException.
            Assert.Equal(5, CurrUserLogin.CurrReadAllOpt.CurrGuide?.id);
        }

        [Fact]
        public void SavingATableOrderWhoseGuideWasDeletedLeavesTheTillAbleToSaveAgain()
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable = true;
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsEnterGuide = true;
            // The only guide, 7, is deleted, and the open order of the current trade still names
            // it.
            CurrUserLogin.CurrReadAllOpt.GuideList = new List<PosEmployee> { new PosEmployee { id = 7, isdeleted = true } };
            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders = new List<PosSaleOrder> { new PosSaleOrder { id = Guid.NewGuid().ToString(), salecode = CurrUserLogin.CurrSaleTradeInfo.LsNo, guideId = 7 } };
            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails = new List<PosSaleOrderDetail>();

            // Sign 3 keeps the order open, as when its data is moved to another table.
            Assert.True(PosCalculate.SaveSaleInfo(3, new List<RetailProdInfo>(), null));
            // The second save must succeed as well, so the first must not leave the till unable to
            // save.
            Assert.True(PosCalculate.SaveSaleInfo(3, new List<RetailProdInfo>(), null));
        }

        [Fact]
        public void SavingATableOrderWithAPackageLineOfNoQuantityIsSaved()
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable = true;
            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders = new List<PosSaleOrder>();
            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails = new List<PosSaleOrderDetail>();
            var parts = new List<GoodTemp> { new GoodTemp { Id = 1, ProdName = "商品1", Quantity = 1, SalePrice = 10m } };
            // The package line has Quantity 0 and one part of one piece at 10.00.
            var package = new RetailProdInfo { GoodsId = 900, GoodsName = "套餐", IsPackage = true, Quantity = 0, SalePrice = 10m, PromotionInfo = new PromotionModel(), GoodTemps = parts };

            // Sign 3 keeps the order open and its lines of no quantity, as when its data is moved to another table.
            Assert.True(PosCalculate.SaveSaleInfo(3, new List<RetailProdInfo> { package }, null));
        }

        [Fact]
        public void CheckingOutAnOpenOrderWhoseTableIsNotOpenIsSaved()
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable = true;
            // The order's table waits to be cleared (status 2), as after an earlier checkout on it.
            CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList = new List<PosTableControl> { new PosTableControl { Id = 5, TableStatus = 2 } };
            // The open order of the current trade sits on table 5.
            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders = new List<PosSaleOrder> { new PosSaleOrder { id = Guid.NewGuid().ToString(), salecode = CurrUserLogin.CurrSaleTradeInfo.LsNo, tableid = 5 } };
            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails = new List<PosSaleOrderDetail>();

            // Sign 0 is a checkout.
            Assert.True(PosCalculate.SaveSaleInfo(0, new List<RetailProdInfo>(), null));
            // The checkout takes the order off the till's open orders.
            Assert.Empty(CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders);
        }

        [Fact]
        public void ATableCheckoutThatFailsToSaveLeavesItsOrderOpenInTheTill()
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable = true;
            CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList = new List<PosTableControl> { new PosTableControl { Id = 5, TableStatus = 1 } };
            // The order is both written to the database and held as the till's only open order.
            var order = new PosSaleOrder { id = Guid.NewGuid().ToString(), salecode = CurrUserLogin.CurrSaleTradeInfo.LsNo, tableid = 5, poscode = "001", status = 0, isdeleted = false };
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var dc = new CashierDataContext(conn))
            {
                dc.Connection.Open();
                dc.PosSaleOrder.InsertOnSubmit(order);
                dc.SubmitChanges();
            }
            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders = new List<PosSaleOrder> { order };
            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails = new List<PosSaleOrderDetail>();
            // The sale row cannot be written, as when the disk is full.
            Scalar("create trigger disk_full before insert on Pos_Sale begin select raise(abort, 'disk full'); end");

            // Both kinds of bill, directBill true and false, are tried in turn against the same
            // order.
            foreach (bool directBill in new[] { true, false })
            {
                Assert.False(PosCalculate.SaveSaleInfo(0, new List<RetailProdInfo>(), null, directBill));
                // After each failed save the order is still open with the same id, so the first
                // round must not take it away before the second.
                Assert.Equal(order.id, CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Single(o => o.salecode == order.salecode).id);
            }
        }

        [Fact]
        public void ReadingASaleOfAnotherTillIntoATemporaryTradeKeepsThisTillsCode()
        {
            // The till's own code is read first, to compare afterwards.
            string till = CurrUserLogin.PosCode;
            var trade = new CurrTradeInfo();
            var lines = new List<RetailProdInfo>();

            // The order belongs to till X09, and tempBindingData fills the temporary trade and
            // lines through ref.
            PosCalculate.tempBindingData(new PosSaleOrder { salecode = "X092601010001", poscode = "X09" }, new List<PosSaleOrderDetail>(), ref trade, ref lines);

            Assert.Equal("X092601010001", trade.LsNo);
            // The trade takes the order's sale code, while CurrUserLogin.PosCode stays the till's
            // own.
            Assert.Equal(till, CurrUserLogin.PosCode);
        }

        [Fact]
        public void ThePartsOfAPackageFollowAQuantityChangedInTheLineDialogOnlyWhenItIsConfirmed()
        {
            // The part holds 2 pieces for the package's 1.
            var part = new RetailProdInfo { GoodsId = 1, IsPackageRetail = true, ParentRetailLocalId = "p", RetailLocalId = "c", Quantity = 2, PromotionInfo = new PromotionModel() };
            var package = new RetailProdInfo { GoodsId = 900, GoodsName = "套餐", IsPackage = true, RetailLocalId = "p", Quantity = 1, PromotionInfo = new PromotionModel() };
            CurrUserLogin.CurrRetailProdInfo.AddRange(new[] { package, part });
            CurrUserLogin.CurrentUserRight.Authority.AddRange(new[] { AuthorityRight.gaishu, AuthorityRight.gaijia, AuthorityRight.zhekou, AuthorityRight.zengcai, AuthorityRight.hangqing, AuthorityRight.zhekou_changePrice });
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var dc = new CashierDataContext(conn))
            {
                dc.Connection.Open();
                // The goods are loaded from the database before the dialog opens.
                ReadAllOpt.ReadGoodsInfo(dc);
            }
            foreach (bool confirm in new[] { false, true })
            {
                // The dialog opens on the package line; the first round closes it without
                // confirming, and the second confirms.
                using (var dialog = new FrmCardDetailEdit(package, 4))
                {
                    dialog.Show();
                    // The form is shown, and one DoEvents pass lets its pending messages run
                    // before its quantity control is set.
                    Application.DoEvents();
                    // 数量 1 -> 3, then the dialog is closed without 确定, or with it.
                    ((UCQuantityAddSub) typeof(FrmCardDetailEdit).GetField("ucQuantity", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).InputValue = 3;
                    if (confirm)
                    {
                        // BtnConfirm is private, so it is invoked through reflection, as the 确定
                        // button would invoke it.
                        typeof(FrmCardDetailEdit).GetMethod("BtnConfirm", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, null);
                    }
                }

                // When confirmed, the package goes from 1 to 3 and the part to 2 × 3 = 6; when
                // closed without confirming, the part stays at 2.
                Assert.Equal(confirm ? 6m : 2m, part.Quantity);
            }
        }

        [Fact]
        public void ReloadingTheGoodsTakesTheFlavourGroupRelationsTheSyncStored()
        {
            // The in-memory list holds a relation to group 1 that is kept only in memory.
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecGroupR = new List<GoodsSpecGroupR> { new GoodsSpecGroupR { localid = "before", goodsId = 1, groupId = 1 } };
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var dc = new CashierDataContext(conn))
            {
                dc.Connection.Open();
                dc.GoodsSpecGroupR.InsertOnSubmit(new GoodsSpecGroupR { localid = "synced", goodsId = 1, groupId = 2 });
                dc.SubmitChanges();
                // ReadGoodsInfo reloads from the same context after the synced row is stored; the
                // list must then hold that row alone, not the one kept in memory.
                ReadAllOpt.ReadGoodsInfo(dc);
            }

            Assert.Equal(2, CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecGroupR.Single().groupId);
        }

        [Fact]
        public void ReadingMoreThan999SetMealsKeepsTheSetMealsAlreadyLoaded()
        {
            // Package 1 is the set meal already loaded in memory.
            var loaded = new Package { id = 1 };
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages = new List<Package> { loaded };

            // Enumerable.Range(2, 1000) gives 1000 ids, 2 to 1001, none of them package 1's.
            ReadAllOpt.ChangePackagePriceByMenu(Enumerable.Range(2, 1000).ToArray());

            // Assert.Same requires the very package object loaded before, not a copy read again.
            Assert.Same(loaded, CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Single());
        }

        [Fact]
        public void TheBillPageCountsTheSalesOfItsDateRange()
        {
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var dc = new CashierDataContext(conn))
            {
                dc.Connection.Open();
                // Two sales fall on the first day and one on the next.
                foreach (var at in new[] { new DateTime(2026, 3, 1, 9, 0, 0), new DateTime(2026, 3, 1, 18, 30, 0), new DateTime(2026, 3, 2, 8, 0, 0) })
                {
                    // The HHmm times give each sale its own code.
                    dc.PosSale.InsertOnSubmit(new PosSale { id = Guid.NewGuid().ToString(), salecode = at.ToString("HHmm"), poscode = "001", createat = at, checkoutat = at });
                }
                dc.SubmitChanges();
            }

            var report = new PosReportBC();
            // The first day's range counts its 2 sales; with no range, all 3 are counted.
            Assert.Equal(2, report.GetPosSaleAllCount("2026-03-01 00:00:00", "2026-03-01 23:59:59"));
            Assert.Equal(3, report.GetPosSaleAllCount());
        }

        [Fact]
        public void TheSalesReportShowsTheListPriceTotalItsDiscountAndWhatWasReceived()
        {
            var at = new DateTime(2026, 3, 1, 9, 0, 0);
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var dc = new CashierDataContext(conn))
            {
                dc.Connection.Open();
                dc.Goods.InsertOnSubmit(new Goods { localid = Guid.NewGuid().ToString(), id = 7, goodsname = "可乐", barcode = "", saleprice = 3m });
                var sale = new PosSale { id = Guid.NewGuid().ToString(), salecode = "0900", poscode = "001", createat = at, checkoutat = at };
                dc.PosSale.InsertOnSubmit(sale);
                // Two at 3.00 sold for 5.00.
                dc.PosSaleDetail.InsertOnSubmit(new PosSaleDetail
                {
                    localid = Guid.NewGuid().ToString(), saleid = sale.id, goodsid = 7, quantity = 2m, saleprice = 3m, salepriceactual = 2.5m,
                    totalamount = 5m, receivedamount = 5m, ispackage = false, isrefund = false, createat = at
                });
                dc.SubmitChanges();
            }

            // total is the list price 2 × 3.00 = 6.00, dsctotal is 6.00 − 5.00 = 1.00, and
            // recivedtotal is the 5.00 received.
            Xiaoshoubaobiao row = new PosReportBC().GetGoodsByTime(at.Date, at.Date.AddDays(1)).Single();
            Assert.Equal((6m, 1m, 5m), (row.total, row.dsctotal, row.recivedtotal));
        }

        [Fact]
        public void TheSalesReportCountsOnlyReturnedLinesAsRefunds()
        {
            var at = new DateTime(2026, 3, 1, 9, 0, 0);
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var dc = new CashierDataContext(conn))
            {
                dc.Connection.Open();
                dc.Goods.InsertOnSubmit(new Goods { localid = Guid.NewGuid().ToString(), id = 7, goodsname = "可乐", barcode = "", saleprice = 3m });
                var sale = new PosSale { id = Guid.NewGuid().ToString(), salecode = "0900", poscode = "001", createat = at, checkoutat = at };
                dc.PosSale.InsertOnSubmit(sale);
                // Two sold for 5.00, then one of them returned for 2.50.
                foreach (var refund in new[] { false, true })
                {
                    dc.PosSaleDetail.InsertOnSubmit(new PosSaleDetail
                    {
                        localid = Guid.NewGuid().ToString(), saleid = sale.id, goodsid = 7, quantity = refund ? 1m : 2m, saleprice = 3m, salepriceactual = 2.5m,
                        totalamount = refund ? 2.5m : 5m, receivedamount = refund ? 2.5m : 5m, ispackage = false, isrefund = refund, createat = at
                    });
                }
                dc.SubmitChanges();
            }

            // Only the returned line's 2.50 counts; the 5.00 of the sold line is not a refund.
            Assert.Equal(2.5m, new PosReportBC().GetGoodsByTime(at.Date, at.Date.AddDays(1)).Single().refundtotal);
        }

        [Fact]
        public void TheCashierReportTakesARefundOffWhatWasReceived()
        {
            var at = new DateTime(2026, 3, 1, 9, 0, 0);
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var dc = new CashierDataContext(conn))
            {
                dc.Connection.Open();
                // Both sales name cashier 4101, written here as an employee.
                dc.PosEmployee.InsertOnSubmit(new PosEmployee { localid = Guid.NewGuid().ToString(), id = 4101, code = "4101", name = "小王", isdeleted = false });
                // A sale of 10.00 with 1.00 off, then 4.00 given back on a refund.
                dc.PosSale.InsertOnSubmit(new PosSale { id = Guid.NewGuid().ToString(), salecode = "0900", poscode = "001", cashier = 4101, createat = at, checkoutat = at, receivedamount = 10m, discountamount = 1m });
                dc.PosSale.InsertOnSubmit(new PosSale { id = Guid.NewGuid().ToString(), salecode = "0901", poscode = "001", cashier = 4101, createat = at, checkoutat = at, receivedamount = 4m, isrefund = true });
                dc.SubmitChanges();
            }

            // total is 10 received + 1 discount = 11, refundtotal is 4, dsctotal is 1, and
            // recivedtotal is 10 − 4 = 6.
            Xiaoshoubaobiao row = new PosReportBC().GetCashierByTime(at.Date, at.Date.AddDays(1)).Single();
            Assert.Equal((11m, 4m, 1m, 6m), (row.total, row.refundtotal, row.dsctotal, row.recivedtotal));
        }
    }
}
