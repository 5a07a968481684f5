/*
 * Holds one line of a stored order as a flat set of auto-properties with no behaviour;
 * TableOrderDetail keeps these in its dietOrderDetails list. Money and quantity fields are
 * nullable decimals, so a value that was not supplied stays null rather than reading as zero, and
 * callers must handle null before doing arithmetic. Many fields share names with TableGoodsInfo,
 * the shape used when ordering, but some have different types, for example goodsId is a string
 * here and an int there, so moving data between the two needs explicit conversion.
 */
namespace belbebex.wpos.App.Components.PosTrade
{
    /**订单明细*/
    public class OrderDetail
    {
        public string id { get; set; }             /** 主键*/
        public string dietOrderInfoId { get; set; }             /** 订单ID*/
        /// <summary>
        /// This is a bool, so only two states can be stored, while TableGoodsInfo.goodsType uses an
        /// int with four codes.
        /// </summary>
        public bool isPackage { get; set; }              //是否套餐，详情见枚举:OrderDetailIsPackageEnum
        public string goodsId { get; set; }             /** 商品id*/
        public string goodsName { get; set; }             /** 商品名称*/
        public string packageId { get; set; }             /** 套餐id*/
        public string packageName { get; set; }             /** 套餐名称*/
        public decimal? salePrice { get; set; }             /** 商品单价-本地记录原本价格，salePriceActual展示的价格有可能是（会员价、促销价）*/
        public decimal? salePriceActual { get; set; }             /** 优惠后商品展示价*/
        public decimal? quantity { get; set; }             /** 商品数量*/
        /// <summary>
        /// totalAmount and receivedAmount are stored as given; nothing in this class computes
        /// either from salePriceActual and quantity, so whoever fills the line must keep them
        /// consistent.
        /// </summary>
        public decimal? totalAmount { get; set; }             /** 商品总价*/
        public decimal? receivedAmount { get; set; }             /** 商品实收*/
        public bool isFreeOfCharge { get; set; }              //机器自动免单标记，详情见枚举:OrderFreeOfChargeEnum
        public bool isRefund { get; set; }              //已退货标记，详情见枚举:IsRefundEnum
        /// <summary>
        /// A list of taste names is carried as one string, so whoever reads it must split or parse
        /// it.
        /// </summary>
        public string taste { get; set; }             /** 商品口味：["微辣", "中辣", "中辣"]*/
        public string tasteName { get; set; }             /** 口味名称*/
        public string size { get; set; }             /** 尺寸*/
        public string sizeName { get; set; }             /** 尺寸名称*/
        public string status { get; set; }             /** 菜品状态*/
        public string branchId { get; set; }             /** branchId*/
        public string localId { get; set; }             /** localId*/
        public string ebGoodsId { get; set; }             /** ebGoodsId*/
        public string retailLocalId { get; set; }             /** retailLocalId*/
        public string packageCode { get; set; }             /** 套餐编号*/
        public string groupId { get; set; }             /** 套餐组id*/
        public string groupName { get; set; }             /** 套餐组名称*/
        public string groupType { get; set; }             /** 套餐组类型 1套餐商品 2附属商品*/
        public string specDesc { get; set; }             /** 规格描述*/
        /// <summary>
        /// specDescJson carries the structured spec as text alongside the readable specDesc; they
        /// are separate properties, so changing one does not update the other.
        /// </summary>
        public string specDescJson { get; set; }             /** 规格描述*/
        public decimal? specAddAmount { get; set; }             /** 规格加价*/
        public decimal? packageAddAmount { get; set; }             /** 套餐差价金额*/
        public decimal? packageFee { get; set; }             /** 包装费用*/
        public decimal? vipDiscountAmount { get; set; }             /** 会员优惠金额*/
        public decimal? promotionDiscountAmount { get; set; }             /** 促销优惠金额*/
        public string stockDeductWay { get; set; }

        //商品图片
        public string goodsPhoto { get; set; }
        /// <summary>
        /// 分店ID（赠送菜品用）
        /// </summary>
        public string attachedBranchId { get; set; }
        /// <summary>
        /// 分店名称
        /// </summary>
        public string attachedBranchName { get; set; }

        /// <summary>
        /// 商品code（在云端id是guid类型，生成sql语句会异常，所以主键Id改为商品code）
        /// </summary>
        public string goodsCode { get; set; }


        //V2.0 新增
        public decimal? cardAmount { get; set; }              //购卡金额
        public decimal? usedScoreAmount { get; set; }              //积分兑换金额
        public decimal? deliverFee { get; set; }              //配送费
        public bool isSupportReturn { get; set; }              //0：套餐主品，1：配套主品
        public bool isFlashSale { get; set; }              //抢购标记
        public string originalId { get; set; }              //原订单id

        //V3.0 新增（iVenus）
        public bool changePrice { get; set; }              //changePrice是否改价，true(是)，false（否）
        public bool posChangePrice { get; set; }              //POS端改价标记(true(是)，false（否）)
        public bool posFree { get; set; }              //POS端免单标记(true(是)，false（否）)
        /// <summary>
        /// This is nullable here, while the same field in TableGoodsInfo is a plain decimal that
        /// defaults to 0, so a null here has no direct counterpart there.
        /// </summary>
        public decimal? posDiscountRate { get; set; }              //POS端抹零折扣（单品菜品）
        public decimal? posActualPrice { get; set; }              //POS端改价后的实际价格
        public decimal? posSalePrice { get; set; }              //POS端改价后的销售价格
        public bool isNoCode { get; set; }              //POS端堂食使用，true:无码商品手输入，false:有码商品进行搜索
        public string giveDetailId { get; set; }              //买几赠几价格为0的商品，id为用来记录这个商品的数量是买几赠几哪个商品的条件
        public string clientName { get; set; }              //客户端名称，Amy端是PC，POS端是POS
        public string posCode { get; set; }              //打印机的机器号
        public int? empId { get; set; }              //员工id（单品打折的经理）
        public int? goodsStatus { get; set; }              //菜品当前状态（0 未上 1在线 2沽清 3下线）
        public int? packageGroupId { get; set; }              //套餐主品指定配套主品id
        public string remark { get; set; }              //订单详情备注
        public string marketTime { get; set; }              //宴会订单使用，套餐主品下一个菜上线时间，例如：10:00:00
        public string corrRetailLocalId { get; set; }              //重打菜品或者撤回菜品时使用，此菜品所对应的详情
        public bool amountGoods { get; set; }              //是电子券菜品，true（是），false(不是)
        public string amountCode { get; set; }              //电子券券码，amountGoods为true（是）时传入此参数
        /// <summary>
        /// This reference defaults to null, so readers must null-check it before touching
        /// couponCode or the amounts, which are themselves nullable.
        /// </summary>
        public OrderGroupCoupon orderGroupCoupon { get; set; }              //美团团购使用
        public string createdBy { get; set; }              //下单的员工账号
        /// <summary>
        /// This is separate from posChangePrice: one marks a changed price and this one marks a
        /// changed received amount, and each is set on its own.
        /// </summary>
        public bool posChangeReceivedAmount { get; set; }              //POS端改价实收标记(true(是)，false（否）)
    }
}
