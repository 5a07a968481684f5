/*
 * Builds the state behind the number pad dialog from one sale line. The constructor copies the
 * line's discount rate, quantity, total and prices, picks a title from the dialog type, and totals
 * the prices of the chosen specs. That total is also written back to the line's AddPrice, so
 * building the model changes the line it was given.
 */
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade.Info;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.wpos.App.POS.PosTrade.Models
{
    /// <summary>
    /// 操作数字键盘的视图模型
    /// </summary>
    public class DigitalViewModel
    {
        /// <summary>
        /// This default is always replaced by the type passed to the constructor.
        /// </summary>
        private DigitalFormTypeEnum formType = DigitalFormTypeEnum.ChangeQuantity;
        public DigitalViewModel(DigitalFormTypeEnum formType, RetailProdInfo retail)
        {
            // For Default the title is whatever TitleName already holds, and here the constructor
            // has not yet assigned it.
            this.TitleName = GetTitleName(formType);
            this.FormType = formType;
            this.DiscRate = retail.DscRate;
            this.Quantity = retail.Quantity;
            this.SubTotalAmount = retail.Total;
            this.OriginalSalePrice = retail.PrimeSalePrice;
            this.ExtraPriceTotal = GetExtraPriceTotal(retail.GoodsSpecs);
            // AddPrice is updated on the caller's object, and SalePrice is read from that object
            // only afterwards.
            retail.AddPrice = this.ExtraPriceTotal;
            this.SalePrice = retail.SalePrice;
        }

        /// <summary>
        /// 附加费
        /// </summary>
        /// <param name="goodsSpecs"></param>
        /// <returns></returns>
        private decimal GetExtraPriceTotal(List<GoodsSpec> goodsSpecs)
        {
            // A null or empty spec list gives a total of zero.
            if (goodsSpecs == null || goodsSpecs.Count == 0)
            {
                return decimal.Zero;
            }
            // Specs with no price count as zero, so prices 2, none and 1.5 sum to 3.5.
            return goodsSpecs.Sum(x => x.price.GetValueOrDefault());
        }
        private string GetTitleName(DigitalFormTypeEnum formType)
        {
            switch (formType)
            {
                case DigitalFormTypeEnum.Default:
                    return TitleName;
                case DigitalFormTypeEnum.ChangeQuantity:
                    return "改数";
                case DigitalFormTypeEnum.ChangePrice:
                    return "改价";
                case DigitalFormTypeEnum.ChangeDiscRate:
                    return "折扣";
                default:
                    return "";
            }
        }

        public decimal DiscRate { get; set; }
        public decimal Quantity { get; set; }
        public decimal SubTotalAmount { get; set; }
        public decimal OriginalSalePrice { get; set; }
        public decimal SalePrice { get; set; }

        /// <summary>
        /// 附加费合计
        /// </summary>
        public decimal ExtraPriceTotal { get; set; }

        /// <summary>
        /// 操作数字键盘的类型
        /// </summary>
        public DigitalFormTypeEnum FormType { get => formType; set => formType = value; }

        /// <summary>
        /// 清货的PosStackSell对象
        /// </summary>
        public PosStackSell SellClearModel { get; set; }


        /// <summary>
        /// 标记字段，是否是从该页面开始加载
        /// </summary>
        public bool IsLoaded { get; set; }
        /// <summary>
        /// 标记字段，传入的参数，会显示在Title上
        /// </summary>
        public string TitleName { get; set; }
    }
}
