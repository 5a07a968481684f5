/*
 * Holds one stock bill for the view: a PosStockBill header, its detail lines, and local and remote
 * ids. The bill code type and audit type are derived from the StockBillType. Setting BillType
 * recomputes both, and the typed constructor also writes the type's integer into Bill.billtype.
 * Bill and GoodsDetails are created on first read, so they are never returned as null.
 */
using belbebex.pos.model.cashierdb.table;
using System;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosStock.Model
{
    //view model 方法
    public class BillModel
    {
        /// <summary>
        /// Leaves BillType at its default without running its setter. BillCodeType, BillAuditType
        /// and Bill.billtype are therefore not derived here.
        /// </summary>
        public BillModel()
        {

        }
        /// <summary>
        /// Setting the property first runs the derivation. The next line then creates Bill through
        /// its getter and stores the numeric type.
        /// </summary>
        public BillModel(StockBillType _billType)
        {
            this.BillType = _billType;
            this.Bill.billtype = (int)_billType;
        }

        StockBillType billType;
        public StockBillType BillType
        {
            get { return billType; }
            set {
                billType = value;
                // Both derived values are overwritten on every set, discarding anything assigned
                // directly through BillAuditType or BillCodeType.
                billCodeType = GetBillNumberType(value);
                billAuditType = GetBillAuditType(value);
            }
        }

        /// <summary>
        /// Only PAL, Purchase_Return and Inventory have their own audit type. Every other bill
        /// type, including Purchase, YH and both Deliver types, falls back to Purchase.
        /// </summary>
        BillAuditTypeEnum GetBillAuditType(StockBillType value)
        {
            switch (value)
            {
                case StockBillType.PAL: return BillAuditTypeEnum.PAL;
                case StockBillType.Purchase_Return: return BillAuditTypeEnum.Purchase;
                case StockBillType.Inventory: return BillAuditTypeEnum.Inventory;
                default: return BillAuditTypeEnum.Purchase;
            }
        }

        /// <summary>
        /// Maps each listed type to the code type of the same name. Anything unlisted falls back to
        /// YH.
        /// </summary>
        BillCodeTypeEnum GetBillNumberType(StockBillType billType)
        {
            switch (billType)
            {
                case StockBillType.Deliver_Ex_Warehouse:
                    return BillCodeTypeEnum.Deliver_Ex_Warehouse;
                case StockBillType.Deliver_In_Storage:
                    return BillCodeTypeEnum.Deliver_In_Storage;
                case StockBillType.Inventory:
                    return BillCodeTypeEnum.Inventory;
                case StockBillType.PAL:
                    return BillCodeTypeEnum.PAL;
                case StockBillType.Purchase:
                    return BillCodeTypeEnum.Purchase;
                case StockBillType.Purchase_Return:
                    return BillCodeTypeEnum.Purchase_Return;
                case StockBillType.YH:
                    return BillCodeTypeEnum.YH;
                default: return BillCodeTypeEnum.YH;
            }
        }

        BillAuditTypeEnum billAuditType;
        /// <summary>
        /// 用于计算库存的数据修改。
        /// </summary>
        public BillAuditTypeEnum BillAuditType
        {
            get { return billAuditType; }
            set { billAuditType = value; }
        }

        BillCodeTypeEnum billCodeType;
        public BillCodeTypeEnum BillCodeType
        {
            get { return billCodeType; }
            set { billCodeType = value; }
        }

        public int BillLocalId { get; set; }
        public int BillRemoteId { get; set; }
        public string BillCode { get; set; }
        public int Version { get; set; }

        PosStockBill bill;
        public PosStockBill Bill
        {
            get {
                // Created on first access. Assigning null makes the next read create a fresh empty
                // bill.
                if (bill == null)
                {
                    bill = new PosStockBill();
                }
                return bill;
            }
            set { bill = value; }
        }
        List<PosStockBillDetail> goodsDetails;
        public List<PosStockBillDetail> GoodsDetails {
            get {
                // Created on first access, so callers can add detail lines without a null check.
                if (goodsDetails == null)
                {
                    goodsDetails = new List<PosStockBillDetail>();
                }
                return goodsDetails;
            }
            set { goodsDetails = value; }
        }
        //完成
        public bool GetReviewed()
        {
            // Status 0 or 9 counts as not reviewed. Every other status, including any unknown one,
            // counts as reviewed.
            if (this.Bill.status == 0 || this.Bill.status == 9)
            {
                return false;
            }
            else {
                return true;
            }
        }
    }
}
