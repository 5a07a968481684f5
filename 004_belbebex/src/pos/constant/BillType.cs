namespace belbebex.pos.constant
{
    /// <summary>
    /// 打印的单据类型。自定义打印方案表 bill_scheme.bill_type_id 存的数值：
    /// 1 结账单、2 预打单、3 退款单、4 清单（清台单）、5 出单（出品单）、6 配送单、7 交班对账表；
    /// 默认值 0 为普通销售小票，即结账单（JieZhangDan，打印时按 bill_type_id 1 找方案）。其余类型不存数值。
    /// </summary>
    public enum BillType
    {
        /// <summary>
        /// 出售（普通销售小票）
        /// </summary>
        ChuShou = 0,
        /// <summary>
        /// 结账单（同出售：销售小票，店售销售单 salemode 0 重打时也是它）
        /// </summary>
        JieZhangDan = ChuShou,
        /// <summary>
        /// 结算单（同结账单）
        /// </summary>
        Settlement = 1,
        /// <summary>
        /// 预打单
        /// </summary>
        YuDaDan = 2,
        /// <summary>
        /// 预结单（同预打单）
        /// </summary>
        AdvanceStatement = 2,
        /// <summary>
        /// 退款单
        /// </summary>
        Refund = 3,
        /// <summary>
        /// 清单
        /// </summary>
        QingDan = 4,
        /// <summary>
        /// 清台单（同清单）
        /// </summary>
        ClearGoods = 4,
        /// <summary>
        /// 出单
        /// </summary>
        ChuDaDan = 5,
        /// <summary>
        /// 出品单（同出单）
        /// </summary>
        Produce = 5,
        /// <summary>
        /// 配送单
        /// </summary>
        PeiSongDan = 6,
        /// <summary>
        /// 配送单（同 PeiSongDan）
        /// </summary>
        Distribution = 6,
        /// <summary>
        /// 交班对账表
        /// </summary>
        JiaoBanDuiZhangBiao = 7,
        /// <summary>
        /// 储值单据
        /// </summary>
        ChuZhiDanJu = 8,
        /// <summary>
        /// 库存单据
        /// </summary>
        KuCunDanJu = 9,
        /// <summary>
        /// 充值凭证
        /// </summary>
        ChongZhiPingZheng = 10,
        /// <summary>
        /// 消费单
        /// </summary>
        XiaoFeiDan = 11,
    }
}
