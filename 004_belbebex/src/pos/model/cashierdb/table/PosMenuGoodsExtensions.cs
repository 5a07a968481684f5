/*
 * Works out a menu item's member price. The grade's usevipprice picks one of five VIP price
 * columns, and the result is capped at the sale price. Without a grade, the sale price is
 * returned. defaultValue stands in for a null saleprice, vipprice or vipprice2.
 */
namespace belbebex.pos.model.cashierdb.table
{
    public static class PosMenuGoodsExtensions
    {
        public static decimal GetRelayVipPrice(this PosMenuGoods posMenuGoods, PosMemberGrade grade,
            decimal defaultValue = 0)
        {
            if (grade != null)
            {
                return posMenuGoods.GetRelayVipPrice(grade.usevipprice, defaultValue);
            }

            return posMenuGoods.saleprice.GetValueOrDefault(defaultValue);
        }

        public static decimal GetRelayVipPrice(this PosMenuGoods posMenuGoods, int useVipPrice, decimal defaultValue = 0)
        {
            // The sale price is resolved once, so a null saleprice becomes defaultValue for every
            // comparison below. With the default of 0, a null saleprice makes every branch return
            // at most 0.
            var salePrice = posMenuGoods.saleprice.GetValueOrDefault(defaultValue);
            if (useVipPrice == 1)
            {
                return posMenuGoods.vipprice.GetValueOrDefault(defaultValue) < salePrice
                    ? posMenuGoods.vipprice.GetValueOrDefault(defaultValue)
                    : salePrice;
            }

            if (useVipPrice == 2)
            {
                return posMenuGoods.vipprice2.GetValueOrDefault(defaultValue) < salePrice
                    ? posMenuGoods.vipprice2.GetValueOrDefault(defaultValue)
                    : salePrice;
            }

            if (useVipPrice == 3)
            {
                // vipPrice3, vipPrice4 and vipPrice5 are compared directly, with no default
                // substitution.
                return posMenuGoods.vipPrice3 < salePrice ? posMenuGoods.vipPrice3 : salePrice;
            }

            if (useVipPrice == 4)
            {
                return posMenuGoods.vipPrice4 < salePrice ? posMenuGoods.vipPrice4 : salePrice;
            }

            // Values outside 1 to 4 fall through to vipPrice5. For example, useVipPrice 0,
            // vipPrice5 8 and saleprice 10 give 8.
            return posMenuGoods.vipPrice5 < salePrice ? posMenuGoods.vipPrice5 : salePrice;
        }
    }
}
