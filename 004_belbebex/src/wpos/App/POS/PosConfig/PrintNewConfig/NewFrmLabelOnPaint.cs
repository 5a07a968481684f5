/*
 * Edits label-print templates, which are the print plans whose plantype is 4. Saved plans appear
 * as buttons in pnlPlans. Choosing one loads its sizes, printer and tag items into
 * _posPrintTagSizes, and RefreshPreview turns each item into a draggable LabelEx on pnlPreview,
 * linked to its item by the RowId kept in the label's Tag. Clicking a label binds the label and
 * its item to the attribute panel, whose controls write font size, bold, scale, row count and text
 * straight into that item. Saving rebuilds the plan from the inputs and persists it with its items
 * through PosConfigBC; import and export move all label plans as JSON text files, and the test
 * print sends the current layout to a chosen printer. The _isChanged flag tracks edits, and
 * DiscardUnsavedChanges asks before any action that would reload the screen.
 */
using belbebex.pos.driver;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using belbebex.pos.extension;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    /// <summary>
    /// Form built on BaseForm. Besides its own controls, InitializeComponent fills and sizes the
    /// inherited pnlBody, cbBody, pnlTop, cbLeft and splitLine_V1.
    /// </summary>
    public class NewFrmLabelOnPaint : BaseForm
    {
        /// <summary>
        /// The call order matters. SetPnlPlansSource assigns PosPrintPlan to the first saved label
        /// plan, and LoadPlanContent then reads that property to fill the inputs and the preview.
        /// With no saved plan the property stays null and the screen opens as a new, empty
        /// template.
        /// </summary>
        public NewFrmLabelOnPaint()
        {
            InitializeComponent();
            // With this set, touching any control from a thread other than the one that created it
            // throws instead of silently continuing.
            CheckForIllegalCrossThreadCalls = true;

            SetEvent();
            SetInit();
            SetPnlPlansSource();
            LoadPlanContent();

            // Only the caption of the 序号 button changes here. Stored items keep the name 序号, and
            // both preview refresh methods swap in 桌台 when they prefix a caption with the item
            // name.
            if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                btnNumber.Text = "桌台";
            }
        }

        /// <summary>
        /// Business component that stores and deletes plans, reads and writes tag configs, and
        /// writes the printconfig.pos file.
        /// </summary>
        PosConfigBC _posConfigBc = new PosConfigBC();
        /// <summary>
        /// False whenever a stored plan is shown. The PosPrintPlan setter reads it to decide
        /// whether delete and export are visible, so callers set it before assigning the property.
        /// </summary>
        bool _isNewPlan = true;
        /// <summary>
        /// Drag state: set by MouseDown on a preview label and cleared by MouseUp, so MouseMove
        /// only moves a label while the button is held.
        /// </summary>
        bool _isMouseDown = false;
        /// <summary>
        /// Cursor position inside the label, in the label's own client coordinates, at the moment
        /// of the press. MouseMove shifts the label by how far the cursor has drifted from this
        /// point.
        /// </summary>
        Point _mouseDownPoint;
        /// <summary>
        /// Item bound to the attribute panel, or null when nothing is selected. It is set in
        /// MouseDown together with _currentSelectedLabelItem and cleared together with it.
        /// </summary>
        PosPrintTagSize _currentPosPrintTagSize = null;
        /// <summary>
        /// Working copy of the shown plan's tag items. Each RowId is also stored as the Tag of its
        /// preview label, which is how a click on a label finds its item.
        /// </summary>
        List<PosPrintTagSize> _posPrintTagSizes = new List<PosPrintTagSize>();
        LabelEx _currentSelectedLabelItem = null;
        /// <summary>
        /// Dirty flag. Edits and drags set it; loading and saving clear it. DiscardUnsavedChanges
        /// asks for confirmation only while it is true.
        /// </summary>
        bool _isChanged = false;

        /// <summary>
        /// Backing field of PosPrintPlan. Assign through the property so the tool buttons and
        /// default inputs follow the change.
        /// </summary>
        PosPrintPlan _posPrintPlan;

        PosPrintController posPrintController;


        /// <summary>
        /// Data source of cbxPrinter. Index 0 is always a placeholder with an empty PrintID, and
        /// btnPrintTest_Click treats that index as no printer chosen.
        /// </summary>
        List<PosPrintInfo> _posPrintInfos = new List<PosPrintInfo>();

        /// <summary>
        /// Removing each handler before adding it leaves exactly one subscription, even if SetInit
        /// runs again. Edits to the column count, plan name and column spacing only mark the form
        /// dirty, while width and height also resize the preview.
        /// </summary>
        private void SetInit()
        {
            #region 打印参数改变事件
            lableControlView1.metroTextBox1.TextBoxExChanged -= TextBoxExChanged;
            lableControlView1.metroTextBox2.TextBoxExChanged -= TextBoxExChanged;
            lableControlView1.metroTextBox3.TextBoxExChanged -= TextBoxExChanged;
            lableControlView1.labelWidthM.TextBoxExChanged -= labelWidthM_TextChanged;
            lableControlView1.labelHeightM.TextBoxExChanged -= labelHeightM_TextChanged;
            lableControlView1.metroTextBox1.TextBoxExChanged += TextBoxExChanged;
            lableControlView1.metroTextBox2.TextBoxExChanged += TextBoxExChanged;
            lableControlView1.metroTextBox3.TextBoxExChanged += TextBoxExChanged;
            lableControlView1.labelWidthM.TextBoxExChanged += labelWidthM_TextChanged;
            lableControlView1.labelHeightM.TextBoxExChanged += labelHeightM_TextChanged;
            #endregion 打印参数改变事件

            posTopView1.toptitle.Text = "标签打印";
            // The return button goes through ReturnClick, so unsaved edits are confirmed before
            // the form closes.
            posTopView1.btnReturn.Click -= ReturnClick;
            posTopView1.btnReturn.Click += ReturnClick;

            posTopView1.btnReturn.BackgroundImage = global::Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageUp = global::Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageDown = global::Properties.Resources.新版报表返回;
            posTopView1.HiddenControl();
            // Delete and export start hidden; the PosPrintPlan setter shows them once a stored
            // plan is assigned.
            btnDelete.Visible = false;
            btnTemplateExport.Visible = false;
        }

        /// <summary>
        /// 参数发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxExChanged(object sender, EventArgs e)
        {
            _isChanged = true;
        }

        /// <summary>
        /// Rebuilds the printer list from enabled printers whose type_id is 3, then selects the
        /// entry whose PrintID equals printerId. For example, with entries placeholder, "7" and
        /// "12", an id of "12" selects index 2. A null or unknown id makes FindIndex return −1,
        /// which falls back to the placeholder at index 0.
        /// </summary>
        private void LoadDriverPrinter(string printerId = null)
        {
            _posPrintInfos.Clear();

            var prints = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters.FindAll(printer => printer.enabled == 1 && printer.type_id == 3);
            if (prints != null && prints.Count > 0)
            {
                foreach (var print in prints)
                {
                    // The printer id is turned into text so it can be compared with a plan's
                    // posprintid and a driver's printer_id.
                    var posprint = new PosPrintInfo()
                    {
                        PrintID = print.id + string.Empty,
                        PrintName = print.name,
                        PrintType = 0,
                        PaperType = print.paper_type
                    };
                    _posPrintInfos.Add(posprint);
                }

                // The placeholder is inserted in front after the loop, so index 0 always means no
                // printer, whether or not real printers were found.
                _posPrintInfos.Insert(0, new PosPrintInfo() { PrintID = string.Empty, PrintName = "未选择打印机" });
            }
            else
            {
                _posPrintInfos.Insert(0, new PosPrintInfo() { PrintID = string.Empty, PrintName = "未找到可用的打印机" });
            }

            cbxPrinter.DataSource = _posPrintInfos;
            cbxPrinter.DisplayMember = "PrintName";
            cbxPrinter.ValueMember = "PrintID";
            int index = _posPrintInfos.FindIndex(printer => printer.PrintID == printerId);
            cbxPrinter.SelectedIndex = index < 0 ? 0 : index;
        }

        /// <summary>
        /// Marks each item button checked when the current list holds an item mapped to it. Items
        /// whose name has no button map to "btn", which matches no button Name, so they check
        /// nothing.
        /// </summary>
        private void SetCheckedWaitingBtn()
        {
            var ptSources = _posPrintTagSizes;
            var btnNames = new string[ptSources.Count];
            for (int i = 0; i < ptSources.Count; i++)
            {
                btnNames[i] = GetWaitControlNameByPtName(ptSources[i].Name);
            }

            pnlWaitForSelect.Controls.OfType<BtnEx>().ToList().ForEach(x =>
            {
                x.IsChecked = btnNames.Contains(x.Name);
            });
        }

        /// <summary>
        /// 设置按钮事件
        /// </summary>
        private void SetEvent()
        {
            // Wired once from the constructor. Unlike in SetInit, these handlers are added without
            // first being removed. Save and delete are wired in InitializeComponent instead.
            pnlWaitForSelect.Controls.OfType<BtnEx>().ToList().ForEach(x =>
            {
                x.BtnClick += btnSelect_Click;
            });

            // Only clicks on empty preview area reach this handler; clicks on labels go to the
            // labels' own mouse handlers.
            pnlPreview.Click += pnlPreview_Click;

            btnLblNameShow.CheckedChanged += BtnLblNameShow_CheckedChanged;

            txtCustom.TextChanged += TxtCustom_TextBoxExChanged;

            btnTemplateImport.BtnClick += btnTemplateImport_Click;
            btnTemplateExport.BtnClick += btnTemplateExport_Click;
            btnPrintTest.BtnClick += btnPrintTest_Click;
        }

        /// <summary>
        /// 打印项的文本发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtCustom_TextBoxExChanged(object sender, EventArgs e)
        {
            // Writes the text box into the selected item and its label. The red tip shows while a
            // custom-text item is blank, because GetCurrPosPrintPlan drops such items when the
            // plan is saved.
            if (_currentPosPrintTagSize != null)
            {
                if (_currentPosPrintTagSize.Name.Contains("自定义文本") && string.IsNullOrWhiteSpace(txtCustom.Text))
                {
                    lblCustomTextEmptyTip.Visible = true;
                }
                else
                {
                    lblCustomTextEmptyTip.Visible = false;
                }
                _currentPosPrintTagSize.Text = txtCustom.Text;

                if (_currentSelectedLabelItem != null)
                {
                    _currentSelectedLabelItem.Text = _currentPosPrintTagSize.Text;
                }
                // Re-derives the caption, adding the item name in front when the name is set to
                // show.
                RefreshCurrPreviewControl();
            }
        }

        /// <summary>
        /// MouseDown assigns the new item to _currentPosPrintTagSize before it syncs this switch.
        /// The change event fired here therefore writes the item's own value back, instead of
        /// altering the previously selected item.
        /// </summary>
        private void BtnLblNameShow_CheckedChanged(object sender, EventArgs e)
        {
            if (_currentPosPrintTagSize != null)
            {
                _currentPosPrintTagSize.IsLblNameShow = btnLblNameShow.Checked;
                RefreshCurrPreviewControl();
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void RefreshCurrPreviewControl()
        {
            // Recomputes the selected label from its item. The barcode image is sized from ScaleX
            // and ScaleY, and the trace code is a square whose side comes from ScaleX alone. Any
            // other item gets its text, prefixed with its name when IsLblNameShow is on; for
            // example, 单价 with text 1.00 and the name shown reads "单价:1.00". This assumes
            // _currentPosPrintTagSize is set whenever a label is selected, which holds because
            // both fields are set and cleared together.
            if (_currentSelectedLabelItem != null)
            {
                if (_currentPosPrintTagSize.Name == "条码（图）")
                {
                    _currentSelectedLabelItem.Size = PosPrintPub.GetBarCodeSize(_currentPosPrintTagSize.ScaleX, _currentPosPrintTagSize.ScaleY);
                }
                else if (_currentPosPrintTagSize.Name == "追溯码")
                {
                    int width = PosPrintPub.GetQRWidth(_currentPosPrintTagSize.ScaleX);
                    _currentSelectedLabelItem.Size = new Size(width, width);
                }
                else
                {
                    if (_currentPosPrintTagSize.IsLblNameShow)
                    {
                        if (_currentPosPrintTagSize.Name == "序号" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            _currentSelectedLabelItem.Text = "桌台" + ":" + _currentPosPrintTagSize.Text;
                        }
                        else
                        {
                            _currentSelectedLabelItem.Text = _currentPosPrintTagSize.Name + ":" + _currentPosPrintTagSize.Text;
                        }
                    }
                    else
                    {
                        _currentSelectedLabelItem.Text = _currentPosPrintTagSize.Text;
                    }
                }

            }
        }

        /// <summary>
        /// Hiding pnlAttr here also hides the empty-text tip, through pnlAttr_VisibleChanged.
        /// </summary>
        private void pnlPreview_Click(object sender, EventArgs e)
        {
            pnlAttr.Visible = false;
            _currentPosPrintTagSize = null;
            _currentSelectedLabelItem = null;
        }

        /// <summary>
        /// Each item button toggles its item. If a preview label for it already exists, the label
        /// and every item of that name are removed. Otherwise a new label with sample text, and a
        /// new item with a fresh RowId, are placed at the top-left corner. For example, clicking
        /// btnPrice on an empty preview adds 单价 showing 1.00, and clicking it again removes it. Any
        /// click marks the form dirty.
        /// </summary>
        public void btnSelect_Click(object sender, EventArgs e)
        {
            _isChanged = true;
            var control = sender as Control;
            // The label name comes from the button name through the same PosPrintPub call that
            // GetPreviewControlNameByPtName uses when a plan is reloaded. Labels created here and
            // labels rebuilt later can therefore both be found by this lookup.
            var existControls = pnlPreview.Controls.Find(PosPrintPub.GetPreviewControlName(control.Name), false).FirstOrDefault();
            if (existControls != null)
            {
                // The item name is looked up through the label's Tag. The button text is used only
                // when no item has that RowId.
                var existPtName = _posPrintTagSizes.FirstOrDefault(x => x.RowId == existControls.Tag?.ToString())?.Name ?? control.Text;
                RemoveExistItem(existControls, existPtName);
                return;
            }

            var previewLabel = new LabelEx()
            {
                IsThemeTxt = false,
                LabelFont = new Font("微软雅黑", 9F),
                LabelType = LabelType.Label_2,
                ThemeColor = ThemeHelper.Str2ThemeColorEnum(themeInfo.ThemeColor),
                AutoSize = true,
                Name = PosPrintPub.GetPreviewControlName(control.Name),
                BackColor = Color.FromArgb(10, Color.Black),
                BackgroundImageLayout = ImageLayout.Stretch
            };

            // Defaults for every new item: placed at 0,0, scale 10 by 10, one print row, not bold,
            // with the label's font size and a sample barcode value.
            var pt = new PosPrintTagSize()
            {
                RowId = Guid.NewGuid().ToString(),
                TopDistance = 0,
                LeftDistance = 0,
                BarCode = "6922307206012",
                ScaleY = 10,
                ScaleX = 10,
                FontSize = previewLabel.FontSize,
                IsBold = false,
                IsBargraph = false,
                RowCnt = 1,
            };

            // The Name set here is the key the rest of the form works with.
            // GetWaitControlNameByPtName maps it back to a button, MouseDown picks the attribute
            // controls by it, and removal deletes by it.
            switch (control.Name)
            {
                case "btnCustom1":
                case "btnCustom2":
                case "btnCustom3":
                case "btnCustom4":
                case "btnCustom5":
                case "btnCustom6":
                case "btnCustom7":
                case "btnCustom8":
                    // TrimStart removes every leading character found in "btnCustom", so
                    // "btnCustom3" becomes "3" and the item is named 自定义文本3. The digits survive
                    // because none of them is in that set.
                    var ctlName = control.Name.TrimStart("btnCustom".ToCharArray());
                    pt.Text = "自定义文本" + ctlName;
                    pt.Name = "自定义文本" + ctlName;
                    previewLabel.Text = pt.Text;
                    break;
                case "btnBranchName":
                    pt.Text = CurrUserLogin.BranchName;
                    pt.Name = "店名";
                    previewLabel.Text = CurrUserLogin.BranchName;
                    break;
                case "btnGoodsName":
                    pt.Text = "崂山矿泉水";
                    pt.Name = "商品名称";
                    pt.ScaleX = 10;
                    pt.ScaleY = 15;
                    pt.FontSize = previewLabel.FontSize;
                    previewLabel.Text = pt.Text;
                    break;
                case "btnDeskNo":
                    pt.Text = "999";
                    pt.Name = "桌号";
                    previewLabel.Text = pt.Text;
                    break;
                case "btnNumber":
                    pt.Text = "999";
                    pt.Name = "序号";
                    previewLabel.Text = pt.Text;
                    break;
                case "btnPrice":
                    pt.Text = "1.00";
                    pt.Name = "单价";
                    previewLabel.Text = pt.Text;
                    break;
                case "btnSalePrice":
                    pt.Text = "1.00";
                    pt.Name = "售价";
                    previewLabel.Text = pt.Text;
                    break;
                case "btnTotalPrice":
                    pt.Text = "9.99";
                    pt.Name = "总价";
                    previewLabel.Text = pt.Text;
                    break;
                case "btnTotal":
                    pt.Text = "9.99";
                    pt.Name = "金额";
                    previewLabel.Text = pt.Text;
                    break;
                case "btnTaste":
                    pt.Text = "常温";
                    pt.Name = "口味";
                    previewLabel.Text = pt.Text;
                    break;
                case "btnMutilPages":
                    pt.Text = "99/99";
                    pt.Name = "多页码";
                    previewLabel.Text = pt.Text;
                    break;
                case "btnDate":
                    // The time sample is the current moment, in the same yyyy-MM-dd HH:mm:ss
                    // format the config files use.
                    pt.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    pt.Name = "时间";
                    previewLabel.Text = pt.Text;
                    break;
                case "btnQuantity":
                    pt.Text = "9";
                    pt.Name = "数量";
                    previewLabel.Text = pt.Text;
                    break;
            }

            previewLabel.Tag = pt.RowId;
            // The item is added to the list only when no item of the same name is there yet.
            var existPt = _posPrintTagSizes.FirstOrDefault(x => x.Name == pt.Name);
            if (existPt != null)
            {
                var setPt = JsonUtil.CloneObj<PosPrintTagSize>(pt);
            }
            else
            {
                _posPrintTagSizes.Add(pt);
            }

            SetDragEvent(previewLabel);
            pnlPreview.Controls.Add(previewLabel);
            // New labels all start at 0,0. Bringing this one to the front keeps it above earlier
            // labels and reachable for dragging.
            previewLabel.BringToFront();
        }

        /// <summary>
        /// Deletes by name rather than by RowId, so every item with that name goes. The attribute
        /// panel is hidden because its item may be gone.
        /// </summary>
        private void RemoveExistItem(Control existControls, string delPtName)
        {
            pnlPreview.Controls.Remove(existControls);
            _posPrintTagSizes.RemoveAll(x => x.Name == delPtName);
            pnlAttr.Visible = false;
        }

        /// <summary>
        /// Each preview label gets the three drag handlers once, when it is created.
        /// </summary>
        private void SetDragEvent(Control control)
        {
            control.MouseDown += PreviewControl_MouseDown;
            control.MouseMove += PreviewControl_MouseMove;
            control.MouseUp += PreviewControl_MouseUp;
        }

        /// <summary>
        /// Stores the label's final position, in preview pixels, as the selected item's distances;
        /// btnPrintTest_Click later converts them to millimetres.
        /// </summary>
        private void PreviewControl_MouseUp(object sender, MouseEventArgs e)
        {
            _isMouseDown = false;

            if (_currentPosPrintTagSize != null)
            {
                var control = sender as Control;
                _currentPosPrintTagSize.LeftDistance = control.Location.X;
                _currentPosPrintTagSize.TopDistance = control.Location.Y;
            }
        }

        /// <summary>
        /// Moves the label by the cursor's offset from the press point and keeps it inside the
        /// preview. For example, with a 300 px preview and an 80 px label, x = 250 is clamped to
        /// 220. If the label is wider than the preview, the limit is negative and x is pinned to 0
        /// at the left edge. The y coordinate works the same way against the height.
        /// </summary>
        private void PreviewControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isMouseDown)
            {
                var control = sender as Control;
                int x = control.Location.X;
                int y = control.Location.Y;

                // Both the press point and e are in the label's coordinates, and the label moves
                // with the cursor, so this difference is the step since the last move.
                x += e.X - _mouseDownPoint.X;
                y += e.Y - _mouseDownPoint.Y;
                if (x < 0)
                {
                    x = 0;
                }
                if (y < 0)
                {
                    y = 0;
                }
                if (x > pnlPreview.Width - control.Width)
                {
                    x = pnlPreview.Width - control.Width;
                    if (x < 0 || x > pnlPreview.Width)
                    {
                        x = 0;
                    }
                }
                if (y > pnlPreview.Height - control.Height)
                {
                    y = pnlPreview.Height - control.Height;
                    if (y < 0 || y > pnlPreview.Height)
                    {
                        y = 0;
                    }
                }

                control.Location = new Point(x, y);
                Console.WriteLine("x:{0} y{1}", x, y);
            }
        }

        /// <summary>
        /// Selects the pressed label and its item, starts a drag, and fills the attribute panel. A
        /// plain click without any movement also marks the form dirty.
        /// </summary>
        private void PreviewControl_MouseDown(object sender, MouseEventArgs e)
        {
            _isChanged = true;
            _isMouseDown = true;
            _mouseDownPoint.X = e.X;
            _mouseDownPoint.Y = e.Y;
            pnlAttr.Visible = true;
            var control = sender as Control;
            _currentSelectedLabelItem = control as LabelEx;
            // The label's Tag holds the RowId of its item. A label with no matching item leaves
            // the panel as it was.
            var posPrintTagSize = _posPrintTagSizes.FirstOrDefault(x => x.RowId == control.Tag.ToString());
            if (posPrintTagSize != null)
            {
                // The current item is assigned before any attribute control is set. The change
                // handlers that those assignments fire therefore write the item's own values back
                // to it.
                _currentPosPrintTagSize = posPrintTagSize;
                cbxFontSize.SelectedItem = _currentPosPrintTagSize.FontSize.ToString();

                // RowCnt values 1 to 9 map to indexes 0 to 8 of the entries "1" to "9".
                cbxRowCnt.SelectedIndex = _currentPosPrintTagSize.RowCnt - 1;
                // Row count is hidden first and shown again below only for 店名, 商品名称 and 口味.
                lblRowCnt.Visible = cbxRowCnt.Visible = false;

                lblAttr.Text = _currentPosPrintTagSize.Name;
                switch (posPrintTagSize.Name)
                {
                    // Barcode and trace code items show width and height boxes instead of the
                    // font, bold and name controls. Only the barcode shows a separate height,
                    // because the trace code is drawn square from ScaleX.
                    case "条码（图）":
                    case "追溯码":
                        lblName.Visible = false;
                        btnLblNameShow.Visible = false;

                        if (posPrintTagSize.Name == "追溯码")
                        {
                            lblScaleX.Text = "宽高：";
                        }
                        else
                        {
                            lblScaleX.Text = "宽：";
                        }
                        lblScaleX.Visible = true;
                        txtScaleX.Visible = true;
                        lblScaleY.Visible = posPrintTagSize.Name == "条码（图）";
                        txtScaleY.Visible = posPrintTagSize.Name == "条码（图）";

                        lblFontSize.Visible = cbxFontSize.Visible = false;
                        lblIsBold.Visible = switchIsBold.Visible = false;

                        txtCustom.Visible = false;
                        break;
                    default:
                        lblScaleX.Visible = false;
                        txtScaleX.Visible = false;
                        lblScaleY.Visible = false;
                        txtScaleY.Visible = false;

                        lblFontSize.Visible = cbxFontSize.Visible = true;
                        lblIsBold.Visible = switchIsBold.Visible = true;
                        switchIsBold.Checked = posPrintTagSize.IsBold;

                        // Custom-text items are edited through txtCustom and never show the name
                        // switch. Other text items show the switch and hide the text box.
                        if (posPrintTagSize.Name.Contains("自定义文本"))
                        {
                            lblName.Visible = false;
                            btnLblNameShow.Visible = false;

                            txtCustom.Text = _currentPosPrintTagSize.Text;
                            txtCustom.Visible = true;
                            if (string.IsNullOrWhiteSpace(txtCustom.Text))
                            {
                                lblCustomTextEmptyTip.Visible = true;
                            }
                            else
                            {
                                lblCustomTextEmptyTip.Visible = false;
                            }
                        }
                        else
                        {
                            // Comparing first avoids setting the switch when it already shows the
                            // item's value.
                            if (btnLblNameShow.Checked != posPrintTagSize.IsLblNameShow)
                            {
                                btnLblNameShow.Checked = posPrintTagSize.IsLblNameShow;
                            }
                            lblName.Visible = true;
                            btnLblNameShow.Visible = true;

                            txtCustom.Visible = false;
                        }
                        break;
                }

                if (posPrintTagSize.Name == "店名" || posPrintTagSize.Name == "商品名称" || posPrintTagSize.Name == "口味")
                {
                    lblRowCnt.Visible = cbxRowCnt.Visible = true;
                }

                // Writing these boxes fires the scale handlers, which ignore a value equal to the
                // stored one.
                txtScaleX.Text = posPrintTagSize.ScaleX.ToString();
                txtScaleY.Text = posPrintTagSize.ScaleY.ToString();
            }
        }

        /// <summary>
        /// Closes with Cancel only if there are no unsaved edits or the user agrees to drop them.
        /// </summary>
        private void ReturnClick(object sender, EventArgs e)
        {
            if (!DiscardUnsavedChanges())
            {
                return;
            }

            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// _isNewPlan is cleared before saving so that the PosPrintPlan setter inside
        /// GetCurrPosPrintPlan shows delete and export. After a successful save the plan buttons
        /// are rebuilt, which selects the first stored label plan, and that plan is then reloaded.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            _isNewPlan = false;
            if (SaveConfig())
            {
                _isChanged = false;
                SetPnlPlansSource();
                LoadPlanContent();
            }
        }

        //保存模板信息
        private bool GetCurrPosPrintPlan()
        {
            // The checks run in order, and the first failure shows a message and returns false.
            // When they all pass, blank custom-text items are dropped and a plan is built from the
            // inputs. That plan is either added as a new plan or copied onto the stored plan with
            // the same localid.
            if (_posPrintTagSizes == null || _posPrintTagSizes.Count == 0)
            {
                WindowsControl.ShowTextWindows(this, "请至少选择1个打印项");
                return false;
            }

            if (string.IsNullOrWhiteSpace(lableControlView1.labelHeightM.Text))
            {
                WindowsControl.ShowTextWindows(this, "请输入标价签高度");
                return false;
            }

            if (string.IsNullOrWhiteSpace(lableControlView1.labelWidthM.Text))
            {
                WindowsControl.ShowTextWindows(this, "请输入标价签宽度");
                return false;
            }

            if (string.IsNullOrWhiteSpace(lableControlView1.metroTextBox1.Text))
            {
                // The column count box is refilled with 1, so a second attempt passes this check.
                WindowsControl.ShowTextWindows(this, "请输入每行打印列数，默认为1");
                lableControlView1.metroTextBox1.Text = "1";
                return false;
            }

            if (string.IsNullOrWhiteSpace(lableControlView1.metroLabel3.Text))
            {
                WindowsControl.ShowTextWindows(this, "请输入每行列间距，默认为0");
                lableControlView1.metroLabel3.Text = "0";
                return false;
            }

            int count = _posPrintTagSizes.Count();
            // Keeps every non-custom item, plus custom items with non-blank text. For example, 店名,
            // a blank 自定义文本1 and 自定义文本2 with text "A" go from 3 items to 2, and the dialog below
            // is shown. The list is replaced by a new one, while labels already on the preview
            // stay until the next reload.
            _posPrintTagSizes = _posPrintTagSizes.FindAll(item => !item.Name.Contains("自定义文本") || (item.Name.Contains("自定义文本") && !string.IsNullOrWhiteSpace(item.Text)));

            if (count != _posPrintTagSizes.Count)
            {
                FrmHelper.ShowOkDialog(this, "模板中自定义文本为空的选项将不被保存", false);
            }

            PosPrintPlan currPlan = new PosPrintPlan();

            // Every build gets a fresh localid. It is kept only when this becomes a new plan,
            // since updates copy fields onto the stored plan and keep its id.
            currPlan.localid = Guid.NewGuid().ToString();
            currPlan.plantype = 4;/*标签模板*/
            currPlan.planname = lableControlView1.metroTextBox2.Text;
            currPlan.lableHeight = lableControlView1.labelHeightM.Text.Obj2Int(30);
            currPlan.lableWidth = lableControlView1.labelWidthM.Text.Obj2Int(40);
            currPlan.columnCount = lableControlView1.metroTextBox1.Text.Obj2Int(1);
            currPlan.columnDiatance = lableControlView1.metroTextBox3.Text.Obj2Int(0);
            currPlan.leftmargin = lableControlView1.txtMarginLeft.Text.Obj2Int(0);
            // The placeholder entry yields an empty posprintid.
            currPlan.posprintid = (cbxPrinter.SelectedValue ?? "").ToString();

            // A null plan means the screen holds a new template. Assigning the property runs its
            // setter, and the plan joins the in-memory list of plans.
            if (PosPrintPlan == null)
            {
                PosPrintPlan = currPlan;
                CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.Add(PosPrintPlan);
            }
            else
            {
                var plan = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FirstOrDefault(c => c.localid == PosPrintPlan.localid);
                if (plan != null)
                {
                    plan.planname = currPlan.planname;
                    plan.bottomblank = currPlan.bottomblank;
                    plan.iscancle = currPlan.iscancle;
                    plan.IsPrintOtherOrder = currPlan.IsPrintOtherOrder;
                    // Fields not filled from the inputs are copied with the fallbacks the ??
                    // operators name here, for example 1 for printcount and columnCount.
                    plan.lableHeight = currPlan.lableHeight ?? 30;
                    plan.lableWidth = currPlan.lableWidth ?? 40;
                    plan.leftmargin = currPlan.leftmargin ?? 0;
                    plan.papertype = currPlan.papertype ?? 0;
                    plan.printcount = currPlan.printcount ?? 1;
                    plan.plantype = currPlan.plantype ?? 0;
                    plan.posprintid = currPlan.posprintid;
                    plan.printid = currPlan.printid ?? 0;
                    plan.printtype = currPlan.printtype ?? 0;
                    plan.columnCount = currPlan.columnCount ?? 1;
                    plan.columnDiatance = currPlan.columnDiatance ?? 0;
                }
                PosPrintPlan = plan;
            }
            return true;
        }

        /// <summary>
        /// Requires a plan name, then builds the plan. It then persists the plan, then its tag
        /// items, and finally the whole in-memory PosConfig, serialized as JSON into
        /// printconfig.pos.
        /// </summary>
        bool SaveConfig()
        {
            if (string.IsNullOrWhiteSpace(lableControlView1.metroTextBox2.Text))
            {
                WindowsControl.ShowTextWindows(this, "请输入方案名称");
                return false;
            }

            if (!GetCurrPosPrintPlan())
            {
                return false;
            }

            _posConfigBc.UpdatePosPrintPlan(PosPrintPlan);
            _posConfigBc.SaveTagConfig(_posPrintTagSizes, PosPrintPlan);

            var json = JsonUtil.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig, "yyyy-MM-dd HH:mm:ss");
            _posConfigBc.SavePosConfig(json, "printconfig.pos");

            return true;
        }

        /// <summary>
        /// Discards every preview label and builds one per item. Font size and bold come from the
        /// item; caption and position come from the overload below. The controls are copied to a
        /// list first, because disposing a child control removes it from the Controls collection
        /// being walked.
        /// </summary>
        private void RefreshPreview()
        {
            var pts = _posPrintTagSizes;
            foreach (Control control in pnlPreview.Controls.OfType<Control>().ToList())
            {
                control.Dispose();
            }
            pnlPreview.Controls.Clear();
            if (pts != null && pts.Count > 0)
            {
                foreach (var pt in pts)
                {
                    var previewLabel = new LabelEx()
                    {
                        IsThemeTxt = false,
                        AutoSize = true,
                        LabelFont = new Font("微软雅黑", pt.FontSize, pt.IsBold ? FontStyle.Bold : FontStyle.Regular),
                        LabelType = LabelType.Label_2,
                        ThemeColor = ThemeHelper.Str2ThemeColorEnum(themeInfo.ThemeColor),
                        Tag = pt.RowId,
                        BackColor = Color.FromArgb(10, Color.Black)
                    };

                    previewLabel = RefreshPreview(previewLabel, pt);

                    SetDragEvent(previewLabel);
                    pnlPreview.Controls.Add(previewLabel);
                }
            }
        }

        /// <summary>
        /// Names the label as its button would name it, sets its caption and moves it to the item's
        /// stored pixel distances. With the name shown, 序号 reads "桌台:999" when tables are enabled
        /// and "序号:999" otherwise. The scale handlers also call this to re-place the selected
        /// label.
        /// </summary>
        private LabelEx RefreshPreview(LabelEx label, PosPrintTagSize posPrintTagSize)
        {
            label.Name = GetPreviewControlNameByPtName(posPrintTagSize.Name);
            string txt = posPrintTagSize.Text;
            if (posPrintTagSize.IsLblNameShow)
            {
                if (posPrintTagSize.Name == "序号" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    txt = "桌台" + ":" + posPrintTagSize.Text;
                }
                else
                {
                    txt = posPrintTagSize.Name + ":" + posPrintTagSize.Text;
                }
            }
            label.Text = txt;
            label.Left = posPrintTagSize.LeftDistance;
            label.Top = posPrintTagSize.TopDistance;
            return label;
        }

        /// <summary>
        /// Names with no matching button keep the bare "btn" instead of being passed to
        /// GetPreviewControlName.
        /// </summary>
        private string GetPreviewControlNameByPtName(string ptName)
        {
            var btnName = GetWaitControlNameByPtName(ptName);

            if (btnName != "btn")
            {
                return PosPrintPub.GetPreviewControlName(btnName);
            }
            else
            {
                return btnName;
            }
        }

        /// <summary>
        /// Maps an item name to the Name of its item button. 桌号, 总价 and any name without a case
        /// here, such as 条码（图） or 追溯码, return "btn".
        /// </summary>
        public string GetWaitControlNameByPtName(string ptName)
        {
            BtnEx btnCtl = null;

            switch (ptName)
            {
                case "店名":
                    btnCtl = btnBranchName;
                    break;
                case "商品名称":
                    btnCtl = btnGoodsName;
                    break;
                case "序号":
                    btnCtl = btnNumber;
                    break;
                case "单价":
                    btnCtl = btnPrice;
                    break;
                case "售价":
                    btnCtl = btnSalePrice;
                    break;
                case "金额":
                    btnCtl = btnTotal;
                    break;
                case "口味":
                    btnCtl = btnTaste;
                    break;
                case "多页码":
                    btnCtl = btnMutilPages;
                    break;
                case "时间":
                    btnCtl = btnDate;
                    break;
                case "数量":
                    btnCtl = btnQuantity;
                    break;
                case "自定义文本1":
                    btnCtl = btnCustom1;
                    break;
                case "自定义文本2":
                    btnCtl = btnCustom2;
                    break;
                case "自定义文本3":
                    btnCtl = btnCustom3;
                    break;
                case "自定义文本4":
                    btnCtl = btnCustom4;
                    break;
                case "自定义文本5":
                    btnCtl = btnCustom5;
                    break;
                case "自定义文本6":
                    btnCtl = btnCustom6;
                    break;
                case "自定义文本7":
                    btnCtl = btnCustom7;
                    break;
                case "自定义文本8":
                    btnCtl = btnCustom8;
                    break;
                default:
                    break;
            }
            return (btnCtl != null) ? btnCtl.Name : "btn";
        }

        /// <summary>
        /// 更改标签的宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelWidthM_TextChanged(object sender, EventArgs e)
        {
            // The preview is resized only for a positive whole number without a leading zero. "40"
            // passes, while "0", "040", "4.5" or an empty box leave the width unchanged, though
            // the form is marked dirty either way. Millimetres become pixels through DataConvert,
            // and the size change then resizes the viewport in pnlPreview_SizeChanged.
            _isChanged = true;
            if (Regex.IsMatch(lableControlView1.labelWidthM.Text, "^[1-9]\\d*$"))
            {
                var w = lableControlView1.labelWidthM.Text.Obj2Int(0);
                pnlPreview.Width = DataConvert.MillimetersToPixelsWidth(w);
            }
        }

        /// <summary>
        /// 更改标签的长度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelHeightM_TextChanged(object sender, EventArgs e)
        {
            // Same rule as the width handler, applied to the preview height.
            _isChanged = true;
            if (Regex.IsMatch(lableControlView1.labelHeightM.Text, "^[1-9]\\d*$"))
            {
                var h = lableControlView1.labelHeightM.Text.Obj2Int(0);
                pnlPreview.Height = DataConvert.MillimetersToPixelsHeight(h);
            }
        }

        /// <summary>
        /// Composited painting makes the form and all its children paint bottom-to-top with double
        /// buffering, which reduces flicker while labels are dragged and rebuilt.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams result = base.CreateParams;
                result.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return result;
            }
        }

        /// <summary>
        /// The empty-text tip sits in metroPanel2, outside pnlAttr, so it must be hidden explicitly
        /// whenever the attribute panel is.
        /// </summary>
        private void pnlAttr_VisibleChanged(object sender, EventArgs e)
        {
            if (!(sender as Panel).Visible)
            {
                lblCustomTextEmptyTip.Visible = false;
            }
        }

        /// <summary>
        /// Applies the chosen size to the selected item and its label. Every entry in the list is a
        /// whole number, so the parse succeeds whenever an entry is selected.
        /// </summary>
        private void cbxFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (int.TryParse(cbxFontSize.SelectedItem.ToString(), out int fontSize))
            {
                _currentPosPrintTagSize.FontSize = fontSize;
                _currentSelectedLabelItem.FontSize = fontSize;
            }
        }

        /// <summary>
        /// Item and label are checked separately, so the switch can change even when either one is
        /// missing.
        /// </summary>
        private void switchIsBold_CheckedChanged(object sender, EventArgs e)
        {
            if (_currentPosPrintTagSize != null)
            {
                _currentPosPrintTagSize.IsBold = switchIsBold.Checked;
            }

            if (_currentSelectedLabelItem != null)
            {
                _currentSelectedLabelItem.IsBold = switchIsBold.Checked;
            }
        }

        /// <summary>
        /// Only a whole number different from the stored ScaleX is applied, so writing the stored
        /// value back during MouseDown causes no refresh.
        /// </summary>
        private void txtScaleX_TextBoxExChanged(object sender, EventArgs e)
        {
            if (_currentPosPrintTagSize != null)
            {
                if (int.TryParse(txtScaleX.Text, out int scaleX))
                {
                    if (_currentPosPrintTagSize.ScaleX != scaleX)
                    {
                        _currentPosPrintTagSize.ScaleX = scaleX;
                        RefreshPreview(_currentSelectedLabelItem, _currentPosPrintTagSize);
                    }
                }
            }
        }

        /// <summary>
        /// Same rule as the ScaleX handler, applied to ScaleY, which only the barcode image uses as
        /// a separate height.
        /// </summary>
        private void txtScaleY_TextBoxExChanged(object sender, EventArgs e)
        {
            if (_currentPosPrintTagSize != null)
            {
                if (int.TryParse(txtScaleY.Text, out int scaleY))
                {
                    if (_currentPosPrintTagSize.ScaleY != scaleY)
                    {
                        _currentPosPrintTagSize.ScaleY = scaleY;
                        RefreshPreview(_currentSelectedLabelItem, _currentPosPrintTagSize);
                    }
                }
            }
        }

        /// <summary>
        /// The setter also sets the tool buttons. Delete and export show only for a stored plan,
        /// and import shows for a stored plan or when no label plan exists at all. For example,
        /// with two label plans and a new template import is hidden, while with none it shows. A
        /// null value also resets the inputs to height 30, width 40, margin 0 and empty name, count
        /// and spacing.
        /// </summary>
        public PosPrintPlan PosPrintPlan
        {
            get => _posPrintPlan;
            set
            {
                _posPrintPlan = value;
                btnDelete.Visible = !_isNewPlan;
                btnTemplateExport.Visible = !_isNewPlan;
                btnTemplateImport.Visible = !_isNewPlan || CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(p => p.plantype.GetValueOrDefault() == 4).Count <= 0;

                // These assignments fire the text-change handlers, which mark the form dirty and
                // resize the preview; LoadPlanContent clears the flag afterwards.
                if (value == null)
                {
                    lableControlView1.metroTextBox2.Text = string.Empty;
                    lableControlView1.metroTextBox1.Text = string.Empty;
                    lableControlView1.metroTextBox3.Text = string.Empty;
                    lableControlView1.labelHeightM.Text = "30";
                    lableControlView1.labelWidthM.Text = "40";
                    lableControlView1.txtMarginLeft.Text = "0";
                    btnDelete.Visible = false;
                    btnTemplateExport.Visible = false;
                    btnTemplateImport.Visible = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(p => p.plantype.GetValueOrDefault() == 4).Count <= 0;
                }
            }
        }

        /// <summary>
        /// Rebuilds one button per label plan, plus a trailing 添加 button whose Tag is "ADD". Only j
        /// advances, so all buttons share one row at Top 15, with Left = 10 × (1 + j) + 114 × j,
        /// giving 10, 134, 258 and so on. pnlPlans scrolls when the buttons overflow. The first
        /// button is checked, and when plans exist the first plan becomes the shown plan.
        /// </summary>
        void SetPnlPlansSource()
        {
            foreach (Control control in pnlPlans.Controls.OfType<Control>().ToList())
            {
                control.Dispose();
            }
            pnlPlans.Controls.Clear();

            int sign = 4;/*标签模板*/
            var posPrintPlans = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(p => p.plantype.GetValueOrDefault() == sign);
            int i = 0;
            int j = 0;
            // The loop runs Count + 1 times; the final pass builds the add button.
            for (int index = 0; index <= posPrintPlans.Count; index++)
            {
                var currmetroButton = new BtnEx();
                if (index == posPrintPlans.Count)
                {
                    currmetroButton.BtnType = BtnType.Normal;
                    currmetroButton.Text = "添加";
                    currmetroButton.Name = "+";
                    currmetroButton.Tag = "ADD";
                }
                else
                {
                    currmetroButton.BtnType = BtnType.Label;
                    currmetroButton.Text = posPrintPlans[index].planname;
                    currmetroButton.Name = posPrintPlans[index].localid;
                    currmetroButton.Tag = posPrintPlans[index];
                }
                currmetroButton.IsAllowCheckd = true;
                currmetroButton.Width = 114;
                currmetroButton.Height = 37;

                //位置
                currmetroButton.Top = (1 + i) * 15 + currmetroButton.Height * i;
                currmetroButton.Left = (1 + j) * 10 + currmetroButton.Width * j;
                //设置事件
                currmetroButton.BtnClick += PlanButtonClick;
                currmetroButton.ThemeColor = ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect);
                pnlPlans.Controls.Add(currmetroButton);

                // With no plans, the add button is first and checked, and PosPrintPlan is left as
                // it was.
                if ((i == 0) && (j == 0))
                {
                    currmetroButton.IsChecked = true;
                    if (posPrintPlans.Count > 0)
                    {
                        _isNewPlan = false;
                        PosPrintPlan = posPrintPlans[index];
                    }
                }
                j++;
            }
        }

        /// <summary>
        /// Switches the shown plan once any unsaved edits are dropped. The add button's Tag is a
        /// string, so the cast yields null and the screen becomes a new template. _isNewPlan is
        /// false while the setter runs and is then set from the result.
        /// </summary>
        private void PlanButtonClick(object sender, EventArgs e)
        {
            var currmetroButton = sender as BtnEx;

            if (!DiscardUnsavedChanges())
            {
                // On refusal, the button's checked state is inverted and the current plan stays
                // loaded.
                currmetroButton.IsChecked = !currmetroButton.IsChecked;
                return;
            }

            //先清除所有选中项
            if (currmetroButton != null)
            {
                IEnumerable<BtnEx> metroButtons = pnlPlans.Controls.OfType<BtnEx>().Where(x => x != currmetroButton);
                if (metroButtons != null)
                    foreach (BtnEx button in metroButtons)
                    {
                        button.IsChecked = false;
                    }
                currmetroButton.IsChecked = true;
                _isNewPlan = false;
                PosPrintPlan = currmetroButton.Tag as PosPrintPlan;

                _isNewPlan = (PosPrintPlan == null);
            }
            LoadPlanContent();
        }

        /// <summary>
        /// Clears the preview and the item list. For a shown plan it then fills the printer list,
        /// inputs and items from that plan; for a new template it only fills the default printer
        /// list. The preview and button checks are rebuilt from the items, and the dirty flag is
        /// cleared last because filling the text boxes fires handlers that set it.
        /// </summary>
        private void LoadPlanContent()
        {
            if (pnlPreview != null && pnlPreview.Controls != null)
            {
                foreach (Control control in pnlPreview.Controls.OfType<Control>().ToList())
                {
                    control.Dispose();
                }
                pnlPreview.Controls.Clear();
            }

            if (_posPrintTagSizes != null)
            {
                _posPrintTagSizes.Clear();
            }

            //打印方案（标签）
            if (PosPrintPlan != null)
            {
                LoadDriverPrinter(PosPrintPlan.posprintid);
                lableControlView1.metroTextBox2.Text = PosPrintPlan.planname;
                lableControlView1.metroTextBox1.Text = PosPrintPlan.columnCount.ToString();
                lableControlView1.metroTextBox3.Text = PosPrintPlan.columnDiatance.ToString();
                lableControlView1.labelHeightM.Text = PosPrintPlan.lableHeight.ToString();
                lableControlView1.labelWidthM.Text = PosPrintPlan.lableWidth.ToString();
                lableControlView1.txtMarginLeft.Text = PosPrintPlan.leftmargin.GetValueOrDefault().ToString();

                //打印子项（标签）
                var pts = _posConfigBc.CheckTagConfig(PosPrintPlan.localid);
                // Tag configs are read by the plan's localid, and each one is wrapped in a new
                // PosPrintTagSize for editing.
                if ((pts != null) && (pts.Count > 0))
                {
                    foreach (var pt in pts)
                    {
                        PosPrintTagSize posPrintTagSizeItem = new PosPrintTagSize(pt);
                        _posPrintTagSizes.Add(posPrintTagSizeItem);
                    }
                }
            }
            else
            {
                LoadDriverPrinter();
            }
            RefreshPreview();
            SetCheckedWaitingBtn();
            _isChanged = false;
        }

        /// <summary>
        /// 删除方案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_BtnClick(object sender, EventArgs e)
        {
            // Needs a shown plan, no unsaved edits or confirmed discarding, and a yes in the
            // dialog. The plan is deleted by localid, the plan list is reloaded, and the buttons
            // are rebuilt. That rebuild selects the first remaining label plan, or leaves a new
            // empty template if none remain.
            if (PosPrintPlan == null)
                return;

            if (!DiscardUnsavedChanges()) return;

            FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true);
            dialog.SetInit("是否确认删除当前方案？", "提示", "确定", "取消");

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                _posConfigBc.DeletePosPrintPlan(PosPrintPlan.localid);
                _posConfigBc.InitPrintPlan();
                PosPrintPlan = null;

                SetPnlPlansSource();
                LoadPlanContent();
            }
        }

        /// <summary>
        /// Returns true when there are no edits or the user confirms dropping them; either way the
        /// selection is cleared and the attribute panel hidden. On refusal it returns false and
        /// changes nothing.
        /// </summary>
        private bool DiscardUnsavedChanges()
        {
            if (_isChanged)
            {
                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true);
                dialog.SetInit("当前方案可能存在未保存的修改，继续操作将取消修改，您确认继续操作吗？", "提示", "确定", "取消");
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _isChanged = false;
                    pnlAttr.Visible = false;
                    _currentPosPrintTagSize = null;
                    _currentSelectedLabelItem = null;
                    return true;
                }
                return false;
            }
            else
            {
                _isChanged = false;
                pnlAttr.Visible = false;
                _currentPosPrintTagSize = null;
                _currentSelectedLabelItem = null;
                return true;
            }
        }

        /// <summary>
        /// Imports label plans from a text file holding a JSON PrintPlan, the shape
        /// btnTemplateExport_Click writes. A name that clashes with a stored label plan gets the
        /// first free numbered suffix. Each plan and its tag configs then get new localids before
        /// being saved and added to the in-memory lists.
        /// </summary>
        private void btnTemplateImport_Click(object sender, EventArgs e)
        {
            var fileDialog = new OpenFileDialog()
            {
                RestoreDirectory = true,
                Filter = "txt files (*.txt)|*.txt"
            };
            if (fileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string json;
                using (FileStream fs = File.OpenRead(fileDialog.FileName))
                {
                    using (StreamReader streamReader = new StreamReader(fs))
                    {
                        json = streamReader.ReadToEnd();
                    }
                }
                PrintPlan printPlan = JsonUtil.DeserializeJsonToObject<PrintPlan>(json);
                var posPrintPlans = printPlan.PosPrintPlans;

                posPrintPlans.ForEach(item =>
                {
                    //获取重名情况
                    int i = 1;
                    var posPrintPlanList = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(p => p.plantype.GetValueOrDefault() == 4);
                    var orgPlan = posPrintPlanList.FirstOrDefault(p => p.planname == item.planname);
                    // For example, importing "A" while "A" and "A(1)" exist tries "A(1)", finds it
                    // taken, and settles on "A(2)".
                    if (orgPlan != null)
                    {
                        string planName = orgPlan.planname + "(" + i.ToString() + ")";

                        var pplan = posPrintPlanList.FirstOrDefault(p => p.planname == planName);
                        var plan = posPrintPlanList.FirstOrDefault(p => p.planname == planName);

                        while ((pplan != null) || (plan != null))
                        {
                            i++;
                            planName = orgPlan.planname + "(" + i.ToString() + ")";
                            pplan = posPrintPlanList.FirstOrDefault(p => p.planname == planName);
                            plan = posPrintPlanList.FirstOrDefault(p => p.planname == planName);
                        }

                        item.planname = planName;
                    }
                });

                posPrintPlans.ForEach(p =>
                {
                    // The old localid is kept only to find this plan's tag configs, which point to
                    // it through printplanid.
                    var localid = p.localid;
                    var newLocalId = Guid.NewGuid().ToString();
                    p.localid = newLocalId;
                    _posConfigBc.UpdatePosPrintPlan(p);

                    var posPrintTagConfigs = printPlan.PosPrintTagConfigs.FindAll(pp => pp.printplanid == localid).ToList();
                    List<PosPrintTagSize> posPrintTagSizes = new List<PosPrintTagSize>();
                    if (posPrintTagConfigs != null && posPrintTagConfigs.Count > 0)
                    {
                        foreach (var item in posPrintTagConfigs)
                        {
                            // Each config gets a new localid and is re-pointed to the new plan id.
                            // These same objects are then added to the in-memory config list
                            // below.
                            item.localid = Guid.NewGuid().ToString();
                            var posPrintTagSize = new PosPrintTagSize(item);
                            posPrintTagSizes.Add(posPrintTagSize);
                            item.printplanid = newLocalId;
                        }
                    }
                    _posConfigBc.SaveTagConfig(posPrintTagSizes, p);
                });
                // Adding to the in-memory lists lets SetPnlPlansSource show the imported plans
                // straight away.
                CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.AddRange(posPrintPlans);
                CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintTagConfigs.AddRange(printPlan.PosPrintTagConfigs);
                WindowsControl.ShowTextWindows(this, "模板导入成功！");
                SetPnlPlansSource();
                LoadPlanContent();
            }
        }

        /// <summary>
        /// Writes every label plan, together with its tag configs, as one JSON PrintPlan into the
        /// chosen text file. The configs are read per plan by localid, and plans with no configs
        /// add nothing to the config list.
        /// </summary>
        private void btnTemplateExport_Click(object sender, EventArgs e)
        {
            //模板导出
            var posPrintPlans = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(p => p.plantype.GetValueOrDefault() == 4);
            if (posPrintPlans != null && posPrintPlans.Count > 0)
            {
                var fileDialog = new SaveFileDialog()
                {
                    RestoreDirectory = true,
                    Filter = "txt files (*.txt)|*.txt"
                };
                if (fileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    string json = string.Empty;
                    var posPrintTagConfigs = new List<PosPrintTagConfig>();
                    posPrintPlans.ForEach(plan =>
                    {
                        var items = _posConfigBc.CheckTagConfig(plan.localid);
                        if (items != null && items.Count > 0)
                        {
                            posPrintTagConfigs.AddRange(items);
                        }
                    });
                    json = JsonUtil.ObjectToJson(new PrintPlan
                    {
                        PosPrintPlans = posPrintPlans,
                        PosPrintTagConfigs = posPrintTagConfigs
                    }, "yyyy-MM-dd HH:mm:ss");
                    File.WriteAllText(fileDialog.FileName, json);
                    WindowsControl.ShowTextWindows(this, "模板导出成功！");
                }
            }
            else
            {
                WindowsControl.ShowTextWindows(this, "不存在可导出的模板信息！");
            }
        }

        /// <summary>
        /// Prints one sample label on the chosen printer; index 0 is the placeholder, so a real
        /// printer is required. GetCurrPosPrintPlan then validates the inputs and adds or updates
        /// the plan in the in-memory list, without writing through _posConfigBc. Items become
        /// PosPrintTagConfig objects, with pixel distances converted to millimetres and ScaleX and
        /// ScaleY passed as widthM and heightM.
        /// </summary>
        private void btnPrintTest_Click(object sender, EventArgs e)
        {
            if (cbxPrinter.SelectedIndex == 0)
            {
                WindowsControl.ShowTextWindows(this, "请先选中打印机！");
                return;
            }

            if (!GetCurrPosPrintPlan())
                return;

            // One row with GoodsId "-1" and a print count of 1 carries the print job.
            List<RowInfo> rowInfos = new List<RowInfo>()
            {
                new RowInfo()
                {
                    GoodsId = "-1",
                    PrintCount = 1
                }
            };

            var posPrintTagConfigs = new List<PosPrintTagConfig>();
            foreach (var item in _posPrintTagSizes)
            {
                var posPrintTagConfig = new PosPrintTagConfig()
                {
                    autoTxt = item.Text,
                    barCode = item.BarCode,
                    heightM = item.ScaleY,
                    isBold = item.IsBold,
                    isdeleted = false,
                    leftDistance = DataConvert.PixelToMillimetersWidth(item.LeftDistance),
                    localid = item.RowId,
                    name = item.Name,
                    size = item.FontSize,
                    isshowlblname = item.IsLblNameShow,
                    topDistance = DataConvert.PixelToMillimetersHeight(item.TopDistance),
                    widthM = item.ScaleX,
                    isBargraph = item.IsBargraph,
                    rowCnt = item.RowCnt
                };
                posPrintTagConfigs.Add(posPrintTagConfig);
            }

            posPrintController = new PosPrintController();
            var tmpinfo = cbxPrinter.SelectedItem as PosPrintInfo;
            //打印驱动
            var print_driver = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterDrivers.Find(x => x.printer_id.ToString() == tmpinfo.PrintID);

            // The driver is matched by comparing printer_id as text with the selected PrintID.
            // Without a match, nothing is printed.
            if (print_driver == null)
            {
                WindowsControl.ShowTextWindows(this, "找不到打印机对应驱动名称");
                return;
            }
            // The selected list entry's PrintName is replaced by the driver name before printing.
            tmpinfo.PrintName = print_driver.dirver.ToString();
            posPrintController.PrintTagInfo(tmpinfo, PosPrintPlan, rowInfos, posPrintTagConfigs);
        }

        /// <summary>
        /// Keeps the white viewport 20 px taller than the preview and as wide as the preview, but
        /// no wider than the space to its right inside metroPanel2. For example, with metroPanel2
        /// at 1008 and pnlView.Left at 451 the limit is 547. A 368 px preview then gives 368, while
        /// a 600 px one gives 547 and pnlView scrolls.
        /// </summary>
        private void pnlPreview_SizeChanged(object sender, EventArgs e)
        {
            pnlView.Height = pnlPreview.Height + 20;

            var width = pnlPreview.Width;
            var viewableWidth = metroPanel2.Width - pnlView.Left - 10;//10为右边框距

            if (viewableWidth > width)
            {
                pnlView.Width = width;
            }
            else
            {
                pnlView.Width = viewableWidth;
            }
        }

        /// <summary>
        /// Stores the selected row count as index + 1. Picking "3" (index 2) gives RowCnt 3, and no
        /// selection (index −1) gives 1.
        /// </summary>
        private void cbxRowCnt_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (int.TryParse(cbxRowCnt.SelectedIndex.ToString(), out int index))
            {
                if (index < 0)
                {
                    index = 0;
                }
                _currentPosPrintTagSize.RowCnt = index + 1;
            }
            else
            {
                _currentPosPrintTagSize.RowCnt = 1;
            }
        }

        /*清理内存*/
        protected override void Dispose(bool disposing)
        {
            // Preview labels and plan buttons are created at run time, so they are disposed here.
            // Each list is copied first, because disposing a child removes it from Controls.
            if (disposing)
            {
                foreach (Control control in pnlPreview.Controls.OfType<Control>().ToList())
                {
                    control.Dispose();
                }

                foreach (Control control in pnlPlans.Controls.OfType<Control>().ToList())
                {
                    control.Dispose();
                }
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 界面布局

        /// <summary>
        /// Container passed to the LabelEx constructors in InitializeComponent and disposed with
        /// the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BtnEx btnSave;
        private BtnEx btnGoodsName;
        private FlowLayoutPanel pnlWaitForSelect;
        private BtnEx btnBranchName;
        private BtnEx btnDate;
        private Panel metroPanel2;
        private LabelEx labelEx2;
        private Panel metroPanel8;
        private LabelEx lblScaleX;
        private Panel pnlAttr;
        private LabelEx lblAttr;
        private SplitLine_H splitLine_H1;
        private BtnSwitchNew btnLblNameShow;
        private LabelEx lblName;
        private LabelEx labelEx3;
        private BtnEx btnCustom1;
        private BtnEx btnCustom2;
        private Label lblCustomTextEmptyTip;
        private LabelEx lblFontSize;
        private MetroComboBox cbxFontSize;
        private LabelEx lblIsBold;
        private BtnSwitchNew switchIsBold;
        private LabelEx lblScaleY;
        private RadiusTextBoxEx txtScaleX;
        private RadiusTextBoxEx txtScaleY;
        private Panel pnlPlans;
        private BtnEx btnDelete;
        private BtnEx btnTaste;
        private BtnEx btnNumber;
        private BtnEx btnPrice;
        private BtnEx btnMutilPages;
        private BtnEx btnCustom3;
        private BtnEx btnCustom4;
        private Panel panel1;
        private MetroComboBox cbxPrinter;
        private LabelEx metroLabel7;
        private LableControlView lableControlView1;
        private BtnEx btnSalePrice;
        private BtnEx btnTotal;
        private BtnEx btnDeskNo;
        private BtnEx btnQuantity;
        private BtnEx btnTemplateImport;
        private BtnEx btnTemplateExport;
        private BtnEx btnPrintTest;
        private BtnEx btnCustom5;
        private BtnEx btnCustom6;
        private BtnEx btnCustom7;
        private BtnEx btnCustom8;
        public MetroTextBox txtCustom;
        private Panel pnlView;
        private Panel pnlPreview;
        private MetroComboBox cbxRowCnt;
        private LabelEx lblRowCnt;

        /// <summary>
        /// 待选打印项按钮的公共样式
        /// </summary>
        private void InitItemButton(BtnEx button, string name, string text, Point location, int tabIndex)
        {
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button.BackColor = Color.Transparent;
            button.BtnBackColor = Color.Transparent;
            button.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            button.BtnForeColor = Color.FromArgb(175, 185, 199);
            button.BtnImgType = BtnImgType.Default;
            button.BtnText = text;
            button.BtnType = BtnType.Label;
            button.ConerRadius = 10;
            button.CtlName = null;
            button.Cursor = Cursors.Hand;
            button.FillColor = Color.FromArgb(59, 68, 83);
            button.ImgBtn_TransFillColor = true;
            button.ImgLayout = ImageLayout.Stretch;
            // Item buttons can show a checked state, which SetCheckedWaitingBtn uses to mark items
            // already on the label.
            button.IsAllowCheckd = true;
            button.IsAllowShowRect = true;
            button.IsChecked = false;
            button.IsChecked_Tips = false;
            button.IsClickCancel = true;
            button.IsRadioButton = false;
            button.IsRadius = false;
            button.IsShowRect = false;
            button.IsShowTips = false;
            button.IsThemeButton = true;
            button.Location = location;
            // The name set here is what btnSelect_Click switches on and what
            // GetWaitControlNameByPtName returns.
            button.Name = name;
            button.RadioButtonGroup = "";
            button.RectColor = Color.FromArgb(56, 206, 203);
            button.RectWidth = 1;
            button.Size = new Size(135, 35);
            button.TabIndex = tabIndex;
            button.TabStop = false;
            button.ThemeColor = default(ThemeColorEnum);
            button.TipsBackColor = Color.Transparent;
            button.TipsForeColor = Color.White;
            button.TipsText = "";
        }

        /// <summary>
        /// 顶部操作按钮的公共样式
        /// </summary>
        private void InitToolButton(BtnEx button, string name, string text, Image backgroundImage, Point location, int tabIndex)
        {
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button.BackColor = Color.Transparent;
            button.BackgroundImage = backgroundImage;
            button.BackgroundImageLayout = ImageLayout.Stretch;
            button.BtnBackColor = Color.Transparent;
            button.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            button.BtnForeColor = Color.FromArgb(2, 190, 187);
            button.BtnImgType = BtnImgType.Default;
            button.BtnText = text;
            button.BtnType = BtnType.Img;
            button.ConerRadius = 15;
            button.CtlName = null;
            button.Cursor = Cursors.Hand;
            button.FillColor = Color.Transparent;
            button.ImgBtn_TransFillColor = true;
            button.ImgLayout = ImageLayout.Stretch;
            // Tool buttons cannot stay checked; they act as plain image buttons.
            button.IsAllowCheckd = false;
            button.IsAllowShowRect = true;
            button.IsChecked = false;
            button.IsChecked_Tips = false;
            button.IsClickCancel = true;
            button.IsRadioButton = false;
            button.IsRadius = true;
            button.IsShowRect = false;
            button.IsShowTips = false;
            button.IsThemeButton = true;
            button.Location = location;
            button.Name = name;
            button.RadioButtonGroup = "";
            button.RectColor = Color.Transparent;
            button.RectWidth = 1;
            button.Size = new Size(90, 60);
            button.TabIndex = tabIndex;
            button.TabStop = false;
            button.ThemeColor = default(ThemeColorEnum);
            button.TipsBackColor = Color.Transparent;
            button.TipsForeColor = Color.White;
            button.TipsText = "";
        }

        /// <summary>
        /// 标题文字的公共样式
        /// </summary>
        private void InitCaption(LabelEx label, string name, string text, Point location, Size size, int tabIndex)
        {
            label.BackColor = Color.Transparent;
            label.Font = new Font("微软雅黑", 12F);
            label.FontSize = 12;
            label.ForeColor = Color.FromArgb(202, 208, 215);
            label.IsBold = false;
            label.IsThemeTxt = true;
            label.LabelFont = new Font("微软雅黑", 12F);
            label.LabelType = LabelType.Label_2;
            label.Location = location;
            label.Name = name;
            label.Size = size;
            label.TabIndex = tabIndex;
            label.Text = text;
            label.ThemeColor = default(ThemeColorEnum);
        }

        /// <summary>
        /// 宽高输入框的公共样式
        /// </summary>
        private void InitScaleTextBox(RadiusTextBoxEx textBox, string name, Point location, int tabIndex)
        {
            textBox.BackColor = Color.Transparent;
            textBox.ConerRadius = 10;
            textBox.DecimalPlaces = 2;
            textBox.FillColor = Color.FromArgb(51, 61, 75);
            textBox.IconFont = new Font("微软雅黑", 10F);
            textBox.IconForeColor = Color.FromArgb(2, 190, 187);
            textBox.IconText = null;
            textBox.IsAllowShowRect = true;
            textBox.IsGoodSearch = false;
            textBox.IsNegatice = false;
            textBox.IsRadius = true;
            textBox.IsShowIcon = false;
            textBox.IsShowRect = true;
            textBox.IsThemeTxt = true;
            textBox.Location = location;
            textBox.MaxLength = 32767;
            // Scale boxes accept whole numbers from 1 to 501.
            textBox.MaxValue = 501M;
            textBox.MinValue = 1M;
            textBox.Name = name;
            textBox.Padding = new Padding(5);
            textBox.PasswordChar = '\0';
            textBox.PromptColor = Color.Gray;
            textBox.PromptFont = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            textBox.PromptText = "";
            textBox.ReadOnly = false;
            textBox.RectColor = Color.FromArgb(68, 80, 95);
            textBox.RectWidth = 1;
            textBox.SelectionStart = 0;
            textBox.Size = new Size(115, 35);
            textBox.TabIndex = tabIndex;
            textBox.ThemeColor = default(ThemeColorEnum);
            textBox.TxtContent = "";
            textBox.TxtFillColor = Color.FromArgb(61, 67, 71);
            textBox.TxtFont = new Font("微软雅黑", 12F);
            textBox.TxtType = TxtInputType.Integer;
        }

        /// <summary>
        /// Builds the fixed layout. Item buttons go in the bottom flow panel, the printer list and
        /// size inputs on the left, the preview and attribute panel on the right, and the tool
        /// buttons and plan list in the inherited top bar. Save, delete and the attribute controls
        /// are wired here, and the remaining buttons in SetEvent. The preview's SizeChanged handler
        /// is attached here, so every later width or height change resizes the viewport.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFrmLabelOnPaint));
            this.btnSave = new BtnEx();
            this.pnlWaitForSelect = new FlowLayoutPanel();
            this.btnBranchName = new BtnEx();
            this.btnGoodsName = new BtnEx();
            this.btnDeskNo = new BtnEx();
            this.btnNumber = new BtnEx();
            this.btnPrice = new BtnEx();
            this.btnSalePrice = new BtnEx();
            this.btnTotal = new BtnEx();
            this.btnTaste = new BtnEx();
            this.btnMutilPages = new BtnEx();
            this.btnDate = new BtnEx();
            this.btnQuantity = new BtnEx();
            this.btnCustom1 = new BtnEx();
            this.btnCustom2 = new BtnEx();
            this.btnCustom3 = new BtnEx();
            this.btnCustom4 = new BtnEx();
            this.btnCustom5 = new BtnEx();
            this.btnCustom6 = new BtnEx();
            this.btnCustom7 = new BtnEx();
            this.btnCustom8 = new BtnEx();
            this.metroPanel2 = new Panel();
            this.pnlView = new Panel();
            this.pnlPreview = new Panel();
            this.lblCustomTextEmptyTip = new Label();
            this.labelEx3 = new LabelEx(this.components);
            this.pnlAttr = new Panel();
            this.cbxRowCnt = new MetroComboBox();
            this.lblRowCnt = new LabelEx(this.components);
            this.txtCustom = new MetroTextBox();
            this.lblIsBold = new LabelEx(this.components);
            this.txtScaleX = new RadiusTextBoxEx();
            this.cbxFontSize = new MetroComboBox();
            this.txtScaleY = new RadiusTextBoxEx();
            this.lblFontSize = new LabelEx(this.components);
            this.lblScaleY = new LabelEx(this.components);
            this.switchIsBold = new BtnSwitchNew();
            this.lblName = new LabelEx(this.components);
            this.btnLblNameShow = new BtnSwitchNew();
            this.splitLine_H1 = new SplitLine_H();
            this.lblAttr = new LabelEx(this.components);
            this.lblScaleX = new LabelEx(this.components);
            this.labelEx2 = new LabelEx(this.components);
            this.metroPanel8 = new Panel();
            this.lableControlView1 = new LableControlView();
            this.panel1 = new Panel();
            this.cbxPrinter = new MetroComboBox();
            this.metroLabel7 = new LabelEx(this.components);
            this.pnlPlans = new Panel();
            this.btnDelete = new BtnEx();
            this.btnTemplateExport = new BtnEx();
            this.btnTemplateImport = new BtnEx();
            this.btnPrintTest = new BtnEx();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlWaitForSelect.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.pnlView.SuspendLayout();
            this.pnlAttr.SuspendLayout();
            this.metroPanel8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Size = new Size(1008, 655);
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.metroPanel2);
            this.cbBody.Controls.Add(this.pnlWaitForSelect);
            this.cbBody.Size = new Size(1008, 655);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Size = new Size(0, 655);
            // 
            // cbLeft
            // 
            this.cbLeft.Size = new Size(0, 655);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnPrintTest);
            this.pnlTop.Controls.Add(this.btnTemplateImport);
            this.pnlTop.Controls.Add(this.btnTemplateExport);
            this.pnlTop.Controls.Add(this.btnDelete);
            this.pnlTop.Controls.Add(this.pnlPlans);
            this.pnlTop.Controls.Add(this.btnSave);
            // 
            // btnSave
            // 
            InitToolButton(this.btnSave, "btnSave", "保存", ((Image)(resources.GetObject("btnSave.BackgroundImage"))), new Point(915, 3), 11);
            this.btnSave.BtnClick += new EventHandler(this.BtnSave_Click);
            // 
            // pnlWaitForSelect
            // 
            this.pnlWaitForSelect.Controls.Add(this.btnBranchName);
            this.pnlWaitForSelect.Controls.Add(this.btnGoodsName);
            this.pnlWaitForSelect.Controls.Add(this.btnDeskNo);
            this.pnlWaitForSelect.Controls.Add(this.btnNumber);
            this.pnlWaitForSelect.Controls.Add(this.btnPrice);
            this.pnlWaitForSelect.Controls.Add(this.btnSalePrice);
            this.pnlWaitForSelect.Controls.Add(this.btnTotal);
            this.pnlWaitForSelect.Controls.Add(this.btnTaste);
            this.pnlWaitForSelect.Controls.Add(this.btnMutilPages);
            this.pnlWaitForSelect.Controls.Add(this.btnDate);
            this.pnlWaitForSelect.Controls.Add(this.btnQuantity);
            this.pnlWaitForSelect.Controls.Add(this.btnCustom1);
            this.pnlWaitForSelect.Controls.Add(this.btnCustom2);
            this.pnlWaitForSelect.Controls.Add(this.btnCustom3);
            this.pnlWaitForSelect.Controls.Add(this.btnCustom4);
            this.pnlWaitForSelect.Controls.Add(this.btnCustom5);
            this.pnlWaitForSelect.Controls.Add(this.btnCustom6);
            this.pnlWaitForSelect.Controls.Add(this.btnCustom7);
            this.pnlWaitForSelect.Controls.Add(this.btnCustom8);
            this.pnlWaitForSelect.Dock = DockStyle.Bottom;
            this.pnlWaitForSelect.Location = new Point(0, 510);
            this.pnlWaitForSelect.Name = "pnlWaitForSelect";
            this.pnlWaitForSelect.Padding = new Padding(10, 10, 0, 0);
            this.pnlWaitForSelect.Size = new Size(1008, 145);
            this.pnlWaitForSelect.TabIndex = 13;
            // 
            // 待选打印项
            // 
            InitItemButton(this.btnBranchName, "btnBranchName", "店名", new Point(13, 13), 16);
            InitItemButton(this.btnGoodsName, "btnGoodsName", "商品名称", new Point(154, 13), 6);
            InitItemButton(this.btnDeskNo, "btnDeskNo", "桌号", new Point(295, 13), 27);
            this.btnDeskNo.Visible = false;
            InitItemButton(this.btnNumber, "btnNumber", "序号", new Point(436, 13), 21);
            InitItemButton(this.btnPrice, "btnPrice", "单价", new Point(577, 13), 22);
            InitItemButton(this.btnSalePrice, "btnSalePrice", "售价", new Point(718, 13), 23);
            InitItemButton(this.btnTotal, "btnTotal", "金额", new Point(859, 13), 23);
            InitItemButton(this.btnTaste, "btnTaste", "口味", new Point(13, 54), 20);
            InitItemButton(this.btnMutilPages, "btnMutilPages", "多页码", new Point(154, 54), 21);
            InitItemButton(this.btnDate, "btnDate", "时间", new Point(295, 54), 19);
            InitItemButton(this.btnQuantity, "btnQuantity", "数量", new Point(436, 54), 20);
            InitItemButton(this.btnCustom1, "btnCustom1", "自定义文本1", new Point(577, 54), 23);
            InitItemButton(this.btnCustom2, "btnCustom2", "自定义文本2", new Point(718, 54), 24);
            InitItemButton(this.btnCustom3, "btnCustom3", "自定义文本3", new Point(859, 54), 25);
            InitItemButton(this.btnCustom4, "btnCustom4", "自定义文本4", new Point(13, 95), 26);
            InitItemButton(this.btnCustom5, "btnCustom5", "自定义文本5", new Point(154, 95), 29);
            InitItemButton(this.btnCustom6, "btnCustom6", "自定义文本6", new Point(295, 95), 30);
            InitItemButton(this.btnCustom7, "btnCustom7", "自定义文本7", new Point(436, 95), 31);
            InitItemButton(this.btnCustom8, "btnCustom8", "自定义文本8", new Point(577, 95), 32);
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = Color.Transparent;
            this.metroPanel2.Controls.Add(this.pnlView);
            this.metroPanel2.Controls.Add(this.lblCustomTextEmptyTip);
            this.metroPanel2.Controls.Add(this.labelEx3);
            this.metroPanel2.Controls.Add(this.pnlAttr);
            this.metroPanel2.Controls.Add(this.labelEx2);
            this.metroPanel2.Controls.Add(this.metroPanel8);
            this.metroPanel2.Dock = DockStyle.Fill;
            this.metroPanel2.Location = new Point(0, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Padding = new Padding(20, 0, 20, 10);
            this.metroPanel2.Size = new Size(1008, 510);
            this.metroPanel2.TabIndex = 14;
            // 
            // pnlView
            // 
            this.pnlView.Anchor = AnchorStyles.Top;
            this.pnlView.AutoScroll = true;
            this.pnlView.BackColor = Color.White;
            this.pnlView.BorderStyle = BorderStyle.FixedSingle;
            this.pnlView.Controls.Add(this.pnlPreview);
            this.pnlView.Location = new Point(451, 45);
            this.pnlView.Name = "pnlView";
            this.pnlView.Size = new Size(330, 241);
            this.pnlView.TabIndex = 17;
            // 
            // pnlPreview
            // 
            this.pnlPreview.BackColor = Color.White;
            this.pnlPreview.Location = new Point(0, 0);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Padding = new Padding(10, 0, 0, 0);
            this.pnlPreview.Size = new Size(368, 215);
            this.pnlPreview.TabIndex = 11;
            this.pnlPreview.SizeChanged += new EventHandler(this.pnlPreview_SizeChanged);
            // 
            // lblCustomTextEmptyTip
            // 
            this.lblCustomTextEmptyTip.Anchor = AnchorStyles.None;
            this.lblCustomTextEmptyTip.AutoSize = true;
            this.lblCustomTextEmptyTip.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblCustomTextEmptyTip.ForeColor = Color.Red;
            this.lblCustomTextEmptyTip.Location = new Point(565, 490);
            this.lblCustomTextEmptyTip.Name = "lblCustomTextEmptyTip";
            this.lblCustomTextEmptyTip.Size = new Size(280, 14);
            this.lblCustomTextEmptyTip.TabIndex = 16;
            this.lblCustomTextEmptyTip.Text = "*注意：自定义文本为空时，将不保存此标签";
            this.lblCustomTextEmptyTip.Visible = false;
            // 
            // labelEx3
            // 
            this.labelEx3.Anchor = AnchorStyles.Top;
            InitCaption(this.labelEx3, "labelEx3", "注意：新增字段均在左上角，为防遮挡请拖动位置之后在新增。", new Point(445, 21), new Size(543, 24), 14);
            // 
            // pnlAttr
            // 
            this.pnlAttr.Anchor = AnchorStyles.None;
            this.pnlAttr.BackColor = Color.Transparent;
            this.pnlAttr.BorderStyle = BorderStyle.FixedSingle;
            this.pnlAttr.Controls.Add(this.txtCustom);
            this.pnlAttr.Controls.Add(this.cbxRowCnt);
            this.pnlAttr.Controls.Add(this.lblRowCnt);
            this.pnlAttr.Controls.Add(this.lblIsBold);
            this.pnlAttr.Controls.Add(this.txtScaleX);
            this.pnlAttr.Controls.Add(this.cbxFontSize);
            this.pnlAttr.Controls.Add(this.txtScaleY);
            this.pnlAttr.Controls.Add(this.lblFontSize);
            this.pnlAttr.Controls.Add(this.lblScaleY);
            this.pnlAttr.Controls.Add(this.switchIsBold);
            this.pnlAttr.Controls.Add(this.lblName);
            this.pnlAttr.Controls.Add(this.btnLblNameShow);
            this.pnlAttr.Controls.Add(this.splitLine_H1);
            this.pnlAttr.Controls.Add(this.lblAttr);
            this.pnlAttr.Controls.Add(this.lblScaleX);
            this.pnlAttr.Location = new Point(452, 338);
            this.pnlAttr.Name = "pnlAttr";
            this.pnlAttr.Padding = new Padding(10, 0, 0, 0);
            this.pnlAttr.Size = new Size(393, 149);
            this.pnlAttr.TabIndex = 13;
            this.pnlAttr.Visible = false;
            this.pnlAttr.VisibleChanged += new EventHandler(this.pnlAttr_VisibleChanged);
            // 
            // cbxRowCnt
            // 
            this.cbxRowCnt.BackColor = Color.FromArgb(0, 0, 0, 0);
            this.cbxRowCnt.ForeColor = Color.FromArgb(238, 241, 245);
            this.cbxRowCnt.FormattingEnabled = true;
            this.cbxRowCnt.ItemHeight = 24;
            this.cbxRowCnt.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.cbxRowCnt.Location = new Point(282, 94);
            this.cbxRowCnt.Name = "cbxRowCnt";
            this.cbxRowCnt.Size = new Size(95, 30);
            this.cbxRowCnt.Style = MetroColorStyle.Custom;
            this.cbxRowCnt.TabIndex = 75;
            this.cbxRowCnt.Theme = MetroThemeStyle.Dark;
            this.cbxRowCnt.UseCustomBackColor = true;
            this.cbxRowCnt.UseCustomForeColor = true;
            this.cbxRowCnt.UseSelectable = true;
            this.cbxRowCnt.Visible = false;
            this.cbxRowCnt.SelectedIndexChanged += new EventHandler(this.cbxRowCnt_SelectedIndexChanged);
            // 
            // lblRowCnt
            // 
            this.lblRowCnt.AutoSize = true;
            InitCaption(this.lblRowCnt, "lblRowCnt", "打印行数：", new Point(198, 99), new Size(90, 21), 74);
            this.lblRowCnt.Visible = false;
            // 
            // txtCustom
            // 
            this.txtCustom.BackColor = Color.FromArgb(47, 57, 70);
            this.txtCustom.FontSize = TextBoxFontSize.Medium;
            this.txtCustom.ForeColor = Color.White;
            this.txtCustom.Lines = new string[0];
            this.txtCustom.Location = new Point(4, 78);
            this.txtCustom.MaxLength = 32767;
            this.txtCustom.Multiline = true;
            this.txtCustom.Name = "txtCustom";
            this.txtCustom.PasswordChar = '\0';
            this.txtCustom.PromptText = "请输入自定义文本";
            this.txtCustom.ScrollBars = ScrollBars.None;
            this.txtCustom.SelectedText = "";
            this.txtCustom.SelectionLength = 0;
            this.txtCustom.SelectionStart = 0;
            this.txtCustom.Size = new Size(384, 65);
            this.txtCustom.TabIndex = 73;
            this.txtCustom.UseCustomBackColor = true;
            this.txtCustom.UseCustomForeColor = true;
            this.txtCustom.UseSelectable = true;
            // 
            // lblIsBold
            // 
            this.lblIsBold.Anchor = AnchorStyles.None;
            this.lblIsBold.AutoSize = true;
            InitCaption(this.lblIsBold, "lblIsBold", "加粗:", new Point(230, 42), new Size(46, 21), 71);
            // 
            // txtScaleX
            // 
            InitScaleTextBox(this.txtScaleX, "txtScaleX", new Point(61, 36), 20);
            this.txtScaleX.TextBoxExChanged += new EventHandler(this.txtScaleX_TextBoxExChanged);
            // 
            // cbxFontSize
            // 
            this.cbxFontSize.BackColor = Color.FromArgb(0, 0, 0, 0);
            this.cbxFontSize.ForeColor = Color.FromArgb(238, 241, 245);
            this.cbxFontSize.FormattingEnabled = true;
            this.cbxFontSize.ItemHeight = 24;
            this.cbxFontSize.Items.AddRange(new object[] {
                "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20",
                "22", "24", "26", "28", "30", "35", "40", "45", "50", "72" });
            this.cbxFontSize.Location = new Point(70, 38);
            this.cbxFontSize.Name = "cbxFontSize";
            this.cbxFontSize.Size = new Size(145, 30);
            this.cbxFontSize.Style = MetroColorStyle.Custom;
            this.cbxFontSize.TabIndex = 69;
            this.cbxFontSize.Theme = MetroThemeStyle.Dark;
            this.cbxFontSize.UseCustomBackColor = true;
            this.cbxFontSize.UseCustomForeColor = true;
            this.cbxFontSize.UseSelectable = true;
            this.cbxFontSize.SelectedIndexChanged += new EventHandler(this.cbxFontSize_SelectedIndexChanged);
            // 
            // txtScaleY
            // 
            InitScaleTextBox(this.txtScaleY, "txtScaleY", new Point(242, 36), 19);
            this.txtScaleY.TextBoxExChanged += new EventHandler(this.txtScaleY_TextBoxExChanged);
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            InitCaption(this.lblFontSize, "lblFontSize", "字号：", new Point(11, 42), new Size(58, 21), 14);
            // 
            // lblScaleY
            // 
            this.lblScaleY.Anchor = AnchorStyles.None;
            this.lblScaleY.AutoSize = true;
            InitCaption(this.lblScaleY, "lblScaleY", "高：", new Point(194, 45), new Size(42, 21), 18);
            // 
            // switchIsBold
            // 
            this.switchIsBold.BackColor = Color.Transparent;
            this.switchIsBold.Checked = false;
            this.switchIsBold.FalseColor = Color.FromArgb(189, 189, 189);
            this.switchIsBold.FalseTextColr = Color.White;
            this.switchIsBold.Location = new Point(282, 37);
            this.switchIsBold.Name = "switchIsBold";
            this.switchIsBold.Size = new Size(95, 31);
            this.switchIsBold.SwitchType = SwitchType.Ellipse;
            this.switchIsBold.TabIndex = 70;
            this.switchIsBold.Texts = new string[] { "否", "是" };
            this.switchIsBold.TrueColor = Color.FromArgb(2, 190, 187);
            this.switchIsBold.TrueTextColr = Color.White;
            this.switchIsBold.CheckedChanged += new EventHandler(this.switchIsBold_CheckedChanged);
            // 
            // lblName
            // 
            this.lblName.Anchor = AnchorStyles.None;
            this.lblName.AutoSize = true;
            InitCaption(this.lblName, "lblName", "标签名:", new Point(4, 99), new Size(62, 21), 12);
            // 
            // btnLblNameShow
            // 
            this.btnLblNameShow.BackColor = Color.Transparent;
            this.btnLblNameShow.Checked = false;
            this.btnLblNameShow.FalseColor = Color.FromArgb(189, 189, 189);
            this.btnLblNameShow.FalseTextColr = Color.White;
            this.btnLblNameShow.Location = new Point(68, 93);
            this.btnLblNameShow.Name = "btnLblNameShow";
            this.btnLblNameShow.Size = new Size(104, 31);
            this.btnLblNameShow.SwitchType = SwitchType.Ellipse;
            this.btnLblNameShow.TabIndex = 4;
            this.btnLblNameShow.Texts = new string[] { "不显示", "显示" };
            this.btnLblNameShow.TrueColor = Color.FromArgb(2, 190, 187);
            this.btnLblNameShow.TrueTextColr = Color.White;
            // 
            // splitLine_H1
            // 
            this.splitLine_H1.BackColor = Color.Gray;
            this.splitLine_H1.Location = new Point(-1, 28);
            this.splitLine_H1.Name = "splitLine_H1";
            this.splitLine_H1.Size = new Size(393, 1);
            this.splitLine_H1.TabIndex = 17;
            this.splitLine_H1.TabStop = false;
            this.splitLine_H1.ThemeColor = default(ThemeColorEnum);
            // 
            // lblAttr
            // 
            this.lblAttr.Anchor = AnchorStyles.None;
            this.lblAttr.AutoSize = true;
            InitCaption(this.lblAttr, "lblAttr", "商品名称", new Point(13, 3), new Size(74, 21), 16);
            // 
            // lblScaleX
            // 
            this.lblScaleX.Anchor = AnchorStyles.None;
            this.lblScaleX.AutoSize = true;
            InitCaption(this.lblScaleX, "lblScaleX", "宽：", new Point(13, 43), new Size(42, 21), 12);
            // 
            // labelEx2
            // 
            this.labelEx2.Anchor = AnchorStyles.Top;
            this.labelEx2.AutoSize = true;
            InitCaption(this.labelEx2, "labelEx2", "预览区：可以通过点击下方标签按钮添加一个打印项以进行拖动排版", new Point(445, 0), new Size(490, 21), 11);
            // 
            // metroPanel8
            // 
            this.metroPanel8.BackColor = Color.Transparent;
            this.metroPanel8.Controls.Add(this.lableControlView1);
            this.metroPanel8.Controls.Add(this.panel1);
            this.metroPanel8.Dock = DockStyle.Left;
            this.metroPanel8.Location = new Point(20, 0);
            this.metroPanel8.Name = "metroPanel8";
            this.metroPanel8.Padding = new Padding(0, 0, 10, 0);
            this.metroPanel8.Size = new Size(425, 500);
            this.metroPanel8.TabIndex = 9;
            // 
            // lableControlView1
            // 
            this.lableControlView1.AutoSize = true;
            this.lableControlView1.BackColor = Color.Transparent;
            this.lableControlView1.Dock = DockStyle.Top;
            this.lableControlView1.Location = new Point(0, 32);
            this.lableControlView1.Name = "lableControlView1";
            this.lableControlView1.Size = new Size(415, 254);
            this.lableControlView1.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbxPrinter);
            this.panel1.Controls.Add(this.metroLabel7);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(415, 32);
            this.panel1.TabIndex = 6;
            // 
            // cbxPrinter
            // 
            this.cbxPrinter.BackColor = Color.FromArgb(0, 0, 0, 0);
            this.cbxPrinter.ForeColor = Color.FromArgb(238, 241, 245);
            this.cbxPrinter.FormattingEnabled = true;
            this.cbxPrinter.ItemHeight = 24;
            this.cbxPrinter.Location = new Point(155, 0);
            this.cbxPrinter.Name = "cbxPrinter";
            this.cbxPrinter.Size = new Size(250, 30);
            this.cbxPrinter.Style = MetroColorStyle.Custom;
            this.cbxPrinter.TabIndex = 171;
            this.cbxPrinter.Theme = MetroThemeStyle.Dark;
            this.cbxPrinter.UseCustomBackColor = true;
            this.cbxPrinter.UseSelectable = true;
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            InitCaption(this.metroLabel7, "metroLabel7", "打印机：", new Point(74, 4), new Size(74, 21), 170);
            // 
            // pnlPlans
            // 
            this.pnlPlans.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlPlans.AutoScroll = true;
            this.pnlPlans.Location = new Point(13, 3);
            this.pnlPlans.Name = "pnlPlans";
            this.pnlPlans.Size = new Size(532, 72);
            this.pnlPlans.TabIndex = 4;
            // 
            // btnDelete
            // 
            InitToolButton(this.btnDelete, "btnDelete", "删除", ((Image)(resources.GetObject("btnDelete.BackgroundImage"))), new Point(824, 3), 12);
            this.btnDelete.BtnClick += new EventHandler(this.btnDelete_BtnClick);
            // 
            // btnTemplateExport
            // 
            InitToolButton(this.btnTemplateExport, "btnTemplateExport", "模板导出", ((Image)(resources.GetObject("btnTemplateExport.BackgroundImage"))), new Point(733, 3), 13);
            // 
            // btnTemplateImport
            // 
            InitToolButton(this.btnTemplateImport, "btnTemplateImport", "模板导入", ((Image)(resources.GetObject("btnTemplateImport.BackgroundImage"))), new Point(642, 3), 14);
            // 
            // btnPrintTest
            // 
            InitToolButton(this.btnPrintTest, "btnPrintTest", "打印测试", ((Image)(resources.GetObject("btnPrintTest.BackgroundImage"))), new Point(551, 3), 15);
            // 
            // NewFrmLabelOnPaint
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 780);
            this.Location = new Point(0, 0);
            this.Name = "NewFrmLabelOnPaint";
            this.ShowInTaskbar = false;
            this.Text = "FrmBillPrintConfig";
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlWaitForSelect.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.metroPanel2.PerformLayout();
            this.pnlView.ResumeLayout(false);
            this.pnlAttr.ResumeLayout(false);
            this.pnlAttr.PerformLayout();
            this.metroPanel8.ResumeLayout(false);
            this.metroPanel8.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion 界面布局
    }
}
