/*
 * Holds one sale line as the till works on it: goods codes, the regular SalePrice next to five
 * member-tier prices, quantity, totals, discount and promotion amounts, and flags for gifts,
 * deletion, refund, packages and weighing. The GoodTemp constructor fills a line from a selected
 * goods template. GetRelayVipPrice and SetRelayVipPrice read and write the price that matches a
 * member grade's usevipprice. The implicit conversion turns a line into a LabelPrintModel. Several
 * computed members and the conversion read the static CurrUserLogin settings, so their results
 * follow the current login and options.
 */
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi.Models;
using belbebex.wpos.App.Components.PosTrade.Controller;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace belbebex.wpos.App.Components.PosTrade.Info
{
    /// <summary>
    /// 本地交易明细类信息
    /// </summary>
    [Serializable]
    public class RetailProdInfo
    {

        /// <summary>
        /// 记录序号
        /// </summary>
        public int RecOrder { get; set; }

        /// <summary>
        /// Backing field for PromotionInfo; it stays null until the getter first reads it or a
        /// value is assigned.
        /// </summary>
        private PosTradeModel.PromotionModel promotionModel;
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime Lastupdateat { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public int  GoodsId { get; set; }

        /// <summary>
        /// 商品编码
        /// </summary>
        public  string GoodsCode { get; set; }

        /// <summary>
        /// 条 形 码
        /// </summary>
        public string BarCode { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName { get; set; }
        /// <summary>
        /// 折扣额
        /// </summary>
        public decimal DscTotal { get; set; }

        /// <summary>
        /// 整单折扣或用户操作删除项目
        /// </summary>
        public decimal VipDscPrice { get; set; }

        /// <summary>
        /// 整单折扣或用户操作删除项目
        /// </summary>
        public string VipPrice { get; set; }

        /// <summary>
        /// 实际单价
        /// </summary>
        public decimal SalePrice { get; set; }
        /// <summary>
        /// 实际单价, 行实际价格
        /// </summary>
        public decimal SalePriceActual { get; set; }

        /// <summary>
        /// 根据会员等级返回
        /// </summary>
        /// <returns></returns>
        public decimal GetRelayVipPrice(PosMemberGrade grade)
        {
            // Picks the price for the grade's usevipprice: 1 to 4 map to Vip1Price to Vip4Price,
            // and any other value, including 0, maps to Vip5Price. The tier price is returned only
            // when it is not above SalePrice; otherwise SalePrice is returned. VipPrice gets the
            // tier price formatted "0.##" when used, else "". Example: SalePrice 12, usevipprice
            // 2, Vip2Price 9.50 returns 9.50 with VipPrice "9.5"; Vip2Price 15 returns 12 with
            // VipPrice "". A tier left at 0 is returned as 0.
            VipPrice = "";
            if (grade != null)
            {
                if (grade.usevipprice == 1)
                {
                    VipPrice = Vip1Price > SalePrice ? "" : Vip1Price.ToString("0.##");
                    return Vip1Price > SalePrice ? SalePrice : Vip1Price;
                }
                else if (grade.usevipprice == 2)
                {
                    VipPrice = Vip2Price > SalePrice ? "" : Vip2Price.ToString("0.##");
                    return Vip2Price > SalePrice ? SalePrice : Vip2Price;
                }
                else if (grade.usevipprice == 3)
                {
                    VipPrice = Vip3Price > SalePrice ? "" : Vip3Price.ToString("0.##");
                    return Vip3Price > SalePrice ? SalePrice : Vip3Price;
                }
                else if (grade.usevipprice == 4)
                {
                    VipPrice = Vip4Price > SalePrice ? "" : Vip4Price.ToString("0.##");
                    return Vip4Price > SalePrice ? SalePrice : Vip4Price;
                }
                else
                {
                    VipPrice = Vip5Price > SalePrice ? "" : Vip5Price.ToString("0.##");
                    return Vip5Price > SalePrice ? SalePrice : Vip5Price;
                }
            }
            // A null grade means no member pricing: VipPrice is cleared and the regular SalePrice
            // is returned.
            VipPrice = "";
            return SalePrice;
        }

        /// <summary>
        /// Write counterpart of GetRelayVipPrice: a null grade writes SalePrice, otherwise the tier
        /// chosen by the grade's usevipprice.
        /// </summary>
        public void SetRelayVipPrice(PosMemberGrade grade, decimal value)
        {
            if (grade != null)
            {
                SetRelayVipPrice(grade.usevipprice, value);
            }
            else
            {
                SalePrice = value;
            }
        }

        /// <summary>
        /// Uses the same tier mapping as GetRelayVipPrice, so a value written for a given
        /// usevipprice is the one read back there. Unknown codes go to Vip5Price.
        /// </summary>
        public void SetRelayVipPrice(int usevipprice, decimal value)
        {
            switch(usevipprice)
            {
                case 1:
                    Vip1Price = value;
                    break;
                case 2:
                    Vip2Price = value;
                    break;
                case 3:
                    Vip3Price = value;
                    break;
                case 4:
                    Vip4Price = value;
                    break;
                default:
                    Vip5Price = value;
                    break;
            }
        }

        /// <summary>
        /// 会员价
        /// </summary>
        public decimal Vip1Price { set; get; }
        /// <summary>
        /// 会员价2
        /// </summary>
        public decimal Vip2Price { set; get; }
        /// <summary>
        /// 会员价3
        /// </summary>
        public decimal Vip3Price { set; get; }
        /// <summary>
        /// 会员价4
        /// </summary>
        public decimal Vip4Price { set; get; }
        /// <summary>
        /// 会员价5
        /// </summary>
        public decimal Vip5Price { set; get; }

        /// <summary>
        /// 外卖价
        /// </summary>
        public decimal TakeOutPrice { set; get; }

        /// <summary>
        /// 合计金额
        /// </summary>
        public decimal Total { set; get; }
        /// <summary>
        /// 折前合计金额
        /// </summary>
        public decimal PreTotal { get; set; }

        /// <summary>
        /// 本行折前折扣金额, 基础促销折扣
        /// </summary>
        public decimal PreDscTotal { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal Quantity { set; get; }

        /// <summary>
        /// 口 味
        /// </summary>
        public string Taste { set; get; }

        /// <summary>
        /// 用户操作删除项目
        /// </summary>
        public bool IsDel { set; get; }
        /// <summary>
        /// 用户操作调价项目
        /// </summary>
        public bool IsAdjust { set; get; }

        /// <summary>
        /// 单商品的折扣
        /// </summary>
        public bool IsDsc { get; set; }

        public bool IsCanGive { get; set; }

        /// <summary>
        /// 交易标识（T0') 表示结算交易 (T1') 表示 T+1 交易 一般情况下设置为当前操作交易
        /// </summary>
        public string TradeFlag { set; get; }

        /// <summary>
        /// 操作员   66666666 为临时操作员
        /// </summary>
        public int CashierID { set; get; }

        /// <summary>
        /// F：会员折扣, A：自动折扣 Z : 整单折扣
        /// </summary>
        public string DscFlag { set; get; }

        /// <summary>
        /// 控制方式：只读0,可改1,或不可用999
        /// </summary>
        public string PControl { set; get; }

        /// <summary>
        /// 商品赠品
        /// </summary>
        public bool IsFree { get; set; }

        /// <summary>
        /// 商品是否积分赠品
        /// </summary>
        public bool IsSpecFree { get; set; }
        /// <summary>
        /// 买赠
        /// </summary>
        public bool IsJHTGLeft { get; set; }

        public string JHTGCode { get; set; }
        public string JHTGWayCode { get; set; }

        public decimal CoupnDsc { get; set; }
        public decimal CoupnSalePrice { get; set; }

        /// <summary>
        /// 商品函数IsCanProm  与  当前行是否可以促销一样
        /// </summary>
        public bool IsCanPromotion
        {
            get
            {
                // A line joins promotions only if it is not a gift, not in status 2, not deleted,
                // not refunded and has an empty JHTGCode. IsCanWholePromotion below applies the
                // identical test.
                return !IsFree && Status != 2 && !IsDel && !IsRefund && string.IsNullOrEmpty(JHTGCode);
            }
        }
        public bool IsCanWholePromotion
        {
            get
            {
                return !IsFree && Status != 2 && !IsDel && !IsRefund && string.IsNullOrEmpty(JHTGCode);
            }
        }


        /// <summary>
        /// 积分选项按钮 
        /// </summary>
        public bool IsScore { get; set; }


        /// <summary>
        /// 赠送积分
        /// </summary>
        public decimal DefSCore { set; get; }

        /// <summary>
        /// 赠送积分比例
        /// </summary>
        public decimal DefSCoreRate { set; get; }

        /// <summary>
        /// 手工折扣额 -----改调价了
        /// </summary>
        public decimal HandDscTotal { get; set; }
        /// <summary>
        /// 手工折扣员工ID
        /// </summary>
        public int HandUserId { get; set; }

        /// <summary>
        /// 称重的件数是否为整数
        /// </summary>
        public bool IsIntCount { get; set; }
        /// <summary>
        /// 商品类别
        /// </summary>
        public int ClsID { get; set; }
        /// <summary>
        /// 自动折扣
        /// </summary>
        public decimal AutoDsc { get; set; }
        /// <summary>
        /// 会员送积分金额折扣
        /// </summary>
        public decimal DscTran { get; set; }
        /// <summary>
        /// 赠送积分
        /// </summary>
        public decimal MljTotal { get; set; }
        /// <summary>
        /// 内码类型包含（0：普通商品 1：自编码 2：电子秤码）
        /// </summary>
        public string IsBarCodeProd { get; set; }
        /// <summary>
        /// 是否称重条码类型包含（0：不称重，1：条码称重，2：数量称重）
        /// </summary>
        public string Isweigh { get; set; }
        /// <summary>
        /// 价格类型
        /// </summary>
        public string PriceType { get; set; }
        /// <summary>
        /// 是否套餐
        /// </summary>
        public bool IsPackage { get; set; }

        /// <summary>
        /// 商品调价，带到交易中  结算时判断中如出现  调价 >0 相同商品则不重新算自动折扣  如 商品调价<0  相同商品则重新算自动折扣
        /// </summary>
        [DefaultValue(0)]
        public decimal ProDsc { get; set; }
        /// <summary>
        /// 整单会员折扣率
        /// </summary>
        [DefaultValue(100)]
        public decimal DscRate { get; set; }

        /// <summary>
        /// 购买选项
        /// </summary>
        public List<GoodTemp> GoodTemps { get; set; }

        /// <summary>
        /// 套餐提示
        /// </summary>
        public string PackageNotice { set; get; }

        /// <summary>
        /// 选择的规格
        /// </summary>
        public List<GoodsSpec> GoodsSpecs { set; get; }

        /// <summary>
        /// 拼接已选择规格的口味
        /// </summary>
        public string SpecsDescription
        {
            get
            {
                // Returns "" when GoodsSpecs is null or empty. Otherwise it joins each non-null
                // spec's goodsspectype with commas, adding the price in parentheses in the current
                // culture's currency format only when the price is set and positive. Example:
                // "Large" priced 2 and "Mild" with no price give "Large(" + 2.ToString("C") +
                // "),Mild".
                var stringbuild = new StringBuilder();
                if (GoodsSpecs != null && GoodsSpecs.Count > 0)
                {
                    for (int i = 0; i < GoodsSpecs.Count; i++)
                    {
                        var item = GoodsSpecs[i];
                        if (item != null)
                        {
                            if (i == 0)
                                stringbuild.Append(item.goodsspectype);
                            else
                                stringbuild.Append("," + item.goodsspectype);

                            if (item.price != null && item.price > 0)
                                stringbuild.Append("(" + item.price.Value.ToString("C") + ")");
                        }
                    }
                }

                return stringbuild.ToString();
            }
        }

        /// <summary>
        /// 单位
        /// </summary>
        public string UnitName { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 是否切换
        /// </summary>
        [DefaultValue(false)]
        public bool IsChange { get; set; }
        /// <summary>
        /// 减菜量
        /// </summary>
        [DefaultValue(false)]
        public int orderRowChanged { get; set; }
        /// <summary>
        /// 规格提示(备注)
        /// </summary>
        public string SpecNotice { set; get; }

        /// <summary>
        /// 赠品id（方点赠品）
        /// </summary>
        public int FreeGoodsId { set; get; }

        /// <summary>
        /// 商品价格是否可修改(-开启)
        /// </summary>
        public bool IsPriceOpen { set; get; }

        /// <summary>
        /// 商品折扣是否可修改(-开启)
        /// </summary>
        public bool IsDiscOpen { set; get; }

        /// <summary>
        /// 商品数量是否可修改(-开启)
        /// </summary>
        public bool IsQtyOpen { set; get; }

        /// <summary>
        /// 商品数量是否可修改(-可删除)
        /// </summary>
        public bool IsCanDel { set; get; }

        /// <summary>
        /// 商品赠送原因(本身是赠品时)
        /// </summary>
        public GiveBackReason FreeReason { set; get; }

        public string FreeReasonString { set; get; }

        /// <summary>
        /// 是否允许改价
        /// </summary>
        public bool IsAllowChangePrice { get; set; }

        /// <summary>
        /// 是否已改价
        /// </summary>
        public bool IsChangePrice { get; set; }

        public bool IsTemp { get; set; }

        /// <summary>
        /// 当前退货单，在退货时
        /// </summary>
        [DefaultValue(false)]
        public bool thisReturn { get; set; }

        public PosTradeModel.PromotionModel PromotionInfo
        {
            get
            {
                // The getter never returns null: a null value, whether never set or assigned, is
                // replaced by a new empty PromotionModel on the next read.
                return promotionModel ?? (promotionModel= new PosTradeModel.PromotionModel());  
            }
            set
            {
                promotionModel = value;
            }
        }
        /// <summary>
        /// 0 正常 1 回退 2取消
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 回退取消成功后的原单号
        /// </summary>
        public int DetailOldId { get; set; }

        /// <summary>
        /// 数据库主键
        /// </summary>
        public int DetailId { get; set; }

        public bool IsRefund { get;  set; }

        public bool IsPricetag { get; set; }
        /// <summary>
        /// 整单折扣折扣额
        /// </summary>
        public decimal DscZhengDan { get; set; }
        /// <summary>
        /// 参加整单促销活动的ID
        /// </summary>
        public int ZhengDanPromotionId { get; set; }
        /// <summary>
        /// 数量促销折扣额
        /// </summary>
        public decimal DscQuantity { get; set; }
        /// <summary>
        /// 参加数量促销活动的ID
        /// </summary>
        public int QuantityPromotionId { get; set; }
        /// <summary>
        /// 原始价格（商品原始价格，vip价格，外卖价），用于小丸低开，小丸自动调价
        /// </summary>
        public decimal PrimeSalePrice { get; set; }

        /// <summary>
        /// 销售明细表对应的明细table_local_code
        /// </summary>
        public string DetailLocalCode { get; set; }

        /// <summary>
        /// 加薪支持
        /// </summary>
        public bool IsSupply { get; set; }

        /// <summary>
        /// 替换标签前的售价
        /// </summary>
        public decimal SalePricePrim { get; set; }

        public decimal PrimeSalePricePrim { get; set; }

        public decimal SalePriceActualPrim { get; set; }
        /// <summary>
        /// 口味加价
        /// </summary>
        public decimal flavor_price { get; set; }
        /// <summary>
        /// 标识是否是套餐，在激活页面套餐中的明细
        /// </summary>
        [DefaultValue(false)]
        public bool IsPackageRetail { get; set; }

        /// <summary>
        /// 销售明细表对应的明细table_local_code
        /// </summary>
        public bool IsPackageOptionalGroup { get; set; }

        /// <summary>
        /// 如果是套餐选择栏的商品，记其选择栏的ID
        /// </summary>
        public int PackageOptionalGroupID { get; set; }
        /// <summary>
        /// 父的交易单据
        /// </summary>
        public string ParentRetailLocalId { get; set; }
        /// <summary>
        /// 标识的guid
        /// </summary>
        private string _retailLocalId = Guid.NewGuid().ToString();

        /// <summary>
        /// 标识的guid
        /// </summary>
        public string RetailLocalId
        {
            get
            {
                return _retailLocalId;
            }
            set
            {
                _retailLocalId = value;
            }
        }
        /// <summary>
        /// 加价价格
        /// </summary>
        public decimal AddPrice { get; set; }

        public RetailProdInfo()
        {

        }

        /// <summary>
        /// 是否可促销
        /// </summary>
        public bool isCanProm { get; set; }
        /// <summary>
        /// 是否称重条码
        /// </summary>
        public bool isTiWeight { get; set; }
        /// <summary>
        /// 交易终端
        /// </summary>
        public int TransTerminal { get; set; }
        /// <summary>
        /// 是否改价
        /// </summary>
        public bool isChangedPrice { get; set; }
        /// <summary>
        /// 改价类型
        /// </summary>
        public int changedPriceType { get; set; }
        /// <summary>
        /// 改后价格
        /// </summary>
        public decimal changedPrice { get; set; }
        /// <summary>
        /// 改价后价格
        /// </summary>
        public decimal Gaijiahou { get; set; }

        /// <summary>
        /// 整单折扣
        /// </summary>
        public decimal zhengdanzhekou { get; set; }
        /// <summary>
        /// 整单优惠
        /// </summary>
        public decimal zhengdanyouhui { get; set; }

        /// <summary>
        /// 商品_行唯一标识
        /// </summary>
        public string detaillocalid { get; set; }

        public string Specifications { get; set; }
        /// <summary>
        /// 单品[条形码]立减金额, 从原有的行金额中扣除的.
        /// </summary>
        public decimal BarcodeSingleWipeOutAmount { get; set; }

        /// <summary>
        /// Fills a line from a goods template. A null template leaves every property at its
        /// default, with only the GUID from the field initializer set.
        /// </summary>
        public RetailProdInfo(GoodTemp pp)
        {
            if (pp == null) return;

            //GoodTemp来自套餐
            if (1 == pp.From)
            {
                // From == 1 marks a package. GoodTemps starts as an empty list and is replaced by
                // the template's GoodTempsList when that is non-null; this assigns the same list
                // instance, not a copy.
                IsPackage = true;
                GoodTemps = new List<GoodTemp>();

                //套餐选择的商品项目
                if (pp.GoodTempsList != null)
                {
                    GoodTemps = pp.GoodTempsList;
                }
            }
            else
            {
                IsPackage = false;
            }

            GoodsId = pp.Id;
            Specifications = pp.StandardName;
            GoodsCode = pp.GoodScode;
            GoodsName = pp.ProdName;
            UnitName = pp.UnitName;
            BarCode = pp.BarCode;
            Quantity = pp.Quantity;
            Vip1Price = pp.Memprice;
            Vip2Price = pp.Memprice2;
            Vip3Price = pp.Memprice3;
            Vip4Price = pp.Memprice4;
            Vip5Price = pp.Memprice5;
            FreeGoodsId = pp.FreeGoodsId;
            IsPriceOpen = pp.IsPriceOpen;
            IsChangePrice = pp.IsChangePrice;
            IsAllowChangePrice = pp.isAllowChangePrice;
            IsTemp = pp.IsTemp;
            IsDiscOpen = pp.IsDscOpen;
            IsDsc = pp.IsDsc;
            IsQtyOpen = pp.IsQtyOpen;
            IsCanDel = pp.IsCanDel;
            PackageNotice = pp.PackageNotice;
            // Takes the template's model by reference; if that is null, an empty model is created
            // when PromotionInfo is next read.
            PromotionInfo = pp.PromotionInfo;
            IsCanGive = pp.IsCanGive;
            VipDscPrice = 0;
            // Toweigh and PriceType are stored as their ToString() text, so checks on Isweigh and
            // PriceType compare strings.
            Isweigh = pp.Toweigh.ToString();
            PriceType = pp.PriceType.ToString();
            //加薪
            IsSupply = CurrUserLogin.IsSupply;
            //标签打印
            IsPricetag = pp.isPricetag;
            //商品原始价格记录
            PrimeSalePrice = pp.SalePrice;
            SalePrice = pp.SalePrice;
            SalePriceActual = SalePrice;
            // Gifts get 0. Otherwise each product is rounded to two decimals with
            // MidpointRounding.AwayFromZero, so 1.125 becomes 1.13 rather than the banker's 1.12.
            // PrimeSalePrice and SalePrice were both just set from pp.SalePrice, so the difference
            // here comes out as 0.
            VipDscPrice = pp.IsFree ? 0 : Math.Round(PrimeSalePrice * pp.Quantity, 2, MidpointRounding.AwayFromZero) - Math.Round(SalePrice * pp.Quantity, 2, MidpointRounding.AwayFromZero);
            Total = Math.Round(SalePrice * pp.Quantity, 2, MidpointRounding.AwayFromZero);
            TakeOutPrice = pp.Takeoutprice;
            saleTaxRate = pp.saleTaxRate;
            DscTotal = 0;
            IsFree = pp.IsFree;
            DscTotal = 0;
            Total = 0;
            DscFlag = "";
            IsDel = false;
            IsAdjust = false;
            CashierID = -999;
            TradeFlag = "T";
            IsScore = true;
            // Replaces the GUID made by the field initializer, so each constructed line gets a
            // fresh identity. The template's ParterRetailLocalId goes into ParentRetailLocalId.
            RetailLocalId = Guid.NewGuid().ToString();
            ParentRetailLocalId = pp.ParterRetailLocalId;
            JHTGCode = "";
            JHTGWayCode = "";
            CoupnDsc = 0;
            CoupnSalePrice = 0;
        }

        /// <summary>
        /// Builds the label for this line. Taste joins spec texts, Description and, depending on
        /// options, the login's newDescription. GoodsName gets "(套)" for package lines and
        /// "&lt;退&gt;" for refunds, and prices are formatted F2.
        /// </summary>
        public static implicit operator LabelPrintModel(RetailProdInfo rpi)
        {
            List<string> specDescribe = new List<string>();
            if (rpi.GoodsSpecs != null)
            {
                // Each spec adds its goodsspectype, plus " ￥" and the raw price when
                // Convert.ToInt32 of the price is not 0. Convert.ToInt32 rounds ties to even and
                // turns a null price into 0. So 0.4 or a missing price adds no suffix, while 1.5
                // (rounding to 2) adds " ￥1.5".
                specDescribe.AddRange(rpi.GoodsSpecs.Select(p => p.goodsspectype.ToString() + (Convert.ToInt32(p.price) == 0 ? "" : " ￥" + p.price.ToString())));
            }
            if (!string.IsNullOrEmpty(rpi.Description))
            {
                specDescribe.Add(rpi.Description);
            }
            // newDescription is added only when it is non-empty and the IsLablePrintRemark option
            // is off.
            if (!String.IsNullOrEmpty(CurrUserLogin.newDescription))
            {
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLablePrintRemark)
                {
                    specDescribe.Add(CurrUserLogin.newDescription);
                }

            }
            var lpm = new LabelPrintModel();
            lpm.GoodsName = rpi.GoodsName; ;
            if (rpi.IsPackageRetail == true)
            {
                lpm.GoodsName = "(套)" + lpm.GoodsName;
            }
            // The refund prefix is added when the current step is "退货" or the line is flagged
            // IsRefund. For a package line both prefixes stack as "<退>(套)name".
            if (CurrUserLogin.MstepCopy == "退货" || rpi.IsRefund == true)
            {
                lpm.GoodsName = "<退>" + lpm.GoodsName;
            }
            lpm.Taste = string.Join(",", specDescribe);

            // Price shows the original PrimeSalePrice; SalePrice below is the per-unit price after
            // discounts.
            lpm.Price = rpi.PrimeSalePrice.ToString("F2");

            // Prevents division by zero below. The change is written to the source line itself and
            // remains after conversion.
            if (rpi.Quantity == 0)
            {
                rpi.Quantity = 1;
            }
            // Per-unit net price: the whole-order and quantity-promotion discounts are spread over
            // the quantity, and the coupon discount is subtracted as is. Example: SalePriceActual
            // 10, DscZhengDan 4, DscQuantity 2, Quantity 2, CoupnDsc 1 gives 10 − 2 − 1 − 1 =
            // "6.00".
            lpm.SalePrice = (rpi.SalePriceActual -
                                rpi.DscZhengDan / rpi.Quantity -
                                rpi.DscQuantity / rpi.Quantity -
                                rpi.CoupnDsc).ToString("F2");

            lpm.TotalPrice = rpi.SalePriceActual.ToString("F2");
            lpm.Total = rpi.Total.ToString("F2");
            lpm.Quantity = rpi.Quantity.ToString("F2");
            return lpm;
        }

        /// <summary>
        /// 是否免服收
        /// </summary>
        public bool isUnPayRefund { get; set; }
        /// <summary>
        /// 限购量
        /// </summary>
        public decimal limitQuantity { get; set; }
        /// <summary>
        /// 商品税率
        /// </summary>
        public decimal saleTaxRate { get; set; }


        /// <summary>
        /// 是否是调拨菜
        /// </summary>
        public bool isTransferDishes { get; set; }

        /// <summary>
        /// 餐盒金额
        /// </summary>
        public decimal boxPrice { get; set; }
        //条码类型null:普通商品.1:条码称重正向.2:条码称重逆向.3:数量称重.
        public int selfGoodsType { get; set; }
        public bool isAmountCode {
            get
            {
                // True only for weight-barcode lines (isTiWeight) with a non-empty barcode that
                // also matches one of three cases: a 13-digit code with the isAmountCode option
                // on, an 18-digit code with ScaleTotalType 0, or an 18-digit code with
                // ScaleTotalType 2 on a line with IsAllowChangePrice. Example: an 18-digit code
                // with ScaleTotalType 2 and IsAllowChangePrice false gives false; any other length
                // gives false.
                return isTiWeight && !string.IsNullOrEmpty(BarCode) && 
                    ((BarCode.Length == 13 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode) ||
                    (BarCode.Length == 18 && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0 || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && IsAllowChangePrice)))
                    );

            }
        }

        public bool isWeightCode13
        {
            get
            {
                // Complements the 13-digit case of isAmountCode: a 13-digit weight barcode counts
                // here exactly when the isAmountCode option is off. Under the same options, a
                // 13-digit line is never both.
                return isTiWeight && !string.IsNullOrEmpty(BarCode) && (BarCode.Length == 13 && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode);

            }
        }

        public object IsPromotionGift { get; internal set; }

        /// <summary>
        /// 单据行id
        /// </summary>
        public int OrderRowID { get; set; }

        public bool orgIsFree { get; set; }
        /// <summary>
        /// 对应的购物明细ID
        /// </summary>
        public string corrRetailLocalId { get; set; }

        public decimal Tare { set; get; }

        /// <summary>
        /// 是否鲜食蛋糕行：删除库存商品行时，其数量一并计入锁定数量
        /// </summary>
        public bool IsFscake { get; set; }
         
    }
}
