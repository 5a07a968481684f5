/*
 * Saves the current trade from CurrUserLogin to the local cashier database in one transaction
 * under ReadAllOpt._dbLock, then queues follow-up work. SaveSaleInfoTable uses sign to decide
 * whether the order takes effect, may ask whether to clear the table, and updates the PosSaleOrder
 * row along with the cached orders and tables. It then writes a PosSale header and one
 * PosSaleDetail per line, with package parts split out and bill rounding spread over the lines. It
 * also writes stock, specs, promotions, payments and member trade records, and keeps open-order
 * dishes in step through SaveOrderDetail. After commit it queues cleanup and background uploads;
 * any failure rolls back and returns false.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.diagnostics;
using belbebex.pos.extension;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosTrade.Info;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public static partial class PosCalculate
    {
        /// <summary>
        /// 保存订单主数据,正式数据,中间表数据
        /// </summary>
        /// <param name="sign">0默认保存，1为挂起，2为挂帐，3为数据转移</param>
        /// <returns></returns>
        private static bool SaveSaleInfoTable(int sign, List<RetailProdInfo> retailProdInfos, PosMemberUtil posMemberUtil, string saleType = "", int dishStatus = 1, Form ownerForm = null, bool isTransferDishes = false)
        {
            // This flag starts false and is only ever set to true, inside the package branch. It
            // is never reset between lines, so once one refunded package is not written as its own
            // sale detail, the refunded parts of every later package in this save are skipped as
            // well.
            bool isRefundPackageExist = false;
            // sign: 0 normal checkout, 1 suspended, 2 on credit, 3 data transfer; 4 and 5 are also
            // used below. Only 0, 1 and 2 count as sales that feed statistics and the cloud
            // upload.
            bool IsUpload = sign == 1 || sign == 2 || sign == 0;//该订单需要做统计
            // Orders counted as taking effect (0, 1, 2 and 4) write a PosSale row, close the open
            // order and may clear the table. Any other sign only updates or creates the open order
            // in PosSaleOrder.
            bool IsBusInfluenceOrder = sign == 1 || sign == 2 || sign == 4 || sign == 0;//该订单是有效订单（已结账，已挂禅或挂单）
            // sign 5 always saves the dishes with status 0, whatever the caller passed.
            dishStatus = (sign == 5 ? 0 : dishStatus);

            // IPJHTG stays empty unless some line carries a group-buy code. In that case it holds
            // the id of an open order with this sale code. It is passed unchanged to every
            // SaveOrderDetail call below.
            string IPJHTG = string.Empty;
            // This GUID becomes IDNew, the default id shared by the PosSale header, every detail's
            // saleid and every payment's possaleid. It is replaced only when a save that does not
            // take effect reuses an existing open order.
            Guid oGuid = Guid.NewGuid();
            string IDNew = oGuid.ToString();
            IPJHTG = "";
            // The time is captured once so that the sale's payat, a newly created order's payat
            // and single-item createat all carry the same instant. Other timestamps call
            // DateTime.Now at their own point and can differ slightly.
            System.DateTime currTime = System.DateTime.Now;
            string OrderId = "";
            // guideid holds the guide selected now, or 0. Later steps may overwrite it with the
            // guide stored on the open order, and it then drives the guide restore and the open
            // order's guideId.
            int guideid = 0;
            if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
            {
                guideid = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
            }

            // The GUID is logged before any database work, so a failed save can still be matched
            // to its log lines.
            _log.Debug("当前后结产生的GUID：" + IDNew);
            // This is a placeholder. Only on orders that take effect is it replaced by a copy of
            // the cached open order, and later code reads only its TransTerminal to override the
            // current terminal.
            PosSaleOrder PosSaleOpt = new PosSaleOrder();

            // posSale is filled whatever the sign, but it is inserted only for orders that take
            // effect. After the lock is released it is also kept as LastPosSale and handed to the
            // queued upload.
            PosSale posSale = new PosSale();

            // All local database writes go through this shared lock. The whole save, including the
            // clear-table dialog below, holds it until commit or rollback.
            lock (ReadAllOpt._dbLock)
            {
                // This outer try catches failures outside the transaction's own try, such as
                // opening the connection. Those failures return false without rolling anything
                // back or reloading the cache.
                try
                {
                    // Each save opens its own connection from GetConnectionNew(0). The using
                    // blocks dispose the connection and the data context at the end, after commit
                    // or rollback.
                    using (System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0))
                    {
                        using (CashierDataContext dao = new CashierDataContext(conn))
                        {
                            // The connection is opened only when it is closed, because
                            // BeginTransaction below needs an open connection.
                            if (dao.Connection.State == System.Data.ConnectionState.Closed)
                            {
                                dao.Connection.Open();
                            }

                            // Everything from here to Commit is one transaction. The intermediate
                            // SubmitChanges calls stay uncommitted until the end, and any
                            // exception rolls all of them back and returns false.
                            using (var tran = dao.Connection.BeginTransaction())
                            {
                                try
                                {
                                    // Assigning the transaction to the data context makes every
                                    // query and SubmitChanges below run inside tran.
                                    dao.Transaction = tran;
                                    // lsno, the current sale code, is the key used to find the
                                    // open order, the existing payments and the scan-order logs
                                    // throughout the save.
                                    string lsno = CurrUserLogin.CurrSaleTradeInfo.LsNo;

                                    //如果存在京东团购，需找到团购码中对应的分开结账时生成的订单信息
                                    if (retailProdInfos.FindAll((RetailProdInfo x) =>
                                    {
                                        return !string.IsNullOrEmpty(x.JHTGCode);
                                    }).Count() > 0)
                                    {
                                        // If several open orders share the sale code, the last one
                                        // enumerated supplies the id passed on to SaveOrderDetail.
                                        var saleorder = dao.PosSaleOrder.Where(oo => oo.salecode == lsno && oo.isdeleted == false);

                                        // Enumerating the query runs it against the database
                                        // inside the transaction. Each row overwrites IPJHTG, and
                                        // an empty result leaves it empty.
                                        foreach (var ss in saleorder)
                                        {
                                            IPJHTG = ss.id;
                                        }

                                    }

                                    // isClearTable is read later by the order status, the table
                                    // status, ChangeDetailStatus and the scan-order update. All of
                                    // them must see the same value, so it is decided once here.
                                    bool isClearTable = false;
                                    // Only orders that take effect can clear the table. Otherwise
                                    // isClearTable stays false and the order stays open.
                                    if (IsBusInfluenceOrder)
                                    {
                                        // Without manual table clearing, the table is always
                                        // cleared. With it, the cashier is asked, and any answer
                                        // other than OK, including a timeout or closing the
                                        // dialog, keeps the table.
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsManualQingtai == false)
                                        {

                                            isClearTable = true;
                                        }
                                        else
                                        {
                                            // The dialog is modal and runs inside the open
                                            // transaction and the database lock, so the save waits
                                            // for the cashier.
                                            using (var frm = new FrmNewConfirmDialog(true, true, false))
                                            {
                                                frm.SetInit("结账完成，请确认是否立即清台", "提示", "立即清台", "暂不清台", true, false, false, false, 10);
                                                // The dialog's result decides only isClearTable. The
                                                // save continues either way, and nothing is written
                                                // until the dialog closes.
                                                var result = frm.ShowDialog(ownerForm);
                                                if (result != DialogResult.OK)
                                                {
                                                    isClearTable = false;
                                                }
                                                else
                                                {
                                                    isClearTable = true;
                                                }
                                            }
                                        }
                                    }

                                    //如果是挂单，先把订单信息删除
                                    if (!IsBusInfluenceOrder)
                                    {

                                        // For orders that do not take effect, the cached open
                                        // order and its dishes are removed from memory first. They
                                        // are re-added from the database row below, so the cache
                                        // holds one copy.
                                        PosSaleOrder posSaleOrder = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Where(oo => oo.salecode == lsno && !oo.isdeleted).FirstOrDefault();
                                        // On a first save there is no cached order, so nothing is
                                        // removed and guideid keeps the guide selected now.
                                        if (posSaleOrder != null)
                                        {
                                            // The id is captured before the order is removed,
                                            // because it is needed afterwards to find the order's
                                            // cached dishes.
                                            string saleId = posSaleOrder.id;

                                            // A guide picked now overwrites the order's guide.
                                            // With none picked, the order's stored guide is
                                            // carried forward in guideid.
                                            if (guideid > 0)
                                            {
                                                posSaleOrder.guideId = guideid;
                                            }
                                            else
                                            {
                                                // A null guideId on the stored order leaves guideid
                                                // at 0.
                                                guideid = posSaleOrder.guideId != null ? Convert.ToInt32(posSaleOrder.guideId) : 0;
                                            }
                                            
                                            // The cached order object is dropped here. The branch
                                            // further below adds back either the updated database
                                            // row or a new order.
                                            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Remove(posSaleOrder);

                                            // This is a deferred query over the cached list. It is
                                            // copied into tempSaleDetail before removal, because
                                            // removing items while enumerating it would throw.
                                            IEnumerable<PosSaleOrderDetail> posSaleOrderDetails = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Where(oo => oo.saleid == saleId);

                                            // The matching details are copied into a list first,
                                            // so removing them does not change the collection
                                            // being enumerated.
                                            List<PosSaleOrderDetail> tempSaleDetail = new List<PosSaleOrderDetail>();
                                            foreach (var v in posSaleOrderDetails)
                                            {
                                                tempSaleDetail.Add(v);
                                            }

                                            foreach (var v in tempSaleDetail)
                                            {
                                                CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Remove(v);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //修改订单状态为已结账
                                        var saleorder = dao.PosSaleOrder.Where(oo => oo.salecode == lsno && oo.isdeleted == false);

                                        // Marks the open database order as paid. Status 1 means
                                        // closed with the table cleared; status 0 keeps it open on
                                        // a table that stays occupied.
                                        foreach (var so in saleorder)
                                        {
                                            // IsToPay marks the database order as paid, whichever
                                            // status the table choice gives it.
                                            so.IsToPay = true;
                                            if (isClearTable)
                                            {
                                                so.status = 1;
                                            }
                                            else
                                            {
                                                so.status = 0;
                                            }
                                            // The received amount on the open order is the trade's
                                            // TotalPay, not the posSale.receivedamount set later.
                                            // Both hold the same value here.
                                            so.receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                                            // payat uses DateTime.Now, so it can differ by a few
                                            // milliseconds from currTime on the sale.
                                            so.payat = System.DateTime.Now;


                                        }


                                        // This local is named after the PosSaleOrder type and
                                        // holds the cached orders with this sale code. Only its
                                        // first element is used.
                                        var PosSaleOrder = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Where(oo => oo.salecode == lsno && !oo.isdeleted).ToList();
                                        var posSaleOrderExistsOne = PosSaleOrder.FirstOrDefault();
                                        if (posSaleOrderExistsOne != null)
                                        {
                                            // On this branch guideid is overwritten with the
                                            // cached order's guide, even when a guide is selected
                                            // now. A cached order without a guide sets it to 0.
                                            guideid = posSaleOrderExistsOne.guideId != null ? Convert.ToInt32(posSaleOrderExistsOne.guideId) : 0;
                                            // The copy is taken before the table and order are
                                            // changed below. PosSaleOpt then keeps the order's
                                            // TransTerminal for the sale, detail and payment
                                            // overrides.
                                            PosSaleOpt = JsonUtil.CopyToT(posSaleOrderExistsOne, new PosSaleOrder());
                                            // The table is looked up only among tables with
                                            // TableStatus 1 that hold this order. With no such
                                            // table the writes below change no listed table.
                                            var posTable = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList
                                                .FindAll(p => p.TableStatus == 1 && p.Id == posSaleOrderExistsOne.tableid).FirstOrDefault() ?? new PosTableControl();
                                            // Clearing sets the table to status 3 with no amount
                                            // and drops the order from the cache. Keeping it sets
                                            // status 2 and records the paid total on both the
                                            // table and the cached order.
                                            if (isClearTable)
                                            {

                                                // These writes go to the in-memory table control
                                                // only. The database table row is changed only on
                                                // the scan-order path near the end.
                                                posTable.IsToPay = true;
                                                posTable.IsOrderTogether = false;
                                                posTable.TableStatus = 3;
                                                posTable.TableAmount = 0;
                                                posTable.total = 0M;
                                                // With the table cleared, the closed order leaves
                                                // the cache, so the table view no longer shows it.
                                                CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Remove(posSaleOrderExistsOne);
                                            }
                                            else
                                            {
                                                // Keeping the table marks it paid with status 2. The
                                                // cached order stays in the list, now marked paid
                                                // and carrying the paid total.
                                                posTable.IsToPay = true;
                                                posTable.TableStatus = 2;
                                                posTable.total = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                                                posSaleOrderExistsOne.IsToPay = true;
                                                posSaleOrderExistsOne.totalamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                                            }

                                        }
                                    }

                                    // Restores the current guide from the order's guide only when
                                    // tables and guide entry are on and no guide is selected.
                                    // A deleted guide is skipped and leaves no guide selected.
                                    if (guideid > 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsEnterGuide && CurrUserLogin.CurrReadAllOpt.CurrGuide.id <= 0)
                                    {
                                        // Falling back to a new PosEmployee instead of null keeps
                                        // the later CurrGuide.id reads from throwing.
                                        CurrUserLogin.CurrReadAllOpt.CurrGuide = CurrUserLogin.CurrReadAllOpt.GuideList.Where(u => u.id.Equals(guideid) && !u.isdeleted.GetValueOrDefault()).FirstOrDefault() ?? new PosEmployee();
                                    }

                                    // Only payments with IsPay 1 are saved as payments. Entries
                                    // with IsPay 2 are uploaded separately after the save.
                                    List<HistLsPayDetailEntityInfo> paymentInfosContainPay = new List<HistLsPayDetailEntityInfo>();
                                    foreach (var v in CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(p => p.IsPay == 1))
                                    {
                                        paymentInfosContainPay.Add(JsonUtil.CopyToT(v, new HistLsPayDetailEntityInfo()));
                                    }

                                    // IDNew may be replaced further below for saves that do not
                                    // take effect. posSale.id keeps the GUID set here.
                                    posSale.id = IDNew;
                                    posSale.salecode = lsno;
                                    // The table code and table id come from the current trade, not
                                    // from the open order that was looked up above.
                                    posSale.tablecode = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                                    posSale.salemode = 0;

                                    // salemode 1 marks a credit sale; every other sign stores 0.
                                    if (sign == 2)
                                    {
                                        posSale.salemode = 1;
                                    }

                                    posSale.tableid = CurrUserLogin.CurrSaleTradeInfo.TableId;
                                    posSale.poscode = CurrUserLogin.PosCode.ToString();
                                    // totalamount is the trade total before discounts. The
                                    // received amount, the discount and the free amount are stored
                                    // separately next to it.
                                    posSale.totalamount = CurrUserLogin.CurrSaleTradeInfo.Total;
                                    // For a normal sale the discount excludes free-of-charge
                                    // amounts, which are stored in giveamount. For example,
                                    // DscTotal 15 with FreeTotal 5 stores discount 10 and give 5.
                                    posSale.discountamount = CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                                    posSale.giveamount = CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                                    // truncamount stores AutoDscTotal, the bill rounding. The same
                                    // value seeds roundingSum below unless RoundRange is 1.
                                    posSale.truncamount = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                                    posSale.isfreeofcharge = CurrUserLogin.CurrSaleTradeInfo.IsFreeofCharge;
                                    posSale.changeamount = CurrUserLogin.CurrSaleTradeInfo.Change;
                                    // vipid from the trade decides below whether member details
                                    // and points are looked up, since that lookup happens only
                                    // when vipid is not 0.
                                    posSale.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                                    posSale.boxPrice = CurrUserLogin.CurrSaleTradeInfo.boxPrice;
                                    posSale.oddmentToStored = CurrUserLogin.CurrSaleTradeInfo.stored;

                                    // When there is no VipType, or tosavepoints renders as an
                                    // empty string, "0" is stored instead.
                                    if (CurrUserLogin.CurrSaleTradeInfo.VipType != null && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipType.tosavepoints.ToString()))
                                    {
                                        posSale.isScore = CurrUserLogin.CurrSaleTradeInfo.VipType.tosavepoints.ToString();
                                    }
                                    else
                                    {
                                        posSale.isScore = "0";
                                    }

                                    // The service fee is always stored as 0 by this method.
                                    posSale.servicefee = 0;
                                    if (sign == 2) //判断挂账时，记录挂账单号
                                    {
                                        // The credit order number is simply the current sale code.
                                        posSale.saleordercode = lsno;
                                    }

                                    // receivedamount is the base for spreading the bill rounding.
                                    // When it is 0, no line gets a rounding share.
                                    posSale.receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                                    posSale.des = CurrUserLogin.CurrSaleTradeInfo.Des;
                                    posSale.retreatreason = CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring;
                                    posSale.orderattendant = 1;
                                    posSale.serviceattendant = 1;
                                    posSale.tableopenat = CurrUserLogin.CurrSaleTradeInfo.TableopenAt;
                                    // The people count is stored both as tableamount and as
                                    // openattendant.
                                    posSale.tableamount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                                    posSale.openattendant = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                                    posSale.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                                    // checkoutat takes its own DateTime.Now, while payat uses
                                    // currTime captured at the start.
                                    posSale.checkoutat = DateTime.Now;
                                    posSale.promotionid = 1;
                                    posSale.vipPhone = CurrUserLogin.CurrSaleTradeInfo.MobilePhone;
                                    // isrefund defaults to false and becomes true only in return
                                    // mode below. It later decides whether promotion rows are
                                    // built.
                                    posSale.isrefund = false;
                                    posSale.remark = CurrUserLogin.Description;
                                    // posOrderid drives the online order status update near the
                                    // end of the transaction.
                                    posSale.posOrderid = CurrUserLogin.CurrSaleTradeInfo.PosOrderId;
                                    posSale.SaleType = saleType;

                                    // In return mode the whole sale is flagged as a refund, and
                                    // free amounts are added to the discount instead of
                                    // subtracted.
                                    if (CurrUserLogin.Mstep == "退货")
                                    {
                                        // The header is flagged as a refund, and later each detail
                                        // in return mode gets isrefund true as well, whatever its
                                        // own IsRefund is.
                                        posSale.isrefund = true;
                                        posSale.discountamount = CurrUserLogin.CurrSaleTradeInfo.DscTotal +
                                                                  CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                                    }

                                    // If the sum throws, the exception is swallowed and
                                    // flavorprice keeps whatever value the new PosSale gave it.
                                    try
                                    {
                                        // Flavour surcharges of returned lines are subtracted from
                                        // those of sold lines. For example, sold 3 x 2.00 and
                                        // returned 1 x 2.00 give 4.00. Deleted lines are ignored.
                                        decimal sumFlavorPrice =
                                            retailProdInfos.FindAll(p => !p.IsDel && !p.IsRefund).Sum(p => p.flavor_price * p.Quantity) - retailProdInfos.FindAll(p => !p.IsDel && p.IsRefund).Sum(p => p.flavor_price * p.Quantity);
                                        posSale.flavorprice = sumFlavorPrice;
                                    }
                                    catch (Exception ex)
                                    {

                                    }

                                    posSale.orderstatus = 4;
                                    posSale.payat = currTime;
                                    posSale.createat = System.DateTime.Now;
                                    posSale.eFutureRcode = CurrUserLogin.CurrSaleTradeInfo.eFutureRcode;
                                    posSale.eFutureVseqno = CurrUserLogin.CurrSaleTradeInfo.eFutureVseqno;
                                    posSale.zhengdanyouhui = CurrUserLogin.CurrSaleTradeInfo.DscAmt;
                                    posSale.zhengdanzhekou = CurrUserLogin.CurrSaleTradeInfo.DscPerAmt;
                                    // Pay type and terminal fall back to 1 when the shared options
                                    // are missing or reading them throws. A terminal on the
                                    // existing open order overrides the current terminal, so the
                                    // sale keeps the terminal where it was opened.
                                    try
                                    {
                                        if (CurrUserLogin.CurrReadAllOpt != null)
                                        {
                                            // The current pay type and terminal are set first. The
                                            // guide and the terminal from the open order can then
                                            // overwrite them.
                                            posSale.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                            posSale.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                            if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                            {
                                                // The sale's guide is set only when a guide is
                                                // selected now. It can also be filled below from the
                                                // open database order.
                                                posSale.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                            }
                                            if (PosSaleOpt != null)
                                            {
                                                if (PosSaleOpt.TransTerminal > 0)
                                                {
                                                    posSale.TransTerminal = PosSaleOpt.TransTerminal;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            posSale.PayType = 1;
                                            posSale.TransTerminal = 1;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        posSale.PayType = 1;
                                        posSale.TransTerminal = 1;
                                    }

                                    // Apart from updating the open order, this block sets
                                    // DetailsSaleQuantity. Deleted, refunded and package-part
                                    // lines count 0, and a weighed line with PriceType "0" counts
                                    // 1. Other lines count their quantity rounded to NumShow
                                    // decimals. For example, lines of 2, one such weighed item and
                                    // a refunded 1 give 3.
                                    if (IsBusInfluenceOrder)
                                    {
                                        // For normal and credit checkouts the open order is
                                        // created if missing, already closed (status 1), or
                                        // updated with the final amounts. Its status follows the
                                        // clear-table choice.
                                        if (sign == 0 || sign == 2)
                                        {
                                            // The query runs inside the transaction, so it sees
                                            // any changes already submitted earlier in this save.
                                            PosSaleOrder posSaleNew = dao.PosSaleOrder.Where(oo => oo.salecode == lsno && oo.isdeleted == false).FirstOrDefault();

                                            if (posSaleNew == null)
                                            {
                                                // The new open order copies the header's fields
                                                // through JsonUtil.CopyToT and then overrides the
                                                // status, payment and version fields below.
                                                PosSaleOrder posSaleNewTemp = JsonUtil.CopyToT(posSale, new PosSaleOrder());
                                                // A newly created order is always stored with status
                                                // 1, whether or not the table is cleared.
                                                posSaleNewTemp.status = 1;
                                                posSaleNewTemp.receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                                                posSaleNewTemp.payat = currTime;
                                                posSaleNewTemp.vipPhone = CurrUserLogin.CurrSaleTradeInfo.MobilePhone;
                                                posSaleNewTemp.version = CurrUserLogin.CurrSaleTradeInfo.version;

                                                // The insert is queued and written by the next
                                                // SubmitChanges, which at the latest is the final
                                                // submit before commit.
                                                dao.PosSaleOrder.InsertOnSubmit(posSaleNewTemp);
                                            }
                                            else
                                            {
                                                // Only the amounts, version and status are refreshed
                                                // here. The other fields of the existing open order
                                                // are left as they were.
                                                posSaleNew.totalamount = posSale.totalamount;
                                                posSaleNew.receivedamount = posSale.receivedamount;
                                                posSaleNew.discountamount = posSale.discountamount;
                                                posSaleNew.version = CurrUserLogin.CurrSaleTradeInfo.version;
                                                if (isClearTable)
                                                {
                                                    posSaleNew.status = 1;
                                                }
                                                else
                                                {
                                                    posSaleNew.status = 0;
                                                }
                                                // A guide stored on the open order is kept on the
                                                // sale only when a guide is selected now but the
                                                // sale itself has no guide id yet.
                                                if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                                {
                                                    if (posSaleNew.guideId > 0)
                                                    {
                                                        // The guide from the open order is copied only when
                                                        // posSale has no positive guideId. A guide already
                                                        // chosen on the sale is kept.
                                                        if (!(posSale.guideId > 0))
                                                        {
                                                            posSale.guideId = posSaleNew.guideId;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        //计算数量之前把要删除的数据过滤掉
                                        posSale.DetailsSaleQuantity = retailProdInfos.Sum(item => Math.Round((item.IsDel || item.IsRefund || item.IsPackageRetail) ? 0 : (item.Isweigh == "1" && item.PriceType == "0") ? 1 : item.Quantity, CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow, MidpointRounding.AwayFromZero) * (item.IsRefund ? -1 : 1));

                                    }
                                    else
                                    {
                                        // For orders that do not take effect, the open order is
                                        // updated in place or created. In both cases it is put
                                        // back into the in-memory cache, which was cleared above.
                                        var posSaleOrderTmps = dao.PosSaleOrder.Where(oo => oo.salecode == posSale.salecode && oo.isdeleted == false).ToList();
                                        // Only the first matching open order is updated. Any
                                        // further rows with the same sale code are left unchanged.
                                        if (posSaleOrderTmps.Count > 0)
                                        {
                                            var posSaleOrderTmp = posSaleOrderTmps.FirstOrDefault();
                                            if (posSaleOrderTmp != null)
                                            {
                                                // sign 5 keeps the open order's existing amounts and
                                                // only refreshes the other fields.
                                                if (sign != 5)
                                                {
                                                    posSaleOrderTmp.totalamount = posSale.totalamount;
                                                    posSaleOrderTmp.discountamount = posSale.discountamount;
                                                    posSaleOrderTmp.giveamount = posSale.giveamount;
                                                    posSaleOrderTmp.truncamount = posSale.truncamount;
                                                }
                                                // These fields are refreshed whatever the sign,
                                                // including sign 5.
                                                posSaleOrderTmp.isfreeofcharge = posSale.isfreeofcharge;
                                                posSaleOrderTmp.changeamount = posSale.changeamount;
                                                posSaleOrderTmp.des = posSale.des;
                                                posSaleOrderTmp.retreatreason = posSale.retreatreason;
                                                posSaleOrderTmp.vipid = posSale.vipid;
                                                posSaleOrderTmp.vipPhone = posSale.vipPhone;
                                                posSaleOrderTmp.remark = posSale.remark;
                                                posSaleOrderTmp.tableid = posSale.tableid;
                                                // The people count comes from the current trade, so
                                                // a change in guests since the order was opened is
                                                // saved.
                                                posSaleOrderTmp.tableamount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;

                                                // A null posOrderid leaves the stored online order
                                                // id unchanged, so an earlier link is not erased.
                                                if (posSale.posOrderid != null)
                                                {
                                                    posSaleOrderTmp.posOrderid = posSale.posOrderid;
                                                }
                                                // A save that does not take effect always leaves the
                                                // order open with status 0.
                                                posSaleOrderTmp.status = 0;

                                                // guideid here is the guide selected now, or the one
                                                // read from the cached order above, or 0. Only a
                                                // positive value is written.
                                                if (guideid > 0)
                                                {
                                                    posSaleOrderTmp.guideId = guideid;
                                                }

                                                // The details that follow are attached to the
                                                // existing open order id instead of the new GUID, so
                                                // a suspended order keeps one id across saves.
                                                IDNew = posSaleOrderTmp.id;
                                                // The current version is copied onto the open order,
                                                // so a version of 3 saved earlier can be reset by a
                                                // later save.
                                                posSaleOrderTmp.version = CurrUserLogin.CurrSaleTradeInfo.version;
                                                // Submitted before re-adding to the cache, so the
                                                // cached object matches the stored row within this
                                                // transaction.
                                                dao.SubmitChanges();
                                                // The same tracked object is put into the cache, so
                                                // later changes to it within this context also show
                                                // in the cache.
                                                CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Add(posSaleOrderTmp);
                                            }
                                        }
                                        else
                                        {
                                            // The new open order is built from posSale and keeps
                                            // IDNew as its id, which is the GUID made at the
                                            // start.
                                            PosSaleOrder posSaleOderTiny = JsonUtil.CopyToT(posSale, new PosSaleOrder());
                                            // A new open order under sign 5 is stored with zero
                                            // amounts.
                                            if (sign == 5)
                                            {
                                                posSaleOderTiny.totalamount = 0;
                                                posSaleOderTiny.discountamount = 0;
                                                posSaleOderTiny.giveamount = 0;
                                                posSaleOderTiny.truncamount = 0;
                                            }
                                            posSaleOderTiny.tableamount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                                            posSaleOderTiny.status = 0;
                                            posSaleOderTiny.vipPhone = CurrUserLogin.CurrSaleTradeInfo.MobilePhone;
                                            posSaleOderTiny.version = CurrUserLogin.CurrSaleTradeInfo.version;
                                            dao.PosSaleOrder.InsertOnSubmit(posSaleOderTiny);
                                            // The new order is added to the cache before commit.
                                            // If the save then fails, the rollback path calls
                                            // ReadPosSaleInfo to read the orders again.
                                            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Add(posSaleOderTiny);
                                        }
                                    }
                                    // number counts only lines that pass the filter in the loop
                                    // below. It is compared with lastIndex + 1 to find the line
                                    // that takes the leftover rounding.
                                    int number = 0;
                                    // roundingSum starts at the whole bill rounding and has each
                                    // line's share taken off. Whatever remains is added to the
                                    // last eligible line.
                                    decimal roundingSum = 0; //舍入总和
                                    // With RoundRange 1, rounding is kept per barcode line
                                    // (BarcodeSingleWipeOutAmount) rather than spread from the
                                    // bill total. roundingSum then stays 0 and no proportional
                                    // split happens.
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange != 1)
                                    {
                                        roundingSum = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                                    }

                                    // Every sale detail inserted in this save is collected here.
                                    // The package remainder step searches this list, and the
                                    // member points lookup reads it.
                                    List<PosSaleDetail> mPosSaleDetailsAll = new List<PosSaleDetail>();
                                    // One timestamp is shared by all top-level details as
                                    // lastupdateat, so the rows of one save carry the same value.
                                    DateTime mLastUpdateAt = DateTime.Now;

                                    // Promotion rows from all lines are collected here and
                                    // inserted together just before the final submit.
                                    List<PromotionList> proList = new List<PromotionList>();

                                    // This sums CoupnSalePrice over the group-buy lines. A sale
                                    // without such lines gives 0, leaving the received amount
                                    // unchanged.
                                    var jhGoodsAmount = retailProdInfos.FindAll(x =>
                                    {
                                        return !string.IsNullOrEmpty(x.JHTGCode);
                                    }).Sum(x => x.CoupnSalePrice);

                                    // Group-buy coupon prices are not rounded, so they are taken
                                    // out of the base that the rounding is spread over. For
                                    // example, received 120.00 with 20.00 of coupon goods leaves
                                    // 100.00 to share the rounding.
                                    var thisPosSaleReceivedAmount = posSale.receivedamount - jhGoodsAmount;//证大团购价不计算舍入，获取到一个分摊的值

                                    // Position of the last line without a group-buy code, used
                                    // above to decide which line takes the leftover rounding. It
                                    // is -1 when every line has a code, so number == lastIndex + 1
                                    // never holds, because number starts at 1.
                                    decimal lastIndex = retailProdInfos.IndexOf(retailProdInfos.Where(p => string.IsNullOrEmpty(p.JHTGCode)).LastOrDefault());//最后一件不为京东团购的商品

                                    // Lines are processed in input order. That order decides which
                                    // line is last for the rounding remainder and which cached
                                    // dish the package parts attach to.
                                    foreach (var p in retailProdInfos)
                                    {
                                        // Package parts are skipped here because they are written
                                        // from their parent package. Zero-quantity lines are
                                        // skipped only for orders that feed statistics;
                                        // suspended-style saves keep them.
                                        if (!p.IsDel && !p.IsPackageRetail && (p.Quantity != 0 || !IsUpload))
                                        {
                                            // The counter is raised before anything else, so it is
                                            // already 1 on the first line.
                                            number++;
                                            PosSaleDetail posSaleDetail = new PosSaleDetail();
                                            posSaleDetail.saleTaxRate = p.saleTaxRate;
                                            posSaleDetail.lastupdateat = mLastUpdateAt;
                                            posSaleDetail.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                                            posSaleDetail.cashier = CurrUserLogin.CurrentUserRight.CashierID;

                                            // saleid is IDNew, which is the reused open order id
                                            // on saves that do not take effect and the new GUID
                                            // otherwise.
                                            posSaleDetail.saleid = IDNew;
                                            posSaleDetail.zhengdanyouhui = p.zhengdanyouhui;
                                            posSaleDetail.zhengdanzhekou = p.zhengdanzhekou;
                                            // Each line must carry a PromotionInfo, because it is
                                            // read here without a null check.
                                            posSaleDetail.promotiontype = p.PromotionInfo.PromotionType;
                                            posSaleDetail.discountzhengdanamount = p.DscZhengDan;
                                            posSaleDetail.barcode = p.BarCode;
                                            posSaleDetail.posOrderRowId = p.OrderRowID;
                                            posSaleDetail.orderRowChanged = p.orderRowChanged;
                                            posSaleDetail.isUnPayRefund = p.isUnPayRefund;
                                            posSaleDetail.limitQuantity = p.limitQuantity;
                                            posSaleDetail.status = p.Status;
                                            posSaleDetail.changedPriceType = p.changedPriceType;//记录组合应收改价方式

                                            // The change-price value for combined goods is the
                                            // amount changed, and changedPriceType records which
                                            // method produced it.
                                            posSaleDetail.changedprice = p.changedPrice;//组合商品改价只有折和减价，改价值为改价额

                                            // Box charges apply only to take-away sales (saleType
                                            // "打包"). A weighed line is charged one box whatever
                                            // its weight. For example, box 1.00 with quantity 3
                                            // gives 3.00, and a 2.4 kg weighed item gives 1.00.
                                            decimal boxPrice = saleType == "打包" ? p.boxPrice : 0;
                                            // A weighed line counts as a single unit for box
                                            // charges. Other lines use their quantity.
                                            decimal qty = p.Isweigh == "1" ? 1 : p.Quantity;
                                    
                                            decimal boxChargeRow = boxPrice * qty;
                                            // The box charge is stored on the line. On package
                                            // lines it is also added into the actual unit price
                                            // and the totals.
                                            posSaleDetail.boxPrice = boxChargeRow;

                                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1)
                                            {
                                                // With RoundRange 1 the line's own barcode wipe-out
                                                // amount is stored up front. Lines that get a
                                                // rounding share later keep this value as well.
                                                posSaleDetail.BarcodeSingleWipeOutAmount = p.BarcodeSingleWipeOutAmount;
                                            }

                                            try
                                            {
                                                if (CurrUserLogin.CurrReadAllOpt != null)
                                                {
                                                    // This is the same pay type and terminal fallback as
                                                    // for the header. Any exception falls back to 1 for
                                                    // both.
                                                    posSaleDetail.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                                    posSaleDetail.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                                    if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                                    {
                                                        // The detail takes the header's guide, which may
                                                        // have come from the open order rather than from the
                                                        // current guide.
                                                        posSaleDetail.guideId = posSale.guideId;
                                                    }
                                                    if (PosSaleOpt != null)
                                                    {
                                                        if (PosSaleOpt.TransTerminal > 0)
                                                        {
                                                            posSaleDetail.TransTerminal = PosSaleOpt.TransTerminal;
                                                        }

                                                    }
                                                }
                                                else
                                                {
                                                    posSaleDetail.PayType = 1;
                                                    posSaleDetail.TransTerminal = 1;
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                posSaleDetail.PayType = 1;
                                                posSaleDetail.TransTerminal = 1;
                                            }

                                            //修改库存表里的商品数量
                                            int goodsid = p.GoodsId;
                                            // Stock is only touched for plain goods, never for
                                            // packages or package parts.
                                            var posStackSell =
                                                CurrUserLogin.CurrReadAllOpt.PosStackList.FirstOrDefault(
                                                    v => v.goodsid == goodsid && !p.IsPackage && !p.IsPackageRetail);
                                            // The stock row is found in the in-memory stock list
                                            // first. A package or package-part line never matches,
                                            // because the predicate tests p's flags.
                                            if (posStackSell != null)
                                            {
                                                // The matching database stock row is found by goods
                                                // id alone. If it is missing, the in-memory stock
                                                // stays unchanged.
                                                var posTempStackSell =
                                                            dao.PosStackSell.FirstOrDefault(
                                                                x => x.goodsid == goodsid);

                                                if (posTempStackSell != null)
                                                {
                                                    // On a real checkout the locked quantity is taken
                                                    // out of stock and the lock cleared. For example,
                                                    // quantity 20 with 3 locked becomes 17 with 0
                                                    // locked. Signs 3 and 5 only copy the current lock
                                                    // to the database and leave the stock as is.
                                                    if (sign != 3 && sign != 5)
                                                    {
                                                        // The new stock is worked out from the in-memory
                                                        // quantities, not from the database row, so the
                                                        // in-memory list must be current before saving.
                                                        posTempStackSell.quantity = posStackSell.quantity - posStackSell.lockquantity;
                                                        posTempStackSell.lockquantity = 0;
                                                        // This change is submitted at once, within the
                                                        // transaction. Two lines with the same goods id
                                                        // would each apply the same calculation.
                                                        dao.SubmitChanges();
                                                        // The in-memory stock is refreshed from the stored
                                                        // row so both sides agree after the write.
                                                        posStackSell.quantity = posTempStackSell.quantity;
                                                        posStackSell.lockquantity = posTempStackSell.lockquantity;
                                                    }
                                                    else
                                                    {
                                                        // For signs 3 and 5 only the lock is written to the
                                                        // database, so the in-memory stock stays as it was.
                                                        posTempStackSell.lockquantity = posStackSell.lockquantity;
                                                        dao.SubmitChanges();
                                                    }
                                                }
                                            }
                                            // The line's Taste text is stored as specInfo for both
                                            // packages and single items.
                                            posSaleDetail.specInfo = p.Taste;

                                            // Package line: stored with packageid set and goodsid
                                            // 0; its parts are written as separate detail rows
                                            // that share DetailLocalCode.
                                            if (p.IsPackage)
                                            {
                                                // oGuid is reused for two fresh GUIDs: one whose
                                                // bytes give DetailLocalCode and one whose text
                                                // gives the package row's localid.
                                                oGuid = Guid.NewGuid();
                                                // DetailLocalCode comes from the first 8 bytes of a
                                                // fresh GUID read as an Int64. Every part row of
                                                // this package copies it, which is how later steps
                                                // find them. The value may be negative.
                                                long sTime = BitConverter.ToInt64(oGuid.ToByteArray(), 0);
                                                string detailLocalCode = sTime.ToString();
                                                oGuid = Guid.NewGuid();
                                                // A package row gets a new localid on every save
                                                // instead of the line's RetailLocalId, which single
                                                // items use.
                                                string id = oGuid.ToString();
                                                posSaleDetail.lastsyncat = mLastUpdateAt;
                                                // The package's goods id goes into packageid and is
                                                // copied to each part as packageid and
                                                // parentpackagid. The remainder step uses these to
                                                // match parts to their package.
                                                posSaleDetail.packageid = p.GoodsId;
                                                posSaleDetail.goodsid = 0;
                                                posSaleDetail.ispackage = p.IsPackage;
                                                posSaleDetail.isprinted = false;
                                                posSaleDetail.promotionid = p.PromotionInfo.PromotionId;
                                                posSaleDetail.promotiontype = p.PromotionInfo.PromotionType;
                                                posSaleDetail.quantity = p.Quantity;
                                                posSaleDetail.saleprice = p.SalePrice;
                                                posSaleDetail.primeSaleprice = p.PrimeSalePrice;
                                                posSaleDetail.datailname = p.GoodsName;
                                                posSaleDetail.isfreeofcharge = p.IsFree;
                                                // cashierdiscount sums the transaction, whole-bill,
                                                // full-reduction (MljTotal) and quantity discounts
                                                // on the package line itself.
                                                posSaleDetail.cashierdiscount = (p.DscTran + p.DscZhengDan + p.MljTotal + p.DscQuantity);
                                                posSaleDetail.DetailLocalCode = detailLocalCode;
                                                posSaleDetail.localid = id;
                                                posSaleDetail.issupply = p.IsSupply;
                                                posSaleDetail.VipDscPrice = p.VipDscPrice;//如果是套餐内单品商品折扣（商品价格2，代表享受会员折扣后的价格，折扣价=商品价格-会员折扣）
                                                posSaleDetail.vipPrice = p.VipPrice;
                                                posSaleDetail.DscRate = p.DscRate;
                                                posSaleDetail.freegoodsid = p.FreeGoodsId;
                                                posSaleDetail.coupnDsc = p.CoupnDsc;

                                                // amt is the flavour surcharge for the whole package
                                                // quantity, rounded to cents below as
                                                // totalFlavorPrice.
                                                decimal amt;
                                                // For a top-level package the flavour surcharge is
                                                // taken from its child lines that are not free gifts
                                                // (FreeGoodsId 0). For example, two children at 1.00
                                                // x 2 and 0.50 x 1 give 2.50.
                                                if (posSaleDetail.ispackage == true && posSaleDetail.parentpackagid == null)
                                                {
                                                    amt = Convert.ToDecimal(retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId && u.FreeGoodsId == 0).FirstOrDefault() == null ? 0 : retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId && u.FreeGoodsId == 0).Sum(p2 => p2.flavor_price * p2.Quantity));
                                                }
                                                else
                                                {
                                                    amt = Convert.ToDecimal(posSaleDetail.flavorprice * posSaleDetail.quantity);
                                                }

                                                // totalFlavorPrice goes into the actual unit price
                                                // and the free-package received amount. It is also
                                                // taken out of the amount split over the parts.
                                                decimal totalFlavorPrice = Math.Round(amt, 2, MidpointRounding.AwayFromZero);

                                                // Only saves that feed statistics recompute the
                                                // actual unit price. Others keep the price already
                                                // worked out on the line.
                                                if (IsUpload)
                                                {
                                                    //设置夜宵加菜时味型加价
                                                    if (p.PromotionInfo != null && p.PromotionInfo.PromotionType == 6 &&
                                                        p.DscRate != 100)
                                                    {
                                                        // For promotion type 6 with a rate below 100, the
                                                        // unit price is the list amount plus flavour and box
                                                        // minus every discount, over quantity. For example,
                                                        // 2 x 10.00 with 1.00 flavour, no box and 3.00 of
                                                        // discounts gives (20 + 1 - 3) / 2 = 9.00.
                                                        posSaleDetail.salepriceactual =
                                                            (p.Quantity * p.PrimeSalePrice + totalFlavorPrice + boxChargeRow - p.MljTotal -
                                                             p.DscZhengDan - p.DscTran - p.DscQuantity - p.VipDscPrice -
                                                             p.CoupnDsc) /
                                                            (p.Quantity == 0 ? 1 : p.Quantity);
                                                    }
                                                    else
                                                    {
                                                        // All other cases subtract the rate discount,
                                                        // rounded to cents, from the amount given by
                                                        // Barcode13WeightCodeDeal. This branch divides by
                                                        // quantity with no guard for 0.
                                                        posSaleDetail.salepriceactual =
                                                            (Barcode13WeightCodeDeal(posSaleDetail.primeSaleprice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total) +
                                                            p.flavor_price * p.Quantity + boxChargeRow -
                                                             Math.Round((100 - p.DscRate) / 100 * p.SalePrice * p.Quantity, 2,
                                                                 MidpointRounding.AwayFromZero)
                                                             - p.MljTotal - p.DscZhengDan - p.DscTran -
                                                             p.VipDscPrice -
                                                             p.DscQuantity - p.CoupnDsc) / p.Quantity;
                                                    }

                                                    posSaleDetail.salepriceactual =
                                                        posSaleDetail.salepriceactual.DecRound(2);//实际单价，保留2位小数
                                                }
                                                else
                                                {
                                                    // Saves that do not feed statistics keep the unit
                                                    // price already worked out for the line.
                                                    posSaleDetail.salepriceactual = p.SalePriceActual;
                                                }

                                                // For a free package only the flavour and box
                                                // charges are received, and the unit price is worked
                                                // from that. For example, flavour 2.00 plus box 1.00
                                                // over quantity 2 gives 1.50.
                                                if (p.IsFree)
                                                {
                                                    // A free package still keeps its list total, with
                                                    // flavour and box included, so the discount shown
                                                    // elsewhere is set to 0 instead of being derived
                                                    // from it.
                                                    posSaleDetail.totalamount = Math.Round(p.SalePrice * p.Quantity + Convert.ToDecimal(posSaleDetail.flavorprice) + boxChargeRow, 2, MidpointRounding.AwayFromZero);
                                                    posSaleDetail.receivedamount = totalFlavorPrice + boxChargeRow;
                                                    posSaleDetail.salepriceactual = p.Quantity != 0 ? Math.Round(posSaleDetail.receivedamount.GetValueOrDefault() / p.Quantity, 2, MidpointRounding.AwayFromZero) : 0;
                                                }
                                                else
                                                {
                                                    
                                                    // Adding DscTran back to p.Total passes
                                                    // Barcode13WeightCodeDeal the amount before the
                                                    // transaction discount, so the stored total is a
                                                    // pre-discount figure.
                                                    posSaleDetail.totalamount = Math.Round(Barcode13WeightCodeDeal(posSaleDetail.primeSaleprice, posSaleDetail.quantity, p.isWeightCode13, p.isAmountCode, p.Total + p.DscTran) + totalFlavorPrice + boxChargeRow, 2, MidpointRounding.AwayFromZero);
                                                    // Lines left over from a group-buy split keep their
                                                    // full total as received, without any further
                                                    // discounts taken off.
                                                    if (p.IsJHTGLeft)
                                                    {
                                                        posSaleDetail.receivedamount = p.Total;
                                                    }
                                                    else
                                                    {
                                                        // The received amount takes the full-reduction,
                                                        // whole-bill, quantity and coupon discounts off the
                                                        // line total. p.Total is taken as already net of the
                                                        // transaction discount.
                                                        posSaleDetail.receivedamount = p.Total - p.MljTotal - p.DscZhengDan - p.DscQuantity - p.CoupnDsc;
                                                    }
                                                }

                                                if (CurrUserLogin.Mstep == "退货")
                                                {
                                                    // In return mode every package detail is flagged as
                                                    // refunded, whatever the line's own IsRefund flag
                                                    // says.
                                                    posSaleDetail.isrefund = true;
                                                }
                                                else
                                                {
                                                    posSaleDetail.isrefund = p.IsRefund;
                                                }

                                                posSaleDetail.freereason = p.FreeReasonString;
                                                posSaleDetail.createat = System.DateTime.Now;
                                                // isRenew is set to "1" on every detail row this
                                                // method writes, and also on payments.
                                                posSaleDetail.isRenew = "1";

                                                if (p.IsFree)
                                                {
                                                    // A free package records no discount, because its
                                                    // list total is not charged at all.
                                                    posSaleDetail.discountamount = 0;
                                                }
                                                else
                                                {
                                                    // Package discount adds the member discount, cashier
                                                    // discounts, the rate discount, and the whole-bill
                                                    // and quantity discounts of its child lines.
                                                    posSaleDetail.discountamount = Convert.ToDecimal(posSaleDetail.VipDscPrice) + Convert.ToDecimal(posSaleDetail.cashierdiscount);
                                                    // The rate discount is the unrounded quantity x sale
                                                    // price x (100 - DscRate) / 100. For example, 2 x
                                                    // 20.00 at rate 90 adds 4.00.
                                                    posSaleDetail.discountamount = posSaleDetail.discountamount + Convert.ToDecimal(posSaleDetail.quantity * posSaleDetail.saleprice * (100 - posSaleDetail.DscRate) / 100);
                                                    // A package with no child lines adds 0 here.
                                                    // Otherwise it adds the sum of the children's
                                                    // whole-bill discounts.
                                                    posSaleDetail.discountamount = posSaleDetail.discountamount + (retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).FirstOrDefault() == null ? 0 : retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).Sum(vv => vv.DscZhengDan));
                                                    posSaleDetail.discountamount = posSaleDetail.discountamount + (retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).FirstOrDefault() == null ? 0 : retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).Sum(vv => vv.DscQuantity));
                                                }
                                                // The print price keeps the line's own actual price
                                                // from before any rounding share is applied below.
                                                posSaleDetail.Printpriceactual = p.SalePriceActual;
                                                // Only dishes in status 1 or 3 on orders that take
                                                // effect, and not returned, are written to PosSale
                                                // details and promotions. Other package lines only
                                                // update the open-order dishes.
                                                if (IsBusInfluenceOrder && (p.Status == 1 || p.Status == 3) && !p.IsRefund)
                                                {
                                                    // This stays 0 whenever the line gets no share, so
                                                    // the adjustments below leave the detail unchanged.
                                                    decimal roundingOffSum = 0;

                                                    // Rounding is shared onto this line only if it has
                                                    // no group-buy code, is not a barcode line that is
                                                    // already rounded, and either is a piece-weighed
                                                    // item or barcode wipe-out rounding is not active.
                                                    // Otherwise the line keeps its own barcode wipe-out
                                                    // amount.
                                                    if (string.IsNullOrEmpty(p.JHTGCode)
                                                        && ((p.Isweigh == "1" && p.isTiWeight && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode) || !(CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4))
                                                        && !(p.isTiWeight && _tradeProdBc.GetBarCodeIsRound(p.BarCode, p.IsAllowChangePrice)))
                                                    {
                                                        // Shares are assigned only while rounding is left
                                                        // and neither the sale nor the line received 0. A
                                                        // zero received total would also make the share
                                                        // meaningless.
                                                        if (Math.Abs(roundingSum) > 0 && !(CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4) && posSale.receivedamount != 0 && posSaleDetail.receivedamount != 0)
                                                        {
                                                            // Spreads the whole-bill rounding over the lines in
                                                            // proportion to each line's received amount. The
                                                            // divisor adds the truncated amount back to the
                                                            // received total, with group-buy coupon goods taken
                                                            // out, so it is the amount before rounding. For
                                                            // example, AutoDscTotal 0.30,
                                                            // thisPosSaleReceivedAmount 99.70 and truncamount
                                                            // 0.30 give rrange 0.003; a line that received 40.00
                                                            // then carries 0.12 of the rounding.
                                                            decimal rrange = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal / (thisPosSaleReceivedAmount + posSale.truncamount);
                                                            // Each share is rounded to cents on its own, so the
                                                            // shares may not add up to AutoDscTotal. roundingSum
                                                            // tracks what is still unassigned.
                                                            roundingOffSum = Math.Round((decimal)(rrange * posSaleDetail.receivedamount), 2, MidpointRounding.AwayFromZero);
                                                            posSaleDetail.RoundingOff = roundingOffSum;
                                                            roundingSum = roundingSum - roundingOffSum;
                                                            // Once the row counter reaches the last line without
                                                            // a group-buy code, whatever rounding is left goes
                                                            // onto that line. This makes the line shares add up
                                                            // to the bill's rounding, e.g. 0.30 split as 0.12 +
                                                            // 0.12 + 0.06 instead of leaving 0.01 over.
                                                            if (roundingSum != 0 && number == lastIndex + 1)
                                                            {
                                                                roundingOffSum = roundingOffSum + roundingSum;
                                                                posSaleDetail.RoundingOff = posSaleDetail.RoundingOff + roundingSum;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Lines outside the rounding split carry their own
                                                        // barcode wipe-out amount instead of a share of the
                                                        // bill rounding.
                                                        posSaleDetail.BarcodeSingleWipeOutAmount = p.BarcodeSingleWipeOutAmount;
                                                    }

                                                    // Rounding raises the received amount on a return
                                                    // and lowers it on a sale, with discount and unit
                                                    // price shifted to match.
                                                    if (CurrUserLogin.Mstep == "退货")
                                                    {
                                                        posSaleDetail.cashierdiscount =
                                                            posSaleDetail.cashierdiscount - roundingOffSum;
                                                        posSaleDetail.discountamount =
                                                            posSaleDetail.discountamount - roundingOffSum;
                                                        // In return mode the unit price is shifted by the
                                                        // share over the line quantity. Here the quantity is
                                                        // used as the divisor directly.
                                                        posSaleDetail.salepriceactual = posSaleDetail.salepriceactual +
                                                                                         roundingOffSum / p.Quantity;
                                                        posSaleDetail.receivedamount =
                                                            posSaleDetail.receivedamount + roundingOffSum;
                                                    }
                                                    else
                                                    {
                                                        posSaleDetail.cashierdiscount =
                                                            posSaleDetail.cashierdiscount + roundingOffSum;
                                                        posSaleDetail.discountamount =
                                                            posSaleDetail.discountamount + roundingOffSum;
                                                        // For example, a 0.12 share on a quantity-2 line
                                                        // lowers the unit price by 0.06 and the received
                                                        // amount by 0.12.
                                                        posSaleDetail.salepriceactual = posSaleDetail.salepriceactual -
                                                                                         roundingOffSum / (p.Quantity == 0 ? 1 : p.Quantity);
                                                        posSaleDetail.receivedamount =
                                                            posSaleDetail.receivedamount - roundingOffSum;
                                                    }

                                                    // The open-order dish is saved before the sale
                                                    // detail is queued, with dish status 1, since this
                                                    // line is paid.
                                                    SaveOrderDetail(posSaleDetail, p, dao, true, IPJHTG, 0,
                                                        p.RetailLocalId, 1, isTransferDishes);

                                                    // The package detail is queued for insert and
                                                    // reaches the database at the next SubmitChanges.
                                                    // Its parts below call SubmitChanges and so write it
                                                    // as well.
                                                    dao.PosSaleDetail.InsertOnSubmit(posSaleDetail);
                                                    // Adding the detail here lets the remainder step and
                                                    // the points lookup find it among this save's
                                                    // details.
                                                    mPosSaleDetailsAll.Add(posSaleDetail);

                                                    if (!posSale.isrefund && !p.IsRefund)
                                                    {
                                                        // The promotion rows are keyed by the detail's
                                                        // localid, which for packages is the new GUID made
                                                        // above.
                                                        string localid = posSaleDetail.localid;
                                                        // Promotion rows are only built for sold lines,
                                                        // never for returns.
                                                        List<PromotionList> pro = PosConvert.NewSaleListPromotion(localid, posSaleDetail.guideId == null ? 0 : (int)posSaleDetail.guideId, p, posSaleDetail);
                                                        if (pro.Count > 0)
                                                        {
                                                            proList.AddRange(pro);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // This branch passes a CopyToT copy to
                                                    // SaveOrderDetail with dishStatus, while the paid
                                                    // branch passes the detail itself with status 1.
                                                    SaveOrderDetail(
                                                        JsonUtil.CopyToT(posSaleDetail, new PosSaleDetail()), p, dao,
                                                        false, IPJHTG, 0, p.RetailLocalId, dishStatus, isTransferDishes);
                                                    
                                                    // A refunded package is written as a sale detail
                                                    // only while this sale has fewer stored details than
                                                    // input lines. Otherwise isRefundPackageExist is
                                                    // set, and its parts are skipped below.
                                                    if (posSaleDetail.isrefund == true && dao.PosSaleDetail.Count(x => x.saleid == posSaleDetail.saleid) < retailProdInfos.Count && p.Status != 2 && IsBusInfluenceOrder)
                                                    {
                                                        // The count query runs against the database, so it
                                                        // counts only details of this sale that have already
                                                        // been submitted.
                                                        dao.PosSaleDetail.InsertOnSubmit(posSaleDetail);
                                                        mPosSaleDetailsAll.Add(posSaleDetail);
                                                    }

                                                    else if (posSaleDetail.isrefund == true)
                                                    {
                                                        isRefundPackageExist = true;
                                                    }
                                                    
                                                }

                                                // Specs are linked by both detail id and localid.
                                                // The id may not be assigned until submit, so
                                                // localid is the link that holds.
                                                if (p.GoodsSpecs != null && p.GoodsSpecs.Count > 0)
                                                {
                                                    // Spec rows are queued for each package spec. For a
                                                    // package they are written whatever its status,
                                                    // unlike the part and single-item specs below.
                                                    foreach (var goodsSpec in p.GoodsSpecs)
                                                    {
                                                        PosSaleGoodsSpec sales = new PosSaleGoodsSpec()
                                                        {
                                                            saledetailid = posSaleDetail.id,
                                                            goodsspectype = goodsSpec.id,
                                                            goodsspecdescription = goodsSpec.goodsspectype,
                                                            price = Convert.ToDecimal(goodsSpec.price),
                                                            saledetaillocalid = posSaleDetail.localid
                                                        };
                                                        dao.PosSaleGoodsSpec.InsertOnSubmit(sales);
                                                    }
                                                }

                                                if (p.GoodTemps != null && p.GoodTemps.Count > 0)
                                                {
                                                    // sumTemp adds up the parts' rounded received
                                                    // amounts, so the package remainder can be worked
                                                    // out after the loop.
                                                    decimal sumTemp = 0;
                                                    // totaldecimal is the list price of one package's
                                                    // parts (part quantity x part price). When it is 0,
                                                    // the price shares below fall back to the flavour
                                                    // term.
                                                    decimal totaldecimal = p.GoodTemps.Sum(oo => oo.Quantity * oo.SalePrice);
                                                    foreach (var g in p.GoodTemps)
                                                    {
                                                        // Each part becomes its own detail row under the
                                                        // same saleid, packageid and DetailLocalCode as its
                                                        // package.
                                                        PosSaleDetail posSaleDetailTemp = new PosSaleDetail();
                                                        posSaleDetailTemp.lastupdateat = mLastUpdateAt;
                                                        posSaleDetailTemp.saleid = IDNew;
                                                        posSaleDetailTemp.goodsid = g.Id;
                                                        // Here the quantity is the part's count per package.
                                                        // The amounts below multiply it by the package
                                                        // quantity, and paid parts are reset to this count
                                                        // afterwards.
                                                        posSaleDetailTemp.quantity = g.Quantity;
                                                        posSaleDetailTemp.primeSaleprice = 0;
                                                        posSaleDetailTemp.datailname = g.ProdName;
                                                        // Parts are also flagged ispackage, and
                                                        // parentpackagid marks them as children. The
                                                        // remainder step selects them by these two fields.
                                                        posSaleDetailTemp.ispackage = true;
                                                        posSaleDetailTemp.isfreeofcharge = posSaleDetail.isfreeofcharge;
                                                        posSaleDetailTemp.packageid = p.GoodsId;
                                                        posSaleDetailTemp.parentpackagid = p.GoodsId;
                                                        // Parts keep their own RetailLocalId as localid,
                                                        // except refunded paid parts, which get a new GUID
                                                        // below.
                                                        posSaleDetailTemp.localid = g.RetailLocalId;
                                                        posSaleDetailTemp.issupply = p.IsSupply;
                                                        posSaleDetailTemp.DetailLocalCode = detailLocalCode;
                                                        posSaleDetailTemp.createat = currTime;
                                                        posSaleDetailTemp.lastupdateat = System.DateTime.Now;
                                                        posSaleDetailTemp.isrefund = posSaleDetail.isrefund;
                                                        posSaleDetailTemp.promotiontype = posSaleDetail.promotiontype;
                                                        posSaleDetailTemp.freegoodsid = posSaleDetail.freegoodsid;
                                                   
                                                        posSaleDetailTemp.isUnPayRefund = p.isUnPayRefund;
                                                        posSaleDetailTemp.limitQuantity = p.limitQuantity;
                                                        // Parts carry no box charge, because it is already
                                                        // counted on the package row.
                                                        posSaleDetailTemp.boxPrice = 0;
                                                        posSaleDetailTemp.status = p.Status;
                                                        
                                                        
                                                        try
                                                        {
                                                            if (CurrUserLogin.CurrReadAllOpt != null)
                                                            {
                                                                posSaleDetailTemp.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                                                posSaleDetailTemp.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                                                // The part takes its package detail's guide only
                                                                // when a guide is selected now.
                                                                if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                                                {
                                                                    posSaleDetailTemp.guideId = posSaleDetail.guideId;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                posSaleDetailTemp.PayType = 1;
                                                                posSaleDetailTemp.TransTerminal = 1;
                                                            }
                                                            // Unlike the header and package branches, the
                                                            // terminal override here is checked even when
                                                            // CurrReadAllOpt is null, inside the same try.
                                                            if (PosSaleOpt != null)
                                                            {
                                                                if (PosSaleOpt.TransTerminal > 0)
                                                                {
                                                                    posSaleDetailTemp.TransTerminal = PosSaleOpt.TransTerminal;
                                                                }
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            posSaleDetailTemp.PayType = 1;
                                                            posSaleDetailTemp.TransTerminal = 1;
                                                        }
                                                        posSaleDetailTemp.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                                                        posSaleDetailTemp.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                                                         // The log shows the part quantity times package
                                                         // quantity together with the parts' list total, as a
                                                         // trace of the split below.
                                                         _log.Info("realprice" + g.Quantity * posSaleDetail.quantity + "total" + totaldecimal + "posSaleDetail.quantity" + posSaleDetail.quantity + "(g.Amount * posSaleDetail.quantity)" + g.Quantity * posSaleDetail.quantity);
                                                        // Unit price actually received for one package part.
                                                        // The package's received amount, less its flavour
                                                        // surcharge, is split by each part's share of the
                                                        // parts' list price. For example, parts priced 10
                                                        // and 30 (total 40) in one package that received
                                                        // 36.00 with no flavour give 10/40*36 = 9.00 and
                                                        // 30/40*36 = 27.00. When the parts total 0, only the
                                                        // flavour term is left.
                                                        decimal temp = totaldecimal != 0 ? Convert.ToDecimal(g.SalePrice) / totaldecimal * Convert.ToDecimal(posSaleDetail.receivedamount - totalFlavorPrice) / (posSaleDetail.quantity == 0 ? 1 : posSaleDetail.quantity) + Convert.ToDecimal(posSaleDetailTemp.flavorprice) / ((g.Quantity == 0 ? 1 : g.Quantity) * (posSaleDetail.quantity == 0 ? 1 : posSaleDetail.quantity)) : Convert.ToDecimal(posSaleDetailTemp.flavorprice) / ((g.Quantity == 0 ? 1 : g.Quantity) * (posSaleDetail.quantity == 0 ? 1 : posSaleDetail.quantity));
                                                        // Floored to whole cents, not rounded, so the parts
                                                        // never claim more than the package received. The
                                                        // gap is settled after the loop by adding the
                                                        // remainder to one part.
                                                        posSaleDetailTemp.packagerealprice = Math.Floor(temp * 100) / 100;
                                                        // List unit price of the part, taken as its price
                                                        // share of the package list price. For example,
                                                        // 10/40 of a package priced 40 gives 10.
                                                        decimal rrrr = totaldecimal != 0 ? Convert.ToDecimal(g.SalePrice) / totaldecimal * Convert.ToDecimal(posSaleDetail.primeSaleprice) : Convert.ToDecimal(posSaleDetailTemp.flavorprice) / ((g.Quantity == 0 ? 1 : g.Quantity) * (posSaleDetail.quantity == 0 ? 1 : posSaleDetail.quantity));
                                                        // primeSaleprice keeps the unfloored share, while
                                                        // saleprice below is floored to cents.
                                                        posSaleDetailTemp.primeSaleprice = rrrr;

                                                        posSaleDetailTemp.saleprice = Math.Floor(rrrr * 100) / 100;
                                                        posSaleDetailTemp.salepriceactual = Math.Floor(temp * 100) / 100;
                                                        posSaleDetailTemp.isRenew = "1";
                                                        // This first total uses the unfloored share, so the
                                                        // discount taken from it on the next steps reflects
                                                        // the full list price.
                                                        posSaleDetailTemp.totalamount = Math.Round((rrrr * g.Quantity * posSaleDetail.quantity) + Convert.ToDecimal(posSaleDetailTemp.flavorprice), 2, MidpointRounding.AwayFromZero);
                                                        // The received amount is the floored unit price
                                                        // times part quantity times package quantity,
                                                        // rounded to cents. For example, 9.00 x 1 x 2 gives
                                                        // 18.00.
                                                        posSaleDetailTemp.receivedamount = Math.Round((temp * g.Quantity * posSaleDetail.quantity), 2, MidpointRounding.AwayFromZero);

                                                        if (posSaleDetail.isfreeofcharge == true)
                                                        {
                                                            posSaleDetailTemp.discountamount = 0;
                                                        }
                                                        else
                                                        {
                                                            // Discount is taken from the values before
                                                            // totalamount is rewritten on the next step. It
                                                            // therefore reflects the unfloored list price rrrr,
                                                            // not the floored saleprice.
                                                            posSaleDetailTemp.discountamount = posSaleDetailTemp.totalamount - posSaleDetailTemp.receivedamount;
                                                        }
                                                        // totalamount is recomputed from the floored
                                                        // saleprice after the discount was fixed. Reordering
                                                        // these steps changes the stored discount.
                                                        posSaleDetailTemp.totalamount = Math.Round((Convert.ToDecimal(posSaleDetailTemp.saleprice) * g.Quantity * posSaleDetail.quantity), 2, MidpointRounding.AwayFromZero);
                                                        // sumTemp adds every part, including parts that are
                                                        // not inserted. The remainder is therefore measured
                                                        // against all parts of the package.
                                                        sumTemp = sumTemp + Convert.ToDecimal(posSaleDetailTemp.receivedamount);
                                                        // Only parts of packages in status 1 or 3 on orders
                                                        // that take effect become sale details. The others
                                                        // only update the open-order dishes.
                                                        if (IsBusInfluenceOrder && (p.Status == 1 || p.Status == 3))
                                                        {
                                                            // The part's stored quantity is reset to its
                                                            // quantity within one package, after the amounts
                                                            // were worked out for all packages.
                                                            posSaleDetailTemp.quantity = g.Quantity;
                                                            // In return mode the open-order dish for the part is
                                                            // not saved again.
                                                            if (CurrUserLogin.Mstep != "退货")
                                                            {
                                                                // The part's open-order dish is saved with status 1
                                                                // and the part's own RetailLocalId.
                                                                SaveOrderDetail(posSaleDetailTemp, p, dao, true, IPJHTG, 0, g.RetailLocalId, 1, isTransferDishes);
                                                            }

                                                            if (posSaleDetail.isrefund == true)
                                                            {
                                                                if (!isRefundPackageExist)
                                                                {
                                                                    // A refunded part gets a new localid so it does not
                                                                    // collide with the sold part it reverses.
                                                                    posSaleDetailTemp.localid = Guid.NewGuid().ToString();
                                                                    dao.PosSaleDetail.InsertOnSubmit(posSaleDetailTemp);
                                                                    mPosSaleDetailsAll.Add(posSaleDetailTemp);
                                                                    // Each part is submitted at once, so the remainder
                                                                    // query after the loop can find it in the database.
                                                                    dao.SubmitChanges();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                dao.PosSaleDetail.InsertOnSubmit(posSaleDetailTemp);
                                                                mPosSaleDetailsAll.Add(posSaleDetailTemp);
                                                                // Sold parts are inserted and submitted one by one,
                                                                // which also writes the package detail queued just
                                                                // before.
                                                                dao.SubmitChanges();
                                                            }

                                                        }
                                                        else
                                                        {
                                                            // The unpaid dish gets a CopyToT copy, so setting
                                                            // posOrderRowId on it leaves posSaleDetailTemp
                                                            // unchanged.
                                                            var detail = JsonUtil.CopyToT(posSaleDetailTemp, new PosSaleDetail());
                                                            // For packages that are not yet paid, the parts are
                                                            // attached to the last dish in the cached open-order
                                                            // details.
                                                            var pDetail =
                                                                CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails
                                                                    .LastOrDefault();
                                                            // Looks for the matching part line (same goods,
                                                            // under this package) to carry its order row id onto
                                                            // the dish.
                                                            var prod = retailProdInfos.FindAll(x =>
                                                            {
                                                                // Only package-part lines are candidates. Either
                                                                // their parent is this package or their own local id
                                                                // equals it.
                                                                if (x.IsPackageRetail)
                                                                {
                                                                    if (x.ParentRetailLocalId == p.RetailLocalId ||
                                                                        x.RetailLocalId == p.RetailLocalId)
                                                                    {
                                                                        return x.GoodsId == g.Id;
                                                                    }
                                                                }

                                                                // A line that fails any test is not a match. When no
                                                                // part line matches, posOrderRowId keeps its copied
                                                                // value.
                                                                return false;
                                                            }).FirstOrDefault();
                                                            if (prod != null)
                                                            {
                                                                detail.posOrderRowId = prod.OrderRowID;
                                                            }


                                                            // The dish for an unpaid part is saved against
                                                            // pDetail, which is whatever dish was last in the
                                                            // cached details at that point.
                                                            SavePackageDetailOrderDetail(detail, pDetail, dao, g, false, dishStatus);

                                                            if (posSaleDetail.isrefund == true)
                                                            {
                                                                if (!isRefundPackageExist)
                                                                {
                                                                    // Unpaid refunded parts are inserted only while no
                                                                    // refunded package has been skipped, the same as for
                                                                    // paid parts. Sold unpaid parts are not inserted.
                                                                    dao.PosSaleDetail.InsertOnSubmit(posSaleDetailTemp);
                                                                    mPosSaleDetailsAll.Add(posSaleDetailTemp);
                                                                    dao.SubmitChanges();
                                                                }
                                                            }

                                                        }

                                                        // Specs are rewritten only for new dishes (status 0)
                                                        // or group-buy lines with no detail yet. Specs from
                                                        // an earlier save of the same part are deleted first
                                                        // so they are not duplicated.
                                                        if (p.Status == 0 || (!string.IsNullOrEmpty(p.JHTGCode) && p.DetailId == 0))
                                                        {
                                                            var goodsSpecs = new List<GoodsSpec>();
                                                            //插入删除前先把以前的给删除
                                                            var prod = retailProdInfos.FindAll(v =>
                                                            {
                                                                // The matching line is a sibling part, either under
                                                                // this package or under the same parent. It must
                                                                // have the same goods id and local id as this part.
                                                                if (v.ParentRetailLocalId == p.RetailLocalId || v.ParentRetailLocalId == p.ParentRetailLocalId)
                                                                {
                                                                    if (v.GoodsId == g.Id)
                                                                    {
                                                                        return v.RetailLocalId == g.RetailLocalId;
                                                                    }
                                                                }
                                                                return false;
                                                            }).FirstOrDefault();
                                                            if (prod != null)
                                                            {
                                                                // Old specs are removed only for a new dish that
                                                                // already has a detail, so re-saving the same part
                                                                // does not duplicate its specs.
                                                                if (p.Status == 0 && p.DetailId > 0)
                                                                {
                                                                    //删除退货之前的关联菜品
                                                                    var saleGoodsSpec = dao.PosSaleGoodsSpec.Where(oo => oo.saledetaillocalid == posSaleDetailTemp.localid);
                                                                    if (saleGoodsSpec != null && saleGoodsSpec.Count() > 0)
                                                                    {
                                                                        dao.PosSaleGoodsSpec.DeleteAllOnSubmit(saleGoodsSpec);
                                                                    }
                                                                }

                                                                // A part without specs gets none, because goodsSpecs
                                                                // stays an empty list.
                                                                if (prod.GoodsSpecs != null)
                                                                {
                                                                    goodsSpecs = prod.GoodsSpecs.ToList();
                                                                }
                                                               
                                                                foreach (var goodsSpec in goodsSpecs)
                                                                {
                                                                    // Like the package specs, these rows link by both
                                                                    // detail id and localid.
                                                                    PosSaleGoodsSpec sales = new PosSaleGoodsSpec()
                                                                    {
                                                                        saledetailid = posSaleDetailTemp.id,
                                                                        goodsspectype = goodsSpec.id,
                                                                        goodsspecdescription = goodsSpec.goodsspectype,
                                                                        price = Convert.ToDecimal(goodsSpec.price),
                                                                        saledetaillocalid = posSaleDetailTemp.localid
                                                                    };
                                                                    dao.PosSaleGoodsSpec.InsertOnSubmit(sales);
                                                                }
                                                            }

                                                        }
                                                    }

                                                    if (IsBusInfluenceOrder && (p.Status == 1 || p.Status == 3))
                                                    {
                                                        // Because part prices were floored, the parts'
                                                        // received amounts can add up to less than the
                                                        // package's. For example, a package receiving 10.00
                                                        // over three equal parts gets 3.33 each, a sum of
                                                        // 9.99, so a = 0.01.
                                                        decimal a = Convert.ToDecimal(posSaleDetail.receivedamount) - sumTemp;
                                                        // A remainder of 0 means the floored parts already
                                                        // add up to the package's received amount, so
                                                        // nothing is adjusted.
                                                        if (a != 0)
                                                        {
                                                            // The leftover goes to the part with the largest
                                                            // received amount among non-free parts of this
                                                            // package instance, or among all of them when the
                                                            // package itself is free. DetailLocalCode tells apart
                                                            // two copies of the same package in one sale.
                                                            var mPosSaleDetails = mPosSaleDetailsAll.FindAll(v => (Convert.ToBoolean(v.ispackage) && v.parentpackagid == posSaleDetail.packageid && v.DetailLocalCode == posSaleDetail.DetailLocalCode && (!Convert.ToBoolean(v.isfreeofcharge) || Convert.ToBoolean(posSaleDetail.isfreeofcharge)))).ToList();
                                                            // Receivedamounts are compared as whole numbers
                                                            // here, so parts within the same whole unit tie and
                                                            // the first of them is picked.
                                                            int maxId = mPosSaleDetails.Max(x => Convert.ToInt32(x.receivedamount));
                                                            // The parts are matched through mPosSaleDetailsAll,
                                                            // which holds only parts inserted in this save. If
                                                            // none were inserted, Max would throw and the save
                                                            // would roll back.
                                                            PosSaleDetail mPosSaleDetailpackge = mPosSaleDetails.Where(x => Convert.ToInt32(x.receivedamount) == maxId).FirstOrDefault();
                                                            // The chosen part's quantity is its per-package
                                                            // count, reset above. 0 is treated as 1 to avoid
                                                            // dividing by zero.
                                                            decimal q = mPosSaleDetailpackge.quantity;
                                                            if (q == 0)
                                                            {
                                                                q = 1;
                                                            }
                                                            // The unit price moves by the leftover spread over
                                                            // part quantity and package quantity. For example, a
                                                            // = 0.02 with part quantity 1 and package quantity 2
                                                            // adds 0.01 per unit.
                                                            mPosSaleDetailpackge.salepriceactual = mPosSaleDetailpackge.salepriceactual + a / q / posSaleDetail.quantity;
                                                            // b is the adjusted unit price and is written to
                                                            // both packagerealprice and salepriceactual.
                                                            decimal b = mPosSaleDetailpackge.salepriceactual;
                                                            // The whole remainder goes onto this one part, so
                                                            // the parts now add up to the package's received
                                                            // amount.
                                                            decimal receivedamount = Convert.ToDecimal(mPosSaleDetailpackge.receivedamount) + a;
                                                            decimal totalamount = Convert.ToDecimal(mPosSaleDetailpackge.totalamount) + a;
                                                            // The row has already been submitted, so it is found
                                                            // again in the data context and updated there;
                                                            // totals, received amount and discount move together
                                                            // to keep discount = total - received.
                                                            var detail = dao.PosSaleDetail.Where(a1 => a1.goodsid == mPosSaleDetailpackge.goodsid && a1.saleid == IDNew && a1.packageid == posSaleDetail.packageid && a1.DetailLocalCode == detailLocalCode).FirstOrDefault();
                                                            if (detail != null)
                                                            {
                                                                // The database row is updated, while the object in
                                                                // mPosSaleDetailsAll keeps the old received and
                                                                // total amounts and gets only the new unit price.
                                                                detail.packagerealprice = b;
                                                                detail.salepriceactual = b;
                                                                detail.receivedamount = receivedamount;
                                                                detail.discountamount = Convert.ToBoolean(detail.isfreeofcharge) ? 0 : totalamount - receivedamount;
                                                                detail.totalamount = totalamount;
                                                                dao.SubmitChanges();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Single item line: stored with goodsid set and
                                                // packageid 0.
                                                posSaleDetail.packageid = 0;
                                                // Single items store the goods id and packageid 0,
                                                // the reverse of the package rows.
                                                posSaleDetail.goodsid = p.GoodsId;
                                                posSaleDetail.ispackage = false;
                                                posSaleDetail.isprinted = false;
                                                posSaleDetail.promotionid = p.PromotionInfo.PromotionId;
                                                posSaleDetail.quantity = p.Quantity;
                                                posSaleDetail.saleprice = p.SalePrice;
                                                posSaleDetail.primeSaleprice = p.PrimeSalePrice;
                                                // The coupon discount is stored and also subtracted
                                                // in the unit price and received amount below.
                                                posSaleDetail.coupnDsc = p.CoupnDsc;
                                                if (IsUpload)
                                                {
                                                    //设置夜宵加菜时味型加价
                                                    if (p.PromotionInfo != null && p.PromotionInfo.PromotionType == 6 &&
                                                        p.DscRate != 100)
                                                    {
                                                        // For promotion type 6 with a rate below 100, the
                                                        // full list price is used, with no rate applied,
                                                        // before the discounts are taken off.
                                                        posSaleDetail.salepriceactual =
                                                            (p.Quantity * posSaleDetail.primeSaleprice + p.flavor_price * p.Quantity - p.MljTotal -
                                                             p.DscZhengDan - p.DscTran - p.VipDscPrice - p.DscQuantity - p.CoupnDsc) /
                                                            (p.Quantity == 0 ? 1 : p.Quantity);
                                                    }
                                                    else
                                                    {
                                                        // Unit price after the rate discount and the other
                                                        // discounts. For example, 2 x 10.00 at rate 90, with
                                                        // flavour 1.00 each and MljTotal 2.00, gives (18 + 2
                                                        // - 2) / 2 = 9.00. Quantity 0 divides by 1.
                                                        posSaleDetail.salepriceactual =
                                                            (p.Quantity * posSaleDetail.primeSaleprice * p.DscRate / 100 +
                                                             p.flavor_price * p.Quantity - p.MljTotal - p.DscZhengDan -
                                                             p.DscTran - p.VipDscPrice - p.DscQuantity - p.CoupnDsc) /
                                                            (p.Quantity == 0 ? 1 : p.Quantity);
                                                    }

                                                    posSaleDetail.salepriceactual = posSaleDetail.salepriceactual.DecRound(2);
                                                }
                                                else
                                                {
                                                    // Saves that do not feed statistics keep the line's
                                                    // own actual unit price.
                                                    posSaleDetail.salepriceactual = p.SalePriceActual;
                                                }

                                                // Single items keep the input line's RetailLocalId
                                                // as localid. The spec rows and the detaillocalid
                                                // write-back below depend on this.
                                                posSaleDetail.localid = p.RetailLocalId;
                                                posSaleDetail.issupply = p.IsSupply;
                                                posSaleDetail.VipDscPrice = p.VipDscPrice;
                                                posSaleDetail.vipPrice = p.VipPrice;
                                                posSaleDetail.freegoodsid = p.FreeGoodsId;
                                                // Single items also store the line's description,
                                                // which package rows do not.
                                                posSaleDetail.des = p.Description;
                                                posSaleDetail.promotiontype = p.PromotionInfo.PromotionType;
                                                posSaleDetail.DscRate = p.DscRate;

                                                posSaleDetail.datailname = p.GoodsName;
                                                posSaleDetail.isfreeofcharge = p.IsFree;
                                                // A single item's cashier discount is only the
                                                // transaction discount. The other discounts are
                                                // added into discountamount below.
                                                posSaleDetail.cashierdiscount = (p.DscTran);

                                                // A free item is only charged for its flavour and
                                                // box, e.g. 2 x (0.50 + 1.00) = 3.00 received.
                                                if (p.IsFree)
                                                {
                                                    // A free item's flavour is stored for the whole
                                                    // quantity, the same as for a paid item.
                                                    posSaleDetail.flavorprice = (p.Quantity * p.flavor_price);
                                                    posSaleDetail.receivedamount = (p.flavor_price * p.Quantity + boxChargeRow);
                                                    // The unit price of a free item is one unit's
                                                    // flavour plus box, e.g. 0.50 + 1.00 = 1.50.
                                                    posSaleDetail.salepriceactual = (p.flavor_price + boxPrice);
                                                    // The list total still includes the goods amount, so
                                                    // the free value shows as the difference from the
                                                    // received amount.
                                                    posSaleDetail.totalamount = Math.Round(Barcode13WeightCodeDeal(posSaleDetail.primeSaleprice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total + p.DscTran) + Convert.ToDecimal(posSaleDetail.flavorprice) + boxChargeRow, 2, MidpointRounding.AwayFromZero);

                                                }
                                                else
                                                {
                                                    posSaleDetail.flavorprice =
                                                        (p.Quantity * p.flavor_price);
                                                    // Total amount is the goods amount from
                                                    // Barcode13WeightCodeDeal plus flavour and box for
                                                    // the whole quantity, rounded to cents. For example,
                                                    // 3 x (0.50 + 1.00) adds 4.50.
                                                    posSaleDetail.totalamount = Barcode13WeightCodeDeal(p.PrimeSalePrice, posSaleDetail.quantity, p.isWeightCode13, p.isAmountCode, p.Total + p.DscTran) +
                                                        Math.Round(posSaleDetail.quantity * (p.flavor_price + boxPrice), 2, MidpointRounding.AwayFromZero);
                                                    // Group-buy leftover lines are received at their
                                                    // full line total, the same as packages.
                                                    if (p.IsJHTGLeft)
                                                    {
                                                        posSaleDetail.receivedamount = p.Total;
                                                    }
                                                    else
                                                    {
                                                        // The received amount takes the full-reduction,
                                                        // whole-bill, quantity and coupon discounts off the
                                                        // line total.
                                                        posSaleDetail.receivedamount = p.Total - p.MljTotal - p.DscZhengDan - p.DscQuantity - p.CoupnDsc;
                                                    }
                                                }
                                                if (CurrUserLogin.Mstep == "退货")
                                                {
                                                    // In return mode every single item is flagged as
                                                    // refunded, not only lines marked IsRefund.
                                                    posSaleDetail.isrefund = true;
                                                }
                                                else
                                                {
                                                    posSaleDetail.isrefund = p.IsRefund;
                                                }
                                                posSaleDetail.isRenew = "1";
                                                posSaleDetail.freereason = p.FreeReasonString;
                                                posSaleDetail.createat = currTime;
                                                if (p.IsFree)
                                                {
                                                    // A free item's discount is the member discount plus
                                                    // the line's DscTotal, unrounded.
                                                    posSaleDetail.discountamount = p.VipDscPrice + p.DscTotal;
                                                }
                                                else
                                                {
                                                    // Member discount, transaction discount and full
                                                    // reduction are added and rounded to cents. For
                                                    // example, 0.50 + 1.00 + 2.00 gives 3.50.
                                                    posSaleDetail.discountamount = Math.Round(Convert.ToDecimal(posSaleDetail.VipDscPrice) + Convert.ToDecimal(posSaleDetail.cashierdiscount) + p.MljTotal, 2, MidpointRounding.AwayFromZero);
                                                    // The rate discount is rounded to cents on its own
                                                    // before it is added. For example, 3 x 9.99 at rate
                                                    // 90 gives 2.997, stored as 3.00.
                                                    posSaleDetail.discountamount = posSaleDetail.discountamount + Math.Round(Convert.ToDecimal(posSaleDetail.quantity * posSaleDetail.saleprice * (100 - posSaleDetail.DscRate) / 100), 2, MidpointRounding.AwayFromZero);
                                                    // For promotion type 6 with a cashier discount,
                                                    // MljTotal is removed from the discount again
                                                    // because it was added above.
                                                    if (posSaleDetail.promotiontype == 6 && posSaleDetail.cashierdiscount > 0)
                                                    {
                                                        posSaleDetail.discountamount = posSaleDetail.discountamount - p.MljTotal;
                                                    }
                                                }
                                                // The print price keeps the line's actual price from
                                                // before any rounding share.
                                                posSaleDetail.Printpriceactual = p.SalePriceActual;



                                                // Single items are written as sale details when paid
                                                // or served (status 1 or 3), for a free new item on
                                                // a normal checkout, or when returned. Returned
                                                // lines get no rounding share.
                                                if (IsBusInfluenceOrder && (p.Status == 1 || p.Status == 3 || (sign == 0 && p.Status == 0 && p.IsFree) || p.IsRefund))
                                                {
                                                    // This stays 0 for refunded lines and for lines left
                                                    // out of the split, so the sale detail keeps its
                                                    // computed amounts.
                                                    decimal roundingOffSum = 0;
                                                    // Refunded lines skip the whole rounding block,
                                                    // including the barcode wipe-out copy.
                                                    if (!p.IsRefund)
                                                    {
                                                        // This is the same eligibility test as for package
                                                        // lines, so single items and packages share the bill
                                                        // rounding under one rule.
                                                        if (string.IsNullOrEmpty(p.JHTGCode)
                                                            && ((p.Isweigh == "1" && p.isTiWeight && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode) || !(CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4))
                                                            && !(p.isTiWeight && _tradeProdBc.GetBarCodeIsRound(p.BarCode, p.IsAllowChangePrice)))
                                                        {
                                                            if (Math.Abs(roundingSum) > 0 && !(CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4) && posSale.receivedamount != 0 && posSaleDetail.receivedamount != 0)
                                                            {
                                                                // The same rrange as for packages spreads the
                                                                // rounding by received amount, with group-buy coupon
                                                                // goods left out of the base.
                                                                decimal rrange = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal / (thisPosSaleReceivedAmount + posSale.truncamount);
                                                                roundingOffSum = Math.Round((decimal)(rrange * posSaleDetail.receivedamount), 2, MidpointRounding.AwayFromZero);
                                                                posSaleDetail.RoundingOff = roundingOffSum;
                                                                roundingSum = roundingSum - roundingOffSum;
                                                                // Single items and packages share one roundingSum
                                                                // and one counter, so the remainder lands on
                                                                // whichever line reaches lastIndex + 1.
                                                                if (roundingSum != 0 && number == lastIndex + 1)
                                                                {
                                                                    roundingOffSum = roundingOffSum + roundingSum;
                                                                    posSaleDetail.RoundingOff = posSaleDetail.RoundingOff + roundingSum;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            posSaleDetail.BarcodeSingleWipeOutAmount = p.BarcodeSingleWipeOutAmount;
                                                        }

                                                        if (CurrUserLogin.Mstep == "退货")
                                                        {
                                                            // Here a quantity of 0 leaves the unit price
                                                            // unchanged instead of dividing.
                                                            posSaleDetail.salepriceactual = posSaleDetail.salepriceactual + (posSaleDetail.quantity == 0 ? 0 : roundingOffSum / posSaleDetail.quantity);
                                                            posSaleDetail.cashierdiscount =
                                                                posSaleDetail.cashierdiscount - roundingOffSum;
                                                            posSaleDetail.discountamount =
                                                                posSaleDetail.discountamount - roundingOffSum;
                                                            posSaleDetail.receivedamount =
                                                                posSaleDetail.receivedamount + roundingOffSum;
                                                        }
                                                        else
                                                        {
                                                            // For example, a 0.06 share on a quantity-3 line
                                                            // lowers the unit price by 0.02.
                                                            posSaleDetail.salepriceactual = posSaleDetail.salepriceactual - (posSaleDetail.quantity == 0 ? 0 : roundingOffSum / posSaleDetail.quantity);
                                                            posSaleDetail.cashierdiscount =
                                                                posSaleDetail.cashierdiscount + roundingOffSum;
                                                            posSaleDetail.discountamount =
                                                                posSaleDetail.discountamount + roundingOffSum;
                                                            posSaleDetail.receivedamount =
                                                                posSaleDetail.receivedamount - roundingOffSum;
                                                        }
                                                    }

                                                    SaveOrderDetail(posSaleDetail, p, dao, true, IPJHTG, 0,
                                                        p.RetailLocalId, 1, isTransferDishes);

                                                    // Single-item details are only queued here. The
                                                    // database write happens at the next SubmitChanges,
                                                    // at the latest the final one.
                                                    dao.PosSaleDetail.InsertOnSubmit(posSaleDetail);
                                                    mPosSaleDetailsAll.Add(posSaleDetail);
                                                    // Promotion rows are built only when neither the
                                                    // sale nor the line is a refund.
                                                    if (!posSale.isrefund && !p.IsRefund)
                                                    {
                                                        string localid = posSaleDetail.localid;
                                                        List<PromotionList> pro = PosConvert.NewSaleListPromotion(localid, posSaleDetail.guideId == null ? 0 : (int)posSaleDetail.guideId, p, posSaleDetail);
                                                        if (pro.Count > 0)
                                                        {
                                                            proList.AddRange(pro);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Lines not written as sale details still update
                                                    // their open-order dish with dishStatus, which sign
                                                    // 5 forces to 0.
                                                    SaveOrderDetail(
                                                        JsonUtil.CopyToT(posSaleDetail, new PosSaleDetail()), p, dao,
                                                        false, IPJHTG, 0, p.RetailLocalId, dishStatus, isTransferDishes);
                                                }


                                                // Specs are rewritten for new dishes, transferred
                                                // dishes and group-buy lines without a detail. For a
                                                // returned dish that already has a detail, its old
                                                // specs are deleted first.
                                                if (p.Status == 0 || p.isTransferDishes || (!string.IsNullOrEmpty(p.JHTGCode) && p.DetailId == 0))
                                                {
                                                    // Old specs are deleted only for a new dish that
                                                    // already has a detail id.
                                                    if (p.Status == 0 && p.DetailId > 0)
                                                    {
                                                        //删除退货之前的关联菜品
                                                        var saleGoodsSpec = dao.PosSaleGoodsSpec.Where(oo => oo.saledetaillocalid == posSaleDetail.localid);
                                                        if (saleGoodsSpec != null && saleGoodsSpec.Count() > 0)
                                                        {
                                                            dao.PosSaleGoodsSpec.DeleteAllOnSubmit(saleGoodsSpec);
                                                        }
                                                    }

                                                    // A null GoodsSpecs list writes no specs, but any
                                                    // old ones deleted above stay deleted.
                                                    if (p.GoodsSpecs != null)
                                                    {
                                                        foreach (var goodsSpec in p.GoodsSpecs)
                                                        {
                                                            PosSaleGoodsSpec sales = new PosSaleGoodsSpec()
                                                            {
                                                                saledetailid = posSaleDetail.id,
                                                                goodsspectype = goodsSpec.id,
                                                                goodsspecdescription = goodsSpec.goodsspectype,
                                                                price = Convert.ToDecimal(goodsSpec.price),
                                                                saledetaillocalid = posSaleDetail.localid,
                                                            };
                                                            dao.PosSaleGoodsSpec.InsertOnSubmit(sales);
                                                        }
                                                    }
                                                }

                                                // Writing detaillocalid back lets callers link the
                                                // input line to the stored detail.
                                                try
                                                {
                                                    // The detail's localid is written back to the input
                                                    // line; any failure here is ignored.
                                                    p.detaillocalid = posSaleDetail.localid;
                                                }
                                                catch (Exception ex)
                                                {
                                                }
                                            }

                                        }
                                    }
                                    // ChangeDetailStatus runs only for orders that take effect and
                                    // is given the clear-table choice made earlier.
                                    if (IsBusInfluenceOrder)
                                    {
                                        // Dishes of the closed order are updated to match the
                                        // clear-table choice.
                                        ChangeDetailStatus(lsno, dao, posSale.posOrderid, isClearTable);
                                    }

                                    // Only payments inserted in this save are collected. Updated
                                    // existing payments are not added, so the points lookup sees
                                    // only the new ones.
                                    List<PosSalePayment> detailPayments = new List<PosSalePayment>();
                                    
                                    // Payments with IsPay other than 1 never reach PosSalePayment.
                                    // The ones with IsPay 2 are uploaded after the save.
                                    foreach (var p in CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(p => p.IsPay == 1))
                                    {
                                        PosSalePayment posSalePayment = new PosSalePayment();

                                        try
                                        {
                                            if (CurrUserLogin.CurrReadAllOpt != null)
                                            {
                                                posSalePayment.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                                posSalePayment.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                                if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                                {
                                                    // The payment takes the header's guide only when a
                                                    // guide is selected now.
                                                    posSalePayment.guideId = posSale.guideId;
                                                }
                                            }
                                            else
                                            {
                                                posSalePayment.PayType = 1;
                                                posSalePayment.TransTerminal = 1;
                                            }
                                            // As for the sale, a terminal on the existing open
                                            // order overrides the current one.
                                            if (PosSaleOpt != null)
                                            {
                                                if (PosSaleOpt.TransTerminal > 0)
                                                {
                                                    posSalePayment.TransTerminal = PosSaleOpt.TransTerminal;
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            posSalePayment.PayType = 1;
                                            posSalePayment.TransTerminal = 1;
                                        }
                                        
                                        // Manual payments get HZFHandMarkState 2, all others get
                                        // 1.
                                        if (p.IsByHand)
                                        {
                                            // Manual payments are also flagged isManualMark 1.
                                            // Non-manual payments leave isManualMark unset.
                                            posSalePayment.isManualMark = 1;
                                            posSalePayment.HZFHandMarkState = 2;
                                        }
                                        else
                                        {
                                            posSalePayment.HZFHandMarkState = 1;
                                        }
                                        // Payments link to the sale through IDNew and also through
                                        // the sale code.
                                        posSalePayment.possaleid = IDNew;
                                        posSalePayment.isHzfCscanBPaymenCode = p.isHzfCscanBPaymenCode;
                                        posSalePayment.receiptAmount = p.ReceiptAmount;
                                        posSalePayment.platDiscountAmount = p.PlatDiscountAmount;
                                        posSalePayment.merchantDiscountAmount = p.MerchantDiscountAmount;
                                        posSalePayment.discountAmount = p.DiscountAmount;
                                        posSalePayment.salecode = lsno;
                                        posSalePayment.pospaymentid = p.id;
                                        // paymentcode holds the payment type code. The substring
                                        // tests below use it to pick channel-specific fields.
                                        posSalePayment.paymentcode = p.PayType;
                                        posSalePayment.pospaymentname = p.PayName;
                                        posSalePayment.OtherCode = p.otherCode;
                                        posSalePayment.YHQCode = p.YHQCode;
                                        posSalePayment.YHQType = p.YHQType;
                                        posSalePayment.isRenew = "1";
                                        // A payment without nLocadId gets a new localid and is
                                        // inserted. One with nLocadId already exists and is
                                        // updated below.
                                        if (string.IsNullOrEmpty(p.nLocadId))
                                        {
                                            Guid oGuid1 = Guid.NewGuid();
                                            // A new localid is made for a payment not stored yet.
                                            // Such payments are inserted only if IsNeedInsert is
                                            // set.
                                            posSalePayment.localid = oGuid1.ToString();
                                        }
                                        else
                                        {
                                            // Reusing nLocadId keeps the key that the update below
                                            // looks up.
                                            posSalePayment.localid = p.nLocadId;
                                        }

                                        // Returns, and balance payments whose name contains "ZDY",
                                        // are stored as negative refunds. Math.Abs makes the sign
                                        // negative whatever sign PayTotal has.
                                        if (CurrUserLogin.Mstep == "退货" || (p.IsBalance && p.PayName.Contains("ZDY")))
                                        {
                                            // For example, a PayTotal of 30.00 or -30.00 in return
                                            // mode is stored as -30.00.
                                            posSalePayment.amount = -1 * Math.Abs(p.PayTotal);
                                            posSalePayment.isrefund = true;
                                        }
                                        else
                                        {
                                            // Other payments keep PayTotal with its own sign.
                                            posSalePayment.amount = p.PayTotal;
                                            posSalePayment.isrefund = false;
                                        }
                                        // The sale's member takes priority; the paying member is
                                        // used only when the sale has none.
                                        posSalePayment.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID != 0 ? CurrUserLogin.CurrSaleTradeInfo.VipID : p.VipID;
                                        // payVipId is the paying member id as text, so 0 becomes
                                        // "0".
                                        posSalePayment.payVipId = p.VipID + "";
                                        posSalePayment.payVipCardNo = p.vipCardNo;
                                        posSalePayment.payVipName = p.VipName;
                                        posSalePayment.payVipTel = p.vipTel;
                                        posSalePayment.memo = p.Memo;
                                        // The update time comes from the payment entry, not from
                                        // the save time.
                                        posSalePayment.lastupdateat = p.LastUpdateAt;
                                        posSalePayment.isbalance = p.IsBalance;
                                        // The boolean IsScore is stored as 1 or 0.
                                        posSalePayment.isscore = p.IsScore ? 1 : 0;
                                        posSalePayment.saleType = "";

                                        // Only these payment codes store an out trade number. HZF,
                                        // MZK and JHTG then overwrite memo, OtherCode or store
                                        // amount with their channel data.
                                        if (p.PayType.Contains("JHTG") || p.PayType.Contains("ZFB") || p.PayType.Contains("WX") || p.PayType.Contains("HZF") || p.PayType.Contains("MZK"))
                                        {
                                            // The out trade number is stored only for these
                                            // channels. Other payments leave it unset.
                                            posSalePayment.outtradeno = p.OutTradeNo;
                                            if (p.PayType.Contains("HZF"))
                                            {
                                                posSalePayment.memo = p.belbebexChannelCode;
                                                posSalePayment.OtherCode = p.orderNo;
                                                posSalePayment.saleType = p.belbebexChannel;
                                            }

                                            if (p.PayType.Contains("MZK"))
                                            {
                                                // For MZK payments the old balance is stored as
                                                // storeamount.
                                                posSalePayment.storeamount = p.OldBalance;
                                            }

                                            // For JHTG the memo and OtherCode carry the channel
                                            // code and channel. DYQ below stores the same two
                                            // values the other way round.
                                            if (p.PayType.Contains("JHTG"))
                                            {
                                                posSalePayment.memo = p.belbebexChannelCode;
                                                posSalePayment.OtherCode = p.belbebexChannel;
                                            }
                                        }

                                        if (p.PayType.Contains("HYQB") || p.PayType.Contains("JF"))
                                        {
                                            // HYQB and JF payments store the old balance as
                                            // oldbanlance.
                                            posSalePayment.oldbanlance = p.OldBalance;
                                        }

                                        if (p.PayType.Contains("DYQ"))
                                        {
                                            posSalePayment.OtherCode = p.belbebexChannelCode;
                                            posSalePayment.memo = p.belbebexChannel;
                                        }

                                        // Payments are only written when marked as needing insert.
                                        // Existing payments get only the amount and update time
                                        // changed.
                                        if (p.IsNeedInsert)
                                        {
                                            if (string.IsNullOrEmpty(p.nLocadId))
                                            {
                                                dao.PosSalePayment.InsertOnSubmit(posSalePayment);
                                                detailPayments.Add(posSalePayment);
                                            }
                                            else
                                            {
                                                // The existing payment is found by sale code and
                                                // localid. The row must exist, because its fields
                                                // are set without a null check.
                                                var salePayment = dao.PosSalePayment.Where(oo => oo.salecode == lsno && oo.localid == p.nLocadId).FirstOrDefault();

                                                // Only the amount and update time change. The refund
                                                // sign worked out above is not applied here, so the
                                                // raw PayTotal is stored.
                                                salePayment.amount = p.PayTotal;
                                                salePayment.lastupdateat = p.LastUpdateAt;
                                                // This update is submitted at once inside the
                                                // transaction.
                                                dao.SubmitChanges();
                                            }
                                        }

                                        // Each HYQB payment also writes a member trade record,
                                        // tradetype 1, keyed to the paying member, if the payment
                                        // is marked for insert.
                                        if (p.PayType.Contains("HYQB"))
                                        {
                                            //如果是会员支付流水需要保存会员支付流水表，用于会员扣费
                                            VipTradeHistory p_VipTradeHistory_Rec = new VipTradeHistory();
                                            Guid oGuid1 = Guid.NewGuid();
                                            // Every trade record gets a fresh localid. Its id and
                                            // payvipid both hold the paying member's id.
                                            p_VipTradeHistory_Rec.localid = oGuid1.ToString();
                                            p_VipTradeHistory_Rec.cardno = p.vipCardNo;
                                            p_VipTradeHistory_Rec.vipcode = p.vipCode;
                                            p_VipTradeHistory_Rec.vipname = p.VipName;
                                            // payamount is the raw PayTotal, not the signed amount
                                            // stored on the payment.
                                            p_VipTradeHistory_Rec.payamount = p.PayTotal;
                                            p_VipTradeHistory_Rec.tradedate = System.DateTime.Now;
                                            // The trade number is the sale code, which links the
                                            // member trade to this sale.
                                            p_VipTradeHistory_Rec.tradeno = lsno;
                                            p_VipTradeHistory_Rec.tradetype = 1;
                                            p_VipTradeHistory_Rec.id = p.VipID;
                                            p_VipTradeHistory_Rec.makeid = CurrUserLogin.CurrentUserRight.CashierID;
                                            p_VipTradeHistory_Rec.createby = CurrUserLogin.CurrentUserRight.CashierCode;
                                            p_VipTradeHistory_Rec.createat = System.DateTime.Now;
                                            p_VipTradeHistory_Rec.lastupdateat = System.DateTime.Now;
                                            p_VipTradeHistory_Rec.lastupdateby = CurrUserLogin.CurrentUserRight.CashierCode;
                                            p_VipTradeHistory_Rec.payvipid = p.VipID;
                                            if (p.IsNeedInsert)
                                            {
                                                // The record is queued only for payments marked
                                                // IsNeedInsert, so existing payments do not add a
                                                // second record.
                                                dao.VipTradeHistory.InsertOnSubmit(p_VipTradeHistory_Rec);
                                            }
                                        }
                                    }

                                    // Member name, phone, balance and card are filled from the
                                    // member passed in. Otherwise a remote lookup is made inside
                                    // the transaction, and a failed lookup leaves them empty.
                                    if (IsBusInfluenceOrder)
                                    {
                                        // Member details and points are looked up only for sales
                                        // with a member. A vipid of 0 leaves them empty.
                                        if (posSale.vipid != 0)
                                        {
                                            if (posMemberUtil != null && posMemberUtil.posMember != null)
                                            {
                                                posSale.vipname = posMemberUtil.posMember.vipname;
                                                posSale.viptel = posMemberUtil.posMember.phone1;
                                                // vipStore goes through decimal before text, so a
                                                // null store value becomes "0".
                                                posSale.vipStore = Convert.ToDecimal(posMemberUtil.posMember.vipstore).ToString();
                                                // The card number uses idcode when set and falls
                                                // back to vipcode.
                                                posSale.vipCardNo = !string.IsNullOrEmpty(posMemberUtil.posMember.idcode) ? posMemberUtil.posMember.idcode : posMemberUtil.posMember.vipcode;
                                                _log.Info("SaveSaleInfoTable使用传入的posMemberUtil对会员信息进行赋值");
                                            }
                                            else
                                            {
                                                // The remote lookup runs while the lock and the
                                                // transaction are held, so a slow reply delays the
                                                // save.
                                                var cxhyxx = JsonUtil.JsonToJObject(PosApi.QryVipById(posSale.vipid.ToString()));
                                                // Only a "SUCCESS" result fills the fields. Any
                                                // other result leaves them as they were.
                                                if ("SUCCESS".Equals((string)cxhyxx["result"]))
                                                {
                                                    var data = (JObject)cxhyxx["data"];
                                                    posSale.vipname = (string)data["vipName"];
                                                    posSale.viptel = (string)data["phone"];
                                                    posSale.vipStore = (string)data["vipStore"];
                                                    // The card number falls back from cardCode to
                                                    // vipCode, the same way as idcode and vipcode above.
                                                    posSale.vipCardNo = !string.IsNullOrEmpty((string)data["cardCode"]) ? (string)data["cardCode"] : (string)data["vipCode"];
                                                }
                                                _log.Info("SaveSaleInfoTable使用查询的会员对会员信息进行赋值");

                                            }

                                            var integralChange = string.Empty;
                                            var integralBalance = string.Empty;
                                            // A new print controller is created only to ask for
                                            // the points change of this sale.
                                            var posPrintController = new PosPrintController();

                                            // Points are worked out from the details saved so far
                                            // and a copy of the new payments.
                                            var result = posPrintController.getIntegralChange(posSale.vipid.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 0, posSale, mPosSaleDetailsAll, JsonUtil.DeepCopy(detailPayments), false);

                                            // When the points lookup returns null, integralChange
                                            // and integralBalance stay unset on the sale.
                                            if (result != null)
                                            {
                                                integralBalance = (string)result["remainScore"];
                                                integralChange = (string)result["addScore"];

                                                // When nothing was added but points were spent, the
                                                // change is stored as the negative cost, e.g.
                                                // costScore 50 becomes "-50".
                                                if (integralChange == "0" && result["costScore"].Obj2String("") != "0")
                                                {
                                                    integralChange = (Convert.ToDecimal(result["costScore"]) *  -1).ToString();
                                                }

                                                posSale.integralChange = integralChange;
                                                // remainScore is stored as the balance after this
                                                // sale, as text.
                                                posSale.integralBalance = integralBalance;
                                            }
                                        }
                                    }

                                    // Only orders that take effect get a PosSale row; the others
                                    // live in PosSaleOrder only.
                                    if (IsBusInfluenceOrder)
                                    {
                                        // The header is queued last, after its details and
                                        // payments. All of them are written by the final
                                        // SubmitChanges.
                                        dao.PosSale.InsertOnSubmit(posSale);
                                    }

                                    if (proList.Count > 0)
                                    {
                                        // Promotions from all lines are queued in one batch.
                                        dao.PromotionList.InsertAllOnSubmit(proList);
                                    }

                                    _log.Info("查询会员积分变动之后存入posSale表");
                                    _log.Info("开始修改订单状态");
                                    // The online order status is changed only when the sale has an
                                    // online order id and takes effect.
                                    if (!string.IsNullOrEmpty(posSale.posOrderid) && IsBusInfluenceOrder)
                                    {
                                        // The scan-order path acts only when the table is cleared.
                                        // Other online orders go through ChangeOrderStatus.
                                        if (ReadAllOpt.isScanOrder)
                                        {
                                            try
                                            {
                                                // Without clearing, scan orders are left untouched:
                                                // their status, table link and table status stay as
                                                // they were.
                                                if (isClearTable)
                                                {
                                                    // version 0 means the scan order has not yet failed
                                                    // to update. A failed status change sets version 3,
                                                    // which is saved onto the open order after submit.
                                                    if (CurrUserLogin.CurrSaleTradeInfo.version == 0)
                                                    {
                                                        var state1 = false;
                                                        
                                                        // Sets the online scan order to
                                                        // ORDERSTATUS_YIPAISONG, passing 5 to
                                                        // ChangeOrderStatusRetry. Either the out flag or a
                                                        // "success" field of "true" counts as done.
                                                        JObject ccsjw1 = JsonUtil.JsonToJObject(_posTableBc.ChangeOrderStatusRetry(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, "ORDERSTATUS_YIPAISONG", out state1, null, 5));
                                                        
                                                        // A missing "success" field counts as not done
                                                        // unless state1 is true.
                                                        if (state1 || "true".Equals((string)ccsjw1["success"]))
                                                        {
                                                            _log.Debug("扫码点餐订单:" + lsno + "状态已更改为：“已派送”");
                                                            // Success keeps version at 0, so the open order
                                                            // keeps its version.
                                                            CurrUserLogin.CurrSaleTradeInfo.version = 0;
                                                        }
                                                        else
                                                        {
                                                            _log.Debug("扫码点餐订单:" + lsno + "状态已更改为：“已派送”失败");
                                                            // version 3 is saved onto the open order after the
                                                            // main submit and also lets this step be skipped on
                                                            // a later save.
                                                            CurrUserLogin.CurrSaleTradeInfo.version = 3;
                                                        }

                                                    }
                                                    else
                                                    {
                                                        // A version other than 0 skips the remote status
                                                        // call, but the table link below is still removed.
                                                        _log.Debug("扫码点餐订单:" + lsno + ";version=" + CurrUserLogin.CurrSaleTradeInfo.version + "状态更改为：“已支付”失败，自动清台无需继续更新订单状态");
                                                    }

                                                    string orderId = CurrUserLogin.CurrSaleTradeInfo.PosOrderId;
                                                    // Clearing the table also removes the table-order
                                                    // link and works out the table status again: 0 with
                                                    // no open orders, 1 if any is unpaid, else 2.
                                                    var posTableOrder = dao.PosTableOrder.Where(oo =>
                                                        oo.orderId == orderId).FirstOrDefault();
                                                    // Without a table-order link the table status is
                                                    // left unchanged.
                                                    if (posTableOrder != null)
                                                    {
                                                        // The link is deleted by order id. The table status
                                                        // is then worked out from the orders that remain.
                                                        dao.PosTableOrder.DeleteOnSubmit(posTableOrder);

                                                        var posTable = dao.PosTable.Where(oo => oo.code == posTableOrder.tableCode && oo.isdeleted == false)
                                                                    .FirstOrDefault();
                                                        if (posTable != null)
                                                        {
                                                            var tableFormCurr = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList
                                                                .Where(x => x.Id == posTable.id)
                                                                .FirstOrDefault();
                                                            if (tableFormCurr != null)
                                                            {
                                                                // The order is also dropped from the table's
                                                                // in-memory processing list before the remaining
                                                                // orders are read.
                                                                tableFormCurr.processingOrderList.Remove(tableFormCurr.processingOrderList
                                                                    .FindAll(x => x.orderId == posTableOrder.orderId)
                                                                    .FirstOrDefault());

                                                                var posSaleOrders = _posTableBc.GetPosSaleOrders(tableFormCurr, true);

                                                                // For example, two remaining orders that are both
                                                                // paid give 2, while one unpaid order gives 1.
                                                                posTable.tablestatus = posSaleOrders.Count == 0
                                                                        ? 0
                                                                        : posSaleOrders.Where(p => !p.IsToPay).FirstOrDefault() != null
                                                                            ? 1
                                                                            : 2;

                                                                // The in-memory table takes the same status as the
                                                                // database row, so the table view matches.
                                                                tableFormCurr.TableStatus =
                                                                    (int)posTable.tablestatus;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                        else
                                        {
                                            // posOrderid may hold several comma-separated ids, and
                                            // each one gets the same discount total.
                                            if (posSale.posOrderid.IndexOf(',') > 0)
                                            {
                                                // Each id gets the whole discount plus free amount.
                                                // With two ids, both receive the same total.
                                                foreach (var orderId in posSale.posOrderid.Split(',').ToList())
                                                {
                                                    ChangeOrderStatus(orderId, (posSale.discountamount + posSale.giveamount));
                                                }
                                            }
                                            else
                                            {
                                                ChangeOrderStatus(posSale.posOrderid, (posSale.discountamount + posSale.giveamount));
                                            }
                                        }
                                    }

                                    _log.Info("SaveSaleInfoTable 开始提交");
                                    // This single submit writes every insert and update still
                                    // queued, then the version fix-up below runs in the same
                                    // transaction.
                                    dao.SubmitChanges();

                                    // Done after the main submit so the open order row already
                                    // holds this save's changes before version 3 is written.
                                    if (CurrUserLogin.CurrSaleTradeInfo.version == 3)
                                    {
                                        // The open order is found again after the submit, so the
                                        // version is set on its stored row.
                                        var old = dao.PosSaleOrder.Where(oo => oo.salecode == lsno && oo.isdeleted == false)
                                                        .FirstOrDefault();

                                        if (old != null)
                                        {
                                            _log.Debug("扫码点餐订单:" + CurrUserLogin.CurrSaleTradeInfo.LsNo + " version更改为：3");
                                            old.version = CurrUserLogin.CurrSaleTradeInfo.version;
                                            dao.SubmitChanges();
                                        }
                                    }

                                    // Nothing queued, uploaded or cached after this point runs
                                    // unless the commit succeeds.
                                    tran.Commit();
                                }
                                catch (Exception ex)
                                {
                                    try
                                    {
                                        // A failed rollback is only logged. The method still
                                        // reloads and returns false.
                                        tran.Rollback();
                                        _log.Info("事务已回滚");
                                    }
                                    catch (Exception exRollback)
                                    {
                                        _log.Error("事务回滚失败", exRollback);
                                    }
                                    // ReadPosSaleInfo is called because earlier steps already
                                    // changed the cached orders, tables and stock that the
                                    // rollback undid in the database.
                                    _posTableBc.ReadPosSaleInfo();
                                    _log.Error("插入或更新商品信息失败", ex);
                                    // On any failure the whole save is rolled back, the cached
                                    // orders are read again from the database, and false is
                                    // returned, before any queued work or uploads are started.
                                    return false;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("BatchInsertPosPrintPlanGoodsR", ex);
                    // Failures outside the transaction return false without calling
                    // ReadPosSaleInfo.
                    return false;
                }
            }

            if (OrderId != "")
            {
                lock (ReadAllOpt._dbLock)
                {
                    try
                    {
                        using (System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0))
                        {
                            using (CashierDataContext dao = new CashierDataContext(conn))
                            {
                                if (dao.Connection.State == System.Data.ConnectionState.Closed)
                                {
                                    dao.Connection.Open();
                                }
                                foreach (var posSaleOrderDetail in dao.PosSaleOrderDetail.Where(oo => oo.saleid == OrderId).ToList())
                                {
                                    if (posSaleOrderDetail.status == 1)
                                    {
                                        posSaleOrderDetail.status = 0;
                                    }
                                }

                                dao.SubmitChanges();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error("SavePosOptPrm 执行异常", ex);
                    }
                }
            }
            // The sale code is copied now because the queued delete runs later, when the current
            // trade may already be a new one.
            var lsNoForDelTable = JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo).LsNo;
            // The cleanup is queued, not run, so it happens after this method returns and outside
            // the database lock.
            EnqueuePostSaveDel(() =>
            {
                _log.DebugFormat("SaveSaleInfoTable DelCurrTransactionInfo lsNo={0}", lsNoForDelTable);
                CurrTransactionInfo.DelCurrTransactionInfo(lsNoForDelTable);
            });
            
            // Only sales that feed statistics are kept as LastPosSale.
            if (IsUpload)
            {
                // LastPosSale holds the same object that was inserted, including the points and
                // member fields set above.
                CurrUserLogin.CurrSaleTradeInfo.LastPosSale = posSale;
            }
            try
            {
                // The sale upload is queued only when online mode and the cloud connection are
                // both on. Otherwise the sale stays unsynced locally.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    // Values are copied to locals so the queued upload uses this save's sale and
                    // id.
                    var posSaleCopy = posSale;
                    var IDNewCopy = IDNew;
                    // The IsUpload flag is captured, so a save that does not feed statistics
                    // queues an upload that does nothing.
                    var isUploadCopy = IsUpload;
                    EnqueuePostSaveUpload(() =>
                    {
                        _log.Debug("SaveSaleInfoTable SaveJournalAccount");
                        if (isUploadCopy)
                        {
                            try
                            {
                                // GetSaleCheck builds the upload from the captured sale, and dates
                                // are serialised as yyyy-MM-dd HH:mm:ss.
                                var fsjw1 = JsonUtil.JsonToJObject(PosApi.SaveUploadDate(JsonUtil.ObjectToJson(posReportBc.GetSaleCheck(posSaleCopy), "yyyy-MM-dd HH:mm:ss")));
                                if (fsjw1["isSuccess"].ToString().ToUpper() == "TRUE")
                                {
                                    // The sale is marked as synced only when the upload reports
                                    // isSuccess true; failures are logged and the sale stays
                                    // unsynced.
                                    UpdateSync(IDNewCopy);
                                }
                            }
                            catch (Exception exce)
                            {
                                _log.Error("SaveSaleInfoTable SaveJournalAccount", exce);
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // Only errors raised while queuing are caught here. Errors inside the queued work
                // are logged by its own catch.
                _log.Error("交易流水上传请求失败", ex);
            }

            // In scan-order table mode with a whole-bill discount, the paid total is sent online
            // in the background without waiting; errors are only logged.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder)
            {
                // The online payment call is made only when a whole-bill discount rate or amount
                // was applied.
                if (CurrUserLogin.CurrSaleTradeInfo.DscPer > 0 || CurrUserLogin.CurrSaleTradeInfo.DscAmt > 0)
                {
                    string posOrderId = CurrUserLogin.CurrSaleTradeInfo.PosOrderId;
                    long vipId = CurrUserLogin.CurrSaleTradeInfo.VipID;
                    // Order id, member and total are captured before the task starts, so a new
                    // trade started later does not change them.
                    decimal posTotalActualPrice = CurrUserLogin.CurrSaleTradeInfo.TotalPay;

                    TaskEx.LogExceptions(Task.Run(() =>
                    {
                        return _posTableBc.PosOrderPay(posOrderId, vipId, posTotalActualPrice);
                    }));
                }
            }
            try
            {
                // Payments with IsPay 2 are not saved as payments above. Deep copies of the trade,
                // lines and these payments are uploaded in the background, so later changes to the
                // current trade do not reach them.
                var histLsPayDetailEntityInfos = CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(x => x.IsPay == 2).ToList();
                // When there are no IsPay 2 payments, nothing is copied or queued.
                if (histLsPayDetailEntityInfos != null && histLsPayDetailEntityInfos.Count > 0)
                {
                    _log.Info("惠支付异常支付记录开始上传");
                    CurrTradeInfo currSaleTradeInfo = JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo);
                    List<RetailProdInfo> currRetailProdInfos = JsonUtil.DeepCopy(retailProdInfos);
                    List<HistLsPayDetailEntityInfo> currHistLsPayDetail = JsonUtil.DeepCopy(histLsPayDetailEntityInfos);
                    string remark = CurrUserLogin.Description;
                    // salemode is 1 for a credit sale and 0 otherwise. It goes to the upload
                    // together with the copies.
                    int salemode = posSale.salemode;
                    EnqueuePostSaveUpload(() =>
                    {
                        _log.Debug("SaveSaleInfoTable SaveHZFAbnormalPaymentRecords");
                        try
                        {
                            HZFupLoad hzfUp = new HZFupLoad();
                            hzfUp.SaveHZFAbnormalPaymentRecords(currSaleTradeInfo, currRetailProdInfos, currHistLsPayDetail, salemode, 0, 2, remark);
                        }
                        catch (Exception exce)
                        {
                            _log.Error("SaveSaleInfoTable SaveHZFAbnormalPaymentRecords", exce);
                        }
                    });
                }
            }
            catch (AggregateException er)
            {
                // Only an AggregateException is caught here. Any other exception from making the
                // copies leaves the method instead of returning true.
                _log.Error("惠支付异常支付记录上传请求失败", er);
            }

            // true means the local transaction committed. The queued cleanup and uploads may still
            // fail later and only log.
            return true;
        }
    }
}
