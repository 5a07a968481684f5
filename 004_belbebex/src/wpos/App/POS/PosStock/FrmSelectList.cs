/*
 * Shows a dialog that lists branches or suppliers as buttons, filters them by the search text and
 * returns the one the user clicks. On load, a task fetches the list from OrganizationService, then
 * on the UI thread stores it in lst_respSelectModels and does a first unfiltered build. Each text
 * change restarts a BackgroundWorker that only waits 60 ms. Its completion handler rebuilds the
 * buttons from the current text, which spaces out rebuilds during typing. Clicking a button sets
 * ReturnSelectModel, and OK closes the dialog only once that field is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using log4net;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui;
using belbebex.wpos.App.Components.PosStock.Services;
using belbebex.wpos.App.Components.PosStock.Model;
using System.Threading;
using System.Threading.Tasks;
using System.ComponentModel;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.Controls;
using belbebex.core.@extension;
using belbebex.core.diagnostics;
using belbebex.ui.metro;

namespace belbebex.wpos.App.POS.PosStock
{
    public partial class FrmSelectList : BaseCornerDialog
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmSelectList));

        OrganizationService service;
        ComboBoxDataType dataType;
        StockBillType billType;
        BackgroundWorker _ItemWorker;
        /// <summary>
        /// Re-entrancy guard: true only while the completion handler is rebuilding buttons, so a
        /// second completion arriving during that rebuild is ignored.
        /// </summary>
        bool _inTxtChngTimer = false;
        ButtonTheme lblBtnThemeInfo;
        /// <summary>
        /// The caller reads this after the dialog returns OK; it holds the Tag of the last clicked
        /// button and stays null until one is clicked.
        /// </summary>
        public RespSelectModel ReturnSelectModel = null;
        /// <summary>
        /// Full unfiltered list from the service; CreateBtn filters it on every rebuild and never
        /// changes it.
        /// </summary>
        private List<RespSelectModel> lst_respSelectModels;

        public FrmSelectList(ComboBoxDataType dataType,StockBillType billType)
        {
            InitializeComponent();
            // Turns on WinForms' cross-thread checks, so touching controls from the load task must
            // go through InvokeAndClose as below.
            Control.CheckForIllegalCrossThreadCalls = true;
            this.dataType = dataType;
            service = new OrganizationService();
            SetBindEvent();
            this.billType = billType;
        }

        private void SetBindEvent()
        {
            this.btnOK.BtnClick += new EventHandler(btnOK_BtnClick);
        }

        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            // Nothing has been picked yet, so the dialog stays open and a modal message chosen by
            // dataType is shown instead. Other data types get an empty message.
            if (ReturnSelectModel == null)
            {
                using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                {
                    string content = string.Empty;
                    if (dataType == ComboBoxDataType.Branch)
                    {
                        content = "请选择配送机构";
                    }
                    else if (dataType == ComboBoxDataType.Supplier)
                    {
                        content = "请选择供应商";
                    }
                    confirmDialog.SetInit(content, false, false);
                    confirmDialog.ShowDialog(this);
                }
            }
            else
            {
                // Setting DialogResult on a modally shown form closes it, handing
                // ReturnSelectModel back to the caller.
                DialogResult = DialogResult.OK;
            }
        }

        private void FrmSelectTenant_Load(object sender, EventArgs e)
        {
            this.themeInfo = Theme.ComplexDialogTheme1InfoOf(this);
            this.lblBtnThemeInfo = new ButtonTheme(themeInfo.ThemeColor, BtnType.Label);
            // The worker must exist before the continuation below calls
            // txtEmployeeNo_TextBoxExChanged, which uses it without a null check.
            InitItemWorker();
            // The fetch runs off the UI thread, and the task result is the list for the
            // continuation. Label and prompt texts are set through InvokeAndClose because the
            // cross-thread check is on.
            TaskEx.LogExceptions(Task.Factory.StartNew(() =>
                {
                    if (dataType == ComboBoxDataType.Branch)
                    {
                        this.InvokeAndClose(new ThreadStart(delegate ()
                        {
                            // For branches the title depends on the bill type:
                            // Deliver_Ex_Warehouse gets one wording and every other bill type gets
                            // the other.
                            moveLbl.Text = billType == StockBillType.Deliver_Ex_Warehouse ? "收货机构选择：" : "配送机构选择：";
                            edtInput.PromptText = "请输入编码/名称查询";
                        }));
                        return service.GetBranches();
                    }
                    else if (dataType == ComboBoxDataType.Supplier)
                    {
                        this.InvokeAndClose(new ThreadStart(delegate ()
                        {
                            moveLbl.Text = "供应商选择：";
                            edtInput.PromptText = "请输入编码/名称/助记码查询";
                        }));
                        return service.GetSuppliers();
                    }
                    else
                    {
                        return null;
                    }
                }).ContinueWith(x =>
    {
        // 如果发生异常
        if (x.IsFaulted)
        {
            _log.Error(x.ToString());
        }
        try
        {
            // On a faulted task, reading Result throws an AggregateException, which the catch
            // below logs, so the list stays null and no buttons are built.
            lst_respSelectModels = x.Result;
            // Simulates a text change so the first build goes through the same worker path as
            // typing.
            txtEmployeeNo_TextBoxExChanged(null, null);
        }
        catch (Exception ex)
        {
            _log.Error(ex);
        }
    }, TaskScheduler.FromCurrentSynchronizationContext()));
        }

        #region 一键输出支持方法

        #region 初始化后台工作
        private void InitItemWorker()
        {
            if (_ItemWorker == null)
            {
                _ItemWorker = new BackgroundWorker();
                // Cancellation support lets CancelAsync be called on each keystroke and after each
                // rebuild without throwing.
                _ItemWorker.WorkerReportsProgress = true;
                _ItemWorker.WorkerSupportsCancellation = true;
                _ItemWorker.DoWork += Item_DoWork;
                _ItemWorker.RunWorkerCompleted += Item_RunWorkerCompletedHandler;
            }
        }
        #endregion

        #region 后台工作内容

        private void Item_DoWork(object sender, DoWorkEventArgs e)
        {
            _log.Warn("Item_DoWork was started.");
            var worker = sender as BackgroundWorker;
            if (worker == null) return;
            try
            {
                // The short sleep is the whole job: it only delays the completion handler, where
                // the real UI work happens.
                Thread.Sleep(60);
                worker.ReportProgress(0);
            }
            catch (Exception ex)
            {
                _log.Error("Item_DoWork 发生异常", ex);
            }
        }
        #endregion

        #region 后台工作执行完毕，处理工作

        /// <summary>
        /// RunWorkerCompleted is raised on the thread that started the worker, here the UI thread,
        /// so CreateBtn may touch controls directly.
        /// </summary>
        private void Item_RunWorkerCompletedHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            _log.Warn("Item_RunWorkerCompletedHandler was started.");
            if (e.Cancelled)
            {
                _log.Warn("Item_Worker was cancelled.");
                return;
            }
            if (e.Error != null)
            {
                _log.Error("Item_Worker has exception.", e.Error);
                return;
            }
            // The form may have closed while the worker slept; building controls on a disposed
            // form would fail.
            if (this.IsDisposed || this.Disposing || !this.IsHandleCreated)
            {
                _log.Warn("Item_Worker was disposed or is disposing");
                return;
            }
            if (_inTxtChngTimer) return;

            _inTxtChngTimer = true;
            try
            {
                CreateBtn();
            }
            catch (Exception ex)
            {
                _log.Error("Item_RunWorkerCompletedHandler", ex);
            }
            finally
            {
                try
                {
                    // Runs whether or not the build succeeded, and the guard is cleared only after
                    // it, so the next text change can start a fresh run.
                    _ItemWorker?.CancelAsync();
                }
                catch (Exception ex)
                {
                    _log.Error("正常检索", ex);
                }
                _inTxtChngTimer = false;
                _log.Warn("Item_RunWorkerCompletedHandler 完成.");
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// 询问框输入改变事件_设置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEmployeeNo_TextBoxExChanged(object sender, EventArgs e)
        {
            // If the worker is still busy, no new run starts. The running one's completion reads
            // edtInput.Text at that moment, so the latest text is still used.
            _ItemWorker?.CancelAsync();
            if (!_ItemWorker.IsBusy) _ItemWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Filtering and layout happen here on the UI thread. Matching is a case-sensitive
        /// substring test on the trimmed input.
        /// </summary>
        private void CreateBtn()
        {
            try
            {
                string context = edtInput.Text.Trim();
                List<RespSelectModel> searchList = null;
                if (string.IsNullOrEmpty(context))
                {
                    searchList = lst_respSelectModels;
                }
                else
                {
                    if (dataType == ComboBoxDataType.Supplier)
                    {
                        // Suppliers match on code, name or mnemonic, and branches only on code or
                        // name. Distinct removes duplicates as RespSelectModel equality defines
                        // them.
                        searchList = lst_respSelectModels.Where(a => a.SupplierCode.Contains(context) || a.SupplierName.Contains(context) || a.SupplierMnemonic.Contains(context)).Distinct().ToList();
                    }
                    else
                    {
                        searchList = lst_respSelectModels.Where(a => a.BranchCode.Contains(context) || a.BranchName.Contains(context)).Distinct().ToList();
                    }
                }
                // Old buttons are disposed before Clear, because Clear only detaches them and
                // would leave their handles alive.
                foreach (Control control in nbpShoppingGuide.Controls.Cast<Control>().ToList())
                {
                    control.Dispose();
                }
                nbpShoppingGuide.Controls.Clear();
                // With an empty result the panel is left empty, so the previous results disappear.
                if (searchList == null || searchList.Count <= 0) return;
                // At most 100 buttons are shown, the first 100 in list order; the rest are reached
                // only by refining the search.
                if (searchList.Count > 100)
                {
                    searchList = searchList.Take(100).ToList();
                }
                // rows and pans are 1-based row and column indexes for a two-column grid with 7 px
                // gaps. The first button sits at Left 7 and Top 7, and the second at Left 7*2+285
                // = 299. The third wraps to row 2 at Top 7*2+42 = 56.
                int rows = 1;
                int pans = 1;
                int alphabetIndex = 0;

                foreach (var item in searchList)
                {
                    ImageButton add = new ImageButton();
                    if (dataType == ComboBoxDataType.Supplier)
                    {
                        add.Text = item.SupplierCode + " " + item.SupplierName;
                    }
                    else
                    {
                        add.Text = item.BranchCode + " " + item.BranchName;
                    }
                    add.Height = 42;
                    add.Width = 285;
                    add.Top = 7 * rows + 42 * (rows - 1);
                    add.Left = 7 * pans + 285 * (pans - 1);
                    add.BackColor = lblBtnThemeInfo.BackColorBtn;
                    add.ForeColor = lblBtnThemeInfo.ForeColorBtn;
                    add.Name = "btn" + alphabetIndex.ToString();
                    add.UseCustomBackColor = true;
                    add.IsShowBorder = false;
                    add.IsNewButton = true;
                    add.FontSize = ButtonFontSize.Bigger;
                    add.FontWeight = ButtonFontShape.Medium;
                    add.Margin = new Padding(1);
                    // The model travels in Tag so the click handler can recover it without a
                    // lookup.
                    add.Tag = item;
                    add.MouseLeave += new EventHandler(this.Btn_AllMouseLeave);
                    add.MouseEnter += new EventHandler(this.Btn_AllMouseMove);
                    add.UseCustomForeColor = true;
                    add.UseCustomMouseDownForeColor = true;
                    add.Click += new EventHandler(BigButtonClick);
                    add.TabStop = false;
                    add.IsChecked = false;
                    nbpShoppingGuide.Controls.Add(add);
                    pans = pans + 1;
                    if (pans > 2)
                    {
                        pans = 1;
                        rows = rows + 1;
                    }
                    alphabetIndex = alphabetIndex + 1;
                }
            }
            catch (Exception exc)
            {
                _log.Error("创建按钮出错.", exc);
            }
        }

        private void BigButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Every button is reset to the normal style first, so only one button looks
                // selected at a time.
                nbpShoppingGuide.Controls.OfType<ImageButton>().ToList().ForEach(but =>
                {
                    but.IsChecked = false;
                    but.BackColor = lblBtnThemeInfo.BackColorBtn;
                    but.ForeColor = lblBtnThemeInfo.ForeColorBtn;
                    but.IsShowBorder = false;
                });
                if (sender is ImageButton btn)
                {
                    ReturnSelectModel = btn.Tag as RespSelectModel;
                    btn.IsChecked = true;
                    // Applies the hover style to the clicked button. Because MouseLeave skips
                    // checked buttons, it stays highlighted as the selection.
                    Btn_AllMouseMove(btn, null);
                }
            }
            catch (Exception ex)
            {
                _log.Error("BigButtonClick 发生错误",ex);
            }
        }
        
        /// <summary>
        /// Hover style: sets back and fore colors, turns the border on and takes the border setting
        /// from the theme's border color.
        /// </summary>
        private void Btn_AllMouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackColor = lblBtnThemeInfo.BackColorBtn_Move;
            (sender as ImageButton).ForeColor = lblBtnThemeInfo.ForeColorBtn_Move;
            (sender as ImageButton).IsShowBorder = true;
            (sender as ImageButton).IsShowBorderColor = (sender as ImageButton).IsShowBorderColor = lblBtnThemeInfo.BorderColorBtn;
        }
        private void Btn_AllMouseLeave(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;
            // A checked button keeps its highlight when the mouse leaves, and only unchecked
            // buttons go back to the normal theme colors.
            if (!btn.IsChecked)
            {
                btn.BackColor = lblBtnThemeInfo.BackColorBtn;
                btn.ForeColor = lblBtnThemeInfo.ForeColorBtn;
                btn.IsShowBorder = false;
            }
        }
    }
}
