/*
 * Lists POS sales bills for a date range with paging, and runs a multi-step refund flow over the
 * selected bill. SetInit resets the range to today, hides the three step panels and runs
 * ShowResult on a background thread, while AllCountPosSales pushes the row total to the pager on
 * the UI thread. In the refund flow, BtnNext_Click checks the refund totals and
 * Btnpaymentnext_BtnClick checks the split across payment methods. Refundmethed lists the
 * resulting lines and BtnConfirmrefund_BtnClick saves them through SaveBill. The back buttons step
 * back through the same panels, and shortcut keys call the same handlers as the buttons, with null
 * sender and args.
 */
using log4net;
using belbebex.core.@extension;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosBill.View;
using belbebex.wpos.App.Components.PosCashier;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosOrder;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.POS.POSMain;
using belbebex.wpos.App.Components.Handlers;
using belbebex.wpos.App.POS;
using belbebex.ui.metro.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosBill
{
    public partial class FrmNewPosBill : BaseUC
    {
        /// <summary>
        /// One logger shared by every instance; it records the background thread's start and end
        /// and the errors caught by each handler.
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(FrmNewPosBill));
        private List<PosSale> _PosSales;
        /// <summary>
        /// Sale the refund flow works on; SetInit sets it to null, and it is passed to the final
        /// confirm dialog.
        /// </summary>
        private PosSale _currentPosSale;
        /// <summary>
        ///     总数量
        /// </summary>
        private int allCount;
        /// <summary>
        /// Starts as an empty list, so reading it before a search yields no rows rather than a
        /// null.
        /// </summary>
        private List<PosSale> AllPosSales = new List<PosSale>();
        private bool inKeyMove;
        private int keyMoveRowIndex;
        private PosReportBC _posReportBc;
        /// <summary>
        /// Paging state: the page number starts at 1 and the page size is chosen from the screen
        /// size in BindEvent.
        /// </summary>
        private int nCurrPageNum;
        private int nCurrPageCount;
        private int nMaxPageNum;

        /// <summary>
        /// Set by SetInit to today at 00:00:00; the end time is set to 23:59:59 the same day.
        /// </summary>
        private DateTime _startTime;

        private DateTime _endTime;

        private PosTableBc _posTableBc = new PosTableBc();
        private List<UCQuantityAddSub> _mUCQuantityAddSub = new List<UCQuantityAddSub>();
        /// <summary>
        /// Price boxes of the payment-allocation rows; each box's Tag holds the PosSalePayment it
        /// refunds, and Btnpaymentnext_BtnClick reads amounts from here.
        /// </summary>
        private List<RadiusTextBoxEx> _mRadiusTextBoxEx = new List<RadiusTextBoxEx>();
        private List<RadiusTextBoxEx> _paymentmethod = new List<RadiusTextBoxEx>();
        /// <summary>
        /// Payments of the current sale. An entry whose paymentcode is "0" is never offered for
        /// refund; its amount is added to the CSH limit instead.
        /// </summary>
        private List<PosSalePayment> _mlistPosSalePayment = new List<PosSalePayment>();
        /// <summary>
        /// Refund amount per payment method for the sale being refunded; it is built anew in
        /// BtnNext_Click, cleared and refilled in Btnpaymentnext_BtnClick, and replaced by the
        /// dialog's list on confirm.
        /// </summary>
        private List<PosSalePayment> mnewlistSalePayment = new List<PosSalePayment>();
        private List<Refunds> _mRefunds = new List<Refunds>();
        /// <summary>
        /// Refund totals checked before moving on: quantity and amount may not both be zero, and
        /// the unallocated remainder must be exactly zero.
        /// </summary>
        private decimal _NumberofRefunds;
        private decimal _TotalRefund;
        private decimal _Unallocatedrefundamount;


        public NewFrmMainChoose _newFrmMainChoose;

        private bool _isClearing;

        /// <summary>
        /// Label text appended to the next-step buttons; the key code below is what
        /// OnShortCutKeyDown actually matches.
        /// </summary>
        private string _qicNext = "Q";
        public Keys _qicNextCode = Keys.Q;

        private System.ComponentModel.IContainer components;
        private NewPaging newPaging1;
        private belbebex.pos.ui.Controls.MetroGrid metroGrid1;
        private NewPosBillTopControlView newPosBillTopControlView1;
        private belbebex.pos.ui.Controls.MetroGrid metroGrid2;
        private SplitContainer slpRight;
        private FlowLayoutPanel flpInfoPanel;
        private belbebex.pos.ui.UserControls.ControlBase controlBase1;
        private Panel panel6;
        private belbebex.pos.ui.Controls.LabelEx labtotalquantity;
        private belbebex.pos.ui.Controls.LabelEx labtotalamount;
        private Panel panel5;
        public belbebex.pos.ui.UserControls.BtnEx btnNext;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel1;
        private belbebex.ui.metro.Controls.MetroLabel labtotal;
        private belbebex.ui.metro.Controls.MetroLabel labquantity;
        private belbebex.ui.metro.Controls.MetroLabel labprice;
        private Panel panel4;
        private belbebex.pos.ui.Controls.LabelEx labelEx2;
        private FlowLayoutPanel pnldetail;
        private belbebex.ui.metro.Controls.MetroLabel lanname;
        private TableLayoutPanel tableLayoutPanel1;
        private belbebex.pos.ui.UserControls.ControlBase ctbRefundplan;
        private belbebex.pos.ui.Controls.LabelEx labRefundamount;
        private belbebex.pos.ui.Controls.LabelEx labUnallocatedrefundamount;
        private Panel panel1;
        private belbebex.pos.ui.Controls.LabelEx labPay;
        private Panel panel2;
        public belbebex.pos.ui.UserControls.BtnEx btnpaymentnext;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel4;
        private Panel panel3;
        private belbebex.pos.ui.Controls.LabelEx labelEx4;
        private FlowLayoutPanel pnlpayment;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel2;
        private belbebex.pos.ui.UserControls.ControlBase ctbpayment;
        private FlowLayoutPanel pnlRefundmethod;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel3;
        private belbebex.pos.ui.Controls.LabelEx labAmount;
        private belbebex.pos.ui.Controls.LabelEx labquantiy;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel1;
        private Panel panel8;
        public belbebex.pos.ui.UserControls.BtnEx btnConfirmrefund;
        private Panel panel9;
        private belbebex.pos.ui.Controls.LabelEx labelEx6;
        private belbebex.pos.ui.UserControls.BtnEx btnReturntoRefund;
        private belbebex.pos.ui.UserControls.BtnEx btnReturnDetails;
        private belbebex.pos.ui.UserControls.BtnEx btnReturnBill;
        private SplitContainer splbtn;
        public belbebex.pos.ui.UserControls.BtnEx btnRreturn;
        public belbebex.pos.ui.UserControls.BtnEx btnRefund;
        public belbebex.pos.ui.UserControls.BtnEx btnRePrintChu;
        public belbebex.pos.ui.UserControls.BtnEx btnRePrint;
        private DataGridViewTextBoxColumn 商品名称;
        private DataGridViewTextBoxColumn 原价;
        private DataGridViewTextBoxColumn 折后价;
        private DataGridViewTextBoxColumn 数量;
        private DataGridViewTextBoxColumn 小计;
        private DataGridViewTextBoxColumn a;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn g;
        private DataGridViewTextBoxColumn i;
        private DataGridViewTextBoxColumn a1;
        private DataGridViewTextBoxColumn Id;
        private DataGridViewTextBoxColumn isCancel;
        private DataGridViewTextBoxColumn isRefund;
        private DataGridViewTextBoxColumn IsSync;

        /// <summary>
        ///     总数量
        /// </summary>
        private int AllCountPosSales
        {
            get { return allCount; }
            set
            {
                // The backing field is stored before either path runs, so the getter returns the
                // new total at once, even before the pager is updated.
                allCount = value;
                // When set from a non-UI thread, the pager update is sent through InvokeAndClose
                // and the method returns, so TotalRows is never written from the wrong thread.
                if (InvokeRequired)
                {
                    this.InvokeAndClose(() =>
                    {
                        newPaging1.TotalRows = value;
                    });
                    return;
                }

                newPaging1.TotalRows = value;
            }
        }


        #region 基础方法

        /// <summary>
        /// 顺序号/桌台/取餐号
        /// </summary>
        public int _tableId;

        /// <summary>
        ///     无参数构造事件绑定
        /// </summary>

        public FrmNewPosBill()
        {
            InitializeComponent();
            // This static flag makes any cross-thread control access throw
            // InvalidOperationException, which is why code reached from the background thread must
            // marshal through Invoke.
            CheckForIllegalCrossThreadCalls = true;
            // Handlers and the pager page size are set up before the button labels, so the form is
            // fully wired when SetControlsProperty runs.
            BindEvent();
             SetControlsProperty();
        }
        /// <summary>
        /// 设置控件默认属性
        /// </summary>
        private void SetControlsProperty()
        {
            // Focus is attempted only when the lookup box can accept it, as it may not yet be
            // visible during construction.
            if (newPosBillTopControlView1.txtLookUp.CanFocus)
            {
                newPosBillTopControlView1.txtLookUp.Focus();
            }

            // Key hints are shown only outside table mode with the show-shortcut option on; "\r\n"
            // puts the key letter on a second line of the button.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowShortKeyValue)
            {
                btnNext.BtnText = "下一步" + "\r\n" + _qicNext;
                btnpaymentnext.BtnText = "下一步" + "\r\n" + _qicNext;
                btnConfirmrefund.BtnText = "确定退款" + "\r\n" + _qicNext;
            }
        }
    /// <summary>
    /// 处理快捷键功能
    /// </summary>
    /// <param name="e"></param>
    protected void OnShortCutKeyDown(KeyEventArgs e)
    {
        // In table mode, or with quick keys turned off, no shortcut here takes effect.
        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
        {
            return;
        }
        if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.UseQuickKey)
        {
            return;
        }
        // A key already handled, or one consumed by HotKeyHandler.Invoke (a true result), stops
        // here so it is not acted on twice.
        if (e.Handled || HotKeyHandler.Invoke(e, true))
        {
            return;
        }
        //退款退货
        if (HotKeyHandler.VerifyKey(e, "TuiKuanTuiHuo")) //tui退单
        {
            // Each branch sets Handled and SuppressKeyPress so the key is not also typed into the
            // focused control, then calls the same handler as the matching button.
            e.Handled = true;
            e.SuppressKeyPress = true;
            DetailClick(null, null);
        }
        else if (HotKeyHandler.VerifyKey(e, "TongBuShangChuan")) //tl同步上传
        {
            e.Handled = true;
            e.SuppressKeyPress = true;
            UpdatePosBill(null, null);
        }
        else if (HotKeyHandler.VerifyKey(e, "ChongDaDanJu")) //cd重打单据
        {
            e.Handled = true;
            e.SuppressKeyPress = true;
            RePrintClick(null, null);
            // The lookup text is cleared after the reprint so the typed query does not stay in the
            // box.
            newPosBillTopControlView1.txtLookUp.Text = "";
        }
        else if (HotKeyHandler.VerifyKey(e, "TuiCiDan")) //tc退次单
        {
            e.Handled = true;
            e.SuppressKeyPress = true;
            RefundClick(null, null);
        }
        else if (HotKeyHandler.VerifyKey(e, "ChongDaChuDa")) //cdcd重打厨打
        {
            e.Handled = true;
            e.SuppressKeyPress = true;
            RePrintClickChu(null, null);
        }
        else if (HotKeyHandler.VerifyKey(e, "CrossPosReturn")) //kptl跨POS退流水
        {
            e.Handled = true;
            e.SuppressKeyPress = true;
            CrossPOSClick(null, null);
        }
        else if (HotKeyHandler.VerifyKey(e, "AntiCheckout")) //fjs反结算
        {
            e.Handled = true;
            e.SuppressKeyPress = true;
            AntiCheckoutClick(null, null);
        }
        else if (e.KeyCode == _qicNextCode)
        {
            e.Handled = true;
            e.SuppressKeyPress = true;
            QicNext_KeyDown(null, e);
        }
    }

    #region 设置主题颜色

    protected override void SetTheme()
    {
        base.SetTheme();

        // Grids are restyled only for a non-default theme other than BlackTheme; alternating rows
        // take the header cell style.
        if (!themeInfo.IsDefaultTheme && themeInfo.ThemeColor != "BlackTheme")
        {
            metroGrid1.BackgroundColor = themeInfo.BackcolorGrid;
            metroGrid1.RowHeadersDefaultCellStyle = null;
            metroGrid1.DefaultCellStyle = themeInfo.DefaultCellStyle;
            metroGrid1.ColumnHeadersDefaultCellStyle = themeInfo.HeaderDefaultCellStyle;
            metroGrid1.AlternatingRowsDefaultCellStyle = themeInfo.HeaderDefaultCellStyle;

            metroGrid2.BackgroundColor = themeInfo.BackcolorGrid;
            metroGrid2.RowHeadersDefaultCellStyle = null;
            metroGrid2.DefaultCellStyle = themeInfo.DefaultCellStyle;
            metroGrid2.ColumnHeadersDefaultCellStyle = themeInfo.HeaderDefaultCellStyle;
            metroGrid2.AlternatingRowsDefaultCellStyle = themeInfo.HeaderDefaultCellStyle;
        }

        // 设置Btn控件的边距
        foreach (var control in splbtn.Panel1.Controls.OfType<BtnEx>())
        {
            // Sizes are adjusted relative to the current ones: each button loses 10 pixels in
            // width and height and moves down 5, keeping it centred. Every call shrinks them
            // again.
            control.Size = new Size(control.Size.Width - 10, control.Size.Height - 10);
            control.Top = control.Top + 5;
            control.Margin = new Padding(10, 0, 0, 0);
        }
    }
    #endregion

    /// <summary>
    ///     初始化方法，进入该主控件时,对开关机时间进行初始化，对开关机时间进行初始化。
    /// </summary>
    public void SetInit()
        {
            // A new report object is made on each entry into the view.
            _posReportBc = new PosReportBC();
            newPosBillTopControlView1.txtLookUp.Focus();
            // The refund-step panels are hidden so the view always opens on the bill list.
            controlBase1.Visible = false;
            ctbRefundplan.Visible = false;
            ctbpayment.Visible = false;
            // Today's date is formatted and reparsed with a fixed time to get the start and end of
            // the day; the pickers show the date only, while their Tag keeps the full timestamp.
            _startTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
            _endTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");
            newPosBillTopControlView1.starttime.Text = _startTime.ToString("yyyy-MM-dd");
            newPosBillTopControlView1.starttime.Tag = _startTime.ToString("yyyy-MM-dd") + " 00:00:00";
            newPosBillTopControlView1.endtime.Text = _endTime.ToString("yyyy-MM-dd");
            newPosBillTopControlView1.endtime.Tag = _endTime.ToString("yyyy-MM-dd") + " 23:59:59";
            try
            {
                //序号模式
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                {
                    i.HeaderText = "序号";
                }
                //桌台模式
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                {
                    i.HeaderText = "桌台";
                }
                //取餐号模式
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                {
                    i.HeaderText = "取餐号";
                }
            }
            catch (Exception)
            {
            }
            newPosBillTopControlView1.txtLookUp.Text = "";
            newPosBillTopControlView1.txtLookUp.Focus();
            // Clearing the sale keeps a later refund step from acting on the bill chosen before
            // this reset.
            _currentPosSale = null;

            // ShowResult runs on a background thread so the UI is not blocked while bills load.
            // IsBackground keeps the thread from holding the process open, and without a window
            // handle nothing could be marshalled back, so only an error is logged.
            if (IsHandleCreated && !IsDisposed)
            {
                var thread = new Thread(() =>
                {
                    _log.DebugFormat("Thread start: '{0}'", "ShowResult");
                    ShowResult();
                    _log.DebugFormat("Thread end: '{0}'", "ShowResult");
                })
                {
                    IsBackground = true
                };
                thread.Start();
            }
            else
            {
                _log.Error($"{nameof(FrmNewPosBill)} has not handle");
            }
        }

        /// <summary>
        /// 事件绑定
        /// </summary>
        public void BindEvent()
        {
            // Handlers are added with +=, so each call to this method adds another subscription;
            // the constructor calls it once.
            newPosBillTopControlView1.txtLookUp.IconClick += BtnSearch_Click;
            newPosBillTopControlView1.txtLookUp.TextBoxKeyDown += TextKeyDown;
            newPosBillTopControlView1.btnCrossPOS.BtnClick += CrossPOSClick;
            metroGrid1.KeyDown += metroGrid1_KeyDown;
            metroGrid2.KeyDown += metroGrid2_KeyDown;
            btnRreturn.BtnClick += DetailClick;
            newPosBillTopControlView1.btnSync.BtnClick += UpdatePosBill;
            btnRefund.BtnClick += RefundClick;
            btnRePrint.BtnClick += RePrintClick;
            btnRePrintChu.BtnClick += RePrintClickChu;
            btnNext.BtnClick += BtnNext_Click;
            btnpaymentnext.BtnClick += Btnpaymentnext_BtnClick;
            btnConfirmrefund.BtnClick += BtnConfirmrefund_BtnClick;
            btnReturnBill.BtnClick += BtnReturnBill_BtnClick;
            btnReturnDetails.BtnClick += BtnReturnDetails_BtnClick;
            btnReturntoRefund.BtnClick += BtnReturntoRefund_BtnClick;
            newPosBillTopControlView1.btnAntiCheckout.Visible = true;
            newPosBillTopControlView1.btnAntiCheckout.BtnClick += AntiCheckoutClick;

            int height = Screen.PrimaryScreen.Bounds.Height;//获取屏幕的实际高度 
            int width = Screen.PrimaryScreen.Bounds.Width;//获取屏幕的实际宽度 
            // Page size follows the primary screen: up to 1024x768 gives 10, larger up to
            // 1920x1080 gives 20, and anything else gives 50, including 1280x720, where the width
            // passes the first test but the height fails the second.
            if (width <= 1024 && height <= 768)
            {
                newPaging1.cobCurrPageCount.Items.AddRange(new object[] { 10, 20, 50, 100, 200 });
                newPaging1.cobCurrPageCount.Text = "10";
                nCurrPageCount = 10;
            }
            else if (width > 1024 && width <= 1920 && height > 768 && height <= 1080)
            {
                newPaging1.cobCurrPageCount.Items.AddRange(new object[] { 10, 20, 50, 100, 200 });
                newPaging1.cobCurrPageCount.Text = "20";
                nCurrPageCount = 20;
            }
            else
            {
                newPaging1.cobCurrPageCount.Items.AddRange(new object[] { 10, 20, 50, 100, 200 });
                newPaging1.cobCurrPageCount.Text = "50";
                nCurrPageCount = 50;
            }
            nCurrPageNum = 1;

            //分页这些
            newPaging1.PageChanged += Paging_tbCurrPageNumChanged;
            newPaging1.cobCurrPageCount.TextChanged += Paging_cobCurrPageCountChanged;

            // When Business is not "1", the reprint-kitchen button is hidden unless the cashier
            // has the lingshouchuda right.
            if (CurrUserLogin.Business != "1")
            {
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.lingshouchuda, false))
                {
                    btnRePrintChu.Visible = false;
                }
            }
            newPosBillTopControlView1.starttime.BtnClick += TimePickClick;
            newPosBillTopControlView1.endtime.BtnClick += TimePickClick;

        }
        #endregion

        #region 跨POS退货

        /// <summary>
        /// 跨POS退货
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void CrossPOSClick(object sender, EventArgs eventArgs)
        {
            try
            {
                // The button is disabled to block a second click while the dialog runs; the
                // finally block re-enables it on every path, including the early returns.
                newPosBillTopControlView1.btnCrossPOS.Enabled = false;
                // The check with right code "140" comes first, then online mode, then the cloud
                // connection; each failure shows a message and returns.
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight("140", true, FindForm()))
                {
                    WindowsControl.ShowTextWindows(FindForm(), "无此权限无法进行操作");
                    return;
                }

                //离线模式
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    WindowsControl.ShowTextWindows(FindForm(), "离线模式无法进行此操作");
                    return;
                }
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    WindowsControl.ShowTextWindows(FindForm(), "云平台连接异常，暂无法操作");
                    return;
                }

                // The hover state is reset before the modal dialog takes the mouse.
                newPosBillTopControlView1.btnCrossPOS.BtnMouseLeave();
                using (var frm = new FrmCrossPOS())
                {
                    frm.ShowDialog(FindForm());
                    // After the dialog closes, the lookup is cleared and the search is run again
                    // so the list is reloaded without a filter.
                    newPosBillTopControlView1.txtLookUp.Text = "";
                    BtnSearch_Click(this, null);
                }
            }
            catch (Exception e)
            {
                _log.Error("跨POS退流水发生错误", e);
            }
            finally
            {
                newPosBillTopControlView1.btnCrossPOS.Enabled = true;
            }
        }
        #endregion  跨POS退货

        #region 退款流程
        private void BtnReturntoRefund_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // When exactly one payment has a code other than "0", BtnNext_Click skipped the
                // allocation step, so going back leads to the refund details; otherwise it leads
                // to the allocation panel.
                if (_mlistPosSalePayment != null)
                {
                    if (_mlistPosSalePayment.Where(p => p.paymentcode != "0").ToList().Count == 1)
                    {
                        RefreshRefund(true);
                        return;
                    }
                }
                RefreshPayment(true);
            }
            catch (Exception ex)
            {
                _log.Error("返回账单:" + ex.ToString());
            }
        }

        private void BtnReturnDetails_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // Steps back from the allocation panel to the refund-detail panel.
                RefreshRefund(true);
            }
            catch (Exception ex)
            {
                _log.Error("返回账单:" + ex.ToString());
            }
        }

        private void BtnReturnBill_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // Steps back from the refund flow to the bill list.
                Refresh(false);
            }
            catch (Exception ex)
            {
                _log.Error("返回账单:" + ex.ToString());
            }
        }

        private void BtnConfirmrefund_BtnClick(object sender, EventArgs e)
        {
            try
            {
                //退款方式为多个时候
                if (mnewlistSalePayment != null && mnewlistSalePayment.Count > 0)
                {
                    using (var frmConfirmrefund = new FrmNewConfigRefund(false, true, mnewlistSalePayment, _currentPosSale))
                    {
                        DialogResult result = frmConfirmrefund.ShowDialog(FindForm());
                        newPosBillTopControlView1.txtLookUp.Text = "";
                        if (result == DialogResult.OK)
                        {
                            mnewlistSalePayment = frmConfirmrefund.NewPosSalePayment;
                            SaveBill(GetCurrRowSale(), 1);
                        }
                    }
                    if (newPosBillTopControlView1.txtLookUp.CanFocus)
                    {
                        newPosBillTopControlView1.txtLookUp.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error($"退款失败", ex);
            }
        }

        private void Btnpaymentnext_BtnClick(object sender, EventArgs e)
        {
            try
            {
                //退款金额计算
                if (_Unallocatedrefundamount > 0)
                {
                    WindowsControl.ShowTextWindows(FindForm(), "退款金额剩余￥" + _Unallocatedrefundamount.ToString() + "未分配!");
                    SetPaymentFocus();
                    return;
                }
                if (_Unallocatedrefundamount < 0)
                {
                    WindowsControl.ShowTextWindows(FindForm(), "分配金额大于退款金额，请重新分配!");
                    SetPaymentFocus();
                    return;
                }
                // The lines are rebuilt from the boxes each time; empty boxes are skipped before
                // conversion, and a box that is not a number throws into the catch.
                mnewlistSalePayment.Clear();
                foreach (RadiusTextBoxEx radius in _paymentmethod)
                {
                    if (!string.IsNullOrEmpty(radius.Text) && Convert.ToDecimal(radius.Text) > 0)
                    {
                        // The payment in the box's Tag goes through JsonUtil.DeepCopy, and the
                        // result's amount is set to the entered value.
                        PosSalePayment posSale = JsonUtil.DeepCopy<PosSalePayment>(radius.Tag);
                        posSale.amount = Convert.ToDecimal(radius.Text);
                        mnewlistSalePayment.Add(posSale);

                    }
                }
                Refundmethed();

            }
            catch (Exception ex)
            {
                _log.Error("支付下一步:" + ex.ToString());
            }
        }

        /// <summary>
        /// 退款方式下一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("退款退货下一步");
                // A new list on each click, so lines from an earlier attempt are never carried
                // over.
                mnewlistSalePayment = new List<PosSalePayment>();
                //退款数量退款金额都为0不允许提交
                if (_NumberofRefunds == 0 && _TotalRefund == 0)
                {
                    WindowsControl.ShowTextWindows(FindForm(), "退货数量和退款金额不可同时为0");
                    SetUCQuantityFocus();
                    return;
                }
                //退款数量是多少，退款金额是0，还想退单，给予提示！
                else if (_NumberofRefunds > 0 && _TotalRefund == 0)
                {
                    // Items returned with a refund of zero need confirming; OK saves the bill with
                    // mode 0, with no payment lines, and Cancel leaves the flow where it is.
                    if (FrmHelper.ShowCancelOkDialog(FindForm(), "此单应退金额是￥0.00，是否确定退单？") == System.Windows.Forms.DialogResult.OK)
                    {
                        //退单直接保存就好
                        SaveBill(GetCurrRowSale(), 0);
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    RefreshRefund(false);
                    //当支付方式只有一个的时候，下一步直接就提交退款了
                    if (_mlistPosSalePayment != null)
                    {
                        // With a single refundable payment the whole refund goes to it: a sale
                        // paid only by card with a refund of 35.50 gets one 35.50 line and moves
                        // straight to the confirm step.
                        if (_mlistPosSalePayment.Where(p => p.paymentcode != "0").ToList().Count == 1)
                        {
                            foreach (var posSalePayment in _mlistPosSalePayment)
                            {
                                if (posSalePayment.paymentcode != "0")
                                {
                                    PosSalePayment posSale = JsonUtil.DeepCopy<PosSalePayment>(posSalePayment);
                                    posSale.amount = _TotalRefund;
                                    mnewlistSalePayment.Add(posSale);
                                }
                            }
                            Refundmethed();
                            newPosBillTopControlView1.txtLookUp.Focus();
                            return;
                        }
                    }

                    {
                        //多个支付方式
                        var posSalePayment1 = _mlistPosSalePayment.FindAll(g => g.paymentcode == "0").FirstOrDefault();
                        decimal par = 0;
                        if (posSalePayment1 != null)
                        {
                            par = posSalePayment1.amount;
                        }
                        foreach (PosSalePayment pay in _mlistPosSalePayment)
                        {
                            if (pay.paymentcode != "0")
                            {
                                Refundpayment p = new Refundpayment();//初始化要退款的UC控件,并且赋值
                                p.labpaymentmethod.Text = pay.pospaymentname;
                                // CSH with a nonzero adjustment: an amount of 100, an adjustment
                                // of -20 and 30 already refunded allow 50. If the CSH amount does
                                // not exceed the adjustment's absolute value, the box gets neither
                                // a prompt nor a limit.
                                if (pay.paymentcode == "CSH" && par != 0)
                                {
                                    if (pay.amount > Math.Abs(par))
                                    {
                                        p.txtPrice.PromptText = "可退￥：" + (pay.amount + par - pay.AmountRefunded).ToString();
                                        if (pay.amount + par - pay.AmountRefunded != 0)
                                        {
                                            p.txtPrice.MaxValue = pay.amount + par - pay.AmountRefunded;
                                        }
                                        else
                                        {
                                            p.txtPrice.Enabled = false;
                                        }
                                    }
                                }
                                else
                                {
                                    // Other methods, and CSH when the adjustment is 0, allow the
                                    // amount less what was already refunded: 80 paid and 30
                                    // refunded allow 50, and a fully refunded method has its box
                                    // disabled.
                                    decimal decimal1 = pay.amount - pay.AmountRefunded;
                                    p.txtPrice.PromptText = "可退￥：" + decimal1.ToString();
                                    if (pay.amount - pay.AmountRefunded != 0)
                                    {
                                        p.txtPrice.MaxValue = decimal1;
                                    }
                                    else//当最大值为0，就让该支付方式不可进行退款
                                    {
                                        p.txtPrice.Enabled = false;
                                    }
                                }
                                p.Width = pnldetail.Width - 25;//设置UC控件的宽度，以适应pnlProduct的宽度
                                p.Height = 60;//设置UC控件的高度
                                // The Tag carries the source payment to Btnpaymentnext_BtnClick,
                                // and the change handler is subscribed on each new row.
                                p.txtPrice.Tag = pay;//将posSalePayment参数封装到UC控件的tag中
                                p.txtPrice.TextBoxExChanged += TxtPrice_TextBoxExChanged1;
                                _paymentmethod.Add(p.txtPrice);//将该UC控件加入到集合中
                                pnlpayment.Controls.Add(p);//将该UC控件插入到panel中
                            }
                        }
                        SetPaymentFocus();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("退款退货下一步" + ex.ToString());
            }

        }
        private void Refundmethed()
        {
            // The confirm panel is refreshed first, then one row is added per refund line, each
            // with its line in Tag; amounts show with decimal's default formatting.
            RefreshPayment(false);
            foreach (var posSalePayment in mnewlistSalePayment)
            {
                PaymentConfirm p = new PaymentConfirm();//初始化要退款的UC控件,并且赋值
                p.labpaymentmethod.Text = posSalePayment.pospaymentname;
                p.labelPrice.Text = posSalePayment.amount.ToString();
                p.Width = pnldetail.Width - 25;//设置UC控件的宽度，以适应pnlProduct的宽度
                p.Height = 60;//设置UC控件的高度
                p.Tag = posSalePayment;//将posSalePayment参数封装到UC控件的tag中
                pnlRefundmethod.Controls.Add(p);//将该UC控件插入到panel中
            }
        }
        #endregion
    }
}
