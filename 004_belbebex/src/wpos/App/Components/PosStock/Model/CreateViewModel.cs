/*
 * Carries the state of the screen shared by bill creation and bill display. It holds the bill
 * type, the matching UCCreateFromEnum, branch ids, paging for the goods list (page 1 and 100 rows
 * by default), the raw goods items and the BillModel being edited. Setting BillType keeps
 * UCCreateFrom in step. BillModel is built from whatever BillType is current when it is first
 * read.
 */
using belbebex.pos.goods.models;
using belbebex.wpos.App.Components.PosTrade.View;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosStock.Model
{
    public class CreateViewModel
    {
        StockBillType billType;
        public CreateViewModel(StockBillType billType)
        {
            this.BillType = billType;
        }
        public StockBillType BillType
        {
            get
            {
                return billType;
            }
            set
            {
                billType = value;
                // UCCreateFrom is recomputed on every set, overwriting any value assigned to it
                // directly.
                UCCreateFrom = GetUCCreateFrom(value);
            }
        }

        /// <summary>
        /// Purchase and Purchase_Return share Purchase_Bill. Deliver_In_Storage and any unlisted
        /// type fall back to Main.
        /// </summary>
        private UCCreateFromEnum GetUCCreateFrom(StockBillType value)
        {
            switch (value)
            {
                case StockBillType.Inventory: return UCCreateFromEnum.Inventory_Bill;
                case StockBillType.PAL: return UCCreateFromEnum.PALBill;
                case StockBillType.Purchase: return UCCreateFromEnum.Purchase_Bill;
                case StockBillType.Purchase_Return: return UCCreateFromEnum.Purchase_Bill;
                case StockBillType.YH: return UCCreateFromEnum.YHBill;
                case StockBillType.Deliver_Ex_Warehouse: return UCCreateFromEnum.Deliver_Ex_Warehouse;
                default: return UCCreateFromEnum.Main;
            }
        }

        public int branchId { get; set; }
        /// <summary>
        /// 分店id，对应POS客服配置中的psBranchId，pos端有三个门店编号，
        /// 1.a-tbpossyscurrcfg表里的straddress
        /// 2.b-公司表company里的id
        /// 3.c-配置表里的psbranchid
        /// </summary>
        public int psBranchId
        {
            get;
            set;
        }
        /// <summary>
        /// 分店名称，对应POS客服配置中的psBranchId，pos端有三个门店编号，
        /// 1.a-tbpossyscurrcfg表里的straddress
        /// 2.b-公司表company里的id
        /// 3.c-配置表里的psbranchid
        /// </summary>
        public string psBranchName
        {
            get;
            set;
        }
        public UCCreateFromEnum UCCreateFrom { get; set; }

        int page = 1;
        public int Page
        {
            get { return page; }
            set { page = value; }
        }

        int rows = 100;
        public int Rows
        {
            get { return rows; }
            set { rows = value; }
        }
        /// <summary>
        /// 原始数据，基于接口的返回。
        /// </summary>
        List<Item> goodsList;
        public List<Item> GoodsList
        {
            get
            {
                // Created on first access, so callers can add items without a null check.
                if (goodsList == null)
                {
                    goodsList = new List<Item>();
                }
                return goodsList;
            }
            set { goodsList = value; }
        }
        /// <summary>
        /// Defaults to true, so a new model describes the create screen until it is set otherwise.
        /// </summary>
        bool isCreate = true;
        /// <summary>
        /// 界面，创建单据和显示单据公用一个界面，需要一个标识，用来区分这两个界面。
        /// </summary>
        public bool IsCreate
        {
            get
            {
                return isCreate;
            }
            set { isCreate = value; }
        }

        /// <summary>
        /// 通过已经存在的单据，复制为新的单据。
        /// </summary>
        public bool IsCopy { get; set; }

        /// <summary>
        /// 第二层UC的model，主要由BillModel实现。
        /// </summary>
        BillModel billModel;
        public BillModel BillModel {
            get {
                // Built on first read with the current BillType. Changing BillType later does not
                // change an existing BillModel.
                if (billModel == null)
                {
                    billModel = new BillModel(this.BillType);
                }
                return billModel;
            }
            set { billModel = value; }
        }
    }
}
