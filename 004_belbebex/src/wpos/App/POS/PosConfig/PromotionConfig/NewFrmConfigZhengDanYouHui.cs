/*
 * Shows whole-order promotions as rows of threshold amount, reduction amount and discount. Each
 * live detail is keyed by its promotion id so the base form can attach time and status columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb;

namespace belbebex.wpos.App.POS.PosConfig.PromotionConfig
{
    /// <summary>
    /// 整单优惠查看：满金额、减金额、折扣
    /// </summary>
    public class NewFrmConfigZhengDanYouHui : NewFrmConfigPromotionView
    {
        public NewFrmConfigZhengDanYouHui() : base("整单优惠查看", (int)PromotionType.WHOLE_ORDER, "满金额", "减金额", "折扣")
        {
        }

        protected override IEnumerable<KeyValuePair<int, object[]>> GetDetailRows(CashierDataContext dataContext, Func<int?, int?, string> name)
        {
            // The table is read in full before the in-memory null-id filter. Details whose
            // promotion is not a live whole-order promotion are later dropped by the base form.
            return dataContext.PosDietPromotionTotalReduce.Where(d => d.isdeleted != true).ToList()
                .Where(d => d.dietpromotionid.HasValue)
                .Select(d => new KeyValuePair<int, object[]>(d.dietpromotionid.Value, new object[]
                {
                    d.satisfy, d.reduction, d.discount
                }));
        }
    }
}
