namespace belbebex.pos.constant
{
    /// <summary>
    /// 主界面菜单页面名称（根据它来区分菜单页面）
    /// </summary>
    public enum MenuPageNameEnum
    {
        /// <summary>
        /// 收银
        /// </summary>
        Cashiering,
        /// <summary>
        /// 订单
        /// </summary>
        Order,
        /// <summary>
        /// 单据
        /// </summary>
        Bill,
        /// <summary>
        /// 会员
        /// </summary>
        Member,
        /// <summary>
        /// 会员列表
        /// </summary>
        MemberList,
        /// <summary>
        /// 会员类型
        /// </summary>
        MemberType,
        /// <summary>
        /// 卡管理
        /// </summary>
        CardManage,
        /// <summary>
        /// 商品
        /// </summary>
        Goods,
        /// <summary>
        /// 促销
        /// </summary>
        Promotion,
        /// <summary>
        /// 库存管理
        /// </summary>
        StockManage,
        /// <summary>
        /// 预包装
        /// </summary>
        PrePack,
        /// <summary>
        /// 价签打印
        /// </summary>
        PriceTagPrint,
        /// <summary>
        /// 改价
        /// </summary>
        ChangePrice,
        /// <summary>
        /// 沽清
        /// </summary>
        SellClear,
        /// <summary>
        /// 条码秤下发
        /// </summary>
        BarcodeScaleIssue,
        /// <summary>
        /// 自助称重收银
        /// </summary>
        SelfWeighingCash,
        /// <summary>
        /// 报表
        /// </summary>
        Reports,
        /// <summary>
        /// 日结报表
        /// </summary>
        DailySettlementReport,
        /// <summary>
        /// 畅销报表
        /// </summary>
        BestsellingReport,
        /// <summary>
        /// 退货统计
        /// </summary>
        ReturnStatistics,
        /// <summary>
        /// 赠送统计
        /// </summary>
        GiftStatistics,
        /// <summary>
        /// 支付方式统计
        /// </summary>
        PaymentStatistics,
        /// <summary>
        /// 收银员班次报表
        /// </summary>
        ShiftReport,
        /// <summary>
        /// 卡注销统计
        /// </summary>
        CardCancelStatistics,
        /// <summary>
        /// 会员储值统计
        /// </summary>
        CardStoreStatistics,
        /// <summary>
        /// 结账收款
        /// </summary>
        CheckoutCllectmoney,
        /// <summary>
        /// 交班
        /// </summary>
        HandOver,
        /// <summary>
        /// 消息通知
        /// </summary>
        MsgNotice,
        /// <summary>
        /// 数据同步
        /// </summary>
        DataSync,
        /// <summary>
        /// 设置
        /// </summary>
        Setting,
        /// <summary>
        /// 续费
        /// </summary>
        Renew,
        /// <summary>
        /// 锁屏
        /// </summary>
        LockScreen,
    }
}
