/*
 * A form for designing a price-tag print plan. Each toggle button in the bottom panel adds or
 * removes one print item. An item appears twice: as a PosPrintTagSize in _posPrintTagSizes, and as
 * a draggable LabelEx on the white preview panel, whose size follows the label's millimetre width
 * and height. The two are linked by the label's Tag, which holds the item's RowId. Pressing a
 * label makes it the current item in _currentPosPrintTagSize and _currentSelectedLabelItem, and
 * the attribute panel then edits it; clicking the empty preview clears the selection. Load calls
 * SetInit, which either edits the PosPrintPlan passed in Tag or starts a new one, and SaveConfig
 * checks the inputs, writes the plan into the in-memory plan list and persists it through
 * PosConfigBC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.ui.Forms;
using System.Drawing.Printing;
using belbebex.pos.driver;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosConfig;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.pos.ui;
using Newtonsoft.Json;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil;
using Newtonsoft.Json.Serialization;
using System.ComponentModel;
using BarcodeLib;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using System.Drawing;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.pos.extension;
using System.Drawing.Drawing2D;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.pos.ui.themes;
using System.Text.RegularExpressions;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    public partial class NewFrmBarCodeOnPaint : BaseForm
    {
        /// <summary>
        /// Key in the plan's ExtraProperties for the kilogram-conversion flag. SetInit reads it,
        /// the switch handler writes the switch state, and SaveConfig always stores false under it.
        /// </summary>
        private static string __enableKGConvert = "EnableKGConvert";
        /// <summary>
        /// One entry per print item on the preview. This list is what SaveConfig stores as the
        /// plan's tags, and it is rebuilt from storage in SetInit.
        /// </summary>
        List<PosPrintTagSize> _posPrintTagSizes = new List<PosPrintTagSize>();
        /// <summary>
        /// True only between MouseDown and MouseUp on a preview label; MouseMove moves the label
        /// only while it is set.
        /// </summary>
        private bool _isMouseDown;
        /// <summary>
        /// Cursor position inside the pressed label, in that label's own coordinates, at the moment
        /// of MouseDown. Drag offsets are measured from it.
        /// </summary>
        private Point _mouseDownPoint;
        /// <summary>
        /// Item currently edited in the attribute panel, or null when nothing is selected. Most
        /// attribute handlers check for null before writing to it.
        /// </summary>
        private PosPrintTagSize _currentPosPrintTagSize;
        /// <summary>
        /// Preview label paired with _currentPosPrintTagSize. Both are set together in
        /// PreviewControl_MouseDown and cleared together in pnlPreview_Click.
        /// </summary>
        private LabelEx _currentSelectedLabelItem;
        /// <summary>
        /// Persistence service, created in SetInit and used to load tags and to save the plan, its
        /// tags and the config file.
        /// </summary>
        private PosConfigBC _posConfigBc;
        /// <summary>
        /// Plan being edited: either the plan passed in Tag or a new one with a fresh localid.
        /// </summary>
        private PosPrintPlan _posPrintPlan;
        /// <summary>
        /// True when the form was opened without a plan in Tag. SaveConfig then adds the plan to
        /// the list instead of updating an existing entry.
        /// </summary>
        private bool _isNew;
        /// <summary>
        /// Builds the controls, wires the item buttons, and makes the label width and height boxes
        /// on the child view resize the preview.
        /// </summary>
        public NewFrmBarCodeOnPaint()
        {
            InitializeComponent();
            // Control.CheckForIllegalCrossThreadCalls is static, so this turns on the cross-thread
            // access check for every control in the process, not only this form.
            CheckForIllegalCrossThreadCalls = true;
            // Must follow InitializeComponent, because SetEvent enumerates buttons that the
            // designer code creates.
            SetEvent();
            // Unsubscribing before subscribing leaves exactly one handler attached, even if the
            // handler was added somewhere else already.
            lableControlView1.labelWidthM.TextBoxExChanged -= labelWidthM_TextChanged;
            lableControlView1.labelHeightM.TextBoxExChanged -= labelHeightM_TextChanged;
            lableControlView1.labelWidthM.TextBoxExChanged += labelWidthM_TextChanged;
            lableControlView1.labelHeightM.TextBoxExChanged += labelHeightM_TextChanged;
        }
        /// <summary>
        /// Runs from Load. It fills the form either from the plan in Tag or with defaults for a new
        /// plan, rebuilds the preview from the stored tags, and restores the weighed-goods unit
        /// choice.
        /// </summary>
        private void SetInit()
        {
            posTopView1.toptitle.Text = "货价签打印";
            // Remove then add, so the return button keeps a single ReturnClick handler.
            posTopView1.btnReturn.Click -= ReturnClick;
            posTopView1.btnReturn.Click += ReturnClick;
            posTopView1.btnReturn.BackgroundImage = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageUp = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageDown = Properties.Resources.新版报表返回;
            posTopView1.HiddenControl(); //隐藏右边的按钮，包括最小化，最大化，关闭按钮
            _posConfigBc = new PosConfigBC();

            // A null Tag is the only way the form enters new-plan mode.
            if (Tag == null)
            {
                _isNew = true;
                // The fresh localid is the key that CheckTagConfig and SaveTagConfig use to find
                // this plan's tags.
                _posPrintPlan = new PosPrintPlan()
                { localid = Guid.NewGuid().ToString() };
                // Defaults of a 30 mm high, 40 mm wide label. Setting these texts fires the size
                // handlers, so the preview panel is resized to match.
                lableControlView1.labelHeightM.Text = "30";
                lableControlView1.labelWidthM.Text = "40";
                lableControlView1.txtMarginLeft.Text = "0";
            }

            if (!_isNew)
            {
                _posPrintPlan = this.Tag as PosPrintPlan;
                if (_posPrintPlan != null)
                {
                    lableControlView1.metroTextBox2.Text = _posPrintPlan.planname;
                    // The plan with this fixed name gets a read-only name box, so it cannot be
                    // renamed.
                    if (_posPrintPlan.planname == "默认方案")
                    {
                        lableControlView1.metroTextBox2.ReadOnly = true;
                    }
                    lableControlView1.metroTextBox1.Text = _posPrintPlan.columnCount.ToString();
                    lableControlView1.metroTextBox3.Text = _posPrintPlan.columnDiatance.ToString();
                    lableControlView1.labelHeightM.Text = _posPrintPlan.lableHeight.ToString();
                    lableControlView1.labelWidthM.Text = _posPrintPlan.lableWidth.ToString();
                    lableControlView1.txtMarginLeft.Text = _posPrintPlan.leftmargin.ToString();
                    txtPageRow.Text = _posPrintPlan.PageRow.ToString();
                    txtPageColumn.Text = _posPrintPlan.PageColumn.ToString();
                    txtRowClearance.Text = _posPrintPlan.PageRowDistance.ToString();
                    txtColumnClearance.Text = _posPrintPlan.PageColumnDistance.ToString();
                    btnIsCutomizeRowAndColumns.Checked = Convert.ToBoolean(_posPrintPlan.IsCustomizeRowAndColumn);
                    // Custom row and column mode shows the page row, column and gap fields, and
                    // locks the column count box on the child view. The switch handler applies the
                    // same toggling when the user flips it later.
                    if (Convert.ToBoolean(_posPrintPlan.IsCustomizeRowAndColumn))
                    {
                        this.metroLabel3.Visible = true;
                        this.metroLabel5.Visible = true;
                        this.labelEx5.Visible = true;
                        this.labelEx6.Visible = true;
                        this.txtPageRow.Visible = true;
                        this.txtPageColumn.Visible = true;
                        this.txtRowClearance.Visible = true;
                        this.txtColumnClearance.Visible = true;
                        this.lableControlView1.metroTextBox1.ReadOnly = true;
                    }
                    else
                    {
                        this.metroLabel3.Visible = false;
                        this.metroLabel5.Visible = false;
                        this.labelEx5.Visible = false;
                        this.labelEx6.Visible = false;
                        this.txtPageRow.Visible = false;
                        this.txtPageColumn.Visible = false;
                        this.txtRowClearance.Visible = false;
                        this.txtColumnClearance.Visible = false;
                        this.lableControlView1.metroTextBox1.ReadOnly = false;
                    }
                    
                    // Stored tags are looked up by the plan's localid. Each one is wrapped in a
                    // PosPrintTagSize before the preview is built from the list.
                    var posPrintTags = _posConfigBc.CheckTagConfig(_posPrintPlan.localid);
                    if (posPrintTags != null && posPrintTags.Count > 0)
                    {
                        foreach (var posPrintTag in posPrintTags)
                        {
                            PosPrintTagSize s = new PosPrintTagSize(posPrintTag);
                            _posPrintTagSizes.Add(s);
                        }
                        // The list must be filled first: RefreshPreview creates one label per
                        // entry, and SetCheckedWaitingBtn checks the buttons whose items are
                        // present.
                        RefreshPreview();
                        SetCheckedWaitingBtn();
                    }
                }
            }
            else
            {
                // A new plan starts with custom rows and columns off and their fields hidden.
                btnIsCutomizeRowAndColumns.Checked = false;
                this.metroLabel3.Visible = false;
                this.metroLabel5.Visible = false;
                this.labelEx5.Visible = false;
                this.labelEx6.Visible = false;
                this.txtPageRow.Visible = false;
                this.txtPageColumn.Visible = false;
                this.txtRowClearance.Visible = false;
                this.txtColumnClearance.Visible = false;

            }
            // When the stored kilogram flag is on, the unit box is forced to its third entry and
            // the stored unit index is ignored.
            btnEnableKGConvert.Checked = _posPrintPlan.ExtraProperties.GetExtraPropertyValue<bool>(__enableKGConvert);
            if (btnEnableKGConvert.Checked)
            {
                cbxUnit.SelectedIndex = 2;
            }
            else
            {
                int cbxSelectedIndex = 0;
                // If the unit index cannot be read from ExtraProperties, the first entry is used.
                try
                {
                    cbxSelectedIndex = _posPrintPlan.ExtraProperties.GetExtraPropertyValue<int>(__UnitSet);
                }
                catch
                {
                    cbxSelectedIndex = 0;
                }
                // A negative stored index becomes 0, so the unit box always gets a selection.
                cbxSelectedIndex = cbxSelectedIndex < 0 ? 0 : cbxSelectedIndex;
                cbxUnit.SelectedIndex = cbxSelectedIndex;
            }

        }
        /// <summary>
        /// Marks the bottom buttons so that exactly those whose items are on the preview show as
        /// checked. Each button is set to true or false, so stale checks are cleared too. Item
        /// names map to button names through GetWaitControlNameByPtName, and an unknown name maps
        /// to "btn", which matches no button.
        /// </summary>
        private void SetCheckedWaitingBtn()
        {
            // Works on a copy of the list.
            var temptag = _posPrintTagSizes.ToList();
            var btnNames = new string[temptag.Count];
            for (int i = 0; i < temptag.Count; i++)
            {
                btnNames[i] = GetWaitControlNameByPtName(temptag[i].Name);
            }
            pnlWaitForSelect.Controls.OfType<BtnEx>().ToList().ForEach(x =>
            {
                x.IsChecked = btnNames.Contains(x.Name);
            });

        }
        /// <summary>
        /// Every BtnEx in the bottom panel toggles its print item through btnSelect_Click. The save
        /// button sits in the top panel and is wired by the designer instead.
        /// </summary>
        private void SetEvent()
        {
            pnlWaitForSelect.Controls.OfType<BtnEx>().ToList().ForEach(x =>
            {
                x.BtnClick += btnSelect_Click;
            });

            this.pnlPreview.Click += pnlPreview_Click;
            this.btnLblNameShow.CheckedChanged += BtnLblNameShow_CheckedChanged;
            this.txtCustom.TextBoxExChanged += TxtCustom_TextBoxExChanged;
        }

        /// <summary>
        /// Runs on each edit of the custom text box. It only acts when an item is selected: it
        /// updates the empty-text warning, copies the text into the item and the label, and then
        /// reapplies the label text.
        /// </summary>
        private void TxtCustom_TextBoxExChanged(object sender, EventArgs e)
        {
            if (this._currentPosPrintTagSize != null)
            {
                // The warning covers only the four custom-text items, which SaveConfig drops when
                // their text is blank.
                if (_currentPosPrintTagSize.Name.Contains("自定义文本") && string.IsNullOrWhiteSpace(txtCustom.Text))
                {
                    this.lblCustomTextEmptyTip.Visible = true;
                }
                else
                {
                    lblCustomTextEmptyTip.Visible = false;
                }
                // The item keeps the raw text, and the label shows it at once.
                // RefreshCurrPreviewControl may then add the "Name:" prefix.
                _currentPosPrintTagSize.Text = this.txtCustom.Text;
                if (this._currentSelectedLabelItem != null)
                {
                    _currentSelectedLabelItem.Text = _currentPosPrintTagSize.Text;
                }
                RefreshCurrPreviewControl();
            }

        }

        /// <summary>
        /// Stores whether the item's name is printed before its value, then redraws the selected
        /// label.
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
        /// Redraws the selected label from the current item. Barcode images get their size from
        /// ScaleX and ScaleY. The trace code is a square whose side comes from ScaleX. Text items
        /// get either "Name:Text" or just Text. It checks only the label for null and relies on the
        /// item being set with it in MouseDown.
        /// </summary>
        private void RefreshCurrPreviewControl()
        {
            if (_currentSelectedLabelItem != null)
            {
                if (_currentPosPrintTagSize.Name == "条码（图）")
                {
                    _currentSelectedLabelItem.Size = PosPrintPub.GetBarCodeSize(_currentPosPrintTagSize.ScaleX, _currentPosPrintTagSize.ScaleY);
                }
                else if (_currentPosPrintTagSize.Name == "追溯码")
                {
                    var r = PosPrintPub.GetQRWidth(_currentPosPrintTagSize.ScaleX);
                    _currentSelectedLabelItem.Size = new Size(r, r);
                }
                else
                {
                    if (_currentPosPrintTagSize.IsLblNameShow)
                    {
                        _currentSelectedLabelItem.Text = _currentPosPrintTagSize.Name + ":" + _currentPosPrintTagSize.Text;
                    }
                    else
                    {
                        _currentSelectedLabelItem.Text = _currentPosPrintTagSize.Text;
                    }
                }
            }
        }
        /// <summary>
        /// A click on empty preview space ends the selection. Hiding pnlAttr also hides the
        /// custom-text warning through pnlAttr_VisibleChanged.
        /// </summary>
        private void pnlPreview_Click(object sender, EventArgs e)
        {
            this.pnlAttr.Visible = false;
            this._currentPosPrintTagSize = null;
            this._currentSelectedLabelItem = null;
        }
        /// <summary>
        /// Toggles one print item. The preview control name is derived from the button name, so a
        /// button with an existing label removes that item. Otherwise a new label and item are
        /// created with sample content, added to the list and placed on the preview.
        /// </summary>
        public void btnSelect_Click(object sender, EventArgs e)
        {
            Control c = sender as Control;
            // Searches only the preview panel's direct children. Labels are never nested, so this
            // is enough.
            Control existControls = pnlPreview.Controls.Find(PosPrintPub.GetPreviewControlName(c.Name), false).FirstOrDefault();
            if (existControls != null)
            {
                // The button's Text is passed as the item name. Removing the item from the list
                // depends on it matching the Name that the switch below assigns.
                RemoveExistItem(existControls, c.Text);
                return;
            }
            //设计器控件
            var label = new LabelEx()
            {
                IsThemeTxt = false,
                LabelFont = new Font("微软雅黑", 9),
                LabelType = LabelType.Label_2,
                ThemeColor = belbebex.pos.ui.themes.ThemeHelper.Str2ThemeColorEnum(themeInfo.ThemeColor),
                AutoSize = true,
                Name = PosPrintPub.GetPreviewControlName(c.Name),
                BackColor = Color.FromArgb(10, Color.Black),
                BackgroundImageLayout = ImageLayout.Stretch
            };

            // Every new item starts at (2, 2) in preview pixels with scale 10 by 10. Its font size
            // is taken from the label's default, so the item and the label start out in agreement.
            var t = new PosPrintTagSize()
            {
                RowId = Guid.NewGuid().ToString(),
                TopDistance = 2,
                LeftDistance = 2,
                BarCode = "6922307206012",
                ScaleY = 10,
                ScaleX = 10,
                FontSize = label.FontSize,
                IsBold = false,
                IsBargraph = false
            };
            // The button name picks the item's Name, which is the key used everywhere else:
            // removal, button checking, preview naming and the custom-text rules. It also picks
            // the sample Text shown while designing.
            switch (c.Name)
            {
                case "btnCustom1": t.Text = "自定义文本1"; t.Name = "自定义文本1"; label.Text = t.Text; break;
                case "btnCustom2": t.Text = "自定义文本2"; t.Name = "自定义文本2"; label.Text = t.Text; break;
                case "btnCustom3": t.Text = "自定义文本3"; t.Name = "自定义文本3"; label.Text = t.Text; break;
                case "btnCustom4": t.Text = "自定义文本4"; t.Name = "自定义文本4"; label.Text = t.Text; break;
                // The goods-name item starts with a taller ScaleY of 15 while keeping ScaleX at
                // 10.
                case "btnGoodsName": t.Text = "崂山矿泉水"; t.Name = "商品名称"; t.ScaleX = 10; t.ScaleY = 15; t.FontSize = label.FontSize; label.Text = t.Text; break;
                case "btnBarCodeText": t.Text = "6936983800013"; t.Name = "条码（数字）"; label.Text = t.Text; break;
                // The barcode image is a fixed-size label with a generated CODE128 picture as its
                // background. IsBargraph is what makes RefreshPreview treat the item as an image
                // rather than text.
                case "btnBarCodeImg":
                    label.AutoSize = false;
                    t.ScaleX = 40;
                    t.ScaleY = 7;
                    label.Size = PosPrintPub.GetBarCodeSize(t.ScaleX, t.ScaleY);
                    Image showMessage = null;
                    PosCreateTagImage.GetBarcode(label.Height, label.Width, 10, TYPE.CODE128, "6936983800013", out showMessage);
                    label.BackgroundImage = showMessage;
                    t.Name = "条码（图）"; t.IsBargraph = true; break;
                case "btnSpecification": t.Name = "规格"; t.Text = "规格名称"; label.Text = t.Text; break;
                case "btnGoodsCode": t.Text = "01000004"; t.Name = "编码"; label.Text = t.Text; break;
                case "btnPromotionPrice": t.Text = "9.99"; t.Name = "促销价"; label.Text = t.Text; break;
                case "btnVipPrice": t.Text = "9.99"; t.Name = "会员价"; label.Text = t.Text; break;
                case "btnUnit": t.Text = "kg"; t.Name = "单位"; label.Text = t.Text; break;
                case "btnAmount": t.Text = "9.99"; t.Name = "总价"; label.Text = t.Text; break;
                case "btnQuantity": t.Text = "9"; t.Name = "数量"; label.Text = t.Text; break;
                case "btnBranchName": t.Text = CurrUserLogin.BranchName; t.Name = "店名"; label.Text = CurrUserLogin.BranchName; break;
                case "btnComeFrom": t.Text = "山东青岛"; t.Name = "产地"; label.Text = t.Text; break;
                // The trace code is a square whose side comes from the default ScaleX of 10,
                // filled with a generated code image. It has no label text.
                case "btnTraceCode":
                    label.AutoSize = false;
                    label.Width = label.Height = PosPrintPub.GetQRWidth(t.ScaleX);
                    label.BackgroundImage = PosPrintBitmap.CreateCode_Simple("www", 4, 2);
                    label.BackgroundImageLayout = ImageLayout.Stretch;
                    t.Name = "追溯码"; t.Text = "追溯码"; break;
                // The date sample is the current time when the item is added.
                case "btnDate": t.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); t.Name = "日期"; label.Text = t.Text; break;
                case "btnValidity": t.Text = "10天"; t.Name = "保质期"; label.Text = t.Text; break;
                case "btnPosCode": t.Text = CurrUserLogin.PosCode; t.Name = "POS号"; label.Text = CurrUserLogin.PosCode; break;
                case "btnSalePrice": t.Text = "9.99"; t.Name = "单价"; label.Text = t.Text; break;
                default: break;
            }
            // The RowId in Tag is how PreviewControl_MouseDown finds the item behind a pressed
            // label.
            label.Tag = t.RowId;

            // The item goes into the list first and the label second; dragging can only select an
            // item that the list already holds.
            Save2PosPrintTagSizes(t);
            AddPreviewControl(label);

        }


        /// <summary>
        /// Removes the label and every item with the given name, then closes the attribute panel.
        /// Stored plans may hold the amount and sale-price items under alternative names; those are
        /// removed along with the current names. GetPreviewControlNameByPtName maps the same
        /// alternative names to the same buttons.
        /// </summary>
        private void RemoveExistItem(Control existControls, string delPtName)
        {
            pnlPreview.Controls.Remove(existControls);
            _posPrintTagSizes.RemoveAll(x => x.Name == delPtName);
            if (delPtName == "总价")
            {
                _posPrintTagSizes.RemoveAll(x => x.Name == "金额");
            }
            else if (delPtName == "单价")
            {
                _posPrintTagSizes.RemoveAll(x => x.Name == "售价");
            }
            pnlAttr.Visible = false;
        }
        /// <summary>
        /// Adds the item only when the list holds no item with the same Name, so each item name is
        /// listed once.
        /// </summary>
        private void Save2PosPrintTagSizes(PosPrintTagSize pt)
        {
            var ptexist = _posPrintTagSizes.FirstOrDefault(x => x.Name == pt.Name);
            if (ptexist != null)
            {
                ptexist = JsonUtil.CloneObj(pt);
            }
            else
            {
                _posPrintTagSizes.Add(pt);
            }
        }
        /// <summary>
        /// Gives the label drag handlers and places it on the preview. BringToFront puts it on top,
        /// so an item newly added at (2, 2) is not hidden by older ones.
        /// </summary>
        private void AddPreviewControl(LabelEx control)
        {

            SetDragEvent(control);
            this.pnlPreview.Controls.Add(control);
            control.BringToFront();
        }
        private void SetDragEvent(Control control)
        {
            control.MouseDown += PreviewControl_MouseDown;
            control.MouseMove += PreviewControl_MouseMove;
            control.MouseUp += PreviewControl_MouseUp;
        }
        /// <summary>
        /// Ends the drag and writes the label's final position into the current item. These
        /// LeftDistance and TopDistance values are what SaveConfig stores.
        /// </summary>
        private void PreviewControl_MouseUp(object sender, MouseEventArgs e)
        {
            this._isMouseDown = false;
            if (this._currentPosPrintTagSize != null)
            {
                var now_mouse_location = sender as Control;
                this._currentPosPrintTagSize.LeftDistance = now_mouse_location.Location.X;
                this._currentPosPrintTagSize.TopDistance = now_mouse_location.Location.Y;
            }

        }
        /// <summary>
        /// e.X and e.Y are relative to the label being dragged, so the move is the cursor's offset
        /// from the grab point. Example: grabbed at (5, 3), cursor now at (12, 3), label at (20,
        /// 40): the label moves to (27, 40). The result is kept inside the panel: with a panel 393
        /// wide and a label 100 wide, x is capped at 293.
        /// </summary>
        private void PreviewControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (this._isMouseDown)
            {
                var control = sender as Control;

                var point = control.Location;

                var x = point.X;
                var y = point.Y;
                x = x + (e.X - this._mouseDownPoint.X);
                y = y + (e.Y - this._mouseDownPoint.Y);
                if (x < 0)
                {
                    x = 0;
                }
                if (y < 0)
                {
                    y = 0;
                }

                // If the label is wider than the panel, the cap comes out negative, and the inner
                // check then puts x at 0.
                if (x > this.pnlPreview.Width - control.Width)
                {
                    x = this.pnlPreview.Width - control.Width;

                    //处理溢出bug
                    if (x < 0 || x > pnlPreview.Width) x = 0;
                }

                // The same rule applies vertically: a label taller than the panel is placed at y =
                // 0.
                if (y > this.pnlPreview.Height - control.Height)
                {
                    y = this.pnlPreview.Height - control.Height;

                    //处理溢出bug
                    if (y < 0 || y > pnlPreview.Height) y = 0;
                }
                control.Location = new Point(x, y);
                Console.WriteLine("x:{0} y{1}", x, y);

            }
        }
        /// <summary>
        /// Starts a drag and selects the pressed label. It shows the attribute panel and loads the
        /// item's values into the panel controls, choosing which controls are shown by item type:
        /// image items or text items.
        /// </summary>
        private void PreviewControl_MouseDown(object sender, MouseEventArgs e)
        {
            this._isMouseDown = true;
            this._mouseDownPoint.X = e.X;
            this._mouseDownPoint.Y = e.Y;

            this.pnlAttr.Visible = true;
            var control = sender as Control;
            this._currentSelectedLabelItem = control as LabelEx;
            // Matches the label's Tag against each item's RowId. Both places that create labels
            // set Tag.
            var pt = _posPrintTagSizes.FirstOrDefault(x => x.RowId == control.Tag.ToString());
            if (pt != null)
            {
                // The current item is set before the panel controls are filled. Their change
                // handlers fire during filling and read it, so they write the item's own values
                // back instead of touching the previous item.
                this._currentPosPrintTagSize = pt;
                this.cbxFontSize.SelectedItem = this._currentPosPrintTagSize.FontSize.ToString();
                this.lblAttr.Text = _currentPosPrintTagSize.Name;
                switch (pt.Name)
                {
                    // Image items hide the font, bold and name-prefix controls. Only the scale box
                    // or boxes apply to them.
                    case "条码（图）":
                    case "追溯码":
                        this.lblName.Visible =  false;
                        this.btnLblNameShow.Visible =  false;
                        if (pt.Name == "追溯码")
                        {
                            this.lblScaleX.Text = "宽高：";
                            
                           
                        }
                        else
                        {
                            this.lblScaleX.Text = "宽：";
                        }
                        this.lblScaleX.Visible = true;
                        this.txtScaleX.Visible = true;

                        // Only the barcode image has a separate height. The trace code is square
                        // and uses ScaleX for both sides.
                        this.lblScaleY.Visible = pt.Name == "条码（图）";
                        this.txtScaleY.Visible = pt.Name == "条码（图）";

                        this.lblFontSize.Visible = this.cbxFontSize.Visible = false;
                        this.lblIsBold.Visible = this.switchIsBold.Visible = false;
                        this.txtCustom.Visible = false;
                        break;
                    // Text items use font size and bold. They hide the scale boxes, which affect
                    // only the image items.
                    default:
                        this.lblScaleX.Visible = false;
                        this.txtScaleX.Visible = false;

                        this.lblScaleY.Visible = false;
                        this.txtScaleY.Visible = false;
                        this.lblFontSize.Visible = this.cbxFontSize.Visible = true;
                        this.lblIsBold.Visible = this.switchIsBold.Visible = true;

                        this.switchIsBold.Checked = pt.IsBold;

                        // Custom-text items edit their text directly and never show the
                        // name-prefix switch. The warning shows right away when the text is blank.
                        if (pt.Name.Contains("自定义文本"))
                        {
                            this.lblName.Visible = false;
                            this.btnLblNameShow.Visible = false;
                            // Assigning the text fires TxtCustom_TextBoxExChanged, which writes
                            // the same text back into the item and the label.
                            this.txtCustom.Text = this._currentPosPrintTagSize.Text;
                            this.txtCustom.Visible = true;
                            if (string.IsNullOrWhiteSpace(txtCustom.Text))
                            {
                                this.lblCustomTextEmptyTip.Visible = true;
                            }else
                            {
                                lblCustomTextEmptyTip.Visible = false;
                            }
                        }
                        else
                        {
                            // The switch is set only when it differs, because its CheckedChanged
                            // handler would otherwise write to the item and redraw the label for
                            // nothing.
                            if (btnLblNameShow.Checked != pt.IsLblNameShow)
                            {
                                btnLblNameShow.Checked = pt.IsLblNameShow;
                            }
                            this.lblName.Visible = true;
                            this.btnLblNameShow.Visible = true;
                            this.txtCustom.Visible = false;
                        }
                        break;
                }

                // Both scale boxes are filled for every item type. Their handlers redraw only when
                // the value differs from the item's current one, so selecting an item does not
                // regenerate its image.
                this.txtScaleX.Text = this._currentPosPrintTagSize.ScaleX.ToString();
                this.txtScaleY.Text = this._currentPosPrintTagSize.ScaleY.ToString();
            }
        }
        /// <summary>
        /// Asks for confirmation before leaving. Leaving closes with DialogResult.Cancel and saves
        /// nothing.
        /// </summary>
        private void ReturnClick(object sender, EventArgs e)
        {
            FrmNewConfirmDialog frmc = new FrmNewConfirmDialog(true, true, false);
            frmc.SetInit("您确认退出标签修改？", "提示", "确定", "取消", true, false, false, false, 10);
            if (frmc.ShowDialog(this) == DialogResult.OK)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        /// <summary>
        /// Closes with DialogResult.OK only after SaveConfig succeeds. A failed check keeps the
        /// form open.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (SaveConfig())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>
        /// Checks the inputs in a fixed order and stops at the first failure with a message.
        /// Several checks also put a default value into the offending field, so the next save
        /// attempt can pass. After the checks it copies the form values into the plan, adds it to
        /// or updates it in the in-memory plan list, and persists the plan, its tags and the whole
        /// config.
        /// </summary>
        bool SaveConfig()
        {
            if (string.IsNullOrWhiteSpace(lableControlView1.metroTextBox2.Text))
            {
                WindowsControl.ShowTextWindows(this, "请输入方案名称");
                return false;
            }
            if (_posPrintTagSizes == null || _posPrintTagSizes.Count == 0)
            {
                WindowsControl.ShowTextWindows(this, "请至少选择1个打印项");
                return false;
            }
            // Obj2Int(1) turns unparsable text into 1, so only a parsed number above 10 blocks the
            // save.
            if (!string.IsNullOrEmpty(this.lableControlView1.metroTextBox1.Text))
            {
                if (this.lableControlView1.metroTextBox1.Text.Obj2Int(1) > 10)
                {
                    WindowsControl.ShowTextWindows(this, "总列数不可大于10");
                    return false;
                }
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

            // An empty column count is filled with 1, but the save still stops so the user can
            // review the value and save again.
            if (string.IsNullOrWhiteSpace(lableControlView1.metroTextBox1.Text))
            {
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
            // The page row and column checks apply only in custom mode. Obj2Int(0) turns
            // non-numeric text into 0, which fails the "at least 1" test.
            if (btnIsCutomizeRowAndColumns.Checked)
            {
                if (string.IsNullOrEmpty(this.txtPageRow.Text) || this.txtPageRow.Text.Obj2Int(0) < 1)
                {
                    WindowsControl.ShowTextWindows(this, "请输入自定义行，默认为1");
                    this.txtPageRow.Text = "1";
                    return false;
                }
            }
            if (btnIsCutomizeRowAndColumns.Checked)
            {
                if (string.IsNullOrEmpty(this.txtRowClearance.Text))
                {
                    WindowsControl.ShowTextWindows(this, "请输入自定义行间隙，默认为0");

                    this.txtRowClearance.Text = "0";
                    return false;
                }

            }
            if (btnIsCutomizeRowAndColumns.Checked)
            {
                if (string.IsNullOrEmpty(this.txtPageColumn.Text) || this.txtPageColumn.Text.Obj2Int(0) < 1)
                {
                    WindowsControl.ShowTextWindows(this, "请输入自定义列，默认为1");
                    this.txtPageColumn.Text = "1";
                    return false;
                }
            }
            if (btnIsCutomizeRowAndColumns.Checked)
            {
                if (string.IsNullOrEmpty(this.txtColumnClearance.Text))
                {
                    WindowsControl.ShowTextWindows(this, "请输入自定义列间隙，默认为0");
                    this.txtColumnClearance.Text = "0";
                    return false;
                }
            }
            // Custom-text items with blank text are dropped from the list before saving, and the
            // user is told when any were dropped. Example: 5 items, one of them a blank custom
            // text: 4 are saved and the dialog appears.
            int count = _posPrintTagSizes.Count();
            _posPrintTagSizes = _posPrintTagSizes.FindAll(item => (!(item.Name.Contains("自定义文本"))) || (!(string.IsNullOrWhiteSpace(item.Text))));
            if (count != _posPrintTagSizes.Count)
            {
                FrmHelper.ShowOkDialog(this, "模板中自定义文本为空的选项将不被保存", false);
            }
            // The kilogram flag is written as false on every save. The weighed-goods unit choice
            // is carried by the unit index stored just after it.
            _posPrintPlan.ExtraProperties = _posPrintPlan.ExtraProperties.AddOrUpdateExtraPropertyValue(__enableKGConvert, false);

            int unitIndex = this.cbxUnit.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected; that case is stored as 0, the first
            // unit option.
            unitIndex = unitIndex < 0 ? 0 : unitIndex;
            _posPrintPlan.ExtraProperties = _posPrintPlan.ExtraProperties.AddOrUpdateExtraPropertyValue(__UnitSet, unitIndex);
            _posPrintPlan.planname = lableControlView1.metroTextBox2.Text;
            // Unparsable size text falls back to 30 mm high and 40 mm wide, the same defaults a
            // new plan starts with.
            _posPrintPlan.lableHeight = lableControlView1.labelHeightM.Text.Obj2Int(30);
            _posPrintPlan.lableWidth = lableControlView1.labelWidthM.Text.Obj2Int(40);
            _posPrintPlan.columnCount = lableControlView1.metroTextBox1.Text.Obj2Int(1);
            _posPrintPlan.columnDiatance = lableControlView1.metroTextBox3.Text.Obj2Int(0);
            _posPrintPlan.leftmargin = lableControlView1.txtMarginLeft.Text.Obj2Int(0);
            _posPrintPlan.IsCustomizeRowAndColumn = this.btnIsCutomizeRowAndColumns.Checked;
            // Page rows, columns and gaps are stored even when custom mode is off.
            _posPrintPlan.PageColumn = this.txtPageColumn.Text.Obj2Int(0);
            _posPrintPlan.PageColumnDistance = this.txtColumnClearance.Text.Obj2Int(0);
            _posPrintPlan.PageRow = this.txtPageRow.Text.Obj2Int(0);
            _posPrintPlan.PageRowDistance = this.txtRowClearance.Text.Obj2Int(0);

            _posPrintPlan.plantype = 3;
            // A new plan is rejected if any plan in memory already has the same name. Otherwise it
            // is added to the list and becomes the prepack print plan.
            if (_isNew)
            {
                var existPlan = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(p => p.planname == _posPrintPlan.planname).FirstOrDefault();
                if (existPlan != null)
                {
                    WindowsControl.ShowTextWindows(this, "方案名称不允许重复，请重新录入");
                    return false;
                }
                CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.Add(_posPrintPlan);

                CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrepackPrintPlanName = _posPrintPlan.planname;
            }
            else
            {
                // An existing plan is found by localid, and the form's values are copied onto that
                // list entry field by field. GetValueOrDefault supplies 30, 40 or 1 where those
                // fields are empty.
                var pp = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FirstOrDefault(c => c.localid == _posPrintPlan.localid);
                if (pp != null)
                {
                    pp.bottomblank = _posPrintPlan.bottomblank;
                    pp.iscancle = _posPrintPlan.iscancle;
                    pp.IsPrintOtherOrder = _posPrintPlan.IsPrintOtherOrder;
                    pp.lableHeight = _posPrintPlan.lableHeight.GetValueOrDefault(30);
                    pp.lableWidth = _posPrintPlan.lableWidth.GetValueOrDefault(40);
                    pp.leftmargin = _posPrintPlan.leftmargin.GetValueOrDefault();
                    pp.papertype = _posPrintPlan.papertype.GetValueOrDefault();
                    pp.printcount = _posPrintPlan.printcount.GetValueOrDefault(1);
                    pp.plantype = _posPrintPlan.plantype.GetValueOrDefault();
                    pp.posprintid = _posPrintPlan.posprintid;
                    pp.printid = _posPrintPlan.printid.GetValueOrDefault();
                    pp.printtype = _posPrintPlan.printtype.GetValueOrDefault();
                    pp.columnCount = _posPrintPlan.columnCount.GetValueOrDefault(1);
                    pp.columnDiatance = _posPrintPlan.columnDiatance.GetValueOrDefault();
                    pp.leftmargin = _posPrintPlan.leftmargin.GetValueOrDefault();
                    pp.ExtraProperties = _posPrintPlan.ExtraProperties;
                    pp.IsCustomizeRowAndColumn = _posPrintPlan.IsCustomizeRowAndColumn;
                    pp.PageColumn = _posPrintPlan.PageColumn;
                    pp.PageColumnDistance = _posPrintPlan.PageColumnDistance;
                    pp.PageRow = _posPrintPlan.PageRow;
                    pp.PageRowDistance = _posPrintPlan.PageRowDistance;
                }
            }
            // Saves the plan, then its tags keyed by the plan, then serializes the whole in-memory
            // POS config to the printconfig file, using the given date format.
            _posConfigBc.UpdatePosPrintPlan(_posPrintPlan);
            _posConfigBc.SaveTagConfig(_posPrintTagSizes, _posPrintPlan);
            var jsonConfig = JsonUtil.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig, "yyyy-MM-dd HH:mm:ss");
            _posConfigBc.SavePosConfig(jsonConfig, "printconfig.pos");
            return true;
        }

        /// <summary>
        /// Sets up one preview label from an item: name, size or text, and position. It serves both
        /// the full rebuild and the scale-box edits. Because it also resets Left and Top from the
        /// item, a redraw puts the label back at the position last saved by MouseUp.
        /// </summary>
        private LabelEx RefreshPreview(LabelEx label, PosPrintTagSize posPrintTagSize)
        {
            if (posPrintTagSize.IsBargraph)
            {
                label.AutoSize = false;
                label.Name = PosPrintPub.GetPreviewControlName(btnBarCodeImg.Name);
                label.Size = PosPrintPub.GetBarCodeSize(posPrintTagSize.ScaleX, posPrintTagSize.ScaleY);
                // The old barcode picture is disposed before the new one replaces it. Scale edits
                // call this on the same label again and again.
                if (label.BackgroundImage != null)
                {
                    label.BackgroundImage.Dispose();
                }
                Image showMessage = null;
                PosCreateTagImage.GetBarcode(label.Height, label.Width, 10, TYPE.CODE128, "6936983800013", out showMessage);
                label.BackgroundImage = showMessage;
                label.BackgroundImageLayout = ImageLayout.Stretch;
            }
            else if (posPrintTagSize.Name == "追溯码")
            {
                label.AutoSize = false;
                label.Name = PosPrintPub.GetPreviewControlName(btnTraceCode.Name);
                label.Width = label.Height = PosPrintPub.GetQRWidth(posPrintTagSize.ScaleX);
                label.BackgroundImage = PosPrintBitmap.CreateCode_Simple("123456", 4, 2);
            }
            else
            {
                // The name is derived from the item name, so btnSelect_Click can later find this
                // label and toggle the item off.
                label.Name = GetPreviewControlNameByPtName(posPrintTagSize.Name);
                string text = posPrintTagSize.Text;
                if (posPrintTagSize.IsLblNameShow)
                {
                    text = posPrintTagSize.Name + ":" + posPrintTagSize.Text;
                }
                label.Text = text;
            }
            label.Left = posPrintTagSize.LeftDistance;
            label.Top = posPrintTagSize.TopDistance;

            return label;
        }

        /// <summary>
        /// Rebuilds the whole preview from _posPrintTagSizes. Existing labels are disposed and
        /// removed, then one label per item is created with that item's font size and bold style,
        /// configured, made draggable and added.
        /// </summary>
        private void RefreshPreview()
        {
            var tempPosPrintTags = _posPrintTagSizes;
            foreach (Control c in pnlPreview.Controls)
            {
                c.Dispose();
            }
            pnlPreview.Controls.Clear();
            if (tempPosPrintTags != null && tempPosPrintTags.Count > 0)
            {
                foreach (var pt in tempPosPrintTags)
                {
                    //设计器控件
                    var label = new LabelEx()
                    {
                        IsThemeTxt = false,
                        AutoSize = true,
                        LabelFont = new Font("微软雅黑", pt.FontSize,
                            pt.IsBold ? FontStyle.Bold : FontStyle.Regular),
                        LabelType = LabelType.Label_2,
                        ThemeColor = belbebex.pos.ui.themes.ThemeHelper.Str2ThemeColorEnum(themeInfo.ThemeColor),
                        Tag = pt.RowId,
                        BackColor = Color.FromArgb(10, Color.Black)
                    };
                    label = RefreshPreview(label, pt);
                    SetDragEvent(label);
                    this.pnlPreview.Controls.Add(label);

                }
            }
        }

        /// <summary>
        /// Maps an item name to its preview label name through the matching bottom button.
        /// Alternative names for the amount and sale-price items map to the same buttons, and an
        /// unknown name yields "btn".
        /// </summary>
        private string GetPreviewControlNameByPtName(string ptName)
        {
            switch (ptName)
            {
                case "商品名称":
                    return PosPrintPub.GetPreviewControlName(btnGoodsName.Name);
                case "条码（数字）":
                    return PosPrintPub.GetPreviewControlName(btnBarCodeText.Name);
                case "条码（图）":
                    return PosPrintPub.GetPreviewControlName(btnBarCodeImg.Name);
                case "规格":
                    return PosPrintPub.GetPreviewControlName(btnSpecification.Name);
                case "编码":
                    return PosPrintPub.GetPreviewControlName(btnGoodsCode.Name);
                case "会员价":
                    return PosPrintPub.GetPreviewControlName(btnVipPrice.Name);
                case "单位":
                    return PosPrintPub.GetPreviewControlName(btnUnit.Name);
                case "总价":
                case "金额":
                    return PosPrintPub.GetPreviewControlName(btnAmount.Name);
                case "数量":
                    return PosPrintPub.GetPreviewControlName(btnQuantity.Name);
                case "店名":
                    return PosPrintPub.GetPreviewControlName(btnBranchName.Name);
                case "产地":
                    return PosPrintPub.GetPreviewControlName(btnComeFrom.Name);
                case "追溯码":
                    return PosPrintPub.GetPreviewControlName(btnTraceCode.Name);
                case "日期":
                    return PosPrintPub.GetPreviewControlName(btnDate.Name);
                case "保质期":
                    return PosPrintPub.GetPreviewControlName(btnValidity.Name);
                case "POS号":
                    return PosPrintPub.GetPreviewControlName(btnPosCode.Name);
                case "单价":
                case "售价":
                    return PosPrintPub.GetPreviewControlName(btnSalePrice.Name);
                case "自定义文本1":
                    return PosPrintPub.GetPreviewControlName(btnCustom1.Name);
                case "自定义文本2":
                    return PosPrintPub.GetPreviewControlName(btnCustom2.Name);
                case "自定义文本3":
                    return PosPrintPub.GetPreviewControlName(btnCustom3.Name);
                case "自定义文本4":
                    return PosPrintPub.GetPreviewControlName(btnCustom4.Name);
                default:
                    return "btn";
            };
        }
        /// <summary>
        /// Same mapping as GetPreviewControlNameByPtName, but it returns the bottom button's own
        /// name. SetCheckedWaitingBtn uses it.
        /// </summary>
        public string GetWaitControlNameByPtName(string ptName)
        {
            switch (ptName)
            {
                case "商品名称":
                    return btnGoodsName.Name;
                case "条码（数字）":
                    return btnBarCodeText.Name;
                case "条码（图）":
                    return btnBarCodeImg.Name;
                case "规格":
                    return btnSpecification.Name;
                case "编码":
                    return btnGoodsCode.Name;
                case "会员价":
                    return btnVipPrice.Name;
                case "单位":
                    return btnUnit.Name;
                case "总价":
                case "金额":
                    return btnAmount.Name;
                case "数量":
                    return btnQuantity.Name;
                case "店名":
                    return btnBranchName.Name;
                case "产地":
                    return btnComeFrom.Name;
                case "追溯码":
                    return btnTraceCode.Name;
                case "日期":
                    return btnDate.Name;
                case "保质期":
                    return btnValidity.Name;
                case "POS号":
                    return btnPosCode.Name;
                case "单价":
                case "售价":
                    return btnSalePrice.Name;
                case "自定义文本1":
                    return btnCustom1.Name;
                case "自定义文本2":
                    return btnCustom2.Name;
                case "自定义文本3":
                    return btnCustom3.Name;
                case "自定义文本4":
                    return btnCustom4.Name;
                default:
                    return "btn";
            };
        }
        /// <summary>
        /// Only a positive whole number without a leading zero resizes the preview. Example: "40"
        /// sets the width to MillimetersToPixelsWidth(40). Input such as "0", "", "04" or "4a"
        /// leaves the current width in place.
        /// </summary>
        private void labelWidthM_TextChanged(object sender, EventArgs e)
        {
            if (Regex.IsMatch(lableControlView1.labelWidthM.Text, @"^[1-9]\d*$"))
            {
                int m = lableControlView1.labelWidthM.Text.Obj2Int(0);
                pnlPreview.Width = DataConvert.MillimetersToPixelsWidth(m);
            }
        }

        /// <summary>
        /// Same rule for the height, converted with MillimetersToPixelsHeight.
        /// </summary>
        private void labelHeightM_TextChanged(object sender, EventArgs e)
        {
            if (Regex.IsMatch(lableControlView1.labelHeightM.Text, @"^[1-9]\d*$"))
            {
                int m = lableControlView1.labelHeightM.Text.Obj2Int(0);
                pnlPreview.Height = DataConvert.MillimetersToPixelsHeight(m);
            }
        }
        /// <summary>
        /// Adds the Win32 composited extended window style, under which the window and its children
        /// are painted together, double-buffered. This matters here because labels are redrawn
        /// often while being dragged.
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
        /// Whenever the attribute panel is hidden, the custom-text warning is hidden with it, so
        /// the warning never shows without its panel.
        /// </summary>
        private void pnlAttr_VisibleChanged(object sender, EventArgs e)
        {
            var visble = (sender as Panel).Visible;
            if (!visble)
            {
                this.lblCustomTextEmptyTip.Visible = false;
            }
        }

        /// <summary>
        /// Stores the chosen font size in the current item and applies it to its label. It also
        /// fires when MouseDown fills the combo box, and then writes back the item's own size.
        /// </summary>
        private void cbxFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (int.TryParse(this.cbxFontSize.SelectedItem.ToString(), out int fs))
            {
                this._currentPosPrintTagSize.FontSize = fs;
                this._currentSelectedLabelItem.FontSize = fs;
            }
        }

        /// <summary>
        /// Copies the bold switch into the current item and its label, checking each one for null
        /// on its own.
        /// </summary>
        private void switchIsBold_CheckedChanged(object sender, EventArgs e)
        {
            if (this._currentPosPrintTagSize != null)
            {
                this._currentPosPrintTagSize.IsBold = this.switchIsBold.Checked;
            }
            if (this._currentSelectedLabelItem != null)
            {
                this._currentSelectedLabelItem.IsBold = this.switchIsBold.Checked;
            }
        }

        /// <summary>
        /// A new width is stored and the label redrawn only when the value really changes. This
        /// stops repeated events for the same value from regenerating the barcode image.
        /// </summary>
        private void txtScaleX_TextBoxExChanged(object sender, EventArgs e)
        {
            if (this._currentPosPrintTagSize != null && int.TryParse(this.txtScaleX.Text, out int width))
            {
                if (this._currentPosPrintTagSize.ScaleX != width)
                {
                    this._currentPosPrintTagSize.ScaleX = width;
                    RefreshPreview(this._currentSelectedLabelItem, this._currentPosPrintTagSize);
                }

            }
        }

        /// <summary>
        /// Height counterpart of the width handler. It affects only the barcode image, the one item
        /// whose height box is shown.
        /// </summary>
        private void txtScaleY_TextBoxExChanged(object sender, EventArgs e)
        {
            if (this._currentPosPrintTagSize != null && int.TryParse(this.txtScaleY.Text, out int height))
            {
                if (this._currentPosPrintTagSize.ScaleY != height)
                {
                    this._currentPosPrintTagSize.ScaleY = height;
                    RefreshPreview(this._currentSelectedLabelItem, this._currentPosPrintTagSize);
                }
            }
        }

        /// <summary>
        /// Writes the switch state into the plan's ExtraProperties as soon as it changes.
        /// SaveConfig later overwrites this key with false.
        /// </summary>
        private void btnEnableKGConvert_CheckedChanged(object sender, EventArgs e)
        {
            var btn = sender as BtnSwitchNew;
            if (btn != null)
            {
                _posPrintPlan.ExtraProperties = _posPrintPlan.ExtraProperties.AddOrUpdateExtraPropertyValue(__enableKGConvert, btn.Checked);
            }
        }
        /// <summary>
        /// Key in ExtraProperties under which SaveConfig stores the selected unit index and SetInit
        /// reads it back.
        /// </summary>
        private static readonly string __UnitSet = "UnitSet";

        /// <summary>
        /// Custom rows and columns on: shows the page fields, resets the column count to 1 and
        /// locks it. Off: hides the page fields and unlocks the column count, leaving its value as
        /// it is.
        /// </summary>
        private void btnIsCutomizeRowAndColumns_CheckedChanged(object sender, EventArgs e)
        {
            if (btnIsCutomizeRowAndColumns.Checked)
            {
                this.metroLabel3.Visible  = true ;
                this.metroLabel5.Visible  = true ;
                this.labelEx5.Visible  = true ;
                this.labelEx6.Visible  = true ;
                this.txtPageRow.Visible  = true ;
                this.txtPageColumn.Visible  = true ;
                this.txtRowClearance.Visible  = true ;
                this.txtColumnClearance.Visible  = true ;
                this.lableControlView1.metroTextBox1.Text = "1";
                this.lableControlView1.metroTextBox1.ReadOnly  = true ;
            }
            else
            {
                this.metroLabel3.Visible = false;
                this.metroLabel5.Visible = false;
                this.labelEx5.Visible = false;
                this.labelEx6.Visible = false;
                this.txtPageRow.Visible = false;
                this.txtPageColumn.Visible = false;
                this.txtRowClearance.Visible = false;
                this.txtColumnClearance.Visible = false;
                this.lableControlView1.metroTextBox1.ReadOnly  = false ;
            }
        }

        /// <summary>
        /// The plan is read from Tag here rather than in the constructor, so a caller can set Tag
        /// after creating the form but before showing it.
        /// </summary>
        private void NewFrmBarCodeOnPaint_Load(object sender, EventArgs e)
        {
            SetInit();
        }

        /// <summary>
        /// Disposes the preview labels, which are created at run time, then the designer's
        /// component container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Control c in pnlPreview.Controls)
                {
                    c.Dispose();
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
