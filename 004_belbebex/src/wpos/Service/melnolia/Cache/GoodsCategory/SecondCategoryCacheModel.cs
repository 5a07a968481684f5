/*
 * Cache entry for one second-level Category and its goods. GoodsList has no default and may be
 * null, and goodsCount is set separately from it.
 */
using belbebex.pos.model.cashierdb.table;
using System.Collections.Generic;

namespace belbebex.wpos.Service.melnolia.Cache.GoodsCategory
{
    public class SecondCategoryCacheModel
    {
        /// <summary>
        /// 二级分类
        /// </summary>
        public Category SecondCategory { get; set; }
        /// <summary>
        /// 商品数量
        /// </summary>
        public int goodsCount { get; set; }
        /// <summary>
        /// 商品列表
        /// </summary>
        public List<Goods> GoodsList { get; set; }  
    }
}
