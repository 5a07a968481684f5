/*
 * Runs the price-tag printing screen: the user picks a tag print plan, a printer and a list of
 * single goods with print counts, previews the plan's tag layout and sends the list to the
 * printer. The constructor only builds controls and wires button handlers; the Load handler then
 * runs SetInit, LoadPrinters and BindingGrid in that order, because later steps read the plan
 * controller, the config service and the goods list that earlier steps create. The goods list in
 * _posPrintPlanGoodrs mirrors the grid rows, which are matched back to it through the hidden id
 * column, and each change to that list is saved through PosConfigBC as it happens. The chosen plan
 * name and printer live in CurrUserLogin.CurrReadAllOpt.PosOptPrm, and ReturnClick writes them to
 * saved options before closing.
 */
using BarcodeLib;
using log4net;
using belbebex.pos.constant;
using belbebex.pos.driver;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.@extension;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.Controller;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosLabelPrint;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Properties;
using System.IO;
using System.Diagnostics;
using PosPrintInfo = belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel.PosPrintInfo;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    //货价签打印框
    public class NewFrmPriceTagPrintConfig : BaseForm
    {
        /// <summary>
        /// Shared logger for the whole class; handlers catch their own exceptions and write them
        /// here instead of letting them reach the caller.
        /// </summary>
        private static readonly log4net.ILog _log = LogManager.GetLogger(typeof(NewFrmPriceTagPrintConfig));

        /// <summary>
        /// Singleton goods service used by the search box to look up goods by code or by id.
        /// </summary>
        public TradeProdBC _tradeProdBC = TradeProdBC.Instance;

        /// <summary>
        /// Created in LoadPrinters, so it stays null until the form has loaded; btnPrint_Click
        /// relies on that order.
        /// </summary>
        private PosPrintController posPrintController;

        /// <summary>
        /// Created at the end of SetInit; every handler that saves or reads plan data uses it, so
        /// none of them may run before Load.
        /// </summary>
        private PosConfigBC _posConfigBc;

        //打印方案控制器
        private NewPrintConfigController _printConfigController;

        /// <summary>
        /// Rebuilt by CheckDrive with one entry per local printer; can stay null if listing the
        /// printers throws before the first assignment, which LoadPrinters checks for.
        /// </summary>
        private List<TempDriverPrint> _tempdriverprits;

        /// <summary>
        /// 所有打印机
        /// </summary>
        private List<PosPrintInfo> _posPrintInfo;

        /// <summary>
        /// Goods entries shown in the grid, all with idtype 3; handlers change this list in place
        /// and save it, so it must stay in step with the grid's hidden id column.
        /// </summary>
        private List<PosPrintPlanGoodr> _posPrintPlanGoodrs;
        /// <summary>
        /// Deep snapshot taken before a bulk edit, so the entries as they were can be passed next
        /// to the edited list when saving.
        /// </summary>
        private List<PosPrintPlanGoodr> _oldPlanGoodrs;

        /// <summary>
        /// Pipe-delimited names of built-in plans; a name is looked up as "|" + name + "|", so only
        /// whole entries match, for example "|80*40|" matches while "|80*4|" does not. Built-in
        /// plans cannot be deleted or exported.
        /// </summary>
        private const string defautScheme = "|90*38|80*40|预包装|75*40|40*30|预包装40*30|";

        public NewFrmPriceTagPrintConfig()
        {
            InitializeComponent();
            // This is a static property, so the setting applies to every control in the process,
            // not just this form: touching a control from a thread other than its creator is
            // reported instead of silently allowed.
            CheckForIllegalCrossThreadCalls = true;
            // Only event wiring happens here; data loading waits for the Load event, when the
            // window exists.
            SetBind();
        }

        /// <summary>
        /// Applies the current theme to the grid and, for non-default themes, to the toolbar.
        /// </summary>
        protected override void SetTheme()
        {
            base.SetTheme();
            metroGrid1.BackgroundColor = themeInfo.BackcolorGrid;
            metroGrid1.RowHeadersDefaultCellStyle = null;
            //设置datagridview的效果，不同主题色切换
            metroGrid1.DefaultCellStyle = themeInfo.DefaultCellStyle;
            metroGrid1.ColumnHeadersDefaultCellStyle = themeInfo.HeaderDefaultCellStyle;
            metroGrid1.AlternatingRowsDefaultCellStyle = themeInfo.HeaderDefaultCellStyle;
            // Each height change is relative to the current height, so a non-default theme makes
            // every toolbar button 10 pixels shorter than its designer size.
            if (!themeInfo.IsDefaultTheme)
            {
                btnAddGood.Height -= 10;
                DeleteBtn.Height -= 10;
                btnEdit.Height -= 10;
                btnPrint.Height -= 10;
                btnTemplateImport.Height -= 10;
                btnTemplateExport.Height -= 10;
                btnClear.Height -= 10;
                lblPrinterSelect.ForeColor = Color.White;
            }

        }

        /// <summary>
        /// Adds an extended window style bit to the base form's flags; the value is read when the
        /// window handle is created, so it holds for the form's whole life.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Builds the plan controller inside metroPanel5 and decides whether the current plan may
        /// be deleted; it must run before LoadPrinters, which reads both _printConfigController and
        /// _posConfigBc.
        /// </summary>
        private void SetInit()
        {
            posTopView1.toptitle.Text = "货价签打印";
            this._printConfigController = new NewPrintConfigController(metroPanel5, 3);
            // The saved name is trimmed before the lookup, so "80*40 " is treated as the built-in
            // "80*40" and the delete button starts disabled.
            if (defautScheme.Contains("|"+CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintPlanName.Trim()+"|"))
            {
                DeleteBtn.Enabled = false;
            }
            else
            {
                DeleteBtn.Enabled = true;
            }
            // The controller raises Btn0Click with the clicked plan button, and btnAddPlan_Click
            // tells the add-plan button apart from plan buttons by its Tag.
            _printConfigController.Btn0Click += btnAddPlan_Click;
            this.posTopView1.btnReturn.Click += ReturnClick;
            this.posTopView1.btnReturn.BackgroundImage = Resources.新版报表返回;
            this.posTopView1.btnReturn.BackgroundImageUp = Resources.新版报表返回;
            this.posTopView1.btnReturn.BackgroundImageDown = Resources.新版报表返回;

            posTopView1.HiddenControl();
            _posConfigBc = new PosConfigBC();
        }

        /// <summary>
        /// Wires toolbar, combo box and search box handlers; grid and Load handlers are wired in
        /// InitializeComponent instead.
        /// </summary>
        private void SetBind()
        {
            btnEdit.BtnClick += EditBtn_Click;
            DeleteBtn.BtnClick += DeleteBtn_Click;
            cbxPrinterSelect.SelectionChangeCommitted += metroDriverSelect_SelectionChangeCommitted;
            txt_search.TextBoxKeyDown += txt_search_KeyDown;
            btnAddGood.BtnClick += btnAddGood_Click;
            btnPrint.BtnClick += btnPrint_Click;
            btnTemplateImport.BtnClick += btnTemplateImport_Click;
            btnTemplateExport.BtnClick += btnTemplateExport_Click;
            btnClear.BtnClick += btnClear_Click;
        }
        //返回
        private void ReturnClick(object sender, EventArgs e)
        {
            // Everything, including Close, sits inside the try, so if any save throws the error is
            // logged and the form stays open.
            try
            {
                if (cbxPrinterSelect.SelectedItem != null)
                {
                    var item = cbxPrinterSelect.SelectedItem as PosPrintInfo;
                    if (item != null && !string.IsNullOrWhiteSpace(item.PrintName))
                    {
                        string printerName;
                        // The placeholder item is stored as an empty printer name, while the
                        // printer path below stores PrintName exactly as it appears in the list.
                        if (item.PrintName == "未选择打印机")
                        {
                            printerName = "";
                        }
                        else
                        {
                            printerName = item.PrintName;
                        }
                        _posConfigBc.SaveOpt("PrepackPosPrintInfo", printerName);
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrinterName = printerName;
                        _posConfigBc.SaveOpt("PrepackPosPrinterType", item.PrintType.ToString());
                        // PrintType is a plain number cast to PrinterType; LoadPrinters gives
                        // local driver printers 0 and USB printers 2.
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintInfo.PrinterType = (PrinterType)item.PrintType;
                        _posConfigBc.SaveOpt("PrepackPosPrinterPath", item.PrintName);
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintInfo.PrinterPath = item.PrintName;
                    }
                }
                // The plan name is saved only when set, so an empty name never overwrites the
                // stored plan.
                if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintPlanName))
                {
                    _posConfigBc.SaveOpt("PrepackPosPrintPlan", CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintPlanName);
                }
                this.Close();
            }
            catch (Exception ex)
            {
                _log.Error("标价签设置页关闭异常", ex);
            }
        }

        /// <summary>
        /// Lists the local printers and reads each one's status; each call replaces the list, and
        /// any failure is logged, leaving whatever list was built so far.
        /// </summary>
        private void CheckDrive()
        {
            try
            {
                List<string> printers = PrinterUtility.GetLocalPrinters();
                if (printers != null && printers.Count > 0)
                {
                    _tempdriverprits = new List<TempDriverPrint>();
                    foreach (string printer in printers)
                    {
                        var tempdriverprint = new TempDriverPrint();
                        // A fresh GUID on every call, so local printer IDs are not stable between
                        // loads.
                        tempdriverprint.PrintID = Guid.NewGuid().ToString();
                        tempdriverprint.PrintName = printer;
                        tempdriverprint.PaperType = 0;
                        tempdriverprint.IsChoosePaperType = false;
                        _tempdriverprits.Add(tempdriverprint);
                    }
                }
                else
                {
                    _tempdriverprits = new List<TempDriverPrint>();
                }
                foreach (var tempdriverprit in _tempdriverprits)
                {
                    tempdriverprit.Status = PrinterUtility.GetPrinterStatus(tempdriverprit.PrintName);
                }
            }
            catch (Exception ex)
            {
                _log.Error("获取驱动错误", ex);
            }
        }

        /// <summary>
        /// Opens the goods picker on the same list instance, then saves the edited list and hands
        /// over the snapshot with it.
        /// </summary>
        private void btnAddGood_Click(object sender, EventArgs e)
        {
            // The snapshot must be a deep copy: the picker edits _posPrintPlanGoodrs in place, so
            // a shallow copy would show the same edits as the new list.
            _oldPlanGoodrs = JsonUtil.DeepCopy(_posPrintPlanGoodrs);
            using (var form = new NewFrmGoodsPrintConfig(false, false) { PosPrintPlanGoodrs = _posPrintPlanGoodrs })
            {
                form.ShowDialog(this);
                form.Dispose();
            }
            _posConfigBc.UpdatePriceTagPrintGoodsR(_posPrintPlanGoodrs);
            _posConfigBc.DeletePriceTagPrintGoodsR(_oldPlanGoodrs, _posPrintPlanGoodrs);
            BindingGrid(_posPrintPlanGoodrs);
            // The grid jumps to the last row only when there is more than one row.
            if (metroGrid1.RowCount > 1)
            {
                metroGrid1.Rows[metroGrid1.RowCount - 1].Selected = true;
                metroGrid1.FirstDisplayedScrollingRowIndex = metroGrid1.RowCount - 1;
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch from entries with idtype 3, looking each id up first
        /// among goods and then among packages; entries found in neither get no row. The row number
        /// i counts every idtype 3 entry, found or not, so with A found, B missing and C found the
        /// rows are numbered 1 and 3.
        /// </summary>
        private void BindingGrid(List<PosPrintPlanGoodr> mlistPosPrintPlanGoodr)
        {
            metroGrid1.Rows.Clear();
            new Action<List<PosPrintPlanGoodr>>(s =>
            {
                int i = 0;
                s.ForEach(g =>
                {
                    //根据菜篮子id查询对应数据，目前类型只支持单品
                    if (g.idtype.GetValueOrDefault() == 3)
                    {
                        i++;
                        string barCode = "";
                        belbebex.pos.goods.models.Item goodsitem = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                            .FindAll(v => v.id == g.chooseid).FirstOrDefault();
                        if (goodsitem != null)
                        {
                            barCode = goodsitem.barcode;

                            // Column order is number, barcode, name, price with two decimals,
                            // print count, and the id in the hidden column 5 that the print,
                            // delete and duplicate checks read back.
                            string[] row = { i.ToString(), barCode, g.choosename, goodsitem.saleprice.ToString("0.00"), (g.printNUM == null || g.printNUM == "") ? "1" : g.printNUM, goodsitem.id.ToString() };
                            metroGrid1.Rows.Add(row);
                        }
                        else
                        {
                            belbebex.pos.model.cashierdb.table.Package pk = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(v => v.id == g.chooseid).FirstOrDefault();
                            if (pk != null)
                            {
                                barCode = pk.barCode;
                                string[] row = { i.ToString(), barCode, g.choosename, pk.saleprice.ToString("0.00"), (g.printNUM == null || g.printNUM == "") ? "1" : g.printNUM, pk.id.ToString() };
                                metroGrid1.Rows.Add(row);
                            }
                        }
                        // An empty count is set to "1" on the entry itself, so later saves of the
                        // list store the count the grid shows.
                        if (string.IsNullOrEmpty(g.printNUM))
                        {
                            g.printNUM = "1";
                        }
                    }
                });
            })(mlistPosPrintPlanGoodr);
        }

        /// <summary>
        /// A plan button whose Tag is a string opens the new-plan dialog; any other plan button
        /// makes its text the current plan name. Either way the delete button is then enabled only
        /// if a plan with plantype 3 exists and the current name is not built-in.
        /// </summary>
        private void btnAddPlan_Click(object obj)
        {
            BtnEx btn = obj as BtnEx;
            if (btn != null)
            {
                if (btn.Tag is string)
                {
                    using (NewFrmBarCodeOnPaint form = new NewFrmBarCodeOnPaint())
                    {
                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            this._printConfigController.InitBillView();
                            // This call goes to the private Refresh of this form, which reloads
                            // the tag preview for the current plan.
                            this.Refresh();
                        }
                    }
                }
                else
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintPlanName = btn.Text;
                    this.Refresh();
                }
            }
            var plan =
                         CurrUserLogin.CurrReadAllOpt
                             .PrintPlan.PosPrintPlans.FindAll(p => p.plantype.GetValueOrDefault() == 3);
            // Unlike SetInit, this lookup uses the name without trimming it.
            bool isdefatult = defautScheme.Contains("|" + CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintPlanName + "|");
            if (plan.Count>0&&!isdefatult)
            {
                DeleteBtn.Enabled = true;
            }
            else
            {
                DeleteBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Sizes the preview panel to the plan's label size, converting millimetres to pixels for
        /// both sides, then places one label per tag entry at its left and top distance.
        /// </summary>
        private void RefreshPreview(List<PosPrintTagSize> pts)
        {
            pnlPreview.Width = DataConvert.MillimetersToPixelsWidth(this._printConfigController.PosPrintPlan.lableWidth.Value);
            pnlPreview.Height = DataConvert.MillimetersToPixelsWidth(this._printConfigController.PosPrintPlan.lableHeight.Value);
            // Controls.Clear removes controls without disposing them, so the old preview labels
            // are disposed first to release their handles and images.
            foreach (var var in pnlPreview.Controls.Cast<Control>().ToList())
            {
                ((Control)var).Dispose();
            }
            pnlPreview.Controls.Clear();
            if (pts != null && pts.Count > 0)
            {
                foreach (PosPrintTagSize ptag in pts)
                {
                    // The tag's RowId goes into Tag so each preview label can be traced back to
                    // its config row.
                    LabelEx label = new LabelEx
                    {
                        IsThemeTxt = true,
                        AutoSize = true,
                        LabelFont = new Font("微软雅黑", ptag.FontSize, (ptag.IsBold) ? FontStyle.Bold : FontStyle.Regular),
                        LabelType = LabelType.Label_2,
                        ThemeColor = ThemeHelper.Str2ThemeColorEnum(this.themeInfo.ThemeColor),
                        Tag = ptag.RowId,
                        ForeColor = Color.Black,
                        BackColor = Color.FromArgb(10, Color.Black)//设置控件透明背景，移动会残影
                    };
                    // A barcode entry gets no text, only an image sized from its scale values.
                    if (ptag.IsBargraph)
                    {
                        label.AutoSize = false;
                        label.Name = PosPrintPub.GetPreviewControlName("btnBarCodeImg");
                        label.Size = PosPrintPub.GetBarCodeSize(ptag.ScaleX, ptag.ScaleY);
                        Image barcodeimage;
                        // A fixed sample code is drawn, so the preview shows the layout and size,
                        // not the data of real goods.
                        PosCreateTagImage.GetBarcode(label.Height, label.Width, 10,
                            TYPE.CODE128, "6936983800013", out barcodeimage);
                        label.BackgroundImage = barcodeimage;
                    }
                    else if (ptag.Name == "追溯码")
                    {
                        label.AutoSize = false;
                        label.Name = PosPrintPub.GetPreviewControlName("btnTraceCode");
                        label.Width = label.Height = PosPrintPub.GetQRWidth(ptag.ScaleX);
                        // Trace-code entries show a QR image built from fixed sample text and
                        // sized from ScaleX, square on both sides.
                        label.BackgroundImage = PosPrintBitmap.CreateCode_Simple("123456", 4, 2);//二维码
                    }
                    else if (ptag.IsLblNameShow)
                    {
                        // For example, an entry named "价格" with text "9.90" shows "价格:9.90".
                        label.Text = ptag.Name + ":" + ptag.Text;
                    }
                    else
                    {
                        label.Text = ptag.Text;
                    }
                    label.Left = ptag.LeftDistance;
                    label.Top = ptag.TopDistance;
                    pnlPreview.Controls.Add(label);
                }
            }
        }

        /// <summary>
        /// Does nothing when no plan is selected. Otherwise the plan is handed to the editor
        /// through Tag, and after OK the controller and the preview are rebuilt from the tag config
        /// stored for the plan's localid.
        /// </summary>
        private void EditBtn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this._printConfigController.PosPrintPlan.planname))
            {
                return;
            }
            using (NewFrmBarCodeOnPaint form = new NewFrmBarCodeOnPaint())
            {
                form.Tag = this._printConfigController.PosPrintPlan;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    this._printConfigController.InitBillView();
                    List<PosPrintTagConfig> ptcs = _posConfigBc.CheckTagConfig(this._printConfigController.PosPrintPlan.localid);
                    List<PosPrintTagSize> tagConfigmodels = new List<PosPrintTagSize>();
                    if (ptcs != null && ptcs.Count > 0)
                    {
                        foreach (PosPrintTagConfig var in ptcs)
                        {
                            PosPrintTagSize model = new PosPrintTagSize(var);
                            tagConfigmodels.Add(model);
                        }
                    }
                    RefreshPreview(tagConfigmodels);
                }
            }
        }
        //删除
        private void DeleteBtn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this._printConfigController.PosPrintPlan.planname))
            {
                return;
            }
            using (FrmNewConfirmDialog fDialog = new FrmNewConfirmDialog(true, true, false))
            {
                fDialog.SetInit("是否确认删除当前打印方案？", "提示", "确定", "取消", true, false, false, false, 10);
                var result = fDialog.ShowDialog(this);
                fDialog.Dispose();
                if (result == DialogResult.OK)
                {
                    _posConfigBc.DeletePosPrintPlan(this._printConfigController.PosPrintPlan.localid);
                    _posConfigBc.InitPrintPlan();
                    var plans =
                        CurrUserLogin.CurrReadAllOpt
                            .PrintPlan.PosPrintPlans.FindAll(p => p.plantype.GetValueOrDefault() == 3);
                    // FindAll never returns null, so the null check here always passes and only
                    // the count matters.
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintPlanName = plans != null && plans.Count > 0 ? plans[0].planname : CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintPlanName;
                    this._printConfigController.InitBillView();
                    List<PosPrintTagConfig> ptcs = _posConfigBc.CheckTagConfig(this._printConfigController.PosPrintPlan.localid);
                    // The preview is redrawn only when the new current plan has tag config;
                    // otherwise the previous preview stays on screen.
                    if (ptcs != null && ptcs.Count > 0)
                    {
                        List<PosPrintTagSize> tagConfigmodels = new List<PosPrintTagSize>();
                        foreach (PosPrintTagConfig ptc in ptcs)
                        {
                            PosPrintTagSize model = new PosPrintTagSize(ptc);
                            tagConfigmodels.Add(model);
                        }
                        RefreshPreview(tagConfigmodels);
                    }
                    // This handler only ever disables the delete button; re-enabling it happens
                    // when a plan button is clicked.
                    if (plans.Count==0|| defautScheme.Contains("|"+CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintPlanName+"|"))
                    {
                        DeleteBtn.Enabled = false;
                    }
                }
            }
        }
        /// <summary>
        /// A double click in column index 3 starts the on-screen keyboard program from the app
        /// root, but only on Windows NT 6.1, only if the file exists and only if no process with
        /// that name is running.
        /// </summary>
        private void metroGridOrderInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //如果选择的是尺寸，则弹出键盘（仅win7）
            if (metroGrid1.CurrentCellAddress.X == 3)
            {
                Version osversion = Environment.OSVersion.Version;
                if (Environment.OSVersion.Platform == PlatformID.Win32NT && osversion.Major == 6 &&
                    osversion.Minor == 1)
                {
                    string dirpath = Path.Combine(SystemFilePath.DirRoot, "ScreenKeyboard.exe");
                    if (File.Exists(dirpath))
                    {
                        bool isrun = false;
                        // Scans every process on the machine; process names carry no ".exe"
                        // suffix, so the name is compared without it.
                        foreach (Process pross in Process.GetProcesses())
                        {
                            if (pross.ProcessName.Equals("ScreenKeyboard"))
                            {
                                isrun = true;
                            }
                        }
                        if (isrun == false)
                        {
                            Process.Start(dirpath);
                        }
                    }
                }
            }
        }
        //打印
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits the cell being edited first, so a count typed but not yet confirmed is
                // included in the print.
                metroGrid1.CommitEdit(DataGridViewDataErrorContexts.Commit);
                if (this._printConfigController.PosPrintPlan == null)
                {
                    WindowsControl.ShowTextWindows(this, "请先选择打印方案！");
                    return;
                }
                if (cbxPrinterSelect.SelectedItem == null)
                {
                    WindowsControl.ShowTextWindows(this, "请先选择打印机！");
                    return;
                }
                // Plans with more than 10 columns are refused before printing.
                if (this._printConfigController.PosPrintPlan.columnCount > 10)
                {
                    WindowsControl.ShowTextWindows(this, "请检查打印方案列数！");
                    return;
                }
                if (metroGrid1.Rows.Count > 0)
                {
                    List<RowInfo> goodInfos = new List<RowInfo>();
                    for (int i = 0; i < metroGrid1.Rows.Count; i++)
                    {
                        RowInfo rowInfo = new RowInfo();
                        rowInfo.GoodsId = metroGrid1.Rows[i].Cells[5].Value.ToString();
                        try
                        {
                            // A count that does not parse as Int16 falls back to 1; the editor
                            // allows up to 9 digits, so "99999" overflows Int16 and prints one
                            // tag.
                            rowInfo.PrintCount = Convert.ToInt16(metroGrid1.Rows[i].Cells[4].Value.ToString());
                        }
                        catch
                        {
                            rowInfo.PrintCount = 1;
                        }
                        goodInfos.Add(rowInfo);
                    }
                    // posPrintController exists only after LoadPrinters has run during Load.
                    posPrintController.PrintTagInfo(cbxPrinterSelect.SelectedItem as PosPrintInfo, this._printConfigController.PosPrintPlan, goodInfos, null);
                }
                else
                {
                    WindowsControl.ShowTextWindows(this, "请先选择需要打印的商品！");
                }
            }
            catch (Exception ex)
            {
                WindowsControl.ShowTextWindows(this, "请检查打印方案！");
                _log.Error("标签打印错误", ex);
            }
        }

        /// <summary>
        /// Handles the row's delete button: removes the entry by the id in hidden column 5 from the
        /// list, from saved config and from the goods picker's controller when one exists, then
        /// rebuilds the grid.
        /// </summary>
        private void metroGridOrderInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && metroGrid1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {
                if (metroGrid1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "删除")
                {
                    var curIndex = metroGrid1.FirstDisplayedScrollingRowIndex;
                    var dataGridCurrentIndex = e.RowIndex;
                    string goodsid = metroGrid1.Rows[e.RowIndex].Cells[5].Value.ToString();
                    // Find matches the id as an int, while RemoveAll below compares it as a
                    // string; both use the same hidden-column value.
                    PosPrintPlanGoodr model = _posPrintPlanGoodrs.Find(x => x.chooseid == goodsid.Obj2Int());
                    if (model != null)
                    {
                        if (NewGoodsConfigPrintController.GetInstance() != null)
                        {
                            NewGoodsConfigPrintController.GetInstance().DelAGoods(model.chooseid.Value, model.catid);
                        }
                        _posPrintPlanGoodrs.RemoveAll(v => v.chooseid.ToString() == goodsid);
                        _posConfigBc.DeletePriceTagPrintGoodsR(model);
                        BindingGrid(_posPrintPlanGoodrs);
                        try
                        {
                            // Keeps the scroll offset and selects the same row index, or the new
                            // last row if the deleted row was last; with 5 rows, deleting index 4
                            // selects index 3, deleting index 1 selects index 1.
                            int useRow = metroGrid1.Rows.Count - 1;
                            //定位商品列表的当前位置
                            if (useRow >= 0)
                            {
                                if (dataGridCurrentIndex < useRow)
                                {
                                    useRow = dataGridCurrentIndex;
                                }
                                metroGrid1.FirstDisplayedScrollingRowIndex = curIndex;
                                metroGrid1.CurrentCell = metroGrid1[0, useRow];
                                metroGrid1.Rows[useRow].Selected = true;
                            }
                            if (txt_search.CanFocus)
                            {
                                txt_search.Focus();
                            }
                        }
                        catch (Exception ex)
                        {
                            _log.Error("移动行光标出错", ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 键盘控制文本输出文字大小，编辑控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroGridOrderInfo_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            TextBox editBox = e.Control as TextBox;
            // DataGridView reuses the same editing TextBox across cells, so the handlers are
            // removed first; otherwise they would pile up and also fire in columns other than the
            // count column.
            if (editBox != null)
            {
                editBox.KeyPress -= alllabel_KeyPress;
                editBox.TextChanged -= chengNumTextchange;
            }
            if (dataGridView.CurrentCell.GetType().Name == "DataGridViewTextBoxCell" && dataGridView.CurrentCell.RowIndex != -1 && dataGridView.CurrentCell.ColumnIndex == 4)
            {
                (e.Control as TextBox).MaxLength = 9;
                (e.Control as TextBox).KeyPress += alllabel_KeyPress;
                (e.Control as TextBox).TextChanged += chengNumTextchange;
            }
        }

        /// <summary>
        /// 键盘控制文本输出文字大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void alllabel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)8)
            {
                if (!(('0' <= e.KeyChar) && (e.KeyChar <= '9')))
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// 输入框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chengNumTextchange(object sender, EventArgs e)
        {
            var dvTextBox = sender as DataGridViewTextBoxEditingControl;
            if (dvTextBox != null)
            {
                string goodsid = metroGrid1.Rows[dvTextBox.EditingControlRowIndex].Cells[5].Value.ToString();
                PosPrintPlanGoodr model = _posPrintPlanGoodrs.Find(v => v.chooseid.ToString() == goodsid);
                if (model != null)
                {
                    model.printNUM = dvTextBox.EditingControlFormattedValue.ToString() == "" ? "1" : dvTextBox.EditingControlFormattedValue.ToString();
                    if (dvTextBox.EditingControlFormattedValue.ToString() == "")
                    {
                        dvTextBox.EditingControlFormattedValue = "1";
                    }
                    _posConfigBc.UpdatePriceTagPrintGoodsR(model);
                }
            }
        }

        /// <summary>
        /// The order matters: SetInit creates the services, LoadPrinters fills the goods list and
        /// BindingGrid shows it.
        /// </summary>
        private void FrmPriceTagPrintConfig_Load(object sender, EventArgs e)
        {
            this.ActiveControl = txt_search;
            SetInit();
            LoadPrinters();
            BindingGrid(_posPrintPlanGoodrs);
        }

        /// <summary>
        /// On Enter, looks up goods by the typed code with a limit of 30. No match shows a message;
        /// one match is used as is; several matches go to a picker.
        /// </summary>
        private void txt_search_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    string StrText = this.txt_search.Text;
                    if (!string.IsNullOrEmpty(StrText))
                    {
                        GoodTemp templete = new GoodTemp();
                        ReadAllOpt.RepeatCheckPromotion();
                        // -999 marks that nothing was picked; only a positive id goes on to be
                        // added.
                        int tempgoodid = -999;
                        List<GoodTemp> products = new List<GoodTemp>();


                        products = _tradeProdBC.GetGoodsByCode(StrText, 30, true, false);
                        if (products.ToList().Count == 0)
                        {
                            using (FrmNewConfirmDialog fDialog = new FrmNewConfirmDialog(true, true, false))
                            {
                                string msg = "未查询到商品！";
                                fDialog.SetInit(msg, false, false);
                                fDialog.ShowDialog(this);
                                fDialog.Dispose();
                            }
                            if (this.txt_search.CanFocus)
                            {
                                this.txt_search.Focus();
                                this.txt_search.SelectAll();
                            }
                            return;
                        }
                        // Matches are sorted by mnemonic length, shortest first, and at most 30
                        // are offered; 45 matches offer the first 30 after sorting, 12 matches
                        // offer all 12.
                        if (products.ToList().Count > 1)
                        {
                            List<GoodTemp> products2 = new List<GoodTemp>();
                            //只取前30个
                            if (products.ToList().Count < 30)
                            {
                                products2 = products.OrderBy(p => p.Mnemonic.Length).ToList();
                            }
                            else
                            {
                                products2 = products.OrderBy(p => p.Mnemonic.Length).ToList().GetRange(0, 30);
                            }

                            _tradeProdBC.GetProdIDNew(products2, ref tempgoodid, this, true);

                            if (tempgoodid != -999)
                            {
                                int tempGoodId = tempgoodid;
                                GoodTemp tempGoodTemp =
                                    products.FindAll(v => v.Id == tempGoodId).FirstOrDefault();
                                // The picked id may not be among the search results, so it is
                                // loaded by id through the goods service and wrapped in a
                                // GoodTemp.
                                if (tempGoodTemp == null)
                                {
                                    belbebex.pos.goods.models.Item tempItem = _tradeProdBC.GetGoods(tempGoodId);
                                    if (tempItem != null)
                                    {
                                        tempGoodTemp = new GoodTemp(tempItem);
                                    }
                                }
                                if (tempGoodTemp != null)
                                {
                                    templete = tempGoodTemp;
                                }
                            }
                        }
                        else
                        {
                            tempgoodid = products.FirstOrDefault().Id;
                            templete = products.FirstOrDefault();
                        }

                        if (tempgoodid > 0 && templete != null)
                        { //匹配商品
                          //添加到菜篮子
                            AddPosPrintPlanData(templete);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("txt_search_KeyDown 发生错误", ex);
            }

        }
        //添加单品的打印数据
        private void AddPosPrintPlanData(GoodTemp goodtem)
        {
            //判断菜蓝子数据是否存在当前商品
            bool isexit = true;
            if (metroGrid1.Rows.Count > 0)
            {

                foreach (DataGridViewRow RowsData in metroGrid1.Rows)
                {
                    string goodsid = RowsData.Cells[5].Value.ToString();
                    if (goodtem.Id.ToString() == goodsid)
                    {
                        isexit = false;
                    }
                }
            }
            if (isexit)
            {
                PosPrintPlanGoodr planGoodr = new PosPrintPlanGoodr(); //商品单品
                planGoodr.chooseid = goodtem.Id;//商品id
                planGoodr.idtype = 3;//商品
                planGoodr.choosename = goodtem.ProdName;
                _posPrintPlanGoodrs.Add(planGoodr);
                Item goodsitem = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                                .FindAll(v => v.id == planGoodr.chooseid).FirstOrDefault();
                if (goodsitem != null)
                {
                    // The new row's number is RowCount + 1, so it continues after the current last
                    // row regardless of gaps from BindingGrid.
                    string[] row = { (metroGrid1.RowCount + 1).ToString(), goodtem.BarCode, planGoodr.choosename, goodsitem.saleprice.ToString("0.00"), (planGoodr.printNUM == null || planGoodr.printNUM == "") ? "1" : planGoodr.printNUM,goodtem.Id.ToString() };
                    metroGrid1.Rows.Add(row);
                    _posConfigBc.UpdatePriceTagPrintGoodsR(this._posPrintPlanGoodrs);

                }
                else
                {
                    var package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(v => v.id == planGoodr.chooseid).FirstOrDefault();
                    if (package != null)
                    {
                        string[] row = { (metroGrid1.RowCount + 1).ToString(), goodtem.BarCode, planGoodr.choosename, package.saleprice.ToString("0.00"), (planGoodr.printNUM == null || planGoodr.printNUM == "") ? "1" : planGoodr.printNUM, goodtem.Id.ToString() };
                        metroGrid1.Rows.Add(row);
                        _posConfigBc.UpdatePriceTagPrintGoodsR(this._posPrintPlanGoodrs);

                    }

                }

                // Clears the search box and moves the selection to the new last row, so the next
                // scan can be typed straight in.
                txt_search.Text = "";
                //移动定位到最后一行
                try
                {
                    int useRow = metroGrid1.Rows.Count - 1;
                    //定位商品列表的当前位置
                    metroGrid1.FirstDisplayedScrollingRowIndex = useRow;
                    metroGrid1.CurrentCell = metroGrid1[0, useRow];
                    metroGrid1.Rows[useRow].Selected = true;
                    if (this.txt_search.CanFocus)
                    {
                        this.txt_search.Focus();
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("移动到最后一行出错", ex);
                }
            }
            else
            {
                // A goods item already in the grid is not added twice; the message is shown and
                // the search text is selected for the next scan.
                using (FrmNewConfirmDialog fDialog = new FrmNewConfirmDialog(true, true, false))
                {
                    string msg = "该商品已添加！";
                    fDialog.SetInit(msg, false, false);
                    fDialog.ShowDialog(this);
                    fDialog.Dispose();
                }
                if (this.txt_search.CanFocus)
                {
                    this.txt_search.Focus();
                    this.txt_search.SelectAll();
                }
            }
        }

        /// <summary>
        /// Copies the selected printer name into the in-memory options and closes with a success
        /// message; with no printer selected it prompts and stays open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbxPrinterSelect.SelectedItem != null)
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrinterName = (cbxPrinterSelect.SelectedItem as PosPrintInfo).PrintName;
                }
                else
                {
                    string msg = "请先选择打印机类型！";
                    using (FrmNewConfirmDialog fDialog = new FrmNewConfirmDialog(true, true, false))
                    {
                        fDialog.SetInit(msg, false, false);
                        fDialog.ShowDialog(this);
                        fDialog.Dispose();
                    }
                    return;
                }
                WindowsControl.ShowTextWindows(this, "保存成功！");
                this.Close();
            }
            catch (Exception ex)
            {
                _log.Error("NewFrmPriceTagPrintConfig，保存按钮", ex);
            }
        }
        //修改打印机驱动
        private void metroDriverSelect_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cbxPrinterSelect.SelectedItem != null)
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrinterName = (cbxPrinterSelect.SelectedItem as PosPrintInfo).PrintName;
            }
        }


        /// <summary>
        /// Builds the printer list: a placeholder first, then local driver printers with type 0,
        /// then USB printers with type 2. It then selects the saved printer by name, loads the
        /// goods entries with idtype 3, creates the print controller and previews the current plan.
        /// </summary>
        internal void LoadPrinters()
        {
            //先加一个空机器
            _posPrintInfo = new List<PosPrintInfo>() { new PosPrintInfo() { PrintName = "未选择打印机" } };
            //获取本地驱动打印机
            CheckDrive();
            int index = 0;
            if (_tempdriverprits != null && _tempdriverprits.Count > 0)
            {
                foreach (TempDriverPrint tempdriver in _tempdriverprits)
                {
                    index++;
                    PosPrintInfo info = new PosPrintInfo();
                    info.PrintID = tempdriver.PrintID;
                    info.PrintName = tempdriver.PrintName;
                    info.PrintType = 0;
                    info.PaperType = tempdriver.PaperType;
                    _posPrintInfo.Add(info);
                }
            }
            //获取USB打印机路径
            if (UsbPrintUtil.Instance.GetUsbPrinterPath() != null)
            {
                // USB printers are added after the local ones, so the placeholder always stays at
                // index 0.
                _posPrintInfo.AddRange(GetPrintersInfo(UsbPrintUtil.Instance.GetUsbPrinterPath(), _posPrintInfo.Count));
            }

            // The list is bound before the saved printer is looked up, so selecting by item works
            // on the bound items.
            cbxPrinterSelect.DataSource = _posPrintInfo;
            cbxPrinterSelect.ValueMember = "PrintName";
            try
            {
                if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrinterName))
                {
                    cbxPrinterSelect.SelectedItem = _posPrintInfo.FindAll(p => p.PrintName == CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrinterName).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                _log.Error("LoadPrinters 发生错误", ex);
            }

            _posPrintPlanGoodrs = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(x => x.idtype.GetValueOrDefault() == 3);
            _oldPlanGoodrs = new List<PosPrintPlanGoodr>();
            this.posPrintController = new PosPrintController();
            List<PosPrintTagConfig> ptcs = _posConfigBc.CheckTagConfig(this._printConfigController.PosPrintPlan.localid);
            if (ptcs != null && ptcs.Count > 0)
            {
                List<PosPrintTagSize> tagConfigmodels = new List<PosPrintTagSize>();
                foreach (PosPrintTagConfig ptc in ptcs)
                {
                    PosPrintTagSize model = new PosPrintTagSize(ptc);
                    tagConfigmodels.Add(model);
                }
                RefreshPreview(tagConfigmodels);
            }
        }
        /// <summary>
        /// Turns each USB device path into a printer entry whose ID is the path up to its last '#',
        /// for example "a#b#c" gives "a#b". A path without '#' makes Substring throw; that path is
        /// logged and skipped, and the names keep their position numbers, so if the second path
        /// fails the third is "USB打印机3".
        /// </summary>
        private List<PosPrintInfo> GetPrintersInfo(List<string> printerPath, int beginIndex)
        {
            List<PosPrintInfo> info = new List<PosPrintInfo>();
            for (int i = 0; i < printerPath.Count; i++)
            {
                try
                {
                    PosPrintInfo p = new PosPrintInfo();
                    p.PrintID = printerPath[i].Substring(0, printerPath[i].LastIndexOf('#'));
                    _log.Debug("获取到PrintID：" + p.PrintID);
                    p.UsbPath = printerPath[i];
                    _log.Debug("获取到UsbPath：" + p.UsbPath);
                    p.PrintName = "USB打印机" + (i + 1).ToString();
                    _log.Debug("获取到PrintName：" + p.PrintName);
                    p.PrintType = 2;
                    p.PaperType = 0;
                    info.Add(p);
                }
                catch (Exception ex)
                {
                    _log.Error("显示打印机出错。", ex);
                    continue;
                }
            }
            return info;
        }

        /// <summary>
        /// Being private, this method hides Control.Refresh for calls made inside this class, so
        /// this.Refresh() here reloads the tag preview for the current plan instead of repainting.
        /// </summary>
        private void Refresh()
        {
            pnlPreview.Width = DataConvert.MillimetersToPixelsWidth(this._printConfigController.PosPrintPlan.lableWidth.Value);
            pnlPreview.Height = DataConvert.MillimetersToPixelsWidth(this._printConfigController.PosPrintPlan.lableHeight.Value);
            List<PosPrintTagConfig> ptcs = _posConfigBc.CheckTagConfig(this._printConfigController.PosPrintPlan.localid);
            List<PosPrintTagSize> tagConfigmodels = new List<PosPrintTagSize>();
            if (ptcs != null && ptcs.Count > 0)
            {
                foreach (PosPrintTagConfig ptc in ptcs)
                {
                    PosPrintTagSize model = new PosPrintTagSize(ptc);
                    tagConfigmodels.Add(model);
                }
            }
            RefreshPreview(tagConfigmodels);
        }
        //导入导出模板
        private void btnTemplateImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog() { RestoreDirectory = true, Filter = "txt files (*.txt)|*.txt" };
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string strJson;
                using (FileStream fs = File.OpenRead(openFileDialog.FileName))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        strJson = sr.ReadToEnd();
                    }
                }
                PrintPlan printPlan = null;
                try
                {
                    printPlan = JsonUtil.DeserializeJsonToObject<PrintPlan>(strJson);
                }
                catch (Exception ex)
                {
                    _log.Error("模板导入解析失败", ex);
                }
                // A parse failure leaves printPlan null, so it ends up here with the same message
                // as a file missing plans or configs.
                if (printPlan == null || printPlan.PosPrintPlans == null || printPlan.PosPrintTagConfigs == null)
                {
                    WindowsControl.ShowTextWindows(this, "模板导入失败！");
                    return;
                }
                var posPrintPlans = printPlan.PosPrintPlans;
                posPrintPlans.ForEach(item =>
                {
                    // A name that clashes with an existing non-built-in plan gets "(n)" added with
                    // the lowest free n, for example with "A" and "A(1)" present an imported "A"
                    // becomes "A(2)".
                    int planname = 1;
                    var configs =
                        CurrUserLogin.CurrReadAllOpt
                            .PrintPlan.PosPrintPlans.FindAll(p => p.plantype.GetValueOrDefault() == 3 && 
                            !defautScheme.Contains("|"+p.planname+"|"));
                    var isExitInfo = configs.FirstOrDefault(p => p.planname == item.planname);
                    if (isExitInfo != null)
                    {
                        string strname = isExitInfo.planname + "(" + planname.ToString() + ")";
                        var isExitPlan = configs.FirstOrDefault(p => p.planname == strname);
                        var isExitStrName = configs.FirstOrDefault(p => p.planname == strname);
                        while (isExitPlan != null || isExitStrName != null)
                        {
                            planname++;
                            strname = isExitInfo.planname + "(" + planname.ToString() + ")";
                            isExitPlan = configs.FirstOrDefault(p => p.planname == strname);
                            isExitStrName = configs.FirstOrDefault(p => p.planname == strname);
                        }
                        item.planname = strname;
                    }
                });
                posPrintPlans.ForEach(p =>
                {
                    // The old id is kept before it is overwritten, because the imported configs
                    // still point at it and are found through it.
                    string oldId = p.localid;
                    string newId = Guid.NewGuid().ToString();
                    p.localid = newId;
                    _posConfigBc.UpdatePosPrintPlan(p);
                    List<PosPrintTagConfig> ptcs = printPlan.PosPrintTagConfigs.FindAll(pp => pp.printplanid == oldId).ToList();
                    List<PosPrintTagSize> tagConfigmodels = new List<PosPrintTagSize>();
                    if (ptcs != null && ptcs.Count > 0)
                    {
                        foreach (PosPrintTagConfig ptc in ptcs)
                        {
                            // Every config gets a new id and is pointed at its plan's new id, so
                            // the imported rows do not collide with existing ones.
                            ptc.localid = Guid.NewGuid().ToString();
                            PosPrintTagSize model = new PosPrintTagSize(ptc);
                            tagConfigmodels.Add(model);
                            ptc.printplanid = newId;//同时更新配置文件的printpanid
                        }
                    }
                    _posConfigBc.SaveTagConfig(tagConfigmodels, p);//保存打印面的配置
                });

                // The in-memory lists are updated to match what was saved, so the controller sees
                // the new plans when it is rebuilt.
                CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.AddRange(posPrintPlans);
                CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintTagConfigs.AddRange(printPlan.PosPrintTagConfigs);
                WindowsControl.ShowTextWindows(this, "模板导入成功！");
                this._printConfigController.InitBillView();
                this.Refresh();
            }
        }

        /// <summary>
        /// Writes every non-built-in plan with plantype 3, together with its stored tag configs, to
        /// a chosen text file as JSON, replacing any file already there; with no such plans, export
        /// is refused.
        /// </summary>
        private void btnTemplateExport_Click(object sender, EventArgs e)
        {
            List<PosPrintPlan> plans =
                        CurrUserLogin.CurrReadAllOpt
                            .PrintPlan.PosPrintPlans.FindAll(p => p.plantype.GetValueOrDefault() == 3 &&
                            !defautScheme.Contains("|" + p.planname + "|"));
            if (plans.Count>0)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog() { RestoreDirectory = true, Filter = "txt files (*.txt)|*.txt" };
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    string strJson = string.Empty;
                    List<PosPrintTagConfig> posPrintTagConfigs = new List<PosPrintTagConfig>();
                    plans.ForEach(config =>
                    {
                        List<PosPrintTagConfig> ptcs = _posConfigBc.CheckTagConfig(config.localid);
                        if (ptcs != null && ptcs.Count > 0)
                        {
                            posPrintTagConfigs.AddRange(ptcs);
                        }
                    });
                    strJson = JsonUtil.ObjectToJson(new PrintPlan { PosPrintPlans = plans, PosPrintTagConfigs = posPrintTagConfigs }, "yyyy-MM-dd HH:mm:ss");
                    File.WriteAllText(saveFileDialog.FileName, strJson);
                    WindowsControl.ShowTextWindows(this, "模板导出成功！");
                }
            }
            else
            {
                WindowsControl.ShowTextWindows(this, "预设模板不支持导出！");
            }
        }

        /// <summary>
        /// Empties the goods list by swapping in a new list instance, then saves with the old
        /// entries as snapshot and rebuilds the grid; does nothing when the grid is already empty.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (metroGrid1.Rows.Count > 0)
            {
                _oldPlanGoodrs = JsonUtil.DeepCopy(_posPrintPlanGoodrs);
                _posPrintPlanGoodrs = new List<PosPrintPlanGoodr>();
                _posConfigBc.DeletePriceTagPrintGoodsR(_oldPlanGoodrs, _posPrintPlanGoodrs);
                BindingGrid(_posPrintPlanGoodrs);
            }
        }

        /// <summary>
        /// Besides the designer components, disposes the preview labels made at run time and the
        /// plan controller that lives in metroPanel5.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var var in pnlPreview.Controls.Cast<Control>().ToList())
                {
                    ((Control)var).Dispose();
                }
            }
            if (disposing && _printConfigController != null)
            {
                _printConfigController.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private Panel pnlTopRight;
        private belbebex.ui.metro.Controls.MetroComboBox cbxPrinterSelect;
        private LabelEx lblPrinterSelect;
        private BtnEx btnAddGood;
        private BtnEx btnPrint;
        private Panel pnlTopLeft;
        private BtnEx btnEdit;
        private BtnEx DeleteBtn;
        private MetroGrid metroGrid1;
        private Panel metroPanel6;
        private Panel metroPanel5;
        private RadiusTextBoxEx txt_search;
        private Panel pnlPreview;
        private BtnEx btnTemplateImport;
        private BtnEx btnTemplateExport;
        private BtnEx btnClear;
        /// <summary>
        /// Code reads these columns by position: index 4 is the print count and index 5 the hidden
        /// goods id, so changing their order breaks printing, deleting and the duplicate check.
        /// </summary>
        private DataGridViewTextBoxColumn colNum;
        private DataGridViewTextBoxColumn colGoodBar;
        private DataGridViewTextBoxColumn colGoodName;
        private DataGridViewTextBoxColumn colSalePrice;
        private DataGridViewTextBoxColumn colPrintNum;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewButtonColumn colOperation;

        /// <summary>
        /// Designer layout of the toolbar, the plan area, the preview panel and the goods grid; the
        /// grid's click, double-click and editor events and the form's Load event are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFrmPriceTagPrintConfig));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.pnlTopLeft = new Panel();
            this.btnEdit = new BtnEx();
            this.DeleteBtn = new BtnEx();
            this.pnlTopRight = new Panel();
            this.btnClear = new BtnEx();
            this.btnTemplateImport = new BtnEx();
            this.btnTemplateExport = new BtnEx();
            this.txt_search = new RadiusTextBoxEx();
            this.cbxPrinterSelect = new belbebex.ui.metro.Controls.MetroComboBox();
            this.lblPrinterSelect = new LabelEx(this.components);
            this.btnAddGood = new BtnEx();
            this.btnPrint = new BtnEx();
            this.metroPanel5 = new Panel();
            this.metroPanel6 = new Panel();
            this.pnlPreview = new Panel();
            this.metroGrid1 = new MetroGrid();
            this.colNum = new DataGridViewTextBoxColumn();
            this.colGoodBar = new DataGridViewTextBoxColumn();
            this.colGoodName = new DataGridViewTextBoxColumn();
            this.colSalePrice = new DataGridViewTextBoxColumn();
            this.colPrintNum = new DataGridViewTextBoxColumn();
            this.colId = new DataGridViewTextBoxColumn();
            this.colOperation = new DataGridViewButtonColumn();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.cbLeft.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlTopLeft.SuspendLayout();
            this.pnlTopRight.SuspendLayout();
            this.metroPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Size = new Size(1020, 655);
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.metroGrid1);
            this.cbBody.Location = new Point(560, 0);
            this.cbBody.Size = new Size(460, 655);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Location = new Point(550, 0);
            this.splitLine_V1.Size = new Size(10, 655);
            // 
            // cbLeft
            // 
            this.cbLeft.Controls.Add(this.metroPanel6);
            this.cbLeft.Controls.Add(this.metroPanel5);
            this.cbLeft.Size = new Size(550, 655);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlTopRight);
            this.pnlTop.Controls.Add(this.pnlTopLeft);
            this.pnlTop.Size = new Size(1020, 70);
            // 
            // posTopView1
            // 
            this.posTopView1.Size = new Size(1036, 47);
            // 
            // pnlTopLeft
            // 
            this.pnlTopLeft.BackColor = Color.Transparent;
            this.pnlTopLeft.Controls.Add(this.btnEdit);
            this.pnlTopLeft.Controls.Add(this.DeleteBtn);
            this.pnlTopLeft.Dock = DockStyle.Left;
            this.pnlTopLeft.Location = new Point(0, 0);
            this.pnlTopLeft.Name = "pnlTopLeft";
            this.pnlTopLeft.Padding = new Padding(20, 0, 20, 20);
            this.pnlTopLeft.Size = new Size(188, 70);
            this.pnlTopLeft.TabIndex = 9;
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnEdit.BackColor = Color.Transparent;
            this.btnEdit.BackgroundImage = ((Image)(resources.GetObject("btnEdit.BackgroundImage")));
            this.btnEdit.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnEdit.BtnBackColor = Color.Transparent;
            this.btnEdit.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnEdit.BtnForeColor = Color.FromArgb(2, 190, 187);
            this.btnEdit.BtnImgType = BtnImgType.Default;
            this.btnEdit.BtnText = "修改";
            this.btnEdit.BtnType = BtnType.Img;
            this.btnEdit.ConerRadius = 15;
            this.btnEdit.CtlName = null;
            this.btnEdit.Cursor = Cursors.Hand;
            this.btnEdit.FillColor = Color.Transparent;
            this.btnEdit.ImgBtn_TransFillColor = true;
            this.btnEdit.ImgLayout = ImageLayout.Stretch;
            this.btnEdit.IsAllowCheckd = false;
            this.btnEdit.IsAllowShowRect = true;
            this.btnEdit.IsChecked = false;
            this.btnEdit.IsChecked_Tips = false;
            this.btnEdit.IsClickCancel = true;
            this.btnEdit.IsRadioButton = false;
            this.btnEdit.IsRadius = true;
            this.btnEdit.IsShowRect = false;
            this.btnEdit.IsShowTips = false;
            this.btnEdit.IsThemeButton = true;
            this.btnEdit.Location = new Point(2, 4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.RadioButtonGroup = "";
            this.btnEdit.RectColor = Color.Transparent;
            this.btnEdit.RectWidth = 1;
            this.btnEdit.Size = new Size(90, 60);
            this.btnEdit.TabIndex = 8;
            this.btnEdit.TabStop = false;
            this.btnEdit.ThemeColor = default(ThemeColorEnum);
            this.btnEdit.TipsBackColor = Color.Transparent;
            this.btnEdit.TipsForeColor = Color.White;
            this.btnEdit.TipsText = "";
            // 
            // DeleteBtn
            // 
            this.DeleteBtn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.DeleteBtn.BackColor = Color.Transparent;
            this.DeleteBtn.BackgroundImage = ((Image)(resources.GetObject("DeleteBtn.BackgroundImage")));
            this.DeleteBtn.BackgroundImageLayout = ImageLayout.Stretch;
            this.DeleteBtn.BtnBackColor = Color.Transparent;
            this.DeleteBtn.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.DeleteBtn.BtnForeColor = Color.FromArgb(2, 190, 187);
            this.DeleteBtn.BtnImgType = BtnImgType.Default;
            this.DeleteBtn.BtnText = "删除";
            this.DeleteBtn.BtnType = BtnType.Img;
            this.DeleteBtn.ConerRadius = 15;
            this.DeleteBtn.CtlName = null;
            this.DeleteBtn.Cursor = Cursors.Hand;
            this.DeleteBtn.FillColor = Color.Transparent;
            this.DeleteBtn.ImgBtn_TransFillColor = true;
            this.DeleteBtn.ImgLayout = ImageLayout.Stretch;
            this.DeleteBtn.IsAllowCheckd = false;
            this.DeleteBtn.IsAllowShowRect = true;
            this.DeleteBtn.IsChecked = false;
            this.DeleteBtn.IsChecked_Tips = false;
            this.DeleteBtn.IsClickCancel = true;
            this.DeleteBtn.IsRadioButton = false;
            this.DeleteBtn.IsRadius = true;
            this.DeleteBtn.IsShowRect = false;
            this.DeleteBtn.IsShowTips = false;
            this.DeleteBtn.IsThemeButton = true;
            this.DeleteBtn.Location = new Point(98, 4);
            this.DeleteBtn.Name = "DeleteBtn";
            this.DeleteBtn.RadioButtonGroup = "";
            this.DeleteBtn.RectColor = Color.Transparent;
            this.DeleteBtn.RectWidth = 1;
            this.DeleteBtn.Size = new Size(90, 60);
            this.DeleteBtn.TabIndex = 7;
            this.DeleteBtn.TabStop = false;
            this.DeleteBtn.ThemeColor = default(ThemeColorEnum);
            this.DeleteBtn.TipsBackColor = Color.Transparent;
            this.DeleteBtn.TipsForeColor = Color.White;
            this.DeleteBtn.TipsText = "";
            // 
            // pnlTopRight
            // 
            this.pnlTopRight.BackColor = Color.Transparent;
            this.pnlTopRight.Controls.Add(this.btnClear);
            this.pnlTopRight.Controls.Add(this.btnTemplateImport);
            this.pnlTopRight.Controls.Add(this.btnTemplateExport);
            this.pnlTopRight.Controls.Add(this.txt_search);
            this.pnlTopRight.Controls.Add(this.cbxPrinterSelect);
            this.pnlTopRight.Controls.Add(this.lblPrinterSelect);
            this.pnlTopRight.Controls.Add(this.btnAddGood);
            this.pnlTopRight.Controls.Add(this.btnPrint);
            this.pnlTopRight.Dock = DockStyle.Fill;
            this.pnlTopRight.Location = new Point(188, 0);
            this.pnlTopRight.Name = "pnlTopRight";
            this.pnlTopRight.Size = new Size(832, 70);
            this.pnlTopRight.TabIndex = 10;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = AnchorStyles.Right;
            this.btnClear.BackColor = Color.Transparent;
            this.btnClear.BackgroundImage = ((Image)(resources.GetObject("btnClear.BackgroundImage")));
            this.btnClear.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClear.BtnBackColor = Color.Transparent;
            this.btnClear.BtnFont = new Font("微软雅黑", 12F);
            this.btnClear.BtnForeColor = Color.FromArgb(2, 190, 187);
            this.btnClear.BtnImgType = BtnImgType.Default;
            this.btnClear.BtnText = "清空商品";
            this.btnClear.BtnType = BtnType.Img;
            this.btnClear.ConerRadius = 15;
            this.btnClear.CtlName = null;
            this.btnClear.Cursor = Cursors.Hand;
            this.btnClear.FillColor = Color.Transparent;
            this.btnClear.ImgBtn_TransFillColor = true;
            this.btnClear.ImgLayout = ImageLayout.Stretch;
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
            this.btnClear.Location = new Point(374, 0);
            this.btnClear.Name = "btnClear";
            this.btnClear.RadioButtonGroup = "";
            this.btnClear.RectColor = Color.Transparent;
            this.btnClear.RectWidth = 1;
            this.btnClear.Size = new Size(90, 60);
            this.btnClear.TabIndex = 69;
            this.btnClear.TabStop = false;
            this.btnClear.Tag = " ";
            this.btnClear.ThemeColor = default(ThemeColorEnum);
            this.btnClear.TipsBackColor = Color.Transparent;
            this.btnClear.TipsForeColor = Color.White;
            this.btnClear.TipsText = "";
            // 
            // btnTemplateImport
            // 
            this.btnTemplateImport.Anchor = AnchorStyles.Right;
            this.btnTemplateImport.BackColor = Color.Transparent;
            this.btnTemplateImport.BackgroundImage = ((Image)(resources.GetObject("btnTemplateImport.BackgroundImage")));
            this.btnTemplateImport.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnTemplateImport.BtnBackColor = Color.Transparent;
            this.btnTemplateImport.BtnFont = new Font("微软雅黑", 12F);
            this.btnTemplateImport.BtnForeColor = Color.FromArgb(2, 190, 187);
            this.btnTemplateImport.BtnImgType = BtnImgType.Default;
            this.btnTemplateImport.BtnText = "模板导入";
            this.btnTemplateImport.BtnType = BtnType.Img;
            this.btnTemplateImport.ConerRadius = 15;
            this.btnTemplateImport.CtlName = null;
            this.btnTemplateImport.Cursor = Cursors.Hand;
            this.btnTemplateImport.FillColor = Color.Transparent;
            this.btnTemplateImport.ImgBtn_TransFillColor = true;
            this.btnTemplateImport.ImgLayout = ImageLayout.Stretch;
            this.btnTemplateImport.IsAllowCheckd = false;
            this.btnTemplateImport.IsAllowShowRect = true;
            this.btnTemplateImport.IsChecked = false;
            this.btnTemplateImport.IsChecked_Tips = false;
            this.btnTemplateImport.IsClickCancel = true;
            this.btnTemplateImport.IsRadioButton = false;
            this.btnTemplateImport.IsRadius = true;
            this.btnTemplateImport.IsShowRect = false;
            this.btnTemplateImport.IsShowTips = false;
            this.btnTemplateImport.IsThemeButton = true;
            this.btnTemplateImport.Location = new Point(465, 0);
            this.btnTemplateImport.Name = "btnTemplateImport";
            this.btnTemplateImport.RadioButtonGroup = "";
            this.btnTemplateImport.RectColor = Color.Transparent;
            this.btnTemplateImport.RectWidth = 1;
            this.btnTemplateImport.Size = new Size(90, 60);
            this.btnTemplateImport.TabIndex = 8;
            this.btnTemplateImport.TabStop = false;
            this.btnTemplateImport.Tag = " ";
            this.btnTemplateImport.ThemeColor = default(ThemeColorEnum);
            this.btnTemplateImport.TipsBackColor = Color.Transparent;
            this.btnTemplateImport.TipsForeColor = Color.White;
            this.btnTemplateImport.TipsText = "";
            // 
            // btnTemplateExport
            // 
            this.btnTemplateExport.Anchor = AnchorStyles.Right;
            this.btnTemplateExport.BackColor = Color.Transparent;
            this.btnTemplateExport.BackgroundImage = ((Image)(resources.GetObject("btnTemplateExport.BackgroundImage")));
            this.btnTemplateExport.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnTemplateExport.BtnBackColor = Color.Transparent;
            this.btnTemplateExport.BtnFont = new Font("微软雅黑", 12F);
            this.btnTemplateExport.BtnForeColor = Color.FromArgb(2, 190, 187);
            this.btnTemplateExport.BtnImgType = BtnImgType.Default;
            this.btnTemplateExport.BtnText = "模板导出";
            this.btnTemplateExport.BtnType = BtnType.Img;
            this.btnTemplateExport.ConerRadius = 15;
            this.btnTemplateExport.CtlName = null;
            this.btnTemplateExport.Cursor = Cursors.Hand;
            this.btnTemplateExport.FillColor = Color.Transparent;
            this.btnTemplateExport.ImgBtn_TransFillColor = true;
            this.btnTemplateExport.ImgLayout = ImageLayout.Stretch;
            this.btnTemplateExport.IsAllowCheckd = false;
            this.btnTemplateExport.IsAllowShowRect = true;
            this.btnTemplateExport.IsChecked = false;
            this.btnTemplateExport.IsChecked_Tips = false;
            this.btnTemplateExport.IsClickCancel = true;
            this.btnTemplateExport.IsRadioButton = false;
            this.btnTemplateExport.IsRadius = true;
            this.btnTemplateExport.IsShowRect = false;
            this.btnTemplateExport.IsShowTips = false;
            this.btnTemplateExport.IsThemeButton = true;
            this.btnTemplateExport.Location = new Point(556, 0);
            this.btnTemplateExport.Name = "btnTemplateExport";
            this.btnTemplateExport.RadioButtonGroup = "";
            this.btnTemplateExport.RectColor = Color.Transparent;
            this.btnTemplateExport.RectWidth = 1;
            this.btnTemplateExport.Size = new Size(90, 60);
            this.btnTemplateExport.TabIndex = 7;
            this.btnTemplateExport.TabStop = false;
            this.btnTemplateExport.Tag = " ";
            this.btnTemplateExport.ThemeColor = default(ThemeColorEnum);
            this.btnTemplateExport.TipsBackColor = Color.Transparent;
            this.btnTemplateExport.TipsForeColor = Color.White;
            this.btnTemplateExport.TipsText = "";
            // 
            // txt_search
            // 
            this.txt_search.BackColor = Color.Transparent;
            this.txt_search.ConerRadius = 15;
            this.txt_search.DecimalPlaces = 2;
            this.txt_search.FillColor = Color.FromArgb(51, 61, 75);
            this.txt_search.IconFont = new Font("微软雅黑", 10F);
            this.txt_search.IconForeColor = Color.FromArgb(2, 190, 187);
            this.txt_search.IconText = null;
            this.txt_search.IsAllowShowRect = true;
            this.txt_search.IsNegatice = false;
            this.txt_search.IsRadius = true;
            this.txt_search.IsShowIcon = false;
            this.txt_search.IsShowRect = true;
            this.txt_search.IsThemeTxt = true;
            this.txt_search.Location = new Point(233, 8);
            this.txt_search.MaxLength = 32767;
            this.txt_search.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_search.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txt_search.Name = "txt_search";
            this.txt_search.Padding = new Padding(5);
            this.txt_search.PasswordChar = '\0';
            this.txt_search.PromptColor = Color.Gray;
            this.txt_search.PromptFont = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txt_search.PromptText = "条码/店内码";
            this.txt_search.ReadOnly = false;
            this.txt_search.RectColor = Color.FromArgb(68, 80, 95);
            this.txt_search.RectWidth = 1;
            this.txt_search.SelectionStart = 0;
            this.txt_search.Size = new Size(134, 40);
            this.txt_search.TabIndex = 0;
            this.txt_search.ThemeColor = default(ThemeColorEnum);
            this.txt_search.TxtContent = "";
            this.txt_search.TxtFillColor = Color.FromArgb(61, 67, 71);
            this.txt_search.TxtFont = new Font("微软雅黑", 12F);
            this.txt_search.TxtType = TxtInputType.Normal;
            // 
            // cbxPrinterSelect
            // 
            this.cbxPrinterSelect.BackColor = Color.FromArgb(0, 0, 0, 0);
            this.cbxPrinterSelect.ForeColor = Color.FromArgb(238, 241, 245);
            this.cbxPrinterSelect.FormattingEnabled = true;
            this.cbxPrinterSelect.ItemHeight = 24;
            this.cbxPrinterSelect.Location = new Point(70, 18);
            this.cbxPrinterSelect.Name = "cbxPrinterSelect";
            this.cbxPrinterSelect.Size = new Size(157, 30);
            this.cbxPrinterSelect.Style = belbebex.ui.metro.MetroColorStyle.Custom;
            this.cbxPrinterSelect.TabIndex = 68;
            this.cbxPrinterSelect.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.cbxPrinterSelect.UseCustomBackColor = true;
            this.cbxPrinterSelect.UseCustomForeColor = true;
            this.cbxPrinterSelect.UseSelectable = true;
            // 
            // lblPrinterSelect
            // 
            this.lblPrinterSelect.AutoSize = true;
            this.lblPrinterSelect.BackColor = Color.Transparent;
            this.lblPrinterSelect.Font = new Font("微软雅黑", 12F);
            this.lblPrinterSelect.FontSize = 12;
            this.lblPrinterSelect.ForeColor = Color.FromArgb(202, 208, 215);
            this.lblPrinterSelect.IsBold = false;
            this.lblPrinterSelect.IsThemeTxt = true;
            this.lblPrinterSelect.LabelFont = new Font("微软雅黑", 12F);
            this.lblPrinterSelect.LabelType = LabelType.Label_2;
            this.lblPrinterSelect.Location = new Point(6, 21);
            this.lblPrinterSelect.Name = "lblPrinterSelect";
            this.lblPrinterSelect.Size = new Size(74, 21);
            this.lblPrinterSelect.TabIndex = 56;
            this.lblPrinterSelect.Text = "打印机：";
            this.lblPrinterSelect.ThemeColor = default(ThemeColorEnum);
            // 
            // btnAddGood
            // 
            this.btnAddGood.Anchor = AnchorStyles.Right;
            this.btnAddGood.BackColor = Color.Transparent;
            this.btnAddGood.BackgroundImage = ((Image)(resources.GetObject("btnAddGood.BackgroundImage")));
            this.btnAddGood.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAddGood.BtnBackColor = Color.Transparent;
            this.btnAddGood.BtnFont = new Font("微软雅黑", 12F);
            this.btnAddGood.BtnForeColor = Color.FromArgb(2, 190, 187);
            this.btnAddGood.BtnImgType = BtnImgType.Default;
            this.btnAddGood.BtnText = "添加商品";
            this.btnAddGood.BtnType = BtnType.Img;
            this.btnAddGood.ConerRadius = 15;
            this.btnAddGood.CtlName = null;
            this.btnAddGood.Cursor = Cursors.Hand;
            this.btnAddGood.FillColor = Color.Transparent;
            this.btnAddGood.ImgBtn_TransFillColor = true;
            this.btnAddGood.ImgLayout = ImageLayout.Stretch;
            this.btnAddGood.IsAllowCheckd = false;
            this.btnAddGood.IsAllowShowRect = true;
            this.btnAddGood.IsChecked = false;
            this.btnAddGood.IsChecked_Tips = false;
            this.btnAddGood.IsClickCancel = true;
            this.btnAddGood.IsRadioButton = false;
            this.btnAddGood.IsRadius = true;
            this.btnAddGood.IsShowRect = false;
            this.btnAddGood.IsShowTips = false;
            this.btnAddGood.IsThemeButton = true;
            this.btnAddGood.Location = new Point(647, 0);
            this.btnAddGood.Name = "btnAddGood";
            this.btnAddGood.RadioButtonGroup = "";
            this.btnAddGood.RectColor = Color.Transparent;
            this.btnAddGood.RectWidth = 1;
            this.btnAddGood.Size = new Size(90, 60);
            this.btnAddGood.TabIndex = 6;
            this.btnAddGood.TabStop = false;
            this.btnAddGood.Tag = " ";
            this.btnAddGood.ThemeColor = default(ThemeColorEnum);
            this.btnAddGood.TipsBackColor = Color.Transparent;
            this.btnAddGood.TipsForeColor = Color.White;
            this.btnAddGood.TipsText = "";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = AnchorStyles.Right;
            this.btnPrint.BackColor = Color.Transparent;
            this.btnPrint.BackgroundImage = ((Image)(resources.GetObject("btnPrint.BackgroundImage")));
            this.btnPrint.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPrint.BtnBackColor = Color.Transparent;
            this.btnPrint.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.BtnForeColor = Color.FromArgb(2, 190, 187);
            this.btnPrint.BtnImgType = BtnImgType.Default;
            this.btnPrint.BtnText = "打印";
            this.btnPrint.BtnType = BtnType.Img;
            this.btnPrint.ConerRadius = 15;
            this.btnPrint.CtlName = null;
            this.btnPrint.Cursor = Cursors.Hand;
            this.btnPrint.FillColor = Color.Transparent;
            this.btnPrint.ImgBtn_TransFillColor = true;
            this.btnPrint.ImgLayout = ImageLayout.Stretch;
            this.btnPrint.IsAllowCheckd = false;
            this.btnPrint.IsAllowShowRect = true;
            this.btnPrint.IsChecked = false;
            this.btnPrint.IsChecked_Tips = false;
            this.btnPrint.IsClickCancel = true;
            this.btnPrint.IsRadioButton = false;
            this.btnPrint.IsRadius = true;
            this.btnPrint.IsShowRect = false;
            this.btnPrint.IsShowTips = false;
            this.btnPrint.IsThemeButton = true;
            this.btnPrint.Location = new Point(738, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.RadioButtonGroup = "";
            this.btnPrint.RectColor = Color.Transparent;
            this.btnPrint.RectWidth = 1;
            this.btnPrint.Size = new Size(90, 60);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.TabStop = false;
            this.btnPrint.Tag = " ";
            this.btnPrint.ThemeColor = default(ThemeColorEnum);
            this.btnPrint.TipsBackColor = Color.Transparent;
            this.btnPrint.TipsForeColor = Color.White;
            this.btnPrint.TipsText = "";
            // 
            // metroPanel5
            // 
            this.metroPanel5.AutoScroll = true;
            this.metroPanel5.BackColor = Color.Transparent;
            this.metroPanel5.Dock = DockStyle.Top;
            this.metroPanel5.Location = new Point(0, 0);
            this.metroPanel5.Name = "metroPanel5";
            this.metroPanel5.Size = new Size(550, 162);
            this.metroPanel5.TabIndex = 10;
            // 
            // metroPanel6
            // 
            this.metroPanel6.BackColor = Color.Transparent;
            this.metroPanel6.Controls.Add(this.pnlPreview);
            this.metroPanel6.Dock = DockStyle.Fill;
            this.metroPanel6.Location = new Point(0, 162);
            this.metroPanel6.Margin = new Padding(1);
            this.metroPanel6.Name = "metroPanel6";
            this.metroPanel6.Size = new Size(550, 493);
            this.metroPanel6.TabIndex = 11;
            // 
            // pnlPreview
            // 
            this.pnlPreview.BackColor = Color.White;
            this.pnlPreview.BorderStyle = BorderStyle.FixedSingle;
            this.pnlPreview.Location = new Point(78, 91);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new Size(393, 215);
            this.pnlPreview.TabIndex = 3;
            // 
            // metroGrid1
            // 
            this.metroGrid1.AllowUserToAddRows = false;
            this.metroGrid1.AllowUserToDeleteRows = false;
            this.metroGrid1.AllowUserToResizeColumns = false;
            this.metroGrid1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(204, 204, 204);
            dataGridViewCellStyle1.Font = new Font("Segoe UI Light", 12F);
            this.metroGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGrid1.BackgroundColor = Color.FromArgb(255, 255, 255);
            this.metroGrid1.BorderStyle = BorderStyle.None;
            this.metroGrid1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.metroGrid1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(231, 231, 231);
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(231, 231, 231);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.metroGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.metroGrid1.ColumnHeadersHeight = 50;
            this.metroGrid1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.metroGrid1.Columns.AddRange(new DataGridViewColumn[] {
            this.colNum,
            this.colGoodBar,
            this.colGoodName,
            this.colSalePrice,
            this.colPrintNum,
            this.colId,
            this.colOperation});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.Font = new Font("Segoe UI", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(195, 146, 88);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.metroGrid1.DefaultCellStyle = dataGridViewCellStyle3;
            this.metroGrid1.Dock = DockStyle.Fill;
            this.metroGrid1.EnableHeadersVisualStyles = false;
            this.metroGrid1.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.metroGrid1.GridColor = Color.FromArgb(255, 255, 255);
            this.metroGrid1.Location = new Point(0, 0);
            this.metroGrid1.MultiSelect = false;
            this.metroGrid1.Name = "metroGrid1";
            this.metroGrid1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(231, 231, 231);
            dataGridViewCellStyle4.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(231, 231, 231);
            dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.metroGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.metroGrid1.RowHeadersVisible = false;
            this.metroGrid1.RowHeadersWidth = 20;
            this.metroGrid1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.metroGrid1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.metroGrid1.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.metroGrid1.RowTemplate.Height = 40;
            this.metroGrid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.metroGrid1.ShowEditingIcon = false;
            this.metroGrid1.Size = new Size(460, 655);
            this.metroGrid1.TabIndex = 5;
            this.metroGrid1.UseCustomBackColor = true;
            this.metroGrid1.UseCustomForeColor = true;
            this.metroGrid1.CellClick += new DataGridViewCellEventHandler(this.metroGridOrderInfo_CellClick);
            this.metroGrid1.CellDoubleClick += new DataGridViewCellEventHandler(this.metroGridOrderInfo_CellDoubleClick);
            this.metroGrid1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.metroGridOrderInfo_EditingControlShowing);
            // 
            // colNum
            // 
            this.colNum.HeaderText = "#";
            this.colNum.Name = "colNum";
            this.colNum.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colGoodBar
            // 
            this.colGoodBar.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colGoodBar.HeaderText = "商品条码";
            this.colGoodBar.Name = "colGoodBar";
            this.colGoodBar.ReadOnly = true;
            this.colGoodBar.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colGoodName
            // 
            this.colGoodName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colGoodName.HeaderText = "商品名称";
            this.colGoodName.Name = "colGoodName";
            this.colGoodName.ReadOnly = true;
            this.colGoodName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colSalePrice
            // 
            this.colSalePrice.HeaderText = "零售价";
            this.colSalePrice.Name = "colSalePrice";
            this.colSalePrice.ReadOnly = true;
            // 
            // colPrintNum
            // 
            this.colPrintNum.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colPrintNum.HeaderText = "打印数量";
            this.colPrintNum.Name = "colPrintNum";
            this.colPrintNum.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colId
            // 
            this.colId.HeaderText = "";
            this.colId.Name = "colId";
            this.colId.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colId.Visible = false;
            // 
            // colOperation
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colOperation.DefaultCellStyle = dataGridViewCellStyle6;
            this.colOperation.FillWeight = 60F;
            this.colOperation.FlatStyle = FlatStyle.Popup;
            this.colOperation.HeaderText = "操作";
            this.colOperation.Name = "colOperation";
            this.colOperation.Text = "删除";
            this.colOperation.UseColumnTextForButtonValue = true;
            this.colOperation.Width = 75;
            // 
            // NewFrmPriceTagPrintConfig
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1036, 780);
            this.Location = new Point(0, 0);
            this.Name = "NewFrmPriceTagPrintConfig";
            this.ShowInTaskbar = false;
            this.Text = "FrmBillPrintConfig";
            this.Load += new EventHandler(this.FrmPriceTagPrintConfig_Load);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.cbLeft.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTopLeft.ResumeLayout(false);
            this.pnlTopRight.ResumeLayout(false);
            this.pnlTopRight.PerformLayout();
            this.metroPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
