/*
 * Shows a product picker: a search box above a flow panel of up to 30 product buttons, each
 * showing name, unit, price and a tag derived from VIP and promotion rules. The constructor stores
 * the starting product list and search text. OnLoad applies the theme, then base.OnLoad raises
 * Load, where the text-box handlers are attached and GridBind draws the starting list. Typing in
 * the box replaces _productsTemp with a search result and rebinds the grid, while arrow keys move
 * _focus, the index of the checked button, and rebuild the whole grid. Clicking a button, pressing
 * Enter or pressing OK writes the chosen product's Id to ProdId and closes; Cancel leaves -999.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using belbebex.core.@extension;
using belbebex.pos.@extension;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public class FrmNewProdInfo : BaseCornerForm
    {
        /// <summary>
        /// Products currently drawn in the grid: the constructor's list at first, then replaced by
        /// each non-empty search in txtCode_TextChanged. _focus indexes into this list.
        /// </summary>
        System.Collections.Generic.List<GoodTemp> _productsTemp;//当前可售商品清单

        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewProdInfo));
        
        #region 当前页面显示初始数据属性
        /// <summary>
        /// GridBind builds at most (BODY_H_COUNT + 1) × (BODY_W_COUNT + 1) = 6 × 5 = 30 cells, and
        /// the key handler also uses BODY_H_COUNT as the step for one row up or down.
        /// </summary>
        const int BODY_H_COUNT = 5;
        const int BODY_W_COUNT = 4;
        /// <summary>
        /// Each button is drawn marginBtnGoods smaller than these, e.g. 186 − 3 = 183 by 90 − 3 =
        /// 87, and then gets a 3-pixel margin on every side.
        /// </summary>
        const int BODY_BTN_W = 186;//体按钮宽度
        const int BODY_BTN_H = 90;//体按钮高度

        /// <summary>
        /// Index in _productsTemp of the button GridBind marks as checked; it is reset to 0 on Load
        /// and whenever the text box loses focus.
        /// </summary>
        int _focus = 0;

        private readonly TradeProdBC _tradeProdBc = null;

        private bool _isparentid;
        #endregion

        #region 初始化

        /// <summary>
        /// -999 means no product chosen. Cancel and the start of BtnOk set it; it is replaced by a
        /// GoodTemp.Id when a button is picked.
        /// </summary>
        public int ProdId = -999;//确认选择的商品Id

        int fontSize = 0;
        public int FontSize
        {
            get
            {
                try
                {
                    // 0 marks the size as not yet read, so the option is read on first use. If
                    // that read throws, 14 is kept for later calls; an option value of 0 is read
                    // again on every call.
                    if (fontSize == 0)
                        fontSize = CurrUserLogin.CurrReadAllOpt.PosOptPrm.FontSizeBtnGoods;
                }
                catch
                {
                    fontSize = 14;
                }

                return fontSize;
            }
            set
            {
                fontSize = value;
            }
        }

        /// <summary>
        /// Stays Dark unless SetTheme finds the WhiteTheme option; GridBind copies it to every
        /// goods button.
        /// </summary>
        belbebex.pos.ui.ThemeColorEnum themeColor = belbebex.pos.ui.ThemeColorEnum.Dark;

        belbebex.pos.ui.themes.ComplexDialogTheme1 themeInfo;//主题皮肤实例
        public FrmNewProdInfo(System.Collections.Generic.List<GoodTemp> product, string proCode = "", bool isparentid = false)
        {
            InitializeComponent();
            // CheckForIllegalCrossThreadCalls is a static Control property, so this turns on
            // cross-thread checks for every control in the process, not just this form.
            CheckForIllegalCrossThreadCalls = true;
            // Dragging the title label moves the whole borderless form to the point the label
            // reports.
            this.labTitle.MoveLoactionEvent += (pi) => { this.Location = pi; };
            this.BackColor = Color.FromArgb(35, 41, 57);
            _isparentid = isparentid;
            this.themeInfo = belbebex.pos.ui.themes.ThemeHelper.GetComplexDialogTheme1(belbebex.pos.ui.Theme.CurrentTheme);
            _tradeProdBc = TradeProdBC.Instance;
            // Set before FrmNewProdInfo_Load attaches the change handler, so this starting text
            // does not trigger a search; the grid first shows the passed-in list.
            this.txtCode.Text = proCode;
            _productsTemp = product;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Replaces the theme looked up in the constructor with the one resolved for this form.
            // It may be null, which SetTheme and the check below both allow.
            this.themeInfo = belbebex.pos.ui.Theme.ComplexDialogTheme1InfoOf(this);
            this.SetTheme();

            if (this.themeInfo != null)
            {
                // Only a non-default theme resizes the form; SetTheme below likewise applies
                // colours and images only then, and skips them when themeInfo is null.
                if (!this.themeInfo.IsDefaultTheme)
                {
                    ResizeForm();
                }
            }

            // base.OnLoad raises Load, so FrmNewProdInfo_Load and its GridBind run after SetTheme
            // has chosen themeColor, which each button copies.
            base.OnLoad(e);
        }
        #endregion

        #region 设置皮肤
        /// <summary>
        /// 设置皮肤
        /// </summary>
        private void SetTheme()
        {
            // themeColor is only ever switched to Light here; otherwise it keeps its Dark default.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect == "WhiteTheme")
            {
                this.themeColor = belbebex.pos.ui.ThemeColorEnum.Light;
            }

            if (this.themeInfo != null && !this.themeInfo.IsDefaultTheme)
            {
                this.BackgroundImage = themeInfo.BackImg;
                this.BackColor = themeInfo.BackColor;

                metroPnlFill.BackColor = themeInfo.ContentBackColor;
                metroPnlTop.BackColor = themeInfo.ContentBackColor;

                // Only MetroTextBox children of the top panel get the input colours; other
                // controls there keep theirs.
                foreach (Control control in this.metroPnlTop.Controls)
                {
                    if (control is belbebex.ui.metro.Controls.MetroTextBox)
                    {
                        control.BackColor = themeInfo.TxtTheme.BackColorInput;
                        control.ForeColor = themeInfo.TxtTheme.ForeColorInput;
                    }
                }

                this.btnCancel.BackgroundImage = themeInfo.ImgCancel;
                this.btnOK.BackgroundImage = themeInfo.ImgOk;
            }
        }
        #endregion
        private void GridBind(List<GoodTemp> liTemp)
        {
            try
            {
                // The children are copied with ToList before disposing, because disposing a child
                // control removes it from _pBody.Controls and would change the collection being
                // walked.
                foreach (var control in _pBody.Controls.OfType<Control>().ToList())
                {
                    control.Dispose();
                }
                _pBody.Controls.Clear();

                int count = 0;
                belbebex.pos.ui.Controls.GoodsBtn[,] btnG = new belbebex.pos.ui.Controls.GoodsBtn[BODY_H_COUNT + 1, BODY_W_COUNT + 1];
                // Cells are filled row by row, taking products in list order. The method returns
                // as soon as products run out, so an empty list leaves the panel empty and
                // products past the 30th are never shown.
                for (int i = 0; i < BODY_H_COUNT + 1; i++)
                {
                    for (int j = 0; j < BODY_W_COUNT + 1; j++)
                    {
                        if (count >= liTemp.Count)
                            return;

                        btnG[i, j] = new belbebex.pos.ui.Controls.GoodsBtn();

                        // Big_Img is shown as Normal_Img in this grid; other modes pass through
                        // unchanged.
                        var showMode = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ImageShow ==
                                             belbebex.pos.constant.GoodsShowModeEnum.Big_Img
                                        ? belbebex.pos.constant.GoodsShowModeEnum.Normal_Img
                                        : CurrUserLogin.CurrReadAllOpt.PosOptPrm.ImageShow;

                        btnG[i, j].ShowMode = showMode;
                        btnG[i, j].Size = new Size(BODY_BTN_W - marginBtnGoods, BODY_BTN_H - marginBtnGoods);
                        btnG[i, j].GoodsName =
                            liTemp[count].ProdName +
                            (string.IsNullOrWhiteSpace(liTemp[count].StandardName)
                                ? string.Empty
                                : $"({liTemp[count].StandardName})");
                        btnG[i, j].Name = liTemp[count].Id.ToString();
                        // Images are looked up only when the chosen mode displays them.
                        if (btnG[i, j].ShowMode != belbebex.pos.constant.GoodsShowModeEnum.Normal_No_Img)
                            btnG[i, j].Img = GetButtonsImageInfo(liTemp[count].Id, liTemp[count].ImageName);
                        // TipsText is overwritten in turn by the new tag, the hot tag, the VIP tag
                        // and the promotion tag, so the last one that applies is the one shown.
                        btnG[i, j].TipsText = liTemp[count].IsNewGoods ? "新品" : "";
                        if (liTemp[count].IsHotGoods)
                            btnG[i, j].TipsText = "热销";
                        // The unit is cut to its first two characters.
                        btnG[i, j].Unit =
                            liTemp[count].UnitName.Length > 2
                                ? liTemp[count].UnitName.Substring(0, 2)
                                : liTemp[count].UnitName; //售价，会员价，活动价
                        decimal salePrice = 0;
                        btnG[i, j].PriceShowMode = belbebex.pos.ui.Controls.PriceShowMode.Normal;

                        // A customer counts as VIP only with both a name and a VIP type.
                        // IsChangePrice items skip VIP pricing and use SalePrice.
                        bool isVip = !String.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) &&
                                     CurrUserLogin.CurrSaleTradeInfo.VipType != null;
                        if (isVip && !liTemp[count].IsChangePrice)
                        {
                            if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 0)
                            {
                                salePrice = liTemp[count].SalePrice;
                            }
                            else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 3)
                            {
                                // Policy 3 is a percentage discount: SalePrice 20 with
                                // discountrate 85 gives 20 × 85 / 100 = 17.00, which DecRound then
                                // rounds to two places.
                                salePrice = liTemp[count].SalePrice *
                                            CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate.Value / 100;
                                salePrice = salePrice.DecRound(2);
                                btnG[i, j].TipsText = "折扣价";
                            }
                            else
                            {
                                // Any other policy uses the member price that GetRelayMemPrice
                                // works out for this VIP type.
                                btnG[i, j].TipsText = "会员价";
                                salePrice = liTemp[count].GetRelayMemPrice(CurrUserLogin.CurrSaleTradeInfo.VipType);
                            }
                        }
                        else
                        {
                            salePrice = liTemp[count].SalePrice;
                        }

                        // Promotion tags and prices apply only when a promotion id is set and its
                        // details exist. The first group of types below leaves both the price and
                        // the tag untouched.
                        if (liTemp[count].PromotionInfo.PromotionId > 0 &&
                            liTemp[count].PromotionInfo.IsExistDetail)
                        {
                            switch ((belbebex.pos.constant.PromotionType) liTemp[count].PromotionInfo.PromotionType)
                            {
                                case belbebex.pos.constant.PromotionType.RANGE_BHGM:
                                case belbebex.pos.constant.PromotionType.SPECIALHOURS_CXDA:
                                case belbebex.pos.constant.PromotionType.WHOLE_ORDER:
                                case belbebex.pos.constant.PromotionType.CMB_FREE:
                                case belbebex.pos.constant.PromotionType.BUNDLE:
                                case belbebex.pos.constant.PromotionType.GROUPING:
                                case belbebex.pos.constant.PromotionType.GIFT_BACK:
                                    break;
                                case belbebex.pos.constant.PromotionType.PARITY:
                                    btnG[i, j].TipsText = "奇偶促销";
                                    break;
                                case belbebex.pos.constant.PromotionType.SPECIFIED_PRODUCT:
                                    // PromotionName holds the number: a percentage when isDiscount
                                    // is set, otherwise the fixed price. A non-numeric name makes
                                    // Convert throw; the catch below logs it, and the buttons
                                    // already added stay while the rest are not built.
                                    var discount = Convert.ToDecimal(liTemp[count].PromotionInfo.PromotionName);
                                    var tempPrice =
                                        liTemp[count].PromotionInfo.isDiscount
                                        ? Math.Round(liTemp[count].SalePrice * discount / 100, 2,
                                            MidpointRounding.AwayFromZero)
                                        : discount;

                                    // Non-VIP customers always get the promotion price, and a VIP
                                    // gets it only when it is lower. For example, SalePrice 10 at
                                    // 88 gives 8.80, which beats a member price of 9 and replaces
                                    // it.
                                    if (!isVip || tempPrice < salePrice)
                                    {
                                        btnG[i, j].TipsText = "单品促销";
                                        salePrice = tempPrice;
                                    }
                                    break;
                                case belbebex.pos.constant.PromotionType.CASH_BACK:
                                    btnG[i, j].TipsText = "满减促销";
                                    break;
                                case belbebex.pos.constant.PromotionType.BUY_GIFT:
                                    btnG[i, j].TipsText = "买赠促销";
                                    break;
                                case belbebex.pos.constant.PromotionType.Quantity:
                                    btnG[i, j].TipsText = "数量促销";
                                    break;
                            }
                        }

                        btnG[i, j].SpecificationPrice = salePrice;
                        btnG[i, j].IsSellClear = liTemp[count].IsGuqing;
                        btnG[i, j].Margin = new Padding(this.marginBtnGoods);
                        btnG[i, j].FontSize = this.FontSize;
                        btnG[i, j].TabStop = false;
                        btnG[i, j].ThemeColor = this.themeColor;
                        btnG[i, j].BtnClick -= BodyButtonClick;
                        btnG[i, j].BtnClick += BodyButtonClick;
                        btnG[i, j].DoubleClick -= BodyButtonClick;
                        btnG[i, j].DoubleClick += BodyButtonClick;
                        // A product whose GuqingNum is at or below 0 shows 0 and is disabled; a
                        // positive number is shown as an int converted by Obj2Int.
                        if (liTemp[count].IsGuqing)
                        {
                            if (liTemp[count].GuqingNum <= 0)
                            {
                                btnG[i, j].SellClearNumber = 0;
                                if (btnG[i, j].Enabled)
                                    btnG[i, j].Enabled = false;
                            }
                            else
                                btnG[i, j].SellClearNumber = liTemp[count].GuqingNum.Obj2Int<decimal>();
                        }
                        else
                        {
                            btnG[i, j].SellClearNumber = 0;
                            btnG[i, j].Enabled = true;
                        }


                        btnG[i, j].Tag = liTemp[count];

                        // IsWhetherRMB is set only when the MaxParValue option is exactly 100.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.MaxParValue == 100)
                        {
                            btnG[i, j].IsWhetherRMB = true;

                        }
                        else
                        {
                            btnG[i, j].IsWhetherRMB = false;
                        }
                        btnG[i, j].Price = salePrice;
                        btnG[i, j].Visible = true;
                        btnG[i, j].Invalidate();
                        // Only the button whose list index equals _focus is checked; if _focus is
                        // at or past the number of buttons built, none is checked.
                        if (_focus == count)
                        {
                            btnG[i, j].IsAllowChecked = true;
                            btnG[i, j].IsChecked = true;
                        }

                        // Each button is added inside a SuspendLayout/ResumeLayout pair run
                        // through InvokeAndClose. The flow panel places it after the previous
                        // button and wraps to a new row when the width is used up.
                        this._pBody.InvokeAndClose(
                            new MethodInvoker(delegate
                            {
                                this._pBody.SuspendLayout();
                                this._pBody.Controls.Add(btnG[i, j]);
                                this._pBody.ResumeLayout();
                            }));

                        count++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the build, and the buttons added so far stay on screen.
                FrmNewProdInfo._log.Error("FrmNewProdInfo页面商品加载", ex);
            }
        }

        #region 事件
        /// <summary>
        /// The four hover handlers swap the Cancel and OK buttons between the theme's normal and
        /// _Move images, reading the themeInfo that OnLoad set.
        /// </summary>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            belbebex.pos.ui.Controls.ImageButton btn = sender as belbebex.pos.ui.Controls.ImageButton;

            if (btn != null)
            {
                btn.BackgroundImage = this.themeInfo.ImgCancel_Move;
            }
        }

        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            belbebex.pos.ui.Controls.ImageButton btn = sender as belbebex.pos.ui.Controls.ImageButton;

            if (btn != null)
            {
                btn.BackgroundImage = this.themeInfo.ImgCancel;
            }
        }

        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            belbebex.pos.ui.Controls.ImageButton btn = sender as belbebex.pos.ui.Controls.ImageButton;

            if (btn != null)
            {
                btn.BackgroundImage = this.themeInfo.ImgOk_Move;
            }
        }

        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            belbebex.pos.ui.Controls.ImageButton btn = sender as belbebex.pos.ui.Controls.ImageButton;

            if (btn != null)
            {
                btn.BackgroundImage = this.themeInfo.ImgOk;
            }
        }

        /// <summary>
        /// Cancel resets the selection to -999 before closing, so a caller reading ProdId sees no
        /// product.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ProdId = -999;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            BtnOk();
        }


        void BtnOk()
        {
            // ProdId is first set to -999 and only replaced when a checked button exists, so with
            // nothing checked the form stays open with -999 in ProdId.
            ProdId = -999;
            var btnPs = _pBody.Controls.OfType<belbebex.pos.ui.Controls.GoodsBtn>().Select(c => c).ToList();
            if (btnPs.Where(p => p.IsChecked).ToList().Count > 0)
            {
                // Only the first checked button counts; its Tag is the GoodTemp that GridBind
                // stored.
                var temp = btnPs.Where(p => p.IsChecked).FirstOrDefault().Tag as GoodTemp;
                ProdId = temp.Id;
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys arrive here even while txtCode has focus. Every move
        /// rebuilds the whole grid to move the check mark.
        /// </summary>
        private void FrmNewProdInfo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                    this.Close();
                else if (e.KeyCode == Keys.Enter)
                {
                    btnOK.Focus();
                    // BtnOk picks from the buttons' checked state, not from _focus.
                    BtnOk();
                }
                else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Next)
                {
                    // Moves one row only if the target index exists. With 12 products and _focus
                    // at 6, 12 − 5 = 7 ≥ 7, so _focus becomes 11; from 7 it stays put.
                    if (_productsTemp.Count - BODY_H_COUNT >= _focus + 1)
                    {
                        // With the designer sizes, 189-pixel slots fit five across the 956-pixel
                        // inner width of _pBody, so a step of BODY_H_COUNT moves exactly one row.
                        _focus = _focus + BODY_H_COUNT;
                        GridBind(_productsTemp);
                    }
                }
                else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Prior)
                {
                    if (_focus >= BODY_H_COUNT)
                    {
                        _focus = _focus - BODY_H_COUNT;
                        GridBind(_productsTemp);
                    }
                }
                else if (e.KeyCode == Keys.Right)
                {
                    // Right and Left step one index at a time, stopping at the last product and at
                    // 0.
                    if (_productsTemp.Count > _focus + 1)
                    {
                        _focus = _focus + 1;
                        GridBind(_productsTemp);
                    }
                }
                else if (e.KeyCode == Keys.Left)
                {
                    if (_focus > 0)
                    {
                        _focus = _focus - 1;
                        GridBind(_productsTemp);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmNewProdInfo._log.Error("点击了键盘", ex);
            }
        }
        #endregion

        #region 方法
        //获取图片
        private Image GetButtonsImageInfo(int goodsId, string sImageName)
        {
            // When no images are loaded at all, every button gets the built-in default picture.
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs == null ||
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs.Count == 0)
                return Properties.Resources.新版商品全图默认图;
            //查询商品图片
            var imgTemp = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs.Where(x => x.Id == goodsId && x.ImgName == sImageName).Select(x => x.Img).FirstOrDefault();
            // If no entry matches both the id and the image name, this falls back to the entry
            // whose Id is 0, or null when there is none.
            if (imgTemp == null)
                return CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs.Where(x => x.Id == 0).Select(x => x.Img).FirstOrDefault();
            return imgTemp;
        }

        private void BodyButtonClick(object sender, EventArgs e)
        {
            try
            {
                // A click or double-click picks that button directly, without using the checked
                // state. A sender that is not a GoodsBtn with a GoodTemp Tag leaves temp null, so
                // temp.Id throws, the error is logged and the form stays open.
                GoodTemp temp = (sender as belbebex.pos.ui.Controls.GoodsBtn)?.Tag as GoodTemp;

                FrmNewProdInfo._log.Debug($"点击了商品【{temp?.ProdName}】");
                ProdId = temp.Id;
                this.Close();
            }
            catch (Exception ex)
            {
                GoodTemp temp = (sender as belbebex.pos.ui.Controls.GoodsBtn)?.Tag as GoodTemp;
                FrmNewProdInfo._log.Error($"点击了商品【{temp?.ProdName}】", ex);
            }
        }
        #endregion

        protected override CreateParams CreateParams
        {
            get
            {
                // Adds bit 0x02000000 to the extended window style. CreateParams is read when the
                // window handle is created, so the bit lasts for the life of the handle.
                var parameters = base.CreateParams;
                const int WS_CLIPCHILDREN = 0x02000000;
                parameters.ExStyle |= WS_CLIPCHILDREN;
                return parameters;
            }
        }

        /// <summary>
        /// Holds only the GoodsBtn controls that GridBind creates; BtnOk and Dispose both walk its
        /// children.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel _pBody;
        /// <summary>
        /// Used both to shrink each button and as its margin on every side, so one slot is 186 − 3
        /// + 2 × 3 = 189 pixels wide.
        /// </summary>
        private int marginBtnGoods = 3;

        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            // Blank or whitespace-only input does nothing, so the grid keeps the previous results.
            // _focus is not reset here, so the same index is checked in the new list if it exists.
            string txtinput = (sender as belbebex.pos.ui.UserControls.RadiusTextBoxEx)?.Text.Trim();
            if (!string.IsNullOrEmpty(txtinput))
            {
                // Asks for at most 30 products, matching the number of grid cells, and passes the
                // parent-id flag and whether Mstep equals the fixed mode string.
                _productsTemp = _tradeProdBc.GetGoodsByCode(txtinput, 30, _isparentid, CurrUserLogin.Mstep == "预包装");
                GridBind(_productsTemp);
            }
        }

        private void FrmNewProdInfo_Load(object sender, EventArgs e)
        {
            // Removing each handler before adding it keeps a single subscription if Load runs
            // again.
            this.txtCode.TextBoxExChanged -= this.txtCode_TextChanged;
            this.txtCode.TextBoxExChanged += this.txtCode_TextChanged;
            this.txtCode.TextBoxLostFocus -= this.txtCode_TextBoxLostFocus;
            this.txtCode.TextBoxLostFocus += this.txtCode_TextBoxLostFocus;


            _focus = 0;
            GridBind(_productsTemp);
            // Places the caret after any preset search text.
            txtCode.Select(this.txtCode.Text.Length, 0);
        }

        //文本输入框失去焦点
        private void txtCode_TextBoxLostFocus(object sender, EventArgs e)
        {
            // _focus is reset without rebuilding the grid, so the visible check stays where it was
            // while the next arrow key starts from index 0: with index 7 checked, losing focus and
            // then pressing Right checks index 1.
            _focus = 0;
            this.txtCode.Focus();
            this.txtCode.Select(this.txtCode.Text.Length, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the goods buttons created by GridBind before the designer components.
                foreach (var control in _pBody.Controls)
                {
                    ((Control)control).Dispose();
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        private belbebex.pos.ui.Controls.MoveFormLabel labTitle;
        private belbebex.ui.metro.Controls.MetroPanel metroPnlFill;
        private belbebex.ui.metro.Controls.MetroPanel metroPnlTop;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel3;
        public belbebex.pos.ui.Controls.ImageButton btnCancel;
        public belbebex.pos.ui.Controls.ImageButton btnOK;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtCode;

        /// <summary>
        /// 必需的设计器方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.newBackGroundPanel3 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnCancel = new belbebex.pos.ui.Controls.ImageButton();
            this.btnOK = new belbebex.pos.ui.Controls.ImageButton();
            this.metroPnlFill = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroPnlTop = new belbebex.ui.metro.Controls.MetroPanel();
            this._pBody = new System.Windows.Forms.FlowLayoutPanel();
            this.txtCode = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.labTitle = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.newBackGroundPanel3.SuspendLayout();
            this.metroPnlFill.SuspendLayout();
            this.metroPnlTop.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add(this.btnCancel);
            this.newBackGroundPanel3.Controls.Add(this.btnOK);
            this.newBackGroundPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(0, 697);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(1018, 71);
            this.newBackGroundPanel3.TabIndex = 25;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版取消按钮默认;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(353, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(121, 62);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btnCancel.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版确定按钮默认;
            this.btnOK.BackgroundImageDown = null;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.BackgroundImageUp = null;
            this.btnOK.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.IsChecked = false;
            this.btnOK.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnOK.IsShowBottomLine = false;
            this.btnOK.Location = new System.Drawing.Point(548, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(121, 62);
            this.btnOK.TabIndex = 27;
            this.btnOK.Tag = " ";
            this.btnOK.Text = "确定";
            this.btnOK.UseCustomBackColor = true;
            this.btnOK.UseCustomForeColor = true;
            this.btnOK.UseSelectable = true;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.MouseEnter += new System.EventHandler(this.Btn_PayMouseMove);
            this.btnOK.MouseLeave += new System.EventHandler(this.Btn_PayMouseLeave);
            // 
            // metroPnlFill
            // 
            this.metroPnlFill.BackColor = System.Drawing.Color.Transparent;
            this.metroPnlFill.Controls.Add(this.metroPnlTop);
            this.metroPnlFill.HorizontalScrollbarBarColor = true;
            this.metroPnlFill.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlFill.HorizontalScrollbarSize = 10;
            this.metroPnlFill.Location = new System.Drawing.Point(24, 53);
            this.metroPnlFill.Name = "metroPnlFill";
            this.metroPnlFill.Size = new System.Drawing.Size(972, 638);
            this.metroPnlFill.TabIndex = 5;
            this.metroPnlFill.UseCustomBackColor = true;
            this.metroPnlFill.VerticalScrollbarBarColor = true;
            this.metroPnlFill.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlFill.VerticalScrollbarSize = 10;
            // 
            // metroPnlTop
            // 
            this.metroPnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.metroPnlTop.Controls.Add(this._pBody);
            this.metroPnlTop.Controls.Add(this.txtCode);
            this.metroPnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPnlTop.HorizontalScrollbarBarColor = true;
            this.metroPnlTop.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlTop.HorizontalScrollbarSize = 10;
            this.metroPnlTop.Location = new System.Drawing.Point(0, 0);
            this.metroPnlTop.Name = "metroPnlTop";
            this.metroPnlTop.Size = new System.Drawing.Size(972, 638);
            this.metroPnlTop.TabIndex = 5;
            this.metroPnlTop.UseCustomBackColor = true;
            this.metroPnlTop.VerticalScrollbarBarColor = true;
            this.metroPnlTop.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlTop.VerticalScrollbarSize = 10;
            // 
            // _pBody
            // 
            this._pBody.BackColor = System.Drawing.Color.Transparent;
            this._pBody.Location = new System.Drawing.Point(3, 44);
            this._pBody.Name = "_pBody";
            this._pBody.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this._pBody.Size = new System.Drawing.Size(966, 591);
            this._pBody.TabIndex = 116;
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.Transparent;
            this.txtCode.ConerRadius = 10;
            this.txtCode.DecimalPlaces = 2;
            this.txtCode.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtCode.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCode.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtCode.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtCode.IconText = null;
            this.txtCode.IsAllowShowRect = true;
            this.txtCode.IsGoodSearch = false;
            this.txtCode.IsNegatice = false;
            this.txtCode.IsRadius = true;
            this.txtCode.IsShowIcon = false;
            this.txtCode.IsShowRect = true;
            this.txtCode.IsThemeTxt = true;
            this.txtCode.Location = new System.Drawing.Point(15, 6);
            this.txtCode.Margin = new System.Windows.Forms.Padding(4);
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
            this.txtCode.Padding = new System.Windows.Forms.Padding(7);
            this.txtCode.PasswordChar = '\0';
            this.txtCode.PromptColor = System.Drawing.Color.Gray;
            this.txtCode.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCode.PromptText = "";
            this.txtCode.ReadOnly = false;
            this.txtCode.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtCode.RectWidth = 1;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(601, 35);
            this.txtCode.TabIndex = 115;
            this.txtCode.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.txtCode.TxtContent = "请输入";
            this.txtCode.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtCode.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCode.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.labTitle);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(1018, 47);
            this.newBackGroundPanel1.TabIndex = 4;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(88, 25);
            this.lbltitile.TabIndex = 22;
            this.lbltitile.Text = "商品选择";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            // 
            // labTitle
            // 
            this.labTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTitle.Font = new System.Drawing.Font("新宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTitle.ForeColor = System.Drawing.Color.White;
            this.labTitle.Location = new System.Drawing.Point(0, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(1018, 47);
            this.labTitle.TabIndex = 0;
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmNewProdInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(41)))), ((int)(((byte)(57)))));
            this.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1018, 768);
            this.Controls.Add(this.newBackGroundPanel3);
            this.Controls.Add(this.metroPnlFill);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewProdInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewProdInfo";
            this.Load += new System.EventHandler(this.FrmNewProdInfo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNewProdInfo_KeyDown);
            this.newBackGroundPanel3.ResumeLayout(false);
            this.metroPnlFill.ResumeLayout(false);
            this.metroPnlTop.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
