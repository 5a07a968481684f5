namespace belbebex.pos.constant
{
    /// <summary>
    /// 线上订单来源（PosOrderInfo.orderResource，按数值的字符串比较）。
    /// 代码里只出现 "2" 和 "26"（归为收银机自己的订单）；下列成员的数值未见于代码，取不重复的数（避开 2 和 26）。
    /// </summary>
    public enum OrderSourceEnum
    {
        /// <summary>
        /// 扫码：桌台立牌
        /// </summary>
        POS_STAND = 3,
        /// <summary>
        /// 扫码：会员
        /// </summary>
        POS_MEMBER = 4,
        /// <summary>
        /// 扫码：财务
        /// </summary>
        POS_FINANCE = 5,
        /// <summary>
        /// 扫码：手机
        /// </summary>
        POS_MOBILE = 6,
        /// <summary>
        /// 扫码：商城
        /// </summary>
        POS_MALL = 7,
        /// <summary>
        /// 扫码：自助
        /// </summary>
        POS_SELFHELP = 8,
        /// <summary>
        /// 小程序：餐厅小程序
        /// </summary>
        RESTAURANT_MINIPROGRAM = 9,
        /// <summary>
        /// 小程序：扫码付小程序
        /// </summary>
        SCANPAY_MINIPROGRAM = 10,
        /// <summary>
        /// 外卖：美团
        /// </summary>
        WDC_MEITUAN = 11,
        /// <summary>
        /// 外卖：授权外卖
        /// </summary>
        WMC_oauth = 12,
        /// <summary>
        /// 外卖：京东到家/达达
        /// </summary>
        JD_DADA = 13,
        /// <summary>
        /// 外卖：自提
        /// </summary>
        SELFLIFT = 14,
        /// <summary>
        /// 外卖：顺丰
        /// </summary>
        SF = 15,
    }
}
