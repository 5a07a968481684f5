namespace belbebex.pos.vip.models
{
    /// <summary>
    /// 消费卡(会员卡)支付说明：会员支付行的刷卡卡号(payVipCardNo)
    /// </summary>
    public class XfkZhifu
    {
        /// <summary>
        /// 刷卡卡号
        /// </summary>
        public string skCardNo { get; set; }
    }
}
