/*
 * Plain data holder with public fields for one sale tied to a table: open time, amounts, cashier
 * and POS identity, and a refund flag. It has no behavior of its own.
 */
using System;

namespace belbebex.wpos.App.Components.PosTableView.PosTableModel
{
    public class PosSaleInfoForTable
    {
        public DateTime TableOpenAt;
        public string SaleCode;
        public decimal TotalAmount;
        public decimal ReceivedAmout;
        public int TableAmout;
        public int Cashier;
        public string CashierName;
        public string PosCode;
        public decimal DscTotal;
        //是否退单
        public bool Isrefund;
    }
}
