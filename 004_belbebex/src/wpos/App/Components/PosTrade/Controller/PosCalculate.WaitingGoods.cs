/*
 * Cleans up waiting order-detail rows (status 0) when an order is paid or its table is closed, and
 * saves and restores snapshots of the current trade. Both cleanup methods hold ReadAllOpt._dbLock
 * and use a fresh CashierDataContext. They find the live order by salecode, release locked stock
 * in CurrUserLogin's in-memory stock list for top-level items, then delete the rows in one
 * SubmitChanges. The payment path also asks PosApi to cancel coupons recorded in jhtgCode and
 * reports any failures in a dialog, as the public JHTGCancelCoupn does for cart lines.
 * SaveTradeInfos captures CurrSaleTradeInfo and CurrRetailProdInfo into a TradeInfo, which
 * ResetTradeInfos or ResetAllTradeInfos later write back.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb;
using belbebex.pos.model.orderdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using TradeInfo = belbebex.wpos.App.Components.PosPayOut.View.FrmNewPayMeony.TradeInfo;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
	public static partial class PosCalculate
	{
	    private static readonly ILog _log = LogManager.GetLogger(typeof(PosCalculate));
	    /// <summary>
	    /// BlockingCollection gives thread-safe producer/consumer queues of actions, each paired
	    /// with its own lock object.
	    /// </summary>
	    private static readonly BlockingCollection<Action> _postSaveQueueDel = new BlockingCollection<Action>();
		private static readonly object _postSaveDelLock = new object();
		private static readonly BlockingCollection<Action> _postSaveQueueUpload = new BlockingCollection<Action>();
		private static readonly object _postSaveUploadLock = new object();

		/// <summary>
		/// Delegate shape for an upload call that takes an order and a JSON payload and returns a
		/// message through the out parameter.
		/// </summary>
		private delegate void UploadVipGlideDelegate(string Order, string josn,out string jsonMsg);

		public static string timestr = "";
		private static PosTableBc _posTableBc = new PosTableBc();
		private static TradeProdBC _tradeProdBc = TradeProdBC.Instance;
		private static PosReportBC posReportBc = new PosReportBC();

		/// <summary>
        /// 结账后待落菜品处理
        /// </summary>
        public static void PayAfterWaitingGoodsDeal(string saleCode, Form ownerForm)
        {
            // Holding the shared database lock keeps this read-modify-delete from interleaving
            // with other code that locks ReadAllOpt._dbLock.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    // Both using declarations dispose the context and connection when the try
                    // block ends, including on an early return.
                    using var dbConnection = ReadAllOpt.GetConnectionNew();
                    using var dataContext = new CashierDataContext(dbConnection);
                    if (dataContext.Connection.State == ConnectionState.Closed)
                        dataContext.Connection.Open();

                    // Orders flagged isdeleted are ignored, so an unknown or already-deleted
                    // salecode ends the method without any change.
                    var sale = dataContext.PosSaleOrder.Where(oo => oo.salecode == saleCode && !oo.isdeleted).FirstOrDefault();
                    if (sale == null)
                    {
                        return;
                    }

                    // Only detail rows with status 0 count as waiting; rows with any other status
                    // are left untouched.
                    var waitingDels = dataContext.PosSaleOrderDetail.Where(oo => oo.saleid == sale.id && oo.status == 0).ToList();
                    if (waitingDels == null || waitingDels.Count == 0)
                    {
                        return;
                    }

                    // Only items whose parentpackagid is null or non-positive release locked
                    // stock; package sub-items are deleted later but do not change the lock. The
                    // change is made on the cached PosStackList only and is not written through
                    // this data context.
                    waitingDels.FindAll(x => x.parentpackagid == null || x.parentpackagid <= 0).ForEach(mm =>
                    {
                        var stackInfo = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(pp => pp.goodsid == mm.goodsid).FirstOrDefault();
                        if (stackInfo != null)
                        {
                            _log.Debug("估清商品信息：" + JsonUtil.ObjectToJson(stackInfo, "yyyy-MM-dd HH:mm:ss") + ";当前商品信息：" + JsonUtil.ObjectToJson(mm, "yyyy-MM-dd HH:mm:ss"));
                            // The lock is reduced but never goes negative: lockquantity 5 with
                            // quantity 2 leaves 3, while lockquantity 3 with quantity 5 leaves 0
                            // instead of -2.
                            if (stackInfo.lockquantity >= mm.quantity)
                            {
                                stackInfo.lockquantity -= mm.quantity;
                            }
                            else
                            {
                                stackInfo.lockquantity = 0;
                            }
                        }
                    }
                    );

                    // Coupons are cancelled one per waiting row that carries a jhtgCode, using the
                    // current trade's LsNo.
                    var waitingTg = waitingDels.FindAll(x => !string.IsNullOrEmpty(x.jhtgCode));
                    if (waitingTg != null && waitingTg.Count > 0)
                    {
                        List<string> err = new List<string>();
                        waitingTg.ForEach(p =>
                        {
                            var result = PosApi.JHTGCancelCoupn(p.jhtgWayCode, p.jhtgCode, CurrUserLogin.CurrSaleTradeInfo.LsNo);

                            JObject cancelResult = JsonUtil.JsonToJObject(result);
                            // A response fails if isSuccess is not the string "True", which is how
                            // a JSON boolean true converts to string. It also fails if
                            // data.cancelStatus, compared case-insensitively, is not "true".
                            // Either failure records the code.
                            if ("True".Equals((string)cancelResult["isSuccess"]))
                            {
                                JObject data = (JObject)cancelResult["data"];
                                if (!"true".Equals(data["cancelStatus"].ToString().ToLower()))
                                {
                                    err.Add(p.jhtgCode);
                                }
                            }
                            else
                            {
                                err.Add(p.jhtgCode);
                            }
                        });

                        // One dialog covers the whole batch: a success notice only when no code
                        // failed, otherwise a confirm dialog that lists each failed code on its
                        // own line.
                        if (err.Count == 0)
                        {
                            FrmHelper.ShowOkDialog(ownerForm, "前置核销商品团购券已成功回退。");
                        }
                        else
                        {
                            string errStr = "以下前置核销券退回失败，请顾客在手机上发起退券申请：\r\n";

                            err.ForEach(es =>
                            {
                                errStr += es + "\r\n";
                            });

                            var dialog = new FrmNewConfirmDialog(true, true);
                            dialog.SetInit(errStr);
                            dialog.ShowDialog(ownerForm);
                        }
                    }

                    // The waiting rows are deleted whatever the coupon results were, so a failed
                    // cancellation is only reported and does not keep the row.
                    _log.Debug("结账待落商品本地删除：" + JsonUtil.ObjectToJson(waitingDels, "yyyy-MM-dd HH:mm:ss"));
                    dataContext.PosSaleOrderDetail.DeleteAllOnSubmit(waitingDels);
                    dataContext.SubmitChanges();
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and not rethrown. Stock-lock changes already made in
                    // memory stay in place, while the row deletes take effect only if
                    // SubmitChanges completed.
                    _log.Error("后结结账后待落商品处理异常", ex);
                }
            }
        }

        /// <summary>
        /// Cancels coupons for cart lines with the same response checks and dialogs as the payment
        /// path. No filter on JHTGCode is applied here, so every item passed in is sent to PosApi.
        /// A null or empty list does nothing.
        /// </summary>
        public static void JHTGCancelCoupn(List<RetailProdInfo> retailProds, Form ownerForm)
        {
            if (retailProds != null && retailProds.Count > 0)
            {
                List<string> err = new List<string>();
                retailProds.ForEach(p =>
                {
                    var result = PosApi.JHTGCancelCoupn(p.JHTGWayCode, p.JHTGCode, CurrUserLogin.CurrSaleTradeInfo.LsNo);

                    JObject cancelResult = JsonUtil.JsonToJObject(result);
                    if ("True".Equals((string)cancelResult["isSuccess"]))
                    {
                        JObject data = (JObject)cancelResult["data"];
                        if (!"true".Equals(data["cancelStatus"].ToString().ToLower()))
                        {
                            err.Add(p.JHTGCode);
                        }
                    }
                    else
                    {
                        err.Add(p.JHTGCode);
                    }
                });

                if (err.Count == 0)
                {
                    FrmHelper.ShowOkDialog(ownerForm, "前置核销商品团购券已成功回退。");
                }
                else
                {
                    string errStr = "以下前置核销券退回失败，请顾客在手机上发起退券申请：\r\n";

                    err.ForEach(es =>
                    {
                        errStr += es + "\r\n";
                    });

                    var dialog = new FrmNewConfirmDialog(true, true);
                    dialog.SetInit(errStr);
                    dialog.ShowDialog(ownerForm);
                }
            }
        }

        /// <summary>
        /// 关台待落商品处理
        /// </summary>
        public static void CloseTableWaitingGoodsDeal(string saleCode)
        {
            // Unlike the payment path, closing a table cancels no coupons. It deletes the order
            // itself as well as its waiting rows, and it removes both from the cached PosSaleInfo
            // lists.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using var dbConnection = ReadAllOpt.GetConnectionNew();
                    using var dataContext = new CashierDataContext(dbConnection);
                    if (dataContext.Connection.State == ConnectionState.Closed)
                        dataContext.Connection.Open();

                    var sale = dataContext.PosSaleOrder.Where(oo => oo.salecode == saleCode && !oo.isdeleted).FirstOrDefault();
                    if (sale == null)
                    {
                        return;
                    }

                    var waitingDels = dataContext.PosSaleOrderDetail.Where(oo => oo.saleid == sale.id && oo.status == 0).ToList();
                    // The order is deleted even when it has no waiting rows; this branch only adds
                    // the stock release and detail deletion.
                    if (waitingDels != null && waitingDels.Count > 0)
                    {
                        waitingDels.FindAll(x => x.parentpackagid == null || x.parentpackagid <= 0).ForEach(mm =>
                        {
                            var stackInfo = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(pp => pp.goodsid == mm.goodsid).FirstOrDefault();
                            if (stackInfo != null)
                            {
                                _log.Debug("估清商品信息：" + JsonUtil.ObjectToJson(stackInfo, "yyyy-MM-dd HH:mm:ss") + ";当前商品信息：" + JsonUtil.ObjectToJson(mm, "yyyy-MM-dd HH:mm:ss"));
                                if (stackInfo.lockquantity >= mm.quantity)
                                {
                                    stackInfo.lockquantity -= mm.quantity;
                                }
                                else
                                {
                                    stackInfo.lockquantity = 0;
                                }
                            }
                        }
                        );
                        _log.Debug("关台待落商品本地删除：" + JsonUtil.ObjectToJson(waitingDels, "yyyy-MM-dd HH:mm:ss"));
                        dataContext.PosSaleOrderDetail.DeleteAllOnSubmit(waitingDels);
                        // Removing the same ids from the cached detail list keeps the in-memory
                        // sale state consistent with the rows queued for deletion.
                        CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.RemoveAll(x => waitingDels.Select(y => y.id).Contains(x.id));
                    }
                    CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.RemoveAll(x => x.id == sale.id);
                    _log.Debug("关台待落订单本地删除：" + JsonUtil.ObjectToJson(sale, "yyyy-MM-dd HH:mm:ss"));
                    dataContext.PosSaleOrder.DeleteOnSubmit(sale);
                    // A single SubmitChanges commits the detail and order deletes together. If an
                    // exception is thrown before this point, the cache removals above remain even
                    // though the database is unchanged.
                    dataContext.SubmitChanges();
                }
                catch (Exception ex)
                {
                    _log.Error("后结结账后待落商品处理异常", ex);
                }
            }
        }

        /// <summary>
        /// Builds a snapshot by running the current trade and each cart line through
        /// JsonUtil.CopyToT into new objects. The snapshot is meant to be handed back later to
        /// ResetTradeInfos or ResetAllTradeInfos.
        /// </summary>
        public static TradeInfo SaveTradeInfos()
        {
            TradeInfo tradeInfos = default(TradeInfo);

            try
            {
                tradeInfos = new TradeInfo()
                {
                    DscPreTradeInfo = JsonUtil.CopyToT<CurrTradeInfo>(CurrUserLogin.CurrSaleTradeInfo, new CurrTradeInfo()),
					DscPreRetaileProdInfo = new List<RetailProdInfo>()
				};
				foreach (var item in CurrUserLogin.CurrRetailProdInfo)
                {
                    tradeInfos.DscPreRetaileProdInfo.Add(JsonUtil.CopyToT<RetailProdInfo>(item, new RetailProdInfo() ));
                }
			}
			catch(Exception ex)
            {
                // On failure the method still returns: either default(TradeInfo) if the
                // initializer threw, or a TradeInfo holding only the lines copied before the
                // error.
                _log.Error("交易信息存档失败",ex);
            }

            return tradeInfos;
        }

        /// <summary>
        /// Restores by position: snapshot entry i is copied over existing line i, or appended once
        /// the current list runs out. For example, a snapshot of 2 lines over a cart of 3
        /// overwrites the first two and keeps the third, while over a cart of 1 it overwrites one
        /// line and appends one.
        /// </summary>
        public static void ResetTradeInfos(TradeInfo tradeInfos)
        {
            try
            {
                CurrUserLogin.CurrSaleTradeInfo = JsonUtil.CopyToT<CurrTradeInfo>(tradeInfos.DscPreTradeInfo, CurrUserLogin.CurrSaleTradeInfo);
                if (tradeInfos.DscPreRetaileProdInfo != null)
                {
                    for (int i = 0; i < tradeInfos.DscPreRetaileProdInfo.Count; i++)
                    {
                        if(CurrUserLogin.CurrRetailProdInfo.Count > 0 && CurrUserLogin.CurrRetailProdInfo.Count > i)
                        {
                            CurrUserLogin.CurrRetailProdInfo[i] = JsonUtil.CopyToT<RetailProdInfo>(tradeInfos.DscPreRetaileProdInfo[i], CurrUserLogin.CurrRetailProdInfo[i]);
                        }
                        else
                        {
                            CurrUserLogin.CurrRetailProdInfo.Add(JsonUtil.CopyToT<RetailProdInfo>(tradeInfos.DscPreRetaileProdInfo[i], new RetailProdInfo()));
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                _log.Error("交易信息恢复失败", ex);
            }
        }

       
        /// <summary>
        /// Replaces the whole cart list rather than merging, so lines beyond the snapshot are
        /// dropped. A null snapshot list resets the cart to empty.
        /// </summary>
        public static void ResetAllTradeInfos(TradeInfo tradeInfos)
        {
            try
            {
                CurrUserLogin.CurrSaleTradeInfo = JsonUtil.CopyToT<CurrTradeInfo>(tradeInfos.DscPreTradeInfo, CurrUserLogin.CurrSaleTradeInfo);
                if (tradeInfos.DscPreRetaileProdInfo != null)
                {
                    // The snapshot's list object itself becomes the current cart, so later edits
                    // to CurrRetailProdInfo also show through tradeInfos.DscPreRetaileProdInfo.
                    CurrUserLogin.CurrRetailProdInfo = tradeInfos.DscPreRetaileProdInfo;
                }
                else
                {
                    CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>();
                }
            }
            catch (Exception ex)
            {
                _log.Error("交易信息恢复失败", ex);
            }
        }
	}
}
