using System;

namespace belbebex.pos.constant
{
    ///﻿<summary>
    /// 结算打印模板 ID 常量
    ///﻿</summary>
    public struct CustomizeSettlementTemplateID
    {
        ///﻿<summary>
        /// 打印模块标题 - 水印图
        ///﻿</summary>
        public const String TitleImg = "title-img";
        ///﻿<summary>
        /// 打印模块标题 - 标题-門店名稱
        ///﻿</summary>
        public const String TitleStoreName = "title-store-name";
        ///﻿<summary>
        /// 打印模块标题 - 标题-名称
        ///﻿</summary>
        public const String TitleName = "title-name";
        ///﻿<summary>
        /// 打印模块标题 - 标题-类型
        ///﻿</summary>
        public const String TitleType = "title-type";
        ///﻿<summary>
        /// 打印模块基础 - 基础-桌号
        ///﻿</summary>
        public const String BaseTable = "base-table";
        ///﻿<summary>
        /// 打印模块基础 - 基础-订单号
        ///﻿</summary>
        public const String BaseNumber = "base-number";
        ///﻿<summary>
        /// 打印模块基础 - 基础-时间
        ///﻿</summary>
        public const String BaseTime = "base-time";
        ///﻿<summary>
        /// 打印时间
        ///﻿</summary>
        public const String PrintTime = "printTime";
        ///﻿<summary>
        /// 打印模块基础 - 基础-营业时间
        ///﻿</summary>
        public const String BusinessTime = "business-time";
        ///﻿<summary>
        /// 打印模块基础 - 基础-营业时间
        ///﻿</summary>
        public const String BaseBusinessTime = "base-business-time";
        ///﻿<summary>
        /// 打印模块基础 - 基础-交班时间
        ///﻿</summary>
        public const String DeliveryTime = "delivery-time";
        ///﻿<summary>
        /// 打印模块基础 - 基础-日期
        ///﻿</summary>
        public const String BaseDeliveryTime = "base-delivery-time";
        public const String ProductOrderTime = "produceOrderTime";
        ///﻿<summary>
        /// 打印模块基础 - 基础-日期
        ///﻿</summary>
        public const String BaseDate = "base-date";
        ///﻿<summary>
        /// 打印模块基础 - 基础-操作员
        ///﻿</summary>
        public const String BaseOperator = "base-operator";
        ///﻿<summary>
        /// 打印模块基础 - 基础-人员
        ///﻿</summary>
        public const String BasePersonnel = "base-personnel";
        ///﻿<summary>
        /// 打印模块基础 - 基础-导购员
        ///﻿</summary>
        public const String ShoppingGuide = "shopping-guide";
        ///﻿<summary>
        /// 打印模块基础 - 基础-POS机号
        ///﻿</summary>
        public const String BasePosNumber = "base-pos-number";
        ///﻿<summary>
        /// 打印模块基础 - 基础-发票编号
        ///﻿</summary>
        public const String BaseBillNumber = "base-bill-number";
        ///﻿<summary>
        /// 打印模块基础 - 基础-账单编号
        ///﻿</summary>
        public const String BaseRefundNumber = "base-refund-number";
        ///﻿<summary>
        /// 打印模块退款 - 退款-退款金额
        ///﻿</summary>
        public const String RefundPrice = "refund-price";

        ///﻿<summary>
        /// 打印模块菜品 - 菜品-商品
        ///﻿</summary>
        public const String DishGoods = "dish-goods";
        ///﻿<summary>
        /// 打印模块菜品 - 菜品-金额
        ///﻿</summary>
        public const String Amount = "amount";
        /// <summary>
        /// 打印模块菜品 - 总数量
        /// </summary>
        public const String TotalNumber = "total-number";


        ///﻿<summary>
        /// 打印模块菜品补充信息 - 菜品-备注
        ///﻿</summary>
        public const String DishComment = "dish-comment";

        ///﻿<summary>
        /// 打印模块菜品补充信息 - 菜品-菜品价格
        ///﻿</summary>
        public const String DishPrice = "dish-price";

        ///﻿<summary>
        ///打印模块菜品补充信息 - 菜品-菜品口味
        ///﻿</summary>
        public const String DishTaste = "dish-taste";




        ///﻿<summary>
        /// 打印模块备注 - 备注
        ///﻿</summary>
        public const String Comment = "comment";

        ///﻿<summary>
        /// 打印模块账单备注 - 账单备注
        ///﻿</summary>

        public const String BillRemark = "bills-remark";
        ///﻿<summary>
        /// 打印模块退菜原因 - 退菜原因
        ///﻿</summary>

        public const String RefundDishReason = "refund-dish-reason";




        ///﻿<summary>
        /// 打印模块费用明细 - 费用明细
        ///﻿</summary>
        public const String CostList = "cost-list";
        ///﻿<summary>
        /// 打印模块费用明细 - 赠送
        ///﻿</summary>
        public const String GiveAway = "give-away";
        ///﻿<summary>
        /// 打印模块费用明细 - 原价
        ///﻿</summary>
        public const String OriginalPrice = "original-price";
        ///﻿<summary>
        /// 打印模块费用明细 - 自动抹零
        ///﻿</summary>
        public const String AutoOddment = "autoOddment";




        ///﻿<summary>
        /// 打印模块总计金额 - 应收
        ///﻿</summary>
        public const String Receivable = "receivable";




        ///﻿<summary>
        /// 打印模块支付方式 - 支付方式
        ///﻿</summary>
        public const String PayList = "pay-list";
        ///﻿<summary>
        /// 打印模块支付方式 - 找零金额
        ///﻿</summary>
        public const String ChangeOddment = "changeOddment";
        ///﻿<summary>
        /// 打印模块支付方式 - 实付金额
        ///﻿</summary>
        public const String Payed = "payed";
        ///﻿<summary>
        /// 打印模块VIP - 会员
        ///﻿</summary>
        public const String VIP = "vip";




        ///﻿<summary>
        /// 打印模块面额 - 面额
        ///﻿</summary>
        public const String Denomination = "denomination";




        ///﻿<summary>
        /// 打印模块计时 - 计时
        ///﻿</summary>
        public const String TimesCard = "timesCard";




        ///﻿<summary>
        /// 打印模块发票 - 发票
        ///﻿</summary>
        public const String Invoice = "invoice";




        ///﻿<summary>
        /// 打印模块下单信息 - 下单员
        ///﻿</summary>
        public const String CreatOrderPer = "creatOrderPer";
        ///﻿<summary>
        /// 打印模块下单信息 - 下单时间
        ///﻿</summary>
        public const String CreatOrderTime = "creatOrderTime";

        ///<summary>
        /// 打印模块基础 - 基础-人员
        ///﻿</summary>
        public const String PrintPerson = "printPerson";
        ///﻿<summary>
        /// 打印模块基础 - 基础-时间
        ///﻿</summary>
        public const String RePrintTime = "reprint-time";
        ///﻿<summary>
        /// 打印模块基础 -打印 -时间
        ///﻿</summary>
        public const String BasePrintTime = "base-print-time";


        ///	<summary>
        /// 打印模块店内汇总 - 现金类
        /// </summary>
        public const String BaseCoin = "base-coin";
        public const String BaseCoinName = "base-coin-name";
        public const String BaseCoinCount = "base-coin-count";
        ///	<summary>
        /// 打印模块店内汇总 - 店内状态
        /// </summary>
        public const String StoreState = "store-state";
        public const String StorePrice = "store-price";
        public const String StorePriceName = "store-price-name";
        public const String StorePriceCount = "store-price-count";
        public const String StorePricePrice = "store-price-price";
        public const String StoreGift = "store-gift";
        public const String StoreGiftName = "store-gift-name";
        public const String StoreGiftPrice = "store-gift-price";
        public const String StoreRetreat = "store-retreat";
        public const String StoreRetreatName = "store-retreat-name";
        public const String StoreRetreatCount = "store-retreat-count";
        public const String StoreRetreatPrice = "store-retreat-price";
        public const String StoreLargess = "store-largess";
        public const String StoreLargessName = "store-largess-name";
        public const String StoreLargessPrice = "store-largess-price";
        public const String StoreReturn = "store-return";
        public const String StoreReturnName = "store-return-name";
        public const String StoreReturnPrice = "store-return-price";
        public const String StoreSummation = "store-summation";
        public const String StoreSummationName = "store-summation-name";
        public const String StoreSummationPrice = "store-summation-price";
        public const String StorePool = "store-pool";
        public const String StorePoolName = "store-pool-name";
        public const String StorePoolPrice = "store-pool-price";

        public const String SellState = "sell-state";
        public const String SellPrice = "sell-price";
        public const String SellPriceName = "sell-price-name";
        public const String SellPriceCount = "sell-price-count";
        public const String SellPricePrice = "sell-price-price";
        public const String SellReturn = "sell-return";
        public const String SellReturnName = "sell-return-name";
        public const String SellReturnCount = "sell-return-count";
        public const String SellReturnPrice = "sell-return-price";

        public const String SellGift = "sell-gift";
        public const String SellGiftName = "sell-gift-name";
        public const String SellGiftCount = "sell-gift-count";
        public const String SellGiftPrice = "sell-gift-price";
        public const String SellFavour = "sell-favour";
        public const String SellFavourName = "sell-favour-name";
        public const String SellFavourCount = "sell-favour-count";
        public const String SellFavourPrice = "sell-favour-price";
        public const String SellSmall = "sell-small";
        public const String SellSmallName = "sell-small-name";
        public const String SellSmallCount = "sell-small-count";
        public const String SellSmallPrice = "sell-small-price";
        public const String SellSummation = "sell-summation";
        public const String SellSummationName = "sell-summation-name";
        public const String SellSummationPrice = "sell-summation-price";
        public const String SellPool = "sell-pool";
        public const String SellPoolName = "sell-pool-name";
        public const String SellPoolPrice = "sell-pool-price";

        public const String OtherPayment = "other-payment";
        public const String OtherPaymentName = "other-payment-name";
        public const String OtherPaymentPrice = "other-payment-price";
        public const String OtherAnalyse = "other-analyse";

        public const String OtherLogoff = "other-logoff";
        public const String OtherLogoffName = "other-logoff-name";
        public const String OtherLogoffType = "other-logoff-type";
        public const String OtherAverage = "other-average";
        public const String OtherSeat = "other-seat";
        public const String OtherOpen = "other-open";
        //外卖订单统计
        public const string OtherOrder = "other-order";
        public const string OtherOrderWechatCount = "other-order-wechat-count";
        public const string OtherOrderWechatPrice = "other-order-wechat-price";
        public const string OtherOrderWechatPaid = "other-order-wechat-paid";
        public const string OtherOrderMeituanCount = "other-order-meituan-count";
        public const string OtherOrderMeituanPrice = "other-order-meituan-price";
        public const string OtherOrderMeituanPaid = "other-order-meituan-paid";
        public const string OtherOrderEleCount = "other-order-ele-count";
        public const string OtherOrderElePrice = "other-order-ele-price";
        public const string OtherOrderElePaid = "other-order-ele-paid";
        public const string OtherOrderEbaiCount = "other-order-ebai-count";
        public const string OtherOrderEbaiPrice = "other-order-ebai-price";
        public const string OtherOrderEbaiPaid = "other-order-ebai-paid";


        ///	<summary>
        /// 打印模块商品种类 - 商品种类
        /// </summary>
        // 小计
        public const string Subtotal = "subtotal";
        public const string SubtotalName = "subtotal-name";
        public const string SubtotalNum = "subtotal-num";
        public const string SubtotalPrice = "subtotal-price";
        // 商品种类
        public const string Commodity = "commodity";
        public const string CommodityName = "commodity-name";
        public const string CommodityNum = "commodity-num";
        public const string CommodityPrice = "commodity-price";
        public const string CommodityWeight = "commodity-weight";
        // 合计
        public const string CommoditySum = "commodity-sum";
        public const string CommoditySumName = "commodity-sum-name";
        public const string CommoditySumNum = "commodity-sum-num";
        public const string CommoditySumWeight = "commodity-sum-weight";
        public const string CommoditySumPrice = "commodity-sum-price";

        ///	<summary>
        /// 打印模块底部 - 水印图 和文字
        /// </summary>
        public const string FooterImg = "footer-img";
        public const string FooterWords = "footer-words";

        #region 会员信息

        public const string VipCardno = "vip-cardno";
        public const string VipName = "vip-name";
        public const string VipPhone = "vip-phone";
        public const string VipPrepaidTime = "vip-prepaid-time";
        public const string VipPrepaidTimeRePrint = "vip-prepaid-time-reprint";
        public const string VipBalancePrepaidBefore = "vip-balance-prepaid-before";
        public const string VipBalancePrepaidBeforeTitle = "vip-balance-prepaid-before-title";
        public const string VipBalancePrepaidBeforeValue = "vip-balance-prepaid-before-value";
        public const string VipPrepaidAmount = "vip-prepaid-amount";
        public const string VipPrepaidAmountTitle = "vip-prepaid-amount-title";
        public const string VipPrepaidAmountValue = "vip-prepaid-amount-value";
        public const string VipBalancePrepaidAfter = "vip-balance-prepaid-after";
        public const string VipBalancePrepaidAfterTitle = "vip-balance-prepaid-after-title";
        public const string VipBalancePrepaidAfterValue = "vip-balance-prepaid-after-value";
        public const string VipPrepaidAmountDetail = "vip-prepaid-amount-detail";
        public const string VipPrepaidAmountDetailPaid = "vip-prepaid-amount-detail-paid";
        public const string VipPrepaidAmountDetailPaidTitle = "vip-prepaid-amount-detail-paid-title";
        public const string VipPrepaidAmountDetailPaidValue = "vip-prepaid-amount-detail-paid-value";
        public const string VipPrepaidAmountDetailGift = "vip-prepaid-amount-detail-gift";
        public const string VipPrepaidAmountDetailGiftTitle = "vip-prepaid-amount-detail-gift-title";
        public const string VipPrepaidAmountDetailGiftValue = "vip-prepaid-amount-detail-gift-value";

        public const string VipPrepaidAmountPayments = "vip-prepaid-amount-payments";
        public const string VipPrepaidAmountPaymentsTitle = "vip-prepaid-amount-payments-title";
        public const string VipPrepaidAmountPaymentsValue = "vip-prepaid-amount-payments-value";
        public const string VipPrepaidAfterGift = "vip-prepaid-after-gift";
        public const string VipPrepaidAfterGiftCoupon = "vip-prepaid-after-gift-coupon";
        public const string VipPrepaidAfterGiftIntegrals = "vip-prepaid-after-gift-integrals";

        #endregion

        public const string PackagingFee = "packaging-fee";// 打包费
        public const string DeliveryFee = "delivery-fee";// 配送费
        public const string RefundDish = "refund-dish";// 退菜

        public const string TakeoutCode = "takeout-code";// 外卖取餐码
        public const string OddmentToStored = "oddmentToStored";// 找零转储值

        public const string ShippingAddress = "shipping-address";// 配送地址
        public const string Receiver = "receiver";// 收货人姓名
        public const string ReceiverPhone = "receiving-phone";// 收货人手机号
        public const string BaseOrderTime = "base-order-time";//下单时间
        public const string BarCode = "barCode"; // 条码
        public const string DishOriginalPrice = "dish-originalPrice"; //菜品原价
        public const string DishOriginalPriceSum = "dish-originalPriceSum"; //菜品原价总计
        /// <summary>
        /// 菜品会员价
        /// </summary>
        public const string DishVipPrice = "dish-vipPrice"; //菜品会员价
        public const string DishDiscount = "dish-discount"; // 菜品折扣
        public const string DishWeight = "dish-weight"; // 菜品重量
        public const string GoodsCode = "goods-code"; //商品编码
    }
}
