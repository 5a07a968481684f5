using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using System;

namespace belbebex.wpos.App.Components.PosTrade.Info
{
    /// <summary>
    /// 交易信息封装
    /// </summary>
    public class CurrTradeInfo
    {
        #region 基础信息
        /// <summary>
        /// 流水号
        /// </summary>
        public string LsNo { set; get; }

        /// <summary>
        /// 餐台号
        /// </summary>
        public string DeskNo { set; get; }

        /// <summary>
        /// 餐台号
        /// </summary>
        public string DeskNoCopy { set; get; }

        /// <summary>
        /// 交易标识
        /// </summary>
        public string TradeFlag { set; get; }

        /// <summary>
        /// 前一流水号
        /// </summary>
        public string LastLsNo { set; get; }
        /// <summary>
        /// 取上一笔调价的原始数据
        /// </summary>
        public PosSale LastPosSale { set; get; }

        /// <summary>
        /// 客户类型
        /// </summary>
        public string CustType { set; get; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustName { set; get; }
        /// <summary>
        /// 会员ID  
        /// </summary>
        public long VipID { set; get; }
        /// <summary>
        /// 会员卡帐号
        /// </summary>
        public string VipCode { set; get; }
        /// <summary>
        /// 客户姓名
        /// </summary>
        public string VipName { set; get; }
        /// <summary>
        /// 客户类型
        /// </summary>
        public PosMemberGrade VipType { set; get; }
        /// <summary>
        /// 电话号码
        /// </summary>
        public string PhoneNo { set; get; }
        /// <summary>
        /// 手机号码
        /// </summary>
        public string MobilePhone { set; get; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { set; get; }

        /// <summary>
        /// 外卖类型 on H5提货时间
        /// </summary>
        public string TakeAwayTime { set; get; }
        #endregion
        #region 金额合计
        /// <summary>
        /// 当前商品数量
        /// </summary>
        public decimal currTotal { set; get; }

        /// <summary>
        /// 当前金额
        /// </summary>
        public decimal currCount { set; get; }

        /// <summary>
        /// 当前商品折扣额
        /// </summary>
        public decimal currDscTotal { set; get; }

        /// <summary>
        /// 当前商品实际数量
        /// </summary>
        public decimal CurrCountp { set; get; }

        /// <summary>
        /// 总计
        /// </summary>
        public decimal Total { set; get; }
        /// <summary>
        /// 总实际应付金额, 退货优化增加属性
        /// </summary>
        public decimal PaymentTotalAmount { set; get; }
        /// <summary>
        /// 折前总计
        /// </summary>
        public decimal PreTotal { set; get; }

        /// <summary>
        /// 折扣金额
        /// </summary>
        public decimal DscTotal { set; get; }

        /// <summary>
        /// 整单会员折扣
        /// </summary>
        public decimal VipDscTotal { set; get; }

        /// <summary>
        /// 赠品总额
        /// </summary>
        public decimal FreeTotal { set; get; }

        /// <summary>
        /// 自动折扣额
        /// </summary>
        public decimal AutoDscTotal { set; get; }

        /// <summary>
        /// 会员赠送积分折扣
        /// </summary>
        public decimal TranDsc { set; get; }

        /// <summary>
        /// 需支付
        /// </summary>
        public decimal TotalPay { set; get; }

        /// <summary>
        /// 找零
        /// </summary>
        public decimal Change { set; get; }

        /// <summary>
        /// Text form of Change, set separately and never computed from it here.
        /// </summary>
        public string ChangeStr { set; get; }

        /// <summary>
        /// 有零头
        /// </summary>
        public decimal stored { set; get; }

        /// <summary>
        /// 无小数永远是整元
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool IsFreeofCharge { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Des { set; get; }

        /// <summary>
        /// 退货原因
        /// </summary>
        public GiveBackReason RetreatReason { set; get; }

        /// <summary>
        /// Text form of RetreatReason, set independently.
        /// </summary>
        public string RetreatReasonSring { get; set; }

        /// <summary>
        /// 享+卡id
        /// </summary>
        public string eFutureRcode { set; get; }

        /// <summary>
        /// 享+卡id
        /// </summary>
        public int eFutureVseqno { set; get; }
        /// <summary>
        /// 享+有效期
        /// </summary>
        public DateTime eFutureVseqnoOldDate { set; get; }
        /// <summary>
        /// 国民东卡
        /// </summary>
        public string eFutureCZK { set; get; }
        /// <summary>
        /// 国民东卡卡id
        /// </summary>
        public int eFutureCZKVseqno { set; get; }
        #endregion
        /// <summary>
        /// 客流量
        /// </summary>
        public int PeopleAmount { get; set; }

        /// <summary>
        /// 餐台编号
        /// </summary>
        public int TableId { get; set; }

        /// <summary>
        /// 开台时间
        /// </summary>
        public DateTime TableopenAt { get; set; }
        /// <summary>
        /// 网络订单id
        /// </summary>
        public string PosOrderId { get; set; }

        /// <summary>
        /// 口味加价
        /// </summary>
        public decimal FlavorPrice { get; set; }

        /// <summary>
        /// 整单折扣比率
        /// </summary>
        public decimal DscPer { get; set; }

        /// <summary>
        /// Whole-order discount amount, next to the rate in DscPer.
        /// </summary>
        public decimal DscAmt { get; set; }

        /// <summary>
        /// Amount produced by the DscPer rate, kept apart from DscAmt.
        /// </summary>
        public decimal DscPerAmt { get; set; }

        /// <summary>
        /// 创业板支持:小票打印份数[为打印小票的张数，比如现场有3个人需要小票，则为3
        /// 现场交易、挂起交易需要::支持该参数:备注：现场交易时，一般会用现金，然后还有找零。所以此时打印小票，只能打印1次。如果已经使用了银联支付，则此时打印小票，可以打印多次 
        /// --该参数，先临时保存。即点击“应付”打开“交易支付”窗口时，临时设置为1。如果点击了交易支付窗口中的“银联支付”按钮，则设置为3. 
        /// !!!留意：“是否需要支持”如果操作员没有，打印多份的权限，则点击“应付”打开的交易支付窗口中，[银联支付｜打印小票]按钮置为不可见；创业板不支持多种支付方式]
        /// </summary>
        public int printCount { get; set; }

        /// <summary>
        /// 积分享受人
        /// </summary>
        public long PayVipId { get; set; }

        /// <summary>
        /// 长时间开桌未付款标志
        /// </summary>
        public int isToPay { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }


        /// <summary>
        /// 销售类型, 销售时记录, 记录是否堂食/H5外卖/扫码客户端点菜/ 外卖接入商/创聚等内容
        /// </summary>
        public string SaleType { get; set; }
        //商品价格版本号
        public int version { get; set; }
        //餐盒金额
        public decimal boxPrice { get; set; }
        //多POS交易，pos终端区分
        public int? transTerminal { get; set; }


        /// <summary>
        /// Order-level totals for whole-order and quantity promotions; each line keeps its own
        /// share in DscZhengDan and DscQuantity.
        /// </summary>
        public decimal DiscountAmountZhengDanPromotion { get; set; }
        public decimal DiscountAmountQuantityPromotion { get; set; }
    }
}
