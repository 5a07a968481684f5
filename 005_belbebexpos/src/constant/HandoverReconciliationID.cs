using System;

namespace belbebex.pos.constant
{
    /// <summary>
    /// 交班对账页面元素类别
    /// </summary>
    public struct HandoverReconciliationID
    {
        ///	<summary>
        /// 交班对账页面 - 收银员
        /// </summary>
        public const String BaseCashier = "base-cashier";
        ///	<summary>
        /// 交班对账页面 - 营业日
        /// </summary>
        public const String BusinessTime = "business-time";
        ///	<summary>
        /// 交班对账页面 - 交班日
        /// </summary>
        public const String DeliveryTime = "delivery-time";
        ///	<summary>
        /// 交班对账页面 - 现金类 - 现金交易
        /// </summary>
        public const String BaseCoin = "base-coin";
        /// <summary>
        /// 交班对账页面 - 其他支付类 - 参与计算
        /// </summary>
        public const String OtherPaymentAmount = "other-payment-amount";
        /// <summary>
        /// 交班对账页面 - 其他支付类 - 未参与计算
        /// </summary>
        public const String OtherPaymentPrice = "other-payment-price";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 普通菜品
        /// </summary>
        public const String SellPrice = "sell-price";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 普通菜品数量
        /// </summary>
        public const String SellPriceCount = "sell-price-count";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 普通菜品金额
        /// </summary>
        public const String SellPricePrice = "sell-price-price";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 退菜
        /// </summary>
        public const String SellReturn = "sell-return";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 退菜数量
        /// </summary>
        public const String SellReturnCount = "sell-return-count";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 退菜金额
        /// </summary>
        public const String SellReturnPrice = "sell-return-price";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 赠送
        /// </summary>
        public const String SellGift = "sell-gift";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 赠送数量
        /// </summary>
        public const String SellGiftCount = "sell-gift-count";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 赠送金额
        /// </summary>
        public const String SellGiftPrice = "sell-gift-price";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 优惠
        /// </summary>
        public const String SellFavour = "sell-favour";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 优惠数量
        /// </summary>
        public const String SellFavourCount = "sell-favour-count";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 优惠金额
        /// </summary>
        public const String SellFavourPrice = "sell-favour-price";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 小计
        /// </summary>
        public const String SellSmall = "sell-small";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 小计数量
        /// </summary>
        public const String SellSmallCount = "sell-small-count";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 小计金额
        /// </summary>
        public const String SellSmallPrice = "sell-small-price";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 合计
        /// </summary>
        public const String SellPool = "sell-pool";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 合计 - 名称
        /// </summary>
        public const String SellPoolName = "sell-pool-name";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 合计 - 价格
        /// </summary>
        public const String SellPoolPrice = "sell-pool-price";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 合计 - 数量
        /// </summary>
        public const String SellPoolCount = "sell-pool-count";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 售卖 - 合计 - pid
        /// </summary>
        public const String SellPoolPid = "sell-pool-pid";

        /// <summary>
        /// 交班对账页面 - 店内状态 - 总计 - 不确认账单
        /// </summary>
        public const String StorePrice = "store-price";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 总计 - 不确认账单 -数量
        /// </summary>
        public const String StorePriceCount = "store-price-count";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 总计 - 不确认账单 -价格
        /// </summary>
        public const String StorePricePrice = "store-price-price";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 总计 - 赠送账单
        /// </summary>
        public const String StoreGift = "store-gift";
        /// <summary>
        /// Count and amount keys for the gift bills row; each takes its row key as prefix, so a
        /// renamed row must rename both.
        /// </summary>
        public const String StoreGiftCount = "store-gift-count";
        public const String StoreGiftPrice = "store-gift-price";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 总计 - 优免账单
        /// </summary>
        public const String StoreRetreat = "store-retreat";
        /// <summary>
        /// Count and amount keys for the exempted bills row, built as the row key plus a suffix.
        /// </summary>
        public const String StoreRetreatCount = "store-retreat-count";
        public const String StoreRetreatPrice = "store-retreat-price";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 总计 - 席位费
        /// </summary>
        public const String StoreLargess = "store-largess";
        /// <summary>
        /// Here the amount key is declared before the count key, unlike the other rows; order has
        /// no effect on a const value.
        /// </summary>
        public const String StoreLargessPrice = "store-largess-price";
        public const String StoreLargessCount = "store-largess-count";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 总计 - 退款账单
        /// </summary>
        public const String StoreReturn = "store-return";
        /// <summary>
        /// The refund bills row has only an amount key, so no count is shown for it on this page.
        /// </summary>
        public const String StoreReturnPrice = "store-return-price";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 总计 - 合计
        /// </summary>
        public const String StorePool = "store-pool";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 总计 - 合计 - 名称
        /// </summary>
        public const String StorePoolName = "store-pool-name";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 总计 - 合计 - 价格
        /// </summary>
        public const String StorePoolPrice = "store-pool-price";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 总计 - 合计 - 数量
        /// </summary>
        public const String StorePoolCount = "store-pool-count";
        /// <summary>
        /// 交班对账页面 - 店内状态 - 总计 - 合计 - pid
        /// </summary>
        public const String StorePoolPid = "store-pool-pid";

        /// <summary>
        /// 交班对账页面 - 外卖订单 - 微信订单
        /// </summary>
        public const String OtherOrderWechatCount = "other-order-wechat-count";
        /// <summary>
        /// Takeout order keys use the same three suffixes for each source: count, price and paid.
        /// The same strings appear in the settlement template IDs, so both sets must stay equal.
        /// </summary>
        public const String OtherOrderWechatPrice = "other-order-wechat-price";
        public const String OtherOrderWechatPaid = "other-order-wechat-paid";
        /// <summary>
        /// 交班对账页面 - 外卖订单 - 美团订单
        /// </summary>
        public const String OtherOrderMeituanCount = "other-order-meituan-count";
        /// <summary>
        /// Price and paid keys for this source follow the same prefix rule as the line above.
        /// </summary>
        public const String OtherOrderMeituanPrice = "other-order-meituan-price";
        public const String OtherOrderMeituanPaid = "other-order-meituan-paid";
        /// <summary>
        /// 交班对账页面 - 外卖订单 - 饿了么订单
        /// </summary>
        public const String OtherOrderEleCount = "other-order-ele-count";
        /// <summary>
        /// Price and paid keys for this source; the text after "other-order-" is the source token.
        /// </summary>
        public const String OtherOrderElePrice = "other-order-ele-price";
        public const String OtherOrderElePaid = "other-order-ele-paid";
        /// <summary>
        /// 交班对账页面 - 外卖订单 - E百订单
        /// </summary>
        public const String OtherOrderEbaiCount = "other-order-ebai-count";
        /// <summary>
        /// Price and paid keys for this source, built the same way as the other takeout sources.
        /// </summary>
        public const String OtherOrderEbaiPrice = "other-order-ebai-price";
        public const String OtherOrderEbaiPaid = "other-order-ebai-paid";
        /// <summary>
        /// 交班对账页面 - 外卖订单 - 京东订单
        /// </summary>
        public const String OtherOrderJingDongCount = "other-order-jdong-count";
        /// <summary>
        /// Price and paid keys use the token "jdong", which is shorter than the member name;
        /// lookups must use the string, not the name.
        /// </summary>
        public const String OtherOrderJingDongPrice = "other-order-jdong-price";
        public const String OtherOrderJingDongPaid = "other-order-jdong-paid";
        /// <summary>
        /// 交班对账页面 - 外卖订单 - 异常账单
        /// </summary>
        public const String AbnormalOrder = "abnormal-order";
        /// <summary>
        /// The abnormal order row has count and price keys but no paid key.
        /// </summary>
        public const String AbnormalOrderCount = "abnormal-order-count";
        public const String AbnormalOrderPrice = "abnormal-order-price";
    }
}
