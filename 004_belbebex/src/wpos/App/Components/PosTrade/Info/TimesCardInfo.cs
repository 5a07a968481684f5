using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;

namespace belbebex.wpos.App.Components.PosTrade.Info
{
    /// <summary>
    /// 次卡信息
    /// </summary>
    public class TimesCardInfo
    {
        public string id { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public string typeName { get; set; }
        /// <summary>
        /// 次卡商品名
        /// </summary>
        public string tmGoodsName { get; set; }
        /// <summary>
        /// 次卡商品Id
        /// </summary>
        public string tmGoodsId { get; set; }
        /// <summary>
        /// 剩余次数
        /// </summary>
        public int tmRemainTimes { get; set; }
        /// <summary>
        /// 总次数
        /// </summary>
        public int tmTotalTimes { get; set; }
        /// <summary>
        /// 单次金额
        /// </summary>
        public decimal tmPrice { get; set; }
        /// <summary>
        /// 0充值卡,1优惠券,2优惠券包,3次卡
        /// </summary>
        public string typeId { get; set; }

        /// <summary>
        /// 购买多次时使用，扫码格式为 卡cardname卡号,buyTime次卡本次购买次数,
        /// </summary>
        public string purchaseTime { get; set; }
        /// <summary>
        /// 本次购买次数
        /// </summary>
        public int currPurchaseTime { get; set; } 
    }
}
