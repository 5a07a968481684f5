/*
 * Shows single-product promotions in the shared promotion viewer. The constructor fixes the title,
 * the promotion type used to filter and four detail columns. GetDetailRows turns each live
 * special-price record that has a promotion id into one row keyed by that id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb;

namespace belbebex.wpos.App.POS.PosConfig.PromotionConfig
{
    /// <summary>
    /// 单品促销查看：商品、促销价、折扣和限购数量
    /// </summary>
    public class NewFrmConfigDanPin : NewFrmConfigPromotionView
    {
        public NewFrmConfigDanPin() : base("单品优惠查看", (int)PromotionType.SPECIFIED_PRODUCT, "商品", "促销价", "折扣", "每单限购")
        {
        }

        protected override IEnumerable<KeyValuePair<int, object[]>> GetDetailRows(CashierDataContext dataContext, Func<int?, int?, string> name)
        {
            // The test != true treats a null isdeleted as live. Records without dietpromotionid
            // are dropped after ToList, in memory, because the base form joins rows to promotions
            // by that key. Only the goods id is passed to name, so a row here never shows a
            // package name.
            return dataContext.PosDietPromotionSpecial.Where(d => d.isdeleted != true).ToList()
                .Where(d => d.dietpromotionid.HasValue)
                .Select(d => new KeyValuePair<int, object[]>(d.dietpromotionid.Value, new object[]
                {
                    name(d.goodsid, null), d.promotionprice, d.promotionpercent, d.orderLimitQuantity
                }));
        }
    }
}
