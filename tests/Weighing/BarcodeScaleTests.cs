using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using belbebex.pos.constant;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.tests.Startup;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Services;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.Service.melnolia.Cache;
using Xunit;

namespace belbebex.tests.Weighing
{
    /// <summary>
    /// 条码秤下发 sends each configured scale its weighed goods (BarcodeScaleIndexService.DownPlu, as
    /// FrmBarCodeScaleIndex.IssueAllPLU does): no scale answers here, so a RongDa scale is reported
    /// unreachable by its SDK stand-in, and a DingJian LS6X, whose AclasSDK.dll this machine lacks, ends
    /// with the message the code gives for it instead of taking the till down.
    /// </summary>
    public class BarcodeScaleTests
    {
        [Fact]
        public void SendingTheWeighedGoodsReportsEachAbsentScale()
        {
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            var apple = new Item { id = 103, goodsname = "苹果", goodscode = "000103", barcode = "000103", weighplu = "1", toweigh = 1, saleprice = 12.8m, goodsunitname = "千克" };
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses = new List<Item> { apple };
            CurrCache.ReCachingPrePack(null, CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses);
            var service = new BarcodeScaleIndexService();

            string rongDa = service.DownPlu(new BarcodeScaleConfig { Name = "RD1", BarcodeScaleType = "容大条码秤", Ips = new List<string> { "127.0.0.1" }, GoodsIds = "103" }, "0");
            string dingJian = service.DownPlu(new BarcodeScaleConfig { Name = "DJ1", BarcodeScaleType = "顶尖 LS6X", Ips = new List<string> { "127.0.0.1" }, GoodsIds = "103" }, "0");

            Assert.Contains("设备:127.0.0.1 连接不通", rongDa);
            Assert.Contains("DJ1", dingJian);
            Assert.Contains("AclasSDK", dingJian);
        }

        /// <summary>条码秤下发 to a 太航 FBa scale: goods sold in 两 at 2.00 go out at 40.00, the scale's price per kilogram.</summary>
        [Fact]
        public void AScaleIsSentThePricePerKilogramOfGoodsSoldIn两()
        {
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            var tea = new Item { id = 105, goodsname = "茶叶", goodscode = "000105", barcode = "000105", weighplu = "2", toweigh = 1, saleprice = 2m, goodsunitname = "两" };
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses = new List<Item> { tea };
            CurrCache.ReCachingPrePack(null, CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses);

            new BarcodeScaleIndexService().DownPlu(new BarcodeScaleConfig { Name = "TH1", BarcodeScaleType = "太航 FBa", Ips = new List<string> { "127.0.0.1" }, GoodsIds = "105" }, "0");

            Assert.Equal("40.00", File.ReadAllText(Path.Combine(SystemFilePath.DirBin, "TH_FBa_PLU.txt")).Split(',')[3]);
        }

        /// <summary>条码秤 → 删除 of a scale saved offline takes its goods range with it, in the cache and the database.</summary>
        [Fact]
        public void DeletingAScaleSavedOfflineDeletesItsGoodsRange()
        {
            FirstStartDatabase.PutInPlace();
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrentUserRight = new CashierRight { CashierCode = "0001", CashierName = "店长" };
            CurrCache.ReCachingPrePack(null, new List<Item>());
            var config = new BarcodeScaleConfig { Name = "RD1", BarcodeScaleType = "容大条码秤", Ips = new List<string> { "127.0.0.1" }, CatIds = "", GoodsIds = "103" };
            Assert.True(new BarcodeScaleEditService().Save(config));

            Assert.True(new BarcodeScaleIndexService().Delete(config.LocalId));

            Assert.Empty(CurrUserLogin.CurrReadAllOpt.ScaleRangeGoods);
            using (var conn = ReadAllOpt.GetConnectionNew())
            using (var dc = new CashierDataContext(conn))
            {
                Assert.Empty(dc.ScaleRangeGoods.Where(x => x.scaleLocalId == config.LocalId && !x.isDeleted).ToList());
            }
            SQLiteConnection.ClearAllPools();
        }
    }
}
