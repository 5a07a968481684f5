namespace belbebex.wpos.App.Components.PosStock.Model
{
    //上级界面菜单返回的model基类
    public class RespSelectModel
    {
        /// <summary>
        /// The bill type is fixed at construction. The branch and supplier fields are filled
        /// according to which list was selected.
        /// </summary>
        public RespSelectModel(StockBillType billType)
        {
            this.BillType = billType;
        }

        /// <summary>
        /// 门店的id
        /// </summary>
        public int BranchId { get; set; }

        /// <summary>
        /// 门店的名称
        /// </summary>
        public string BranchName { get; set; }

        /// <summary>
        /// 门店的编号
        /// </summary>
        public string BranchCode { get; set; }


        /// <summary>
        /// 供应商的id
        /// </summary>
        public int SupplierId { get; set; }

        /// <summary>
        /// 供应商的名称
        /// </summary>
        public string SupplierName { get; set; }

        /// <summary>
        /// 供应商的编号
        /// </summary>
        public string SupplierCode { get; set; }

        /// <summary>
        /// 供应商助记码
        /// </summary>
        public string SupplierMnemonic { get; set; }

        /// <summary>
        /// 做返回的单据类型。
        /// </summary>
        public StockBillType BillType { get; set; }
        /// <summary>
        /// No comment is given for this id. It is set independently of the branch and supplier
        /// fields.
        /// </summary>
        public int DistributionCenterId { get; set; }
    }
}
