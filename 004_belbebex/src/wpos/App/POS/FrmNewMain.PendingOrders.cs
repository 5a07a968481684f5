/*
 * Handles several parts of the main POS screen: pending-order buttons, supply-entry mode, scale
 * readings, auth-card verification, quick goods creation, the quantity shortcut, double-buffered
 * painting and the take-order shortcut. Pending orders flow from _frmMainController.HaveRemainProd
 * and RemainProdController into _rSum, then through PreGenerateButtons. That method reuses at most
 * three ImageButtons per panel before RefreshPendingOrder labels and positions them and wires
 * btn_TakeOrderMove and the hover handlers. Scale readings reach
 * ComPortHelper_ReceiveWeightChanged only after Scale has subscribed it; the handler shares
 * goodsBtn with SendWeight2Yun and keeps LastWeight and LastLibralstable to skip repeated redraws.
 * Several members read or change settings on CurrUserLogin, and errors are usually caught and
 * logged with _log.
 */
using log4net;
using belbebex.pos.constant;
using belbebex.core.@extension;
using belbebex.core.socket;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.ComSerialPort;
using belbebex.wpos.App.Components.PosConfig.Controller;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using belbebex.wpos.App.Components.Interfaces;
using System.Data.Odbc;
using System.Web.Script.Serialization;

namespace belbebex.wpos.App.POS
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class FrmNewMain : UserControl
    {
        #region 更新待消费商品提示
        /// <summary>
        /// Rebuilds the pending-order buttons in two panels from the pending count. newCommodity1
        /// lays its buttons out right to left and topLeftView1 left to right. With four or more
        /// orders, each panel shows two order numbers plus a "更多" button. Buttons come from
        /// PreGenerateButtons, so the same controls are reused across calls.
        /// </summary>
        private void RefreshPendingOrder()
        {
            // Number of pending orders: zero or less clears both panels, 1 to 3 shows one button
            // per order, and 4 or more is capped at three buttons per panel.
            int paraint = _frmMainController.HaveRemainProd();
            {
                if (paraint <= 0)
                {
                    // Controls are disposed and then cleared, so the next refresh with orders
                    // finds no ImageButtons and PreGenerateButtons creates fresh ones.
                    foreach (var control in topLeftView1.panelLendingInformation.Controls)
                    {
                        ((Control)control).Dispose();
                    }
                    topLeftView1.panelLendingInformation.Controls.Clear();
                    foreach (var control in newCommodity1.panelLendingInformation.Controls)
                    {
                        ((Control)control).Dispose();
                    }
                    newCommodity1.panelLendingInformation.Controls.Clear();
                    return;
                }
                var RemainProdController = new RemainProdController();
                // Each list holds min(paraint, 3) visible buttons; for example, paraint 5 gives
                // three buttons per panel. The loops below index into these lists by position.
                var buttonListTopLeft = PreGenerateButtons(topLeftView1.panelLendingInformation, paraint);
                var buttonListNewCommodity = PreGenerateButtons(newCommodity1.panelLendingInformation, paraint);
                // The lower bound always holds here because non-positive counts returned above, so
                // this branch covers 1 to 3 orders.
                if (paraint <= 3 && paraint >= 0)
                {
                    // A null result means the read failed, and rtinf carries the text shown in the
                    // dialog before returning; the buttons already made visible by
                    // PreGenerateButtons stay without new text in that case.
                    _rSum = RemainProdController.RemainProdReadRSum(out string rtinf);
                    if (_rSum == null)
                    {
                        string msg = rtinf;
                        var dlg = new FrmNewConfirmDialog(true, true, false);
                        dlg.SetInit(msg, false, false);
                        dlg.ShowDialog(FindForm());
                        dlg.Dispose();
                        return;
                    }
                    try
                    {
                        // This panel fills right to left: j starts at 2 and falls, so with Width
                        // 85 and a 5-pixel gap the Left values are 5 + 2*90 = 185, then 95, then
                        // 5. Indexing buttonListNewCommodity[i] assumes _rSum has no more entries
                        // than buttons; an out-of-range index throws and the catch below logs it.
                        int j = 2;
                        for (int i = 0; i < _rSum.Count; i++)
                        {
                            RSum value = _rSum[i];
                            var vbtn = buttonListNewCommodity[i];
                            vbtn.Width = 85;
                            vbtn.Top = 7;
                            vbtn.Height = 42;
                            vbtn.ForeColor = Color.White;
                            vbtn.DoubleText = true;
                            vbtn.UseSelectable = false;
                            // RNo is zero-padded to four characters, so 7 becomes "0007", and the
                            // same text becomes the button's Name.
                            vbtn.Text = value.RNo.ToString().PadLeft(4, '0');
                            vbtn.Name = vbtn.Text;
                            vbtn.Left = 5 + j * (vbtn.Width + 5);
                            vbtn.BackColor = Color.Transparent;
                            vbtn.ForeColor = Color.FromArgb(0, 192, 188);
                            vbtn.BackgroundImage = Properties.Resources.新版挂单;
                            vbtn.UseCustomMouseDownForeColor = true;
                            vbtn.UseCustomForeColor = true;
                            vbtn.UseCustomBackColor = true;
                            vbtn.BackgroundImageLayout = ImageLayout.Stretch;
                            vbtn.FontSize = ButtonFontSize.Small;
                            vbtn.FontWeight = ButtonFontShape.Bold;
                            vbtn.Tag = value;
                            // Removing the handler before adding it keeps exactly one
                            // subscription, because reused buttons already carry the handlers from
                            // earlier refreshes.
                            vbtn.Click -= new EventHandler(this.btn_TakeOrderMove);
                            vbtn.Click += new EventHandler(this.btn_TakeOrderMove);
                            vbtn.MouseEnter -= new EventHandler(btn_MouseMove);
                            vbtn.MouseEnter += new EventHandler(btn_MouseMove);
                            vbtn.MouseLeave -= new EventHandler(btn_MouseLeave);
                            vbtn.MouseLeave += new EventHandler(btn_MouseLeave);
                            j--;
                        }
                        // The topLeftView1 panel fills left to right: j rises from 0, giving Left
                        // values 5, 95 and 185.
                        j = 0;
                        for (int i = 0; i < _rSum.Count; i++)
                        {
                            var vbtn = buttonListTopLeft[i];
                            var value = _rSum[i];
                            vbtn.Width = 85;
                            vbtn.Top = 7;
                            vbtn.Height = 42;
                            vbtn.ForeColor = Color.White;
                            vbtn.UseSelectable = false;
                            vbtn.DoubleText = true;
                            vbtn.Text = value.RNo.ToString().PadLeft(4, '0');
                            vbtn.Name = vbtn.Text;
                            vbtn.Left = 5 + j * (vbtn.Width + 5);
                            vbtn.BackColor = Color.Transparent;
                            vbtn.ForeColor = Color.FromArgb(0, 192, 188);
                            vbtn.BackgroundImage = Properties.Resources.新版挂单;
                            vbtn.UseCustomMouseDownForeColor = true;
                            vbtn.UseCustomForeColor = true;
                            vbtn.UseCustomBackColor = true;
                            vbtn.BackgroundImageLayout = ImageLayout.Stretch;
                            vbtn.FontSize = ButtonFontSize.Small;
                            vbtn.FontWeight = ButtonFontShape.Bold;
                            vbtn.Tag = value;
                            vbtn.Click -= new EventHandler(this.btn_TakeOrderMove);
                            vbtn.Click += new EventHandler(this.btn_TakeOrderMove);
                            vbtn.MouseEnter -= new EventHandler(btn_MouseMove);
                            vbtn.MouseEnter += new EventHandler(btn_MouseMove);
                            vbtn.MouseLeave -= new EventHandler(btn_MouseLeave);
                            vbtn.MouseLeave += new EventHandler(btn_MouseLeave);
                            j++;
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error(ex);
                    }
                }
                else if (paraint >= 4)
                {
                    // With four or more orders only the first three summaries are touched, so
                    // _rSum must hold at least three entries or the indexing throws into the
                    // catch.
                    _rSum = RemainProdController.RemainProdReadRSum(out string rtinf);
                    if (_rSum == null)
                    {
                        string msg = rtinf;
                        var dlg = new FrmNewConfirmDialog(true, true, false);
                        dlg.SetInit(msg, false, false);
                        dlg.ShowDialog(FindForm());
                        dlg.Dispose();
                        return;
                    }
                    try
                    {
                        // Here i=0 pairs with j=2 and becomes the "更多" button at Left 185, while
                        // i=1 and i=2 show _rSum[1] at 95 and _rSum[2] at 5, so _rSum[0] is not
                        // shown in this panel. The continue branch is never reached because j
                        // starts at 2 and only decreases.
                        int j = 2;
                        for (int i = 0; i < 3; i++)
                        {
                            var vbtn = buttonListNewCommodity[i];
                            var value = _rSum[i];
                            vbtn.Width = 85;
                            vbtn.Top = 7;
                            vbtn.Height = 42;
                            vbtn.ForeColor = Color.White;
                            vbtn.UseSelectable = false;
                            vbtn.DoubleText = true;
                            vbtn.Left = 5 + j * (vbtn.Width + 5);
                            vbtn.BackColor = Color.Transparent;
                            vbtn.ForeColor = Color.FromArgb(0, 192, 188);
                            vbtn.BackgroundImage = Properties.Resources.新版挂单;
                            vbtn.UseCustomMouseDownForeColor = true;
                            vbtn.UseCustomForeColor = true;
                            vbtn.UseCustomBackColor = true;
                            vbtn.BackgroundImageLayout = ImageLayout.Stretch;
                            vbtn.FontSize = ButtonFontSize.Small;
                            vbtn.FontWeight = ButtonFontShape.Bold;
                            vbtn.Click -= new EventHandler(this.btn_TakeOrderMove);
                            vbtn.Click += new EventHandler(this.btn_TakeOrderMove);
                            vbtn.MouseEnter -= new EventHandler(btn_MouseMove);
                            vbtn.MouseEnter += new EventHandler(btn_MouseMove);
                            vbtn.MouseLeave -= new EventHandler(btn_MouseLeave);
                            vbtn.MouseLeave += new EventHandler(btn_MouseLeave);
                            if (j < 2)
                            {
                                vbtn.Text = value.RNo.ToString().PadLeft(4, '0');
                                vbtn.Tag = value;
                            }
                            else if (j == 2)
                            {
                                // The 更多 button is set apart by its fixed Text and Name and is
                                // given no new Tag.
                                vbtn.Text = "更多";
                                vbtn.Name = "btnMore";
                            }
                            else
                            {
                                continue;
                            }
                            j--;

                        }

                    }
                    catch (Exception ex)
                    {
                        _log.Error("RefreshPendingOrder 发生错误", ex);
                    }
                    try
                    {
                        // Mirrors the loop above in reverse: i=0 and i=1 show _rSum[0] at Left 5
                        // and _rSum[1] at 95, and i=2 becomes 更多 at 185. The break branch is never
                        // reached because j never exceeds 2.
                        int j = 0;
                        for (int i = 0; i < 3; i++)
                        {
                            var vbtn = buttonListTopLeft[i];
                            var value = _rSum[i];
                            if (j < 2)
                            {
                                vbtn.Text = value.RNo.ToString().PadLeft(4, '0');
                                vbtn.Tag = value;
                            }
                            else if (j == 2)
                            {
                                vbtn.Text = "更多";
                                vbtn.Name = "btnMore";
                            }
                            else
                            {
                                break;
                            }
                            vbtn.Width = 85;
                            vbtn.Top = 7;
                            vbtn.Height = 42;
                            vbtn.DoubleText = true;
                            vbtn.UseSelectable = false;
                            vbtn.Left = 5 + j * (vbtn.Width + 5);
                            vbtn.BackColor = Color.Transparent;
                            vbtn.ForeColor = Color.FromArgb(0, 192, 188);
                            vbtn.BackgroundImage = Properties.Resources.新版挂单;
                            vbtn.UseCustomMouseDownForeColor = true;
                            vbtn.UseCustomForeColor = true;
                            vbtn.UseCustomBackColor = true;
                            vbtn.BackgroundImageLayout = ImageLayout.Stretch;
                            vbtn.FontSize = ButtonFontSize.Small;
                            vbtn.FontWeight = ButtonFontShape.Bold;
                            vbtn.Click -= new EventHandler(this.btn_TakeOrderMove);
                            vbtn.Click += new EventHandler(this.btn_TakeOrderMove);
                            vbtn.MouseEnter -= new EventHandler(btn_MouseMove);
                            vbtn.MouseEnter += new EventHandler(btn_MouseMove);
                            vbtn.MouseLeave -= new EventHandler(btn_MouseLeave);
                            vbtn.MouseLeave += new EventHandler(btn_MouseLeave);
                            j++;
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error("RefreshPendingOrder 发生错误", ex);
                    }
                }
            }
        }
        /// <summary>
        /// Returns up to maxCount ImageButtons from the panel, reusing existing ones and adding
        /// hidden new ones only when too few exist. The first reqCount buttons in panel order are
        /// made visible and returned; any beyond that are hidden but left in the panel. For
        /// example, a panel with 3 buttons and reqCount 2 returns the first two and hides the
        /// third, and an empty panel with reqCount 5 gets three new buttons.
        /// </summary>
        private List<ImageButton> PreGenerateButtons(MetroPanel panel, int reqCount, int maxCount = 3)
        {
            if (reqCount > maxCount)
            {
                reqCount = maxCount;
            }
            List<ImageButton> result = new List<ImageButton>();
            // Only ImageButtons count; other controls in the panel are ignored and left as they
            // are.
            List<Control> currentBtnCount = new List<Control>();
            foreach (Control ctl in panel.Controls)
            {
                var btn = ctl as ImageButton;
                if (btn != null)
                {
                    currentBtnCount.Add(btn);
                }
            }
            // This is negative when the panel already has more buttons than needed, but it is used
            // only inside the branch below, where it is positive.
            int needAddNumber = reqCount - currentBtnCount.Count;
            List<Control> controls = new List<Control>();
            if (currentBtnCount.Count < reqCount)
            {
                for (int i = 0; i < currentBtnCount.Count; i++)
                {
                    currentBtnCount[i].Visible = true;
                }
                for (int i = 0; i < needAddNumber; i++)
                {
                    var btn = new ImageButton();
                    // New buttons start hidden and are added in one AddRange call; the loop below
                    // then sets their visibility along with the existing ones.
                    btn.Visible = false;
                    controls.Add(btn);
                }
                panel.Controls.AddRange(controls.ToArray());
                currentBtnCount.AddRange(controls);
            }
            for (int i = 0; i < currentBtnCount.Count; i++)
            {
                if (i < reqCount)
                {
                    currentBtnCount[i].Visible = true;
                    result.Add(currentBtnCount[i] as ImageButton);
                }
                else
                {
                    currentBtnCount[i].Visible = false;
                }
            }
            return result;
        }
        #endregion

        #region 补录功能
        /// <summary>
        /// 补录功能
        /// </summary>
        public void Supply(object sender, EventArgs e)
        {
            // The cast requires sender to be a BtnEx; it runs before the try block, so any other
            // sender type throws to the caller.
            _log.Debug($"点击了【{((BtnEx)sender).BtnText}】按钮");
            try
            {
                // Toggles the supply-entry flag CurrUserLogin.IsSupply. Leaving the mode takes
                // effect at once, while entering it requires the user to confirm a dialog warning
                // that items entered this way will not be kitchen-printed.
                if (CurrUserLogin.IsSupply)
                {
                    WindowsControl.ShowTextWindows(FindForm(), "进入非补录状态");
                    CurrUserLogin.IsSupply = false;
                }
                else
                {
                    var dlg = new FrmNewConfirmDialog(true, true, false);
                    dlg.SetInit("补录功能录入的商品将不进行厨打，是否继续操作?", "提示", "确定", "取消", true, false, false, false, 10);
                    if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                    {
                        CurrUserLogin.IsSupply = true;
                        WindowsControl.ShowTextWindows(FindForm(), "进入补录状态");
                    }

                    if (dlg != null)
                    {
                        dlg.Dispose();
                    }
                }
            }
            catch (Exception r)
            {
                _log.Error("Supply 发生错误", r);
            }
        }
        #endregion

        #region 更新挂单鼠标效果

        /// <summary>
        /// Wired to MouseEnter in RefreshPendingOrder despite its name; it swaps in the hover
        /// image, and btn_MouseLeave restores the normal image that RefreshPendingOrder assigns, so
        /// the two images must stay paired.
        /// </summary>
        private void btn_MouseMove(object sender, EventArgs e)
        {
            try
            {
                ((sender as ImageButton) as Control).BackgroundImage = Properties.Resources.新版挂单悬浮;
            }
            catch (Exception r)
            {
                _log.Error("btn_MouseMove 发生错误", r);
            }
        }

        /// <summary>
        /// Restores the same background image the pending-order buttons receive at refresh.
        /// </summary>
        private void btn_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                ((sender as ImageButton) as Control).BackgroundImage = Properties.Resources.新版挂单;
            }
            catch (Exception r)
            {
                _log.Error("btn_MouseLeave 发生错误", r);
            }
        }
        #endregion

        #region 判断是否标准版

        /// <summary>
        /// 判断是否校秤标准版
        /// </summary>
        private void Scale()
        {
            // The weight handler is attached only when IsExpend is false or SaleEdition equals 1;
            // otherwise no scale readings reach this control. Detaching first keeps a single
            // subscription on the shared ComPortHelper.Instance if Scale runs more than once.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend || CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 1)
            {
                //移除 只先前的事件
                ComPortHelper.Instance.ReceiveWeightChanged -= new ComPortHelper.ReceiveWeight(ComPortHelper_ReceiveWeightChanged);
                //再添加事件
                ComPortHelper.Instance.ReceiveWeightChanged += new ComPortHelper.ReceiveWeight(ComPortHelper_ReceiveWeightChanged);
            }
        }

        /// <summary>
        /// 获取称重重量赋值到全局变量
        /// </summary>
        /// <param name="weight"></param>
        public void ComPortHelper_ReceiveWeightChanged(string weight)
        {
            // Readings that arrive after the control is disposed or before its handle exists are
            // dropped, since the UI cannot be updated then.
            if (IsDisposed || !IsHandleCreated)
                return;
            // goodsBtn is the shared field that SendWeight2Yun reads, so it is refreshed from the
            // widget's Tag before the reading is forwarded.
            goodsBtn = WeighingWidget.Tag as GoodsBtn;
            //判断称重数据是否正确
            if (!decimal.TryParse(weight, out decimal mweight))
            {
                // Non-numeric readings are discarded before anything is sent or shown.
                return;
            }
            // Forwarding happens before the duplicate check, so every valid reading reaches the
            // cloud label scale even when the display is not redrawn.
            SendWeight2Yun(Convert.ToDecimal(mweight));
            // The comparison uses the raw string, so "1.20" and "1.2" count as different readings;
            // only an unchanged string together with an unchanged stable flag skips the redraw.
            if (LastWeight == weight && LastLibralstable == CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable)
            {
                return;
            }
            LastWeight = weight;
            LastLibralstable = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable;

            // Widget updates run inside the delegate given to InvokeAndClose, and goodsBtn is read
            // again inside it so the price matches the item selected when the delegate runs.
            this.InvokeAndClose(new ThreadStart(() =>
            {
                WeighingWidget.Weight = weight;
                WeighingWidget.StableChecked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable;
                WeighingWidget.EvenWeighingChecked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsZero;
                WeighingWidget.PeelOffChecked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPeeling;

                goodsBtn = WeighingWidget.Tag as GoodsBtn;
                if (WeighingWidget.Tag != null && goodsBtn != null)
                {
                    GoodTemp goodsTemp = goodsBtn.Tag as GoodTemp;
                    decimal price = FrmNewMainController.GetWeightUnitPriceByGoodsTemp(goodsTemp);
                    WeighingWidget.UnitPrice = price.ToString("0.##");
                    // The total is the unit-converted weight times the unit price, formatted to
                    // two places. With a weight of 1.25 that the conversion leaves unchanged and a
                    // price of 10, the total shows "12.50"; a price of 12.50 displays as "12.5"
                    // under the "0.##" format.
                    WeighingWidget.TotalAmount = (UnitConverWeightAndPrice.UnitConverWeight(goodsTemp.UnitName, Convert.ToDecimal(mweight)) * price).ToString("0.00");
                }
                else
                {
                    WeighingWidget.TotalAmount = "0.00";
                }
            }));
        }

        /// <summary>
        /// 将通过串口获取的称重信息发送给云标签称
        /// </summary>
        /// <param name="weight"></param>
        private void SendWeight2Yun(decimal weight)
        {
            // Nothing is sent unless a goods button with a Tag is selected; the Tag is passed to
            // the controller as a GoodTemp.
            if (goodsBtn != null && goodsBtn.Tag != null)
            {
                GoodTemp goodsTemp = goodsBtn.Tag as GoodTemp;
                _frmMainController.SendWeight2Yun(weight, goodsTemp);
            }
        }
        #endregion

        /// <summary>
        /// 本地授权信息向云后台发送验证
        /// </summary>
        public bool VerifyAuthCardInfo()
        {
            // Verifies the stored auth card and secret key with the cloud API and returns true
            // when Result is "SUCCESS". On rejection it fetches an RSA exponent and modulus,
            // requests a new key with them, decrypts the returned Data into
            // CurrUserLogin.SecretKey and verifies once more. Any exception yields false.
            bool result = false;
            try
            {
                string VerifyAuthCardjsonResponse = PosApi.VerifyAuthCard(CurrUserLogin.AuthCard, CurrUserLogin.SecretKey);
                if ((string)JsonUtil.JsonToJObject(VerifyAuthCardjsonResponse)["Result"] == "SUCCESS")
                {
                    result = true;
                }
                else
                {
                    // If this RSA request fails, the method returns false without showing a
                    // message.
                    var rsaResponse = JsonUtil.JsonToJObject(PosApi.Rsa());
                    if ((string)rsaResponse["Result"] == "SUCCESS")
                    {
                        var exp = (string)rsaResponse["exponent"];
                        var mod = (string)rsaResponse["modulus"];
                        var aesResponse = JsonUtil.JsonToJObject(PosApi.Aes(CurrUserLogin.PosTenantCode, CurrUserLogin.PosCode, exp, mod));
                        if ((string)aesResponse["Result"] == "SUCCESS")
                        {
                            // The decrypted key replaces the stored one before the retry, so the
                            // second VerifyAuthCard call uses it.
                            CurrUserLogin.SecretKey = RSAPrivateKeyCrypto.Decrypt((string)aesResponse["Data"], exp, mod);
                            VerifyAuthCardjsonResponse = PosApi.VerifyAuthCard(CurrUserLogin.AuthCard, CurrUserLogin.SecretKey);
                            if ((string)JsonUtil.JsonToJObject(VerifyAuthCardjsonResponse)["Result"] == "SUCCESS")
                            {
                                result = true;
                            }
                            else
                            {
                                // A second rejection clears both stored credentials, so later
                                // calls do not reuse them.
                                CurrUserLogin.SecretKey = "";
                                CurrUserLogin.AuthCard = "";
                            }
                        }
                        else
                        {
                            // Only the failure of this key request is reported to the user; the
                            // method still returns false.
                            WindowsControl.ShowTextWindows(FindForm(), "获取公钥授权失败！");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;
                _log.Error("本地授权信息向云后台发送申请过程中发生错误：", ex);
            }
            return result;
        }

        #region 快速建档
        /// <summary>
        /// 快速建档
        /// </summary>
        public void QuickCreateClick(object sender, EventArgs e)
        {
            try
            {
                //判断离线状态
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    // Quick creation requires online mode and a live cloud connection; if either
                    // is missing, a message is shown and the form is not opened.
                    WindowsControl.ShowTextWindows(FindForm(), "离线模式无法进行此操作");
                    return;
                }
                //判断云平台连接状态
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    WindowsControl.ShowTextWindows(FindForm(), "云平台连接异常，暂无法操作快速建档");
                    return;
                }
                // The form receives the shared main controller, is shown modally, and is disposed
                // once it closes.
                var frm = new NewGoodsQuickCreateS(_frmMainController);
                frm.SetInit("");
                frm.ShowDialog(FindForm());
                frm.Dispose();
            }
            catch (Exception r)
            {
                _log.Error("QuickCreateClick 发生错误", r);
            }
        }
        #endregion

        #region 点餐数量

        /// <summary>
        /// 快捷键点餐数量+
        /// </summary>
        /// <param name="type"></param>
        public void Btn_ChangeQuantity(string type)
        {
            // type is passed unchanged to _tradeProdBC.ChangeQuantity.
            _log.Debug("点击了【点餐数量+】快捷键");
            try
            {
                // A failure reading the selected item is logged and treated like no selection,
                // which returns quietly.
                RetailProdInfo prodinfo = null;
                try
                {
                    prodinfo = _frmMainController.GetselectGoodsInfo();
                }
                catch (Exception r)
                {
                    _log.Error("GetselectGoodsInfo 发生错误", r);
                    prodinfo = null;
                }
                if (prodinfo == null)
                {
                    return;
                }
                // Quantity changes are refused, in this order, for items added by a pre-redemption
                // coupon (non-empty JHTGCode), items under the ThreeToRecieveOne promotion, gift
                // items, and weighed items (Isweigh other than "0").
                if (!string.IsNullOrEmpty(prodinfo.JHTGCode))
                {
                    WindowsControl.ShowTextWindows(FindForm(), "前置核销券添加的商品不允许改数");
                    return;
                }
                if (prodinfo.PromotionInfo.PromotionType == (int)PromotionType.PromotionTypeThreeToRecieveOne)
                {
                    WindowsControl.ShowTextWindows(FindForm(), "奇偶促销不允许改数");
                    return;
                }
                if (prodinfo.IsFree)
                {
                    string msg = "赠品不允许改数！";
                    var dlg = new FrmNewConfirmDialog(true, true, false);
                    dlg.SetInit(msg, false, false);
                    dlg.ShowDialog(FindForm());
                    dlg.Dispose();
                    return;
                }
                if (prodinfo.Isweigh == "0")
                {
                    // ChangeQuantity can replace PosStackSellForGood through the ref argument, and
                    // UpdatePlu is then called with the changed item before the stock button is
                    // updated.
                    _tradeProdBC.ChangeQuantity(prodinfo, type, ref PosStackSellForGood);
                    _frmMainController.UpdatePlu(prodinfo, true, false, false, true, true, "", false, FindForm(), false);

                    if (PosStackSellForGood != null)
                    {
                        // The classification button is updated only when the record's created
                        // value equals today's date as yyyyMMdd; it receives quantity minus
                        // lockquantity, so 10 and 3 give 7.
                        if (PosStackSellForGood.created == DateTime.Now.ToString("yyyyMMdd"))
                        {
                            newClassification1.UpdateGoodsBtn(PosStackSellForGood.goodsid.ToString(), PosStackSellForGood.quantity - PosStackSellForGood.lockquantity);
                        }
                    }
                }
                else
                {
                    string msg = "称重商品不支持改变数量";
                    var dlg = new FrmNewConfirmDialog(true, true, false);
                    dlg.SetInit(msg, false, false);
                    dlg.ShowDialog(FindForm());
                    dlg.Dispose();
                }
            }
            catch (Exception r)
            {
                // Errors here are logged at Debug level with the same text as the entry log.
                _log.Debug("点击了【点餐数量+】快捷键", r);
            }
        }
        #endregion

        #region 双缓冲
        /// <summary>
        /// 双缓冲，解决点击菜单闪屏的问题
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams paras = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style, which has Windows paint
                // the control and its children bottom to top with double buffering.
                paras.ExStyle |= 0x02000000;
                return paras;
            }
        }
        #endregion

        #region  取单
        /// <summary>
        /// 取单
        /// </summary>
        private void QuDan()
        {
            _log.Debug("点击【取单】快捷键");
            // The pending count is fetched again here rather than taken from _rSum.
            if (_frmMainController.HaveRemainProd() <= 0)
            {
                WindowsControl.ShowTextWindows(FindForm(), "未发现挂单信息！");
                return;
            }
            else
            {
                // The shortcut builds a button with Text "更多" that is never added to any panel and
                // passes it to btn_TakeOrderMove, the same handler the on-screen 更多 button uses.
                ImageButton _btn = new ImageButton();
                _btn.Text = "更多";
                this.btn_TakeOrderMove(_btn, EventArgs.Empty);
            }
        }
        #endregion
    }
}
