/*
 * Handles three table-view print buttons: reprinting a paid bill, pre-printing an unpaid bill, and
 * opening the kitchen reprint dialog. Each handler reads the table's sale orders through
 * _posTableBc, filters them on IsToPay, and asks the user to pick one through FrmNewJionTables
 * when two or more remain. The pre-print path fills the shared CurrUserLogin.CurrSaleTradeInfo
 * with table, member and discount totals, then calls SetCurrPrintTradeInfo before prePrint runs on
 * a separate thread and reads the _print* snapshot. The reprint path rebuilds the sale from stored
 * PosSale rows, or from the online order detail when no stored sale exists.
 */
namespace belbebex.wpos.App.POS.PosTableView
{
    using log4net;
    using belbebex.pos.@extension;
    using belbebex.pos.model.cashierdb.table;
    using belbebex.pos.ui;
    using belbebex.pos.ui.Forms;
    using belbebex.wpos.App.Components.PosBill.View;
    using belbebex.wpos.App.Components.PosMember;
    using belbebex.wpos.App.Components.PosPrintUtil;
    using belbebex.wpos.App.Components.PosReport;
    using belbebex.wpos.App.Components.PosTableView;
    using belbebex.wpos.App.Components.PosTableView.PosTableModel;
    using belbebex.wpos.App.Components.PosTrade;
    using belbebex.wpos.App.Components.PosTrade.Controller;
    using belbebex.wpos.App.Components.PosTrade.Info;
    using belbebex.wpos.App.Components.PosWeb;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Newtonsoft.Json;
    using belbebex.pos.model.orderdb.table;

    public partial class NewTableMain : UserControl
    {
        /// <summary>
        /// Reprints the checkout bill of a paid order on this table. Exceptions are only logged, so
        /// the user sees no message when one occurs.
        /// </summary>
        private void BtnResettle_BtnClick(object sender, EventArgs e)
        {
            try
            {
                //已付款的订单才需要重打结账单
                _posSaleOrders = _posTableBc.FindPosSaleOrderNotPayByTableId(Convert.ToInt32(_posTableControl.Id)).Where(p => p.IsToPay == true).ToList();
                // This placeholder is overwritten in both branches below. When no paid order
                // exists, FirstOrDefault leaves it null.
                PosSaleOrder posSaleOrder = new PosSaleOrder();

                // With two or more paid orders the user picks one, and cancelling returns with no
                // message. With zero orders the value is null, isFind stays false, and the
                // not-found message appears at the end.
                if (_posSaleOrders.Count > 1)
                {
                    FrmNewJionTables frmJionNewTables = FrmNewJionTables.GetInstance();
                    frmJionNewTables.SetInit(_posSaleOrders, 0);
                    if (frmJionNewTables.ShowDialog(this.FindForm()) != DialogResult.OK)
                        return;
                    posSaleOrder = frmJionNewTables.posSaleOrder;
                }
                else
                {
                    posSaleOrder = _posSaleOrders.FirstOrDefault();
                }

                // Set only when either the stored sale or the online order produces a bill.
                // Checked at the end so that a salecode that resolves to nothing still shows the
                // not-found message.
                bool isFind = false;//是否查找到账单
                if (posSaleOrder != null)
                {
                    // An order with an empty salecode shows the message and returns at once, so
                    // the final check does not show it a second time.
                    if (!string.IsNullOrEmpty(posSaleOrder.salecode))
                    {
                        IsPrintandVipphon isPrintandVipphon = new IsPrintandVipphon();
                        //查询PosSale
                        PosSale _posSale = _posTableBc.GetPosSale(posSaleOrder.salecode);
                        // The stored PosSale takes priority. The online order is consulted only
                        // when no stored sale with a salecode is found and posOrderid is set.
                        if (_posSale != null && !string.IsNullOrEmpty(_posSale.salecode))
                        {
                            isFind = true;
                            // A member phone on the sale sets IsPrint and passes the phone to
                            // ReBillPrint.
                            if (!string.IsNullOrEmpty(_posSale.vipPhone))
                            {
                                isPrintandVipphon.IsPrint = true;
                                isPrintandVipphon.VipPhon = _posSale.vipPhone;
                            }
                            // The phone is put on the shared trade info for the print and reset to
                            // an empty string once ReBillPrint returns.
                            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = _posSale.vipPhone;
                            //查询PosSaleDetail
                            List<PosSaleDetail> posSaleDetails = _posTableBc.GetPosSaleDetails(_posSale.id);
                            #region 14.27无规格的情况下，修改个数不会变化，属于Bug
                            // Walks adjacent detail pairs that share a DetailLocalCode. The first
                            // quantity of each run is captured, and every later detail in the run
                            // is multiplied by it. For codes A,A,A with quantities 2,1,3: at i=0
                            // the captured quantity is 2 and detail 1 becomes 2; at i=1 detail 2
                            // becomes 3×2=6, giving 2,2,6.
                            if (posSaleDetails != null && posSaleDetails.Count > 0)
                            {
                                decimal lastDetailQuality = 0.00m;
                                bool isFirstUpdate = false;
                                bool isUpdate = false;
                                // The loop stops at Count-2 because it reads element i+1, so a
                                // single detail is never changed.
                                for (int i = 0; i < posSaleDetails.Count - 1; i++)
                                {
                                    if (posSaleDetails[i].DetailLocalCode != null)
                                    {
                                        // A different next code ends the run. The next match
                                        // starts a new run and captures a fresh quantity.
                                        if (posSaleDetails[i].DetailLocalCode == posSaleDetails[i + 1].DetailLocalCode)
                                            isUpdate = true;
                                        else
                                        {
                                            isFirstUpdate = false;
                                            isUpdate = false;
                                        }
                                        if (isUpdate && !isFirstUpdate)
                                        {
                                            isFirstUpdate = true;
                                            lastDetailQuality = posSaleDetails[i].quantity;
                                        }
                                        posSaleDetails[i + 1].quantity = isUpdate && isFirstUpdate ? posSaleDetails[i + 1].quantity * lastDetailQuality : posSaleDetails[i + 1].quantity;
                                    }
                                    else
                                        isFirstUpdate = false;
                                }
                            }
                            #endregion
                            if (posSaleDetails != null && posSaleDetails.Count > 0)
                            {
                                List<string> _localids = posSaleDetails.Where(p => p.isrefund.GetValueOrDefault()).Select(u => u.localid).ToList();
                            }
                            //查询PosSalePayment
                            List<PosSalePayment> posSalePayments = _posTableBc.GetPosSalePayment(_posSale.id);
                            // The spec list is derived from the adjusted details, so the
                            // multiplied quantities reach the printout.
                            PosReportBC _posReportBc = new PosReportBC();
                            List<PosSaleGoodsSpec> result = _posReportBc.GetPosSaleGoodsSpec(posSaleDetails);
                            PosPrintController posPrintController = new PosPrintController();
                            posPrintController.ReBillPrint(_posSale, posSaleDetails, posSalePayments, result, true, isPrintandVipphon, "", false, false);
                            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
                        }
                        else if (!string.IsNullOrEmpty(posSaleOrder.posOrderid))
                        {
                            // Fallback for online orders. posOrderid is converted with Obj2Int and
                            // queried as a bill.
                            TableOrderDetail orderinfo = _posTableBc.QueryTableOrderDetail(posSaleOrder.posOrderid.Obj2Int(), TypeServices.Bill);
                            if (orderinfo != null && !string.IsNullOrEmpty(orderinfo.orderCode))
                            {
                                isFind = true;
                                var currTradeInfo = new CurrTradeInfo();
                                var prods = new List<RetailProdInfo>();
                                // Fills currTradeInfo and prods through the ref parameters.
                                // Everything below reads from those two values.
                                _posTableBc.GetOnlinePrintSaleInfo(orderinfo, _posTableControl, ref currTradeInfo, ref prods);
                                var tmpList = prods.FindAll(p => !p.IsDel);
                                // Sums price times quantity over non-deleted products, e.g. 12.5×2
                                // plus 8×1 gives 33. This value seeds the sale, but totalamount is
                                // overwritten by receivedAmount further down.
                                decimal totalamount = tmpList.Sum(p => p.flavor_price * p.Quantity);

                                _posSale = PosConvert.ConvertToPrintSale(currTradeInfo, totalamount, true);
                                _posSale.tableid = _posTableControl.Id;
                                _posSale.tablecode = _posTableControl.Name;
                                _posSale.remark = currTradeInfo.remark;

                                var result = new List<PosSaleGoodsSpec>();
                                var posSaleDetails = PosConvert.ConverToPrintSaleDetail(prods, out result);
                                // isPrintandVipphon was created before the stored-sale lookup, so
                                // this branch reuses the same instance.
                                if (!string.IsNullOrEmpty(_posSale.vipPhone))
                                {
                                    isPrintandVipphon.IsPrint = true;
                                    isPrintandVipphon.VipPhon = _posSale.vipPhone;
                                }
                                // Payments stay empty here, and the amounts come from the online
                                // order: the total and received amount both take receivedAmount
                                // (null becomes 0), and truncation and give amounts are zeroed.
                                List<PosSalePayment> posSalePayments = new List<PosSalePayment>();
                                _posSale.totalamount = orderinfo.receivedAmount.GetValueOrDefault();
                                _posSale.receivedamount = orderinfo.receivedAmount.GetValueOrDefault();                              
                                _posSale.discountamount = orderinfo.discountAmount.GetValueOrDefault();
                                _posSale.truncamount = 0;
                                _posSale.giveamount = 0;
                                // Computed from the converted details so the printed quantity
                                // total matches the lines.
                                _posSale.DetailsSaleQuantity = _posTableBc.GetDetailsSaleQuantity(posSaleDetails, _posSale.isrefund);
                                PosPrintController posPrintController = new PosPrintController();
                                posPrintController.ReBillPrint(_posSale, posSaleDetails, posSalePayments, result, false, isPrintandVipphon, "", false, true);
                            }
                        }
                    }
                    else
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "账单不存在");
                        return;
                    }
                }
                if (!isFind)
                    WindowsControl.ShowTextWindows(this.FindForm(), "账单不存在");
            }
            catch (Exception err)
            {
                // Logs any failure from the lookups or the printing above.
                _log.Error("重打结账按钮后发生异常", err);
            }
        }

        /// <summary>
        /// Pre-prints the bill of an unpaid order on this table. It rebuilds the shared trade
        /// totals before printing on a worker thread.
        /// </summary>
        private void BtnPreratting_BtnClick(object sender, EventArgs e)
        {
            _log.Debug("点击了【预打】按钮");
            try
            {
                //获取未支付账单
                _posSaleOrders = _posTableBc.FindPosSaleOrderNotPayByTableId(Convert.ToInt32(_posTableControl.Id)).Where(p => p.IsToPay == false).ToList();
                #region 获取账单步骤
                PosSaleOrder posSaleOrder = new PosSaleOrder();

                if (_posSaleOrders.Count > 1)
                {
                    FrmNewJionTables frmJionNewTables = FrmNewJionTables.GetInstance();
                    frmJionNewTables.SetInit(_posSaleOrders, 0);
                    if (frmJionNewTables.ShowDialog(this.FindForm()) != DialogResult.OK)
                        return;
                    posSaleOrder = frmJionNewTables.posSaleOrder;
                }
                else
                {
                    posSaleOrder = _posSaleOrders.FirstOrDefault();
                }
                #endregion
                if (posSaleOrder != null)
                {
                    // PeopleAmount comes from TableAmount here, whereas the kitchen handler uses
                    // Num.
                    CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = Convert.ToInt32(_posTableControl.TableAmount);
                    CurrUserLogin.CurrSaleTradeInfo.TableId = Convert.ToInt32(_posTableControl.Id);
                    CurrUserLogin.CurrSaleTradeInfo.DeskNo = _posTableControl.Name;
                    CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                    // Sets or clears the member fields on the shared trade info before totals are
                    // calculated.
                    SetCurrSaleVipInfo(posSaleOrder.vipid);

                    var posorderdeatils = _posTableBc.FindDetailListById(posSaleOrder.id);
                    // The lines below read CurrUserLogin.CurrRetailProdInfo, so they depend on
                    // what BindingData loads from this order and its details.
                    PosCalculate.BindingData(posSaleOrder, posorderdeatils);

                    //获取已点菜品
                    var tmpList = CurrUserLogin.CurrRetailProdInfo.FindAll(p => !p.IsDel);
                    // This first value covers refunded lines too. It is recomputed later from
                    // non-refunded lines only, and that later value is the one kept.
                    CurrUserLogin.CurrSaleTradeInfo.VipDscTotal = Math.Round(tmpList.Sum(p => p.VipDscPrice),2);
                    // Recalculates totals over non-package items only. Only the third flag is
                    // named by its inline comment.
                    PosCalculate.CalTotal(
                        true,
                        CurrUserLogin.CurrRetailProdInfo.FindAll(v => v.IsPackageRetail == false),
                        true/*检测是否需要计算最优价格组合*/,
                        true,
                        true,
                        true);

                    //统计免单金额
                    var tempList = tmpList.FindAll(p => !p.IsDel && !p.IsRefund);
                    // FreeTotal adds four discount parts over free lines that are neither deleted
                    // nor refunded. For example, DscTotal 10 + DscZhengDan 2 + DscQuantity 0 +
                    // CoupnDsc 1 gives 13.
                    CurrUserLogin.CurrSaleTradeInfo.FreeTotal =
                        //一口价
                        tempList.FindAll(p => p.IsFree).Sum(p => p.DscTotal)
                        //整单优惠+会员优惠-无价买单-挂账优惠金额+优惠券总金额
                        + tempList.FindAll(p => p.IsFree).Sum(p => p.DscZhengDan)
                        //折扣+储值优惠+积分优惠+会员折上折
                        + tempList.FindAll(p => p.IsFree).Sum(p => p.DscQuantity)
                        //活动抹零+代金券抹零 优惠
                        + tempList.FindAll(p => p.IsFree).Sum(p => p.CoupnDsc);

                    // Lines with PromotionType 4 are left out of the MljTotal sum only.
                    var tempList1 = tempList.FindAll(p => p.PromotionInfo.PromotionType != 4);
                    // Lines with Quantity 0 contribute none of the three order-level parts but
                    // still add DscTotal and MljTotal. The member-price discount counts only
                    // non-free lines and is rounded to 2 places.
                    CurrUserLogin.CurrSaleTradeInfo.DscTotal =
                        //一口价、折扣+储值优惠+积分优惠+会员折上折
                        tempList.Sum(p => p.DscTotal)
                        //满减、活动抹零+代金券抹零优惠
                        + tempList1.Sum(p => p.MljTotal)
                        //整单优惠+会员优惠-无价买单-挂账优惠金额+优惠券总金额
                        + tempList.Sum(p => (p.Quantity == 0 ? 0 : p.DscZhengDan))
                        //折扣+储值优惠+积分优惠+会员折上折（重点菜品优惠）
                        + tempList.Sum(p => (p.Quantity == 0 ? 0 : p.DscQuantity))
                        //活动抹零+代金券抹零 （重点菜品优惠）
                        + tempList.Sum(p => (p.Quantity == 0 ? 0 : p.CoupnDsc))
                        //会员价
                        + Math.Round(tempList.FindAll(p => !p.IsFree).Sum(p => p.VipDscPrice), 2);
                    CurrUserLogin.CurrSaleTradeInfo.VipDscTotal = Math.Round(tempList.Sum(p => p.VipDscPrice), 2);
                    //设置_CurrSaleTradeInfo.OrderNo值，便于内存查询
                    CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();

                    //线程打印
                    Thread t1 = new Thread(prePrint);
                    // Printing runs off the UI thread. prePrint reads the _print* snapshot
                    // prepared just before, not the live lists.
                    t1.Start();
                }
            }
            catch (Exception err)
            {
                _log.Error("预打单按钮后发生异常", err);
            }
        }

        /// <summary>
        /// Fills member fields from the cloud only when vipid is positive and the cloud connection
        /// is enabled. Otherwise it clears every member field and posmember.
        /// </summary>
        private void SetCurrSaleVipInfo(long? vipid)
        {
            if (vipid != null && vipid > 0 && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                var _vipid = Convert.ToInt64(vipid);
                CurrUserLogin.CurrSaleTradeInfo.VipID = _vipid;
                // posmember is a field, so the looked-up member stays available to other code in
                // this class.
                posmember = _posTableBc.QryVipInYun(_vipid.ToString());
                if (posmember != null && !string.IsNullOrEmpty(posmember.vipcode))
                {
                    CurrUserLogin.CurrSaleTradeInfo.VipCode = posmember.vipcode;
                    CurrUserLogin.CurrSaleTradeInfo.VipName = posmember.vipname;
                    // The grade id from the cloud record is resolved to a PosMemberGrade locally.
                    CurrUserLogin.CurrSaleTradeInfo.VipType = _posMemberBc.GetPosMemberGrade(posmember.gradeid);
                    CurrUserLogin.CurrSaleTradeInfo.MobilePhone = posmember.phone1;
                }
                else
                {
                    CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
                    CurrUserLogin.CurrSaleTradeInfo.VipName = "";
                    CurrUserLogin.CurrSaleTradeInfo.VipType = new PosMemberGrade();
                    CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
                }
                // The return skips the reset below even when the cloud lookup finds no member. In
                // that case VipID stays set and the other member fields are cleared above.
                return;
            }

            // Reached when there is no member id or no cloud connection. VipID becomes 0 and the
            // VipType grade object is replaced with a new empty one.
            posmember = null;
            CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
            CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
            CurrUserLogin.CurrSaleTradeInfo.VipName = "";
            CurrUserLogin.CurrSaleTradeInfo.VipType = new PosMemberGrade();
            CurrUserLogin.CurrSaleTradeInfo.MobilePhone ="";
        }

        /// <summary>
        /// Runs on the worker thread started by the pre-print button. The subtotal is the
        /// non-refunded lines minus the refunded lines, e.g. 20×2 minus 5×1 gives 35.
        /// </summary>
        private void prePrint()
        {
            PosPrintController posPrintController = new PosPrintController();
            // ToList copies _printRetails before filtering, so the LINQ query runs over the copy
            // rather than the shared list.
            var tempTally = CurrUserLogin.CurrReadAllOpt._printRetails.ToList().FindAll(p => !p.IsDel && !p.IsRefund);
            decimal subCompute = tempTally.Sum(p => p.flavor_price * p.Quantity);
            var tempRetails = CurrUserLogin.CurrReadAllOpt._printRetails.ToList().FindAll(p => !p.IsDel && p.IsRefund);
            decimal refundCompute = tempRetails.Sum(p => p.flavor_price * p.Quantity);
            subCompute -= refundCompute;
            PosSale _posSale = PosConvert.ConvertToPrintSale(CurrUserLogin.CurrReadAllOpt._printTradeInfo, subCompute);
            List<PosSaleGoodsSpec> result = new List<PosSaleGoodsSpec>();
            List<PosSaleDetail> _currPosDetails = PosConvert.ConverToPrintSaleDetail(CurrUserLogin.CurrReadAllOpt._printRetails, out result, false, _posSale);
            // Payments are converted with the trade's LsNo, which ties them to this sale on the
            // printout.
            List<PosSalePayment> _posPayments = PosConvert.ConverToPrintSalePayments(CurrUserLogin.CurrReadAllOpt._printTradeInfo.LsNo, CurrUserLogin.CurrReadAllOpt._printPayments);
            posPrintController.PrePrint(_posSale, _currPosDetails, _posPayments, result);
        }

        /// <summary>
        /// Opens the kitchen reprint dialog for an unpaid order. An order counts only if a
        /// non-deleted order with the same salecode exists in the in-memory PosSaleInfo.
        /// </summary>
        private void BtnKitchen_BtnClick(object sender, EventArgs e)
        {
            _log.Debug("点击了重打厨打按钮");
            //获取所有账单（不包含已付款账单）
            var posSaleOrders = _posTableBc.FindPosSaleOrderNotPayByTableId(Convert.ToInt32(_posTableControl.Id));
            // This local variable hides the _posSaleOrders field, so the field keeps the value set
            // by the other handlers.
            List<PosSaleOrder> _posSaleOrders = posSaleOrders.Where(x => !x.IsToPay && CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(it => it.salecode == x.salecode && !it.isdeleted).FirstOrDefault() != null).ToList();
            PosSaleOrder posSaleOrder = new PosSaleOrder();

            // Same selection rule as the other buttons: with two or more orders the user picks
            // one, cancelling returns, and with none nothing happens.
            if (_posSaleOrders.Count > 1)
            {
                FrmNewJionTables frmJionNewTables = FrmNewJionTables.GetInstance();
                frmJionNewTables.SetInit(_posSaleOrders, 0);
                if (frmJionNewTables.ShowDialog(this.FindForm()) != DialogResult.OK)
                    return;
                posSaleOrder = frmJionNewTables.posSaleOrder;
            }
            else
            {
                posSaleOrder = _posSaleOrders.FirstOrDefault();
            }
            if (posSaleOrder != null)
            {
                try
                {
                    // Table details are copied into the shared trade info before the dialog opens.
                    CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = Convert.ToInt32(_posTableControl.Num);
                    CurrUserLogin.CurrSaleTradeInfo.TableId = Convert.ToInt32(_posTableControl.Id);
                    CurrUserLogin.CurrSaleTradeInfo.DeskNo = _posTableControl.Name;
                    CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = CurrUserLogin.CurrSaleTradeInfo.DeskNo;

                    // The dialog handles the reprint itself. Its result is ignored, and the using
                    // block disposes it when it closes.
                    using (FrmReprintTableChoose frmReprintTableChoose = new FrmReprintTableChoose(posSaleOrder, _posTableControl, 0))
                    {
                        frmReprintTableChoose.ShowDialog(FindForm());
                        return;
                    }
                }
                catch (Exception err)
                { _log.Error("重打厨打按钮后发生异常", err); }
            }
        }
    }
}
