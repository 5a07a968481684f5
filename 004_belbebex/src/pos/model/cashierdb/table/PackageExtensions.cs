/*
 * Works out what a member pays for a Package. With a grade, the grade's usevipprice picks one of
 * five VIP price columns, and the result is the lower of that price and saleprice. Without a
 * grade, saleprice is returned as is and defaultValue plays no part.
 */
namespace belbebex.pos.model.cashierdb.table
{
    public static class PackageExtensions
    {
        public static decimal GetRelayVipPrice(this Package package, PosMemberGrade grade, decimal defaultValue)
        {
            if (grade != null)
            {
                return package.GetRelayVipPrice(grade.usevipprice, defaultValue);
            }

            return package.saleprice;
        }

        public static decimal GetRelayVipPrice(this Package package, int usevipprice, decimal defaultValue)
        {
            // defaultValue replaces only a null vipprice or vipPrice2. For example, vipprice 15
            // and saleprice 20 give 15, while vipprice 25 gives 20.
            if (usevipprice == 1)
            {
                return package.vipprice.GetValueOrDefault(defaultValue) < package.saleprice
                    ? package.vipprice.GetValueOrDefault(defaultValue)
                    : package.saleprice;
            }

            if (usevipprice == 2)
            {
                return package.vipPrice2.GetValueOrDefault(defaultValue) < package.saleprice
                    ? package.vipPrice2.GetValueOrDefault(defaultValue)
                    : package.saleprice;
            }

            if (usevipprice == 3)
            {
                return package.vipPrice3 < package.saleprice ? package.vipPrice3 : package.saleprice;
            }

            if (usevipprice == 4)
            {
                return package.vipPrice4 < package.saleprice ? package.vipPrice4 : package.saleprice;
            }

            // Any usevipprice other than 1 to 4, including 0, lands here and uses vipPrice5.
            return package.vipPrice5 < package.saleprice ? package.vipPrice5 : package.saleprice;
        }
    }
}
