/*
 * Treats a scanned code as a quick payment and picks one of two paths from the code's shape and
 * the POS options. A code containing "WX" with at least 19 characters, when the stored-value quick
 * pay option is on, is resolved to a member and paid in full from that member's stored value
 * (HYQB). An all-digit code whose length and two-digit prefix fall in fixed ranges is paid through
 * HZF, after an optional member lookup by the same code. Both paths first check the sale state and
 * may record an added payment. They then drive the payment form instance and its finish routine,
 * and on failure or exception they undo rounding, member pricing and the added payment. All of
 * this works on the shared static sale state in CurrUserLogin and CurrTransactionInfo, so the
 * order of the restore steps matters.
 */
using log4net;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosPayOut.Controller;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.POS.POSMain;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb.table;
using belbebex.pos.ui.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QRCoder;
using belbebex.core.ai.api;
using belbebex.core.db.sqlite;
using belbebex.core.oem;
using belbebex.core.tts;
using belbebex.pos.model;
using belbebex.pos.ui;
using belbebex.pos.utils;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using JsonUtil = belbebex.pos.utils.JsonUtil;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public partial class FrmNewMainController
    {
        /// <summary>
        /// 快捷支付
        /// </summary>
        /// <param name="prodCode">条码</param>
        /// <param name="isPayMeony">是否走未付金额支付方式，用于条码上是会员码时使用，若是会员码的，使用扣除其他支付的未付金额为快捷支付金额</param> 
        /// <param name="isFasterPay">是否是快捷支付，如果是快捷支付，支付失败操作要对应修改</param>
        public bool FasterPay(string prodCode, bool isPayMeony = false, bool isShowPayMeony = false, decimal payOut = 0, bool isFasterPay = false, Form frmowner = null, bool addJHTG = false)
        {
            // Returns false whenever either path acts on the code, whether the payment succeeds,
            // fails or is refused with a message. True comes back only when the code passes
            // neither entry test, or when the stored-value lookup falls through without a message,
            // which leaves the code unconsumed.
            Form owner = frmowner;
            // Stored-value path. FasterCZPay must be on and "WX" must appear anywhere in the
            // upper-cased, untrimmed code. The trimmed code must be at least 19 characters long,
            // which also keeps the Substring(8) below inside the string.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterCZPay && prodCode.ToUpper().Contains("WX") && prodCode.Trim().Length >= 19)//储值支付扫微信支付码
            {
                // The guards run in a fixed order and each one stops at its first failure with its
                // own message. A sale whose lines are all marked deleted counts as empty.
                if (CurrUserLogin.CurrRetailProdInfo.Where(p => !p.IsDel).ToList().Count <= 0)
                {
                    WindowsControl.ShowTextWindows(owner, "请先选中商品，再使用快捷扫码支付！");
                    return false;
                }
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    WindowsControl.ShowTextWindows(owner, "离线模式无法进行快捷扫码支付");
                    return false;
                }
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    WindowsControl.ShowTextWindows(owner, "云平台连接异常，暂无法操作快捷扫码支付");
                    return false;
                }

                // Authorization is requested only on this path; the HZF path below has no such
                // step. A refused authorization ends the call before any sale state is touched.
                if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false, owner))
                {
                    WindowsControl.ShowTextWindows(owner, "请先获得授权后再操作！");
                    return false;
                }
                if (CurrUserLogin.Mstep == "退货")
                {
                    WindowsControl.ShowTextWindows(owner, "退货模式无法进行快捷扫码支付");
                    return false;
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable == true)
                {
                    WindowsControl.ShowTextWindows(owner, "后结模式无法进行快捷扫码支付");
                    return false;
                }
                if (CurrUserLogin.Mstep == "预包装")
                {
                    WindowsControl.ShowTextWindows(owner, "预包装模式无法进行快捷扫码支付");
                    return false;
                }
                // HYQB must be in the payment list and every HYQB entry must have paymentstatus 0.
                // A null list, a missing HYQB entry, or any HYQB entry with another status rejects
                // the code.
                if (CurrUserLogin.CurrReadAllOpt.PayInfoList == null || (CurrUserLogin.CurrReadAllOpt.PayInfoList != null && CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == "HYQB").FirstOrDefault() == null || CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == "HYQB" && p.paymentstatus != 0).FirstOrDefault() != null))
                {
                    WindowsControl.ShowTextWindows(owner, "储值支付不存在或已被禁用,请前往云平台确认!");
                    return false;
                }
                // The member code is the trimmed scan with its first eight characters removed, so
                // a 20-character scan leaves 12. The check call also receives the whole trimmed
                // scan.
                var VipCode = prodCode.Trim().Substring(8, prodCode.Trim().Length - 8);
                PosMemberUtil posMemberUtil = new PosMemberUtil();
                JObject jmainCkeckVipCode = JsonUtil.JsonToJObject(PosApi.CkeckVipCode(VipCode, prodCode.Trim()));
                // The check response's status is accepted under either "Result" or "result", while
                // the follow-up lookup is tested only under "result".
                if ("SUCCESS".Equals((string)jmainCkeckVipCode["Result"]) || "SUCCESS".Equals((string)jmainCkeckVipCode["result"]))
                {
                    JObject jFindVipByCode = JsonUtil.JsonToJObject(PosApi.FindVipByCondition(VipCode));
                    if ("SUCCESS".Equals((string)jFindVipByCode["result"]))
                    {
                        JObject jmainFindVipByCodedata = (JObject)jFindVipByCode["data"];
                        // Only a member whose data status is the string "0" goes on. Any other
                        // status leaves both ifs without a message or return, so control drops to
                        // the HZF entry test and may end with true.
                        if (((string)jFindVipByCode["data"]["status"]).Equals("0"))
                        {
                            posMemberUtil.posMember = DowloadBaseData.JsonToPosMember(jmainFindVipByCodedata);
                            posMemberUtil.posMemberGrade = DowloadBaseData.JsonToMemberType(jmainFindVipByCodedata);
                            // labelName is split on commas and joined again with "、", so "A,B,C"
                            // becomes "A、B、C". An empty labelName yields an empty label.
                            string[] labels = jmainFindVipByCodedata["labelName"].ToString().Split(',');
                            string lableName = "";
                            foreach (string label in labels)
                            {
                                if (string.IsNullOrEmpty(lableName))
                                {
                                    lableName = label;
                                }
                                else
                                {
                                    lableName = lableName + "、" + label;
                                }
                            }
                            posMemberUtil.posMemberLable = lableName;

                            #region 是否展示会员窗体
                            // A desk or serial number is required before paying when the option
                            // asks for one, none is set yet, and Business is "1". This runs before
                            // any sale state changes here, so cancelling leaves the sale as it
                            // was.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum != (int)PosConstIsNeedDeskNum.不显示 && string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNo) && CurrUserLogin.Business == "1")
                            {
                                using (FrmNewNumPutIn fNum = new FrmNewNumPutIn(4))
                                {
                                    if (fNum.ShowDialog(owner) == DialogResult.OK)
                                    {
                                        String deskStr = fNum.Tag as String;
                                        // The number pad hands back its entry through Tag.
                                        CurrUserLogin.CurrSaleTradeInfo.DeskNo = deskStr;
                                    }
                                    else
                                    {
                                        // The cancel prompt depends on SerialMode: 1, 2 and 3 each
                                        // have their own wording, and any other value keeps the
                                        // default text.
                                        string inputMessageStr = "请先录入序号";
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                                        {
                                            inputMessageStr = "请输入序号";
                                        }
                                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                                        {
                                            inputMessageStr = "请输入桌台";
                                        }
                                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                                        {
                                            inputMessageStr = "请输入取餐号";
                                        }
                                        WindowsControl.ShowTextWindows(owner, inputMessageStr);
                                        return false;
                                    }
                                }
                            }
                            #endregion

                            // Deep copy of the sale lines taken before the member is applied, so
                            // that a failed payment can put the pre-member prices back.
                            List<RetailProdInfo> memberRetailProdInfo = CurrUserLogin.CurrRetailProdInfo.DeepCopy();

                            bool hasVipCode = false;
                            string str = string.Empty;
                            // The sale's current member fields are saved because they are
                            // overwritten below whether or not a member was already attached. The
                            // failure paths write them back.
                            long vipID = CurrUserLogin.CurrSaleTradeInfo.VipID;
                            string vipCode = CurrUserLogin.CurrSaleTradeInfo.VipCode;
                            string vipName = CurrUserLogin.CurrSaleTradeInfo.VipName;
                            // Member pricing is applied only when the sale has no member yet.
                            // AfterVIPMember fills str with the member button text, and a
                            // non-empty str later marks that this path added the member and must
                            // cancel it on failure.
                            if (CurrUserLogin.CurrSaleTradeInfo.VipID == 0)
                            {
                                AfterVIPMember(posMemberUtil, ref str, ref hasVipCode);
                                _topLeftView1.btnVip.BtnText = str;
                                // The commodity view may be absent, hence the null check before
                                // its button is updated.
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _newCommodity != null)
                                {
                                    _newCommodity.btnVip.BtnText = str;
                                }
                            }

                            // With addJHTG, AddJHTGPayWhenFastPay records a payment first and its
                            // amount becomes TotalPay, so the quick payment covers only the rest.
                            decimal jHTGAmount = 0;
                            if (addJHTG)
                            {
                                jHTGAmount = AddJHTGPayWhenFastPay();
                                CurrUserLogin.CurrSaleTradeInfo.TotalPay = jHTGAmount;
                            }

                            // The form is fetched through GetInstance rather than constructed. On
                            // this path it is used only to select the payment and run its finish
                            // routine.
                            FrmNewPayMeony mFrmMask = FrmNewPayMeony.GetInstance(false, false, this, false);
                            // Lets the catch block tell an exception raised after a completed
                            // payment, for example in SettlementRefresh, from one raised before
                            // it, so that a finished sale is not rolled back.
                            bool paid = false;
                            try
                            {
                                #region 储值会员，方法正常支付出
                                // The member found from the scan replaces the sale's member fields
                                // even when another member was attached; the saved values restore
                                // them on failure.
                                CurrUserLogin.CurrSaleTradeInfo.VipID = posMemberUtil.posMember.id;
                                CurrUserLogin.CurrSaleTradeInfo.VipCode = posMemberUtil.posMember.vipcode;
                                CurrUserLogin.CurrSaleTradeInfo.VipName = posMemberUtil.posMember.vipname;
                                mFrmMask.posMemberUtil = posMemberUtil;
                                #region 支付赋值
                                // Set_1 receives the full-size layout value, and HYQB then becomes
                                // the current payment so that the finish call charges stored
                                // value.
                                mFrmMask.Set_1((int)PosConstSetSize.均分全部原大小);
                                mFrmMask.GetPayInfo("HYQB");
                                #endregion
                                #region 抹零处理
                                // Under the new rounding rule, the HYQB entry's rounding is
                                // applied to the sale and the form's small-change handling runs
                                // for it. PaymentRoundReset undoes this on failure.
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == (int)PosParamSaleRoundRangeParam.新系统规则)
                                {
                                    var paymet = CurrUserLogin.CurrReadAllOpt.PayInfoList.Where(pay => !pay.isdeleted && pay.paymentcode == "HYQB").FirstOrDefault();
                                    PosCalculate.PaymentRound(paymet);
                                    mFrmMask._payOutNewController.neglectSmallChanges(paymet.paymentcode);
                                }

                                #endregion

                                // The amount sent to the finish routine is the sale total, minus
                                // the added payment when one was made. For example, Total 100 with
                                // an added 30 gives 70.
                                var buttonValue = CurrUserLogin.CurrSaleTradeInfo.Total;
                                if (addJHTG && jHTGAmount > 0)
                                {
                                    buttonValue = buttonValue - jHTGAmount;
                                }

                                // Short-circuiting means the finish routine runs at most once: for
                                // the commercial edition here, or for the catering edition in the
                                // next test. On any other SaleEdition both tests fail and the
                                // failure branch runs without a payment attempt.
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == (int)PosConstSaleEdition.商用版 && mFrmMask.BtnFinishClick(buttonValue, true, owner, prodCode.Trim(), isPayMeony, "", false, false, null, false))
                                {
                                    paid = true;
                                    SettlementRefresh();
                                    // On success the settlement view is refreshed before the
                                    // completion message is shown.
                                    WindowsControl.ShowTextWindows(owner, "本单储值支付扫码,快捷支付完成");
                                }
                                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == (int)PosConstSaleEdition.餐饮版 && mFrmMask.BtnFinishClick(buttonValue, true, owner, prodCode.Trim(), isPayMeony, "", false, false, null, false))
                                {
                                    paid = true;
                                    SettlementRefresh();
                                    WindowsControl.ShowTextWindows(owner, "本单储值支付扫码,快捷支付完成");
                                }
                                else
                                {
                                    // Restore order: rounding is reset, the pre-member lines go
                                    // back, and a member added here is cancelled with its button
                                    // text reset. The saved member fields are then written back,
                                    // the added payment is dropped, and the grid is redrawn last
                                    // so it shows the restored state.
                                    PosCalculate.PaymentRoundReset();
                                    CurrUserLogin.CurrRetailProdInfo = memberRetailProdInfo;
                                    if (!string.IsNullOrEmpty(str))
                                    {
                                        CancelVIPMember(false, null, false, false, false);
                                        _topLeftView1.btnVip.BtnText = "录入会员";

                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == (int)PosConstSaleEdition.餐饮版 && _newCommodity != null)
                                        {
                                            _newCommodity.btnVip.BtnText = "录入会员";
                                        }
                                    }
                                    CurrUserLogin.CurrSaleTradeInfo.VipID = vipID;
                                    CurrUserLogin.CurrSaleTradeInfo.VipCode = vipCode;
                                    CurrUserLogin.CurrSaleTradeInfo.VipName = vipName;
                                    if (addJHTG && jHTGAmount > 0)
                                    {
                                        // Clear empties the whole pay-detail list, which removes
                                        // every recorded payment line along with the added one,
                                        // and TotalPay returns to 0.
                                        CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
                                        CurrUserLogin.CurrSaleTradeInfo.TotalPay = 0;
                                    }
                                    RefreshBodyData();
                                    WindowsControl.ShowTextWindows(owner, "本单快捷支付失败，请重新选择支付！");
                                }

                                // Success and failure both end here with false, so the scan is not
                                // handled any further.
                                return false;
                                #endregion
                            }
                            catch (Exception ex)
                            {
                                // An exception is logged and, unless the payment had already
                                // finished, the sale is put back as in the failure branch above;
                                // the scan counts as handled.
                                _log.Debug("点击快捷支付按钮出现问题", ex);
                                if (paid)
                                {
                                    return false;
                                }
                                // Same restore sequence as the failure branch, run in the same
                                // order.
                                PosCalculate.PaymentRoundReset();
                                CurrUserLogin.CurrRetailProdInfo = memberRetailProdInfo;
                                if (!string.IsNullOrEmpty(str))
                                {
                                    CancelVIPMember(false, null, false, false, false);
                                    _topLeftView1.btnVip.BtnText = "录入会员";

                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == (int)PosConstSaleEdition.餐饮版 && _newCommodity != null)
                                    {
                                        _newCommodity.btnVip.BtnText = "录入会员";
                                    }
                                }
                                CurrUserLogin.CurrSaleTradeInfo.VipID = vipID;
                                CurrUserLogin.CurrSaleTradeInfo.VipCode = vipCode;
                                CurrUserLogin.CurrSaleTradeInfo.VipName = vipName;
                                if (addJHTG && jHTGAmount > 0)
                                {
                                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
                                    CurrUserLogin.CurrSaleTradeInfo.TotalPay = 0;
                                }
                                RefreshBodyData();
                                WindowsControl.ShowTextWindows(owner, "本单快捷支付失败，请重新选择支付！");
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // When the member lookup fails, the message shown comes from the
                        // code-check response. If that message is empty, no dialog appears and
                        // control drops to the HZF entry test.
                        string errormes = (string)jmainCkeckVipCode["message"];
                        if (!string.IsNullOrEmpty(errormes))
                        {
                            FrmHelper.ShowOkDialog(owner, errormes, false);
                            return false;
                        }
                    }

                }
                else
                {
                    // A failed code check shows its message in a text window. With no message it
                    // also falls through.
                    string hyqberrormes = (string)jmainCkeckVipCode["message"];
                    if (!string.IsNullOrEmpty(hyqberrormes))
                    {
                        WindowsControl.ShowTextWindows(owner, hyqberrormes);
                        return false;
                    }
                }
            }
            // HZF path. The code must be digits only, and either the HZF quick pay option or
            // isPayMeony must be set. An empty code fails the pattern, and any code containing
            // "WX" fails it as well.
            if (Regex.IsMatch(prodCode, @"^\d+$") && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPay || isPayMeony))
            {
                // Accepted shapes are: length 18 with prefix 51; length 18 with prefix 10 to 15;
                // length 16 to 24 with prefix 25 to 30; or length 19 with prefix 62 or more. Each
                // shape tests the length before the two-digit prefix is read, so Substring(0, 2)
                // never sees a short string. For example, an 18-digit code starting with 13
                // matches, while a 17-digit code starting with 13 falls through to true.
                if ((prodCode.Length >= 16 && prodCode.Length == 18 && Convert.ToInt32(prodCode.Substring(0, 2)) == 51) || ((prodCode.Length == 18 && Convert.ToInt32(prodCode.Substring(0, 2)) >= 10 && Convert.ToInt32(prodCode.Substring(0, 2)) <= 15) || (prodCode.Length >= 16 && prodCode.Length <= 24 && Convert.ToInt32(prodCode.Substring(0, 2)) >= 25 && Convert.ToInt32(prodCode.Substring(0, 2)) <= 30) || (prodCode.Length == 19 && Convert.ToInt32(prodCode.Substring(0, 2)) >= 62)))
                {
                    // These guards mirror the stored-value path, with two differences: there is no
                    // cloud-connection or authorization check, and post-settlement mode is allowed
                    // when TableFastCollectmoney is on.
                    if (CurrUserLogin.CurrRetailProdInfo.Where(p => !p.IsDel).ToList().Count <= 0)
                    {
                        WindowsControl.ShowTextWindows(owner, "请先选中商品，再使用快捷扫码支付！");
                        return false;
                    }
                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                    {
                        WindowsControl.ShowTextWindows(owner, "离线模式无法进行快捷扫码支付");
                        return false;
                    }
                    if (CurrUserLogin.Mstep == "退货")
                    {
                        WindowsControl.ShowTextWindows(owner, "退货模式无法进行快捷扫码支付");
                        return false;
                    }
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable == true && CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableFastCollectmoney == false)
                    {
                        WindowsControl.ShowTextWindows(owner, "后结模式无法进行快捷扫码支付");
                        return false;
                    }
                    if (CurrUserLogin.Mstep == "预包装")
                    {
                        WindowsControl.ShowTextWindows(owner, "预包装模式无法进行快捷扫码支付");
                        return false;
                    }
                    // Same enablement rule as for HYQB: at least one HZF entry must exist and
                    // every HZF entry must have status 0.
                    if (CurrUserLogin.CurrReadAllOpt.PayInfoList == null || (CurrUserLogin.CurrReadAllOpt.PayInfoList != null && CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == "HZF").FirstOrDefault() == null || CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == "HZF" && p.paymentstatus != 0).FirstOrDefault() != null))
                    {
                        WindowsControl.ShowTextWindows(owner, "该支付方式不存在或已被禁用,请前往云平台确认!");
                        return false;
                    }
                    // The added payment is recorded before the member lookup, so member pricing
                    // and the stored-value test below both see the raised TotalPay.
                    decimal jHTGAmount = 0;
                    if (addJHTG)
                    {
                        jHTGAmount = AddJHTGPayWhenFastPay();
                        CurrUserLogin.CurrSaleTradeInfo.TotalPay = jHTGAmount;
                    }
                    // These stay at their defaults unless the member lookup below succeeds.
                    // useRetailProdInfo is assigned in the same block as uesrId, so a non-empty
                    // uesrId implies that a saved copy of the lines exists.
                    var isMemberAccepted = false;
                    decimal VipStore = 0;
                    string uesrId = string.Empty;
                    List<RetailProdInfo> useRetailProdInfo = null;
                    PosMemberUtil posMemberUtil = new PosMemberUtil();
                    #region 是否显示会员窗体
                    // The scan is looked up as a member only when the lookup option is not off and
                    // the sale has no member yet.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPayIsFindVIP != ((int)PosConstFasterHZFPayIsFindVIP.否) && CurrUserLogin.CurrSaleTradeInfo.VipID <= 0)
                    {
                        JObject jmain = JsonUtil.JsonToJObject(PosApi.getVipByAuthCode(prodCode.Trim()));

                        JObject jmainFindVipByCodedata = null;
                        // If the response data is not an object, the cast fails, the error is
                        // logged and the data stays null, which skips the member block.
                        try
                        {
                            jmainFindVipByCodedata = (JObject)jmain["data"];
                        }
                        catch (Exception ex)
                        {
                            _log.Error("FasterPay", ex);
                            jmainFindVipByCodedata = null;
                        }
                        if ((bool)jmain["isSuccess"] && jmainFindVipByCodedata != null)
                        {
                            posMemberUtil.posMember = (posMemberUtil.posMember = DowloadBaseData.JsonToPosMember(jmainFindVipByCodedata));

                            posMemberUtil.posMemberGrade = DowloadBaseData.JsonToMemberType(jmainFindVipByCodedata);
                            // The member's grade also becomes the sale's VipType.
                            CurrUserLogin.CurrSaleTradeInfo.VipType = posMemberUtil.posMemberGrade;

                            // The payer id is passed to the finish routine. A non-empty value also
                            // tells the failure path that this call's lookup attached the member.
                            uesrId = (string)jmainFindVipByCodedata["payUserId"];

                            #region 显示会员窗体
                            bool hasVipCode = false;
                            string str = string.Empty;
                            // The total and lines are saved before pricing, so the prompt can show
                            // both amounts and a refusal can restore the lines.
                            decimal TempTotal = CurrUserLogin.CurrSaleTradeInfo.Total;
                            useRetailProdInfo = CurrUserLogin.CurrRetailProdInfo.DeepCopy();//实现深克隆
                            // Member pricing is applied only while no payment line has been
                            // recorded; otherwise the member is identified but the prices stay as
                            // they are.
                            if (CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count <= 0)
                            {
                                AfterVIPMember(posMemberUtil, ref str, ref hasVipCode);
                            }
                            #endregion
                            isMemberAccepted = true;
                            // With the prompt option on, the cashier is asked only when member
                            // pricing changed the total. Declining restores the saved lines,
                            // cancels the member, and isMemberAccepted is cleared so stored value is not
                            // chosen.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPayIsFindVIP == (int)PosConstFasterHZFPayIsFindVIP.有提示)
                            {


                                if (TempTotal != CurrUserLogin.CurrSaleTradeInfo.Total)
                                {
                                    using (FrmCustomDialog frm = new FrmCustomDialog("支付码识别为会员：" + CurrUserLogin.CurrSaleTradeInfo.VipName + "\r\n" + "原支付金额为：" + TempTotal.ToString() + "元" + "\r\n" + "录入会员后支付金额为：" + CurrUserLogin.CurrSaleTradeInfo.Total.ToString() + "元", "温馨提示", "使用会员", "不使用会员", ""))
                                    {
                                        frm.StartPosition = FormStartPosition.CenterScreen;
                                        if (frm.ShowDialog(owner) == DialogResult.OK)
                                        {
                                            // Accepting stores the member in CurrTransactionInfo,
                                            // which the form setup below prefers over the local
                                            // object.
                                            CurrTransactionInfo.CurrPosMemberUtil = posMemberUtil;
                                        }
                                        else
                                        {
                                            isMemberAccepted = false;
                                            CurrUserLogin.CurrRetailProdInfo = useRetailProdInfo;//快捷支付不要录入会员，应该恢复到原来操作环境;
                                            CancelVIPMember(false, null, false, false, false);
                                            RefreshBodyData();
                                        }
                                    }
                                }
                            }
                            #region 储值余额计算
                            // The spendable stored value is the member balance clamped at zero,
                            // minus the deposit from the response. For example, a balance of 100
                            // with deposit 30 gives 70. A negative or missing balance counts as 0,
                            // and an absent, empty or unparsable deposit also counts as 0.
                            decimal vipstore = 0;
                            if (posMemberUtil != null && posMemberUtil.posMember != null)
                            {
                                vipstore = posMemberUtil.posMember.vipstore.GetValueOrDefault();
                                vipstore = vipstore > 0 ? vipstore : 0;
                            }
                            decimal deposit = 0;
                            try
                            {
                                deposit = jmainFindVipByCodedata["deposit"] != null && !string.IsNullOrEmpty(jmainFindVipByCodedata["deposit"].ToString()) ? (decimal)jmainFindVipByCodedata["deposit"] : 0;
                            }
                            catch
                            {
                                deposit = 0;
                            }


                            VipStore = vipstore - deposit;
                            #endregion
                        }
                    }
                    // The stock check comes after member pricing and before the desk prompt. Any
                    // shortage stops the payment and shows the text it returns.
                    if (!VerifyStockQuantityGlobal(out string appendMessage))
                    {
                        WindowsControl.ShowTextWindows(owner, appendMessage);
                        return false;
                    }
                    #endregion
                    // The sale header and lines are logged here before rounding, and the same pair
                    // is logged again after rounding.
                    _log.Debug("快捷支付当前销售信息:" + JsonUtil.ObjectToJson(CurrUserLogin.CurrSaleTradeInfo, "yyyy-MM-dd HH:mm:ss"));
                    _log.Debug("快捷支付当前销售明细信息:" + JsonUtil.ObjectToJson(CurrUserLogin.CurrRetailProdInfo, "yyyy-MM-dd HH:mm:ss"));
                    #region 是否展示会员窗体
                    // Same desk-number step as the stored-value path, including the SerialMode
                    // wording when the pad is cancelled.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum != (int)PosConstIsNeedDeskNum.不显示 && string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNo) && CurrUserLogin.Business == "1")
                    {
                        using (FrmNewNumPutIn fNum = new FrmNewNumPutIn(4))
                        {
                            if (fNum.ShowDialog(owner) == DialogResult.OK)
                            {
                                String deskStr = fNum.Tag as String;
                                CurrUserLogin.CurrSaleTradeInfo.DeskNo = deskStr;
                            }
                            else
                            {
                                string inputMessageStr = "请先录入序号";
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                                {
                                    inputMessageStr = "请输入序号";
                                }
                                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                                {
                                    inputMessageStr = "请输入桌台";
                                }
                                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                                {
                                    inputMessageStr = "请输入取餐号";
                                }
                                WindowsControl.ShowTextWindows(owner, inputMessageStr);
                                return false;
                            }
                        }
                    }
                    #endregion
                    // The same form instance as on the stored-value path, used here for payment
                    // selection and the finish call.
                    FrmNewPayMeony mFrmMask = FrmNewPayMeony.GetInstance(false, false, this, false);
                    try
                    {
                        #region 支付赋值
                        // The form's member is chosen in order: first the transaction's stored
                        // member if it has a positive id, then the member found from this scan,
                        // otherwise an empty util. A sale without a member always gets an empty
                        // one. The second form below repeats the same choice.
                        if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                        {
                            if (CurrTransactionInfo.CurrPosMemberUtil != null && CurrTransactionInfo.CurrPosMemberUtil.posMember != null && CurrTransactionInfo.CurrPosMemberUtil.posMember.id > 0)
                            {
                                mFrmMask.posMemberUtil = CurrTransactionInfo.CurrPosMemberUtil;
                            }
                            else if (posMemberUtil != null && posMemberUtil.posMember != null && posMemberUtil.posMember.id > 0)
                            {
                                mFrmMask.posMemberUtil = posMemberUtil;
                            }
                            else
                            {
                                mFrmMask.posMemberUtil = new PosMemberUtil();
                            }

                        }
                        else
                        {
                            mFrmMask.posMemberUtil = new PosMemberUtil();
                        }
                        mFrmMask.Set_1((int)PosConstSetSize.均分全部原大小);
                        // Stored value is chosen only when the member was accepted, StoredPayFirst
                        // is on, and the spendable balance covers the unpaid amount, which already
                        // excludes the added amount. For example, with VipStore 70, Total 60 and TotalPay 0, the
                        // result is 10 >= 0, so HYQB is used. Otherwise HZF is used.
                        if (isMemberAccepted && VipStore > 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.StoredPayFirst && (VipStore - (CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay)) >= 0)
                        {
                            //5.将当前支付方式选择为指定的支付方式
                            mFrmMask.GetPayInfo("HYQB");
                        }
                        else
                        {
                            mFrmMask.GetPayInfo("HZF");
                        }
                        #endregion

                        #region 抹零处理

                        // Under the new rounding rule, rounding is applied from the enabled HZF
                        // payment entry, and the result is logged for comparison with the earlier
                        // snapshot.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == (int)PosParamSaleRoundRangeParam.新系统规则)
                        {

                            PosCalculate.PaymentRound(CurrUserLogin.CurrReadAllOpt.PayInfoList.Where(pay => !pay.isdeleted && pay.paymentcode == "HZF").FirstOrDefault());
                            _log.Debug("快捷支付支付方式抹零后销售信息:" + JsonUtil.ObjectToJson(CurrUserLogin.CurrSaleTradeInfo, "yyyy-MM-dd HH:mm:ss"));
                            _log.Debug("快捷支付支付方式抹零后销售明细信息:" + JsonUtil.ObjectToJson(CurrUserLogin.CurrRetailProdInfo, "yyyy-MM-dd HH:mm:ss"));
                        }

                        #endregion
                        // The base amount with isPayMeony is the unpaid rest, Total minus
                        // TotalPay, negated when TradeFlag is "R"; otherwise it is the full Total.
                        // With an added payment it becomes Total minus that amount regardless of
                        // isPayMeony. For example, Total 100 and TotalPay 30 with isPayMeony give
                        // 70, or -70 when TradeFlag is "R".
                        decimal buttonValue = isPayMeony ? ((CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -1 : 1) * (CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay)) : CurrUserLogin.CurrSaleTradeInfo.Total;
                        if (addJHTG && jHTGAmount > 0)
                        {
                            buttonValue = CurrUserLogin.CurrSaleTradeInfo.Total - jHTGAmount;
                        }
                        //快捷支付理论上应该将未付金额折算成应付进行支付，但是要求快捷支付时能够录入支付金额，故做此特殊处理
                        //暂时设置两条规则，1. 未付金额 大于 录入金额 2.录入金额不为0  即采纳结账页面录入的payOut作为本次支付金额，录入金额小于未付金额时，获取的找零不变
                        _log.Debug("快捷支付,未付款金额:" + buttonValue + ",结账页录入金额:" + payOut + ",isPayMeony:" + isPayMeony);
                        // A nonzero payOut that is smaller in magnitude than the base replaces it;
                        // otherwise the base stays. For example, with a base of 80, payOut 50
                        // sends 50, while payOut 100 or 0 sends 80.
                        buttonValue = Math.Abs(payOut) > 0 && Math.Abs(payOut) < Math.Abs(buttonValue) ? payOut : buttonValue;
                        _log.Debug("快捷支付,未付款金额:" + buttonValue);
                        // Unlike the stored-value path, this call passes the payer id, passes
                        // isPayMeony twice, and ends with true. As before, at most one finish call
                        // runs, and other editions go straight to the failure branch.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == (int)PosConstSaleEdition.商用版 && mFrmMask.BtnFinishClick(buttonValue, true, owner, prodCode.Trim(), isPayMeony, uesrId, isPayMeony, false, null, true))
                        {
                            // SettlementRefresh may have no handler, so it is null-checked before
                            // it is invoked.
                            if (SettlementRefresh != null)//结算UI取消暗屏，用暗屏表示结算成功
                            {
                                SettlementRefresh();
                            }
                            WindowsControl.ShowTextWindows(owner, "本单惠支付扫码,快捷支付完成");
                        }
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == (int)PosConstSaleEdition.餐饮版 && mFrmMask.BtnFinishClick(buttonValue, true, owner, prodCode.Trim(), isPayMeony, uesrId, isPayMeony, false, null, true))
                        {
                            if (SettlementRefresh != null)//结算UI取消暗屏，用暗屏表示结算成功
                            {
                                SettlementRefresh();
                            }
                            WindowsControl.ShowTextWindows(owner, "本单惠支付扫码,快捷支付完成");
                        }
                        else
                        {
                            #region 2020.6.23 play1.0版 若是会员码支付时，快捷支付失败支付码，停留在录入会员界面
                            // Failure handling starts by undoing rounding. If this call's lookup
                            // attached a member, the saved lines are restored, that member is
                            // cancelled and the grid is redrawn.
                            PosCalculate.PaymentRoundReset();
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPayIsFindVIP != ((int)PosConstFasterHZFPayIsFindVIP.否) && !string.IsNullOrEmpty(uesrId))
                            {
                                //vip存在多次支付时，清楚会员信息，使用正常的快捷支付还原界面
                                CurrUserLogin.CurrRetailProdInfo = useRetailProdInfo;//快捷支付不要录入会员，应该恢复到原来操作环境;
                                CancelVIPMember(false, null, false, false, false);
                                RefreshBodyData();
                            }
                            else
                            {
                                // Otherwise, for a call without isPayMeony whose form still holds
                                // a member, SetVipInfo is raised with that member's id and the
                                // grid is refreshed. SetVipInfo may have no subscriber, hence the
                                // null-conditional call.
                                if (!isPayMeony && mFrmMask.posMemberUtil != null && mFrmMask.posMemberUtil.posMember != null)
                                {
                                    SetVipInfo?.Invoke(mFrmMask.posMemberUtil.posMember.id);
                                    RefreshBodyData();
                                }
                            }

                            #endregion

                            #region 刷新界面
                            // When the caller sets isShowPayMeony and some pay-detail line has
                            // IsPay 2, the full payment form is opened with HZF preselected to
                            // continue the payment. Otherwise the failure is reported.
                            if (isShowPayMeony && CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(x => x.IsPay == 2).Count() > 0)
                            {
                                DialogResult dialogResult = DialogResult.Cancel;
                                FrmNewPayMeony mFrmMask2 = null;
                                try
                                {
                                    // This instance is fetched with true as its second argument,
                                    // unlike the finish-only instance above, and it is set up with
                                    // the history trade infos.
                                    mFrmMask2 = FrmNewPayMeony.GetInstance(false, true, this, false);
                                    // If the form belongs to another thread, the setup and
                                    // ShowDialog are marshalled to it with Invoke. Invoke waits
                                    // for the delegate, so dialogResult is set before it is read
                                    // below.
                                    if (mFrmMask2.InvokeRequired)
                                    {
                                        _log.Info("FrmNewPayMeony窗体跨线程调用");
                                        mFrmMask2.Invoke(new MethodInvoker(() =>
                                        {
                                            if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                                            {
                                                if (CurrTransactionInfo.CurrPosMemberUtil != null && CurrTransactionInfo.CurrPosMemberUtil.posMember != null && CurrTransactionInfo.CurrPosMemberUtil.posMember.id > 0)
                                                {
                                                    mFrmMask2.posMemberUtil = CurrTransactionInfo.CurrPosMemberUtil;
                                                }
                                                else if (posMemberUtil != null && posMemberUtil.posMember != null && posMemberUtil.posMember.id > 0)
                                                {
                                                    mFrmMask2.posMemberUtil = posMemberUtil;
                                                }
                                                else
                                                {
                                                    mFrmMask2.posMemberUtil = new PosMemberUtil();
                                                }

                                            }
                                            else
                                            {
                                                mFrmMask2.posMemberUtil = new PosMemberUtil();
                                            }
                                            mFrmMask2.TradeInfos = CurrTransactionInfo.HistoryTradeInfos;
                                            mFrmMask2._payOutNewController.SelectCurrentPayment("HZF");
                                            mFrmMask2._payOutNewController.neglectSmallChanges("HZF");
                                            dialogResult = mFrmMask2.ShowDialog(owner);
                                        }));
                                    }
                                    else
                                    {
                                        _log.Info("FrmNewPayMeony窗体主线程调用");
                                        if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                                        {
                                            if (CurrTransactionInfo.CurrPosMemberUtil != null && CurrTransactionInfo.CurrPosMemberUtil.posMember != null && CurrTransactionInfo.CurrPosMemberUtil.posMember.id > 0)
                                            {
                                                mFrmMask2.posMemberUtil = CurrTransactionInfo.CurrPosMemberUtil;
                                            }
                                            else if (posMemberUtil != null && posMemberUtil.posMember != null && posMemberUtil.posMember.id > 0)
                                            {
                                                mFrmMask2.posMemberUtil = posMemberUtil;
                                            }
                                            else
                                            {
                                                mFrmMask2.posMemberUtil = new PosMemberUtil();
                                            }

                                        }
                                        else
                                        {
                                            mFrmMask2.posMemberUtil = new PosMemberUtil();
                                        }
                                        mFrmMask2.TradeInfos = CurrTransactionInfo.HistoryTradeInfos;
                                        mFrmMask2._payOutNewController.SelectCurrentPayment("HZF");
                                        mFrmMask2._payOutNewController.neglectSmallChanges("HZF");
                                        dialogResult = mFrmMask2.ShowDialog(owner);
                                    }
                                }
                                catch (Exception ex2)
                                {
                                    // Any exception while preparing or showing the form is logged,
                                    // and the form is fetched again with true as its last
                                    // argument, then set up and shown the same way. An exception
                                    // in this retry is caught by the outer handler.
                                    _log.Error("FrmNewPayMeony窗体遇到异常，重新创建FrmNewPayMeony窗体", ex2);
                                    mFrmMask2 = FrmNewPayMeony.GetInstance(false, true, this, true);
                                    if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                                    {
                                        if (CurrTransactionInfo.CurrPosMemberUtil != null && CurrTransactionInfo.CurrPosMemberUtil.posMember != null && CurrTransactionInfo.CurrPosMemberUtil.posMember.id > 0)
                                        {
                                            mFrmMask2.posMemberUtil = CurrTransactionInfo.CurrPosMemberUtil;
                                        }
                                        else if (posMemberUtil != null && posMemberUtil.posMember != null && posMemberUtil.posMember.id > 0)
                                        {
                                            mFrmMask2.posMemberUtil = posMemberUtil;
                                        }
                                        else
                                        {
                                            mFrmMask2.posMemberUtil = new PosMemberUtil();
                                        }

                                    }
                                    else
                                    {
                                        mFrmMask2.posMemberUtil = new PosMemberUtil();
                                    }
                                    mFrmMask2.TradeInfos = CurrTransactionInfo.HistoryTradeInfos;
                                    mFrmMask2._payOutNewController.SelectCurrentPayment("HZF");
                                    mFrmMask2._payOutNewController.neglectSmallChanges("HZF");
                                    dialogResult = mFrmMask2.ShowDialog(owner);
                                }
                                // Retry from the dialog resets the trade data along with the list
                                // and commodity views. SettlementRefresh then runs whatever the
                                // dialog returned.
                                if (dialogResult == DialogResult.Retry)
                                {
                                    PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrNewRetailListProdView, CurrUserLogin.NewCommodity);
                                }
                                if (SettlementRefresh != null)//结算UI取消暗屏，用暗屏表示结算成功
                                {
                                    SettlementRefresh();
                                }
                            }
                            else
                            {
                                // isFasterPay suppresses only the failure message; the added
                                // payment is still dropped below.
                                if (!isFasterPay)
                                { 
                                WindowsControl.ShowTextWindows(owner, "本单快捷支付失败，请重新选择支付！");
                                }
                                
                                if (addJHTG && jHTGAmount > 0)
                                {
                                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
                                    CurrUserLogin.CurrSaleTradeInfo.TotalPay = 0;
                                }
                            }
                            #endregion
                        }
                        // Every outcome of this path ends with false.
                        return false;
                    }
                    catch (Exception ex)
                    {
                        // An exception is logged, rounding and the added payment are undone, and
                        // the scan counts as handled.
                        _log.Error("点击快捷支付按钮出现问题", ex);
                        PosCalculate.PaymentRoundReset();
                        if (addJHTG && jHTGAmount > 0)
                        {
                            CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
                            CurrUserLogin.CurrSaleTradeInfo.TotalPay = 0;
                        }
                        RefreshBodyData();
                        // As in the failure branch, isFasterPay hides only the message, and the
                        // undo steps above always run.
                        if (!isFasterPay)
                        {
                            WindowsControl.ShowTextWindows(owner, "本单快捷支付失败，请重新选择支付！");
                        }
                        return false;
                    }
                }
            }
            // Reached only when the code passes neither entry test, or when the stored-value path
            // fell through without a message.
            return true;
        }
    }
}
