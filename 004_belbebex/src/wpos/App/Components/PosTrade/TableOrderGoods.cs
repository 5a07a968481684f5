/*
 * Carries the body for ordering at a table: order header fields, new items in goodsInfos and
 * changes to existing lines in updateDetails.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace belbebex.wpos.App.Components.PosTrade
{
    /**账单占位*/
    public class TableOrderGoods
    {
        public int branchId { get; set; }
        public string orderId { get; set; }
        public string orderCode { get; set; }
        public long? vipId { get; set; }
        public int orderStatus { get; set; }
        public string remark { get; set; }
        public string tableCode { get; set; }
        public int eatPeople { get; set; }
        /**下单的商品列表*/
        public List<TableGoodsInfo> goodsInfos { get; set; }
        public int tenantId { get; set; }             //租户id（master代码自动生成）
        public string clientCode { get; set; }              //发起者自己的uuid
        /// <summary>
        /// DefaultValue is metadata only and does not assign the property, so a new instance has a
        /// null clientType until it is set.
        /// </summary>
        [DefaultValue("POS")]
        public string clientType { get; set; }              //发起者类型：POS:pos发起的请求 AMY:amy发起的请求 XCX:小程序发起的请求 KMT:开门酒吧发起的请求
        /**更新下单的详情列表*/
        public List<UpdateDetail> updateDetails { get; set; }

    }
}
