/*
 * Plain serializable value types describing one order: ORDER bundles an int, an OrderInfo header
 * and a list of OrderDetailInfo lines. ORDER is the object that deserializeStrToObj rebuilds from
 * Base64 binary form. Nullable fields can hold null as distinct from zero or false, while fields
 * of plain value type always hold a value.
 */
using System;
using System.Collections.Generic;

namespace SeriAndDeSeri
{
    /// <summary>
    /// Marked Serializable because BinaryFormatter refuses types without it. As a struct, ORDER is
    /// copied on assignment, and new ORDER() leaves orderinfo with default fields and
    /// orderdetailinfo null.
    /// </summary>
    [Serializable]
    public struct ORDER
    {
        public int printType;
        public OrderInfo orderinfo;
        /// <summary>
        /// Null until assigned; List&lt;OrderDetailInfo&gt; gets past UBinder because List&lt;&gt;
        /// is an allowed generic and its element type lives in this assembly.
        /// </summary>
        public List<OrderDetailInfo> orderdetailinfo;
    }
    [Serializable]
    public struct OrderDetailInfo
    {
        public Nullable<decimal> cashierdiscount;
        public Nullable<System.DateTime> createat;
        public Nullable<int> createby;
        public Nullable<int> goodsinfoid;
        public string goodsinfoname;
        public Nullable<int> goodspackageid;
        public string goodspackagename;
        public int id;
        public Nullable<bool> isdeleted;
        public Nullable<bool> isfreeofcharge;
        public bool ispackage;
        public Nullable<bool> isrefund;
        public Nullable<System.DateTime> lastupdateat;
        public Nullable<int> lastupdateby;
        public string ordercode;
        public string orderinfoid;
        public Nullable<decimal> quantity;
        public Nullable<decimal> receivedamount;
        public Nullable<decimal> saleprice;
        public Nullable<decimal> salepriceactual;
        public string size;
        public string taste;
        public Nullable<decimal> totalamount;
        public int updatestate;
    }

    /// <summary>
    /// Dates other than createat are held as strings, so their format is whatever the producer
    /// wrote; createat is a non-nullable DateTime and defaults to DateTime.MinValue.
    /// </summary>
    [Serializable]
    public struct OrderInfo
    {
        public string address;
        public string allocationdate;
        public Nullable<int> amount;
        public string appointmentdate;
        public string arrivedate;
        public Nullable<int> branchid;
        public string branchname;
        public string cashier;
        public string consignee;
        public System.DateTime createat;
        public string createby;
        public Nullable<int> createscore;
        public decimal discountamount;
        public Nullable<int> eatpeople;
        public Nullable<int> eatstatus;
        public decimal giveamount;
        public string id;
        public Nullable<bool> isdeleted;
        public Nullable<bool> isfreeofcharge;
        public Nullable<bool> isrefund;
        public Nullable<bool> isuseprivilege;
        public string lastupdateat;
        public string lastupdateby;
        public Nullable<int> memberinfoid;
        public string mobilephone;
        public string ordercode;
        public Nullable<int> ordermode;
        public Nullable<int> orderstatus;
        public string payat;
        public Nullable<int> paystatus;
        public string poscode;
        public Nullable<decimal> receivedamount;
        public string remark;
        public string tablecode;
        public string tableopenat;
        public Nullable<int> tenantid;
        public Nullable<decimal> totalamount;
        public decimal truncamount;
        public int updatestate;
        public Nullable<int> usescore;
        public string elemeorderstatus;
        public string meituandayseq;
    }
}
