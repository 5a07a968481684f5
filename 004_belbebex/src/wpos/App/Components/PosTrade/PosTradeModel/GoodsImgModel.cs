/*
 * Plain data holders for the trade screen. GoodsInfo carries a goods catalogue snapshot: items,
 * units, categories, packages, specs, barcodes, brands, images and self-weighing data.
 * GoodsImgModel pairs a loaded Bitmap with an id and a name, and releases the bitmap on Dispose.
 * The remaining classes are small records of string fields for goods lines and an order status. In
 * GoodsInfo, Goods_FrequentlySold, Packages and GoodsImgs create an empty list on first read, so
 * callers can add to them without a null check; the other lists stay null until assigned.
 */
using System.Collections.Generic;
using System.Drawing;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;

namespace belbebex.wpos.App.Components.PosTrade.PosTradeModel
{
    public class GoodsImgModel
    {
        public Bitmap Img;
        public int Id;
        public string ImgName;

        /// <summary>
        /// This is an ordinary public method, not an IDisposable implementation, so nothing calls
        /// it automatically. It frees the bitmap's GDI+ resources.
        /// </summary>
        public void Dispose()
        {
            if (Img != null)
            {
                Img.Dispose();
                // Clearing the field makes a second Dispose call do nothing and leaves Img null
                // for later readers.
                Img = null;
            }
        }
    }

    public class GoodsInfo
    {
        public List<Item> AllGoodses { get; set; }
        public List<Item> Goodses { get; set; }
        
        public List<Item> GoodsesEffective { get; set; }

        private List<GoodsFrequentlySold> goods_FrequentlySold;
        /// <summary>
        /// The getter replaces a null backing field with a new empty list. Assigning null through
        /// the setter is allowed, and the next read then returns a fresh empty list.
        /// </summary>
        public List<GoodsFrequentlySold> Goods_FrequentlySold
        {
            get
            {
                if (goods_FrequentlySold == null)
                {
                    goods_FrequentlySold = new List<GoodsFrequentlySold>();
                }
                return goods_FrequentlySold;
            }
            set
            {
                goods_FrequentlySold = value;
            }
        }
        /// <summary>
        /// goods_code中的qty扫码压菜商品的映射表
        /// </summary>
        public List<Item> PLUGoodses { get; set; }
        public List<GoodsUnit> GoodsUnits { get; set; }
        public List<Category> Categories { get; set; }

        private List<Package> packages;
        /// <summary>
        /// Lazily created like Goods_FrequentlySold, so reading Packages never returns null.
        /// </summary>
        public List<Package> Packages
        {
            get
            {
                if (packages == null)
                {
                    packages = new List<Package>();
                }
                return packages;

            }
            set { packages = value; }

        }
        public List<PackageGroup> PackageGroups { get; set; }
        public List<PackageGroupGoods> PackageGroupGoodses { get; set; }
        public List<GoodsSpec> GoodsSpecs { get; set; }
        public List<GoodsSpecGroupR> GoodsSpecGroupR { get; set; }
        public List<GoodsBarCodeR> GoodsBarCodeR { get; set; }
        public List<SpecGroup> SpecGroup { get; set; }

        private List<GoodsImgModel> goodsImgs;
        /// <summary>
        /// Reading this property never returns null. Disposing the images is left to the code that
        /// fills the list, through each GoodsImgModel.Dispose.
        /// </summary>
        public List<GoodsImgModel> GoodsImgs
        {
            get
            {
                if (goodsImgs == null)
                {
                    goodsImgs = new List<GoodsImgModel>();
                }
                return goodsImgs;
            }
            set { goodsImgs = value; }
        }

        private Item uncodedGoods;
        /// <summary>
        /// A single item kept apart from the lists. It is not created lazily, so it can be null.
        /// </summary>
        public Item UncodedGoods
        {
            get { return uncodedGoods; }
            set { uncodedGoods = value; }
        }

        public List<BrandV4> BrandV4 { get; set; }

        public List<OrderingGoods> OrderingGoods { get; set; }
        public List<SelfWeighingGoods> SelfWeighingGoods { get; set; }
        public List<SelfWeighingOption> SelfWeighingOption { get; set; }
        public List<SelfWeighingRequire> SelfWeighingRequire { get; set; }
    }

    /// <summary>
    /// Price and quantity are held as text, so the caller formats and parses the numbers.
    /// </summary>
    public class GoodsMsg
    {
        public string goodsId;
        public string goodsName;
        public string price;
        public string quantity;
    }
    public class goods
    {
        public string outGoodsId;
        /// <summary>
        /// 商品名称
        /// </summary>
        public string title;
        /// <summary>
        /// 支付宝商品单价（单位为元）
        /// </summary>
        public string price;
        /// <summary>
        /// 购买商品数量
        /// </summary>
        public string quantity;
        /// <summary>
        /// 内部商品编号
        /// </summary>
        public string innerGoodsId;
    }

    /// <summary>
    /// New instances start with saasTradeStatus 3 unless the caller sets another value.
    /// </summary>
    public class saasInfo
    {
        public string saasMerchantID;
        public string saasVersion;
        /// <summary>
        /// 订单号
        /// </summary>
        public string orderID;
        /// <summary>
        /// 3: "支付成功";4:"支付失败";6:"关闭订单";7:"订单撤销";8:"已退款
        /// </summary>
        public int saasTradeStatus = 3;
        public string appID = "YOUR_APP_ID";
    }

    /// <summary>
    /// Same shape as GoodsMsg, but the goods identifier field is named goodsNo.
    /// </summary>
    public class GoodsMsgMiYa
    {
        public string goodsNo;
        public string goodsName;
        public string price;
        public string quantity;
    }
}
