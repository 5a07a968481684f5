using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosPayOut.Models
{
    /// <summary>
    /// Carries one coupon or card payment between the coupon screen and checkout.
    /// </summary>
    public class CouponViewModel
    {
        /// <summary>
        /// 抵扣固定金额
        /// </summary>
        public decimal FixedAmount { get; set; }
        /// <summary>
        /// 优惠金额
        /// </summary>
        public decimal CouponAmount { get; set; }
        /// <summary>
        /// 优惠券码
        /// </summary>
        public string CouponCode { get; set; }
        /// <summary>
        /// 打开类型 0-优惠券 1-面值卡 2-米雅券 3-抖音券
        /// </summary>
        public int OpenType { get; set; }

        /// <summary>
        /// No comment in the code explains this trade number's role.
        /// </summary>
        public string TradeNo { get; set; }

        /// <summary>
        /// 支付信息
        /// </summary>
        public belbebex.wpos.App.Components.PosPayOut.Info.HistLsPayDetailEntityInfo PayInfo { get; set; }
        /// <summary>
        /// 支付中
        /// </summary>
        public bool IsPaying { get; set; } = false;
        /// <summary>
        /// 快捷支付 直接核销并退还
        /// </summary>
        public bool IsQuickPay { get; set; } = false;
        /// <summary>
        /// 有归属券 需要退款
        /// </summary>
        public bool IsNeedRefund { get; set; }= false;

        /// <summary>
        /// 美雅商品
        /// </summary>
        public List<wpos.App.Components.PosTrade.PosTradeModel.GoodsMsgMiYa> MiYaList = new List<wpos.App.Components.PosTrade.PosTradeModel.GoodsMsgMiYa>();
    }
}
