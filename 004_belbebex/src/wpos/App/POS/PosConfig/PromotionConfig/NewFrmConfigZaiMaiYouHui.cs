/*
 * Shows buy-again promotions, where the nth item gets a discount. Each row holds the item name,
 * which item number and the discount, keyed by the detail's promotion id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb;

namespace belbebex.wpos.App.POS.PosConfig.PromotionConfig
{
    /// <summary>
    /// 再买优惠查看（第n份享折扣）：商品、第几份、折扣
    /// </summary>
    public class NewFrmConfigZaiMaiYouHui : NewFrmConfigPromotionView
    {
        public NewFrmConfigZaiMaiYouHui() : base("再买优惠查看", (int)PromotionType.PARITY, "商品", "第几份", "折扣")
        {
        }

        protected override IEnumerable<KeyValuePair<int, object[]>> GetDetailRows(CashierDataContext dataContext, Func<int?, int?, string> name)
        {
            // A null isdeleted counts as live. Details without a promotion id are dropped after
            // loading. The item resolves to a goods name first, else to a "(套)" package name, else
            // to empty.
            return dataContext.PosDietPromotionDiscount.Where(d => d.isdeleted != true).ToList()
                .Where(d => d.dietpromotionid.HasValue)
                .Select(d => new KeyValuePair<int, object[]>(d.dietpromotionid.Value, new object[]
                {
                    name(d.goodsid, d.packageid), d.quantity, d.discount
                }));
        }
    }
}
