/*
 * Handles the payment form's member button, its return button and the lookup of payment settings
 * by code. Vip_MouseDown checks that the store is online, the cloud link is up and the sale's
 * step, takeaway and table state permit it. With no member attached, it runs the member entry
 * dialog. Its result selects one of three paths: a member was found, a new member is created, or
 * the member's details are shown first. Each path that yields a member clears whole-order
 * discounts, pushes the member to the table order and recalculates. It then switches the payment
 * method and refreshes the display. If a member is already attached, it shows that member's
 * details instead. GetPayInfo fills TmpPayInfo, which recalculate reads, so it must run first.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosPayOut.Controller;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.PosMember;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
  public partial class FrmNewPayMeony : Form
  {
    private void Vip_MouseDown(object sender, MouseEventArgs e)
    {
      // The whole handler sits inside one try block, so any exception from the dialogs, the API
      // calls or the controller ends here in the catch and is logged rather than shown to the
      // cashier.
      FrmNewPayMeony._log.Debug("\u70B9\u51FB\u4E86\u3010\u70B9\u51FB\u5F55\u5165\u4F1A\u5458\u3011");
      // Set to true only when a member is attached during this click; it decides whether
      // VipCouponTipMethod runs at the end.
      bool flag = false;
      try
      {
        // Offline mode stops here: a text window is shown and control falls through to the end of
        // the try, so nothing else runs.
        if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
        {
          WindowsControl.ShowTextWindows(this, "\u79BB\u7EBF\u6A21\u5F0F\u65E0\u6CD5\u8FDB\u884C\u6B64\u64CD\u4F5C");
        }
        else if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
        {
          // Without a cloud connection the member cannot be looked up, so the handler only shows a
          // message.
          WindowsControl.ShowTextWindows(this, "\u4E91\u5E73\u53F0\u94FE\u63A5\u5F02\u5E38\uFF0C\u6682\u65E0\u6CD5\u64CD\u4F5C\u4F1A\u5458");
        }
        else
        {
          string str;
          string err;
          // When the current step equals this particular value, member entry is refused with a
          // confirm dialog owned by the parent control.
          if (CurrUserLogin.Mstep == "\u9884\u5305\u88C5")
          {
            str = "\u9884\u5305\u88C5\u6A21\u5F0F\u4E0B\u4E0D\u5141\u8BB8\u4F7F\u7528\u4F1A\u5458\u8BF7\u9000\u51FA\u9884\u5305\u88C5\u6A21\u5F0F";
            FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
            frmNewConfirmDialog.SetInit(str, false, false);
            frmNewConfirmDialog.ShowDialog(this.Parent);
          }
          else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
          {
            // The takeaway option refuses member entry with an OK dialog.
            FrmHelper.ShowOkDialog(this.FindForm(), "\u7535\u8BDD\u5916\u5356\u4E0D\u652F\u6301\uFF0C\u5F55\u5165\u4F1A\u5458\uFF01", false);
          }
          else if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableFastCollectmoney && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && (ReadAllOpt.isScanOrder && ReadAllOpt.isScanOrder_local) && (CurrUserLogin.Mstep != "\u9000\u8D27" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect && string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId)))
          {
            // Reached when fast table collection is off, table mode is on, scan ordering is
            // enabled both globally and locally, the step is not the given value, the store is
            // online and cloud-connected, and the sale has no PosOrderId yet. The cashier is sent
            // back to sync the order before entering a member.
            FrmHelper.ShowOkDialog(this.FindForm(), "\u5DF2\u6062\u590D\u8054\u7F51\u72B6\u6001\uFF0C\u8BF7\u8FD4\u56DE\u684C\u53F0\u5217\u8868\u540C\u6B65\u8BA2\u5355\u540E\uFF0C\u7EE7\u7EED\u767B\u5F55\u4F1A\u5458\uFF01", false);
          }
          else
          {
            // Either no helper exists or it holds no member, so this is the entry path; otherwise
            // control skips to the detail view below.
            if (this.posMemberUtil == null || this.posMemberUtil.posMember == null)
            {
              // Entry only proceeds when the member icon on the pay-out panel is visible; if it is
              // hidden, control drops to the check after this block.
              if (this.frmNewPayOut1.picVipIcon.Visible)
              {
                // The cloud link is checked again right before the entry dialog; failure returns
                // early.
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                  WindowsControl.ShowTextWindows(this, "\u5F53\u524D\u4E91\u5E73\u53F0\u4E0D\u901A\u65E0\u6CD5\u4F7F\u7528\u4F1A\u5458\uFF01");
                  return;
                }
                // Once any payment amount is recorded on the sale, a member can no longer be
                // entered.
                if (CurrUserLogin.CurrSaleTradeInfo.TotalPay > 0M)
                {
                  WindowsControl.ShowTextWindows(this, "\u5DF2\u7ECF\u652F\u4ED8\u4E0D\u5141\u8BB8\u518D\u5F55\u5165\u4F1A\u5458");
                  return;
                }
                // In table mode, any product line whose Status is 2 blocks entry; the dialog is
                // disposed by the using block before returning.
                if (CurrUserLogin.CurrRetailProdInfo.FirstOrDefault<RetailProdInfo>((Func<RetailProdInfo, bool>) (p => p.Status == 2)) != null && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                  str = "\u5DF2\u7ED3\u7B97\u72B6\u6001\u4E0B\u65E0\u6CD5\u5F55\u5165\u4F1A\u5458\u4FE1\u606F";
                  using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false))
                  {
                    frmNewConfirmDialog.SetInit(str, false, false);
                    frmNewConfirmDialog.ShowDialog(this.FindForm());
                    return;
                  }
                }
                // The entry dialog's result picks the path: OK means its Tag holds the found
                // member, Abort asks to create one, and Yes asks to view the member first. Any
                // other result does nothing.
                using (FrmNewMemberPutIn frmNewMemberPutIn = new FrmNewMemberPutIn(CurrUserLogin.CurrReadAllOpt.PosOptPrm))
                {
                  DialogResult dialogResult = frmNewMemberPutIn.ShowDialog(this.FindForm());
                  if (dialogResult == DialogResult.OK)
                  {
                    // The Tag is cast with as, so a non-member Tag leaves posMemberUtil null and
                    // skips every step but the customer display update.
                    this.posMemberUtil = frmNewMemberPutIn.Tag as PosMemberUtil;
                    if (this.posMemberUtil != null)
                    {
                      // A whole-order discount, by amount or by percent, is reset with
                      // SetCurrTradeInfoBack(0) before the member is applied, and the cashier is
                      // told.
                      if (CurrUserLogin.CurrSaleTradeInfo.DscAmt > 0M || CurrUserLogin.CurrSaleTradeInfo.DscPer > 0M)
                      {
                        this.SetCurrTradeInfoBack(0);
                        using (FrmNewConfirmDialog frmNewConfirmDialog1 = new FrmNewConfirmDialog(true, true, false))
                        {
                          frmNewConfirmDialog1.SetInit("\u5F53\u524D\u8BA2\u5355\u4F18\u60E0\u53D1\u751F\u53D8\u5316\uFF0C\u5DF2\u81EA\u52A8\u53D6\u6D88\u6574\u5355\u4F18\u60E0\u3002", false, false);
                          frmNewConfirmDialog1.ShowDialog(this);
                        }
                      }
                      // For a scan-ordered table sale that already has a server order id and is
                      // not in the given step, the server order is updated with the member id
                      // first. On failure the error text is shown and the handler returns before
                      // any recalculation or display change.
                      if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && (CurrUserLogin.Mstep != "\u9000\u8D27" && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId)))
                      {
                        err = string.Empty;
                        if (!FrmNewPayMeony._posTableBc.OrderUpdateVip(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, this.posMemberUtil.posMember.id, ref err))
                        {
                          FrmHelper.ShowOkDialog(this.FindForm(), err, false);
                          return;
                        }
                        // Records the sale number, server order id and member id together locally,
                        // with zero and false for the remaining arguments.
                        FrmNewPayMeony._posTableBc.SetPosSaleOrderInfo(CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.PosOrderId, this.posMemberUtil.posMember.id, 0, false, false, 0.0M);
                      }
                      // Recalculation with member pricing happens only while nothing is paid.
                      if (CurrUserLogin.CurrSaleTradeInfo.TotalPay <= 0M)
                      {
                        // The unpaid amount comes from the label text as shown on screen.
                        NewMemberPay newMemberPay = new NewMemberPay(this._payOutNewController, this, this.frmNewPayOut1.labUnpaid.Text.Trim(), this._retailProdInfos, true, true, false)
                        {
                          _posMember = this.posMemberUtil.posMember
                        };
                        // GetPayInfo must run before recalculate, because it fills TmpPayInfo from
                        // the selected payment method's code held in the label's Tag.
                        this.GetPayInfo(this.frmNewPayOut1.labPaymentMethod.Tag.ToString());
                        this._payOutNewController.recalculate(this.TmpPayInfo, newMemberPay, true, false);
                      }
                      // When member-wallet payment is active, the selected payment is moved to the
                      // member wallet button.
                      if (this._isMembersPay)
                        this.SetPaymentAfterVipChange(true);
                      // Refreshes the member display, copies the member onto the sale, and stores
                      // a snapshot of the current trade in slot 3 of TradeInfos.
                      this.SetVipInfo(true);
                      this.SetVipInfoToSaleTradeInfo();
                      flag = true;
                      this.TradeInfos[3] = this.GetCurrTradeInfo();
                    }
                    // On a double-screen setup the cart is resent to the customer display after
                    // every OK result, even when no member was read from the Tag.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                      belbebex.pos.cds.master.CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                  }
                  else
                  {
                    // Creating a member requires authorization; GetSecretKey(false, null)
                    // returning false shows a message and ends the click.
                    if (dialogResult == DialogResult.Abort)
                    {
                      if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false, null))
                      {
                        str = "\u8BF7\u5148\u83B7\u5F97\u6388\u6743\u540E\u518D\u64CD\u4F5C\uFF01";
                        using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false))
                        {
                          frmNewConfirmDialog.SetInit(str, false, false);
                          frmNewConfirmDialog.ShowDialog(this.FindForm());
                          return;
                        }
                      }
                      else
                      {
                        // The create dialog starts with no preset value; on OK its Tag holds the
                        // new member, and the same attach sequence as the lookup path follows.
                        using (FrmNewMemberCreate frmNewMemberCreate = new FrmNewMemberCreate((string) null))
                        {
                          if (frmNewMemberCreate.ShowDialog(this.FindForm()) == DialogResult.OK)
                          {
                            this.posMemberUtil = frmNewMemberCreate.Tag as PosMemberUtil;
                            if (this.posMemberUtil != null)
                            {
                              // Same discount reset as the lookup path: any whole-order discount
                              // is cleared before the new member is applied.
                              if (CurrUserLogin.CurrSaleTradeInfo.DscAmt > 0M || CurrUserLogin.CurrSaleTradeInfo.DscPer > 0M)
                              {
                                this.SetCurrTradeInfoBack(0);
                                using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false))
                                {
                                  frmNewConfirmDialog.SetInit("\u5F53\u524D\u8BA2\u5355\u4F18\u60E0\u53D1\u751F\u53D8\u5316\uFF0C\u5DF2\u81EA\u52A8\u53D6\u6D88\u6574\u5355\u4F18\u60E0\u3002", false, false);
                                  frmNewConfirmDialog.ShowDialog(this);
                                }
                              }
                              // Same server order update; a failed update shows the error and
                              // returns.
                              if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && (CurrUserLogin.Mstep != "\u9000\u8D27" && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId)))
                              {
                                err = string.Empty;
                                if (!FrmNewPayMeony._posTableBc.OrderUpdateVip(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, this.posMemberUtil.posMember.id, ref err))
                                {
                                  FrmHelper.ShowOkDialog(this.FindForm(), err, false);
                                  return;
                                }
                                FrmNewPayMeony._posTableBc.SetPosSaleOrderInfo(CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.PosOrderId, this.posMemberUtil.posMember.id, 0, false, false, 0.0M);
                              }
                              // Same member recalculation, again only while nothing has been paid.
                              if (CurrUserLogin.CurrSaleTradeInfo.TotalPay <= 0M)
                              {
                                NewMemberPay newMemberPay = new NewMemberPay(this._payOutNewController, this, this.frmNewPayOut1.labUnpaid.Text.Trim(), this._retailProdInfos, true, true, false)
                                {
                                  _posMember = this.posMemberUtil.posMember
                                };
                                this.GetPayInfo(this.frmNewPayOut1.labPaymentMethod.Tag.ToString());
                                this._payOutNewController.recalculate(this.TmpPayInfo, newMemberPay, true, false);
                              }
                              // The same wallet switch, display refresh and TradeInfos[3] snapshot
                              // as in the lookup path.
                              if (this._isMembersPay)
                                this.SetPaymentAfterVipChange(true);
                              this.SetVipInfo(true);
                              this.SetVipInfoToSaleTradeInfo();
                              flag = true;
                              this.TradeInfos[3] = this.GetCurrTradeInfo();
                            }
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                              belbebex.pos.cds.master.CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                          }
                        }
                      }
                    }
                    // Yes shows the member's details before attaching; the member comes from the
                    // entry dialog's Tag.
                    if (dialogResult == DialogResult.Yes)
                    {
                      using (FrmNewMemberShow frmNewMemberShow = new FrmNewMemberShow(true))
                      {
                        this.posMemberUtil = frmNewMemberPutIn.Tag as PosMemberUtil;
                        // A member without a grade is not shown; the else branch reports it
                        // instead.
                        if (this.posMemberUtil.posMemberGrade != null)
                        {
                          long id1 = this.posMemberUtil.posMember.id;
                          // Queries the member's times cards with three empty filter arguments.
                          // The rows are used only when isSuccess reads TRUE in any letter case
                          // and data is present; otherwise pp keeps the form's own value.
                          JObject timesCardResponse = JsonUtil.JsonToJObject(PosApi.FromVipCheckTimesCard(id1.ToString(), "", "", ""));
                          if (timesCardResponse != null && timesCardResponse["isSuccess"] != null && timesCardResponse["isSuccess"].ToString().ToUpper().Equals("TRUE") && timesCardResponse["data"] != null)
                          {
                            JArray timesCardRows = (JArray) timesCardResponse["data"]["rows"];
                            frmNewMemberShow.pp = timesCardRows;
                          }
                          // The detail form gets the member in its Tag and loads it by id; the
                          // cancel option is hidden for this view.
                          frmNewMemberShow.Tag = this.posMemberUtil;
                          FrmNewMemberShow frmNewMemberShow1 = frmNewMemberShow;
                          id1 = this.posMemberUtil.posMember.id;
                          string vipId = id1.ToString();
                          frmNewMemberShow1.GetPosMember(vipId);
                          frmNewMemberShow.ShowVipForCancel = false;
                          // On OK the Tag is read back, because the detail form may have replaced
                          // it. The attach sequence then repeats. Any other result replaces the
                          // helper with a new PosMemberUtil, so the check at the top depends on
                          // that instance's posMember.
                          if (frmNewMemberShow.ShowDialog(this) == DialogResult.OK)
                          {
                            this.posMemberUtil = frmNewMemberShow.Tag as PosMemberUtil;
                            if (this.posMemberUtil != null)
                            {
                              if (CurrUserLogin.CurrSaleTradeInfo.DscAmt > 0M || CurrUserLogin.CurrSaleTradeInfo.DscPer > 0M)
                              {
                                this.SetCurrTradeInfoBack(0);
                                using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false))
                                {
                                  frmNewConfirmDialog.SetInit("\u5F53\u524D\u8BA2\u5355\u4F18\u60E0\u53D1\u751F\u53D8\u5316\uFF0C\u5DF2\u81EA\u52A8\u53D6\u6D88\u6574\u5355\u4F18\u60E0\u3002", false, false);
                                  frmNewConfirmDialog.ShowDialog(this);
                                }
                              }
                              // Same server order update as the other paths; a failure shows the
                              // error and returns.
                              if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && CurrUserLogin.Mstep != "\u9000\u8D27" && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                              {
                                err = string.Empty;
                                if (!FrmNewPayMeony._posTableBc.OrderUpdateVip(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, this.posMemberUtil.posMember.id, ref err))
                                {
                                  FrmHelper.ShowOkDialog(this.FindForm(), err, false);
                                  return;
                                }
                                FrmNewPayMeony._posTableBc.SetPosSaleOrderInfo(CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.PosOrderId, this.posMemberUtil.posMember.id, 0, false, false, 0.0M);
                              }
                              // Same recalculation, wallet switch, display refresh and snapshot as
                              // the other paths.
                              if (CurrUserLogin.CurrSaleTradeInfo.TotalPay <= 0M)
                              {
                                NewMemberPay newMemberPay = new NewMemberPay(this._payOutNewController, this, this.frmNewPayOut1.labUnpaid.Text.Trim(), this._retailProdInfos, true, true, false)
                                {
                                  _posMember = this.posMemberUtil.posMember
                                };
                                this.GetPayInfo(this.frmNewPayOut1.labPaymentMethod.Tag.ToString());
                                this._payOutNewController.recalculate(this.TmpPayInfo, newMemberPay, true, false);
                              }
                              if (this._isMembersPay)
                                this.SetPaymentAfterVipChange(true);
                              this.SetVipInfo(true);
                              this.SetVipInfoToSaleTradeInfo();
                              flag = true;
                              this.TradeInfos[3] = this.GetCurrTradeInfo();
                            }
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                              belbebex.pos.cds.master.CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                          }
                          else
                            this.posMemberUtil = new PosMemberUtil();
                        }
                        else
                        {
                          FrmHelper.ShowOkDialog(this, "\u672A\u67E5\u8BE2\u5230\u76F8\u5E94\u4F1A\u5458\u7C7B\u578B\uFF01", false);
                        }
                      }
                    }
                  }
                }
                // The coupon tip runs only when a member was attached; the return keeps the entry
                // path from falling into the detail view below.
                if (flag)
                  this.VipCouponTipMethod();
                return;
              }
            }
            // Reached when a member is already attached, or when no member is attached and the
            // icon is hidden. A null helper gets a not-available message.
            if (posMemberUtil == null)
            {
              str = "\u8BE5\u4F1A\u5458\u53F7\u4E0D\u53EF\u7528\uFF01";
              using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false))
              {
                frmNewConfirmDialog.SetInit(str, false, false);
                frmNewConfirmDialog.ShowDialog(this.Parent);
              }
            }
            else
            {
              if (posMemberUtil != null && posMemberUtil.posMember != null)
              {
                // Starts from an empty array, so pp is never null here even when the times card
                // query fails.
                JArray timesCardRows = new JArray();
                long id1 = posMemberUtil.posMember.id;
                JObject timesCardResponse = JsonUtil.JsonToJObject(PosApi.FromVipCheckTimesCard(id1.ToString(), "", "", ""));
                if (timesCardResponse != null && timesCardResponse["isSuccess"] != null && timesCardResponse["isSuccess"].ToString().ToUpper().Equals("TRUE") && timesCardResponse["data"] != null)
                  timesCardRows = (JArray) timesCardResponse["data"]["rows"];
                using (FrmNewMemberShow frmNewMemberShow = new FrmNewMemberShow(true))
                {
                  frmNewMemberShow.Tag = posMemberUtil;
                  frmNewMemberShow.pp = timesCardRows;
                  FrmNewMemberShow frmNewMemberShow1 = frmNewMemberShow;
                  id1 = posMemberUtil.posMember.id;
                  string vipId = id1.ToString();
                  frmNewMemberShow1.GetPosMember(vipId);
                  // In this view the query button is hidden and disabled and the
                  // consumption-or-cancellation button is shown. That button's Tag is a single
                  // space when nothing is paid and "hadpay" otherwise.
                  frmNewMemberShow.btnMenberQuery.Enabled = frmNewMemberShow.btnMenberQuery.Visible = false;
                  frmNewMemberShow.btnMemberConsumptionOrCancellation.Enabled = frmNewMemberShow.btnMemberConsumptionOrCancellation.Visible = true;
                  frmNewMemberShow.btnMemberConsumptionOrCancellation.Tag = CurrUserLogin.CurrSaleTradeInfo.TotalPay <= 0M ? " " : "hadpay";
                  DialogResult dialogResult = frmNewMemberShow.ShowDialog(this);
                  // No calls VipExitMethod. Cancel reloads the member by its id through
                  // PosMemberBC and refreshes the display. Any other result changes nothing.
                  if (dialogResult == DialogResult.No)
                  {
                    this.VipExitMethod();
                  }
                  else
                  {
                    if (DialogResult.Cancel == dialogResult)
                    {
                      this.posMemberUtil = (PosMemberUtil) frmNewMemberShow.Tag;
                      PosMemberBC posMemberBc = new PosMemberBC();
                      id1 = this.posMemberUtil.posMember.id;
                      string memberVipId = id1.ToString();
                      this.posMemberUtil = posMemberBc.GetPosMembersByVipIdText(memberVipId);
                      this.SetVipInfo(true);
                    }
                  }
                }
              }
              // The coupon tip runs only if flag was set.
              if (!flag)
                return;
              this.VipCouponTipMethod();
            }
          }
        }
      }
      catch (System.Exception ex)
      {
        // Errors are only logged; the cashier sees no message for them.
        FrmNewPayMeony._log.Error("\u3010\u70B9\u51FB\u5F55\u5165\u4F1A\u5458\u3011\u540E\u53D1\u751F\u5F02\u5E38", ex);
      }
    }

    /// <summary>
    /// Finds the first BtnEx in the payment panel whose Tag text equals the chosen code (a null Tag
    /// counts as empty) and triggers it through the controller as if clicked. If none matches, the
    /// controller jumps pages to that code instead. isvippay picks which of the two codes is
    /// sought.
    /// </summary>
    private void SetPaymentAfterVipChange(bool isvippay)
    {
      bool flag = true;
      string str = isvippay ? "HYQB" : "CSH";
      foreach (object control in this.frmNewPayOut1.paymentPanel.Controls)
      {
        BtnEx component = control as BtnEx;
        if (component != null && (component.Tag ?? "").ToString() == str)
        {
          this._payOutNewController.NewPaymentButtonClick(component, null);
          flag = false;
          break;
        }
      }
      if (!flag)
        return;
      this._payOutNewController.PymentPageJump(str);
    }

    /// <summary>
    /// When a coupon was used under the "New" program version, the order discount is first
    /// recomputed, then the cashier may return the coupon. The form always closes with
    /// DialogResult.No.
    /// </summary>
    private void BtnReturnClick(object sender, EventArgs e)
    {
      if (this.IsUserCoupon && CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProgramVersion == "New")
      {
        // DscTotal is the total shown in the label minus the coupon payment; for example, a label
        // of 30.00 with a coupon PayTotal of 10 gives 20. A label that is not a number makes
        // Convert.ToDecimal throw.
        CurrUserLogin.CurrSaleTradeInfo.DscTotal = Convert.ToDecimal(this.frmNewPayOut1.labTotalPreferences.Text) - this.HistLsPayDetailEntityInfo.PayTotal;
        FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
        frmNewConfirmDialog.SetInit("\u5DF2\u4F7F\u7528\u4F18\u60E0\u5238\uFF0C\u662F\u5426\u9000\u56DE\u4F18\u60E0\u5238\uFF1F", "\u6E29\u99A8\u63D0\u793A", "\u786E\u5B9A", "\u53D6\u6D88", true, false, false, false, 10);
        // The coupon is sent back only when the cashier confirms and a coupon code exists.
        if (frmNewConfirmDialog.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(this.HistLsPayDetailEntityInfo.YHQCode))
        {
          bool? nullable;
          JObject jobject = JsonUtil.JsonToJObject(PosApi.backupCard(this.HistLsPayDetailEntityInfo.YHQCode, out nullable));
          // A response whose isSuccess is exactly "True", or whose message equals this specific
          // text, is logged as success; everything else is logged as failure. Either way only the
          // log records the outcome.
          if ("True".Equals((string) jobject["isSuccess"]) || "\u8BE5\u5361\u5238\u5C1A\u672A\u4F7F\u7528!".Equals((string) jobject["message"]))
            FrmNewPayMeony._log.Debug("\u5361\u5238\u56DE\u9000\u6210\u529F\uFF0C\u5238\u53F7\u4E3A\uFF1A" + this.HistLsPayDetailEntityInfo.YHQCode);
          else
            FrmNewPayMeony._log.Debug("\u5361\u5238\u56DE\u9000\u5931\u8D25\uFF0C\u5238\u53F7\u4E3A\uFF1A" + this.HistLsPayDetailEntityInfo.YHQCode);
        }
        frmNewConfirmDialog.Dispose();
      }
      // Setting DialogResult on a modal form closes it, with No returned to the caller.
      this.DialogResult = DialogResult.No;
    }

    public void GetPayInfo(string payCode)
    {
      // The code is kept in a field because the search predicate reads payCodeNew.
      this.payCodeNew = payCode;
      // Takes the first configured payment whose code matches; when none match, only PayID is set,
      // to a placeholder, and the other TmpPayInfo fields keep their earlier values.
      PosPayment posPayment = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll((Predicate<PosPayment>) (p => p.paymentcode == this.payCodeNew)).FirstOrDefault<PosPayment>();
      if (posPayment != null)
      {
        // Fills TmpPayInfo as a fresh, unpaid entry: order 9999, zero total, not paid, not manual
        // and to be inserted. The rate and score flags are converted from the payment settings,
        // and a missing voucher flag counts as false.
        this.TmpPayInfo.RecOrder = 9999;
        this.TmpPayInfo.id = posPayment.id;
        this.TmpPayInfo.PayType = posPayment.paymentcode;
        this.TmpPayInfo.IsBalance = false;
        this.TmpPayInfo.PayName = posPayment.paymentname;
        this.TmpPayInfo.IsChange = posPayment.tochange;
        this.TmpPayInfo.IsByHand = false;
        this.TmpPayInfo.IsGetCode = posPayment.IsGetCode;
        this.TmpPayInfo.ExchgRate = Convert.ToDecimal(posPayment.currencyrate);
        this.TmpPayInfo.NoDsc = posPayment.Nodsc;
        this.TmpPayInfo.IsNeedInsert = true;
        this.TmpPayInfo.IsScore = Convert.ToBoolean(posPayment.isscore);
        this.TmpPayInfo.IsPay = 0;
        this.TmpPayInfo.PayTotal = 0.0M;
        this.TmpPayInfo.isvoucher = posPayment.isvoucher.GetValueOrDefault() == 1;
      }
      else
        this.TmpPayInfo.PayID = "(\u65E0)";
    }
  }
}
