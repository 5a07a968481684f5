/*
 * Runs a form for creating or editing an in-storage bill whose grid rows mirror
 * `_viewModel.BillModel.GoodsDetails`, one row per detail, matched by goodsid. Load binds the
 * handlers, sets the title and calls InitSth. InitSth loads goods on a worker task, then shows the
 * bill and sets up weighing on the UI thread. Grid edits, the count dialog and row deletion write
 * through to the detail list, which submit, review and local save then send to `InStorageService`.
 * `CurrCache.Goodses` is swapped while the form is open and put back when it closes, so every
 * close path must go through FrmInStorageCreate_FormClosing.
 */
using log4net;
using belbebex.core.@extension;
using belbebex.core.diagnostics;
using belbebex.pos.@extension;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.ComSerialPort;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.wpos.App.Components.PosStock.Services;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.Service.melnolia.Cache;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace belbebex.wpos.App.POS.PosStock.FrmInStorageBill
{
    public partial class FrmInStorageCreate : BaseForm
    {
        /// <summary>
        /// One logger shared by all instances of the form, used for both click tracing and caught
        /// exceptions.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmInStorageCreate));
        /// <summary>备份要货上下限支持商品数量的基础信息</summary>
        private List<Item> _backupGoodsList;

        /// <summary>
        /// 数据业务类
        /// </summary>
        private InStorageService _service;

        /// <summary>
        /// 传参对象
        /// </summary>
        private CreateViewModel _viewModel;

        /// <summary>
        /// 远程请求
        /// </summary>
        private RequestIndexModel _requestModel;

        /// <summary>
        /// 收货称重计时
        /// </summary>
        private Timer receivingWeighTimer;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmInStorageCreate(
            CreateViewModel viewModel)
        {
            // The designer must run first, because every statement below and every handler relies
            // on its controls.
            InitializeComponent();
            // This static Control setting makes control access from a non-UI thread raise an
            // exception. Any code that runs on the worker task or the timer must marshal to the UI
            // thread before touching controls.
            CheckForIllegalCrossThreadCalls = true;
            this._viewModel = viewModel;
            this._requestModel = new RequestIndexModel();
            this._service = InStorageService.GetInstance();

            // Handlers are bound in the Load event rather than here, so the form's handle and the
            // inherited `posTopView1` exist before any event can fire.
            this.Load += FrmInStorageCreate_Load;
            this.FormClosing += FrmInStorageCreate_FormClosing;
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void SetBindEvent()
        {
            //绑定事件
            btnSelectBill.BtnClick += btnSelectBill_BtnClick;
            // Each button sends its BtnClick event to a click handler in the region below.
            btnDelRow.BtnClick += btnDelRow_BtnClick;
            btnChangeCount.BtnClick += btnChangeCount_BtnClick;
            btnSaveLocal.BtnClick += btnSaveLocal_BtnClick;
            btnSubmit.BtnClick += btnSubmit_BtnClick;
            this.posTopView1.btnReturn.Click += btnReturn_Click;
            this.metroGrid1.CellClick += metroGrid1_CellClick;
            this.metroGrid1.CellValidating += metroGrid1_CellValidating;
            // The weighing bar takes plain delegates instead of events, so assigning here replaces
            // any handler set earlier.
            this.newFreshPosBottomWeigh1.GetWeightClickedEventHandler = btnGetWeight_Click;
            this.newFreshPosBottomWeigh1.SkinWeightClickedEventHandler = btnSkinWeight_Click;
            this.newFreshPosBottomWeigh1.ZeroClickedEventHander = btnZero_Click;
            // Column 0 (clmIndx) has no bound data, so its number is worked out at paint time. Row
            // index 0 shows 1, and after a row is deleted the rows below are renumbered on their
            // own.
            this.metroGrid1.CellFormatting += (sender, e) =>
            {
                if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                {
                    e.Value = e.RowIndex + 1;
                }

            };
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void InitSth()
        {
            // The work runs on a pool thread, so the service and cache calls do not block the UI
            // while it is loading.
            TaskEx.LogExceptions(Task.Factory.StartNew(() =>
            {
                // A new bill gets its number from the service; any other bill keeps its loaded
                // code and hides the bill-selection button.
                if (_viewModel.IsCreate)//创建新单据
                {
                    _viewModel.BillModel.Bill.code = _service.GetNextBillNumber(7);
                }
                else if (btnSelectBill.InvokeRequired)
                {//查看单据或编辑
                    // Inside the task `InvokeRequired` is normally true, so hiding the button is
                    // marshalled to the UI thread. The else branch covers the case where the task
                    // happens to run on the UI thread.
                    btnSelectBill.InvokeAndClose(new Action(() => btnSelectBill.Visible = false));
                }
                else
                {
                    btnSelectBill.Visible = false;
                }

                _viewModel.GoodsList = _service.GetGoodsInStore();
                // This keeps the current cache list so FrmInStorageCreate_FormClosing can restore
                // it once this form's in-range goods caching is done.
                this._backupGoodsList = CurrCache.Goodses;
                return CurrCache.CachingGoodsInRange(_viewModel.GoodsList);
            }).ContinueWith(x =>
            {
                // The continuation runs on the synchronization context captured when InitSth is
                // called from Load, so the UI thread updates the labels. It runs even after a
                // fault, so the bill header still shows when the goods load fails.
                if (x.IsFaulted)
                {
                    _log.Error(x.ToString());
                }
                ShowBillInfo();
                SetWeightVisible();
            }, TaskScheduler.FromCurrentSynchronizationContext()));
        }
        /// <summary>
        /// With WeighingArea equal to 2 the weighing bar is removed and the bottom panel shrinks by
        /// 100 pixels, close to the bar's 106-pixel height. Any other value starts the polling
        /// timer instead.
        /// </summary>
        private void SetWeightVisible()
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea == 2)
            {
                newFreshPosBottomWeigh1.Visible = false;
                pnlTop.Height = pnlTop.Height - 100;
            }
            else
            {
                // A 100 ms auto-reset timer raises Elapsed on pool threads and calls
                // btnGetWeight_Click about ten times a second until FormClosing stops it.
                receivingWeighTimer = new Timer(100);
                receivingWeighTimer.Enabled = true;
                receivingWeighTimer.AutoReset = true;
                receivingWeighTimer.Elapsed += btnGetWeight_Click;
                receivingWeighTimer.Start();
            }
        }
        /// <summary>
        /// 显示单据信息
        /// </summary>
        private void ShowBillInfo()
        {
            // The code is appended to the label's designer prefix, so this method must run only
            // once per form, as it does from the InitSth continuation.
            this.lblBillNumber.Text += _viewModel.BillModel.Bill.code;
            // This replaces the designer's placeholder time text with the bill's creation time, to
            // the minute.
            this.lblBillTime.Text = _viewModel.BillModel.Bill.createtime.ToString("yyyy-MM-dd HH:mm");
            this.lblDeliverBranchName.Text += _viewModel.BillModel.Bill.deliverybranchname;

            // Existing and copied bills already carry details, so they are shown now. A new bill
            // stays empty until btnSelectBill_BtnClick fills it.
            if (!_viewModel.IsCreate || _viewModel.IsCopy)//非创建新单据
            {
                if (_viewModel.BillModel.GoodsDetails.Count > 0)
                {
                    this.ShowBillDetails();
                }
            }
        }

        /// <summary>
        /// Only the white theme swaps the grid's colours and styles. The theme's header style is
        /// also used for alternating rows, and the row-header style is cleared.
        /// </summary>
        protected override void SetTheme()
        {
            base.SetTheme();
            if (themeInfo.ThemeColor == "WhiteTheme")
            {
                metroGrid1.BackgroundColor = themeInfo.BackcolorGrid;
                metroGrid1.RowHeadersDefaultCellStyle = null;
                this.metroGrid1.DefaultCellStyle = this.themeInfo.DefaultCellStyle;
                this.metroGrid1.DefaultCellStyle = this.themeInfo.DefaultCellStyle;
                this.metroGrid1.ColumnHeadersDefaultCellStyle = this.themeInfo.HeaderDefaultCellStyle;
                this.metroGrid1.AlternatingRowsDefaultCellStyle = this.themeInfo.HeaderDefaultCellStyle;
            }
        }
        #region Event
        /// <summary>
        /// Events are bound before InitSth starts, so the grid handlers are in place before its
        /// continuation fills the rows.
        /// </summary>
        public void FrmInStorageCreate_Load(object sender, EventArgs e)
        {
            //绑定事件
            this.SetBindEvent();
            //设置标题栏
            if (_viewModel.IsCreate)
            {
                // The title reads new only for IsCreate. Copies also count as creates here, so
                // they show the new title.
                this.posTopView1.toptitle.Text = "入库单-新增";
            }
            else
            {
                this.posTopView1.toptitle.Text = "入库单-编辑";
            }
            this.posTopView1.btnReturn.BackgroundImage = Properties.Resources.新版报表返回;
            this.posTopView1.btnReturn.BackgroundImageDown = this.posTopView1.btnReturn.BackgroundImageUp = Properties.Resources.新版报表返回;
            // The return button's images are set first, then the other top-bar controls are
            // hidden.
            this.posTopView1.HiddenControl();
            //初始化
            this.InitSth();
        }
        /// <summary>
        /// 显示单据明细
        /// </summary>
        private void ShowBillDetails()
        {
            // Rows are rebuilt from scratch in GoodsDetails order. The grid and the list stay
            // aligned by goodsid, not by position, for later lookups.
            this.metroGrid1.Rows.Clear();
            // This overwrites the designer text with the source outbound bill code.
            this.lblPSBillCode.Text = "出库单号：" + _viewModel.BillModel.Bill.exbillcode;
            foreach (var detail in _viewModel.BillModel.GoodsDetails)
            {
                int gridIndex = this.metroGrid1.Rows.Add();
                var rowItem = this.metroGrid1.Rows[gridIndex];
                rowItem.Cells["barcode"].Value = detail.barcode;
                rowItem.Cells["goodsname"].Value = detail.goodsname;
                rowItem.Cells["quantity"].Value = detail.quantity;
                // Without the purchase-price right, the price and amount cells hold the text "***"
                // instead of numbers. Later handlers still parse those cells with `Obj2Decimal`.
                if (CurrUserLogin.CurrentUserRight.IsPurchasePriceRight)
                {
                    rowItem.Cells["price"].Value = detail.price;
                    rowItem.Cells["amount"].Value = detail.amount;
                }
                else
                {
                    rowItem.Cells["price"].Value = "***";
                    rowItem.Cells["amount"].Value = "***";
                }
                rowItem.Cells["goodsid"].Value = detail.goodsid;
                // When unittype is 2 the packing unit name is shown; any other value shows the
                // base unit name.
                rowItem.Cells["unitname"].Value = detail.unittype == 2 ? detail.packingunitname : detail.unitname;
            }

        }

        /// <summary>
        /// 归零
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZero_Click(object sender, EventArgs e)
        {
            // Forwards the zero request to the shared serial-port scale helper.
            ComPortHelper.Instance.ToZero();
        }
        /// <summary>
        /// 去皮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSkinWeight_Click(object sender, EventArgs e)
        {
            // Forwards the tare request to the same scale helper.
            ComPortHelper.Instance.PeelOff();
        }
        /// <summary>
        /// 称重
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetWeight_Click(object sender, EventArgs e)
        {
            // Called by both the weighing bar and the timer. It changes the layout only when
            // WeighingArea is 2, and under the timer it would run on a pool thread.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea == 2)
            {
                newFreshPosBottomWeigh1.Visible = false;
                pnlTop.Height = pnlTop.Height - 100;
            }

        }
        private void FrmInStorageCreate_FormClosing(object sender, FormClosingEventArgs e)
        {

            // The timer is stopped first, so no Elapsed call arrives after the form starts
            // closing.
            if (this.receivingWeighTimer != null)
            {
                this.receivingWeighTimer.Stop();
            }
            // Restores the goods cache saved in InitSth and clears the in-range goods models that
            // the cache now holds.
            CurrCache.Goodses = _backupGoodsList;
            CurrCache.GoodsModelInRanges.Clear();
        }

        #endregion
        #region 点击事件

        /// <summary>
        /// 点击选单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectBill_BtnClick(object sender, EventArgs e)
        {
            // A bill may be chosen only while the grid is empty, so picking a source bill never
            // mixes with existing detail rows.
            try
            {
                //判断是否已经选择商品
                if (this.metroGrid1.Rows.Count >= 1)
                {
                    //提示不允许选单、单据不允许为空
                    this.Alert("已经选择商品，不允许选单");
                    return;
                }
                _log.Info("点击选单按钮");
                // Any open cell edit is committed before the modal selection dialog takes focus.
                this.EndEditCell();

                // The dialog is limited to this bill type and to the current delivery branch, and
                // `ExWarehouseService` supplies the outbound bills to choose from.
                using (FrmSelectBill frmSelectBill = new FrmSelectBill(_viewModel.BillType, ExWarehouseService.Instance, _viewModel.BillModel.Bill.deliverybranchid))  //选单界面
                {
                    // A cancelled dialog, or OK without a returned entity, leaves the bill
                    // unchanged.
                    if (frmSelectBill.ShowDialog(this) == DialogResult.OK && frmSelectBill.ReturnEntity != null)
                    {//选单成功
                        _viewModel.BillModel.Bill.yhbillcode = frmSelectBill.ReturnEntity.yhbillcode;
                        _viewModel.BillModel.Bill.exbillcode = frmSelectBill.ReturnEntity.exbillcode;
                        _viewModel.BillModel.Bill.deliverybranchid = frmSelectBill.ReturnEntity.deliverybranchid;
                        this.lblPSBillCode.Text = "选择单据：" + _viewModel.BillModel.Bill.exbillcode;
                        // The request model carries the chosen bill's code, remote order id and
                        // branch id into GetBillDetails.
                        this._requestModel.currBillCode = _viewModel.BillModel.Bill.exbillcode;
                        this._requestModel.remoteId = frmSelectBill.ReturnEntity.orderid;
                        this._requestModel.branchId = _viewModel.BillModel.Bill.deliverybranchid.ToString();
                        this._requestModel.IsAddTotalItem = false;
                        // The fetched details replace the whole detail list, and ShowBillDetails
                        // then rebuilds the grid from it.
                        _viewModel.BillModel.GoodsDetails = _service.GetBillDetails(this._requestModel, null);
                        this.ShowBillDetails();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are only logged; the user sees no message.
                _log.Error("点击选单异常", ex);
            }
        }

        /// <summary>
        /// 结束编辑
        /// </summary>
        private void EndEditCell()
        {
            // Moving focus to a label before EndEdit commits the pending edit. CellValidating and
            // CellEndEdit then push the value into GoodsDetails before the caller reads the model.
            if (metroGrid1.EditingControl != null)
            {
                this.lblBillNumber.Focus();
                metroGrid1.EndEdit();
            }
        }

        /// <summary>
        /// 单据提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_BtnClick(object sender, EventArgs e)
        {
            try
            {
                EndEditCell();
                // exbillcode is set only by selecting a bill or by loading an existing one, so a
                // new bill cannot be submitted without a source bill.
                if (string.IsNullOrEmpty(_viewModel.BillModel.Bill.exbillcode))//判断是否选择单据
                {
                    this.Alert("请先选择单据");
                    return;
                }
                //提交生成单据头和明细
                var submitResult = _service.SubmitBillInfo(_viewModel.BillModel, this);
                // An empty string from SubmitBillInfo means success; any other text is the failure
                // message.
                if (!string.IsNullOrEmpty(submitResult))
                {
                    //提交不成功，提示暂存
                    if (_viewModel.BillModel.BillRemoteId != 0)
                    {
                        // A bill that already has a remote id only shows the error; local saving
                        // is offered only for bills without one.
                        Alert(submitResult);
                    }
                    else
                    {
                        FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true);
                        frm.SetInit(submitResult + Environment.NewLine + "是否暂存本地?", "提示", "确定", "取消", true, false, false, false, 10);
                        if (frm.ShowDialog(this) == DialogResult.OK)
                        {//保存本地
                            // Setting DialogResult on this modal form closes it, with OK for a
                            // local save and Cancel otherwise.
                            _service.SaveLocal(_viewModel.BillModel);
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
                    using (FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true))
                    {
                        frm.SetInit("保存成功，是否审核单据？", "提示", "确定", "取消", true, false, false, false, 10);
                        if (frm.ShowDialog(this) == DialogResult.OK)//提交成功,直接审核
                        {
                            try
                            {
                                // The status is set to 审核 before the call, so ReviewBill receives
                                // the bill already in that state.
                                _viewModel.BillModel.Bill.status = StockBillStatus.审核;
                                string reviewResult = _service.ReviewBill(_viewModel.BillModel);
                                _log.Info("单据提交成功后直接审核。" + reviewResult);
                                // An empty result from ReviewBill is shown as success; any other
                                // text is shown as the reason.
                                Alert(string.IsNullOrEmpty(reviewResult) ? "审核成功" : reviewResult);
                            }
                            catch (Exception e1)
                            {
                                _log.Info("单据提交成功后直接审核异常。", e1);
                                Alert("审核失败，原因:" + e1.Message);
                            }
                        }
                    }
                    // The form closes with OK after a successful submit, whether or not the user
                    // chose to review.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // The error is logged under the bill's code, and the form stays open.
                _log.Error("提交单据" + _viewModel.BillModel.BillCode + "异常", ex);
            }

        }

        /// <summary>
        /// 暂存本地
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveLocal_BtnClick(object sender, EventArgs e)
        {
            try
            {
                _log.Info("点击暂存");
                this.EndEditCell();

                // Bills with a remote id must be submitted; only bills without one can be stored
                // locally.
                if (_viewModel.BillModel.BillRemoteId != 0)
                {
                    this.Alert("该单据属于后台单据，请直接提交保存");
                    return;
                }
                //判断数据是否允许暂存:明细数据不允许为空
                if (_viewModel.BillModel.GoodsDetails.Count == 0)
                {
                    this.Alert("商品明细不允许为空");
                    return;
                }
                this._service.SaveLocal(_viewModel.BillModel);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                _log.Error("点击暂存异常", ex);
            }
        }

        /// <summary>
        /// 手工改数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChangeCount_BtnClick(object sender, EventArgs e)
        {
            try
            {
                _log.Info("点击改数");
                // CheckCurrRow already alerts the user when no row is available, so a null result
                // just returns.
                var changeRow = this.CheckCurrRow();
                if (changeRow == null)
                {
                    return;
                }
                this.EndEditCell();
                // A price cell that does not parse (for example "***") yields zero through the
                // default.
                decimal oldPrice = changeRow.Cells["price"].Value.Obj2Decimal(decimal.Zero);

                // A nonzero ReceiveWeight option is offered as the starting quantity. With "0", a
                // row quantity of 5 opens the dialog at 5 instead.
                decimal submitQuantity = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight.Obj2Decimal(decimal.Zero);
                //过磅重量
                if (submitQuantity == decimal.Zero)
                {
                    submitQuantity = changeRow.Cells["quantity"].Value.Obj2Decimal(decimal.Zero);
                }
                FrmInputQuantity frm = new FrmInputQuantity("", submitQuantity, oldPrice, true);
                // The second flag is true when the user lacks the purchase-price right.
                frm.SetPriceShow(true, !CurrUserLogin.CurrentUserRight.IsPurchasePriceRight);
                if (frm.ShowDialog(this) == DialogResult.OK && changeRow != null)
                {
                    changeRow.Cells["quantity"].Value = frm.InputQuantity;
                    changeRow.Cells["price"].Value = frm.InputPrice;
                    // Amount is rounded to 3 places away from zero. For example, 2.5 × 1.333 =
                    // 3.3325 becomes 3.333.
                    var amount = decimal.Round((frm.InputQuantity * frm.InputPrice), 3, MidpointRounding.AwayFromZero);
                    changeRow.Cells["amount"].Value = amount;
                    //更新商品数据
                    var goodsId = changeRow.Cells["goodsid"].Value.Obj2Int();

                    // Only the first detail with this goodsid is updated, matching the row that
                    // ShowBillDetails built for it.
                    var goodsModel = _viewModel.BillModel.GoodsDetails.Where(x => x.goodsid == goodsId).FirstOrDefault();
                    if (goodsModel != null)
                    {
                        goodsModel.quantity = frm.InputQuantity;
                        goodsModel.price = frm.InputPrice;
                        goodsModel.amount = amount;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击改数异常", ex);
            }
        }

        /// <summary>
        /// 删除当前行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelRow_BtnClick(object sender, EventArgs e)
        {
            try
            {
                _log.Info("点击行清");
                var deleteSelectedRow = this.CheckCurrRow();
                if (deleteSelectedRow == null)
                {
                    return;
                }
                //判断是否最后一行
                if (this.metroGrid1.Rows.Count == 1)
                {
                    this.Alert("商品明细不可为空");
                    return;
                }
                var goodsId = deleteSelectedRow.Cells["goodsid"].Value.Obj2Int();
                // Every detail sharing the row's goodsid is removed before the grid row, keeping
                // the model and the grid in step.
                _viewModel.BillModel.GoodsDetails.RemoveAll(x => x.goodsid == goodsId);
                this.metroGrid1.Rows.Remove(deleteSelectedRow);
            }
            catch (Exception ex)
            {
                _log.Error("点击行清异常", ex);
            }

        }

        /// <summary>
        /// 返回重载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReturn_Click(Object sender, EventArgs e)
        {
            // Closing goes through FormClosing, which stops the timer and restores the cache.
            Close();
        }

        /// <summary>
        /// 提示信息弹层
        /// </summary>
        /// <param name="msg"></param>
        private void Alert(string msg)
        {
            //错误提示
            FrmNewConfirmDialog frmConfirm = new FrmNewConfirmDialog(true);
            // The dialog is modal, so the caller resumes only after it is dismissed, and it is
            // disposed right after.
            frmConfirm.SetInit(msg);
            frmConfirm.ShowDialog(this);
            frmConfirm.Dispose();
        }

        #endregion

        protected override CreateParams CreateParams
        {
            get
            {
                // The Win32 extended style WS_EX_COMPOSITED paints the window and its children
                // with double buffering, which reduces flicker when the grid redraws.
                const int WS_EX_COMPOSITED = 0x2000000;
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= WS_EX_COMPOSITED;
                return createParams;
            }
        }

        private void metroGrid1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The goodsid cell ties the edited row back to its detail entry; the column's
            // DataPropertyName decides which field was edited.
            var targetRow = this.metroGrid1.Rows[e.RowIndex];
            var goodsId = targetRow.Cells["goodsid"].Value.Obj2Int();
            var propName = this.metroGrid1.Columns[e.ColumnIndex].DataPropertyName;

            var goodsModel = _viewModel.BillModel.GoodsDetails.Where(x => x.goodsid == goodsId).FirstOrDefault();
            decimal objValue = targetRow.Cells[propName].Value.Obj2Decimal(decimal.Zero);
            // The cell text is replaced by its parsed decimal, with zero when it fails to parse.
            targetRow.Cells[propName].Value = objValue;
            if (propName == "price")
            {
                if (goodsModel != null)
                {
                    // Amount uses the unrounded entry. With quantity 4 and price 2.5555 the amount
                    // is 10.222, while the stored price rounds to 2.556.
                    decimal amount = goodsModel.quantity * objValue;
                    goodsModel.price = Math.Round(objValue, 3, MidpointRounding.AwayFromZero);
                    goodsModel.amount = Math.Round(amount, 3, MidpointRounding.AwayFromZero);
                    targetRow.Cells["amount"].Value = goodsModel.amount;//显示修改金额
                }
            }
            else if (propName == "quantity")
            {
                if (goodsModel != null)
                {
                    // A new quantity of 3 at a stored price of 1.25 gives an amount of 3.75, and
                    // the grid cell shows the rounded model value.
                    decimal amount = objValue * goodsModel.price;
                    goodsModel.quantity = Math.Round(objValue, 3, MidpointRounding.AwayFromZero);
                    goodsModel.amount = Math.Round(amount, 3, MidpointRounding.AwayFromZero);
                    targetRow.Cells["amount"].Value = goodsModel.amount;
                }
            }
            else
            {
                // Only the amount column reaches this branch, since the other unbound or read-only
                // columns never enter edit mode. The price is derived from amount and quantity: 10
                // / 3 gives 3.333.
                goodsModel.amount = objValue;//修改数据
                decimal oldQuantity = targetRow.Cells["quantity"].Value.Obj2Decimal();
                targetRow.Cells["price"].Value = Math.Round((objValue / oldQuantity), 3, MidpointRounding.AwayFromZero);//显示改价数量
                goodsModel.price = targetRow.Cells["price"].Value.Obj2Decimal();
            }
        }

        private void metroGrid1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Read-only columns cannot be edited, so they need no checks.
            if (this.metroGrid1.Columns[e.ColumnIndex].ReadOnly) //只读列不响应验证
                return;
            var targetRow = this.metroGrid1.Rows[e.RowIndex];
            string toDoValue = e.FormattedValue.ToString();
            var editColumnName = this.metroGrid1.Columns[e.ColumnIndex].DataPropertyName;
            // Text that does not parse counts as zero, so letters fail the zero checks below.
            var checkValue = toDoValue.Obj2Decimal(decimal.Zero);
            // The upper limit is enforced before any per-column rule. CancelEdit restores the old
            // value, and e.Cancel keeps the cell in edit mode.
            if (checkValue >= 10000000)
            {
                this.metroGrid1.CancelEdit();
                this.Alert("输入有误：请输入小于等于9999999.999");
                e.Cancel = true;
                return;
            }
            if (editColumnName == "quantity")
            {
                //判断输入数量不允许为0
                decimal perPrice = targetRow.Cells["price"].Value.Obj2Decimal(decimal.Zero);
                // A quantity of zero is refused, because the amount edit later divides the amount
                // by the quantity.
                if (checkValue == 0)
                {
                    this.Alert("输入有误:数量不可以等于0");
                    this.metroGrid1.CancelEdit();
                    e.Cancel = true;
                    return;
                }
                // Quantity times the current price must stay under 10,000,000. For example, 5000 ×
                // 2000 = 10,000,000 is rejected.
                if (checkValue * perPrice >= 10000000)
                {
                    this.Alert("输入有误:请保证数量*价格<=9999999.999");
                    this.metroGrid1.CancelEdit();
                    e.Cancel = true;
                    return;
                }
            }
            else if (editColumnName == "price")
            {
                decimal currQuantity = targetRow.Cells["quantity"].Value.Obj2Decimal(decimal.Zero);
                // The same product limit applies when the price changes, using the row's current
                // quantity.
                if (checkValue * currQuantity >= 10000000)
                {
                    this.Alert("输入有误:请保证数量*价格<=9999999.999");
                    this.metroGrid1.CancelEdit();
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                //改金额不允许数值为0,或者大于9999999.999
                if (toDoValue != "0" && (checkValue == 0 || checkValue >= 10000000))
                {
                    this.Alert("输入有误:请输入0.001~9999999.999");
                    this.metroGrid1.CancelEdit();
                    e.Cancel = true;
                }
            }
        }

        private void metroGrid1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // One click on an editable cell opens the editor with its text selected, so the value
            // can be typed over at once.
            if (!this.metroGrid1.Columns[e.ColumnIndex].ReadOnly) //只读列不响应验证
            {
                this.metroGrid1.BeginEdit(true);
            }
        }

        /// <summary>
        /// 获取当前grid选中行
        /// </summary>
        /// <returns></returns>
        public DataGridViewRow CheckCurrRow()
        {
            // With column-header selection mode and hidden row headers, whole rows are seldom
            // selected, so the CurrentRow fallback usually decides. The method returns null, after
            // an alert, only when neither exists.
            if (this.metroGrid1.SelectedRows == null || this.metroGrid1.SelectedRows.Count == 0)
            {//没有选中行，尝试选取当前行
                if (this.metroGrid1.CurrentRow == null)
                {
                    this.Alert("请先选择行");
                    return null;
                }
                return this.metroGrid1.CurrentRow;
            }
            return this.metroGrid1.SelectedRows[0];
        }
    }
}
