/*
 * Saves a table-service sale that is billed directly, in one database transaction held under the
 * shared database lock. It first marks the saved orders for the current receipt number as paid and
 * updates the in-memory table and order list, asking the cashier whether to clear the table when
 * manual clearing is on. It then builds the sale row, creates or updates its sale order, and
 * writes detail rows per product line, with set-menu parts, rounding shares, stock sync, specs,
 * promotions and order details. Payments, member points and order status follow before one commit.
 * Afterwards cleanup and uploads are queued and true is returned.
 */
namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    using Newtonsoft.Json.Linq;
    using belbebex.core.diagnostics;
    using belbebex.pos.@extension;
    using belbebex.pos.model.cashierdb;
    using belbebex.pos.model.cashierdb.table;
    using belbebex.pos.ui.Forms;
    using belbebex.pos.utils;
    using belbebex.wpos.App.Components.PosMember.Until;
    using belbebex.wpos.App.Components.PosPayOut.Info;
    using belbebex.wpos.App.Components.PosPayOut.View;
    using belbebex.wpos.App.Components.PosTrade.Info;
    using belbebex.wpos.App.Components.PosWeb;
    using belbebex.wpos.App.Components.PosWeb.Util.PosSale;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public static partial class PosCalculate
    {
        /// <summary>
        /// 保存交易流水表
        /// </summary>
        /// <param name="sign">0:普通销售流水，2:挂单流水</param>
        private static bool SaveSaleInfoTableDirectBill(int sign, List<RetailProdInfo> retailProdInfos,
            PosMemberUtil posMemberUtil, string saleType = "", Form ownerForm = null)
        {
            // Every detail, payment and spec row is keyed to IDNew, but IDNew is replaced by the
            // existing sale order id when a saved order for this salecode is found, so the sale
            // row and its children share one id in both paths.
            string IDNew = Guid.NewGuid().ToString();
            // Captured once so the sale payat and every detail createat carry the same timestamp,
            // while checkoutat, createat and lastupdateat read the clock again.
            DateTime dTime = System.DateTime.Now;
            // Holds the id of the last saved sale order matched by salecode and is passed to
            // SaveOrderDetail; it stays empty when no saved order exists.
            string posOrderId_old = "";
            // Starts as an empty order so the later TransTerminal checks never see null; it is
            // only filled when an in-memory sale order exists for this salecode.
            PosSaleOrder order = new PosSaleOrder();

            // Declared outside the lock and the transaction because it is read again after the
            // commit, when it is stored as LastPosSale and captured by the queued upload. Its id
            // starts as IDNew and is replaced by an existing order's id when the order step below
            // finds a saved order for this salecode.
            PosSale posSale = new PosSale();
            // The whole database write, including the clear-table dialog, runs under the shared
            // database lock, so other writers wait until the cashier answers the dialog.
            lock (ReadAllOpt._dbLock)
            {
                // Set when the table is actually cleared in manual-clear mode; it decides whether
                // ChangeDetailStatus and the scan-order status update treat the order as finished.
                bool isUpdatePosSaleOrders = false;
                // This outer try handles failures the inner catch does not reach, such as opening
                // the connection, starting the transaction, or a throw from ReadPosSaleInfo after
                // a rollback. Each of these is logged and gives false, and the trade object is
                // left as it was on entry apart from changes already made to in-memory lists.
                try
                {
                    // The connection is requested with the argument 0 as given. The using block
                    // disposes it when this section ends, which happens after the commit on
                    // success or after the rollback and reload on failure.
                    using (System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0))
                    {
                        // Changes are queued on this context with InsertOnSubmit, DeleteOnSubmit
                        // or by editing rows it has returned, and they reach the database at each
                        // SubmitChanges. Several submits happen inside the product loop before the
                        // main one near the end, all within the same transaction.
                        using (var dataBase = new CashierDataContext(conn))
                        {
                            if (dataBase.Connection.State == ConnectionState.Closed)
                            {
                                // The connection is opened only when closed, because a transaction
                                // cannot begin on a closed connection.
                                dataBase.Connection.Open();
                            }
                            // Every write from here on belongs to this single transaction, so the
                            // sale row, its order, details, specs, payments, stock rows and member
                            // history are committed together at the end or are all undone by the
                            // rollback in the catch below.
                            using (var dbc = dataBase.Connection.BeginTransaction())
                            {
                                // Any exception thrown between here and Commit lands in the catch
                                // below, which rolls back, reloads the cached sale orders from the
                                // database and returns false. Changes already made to in-memory
                                // tables and stock entries before the throw are not part of the
                                // transaction.
                                try
                                {
                                    // The context must be bound to the transaction before any
                                    // query or SubmitChanges, or the writes run outside it and
                                    // survive a rollback.
                                    dataBase.Transaction = dbc;
                                    // Copied into a local once so every database query, the
                                    // payment rows and the member trade history all use the same
                                    // receipt number for this save, even if the trade object is
                                    // touched during the method.
                                    string lsno = CurrUserLogin.CurrSaleTradeInfo.LsNo;

                                    #region
                                    // Marks every live saved order for this salecode as paid; with
                                    // several matches posOrderId_old ends up holding the id of the
                                    // last one.
                                    foreach (var posSaleOrder in dataBase.PosSaleOrder.Where(oo => oo.salecode == lsno && oo.isdeleted == false))
                                    {
                                        // Editing the returned rows only queues the change; it
                                        // reaches the database at the next SubmitChanges inside
                                        // this transaction, so a later failure and rollback undo
                                        // the paid marking together with everything else.
                                        posSaleOrder.IsToPay = true;
                                        // Automatic clearing sets status 1 at once; manual
                                        // clearing leaves status 0 until the table is cleared.
                                        if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsManualQingtai)
                                        {
                                            posSaleOrder.status = 1;
                                        }
                                        else
                                        {
                                            posSaleOrder.status = 0;
                                        }
                                        // Each matching order row receives the whole TotalPay of
                                        // the trade rather than a share of it, so when several
                                        // live orders share this salecode they all show the same
                                        // received amount.
                                        posSaleOrder.receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                                        // payat reads the clock for each matched order, so these
                                        // values can differ slightly from dTime, which stamps the
                                        // sale row's payat and every detail's createat.
                                        posSaleOrder.payat = System.DateTime.Now;
                                        posOrderId_old = posSaleOrder.id;
                                    }

                                    IEnumerable<PosSaleOrder> posSaleOrders;
                                    // Reads the in-memory order list, which can differ from the
                                    // database rows updated above.
                                    posSaleOrders = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Where(oo => oo.salecode == lsno && !oo.isdeleted);
                                    // Only the first in-memory match drives the table update and
                                    // the copy into order. Any other in-memory orders with the
                                    // same salecode are left untouched by this block.
                                    PosSaleOrder mPosSaleOrder = posSaleOrders.FirstOrDefault();

                                    // With no in-memory order this block is skipped, so neither
                                    // the table nor the in-memory order list changes at this step.
                                    // A table can still be updated later in the new-order path,
                                    // which looks the table up by the trade's TableId instead.
                                    if (mPosSaleOrder != null)
                                    {
                                        // Copies the order before it may be removed from the
                                        // in-memory list below, so its TransTerminal can still be
                                        // used for the sale, detail and payment rows.
                                        order = JsonUtil.CopyToT(mPosSaleOrder, new PosSaleOrder());

                                        //修改桌台状态为待清台
                                        var tableitem = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.TableStatus == 1 && p.Id == mPosSaleOrder.tableid).FirstOrDefault();
                                        // tableitem comes only from tables with status 1 and a
                                        // matching id; each branch checks it for null before
                                        // use.
                                        if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsManualQingtai)
                                        {
                                            // In automatic clearing the table is reset only when
                                            // it was found with status 1 and a matching id. The
                                            // in-memory order is still removed even when no such
                                            // table exists, so the order leaves memory in either
                                            // case.
                                            if (tableitem != null)
                                            {
                                                // These flags are set on the table object taken from
                                                // the in-memory table list, not on a database row,
                                                // so the rollback in the catch below does not undo
                                                // them if the save later fails.
                                                tableitem.IsToPay = true;
                                                tableitem.IsOrderTogether = false;
                                                // Status 3 with zero amount and total is the cleared
                                                // state; status 2 below keeps the table open with the
                                                // amount already paid.
                                                tableitem.TableStatus = 3;
                                                tableitem.TableAmount = 0;
                                                tableitem.total = 0;
                                            }
                                            // Removing the order from memory here is what lets the
                                            // table show as free; in manual mode this only happens
                                            // when the cashier chooses to clear the table.
                                            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Remove(mPosSaleOrder);
                                        }
                                        else
                                        {
                                            // The dialog is shown modally on ownerForm, which can
                                            // be null as passed in, and this thread waits for the
                                            // answer while the database transaction stays open.
                                            using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false))
                                            {
                                                // The final argument 10 is passed to SetInit as
                                                // given; any answer other than OK is treated as
                                                // "don't clear yet".
                                                frmNewConfirmDialog.SetInit("结账完成，请确认是否立即清台", "提示", "立即清台", "暂不清台", true, false, false, false, 10);
                                                // On this path isUpdatePosSaleOrders stays false, so
                                                // ChangeDetailStatus receives false in manual-clear
                                                // mode and the remote scan-order status update below
                                                // is not sent until the table is cleared.
                                                if (frmNewConfirmDialog.ShowDialog(ownerForm) != DialogResult.OK)
                                                {
                                                    if (tableitem != null)
                                                    {
                                                        tableitem.IsToPay = true;
                                                        tableitem.TableStatus = 2;
                                                        // The table's total shows TotalPay so the open table
                                                        // displays what was paid. TableAmount is left as it
                                                        // was on this path, whereas the clearing path sets
                                                        // both TableAmount and total to 0.
                                                        tableitem.total = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                                                    }
                                                    // These writes go to the in-memory order itself, not
                                                    // to the copy held in order, so the order list that
                                                    // the table reads from shows the order as paid with
                                                    // TotalPay as its total while the table stays open.
                                                    mPosSaleOrder.IsToPay = true;
                                                    mPosSaleOrder.totalamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                                                }
                                                else
                                                {
                                                    if (tableitem != null)
                                                    {
                                                        tableitem.IsToPay = true;
                                                        tableitem.IsOrderTogether = false;
                                                        tableitem.TableStatus = 3;
                                                        tableitem.TableAmount = 0;
                                                        tableitem.total = 0;
                                                    }
                                                    CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Remove(mPosSaleOrder);
                                                    // Set here and in the matching dialog of the
                                                    // new-order path. It is passed to ChangeDetailStatus
                                                    // in manual-clear mode and it allows the remote
                                                    // scan-order status update, so a declined dialog
                                                    // leaves the order unfinished on both counts.
                                                    isUpdatePosSaleOrders = true;
                                                }
                                            }
                                        }

                                    }
                                    #endregion

                                    // Takes copies of the settled payments (IsPay == 1); lst is
                                    // filled here but not read again in this method.
                                    List<HistLsPayDetailEntityInfo> lst = new List<HistLsPayDetailEntityInfo>();
                                    // Payments with IsPay 1 are the settled ones used here and
                                    // again when the payment rows are written. Records with IsPay
                                    // 2 are handled only after the commit, through the abnormal
                                    // payment upload at the end of the method.
                                    var lstPayDeatil = CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(p => p.IsPay == 1);
                                    foreach (var v in lstPayDeatil)
                                    {
                                        lst.Add(JsonUtil.CopyToT(v, new HistLsPayDetailEntityInfo()));
                                    }

                                    var mSalesTableSList = new List<SalesTableS>();

                                    // The sale row starts with the freshly generated GUID. If an
                                    // order row for this salecode already exists, the order step
                                    // below overwrites both IDNew and posSale.id with that order's
                                    // id before any detail row is built.
                                    posSale.id = IDNew;
                                    posSale.salecode = lsno;
                                    posSale.tablecode = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                                    // salemode 0 is the value written for every sale here; only
                                    // sign 2 changes it to 1. Any other sign keeps 0.
                                    posSale.salemode = 0;
                                    // zhengdanyouhui and zhengdanzhekou hold the whole-order
                                    // discount amount and rate taken from the trade.
                                    posSale.zhengdanyouhui = CurrUserLogin.CurrSaleTradeInfo.DscAmt;
                                    posSale.zhengdanzhekou = CurrUserLogin.CurrSaleTradeInfo.DscPerAmt;
                                    // saleType is also read per line below: when it equals "打包",
                                    // every detail adds its box charge to its received and price
                                    // calculations, and otherwise the box charge is 0.
                                    posSale.SaleType = saleType;
                                    posSale.boxPrice = CurrUserLogin.CurrSaleTradeInfo.boxPrice;
                                    // oddmentToStored takes the trade's stored field as it is at
                                    // checkout; the trade reset code zeroes that field at the
                                    // start of each new sale.
                                    posSale.oddmentToStored = CurrUserLogin.CurrSaleTradeInfo.stored;
                                    // If reading options fails, the sale falls back to PayType 1
                                    // and TransTerminal 1, the same defaults used when there are
                                    // no options.
                                    try
                                    {
                                        if (CurrUserLogin.CurrReadAllOpt != null)
                                        {
                                            posSale.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                            posSale.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                            // The guide id is written only when the current guide
                                            // has a positive id; otherwise guideId keeps whatever
                                            // the new object holds. The same test is repeated for
                                            // every detail, part and payment row.
                                            if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                            {
                                                posSale.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                            }
                                            // A terminal recorded on the saved order takes
                                            // priority over the current terminal, so a bill
                                            // finished on another till keeps its original
                                            // terminal.
                                            if (order != null && order.TransTerminal > 0)
                                            {
                                                posSale.TransTerminal = order.TransTerminal;
                                            }
                                        }
                                        else
                                        {
                                            posSale.PayType = 1;
                                            posSale.TransTerminal = 1;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        posSale.PayType = 1;
                                        posSale.TransTerminal = 1;
                                    }

                                    #region 小票中点餐方式也意味着此订单为外带还是堂食

                                    // Sign 2 marks the sale as takeaway (salemode 1) and also
                                    // links saleordercode to the flow number below.
                                    if (sign == 2)
                                    {
                                        posSale.salemode = 1; //外带
                                    }

                                    #endregion
                                    // tableid and tablecode are taken from the current trade,
                                    // while the table status updates near the top of the method
                                    // use the saved order's tableid and the new-order path uses
                                    // the trade's TableId.
                                    posSale.tableid = CurrUserLogin.CurrSaleTradeInfo.TableId;
                                    posSale.poscode = CurrUserLogin.PosCode.ToString();
                                    // totalamount takes the trade's Total before any discount. The
                                    // same value is copied into an existing order row in the order
                                    // step, and into a new order row through the copy of posSale.
                                    posSale.totalamount = CurrUserLogin.CurrSaleTradeInfo.Total;
                                    // For refunds the free amount is added to the discount, and
                                    // for sales it is subtracted, so the sign of discountamount
                                    // depends on the mode.
                                    if (CurrUserLogin.Mstep == "退货")
                                    {
                                        posSale.isrefund = true;
                                        // Example: DscTotal 5.00 with FreeTotal 2.00 gives
                                        // discountamount 7.00 on a refund and 3.00 on a sale. The
                                        // chosen discountamount plus giveamount is later sent to
                                        // ChangeOrderStatus for non-scan orders.
                                        posSale.discountamount = CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                                    }
                                    else
                                    {
                                        posSale.isrefund = false;
                                        posSale.discountamount = CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                                    }
                                    posSale.giveamount = CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                                    // The rounding amount is negated for refunds. Example:
                                    // AutoDscTotal 0.30 gives truncamount -0.30 on a refund and
                                    // 0.30 on a sale.
                                    posSale.truncamount = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal * (CurrUserLogin.Mstep == "退货" ? -1 : 1);
                                    posSale.isfreeofcharge = CurrUserLogin.CurrSaleTradeInfo.IsFreeofCharge;
                                    posSale.changeamount = CurrUserLogin.CurrSaleTradeInfo.Change;
                                    // vipid decides the member step after the payments: when it is
                                    // 0, name, phone, card and points are not looked up and stay
                                    // unset on the sale row.
                                    posSale.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                                    // Calling ToString on a value always gives a non-empty string,
                                    // so in practice the test only checks VipType for null.
                                    if (CurrUserLogin.CurrSaleTradeInfo.VipType != null && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipType.tosavepoints.ToString()))
                                    {
                                        posSale.isScore = CurrUserLogin.CurrSaleTradeInfo.VipType.tosavepoints.ToString();
                                    }
                                    else
                                    {
                                        posSale.isScore = "0";
                                    }
                                    posSale.servicefee = 0;
                                    if (sign == 2)
                                    {
                                        // saleordercode repeats the receipt number only for sign
                                        // 2; for every other sign it is left as the new object
                                        // holds it.
                                        posSale.saleordercode = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                                    }
                                    // receivedamount is the trade's TotalPay. It is the base of
                                    // realProdInfoTotal for the rounding shares, and in the
                                    // set-menu branch a zero value stops any line from taking a
                                    // share.
                                    posSale.receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                                    posSale.des = CurrUserLogin.CurrSaleTradeInfo.Des;
                                    posSale.retreatreason = CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring;
                                    posSale.orderattendant = 1;
                                    posSale.serviceattendant = 1;
                                    // tableamount and openattendant both take PeopleAmount, and
                                    // tableopenat takes the trade's table-open time, so a direct
                                    // bill still records how many people sat and when the table
                                    // opened.
                                    posSale.tableopenat = CurrUserLogin.CurrSaleTradeInfo.TableopenAt;
                                    posSale.tableamount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                                    posSale.openattendant = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                                    posSale.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                                    posSale.checkoutat = System.DateTime.Now;
                                    posSale.promotionid = 1;
                                    // remark takes CurrUserLogin.Description, which the trade
                                    // reset code sets to null, so a sale without a description
                                    // writes a null remark.
                                    posSale.remark = CurrUserLogin.Description;
                                    // posOrderid decides the order-status step near the end: an
                                    // empty value skips it, scan orders update the remote order
                                    // and local table order, and any other value goes to
                                    // ChangeOrderStatus.
                                    posSale.posOrderid = CurrUserLogin.CurrSaleTradeInfo.PosOrderId;
                                    posSale.orderstatus = 4;
                                    posSale.payat = dTime;
                                    posSale.createat = System.DateTime.Now;
                                    posSale.eFutureRcode = CurrUserLogin.CurrSaleTradeInfo.eFutureRcode;
                                    posSale.eFutureVseqno = CurrUserLogin.CurrSaleTradeInfo.eFutureVseqno;
                                    // Quantity that counts toward the sale, per line: deleted,
                                    // refunded and set-menu part lines count as 0, and a weighed
                                    // line priced with type "0" counts as 1. Each value is rounded
                                    // to NumShow decimals and negated for refunds. Example: lines
                                    // of 2 and 1.5 kg weighed, plus one refunded line, give 2 + 1
                                    // = 3.
                                    decimal detailsSaleQuantity = retailProdInfos.Sum(item => Math.Round(((item.IsDel || item.IsRefund || item.IsPackageRetail) ? 0 :
                                                                                            (item.Isweigh == "1" && item.PriceType == "0" ? 1 : item.Quantity)), CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow, MidpointRounding.AwayFromZero)
                                                                                            * (item.IsRefund ? -1 : 1));
                                    posSale.DetailsSaleQuantity = detailsSaleQuantity;
                                    decimal posTotalFlavorPrice = 0;
                                    decimal refundFlavorPrice = 0;
                                    // Flavor total is sales minus refunds; an exception leaves
                                    // flavorprice unset and does not stop the checkout.
                                    try
                                    {
                                        posTotalFlavorPrice = retailProdInfos.FindAll(p => !p.IsDel && !p.IsRefund).Sum(p => p.flavor_price * p.Quantity);
                                        refundFlavorPrice = retailProdInfos.FindAll(p => !p.IsDel && p.IsRefund).Sum(p => p.flavor_price * p.Quantity);
                                        // Example: sold lines with flavor 2.00 × 3 and a refunded
                                        // line with flavor 1.00 × 2 give 6.00 - 2.00 = 4.00 as the
                                        // sale's flavor price.
                                        posTotalFlavorPrice = posTotalFlavorPrice - refundFlavorPrice;
                                        posSale.flavorprice = posTotalFlavorPrice;
                                    }
                                    catch (Exception) { };

                                    // For normal and held sales, an existing order row is updated
                                    // and reused; if none exists, a new order is built by copying
                                    // posSale.
                                    if (sign == 0 || (sign == 2))
                                    {
                                        PosSaleOrder posSaleOrderObj;
                                        PosSaleOrder posSaleOrderObjjson;
                                        // The first live order row for this salecode decides
                                        // between creating a new order with the table handling
                                        // below and updating the existing order while reusing its
                                        // id for the sale.
                                        posSaleOrderObj = dataBase.PosSaleOrder.Where(oo => oo.salecode == lsno && oo.isdeleted == false).FirstOrDefault();

                                        if (posSaleOrderObj == null)
                                        {
                                            // The new order starts as a copy of the sale row as
                                            // filled so far, so amounts, table, terminal and guide
                                            // fields come from posSale; the assignments that
                                            // follow override status, payment and member fields.
                                            posSaleOrderObjjson = JsonUtil.CopyToT(posSale, new PosSaleOrder());
                                            // A refund always gets status 1, even when manual
                                            // clearing is on.
                                            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsManualQingtai || CurrUserLogin.Mstep == "退货")
                                            {
                                                posSaleOrderObjjson.status = 1;
                                            }
                                            else
                                            {
                                                posSaleOrderObjjson.status = 0;
                                            }
                                            posSaleOrderObjjson.posOrderid = CurrUserLogin.CurrSaleTradeInfo.PosOrderId;
                                            posSaleOrderObjjson.IsToPay = true;
                                            posSaleOrderObjjson.receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                                            posSaleOrderObjjson.payat = System.DateTime.Now;
                                            // vipPhone stores the trade's MobilePhone, which the
                                            // trade reset sets to an empty string, so a sale with
                                            // no member attached writes an empty phone.
                                            posSaleOrderObjjson.vipPhone = CurrUserLogin.CurrSaleTradeInfo.MobilePhone;
                                            if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                            {
                                                posSaleOrderObjjson.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                            }
                                            // version is copied from the trade at this point. A
                                            // failed remote scan-order update later in the method
                                            // can set the trade's version to 3, and that value is
                                            // written to this order only after the main submit.
                                            posSaleOrderObjjson.version = CurrUserLogin.CurrSaleTradeInfo.version;
                                            // Queued insert; the row is written at the next
                                            // SubmitChanges inside the same transaction.
                                            dataBase.PosSaleOrder.InsertOnSubmit(posSaleOrderObjjson);
                                            #region
                                            // Unlike the earlier lookup on the saved order, this
                                            // one matches the trade's TableId without requiring
                                            // table status 1, so a table in any status can be
                                            // updated here.
                                            var TableInfo = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Id == CurrUserLogin.CurrSaleTradeInfo.TableId).FirstOrDefault();

                                            if (TableInfo != null)
                                            {
                                                // Automatic clearing and refunds clear the table at
                                                // once without asking; only a sale in
                                                // manual-clearing mode reaches the dialog in the
                                                // else branch.
                                                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsManualQingtai || CurrUserLogin.Mstep == "退货")
                                                {
                                                    TableInfo.IsToPay = true;
                                                    TableInfo.IsOrderTogether = false;
                                                    TableInfo.TableStatus = 3;
                                                    TableInfo.TableAmount = 0;
                                                    TableInfo.total = 0;
                                                }
                                                else
                                                {
                                                    using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false))
                                                    {
                                                        frmNewConfirmDialog.SetInit("结账完成，请确认是否立即清台", "提示", "立即清台", "暂不清台", true, false, false, false, 10);
                                                        // The answer decides both the table status and
                                                        // whether the new order is added to the in-memory
                                                        // list, so the two always change together on this
                                                        // path.
                                                        if (frmNewConfirmDialog.ShowDialog(ownerForm) != DialogResult.OK)
                                                        {
                                                            TableInfo.IsToPay = true;
                                                            TableInfo.TableStatus = 2;
                                                            TableInfo.total = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                                                            // The new order is added to memory only when the
                                                            // table stays open, so it remains visible on the
                                                            // uncleared table.
                                                            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Add(posSaleOrderObjjson);
                                                        }
                                                        else
                                                        {
                                                            TableInfo.IsToPay = true;
                                                            TableInfo.IsOrderTogether = false;
                                                            TableInfo.TableStatus = 3;
                                                            TableInfo.TableAmount = 0;
                                                            TableInfo.total = 0;
                                                            // Clearing here sets the flag but adds nothing to
                                                            // the in-memory order list, so the cleared table has
                                                            // no in-memory order for this sale once the dialog
                                                            // closes.
                                                            isUpdatePosSaleOrders = true;
                                                        }
                                                    }
                                                }

                                            }

                                            #endregion
                                        }
                                        else
                                        {
                                            // Only the amounts and version are refreshed on an
                                            // existing order; its status, payat and received flags
                                            // keep what the marking loop at the start of the
                                            // method set, or what earlier saves stored.
                                            posSaleOrderObj.totalamount = posSale.totalamount;
                                            posSaleOrderObj.receivedamount = posSale.receivedamount;
                                            posSaleOrderObj.discountamount = posSale.discountamount;
                                            posSaleOrderObj.version = CurrUserLogin.CurrSaleTradeInfo.version;
                                            // Reuses the existing order id for the sale and all
                                            // later child rows, so the sale and its order share
                                            // one id.
                                            IDNew = posSaleOrderObj.id;
                                            posSale.id = IDNew;
                                            // The in-memory order is matched by salecode alone,
                                            // and its amounts and version are mirrored from the
                                            // sale so the table view agrees with the stored order
                                            // row.
                                            PosSaleOrder mItemPosSaleOrder = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Where(p => p.salecode == posSale.salecode).FirstOrDefault();
                                            if (mItemPosSaleOrder != null)
                                            {
                                                mItemPosSaleOrder.totalamount = posSale.totalamount;
                                                mItemPosSaleOrder.receivedamount = posSale.receivedamount;
                                                mItemPosSaleOrder.discountamount = posSale.discountamount;
                                                mItemPosSaleOrder.version = CurrUserLogin.CurrSaleTradeInfo.version;
                                            }

                                        }
                                    }
                                    else
                                    {
                                        // Branch for any other sign: reuses or creates the order
                                        // with status 1 whatever the clearing mode.
                                        List<PosSaleOrder> postSaleOrderList = dataBase.PosSaleOrder.Where(oo => oo.salecode == posSale.salecode && oo.isdeleted == false).ToList();
                                        // Materialised with ToList so the first row can be read
                                        // and edited as a row returned by the context, which is
                                        // then written by the SubmitChanges a few lines down.
                                        if (postSaleOrderList.Count > 0)
                                        {
                                            PosSaleOrder postSaleOrderObj = postSaleOrderList.FirstOrDefault();
                                            if (postSaleOrderObj != null)
                                            {
                                                // This path copies more of the sale onto the
                                                // existing order than the sign 0 and 2 path does,
                                                // including give, rounding, free and change amounts,
                                                // the description, refund reason, table id and head
                                                // count.
                                                postSaleOrderObj.totalamount = posSale.totalamount;
                                                postSaleOrderObj.discountamount = posSale.discountamount;
                                                postSaleOrderObj.giveamount = posSale.giveamount;
                                                postSaleOrderObj.truncamount = posSale.truncamount;
                                                postSaleOrderObj.isfreeofcharge = posSale.isfreeofcharge;
                                                postSaleOrderObj.changeamount = posSale.changeamount;
                                                postSaleOrderObj.des = posSale.des;
                                                postSaleOrderObj.retreatreason = posSale.retreatreason;
                                                postSaleOrderObj.tableid = posSale.tableid;
                                                postSaleOrderObj.tableamount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                                                // A null posOrderid on the sale leaves the stored
                                                // order's own posOrderid in place instead of
                                                // clearing it.
                                                if (posSale.posOrderid != null)
                                                {
                                                    postSaleOrderObj.posOrderid = posSale.posOrderid;
                                                }
                                                postSaleOrderObj.status = 1;
                                                postSaleOrderObj.vipPhone = CurrUserLogin.CurrSaleTradeInfo.MobilePhone;
                                                postSaleOrderObj.version = CurrUserLogin.CurrSaleTradeInfo.version;
                                                // As in the sign 0 and 2 path, the existing order's
                                                // id becomes the sale id, so every detail, spec and
                                                // payment row written below carries that id as its
                                                // sale link.
                                                IDNew = postSaleOrderObj.id;
                                                posSale.id = IDNew;
                                                PosSaleOrder mItemPosSaleOrder = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Where(p => p.salecode == posSale.salecode).FirstOrDefault();
                                                if (mItemPosSaleOrder != null)
                                                {
                                                    mItemPosSaleOrder.totalamount = posSale.totalamount;
                                                    mItemPosSaleOrder.receivedamount = posSale.receivedamount;
                                                    mItemPosSaleOrder.discountamount = posSale.discountamount;
                                                    mItemPosSaleOrder.version = CurrUserLogin.CurrSaleTradeInfo.version;
                                                }
                                                // Submits here, inside the transaction, so later
                                                // queries in this transaction can see the updated
                                                // order.
                                                dataBase.SubmitChanges();
                                            }
                                        }
                                        else
                                        {
                                            // With no saved order for another sign, the new order
                                            // copies the sale and is queued with status 1; no
                                            // table update and no clear-table dialog run on this
                                            // path.
                                            var posSaleOrderObjTemp = JsonUtil.CopyToT(posSale, new PosSaleOrder());
                                            posSaleOrderObjTemp.tableamount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                                            posSaleOrderObjTemp.status = 1;
                                            posSaleOrderObjTemp.version = CurrUserLogin.CurrSaleTradeInfo.version;
                                            dataBase.PosSaleOrder.InsertOnSubmit(posSaleOrderObjTemp);

                                        }
                                    }
                                    // index is compared with lastAutoDscProductIndex + 1. Example:
                                    // with lines A, B and C, none deleted, zero or carrying a
                                    // JHTGCode, lastAutoDscProductIndex is 2 and C is reached when
                                    // index is 3, so C takes the rounding remainder.
                                    int index = 0;
                                    // Running remainder of the order rounding. Each line subtracts
                                    // its share, and the last eligible line absorbs what is left,
                                    // so the shares add up to AutoDscTotal.
                                    decimal truncAmount = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                                    // Collects every detail row inserted, including set-menu
                                    // parts; it is used for the part adjustment and the points
                                    // calculation.
                                    var posSaleDetailsList = new List<PosSaleDetail>();
                                    // Promotion records for eligible lines are gathered here and
                                    // inserted in one batch just before the sale row, so they are
                                    // written by the main submit.
                                    var _promotionList = new List<PromotionList>();

                                    //计算所有菜单扫码优惠总额，用于最终整个订单抹零的计算
                                    decimal scanPriceTotal = retailProdInfos.FindAll(x => !string.IsNullOrEmpty(x.JHTGCode)).Sum(x => x.CoupnSalePrice);
                                    //应支付实际金额-菜单扫码优惠总额 == 当前订单实际支付的非菜单扫码的优惠
                                    decimal realProdInfoTotal = posSale.receivedamount - scanPriceTotal;

                                    //整个订单中只保留最后一个抹零菜品
                                    int lastAutoDscProductIndex = retailProdInfos.IndexOf(retailProdInfos.Where(p => string.IsNullOrEmpty(p.JHTGCode)).LastOrDefault());

                                    // Set-menu parts appear in this list as separate
                                    // IsPackageRetail lines as well as in their header's
                                    // GoodTemps; the parts are written from GoodTemps and their
                                    // own lines are skipped further down.
                                    foreach (RetailProdInfo productItem in retailProdInfos)
                                    {
                                        // Deleted lines and zero-quantity lines get no detail row
                                        // and do not advance index.
                                        if (!productItem.IsDel && productItem.Quantity != 0)
                                        {
                                            // index counts every line that passes this test,
                                            // including set-menu part lines that reach the
                                            // continue below, so its value is a position among
                                            // non-deleted, non-zero lines.
                                            index++;
                                            PosSaleDetail posSaleDetail = new PosSaleDetail();

                                            posSaleDetail.saleTaxRate = productItem.saleTaxRate;
                                            // IDNew is already settled here, because the order
                                            // step that may replace it with an existing order's id
                                            // runs before this loop begins.
                                            posSaleDetail.saleid = IDNew;
                                            posSaleDetail.zhengdanyouhui = productItem.zhengdanyouhui;
                                            posSaleDetail.zhengdanzhekou = productItem.zhengdanzhekou;
                                            posSaleDetail.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                                            posSaleDetail.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                                            posSaleDetail.lastupdateat = System.DateTime.Now;
                                            posSaleDetail.specInfo = productItem.Taste;

                                            // flavorprice holds the line's flavor total, not a
                                            // unit value: flavor 2.00 × quantity 3 gives 6.00. The
                                            // set-menu and free-item branches read this total
                                            // again.
                                            posSaleDetail.flavorprice = productItem.flavor_price * productItem.Quantity;

                                            posSaleDetail.barcode = productItem.BarCode;
                                            posSaleDetail.isUnPayRefund = productItem.isUnPayRefund;
                                            posSaleDetail.limitQuantity = productItem.limitQuantity;
                                            posSaleDetail.coupnDsc = productItem.CoupnDsc;
                                            posSaleDetail.posOrderRowId = productItem.OrderRowID;
                                            posSaleDetail.status = productItem.Status;
                                            posSaleDetail.changedPriceType = productItem.changedPriceType;
                                            posSaleDetail.changedprice = productItem.changedPrice;
                                            // Box charge applies only to packed sales. A weighed
                                            // item counts once whatever its weight. Example: box
                                            // 1.00 and quantity 3 gives 3.00; a weighed 0.8 kg
                                            // item gives 1.00.
                                            decimal boxPrice = saleType == "打包" ? productItem.boxPrice : 0;
                                            decimal quantity = productItem.Isweigh == "1" ? 1 : productItem.Quantity;
                                            decimal boxTotalPrice = boxPrice * quantity;
                                            posSaleDetail.boxPrice = boxTotalPrice;
                                            // With RoundRange 1 the barcode wipe-out amount is
                                            // copied up front; the rounding branches below may
                                            // copy the same value again for lines that keep their
                                            // own barcode rounding.
                                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1)
                                            {
                                                posSaleDetail.BarcodeSingleWipeOutAmount = productItem.BarcodeSingleWipeOutAmount;
                                            }
                                            // Each detail repeats the sale row's PayType,
                                            // TransTerminal and guide logic, including the
                                            // fallback to 1 and the saved order's terminal, so
                                            // details carry the same terminal as their sale.
                                            try
                                            {
                                                if (CurrUserLogin.CurrReadAllOpt != null)
                                                {
                                                    posSaleDetail.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                                    posSaleDetail.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                                    if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                                    {
                                                        posSaleDetail.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                                    }
                                                    if (order != null && order.TransTerminal > 0)
                                                    {
                                                        posSaleDetail.TransTerminal = order.TransTerminal;
                                                    }
                                                }
                                                else
                                                {
                                                    posSaleDetail.PayType = 1;
                                                    posSaleDetail.TransTerminal = 1;
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                posSaleDetail.PayType = 1;
                                                posSaleDetail.TransTerminal = 1;
                                            }

                                            #region 库存处理
                                            {
                                                // The goods id is copied to a local so the in-memory
                                                // search and the database query compare against a
                                                // plain value rather than the loop item.
                                                int goodsId = productItem.GoodsId;
                                                // The set-menu check in the lambda does not depend
                                                // on v, so set menus and set-menu parts never match
                                                // a stock row.
                                                PosStackSell mPosStackSell = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(v => v.goodsid == goodsId && !productItem.IsPackage && !productItem.IsPackageRetail).FirstOrDefault();
                                                // Only goods present in the in-memory stock list are
                                                // synced; goods without a stock entry write no stock
                                                // change and their line is still saved.
                                                if (mPosStackSell != null)
                                                {
                                                    // The stock row is read and written inside the
                                                    // transaction, so a rollback undoes this database
                                                    // update along with the rest of the sale.
                                                    PosStackSell mPosStackSellDbJson = dataBase.PosStackSell.Where(a => a.goodsid == goodsId).FirstOrDefault();
                                                    if (mPosStackSellDbJson != null)
                                                    {
                                                        // Writes back the in-memory available stock
                                                        // (quantity minus locked) and clears the lock, then
                                                        // mirrors the stored values into memory.
                                                        mPosStackSellDbJson.quantity = mPosStackSell.quantity - mPosStackSell.lockquantity;
                                                        mPosStackSellDbJson.lockquantity = 0;
                                                        // Submitted for each line so the stored stock is
                                                        // written before the in-memory entry is refreshed
                                                        // from the values just stored.
                                                        dataBase.SubmitChanges();
                                                        // These in-memory writes happen outside the
                                                        // transaction, so a later rollback of the sale
                                                        // leaves the stock entry with the values set here.
                                                        mPosStackSell.quantity = mPosStackSellDbJson.quantity;
                                                        mPosStackSell.lockquantity = mPosStackSellDbJson.lockquantity;
                                                    }
                                                }
                                            }
                                            #endregion
                                            // A set-menu header gets one header detail row plus
                                            // one row per part from GoodTemps, with rounding,
                                            // specs, promotions and a final cent adjustment;
                                            // ordinary goods take the else branch.
                                            if (productItem.IsPackage)
                                            {
                                                // The first 8 bytes of a new GUID become a numeric
                                                // code shared by the set-menu header and all its
                                                // part rows, which is how parts are later found
                                                // again.
                                                long id = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0);
                                                // detailLocalCode links the header with all its
                                                // parts and is used to find them again for the
                                                // adjustment, while localid identifies the header
                                                // row alone.
                                                string detailLocalCode = id.ToString();
                                                string localid = System.Guid.NewGuid().ToString();
                                                posSaleDetail.packageid = productItem.GoodsId;
                                                // A header stores the set-menu goods id in packageid
                                                // and 0 in goodsid, which tells it apart from its
                                                // part rows, which carry their own goods id in
                                                // goodsid.
                                                posSaleDetail.goodsid = 0;
                                                posSaleDetail.ispackage = true;
                                                posSaleDetail.isprinted = false;
                                                posSaleDetail.promotionid = productItem.PromotionInfo.PromotionId;
                                                posSaleDetail.quantity = productItem.Quantity;
                                                posSaleDetail.saleprice = productItem.SalePrice;
                                                posSaleDetail.primeSaleprice = productItem.PrimeSalePrice;
                                                posSaleDetail.datailname = productItem.GoodsName;
                                                posSaleDetail.isfreeofcharge = productItem.IsFree;
                                                posSaleDetail.DetailLocalCode = detailLocalCode;
                                                // Example: DscTran 1.00, DscZhengDan 0.50, MljTotal
                                                // 2.00 and DscQuantity 0 give a cashier discount of
                                                // 3.50; a rounding share is later added on a sale or
                                                // removed on a refund.
                                                posSaleDetail.cashierdiscount = (productItem.DscTran + productItem.DscZhengDan + productItem.MljTotal + productItem.DscQuantity);
                                                posSaleDetail.localid = localid;
                                                posSaleDetail.createat = dTime;
                                                posSaleDetail.issupply = productItem.IsSupply;
                                                posSaleDetail.promotiontype = productItem.PromotionInfo.PromotionType;
                                                posSaleDetail.VipDscPrice = productItem.VipDscPrice;
                                                posSaleDetail.vipPrice = productItem.VipPrice;
                                                posSaleDetail.DscRate = productItem.DscRate;
                                                posSaleDetail.freegoodsid = productItem.FreeGoodsId;
                                                decimal packprice;
                                                // ispackage has just been set true and
                                                // parentpackagid is unset, so this always takes the
                                                // else branch: the flavor total of this set menu's
                                                // non-gift child lines.
                                                if (posSaleDetail.ispackage != true || posSaleDetail.parentpackagid != null)
                                                {
                                                    packprice = Convert.ToDecimal(posSaleDetail.flavorprice * posSaleDetail.quantity);
                                                }
                                                else
                                                {
                                                    // Example: child lines with flavor 1.00 × 2 and 0.50
                                                    // × 1, neither a gift, give 2.50; lines with a
                                                    // non-zero FreeGoodsId are left out of the sum.
                                                    packprice = Convert.ToDecimal(retailProdInfos.FindAll(u => u.ParentRetailLocalId == productItem.RetailLocalId && u.FreeGoodsId == 0).FirstOrDefault() == null ? 0 : retailProdInfos.FindAll(u => u.ParentRetailLocalId == productItem.RetailLocalId && u.FreeGoodsId == 0).Sum(p2 => p2.flavor_price * p2.Quantity));
                                                }
                                                // Rounded to two decimals half away from zero, so a
                                                // flavor sum of 2.345 becomes 2.35 before it enters
                                                // the unit and received amounts.
                                                decimal posSumflavorPrice = Math.Round(packprice, 2, MidpointRounding.AwayFromZero);
                                                if (productItem.PromotionInfo != null && productItem.PromotionInfo.PromotionType == 6 && productItem.DscRate != 100)
                                                {
                                                    // Promotion type 6 with a rate below 100 uses the
                                                    // original price without the rate. Otherwise the
                                                    // rate is applied, and the result is divided per
                                                    // unit, with quantity 0 treated as 1.
                                                    posSaleDetail.salepriceactual = ((productItem.Quantity * productItem.PrimeSalePrice) + posSumflavorPrice + boxTotalPrice - productItem.MljTotal - productItem.DscZhengDan - productItem.DscTran - productItem.DscQuantity - productItem.VipDscPrice - productItem.CoupnDsc) / (productItem.Quantity == 0 ? 1 : productItem.Quantity);
                                                }
                                                else
                                                {
                                                    // Example: quantity 2, prime price 20.00, rate 90,
                                                    // flavor 2.00, no box charge and 3.00 of discounts
                                                    // give (36.00 + 2.00 - 3.00) / 2 = 17.50 per unit.
                                                    posSaleDetail.salepriceactual = ((((productItem.Quantity * productItem.PrimeSalePrice) * productItem.DscRate / 100) + posSumflavorPrice + boxTotalPrice - productItem.MljTotal - productItem.DscZhengDan - productItem.DscTran - productItem.DscQuantity - productItem.VipDscPrice - productItem.CoupnDsc) / (productItem.Quantity == 0 ? 1 : productItem.Quantity));
                                                }
                                                posSaleDetail.salepriceactual = posSaleDetail.salepriceactual.DecRound(2);

                                                if (productItem.IsFree)
                                                {
                                                    // A free set menu records its full value as total,
                                                    // but only flavor and box charges as received.
                                                    posSaleDetail.totalamount = Math.Round(Barcode13WeightCodeDeal(posSaleDetail.primeSaleprice, productItem.Quantity, productItem.isWeightCode13, productItem.isAmountCode, productItem.Total + productItem.DscTran) + (posSaleDetail.flavorprice == null ? 0 : Convert.ToDecimal(posSaleDetail.flavorprice)) + boxTotalPrice, 2, MidpointRounding.AwayFromZero);
                                                    posSaleDetail.receivedamount = posSumflavorPrice + boxTotalPrice;
                                                    // Example: flavor 3.00 and box charge 2.00 on
                                                    // quantity 2 give 2.50 per unit; quantity 0 gives 0
                                                    // instead of dividing.
                                                    posSaleDetail.salepriceactual = productItem.Quantity == 0 ? 0 : Math.Round(Convert.ToDecimal(posSaleDetail.receivedamount) / productItem.Quantity, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    // totalamount comes from Barcode13WeightCodeDeal
                                                    // given the prime price, the quantity, both barcode
                                                    // flags and Total plus DscTran, so the header's
                                                    // total is taken before the transaction discount.
                                                    posSaleDetail.totalamount = Barcode13WeightCodeDeal(productItem.PrimeSalePrice, posSaleDetail.quantity, productItem.isWeightCode13, productItem.isAmountCode, productItem.Total + productItem.DscTran);
                                                    if (productItem.IsJHTGLeft)
                                                    {
                                                        // With IsJHTGLeft set, the line's Total is taken as
                                                        // received with no discount or coupon deduction,
                                                        // unlike the else branch below.
                                                        posSaleDetail.receivedamount = productItem.Total;
                                                    }
                                                    else
                                                    {
                                                        // For amount-priced weight barcodes, the received
                                                        // amount subtracts the rate discount as the
                                                        // difference of two rounded values so it matches the
                                                        // item's own rounding. Example: qty 1, price 10.00
                                                        // and rate 85 remove 10.00 - 8.50 = 1.50.
                                                        if (productItem.isTiWeight == true && CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode == true)
                                                        {//称重码按金额时，单个菜品也要按比例进行抹零计算，而不能直接用总额作为菜品实际支付金额
                                                            posSaleDetail.receivedamount = Math.Round(posSaleDetail.totalamount - productItem.DscTran - productItem.MljTotal - (Math.Round(productItem.Quantity * productItem.SalePrice, 2, MidpointRounding.AwayFromZero) - Math.Round(productItem.Quantity * Math.Round(productItem.SalePrice * productItem.DscRate / 100, 2, MidpointRounding.AwayFromZero), 2, MidpointRounding.AwayFromZero)) - productItem.DscZhengDan - productItem.DscQuantity, 2, MidpointRounding.AwayFromZero);
                                                        }
                                                        else
                                                        {
                                                            // Example: Total 50.00, MljTotal 5.00, DscZhengDan
                                                            // 2.00 and DscQuantity 0 give 43.00, and a coupon of
                                                            // 3.00 then brings the received amount to 40.00.
                                                            posSaleDetail.receivedamount = (productItem.Total - productItem.MljTotal - productItem.DscZhengDan - productItem.DscQuantity);
                                                        }
                                                        posSaleDetail.receivedamount = (posSaleDetail.receivedamount - productItem.CoupnDsc);
                                                    }
                                                }
                                                // Printpriceactual keeps the item's own
                                                // SalePriceActual, so the printed price is
                                                // unaffected by the rounding share applied to
                                                // salepriceactual below.
                                                posSaleDetail.Printpriceactual = productItem.SalePriceActual;
                                                // Stays 0 for lines that take no share, so the
                                                // refund and sale adjustments below leave their
                                                // price, discount and received amounts unchanged.
                                                decimal thisAutoDscPrice = 0;
                                                // Refunded lines inside a normal sale get no
                                                // rounding share; in refund mode every line can take
                                                // one.
                                                if (!productItem.IsRefund || CurrUserLogin.Mstep == "退货")
                                                {
                                                    // Lines with a JHTGCode never take an order rounding
                                                    // share; their coupon prices are removed from the
                                                    // rounding base, and the last-line index is chosen
                                                    // among lines without a code.
                                                    if (string.IsNullOrEmpty(productItem.JHTGCode))
                                                    {
                                                        // A line takes an order-level rounding share only
                                                        // when rounding is not done per barcode (RoundRange
                                                        // 1 with non-zero cut degree and an auto-cut mode
                                                        // other than 0 or 4), or when it is a weighed amount
                                                        // item without amount-code mode. Otherwise it keeps
                                                        // its own barcode wipe-out amount.
                                                        if ((productItem.Isweigh == "1" && productItem.isTiWeight && CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode == false) || CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange != 1 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 4)
                                                        {
                                                            // Lines that are not isTiWeight, or whose barcode
                                                            // check returns false, take an order share; the
                                                            // others keep their own barcode wipe-out amount in
                                                            // the else branch.
                                                            if (productItem.isTiWeight == false || _tradeProdBc.GetBarCodeIsRound(productItem.BarCode, productItem.IsAllowChangePrice) == false)
                                                            {
                                                                // The repeated negated condition and the non-zero
                                                                // checks stop lines with no received amount from
                                                                // taking a share. This avoids giving them rounding
                                                                // they never carried.
                                                                if (Math.Abs(truncAmount) > 0 && !(CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4) && posSale.receivedamount != 0 && posSaleDetail.receivedamount != 0)
                                                                {
                                                                    //分摊比例= (实际支付金额-菜单扫码优惠金额)/(实际支付金额+抹零金额)，
                                                                    decimal dSplitScale = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal / (realProdInfoTotal + posSale.truncamount);
                                                                    //分摊后优惠额 = 原始优惠额 * 分摊比例
                                                                    thisAutoDscPrice = (Math.Round((dSplitScale * posSaleDetail.receivedamount).Value, 2, MidpointRounding.AwayFromZero));
                                                                    // Share = AutoDscTotal / (received minus coupon
                                                                    // total, plus rounding) × line received. Example:
                                                                    // rounding 0.40, received 99.60, no coupon gives
                                                                    // 0.40/100 × 30.00 = 0.12.
                                                                    posSaleDetail.RoundingOff = thisAutoDscPrice;
                                                                    // Example continued: 0.40 - 0.12 leaves 0.28 of the
                                                                    // order rounding for the lines that follow.
                                                                    truncAmount -= thisAutoDscPrice;
                                                                    // The leftover is added only on the line matching
                                                                    // lastAutoDscProductIndex. If that line is skipped
                                                                    // or not eligible, the remainder is not placed
                                                                    // anywhere.
                                                                    if (truncAmount != 0 && index == lastAutoDscProductIndex + 1)
                                                                    {
                                                                        // Example: if earlier shares leave 0.01 once the
                                                                        // last eligible line has taken its own 0.13, that
                                                                        // line takes 0.14 in total and truncAmount reaches
                                                                        // 0.
                                                                        thisAutoDscPrice += truncAmount;
                                                                        posSaleDetail.RoundingOff += truncAmount;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Lines whose barcode is rounded on its own record
                                                                // that barcode wipe-out amount instead of an order
                                                                // share, so the order rounding is not applied to
                                                                // them twice.
                                                                posSaleDetail.BarcodeSingleWipeOutAmount = productItem.BarcodeSingleWipeOutAmount;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            posSaleDetail.BarcodeSingleWipeOutAmount = productItem.BarcodeSingleWipeOutAmount;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        posSaleDetail.BarcodeSingleWipeOutAmount = productItem.BarcodeSingleWipeOutAmount;
                                                    }
                                                    // Refund mode reverses the rounding direction: the
                                                    // received amount grows and the cashier discount
                                                    // shrinks.
                                                    if (CurrUserLogin.Mstep == "退货")
                                                    {
                                                        // Example: a share of 0.12 on quantity 2 raises the
                                                        // unit price by 0.06 in refund mode; the sale branch
                                                        // lowers it by the same 0.06.
                                                        posSaleDetail.salepriceactual = posSaleDetail.salepriceactual + (posSaleDetail.quantity == 0 ? 0 : thisAutoDscPrice / posSaleDetail.quantity);
                                                        posSaleDetail.cashierdiscount -= thisAutoDscPrice;
                                                        posSaleDetail.receivedamount += thisAutoDscPrice;
                                                        posSaleDetail.isrefund = true;
                                                    }
                                                    else
                                                    {
                                                        posSaleDetail.salepriceactual = posSaleDetail.salepriceactual - (posSaleDetail.quantity == 0 ? 0 : thisAutoDscPrice / posSaleDetail.quantity);
                                                        // On a sale the share moves from received amount
                                                        // into cashier discount, so a line receiving 30.00
                                                        // with a share of 0.12 ends at 29.88 with 0.12 more
                                                        // discount.
                                                        posSaleDetail.cashierdiscount += thisAutoDscPrice;
                                                        posSaleDetail.receivedamount -= thisAutoDscPrice;
                                                        posSaleDetail.isrefund = productItem.IsRefund;
                                                    }
                                                }
                                                else
                                                {
                                                    // A refunded line inside a normal sale keeps its
                                                    // refund flag and takes no share and no price
                                                    // adjustment.
                                                    posSaleDetail.isrefund = productItem.IsRefund;
                                                }
                                                posSaleDetail.isRenew = "1";
                                                posSaleDetail.freereason = productItem.FreeReasonString;
                                                posSaleDetail.createat = dTime;
                                                if (productItem.IsFree)
                                                {
                                                    // A free set menu's discount is its member discount
                                                    // plus DscTotal, without the cashier, rate and child
                                                    // discounts that paid headers add in the else
                                                    // branch.
                                                    posSaleDetail.discountamount = productItem.VipDscPrice + productItem.DscTotal;
                                                }
                                                else
                                                {
                                                    posSaleDetail.discountamount = (posSaleDetail.VipDscPrice == null ? 0 : Convert.ToDecimal(posSaleDetail.VipDscPrice)) + Convert.ToDecimal(posSaleDetail.cashierdiscount);
                                                    // The rate discount is quantity × sale price × (100
                                                    // - rate) / 100; for example quantity 2, sale price
                                                    // 20.00 and rate 90 add 4.00.
                                                    posSaleDetail.discountamount = posSaleDetail.discountamount + Convert.ToDecimal(posSaleDetail.quantity * posSaleDetail.saleprice * (100 - posSaleDetail.DscRate) / 100);
                                                    // Whole-order and quantity discounts booked on this
                                                    // set menu's child lines are added to the header's
                                                    // discount, since the part rows written below do not
                                                    // carry them.
                                                    posSaleDetail.discountamount = posSaleDetail.discountamount + (retailProdInfos.FindAll(u => u.ParentRetailLocalId == productItem.RetailLocalId).FirstOrDefault() == null ? 0 : retailProdInfos.FindAll(u => u.ParentRetailLocalId == productItem.RetailLocalId).Sum(vv => vv.DscZhengDan));
                                                    posSaleDetail.discountamount = posSaleDetail.discountamount + (retailProdInfos.FindAll(u => u.ParentRetailLocalId == productItem.RetailLocalId).FirstOrDefault() == null ? 0 : retailProdInfos.FindAll(u => u.ParentRetailLocalId == productItem.RetailLocalId).Sum(vv => vv.DscQuantity));
                                                }
                                                // Called for every set-menu header; its insert
                                                // depends on status, while non-set lines below pass
                                                // a copy unless their status is 1.
                                                SaveOrderDetail(posSaleDetail, productItem, dataBase, true, posOrderId_old, 0, productItem.RetailLocalId, 1, false);
                                                // Lines with status 2 are still processed for orders
                                                // and promotions but never get a sale detail row.
                                                if (productItem.Status != 2)
                                                {
                                                    dataBase.PosSaleDetail.InsertOnSubmit(posSaleDetail);
                                                    posSaleDetailsList.Add(posSaleDetail);
                                                }
                                                // Promotion records are kept only for non-refund
                                                // lines in a non-refund sale.
                                                if (!posSale.isrefund && !productItem.IsRefund)
                                                {
                                                    // A null guide id is passed as 0 when building
                                                    // promotion records, and any records returned are
                                                    // added to the batch inserted before the sale row.
                                                    List<PromotionList> promotionList = PosConvert.NewSaleListPromotion(posSaleDetail.localid, posSaleDetail.guideId == null ? 0 : posSaleDetail.guideId.Value, productItem, posSaleDetail);
                                                    if (promotionList.Count != 0)
                                                    {
                                                        _promotionList.AddRange(promotionList);
                                                    }
                                                }

                                                //保存份数
                                                if (productItem.GoodsSpecs != null && productItem.GoodsSpecs.Count > 0)
                                                {
                                                    // Each spec of the header becomes its own row,
                                                    // linked to the header by saledetaillocalid, and
                                                    // queued for the main submit.
                                                    foreach (var goodsSpec in productItem.GoodsSpecs)
                                                    {
                                                        PosSaleGoodsSpec oo = new PosSaleGoodsSpec();
                                                        // posSaleDetail.id is read before any submit, so it
                                                        // holds whatever value the new object has;
                                                        // saledetaillocalid carries the real link.
                                                        oo.saledetailid = posSaleDetail.id;
                                                        oo.goodsspectype = goodsSpec.id;
                                                        oo.goodsspecdescription = goodsSpec.goodsspectype;
                                                        oo.price = Convert.ToDecimal(goodsSpec.price);
                                                        oo.saledetaillocalid = posSaleDetail.localid;

                                                        dataBase.PosSaleGoodsSpec.InsertOnSubmit(oo);
                                                    }
                                                }

                                                //保存套餐子菜
                                                if (productItem.GoodTemps != null && productItem.GoodTemps.Count > 0)
                                                {
                                                    // total sums the parts' rounded received amounts and
                                                    // is compared with the header's received amount once
                                                    // all parts are written.
                                                    decimal total = 0;
                                                    {
                                                        total = 0;
                                                        // Weight of each part = its price × quantity over
                                                        // this sum. A zero sum falls back to the flavor
                                                        // price alone.
                                                        decimal detailTotal = productItem.GoodTemps.Sum(oo =>
                                                            oo.Quantity * oo.SalePrice
                                                        );
                                                        // Each part row records its quantity per set-menu
                                                        // unit, while its totals are scaled by the header
                                                        // quantity, so a set menu sold twice doubles the
                                                        // parts' total and received amounts.
                                                        foreach (GoodTemp temp in productItem.GoodTemps)
                                                        {
                                                            PosSaleDetail posSaleTempDetail = new PosSaleDetail();
                                                            posSaleTempDetail.saleid = IDNew;
                                                            posSaleTempDetail.goodsid = temp.Id;
                                                            posSaleTempDetail.quantity = temp.Quantity;
                                                            // totalamount and primeSaleprice start at 0 and are
                                                            // replaced once the part's price share has been
                                                            // worked out further down.
                                                            posSaleTempDetail.totalamount = 0;
                                                            posSaleTempDetail.primeSaleprice = 0;
                                                            posSaleTempDetail.isfreeofcharge = posSaleDetail.isfreeofcharge;
                                                            posSaleTempDetail.datailname = temp.ProdName;
                                                            posSaleTempDetail.ispackage = true;

                                                            posSaleTempDetail.packageid = productItem.GoodsId;
                                                            // packageid and parentpackagid both hold the
                                                            // set-menu goods id; the adjustment filter after the
                                                            // loop matches parts on parentpackagid and the
                                                            // shared detailLocalCode.
                                                            posSaleTempDetail.parentpackagid = productItem.GoodsId;
                                                            posSaleTempDetail.DetailLocalCode = detailLocalCode;

                                                            posSaleTempDetail.localid = System.Guid.NewGuid().ToString();
                                                            posSaleTempDetail.issupply = productItem.IsSupply;
                                                            posSaleTempDetail.isfreeofcharge = false;
                                                            posSaleTempDetail.lastupdateat = System.DateTime.Now;
                                                            posSaleTempDetail.createat = dTime;
                                                            posSaleTempDetail.promotiontype = temp.PromotionInfo.PromotionType;
                                                            posSaleTempDetail.DscRate = temp.DscRate;
                                                            // Parts follow the header's refund flag, which in
                                                            // refund mode has just been set true by the rounding
                                                            // block above.
                                                            posSaleTempDetail.isrefund = posSaleDetail.isrefund;
                                                            posSaleTempDetail.promotionid = temp.PosPromotionId;

                                                            posSaleTempDetail.freegoodsid = productItem.FreeGoodsId;

                                                            posSaleTempDetail.addprice = temp.AddPrice;

                                                            posSaleTempDetail.isUnPayRefund = productItem.isUnPayRefund;
                                                            posSaleTempDetail.limitQuantity = productItem.limitQuantity;
                                                            posSaleTempDetail.status = productItem.Status;
                                                            try
                                                            {
                                                                if (CurrUserLogin.CurrReadAllOpt != null)
                                                                {
                                                                    posSaleTempDetail.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                                                    posSaleTempDetail.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                                                    if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                                                    {
                                                                        posSaleTempDetail.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                                                    }
                                                                    if (order != null && order.TransTerminal > 0)
                                                                    {
                                                                        posSaleTempDetail.TransTerminal = order.TransTerminal;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    posSaleTempDetail.PayType = 1;
                                                                    posSaleTempDetail.TransTerminal = 1;
                                                                }
                                                            }
                                                            catch (Exception)
                                                            {
                                                                posSaleTempDetail.PayType = 1;
                                                                posSaleTempDetail.TransTerminal = 1;
                                                            }
                                                            posSaleTempDetail.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                                                            posSaleTempDetail.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                                                            _log.Info("realprice" + (temp.Quantity * posSaleDetail.quantity) + "total" + detailTotal + "posSaleDetail.quantity" + posSaleDetail.quantity + "(g.Amount * posSaleDetail.quantity)" + (temp.Quantity * posSaleDetail.quantity));

                                                            decimal realPrice;
                                                            if (detailTotal != 0)
                                                            {
                                                                // singlePrice is this part's share of the set-menu
                                                                // list value; parts priced 6 and 4 give 0.6 and 0.4.
                                                                decimal singlePrice = Convert.ToDecimal(temp.SalePrice) / detailTotal;
                                                                // Part unit price = its price share × the header's
                                                                // per-unit received amount without flavor, plus its
                                                                // flavor per unit. Example: parts priced 6 and 4,
                                                                // header receiving 18 per unit, give 10.80 and 7.20.
                                                                realPrice = singlePrice * Convert.ToDecimal((posSaleDetail.receivedamount - posSumflavorPrice) / (posSaleDetail.quantity == 0 ? 1 : posSaleDetail.quantity))
                                                                    + Convert.ToDecimal(posSaleTempDetail.flavorprice / ((temp.Quantity == 0 ? 1 : temp.Quantity) * posSaleDetail.quantity));
                                                            }
                                                            else
                                                            {
                                                                realPrice = Convert.ToDecimal(posSaleTempDetail.flavorprice / ((temp.Quantity == 0 ? 1 : temp.Quantity) * posSaleDetail.quantity));
                                                            }
                                                            // Truncated to cents rather than rounded, so the
                                                            // parts can fall short of the header; the shortfall
                                                            // is added to one part after the loop.
                                                            posSaleTempDetail.packagerealprice = Math.Floor(realPrice * 100) / 100;
                                                            decimal primePrice;
                                                            if (detailTotal != 0)
                                                            {
                                                                // Example: parts priced 6 and 4 under a header prime
                                                                // price of 20.00 get prime prices of 12.00 and 8.00.
                                                                primePrice = Convert.ToDecimal(temp.SalePrice) / detailTotal * Convert.ToDecimal(posSaleDetail.primeSaleprice);
                                                            }
                                                            else
                                                            {
                                                                primePrice = Convert.ToDecimal(posSaleTempDetail.flavorprice / ((temp.Quantity == 0 ? 1 : temp.Quantity) * posSaleDetail.quantity));
                                                            }
                                                            posSaleTempDetail.primeSaleprice = primePrice;
                                                            // saleprice and salepriceactual are truncated to
                                                            // cents like packagerealprice, while primeSaleprice
                                                            // keeps its full precision.
                                                            posSaleTempDetail.saleprice = Math.Floor(primePrice * 100) / 100;
                                                            posSaleTempDetail.salepriceactual = Math.Floor(realPrice * 100) / 100;
                                                            // Part totals are rounded once each, so their sum
                                                            // can differ from the header by a few cents.
                                                            posSaleTempDetail.totalamount = Math.Round(primePrice * temp.Quantity * posSaleDetail.quantity + Convert.ToDecimal(posSaleTempDetail.flavorprice), 2, MidpointRounding.AwayFromZero);

                                                            // Example: a unit price of 10.80 × part quantity 1 ×
                                                            // set quantity 2 gives a received amount of 21.60.
                                                            posSaleTempDetail.receivedamount = Math.Round(realPrice * temp.Quantity * posSaleDetail.quantity, 2, MidpointRounding.AwayFromZero);
                                                            if (posSaleDetail.isfreeofcharge.Value)
                                                            {
                                                                posSaleTempDetail.discountamount = 0;
                                                            }
                                                            else
                                                            {
                                                                // For a paid set menu the part's discount is its
                                                                // total minus its received amount; a free header
                                                                // gives every part a discount of 0.
                                                                posSaleTempDetail.discountamount = posSaleTempDetail.totalamount - posSaleTempDetail.receivedamount;
                                                            }
                                                            total += Convert.ToDecimal(posSaleTempDetail.receivedamount);
                                                            posSaleTempDetail.isRenew = "1";
                                                            // Finds this part's own IsPackageRetail line under
                                                            // the header by goods id, to carry its order row id
                                                            // onto the part row; when a part repeats, the first
                                                            // match is used.
                                                            RetailProdInfo GoodsTemp = retailProdInfos.FindAll(x => { if (x.IsPackageRetail && (x.ParentRetailLocalId == productItem.RetailLocalId || x.RetailLocalId == productItem.RetailLocalId)) { return x.GoodsId == temp.Id; } else { return false; } }).FirstOrDefault();
                                                            if (GoodsTemp != null)
                                                            {
                                                                posSaleTempDetail.posOrderRowId = GoodsTemp.OrderRowID;
                                                            }
                                                            if (productItem.Status == 1)
                                                            {
                                                                // Status 1 passes the part itself; other statuses go
                                                                // through SavePackageDetailOrderDetail with a copy
                                                                // and the last in-memory order detail.
                                                                SaveOrderDetail(posSaleTempDetail, productItem, dataBase, true, posOrderId_old, 0, temp.RetailLocalId, 1, false);
                                                            }
                                                            else
                                                            {
                                                                var saleDetail = JsonUtil.CopyToT(posSaleTempDetail, new PosSaleDetail());
                                                                SavePackageDetailOrderDetail(saleDetail, CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.LastOrDefault(), dataBase, temp, false, 1);
                                                            }

                                                            List<GoodsSpec> lstGoodsSpec = new List<GoodsSpec>();
                                                            // The spec source is the retail line whose
                                                            // RetailLocalId equals the part's, under this header
                                                            // or under the header's own parent, and its specs
                                                            // are written for the part row.
                                                            RetailProdInfo GoodsSpec = retailProdInfos.FindAll(v => { if ((v.ParentRetailLocalId == productItem.RetailLocalId || v.ParentRetailLocalId == productItem.ParentRetailLocalId) && v.GoodsId == temp.Id) { return v.RetailLocalId == temp.RetailLocalId; } else { return false; } }).FirstOrDefault();
                                                            if (GoodsSpec != null)
                                                            {
                                                                var g1 = GoodsSpec.GoodsSpecs;
                                                                if (g1 != null)
                                                                {
                                                                    lstGoodsSpec = g1.ToList();
                                                                }
                                                                foreach (GoodsSpec goodsSpec in lstGoodsSpec)
                                                                {
                                                                    PosSaleGoodsSpec oo = new PosSaleGoodsSpec();
                                                                    oo.saledetailid = posSaleTempDetail.id;
                                                                    oo.goodsspectype = goodsSpec.id;
                                                                    oo.goodsspecdescription = goodsSpec.goodsspectype;
                                                                    oo.price = Convert.ToDecimal(goodsSpec.price);
                                                                    oo.saledetaillocalid = posSaleTempDetail.localid;
                                                                    dataBase.PosSaleGoodsSpec.InsertOnSubmit(oo);
                                                                }
                                                            }
                                                            if (productItem.Status != 2)
                                                            {
                                                                dataBase.PosSaleDetail.InsertOnSubmit(posSaleTempDetail);
                                                                posSaleDetailsList.Add(posSaleTempDetail);
                                                                // Submits each part so the adjustment query below
                                                                // can find the rows in this transaction.
                                                                dataBase.SubmitChanges();
                                                            }

                                                        }
                                                        // Difference between the header's received amount
                                                        // and the sum of its parts, caused by truncation and
                                                        // rounding. Example: 18.00 - (10.79 + 7.19) = 0.02.
                                                        decimal lastTotal = Convert.ToDecimal(posSaleDetail.receivedamount) - total;
                                                        if (lastTotal != 0 && productItem.Status != 2)
                                                        {
                                                            // Adjustment candidates are parts with the same
                                                            // parent and local code that are not free. Cancelled
                                                            // lines (status 2) wrote no part rows and are skipped.
                                                            List<PosSaleDetail> details = posSaleDetailsList.ToList().FindAll(v => { if (Convert.ToBoolean(v.ispackage) == true && v.parentpackagid == posSaleDetail.packageid && v.DetailLocalCode == posSaleDetail.DetailLocalCode && !Convert.ToBoolean(v.isfreeofcharge)) { return true; } else { return false; } });
                                                            // Picks the part with the largest received amount,
                                                            // compared as a truncated integer, so parts within
                                                            // the same whole unit tie and the first of them is
                                                            // used.
                                                            int maxId = details.Max(x => Convert.ToInt32(x.receivedamount));

                                                            PosSaleDetail mPosSaleDetailpackge = details.Where(x => Convert.ToInt32(x.receivedamount) == maxId).FirstOrDefault();
                                                            // Quantity 0 is treated as 1 so the spread below
                                                            // cannot divide by zero; the header quantity is
                                                            // non-zero because zero-quantity lines never reach
                                                            // this code.
                                                            decimal detailQuantity = mPosSaleDetailpackge.quantity;
                                                            if (detailQuantity == 0)
                                                            {
                                                                detailQuantity = 1;
                                                            }
                                                            // Spreads the difference per part unit and per
                                                            // set-menu unit.
                                                            mPosSaleDetailpackge.salepriceactual = (mPosSaleDetailpackge.salepriceactual + lastTotal / detailQuantity / posSaleDetail.quantity);
                                                            decimal p = mPosSaleDetailpackge.salepriceactual;
                                                            decimal r = Convert.ToDecimal(mPosSaleDetailpackge.receivedamount) + lastTotal;
                                                            // r and d both take the whole difference, so the
                                                            // part's discount, d - r, stays what it was before
                                                            // the adjustment.
                                                            decimal d = Convert.ToDecimal(mPosSaleDetailpackge.totalamount) + lastTotal;
                                                            // Applies the adjustment to the stored row matched
                                                            // by goods, sale, set menu and local code, which is
                                                            // the first such row when one item appears twice.
                                                            PosSaleDetail mItemPosSaleDetailpackge = dataBase.PosSaleDetail.Where(a => a.goodsid == mPosSaleDetailpackge.goodsid && a.saleid == IDNew && a.packageid == posSaleDetail.packageid && a.DetailLocalCode == detailLocalCode).FirstOrDefault();
                                                            if (mItemPosSaleDetailpackge != null)
                                                            {
                                                                mItemPosSaleDetailpackge.packagerealprice = p;
                                                                mItemPosSaleDetailpackge.salepriceactual = p;
                                                                mItemPosSaleDetailpackge.receivedamount = r;
                                                                mItemPosSaleDetailpackge.discountamount = d - r;
                                                                mItemPosSaleDetailpackge.totalamount = d;
                                                                // Submitted at once so the stored part row holds the
                                                                // adjusted values before the next retail line is
                                                                // processed.
                                                                dataBase.SubmitChanges();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Set-menu parts were already written as children of
                                                // their set menu, so their own lines are skipped
                                                // here.
                                                if (productItem.IsPackageRetail)
                                                {
                                                    // index was already incremented for this part line,
                                                    // so parts still count toward the position compared
                                                    // with lastAutoDscProductIndex.
                                                    continue;
                                                }
                                                posSaleDetail.zhengdanyouhui = productItem.zhengdanyouhui;
                                                posSaleDetail.zhengdanzhekou = productItem.zhengdanzhekou;
                                                posSaleDetail.packageid = 0;
                                                posSaleDetail.goodsid = productItem.GoodsId;
                                                // ispackage false and packageid 0 mark an ordinary
                                                // goods row, unlike set-menu headers and their part
                                                // rows.
                                                posSaleDetail.ispackage = false;
                                                posSaleDetail.isprinted = false;
                                                posSaleDetail.promotionid = productItem.PromotionInfo.PromotionId;
                                                posSaleDetail.quantity = productItem.Quantity;
                                                posSaleDetail.saleprice = productItem.SalePrice;
                                                posSaleDetail.primeSaleprice = productItem.PrimeSalePrice;
                                                posSaleDetail.localid = Guid.NewGuid().ToString();
                                                posSaleDetail.issupply = productItem.IsSupply;
                                                posSaleDetail.VipDscPrice = productItem.VipDscPrice;
                                                posSaleDetail.vipPrice = productItem.VipPrice;
                                                posSaleDetail.freegoodsid = productItem.FreeGoodsId;
                                                posSaleDetail.des = productItem.Description;
                                                posSaleDetail.promotiontype = productItem.PromotionInfo.PromotionType;
                                                posSaleDetail.DscRate = productItem.DscRate;
                                                // Example for this path: quantity 2, prime price
                                                // 10.00, flavor 0.50 and 1.00 of discounts give
                                                // (20.00 + 1.00 - 1.00) / 2 = 10.00.
                                                if (productItem.PromotionInfo != null && productItem.PromotionInfo.PromotionType == 6 && productItem.DscRate != 100)
                                                {
                                                    //临期优惠中单价是按数量计算的，所以用通用价格计算方式~需求如有修改以此为准
                                                    posSaleDetail.salepriceactual = ((productItem.Quantity * posSaleDetail.primeSaleprice) + (productItem.flavor_price * productItem.Quantity) - productItem.MljTotal - productItem.DscZhengDan - productItem.DscTran - productItem.VipDscPrice - productItem.DscQuantity - productItem.CoupnDsc) / (productItem.Quantity == 0 ? 1 : productItem.Quantity);
                                                }
                                                else
                                                {
                                                    // Uses integer division by Quantity; the
                                                    // zero-quantity guard above the loop keeps this from
                                                    // dividing by zero.
                                                    posSaleDetail.salepriceactual = ((Barcode13WeightCodeDeal(posSaleDetail.primeSaleprice, productItem.Quantity, productItem.isWeightCode13, productItem.isAmountCode, productItem.Total) + (productItem.flavor_price * productItem.Quantity)) - Math.Round(((100 - productItem.DscRate) / 100) * productItem.SalePrice * productItem.Quantity, 2, MidpointRounding.AwayFromZero) - productItem.MljTotal - productItem.DscZhengDan - productItem.DscTran - productItem.VipDscPrice - productItem.DscQuantity - productItem.CoupnDsc) / productItem.Quantity;
                                                }
                                                posSaleDetail.salepriceactual = posSaleDetail.salepriceactual.DecRound(2);
                                                posSaleDetail.datailname = productItem.GoodsName;
                                                posSaleDetail.isfreeofcharge = productItem.IsFree;
                                                // This GUID replaces the one assigned a few lines
                                                // up; the later value is the one carried by
                                                // detaillocalid, the promotion records, the specs
                                                // and the inserted row.
                                                posSaleDetail.localid = Guid.NewGuid().ToString();

                                                if (productItem.IsFree)
                                                {
                                                    // A free item's received amount is only its flavor
                                                    // total, for example flavor 0.50 × quantity 2 gives
                                                    // 1.00.
                                                    posSaleDetail.receivedamount = productItem.flavor_price * productItem.Quantity;
                                                    // For a free item, salepriceactual is set to the
                                                    // line's flavor total rather than a per-unit value.
                                                    posSaleDetail.salepriceactual = productItem.flavor_price * productItem.Quantity;
                                                    posSaleDetail.totalamount = Math.Round(Barcode13WeightCodeDeal(posSaleDetail.primeSaleprice, productItem.Quantity, productItem.isWeightCode13, productItem.isAmountCode, productItem.Total + productItem.DscTran) + (posSaleDetail.flavorprice == null ? 0 : Convert.ToDecimal(posSaleDetail.flavorprice)), 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    // The flavor part is rounded on its own before being
                                                    // added, so quantity 3 × flavor 0.333 = 0.999
                                                    // becomes 1.00.
                                                    posSaleDetail.totalamount = Barcode13WeightCodeDeal(productItem.PrimeSalePrice, posSaleDetail.quantity, productItem.isWeightCode13, productItem.isAmountCode, productItem.Total + productItem.DscTran) + Math.Round(posSaleDetail.quantity * productItem.flavor_price, 2, MidpointRounding.AwayFromZero);

                                                    if (productItem.IsJHTGLeft)
                                                    {
                                                        posSaleDetail.receivedamount = productItem.Total;
                                                    }
                                                    else
                                                    {
                                                        if (productItem.isTiWeight == true && CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode == true)
                                                        {//称重码按金额时，单个菜品也要按比例进行抹零计算，而不能直接用总额作为菜品实际支付金额
                                                            posSaleDetail.receivedamount = Math.Round(posSaleDetail.totalamount - productItem.DscTran - productItem.MljTotal - (Math.Round(productItem.Quantity * productItem.SalePrice, 2, MidpointRounding.AwayFromZero) - Math.Round(productItem.Quantity * Math.Round(productItem.SalePrice * productItem.DscRate / 100, 2, MidpointRounding.AwayFromZero), 2, MidpointRounding.AwayFromZero)) - productItem.DscZhengDan - productItem.DscQuantity, 2, MidpointRounding.AwayFromZero);
                                                        }
                                                        else
                                                        {
                                                            posSaleDetail.receivedamount = (productItem.Total - productItem.MljTotal - productItem.DscZhengDan - productItem.DscQuantity);
                                                        }
                                                        posSaleDetail.receivedamount = (posSaleDetail.receivedamount - productItem.CoupnDsc);
                                                    }
                                                }
                                                posSaleDetail.Printpriceactual = productItem.SalePriceActual;
                                                decimal thisAutoDscPrice = 0;
                                                if (!productItem.IsRefund || CurrUserLogin.Mstep == "退货")
                                                {
                                                    thisAutoDscPrice = 0;
                                                    if (string.IsNullOrEmpty(productItem.JHTGCode))
                                                    {
                                                        if ((productItem.Isweigh == "1" && productItem.isTiWeight && CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode == false) || CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange != 1 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 4)
                                                        {
                                                            if (productItem.isTiWeight == false || _tradeProdBc.GetBarCodeIsRound(productItem.BarCode, productItem.IsAllowChangePrice) == false)
                                                            {
                                                                // Unlike the set-menu branch, this test does not
                                                                // require non-zero sale or line received amounts
                                                                // before a share is taken.
                                                                if (Math.Abs(truncAmount) > 0 && !(CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4))
                                                                {
                                                                    // Example: rounding 0.50, received 99.50 and no
                                                                    // coupon give a scale of 0.005, so a line receiving
                                                                    // 40.00 takes 0.20. A zero denominator throws and
                                                                    // rolls back the checkout.
                                                                    decimal thisDscScale = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal / (realProdInfoTotal + posSale.truncamount);
                                                                    thisAutoDscPrice = (Math.Round((thisDscScale * posSaleDetail.receivedamount).Value, 2, MidpointRounding.AwayFromZero));
                                                                    posSaleDetail.RoundingOff = thisAutoDscPrice;
                                                                    truncAmount -= thisAutoDscPrice;
                                                                    // Same remainder rule as set menus: only the line at
                                                                    // position lastAutoDscProductIndex + 1 adds what is
                                                                    // left of the order rounding.
                                                                    if (truncAmount != 0 && index == lastAutoDscProductIndex + 1)
                                                                    {
                                                                        thisAutoDscPrice += truncAmount;
                                                                        posSaleDetail.RoundingOff += truncAmount;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                posSaleDetail.BarcodeSingleWipeOutAmount = productItem.BarcodeSingleWipeOutAmount;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            posSaleDetail.BarcodeSingleWipeOutAmount = productItem.BarcodeSingleWipeOutAmount;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        posSaleDetail.BarcodeSingleWipeOutAmount = productItem.BarcodeSingleWipeOutAmount;
                                                    }

                                                    if (CurrUserLogin.Mstep == "退货")
                                                    {
                                                        posSaleDetail.salepriceactual = posSaleDetail.salepriceactual + (posSaleDetail.quantity == 0 ? 0 : thisAutoDscPrice / posSaleDetail.quantity);
                                                        // Unlike set menus, the cashier discount here is
                                                        // rebuilt without MljTotal; MljTotal is added back
                                                        // after the insert is queued.
                                                        posSaleDetail.cashierdiscount = productItem.DscTran + productItem.DscZhengDan + productItem.DscQuantity - thisAutoDscPrice;
                                                        posSaleDetail.receivedamount += thisAutoDscPrice;
                                                        posSaleDetail.isrefund = true;
                                                    }
                                                    else
                                                    {
                                                        posSaleDetail.salepriceactual = posSaleDetail.salepriceactual - (posSaleDetail.quantity == 0 ? 0 : thisAutoDscPrice / posSaleDetail.quantity);
                                                        // Example: DscTran 1.00, DscZhengDan 0.50,
                                                        // DscQuantity 0 and a share of 0.20 give a cashier
                                                        // discount of 1.70 at this point.
                                                        posSaleDetail.cashierdiscount = productItem.DscTran + productItem.DscZhengDan + productItem.DscQuantity + thisAutoDscPrice;
                                                        posSaleDetail.receivedamount -= thisAutoDscPrice;
                                                        posSaleDetail.isrefund = productItem.IsRefund;
                                                    }
                                                }
                                                else
                                                {
                                                    posSaleDetail.isrefund = productItem.IsRefund;
                                                }
                                                posSaleDetail.isRenew = "1";
                                                posSaleDetail.createat = dTime;
                                                posSaleDetail.freereason = productItem.FreeReasonString;
                                                if (productItem.IsFree)
                                                {
                                                    posSaleDetail.discountamount = productItem.VipDscPrice + productItem.DscTotal;
                                                }
                                                else
                                                {
                                                    // MljTotal is added into the discount explicitly
                                                    // here because cashierdiscount does not include it
                                                    // yet at this point.
                                                    posSaleDetail.discountamount =
                                                    Math.Round((posSaleDetail.VipDscPrice == null ? 0 : Convert.ToDecimal(posSaleDetail.VipDscPrice)) +
                                                     Convert.ToDecimal(posSaleDetail.cashierdiscount)
                                                     + productItem.MljTotal, 2, MidpointRounding.AwayFromZero); //新加会员套餐折扣不是积分加车导致列表出现差异
                                                    // Example: quantity 3, sale price 9.99 and rate 85
                                                    // give 4.4955 of rate discount, rounded to 4.50
                                                    // before it is added.
                                                    posSaleDetail.discountamount = posSaleDetail.discountamount + Math.Round(Convert.ToDecimal(posSaleDetail.quantity * posSaleDetail.saleprice * (100 - posSaleDetail.DscRate) / 100), 2, MidpointRounding.AwayFromZero);
                                                }
                                                try
                                                {
                                                    // detaillocalid on the retail line records which
                                                    // detail row it became; the same assignment is
                                                    // repeated after the branch for every line that
                                                    // reaches it.
                                                    productItem.detaillocalid = posSaleDetail.localid;
                                                }
                                                catch (Exception) { }
                                                // Status 1 passes the detail row itself, so anything
                                                // SaveOrderDetail sets on it is also in the row
                                                // queued for insert below.
                                                if (productItem.Status == 1)
                                                {
                                                    SaveOrderDetail(posSaleDetail, productItem, dataBase, true, posOrderId_old, 0, productItem.RetailLocalId, 1, false);
                                                }
                                                else
                                                {
                                                    // Lines without status 1 pass a copy, so changes
                                                    // made inside SaveOrderDetail do not reach the
                                                    // detail row queued for insert.
                                                    SaveOrderDetail(JsonUtil.CopyToT(posSaleDetail, new PosSaleDetail()), productItem, dataBase, true, posOrderId_old, 0, productItem.RetailLocalId, 1, false);
                                                }
                                                if (!posSale.isrefund && !productItem.IsRefund)
                                                {
                                                    List<PromotionList> promotionList = PosConvert.NewSaleListPromotion(posSaleDetail.localid, posSaleDetail.guideId == null ? 0 : posSaleDetail.guideId.Value, productItem, posSaleDetail);
                                                    if (promotionList.Count != 0)
                                                    {
                                                        _promotionList.AddRange(promotionList);
                                                    }
                                                }

                                                //保存份数
                                                if (productItem.GoodsSpecs != null)
                                                {
                                                    foreach (GoodsSpec goodsSpec in productItem.GoodsSpecs)
                                                    {
                                                        PosSaleGoodsSpec oo = new PosSaleGoodsSpec();
                                                        oo.saledetailid = posSaleDetail.id;
                                                        oo.goodsspectype = goodsSpec.id;
                                                        oo.goodsspecdescription = goodsSpec.goodsspectype;
                                                        oo.price = Convert.ToDecimal(goodsSpec.price);
                                                        oo.saledetaillocalid = posSaleDetail.localid;
                                                        dataBase.PosSaleGoodsSpec.InsertOnSubmit(oo);
                                                    }
                                                }
                                                if (productItem.Status != 2)
                                                {
                                                    dataBase.PosSaleDetail.InsertOnSubmit(posSaleDetail);
                                                    posSaleDetailsList.Add(posSaleDetail);
                                                }
                                                // Runs after the points and insert code have read
                                                // the line, so MljTotal affects only the value
                                                // submitted later.
                                                posSaleDetail.cashierdiscount = posSaleDetail.cashierdiscount + productItem.MljTotal;
                                            }
                                            try
                                            {
                                                // Runs for set-menu headers as well as ordinary
                                                // goods; part lines that reached the continue never
                                                // get here.
                                                productItem.detaillocalid = posSaleDetail.localid;
                                            }
                                            catch (Exception) { }
                                        }
                                    }
                                    //处理订单的状态
                                    ChangeDetailStatus(lsno, dataBase, posSale.posOrderid, CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsManualQingtai ? isUpdatePosSaleOrders : true);

                                    #region 保存支付
                                    // Collects only newly inserted payments; the list is
                                    // deep-copied into the points calculation once all payments
                                    // are processed.
                                    List<PosSalePayment> mPosSalePayment = new List<PosSalePayment>();
                                    // Payments are filtered by IsPay 1 again, matching the settled
                                    // records copied earlier.
                                    foreach (HistLsPayDetailEntityInfo p in CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(p => p.IsPay == 1))
                                    {
                                        var posSalePayment = new PosSalePayment();
                                        if (posSalePayment != null)
                                        {
                                            // Payment rows use the same PayType, TransTerminal and
                                            // guide rules as the sale and detail rows, including
                                            // the fallback to 1 when options are missing or throw.
                                            try
                                            {
                                                if (CurrUserLogin.CurrReadAllOpt != null)
                                                {
                                                    posSalePayment.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                                    posSalePayment.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                                    if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                                    {
                                                        posSalePayment.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                                    }
                                                    if (order != null && order.TransTerminal > 0)
                                                    {
                                                        posSalePayment.TransTerminal = order.TransTerminal;
                                                    }
                                                }
                                                else
                                                {
                                                    posSalePayment.PayType = 1;
                                                    posSalePayment.TransTerminal = 1;
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                posSalePayment.PayType = 1;
                                                posSalePayment.TransTerminal = 1;
                                            }


                                            // A payment with an existing local id updates its
                                            // stored row instead of inserting a new one.
                                            if (string.IsNullOrEmpty(p.nLocadId))
                                            {
                                                posSalePayment.localid = System.Guid.NewGuid().ToString();
                                            }
                                            else
                                            {
                                                posSalePayment.localid = p.nLocadId;
                                            }
                                            // possaleid is the final IDNew, so payments point at
                                            // the existing order's id whenever that id was reused
                                            // for the sale.
                                            posSalePayment.possaleid = IDNew;
                                            posSalePayment.isHzfCscanBPaymenCode = p.isHzfCscanBPaymenCode;
                                            posSalePayment.receiptAmount = p.ReceiptAmount;//凭证金额，订单上显示的金额
                                            posSalePayment.platDiscountAmount = p.PlatDiscountAmount;//平台优惠金额
                                            posSalePayment.merchantDiscountAmount = p.MerchantDiscountAmount;//商家优惠金额
                                            posSalePayment.discountAmount = p.DiscountAmount;//优惠金额（老的）
                                            posSalePayment.salecode = lsno;
                                            posSalePayment.isRenew = "1";
                                            // pospaymentid keeps the payment record's own id,
                                            // while paymentcode and pospaymentname take its code
                                            // and name.
                                            posSalePayment.pospaymentid = p.id;
                                            posSalePayment.paymentcode = p.PayType;
                                            posSalePayment.pospaymentname = p.PayName;
                                            posSalePayment.isscore = p.IsScore == true ? 1 : 0;
                                            // Manual entries get isManualMark 1 with
                                            // HZFHandMarkState 2; every other payment gets state
                                            // 1.
                                            if (p.IsByHand)
                                            {
                                                posSalePayment.isManualMark = 1;
                                                posSalePayment.HZFHandMarkState = 2;
                                            }
                                            else
                                            {
                                                posSalePayment.HZFHandMarkState = 1;
                                            }
                                            // Refunds and balance payments whose name contains
                                            // "ZDY" are stored as negative amounts and flagged as
                                            // refunds.
                                            if (CurrUserLogin.Mstep == "退货" || (p.IsBalance == true && p.PayName.Contains("ZDY")))
                                            {
                                                // Example: PayTotal 30.00 or -30.00 both store
                                                // -30.00, so the sign does not depend on how the
                                                // amount was entered.
                                                posSalePayment.amount = (-1) * Math.Abs(p.PayTotal);
                                                posSalePayment.isrefund = true;
                                            }
                                            else
                                            {
                                                posSalePayment.amount = p.PayTotal;
                                                posSalePayment.isrefund = false;
                                            }
                                            // The trade's member id is used when set; only when it
                                            // is 0 does the payment's own member id fill vipid,
                                            // while payVipId keeps the payment's id as text in
                                            // every case.
                                            posSalePayment.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID != 0 ? CurrUserLogin.CurrSaleTradeInfo.VipID : p.VipID;
                                            posSalePayment.payVipId = p.VipID.ToString();
                                            posSalePayment.memo = p.Memo;
                                            posSalePayment.lastupdateat = p.LastUpdateAt;
                                            posSalePayment.isbalance = p.IsBalance;
                                            posSalePayment.OtherCode = p.otherCode;
                                            // saleType starts empty and is replaced only for
                                            // payment codes containing HZF.
                                            posSalePayment.saleType = "";
                                            posSalePayment.YHQCode = p.YHQCode;//优惠券码不存数据库，用介质号存
                                            posSalePayment.YHQType = p.YHQType;

                                            // Payment codes are matched with Contains, so a code
                                            // holding several of these substrings gets every
                                            // matching field mapping, and the later assignment
                                            // wins.
                                            if (p.PayType.Contains("JHTG") || p.PayType.Contains("ZFB") || p.PayType.Contains("WX") || p.PayType.Contains("HZF") || p.PayType.Contains("MZK"))
                                            {
                                                // outtradeno is copied for any code containing one
                                                // of these five substrings; the nested checks then
                                                // overwrite memo and OtherCode for some of them.
                                                posSalePayment.outtradeno = p.OutTradeNo;
                                                if (p.PayType.Contains("HZF"))
                                                {
                                                    posSalePayment.memo = p.belbebexChannelCode;
                                                    posSalePayment.OtherCode = p.orderNo;
                                                    posSalePayment.saleType = p.belbebexChannel;
                                                }
                                                if (p.PayType.Contains("MZK"))
                                                {
                                                    // storeamount takes the payment's OldBalance for
                                                    // codes containing MZK.
                                                    posSalePayment.storeamount = p.OldBalance;
                                                }
                                                if (p.PayType.Contains("JHTG"))
                                                {
                                                    posSalePayment.memo = p.belbebexChannelCode;
                                                    posSalePayment.OtherCode = p.belbebexChannel;
                                                }
                                            }
                                            if (p.PayType.Contains("HYQB") || p.PayType.Contains("JF"))
                                            {
                                                // oldbanlance records the payment's OldBalance for
                                                // codes containing HYQB or JF.
                                                posSalePayment.oldbanlance = p.OldBalance;
                                            }
                                            if (p.PayType.Contains("DYQ"))
                                            {
                                                posSalePayment.OtherCode = p.belbebexChannelCode;
                                                posSalePayment.memo = p.belbebexChannel;
                                            }
                                            // Only payments with IsNeedInsert are written; on
                                            // update, a missing row makes item null and rolls back
                                            // the checkout.
                                            if (p.IsNeedInsert)
                                            {
                                                if (string.IsNullOrEmpty(p.nLocadId))
                                                {
                                                    dataBase.PosSalePayment.InsertOnSubmit(posSalePayment);
                                                    // Updated payments are not added to this list, so
                                                    // the points calculation sees only payments inserted
                                                    // in this save.
                                                    mPosSalePayment.Add(posSalePayment);
                                                }
                                                else
                                                {
                                                    var item = dataBase.PosSalePayment.Where(oo => oo.salecode == lsno && oo.localid == p.nLocadId).FirstOrDefault();
                                                    // The update writes PayTotal as given, without the
                                                    // refund sign handling applied to new rows, and
                                                    // submits at once inside the transaction.
                                                    item.amount = p.PayTotal;
                                                    item.lastupdateat = p.LastUpdateAt;
                                                    dataBase.SubmitChanges();
                                                }
                                            }
                                            // Wallet payments add a member trade history row, also
                                            // only when IsNeedInsert.
                                            if (p.PayType.Contains("HYQB"))
                                            {
                                                // A history row is built for every payment code
                                                // containing HYQB, but it is queued for insert only
                                                // when IsNeedInsert is set.
                                                VipTradeHistory vipTradeHistory = new VipTradeHistory();
                                                vipTradeHistory.localid = System.Guid.NewGuid().ToString();
                                                vipTradeHistory.cardno = p.vipCardNo;
                                                vipTradeHistory.vipcode = p.vipCode == null ? "" : p.vipCode;
                                                vipTradeHistory.vipname = p.VipName == null ? "" : p.VipName;
                                                vipTradeHistory.payamount = p.PayTotal;
                                                vipTradeHistory.tradedate = DateTime.Now;
                                                vipTradeHistory.tradeno = lsno;
                                                // tradetype is written as 1, with the receipt number
                                                // as tradeno and the payment's member id as both id
                                                // and payvipid.
                                                vipTradeHistory.tradetype = 1;
                                                vipTradeHistory.id = p.VipID;
                                                vipTradeHistory.makeid = CurrUserLogin.CurrentUserRight.CashierID;
                                                vipTradeHistory.createby = CurrUserLogin.CurrentUserRight.CashierCode;
                                                vipTradeHistory.createat = DateTime.Now;
                                                vipTradeHistory.lastupdateat = DateTime.Now;
                                                vipTradeHistory.lastupdateby = CurrUserLogin.CurrentUserRight.CashierCode;
                                                vipTradeHistory.payvipid = p.VipID;
                                                if (p.IsNeedInsert)
                                                {
                                                    dataBase.VipTradeHistory.InsertOnSubmit(vipTradeHistory);
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                    if (posSale.vipid != 0)
                                    {
                                        //更改积分变动字段
                                        string AddScore = string.Empty;
                                        string Remaining = string.Empty;

                                        // Member details passed in are used first, with no network
                                        // call, and a log line records which source was used.
                                        if (posMemberUtil != null && posMemberUtil.posMember != null)
                                        {
                                            posSale.vipname = posMemberUtil.posMember.vipname;
                                            posSale.viptel = posMemberUtil.posMember.phone1;
                                            // vipstore is read with GetValueOrDefault, so a
                                            // missing value is written as the text of the default.
                                            posSale.vipStore = posMemberUtil.posMember.vipstore.GetValueOrDefault().ToString();
                                            // The card number prefers idcode and falls back to
                                            // vipcode when idcode is empty.
                                            posSale.vipCardNo = !string.IsNullOrEmpty(posMemberUtil.posMember.idcode) ? posMemberUtil.posMember.idcode : posMemberUtil.posMember.vipcode;
                                            _log.Info("SaveSaleInfoTableDirectBill使用传入的posMemberUtil对会员信息进行赋值");
                                        }
                                        else
                                        {
                                            // Without member data passed in, this makes a blocking
                                            // online lookup inside the lock and transaction; a
                                            // non-success result leaves the member fields empty.
                                            string retXml = PosApi.QryVipById(posSale.vipid.ToString());
                                            JObject viperrorJson = JsonUtil.JsonToJObject(retXml);

                                            // Only a result of "SUCCESS" fills the member fields;
                                            // any other result leaves name, phone, store and card
                                            // unset on the sale row.
                                            if ("SUCCESS".Equals((string)viperrorJson["result"]))
                                            {
                                                JObject viperrorJsonData = (JObject)viperrorJson["data"];
                                                posSale.vipname = (string)viperrorJsonData["vipName"];
                                                posSale.viptel = (string)viperrorJsonData["phone"];
                                                posSale.vipStore = (string)viperrorJsonData["vipStore"];
                                                //卡卷号为空，直接存储二维码
                                                posSale.vipCardNo = !string.IsNullOrEmpty((string)viperrorJsonData["cardCode"]) ? (string)viperrorJsonData["cardCode"] : (string)viperrorJsonData["vipCode"];
                                            }
                                            // This line is logged whether or not the lookup
                                            // succeeded.
                                            _log.Info("SaveSaleInfoTableDirectBill使用查询的会员对会员信息进行赋值");
                                        }

                                        // Points change is worked out from in-memory details and a
                                        // deep copy of the new payments. This must happen before
                                        // posSale is inserted, so integralChange and
                                        // integralBalance are stored.
                                        Newtonsoft.Json.Linq.JObject posSaleChange = new PosPrintUtil.PosPrintController().getIntegralChange(posSale.vipid.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 0, posSale, posSaleDetailsList, JsonUtil.DeepCopy(mPosSalePayment), false);
                                        if (posSaleChange != null)
                                        {
                                            // remainScore and addScore are read as strings and
                                            // stored on the sale as given, apart from the
                                            // spent-points case below.
                                            Remaining = (string)posSaleChange["remainScore"];
                                            AddScore = (string)posSaleChange["addScore"];
                                            // When nothing is earned but points were spent, the
                                            // change is recorded as the negative spent amount.
                                            if (AddScore == "0" && posSaleChange["costScore"].Obj2String("") != "0")
                                            {
                                                // Example: addScore "0" with costScore 120 records
                                                // an integralChange of "-120".
                                                AddScore = (Convert.ToDecimal(posSaleChange["costScore"]) * -1).ToString();
                                            }
                                            posSale.integralChange = AddScore;
                                            posSale.integralBalance = Remaining;
                                        }

                                    }
                                    //开启提交
                                    if (_promotionList.Count > 0)
                                    {
                                        // The gathered promotion records are queued in one batch
                                        // and written with the main submit.
                                        dataBase.PromotionList.InsertAllOnSubmit(_promotionList);
                                    }
                                    // The sale row is queued after the points fields are set, so
                                    // integralChange and integralBalance go out with the main
                                    // submit.
                                    dataBase.PosSale.InsertOnSubmit(posSale);
                                    _log.Info("查询会员积分变动之后存入posSale表");
                                    _log.Info("开始修改订单状态");
                                    if (!string.IsNullOrEmpty(posSale.posOrderid))
                                    {
                                        // Scan orders update the remote status and the local table
                                        // order; other orders go through ChangeOrderStatus for
                                        // each comma-separated id.
                                        if (ReadAllOpt.isScanOrder)
                                        {
                                            // Every failure in the scan-order branch is swallowed
                                            // by the empty catch, so the checkout carries on to
                                            // the main submit and commit.
                                            try
                                            {
                                                // The order id is copied to a local for the
                                                // PosTableOrder query below.
                                                string orderId = CurrUserLogin.CurrSaleTradeInfo.PosOrderId;
                                                // Remote status is updated only for sales, and in
                                                // manual-clear mode only once the table is cleared.
                                                if (ReadAllOpt.isScanOrder && CurrUserLogin.Mstep != "退货" && (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsManualQingtai || isUpdatePosSaleOrders))
                                                {
                                                    // A version other than 0 skips the remote call but
                                                    // the local table order below is still deleted and
                                                    // the table status recomputed.
                                                    if (CurrUserLogin.CurrSaleTradeInfo.version == 0)
                                                    {
                                                        bool isSuccess;
                                                        // Retries the status change to "dispatched"; success
                                                        // from either the out flag or the response body
                                                        // counts.
                                                        var resData = JsonUtil.JsonToJObject(_posTableBc.ChangeOrderStatusRetry(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, "ORDERSTATUS_YIPAISONG", out isSuccess, null, 5));
                                                        if (isSuccess || "true".Equals((string)resData["success"]))
                                                        {
                                                            _log.Debug("扫码点餐订单:" + lsno + "状态已更改为：“已派送”");
                                                            CurrUserLogin.CurrSaleTradeInfo.version = 0;
                                                        }
                                                        else
                                                        {
                                                            _log.Debug("扫码点餐订单:" + lsno + "状态已更改为：“已派送”失败");
                                                            // Version 3 marks a failed remote status update and
                                                            // is written to the order after the main submit.
                                                            CurrUserLogin.CurrSaleTradeInfo.version = 3;//将值赋为3
                                                        }
                                                    }
                                                    else
                                                    {
                                                        _log.Debug("扫码点餐订单:" + lsno + ";version=" + CurrUserLogin.CurrSaleTradeInfo.version + "状态更改为：“已支付”失败，自动清台无需继续更新订单状态");
                                                    }
                                                    // The local table order for this scan order is
                                                    // deleted, and the table status is recomputed from
                                                    // the orders left on that table.
                                                    var posTableOrder = dataBase.PosTableOrder.Where(oo => oo.orderId == orderId).FirstOrDefault();
                                                    if (posTableOrder != null)
                                                    {
                                                        dataBase.PosTableOrder.DeleteOnSubmit(posTableOrder);
                                                        var posTable = dataBase.PosTable.Where(oo => oo.code == posTableOrder.tableCode && oo.isdeleted == false).FirstOrDefault();
                                                        if (posTable != null)
                                                        {
                                                            //在内存中删除该处理中订单
                                                            var tableItem = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Where(x => x.Id == posTable.id).FirstOrDefault();
                                                            if (tableItem != null)
                                                            {
                                                                // If no processing order matches, Remove receives
                                                                // null and removes nothing.
                                                                tableItem.processingOrderList.Remove(tableItem.processingOrderList.FindAll(x => x.orderId == posTableOrder.orderId).FirstOrDefault());
                                                                var list = _posTableBc.GetPosSaleOrders(tableItem, true);
                                                                // Table status: 0 with no orders left, 1 if any
                                                                // order is unpaid, otherwise 2.
                                                                posTable.tablestatus = list.Count == 0 ? 0 : list.Where(p => p.IsToPay == false).FirstOrDefault() != null ? 1 : 2;
                                                                // The stored table status is mirrored onto the
                                                                // in-memory table so both agree after the order is
                                                                // gone.
                                                                tableItem.TableStatus = posTable.tablestatus.Value;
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
                                            // Ids are split only when a comma appears after the
                                            // first character.
                                            if (posSale.posOrderid.IndexOf(',') > 0)
                                            {
                                                // Example: "a,b" calls ChangeOrderStatus twice, once
                                                // per id, each time with the same discount plus give
                                                // amount.
                                                List<string> ids = posSale.posOrderid.Split(',').ToList();
                                                foreach (var item in ids)
                                                {
                                                    ChangeOrderStatus(item, (posSale.discountamount + posSale.giveamount));
                                                }
                                            }
                                            else
                                            {
                                                ChangeOrderStatus(posSale.posOrderid, (posSale.discountamount + posSale.giveamount));
                                            }
                                        }
                                    }

                                    _log.Info("SaveSaleInfoTableDirectBill 开始提交");
                                    // Main submit of all queued inserts, including the sale row;
                                    // any failure from here to Commit rolls back the whole
                                    // checkout.
                                    dataBase.SubmitChanges();
                                    // Runs only after the main submit, so the sale order row read
                                    // here already exists in the transaction.
                                    if (CurrUserLogin.CurrSaleTradeInfo.version == 3)
                                    {
                                        var item = dataBase.PosSaleOrder.Where(oo => oo.salecode == lsno && oo.isdeleted == false).FirstOrDefault();
                                        if (item != null)
                                        {
                                            _log.Debug("扫码点餐订单:" + CurrUserLogin.CurrSaleTradeInfo.LsNo + " version更改为：3");
                                            item.version = CurrUserLogin.CurrSaleTradeInfo.version;
                                            dataBase.SubmitChanges();
                                        }
                                    }

                                    // After Commit the saved sale is final; the method then leaves
                                    // the lock and only queues follow-up work that cannot undo the
                                    // save.
                                    dbc.Commit();
                                }
                                catch (Exception ex)
                                {
                                    // 回滚事务
                                    try
                                    {
                                        // Rollback undoes the database writes; the cached orders
                                        // changed above are then read again from the database.
                                        dbc.Rollback();
                                        _log.Info("事务已回滚");
                                    }
                                    catch (Exception rollbackEx)
                                    {
                                        // A failed rollback is only logged; the method still
                                        // reloads the cached orders and returns false.
                                        _log.Error("事务回滚失败", rollbackEx);
                                    }
                                    _posTableBc.ReadPosSaleInfo();

                                    _log.Error("插入或更新商品信息失败", ex);
                                    return false;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Reached only for failures outside the inner catch; no rollback and no reload
                    // of cached orders happen here.
                    _log.Error("SaveSaleInfoTableDirectBill", ex);
                    return false;
                }
            }

            #region save 流水
            _log.Debug("SaveSaleInfoTableDirectBill DelCurrTransactionInfo");
            // Flow number is taken from a deep copy now, so the queued delete is not affected by
            // later changes to the current trade.
            string lsNoForDelDirect = JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo).LsNo;
            // The delete receives the copied receipt number and is handed to EnqueuePostSaveDel
            // instead of running inline.
            EnqueuePostSaveDel(() =>
            {
                _log.DebugFormat("SaveSaleInfoTableDirectBill DelCurrTransactionInfo lsNo={0}", lsNoForDelDirect);
                CurrTransactionInfo.DelCurrTransactionInfo(lsNoForDelDirect);
            });
            #endregion
            #region 上传交易流水
            // 需要注意接口存在更改的情况 保证新旧版客户端兼容
            _log.Info("SaveSaleInfoTableDirectBill 开始上传");
            // Stores the saved sale on the trade object after commit, whether or not the upload
            // below runs.
            CurrUserLogin.CurrSaleTradeInfo.LastPosSale = posSale;
            // Errors while queuing the upload are logged and do not change the true result.
            try
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    // Captures the values for the queued upload; sync is marked only when the
                    // server returns isSuccess true.
                    var posSaleCopy = posSale;
                    var IDNewCopy = IDNew;
                    EnqueuePostSaveUpload(() =>
                    {
                        _log.Debug("SaveSaleInfoTableDirectBill SaveJournalAccount");
                        try
                        {

                            // A response that cannot be read this way throws into the catch below
                            // and is only logged, so the sale is not marked as synced.
                            if (JsonUtil.JsonToJObject(PosApi.SaveUploadDate(JsonUtil.ObjectToJson(posReportBc.GetSaleCheck(posSaleCopy), "yyyy-MM-dd HH:mm:ss")))["isSuccess"].ToString().ToUpper() == "TRUE")
                            {
                                UpdateSync(IDNewCopy);
                            }
                        }
                        catch (Exception ex)
                        {
                            _log.Error("SaveSaleInfoTableDirectBill SaveJournalAccount", ex);
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                _log.Error("交易流水上传请求失败", ex);
            }
            #endregion
            //扫码点餐扫码优惠支付后返回菜品数据
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder)
            {
                // A scan order with a whole-order discount reports the paid total back to the
                // online order in the background.
                if (CurrUserLogin.CurrSaleTradeInfo.DscPer > 0 || CurrUserLogin.CurrSaleTradeInfo.DscAmt > 0)
                {
                    // Values are read now, before Task.Run, so the background call does not read
                    // the trade object after it is reset for the next sale.
                    var orderID = CurrUserLogin.CurrSaleTradeInfo.PosOrderId;
                    var vipID = CurrUserLogin.CurrSaleTradeInfo.VipID;
                    var posTotalAcutalPrice = CurrUserLogin.CurrSaleTradeInfo.TotalPay;

                    // The background task is not awaited; LogExceptions is attached to it and the
                    // method returns without waiting.
                    Task.Run(() =>
                    {
                        return _posTableBc.PosOrderPay(orderID, vipID, posTotalAcutalPrice);
                    }).LogExceptions();
                }
            }
            try
            {
                //处理惠支付线下非中断型支付记录
                var HZFUnfetteredItems = CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(x => x.IsPay == 2).ToList();
                if (HZFUnfetteredItems != null && HZFUnfetteredItems.Count > 0)
                {
                    _log.Info("惠支付异常支付记录开始上传");
                    // Deep copies capture the trade, lines and records now, so the queued upload
                    // does not read state changed by the next sale.
                    var tempCurrSaleTradeInfo = JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo);
                    var tempCurrRetailProdInfos = JsonUtil.DeepCopy(retailProdInfos);
                    var tempCurrHistLsPayDetail = JsonUtil.DeepCopy(HZFUnfetteredItems);
                    var remark = CurrUserLogin.Description;
                    var salemode = posSale.salemode;
                    EnqueuePostSaveUpload(() =>
                    {
                        _log.Debug("SaveSaleInfoTableDirectBill SaveHZFAbnormalPaymentRecords");
                        try
                        {
                            HZFupLoad hZFupLoad = new HZFupLoad();
                            // Passes the copied data with salemode and the arguments 0 and 2 as
                            // given.
                            hZFupLoad.SaveHZFAbnormalPaymentRecords(tempCurrSaleTradeInfo, tempCurrRetailProdInfos, tempCurrHistLsPayDetail, salemode, 0, 2, remark);
                        }
                        catch (Exception ex)
                        {
                            _log.Error("SaveSaleInfoTableDirectBill SaveHZFAbnormalPaymentRecords", ex);
                        }
                    });
                }
            }
            catch (AggregateException ex)
            {
                // Only an AggregateException is caught here; any other exception thrown while
                // queuing leaves this method.
                _log.Error("惠支付异常支付记录上传请求失败", ex);
            }
            // True means the local transaction committed; the uploads and cleanup queued above can
            // still fail later.
            return true;


        }
    }
}
