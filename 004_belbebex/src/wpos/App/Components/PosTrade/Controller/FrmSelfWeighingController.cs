/*
 * Runs the self-weighing checkout screen. Scanned goods are added to the shared current retail
 * list, and each change reprices the whole list through wipe-out resets, promotions and totals.
 * The screen and customer displays are then refreshed. When Alipay NFC is enabled, the order is
 * pushed to the reader and a background task polls for a pay code. All methods read and change the
 * same sale through CurrUserLogin (retail lines, sale trade info, payment rows), and AddProd and
 * AfterVIPMember both funnel into UpdatePlu. GetPayInfo builds a payment row for AddPayInfo to
 * append, SaveSaleInfo persists, prints and resets the trade, and VoicePrompt plays sounds on
 * separate background threads.
 */
using belbebex.core.diagnostics;
using belbebex.core.tts.api;
using belbebex.pos.driver.nfc.alipay;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.Models;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.wpos.Service.melnolia.Cache;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using belbebex.wpos.App.Components.FrmCommonUtil;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    /// <summary>
    /// 称重称量界面
    /// </summary>
    public class FrmSelfWeighingController
    {
        #region 声明
        public Action<string> AutoUpdate;

        /// <summary>
        /// 当前零售信息
        /// </summary>
        private List<RetailProdInfo> _retailProdInfo => CurrUserLogin.CurrRetailProdInfo;

        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmSelfWeighingController));

        /// <summary>
        /// 商品交易业务
        /// </summary>
        private TradeProdBC _tradeProdBc = TradeProdBC.Instance;

        /// <summary>
        /// Used only by SaveSaleInfo for receipt printing and the trade-finished broadcasts.
        /// </summary>
        private PosPayOutNewBC _posPayOutNewBc = new PosPayOutNewBC();
        /// <summary>
        /// Reusable buffer for the goods list sent to the NFC reader; UpdatePlu clears and rebuilds
        /// it on every call, so it never holds lines from an earlier pricing pass.
        /// </summary>
        private List<goods> listgooods = new List<goods>();
        /// <summary>
        /// Source for the currently running AliNFCPay poll loop. UpdatePlu cancels and nulls it
        /// before deciding whether to start a new loop, so it stays null when no branch restarts
        /// polling.
        /// </summary>
        public CancellationTokenSource _cts = new CancellationTokenSource();
        #endregion
        #region 公有方法

        /// <summary>
        /// 添加商品
        /// </summary>
        public RetailProdInfo AddProd(GoodTemp goodTemp, bool isnew = false, Form ownerForm = null)
        {
            int newStatus = 0;

            // The trade business singleton builds the retail line from the goods and returns it,
            // or null when it does not produce one; only a non-null line is repriced.
            RetailProdInfo p = _tradeProdBc.AddEntity(1, goodTemp, "", isnew, 0, 0, ref newStatus);
            if (p != null)
            {
                _log.Debug("点击了商品之后，UpdatePlu准备执行");
                // isPrompt is true here so that promotion prompts raised during a click can show
                // over ownerForm.
                UpdatePlu(p, false, "", true, ownerForm);
                _log.Debug("点击了商品之后，UpdatePlu执行完成");
            }
            else
            {
                _log.Debug("点击了商品之后，p是个null");
            }

            // Null means nothing was added and nothing was recomputed, so callers must check
            // before using the line.
            return p;
        }

        /// <summary>
        /// 相关价格计算
        /// </summary>
        public void UpdatePlu(RetailProdInfo currRetail, bool notNeedPromotion = false, string selectedRetailLocalId = "",
                    bool isPrompt = false, Form ownerForm = null, bool isJieZhangForm = false, bool islimitPromotion = false)
        {
            // With no line, totals, displays and the NFC offer are all left as they were.
            if (currRetail == null)
            {
                return;
            }
            string retailLocalId = string.Empty;
            if (currRetail != null)
            {
                retailLocalId = currRetail.RetailLocalId;

            }
            // A non-empty selectedRetailLocalId only changes which line the result display focuses
            // on; pricing still runs around currRetail. For example, passing "A12" shows line A12
            // even if another line triggered the pass.
            retailLocalId = string.IsNullOrEmpty(selectedRetailLocalId) ? retailLocalId : selectedRetailLocalId;

            // Both wipe-out adjustments are cleared before promotions so the promotion engine
            // works on amounts without them; they are applied again right after the promotion
            // step.
            PosCalculate.BarcodeSingleWipeOutAmountReset(_retailProdInfo);//先恢复金额
            PosCalculate.SingleWipeOutAmountReset(_retailProdInfo);//先恢复金额

            // This path skips the full DoPromotion and reruns only the quantity and whole-order
            // steps, and the member flag comes from VipName being non-empty. AfterVIPMember uses
            // it for its final refresh after removing lines.
            if (notNeedPromotion)
            {
                PromotionUtil.Instance.DoQuantity(currRetail, _retailProdInfo, CurrUserLogin.CurrSaleTradeInfo.VipType, false);
                PromotionUtil.Instance.DoWhole(_retailProdInfo, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), CurrUserLogin.CurrSaleTradeInfo.VipType);
            }
            else
            {
                // Full promotion pass over every line, which may prompt the cashier over ownerForm
                // when isPrompt is true.
                PromotionUtil.Instance.DoPromotion(_retailProdInfo, currRetail, CurrUserLogin.CurrSaleTradeInfo.VipType, false, null, false, true, isPrompt, ownerForm, isJieZhangForm, islimitPromotion);
            }

            PosCalculate.BarcodeSingleWipeOutAmount(_retailProdInfo);
            PosCalculate.SingleWipeOutAmount(_retailProdInfo);

            PosCalculate.ShowSelfWeighingResult(retailLocalId);

            // CalTotal must run before the NFC block, because that block reads
            // CurrSaleTradeInfo.Total both for the reader amount and for the comparison with the
            // last pushed total.
            PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo,true);
            _log.Debug("准备修改按钮金额值:" + CurrUserLogin.CurrSaleTradeInfo.Total.ToString());

            // NFC offers are pushed only when Ali NFC is enabled, HZFPaymentMethod is not 1, and
            // IsLaunchTable is false; otherwise the reader and poll loop are left untouched.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CanUseAliNFC && CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod != 1 && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                listgooods.Clear();
                foreach (RetailProdInfo item in _retailProdInfo)
                {
                    // Deleted lines are skipped, and lines flagged IsPackageRetail are skipped
                    // too, so a package reaches the reader once through its own line rather than
                    // through its parts.
                    if (!item.IsDel)
                    {
                        goods Q = new goods();
                        if (!item.IsPackageRetail)
                        {
                            if (item.IsPackage)
                            {
                                // For a package line, the barcode comes from the configured
                                // package catalogue, looked up by GoodsId, instead of from the
                                // line itself.
                                Package package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(v => v.id == item.GoodsId).FirstOrDefault();
                                if (package != null)
                                {
                                    Q.outGoodsId = string.IsNullOrEmpty(package.barCode) ? "" : package.barCode;
                                }
                                else
                                {
                                    Q.outGoodsId = "";
                                }
                            }
                            else
                            {
                                Q.outGoodsId = string.IsNullOrEmpty(item.BarCode) ? "" : item.BarCode;
                            }
                            // When no barcode is found, the merchant's numeric goods id is used,
                            // so a line with an empty barcode and GoodsId 1024 is sent as "1024".
                            if (string.IsNullOrEmpty(Q.outGoodsId))
                            {
                                Q.outGoodsId = item.GoodsId.ToString();//商户自己的商品ID
                            }
                            Q.title = item.GoodsName;
                            // The price is the line's actual sale price after the promotion and
                            // wipe-out steps above.
                            Q.price = item.SalePriceActual.ToString();//清算后价格
                            Q.quantity = item.Quantity.ToString();
                            Q.innerGoodsId = item.GoodsCode;
                            listgooods.Add(Q);
                        }
                    }
                }
                // Stops any earlier polling loop before a new card offer starts; AliNFCPay checks
                // the source it started with, so the cancel ends it.
                if (_cts != null)
                {
                    _cts.Cancel();
                    _cts.Dispose();
                    _cts = null;
                }
                string goodsJson = JsonUtil.ObjectToJson(listgooods, "yyyy-MM-dd HH:mm:ss");
                // NfcFirstPayAmount holds the total last pushed to the reader, and 0 means nothing
                // has been pushed. For example, the first scan at 12.50 takes this branch; a
                // second item bringing the total to 20.00 takes the changed-total branch; and a
                // repricing that leaves 20.00 only restarts polling. A total of 0 with a stored 0
                // and lines present still lands here, not in the zero-total branch.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.NfcFirstPayAmount == 0 && _retailProdInfo.Count > 0)
                {
                    AbcpInvoker.AbcpStartService(CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00"), CurrUserLogin.CurrSaleTradeInfo.LsNo, goodsJson, true, true);
                    _cts = new CancellationTokenSource();
                    Task.Factory.StartNew(AliNFCPay, _cts.Token).LogExceptions();
                }
                else if (CurrUserLogin.CurrSaleTradeInfo.Total == 0)
                {
                    // A zero total pushes the amount without goods and with both flags false, and
                    // starts no poll loop.
                    AbcpInvoker.AbcpStartService(CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00"), CurrUserLogin.CurrSaleTradeInfo.LsNo, null, false, false);
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.NfcFirstPayAmount != CurrUserLogin.CurrSaleTradeInfo.Total && _retailProdInfo.Count > 0)
                {
                    AbcpInvoker.AbcpStartService(CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00"), CurrUserLogin.CurrSaleTradeInfo.LsNo, goodsJson, true, false);
                    _cts = new CancellationTokenSource();
                    Task.Factory.StartNew(AliNFCPay, _cts.Token).LogExceptions();
                }
                else if (_retailProdInfo.Count > 0)
                {
                    // Unchanged nonzero total: the offer on the reader stays, so only polling
                    // starts again.
                    _cts = new CancellationTokenSource();
                    Task.Factory.StartNew(AliNFCPay, _cts.Token).LogExceptions();
                }
                // Recorded on every pass through the NFC block, so the next call compares against
                // this pass's total.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.NfcFirstPayAmount = CurrUserLogin.CurrSaleTradeInfo.Total;
            }
            //修改前客显相关字段
            _tradeProdBc.UpdateDoubleScreenInformation();
            // Refreshes the self-payment panel after the double-screen fields have been updated.
            PosCalculate.ShowSelfPayment();
        }
        /// <summary>
        /// Background poll for a pay code read by the NFC reader, checking every 100 ms until its
        /// token source is cancelled or one code has been handed to the UI.
        /// </summary>
        private void AliNFCPay()
        {
            _log.DebugFormat("AliNFCPay Thread start: '{0}'", "AliNFCPay");
            CancellationTokenSource cts = _cts;
            while (cts != null && !cts.IsCancellationRequested)
            {
                if (!string.IsNullOrEmpty(AbcpInvoker.AbcpPayCode))
                {
                    // A code is acted on only while the self-payment control's form is the active
                    // form; otherwise the loop keeps waiting and checks again.
                    if (CurrUserLogin.SelfPayment != null && CurrUserLogin.SelfPayment.FindForm() == Form.ActiveForm)
                    {
                        string barcode = AbcpInvoker.AbcpPayCode;
                        // The code is copied into a local before the hand-off, and BeginInvoke
                        // runs ScanCodePay on the UI thread that owns the control without blocking
                        // this poll thread.
                        CurrUserLogin.SelfPayment.BeginInvoke(new ThreadStart(() =>
                        {
                            CurrUserLogin.SelfPayment.ScanCodePay(barcode, CurrUserLogin.SelfPayment.FindForm());
                        }));
                        // Exits after a single hand-off, so each loop delivers at most one pay
                        // code; a later UpdatePlu has to start a new loop.
                        break;
                    }
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 会员操作
        /// </summary>
        /// <param name="mPosMemberUtil"></param>
        /// <param name="isVip"></param>
        /// <param name="ownerForm"></param>
        public void AfterVIPMember(PosMemberUtil mPosMemberUtil, bool isVip, Form ownerForm)
        {
            //非第一次会员操作
            SetVipInfoToSaleTradeInfo(isVip, mPosMemberUtil);

            // Collects the lines that AfterVIPDealGoods places in it, so they are removed only
            // after the repricing loop has finished.
            List<RetailProdInfo> frees = new List<RetailProdInfo>();
            // Lines with Status 2 are not repriced. FindAll gives a separate list, so changes
            // UpdatePlu makes to the retail list do not break this enumeration.
            foreach (var p in _retailProdInfo.FindAll(v => v.Status != 2))
            {
                //会员处理下商品价格
                PosCalculate.AfterVIPDealGoods(p, _retailProdInfo, mPosMemberUtil, frees, isVip);

                // isRetailAftMem is raised only around each per-line UpdatePlu and lowered
                // straight after, so pricing outside this loop never sees it set.
                CurrUserLogin.CurrReadAllOpt.isRetailAftMem = true;
                UpdatePlu(p, false, "", false, ownerForm);
                CurrUserLogin.CurrReadAllOpt.isRetailAftMem = false;
            }

            foreach (var free in frees)
            {
                // A package's component lines are also removed, matched by the package's
                // DetailLocalCode and each component's goods id. When no match is found, Remove
                // gets null and simply returns false.
                _retailProdInfo.Remove(free);
                if (free.IsPackage)
                {
                    foreach (var mm in free.GoodTemps)
                    {
                        _retailProdInfo.Remove(_retailProdInfo.FindAll(p => p.DetailLocalCode == free.DetailLocalCode && p.GoodsId == mm.Id).FirstOrDefault());
                    }
                }
            }

            // After removals, one more promotion-free pass on the last non-deleted line refreshes
            // totals and displays, and shows that line. Nothing runs when every line has been
            // removed.
            if (_retailProdInfo.Count > 0)
            {
                var p = _retailProdInfo.FindAll(x => !x.IsDel).LastOrDefault();
                if (p != null)
                {
                    UpdatePlu(p, true, "", false, ownerForm);//展示小票明细最后一个商品
                }
            }
        }

        /// <summary>
        /// 会员操作后根据是否有会员重新设置交易数据
        /// </summary>
        private void SetVipInfoToSaleTradeInfo(bool isVip, PosMemberUtil posMemberUtil)
        {
            // A member sets CustType "2" and copies id, code, name, grade and phone from the
            // member record. No member sets CustType "0", blanks the contact fields and resets
            // VipType to a fresh grade object.
            if (isVip)
            {
                //会员信息
                CurrUserLogin.CurrSaleTradeInfo.CustType = "2";
                CurrUserLogin.CurrSaleTradeInfo.VipID = posMemberUtil.posMember.id;
                CurrUserLogin.CurrSaleTradeInfo.VipCode = posMemberUtil.posMember.vipcode;
                CurrUserLogin.CurrSaleTradeInfo.VipName = posMemberUtil.posMember.vipname;
                CurrUserLogin.CurrSaleTradeInfo.VipType = posMemberUtil.posMemberGrade;
                CurrUserLogin.CurrSaleTradeInfo.MobilePhone = posMemberUtil.posMember.phone1;
                CurrUserLogin.CurrSaleTradeInfo.PayVipId = posMemberUtil.posMember.id;
            }
            else
            {
                CurrUserLogin.CurrSaleTradeInfo.CustType = "0";
                CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
                CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
                CurrUserLogin.CurrSaleTradeInfo.VipName = "";
                CurrUserLogin.CurrSaleTradeInfo.Address = "";
                CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
                CurrUserLogin.CurrSaleTradeInfo.PhoneNo = "";
                CurrUserLogin.CurrSaleTradeInfo.VipType = new PosMemberGrade();
            }
        }

        /// <summary>
        /// 获取支付信息
        /// </summary>
        /// <param name="payCode"></param>
        public HistLsPayDetailEntityInfo GetPayInfo(string payCode)
        {
            HistLsPayDetailEntityInfo tempPay = new HistLsPayDetailEntityInfo();
            // Takes the first configured payment method with this code; an unknown code makes the
            // method return null.
            PosPayment model = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == payCode).FirstOrDefault();
            if (model != null)
            {
                // 9999 is only an initial order; AddPayInfo replaces RecOrder with the row's
                // position when it appends the copy.
                tempPay.RecOrder = 9999;
                tempPay.id = model.id;
                tempPay.PayType = model.paymentcode;
                tempPay.IsBalance = false;
                tempPay.PayName = model.paymentname;
                tempPay.IsChange = model.tochange;
                tempPay.IsByHand = false;
                tempPay.IsGetCode = model.IsGetCode;
                tempPay.ExchgRate = Convert.ToDecimal(model.currencyrate);
                tempPay.NoDsc = model.Nodsc;
                tempPay.IsNeedInsert = true;
                // Config values are converted here: currencyrate to decimal and isscore to
                // boolean, while isvoucher counts as a voucher only when it equals 1.
                tempPay.IsScore = Convert.ToBoolean(model.isscore);
                tempPay.IsPay = 0;
                tempPay.PayTotal = 0;
                if (model.isvoucher == 1)
                {
                    tempPay.isvoucher = true;
                }
                else
                {
                    tempPay.isvoucher = false;
                }

            }
            else
            {
                tempPay = null;
            }
            return tempPay;
        }

        /// <summary>
        /// 添加支付信息
        /// </summary>
        /// <param name="tempPay"></param>
        public void AddPayInfo(HistLsPayDetailEntityInfo tempPay)
        {
            //1、存在付款金额（>0）
            //2、存在付款金额（=0）业务也存在
            //3、存在付款金额（=0）业务不存在
            if (tempPay.PayTotal == 0 && CurrUserLogin.CurrHistLsPayDetailEntityInfo != null && CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count > 0
                    && CurrUserLogin.CurrSaleTradeInfo.PaymentTotalAmount == 0)
            {
                // A zero-amount row is dropped when rows already exist and nothing has been paid
                // yet. The first row is accepted even at zero, and a zero row is also accepted
                // once PaymentTotalAmount is nonzero.
                return;
            }

            // A deep copy is stored, so later changes to the caller's tempPay do not alter the
            // recorded row.
            var hlPayDetail = JsonUtil.DeepCopy(tempPay);
            // RecOrder is the 1-based position in the list, so with two existing rows the new one
            // gets 3.
            hlPayDetail.RecOrder = CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count + 1;
            hlPayDetail.IsNeedInsert = true;
            // An IsPay of 2 is kept as it is; every other value is recorded as 1.
            hlPayDetail.IsPay = hlPayDetail.IsPay == 2 ? hlPayDetail.IsPay : 1;
            CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(hlPayDetail);

            //会员积分兑换成功，记录当次交易信息
            if (tempPay.PayType == "HYQB")
            {
                // For HYQB payments, deep copies of the sale header and retail lines are saved, so
                // the recorded transaction does not follow later edits to the live trade.
                CurrTransactionInfo.AddTransactionInfo(JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo), JsonUtil.DeepCopy(CurrUserLogin.CurrRetailProdInfo), tempPay, "交易", true);
            }
        }

        /// <summary>
        /// 保存销售信息
        /// </summary>
        /// <param name="posMemberUtil"></param>
        /// <param name="payCodeNew"></param>
        public void SaveSaleInfo(Form owner, PosMemberUtil posMemberUtil, string payCodeNew)
        {
            // Printing, the completion broadcast and the trade reset run only when saving
            // succeeds, and the reset comes last. On failure, a dialog is shown and the current
            // trade is left intact so it can be retried.
            if (PosCalculate.SaveSaleInfo(0, CurrUserLogin.CurrRetailProdInfo, posMemberUtil, CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable, "", 1, owner))
            {
                //打印小票,生成待上传文件
                _posPayOutNewBc.PayOutPrintAndBroadcast(owner, false, null);

                //调用交易完成广播
                _posPayOutNewBc.PayOutBroadcast(owner, payCodeNew, CurrUserLogin.Mstep);

                //交易数据处理
                PosCalculate.TradeDataReset(false, true, CurrUserLogin.SelfProdView, CurrUserLogin.SelfPayment);
            }
            else
            {
                FrmHelper.ShowOkDialog(owner, "交易失败，请重试");
            }
        }

        /// <summary>
        /// 语音播报
        /// </summary>
        public void VoicePrompt(string voiceContent, string voicePath, Form ownerForm)
        {
            // Mode 1 plays a sound file whose path is the working directory with voicePath
            // appended as-is, so voicePath must carry its own leading separator. Any mode other
            // than 1 or 2 plays nothing.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType == 1)
            {
                ClsMci clsMci = new ClsMci();
                Thread voiceThrea = new Thread(new ThreadStart(() =>
                {
                    _log.DebugFormat("Thread start: '{0}'", "VoicePrompt Play");
                    clsMci.Play(Directory.GetCurrentDirectory() + voicePath, 1);
                    _log.DebugFormat("Thread end: '{0}'", "VoicePrompt Play");
                }));
                // Each prompt gets its own STA background thread, so playback never blocks the
                // caller and does not keep the process alive on exit.
                voiceThrea.SetApartmentState(ApartmentState.STA);
                voiceThrea.IsBackground = true;
                voiceThrea.Start();
            }
            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType == 2)
            {//使用默认语音包
                Thread voiceThrea = new Thread(new ThreadStart(() =>
                {
                    _log.DebugFormat("Thread start: '{0}'", "VoicePrompt Play");
                    try
                    {
                        if (Tts.Init(0, 100, 0))
                        {
                            // Pending speech is cancelled first, so a new prompt replaces any
                            // earlier one still queued instead of waiting behind it.
                            Tts.CancelAll();

                            Tts.SpeakAsync(voiceContent);
                        }
                        else
                        {
                            WindowsControl.ShowTextWindows(ownerForm, "未检测微软语音合成，无法播放语音！");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged here because an exception escaping this thread would
                        // not reach the caller.
                        _log.Error("TTS语音包播放异常", ex);
                    }
                    _log.DebugFormat("Thread end: '{0}'", "VoicePrompt Play");
                }));
                voiceThrea.SetApartmentState(ApartmentState.STA);
                voiceThrea.IsBackground = true;
                voiceThrea.Start();
            }
        }
        #endregion
    }
}
