/*
 * Three data classes with only auto-properties, except for one backed property, and no methods: a
 * payment record, a per-item sale detail line and a sale header. Each class carries saleCode,
 * localId, cashier, PayType, TransTerminal and guideId, so records of different kinds can be
 * matched on those values. None of the classes computes or checks anything, so any relation
 * between amounts, such as totals against quantities, must be kept by the code that fills them.
 */
using System;

namespace belbebex.wpos.App.Components.PosWeb.Util.PosSale
{
    /// <summary>
    /// Payment record. isRefund is the only property with explicit backing storage, which gives it
    /// a non-null default.
    /// </summary>
    public class SalesAndPaymentTableS
    {
        /// <summary>
        /// Backing field for isRefund; the two names differ only in case. It starts at 0, so a new
        /// instance reads 0 rather than null until a caller assigns null.
        /// </summary>
        private int? IsRefund = 0;
        public decimal amount { get; set; }
        public string memo { get; set; }
        public int isDeleted { get; set; }
        public string paymentCode { get; set; }
        public string saleCode { get; set; }
        public int salePaymentCode { get; set; }
        public decimal payTotal { get; set; }
        public string createAt { get; set; }
        public int cashier { get; set; }        
        public int paymentId { get; set; }       
        public int is_score { get; set; }
        public String localId { get; set; }
        public long? vipId { get; set; }
        /// <summary>
        /// The getter returns whatever was last stored, including null, so readers must handle both
        /// 0 and null.
        /// </summary>
        public int? isRefund { get { return IsRefund; } set { IsRefund = value; } }
        public bool isLongAmount { get; set; }
        public string otherCode { get; set; }
        public int PayType { get; set; }
        public int TransTerminal { get; set; }
        public int guideId { get; set; }
        public int isManualMark { get; set; }
        /// <summary>
        /// 销售类型
        /// </summary>
        public string saleType { get; set; }
        /// <summary>
        /// 会员信息
        /// </summary>
        public string payVipId { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// 第三方支付请求号
        /// </summary>
        public string otherCode1 { get; set; }
    }

    /// <summary>
    /// One line of a sale. amount fields such as totalAmount, discountAmount and receivedAmount are
    /// stored as given and are not derived here from salePrice and quantity.
    /// </summary>
    public class SaleDetailTableS
    {
        public int goodsId { get; set; }
        public string remark { get; set; }
        public decimal salePriceActual { get; set; }
        public int isPackage { get; set; }
        public int isServed { get; set; }
        public string packageId { get; set; }
        public int isFreeOfCharge { get; set; }
        public long lastSyncAt { get; set; }
        /// <summary>
        /// A plain int that defaults to 0, unlike the nullable isRefund on the payment record.
        /// </summary>
        public int isRefund { get; set; }
        public int isProduced { get; set; }
        public decimal changedPrice { get; set; }
        public int promotionId { get; set; }
        public int isPrinted { get; set; }
        public decimal totalAmount { get; set; }
        public string payAt { get; set; }
        public decimal salePrice { get; set; }
        public decimal quantity { get; set; }
        public decimal receivedAmount { get; set; }
        public string saleCode { get; set; }
        public decimal discountAmount { get; set; }
        public string createAt { get; set; }
        public string localId { get; set; }

        public string RetailLocalId { get; set; }

        public decimal specAmount { get; set; }
        /// <summary>
        /// Named vip_id here but vipId in the other two classes, so mapping between them has to
        /// translate the name. The value defaults to null.
        /// </summary>
        public long? vip_id { get; set; }
        public int cashier { get; set; }
        public int PayType { get; set; }
        public int TransTerminal { get; set; }
        public int guideId { get; set; }
        public string memo { get; set; }
        /// <summary>
        /// 批次编号
        /// </summary>
        public string batchId { get; set; }
        /// <summary>
        /// 条码(新增条码字段，方便在线版无网当前切离线明细不需要再查询条码)
        /// </summary>
        public string barCode { get; set; }

        /// <summary>
        /// 销售类型1=外卖
        /// 0=堂食
        /// </summary>
        public string saleType { get; set; }

        /// <summary>
        /// 父包id，组合套餐使用
        /// </summary>
        public long? parentPackagId { get; set; }
    }

    /// <summary>
    /// Sale header holding totals, status codes and staff fields for one saleCode.
    /// </summary>
    public class SalesTableS
    {
        public string saleCode { get; set; }
        /// <summary>
        /// An int here but a string in the payment and detail classes, so copying saleType between
        /// them needs a conversion.
        /// </summary>
        public int saleType { get; set; }
        public int saleMode { get; set; }
        public int tableId { get; set; }
        public string posCode { get; set; }
        public decimal totalAmount { get; set; }
        public decimal discountAmount { get; set; }

        /// <summary>
        /// 赠送金额
        /// </summary>
        public decimal giveAmount { get; set; }

        /// <summary>
        /// 抹零金额
        /// </summary>
        public decimal truncAmount { get; set; }

        public int isFreeOfCharge { get; set; }
        public decimal serviceFee { get; set; }
        public decimal receivedAmount { get; set; }
        public string orderAttendant { get; set; }
        public string serviceAttendant { get; set; }
        public string openAttendant { get; set; }
        public int cashier { get; set; }
        public int promotionId { get; set; }
        public int isRefund { get; set; }
        public int orderStatus { get; set; }
        public int deliveryStatus { get; set; }
        public decimal changeAmount { get; set; }
        public string payAt { get; set; }
        public int orderAmount { get; set; }
        /// <summary>
        /// Nullable and null by default, so a sale with no member keeps null rather than 0.
        /// </summary>
        public long? vipId { get; set; }
        public String localId { get; set; }
        public int PayType { get; set; }
        public int TransTerminal { get; set; }
        public int guideId { get; set; }
        /// <summary>
        /// 下单时间
        /// </summary>
        public string checkoutat { get; set; }

        /// <summary>
        /// 第三方订单号
        /// </summary>
        public string saleOrderCode { get; set; }
    }
}
