/*
 * Groups twenty-five string values in one object, one per data set such as goods, promotions,
 * employees, payments, branches and VIP records. The class does no parsing or validation, and each
 * value stays null until it is assigned.
 */
namespace belbebex.wpos.App.Components.PosWeb.Util.CheckData
{
    public class CheckDataS
    {
        public string GoodsSpec { get; set; }
        public string PosConfig { get; set; }
        public string GroupGoods { get; set; }
        public string Promotion { get; set; }
        public string GoodsSpecR { get; set; }
        public string GoodsUnit { get; set; }
        public string PromotionCatR { get; set; }
        public string Employee { get; set; }
        public string Category { get; set; }
        public string PromotionGoodsR { get; set; }
        public string PosAuthority { get; set; }
        public string Res { get; set; }
        public string Package { get; set; }
        public string Goods { get; set; }
        public string PackageGroup { get; set; }
        /// <summary>
        /// These five properties each hold one promotion kind separately, so a caller reads or sets
        /// each kind on its own.
        /// </summary>
        public string DietPromotionBuyGive { get; set; }
        public string DietPromotionDiscount { get; set; }
        public string DietPromotionSatisfyReduce { get; set; }
        public string DietPromotionSpecial { get; set; }
        public string DietPromotionTotalReduce { get; set; }
        public string Payment { get; set; }
        public string Branch { get; set; }
        public string Vip { get; set; }
        public string VipType { get; set; }
        /// <summary>
        /// Any of these strings may be empty or null. Code that reads them must handle both cases.
        /// </summary>
        public string GiveBackReason { get; set; }
    }
}
