/*
 * Bundles area records and table controls in two public lists, both null until assigned.
 */
using System.Collections.Generic;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;

namespace belbebex.wpos.App.Components.PosTrade.PosTradeModel
{
    public class PosTableInfo
    {
        public List<PosArea> PosAreaList; //区域表
        public List<PosTableControl> PosTableList; //台面表
    }
}
