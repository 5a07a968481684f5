/*
 * Lets the cashier attach options (flavours or item remarks) to one sale line, a RetailProdInfo,
 * and keeps that line's prices, totals and Taste text in step with every change. On load it
 * gathers the options linked to the goods (or to its parent), appends a free-text 其它 entry, and
 * splits them into priced and unpriced lists; Display then renders them as buttons, plus one
 * button per option group. Clicking an option appends it to the list shared with Retail.GoodsSpecs
 * and adjusts SalePriceActual, flavor_price and Total; show() then rebuilds the chosen-items strip
 * and the Taste text. The delete buttons in that strip and the clear-all button reverse those
 * amounts. The title argument picks the layout, and since Retail is edited as each click happens,
 * OK and Escape only close the form.
 */
using log4net;
using belbebex.core.extension;
using belbebex.pos.@extension;
using belbebex.pos.goods;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.utils;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.ui.metro;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public partial class FrmNewTasteAndRemark : BaseCornerForm
    {
        /// <summary>
        /// Logger for exceptions caught by BigButtonClick and SelectedButtonClick, and for
        /// Display's progress messages.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewTasteAndRemark));

        /// <summary>
        /// Working list of chosen options. The load handler and each option click read it from
        /// Retail.GoodsSpecs, a new list replaces it when that is null, and show() writes it back.
        /// btnCancel_Click sets it to null. The delete handler removes from it by the indices the
        /// chosen-strip buttons carry.
        /// </summary>
        private List<GoodsSpec> goodsSpecs;

        /// <summary>
        /// title selects the layout used by PriveFlavor and Display: 0 or 1, and any other value
        /// shows no option buttons. mRetailProdInfo is the sale line that every handler edits in
        /// place.
        /// </summary>
        public FrmNewTasteAndRemark(int title, RetailProdInfo mRetailProdInfo)
        {
            InitializeComponent();
            // Setting this static flag makes WinForms throw InvalidOperationException when a
            // control is touched from a thread other than the one that created it.
            CheckForIllegalCrossThreadCalls = true;
            Retail = mRetailProdInfo;
            // labTitle fills the header panel of this borderless form. Its event hands over a new
            // screen point, which becomes the form's location, so dragging the header moves the
            // dialog.
            labTitle.MoveLoactionEvent += (x) => { this.Location = x; };
            _Title = title;
            // A first theme is picked here; OnLoad replaces it with the theme resolved for this
            // form instance.
            themeInfo = ThemeHelper.GetComplexDialogTheme1(Theme.CurrentTheme);
        }

        /// <summary>
        /// The sale line being edited. The constructor replaces this initial instance, and all
        /// price, total and Taste changes land on it directly.
        /// </summary>
        private RetailProdInfo Retail = new RetailProdInfo();
        /// <summary>
        /// Options shown without a surcharge, or every option in takeaway mode. Display appends
        /// zero-priced copies to it in layout 0, and Tastegroup_Click replaces it with a group's
        /// subset.
        /// </summary>
        public List<GoodsSpec> liTemp = new List<GoodsSpec>();

        /// <summary>
        ///  根据界面大小显示按钮
        /// </summary>
        int ProdBtnW = 135;
        /// <summary>
        /// ProdBtnW above is the option button width, and ClsBtnH is its height. Rows in
        /// PriveFlavor are ClsBtnH plus 5 apart.
        /// </summary>
        int ClsBtnH = 38;
        /// <summary>
        /// Maximum characters shown for an option name. A longer trimmed name keeps only its last
        /// FontCount characters, so a 12-character name shows characters 3 to 11.
        /// </summary>
        int FontCount = 9;

        /// <summary>
        /// Snapshot of Retail.GoodsSpecs taken by SelectedButtonClick; BigButtonClick checks it to
        /// enforce single-choice groups.
        /// </summary>
        public List<GoodsSpec> _chooseGoodsSpecs = new List<GoodsSpec>();//选择的口味
        /// <summary>
        /// Layout mode from the constructor. 0 puts all options in pgPnlfill without prices in
        /// their captions; 1 splits them into nbpPrice and nbpnoprice with prices in the button
        /// text.
        /// </summary>
        int _Title = 0;

        #region 控件主题
        /// <summary>
        /// Theme set for the dialog; the OK and Cancel hover handlers take their images from it.
        /// </summary>
        private ComplexDialogTheme1 themeInfo;
        /// <summary>
        /// Colours for option, group and chosen-strip controls. It is built in OnLoad, so it exists
        /// before the Load handler and Display read it.
        /// </summary>
        private ButtonTheme lblBtnThemeInfo;
        /// <summary>
        /// base.OnLoad raises the Load event, so calling it last makes FrmNewTeasAndRemark_Load run
        /// after lblBtnThemeInfo is built and SetTheme has run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            themeInfo = Theme.ComplexDialogTheme1InfoOf(this);
            lblBtnThemeInfo = new ButtonTheme(themeInfo.ThemeColor, BtnType.Label);
            SetTheme();
            // Resizing happens only for a non-default theme; the default theme keeps the designer
            // layout.
            if (themeInfo != null && themeInfo.IsDefaultTheme == false)
            {
                ResizeForm();
            }
            base.OnLoad(e);
        }
        /// <summary>
        /// Applies theme colours only for a non-default theme. Only the direct children of
        /// pgPnlfill are recoloured: labels get the label fore colour and nested panels get the
        /// content back colour.
        /// </summary>
        private void SetTheme()
        {
            if (themeInfo.IsDefaultTheme == false)
            {
                this.BackColor = themeInfo.BackColor;//背景颜色                
                this.BackgroundImage = themeInfo.BackImg;
                pgPnlfill.BackColor = themeInfo.ContentBackColor;
                newBackGroundPanel2.BackColor = themeInfo.ContentBackColor;
                foreach (Control item in pgPnlfill.Controls)
                {
                    if (item is MetroLabel)
                    {
                        item.ForeColor = themeInfo.TxtTheme.ForeColorLabel;
                    }
                    else if (item is NewBackGroundPanel)
                    {
                        item.BackColor = themeInfo.ContentBackColor;
                    }
                }
                // OK and Cancel get the theme's idle images; the hover handlers swap between these
                // and the _Move images.
                btnOk.BackgroundImage = themeInfo.ImgOk;
                btnCancel.BackgroundImage = themeInfo.ImgCancel;
            }
        }
        #endregion


        private PosConfigBC _posConfigBc = new PosConfigBC();

        /// <summary>
        /// All options available for this goods, including the appended 其它 entry. Tastegroup_Click
        /// filters this list, and Display collects group ids from it.
        /// </summary>
        private List<GoodsSpec> _listGoodsSpecs = new List<GoodsSpec>();

        /// <summary>
        /// Options with a positive price. The list stays empty in takeaway mode and for weighed
        /// items (isTiWeight).
        /// </summary>
        private List<GoodsSpec> PriceliTemp = new List<GoodsSpec>();

        private void FrmNewTeasAndRemark_Load(object sender, EventArgs e)
        {
            // Business code "1" switches the title and the all-options button to the flavour
            // wording; any other code uses the remark wording.
            this.lbltitile.Text = CurrUserLogin.Business == "1" ? "口味" : "单品备注";
            // This runs inside base.OnLoad after SetTheme, so this fixed colour replaces any theme
            // back colour set there.
            this.BackColor = System.Drawing.Color.FromArgb(35, 41, 57);
            this.btnAlltastedisplay.Text = CurrUserLogin.Business == "1" ? "全部口味展示" : "单品备注展示";
            this.btnAlltastedisplay.IsShowBorderColor = this.lblBtnThemeInfo.BorderColorBtn;
            this.btnAlltastedisplay.BackColor = this.lblBtnThemeInfo.BackColorBtn_Move;
            this.btnAlltastedisplay.ForeColor = this.lblBtnThemeInfo.ForeColorBtn_Move;
            this.btnAlltastedisplay.IsShowBorder = true;
            // The all-options button starts checked, so Btn_AllMouseLeave leaves its highlight in
            // place.
            this.btnAlltastedisplay.IsChecked = true;

            // Package lines get no catalogue options; only the 其它 entry below is offered.
            if (!Retail.IsPackage)
            {
                _listGoodsSpecs = GetGoods_SpecList(Retail.GoodsId);
            }
            else
            {
                _listGoodsSpecs = new List<GoodsSpec>();
            }
           
            // Appended to every option list. BigButtonClick recognises a clicked entry with id 0
            // and this type name, and opens the remark dialog instead of adding the entry
            // directly.
            GoodsSpec gs = new GoodsSpec();
            gs.goodsspectype = "其它";
            _listGoodsSpecs.Add(gs);

            #region 根据业态的不同分割口味和口味组合
            if (_listGoodsSpecs != null)
            {
                // Takeaway mode: liTemp becomes the same list object as _listGoodsSpecs and
                // PriceliTemp stays empty. Prices are then shown and charged as 0 by the other
                // handlers.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                {
                    liTemp = _listGoodsSpecs;
                }
                else
                {
                    // Other modes split the options by price, each half sorted by id. An entry
                    // whose price is null counts as unpriced.
                    liTemp = _listGoodsSpecs.FindAll(m => m.price == 0 || m.price == null).OrderBy(p => p.id).ToList();
                    // Weighed items never get the priced list, so no surcharge option is shown for
                    // them.
                    if (!Retail.isTiWeight)
                    {
                        PriceliTemp = _listGoodsSpecs.FindAll(m => m.price > 0).OrderBy(p => p.id).ToList();
                    }
                }
            }
            #endregion

            // Starts from the options already on the line and draws them in the chosen strip.
            goodsSpecs = Retail.GoodsSpecs;//目前选中的口味   
            SelectedButtonClick();

            // The all-options button is wired here rather than in the designer. Its Tag is null,
            // which Tastegroup_Click reads as a request to show every group.
            this.btnAlltastedisplay.Click += Tastegroup_Click;
            Display();
        }

        
        /// <summary>
        /// 加载口味
        /// </summary>
        /// <param name="liTemp"></param>
        /// <param name="nNewBackGroundPanel"></param>
        private void PriveFlavor(List<GoodsSpec> liTemp, NewBackGroundPanel nNewBackGroundPanel)
        {
            // Creates one button per option, in list order. The target panel keeps any buttons
            // already in it, so callers clear it first.
            for (int i = 0; i < liTemp.Count; i++)
            {
                var btn = new ImageButton();
                // goodsspectype must not be null, since Trim is called on it; the trimmed length
                // decides truncation.
                int goodsspeclength = liTemp[i].goodsspectype.Trim().Length;

                // Layout 0 shows the name only. Layout 1 adds " ￥" and the price, shown as 0 in
                // takeaway mode; a null price leaves nothing after the symbol.
                if (_Title == 0)
                {
                    if (goodsspeclength > FontCount)
                    {
                        btn.Text = liTemp[i].goodsspectype.Trim().Substring(goodsspeclength - FontCount, FontCount);
                    }
                    else
                    {
                        btn.Text = liTemp[i].goodsspectype;
                    }
                }
                else
                {
                    if (goodsspeclength > FontCount)
                    {
                        btn.Text = liTemp[i].goodsspectype.Trim().Substring(goodsspeclength - FontCount, FontCount) + " ￥" + (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway == true ? Convert.ToDecimal(0) : liTemp[i].price).ToString();
                    }
                    else
                    {
                        btn.Text = liTemp[i].goodsspectype + " ￥" + (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway == true ? Convert.ToDecimal(0) : liTemp[i].price).ToString();
                    }
                }

                btn.Size = new Size(ProdBtnW, ClsBtnH);
                // Layout 0 has seven columns of 130-wide buttons on a 135 pitch; layout 1 has five
                // columns of 135-wide buttons on a 140 pitch. Both use rows 43 apart starting at
                // 5. For i = 8, layout 0 gives Top 48, Left 140, and layout 1 gives Top 48, Left
                // 425.
                if (_Title == 0)
                {
                    btn.Size = new Size(ProdBtnW - 5, ClsBtnH);
                    btn.Top = (i / 7) * (ClsBtnH + 5) + 5;
                    btn.Left = (i % 7) * ProdBtnW + 5;
                }
                else
                {
                    btn.Size = new Size(ProdBtnW, ClsBtnH);
                    btn.Top = (i / 5) * (ClsBtnH + 5) + 5;
                    btn.Left = (i % 5) * (ProdBtnW + 5) + 5;
                }
                btn.BackColor = this.lblBtnThemeInfo.BackColorBtn;
                btn.ForeColor = this.lblBtnThemeInfo.ForeColorBtn;
                // Name holds the full, untrimmed option type.
                btn.Name = liTemp[i].goodsspectype;
                btn.UseCustomBackColor = true;
                if (_chooseGoodsSpecs != null)
                {
                    var key = _chooseGoodsSpecs.FindAll(p => p.id == liTemp[i].id).FirstOrDefault();
                }

                btn.IsShowBorder = false;
                btn.IsNewButton = true;
                btn.FontSize = ButtonFontSize.Big;
                btn.FontWeight = ButtonFontShape.Quick;
                btn.Margin = new Padding(1);
                // BigButtonClick rebuilds the chosen option from this Tag, so the truncated
                // caption does not affect what is stored.
                btn.Tag = liTemp[i];

                // The hover handlers apply the highlight look on enter and restore the plain look
                // on leave, unless IsChecked is set.
                btn.MouseLeave += Btn_AllMouseLeave;


                btn.MouseEnter += Btn_AllMouseMove;

                btn.UseCustomForeColor = true;
                btn.UseCustomMouseDownForeColor = true;
                btn.Click += BigButtonClick;
                btn.TabStop = false;
                // The add is passed to InvokeAndClose as a delegate, with layout suspended around
                // the single Controls.Add.
                nNewBackGroundPanel.InvokeAndClose(new MethodInvoker(delegate ()
                {
                    nNewBackGroundPanel.SuspendLayout();
                    nNewBackGroundPanel.Controls.Add(btn);
                    nNewBackGroundPanel.ResumeLayout();
                }));
            }
        }

        #region 口味选择按钮

        /// <summary>
        /// 口味选择按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BigButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Reads the option from the button's Tag; in layout 0 that may be a zero-priced
                // copy made by Display.
                var btn = sender as ImageButton;
                GoodsSpec gs = new GoodsSpec();
                gs = JsonUtil.CopyToT<GoodsSpec>(btn.Tag, new GoodsSpec());


                belbebex.pos.model.cashierdb.table.SpecGroup sg = CurrUserLogin.CurrReadAllOpt.GoodsInfo.SpecGroup.Where(x => x.id == gs.groupId).FirstOrDefault();
                // Single-choice rule: if the option's group has optionMode 1 and the line already
                // holds an option of that group, the click is ignored. Multi-choice and ungrouped
                // options are appended on every click.
                if (sg != null && sg.optionMode == 1 && _chooseGoodsSpecs != null && (_chooseGoodsSpecs.Where(x => x.groupId == gs.groupId).Count() > 0))
                {
                }
                else
                {
                    // In takeaway mode a chosen option never carries a surcharge.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                    {
                        gs.price = 0;
                    }


                    // The line's list is re-read on each click, because btnCancel_Click leaves
                    // goodsSpecs null and show() may have attached a new list to Retail.
                    goodsSpecs = Retail.GoodsSpecs;
                    if (goodsSpecs == null)
                    {
                        goodsSpecs = new List<GoodsSpec>();
                    }
                    // The clicked button is highlighted even if the remark dialog below is
                    // cancelled.
                    btn.BackColor = this.lblBtnThemeInfo.BackColorBtn_Move;
                    btn.IsShowBorder = true;
                    btn.IsShowBorderColor = this.lblBtnThemeInfo.BorderColorBtn;

                    // The 其它 entry opens the remark dialog, seeded with the line's Description
                    // through its Tag. On OK with a non-null Tag, the entered text is stored as a
                    // free option with group -1 and id -999.
                    if (gs.id == 0 && gs.goodsspectype == "其它")
                    {
                        FrmNewBeizhus frmNewBeizhus = new FrmNewBeizhus(false);
                        frmNewBeizhus.retail = Retail;
                        if (Retail.Description != null)
                        {
                            frmNewBeizhus.Tag = Retail.Description;
                        }
                        if (frmNewBeizhus.ShowDialog(this) == DialogResult.OK)
                        {
                            if (frmNewBeizhus.Tag != null)
                            {
                                gs.goodsspectype = frmNewBeizhus.Tag.ToString();
                                gs.groupId = -1;
                                gs.price = Convert.ToDecimal(0);
                                gs.id = -999;

                                goodsSpecs.Add(gs);
                            }
                        }
                    }
                    else
                    {
                        goodsSpecs.Add(gs);
                    }
                    // Only a positive surcharge changes the line's money fields; a free option
                    // reaches show() with the amounts untouched.
                    if (gs.price > 0)
                    {
                        // Wipe-out amounts on this line are reset through PosCalculate before the
                        // totals are recomputed.
                        PosCalculate.BarcodeSingleWipeOutAmountReset(new List<RetailProdInfo>() { Retail });

                        PosCalculate.SingleWipeOutAmountReset(new List<RetailProdInfo>() { Retail });
                        // Free line: the actual unit price becomes the sum of all chosen
                        // surcharges, and Total is quantity times that. For quantity 2 with
                        // surcharges 3 and 2, SalePriceActual is 5 and Total is 10.
                        if (Retail.IsFree)
                        {
                            Retail.SalePriceActual = 0;
                            Retail.SalePrice = Retail.SalePrice;
                            Retail.PrimeSalePrice = Retail.PrimeSalePrice;
                            Retail.SalePriceActual = Retail.SalePriceActual + Convert.ToDecimal(goodsSpecs.Sum(p => p.price));
                            if (Retail.FreeGoodsId != 0 && !Retail.IsFree)
                            {
                                Retail.MljTotal = Retail.MljTotal;
                            }

                            Retail.Total = Retail.Quantity * Retail.SalePriceActual;
                        }
                        else
                        {
                            // Paid line: the surcharge is added both to the actual unit price and
                            // to flavor_price.
                            Retail.SalePrice = Retail.SalePrice;
                            Retail.PrimeSalePrice = Retail.PrimeSalePrice;
                            Retail.SalePriceActual = Retail.SalePriceActual + Convert.ToDecimal(gs.price);
                            Retail.flavor_price += Convert.ToDecimal(gs.price);
                            // DscTotal is recomputed from SalePrice only, so surcharges are never
                            // discounted. At rate 100 it is left as it was.
                            if (Retail.DscRate != 100)
                            {
                                Retail.DscTotal = DataExtensions.DecRound((Retail.Quantity * (Retail.SalePrice * (100 - Retail.DscRate) / 100)), 2);
                            }

                            // A non-free line linked to a gift (FreeGoodsId set) drops its
                            // MljTotal before Total is rebuilt.
                            if (Retail.FreeGoodsId != 0 && !Retail.IsFree)
                            {
                                Retail.MljTotal = 0;
                            }

                            // Total is the rounded base amount, minus the rounded discount, plus
                            // the undiscounted surcharges. For SalePrice 20, Quantity 2, DscRate
                            // 90 and flavor_price 3, that is 40 - 4 + 6 = 42.
                            Retail.Total = (DataExtensions.DecRound((Retail.SalePrice * Retail.Quantity), 2))
                                                    - (DataExtensions.DecRound(((100 - Retail.DscRate) / 100 * Retail.SalePrice * Retail.Quantity), 2))
                                                    + Convert.ToDecimal(Retail.flavor_price) * Retail.Quantity;

                            // Both branches add MljTotal back for promotion type 7, whether or not
                            // a member code is set.
                            if (string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                            {
                                if (Retail.PromotionInfo.PromotionType == 7)
                                {
                                    Retail.Total = Retail.Total + Retail.MljTotal;
                                }
                            }
                            else
                            {
                                if (Retail.PromotionInfo.PromotionType == 7)
                                {
                                    Retail.Total = Retail.Total + Retail.MljTotal;
                                }
                            }
                        }
                    }

                    // show() runs for every accepted click, writing the list back to Retail and
                    // redrawing the chosen strip.
                    show();
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击口味", ex);
            }
        }
        #endregion

        #region  已选中口味
        /// <summary>
        /// 已选中口味
        /// </summary>
        private void SelectedButtonClick()
        {
            try
            {
                // Reads the chosen list from Retail. A null or empty list leads to the else
                // branch, which only clears the strip.
                _chooseGoodsSpecs = Retail.GoodsSpecs;
                if (_chooseGoodsSpecs != null && _chooseGoodsSpecs.Count > 0)
                {
                    int ii = 0;
                    // Existing cells are disposed before redrawing, so the strip mirrors
                    // Retail.GoodsSpecs.
                    ClearNewBackGroundPanel2();
                    // Cells are laid out four per row. The outer loop runs Count/4 + 1 times and
                    // returns once every option has a cell, so 5 options fill four cells in row 0
                    // and one in row 1.
                    int jj = _chooseGoodsSpecs.Count / 4;
                    for (int k = 0; k < jj + 1; k++)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            if (ii > _chooseGoodsSpecs.Count - 1)
                            {
                                return;
                            }
                            else
                            {
                                NewBackGroundPanel nNewBackGroundPanel = new NewBackGroundPanel();
                                // With the designer width of 984, each cell is (984 - 40) / 4 =
                                // 236 wide and 32 high, placed at Left 236*j + 8 and Top 32*k + 8.
                                nNewBackGroundPanel.Width = (this.newBackGroundPanel2.Width - 40) / 4;
                                nNewBackGroundPanel.Height = 32;
                                nNewBackGroundPanel.Left = nNewBackGroundPanel.Width * j + 8;
                                nNewBackGroundPanel.Top = k * nNewBackGroundPanel.Height + 8;
                                nNewBackGroundPanel.BackColor = System.Drawing.Color.Transparent;

                                MetroLabel metroLabeltaste = new MetroLabel();
                                metroLabeltaste.AutoSize = false;
                                metroLabeltaste.Width = 200;
                                metroLabeltaste.Name = ii.ToString();
                                metroLabeltaste.BackColor = this.lblBtnThemeInfo.BackColorBtn;
                                metroLabeltaste.UseCustomBackColor = true;
                                // Long names are cut to their last FontCount characters here too,
                                // and the stored price always follows " ￥", in either layout.
                                int goodspecslength = _chooseGoodsSpecs[ii].goodsspectype.Trim().Length;
                                if (goodspecslength > FontCount)
                                {
                                    metroLabeltaste.Text = _chooseGoodsSpecs[ii].goodsspectype.Trim().Substring(goodspecslength - FontCount, FontCount) + " ￥" + _chooseGoodsSpecs[ii].price.ToString();
                                }
                                else
                                {
                                    metroLabeltaste.Text = _chooseGoodsSpecs[ii].goodsspectype + " ￥" + _chooseGoodsSpecs[ii].price.ToString();
                                }
                                metroLabeltaste.FontSize = LabelFontSize.Medium;
                                metroLabeltaste.FontShape = LabelFontShape.Quick;
                                metroLabeltaste.UseCustomForeColor = true;
                                metroLabeltaste.ForeColor = this.lblBtnThemeInfo.ForeColorBtn;
                                metroLabeltaste.Height = 30;
                                metroLabeltaste.Left = 0;
                                metroLabeltaste.Top = 0;
                                nNewBackGroundPanel.Controls.Add(metroLabeltaste);

                                var btnCancelTransaction = new ImageButton();
                                btnCancelTransaction.Size = new Size(30, 30);
                                // The delete button sits right after the 200-pixel label.
                                btnCancelTransaction.Left = 200;
                                btnCancelTransaction.Top = 0;
                                btnCancelTransaction.BackColor = this.lblBtnThemeInfo.BackColorBtn_Move;
                                btnCancelTransaction.UseCustomBackColor = true;
                                // Name holds the option's index in the chosen list and Tag holds
                                // the option. Btn_CancelTransaction removes by that index and
                                // reverses the Tag's price, and the strip is rebuilt after each
                                // change, so the indices stay in step with the list.
                                btnCancelTransaction.Name = ii.ToString();
                                btnCancelTransaction.Tag = _chooseGoodsSpecs[ii];
                                btnCancelTransaction.BackgroundImage = Resources.新版结账信息删除;
                                btnCancelTransaction.Click += new EventHandler(Btn_CancelTransaction);
                                btnCancelTransaction.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;

                                nNewBackGroundPanel.Controls.Add(btnCancelTransaction);
                                this.newBackGroundPanel2.Controls.Add(nNewBackGroundPanel);
                                ii = ii + 1;
                            }
                        }
                    }
                }
                else
                { //做销毁处理
                    ClearNewBackGroundPanel2();
                }
            }
            catch (Exception ec)
            {
                _log.Error("加载口味", ec);
            }
        }

        #endregion

        #region 显示和计数口味

        /// <summary>
        ///  显示和计数口味
        /// </summary>
        private void show()
        {
           // Writes the working list back first; when BigButtonClick created a new list, this is
           // what attaches it to the line.
           Retail.GoodsSpecs = goodsSpecs;
            SelectedButtonClick();
            // flavor_price is recalculated as the sum of the chosen prices, replacing the
            // handlers' incremental adjustments. Null prices add nothing.
            if (goodsSpecs != null && goodsSpecs.Count > 0)
            {
               Retail.flavor_price = Convert.ToDecimal(goodsSpecs.Sum(p => p.price));
            }
            else
            {
                Retail.flavor_price = 0;
            }

            // Taste is rebuilt from scratch as a comma-joined list of option types. An option with
            // a positive price gets its price in parentheses in the current culture's "C" format,
            // so A (unpriced) then B (priced 2) gives "A,B(" + 2m.ToString("C") + ")".
            Retail.Taste = "";
            if (goodsSpecs != null)
            {
                foreach (var item in goodsSpecs)
                {
                    // The first option starts the string and later ones get a comma prefix. An
                    // option with an empty type leaves Taste empty, so the next option gets no
                    // prefix.
                    if (string.IsNullOrEmpty(Retail.Taste))
                    {
                        Retail.Taste = item.goodsspectype;
                    }
                    else
                    {
                        Retail.Taste = Retail.Taste + "," + item.goodsspectype;
                    }
                    if (item.price != null)
                    {
                        if (item.price.Value > 0)
                        {
                            Retail.Taste += "(" + item.price.Value.ToString("C") + ")";
                        }
                    }
                }
            }
        }
        #endregion

        #region 查询口味维护的口味表

        /// <summary>
        /// 查询口味维护的口味表
        /// </summary>
        /// <param name="goodsId">商品ID</param>
        /// <returns></returns>
        public List<GoodsSpec> GetGoods_SpecList(int goodsId)
        {
            // Finds the goods record. A goods with a parentid uses its parent's option links, so
            // variants share the parent's options; an unknown goodsId keeps parentid 0 and uses
            // goodsId itself.
            var goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == goodsId).FirstOrDefault();
            var parentid = (int)0; 
            if (goods != null)
                parentid = goods.parentid;
            var shouldShowGoodsID = 0;
            if (parentid != 0)
                shouldShowGoodsID = parentid;
            else shouldShowGoodsID = goodsId;

            // Joins every option with the group-to-goods links on groupId and keeps the options
            // whose link names the chosen goods.
            var gs = (from goodsSpecTemp in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs
                      join goodsSpecGroupRTemp in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecGroupR
                       on goodsSpecTemp.groupId equals goodsSpecGroupRTemp.groupId
                      select new { gs = goodsSpecTemp, ggsr = goodsSpecGroupRTemp }).Where((a => { return a.ggsr.goodsId == shouldShowGoodsID; })).Select(a => a.gs);
            IList<belbebex.pos.model.cashierdb.table.GoodsSpec> gsTemp = new List<GoodsSpec>();
            // When no option is linked to that goods, every option in the catalogue is returned
            // instead.
            if (gs.Count() == 0)
            {
                gsTemp = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.Skip(0).Take(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.Count).ToList();
            }
            else
            {
                gsTemp = gs.ToList();
            }
            // ToList returns a new list, so the caller's later Add of the 其它 entry leaves the
            // catalogue's list unchanged.
            return gsTemp.ToList();
        }
        #endregion

        #region 口味和备注确定

        /// <summary>
        /// 口味和备注确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSure_Click(object sender, EventArgs e)
        {
            // The click handlers have already applied every change to Retail, so OK only closes
            // the form; no DialogResult is set here.
            Close();
        } 

        
        #endregion

        #region 取消处理

        /// <summary>
        /// 取消处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_CancelTransaction(object sender, EventArgs e)
        {
            try
            {
                // Removes the option at the index stored in the delete button's Name, then
                // reverses its price using the option held in the Tag.
                var btn = sender as ImageButton;
                if (btn.Name != null)
                {
                    goodsSpecs.RemoveAt(Convert.ToInt32(btn.Name));
                }
                GoodsSpec gs = new GoodsSpec();
                gs = JsonUtil.CopyToT<GoodsSpec>(btn.Tag, new GoodsSpec());


                // Only a positive price changes the unit prices and flavor_price.
                if (gs.price > 0)
                {
                    //处理主单品总金额
                    Retail.SalePrice = Retail.SalePrice;
                    Retail.PrimeSalePrice = Retail.PrimeSalePrice;
                    Retail.SalePriceActual = Retail.SalePriceActual - Convert.ToDecimal(gs.price);

                    // A line whose PrimeSalePrice is 0 and whose Description mentions 买赠 or 赠送
                    // goes back to its stored original (…Prim) prices and is marked free again.
                    if (Retail.PrimeSalePrice == 0)
                    {
                        if (Retail.Description != null)
                        {
                            if (Retail.Description.Contains("买赠") || Retail.Description.Contains("赠送"))
                            {
                                Retail.SalePrice = Retail.SalePricePrim;
                                Retail.PrimeSalePrice = Retail.PrimeSalePricePrim;
                                Retail.SalePriceActual = Retail.SalePriceActualPrim;
                                Retail.IsFree = true;
                            }
                        }
                    }
                    Retail.flavor_price -= Convert.ToDecimal(gs.price);

                }
                // Unlike the add path, the discount total is recomputed whatever the rate.
                Retail.DscTotal = DataExtensions.DecRound((Retail.Quantity * (Retail.SalePrice * (100 - Retail.DscRate) / 100)), 2);//折价小计

                PosCalculate.BarcodeSingleWipeOutAmountReset(new List<RetailProdInfo>() { Retail });

                PosCalculate.SingleWipeOutAmountReset(new List<RetailProdInfo>() { Retail });

                if (Retail.FreeGoodsId != 0 && !Retail.IsFree)
                {
                    Retail.MljTotal = 0;
                }

                // A free item is charged only the surcharges of the options still chosen.
                if (Retail.IsFree)
                {
                    Retail.Total = Retail.Quantity * Convert.ToDecimal(goodsSpecs.Sum(p => p.price));
                }
                else
                {
                    // Same formula as the add path, with flavor_price already reduced above.
                    Retail.Total = (DataExtensions.DecRound((Retail.SalePrice * Retail.Quantity), 2))
                                            - (DataExtensions.DecRound(((100 - Retail.DscRate) / 100 * Retail.SalePrice * Retail.Quantity), 2))
                                            + Convert.ToDecimal(Retail.flavor_price) * Retail.Quantity;
                }

                // MljTotal is added back for promotion type 7 in both branches.
                if (string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                {
                    if (Retail.PromotionInfo.PromotionType == 7)
                    {
                        Retail.Total = Retail.Total + Retail.MljTotal;
                    }
                }
                else
                {
                    if (Retail.PromotionInfo.PromotionType == 7)
                    {
                        Retail.Total = Retail.Total + Retail.MljTotal;
                    }
                }

                // show() resets flavor_price and Taste from the shortened list and rebuilds the
                // strip.
                show();

            }
            catch (Exception ex) { }
        } 
        #endregion 

        #region 键盘事件

        private void FrmTeasAndRemark_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so these keys reach the form first. Escape closes
            // with Cancel and Enter takes the OK path; neither undoes changes already made to
            // Retail.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel; this.Close();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                btnSure_Click(btnOk, null);
            }
        }
        #endregion

        #region 光标移出移入事件

        /// <summary>
        /// The OK and Cancel hover handlers swap between the theme's idle and _Move images.
        /// </summary>
        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = themeInfo.ImgOk_Move;
        }

        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = themeInfo.ImgOk;
        }

        private void Btn_MouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = themeInfo.ImgCancel_Move;
        }
        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = themeInfo.ImgCancel;
        }
        /// <summary>
        /// Highlight look shared by option, group and all-options buttons; it also serves as the
        /// checked look.
        /// </summary>
        private void Btn_AllMouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackColor = this.lblBtnThemeInfo.BackColorBtn_Move;
            (sender as ImageButton).ForeColor = this.lblBtnThemeInfo.ForeColorBtn_Move;
            (sender as ImageButton).IsShowBorder = true;
            (sender as ImageButton).IsShowBorderColor = (sender as ImageButton).IsShowBorderColor = this.lblBtnThemeInfo.BorderColorBtn;
        }
        private void Btn_AllMouseLeave(object sender, EventArgs e)
        {
            var btn = sender as ImageButton;
            // Checked buttons keep their highlight when the pointer leaves; only unchecked ones
            // revert.
            if (btn.IsChecked == false)
            {
                btn.BackColor = this.lblBtnThemeInfo.BackColorBtn;
                btn.ForeColor = this.lblBtnThemeInfo.ForeColorBtn;
                btn.IsShowBorder = false;
            }
        }

        #endregion

        #region 

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Clear all: resets the wipe-outs, subtracts the sum of every chosen price from
                // the actual unit price, and drops the list. show() then stores null in
                // Retail.GoodsSpecs and zeroes flavor_price and Taste.
                PosCalculate.BarcodeSingleWipeOutAmountReset(new List<RetailProdInfo>() { Retail });

                PosCalculate.SingleWipeOutAmountReset(new List<RetailProdInfo>() { Retail });
                Retail.SalePrice = Retail.SalePrice;
                Retail.PrimeSalePrice = Retail.PrimeSalePrice;
                // Null prices convert to 0, so chosen prices 3, null and 2 add up to 5, which
                // comes off SalePriceActual.
                decimal totol = 0;
                if (goodsSpecs != null)
                {
                    foreach (var item in goodsSpecs)
                    {
                        totol += Convert.ToDecimal(item.price);
                    }
                }
                Retail.SalePriceActual = Retail.SalePriceActual - Convert.ToDecimal(totol);
                // With goodsSpecs null, the next option click starts a new list from
                // Retail.GoodsSpecs.
                goodsSpecs = null;

                // Same gift restoration as in the delete path.
                if (Retail.PrimeSalePrice == 0)
                {
                    if (Retail.Description != null)
                    {
                        if (Retail.Description.Contains("买赠") || Retail.Description.Contains("赠送"))
                        {
                            Retail.SalePrice = Retail.SalePricePrim;
                            Retail.PrimeSalePrice = Retail.PrimeSalePricePrim;
                            Retail.SalePriceActual = Retail.SalePriceActualPrim;
                            Retail.IsFree = true;
                        }
                    }
                }
                Retail.DscTotal = DataExtensions.DecRound((Retail.Quantity * (Retail.SalePrice * (100 - Retail.DscRate) / 100)), 2);//折价小计


                if (Retail.FreeGoodsId != 0 && !Retail.IsFree)
                {
                    Retail.MljTotal = 0;
                }

                // The conditional binds more loosely than the subtraction, so a free line totals 0
                // and a paid line gets base minus discount with no surcharge. For SalePrice 20,
                // Quantity 2 and DscRate 90, Total is 40 - 4 = 36.
                Retail.Total = Retail.IsFree ? 0 : (DataExtensions.DecRound((Retail.SalePrice * Retail.Quantity), 2))
                                        - (DataExtensions.DecRound(((100 - Retail.DscRate) / 100 * Retail.SalePrice * Retail.Quantity), 2));
                // As in the other paths, MljTotal is added back for promotion type 7 in both
                // branches.
                if (string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                {
                    if (Retail.PromotionInfo.PromotionType == 7)
                    {
                        Retail.Total = Retail.Total + Retail.MljTotal;
                    }
                }
                else
                {
                    if (Retail.PromotionInfo.PromotionType == 7)
                    {
                        Retail.Total = Retail.Total + Retail.MljTotal;
                    }
                }

                show();

            }
            catch (Exception ex) { }
        }

        #endregion

        /// <summary>
        /// Renders option buttons for the current liTemp and PriceliTemp and rebuilds the group
        /// buttons; runs on load and after each group selection.
        /// </summary>
        private void Display()
        {
            // Layout 0 with unpriced options: the split panels, the group list and the all-options
            // button are hidden, and every child of pgPnlfill is disposed, so the buttons go
            // straight into pgPnlfill.
            if (this.liTemp.Count > 0 && _Title == 0)
            {
                this.metroLabel2.Visible = false;
                nbpPrice.Visible = false;
                this.metroLabel3.Visible = false;
                this.nbpnoprice.Visible = false;

                this.npanlTastegroup.Visible = false;
                this.btnAlltastedisplay.Visible = false;

                _log.Info("开始初始化无价口味");
                foreach (Control c in this.pgPnlfill.Controls) { c.Dispose(); }
                this.pgPnlfill.Controls.Clear();
                // Priced options are added to liTemp as copies whose price is 0, so in this layout
                // they appear without a price and a click adds them with no surcharge.
                if (PriceliTemp != null && PriceliTemp.Count > 0)
                {
                    foreach (GoodsSpec item in PriceliTemp)
                    {
                        GoodsSpec specitem = new GoodsSpec();
                        specitem.goodsspecdescription = item.goodsspecdescription;
                        specitem.goodsspectype = item.goodsspectype;
                        specitem.groupId = item.groupId;
                        specitem.id = item.id;
                        specitem.isdeleted = item.isdeleted;
                        specitem.localid = item.localid;
                        specitem.orderkey = item.orderkey;
                        specitem.price = 0;

                        liTemp.Add(specitem);
                    }
                }
                liTemp.OrderBy(p => p.id);
                // Renders the unpriced options and the zero-priced copies together into the fill
                // panel.
                PriveFlavor(liTemp, pgPnlfill);//重新呈现有些口味
            }
            else if (this._Title == 1)
            {
                // Layout 1: priced options go to nbpPrice and unpriced ones to nbpnoprice, with
                // each panel's old buttons disposed first. Nothing is redrawn when both lists are
                // empty.
                if (liTemp.Count > 0 || PriceliTemp.Count > 0)
                {
                    _log.Info("开始初始化有价口味");
                    foreach (Control c in this.nbpPrice.Controls) { c.Dispose(); }
                    this.nbpPrice.Controls.Clear();
                    PriveFlavor(PriceliTemp, nbpPrice);
                    foreach (Control c in this.nbpnoprice.Controls) { c.Dispose(); }
                    this.nbpnoprice.Controls.Clear();
                    PriveFlavor(liTemp, nbpnoprice);
                }
            }
            int kk = 0;
            // The groups offered are those that at least one available option belongs to, in the
            // catalogue's SpecGroup order. Options with a null groupId are skipped.
            List<SpecGroup> lsSpecGroup = (from x in CurrUserLogin.CurrReadAllOpt.GoodsInfo.SpecGroup
                                           join q in _listGoodsSpecs.Where(p => p.groupId != null).ToList().Select(mm => mm.groupId).Distinct().ToList()
                                           on x.id equals q
                                           select x).ToList();
            // Group buttons are rebuilt on every call, all unchecked.
            foreach (Control c in this.npanlTastegroup.Controls) { c.Dispose(); }
            this.npanlTastegroup.Controls.Clear();
            foreach (SpecGroup item in lsSpecGroup)
            {
                var btn = new ImageButton();
                btn.Size = new Size(140, 35);
                // Buttons are 140 by 35, stacked 40 apart from Top 5, so the third group (kk = 2)
                // sits at Top 85.
                btn.Top = kk * (btn.Height + 5) + 5;
                btn.Left = 3;
                btn.IsShowBorder = false;
                btn.IsNewButton = true;
                btn.BackColor = this.lblBtnThemeInfo.BackColorBtn;
                btn.ForeColor = this.lblBtnThemeInfo.ForeColorBtn;
                btn.FontSize = ButtonFontSize.Big;
                btn.FontWeight = ButtonFontShape.Quick;
                btn.UseCustomForeColor = true;
                btn.IsChecked = false;

                btn.Text = item.name.ToString();
                // Tag holds the group, and Tastegroup_Click filters the options by its id.
                btn.Tag = item;
                btn.MouseLeave += Btn_AllMouseLeave;

                btn.MouseEnter += Btn_AllMouseMove;
                btn.Click += Tastegroup_Click;
                btn.UseCustomMouseDownForeColor = true;               

                this.npanlTastegroup.Controls.Add(btn);
                kk++;
            }
        }
        #region 口味点击事件
        /// <summary>
        /// Handles both the group buttons and the all-options button: a non-null Tag means a group,
        /// a null Tag means all options.
        /// </summary>
        private void Tastegroup_Click(object sender, EventArgs e)
        {
            try
            {
                var btn = sender as ImageButton;
                // Unchecks the all-options button and every group button before highlighting and
                // checking the clicked one.
                this.btnAlltastedisplay.BackColor = this.lblBtnThemeInfo.BackColorBtn;
                this.btnAlltastedisplay.ForeColor = this.lblBtnThemeInfo.ForeColorBtn;
                this.btnAlltastedisplay.IsChecked = false;
                this.btnAlltastedisplay.IsShowBorder = false;
                foreach (Control c in npanlTastegroup.Controls)
                {
                    if (c is ImageButton)
                    {
                        (c as ImageButton).BackColor = this.lblBtnThemeInfo.BackColorBtn;
                        (c as ImageButton).ForeColor = this.lblBtnThemeInfo.ForeColorBtn;
                        (c as ImageButton).IsChecked = false;
                        (c as ImageButton).IsShowBorder = false;
                    }
                }
                 
                btn.BackColor = this.lblBtnThemeInfo.BackColorBtn_Move;
                btn.IsShowBorder = true;
                btn.IsShowBorderColor = this.lblBtnThemeInfo.BorderColorBtn;
                btn.ForeColor = this.lblBtnThemeInfo.ForeColorBtn_Move;
                btn.IsChecked = true;

                if (btn.Tag != null)
                {
                    SpecGroup mSpecGroup = (SpecGroup)btn.Tag;
                    // The title shows single-choice or multi-choice wording by optionMode, or
                    // plain 口味 when optionMode is null or the group is named 全部口味展示.
                    this.lbltitile.Text = mSpecGroup.optionMode != null && mSpecGroup.name != "全部口味展示"
                        ? (mSpecGroup.optionMode == 1 ? "口味（单选）" : "口味（多选）") : "口味";

                    // Filters by the same rules as the load handler, restricted to the group's id.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                    {
                        liTemp = _listGoodsSpecs.FindAll(m => m.groupId == mSpecGroup.id).OrderBy(p => p.id).ToList();
                    }
                    else
                    {
                        liTemp = _listGoodsSpecs.FindAll(m => (m.price == 0 || m.price == null) && m.groupId == mSpecGroup.id).OrderBy(p => p.id).ToList();
                        // For weighed items PriceliTemp is never assigned, so it stays empty.
                        if (!Retail.isTiWeight)
                        {
                            PriceliTemp = _listGoodsSpecs.FindAll(m => m.price > 0 && m.groupId == mSpecGroup.id).OrderBy(p => p.id).ToList();
                        }
                    }
                }
                else
                {
                    // All-options path: restores the full lists exactly as the load handler builds
                    // them.
                    this.lbltitile.Text = "口味";
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                    {
                        liTemp = _listGoodsSpecs;
                    }
                    else
                    {
                        liTemp = _listGoodsSpecs.FindAll(m => m.price == 0 || m.price == null).OrderBy(p => p.id).ToList();
                        if (!Retail.isTiWeight)
                        {
                            PriceliTemp = _listGoodsSpecs.FindAll(m => m.price > 0).OrderBy(p => p.id).ToList();
                        }
                    }
                }

                // Redraws the option and group buttons from the new lists.
                Display();
            }
            catch (Exception ex) { }
        }
        #endregion

        #region 清除
        /// <summary>
        /// Disposes each chosen-strip cell together with its label and delete button, then empties
        /// the strip. Used before each redraw and on dispose.
        /// </summary>
        private void ClearNewBackGroundPanel2()
        {
            foreach (Control c in this.newBackGroundPanel2.Controls)
            {
                var p = c as System.Windows.Forms.Panel;
                if (p != null)
                {
                    foreach (Control c1 in p.Controls)
                    {
                        c1.Dispose();
                    }
                    p.Controls.Clear();
                }
                c.Dispose();
            }
            this.newBackGroundPanel2.Controls.Clear();
        }
        #endregion
        #region
        /// <summary>
        /// 防止界面闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The flag is OR-ed into the base parameters, so styles set by the base class are
                // kept.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; //使用双缓冲
                return cp;
            }
        }

        #endregion

        /// <summary>
        /// Disposes the runtime-created buttons and chosen-strip cells before the designer
        /// components and the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ClearNewBackGroundPanel2();
                foreach (Control c in this.pgPnlfill.Controls) { c.Dispose(); }
                foreach (Control c in this.nbpPrice.Controls) { c.Dispose(); }
                foreach (Control c in this.nbpnoprice.Controls) { c.Dispose(); }
                foreach (Control c in this.npanlTastegroup.Controls) { c.Dispose(); }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
