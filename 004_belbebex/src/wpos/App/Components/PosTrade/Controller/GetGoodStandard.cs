/*
 * Builds the list of specification variants for a product: the product, its children, and, when it
 * has a parent, the parent and its other children. Each variant is wrapped in a GoodTemp with
 * promotion data. An id that matches no product returns an empty list.
 */
using System.Linq;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    /// <summary>
    /// 获取商品规格
    /// </summary>
    public static class GetGoodStandard
    {
        /// <summary>
        /// 获取商品规格信息
        /// </summary>
        /// <param name="goodsid"></param>
        /// <returns></returns>
        public static List<GoodTemp> GetGoodsStandard(int goodsid)
        {
            List<belbebex.pos.goods.models.Item> data = new List<belbebex.pos.goods.models.Item>();
            List<GoodTemp> lst = new List<GoodTemp>();
            var goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == goodsid).FirstOrDefault();
            if (goods != null)
            {
                // The product itself is looked up in Goodses, but variants come only from
                // GoodsesEffective; results are ordered by id.
                data = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective
                    .Where(gs => gs.id == goodsid || gs.parentid == goodsid || (goods.parentid != 0 && (gs.parentid == goods.parentid || gs.id == goods.parentid))).OrderBy(gs => gs.id).ToList();
                var tradeProdBC = TradeProdBC.Instance;
                foreach (var good in data)
                {
                    // Menu filtering applies only when a menu is set (MenuId above 0).
                    if (CurrUserLogin.CurrReadAllOpt.MenuId <= 0 || tradeProdBC.CheckMenu(good, true))
                    {
                        GoodTemp tmp = new GoodTemp(good);
                        // The promotion lookup receives whether a member is on the trade
                        // (non-empty VipName), the package flag, and a flag for weighed items with
                        // PriceType 0.
                        tmp.PromotionInfo = tradeProdBC.CheckPromotion(tmp.Id, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), tmp.IsPackage, tmp.Toweigh == 1 && tmp.PriceType == 0, null, false);
                        // Every variant takes the unit name of the requested product, not its own.
                        tmp.UnitName = goods.goodsunitname;
                        lst.Add(tmp);
                    }
                }
            }
            return lst;
        }
    }
}
