/*
 * Orders ints and decimals by their natural order multiplied by the sign held in Collation: 1
 * keeps ascending order, -1 reverses it, and 0 makes every int pair tie. The PosOpt constructor
 * parses the option's text value and leaves 0 when the option is null or its value is not an
 * integer.
 */
using belbebex.pos.model.cashierdb.table;
using System;
using System.Collections.Generic;

namespace belbebex.wpos.Service.melnolia.Helpers
{
    public class CustomGoodsSortComparer : IComparer<int>, IComparer<decimal>
    {
        /// <summary>
        /// 校对类型
        /// 1：升序
        /// -1：降序
        /// </summary>
        public int Collation = 0;

        /// <summary>
        /// 构造时传入的校对类型（int 常量）。CurrCache 用它按排序号、Id 排分类，取升序 1（0 会使各项相等而不排序）。
        /// </summary>
        public static class CompareOption
        {
            /// <summary>
            /// 按 ID 升序
            /// </summary>
            public const int ID = 1;
        }

        public CustomGoodsSortComparer()
        { }

        public CustomGoodsSortComparer(int collaction = 0)
        {
            this.Collation = collaction;
        }

        public CustomGoodsSortComparer(PosOpt posOpt)
        {
            if (posOpt == null)
            {
                this.Collation = 0;
                return;
            }
            if (!int.TryParse(posOpt.OptValue, out this.Collation))
            {
                this.Collation = 0;
            }
        }

        public int Compare(int x, int y)
        {
            return (x.CompareTo(y)) * Collation;
        }

        public int Compare(decimal x, decimal y)
        {
            var result = x.CompareTo(y);
            if (result != 0)
            {
                // A zero compared with a nonzero decimal returns Collation instead. For example,
                // x=0 and y=5 give 1 under Collation 1, so zeros sort after all nonzero values,
                // and equal values still return 0.
                if (x == decimal.Zero)
                {
                    result = Collation;
                }
                else if (y == decimal.Zero)
                {
                    result = -1 * Collation;
                }
            }
            return result;
        }
    }
}
