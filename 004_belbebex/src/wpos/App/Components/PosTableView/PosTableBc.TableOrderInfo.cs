/*
 * Merges a table order received by sync into the POS's locally stored sale for that table, then
 * saves it and prints what changed. GetTableOrderInfo runs under a lock on _object. It reads the
 * local trade through GetSaleTradeInfo, then either reconciles that order (refunding rows that
 * vanished) or seeds a new one from the table's processing-order list. Each incoming dish becomes
 * a RetailProdInfo priced from the local goods and package catalogs, promotions and member data,
 * and PosCalculate then totals the list. Gift lines are set aside first and reconciled afterwards;
 * the save goes through _posOrderBc, with a second attempt on a fresh connection if the first
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using log4net;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosBill.View;
using log4net.Repository.Hierarchy;
using Newtonsoft.Json.Linq;
using System.IO;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade.Info;
using DbLinq.Data.Linq;
using belbebex.pos.@extension;
using System.Threading;
using System.Timers;
using belbebex.pos.constant;
using belbebex.wpos.App.Components.PosMember;
using System.IO.Pipes;
using belbebex.core.tts.api;
using belbebex.pos.security;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.pos.model.orderdb.table;
using belbebex.wpos.App.Components.PosPrintUtil;
using System.Data;
using Timer = System.Timers.Timer;

namespace belbebex.wpos.App.Components.PosTableView
{
    /// <summary>
    /// 功能描述    ：桌台模块BC，做数据库操作或调用其他组件操作。
    /// </summary>
    public partial class PosTableBc
    {
        #region 获取桌台信息
        /// <summary>
        /// 功能描述    ：根据订单同步进来的信息与POS本地订单信息比对更新本地订单信息
        /// </summary>
        /// <param name="orderId">同步订单ID</param>
        /// <param name="tableInfo">桌台信息</param>
        /// <param name="tableOrderDetail">订单信息</param>
        /// <param name="isprepayment">是否先付后吃</param>
        public void GetTableOrderInfo(string orderId, PosTableControl tableInfo, TableOrderDetail tableOrderDetail,bool isprepayment=false)
        {
            // Every call that locks _object runs one at a time, so the local rows read through
            // GetSaleTradeInfo cannot be changed by another such call before this one has saved.
            // The whole merge, save and print sequence happens inside the lock, including the
            // catalog lookups and the remote accept call.
            lock (_object)
            {
                // An order detail that is null or has an empty id makes the method do nothing at
                // all: no save, no print and no change to IsExistWXOrder.
                if (tableOrderDetail != null && !string.IsNullOrEmpty(tableOrderDetail.id))
                {
                    _log.Info("订单更新方法GetTableOrderInfo进入:订单ID:" + orderId+ "订单号:"+ tableOrderDetail.orderCode+"桌台:"+ tableOrderDetail.tableCode+"-"+ tableOrderDetail.tableName+"订单状态:"+ tableOrderDetail.orderStatus+"支付状态:"+ tableOrderDetail.payStatus);
                    // The header, the row list and totalamount are passed by ref to
                    // GetSaleTradeInfo, and the rest of the method works on whatever it leaves in
                    // them; the new-order branch builds on these fresh objects when no local order
                    // is reported.
                    CurrTradeInfo tempCurrSaleTradeInfo = new CurrTradeInfo();
                    List<RetailProdInfo> retailList = new List<RetailProdInfo>();
                    decimal totalamount = 0;
                    bool exitOrderInLocal = false;
                    // The returned flag selects the path for the whole method: true takes the
                    // merge path for an existing local order, false writes the incoming order as a
                    // new local one. totalamount is kept to compare later with the header Total.
                    exitOrderInLocal = GetSaleTradeInfo(tableInfo.Id, ref tempCurrSaleTradeInfo, ref retailList, orderId, ref totalamount);
                    // An order not held locally whose orderStatus is 5 is dropped here before any
                    // header field is touched, so in this call such an order never creates a local
                    // sale.
                    if (exitOrderInLocal == false && tableOrderDetail.orderStatus==5)
                    {
                        _log.Info("本地不存在未结束订单且订单状态为5-已上菜不需要处理");
                        return;
                    }
                    // The header's desk number always follows the table control passed in, and
                    // transTerminal falls back to 1 when the incoming value is null.
                    tempCurrSaleTradeInfo.DeskNo = tableInfo.Name;
                    tempCurrSaleTradeInfo.transTerminal = tableOrderDetail.transTerminal ?? 1;
                    // Only for an existing local order: if it was stored with isToPay 0 and the
                    // incoming payStatus parses to 1, TableOrderFinish runs for this order and
                    // table first. The test must read isToPay before the next statement overwrites
                    // it with the incoming value; swapping the two would hide the transition.
                    if (exitOrderInLocal && tempCurrSaleTradeInfo.isToPay == 0
                        && tableOrderDetail.payStatus.Obj2Int() == 1)
                    {
                        TableOrderFinish(orderId,tableInfo.Code);
                    }
                    tempCurrSaleTradeInfo.isToPay = tableOrderDetail.payStatus.Obj2Int();
                    // A null eatPeople compares the people count with itself, so
                    // peopleAmountChanged is false and the stored count is kept; local 4 and
                    // incoming 6 gives true and PeopleAmount 6. The flag only matters later, when
                    // an otherwise unchanged order may still need SetPosSaleOrderInfo.
                    bool peopleAmountChanged = (tempCurrSaleTradeInfo.PeopleAmount != (tableOrderDetail.eatPeople ?? tempCurrSaleTradeInfo.PeopleAmount));
                    tempCurrSaleTradeInfo.PeopleAmount = tableOrderDetail.eatPeople ?? tempCurrSaleTradeInfo.PeopleAmount;
                    //同步接单备注信息
                    tempCurrSaleTradeInfo.remark = tableOrderDetail.remark;
                    // transTerminal stays 0 unless orderMode and payWay match one of three cases:
                    // mode 1 with payWay 5, mode 4 with payWay 3, or mode 0 with any payWay. A
                    // non-zero value is stamped on each row that reaches the terminal assignment
                    // in the dish loop, while 0 makes those rows fall back to terminal 1.
                    int transTerminal = 0;
                    if (tableOrderDetail.orderMode == 1 && tableOrderDetail.payWay == 5)
                    {
                        transTerminal = Convert.ToInt32(CTransTerminal.微餐厅扫码点餐);//微餐厅扫码点餐
                    }
                    else if (tableOrderDetail.orderMode == 4 && tableOrderDetail.payWay == 3)
                    {
                        transTerminal = Convert.ToInt32(CTransTerminal.微餐厅外卖点餐);//微餐厅外卖点餐
                    }
                    else if (tableOrderDetail.orderMode == 0)
                    {
                        transTerminal = Convert.ToInt32(CTransTerminal.APP);//APP点餐
                    }
                    // isSamePosOrder gates all printing and add-dish voice after the save: only
                    // orders whose posCode is this terminal's PosCode, or orders this call accepts
                    // successfully below, are printed here.
                    var isSamePosOrder = tableOrderDetail.posCode == CurrUserLogin.PosCode;
                    // orderStatus 1 triggers an automatic accept: the remote status change to
                    // ORDERSTATUS_YIJIEDAN is requested through ChangeOrderStatusRetry and its
                    // reply is parsed as JSON.
                    if (tableOrderDetail.orderStatus == 1)
                    {
                        var changeOrderStatusMsg = JsonUtil.JsonToJObject(this.ChangeOrderStatusRetry(tableOrderDetail.id.ToString(), "ORDERSTATUS_YIJIEDAN", out bool isException));
                        // The accept counts as done when the call reported an exception or the
                        // reply's success field is the string "true"; the short-circuit means the
                        // reply is not indexed in the exception case. Any other reply, including
                        // success "false" or a missing field, takes the failure branch.
                        if (isException || "true".Equals((string)changeOrderStatusMsg["success"]))
                        {
                            // The accept sound plays only when Voice_ModelType is above 0 and
                            // orderResource is either in the scan list with Voice_ScanAddGoods on,
                            // or in the mini-program list with Voice_MiniProgrmOrder on. Because
                            // && binds tighter than ||, each list is paired with its own switch.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType > 0)
                            {
                                if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstOrderResourceScanEnum.Contains(tableOrderDetail.orderResource) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ScanAddGoods ||
                                   CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstOrderResourceMiniProEnum.Contains(tableOrderDetail.orderResource) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_MiniProgrmOrder))
                                {
                                    TtsUtil.PlayVoiceTimes(Directory.GetCurrentDirectory() + "/Data/Sounds/扫码点餐自动接单.mp3", 1, 0);
                                }
                            }
                            // Once accepted here, the order is treated as this terminal's order
                            // whatever its posCode. isprepayment is replaced by whether payStatus
                            // is exactly "1", which discards the caller's argument; payStatus "1"
                            // enables the settlement bill print after a successful save.
                            isSamePosOrder = true;
                            isprepayment = tableOrderDetail.payStatus == "1";
                            _log.Info("订单更新自动接单成功:订单ID:" + tableOrderDetail.id.ToString() + "订单号:" + tableOrderDetail.orderCode + "桌台:" + tableOrderDetail.tableCode + "-" + tableOrderDetail.tableName + "订单状态:" + tableOrderDetail.orderStatus + "支付状态:" + tableOrderDetail.payStatus);
                        }
                        else
                        {
                            // A failed accept forces isSamePosOrder to false, so even a saved
                            // order from this terminal prints nothing and plays no add-dish voice
                            // in this call; only the failure sound is played, and only when voice
                            // is enabled.
                            isSamePosOrder = false;
                            var msg = (string)changeOrderStatusMsg["msg"];
                            _log.Info("订单更新自动接单失败:原因:"+msg+"订单ID:" + tableOrderDetail.id.ToString() + "订单号:" + tableOrderDetail.orderCode + "桌台:" + tableOrderDetail.tableCode + "-" + tableOrderDetail.tableName + "订单状态:" + tableOrderDetail.orderStatus + "支付状态:" + tableOrderDetail.payStatus);
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType > 0)
                            {
                                TtsUtil.PlayVoiceTimes(Directory.GetCurrentDirectory() + "/Data/Sounds/扫码点餐自动接单失败.mp3", 1, 0);
                            }
                        }
                    }
                    // A line that carries only plain specDesc text gets a one-element specDescJson
                    // built around that text, with every other field fixed. Later GetGoodsSpec
                    // calls and the Taste joined from them then see the option. Lines that already
                    // have specDescJson, or have no specDesc, are left alone. A null detail list
                    // is read as empty here but is not replaced.
                    foreach (var tmpdietnull in tableOrderDetail.dietOrderDetails ?? new List<OrderDetail>())
                    {
                        if (!string.IsNullOrEmpty(tmpdietnull.specDesc) && string.IsNullOrEmpty(tmpdietnull.specDescJson))
                        {
                            string specDescJson = "[{\"optionMode\":0,\"goodsId\":\"\",\"price\":0.0,\"tenantId\":null,\"specGroupId\":null,\"property\":\"" + tmpdietnull.specDesc + "\",\"goodsspecId\":\"-999\",\"specGroupName\":null,\"required\":false}]";
                            tmpdietnull.specDescJson = specDescJson;                          
                        }                                      
                    }
                    // These three flags drive the early exit for an existing local order.
                    // isSameDetails says the incoming and local sale rows match. isVipChanged says
                    // a VIP id was just adopted from the incoming order. isTotalAmountSame is set
                    // when the stored total differs from the header Total.
                    bool isSameDetails = false;
                    bool isVipChanged = false;
                    bool isTotalAmountSame = false;
                    if (exitOrderInLocal)
                    {
                        // As the != shows, the flag is true when the two totals differ: a stored
                        // 88.00 against a header Total of 90.00 sets it. The unchanged-order path
                        // then hands the header Total to SetPosSaleOrderInfo.
                        isTotalAmountSame = totalamount != tempCurrSaleTradeInfo.Total;
                        _log.Info("本地订单更新:订单ID:" + tableOrderDetail.id.ToString() + "订单号:" + tableOrderDetail.orderCode + "桌台:" + tableOrderDetail.tableCode + "-" + tableOrderDetail.tableName + "订单状态:" + tableOrderDetail.orderStatus + "支付状态:" + tableOrderDetail.payStatus);
                        // A local order held without a remote id takes the incoming id, so the
                        // save below carries it.
                        if (string.IsNullOrEmpty(tempCurrSaleTradeInfo.PosOrderId))
                        {
                            tempCurrSaleTradeInfo.PosOrderId = tableOrderDetail.id.ToString();
                        }
                        // Both lists are made non-null here, so the comparisons and FindAll calls
                        // below need no more checks. An empty incoming list then leads to the
                        // branch that refunds the local rows.
                        if (tableOrderDetail.dietOrderDetails == null)
                        {
                            tableOrderDetail.dietOrderDetails = new List<OrderDetail>();
                        }
                        if (retailList == null)
                        {
                            retailList = new List<RetailProdInfo>();
                        }
                        // A VIP is adopted only when the local order has none (VipID 0) and the
                        // incoming vipId is positive; an existing local VIP id is not replaced by
                        // the incoming one. isVipChanged then blocks the early exit and resets
                        // MljTotal on rows that get member pricing.
                        if (tempCurrSaleTradeInfo.VipID == 0 && tableOrderDetail.vipId != null && tableOrderDetail.vipId > 0)
                        {
                            tempCurrSaleTradeInfo.VipID = (long)tableOrderDetail.vipId;
                            isVipChanged = true;
                        }
                        // saleDetails keeps the incoming top-level lines: plain dishes and package
                        // headers (isPackage with goodsId 0), leaving out package components. A
                        // package sent as one header plus three components counts as one line
                        // here.
                        List<OrderDetail> saleDetails = tableOrderDetail.dietOrderDetails.FindAll(x => (x.isPackage && Convert.ToInt32(x.goodsId) == 0) || (!x.isPackage));
                        // saleRetails is the local counterpart: package headers, rows with no
                        // DetailLocalCode and rows that are not package components, minus refunded
                        // rows and rows with quantity 0. The two counts must be equal before any
                        // row-by-row comparison is attempted.
                        List<RetailProdInfo> saleRetails =
                        retailList.FindAll(x => (x.IsPackage || string.IsNullOrEmpty(x.DetailLocalCode) || !x.IsPackageRetail) && !x.IsRefund && x.Quantity != 0);
                        if (saleDetails.Count == saleRetails.Count)
                        {
                            // With both sides empty there is nothing to merge, so the method
                            // returns without saving, printing or touching the people count or
                            // total.
                            if(saleDetails.Count == 0)
                                return;
                            // Two passes check the rows in both directions. A row matches when the
                            // goods id (packageId for a package header), the quantity, the free
                            // flag and the mapped status agree. The free flag agrees when IsFree
                            // equals posFree, or when IsFree equals isFreeOfCharge on a local gift
                            // row (FreeGoodsId above 0). Status maps goodsStatus 1 to 3 and
                            // anything else, including null since it defaults to 2, to 1.
                            isSameDetails = true;
                            foreach (var dietOrderDetail in saleDetails)
                            {
                                if (saleRetails.FirstOrDefault(x => x.GoodsId == Convert.ToInt32(dietOrderDetail.isPackage && (dietOrderDetail.goodsId).Obj2Int() == 0 ? dietOrderDetail.packageId : dietOrderDetail.goodsId)
                                    && x.Quantity == dietOrderDetail.quantity
                                    && (x.IsFree == dietOrderDetail.posFree || (x.IsFree == dietOrderDetail.isFreeOfCharge && x.FreeGoodsId>0))&&
                                    x.Status== (dietOrderDetail.goodsStatus.GetValueOrDefault(2) == 1 ? 3 : 1)) == null)
                                {
                                    isSameDetails = false;
                                    break;
                                }
                            }
                            if (isSameDetails)
                            {
                                // The reverse pass catches a local row left without a counterpart
                                // even though the counts matched. For example, two incoming lines
                                // can both match one local row while the second local row matches
                                // none.
                                foreach (var prodInfo in saleRetails.FindAll(x=>!x.IsRefund))
                                {
                                    if (saleDetails.FirstOrDefault(x => Convert.ToInt32(x.isPackage && (x.goodsId).Obj2Int() == 0 ? x.packageId : x.goodsId) == prodInfo.GoodsId
                                     && x.quantity == prodInfo.Quantity
                                    && (x.posFree == prodInfo.IsFree || (x.isFreeOfCharge == prodInfo.IsFree && prodInfo.FreeGoodsId > 0))&&
                                    prodInfo.Status == (x.goodsStatus.GetValueOrDefault(2) == 1 ? 3 : 1)) == null)
                                    {
                                        isSameDetails = false;
                                        break;
                                    }
                                }
                            }
                            // With the same rows and no new VIP, nothing is rebuilt. Only when the
                            // people count changed or the totals differ does it pass the people
                            // count, the totals-differ flag and the header Total to
                            // SetPosSaleOrderInfo. It then returns before the save and all
                            // printing.
                            if (!isVipChanged && isSameDetails)
                            {
                                if (peopleAmountChanged || isTotalAmountSame)
                                {
                                    if (isTotalAmountSame)
                                    {
                                        _log.Debug("订单ID:"+orderId+"订单号:"+ tableOrderDetail.orderCode+"数据库totalamount:"+ totalamount+ "与当前小计Total:" + tempCurrSaleTradeInfo.Total + "不一致更新数据库小计");
                                    }
                                    SetPosSaleOrderInfo(tempCurrSaleTradeInfo.LsNo, tempCurrSaleTradeInfo.PosOrderId, 0, tempCurrSaleTradeInfo.PeopleAmount, false, isTotalAmountSame, tempCurrSaleTradeInfo.Total);
                                }
                                _log.Info("比较明细商品数量一致不需要处理:订单ID:" + orderId + "订单号:" + tableOrderDetail.orderCode + "桌台:" + tableOrderDetail.tableCode + "-" + tableOrderDetail.tableName + "订单状态:" + tableOrderDetail.orderStatus + "支付状态:" + tableOrderDetail.payStatus);
                                return;
                            }
                        }
                        // Reached when the rows differ, a VIP was adopted, or the counts differ. A
                        // local row is marked refunded when no incoming line has its OrderRowID as
                        // id, provided it is not a local gift row (IsFree with FreeGoodsId above
                        // 0), has a non-zero quantity and is not refunded yet. A local row with
                        // OrderRowID 301 is refunded if the incoming ids are 300 and 302.
                        if (tableOrderDetail.dietOrderDetails!=null&&tableOrderDetail.dietOrderDetails.Count > 0)
                        {
                            foreach (var item in retailList.FindAll(x => (!x.IsFree || x.FreeGoodsId<=0) && x.Quantity != 0 && !x.IsRefund))
                            {
                                if (tableOrderDetail.dietOrderDetails.FindAll(x => x.id == item.OrderRowID.ToString()).FirstOrDefault() == null)
                                {
                                    item.IsRefund = true;
                                    item.Lastupdateat = DateTime.Now;
                                }
                            }
                        }
                        else
                        {
                            // An empty incoming list refunds all such local rows and zeroes the
                            // header Total. The dish loop below is then skipped, so these marks
                            // are what the save writes.
                            foreach (var pid in retailList.FindAll(x => (!x.IsFree || x.FreeGoodsId<=0) && x.Quantity != 0 && !x.IsRefund))
                            {
                                pid.IsRefund = true;
                                pid.Lastupdateat = DateTime.Now;
                            }
                            tempCurrSaleTradeInfo.Total = 0;
                        }                        
                        // The synced remark is written to the stored order for its LsNo here,
                        // separately from the full save further down.
                        SetPosSaleOrderRemark(tempCurrSaleTradeInfo.LsNo, tempCurrSaleTradeInfo.remark);                        
                    }
                    else
                    {
                        _log.Info("新订单同步至本地:订单ID:" + tableOrderDetail.id.ToString() + "订单号:" + tableOrderDetail.orderCode + "桌台:" + tableOrderDetail.tableCode + "-" + tableOrderDetail.tableName + "订单状态:" + tableOrderDetail.orderStatus + "支付状态:" + tableOrderDetail.payStatus);
                        // LsNo for a new order comes from this table's processingOrderList entry
                        // for the same orderId when there is one, otherwise from the incoming
                        // orderCode.
                        var processingOrderInfo = tableInfo.processingOrderList.FindAll(x => (x.orderId == orderId)).FirstOrDefault();
                        tempCurrSaleTradeInfo.LsNo = processingOrderInfo != null ? processingOrderInfo.orderCode : tableOrderDetail.orderCode;
                        tempCurrSaleTradeInfo.PosOrderId = tableOrderDetail.id.ToString();
                        tempCurrSaleTradeInfo.TableId = tableInfo.Id;
                        // allocationDate is parsed with DateTime.Parse under the current culture
                        // and becomes the table open time; an empty value uses the current time
                        // instead.
                        if (!string.IsNullOrEmpty(tableOrderDetail.allocationDate))
                        {
                            tempCurrSaleTradeInfo.TableopenAt = DateTime.Parse(tableOrderDetail.allocationDate);
                        }
                        else
                        {
                            tempCurrSaleTradeInfo.TableopenAt = DateTime.Now;
                        }
                        // For a new order, the people count and the header discount come straight
                        // from the incoming order, with null read as 0.
                        tempCurrSaleTradeInfo.PeopleAmount = tableOrderDetail.eatPeople.GetValueOrDefault();
                        tempCurrSaleTradeInfo.DscTotal = tableOrderDetail.discountAmount.GetValueOrDefault();
                        // VIP choice for a new order: a processing entry whose vipId is 0 adopts a
                        // positive incoming vipId and saves it at once through
                        // SetPosSaleOrderInfo. Otherwise the entry's own vipId is kept, with null
                        // read as 0. Without a processing entry, the incoming vipId is used. A
                        // null entry vipId is not equal to 0, so it takes the second path.
                        if (processingOrderInfo != null)
                        {
                            if (processingOrderInfo.vipId == 0 && tableOrderDetail.vipId > 0)
                            {
                                tempCurrSaleTradeInfo.VipID = tableOrderDetail.vipId.GetValueOrDefault();
                                SetPosSaleOrderInfo(tempCurrSaleTradeInfo.LsNo, tempCurrSaleTradeInfo.PosOrderId, tempCurrSaleTradeInfo.VipID, 0, false, false, 0);
                            }
                            else
                            {
                                tempCurrSaleTradeInfo.VipID = processingOrderInfo.vipId.GetValueOrDefault();
                            }
                        }
                        else
                        {
                            tempCurrSaleTradeInfo.VipID = tableOrderDetail.vipId.GetValueOrDefault();
                        }
                    }
                    // Whichever VIP id was chosen is checked with QryVipInYun. A found member
                    // replaces the id, code, name and grade and sets CustType "2". A zero id or a
                    // failed lookup clears the VIP id, code, name, grade and phone. Pricing below
                    // depends on this, since a non-empty VipCode selects the member price path for
                    // each row.
                    bool isZXMember = false;
                    if (tempCurrSaleTradeInfo.VipID > 0)
                    {
                        var zxMemberInfo = QryVipInYun(tempCurrSaleTradeInfo.VipID.ToString());
                        if (zxMemberInfo != null)
                        {
                            isZXMember = true;
                            tempCurrSaleTradeInfo.CustType = "2";
                            tempCurrSaleTradeInfo.VipID = zxMemberInfo.id;
                            tempCurrSaleTradeInfo.VipCode = zxMemberInfo.vipcode;
                            tempCurrSaleTradeInfo.VipName = zxMemberInfo.vipname;
                            PosMemberBC membercontrol = new PosMemberBC();
                            tempCurrSaleTradeInfo.VipType = membercontrol.GetPosMemberGrade(zxMemberInfo.gradeid);
                        }
                    }
                    if (!isZXMember)
                    {
                        tempCurrSaleTradeInfo.VipID = 0;
                        tempCurrSaleTradeInfo.VipCode = "";
                        tempCurrSaleTradeInfo.VipName = "";
                        tempCurrSaleTradeInfo.VipType = new PosMemberGrade();
                        tempCurrSaleTradeInfo.MobilePhone = "";                       
                    }
                    // These id lists decide what happens after the save: printGoods feeds the
                    // kitchen ticket and newStatusGoods the status ticket. newGoods lists every
                    // new line and selects newRetailList for UpdateOrderPlu.
                    List<string> newGoods = new List<string>();//新增商品
                    List<string> printGoods = new List<string>();//需要打印的商品
                    List<string> newStatusGoods = new List<string>();//新状态
                    List<string> changeoutanomout = new List<string>();//修改数量
                    // giveOrderDetails collects gift lines that are isFreeOfCharge but not
                    // posFree. Package component gifts whose package header (same packageCode,
                    // goodsId 0) is posFree are removed from it, so they stay in the normal dish
                    // list next to their header.
                    List<OrderDetail> giveOrderDetails = new List<OrderDetail>();      //第三方赠菜商品          
                    // changeGoodQty maps an incoming line id to the local quantity minus the
                    // incoming quantity, for reused rows whose quantity changed; local 3 and
                    // incoming 1 stores 2. Each entry goes to GetReturnRetailProdInfo after all
                    // rows are rebuilt.
                    Dictionary<string, decimal> changeGoodQty=new Dictionary<string, decimal>();
                    if (tableOrderDetail.dietOrderDetails != null && tableOrderDetail.dietOrderDetails.Count > 0)
                    {
                        giveOrderDetails = tableOrderDetail.dietOrderDetails.FindAll(x => x.isFreeOfCharge && !x.posFree);
                        giveOrderDetails.FindAll(x =>
                        {
                            if (!x.isPackage)
                            {
                                return false;
                            }
                            var tmpPackageGoods = tableOrderDetail.dietOrderDetails.FindAll(y => y.packageCode == x.packageCode && ((y.goodsId).Obj2Int()) == 0).FirstOrDefault();
                            if (tmpPackageGoods != null && tmpPackageGoods.posFree)
                            {
                                return true;
                            }
                            return false;
                        }).ForEach(delegate (OrderDetail item)
                        {
                            {
                                giveOrderDetails.Remove(item);
                            }
                        });
                        // The remaining gift lines are taken out of the incoming detail list, so
                        // the dish loop never builds rows for them. They are reconciled after the
                        // loop against local gift rows, or added as new gift rows.
                        if (giveOrderDetails != null && giveOrderDetails.Count > 0)
                        {
                            giveOrderDetails.ForEach(delegate (OrderDetail item)
                            {
                                {
                                    tableOrderDetail.dietOrderDetails.Remove(item);
                                }
                            });
                        }
                        // Each remaining incoming line becomes one RetailProdInfo appended to
                        // retailList, except package headers missing from the package catalog.
                        // Lines are handled in list order, and a component reads state that its
                        // package header set up earlier in this loop.
                        foreach (var item in tableOrderDetail.dietOrderDetails)
                        {
                            {
                                // A fresh row starts with its coupon fields cleared. For a line
                                // already held locally, it is replaced by the stored row, which
                                // keeps fields such as RetailLocalId and Lastupdateat unless they
                                // are overwritten below.
                                RetailProdInfo retailProdInfo = new RetailProdInfo();
                                retailProdInfo.JHTGCode = "";
                                retailProdInfo.JHTGWayCode = "";
                                retailProdInfo.CoupnDsc = 0;
                                retailProdInfo.CoupnSalePrice = 0;
                                if (exitOrderInLocal)
                                {
                                    // Local rows are matched to incoming lines by OrderRowID equal
                                    // to the numeric line id, so the line id must parse as an
                                    // integer for Convert.ToInt32.
                                    var oldprodInfo = retailList.FindAll(x => x.OrderRowID == Convert.ToInt32(item.id)).FirstOrDefault();
                                    //先检测是否本地已存在的商品
                                    if (oldprodInfo != null)
                                    {
                                        // A status change is recorded for the status ticket. A
                                        // quantity change on anything but a package component is
                                        // recorded with its difference. The stored row is then
                                        // removed and re-appended at the end of this pass, so
                                        // reused rows move behind the rows that are not touched,
                                        // in the order the lines arrive.
                                        if (oldprodInfo.Status != (item.goodsStatus.GetValueOrDefault(2) == 1 ? 3 : 1))
                                        {
                                            newStatusGoods.Add(item.id);
                                        }
                                        if (!oldprodInfo.IsPackageRetail)
                                        {
                                            if (oldprodInfo.Quantity != item.quantity)
                                            {
                                                changeoutanomout.Add(item.id);
                                                changeGoodQty.Add(item.id, oldprodInfo.Quantity - item.quantity.GetValueOrDefault());
                                            }                                            
                                        }
                                        retailList.Remove(oldprodInfo);
                                        retailProdInfo = oldprodInfo;
                                        // When a VIP was adopted but VipID is 0 again after the
                                        // member lookup, the reused row is passed to
                                        // PosCalculate.GetSaleOrPrimeSalePriceAfterNotVip before
                                        // pricing continues.
                                        if (isVipChanged && tempCurrSaleTradeInfo.VipID == 0)
                                        {
                                            PosCalculate.GetSaleOrPrimeSalePriceAfterNotVip(retailProdInfo);
                                        }
                                    }
                                    else
                                    {
                                        // A line not held locally is new. It goes to printing
                                        // unless createdBy starts with POS in any letter case,
                                        // since ToUpper is applied first.
                                        newGoods.Add(item.id);
                                        if (item.createdBy.ToUpper().StartsWith("POS"))
                                        {
                                            _log.Debug("当前新增商品：" + item.goodsId + "-" + item.id + "-" + item.createdBy + ",POS点餐无需打印");
                                        }
                                        else
                                        {
                                            printGoods.Add(item.id);
                                        }
                                    }
                                }
                                else
                                {
                                    newGoods.Add(item.id);
                                    if (item.createdBy.ToUpper().StartsWith("POS"))
                                    {
                                        _log.Debug("当前新增商品：" + item.goodsId + "-" + item.id + "-" + item.createdBy + ",POS点餐无需打印");
                                    }
                                    else
                                    {
                                        printGoods.Add(item.id);
                                    }
                                }
                                // A group coupon with a code copies its code, channel and face
                                // value to the row. CoupnSalePrice feeds the coupon discount near
                                // the end of the loop. A non-empty JHTGCode makes pricing take
                                // salePriceActual from the order instead of the computed member
                                // price.
                                if (item.orderGroupCoupon!=null && !string.IsNullOrEmpty(item.orderGroupCoupon.couponCode))
                                {
                                    retailProdInfo.JHTGCode = item.orderGroupCoupon.couponCode;
                                    retailProdInfo.JHTGWayCode = item.orderGroupCoupon.channel;
                                    retailProdInfo.CoupnSalePrice = item.orderGroupCoupon.faceValue ?? 0;
                                }
                                // A line tied to a gift line records the link on the gift: its own
                                // id is appended after a "|" to the gift's giveDetailId, and for a
                                // package gift also to every other gift line of that package. For
                                // detail id 205, giveDetailId "101" becomes "101|205". Gift
                                // matching later looks for "|205|" in that string plus a trailing
                                // "|".
                                if (!string.IsNullOrEmpty(item.giveDetailId))
                                {
                                    var giveProd = giveOrderDetails.FindAll(x => x.id == item.giveDetailId).FirstOrDefault();
                                    if (giveProd != null)
                                    {
                                        giveProd.giveDetailId += "|" + item.id;
                                        if (giveProd.isPackage)
                                        {
                                            var giveDetails = giveOrderDetails.FindAll(x => x.packageCode == giveProd.packageCode && x.id != giveProd.id);
                                            if (giveDetails != null && giveDetails.Count > 0)
                                            {
                                                giveDetails.ForEach(delegate (OrderDetail x)
                                                {
                                                    x.giveDetailId += "|" + item.id;
                                                });

                                            }
                                        }
                                    }
                                }
                                if (transTerminal > 0)
                                {
                                    retailProdInfo.TransTerminal = transTerminal;
                                }
                                // isChangedPrice is true for a changePrice line, or for a POS
                                // price change that is not a received-amount change. It later
                                // selects the order's salePrice over the catalog price, and it is
                                // narrowed again after pricing.
                                retailProdInfo.isChangedPrice = (item.changePrice || (item.posChangePrice && !item.posChangeReceivedAmount));
                                retailProdInfo.IsFree = item.posFree;
                                // posDiscountRate -1 and null both read as 100, meaning no
                                // discount. Any other value, such as 85, is the percentage applied
                                // later to changed-price lines.
                                retailProdInfo.DscRate = item.posDiscountRate==-1?100:(item.posDiscountRate??100);
                                if (!item.posChangeReceivedAmount&& item.posActualPrice>0)
                                {
                                    retailProdInfo.SalePrice = (decimal)item.posActualPrice;
                                }
                                // Status uses the same mapping as the comparison above:
                                // goodsStatus 1 gives 3, and everything else gives 1.
                                retailProdInfo.Status = (item.goodsStatus.GetValueOrDefault(2) == 1 ? 3 : 1);
                                retailProdInfo.OrderRowID = Convert.ToInt32(item.id);
                                retailProdInfo.DscTotal = 0;
                                retailProdInfo.isTiWeight = item.amountGoods;
                                retailProdInfo.BarCode = item.amountCode;
                                // Only a row without a timestamp takes marketTime, so reused local
                                // rows keep their original Lastupdateat.
                                if (retailProdInfo.Lastupdateat == DateTime.MinValue)
                                {
                                    retailProdInfo.Lastupdateat = Convert.ToDateTime(item.marketTime);
                                }
                                // A package header's row takes packageId as GoodsId and
                                // packageCode as both RetailLocalId and DetailLocalCode. Component
                                // rows and the gift logic find the header through these values.
                                if (item.isPackage)
                                {
                                    if ((item.goodsId).Obj2Int() == 0)
                                    {
                                        retailProdInfo.GoodsId = Convert.ToInt32(item.packageId);
                                        retailProdInfo.GoodsName = item.goodsName;
                                        retailProdInfo.IsPackage = true;
                                        retailProdInfo.Quantity = item.quantity.GetValueOrDefault();
                                        retailProdInfo.RetailLocalId = item.packageCode;
                                        retailProdInfo.DetailLocalCode = item.packageCode;
                                        // The old component list is deep-copied before GoodTemps
                                        // is rebuilt from this order's component lines. That lets
                                        // each component's DetailId be carried over by goods id.
                                        List<GoodTemp> copyGoodTemps = JsonUtil.DeepCopy(retailProdInfo.GoodTemps);
                                        retailProdInfo.GoodTemps = new List<GoodTemp>();
                                        // Components are the incoming lines with the same
                                        // packageCode and a non-zero goodsId. Those missing from
                                        // the local Goodses catalog are left out of GoodTemps.
                                        var goodTemps = tableOrderDetail.dietOrderDetails.FindAll(v => v.packageCode == retailProdInfo.RetailLocalId && (Convert.ToInt32(v.goodsId) != 0));
                                        if (goodTemps != null && goodTemps.Count > 0)
                                        {
                                            foreach (var temp in goodTemps)
                                            {
                                                var tmpgood = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(o => o.id == Convert.ToInt32(temp.goodsId)).FirstOrDefault();
                                                if (tmpgood != null)
                                                {
                                                    GoodTemp gt = new GoodTemp(tmpgood);
                                                    gt.ParterRetailLocalId = retailProdInfo.RetailLocalId;
                                                    gt.Memprice = 0;
                                                    gt.Memprice2 = 0;
                                                    gt.Memprice3 = 0;
                                                    // Component quantity and add price are stored per
                                                    // package. For a header quantity of 2 and a
                                                    // component line of 4 with packageAddAmount 6,
                                                    // Quantity is 2 and AddPrice is 3. A header quantity
                                                    // of 0 divides by 1.
                                                    gt.Quantity = (Convert.ToDecimal(temp.quantity)) / (retailProdInfo.Quantity == 0 ? 1 : retailProdInfo.Quantity);
                                                    gt.RetailLocalId = String.IsNullOrEmpty(gt.RetailLocalId) ? Guid.NewGuid().ToString() : gt.RetailLocalId;
                                                    gt.Id = tmpgood.id;
                                                    gt.AddPrice = (temp.packageAddAmount ?? 0) / (retailProdInfo.Quantity == 0 ? 1 : retailProdInfo.Quantity);
                                                    gt.posOrderRowId = Convert.ToInt32(temp.id);
                                                    gt.CodeId = temp.packageGroupId.GetValueOrDefault();
                                                    // A new corrRetailLocalId is written both to the
                                                    // GoodTemp and to the incoming component line. The
                                                    // component's own row copies it when the loop
                                                    // reaches that line. This links the package entry
                                                    // and the component row only when the header comes
                                                    // before the component in the list.
                                                    temp.corrRetailLocalId = Guid.NewGuid().ToString();
                                                    gt.corrRetailLocalId = temp.corrRetailLocalId;
                                                    if (copyGoodTemps != null && copyGoodTemps.Count > 0)
                                                    {
                                                        var detail = copyGoodTemps.Where(x => x.Id == tmpgood.id).FirstOrDefault();
                                                        if (detail != null)
                                                        {
                                                            gt.DetailId = detail.DetailId;
                                                        }
                                                    }
                                                    gt.isPricetag = tmpgood.ispricetag ?? false;
                                                    gt.StandardName = tmpgood.standardname;
                                                    // The display name adds the standard name in
                                                    // brackets unless it is empty or "0": goodsname Tea
                                                    // with standardname Large gives Tea(Large), and with
                                                    // "0" just Tea.
                                                    gt.ProdName = (String.IsNullOrEmpty(tmpgood.standardname) || (!String.IsNullOrEmpty(tmpgood.standardname) && tmpgood.standardname.Equals("0"))) ? tmpgood.goodsname : tmpgood.goodsname + "(" + tmpgood.standardname + ")";
                                                    retailProdInfo.GoodTemps.Add(gt);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A package component's row is marked IsPackageRetail and
                                        // points at its header through ParentRetailLocalId and
                                        // DetailLocalCode, both set to the packageCode. Its
                                        // DetailId comes from a row in retailList whose
                                        // RetailLocalId is that packageCode, when one is there at
                                        // this point.
                                        retailProdInfo.GoodsId = Convert.ToInt32(Convert.ToInt32(item.goodsId));
                                        retailProdInfo.Quantity = item.quantity.GetValueOrDefault();
                                        retailProdInfo.GoodsName = item.goodsName;
                                        retailProdInfo.IsPackageRetail = true;
                                        retailProdInfo.RetailLocalId = String.IsNullOrEmpty(retailProdInfo.RetailLocalId) ? Guid.NewGuid().ToString() : retailProdInfo.RetailLocalId;
                                        retailProdInfo.ParentRetailLocalId = item.packageCode;
                                        retailProdInfo.IsPackage = false;
                                        retailProdInfo.corrRetailLocalId = item.corrRetailLocalId;
                                        retailProdInfo.DetailLocalCode = item.packageCode;
                                        var prodInfo = retailList.FindAll(x => x.RetailLocalId == item.packageCode).FirstOrDefault();
                                        if (prodInfo != null && prodInfo.GoodTemps != null && prodInfo.GoodTemps.Count > 0)
                                        {
                                            var tmpGood = prodInfo.GoodTemps.FindAll(x => x.Id == retailProdInfo.GoodsId).FirstOrDefault();
                                            if (tmpGood != null)
                                            {
                                                retailProdInfo.DetailId = tmpGood.DetailId;
                                            }
                                        }
                                        // flavor_price is the per-unit spec surcharge:
                                        // specAddAmount 6 over quantity 3 gives 2, and quantity 0
                                        // gives 0. The pricing blocks below recompute it the same
                                        // way.
                                        retailProdInfo.flavor_price = item.quantity.GetValueOrDefault() == 0 ? 0 : ((item.specAddAmount ?? 0) / item.quantity.GetValueOrDefault());
                                        if (!string.IsNullOrEmpty(item.specDescJson))
                                        {
                                            retailProdInfo.GoodsSpecs = GetGoodsSpec(item.specDescJson);
                                            retailProdInfo.Taste = String.Join(",", retailProdInfo.GoodsSpecs.Select(x => x.goodsspectype));
                                        }
                                    }
                                }
                                else
                                {
                                    // For a plain dish, a new RetailLocalId is generated only when
                                    // the row has none.
                                    retailProdInfo.RetailLocalId = String.IsNullOrEmpty(retailProdInfo.RetailLocalId) ? Guid.NewGuid().ToString() : retailProdInfo.RetailLocalId;
                                    retailProdInfo.GoodsId = Convert.ToInt32(item.goodsId);
                                    retailProdInfo.GoodsName = item.goodsName;
                                    retailProdInfo.Quantity = item.quantity.GetValueOrDefault();
                                    retailProdInfo.IsPackage = false;
                                }
                                // Package headers take their prices and unit from the package
                                // catalog. A header not found there is skipped by continue, which
                                // also bypasses the append, so a reused row removed above stays
                                // out of retailList.
                                var goods = new Goods();
                                if (retailProdInfo.IsPackage)
                                {
                                    var package = new Package();
                                    var packageItem = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Where(o => o.id == retailProdInfo.GoodsId).FirstOrDefault();
                                    if (packageItem != null)
                                    {
                                        package = JsonUtil.CopyToT(packageItem, new Package());
                                        retailProdInfo.SalePrice = Convert.ToDecimal(package.saleprice);
                                        retailProdInfo.PrimeSalePrice = Convert.ToDecimal(package.saleprice);
                                        retailProdInfo.UnitName = package.goodsUnitName;
                                    }
                                    else
                                    {
                                        if (!retailProdInfo.IsPackageRetail)
                                        {
                                            continue;
                                        }
                                    }
                                }
                                else
                                {
                                    // Other rows look up the goods catalog. An uncoded line whose
                                    // GoodsId equals UncodedGoods.id uses that shared catalog
                                    // entry, after writing this line's salePrice and goodsName
                                    // onto it.
                                    belbebex.pos.goods.models.Item tempGood = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(o => o.id == retailProdInfo.GoodsId).FirstOrDefault();
                                    if (tempGood == null && item.isNoCode && CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.id == retailProdInfo.GoodsId)
                                    {
                                        tempGood = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods;
                                        tempGood.saleprice = item.salePrice.GetValueOrDefault();
                                        tempGood.goodsname = item.goodsName;
                                    }
                                    if (tempGood != null)
                                    {
                                        goods = JsonUtil.CopyToT(tempGood, new Goods());
                                        // A changed-price line takes the order's salePrice as both
                                        // prices; otherwise the catalog saleprice is used. Name,
                                        // unit, code and price-tag flag are refreshed from the
                                        // catalog.
                                        if (retailProdInfo.isChangedPrice)
                                        {
                                            retailProdInfo.SalePrice = Convert.ToDecimal(item.salePrice);
                                            retailProdInfo.PrimeSalePrice = Convert.ToDecimal(item.salePrice);
                                        }
                                        else
                                        {
                                            retailProdInfo.SalePrice = Convert.ToDecimal(goods.saleprice);
                                            retailProdInfo.PrimeSalePrice = Convert.ToDecimal(tempGood.saleprice);
                                        }
                                        retailProdInfo.UnitName = goods.goodsunitname;
                                        retailProdInfo.GoodsCode = goods.goodscode;
                                        retailProdInfo.IsPricetag = goods.ispricetag ?? false;
                                        retailProdInfo.GoodsName = (String.IsNullOrEmpty(goods.standardname) || (!String.IsNullOrEmpty(goods.standardname) && goods.standardname.Equals("0"))) ? goods.goodsname : goods.goodsname + "(" + goods.standardname + ")";
                                    }
                                }
                                // From here on, IsFree follows isFreeOfCharge and replaces the
                                // posFree value set earlier. A posFree line is handled on its own
                                // after the total is computed.
                                retailProdInfo.IsFree = item.isFreeOfCharge;
                                // Rows that are not package components look up GoodsId in Goodses,
                                // with the same uncoded fallback, and get promotion, member
                                // pricing and SalePriceActual. Package components look up their
                                // GoodsId in Packages instead. A row found in neither keeps its
                                // earlier prices.
                                if (!retailProdInfo.IsPackageRetail)
                                {
                                    var goodses = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(o => o.id == retailProdInfo.GoodsId).FirstOrDefault();
                                    if (goodses == null && item.isNoCode && CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.id == retailProdInfo.GoodsId)
                                    {
                                        goodses = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods;
                                        goodses.saleprice = item.salePrice.GetValueOrDefault();
                                        goodses.goodsname = item.goodsName;
                                    }
                                    if (goodses != null)
                                    {
                                        GoodTemp goodTemp = new GoodTemp(goodses);
                                        // CheckPromotion receives whether a VIP is set, a
                                        // non-package flag, whether the goods is weighed with
                                        // PriceType 0, the VIP grade, and whether the line carries
                                        // a group coupon.
                                        retailProdInfo.PromotionInfo = _tradeProdBc.CheckPromotion(goodTemp.Id, tempCurrSaleTradeInfo.VipID > 0, false, goodTemp.Toweigh == 1 && goodTemp.PriceType == 0, tempCurrSaleTradeInfo.VipType, !(item.orderGroupCoupon==null || string.IsNullOrEmpty(item.orderGroupCoupon.couponCode)));
                                        retailProdInfo.PackageNotice = goodTemp.PackageNotice;
                                        retailProdInfo.IsPricetag = goodTemp.isPricetag;
                                        retailProdInfo.flavor_price = item.quantity.GetValueOrDefault() == 0 ? 0 : ((item.specAddAmount ?? 0) / item.quantity.GetValueOrDefault());
                                        retailProdInfo.SalePrice = retailProdInfo.PrimeSalePrice;
                                        retailProdInfo.IsDiscOpen = goodTemp.IsDscOpen;
                                        retailProdInfo.GoodsCode = goodTemp.GoodScode;
                                        string vipstr = "";
                                        // SalePriceActual is chosen in this order. A POS price
                                        // change that is not a received-amount change uses
                                        // posSalePrice, when one is given. A line without
                                        // changePrice uses salePriceActual if it has a coupon
                                        // code, else the controller's member-aware price, which
                                        // also fills vipstr. A changePrice line uses salePrice. A
                                        // posSalePrice of -1 counts as absent.
                                        if (item.posChangePrice && !item.posChangeReceivedAmount && (item.posSalePrice ?? -1) != -1)
                                        {
                                            retailProdInfo.SalePriceActual = (decimal)item.posSalePrice;
                                        }
                                        else if (!item.changePrice)
                                        {
                                            //有代金券等特殊订单需直接取salePrice促销那一块不适用特殊订单
                                            if (!string.IsNullOrEmpty(retailProdInfo.JHTGCode))
                                            {
                                                retailProdInfo.SalePriceActual = item.salePriceActual.GetValueOrDefault();
                                            }
                                            else
                                            {
                                                retailProdInfo.SalePriceActual = _newOrderMainController.GetGoodsSalepriceactual(retailProdInfo.GoodsId, tempCurrSaleTradeInfo.VipType, tempCurrSaleTradeInfo.VipCode, goodTemp, ref vipstr);
                                            }
                                        }
                                        else
                                        {
                                            retailProdInfo.SalePriceActual = item.salePrice.GetValueOrDefault();
                                        }
                                        // The chosen unit price is rounded to 2 places away from
                                        // zero before the surcharge is added: 12.345 with
                                        // flavor_price 2 gives 14.35.
                                        retailProdInfo.SalePriceActual = Math.Round(retailProdInfo.SalePriceActual, 2, MidpointRounding.AwayFromZero) + retailProdInfo.flavor_price;
                                        retailProdInfo.VipPrice = vipstr;
                                    }
                                }
                                else
                                {
                                    // In this branch, each GoodTemp's AddPrice is summed into
                                    // packageSaleAmount and also added onto PrimeSalePrice, and
                                    // the sum is passed to the member price call. A base of 30
                                    // with add prices 3 and 2 gives 35.
                                    var package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Where(o => o.id == retailProdInfo.GoodsId).FirstOrDefault();
                   
                                    if (package != null)
                                    {
                                        GoodTemp goodTemp = new GoodTemp(package);
                                        retailProdInfo.PromotionInfo = _tradeProdBc.CheckPromotion(goodTemp.Id, tempCurrSaleTradeInfo.VipID > 0, true, goodTemp.Toweigh == 1 && goodTemp.PriceType == 0, tempCurrSaleTradeInfo.VipType, !(item.orderGroupCoupon == null || string.IsNullOrEmpty(item.orderGroupCoupon.couponCode)));
                                        retailProdInfo.IsDiscOpen = goodTemp.IsDscOpen;
                                        retailProdInfo.PackageNotice = goodTemp.PackageNotice;
                                        retailProdInfo.IsPricetag = goodTemp.isPricetag;
                                        retailProdInfo.IsPackage = goodTemp.IsPackage;
                                        retailProdInfo.flavor_price = item.quantity.GetValueOrDefault() == 0 ? 0 : ((item.specAddAmount ?? 0) / item.quantity.GetValueOrDefault());
                                        decimal packageSaleAmount = 0;
                                        if (retailProdInfo.GoodTemps != null && retailProdInfo.GoodTemps.Count > 0)
                                        {
                                            foreach (var tempGood in retailProdInfo.GoodTemps)
                                            {
                                                packageSaleAmount += tempGood.AddPrice;
                                                retailProdInfo.PrimeSalePrice += tempGood.AddPrice;
                                            }
                                        }
                                        retailProdInfo.SalePrice = retailProdInfo.PrimeSalePrice;
                                        string vipstr = "";
                                        if (item.posChangePrice && !item.posChangeReceivedAmount && (item.posSalePrice ?? -1) != -1)
                                        {
                                            retailProdInfo.SalePriceActual = (decimal)item.posSalePrice;
                                        }
                                        else if (!item.changePrice)
                                        {
                                            //有代金券等特殊订单需直接取salePrice促销那一块不适用特殊订单
                                            if (!string.IsNullOrEmpty(retailProdInfo.JHTGCode))
                                            {
                                                retailProdInfo.SalePriceActual = item.salePriceActual.GetValueOrDefault();
                                            }
                                            else
                                            {
                                                retailProdInfo.SalePriceActual = _newOrderMainController.GetGoodsSalepriceactual(retailProdInfo.GoodsId, tempCurrSaleTradeInfo.VipType, tempCurrSaleTradeInfo.VipCode, goodTemp, ref vipstr, packageSaleAmount);
                                            }
                                        }
                                        else
                                        {
                                            retailProdInfo.SalePriceActual = item.salePrice.GetValueOrDefault();
                                        }
                                        retailProdInfo.SalePriceActual = Math.Round(retailProdInfo.SalePriceActual, 2, MidpointRounding.AwayFromZero) + retailProdInfo.flavor_price;
                                        retailProdInfo.VipPrice = vipstr;
                                    }
                                }
                                // With a member code set, SalePrice is rebuilt from
                                // SalePriceActual: without the surcharge for dishes, with it for
                                // packages. SetRelayVipPrice gets the surcharge-free price.
                                // VipDscPrice is the gap between the prime-price amount and the
                                // sale-price amount, both from Barcode13WeightCodeDeal. Without a
                                // member, that discount is 0.
                                if (!string.IsNullOrEmpty(tempCurrSaleTradeInfo.VipCode))
                                {
                                    if (!retailProdInfo.IsPackage)
                                    {
                                        retailProdInfo.SalePrice = retailProdInfo.SalePriceActual - retailProdInfo.flavor_price;
                                    }
                                    else
                                    {
                                        retailProdInfo.SalePrice = retailProdInfo.SalePriceActual;
                                    }
                                    if (isVipChanged)
                                    {
                                        retailProdInfo.MljTotal = 0;
                                    }
                                    retailProdInfo.SetRelayVipPrice(tempCurrSaleTradeInfo.VipType, (retailProdInfo.SalePriceActual - retailProdInfo.flavor_price));
                                    retailProdInfo.VipDscPrice = 
                                        PosCalculate.Barcode13WeightCodeDeal(retailProdInfo.PrimeSalePrice, retailProdInfo.Quantity, retailProdInfo.isWeightCode13, retailProdInfo.isAmountCode, retailProdInfo.Total) -
                                        PosCalculate.Barcode13WeightCodeDeal(retailProdInfo.SalePrice, retailProdInfo.Quantity, retailProdInfo.isWeightCode13, retailProdInfo.isAmountCode, retailProdInfo.Total);
                                }
                                else
                                {
                                    //未指定会员时取销售价
                                    retailProdInfo.SalePrice = retailProdInfo.SalePrice;
                                    retailProdInfo.VipDscPrice = 0;

                                }
                                // Package components carry no money of their own: their prices,
                                // totals, member prices and discounts are zeroed here, leaving the
                                // amount on the package header's row.
                                if (retailProdInfo.IsPackageRetail)
                                {
                                    retailProdInfo.SalePrice = 0;
                                    retailProdInfo.SalePriceActual = 0;
                                    retailProdInfo.DscTotal = 0;
                                    retailProdInfo.Total = 0;
                                    retailProdInfo.PrimeSalePrice = 0;
                                    retailProdInfo.PreTotal = 0;
                                    retailProdInfo.PreDscTotal = 0;
                                    retailProdInfo.Vip1Price = 0;
                                    retailProdInfo.Vip2Price = 0;
                                    retailProdInfo.Vip3Price = 0;
                                    retailProdInfo.Vip4Price = 0;
                                    retailProdInfo.Vip5Price = 0;
                                    retailProdInfo.VipDscPrice = 0;
                                    retailProdInfo.HandDscTotal = 0;
                                    retailProdInfo.MljTotal = 0;
                                }
                                // An uncoded line without an active POS price change sells at its
                                // SalePrice, which replaces the computed SalePriceActual.
                                if (item.isNoCode && (!item.posChangePrice || item.posChangeReceivedAmount))
                                {
                                    retailProdInfo.SalePriceActual = retailProdInfo.SalePrice;
                                }
                                // A received-amount change fixes the row total at posActualPrice
                                // and derives the unit prices from it. Total 30, flavor_price 1
                                // and quantity 2 give SalePrice 14 and SalePriceActual 15, with
                                // changedPriceType 3. VipDscPrice becomes the prime-price amount
                                // plus the rounded surcharge, minus this total.
                                if (item.posChangeReceivedAmount)
                                {
                                    //本订单商品改价
                                    retailProdInfo.IsChange = true;
                                    retailProdInfo.Total = retailProdInfo.changedPrice = item.posActualPrice.GetValueOrDefault();
                                    retailProdInfo.changedPriceType = 3;//不受影响商品改单改价
                                    retailProdInfo.MljTotal = 0;
                                    retailProdInfo.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(retailProdInfo.PrimeSalePrice, retailProdInfo.Quantity, retailProdInfo.isWeightCode13, retailProdInfo.isAmountCode, retailProdInfo.Total) + ((retailProdInfo.flavor_price * retailProdInfo.Quantity).DecRound(2)) - retailProdInfo.Total;
                                    retailProdInfo.SalePrice = (((retailProdInfo.Total - retailProdInfo.flavor_price * retailProdInfo.Quantity) / retailProdInfo.Quantity).DecRound(2));
                                    retailProdInfo.SalePriceActual = ((retailProdInfo.Total / retailProdInfo.Quantity).DecRound(2));
                                }
                                else
                                {
                                    // A changed price with posSalePrice sets SalePrice, Gaijiahou
                                    // and changedPrice to that price, with type 1. It records the
                                    // prime-versus-sale gap as both VipDscPrice and DscTotal. It
                                    // then applies DscRate to SalePriceActual when the rate is
                                    // below 100.
                                    if (retailProdInfo.isChangedPrice && (item.posSalePrice ?? -1) != -1)
                                    {
                                        //本订单商品改价
                                        retailProdInfo.IsChange = true;
                                        retailProdInfo.Gaijiahou = retailProdInfo.SalePrice = retailProdInfo.changedPrice = (decimal)item.posSalePrice;
                                        retailProdInfo.changedPriceType = 1;
                                        retailProdInfo.VipDscPrice =
                                        PosCalculate.Barcode13WeightCodeDeal(retailProdInfo.PrimeSalePrice, retailProdInfo.Quantity, retailProdInfo.isWeightCode13, retailProdInfo.isAmountCode, retailProdInfo.Total) -
                                        PosCalculate.Barcode13WeightCodeDeal(retailProdInfo.SalePrice, retailProdInfo.Quantity, retailProdInfo.isWeightCode13, retailProdInfo.isAmountCode, retailProdInfo.Total);
                                        retailProdInfo.DscTotal = retailProdInfo.VipDscPrice;
                                        if (retailProdInfo.DscRate < 100)
                                        {
                                            retailProdInfo.IsDsc = true;
                                            // DscRate applies to the price without the surcharge,
                                            // which is then added back. SalePriceActual 22,
                                            // flavor_price 2 and rate 80 give 20 × 80 / 100 + 2 =
                                            // 18.
                                            retailProdInfo.SalePriceActual = (retailProdInfo.SalePriceActual - retailProdInfo.flavor_price) * retailProdInfo.DscRate / 100 + retailProdInfo.flavor_price;
                                        }
                                    }
                                    else if (retailProdInfo.isChangedPrice && retailProdInfo.DscRate < 100)
                                    {
                                        //本订单商品改价
                                        retailProdInfo.IsChange = true;
                                        // A changed-price line without posSalePrice but with a
                                        // discount below 100 records the rate itself as
                                        // changedPrice, with type 2, and discounts SalePriceActual
                                        // the same way.
                                        retailProdInfo.changedPriceType = 2;
                                        retailProdInfo.changedPrice = retailProdInfo.DscRate;
                                        retailProdInfo.IsDsc = true;
                                        retailProdInfo.SalePriceActual = (retailProdInfo.SalePriceActual - retailProdInfo.flavor_price) * retailProdInfo.DscRate / 100 + retailProdInfo.flavor_price;
                                    }
                                }
                                // After pricing, isChangedPrice stays true only when posSalePrice
                                // was supplied.
                                retailProdInfo.isChangedPrice = retailProdInfo.isChangedPrice && ((item.posSalePrice ?? -1) != -1);
                                // Taste starts as the plain specDesc. It is replaced by the joined
                                // goodsspectype values when specDescJson is present, which the
                                // earlier pass fills from specDesc when it was missing.
                                retailProdInfo.Taste = item.specDesc;
                                if (!string.IsNullOrEmpty(item.specDescJson))
                                {
                                    retailProdInfo.GoodsSpecs = GetGoodsSpec(item.specDescJson);
                                    retailProdInfo.Taste = String.Join(",", retailProdInfo.GoodsSpecs.Select(x => x.goodsspectype));
                                }
                                // Except for received-amount changes, whose Total is already
                                // fixed, Total is unit price times quantity rounded away from
                                // zero: 14.35 × 3 = 43.05.
                                if (!item.posChangeReceivedAmount)
                                {
                                    retailProdInfo.Total = Math.Round(retailProdInfo.SalePriceActual * retailProdInfo.Quantity, 2, MidpointRounding.AwayFromZero);
                                }
                                //离线赠菜优惠总金额为0
                                if (item.posFree)
                                {
                                    // A posFree line keeps only the surcharge as its Total and
                                    // puts the rest into DscTotal. SalePriceActual 14,
                                    // flavor_price 2 and quantity 3 give DscTotal 36 and Total 6.
                                    // Discount fields are reset and IsChange is set.
                                    retailProdInfo.DscTotal = ((retailProdInfo.SalePriceActual - retailProdInfo.flavor_price) * retailProdInfo.Quantity);
                                    retailProdInfo.Total = retailProdInfo.flavor_price * retailProdInfo.Quantity;
                                    retailProdInfo.DscFlag = "0";
                                    retailProdInfo.MljTotal = 0;
                                    retailProdInfo.DscRate = 100;
                                    retailProdInfo.DscZhengDan = 0;
                                    retailProdInfo.DscQuantity = 0;
                                    retailProdInfo.SalePriceActual = retailProdInfo.flavor_price;
                                    retailProdInfo.IsChange = true;
                                }
                                // The line remark is appended after a comma to any Description the
                                // row already holds: "less salt" added to "no ice" gives "no
                                // ice,less salt".
                                if (!string.IsNullOrEmpty(item.remark))
                                {
                                    if (!string.IsNullOrEmpty(retailProdInfo.Description))
                                    {
                                        retailProdInfo.Description = retailProdInfo.Description + "," + item.remark;
                                    }
                                    else
                                    {
                                        retailProdInfo.Description = item.remark;
                                    }
                                }
                                // The coupon discount is SalePrice minus the coupon's face value,
                                // and for a package also minus the summed component add prices.
                                // SalePrice 50 with face value 40 gives 10; with add prices
                                // totalling 5, it gives 5.
                                if (item.orderGroupCoupon != null && !string.IsNullOrEmpty(item.orderGroupCoupon.couponCode))
                                {
                                    if (retailProdInfo.IsPackage && retailProdInfo.GoodTemps!=null)
                                    {
                                        decimal gtAddSaleAmount = retailProdInfo.GoodTemps.Sum(x => x.AddPrice);
                                        retailProdInfo.CoupnDsc = retailProdInfo.SalePrice - gtAddSaleAmount - retailProdInfo.CoupnSalePrice;
                                    }
                                    else
                                    {
                                        retailProdInfo.CoupnDsc = retailProdInfo.SalePrice - retailProdInfo.CoupnSalePrice;
                                    }
                                }
                                // Lines without an order-mode terminal from above are marked
                                // as 1.
                                if (transTerminal <= 0)
                                    retailProdInfo.TransTerminal = 1;
                                // The row is appended last so it sits at the end of retailList
                                // when UpdateOrderPlu runs.
                                retailList.Add(retailProdInfo);
                                // A new FrmNewMainController is built for each row, taking
                                // retailList and the header by ref. The null check that follows
                                // covers the list after construction.
                                var orderPlugView = new FrmNewMainController(_tradeProdBc, null, ref retailList, ref tempCurrSaleTradeInfo);
                                if (retailList != null)
                                {
                                    List<RetailProdInfo> newRetailList = new List<RetailProdInfo>();
                                    if (newGoods.Count > 0)
                                    {
                                        newRetailList = retailList.FindAll(x => newGoods.Contains(x.OrderRowID.ToString())||x.FreeGoodsId>0 && x.OrderRowID==0);
                                    }
                                    // UpdateOrderPlu runs once for each dish as soon as it is
                                    // appended. It works on the last index (Count - 1), so the row
                                    // just added must stay at the end of retailList until this
                                    // call returns. newRetailList holds the rows whose OrderRowID
                                    // is one of the newGoods ids, plus local gift rows
                                    // that have no order row yet (FreeGoodsId > 0 and OrderRowID
                                    // 0).
                                    orderPlugView.UpdateOrderPlu(retailProdInfo.GoodsId, true, retailList.Count - 1, retailList, tempCurrSaleTradeInfo.VipType, newRetailList);
                                }
                            }
                        }
                        //新增商品后重设修改数据商品数量
                        foreach (var goodsInfo in changeGoodQty)
                        {
                            // Quantity changes are applied only after every row has been rebuilt.
                            // Each reused row is looked up again by OrderRowID, then its stored
                            // difference and whether a VIP is set are passed to
                            // GetReturnRetailProdInfo.
                            RetailProdInfo retailInfo = retailList.Find(x => x.OrderRowID == Convert.ToInt32(goodsInfo.Key));
                            GetReturnRetailProdInfo(retailInfo, goodsInfo.Value, retailList, tempCurrSaleTradeInfo.VipID>0);
                        }
                        // Both per-row wipe-out steps run over the list before CalTotal, which
                        // then fills the header totals through ref.
                        PosCalculate.BarcodeSingleWipeOutAmount(retailList);
                        PosCalculate.SingleWipeOutAmount(retailList);
                        PosCalculate.CalTotal(true, retailList, ref tempCurrSaleTradeInfo);
                    }
                    // isSavedToLocal records whether either save attempt succeeded. The table tile
                    // update and all printing depend on it.
                    bool isSavedToLocal = false;
                    // Saving and printing run when there are rows or gift lines; an order with
                    // neither writes nothing.
                    if ((retailList != null && retailList.Count > 0) || (giveOrderDetails != null && giveOrderDetails.Count > 0))
                    {                        
                        PosPrintUtil.PosPrintController printHelper = new PosPrintUtil.PosPrintController();
                        // Local gift rows (not components, IsFree, FreeGoodsId above 0, not
                        // refunded) are reconciled with the incoming gift lines. Each is matched
                        // through its parent row and synced to the gift line's quantity, id,
                        // status and specs, or marked refunded when no gift line matches. A gift
                        // row whose parent row is not found is left unchanged.
                        List<RetailProdInfo> freeGoodssList = retailList.FindAll(x => (!x.IsPackageRetail && x.IsFree && x.FreeGoodsId > 0 && !x.IsRefund));
                        if (freeGoodssList != null && freeGoodssList.Count > 0)
                        {
                            foreach (var prodInfo in freeGoodssList)
                            {
                                RetailProdInfo parentProdInfo = retailList.FindAll(x => x.RetailLocalId == prodInfo.ParentRetailLocalId).FirstOrDefault();
                                if (parentProdInfo != null)
                                {
                                    // A gift line matches on goods id (packageId for a package
                                    // header), must not be refunded, and must either have no
                                    // giveDetailId or list the parent's OrderRowID in it. With
                                    // giveDetailId "101|205" and parent OrderRowID 205, the test
                                    // looks for "|205|" in "101|205|" and matches; only ids
                                    // appended after a "|" can match.
                                    OrderDetail give = giveOrderDetails.FindAll(x => (x.isPackage && (x.goodsId).Obj2Int() == 0 ? x.packageId : x.goodsId) == prodInfo.GoodsId.ToString()
                                    && (string.IsNullOrEmpty(x.giveDetailId) || (!string.IsNullOrEmpty(x.giveDetailId) && ((x.giveDetailId) + "|").Contains("|" + (parentProdInfo.OrderRowID).ToString() + "|")))
                                    && !x.isRefund
                                    ).FirstOrDefault();
                                    if (give != null)
                                    {
                                        // diffQty is the local gift quantity minus the incoming
                                        // one, taken before the quantity is overwritten.
                                        decimal diffQty = prodInfo.Quantity - give.quantity.GetValueOrDefault();
                                        prodInfo.Quantity = give.quantity.GetValueOrDefault();
                                        prodInfo.OrderRowID = Convert.ToInt32(give.id);
                                        if (prodInfo.Status != (give.goodsStatus.GetValueOrDefault(2) == 1 ? 3 : 1))
                                        {
                                            newStatusGoods.Add(prodInfo.OrderRowID.ToString());
                                        }
                                        prodInfo.Status = (give.goodsStatus.GetValueOrDefault(2) == 1 ? 3 : 1);
                                        if (prodInfo.Lastupdateat == DateTime.MinValue)
                                        {
                                            prodInfo.Lastupdateat = Convert.ToDateTime(give.marketTime);
                                        }
                                        if (!string.IsNullOrEmpty(give.specDescJson))
                                        {
                                            prodInfo.GoodsSpecs = GetGoodsSpec(give.specDescJson);
                                            prodInfo.Taste = String.Join(",", prodInfo.GoodsSpecs.Select(x => x.goodsspectype));
                                            prodInfo.SalePriceActual = give.specAddAmount.GetValueOrDefault();
                                            prodInfo.Total = give.specAddAmount.GetValueOrDefault();
                                        }
                                        // For a package gift, each component row found by parent
                                        // reference or RetailLocalId takes quantity, id, status
                                        // and specs from its matching component gift line. The
                                        // package's GoodTemps entry gets the line id and a new
                                        // corrRetailLocalId, shared with the component row.
                                        if (prodInfo.IsPackage)
                                        {
                                            foreach (var giveDetail in retailList.FindAll(x => x.IsPackageRetail && (x.ParentRetailLocalId == prodInfo.DetailLocalCode || x.RetailLocalId == prodInfo.RetailLocalId) && !x.IsRefund))
                                            {
                                                var giveGoods = giveOrderDetails.FindAll(x => (x.isPackage && (x.goodsId).Obj2Int() == 0 ? x.packageId : x.goodsId) == giveDetail.GoodsId.ToString()
                                                    && (string.IsNullOrEmpty(x.giveDetailId) || (!string.IsNullOrEmpty(x.giveDetailId) && ((x.giveDetailId) + "|").Contains("|" + (parentProdInfo.OrderRowID).ToString() + "|")))
                                                    ).FirstOrDefault();
                                                if (giveGoods != null)
                                                {
                                                    giveDetail.Quantity = giveGoods.quantity.GetValueOrDefault();
                                                    giveDetail.OrderRowID = Convert.ToInt32(giveGoods.id);
                                                    giveDetail.Status = (giveGoods.goodsStatus.GetValueOrDefault(2) == 1 ? 3 : 1);
                                                    var tmpGoodTemp = prodInfo.GoodTemps.FindAll(x => x.Id == giveDetail.GoodsId).FirstOrDefault();
                                                    if (tmpGoodTemp != null)
                                                    {
                                                        tmpGoodTemp.posOrderRowId = Convert.ToInt32(giveGoods.id);
                                                        tmpGoodTemp.corrRetailLocalId = Guid.NewGuid().ToString();
                                                        giveDetail.corrRetailLocalId = tmpGoodTemp.corrRetailLocalId;
                                                    }
                                                    if (giveDetail.Lastupdateat == DateTime.MinValue)
                                                    {
                                                        giveDetail.Lastupdateat = Convert.ToDateTime(giveGoods.marketTime);
                                                    }
                                                    if (!string.IsNullOrEmpty(giveGoods.specDescJson))
                                                    {
                                                        giveDetail.GoodsSpecs = GetGoodsSpec(giveGoods.specDescJson);
                                                        giveDetail.Taste = String.Join(",", giveDetail.GoodsSpecs.Select(x => x.goodsspectype));
                                                        giveDetail.SalePriceActual = giveGoods.specAddAmount.GetValueOrDefault();
                                                        giveDetail.Total = giveGoods.specAddAmount.GetValueOrDefault();
                                                    }
                                                }
                                            }
                                        }
                                        // A gift reduced on the incoming side keeps a refunded
                                        // copy for the removed quantity. Local 3 against incoming
                                        // 2 adds a deep-copied row of quantity 1 with new local
                                        // ids, DetailId 0 and IsRefund set. Package components are
                                        // copied too and scaled by the package quantity as already
                                        // updated: a component of 4 under a package now at 2
                                        // becomes 4 / 2 × 1 = 2.
                                        if (diffQty > 0)
                                        {
                                            var newPackageInfo = JsonUtil.DeepCopy(prodInfo);
                                            newPackageInfo.RetailLocalId = Guid.NewGuid().ToString();
                                            newPackageInfo.Quantity = diffQty;
                                            newPackageInfo.DetailLocalCode = Guid.NewGuid().ToString();
                                            newPackageInfo.Lastupdateat = DateTime.Now;
                                            newPackageInfo.IsRefund = true;
                                            newPackageInfo.DetailId = 0;
                                            retailList.Add(newPackageInfo);
                                            if (prodInfo.IsPackage)//复制套餐明细
                                            {
                                                foreach (var giveDetail in JsonUtil.DeepCopy(retailList.FindAll(x => x.IsPackageRetail && x.DetailLocalCode == prodInfo.DetailLocalCode)))
                                                {
                                                    giveDetail.RetailLocalId = Guid.NewGuid().ToString();
                                                    giveDetail.DetailLocalCode = newPackageInfo.DetailLocalCode;
                                                    giveDetail.IsRefund = true;
                                                    giveDetail.OrderRowID = 0;
                                                    giveDetail.DetailId = 0;
                                                    giveDetail.Lastupdateat = newPackageInfo.Lastupdateat;
                                                    giveDetail.Quantity = giveDetail.Quantity / prodInfo.Quantity * diffQty;
                                                    giveDetail.ParentRetailLocalId = newPackageInfo.RetailLocalId;
                                                    var tmpGoodTemp = newPackageInfo.GoodTemps.Where(x => x.Id == giveDetail.GoodsId).FirstOrDefault();
                                                    if (tmpGoodTemp != null)
                                                    {
                                                        tmpGoodTemp.corrRetailLocalId = Guid.NewGuid().ToString();
                                                        tmpGoodTemp.Quantity = giveDetail.Quantity;
                                                        giveDetail.corrRetailLocalId = tmpGoodTemp.corrRetailLocalId;
                                                    }
                                                    retailList.Add(giveDetail);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A local gift row with no matching incoming gift line is
                                        // refunded and stamped with the current time.
                                        prodInfo.Lastupdateat = DateTime.Now;
                                        prodInfo.IsRefund = true;
                                    }
                                }
                            }
                            // Totals are recalculated after gift reconciliation, since quantities
                            // and refund flags may have changed.
                            PosCalculate.CalTotal(true, retailList, ref tempCurrSaleTradeInfo);
                        }
                        // Incoming gift lines that no row claims by OrderRowID become new gift
                        // rows. Component gift lines (isPackage with goodsId above 0) are skipped
                        // because they are added with their package, and so are lines whose
                        // quantity is 0 or null.
                        if (giveOrderDetails != null && giveOrderDetails.Count > 0)
                        {
                            foreach(var give in giveOrderDetails)
                            {
                                if (give.isPackage && Convert.ToInt32(give.goodsId) > 0)
                                {
                                    continue;
                                }
                                if(retailList.FirstOrDefault(x => x.OrderRowID == Convert.ToInt32(give.id)) == null)
                                {
                                    if (give.quantity>0)
                                    {
                                        //赠送商品没有不一样的商品，新增关联的组合主商品
                                        RetailProdInfo copyParentInfo =retailList.FirstOrDefault(x =>(give.giveDetailId + "|").Contains("|" + x.OrderRowID.ToString() + "|"));
                                        // The parent is the first row whose OrderRowID appears in
                                        // the gift's giveDetailId. Without one, a new Guid is used
                                        // as the parent local id and 1 as the first GetGiftDetail
                                        // argument, where the parent's GoodsId would otherwise go.
                                        var parentRetailLocalId = copyParentInfo != null? copyParentInfo.RetailLocalId :Guid.NewGuid().ToString();
                                        var parentOrderRowID = copyParentInfo == null ? 1 : copyParentInfo.GoodsId;
                                        // GetGiftDetail builds the row from that first argument,
                                        // the gift's goods or package id and the parent local id.
                                        // A null result adds no row, yet the line is still listed
                                        // as new and, unless created by POS, queued for printing.
                                        var giveDetailInfo = PromotionUtil.Instance.GetGiftDetail(parentOrderRowID, Convert.ToInt32(give.isPackage && (give.goodsId).Obj2Int() == 0 ? give.packageId : give.goodsId), parentRetailLocalId);
                                        if (giveDetailInfo != null)
                                        {
                                            giveDetailInfo.Status = (give.goodsStatus.GetValueOrDefault(2) == 1 ? 3 : 1);
                                            giveDetailInfo.ParentRetailLocalId = parentRetailLocalId;
                                            giveDetailInfo.OrderRowID = Convert.ToInt32(give.id);
                                            giveDetailInfo.Quantity = give.quantity.GetValueOrDefault();
                                            giveDetailInfo.Lastupdateat = Convert.ToDateTime(give.marketTime);
                                            if (!string.IsNullOrEmpty(give.specDescJson))
                                            {
                                                giveDetailInfo.GoodsSpecs = GetGoodsSpec(give.specDescJson);
                                                giveDetailInfo.Taste = String.Join(",", giveDetailInfo.GoodsSpecs.Select(x => x.goodsspectype));
                                                giveDetailInfo.SalePriceActual = give.specAddAmount.GetValueOrDefault();
                                                giveDetailInfo.Total = give.specAddAmount.GetValueOrDefault();
                                            }
                                            retailList.Add(giveDetailInfo);
                                            //检测明细具有子商品，补充添加赠菜独立商品订单子商品
                                            var giveDetails = giveOrderDetails.FindAll(x => x.giveDetailId == give.giveDetailId && Convert.ToInt32(x.goodsId) > 0);// 套餐赠送为独立商品
                                            // Component gift lines that share this gift's
                                            // giveDetailId and have goodsId above 0 are handed to
                                            // AddPackageDetails together with the gift quantity.
                                            AddPackageDetails(retailList,giveDetailInfo,(decimal)give.quantity, giveDetails); 
                                        }
                                        newGoods.Add(give.id);
                                        if (give.createdBy.ToUpper().StartsWith("POS"))
                                        {
                                            _log.Debug("当前新增商品：" + give.goodsId + "-" + give.id + "-" + give.createdBy + ",POS点餐无需打印");
                                        }
                                        else
                                        {
                                            printGoods.Add(give.id);
                                        }
                                    }
                                }
                            }
                        }
                        // salemode stays 0 when orderMode is null. orderMode 1, or 11 with
                        // flashOrderType 1, gives 2. orderMode 2, or 11 with flashOrderType 2,
                        // gives 3 only when CurrUserLogin.Business is "1" and otherwise stays 0.
                        // orderMode 0 gives 2. Any other value, including 11 with another
                        // flashOrderType, gives 1.
                        int salemode = 0;
                        if (tableOrderDetail.orderMode.HasValue)
                        {
                            switch (tableOrderDetail.orderMode)
                            {
                                case 1:
                                case 11 when tableOrderDetail.flashOrderType == 1:
                                    salemode = 2;  //外带
                                    break;
                                case 2:
                                case 11 when tableOrderDetail.flashOrderType == 2:
                                    if (CurrUserLogin.Business == "1")
                                    {
                                        salemode = 3;//外卖
                                    }
                                    break;
                                case 0:
                                    salemode = 2;  //外带
                                    break;
                                default:
                                    salemode = 1;  //正常点餐
                                    break;
                            }
                        }
                        try
                        {
                            // The first save uses the shared connection. Its failure is logged
                            // and passed on, so the second save below is attempted.
                            CashierDataContext linqdb = new CashierDataContext(ReadAllOpt.GetConnection());
                            // The finally closes and disposes this context on both outcomes,
                            // before the outer catch retries on a new connection.
                            try
                            {
                                try
                                {
                                    // The full row list, the header and salemode are saved
                                    // together. On success, the matching table tile gets the new
                                    // total, people count and open time.
                                    isSavedToLocal = _posOrderBc.SaveSaleInfoTable_Order(3, retailList, tempCurrSaleTradeInfo, linqdb, true, 0, salemode);
                                    if (isSavedToLocal)
                                    {
                                        PosTableControl tableObject = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Where(p => p.Id == tempCurrSaleTradeInfo.TableId).FirstOrDefault();
                                        if (tableObject != null)
                                        {
                                            tableObject.total = tempCurrSaleTradeInfo.Total;
                                            tableObject.TableAmount = Convert.ToInt32(tempCurrSaleTradeInfo.PeopleAmount);
                                            tableObject.OpenTableAt = tempCurrSaleTradeInfo.TableopenAt;
                                        }
                                    }
                                }
                                catch (System.Exception e)
                                {
                                    _log.Error(e);
                                    throw;
                                }
                            }
                            finally
                            {
                                linqdb.Connection.Close();
                                linqdb.Dispose();
                            }
                            //餐厅打印新增菜品
                            if (isSamePosOrder && isSavedToLocal)
                            {
                                // Printing needs both a successful save and an order this terminal
                                // owns or has just accepted. flavorPrice sums surcharge times
                                // quantity over rows that are not deleted, and is passed in when
                                // building the print header.
                                decimal flavorPrice = retailList.FindAll(p => !p.IsDel).Sum(p => p.flavor_price * p.Quantity);
                                PosSale printSale = PosWeb.PosConvert.ConvertToPrintSale(tempCurrSaleTradeInfo, flavorPrice, true);
                                printSale.remark = tempCurrSaleTradeInfo.remark;
                                printSale.tableid = tempCurrSaleTradeInfo.TableId;
                                printSale.salemode = salemode;
                                List<PosSaleGoodsSpec> listSpecs = new List<PosSaleGoodsSpec>();
                                List<PosSaleDetail> listDetails = new List<PosSaleDetail>();
                                List<PosSalePayment> listPayments = new List<PosSalePayment>();
                                bool changeStatus = false;
                                // New lines not created by POS print as one kitchen ticket. When
                                // the order already existed locally, this also arms the add-dish
                                // voice.
                                if (printGoods.Count > 0)
                                {
                                    if (exitOrderInLocal)
                                    {
                                        changeStatus = true;
                                    }
                                    List<RetailProdInfo> newPrintList = retailList.FindAll(x => printGoods.Contains(x.OrderRowID.ToString()));
                                    if (newPrintList != null && newPrintList.Count > 0)
                                    {
                                        _log.Info("订单同步新增商品:" + string.Join(",", newGoods));
                                        _log.Info("订单同步新增商品打印:商品:" + string.Join(",", printGoods) + "订单ID:" + tableOrderDetail.id.ToString() + "订单号:" + tableOrderDetail.orderCode + "桌台:" + tableOrderDetail.tableCode + "-" + tableOrderDetail.tableName + "订单状态:" + tableOrderDetail.orderStatus + "支付状态:" + tableOrderDetail.payStatus);
                                        listDetails = PosWeb.PosConvert.ConverToPrintSaleDetail(JsonUtil.DeepCopy(newPrintList), out listSpecs);
                                        listDetails.ForEach(x => x.isprinted = false);//订单调自动打印
                                        // The ticket status comes from the first printed row:
                                        // Status 1 is sent as 0, and any other value, such as 3,
                                        // is sent as it is.
                                        int status = newPrintList.FirstOrDefault().Status == 1 ? 0 : newPrintList.FirstOrDefault().Status;
                                        // With IsLaunchTable on, the printed rows' Status is set
                                        // to 0 after listDetails was built from a deep copy.
                                        // listDetails therefore keeps the old status, while the
                                        // row list given to TablePrint shows 0; the save has
                                        // already happened.
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                        {
                                            newPrintList.ForEach(x => { x.Status = 0; });
                                        }
                                        string orderResource = "";
                                        orderResource = tableOrderDetail.orderResource;
                                        printHelper.TablePrint(printSale, listDetails, listPayments, listSpecs, tempCurrSaleTradeInfo, newPrintList.FindAll(p => !p.IsDel), "", status, true, tableInfo.Name, true, orderResource);
                                    }
                                }
                                // Lines whose status changed print a second ticket, ordered by
                                // OrderRowID, with status 1 and the full list of rows not deleted.
                                // Such lines always arm the voice.
                                if (newStatusGoods.Count > 0)
                                {
                                    changeStatus = true;
                                    List<RetailProdInfo> newPrintList = retailList.FindAll(x => newStatusGoods.Contains(x.OrderRowID.ToString()));
                                    if (newPrintList != null && newPrintList.Count > 0)
                                    {
                                        _log.Info("改状态订单同步商品状态更新打印:商品:" + string.Join(",", newStatusGoods) + "订单ID:" + tableOrderDetail.id.ToString() + "订单号:" + tableOrderDetail.orderCode + "桌台:" + tableOrderDetail.tableCode + "-" + tableOrderDetail.tableName + "订单状态:" + tableOrderDetail.orderStatus + "支付状态:" + tableOrderDetail.payStatus);
                                        listDetails = PosWeb.PosConvert.ConverToPrintSaleDetail(newPrintList.OrderBy(x => x.OrderRowID).ToList(), out listSpecs);
                                        string orderResource = "";
                                        orderResource = tableOrderDetail.orderResource;
                                        printHelper.TablePrint(printSale, listDetails, listPayments, listSpecs, tempCurrSaleTradeInfo, retailList.FindAll(p => !p.IsDel), "", 1, true, tableInfo.Name, true, orderResource);
                                    }
                                }
                                // The voice runs on a background STA thread that the method does
                                // not wait for. Voice_ModelType 1 plays a sound file; 2 speaks
                                // through Tts when it initialises; any other value plays nothing.
                                // Errors inside the thread are only logged.
                                if (changeStatus)
                                {
                                    try
                                    {
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ScanAddGoods)
                                        {
                                            //语音播报
                                            Thread thread = new Thread(() =>
                                            {
                                                _log.DebugFormat("Thread start: '{0}'", "GetTableOrderInfo Play");
                                                try
                                                {

                                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType == 1)//1表示普通音频方式 录音文件播放不完整，使用当前方式,需系统提供外部语音库   
                                                {
                                                    TtsUtil.PlayVoiceTimes(SystemFilePath.DirBin + "\\Order_Add_Dish_Voice.mp3", 1, 0);
                                                }
                                                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType == 2)//2表示Windows语音实体
                                                {
                                                    if (Tts.Init(0, 100, 0))
                                                    {
                                                        Tts.CancelAll();
                                                        string printStr = string.Empty;
                                                        // Voice_TableType 0 speaks the table name, and any
                                                        // other value speaks the table code.
                                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_TableType == 0)
                                                        {
                                                            printStr = tableOrderDetail.tableName + "加单了";
                                                        }
                                                        else
                                                        {
                                                            printStr = tableOrderDetail.tableCode + "号桌加单了";
                                                        }
                                                        Tts.SpeakAsync(printStr);
                                                    }
                                                    else
                                                    {
                                                        _log.Error("未检测微软语音合成，无法播放语音！");
                                                    }
                                                }
                                                }
                                                catch (Exception ex)
                                                {
                                                    _log.Error("语音播放出错", ex);
                                                }
                                                _log.DebugFormat("Thread end: '{0}'", "GetTableOrderInfo Play");
                                            });
                                            //线程申请单元
                                            thread.SetApartmentState(ApartmentState.STA);
                                            //代表新建的线程为后台运行线程
                                            thread.IsBackground = true;
                                            thread.Start();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        _log.Error("语音播放出错", ex);
                                    }
                                }
                                // For pay-first orders, a settlement bill is printed from a deep
                                // copy of all rows. Received and total amounts are both the
                                // order's receivedAmount, the discount is discountAmount,
                                // truncation and give amounts are 0, and salemode is 0. The VIP
                                // phone is passed for printing when present.
                                if (isprepayment)//扫码点餐先付后吃
                                {
                                    _log.Info("订单同步先付后吃打印结账单打印:订单ID:" + tableOrderDetail.id.ToString() + "订单号:" + tableOrderDetail.orderCode + "桌台:" + tableOrderDetail.tableCode + "-" + tableOrderDetail.tableName + "订单状态:" + tableOrderDetail.orderStatus + "支付状态:" + tableOrderDetail.payStatus);
                                    IsPrintandVipphon isPrintandVipphon = new IsPrintandVipphon();
                                    if (!string.IsNullOrEmpty(printSale.vipPhone))
                                    {
                                        isPrintandVipphon.IsPrint = true;
                                        isPrintandVipphon.VipPhon = printSale.vipPhone;
                                    }
                                    listDetails = PosWeb.PosConvert.ConverToPrintSaleDetail(JsonUtil.DeepCopy(retailList), out listSpecs);
                                    printSale.receivedamount = tableOrderDetail.receivedAmount.GetValueOrDefault();
                                    printSale.DetailsSaleQuantity = GetDetailsSaleQuantity(listDetails, printSale.isrefund);
                                    printSale.totalamount = tableOrderDetail.receivedAmount.GetValueOrDefault();
                                    printSale.discountamount = tableOrderDetail.discountAmount.GetValueOrDefault();
                                    printSale.truncamount = 0;
                                    printSale.giveamount = 0;
                                    printSale.salemode = 0;
                                    _log.Info("订单同步先付后吃打印结账单打印:订单ID:" + tableOrderDetail.id.ToString() + "商品:" + string.Join(",", listDetails.Select(x => x.goodsid.ToString() + x.datailname)));
                                    printHelper.ReBillPrint(printSale, listDetails, listPayments, listSpecs, false, isPrintandVipphon, "", false, true, false);
                                }
                            }

                        }
                        catch (System.Exception e)
                        {
                            // Reached when anything in the save or print block threw. If the save
                            // had not succeeded, it is retried once on a new connection under
                            // ReadAllOpt._dbLock, and any error there is only logged. If it had
                            // already succeeded, the save is not repeated, and the tile update and
                            // printing below run again.
                            try
                            {
                                if (!isSavedToLocal)
                                {
                                    _log.Error("订单同步数据库操作失败,订单ID:" + tableOrderDetail.id.ToString() + "订单号:" + tableOrderDetail.orderCode + "桌台:" + tableOrderDetail.tableCode + "-" + tableOrderDetail.tableName, e);
                                    //可能锁了数据库，取链接操作
                                    lock (ReadAllOpt._dbLock)
                                    {
                                        try
                                        {
                                            // The retry takes its own connection from
                                            // GetConnectionNew and opens it only if it is closed;
                                            // the using blocks dispose both the connection and the
                                            // context.
                                            using (IDbConnection con = ReadAllOpt.GetConnectionNew())
                                            {
                                                using (CashierDataContext linqdb = new CashierDataContext(con))
                                                {
                                                    if (linqdb.Connection.State == ConnectionState.Closed)
                                                    {
                                                        linqdb.Connection.Open();
                                                    }
                                                    isSavedToLocal = _posOrderBc.SaveSaleInfoTable_Order(3, retailList, tempCurrSaleTradeInfo, linqdb, true, 0, salemode);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            _log.Error(ex);
                                        }
                                    };
                                }
                                if (isSavedToLocal)
                                {
                                    int tableid = tempCurrSaleTradeInfo.TableId;
                                    PosTableControl posTableControl = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Where(p => p.Id == tableid).FirstOrDefault();
                                    if (posTableControl != null)
                                    {
                                        _log.Info("手动接单接口返回信息:桌台信息" + tempCurrSaleTradeInfo.Total + "/" + tempCurrSaleTradeInfo.TableopenAt + "/");
                                        posTableControl.total = tempCurrSaleTradeInfo.Total;
                                        posTableControl.TableAmount = Convert.ToInt32(tempCurrSaleTradeInfo.PeopleAmount);
                                        posTableControl.OpenTableAt = tempCurrSaleTradeInfo.TableopenAt;
                                    }
                                }
                                // The retry print path builds the print header with false as the
                                // third ConvertToPrintSale argument and passes an empty
                                // orderResource to TablePrint. Otherwise it follows the same steps
                                // as the first path.
                                if (isSamePosOrder && isSavedToLocal)
                                {
                                    decimal flavorPrice = retailList.FindAll(p => !p.IsDel).Sum(p => p.flavor_price * p.Quantity);
                                    PosSale printSale = PosWeb.PosConvert.ConvertToPrintSale(tempCurrSaleTradeInfo, flavorPrice, false);
                                    printSale.remark = tempCurrSaleTradeInfo.remark;
                                    printSale.tableid = tempCurrSaleTradeInfo.TableId;
                                    printSale.salemode = salemode;
                                    List<PosSaleGoodsSpec> listSpecs = new List<PosSaleGoodsSpec>();
                                    List<PosSaleDetail> listDetails = new List<PosSaleDetail>();
                                    List<PosSalePayment> listPayments = new List<PosSalePayment>();
                                    bool changeStatus = false;
                                    if (printGoods.Count > 0)
                                    {
                                        if (exitOrderInLocal)
                                        {
                                            changeStatus = true;
                                        }
                                        List<RetailProdInfo> newPrintList = retailList.FindAll(x => printGoods.Contains(x.OrderRowID.ToString()));
                                        if (newPrintList != null && newPrintList.Count > 0)
                                        {
                                            _log.Info("订单同步新增商品retry:" + string.Join(",", newGoods));
                                            _log.Info("订单同步新增商品打印retry:商品:" + string.Join(",", printGoods) + "订单ID:" + tableOrderDetail.id.ToString() + "订单号:" + tableOrderDetail.orderCode + "桌台:" + tableOrderDetail.tableCode + "-" + tableOrderDetail.tableName + "订单状态:" + tableOrderDetail.orderStatus + "支付状态:" + tableOrderDetail.payStatus);
                                            listDetails = PosWeb.PosConvert.ConverToPrintSaleDetail(JsonUtil.DeepCopy(newPrintList), out listSpecs);
                                            listDetails.ForEach(x => x.isprinted = false);//订单调自动打印
                                            int status = newPrintList.FirstOrDefault().Status == 1 ? 0 : newPrintList.FirstOrDefault().Status;
                                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                            {
                                                newPrintList.ForEach(x => { x.Status = 0; });
                                            }
                                            printHelper.TablePrint(printSale, listDetails, listPayments, listSpecs, tempCurrSaleTradeInfo, newPrintList.FindAll(p => !p.IsDel), "", status, true, tableInfo.Name, true, "");
                                        }
                                    }
                                    if (newStatusGoods.Count > 0)
                                    {
                                        changeStatus = true;
                                        List<RetailProdInfo> newPrintList = retailList.FindAll(x => newStatusGoods.Contains(x.OrderRowID.ToString()));
                                        if (newPrintList != null && newPrintList.Count > 0)
                                        {
                                            _log.Info("订单同步商品状态更新打印retry:商品:" + string.Join(",", newStatusGoods) + "订单ID:" + tableOrderDetail.id.ToString() + "订单号:" + tableOrderDetail.orderCode + "桌台:" + tableOrderDetail.tableCode + "-" + tableOrderDetail.tableName + "订单状态:" + tableOrderDetail.orderStatus + "支付状态:" + tableOrderDetail.payStatus);
                                            listDetails = PosWeb.PosConvert.ConverToPrintSaleDetail(newPrintList, out listSpecs);
                                            printHelper.TablePrint(printSale, listDetails, listPayments, listSpecs, tempCurrSaleTradeInfo, retailList.FindAll(p => !p.IsDel), "", 1, true, tableInfo.Name, true, "");
                                        }
                                    }
                                    if (changeStatus)
                                    {
                                        //语音播报
                                        Thread thread = new Thread(() =>
                                        {
                                            // On this path Voice_ScanAddGoods is checked inside
                                            // the thread, so the thread starts whenever a ticket
                                            // armed the voice.
                                            _log.DebugFormat("Thread start: '{0}'", "GetTableOrderInfo Play");
                                            try
                                            {
                                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ScanAddGoods)
                                                {
                                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType == 1)//1表示普通音频方式 录音文件播放不完整，使用当前方式,需系统提供外部语音库   
                                                    {
                                                        TtsUtil.PlayVoiceTimes(SystemFilePath.DirBin + "\\Order_Add_Dish_Voice.mp3", 1, 0);
                                                    }
                                                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType == 2)//2表示Windows语音实体
                                                    {
                                                        if (Tts.Init(0, 100, 0))
                                                        {
                                                            Tts.CancelAll();
                                                            string printStr = string.Empty;
                                                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_TableType == 0)
                                                            {
                                                                printStr = tableOrderDetail.tableName + "加单了";
                                                            }
                                                            else
                                                            {
                                                                printStr = tableOrderDetail.tableCode + "号桌加单了";
                                                            }
                                                            Tts.SpeakAsync(printStr);
                                                        }
                                                        else
                                                        {
                                                            _log.Error("未检测微软语音合成，无法播放语音！");
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                _log.Error("语音播放出错", ex);
                                            }

                                            _log.DebugFormat("Thread end: '{0}'", "GetTableOrderInfo Play");
                                        });
                                        //线程申请单元
                                        thread.SetApartmentState(ApartmentState.STA);
                                        //代表新建的线程为后台运行线程
                                        thread.IsBackground = true;
                                        thread.Start();
                                    }
                                    if (isprepayment)//扫码点餐先付后吃
                                    {
                                        _log.Info("订单同步先付后吃打印结账单打印retry:订单ID:" + tableOrderDetail.id.ToString() + "订单号:" + tableOrderDetail.orderCode + "桌台:" + tableOrderDetail.tableCode + "-" + tableOrderDetail.tableName + "订单状态:" + tableOrderDetail.orderStatus + "支付状态:" + tableOrderDetail.payStatus);
                                        IsPrintandVipphon isPrintandVipphon = new IsPrintandVipphon();
                                        if (!string.IsNullOrEmpty(printSale.vipPhone))
                                        {
                                            isPrintandVipphon.IsPrint = true;
                                            isPrintandVipphon.VipPhon = printSale.vipPhone;
                                        }
                                        listDetails = PosWeb.PosConvert.ConverToPrintSaleDetail(JsonUtil.DeepCopy(retailList), out listSpecs);
                                        printSale.receivedamount = tableOrderDetail.receivedAmount.GetValueOrDefault();
                                        printSale.DetailsSaleQuantity = GetDetailsSaleQuantity(listDetails, printSale.isrefund);
                                        printSale.totalamount = tableOrderDetail.receivedAmount.GetValueOrDefault();
                                        printSale.discountamount = tableOrderDetail.discountAmount.GetValueOrDefault();
                                        printSale.truncamount = 0;
                                        printSale.giveamount = 0;
                                        printSale.salemode = 0;
                                        _log.Info("订单同步先付后吃打印结账单打印retry:订单ID:" + tableOrderDetail.id.ToString() + "商品:" + string.Join(",", listDetails.Select(x => x.goodsid.ToString() + x.datailname)));
                                        printHelper.ReBillPrint(printSale, listDetails, listPayments, listSpecs, false, isPrintandVipphon, "", false, true, false);
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                                // Any failure in the retry path is logged and swallowed, so
                                // execution always moves on to the flag below.
                                _log.Error("订单同步第二次链接失败", ex);
                            }
                        }
                        // IsExistWXOrder is set once the save block has been passed, whether or
                        // not either save succeeded.
                        CurrUserLogin.CurrReadAllOpt.IsExistWXOrder = true;
                    }
                }
            }
        }
        #endregion
    }
}
