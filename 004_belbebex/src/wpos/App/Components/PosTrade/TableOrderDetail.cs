/*
 * Models a whole order: header data such as store, member, status, amounts, delivery, pickup and
 * third-party platform fields, plus the item lines in dietOrderDetails, a list of OrderDetail. The
 * nested QueryOrderType enum supplies the numeric query argument, and its ALL member has the value
 * 3. Nearly every number is nullable, so null tells a value that was not supplied apart from zero.
 * All timestamps are plain strings, so no date format is checked or parsed here.
 */
using System.Collections.Generic;
namespace belbebex.wpos.App.Components.PosTrade
{
    /**明细*/
    public class TableOrderDetail
    {
        /// <summary>
        /// 查询订单明细时传的数值（PosTableBc.QueryTableOrderDetail 的第二个参数，即查询次数）。
        /// ALL 取 3，同其余调用处传的字面量 3（调用处原写作 TableOrderDto.QueryOrderType，即本类）。
        /// </summary>
        public enum QueryOrderType
        {
            /// <summary>
            /// 全部
            /// </summary>
            ALL = 3,
        }

        /// <summary>
        /// id is a string while vipId is a long and tenantId an int, so this order's identifiers
        /// are not of one type; the store id is a string here but an int in TableOrderGoods.
        /// </summary>
        public string id { get; set; }             /** 主键*/
        public string branchId { get; set; }             /** 门店*/
        public string branchName { get; set; }             /** 门店名称*/
        public int? orderMode { get; set; }             /** 下单方式*/
        public string orderCode { get; set; }             /** 自提码*/
        public long? vipId { get; set; }             /** 会员*/
        /// <summary>
        /// orderStatus holds a numeric code and orderStatusCode, further down, holds a string; they
        /// are separate properties and neither is derived from the other here.
        /// </summary>
        public int? orderStatus { get; set; }             /** 订单状态*/
        public string eatStatus { get; set; }             /** 就餐状态*/
        public string payStatus { get; set; }             /** 支付状态*/
        public string shippingStatus { get; set; }             /** 配送状态*/
        public int? printRefundBill { get; set; }             /** 退货时是否小票退货单 */
        /// <summary>
        /// totalAmount, amount and receivedAmount are stored as given; this class does not compute
        /// one from another or from the item lines, so editing dietOrderDetails leaves them
        /// unchanged.
        /// </summary>
        public decimal? totalAmount { get; set; }             /** 总额*/
        public decimal? receivedAmount { get; set; }             /** 实收金额*/
        public decimal? useScore { get; set; }             /** 使用积分*/
        public decimal? amount { get; set; }             /** 应收金额*/
        /// <summary>
        /// isUsePrivilege and usePrivilege, near the end, are separate bools; setting one leaves
        /// the other at its own value.
        /// </summary>
        public bool isUsePrivilege { get; set; }             /** 优惠，true优惠，false无优惠*/
        public string payAt { get; set; }             /** 下单时间*/
        public decimal? createScore { get; set; }             /** 下单积分*/
        public int? eatPeople { get; set; }             /** 就餐人数*/
        public string appointmentDate { get; set; }             /** 预约送达时间*/
        public string consignee { get; set; }             /** 收货人*/
        public string mobilePhone { get; set; }             /** 收货人联系电话*/
        public string allocationDate { get; set; }             /** 配货时间*/
        public string arriveDate { get; set; }             /** 送达时间*/
        public string remark { get; set; }             /** 订单备注*/
        /// <summary>
        /// This is independent of freeOfCharge at the end of the class and of each line's
        /// isFreeOfCharge; no code here keeps them in step.
        /// </summary>
        public bool isFreeOfCharge { get; set; }             /** 订单免单标记(true:免单)*/
        public string posCode { get; set; }             /** 机器号*/
        public string cashier { get; set; }             /** 收银员*/
        public string tableOpenAt { get; set; }             /** 开台时间*/
        /// <summary>
        /// isRefund is a plain bool, isRefundAll below is a nullable bool that can also be null
        /// when not supplied, and refund at the end is a third independent flag.
        /// </summary>
        public bool isRefund { get; set; }             /** 是否已退货*/
        public int? vipAddressId { get; set; }             /** 会员收获地址id*/
        public string vipAddressName { get; set; }             /** 会员收获地址名称*/
        public int? payWay { get; set; }             /** 支付方式(null:普通支付,1:余额支付，2：积分支付，16：第三方在线支付，17：饭票支付,18：积分余额支付,20：储值卡支付,22：收银串台订单详情)*/
        public int? payLaterType { get; set; }             /** 支付类型（1：先付（计算金额），2：后付（不计算金额）)*/
        public string vipOpenid { get; set; }             /** 微信openId*/
        public decimal? scorePay { get; set; }             /** 积分兑换商品金额*/
        public string sessionStr { get; set; }             /** 当前请求会话*/
        public decimal? cardValue { get; set; }             /** 储值卡扣除金额*/
        public string tableCode { get; set; }             /** 座位号*/
        public int? usedCardId { get; set; }             /** 储值卡卡号*/
        public string orderResource { get; set; }             /** 订单来源*/
        public string token { get; set; }             /** 订单token*/
        public string localId { get; set; }             /** 云端返回的订单条码*/
        public string meituanDaySeq { get; set; }             /** 美团退货成功后美团提供给商家的订单号，商家凭此调用退货验证接口进行退货资格验证*/
        public string meituanRefundReason { get; set; }             /** 美团退款原因*/
        public string dispatcherName { get; set; }             /** 美团配送人*/
        public string dispatcherMobile { get; set; }             /** 美团配送人联系方式*/
        public int? cancelType { get; set; }             /** 取消订单类型*/
        public decimal? commission { get; set; }             /** 饿了么佣金*/
        public decimal? income { get; set; }             /** 饿了么订单总收入*/
        public decimal? discountAmount { get; set; }             /** 优惠金额*/
        public decimal? deliverFee { get; set; }             /** 配送费*/
        public decimal? packageFee { get; set; }             /** 包装费用（餐厅自配送订单用）*/
        /// <summary>
        /// The status codes listed are plain ints with no enum, so any other value is stored
        /// without a check.
        /// </summary>
        public int? elemeOrderStatus { get; set; }             /** 饿了么订单状态:0-异常发起退款订单 10-待付款 20-待确认 21-已确认 22-已作废 40-已完成*/
        public int? confirmOrderSource { get; set; }             /** 手动确认 订单来源（1饿了么订单、2美团订单、3微商城订单、4pc订单）*/
        public int? remindStatus { get; set; }           // 催单状态
        public string remindAt { get; set; }             /** 催单时间 */
        public int? paidType { get; set; }             /** 支付订单类型 1充值*/
        public string payOrderCode { get; set; }            //第三方支付订单号
        public string refundNo { get; set; }             /** 第三方订单退款编号退款类型 (主要是第三方支付退货使用)*/
        public int? officeId { get; set; }             //预订渠道

        /// <summary>
        /// orderAt and payAt are both strings described as order time and are written separately;
        /// comparing them as strings only orders them correctly if both use the same fixed-width
        /// format.
        /// </summary>
        public string orderAt { get; set; }             //下单时间，下单时间
        public bool? isRefundAll { get; set; }             /** 是否已退货*/
        public decimal? packageAddAmount { get; set; }             /** 套餐加价差额*/
        public decimal? vipDiscountAmount { get; set; }             /** 会员优惠金额*/
        public decimal? promotionDiscountAmount { get; set; }             /** 促销优惠金额*/
        public string vipName { get; set; }              //会员姓名
        public string vipPhone { get; set; }              //会员手机号
        public string subscribeDeliveryStartTime { get; set; }              //预约配送开始时间
        public string subscribeDeliveryEndTime { get; set; }              //预约配送结束时
        public string deliveryPointName { get; set; }              //自提点名称
        public string deliveryPointAddress { get; set; }              //自提点地址
        public string deliveryPointPhone { get; set; }              //自提点联系方式
        public string extractStartTime { get; set; }              //自提开始时间
        public string extractEndTime { get; set; }              //自提结束时间
        public string extractCode { get; set; }              //取货码

        /* V2.0 */
        public int? deliveryType { get; set; }              //配送类型
        public string deliveryAt { get; set; }              //送达时间
        public string pickAt { get; set; }              //取餐下单时间：外卖订单接单时间
        public string riderReceivedAt { get; set; }              //骑手接单时间：外卖下的骑手配送任务的骑手接单时间
        public string tianQueUuid { get; set; }              //pos端外卖订单id

        /*分享单*/
        public string tianQueSxfUuid { get; set; }              //sxf端外卖订单id
        /// <summary>
        /// Because this is nullable, a null can reach readers besides the 0 and 1 codes, and they
        /// must decide how to treat it.
        /// </summary>
        public int? flashOrderType { get; set; }              //分享单标记：也用作分享单来源（0=POS端orderdetail的订单，1=分享单）
        public string tableName { get; set; }              //桌台名称
        public string logisticsCode { get; set; }              //快递单号

        /* V3.0 */
        public string weiXinHeadImgUrl { get; set; }              //会员头像
        public decimal? scoreTotalAmount { get; set; }              //积分金额
        public decimal? scoreReceivedAmount { get; set; }              //积分实际必须支付
        public decimal? scoreDiscountAmount { get; set; }              //积分减免
        public decimal? specAddAmount { get; set; }              //规格差额
        public string orderSource { get; set; }              //订单来源
        public string vipHouseAddress { get; set; }              //会员详细地址
        public string orderStatusCode { get; set; }              //订单状态
        /// <summary>
        /// Locations are strings while distance is a decimal, so distance is not derived from
        /// consigneeGeolocation and branchGeolocation in this class; any calculation must parse the
        /// strings first.
        /// </summary>
        public string consigneeGeolocation { get; set; }        //收获地址经纬度

        public string dispatcherGeolocation { get; set; }          //骑手经纬度

        public decimal? distance { get; set; }                  //距离

        public string branchGeolocation { get; set; }              //门店经纬度

        public string nowTimeStamps { get; set; }                  //地图请求时间
        public string duration { get; set; }       //预期送达时间

        public string verifyCode { get; set; }        //核销码

        /// <summary>
        /// This defaults to null, so an order whose lines were not filled differs from one with an
        /// empty list; iterate only after a null check.
        /// </summary>
        public List<OrderDetail> dietOrderDetails { get; set; }
        /* 基类*/
        public bool deleted { get; set; }
        public string version { get; set; }
        /// <summary>
        /// createdAt and createAt, createdBy and createBy, updatedAt and lastUpdateAt, and deleted
        /// and isDeleted are pairs of independent properties, so filling one of a pair does not
        /// fill its partner.
        /// </summary>
        public string createdAt { get; set; }
        public string createdBy { get; set; }
        public string updatedAt { get; set; }
        public string updatedBy { get; set; }
        public int? tenantId { get; set; }              //租户id
        public string fullVipAddress { get; set; }
        public bool usePrivilege { get; set; }
        public bool isDeleted { get; set; }
        public int? transTerminal { get; set; }
        public string lastUpdateAt { get; set; }
        public string lastUpdateBy { get; set; }
        public string createAt { get; set; }
        public bool freeOfCharge { get; set; }
        public bool refund { get; set; }
        public string createBy { get; set; }
    }
}
