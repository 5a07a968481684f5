/*
 * Bundles print configuration into one object: bill, kitchen and take-food print settings, print
 * plans with their PosPrintPlanGoodr entries, and a list of name/value options.
 */
using belbebex.pos.model.cashierdb.table;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    public class RedisConfig
    {
        /// <summary>
        /// 账单打印设置
        /// </summary>
        public BillPrintS BillPrint
        {
            get;set;
        }
        /// <summary>
        /// 厨打设置
        /// </summary>
        public ChudaPrintS ChudaPrint
        {
            get;set;
        }
        /// <summary>
        /// 取餐 设置
        /// </summary>
        public TakeFoodPrintS TakeFood
        {
            get;set;
        }
        /// <summary>
        /// 打印计划
        /// </summary>
        public List<PosPrintPlan> PosPrintPlans
        {
            get;set;
        }
        /// <summary>
        /// Kept as a separate list beside PosPrintPlans, and nothing here links an entry to its
        /// plan.
        /// </summary>
        public List<PosPrintPlanGoodr> PosPrintPlanGoodrs
        {
            get;set;
        }
        public List<RedisConfigOpt> Opt
        {
            get; set;
        }
    }
    /// <summary>
    /// A plain name/value pair, and nothing here stops the Opt list from holding duplicate names.
    /// </summary>
    public class RedisConfigOpt
    {
        public string name
        {
            get; set;
        }
        public string value
        {
            get; set;
        }
    }
}
