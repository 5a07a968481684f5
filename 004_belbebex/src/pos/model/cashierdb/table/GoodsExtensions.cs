/*
 * Picks the unit price used in calculations for an item, given a member grade. The result is the
 * grade's tier price or the sale price, whichever is lower, or the plain sale price when there is
 * no grade.
 */
using belbebex.pos.goods.models;

namespace belbebex.pos.model.cashierdb.table
{
    /// <summary>
    /// 商品扩展
    /// </summary>
    public static class GoodsExtensions
    {
        /// <summary>
        /// 取得商品相对应等级的价格，用于计算
        /// </summary>
        /// <param name="goods"></param>
        /// <param name="vipType"></param>
        /// <returns></returns>
        public static decimal GetRelayMemPrice(this Item goods, PosMemberGrade vipType)
        {
            // A null grade returns saleprice directly. Otherwise the grade's usevipprice value
            // selects the tier through the int overload.
            if (vipType == null)
                return goods.saleprice;
            return goods.GetRelayMemPrice(vipType.usevipprice);
        }

        /// <summary>
        /// 取得商品相对应等级的价格，用于计算
        /// </summary>
        /// <param name="goods"></param>
        /// <param name="useVipPrice"></param>
        /// <returns></returns>
        public static decimal GetRelayMemPrice(this Item goods, int useVipPrice)
        {
            // Each branch returns the lower of the tier price and saleprice, so the result never
            // exceeds saleprice. For example, memprice 8 with saleprice 10 gives 8, and memprice
            // 12 gives 10. Any value other than 1 to 4, including 0, uses memPrice5.
            if (useVipPrice == 1)
                return goods.memprice < goods.saleprice ? goods.memprice : goods.saleprice;
            else if (useVipPrice == 2)
                return goods.memprice2 < goods.saleprice ? goods.memprice2 : goods.saleprice;
            else if (useVipPrice == 3)
                return goods.memPrice3 < goods.saleprice ? goods.memPrice3 : goods.saleprice;
            else if (useVipPrice == 4)
                return goods.memPrice4 < goods.saleprice ? goods.memPrice4 : goods.saleprice;
            else
                return goods.memPrice5 < goods.saleprice ? goods.memPrice5 : goods.saleprice;
        }
        
    }
}
