/*
 * Switches the checkout screen between sale and return mode, and handles entering, showing,
 * leaving and refunding a member card. All of it works through shared state: `CurrUserLogin.Mstep`
 * holds the mode text, `CurrSaleTradeInfo` holds the bill and member fields, `_retailProdInfo` is
 * the cart list, and `posMemberUtil` and `_isPreVip` hold the current member.
 * `btnReturnProd_Click` moves `Mstep` from "交易" to "退货" or back. On the way it releases stock
 * locks and, when `PosCalculate.CanOtherFun(false)` is false, deletes the cart both remotely and
 * locally. `btnVip_Click` either opens the member entry dialog or shows the current member,
 * depending on `VipID` and the button text. Every member path ends by refreshing the body data so
 * prices follow the member state.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.cds.master;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.Interfaces;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.POSMain;
using belbebex.wpos.App.POS.PosMember;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using belbebex.pos.ui.Controls;

namespace belbebex.wpos.App.POS
{
    public partial class FrmNewFreshMain : UserControl
    {
        /// <summary>
        /// Puts the bill label back into sale style and reruns the payment and last-order
        /// refreshes. `LsNo` must have at least four characters, or `Substring` throws.
        /// </summary>
        public void setini()
        {
            topLeftView1.BtnBillNumberForeColor = this.billNumberForeColor;
            // Only the last four characters of the bill number are shown; for example an `LsNo`
            // ending in "...20017" is shown as "0017".
            topLeftView1.labBillNumberText = "交易单号： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
            ExpressPayment();
            RefreshLastOrderInformation();
        }

        #region 对外方法块

        /// <summary>
        /// 退货按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnReturnProd_Click(object sender, EventArgs e)
        {
            // Every exception in the handler is logged and swallowed so the screen stays usable.
            // State already changed before the exception, such as `Mstep` or the cart, is not
            // rolled back.
            try
            {
                _log.Debug("FormNewFreshMain 页面点击了【退货】按钮");
                //退菜退货权限
                if (!_frmMainController.CurrCashier.GetCashierRight(AuthorityRight.tuicai, true, this.FindForm()))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                    return;
                }
                //外卖模式下无法设置退菜模式
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                {
                    if (CurrUserLogin.Business == "1")
                    {
                        string str = "外卖模式下无法进行退菜操作！";
                        FrmNewConfirmDialog formConfirm = new FrmNewConfirmDialog(true, true, false);
                        formConfirm.SetInit(str, false, false);
                        formConfirm.ShowDialog(this.FindForm());
                        formConfirm.Dispose();
                    }
                    else
                    {
                        string str = "外送模式下无法进行退菜操作！";
                        FrmNewConfirmDialog formConfirm = new FrmNewConfirmDialog(true, true, false);
                        formConfirm.SetInit(str, false, false);
                        formConfirm.ShowDialog(this.FindForm());
                        formConfirm.Dispose();
                    }

                    return;
                }
                // `Mstep` drives the toggle: "交易" enters return mode, "退货" leaves it, and "预包装"
                // only shows a refusal. Any other value makes the click do nothing.
                if (CurrUserLogin.Mstep == "交易")  //销售模式时点击退货按钮显示退货状态
                {
                    //判断是否有商品，如果有商品，询问是否要清空所有商品，进入退货模式（或单品退货）
                    bool flag = false;
                    // `flag` decides whether to go on. An empty cart goes straight on; a non-empty
                    // one must hold no voucher-added lines, and the cashier must confirm.
                    if (_retailProdInfo.Count > 0)
                    {
                        //如果是前置核销的数据不能退货
                        var list = _retailProdInfo.FindAll(p => !string.IsNullOrEmpty(p.JHTGCode) && !p.IsDel);
                        if (list.Count != 0) //说明有前置的数据
                        {
                            WindowsControl.ShowTextWindows(this.FindForm(), "列表中含有前置核销券添加的商品，请完成此单交易后退货。");
                            return;
                        }
                        FrmNewConfirmDialog formConfirm = new FrmNewConfirmDialog(true, true, false);
                        formConfirm.SetInit("已存在已点商品，您是否确认进入退货模式", "提示", "确定", "取消", true, false, false, false, 10);
                        // Any dialog result other than OK leaves `flag` false, so the screen stays
                        // in sale mode with the cart unchanged.
                        if (DialogResult.OK == formConfirm.ShowDialog(this.FindForm()))
                            flag = true;
                    }
                    else
                    {
                        flag = true;
                    }
                    if (flag)
                    {
                        //1.选择退货原因
                        using (FrmNewGiveBackReason frmNewGiveBackReason = new FrmNewGiveBackReason())
                        {
                            frmNewGiveBackReason.SetInit(1);
                            // Every mode change happens inside this block, so cancelling the
                            // reason dialog leaves the sale untouched.
                            if (DialogResult.OK == frmNewGiveBackReason.ShowDialog(this.FindForm()))
                            {
                                WindowsControl.ShowTextWindows(this.FindForm(), "开始进入退货状态");
                                SetRefundBtnText("退出退货");
                                // The chosen reason travels in the dialog's `Tag`. If `Tag` is not
                                // a `GiveBackReason`, the cast yields null and the text reason
                                // keeps its old value.
                                CurrUserLogin.CurrSaleTradeInfo.RetreatReason = frmNewGiveBackReason.Tag as GiveBackReason;
                                if (CurrUserLogin.CurrSaleTradeInfo.RetreatReason != null)
                                    CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring = CurrUserLogin.CurrSaleTradeInfo.RetreatReason.reason;

                                //在清单不为空的情况下，退掉的商品都要进行解锁库存
                                if (_retailProdInfo.Count > 0)
                                {
                                    // Only non-deleted lines choose which `PosStackList` entries
                                    // are touched; stack entries for goods not in the cart keep
                                    // their locks.
                                    int[] goodsIds = _retailProdInfo.FindAll(item => !item.IsDel).Select(x => x.GoodsId).ToArray();
                                    var decPosStackSells = CurrUserLogin.CurrReadAllOpt.PosStackList.Where(x => goodsIds.Contains(x.goodsid)).ToList();
                                    if (decPosStackSells != null && decPosStackSells.Count() > 0)
                                    {
                                        List<string> ids = new List<string>();
                                        List<decimal> sellClearNumbers = new List<decimal>();
                                        (from stack in decPosStackSells
                                         join retail in _retailProdInfo on stack.goodsid equals retail.GoodsId
                                         select new { s = stack, r = retail })
                                            .ToList().ForEach(x =>
                                            {
                                                x.s.lockquantity -= x.r.Quantity;
                                                ids.Add(x.s.goodsid.ToString());
                                                sellClearNumbers.Add(x.s.quantity);
                                            });
                                        // The goods buttons are refreshed with each goods id and
                                        // its stack `quantity`, not with the reduced lock value.
                                        newClassification1.UpdateGoodsBtnBatch(ids, sellClearNumbers);
                                    }
                                }
                                //点退货的时候需要将本地和后台的清单清掉，退货模式不可以退后台数据
                                if (!PosCalculate.CanOtherFun(false))
                                {
                                    try
                                    {
                                        if (_retailProdInfo.Count > 0)
                                        {
                                            // The lines must still be in the list here, because
                                            // the delete call takes the list itself along with the
                                            // bill number, member id and table id.
                                            PosCalculate.SaveDelete_Detail(_retailProdInfo, 7, CurrUserLogin.CurrSaleTradeInfo.LsNo,
                                                CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId, false);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed remote delete is only logged; the local list is
                                        // still cleared below.
                                        _log.Error("清空数据传入后台发生故障：", ex);
                                    }


                                    // Clearing after the remote call keeps the lines available to
                                    // it; `UpdatePlu(false)` then redraws the now empty cart.
                                    _retailProdInfo.Clear();
                                    UpdatePlu(false);

                                }
                                // `Mstep` "退货" and `TradeFlag` "R" are set together.
                                // `OutofReturnProd` sets them back as a pair to "交易" and "T".
                                CurrUserLogin.Mstep = "退货";
                                CurrUserLogin.CurrSaleTradeInfo.TradeFlag = "R";

                                TradeProdBC.WritePosLog("进行商品退货", "100");
                                // The red bill label and the "退货单号" prefix mark the return mode
                                // visually; `OutofReturnProd` restores the saved
                                // `billNumberForeColor`.
                                topLeftView1.BtnBillNumberForeColor = Color.Red;
                                topLeftView1.labBillNumberText = "退货单号： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
                            }
                        }
                    }
                }
                else if (CurrUserLogin.Mstep == "退货") //点击此按钮退出退货状态
                {
                    // Sale mode is restored first. After that, only when `CanOtherFun(false)` is
                    // false, the lines added during return mode are deleted remotely and locally.
                    OutofReturnProd();
                    //如果不是联网模式就将后台数据删除
                    if (!PosCalculate.CanOtherFun(false))
                    {
                        //点退货的时候需要将本地和后台的清单清掉退出退货模式之前修改过的商品数据是能修改到后台的，之前点的商品Mstep为退货，所以退出模式之前点的商品不会被修改，需要删除，在点退货的时候后台清单已经删除了，此地不需要删除，如果是单品退货联网模式可以删除已点菜清单
                        try
                        {
                            if (_retailProdInfo.Count > 0)
                            {
                                PosCalculate.SaveDelete_Detail(_retailProdInfo, 7, CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId, false);
                            }
                        }
                        catch (Exception ex)
                        {
                            _log.Error("清空数据传入后台发生故障：：：", ex);
                        }
                        // Every stack entry is unlocked, not just the goods in the current cart.
                        // Any lock held elsewhere in the shared list is therefore reset to 0 as
                        // well.
                        foreach (var item in CurrUserLogin.CurrReadAllOpt.PosStackList)
                        {
                            item.lockquantity = 0;    // 商品解锁
                        }

                        _retailProdInfo.Clear();
                        // Goods buttons are redrawn after the unlock so they show the released
                        // stock; `UpdatePlu(false)` then redraws the emptied cart.
                        RefreshGoodsShow();
                        UpdatePlu(false);
                    }
                }
                else if (CurrUserLogin.Mstep == "预包装")
                {
                    // Pre-package mode never enters return mode; the click only shows a message.
                    WindowsControl.ShowTextWindows(this.FindForm(), "预包装模式，不允许进行退货");
                }

            }
            catch (Exception ex)
            {
                _log.Error("FormNewFreshMain 页面点击【退货】按钮异常", ex);
            }
        }

        /// <summary>
        /// 退出退货流程
        /// </summary>
        private void OutofReturnProd()
        {
            WindowsControl.ShowTextWindows(this.FindForm(), "开始进入销售状态");
            CurrUserLogin.Mstep = "交易";
            SetRefundBtnText("退货");
            topLeftView1.BtnBillNumberForeColor = this.billNumberForeColor;
            topLeftView1.labBillNumberText = "交易单号： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
            CurrUserLogin.CurrSaleTradeInfo.TradeFlag = "T";
        }

        /// <summary>
        /// Looks only at direct children of `pnlCenter` for a control named "btnReturnGoods". If
        /// none is found, the text stays as it is.
        /// </summary>
        private void SetRefundBtnText(string text)
        {
            Control control = posBottomFunction1.pnlCenter.Controls.Find("btnReturnGoods", false).FirstOrDefault();
            if (control != null)
            {
                (control as BtnEx).BtnText = text;
            }
        }

        /// <summary>
        /// 会员登出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVip_ExitClick(object sender, EventArgs e)
        {
            _log.Debug("点击了【会员登出】");
            try
            {
                //会员登出前 必须已经录入会员
                if (CurrUserLogin.CurrSaleTradeInfo.VipID <= 0)
                {
                    _log.Debug("当前没录入会员，无需执行。");
                    return;
                }
                if (CurrUserLogin.CurrRetailProdInfo.FirstOrDefault(p => p.Status == 2) != null)
                {
                    string s = "已结算状态下无法录入会员信息";
                    FrmNewConfirmDialog formConfirm = new FrmNewConfirmDialog(true, true, false);
                    formConfirm.SetInit(s, false, false);
                    formConfirm.ShowDialog(this.FindForm());
                    formConfirm.Dispose();
                    return;
                }

                using (FrmCustomDialog _FrmCustomDialog = new FrmCustomDialog("是否退出当前会员？", "温馨提示", "确认", "取消", ""))
                {
                    _FrmCustomDialog.StartPosition = FormStartPosition.CenterScreen;
                    // Any answer other than OK, including closing the dialog, keeps the current
                    // member.
                    if (_FrmCustomDialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }

                VipExitMethod();
            }
            catch (Exception ex)
            {
                _log.Error("【会员登出】后发生异常", ex);
            }
            finally
            {
                _log.Debug("【会员登出】结束");
            }
        }
        /// <summary>
        /// `_isPreVip` is read only after `CancelVIPMember` has run, so it reflects the `VipCode`
        /// that the cancel left behind. `posMemberUtil` is replaced with an empty instance rather
        /// than null, so later checks on `posMember` find null instead of throwing.
        /// </summary>
        private void VipExitMethod()
        {
            _frmMainController.CancelVIPMember(false);

            // Refreshing the body right after the cancel reprices the cart without the member.
            RefreshBodyData();
            posMemberUtil = new PosMemberUtil();
            _isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);
            topLeftView1.btnVip.BtnText = "录入会员";
        }

        /// <summary>
        /// 【更多】按钮的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMore_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了【更多】按钮");
                MoreClick?.Invoke(DialogResult.OK);
            }
            catch (Exception ex)
            {
                _log.Error("点【更多】按钮后发生异常", ex);
            }
        }

        /// <summary>
        /// 会员信息点击，包括【录入会员】、显示会员信息，新增会员等
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVip_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【点击录入会员】");

            VipBtnEx btnEx = sender as VipBtnEx;

            try
            {
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "离线模式无法进行此操作");
                    return;
                }
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "云平台连接异常，暂无法操作会员");
                    return;
                }
                if (CurrUserLogin.Mstep == "预包装")
                {
                    string s = "预包装模式下不允许使用会员请退出预包装模式";
                    FrmNewConfirmDialog formConfirm = new FrmNewConfirmDialog(true, true, false);
                    formConfirm.SetInit(s, false, false);
                    formConfirm.ShowDialog(this.FindForm());
                    formConfirm.Dispose();
                    return;
                }

                // Both conditions must hold. With `VipID` 0 but a different button text, control
                // falls to the else branch, which works from `posMemberUtil`.
                if (CurrUserLogin.CurrSaleTradeInfo.VipID == 0 && btnEx.BtnText == "录入会员")
                {
                    if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "当前云平台不通无法使用会员！");
                        return;
                    }
                    if (CurrUserLogin.CurrRetailProdInfo.FirstOrDefault(p => p.Status == 2) != null)
                    {
                        string ss = "已结算状态下无法录入会员信息";
                        FrmNewConfirmDialog forms = new FrmNewConfirmDialog(true, true, false);
                        forms.SetInit(ss, false, false);
                        forms.ShowDialog(this.FindForm());
                        forms.Dispose();
                        return;
                    }
                    // The entry dialog's result chooses the path: OK applies the member it found,
                    // Yes first shows that member's details, and Abort opens new-member creation
                    // after authorisation.
                    using (FrmNewMemberPutIn frmMemberPutIn = new FrmNewMemberPutIn(CurrUserLogin.CurrReadAllOpt.PosOptPrm))
                    {
                        DialogResult dsp = frmMemberPutIn.ShowDialog(this.FindForm());
                        if (dsp == DialogResult.OK)
                        {
                            // `AfterVIPMember` fills `strbtn` with the button text and updates
                            // `_isPreVip` through `ref`. The body and weighing widget are then
                            // refreshed so prices reflect the member.
                            posMemberUtil = frmMemberPutIn.Tag as PosMemberUtil;
                            if (posMemberUtil != null)
                            {
                                string strbtn = string.Empty;
                                _frmMainController.AfterVIPMember(posMemberUtil, ref strbtn,ref _isPreVip);
                                topLeftView1.btnVip.BtnText = strbtn;
                                _log.Debug("【录入会员】-OK-1");
                                RefreshBodyData();
                                _log.Debug("【录入会员】-OK-2");
                                FrmNewMainController.RefreshWeighingInformation(WeighingWidget, goodsBtn);
                                _log.Debug("【录入会员】-OK-3");
                            }
                            // The customer display is updated whenever the setting is 1, even when
                            // the dialog's `Tag` held no member.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                            {
                                CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                            }
                        }
                        else if (dsp == DialogResult.Yes)
                        {
                            using (FrmNewMemberShow frmMemberShow = new FrmNewMemberShow(true))
                            {
                                // The Yes path reuses the member carried in the entry dialog's
                                // `Tag`. Without a member grade, it only shows a message.
                                posMemberUtil = frmMemberPutIn.Tag as PosMemberUtil;
                                if (posMemberUtil.posMemberGrade != null)
                                {
                                    //查询次卡信息：一个月内不需要录入，在录入会员时查询次卡信息查询接口，
                                    JObject o = JsonUtil.JsonToJObject(PosApi.FromVipCheckTimesCard(posMemberUtil.posMember.id + "", "", "", ""));
                                    if (o != null)
                                        if (o["isSuccess"] != null)
                                        {
                                            if (o["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                                            {
                                                if (o["data"] != null)
                                                {
                                                    JArray ja = (JArray)o["data"]["rows"];
                                                    frmMemberShow.pp = ja;
                                                }
                                            }
                                        }
                                    frmMemberShow.Tag = posMemberUtil;
                                    frmMemberShow.GetPosMember(posMemberUtil.posMember.id + "");
                                    frmMemberShow.ShowVipForCancel = false;
                                    // Only OK applies the member, setting
                                    // `CurrTransactionInfo.CurrPosMemberUtil` first. Any other
                                    // result resets `posMemberUtil` to an empty instance.
                                    if (frmMemberShow.ShowDialog(this) == DialogResult.OK)
                                    {
                                        posMemberUtil = frmMemberShow.Tag as PosMemberUtil;
                                        if (posMemberUtil != null)
                                        {
                                            CurrTransactionInfo.CurrPosMemberUtil = posMemberUtil;
                                            string strbtn = string.Empty;
                                            _frmMainController.AfterVIPMember(posMemberUtil, ref strbtn, ref _isPreVip);
                                            topLeftView1.btnVip.BtnText = strbtn;
                                            _log.Debug("【会员信息】-YES-1");
                                            RefreshBodyData();
                                            _log.Debug("【会员信息】-YES-2");
                                            FrmNewMainController.RefreshWeighingInformation(WeighingWidget, goodsBtn);
                                            _log.Debug("【会员信息】-YES-3");
                                        }
                                    }
                                    else posMemberUtil = new PosMemberUtil();
                                }
                                else 
                                {
                                    FrmHelper.ShowOkDialog(this, "未查询到相应会员类型！",false);
                                }
                            }

                        }
                        else if (dsp == DialogResult.Abort)//意外的代表要新增加会员信息
                        {
                            // Creating a member needs authorisation from `GetSecretKey`; without
                            // it, a message is shown and nothing else happens.
                            CashierRight cashierRight = CurrUserLogin.CurrentUserRight;
                            if (!cashierRight.GetSecretKey(false, this.FindForm()))
                            {
                                string s = "请先获得授权后再操作！";
                                FrmNewConfirmDialog formConfirm = new FrmNewConfirmDialog(true, true, false);
                                formConfirm.SetInit(s, false, false);
                                formConfirm.ShowDialog(this.FindForm());
                                formConfirm.Dispose();
                                return;
                            }
                            using (FrmNewMemberCreate frmMemberCreate = new FrmNewMemberCreate(null))
                            {
                                if (frmMemberCreate.ShowDialog(this.FindForm()) == DialogResult.OK)
                                {
                                    // A created member is applied in the same order as the other
                                    // paths: the transaction member, `AfterVIPMember`, the button
                                    // text, then the body and weighing refresh.
                                    posMemberUtil = frmMemberCreate.Tag as PosMemberUtil;
                                    if (posMemberUtil != null)
                                    {
                                        CurrTransactionInfo.CurrPosMemberUtil = posMemberUtil;
                                        string strbtn = string.Empty;
                                        _frmMainController.AfterVIPMember(posMemberUtil, ref strbtn, ref _isPreVip);
                                        topLeftView1.btnVip.BtnText = strbtn;
                                        _log.Debug("【新增会员】-ABORT-1");
                                        RefreshBodyData();
                                        _log.Debug("【新增会员】-ABORT-1");
                                        FrmNewMainController.RefreshWeighingInformation(WeighingWidget, goodsBtn);
                                        _log.Debug("【新增会员】-ABORT-3");
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // This branch shows the member already entered. A null `posMemberUtil` shows
                    // an "unusable member" message; a `posMemberUtil` with no `posMember` does
                    // nothing.
                    PosMemberUtil memberUtil = posMemberUtil;
                    if (memberUtil == null)
                    {
                        string s = "该会员号不可用！";
                        FrmNewConfirmDialog formConfirm = new FrmNewConfirmDialog(true, true, false);
                        formConfirm.SetInit(s, false, false);
                        formConfirm.ShowDialog(this.FindForm());
                        formConfirm.Dispose();
                        return;
                    }
                    if (memberUtil != null)
                    {
                        if (memberUtil.posMember != null)
                        {
                            // `ja` starts empty and is replaced by the card rows only when
                            // `isSuccess` reads "TRUE". The details dialog therefore always gets a
                            // list.
                            JArray ja = new JArray();
                            //查询次卡信息：一个月内不需要录入，在录入会员时查询次卡信息查询接口，
                            JObject o = JsonUtil.JsonToJObject(PosApi.FromVipCheckTimesCard(memberUtil.posMember.id + "", "", "", ""));
                            if (o["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                            {
                                ja = (JArray)o["data"]["rows"];
                            }
                            using (FrmNewMemberShow frmMemberShow = new FrmNewMemberShow(true))
                            {
                                frmMemberShow.Tag = posMemberUtil;
                                frmMemberShow.pp = ja;
                                frmMemberShow.GetPosMember(memberUtil.posMember.id + "");
                                frmMemberShow.IsEntered = !ReadAllOpt.isScanOrder;

                                // No exits the member through `VipExitMethod`, and Cancel reloads
                                // the member by id and refreshes the button text. Any other result
                                // leaves the member state unchanged.
                                DialogResult dialog = frmMemberShow.ShowDialog(this.FindForm());
                                if (dialog == DialogResult.No)
                                {
                                    //退出会员不刷新电子秤信息
                                    VipExitMethod();
                                }
                                else if (DialogResult.Cancel == dialog)
                                {
                                    // The dialog's `Tag` supplies the member id, and `PosMemberBC`
                                    // fetches a fresh copy so the button name shows current data.
                                    posMemberUtil = (PosMemberUtil)frmMemberShow.Tag;
                                    PosMemberBC bc = new PosMemberBC();
                                    posMemberUtil = bc.GetPosMembersByVipIdText(posMemberUtil.posMember.id + "");
                                    bc = null;
                                    topLeftView1.btnVip.BtnText = PosMemberBC.GetBtnVipName(posMemberUtil);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("【点击录入会员】后发生异常", ex);
            }
            finally
            {
                _log.Debug("【点击录入会员】结束");
            }
        }

        /// <summary>
        /// 会员退卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnMemberRefundCard_Click(object sender, EventArgs e)
        {
            // Exceptions are logged and swallowed; member fields cleared before an exception stay
            // cleared.
            try
            {
                _log.Debug("点击了【会员退卡】按钮");

                // Checks the member card refund right without a prompt window; when it is missing,
                // only a message is shown.
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.huiyuantuika, false, null))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作！");
                    return;
                }
                // `posMember` is null after `VipExitMethod` or an earlier refund, because both
                // leave an empty `PosMemberUtil`.
                if (posMemberUtil.posMember == null)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "当前未录入会员卡！");
                    return;
                }
                using (FrmNewMemberRefundCard frmNewMemberRefundCard = new FrmNewMemberRefundCard(2, posMemberUtil.posMember))
                {
                    if (frmNewMemberRefundCard.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        // After a confirmed refund, the member fields are cleared directly on the
                        // trade info rather than through `CancelVIPMember`. `_isPreVip` is
                        // recomputed after `VipCode` is emptied, so it always ends false here.
                        CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
                        CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
                        _isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);
                        CurrUserLogin.CurrSaleTradeInfo.VipName = "";
                        CurrUserLogin.CurrSaleTradeInfo.Address = "";
                        CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
                        CurrUserLogin.CurrSaleTradeInfo.PhoneNo = "";
                        CurrUserLogin.CurrSaleTradeInfo.CustType = "0";
                        topLeftView1.btnVip.BtnText = "录入会员";
                        // The amount labels, item count and weighing widget are reset by hand
                        // before `RefreshBodyData` rebuilds the body without the member.
                        newRetailstProdView1.LblOriginalAmount = "0.00";
                        newRetailstProdView1.LblDescAmount = "0.00";
                        newRetailstProdView1.SetCount(0);
                        WeighingWidget.Tag = null;
                        WeighingWidget.UnitPrice = "0.00";
                        WeighingWidget.GoodsName = "将商品放入秤盘";
                        posMemberUtil = new PosMemberUtil();
                        RefreshBodyData();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了【会员退卡】按钮后发生异常", ex);
            }
        }
        #endregion

    }
}
