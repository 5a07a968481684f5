/*
 * Static helpers convert prices, weights and tare between a base weight and the units 斤, g and 两,
 * using the factors 2, 1000 and 20, which match kilograms as the base. Each method returns its
 * input unchanged for a null or empty unit, and applies no factor for any other unit string
 * because matching is exact and case-sensitive. LssusPrice first lets a goods entry in the current
 * menu override the given price, reading it from the shared CurrUserLogin.CurrReadAllOpt state.
 * The tare methods differ: one subtracts a converted tare from an unconverted weight, and the
 * other subtracts the raw tare before converting. Every method catches exceptions and falls back
 * to a value it already holds.
 */
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Linq;

namespace belbebex.wpos.App.Common.PosPublic
{
    public class UnitConverWeightAndPrice
    {
        public static decimal LssusPrice(int goodsid, string unit, decimal price)
        {
            try
            {
                decimal returnprice = 0;
                // The menu price is used only when a menu is selected (MenuId is nonzero), its
                // goods list exists and that list holds this goodsid. A null saleprice makes
                // .Value throw, and the catch then returns the unconverted input price.
                if (CurrUserLogin.CurrReadAllOpt.MenuId != 0 && CurrUserLogin.CurrReadAllOpt.PosMenuGoodses != null && CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Exists(p => p.goodsid == goodsid))
                {
                    returnprice = CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.FirstOrDefault(p => p.goodsid == goodsid).saleprice.Value;
                }
                else
                {
                    returnprice = price;
                }

                if (string.IsNullOrEmpty(unit))
                {
                    return returnprice;
                }
                // Example: a price of 10 becomes 20 with unit 斤, 10000 with g and 200 with 两.
                if (unit.Equals("斤"))
                {
                    returnprice = returnprice * 2;
                }
                else if (unit.Equals("g"))
                {
                    returnprice = returnprice * 1000;
                }
                else if (unit.Equals("两"))
                {
                    returnprice = returnprice * 20;
                }
                return returnprice;
            }
            catch
            {
                // Any failure, including one in the menu lookup, returns the input price with
                // neither the menu override nor a unit factor applied.
                return price;
            }
        }
        /// <summary>
        /// 转换单位计价后显示的数量
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="weight"></param>
        /// <returns></returns>
		public static decimal UnitConverWeight(string unit, decimal weight)
		{
            // Example: 1.5 with 斤 gives 3. If the multiplication overflows, the catch returns the
            // unscaled weight.
            decimal returnweight = weight;

            try
            {
                if (string.IsNullOrEmpty(unit))
                {
                    return returnweight;
                }
                if (unit.Equals("斤"))
                {
                    returnweight = weight * 2;
                }
                else if (unit.Equals("g"))
                {
                    returnweight = weight * 1000;
                }
                else if (unit.Equals("两"))
                {
                    returnweight = weight * 20;
                }
                return returnweight;
            }
            catch
            {
                return returnweight;
            }
		}
        /// <summary>
        /// 转换后的最终重量
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="weight"></param>
        /// <returns></returns>
        public static decimal UnitConverTareWeight(string unit, decimal weight, decimal GoodTare = 0)
        {
            decimal temp_GoodTare = GoodTare;
            decimal returnweight = weight;
            try
            {
                // An empty unit returns the gross weight without removing any tare.
                if (string.IsNullOrEmpty(unit))
                {
                    return weight;
                }
                if (unit.Equals("斤"))
                {
                    temp_GoodTare = temp_GoodTare * 2;
                }
                else if (unit.Equals("g"))
                {
                    temp_GoodTare = temp_GoodTare * 1000;
                }
                else if (unit.Equals("两"))
                {
                    temp_GoodTare = temp_GoodTare * 20;
                }
                // Only the tare is scaled and the weight is not, so the weight must already be in
                // the chosen unit. Example: with 斤, weight 3 and tare 0.2 give 3 − 0.4 = 2.6. A
                // zero or negative tare leaves the weight untouched.
                if (GoodTare > 0)
                {
                    returnweight = weight - temp_GoodTare;
                }
                return returnweight;
            }
            catch
            {
                return returnweight;
            }
        }
        /// <summary>
        /// This inverts the unit factors by dividing instead of multiplying, so 3 斤 gives 1.5 and
        /// 500 g gives 0.5.
        /// </summary>
        public static decimal UnitCattyConverKg(string unit, decimal weight)
        {
            decimal returnweight = weight;
            try
            {
                if (string.IsNullOrEmpty(unit))
                {
                    return weight;
                }
                if (unit.Equals("斤"))
                {
                    returnweight = weight / 2;
                }
                else if (unit.Equals("g"))
                {
                    returnweight = weight / 1000;
                }
                else if (unit.Equals("两"))
                {
                    returnweight = weight / 20;
                }
                return returnweight;
            }
            catch
            {
                return returnweight;
            }
        }

        public static decimal UnitConverWeight(string unit, decimal weight, decimal GoodTare)
        {
            decimal returnweight = weight;
            try
            {
                // As in UnitConverTareWeight, an empty unit also skips the tare subtraction.
                if (string.IsNullOrEmpty(unit))
                {
                    return weight;
                }
                // Here the raw tare is removed before scaling, so the tare must be in the same
                // unit as the weight. Example: with 斤, weight 1.5 and tare 0.1 give 1.4 × 2 = 2.8.
                if (GoodTare > 0)
                {
                    returnweight = weight - GoodTare;
                }
                if (unit.Equals("斤"))
                {
                    return returnweight * 2;
                }
                else if (unit.Equals("g"))
                {
                    return returnweight * 1000;
                }
                else if (unit.Equals("两"))
                {
                    return returnweight * 20;
                }
                return returnweight;
            }
            catch
            {
                return returnweight;
            }
        }
    }
}
