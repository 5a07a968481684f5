/*
 * Defines the request shapes for ordering items. TableGoodsInfo describes one item,
 * PackageGroupInfo and GroupGoodsInfo describe the chosen package components, PackageRequireInfo
 * describes required companion items and GiveSpecInfo describes a gifted item. UpdateDetail
 * describes a change to an existing line. All are plain auto-property classes, and value-type
 * fields such as quantity and goodsId are non-nullable, so they read as zero when unset.
 */
using System;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosTrade
{
    /**下单的商品详情*/
    public class TableGoodsInfo
    {
        public string specDesc { get; set; }              //菜品的规格名称，例如：9寸，大份
        public string goodsName { get; set; }              //菜品名称，例如：番茄蛋汤
        public int goodsStatus { get; set; }              //菜品当前状态（0 未上 1在线 2沽清 3下线）
        public decimal quantity { get; set; }              //菜品下单数量
        public string marketTime { get; set; }              //宴会订单使用，套餐主品下一个菜上线时间，例如：10:00:00
        /// <summary>
        /// As a non-nullable decimal this is 0 on a new instance, not the 0.01 the existing comment
        /// gives for a value that is not passed, so set it explicitly when that precision is
        /// wanted.
        /// </summary>
        public decimal posDiscountRate { get; set; }              //POS端抹零加小数点精度，例如：你计算金额1000.1234567，现在的规则是抹零到两位，那这个值就传0.0001，这个值不传默认是0.01
        public decimal salePrice { get; set; }              //菜品单价
        public int goodsId { get; set; }              //菜品id
        public decimal specAddAmount { get; set; }              //菜品的加价金额
        public decimal posActualPrice { get; set; }              //POS系统计算出的实际价格
        public decimal posSalePrice { get; set; }              //POS系统修改之后的最终销售价格
        /// <summary>
        /// This defaults to null, like packageRequireInfos, so code that walks either list must
        /// null-check it first.
        /// </summary>
        public List<PackageGroupInfo> packageGroupInfos { get; set; }              //套餐选菜详情，套餐主品的情况下传，套餐组菜品和配套菜品规则详情
        /// <summary>
        /// The codes 0 to 3 are plain ints with no enum behind them, so any other value is stored
        /// without a check; OrderDetail keeps only the bool isPackage.
        /// </summary>
        public int goodsType { get; set; }              //套餐标志，0为非套餐，1为套餐，2为买赠，3为配套
        public string specDescJson { get; set; }              //菜品规格详情Json
        public List<PackageRequireInfo> packageRequireInfos { get; set; }              //套餐配套信息，套餐主品配套信息
        public bool posChangePrice { get; set; }              //POS客户端是否改价
        public bool freeOfCharge { get; set; }              //POS客户端是否免单暂时不给值，后台仅作为保存
        public bool noCode { get; set; }              //POS客户端搜索编码时填入的 是无码商品手输入，默认是false为有码商品进行搜索
        public bool amountGoods { get; set; }              //是否是电子券菜品，电子券菜品要售卖的时候需要有菜品折扣优惠，你可以传值进来：方式1：填充修改amountCode填电子券ID，amountGoods设置为false，此方法会进入服务器找对应的电子券对应的商品，然后将修改之后的amountCode重新返回，你这边需要接收下这个状态，amountGoods设置为true成功返回；方式2：amountGoods设置为true就行，amountCode设置为空，其他要注意的是amountCode如果已经修改在changeAmount返回时需要你这边接收所修改的amountCode并且显示给客户看
        public string amountCode { get; set; }              //电子卡号/电子代金券提取码
        public bool posChangeReceivedAmount { get; set; }              //POS客户端是否改实收
        public GiveSpecInfo giveSpecInfo { get; set; }              //下单赠送商品信息
        public OrderGroupCoupon orderGroupCoupon { get; set; }              //团购券详情
    }
    /**套餐组信息*/
    public class PackageGroupInfo
    {
        public int groupId { get; set; }              //套餐组id
        public List<GroupGoodsInfo> groupGoodsInfos { get; set; }              //套餐组菜品

    }

    /**套餐组支持在点菜的时候指定套餐组字段，用于（炒菜师傅、凉菜师傅、水台分单）*/
    public class GroupGoodsInfo
    {
        public string specDescJson { get; set; }              //套餐组菜品规格Json
        public string specDesc { get; set; }              //套餐组菜品对应的规格名称，例如：4份，大份
        public decimal quantity { get; set; }              //套餐组菜品数量
        public int goodsId { get; set; }              //套餐组菜品id
        public decimal specAddAmount { get; set; }              //套餐組菜品规格加价
        public decimal addPrice { get; set; }              //套餐组菜品的加价
        /// <summary>
        /// Nothing here stops two entries in one group from sharing a goodsId, so uuid is the field
        /// that can tell such entries apart.
        /// </summary>
        public string uuid { get; set; }              //套餐组菜品的唯一标识
    }

    /**配套信息*/
    public class PackageRequireInfo
    {
        public string specDescJson { get; set; }              //套餐配套菜品规格Json
        public string specDesc { get; set; }              //套餐配套菜品规格名称，例如：4份，大份
        public int goodsId { get; set; }              //套餐配套菜品id
        public decimal specAddAmount { get; set; }              //套餐配套菜品的加价
    }


    /**用于下单接口server.outside.order和amy.outside.order*/
    public class UpdateDetail
    {
        public string specDescJson { get; set; }              //菜品更改的规格描述信息，目前服务器处理的是对口味（传值来规定哪些口味显示）
        public string specDesc { get; set; }              //菜品更改的规格名称
        public decimal quantity { get; set; }              //菜品进行更改的规格数量
        public decimal specAddAmount { get; set; }              //规格加价
        public int detailId { get; set; }              //菜品详情id

        /// <summary>
        /// This is the only property in the file with an initialiser, so it starts as an empty
        /// string rather than null, and a caller that never sets it still carries an empty order
        /// id.
        /// </summary>
        public string orderId { get; set; } = String.Empty;
    }

    /**赠送商品的信息（一个商品必须遵循一个规则）*/
    public class GiveSpecInfo
    {
        public int goodsId { get; set; }              //要赠送的商品菜品的id
        public string specDescJson { get; set; }              //要赠送的商品菜品的规格Json
        public string specDesc { get; set; }              //要赠送的商品菜品的规格名称
        public decimal specAddAmount { get; set; }              //要赠送的商品菜品的规格的加价金额
        /// <summary>
        /// This reuses PackageRequireInfo, so a gifted package item carries its companion items in
        /// the same shape that TableGoodsInfo uses for a package item.
        /// </summary>
        public List<PackageRequireInfo> packageRequireInfos { get; set; }              //赠送的套餐商品的配套信息
    }
}
