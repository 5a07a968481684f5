/*
 * Handles three steps on the pay-out screen: turning product coupons into payment lines, recording
 * a member stored-value top-up, and repricing the sale once a member is entered. A coupon check
 * hands the coupon list to AddPayInfoAfterCouponCheck. That method adds every coupon but the last
 * as a payment and hands the last one back to its caller. VipStored finds or creates a member,
 * picks a matching store rule and calls the remote store API, then passes a success to
 * saveMemberInfo, which records the trade locally and prints on a background task. These methods
 * read and update the shared CurrUserLogin sale and session state, and the labels on
 * _mFrmNewPayOut.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.PosMember;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using System.Threading;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using static belbebex.wpos.App.Components.PosMember.Until.PosMemberUtil;

namespace belbebex.wpos.App.Components.PosPayOut.Controller
{
    public partial class NewPayOutController : IDisposable
    {
        private HistLsPayDetailEntityInfo AfterProdCouponCheck(string channel, GoodTemp goodtemp, List<string> CoupunList, HistLsPayDetailEntityInfo tmpPayInfo)
        {
            // The business component applies the coupons first, so the sale totals read below
            // already include the coupon effect.
            _posPayOutNewBc.AfterProdCouponDeal(channel, goodtemp, CoupunList, tmpPayInfo, JHTGCheckAddProdInfo);
            // For a trade flagged "R" the receivable label shows the total negated, so a total of
            // 25.00 displays as "-25.00".
            _mFrmNewPayOut.frmNewPayOut1.labReceivable.Text = (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -CurrUserLogin.CurrSaleTradeInfo.Total : CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00");
            _mFrmNewPayOut.frmNewPayOut1.labTotalPreferences.Text = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");

            decimal couponPayTotal = tmpPayInfo.PayTotal;
            return AddPayInfoAfterCouponCheck(couponPayTotal, channel, CoupunList, tmpPayInfo);
        }

        /// <summary>
        /// Builds one payment line per coupon code, each a deep copy of tmpPayInfo carrying the
        /// full couponPayTotal. Every line except the last is added at once and counted into
        /// TotalPay. The last is returned unadded for the caller to finish. With three codes, codes
        /// one and two are added and code three is returned. With an empty list, the loop never
        /// runs and a fresh, empty info is returned.
        /// </summary>
        private HistLsPayDetailEntityInfo AddPayInfoAfterCouponCheck(decimal couponPayTotal, string channelCode, List<string> couponCode, HistLsPayDetailEntityInfo tmpPayInfo)
        {
            var form = _mFrmNewPayOut.FindForm();
            HistLsPayDetailEntityInfo tmpLastInfo = new HistLsPayDetailEntityInfo();
            var count = couponCode.Count;
            for (var i = 1; i <= count; i++)
            {
                // The copy is deep so that changing YHQCode or OutTradeNo on one line cannot alter
                // tmpPayInfo or the other lines.
                var temp = tmpPayInfo.DeepCopy();
                temp.IsPay = 1;
                temp.PayTotal = couponPayTotal;
                temp.YHQCode = couponCode[i - 1];

                // The short pause moves the clock forward so that lines built in one pass get
                // different time-based OutTradeNo values.
                Thread.Sleep(3);
                // "HHmmssfff" has nine characters, and Substring(3, 6) keeps the last minute
                // digit, the seconds and the milliseconds. At 14:37:25.123 that gives "725123",
                // which is appended to the sale's LsNo.
                temp.OutTradeNo = CurrUserLogin.CurrSaleTradeInfo.LsNo + DateTime.Now.ToString("HHmmssfff").Substring(3, 6);

                temp.belbebexChannel = temp.YHQCode;
                temp.belbebexChannelCode = channelCode;
                temp.LastUpdateAt = DateTime.Now;
                var btnName = -999;

                // The last coupon is held back here: it is copied out and never reaches AddPayInfo
                // or TotalPay in this loop.
                if (i == count)
                {
                    tmpLastInfo = temp.DeepCopy();
                    continue;
                }

                AddPayInfo(ref temp, ref btnName);
                CurrUserLogin.CurrSaleTradeInfo.TotalPay += temp.PayTotal;
            }

            return tmpLastInfo;
        }

        /// <summary>
        /// 零转储付款
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="payId">支付方式编码</param>
        /// <param name="stored"></param>
        /// <returns></returns>
        private bool VipStored(Form owner, int payId, decimal stored, HistLsPayDetailEntityInfo tmpPayInfo)
        {
            var isSuccess = false;
            var posMemberUtil = new PosMemberUtil();
            // With no member on the sale, one is found or created through dialogs, which needs
            // online mode and a cloud connection. Otherwise the member already loaded on the
            // pay-out form is used. The amount cap below is checked only in this branch.
            if (CurrUserLogin.CurrSaleTradeInfo.VipID == 0)
            {
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    string msg2 = "离线模式无法进行此操作";

                    FrmNewConfirmDialog frmConfirmDialog2 = new FrmNewConfirmDialog(true, true);
                    frmConfirmDialog2.SetInit(msg2, false, false);
                    frmConfirmDialog2.ShowDialog(owner);
                    frmConfirmDialog2.Dispose();

                    return isSuccess;
                }

                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    string msg1 = "云平台链接异常，暂无法操作会员";

                    FrmNewConfirmDialog frmConfirmDialog1 = new FrmNewConfirmDialog(true, true);
                    frmConfirmDialog1.SetInit(msg1, false, false);
                    frmConfirmDialog1.ShowDialog(owner);
                    frmConfirmDialog1.Dispose();

                    return isSuccess;
                }
                if (stored > 999999.99M)
                {
                    FrmNewConfirmDialog frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                    frmConfirmDialog.SetInit("储值金额不可大于999999.99", false, false);
                    frmConfirmDialog.ShowDialog(owner);
                    frmConfirmDialog.Dispose();

                    return isSuccess;
                }

                using (var frm = new FrmNewMemberPutIn(CurrUserLogin.CurrReadAllOpt.PosOptPrm))
                {
                    // OK means an existing member was looked up, and Abort means the user chose to
                    // create one. Any other result leaves posMemberUtil as the fresh instance made
                    // above and falls through to the member check.
                    var dr = frm.ShowDialog(owner);

                    //表示返回的查询会员信息
                    if (dr == DialogResult.OK)
                    {
                        posMemberUtil = frm.Tag as PosMemberUtil;
                    }
                    else if (dr == DialogResult.Abort)//会员新建
                    {
                        // Creating a member needs GetSecretKey to succeed. If it fails, the method
                        // returns false before the create form opens.
                        if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false, owner))
                        {
                            string msg = "请先获得授权后再操作！";
                            FrmNewConfirmDialog frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                            frmConfirmDialog.SetInit(msg, false, false);
                            frmConfirmDialog.ShowDialog(owner);
                            frmConfirmDialog.Dispose();
                            return false;
                        }
                        using (var form = new FrmNewMemberCreate(""))
                        {
                            var dr1 = form.ShowDialog(owner);
                            if (dr1 == DialogResult.OK)
                            {
                                posMemberUtil = form.Tag as PosMemberUtil;
                            }
                        }
                    }
                }
            }
            else
            {
                posMemberUtil = _mFrmNewPayOut.posMemberUtil;
            }

            if (posMemberUtil != null && posMemberUtil.posMember != null)
            {
                string tradeType = string.Empty;
                string isCheck = string.Empty;
                string persent = string.Empty;


                // GetStoreRule can also fill tradeType and isCheck by ref, but this method does
                // not read them afterwards.
                List<StoreRuleDetail> spList = _posMemberBc.GetStoreRule(posMemberUtil.posMember.id, posMemberUtil.posMember.gradeid, ref tradeType, ref isCheck);
                StoreRuleDetail currPresent = null;
                if (spList != null && spList.Count > 0)
                {
                    // A rule applies if it targets the member's grade or has an empty
                    // pointedVipType. It must also be active now, or have both start and end left
                    // at DateTime.MinValue, which means it has no time window.
                    List<StoreRuleDetail> spList1 = spList.FindAll(v => v.pointedVipType == posMemberUtil.posMember.gradeid.ToString() || v.pointedVipType == "");
                    DateTime currTime = DateTime.Now;
                    List<StoreRuleDetail> spList2 = spList1.FindAll(v => (v.startTime <= currTime && v.endTime >= currTime) || (v.startTime == DateTime.MinValue && v.endTime == DateTime.MinValue)); ;
                    if (spList2 != null)
                    {
                        // The first rule in the returned order whose payLimit is at or below the
                        // stored amount wins. Later rules are never compared, even if they would
                        // give more.
                        foreach (StoreRuleDetail item in spList2)
                        {
                            if (stored >= item.payLimit)
                            {
                                currPresent = item;
                                break;
                            }
                        }
                    }
                }
                persent = string.Empty;
                if (currPresent != null)
                {
                    // With "0.##", a presentLimit of 50.00 becomes "50" and 12.50 becomes "12.5".
                    // This string goes to the API as the gift amount.
                    persent = currPresent.presentLimit.ToString("0.##");
                }

                var message = "";
                // The same second-level timestamp req is sent on the first call, the automatic
                // retry and the user retry, so all attempts share one request value.
                var req = DateTime.Now.ToString("yyyyMMddHHmmss");

                try
                {
                    // If the call throws, it is repeated once. If that also throws, message
                    // becomes "{}", which fails the success test below and leads to the manual
                    // retry dialog.
                    message = PosApi.VipStore(posMemberUtil.posMember.id.ToString(), stored.ToString(), payId.ToString(), persent, "1", req);
                }
                catch
                {
                    //断网则再次请求一次如果网络再次连接不上 则按照云端响应为空来处理
                    try
                    {
                        message = PosApi.VipStore(posMemberUtil.posMember.id.ToString(), stored.ToString(), payId.ToString(), persent, "1", req);
                    }
                    catch
                    {
                        message = "{}";
                    }
                    JObject firstJson = JsonUtil.JsonToJObject(message);
                    // This check only logs a success on the second attempt. The real handling is
                    // done by the parse of message after the try.
                    if ("SUCCESS".Equals((string)firstJson["result"]) || "TRUE".Equals(firstJson["isSuccess"]?.ToString().ToUpper()))
                    {
                        _log.Info("零转储第二次支付成功");
                    }
                }

                JObject json = JsonUtil.JsonToJObject(message);

                // The call counts as a success if "result" is "SUCCESS" or if "isSuccess" reads
                // "TRUE" in any letter case.
                if ("SUCCESS".Equals((string)json["result"]) || "TRUE".Equals(json["isSuccess"]?.ToString().ToUpper()))
                {
                    isSuccess = true;

                    JObject databody = (JObject)json["data"];

                    JObject storeHistory = (JObject)databody["storeHistory"];

                    // The gift passed to saveMemberInfo comes from the response's
                    // storeHistory.storeGift, not from the rule picked locally. A missing or
                    // non-numeric value becomes 0.
                    persent = storeHistory?["storeGift"] == null ? "" : storeHistory["storeGift"].ToString();

                    decimal d;

                    saveMemberInfo(posMemberUtil.posMember, tmpPayInfo, stored, decimal.TryParse(persent, out d) ? d : 0, databody);
                }
                else
                {
                    // The error text is read from "Message" first, then from "message", because
                    // either key may be present.
                    var msg = (string)json["Message"];

                    if (string.IsNullOrEmpty(msg))
                    {
                        msg = (string)json["message"];
                    }

                    FrmNewConfirmDialog frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                    frmConfirmDialog.SetInit(msg + "会员储值失败,是否重试？", "提示", "确定", "取消",
                        true, false, false, false, 10);

                    // If the user declines the retry, the dialog is disposed and the method
                    // returns false.
                    if (frmConfirmDialog.ShowDialog() == DialogResult.OK)
                    {
                        var result = PosApi.VipStore(posMemberUtil.posMember.id.ToString(), stored.ToString(), payId.ToString(),
                            persent, "1", req);

                        //解析返回数据
                        JObject temp = JsonUtil.JsonToJObject(result);

                        // On the user's retry, the same two fields are checked.
                        if ("SUCCESS".Equals((string)temp["result"]) || "TRUE".Equals(temp["isSuccess"]?.ToString().ToUpper()))
                        {
                            isSuccess = true;
                            JObject databody = (JObject)temp["data"];

                            JObject storeHistory = (JObject)databody["storeHistory"];

                            persent = storeHistory?["storeGift"] == null ? "" : storeHistory["storeGift"].ToString();

                            decimal d;

                            saveMemberInfo(posMemberUtil.posMember, tmpPayInfo, stored, decimal.TryParse(persent, out d) ? d : 0, databody);
                        }
                        else
                        {
                            FrmNewConfirmDialog frmConfirmDialog1 = new FrmNewConfirmDialog(true, true);
                            frmConfirmDialog1.SetInit("会员储值失败！", false, false);
                            frmConfirmDialog1.ShowDialog(owner);
                            frmConfirmDialog1.Dispose();

                            return isSuccess;
                        }
                    }

                    frmConfirmDialog.Dispose();
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// Stores the new balance from the response on posMember, appends a local VipTradeHistory
        /// and adds to the session's running top-up counters. If the local insert succeeds, it
        /// starts the receipt print on a background task.
        /// </summary>
        private void saveMemberInfo(belbebex.pos.model.cashierdb.table.PosMember posMember, HistLsPayDetailEntityInfo tmpPayInfo, decimal stored, decimal give, JObject data)
        {
            decimal payed;
            decimal pretotal;
            decimal total;

            var giftScore = string.Empty;
            var giftCouponsNames = string.Empty;
            #region 更新会员数据

            try
            {
                // If vipStore is missing or not numeric, the catch sets the balance to 0. Because
                // vipStore is read first, giftScore and giftCouponsNames then stay empty.
                posMember.vipstore = (decimal)data["vipStore"];
                giftScore = data["giftScore"] == null ? "" : data["giftScore"].ToString();
                giftCouponsNames = data["giftCouponsNames"] == null ? "" : data["giftCouponsNames"].ToString();
            }
            catch
            {
                posMember.vipstore = default(decimal);
            }

            var stopReportCRM = 0M;

            var vipTradeHistory = new VipTradeHistory();
            vipTradeHistory.localid = Guid.NewGuid().ToString();
            vipTradeHistory.cardno = posMember.vipcode;
            vipTradeHistory.vipcode = posMember.vipcode;
            vipTradeHistory.vipname = posMember.vipname;
            vipTradeHistory.payamount = stored;
            vipTradeHistory.giftamount = give;
            vipTradeHistory.storetype = "1";
            vipTradeHistory.tradedate = DateTime.Now;
            vipTradeHistory.tradetype = 3;
            vipTradeHistory.id = posMember.id;
            vipTradeHistory.makeid = CurrUserLogin.CurrentUserRight.CashierID;
            vipTradeHistory.paywaycode = tmpPayInfo.PayType;
            vipTradeHistory.createby = CurrUserLogin.CurrentUserRight.CashierCode;
            vipTradeHistory.createat = DateTime.Now;
            vipTradeHistory.lastupdateat = DateTime.Now;
            vipTradeHistory.lastupdateby = CurrUserLogin.CurrentUserRight.CashierCode;
            // These session counters rise before the local insert runs, so they grow even when
            // InsertVipTrade reports failure.
            CurrUserLogin.CurrReadAllOpt.ChuzhiTotal += stored;
            CurrUserLogin.CurrReadAllOpt.ChuzhiCount++;
            CurrUserLogin.CurrReadAllOpt.ZengsongTotal += give;

            var addFlag1 = _posMemberBc.InsertVipTrade(vipTradeHistory);
            // The updated ChuzhiCount is passed, so it already includes this top-up.
            var addFlag = _posMemberBc.AddChuZhiTotal(ServiceLocator.CurrentUser.LoginName,
                ServiceLocator.CurrentUser.LoginTime,
                stored, CurrUserLogin.CurrReadAllOpt.ChuzhiCount, 0, 0,
                give, stopReportCRM);

            _log.Debug("会员编码：" + ServiceLocator.CurrentUser.LoginName + ",时间：" + DateTime.Now + "充值金额：" + stored +
                       addFlag.ToString());

            #endregion

            #region 会员充值打印信息

            if (addFlag1)
            {
                payed = vipTradeHistory.payamount.GetValueOrDefault();
                total = posMember.vipstore.GetValueOrDefault();
                // The balance before the top-up is the new balance minus the paid and gift
                // amounts. A new balance of 350 after paying 200 with a 50 gift gives 100.
                pretotal = total - payed - vipTradeHistory.giftamount.GetValueOrDefault();


                // Printing runs off the UI thread, so the dialog flow in VipStored returns without
                // waiting for the printer.
                var taskp = new System.Threading.Tasks.Task(() =>
                    print(posMember.idcode, payed, pretotal, total, posMember.vipname, giftScore, giftCouponsNames, posMember.phone1, tmpPayInfo));
                taskp.Start();
            }
            else
            {
                _log.Debug("充值成功，本地流水保存失败");
            }
            #endregion
        }

        /// <summary>
        /// Runs on a worker task. It prints the top-up receipt, then sets the shared isJiezhang
        /// flag and _printPayments list on the session options, then calls OpenTheBox.
        /// </summary>
        private void print(string code, decimal payed, decimal pretotal, decimal total, string vipName, string giftScore, string giftCouponsNames, string vipPhone, HistLsPayDetailEntityInfo tmpPayInfo)
        {
            PosPrintController printCt = new PosPrintController();
            _log.Debug("储值成功打印小票");

            printCt.VipPrintTotal(code, payed, pretotal, total, tmpPayInfo.PayName, false, null, false, "", 0, null, vipName, false, giftScore, giftCouponsNames, vipPhone);

            CurrUserLogin.CurrReadAllOpt.isJiezhang = true;
            CurrUserLogin.CurrReadAllOpt._printPayments = new List<HistLsPayDetailEntityInfo>() { tmpPayInfo };

            printCt.OpenTheBox(false);
            _log.Debug("储值成功打印小票成功");
        }
        /// <summary>
        ///输入会员卡号重新计算支付金额
        /// </summary>
        public void recalculate(HistLsPayDetailEntityInfo tmpPayInfo, NewMemberPay _MemberPay, bool isJieZhangForm = false, bool isPayment = false)
        {

            try
            {
                decimal receivable;
                decimal payOutMeony; //这个是实际支付的时候输入的金额
                // In express payment the amounts come from the sale total and _payOut. Otherwise
                // they are parsed from the receivable label and the pay-out box, and an empty box
                // counts as 0.
                if (_isExpressPaymen)
                {
                    receivable = CurrUserLogin.CurrSaleTradeInfo.Total;
                    payOutMeony = _payOut;
                }
                else
                {
                    receivable = string.IsNullOrEmpty(_mFrmNewPayOut.frmNewPayOut1.labReceivable.Text.Trim()) ? 0 : Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.labReceivable.Text.Trim());
                    payOutMeony = string.IsNullOrEmpty(_mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text.Trim()) ? 0 : Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text.Trim());
                }

                // Entering the member who is already on the sale changes nothing, so the method
                // returns.
                if ((CurrUserLogin.CurrSaleTradeInfo.VipID != 0) && (CurrUserLogin.CurrSaleTradeInfo.VipCode == _MemberPay._posMember.vipcode))
                {
                    return;
                }

                decimal receivableOk;

                if (CurrUserLogin.CurrSaleTradeInfo.VipID != 0)
                {
                    _log.Debug("已录入会员，会员ID" + CurrUserLogin.CurrSaleTradeInfo.VipID);
                    // A different member is already on the sale, so nothing is repriced. The
                    // charge is the smaller of receivable and entered amount: receivable 100 with
                    // 80 entered gives 80.
                    receivableOk = receivable > payOutMeony ? payOutMeony : receivable;
                    _MemberPay.Tag = receivableOk;
                    var amountChangeMessage = "原支付金额为：" + receivable + "， 录入会员后支付金额为：" + receivableOk + ",  本次支付金额为：" + receivableOk;
                    CustomerDisplay.CustomDisplayOrderTotal((receivableOk).ToString("0.00"));
                    FrmNewConfirmDialog frmConfirmDialog3 = new FrmNewConfirmDialog(true, true);
                    frmConfirmDialog3.SetInit(amountChangeMessage, false, false);
                    frmConfirmDialog3.ShowDialog(_MemberPay.Visible ? _MemberPay : _mFrmNewPayOut.FindForm());
                    frmConfirmDialog3.Dispose();
                    return;
                }

                // For a scanned table order that is not a return, the member is first bound to the
                // remote order. If that fails, the message is shown and nothing is repriced.
                if (!isPayment && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && CurrUserLogin.Mstep != "退货" && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                {
                    string mesg = string.Empty;
                    if (!_posTableBc.OrderUpdateVip(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, _MemberPay._posMember.id, ref mesg))
                    {
                        FrmNewConfirmDialog frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                        frmConfirmDialog.SetInit(mesg, false, false);
                        frmConfirmDialog.ShowDialog(_MemberPay.Visible ? _MemberPay : _mFrmNewPayOut.FindForm());
                        return;
                    }
                    else
                    {
                        _posTableBc.SetPosSaleOrderInfo(CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.PosOrderId, _MemberPay._posMember.id, 0, false, false, 0);
                        CurrUserLogin.CurrSaleTradeInfo.VipID = _MemberPay._posMember.id;
                        CurrUserLogin.CurrSaleTradeInfo.VipName = _MemberPay._posMember.vipname;
                    }
                }

                Form owner = _MemberPay.Visible ? _MemberPay : _mFrmNewPayOut.FindForm();
                // AfterVIPMember and PayChange recompute the sale for the member, so
                // CurrSaleTradeInfo.Total read next is the member price.
                _posPayOutNewBc.AfterVIPMember(owner, _MemberPay._posMember, tmpPayInfo.PayType, isJieZhangForm, _mFrmNewPayOut.frmNewPayOut1.JiuCanType);



                PayChange(tmpPayInfo, _MemberPay);
                //计算会员价格后，应付金额可能变化，后续需要根据变化的金额计算实际支付金额
                _mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text = CurrUserLogin.CurrSaleTradeInfo.Total.ToString();
                decimal receivableNow = Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text.Trim());

                // If the entered amount no longer matches the new total, ignoring sign, it is
                // reset to the total. Table mode also refreshes the discount, auto-discount and
                // receivable labels.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && _mFrmNewPayOut != null && !string.IsNullOrEmpty(_mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text) &&
                    Math.Abs(Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text)) != Math.Abs(CurrUserLogin.CurrSaleTradeInfo.Total))
                {

                    _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text = CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00");
                    _mFrmNewPayOut.frmNewPayOut1.labTotalPreferences.Text = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");
                    _mFrmNewPayOut.frmNewPayOut1.labScrub.Text = (CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal == 0 ? "0.00" : CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal.ToString());
                    _mFrmNewPayOut.frmNewPayOut1.labReceivable.Text = (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -CurrUserLogin.CurrSaleTradeInfo.Total : CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00");
                }
                else if (_mFrmNewPayOut != null && !string.IsNullOrEmpty(_mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text) &&
                     Math.Abs(Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text)) != Math.Abs(CurrUserLogin.CurrSaleTradeInfo.Total))
                {

                    _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text = CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00");
                }
                // The amount charged is capped at the pay-out box. With a new total of 90 and 60
                // entered, Tag becomes 60.
                if (_mFrmNewPayOut != null && !string.IsNullOrEmpty(_mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text) && receivableNow >= Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text))
                {
                    receivableNow = Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text);
                }

                _MemberPay.Tag = receivableNow;
                // The customer display and the dialog are updated only when the amount to charge
                // differs from the receivable read at the start.
                if (receivable != receivableNow)
                {
                    var amountChangeMessage = "原支付金额为：" + receivable + "， 录入会员后支付金额为：" + receivableNow + ",  本次支付金额为：" + receivableNow;
                    CustomerDisplay.CustomDisplayOrderTotal((receivableNow).ToString("0.00"));

                    FrmNewConfirmDialog frmConfirmDialog3 = new FrmNewConfirmDialog(true, true);
                    frmConfirmDialog3.SetInit(amountChangeMessage, false, false);
                    frmConfirmDialog3.ShowDialog(_MemberPay.Visible ? _MemberPay : _mFrmNewPayOut.FindForm());
                    frmConfirmDialog3.Dispose();
                }
            }
            catch (Exception e)
            {
                _log.Error("会员重算产生异常", e);
            }
        }

        /// <summary>
        /// 清除输入区支付内容
        /// </summary>
        public void ClearPayInput(HistLsPayDetailEntityInfo tmpPayInfo)
        {
            tmpPayInfo.PayTotal = 0;
            tmpPayInfo.OriginTotal = 0;

            decimal labUnpaid = 0;
            if (Convert.ToDecimal(tmpPayInfo.ExchgRate).CompareTo(100) != 0)
            {
                try
                {
                    // On this conversion path, an unparsable unpaid label counts as 0. The direct
                    // path below has no such guard, so a bad label throws there.
                    labUnpaid = Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text.Trim());
                }
                catch
                {
                    labUnpaid = 0;
                }
                labUnpaid = CalcWBTotal(labUnpaid, tmpPayInfo.ExchgRate);
            }
            else
            {
                labUnpaid = Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text.Trim());
            }
            _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text = labUnpaid.ToString("0.00");
            _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Focus();
            _mFrmNewPayOut.frmNewPayOut1.txtPayOut.SelectAll();
        }

    }
}
