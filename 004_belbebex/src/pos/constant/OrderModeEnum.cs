namespace belbebex.pos.constant
{
    /// <summary>
    /// 订单渠道（PosOrderInfo/PosSale 的 ordermode，存数值）
    /// 0 APP点餐，1 堂食，4 外卖，6 美团外卖，7 饿了么，11 秒杀，12 拼团，14 饿百，16 京东外卖 为代码里比较过的数值；
    /// 其余成员的数值未见于代码，取不重复的数。
    /// </summary>
    public enum OrderModeEnum
    {
        /// <summary>
        /// APP点餐
        /// </summary>
        UnDefined = 0,
        /// <summary>
        /// 堂食/店售
        /// </summary>
        DiningHere = 1,
        /// <summary>
        /// 店内自提
        /// </summary>
        ShopBySelf = 2,
        /// <summary>
        /// 预约点餐
        /// </summary>
        Advance = 3,
        /// <summary>
        /// 外卖/外送
        /// </summary>
        Takeout = 4,
        /// <summary>
        /// 外卖（同 Takeout）
        /// </summary>
        Takeaway = 4,
        /// <summary>
        /// 配送（同 Takeout；秒杀单的 flashordertype 以此表示外送）
        /// </summary>
        Delivery = 4,
        /// <summary>
        /// 外卖自取
        /// </summary>
        TakeoutBySelf = 5,
        /// <summary>
        /// 美团外卖
        /// </summary>
        MeiTuan = 6,
        /// <summary>
        /// 美团外卖（同 MeiTuan）
        /// </summary>
        Meituan = 6,
        /// <summary>
        /// 饿了么
        /// </summary>
        Eleme = 7,
        /// <summary>
        /// 自助购
        /// </summary>
        ShoppingSelf = 8,
        /// <summary>
        /// 积分商城兑换优惠券订单
        /// </summary>
        Coupon_Points_Mall = 9,
        /// <summary>
        /// 积分商城兑换商品订单
        /// </summary>
        Commodity_Points_Mall = 10,
        /// <summary>
        /// 秒杀订单（flashordertype 为 1 堂食、4 外卖）
        /// </summary>
        Seckill = 11,
        /// <summary>
        /// 拼团订单
        /// </summary>
        Group = 12,
        /// <summary>
        /// 饿百订单
        /// </summary>
        Elema2 = 14,
        /// <summary>
        /// 饿百订单（同 Elema2）
        /// </summary>
        EBai = 14,
        /// <summary>
        /// 京东外卖
        /// </summary>
        JdWaiMai = 16,
        /// <summary>
        /// 京东外卖（同 JdWaiMai）
        /// </summary>
        JingDong = 16,
        /// <summary>
        /// 门店履约
        /// </summary>
        ShopFulfillment = 20,
        /// <summary>
        /// 连锁履约
        /// </summary>
        ChainFulfillment = 21,
        /// <summary>
        /// 线上商城履约
        /// </summary>
        OnlineMallFulfillment = 22,
        /// <summary>
        /// 联营履约
        /// </summary>
        UnionFulfillment = 23,
    }
}
