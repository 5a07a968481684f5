/*
 * Flattens a goods row, a pos.goods.models.Item, or a package row into one mutable item record,
 * and converts such a record back into Goods or Package rows. The constructors copy catalog fields
 * and seed per-line state: one unit, DscRate 100, not a gift, and a fresh RetailLocalId. The goods
 * and item constructors also read the shared CurrUserLogin.CurrReadAllOpt.PosStackList to set
 * IsGuqing and GuqingNum, so that list must be loaded before items are built. From tells the
 * sources apart, 0 for goods and items and 1 for packages, which also set IsPackage. Member prices
 * are chosen later by GetRelayMemPrice, which also fills the VipPrice display text.
 */
using belbebex.pos.@extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// Properties are plain auto-properties with no validation; defaults come from the
    /// constructors, not from the setters.
    /// </summary>
    public class GoodTemp
    {
        /// <summary>
        /// Backing store for PromotionInfo; it stays null until the getter first runs or a value is
        /// assigned.
        /// </summary>
        private PromotionModel promotionModel;

        /// <summary>
        /// Leaves every property at its type default: lists and RetailLocalId null, Quantity and
        /// DscRate 0, Isshow false, and no PosStackList lookup.
        /// </summary>
        public GoodTemp() { }
        /// <summary>
        /// 数据库对象实例化
        /// </summary>
        public GoodTemp(pos.model.cashierdb.table.Goods goods)
        {
            // SalePrice and PrimeSalePrice both start from saleprice, so PrimeSalePrice still
            // holds the catalog price after SalePrice is changed on the line.
            this.Id = goods.id;
            this.ProdName = goods.goodsname;
            this.SalePrice = goods.saleprice;
            this.PrimeSalePrice = goods.saleprice;
            this.UnitName = goods.goodsunitname;
            // From 0 marks a goods-sourced item; the package constructor sets 1.
            this.From = 0;
            this.Quantity = 1;
            this.DscRate = 100;
            this.IsFree = false;
            this.isPricetag = Convert.ToBoolean(goods.ispricetag);
            this.GoodScode = goods.goodscode;
            this.BarCode = goods.barcode;
            this.Catid = goods.catid;
            this.GoodsUnitid = goods.goodsunitid;
            this.Isdeleted = goods.isdeleted;
            this.Isdirty = goods.isdirty;
            this.Isforpoints = goods.isforpoints;
            this.IsChangePrice = goods.ischangeprice;
            this.IsDscOpen = Convert.ToBoolean(goods.isdsc);
            this.IsNewGoods = goods.isnewgood;
            this.IsHotGoods = goods.ishotgood;
            this.Orderid = goods.neworderid;
            this.Memprice = goods.memprice;
            this.Memprice2 = goods.memprice2;
            this.Memprice3 = goods.memPrice3;
            this.Memprice4 = goods.memPrice4;
            this.Memprice5 = goods.memPrice5;
            this.Mnemonic = goods.mnemonic;
            this.Pointsvalue = goods.pointsvalue;
            this.Takeoutprice = goods.takeoutprice;
            this.Toweigh = goods.toweigh;
            this.GoodTare = Convert.ToDecimal(goods.GoodTare);
            this.PriceType = goods.pricetype;
            this.ImageName = goods.imagename;
            this.saleTaxRate = goods.saleTaxRate;
            // The child and spec lists start empty rather than null so callers can add to them
            // directly.
            this.GoodTempsList = new List<GoodTemp>();
            this.GoodsSpecsList = new List<GoodsSpec>();
            this.IsTemp = goods.istemp;
            // Looks the goods id up in the shared PosStackList; on a match GuqingNum is quantity
            // minus lockquantity, e.g. 10 and 3 give 7. Without a match GuqingNum stays 0.
            if (CurrUserLogin.CurrReadAllOpt.PosStackList.Count > 0)
            {
                var pp = CurrUserLogin.CurrReadAllOpt.PosStackList.FirstOrDefault(o => o.goodsid == goods.id);
                if (pp != null)
                {
                    this.IsGuqing = true;
                    this.GuqingNum = pp.quantity - pp.lockquantity;
                }
                else { this.IsGuqing = false; }
            }
            else
            {
                this.IsGuqing = false;
            }

            this.FreeGoodsId = 0;
            this.IsPriceOpen = true;
            this.IsQtyOpen = true;
            this.IsCanDel = true;
            this.IsCanGive = true;
            this.Status = goods.goodsstatus;
            this.StandardName = goods.standardname;
            // A new GUID per instance, so two lines built from the same goods row still get
            // different RetailLocalIds.
            this.RetailLocalId = Guid.NewGuid().ToString();
            // Both permission flags mirror IsDscOpen, so a goods row with discounting off also
            // refuses price changes and VIP discount on the line.
            this.isAllowChangePrice = this.IsDscOpen;
            this.isAllowVipDiscount = this.IsDscOpen;
            // A null isshow counts as shown.
            this.Isshow = goods.isshow ?? true;
            this.weightPlu = goods.weighplu;
            this.PurchasePrice = goods.purchaseprice;
            this.ShipingPrice = goods.shippingprice;
            this.IsPackageOptionalGroup = false;
            this.boxPrice = goods.boxPrice;
        }

        /// <summary>
        /// 云对象实例化
        /// </summary>
        public GoodTemp(pos.goods.models.Item item)
        {
            // Mirrors the goods-row constructor field by field, reading the same names from the
            // Item model, including the PosStackList lookup and the fresh RetailLocalId.
            this.Id = item.id;
            this.ProdName = item.goodsname;
            this.SalePrice = item.saleprice;
            this.PrimeSalePrice = item.saleprice;
            this.UnitName = item.goodsunitname;
            this.From = 0;
            this.Quantity = 1;
            this.DscRate = 100;
            this.IsFree = false;
            this.isPricetag = Convert.ToBoolean(item.ispricetag);
            this.GoodScode = item.goodscode;
            this.BarCode = item.barcode;
            this.Catid = item.catid;
            this.GoodsUnitid = item.goodsunitid;
            this.Isdeleted = item.isdeleted;
            this.Isdirty = item.isdirty;
            this.Isforpoints = item.isforpoints;
            this.IsChangePrice = item.ischangeprice;
            this.IsDscOpen = Convert.ToBoolean(item.isdsc);
            this.IsNewGoods = item.isnewgood;
            this.IsHotGoods = item.ishotgood;
            this.Orderid = item.neworderid;
            this.Memprice = item.memprice;
            this.Memprice2 = item.memprice2;
            this.Memprice3 = item.memPrice3;
            this.Memprice4 = item.memPrice4;
            this.Memprice5 = item.memPrice5;
            this.Mnemonic = item.mnemonic;
            this.Pointsvalue = item.pointsvalue;
            this.Takeoutprice = item.takeoutprice;
            this.Toweigh = item.toweigh;
            this.GoodTare = Convert.ToDecimal(item.GoodTare);
            this.PriceType = item.pricetype;
            this.ImageName = item.imagename;
            this.GoodTempsList = new List<GoodTemp>();
            this.GoodsSpecsList = new List<GoodsSpec>();
            this.IsTemp = item.istemp;
            if (CurrUserLogin.CurrReadAllOpt.PosStackList.Count > 0)
            {
                var pp = CurrUserLogin.CurrReadAllOpt.PosStackList.FirstOrDefault(o => o.goodsid == item.id);
                if (pp != null)
                {
                    this.IsGuqing = true;
                    this.GuqingNum = pp.quantity - pp.lockquantity;
                }
                else { this.IsGuqing = false; }
            }
            else
            {
                this.IsGuqing = false;
            }
            this.FreeGoodsId = 0;
            this.IsPriceOpen = true;
            this.IsQtyOpen = true;
            this.IsCanDel = true;
            this.IsCanGive = true;
            this.Status = item.goodsstatus;
            this.StandardName = item.standardname;
            this.RetailLocalId = Guid.NewGuid().ToString();
            this.isAllowChangePrice = this.IsDscOpen;
            this.isAllowVipDiscount = this.IsDscOpen;
            this.Isshow = item.isshow ?? true;
            this.weightPlu = item.weighplu;
            this.PurchasePrice = item.purchaseprice;
            this.ShipingPrice = item.shippingprice;
            this.IsPackageOptionalGroup = false;
            this.saleTaxRate = item.saleTaxRate;
            this.boxPrice = item.boxPrice;
        }


        /// <summary>
        /// 数据库对象实例化
        /// </summary>
        public GoodTemp(pos.model.cashierdb.table.Package package)
        {
            // Packages reuse the same record: member prices come from the vip price columns, there
            // is no PosStackList lookup, and IsGuqing is always false.
            this.Id = package.id;
            // Catid is set to the fixed value -9900 instead of a category from the row;
            // TempToPackage does not write Catid back.
            this.Catid = -9900;
            this.ProdName = package.packagename;
            this.SalePrice = package.saleprice;
            this.PrimeSalePrice = package.saleprice;
            this.Memprice = package.vipprice.Value;
            this.Memprice2 = package.vipPrice2.Value;
            this.Memprice3 = package.vipPrice3;
            this.Memprice4 = package.vipPrice4;
            this.Memprice5 = package.vipPrice5;
            // From 1 and IsPackage true both mark the record as built from a package.
            this.From = 1;
            this.Isshow = package.isshow;
            this.Quantity = 1;
            this.DscRate = 100;
            this.Orderid = package.neworderid;
            this.IsFree = false;
            this.GoodScode = package.packagecode;
            this.Isdeleted = package.isdeleted;
            this.Isdirty = package.isdirty;
            this.Mnemonic = package.mnemonic;
            this.Takeoutprice = package.takeoutprice;
            this.ImageName = package.imagename;
            this.GoodTempsList = new List<GoodTemp>();
            this.GoodsSpecsList = new List<GoodsSpec>();
            // A null or empty unit name is replaced by the default "组"; TempToPackage maps that
            // default back to an empty string, so a package with no stored unit name keeps none
            // after a round trip.
            this.UnitName = string.IsNullOrEmpty(package.goodsUnitName) ? "组" : package.goodsUnitName;
            // A null goodsUnitId becomes 0.
            this.GoodsUnitid = package.goodsUnitId.GetValueOrDefault();
            this.IsGuqing = false;
            this.FreeGoodsId = 0;
            this.IsPriceOpen = true;
            // isDsc is held as text: only "0" turns discounting off, and any other value,
            // including null, turns it on. TempToPackage writes it back as "1" or "0".
            this.IsDscOpen = package.isDsc == "0" ? false : true;
            this.isAllowChangePrice = this.IsDscOpen.Obj2Bool();
            this.isAllowVipDiscount = this.IsDscOpen.Obj2Bool();
            this.IsQtyOpen = true;
            this.IsCanDel = true;
            this.IsTemp = false;
            this.IsCanGive = true;
            this.IsPackage = true;
            this.BarCode = package.barCode;
            this.boxPrice = package.boxPrice;
            // Toweigh is never set here and stays 0, so TempToPackage writes isWeigh false for
            // records built from a package.
            this.MaxGroup = package.maxgroup;
        }

        /// <summary>
        /// 返回数据库GOOD对象
        /// </summary>
        public pos.model.cashierdb.table.Goods TempToGoods(GoodTemp temp)
        {
            // Builds a new Goods row from the temp argument only; the instance it is called on is
            // not read. Line state such as Quantity, DscRate, IsFree, PrimeSalePrice and the child
            // lists is not copied, and the two allow flags are stored as the text "True" or
            // "False".
            return new pos.model.cashierdb.table.Goods
                    {
                        id = temp.Id,
                        catid = temp.Catid,
                        goodscode = temp.GoodScode,
                        barcode = temp.BarCode,
                        goodsname = temp.ProdName,
                        mnemonic = temp.Mnemonic,
                        goodsunitid = temp.GoodsUnitid,
                        saleprice = temp.SalePrice,
                        memprice = temp.Memprice,
                        memprice2 = temp.Memprice2,
                        memPrice3 = temp.Memprice3,
                        memPrice4 = temp.Memprice4,
                        memPrice5 = temp.Memprice5,
                        takeoutprice = temp.Takeoutprice,
                        toweigh = temp.Toweigh,
                        isforpoints = temp.Isforpoints,
                        pointsvalue = temp.Pointsvalue,
                        isnewgood = temp.IsNewGoods,
                        ishotgood = temp.IsHotGoods,
                        goodsstatus = temp.Status,
                        isdirty = temp.Isdirty,
                        isdeleted = temp.Isdeleted,
                        imagename = temp.ImageName,
                        ischangeprice = temp.IsChangePrice,
                        goodsunitname = temp.UnitName,
                        istemp = temp.IsTemp,
                        isdsc = temp.IsDscOpen,
                        ispricetag = temp.isPricetag,
                        neworderid = temp.Orderid,
                        GoodTare = temp.GoodTare,
                        pricetype = temp.PriceType,
                        standardname = temp.StandardName,
                        isAllowChangePrice = temp.isAllowChangePrice.ToString(),
                        isAllowVipDiscount = temp.isAllowVipDiscount.ToString(),
                        weighplu = temp.weightPlu,
                        purchaseprice = temp.PurchasePrice,
                        shippingprice = temp.ShipingPrice,
                        saleTaxRate = temp.saleTaxRate,
                        boxPrice = temp.boxPrice
                    };
        }

        /// <summary>
        /// 返回数据库pACKAGE对象
        /// </summary>
        public pos.model.cashierdb.table.Package TempToPackage(GoodTemp temp)
        {
            // Builds a Package row from the temp argument, reversing the package constructor: the
            // default unit name "组" becomes empty, IsDscOpen becomes "1" or "0", and any nonzero
            // Toweigh sets isWeigh, e.g. 0 gives false and 1 gives true. Catid, Quantity and the
            // child lists are not written.
            return new Package
                    {
                        id = temp.Id,
                        packagename = temp.ProdName,
                        saleprice = temp.SalePrice,
                        vipprice = temp.Memprice,
                        vipPrice2 = temp.Memprice2,
                        vipPrice3 = temp.Memprice3,
                        vipPrice4 = temp.Memprice4,
                        vipPrice5 = temp.Memprice5,
                        isshow = temp.Isshow,
                        neworderid = temp.Orderid,
                        packagecode = temp.GoodScode,
                        isdeleted = temp.Isdeleted,
                        isdirty = temp.Isdirty,
                        mnemonic = temp.Mnemonic,
                        takeoutprice = temp.Takeoutprice,
                        imagename = temp.ImageName,
                        goodsUnitName = temp.UnitName == "组" ? "" : temp.UnitName,
                        goodsUnitId = temp.GoodsUnitid,
                        isDsc = temp.IsDscOpen ? "1" : "0",
                        barCode = temp.BarCode,
                        isWeigh = temp.Toweigh == 0 ? false : true,
                        boxPrice = temp.boxPrice,
                        maxgroup = temp.MaxGroup
                    };
        }

        #region     ———————————————————————————————公共往单条数据——————————————————————————————
        /// <summary>
        /// 商品ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 商品名
        /// </summary>
        public string ProdName { get; set; }

        /// <summary>
        /// 销售价
        /// </summary>
        public decimal SalePrice { get; set; }

        /// <summary>
        /// 0、商品    1、套餐
        /// </summary>
        public int From { get; set; }

        /// <summary>
        /// 商品单位
        /// </summary>
        public string UnitName { get; set; }
        #endregion

        #region     ———————————————————————————————商品数据库中的数据——————————————————————————————
        /// <summary>
        /// 商品编码
        /// </summary>
        public string GoodScode { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        public string BarCode { get; set; }

        /// <summary>
        /// 分类ID
        /// </summary>
        public int Catid { get; set; }

        /// <summary>
        /// 单位ID
        /// </summary>
        public int GoodsUnitid { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        public bool Isdeleted { get; set; }

        /// <summary>
        /// 是否脏数据
        /// </summary>
        public bool Isdirty { get; set; }

        /// <summary>
        /// 是否积分兑换商品
        /// </summary>
        public bool Isforpoints { get; set; }

        /// <summary>
        /// 是否可更改
        /// </summary>
        public bool IsChangePrice { get; set; }

        /// <summary>
        /// 是否允许商户操作折扣
        /// </summary>
        public bool IsDsc { get; set; }

        /// <summary>
        /// 是否新品
        /// </summary>
        public bool IsNewGoods { get; set; }

        /// <summary>
        /// 会员价（用于显示）
        /// </summary>
        public string VipPrice { get; set; }

        /// <summary>
        /// 是否热卖
        /// </summary>
        public bool IsHotGoods { get; set; }

        /// <summary>
        /// 获取会员价
        /// </summary>
        /// <param name="grade">会员等级</param>
        public decimal GetRelayMemPrice(PosMemberGrade grade)
        {
            // A null grade means no member pricing: VipPrice is cleared and the plain SalePrice is
            // returned.
            if (grade != null)
            {
                // usevipprice picks which of the five member prices applies; VipPrice gets the
                // same value formatted with "0.##", so 12.50 shows as 12.5 and 12.00 as 12.
                if (grade.usevipprice == 1)
                {
                    this.VipPrice = this.Memprice.ToString("0.##");
                    return this.Memprice;
                }
                else if (grade.usevipprice == 2)
                {
                    this.VipPrice = this.Memprice2.ToString("0.##");
                    return this.Memprice2;
                }
                else if (grade.usevipprice == 3)
                {
                    this.VipPrice = this.Memprice3.ToString("0.##");
                    return this.Memprice3;
                }
                else if (grade.usevipprice == 4)
                {
                    this.VipPrice = this.Memprice4.ToString("0.##");
                    return this.Memprice4;
                }
                else
                {
                    // Every value other than 1 to 4, including 0, 5 or a negative number, falls
                    // through to Memprice5.
                    this.VipPrice = this.Memprice5.ToString("0.##");
                    return Memprice5;
                }
            }
            else
            {
                VipPrice = "";
                return this.SalePrice;
            }
        }

        /// <summary>
        /// 会员价1
        /// </summary>
        public decimal Memprice { get; set; }

        /// <summary>
        /// 会员价2
        /// </summary>
        public decimal Memprice2 { get; set; }

        /// <summary>
        /// 会员价3
        /// </summary>
        public decimal Memprice3 { get; set; }

        /// <summary>
        /// 会员价4
        /// </summary>
        public decimal Memprice4 { get; set; }

        /// <summary>
        /// 会员价5
        /// </summary>
        public decimal Memprice5 { get; set; }

        /// <summary>
        /// 助记符
        /// </summary>
        public string Mnemonic { get; set; }

        /// <summary>
        /// 商品积分折算
        /// </summary>
        public decimal Pointsvalue { get; set; }

        /// <summary>
        /// 打包价格
        /// </summary>
        public decimal Takeoutprice { get; set; }

        /// <summary>
        /// 是否是称重商品（0:不是）
        /// </summary>
        public int Toweigh { get; set; }
        #endregion

        #region     ———————————————————————————————数据库中不存在的属性——————————————————————————
        /// <summary>
        /// Copied from neworderid on goods, items and packages, and written back to neworderid by
        /// both conversion methods.
        /// </summary>
        public decimal Orderid { get; set; }

        public int CodeId { get; set; }

        /// <summary>
        /// Set by the goods and item constructors; true only when the item's id has an entry in
        /// PosStackList.
        /// </summary>
        public bool IsGuqing { get; set; }

        /// <summary>
        /// Remaining count from that entry, quantity minus lockquantity; it stays 0 when there is
        /// no entry and goes negative if lockquantity exceeds quantity.
        /// </summary>
        public decimal GuqingNum { get; set; }

        public string ImageName { get; set; }

        public int PriceType { get; set; }

        /// <summary>
        /// DefaultValue is only metadata for designers and serializers; the property starts false
        /// because that is the bool default.
        /// </summary>
        [DefaultValue(false)]
        public bool IsRanked { get; set; }

        [DefaultValue(false)]
        public bool IsRecommended { get; set; }

        /// <summary>
        /// Child items; the catalog constructors set it to an empty list, while the parameterless
        /// constructor leaves it null.
        /// </summary>
        public List<GoodTemp> GoodTempsList { get; set; }

        public string PackageNotice { get; set; }

        public List<GoodsSpec> GoodsSpecsList { get; set; }
        #endregion

        #region 状态值
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// 是否赠送
        /// </summary>
        public bool IsFree { get; set; }

        /// <summary>
        /// 折扣率
        /// </summary>
        public decimal DscRate { get; set; }

        /// <summary>
        /// 皮重
        /// </summary>
        public decimal GoodTare { get; set; }

        /// <summary>
        /// 0:非赠品；
        /// >0 赠品分组值
        /// </summary>
        public int FreeGoodsId { get; set; }

        /// <summary>
        /// 当类型为2时，赠品单价是否可改
        /// </summary>
        public bool IsPriceOpen { get; set; }

        /// <summary>
        /// 是否打折
        /// </summary>
        public bool IsDscOpen { get; set; }

        /// <summary>
        /// 当类型为2时，赠品数量是否可改
        /// </summary>
        public bool IsQtyOpen { get; set; }

        /// <summary>
        /// 当类型为2时，是否可删除
        /// </summary>
        public bool IsCanDel { get; set; }

        /// <summary>
        /// 当类型为2时，是否可赠送
        /// </summary>
        public bool IsCanGive { get; set; }

        /// <summary>
        /// True only for records built by the package constructor; the other constructors leave it
        /// false.
        /// </summary>
        public bool IsPackage { get; set; }

        /// <summary>
        /// Copied from istemp for goods and items; packages set it false.
        /// </summary>
        public bool IsTemp { get; set; }

        public int PosPromotionId { get; set; }

        /// <summary>
        /// 促销对象实体
        /// </summary>
        public PromotionModel PromotionInfo
        {
            // The getter creates an empty PromotionModel on first read, so it never returns null;
            // assigning null only makes the next read create a fresh one.
            get
            {
                if (this.promotionModel == null)
                {
                    this.promotionModel = new PromotionModel();
                }
                return this.promotionModel;
            }
            set
            {
                this.promotionModel = value;
            }
        }

        public decimal AddPrice { get; set; }

        public bool isPricetag { get; set; }

        /// <summary>
        /// 商品状态0:预订 ，1在售，2停售
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 商品规格
        /// </summary>
        public string StandardName { get; set; }

        /// <summary>
        /// 零售本地Id(GoodTemp自动生成，ConstituentTemp来自套餐明细本地Id)
        /// </summary>
        public string RetailLocalId { get; set; }

        /// <summary>
        /// 父级商品零售本地Id
        /// </summary>
        public string ParterRetailLocalId { get; set; }

        /// <summary>
        /// 是否可更改折扣价（isDsc，生成拆次默认启用，)
        /// </summary>
        public bool isAllowChangePrice { get; set; }

        /// <summary>
        /// 是否可VIP折扣(isDsc，生成拆次默认启用，)
        /// </summary>
        public bool isAllowVipDiscount { get; set; }

        /// <summary>
        /// 是否显示（默认启用，点击时候判断是否展示）
        /// </summary>
        public bool Isshow { get; set; }

        /// <summary>
        /// 用户商品编码ID，唯一ID
        /// </summary>
        public string weightPlu { get; set; }

        /// <summary>
        /// 采购价(生成拆次默认采购价)
        /// </summary>
        public decimal PurchasePrice { get; set; }

        /// <summary>
        /// 配送成本(生成拆次配送成本)
        /// </summary>
        public decimal ShipingPrice { get; set; }

        /// <summary>
        /// 原销售价
        /// </summary>
        public decimal PrimeSalePrice { get; set; }

        /// <summary>
        /// 是否是套餐可选分组项
        /// </summary>
        public bool IsPackageOptionalGroup { get; set; }

        /// <summary>
        /// 是否常卖品（自定义加选商品打印）
        /// </summary>
        public bool IsFrequentlySold { get; set; }

        /// <summary>
        /// 是否是促销赠品
        /// </summary>
        public bool IsPromotionGift { get; internal set; }

        /// <summary>
        /// 订单商品行Id（对应POS订单表 PosOrderRow 主键ID）
        /// </summary>
        public int posOrderRowId { get; internal set; }

        /// <summary>
        /// 相关赠品(格式零售商品标识@赠品ID)
        /// </summary>
        public string corrRetailLocalId { get; set; }

        /// <summary>
        /// 点餐详情ID(零售本地ID)
        /// </summary>
        public int DetailId { get; set; }

        /// <summary>
        /// 销售税率
        /// </summary>
        public decimal saleTaxRate { get; set; }

        /// <summary>
        /// 餐盒价格
        /// </summary>
        public decimal boxPrice { get; set; }

        /// <summary>
        /// 套餐可选分组数
        /// </summary>
        public int? MaxGroup { get; set; }

        /// <summary>
        /// 商品规格和做法描述
        /// </summary>
        public string SpecsDescription
        {
            get
            {
                // Joins the goodsspectype of each spec with commas and adds a price in parentheses
                // only when one is set and above zero; null entries are skipped, and a null or
                // empty list yields an empty string.
                StringBuilder sb = new StringBuilder();

                if (this.GoodsSpecsList != null
                    && this.GoodsSpecsList.Count > 0)
                {
                    for (int i = 0; i < this.GoodsSpecsList.Count; i++)
                    {
                        GoodsSpec gs = this.GoodsSpecsList[i];
                        
                        if (gs != null)
                        {
                            if (i == 0) sb.Append(gs.goodsspectype); else sb.Append("," + gs.goodsspectype);


                            // The "C" format uses the current culture's currency symbol and
                            // decimals, e.g. a spec Large priced 2 followed by Hot with no price
                            // gives Large(2.00 with that symbol),Hot.
                            if (gs.price != null && gs.price > 0)
                                sb.Append("("+gs.price.Value.ToString("C")+")");
                        }
                    }
                }

                return sb.ToString();
            }
        }
        #endregion
    }
}
