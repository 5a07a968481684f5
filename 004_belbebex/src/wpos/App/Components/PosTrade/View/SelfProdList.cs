/*
 * Shows a paged grid of product buttons for self-service selling and turns a button press into a
 * cart line. Load builds a fixed pool of hidden GoodsBtn controls sized to fit pnlBody. Assigning
 * AllGoodses resets to page one, works out the page count and binds the first slice; the page
 * buttons later rebind other Id-ordered slices into the same pool and hide unused buttons. Each
 * binding computes promotion, member price, tip text and sold-out figures and stores the GoodTemp
 * in the button's Tag. A press reads that Tag, runs package, specification, weighing,
 * price-change, expiry and stock checks, passes the result to the self-weighing controller and
 * then plays a sound.
 */
using log4net;
using Newtonsoft.Json;
using belbebex.core.socket.server;
using belbebex.pos.constant;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.wpos.App.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Message = System.Windows.Forms.Message;
using belbebex.pos.@extension;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.utils;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.pos.cds.models.screen;
using System.IO;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public partial class SelfProdList : UserControl
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(SelfProdList));

        /// <summary>
        /// Shared business object used both for promotion lookups while binding buttons and for
        /// package-group handling when a button is pressed.
        /// </summary>
        private TradeProdBC _tradeProdBc = TradeProdBC.Instance;
        /// <summary>
        /// Receives the finished GoodTemp in BodyButtonClick and returns the RetailProdInfo whose
        /// name, total and price feed the sound text and the customer display.
        /// </summary>
        private FrmSelfWeighingController _selfWeighingController = new FrmSelfWeighingController();

        /// <summary>
        /// Read only by PreGenerateGoodsBtns, so a new mode set after Load reaches no button until
        /// the pool is rebuilt.
        /// </summary>
        private GoodsShowModeEnum goodsShowModeEnum = GoodsShowModeEnum.Normal_Img;
        public GoodsShowModeEnum ShowModeEnum
        {
            set
            {
                goodsShowModeEnum = value;
            }
            get
            {
                return goodsShowModeEnum;
            }
        }

        /// <summary>
        /// Page-turn control; it is not in the designer layout and is added to this control's own
        /// Controls by ShowPageBtn, on top of the last grid cell.
        /// </summary>
        NumberUpDownPages ucTurnPage = new NumberUpDownPages();

        /// <summary>
        /// One-based index of the page shown; it is kept equal to ucTurnPage.CurrPage by
        /// ReSetBtnSize and the two page-click handlers.
        /// </summary>
        private int currPageGoods = 0;
        private int colCountBtnGoods = 0;//商品按钮列数
        private int rowCountBtnGoods = 0;//商品按钮行数

        public int ColCountBtnGoods
        {
            get
            {
                // Recomputed from the live panel width on every read, so anything set through the
                // setter is replaced on the next get. With the designer width of 290 and a cell of
                // 218 + 2 * 6 = 230, this gives 1 column.
                colCountBtnGoods = this.pnlBody.ClientSize.Width / (widthBtnGoods+ (2 * marginBtnGoods));
                return colCountBtnGoods;
            }
            set { colCountBtnGoods = value; }
        }

        public int RowCountBtnGoods
        {
            get
            {
                // Same idea for rows: the designer height of 627 divided by 120 + 2 * 6 = 132
                // gives 4 rows.
                rowCountBtnGoods = pnlBody.ClientSize.Height / (heightBtnGoods + (2 * marginBtnGoods));
                return rowCountBtnGoods;
            }
            set { rowCountBtnGoods = value; }
        }

        /// <summary>
        /// Margin, height and width of one button cell; the row, column and page-button position
        /// formulas all assume every cell is width or height plus twice this margin.
        /// </summary>
        private int marginBtnGoods = 6;//按钮边距
        private int heightBtnGoods = 120;//按钮高度
        private int widthBtnGoods = 218; //宽度
        private int fontSize = 16;//名称可能的字体


        /// <summary>
        /// Writing the field directly does not change the page control's visibility; only the
        /// property setter below does that.
        /// </summary>
        private bool isShowPageUC = false;
        /// <summary>
        /// 是否显示翻页按钮
        /// </summary>
        public bool IsShowPageUC
        {
            get { return isShowPageUC; }
            set
            {
                isShowPageUC = value;
                ucTurnPage.Visible = value;
            }
        }

        /// <summary>
        /// 每页显示多少商品
        /// </summary>
        private int pageCountBtnGoods
        {
            get
            {
                // One grid cell is given up for the page-turn control when paging is on. With the
                // designer sizes, 4 rows by 1 column gives 4 goods per page, or 3 while paging is
                // shown.
                int mm = RowCountBtnGoods * ColCountBtnGoods;
                if (isShowPageUC)
                {
                    mm--;
                }
                return mm;
            }
        }

        private List<GoodTemp> allGoodses = null;
        /// <summary>
        /// 所有的商品
        /// </summary>
        public List<GoodTemp> AllGoodses
        {
            get { return allGoodses; }
            set
            {
                // A null list is ignored and the previous goods stay on screen.
                if (value != null)
                {
                    // Page state is reset before the page count is computed, so a new category
                    // always starts on page one.
                    ReSetBtnSize();
                    allGoodses = value;
                    GetGoodsPageInfoAfterClickCategory(allGoodses.Count);
                    // The first page is bound from the whole Id-sorted list; RefreshAreaGoods
                    // fills only as many goods as there are pooled buttons, and the page handlers
                    // later slice with the same Id order.
                    Goodses = allGoodses.OrderBy(item => item.Id).ToList();
                }
            }
        }

        private List<GoodTemp> goodses = null;
        /// <summary>
        /// 设置显示的商品信息
        /// </summary>
        public List<GoodTemp> Goodses
        {
            get { return goodses; }
            set
            {
                if (value != null)
                {
                    // Any non-null list is stored and drawn at once; an empty list hides every
                    // button.
                    goodses = value;
                    RefreshAreaGoods(value);
                }
            }
        }

        /// <summary>
        /// Left at the enum default unless the white theme is configured; ThemeColor runs in the
        /// constructor, before Load builds the buttons that copy this value.
        /// </summary>
        ThemeColorEnum themeColor;

        public SelfProdList()
        {
            // Cross-thread checks are switched on after the designer controls exist, so touching
            // any control from a worker thread throws InvalidOperationException instead of passing
            // silently.
            InitializeComponent();
           
            CheckForIllegalCrossThreadCalls = true;
            ThemeColor();
            SetEvent();
        }

        private void SetEvent()
        {

        }

        private readonly ClsMci _clsMci = new ClsMci();

        private void ThemeColor()
        {
            // In the designer the login state behind CurrUserLogin is not available, so theme
            // lookup is skipped there.
            if (Theme.IsDesignMode(this)) return;

            // Only the exact setting "WhiteTheme" switches colours; any other value keeps the dark
            // designer colours.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect == "WhiteTheme")
            {
                themeColor = ThemeColorEnum.White;
                this.BackColor = Color.FromArgb(234, 238, 246);
                lblTitle.ForeColor = Color.FromArgb(51,51,51);
            }
        }

        /// <summary>
        /// 预生成商品按钮
        /// 会根据每页商品个数生成相应的按钮
        /// </summary>
        private void PreGenerateGoodsBtns()
        {
            try
            {
                // Old buttons are disposed and removed before a new pool is built, so calling this
                // again does not stack buttons in the flow panel.
                foreach (var c in pnlBody.Controls)
                {
                    ((Control)c).Dispose();
                }
                pnlBody.Controls.Clear();

                // The pool has one button per grid cell (rows times columns), including the cell
                // that the page control may later cover.
                for (int i = 0; i < RowCountBtnGoods * ColCountBtnGoods; i++)
                {
                    GoodsBtn goodsBtn = new GoodsBtn();
                    goodsBtn.ShowMode = goodsShowModeEnum;
                    goodsBtn.Size = new Size(widthBtnGoods, heightBtnGoods);
                    goodsBtn.Margin = new Padding(marginBtnGoods);
                    goodsBtn.FontSize = fontSize;
                    goodsBtn.TabStop = false;
                    goodsBtn.ThemeColor = themeColor;
                    // Every pooled button is wired to the same click handler; which product it
                    // sells is decided only by its Tag when pressed.
                    GetGoodsBtnEvent(goodsBtn);
                    // Buttons start hidden and become visible only when UpdateGoodsBtn binds a
                    // product to them.
                    goodsBtn.Visible = false;
                    pnlBody.Controls.Add(goodsBtn);
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }

        /// <summary>
        /// 商品按钮动态绑定事件
        /// </summary>
        /// <param name="btnG"></param>
        private void GetGoodsBtnEvent(GoodsBtn btnG)
        {
            // Removing the handler before adding it keeps a button from firing BodyButtonClick
            // twice if it is wired again.
            btnG.BtnClick -= BodyButtonClick;
            btnG.BtnClick += new EventHandler(BodyButtonClick);
            btnG.DoubleClick -= BodyButtonClick;
            btnG.DoubleClick += BodyButtonClick;
        }

        /// <summary>
        /// 展示翻页按钮
        /// </summary>
        private void ShowPageBtn()
        {
            // Places the page control over the last cell of the grid in this control's
            // coordinates. With 4 rows and 1 column: y = 3 * 132 + 53 + 6 = 455, x = 0 * 230 + 0 +
            // 6 = 6.
            int y = (RowCountBtnGoods - 1) * ((2 * marginBtnGoods) + heightBtnGoods) + this.pnlBody.Location.Y + marginBtnGoods;
            int x = (ColCountBtnGoods - 1) * ((2 * marginBtnGoods) + widthBtnGoods) + this.pnlBody.Location.X + marginBtnGoods;
            ucTurnPage.Location = new Point(x, y);
            ucTurnPage.Size = new Size(widthBtnGoods, heightBtnGoods);
            this.Controls.Add(ucTurnPage);
            // Without BringToFront, pnlBody, which fills the same area, would draw over the page
            // control.
            ucTurnPage.BringToFront();
        }

        private void SelfProdList_Load(object sender, EventArgs e)
        {
            // Goods have to be assigned after this runs: before the pool exists RefreshAreaGoods
            // finds no GoodsBtn and binds nothing.
            ReSetBtnSize();
            PreGenerateGoodsBtns();
            // Removing before adding keeps the page handlers attached once if Load is raised
            // again.
            ucTurnPage.PrePage_Click -= ucTurnPage_PrePage_Click;
            ucTurnPage.NextPage_Click -= ucTurnPage_NextPage_Click;
            ucTurnPage.PrePage_Click += ucTurnPage_PrePage_Click;
            ucTurnPage.NextPage_Click += ucTurnPage_NextPage_Click;
        }

        /// <summary>
        /// 当分类被点击重置按钮信息， 页信息
        /// </summary>
        private void ReSetBtnSize()
        {
            // The internal page counter and the control's displayed page are reset together so
            // later Skip arithmetic and the displayed page agree.
            currPageGoods = 1;
            ucTurnPage.CurrPage = 1;
        }

        /// <summary>
        /// 根据获取的商品数量，获取翻页信息， 
        /// </summary>
        /// <param name="goodsCount"></param>
        private void GetGoodsPageInfoAfterClickCategory(int goodsCount)
        {
            // The field is cleared first so the comparison uses the full grid size; the page count
            // below then uses the reduced size once paging is on. Example with the designer sizes:
            // 10 goods > 4, paging on, page size 3, 10 / 3 = 3 with remainder 1, so TotalPage is
            // 4; 4 goods give 4 > 4 false and one page.
            isShowPageUC = false;
            //比较商品数量，判断是否需要翻页
            if (goodsCount > pageCountBtnGoods)
            {
                IsShowPageUC = true;
            }
            else
            {
                IsShowPageUC = false;
            }
            //计算总页数
            int pageNumGoods = goodsCount / pageCountBtnGoods;
            // A partly filled last page still counts as a page.
            if (goodsCount % pageCountBtnGoods != 0)
            {
                pageNumGoods += 1;
            }
            //月染页面数翻页控件
            ucTurnPage.TotalPage = pageNumGoods;
        }

        /// <summary>
        /// 显示商品
        /// 需要在ContainBody范畴内处理：当TLP摆不下足够的商品按钮时，调整ContainBody的Height；若高超过限制，调小行距距
        /// </summary>
        private void RefreshAreaGoods(List<GoodTemp> goods)
        {
            // Buttons are taken in the panel's control order, so goods and buttons pair up by
            // position. If there are fewer pooled buttons than goods, the extra goods are not
            // shown.
            List<GoodsBtn> btnGoodsList = pnlBody.Controls.OfType<GoodsBtn>().Take(goods.Count).ToList();//该页需要的按钮
            int btnGcount = Math.Min(goods.Count, btnGoodsList.Count);//满足显示商品，按钮的数量

            //绑定按钮信息
            for (int i = 0; i < btnGcount; i++)
            {
                //计算促销
                goods[i].PromotionInfo = _tradeProdBc.CheckPromotion(goods[i].Id, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), goods[i].IsPackage,
                    (goods[i].Toweigh == 1 && goods[i].PriceType == 0), null, false);
                // Promotion info is written into the GoodTemp before binding because
                // UpdateGoodsBtn reads it to choose the tip text and may replace it.
                UpdateGoodsBtn(btnGoodsList[i], goods[i]);
            }

            //干掉剩余商品按钮
            pnlBody.Controls.OfType<GoodsBtn>().Except(btnGoodsList).ToList().ForEach(x => { x.Visible = false; });
            // Pairs with the SuspendLayout done by AbortThreadUpdateGoodsImg before a page change;
            // the panel lays out only once after all buttons are rebound.
            pnlBody.ResumeLayout();

            //展示分页 (若按钮为商品数量， 需要增加，分页按钮)
            if (isShowPageUC)
            {
                // The page control is repositioned and brought forward on every refresh while
                // paging is on, so it stays above the rebound buttons.
                ShowPageBtn();
            }
        }

        /// <summary>
        /// 更新桌头绑定信息
        /// </summary>
        /// <param name="btnG"></param>
        /// <param name="goods"></param>
        private void UpdateGoodsBtn(GoodsBtn btnG, GoodTemp goods)
        {
            btnG.GoodsName = goods.ProdName;
            // The button's Name holds the product Id as text; UpdateGoodsBtn(string, decimal)
            // finds buttons by that Name.
            btnG.Name = goods.Id.ToString();
            if (btnG.ShowMode != GoodsShowModeEnum.Normal_No_Img)
            {
                //商品图片处理
                btnG.Img = GetButtonsImageInfo(goods.Id, goods.ImageName);
            }
            // Tip text is set in order of rising priority: new, then hot, then member discount or
            // member price, then the promotion label, each later one replacing the earlier.
            btnG.TipsText = goods.IsNewGoods ? "新品" : "";
            //标签
            if (goods.IsHotGoods)
            {
                btnG.TipsText = "热销";
            }

            //给 单位赋值
            if (goods.UnitName.Length > 2)
            {
                // Only the first two characters of the unit are shown, so a four-character unit
                // "ABCD" appears as "AB".
                btnG.Unit = goods.UnitName.Substring(0, 2);
            }
            else
            {
                btnG.Unit = goods.UnitName;
            }

            decimal price = 0;
            // The price starts as the normal sale price and may be lowered by the member branch
            // and then by a single-product promotion.
            btnG.PriceShowMode = PriceShowMode.Normal;
            //会员计算
            if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null && !goods.IsChangePrice)
            {
                // Member pricing is applied only when a member is on the current sale with a known
                // type and the product is not price-editable. Policy 0 keeps the sale price,
                // policy 3 applies the type's discount rate, and any other policy asks the product
                // for its member price.
                if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 0)
                {
                    price = goods.SalePrice;
                }
                else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 3)
                {
                    // The discount is taken off the original sale price. With PrimeSalePrice 20.00
                    // and discountrate 85: 20 * (100 - 85) / 100 = 3.00 off, giving 17.00.
                    price = goods.PrimeSalePrice - Math.Round(goods.PrimeSalePrice * ((100 - Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate.Value)) / 100), 2, MidpointRounding.AwayFromZero);
                    price = price.DecRound(2);
                    btnG.TipsText = "折扣价";
                }
                else
                {
                    //传入会员类型，会计算出会员价
                    decimal relayMemPrice = goods.GetRelayMemPrice(CurrUserLogin.CurrSaleTradeInfo.VipType);
                    //判断会员价是否小于设置的 会员价
                    if (relayMemPrice < goods.SalePrice)
                    {
                        // The member price is used only when it is strictly below the sale price,
                        // otherwise the button keeps the sale price and the earlier tip.
                        btnG.TipsText = "会员价";
                        price = relayMemPrice;
                    }
                    else
                    {
                        price = goods.SalePrice;
                    }
                }
            }
            else
            {
                price = goods.SalePrice;
            }

            // Promotions without detail rows or with Id 0 leave the price and tip untouched.
            if (goods.PromotionInfo.PromotionId > 0 && goods.PromotionInfo.IsExistDetail)
            {
                switch (goods.PromotionInfo.PromotionType)
                {
                    case (int)PromotionType.Quantity:
                        btnG.TipsText = "数量促销";
                        break;
                    case (int)PromotionType.PARITY:
                        btnG.TipsText = "奇偶促销";
                        break;
                    case (int)PromotionType.CASH_BACK:
                        btnG.TipsText = "满减促销";
                        break;
                    case (int)PromotionType.BUY_GIFT:
                        btnG.TipsText = "买赠促销";
                        break;
                    case (int)PromotionType.SPECIFIED_PRODUCT:
                        // For single-product promotions the number is carried in PromotionName,
                        // and it must parse as a decimal.
                        decimal discount = Convert.ToDecimal(goods.PromotionInfo.PromotionName);
                        // When isDiscount is set the number is a percentage of the sale price
                        // (30.00 at 80 gives 24.00), otherwise it is the promotional price itself.
                        decimal promPrice = goods.PromotionInfo.isDiscount ? Math.Round(goods.SalePrice * discount / 100, 2, MidpointRounding.AwayFromZero) : discount;
                        if (promPrice < price)
                        {
                            btnG.TipsText = "单品促销";
                            price = promPrice;
                        }
                        else
                        {
                            // If the promotion is not cheaper than the price already chosen, it is
                            // dropped from the product so later steps do not treat it as active.
                            goods.PromotionInfo = new PromotionModel();
                        }
                        break;
                    default:
                        break;
                }
            }
            btnG.SpecificationPrice = price;
            btnG.IsSellClear = goods.IsGuqing;
            // For sold-out tracked goods a positive remaining count is shown as an integer; zero
            // or negative shows 0. In every branch except a positive count the button is
            // re-enabled.
            if (goods.IsGuqing)
            {
                if (goods.GuqingNum <= 0)
                {
                    btnG.SellClearNumber = 0;
                    btnG.Enabled = true;
                }
                else
                {
                    btnG.SellClearNumber = goods.GuqingNum.Obj2Int();
                }
            }
            else
            {
                btnG.SellClearNumber = 0;
                btnG.Enabled = true;
            }

            // The bound product is stored in Tag; BodyButtonClick reads it back as the product to
            // sell.
            btnG.Tag = goods;
            btnG.Price = price;
            btnG.Visible = true;
            // Rebinding clears any checked state left over from the product this pooled button
            // showed before.
            if (btnG.IsChecked) { btnG.IsChecked = false; }
            btnG.Invalidate();
        }

        /// <summary>
        /// 取具商品ID取商品 
        /// </summary>
        /// <returns></returns>
        private Image GetButtonsImageInfo(int goodsId, string sImageName)
        {
            // With no image list loaded every button gets the built-in default picture.
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs == null || CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs.Count == 0)
            {
                return Resources.新版商品全图默认图;
            }
            else
            {
                //取商品图片(若没有与商品图片名称对应的文件，则取默认图-即找Id为0的数据)
                var goodImg = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs.Where(x => x.Id == goodsId && x.ImgName == sImageName).Select(x => x.Img).FirstOrDefault();
                // A product image must match both Id and image name; otherwise the entry with Id 0
                // is used, and if none exists the result is null.
                if (goodImg == null)
                {
                    goodImg = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs.Where(x => x.Id == 0).Select(x => x.Img).FirstOrDefault();
                    return goodImg;
                }
                else
                {
                    return goodImg;
                }
            }
        }

        private void ucTurnPage_NextPage_Click(object sender, EventArgs e)
        {
            AbortThreadUpdateGoodsImg(true);
            // The page control and currPageGoods are moved together so both stay in step. The
            // slice is ordered by Id, the same order the first page uses after loading.
            ucTurnPage.CurrPage++;
            currPageGoods++;
            Goodses = AllGoodses.OrderBy(item => item.Id).Skip((currPageGoods - 1) * pageCountBtnGoods).Take(pageCountBtnGoods).ToList();
        }

        private void ucTurnPage_PrePage_Click(object sender, EventArgs e)
        {
            AbortThreadUpdateGoodsImg(true);
            // Mirror of the next-page handler. From page 3 with a page size of 3 this moves to
            // page 2 and shows goods at sorted positions 3 to 5.
            ucTurnPage.CurrPage--;
            currPageGoods--;
            Goodses = AllGoodses.OrderBy(item => item.Id).Skip((currPageGoods - 1) * pageCountBtnGoods).Take(pageCountBtnGoods).ToList();
        }

        /// <summary>
        /// 取消商品图片更新线程
        /// </summary>
        /// <param name="abort"></param>
        private void AbortThreadUpdateGoodsImg(bool abort)
        {
            // Only suspends the panel's layout; RefreshAreaGoods, reached through the Goodses
            // setter, calls the matching ResumeLayout.
            if (abort)
            {
                pnlBody.SuspendLayout();
            }
        }
        public void BodyButtonClick(object sender, EventArgs e)
        {
            // flag records whether the product was added, isPlay whether the finally block may
            // play a sound, and soundMsg the text for speech output.
            bool flag = false;
            bool isPlay = true;
            string soundMsg = string.Empty;
            GoodsBtn goodsBtn = sender as GoodsBtn;

            try
            {
                // The weighing flag is cleared first and set again only if this press goes through
                // the weighing dialog.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.isWeight = false;
                _log.Debug("点击了商品【" + goodsBtn.GoodsName + "】");

                // Without the ordering right nothing is added, but isPlay stays true, so the
                // finally block may still play the failure sound.
                if (CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.diancan, true, FindForm()))
                {
                    bool canAdd = true;
                    bool isStand = false;
                    try
                    {
                        // The button Tag set by UpdateGoodsBtn is the source product; goodstemp
                        // may be replaced by dialog results below.
                        var goodstemp = goodsBtn.Tag as GoodTemp;
                        // mainGood is taken from the tag before any dialog runs; its Id, PriceType
                        // and PromotionInfo are read later, and it is put back in the Tag unless
                        // the price was changed.
                        GoodTemp mainGood = JsonUtil.CopyToT<GoodTemp>(goodstemp, new GoodTemp());

                        //判断该商品是否为 套菜 若有包装组就不取单品规格， 若没有包装组就查当前套菜商品是否有单品规格
                        if (goodstemp.From == 1)
                        {
                            //判断是否是 套菜 且有 单品规格，判断单品规格是否是 商品设置的 同样商品的单品规格
                            if (CurrUserLogin.Business == "1" || CurrUserLogin.Business == "5")
                            {
                                //查包装组
                                var packageGroups = _tradeProdBc.GetPackageGroups(goodstemp.Id);
                                // A package dialog is shown when a choice is required or the
                                // confirm-box option is "1". Otherwise the package is resolved
                                // directly without asking.
                                if (_tradeProdBc.IsChoosePackage(packageGroups))
                                {
                                    FrmNewPackageChoice newPackageChoice = FrmNewPackageChoice.GetInstance();
                                    newPackageChoice.SetInit(_tradeProdBc, goodstemp);
                                    if (newPackageChoice.ShowDialog(FindForm()) == DialogResult.OK)
                                    {
                                        //单品规格点确定按钮
                                        goodstemp = newPackageChoice.Tag as GoodTemp;
                                    }
                                    else
                                    {
                                        // Cancelling the package dialog leaves isPlay true, so the
                                        // finally block may play the failure sound.
                                        return;
                                    }
                                }
                                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowConfirmBox == "1")
                                {
                                    FrmNewPackageChoice newPackageChoice = FrmNewPackageChoice.GetInstance();
                                    newPackageChoice.SetInit(_tradeProdBc, goodstemp);
                                    if (newPackageChoice.ShowDialog(FindForm()) == DialogResult.OK)
                                    {
                                        //单品规格点确定按钮

                                        goodstemp = newPackageChoice.Tag as GoodTemp;
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    //站到包装组兑换份数，将包装物放入购物车，商品放入缓存，商品ID保存套菜ID
                                    _tradeProdBc.GetPackage(goodstemp, packageGroups);
                                }
                            }
                        }
                       
                      
                        //当商品为称重时的单品规格获取
                        //将套菜商品设置为称重商品，单品规格价取套菜商品的规格价
                        List<GoodTemp> goodsStandards = GetGoodStandard.GetGoodsStandard(mainGood.Id);
                        // A specification dialog appears only when the main product has two or
                        // more specifications; the chosen one replaces goodstemp.
                        if (goodsStandards.Count >= 2)
                        {
                            using (FrmNewSpecifications newSpecified = new FrmNewSpecifications(goodsStandards, 0))
                            {
                                if (newSpecified.ShowDialog(FindForm()) == DialogResult.OK)
                                {
                                    goodstemp = newSpecified.Tag as GoodTemp;
                                }
                                else
                                {
                                    // Cancelling a specification, weight or price dialog clears
                                    // isPlay, so no sound is played.
                                    isPlay = false;
                                    return;
                                }
                            }
                        }

                        // Weight entry is required for weighed goods priced by weight (PriceType
                        // 0), but not for uncoded goods.
                        if (goodstemp.Toweigh == 1 && mainGood.PriceType == 0 && !goodsBtn.IsUncodedGoods)
                        {
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.isWeight = true;
                            // Weighed goods need the quantity display set to three decimals; any
                            // other setting stops the press with a message.
                            if (3 != CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                            {
                                //称重商品，商品数量小数位数必须为3
                                WindowsControl.ShowTextWindows(FindForm(), "称重商品，商品数量小数位数必须为3");
                                return;
                            }
                            FrmNewTwoNumPutIn newTwoNumPutIn = new FrmNewTwoNumPutIn();
                            try
                            {
                                // The unit price for weighing is taken from the chosen product and
                                // passed to the weight dialog with its Id and unit name.
                                decimal oddJy = FrmNewMainController.GetWeightUnitPriceByGoodsTemp(goodstemp);
                                newTwoNumPutIn.SetInit(oddJy, goodstemp.Id, goodstemp.UnitName);
                                if (newTwoNumPutIn.ShowDialog(FindForm()) == DialogResult.OK)
                                {
                                    string s;
                                    // The entered weight is rounded to the configured number of
                                    // decimals before any tare is applied.
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow == 1)
                                    {
                                        s = Convert.ToDecimal(newTwoNumPutIn.Tag).ToString("0.0");
                                    }
                                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow == 3)
                                    {
                                        s = Convert.ToDecimal(newTwoNumPutIn.Tag).ToString("0.000");
                                    }
                                    else
                                    {
                                        s = Convert.ToDecimal(newTwoNumPutIn.Tag).ToString("0.00");

                                    }

                                    //称重商品皮重计算
                                    decimal tare = goodstemp.GoodTare;
                                    // With automatic peeling on, a nonzero tare is converted out
                                    // of the weight by UnitConverTareWeight. A weight at or below
                                    // a nonzero tare is refused, and a zero tare keeps the raw
                                    // weight.
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(s) > tare)
                                    {
                                        if (!goodstemp.GoodTare.Equals(decimal.Zero))
                                        {
                                            goodstemp.Quantity = UnitConverWeightAndPrice.UnitConverTareWeight(goodstemp.UnitName, Convert.ToDecimal(s), tare);
                                        }
                                        else
                                        {
                                            goodstemp.Quantity = Convert.ToDecimal(s);
                                        }
                                    }
                                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(s) <= tare)
                                    {
                                        if (!goodstemp.GoodTare.Equals(decimal.Zero))
                                        {
                                            WindowsControl.ShowTextWindows(FindForm(), "商品重量必须大于皮重，请重新称重！");
                                            return;
                                        }
                                        else
                                        {
                                            goodstemp.Quantity = Convert.ToDecimal(s);
                                        }
                                    }
                                    else
                                    {
                                        goodstemp.Quantity = Convert.ToDecimal(s);
                                    }

                                    // isStand is set after a weight or price dialog succeeds and
                                    // is passed on to AddProd.
                                    isStand = true;
                                }
                                else
                                {
                                    isPlay = false;
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure while weighing is logged and not rethrown; the flow
                                // then continues with whatever quantity goodstemp already has.
                                _log.Error("取重失败", ex);
                            }
                            finally
                            {
                                newTwoNumPutIn.Dispose();
                                newTwoNumPutIn = null;
                            }
                        }

                        // Price entry applies to price-editable goods unless the main product's
                        // promotion type is 11, in which case editing is switched off for this
                        // press.
                        if (goodstemp.IsChangePrice && mainGood.PromotionInfo.PromotionType != 11)
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.showCurrentGood && !goodsBtn.IsUncodedGoods)
                            {
                                using (FrmNewPricePutIn newPricePutIn = new FrmNewPricePutIn(goodstemp, 0))//改价
                                {
                                    newPricePutIn.Tag = goodstemp.ProdName;
                                    // The dialog opens with the price currently shown on the
                                    // button, which may already include member or promotion
                                    // pricing.
                                    newPricePutIn.SalePrice = goodsBtn.Price;
                                    if (newPricePutIn.ShowDialog(FindForm()) == DialogResult.OK)
                                    {
                                        goodstemp.SalePrice = Convert.ToDecimal(newPricePutIn.Tag);
                                        goodstemp.PrimeSalePrice = goodstemp.SalePrice; //改价后设置传菜价格
                                        goodsBtn.Price = newPricePutIn.Tag.Obj2Decimal();
                                        goodsBtn.SpecificationPrice = goodstemp.SalePrice;
                                        isStand = true;
                                        goodsBtn.Invalidate();
                                    }
                                    else
                                    {
                                        isPlay = false;
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Without the dialog, the original sale price is kept and copied
                                // into PrimeSalePrice.
                                goodstemp.SalePrice = goodstemp.SalePrice;
                                goodstemp.PrimeSalePrice = goodstemp.SalePrice;//商品的单价
                                isStand = true;
                            }
                        }
                        else if (goodstemp.IsChangePrice && mainGood.PromotionInfo.PromotionType == 11)
                        {
                            goodstemp.IsChangePrice = false;
                        }

                        if (goodstemp.PosPromotionId > 0 && goodstemp.PromotionInfo.Body != null)
                        {
                            // The end is built from enddate's day and endtime's hour and minute
                            // with seconds fixed at 59, then compared with the current time to the
                            // second. A promotion ending at 18:30 stays valid through 18:30:59.
                            if (Convert.ToDateTime(Convert.ToDateTime(goodstemp.PromotionInfo.Body.enddate).ToString("yyyy-MM-dd") + " " + Convert.ToDateTime(goodstemp.PromotionInfo.Body.endtime).ToString("HH:mm:59")) < Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")))
                            {
                                //促销活动已过期，请重新刷新该类商品信息！
                                WindowsControl.ShowTextWindows(FindForm(), "促销活动已过期，请重新刷新改类商品信息！");
                                return;
                            }
                        }

                        //判断是不是估清
                        if (goodstemp.IsGuqing)
                        {
                            // Sold-out handling: stock is locked per product Id, while the figure
                            // shown on the button comes from the parent product when the product
                            // has one.
                            goodsBtn.IsSellClear = true;
                            int goodsid = goodstemp.Id;
                            Item goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == goodstemp.Id).FirstOrDefault();
                            if (goods != null)
                            {
                                // A parentid of 0 marks a main product; otherwise the parent's Id
                                // is used for the button's stock figure.
                                if (goods.parentid == 0)
                                {
                                    goodsid = goodstemp.Id;
                                }
                                else
                                {
                                    var data = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(gs => gs.id == goods.parentid);
                                    if (data != null)
                                    {
                                        goodsid = data.FirstOrDefault().id;
                                    }
                                }
                            }

                            // posStackS (parent or own Id) feeds the button's count, and
                            // posStackSell (own Id) is the record whose lock quantity changes.
                            PosStackSell posStackS = CurrUserLogin.CurrReadAllOpt.PosStackList.FirstOrDefault(pp => pp.goodsid == goodsid);
                            PosStackSell posStackSell = CurrUserLogin.CurrReadAllOpt.PosStackList.FirstOrDefault(pp => pp.goodsid == goodstemp.Id);

                            // IsAllClearNumber is true only when the stock list has at least as
                            // many entries as there are specifications and the other
                            // specifications' remaining counts add up to zero or less.
                            if (goodsStandards.Count > CurrUserLogin.CurrReadAllOpt.PosStackList.Count)
                            {
                                goodsBtn.IsAllClearNumber = false;
                            }
                            else
                            {
                                goodsBtn.IsAllClearNumber = goodsStandards.Where(p => p.Id != goodstemp.Id).Sum(s => s.GuqingNum) > 0 ? false : true;
                            }

                            //判断当前商品是否存在， 若存在就剩余件数
                            if (posStackSell != null)
                            {
                                // In return mode one unit is unlocked, otherwise one is locked.
                                // With quantity 5 and lock 4, a sale press locks the last unit and
                                // leaves GuqingNum 0.
                                if (posStackSell.quantity - posStackSell.lockquantity > 0)
                                {
                                    if (CurrUserLogin.Mstep == "退货")
                                    {
                                        posStackSell.lockquantity -= 1;
                                        goodstemp.GuqingNum = posStackSell.quantity - posStackSell.lockquantity;
                                    }
                                    else
                                    {
                                        posStackSell.lockquantity += 1;
                                        goodstemp.GuqingNum = posStackSell.quantity - posStackSell.lockquantity;
                                    }
                                }
                                else
                                {
                                    // With nothing left to lock the remaining count is still
                                    // written back, but canAdd blocks the add.
                                    goodstemp.GuqingNum = posStackSell.quantity - posStackSell.lockquantity;
                                    canAdd = false;
                                }
                            }
                            if (posStackS != null)
                            {
                                // The all-clear flag stays true only if this product also has
                                // nothing left.
                                if (goodsBtn.IsAllClearNumber)
                                {
                                    goodsBtn.IsAllClearNumber = goodstemp.GuqingNum > 0 ? false : true;
                                }
                                // The button shows the parent's unlocked stock, truncated to an
                                // integer.
                                goodsBtn.SellClearNumber = ((posStackS.quantity - posStackS.lockquantity)).Obj2Int();
                            }
                            else
                            {
                                goodsBtn.IsSellClear = false;
                            }
                            goodsBtn.Invalidate();
                        }
                        if (canAdd)
                        {
                            // The sale total including this line, rounded to cents, may not exceed
                            // 99999999.99. A total of 99999990.00 plus 10.00 * 1 gives
                            // 100000000.00 and is refused.
                            if (Math.Round(CurrUserLogin.CurrSaleTradeInfo.Total + goodstemp.SalePrice * goodstemp.Quantity, 2, MidpointRounding.AwayFromZero) > 99999999.99M)
                            {
                                //选中商品无效，单笔总金额不可大于99999999.99，请重新选择！；
                                WindowsControl.ShowTextWindows(FindForm(), "选中商品无效，单笔总金额不可大于99999999.99，请重新选择！");
                                return;
                            }

                            //动态屏幕 并且双屏开启
                            if (!CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsADScreenMode && CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsDynamicAdvMode && CurrUserLogin.CurrRetailProdInfo != null)
                            {
                                //动态广告只有没有未打印标签时才能播放
                                if (CurrUserLogin.CurrRetailProdInfo.Count == 0 || CurrUserLogin.CurrRetailProdInfo.Where(m => m.Status == 0).ToList().Count == 0)
                                {
                                    if (!CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsADScreenMode && CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsDynamicAdvMode)
                                    {
                                        SocketServerHelper.SendMessageAsync(JsonUtil.ObjectToJson(new core.socket.SocketModel<ScreenStyle>(CurrUserLogin.CurrReadAllOpt.DoubleScreen.StyleIndex == 1 ? ScreenStyle.SecondStyle : ScreenStyle.FirstStyle)));
                                    }
                                }
                            }

                            // The product is handed to the self-weighing controller; its returned
                            // line drives the sound text and the customer display.
                            RetailProdInfo retailProdInfo = _selfWeighingController.AddProd(goodstemp, isStand, FindForm());

                            // A price-changed product stays in the Tag so the next press starts
                            // from the entered price; otherwise the button goes back to mainGood.
                            if (goodstemp.IsChangePrice)
                                goodsBtn.Tag = goodstemp;
                            else
                                goodsBtn.Tag = mainGood;

                            flag = true;
                            // The message spoken in speech mode names the product and line total,
                            // for example "Name 12.50 元".
                            soundMsg = retailProdInfo.GoodsName + " " + retailProdInfo.Total.ToString() + " 元";

                            CustomerDisplay.CustomDisplayOneProdInfo(retailProdInfo.SalePriceActual.ToString(), retailProdInfo.Quantity.ToString(), retailProdInfo.Total.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error("点击商品方法异常", ex);
                        FrmHelper.ShowOkDialog(FindForm(), "出错，错误原因: " + ex.Message + "！", false);
                    }
                }
            }
            finally
            {
                // isPlay is false only after a user cancel in the specification, weight or price
                // dialog, so every other exit, errors included, may still give audio feedback.
                if (isPlay)
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_AddGoods)
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType == 1)
                        {
                            _log.DebugFormat("BodyButtonClick Play enqueue");
                            // Sound mode 1 plays a success or failure file from the Data/Sounds
                            // folder under the current directory.
                            VoicePlaybackHelper.EnqueuePlay(flag ? Directory.GetCurrentDirectory() + "/Data/Sounds/add_goods_success.mp3" : Directory.GetCurrentDirectory() + "/Data/Sounds/add_goods_fail.mp3");
                        }
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType == 2 && !string.IsNullOrEmpty(soundMsg))
                        {
                            var frm = FindForm();
                            // Speech mode runs only when a message exists, which requires a
                            // successful add. If speech is unavailable, the warning is posted back
                            // to the form's thread with BeginInvoke, and only while the form is
                            // still open.
                            Action unSupportTtsAction = () =>
                            {
                                if (frm != null && !frm.IsDisposed)
                                {
                                    frm.BeginInvoke(new Action(() =>
                                    {
                                        WindowsControl.ShowTextWindows(frm, "未检测微软语音合成，无法播放语音！");
                                    }));
                                }
                            };
                            TtsPlaybackHelper.EnqueueSpeak(soundMsg, unSupportTtsAction);
                        }
                    }
                    else if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_AddGoods && !flag)
                    {
                        // With add-goods voice off, only a failed add makes a sound.
                        _log.DebugFormat("BodyButtonClick Play enqueue fail soundEffect");
                        VoicePlaybackHelper.EnqueuePlay(Directory.GetCurrentDirectory() + "/Data/Sounds/add_goods_fail_soundEffect.mp3");
                    }
                }
            }
        }

        public void UpdateGoodsBtn(string goodsId, decimal sellClearNumber)
        {
            // A non-numeric Id is treated as 0.
            var tmpgoodsid = Int32.TryParse(goodsId, out int b) ? b : 0;
            int maingoodsid = 0;
            Item goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == tmpgoodsid).FirstOrDefault();

            if (goods != null)
            {
                // A main product maps to its own button; a specification maps to its parent's
                // button, since buttons are named after the product they were bound with.
                if (goods.parentid == 0)
                {
                    maingoodsid = tmpgoodsid;
                }
                else
                {
                    var data = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(gs => gs.id == goods.parentid);
                    if (data != null)
                    {
                        maingoodsid = data.FirstOrDefault().id;
                    }
                }
            }
            // Only the current page's pooled buttons are searched, so a product not on screen is
            // not updated.
            GoodsBtn goodsBtn = pnlBody.Controls.OfType<GoodsBtn>().Where(x => x.Name == maingoodsid.ToString()).FirstOrDefault();
            if (goodsBtn != null)
            {
                List<GoodTemp> goodsStandards = GetGoodStandard.GetGoodsStandard(tmpgoodsid);
                // Same all-clear rule as in BodyButtonClick, with the passed-in count replacing
                // the product's own remaining count.
                if (goodsStandards.Count > CurrUserLogin.CurrReadAllOpt.PosStackList.Count)
                {
                    goodsBtn.IsAllClearNumber = false;
                }
                else
                {
                    goodsBtn.IsAllClearNumber = goodsStandards.Where(p => p.Id != tmpgoodsid).Sum(s => s.GuqingNum) > 0 ? false : true;
                }
                if (goodsBtn.IsAllClearNumber)
                {
                    goodsBtn.IsAllClearNumber = sellClearNumber <= 0 ? true : false;
                }
                PosStackSell posStackSell = CurrUserLogin.CurrReadAllOpt.PosStackList.FirstOrDefault(pp => pp.goodsid == maingoodsid);
                if (posStackSell != null)
                {
                    // The unlocked stock is rounded down before display, so quantity 3.7 with 1
                    // locked shows 2.
                    goodsBtn.SellClearNumber = Decimal.ToInt32(Math.Floor(posStackSell.quantity - posStackSell.lockquantity));
                }
                goodsBtn.Invalidate();
            }
        }


        protected override CreateParams CreateParams
        {
            get
            {
                // The extra style bit is applied when the native window is created, so it affects
                // only handles created after this runs.
                CreateParams c = base.CreateParams;
                //双缓存
                c.ExStyle |= 0x02000000;
                return c;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Message 0x0014 is dropped here before the base handler sees it, so its default
            // processing never runs for this control.
            if (m.Msg == 0x0014)
            {
                return;
            }
            base.WndProc(ref m);
        }
    }
}
