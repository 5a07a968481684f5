/*
 * Bundles print plans, their goods entries and the print tag settings so all three can be passed
 * as one object.
 */
using belbebex.pos.model.cashierdb.table;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosTrade.PosTradeModel
{
    public class PrintPlan
    {
        public List<PosPrintPlan> PosPrintPlans { get; set; }

        public List<PosPrintPlanGoodr> PosPrintPlanGoodrs { get; set; }

        public List<PosPrintTagConfig> PosPrintTagConfigs { get; set; }
    }
}
