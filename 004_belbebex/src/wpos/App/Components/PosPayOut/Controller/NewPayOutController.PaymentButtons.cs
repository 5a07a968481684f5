/*
 * Builds one page of payment-method buttons for the settlement screen, highlights the chosen
 * method, and re-rounds the amount due when the method changes. SetPayControls lays out a page of
 * ValidPosPayment entries in a two-column grid with the page buttons on the bottom row, and styles
 * each button through SetBtnExImage against the code held in labPaymentMethod.Tag. A click on a
 * button runs NewPaymentButtonClick, which stores the chosen code in labPaymentMethod, swaps
 * selected and default images, and shows or hides the change controls through SetChangeStored. It
 * then calls neglectSmallChanges, which first undoes any earlier rounding discount on the shared
 * CurrSaleTradeInfo totals and then applies the new method's rounding, rewriting the receivable,
 * unpaid, payout, change and discount labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using log4net;
using System.Data;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.cds.master;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosPayOut.View;

namespace belbebex.wpos.App.Components.PosPayOut.Controller
{
    /// <summary>
    /// 结算控制类
    /// <para>单据结算功能逻辑控制</para>
    /// </summary>
    public partial class NewPayOutController : IDisposable
    {
        /// <summary>
        /// 设置支付方式相关信息
        /// </summary>
        /// <param name="nStartIndex">起始索引</param>
        /// <param name="nEndIndex">结束索引</param>
        private void SetPayControls(int nStartIndex, int nEndIndex)
        {
            // A negative start index returns before anything is cleared, so the current buttons,
            // lstPayBtn and the page-button states stay as they were.
            if (nStartIndex < 0)
            {
                return;
            }
            // lstPayBtn is rebuilt to hold only this page's buttons, in creation order, so the
            // IndexOf lookup in NewPaymentButtonClick gives a position within the page now shown.
            lstPayBtn.Clear();
            // The next-page button is hidden on the last page. nCurrentPageNum and nPageCount must
            // be set before this call, since they are only read here.
            if (nCurrentPageNum == nPageCount)
            {
                _mFrmNewPayOut.frmNewPayOut1.NextPageButton.Visible = false;
            }
            else
            {
                _mFrmNewPayOut.frmNewPayOut1.NextPageButton.Visible = true;
            }
            // On the first page the previous-page button is disabled but not hidden. On any other
            // page it is made visible and enabled.
            if (nCurrentPageNum != 1)
            {
                _mFrmNewPayOut.frmNewPayOut1.PrePageButton.Visible = true;
                _mFrmNewPayOut.frmNewPayOut1.PrePageButton.Enabled = true;
            }
            else
            {
                _mFrmNewPayOut.frmNewPayOut1.PrePageButton.Enabled = false;
            }
            // ToList takes a snapshot, so removing controls does not change the collection being
            // enumerated. Each BtnEx in the panel is disposed and then removed.
            foreach (BtnEx item in _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Controls.OfType<BtnEx>().Select(c => c).ToList())
            {
                item.Dispose();
                _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Controls.Remove(item);
            }
            // The panel is split into four rows and two columns by integer division, and the page
            // buttons take the bottom row. For a 400x330 panel each cell is 200x82, and the bottom
            // row starts at 330/4*3 = 246: next page on the right half, previous page on the left.
            _mFrmNewPayOut.frmNewPayOut1.NextPageButton.Top = _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Height / 4 * 3;
            _mFrmNewPayOut.frmNewPayOut1.NextPageButton.Left = _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Width / 2;
            _mFrmNewPayOut.frmNewPayOut1.NextPageButton.Size = new Size(_mFrmNewPayOut.frmNewPayOut1.paymentPanel.Width / 2, _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Height / 4);
            _mFrmNewPayOut.frmNewPayOut1.NextPageButton.BackgroundImage = Default_Key_Image;
            _mFrmNewPayOut.frmNewPayOut1.NextPageButton.BackgroundImageLayout = ImageLayout.Stretch;
            _mFrmNewPayOut.frmNewPayOut1.NextPageButton.BackColor = Color.Transparent;
            _mFrmNewPayOut.frmNewPayOut1.NextPageButton.ForeColor = Default_Paymeth_FontColor;
            _mFrmNewPayOut.frmNewPayOut1.NextPageButton.UseCustomForeColor = true;

            _mFrmNewPayOut.frmNewPayOut1.PrePageButton.Top = _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Height / 4 * 3;
            _mFrmNewPayOut.frmNewPayOut1.PrePageButton.Left = 0;
            _mFrmNewPayOut.frmNewPayOut1.PrePageButton.Size = new Size(_mFrmNewPayOut.frmNewPayOut1.paymentPanel.Width / 2, _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Height / 4);
            _mFrmNewPayOut.frmNewPayOut1.PrePageButton.BackgroundImage = Default_Key_Image;
            _mFrmNewPayOut.frmNewPayOut1.PrePageButton.BackgroundImageLayout = ImageLayout.Stretch;
            _mFrmNewPayOut.frmNewPayOut1.PrePageButton.BackColor = Color.Transparent;
            _mFrmNewPayOut.frmNewPayOut1.PrePageButton.ForeColor = Default_Paymeth_FontColor;
            _mFrmNewPayOut.frmNewPayOut1.PrePageButton.UseCustomForeColor = true;
            // The page buttons are added back after the removal loop, so they share the panel with
            // the payment buttons built below.
            _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Controls.Add(_mFrmNewPayOut.frmNewPayOut1.NextPageButton);
            _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Controls.Add(_mFrmNewPayOut.frmNewPayOut1.PrePageButton);
            // index counts the buttons placed on this page from 0, independently of i, which is
            // the position in ValidPosPayment.
            int index = 0;
            // nEndIndex is exclusive and must not exceed ValidPosPayment.Count. Indexes 0 to 5
            // fill rows 0 to 2. A seventh button (index 6) would get Top = 3*(H/4), the same row
            // as the page buttons.
            for (int i = nStartIndex; i < nEndIndex; i++)
            {
                PosPayment pay = ValidPosPayment[i];
                BtnEx newPayCtrl = new BtnEx();
                newPayCtrl.IsThemeButton = false;
                newPayCtrl.Width = _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Width / 2;
                newPayCtrl.Height = _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Height / 4;
                // index/2 gives the row and index%2 the column. For example, index 3 on a 400x330
                // panel lands at Top 82 and Left 200.
                newPayCtrl.Top = (index / 2) * (_mFrmNewPayOut.frmNewPayOut1.paymentPanel.Height / 4);
                if (index % 2 == 0)
                {
                    newPayCtrl.Left = 0;
                }
                else
                {
                    newPayCtrl.Left = _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Width / 2;
                }
                newPayCtrl.FillColor = Color.Transparent;
                newPayCtrl.BtnFont = new Font("微软雅黑", 13);
                // The image depends on the method currently stored in labPaymentMethod.Tag, so the
                // chosen method still shows as selected when its page is rebuilt.
                SetBtnExImage(newPayCtrl, pay.paymentcode);
                newPayCtrl.BackgroundImageLayout = ImageLayout.Stretch;
                // The displayed name is prefixed with spaces. NewPaymentButtonClick matches
                // buttons by this exact text.
                newPayCtrl.BtnText ="        " + pay.paymentname;
                // The payment code goes into both Name and Tag. Tag is what the click handler
                // reads and copies into labPaymentMethod.Tag.
                newPayCtrl.Name = pay.paymentcode;
                newPayCtrl.Tag = pay.paymentcode;
                newPayCtrl.MouseEffecting += new EventHandler(Btn_ButtonPaymentMouseMove);
                newPayCtrl.MouseEffected += new EventHandler(Btn_ButtonPaymentMouseLeave);
                // The click handler does the selection and rounding work. The two mouse handlers
                // above handle only hover effects.
                newPayCtrl.BtnClick += new EventHandler(NewPaymentButtonClick);
                SetShortKeyName(newPayCtrl, pay.paymentcode);
                _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Controls.Add(newPayCtrl);
                // Buttons are appended in the same order they are laid out, so a button's list
                // position matches its grid index.
                lstPayBtn.Add(newPayCtrl);
                index++;
            }
        }

        /// <summary>
        /// 设置按钮样式
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="paymentcode"></param>
        private void SetBtnExImage(BtnEx btn, string paymentcode)
        {
            // The selected font colour is set first, and only the final else branch replaces it
            // with the default. A button that matches the chosen method therefore keeps the
            // selected colour.
            btn.BtnForeColor = Selected_Paymeth_FontColor;
            // Each branch requires both the stored tag and this button's code to equal the same
            // literal, which means this button is the chosen method. labPaymentMethod.Tag must be
            // non-null, because ToString is called on it.
            if (_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() == "CRD" && paymentcode == "CRD")
            {
                btn.BackgroundImage = Selected_CRD_Image;
            }
            else if (_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() == "ZFB" && paymentcode == "ZFB")
            {
                btn.BackgroundImage = Selected_ZFB_Image;
            }
            else if (_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() == "WX" && paymentcode == "WX")
            {
                btn.BackgroundImage = Selected_WX_Image;
            }
            else if (_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() == "HYQB" && paymentcode == "HYQB")
            {
                btn.BackgroundImage = Selected_HYQB_Image;
            }
            else if (_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() == "MTTG" && paymentcode == "MTTG")
            {
                btn.BackgroundImage = Selected_MTTG_Image;
            }
            else if (_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() == "HZF" && paymentcode == "HZF")
            {
                btn.BackgroundImage = Selected_HZF_Image;
            }
            else if (_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() == "JF" && paymentcode == "JF")
            {
                // The JF code uses the shared Selected_ZDY_Image rather than an image of its own.
                btn.BackgroundImage = Selected_ZDY_Image;
            }
            else if (_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() == "CSH" && paymentcode == "CSH")
            {
                btn.BackgroundImage = Selected_CSH_Image;
            }
            else if (_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() == "DYQ" && paymentcode == "DYQ")
            {
                btn.BackgroundImage = Selected_DYQ_Image;
            }
            else if (_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() == "JHTG" && paymentcode == "JHTG"
              || _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() == "MYQ" && paymentcode == "MYQ"
              || _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() == "MZK" && paymentcode == "MZK"
              || _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString() == "YHQ" && paymentcode == "YHQ")
            {
                // JHTG, MYQ, MZK and YHQ also use Selected_ZDY_Image when selected.
                btn.BackgroundImage = Selected_ZDY_Image;
            }
            else if (_mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString().Contains("ZDY_") && paymentcode.Contains("ZDY_") && paymentcode == _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag.ToString())
            {
                // A code containing "ZDY_" is selected only on an exact match. For example, with
                // "ZDY_01" stored, a "ZDY_02" button falls through to the default branch.
                btn.BackgroundImage = Selected_ZDY_Image;
            }
            else
            {
                // 重置其余支付方式按钮背景
                if (paymentcode == "CRD")
                {
                    btn.BackgroundImage = Default_CRD_Image;
                }
                else if (paymentcode == "ZFB")
                {
                    btn.BackgroundImage = Default_ZFB_Image;
                }
                else if (paymentcode == "WX")
                {
                    btn.BackgroundImage = Default_WX_Image;
                }
                else if (paymentcode == "HYQB")
                {
                    btn.BackgroundImage = Default_HYQB_Image;
                }
                else if (paymentcode == "MTTG")
                {
                    btn.BackgroundImage = Default_MTTG_Image;
                }
                else if (paymentcode == "HZF")
                {
                    btn.BackgroundImage = Default_HZF_Image;
                }
                else if (paymentcode == "CSH")
                {
                    btn.BackgroundImage = Default_CSH_Image;
                }
                else if (paymentcode == "DYQ")
                {
                    btn.BackgroundImage = Default_DYQ_Image;
                }
                else
                {
                    // Any code not listed above, such as JF, MYQ or a ZDY_ code, gets
                    // Default_ZDY_Image when it is not the chosen method.
                    btn.BackgroundImage = Default_ZDY_Image;
                }
                // Only unselected buttons get the default font colour, which replaces the selected
                // colour set at the top.
                btn.BtnForeColor = Default_Paymeth_FontColor;
            }
        }

        /// <summary>
        /// 支付方式按钮点击事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        public void NewPaymentButtonClick(object sender, EventArgs e)
        {
            // 获取当前支付方式按钮
            BtnEx currentBtn = sender as BtnEx;
            // idxPayBtn is the clicked button's position in the current page's list. It is -1 if
            // the sender is not in lstPayBtn.
            idxPayBtn = lstPayBtn.IndexOf(currentBtn);
            // The method is looked up by code in the full PayInfoList, taking the first match. Its
            // tochange flag decides which change message labMessage shows.
            PosPayment pp = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == currentBtn.Tag.ToString()).FirstOrDefault();
            if (pp.tochange)
            {
                _mFrmNewPayOut.frmNewPayOut1.labMessage.Text = "相关信息提示： 允许找零";
            }
            else
            {
                _mFrmNewPayOut.frmNewPayOut1.labMessage.Text = "相关信息提示： 不允许找零";
            }

            // The change-stored controls are shown only when the clicked method's code is CSH, and
            // hidden for any other code.
            SetChangeStored(currentBtn != null && currentBtn.Tag.ToString() == "CSH");
            // Every BtnEx in the panel is visited. Matching ones are styled as selected and the
            // rest are reset, so exactly the clicked method ends up highlighted.
            foreach (Control item in _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Controls)
            {
                if (item is BtnEx)
                {
                    // 重置其他支付方式按钮背景
                    BtnEx b = item as BtnEx;
                    // Buttons are matched by displayed text, not by Tag. The clicked button always
                    // matches itself.
                    if (b.BtnText == currentBtn.BtnText)
                    {
                        // 点击选中支付方式按钮背景
                        if (currentBtn != null)
                        {
                            // Storing the code in labPaymentMethod.Tag is what lets SetBtnExImage
                            // keep this method highlighted after a page change.
                            _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Text = currentBtn.Text.ToString().Trim();
                            _mFrmNewPayOut.frmNewPayOut1.labPaymentMethod.Tag = currentBtn.Tag;
                            // Codes not listed in this chain, including JF, MYQ and ZDY_ codes,
                            // all fall to Selected_ZDY_Image.
                            if (currentBtn.Tag.ToString()=="CRD")
                            {
                                currentBtn.BackgroundImage = Selected_CRD_Image;
                            }
                            else if (currentBtn.Tag.ToString() == "ZFB")
                            {
                                currentBtn.BackgroundImage = Selected_ZFB_Image;
                            }
                            else if (currentBtn.Tag.ToString() == "WX")
                            {
                                currentBtn.BackgroundImage = Selected_WX_Image;
                            }
                            else if (currentBtn.Tag.ToString() == "HYQB")
                            {
                                currentBtn.BackgroundImage = Selected_HYQB_Image;
                            }
                            else if (currentBtn.Tag.ToString() == "MTTG")
                            {
                                currentBtn.BackgroundImage = Selected_MTTG_Image;
                            }
                            else if (currentBtn.Tag.ToString() == "HZF")
                            {
                                currentBtn.BackgroundImage = Selected_HZF_Image;
                            }
                            else if (currentBtn.Tag.ToString() == "CSH")
                            {
                                currentBtn.BackgroundImage = Selected_CSH_Image;
                            }
                            else if (currentBtn.Tag.ToString() == "DYQ")
                            {
                                currentBtn.BackgroundImage = Selected_DYQ_Image;
                            }
                            else
                            {
                                currentBtn.BackgroundImage = Selected_ZDY_Image;
                            }
                            currentBtn.ForeColor = Selected_Paymeth_FontColor;
                            // IsChecked is set on the chosen button here and cleared on every
                            // other payment button in the else branch below.
                            currentBtn.IsChecked = true;
                            //四舍五入设置金额
                            this.neglectSmallChanges(currentBtn.Tag.ToString());
                        }
                    }
                    else
                    {
                        // 重置其余支付方式按钮背景
                        if (b.Tag.ToString().Trim() != "NextPage" && b.Tag.ToString().Trim() != "PrePage")
                        {
                            // Unselected buttons get their default image by code, using the same
                            // mapping as the default branch of SetBtnExImage.
                            if (b.Tag.ToString() == "CRD")
                            {
                                b.BackgroundImage = Default_CRD_Image;
                            }
                            else if (b.Tag.ToString() == "ZFB")
                            {
                                b.BackgroundImage = Default_ZFB_Image;
                            }
                            else if (b.Tag.ToString() == "WX")
                            {
                                b.BackgroundImage = Default_WX_Image;
                            }
                            else if (b.Tag.ToString() == "HYQB")
                            {
                                b.BackgroundImage = Default_HYQB_Image;
                            }
                            else if (b.Tag.ToString() == "MTTG")
                            {
                                b.BackgroundImage = Default_MTTG_Image;
                            }
                            else if (b.Tag.ToString() == "HZF")
                            {
                                b.BackgroundImage = Default_HZF_Image;
                            }
                            else if (b.Tag.ToString() == "CSH")
                            {
                                b.BackgroundImage = Default_CSH_Image;
                            }
                            else if (b.Tag.ToString() == "DYQ")
                            {
                                b.BackgroundImage = Default_DYQ_Image;
                            }
                            else 
                            {
                                b.BackgroundImage = Default_ZDY_Image;
                            }
                            b.BtnForeColor = Default_Paymeth_FontColor;
                            b.IsChecked = false;
                        }
                    }
                }
            }
            // Selecting all the payout text and focusing it lets the cashier type an amount
            // straight over the suggested value.
            _mFrmNewPayOut.frmNewPayOut1.txtPayOut.SelectAll();
            _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Focus();
        }

        /// <summary>
        /// 修改结算窗口显示
        /// </summary>
        /// <param name="isShow">是否显示</param>
        public void SetChangeStored(bool isShow)
        {
            // Each branch acts only when the visibility actually changes, so repeated calls with
            // the same flag leave the layout untouched.
            if (isShow)
            {
                if (!_mFrmNewPayOut.frmNewPayOut1.btnAllChangeStored.Visible)
                {
                    _mFrmNewPayOut.frmNewPayOut1.btnAllChangeStored.Visible = true;
                    _mFrmNewPayOut.frmNewPayOut1.btnChange.Visible = true;
                    _mFrmNewPayOut.frmNewPayOut1.pnlChange.Visible = true;
                    // With the change controls shown, the top background panel is 219 pixels high.
                    // The other branch sets it back to 168.
                    _mFrmNewPayOut.frmNewPayOut1.bgplnTop.Height = 219;
                }
            }
            else
            {
                if (_mFrmNewPayOut.frmNewPayOut1.btnAllChangeStored.Visible)
                {
                    _mFrmNewPayOut.frmNewPayOut1.btnAllChangeStored.Visible = false;
                    _mFrmNewPayOut.frmNewPayOut1.btnChange.Visible = false;
                    _mFrmNewPayOut.frmNewPayOut1.pnlChange.Visible = false;
                    _mFrmNewPayOut.frmNewPayOut1.bgplnTop.Height = 168;
                }
            }
            // Invalidate asks the form to repaint after the visibility and height changes.
            _mFrmNewPayOut.frmNewPayOut1.Invalidate();
        }

        /// <summary>
        /// 忽略小额尾货
        /// <para>四舍五入功能</para>
        /// </summary>
        public void neglectSmallChanges(string paymentcode)
        {
            // 四舍五入
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 2)
            {

                // 获取当前使用支付方式
                PosPayment currentPayMent = CurrUserLogin.CurrReadAllOpt.PayInfoList.
                    Where(pay => pay.isdeleted == false && pay.paymentcode == paymentcode).FirstOrDefault();
                // 应收
                decimal dRealReceive = Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.labReceivable.Text);
                // 待支付
                decimal dNeedReceive = Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text);
                // The whole method does nothing unless RoundRange is 2, and that includes the
                // double-screen update. Receivable equal to unpaid means nothing has been paid
                // yet, and a nonzero AutoDscTotal means an earlier rounding was applied, so this
                // block undoes it. Both labels are read once here and must hold decimal text, or
                // Convert.ToDecimal throws.
                if (dRealReceive == dNeedReceive && CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal != 0) //之前已经执行过四舍五入
                {
                    // The undo reverses the sign used when rounding was applied. A normal trade
                    // had AutoDscTotal subtracted at the apply step, so it is added back; an R
                    // trade had it added, so it is subtracted. For example, a stored discount of
                    // 0.34 on a Total of 12.00 gives back 12.34.
                    if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R")
                    {
                        CurrUserLogin.CurrSaleTradeInfo.Total = Math.Round(CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        CurrUserLogin.CurrSaleTradeInfo.Total = Math.Round(CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal, 2, MidpointRounding.AwayFromZero);
                    }
                    // Clearing AutoDscTotal means that, if the new method does not round, the
                    // trade keeps its unrounded Total and the labels below show no rounding
                    // discount.
                    CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = 0;

                    // For R trades the displayed amount is the negation of Total; for example, a
                    // Total of -12.34 shows as 12.34. Receivable and unpaid get the same text, so
                    // they stay equal.
                    string s = (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -CurrUserLogin.CurrSaleTradeInfo.Total : CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00");
                    _mFrmNewPayOut.frmNewPayOut1.labReceivable.Text = s;
                    _mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text = s;
                    decimal val = 0.0M;
                    // _handPayOutAmount holds an amount entered by hand. It is compared with the
                    // new total only when it parses as a decimal.
                    if (!string.IsNullOrEmpty(_mFrmNewPayOut._handPayOutAmount) && decimal.TryParse(_mFrmNewPayOut._handPayOutAmount, out val))
                    {
                        //输入的金额大于结算金额
                        if (val > CurrUserLogin.CurrSaleTradeInfo.Total && !currentPayMent.tochange)
                        {
                            // When the hand-entered amount exceeds Total and the method does not
                            // allow change, the payout is reset to the full amount due and the
                            // hand-entered value is discarded.
                            _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text = s;
                            _mFrmNewPayOut._handPayOutAmount = string.Empty;
                        }
                        else
                        {
                            // The payout text is overwritten only when it matches neither the new
                            // amount nor the hand-entered one. Otherwise the cashier's entry is
                            // kept.
                            if (_mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text != s && _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text != _mFrmNewPayOut._handPayOutAmount)
                            {
                                _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text = s;
                                _mFrmNewPayOut._handPayOutAmount = string.Empty;
                            }
                            // Change is payout minus unpaid, without fixed formatting; for
                            // example, 20 - 12.34 gives 7.66. A non-numeric payout text makes
                            // Convert.ToDecimal throw.
                            _mFrmNewPayOut.frmNewPayOut1.labChange.Text = (Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text) - Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text)).ToString();
                        }
                    }
                    else
                    {
                        // With no usable hand-entered amount, the payout simply defaults to the
                        // new amount due.
                        _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text = s;
                    }

                    // AutoDscTotal was just cleared, so here the scrub label always reads 0.00 and
                    // total preferences equals DscTotal.
                    _mFrmNewPayOut.frmNewPayOut1.labScrub.Text = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal == 0 ? "0.00" : CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal.ToString();
                    _mFrmNewPayOut.frmNewPayOut1.labTotalPreferences.Text = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");
                }

                // 判断当前支付方式是否支持四舍五入
                if (currentPayMent != null && currentPayMent.isRound && dRealReceive == dNeedReceive)
                {
                    // 四舍五入的附加优惠金额
                    CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = Math.Round(PosCalculate.GetAutoDscTotal(CurrUserLogin.CurrSaleTradeInfo.Total, currentPayMent.isRound), 2, MidpointRounding.AwayFromZero);
                    // This block runs only for a non-deleted method with isRound set, and only
                    // when the labels read at entry showed nothing paid. The discount comes from
                    // PosCalculate and is rounded to two places away from zero. Normal trades
                    // subtract it from Total; R trades add it.
                    if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R")
                    {
                        CurrUserLogin.CurrSaleTradeInfo.Total = Math.Round(CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        CurrUserLogin.CurrSaleTradeInfo.Total = Math.Round(CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal, 2, MidpointRounding.AwayFromZero);
                    }
                    // The display and payout handling below follows the undo block above, now
                    // based on the rounded Total.
                    string s = (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -CurrUserLogin.CurrSaleTradeInfo.Total : CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00");
                    _mFrmNewPayOut.frmNewPayOut1.labReceivable.Text = s;
                    _mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text = s;
                    decimal val = 0.0M;
                    if (!string.IsNullOrEmpty(_mFrmNewPayOut._handPayOutAmount) && decimal.TryParse(_mFrmNewPayOut._handPayOutAmount, out val))
                    {
                        //输入的金额大于结算金额
                        if (val > CurrUserLogin.CurrSaleTradeInfo.Total && !currentPayMent.tochange)
                        {
                            _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text = s;
                            _mFrmNewPayOut._handPayOutAmount = string.Empty;
                        }
                        else
                        {
                            if (_mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text != s && _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text != _mFrmNewPayOut._handPayOutAmount)
                            {
                                _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text = s;
                                _mFrmNewPayOut._handPayOutAmount = string.Empty;
                            }
                            // Change is recomputed against the rounded unpaid amount, so a kept
                            // hand entry shows its new change.
                            _mFrmNewPayOut.frmNewPayOut1.labChange.Text = (Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text) - Convert.ToDecimal(_mFrmNewPayOut.frmNewPayOut1.labUnpaid.Text)).ToString();
                        }
                    }
                    else
                    {
                        _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Text = s;
                    }
                    // The scrub label shows the new rounding discount as unformatted decimal text,
                    // or 0.00 when it is zero.
                    _mFrmNewPayOut.frmNewPayOut1.labScrub.Text = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal == 0 ? "0.00" : CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal.ToString();
                    // Total preferences adds the trade's other discount to the rounding discount,
                    // formatted to two places.
                    _mFrmNewPayOut.frmNewPayOut1.labTotalPreferences.Text = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");
                }
                //double screen 
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                {
                    // When double-screen mode is on (IsDoubleScreen is 1), this call runs on every
                    // pass through the method, whether or not either block above changed the
                    // totals.
                    CdsMaster.SendPaymentInformation(null);
                }
            }
        }
    }
}
