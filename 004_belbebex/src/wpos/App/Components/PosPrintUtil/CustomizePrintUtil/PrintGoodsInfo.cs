/*
 * Carries the fields of one ordered goods line needed for printing. Counts and money amounts are
 * kept as strings, so formatting happens wherever the object is filled.
 */
namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    /// <summary>
    /// 订单菜品打印所要的数据
    /// </summary>
    public class PrintGoodsInfo
    {
        /// <summary>
        /// Held as text like the price fields, so it is printed as given rather than formatted
        /// here.
        /// </summary>
        public string Count { get; set; }
        public long GoodsId { get; set; }
        public string GoodsName { get; set; }

        /// <summary>
        /// 原始价格
        /// </summary>
        public string GoodsPrice { get; set; }
        public string GoodsPriceActual { get; set; }
        public string GoodsVipPrice { get; set; }
        public int Id { get; set; }
        public string Note { get; set; }
        public string Subtotal { get; set; }
        public string OriginalPriceSum { get; set; }
        public string DscTotal { get; set; }

        /// <summary>
        /// 皮重
        /// </summary>
        public string GoodTare { get; set; }
        public string UnitName { get; set; }
        public string BarCode { get; set; }

        /// <summary>
        /// 套餐Id
        /// </summary>
        public long PackageId { get; set; }
        public int catId { get; set; }

        public bool isPackageRetail { get; set; }

        /// <summary>
        /// 赠送菜品的赠送原因
        /// </summary>
        public string GiveReason { get; set; }

        public string groupId { set; get; }

        public string groupName { set; get; }

        public string groupType { set; get; }

        /// <summary>
        /// Defaults to false, so a line counts as a refund only when this is set explicitly.
        /// </summary>
        public bool isRefund { set; get; } = false;
    }
}
