/*
 * Saves an in-progress sale as one row of the CurrentTransactionInfo table and later rebuilds the
 * cashier's in-memory sale from that row. During checkout, AddTransactionInfo writes the snapshot:
 * the sale header, the item list, any payment still awaiting a result, the HistoryTradeInfos slots
 * and the member data. CompletePayment, UpdatePayInfo and DelAfootPayInfo keep the payment columns
 * in step, and DelCurrTransactionInfo empties the table. GetCurrTransactionInfo loads the row back
 * into CurrUserLogin and the static fields here, asks the matching payment service about any
 * unfinished payment, and records the outcome. Each method that writes holds ReadAllOpt._dbLock
 * and opens its own connection and data context for the call.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using belbebex.pos;
using belbebex.pos.@extension;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.core.socket;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosPayOut;
using log4net;
using belbebex.wpos.Properties;
using System.Data;
using System.Data.Common;
using DbLinq.Data.Linq;

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// Holds only static members, so the recovery state below is shared by every caller in the
    /// process.
    /// </summary>
    public class CurrTransactionInfo
    {
        /// <summary>
        /// The logger is taken under the PosCalculate type, so this class's entries appear under
        /// that logger's name.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosCalculate));
        /// <summary>
        /// t[0] 普通交易
        /// t[1] 单品交易
        /// t[2] 交易明细界面
        /// t[3] 交易下拉列表静默不显示
        /// </summary>
        public static PosPayOut.View.FrmNewPayMeony.TradeInfo[] HistoryTradeInfos = new PosPayOut.View.FrmNewPayMeony.TradeInfo[4];

        // 交易会员信息
        public static belbebex.wpos.App.Components.PosMember.Until.PosMemberUtil CurrPosMemberUtil = new belbebex.wpos.App.Components.PosMember.Until.PosMemberUtil();

        /// <summary>
        /// Maps a sale code to 0 while AddTransactionInfo may still create its row, and to 1 while
        /// DelCurrTransactionInfo is clearing it. Entries are removed once a delete completes. It
        /// is a plain Dictionary, and the methods here touch it only inside ReadAllOpt._dbLock.
        /// </summary>
        public static Dictionary<string, int> keyValuePairs = new Dictionary<string, int>();

        /// <summary>
        /// Used only by ProdCouponDeal, to finish product coupons that were not pre-checked.
        /// </summary>
        private static PosPayOutNewBC _posPayOutNewBc = new PosPayOutNewBC();

        /// <summary>
        /// Restores the saved sale and returns true when there is a sale to continue. It returns
        /// false when there is no row, when the sale was already fully received, when a JHTG
        /// recovery leaves no items, or when any exception occurs. mainController is used only for
        /// JHTG coupon handling and may be null.
        /// </summary>
        public static bool GetCurrTransactionInfo(FrmNewMainController mainController)
        {
            bool flag = false;
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext db = new CashierDataContext(conn))
                        {
                            if (db.Connection.State == ConnectionState.Closed)
                            {
                                db.Connection.Open();
                            }
                            // All reads and writes of the recovery row share one database
                            // transaction, so the updates made during recovery commit together.
                            using (var transaction = db.Connection.BeginTransaction())
                            {
                                try
                                {
                                    DbTransaction dbTransaction = transaction;
                                    db.Transaction = dbTransaction;
                                    // Only the first row is used. AddTransactionInfo deletes every
                                    // row before it inserts, so normally there is at most one.
                                    var currentTransactionInfo = db.CurrentTransactionInfo.Select(c => c).FirstOrDefault();
                                    if (currentTransactionInfo != null)
                                    {
                                        _log.Info($"断电流水处理：{currentTransactionInfo.salecode},transactionInfo:{JsonUtil.ObjectToJson(currentTransactionInfo)}");
                                        PosSale posSale = db.PosSale.Where(p => p.salecode == currentTransactionInfo.salecode).FirstOrDefault();
                                        // A matching PosSale whose totalamount equals
                                        // receivedamount means the saved sale was already paid in
                                        // full. For example, total 50.00 with received 50.00 takes
                                        // this branch: the row is queued for deletion and false is
                                        // returned, so nothing is restored. Received 30.00, or no
                                        // PosSale row at all, falls through to restoration.
                                        if (posSale != null && posSale.totalamount == posSale.receivedamount)
                                        {
                                            db.CurrentTransactionInfo.DeleteOnSubmit(currentTransactionInfo);
                                            db.SubmitChanges();
                                            return flag;
                                        }

                                        // From here the sale counts as restored. Each saved column
                                        // overwrites its CurrUserLogin field only when it is
                                        // non-empty, so an empty column leaves the current
                                        // in-memory value in place.
                                        flag = true;
                                        CurrUserLogin.Mstep = currentTransactionInfo.mstep;
                                        if (!string.IsNullOrEmpty(currentTransactionInfo.saletradeinfo))
                                        {
                                            CurrUserLogin.CurrSaleTradeInfo = JsonUtil.DeserializeJsonToObject<CurrTradeInfo>(currentTransactionInfo.saletradeinfo);
                                        }
                                        if (!string.IsNullOrEmpty(currentTransactionInfo.retailprodinfo))
                                        {
                                            CurrUserLogin.CurrRetailProdInfo = JsonUtil.DeserializeJsonToList<RetailProdInfo>(currentTransactionInfo.retailprodinfo);
                                        }
                                        if (!string.IsNullOrEmpty(currentTransactionInfo.paydetailinfo))
                                        {
                                            CurrUserLogin.CurrHistLsPayDetailEntityInfo = JsonUtil.DeserializeJsonToList<HistLsPayDetailEntityInfo>(currentTransactionInfo.paydetailinfo);
                                        }
                                        // afootpayinfo holds the payment that had started but had
                                        // no known result when the row was last saved. It is
                                        // deserialized every time, and only a non-null result
                                        // leads to a status query below.
                                        HistLsPayDetailEntityInfo histLsPayDetailEntityInfo = JsonUtil.DeserializeJsonToObject<HistLsPayDetailEntityInfo>(currentTransactionInfo.afootpayinfo);
                                        List<HistoryTradeInfo> histroyTradeInfoList = new List<HistoryTradeInfo>();
                                        if (!string.IsNullOrEmpty(currentTransactionInfo.tradeinfo))
                                        {
                                            histroyTradeInfoList = JsonUtil.DeserializeJsonToList<HistoryTradeInfo>(currentTransactionInfo.tradeinfo);
                                        }
                                        // The member object is replaced as a whole by the saved
                                        // vipinfo, not merged into the existing one.
                                        CurrPosMemberUtil = JsonUtil.DeserializeJsonToObject<PosMember.Until.PosMemberUtil>(currentTransactionInfo.vipinfo);
                                        // Saved slots are copied back by position: the first list
                                        // entry fills HistoryTradeInfos[0], the second fills [1],
                                        // and so on. Only the two Dsc fields are restored, which
                                        // matches what AddTransactionInfo saves.
                                        int i = 0;
                                        histroyTradeInfoList.ForEach((item) =>
                                        {
                                            HistoryTradeInfos[i].DscPreTradeInfo = item.DscPreTradeInfo;
                                            HistoryTradeInfos[i].DscPreRetaileProdInfo = item.DscPreRetaileProdInfo;
                                            i++;
                                        });
                                        if (histLsPayDetailEntityInfo != null)
                                        {
                                            string response = string.Empty;
                                            //根据不同的支付方式，调用不同接口
                                            string payType = histLsPayDetailEntityInfo.PayType;
                                            string outTradeNo = histLsPayDetailEntityInfo.OutTradeNo;
                                            // Each pay type is checked against its own query to
                                            // learn whether the in-flight payment really
                                            // completed. The lookup key differs by type: out trade
                                            // number, token with member ID, sale number with
                                            // coupon code, or channel code with coupon code. For
                                            // HYQB, UploadVip is called and its out parameter
                                            // supplies the reply.
                                            switch (payType)
                                            {
                                                case "ZFB"://支付宝
                                                    response = PosApi.AlipayQueryRetry(outTradeNo);
                                                    break;
                                                case "WX"://微信
                                                    response = PosApi.wxAlipayQueryRetry(outTradeNo);
                                                    break;
                                                case "HZF"://惠支付
                                                    response = PosApi.HZFPayQuery(outTradeNo, false);
                                                    break;
                                                case "JF"://积分接口支付
                                                    response = PosApi.ScorePayQuery(histLsPayDetailEntityInfo.TokenMemo, histLsPayDetailEntityInfo.VipID);
                                                    break;
                                                case "HYQB"://会员钱包支付
                                                    PosCalculate.UploadVip(histLsPayDetailEntityInfo.TokenMemo, histLsPayDetailEntityInfo.uploadJson, out response);
                                                    break;
                                                case "YHQ"://优惠券查询
                                                    response = PosApi.CouponPayQuery(CurrUserLogin.CurrSaleTradeInfo.LsNo, histLsPayDetailEntityInfo.YHQCode, histLsPayDetailEntityInfo.VipID);
                                                    break;
                                                case "MZK"://面值卡查询
                                                    response = PosApi.DenominationCardVerificationquery(histLsPayDetailEntityInfo.YHQCode, outTradeNo);
                                                    break;
                                                case "JHTG"://聚合团购查询
                                                    response = PosApi.TakeQry(histLsPayDetailEntityInfo.belbebexChannelCode, histLsPayDetailEntityInfo.YHQCode);
                                                    break;
                                                // Types without a query are treated as succeeded: a
                                                // made-up success reply is fed into the same parsing
                                                // below.
                                                default:
                                                    response = "{\"result\":\"SUCCESS\"}";
                                                    break;
                                            }
                                            // The reply text becomes a JObject, and the checks
                                            // below read its fields by name.
                                            JObject jRes = JsonUtil.JsonToJObject(response);
                                            // Either reply shape counts as success: a result field
                                            // equal to SUCCESS, or an isSuccess field equal to
                                            // True. Both comparisons are exact and case-sensitive.
                                            if ("SUCCESS".Equals((string)jRes["result"]) || "True".Equals((string)jRes["isSuccess"]))
                                            {
                                                switch (histLsPayDetailEntityInfo.PayType)
                                                {
                                                    // For JF and YHQ, a successful call only means the
                                                    // query itself worked. Whether money moved is read
                                                    // from data.paid, and a missing data object gives
                                                    // IsPay 0.
                                                    case "JF":
                                                    case "YHQ":
                                                        JObject paymentData = (JObject)jRes["data"];
                                                        if (paymentData != null && paymentData["paid"].Obj2Bool())
                                                        {
                                                            histLsPayDetailEntityInfo.IsPay = 1;
                                                            if (histLsPayDetailEntityInfo.PayType == "YHQ")
                                                            {
                                                                // CouponPayDeal sets PayTotal from the coupon and
                                                                // adds it to TotalPay itself, which is why the
                                                                // TotalPay addition further down skips YHQ. It may
                                                                // also reset IsPay to 0 when a second discount
                                                                // coupon is refused.
                                                                CouponPayDeal(histLsPayDetailEntityInfo, paymentData);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            histLsPayDetailEntityInfo.IsPay = 0;
                                                        }
                                                        break;

                                                    // Every other successful type is marked paid (IsPay
                                                    // 1). JHTG gets further handling only when
                                                    // mainController is supplied; with a null
                                                    // controller, a JHTG payment stays at 1 and its
                                                    // vouchers are not processed.
                                                    default:
                                                        histLsPayDetailEntityInfo.IsPay = 1;
                                                        // 联合团购 解析核销数据 处理
                                                        if (histLsPayDetailEntityInfo.PayType == "JHTG" && mainController != null)
                                                        {
                                                            JObject paymentData1 = (JObject)jRes["data"];
                                                            // A true status means the vouchers were redeemed, so
                                                            // ProdCouponDeal applies them to the restored sale
                                                            // and may rewrite the row's item list.
                                                            if (paymentData1["status"].Obj2Bool())
                                                            {
                                                                ProdCouponDeal(histLsPayDetailEntityInfo, paymentData1, mainController, currentTransactionInfo);
                                                            }
                                                            else
                                                            {
                                                                // When redemption did not complete, VERIFYWAITING
                                                                // leaves the payment undetermined (IsPay 2) and any
                                                                // other flag records it as unpaid (0).
                                                                if ((string)paymentData1["queryFlag"] == "VERIFYWAITING")
                                                                {
                                                                    histLsPayDetailEntityInfo.IsPay = 2;
                                                                }
                                                                else
                                                                {
                                                                    histLsPayDetailEntityInfo.IsPay = 0;
                                                                }
                                                            }
                                                        }
                                                        break;
                                                }
                                                // A paid JHTG product coupon is only logged here. It
                                                // is not appended to the payment list and TotalPay
                                                // is not changed, so its effect comes only from the
                                                // item handling in ProdCouponDeal. Every other
                                                // outcome, including unpaid and undetermined ones,
                                                // is appended.
                                                if (histLsPayDetailEntityInfo.isProdCoupon && histLsPayDetailEntityInfo.PayType == "JHTG" && histLsPayDetailEntityInfo.IsPay == 1)
                                                {
                                                    _log.Debug($"聚合团购单品券当前支付信息：{histLsPayDetailEntityInfo}");
                                                }
                                                else
                                                {
                                                    // The entry is timestamped, numbered by AddPayInfo
                                                    // and appended to the in-memory list. Both that list
                                                    // and the sale header are then serialized back into
                                                    // the row, so the stored snapshot includes the
                                                    // recovered payment.
                                                    histLsPayDetailEntityInfo.LastUpdateAt = DateTime.Now;
                                                    AddPayInfo(histLsPayDetailEntityInfo);
                                                    // Only paid entries raise TotalPay. For example, a
                                                    // paid WX entry with PayTotal 12.50 on a sale with
                                                    // TotalPay 20.00 leaves 32.50. YHQ is excluded
                                                    // because CouponPayDeal already added its amount.
                                                    if (histLsPayDetailEntityInfo.IsPay == 1 && histLsPayDetailEntityInfo.PayType != "YHQ")
                                                        CurrUserLogin.CurrSaleTradeInfo.TotalPay += histLsPayDetailEntityInfo.PayTotal;
                                                    currentTransactionInfo.paydetailinfo = JsonUtil.ObjectToJson(CurrUserLogin.CurrHistLsPayDetailEntityInfo);
                                                    currentTransactionInfo.saletradeinfo = JsonUtil.ObjectToJson(CurrUserLogin.CurrSaleTradeInfo);
                                                }
                                                // Clearing afootpayinfo stops a later recovery from
                                                // querying this payment a second time.
                                                currentTransactionInfo.afootpayinfo = "";
                                            }
                                            else
                                            {
                                                // On a failed query, code 0002 or a true
                                                // FormatErrorJson flag leaves the payment
                                                // undetermined (IsPay 2), and any other failure
                                                // records it as unpaid (0). The single | evaluates
                                                // both tests. Unlike the success path, this branch
                                                // leaves LastUpdateAt, TotalPay and saletradeinfo
                                                // unchanged.
                                                if (("0002".Equals((string)jRes["code"])) | jRes["FormatErrorJson"].Obj2Bool())
                                                {
                                                    histLsPayDetailEntityInfo.IsPay = 2;
                                                }
                                                else
                                                {
                                                    histLsPayDetailEntityInfo.IsPay = 0;
                                                }
                                                currentTransactionInfo.afootpayinfo = "";

                                                // The failed or undetermined payment is still
                                                // appended, so it keeps its own RecOrder and is part
                                                // of the stored payment list.
                                                AddPayInfo(histLsPayDetailEntityInfo);
                                                currentTransactionInfo.paydetailinfo = JsonUtil.ObjectToJson(CurrUserLogin.CurrHistLsPayDetailEntityInfo);
                                            }
                                            if (histLsPayDetailEntityInfo.PayType == "JHTG")
                                            {
                                                // If a JHTG recovery leaves the item list null or
                                                // empty, the sale is abandoned. Paid and
                                                // undetermined payments go to the abnormal-payment
                                                // upload, the row is queued for deletion, and flag
                                                // becomes false so the caller does not treat a sale
                                                // as restored. The trade data is then reset and a
                                                // new sale code is fetched.
                                                if (CurrUserLogin.CurrRetailProdInfo == null || (CurrUserLogin.CurrRetailProdInfo.Count == 0))
                                                {
                                                    ProdCouponAbnormalDeal();
                                                    _log.Debug($"本地断电流水记录删除：{JsonUtil.ObjectToJson(currentTransactionInfo)}");
                                                    db.CurrentTransactionInfo.DeleteOnSubmit(currentTransactionInfo);
                                                    flag = false;
                                                    // The reset comes after ProdCouponAbnormalDeal has
                                                    // deep-copied the current sale, so clearing the live
                                                    // data does not change what the background upload
                                                    // sends.
                                                    PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrNewRetailListProdView, CurrUserLogin.NewCommodity);
                                                    PosCalculate.GetSaleCode();
                                                }
                                            }
                                            // One SubmitChanges writes every change made to the
                                            // tracked row above, including the retailprodinfo set
                                            // inside ProdCouponDeal.
                                            db.SubmitChanges();
                                        }
                                        // When no row was found, Commit ends an empty transaction
                                        // and flag stays false.
                                        transaction.Commit();
                                    }
                                    return flag;
                                }
                                catch (Exception ex)
                                {
                                    // Any failure during recovery rolls back the transaction, so
                                    // the stored row keeps its earlier content. A failed rollback
                                    // is only logged, and false is still returned. Values already
                                    // assigned to CurrUserLogin and the static fields before the
                                    // failure are not undone.
                                    try
                                    {
                                        transaction.Rollback();
                                        _log.Info("事务已回滚");
                                    }
                                    catch (Exception rollbackEx)
                                    {
                                        _log.Error("事务回滚失败", rollbackEx);
                                    }
                                    _log.Error("插入或更新商品信息失败", ex);
                                    return false;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures while opening the connection or creating the context land here and
                    // also return false.
                    _log.Error("BatchInsertPosPrintPlanGoodsR", ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Appends an entry to CurrUserLogin.CurrHistLsPayDetailEntityInfo and assigns its
        /// RecOrder.
        /// </summary>
        private static void AddPayInfo(HistLsPayDetailEntityInfo payDetailEntityInfo)
        {
            if (CurrUserLogin.CurrHistLsPayDetailEntityInfo != null && CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count > 0)
            {
                // RecOrder continues from the last entry in the list, not the largest one: a list
                // ending with RecOrder 3 gives the new entry 4.
                payDetailEntityInfo.RecOrder = CurrUserLogin.CurrHistLsPayDetailEntityInfo.LastOrDefault().RecOrder + 1;
                CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(payDetailEntityInfo);
            }
            else
            {
                // A null or empty list is replaced by a new list whose only entry gets RecOrder 1.
                List<HistLsPayDetailEntityInfo> histLsLists = new List<HistLsPayDetailEntityInfo>();
                payDetailEntityInfo.RecOrder = 1;
                histLsLists.Add(payDetailEntityInfo);
                CurrUserLogin.CurrHistLsPayDetailEntityInfo = histLsLists;
            }
        }

        /// <summary>
        /// Sends the abandoned sale's paid and undetermined payments to the abnormal-payment upload
        /// in the background, without blocking recovery.
        /// </summary>
        private static void ProdCouponAbnormalDeal()
        {
            // Only entries marked paid (1) or undetermined (2) are uploaded; unpaid entries (0)
            // are left out. When no entry qualifies, nothing is sent.
            List<PosPayOut.Info.HistLsPayDetailEntityInfo> currHistLsPayDetailEntityInfos = CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll((x) => { return x.IsPay == 1 || x.IsPay == 2; });
            if (currHistLsPayDetailEntityInfos != null && currHistLsPayDetailEntityInfos.Count > 0)
            {
                try
                {
                    _log.Info("异常支付记录开始上传");
                    // The sale header, items and selected payments are deep-copied, and the
                    // description is read, before the thread starts. The caller resets the live
                    // trade data right after this returns, and the thread must still see the
                    // abandoned sale.
                    CurrTradeInfo currSaleTradeInfo = JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo);
                    List<RetailProdInfo> currRetailProdInfo = JsonUtil.DeepCopy(CurrUserLogin.CurrRetailProdInfo);
                    List<HistLsPayDetailEntityInfo> currHistLsPayDetail = JsonUtil.DeepCopy(currHistLsPayDetailEntityInfos);
                    string remark = CurrUserLogin.Description;
                    // The upload runs on a background thread, so it does not keep the process
                    // alive at exit. Errors inside the thread are caught and logged there.
                    new Thread(delegate ()
                    {
                        _log.DebugFormat("Thread start: '{0}'", "HZFupLoad");
                        try
                        {
                            PosPayOut.View.HZFupLoad HZFupLoad = new PosPayOut.View.HZFupLoad();
                            HZFupLoad.SaveHZFAbnormalPaymentRecords(currSaleTradeInfo, currRetailProdInfo, currHistLsPayDetail, 0, 0, 1, remark);
                        }
                        catch (Exception ex)
                        {
                            _log.Error("异常支付记录上传异常", ex);
                        }
                        _log.DebugFormat("Thread end: '{0}'", "HZFupLoad");
                    })
                    { IsBackground = true }.Start();
                }
                catch (AggregateException ae)
                {

                    _log.Error("惠支付异常支付记录上传请求失败", ae);
                }
            }
        }


        /// <summary>
        /// Completes a confirmed YHQ coupon from the query data. Card type 1 is a face-value coupon
        /// whose face value becomes PayTotal. Card type 3 is a discount coupon. Any other card type
        /// changes nothing, leaving PayTotal and TotalPay as they were.
        /// </summary>
        private static void CouponPayDeal(HistLsPayDetailEntityInfo payDetailEntityInfo, JObject jData)
        {
            string cardType = jData["cardType"].Obj2String();
            // 应付款面额券
            if (cardType == "1")
            {
                payDetailEntityInfo.YHQType = "1";
                payDetailEntityInfo.PayTotal = jData["faceValue"].Obj2Decimal();
                CurrUserLogin.CurrSaleTradeInfo.TotalPay += payDetailEntityInfo.PayTotal;
            }
            else if (cardType == "3")
            {
                // Only one discount coupon may count. If a paid YHQ type 3 entry already exists,
                // this coupon is returned through backupCard and marked unpaid (0) when the return
                // succeeds, and no amount is added. The current entry has not been appended yet,
                // since the caller does that afterwards, so only earlier coupons are found.
                if (CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(p => p.PayType == "YHQ" && p.YHQType == "3" && p.IsPay == 1).Count > 0)
                {
                    bool? isNeedCloseImg = null;
                    JObject jRes = JsonUtil.JsonToJObject(PosApi.backupCard(payDetailEntityInfo.YHQCode, out isNeedCloseImg));
                    if ("True".Equals((string)jRes["isSuccess"]))
                    {
                        payDetailEntityInfo.IsPay = 0;
                        _log.Debug($"卡券回退成功，券号为：{payDetailEntityInfo.YHQCode}");
                    }
                    else
                    {
                        _log.Debug($"卡券回退失败，券号为：{payDetailEntityInfo.YHQCode}");
                    }
                    _log.Debug("检测到当前存在生效的折扣券，无法同时生效多张!");
                    // Returning here skips setting YHQType and PayTotal, so a refused coupon adds
                    // nothing to TotalPay.
                    return;
                }
                //折扣券
                payDetailEntityInfo.YHQType = "3";
                // PayTotal is the part of Total removed by the discount value. For example, Total
                // 200 with discount 90 gives 200 × (100 − 90) / 100 = 20, and TotalPay rises by
                // 20.
                payDetailEntityInfo.PayTotal = CurrUserLogin.CurrSaleTradeInfo.Total * ((100 - jData["discount"].Obj2Decimal()) / 100);
                CurrUserLogin.CurrSaleTradeInfo.TotalPay += payDetailEntityInfo.PayTotal;
            }
        }

        /// <summary>
        /// Applies a redeemed JHTG voucher result. It collects the voucher codes, takes the amount
        /// from the first voucher, and either adds the coupon's products or hands them to
        /// AfterProdCouponDeal. It then stores the resulting item list on the recovery row. A null
        /// jData does nothing.
        /// </summary>
        private static void ProdCouponDeal(HistLsPayDetailEntityInfo payDetailEntityInfo, JObject jData, FrmNewMainController mainController, CurrentTransactionInfo transactionInfo)
        {
            if (jData != null)
            {

                // With no voucher list the method returns early. IsPay, already set to 1 by the
                // caller, stays 1, and listCoupunCode is not replaced.
                JArray voucherList = (JArray)jData["voucherList"];
                if (voucherList == null || voucherList.Count <= 0)
                {
                    _log.Error("未返回券核销列表");
                    return;
                }
                // Every voucher's originCode is collected, but only the first voucher decides the
                // status and the amount.
                payDetailEntityInfo.listCoupunCode = new List<string>();
                for (int i = 0; i < voucherList.Count; i++)
                {
                    payDetailEntityInfo.listCoupunCode.Add(voucherList[i]["originCode"].ToString());
                }
                JToken voucher = voucherList[0];
                if (!voucher["vouchersStatus"].Obj2Bool())
                {
                    _log.Error("券核销失败。");
                    return;
                }
                // listMarketAmount is read as text and converted with Convert.ToDecimal, which
                // parses using the current culture.
                payDetailEntityInfo.PayTotal = Convert.ToDecimal(voucher["listMarketAmount"].ToString());
                // A pre-checked product coupon adds its products through
                // mainController.AddJHTGProd. Codes whose products could not be added come back in
                // the returned list and are cancelled one at a time.
                if (payDetailEntityInfo.isPreCheck && payDetailEntityInfo.isProdCoupon)
                {
                    //增加单品，失败的券需要撤销
                    List<string> failList = mainController.AddJHTGProd(payDetailEntityInfo.jhtgProd, payDetailEntityInfo.belbebexChannelCode, payDetailEntityInfo.listCoupunCode, payDetailEntityInfo.PayTotal, true);
                    if (failList.Count > 0)
                    {
                        // Each cancel reply is read but does not change the payment entry, and
                        // every failed code is logged as cancelled whatever the reply says.
                        foreach (string couponCode in failList)
                        {
                            JObject jCanCelCoupon = JsonUtil.JsonToJObject(PosApi.JHTGCancelCoupn(payDetailEntityInfo.belbebexChannelCode, couponCode, CurrUserLogin.CurrSaleTradeInfo.LsNo));
                            if ("True".Equals((string)jCanCelCoupon["isSuccess"]))
                            {
                                JObject cData = (JObject)jCanCelCoupon["data"];
                                string cancelStatus = cData["cancelStatus"].ToString().ToLower();
                                if (!"true".Equals(cancelStatus))
                                {
                                    string cMsg = (string)cData["message"];
                                }
                            }
                            else
                            {
                                string cMsg = (string)jCanCelCoupon["message"];

                            }
                            _log.Info("前置核销增加商品失败，券已自动撤销,券码：" + couponCode);
                        }
                    }
                }
                else if (payDetailEntityInfo.isProdCoupon)
                {
                    // A product coupon that was not pre-checked is finished by _posPayOutNewBc
                    // with the same channel, product, code list and entry.
                    _posPayOutNewBc.AfterProdCouponDeal(payDetailEntityInfo.belbebexChannelCode, payDetailEntityInfo.jhtgProd, payDetailEntityInfo.listCoupunCode, payDetailEntityInfo);
                }
                // retailprodinfo is rewritten on the tracked row, so the caller's SubmitChanges
                // saves the item changes. This runs even when the coupon is not a product coupon.
                transactionInfo.retailprodinfo = JsonUtil.ObjectToJson(CurrUserLogin.CurrRetailProdInfo);
            }
        }

        /// <summary>
        /// Reads the stored row without taking ReadAllOpt._dbLock and without a transaction. It
        /// returns null when the table is empty or when reading fails, because the exception is
        /// only logged at Debug level.
        /// </summary>
        public static CurrentTransactionInfo GetTransactionInfo()
        {
            CurrentTransactionInfo currentTransactionInfo = null;
            try
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext db = new CashierDataContext(conn))
                    {
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        // The returned object is read before the context and connection are
                        // disposed, so the caller gets it detached from any data context.
                        currentTransactionInfo = db.CurrentTransactionInfo.Select(c => c).FirstOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Debug(@"获取断电流水信息过程中产生异常，异常信息：", ex);
            }
            return currentTransactionInfo;
        }

        /// <summary>
        /// 添加交易中间表
        /// </summary>
        /// <returns></returns>
        public static void AddTransactionInfo(CurrTradeInfo tradeInfo, List<RetailProdInfo> retailProds, HistLsPayDetailEntityInfo payDetailEntityInfo, string mstep, bool isFirst)
        {
            lock (ReadAllOpt._dbLock)
            {
                using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext db = new CashierDataContext(conn))
                    {
                        try
                        {
                            if (db.Connection.State == ConnectionState.Closed) { db.Connection.Open(); }

                            // The first call for a sale replaces the whole table with a fresh
                            // snapshot. Later calls update the existing row.
                            if (isFirst)
                            {
                                // A sale code seen for the first time is marked 0, which allows
                                // the insert below.
                                if (!keyValuePairs.ContainsKey(tradeInfo.LsNo))
                                {
                                    keyValuePairs.Add(tradeInfo.LsNo, 0);
                                }
                                // Every existing row is deleted and committed before the new row
                                // is built, so at most one row exists after this path.
                                db.CurrentTransactionInfo.DeleteAllOnSubmit(db.CurrentTransactionInfo);
                                db.SubmitChanges();
                                CurrentTransactionInfo currentTransactionInfo = new CurrentTransactionInfo();
                                currentTransactionInfo.salecode = tradeInfo.LsNo;
                                currentTransactionInfo.mstep = mstep;
                                currentTransactionInfo.saletradeinfo = JsonUtil.ObjectToJson(tradeInfo);
                                currentTransactionInfo.retailprodinfo = JsonUtil.ObjectToJson(retailProds);
                                // afootpayinfo holds the payment whose result is not yet known; a
                                // null payment stores an empty string. Dates here use the given
                                // format string, while the update path below uses JsonUtil's
                                // default.
                                currentTransactionInfo.afootpayinfo = payDetailEntityInfo == null ? "" : JsonUtil.ObjectToJson(payDetailEntityInfo, "yyyy-MM-dd  HH:mm:ss");
                                var o = new List<HistoryTradeInfo>();
                                // All HistoryTradeInfos slots are copied field by field into a new
                                // list, keeping only the two Dsc fields that
                                // GetCurrTransactionInfo restores.
                                foreach (var item in HistoryTradeInfos)
                                {
                                    HistoryTradeInfo info = new HistoryTradeInfo();
                                    info.DscPreTradeInfo = item.DscPreTradeInfo;
                                    info.DscPreRetaileProdInfo = item.DscPreRetaileProdInfo;
                                    o.Add(info);
                                }
                                currentTransactionInfo.tradeinfo = JsonUtil.ObjectToJson(o);
                                currentTransactionInfo.vipinfo = JsonUtil.ObjectToJson(CurrPosMemberUtil);
                                // The row is inserted only while the sale code maps to 0. A value
                                // of 1, for example one left by a DelCurrTransactionInfo whose
                                // delete failed, means the sale was already being cleared. In that
                                // case no row is inserted, and for a non-empty code the marker is
                                // removed, so the next first call inserts normally.
                                if (keyValuePairs.ContainsKey(tradeInfo.LsNo) && keyValuePairs[tradeInfo.LsNo] == 0)
                                {
                                    db.CurrentTransactionInfo.InsertOnSubmit(currentTransactionInfo);
                                }
                                else if (!string.IsNullOrEmpty(tradeInfo.LsNo))
                                {
                                    keyValuePairs.Remove(tradeInfo.LsNo);
                                }
                            }
                            else
                            {
                                // The existing row is updated in place, and with no row nothing is
                                // written. This path does not change mstep or the tradeinfo
                                // column.
                                var currentTransactionInfo = db.CurrentTransactionInfo.Select(c => c).FirstOrDefault();
                                if (currentTransactionInfo != null)
                                {
                                    currentTransactionInfo.saletradeinfo = JsonUtil.ObjectToJson(tradeInfo);
                                    currentTransactionInfo.retailprodinfo = JsonUtil.ObjectToJson(retailProds);
                                    var o = new List<HistoryTradeInfo>();
                                    foreach (var item in HistoryTradeInfos)
                                    {
                                        HistoryTradeInfo info = new HistoryTradeInfo();
                                        info.DscPreTradeInfo = item.DscPreTradeInfo;
                                        info.DscPreRetaileProdInfo = item.DscPreRetaileProdInfo;
                                        o.Add(info);
                                    }
                                    // Passing null clears the pending payment on the row.
                                    currentTransactionInfo.afootpayinfo = payDetailEntityInfo == null ? "" : JsonUtil.ObjectToJson(payDetailEntityInfo);
                                    currentTransactionInfo.vipinfo = JsonUtil.ObjectToJson(CurrPosMemberUtil);
                                }
                            }
                            // One SubmitChanges covers the insert or the update. On the first-call
                            // path it follows the earlier delete, which is already committed on
                            // its own.
                            db.SubmitChanges();

                        }
                        catch (Exception ex)
                        {
                            // On failure the error is logged, the database health check runs, and
                            // a full garbage collection is forced while finalizers are awaited.
                            // The exception is not rethrown, so callers get no sign that the
                            // snapshot was not saved.
                            _log.Error("断电流水保护AddTransactionInfo->添加当前支付方式失败原因。",ex);

                            DatabaseMaintenance.CheckDatabaseHealth();

                            System.GC.Collect();
                            System.GC.WaitForPendingFinalizers();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 完成当前支付，添加至已完成支付记录
        /// </summary>
        /// <param name="payDetailEntityInfo"></param>
        public static void CompletePayment(HistLsPayDetailEntityInfo payDetailEntityInfo)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext db = new CashierDataContext(conn))
                        {
                            if (db.Connection.State == ConnectionState.Closed) { db.Connection.Open(); }

                            // The payment list is rebuilt from the stored paydetailinfo column,
                            // not from CurrUserLogin.CurrHistLsPayDetailEntityInfo. The given
                            // entry is appended as it is, and no RecOrder is assigned here.
                            var currentTransactionInfo = db.CurrentTransactionInfo.Select(c => c).FirstOrDefault();
                            if (currentTransactionInfo != null)
                            {
                                // The finished payment leaves the pending slot, so recovery will
                                // not query it again.
                                currentTransactionInfo.afootpayinfo = "";
                                List<HistLsPayDetailEntityInfo> list = new List<HistLsPayDetailEntityInfo>();
                                if (currentTransactionInfo.paydetailinfo != null)
                                {
                                    list = JsonUtil.DeserializeJsonToList<HistLsPayDetailEntityInfo>(currentTransactionInfo.paydetailinfo);
                                    list.Add(payDetailEntityInfo);
                                    currentTransactionInfo.paydetailinfo = JsonUtil.ObjectToJson(list);
                                }
                                else
                                {
                                    list.Add(payDetailEntityInfo);
                                    currentTransactionInfo.paydetailinfo = JsonUtil.ObjectToJson(list);
                                }
                                // The sale header is refreshed from
                                // CurrUserLogin.CurrSaleTradeInfo in the same submit as the
                                // payment list. When no row exists, nothing is written.
                                currentTransactionInfo.saletradeinfo = JsonUtil.ObjectToJson(CurrUserLogin.CurrSaleTradeInfo);
                                db.SubmitChanges();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    string strTrace = ex.StackTrace;
                    _log.Error(strTrace);
                    _log.Error("断电流水保护CompletePayment->当前支付方式完成添加至已完成支付记录失败原因。", ex);
                }
            }
        }

        /// <summary>
        /// 删除当前未完成支付方式信息
        /// </summary>
        public static void DelAfootPayInfo()
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext db = new CashierDataContext(conn))
                        {
                            if (db.Connection.State == ConnectionState.Closed) { db.Connection.Open(); }
                            var currentTransactionInfo = db.CurrentTransactionInfo.Select(c => c).FirstOrDefault();
                            if (currentTransactionInfo != null)
                            {
                                // If any in-memory payment is paid (IsPay 1), the row is kept and
                                // only the pending payment is cleared. Otherwise the whole row is
                                // deleted, so entries marked 2 alone do not keep the row.
                                if (CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(p => p.IsPay == 1).ToList().Count > 0)
                                {
                                    currentTransactionInfo.afootpayinfo = "";
                                }
                                else
                                {
                                    db.CurrentTransactionInfo.DeleteOnSubmit(currentTransactionInfo);
                                }
                                db.SubmitChanges();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    string strTrace = ex.StackTrace;
                    _log.Error(strTrace);
                    _log.Error("断电流水保护DelAfootPayInfo->删除当前未完成支付方式信息失败原因。", ex);
                }
            }
        }

        /// <summary>
        /// 更新当前已完成支付方式信息
        /// </summary>
        public static void UpdatePayInfo()
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext db = new CashierDataContext(conn))
                        {
                            if (db.Connection.State == ConnectionState.Closed) { db.Connection.Open(); }
                            var currentTransactionInfo = db.CurrentTransactionInfo.Select(c => c).FirstOrDefault();
                            if (currentTransactionInfo != null)
                            {
                                // A non-empty in-memory payment list is copied to the row together
                                // with the sale header.
                                if (CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count > 0)
                                {
                                    currentTransactionInfo.saletradeinfo = JsonUtil.ObjectToJson(CurrUserLogin.CurrSaleTradeInfo);
                                    currentTransactionInfo.paydetailinfo = JsonUtil.ObjectToJson(CurrUserLogin.CurrHistLsPayDetailEntityInfo);
                                }
                                else
                                {
                                    // An empty payment list deletes every row in the table, not
                                    // just the one that was read.
                                    List<CurrentTransactionInfo> currentTransactionInfoList = db.CurrentTransactionInfo.Select(c => c).ToList();
                                    if (currentTransactionInfoList != null)
                                    {
                                        db.CurrentTransactionInfo.DeleteAllOnSubmit(currentTransactionInfoList);
                                    }
                                }
                                db.SubmitChanges();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    string strTrace = ex.StackTrace;
                    _log.Error(strTrace);
                    _log.Error("断电流水保护UpdatePayInfo->更新当前已完成支付方式信息失败原因。", ex);
                }
            }
        }

        /// <summary>
        /// 删除当前交易信息
        /// </summary>
        /// <returns></returns>
        public static void DelCurrTransactionInfo(string saleCode)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext db = new CashierDataContext(conn))
                        {
                            if (db.Connection.State == ConnectionState.Closed) { db.Connection.Open(); }
                            // Before deleting, the sale code is marked 1, which overrides a 0 set
                            // by AddTransactionInfo and blocks its insert for this code while the
                            // 1 remains.
                            if (!keyValuePairs.ContainsKey(saleCode))
                            {
                                keyValuePairs.Add(saleCode, 1);
                            }
                            else
                            {
                                if (keyValuePairs.TryGetValue(saleCode, out int Value))
                                {
                                    if (Value == 0)
                                    {
                                        keyValuePairs[saleCode] = 1;
                                    }
                                }
                                else
                                {
                                    keyValuePairs.Add(saleCode, 1);
                                }
                            }
                            // Every row is removed, whether or not its salecode equals saleCode.
                            db.CurrentTransactionInfo.DeleteAllOnSubmit(db.CurrentTransactionInfo);
                            db.SubmitChanges();
                            // After a successful delete the marker is removed. If SubmitChanges
                            // throws, the catch skips this step and the 1 remains, so the next
                            // first-call AddTransactionInfo for that code skips its insert and
                            // clears the marker.
                            if (!string.IsNullOrEmpty(saleCode))
                            {
                                keyValuePairs.Remove(saleCode);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    string strTrace = ex.StackTrace;
                    _log.Error(strTrace);
                    _log.Error("断电流水保护DelCurrTransactionInfo->流水上传完成删掉当前当前交易信息失败原因。", ex);
                }
            }
        }
    }
}
