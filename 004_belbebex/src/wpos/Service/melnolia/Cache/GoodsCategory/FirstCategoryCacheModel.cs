/*
 * Cache entry for one top-level Category, holding its second-level cache entries and two counts.
 * The two counts are plain settable values, and nothing in this class keeps them in step with the
 * list.
 */
using belbebex.pos.model.cashierdb.table;
using System.Collections.Generic;

namespace belbebex.wpos.Service.melnolia.Cache.GoodsCategory
{
    public class FirstCategoryCacheModel
    {
        /// <summary>
        /// 一级分类
        /// </summary>
        public Category FirstCategory { get; set; }
        /// <summary>
        /// 二级分类列表
        /// </summary>
        private List<SecondCategoryCacheModel> secondCategoryListCache;
        /// <summary>
        /// Creates an empty list on first read, so reading never yields null. Assigning null makes
        /// the next read create a fresh empty list.
        /// </summary>
        public List<SecondCategoryCacheModel> SecondCategoryListCache
        {
            get
            {
                if (secondCategoryListCache == null)
                {
                    secondCategoryListCache = new List<SecondCategoryCacheModel>();
                }
                return secondCategoryListCache;
            }
            set { secondCategoryListCache = value; }
        }
        /// <summary>
        ///  该一级类型下的商品总数
        /// </summary>
        public int goodsCount { get; set; }

        /// <summary>
        /// 二级类型个数
        /// </summary>
        public int categoyCount { get; set; }
    }
}
