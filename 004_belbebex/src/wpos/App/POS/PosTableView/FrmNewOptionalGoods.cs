/*
 * A dialog that lists goods in pages of five rows and lets the cashier pick quantities before
 * adding them to the cart. The caller gets the form from GetInstance and calls SetInit before
 * showing it, because Load builds the first page from the list and page count that SetInit stores.
 * Each row is rebuilt when the page changes, so picks live in goodTemps across pages and are
 * restored into each new row. OK turns goodTemps into a GoodTemp-to-count dictionary in Tag and
 * closes with DialogResult.OK.
 */
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.pos.@extension;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosTableView
{
    public partial class FrmNewOptionalGoods : BaseCornerForm
    {
        /// <summary>
        /// Replaced in OnLoad by the per-form dialog theme; a null or default theme selects the
        /// dark fallback colors in SetTheme and the hover handlers.
        /// </summary>
        private SampleBtnDialogTheme themeInfo;
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewOptionalGoods));
        /// <summary>
        /// 桌台名称超出此长度时末尾显示*
        /// </summary>
        private int FontCount = 9;

        public OrderingGoods _orderingGoods = new OrderingGoods();
        /// <summary>
        /// Goods offered by this dialog, set by SetInit; the GoodTemp half of each pair is the
        /// source for each row and for the OK result.
        /// </summary>
        private List<KeyValuePair<OrderingGoods, GoodTemp>> _orderingGoodsList;

        /// <summary>
        /// Picks that outlive page changes: one entry per picked non-package good with its
        /// quantity, or one entry per added unit of a package.
        /// </summary>
        List<GoodTemp> goodTemps = new List<GoodTemp>();
        /// <summary>
        /// Highlight colors for rows with a quantity above zero, and the plain colors they return
        /// to; SetTheme overrides some of them.
        /// </summary>
        private Color _addCountRectColor = Color.FromArgb(56, 206, 203);
        private Color _addCountBackColor = Color.FromArgb(36, 99, 102);
        private Color _defaultRectColor = Color.FromArgb(83, 98, 117);
        private Color _defaultBackColor = Color.Transparent;
        private int _tableId;
        /// <summary>
        /// Paging state: total items, page count, 1-based current page, rows per page, and the
        /// index of the next item InitBodyData will show.
        /// </summary>
        private int body_nMax;
        private int body_pageCount;
        private int body_pageCurrent = 1;
        private int body_pageSize = 5;
        private int body_nCurrent = 0;
        /// <summary>
        /// Shared instance handed out by GetInstance.
        /// </summary>
        private static FrmNewOptionalGoods _instance;
        /// <summary>
        /// Pager images for normal and hover states, swapped to the light set by SetTheme for
        /// non-default themes.
        /// </summary>
        private Image _btnUpBackImage = Properties.Resources.暗_上一页;
        private Image _btnUpSelectBackImage = Properties.Resources.暗_上一页_鼠标悬停;
        private Image _btnDownBackImage = Properties.Resources.暗_下一页;
        private Image _btnDownSelectBackImage = Properties.Resources.暗_下一页_鼠标悬停;

        private PosConfigBC _posConfigBc = new PosConfigBC();

        /// <summary>
        /// Creates a new form only when none exists or the previous one was disposed; otherwise the
        /// same form is reused, so SetInit must reset its state.
        /// </summary>
        public static FrmNewOptionalGoods GetInstance()
        {
            if (_instance == null || _instance.IsDisposed)
            {
                 _instance= new FrmNewOptionalGoods();
            }
            return _instance;

        }

        public FrmNewOptionalGoods()
        {
            InitializeComponent();
            // Makes access to the controls from a thread other than the one that created them
            // throw.
            Control.CheckForIllegalCrossThreadCalls = true;
            // Dragging the title label moves the whole borderless form.
            moveFormLabel1.MoveLoactionEvent += p => this.Location = p;
            this.BackColor = Color.FromArgb(35, 41, 57);
            themeInfo = ThemeHelper.GetSampleBtnDialogTheme(Theme.CurrentTheme);
        }
        /// <summary>
        /// SetTheme runs before base.OnLoad because base.OnLoad raises Load, whose handler builds
        /// the rows and compares their colors against the theme colors set here.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            //弹窗专用主题
            themeInfo = Theme.SampleBtnDialogThemeInfoOf(this);

            SetTheme();
            base.OnLoad(e);
            this.OnResize(e);
        }

        /// <summary>
        /// 设置主题
        /// </summary>
        private void SetTheme()
        {
            // Non-default themes use their own background and the light pager images, with blue
            // row highlighting.
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                this.BackgroundImage = themeInfo.BackImg;
                this.BackColor = themeInfo.BackColor;
                pBody.BackColor = themeInfo.ContentBackColor;
                _defaultRectColor = Color.FromArgb(209, 210, 213);
                _addCountRectColor = Color.FromArgb(24, 144, 255);
                _addCountBackColor = Color.FromArgb(241, 248, 255);
                _btnUpBackImage = Properties.Resources.上一页;
                _btnUpSelectBackImage = Properties.Resources.上一页_鼠标悬停;
                _btnDownBackImage = Properties.Resources.下一页;
                _btnDownSelectBackImage = Properties.Resources.下一页_鼠标悬停;
                btn_Up.BackgroundImage = _btnUpBackImage;
                btn_Down.BackgroundImage = _btnDownBackImage;
            }
            else
            {
                this.BackColor = Color.FromArgb(93, 109, 128);
                pBody.BackColor = Color.FromArgb(47, 57, 70);
                // In the default theme the plain row color matches the panel background, so
                // SelectOptionalGoods can tell plain rows from highlighted ones.
                _defaultBackColor = Color.FromArgb(47, 57, 70);
            }
            // The white theme option overrides the panel background whichever branch ran above.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
            {
                pBody.BackColor = Color.White;
            }
        }


        /// <summary>
        /// Stores the goods and table, clears earlier picks and resets paging to the first page.
        /// </summary>
        public void SetInit(List<KeyValuePair<OrderingGoods, GoodTemp>> orderingGoods, int tableId)
        {
            _orderingGoodsList = orderingGoods;
            _tableId = tableId;
            goodTemps = new List<GoodTemp>();
            body_nMax = _orderingGoodsList.Count;
            // Page count is the count divided by five, rounded up; for 12 goods 12/5 gives 2 and
            // the remainder 2 adds one, so 3 pages.
            body_pageCount = body_nMax / body_pageSize;

            if (body_nMax % body_pageSize > 0)
            {
                body_pageCount += 1;
            }

            body_pageCurrent = 1;
            body_nCurrent = 0;
        }

        private void FrmNewOptionalGoods_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode== Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Hover and leave swap the OK button image between the theme's images and the built-in
        /// ones.
        /// </summary>
        private void Btn_OKMouseMove(object sender, EventArgs e)
        {
            var btn = sender as ImageButton;
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                btn.BackgroundImage = themeInfo.ImgOk_Move;
            }
            else
            {
                btn.BackgroundImage = Properties.Resources.新版确定按钮点击;
            }
        }

        private void Btn_OKMouseLeave(object sender, EventArgs e)
        {
            var btn = sender as ImageButton;
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                btn.BackgroundImage = themeInfo.ImgOk;
            }
            else
            {
                btn.BackgroundImage = Properties.Resources.新版确定按钮默认;
            }
        }
        /// <summary>
        /// Adds the composited extended style (0x2000000), so Windows paints the form and its
        /// children double-buffered, which reduces flicker when rows are rebuilt.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                param.ExStyle |= 0x2000000;
                return param;
            }
        }

        /// <summary>
        /// The pager buttons appear only when there is more than one page; the count badge stays
        /// hidden until something is picked.
        /// </summary>
        private void FrmNewOptionalGoods_Load(object sender, EventArgs e)
        {
            if (body_pageCount > 1)
            {
                btn_Up.Visible = true;
                btn_Down.Visible = true;
            }
            else
            {
                btn_Up.Visible = false;
                btn_Down.Visible = false;
            }
            btnSubscript.Visible = false;
            InitBodyData();
        }

        private void InitBodyData()
        {

            // Removes every row, the designer's five placeholders included, before the current
            // page is built from data.
            foreach (var controlItem in pBody.Controls.OfType<OptionalGoods>()
                .Select(c => c).ToList())
            {
                pBody.Controls.Remove(controlItem);
            }

            var nMin = 0;
            var nMax = 0;
            var _od = new List<KeyValuePair<OrderingGoods, GoodTemp>>();
            // The last page ends at the total count and other pages at five times the page number;
            // with 12 goods, page 3 shows items 10 and 11.
            if (body_pageCurrent == body_pageCount)
            {
                nMax = body_nMax;
            }
            else
            {
                nMax = body_pageSize * body_pageCurrent;
            }
            nMin = body_nCurrent;
            // With no goods the page count is 0, so the range above would still end at 5;
            // returning here avoids reading past the empty list.
            if (_orderingGoodsList.Count == 0)
            {
                return;
            }
            for (var i = nMin; i < nMax; i++)
            {
                _od.Add(_orderingGoodsList[i]);
                // body_nCurrent ends just past the shown page, which is why the pager handlers set
                // it again before each rebuild.
                body_nCurrent += 1;
            }
            string buf = string.Empty;
            // A missing table makes the Name access throw, caught as length 0, and the else branch
            // then yields an empty string.
            PosTableControl tableControl = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.Id == _tableId).FirstOrDefault();
            int length;
            try
            {
                length = tableControl.Name.Trim().Length;
            }
            catch (Exception)
            {
                length = 0;
            }
            // Long names keep their last FontCount characters with "*" appended.
            if (length > FontCount)
            {
                buf = tableControl.Name.Substring(length - FontCount, FontCount) + "*";
            }
            else
            {
                buf = tableControl != null ? tableControl.Name : string.Empty;
            }
            for (int j = 0; j < _od.Count(); j++)
            {
                var num = 0;
                var goodTemp = _od[j].Value;
                // A sold-out good with a positive limit caps the row's quantity at that limit.
                if (goodTemp.IsGuqing && goodTemp.GuqingNum > 0)
                {
                    num = goodTemp.GuqingNum.Obj2Int();
                }
                var unitname = _od[j].Key.goodsUnitName;
                // A unit found by the good's unit id replaces the unit name from the ordering
                // item.
                var tempUnit = _posConfigBc.GetGoodsUnitById(goodTemp.GoodsUnitid);
                if (tempUnit != null)
                {
                   unitname = tempUnit.goodsunitname;
                }
                // Rows are 77 pixels high with 10 pixels between them, so the fifth row (j = 4)
                // sits at 10 + 4 × 87 = 358, as in the designer layout.
                OptionalGoods optionalGoods = new OptionalGoods
                {
                    lblGoodsName = { Text = _od[j].Key.goodsName },
                    lblUnitPrice = { Text = goodTemp.SalePrice.ToString("0.##") + "/" + unitname },
                    Top = 10 + j * (77 + 10),
                    Left = 20
                };
                optionalGoods.ucQuantityAddSub1.txt.TxtType = TxtInputType.Integer;
                if (num > 0)
                {
                    optionalGoods.ucQuantityAddSub1.MaxValue = (decimal)num;
                }
                else
                {
                    // Without a limit the cap is a large fixed value derived from 9999 plus one.
                    optionalGoods.ucQuantityAddSub1.MaxValue = (decimal)(DataExtensions.Obj2Int(9999m, 0) + 1);
                }
                // Restores the quantity picked earlier for this good, summing package entries, so
                // returning to a page shows and highlights earlier picks.
                var inputValue = goodTemps.FindAll(x => x.Id == goodTemp.Id).Sum(x => x.Quantity);
                optionalGoods.ucQuantityAddSub1.InputValue = inputValue;
                if (inputValue > 0)
                {
                    optionalGoods.ucQuantityAddSub1.SelectTxt = true;
                    SelectOptionalGoods(optionalGoods);
                }
                // The handlers find the good through this copy, not through the shared list.
                optionalGoods.Tag = _od[j].Value.DeepCopy();
                // Package quantities can only change through the add and remove buttons, which
                // take their own path in the handlers.
                if (goodTemp.IsPackage)
                {
                    optionalGoods.ucQuantityAddSub1.txtEnabled = false;
                }
                optionalGoods.ucQuantityAddSub1.AddValue += new EventHandler(this.UcQuantityAddSub1_AddValue);
                optionalGoods.ucQuantityAddSub1.SubValue += new EventHandler(this.UcQuantityAddSub1_SubValue);
                optionalGoods.ucQuantityAddSub1.ValueChanged += new EventHandler(UcQuantityAddSub1_ValueChanged);

                // Adds the row through Invoke so the change runs on the thread that owns the
                // panel.
                pBody.Invoke(new MethodInvoker(() =>
                   {
                       pBody.SuspendLayout();
                       this.pBody.Controls.Add(optionalGoods);
                       pBody.ResumeLayout();
                   }));
            }
        }
        /// <summary>
        /// For non-package goods, replaces any earlier entry for the good with one copy carrying
        /// the new quantity, or drops it when the quantity is 0; every change also updates the row
        /// highlight and the badge.
        /// </summary>
        private void UcQuantityAddSub1_ValueChanged(object sender, EventArgs e)
        {
            // The sender must sit exactly four parents below its row; otherwise the cast gives
            // null and nothing happens.
            var currOptionalGoods = (sender as TextBoxEx).Parent.Parent.Parent.Parent as OptionalGoods;
            if (currOptionalGoods != null)
            {
                SelectOptionalGoods(currOptionalGoods);
                var currOptionalGoodsTag = currOptionalGoods.Tag as GoodTemp;
                if (currOptionalGoodsTag != null && !currOptionalGoodsTag.IsPackage)
                {
                    var currGoods = currOptionalGoodsTag.DeepCopy();
                    goodTemps.RemoveAll(x => x.Id == currGoods.Id);
                    if (currOptionalGoods.ucQuantityAddSub1.InputValue > 0)
                    {
                        currGoods.Quantity = currOptionalGoods.ucQuantityAddSub1.InputValue;
                        goodTemps.Add(currGoods);
                    }
                }
                UpdataSubscript();
            }
        }
        /// <summary>
        /// The badge counts distinct goods, not units: two entries of one package plus one other
        /// good show 2.
        /// </summary>
        private void UpdataSubscript()
        {
            if (goodTemps.Select(x => x.Id).Distinct().Count() > 0)
            {
                btnSubscript.Visible = true;
                btnSubscript.Text = goodTemps.Select(x => x.Id).Distinct().Count().ToString();
            }
            else
            {
                btnSubscript.Visible = false;
            }
        }

        /// <summary>
        /// Switches colors only on a real change, from plain to highlighted when the quantity
        /// becomes positive and back when it reaches 0, so repeated calls don't repaint.
        /// </summary>
        private void SelectOptionalGoods(OptionalGoods optionalGoods)
        {
            if (optionalGoods.ucQuantityAddSub1.InputValue > 0 && optionalGoods.controlBase1.BackColor == _defaultBackColor)
            {
                optionalGoods.controlBase1.BackColor = _addCountBackColor;
                optionalGoods.controlBase1.RectColor = _addCountRectColor;
                optionalGoods.Invalidate();
            }
            else if (optionalGoods.ucQuantityAddSub1.InputValue == 0 && optionalGoods.controlBase1.BackColor == _addCountBackColor)
            {
                optionalGoods.controlBase1.BackColor = _defaultBackColor;
                optionalGoods.controlBase1.RectColor = _defaultRectColor;
                optionalGoods.Invalidate();
            }
        }

        /// <summary>
        /// For packages, removing a unit drops the most recently added entry for that good.
        /// </summary>
        private void UcQuantityAddSub1_SubValue(object sender, EventArgs e)
        {
            try
            {
                var currOptionalGoods = (sender as BtnIcon).Parent.Parent.Parent.Parent as OptionalGoods;
                if (currOptionalGoods != null)
                {
                    var currOptionalGoodsTag = currOptionalGoods.Tag as GoodTemp;
                    if (currOptionalGoodsTag != null && currOptionalGoodsTag.IsPackage)
                    {
                        var currGoods = goodTemps.FindAll(x => x.Id == currOptionalGoodsTag.Id).LastOrDefault();
                        if (currGoods != null)
                        {
                            goodTemps.Remove(currGoods);
                        }
                    }
                    UpdataSubscript();
                    currOptionalGoods.Focus();
                }
            }
            catch (Exception ex)
            {
                _log.Error("删除商品异常，原因", ex);
            }
        }

        /// <summary>
        /// For packages, each added unit asks PosCalculate.GetGoodTemp for a separate configured
        /// entry; if it returns null, the quantity shown is reduced again so it still matches the
        /// entries.
        /// </summary>
        private void UcQuantityAddSub1_AddValue(object sender, EventArgs e)
        {
            try
            {
                var currOptionalGoods = (sender as BtnIcon).Parent.Parent.Parent.Parent as OptionalGoods;
                if (currOptionalGoods != null)
                {
                    var currOptionalGoodsTag = currOptionalGoods.Tag as GoodTemp;
                    if (currOptionalGoodsTag != null && currOptionalGoodsTag.IsPackage)
                    {
                        var goodTemp = PosCalculate.GetGoodTemp(currOptionalGoodsTag.Id.ToString(), this.FindForm());
                        if (goodTemp != null)
                        {
                            goodTemps.Add(goodTemp);
                            UpdataSubscript();
                        }
                        else
                        {
                            currOptionalGoods.ucQuantityAddSub1.InputValue = currOptionalGoods.ucQuantityAddSub1.InputValue - 1;
                        }
                    }
                    currOptionalGoods.Focus();
                }
            }
            catch (Exception ex)
            {
                _log.Error("添加商品异常，原因", ex);
            }
        }
        /// <summary>
        /// Closes with Cancel and leaves Tag unset, so the caller gets no picks.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Goes through the offered list in order and turns the picks of each good into dictionary
        /// entries.
        /// </summary>
        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            var dic = new Dictionary<GoodTemp, int>();
            foreach (var controlItem in _orderingGoodsList)
            {
                var goodTemp = controlItem.Value;
                if (goodTemp!=null)
                {
                    foreach (var item in goodTemps.FindAll(x => x.Id == goodTemp.Id))
                    {
                        // Each package entry is its own key with count 1; a non-package good is
                        // keyed by the listed GoodTemp with its picked quantity.
                        if (goodTemp.IsPackage)
                        {
                            dic.Add(item, 1);
                        }
                        else
                        {
                            dic.Add(goodTemp, Convert.ToInt32(item.Quantity));
                        }
                    }
                }
            }
            // The caller reads the dictionary from Tag once the dialog returns OK.
            this.Tag = dic;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Moves back one page; past the first page it clamps to page 1 without rebuilding,
        /// otherwise it sets the start index, for example 5 for page 2, and rebuilds.
        /// </summary>
        private void btn_Up_Click(object sender, EventArgs e)
        {
            body_pageCurrent--;
            if (body_pageCurrent <= 0)
            {
                body_nCurrent = 0;
                body_pageCurrent = 1;
            }
            else
            {
                body_nCurrent = body_pageSize * (body_pageCurrent - 1);
                InitBodyData();
            }
        }

        /// <summary>
        /// Moves forward one page; past the last page it clamps and sets the start index back to
        /// the last page's first item, because the last build left it at the end.
        /// </summary>
        private void btn_Down_Click(object sender, EventArgs e)
        {
            body_pageCurrent++;
            if (body_pageCurrent > body_pageCount)
            {
                body_nCurrent = body_pageSize * (body_pageCount - 1);
                body_pageCurrent = body_pageCount;
            }
            else
            {
                body_nCurrent = body_pageSize * (body_pageCurrent - 1);
                InitBodyData();
            }
        }

        /// <summary>
        /// Hovering a pager button shows its hover image and leaving restores the normal one, both
        /// chosen by SetTheme.
        /// </summary>
        private void btn_Up_MouseMove(object sender, MouseEventArgs e)
        {
            btn_Up.BackgroundImage = _btnUpSelectBackImage;
        }

        private void btn_Up_MouseLeave(object sender, EventArgs e)
        {
            btn_Up.BackgroundImage = _btnUpBackImage;
        }

        private void btn_Down_MouseMove(object sender, MouseEventArgs e)
        {
            btn_Down.BackgroundImage = _btnDownSelectBackImage;
        }

        private void btn_Down_MouseLeave(object sender, EventArgs e)
        {
            btn_Down.BackgroundImage = _btnDownBackImage;
        }
    }
}
