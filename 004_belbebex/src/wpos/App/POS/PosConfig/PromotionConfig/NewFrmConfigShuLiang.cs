/*
 * Shows quantity promotions in the shared viewer. Each live quantity detail becomes a row of
 * threshold count, reduction amount, discount and a same-goods flag, keyed by its promotion id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb;

namespace belbebex.wpos.App.POS.PosConfig.PromotionConfig
{
    /// <summary>
    /// 数量促销查看：满数量、减金额、折扣、是否限同一商品
    /// </summary>
    public class NewFrmConfigShuLiang : NewFrmConfigPromotionView
    {
        public NewFrmConfigShuLiang() : base("数量促销查看", (int)PromotionType.Quantity, "满数量", "减金额", "折扣", "同一商品")
        {
        }

        protected override IEnumerable<KeyValuePair<int, object[]>> GetDetailRows(CashierDataContext dataContext, Func<int?, int?, string> name)
        {
            // Here isdeleted and dietpromotionid are used as non-nullable, so every live detail
            // yields a key. name goes unused because there is no item column. issamegoods true
            // shows "是" and false shows "否".
            return dataContext.PosDietPromotionQuantity.Where(d => !d.isdeleted).ToList()
                .Select(d => new KeyValuePair<int, object[]>(d.dietpromotionid, new object[]
                {
                    d.satisfy, d.reduction, d.discount, d.issamegoods ? "是" : "否"
                }));
        }
    }
}
