/*
 * Runs a full-screen table-ordering screen that hosts a top bar and an embedded main sales
 * control, frmNewMain1, and wires their events to handlers here, most of which log the click and
 * forward to frmNewMain1 or its controller. Callers get the form through Instance and call SetInit
 * to reset per-order state before showing it. Load then arranges shortcut buttons and cart totals,
 * and Shown refreshes the goods after a short delay. Leaving through the back button removes the
 * unsent lines from the shared CurrUserLogin cart and closes with Cancel, while CloseClick closes
 * with OK. Typed keys are routed by KeyUp, and search-text changes are debounced by a 200 ms timer
 * before a real-time goods lookup.
 */
using log4net;
using belbebex.core.extension;
using belbebex.pos.cds.master;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.Helper;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.ComSerialPort;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using PosConfigUtil = belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

namespace belbebex.wpos.App.POS.PosTableView
{
    //添加商品
    public partial class FrmNewTableGoods : Form
    {
        /// <summary>
        /// One logger for the type; the button wrappers write each click and any caught exception
        /// here.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewTableGoods));
        /// <summary>
        /// Debounce timer, created by InitialTimers during construction; TxtCodeTextChanged
        /// restarts it, and both exit paths stop it.
        /// </summary>
        private System.Windows.Forms.Timer _delayTimer;
        /// <summary>
        /// Re-entry guard for ProgressChangedHandler: it is true while a lookup is running, so a
        /// tick that arrives during that lookup returns without searching again.
        /// </summary>
        private bool _inTxtChngTimer = false;
        /// <summary>
        /// Copy of the AntiCheckout argument from the last SetInit call; when true, btnReturn_Click
        /// asks for confirmation before it does anything else.
        /// </summary>
        private bool _AntiCheckout;
        /// <summary>
        /// Backing field for Instance; it keeps the form between uses until it is disposed.
        /// </summary>
        private static FrmNewTableGoods _instance;
        /// <summary>
        /// Returns the cached form, and builds a new one when none exists yet or the cached one has
        /// been disposed (for example after it was closed). No lock is taken, so it is meant for
        /// the UI thread.
        /// </summary>
        public static FrmNewTableGoods Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                    _instance = new FrmNewTableGoods();
                return _instance;
            }

        }
        /// <summary>
        /// Shared goods business object; btnReturn_Click uses it to save waiting-order goods, and
        /// ProgressChangedHandler uses it for code lookups.
        /// </summary>
        public TradeProdBC _tradeProdBC = TradeProdBC.Instance;
        public FrmNewTableGoods()
        {
            this.InitializeComponent();
            
            // With this on, WinForms flags control access from a non-UI thread, which is why the
            // delayed work in FrmNewTableGoods_Shown goes through Invoke.
            CheckForIllegalCrossThreadCalls = true;
            this.DoubleBuffered = true;


            // Control.DoubleBuffered is protected, so the two child controls and all their
            // descendants are switched on through SetDoubleBuffered.
            this.SetDoubleBuffered(this.newPosTopView1, true);
            this.SetDoubleBuffered(this.frmNewMain1, true);
            
            // Event wiring and theming read the runtime session (CurrUserLogin), so they are
            // skipped while the form is open in the designer.
            if (!Theme.IsDesignMode(this))
            {

                BindEvent();
                // Wires frmNewMain1's own events once for this form instance; later per-order
                // setup happens in SetInit, not here.
                frmNewMain1.EventBind(1);
                this.ThemeColor();
            }
        }

        /// <summary>
        /// Walks the control tree depth-first and sets the protected DoubleBuffered property on
        /// each control by reflection with a non-public instance lookup. A null control returns at
        /// once. A control type that has no such property is left as it is, but its children are
        /// still visited.
        /// </summary>
        private void SetDoubleBuffered(Control control, bool enabled)
        {
            if (control == null) return;

            System.Reflection.PropertyInfo doubleBufferPropertyInfo = control.GetType()
                .GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

            if (doubleBufferPropertyInfo != null)
            {
                doubleBufferPropertyInfo.SetValue(control, enabled, null);
            }

            foreach (Control c in control.Controls)
            {
                SetDoubleBuffered(c, enabled);
            }
        }

        /// <summary>
        /// Only the option value "WhiteTheme" changes anything here: the stretched background image
        /// is dropped and the top bar is painted black. Any exception while reading the option
        /// chain is swallowed, so construction goes on with the default look.
        /// </summary>
        private void ThemeColor()
        {
            try
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
                {
                    BackgroundImage = null;
                    newPosTopView1.BackColor = System.Drawing.Color.Black;
                }
            }
            catch { }
        }


        /// <summary>
        /// Each handler is removed before it is added, so a repeated call does not attach it twice.
        /// The method also sets the return-button images and the title, and hides the commodity
        /// panel, the extension button and the lending-information panel of frmNewMain1.
        /// </summary>
        private void BindEvent()
        {
            this.newPosTopView1.btnReturn.Click -= btnReturn_Click;
            this.newPosTopView1.btnReturn.Click += btnReturn_Click;

            this.newPosTopView1.BtnHandWeight_BtnClick -= BtnHandWeight_BtnClick;
            this.newPosTopView1.BtnHandWeight_BtnClick += BtnHandWeight_BtnClick;
            this.newPosTopView1.btnReturn.BackgroundImage = global::Properties.Resources.新版报表返回;
            this.newPosTopView1.btnReturn.BackgroundImageDown = global::Properties.Resources.新版报表返回;
            this.newPosTopView1.btnReturn.BackgroundImageUp = global::Properties.Resources.新版报表返回;
            this.newPosTopView1.toptitle.Text = "点餐";
            this.newPosTopView1.HiddenControl();
            this.frmNewMain1.CloseClick -= CloseClick;
            this.frmNewMain1.CloseClick += CloseClick;
            this.frmNewMain1.MoreClick -= MoreClick;
            this.frmNewMain1.MoreClick += MoreClick;
            // Every text change in the search keyboard restarts _delayTimer, so the lookup runs
            // only once typing has paused for 200 ms.
            this.frmNewMain1.keyBoardAllSearch.TxtCodeTextChanged -= TxtCodeTextChanged;
            this.frmNewMain1.keyBoardAllSearch.TxtCodeTextChanged += TxtCodeTextChanged;
            this.frmNewMain1.newCommodity1.Visible = false;
            this.frmNewMain1.topLeftView1.btnExtension.Visible = false;
            this.frmNewMain1.topLeftView1.btnDisbursementsVisible = false;
            this.frmNewMain1.topLeftView1.panelLendingInformation.Visible = false;
            // Must run here: TxtCodeTextChanged, btnReturn_Click and CloseClick all call
            // _delayTimer.Stop, and would throw a NullReferenceException if the timer had not been
            // created.
            this.InitialTimers();
        }

        /// <summary>
        /// 设置标签signType（标签类型：1:正常 2：反结标签 3：反结标签（已关闭）4：快餐订单标签）lsno（流水号）vipid（会员ID）mPosSaleOrder点餐订单信息
        /// </summary>
        public void SetInit(int sign, long nVipId = 0, PosSaleOrder mPosSaleOrder = null, bool AntiCheckout = false, string remark = "")
        {
            // Layout is suspended on both the form and frmNewMain1 for the whole reset and resumed
            // in finally, so it is resumed even if a step throws, and the many control changes are
            // laid out once.
            SuspendLayout();
            this.frmNewMain1.SuspendLayout();

            try
            {
                // Each new order starts with IsSupply false; MoreClick reads this flag to choose
                // the text of the supplement button.
                CurrUserLogin.IsSupply = false;
                _AntiCheckout = AntiCheckout;
                this.frmNewMain1.txtCodeSaleView.Text = "";
                // When the controller still reports real-time search mode from an earlier order,
                // btnCancelClick runs before the other reset calls.
                if (this.frmNewMain1._frmMainController.IsRealTime)
                {
                    this.frmNewMain1.btnCancelClick(null, false);
                }
                // The calls run in this fixed order; mPosSaleOrder may be null (the default) and
                // is passed unchanged to BindEvent.
                this.frmNewMain1.setint();
                this.frmNewMain1.SetInit(sign, AntiCheckout);
                this.frmNewMain1.BindEvent(mPosSaleOrder);
                // The original amount, discount amount and item count labels are zeroed before
                // PosCalculate.TradeDataReset runs.
                this.frmNewMain1.newRetailstProdView1.LblOriginalAmount = "0.00";
                this.frmNewMain1.newRetailstProdView1.LblDescAmount = "0.00";
                this.frmNewMain1.newRetailstProdView1.SetCount(0);
                PosCalculate.TradeDataReset(true, false, this.frmNewMain1.newRetailstProdView1, this.frmNewMain1.newCommodity1);
                // A null or empty remark leaves the existing CurrUserLogin.Description as it is
                // rather than clearing it.
                if (!string.IsNullOrEmpty(remark))
                {
                    CurrUserLogin.Description = remark;
                }

                // nVipId is 0 when the caller passes no member.
                this.frmNewMain1.SetVipInfo(nVipId);
            }
            finally
            {
                this.frmNewMain1.ResumeLayout();
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Back-button exit, in these steps: an optional anti-checkout confirmation; handling of
        /// unsent active lines, which differs between return mode and normal mode; removal of every
        /// Status 0 line from the shared cart along with a deletion record; a customer-display
        /// update; and finally the timer is stopped and the form closed with Cancel. Each declined
        /// dialog returns early, leaving the form open and the cart unchanged.
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Any result other than OK keeps the form open. The dialog is disposed on both paths,
            // because closing a form shown with ShowDialog does not dispose it.
            if (_AntiCheckout)
            {
                FrmNewConfirmDialog frm = new FrmNewConfirmDialog();
                frm.SetInit("当前是反结账，取消将无法撤销已退单据，是否取消");
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    frm.Dispose();
                    frm = null;
                    return;
                }
                frm.Dispose();
                frm = null;
            }
            // Lines with Status 0 that are not IsDel count as unsent here. For example, a cart
            // holding three Status 0 lines, one of them IsDel, gives an rplist of two.
            List<RetailProdInfo> rplist = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status == 0 && !p.IsDel);
            // The takeout flag is reset on every exit attempt that gets past the anti-checkout
            // check, whether or not any lines exist.
            CurrUserLogin.IsLaunchWaiMai = false;
            if (rplist.Count > 0)
            {
                // Return mode, identified by the step text "退货".
                if (CurrUserLogin.Mstep == "退货")
                {
                    List<PosStackSell> lstCancel = new List<PosStackSell>();
                    foreach (RetailProdInfo mm in rplist)
                    {
                        // For each unsent line this looks for a PosStackList entry with the same
                        // goods id. The status and package conditions test the cart line mm, not
                        // the stack entry, so a package line or a line that is not normal never
                        // matches.
                        PosStackSell sell_cancel = CurrUserLogin.CurrReadAllOpt.PosStackList
                            .FindAll(pp => pp.goodsid == mm.GoodsId && mm.Status == (int)PosRetailProdStatus.正常
                                    && !mm.IsPackage && !mm.IsPackageRetail).FirstOrDefault();
                        if (sell_cancel != default(PosStackSell))
                        {
                            lstCancel.Add(sell_cancel);
                        }
                    }
                    // If any line matches, the user is told and the exit is blocked; those lines
                    // must be cleared first.
                    if (lstCancel.Count > 0)
                    {
                        FrmNewConfirmDialog frm = new FrmNewConfirmDialog();
                        frm.SetInit("存在估清商品，请先清空后退出？", false, false);
                        frm.ShowDialog(this);
                        frm.Dispose();
                        return;
                    }
                    // Only a Cancel result keeps the form open; any other result goes on with the
                    // exit.
                    FrmNewConfirmDialog frm1 = new FrmNewConfirmDialog();
                    frm1.SetInit("存在未落单商品，是否确认退出？");
                    if (frm1.ShowDialog(this) == DialogResult.Cancel)
                    {
                        frm1.Dispose();
                        frm1 = null;
                        return;
                    }
                    frm1.Dispose();
                    frm1 = null;

                    // Lines carrying a JHTGCode have their coupons cancelled through
                    // PosCalculate.JHTGCancelCoupn, and then the controller's
                    // JHTGPowerDownSave(true) is called.
                    List<RetailProdInfo> jhtgs = rplist.FindAll(x => !string.IsNullOrEmpty(x.JHTGCode));
                    if (jhtgs != null && jhtgs.Count > 0)
                    {
                        PosCalculate.JHTGCancelCoupn(jhtgs, this);
                        frmNewMain1._frmMainController.JHTGPowerDownSave(true);
                    }
                }
                else
                {
                    // Outside return mode, ReturnGoodsDeal deals with coupon-verified lines first.
                    // If the user declines there, the exit stops. Otherwise the waiting-order
                    // goods are saved with the member utility.
                    if (!this.ReturnGoodsDeal())
                    {
                        return;
                    }
                    _tradeProdBC.SaveWaitingOrderGoods(this.frmNewMain1.posMemberUtil);
                }

                // After either branch, the current guide is replaced with an empty PosEmployee and
                // the last balance weight is set to 0.
                CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = 0;
                // This takes every Status 0 line, including those marked IsDel that rplist left
                // out, removes them from the shared list, and passes them to SaveDelete_Detail
                // with code 7 and the current trade's lsno, vip id and table id.
                List<RetailProdInfo> newList = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status == 0).ToList();
                if (newList.Count > 0)
                {
                    foreach (RetailProdInfo ri in newList)
                    {
                        CurrUserLogin.CurrRetailProdInfo.Remove(ri);
                    }
                    PosCalculate.SaveDelete_Detail(newList, 7, CurrUserLogin.CurrSaleTradeInfo.LsNo,
                        CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId, false);
                }
                // A failure while sending to the customer display is ignored, so the exit still
                // goes ahead.
                try
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                    {
                        CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                    }
                }
                catch { }
            }
            // Runs in return mode even when no unsent lines existed. It calls the same handler as
            // the more-panel button, which MoreClick labels "退出退货" in this mode.
            if (CurrUserLogin.Mstep == "退货")
            {
                this.frmNewMain1.btnReturnProd_Click(null, null);
            }
            // The customer display is cleared on every completed back-button exit when dual screen
            // is on.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
            {
                CdsMaster.Clear();
            }
            // The timer is stopped before closing, so a pending tick cannot start a lookup on a
            // closed form.
            this._delayTimer.Stop();
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 未落单前置核销商品处理
        /// </summary>
        private bool ReturnGoodsDeal()
        {
            // Returns false only when unsent, non-deleted lines with a JHTGCode exist and the user
            // does not confirm. It returns true when there are no such lines, or after they have
            // been cleaned up.
            List<RetailProdInfo> rplist = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status == 0 && !p.IsDel).FindAll(x => !string.IsNullOrEmpty(x.JHTGCode));
            if (rplist != null && rplist.Count > 0)
            {
                // On OK, the coupons are cancelled and the controller save runs before the local
                // lines are removed.
                if (FrmHelper.ShowCancelOkDialog(this, "存在未落单前置核销商品，是否确认退出？") == DialogResult.OK)
                {
                    PosCalculate.JHTGCancelCoupn(rplist, this);
                    frmNewMain1._frmMainController.JHTGPowerDownSave(true);
                    //如果当前有赠品，一起删除
                    rplist.ForEach(item =>
                    {


                        // Removes the free gift lines tied to this line, that is IsFree lines
                        // whose FreeGoodsId equals its GoodsId and whose ParentRetailLocalId
                        // equals its RetailLocalId.
                        CurrUserLogin.CurrRetailProdInfo.RemoveAll(x => x.IsFree && x.FreeGoodsId == item.GoodsId && x.ParentRetailLocalId == item.RetailLocalId);
                        if (item.IsPackage)
                        {
                            CurrUserLogin.CurrRetailProdInfo.RemoveAll(pp => pp.ParentRetailLocalId == item.RetailLocalId);
                        }
                        //处理被核销券主商品，删除
                        CurrUserLogin.CurrRetailProdInfo.RemoveAll(x => x.RetailLocalId == item.RetailLocalId);
                    });
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 关闭点击事件
        /// </summary>
        private void CloseClick(object obj)
        {
            // Exit path raised by frmNewMain1: the timer is stopped, Close is handed to
            // InvokeAndClose, and the result is set to OK, so a ShowDialog caller can tell this
            // apart from the back button's Cancel.
            this._delayTimer.Stop();
            this.InvokeAndClose(new ThreadStart(() =>
            {
                Close();
            }));
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 更多功能点击事件
        /// </summary>
        private void MoreClick(object obj)
        {
            // The more panel cannot be opened while real-time search mode is active.
            if (frmNewMain1._frmMainController.IsRealTime)
            {
                WindowsControl.ShowTextWindows(this, "请先退出实时检索模式");
                return;
            }
            // A new panel is built on each click, so the += lines below never stack handlers. When
            // shortcuts are configured, the panel gets only those with IsShow false, because Load
            // puts the IsShow ones on the bottom bar, and ReBindMoreBtnClick wires them by name.
            // Otherwise a fixed set of buttons is wired directly.
            FrmNewTableBottomControlMore btnControlMore = new FrmNewTableBottomControlMore();
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList.Count > 0)
            {
                btnControlMore.ShortCutSortList = CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList.FindAll(x => !x.IsShow);
                ReBindMoreBtnClick(btnControlMore);
            }
            else
            {
                btnControlMore.btnOpenMeonyBox.BtnClick += OpenCash_Click;
                btnControlMore.btnReturnGoods.BtnClick += btnReturnProd_Click;
                btnControlMore.btnSingleRemarks.BtnClick += btnSingleItemRemarks;
                btnControlMore.btnInstructor.BtnClick += btnEnterGuide_Click;
                btnControlMore.btnAuthorize.BtnClick += btnVipPutIn_Click;
                btnControlMore.btnDiscount.BtnClick += btnDiscount_Click;
                btnControlMore.btnSpecification.BtnClick += btnSpecification_Click;
                btnControlMore.btnweigh.BtnClick += btnWeightMethod_Click;
                btnControlMore.btnPrintPreLs.BtnClick += btnPrintPreLS_Click;
                btnControlMore.btnAreaQryStock.BtnClick += btnAreaQryStock_CClick;
                btnControlMore.btnMZKQry.BtnClick += btnMZKQry_CClick;
                btnControlMore.btnTGCheck.BtnClick += btnTGCheck_CClick;
                btnControlMore.btnTransferDishes.BtnClick += BtnTransferDishes_BtnClick;
                // The supplement button's text follows the current IsSupply value, so the same
                // button both enters and leaves supplement mode.
                if (CurrUserLogin.IsSupply)
                {
                    btnControlMore.btnSupplement.Text = "退出补录";
                }
                else
                {
                    btnControlMore.btnSupplement.Text = "补录";
                }
                btnControlMore.btnSupplement.BtnClick += SupplyClick;
                // The change-number and change-price entries appear here only when the matching
                // bottom-bar button is hidden; otherwise they are removed and the panel is laid
                // out again. Both entries route to btnDiscount_Click.
                if (!this.frmNewMain1.newTableBottomFunction1.btnChangeNumber.Visible)
                {
                    btnControlMore.btnChangeNumber.BtnClick += btnDiscount_Click;
                }
                else
                {
                    btnControlMore.RemoveControlAndAdjust(btnControlMore.btnChangeNumber);
                }
                if (!this.frmNewMain1.newTableBottomFunction1.btnChangePrice.Visible)
                {
                    btnControlMore.btnChangePrice.BtnClick += btnDiscount_Click;
                }
                else
                {
                    btnControlMore.RemoveControlAndAdjust(btnControlMore.btnChangePrice);
                }
                // Hand weighing is wired only when isShowHandWeight is above 0.
                if (CurrUserLogin.CurrReadAllOpt.isShowHandWeight > 0)
                {
                    btnControlMore.btnHandWeight.BtnClick += BtnHandWeight_BtnClick;
                }
            }
            // In return mode the button is relabelled to leave return mode, whichever branch wired
            // it.
            if (CurrUserLogin.Mstep == "退货")
            {
                btnControlMore.btnReturnGoods.BtnText = "退出退货";
            }

            //根据下层按钮位置显示
            Point buttonLocation = this.frmNewMain1.newTableBottomFunction1.btnMore.PointToScreen(Point.Empty);
            // btnMore's screen origin is converted to this form's client coordinates. The panel is
            // placed just to its right, with the bottom edges lined up. For example, btnMore at
            // client (900, 700) with size 80×60 and a panel height of 300 gives Left 980 and Top
            // 700+60−300 = 460.
            Point clientPoint = this.PointToClient(buttonLocation);
            btnControlMore.Left = clientPoint.X + this.frmNewMain1.newTableBottomFunction1.btnMore.Width;
            btnControlMore.Top = clientPoint.Y + this.frmNewMain1.newTableBottomFunction1.btnMore.Height - btnControlMore.Height;
            // Show(this) opens the panel non-modal and owned by this form; the method returns at
            // once.
            btnControlMore.Show(this);
        }

        /// <summary>
        /// Exceptions from frmNewMain1.TransferDishes are only logged, not shown to the user.
        /// </summary>
        public void BtnTransferDishes_BtnClick(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了【" + (sender as BtnEx).BtnText + "】按钮");
                this.frmNewMain1.TransferDishes();
            }
            catch (Exception ex)
            {
                _log.Error("点击了【" + (sender as BtnEx).BtnText + "】按钮,产生错误", ex);
            }
        }

        /// <summary>
        /// Toggles hand weighing through the shared isShowHandWeight value. 1 or 3 becomes 2: the
        /// scale events are unsubscribed, the widget is reset with false, and the weight display
        /// stops. 2 becomes 3: the events are resubscribed and the display restarts. Any other
        /// value does nothing. For example, starting from 1, clicks give 2, 3, 2, 3. The top bar
        /// and the more panel both call this method; the button text is updated only when the
        /// sender is a BtnEx.
        /// </summary>
        private void BtnHandWeight_BtnClick(object sender, EventArgs e)
        {
            if (CurrUserLogin.CurrReadAllOpt.isShowHandWeight == 1 || CurrUserLogin.CurrReadAllOpt.isShowHandWeight == 3)
            {
                CurrUserLogin.CurrReadAllOpt.isShowHandWeight = 2;
                BtnEx btn = sender as BtnEx;
                if (btn != null) btn.BtnText = "关闭手工取重";
                if (this.frmNewMain1 != null)
                {
                    ComPortHelper.Instance.ReceiveWeightChanged -= this.frmNewMain1.ComPortHelper_ReceiveWeightChanged;
                    PosCalculate.ResetWeighingWidget(this.frmNewMain1.WeighingWidget, false);
                }
                ComPortHelper.Instance.StopWeightDisplay();
            }
            else if (CurrUserLogin.CurrReadAllOpt.isShowHandWeight == 2)
            {
                CurrUserLogin.CurrReadAllOpt.isShowHandWeight = 3;
                BtnEx btn = sender as BtnEx;
                if (btn != null) btn.BtnText = "手工取重";
                if (this.frmNewMain1 != null)
                {
                    ComPortHelper.Instance.ReceiveWeightChanged += this.frmNewMain1.ComPortHelper_ReceiveWeightChanged;
                    PosCalculate.ResetWeighingWidget(this.frmNewMain1.WeighingWidget, true);
                }
                ComPortHelper.Instance.RestartWeightDisplay();
            }
        }

        /// <summary>
        /// Forwards to Btn_NumberOfChanges only when SaleEdition is 0; for any other edition the
        /// click does nothing. Errors are logged.
        /// </summary>
        private void btnDiscount_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了【" + (sender as BtnEx).BtnText + "】按钮");
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0)//变价赠送
                {

                    this.frmNewMain1._frmMainController.Btn_NumberOfChanges(sender, e);
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了【" + (sender as BtnEx).BtnText + "】按钮,产生错误：", ex);
            }
        }

        /// <summary>
        /// 快捷功能绑定事件
        /// </summary>
        /// <param name="btnControlMore">容器</param>
        public void ReBindMoreBtnClick(FrmNewTableBottomControlMore btnControlMore)
        {

            // Visits only the direct children of tableLayoutPanel1 that are BtnEx and wires each
            // by its Name; names not listed stay unwired. Removing before adding means rebinding
            // the same panel does not double handlers. The change-number, change-price and
            // discount entries go straight to Btn_NumberOfChanges, skipping the SaleEdition check
            // in btnDiscount_Click.
            foreach (Control c in btnControlMore.tableLayoutPanel1.Controls)
            {
                if (c is BtnEx)
                {
                    BtnEx btn = c as BtnEx;
                    switch (c.Name)
                    {
                        case "btnEmpty":
                            btn.BtnClick -= this.frmNewMain1.btnQingKong_Click;
                            btn.BtnClick += this.frmNewMain1.btnQingKong_Click;
                            break;
                        case "btndelete":
                            btn.BtnClick -= this.frmNewMain1.Btn_Delete;
                            btn.BtnClick += this.frmNewMain1.Btn_Delete;
                            break;
                        case "btnPresent":
                            btn.BtnClick -= this.frmNewMain1.Btn_btnPresen;
                            btn.BtnClick += this.frmNewMain1.Btn_btnPresen;
                            break;
                        case "btnChangeNumber":
                            btn.BtnClick -= this.frmNewMain1._frmMainController.Btn_NumberOfChanges;
                            btn.BtnClick += this.frmNewMain1._frmMainController.Btn_NumberOfChanges;
                            break;
                        case "btnChangePrice":
                            btn.BtnClick -= this.frmNewMain1._frmMainController.Btn_NumberOfChanges;
                            btn.BtnClick += this.frmNewMain1._frmMainController.Btn_NumberOfChanges;
                            break;
                        case "btnDiscount":
                            btn.BtnClick -= this.frmNewMain1._frmMainController.Btn_NumberOfChanges;
                            btn.BtnClick += this.frmNewMain1._frmMainController.Btn_NumberOfChanges;
                            break;
                        case "btnTableStand":
                            btn.BtnClick -= this.frmNewMain1.btnDeskNum_Click;
                            btn.BtnClick += this.frmNewMain1.btnDeskNum_Click;
                            break;
                        case "btnTasteIncrease":
                            btn.BtnClick -= this.frmNewMain1.Btn_SingleItemRemarks;
                            btn.BtnClick += this.frmNewMain1.Btn_SingleItemRemarks;
                            break;
                        case "btnQuickCreate":
                            btn.BtnClick -= this.frmNewMain1.QuickCreateClick;
                            btn.BtnClick += this.frmNewMain1.QuickCreateClick;
                            break;
                        case "btnOpenMeonyBox":
                            btn.BtnClick -= OpenCash_Click;
                            btn.BtnClick += OpenCash_Click;
                            break;
                        case "btnReturnGoods":
                            btn.BtnClick -= btnReturnProd_Click;
                            btn.BtnClick += btnReturnProd_Click;
                            break;
                        case "btnInstructor":
                            btn.BtnClick -= btnEnterGuide_Click;
                            btn.BtnClick += btnEnterGuide_Click;
                            break;
                        case "btnTackOutFood":
                            btn.BtnClick -= btnwaimai_Click;
                            btn.BtnClick += btnwaimai_Click;
                            break;
                        case "btnAuthorize":
                            btn.BtnClick -= btnVipPutIn_Click;
                            btn.BtnClick += btnVipPutIn_Click;
                            break;
                        case "btnSupplement":
                            btn.BtnClick -= this.SupplyClick;
                            btn.BtnClick += this.SupplyClick;
                            break;
                        case "btnSpecification":
                            btn.BtnClick -= btnSpecification_Click;
                            btn.BtnClick += btnSpecification_Click;
                            break;
                        case "btnWeightMethod":
                            btn.BtnClick -= btnWeightMethod_Click;
                            btn.BtnClick += btnWeightMethod_Click;
                            break;
                        case "btnPrintPreLs":
                            btn.BtnClick -= btnPrintPreLS_Click;
                            btn.BtnClick += btnPrintPreLS_Click;
                            break;
                        case "btnAreaQryStock":
                            btn.BtnClick -= btnAreaQryStock_CClick;
                            btn.BtnClick += btnAreaQryStock_CClick;
                            break;
                        case "btnMZKQry":
                            btn.BtnClick -= btnMZKQry_CClick;
                            btn.BtnClick += btnMZKQry_CClick;
                            break;
                        case "btnTGCheck":
                            btn.BtnClick -= btnTGCheck_CClick;
                            btn.BtnClick += btnTGCheck_CClick;
                            break;
                        case "btnTransferDishes":
                            btn.BtnClick -= BtnTransferDishes_BtnClick;
                            btn.BtnClick += BtnTransferDishes_BtnClick;
                            break;
                        case "btnHandWeight":
                            btn.BtnClick -= BtnHandWeight_BtnClick;
                            btn.BtnClick += BtnHandWeight_BtnClick;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 称重方式
        /// </summary>
        private void btnWeightMethod_Click(object sender, EventArgs e)
        {
            // Requires a directly connected balance to be configured. Switching is refused while
            // auto weighing is on and the last weight is above 0. Otherwise BalanceAutoWeight is
            // flipped and the button text shows the new mode.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance)
            {
                WindowsControl.ShowTextWindows(this, "请先配置直连秤信息");
                return;
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight > 0)
            {
                WindowsControl.ShowTextWindows(this, "请先结束连续取重");
                return;
            }
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight = !CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight;
            BtnEx btn = sender as BtnEx;
            if (btn != null) btn.BtnText = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight ? "自动取重" : "连续取重";

        }

        /// <summary>
        /// 会员录入按键
        /// </summary>
        private void btnVipPutIn_Click(object sender, EventArgs e)
        {
            // Logs the click, then hands it to frmNewMain1.
            _log.Debug("点击了【" + (sender as BtnEx).BtnText + "】按钮");
            this.frmNewMain1.btnVipPutIn_Click(sender, e);
        }

        /// <summary>
        /// 钱箱打开
        /// </summary>
        private void OpenCash_Click(object sender, EventArgs e)
        {
            // Logs the click, then hands it to frmNewMain1 to open the cash drawer.
            _log.Debug("点击了【" + (sender as BtnEx).BtnText + "】按钮");
            this.frmNewMain1.OpenCash_Click(sender, e);
        }

        /// <summary>
        /// 退货
        /// </summary>
        private void btnReturnProd_Click(object sender, EventArgs e)
        {
            // Same frmNewMain1 handler that btnReturn_Click calls when it leaves return mode.
            _log.Debug("点击了【" + (sender as BtnEx).BtnText + "】按钮");
            this.frmNewMain1.btnReturnProd_Click(sender, e);
        }

        /// <summary>
        /// 口味加项
        /// </summary>
        private void btnSingleItemRemarks(object sender, EventArgs e)
        {
            _log.Debug("点击了【" + (sender as BtnEx).BtnText + "】按钮");
            this.frmNewMain1.Btn_SingleItemRemarks(sender, e);
        }

        /// <summary>
        /// 操作员录入
        /// </summary>
        private void btnEnterGuide_Click(object sender, EventArgs e)
        {
            // Unlike the other wrappers, this one forwards without logging.
            this.frmNewMain1.btnEnterGuide_Click(sender, e);
        }

        /// <summary>
        /// 单据信息
        /// </summary>
        private void btnwaimai_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【" + (sender as BtnEx).BtnText + "】按钮");
            this.frmNewMain1.btnwaimai_Click(sender, e);
        }

        /// <summary>
        /// Forwards to frmNewMain1.Supply; the more panel shows whether this enters or leaves
        /// supplement mode.
        /// </summary>
        private void SupplyClick(object sender, EventArgs e)
        {
            this.frmNewMain1.Supply(sender, e);
        }

        /// <summary>
        /// Logs the click and forwards it; an exception from frmNewMain1 is logged instead of
        /// reaching the button.
        /// </summary>
        public void btnSpecification_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了【" + (sender as BtnEx).BtnText + "】按钮");
                frmNewMain1.btnSpecification_Click(sender, e);
            }
            catch (Exception ex)
            {
                _log.Error("点击了【" + (sender as BtnEx).BtnText + "】按钮,产生错误：", ex);
            }
        }

        /// <summary>
        /// 打印上联单
        /// </summary>
        public void btnPrintPreLS_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了【" + (sender as BtnEx).BtnText + "】按钮");
                frmNewMain1.btnPrintPreLs_Click(sender, e);
            }
            catch (Exception ex)
            {
                _log.Error("点击了【" + (sender as BtnEx).BtnText + "】按钮,产生错误：", ex);
            }
        }

        /// <summary>
        /// 区域查库存
        /// </summary>
        public void btnAreaQryStock_CClick(object sender, EventArgs e)
        {
            // Logs the click and forwards the area stock query; errors are logged.
            try
            {
                _log.Debug("点击了【" + (sender as BtnEx).BtnText + "】按钮");

                frmNewMain1.btnAreaQryStock_CClick(sender, e);
            }
            catch (Exception ex)
            {
                _log.Error("点击了【" + (sender as BtnEx).BtnText + "】按钮,产生错误：", ex);
            }
        }

        /// <summary>
        /// 区域查门柜库存
        /// </summary>
        public void btnMZKQry_CClick(object sender, EventArgs e)
        {
            // Logs the click and forwards the query to frmNewMain1; errors are logged.
            try
            {
                _log.Debug("点击了【" + (sender as BtnEx).BtnText + "】按钮");

                frmNewMain1.btnMZKQry_CClick(sender, e);
            }
            catch (Exception ex)
            {
                _log.Error("点击了【" + (sender as BtnEx).BtnText + "】按钮,产生错误：", ex);
            }
        }

        /// <summary>
        /// 区域查团购券
        /// </summary>
        public void btnTGCheck_CClick(object sender, EventArgs e)
        {
            // Logs the click and forwards the group-buy coupon check to frmNewMain1; errors are
            // logged.
            try
            {
                _log.Debug("点击了【" + (sender as BtnEx).BtnText + "】按钮");

                frmNewMain1.btnTGCheck_CClick(sender, e);
            }
            catch (Exception ex)
            {
                _log.Error("点击了【" + (sender as BtnEx).BtnText + "】按钮,产生错误：", ex);
            }
        }

        /// <summary>
        /// Read when the window handle is created. OR-ing keeps every extended style the base class
        /// set and adds this one bit.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;// 不闪烁
                return cp;
            }
        }

        /// <summary>
        /// The designer sets KeyPreview to true, so this sees key-up events before the focused
        /// control does. pf is true for letters only when IsAidSale is on, and for period, decimal,
        /// backspace, top-row digits and numpad digits.
        /// </summary>
        private void FrmNewTableGoods_KeyUp(object sender, KeyEventArgs e)
        {
            bool pf = ((e.KeyValue >= (int)Keys.A) && (e.KeyValue <= (int)Keys.Z) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAidSale) || //启用辅码
                      (e.KeyValue == (int)Keys.OemPeriod) || (e.KeyValue == (int)Keys.Decimal) || (e.KeyValue == (int)Keys.Back) ||//数字 删除
                      ((e.KeyValue >= (int)(Keys.D0)) && (e.KeyValue <= (int)(Keys.D9))) || ((e.KeyValue >= (int)(Keys.NumPad0)) && (e.KeyValue <= (int)(Keys.NumPad9)));

            // Page and arrow keys move focus to the ordered-goods grid.
            if (e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)//表格上下键
            {
                frmNewMain1.newRetailstProdView1.ProdGridView.Focus();//聚焦在点菜的单上，以方便上下移动表格
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Enter with text in the visible, focused scan box: the text is copied into
                // keyBoardAllSearch.txtCode and passed to CodeSaleClick, then both boxes are
                // cleared and focus goes back to the scan box.
                if (this.frmNewMain1.pnlSearchGoods.Visible && this.frmNewMain1.txtCodeSaleView.Text != "" && this.frmNewMain1.txtCodeSaleView.Focused)
                {
                    this.frmNewMain1.keyBoardAllSearch.txtCode.Text = this.frmNewMain1.txtCodeSaleView.Text;
                    _log.Debug("_formMain.keyBoardAllSearch.txtCode.Text：" + this.frmNewMain1.keyBoardAllSearch.txtCode.Text.ToString());
                    this.frmNewMain1._frmMainController.CodeSaleClick(this.frmNewMain1.keyBoardAllSearch.txtCode.Text);
                    this.frmNewMain1.txtCodeSaleView.Text = "";
                    this.frmNewMain1.txtCodeSaleView.Focus();
                    this.frmNewMain1.keyBoardAllSearch.txtCode.Text = "";
                }
                else if (this.frmNewMain1.pnlFunction.Visible && this.frmNewMain1.posBottomFunction1.txtPass.Text != "" && this.frmNewMain1.posBottomFunction1.txtPass.Focused)
                {
                    // Same flow for the function panel's txtPass box, when that panel is visible
                    // and the box is focused with text in it.
                    this.frmNewMain1.keyBoardAllSearch.txtCode.Text = this.frmNewMain1.posBottomFunction1.txtPass.Text;
                    _log.Debug("_formMain.keyBoardAllSearch.txtCode.Text：" + this.frmNewMain1.keyBoardAllSearch.txtCode.Text.ToString());
                    this.frmNewMain1._frmMainController.CodeSaleClick(this.frmNewMain1.keyBoardAllSearch.txtCode.Text);
                    this.frmNewMain1.posBottomFunction1.txtPass.Text = "";
                    this.frmNewMain1.posBottomFunction1.txtPass.Focus();
                    this.frmNewMain1.keyBoardAllSearch.txtCode.Text = "";
                }
                else if (frmNewMain1._frmMainController.IsRealTime)
                {
                    // In real-time mode, Enter with an empty search box clears the goods results;
                    // otherwise the trimmed code is submitted and the box cleared.
                    if (string.IsNullOrEmpty(this.frmNewMain1.keyBoardAllSearch.txtCode.Text))
                    {
                        this.frmNewMain1.ClearGoodsBody();
                    }
                    else
                    {
                        this.frmNewMain1._frmMainController.CodeSaleClick(this.frmNewMain1.keyBoardAllSearch.txtCode.Text.Trim());
                        this.frmNewMain1.keyBoardAllSearch.txtCode.Text = string.Empty;
                    }
                    this.frmNewMain1.keyBoardAllSearch.txtCode.Focus();
                }
            }
            else if (pf)
            {
                // Numpad key codes are shifted down onto the top-row digit codes. For example,
                // NumPad5 (101) minus (96 − 48) gives 53, which is D5.
                int inputCode = e.KeyValue;
                if (inputCode >= (int)(Keys.NumPad0) && inputCode <= (int)(Keys.NumPad9))
                    inputCode = inputCode - ((int)Keys.NumPad0 - (int)Keys.D0);

                char code = Convert.ToChar(inputCode);
                // Only when the search box is not focused: '.' is appended and backspace removes
                // the last character (an empty box is left alone), then focus moves to the scan
                // box or to txtPass.
                if (!this.frmNewMain1.keyBoardAllSearch.txtCode.Focused)//调用键盘
                {
                    if ((e.KeyValue == (int)Keys.OemPeriod) || (e.KeyValue == (int)Keys.Decimal))
                        this.frmNewMain1.keyBoardAllSearch.txtCode.Text += '.';
                    else if (e.KeyValue == (int)Keys.Back && !string.IsNullOrEmpty(this.frmNewMain1.keyBoardAllSearch.txtCode.Text))
                    {
                        string text = this.frmNewMain1.keyBoardAllSearch.txtCode.Text;
                        this.frmNewMain1.keyBoardAllSearch.txtCode.Text = text.Substring(0, text.Length - 1);
                    }

                    if (this.frmNewMain1.pnlSearchGoods.Visible)
                        this.frmNewMain1.txtCodeSaleView.Focus();
                    else
                        this.frmNewMain1.posBottomFunction1.txtPass.Focus();

                    // The caret is put at the end of the search text.
                    this.frmNewMain1.keyBoardAllSearch.txtCode.SelectionStart = this.frmNewMain1.keyBoardAllSearch.txtCode.Text.Length;
                }
            }
        }

        /// <summary>
        /// Layout is suspended for the whole setup and resumed in finally.
        /// </summary>
        private void FrmNewTableGoods_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            this.frmNewMain1.SuspendLayout();
            try
            {
                if (CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList.Count > 0)
                {
                    // Shortcuts with IsShow true, sorted by ascending Sort, go to whichever bottom
                    // bar is in use: posBottomFunction1 when pnlFunction is visible, otherwise
                    // newTableBottomFunction1.
                    List<PosConfigUtil.ShortCutSort> sortList = CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList.FindAll(x => x.IsShow).OrderBy(x => x.Sort).ToList();
                    // Redrawing is switched off and back on for posBottomFunction1 in both
                    // branches.
                    ControlHelper.ForbidRedrawing(this.frmNewMain1.posBottomFunction1, true);
                    if (this.frmNewMain1.pnlFunction.Visible)
                    {
                        this.frmNewMain1.posBottomFunction1.ShortCutSortList = sortList;
                        this.frmNewMain1.ReBindShortCutBtnClick(this.frmNewMain1.posBottomFunction1.pnlCenter);
                    }
                    else
                    {
                        this.frmNewMain1.newTableBottomFunction1.ShortCutSortList = sortList;
                        this.frmNewMain1.ReBindShortCutBtnClick(this.frmNewMain1.newTableBottomFunction1.pnlCenter);
                    }

                    ControlHelper.ForbidRedrawing(this.frmNewMain1.posBottomFunction1, false);
                }
                // Totals are refreshed before the cart is sent to the customer display.
                this.RefreshShoppingCartAmount();
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                {
                    CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo, CurrUserLogin.CurrSaleTradeInfo.PaymentTotalAmount, null);
                }
                // Focus goes to the input box that matches the visible panel, so the keys routed
                // by KeyUp land there.
                if (this.frmNewMain1.pnlSearchGoods.Visible)
                {
                    this.frmNewMain1.txtCodeSaleView.Focus();
                }
                else
                {
                    this.frmNewMain1.posBottomFunction1.txtPass.Focus();
                }
                this.frmNewMain1.SetScale();
            }
            finally
            {
                this.frmNewMain1.ResumeLayout();
                this.ResumeLayout();
            }
        }

        internal void RefreshShoppingCartAmount()
        {
            // Forwards to the controller with the argument 0.
            this.frmNewMain1._frmMainController.RefreshShoppingCartAmount(0);
            return;
        }

        /// <summary>
        /// Stop followed by Start resets the interval. For example, keys typed 100 ms apart give a
        /// single lookup 200 ms after the last key.
        /// </summary>
        private void TxtCodeTextChanged(object obj)
        {
            _log.Debug("TxtCodeTextChanged");
            this._delayTimer.Stop();
            this._delayTimer.Start();
        }

        /// <summary>
        /// Called once from BindEvent. The 200 ms interval is the quiet time that must pass after
        /// the last keystroke.
        /// </summary>
        private void InitialTimers()
        {
            this._delayTimer = new System.Windows.Forms.Timer();
            this._delayTimer.Interval = 200;
            this._delayTimer.Tick -= DelayTimer_Tick;
            this._delayTimer.Tick += DelayTimer_Tick;
        }

        /// <summary>
        /// The timer is stopped first, so each burst of typing fires at most one tick.
        /// </summary>
        private void DelayTimer_Tick(object sender, EventArgs e)
        {
            this._delayTimer.Stop();
            this.ProgressChangedHandler();
        }

        /// <summary>
        /// Searches only in real-time mode, using the search box text with the fixed arguments 45,
        /// true and false. The results go to frmNewMain1 and focus returns to the box. The guard is
        /// cleared in finally, even if the lookup throws.
        /// </summary>
        private void ProgressChangedHandler()
        {
            if (this._inTxtChngTimer)
            {
                return;
            }
            _inTxtChngTimer = true;
            try
            {
                if (this.frmNewMain1._frmMainController.IsRealTime)
                {
                    string text = this.frmNewMain1.keyBoardAllSearch.txtCode.Text;

                    List<GoodTemp> goodsList = _tradeProdBC.GetGoodsByCode(text, 45, true, false);
                    this.frmNewMain1.SendResultOfCurrGoods(goodsList, false);
                    this.frmNewMain1.keyBoardAllSearch.txtCode.Focus();
                }
            }
            finally
            {
                _inTxtChngTimer = false;
            }
        }

        /// <summary>
        /// Shown returns at once, so the form is displayed before the refresh runs. About 150 ms
        /// later a thread-pool continuation marshals back to the UI thread with Invoke, calls
        /// RefeshGoodAll, and resumes the layout suspended here in finally.
        /// </summary>
        private void FrmNewTableGoods_Shown(object sender, EventArgs e)
        {
            this.frmNewMain1.SuspendLayout();
            Task.Delay(150).ContinueWith(t =>
            {
                this.Invoke(new MethodInvoker(
                   () =>
                   {
                       try
                       {
                            this.frmNewMain1.RefeshGoodAll();
                       }
                       finally
                       {
                           this.frmNewMain1.ResumeLayout();
                       }
                   }
                   ));
            });
        }
    }
}
