/*
 * Runs the main sales screen's order checks, ticket and label printing, the reset after a takeaway
 * order, its set-up, its event wiring and its shortcut dispatch. Most methods read or change the
 * shared CurrUserLogin session: the cart lines, the current trade, the print buffers in
 * CurrReadAllOpt and the POS options. SetInit(int) stores the mode and the product service, then
 * calls SetInit(), which builds _frmMainController around the screen's views and sets up the
 * scale. BindEvent subscribes _frmMainController methods, so SetInit must run first. ShotcutClick
 * maps a shortcut name to the same handlers the buttons use.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using log4net;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.Interfaces;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS;
using belbebex.wpos.App.POS.PosTrade;
using PosPrintUtil = belbebex.wpos.App.Components.PosPrintUtil;

namespace belbebex.wpos.App.POS
{
    public partial class FrmNewFreshMain : UserControl
    {
        /// <summary>
        /// 检查当前订单是否下单
        /// true：订单明细不允许下单
        /// false：订单明细允许下单
        /// </summary>
        /// <returns></returns>
        bool CheckOrderDetail()
        {
            // The result starts as false and stays false if an exception stops the scan, so a
            // failed check allows the order.
            bool returnValue = false;
            try
            {
                // Scans every cart line in the session and stops at the first line that blocks the
                // order.
                foreach (RetailProdInfo r in CurrUserLogin.CurrRetailProdInfo)
                {
                    // Lines flagged IsDel are ignored entirely, so a deleted discounted line never
                    // blocks the order.
                    if (!r.IsDel)
                    {
                        // Any one condition is enough: a DscRate below 100 (for example 95),
                        // promotion type 4, 6, 7 or 11, or a FreeGoodsId above zero. A line with
                        // DscRate 100, promotion type 1 and FreeGoodsId 0 passes.
                        if (r.DscRate < 100 || r.PromotionInfo.PromotionType == 4 || r.PromotionInfo.PromotionType == 6
                            || r.PromotionInfo.PromotionType == 7 || r.PromotionInfo.PromotionType == 11 || r.FreeGoodsId > 0)
                        {
                            returnValue = true;
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Only logged at debug level; the caller still gets false.
                _log.Debug("排查当前订单明细是否允许下单过程中产生异常，异常信息：", ex);
            }
            return returnValue;
        }

        /// <summary>
        /// 打印小票
        /// </summary>
        private void printLD()
        {
            // Any failure while building or printing is logged and swallowed, so the caller cannot
            // tell whether the ticket printed.
            try
            {
                PosPrintUtil.PosPrintController PosPrintClass = new PosPrintUtil.PosPrintController();

                // The header total counts only lines not flagged IsDel and multiplies flavor_price
                // by Quantity. For example, 3.50 × 2 plus 1.00 × 1 gives 8.00.
                decimal TotalPay = CurrUserLogin.CurrReadAllOpt._printRetails.FindAll(delegate (RetailProdInfo p) { return !p.IsDel; }).ToList()
                    .Sum(p => p.flavor_price * p.Quantity);

                // The trade header and the computed total are converted into the print sale model.
                // The false argument is passed through unchanged.
                PosSale mPosSale = PosConvert.ConvertToPrintSale(CurrUserLogin.CurrReadAllOpt._printTradeInfo, TotalPay, false);
                List<PosSaleGoodsSpec> specs = new List<PosSaleGoodsSpec>();
                // The detail conversion receives every line in _printRetails, deleted ones
                // included, and returns the spec list through the out parameter.
                List<PosSaleDetail> mPosSaleDetails = PosConvert.ConverToPrintSaleDetail(CurrUserLogin.CurrReadAllOpt._printRetails, out specs, false);
                  // Payments are keyed by the LsNo of the trade being printed, not the current
                  // sale.
                  List<PosSalePayment> mPosSalePayments = PosConvert.ConverToPrintSalePayments(CurrUserLogin.CurrReadAllOpt._printTradeInfo.LsNo, CurrUserLogin.CurrReadAllOpt._printPayments);
                  // The printer gets the object returned by JsonUtil.CopyToT for a new
                  // CurrTradeInfo, not the live CurrSaleTradeInfo.
                  CurrTradeInfo trd = JsonUtil.CopyToT<CurrTradeInfo>(CurrUserLogin.CurrSaleTradeInfo, new CurrTradeInfo());
                // The final list argument is filtered again to lines not flagged IsDel, while the
                // detail list built above is not.
                PosPrintClass.TablePrint(mPosSale, mPosSaleDetails,
                mPosSalePayments, specs, trd,
                    CurrUserLogin.CurrReadAllOpt._printRetails.FindAll(delegate (RetailProdInfo p) { return !p.IsDel; })
                    , "");
            }
            catch (Exception ex)
            {
                _log.Error("FormMain窗体printLD发生异常", ex);
            }
        }

        /// <summary>
        /// 打印卖出东西小票标签
        /// </summary>
        private void printLable()
        {
            // This method has no try/catch, so a printing failure reaches the caller.
            PosPrintUtil.PosPrintController print = new PosPrintUtil.PosPrintController();
            // Gets a CurrTradeInfo through JsonUtil.CopyToT, as printLD does.
            var trd = JsonUtil.CopyToT<CurrTradeInfo>(CurrUserLogin.CurrSaleTradeInfo, new CurrTradeInfo());
            List<RetailProdInfo> retails = new List<RetailProdInfo>();
            // Every buffered print line is passed through JsonUtil.CopyToT with a new
            // RetailProdInfo. Deleted lines are not filtered out here.
            foreach (RetailProdInfo retail in CurrUserLogin.CurrReadAllOpt._printRetails)
            {
                RetailProdInfo retailProdInfo = JsonUtil.CopyToT<RetailProdInfo>(retail, new RetailProdInfo());
                retails.Add(retailProdInfo);
            }
            print.Xianjie(trd, retails, "", "");
        }

        /// <summary>
        /// 外卖
        /// </summary>
        private void WaiMaiFinish()
        {
            // Shows only the last four characters of LsNo. For example, "ABC12345" is shown as
            // "2345". An LsNo shorter than four characters makes Substring throw.
            topLeftView1.labBillNumberText = "交易单号： " + CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(CurrUserLogin.CurrSaleTradeInfo.LsNo.Length - 4, 4);
            topLeftView1.btnVip.BtnText = "录入会员";
            // A new PosMemberUtil replaces the previous one, dropping whatever member state it
            // held.
            posMemberUtil = new PosMemberUtil();
            CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
            _isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);
            CurrUserLogin.CurrSaleTradeInfo.VipName = "";
            // Clears the takeaway flag in the POS options, so the next sale is treated as a normal
            // sale.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = false;
            // Puts the pay button back to its plain checkout label and its "jiezhang" control
            // name, which is the same name ShotcutClick uses for checkout.
            posBottomFunction1.SetBtnPaymentText(new string[] { "结账" });
            posBottomFunction1.btnPayMoney.CtlName = "jiezhang";
            // Zeroes the amount labels and the item count in the cart view.
            newRetailstProdView1.LblOriginalAmount = "0.00";
            newRetailstProdView1.LblDescAmount = "0.00";
            newRetailstProdView1.SetCount(0);
            if (_isPreVip)
            {
                RefreshBodyData();
            }
            // Customer name, phone and address are cleared last.
            CurrUserLogin.CurrSaleTradeInfo.CustName = null;
            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = null;
            CurrUserLogin.CurrSaleTradeInfo.Address = null;
        }
        /// <summary>
        /// 设置窗体主界面信息
        /// </summary>
        /// <param name="sign">１　交易界面　其他修改界面</param>
        public void SetInit(int sign)
        {
            // In the designer, nothing is initialised and no controller is created.
            if (Theme.IsDesignMode(this)) return;
            // The same mode value is stored here and handed to the bottom function bar.
            _sign = sign;
            posBottomFunction1.Sign = _sign;
            // A mode of 2 turns on the session's IsLaunchWaiMai flag. Any other value turns it
            // off.
            CurrUserLogin.IsLaunchWaiMai = sign == 2;
            // Member code and name are cleared, so every new set-up starts without a member.
            CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
            _isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);
            CurrUserLogin.CurrSaleTradeInfo.VipName = "";
            // SetMyControl runs before the controller exists. _tradeProdBC is assigned before
            // SetInit() because SetInit() passes it to the controller constructor.
            SetMyControl();

            _tradeProdBC = TradeProdBC.Instance;
            SetInit();
        }
        public void SetInit()
        {
            // Each call builds a new controller around the same views, so events are wired again
            // below.
            _frmMainController = null;
            _frmMainController = new FrmNewMainController(this, _tradeProdBC,
                this.newRetailstProdView1, this.newClassification1, pnlLeft,
                this.posBottomFunction1, WeighingWidget, topLeftView1, txtCodeSaleView);
            // The handler forwards AI-chosen goods asynchronously through BeginInvoke. The third
            // argument is 4 while keyBoardAll is visible and 2 otherwise.
            _frmMainController.OnAIChooseGoods -= (x, y) => { OnAIChooseGoods?.BeginInvoke(x, y, this.keyBoardAll.Visible ? 4 : 2, null, null); };
            _frmMainController.OnAIChooseGoods += (x, y) => { OnAIChooseGoods?.BeginInvoke(x, y, this.keyBoardAll.Visible ? 4 : 2, null, null); };
            // Removing a method-group handler before adding it keeps it attached only once, even
            // when the same handler is already subscribed.
            _frmMainController.SettlementRefresh -= SettlementRefresh;
            _frmMainController.SettlementRefresh += SettlementRefresh;
            _frmMainController.UpdatePluFinishedEvent -= UpdateDoubleScreenInformation;
            _frmMainController.UpdatePluFinishedEvent += UpdateDoubleScreenInformation;
            _frmMainController.SetVipInfo -= SetVipInfo;
            _frmMainController.SetVipInfo += SetVipInfo;
            FrmNewPayMeony.GetInstance(false, false, _frmMainController); // 先生成支付窗口实体，防止其他窗体弹出时Form中的进程与可视化进程产生冲突导致支付窗口不弹出的问题bug1200514
            // Scale set-up is skipped entirely when WeighingArea is 2.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea != 2)//2小秤
            {
                Scale();
                var balanceType = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType;
                if (balanceType == "大华 ACS模式1" || balanceType == "大华 ACS模式2" || balanceType == "大华模式2-300KG" || balanceType == "大华ACS应答式" || balanceType == "迪宝ACS-G310" || balanceType == "麟羅秤")
                {
                    //电子秤皮重和清零功能关闭
                    WeighingWidget.ZeroEnabled = false;
                    WeighingWidget.PeelOffEnabled = false;
                }
                // Runs for every scale type outside area 2, after any buttons have been disabled.
                WeighingWidget.FreshAIAndWeightRecognition();
            }

        }
        /// <summary>
        /// Expects _frmMainController to exist already, because several subscriptions below use its
        /// methods. Call SetInit first. The mPosSaleOrder argument is not read.
        /// </summary>
        public void BindEvent(PosSaleOrder mPosSaleOrder = null)
        {

            #region
            // Each event is unsubscribed and then subscribed again, so calling BindEvent
            // repeatedly never stacks duplicate handlers.
            newRetailstProdView1.BtnBillNoteClick -= BtnBeiZhuClick;
            newRetailstProdView1.BtnBillNoteClick += BtnBeiZhuClick;

            newRetailstProdView1.ProdGridView.CellClick -= cellProd_Enter;
            newRetailstProdView1.ProdGridView.CellClick += cellProd_Enter;

            topLeftView1.BtnDisbursementsClick -= btnRemainProd_Click;
            topLeftView1.BtnDisbursementsClick += btnRemainProd_Click;

            //事件
            topLeftView1.btnVip.BtnText = "录入会员";
            topLeftView1.btnVip.BtnClick -= btnVip_Click;
            topLeftView1.btnVip.BtnClick += btnVip_Click;

            topLeftView1.btnVip.VipExitClick -= btnVip_ExitClick;
            topLeftView1.btnVip.VipExitClick += btnVip_ExitClick;

            //刷新控件文字显示
            topLeftView1.Refresh();
            // Refreshes the pending-order display after the top view has been refreshed.
            RefreshPendingOrder();
            // The extension button is hidden every time events are bound.
            topLeftView1.btnExtension.Visible = false;
            //列表单击事件
            newRetailstProdView1.RowClickAction -= RowClickAction_Impl;
            newRetailstProdView1.RowClickAction += RowClickAction_Impl;

            newRetailstProdView1.BtnUpClick -= btnUp_Click;
            newRetailstProdView1.BtnDownClick -= btnDown_Click;

            newRetailstProdView1.BtnUpClick += btnUp_Click;
            newRetailstProdView1.BtnDownClick += btnDown_Click;

            //刷新上一单信息控件
            RefreshLastOrderInformation();

            topLeftView1.BtnPreviousBillClick -= ccBtnLastOrder_CCClick;
            topLeftView1.BtnPreviousBillClick += ccBtnLastOrder_CCClick;

            //绑定操作
            posBottomFunction1.btnPayMoney.BtnClick -= btnPayOut_Click;
            // All of these detach calls run before any attach call. The detach of UnCodeGoodsClick
            // targets the current controller instance.
            posBottomFunction1.btnEmpty.BtnClick -= btnQingKong_Click;
            posBottomFunction1.btnMore.BtnClick -= btnMore_Click;
            txtCodeSaleView.IconClick -= CodeSaleView_Click;
            posBottomFunction1.btndelete.BtnClick -= Btn_Delete;
            posBottomFunction1.btnChangeNumber.BtnClick -= Btn_NumberOfChanges;
            btnUnCodeGoods.BtnClick -= _frmMainController.UnCodeGoodsClick;

            posBottomFunction1.btnPayMoney.BtnClick += btnPayOut_Click;
            posBottomFunction1.btnEmpty.BtnClick += btnQingKong_Click;
            posBottomFunction1.btnMore.BtnClick += btnMore_Click;
            txtCodeSaleView.IconClick += CodeSaleView_Click;
            posBottomFunction1.btndelete.BtnClick += Btn_Delete;
            posBottomFunction1.btnChangeNumber.BtnClick += Btn_NumberOfChanges;
            btnUnCodeGoods.BtnClick += _frmMainController.UnCodeGoodsClick;
            // The on-screen keyboard's no-code goods button goes to the same controller method as
            // btnUnCodeGoods.
            keyBoardAll.UnCodeGoodsClick -= _frmMainController.UnCodeGoodsClick;
            keyBoardAll.UnCodeGoodsClick += _frmMainController.UnCodeGoodsClick;
            posBottomFunction1.btnExpressPaymentOne.BtnClick -= btnExpressPaymentOne_Click;
            posBottomFunction1.btnExpressPaymentTwo.BtnClick -= btnExpressPaymenttwo_Click;
            posBottomFunction1.btnExpressPaymentOne.BtnClick += btnExpressPaymentOne_Click;
            posBottomFunction1.btnExpressPaymentTwo.BtnClick += btnExpressPaymenttwo_Click;
            #endregion

            // These scale callbacks are assigned rather than added, so each binding replaces the
            // previous handler.
            WeighingWidget.GetWeightClickedEventHandler = new EventHandler(Btn_TakeWeight);
            WeighingWidget.ZeroClickedEventHander = new EventHandler(btnZero_TakeWeight);
            WeighingWidget.SkinWeightClickedEventHandler = new EventHandler(btnSkinWeight_TakeWeight);
            // The timer starts counting when events are bound, so a re-identify click within the
            // first second after binding is also rejected.
            ReIdentifytimer.Start();
            WeighingWidget.ClearAIGoodsEventHandler = new EventHandler((x, y) =>
            {
                // Clicks spaced 1000 ms or less apart are refused, and the timer restarts even on
                // a refusal. For example, clicks at 0.6 s and then 1.3 s are both refused, because
                // the second comes only 0.7 s after the restart.
                if (ReIdentifytimer.ElapsedMilliseconds <= 1000)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(),"不允许连续重新识别，请间隔；一秒再点击！");
                    ReIdentifytimer.Restart();
                    return;
                }
                // Raises OnClearGoods with the value 6, then restarts the timer so the next click
                // must wait another second.
                OnClearGoods?.Invoke(this, 6);
                ReIdentifytimer.Restart();
            });
            // Gives the controller a way to clear the real-time search text on this view.
            _frmMainController.ClearTextInRealTimeAction = ClearTextInRealTime;
        }
        public void ReBindShortCutBtnClick()
        {
            _log.Debug("绑定附加快捷键ReBindShortCutBtnClick");
            // Only direct children of pnlCenter are visited. Buttons nested deeper, or controls
            // that are not BtnEx, are left alone.
            foreach (Control item in posBottomFunction1.pnlCenter.Controls)
            {
                if (item is BtnEx t)
                {
                    // Buttons are matched by their exact, case-sensitive Name. A name with no case
                    // keeps its existing handlers untouched.
                    switch (t.Name)
                    {
                        case "btnEmpty":
                            t.BtnClick -= btnQingKong_Click;
                            t.BtnClick += btnQingKong_Click;
                            break;
                        case "btndelete":
                            t.BtnClick -= Btn_Delete;
                            t.BtnClick += Btn_Delete;
                            break;
                        case "btnPresent":
                            t.BtnClick -= btn_Present;
                            t.BtnClick += btn_Present;
                            break;
                        // btnChangeNumber, btnChangePrice and btnDiscount all get the same
                        // Btn_NumberOfChanges handler.
                        case "btnChangeNumber":
                            t.BtnClick -= Btn_NumberOfChanges;
                            t.BtnClick += Btn_NumberOfChanges;
                            break;
                        case "btnChangePrice":
                            t.BtnClick -= Btn_NumberOfChanges;
                            t.BtnClick += Btn_NumberOfChanges;
                            break;
                        case "btnDiscount":
                            t.BtnClick -= Btn_NumberOfChanges;
                            t.BtnClick += Btn_NumberOfChanges;
                            break;
                        case "btnOpenMeonyBox":
                            t.BtnClick -= OpenCash_Click;
                            t.BtnClick += OpenCash_Click;
                            break;
                        case "btnReturnGoods":
                            t.BtnClick -= btnReturnProd_Click;
                            t.BtnClick += btnReturnProd_Click;
                            break;
                        case "btnInstructor":
                            t.BtnClick -= btnEnterGuide_Click;
                            t.BtnClick += btnEnterGuide_Click;
                            break;
                        case "btnTackOutFood":
                            t.BtnClick -= btnwaimai_Click;
                            t.BtnClick += btnwaimai_Click;
                            break;
                        case "btnAuthorize":
                            t.BtnClick -= btnVipPutIn_Click;
                            t.BtnClick += btnVipPutIn_Click;
                            break;
                        case "btnTableStand":
                            t.BtnClick -= btnDeskNum_Click;
                            t.BtnClick += btnDeskNum_Click;
                            break;
                        case "btnTasteIncrease":
                            t.BtnClick -= Btn_SingleItemRemarks;
                            t.BtnClick += Btn_SingleItemRemarks;
                            break;
                        case "btnQuickCreate":
                            t.BtnClick -= QuickCreateClick;
                            t.BtnClick += QuickCreateClick;
                            break;
                        case "btnExpressPaymentOne":
                            t.BtnClick -= btnExpressPaymentOne_Click;
                            t.BtnClick += btnExpressPaymentOne_Click;
                            break;
                        case "btnExpressPaymenttwo":
                            t.BtnClick -= btnExpressPaymenttwo_Click;
                            t.BtnClick += btnExpressPaymenttwo_Click;
                            break;
                        case "btnSpecification":
                            t.BtnClick -= btnSpecification_Click;
                            t.BtnClick += btnSpecification_Click;
                            break;
                        case "btnWeightMethod":
                            t.BtnClick -= btnWeightMethod_Click;
                            t.BtnClick += btnWeightMethod_Click;
                            break;
                        case "btnPrintPreLs":
                            t.BtnClick -= btnPrintPreLs_Click;
                            t.BtnClick += btnPrintPreLs_Click;
                            break;
                        case "btnAreaQryStock":
                            t.BtnClick -= btnAreaQryStock_CClick;
                            t.BtnClick += btnAreaQryStock_CClick;
                            break;
                        case "btnMZKQry":
                            t.BtnClick -= btnMZKQry_CClick;
                            t.BtnClick += btnMZKQry_CClick;
                            break;
                        case "btnTGCheck":
                            t.BtnClick -= btnTGCheck_Click;
                            t.BtnClick += btnTGCheck_Click;
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// These four handlers forward to the controller. Three of them pass the hosting form as
        /// the dialog owner.
        /// </summary>
        public void btnTGCheck_Click(object sender, EventArgs e)
        {
            _frmMainController.TGCheck_CtrlClick(this.FindForm());
        }

        public void btnPrintPreLs_Click(object sender, EventArgs e)
        {
            _frmMainController.ccBtnRePrint_CCClick();
        }

        public void btnAreaQryStock_CClick(object sender, EventArgs e)
        {
            _frmMainController.AreaQryStock_CtrlClick(this.FindForm());
        }

        public void btnMZKQry_CClick(object sender, EventArgs e)
        {
            _frmMainController.MZKQry_CtrlClick(this.FindForm());
        }

        private void btnWeightMethod_Click(object sender, EventArgs e)
        {
            // Refused with a message while no directly connected scale is configured.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance)
            {
                WindowsControl.ShowTextWindows(base.FindForm(), "请先配置直连秤信息");
                return;
            }
            // Switching is blocked only while auto weighing is on and the last weight read is
            // above zero.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight > 0m)
            {
                WindowsControl.ShowTextWindows(base.FindForm(), "请先结束连续取重");
                return;
            }
            // Toggles the auto-weigh option. For example, false becomes true and the button then
            // reads "自动取重".
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight = !CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight;
            // The label is updated only when the sender is a BtnEx. A null sender still toggles
            // the option.
            BtnEx btnEx = sender as BtnEx;
            if (btnEx != null)
            {
                btnEx.BtnText = (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight ? "自动取重" : "连续取重");
            }
        }

        private void RowClickAction_Impl(RetailProdInfo retail)
        {
            // The edit dialog opens only when the auto-popup option is on. Refund lines are also
            // skipped while Mstep is "交易".
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPopupCardEdit) return;
            if (CurrUserLogin.Mstep == "交易" && retail.IsRefund) return;
            _log.Debug("点击了左侧菜单列表商品" + retail.GoodsName);
            // The using block disposes the modal dialog once it closes, whatever the result.
            using (FrmCardDetailEdit frmCardDetailEdit = new FrmCardDetailEdit(retail, 4))
            {
                // On views at least 1301 pixels wide, the dialog is placed at a computed point.
                // Narrower views centre it on the parent.
                if (Width >= 1301)
                {
                    frmCardDetailEdit.Location = GetEditWindowLocation(frmCardDetailEdit.Height);
                }
                else
                {
                    frmCardDetailEdit.StartPosition = FormStartPosition.CenterParent;
                }
                _log.DebugFormat("FrmCardDetailEdit父窗体：{0}", this.FindForm()?.Name);
                // Changes are applied only when the dialog returns OK. Cancel leaves the line as
                // it was.
                if (frmCardDetailEdit.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    _frmMainController.EditCard(frmCardDetailEdit.ViewModel, retail, this.FindForm());
                }
            }
            // Focus goes back to the parent control after the dialog, whether or not an edit was
            // applied.
            Parent.Focus();
        }

        private System.Drawing.Point GetEditWindowLocation(int windowHeight)
        {
            // Integer division centres the dialog vertically against this view's Height plus 47.
            // For example, with Height 900 and a 600-pixel dialog, (47 + 900 − 600) / 2 = 173.
            int top = (47 + Height - windowHeight) / 2;
            return new System.Drawing.Point(80, top);
        }

        /// <summary>
        /// 刷新所有数据
        /// </summary>
        public void RefreshBodyData()
        {
            // In real-time mode the goods grid is filled from a search on the keyboard code text
            // instead of the controller's normal refresh.
            if (_frmMainController.IsRealTime)
            {
                // The result is capped at one page of goods buttons, the column count times the
                // row count. For example, 5 × 4 allows 20 items.
                List<GoodTemp> NowGoods = _tradeProdBC.GetGoodsByCode(keyBoardAll.txtCode.Text.Trim(), newClassification1.ColCountBtnGoods * newClassification1.RowCountBtnGoods, true);
                SendResultOfCurrGoods(NowGoods);
            }
            else
            {
                _frmMainController.RefreshBodyData();
            }
        }

        /// <summary>
        /// 刷新所有数据
        /// </summary>
        public void RefeshGoodAll()
        {
            // Same branching as RefreshBodyData, but the non-real-time path uses the controller's
            // RefeshAllData.
            if (_frmMainController.IsRealTime)
            {
                List<GoodTemp> NowGoods = _tradeProdBC.GetGoodsByCode(keyBoardAll.txtCode.Text.Trim(), newClassification1.ColCountBtnGoods * newClassification1.RowCountBtnGoods, true);
                SendResultOfCurrGoods(NowGoods);
            }
            else
            {
                _frmMainController.RefeshAllData();
            }
            // The express payment buttons are updated after either branch.
            ExpressPayment();
        }

        /// <summary>
        /// 刷新右边商品数据显示
        /// </summary>
        public void RefreshGoodsShow()
        {
            _frmMainController.RefreshShow();
        }

        public void ShotcutClick(string controlname)
        {
            _log.Debug("快捷键触发" + controlname);
            try
            {
                // A null name returns without clearing the code entry text. Every other name,
                // known or not, clears it at the end.
                if (controlname == null) return;
                switch (controlname)
                {
                    case "qingkong":
                        btnQingKong_Click(this, EventArgs.Empty);
                        break;
                    case "guadanqudan":
                        // The pending-order key recalls directly only when three things hold: no
                        // separate "qudan" shortcut is bound, the cart has no live lines and
                        // HaveRemainProd() is above zero. In every other case it runs the
                        // pending-order button handler.
                        var bindOrders = CurrUserLogin.ShortCuts.FindAll(x => x.Name == "qudan");
                        if (bindOrders.FirstOrDefault() == null && CurrUserLogin.CurrRetailProdInfo.FindAll(x => !x.IsDel).FirstOrDefault() == null && _frmMainController.HaveRemainProd() > 0)
                        {
                            QuDan();
                        }
                        else
                        {
                            btnRemainProd_Click(this, EventArgs.Empty);
                        }

                        break;
                    case "maluru":
                        CodeSaleView_Click(this, EventArgs.Empty);
                        break;
                    case "jiezhang":
                        btnPayOut_Click(this, EventArgs.Empty);
                        break;
                    case "tuihuo":
                        // Several cases pass this control, an empty string or null as the sender
                        // instead of a button. Handlers that read the sender get no control from
                        // these shortcuts.
                        btnReturnProd_Click("", EventArgs.Empty);
                        break;
                    case "kaiqianxiang":
                        OpenCash_Click(this, EventArgs.Empty);
                        break;
                    case "zhengdanbeizhu":
                        BtnBeiZhuClick(this, EventArgs.Empty);
                        break;
                    case "caipinshanchu":
                        Btn_Delete(this, EventArgs.Empty);
                        break;
                    case "caipinzengsong":
                        btn_Present(this, EventArgs.Empty);
                        break;
                    case "diancanshuliangjia":
                        Btn_ChangeQuantity("add");
                        break;
                    case "diancanshuliangjian":
                        Btn_ChangeQuantity("reduce");
                        break;
                    case "luruxiugaishuliang":
                        // These three cases call the controller directly and differ only in the
                        // string passed as the sender.
                        _frmMainController.Btn_NumberOfChanges("改数", EventArgs.Empty);
                        break;
                    case "gaijia":
                        _frmMainController.Btn_NumberOfChanges("改价", EventArgs.Empty);
                        break;
                    case "danpinzhekou":
                        _frmMainController.Btn_NumberOfChanges("单品折扣", EventArgs.Empty);
                        break;
                    case "huiyuantuika":
                        btnMemberRefundCard_Click(this, EventArgs.Empty);
                        break;
                    case "dianjiluruhuiyuan":
                        // The member and express payment cases pass their real buttons as the
                        // sender.
                        btnVip_Click(topLeftView1.btnVip, EventArgs.Empty);
                        break;
                    case "kuaijiezhifu1":
                        btnExpressPaymentOne_Click(posBottomFunction1.btnExpressPaymentOne, EventArgs.Empty);
                        break;
                    case "kuaijiezhifu2":
                        btnExpressPaymenttwo_Click(posBottomFunction1.btnExpressPaymentTwo, EventArgs.Empty);
                        break;
                    case "qudan":
                        QuDan();
                        break;
                    case "UnCodeGood":
                        _frmMainController.UnCodeGoodsClick(btnUnCodeGoods, EventArgs.Empty);
                        break;
                    case "LastPrint":
                        btnPrintPreLs_Click(this, null);
                        break;
                    case "AreaQryStock":
                        btnAreaQryStock_CClick(this, null);
                        break;
                    case "MZKQry":
                        btnMZKQry_CClick(this, null);
                        break;
                    case "TGCheck":
                        btnTGCheck_Click(this, null);
                        break;
                    case "ShouQuan":
                        btnVipPutIn_Click(this, null);
                        break;
                    case "DianHuaWaiMai":
                        btnwaimai_Click(this, null);
                        break;
                    case "LuRuXuHao":
                        btnDeskNum_Click(null, null);
                        break;
                    case "DaoGouYuan":
                        btnEnterGuide_Click(null, null);
                        break;
                    case "KouWei":
                        Btn_SingleItemRemarks(null, null);
                        break;
                    case "KuaiSuJianDang":
                        QuickCreateClick(null, null);
                        break;
                    case "GuiGe":
                        btnSpecification_Click(null, null);
                        break;
                    case "VipLogOut":
                        btnVip_ExitClick(null, null);
                        break;
                    default:
                        break;
                }
                // Runs only when the dispatched handler returned normally. An exception skips the
                // clearing and is only logged.
                txtCodeSaleView.Text = "";

            }
            catch (Exception ex)
            {
                _log.Error("ShotcutClick 发生错误", ex);
            }
        }
    }
}
