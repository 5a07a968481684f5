/*
 * Runs the cross-POS refund screen, with a whole-bill refund path and a step-by-step partial
 * refund wizard. Both paths pass the same gates in the same order: the partial-refund flag, online
 * mode, cloud connection, cashier right, a selected bill, and a bill not remarked "次卡X消费". Each
 * path then queries the bill again through getCrossPosSale before going on. The partial wizard
 * moves between an item detail panel (ctbDetail), a refund plan panel (ctbRefundplan holding
 * pnlpayment) and a payment panel (ctbpayment); ctbTag records the step ("detail", "payplan",
 * "ment") and the Refresh, RefreshRefund and RefreshPayment helpers switch which panel is visible.
 * Fields such as _mRefunds, _mUCQuantityAddSub, _paymentmethod, mnewlistSalePayment, _TotalRefund
 * and _Unallocatedrefundamount carry state between steps, and InitializeControl(false) clears it
 * after a refund completes.
 */
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosBill.View;
using belbebex.wpos.App.Components.PosCashier;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosBill
{
    public partial class FrmCrossPOS : BaseCornerDialog
    {
        /// <summary>
        /// Builds one title/value row and appends it to flpInfoPanel. Every control name gets a
        /// fresh Guid suffix, so repeated calls never put two controls with the same Name in the
        /// panel. The value label is fixed-size and right-aligned at x=170, so values line up in a
        /// column inside the 310-wide row while titles stay left-aligned at x=10.
        /// </summary>
        private void CreatePaymentTypePanel(string title, string content)
        {
            Panel pnlTitle = new Panel() { Name = "pnlTitle" + Guid.NewGuid().ToString("N"), Location = new Point(0, 13) };
            Label lblTitle = new Label() { AutoSize = true, Name = "lblTitle" + Guid.NewGuid().ToString("N"), Text = title, TextAlign = ContentAlignment.MiddleLeft, ForeColor = Color.FromArgb(42, 149, 255) };
            Label lblContent = new Label() { AutoSize = false, Name = "lblTitle" + Guid.NewGuid().ToString("N"), Text = content, TextAlign = ContentAlignment.MiddleRight, ForeColor = Color.FromArgb(51, 51, 51) };

            lblTitle.Location = new Point(10, 0);
            lblTitle.Size = new Size(58, 21);
            lblTitle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

            lblContent.Location = new Point(170, 0);
            lblContent.Size = new Size(140, 21);
            lblContent.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

            pnlTitle.Size = new Size(310, 21);
            pnlTitle.Controls.Add(lblTitle);
            pnlTitle.Controls.Add(lblContent);
            flpInfoPanel.Controls.Add(pnlTitle);
        }

        /// <summary>
        /// Whole-bill refund. Each guard shows a message and returns, so nothing is queried or
        /// saved until every one passes. The bill is then queried again with chkRefundCnt true, and
        /// only the returned error message is used to decide whether to continue.
        /// </summary>
        private void ccBtnRefund_CCClick(object sender, EventArgs e)
        {
            //退单
            if (_inPartRefund)
            {
                WindowsControl.ShowTextWindows(this, "已进入单品退模式，无法进行整单退");
                return;
            }

            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                FrmNewConfirmDialog FNCD = new FrmNewConfirmDialog(true, true);
                FNCD.SetInit("离线模式无法进行此操作");
                FNCD.ShowDialog(this);
                FNCD.Dispose();
                return;
            }

            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                WindowsControl.ShowTextWindows(this, "云平台连接异常，暂无法操作退款");
                return;
            }

            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.tuicidan, true))
            {
                WindowsControl.ShowTextWindows(this, "无此权限无法进行操作");
                return;
            }

            if (_currentPosSale == null)
            {
                string content = "请先选择账单！";
                FrmNewConfirmDialog FNCD = new FrmNewConfirmDialog(true, true);
                FNCD.SetInit(content);
                FNCD.ShowDialog(this);
                FNCD.Dispose();
                return;
            }

            // Equals is called on remark, so the null test on remark is what keeps bills that have
            // no remark from throwing here.
            if (_currentPosSale != null && _currentPosSale.remark != null)
            {
                if (_currentPosSale.remark.Equals("次卡X消费"))
                {
                    WindowsControl.ShowTextWindows(this, "次卡消费，无法进行退单");
                    return;
                }
            }

            string msg;
            // With chkRefundCnt true, a non-zero refundCount on the server turns into an error
            // message, so a bill that already has a refund recorded there is refused.
            getCrossPosSale(txtLookUp.Text.Trim(), true, out msg);
            if (!string.IsNullOrEmpty(msg))
            {
                WindowsControl.ShowTextWindows(this, msg);
                return;
            }

            _log.Debug("当前跨POS被退单据：" + _currentPosSale.salecode);
            // The dialog gets the current bill and its payments, and only DialogResult.OK goes on
            // to save. Its NewPosSalePayment list becomes the refund payments. The using block
            // disposes the dialog whichever branch is taken.
            using (FrmNewConfigRefund refund = new FrmNewConfigRefund(false, true, _currentPosSalePayments, _currentPosSale))
            {
                if (DialogResult.OK == refund.ShowDialog(this))
                {
                    _log.Debug("确认跨POS退单，单号：" + _currentPosSale.salecode);
                    List<PosSalePayment> posSalePayment = refund.NewPosSalePayment;
                    //促销条目
                    List<PromotionList> toUploadPromotions = new List<PromotionList>();
                    // Each promotion in listPromotion is copied into an upload entry with a new
                    // Guid localId. A null memo becomes "" and a null guideId becomes 0 through
                    // GetValueOrDefault.
                    foreach (Promotion p in listPromotion)
                    {
                        PromotionList pl = new PromotionList();
                        pl.memo = p.memo ?? "";
                        pl.quantity = p.quantity;
                        pl.isRefund = p.isRefund;
                        pl.packageId = p.packageId;
                        pl.guideId = p.guideId.GetValueOrDefault();
                        pl.discountAmount = p.discountAmount;
                        pl.goodsId = p.goodsId;
                        pl.detailLocalId = p.saleDetailLocalSign;
                        pl.promotionId = p.promotionId;
                        pl.localId = Guid.NewGuid().ToString();
                        toUploadPromotions.Add(pl);
                    }

                    // Saves the refund with the copied original details and the promotion entries.
                    // A false return is only logged, so the success message and the reset below
                    // run in both cases.
                    if (!_posReportBc.InsertPosSale(_currentPosSale, posSalePayment, false, false, 0, _copyOriSaleDetails, true, toUploadPromotions))
                    {
                        _log.Debug("当前退款成功，但是写库失败。账单号：" + _currentPosSale.salecode);
                    }
                    WindowsControl.ShowTextWindows(this, "跨POS账单退单成功！");
                    // Hides the bill view and clears the search box, grid, info rows and wizard
                    // state, ready for the next lookup.
                    InitializeControl(false);
                }
            }

        }

        /// <summary>
        /// Disposes each row panel's child labels, then the row itself, and then empties
        /// flpInfoPanel. Both loops run over ToList copies because disposing a control removes it
        /// from its parent's Controls collection, which would otherwise change the collection
        /// during enumeration.
        /// </summary>
        private void ClearFlpInfoPanel()
        {
            foreach (Control c in flpInfoPanel.Controls.Cast<Control>().ToList())
            {
                Panel p = c as Panel;

                if (p != null)
                {
                    foreach (Control a in p.Controls.Cast<Control>().ToList())
                    {
                        a.Dispose();
                    }

                    p.Controls.Clear();
                }
                c.Dispose();
            }
            flpInfoPanel.Controls.Clear();
        }

        /// <summary>
        /// true shows controlBase1, the grid and the refund, part-refund and exit buttons. false
        /// hides them and also wipes the lookup text, grid rows, info rows, all three wizard panels
        /// and the lists that track their editors. ctbTag is reset to "" in both cases.
        /// _inPartRefund is not changed here.
        /// </summary>
        private void InitializeControl(bool value)
        {
            controlBase1.Visible = value;
            metroGrid2.Visible = value;
            btnRefund.Visible = value;
            btnExit.Visible = value;
            btnRefundPart.Visible = value;
            ctbTag = "";
            if (!value)
            {
                txtLookUp.Text = "";
                this.metroGrid2.Rows.Clear();
                ClearFlpInfoPanel();

                //退款退单模块
                ctbDetail.Visible = value;
                ctbpayment.Visible = value;
                ctbRefundplan.Visible = value;
                _paymentmethod.Clear();
                mnewlistSalePayment.Clear();
                pnldetail.Controls.Clear();
                pnlpayment.Controls.Clear();
                pnlRefundmethod.Controls.Clear();
                _mUCQuantityAddSub.Clear();
                _mRadiusTextBoxEx.Clear();
                _mRefunds.Clear();
                // Refresh(true) also zeroes _NumberofRefunds and _TotalRefund and resets the total
                // labels, so a later wizard run starts from zero.
                Refresh(true);
            }
        }


        /// <summary>
        /// When the search text changes while a bill is on screen, this hides the bill view and its
        /// refund buttons and clears the grid and info rows until a new search fills them. All
        /// three conditions must hold, so typing before any bill is shown does nothing. Unlike
        /// InitializeControl(false), it leaves the wizard panels and their lists untouched.
        /// </summary>
        private void txtLookUp_TextBoxExChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtLookUp.Text.Trim()) && this.metroGrid2.Rows.Count > 0 && flpInfoPanel.Controls.Count > 0)
            {
                controlBase1.Visible = false;
                metroGrid2.Visible = false;
                btnRefund.Visible = false;
                btnExit.Visible = false;
                btnRefundPart.Visible = false;

                this.metroGrid2.Rows.Clear();
                ClearFlpInfoPanel();
            }
        }

        /// <summary>
        /// 跨POS账单查询
        /// </summary>
        /// <param name="billNo"></param>
        /// <param name="chkRefundCnt"></param>
        /// <param name="errorMsg"></param>

        private CrossPosSale getCrossPosSale(string billNo, bool chkRefundCnt, out string errorMsg)
        {
            // errorMsg stays empty only when every check passes, and callers treat any non-empty
            // message as failure. The checks run in order: deserialize error, isSuccess false,
            // data null, then a non-zero refundCount (only when chkRefundCnt is true). Every
            // failure still returns the CrossPosSale object rather than null.
            errorMsg = string.Empty;
            // The web call sits outside the try, so an exception from GetPosSale reaches the
            // caller instead of becoming errorMsg.
            string jsonStr = PosApi.GetPosSale(billNo);
            CrossPosSale crossPosSale = new CrossPosSale();

            try
            {
                crossPosSale = JsonUtil.DeserializeJsonToObject<CrossPosSale>(jsonStr);
            }
            catch (Exception ex)
            {
                // The exception text is appended after the fixed prefix, so the user sees the
                // parser's reason directly.
                errorMsg = "查询失败！，原因：" + ex.Message;
                return crossPosSale;
            }
            if (!crossPosSale.isSuccess)
            {
                errorMsg = "查询失败！，原因：" + crossPosSale.message;
                return crossPosSale;
            }

            if (crossPosSale.data == null)
            {
                errorMsg = "输入的单号不存在！";
                return crossPosSale;
            }

            // btnRefundPart_Click passes chkRefundCnt false, so for example a bill with
            // refundCount 1 passes there and can be refunded further item by item, while the
            // whole-bill path rejects it.
            if (crossPosSale.data.refundCount != 0 && chkRefundCnt)
            {
                errorMsg = "该账单已经退单！请先选择其他账单！";
                return crossPosSale;
            }
            return crossPosSale;
        }


        private void txtLookUp_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the search button, passing null
            // sender and arguments.
            if (e.KeyCode == Keys.Return)
            {
                BtnSearch_Click(null, null);
            }
        }



        void btnExit_Click(object sender, EventArgs e)
        {
            // Delegates to btnClose so exiting behaves exactly like the close button.
            btnClose.PerformClick();
        }



        /// <summary>
        /// 跨POS部分退货
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefundPart_Click(object sender, EventArgs e)
        {
            // These guards mirror ccBtnRefund_CCClick, except that here _inPartRefund means the
            // wizard is already open, which stops a second set of detail rows from being built.
            if (_inPartRefund)
            {
                WindowsControl.ShowTextWindows(this, "已进入单品退模式，请勿重复点击");
                return;
            }

            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                FrmNewConfirmDialog FNCD = new FrmNewConfirmDialog(true, true);
                FNCD.SetInit("离线模式无法进行此操作");
                FNCD.ShowDialog(this);
                FNCD.Dispose();
                return;
            }

            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                WindowsControl.ShowTextWindows(this, "云平台链接异常，暂无法操作退款");
                return;
            }

            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.tuicidan, true))
            {
                WindowsControl.ShowTextWindows(this, "无此权限无法进行操作");
                return;
            }


            if (_currentPosSale == null)
            {
                string content = "请先选择账单！";
                FrmNewConfirmDialog FNCD = new FrmNewConfirmDialog(true, true);
                FNCD.SetInit(content);
                FNCD.ShowDialog(this);
                FNCD.Dispose();
                return;
            }

            if (_currentPosSale != null && _currentPosSale.remark != null)
            {
                if (_currentPosSale.remark.Equals("次卡X消费"))
                {
                    WindowsControl.ShowTextWindows(this, "次卡消费，无法进行退单");
                    return;
                }
            }

            #region 整单判断是否已全部退货
            // Before the server is asked, the locally held details and payments must still have
            // something to refund.
            if (_currentPosSaleDetail != null && _currentPosSaleDetail.Count > 0)
            {
                // A line is still returnable when QuantityReturned < quantity and it is either a
                // non-package line or a package header (ispackage with goodsid 0). Package
                // component lines never count. For example, a package header sold 2 and returned 1
                // is returnable, while its component lines are ignored.
                if (_currentPosSaleDetail.FirstOrDefault(p => Convert.ToBoolean(p.QuantityReturned < p.quantity) && ((Convert.ToBoolean(p.ispackage) && p.goodsid == 0) || !Convert.ToBoolean(p.ispackage))) == null)
                {
                    WindowsControl.ShowTextWindows(this, "当前单据商品已经全部退货，无法再次进行退货");
                    return;
                }

            }
            else
            {
                WindowsControl.ShowTextWindows(this, "当前单据无退货商品，请查询");
                return;
            }

            // Lines flagged isrefund are dropped, and the field itself is replaced by the filtered
            // list, so the narrowing also holds for later steps and later clicks.
            _currentPosSaleDetail = _currentPosSaleDetail.FindAll(p => !Convert.ToBoolean(p.isrefund)).ToList();


            if (_currentPosSaleDetail.Count == 0)
            {
                WindowsControl.ShowTextWindows(this, "当前单据商品已经全部退货，无法再次进行退货");
                return;
            }


            if (_currentPosSalePayments != null && _currentPosSalePayments.Count > 0)
            {
                // At least one payment must still have AmountRefunded below its amount. For
                // example, paid 100 and refunded 100 on every line means nothing is left to
                // refund.
                if (_currentPosSalePayments.FirstOrDefault(p => Convert.ToBoolean(p.AmountRefunded < p.amount)) == null)
                {
                    WindowsControl.ShowTextWindows(this, "当前单据已无可退金额金额，无法再次进行退款");
                    return;
                }

                if (_currentPosSalePayments != null)
                {
                    // Bills paid with any of these four payment codes are refused here. The
                    // whole-bill path has no such check, so those bills can still be refunded in
                    // full.
                    if (_currentPosSalePayments.FirstOrDefault(p => p.paymentcode == "JHTG" || p.paymentcode == "YHQ" || p.paymentcode == "MYQ" || p.paymentcode == "DYQ") != null)
                    {
                        WindowsControl.ShowTextWindows(this, "当前单据存在优惠券或者米雅券或者抖音券或聚合团购券，不支持部分退款");
                        return;
                    }
                }
            }
            else
            {
                WindowsControl.ShowTextWindows(this, "当前单据无支付金额，请查询");
                return;
            }
            #endregion

            string msg = string.Empty;
            // chkRefundCnt is false, so a bill already partly refunded on the server is accepted;
            // only a failed query or a missing bill stops the wizard.
            getCrossPosSale(txtLookUp.Text.Trim(), false, out msg);
            if (!string.IsNullOrEmpty(msg))
            {
                WindowsControl.ShowTextWindows(this, msg);
                return;
            }
            // Clears rows and totals left by an earlier wizard run before ReturnedGoods builds new
            // rows from the filtered details.
            Refresh(true);
            ctbTag = "detail";
            _log.Debug("当前跨POS单品退单单据：" + _currentPosSale.salecode);
            ReturnedGoods(_currentPosSaleDetail);
            ctbDetail.Visible = true;
            ctbDetail.BringToFront();
            SetUCQuantityFocus();
            // Set only after the detail panel is built and shown; it then blocks both the whole
            // refund and re-entry until BtnReturnBill_BtnClick clears it.
            _inPartRefund = true;
        }

        /// <summary>
        /// Focuses the first quantity editor that can take focus and selects its text. Disabled
        /// editors (lines with nothing left to return) fail CanFocus and are skipped, and an empty
        /// list does nothing.
        /// </summary>
        private void SetUCQuantityFocus()
        {
            if (_mUCQuantityAddSub != null && _mUCQuantityAddSub.Count > 0)
            {
                foreach (UCQuantityAddSub q in _mUCQuantityAddSub)
                {
                    if (q.CanFocus)
                    {
                        q.Focus();
                        q.SelectAll();
                        return;
                    }
                }
            }
        }

        private void SetPaymentFocus()
        {
            // Same as SetUCQuantityFocus for the payment amount boxes. It is used after the plan
            // boxes are built and whenever the allocation is rejected.
            if (_paymentmethod != null && _paymentmethod.Count > 0)
            {
                foreach (RadiusTextBoxEx q in _paymentmethod)
                {
                    if (q.CanFocus)
                    {
                        q.Focus();
                        q.SelectAll();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 退款详情返回账单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnReturnBill_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // Hides all three wizard panels and leaves partial mode. The row lists are not
                // cleared here; the next btnRefundPart_Click clears them through Refresh(true)
                // before rebuilding.
                Refresh(false);
                _inPartRefund = false;//退单详情回账单
                ctbTag = "";
            }
            catch (Exception m_e)
            {
                _log.Error("返回账单:" + m_e.ToString());
            }
        }

        /// <summary>
        /// 退款计划界面返回退款详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnReturnDetails_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // Shows the detail panel again. Rows and typed quantities are kept because nothing
                // here clears pnldetail.
                RefreshRefund(true);
                ctbTag = "detail";
            }

            catch (Exception m_e)
            {
                _log.Error("返回账单:" + m_e.ToString());
            }
        }

        /// <summary>
        /// 支付方式返回退款计划/退款详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnReturntoRefund_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // Follows the branch in BtnNext_Click. With exactly one payment whose code is not
                // "0", the plan step was skipped, so going back lands on the detail panel;
                // otherwise it lands on the plan panel. For example, payments CSH and "0" count as
                // one, so the user returns to detail. A null payment list also goes to the plan
                // panel.
                if (_currentPosSalePayments != null)
                {
                    if ((_currentPosSalePayments.Where(p => p.paymentcode != "0")).ToList().Count == 1)
                    {
                        RefreshRefund(true);
                        ctbTag = "detail";
                    }
                    else
                    {
                        RefreshPayment(true);
                        ctbTag = "payplan";
                    }
                }
                else
                {
                    RefreshPayment(true);
                    ctbTag = "payplan";
                }
            }

            catch (Exception m_e)
            {
                _log.Error("返回账单:" + m_e.ToString());
            }
        }


        /// <summary>
        /// true resets the detail step: it clears rows, counters, total labels and the editor
        /// lists, and returns before touching visibility. false only hides the three wizard panels
        /// and keeps their data.
        /// </summary>
        private void Refresh(bool isRreturn = false)
        {
            if (isRreturn)
            {
                pnldetail.Controls.Clear();
                _mRefunds = new List<Refunds>();
                _NumberofRefunds = 0;
                _TotalRefund = 0;
                labtotalquantity.Text = "数量：0";
                labtotalamount.Text = "应退：0";
                _mUCQuantityAddSub.Clear();
                _mRadiusTextBoxEx.Clear();
                return;
            }
            else
            {
                ctbRefundplan.Visible = false;
                ctbpayment.Visible = false;
                ctbDetail.Visible = false;

            }
        }

        /// <summary>
        /// true steps back from the plan to the detail panel. false steps forward to the plan: it
        /// seeds _Unallocatedrefundamount with _TotalRefund and clears the old payment boxes so
        /// BtnNext_Click can rebuild them. For example, _TotalRefund 30 shows 30 as unallocated.
        /// </summary>
        private void RefreshRefund(bool isRreturn = false)
        {
            if (isRreturn)
            {
                ctbDetail.Visible = true;
                ctbRefundplan.Visible = false;
                ctbpayment.Visible = false;
            }
            else
            {
                ctbRefundplan.Visible = true;
                ctbDetail.Visible = false;
                ctbRefundplan.BringToFront();
                labUnallocatedrefundamount.Text = "未分配退款金额：" + _TotalRefund.ToString();
                _Unallocatedrefundamount = _TotalRefund;
                _paymentmethod.Clear();
                pnlpayment.Controls.Clear();
            }
        }


        /// <summary>
        /// true steps back from the payment panel to the plan panel. false brings the payment panel
        /// to the front, shows the refund count and amount, and clears pnlRefundmethod.
        /// </summary>
        private void RefreshPayment(bool ispayment = false)
        {
            if (ispayment)
            {
                ctbpayment.Visible = false;
                ctbRefundplan.Visible = true;
            }
            else
            {
                ctbpayment.Visible = true;
                ctbpayment.BringToFront();
                ctbRefundplan.Visible = false;
                labquantiy.Text = "退款数量：" + _NumberofRefunds.ToString();
                labAmount.Text = "退款金额：" + _TotalRefund.ToString();
                pnlRefundmethod.Controls.Clear();
            }
        }


        /// <summary>
        /// 退货
        /// </summary>
        private void ReturnedGoods(List<PosSaleDetail> mPosSaleDetail)
        {
            // Builds one Refunds row per detail line into pnldetail and registers its quantity
            // editor and amount box in the shared lists that focus and reset use. The row's Tag
            // holds its PosSaleDetail.
            foreach (PosSaleDetail posSaleDetail in mPosSaleDetail)

            {
                // Package component lines are skipped, which matches the returnable test in
                // btnRefundPart_Click; only package headers and ordinary lines get rows.
                if (Convert.ToBoolean(posSaleDetail.ispackage) && posSaleDetail.goodsid != 0) continue;
                Refunds mRefunds = new Refunds();
                mRefunds.Width = pnldetail.Width - 25;
                mRefunds.Height = 120;
                mRefunds.labname.Text = posSaleDetail.datailname;
                mRefunds.labprice.Text = posSaleDetail.salepriceactual.ToString();
                // Rounded to NumShow decimals away from zero; for example, NumShow 2 turns 1.125
                // into 1.13.
                mRefunds.labquantity.Text = Math.Round(posSaleDetail.quantity, CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow, MidpointRounding.AwayFromZero).ToString();
                mRefunds.labsubtotal.Text = Convert.ToDecimal(posSaleDetail.receivedamount).ToString("C2");

                // The cap is the remaining quantity, rounded the same way; for example, 3 sold and
                // 1 returned allows at most 2. If nothing is left, the editor is disabled, so
                // SetUCQuantityFocus skips it.
                if (posSaleDetail.quantity - posSaleDetail.QuantityReturned != 0)
                {
                    mRefunds.ucQuantity.MaxValue = Math.Round(posSaleDetail.quantity - posSaleDetail.QuantityReturned, CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow, MidpointRounding.AwayFromZero);
                }
                else
                {
                    mRefunds.ucQuantity.Enabled = false;
                }

                mRefunds.ucQuantity.DecimalPlaces = CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow;
                // The cap is the remaining received amount; for example, 50 received and 20
                // returned allows at most 30. If nothing is left, the box is disabled.
                if (Convert.ToDecimal(posSaleDetail.receivedamount - posSaleDetail.AmountReturned) != 0)
                {
                    mRefunds.txtPrice.MaxValue = Convert.ToDecimal(posSaleDetail.receivedamount - posSaleDetail.AmountReturned);
                }
                else
                {
                    mRefunds.txtPrice.Enabled = false;
                }
                mRefunds.ucQuantity.ValueChanged += new System.EventHandler(UcQuantity_ValueChanged);
                mRefunds.Tag = posSaleDetail;
                mRefunds.txtPrice.TextBoxExChanged += new System.EventHandler(TxtPrice_TextBoxExChanged);

                _mRefunds.Add(mRefunds);
                _mUCQuantityAddSub.Add(mRefunds.ucQuantity);
                _mRadiusTextBoxEx.Add(mRefunds.txtPrice);
                pnldetail.Controls.Add(mRefunds);
            }
        }

        /// <summary>
        /// 下一步  “退款详情”切换到“退款计划”
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("退款退货下一步");
                mnewlistSalePayment = new List<PosSalePayment>();
                // Three cases based on _NumberofRefunds and _TotalRefund. Both zero is rejected. A
                // quantity with a zero amount saves straight away through SaveBill after
                // confirmation. Anything else moves on to the plan step. mnewlistSalePayment is
                // replaced first so payments from an earlier attempt do not carry over.
                if (_NumberofRefunds == 0 && _TotalRefund == 0)
                {
                    WindowsControl.ShowTextWindows(this, "退货数量和退款金额不可同时为0");
                    SetUCQuantityFocus();
                    return;
                }
                else if (_NumberofRefunds > 0 && _TotalRefund == 0)
                {
                    if (FrmHelper.ShowCancelOkDialog(this, "此单应退金额是￥0.00，是否确定退单？") == DialogResult.OK)
                    {
                        SaveBill(_currentPosSale, 0);
                        InitializeControl(false);

                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // Shows the plan panel and seeds the unallocated amount before the payment
                    // boxes below are built.
                    RefreshRefund();

                    if (_currentPosSalePayments != null)
                    {
                        // With exactly one payment whose code is not "0", the whole _TotalRefund
                        // goes to a deep copy of that payment and the plan step is skipped. For
                        // example, CSH 100 plus a "0" line with a refund of 30 gives one CSH copy
                        // of 30. The copy leaves the original payment unchanged.
                        if ((_currentPosSalePayments.Where(p => p.paymentcode != "0")).ToList().Count == 1)
                        {
                            foreach (PosSalePayment posSalePayment in _currentPosSalePayments)
                            {
                                if (posSalePayment.paymentcode == "0")
                                {
                                    continue;
                                }
                                PosSalePayment newposSalePayment = JsonUtil.DeepCopy<PosSalePayment>(posSalePayment);
                                newposSalePayment.amount = _TotalRefund;
                                mnewlistSalePayment.Add(newposSalePayment);
                            }
                            Refundmethed();
                            ctbTag = "ment";
                            return;
                        }
                    }

                    // The amount of the code "0" line becomes decBalance, which is used only to
                    // adjust the cash line's refundable amount below; without such a line it stays
                    // 0.
                    var nullPosSalePayment = _currentPosSalePayments.FindAll(g => g.paymentcode == "0").FirstOrDefault();
                    decimal decBalance = 0;

                    if (nullPosSalePayment != null)
                    {
                        decBalance = nullPosSalePayment.amount;
                    }

                    foreach (PosSalePayment posSalePayment in _currentPosSalePayments)
                    {
                        if (posSalePayment.paymentcode == "0")
                        {
                            continue;
                        }
                        Refundpayment refundpayment = new Refundpayment();
                        refundpayment.labpaymentmethod.Text = posSalePayment.pospaymentname;
                        // Cash with a non-zero balance may refund amount + decBalance -
                        // AmountRefunded, applied only when amount exceeds |decBalance|. For
                        // example, CSH 100 with balance -20 and 10 already refunded allows 70.
                        // Otherwise the box gets no prompt and no cap. Cash with a zero balance
                        // takes the general branch.
                        if (posSalePayment.paymentcode == "CSH" && decBalance != 0)
                        {
                            if (posSalePayment.amount > Math.Abs(decBalance))
                            {
                                refundpayment.txtPrice.PromptText = "可退￥：" + (posSalePayment.amount + decBalance - posSalePayment.AmountRefunded).ToString();
                                if (posSalePayment.amount + decBalance - posSalePayment.AmountRefunded != 0)
                                {
                                    refundpayment.txtPrice.MaxValue = posSalePayment.amount + decBalance - posSalePayment.AmountRefunded;
                                }
                                else
                                {
                                    refundpayment.txtPrice.Enabled = false;
                                }
                            }
                        }
                        else
                        {
                            // Other payments may refund amount - AmountRefunded; for example, 80
                            // paid and 30 refunded allows 50. A zero remainder disables the box,
                            // which SetPaymentFocus then skips.
                            decimal decEnableRefund = posSalePayment.amount - posSalePayment.AmountRefunded;
                            refundpayment.txtPrice.PromptText = "可退￥：" + decEnableRefund.ToString();
                            if (posSalePayment.amount - posSalePayment.AmountRefunded != 0)
                            {
                                refundpayment.txtPrice.MaxValue = decEnableRefund;
                            }
                            else
                            {
                                refundpayment.txtPrice.Enabled = false;
                            }
                        }
                        refundpayment.Width = pnldetail.Width - 25;
                        refundpayment.Height = 60;
                        // The box's Tag holds the original payment, so Btnpaymentnext_BtnClick can
                        // deep copy it with the entered amount.
                        refundpayment.txtPrice.Tag = posSalePayment;
                        refundpayment.txtPrice.TextBoxExChanged += new System.EventHandler(TxtPrice_TextBoxExChanged1);
                        _paymentmethod.Add(refundpayment.txtPrice);
                        pnlpayment.Controls.Add(refundpayment);
                    }
                    ctbTag = "payplan";
                    SetPaymentFocus();

                }
            }
            catch (Exception m_e)
            {
                _log.Error("退款退货下一步" + m_e.ToString());
            }
        }

        private void Btnpaymentnext_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // The entered amounts must use up the refund exactly: a positive remainder means
                // money is unassigned and a negative one means too much is assigned. Both return
                // focus to the payment boxes without building any payments.
                if (_Unallocatedrefundamount > 0)
                {
                    WindowsControl.ShowTextWindows(this, "退款金额剩余￥" + _Unallocatedrefundamount.ToString() + "未分配!");
                    SetPaymentFocus();
                    return;

                }
                else if (_Unallocatedrefundamount < 0)
                {
                    WindowsControl.ShowTextWindows(this, "分配金额大于退款金额，请重新分配!");
                    SetPaymentFocus();
                    return;
                }
                else
                {
                    // Rebuilds mnewlistSalePayment from every box with a positive amount, as a
                    // deep copy of its Tag payment carrying the entered amount; empty or zero
                    // boxes are left out. For example, a refund of 50 split as 30 CSH and 20 on a
                    // card gives two copies. Text that Convert.ToDecimal cannot parse throws, and
                    // the catch below logs it.
                    mnewlistSalePayment.Clear();
                    foreach (RadiusTextBoxEx radiusTextBoxEx in _paymentmethod)
                    {
                        if (!string.IsNullOrEmpty(radiusTextBoxEx.Text) && Convert.ToDecimal(radiusTextBoxEx.Text) > 0)
                        {
                            PosSalePayment newposSalePayment = JsonUtil.DeepCopy<PosSalePayment>(((RadiusTextBoxEx)radiusTextBoxEx).Tag);
                            newposSalePayment.amount = Convert.ToDecimal(radiusTextBoxEx.Text);
                            mnewlistSalePayment.Add(newposSalePayment);
                        }
                    }
                    Refundmethed();
                    ctbTag = "ment";
                }
            }
            catch (Exception m_e)
            {
                _log.Error("支付下一步:" + m_e.ToString());
            }
        }
    }
}
