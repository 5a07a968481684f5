/*
 * Runs the till's promotion pricing against rules built by hand. The constructor loads two
 * promotions and their goods rows into CurrUserLogin.CurrReadAllOpt.TradePromotion. Sell takes
 * goods through CheckPromotion, AddEntity and DoPromotion as one scan. The refund test reaches a
 * non-public PosTableBc method through reflection, and the last test writes promotions to the
 * database and reloads them.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.tests.Startup;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using Xunit;

namespace belbebex.tests.Business
{
    /// <summary>
    /// Promotions as the cashier screen applies them: each added line gets its promotion from
    /// TradeProdBC.CheckPromotion and PromotionUtil.DoPromotion works it out over the trade. The two
    /// promotions are the example store's: a single-goods discount (type 11, 80% of the price) and a
    /// spend-and-save on one goods (type 7, 满10减2), valid all day on every weekday.
    /// </summary>
    public class PromotionTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this runs before every test and replaces
        /// the shared CurrUserLogin statics. Without it, one test's cart would price the next.
        /// </summary>
        public PromotionTests()
        {
            FirstStartDatabase.PutInPlace();

            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrentUserRight = new CashierRight();
            CurrUserLogin.Mstep = "销售";
            CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>();
            CurrUserLogin.CurrHistLsPayDetailEntityInfo = new List<HistLsPayDetailEntityInfo>();
            CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "20260101000001", TradeFlag = "T" };
            CurrUserLogin.BranchId = 2001;

            var promotion = CurrUserLogin.CurrReadAllOpt.TradePromotion;
            promotion.isPromition = true;
            promotion.PosPromotions = new List<PosPromotion> { Promotion(501, 11), Promotion(502, 7) };
            // Goods 101 is tied to promotion 501 with promotionpercent 80, so a 3.50 price becomes
            // 3.50 × 0.80 = 2.80.
            promotion.PosDietPromotionSpecial = new List<PosDietPromotionSpecial>
            {
                new PosDietPromotionSpecial { id = 511, dietpromotionid = 501, goodsid = 101, promotionType = 2, promotionpercent = 80, promotionprice = 0, isdeleted = false }
            };
            // Goods 102 is tied to promotion 502: once its line reaches satisfy 10, reduction 2
            // comes off it.
            promotion.PosDietPromotionSatisfyReduces = new List<PosDietPromotionSatisfyReduce>
            {
                new PosDietPromotionSatisfyReduce { id = 521, dietpromotionid = 502, goodsid = 102, satisfy = 10, reduction = 2, isdeleted = false }
            };
            promotion.PosDietPromotionBuyGives = new List<PosDietPromotionBuyGive>();
            promotion.PosDietPromotionDiscounts = new List<PosDietPromotionDiscount>();
            promotion.PosDietPromotionTotalReduce = new List<PosDietPromotionTotalReduce>();
        }

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
        }

        /// <summary>
        /// Builds a promotion of the given id and type for branch 2001, with a wide date range, a
        /// whole-day window and every weekday flag set, so it is in force whenever the tests run.
        /// </summary>
        private static PosPromotion Promotion(int id, int type)
        {
            return new PosPromotion
            {
                id = id, promotiontype = type, promotionstatus = 0, branchids = "2001", effectrule = 1,
                startdate = "2026-01-01 00:00:00", enddate = "2099-12-31 23:59:59", starttime = "00:00", endtime = "23:59:59",
                isDaySet = true, applytomon = true, applytotue = true, applytowed = true, applytothu = true,
                applytofri = true, applytosat = true, applytosun = true
            };
        }

        /// <summary>Adds one piece of the goods as the cashier screen does and works out the promotions.</summary>
        private static RetailProdInfo Sell(int id, decimal price)
        {
            var goods = new GoodTemp
            {
                Id = id, ProdName = "商品" + id, GoodScode = "G" + id, BarCode = "", ImageName = "",
                SalePrice = price, PrimeSalePrice = price, Quantity = 1, DscRate = 100,
                IsDscOpen = true, IsPriceOpen = true, IsQtyOpen = true, IsCanDel = true, IsCanGive = true,
            };
            goods.PromotionInfo = TradeProdBC.Instance.CheckPromotion(id, false, false, false);
            int rec = 0;
            // For goods already in the cart, AddEntity adds to that line and returns it, which is
            // why a second Sell of 102 gets back a line of quantity 2.
            RetailProdInfo line = TradeProdBC.Instance.AddEntity(1, goods, "", false, price, 1, ref rec);
            PromotionUtil.Instance.DoPromotion(CurrUserLogin.CurrRetailProdInfo, line, null);
            return line;
        }

        [Fact]
        public void ASingleGoodsDiscountSellsTheLineAtItsPercentOfThePrice()
        {
            RetailProdInfo line = Sell(101, 3.50m);

            Assert.Equal(11, line.PromotionInfo.PromotionType);
            // 3.50 at 80% is 2.80 a piece, and the 0.70 taken off is kept in MljTotal.
            Assert.Equal(2.80m, line.SalePriceActual);
            Assert.Equal(0.70m, line.MljTotal);
        }

        [Fact]
        public void ASpendAndSaveTakesItsReductionOnlyOnceTheGoodsReachTheAmount()
        {
            RetailProdInfo line = Sell(102, 6.00m);
            Assert.Equal(7, line.PromotionInfo.PromotionType);
            // One piece at 6.00 is below the amount of 10, so the promotion sits on the line but
            // takes nothing off yet.
            Assert.Equal(0m, line.MljTotal);

            line = Sell(102, 6.00m);
            // The second piece joins the same line: 2 × 6.00 = 12.00 reaches 10, so 2 comes off
            // and the two pieces cost 10.00, 5.00 each.
            Assert.Equal(2m, line.Quantity);
            Assert.Equal(2m, line.MljTotal);
            Assert.Equal(5m, line.SalePriceActual);
        }

        [Fact]
        public void ATableRefundThatDropsTheGoodsBelowTheAmountGivesTheReductionBack()
        {
            RetailProdInfo line = Sell(102, 6.00m);
            line = Sell(102, 6.00m);
            Assert.Equal(2m, line.MljTotal);
            // The ordered table line comes back from the cloud order with one piece left.
            line.Status = 1;
            line.Quantity = 1m;

            // GetReturnRetailProdInfo is not public, so it is called through reflection to return
            // 1 piece of the line against the current cart.
            typeof(PosTableBc).GetMethod("GetReturnRetailProdInfo", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(new PosTableBc(), new object[] { line, 1m, CurrUserLogin.CurrRetailProdInfo, false });

            RetailProdInfo refund = CurrUserLogin.CurrRetailProdInfo.Single(x => x.IsRefund);
            // The piece left is 6.00, under 10, so the refund carries the 2 reduction back and the
            // returned piece counts 6.00 − 2.00 = 4.00.
            Assert.Equal(2m, refund.MljTotal);
            Assert.Equal(4m, refund.SalePriceActual);
        }

        [Fact]
        public void LoadingThePromotionsKeepsOnlyThoseWhoseBranchListNamesThisBranch()
        {
            PosPromotion mine = Promotion(504, 11), other = Promotion(505, 11);
            mine.localid = "p504";
            other.localid = "p505";
            // 12001 holds 2001 inside it, so keeping only 504 shows that a branch id which merely
            // contains this branch's number does not count.
            other.branchids = "12001";
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var db = new CashierDataContext(conn))
            {
                db.PosPromotion.InsertOnSubmit(mine);
                db.PosPromotion.InsertOnSubmit(other);
                db.SubmitChanges();
            }

            ReadAllOpt.RepeatCheckPromotion();

            Assert.Equal(new[] { 504 }, CurrUserLogin.CurrReadAllOpt.TradePromotion.SourcePosPromotions.Select(p => p.id));
        }
    }
}
