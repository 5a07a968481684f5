/*
 * Applies each change made on the sale-parameter settings page to the live POS options and saves
 * it. One shared handler reads the name of the control that raised the event and picks a case for
 * it. Each case either writes the new value into CurrUserLogin.CurrReadAllOpt.PosOptPrm and then
 * saves it as a key/value string through _posConfigBc.SaveOpt, or calls a per-option helper that
 * does the same. Some switches are linked: changing one also changes, hides or moves others, so
 * the in-memory options and the stored values change together. SetLocationAfterChange restacks a
 * column of payment switches after one row is shown or hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.Forms;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.POS.PosConfig.ParameterConfig
{
    public partial class UCParameterSale : UserControl
    {
        /// <summary>
        /// Shared change handler for the page's combo boxes and switches, chosen by the sender's
        /// Name. A name with no matching case does nothing. In most cases the in-memory option is
        /// set first and the saved string is then built from it, so both hold the same value. Note
        /// that several saved keys differ from the property names, such as VoiceAddGoods for
        /// Voice_AddGoods and IsPrintDetail for IsShowPackDetail.
        /// </summary>
        private void mcb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender must be a Control: for any other object the as-cast gives null and
            // reading Name throws a NullReferenceException.
            string a = (sender as Control).Name;

            switch (a)
            {
                case "mcbDefaultPaySelection":
                    // Stores the raw selected index with no range check, so a combo box with
                    // nothing selected stores and saves -1.
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.DefaultPaySelection =
                        ((MetroComboBox) mcbDefaultPaySelection).SelectedIndex;
                    _posConfigBc.SaveOpt("DefaultPaySelection",
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.DefaultPaySelection.ToString());
                    break;

                case "metroComboBox_Classification":
                    ClassificationModeChanged();
                    break;

                case "cboxGoodsSort":
                    GoodsSortTypeChanged();
                    break;

                case "btnCZPayConfirm":
                    CZPayConfirmChanged();
                    break;

                case "btnSelfWeighingCashPay":
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.SelfWeighingCashPay = btnSelfWeighingCashPay.Checked;
                    _posConfigBc.SaveOpt("SelfWeighingCashPay",
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.SelfWeighingCashPay ? "1" : "0");
                    break;

                // Saves the flag as the integer 1 or 0. It is also cleared from the btnReplay
                // case, and that switch is only visible while replay is on.
                case "btnNotPrintReceived":
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.NotPrintReceived = btnNotPrintReceived.Checked ? 1 : 0;
                    _posConfigBc.SaveOpt("NotPrintReceived",
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.NotPrintReceived.ToString());
                    break;
                case "btnAddGoodsVoice":
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_AddGoods = btnAddGoodsVoice.Checked;
                    _posConfigBc.SaveOpt("VoiceAddGoods",
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_AddGoods ?  "1" : "0");
                    break;

                case "btnAuthCodeVoice":
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_AuthCode = btnAuthCodeVoice.Checked;
                    _posConfigBc.SaveOpt("VoiceAuthCode",
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_AuthCode ? "1" : "0");
                    break;
                // Turning speech checkout off also unchecks the pay-amount voice switch and saves
                // VoicePayMoney as 0, so the pay-amount voice is never left on without speech
                // checkout.
                case "btnIsSpeechCheckOut":
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_IsSpeechCheckOut = btnIsSpeechCheckOut.Checked;
                    _posConfigBc.SaveOpt("IsSpeechCheckOut",
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_IsSpeechCheckOut ? "1" : "0");
                    if (!btnIsSpeechCheckOut.Checked)
                    {
                        btnPayMoneyVoice.Checked = false;
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_PayMoney = btnPayMoneyVoice.Checked;
                        _posConfigBc.SaveOpt("VoicePayMoney",
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_PayMoney ? "1" : "0");
                    }

                    break;
                // The reverse link: turning the pay-amount voice on forces speech checkout on and
                // saves it too. Turning the pay-amount voice off leaves speech checkout as it is.
                case "btnPayMoneyVoice":
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_PayMoney = btnPayMoneyVoice.Checked;
                    _posConfigBc.SaveOpt("VoicePayMoney",
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_PayMoney ? "1" : "0");
                    if (btnPayMoneyVoice.Checked)
                    {
                        btnIsSpeechCheckOut.Checked = true;
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_IsSpeechCheckOut = btnIsSpeechCheckOut.Checked;
                        _posConfigBc.SaveOpt("IsSpeechCheckOut",
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_IsSpeechCheckOut ? "1" : "0");
                    }
                    break;
                case "btnScanAddGoodsVoice":
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ScanAddGoods = btnScanAddGoodsVoice.Checked;
                    _posConfigBc.SaveOpt("VoiceScanAddGoods",
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ScanAddGoods ? "1" : "0");
                    break;
                case "btnMiniProgrmOrderVoice":
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_MiniProgrmOrder = btnMiniProgrmOrderVoice.Checked;
                    _posConfigBc.SaveOpt("VoiceMiniProgrmOrder",
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_MiniProgrmOrder ? "1" : "0");
                    break;
                case "btnWaiMaiVoice":

                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_WaiMaiOrder = btnWaiMaiVoice.Checked;
                    _posConfigBc.SaveOpt("VoiceWaiMaiOrder",
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_WaiMaiOrder ? "1" : "0");
                    break;
                // Rule 0 uses a first order number typed by the user, so its edit box is visible
                // only for index 0. Rule 1 may rebuild the current serial number. Rule 2 only
                // saves the choice.
                case "cbxOrderNumberRule":
                    {
                        var selectSace = ((MetroComboBox) cbxOrderNumberRule).SelectedIndex;
                        edtFirstOrderNumber.Visible = selectSace == 0;
                        switch (selectSace)
                        {
                            case 0:
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderNumberRule = 0;
                                _posConfigBc.SaveOpt("OrderNumberRule",
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderNumberRule.ToString());
                                // Gives the first-number box a default of "0001" when it is empty,
                                // so rule 0 always has a starting number.
                                if (string.IsNullOrEmpty(edtFirstOrderNumber.Text))
                                        edtFirstOrderNumber.Text = "0001";
                                break;
                            case 1:
                                // Runs only when rule 1 is newly chosen. Picking it again leaves
                                // the current serial number and the stored option untouched.
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderNumberRule != 1)
                                {
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderNumberRule = 1;
                                    _posConfigBc.SaveOpt("OrderNumberRule",
                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderNumberRule.ToString());
                                    // The current serial number must have at least 4 characters,
                                    // or Substring throws. Its last four digits equal to "0001"
                                    // mean no order has been numbered today, so the number can
                                    // still be replaced now.
                                    if (CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(
                                            CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4) == "0001")
                                    {
                                        var x = "0001";
                                        // The rule was set to 1 just above, so this branch runs
                                        // and the suffix is a random number from 0 to 99,
                                        // left-padded to four digits. For example, 42 becomes
                                        // "0042".
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderNumberRule == 1)
                                            x = new Random().Next(100).ToString().PadLeft(4, '0');
                                        // Builds PosCode + yyMMddHHmmss + suffix. Substring(2)
                                        // drops the first two year digits, so a stamp of
                                        // 20240315093000 becomes 240315093000. LastLsNo is then
                                        // refreshed from the full timestamp.
                                        CurrUserLogin.CurrSaleTradeInfo.LsNo = CurrUserLogin.PosCode +
                                                                               DateTime.Now.ToString("yyyyMMddHHmmss")
                                                                                   .Substring(2) + x;
                                        CurrUserLogin.CurrSaleTradeInfo.LastLsNo =
                                            TradeProdBC.GetCurrMaxLsNo(DateTime.Now.ToString("yyyyMMddHHmmss"));
                                    }
                                    else
                                    {
                                        // When today's numbering has already moved past 0001, the
                                        // current number is kept. The dialog tells the user that
                                        // the random first number starts with tomorrow's first
                                        // order.
                                        FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
                                        frm.SetInit("当前单号已非0001首单单号，明天首单单号将随机生成！", false, false);
                                        frm.ShowDialog(this.FindForm());
                                    }
                                }
                                break;
                            case 2:
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderNumberRule = 2;
                                _posConfigBc.SaveOpt("OrderNumberRule",
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderNumberRule.ToString());
                                break;
                        }
                        // Leaves the handler directly. Nothing follows the outer switch, so this
                        // has the same effect as break.
                        return;
                    }
                case "btnTasteInformation":
                    TasteInformationChanged();
                    break;
                case "btnAutomaticPeeling":
                    AutomaticPeelingChanged();
                    break;
                case "btnIsShowConfirmBox":
                    ShowConfirmBoxChanged();
                    break;
                case "btnNeedDeskNum":
                    NeedDeskNumChanged();
                    break;
                case "btnIsEnterGuide":
                    EnterGuideChanged();
                    break;
                case "btnOpenPayment":
                    OpenPaymentChanged();
                    break;
                case "metroComboBox_WeighingArea":
                    WeighingAreaChanged();
                    break;
                case "mcbExpressPayment1":
                    ExpressPaymentOneChanged();
                    break;
                case "mcbExpressPayment2":
                    ExpressPaymentTwoChanged();
                    break;
                case "btnCashierPageGoodsSearch":
                    // Inverted mapping: a checked switch stores 0 and an unchecked one stores 1.
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearch = !btnCashierPageGoodsSearch.Checked ? 1 : 0;
                    _posConfigBc.SaveOpt("CashierPageGoodsSearch", CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearch.ToString());
                    break;
                case "BtnIsAutoMerge":
                    AutoMergeChanged();
                    break;
                case "newMetroComboBox_CutDegree":
                    CutDegreeChanged();
                    break;
                case "newMetroComboBox_RoundRange":
                    RoundRangeChanged();
                    break;
                case "btnInventoryWarning":
                    InventoryWarningChanged();
                    break;
                case "mcbIsAddGoodsWarning":
                    AddGoodsWarningChanged();
                    break;
                case "newMetroComboBox_Round":
                    RoundChanged();
                    break;
                case "btnAutoPopupCardEdit":
                    AutoPopupCardEditChanged();
                    break;
                case "metroComboBox_Serial":
                    SerialModeChanged();
                    break;
                case "cbxShowPackDetail":
                    // Only index 0 or 1 changes anything; no selection (-1) leaves the option and
                    // the saved value unchanged.
                    switch (((MetroComboBox)cbxShowPackDetail).SelectedIndex)
                    {
                        case 0:
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowPackDetail = false;
                            _posConfigBc.SaveOpt("IsPrintDetail", "0");
                            break;
                        case 1:
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowPackDetail = true;
                            _posConfigBc.SaveOpt("IsPrintDetail", "1");
                            break;
                    }
                    break;
                case "metroComboBox_ShowGoods":
                    ShowGoodsChanged();
                    break;
                case "metroComboBox_precision":
                    PrecisionChanged();
                    break;
                case "btnCurrentGoods":
                    CurrentGoodsChanged();
                    break;
                case "btnUnknowProdAddArchives":
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.UnknowProdAddArchives = btnUnknowProdAddArchives.Checked;
                    _posConfigBc.SaveOpt("UnknowProdAddArchives",
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.UnknowProdAddArchives ? "1" : "0");
                    break;
                case "btnUncode":
                    UnCodeTypeChanged();
                    break;
                case "btnReplay":
                    // Replay controls whether the no-print-received switch and its label are
                    // shown. Turning replay off while that option is 1 clears it in memory, on the
                    // switch and in storage before IsReplay is saved.
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsReplay = btnReplay.Checked ? 1 : 0;
                    btnNotPrintReceived.Visible = btnReplay.Checked;
                    lblNotPrintReceived.Visible = btnReplay.Checked;
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.NotPrintReceived == 1 && !btnReplay.Checked)
                    {
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.NotPrintReceived = 0;
                        btnNotPrintReceived.Checked = false;
                        _posConfigBc.SaveOpt("NotPrintReceived",
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.NotPrintReceived.ToString());
                    }
                    _posConfigBc.SaveOpt("IsReplay",
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsReplay.ToString());
                    break;
                case "btnNoCard":
                    // Inverted like CashierPageGoodsSearch: checked stores 0, unchecked stores 1.
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCreateWithoutCardMember = !btnNoCard.Checked ? 1 : 0;
                    _posConfigBc.SaveOpt("IsCreateWithoutCardMember", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCreateWithoutCardMember.ToString());
                    break;
                case "btnCardManage":
                    CardManageChanged();
                    break;
                case "btnIsUpwindowToconfirm":
                    // The in-memory bool follows the switch, but the saved string is the opposite:
                    // checked saves "0" and unchecked saves "1".
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsUpwindowToconfirm = btnIsUpwindowToconfirm.Checked;
                    _posConfigBc.SaveOpt("IsUpwindowToconfirm",
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsUpwindowToconfirm ? "0" : "1");
                    break;
                case "btnHZFPay":
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPay = btnHZFPay.Checked;
                    _posConfigBc.SaveOpt("FasterHZFPay",
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPay ? "1" : "0");
                    break;
                case "btnCZPay":
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterCZPay = btnCZPay.Checked;
                    _posConfigBc.SaveOpt("FasterCZPay",
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterCZPay ? "1" : "0");
                    break;
                case "btnFasterHZFPayIsFindVIP":
                    // FasterHZFPayIsFindVIP takes three values here: 0 (no member lookup), 1
                    // (lookup on) and 2 (lookup on with the member window shown, set in the next
                    // case).
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPayIsFindVIP = btnFasterHZFPayIsFindVIP.Checked ? 1 : 0;
                    _posConfigBc.SaveOpt("FasterHZFPayIsFindVIP", CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPayIsFindVIP.ToString());
                    // Switching the lookup off unchecks both dependent switches and saves
                    // StoredPayFirst as off; unchecking the show-window switch runs its own case,
                    // so the value 0 is restored and saved again afterwards.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPayIsFindVIP == 0)
                    {
                        btnIsShowVipWindow.Checked = false;
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPayIsFindVIP = 0;
                        _posConfigBc.SaveOpt("FasterHZFPayIsFindVIP", "0");
                        btnStoredPayFirst.Checked = false;
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.StoredPayFirst = false;
                        _posConfigBc.SaveOpt("StoredPayFirst", "0");
                    }
                    // The show-window and stored-pay-first switches and their labels are visible
                    // only while the lookup value is 1, which is what this case leaves whenever
                    // the lookup is on. SetLocationAfterChange then closes or opens the gap they
                    // leave.
                    btnIsShowVipWindow.Visible = CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPayIsFindVIP == 1;
                    lblIsShowVipWindow.Visible = CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPayIsFindVIP == 1;
                    btnStoredPayFirst.Visible = CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPayIsFindVIP == 1;
                    lblStoredPayFirst.Visible = CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPayIsFindVIP == 1;
                    SetLocationAfterChange();
                    break;
                case "btnIsShowVipWindow":
                    // Toggles between 2 and 1 and never writes 0; when the lookup switch turns
                    // off and unchecks this one, that case writes 0 again afterwards.
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPayIsFindVIP = btnIsShowVipWindow.Checked ? 2 : 1;
                    _posConfigBc.SaveOpt("FasterHZFPayIsFindVIP", CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPayIsFindVIP.ToString());
                    break;
                case "btnStoredPayFirst":
                    // Saved as "1" or "0". It is also forced off and saved as "0" when the member
                    // lookup is switched off.
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.StoredPayFirst = btnStoredPayFirst.Checked;
                    _posConfigBc.SaveOpt("StoredPayFirst", CurrUserLogin.CurrReadAllOpt.PosOptPrm.StoredPayFirst ? "1" : "0");
                    break;
                case "btnVipCouponTip":
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipCouponTip = btnVipCouponTip.Checked;
                    _posConfigBc.SaveOpt("VipCouponTip", CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipCouponTip ? "1" : "0");
                    break;
                case "btnProdMemoShowList":
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProdMemoShowList = btnProdMemoShowList.Checked;
                    _posConfigBc.SaveOpt("ProdMemoShowList", CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProdMemoShowList ? "1" : "0");
                    break;
            }
        }

        /// <summary>
        /// Restacks the column below the stored-pay-first row after that row is shown or hidden.
        /// The CZPayConfirm row moves, the SelfWeighingCashPay row takes the same Y, and the
        /// VipCouponTip row sits 48 pixels below.
        /// </summary>
        private void SetLocationAfterChange()
        {
            if (btnStoredPayFirst.Visible)
            {
                // The equal-Y check means the row is pushed down only while it still sits in the
                // stored-pay-first slot, so showing the switches again does not shift it twice.
                // For example, stored-pay-first at Y=200 moves CZPayConfirm to 251 and
                // VipCouponTip to 299.
                if (btnStoredPayFirst.Location.Y == btnCZPayConfirm.Location.Y)
                {
                    btnCZPayConfirm.Location = new Point(btnCZPayConfirm.Location.X, btnStoredPayFirst.Location.Y + 51);
                    lblCZPayConfirm.Location = new Point(lblCZPayConfirm.Location.X, btnStoredPayFirst.Location.Y + 51);
                    btnSelfWeighingCashPay.Location = new Point(btnSelfWeighingCashPay.Location.X, btnCZPayConfirm.Location.Y);
                    // The SelfWeighingCashPay label takes its Y from the CZPayConfirm label, not
                    // from its own button.
                    lblSelfWeighingCashPay.Location = new Point(lblSelfWeighingCashPay.Location.X, lblCZPayConfirm.Location.Y);
                }
            }
            else
            {
                // When hidden, the stored-pay-first controls keep their location, so CZPayConfirm
                // and its label move up into that slot.
                btnCZPayConfirm.Location = btnStoredPayFirst.Location;
                lblCZPayConfirm.Location = lblStoredPayFirst.Location;
                btnSelfWeighingCashPay.Location = new Point(btnSelfWeighingCashPay.Location.X, btnCZPayConfirm.Location.Y);
                lblSelfWeighingCashPay.Location = new Point(lblSelfWeighingCashPay.Location.X, lblCZPayConfirm.Location.Y);
            }
            btnVipCouponTip.Top = btnCZPayConfirm.Top + 48;
            lblVipCouponTip.Top = lblCZPayConfirm.Top + 48;
        }

        /// <summary>
        /// Saves the CZPayConfirm switch state as "1" or "0", reached from the shared handler's
        /// btnCZPayConfirm case.
        /// </summary>
        private void CZPayConfirmChanged()
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.CZPayConfirm =
                btnCZPayConfirm.Checked;
            _posConfigBc.SaveOpt("CZPayConfirm",
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.CZPayConfirm ? "1" : "0");
        }
        private void GoodsSortTypeChanged()
        {
            // Sort index 0 maps to 1 and any other index, including -1 for no selection, maps to
            // -1.
            var a =
                cboxGoodsSort.SelectedIndex == 0 ? 1 : -1;
            // Writes and saves only when the value changes, so selecting the current sort again
            // causes no save.
            if (!a.Equals(CurrUserLogin.CurrReadAllOpt.PosOptPrm.GoodsOrderingRules))
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.GoodsOrderingRules = a;
                _posConfigBc.SaveOpt("GoodsOrderingRules", a.ToString());
            }
        }

    }
}
