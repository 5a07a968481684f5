/*
 * Builds the checkout screen's list of recorded payments and handles cancelling one of them.
 * ShowPayLst clears the detail area and lays out one panel per payment entry in
 * CurrUserLogin.CurrHistLsPayDetailEntityInfo, and each panel's delete button is wired to
 * Btn_CancelTransaction. That handler finds the matching live entry, refuses some cases, asks for
 * confirmation and runs the reversal call for the entry's pay-type code. On success it removes the
 * entry, rebuilds the list through ShowPayLst, and updates the trade totals, the unpaid label and
 * the saved transaction state.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.driver.nfc.alipay;
using belbebex.pos.extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.SystemSetting;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;

namespace belbebex.wpos.App.Components.PosPayOut.Controller {
    public partial class NewPayOutController : IDisposable {
        #region 显示已支付
        public void ShowPayLst(int order) {
            // The matching panels are copied with ToList before any are removed, so the removal
            // loop never changes the collection it is walking. Only NewBackGroundPanel children
            // are cleared, and other controls in the detail area stay.
            foreach (NewBackGroundPanel item in _mFrmNewPayOut.frmNewPayOut1.payInfoDetail.Controls.OfType<NewBackGroundPanel>().Select(c => c).ToList()) {
                _mFrmNewPayOut.frmNewPayOut1.payInfoDetail.Controls.Remove(item);
            }


            // i counts only the panels actually drawn, so skipped entries leave no gaps in the
            // grid.
            int i = 0;
            foreach (var HistLsPayDetail in CurrUserLogin.CurrHistLsPayDetailEntityInfo) {
                // Entries whose PayType is exactly "0" are never shown, so they get no delete
                // button either.
                if (!"0".Equals(HistLsPayDetail.PayType)) {
                    NewBackGroundPanel panel = new NewBackGroundPanel();
                    // Panels form a two-column grid. With a detail area 700 wide, each panel is
                    // (700-40)/2 = 330 wide; even i sits at Left 10 and odd i at Left 340. Top is
                    // i/2*32, so rows 0 and 1 share Top 0 and rows 2 and 3 share Top 32.
                    panel.Width = (_mFrmNewPayOut.frmNewPayOut1.payInfoDetail.Width - 40) / 2;
                    panel.Height = 32;
                    if (i % 2 == 0) {
                        panel.Left = 10;
                    } else {
                        panel.Left = (_mFrmNewPayOut.frmNewPayOut1.payInfoDetail.Width - 40) / 2 + 10;
                    }
                    panel.Top = (i) / 2 * panel.Height;
                    panel.BackgroundImage = belbebex.wpos.Properties.Resources.新版结账支付方式背景;
                    panel.BackgroundImageLayout = ImageLayout.Stretch;

                    belbebex.ui.metro.Controls.MetroLabel ml = new belbebex.ui.metro.Controls.MetroLabel();
                    ml.AutoSize = true;
                    // The name label carries the PayType as its control name, and the amount label
                    // gets the same code with "2" appended.
                    ml.Name = HistLsPayDetail.PayType;
                    ml.BackColor = Color.Transparent;
                    ml.UseCustomBackColor = true;
                    ml.Text = HistLsPayDetail.PayName;
                    ml.FontSize = ui.metro.LabelFontSize.Medium;
                    ml.FontShape = ui.metro.LabelFontShape.Bold;
                    ml.UseCustomForeColor = true;
                    ml.ForeColor = Color.White;
                    ml.Height = 30;
                    ml.Left = 0;
                    ml.Top = 0;
                    panel.Controls.Add(ml);

                    belbebex.ui.metro.Controls.MetroLabel ml2 = new belbebex.ui.metro.Controls.MetroLabel();
                    ml2.AutoSize = true;
                    ml2.Name = HistLsPayDetail.PayType + "2";
                    ml2.Text = HistLsPayDetail.PayTotal.ToString("0.00");
                    ml2.FontSize = ui.metro.LabelFontSize.Medium;
                    ml2.FontShape = ui.metro.LabelFontShape.Bold;
                    ml2.UseCustomForeColor = true;
                    ml2.ForeColor = Color.White;
                    ml2.Height = 30;
                    ml2.BackColor = Color.Transparent;
                    ml2.UseCustomBackColor = true;
                    ml2.Left = 100;
                    ml2.Top = 0;
                    panel.Controls.Add(ml2);

                    belbebex.ui.metro.Controls.MetroLabel ml3 = new belbebex.ui.metro.Controls.MetroLabel();
                    ml3.AutoSize = true;
                    ml3.Name = HistLsPayDetail.PayType + "2";
                    // IsPay selects the status text: 1 means success, 2 means unknown, and any
                    // other value is shown as failure.
                    ml3.Text = HistLsPayDetail.IsPay == 1 ? "支付成功" : (HistLsPayDetail.IsPay == 2 ? "未知" : "支付失败");
                    // Success is green, with a slightly different shade when SaleEdition is 0.
                    // Unknown is cyan and failure is red.
                    ml3.ForeColor = HistLsPayDetail.IsPay == 1
                        ? CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 ? Color.FromArgb(41, 201, 41) : Color.FromArgb(43, 227, 43)
                        : (HistLsPayDetail.IsPay == 2 ? Color.FromArgb(43, 228, 224) : Color.Red);
                    ml3.FontSize = ui.metro.LabelFontSize.Medium;
                    ml3.FontShape = ui.metro.LabelFontShape.Bold;
                    ml3.UseCustomForeColor = true;
                    ml3.Height = 30;
                    ml3.BackColor = Color.Transparent;
                    ml3.UseCustomBackColor = true;
                    ml3.Left = 185;
                    ml3.Top = 0;
                    // The entry object is stored on the status label and on the button, and the
                    // cancel handler reads it back from the button's Tag.
                    ml3.Tag = HistLsPayDetail;
                    panel.Controls.Add(ml3);

                    ImageButton btn = new ImageButton();
                    btn.Size = new Size(30, 30);
                    btn.Left = 288;
                    btn.Top = 0;
                    btn.BackColor = Color.Transparent;
                    btn.UseCustomBackColor = true;
                    // The button's Name holds the PayType, which the cancel handler matches
                    // against the live list.
                    btn.Name = HistLsPayDetail.PayType;
                    btn.Tag = HistLsPayDetail;
                    btn.BackgroundImage = belbebex.wpos.Properties.Resources.新版结账信息删除;
                    // Each button gets its own subscription, but it goes away with the panel when
                    // the list is rebuilt, so rebuilding adds no duplicate handlers.
                    btn.Click += Btn_CancelTransaction;
                    btn.BackgroundImageLayout = ImageLayout.Center;
                    panel.Controls.Add(btn);

                    _mFrmNewPayOut.frmNewPayOut1.payInfoDetail.Controls.Add(panel);
                    i++;
                }
            }
        }
        #endregion


        /// <summary>
        /// 退款
        /// </summary>
        private void Btn_CancelTransaction(object sender, EventArgs e) {
            // The customer display is reset to 0.00 for both values before any check, so this
            // happens even when the cancellation is later refused or aborted.
            CustomerDisplay.CustomDisplayPayInfo("0.00", "0.00");
            ImageButton btn = sender as ImageButton;
            // The Tag holds the entry as it was when the list was drawn, and it is only used as a
            // key.
            HistLsPayDetailEntityInfo histLsPay = PosConvert.ConvertObject<HistLsPayDetailEntityInfo>(btn.Tag);
            // The live entry is found by PayType, PayTotal, IsPay and RecOrder together. If two
            // entries agree on all four fields, the first one is used. If none matches, pp stays
            // null and the refusal branch runs.
            HistLsPayDetailEntityInfo pp = CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(p => p.PayType == btn.Name && p.PayTotal == histLsPay.PayTotal && p.IsPay == histLsPay.IsPay && p.RecOrder == histLsPay.RecOrder).FirstOrDefault();

            #region 验证是恢复账单取消
            // Only applies while a recovered transaction is being paid, as flagged by the static
            // _isRecoverTransaction.
            if (FrmNewPayMeony._isRecoverTransaction && pp != null) {
                // The test is whether pp.PayType appears inside one of the listed codes. For
                // example, PayType "WX" matches the entry "WX", and then the cancellation stops
                // with a message.
                if (new[] { "MYQ", "MTTG", "WX", "HZF", "JF", "ZFB", "HYQB", "DJQ", "CRD", "MZK", "YHQ", "CKZF", "DYQ", "JHTG" }.Any(t => t.Contains(pp.PayType))) {
                    var str = $"断电流水恢复账单，线上支付不可退！";
                    FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true);
                    frm.SetInit(str, false, false);
                    frm.ShowDialog(btn.FindForm());
                    frm.Dispose();
                    return;
                }
            }
            #endregion

            // HZF, JHTG and any row whose result is unknown (IsPay 2) are refused, and the else
            // branch explains which case applied. The else branch also runs when pp is null, and
            // it keeps the default message there.
            if (pp != null && pp.PayType != "HZF" && pp.PayType != "JHTG" && pp.IsPay != 2) {
                var tipStr = $"是否取消支付方式为： {pp.PayName}， 金额：{pp.PayTotal} 元的单笔交易。如有线上支付，将发起退款！";
                FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true);
                // Only an OK result goes on to reverse and remove the entry. Any other result
                // closes the dialog and leaves the list as it is.
                frm.SetInit(tipStr, "温馨提示", "确定", "取消", true, false, false, false, 10);
                if (frm.ShowDialog(btn.FindForm()) == DialogResult.OK) {
                    NewPayOutController._log.Debug($"单笔取消：{pp.PayName}， 金额：{pp.PayTotal} 元的单笔交易。");

                    // When the code contains CRD and BankPosType is not 0, the whole reversal
                    // chain is skipped and the entry is removed directly. A CRD entry with
                    // BankPosType 0 enters the chain, matches no branch and is also removed
                    // directly. Codes that match no branch get no remote call.
                    if (!pp.PayType.Contains("CRD") || CurrUserLogin.CurrReadAllOpt.PosOptPrm.BankPosType == 0) {
                        if (pp.PayType.Contains("ZFB")) {
                            // The out trade number is passed for both trade-number arguments.
                            // Success is decided only by the returned "result" field being
                            // "SUCCESS", and the out isSuccess value is not read.
                            JObject result = JsonUtil.JsonToJObject(PosApi.AlipayRefund(pp.OutTradeNo, pp.OutTradeNo, pp.PayTotal.ToString("0.00"), out bool? isSuccess));
                            // On failure the handler returns before the entry is removed, so it
                            // stays listed and can be tried again. The same holds for every failed
                            // branch below.
                            if (!"SUCCESS".Equals((string)result["result"])) {
                                const string message = "支付宝退款失败";
                                FrmNewConfirmDialog frm2 = new FrmNewConfirmDialog(true, true);
                                frm2.SetInit(message, false, false);
                                frm2.ShowDialog(btn.FindForm());
                                return;
                            }
                        } else if (pp.PayType.Contains("WX")) {
                            JObject jobj = JsonUtil.JsonToJObject(PosApi.WxPayScanReverse(pp.OutTradeNo, 0));
                            if (!"SUCCESS".Equals((string)jobj["result"])) {
                                const string message = "微信退款失败";
                                FrmNewConfirmDialog frm2 = new FrmNewConfirmDialog(true, true);
                                frm2.SetInit(message, false, false);
                                frm2.ShowDialog(btn.FindForm());
                                return;
                            }
                        } else if (pp.PayType.Contains("HYQB")) {
                            // HYQBCancel and JFCancel report success as a bool, and false leaves
                            // the entry in place.
                            if (!HYQBCancel(btn.FindForm(), pp)) {
                                return;
                            }
                        } else if (pp.PayType.Contains("JF")) {
                            if (!JFCancel(btn.FindForm(), pp)) {
                                return;
                            }
                        } else if (pp.PayType.Contains("HZF")) {
                            try {
                                HZFRefundUponCancellation hZf = new HZFRefundUponCancellation();
                                hZf.amount = Convert.ToDecimal(pp.PayTotal.ToString());
                                hZf.createdAt = DateTime.Now;
                                hZf.errorreson = $"未发起退款操作";
                                hZf.salecode = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                                hZf.createdBy = CurrUserLogin.CurrentUserRight.CashierID.ToString();
                                hZf.tradeNo = pp.OutTradeNo;
                                hZf.type = 0;
                                // Instead of a live reversal, a cancellation record is saved with
                                // type 0. The second argument is 4 when the entry was paid through
                                // the payment-code path and 0 otherwise. Any exception is only
                                // logged, so the entry is still removed afterwards.
                                mHZFupLoad.SaveHZFRefundUponCancellation(hZf, pp.isHzfCscanBPaymenCode ? 4 : 0, _mFrmNewPayOut._retailProdInfos);
                            } catch (Exception ex) {
                                _log.Error("退单过程中出现异常", ex);
                            }
                        } else if (pp.PayType.Contains("YHQ")) {
                            //卡券回退
                            JObject jobj = JsonUtil.JsonToJObject(PosApi.backupCard(pp.YHQCode, out bool? isSuccess));
                            // Newtonsoft turns a JSON boolean true into the string "True", so
                            // either that boolean or the literal text "True" counts as success.
                            // The comparison is case-sensitive.
                            if (!"True".Equals((string)jobj["isSuccess"])) {
                                string message = $"卡券回退失败，券号为:{pp.YHQCode}";
                                FrmNewConfirmDialog frm2 = new FrmNewConfirmDialog(true, true);
                                frm2.SetInit(message, false, false);
                                frm2.ShowDialog(btn.FindForm());
                                return;
                            }
                        } else if (pp.PayType.Contains("MZK")) {
                            //面值卡回退
                            try {
                                // The reversal sends the coupon code, the entry id and the amount
                                // as strings, plus the out trade number. Both a false result and
                                // an exception show the same failure message and stop.
                                JObject jobjm = JsonUtil.JsonToJObject(PosApi.DenominationCardVerificationrefund(pp.YHQCode, pp.id + "", pp.PayTotal + "", pp.OutTradeNo, 1, out bool? isSuccess));
                                if ("True".Equals((string)jobjm["isSuccess"])) {
                                    _log.Debug($"面值卡回退成功，券号为：{pp.YHQCode}");
                                } else {
                                    _log.Debug($"面值卡回退失败，券号为：{pp.YHQCode}");
                                    string message = $"面值卡回退失败，券号为:{pp.YHQCode}";
                                    FrmNewConfirmDialog frm2 = new FrmNewConfirmDialog(true, true);
                                    frm2.SetInit(message, false, false);
                                    frm2.ShowDialog(btn.FindForm());
                                    return;
                                }
                            } catch (Exception ex) {
                                _log.Debug(ex.ToString());
                                string message = $"面值卡回退失败，券号为:{pp.YHQCode}";
                                FrmNewConfirmDialog frm2 = new FrmNewConfirmDialog(true, true);
                                frm2.SetInit(message, false, false);
                                frm2.ShowDialog(btn.FindForm());
                                return;
                            }
                        } else if (pp.PayType.Contains("MYQ")) {
                            //米雅券回退
                            try {
                                // The reversal is keyed on the current trade's LsNo and the
                                // entry's out trade number. The coupon code is used only in the
                                // log and in messages.
                                JObject jobjm = JsonUtil.JsonToJObject(PosApi.MiyaVoucherVerificationrefund(CurrUserLogin.CurrSaleTradeInfo.LsNo, pp.OutTradeNo, out bool? isSuccess));
                                if ("True".Equals((string)jobjm["isSuccess"])) {
                                    _log.Debug($"米雅券回退成功，券号为：{pp.YHQCode}");
                                } else {
                                    _log.Debug($"米雅券回退失败，券号为：{pp.YHQCode}");
                                    string message = $"米雅券回退失败，券号为:{pp.YHQCode}";
                                    FrmNewConfirmDialog frm2 = new FrmNewConfirmDialog(true, true);
                                    frm2.SetInit(message, false, false);
                                    frm2.ShowDialog(btn.FindForm());
                                    return;
                                }
                            } catch (Exception ex) {
                                _log.Debug(ex.ToString());
                                string message = $"米雅券回退失败，券号为:{pp.YHQCode}";
                                FrmNewConfirmDialog frm2 = new FrmNewConfirmDialog(true, true);
                                frm2.SetInit(message, false, false);
                                frm2.ShowDialog(btn.FindForm());
                                return;
                            }
                        } else if (pp.PayType.Contains("DYQ")) {
                            //抖音团购回退
                            try {
                                // Two levels must succeed: the outer isSuccess and then
                                // data.data.error_code converting to 0. When the inner code is not
                                // 0, its description is added to the message shown.
                                JObject jobjm = JsonUtil.JsonToJObject(PosApi.TiktokCancleCoupon(pp.belbebexChannel, pp.belbebexChannelCode, out bool? isSuccess));
                                if ("True".Equals((string)jobjm["isSuccess"])) {
                                    JObject dataJson = (JObject)((JObject)jobjm["data"])["data"];
                                    // Obj2Int is the project's conversion extension, and only a
                                    // result of 0 counts as a successful reversal.
                                    if (dataJson["error_code"].Obj2Int(1) == 0) {
                                        _log.Debug($"抖音券回退成功，券号为：{pp.YHQCode}");
                                    } else {
                                        _log.Debug($"抖音券回退失败，券号为：{pp.YHQCode}" + "原因：" + (string)dataJson["description"]);
                                        string message = $"抖音券回退失败，券号为：{pp.YHQCode}" + "原因：" + (string)dataJson["description"];
                                        FrmNewConfirmDialog frm2 = new FrmNewConfirmDialog(true, true);
                                        frm2.SetInit(message, false, false);
                                        frm2.ShowDialog(btn.FindForm());
                                        return;
                                    }
                                } else {
                                    _log.Debug($"抖音券回退失败，券号为：{pp.YHQCode}");
                                    string message = $"抖音券回退失败，券号为:{pp.YHQCode}";
                                    FrmNewConfirmDialog frm2 = new FrmNewConfirmDialog(true, true);
                                    frm2.SetInit(message, false, false);
                                    frm2.ShowDialog(btn.FindForm());
                                    return;
                                }
                            } catch (Exception ex) {
                                _log.Debug(ex.ToString());
                                string message = $"抖音券回退失败，券号为:{pp.YHQCode}";
                                FrmNewConfirmDialog frm2 = new FrmNewConfirmDialog(true, true);
                                frm2.SetInit(message, false, false);
                                frm2.ShowDialog(btn.FindForm());
                                return;
                            }
                        } else if (pp.PayType.Contains("JHTG")) {
                            //聚合团购回退
                            try {
                                string reason = "";
                                JObject jobjm = JsonUtil.JsonToJObject(PosApi.JHTGCancelCoupn(pp.belbebexChannelCode, pp.belbebexChannel, CurrUserLogin.CurrSaleTradeInfo.LsNo));
                                if ("True".Equals((string)jobjm["isSuccess"])) {
                                    JObject dataJson = (JObject)jobjm["data"];
                                    // cancelStatus is lower-cased before the comparison, so "True"
                                    // and "true" both count as success.
                                    if ("true".Equals(dataJson["cancelStatus"].ToString().ToLower())) {
                                        _log.Debug($"聚合团购券回退成功，券号为：{pp.YHQCode}");
                                    } else {
                                        reason = (string)dataJson["message"];
                                        _log.Debug($"聚合团购券回退失败，券号为：{pp.YHQCode}" + "原因：" + reason);
                                        string message = $"聚合团购券回退失败，券号为：{pp.YHQCode}" + "原因：" + reason;
                                        FrmNewConfirmDialog frm2 = new FrmNewConfirmDialog(true, true);
                                        frm2.SetInit(message, false, false);
                                        frm2.ShowDialog(btn.FindForm());
                                        return;
                                    }
                                } else {
                                    _log.Debug($"聚合团购券回退失败，券号为：{pp.YHQCode}");
                                    string message = $"聚合团购券回退失败，券号为:{pp.YHQCode}";
                                    FrmNewConfirmDialog frm2 = new FrmNewConfirmDialog(true, true);
                                    frm2.SetInit(message, false, false);
                                    frm2.ShowDialog(btn.FindForm());
                                    return;
                                }
                                // After a successful cancel, the first active product still
                                // holding this coupon code gets its coupon discount back in the
                                // totals. Products with Status 2, package, free or deleted
                                // products are left out.
                                RetailProdInfo prod = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status != 2 && !p.IsPackageRetail && !p.IsFree && !p.IsDel && p.JHTGCode == pp.YHQCode).FirstOrDefault();
                                if (prod != null) {
                                    // Example: with CoupnDsc 5, DscTotal 12 becomes 7, Total 88
                                    // becomes 93, and unpaid 20.00 becomes 25.00. The product's
                                    // coupon fields are then cleared so the discount cannot be
                                    // counted twice.
                                    CurrUserLogin.CurrSaleTradeInfo.DscTotal -= prod.CoupnDsc;
                                    CurrUserLogin.CurrSaleTradeInfo.Total += prod.CoupnDsc;
                                    // This parse relies on the unpaid label holding a decimal
                                    // number.
                                    _mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text = (Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text) + prod.CoupnDsc).ToString();
                                    prod.CoupnSalePrice = 0;
                                    prod.CoupnDsc = 0;
                                    prod.JHTGWayCode = "";
                                    prod.JHTGCode = "";
                                    // For a trade whose TradeFlag is "R", the receivable is shown
                                    // as a negative amount.
                                    _mFrmNewPayOut.frmNewPayOut1.labReceivable.Text = (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -CurrUserLogin.CurrSaleTradeInfo.Total : CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00");
                                    _mFrmNewPayOut.frmNewPayOut1.labTotalPreferences.Text = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");
                                }
                            } catch (Exception ex) {
                                _log.Debug(ex.ToString());
                                string message = $"聚合团购券回退失败，券号为:{pp.YHQCode}";
                                FrmNewConfirmDialog frm2 = new FrmNewConfirmDialog(true, true);
                                frm2.SetInit(message, false, false);
                                frm2.ShowDialog(btn.FindForm());
                                return;
                            }
                        }

                    }
                    // The entry is removed before the list is rebuilt, so its panel disappears.
                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.Remove(pp);
                    ShowPayLst(0);
                    // Only a successful entry (IsPay 1) had been counted as paid. Example:
                    // TotalPay 50 with a successful 20 becomes 30, while a failed or unknown 20
                    // leaves it at 50.
                    CurrUserLogin.CurrSaleTradeInfo.TotalPay = CurrUserLogin.CurrSaleTradeInfo.TotalPay - (pp.IsPay == 1 ? pp.PayTotal : 0);
                    // The unpaid label is read back as a decimal, increased by the same amount and
                    // copied into the pay-out box as the next amount to take.
                    _mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text = Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text) + (pp.IsPay == 1 ? pp.PayTotal : 0) + "";
                    _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text = _mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text;
                    // How the saved state is updated depends on the entry. A successful one
                    // updates the stored pay info. When an unsuccessful one was the last entry,
                    // the stored transaction is deleted by its LsNo. Otherwise only the
                    // in-progress pay info is deleted.
                    if (pp.IsPay == 1) {
                        CurrTransactionInfo.UpdatePayInfo();
                    } else if (CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count == 0) {
                        CurrTransactionInfo.DelCurrTransactionInfo(JsonUtil.DeepCopy<CurrTradeInfo>(CurrUserLogin.CurrSaleTradeInfo).LsNo);
                    } else {
                        CurrTransactionInfo.DelAfootPayInfo();
                    }
                }
                frm.Dispose();
                // Runs after the dialog closes whether it was confirmed or cancelled, but not
                // after an early return. It reads labPaymentMethod's Tag as a string, so that Tag
                // has to be set.
                neglectSmallChanges(_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString());
            } else {
                // This default message stays when no live entry matched the button.
                string str = $"此支付方式不可退！";
                // The order of the checks matters. A missing row keeps the default message, then
                // HZF wins, then unknown results, and every remaining refused case is reported as
                // group-buy.
                if (pp == null) {
                    str = $"此支付方式不可退！";
                } else if (pp.PayType == "HZF") {
                    str = "惠支付不可退！";
                } else if (pp.IsPay == 2) {
                    str = "支付结果未知不可退！";
                } else {
                    str = "聚合团购不可退！";
                }
                FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true);
                frm.SetInit(str,false,false);
                frm.ShowDialog(btn.FindForm());
                frm.Dispose();
            }
        }
    }
}
