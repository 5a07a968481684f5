/*
 * Lets an operator build or edit a stock bill of the view model's bill type, showing in-range
 * goods on a touch grid and the chosen lines in metroGrid1. Goods arrive by button click, typed or
 * scanned code, or AI recognition that a background loop starts from scale weight. Each pick opens
 * FrmInputQuantity, and the result goes to BaseStockService.AddBillDetail, which fills
 * _bindingList, the wrapper over BillModel.GoodsDetails. System timers poll the scale and animate
 * the loading dots, while a 50 ms debounce timer assembles scanner keystrokes. Closing stops the
 * timers, cancels the AI loop and restores the shared goods cache.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using log4net;
using belbebex.core.ai.api;
using belbebex.core.diagnostics;
using belbebex.core.extension;
using belbebex.pos.ai.scale;
using belbebex.pos.constant;
using belbebex.pos.extension;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.ComSerialPort;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.wpos.App.Components.PosStock.Services;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.POS.PosStock.FrmInStorageBill;
using belbebex.wpos.Service.melnolia.Cache;

namespace belbebex.wpos.App.POS.PosStock.FrmStockBill
{
    /// <summary>
    /// Fields below are touched by the UI thread, the System.Timers callbacks and the AI loop
    /// thread; only _aiPaused (through Interlocked) and the AiChoose lock have explicit
    /// synchronization.
    /// </summary>
    public class FrmStockBillCreate : BaseForm
    {
        /// <summary>
        /// 铺货参数
        /// </summary>
        private CreateViewModel _viewModel;

        /// <summary>
        /// The grid's data source for bill lines. ShowBillInfo replaces the empty list made in the
        /// constructor with a BindingList that wraps BillModel.GoodsDetails without copying it.
        /// Adds, Remove and Clear made through it therefore change GoodsDetails itself, which
        /// submit, local save and the row-limit check read.
        /// </summary>
        private BindingList<PosStockBillDetail> _bindingList;

        /// <summary>
        /// 日志处理
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmStockBillCreate));
        /// <summary>
        /// Built per bill type in the constructor. Its BaseStockService does goods lookups, adds
        /// lines, checks row limits and saves locally. Its BtnClickAction is pointed at
        /// btnGoods_Click, so goods-button clicks come back to this form.
        /// </summary>
        private readonly StockService _service;

        /// <summary>
        /// 库存请求参数
        /// </summary>
        private RequestIndexModel _requestModel;

        /// <summary>
        /// 交易商品业务类
        /// </summary>
        private readonly TradeProdBC _tradeProdBc;


        #region AI模式 20231208
        /// <summary>
        /// Raised when an AI detection runs. HideGoodsSearchPanel modes 1 and 3 clear it, and so
        /// does the retrieve action. Modes 1 and 5 act only while it is true.
        /// </summary>
        private bool _isGoodsSearchPanelVisibleByAi;
        /// <summary>
        /// Static, so AiChoose calls from every instance of this form share one lock and marks are
        /// sent one at a time.
        /// </summary>
        private static readonly object _aiMarkLocker = new object();
        /// <summary>
        /// Built in InitAi. It leaves the code-entry panel through btnCancelClick, passing
        /// AiPermanentMode as the AI flag, and re-posts itself to the control's thread when called
        /// off it.
        /// </summary>
        private Action<Control> _actionRetrieveGoodsSelectPanel;
        /// <summary>
        /// Built in InitAi. It takes the matched goods from the recognition loop, marshals to the
        /// UI thread, opens code entry and shows the list in AI mode; it drops the result while AI
        /// is paused.
        /// </summary>
        private Action<Control, List<GoodTemp>> _actionHandlePluAiResult;

        /// <summary>
        /// Its token is handed to the recognition loop as the work-item state; FormClosing cancels
        /// it, and the loop ends at its next check.
        /// </summary>
        private readonly CancellationTokenSource _ctsAi = new CancellationTokenSource();
        #endregion

        /// <summary>
        /// 输入延时
        /// </summary>
        private System.Windows.Forms.Timer _delayTimer;
        /// <summary>
        /// The last key event seen by FrmStockBillCreate_KeyDown. DelayTimer_Tick and
        /// ProcessScanInput read it to tell whether the buffered input ended with Enter, and the
        /// tick then resets it to null.
        /// </summary>
        KeyEventArgs _currentEvent;
        /// <summary>
        /// 加载Loading动态条定时器
        /// </summary>
        private System.Timers.Timer _loadingTimer;

        /// <summary>
        /// True while the code-entry keyboard replaces the goods grid. CodeSaleView_Click sets it
        /// and leaving code entry clears it. txtCode_TextBoxKeyDown, AiChoose and btnCancelClick
        /// branch on it.
        /// </summary>
        public bool IsRealTime;

        /// <summary>
        /// Scale reading used to prefill the quantity dialogs. It is zero when BalanceType equals
        /// 无电子秤 or isShowHandWeight is 2. Otherwise ReceiveWeight is parsed as a decimal with zero
        /// as the fallback, so an unparsable reading also gives 0.
        /// </summary>
        private decimal _receiveWeight => CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "无电子秤"|| CurrUserLogin.CurrReadAllOpt.isShowHandWeight == 2 ? decimal.Zero : CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight.Obj2Decimal(decimal.Zero);

        /// <summary>
        /// Throttles the re-identify button of the weighing widgets: a press counts only when more
        /// than 1000 ms have passed since the last restart.
        /// </summary>
        private System.Diagnostics.Stopwatch ReIdentifytimer = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// Characters collected by FrmStockBillCreate_KeyDown since the last flush; DelayTimer_Tick
        /// consumes and empties it.
        /// </summary>
        private string _scanBuffer = string.Empty;
        /// <summary>
        /// Set once a detection has run for the load now on the scale. Further detections wait
        /// until the weight falls below AI_MiniWeight, which resets it, or until
        /// HideGoodsSearchPanel's default mode clears it.
        /// </summary>
        private bool _isAiPluWeightUsed = false;
        /// <summary>
        /// Set when the weight first reaches AI_MiniWeight and no detection has been used for it.
        /// The loop skips work until it is set, and clears it when the scale is judged to be
        /// emptied.
        /// </summary>
        private bool _isAiPluWeightChanged = false;
        /// <summary>
        /// Pause flag kept as a long so Interlocked can read and write it from both the UI and loop
        /// threads; 0 means running, anything else means paused.
        /// </summary>
        private long _aiPaused = 0L;
        /// <summary>
        /// Session id of the latest detection, taken from its first result. AiChoose sends it with
        /// the mark and then empties it; when it is empty, platforms other than "OS" skip the mark.
        /// </summary>
        private string _sessionId = string.Empty;
        /// <summary>
        /// A 50 ms auto-reset timer that calls GetWeight_Click on a pool thread; it is created only
        /// when WeighingArea is not RightSide.
        /// </summary>
        private System.Timers.Timer _receivingWeighTimer;
        /// <summary>
        /// 数据备份，用于以后恢复
        /// </summary>
        private List<Item> _backupGoodsList;

        /// <summary>
        /// Needs the view model before Load: BillType selects the StockService, and UCCreateFrom is
        /// passed on to the goods grid. Bill numbering and goods loading wait for InitSth, which
        /// Load starts.
        /// </summary>
        public FrmStockBillCreate(CreateViewModel viewModel)
        {
            InitializeComponent();
            // A static, process-wide WinForms switch. With it on, touching a control from another
            // thread throws InvalidOperationException, which is why the timer and AI paths go
            // through InvokeAndClose or BeginInvoke.
            Control.CheckForIllegalCrossThreadCalls = true;

            _viewModel = viewModel;
            _service = new StockService(viewModel.BillType);
            _bindingList = new BindingList<PosStockBillDetail>();

            _requestModel = new RequestIndexModel();

            _tradeProdBc = TradeProdBC.Instance;
            newClassification1.UcCreateFromEnum = viewModel.UCCreateFrom;

            // The code-entry keyboard panel starts hidden; CodeSaleView_Click shows it.
            pnlRightBottom.Visible = false;//20231208
            // Wiring happens here, before the form is shown, because SetBindEvent also subscribes
            // the Load handler itself.
            SetBindEvent();
        }

        /// <summary>
        /// Handler for the keyboard's return and fold-up buttons. Passing false sends the overload
        /// to its full-exit branch, whatever AiPermanentMode says.
        /// </summary>
        private void btnCancelClick(object obj, EventArgs e)
        {
            _log.DebugFormat("点击了【码录入键盘取消】按钮，obj={0}", obj);
            IsRealTime = false;
            btnCancelClick(obj, false);
        }

        /// <summary>
        /// With isAiMode and IsRealTime both true, only the AI list is cleared and the keyboard
        /// stays. Otherwise the panel closes, txtCode comes back and the full goods grid reloads.
        /// Either way the keyboard text is emptied and txtCode takes focus, and exceptions are
        /// logged rather than rethrown.
        /// </summary>
        public void btnCancelClick(object obj, bool isAiMode = false)
        {
            try
            {
                _log.DebugFormat("点击了【码录入键盘取消】按钮，obj={0}，isAiMode={1}", obj, isAiMode);
                if (isAiMode && IsRealTime)
                {
                    newClassification1.ClearAiData(); // AI 模式下保持 PanelTarget 不隐藏
                }
                else
                {
                    pnlRightBottom.Visible = false;
                    txtCode.Visible = true;
                    IsRealTime = false;
                    RefreshMainGoodsBody();
                }
                keyBoardAllSearch.txtCode.Text = "";
                txtCode.Focus();
            }
            catch (Exception err)
            {
                _log.Error("点击【码录入键盘取消】按钮后发生异常", err);
            }
        }

        /// <summary>
        /// Leaves real-time search mode and reloads the goods grid from the goods in range, using
        /// the current category, image and font settings, the same way InitSth's continuation fills
        /// it at start.
        /// </summary>
        public void RefreshMainGoodsBody()
        {
            //中间4/9商品刷新
            newClassification1.SwitchRealTimeSearchMode(false);
            newClassification1.CategoryShowModeEnum = CurrCache.currCategoryMode;
            newClassification1.ShowModeEnum = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ImageShow;
            newClassification1.FontSize = CurrUserLogin.CurrReadAllOpt.PosOptPrm.FontSizeBtnGoods;
            newClassification1.SetInitData(CurrCache.CachingGoodsInRange(_viewModel.GoodsList));

        }

        /// <summary>
        /// Puts the goods grid into real-time search mode; CodeSaleView_Click calls this before
        /// showing the keyboard.
        /// </summary>
        public void ClearGoodsBody()
        {
            //中间4/9商品刷新
            newClassification1.SwitchRealTimeSearchMode(true);
        }

        /// <summary>
        /// Reports the picked goods back to the AI driver as an automatic mark. It runs on a pool
        /// task so the quantity dialog that follows is not held up, and the lock makes concurrent
        /// picks mark one after another.
        /// </summary>
        private void AiChoose(Item p)
        {
            Task.Run(() =>
            {
                try
                {
                    lock (_aiMarkLocker)
                    {
                        // With no activation code, AI is off: nothing is sent and _sessionId is
                        // left unchanged.
                        if (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode))
                            return;
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_Platform == "OS" && IsRealTime)
                        {
                            // OS 版本在实时搜索模式下，直接调用确认识别结果
                            AiDriverManager.GetPluAi().Mark(AiConstants.MarkType.Auto, p.goodscode, p.goodsname, _sessionId);
                        }
                        else if (!string.IsNullOrEmpty(_sessionId))
                        {
                            // _sessionId 为空说明 AI 识别结果已经过期被覆盖，所以无法进行标记操作
                            if (IsRealTime)
                                AiDriverManager.GetPluAi().Mark(AiConstants.MarkType.Auto, p.goodscode, p.goodsname, _sessionId);
                        }

                        // Cleared after each attempt so a later pick cannot mark the same
                        // detection again.
                        _sessionId = string.Empty;
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("AI 标记错误", ex);
                    WindowsControl.ShowTextWindows(this, "AI 标记错误：" + ex.Message);
                    // Also cleared on failure, so the next detection starts with its own session.
                    _sessionId = string.Empty;
                }
            });
        }

        /// <summary>
        /// 加载商品图片等
        /// </summary>
        private void InitSth()
        {
            // Runs the slow setup on a pool thread: it numbers a new or copied bill, starts the
            // loading animation, loads the goods in range and keeps CurrCache.Goodses for
            // FormClosing to restore. The continuation uses the synchronization context captured
            // here; Load calls this method on the UI thread, so the continuation may touch
            // controls.
            TaskEx.LogExceptions(Task.Factory.StartNew(() =>
             {
                 if (_viewModel.IsCreate || _viewModel.IsCopy)
                 {
                     // Only new and copied bills get a fresh number from the service; edited bills
                     // keep their code.
                     _viewModel.BillModel.Bill.code = _service.GetNextBillNumber((int)_viewModel.BillModel.BillCodeType);
                 }
                 // Must stay ahead of the continuation, because CloseLoadingDot stops the
                 // _loadingTimer created here.
                 InitTimer();
                 _viewModel.GoodsList = _service.GetGoodsInRange(_viewModel.BillModel);
                _backupGoodsList = CurrCache.Goodses;
                 // Becomes x.Result in the continuation; an exception thrown in this task is
                 // rethrown, wrapped in an AggregateException, when the continuation reads
                 // x.Result.
                 return CurrCache.CachingGoodsInRange(_viewModel.GoodsList);
             }).ContinueWith((x) =>
                {
                    //中间4/9商品
                    newClassification1.CategoryShowModeEnum = CurrCache.currCategoryMode;
                    newClassification1.ShowModeEnum = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ImageShow;
                    newClassification1.FontSize = CurrUserLogin.CurrReadAllOpt.PosOptPrm.FontSizeBtnGoods;
                    newClassification1.SetInitData(x.Result);

                    CloseLoadingDot();
                    ShowBillInfo();
                    txtCode.Focus();

                    // The AI loop starts only after goods are loaded, because it matches
                    // detections against _viewModel.GoodsList. It is skipped without an activation
                    // code or when IsLaunchTable is set.
                    if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode) && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        InitAi();
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext()));
        }
        /// <summary>
        /// 秤显示位置，0：底部，1：顶部，3：秤显示模式，其他不显示
        /// </summary>
        private void SetWeighVisible()
        {
            // Bottom and Top dock the weigh strip panel (pnlTop) at that edge and hide the side
            // widget. Model shows the side widget and hides pnlTop. Any other value, RightSide
            // included, hides both widgets and shrinks pnlTop by 100 pixels.
            switch (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea)
            {
                case (int)WeightDisplayLocation.Bottom:
                    {
                        pnlTop.Dock = DockStyle.Bottom;
                        newPosWeighingWidget1.Visible = false;
                        panel1.Height = 100;
                        
                        break;
                    }
                case (int)WeightDisplayLocation.Model:
                    {
                        newPosWeighingWidget1.Visible = true;
                        pnlTop.Visible = false;
                        break;
                    }
                case (int)WeightDisplayLocation.Top:
                    {
                        pnlTop.Dock = DockStyle.Top;
                        newPosWeighingWidget1.Visible = false;
                        panel1.Height = 100;
                        break;
                    }
                default:
                    {
                        newFreshPosBottomWeigh1.Visible = false;
                        newPosWeighingWidget1.Visible = false;
                        pnlTop.Height -= 100;
                        panel1.Height = 100;
                        break;
                    }
            }

            //实时自动获取重量Before
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea != (int)WeightDisplayLocation.RightSide)
            {
                // The poll is created for every layout except RightSide, including the default one
                // where both widgets are hidden; there, GetWeight_Click finds no visible widget
                // and does nothing.
                _receivingWeighTimer = new System.Timers.Timer(50);
                _receivingWeighTimer.Enabled = true;
                _receivingWeighTimer.AutoReset = true;
                // System.Timers raises Elapsed on a pool thread, so GetWeight_Click has to marshal
                // before writing to a widget.
                _receivingWeighTimer.Elapsed += new ElapsedEventHandler(GetWeight_Click);
                _receivingWeighTimer.Start();
            }


            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea == (int)WeightDisplayLocation.Model)
            {
                // The widget's own get-weight button is disabled, so the weight shown comes only
                // from the 50 ms poll; tare and zero are routed to the serial-port handlers.
                newPosWeighingWidget1.GetWeightEnabled = false;
                newPosWeighingWidget1.SkinWeightClickedEventHandler = btnSkinWeight_Click;
                newPosWeighingWidget1.ZeroClickedEventHander = btnZero_Click;
                newPosWeighingWidget1.FreshAIAndWeightRecognition();
                newPosWeighingWidget1.ClearAIGoodsEventHandler = (x, y) =>
                {
                    // A press within 1000 ms of the last restart is refused and also restarts the
                    // clock, so repeated tapping keeps being refused until a full second passes
                    // without a press.
                    if (this.ReIdentifytimer.ElapsedMilliseconds <= 1000)
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "不允许连续重新识别，请间隔；一秒再点击！");
                        ReIdentifytimer.Restart();
                        return;
                    }

                    // Mode 6 falls through to HideGoodsSearchPanel's default case, which resumes
                    // AI and clears _isAiPluWeightUsed so the loop can detect again for the load
                    // on the scale.
                    this.HideGoodsSearchPanel(this, 6);

                    this.ReIdentifytimer.Restart();
                    return;
                };
                
            } else if(CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea == (int)WeightDisplayLocation.Top ||
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea == (int)WeightDisplayLocation.Bottom) {
                newFreshPosBottomWeigh1.GetWeightEnabled = false;
                newFreshPosBottomWeigh1.SkinWeightClickedEventHandler = btnSkinWeight_Click;
                newFreshPosBottomWeigh1.ZeroClickedEventHander = btnZero_Click;
                newFreshPosBottomWeigh1.FreshAIAndWeightRecognition();
                // Starts the throttle clock for the Top and Bottom layouts, so a press within the
                // first second after opening is refused.
                ReIdentifytimer.Start();
                newFreshPosBottomWeigh1.ClearAIGoodsEventHandler = (x, y) =>
                {
                    if (this.ReIdentifytimer.ElapsedMilliseconds <= 1000)
                    {
                        WindowsControl.ShowTextWindows(this.FindForm(), "不允许连续重新识别，请间隔；一秒再点击！");
                        ReIdentifytimer.Restart();
                        return;
                    }

                    this.HideGoodsSearchPanel(this, 6);

                    this.ReIdentifytimer.Restart();
                    return;
                };
            }
        }
        private void SetGridColVisible()
        {
            // PAL and Inventory bills hide price and amount. This matches ChangeCountAfter, which
            // opens the dialog with price 0 for those types and leaves the amount cell alone.
            if (_viewModel.BillType == StockBillType.PAL || _viewModel.BillType == StockBillType.Inventory)
            {
                metroGrid1.Columns["price"].Visible = false;
                metroGrid1.Columns["amount"].Visible = false;
            }
            // Headers change per bill type; the column keys used here must match the Name values
            // set in InitializeComponent.
            if (_viewModel.BillType == StockBillType.YH || _viewModel.BillType == StockBillType.Deliver_In_Storage || _viewModel.BillType == StockBillType.Deliver_Ex_Warehouse)
            {
                metroGrid1.Columns["price"].HeaderText = "配送价";
            }
            if (_viewModel.BillType == StockBillType.Inventory)
            {
                metroGrid1.Columns["quantity"].HeaderText = "实盘数量";
            }
            if (_viewModel.BillType == StockBillType.PAL)
            {
                metroGrid1.Columns["quantity"].HeaderText = "损溢数量";
            }
        }
        /// <summary>
        /// Disabling the timer first makes any tick already queued on the UI thread return early in
        /// loadingTimer_Elapsed.
        /// </summary>
        private void CloseLoadingDot()
        {
            _loadingTimer.Enabled = false;
            _loadingTimer.Stop();
            cBaseLoading.Visible = false;
        }

        private void InitTimer()
        {
            // InitTimer is called from InitSth's pool thread, so creating the timer and bringing
            // cBaseLoading to the front are wrapped in InvokeAndClose.
            this.InvokeAndClose((ThreadStart)(() =>
            {
                //先挪到最上面，强制触发_Load事件。不这么做的话，新开窗口会比后台初始化商品线程先出现，导致中间商品区域还是默认商品
                this.cBaseLoading.BringToFront();
                // 300 ms per step; with three dots plus the empty state, one full cycle of the
                // label takes 1.2 s.
                int intervalMillisecond = 300;
                this._loadingTimer = new System.Timers.Timer();
                this._loadingTimer.Interval = (double)intervalMillisecond;
                this._loadingTimer.AutoReset = true;
                this._loadingTimer.Enabled = true;
                this._loadingTimer.Elapsed += new ElapsedEventHandler(this.loadingTimer_Elapsed);
                this._loadingTimer.Start();
            }));
        }

        private void loadingTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.InvokeAndClose((ThreadStart)(() =>
            {
                // Returns once CloseLoadingDot has disabled the timer or while the label has no
                // window handle, so a late tick does not touch hidden controls.
                if (!this._loadingTimer.Enabled || !this.lblLoading.IsHandleCreated)
                    return;
                // Cycles "" → "●" → "●●" → "●●●" → "" one step per tick; the designer starts the
                // label at one dot.
                if (this.lblLoadingDot.Text.Length == 3)
                    this.lblLoadingDot.Text = "";
                else
                    this.lblLoadingDot.Text += "●";
            }));
        }

        private void ShowBillInfo()
        {
            // Appends the code to the caption text set in the designer, and formats the creation
            // time as yyyy-MM-dd HH:mm.
            this.lblBillNumber.Text += this._viewModel.BillModel.Bill.code;
            this.lblBillTime.Text = this._viewModel.BillModel.Bill.createtime.ToString("yyyy-MM-dd HH:mm");
            this.lblDeliverySupplierName.Text = this._service.BaseStockService.GetDeliverSupplierName(this._viewModel.BillModel.Bill);
            // The BindingList wraps GoodsDetails instead of copying it; from here on, grid edits
            // reach the bill.
            this._bindingList = new BindingList<PosStockBillDetail>(this._viewModel.BillModel.GoodsDetails);
            // An edited bill that has lines selects its last row: ShowBillDetails(0) falls back to
            // the last index unless some line has goods id 0.
            if (!this._viewModel.IsCreate && this._viewModel.BillModel.GoodsDetails.Count > 0)
                this.ShowBillDetails(0);
        }

        protected override void SetTheme()
        {
            base.SetTheme();
            // Only the white theme overrides the dark grid colours from the designer; alternating
            // rows take the header cell style.
            if (this.themeInfo.ThemeColor == "WhiteTheme")
            {
                this.metroGrid1.BackgroundColor = this.themeInfo.BackcolorGrid;
                this.metroGrid1.RowHeadersDefaultCellStyle = (DataGridViewCellStyle)null;
                this.metroGrid1.DefaultCellStyle = themeInfo.DefaultCellStyle;
                this.metroGrid1.DefaultCellStyle = this.themeInfo.DefaultCellStyle;
                this.metroGrid1.ColumnHeadersDefaultCellStyle = this.themeInfo.HeaderDefaultCellStyle;
                this.metroGrid1.AlternatingRowsDefaultCellStyle = this.themeInfo.HeaderDefaultCellStyle;
                this.cBaseLoading.FillColor = Color.White;
            }
        }

        /// <summary>
        /// Runs when the form is first shown. The title suffix depends on create or copy versus
        /// edit, and the layout and timers are set before InitSth starts the background load.
        /// </summary>
        public void FrmStockCreate_Load(object sender, EventArgs e)
        {


            if (this._viewModel.IsCreate || this._viewModel.IsCopy)
                this.posTopView1.toptitle.Text = this._service.BaseStockService.GetBillName(this._viewModel.BillType) + "-新增";
            else
                this.posTopView1.toptitle.Text = this._service.BaseStockService.GetBillName(this._viewModel.BillType) + "-编辑";
            // btnSelectBills starts hidden in the designer and appears only for forms opened from
            // Deliver_Ex_Warehouse; btnSelectBill_BtnClick also checks the bill type.
            if (this._viewModel.UCCreateFrom == UCCreateFromEnum.Deliver_Ex_Warehouse)
                this.btnSelectBills.Visible = true;
            this.posTopView1.btnReturn.BackgroundImageDown = this.posTopView1.btnReturn.BackgroundImageUp = this.posTopView1.btnReturn.BackgroundImage = global::Properties.Resources.新版报表返回;
            this.posTopView1.HiddenControl();

            // Stops the grid from generating columns from PosStockBillDetail properties; only the
            // designer columns, bound through DataPropertyName, are shown.
            this.metroGrid1.AutoGenerateColumns = false;
            this.SetGridColVisible();
            this.SetWeighVisible();

            // Debounce for FrmStockBillCreate_KeyDown: each non-Enter key restarts it, and a 50 ms
            // pause without Enter flushes the buffer as manual input.
            _delayTimer = new System.Windows.Forms.Timer();
            _delayTimer.Interval = 50;//50毫秒差不多一行数据录入完成
            // Unsubscribing first leaves a single handler even if this code runs again.
            _delayTimer.Tick -= DelayTimer_Tick;
            _delayTimer.Tick += DelayTimer_Tick;

            keyBoardAllSearch.goodsSearchControls1.Visible = false;
            keyBoardAllSearch.lblUnCodeGoods.Visible = false;
            
            this.InitSth();
        }

        /// <summary>
        /// Called on the UI thread by the AI result action with IsAiMode true;
        /// txtCode_TextBoxKeyDown sets the same two grid properties itself with false.
        /// </summary>
        public void SendResultOfCurrGoods(List<GoodTemp> list, bool IsAiMode = false)
        {
            newClassification1.IsAiMode = IsAiMode;
            newClassification1.Goodses = list;
        }

        /// <summary>
        /// Builds the two UI-thread actions, then queues the recognition loop on the thread pool
        /// with _ctsAi's token as its state. InitSth's continuation calls it once per form.
        /// </summary>
        private void InitAi()
        {
            {
                _actionRetrieveGoodsSelectPanel = (ctl) =>
                {
                    if (ctl.InvokeRequired)
                    {
                        // BeginInvoke re-enters the same delegate on the control's thread, so the
                        // else branch runs on the UI thread.
                        ctl.BeginInvoke(_actionRetrieveGoodsSelectPanel, ctl);
                    }
                    else
                    {
                        btnCancelClick(null, CurrUserLogin.CurrReadAllOpt.PosOptPrm.AiPermanentMode);
                        _isGoodsSearchPanelVisibleByAi = false;
                    }
                };
                _actionHandlePluAiResult = (ctl, xy) =>
                {

                    // This check runs on the loop thread and again when the marshalled call
                    // re-enters on the UI thread, so a pause that starts in between still drops
                    // the result.
                    if (IsAiPaused())
                        return;

                    if (ctl.IsHandleCreated && !ctl.IsDisposed)
                    {
                        if (ctl.InvokeRequired)
                        {
                            ctl.BeginInvoke(_actionHandlePluAiResult, ctl, xy);
                        }
                        else
                        {
                            try
                            {
                                // Opens code entry before showing the list, so a pick from the AI
                                // list finds IsRealTime set when AiChoose runs.
                                this.CodeSaleView_Click(null, null);
                                SendResultOfCurrGoods(xy, true);

                            }
                            catch (Exception ex)
                            {

                                _log.Error("AI 刷新界面发生错误", ex);
                            }

                        }
                    }
                    else
                    {
                        _log.ErrorFormat("{0} 句柄不存在或已销毁，参数：{1}", ctl.GetType().Name, xy);
                    }

                };


                // The loop paces itself through the 50 ms sleep in the finally block, which also
                // runs after every continue, so skipped passes do not spin.
                ThreadPool.QueueUserWorkItem((cancelToken) =>
                {
                    try
                    {
                        // Starts unpaused; form activation and deactivation toggle the flag
                        // afterwards.
                        ResumeAi();

                        // The pool thread keeps this priority for as long as the loop runs on it.
                        Thread.CurrentThread.Priority = ThreadPriority.Highest;

                        while (!((CancellationToken)cancelToken).IsCancellationRequested)
                        {
                            try
                            {
                                // Settings are re-read on every pass, so clearing the activation
                                // code or setting IsLaunchTable idles the loop without ending it.
                                if (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode) || CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                    continue;

                                //实时获取重量
                                if (Double.TryParse(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight, out var nonMarkedWeight1) && Convert.ToInt32(nonMarkedWeight1 * 1000) < CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_MiniWeight)
                                {
                                    // 重量低于阈值，复位
                                    _isAiPluWeightUsed = false;
                                }
                                else if (!_isAiPluWeightUsed && Convert.ToInt32(nonMarkedWeight1 * 1000) >= CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_MiniWeight)
                                {
                                    _isAiPluWeightChanged = true;
                                }
                                // Only a fresh load continues: the changed flag is set and no
                                // detection has been used for it yet.
                                if (_isAiPluWeightUsed || !_isAiPluWeightChanged)
                                    continue;

                                if (IsAiPaused())
                                    continue;
                                // Pushes the reading to AiScaleManager with the same argument 5
                                // that JudgeScaleDown receives below.
                                AiScaleManager.PushScaleData(Convert.ToInt32(nonMarkedWeight1 * 1000), 5);
                                // When the weight is below the threshold, or the scale is judged
                                // to be going down while IsLibraIstable is off, the list is
                                // withdrawn through mode 5 and the changed flag is cleared, so a
                                // new load has to arrive.
                                if (Convert.ToInt32(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_MiniWeight) > Convert.ToInt32(nonMarkedWeight1 * 1000) || (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable && AiScaleManager.JudgeScaleDown(5)))
                                {
                                    _isAiPluWeightChanged = false;
                                    HideGoodsSearchPanel(this, 5);
                                    continue;
                                }
                                else if (Convert.ToInt32(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_MiniWeight) <= Convert.ToInt32(nonMarkedWeight1 * 1000))
                                {
                                    // Detection runs when AI_DiscernSpeed is 0 or IsLibraIstable
                                    // is set; otherwise the pass ends and the same load is checked
                                    // again 50 ms later.
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_DiscernSpeed == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable)
                                    {
                                        ShowGoodsSearchPanelByAi();
                                        // Marked as used here, so later passes skip this load
                                        // until the weight falls below AI_MiniWeight or mode 6
                                        // resets the flag.
                                        _isAiPluWeightUsed = true;

                                        _sessionId = string.Empty;

                                        var pluInfo = AiDriverManager.GetPluAi().Detect();

                                        if (pluInfo != null)
                                        {
                                            List<GoodTemp> goodTempDicts = new List<GoodTemp>();

                                            // The session id of the first result is kept for the
                                            // mark AiChoose sends.
                                            _sessionId = pluInfo.FirstOrDefault().SessionId;
                                            // 通过获取到的条码在本地商品进行匹配
                                            var matchedGoods = _service.BaseStockService.GetGoodsByAi(pluInfo, _viewModel.GoodsList, 8);

                                            if (matchedGoods != null && matchedGoods.Count > 0)
                                            {
                                                foreach (var matchedGood in matchedGoods)
                                                {
                                                    var goodTemp = new GoodTemp(matchedGood);
                                                    // Promotion lookup uses whether the current sale has
                                                    // a VIP name, the package flag, and whether the
                                                    // goods are weighed with price type 0, just as the
                                                    // real-time code search does.
                                                    goodTemp.PromotionInfo = _tradeProdBc.CheckPromotion(goodTemp.Id, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), goodTemp.IsPackage, goodTemp.Toweigh == 1 && goodTemp.PriceType == 0);
                                                    goodTemp.UnitName = matchedGood.goodsunitname;
                                                    goodTempDicts.Add(goodTemp);
                                                }
                                            }
                                            // Called even when nothing matched, in which case it
                                            // passes an empty list.
                                            _actionHandlePluAiResult(this, goodTempDicts);
                                        }
                                        else
                                        {
                                            _sessionId = string.Empty;
                                        }

                                    }

                                }
                            }
                            catch (Exception ex)
                            {
                                // An error in one pass is logged and the loop carries on after the
                                // sleep.
                                _log.Error("AI 识别错误", ex);
                            }
                            finally
                            {

                                Thread.Sleep(50);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error("AI 识别线程错误", ex);
                    }
                    finally
                    {
                        // Logged both when cancellation ends the loop and when an outer error
                        // escapes it.
                        _log.Info("AI 识别线程结束");
                    }
                }, _ctsAi.Token);
            }
        }

        /// <summary>
        /// Activation resumes AI; together with OnDeactivate this pauses detection while a modal
        /// dialog opened by this form, such as quantity entry, has focus.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            ResumeAi();
            _log.DebugFormat("库存主窗体 OnActivated");
        }

        /// <summary>
        /// Deactivation pauses the loop, and the result action then drops anything the loop posts.
        /// </summary>
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            PauseAi();
            _log.DebugFormat("库存主窗体 OnDeactivate");
        }

        /// <summary>
        /// 1 隐藏 AI 模式商品选择列表，2 强制隐藏 AI 模式商品选择列表，3 仅复位列表显示标记，4 不处理，5 称重失败后直接复位，其他 重新触发 AI 识别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="mode"></param>
        private void HideGoodsSearchPanel(object sender, int mode)
        {
            // Does nothing without an activation code, in every mode.
            if (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode))
                return;

            switch (mode)
            {
                case 1:
                    {
                        if (_isGoodsSearchPanelVisibleByAi)
                        {
                            _isGoodsSearchPanelVisibleByAi = false;
                            _actionRetrieveGoodsSelectPanel?.Invoke(this);
                        }
                        break;
                    }
                case 2:
                    {
                        _actionRetrieveGoodsSelectPanel?.Invoke(this);
                        break;
                    }
                case 3:
                    {
                        if (_isGoodsSearchPanelVisibleByAi)
                        {
                            _isGoodsSearchPanelVisibleByAi = false;
                        }
                        break;
                    }
                case 5:
                    {
                        if (_isGoodsSearchPanelVisibleByAi)
                        {

                            // Mode 5 withdraws the list but leaves the visibility flag set.
                            _actionRetrieveGoodsSelectPanel?.Invoke(this);
                        }
                        break;
                    }

                case 4:
                    break;
                default:
                    {
                        //触发AI识别获取AI 识别结果
                        ResumeAi();

                        // Cleared so the loop may detect again for the load still on the scale,
                        // provided the changed flag is also set.
                        _isAiPluWeightUsed = false;

                        break;
                    }
            }
        }

        /// <summary>
        /// 展示当前商品识别列表
        /// </summary>
        private void ShowGoodsSearchPanelByAi()
        {
            // Only raises the flag; the list itself is shown by the result action.
            if (!_isGoodsSearchPanelVisibleByAi)
            {
                _isGoodsSearchPanelVisibleByAi = true;
            }
        }

        private void PauseAi()
        {
            // Interlocked makes the write visible to the loop thread without a lock.
            Interlocked.Exchange(ref _aiPaused, 1);
        }

        private bool IsAiPaused()
        {
            // Any non-zero value counts as paused.
            return Interlocked.Read(ref _aiPaused) != 0;
        }

        private void ResumeAi()
        {
            // Resets the flag to 0; called on activation, at loop start and by
            // HideGoodsSearchPanel's default mode.
            Interlocked.Exchange(ref _aiPaused, 0);
        }

        /// <summary>
        /// 显示新增商品信息
        /// </summary>
        private void ShowBillDetails(int goodsId = 0)
        {
            // Does nothing while the bill has no lines. It binds the grid the first time it is
            // called, then selects the row for goodsId, or the last row when no line has that id;
            // with three lines and id 0, row index 2 is selected.
            if (_viewModel.BillModel.GoodsDetails.Count > 0)
            {
                if (metroGrid1.DataSource == null)
                    metroGrid1.DataSource = _bindingList;
                var item = _bindingList.Where(x => x.goodsid == goodsId).FirstOrDefault();
                var rowIndex = 0;
                if (item != null)
                {
                    rowIndex = _bindingList.IndexOf(item);
                }
                else
                {
                    rowIndex = _bindingList.Count - 1;
                }

                // Row indices match _bindingList indices because the grid is bound to that list
                // and its columns are not sortable.
                DataGridViewRow currRow = metroGrid1.Rows[rowIndex];
                currRow.Selected = true;
                metroGrid1.CurrentCell = currRow.Cells[0];
                // Repaints at once so the new selection shows before any following dialog.
                metroGrid1.Update();
            }
        }

        private void SetBindEvent()
        {
            // The -= then += pairs further down keep a single subscription if wiring is repeated.
            this.FormClosing += FrmStockCreate_FormClosing;
            this.Load += FrmStockCreate_Load;
            this.btnSelectBills.BtnClick += btnSelectBill_BtnClick;
            this.btnClear.BtnClick += btnClear_BtnClick;
            this.btnDelRow.BtnClick += btnDelRow_BtnClick;
            this.btnChangeCount.BtnClick += btnChangeCount_BtnClick;
            this.btnSaveLocal.BtnClick += btnSaveLocal_BtnClick;
            this.btnSubmit.BtnClick += btnSubmit_BtnClick;
            this.posTopView1.btnReturn.Click += btnReturn_Click;
            // Goods-button clicks raised through the service reach btnGoods_Click.
            this._service.BtnClickAction = btnGoods_Click;
            keyBoardAllSearch.ReturnClick -= btnCancelClick;
            keyBoardAllSearch.FoldUpClick -= btnCancelClick;
            keyBoardAllSearch.ReturnClick += btnCancelClick;
            keyBoardAllSearch.FoldUpClick += btnCancelClick;
            txtCode.IconClick -= CodeSaleView_Click;
            txtCode.IconClick += CodeSaleView_Click;
            txtCode.TextBoxKeyDown += txtCode_TextBoxKeyDown;
            //每次数据绑定成功后都会触发CellFormatting事件，方便给第一列的列头单元格赋值
            metroGrid1.CellFormatting += (sender, e) =>
            {
                // clmIndx has no DataPropertyName, so the value written here is what shows: a
                // 1-based running number, so row 0 shows 1 and the numbers close up after a
                // deletion.
                if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                    e.Value = e.RowIndex + 1;
            };
        }

        /// <summary>
        /// 码录入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CodeSaleView_Click(object sender, EventArgs e)
        {
            // Enters real-time search: the goods grid is emptied and the keyboard panel takes
            // txtCode's place with focus. Later keys reach the IsRealTime branch of
            // txtCode_TextBoxKeyDown.
            try
            {
                _log.Debug("点击了【码录入】按钮");
                ClearGoodsBody();
                keyBoardAllSearch.Visible = true;
                keyBoardAllSearch.txtCode.Text = "";
                pnlRightBottom.Visible = true;
                keyBoardAllSearch.txtCode.Focus();
                IsRealTime = true;
                txtCode.Visible = false;
            }
            catch (Exception err)
            {
                _log.Error("点击【码录入】后发生异常", err);
            }
        }


        /// <summary>
        /// Serves both txtCode's own key events and calls from ProcessScanInput, which pass the
        /// buffered key event with a null sender.
        /// </summary>
        private void txtCode_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            // Enter with text in txtCode looks up candidates by code, passing 18 to the search.
            // Several hits open a chooser, one hit is added directly, and none shows a message.
            // txtCode is then cleared and refocused, except when the row limit stops the add.
            if (!string.IsNullOrEmpty(txtCode.Text.Trim()) && e.KeyCode == Keys.Return)
            {
                var items = _service.BaseStockService.GetGoodsByCode(txtCode.Text.Trim(), _viewModel.GoodsList, 18);
                if (items.Count > 1)
                {
                    FrmSelectGoods frmSelectGoods = new FrmSelectGoods();
                    frmSelectGoods.InitialData(_viewModel.BillType, items);
                    if (frmSelectGoods.ShowDialog(this) == DialogResult.OK)
                    {
                        int goodsId = frmSelectGoods.SelectedGoods.id;
                        // IsRowsOverLimit returns true when the add may go ahead; false means an
                        // alert has already been shown.
                        if (!IsRowsOverLimit(goodsId, _viewModel.BillType))
                            return;
                        GoodsClick(goodsId);
                        ShowBillDetails(goodsId);
                    }
                    frmSelectGoods.Dispose();
                }
                else if (items.Count == 1)
                {
                    if (!IsRowsOverLimit(items[0].id, _viewModel.BillType))
                        return;
                    //根据条形码查询到商品，刷新商品和数据列表
                    GoodsClick(items[0].id);
                    ShowBillDetails(items[0].id);
                }
                else
                {

                    WindowsControl.ShowTextWindows(this, "没有查询到相关商品");

                }
                txtCode.Text = "";
                txtCode.Focus();
            }
            else if (IsRealTime)
            {
                List<GoodTemp> goodTemps = new List<GoodTemp>();
                if (!string.IsNullOrEmpty(keyBoardAllSearch.txtCode.Text))
                {
                    // The result size follows the goods grid: with the designer's 5 × 5 layout,
                    // (5-1) × (5-1) = 16.
                    var goods = _service.BaseStockService.GetGoodsByCode(keyBoardAllSearch.txtCode.Text.Trim(), _viewModel.GoodsList, (newClassification1.RowCountBtnGoods - 1) * (newClassification1.ColCountBtnGoods - 1));
                    // Only Enter with exactly one hit adds a line; any other key just refreshes
                    // the list shown.
                    if (goods.Count == 1 && e.KeyCode == Keys.Return)
                    {
                        if (!IsRowsOverLimit(goods[0].id, _viewModel.BillType))
                            return;
                        //根据条形码查询到商品，刷新商品和数据列表
                        GoodsClick(goods[0].id);
                        ShowBillDetails(goods[0].id);
                        //刷新数据列表
                        keyBoardAllSearch.txtCode.Text = "";
                        keyBoardAllSearch.txtCode.Focus();
                    }
                    else
                    {
                        // Enter with no hit clears the keyboard text; goodTemps stays empty, so
                        // the result grid is emptied too.
                        if (e.KeyCode == Keys.Return && goods.Count == 0)
                        {
                            WindowsControl.ShowTextWindows(this, "没有查询到相关商品");
                            keyBoardAllSearch.txtCode.Text = "";
                            keyBoardAllSearch.txtCode.Focus();
                        }
                        else
                        {
                            foreach (var item in goods)
                            {
                                var goodTemp = new GoodTemp(item);
                                goodTemp.PromotionInfo = _tradeProdBc.CheckPromotion(goodTemp.Id, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), goodTemp.IsPackage, goodTemp.Toweigh == 1 && goodTemp.PriceType == 0);
                                goodTemp.UnitName = item.goodsunitname;
                                goodTemps.Add(goodTemp);
                            }
                        }
                    }


                }
                // An empty keyboard text reaches here with an empty list, which clears the
                // results.
                newClassification1.IsAiMode = false;
                newClassification1.Goodses = goodTemps;
            }
            else
            {
                // Outside both modes, Escape moves focus to the bill grid.
                if (e.KeyCode == Keys.Escape)
                {
                    metroGrid1.Focus();
                }
            }
        }


        private void btnZero_Click(object sender, EventArgs e)
        {
            _log.Debug("点击【置零】");
            // Sends the zero command through the shared serial-port helper; it is wired to
            // whichever weighing widget is used.
            ComPortHelper.Instance.ToZero();
        }

        private void btnSkinWeight_Click(object sender, EventArgs e)
        {
            _log.Debug("点击【去皮】");
            // Sends the tare command through the same helper.
            ComPortHelper.Instance.PeelOff();
        }

        /// <summary>
        /// Runs on each 50 ms tick from a pool thread. It copies the ReceiveWeight string into
        /// whichever widget is visible, checking the bottom strip first. It marshals when off the
        /// UI thread and skips once the handle is gone or the form is disposed.
        /// </summary>
        private void GetWeight_Click(object sender, EventArgs e)
        {
            try
            {
                //无电子秤
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "无电子秤" || CurrUserLogin.CurrReadAllOpt.isShowHandWeight == 2)
                {
                    return;
                }
                // Nothing is written when the reading is empty, so the widget keeps its last
                // value.
                if (this.newFreshPosBottomWeigh1.Visible == true && !string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight))
                {
                    if (InvokeRequired)
                    {
                        if (this.IsHandleCreated && !this.IsDisposed)
                            this.InvokeAndClose((ThreadStart)(() =>
                            {
                                this.newFreshPosBottomWeigh1.Weight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight;
                            }));
                    }
                    else
                    {
                        this.newFreshPosBottomWeigh1.Weight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight;
                    }
                }
                else if (this.newPosWeighingWidget1.Visible == true && !string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight))
                {
                    if (InvokeRequired)
                    {
                        if (this.IsHandleCreated && !this.IsDisposed)
                            this.InvokeAndClose((ThreadStart)(() =>
                            {
                                this.newPosWeighingWidget1.Weight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight;
                            }));
                    }
                    else
                    {
                        this.newPosWeighingWidget1.Weight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight;
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are logged so the timer keeps running.
                _log.Error(ex);
            }
        }


        /// <summary>
        /// Timers stop and AI is paused before the loop is cancelled, and the goods cache is
        /// restored last. Cancellation takes effect when the loop next checks its token, after its
        /// current 50 ms sleep.
        /// </summary>
        private void FrmStockCreate_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_loadingTimer != null)
            {
                _loadingTimer.Stop();
                _loadingTimer.Dispose();
                _loadingTimer = null;
            }

            // Pausing first makes the result action drop anything the loop posts before it sees
            // the cancellation.
            PauseAi();

            if (_delayTimer != null)
            {
                _delayTimer.Stop();
                _delayTimer.Dispose();
                _delayTimer = null;
            }

            //释放串口事件轮询
            if (_receivingWeighTimer != null)
            {
                _receivingWeighTimer.Enabled = false;
                _receivingWeighTimer.Stop();
                _receivingWeighTimer.Dispose();
                _receivingWeighTimer = null;
            }
            if (ReIdentifytimer != null)
            {
                ReIdentifytimer.Stop();
                ReIdentifytimer = null;
            }
            if (_ctsAi != null)
            {
                try
                {
                    _ctsAi.Cancel();
                    // An ObjectDisposedException is swallowed in case Cancel or Dispose runs on a
                    // source that is already disposed.
                    _ctsAi.Dispose();
                }
                catch (ObjectDisposedException)
                {
                }
            }

            //用完之后必须释放，要不然影响POS前台商品
            CurrCache.Goodses = _backupGoodsList;
            CurrCache.GoodsModelInRanges.Clear();
        }

        /// <summary>
        /// 功能按钮-提交
        /// </summary>
        private void btnSubmit_BtnClick(object sender, EventArgs e)
        {
            try
            {
                _log.Info("点击提交单据" + _viewModel.BillModel.BillCode);
                // An empty bill is refused before anything is sent.
                if (_viewModel.BillModel.GoodsDetails.Count == 0)
                {
                    Alert("请选择商品");
                    return;
                }
                // A non-empty result is an error text. The text 用户取消操作 returns silently, and a
                // bill with a remote id only shows the error and stays open. A local bill is
                // offered local saving and closes with OK if it is saved, Cancel otherwise.
                string result = _service.SubmitBillInfo(_viewModel.BillModel, this);
                if (!string.IsNullOrEmpty(result))
                {
                    if (result == "用户取消操作")
                        return;
                    if (_viewModel.BillModel.BillRemoteId != 0)
                    {
                        Alert(result);
                        return;
                    }
                    using (FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true))
                    {
                        frm.SetInit(result + Environment.NewLine + "是否暂存本地?", "提示", "确定", "取消", true);
                        if (frm.ShowDialog(this) == DialogResult.OK)
                        {
                            _service.BaseStockService.SaveLocal(_viewModel.BillModel);
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            this.DialogResult = DialogResult.Cancel;
                        }
                    }
                    
                }
                else
                {
                    // An empty result means the submit succeeded, and the operator may review the
                    // bill straight away. The form closes with OK whether or not the review runs
                    // or succeeds.
                    using (FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true))
                    {
                        frm.SetInit("保存成功，是否审核单据？", "提示", "确定", "取消", true);
                        if (frm.ShowDialog(this) == DialogResult.OK)
                        {
                            try
                            {
                                // Status is reset to 0 before ReviewBill; a review error shows as
                                // an alert but does not keep the form open.
                                _viewModel.BillModel.Bill.status = 0;
                                //单据提交成功后直接审核
                                string result2 = _service.ReviewBill(_viewModel.BillModel);
                                _log.Info("单据提交成功后直接审核。" + result2);
                                Alert(String.IsNullOrEmpty(result2) ? "审核成功" : result2);
                            }
                            catch (Exception ex)
                            {
                                _log.Info("单据提交成功后直接审核异常。", ex);
                                Alert("审核失败，原因:" + ex.Message);
                            }

                        }
                    }
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception err)
            {
                _log.Error("提交单据" + _viewModel.BillModel.BillCode + "失败", err);
            }
        }

        /// <summary>
        /// 功能按钮-商品选择触发事件
        /// </summary>
        /// <param name="btnGoods"></param>
        private void btnGoods_Click(GoodsBtn btnGoods)
        {
            try
            {
                // The button's Name carries the goods id; a non-numeric name gives 0.
                int goodsId = btnGoods.Name.Obj2Int(0);
                if (!IsRowsOverLimit(goodsId, _viewModel.BillType))
                    return;
                _log.Info("点击/扫码商品Id:" + btnGoods.Name);
                GoodsClick(goodsId);
                ShowBillDetails(goodsId);
            }
            catch (Exception err)
            {
                _log.Error("点击商品" + btnGoods.Name + "异常", err);
            }
        }

        /// <summary>
        /// 验证单据行数是否已经超过限制
        /// </summary>
        /// <param name="selectedGoodsId"></param>
        /// <param name="billTypeEnum"></param>
        /// <returns></returns>
        private bool IsRowsOverLimit(int selectedGoodsId, StockBillType billTypeEnum)
        {
            //正在操作的单据中已经存在此商品，此时不需要考虑行数限制的问题
            if (_viewModel.BillModel.GoodsDetails.Exists(x => x.goodsid == selectedGoodsId))
                return true;
            // The early return above means only a new goods id can add a row. Only then does the
            // service compare the line count with the bill type's limit, and a non-empty message
            // means the limit is reached.
            string msg = _service.BaseStockService.IsRowsOverLimit(billTypeEnum, _viewModel.BillModel.GoodsDetails.Count);
            if (!string.IsNullOrEmpty(msg))
            {
                Alert(msg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 商品点击事件
        /// </summary>
        /// <param name="goodsId"></param>
        private void GoodsClick(int goodsId)
        {
            try
            {
                // Both the item and its in-range model are fetched. Only a missing item is
                // reported here, while GoodsBtnClickInYH returns quietly when the model is null.
                Item goodsEntity = _service.BaseStockService.GetGoodsEntity(goodsId);
                GoodsModelInRange model = _service.BaseStockService.GetGoodsModel(goodsId);

                if (goodsEntity == null)
                {
                    Alert("商品更改，请同步后重试！");
                    return;
                }

                // The AI mark goes out before the quantity dialog opens, so whether it is sent
                // does not depend on the operator confirming the dialog.
                AiChoose(goodsEntity);

                // PAL and Inventory use the item with package conversion, YH uses the in-range
                // model, and purchase, return and ex-warehouse bills use the plain item. Bill
                // types not listed add nothing.
                switch (_viewModel.BillType)
                {
                    case StockBillType.PAL:
                    case StockBillType.Inventory:
                        GoodsBtnClickInSP(goodsEntity);
                        break;
                    case StockBillType.YH:
                        GoodsBtnClickInYH(model);
                        break;
                    case StockBillType.Purchase:
                    case StockBillType.Purchase_Return:
                    case StockBillType.Deliver_Ex_Warehouse:
                        GoodsBtnClickInC(goodsEntity);
                        break;
                }
            }
            catch (Exception ex)
            {

                _log.Error(ex.ToString());
            }

        }

        /// <summary>
        /// 商品点击-盘亏，盘盈
        /// </summary>
        /// <param name="goodsEntity"></param>
        private void GoodsBtnClickInSP(Item goodsEntity)
        {
            // Handles PAL and Inventory. Package goods (goodstype 2) are entered in the
            // big-package unit and stored in small units, unless the existing line is already in
            // unit type 2.
            bool isPackage = false;
            bool isSmallPackageUnit = true;
            string unitName;
            decimal bigRelation = default(decimal);
            decimal basePrice = default(decimal);
            unitName = goodsEntity.goodsunitname;
            if (goodsEntity.goodstype == 2)
            {
                isPackage = true;
                Item item = _service.BaseStockService.GetGoodsEntityByBigPackageId(goodsEntity.id);
                List<PackageGroupGoods> pggs = null;
                PackageGroup pkgGroup = _tradeProdBc.GetPackageGroups(goodsEntity.id).FirstOrDefault();
                if (pkgGroup != null)
                {
                    pggs = _tradeProdBc.GetPackageGroupGoodses(pkgGroup.id);
                }
                // When a big-package item exists, the line and its purchase price use that item
                // instead.
                goodsEntity = item ?? goodsEntity;//若有大包装，则使用大包装
                if (pggs != null)
                {
                    // bigRelation is the item's quantity in the package group's entry when it is
                    // listed there; otherwise it is the item's unitrelation.
                    var pkgItem = pggs.Where(p => p.goodsid == goodsEntity.id).FirstOrDefault();//判断商品是否是组合商品，若是组合商品则需要判断大小单位关系
                    if (pkgItem != null)
                    {
                        bigRelation = pkgItem.quantitynew;
                    }
                    else
                    {
                        bigRelation = goodsEntity.unitrelation;
                    }
                }
                else
                {
                    bigRelation = goodsEntity.unitrelation;
                }
            }
            basePrice = goodsEntity.purchaseprice;
            PosStockBillDetail currDetail = _viewModel.BillModel.GoodsDetails.Where(x => x.goodsid == goodsEntity.id).FirstOrDefault();
            // An existing line overrides the price and, for non-package goods, the unit shown;
            // unit type 2 selects packingunitname.
            if (currDetail != null)
            {
                basePrice = currDetail.price;
                if (!isPackage)
                    unitName = currDetail.unittype == 2 ? currDetail.packingunitname : currDetail.unitname;
                else
                {
                    if (currDetail.unittype == 2)
                        isSmallPackageUnit = false;
                }
            }
            //数量框的赋值逻辑
            decimal baseQuantity = default(decimal);
            if (currDetail != null)
                baseQuantity = currDetail.quantity;

            var isToweigh = false;
            var mGoodsEntity = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(p => p.id == goodsEntity.id);
            if (mGoodsEntity != null)
            {
                isToweigh = mGoodsEntity.toweigh == 1;
            }
            // Prefills the dialog with the live scale weight and the base price. isToweigh comes
            // from the logged-in user's goods list and stays false when the id is not found there.
            FrmInputQuantity frmInputQuantity = new FrmInputQuantity(unitName, _receiveWeight, basePrice, isToweigh);
            frmInputQuantity.SetBaseQuantity(baseQuantity);
            frmInputQuantity.SetBillType(_viewModel.BillType);
            if (_viewModel.BillType == StockBillType.PAL)
            {
                // PAL quantities may be negative.
                frmInputQuantity.SetNegative(true);
            }
            if (frmInputQuantity.ShowDialog(this) == DialogResult.OK)
            {
                // The weighing display is updated before the line is added, using the price
                // entered.
                UpdateWeightAreaInfo(goodsEntity.goodsname, frmInputQuantity.InputPrice, goodsEntity.goodsunitname);
                if (isPackage && isSmallPackageUnit)
                    frmInputQuantity.InputQuantity = frmInputQuantity.InputQuantity * bigRelation;
                _service.BaseStockService.AddBillDetail(goodsEntity, frmInputQuantity.InputQuantity, frmInputQuantity.InputPrice, _bindingList, _viewModel.BillType);
            }
            frmInputQuantity.Dispose();
            
        }

        /// <summary>
        /// 商品点击-批次收货
        /// </summary>
        /// <param name="goodsEntity"></param>
        private void GoodsBtnClickInC(Item goodsEntity)
        {
            // Handles purchase, purchase return and ex-warehouse bills without package conversion.
            // An existing line supplies the price, the unit and its current quantity as the
            // prefilled base.
            if (goodsEntity == null)
                return;
            decimal receiveWeight = default(decimal);
            string unitName;
            decimal purchasePrice = default(decimal);
            unitName = goodsEntity.goodsunitname;
            purchasePrice = goodsEntity.purchaseprice;
            PosStockBillDetail currDetail = _viewModel.BillModel.GoodsDetails.Where(x => x.goodsid == goodsEntity.id).FirstOrDefault();
            if (currDetail != null)
            {
                purchasePrice = currDetail.price;
                unitName = currDetail.unittype == 2 ? currDetail.packingunitname : currDetail.unitname;
                receiveWeight = currDetail.quantity;
            }

            var mGoodsEntity = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(p => p.id == goodsEntity.id);
            var isToweigh = false;
            if (mGoodsEntity != null)
            {
                isToweigh = mGoodsEntity.toweigh == 1;
            }
            FrmInputQuantity frmInputQuantity = new FrmInputQuantity(unitName, this._receiveWeight, purchasePrice, isToweigh);

            frmInputQuantity.SetBaseQuantity(receiveWeight);
            frmInputQuantity.SetBillType(_viewModel.BillType);

            // The price field is shown, and the second argument is true for users without the
            // purchase-price right.
            frmInputQuantity.SetPriceShow(true, !CurrUserLogin.CurrentUserRight.IsPurchasePriceRight);
            if (frmInputQuantity.ShowDialog(this) == DialogResult.OK)
            {
                UpdateWeightAreaInfo(goodsEntity.goodsname, frmInputQuantity.InputPrice, goodsEntity.goodsunitname);
                _service.BaseStockService.AddBillDetail(goodsEntity, frmInputQuantity.InputQuantity, frmInputQuantity.InputPrice, _bindingList, _viewModel.BillType);
            }
            frmInputQuantity.Dispose();
        }

        /// <summary>
        /// 商品点击-促销品
        /// </summary>
        /// <param name="goodsModel"></param>
        private void GoodsBtnClickInYH(GoodsModelInRange goodsModel)
        {
            // Works from the in-range model; a null model returns without opening a dialog.
            if (goodsModel == null)
                return;
            PosStockBillDetail currDetail = _viewModel.BillModel.GoodsDetails.Where(x => x.goodsid == goodsModel.goodsId).FirstOrDefault();
            decimal qyPrice = goodsModel.gPrice;
            string unitName = goodsModel.goodsUnitName;
            decimal receiveWeight = default(decimal);
            if (currDetail != null)
            {
                qyPrice = currDetail.price;
                unitName = currDetail.unittype == 2 ? currDetail.packingunitname : currDetail.unitname;
                receiveWeight = currDetail.quantity;
            }

            // This dialog is always told the goods are weighed, unlike the other two paths, which
            // look the flag up.
            FrmInputQuantity frmInputQuantity = new FrmInputQuantity(unitName, this._receiveWeight, qyPrice, true);
            frmInputQuantity.SetBaseQuantity(receiveWeight);
            frmInputQuantity.SetBillType(_viewModel.BillType);
            if (frmInputQuantity.ShowDialog(this) == DialogResult.OK)
            {
                // combinationType 3 with components adds one line per component at the component's
                // own gPrice, ignoring the price typed. An entry of 2 with a component yhQuantity
                // of 3 stores 6.
                if (goodsModel.combinationType == 3 && goodsModel.goodsDetails != null && goodsModel.goodsDetails.Count > 0)
                {
                    foreach (GoodsModelInRange item in goodsModel.goodsDetails)
                    {
                        _service.BaseStockService.AddBillDetail(item, frmInputQuantity.InputQuantity * item.yhQuantity, item.gPrice, _bindingList, _viewModel.BillType);
                    }
                }
                else
                {
                    _service.BaseStockService.AddBillDetail(goodsModel, frmInputQuantity.InputQuantity, frmInputQuantity.InputPrice, _bindingList, _viewModel.BillType);
                }
                // The display shows the model's name and the price typed, even for a bundle.
                UpdateWeightAreaInfo(goodsModel.goodsName, frmInputQuantity.InputPrice, goodsModel.goodsUnitName);
            }
            frmInputQuantity.Dispose();
        }

        /// <summary>
        /// 秤显示区域=》称重商品信息
        /// </summary>
        /// <param name="goodsName"></param>
        /// <param name="calcPrice"></param>
        /// <param name="UnitName"></param>
        private void UpdateWeightAreaInfo(string goodsName, decimal calcPrice, string UnitName)
        {
            // Total = weight converted for the unit by UnitConverWeight × price, rounded to 3
            // places with midpoints away from zero; for example, 0.4 × 12.5 gives 5.000. Inventory
            // and PAL show only the name. The listed purchase and delivery types show price and
            // total only to users with IsPurchasePriceRight; other types always show them.
            decimal receiveWeight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight.Obj2Decimal(decimal.Zero);
            newFreshPosBottomWeigh1.GoodsName = goodsName;
            newPosWeighingWidget1.GoodsName = goodsName;
            if (_viewModel.BillType != StockBillType.Inventory && _viewModel.BillType != StockBillType.PAL)
            {
                if (_viewModel.BillType == StockBillType.Purchase || _viewModel.BillType == StockBillType.Purchase_Return || _viewModel.BillType == StockBillType.Deliver_Ex_Warehouse || _viewModel.BillType == StockBillType.Deliver_In_Storage || _viewModel.BillType == StockBillType.YH)
                {
                    if (CurrUserLogin.CurrentUserRight.IsPurchasePriceRight)
                    {
                        // "0.##" shows 12.50 as 12.5 and 12.00 as 12.
                        newFreshPosBottomWeigh1.UnitPrice = calcPrice.ToString("0.##");
                        newFreshPosBottomWeigh1.TotalAmount = (Math.Round(UnitConverWeightAndPrice.UnitConverWeight(UnitName, receiveWeight) * calcPrice, 3, MidpointRounding.AwayFromZero)).ToString();
                        newPosWeighingWidget1.UnitPrice = newFreshPosBottomWeigh1.UnitPrice;
                        newPosWeighingWidget1.TotalAmount = newFreshPosBottomWeigh1.TotalAmount;
                    }
                }
                else
                {
                    newFreshPosBottomWeigh1.UnitPrice = calcPrice.ToString("0.##");
                    newFreshPosBottomWeigh1.TotalAmount = (Math.Round(UnitConverWeightAndPrice.UnitConverWeight(UnitName, receiveWeight) * calcPrice, 3, MidpointRounding.AwayFromZero)).ToString();
                    newPosWeighingWidget1.UnitPrice = newFreshPosBottomWeigh1.UnitPrice;
                    newPosWeighingWidget1.TotalAmount = newFreshPosBottomWeigh1.TotalAmount;
                }
            }
        }

        /// <summary>
        /// 功能按钮-暂存
        /// </summary>
        private void btnSaveLocal_BtnClick(object sender, EventArgs e)
        {
            try
            {
                _log.Info("点击暂存");

                // A bill with a remote id must be submitted, not saved locally; an empty bill is
                // refused, and a successful save closes the form with OK.
                if (_viewModel.BillModel.BillRemoteId != 0)
                {
                    Alert("该单据属于后台单据，请直接提交保存");
                    return;
                }
                if (_viewModel.BillModel.GoodsDetails.Count == 0)
                {
                    Alert("请选择商品");
                    return;
                }
                _service.BaseStockService.SaveLocal(_viewModel.BillModel);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception err)
            {
                _log.Error("点击暂存异常", err);
            }

        }

        /// <summary>
        /// 功能按钮-改数
        /// </summary>
        private void btnChangeCount_BtnClick(object sender, EventArgs e)
        {
            try
            {
                _log.Info("点击改数");
                // CheckCurrRow shows an alert and returns null when no row is selected.
                DataGridViewRow currRow = CheckCurrRow();
                if (currRow == null)
                    return;
                switch (_viewModel.BillType)
                {
                    // Inventory and PAL leave the amount cell untouched, since that column is
                    // hidden for them; the other listed types refresh it. Types not listed do
                    // nothing.
                    case StockBillType.Inventory:
                        ChangeCountAfter(currRow, false);
                        break;
                    case StockBillType.PAL:
                        ChangeCountAfter(currRow, false);
                        break;
                    case StockBillType.Purchase:
                        ChangeCountAfter(currRow);
                        break;
                    case StockBillType.Purchase_Return:
                        ChangeCountAfter(currRow);
                        break;
                    case StockBillType.YH:
                    case StockBillType.Deliver_Ex_Warehouse:
                        ChangeCountAfter(currRow);
                        break;
                }
            }
            catch (Exception err)
            {
                _log.Error("点击改数异常", err);
            }
        }

        /// <summary>
        /// 弹出框改数出
        /// </summary>
        /// <param name="currRow"></param>
        /// <param name="isNeedUpdateAmount"></param>
        private void ChangeCountAfter(DataGridViewRow currRow, bool isNeedUpdateAmount = true)
        {
            // The hidden goodsid column links the grid row to its detail line.
            int currGoodsId = currRow.Cells["goodsid"].Value.Obj2Int();
            PosStockBillDetail currDetail = _viewModel.BillModel.GoodsDetails.Where(x => x.goodsid == currGoodsId).FirstOrDefault();
            decimal salePrice = currDetail.price;
            // PAL and Inventory open the dialog with price 0, so their amount computes as 0.
            if(_viewModel.BillType == StockBillType.PAL||_viewModel.BillType == StockBillType.Inventory)
            {
                salePrice = default(decimal);
            }
            var isTow = false;
            var mGoodsEntity = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(p => p.id == currGoodsId);
            if (mGoodsEntity != null)
            {
                isTow = mGoodsEntity.toweigh == 1;
            }
            decimal receiveWeight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight.Obj2Decimal(decimal.Zero);
            // Prefill is the live scale weight for weighed goods while the scale reads non-zero,
            // and otherwise the row's current quantity. Weighed goods with the scale at 1.25
            // prefill 1.25; a packaged item prefills its row quantity.
            if (receiveWeight == decimal.Zero || !isTow)
            {
                receiveWeight = currRow.Cells["quantity"].Value.Obj2Decimal();
            }
            FrmInputQuantity frmInputQuantity = new FrmInputQuantity("", receiveWeight, salePrice, true);
            frmInputQuantity.SetBillType(_viewModel.BillType);
            if (_viewModel.BillType == StockBillType.PAL)
            {
                frmInputQuantity.SetNegative(true);
            }
            if (_viewModel.BillType == StockBillType.Purchase_Return || _viewModel.BillType == StockBillType.Purchase)
            {
                frmInputQuantity.SetPriceShow(true, !CurrUserLogin.CurrentUserRight.IsPurchasePriceRight);
            }
            if (frmInputQuantity.ShowDialog(this) == DialogResult.OK)
            {
                // Both the cells and the detail are written: the grid shows the new values at
                // once, and the detail carries them to submit and save.
                currRow.Cells["quantity"].Value = frmInputQuantity.InputQuantity;
                currRow.Cells["price"].Value = _service.BaseStockService.GetShowValue(_viewModel.BillType, frmInputQuantity.InputPrice);
                // Example: 2.5 × 3.333 = 8.3325 rounds to 8.333 with midpoints away from zero.
                decimal amount = decimal.Round(frmInputQuantity.InputQuantity * frmInputQuantity.InputPrice, 3, MidpointRounding.AwayFromZero);
                if (isNeedUpdateAmount)
                    currRow.Cells["amount"].Value = _service.BaseStockService.GetShowValue(_viewModel.BillType, amount);
                //数据同步到currDetail中
                if (currDetail != null)
                {
                    currDetail.quantity = frmInputQuantity.InputQuantity;
                    currDetail.price = frmInputQuantity.InputPrice;
                    currDetail.amount = amount;
                }
            }
        }

        /// <summary>
        /// 功能按钮-行清
        /// </summary>
        private void btnDelRow_BtnClick(object sender, EventArgs e)
        {
            try
            {
                _log.Info("点击行清");
                DataGridViewRow currRow = CheckCurrRow();
                if (currRow == null)
                    return;
                // The selected row's hidden goods id finds the detail. Removing it through
                // _bindingList also removes it from GoodsDetails, since the list wraps it.
                int goodsId = (currRow.Cells["goodsid"].Value.Obj2Int());
                PosStockBillDetail currDetail = _viewModel.BillModel.GoodsDetails.Where(x => x.goodsid == goodsId).FirstOrDefault();
                if (currDetail != null)
                {
                    this._bindingList.Remove(currDetail);
                }
                // Selection moves to the last remaining row; with no lines left, nothing is
                // selected.
                ShowBillDetails(0);
            }
            catch (Exception err)
            {

                _log.Error("点击行清异常", err);
            }
        }

        /// <summary>
        /// 功能按钮-清空
        /// </summary>
        private void btnClear_BtnClick(object sender, EventArgs e)
        {
            try
            {
                _log.Info("点击清空");
                // Empties both the grid and GoodsDetails, because the binding list wraps it.
                _bindingList.Clear();
                ClearWeightAreaInfo();
            }
            catch (Exception err)
            {

                _log.Error("点击清空异常", err);
            }
        }

        /// <summary>
        /// 秤显示区域清空
        /// </summary>
        private void ClearWeightAreaInfo()
        {
            // Restores the same placeholder texts the designer gives both widgets.
            newFreshPosBottomWeigh1.GoodsName = "商品名称";
            newFreshPosBottomWeigh1.UnitPrice = "0.00";
            newFreshPosBottomWeigh1.TotalAmount = "0.00";
            newPosWeighingWidget1.GoodsName = "商品名称";
            newPosWeighingWidget1.UnitPrice = "0.00";
            newPosWeighingWidget1.TotalAmount = "0.00";
        }

        /// <summary>
        /// 功能按钮-选单
        /// </summary>
        private void btnSelectBill_BtnClick(object sender, EventArgs e)
        {
            try
            {
                _log.Info("点击选单按钮");

                // Allowed only while the grid has no rows, since every line of the picked order is
                // added; only ex-warehouse bills go further.
                if (metroGrid1.Rows.Count >= 1)
                {
                    Alert("已经选择商品，不允许选单");
                    return;
                }
                if (_viewModel.BillType == StockBillType.Deliver_Ex_Warehouse)
                {
                    using (FrmSelectBill frmSelectBill = new FrmSelectBill(_viewModel.BillType, YHService.GetInstance(), _viewModel.BillModel.Bill.deliverybranchid))
                    {
                        if (frmSelectBill.ShowDialog(this) == DialogResult.OK)
                        {
                            if (frmSelectBill.ReturnEntity != null)
                            {
                                // Copies the chosen order's codes and delivery branch onto the
                                // bill, then reuses them in _requestModel, with IsAddTotalItem
                                // false, to fetch that order's lines.
                                _viewModel.BillModel.Bill.yhbillcode = frmSelectBill.ReturnEntity.yhbillcode;
                                _viewModel.BillModel.Bill.exbillcode = frmSelectBill.ReturnEntity.exbillcode;
                                _viewModel.BillModel.Bill.deliverybranchid = frmSelectBill.ReturnEntity.deliverybranchid;
                                _requestModel.currBillCode = _viewModel.BillModel.Bill.exbillcode;
                                _requestModel.remoteId = frmSelectBill.ReturnEntity.orderid;
                                _requestModel.branchId = _viewModel.BillModel.Bill.deliverybranchid.ToString();
                                _requestModel.IsAddTotalItem = false;
                                List<PosStockBillDetail> detailModels = YHService.GetInstance().GetBillDetails(_requestModel, null);
                                // The grid is bound here because ShowBillDetails, which normally
                                // binds it, is not called on this path.
                                if (metroGrid1.DataSource == null)
                                    metroGrid1.DataSource = _bindingList;
                                foreach (PosStockBillDetail detailModel in detailModels)
                                {
                                    GoodsModelInRange model = _service.BaseStockService.GetGoodsModel(detailModel.goodsid);
                                    if (model != null)
                                    {
                                        // Components of combination type 3 each get the order
                                        // line's quantity and price; an order line whose goods
                                        // have no in-range model is skipped.
                                        if (model.combinationType == 3 && model.goodsDetails != null && model.goodsDetails.Count > 0)
                                        {
                                            foreach (GoodsModelInRange item in model.goodsDetails)
                                            {
                                                _service.BaseStockService.AddBillDetail(item, detailModel.quantity, detailModel.price, _bindingList, _viewModel.BillType);
                                            }
                                        }
                                        else
                                        {
                                            _service.BaseStockService.AddBillDetail(model, detailModel.quantity, detailModel.price, _bindingList, _viewModel.BillType);
                                        }
                                        // After the loop, the display shows the last line
                                        // processed.
                                        UpdateWeightAreaInfo(model.goodsName, detailModel.price, model.goodsUnitName);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                _log.Error("点击选单异常", err);
            }
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which does the cleanup.
            this.Close();
        }

        /// <summary>
        /// 操作提示窗
        /// </summary>
        /// <param name="msg"></param>
        private void Alert(string msg)
        {
            // Modal on this form and disposed when closed; while it is up the form is deactivated,
            // so AI stays paused.
            FrmNewConfirmDialog frmErrInfo = new FrmNewConfirmDialog(true, true);
            frmErrInfo.SetInit(msg, false);
            frmErrInfo.ShowDialog(this);
            frmErrInfo.Dispose();
        }

        /// <summary>
        /// 检查改数和删除商品的合法性
        /// </summary>
        public DataGridViewRow CheckCurrRow()
        {
            // The grid uses full-row, single selection, so the first selected row is the only one.
            if (metroGrid1.SelectedRows == null || metroGrid1.SelectedRows.Count == 0)
            {
                Alert("请先选择行");
                return null;
            }
            return metroGrid1.SelectedRows[0];
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED: Windows paints the form and all its children
                // bottom to top with double buffering, which reduces flicker when many controls
                // redraw.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        #region 处理bluetooth扫码枪的闪退问题

        /// <summary>
        /// 原因：带按键的蓝牙枪扫描出来的字符会带回车键（条码|Enter）,导致条码作为快捷锚点时无法递送至目标，原代码在HandleTxtboxKeyDown和GotFocusTxtEx方法中做了处理，但是效果并不理想
        /// 修改方案：将keyPress的逻辑放在keyDown方法中，这里有个问题需要处理
        /// keyDown并不能判断是否是字符输入，你按下ctrl+c复制，会触发keyDown的ctrl，c回车空格等,还是需要将判断扫描结束的Enter放在keyPress单独处理
        /// 先记录录入的字符，触发延时，如果50毫秒之后没有回车，则认为是非扫码枪录入
        /// </summary>       
        private void FrmStockBillCreate_KeyDown(object sender, KeyEventArgs e)
        {
            // A form-level handler; with KeyPreview on, it sees each key before the focused
            // control does.
            _log.Debug("keyValue 发生变化：" + e.KeyValue.ToString());
            int intKey;
            // Top-row digits (48-57) are kept as they are, and numpad digits (96-105) minus 48
            // become '0'-'9', so NumPad5 = 101 gives 53 = '5'. W and X (87, 88) also come in here
            // and are kept the same way the letter branch would keep them.
            if (e.KeyValue >= 48 && e.KeyValue <= 57 || e.KeyValue >= 96 && e.KeyValue <= 105 || e.KeyValue == 87 || e.KeyValue == 88)
            {
                if (e.KeyValue >= 96 && e.KeyValue <= 105)
                {
                    intKey = e.KeyValue - 48;
                }
                else
                {
                    intKey = e.KeyValue;
                }
                _scanBuffer += ((Char)intKey).ToString();
            }
            else if ((int)e.KeyCode >= 65 && (int)e.KeyCode <= 90)
            {
                // Letters A-Z are appended as upper-case characters taken from their key codes,
                // whether or not Shift is held.
                intKey = e.KeyValue;
                _scanBuffer += ((Char)intKey).ToString();
            }
            else
            {
                // Numpad operators map to + - / *, F1-F12 append their key name (for example
                // "F5"), and space appends " ". Every other key, Enter included, adds nothing.
                switch (e.KeyValue)
                {
                    case 107:
                        _scanBuffer += "+";
                        break;
                    case 109:
                        _scanBuffer += "-";
                        break;
                    case 111:
                        _scanBuffer += "/";
                        break;
                    case 106:
                        _scanBuffer += "*";
                        break;
                    default:
                        {
                            if (e.KeyValue >= 112 && e.KeyValue <= 123)
                            {
                                _scanBuffer += e.KeyCode.ToString();
                            }
                            else if (e.KeyValue == 32)
                            {
                                _scanBuffer += " ";
                            }
                            break;
                        }
                }
            }

            //这里可以理解为当前窗体的keyDown的Keys.Return，有必要在下面的ProcessScanInput作判定
            if (e.KeyCode != Keys.Return)
            {
                // Non-Enter keys restart the 50 ms debounce; if no key follows in time,
                // DelayTimer_Tick treats the buffer as manual typing.
                _currentEvent = e;
                _delayTimer.Stop();
                _delayTimer.Start();
            }
            else
            {
                // When Enter arrives with the debounce pending, the UI thread sleeps 65 ms and
                // then flushes at once. The pending tick cannot fire during the sleep, and
                // DelayTimer_Tick stops the timer.
                if (_delayTimer.Enabled)
                    Thread.Sleep(25+40);
                _currentEvent = e;
                DelayTimer_Tick(null, null); //开始进行处理，扫描必然会按Enter
            }
        }
        private void DelayTimer_Tick(object sender, EventArgs e)
        {
            _delayTimer.Stop();
            _log.Debug("DelayTimer_Tick：");

            // KeyDown never appends CR or LF, so the split normally yields the whole buffer as one
            // entry; an empty buffer yields none and is processed once as "".
            var skuDataArray = _scanBuffer.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

            if (skuDataArray.Count() == 0)
            {
                ProcessScanInput(_scanBuffer, _currentEvent);
            }
            else
            {
                foreach (var skuData in skuDataArray)
                {
                    ProcessScanInput(skuData, _currentEvent);
                }
            }

            // Buffer and event are reset after every flush, whichever path triggered it.
            _scanBuffer = string.Empty;
            _currentEvent = null;
        }

        private void ProcessScanInput(string scanData, KeyEventArgs e)
        {
            // scanData is only logged; the decision rests on the key event and the two text boxes.
            _log.Debug("录入结果：" + scanData);
            // Enter with text in txtCode runs txtCode's lookup with that Enter event, as if it had
            // been pressed in the box.
            if (e.KeyCode == Keys.Return && txtCode.Text != "")
            {
                _log.Debug("txtCode.Text:" + txtCode.Text);
                txtCode_TextBoxKeyDown(null, _currentEvent);

                keyBoardAllSearch.txtCode.Text = "";

                //如果txtCode输入框不清空，扫描第一个回车之后，txtCode_TextBoxKeyDown执行了一次按键的结果，每次再按下其他的按键，都会触发txtGoodsCode的发送
                //发送过来才是之前发送的一个商品结果，而不是keyboardall的。所以上面txtGoodsCode.Text == ""是成立的。
                txtCode.Text = "";

            }
            else
            {

                // 延时之后的赋值如果是大于1的数字，说明没有回车键，要么手动输入要么非扫码枪按键
                if (!string.IsNullOrEmpty(keyBoardAllSearch.txtCode.Text))
                {
                    _log.Debug("keyBoardAllSearch.txtCode.Text:" + keyBoardAllSearch.txtCode.Text);
                    // Without Enter, a non-empty keyboard search text refreshes the real-time
                    // result list through the same handler.
                    txtCode_TextBoxKeyDown(null,_currentEvent);
                }
            }

        }

        #endregion
        /// <summary>
        /// Disposes the designer's components container, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 属性窗口生成代码
        /// <summary>
        /// Builds the layout into panels the base form provides, and sets KeyPreview and the
        /// KeyDown handler that the scan handling depends on. Grid columns are read-only and not
        /// sortable; goodsid and unitname are hidden, and clmIndx alone has no data binding.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStockBillCreate));
            this.panel1 = new System.Windows.Forms.Panel();
            this.newPosWeighingWidget1 = new belbebex.wpos.App.Components.PosMain.NewPosWeighingWidget();
            this.lblBillTime = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblBillNumber = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblDeliverySupplierName = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroGrid1 = new belbebex.pos.ui.Controls.MetroGrid();
            this.clmIndx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.goodsname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.goodsid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtCode = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.btnSubmit = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSelectBills = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSaveLocal = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnChangeCount = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnDelRow = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnClear = new belbebex.pos.ui.UserControls.BtnEx();
            this.cBaseLoading = new belbebex.pos.ui.UserControls.ControlBase();
            this.lblLoadingDot = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblLoading = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.newFreshPosBottomWeigh1 = new belbebex.wpos.App.Components.PosMain.NewFreshPosBottomWeigh();
            this.pnlFunction = new belbebex.ui.metro.Controls.MetroPanel();
            this.pnlRightBottom = new System.Windows.Forms.Panel();
            this.keyBoardAllSearch = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll();
            this.metroPanel2 = new belbebex.ui.metro.Controls.MetroPanel();
            this.newClassification1 = new belbebex.wpos.App.Components.PosTrade.View.NewClassification();
            this.btnEx1 = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.cbLeft.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).BeginInit();
            this.cBaseLoading.SuspendLayout();
            this.pnlFunction.SuspendLayout();
            this.pnlRightBottom.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.newClassification1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.pnlRightBottom);
            this.pnlBody.Controls.Add(this.pnlFunction);
            this.pnlBody.Location = new System.Drawing.Point(8, 0);
            this.pnlBody.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.pnlBody.Size = new System.Drawing.Size(1008, 619);
            this.pnlBody.Controls.SetChildIndex(this.cbLeft, 0);
            this.pnlBody.Controls.SetChildIndex(this.pnlFunction, 0);
            this.pnlBody.Controls.SetChildIndex(this.splitLine_V1, 0);
            this.pnlBody.Controls.SetChildIndex(this.pnlRightBottom, 0);
            this.pnlBody.Controls.SetChildIndex(this.cbBody, 0);
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.metroPanel2);
            this.cbBody.Controls.Add(this.cBaseLoading);
            this.cbBody.Controls.Add(this.txtCode);
            this.cbBody.Location = new System.Drawing.Point(442, 0);
            this.cbBody.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.cbBody.Size = new System.Drawing.Size(566, 314);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Location = new System.Drawing.Point(432, 0);
            this.splitLine_V1.Size = new System.Drawing.Size(10, 556);
            // 
            // cbLeft
            // 
            this.cbLeft.Controls.Add(this.metroGrid1);
            this.cbLeft.Controls.Add(this.panel1);
            this.cbLeft.Size = new System.Drawing.Size(432, 619);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.newFreshPosBottomWeigh1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTop.Location = new System.Drawing.Point(8, 619);
            this.pnlTop.Size = new System.Drawing.Size(1008, 94);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.newPosWeighingWidget1);
            this.panel1.Controls.Add(this.lblBillTime);
            this.panel1.Controls.Add(this.lblBillNumber);
            this.panel1.Controls.Add(this.lblDeliverySupplierName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(432, 182);
            this.panel1.TabIndex = 18;
            // 
            // newPosWeighingWidget1
            // 
            this.newPosWeighingWidget1.BackColor = System.Drawing.Color.Transparent;
            this.newPosWeighingWidget1.ClearAIGoodsEnabled = true;
            this.newPosWeighingWidget1.ClearAIGoodsEventHandler = null;
            this.newPosWeighingWidget1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newPosWeighingWidget1.EvenWeighingChecked = false;
            this.newPosWeighingWidget1.GetWeightClickedEventHandler = null;
            this.newPosWeighingWidget1.GetWeightEnabled = true;
            this.newPosWeighingWidget1.GoodsCode = null;
            this.newPosWeighingWidget1.GoodsName = null;
            this.newPosWeighingWidget1.Location = new System.Drawing.Point(0, 85);
            this.newPosWeighingWidget1.Margin = new System.Windows.Forms.Padding(0);
            this.newPosWeighingWidget1.Name = "newPosWeighingWidget1";
            this.newPosWeighingWidget1.PeelOffChecked = false;
            this.newPosWeighingWidget1.PeelOffEnabled = true;
            this.newPosWeighingWidget1.Size = new System.Drawing.Size(432, 97);
            this.newPosWeighingWidget1.SkinWeightClickedEventHandler = null;
            this.newPosWeighingWidget1.StableChecked = false;
            this.newPosWeighingWidget1.TabIndex = 22;
            this.newPosWeighingWidget1.TotalAmount = "0.00";
            this.newPosWeighingWidget1.UnitPrice = null;
            this.newPosWeighingWidget1.Weight = "0.00";
            this.newPosWeighingWidget1.ZeroClickedEventHander = null;
            this.newPosWeighingWidget1.ZeroEnabled = true;
            // 
            // lblBillTime
            // 
            this.lblBillTime.AutoSize = true;
            this.lblBillTime.BackColor = System.Drawing.Color.Transparent;
            this.lblBillTime.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblBillTime.FontSize = 12;
            this.lblBillTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lblBillTime.IsBold = false;
            this.lblBillTime.IsThemeTxt = true;
            this.lblBillTime.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblBillTime.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblBillTime.Location = new System.Drawing.Point(17, 14);
            this.lblBillTime.Name = "lblBillTime";
            this.lblBillTime.Size = new System.Drawing.Size(141, 21);
            this.lblBillTime.TabIndex = 2;
            this.lblBillTime.Text = "2021-02-22 10:00";
            this.lblBillTime.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // lblBillNumber
            // 
            this.lblBillNumber.AutoSize = true;
            this.lblBillNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblBillNumber.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblBillNumber.FontSize = 12;
            this.lblBillNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lblBillNumber.IsBold = false;
            this.lblBillNumber.IsThemeTxt = true;
            this.lblBillNumber.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblBillNumber.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblBillNumber.Location = new System.Drawing.Point(208, 14);
            this.lblBillNumber.Name = "lblBillNumber";
            this.lblBillNumber.Size = new System.Drawing.Size(74, 21);
            this.lblBillNumber.TabIndex = 1;
            this.lblBillNumber.Text = "单据号：";
            this.lblBillNumber.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // lblDeliverySupplierName
            // 
            this.lblDeliverySupplierName.AutoSize = true;
            this.lblDeliverySupplierName.BackColor = System.Drawing.Color.Transparent;
            this.lblDeliverySupplierName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblDeliverySupplierName.FontSize = 12;
            this.lblDeliverySupplierName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lblDeliverySupplierName.IsBold = false;
            this.lblDeliverySupplierName.IsThemeTxt = true;
            this.lblDeliverySupplierName.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblDeliverySupplierName.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblDeliverySupplierName.Location = new System.Drawing.Point(17, 50);
            this.lblDeliverySupplierName.Name = "lblDeliverySupplierName";
            this.lblDeliverySupplierName.Size = new System.Drawing.Size(90, 21);
            this.lblDeliverySupplierName.TabIndex = 0;
            this.lblDeliverySupplierName.Text = "配送机构：";
            this.lblDeliverySupplierName.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // metroGrid1
            // 
            this.metroGrid1.AllowUserToAddRows = false;
            this.metroGrid1.AllowUserToResizeColumns = false;
            this.metroGrid1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(33)))), ((int)(((byte)(38)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(135)))), ((int)(((byte)(132)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.LightGray;
            this.metroGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(44)))));
            this.metroGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGrid1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.metroGrid1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.metroGrid1.ColumnHeadersHeight = 40;
            this.metroGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.metroGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmIndx,
            this.goodsname,
            this.price,
            this.quantity,
            this.amount,
            this.goodsid,
            this.unitname});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(41)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(135)))), ((int)(((byte)(132)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.metroGrid1.DefaultCellStyle = dataGridViewCellStyle3;
            this.metroGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroGrid1.EnableHeadersVisualStyles = false;
            this.metroGrid1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroGrid1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metroGrid1.Location = new System.Drawing.Point(0, 182);
            this.metroGrid1.MultiSelect = false;
            this.metroGrid1.Name = "metroGrid1";
            this.metroGrid1.ReadOnly = true;
            this.metroGrid1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.metroGrid1.RowHeadersVisible = false;
            this.metroGrid1.RowHeadersWidth = 10;
            this.metroGrid1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.metroGrid1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.metroGrid1.RowTemplate.Height = 60;
            this.metroGrid1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.metroGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGrid1.Size = new System.Drawing.Size(432, 437);
            this.metroGrid1.TabIndex = 21;
            // 
            // clmIndx
            // 
            this.clmIndx.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.clmIndx.DefaultCellStyle = dataGridViewCellStyle6;
            this.clmIndx.FillWeight = 50F;
            this.clmIndx.HeaderText = "";
            this.clmIndx.Name = "clmIndx";
            this.clmIndx.ReadOnly = true;
            // 
            // goodsname
            // 
            this.goodsname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.goodsname.DataPropertyName = "goodsname";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.goodsname.DefaultCellStyle = dataGridViewCellStyle7;
            this.goodsname.FillWeight = 200F;
            this.goodsname.HeaderText = "商品名称";
            this.goodsname.Name = "goodsname";
            this.goodsname.ReadOnly = true;
            this.goodsname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // price
            // 
            this.price.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.price.DataPropertyName = "pricedisplay";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.price.DefaultCellStyle = dataGridViewCellStyle8;
            this.price.HeaderText = "进价";
            this.price.Name = "price";
            this.price.ReadOnly = true;
            this.price.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // quantity
            // 
            this.quantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.quantity.DataPropertyName = "quantity";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.quantity.DefaultCellStyle = dataGridViewCellStyle9;
            this.quantity.HeaderText = "数量";
            this.quantity.Name = "quantity";
            this.quantity.ReadOnly = true;
            this.quantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // amount
            // 
            this.amount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.amount.DataPropertyName = "amountdisplay";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.amount.DefaultCellStyle = dataGridViewCellStyle10;
            this.amount.HeaderText = "金额";
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            this.amount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // goodsid
            // 
            this.goodsid.DataPropertyName = "goodsid";
            this.goodsid.HeaderText = "商品主键ID";
            this.goodsid.Name = "goodsid";
            this.goodsid.ReadOnly = true;
            this.goodsid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.goodsid.Visible = false;
            // 
            // unitname
            // 
            this.unitname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.unitname.DataPropertyName = "unitname";
            this.unitname.FillWeight = 60F;
            this.unitname.HeaderText = "单位";
            this.unitname.Name = "unitname";
            this.unitname.ReadOnly = true;
            this.unitname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.unitname.Visible = false;
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.Transparent;
            this.txtCode.ConerRadius = 15;
            this.txtCode.DecimalPlaces = 2;
            this.txtCode.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCode.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtCode.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtCode.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtCode.IconText = null;
            this.txtCode.IsAllowShowRect = true;
            this.txtCode.IsGoodSearch = false;
            this.txtCode.IsNegatice = false;
            this.txtCode.IsRadius = true;
            this.txtCode.IsShowIcon = true;
            this.txtCode.IsShowRect = true;
            this.txtCode.IsThemeTxt = true;
            this.txtCode.Location = new System.Drawing.Point(0, 268);
            this.txtCode.MaxLength = 32767;
            this.txtCode.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCode.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtCode.Name = "txtCode";
            this.txtCode.Padding = new System.Windows.Forms.Padding(5);
            this.txtCode.PasswordChar = '\0';
            this.txtCode.PromptColor = System.Drawing.Color.Gray;
            this.txtCode.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCode.PromptText = "";
            this.txtCode.ReadOnly = false;
            this.txtCode.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtCode.RectWidth = 1;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(566, 46);
            this.txtCode.TabIndex = 63;
            this.txtCode.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtCode.TxtContent = "";
            this.txtCode.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtCode.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCode.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSubmit.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.BtnFont = new System.Drawing.Font("微软雅黑", 13F);
            this.btnSubmit.BtnForeColor = System.Drawing.Color.White;
            this.btnSubmit.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Ok;
            this.btnSubmit.BtnText = "提交";
            this.btnSubmit.BtnType = belbebex.pos.ui.themes.BtnType.Confirm;
            this.btnSubmit.ConerRadius = 15;
            this.btnSubmit.CtlName = null;
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSubmit.ImgBtn_TransFillColor = true;
            this.btnSubmit.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSubmit.IsAllowCheckd = false;
            this.btnSubmit.IsAllowShowRect = true;
            this.btnSubmit.IsChecked = false;
            this.btnSubmit.IsChecked_Tips = false;
            this.btnSubmit.IsClickCancel = true;
            this.btnSubmit.IsRadioButton = false;
            this.btnSubmit.IsRadius = true;
            this.btnSubmit.IsShowRect = false;
            this.btnSubmit.IsShowTips = false;
            this.btnSubmit.IsThemeButton = true;
            this.btnSubmit.Location = new System.Drawing.Point(482, 6);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.RadioButtonGroup = "";
            this.btnSubmit.RectColor = System.Drawing.Color.Transparent;
            this.btnSubmit.RectWidth = 1;
            this.btnSubmit.Size = new System.Drawing.Size(90, 55);
            this.btnSubmit.TabIndex = 47;
            this.btnSubmit.TabStop = false;
            this.btnSubmit.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnSubmit.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.TipsForeColor = System.Drawing.Color.White;
            this.btnSubmit.TipsText = "";
            // 
            // btnSelectBills
            // 
            this.btnSelectBills.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectBills.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectBills.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectBills.BackgroundImage")));
            this.btnSelectBills.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelectBills.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSelectBills.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelectBills.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnSelectBills.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSelectBills.BtnText = "选单";
            this.btnSelectBills.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSelectBills.ConerRadius = 15;
            this.btnSelectBills.CtlName = null;
            this.btnSelectBills.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectBills.FillColor = System.Drawing.Color.Transparent;
            this.btnSelectBills.ImgBtn_TransFillColor = true;
            this.btnSelectBills.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelectBills.IsAllowCheckd = false;
            this.btnSelectBills.IsAllowShowRect = true;
            this.btnSelectBills.IsChecked = false;
            this.btnSelectBills.IsChecked_Tips = false;
            this.btnSelectBills.IsClickCancel = true;
            this.btnSelectBills.IsRadioButton = false;
            this.btnSelectBills.IsRadius = true;
            this.btnSelectBills.IsShowRect = false;
            this.btnSelectBills.IsShowTips = false;
            this.btnSelectBills.IsThemeButton = true;
            this.btnSelectBills.Location = new System.Drawing.Point(30, 6);
            this.btnSelectBills.Name = "btnSelectBills";
            this.btnSelectBills.RadioButtonGroup = "";
            this.btnSelectBills.RectColor = System.Drawing.Color.Transparent;
            this.btnSelectBills.RectWidth = 1;
            this.btnSelectBills.Size = new System.Drawing.Size(90, 55);
            this.btnSelectBills.TabIndex = 49;
            this.btnSelectBills.TabStop = false;
            this.btnSelectBills.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnSelectBills.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSelectBills.TipsForeColor = System.Drawing.Color.White;
            this.btnSelectBills.TipsText = "";
            this.btnSelectBills.Visible = false;
            // 
            // btnSaveLocal
            // 
            this.btnSaveLocal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveLocal.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveLocal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSaveLocal.BackgroundImage")));
            this.btnSaveLocal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSaveLocal.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSaveLocal.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSaveLocal.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnSaveLocal.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSaveLocal.BtnText = "暂存";
            this.btnSaveLocal.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSaveLocal.ConerRadius = 15;
            this.btnSaveLocal.CtlName = null;
            this.btnSaveLocal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveLocal.FillColor = System.Drawing.Color.Transparent;
            this.btnSaveLocal.ImgBtn_TransFillColor = true;
            this.btnSaveLocal.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSaveLocal.IsAllowCheckd = false;
            this.btnSaveLocal.IsAllowShowRect = true;
            this.btnSaveLocal.IsChecked = false;
            this.btnSaveLocal.IsChecked_Tips = false;
            this.btnSaveLocal.IsClickCancel = true;
            this.btnSaveLocal.IsRadioButton = false;
            this.btnSaveLocal.IsRadius = true;
            this.btnSaveLocal.IsShowRect = false;
            this.btnSaveLocal.IsShowTips = false;
            this.btnSaveLocal.IsThemeButton = true;
            this.btnSaveLocal.Location = new System.Drawing.Point(390, 6);
            this.btnSaveLocal.Name = "btnSaveLocal";
            this.btnSaveLocal.RadioButtonGroup = "";
            this.btnSaveLocal.RectColor = System.Drawing.Color.Transparent;
            this.btnSaveLocal.RectWidth = 1;
            this.btnSaveLocal.Size = new System.Drawing.Size(90, 55);
            this.btnSaveLocal.TabIndex = 49;
            this.btnSaveLocal.TabStop = false;
            this.btnSaveLocal.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnSaveLocal.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSaveLocal.TipsForeColor = System.Drawing.Color.White;
            this.btnSaveLocal.TipsText = "";
            // 
            // btnChangeCount
            // 
            this.btnChangeCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeCount.BackColor = System.Drawing.Color.Transparent;
            this.btnChangeCount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangeCount.BackgroundImage")));
            this.btnChangeCount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeCount.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChangeCount.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChangeCount.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnChangeCount.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChangeCount.BtnText = "改数";
            this.btnChangeCount.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnChangeCount.ConerRadius = 15;
            this.btnChangeCount.CtlName = null;
            this.btnChangeCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangeCount.FillColor = System.Drawing.Color.Transparent;
            this.btnChangeCount.ImgBtn_TransFillColor = true;
            this.btnChangeCount.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeCount.IsAllowCheckd = false;
            this.btnChangeCount.IsAllowShowRect = true;
            this.btnChangeCount.IsChecked = false;
            this.btnChangeCount.IsChecked_Tips = false;
            this.btnChangeCount.IsClickCancel = true;
            this.btnChangeCount.IsRadioButton = false;
            this.btnChangeCount.IsRadius = true;
            this.btnChangeCount.IsShowRect = false;
            this.btnChangeCount.IsShowTips = false;
            this.btnChangeCount.IsThemeButton = true;
            this.btnChangeCount.Location = new System.Drawing.Point(210, 6);
            this.btnChangeCount.Name = "btnChangeCount";
            this.btnChangeCount.RadioButtonGroup = "";
            this.btnChangeCount.RectColor = System.Drawing.Color.Transparent;
            this.btnChangeCount.RectWidth = 1;
            this.btnChangeCount.Size = new System.Drawing.Size(90, 55);
            this.btnChangeCount.TabIndex = 48;
            this.btnChangeCount.TabStop = false;
            this.btnChangeCount.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnChangeCount.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChangeCount.TipsForeColor = System.Drawing.Color.White;
            this.btnChangeCount.TipsText = "";
            // 
            // btnDelRow
            // 
            this.btnDelRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelRow.BackColor = System.Drawing.Color.Transparent;
            this.btnDelRow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelRow.BackgroundImage")));
            this.btnDelRow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelRow.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnDelRow.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelRow.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnDelRow.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnDelRow.BtnText = "删除";
            this.btnDelRow.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnDelRow.ConerRadius = 15;
            this.btnDelRow.CtlName = null;
            this.btnDelRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelRow.FillColor = System.Drawing.Color.Transparent;
            this.btnDelRow.ImgBtn_TransFillColor = true;
            this.btnDelRow.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelRow.IsAllowCheckd = false;
            this.btnDelRow.IsAllowShowRect = true;
            this.btnDelRow.IsChecked = false;
            this.btnDelRow.IsChecked_Tips = false;
            this.btnDelRow.IsClickCancel = true;
            this.btnDelRow.IsRadioButton = false;
            this.btnDelRow.IsRadius = true;
            this.btnDelRow.IsShowRect = false;
            this.btnDelRow.IsShowTips = false;
            this.btnDelRow.IsThemeButton = true;
            this.btnDelRow.Location = new System.Drawing.Point(300, 6);
            this.btnDelRow.Name = "btnDelRow";
            this.btnDelRow.RadioButtonGroup = "";
            this.btnDelRow.RectColor = System.Drawing.Color.Transparent;
            this.btnDelRow.RectWidth = 1;
            this.btnDelRow.Size = new System.Drawing.Size(90, 55);
            this.btnDelRow.TabIndex = 50;
            this.btnDelRow.TabStop = false;
            this.btnDelRow.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnDelRow.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnDelRow.TipsForeColor = System.Drawing.Color.White;
            this.btnDelRow.TipsText = "";
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClear.BackgroundImage")));
            this.btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClear.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnClear.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnClear.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnClear.BtnText = "清空";
            this.btnClear.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnClear.ConerRadius = 15;
            this.btnClear.CtlName = null;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.FillColor = System.Drawing.Color.Transparent;
            this.btnClear.ImgBtn_TransFillColor = true;
            this.btnClear.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClear.IsAllowCheckd = false;
            this.btnClear.IsAllowShowRect = true;
            this.btnClear.IsChecked = false;
            this.btnClear.IsChecked_Tips = false;
            this.btnClear.IsClickCancel = true;
            this.btnClear.IsRadioButton = false;
            this.btnClear.IsRadius = true;
            this.btnClear.IsShowRect = false;
            this.btnClear.IsShowTips = false;
            this.btnClear.IsThemeButton = true;
            this.btnClear.Location = new System.Drawing.Point(120, 6);
            this.btnClear.Name = "btnClear";
            this.btnClear.RadioButtonGroup = "";
            this.btnClear.RectColor = System.Drawing.Color.Transparent;
            this.btnClear.RectWidth = 1;
            this.btnClear.Size = new System.Drawing.Size(90, 55);
            this.btnClear.TabIndex = 52;
            this.btnClear.TabStop = false;
            this.btnClear.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnClear.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnClear.TipsForeColor = System.Drawing.Color.White;
            this.btnClear.TipsText = "";
            // 
            // cBaseLoading
            // 
            this.cBaseLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cBaseLoading.BackColor = System.Drawing.Color.Transparent;
            this.cBaseLoading.ConerRadius = 15;
            this.cBaseLoading.Controls.Add(this.lblLoadingDot);
            this.cBaseLoading.Controls.Add(this.lblLoading);
            this.cBaseLoading.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(93)))), ((int)(((byte)(106)))));
            this.cBaseLoading.IsAllowShowRect = true;
            this.cBaseLoading.IsRadius = true;
            this.cBaseLoading.IsShowRect = false;
            this.cBaseLoading.Location = new System.Drawing.Point(136, 92);
            this.cBaseLoading.Name = "cBaseLoading";
            this.cBaseLoading.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.cBaseLoading.RectWidth = 1;
            this.cBaseLoading.Size = new System.Drawing.Size(300, 90);
            this.cBaseLoading.TabIndex = 37;
            // 
            // lblLoadingDot
            // 
            this.lblLoadingDot.AutoSize = true;
            this.lblLoadingDot.BackColor = System.Drawing.Color.Transparent;
            this.lblLoadingDot.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.lblLoadingDot.FontSize = 13;
            this.lblLoadingDot.ForeColor = System.Drawing.Color.White;
            this.lblLoadingDot.IsBold = false;
            this.lblLoadingDot.IsThemeTxt = true;
            this.lblLoadingDot.LabelFont = new System.Drawing.Font("微软雅黑", 13F);
            this.lblLoadingDot.LabelType = belbebex.pos.ui.themes.LabelType.Label_4;
            this.lblLoadingDot.Location = new System.Drawing.Point(171, 33);
            this.lblLoadingDot.Name = "lblLoadingDot";
            this.lblLoadingDot.Size = new System.Drawing.Size(22, 24);
            this.lblLoadingDot.TabIndex = 1;
            this.lblLoadingDot.Text = "●";
            this.lblLoadingDot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLoadingDot.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblLoading.FontSize = 15;
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.IsBold = false;
            this.lblLoading.IsThemeTxt = true;
            this.lblLoading.LabelFont = new System.Drawing.Font("微软雅黑", 15F);
            this.lblLoading.LabelType = belbebex.pos.ui.themes.LabelType.Label_4;
            this.lblLoading.Location = new System.Drawing.Point(64, 32);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(112, 27);
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "正在加载中";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLoading.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // newFreshPosBottomWeigh1
            // 
            this.newFreshPosBottomWeigh1.BackColor = System.Drawing.Color.Transparent;
            this.newFreshPosBottomWeigh1.ClearAIGoodsEnabled = true;
            this.newFreshPosBottomWeigh1.ClearAIGoodsEventHandler = null;
            this.newFreshPosBottomWeigh1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newFreshPosBottomWeigh1.EvenWeighingChecked = false;
            this.newFreshPosBottomWeigh1.GetWeightClickedEventHandler = null;
            this.newFreshPosBottomWeigh1.GetWeightEnabled = true;
            this.newFreshPosBottomWeigh1.GoodsCode = null;
            this.newFreshPosBottomWeigh1.GoodsName = "商品名称";
            this.newFreshPosBottomWeigh1.Location = new System.Drawing.Point(0, 4);
            this.newFreshPosBottomWeigh1.Name = "newFreshPosBottomWeigh1";
            this.newFreshPosBottomWeigh1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.newFreshPosBottomWeigh1.PeelOffChecked = false;
            this.newFreshPosBottomWeigh1.PeelOffEnabled = true;
            this.newFreshPosBottomWeigh1.Size = new System.Drawing.Size(1008, 90);
            this.newFreshPosBottomWeigh1.SkinWeightClickedEventHandler = null;
            this.newFreshPosBottomWeigh1.StableChecked = false;
            this.newFreshPosBottomWeigh1.TabIndex = 33;
            this.newFreshPosBottomWeigh1.TotalAmount = "0.00";
            this.newFreshPosBottomWeigh1.UnitPrice = "0.00";
            this.newFreshPosBottomWeigh1.Weight = "0.000";
            this.newFreshPosBottomWeigh1.ZeroClickedEventHander = null;
            this.newFreshPosBottomWeigh1.ZeroEnabled = true;
            // 
            // pnlFunction
            // 
            this.pnlFunction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(38)))), ((int)(((byte)(44)))));
            this.pnlFunction.Controls.Add(this.btnSubmit);
            this.pnlFunction.Controls.Add(this.btnSelectBills);
            this.pnlFunction.Controls.Add(this.btnClear);
            this.pnlFunction.Controls.Add(this.btnSaveLocal);
            this.pnlFunction.Controls.Add(this.btnDelRow);
            this.pnlFunction.Controls.Add(this.btnChangeCount);
            this.pnlFunction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFunction.HorizontalScrollbarBarColor = true;
            this.pnlFunction.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlFunction.HorizontalScrollbarSize = 10;
            this.pnlFunction.Location = new System.Drawing.Point(432, 556);
            this.pnlFunction.Name = "pnlFunction";
            this.pnlFunction.Size = new System.Drawing.Size(576, 63);
            this.pnlFunction.TabIndex = 38;
            this.pnlFunction.UseCustomBackColor = true;
            this.pnlFunction.VerticalScrollbarBarColor = true;
            this.pnlFunction.VerticalScrollbarHighlightOnWheel = false;
            this.pnlFunction.VerticalScrollbarSize = 10;
            // 
            // pnlRightBottom
            // 
            this.pnlRightBottom.Controls.Add(this.keyBoardAllSearch);
            this.pnlRightBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRightBottom.Location = new System.Drawing.Point(442, 314);
            this.pnlRightBottom.Name = "pnlRightBottom";
            this.pnlRightBottom.Size = new System.Drawing.Size(566, 242);
            this.pnlRightBottom.TabIndex = 6;
            this.pnlRightBottom.Visible = false;
            // 
            // keyBoardAllSearch
            // 
            this.keyBoardAllSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(92)))), ((int)(((byte)(111)))));
            this.keyBoardAllSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyBoardAllSearch.ForeColor = System.Drawing.Color.White;
            this.keyBoardAllSearch.IsAllowFoldUp = true;
            this.keyBoardAllSearch.IsSearch = true;
            this.keyBoardAllSearch.LblFoldupEnale = true;
            this.keyBoardAllSearch.Location = new System.Drawing.Point(0, 0);
            this.keyBoardAllSearch.Margin = new System.Windows.Forms.Padding(0);
            this.keyBoardAllSearch.Name = "keyBoardAllSearch";
            this.keyBoardAllSearch.Size = new System.Drawing.Size(566, 242);
            this.keyBoardAllSearch.TabIndex = 11;
            this.keyBoardAllSearch.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.keyBoardAllSearch.UnCodeGoods = "无码商品";
            this.keyBoardAllSearch.Visible = false;
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel2.Controls.Add(this.newClassification1);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(0, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(566, 268);
            this.metroPanel2.TabIndex = 69;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // newClassification1
            // 
            this.newClassification1.BackColor = System.Drawing.Color.Transparent;
            this.newClassification1.CategoriesFirst = null;
            this.newClassification1.CategoriesLast = null;
            this.newClassification1.CategoryShowModeEnum = belbebex.pos.constant.CategoryShowModeEnum.MultiLevel;
            this.newClassification1.ColCountBtnGoods = 5;
            this.newClassification1.ConerRadius = 20;
            this.newClassification1.Controls.Add(this.btnEx1);
            this.newClassification1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newClassification1.FillColor = System.Drawing.Color.Transparent;
            this.newClassification1.FontSize = 14;
            this.newClassification1.Goodses = null;
            this.newClassification1.GoodsSearchModeEnum = belbebex.pos.constant.GoodsSearchModeEnum.Normal;
            this.newClassification1.IsAiMode = false;
            this.newClassification1.IsAllowShowRect = true;
            this.newClassification1.IsRadius = true;
            this.newClassification1.IsShowPageUC = false;
            this.newClassification1.IsShowRect = false;
            this.newClassification1.Location = new System.Drawing.Point(0, 0);
            this.newClassification1.Name = "newClassification1";
            this.newClassification1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.newClassification1.RectWidth = 1;
            this.newClassification1.RowCountBtnGoods = 5;
            this.newClassification1.ShowModeEnum = belbebex.pos.constant.GoodsShowModeEnum.Normal_Img;
            this.newClassification1.Size = new System.Drawing.Size(566, 268);
            this.newClassification1.TabIndex = 9;
            this.newClassification1.UcCreateFromEnum = belbebex.wpos.App.Components.PosTrade.View.UCCreateFromEnum.YHBill;
            // 
            // btnEx1
            // 
            this.btnEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEx1.BackColor = System.Drawing.Color.Transparent;
            this.btnEx1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEx1.BackgroundImage")));
            this.btnEx1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEx1.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnEx1.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEx1.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnEx1.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnEx1.BtnText = "清空";
            this.btnEx1.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnEx1.ConerRadius = 15;
            this.btnEx1.CtlName = null;
            this.btnEx1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEx1.FillColor = System.Drawing.Color.Transparent;
            this.btnEx1.ImgBtn_TransFillColor = true;
            this.btnEx1.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEx1.IsAllowCheckd = false;
            this.btnEx1.IsAllowShowRect = true;
            this.btnEx1.IsChecked = false;
            this.btnEx1.IsChecked_Tips = false;
            this.btnEx1.IsClickCancel = true;
            this.btnEx1.IsRadioButton = false;
            this.btnEx1.IsRadius = true;
            this.btnEx1.IsShowRect = false;
            this.btnEx1.IsShowTips = false;
            this.btnEx1.IsThemeButton = true;
            this.btnEx1.Location = new System.Drawing.Point(262, 297);
            this.btnEx1.Name = "btnEx1";
            this.btnEx1.RadioButtonGroup = "";
            this.btnEx1.RectColor = System.Drawing.Color.Transparent;
            this.btnEx1.RectWidth = 1;
            this.btnEx1.Size = new System.Drawing.Size(90, 55);
            this.btnEx1.TabIndex = 36;
            this.btnEx1.TabStop = false;
            this.btnEx1.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnEx1.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnEx1.TipsForeColor = System.Drawing.Color.White;
            this.btnEx1.TipsText = "";
            // 
            // FrmStockBillCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmStockBillCreate";
            this.ShowInTaskbar = false;
            this.Text = "FrmStockCreate";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmStockBillCreate_KeyDown);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.cbLeft.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).EndInit();
            this.cBaseLoading.ResumeLayout(false);
            this.cBaseLoading.PerformLayout();
            this.pnlFunction.ResumeLayout(false);
            this.pnlRightBottom.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.newClassification1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container for the labels created with it; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private belbebex.pos.ui.Controls.LabelEx lblBillTime;
        private belbebex.pos.ui.Controls.LabelEx lblBillNumber;
        private belbebex.pos.ui.Controls.LabelEx lblDeliverySupplierName;
        /// <summary>
        /// Bound to _bindingList on first use; rows are 60 px high and selection is one full row.
        /// </summary>
        private belbebex.pos.ui.Controls.MetroGrid metroGrid1;
        /// <summary>
        /// Visible from start-up until CloseLoadingDot hides it.
        /// </summary>
        private belbebex.pos.ui.UserControls.ControlBase cBaseLoading;
        /// <summary>
        /// Animated by loadingTimer_Elapsed every 300 ms.
        /// </summary>
        private belbebex.pos.ui.Controls.LabelEx lblLoadingDot;
        private belbebex.pos.ui.Controls.LabelEx lblLoading;
        private belbebex.pos.ui.UserControls.BtnEx btnSubmit;
        private belbebex.pos.ui.UserControls.BtnEx btnSaveLocal;
        private belbebex.pos.ui.UserControls.BtnEx btnDelRow;
        private belbebex.pos.ui.UserControls.BtnEx btnChangeCount;
        private belbebex.pos.ui.UserControls.BtnEx btnClear;
        /// <summary>
        /// Weigh strip used by the Top and Bottom layouts; GetWeight_Click writes to it first when
        /// it is visible.
        /// </summary>
        private belbebex.wpos.App.Components.PosMain.NewFreshPosBottomWeigh newFreshPosBottomWeigh1;
        private belbebex.pos.ui.UserControls.BtnEx btnSelectBills;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmIndx;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodsname;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodsid;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitname;
        /// <summary>
        /// Public code box; hidden while the keyboard panel shows real-time search.
        /// </summary>
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txtCode;
        public belbebex.ui.metro.Controls.MetroPanel pnlFunction;
        private System.Windows.Forms.Panel pnlRightBottom;
        /// <summary>
        /// Public; its own txtCode holds the real-time search text read by txtCode_TextBoxKeyDown
        /// and ProcessScanInput.
        /// </summary>
        public belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll keyBoardAllSearch;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel2;
        /// <summary>
        /// Filled with the goods in range at load, and given real-time or AI result lists while
        /// code entry is open.
        /// </summary>
        private belbebex.wpos.App.Components.PosTrade.View.NewClassification newClassification1;
        private belbebex.pos.ui.UserControls.BtnEx btnEx1;
        /// <summary>
        /// Side weighing widget, shown only in the Model layout.
        /// </summary>
        private belbebex.wpos.App.Components.PosMain.NewPosWeighingWidget newPosWeighingWidget1;

        #region 控件说明
        //       this.posTopView1：顶部控件
        //       this.btnSubmit：按钮-提交
        //       this.btnSelectBills：按钮-选单
        //       this.btnSaveLocal：按钮-暂存
        //       this.btnChangeCount：按钮-改数
        //       this.btnDelRow：按钮-行清
        //       this.btnClear：按钮-清空
        //       this.newClassification1：中间商品大区域(普通，组合，数量，称重，AI)
        //       this.newPosWeighingWidget1：右侧称重小区域
        //       this.newFreshPosBottomWeigh1：底部称重小区域
        //       this.metroGrid1：购物清单商品信息
        //       this.txtCode 底部条码录入区域
        #endregion
    }
}
