/*
 * Runs the order list screen: a worker thread pages the last two days of orders from the server,
 * and the results are handed to NewOrderMainController, which fills the two grids and the detail
 * labels. SetInit must run before BindEvent, because BindEvent calls into the controller that
 * SetInit creates. LoadData is the central path. It starts a thread that reads the branch takeout
 * status, handles auto-print or refund and voice alerts on the calling thread, then starts a
 * second thread that downloads orders and sends them back to the UI through InvokeAndClose. The
 * refresh button, the batch-complete continuation and the write-off dialog all end in LoadData.
 * _isCanClose keeps refreshes from starting while an order download is running.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosOrder;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.POS.PosOrder.Controller;
using belbebex.wpos.App.POS.POSMain.Controller;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.Handlers;
using belbebex.core.diagnostics;
using belbebex.pos.utils;
using System.Threading.Tasks;
using System.Threading;
using System.Xml.Linq;
using belbebex.pos.ui.Forms;
using belbebex.core.extension;
using System.IO;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using Convert = System.Convert;
using belbebex.wpos.App.Components.PosWeb.Util.PosOrder;

namespace belbebex.wpos.App.POS.PosOrder
{
    public partial class NewOrderMain : BaseUC
    {
        /// <summary>
        /// Starts false and is set true only in the finally of LoadData's order thread, so Refresh
        /// is ignored until the first download has finished.
        /// </summary>
        private bool _isCanClose = false;
        public NewOrderMainController _orderMainController;
        public PosOrderBc _posOrderBc;
        /// <summary>
        /// Rebuilt by GetPosOrderList(0) on the worker thread and read afterwards inside the
        /// InvokeAndClose callback.
        /// </summary>
        private List<PosOrderInfo> tempOrderInfos;
        /// <summary>
        /// Receives, through the ref argument of ConvertToPosOrder, the total row count the server
        /// reports; it controls paging and is copied into the controller.
        /// </summary>
        private int nTotal = 0;
        /// <summary>
        /// Chooses which takeout API the toggle button calls. It is set by the branch status thread
        /// and again by each successful toggle.
        /// </summary>
        private bool _isWebOrder = true;             //是否能接外卖单
        /// <summary>
        /// Overwritten in LoadData from the page-size combo before any download, so the 100 here is
        /// never used to fetch.
        /// </summary>
        private int nCurrPageCount = 100;            //每页分页数量
        private readonly OrderAutoPrint orderAutoPrint = new OrderAutoPrint();
        private NewPosMainChooseController _posMainChooseController { get; set; }
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(NewOrderMain));
        /// <summary>
        /// The combo items replace those of NewPaging, and the text "20" matches the designer
        /// PageSize. CheckForIllegalCrossThreadCalls is static, so every control in the process now
        /// throws on access from a non-UI thread; the worker threads below therefore go through
        /// InvokeAndClose.
        /// </summary>
        public NewOrderMain(NewPosMainChooseController posMainChooseController)
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = true;
            this.newPaging1.cobCurrPageCount.Items.Clear();
            this.newPaging1.cobCurrPageCount.Items.AddRange(new object[] { 10, 20, 50, 100, 200, 500 });
            this.newPaging1.cobCurrPageCount.Text = "20";
            _posMainChooseController = posMainChooseController;
        }

        /// <summary>
        /// Creates a new PosOrderBc and a new controller on each call, passing it the designer
        /// controls it drives. Columns[3] is the Time column (id, OrderNo, From, Time); it and the
        /// customer label are retitled when Business is "5". The page is reset to 1.
        /// </summary>
        public void SetInit()
        {
            _posOrderBc = new PosOrderBc();
            this.metroGrid1.Rows.Clear();
            this.metroGrid1.DataSource = null;
            if (CurrUserLogin.Business == "5")
            {
                metroGrid1.Columns[3].HeaderText = "购买时间";
                labname.Text = "顾客：                               电话：";
            }
            this.newPaging1.CurrPage = 1;
            _orderMainController = new NewOrderMainController(this.metroGrid1, this.metroGrid2, this.btnConfirm, this.btnjujue, this.btnpeisong, this.labname, this.labaddress, this.labAR, this.labRemarks, _posOrderBc, this.labPrompt, newPaging1, this.btnAll, this.btnChuda, labDiscount, labDeliveryfee, labPackage, labDeliverystatus, labDeliverTime, this.pnlDelivery, this.panDelivertstaus, this.pnlPackage, this.labCreateTime);
            // Controller click wiring happens here. Event binding that depends on this controller
            // is done separately in BindEvent.
            _orderMainController.SetConClick();
        }

        protected override void SetTheme()
        {
            base.SetTheme();
            // Runs only for the non-default WhiteTheme. The header style is also used for
            // alternating rows.
            if (!themeInfo.IsDefaultTheme && themeInfo.ThemeColor == "WhiteTheme")
            {
                this.metroGrid1.BackgroundColor = themeInfo.BackcolorGrid;
                this.metroGrid1.RowHeadersDefaultCellStyle = null;
                this.metroGrid2.BackgroundColor = themeInfo.BackcolorGrid;
                this.metroGrid2.RowHeadersDefaultCellStyle = null;

                this.metroGrid1.DefaultCellStyle = themeInfo.DefaultCellStyle;
                this.metroGrid2.DefaultCellStyle = themeInfo.DefaultCellStyle;

                this.metroGrid1.ColumnHeadersDefaultCellStyle = themeInfo.HeaderDefaultCellStyle;
                this.metroGrid1.AlternatingRowsDefaultCellStyle = themeInfo.HeaderDefaultCellStyle;
                this.metroGrid2.ColumnHeadersDefaultCellStyle = themeInfo.HeaderDefaultCellStyle;
                this.metroGrid2.AlternatingRowsDefaultCellStyle = themeInfo.HeaderDefaultCellStyle;


                txtLookUp.IconForeColor = Color.FromArgb(36, 116, 255);
                // Each top-panel button loses 10 px in width and height and moves down 5 px, so it
                // stays centred: 90x59 at y=6 becomes 80x49 at y=11.
                var btnList = pnlTop.Controls.OfType<BtnEx>();
                foreach (Control control in btnList)
                {
                    control.Size = new Size(control.Size.Width - 10, control.Size.Height - 10);
                    control.Top += 5;
                    control.Margin = new Padding(10, 0, 0, 0);
                }
            }
        }
        /// <summary>
        /// 绑定事件
        /// </summary>
        public void BindEvent()
        {
            // The designer already subscribes btn_Refresh_Click once. Removing before adding
            // leaves exactly one subscription per handler, however many times BindEvent runs;
            // removing a handler that is not attached does nothing.
            this.btnRefresh.BtnClick -= btn_Refresh_Click;
            btnGetWebOrder.BtnClick -= btnGetWebOrder_Click;
            txtLookUp.IconClick -= btnSearch_Click;
            txtLookUp.TextBoxKeyDown -= txtLookUp_KeyDown;
            btnBatchCompletion.BtnClick -= btnBatchCompletion_Click;

            this.btnRefresh.BtnClick += btn_Refresh_Click;
            btnGetWebOrder.BtnClick += btnGetWebOrder_Click;
            txtLookUp.IconClick += btnSearch_Click;
            txtLookUp.TextBoxKeyDown += txtLookUp_KeyDown;
            btnBatchCompletion.BtnClick += btnBatchCompletion_Click;
            // Requires SetInit to have run first, otherwise _orderMainController is null.
            this._orderMainController.BindEvent();
            // On wide screens the search box grows from 117 to 184 px and three buttons shift 30
            // px left; for example, btnRefresh moves from x=222 to 192.
            if (this.Width > 1024)
            {
                this.txtLookUp.Width = 184;
                this.btnBatchCompletion.Width = 85;
                this.btnBatchCompletion.Location = new Point(this.btnBatchCompletion.Location.X - 30, this.btnBatchCompletion.Location.Y);
                this.btnRefresh.Location = new Point(this.btnRefresh.Location.X - 30, this.btnRefresh.Location.Y);
                this.btnBillWriteOff.Location = new Point(this.btnBillWriteOff.Location.X - 30, this.btnBillWriteOff.Location.Y);
            }
        }

        private void NewOrderMain_Load(object sender, EventArgs e)
        {
            this.ActiveControl = this.txtLookUp;
        }
        protected override void OnLoad(EventArgs e)
        {
            // Assigning each CtlName to itself reruns the BtnEx setter with its current value. The
            // same idiom follows every toggle text change and appears in RefreshShortKey. These
            // names match the hot-key names checked in OnShortCutKeyDown.
            RefreshButtonCtlName(this.btnRefresh, this.btnBatchCompletion, this.btnGetWebOrder);
            base.OnLoad(e);
        }
        private void RefreshButtonCtlName(params BtnEx[] btns)
        {
            for (int i = 0; i < btns.Length; i++)
            {
                btns[i].CtlName = btns[i].CtlName;
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadData()
        {
            // Without the cloud connection, nothing loads and the grids keep their previous
            // contents.
            if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect == false)
            {
                return;
            }

            // Fetches page 1 of up to 5000 Branch rows, but only the first row's takeoutstatus is
            // read: 1 gives 已开启, any other value gives 已关闭. An empty list throws on [0], which is
            // caught and logged, so the button is left unchanged.
            new Thread(() =>
            {
                _log.DebugFormat("Thread start: '{0}'", "PagingDownloadTableData Branch");
                try
                {
                    var responseBody = DowloadBaseData.PagingDownloadTableData("Branch", true, 1, 5000, null);
                    if (responseBody != null)
                    {
                        var listBranch = responseBody.ConvertAll(s => (Branch)s);
                        if (listBranch[0].takeoutstatus == 1)
                        {
                            _isWebOrder = true;
                            // The button is updated through InvokeAndClose rather than from this
                            // worker thread, which the cross-thread check set in the constructor
                            // would reject.
                            this.InvokeAndClose(() =>
                            {
                                btnGetWebOrder.Text = "已开启";
                                btnGetWebOrder.CtlName = btnGetWebOrder.CtlName;
                            });
                        }
                        else
                        {
                            _isWebOrder = false;
                            this.InvokeAndClose(() =>
                            {
                                btnGetWebOrder.Text = "已关闭";
                                btnGetWebOrder.CtlName = btnGetWebOrder.CtlName;
                            });
                        }
                    }
                }
                catch (Exception exception)
                {
                    _log.Error("页面订单开启状态刷新", exception);
                }
                _log.DebugFormat("Thread end: '{0}'", "PagingDownloadTableData Branch");
            })
            { IsBackground = true }.Start();


            //获取每页分页数量
            if (newPaging1.cobCurrPageCount.SelectedItem == null)
            {
                // With no selected item, the page size falls back to 20, the same value the
                // constructor shows.
                nCurrPageCount = 20;
            }
            else
            {
                nCurrPageCount = Convert.ToInt32(newPaging1.cobCurrPageCount.SelectedItem.ToString());
            }

            List<PosOrderInfo> newOrderInfos = new List<PosOrderInfo>();
            // CanContinueReceiveAppOrder works as a busy flag. It is cleared before SetInit and
            // restored in the finally block even if SetInit throws, so callers that check it skip
            // overlapping runs.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPrint == 1 && CurrUserLogin.CurrReadAllOpt.CanContinueReceiveAppOrder)
            {
                CurrUserLogin.CurrReadAllOpt.CanContinueReceiveAppOrder = false;
                try
                {
                    _log.Info("订单页面接单：");
                    orderAutoPrint.SetInit(ref newOrderInfos, false, _posMainChooseController);
                }
                catch (Exception exception)
                {
                    _log.Error("AutoPrintOrder", exception);
                }
                finally
                {
                    CurrUserLogin.CurrReadAllOpt.CanContinueReceiveAppOrder = true;
                }
            }
            else
            {
                //退款订单是否打印
                bool isFirst = false;
                // A null Timestamp marks a first run, and refund printing is skipped on that run.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Timestamp == null)
                {
                    isFirst = true;
                }

                List<PosOrderInfo> newPosOrderList = orderAutoPrint.GetNewPosOrderList();
               //查询外卖订单是否完成
               List<PosOrderInfo> newOrderInfoFinished = newPosOrderList.FindAll(x => x.orderstatus == 1).ToList();
               if (newOrderInfoFinished != null && newOrderInfoFinished.Count > 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType > 0)
                {
                    orderAutoPrint.UpdateTTSTimes(newOrderInfoFinished);
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType > 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_WaiMaiOrder)
                {
                    orderAutoPrint.UpdateDeliveryCapacityShortage(newPosOrderList, _posMainChooseController);
                    orderAutoPrint.UpdateLowincomOrderCnt(newPosOrderList, _posMainChooseController);
                    // The repeat counts were stored by ResetTTSTimes during an earlier load, so
                    // the voice plays according to the previous download's counts.
                    TtsUtil.PlayVoiceTimes(Directory.GetCurrentDirectory() + "/Data/Sounds/饿了么运力不足.MP3", CurrUserLogin.CurrReadAllOpt.PosOptPrm.TTSDeliveryCapacityShortageTimes, 4);
                    TtsUtil.PlayVoiceTimes(Directory.GetCurrentDirectory() + "/Data/Sounds/低实收外卖订单.MP3", CurrUserLogin.CurrReadAllOpt.PosOptPrm.LowIncomeOrderTimes, 4);
                }

                // Selects orders whose ordermode is one of the listed values, with orderstatus 10
                // and paystatus 2 or 3. They are passed to handleRefundOrder only when this is not
                // a first run.
                List<PosOrderInfo> needPrintOrderInfo = newPosOrderList.FindAll(p => (p.ordermode == 6 || p.ordermode == 7 || p.ordermode == 14 || p.ordermode == 14) && p.orderstatus == 10 && (p.paystatus == 2 || p.paystatus == 3));
                //退款订单是否打印验证
                if (isFirst == false)
                { 
                  if (needPrintOrderInfo.Count > 0)
                  {
                   orderAutoPrint.handleRefundOrder(needPrintOrderInfo);
                  }
                }
            }

            // Clears _isCanClose for the whole download and sets it again in finally, even if the
            // download fails, so refresh is blocked only while this thread runs.
            new Thread(() =>
            {
                _log.DebugFormat("Thread start: '{0}'", "GetPosOrderList");
                _isCanClose = false;
                try
                {
                _log.Info("订单页面获取所有单据");
                GetPosOrderList(0);
                if (tempOrderInfos.Count > 0)
                {
                    // Orders are published newest createat first into CurrUserLogin.PosOrderInfos,
                    // and the controller receives the server total, before ShowResult runs.
                    this.InvokeAndClose(() =>
                    {
                        this.labPrompt.Visible = false;
                        this.metroGrid2.Visible = true;
                        CurrUserLogin.PosOrderInfos =
                            tempOrderInfos.OrderByDescending(p => p.createat).ToList();
                        _orderMainController.nTotal = nTotal;
                        //重新获取订单数量
                        _orderMainController.ShowResult();
                    });
                }
                else
                {
                    // An empty result shows the prompt over the whole detail panel and hides the
                    // detail grid and the confirm, reject and delivery buttons.
                    this.InvokeAndClose(() =>
                    {
                        this.labPrompt.Visible = true;
                        this.metroGrid2.Visible = false;
                        labPrompt.Dock = DockStyle.Fill;
                        this.btnConfirm.Visible = false;
                        this.btnjujue.Visible = false;
                        this.btnpeisong.Visible = false;
                    });
                }
                }
                catch (Exception ex)
                {
                    _log.Error("GetPosOrderList", ex);
                }
                finally
                {
                    _isCanClose = true;
                }
                _log.DebugFormat("Thread end: '{0}'", "GetPosOrderList");
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// 获取单据
        /// </summary>
        /// <param name="i"></param>
        private void GetPosOrderList(int i)
        {
            //递归查询，并存在List中
            //1:重置列表
            if (i == 0)
            {
                // Only the top-level call, with i of 0, resets the list. Recursive calls append to
                // it.
                tempOrderInfos = new List<PosOrderInfo>();
            }

            // i counts pages already fetched, so after the increment it is the 1-based page to
            // request from the window that starts two days ago.
            i++;
            //2：组装List
            List<PosOrderInfo> posOrders = DownloadPosOrder.ConvertToPosOrder(PosApi.DownloadOrder(DateTime.Now.AddDays(-2), DateTime.Now,
                i, nCurrPageCount.ToString(), true, ""), ref nTotal);
            // Fetching continues only while the server total exceeds the page size and the last
            // page came back full. With a page size of 20 and a total of 45, pages return 20, 20
            // and 5 rows, and recursion stops after the third page. With a total of exactly 20, 20
            // > 20 is false, so one page is fetched.
            if (posOrders.Count > 0)
            {
                tempOrderInfos.AddRange(posOrders);
            }

            //3: 判断大小
            if (nTotal > nCurrPageCount && posOrders.Count == nCurrPageCount)
            {
                GetPosOrderList(i);
            }
            // Runs once per recursion level as the calls unwind. Every call sees the complete
            // list, so the stored counts cover all pages.
            ResetTTSTimes(tempOrderInfos);
        }



        /// <summary>
        /// Stores three counts from the choose controller into PosOptPrm. LoadData later uses them
        /// as the voice repeat counts. A null list leaves the previous counts in place.
        /// </summary>
        private void ResetTTSTimes(List<PosOrderInfo> tempOrderInfos)
        {
            if (tempOrderInfos == null)
                return;
            int TTSTimes = _posMainChooseController.GetTTsTimesCntFromList(tempOrderInfos);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.TTSTimes = TTSTimes;
            //饿了么：运力不足
            TTSTimes = _posMainChooseController.GetElmDeliveryCapacityShortageCnt(tempOrderInfos);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.TTSDeliveryCapacityShortageTimes = TTSTimes;

            TTSTimes = _posMainChooseController.GetLowIncomOrderCnt(tempOrderInfos);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.LowIncomeOrderTimes = TTSTimes;
        }

        private void btnBatchCompletion_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击批量完成");
                // The API call runs on a task, away from the UI thread. The outer try covers only
                // the synchronous part.
                if (FrmHelper.ShowCancelOkDialog(this.FindForm(), "确定将所有未完成订单修改为已完成状态？") == DialogResult.OK)
                {
                    Task.Factory.StartNew(() =>
                    {
                        var oregion = JsonUtil.JsonToJObject(PosApi.BatchCompletion());
                        // On SUCCESS, a non-zero successNum yields "批量完成：N条数据", and "0" yields the
                        // server's message. On failure, the text comes from "Message", falling
                        // back to "message".
                        if ("SUCCESS".Equals((String)oregion["result"]))
                        {
                            var successNum = (String)oregion["data"]["successNum"];
                            var message = (String)oregion["data"]["message"];
                            if (successNum != "0")
                            {
                                return "批量完成：" + successNum + "条数据";
                            }

                            return message;
                        }

                        var msg = (String)oregion["Message"];
                        if (String.IsNullOrEmpty(msg))
                        {
                            msg = (String)oregion["message"];
                        }

                        return msg;
                    }).ContinueWith(x =>
                    {
                        // This continuation runs on the UI context captured here. It shows any
                        // non-empty text and then always reloads.
                        if (!String.IsNullOrEmpty(x.Result))
                        {
                            WindowsControl.ShowTextWindows(this.FindForm(), x.Result);
                        }

                        LoadData();
                    }, TaskScheduler.FromCurrentSynchronizationContext()).LogExceptions();
                }
            }
            catch (Exception exception)
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "操作失败，请重试！");
                _log.Error("btnBatchCompletion_Click", exception);
            }
        }

        private void btnGetWebOrder_Click(object sender, EventArgs e)
        {
            // While _isWebOrder is true, this calls PosApi.TakeoutEnable and on SUCCESS sets the
            // flag false with text 已关闭. Otherwise it calls TakeoutDisenable and sets the flag back
            // to true. A non-SUCCESS reply changes nothing and shows no message.
            if (_isWebOrder)
            {
                new Thread(() =>
                {
                    _log.DebugFormat("Thread start: '{0}'", "TakeoutEnable");
                    try
                    {
                    var oregion = JsonUtil.JsonToJObject(PosApi.TakeoutEnable());
                    if ("SUCCESS".Equals((String)oregion["result"]))
                    {
                        _isWebOrder = false;
                        this.InvokeAndClose(() =>
                        {
                            btnGetWebOrder.Text = "已关闭";
                            btnGetWebOrder.CtlName = btnGetWebOrder.CtlName;
                        });
                    }
                    }
                    catch (Exception ex)
                    {
                        _log.Error("TakeoutEnable", ex);
                    }
                    _log.DebugFormat("Thread end: '{0}'", "TakeoutEnable");
                })
                { IsBackground = true }.Start();
            }
            else
            {
                new Thread(() =>
                {
                    _log.DebugFormat("Thread start: '{0}'", "TakeoutDisable");
                    try
                    {
                    var oregion = JsonUtil.JsonToJObject(PosApi.TakeoutDisenable());
                    if ("SUCCESS".Equals((String)oregion["result"]))
                    {
                        _isWebOrder = true;
                        this.InvokeAndClose(() =>
                        {
                            btnGetWebOrder.Text = "已开启";
                            btnGetWebOrder.CtlName = btnGetWebOrder.CtlName;
                        });
                    }
                    }
                    catch (Exception ex)
                    {
                        _log.Error("TakeoutDisable", ex);
                    }
                    _log.DebugFormat("Thread end: '{0}'", "TakeoutDisable");
                })
                { IsBackground = true }.Start();
            }
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the controller search is shown in a modal dialog and logged,
                // not rethrown.
                _orderMainController.ShowResult(this.txtLookUp.Text);
            }
            catch (Exception exception)
            {
                string msg = "搜索失败，请检查当前网络配置后，重启软件！";
                FrmNewConfirmDialog errorDialog = new FrmNewConfirmDialog(true, true, false);
                errorDialog.SetInit(msg, false, false);
                errorDialog.ShowDialog(this.FindForm());
                _log.Error("当前产生异常", exception);
            }
        }

        private void txtLookUp_KeyDown(object sender, KeyEventArgs e)
        {
            // Return starts a search, and every key, Return included, then goes through shortcut
            // handling.
            if (e.KeyCode == Keys.Return)
            {
                _orderMainController.ShowResult(this.txtLookUp.Text);
            }

            OnShortCutKeyDown(e);
        }
        protected void OnShortCutKeyDown(KeyEventArgs e)
        {
            // Shortcuts work only when UseQuickKey is on. A key already handled, or one that
            // HotKeyHandler.Invoke consumes, stops here.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.UseQuickKey)
            {
                return;
            }
            if (e.Handled || HotKeyHandler.Invoke(e, true))
            {
                return;
            }

            // Each name matches the CtlName of a designer button. The handlers are called with
            // null arguments, which none of them read.
            if (HotKeyHandler.VerifyKey(e, "ShuaXin"))
            {
                e.Handled = true;
                this.btn_Refresh_Click(null, null);
            }
            else if (HotKeyHandler.VerifyKey(e, "PiLiangWanCheng"))
            {
                e.Handled = true;
                this.btnBatchCompletion_Click(null, null);
            }
            else if (HotKeyHandler.VerifyKey(e, "JieShouDingDan"))
            {
                e.Handled = true;
                this.btnGetWebOrder_Click(null, null);
            }
            else if (HotKeyHandler.VerifyKey(e, "BillWriteOff"))
            {
                e.Handled = true;
                this.btnBillWriteOff_BtnClick(null, null);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                // ORs the flag 0x02000000 into the extended window style, so every window handle
                // this control creates carries it.
                handleParam.ExStyle |= 0x02000000;
                return handleParam;
            }
        }

        void btn_Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Info("页面刷新");
                // The refresh is dropped while an order download is running, or before the first
                // one has finished.
                if (_isCanClose == false)
                {
                    return;
                }

                this.LoadData();
            }
            catch (Exception exception)
            {
                _log.Error("页面刷新产生错误", exception);
            }
        }

        private void btnBillWriteOff_BtnClick(object sender, EventArgs e)
        {
            using (var frmwriteoff = new FrmBillWriteOff())
            {
                // The reload waits until the modal write-off dialog closes; the using block
                // disposes the form afterwards.
                frmwriteoff.ShowDialog(this.FindForm());
                this.btn_Refresh_Click(null, null);
            }
        }

        public void RefreshShortKey()
        {
            // Reruns the CtlName setter on every BtnEx in the top panel, including the hidden
            // ones.
            var list = this.pnlTop.Controls.OfType<BtnEx>().ToList();
            foreach (var btnCtl in list)
            {
                btnCtl.CtlName = btnCtl.CtlName;
            }
        }
    }
}
