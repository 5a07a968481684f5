/*
 * Handles several main-menu buttons on the POS chooser form and runs the manual data-update sync.
 * The weighing-method button toggles the scale's auto-weigh flag in memory after three guard
 * checks. The electronic card refund and cash drawer buttons forward to `_formMain` or
 * `_frmNewFreshMain`, depending on `SaleEdition`. `DataSync` checks preconditions and calls
 * `ShowDownload`, which downloads base-data tables on a background task and commits them. It then
 * pages any remaining large tables, reinitialises parameters, restores scan-order tables and
 * refreshes the UI on the UI thread. The shared `AutoUpdateModelInfo.IsAutoUpdating` flag marks a
 * sync as running, and the `UpdateText` setter marshals progress messages onto the loading
 * overlay.
 */
using log4net;
using belbebex.core.diagnostics;
using belbebex.core.extension;
using belbebex.pos.cds.master;
using belbebex.pos.constant;
using belbebex.pos.extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Models;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Models;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.POS.PosTableView;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using PosWeb = belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.POS.POSMain
{
    public sealed partial class NewFrmMainChoose : Form
    {
        #region 功能列表 （菜单按钮）

        /// <summary>
        /// Flips `BalanceAutoWeight` only after all three guards pass, then sets the button caption
        /// to match the new value. For example, if the flag is false, one click sets it true and
        /// the caption becomes the auto-weigh text; a second click sets it back to the
        /// continuous-weigh text.
        /// </summary>
        private void btnWeightMethod_Click(object sender, EventArgs e)
        {
            // 开启直连秤配置
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance)
            {
                // A direct-connected scale must be enabled before the weighing method can be
                // switched.
                WindowsControl.ShowTextWindows(this, "请先配置直连秤信息");
                return;
            }

            // 存在连续取重
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight 
                && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight > 0)
            {
                // Auto-weigh on with a last weight above zero is refused, so the method cannot
                // change while that weighing state is active.
                WindowsControl.ShowTextWindows(this, "请先结束连续取重");
                return;
            }

            // 配置AI秤
            if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode))
            {
                // Any non-empty AI activation code blocks switching entirely.
                WindowsControl.ShowTextWindows(this, "已配置AI识别不支持切换");
                return;
            }

            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight = !CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight;
            // The sender is cast with `as`, so if it is not a `BtnEx` the flag still toggles but
            // no caption changes.
            var ctl = sender as BtnEx;
            if (ctl != null)
            {
                ctl.BtnText = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight
                    ? "自动取重"
                    : "连续取重";
            }
        }
        /// <summary>
        /// 电子退卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMemberRefundCard_Click(object sender, EventArgs e)
        {
            try
            {
                // Logs the clicked button's text through a hard cast to `ImageButton`.
                _log.Debug($"点击了【{((ImageButton) sender).Text}】按钮");
                // Routing rule: `SaleEdition` 0 with a live `_formMain` goes to `_formMain`; every
                // other case goes to `_frmNewFreshMain`. `OpenCash_Click` uses the same rule.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                {
                    _formMain.btnMemberRefundCard_Click(sender, e);
                    return;
                }

                _frmNewFreshMain.btnMemberRefundCard_Click(sender, e);
            }
            catch (Exception ex)
            {
                _log.Error($"点击了【{((ImageButton) sender).Text}】按钮,产生错误", ex);
            }
        }

        #region 数据同步，数据更新

        /// <summary>
        /// Entry point for a manual data update. The checks run in order: online mode, cloud
        /// connection, no update already running. Only if all pass does it hide the goods search
        /// panel and start `ShowDownload`.
        /// </summary>
        private void DataSync()
        {
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                WindowsControl.ShowTextWindows(this, "离线模式无法进行此操作");
                return;
            }
            try
            {
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    WindowsControl.ShowTextWindows(this, "服务器连接异常，请稍后再试");
                    return;
                }
                // `IsAutoUpdating` is the shared busy flag. `ShowDownload` sets it before starting
                // its task and clears it on its exit paths, so this check rejects a new run while
                // one is marked active.
                if (CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsAutoUpdating)
                {
                    WindowsControl.ShowTextWindows(this, "正在执行更新，请稍后再试！");
                    return;
                }
                // The goods search panel is hidden before the loading overlay starts showing
                // progress text.
                HideGoodsSearchPanel(this, 2);
                ShowDownload();
            }
            catch (Exception ex)
            {
                _log.Error("点击了【数据更新】按钮,产生错误", ex);
            }
        }

        /// <summary>
        /// The getter returns `_updateText`. The setter shows the assigned text on the loading
        /// overlay and ignores null, empty or whitespace values.
        /// </summary>
        private string UpdateText
        {
            get { return _updateText; }
            set
            {
                // Assignments come from `ShowDownload`'s worker task, where `InvokeRequired` is
                // true. WinForms controls may only be touched on the UI thread, so the overlay
                // call is marshalled through `SafeInvokeAndClose`.
                if (InvokeRequired)
                {
                    try
                    {
                        this.SafeInvokeAndClose(() =>
                        {
                            if (!string.IsNullOrWhiteSpace(value))
                                FrmHelper.GetInstance().LoadingShow(this, value);
                        });
                    }
                    catch (Exception ex)
                    {
                        // A failure while marshalling is logged here instead of propagating into
                        // the download task.
                        _log.Error("UpdateText 异常", ex);
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(value))
                        FrmHelper.GetInstance().LoadingShow(this, value);
                }
            }
        }

        /// <summary>
        /// 显示下载文本
        /// </summary>
        private void ShowDownload()
        {
            // Does nothing once `_ctsUpDate` has been cancelled.
            if (_ctsUpDate != null && _ctsUpDate.IsCancellationRequested)
                return;

            // Returns early unless the stored update text is empty or equals the completion
            // message set near the end of a run.
            if (UpdateText != "数据更新完成，开始初始化" && !string.IsNullOrEmpty(UpdateText))
                return;

            List<object> ajss = null;

            string strMsg = string.Empty;
            // The busy flag is set on the calling thread before the task starts, so `DataSync`
            // sees it immediately. Both the early-return branch and the `finally` block reset it.
            CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsAutoUpdating = true;
            // The whole sync runs on a background task created with `_ctsUpDate`'s token; UI work
            // inside it goes through `UpdateText` or `SafeInvokeAndClose`.
            Task.Factory.StartNew(() =>
            {
                _log.Info("ShowDownload 开始");
                try
                {
                    // OR-accumulated across the Goods, Package and Menu3 downloads. For example,
                    // Goods returning 0 rows and Package returning 3 rows makes it true, and the
                    // customer display then gets `SendAutoInformation` at the end.
                    bool updateDoubleScreenFlag = false;
                    // The connection is checked again because the task may start after the state
                    // seen in `DataSync`. This path clears the busy flag itself before returning.
                    if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                    {
                        WindowsControl.ShowTextWindows(this, "当前网络异常，稍后自动更新！");
                        CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsAutoUpdating = false;
                        return;
                    }

                    // The goods-unit list is cleared before any download; `UpdateGoodsUnitName`
                    // near the end runs after all tables are in.
                    PosWeb.Util.DownloadData.DowloadBaseData.ClearGoodsUnitList();
                    // Each stage repeats the `!IsDisposed && IsHandleCreated` check, so if the
                    // form closes mid-sync the remaining guarded stages are skipped. The stages
                    // from the customer-display refresh through the self-weighing tables have no
                    // such guard.
                    if (!IsDisposed && IsHandleCreated)
                    {
                        //下载门店
                        UpdateText = "正在获取门店信息   ";
                        // `GetNewData` yields a list of objects, or null, which the code treats as
                        // a failed fetch. For "Branch" each item is cast to `Branch`.
                        ajss = PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("Branch", false);
                        if (ajss == null)
                            UpdateText = "获取门店信息失败   ";
                        else
                        {
                            for (int i = 0; i < ajss.Count; i++)
                            {
                                Branch branch = (Branch) ajss[i];
                                Branch posBranch = _loginController.GetBranch();
                                // Only the downloaded row whose `branchcode` equals the logged-in
                                // branch code is applied; all other branches are ignored.
                                if (branch.branchcode.Equals(CurrUserLogin.BranchCode))
                                {
                                    // If the head-office-goods setting differs from the locally
                                    // stored branch, local goods are deleted before the goods
                                    // download further down.
                                    if (posBranch != null && branch.isusehqgoods != posBranch.isusehqgoods)
                                    {
                                        _posWebBc.DeleteGoods();
                                    }

                                    var isChangeBusiness = false;
                                    // A change of business type updates the local config
                                    // immediately and queues a restart prompt below.
                                    if (posBranch != null && branch.business != posBranch.business)
                                    {
                                        isChangeBusiness = true;

                                        // 变更业态
                                        _posConfigBc.UpdateBusiness(branch.business);
                                    }

                                    // Branch name, negative-stock permission and the top bar are
                                    // updated on the UI thread. Any non-zero
                                    // `isAllowNegativeStockSell` counts as allowed.
                                    this.SafeInvokeAndClose(() =>
                                    {
                                        CurrUserLogin.BranchName = branch.branchname;
                                        CurrUserLogin.IsAllowNegativeStockSell =
                                            branch.isAllowNegativeStockSell != 0;
                                        posTopView1.RefreshBranchInfo();
                                    });

                                    if (isChangeBusiness)
                                    {
                                        // Stores a pending operation and message rather than
                                        // prompting now. It is read after the sync finishes and
                                        // shown as an OK/Cancel dialog.
                                        CurrUserLogin.GetInstance().AutoUpdateModelInfo.AutoUpdateVerify = new
                                            KeyValuePair<OperationType, string>(OperationType.BranchUpdatedRestart,
                                                "检测到业态发生改变，部分功能可能受到影响。是否立即重启？(取消将在下次启动时自动切换)");
                                    }
                                }
                            }
                        }
                    }

                    if (!IsDisposed && IsHandleCreated)
                    {
                        //下载人员
                        UpdateText = "正在获取人员信息   ";
                        ajss = PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("Employee", false);
                        if (ajss == null)
                            UpdateText = "获取人员信息失败   ";
                    }

                    if (!IsDisposed && IsHandleCreated)
                    {
                        //下载
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("Res", false);

                        //口味
                        if (CurrUserLogin.Business == "1")
                        {
                            UpdateText = "正在获取口味信息   ";
                            PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("GoodsSpec", false);
                            PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("GoodsSpecGroupR", false);
                            PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("SpecGroup", false);
                        }
                        //商品
                        var goodsTable = PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("Goods", false);
                        // `InsertChudaGoods` receives the raw Goods rows with `false`. Packages at
                        // the package stage, and paged Goods and Package pages, use the same call
                        // with `false` or `true`.
                        _posConfigBc.InsertChudaGoods(goodsTable, false);
                        updateDoubleScreenFlag |= goodsTable.Count > 0;
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("GoodsUnit", false);
                        ajss = PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("CategoryV2", false);
                        if (ajss == null)
                        {
                            UpdateText = "获取商品口味信息失败   ";
                        }
                    }

                    if (!IsDisposed && IsHandleCreated)
                    {
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("TempGoodsInfo", false);
                    }

                    if (!IsDisposed && IsHandleCreated)
                    {
                        //桌台
                        UpdateText = "正在获取桌台信息   ";
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("BranchArea", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("BranchTable", false);
                    }

                    if (!IsDisposed && IsHandleCreated)
                    {
                        //下载
                        UpdateText = "正在获取套餐信息   ";
                        var packageTable = PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("Package", false);
                        _posConfigBc.InsertChudaGoods(packageTable, true);
                        updateDoubleScreenFlag |= packageTable.Count > 0;
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("GroupGoods", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("PackageGroup", false);
                        if (ajss == null)
                            UpdateText = "获取套餐信息失败   ";
                    }

                    if (!IsDisposed && IsHandleCreated)
                    {
                        //品牌
                        UpdateText = "正在获取品牌信息   ";
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("BrandV4", false);
                    }

                    if (!IsDisposed && IsHandleCreated)
                    {
                        //基础配置
                        UpdateText = "正在获取基础配置信息   ";
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("PosConfig", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("Payment", false);

                        if (ajss == null)
                            UpdateText = "获取基础配置信息失败   ";
                    }

                    if (!IsDisposed && IsHandleCreated)
                    {
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("VipType", false);
                        if (ajss == null)
                            UpdateText = "获取会员信息失败   ";
                    }

                    if (!IsDisposed && IsHandleCreated)
                    {
                        //促销
                        UpdateText = "正在获取促销信息   ";
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("DietPromotion", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("DietPromotionBuyGive", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("DietPromotionDiscount", false);
                        ajss = PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("DietPromotionSatisfyReduce", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("DietPromotionGoodsR", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("DietPromotionQuantity", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("DietPromotionSpecial", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("DietPromotionTotalReduce", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("PromotionBrandV4", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("PromotionCategoryV4", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("PromotionCustomerV4", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("PromotionPlanV4", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("PromotionSupplierV4", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("QrFoodOrderSet", false);
                        if (ajss == null)
                            UpdateText = "获取促销信息失败";
                    }

                    if (!IsDisposed && IsHandleCreated)
                    {
                        //秤信息
                        UpdateText = "正在获取条码秤信息   ";
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("ScaleInfo", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("ScaleRangeCategory", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("ScaleRangeGoods", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("ScaleRangeSupplier", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("ScaleHotkeys", false);
                    }
                    if (!IsDisposed && IsHandleCreated)
                    {
                        //退菜原因
                        UpdateText = "正在获取赠菜、退货原因   ";
                        ajss = PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("GiveBackReason", false);
                    }

                    if (!IsDisposed && IsHandleCreated)
                    {
                        //追溯
                        UpdateText = "正在获取档口、追溯信息   ";
                        // Stall info is cleared before it is downloaded again. A failure in either
                        // step is logged, and the rest of the stage still runs.
                        try
                        {
                            _loginController.ClearTraceStallInfo();
                            PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("TraceStallInfo", false);
                        }
                        catch (Exception ex)
                        {
                            _log.Error("清空档口表出错", ex);
                        }
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("TraceGoodsInDetail", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("TraceOutGoodsInfo", false);

                        UpdateText = "一品多码数据   ";
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("GoodsBarCodeR", false);

                        UpdateText = "正在获取支付插件名称表";
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("SysPosPlugins", false);
                    }

                    if (!IsDisposed && IsHandleCreated)
                    {
                        //下载
                        if (CurrUserLogin.Business == "1")
                        {
                            UpdateText = "正在获取菜牌数据   ";
                        }
                        else
                        {
                            UpdateText = "正在获取上架商品数据   ";
                        }

                        // Menu tables are fetched in a fixed sequence; only the Menu3 row count
                        // feeds the customer-display flag.
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("BranchMenuR3", false);
                        var menuTable = PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("Menu3", false);
                        PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("MenuGoods3", false);
                        updateDoubleScreenFlag |= menuTable.Count > 0;
                    }

                    UpdateText = "正在更新网络副屏信息  ";
                    // The customer-display configuration is refreshed from `_posConfigBc` after
                    // the guarded downloads.
                    CdsMaster.RefreshDoubleScreenConfig(_posConfigBc);

                    UpdateText = "正在更新自定义小票信息  ";
                    PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("CustomizeBillPrint", false);

                    UpdateText = "正在更新商户&门店参数  ";
                    PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("TenantConfig", false);

                    UpdateText = "正在更新开台必点商品";
                    PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("OrderingGoods", false);

                    UpdateText = "正在更新自助称重商品";
                    PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("SelfWeighingGoods", false);
                    PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("SelfWeighingRequire", false);
                    PosWeb.Util.DownloadData.DowloadBaseData.GetNewData("SelfWeighingOption", false);

                    if (!IsDisposed && IsHandleCreated)
                    {
                        UpdateText = "正在应用数据更改   ";
                        // The first-pass downloads are committed with `true`; the paging loop
                        // below commits each pass with `false`.
                        PosWeb.Util.DownloadData.DowloadBaseData.CommitData(true);
                    }

                    if (!IsDisposed && IsHandleCreated)
                    {
                        UpdateText = "正在更新导购员   ";
                        // The guide list is reloaded after the commit, so it reads the data just
                        // applied.
                        CurrUserLogin.CurrReadAllOpt.GetGuideList();
                    }

                    // The license limit date is fetched, and success is accepted whether the key
                    // is spelled "result" or "Result". The code's 1900-01-01 sentinel becomes the
                    // permanent-validity text. Any other date is stored as yyyy-MM-dd in
                    // `Validity`.
                    var res = JsonUtil.JsonToJObject(PosApi.GetLimitDate());
                    if ("SUCCESS".Equals((string) res["result"]) || "SUCCESS".Equals((string) res["Result"]))
                    {
                        var limitDate = Convert.ToDateTime((string) res["data"]);
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.Validity =
                            limitDate != new DateTime(1900, 1, 1) ? limitDate.ToString("yyyy-MM-dd") : "永久有效";
                    }

                    if (!IsDisposed && IsHandleCreated)
                    {
                        if (ajss != null)
                        {
                            UpdateText = "开始更新大数据表";
                        }
                    }

                    // `TableInfoAdditionList` holds tables with further pages to fetch. The
                    // `while` condition is re-evaluated after each pass's commit, so any item
                    // marked pending again gets another pass.
                    while (CurrUserLogin.CurrReadAllOpt.TableInfoAdditionList
                        .FindAll(x => x.IsPending)
                        .Count > 0)
                    {
                        var tables = CurrUserLogin.CurrReadAllOpt.TableInfoAdditionList
                            .FindAll(x => x.IsPending);
                        foreach (var item in tables)
                        {
                            // The pending flag is cleared before the item's page is downloaded.
                            item.IsPending = false;

                            // Downloads one page of 5000 rows for the item, using its stored
                            // `Page` and `TimeStamp`. Only Goods and Package pages are also passed
                            // to `InsertChudaGoods`.
                            var list = PosWeb.Util.DownloadData.DowloadBaseData.PagingDownloadTableData(item.TableName, false,
                                item.Page, 5000, item.TimeStamp);

                            if (item.TableName == "Goods")
                            {
                                _posConfigBc.InsertChudaGoods(list, false);
                            }
                            else if (item.TableName == "Package")
                            {
                                _posConfigBc.InsertChudaGoods(list, true);
                            }
                        }

                        // Each pass is committed before the pending check runs again.
                        PosWeb.Util.DownloadData.DowloadBaseData.CommitData(false);
                    }

                    //更新商品单位表
                    PosWeb.Util.DownloadData.DowloadBaseData.UpdateGoodsUnitName(false);
                    // The list is emptied once paging has ended, so the next run starts with no
                    // leftover items.
                    CurrUserLogin.CurrReadAllOpt.TableInfoAdditionList.Clear();

                    UpdateText = "数据更新完成，开始初始化";

                    if (CurrUserLogin.CurrReadAllOpt == null)
                    {
                        CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                    }
                    //初始化
                    ReadAllOpt.InitParam(FindForm());

                    //商户配置 - 餐饮加载桌台
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder &&
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode && CurrUserLogin.CurrReadAllOpt.OrderInfos.Count != 0)
                    {
                        // Restores tables that have scan orders. This runs only with tables
                        // launched, scan ordering on, online mode on and at least one entry in
                        // `OrderInfos`. Each entry's key is an order id converted to int, and its
                        // value is compared with a table `Code`.
                        List<PosTableControl> posTables = new List<PosTableControl>();
                        // Iterates a deep copy because entries are removed from `OrderInfos`
                        // inside the loop. Removing from a dictionary while enumerating it
                        // directly would throw.
                        foreach (var orderInfo in JsonUtil.DeepCopy(CurrUserLogin.CurrReadAllOpt.OrderInfos))
                        {
                            belbebex.wpos.App.Components.PosTrade.TableOrderDetail tableOrderDetail = _posTableBc.QueryTableOrderDetail(orderInfo.Key.Obj2Int(0), 3);
                            if (tableOrderDetail != null)
                            {
                                // Takes the first table whose code matches the entry's value; if
                                // none matches, the order is skipped.
                                var posTable = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.Code == orderInfo.Value).FirstOrDefault();
                                if (posTable != null)
                                {
                                    _posTableBc.GetTableOrderInfo(orderInfo.Key, posTable, tableOrderDetail, false);
                                    // A table with several matching orders is added to `posTables`
                                    // only once.
                                    if (!posTables.Contains(posTable))
                                    {
                                        posTables.Add(posTable);
                                    }
                                }
                            }
                            // The entry is removed whether or not an order detail or table was
                            // found, so each entry is processed at most once.
                            CurrUserLogin.CurrReadAllOpt.OrderInfos.Remove(orderInfo.Key);
                        }
                        // Sale info is reread after all orders are attached, and only then is the
                        // table view refreshed.
                        _posTableBc.ReadPosSaleInfo();

                        //刷新桌台
                        _tableMain?.RefreshTable();
                    }

                    // The logo is fetched into the data directory as LOGO.jpg.
                    PosWeb.Util.DownloadData.DowloadBaseData.GetLogo($"{SystemFilePath.DirData}\\LOGO.jpg");

                    // Final UI refresh runs on the UI thread. The disposed/handle check is
                    // repeated inside because the form can close between queuing and running.
                    this.SafeInvokeAndClose(() =>
                    {
                        if (!IsDisposed && IsHandleCreated)
                        {
                            // Same routing as the button handlers. In the `_formMain` case,
                            // launched tables also get their areas and body reinitialised.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                            {
                                _formMain?.RefeshGoodAll();

                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                {
                                    _tableMain.InitArea();
                                    _tableMain.InitDateBody();
                                }
                            }
                            else
                            {
                                _frmNewFreshMain?.RefeshGoodAll();
                            }

                            // The customer display is resent with zero delay only when Goods,
                            // Package or Menu3 returned rows.
                            if (updateDoubleScreenFlag)
                            {
                                CdsMaster.SendAutoInformation(TimeSpan.Zero);
                            }
                        }
                    });

                    // On OK the app restarts. On Cancel the operation type and message are saved
                    // with `CreateOrUpdate` under `NoVerifyOperationType`, so the choice is kept
                    // for later.
                    var autoUpdateVerify = CurrUserLogin.GetInstance().AutoUpdateModelInfo.AutoUpdateVerify;
                    if (autoUpdateVerify != null)
                    {
                        this.SafeInvokeAndClose(() =>
                        {
                            var msg = autoUpdateVerify.Value.Value;
                            if (FrmHelper.ShowCancelOkDialog(this, msg) == DialogResult.OK)
                            {
                                this.Restart();
                            }
                            else
                            {
                                var value = autoUpdateVerify.Value;
                                AutoUpdateModelEx.CreateOrUpdate(CurrUserLogin.GetInstance().AutoUpdateModelInfo.NoVerifyOperationType, value.Key, value.Value);
                            }
                        });
                    }
                }
                finally
                {
                    // Runs on every exit from the `try`, including the network-failure return and
                    // exceptions, so the overlay is always closed and the busy flag reset.
                    _log.Info("ShowDownload finally");
                    // With the form still alive, cleanup is marshalled to the UI thread. Otherwise
                    // it runs directly on the worker thread.
                    if (!IsDisposed && IsHandleCreated)
                    {
                        this.SafeInvokeAndClose(() =>
                        {
                            FrmHelper.GetInstance().LoadingClose();
                            if (!string.IsNullOrEmpty(strMsg) && !string.IsNullOrWhiteSpace(strMsg))
                            {
                                FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                                dlg.SetInit(strMsg, false, false);
                                dlg.ShowDialog(this);
                                dlg.Dispose();
                            }

                            // The busy flag is cleared last, after the overlay closes and any
                            // message dialog returns, so `DataSync` stays blocked until then.
                            CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsAutoUpdating = false;
                        });
                    }
                    else
                    {
                        FrmHelper.GetInstance().LoadingClose();
                        if (!string.IsNullOrEmpty(strMsg) && !string.IsNullOrWhiteSpace(strMsg))
                        {
                            FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                            dlg.SetInit(strMsg, false, false);
                            dlg.ShowDialog(this);
                            dlg.Dispose();
                        }

                        CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsAutoUpdating = false;
                    }
                    _log.Info("ShowDownload 结束");
                }
            }, _ctsUpDate.Token).LogExceptions();
        }

        #endregion

        private void OpenCash_Click(object sender, EventArgs e)
        {
            try
            {
                // Logs the clicked button's text through a hard cast to `BtnEx`.
                _log.Debug($"点击了【{((BtnEx) sender).BtnText}】按钮");
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
                {
                    // Forwards to `_formMain` under the same routing rule as the refund button;
                    // otherwise `_frmNewFreshMain` handles it.
                    _formMain.OpenCash_Click(sender, e);
                    return;
                }

                _frmNewFreshMain.OpenCash_Click(sender, e);
            }
            catch (Exception ex)
            {
                _log.Error($"点击了【{((BtnEx) sender).BtnText}】按钮,产生错误", ex);
            }
        }

        #endregion
    }
}
