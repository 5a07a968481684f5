/*
 * Records failed refunds and abnormal or unknown payments in the local cashier database, then
 * sends them to the server on background threads. Each save builds a row with a fresh GUID local
 * id and inserts it under ReadAllOpt._dbLock. Only after that does it start an upload thread. When
 * the server replies SUCCESS, a second locked update writes the current time into the row's
 * last-update field, and this stamp is what marks a row as uploaded. The abnormal-payment path
 * also turns the trade's product lines into per-item amount rows, spreading the trade's wipe-off
 * total across them. It stores the finished JSON so that ReSaveHZFAbnormalPaymentRecords can send
 * it again by sale code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.@extension;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPayOut.Controller;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using Newtonsoft.Json.Linq;

namespace belbebex.wpos.App.Components.PosPayOut.View {
    /// <summary>
    /// Holds no instance state, only the two static fields, so any instance can be used. Every
    /// database step opens its own connection through ReadAllOpt.GetConnectionNew(0).
    /// </summary>
    public class HZFupLoad {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(HZFupLoad));
        /// <summary>
        /// Shared singleton, used only by GetGoodsInfo for its GetBarCodeIsRound check. When that
        /// check is true for a tiWeight line, the line goes to the branch that books its wipe-off
        /// share on the product rather than on the row.
        /// </summary>
        private static TradeProdBC _tradeProdBc = TradeProdBC.Instance;

        /// <summary>
        /// 保存退单异常流水到本地
        /// </summary>
        public void SaveHZFRefundUponCancellation(HZFRefundUponCancellation mHZFRefundUponCancellation, int type, List<RetailProdInfo> _RetailProdInfo) {
            // The stored row is a separate object from the caller's. Both receive the same new
            // GUID, so the upload thread, which reads the caller's object, can later find the
            // stored row by that id in UpdateSync.
            HZFRefundUponCancellation mORefundUponCancellation = new HZFRefundUponCancellation();
            mORefundUponCancellation.localid = Guid.NewGuid().ToString();
            mHZFRefundUponCancellation.localid = mORefundUponCancellation.localid;
            mORefundUponCancellation.amount = mHZFRefundUponCancellation.amount;
            mORefundUponCancellation.createdAt = mHZFRefundUponCancellation.createdAt;
            mORefundUponCancellation.createdBy = mHZFRefundUponCancellation.createdBy;
            mORefundUponCancellation.salecode = mHZFRefundUponCancellation.salecode;
            mORefundUponCancellation.tradeNo = mHZFRefundUponCancellation.tradeNo;
            // The placeholder reason is applied only to the stored row. The caller's object keeps
            // its own errorreson, and the upload memo is built from that.
            if (string.IsNullOrEmpty(mHZFRefundUponCancellation.errorreson)) {
                mORefundUponCancellation.errorreson = "失败原因未知！";
            }
            else {
                mORefundUponCancellation.errorreson = mHZFRefundUponCancellation.errorreson;
            }
            // The type argument replaces whatever type the caller set, on both objects. The upload
            // thread later remaps types 4, 5 and 6.
            mORefundUponCancellation.type = mHZFRefundUponCancellation.type = type;
            Goodsinformation mGoodsinformation = new Goodsinformation();
            List<goodsJson> mGoodsjson = new List<goodsJson>();
            // A null product list gives an empty goods list rather than an error.
            if (_RetailProdInfo != null) {
                foreach (RetailProdInfo d in _RetailProdInfo) {
                    goodsJson deJson = new goodsJson();
                    // favor is list value minus the charged total. For example, SalePrice 10,
                    // Quantity 3 and Total 27 give favor "3". The "0.##" format drops trailing
                    // zeros, and num keeps up to three decimals.
                    deJson.favor = ((d.SalePrice * d.Quantity) - Convert.ToDecimal(d.Total)).ToString("0.##");
                    deJson.fee = d.Total.ToString();
                    deJson.id = d.GoodsId.ToString();
                    deJson.name = d.GoodsName;
                    deJson.num = d.Quantity.ToString("0.###");
                    deJson.price = d.SalePriceActual.ToString("0.##");
                    mGoodsjson.Add(deJson);
                }
            }
            mGoodsinformation.goodsJson = mGoodsjson;
            // The same serialized goods list goes to both objects, so the stored row and the
            // upload carry identical text.
            mHZFRefundUponCancellation.goodsJson = JsonUtil.ObjectToJson(mGoodsjson, "yyyy-MM-dd HH:mm:ss");
            mORefundUponCancellation.goodsJson = mHZFRefundUponCancellation.goodsJson;
            //保持到本地db
            lock (ReadAllOpt._dbLock) {
                try {
                    using (var conn = ReadAllOpt.GetConnectionNew(0)) {
                        using (var context = new CashierDataContext(conn)) {
                            if (context.Connection.State == ConnectionState.Closed) {
                                context.Connection.Open();
                            }
                            context.HZFRefundUponCancellation.InsertOnSubmit(mORefundUponCancellation);
                            context.SubmitChanges();
                        }
                    }
                }
                catch (Exception ex) {
                    _log.Error("SaveHZFRefundUponCancellation 执行异常", ex);
                }
            }
            //上传到服务器
            Thread tread = new Thread(() => {
                _log.DebugFormat("Thread start: '{0}'", "SaveHZFRefundUponCancellation");
                HZFSalePayAbnormal SpayAbnormal = new HZFSalePayAbnormal();

                // The upload message is built from the caller's object, not the stored row, which
                // is why that object's localid was overwritten above.
                SalePayAbnormal sal = new SalePayAbnormal();
                sal.amount = mHZFRefundUponCancellation.amount.ToString();
                sal.cashier = mHZFRefundUponCancellation.createdBy;
                sal.localId = mHZFRefundUponCancellation.localid;
                sal.orderCode = mHZFRefundUponCancellation.tradeNo;
                sal.saleCode = mHZFRefundUponCancellation.salecode;
                sal.recordTime = mHZFRefundUponCancellation.createdAt.ToString("yyyy-MM-dd HH:mm:ss");
                // The reason is URL-encoded as UTF-8 before it goes into the memo field.
                sal.memo = HttpUtility.UrlEncode(mHZFRefundUponCancellation.errorreson, Encoding.GetEncoding("UTF-8"));
                sal.type = mHZFRefundUponCancellation.type;
                // Types 4, 5 and 6 are sent as types 0, 1 and 2 with payWay 1. Any other type is
                // sent unchanged with payWay 0. For example, type 5 goes out as type 1 with payWay
                // 1, and type 2 goes out as type 2 with payWay 0.
                if (sal.type == 4) {
                    sal.type = 0;
                    sal.payWay = 1;
                }
                else if (sal.type == 5) {
                    sal.type = 1;
                    sal.payWay = 1;
                }
                else if (sal.type == 6) {
                    sal.type = 2;
                    sal.payWay = 1;
                }
                else {
                    sal.payWay = 0;
                }
                sal.goodsJson = mHZFRefundUponCancellation.goodsJson;
                // The request carries a list, so the single record is wrapped in a one-element
                // list.
                List<SalePayAbnormal> list = new List<SalePayAbnormal>();
                list.Add(sal);
                SpayAbnormal.SalePayAbnormal = list;
                string repJson = JsonUtil.ObjectToJson(SpayAbnormal, "yyyy-MM-dd HH:mm:ss");
                _log.Debug("HZFRefundUponCancellation上传json=" + repJson);
                var jsonObj = JsonUtil.JsonToJObject(PosApi.SaveJournalAccount(repJson));
                // Only a reply whose Result field is exactly "SUCCESS" stamps the row. Any other
                // reply leaves it unstamped, and nothing is retried here.
                if ("SUCCESS".Equals((string)jsonObj["Result"])) {
                    UpdateSync(mHZFRefundUponCancellation.localid);
                }
                _log.DebugFormat("Thread end: '{0}'", "SaveHZFRefundUponCancellation");
            }) {
                IsBackground = true
            };
            tread.Start();
        }
        /// <summary>
        /// Stamps lastupdateat on the refund row with the given local id, under the database lock.
        /// With no matching row nothing changes. Errors are logged at debug level and swallowed.
        /// </summary>
        private static void UpdateSync(string idNew) {
            lock (ReadAllOpt._dbLock) {
                try {
                    using (var conn = ReadAllOpt.GetConnectionNew(0)) {
                        using (var context = new CashierDataContext(conn)) {
                            if (context.Connection.State == ConnectionState.Closed) {
                                context.Connection.Open();
                            }
                            HZFRefundUponCancellation tradePayments = null;
                            List<HZFRefundUponCancellation> matchingRecords = (from opd in context.HZFRefundUponCancellation.Where(oo => oo.localid == idNew) select opd).ToList();
                            if (matchingRecords.ToList().Any()) {
                                // If several rows share the id, only the first is stamped.
                                tradePayments = matchingRecords.First();
                            }
                            if (tradePayments != null) {
                                tradePayments.lastupdateat = DateTime.Now;
                                context.SubmitChanges();
                            }
                        }
                    }
                }
                catch (Exception ex) {
                    _log.Debug("更改上传标记HZFRefundUponCancellation过程中产生异常，流水id：" + idNew, ex);
                }
            }
        }

        /// <summary>
        /// 保存支付异常流水到本地
        /// </summary>
        public void SaveHZFAbnormalPaymentRecords(CurrTradeInfo trade, List<RetailProdInfo> _RetailProdInfo, List<HistLsPayDetailEntityInfo> histLsPayDetail, int saleMode, int orderType, int abnormalType = 2, string remark = "") {
            // This localId is a different GUID from the localId inside the uploaded JSON below.
            // UpdateAbnormalSync finds the row by this one.
            var mSalePayAbnormal = new HZFAbnormalPaymentRecords {
                localId = Guid.NewGuid().ToString(),
                createdAt = DateTime.Now,
                createdBy = CurrUserLogin.CurrentUserRight.CashierID.ToString(),
                saleCode = trade.LsNo
            };

            var goodsInfo = new List<UnknownGoodsInfo>();
            var promotionInfo = new List<PromotionList>();
            // Goods and promotions are gathered only when there are product lines. GetGoodsInfo
            // may also add wipe-off shares to these line objects.
            if (_RetailProdInfo != null && _RetailProdInfo.Count > 0) {
                List<UnknownGoodsInfo> goodsList = this.GetGoodsInfo(trade, _RetailProdInfo);
                if (goodsList != null && goodsList.Count > 0)
                    goodsInfo.AddRange(goodsList);

                foreach (RetailProdInfo retailProdInfo in _RetailProdInfo) {
                    // Each product line adds its own promotion entries, keyed by its RetailLocalId
                    // and the current guide.
                    var promotion = PosConvert.NewSaleListPromotion(retailProdInfo.RetailLocalId, CurrUserLogin.CurrReadAllOpt.CurrGuide.id, retailProdInfo);
                    promotionInfo.AddRange(promotion);
                }
            }

            var mListPayInfo = new List<UnknownPayInfo>();
            // A null payment list gives an empty payInfo list. Each payment detail becomes one pay
            // entry.
            if (histLsPayDetail != null) {
                histLsPayDetail.ForEach(item => {
                    // A ReceiptAmount of 0 falls back to PayTotal, which makes change zero;
                    // PayTotal 95 with ReceiptAmount 100 gives receipt 100 and change 5. Status
                    // maps IsPay 2 to 0 and IsPay 0 to 1; anything else becomes 3 on a TradeFlag
                    // "R" trade and 2 otherwise. A LastUpdateAt of DateTime.MinValue is replaced
                    // by the current time. For JHTG, otherCode and otherCode1 swap channel and
                    // channel code; DYQ sends the channel code as otherCode, and other types send
                    // the coupon code.
                    var oPayInfo = new UnknownPayInfo {
                        vipId = trade.VipID,
                        payVipId = item.VipID,
                        orderCode = item.OutTradeNo,
                        paymentId = item.id,
                        paymentCode = item.PayType,
                        salePaymentCode = item.belbebexChannelCode,
                        payTotal = item.PayTotal,
                        amount = item.PayTotal,
                        changeAmount = (item.ReceiptAmount == decimal.Zero ? item.PayTotal : item.ReceiptAmount) - item.PayTotal,
                        feeAmount = decimal.Zero,
                        platDiscountAmount = item.PlatDiscountAmount,
                        merchantDiscountAmount = item.MerchantDiscountAmount,
                        receiptAmount = item.ReceiptAmount == decimal.Zero ? item.PayTotal : item.ReceiptAmount,
                        buyerPayAmount = item.PayTotal,
                        paymentAt = Convert.ToDateTime(item.LastUpdateAt == DateTime.MinValue ? DateTime.Now : item.LastUpdateAt).ToString("yyyy-MM-dd HH:mm:ss"),
                        isLongAmount = Convert.ToInt32(item.IsBalance),
                        guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id,
                        status = item.IsPay == 2 ? 0 : (item.IsPay == 0 ? 1 : (Convert.ToInt32(trade.TradeFlag == "R") == 1 ? 3 : 2)),
                        localId = Guid.NewGuid().ToString(),
                        remark = item.Memo,
                        refundTime = item.LastUpdateAt.ToString(),
                        refundBy = CurrUserLogin.CurrentUserRight.CashierID,
                        payWay = Convert.ToInt32(item.isHzfCscanBPaymenCode),
                        cardCode = item.YHQCode,
                        otherCode = item.PayType == "JHTG" ? item.belbebexChannel : (item.PayType ?? "").Contains("DYQ") ? item.belbebexChannelCode: item.YHQCode,
                        otherCode1 = item.PayType == "JHTG" ? item.belbebexChannelCode : item.belbebexChannel
                    };

                    mListPayInfo.Add(oPayInfo);
                });
            }

            // For orderType 1 the sale code is the first payment's OutTradeNo, so that case needs
            // at least one payment detail; amounts then come from TotalPay with no discount.
            // Otherwise totalAmount is Total + DscTotal - FreeTotal + |FreeTotal| + AutoDscTotal.
            // For example, 90 + 8 - 0 + 0 + 2 = 100. The two FreeTotal terms cancel unless
            // FreeTotal is negative.
            var unkonwInfo = new SalePayUnknown
            {
                tenantId = Convert.ToInt32(CurrUserLogin.PosTenantId),
                branchId = CurrUserLogin.BranchId,
                posId = CurrUserLogin.PosCode,
                cashier = CurrUserLogin.CurrentUserRight.CashierID,
                localId = Guid.NewGuid().ToString(),
                vipId = trade.VipID,
                guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id,
                saleCode = orderType == 1 ? histLsPayDetail.FirstOrDefault().OutTradeNo : trade.LsNo,
                totalAmount = orderType == 1 ? trade.TotalPay : (trade.Total + trade.DscTotal - trade.FreeTotal + Math.Abs(trade.FreeTotal) + trade.AutoDscTotal),
                receivedAmount = orderType == 1 ? trade.TotalPay : trade.Total,
                discountAmount = orderType == 1 ? decimal.Zero : (trade.DscTotal - trade.FreeTotal),
                giveAmount = trade.FreeTotal,
                truncAmount = trade.AutoDscTotal,
                changeAmount = trade.Change,
                tableId = trade.TableId,
                tableOpenAt = trade.TableopenAt.ToString("yyyy-MM-dd HH:mm:ss"),
                checkoutAt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                isRefund = Convert.ToInt32(trade.TradeFlag == "R"),
                transTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal,
                saleMode = saleMode,
                payType = CurrUserLogin.CurrReadAllOpt.Pay_Type,
                remark = remark,
                recordTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                orderType = orderType,
                promotionInfo = promotionInfo,
                abnormalType = abnormalType,
                goodsInfo = goodsInfo,
                payInfo = mListPayInfo
            };

            // The JSON is built once and stored on the row. The first upload and any later resend
            // therefore send exactly this text, timestamps included.
            mSalePayAbnormal.uploadJson = JsonUtil.ObjectToJson(unkonwInfo, "yyyy-MM-dd HH:mm:ss");

            //保持到本地db
            lock (ReadAllOpt._dbLock) {
                try {
                    using (var conn = ReadAllOpt.GetConnectionNew(0)) {
                        using (var context = new CashierDataContext(conn)) {
                            if (context.Connection.State == ConnectionState.Closed) {
                                context.Connection.Open();
                            }
                            context.HZFAbnormalPaymentRecords.InsertOnSubmit(mSalePayAbnormal);
                            context.SubmitChanges();
                        }
                    }
                }
                catch (Exception ex) {
                    _log.Error("SaveHZFAbnormalPaymentRecords 执行异常", ex);
                }
            }

            // In offline mode no upload is tried and the row is not stamped here. It can be sent
            // later through ReSaveHZFAbnormalPaymentRecords.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode) {
                //上传到服务器
                Thread tread = new Thread(() => {
                    _log.DebugFormat("Thread start: '{0}'", "SaveHZFAbnormalPaymentRecords");

                    // The thread sends the stored uploadJson, the same text just written to the
                    // local row.
                    var repJson = mSalePayAbnormal.uploadJson;

                    _log.Debug("HZFAbnormalPaymentRecords上传json=" + repJson);

                    var jsonObj = JsonUtil.JsonToJObject(PosApi.SaveSaleAbnormalRecord(repJson));
                    // This endpoint's reply is checked under a lowercase result key, while the
                    // refund upload reads Result.
                    if ("SUCCESS".Equals((string)jsonObj["result"])) {
                        UpdateAbnormalSync(mSalePayAbnormal.localId);
                    }
                    _log.DebugFormat("Thread end: '{0}'", "SaveHZFAbnormalPaymentRecords");
                }) {
                    IsBackground = true
                };
                tread.Start();
            }

        }

        /// <summary>
        /// Builds the per-item rows for the abnormal-payment record. AutoDscTotal is a running
        /// remainder of the trade's wipe-off amount, and lines take shares of it in list order, so
        /// row amounts depend on line order. The method also changes the given lines: some branches
        /// add their share to p.BarcodeSingleWipeOutAmount, which later formulas and later calls
        /// read.
        /// </summary>
        private List<UnknownGoodsInfo> GetGoodsInfo(CurrTradeInfo trade, List<RetailProdInfo> retailProdInfos) {
            var goodsInfo = new List<UnknownGoodsInfo>();
            decimal AutoDscTotal = trade.AutoDscTotal;

            foreach (var p in retailProdInfos) {
                // Deleted lines and zero-quantity lines are skipped. This also keeps the divisions
                // by p.Quantity below away from zero.
                if (p.IsDel || p.Quantity == decimal.Zero)
                    continue;
                // Package headers carry their id in packageId and 0 in goodsId; ordinary goods do
                // the reverse. The amounts set here are provisional, and the branch below
                // overwrites them.
                var mGoodsInfo = new UnknownGoodsInfo {
                    isPackage = Convert.ToInt32(p.IsPackage),
                    packageId = p.IsPackage ? p.GoodsId : 0,
                    goodsId = p.IsPackage ? 0 : p.GoodsId,
                    quantity = p.Quantity,
                    salePrice = p.PrimeSalePrice,
                    salePriceActual = p.SalePriceActual,
                    totalAmount = p.Total,
                    receivedAmount = decimal.Zero,
                    discountAmount = decimal.Zero,
                    isFreeOfCharge = Convert.ToInt32(p.IsFree),
                    specAmount = p.flavor_price,
                    guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id,
                    batchId = string.Empty,
                    batchGoodsCode = string.Empty,
                    localId = p.RetailLocalId,
                    remark = string.Empty,
                };
                // When Mstep equals "退货", every row is flagged as a refund. Otherwise the line's
                // own IsRefund decides.
                if (CurrUserLogin.Mstep == "退货") {
                    mGoodsInfo.isRefund = 1;
                }
                else {
                    mGoodsInfo.isRefund = p.IsRefund != false ? 1 : 0;
                }
                
                mGoodsInfo.boxPrice = p.boxPrice;
                // Flavour surcharge for the whole line. For example, flavor_price 2 and Quantity 3
                // give 6.
                var goodflavorprice = p.flavor_price * p.Quantity;
                if (p.IsPackage) {
                    // A random 64-bit group id, taken from the first eight bytes of a new GUID,
                    // ties this header row to the component rows added at the end of this branch.
                    long packageGroupId = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0);
                    mGoodsInfo.packageGroupId = packageGroupId;
                    // Extra price from the package's child lines. For a header that is not
                    // IsPackageRetail, it is the sum of flavor_price × Quantity over lines whose
                    // ParentRetailLocalId is this line's id, or 0 when there are none. Otherwise
                    // it is this line's own flavour total.
                    decimal packagePrice2 = !p.IsPackageRetail ? Convert.ToDecimal(retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).FirstOrDefault() == null ? decimal.Zero : retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).Sum(p2 => p2.flavor_price * p2.Quantity)) : Convert.ToDecimal(goodflavorprice);
                    // Provisional unit price: the rate-discounted list value plus child extras,
                    // minus all line discounts, divided by quantity. For example, Quantity 2,
                    // PrimeSalePrice 30, DscRate 90 and no extras or discounts give 54 / 2 = 27.
                    mGoodsInfo.salePriceActual = (p.Quantity * p.PrimeSalePrice * p.DscRate / 100 + packagePrice2 - p.MljTotal - p.DscZhengDan - p.DscTran - p.DscQuantity - p.VipDscPrice - p.CoupnDsc) / p.Quantity;
                    // Whole-order discount already booked on this package's IsPackageRetail
                    // children. It is subtracted from the header's received amount below.
                    decimal PackageRetailValue = retailProdInfos.FindAll(v => v.IsPackageRetail && v.ParentRetailLocalId == p.RetailLocalId).Sum(v => v.DscZhengDan);
                    // A free package records only its child extras, both as received and as unit
                    // price. Its total is the barcode-adjusted value plus the line's own flavour
                    // total.
                    if (p.IsFree) {
                        mGoodsInfo.totalAmount = Math.Round(PosCalculate.Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total) + goodflavorprice, 2, MidpointRounding.AwayFromZero);  //标品
                        mGoodsInfo.receivedAmount = packagePrice2;
                        mGoodsInfo.salePriceActual = packagePrice2;
                    }
                    else {
                        mGoodsInfo.totalAmount = Math.Round(PosCalculate.Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total) + packagePrice2, 2, MidpointRounding.AwayFromZero);
                        // The four-part test RoundRange 1, nCutDegree nonzero and nAutoCut neither
                        // 0 nor 4 recurs below and is called the cut condition in these comments.
                        // When it holds and the line is not a weighed tiWeight item (Isweigh "1"
                        // with isTiWeight), the line's recorded wipe-off is also subtracted.
                        if (!(p.Isweigh == "1" && p.isTiWeight) && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)) {
                            mGoodsInfo.receivedAmount = Math.Round(PosCalculate.Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total) + packagePrice2 - p.DscTran - p.VipDscPrice - p.DscZhengDan - p.DscQuantity - p.CoupnDsc - p.MljTotal - PackageRetailValue - Math.Round((100 - p.DscRate) / 100 * p.SalePrice * p.Quantity, 2, MidpointRounding.AwayFromZero) - p.BarcodeSingleWipeOutAmount, 2, MidpointRounding.AwayFromZero);
                        }
                        else {
                            // The rate discount is (100 - DscRate) / 100 × SalePrice × Quantity,
                            // rounded to cents. For example, DscRate 90, SalePrice 20 and Quantity
                            // 3 give 6.00.
                            mGoodsInfo.receivedAmount = Math.Round(mGoodsInfo.totalAmount - p.DscTran - p.VipDscPrice - p.DscZhengDan - p.DscQuantity - p.CoupnDsc - p.MljTotal - PackageRetailValue - Math.Round((100 - p.DscRate) / 100 * p.SalePrice * p.Quantity, 2, MidpointRounding.AwayFromZero), 2, MidpointRounding.AwayFromZero);
                        }
                    }
                    // Share of the trade's remaining wipe-off that this row absorbs. It is applied
                    // to the row's price and received amount after this branch.
                    decimal BarcodeSingleWipeOutAmount = 0;
                    // A share is taken only when the cut condition is off and some remainder is
                    // left. It is the whole remainder if the list holds a single line, otherwise
                    // the smaller of the remainder and this row's received amount. For example,
                    // remainder 0.30 over two lines with the first received at 0.20: the first
                    // takes 0.20 and the second 0.10. Count includes skipped and child lines.
                    if ((p.Isweigh == "1" && p.isTiWeight)
                        || !(CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)) {
                        if (Math.Abs(AutoDscTotal) > decimal.Zero
                            && !(CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)) {
                            BarcodeSingleWipeOutAmount = (retailProdInfos.Count == 1) ? AutoDscTotal : (AutoDscTotal <= mGoodsInfo.receivedAmount ? AutoDscTotal : mGoodsInfo.receivedAmount);
                            AutoDscTotal -= BarcodeSingleWipeOutAmount;
                        }
                    }
                    else {
                        // This branch runs only when the cut condition holds and the line is not a
                        // weighed tiWeight item. So no share is taken, and the adjustment below
                        // adds or subtracts zero.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4) {
                        }
                        else {
                            if (Math.Abs(AutoDscTotal) > decimal.Zero) {
                                BarcodeSingleWipeOutAmount = (retailProdInfos.Count == 1) ? AutoDscTotal : (AutoDscTotal <= mGoodsInfo.receivedAmount ? AutoDscTotal : mGoodsInfo.receivedAmount);
                                AutoDscTotal -= BarcodeSingleWipeOutAmount;
                            }
                        }
                        p.BarcodeSingleWipeOutAmount += BarcodeSingleWipeOutAmount;
                        BarcodeSingleWipeOutAmount = decimal.Zero;
                    }

                    // A refund trade adds the share back and a sale subtracts it: per unit from
                    // the price, and in full from received.
                    if (trade.TradeFlag == "R") {
                        mGoodsInfo.salePriceActual += ((mGoodsInfo.quantity == decimal.Zero ? decimal.Zero : BarcodeSingleWipeOutAmount / mGoodsInfo.quantity));
                        mGoodsInfo.receivedAmount += BarcodeSingleWipeOutAmount;
                    }
                    else {
                        mGoodsInfo.salePriceActual -= (mGoodsInfo.quantity == decimal.Zero ? decimal.Zero : BarcodeSingleWipeOutAmount / mGoodsInfo.quantity);
                        mGoodsInfo.receivedAmount -= BarcodeSingleWipeOutAmount;
                    }
                    // The header's spec amount and total are rebuilt from list price and child
                    // extras, replacing the totals computed above. For example, PrimeSalePrice 30,
                    // quantity 2 and extras 4 give 64. The discount is then total minus received.
                    mGoodsInfo.specAmount = !p.IsPackageRetail ? Convert.ToDecimal(retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).FirstOrDefault() == null ? decimal.Zero : retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId).Sum(p2 => p2.flavor_price * p2.Quantity)) : Convert.ToDecimal(goodflavorprice);

                    mGoodsInfo.totalAmount = Math.Round(p.PrimeSalePrice * mGoodsInfo.quantity + mGoodsInfo.specAmount, 2, MidpointRounding.AwayFromZero); // 应收金额
                    mGoodsInfo.receivedAmount = Convert.ToDecimal(mGoodsInfo.receivedAmount);
                    mGoodsInfo.discountAmount = mGoodsInfo.totalAmount - mGoodsInfo.receivedAmount; // 优惠金额
                    goodsInfo.Add(mGoodsInfo);

                    // Component rows are split out of the header's received amount. They carry the
                    // header's group id and package id, and a list price of 0.
                    if (p.GoodTemps != null && p.GoodTemps.Count > 0) {
                        decimal totalPrice2 = decimal.Zero;

                        // Sum of the component list values per package, used as the weight base
                        // for the split.
                        decimal goodtemprice = p.GoodTemps.Sum(oo => oo.Quantity * oo.SalePrice);
                        // 套餐内单品
                        foreach (GoodTemp gt in p.GoodTemps) {
                            var mGoodsInfo2 = new UnknownGoodsInfo {
                                isPackage = 0,
                                packageId = p.GoodsId,
                                goodsId = gt.Id,
                                quantity = gt.Quantity,
                                salePrice = decimal.Zero,
                                salePriceActual = decimal.Zero,
                                totalAmount = decimal.Zero,
                                receivedAmount = decimal.Zero,
                                isFreeOfCharge = mGoodsInfo.isFreeOfCharge,
                                guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id,
                                batchId = string.Empty,
                                batchGoodsCode = string.Empty,
                                localId = gt.RetailLocalId,
                                remark = string.Empty,
                                specAmount = gt.AddPrice,
                                packageGroupId = packageGroupId
                            };

                            // The batch code comes from the trace entry with the highest id for
                            // the component's goods id. Any error during the lookup is logged and
                            // the batch stays empty.
                            try {
                                if (CurrUserLogin.CurrReadAllOpt.Tracestallinfo != null) {
                                    if (CurrUserLogin.CurrReadAllOpt.Tracegoodsindetail != null & CurrUserLogin.CurrReadAllOpt.Tracegoodsindetail.Count > 0) {
                                        if (CurrUserLogin.CurrReadAllOpt.Tracegoodsindetail.FindAll(pp => pp.goodsid == gt.Id).ToList().OrderByDescending(pp => pp.id).FirstOrDefault() != null) {
                                            mGoodsInfo2.batchId = CurrUserLogin.CurrReadAllOpt.Tracegoodsindetail.FindAll(pp => pp.goodsid == gt.Id).ToList().OrderByDescending(pp => pp.id).FirstOrDefault().batchcode;
                                        }
                                    }
                                }

                            }
                            catch (Exception ex) {
                                _log.Info("查询追溯码错误" + ex.ToString());
                            }

                            // Extra price of the matching child line, meaning the same parent,
                            // goods id and local id: flavor_price × Quantity, or 0 if there is
                            // none.
                            decimal BarcodePrice = retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId && u.GoodsId == gt.Id && u.RetailLocalId == gt.RetailLocalId).FirstOrDefault() == null ? decimal.Zero : retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId && u.GoodsId == gt.Id && u.RetailLocalId == gt.RetailLocalId).FirstOrDefault().flavor_price * retailProdInfos.FindAll(u => u.ParentRetailLocalId == p.RetailLocalId && u.GoodsId == gt.Id && u.RetailLocalId == gt.RetailLocalId).FirstOrDefault().Quantity;
                            // Unit price is the component's weight gt.SalePrice / goodtemprice
                            // applied to the header's per-unit received amount net of child
                            // extras, plus the child extra per unit, truncated down to cents. For
                            // example, goodtemprice 50, gt.SalePrice 20, received 90 and quantity
                            // 1 with no extras give 0.4 × 90 = 36.00. When goodtemprice is 0 only
                            // the extra per unit is used, and a component quantity of 0 counts as
                            // 1 in the divisor.
                            decimal TempSalePriceActual = Math.Floor(((goodtemprice == decimal.Zero ? Convert.ToDecimal(BarcodePrice / ((gt.Quantity == decimal.Zero ? decimal.One : gt.Quantity) * mGoodsInfo.quantity)) : Convert.ToDecimal(gt.SalePrice / goodtemprice) * Convert.ToDecimal(mGoodsInfo.receivedAmount / (mGoodsInfo.quantity) - (packagePrice2 / mGoodsInfo.quantity)) + Convert.ToDecimal(BarcodePrice / ((gt.Quantity == decimal.Zero ? decimal.One : gt.Quantity) * mGoodsInfo.quantity))) * 100)) / 100;
                            // Component quantity is scaled by the number of packages. For example,
                            // 2 per package × 3 packages gives 6.
                            mGoodsInfo2.quantity = mGoodsInfo2.quantity * mGoodsInfo.quantity;
                            mGoodsInfo2.salePriceActual = TempSalePriceActual;
                            totalPrice2 = totalPrice2 + mGoodsInfo2.salePriceActual * mGoodsInfo2.quantity;
                            mGoodsInfo2.specAmount = Convert.ToDecimal(BarcodePrice);
                            mGoodsInfo2.receivedAmount = mGoodsInfo2.salePriceActual * gt.Quantity * mGoodsInfo.quantity;
                            // Components of a free package are free with no discount. Otherwise,
                            // since their list price is 0, the discount is (extra per unit − unit
                            // price) × quantity.
                            if (mGoodsInfo.isFreeOfCharge == 1) {
                                mGoodsInfo2.discountAmount = 0;
                                mGoodsInfo2.isFreeOfCharge = 1;
                            }
                            else {
                                mGoodsInfo2.discountAmount = (mGoodsInfo2.salePrice + Convert.ToDecimal(BarcodePrice / ((gt.Quantity == decimal.Zero ? decimal.One : gt.Quantity) * mGoodsInfo.quantity)) - mGoodsInfo2.salePriceActual) * mGoodsInfo2.quantity;
                            }
                            // With list price 0, the total reduces to the child extra price
                            // rounded to cents.
                            mGoodsInfo2.totalAmount = Math.Round(mGoodsInfo2.salePrice * gt.Quantity * mGoodsInfo.quantity + Convert.ToDecimal(BarcodePrice), 2, MidpointRounding.AwayFromZero);  //小计
                            goodsInfo.Add(mGoodsInfo2);
                        }
                    }
                }
                else if (!p.IsPackageRetail) {
                    // Unit price is list value plus flavour, minus the rate discount and all line
                    // discounts, divided by quantity and rounded to cents.
                    mGoodsInfo.salePriceActual = (p.Quantity * p.PrimeSalePrice + p.flavor_price * p.Quantity - Math.Round((100 - p.DscRate) / 100 * p.SalePrice * p.Quantity, 2, MidpointRounding.AwayFromZero) - p.MljTotal - p.DscZhengDan - p.DscTran - p.VipDscPrice - p.DscQuantity - p.CoupnDsc) / p.Quantity;  //实际单价
                    mGoodsInfo.salePriceActual = mGoodsInfo.salePriceActual.DecRound(2);
                    // A free line charges only its flavour: the unit price is flavor_price and
                    // received is the flavour total.
                    if (p.IsFree) {
                        mGoodsInfo.salePriceActual = Convert.ToDecimal(p.flavor_price);
                        mGoodsInfo.totalAmount = Math.Round(mGoodsInfo.salePrice * p.Quantity + goodflavorprice, 2, MidpointRounding.AwayFromZero);
                        mGoodsInfo.receivedAmount = goodflavorprice;  //应收金额
                    }

                    else {
                        mGoodsInfo.totalAmount = Math.Round((mGoodsInfo.quantity * mGoodsInfo.salePrice) + p.flavor_price * p.Quantity, 2, MidpointRounding.AwayFromZero);
                        // Some tiWeight lines skip VipDscPrice and the recorded wipe-off. These
                        // are a 13-digit barcode with isAmountCode on, an 18-digit barcode with
                        // ScaleTotalType 0, or ScaleTotalType 2 when IsAllowChangePrice is set.
                        if (p.isTiWeight && ((p.BarCode.Length == 13 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode) || (p.BarCode.Length == 18 && ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0) || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && p.IsAllowChangePrice))))) {
                            mGoodsInfo.receivedAmount = Math.Round(mGoodsInfo.totalAmount - p.DscTran - p.MljTotal - Math.Round((100 - p.DscRate) / 100 * p.SalePrice * p.Quantity, 2, MidpointRounding.AwayFromZero) - p.DscZhengDan - p.DscQuantity - p.CoupnDsc, 2, MidpointRounding.AwayFromZero);
                        }
                        else {
                            // Under the cut condition, the line's recorded wipe-off is subtracted
                            // on a sale and added back on a refund, through the sign −1 for
                            // TradeFlag "R".
                            if (!(p.Isweigh == "1" && p.isTiWeight) && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)) {
                                mGoodsInfo.receivedAmount = Math.Round(mGoodsInfo.quantity * mGoodsInfo.salePrice + p.flavor_price * p.Quantity - p.DscTran - p.VipDscPrice - p.MljTotal - Math.Round((100 - p.DscRate) / 100 * p.SalePrice * p.Quantity, 2, MidpointRounding.AwayFromZero) - p.DscZhengDan - p.DscQuantity - p.CoupnDsc - (trade.TradeFlag == "R" ? -1 : 1) * p.BarcodeSingleWipeOutAmount, 2, MidpointRounding.AwayFromZero);
                            }
                            else {
                                mGoodsInfo.receivedAmount = Math.Round(mGoodsInfo.totalAmount - p.DscTran - p.VipDscPrice - p.DscQuantity - p.CoupnDsc - p.MljTotal - Math.Round((100 - p.DscRate) / 100 * p.SalePrice * p.Quantity, 2, MidpointRounding.AwayFromZero) - p.DscZhengDan, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                    }
                    // Share of the remaining wipe-off for this row, chosen as in the package
                    // branch. A tiWeight line whose barcode passes GetBarCodeIsRound is also sent
                    // to the second branch.
                    decimal BarcodeSingleWipeOutAmount = 0;
                    if (((p.Isweigh == "1" && p.isTiWeight)
                        || !(CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)) &&
                        !(p.isTiWeight && _tradeProdBc.GetBarCodeIsRound(p.BarCode, p.IsAllowChangePrice))) {
                        if (Math.Abs(AutoDscTotal) > decimal.Zero
                            && !(CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)) {
                            BarcodeSingleWipeOutAmount = (retailProdInfos.Count == 1) ? AutoDscTotal : (AutoDscTotal <= mGoodsInfo.receivedAmount ? AutoDscTotal : mGoodsInfo.receivedAmount);
                            AutoDscTotal -= BarcodeSingleWipeOutAmount;
                        }
                    }
                    else {
                        // With the cut condition on, nothing is taken here. Otherwise the share is
                        // added to the line's BarcodeSingleWipeOutAmount and the local share is
                        // reset to zero. For this row the share then changes received only through
                        // the tiWeight step below, and later calls see the larger value.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4) {
                        }
                        else {
                            if (Math.Abs(AutoDscTotal) > decimal.Zero) {
                                BarcodeSingleWipeOutAmount = (retailProdInfos.Count == 1) ? AutoDscTotal : (AutoDscTotal <= mGoodsInfo.receivedAmount ? AutoDscTotal : mGoodsInfo.receivedAmount);
                                // On a refund too the running AutoDscTotal shrinks by the share
                                // taken, and the product's write-off grows by it.
                                if (trade.TradeFlag == "R") {
                                    AutoDscTotal -= BarcodeSingleWipeOutAmount;
                                    p.BarcodeSingleWipeOutAmount = p.BarcodeSingleWipeOutAmount + BarcodeSingleWipeOutAmount;
                                }
                                else {
                                    AutoDscTotal -= BarcodeSingleWipeOutAmount;
                                    p.BarcodeSingleWipeOutAmount = p.BarcodeSingleWipeOutAmount + BarcodeSingleWipeOutAmount;
                                }
                            }
                        }
                        BarcodeSingleWipeOutAmount = decimal.Zero;
                    }
                    // Applies the row's share: added back on a refund and subtracted on a sale. It
                    // comes off the price per unit, rounded to cents, and off received in full.
                    if (trade.TradeFlag == "R") {
                        mGoodsInfo.salePriceActual = Math.Round(mGoodsInfo.salePriceActual + ((mGoodsInfo.quantity == decimal.Zero ? decimal.Zero : BarcodeSingleWipeOutAmount / mGoodsInfo.quantity)), 2, MidpointRounding.AwayFromZero);
                        mGoodsInfo.receivedAmount += BarcodeSingleWipeOutAmount;
                    }
                    else {
                        mGoodsInfo.salePriceActual = Math.Round(mGoodsInfo.salePriceActual - ((mGoodsInfo.quantity == decimal.Zero ? decimal.Zero : BarcodeSingleWipeOutAmount / mGoodsInfo.quantity)), 2, MidpointRounding.AwayFromZero);
                        mGoodsInfo.receivedAmount -= BarcodeSingleWipeOutAmount;
                    }
                    // For tiWeight lines with a recorded wipe-off, the whole amount comes off
                    // received and its per-unit part off the price. Because && binds tighter than
                    // ||, the cut condition applies only to the 18-digit case. The 13-digit case
                    // needs isAmountCode off and nonzero WeightnCutDegree and WeightnAutoCut.
                    if (p.isTiWeight && p.BarcodeSingleWipeOutAmount != decimal.Zero) {
                        if ((p.BarCode.Length == 13 && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut != 0)
                            || (p.BarCode.Length == 18 && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 1 || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && !p.IsAllowChangePrice)))
                            && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)) {
                            mGoodsInfo.salePriceActual = Math.Round(mGoodsInfo.salePriceActual - p.BarcodeSingleWipeOutAmount / p.Quantity, 2, MidpointRounding.AwayFromZero);
                            mGoodsInfo.receivedAmount -= p.BarcodeSingleWipeOutAmount;
                        }
                    }
                    // Received is rounded to cents only for tiWeight lines with WeightnCutDegree 3
                    // or 5. It also requires isAmountCode and IsLaunchTable off and WeightnAutoCut
                    // neither 0 nor 4.
                    if (p.isTiWeight && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable  && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree != 0
                        && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut != 4) {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree == 3 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree == 5) {
                            mGoodsInfo.receivedAmount = Math.Round(mGoodsInfo.receivedAmount, 2, MidpointRounding.AwayFromZero);
                        }
                    }
                    // Total is rebuilt from list price and flavour, for example 20 × 3 + 6 = 66.
                    // The discount is whatever lies between total and received.
                    mGoodsInfo.specAmount = goodflavorprice;
                    mGoodsInfo.totalAmount = Math.Round(mGoodsInfo.salePrice * mGoodsInfo.quantity + mGoodsInfo.specAmount, 2, MidpointRounding.AwayFromZero); // 应收金额
                    mGoodsInfo.discountAmount = mGoodsInfo.totalAmount - mGoodsInfo.receivedAmount; // 优惠金额
                    goodsInfo.Add(mGoodsInfo);
                }
            }

            return goodsInfo;
        }

        /// <summary>
        /// 更新到本地，标记为已经上传
        /// </summary>
        private static void UpdateAbnormalSync(string idNew) {
            lock (ReadAllOpt._dbLock) {
                try {
                    using (var conn = ReadAllOpt.GetConnectionNew(0)) {
                        using (var context = new CashierDataContext(conn)) {
                            if (context.Connection.State == ConnectionState.Closed) {
                                context.Connection.Open();
                            }
                            HZFAbnormalPaymentRecords tradePayments = null;
                            List<HZFAbnormalPaymentRecords> matchingRecords = (from opd in context.HZFAbnormalPaymentRecords.Where(oo => oo.localId == idNew) select opd).ToList();
                            if (matchingRecords.ToList().Any()) {
                                tradePayments = matchingRecords.First();
                            }
                            if (tradePayments != null) {
                                tradePayments.lastUpdateAt = DateTime.Now;
                                context.SubmitChanges();
                            }
                        }
                    }
                }
                catch (Exception ex) {
                    _log.Error("更改上传标记HZFAbnormalPaymentRecords过程中产生异常，流水id：" + idNew, ex);
                }
            }
        }

        /// <summary>
        /// Resends, on a background thread, the stored JSON of the first abnormal-payment row with
        /// the given sale code, and stamps the row on a SUCCESS reply. Online mode is not checked
        /// here. The JSON is not rebuilt, so its amounts and times are those of the original save.
        /// </summary>
        public void ReSaveHZFAbnormalPaymentRecords(string salecode) {
            try {
                using (var conn = ReadAllOpt.GetConnectionNew(0)) {
                    using (var context = new CashierDataContext(conn)) {
                        if (context.Connection.State == ConnectionState.Closed) {
                            context.Connection.Open();
                        }
                        // Only the first match is resent if several rows share the sale code.
                        HZFAbnormalPaymentRecords tradePayments = context.HZFAbnormalPaymentRecords.Where(oo => oo.saleCode == salecode).FirstOrDefault();

                        //上传到服务器
                        Thread tread = new Thread(() => {
                            _log.DebugFormat("Thread start: '{0}'", "ReSaveHZFAbnormalPaymentRecords");
                            _log.Debug("HZFAbnormalPaymentRecords上传json=" + tradePayments.uploadJson);
                            var jsonObj = JsonUtil.JsonToJObject(PosApi.SaveSaleAbnormalRecord(tradePayments.uploadJson));
                            if ("SUCCESS".Equals((string)jsonObj["result"])) {
                                UpdateAbnormalSync(tradePayments.localId);
                            }
                            _log.DebugFormat("Thread end: '{0}'", "ReSaveHZFAbnormalPaymentRecords");
                        }) {
                            IsBackground = true
                        };
                        tread.Start();
                    }
                }
            }
            catch (Exception ex) {
                // Only errors raised while opening, querying or starting the thread reach this
                // handler. The upload itself runs after the method has returned.
                _log.Error("ReSaveHZFAbnormalPaymentRecords 执行异常", ex);
            }
        }

    }
}
