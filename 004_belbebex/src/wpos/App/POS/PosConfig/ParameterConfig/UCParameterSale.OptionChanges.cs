/*
 * Settings handlers for the sale parameters page. Each one reads a control on this page, writes
 * the value into the shared in-memory options under CurrUserLogin.CurrReadAllOpt, and persists it
 * through _posConfigBc. The in-memory value is set first because several save calls read it back
 * from there. Some handlers check conditions first; when a change is refused or the user cancels,
 * they put the control back to the stored value. Changing card management or the weighing area
 * asks for confirmation, shows a notice, closes the CDS application and restarts the app.
 */
namespace belbebex.wpos.App.POS.PosConfig.ParameterConfig
{
    using belbebex.core.tts.api;
    using belbebex.pos.cds.master;
    using belbebex.pos.constant;
    using belbebex.pos.model.cashierdb.table;
    using belbebex.pos.ui.Forms;
    using belbebex.pos.ui.UserControls;
    using belbebex.wpos.App;
    using belbebex.wpos.App.Components;
    using belbebex.wpos.App.Components.PosConfig;
    using belbebex.wpos.App.Components.PosTableView.PosTableModel;
    using belbebex.wpos.App.Components.PosTrade;
    using belbebex.wpos.App.Components.PosTrade.Controller;
    using belbebex.wpos.App.Components.PosTrade.Info;
    using belbebex.wpos.Service.melnolia;
    using belbebex.wpos.Service.melnolia.Cache;
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using FrmCommonUtil = belbebex.wpos.App.Components.FrmCommonUtil;

    public partial class UCParameterSale : UserControl
    {
        /// <summary>
        /// Stores the combo index as the voice mode under the key "AddGoodsWarning". Mode 2 needs
        /// speech synthesis, so when Tts is not initialized the user is warned but the choice is
        /// still kept. The voice panel is full height for any index above 0 and shrinks to a short
        /// strip for index 0.
        /// </summary>
        private void AddGoodsWarningChanged()
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType = this.mcbIsAddGoodsWarning.SelectedIndex;
            this._posConfigBc.SaveOpt("AddGoodsWarning", CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType.ToString());
            if (!Tts.IsInitialized && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType == 2))
            {
                FrmCommonUtil.FrmHelper.ShowOkDialog(this, "未检测到当前设备安装有微软语音合成，您所选择的语音将无法播放！", false);
            }
            this.pnlVoice.Height = (this.mcbIsAddGoodsWarning.SelectedIndex > 0) ? 0x11A : 0x3A;
        }

        /// <summary>
        /// Only switching card management on is checked: offline mode rejects it and resets the
        /// flag to 0. If the flag is already 1 nothing happens. Otherwise the app restarts once the
        /// user confirms, and the toggle is unchecked if they cancel. Switching it off saves 0 at
        /// once.
        /// </summary>
        private void CardManageChanged()
        {
            // The confirmation dialog is created here but only used in the branch that asks before
            // restarting.
            if (this.btnCardManage.Checked)
            {
                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    WindowsControl.ShowTextWindows(base.FindForm(), "离线模式无法进行此操作");
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.isManagement = 0;
                    this._posConfigBc.SaveOpt("isManagement", "0");
                    this.btnCardManage.Checked = false;
                    return;
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isManagement != 1)
                {
                    dialog.SetInit("应用将重启，重启后切换至卡务管理，是否确认？", "提示", "确定", "取消", true, false, false, false, 10);
                    if (dialog.ShowDialog(base.FindForm()) == DialogResult.OK)
                    {
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.isManagement = 1;
                        this._posConfigBc.SaveOpt("isManagement", "1");
                        string text = "应用将重启";
                        FrmNewConfirmDialog dialog2 = new FrmNewConfirmDialog(true, true, false);
                        dialog2.SetInit(text, false, false);
                        dialog2.ShowDialog(base.FindForm());
                        // The CDS application is closed before the restart.
                        CdsMaster.CloseCdsApplication();
                        ApplicationExtensions.Restart(base.FindForm());
                    }
                    else
                    {
                        this.btnCardManage.Checked = false;
                    }
                }
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.isManagement = 0;
                this._posConfigBc.SaveOpt("isManagement", "0");
            }
        }

        /// <summary>
        /// Sets whether uncoded goods must be weighed (toweigh 1 or 0). The value is written only
        /// when it differs from the current one, which avoids repeated saves.
        /// </summary>
        private void UnCodeTypeChanged()
        {
            if (this.btnUncode.Checked)
            {
                if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null)
                {
                    if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.toweigh != 1)
                    {
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.toweigh = 1;
                        this._posConfigBc.SaveUnCodeGoodsWeigh(1);
                    }
                }
                else
                {
                    this.btnUncode.Checked = false;
                    FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                    dialog.SetInit("请先添加无码商品", "提示", "确定", "取消", true, false, false, false, 10);
                    dialog.ShowDialog(base.FindForm());
                }
            }
            else if ((CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null)
                && (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.toweigh != 0))
            {
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.toweigh = 0;
                this._posConfigBc.SaveUnCodeGoodsWeigh(0);
            }
        }

        /// <summary>
        /// Checked is saved as "1" and unchecked as "0". The taste and inventory handlers below
        /// follow the same pattern.
        /// </summary>
        private void AutomaticPeelingChanged()
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling = this.btnAutomaticPeeling.Checked;
            this._posConfigBc.SaveOpt("AutomaticPeeling", CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling ? "1" : "0");
        }

        private void TasteInformationChanged()
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutomaticUpTaste = this.btnTasteInformation.Checked;
            this._posConfigBc.SaveOpt("IsAutomaticUpTaste", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutomaticUpTaste ? "1" : "0");
        }

        /// <summary>
        /// Does nothing when the selected index already matches the stored weighing area. Otherwise
        /// a confirmed change is saved and the app restarts; a cancelled one reverts the combo.
        /// </summary>
        private void WeighingAreaChanged()
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea != this.metroComboBox_WeighingArea.SelectedIndex)
            {
                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                dialog.SetInit("应用将重启，以切换称重区域，是否确认？", "提示", "确定", "取消", true, false, false, false, 10);
                if (dialog.ShowDialog(base.FindForm()) == DialogResult.OK)
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea = this.metroComboBox_WeighingArea.SelectedIndex;
                    this._posConfigBc.SaveOpt("WeighingArea", CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea.ToString());
                    string text = "应用将重启";
                    FrmNewConfirmDialog dialog2 = new FrmNewConfirmDialog(true, true, false);
                    dialog2.SetInit(text, false, false);
                    dialog2.ShowDialog(base.FindForm());
                    CdsMaster.CloseCdsApplication();
                    ApplicationExtensions.Restart(base.FindForm());
                }
                else
                {
                    this.metroComboBox_WeighingArea.SelectedIndex = CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea;
                }
            }
        }

        /// <summary>
        /// The two quick-payment slots may not hold the same method. The one exception is the
        /// placeholder "未定义" (undefined), which both slots may share. For example, if slot 1 is set
        /// to the same method slot 2 already uses, a dialog is shown and slot 1 goes back to its
        /// stored value.
        /// </summary>
        private void ExpressPaymentOneChanged()
        {
            // The equality test compares display text, not an id, so two items with the same text
            // count as duplicates.
            if ((this.mcbExpressPayment1.Text != this.mcbExpressPayment2.Text) || (this.mcbExpressPayment1.Text == "未定义"))
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne = this.mcbExpressPayment1.Text;
                this._posConfigBc.SaveOpt("ExpressPaymentOne", this.mcbExpressPayment1.Text);
            }
            else
            {
                string text = "快捷支付1与快捷支付2相同，请重新设置！";
                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                dialog.SetInit(text, false, false);
                dialog.ShowDialog(base.FindForm());
                this.mcbExpressPayment1.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne;
            }
        }

        /// <summary>
        /// Mirror of the slot 1 handler: it checks slot 2 against slot 1 and reverts slot 2 on a
        /// clash.
        /// </summary>
        private void ExpressPaymentTwoChanged()
        {
            if ((this.mcbExpressPayment1.Text != this.mcbExpressPayment2.Text) || (this.mcbExpressPayment2.Text == "未定义"))
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo = this.mcbExpressPayment2.Text;
                this._posConfigBc.SaveOpt("ExpressPaymentTwo", this.mcbExpressPayment2.Text);
            }
            else
            {
                string text = "快捷支付2与快捷支付1相同，请重新设置！";
                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                dialog.SetInit(text, false, false);
                dialog.ShowDialog(base.FindForm());
                this.mcbExpressPayment2.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo;
            }
        }

        private void InventoryWarningChanged()
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.InventoryWarning = this.btnInventoryWarning.Checked;
            this._posConfigBc.SaveOpt("InventoryWarning", CurrUserLogin.CurrReadAllOpt.PosOptPrm.InventoryWarning ? "1" : "0");
        }

        /// <summary>
        /// The rounding range can change only when nothing is open. The checks run in order:
        /// unsettled non-deleted items in the current sale, then a positive rpc.RemainProdCount(),
        /// then tables with TableStatus 1. The first check that matches shows its message and
        /// reverts the combo. If the index did not change, the else branch re-saves the same value.
        /// </summary>
        private void RoundRangeChanged()
        {
            if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange != this.newMetroComboBox_RoundRange.SelectedIndex) 
                && (CurrUserLogin.CurrRetailProdInfo != null) 
                && (CurrUserLogin.CurrRetailProdInfo.Where<RetailProdInfo>(x => !x.IsDel).Count<RetailProdInfo>() > 0))
            {
                string text = "尚有商品未结算，不允许切换抹零范围！";
                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                dialog.SetInit(text, false, false);
                dialog.ShowDialog(base.FindForm());
                dialog.Dispose();
                this.newMetroComboBox_RoundRange.SelectedIndex = CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange;
            }
            else if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange != this.newMetroComboBox_RoundRange.SelectedIndex)
                && (this.rpc.RemainProdCount() > 0))
            {
                FrmCommonUtil.FrmHelper.ShowOkDialog(this, "存在挂单商品不允许切换抹零范围", false);
                this.newMetroComboBox_RoundRange.SelectedIndex = CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange;
            }
            else if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange != this.newMetroComboBox_RoundRange.SelectedIndex) 
                && (CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.TableStatus == 1).Count > 0))
            {
                string text = "后结桌台尚有未结算订单，不允许切换抹零规则！";
                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                dialog.SetInit(text, false, false);
                dialog.ShowDialog(this);
                this.newMetroComboBox_RoundRange.SelectedIndex = CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange;
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange = this.newMetroComboBox_RoundRange.SelectedIndex;
                this._posConfigBc.SaveOpt("RoundRange", CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange.ToString());
            }
        }

        /// <summary>
        /// 抹零规则：下拉框序号加一即 nAutoCut（四舍五入/全舍/全入/不抹零 依次为 1/2/3/4），保存为 AUTOCUT
        /// </summary>
        private void RoundChanged()
        {
            // 尚有未结算商品、后结桌台订单或挂单时不允许切换
            if (!isCanErasureRule())
            {
                return;
            }
            // Example: index 0 gives nAutoCut 1 and index 3 gives nAutoCut 4.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut = this.newMetroComboBox_Round.SelectedIndex + 1;
            this._posConfigBc.SaveAutoCut(CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut);
        }

        /// <summary>
        /// 抹零精度：下拉框“角/五角/元/十元”依次保存为 nCutDegree 3/5/1/2（与 SetInit 的对应相反），保存为 CUTDEGREE
        /// </summary>
        private void CutDegreeChanged()
        {
            // The array maps combo index to the stored degree, so index 2 saves 1.
            int[] degrees = { 3, 5, 1, 2 };
            int index = this.newMetroComboBox_CutDegree.SelectedIndex;
            // The range check also covers a SelectedIndex of -1 when nothing is selected, so
            // nothing is stored in that case.
            if (index < 0 || index >= degrees.Length)
            {
                return;
            }
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree = degrees[index];
            this._posConfigBc.SaveCutDegree(degrees[index]);
        }

        /// <summary>
        /// The stored text is the inverse of the in-memory flag: checked sets PaymenConfirmation to
        /// true but saves "0", and unchecked saves "1".
        /// </summary>
        private void OpenPaymentChanged()
        {
            if (this.btnOpenPayment.Checked)
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.PaymenConfirmation = true;
                this._posConfigBc.SaveOpt("PaymenConfirmation", "0");
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.PaymenConfirmation = false;
                this._posConfigBc.SaveOpt("PaymenConfirmation", "1");
            }
        }

        /// <summary>
        /// IsShowConfirmBox is held as the string "1" or "0", so that same string is saved
        /// directly.
        /// </summary>
        private void ShowConfirmBoxChanged()
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowConfirmBox = this.btnIsShowConfirmBox.Checked ? "1" : "0";
            this._posConfigBc.SaveOpt("IsShowConfirmBox", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowConfirmBox);
        }

        private void CurrentGoodsChanged()
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.showCurrentGood = this.btnCurrentGoods.Checked;
            this._posConfigBc.SaveOpt("showCurrentGood", CurrUserLogin.CurrReadAllOpt.PosOptPrm.showCurrentGood ? "1" : "0");
        }

        /// <summary>
        /// The combo index is 0-based and GoodsShowModeEnum values start at 1. Index 0 becomes 1;
        /// with no selection (-1) the value is 0.
        /// </summary>
        private void ShowGoodsChanged()
        {
            int num = this.metroComboBox_ShowGoods.SelectedIndex + 1;
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ImageShow = (GoodsShowModeEnum)num;
            this._posConfigBc.SaveImageShow(num);
        }

        /// <summary>
        /// The mapping is inverted: checked stores 0 and unchecked stores 1.
        /// </summary>
        private void AutoMergeChanged()
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoMerge = this.BtnIsAutoMerge.Checked ? 0 : 1;
            this._posConfigBc.SaveOpt("IsAutoMerge", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoMerge.ToString());
        }

        /// <summary>
        /// Maps combo index 0, 1 or 2 to NumShow 1, 2 or 3; for example, index 2 saves 3. Any other
        /// index leaves NumShow unchanged.
        /// </summary>
        private void PrecisionChanged()
        {
            switch (this.metroComboBox_precision.SelectedIndex)
            {
                case 0:
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow = 1;
                    this._posConfigBc.SaveNumShow(1);
                    break;

                case 1:
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow = 2;
                    this._posConfigBc.SaveNumShow(2);
                    break;

                case 2:
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow = 3;
                    this._posConfigBc.SaveNumShow(3);
                    break;
            }
            // The calculator result is refreshed in every case, including an index outside 0 to 2,
            // so the display picks up the current precision.
            PosCalculate.ShowResult(false);
        }

        private void AutoPopupCardEditChanged()
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPopupCardEdit = this.btnAutoPopupCardEdit.Checked;
            this._posConfigBc.SaveOpt("IsAutoPopupCardEdit", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPopupCardEdit ? "1" : "0");
        }

        /// <summary>
        /// The boolean toggle becomes an int flag (1 or 0) before it is saved.
        /// </summary>
        private void NeedDeskNumChanged()
        {
            if (this.btnNeedDeskNum.Checked)
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum = 1;
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum = 0;
            }
            this._posConfigBc.SaveIsDeskNum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum);
        }

        /// <summary>
        /// The in-memory flag is always updated, but it is persisted only when LaunchMode is not 1.
        /// </summary>
        private void EnterGuideChanged()
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsEnterGuide = this.btnIsEnterGuide.Checked;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode != 1)
            {
                this._posConfigBc.SaveOpt("IsEnterGuide", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsEnterGuide ? "1" : "0");
            }
            // The current guide is replaced with an empty PosEmployee on every toggle, so any
            // guide selected earlier is cleared.
            CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();
        }

        /// <summary>
        /// Maps combo index 0, 1 or 2 to SerialMode 1, 2 or 3 and updates the hint label to say
        /// what is entered at checkout: a serial number, a table, or a pickup number. Other indices
        /// change nothing.
        /// </summary>
        private void SerialModeChanged()
        {
            switch (this.metroComboBox_Serial.SelectedIndex)
            {
                case 0:
                    this.labSerialMode.Text = "结账时录入序号";
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode = 1;
                    this._posConfigBc.SaveOpt("SerialMode", "1");
                    break;

                case 1:
                    this.labSerialMode.Text = "结账时录入桌台";
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode = 2;
                    this._posConfigBc.SaveOpt("SerialMode", "2");
                    break;

                case 2:
                    this.labSerialMode.Text = "结账时录入取餐号";
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode = 3;
                    this._posConfigBc.SaveOpt("SerialMode", "3");
                    break;
            }
        }

        /// <summary>
        /// The stored mode is 1-based and the combo is 0-based, hence the +1 and -1. Nothing
        /// happens if the mode is unchanged. After the user confirms, the category cache is rebuilt
        /// for the new mode before the mode is saved.
        /// </summary>
        private void ClassificationModeChanged()
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode != (this.metroComboBox_Classification.SelectedIndex + 1))
            {
                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                dialog.SetInit("这可能需要一段时间,是否确认？", "提示", "确定", "取消", true, false, false, false, 10);
                if (dialog.ShowDialog(base.FindForm()) == DialogResult.OK)
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode = this.metroComboBox_Classification.SelectedIndex + 1;
                    // StartCaching takes the effective goods, packages and PLU goods, so the cache
                    // is rebuilt from the full current goods data.
                    CurrCache.StartCaching(CurrUserLogin.Business, (CategoryShowModeEnum)CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode, CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective, CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages, CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses, CurrUserLogin.IsMelnolia);
                    this._posConfigBc.SaveOpt("ClassificationDisplayMode", CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode.ToString());
                    WindowsControl.ShowTextWindows(base.FindForm(), "切换完毕");
                }
                else
                {
                    // On cancel the combo goes back to the stored mode, which is 1-based, so 1 is
                    // subtracted.
                    this.metroComboBox_Classification.SelectedIndex = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode - 1;
                }
            }
        }
    }
}
