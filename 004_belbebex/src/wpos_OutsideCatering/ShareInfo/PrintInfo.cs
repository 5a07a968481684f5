/*
 * Defines plain data holders for one order and its line items as nested structs with public fields
 * and no behavior. OrderInfo carries order-level totals, status codes, times and delivery details.
 * OrderDetailInfo carries per-item quantities, prices and flags, and its string orderinfoid has
 * the same type as the order's string id. Being structs, both are copied on assignment and when
 * passed by value, so changing a copy leaves the original untouched.
 */
using System;
namespace wpos_OutsideCatering.ShareInfo
{
    public class PrintInfo
    {
        /// <summary>
        /// Only groups the two nested structs and declares no fields of its own.
        /// </summary>
        public struct ORDERANDDETAILINFOS
        {
            public struct OrderInfo
            {
                public string address;
                public string allocationdate;
                public int? amount;
                public string appointmentdate;
                public string arrivedate;

                public int? branchid;
                public string branchname;
                public string cashier;
                public string consignee;
                /// <summary>
                /// A plain DateTime that reads as DateTime.MinValue when unset, while most other
                /// times in this struct are strings.
                /// </summary>
                public DateTime createat;

                public string createby;
                public int? createscore;
                /// <summary>
                /// Non-nullable, so an unset discount reads as 0 rather than null; giveamount and
                /// truncamount behave the same way.
                /// </summary>
                public decimal discountamount;
                public int? eatpeople;
                public int? eatstatus;

                public decimal giveamount;
                public string id;
                public bool? isdeleted;
                /// <summary>
                /// 或取或设顾客是否免单；true 已经免单，该套材 若设置为null即代表未知 ，fasle:顾客没有免单
                /// </summary>
                public bool? isfreeofcharge;
                //是否为退
                public bool? isrefund;
                //是否使用特权
                public bool? isuseprivilege;
                /// <summary>
                /// 最后操作时间
                /// </summary>
                public string lastupdateat;
                public string lastupdateby;
                public int? memberinfoid;
                public string mobilephone;
                public string ordercode;
                //点餐方式
                public int? ordermode;

                /// <summary>
                /// 饿了么子单标识
                /// </summary>
                public int? elemeSubResource;

                /// <summary>
                /// 是否为走低收入通道的订单
                /// </summary>
                public bool? lowIncomeOrder;

                /// <summary>
                /// 订单属性修改
                /// </summary>
                public string orderAttributeModify;

                //订单状态(取餐 外卖)
                public int? orderstatus;
                public string payat;
                public int? paystatus;
                public string poscode;
                public decimal? receivedamount;

                public string remark;

                public string tablecode;
                public string tableopenat;

                public int? tenantid;
                public decimal? totalamount;


                public decimal truncamount;

                /// <summary>
                /// Non-nullable int defaulting to 0; the detail struct has a field of the same name
                /// and type.
                /// </summary>
                public int updatestate;

                public int? usescore;
                /// <summary>
                /// 饿了么订单进度说明
                /// </summary>
                public string elemeorderstatus;
                /// <summary>
                /// 美团每日序号
                /// </summary>
                public string meituandayseq;

                /// <summary>
                /// 外卖条码
                /// </summary>
                public string takeOutBarCode;
            }

            /// <summary>
            /// Unlike OrderInfo, its times are nullable DateTime values and its creator and updater
            /// fields are nullable ints.
            /// </summary>
            public struct OrderDetailInfo
            {
                public decimal? cashierdiscount;
                public DateTime? createat;
                //创建人ID
                public int? createby;
                public int? goodsinfoid;
                //名称
                public string goodsinfoname;
                public int? goodspackageid;
                public string goodspackagename;


                /// <summary>
                /// A non-nullable int, whereas OrderInfo.id is a string.
                /// </summary>
                public int id;

                public bool? isdeleted;
                /// <summary>
                ///  true 单品免单，该套材 若设置为null即代表未知 ，fasle:单品没有免单
                /// </summary>

                public bool? isfreeofcharge;
                /// <summary>
                /// Plain bool defaulting to false, unlike the nullable flags around it, which
                /// default to null.
                /// </summary>
                public bool ispackage;
                /// <summary>
                ///  true 单品被退，该套材 若设置为null即代表未知 ，fasle:单品没有被退
                /// </summary>

                public bool? isrefund;
                public DateTime? lastupdateat;
                public int? lastupdateby;
                //订单详情对应的菜品编码
                public string ordercode;
                //订单表ID
                public string orderinfoid;
                /// <summary>
                /// quantity, saleprice and totalamount are nullable decimals, so arithmetic on them
                /// has to deal with null first.
                /// </summary>
                public decimal? quantity;
                public decimal? receivedamount;
                public decimal? saleprice;
                //菜品实际售价
                public decimal? salepriceactual;
                public string size;
                public string taste;


                public decimal? totalamount;
                public int updatestate;
            }
        }
    }
}
