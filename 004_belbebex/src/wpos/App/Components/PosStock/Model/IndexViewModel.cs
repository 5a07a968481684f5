/*
 * Holds the state of the bill list screen for one StockBillType. This covers the combo box data
 * source, the RequestIndexModel sent to fetch bills, the fetched BillModel list and the selected
 * bill. The request model is created on first use with the logged-in branch id, and IsOnline is
 * written through to it so the two stay equal.
 */
using belbebex.wpos.App.Components.PosTrade;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosStock.Model
{
    //第一层UC的model。主要由IndexViewModel类实现。
    public class IndexViewModel
    {
        StockBillType billType;
        public IndexViewModel(StockBillType billType)
        {
            this.BillType = billType;
            // Reading RequestModel here creates the request, so the field is non-null when the
            // next line uses it directly. Reversing the two lines would dereference null.
            this.RequestModel.billType = (int)billType;
            requestModel.IsOnline = this.isOnline;
        }
        public StockBillType BillType
        {
            get { return billType; }
            set {
                billType = value;
                this.BoxDataType = GetBoxDataType(value);
            }
        }

        /// <summary>
        /// Only Purchase and Purchase_Return use suppliers. Every other type, including unlisted
        /// ones, uses branches.
        /// </summary>
        private ComboBoxDataType GetBoxDataType(StockBillType value)
        {
            switch (value)
            {
                case StockBillType.Deliver_In_Storage:
                case StockBillType.Deliver_Ex_Warehouse:
                    return ComboBoxDataType.Branch;
                case StockBillType.Purchase:
                    return ComboBoxDataType.Supplier;
                case StockBillType.Purchase_Return:
                    return ComboBoxDataType.Supplier;
                case StockBillType.YH:
                    return ComboBoxDataType.Branch;
                default:
                    return ComboBoxDataType.Branch;
            }
        }

        /// <summary>
        /// exwarehouse和instorage界面数据源是Branch其他数据源是Suppllier，通过此属性进行判断选哪一个接口。
        /// </summary>
        public ComboBoxDataType BoxDataType
        {
            get;
            set;
        }
        bool isOnline;
        public bool IsOnline
        {
            get {
                return isOnline;
            }
            set {
                isOnline = value;
                // Writes through so the request carries the same flag. A RequestModel assigned
                // later is not updated until IsOnline is set again.
                RequestModel.IsOnline = value;
            }
        }
        RequestIndexModel requestModel;
        public RequestIndexModel RequestModel
        {
            get
            {
                if (requestModel == null)
                {
                    requestModel = new RequestIndexModel();
                    // The branch id is read from the login once, when the request is created.
                    requestModel.branchId = CurrUserLogin.BranchId.ToString();
                }
                return requestModel;
            }
            set { requestModel = value; }
        }
        List<BillModel> billModelList;
        /// <summary>
        /// 网络单据列表。
        /// </summary>
        public List<BillModel> BillModelList {
            get {
                // Created on first access. Assigning null makes the next read return a new empty
                // list.
                if (billModelList == null)
                {
                    billModelList = new List<BillModel>();
                }
                return billModelList;
            }
            set {
                billModelList = value;
            }
        }
        public BillModel CurrSelectedBillModel { get; set; }
    }
}
