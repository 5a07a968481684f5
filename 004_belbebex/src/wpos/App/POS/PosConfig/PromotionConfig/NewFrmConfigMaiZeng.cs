/*
 * Lists buy-and-gift promotions in the shared viewer. Each live detail with a promotion id becomes
 * a row of bought item, bought count, gift item and gift count, keyed by that promotion id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb;

namespace belbebex.wpos.App.POS.PosConfig.PromotionConfig
{
    /// <summary>
    /// 买赠促销查看：买什么、买几个，赠什么、赠几个
    /// </summary>
    public class NewFrmConfigMaiZeng : NewFrmConfigPromotionView
    {
        public NewFrmConfigMaiZeng() : base("买赠查看", (int)PromotionType.BUY_GIFT, "商品", "购买数量", "赠送商品", "赠送数量")
        {
        }

        protected override IEnumerable<KeyValuePair<int, object[]>> GetDetailRows(CashierDataContext dataContext, Func<int?, int?, string> name)
        {
            // The bought item and the gift item both resolve through name with the goods id first
            // and the package id second. A row with both ids shows the goods name, a package match
            // gets the "(套)" prefix, and with neither found the cell is empty.
            return dataContext.PosDietPromotionBuyGive.Where(d => d.isdeleted != true).ToList()
                .Where(d => d.dietpromotionid.HasValue)
                .Select(d => new KeyValuePair<int, object[]>(d.dietpromotionid.Value, new object[]
                {
                    name(d.goodsid, d.packageid), d.buynum, name(d.givegoodsid, d.givepackageid), d.givenum
                }));
        }
    }
}
