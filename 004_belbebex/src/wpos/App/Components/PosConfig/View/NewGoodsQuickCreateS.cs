/*
 * Collects a product's barcodes, name, category, unit, prices, weighing data and flags in a modal
 * dialog and saves them through PosApi.SaveGoods, either as a new product or as an edit of an
 * existing Item. The constructor chosen sets the mode: the edit constructor loads an Item through
 * SetDefaultParameter and clears _isCreateMode, while create callers use SetInit with a preset
 * barcode. The checked state of the option buttons is the form's only flag storage; the private
 * bool properties read and write it, and their setters also show or hide the PLU, tare and stock
 * fields and resize panels. On save, CheckProd validates and parses prices into _goods,
 * SetGoodsInfo copies the remaining fields and compares the extra barcode rows against the barcode
 * records loaded at start, and the server's JSON reply decides whether the dialog closes or
 * re-enables its buttons. Server lookups for a scanned barcode and for a PLU code write their
 * results back to the fields through the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.pos.@extension;
using belbebex.core.@extension;
using belbebex.core.diagnostics;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    /// <summary>
    /// 快速建档界面
    /// </summary>
    public class NewGoodsQuickCreateS : BaseCornerDialog
    {
        /// <summary>
        /// 日志记录
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewGoodsQuickCreateS));

        /// <summary>
        /// Last 13-character barcode sent to PosApi.SelectGoods; comparing against it keeps a
        /// second focus loss on the same code from querying again and overwriting the fields.
        /// </summary>
        private string oldBarCode = "";

        /// <summary>
        /// 质量单位
        /// </summary>
        private List<GoodsUnit> unitsSource;

        /// <summary>
        /// 此变量无实际含义，仅用于保存折扣是否选中状态
        /// </summary>
        private bool _isDiscounts;

        /// <summary>
        /// 商品对象
        /// </summary>
        private Item _goods;

        /// <summary>
        /// 商品设置BC
        /// </summary>
        private PosConfigBC _posConfigBc;

        /// <summary>
        /// 商品品类集合
        /// </summary>
        private List<Category> _categories;

        /// <summary>
        /// KG对应的质量单位集合
        /// </summary>
        private readonly List<string> kgUnitsLst = new List<string>() { "公斤", "kg", "Kg", "kG", "KG", "千克", "1000g", "1000G" };

        /// <summary>
        /// G对应的质量单位集合
        /// </summary>
        private readonly List<string> gUnitsLst = new List<string>() { "g", "G", "克" };

        /// <summary>
        /// jin对应的质量单位集合
        /// </summary>
        private readonly List<string> jinUnitsLst = new List<string>() { "斤", "500g", "500G" };

        /// <summary>
        /// Pos界面控制器
        /// </summary>
        private FrmNewMainController _frmMainController;

        /// <summary>
        /// 商品条码集合
        /// </summary>
        private List<GoodsBarCodeR> _barCodeList;

        /// <summary>
        /// 弹出窗口回调
        /// </summary>
        private Action _callbackAction;

        /// <summary>
        /// 修改商品信息
        /// </summary>
        private bool _isUpdateGoodsInformation = false;

        /// <summary>
        /// 模式是否为新增模式
        /// </summary>
        private bool _isCreateMode = true;

        /// <summary>
        /// This and the other flag properties store nothing themselves: the BtnEx checked state is
        /// the value, so reading one reflects what the user clicked and setting one redraws the
        /// button.
        /// </summary>
        private bool _isprint
        {
            get { return Btnisprint.IsChecked; }
            set { Btnisprint.IsChecked = value; }
        }


        //标准商品
        private bool _isStandardGood
        {
            // Only hides the PLU and tare fields when set to true; assigning false changes the
            // button and nothing else.
            set
            {
                btnStandardGoods.IsChecked = value;
                if (value)
                {
                    pnlPLU.Visible = false;

                    labplu.Visible = false;
                    plu.Visible = false;

                    lblTareWeight.Visible = false;
                    txtTareWeight.Visible = false;
                }
            }
        }

        //称重商品
        private bool _isweight
        {
            get
            {
                return BtnisWeight.IsChecked;
            }
            // PLU and tare are shown only when turning on, but the unit list is reloaded on every
            // assignment, so assigning false also brings back the full unit list.
            set
            {
                BtnisWeight.IsChecked = value;
                if (value)
                {
                    pnlPLU.Visible = true;

                    labplu.Visible = true;
                    plu.Visible = true;

                    lblTareWeight.Visible = true;
                    txtTareWeight.Visible = true;
                }
                UpdateUnitComoboxSource();
            }
        }

        //计件商品
        private bool _isPieceGoods
        {
            get
            {
                return btnPieceGoods.IsChecked;
            }
            // Piece goods get a PLU field but no tare field; unlike _isweight, the unit list is
            // left as it is.
            set
            {
                btnPieceGoods.IsChecked = value;
                if (value)
                {
                    pnlPLU.Visible = true;

                    labplu.Visible = true;
                    plu.Visible = true;

                    lblTareWeight.Visible = false;
                    txtTareWeight.Visible = false;
                }
            }
        }

        //允许销售
        private bool _isAllowSale
        {
            get
            {
                return btnAllowSale.IsChecked;
            }
            set
            {
                btnAllowSale.IsChecked = value;
            }
        }

        //允许折扣
        private bool _isdsc
        {
            get
            {
                return BtnisDsc.IsChecked;
            }
            set
            {
                BtnisDsc.IsChecked = value;
            }
        }

        //允许改价
        private bool _isReplacePrice
        {
            get
            {
                return btnIsReplacePrice.IsChecked;
            }
            set
            {
                btnIsReplacePrice.IsChecked = value;
            }
        }

        //允许外卖
        private bool _isAllowTakeOut
        {
            get
            {
                return btnAllowTakeOut.IsChecked;
            }
            set
            {
                btnAllowTakeOut.IsChecked = value;
            }
        }

        //管理库存
        private bool _isstore
        {
            get
            {
                return btnIsStore.IsChecked;
            }
            // The stock quantity panel is shown only in create mode; in edit mode the button state
            // changes but the panel stays hidden.
            set
            {
                btnIsStore.IsChecked = value;
                //库存设置UI显示触发
                StorePanel.Visible = value && _isCreateMode;

                if (StorePanel.Visible)
                {
                    // Each layout pairs a panel3 height with the stock row's top, chosen by how
                    // many member price rows Init left visible; each visible height is 44 pixels
                    // more than its hidden counterpart (309 and 265, 389 and 345, 349 and 305),
                    // which makes room for the 40-pixel stock panel.
                    switch (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipPriceLevelNum)
                    {
                        case 1://只有会员价1
                            panel3.Height = 309;
                            StorePanel.Top = 184;
                            break;
                        case 4:
                        case 5:
                            panel3.Height = 389;
                            StorePanel.Top = 274;
                            break;
                        default:
                            panel3.Height = 349;
                            StorePanel.Top = 229;
                            break;
                    }
                }
                else
                {
                    switch (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipPriceLevelNum)
                    {
                        case 1://只有会员价1
                            panel3.Height = 265;
                            StorePanel.Top = 184;
                            break;
                        case 4:
                        case 5:
                            panel3.Height = 345;
                            StorePanel.Top = 274;
                            break;
                        default:
                            panel3.Height = 305;
                            StorePanel.Top = 229;
                            break;
                    }
                }
            }
        }

        //不定价格
        private bool _isChangePrice
        {
            get
            {
                return btnIsChangePrice.IsChecked;
            }
            set
            {
                btnIsChangePrice.IsChecked = value;
            }
        }

        //标记推荐
        private bool _tagRecommendation
        {
            get
            {
                return btnTagRecommendation.IsChecked;
            }
            set
            {
                btnTagRecommendation.IsChecked = value;
            }
        }

        //标记新品
        private bool _markProduct
        {
            get
            {
                return btnMarkProduct.IsChecked;
            }
            set
            {
                btnMarkProduct.IsChecked = value;
            }
        }

        /// <summary>
        /// 可用的键盘输入字符集
        /// </summary>
        private readonly List<char> _keychar = new List<char>() { '.', '-', '@', '~', '&' };

        /// <summary>
        /// 快速建档界面构造函数
        /// </summary>
        public NewGoodsQuickCreateS(FrmNewMainController frmMainController)
        {
            // Only this constructor keeps the main controller and hooks Shown to focus the barcode
            // box; Init and the default flags are not applied here but by SetInit.
            _log.Debug("Form Constructor");
            this.InitializeComponent();
            // CheckForIllegalCrossThreadCalls is a static Control setting, so this turns on
            // cross-thread checks process-wide; background work in this form reaches controls only
            // through InvokeMethod.
            CheckForIllegalCrossThreadCalls = true;
            _frmMainController = frmMainController;

            barCodeText.TextBoxLostFocus += BarCodeText_LostFocus;

            Shown += NewGoodsQuickCreateS_Shown;
        }

        /// <summary>
        /// 新建商品的页面载入事件
        /// </summary>
        private void NewGoodsQuickCreateS_Load(object sender, EventArgs e)
        {
            // Caps the price boxes at 9999999.99, the same ceiling CheckProd enforces for sale and
            // purchase prices.
            txtPurchasePrice.MaxValue = 9999999.99m;
            price.MaxValue = 9999999.99m;
            txtVipPrice1.MaxValue = 9999999.99m;
            txtVipPrice2.MaxValue = 9999999.99m;
            txtVipPrice3.MaxValue = 9999999.99m;
            txtVipPrice4.MaxValue = 9999999.99m;
            txtVipPrice5.MaxValue = 9999999.99m;

            // Applies the keyboard expansion stored in shared options before placing the bottom
            // buttons for the current mode.
            FoldUpKeyBoard(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll);
            SetBtnLocation();
        }

        private void BarCodeText_LostFocus(object sender, EventArgs e)
        {
            // Only a 13-character barcode that differs from the last one looked up triggers a
            // server query; scanning the same code twice queries once.
            if (barCodeText.Text.Trim().Length == 13 && !oldBarCode.Equals(barCodeText.Text.Trim()))//新建时扫描带价格码是带出商品信息
            {
                oldBarCode = barCodeText.Text.Trim();
                this.InvokeAndClose(new ThreadStart(() =>
                {
                    // Only a reply whose "result" is the string "true" fills the form; any other
                    // reply leaves the fields as typed.
                    JObject jo = JsonUtil.JsonToJObject(PosApi.SelectGoods(barCodeText.Text.ToString().Trim()));

                    if ("true".Equals((string)jo["result"]))
                    {
                        goodsName.Text = jo["data"]["name"].ToString();

                        string price = "";
                        string categoryName = "";
                        string unitName = "";

                        // Price, category and unit are read one at a time so a missing key blanks
                        // only that value: indexing a missing key gives null, ToString then
                        // throws, and the catch stores an empty string.
                        try
                        {
                            price = jo["data"]["price"].ToString();
                        }
                        catch
                        {
                            price = "";
                        }

                        try
                        {
                            categoryName = jo["data"]["categoryName"].ToString();
                        }
                        catch
                        {
                            categoryName = "";
                        }

                        try
                        {
                            unitName = jo["data"]["unitName"].ToString();
                        }
                        catch
                        {
                            unitName = "";
                        }

                        // Maps the returned unit and category names onto the current combo
                        // sources, falling back to the first entry when nothing matches.
                        SetDefaultUnitAndCat(unitName, categoryName);

                        // In create mode all prices are blanked, so prices left from an earlier
                        // scan do not stay next to the new name.
                        if (_isCreateMode)
                        {
                            this.price.Text = "";

                            txtPurchasePrice.Text = "";
                            txtVipPrice1.Text = "";
                            txtVipPrice2.Text = "";
                            txtVipPrice3.Text = "";
                            txtVipPrice4.Text = "";
                            txtVipPrice5.Text = "";
                        }

                        // Focus goes to the name box when the server sent no price or a price is
                        // already present, which can only happen in edit mode because create mode
                        // has just cleared it; otherwise the server price is written and focused.
                        if (string.IsNullOrEmpty(price) || !string.IsNullOrEmpty(this.price.Text.Trim()))
                        {
                            if (goodsName.CanFocus)
                            {
                                goodsName.Focus();
                            }
                        }
                        else
                        {
                            // Keeps at most two decimals and drops trailing zeros, e.g. "12.50"
                            // becomes "12.5" and "3.00" becomes "3".
                            price = Convert.ToDecimal(price).ToString("0.##");

                            this.price.Text = price;
                            if (this.price.CanFocus)
                            {
                                this.price.Focus();
                            }
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// 快速建档界面构造函数(外卖扫描二维码创建商品)
        /// </summary>
        public NewGoodsQuickCreateS(Action callbackAction)
        {
            // Unlike the main constructor, no Shown handler is attached here, so the barcode box
            // is not focused when the dialog appears.
            _log.Debug("Form Constructor");
            this.InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            _callbackAction = callbackAction;
            barCodeText.TextBoxLostFocus += BarCodeText_LostFocus;
        }

        /// <summary>
        /// 快速建档界面构造函数(商品编辑模式)
        /// </summary>
        /// <param name="titleName">界面标题</param>
        /// <param name="good">商品实体</param>
        public NewGoodsQuickCreateS(string titleName, Item good, Action callbackAction)
        {
            _log.Debug("Form Constructor");
            this.InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            // The title replaces the designer default before the item is loaded.
            moveLbl.Text = titleName;
            _callbackAction = callbackAction;
            // Runs Init, switches the form to edit mode and fills every field and barcode row from
            // the item.
            this.SetDefaultParameter(good);
            // Marking the item as weighed inside SetDefaultParameter reassigns the unit combo's
            // data source after its unit was selected, so the unit is picked again here by name
            // from the list now bound.
            if (unitsSource != null) { ComboBoxUnit.SelectedItem = unitsSource.FindAll(p => p.goodsunitname == good.goodsunitname).FirstOrDefault(); }
        }

        /// <summary>
        /// 初始化商品信息
        /// </summary>
        private void Init()
        {
            // Starts as a standard product, so PLU and tare stay hidden until a type button says
            // otherwise.
            _isStandardGood = true;
            //弹窗中的横向滚动条不显示
            pnlBodyTop.HorizontalScroll.Visible = false;

            _posConfigBc = new PosConfigBC();
            // Only leaf categories are offered: CheckGoodsCatIsLegal drops any category that has
            // children, and the category named "套餐" is dropped by name. With no categories the
            // combo keeps its designer item and _categories stays null.
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories != null && CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.Count > 0)
            {
                _categories = new List<Category>();
                foreach (var item in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories)
                {
                    if (CheckGoodsCatIsLegal(item) && !item.catname.Trim().Equals("套餐"))
                        _categories.Add(item);
                }

                catName.DataSource = _categories;
                catName.DisplayMember = "catname";
            }

            // The weighed button is still unchecked at this point, so the full unit list is bound.
            UpdateUnitComoboxSource();

            //处理会员价个数，调整弹窗高度
            switch (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipPriceLevelNum)
            {
                // Each case hides the member price rows beyond the configured count and moves the
                // keyboard toggle and the flag panel up 45 pixels per removed row; panel4 sits at
                // 222 for four or five levels, 177 for two or the default, and 132 for one.
                case 5:
                    lblVipPrice4.Visible = true;
                    txtVipPrice4.Visible = true;
                    lblVipPrice5.Visible = true;
                    txtVipPrice5.Visible = true;
                    panel3.Height = 345;
                    btnFoldUpKeyBoard.Top = 185;
                    panel4.Top = 222;
                    break;
                case 4:
                    lblVipPrice5.Visible = false;
                    txtVipPrice5.Visible = false;
                    panel3.Height = 345;
                    btnFoldUpKeyBoard.Top = 185;
                    btnFoldUpKeyBoard.Left = 435;
                    panel4.Top = 222;
                    break;
                case 2:
                    label3.Visible = false; txtVipPrice3.Visible = false;
                    lblVipPrice4.Visible = false;
                    txtVipPrice4.Visible = false;
                    lblVipPrice5.Visible = false;
                    txtVipPrice5.Visible = false;
                    panel3.Height = 305;
                    btnFoldUpKeyBoard.Top = 140;
                    btnFoldUpKeyBoard.Left = 435;
                    panel4.Top = 177;
                    break;
                case 1:
                    label3.Visible = false; txtVipPrice3.Visible = false;
                    lblVipPrice4.Visible = false;
                    txtVipPrice4.Visible = false;
                    lblVipPrice5.Visible = false;
                    txtVipPrice5.Visible = false;
                    panel3.Height = 275;
                    btnFoldUpKeyBoard.Top = 95;
                    panel4.Top = 132;
                    break;
                // Any level count not listed, such as 3, keeps member prices 1 to 3 and hides 4
                // and 5.
                default:
                    lblVipPrice4.Visible = false;
                    txtVipPrice4.Visible = false;
                    lblVipPrice5.Visible = false;
                    txtVipPrice5.Visible = false;
                    panel3.Height = 305;
                    btnFoldUpKeyBoard.Top = 140;
                    panel4.Top = 177;
                    break;
            }

            // Replaces the Integer input type the designer gave the barcode box with Normal.
            barCodeText.TxtType = TxtInputType.Normal;
        }

        /// <summary>
        /// 设置Pos界面的扫描条码控件的预制条码
        /// </summary>
        /// <param name="barCode"></param>
        public void SetInit(string barCode)
        {
            // Init must run before the barcode is set, since it binds categories and units and
            // sets the layout.
            Init();
            barCodeText.Text = barCode;
            _isAllowSale = true;
            _isdsc = true;
            _isprint = false;

            // When CurrUserLogin.Business is "5", new products start with stock management on; the
            // switch repeats the heights the _isstore setter has just applied.
            if (CurrUserLogin.Business == "5")
            {
                _isstore = true;
                //管理库存控件是显示的
                switch (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipPriceLevelNum)
                {
                    case 1://只有会员价1
                        panel3.Height = 309;
                        StorePanel.Top = 184;
                        break;
                    case 4:
                    case 5:
                        panel3.Height = 389;
                        StorePanel.Top = 274;
                        break;
                    default:
                        panel3.Height = 349;
                        StorePanel.Top = 229;
                        break;
                }
            }
            else
            {
                _isstore = false;
            }
            _isweight = false;
            _isChangePrice = false;
            _isAllowTakeOut = false;
            _tagRecommendation = false;
            _markProduct = false;
            // A fresh Item is held here, though CheckProd replaces it again in create mode before
            // every save.
            _goods = new Item();
        }

        /// <summary>
        /// 设置商品对象
        /// </summary>
        private void SetDefaultParameter(Item good)
        {
            // Edit-mode state is set before Init, so the _isstore setter below keeps the stock
            // panel hidden and SetBtnLocation later hides the save-and-add button.
            _isUpdateGoodsInformation = true;
            _isCreateMode = false;
            Init();
            // Category and unit are matched by id against the item; with no match nothing is
            // selected, and CheckProd then asks for a choice.
            catName.SelectedItem = _categories.FirstOrDefault(item => good.catid.Equals(item.id));
            ComboBoxUnit.SelectedItem = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits.FirstOrDefault(item => good.goodsunitid.Equals(item.id));

            barCodeText.Text = good.barcode;
            goodsName.Text = good.goodsname;

            _isdsc = good.isdsc.GetValueOrDefault();
            _isprint = good.ispricetag.GetValueOrDefault();
            // 同步商品 是否库存 字段过来
            _isstore = good.isstore.GetValueOrDefault();

            //1称重 
            if (good.toweigh == 1)
            {
                //0非计件 2计件
                if (good.pricetype == 2)
                {
                    // toweigh 1 with pricetype 2 is read as a piece product and any other
                    // pricetype as a weighed one; SetGoodsInfo writes the same encoding back.
                    _isPieceGoods = true;
                }
                else
                {
                    _isweight = true;
                }
                // A stored PLU of "0" is shown as an empty box.
                if (good.weighplu == "0")
                {
                    plu.Text = "";
                }
                else
                {
                    plu.Text = good.weighplu;
                }
                //4皮重
                txtTareWeight.Text = !good.GoodTare.HasValue ? "0" : good.GoodTare.ToString();
            }
            // 允许销售
            _isAllowSale = good.goodsstatus == 0;
            // 不定价
            _isChangePrice = good.ischangeprice;
            // The string flags are compared after ToLower because SetGoodsInfo stores them with
            // bool.ToString, which writes "True" or "False".
            _isReplacePrice = "true".Equals(good.isAllowChangePrice.ToLower());
            _isDiscounts = "true".Equals(good.isAllowVipDiscount.ToLower());
            _isAllowTakeOut = good.istakeout;
            _tagRecommendation = good.ishotgood;
            _markProduct = good.isnewgood;

            txtVipPrice1.Text = good.memprice.ToString();
            txtVipPrice2.Text = good.memprice2.ToString();
            txtVipPrice3.Text = good.memPrice3.ToString();
            txtVipPrice4.Text = good.memPrice4.ToString();
            txtVipPrice5.Text = good.memPrice5.ToString();
            // Without the purchase price right the box shows "***" and is read-only while the real
            // value travels in Tag; CheckProd reads Tag in that case so the masked text is never
            // parsed.
            txtPurchasePrice.Text = CurrUserLogin.CurrentUserRight.IsPurchasePriceRight ? good.purchaseprice.ToString() : "***";
            txtPurchasePrice.ReadOnly = !CurrUserLogin.CurrentUserRight.IsPurchasePriceRight;
            //保存进价真实数值
            txtPurchasePrice.Tag = good.purchaseprice;

            price.Text = good.saleprice.ToString();

            /*
       * 不改变条码与条码表的关系，仅处理【新增商品条码】:
       * 处理1.（已经去除预制条码或者条码相同，当前预制的商品是在做克隆商品，在克隆商品状态下，则仅匹配其对应的一条条码，克隆出来的条码仅接受所克隆对象的条码）
       * 处理2（未去除预制条码，且条码相同，则是在做【更新】商品，【更新商品】可以匹配所有条码，则跳过条码相同的值）
      */
            bool isFirstEqualsGoodsBar = true;
            // Loads this product's undeleted extra barcodes but drops the first record whose code
            // equals the main barcode, since that one already sits in the main box; for main code
            // A and records A, B, A the list becomes B, A.
            _barCodeList = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR
                .Where(
                 item =>
                     {
                         //第一层判断，是否属于该商品&&未被删除
                         var flag = item.goodsId.Equals(good.id) && !item.isDeleted;
                         //第二层判断，如果同时满足【第一层条件&&是第一次满足i&&与传入商品的条码相同】则返回false
                         if (flag && isFirstEqualsGoodsBar && item.barCode == good.barcode)
                         { isFirstEqualsGoodsBar = false; flag = false; }
                         return flag;
                     }).ToList();

            if (_barCodeList != null)
            {
                // Existing rows are disposed first; each loaded row keeps its record id in the
                // text box Tag for SetGoodsInfo.
                ClearFlpBarCodes();

                foreach (var i in _barCodeList)
                {
                    CreateBarCodePanelToFLPBarCodes(i.barCode, i.id.ToString());
                }
            }
            // Keeping the loaded item means CheckProd and SetGoodsInfo write into it, so fields
            // this form never sets, such as its id, keep their loaded values.
            _goods = good;
        }

        /// <summary>
        /// 检查商品的品类是否允许添加商品
        /// </summary>
        private bool CheckGoodsCatIsLegal(Category NewCat)
        {
            //如果不允许，在下面添加一个子集，该选项变成文件夹形式
            return CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(p => p.parentid == NewCat.id).
                FirstOrDefault() == null;
        }

        /// <summary>
        /// This and the next three handlers swap the hover and normal images of the cancel and OK
        /// image buttons using themeInfo.
        /// </summary>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = themeInfo.ImgCancel_Move;
        }

        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = themeInfo.ImgCancel;
        }

        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = themeInfo.ImgOk_Move;
        }

        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = themeInfo.ImgOk;
        }

        /// <summary>
        /// 新增条码
        /// </summary>
        private void btnAddBarCode_BtnClick(object sender, EventArgs e)
        {
            // Adds an empty row with no record id, which SetGoodsInfo sends as a new barcode.
            this.CreateBarCodePanelToFLPBarCodes();
        }

        /// <summary>
        /// 生成一个新条码
        /// </summary>
        private void CreateBarCodePanelToFLPBarCodes(string barCode = "", string id = null)
        {
            //条码panel及控件
            var panel = new Panel()
            {
                Name = "BarCodePanel" + Guid.NewGuid().ToString("N"),
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink
            };
            // Tag holds the barcode record id, or null for a new row; SetGoodsInfo relies on this
            // text box being the panel's first child.
            var txtBox = new RadiusTextBoxEx()
            {
                Tag = id,
                Name = "txtBox" + Guid.NewGuid().ToString("N"),
                BackColor = System.Drawing.Color.Transparent,
                ConerRadius = 20,
                DecimalPlaces = 2,
                FillColor = System.Drawing.Color.FromArgb(51, 61, 75),
                IsAllowShowRect = true,
                IsNegatice = false,
                IsRadius = true,
                IsShowIcon = false,
                IsShowRect = true,
                IsThemeTxt = true,
                Location = new System.Drawing.Point(6, 3),
                MaxLength = 32767,
                MaxValue = 0M,
                Padding = new Padding(5),
                PasswordChar = '\0',
                PromptColor = System.Drawing.Color.Gray,
                PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                PromptText = "",
                ReadOnly = false,
                RectColor = System.Drawing.Color.FromArgb(68, 80, 95),
                RectWidth = 1,
                Size = new System.Drawing.Size(322, 36),
                TabIndex = 53,
                ThemeColor = pos.ui.ThemeColorEnum.Blue,
                TxtContent = "",
                TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71),
                TxtFont = new System.Drawing.Font("微软雅黑", 12F),
                TxtType = TxtInputType.Normal
            };
            // Rows use the same key filter as the main barcode box.
            txtBox.TextBoxKeyPress += textBox1_KeyPress;
            //[修改条码] panel删除按钮、按钮下移
            BtnEx delBtn = new BtnEx
            {
                BackColor = System.Drawing.Color.Transparent,
                BtnBackColor = System.Drawing.Color.Transparent,
                BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))),
                BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199),
                BtnImgType = pos.ui.themes.BtnImgType.Default,
                BtnText = "-",
                BtnType = pos.ui.themes.BtnType.Label,
                ConerRadius = 10,
                CtlName = null,
                Cursor = Cursors.Hand,
                FillColor = System.Drawing.Color.FromArgb(59, 68, 83),
                ImgBtn_TransFillColor = true,
                ImgLayout = ImageLayout.Stretch,
                IsAllowCheckd = false,
                IsAllowShowRect = true,
                IsChecked = false,
                IsChecked_Tips = false,
                IsClickCancel = true,
                IsRadioButton = false,
                IsRadius = false,
                IsShowRect = false,
                IsShowTips = false,
                IsThemeButton = true,
                Location = new System.Drawing.Point(345, 1),
                Margin = new Padding(3, 10, 30, 10),
                Name = "delBtn" + Guid.NewGuid().ToString("N"),
                RadioButtonGroup = "",
                RectColor = System.Drawing.Color.FromArgb(56, 206, 203),
                RectWidth = 1,
                Size = new System.Drawing.Size(45, 38),
                TabIndex = 140,
                TabStop = false,
                ThemeColor = pos.ui.ThemeColorEnum.Blue,
                TipsBackColor = System.Drawing.Color.Transparent,
                TipsForeColor = System.Drawing.Color.White,
                TipsText = ""
            };

            // Removing the row is enough to mark its record as deleted, because SetGoodsInfo
            // treats any loaded id missing from the rows as removed.
            delBtn.BtnClick += (obj, args) =>
            {
                flpBarCodes.Controls.Remove(panel);
            };

            //[修改条码] panel生成按钮、按钮下移
            BtnEx btnCreateBarCode = new BtnEx
            {
                BackColor = System.Drawing.Color.Transparent,
                BtnBackColor = System.Drawing.Color.Transparent,
                BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))),
                BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199),
                BtnImgType = pos.ui.themes.BtnImgType.Default,
                BtnText = "生成",
                BtnType = pos.ui.themes.BtnType.Label,
                ConerRadius = 10,
                CtlName = null,
                Cursor = Cursors.Hand,
                FillColor = System.Drawing.Color.FromArgb(59, 68, 83),
                ImgBtn_TransFillColor = true,
                ImgLayout = ImageLayout.Stretch,
                IsAllowCheckd = false,
                IsAllowShowRect = true,
                IsChecked = false,
                IsChecked_Tips = false,
                IsClickCancel = true,
                IsRadioButton = false,
                IsRadius = false,
                IsShowRect = false,
                IsShowTips = false,
                IsThemeButton = true,
                Location = new System.Drawing.Point(404, 1),
                Margin = new Padding(3, 10, 30, 10),
                Name = "btnCreateBarCode",
                RadioButtonGroup = "",
                RectColor = System.Drawing.Color.FromArgb(56, 206, 203),
                RectWidth = 1,
                Size = new System.Drawing.Size(60, 38),
                TabIndex = 139,
                TabStop = false,
                ThemeColor = pos.ui.ThemeColorEnum.Blue,
                TipsBackColor = System.Drawing.Color.Transparent,
                TipsForeColor = System.Drawing.Color.White,
                TipsText = ""
            };
            // Fills this row with a barcode from the server; a failed request yields an empty
            // string and blanks the row.
            btnCreateBarCode.BtnClick += (_o, _e) =>
            {
                txtBox.Text = GenerateGoodBarCode();
            };

            // The text box is added first so it is Controls[0], the index SetGoodsInfo reads.
            panel.Controls.Add(txtBox);
            panel.Controls.Add(delBtn);
            panel.Controls.Add(btnCreateBarCode);
            txtBox.Text = barCode;

            flpBarCodes.Controls.Add(panel);
        }

        /// <summary>
        /// 生成条码事件
        /// </summary>
        private void btnCreateBarCode_BtnClick(object sender, EventArgs e)
        {
            // Replaces the main barcode with one issued by the server.
            barCodeText.Text = GenerateGoodBarCode();
        }

        /// <summary>
        /// 商品类型选择事件--标准商品被选
        /// </summary>
        private void btnStandardGoods_BtnClick(object sender, EventArgs e)
        {
            // The sender's checked state after the click is copied into the flag, which also
            // reruns its visibility logic.
            var btn = sender as BtnEx;
            if (btn != null)
            {
                _isStandardGood = btn.IsChecked;
            }
        }

        /// <summary>
        ///  商品类型选择事件--称重商品被选
        /// </summary>
        private void BtnisWeight_BtnClick(object sender, EventArgs e)
        {
            var btn = sender as BtnEx;
            if (btn != null)
            {
                _isweight = btn.IsChecked;
            }
            // Requests a PLU after the type changes; SetPLUToControl itself skips the request in
            // edit mode or when a PLU is already filled.
            SetPLUToControl();
        }

        /// <summary>
        /// 更新单位下拉列表
        /// </summary>
        public void UpdateUnitComoboxSource()
        {
            // The combo source is rebuilt on each call, so any earlier selection is lost and
            // callers such as SetDefaultUnitAndCat or the edit constructor reselect afterwards.
            unitsSource = null;
            if (_isweight)
            {
                // Weighed goods list only units whose names are in this fixed set; FindAll returns
                // an empty list when none match, which triggers the warning.
                List<string> displayedUnits = new List<string>
                {
                    "公斤","斤","g","G","kg","Kg","kG","KG"
                };
                unitsSource =
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits.FindAll(unit => displayedUnits.Contains(unit.goodsunitname));
                if (unitsSource == null || unitsSource.Count <= 0)
                {
                    ShowMessage("暂无可用的商品单位，请前往后台添加称重商品单位");
                }
            }
            else
            {
                unitsSource = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits;
                if (unitsSource == null || unitsSource.Count <= 0)
                {
                    ShowMessage("暂无可用的商品单位，请前往后台添加商品单位");
                }
            }
            // ValueMember is goodsunitname, while CheckProd and SetGoodsInfo read SelectedItem as
            // a GoodsUnit.
            ComboBoxUnit.DataSource = unitsSource;
            ComboBoxUnit.ValueMember = "goodsunitname";
        }

        /// <summary>
        ///  商品类型选择事件--计件商品被选
        /// </summary>
        private void btnPieceGoods_BtnClick(object sender, EventArgs e)
        {
            var btn = sender as BtnEx;
            if (btn != null)
            {
                _isPieceGoods = btn.IsChecked;
            }
            SetPLUToControl();
        }

        /// <summary>
        /// 允许改价 checkbox被选择事件
        /// </summary>
        private void btnIsReplacePrice_BtnClick(object sender, EventArgs e)
        {
            // Allowing a price change and an undetermined price exclude each other: checking this
            // one unchecks the other, and btnIsChangePrice_BtnClick does the reverse.
            if (_isReplacePrice && _isChangePrice)
            {
                _isChangePrice = false;
            }
        }

        /// <summary>
        /// 管理库存 checkbox被选择事件
        /// </summary>
        private void btnIsStore_BtnClick(object sender, EventArgs e)
        {
            // Assigning the flag to itself reruns the setter, which shows or hides the stock panel
            // and recomputes panel3's height for the new checked state.
            _isstore = _isstore;
        }

        /// <summary>
        /// 不定价 checkbox被选择事件
        /// </summary>
        private void btnIsChangePrice_BtnClick(object sender, EventArgs e)
        {
            if (_isChangePrice && _isReplacePrice)
            {
                _isReplacePrice = false;
            }
        }

        /// <summary>
        /// 检查数据合法性
        /// </summary>
        private bool CheckProd()
        {
            // Runs the blank-price fill first so empty member and purchase prices take the sale
            // price before they are checked.
            price_Leave(null, null);
            // Nothing is validated while the cloud connection flag is off; a text window explains
            // and the save stops.
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                WindowsControl.ShowTextWindows(this, "云平台连接异常，暂无法操作");
                return false;
            }
            //条码
            if (barCodeText.Text.Length > 50)
            {
                ShowMessage("商品条码字数超限");
                return false;
            }

            //检查是否为空
            if (string.IsNullOrEmpty(goodsName.Text))
            {
                ShowMessage("请输入商品名称");
                return false;
            }
            if (goodsName.Text.Length > 50)
            {
                ShowMessage("商品名称字数超限");
                return false;
            }
            if (ComboBoxUnit.SelectedItem == null)
            {
                ShowMessage("请选择单位");
                return false;
            }

            if (string.IsNullOrEmpty(this.price.Text))
            {
                ShowMessage("请输入售价");
                return false;
            }

            if (string.IsNullOrEmpty(txtVipPrice1.Text))
            {
                ShowMessage("请输入会员价1");
                return false;
            }

            // Create mode builds a new Item on every check, so save-and-add never reuses the
            // previous product object.
            if (_isCreateMode) { _goods = new Item(); }
            else
            {
                if (_goods == null) { _goods = new Item(); }
            }
            // In create mode or without the purchase price right the value comes from Tag, which
            // price_Leave and txtPurchasePrice_TextBoxExChanged keep in step with the text, or
            // which holds the real price behind "***".
            string purchasePrice = _isCreateMode || !CurrUserLogin.CurrentUserRight.IsPurchasePriceRight ? txtPurchasePrice.Tag.ToString() : txtPurchasePrice.Text;
            if (string.IsNullOrEmpty(purchasePrice))
            {
                txtPurchasePrice.Text = "0";
                purchasePrice = "0";
            }

            decimal price;
            try
            {
                // A trailing dot is trimmed before parsing, so "1." becomes 1; blank tare counts
                // as 0, and anything outside 0 to 99.999 is refused.
                var strTare = txtTareWeight.Text.TrimEnd('.');
                _goods.GoodTare = string.IsNullOrWhiteSpace(strTare) ? 0.00M : Convert.ToDecimal(strTare);
                if (_goods.GoodTare < 0.00M || _goods.GoodTare > 99.999M)
                {
                    ShowMessage("皮重数值错误，请输入0～99.999范围内的数字");
                    return false;
                }
            }
            catch
            {
                ShowMessage("请输入正确格式的皮重");
                return false;
            }

            try
            {
                // Convert.ToDecimal throws on text that is not a number, and the catch turns that
                // into a message instead of an error.
                _goods.saleprice = Convert.ToDecimal(this.price.Text);

            }
            catch
            {
                ShowMessage("请输入正确格式的价格");
                return false;
            }
            if (Convert.ToDecimal(_goods.saleprice) > 9999999.99m)
            {
                ShowMessage("售价超限，请重新输入0.00~9999999.99范围内的数字");
                return false;
            }
            // Member prices are parsed in order 1 to 5 into one shared local and copied to the
            // item after each check.
            if (!decimal.TryParse(txtVipPrice1.Text, out price))
            {
                ShowMessage("请输入正确格式的会员价1");
                return false;
            }
            _goods.memprice = price;

            if (!decimal.TryParse(txtVipPrice2.Text, out price))
            {
                ShowMessage("请输入正确格式的会员价2");
                return false;
            }
            _goods.memprice2 = price;

            if (!decimal.TryParse(txtVipPrice3.Text, out price))
            {
                ShowMessage("请输入正确格式的会员价3");
                return false;
            }
            _goods.memPrice3 = price;

            if (txtVipPrice4.Visible && !decimal.TryParse(txtVipPrice4.Text, out price))
            {
                ShowMessage("请输入正确格式的会员价4");
                return false;
            }
            _goods.memPrice4 = price;

            if (txtVipPrice5.Visible && !decimal.TryParse(txtVipPrice5.Text, out price))
            {
                ShowMessage("请输入正确格式的会员价5");
                return false;
            }
            _goods.memPrice5 = price;

            try
            {
                _goods.purchaseprice = Convert.ToDecimal(purchasePrice);

            }
            catch
            {
                ShowMessage("请输入正确格式的进价");
                return false;
            }
            // Purchase price shares the 9999999.99 ceiling with the sale price.
            if (Convert.ToDecimal(_goods.purchaseprice) > 9999999.99m)
            {
                ShowMessage("进价超限，请重新输入0.00~9999999.99范围内的数字");
                return false;
            }

            //库存
            if (_isstore && !string.IsNullOrWhiteSpace(TxtInventoryQuantity.Text))
            {
                // A blank stock quantity passes; a filled one must parse and not exceed
                // 9999999.99.
                decimal invoice;
                if (!decimal.TryParse(TxtInventoryQuantity.Text, out invoice) || invoice > 9999999.99m)
                {
                    ShowMessage("库存数量超出限制，请重新输入0.00~9999999.99范围内的数字");
                    return false;
                }
            }

            // Only weighed goods have their PLU checked here, and only when it is filled; a PLU
            // whose Obj2Int value is 0 is refused.
            if (_isweight && !string.IsNullOrWhiteSpace(plu.Text) && plu.Text.Obj2Int() == 0)
            {
                ShowMessage("请输入正确的PLU(1~99999)");
                return false;
            }

            // The category and unit must be the bound entity types rather than the designer's
            // placeholder strings, because SetGoodsInfo casts them without further checks.
            if (!(catName.SelectedItem is Category))
            {
                ShowMessage("请选择分类");
                return false;
            }

            if (!(ComboBoxUnit.SelectedItem is GoodsUnit))
            {
                ShowMessage("请选择单位");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 设置Good信息
        /// </summary>
        /// <param name="lstBarCodes">条码集合</param>
        private void SetGoodsInfo(ref List<string[]> lstBarCodes, ref List<GoodsBarCodeR> lstDelBarCodeList)
        {
            // Runs only after CheckProd returned true, which guarantees both selections have the
            // expected types.
            var unitTemp = (ComboBoxUnit.SelectedItem as GoodsUnit);
            var catTemp = (catName.SelectedItem as Category);

            _goods.catid = catTemp.id;
            _goods.barcode = barCodeText.Text;
            _goods.goodsname = goodsName.Text.ToString();
            _goods.goodsunitid = unitTemp.id;
            _goods.isdsc = _isdsc;
            _goods.ispricetag = _isprint;
            _goods.isstore = _isstore;

            // Weighed and piece goods both get toweigh 1 and pricetype 2 marks piece goods, so a
            // piece product becomes 1 and 2, a weighed one 1 and 0, a standard one 0 and 0.
            _goods.toweigh = _isweight || _isPieceGoods ? 1 : 0;
            _goods.pricetype = _isPieceGoods ? 2 : 0;

            // The PLU is written only for weighed or piece goods; a standard product keeps
            // whatever weighplu the item already had.
            if (_isweight || _isPieceGoods)
            {
                _goods.weighplu = plu.Text;
            }

            _goods.ischangeprice = _isChangePrice; ;
            _goods.isAllowChangePrice = _isReplacePrice.ToString();
            _goods.isAllowVipDiscount = _isDiscounts.ToString();
            _goods.parentid = 0;

            // goodsstatus 0 means saleable and 1 not, the encoding SetDefaultParameter reads.
            _goods.goodsstatus = !_isAllowSale ? 1 : 0;
            _goods.istakeout = _isAllowTakeOut;
            _goods.ishotgood = _tagRecommendation;
            _goods.isnewgood = _markProduct;

            //设置Good的条码集信息
            List<string[]> _curBarCodeList = null; List<GoodsBarCodeR> _delBarCodeList = _barCodeList;
            // Each non-blank row yields a pair of record id, empty for new rows, and barcode text.
            if (flpBarCodes.HasChildren)
            {
                _curBarCodeList = new List<string[]>();
                foreach (var pnl in flpBarCodes.Controls)
                {
                    var panel = (pnl as Control).Controls[0] as RadiusTextBoxEx;
                    //增加空判断，防止删除操作支持报错
                    if (panel != null && !string.IsNullOrWhiteSpace(panel.Text))
                    {
                        _curBarCodeList.Add(new[] { panel.Tag == null ? string.Empty : panel.Tag.ToString(), panel.Text });
                    }
                }
            }

            //保存条码
            lstBarCodes.Clear();
            // The caller's lists are cleared and refilled in place, so the same list objects carry
            // the result back.
            if (_curBarCodeList != null && _curBarCodeList.Count > 0) { lstBarCodes.AddRange(_curBarCodeList); }

            //保存删除的条码
            if (_curBarCodeList != null) { _curBarCodeList = _curBarCodeList.ToList(); List<string> barIds = _curBarCodeList.Select(bc => bc[0]).ToList(); _delBarCodeList = _delBarCodeList != null ? _delBarCodeList.Where(delItem => !barIds.Contains(delItem.id.ToString())).ToList() : null; }
            // The deleted set is the loaded records whose ids no longer appear in any row: with
            // loaded ids 7 and 9 and rows "7" plus a new row, record 9 is sent for deletion. With
            // no rows at all, every loaded record is passed on.
            lstDelBarCodeList.Clear();
            if (_delBarCodeList != null && _delBarCodeList.Count > 0) { lstDelBarCodeList.AddRange(_delBarCodeList); }
        }


        /// <summary>
        /// 确定按钮
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Validation fills _goods with parsed prices and tare, and SetGoodsInfo adds the other
            // fields and the barcode changes.
            if (!CheckProd()) return;

            List<string[]> _curBarCodeList = new List<string[]>();
            List<GoodsBarCodeR> _delBarCodeList = new List<GoodsBarCodeR>();
            SetGoodsInfo(ref _curBarCodeList, ref _delBarCodeList);
            // All three buttons stay disabled while SaveGoods runs, so the save cannot start
            // twice; they are enabled again only when it fails.
            btnCancel.Enabled = false;
            btnOK.Enabled = false;
            btnAdd.Enabled = false;
            btnOK.Text = "保存中";
         
            // The stock quantity goes to the server as raw text, blank when none was entered.
            string strData = PosApi.SaveGoods(_goods, TxtInventoryQuantity.Text, _curBarCodeList, _delBarCodeList);
            JObject jo = null;
            jo = JsonUtil.JsonToJObject(strData);
            if (jo != null && "SUCCESS".Equals((string)jo["result"]))
            {
                // With the cancel button shown, OK on the confirmation gives the caller
                // DialogResult.OK and anything else Cancel; assigning DialogResult closes the form
                // when it was opened with ShowDialog.
                var result = ShowMessage((_isUpdateGoodsInformation ? "修改商品信息" : "已在后台添加新商品") + "成功，", true);
                if (DialogResult.OK == result) { this.DialogResult = DialogResult.OK; }
                else { this.DialogResult = DialogResult.Cancel; }
            }
            else
            {
                // Business "1" selects the first noun for the failure text, any other value the
                // second.
                var fileInfo = CurrUserLogin.Business == "1" ? "菜品" : "商品";

                // The server's "error" text is appended; a reply that cannot be parsed leaves the
                // reason empty.
                var msg = (_isUpdateGoodsInformation ? "修改" + fileInfo + "信息" : "在后台添加新" + fileInfo) + "失败，原因：" + (jo != null ? (string)jo["error"] : "");
                ShowMessage(msg);

                btnCancel.Enabled = true;
                btnOK.Enabled = true;
                btnAdd.Enabled = true;
                btnOK.Text = "保存";
            }
        }

        /// <summary>
        /// 弹出信息窗口
        /// </summary>
        /// <param name="s"></param>
        /// <param name="cancelBtn"></param>
        private DialogResult ShowMessage(string s, bool cancelBtn = false)
        {
            // Shows a modal confirmation owned by this form and disposes it afterwards, returning
            // only its DialogResult.
            DialogResult eDialogResult = DialogResult.None;
            using (FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false))
            {
                frm.SetInit(s, cancelBtn, false);
                eDialogResult = frm.ShowDialog(this);
            }
            return eDialogResult;
        }

        /// <summary>
        /// 键盘按键按下事件
        /// </summary>
        private void NewGoodsQuickCreateS_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape cancels and closes; Enter either moves focus or saves.
            if (e.KeyCode == Keys.Escape)
            {
                //关闭
                btnCancelBtnClick();
            }
            if (e.KeyCode == Keys.Enter)
            {
                // With focus in the barcode box and no name yet, Enter sends a Tab instead of
                // saving, so Enter after a scan does not submit the form.
                if (barCodeText.Focused && string.IsNullOrEmpty(goodsName.Text))//新建时扫描商品码弹出商品建立窗口时,输入商品名称获取焦点
                {
                    e.Handled = true;
                    SendKeys.Send("{TAB}");
                }
                else
                {
                    //确定
                    btnOK_Click(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 所有的金额文本框离开事件
        /// </summary>
        private void price_Leave(object sender, EventArgs e)
        {
            // The purchase price is copied from the sale price only when it is real text; in edit
            // mode without the right, the "***" text is left alone.
            if (_isCreateMode || CurrUserLogin.CurrentUserRight.IsPurchasePriceRight)
            {
                if (string.IsNullOrEmpty(txtPurchasePrice.Text))
                {
                    txtPurchasePrice.Text = price.Text;
                    txtPurchasePrice.Tag = txtPurchasePrice.Text;
                }
            }
            // Each empty member price takes the sale price, e.g. a sale price of 8.5 fills every
            // blank member price with 8.5; levels 4 and 5 are skipped while hidden.
            if (string.IsNullOrEmpty(txtVipPrice1.Text))
            {
                txtVipPrice1.Text = this.price.Text;
            }

            if (string.IsNullOrEmpty(txtVipPrice2.Text))
            {
                txtVipPrice2.Text = this.price.Text;
            }

            if (string.IsNullOrEmpty(txtVipPrice3.Text))
            {
                txtVipPrice3.Text = this.price.Text;
            }

            if (txtVipPrice4.Visible && string.IsNullOrEmpty(txtVipPrice4.Text))
            {
                txtVipPrice4.Text = this.price.Text;
            }

            if (txtVipPrice5.Visible && string.IsNullOrEmpty(txtVipPrice5.Text))
            {
                txtVipPrice5.Text = this.price.Text;
            }
        }

        /// <summary>
        /// 控制价格输入为数字
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                var txt = sender as RadiusTextBoxEx;
                // Digits (codes 48 to 57) and '.' (46) are tested against the pattern, backspace
                // (8) passes, and every other key is swallowed.
                if (txt != null && ((e.KeyChar > 47 && e.KeyChar < 58) || (e.KeyChar == 46)))
                {
                    // The candidate must be digits, at most one other character, then at most two
                    // digits, so "12.34" passes and "12.345" is refused.
                    string str = @"^[0-9]*.{0,1}[0-9]{0,2}$";

                    //输入框选中的首个下标
                    int startIndex = txt.GetSelectionStart;
                    //输入框选中的文字长度
                    int len = txt.GetSelectionLength;
                    //移除输入框中选中的文字，在光标指定的位置插入新的字符，形成新的内容
                    string newStr = txt.Text.Remove(startIndex, len).Insert(startIndex, e.KeyChar.ToString());

                    //判断是否是0012.00这样类型的字符串，如果没有小数点并且第一位是0开始的，并且后面有数字，那么移除掉0，如果后面没有数字，保留0
                    Match lefttrim = Regex.Match(newStr, "^(0(?=\\d))+");

                    // Leading zeros are removed from the box itself: with text "0" and key '5' the
                    // candidate "05" matches one zero, the text becomes empty, and the key then
                    // types "5".
                    if (lefttrim.Success)
                    {
                        txt.Text = txt.Text.Remove(0, lefttrim.Length);
                    }
                    if (!Regex.IsMatch(newStr, str))
                    {
                        e.Handled = true;
                    }
                }
                else if (e.KeyChar != 8)
                {
                    e.Handled = true;
                }

                // Passes the event on to the form's own key handling; exceptions raised in this
                // handler are logged and not rethrown.
                base.OnKeyPress(e);
            }
            catch (Exception ex)
            {
                _log.Error("快速建档价格异常：", ex);
            }
        }

        /// <summary>
        /// 控制价格输入为数字
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            var txt = sender as RadiusTextBoxEx; //价格输入判断
            if (txt != null)
            {
                // A second '.' is refused here; the later checks cannot undo this because they
                // only ever set Handled to true.
                if (e.KeyChar == 46 && txt.Text.IndexOf(".") != -1)
                {
                    e.Handled = true;
                }
            }

            // Otherwise only digits, ASCII letters, backspace and the characters in _keychar get
            // through, so '#' is refused.
            if (e.KeyChar < 48 || e.KeyChar > 57)//若输入的不是数字
            {
                if (e.KeyChar != 8)//不是退格键
                {
                    if (e.KeyChar < 65 || e.KeyChar > 90)
                    {
                        if (e.KeyChar < 97 || e.KeyChar > 122)
                        {
                            if (!_keychar.Contains(e.KeyChar))//如果当前输入字符不包含在字符集中
                            {
                                e.Handled = true;//则输入无效
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 控制皮重输入
        /// </summary>
        private void TxtTareWeight_TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            var txt = sender as RadiusTextBoxEx;
            // A '.' typed into an empty box first writes "0" and returns with the key left
            // unhandled, so the dot follows it.
            if (e.KeyChar != 8 && txt != null)
            {
                //判断新内容是否匹配过滤规则
                if ('.'.Equals(e.KeyChar) && string.IsNullOrWhiteSpace(txt.Text))
                {
                    txt.Text = "0";
                    txt.SelectionStart = txt.Text.Length;
                    return;
                }
                var newContent = txt.Text.Insert(txt.SelectionStart, e.KeyChar.ToString());
                // Otherwise the candidate must be digits with at most one dot, so "1.25" passes
                // and "1.2.5" is refused; the 0 to 99.999 range is checked only in CheckProd.
                if (!Regex.IsMatch(newContent, @"^[0-9]+\.?[0-9]*?$"))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 控制PLU输入
        /// </summary>
        private void plu_TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            var txt = sender as RadiusTextBoxEx;
            if (e.KeyChar != 8 && txt != null)
            {
                //判断新内容是否匹配过滤规则
                var newContent = txt.Text.Insert(txt.SelectionStart, e.KeyChar.ToString());
                // The candidate must be one to four digits without a leading zero, so "0" and
                // "12345" are refused.
                if (!Regex.IsMatch(newContent, @"^[1-9][0-9]{0,3}$"))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// true打开键盘布局界面,false折叠布局
        /// </summary>
        /// <param name="isExpand"></param>
        private void FoldUpKeyBoard(bool isExpand)
        {
            // The expanded and folded dialog heights differ by 240 pixels, the designer height of
            // the keyboard panel; the flag written here also decides the direction of the next
            // toggle.
            if (isExpand)
            {
                //弹出窗口展开高度
                Height = 695;
                //内容高度
                pnlBody.Height = 638;
                //键盘区域展示
                pnlKeyBoard.Visible = true;
                //键盘展示
                keyBoardAll1.Visible = true;
                //持久化键盘展开状态
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll = true;
            }
            else
            {
                //键盘收起隐藏
                keyBoardAll1.Visible = false;
                //键盘区域收起隐藏
                pnlKeyBoard.Visible = false;
                //弹窗高度收起
                Height = 455;
                //内容高度收起
                pnlBody.Height = 392;
                //持久化键盘展开状态
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll = false;
            }
        }

        /// <summary>
        /// 窗口样式：启用合成绘制
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Composited painting draws the child controls together, reducing flicker when
                // panels are shown, hidden or resized.
                var param = base.CreateParams;
                param.ExStyle = param.ExStyle | 0x02000000; // WS_EX_COMPOSITED
                return param;
            }
        }

        /// <summary>
        /// 键盘布局控制事件
        /// </summary>
        private void btnFoldUpKeyBoard_BtnClick(object sender, EventArgs e)
        {
            //true打开键盘布局界面,false折叠布局
            FoldUpKeyBoard(!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll);
            // Toggles from the stored flag rather than from the keyboard's visibility; the
            // designer also wires this handler to the keyboard's own fold-up event.
            ResizeForm();
            SetBtnLocation();
            Refresh();
        }

        /// <summary>
        /// 生成商品条码
        /// </summary>
        /// <returns></returns>
        private string GenerateGoodBarCode()
        {
            // Any reply other than "SUCCESS" with a non-null data value yields an empty string,
            // which simply blanks the target box.
            var obj = JsonUtil.JsonToJObject(PosApi.GetBarCode());

            if ("SUCCESS".Equals((string)obj["result"]) && obj.TryGetValue("data", out JToken back) && back != null)
            {
                return back.ToString();
            }
            return "";
        }

        /// <summary>
        /// 设置称重PLU，不重复设置，防止刷新时的闪烁
        /// </summary>
        private void SetPLUToControl()
        {
            // plu.Text is read on the calling thread before the task starts, then read again under
            // the static lock on the UI thread, so a second task that finds the box already filled
            // by the first skips its request.
            bool isPluEmpty = string.IsNullOrWhiteSpace(plu.Text);
            Task.Factory.StartNew(() =>
            {
                //如果是新建商品，并且PLU是空时，从服务器获取PLU设置，PLU添加线程锁，防止重复生成控件
                if (_isCreateMode && isPluEmpty)
                {
                    lock (_pluLocker)
                    {
                        string curPlu = null;
                        InvokeMethod(() => { curPlu = plu.Text; });
                        if (string.IsNullOrWhiteSpace(curPlu))
                        {
                            // Only a "SUCCESS" reply with data writes the PLU, and it does so on
                            // the UI thread.
                            JObject config = JsonUtil.JsonToJObject(PosApi.GetPLU());
                            if ("SUCCESS".Equals((string)config["result"]) && config.TryGetValue("data", out JToken back) && back != null)
                            {
                                InvokeMethod(() =>
                                {
                                    plu.Text = back.ToString();
                                });
                            }
                        }
                    }
                }
            }).LogExceptions();
        }

        /// <summary>
        /// 切换UI线程执行委托
        /// </summary>
        private void InvokeMethod(Action action)
        {
            // Nothing runs once the handle is gone or the form is disposed, so a PLU reply that
            // arrives after close is dropped; off the UI thread the action goes through the
            // blocking Invoke.
            if (!IsHandleCreated || IsDisposed) { return; }
            if (InvokeRequired && !IsDisposed && IsHandleCreated)
            {
                Invoke(new Action(() => { action?.Invoke(); }));
            }
            else
            {
                action?.Invoke();
            }
        }

        /// <summary>
        /// 进价值改变事件
        /// </summary>
        private void txtPurchasePrice_TextBoxExChanged(object sender, EventArgs e)
        {
            // Tag follows the typed purchase price only when the text is the real value; while the
            // box shows "***", Tag keeps the loaded price.
            if (_isCreateMode || CurrUserLogin.CurrentUserRight.IsPurchasePriceRight)
            {
                txtPurchasePrice.Tag = txtPurchasePrice.Text;
            }
        }

        /// <summary>
        /// 清除商品条码
        /// </summary>
        private void ClearFlpBarCodes()
        {
            // Each row's children are disposed, then the row, and finally the collection is
            // cleared; this runs before an item's barcodes are loaded, after save-and-add, and on
            // Dispose.
            foreach (Control control in flpBarCodes.Controls)
            {
                if (control is Panel pnl)
                {
                    foreach (Control ctr in pnl.Controls)
                    {
                        ctr.Dispose();
                    }
                    pnl.Controls.Clear();
                }
                control.Dispose();
            }
            flpBarCodes.Controls.Clear();
        }

        private void SetBtnLocation()
        {
            // Create mode shows three buttons; edit mode hides save-and-add and centres cancel and
            // save.
            if (_isCreateMode)
            {
                btnCancel.Location = new System.Drawing.Point(211, 8);
                btnOK.Location = new System.Drawing.Point(400, 8);
                btnAdd.Location = new System.Drawing.Point(591, 8);
            }
            else
            {
                //修改弹窗不显示保存并新增按钮
                btnAdd.Visible = false;
                btnCancel.Location = new System.Drawing.Point(308, 8);
                btnOK.Location = new System.Drawing.Point(492, 8);
            }
        }

        private void NewGoodsQuickCreateS_Shown(object sender, EventArgs e)
        {
            // Focus is set after the form is shown, when the barcode box can take it.
            if (barCodeText.CanFocus)
            {
                barCodeText.Focus();
            }
        }

        /// <summary>
        /// 保存并新增商品
        /// </summary>
        private void btnAdd_BtnClick(object sender, EventArgs e)
        {
            // Same save path as btnOK_Click, but on success the dialog stays open and the form is
            // reset for the next product.
            if (!CheckProd())
                return;
            List<string[]> _curBarCodeList = new List<string[]>();
            List<GoodsBarCodeR> _delBarCodeList = new List<GoodsBarCodeR>();
            SetGoodsInfo(ref _curBarCodeList, ref _delBarCodeList);
            btnCancel.Enabled = false;
            btnOK.Enabled = false;
            btnAdd.Enabled = false;
            btnAdd.Text = "保存中";
    
            string strData = PosApi.SaveGoods(_goods, TxtInventoryQuantity.Text, _curBarCodeList, _delBarCodeList);
            JObject jo = null;
            jo = JsonUtil.JsonToJObject(strData);
            if (jo != null && "SUCCESS".Equals((string)jo["result"]))
            {
                ShowMessage("新增成功");
                ClearInfo();
            }
            else
            {
                var fileInfo = CurrUserLogin.Business == "1" ? "菜品" : "商品";

                var msg = (_isUpdateGoodsInformation ? "修改" + fileInfo + "信息" : "在后台添加新" + fileInfo) + "失败，原因：" + (jo != null ? (string)jo["error"] : "");
                ShowMessage(msg);
            }
            // Unlike btnOK_Click, the buttons are enabled again after success as well.
            btnCancel.Enabled = true;
            btnOK.Enabled = true;
            btnAdd.Enabled = true;
            btnAdd.Text = "保存并新增";
        }
        /// <summary>
        /// 清空信息
        /// </summary>
        private void ClearInfo()
        {
            // The loaded barcode list is emptied so the next save reports no deletions.
            if (_barCodeList != null)
            {
                _barCodeList.Clear();
            }
            ClearFlpBarCodes();
            barCodeText.Text = "";
            plu.Text = "";
            txtTareWeight.Text = "";
            // Type buttons are reset both directly and through the properties; setting _isweight
            // to false also reloads the full unit list.
            btnStandardGoods.IsChecked = true;
            _isStandardGood = true;
            BtnisWeight.IsChecked = false;
            _isweight = false;
            btnPieceGoods.IsChecked = false;
            _isPieceGoods = false;
            if (_categories != null && _categories.Count > 0)
            {
                catName.SelectedIndex = 0;
            }
            if (unitsSource != null && unitsSource.Count > 0)
            {
                ComboBoxUnit.SelectedIndex = 0;
            }
            // Only direct children of panel3 are cleared; the stock quantity box sits inside
            // StorePanel and is cleared separately below.
            foreach (var txt in panel3.Controls)
            {
                if (txt is RadiusTextBoxEx)
                {
                    (txt as RadiusTextBoxEx).Text = "";
                }
            }
            // All flag buttons in panel4 are unchecked, then allow-sale and discount are turned
            // back on and stock management off.
            foreach (var btn in panel4.Controls)
            {
                if (btn is BtnEx)
                {
                    (btn as BtnEx).IsChecked = false;
                }
            }
            TxtInventoryQuantity.Text = "";
            _isAllowSale = true;
            _isdsc = true;
            _isstore = false;
        }

        /// <summary>
        /// 取消窗口【Pos】
        /// </summary>
        public void btnCancelBtnClick()
        {
            // Also called by the Escape key handler; DialogResult is set to Cancel before closing.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 设置单位，品类
        /// </summary>
        /// <param name="unitname">单位名称</param>
        /// <param name="cat">品类名称</param>
        public void SetDefaultUnitAndCat(string unitname, string cat)
        {
            try
            {
                // Unit names are matched by family: a name in the kg, g or jin list selects the
                // first unit in unitsSource whose name is in the same list, so "1000g" can select
                // a unit named "kg"; other names need an exact match, and no match selects the
                // first unit.
                if (!string.IsNullOrEmpty(unitname) && unitsSource != null)//尝试设置默认单位
                {
                    if (kgUnitsLst.Contains(unitname))
                    {
                        ComboBoxUnit.SelectedItem = unitsSource.FirstOrDefault(p => kgUnitsLst.Contains(p.goodsunitname));//目前是同一件
                    }
                    else if (gUnitsLst.Contains(unitname))
                    {
                        ComboBoxUnit.SelectedItem = unitsSource.FirstOrDefault(p => gUnitsLst.Contains(p.goodsunitname));
                    }
                    else if (jinUnitsLst.Contains(unitname))
                    {
                        ComboBoxUnit.SelectedItem = unitsSource.FirstOrDefault(p => jinUnitsLst.Contains(p.goodsunitname));
                    }
                    else
                    {
                        ComboBoxUnit.SelectedItem = unitsSource.FirstOrDefault(p => p.goodsunitname == unitname);
                    }

                    if (ComboBoxUnit.SelectedItem == null)
                    {
                        // SelectedIndex 0 throws when the unit list is empty; the catch only logs
                        // it.
                        ComboBoxUnit.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("设置默认单位出错", ex);
            }
            try
            {
                // Categories match by exact name, falling back to the first leaf category; a blank
                // name leaves the current choice.
                if (!string.IsNullOrEmpty(cat) && _categories != null)//尝试分类默认单位
                {
                    catName.SelectedItem = _categories.FirstOrDefault(item => item.catname == cat);
                    if (catName.SelectedItem == null)
                    {
                        catName.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("设置默认品类出错", ex);
            }
        }

        /// <summary>
        /// PLU获取锁对象
        /// </summary>
        private static readonly object _pluLocker = new object();

        #region Dispose and WinForm Designer pregenerated codes

        /// <summary>
        /// Designer component container; Dispose releases it after the barcode rows.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The barcode rows are created in code, so they are disposed here before the designer
        /// components and the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ClearFlpBarCodes();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the top flow panel stacks the type buttons, the barcode row, the
        /// extra barcode rows, the PLU row and the main field panel, and the handlers used above
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewGoodsQuickCreateS));
            this.pnlBodyTop = new System.Windows.Forms.Panel();
            this.flpBodyTop = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblGoodstype = new System.Windows.Forms.Label();
            this.BtnisWeight = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnStandardGoods = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPieceGoods = new belbebex.pos.ui.UserControls.BtnEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlGoodBarCode = new System.Windows.Forms.Panel();
            this.btnAddBarCode = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroLabel1 = new System.Windows.Forms.Label();
            this.barCodeText = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.btnCreateBarCode = new belbebex.pos.ui.UserControls.BtnEx();
            this.flpBarCodes = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlPLU = new System.Windows.Forms.Panel();
            this.lblTareWeight = new System.Windows.Forms.Label();
            this.plu = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtTareWeight = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labplu = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.StorePanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtInventoryQuantity = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.lblVipPrice5 = new System.Windows.Forms.Label();
            this.txtVipPrice5 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.lblVipPrice4 = new System.Windows.Forms.Label();
            this.txtVipPrice4 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.panel4 = new System.Windows.Forms.Panel();
            this.BtnisDsc = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnMarkProduct = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnTagRecommendation = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnAllowTakeOut = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnAllowSale = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroLabel8 = new System.Windows.Forms.Label();
            this.btnIsReplacePrice = new belbebex.pos.ui.UserControls.BtnEx();
            this.Btnisprint = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnIsStore = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnIsChangePrice = new belbebex.pos.ui.UserControls.BtnEx();
            this.label3 = new System.Windows.Forms.Label();
            this.txtVipPrice3 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.txtVipPrice2 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel7 = new System.Windows.Forms.Label();
            this.metroLabel4 = new System.Windows.Forms.Label();
            this.metroLabel5 = new System.Windows.Forms.Label();
            this.metroLabel2 = new System.Windows.Forms.Label();
            this.metroLabel3 = new System.Windows.Forms.Label();
            this.btnFoldUpKeyBoard = new belbebex.pos.ui.UserControls.BtnEx();
            this.catName = new belbebex.ui.metro.Controls.MetroComboBox();
            this.txtVipPrice1 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.ComboBoxUnit = new belbebex.ui.metro.Controls.MetroComboBox();
            this.price = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel6 = new System.Windows.Forms.Label();
            this.goodsName = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtPurchasePrice = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.pnlKeyBoard = new System.Windows.Forms.Panel();
            this.keyBoardAll1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll();
            this.btnAdd = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlTop.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBodyTop.SuspendLayout();
            this.flpBodyTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlGoodBarCode.SuspendLayout();
            this.pnlPLU.SuspendLayout();
            this.panel3.SuspendLayout();
            this.StorePanel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlKeyBoard.SuspendLayout();
            this.SuspendLayout();
            // 
            // moveLbl
            // 
            this.moveLbl.Text = "商品建档";
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.pnlBodyTop);
            this.pnlBody.Controls.Add(this.pnlKeyBoard);
            this.pnlBody.Size = new System.Drawing.Size(984, 638);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnAdd);
            this.pnlBottom.Location = new System.Drawing.Point(20, 688);
            this.pnlBottom.Controls.SetChildIndex(this.btnCancel, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnAdd, 0);
            // 
            // btnOK
            // 
            this.btnOK.BtnText = "保存";
            this.btnOK.Location = new System.Drawing.Point(400, 8);
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(211, 8);
            // 
            // pnlBodyTop
            // 
            this.pnlBodyTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlBodyTop.Controls.Add(this.flpBodyTop);
            this.pnlBodyTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBodyTop.Location = new System.Drawing.Point(0, 0);
            this.pnlBodyTop.Name = "pnlBodyTop";
            this.pnlBodyTop.Size = new System.Drawing.Size(984, 392);
            this.pnlBodyTop.TabIndex = 53;
            // 
            // flpBodyTop
            // 
            this.flpBodyTop.AutoScroll = true;
            this.flpBodyTop.Controls.Add(this.panel1);
            this.flpBodyTop.Controls.Add(this.panel2);
            this.flpBodyTop.Controls.Add(this.flpBarCodes);
            this.flpBodyTop.Controls.Add(this.pnlPLU);
            this.flpBodyTop.Controls.Add(this.flowLayoutPanel1);
            this.flpBodyTop.Controls.Add(this.panel3);
            this.flpBodyTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpBodyTop.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpBodyTop.Location = new System.Drawing.Point(0, 0);
            this.flpBodyTop.Name = "flpBodyTop";
            this.flpBodyTop.Size = new System.Drawing.Size(984, 392);
            this.flpBodyTop.TabIndex = 153;
            this.flpBodyTop.WrapContents = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblGoodstype);
            this.panel1.Controls.Add(this.BtnisWeight);
            this.panel1.Controls.Add(this.btnStandardGoods);
            this.panel1.Controls.Add(this.btnPieceGoods);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(960, 39);
            this.panel1.TabIndex = 0;
            // 
            // lblGoodstype
            // 
            this.lblGoodstype.BackColor = System.Drawing.Color.Transparent;
            this.lblGoodstype.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblGoodstype.ForeColor = System.Drawing.Color.White;
            this.lblGoodstype.Location = new System.Drawing.Point(3, 2);
            this.lblGoodstype.Name = "lblGoodstype";
            this.lblGoodstype.Size = new System.Drawing.Size(98, 32);
            this.lblGoodstype.TabIndex = 149;
            this.lblGoodstype.Text = "商品类型：";
            this.lblGoodstype.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BtnisWeight
            // 
            this.BtnisWeight.BackColor = System.Drawing.Color.Transparent;
            this.BtnisWeight.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnisWeight.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnisWeight.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.BtnisWeight.BtnImgType = pos.ui.themes.BtnImgType.Default;
            this.BtnisWeight.BtnText = "称重商品";
            this.BtnisWeight.BtnType = pos.ui.themes.BtnType.Label;
            this.BtnisWeight.ConerRadius = 10;
            this.BtnisWeight.CtlName = null;
            this.BtnisWeight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnisWeight.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.BtnisWeight.ImgBtn_TransFillColor = true;
            this.BtnisWeight.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnisWeight.IsAllowCheckd = true;
            this.BtnisWeight.IsAllowShowRect = true;
            this.BtnisWeight.IsChecked = false;
            this.BtnisWeight.IsChecked_Tips = false;
            this.BtnisWeight.IsClickCancel = false;
            this.BtnisWeight.IsRadioButton = true;
            this.BtnisWeight.IsRadius = false;
            this.BtnisWeight.IsShowRect = false;
            this.BtnisWeight.IsShowTips = false;
            this.BtnisWeight.IsThemeButton = true;
            this.BtnisWeight.Location = new System.Drawing.Point(223, 0);
            this.BtnisWeight.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.BtnisWeight.Name = "BtnisWeight";
            this.BtnisWeight.RadioButtonGroup = "CommodityTypeGroup";
            this.BtnisWeight.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.BtnisWeight.RectWidth = 1;
            this.BtnisWeight.Size = new System.Drawing.Size(90, 38);
            this.BtnisWeight.TabIndex = 2;
            this.BtnisWeight.TabStop = false;
            this.BtnisWeight.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.BtnisWeight.TipsBackColor = System.Drawing.Color.Transparent;
            this.BtnisWeight.TipsForeColor = System.Drawing.Color.White;
            this.BtnisWeight.TipsText = "";
            this.BtnisWeight.BtnClick += new System.EventHandler(this.BtnisWeight_BtnClick);
            // 
            // btnStandardGoods
            // 
            this.btnStandardGoods.BackColor = System.Drawing.Color.Transparent;
            this.btnStandardGoods.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnStandardGoods.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStandardGoods.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.btnStandardGoods.BtnImgType = pos.ui.themes.BtnImgType.Default;
            this.btnStandardGoods.BtnText = "标准商品";
            this.btnStandardGoods.BtnType = pos.ui.themes.BtnType.Label;
            this.btnStandardGoods.ConerRadius = 10;
            this.btnStandardGoods.CtlName = null;
            this.btnStandardGoods.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStandardGoods.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.btnStandardGoods.ImgBtn_TransFillColor = true;
            this.btnStandardGoods.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStandardGoods.IsAllowCheckd = true;
            this.btnStandardGoods.IsAllowShowRect = true;
            this.btnStandardGoods.IsChecked = false;
            this.btnStandardGoods.IsChecked_Tips = false;
            this.btnStandardGoods.IsClickCancel = false;
            this.btnStandardGoods.IsRadioButton = true;
            this.btnStandardGoods.IsRadius = false;
            this.btnStandardGoods.IsShowRect = false;
            this.btnStandardGoods.IsShowTips = false;
            this.btnStandardGoods.IsThemeButton = true;
            this.btnStandardGoods.Location = new System.Drawing.Point(107, 0);
            this.btnStandardGoods.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.btnStandardGoods.Name = "btnStandardGoods";
            this.btnStandardGoods.RadioButtonGroup = "CommodityTypeGroup";
            this.btnStandardGoods.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnStandardGoods.RectWidth = 1;
            this.btnStandardGoods.Size = new System.Drawing.Size(90, 38);
            this.btnStandardGoods.TabIndex = 1;
            this.btnStandardGoods.TabStop = false;
            this.btnStandardGoods.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.btnStandardGoods.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnStandardGoods.TipsForeColor = System.Drawing.Color.White;
            this.btnStandardGoods.TipsText = "";
            this.btnStandardGoods.BtnClick += new System.EventHandler(this.btnStandardGoods_BtnClick);
            // 
            // btnPieceGoods
            // 
            this.btnPieceGoods.BackColor = System.Drawing.Color.Transparent;
            this.btnPieceGoods.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPieceGoods.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPieceGoods.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.btnPieceGoods.BtnImgType = pos.ui.themes.BtnImgType.Default;
            this.btnPieceGoods.BtnText = "计件商品";
            this.btnPieceGoods.BtnType = pos.ui.themes.BtnType.Label;
            this.btnPieceGoods.ConerRadius = 10;
            this.btnPieceGoods.CtlName = null;
            this.btnPieceGoods.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPieceGoods.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.btnPieceGoods.ImgBtn_TransFillColor = true;
            this.btnPieceGoods.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPieceGoods.IsAllowCheckd = true;
            this.btnPieceGoods.IsAllowShowRect = true;
            this.btnPieceGoods.IsChecked = false;
            this.btnPieceGoods.IsChecked_Tips = false;
            this.btnPieceGoods.IsClickCancel = false;
            this.btnPieceGoods.IsRadioButton = true;
            this.btnPieceGoods.IsRadius = false;
            this.btnPieceGoods.IsShowRect = false;
            this.btnPieceGoods.IsShowTips = false;
            this.btnPieceGoods.IsThemeButton = true;
            this.btnPieceGoods.Location = new System.Drawing.Point(339, 0);
            this.btnPieceGoods.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.btnPieceGoods.Name = "btnPieceGoods";
            this.btnPieceGoods.RadioButtonGroup = "CommodityTypeGroup";
            this.btnPieceGoods.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnPieceGoods.RectWidth = 1;
            this.btnPieceGoods.Size = new System.Drawing.Size(90, 38);
            this.btnPieceGoods.TabIndex = 3;
            this.btnPieceGoods.TabStop = false;
            this.btnPieceGoods.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.btnPieceGoods.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPieceGoods.TipsForeColor = System.Drawing.Color.White;
            this.btnPieceGoods.TipsText = "";
            this.btnPieceGoods.BtnClick += new System.EventHandler(this.btnPieceGoods_BtnClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pnlGoodBarCode);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 48);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(960, 39);
            this.panel2.TabIndex = 1;
            // 
            // pnlGoodBarCode
            // 
            this.pnlGoodBarCode.Controls.Add(this.btnAddBarCode);
            this.pnlGoodBarCode.Controls.Add(this.metroLabel1);
            this.pnlGoodBarCode.Controls.Add(this.barCodeText);
            this.pnlGoodBarCode.Controls.Add(this.btnCreateBarCode);
            this.pnlGoodBarCode.Location = new System.Drawing.Point(7, -1);
            this.pnlGoodBarCode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.pnlGoodBarCode.Name = "pnlGoodBarCode";
            this.pnlGoodBarCode.Size = new System.Drawing.Size(864, 39);
            this.pnlGoodBarCode.TabIndex = 150;
            // 
            // btnAddBarCode
            // 
            this.btnAddBarCode.BackColor = System.Drawing.Color.Transparent;
            this.btnAddBarCode.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAddBarCode.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddBarCode.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.btnAddBarCode.BtnImgType = pos.ui.themes.BtnImgType.Default;
            this.btnAddBarCode.BtnText = "+";
            this.btnAddBarCode.BtnType = pos.ui.themes.BtnType.Label;
            this.btnAddBarCode.ConerRadius = 10;
            this.btnAddBarCode.CtlName = null;
            this.btnAddBarCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddBarCode.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.btnAddBarCode.ImgBtn_TransFillColor = true;
            this.btnAddBarCode.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddBarCode.IsAllowCheckd = false;
            this.btnAddBarCode.IsAllowShowRect = true;
            this.btnAddBarCode.IsChecked = false;
            this.btnAddBarCode.IsChecked_Tips = false;
            this.btnAddBarCode.IsClickCancel = true;
            this.btnAddBarCode.IsRadioButton = false;
            this.btnAddBarCode.IsRadius = false;
            this.btnAddBarCode.IsShowRect = false;
            this.btnAddBarCode.IsShowTips = false;
            this.btnAddBarCode.IsThemeButton = true;
            this.btnAddBarCode.Location = new System.Drawing.Point(438, 1);
            this.btnAddBarCode.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.btnAddBarCode.Name = "btnAddBarCode";
            this.btnAddBarCode.RadioButtonGroup = "";
            this.btnAddBarCode.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnAddBarCode.RectWidth = 1;
            this.btnAddBarCode.Size = new System.Drawing.Size(45, 38);
            this.btnAddBarCode.TabIndex = 140;
            this.btnAddBarCode.TabStop = false;
            this.btnAddBarCode.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.btnAddBarCode.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAddBarCode.TipsForeColor = System.Drawing.Color.White;
            this.btnAddBarCode.TipsText = "";
            this.btnAddBarCode.BtnClick += new System.EventHandler(this.btnAddBarCode_BtnClick);
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(-4, 1);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(98, 32);
            this.metroLabel1.TabIndex = 114;
            this.metroLabel1.Text = "商品条码：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // barCodeText
            // 
            this.barCodeText.BackColor = System.Drawing.Color.Transparent;
            this.barCodeText.ConerRadius = 20;
            this.barCodeText.DecimalPlaces = 2;
            this.barCodeText.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.barCodeText.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.barCodeText.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.barCodeText.IconText = null;
            this.barCodeText.IsAllowShowRect = true;
            this.barCodeText.IsGoodSearch = false;
            this.barCodeText.IsNegatice = false;
            this.barCodeText.IsRadius = true;
            this.barCodeText.IsShowIcon = false;
            this.barCodeText.IsShowRect = true;
            this.barCodeText.IsThemeTxt = true;
            this.barCodeText.Location = new System.Drawing.Point(101, 2);
            this.barCodeText.MaxLength = 49;
            this.barCodeText.MaxValue = 0M;
            this.barCodeText.MinValue = decimal.MinValue;
            this.barCodeText.Name = "barCodeText";
            this.barCodeText.Padding = new System.Windows.Forms.Padding(5);
            this.barCodeText.PasswordChar = '\0';
            this.barCodeText.PromptColor = System.Drawing.Color.Gray;
            this.barCodeText.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.barCodeText.PromptText = "";
            this.barCodeText.ReadOnly = false;
            this.barCodeText.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.barCodeText.RectWidth = 1;
            this.barCodeText.SelectionStart = 0;
            this.barCodeText.Size = new System.Drawing.Size(322, 36);
            this.barCodeText.TabIndex = 53;
            this.barCodeText.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.barCodeText.TxtContent = "";
            this.barCodeText.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.barCodeText.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.barCodeText.TxtType = pos.ui.Controls.TxtInputType.Integer;
            this.barCodeText.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // btnCreateBarCode
            // 
            this.btnCreateBarCode.BackColor = System.Drawing.Color.Transparent;
            this.btnCreateBarCode.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCreateBarCode.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCreateBarCode.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.btnCreateBarCode.BtnImgType = pos.ui.themes.BtnImgType.Default;
            this.btnCreateBarCode.BtnText = "生成";
            this.btnCreateBarCode.BtnType = pos.ui.themes.BtnType.Label;
            this.btnCreateBarCode.ConerRadius = 10;
            this.btnCreateBarCode.CtlName = null;
            this.btnCreateBarCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateBarCode.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.btnCreateBarCode.ImgBtn_TransFillColor = true;
            this.btnCreateBarCode.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCreateBarCode.IsAllowCheckd = false;
            this.btnCreateBarCode.IsAllowShowRect = true;
            this.btnCreateBarCode.IsChecked = false;
            this.btnCreateBarCode.IsChecked_Tips = false;
            this.btnCreateBarCode.IsClickCancel = true;
            this.btnCreateBarCode.IsRadioButton = false;
            this.btnCreateBarCode.IsRadius = false;
            this.btnCreateBarCode.IsShowRect = false;
            this.btnCreateBarCode.IsShowTips = false;
            this.btnCreateBarCode.IsThemeButton = true;
            this.btnCreateBarCode.Location = new System.Drawing.Point(497, 1);
            this.btnCreateBarCode.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.btnCreateBarCode.Name = "btnCreateBarCode";
            this.btnCreateBarCode.RadioButtonGroup = "";
            this.btnCreateBarCode.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnCreateBarCode.RectWidth = 1;
            this.btnCreateBarCode.Size = new System.Drawing.Size(60, 38);
            this.btnCreateBarCode.TabIndex = 139;
            this.btnCreateBarCode.TabStop = false;
            this.btnCreateBarCode.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.btnCreateBarCode.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCreateBarCode.TipsForeColor = System.Drawing.Color.White;
            this.btnCreateBarCode.TipsText = "";
            this.btnCreateBarCode.BtnClick += new System.EventHandler(this.btnCreateBarCode_BtnClick);
            // 
            // flpBarCodes
            // 
            this.flpBarCodes.AutoSize = true;
            this.flpBarCodes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpBarCodes.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpBarCodes.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpBarCodes.Location = new System.Drawing.Point(100, 90);
            this.flpBarCodes.Margin = new System.Windows.Forms.Padding(100, 3, 3, 3);
            this.flpBarCodes.Name = "flpBarCodes";
            this.flpBarCodes.Size = new System.Drawing.Size(863, 0);
            this.flpBarCodes.TabIndex = 3;
            this.flpBarCodes.WrapContents = false;
            // 
            // pnlPLU
            // 
            this.pnlPLU.Controls.Add(this.lblTareWeight);
            this.pnlPLU.Controls.Add(this.plu);
            this.pnlPLU.Controls.Add(this.txtTareWeight);
            this.pnlPLU.Controls.Add(this.labplu);
            this.pnlPLU.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPLU.Location = new System.Drawing.Point(3, 93);
            this.pnlPLU.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.pnlPLU.Name = "pnlPLU";
            this.pnlPLU.Size = new System.Drawing.Size(960, 39);
            this.pnlPLU.TabIndex = 4;
            // 
            // lblTareWeight
            // 
            this.lblTareWeight.AutoSize = true;
            this.lblTareWeight.BackColor = System.Drawing.Color.Transparent;
            this.lblTareWeight.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTareWeight.ForeColor = System.Drawing.Color.White;
            this.lblTareWeight.Location = new System.Drawing.Point(288, 8);
            this.lblTareWeight.Name = "lblTareWeight";
            this.lblTareWeight.Size = new System.Drawing.Size(88, 21);
            this.lblTareWeight.TabIndex = 155;
            this.lblTareWeight.Text = "皮     重 ：";
            this.lblTareWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTareWeight.Visible = false;
            // 
            // plu
            // 
            this.plu.BackColor = System.Drawing.Color.Transparent;
            this.plu.ConerRadius = 20;
            this.plu.DecimalPlaces = 2;
            this.plu.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.plu.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.plu.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.plu.IconText = null;
            this.plu.IsAllowShowRect = true;
            this.plu.IsGoodSearch = false;
            this.plu.IsNegatice = false;
            this.plu.IsRadius = true;
            this.plu.IsShowIcon = false;
            this.plu.IsShowRect = true;
            this.plu.IsThemeTxt = true;
            this.plu.Location = new System.Drawing.Point(107, 3);
            this.plu.MaxLength = 5;
            this.plu.MaxValue = 0M;
            this.plu.MinValue = decimal.MinValue;
            this.plu.Name = "plu";
            this.plu.Padding = new System.Windows.Forms.Padding(5);
            this.plu.PasswordChar = '\0';
            this.plu.PromptColor = System.Drawing.Color.Gray;
            this.plu.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.plu.PromptText = "";
            this.plu.ReadOnly = false;
            this.plu.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.plu.RectWidth = 1;
            this.plu.SelectionStart = 0;
            this.plu.Size = new System.Drawing.Size(145, 36);
            this.plu.TabIndex = 154;
            this.plu.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.plu.TxtContent = "";
            this.plu.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.plu.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.plu.TxtType = pos.ui.Controls.TxtInputType.Integer;
            this.plu.Visible = false;
            // 
            // txtTareWeight
            // 
            this.txtTareWeight.BackColor = System.Drawing.Color.Transparent;
            this.txtTareWeight.ConerRadius = 20;
            this.txtTareWeight.DecimalPlaces = 3;
            this.txtTareWeight.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtTareWeight.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtTareWeight.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtTareWeight.IconText = null;
            this.txtTareWeight.IsAllowShowRect = true;
            this.txtTareWeight.IsGoodSearch = false;
            this.txtTareWeight.IsNegatice = false;
            this.txtTareWeight.IsRadius = true;
            this.txtTareWeight.IsShowIcon = false;
            this.txtTareWeight.IsShowRect = true;
            this.txtTareWeight.IsThemeTxt = true;
            this.txtTareWeight.Location = new System.Drawing.Point(382, 2);
            this.txtTareWeight.MaxLength = 32767;
            this.txtTareWeight.MaxValue = 0M;
            this.txtTareWeight.MinValue = decimal.MinValue;
            this.txtTareWeight.Name = "txtTareWeight";
            this.txtTareWeight.Padding = new System.Windows.Forms.Padding(5);
            this.txtTareWeight.PasswordChar = '\0';
            this.txtTareWeight.PromptColor = System.Drawing.Color.Gray;
            this.txtTareWeight.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTareWeight.PromptText = "";
            this.txtTareWeight.ReadOnly = false;
            this.txtTareWeight.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txtTareWeight.RectWidth = 1;
            this.txtTareWeight.SelectionStart = 0;
            this.txtTareWeight.Size = new System.Drawing.Size(145, 36);
            this.txtTareWeight.TabIndex = 156;
            this.txtTareWeight.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.txtTareWeight.TxtContent = "";
            this.txtTareWeight.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtTareWeight.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtTareWeight.TxtType = pos.ui.Controls.TxtInputType.Decimal;
            this.txtTareWeight.Visible = false;
            // 
            // labplu
            // 
            this.labplu.AutoSize = true;
            this.labplu.BackColor = System.Drawing.Color.Transparent;
            this.labplu.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labplu.ForeColor = System.Drawing.Color.White;
            this.labplu.Location = new System.Drawing.Point(12, 8);
            this.labplu.Name = "labplu";
            this.labplu.Size = new System.Drawing.Size(88, 21);
            this.labplu.TabIndex = 153;
            this.labplu.Text = "称重PLU：";
            this.labplu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labplu.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 135);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(966, 0);
            this.flowLayoutPanel1.TabIndex = 146;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.StorePanel);
            this.panel3.Controls.Add(this.lblVipPrice5);
            this.panel3.Controls.Add(this.txtVipPrice5);
            this.panel3.Controls.Add(this.lblVipPrice4);
            this.panel3.Controls.Add(this.txtVipPrice4);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.txtVipPrice3);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.txtVipPrice2);
            this.panel3.Controls.Add(this.metroLabel7);
            this.panel3.Controls.Add(this.metroLabel4);
            this.panel3.Controls.Add(this.metroLabel5);
            this.panel3.Controls.Add(this.metroLabel2);
            this.panel3.Controls.Add(this.metroLabel3);
            this.panel3.Controls.Add(this.btnFoldUpKeyBoard);
            this.panel3.Controls.Add(this.catName);
            this.panel3.Controls.Add(this.txtVipPrice1);
            this.panel3.Controls.Add(this.ComboBoxUnit);
            this.panel3.Controls.Add(this.price);
            this.panel3.Controls.Add(this.metroLabel6);
            this.panel3.Controls.Add(this.goodsName);
            this.panel3.Controls.Add(this.txtPurchasePrice);
            this.panel3.Location = new System.Drawing.Point(3, 138);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(960, 320);
            this.panel3.TabIndex = 2;
            // 
            // StorePanel
            // 
            this.StorePanel.Controls.Add(this.label1);
            this.StorePanel.Controls.Add(this.TxtInventoryQuantity);
            this.StorePanel.Location = new System.Drawing.Point(0, 274);
            this.StorePanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StorePanel.Name = "StorePanel";
            this.StorePanel.Size = new System.Drawing.Size(960, 40);
            this.StorePanel.TabIndex = 155;
            this.StorePanel.Visible = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(-1, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 32);
            this.label1.TabIndex = 124;
            this.label1.Text = "库存数量：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtInventoryQuantity
            // 
            this.TxtInventoryQuantity.BackColor = System.Drawing.Color.Transparent;
            this.TxtInventoryQuantity.ConerRadius = 20;
            this.TxtInventoryQuantity.DecimalPlaces = 2;
            this.TxtInventoryQuantity.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.TxtInventoryQuantity.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.TxtInventoryQuantity.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.TxtInventoryQuantity.IconText = null;
            this.TxtInventoryQuantity.IsAllowShowRect = true;
            this.TxtInventoryQuantity.IsGoodSearch = false;
            this.TxtInventoryQuantity.IsNegatice = false;
            this.TxtInventoryQuantity.IsRadius = true;
            this.TxtInventoryQuantity.IsShowIcon = false;
            this.TxtInventoryQuantity.IsShowRect = true;
            this.TxtInventoryQuantity.IsThemeTxt = true;
            this.TxtInventoryQuantity.Location = new System.Drawing.Point(107, 2);
            this.TxtInventoryQuantity.MaxLength = 32767;
            this.TxtInventoryQuantity.MaxValue = 0M;
            this.TxtInventoryQuantity.MinValue = decimal.MinValue;
            this.TxtInventoryQuantity.Name = "TxtInventoryQuantity";
            this.TxtInventoryQuantity.Padding = new System.Windows.Forms.Padding(5);
            this.TxtInventoryQuantity.PasswordChar = '\0';
            this.TxtInventoryQuantity.PromptColor = System.Drawing.Color.Gray;
            this.TxtInventoryQuantity.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.TxtInventoryQuantity.PromptText = "";
            this.TxtInventoryQuantity.ReadOnly = false;
            this.TxtInventoryQuantity.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.TxtInventoryQuantity.RectWidth = 1;
            this.TxtInventoryQuantity.SelectionStart = 0;
            this.TxtInventoryQuantity.Size = new System.Drawing.Size(322, 36);
            this.TxtInventoryQuantity.TabIndex = 123;
            this.TxtInventoryQuantity.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.TxtInventoryQuantity.TxtContent = "";
            this.TxtInventoryQuantity.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.TxtInventoryQuantity.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.TxtInventoryQuantity.TxtType = pos.ui.Controls.TxtInputType.Decimal;
            this.TxtInventoryQuantity.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // lblVipPrice5
            // 
            this.lblVipPrice5.BackColor = System.Drawing.Color.Transparent;
            this.lblVipPrice5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblVipPrice5.ForeColor = System.Drawing.Color.White;
            this.lblVipPrice5.Location = new System.Drawing.Point(451, 181);
            this.lblVipPrice5.Name = "lblVipPrice5";
            this.lblVipPrice5.Size = new System.Drawing.Size(98, 32);
            this.lblVipPrice5.TabIndex = 154;
            this.lblVipPrice5.Text = "会员价5 ：";
            this.lblVipPrice5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVipPrice5
            // 
            this.txtVipPrice5.BackColor = System.Drawing.Color.Transparent;
            this.txtVipPrice5.ConerRadius = 20;
            this.txtVipPrice5.DecimalPlaces = 2;
            this.txtVipPrice5.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtVipPrice5.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtVipPrice5.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtVipPrice5.IconText = null;
            this.txtVipPrice5.IsAllowShowRect = true;
            this.txtVipPrice5.IsGoodSearch = false;
            this.txtVipPrice5.IsNegatice = false;
            this.txtVipPrice5.IsRadius = true;
            this.txtVipPrice5.IsShowIcon = false;
            this.txtVipPrice5.IsShowRect = true;
            this.txtVipPrice5.IsThemeTxt = true;
            this.txtVipPrice5.Location = new System.Drawing.Point(555, 178);
            this.txtVipPrice5.MaxLength = 11;
            this.txtVipPrice5.MaxValue = new decimal(new int[] {
            1410065407,
            2,
            0,
            131072});
            this.txtVipPrice5.MinValue = 0M;
            this.txtVipPrice5.Name = "txtVipPrice5";
            this.txtVipPrice5.Padding = new System.Windows.Forms.Padding(5);
            this.txtVipPrice5.PasswordChar = '\0';
            this.txtVipPrice5.PromptColor = System.Drawing.Color.Gray;
            this.txtVipPrice5.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtVipPrice5.PromptText = "";
            this.txtVipPrice5.ReadOnly = false;
            this.txtVipPrice5.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txtVipPrice5.RectWidth = 1;
            this.txtVipPrice5.SelectionStart = 0;
            this.txtVipPrice5.Size = new System.Drawing.Size(322, 36);
            this.txtVipPrice5.TabIndex = 13;
            this.txtVipPrice5.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.txtVipPrice5.TxtContent = "";
            this.txtVipPrice5.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtVipPrice5.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtVipPrice5.TxtType = pos.ui.Controls.TxtInputType.Decimal;
            // 
            // lblVipPrice4
            // 
            this.lblVipPrice4.BackColor = System.Drawing.Color.Transparent;
            this.lblVipPrice4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblVipPrice4.ForeColor = System.Drawing.Color.White;
            this.lblVipPrice4.Location = new System.Drawing.Point(3, 181);
            this.lblVipPrice4.Name = "lblVipPrice4";
            this.lblVipPrice4.Size = new System.Drawing.Size(98, 32);
            this.lblVipPrice4.TabIndex = 152;
            this.lblVipPrice4.Text = "会员价4 ：";
            this.lblVipPrice4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVipPrice4
            // 
            this.txtVipPrice4.BackColor = System.Drawing.Color.Transparent;
            this.txtVipPrice4.ConerRadius = 20;
            this.txtVipPrice4.DecimalPlaces = 2;
            this.txtVipPrice4.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtVipPrice4.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtVipPrice4.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtVipPrice4.IconText = null;
            this.txtVipPrice4.IsAllowShowRect = true;
            this.txtVipPrice4.IsGoodSearch = false;
            this.txtVipPrice4.IsNegatice = false;
            this.txtVipPrice4.IsRadius = true;
            this.txtVipPrice4.IsShowIcon = false;
            this.txtVipPrice4.IsShowRect = true;
            this.txtVipPrice4.IsThemeTxt = true;
            this.txtVipPrice4.Location = new System.Drawing.Point(107, 178);
            this.txtVipPrice4.MaxLength = 11;
            this.txtVipPrice4.MaxValue = new decimal(new int[] {
            1410065407,
            2,
            0,
            131072});
            this.txtVipPrice4.MinValue = 0M;
            this.txtVipPrice4.Name = "txtVipPrice4";
            this.txtVipPrice4.Padding = new System.Windows.Forms.Padding(5);
            this.txtVipPrice4.PasswordChar = '\0';
            this.txtVipPrice4.PromptColor = System.Drawing.Color.Gray;
            this.txtVipPrice4.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtVipPrice4.PromptText = "";
            this.txtVipPrice4.ReadOnly = false;
            this.txtVipPrice4.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txtVipPrice4.RectWidth = 1;
            this.txtVipPrice4.SelectionStart = 0;
            this.txtVipPrice4.Size = new System.Drawing.Size(322, 36);
            this.txtVipPrice4.TabIndex = 12;
            this.txtVipPrice4.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.txtVipPrice4.TxtContent = "";
            this.txtVipPrice4.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtVipPrice4.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtVipPrice4.TxtType = pos.ui.Controls.TxtInputType.Decimal;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.BtnisDsc);
            this.panel4.Controls.Add(this.btnMarkProduct);
            this.panel4.Controls.Add(this.btnTagRecommendation);
            this.panel4.Controls.Add(this.btnAllowTakeOut);
            this.panel4.Controls.Add(this.btnAllowSale);
            this.panel4.Controls.Add(this.metroLabel8);
            this.panel4.Controls.Add(this.btnIsReplacePrice);
            this.panel4.Controls.Add(this.Btnisprint);
            this.panel4.Controls.Add(this.btnIsStore);
            this.panel4.Controls.Add(this.btnIsChangePrice);
            this.panel4.Location = new System.Drawing.Point(0, 226);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(960, 45);
            this.panel4.TabIndex = 150;
            // 
            // BtnisDsc
            // 
            this.BtnisDsc.BackColor = System.Drawing.Color.Transparent;
            this.BtnisDsc.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnisDsc.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnisDsc.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.BtnisDsc.BtnImgType = pos.ui.themes.BtnImgType.Default;
            this.BtnisDsc.BtnText = "允许折扣";
            this.BtnisDsc.BtnType = pos.ui.themes.BtnType.Label;
            this.BtnisDsc.ConerRadius = 10;
            this.BtnisDsc.CtlName = null;
            this.BtnisDsc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnisDsc.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.BtnisDsc.ImgBtn_TransFillColor = true;
            this.BtnisDsc.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnisDsc.IsAllowCheckd = true;
            this.BtnisDsc.IsAllowShowRect = true;
            this.BtnisDsc.IsChecked = false;
            this.BtnisDsc.IsChecked_Tips = false;
            this.BtnisDsc.IsClickCancel = true;
            this.BtnisDsc.IsRadioButton = false;
            this.BtnisDsc.IsRadius = false;
            this.BtnisDsc.IsShowRect = false;
            this.BtnisDsc.IsShowTips = false;
            this.BtnisDsc.IsThemeButton = true;
            this.BtnisDsc.Location = new System.Drawing.Point(202, 3);
            this.BtnisDsc.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.BtnisDsc.Name = "BtnisDsc";
            this.BtnisDsc.RadioButtonGroup = "";
            this.BtnisDsc.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.BtnisDsc.RectWidth = 1;
            this.BtnisDsc.Size = new System.Drawing.Size(90, 38);
            this.BtnisDsc.TabIndex = 16;
            this.BtnisDsc.TabStop = false;
            this.BtnisDsc.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.BtnisDsc.TipsBackColor = System.Drawing.Color.Transparent;
            this.BtnisDsc.TipsForeColor = System.Drawing.Color.White;
            this.BtnisDsc.TipsText = "";
            // 
            // btnMarkProduct
            // 
            this.btnMarkProduct.BackColor = System.Drawing.Color.Transparent;
            this.btnMarkProduct.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMarkProduct.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMarkProduct.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.btnMarkProduct.BtnImgType = pos.ui.themes.BtnImgType.Default;
            this.btnMarkProduct.BtnText = "标记新品";
            this.btnMarkProduct.BtnType = pos.ui.themes.BtnType.Label;
            this.btnMarkProduct.ConerRadius = 10;
            this.btnMarkProduct.CtlName = null;
            this.btnMarkProduct.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMarkProduct.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.btnMarkProduct.ImgBtn_TransFillColor = true;
            this.btnMarkProduct.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMarkProduct.IsAllowCheckd = true;
            this.btnMarkProduct.IsAllowShowRect = true;
            this.btnMarkProduct.IsChecked = false;
            this.btnMarkProduct.IsChecked_Tips = false;
            this.btnMarkProduct.IsClickCancel = true;
            this.btnMarkProduct.IsRadioButton = false;
            this.btnMarkProduct.IsRadius = false;
            this.btnMarkProduct.IsShowRect = false;
            this.btnMarkProduct.IsShowTips = false;
            this.btnMarkProduct.IsThemeButton = true;
            this.btnMarkProduct.Location = new System.Drawing.Point(772, 3);
            this.btnMarkProduct.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.btnMarkProduct.Name = "btnMarkProduct";
            this.btnMarkProduct.RadioButtonGroup = "";
            this.btnMarkProduct.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnMarkProduct.RectWidth = 1;
            this.btnMarkProduct.Size = new System.Drawing.Size(90, 38);
            this.btnMarkProduct.TabIndex = 22;
            this.btnMarkProduct.TabStop = false;
            this.btnMarkProduct.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.btnMarkProduct.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMarkProduct.TipsForeColor = System.Drawing.Color.White;
            this.btnMarkProduct.TipsText = "";
            // 
            // btnTagRecommendation
            // 
            this.btnTagRecommendation.BackColor = System.Drawing.Color.Transparent;
            this.btnTagRecommendation.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTagRecommendation.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTagRecommendation.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.btnTagRecommendation.BtnImgType = pos.ui.themes.BtnImgType.Default;
            this.btnTagRecommendation.BtnText = "标记推荐";
            this.btnTagRecommendation.BtnType = pos.ui.themes.BtnType.Label;
            this.btnTagRecommendation.ConerRadius = 10;
            this.btnTagRecommendation.CtlName = null;
            this.btnTagRecommendation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTagRecommendation.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.btnTagRecommendation.ImgBtn_TransFillColor = true;
            this.btnTagRecommendation.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTagRecommendation.IsAllowCheckd = true;
            this.btnTagRecommendation.IsAllowShowRect = true;
            this.btnTagRecommendation.IsChecked = false;
            this.btnTagRecommendation.IsChecked_Tips = false;
            this.btnTagRecommendation.IsClickCancel = true;
            this.btnTagRecommendation.IsRadioButton = false;
            this.btnTagRecommendation.IsRadius = false;
            this.btnTagRecommendation.IsShowRect = false;
            this.btnTagRecommendation.IsShowTips = false;
            this.btnTagRecommendation.IsThemeButton = true;
            this.btnTagRecommendation.Location = new System.Drawing.Point(677, 3);
            this.btnTagRecommendation.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.btnTagRecommendation.Name = "btnTagRecommendation";
            this.btnTagRecommendation.RadioButtonGroup = "";
            this.btnTagRecommendation.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnTagRecommendation.RectWidth = 1;
            this.btnTagRecommendation.Size = new System.Drawing.Size(90, 38);
            this.btnTagRecommendation.TabIndex = 21;
            this.btnTagRecommendation.TabStop = false;
            this.btnTagRecommendation.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.btnTagRecommendation.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnTagRecommendation.TipsForeColor = System.Drawing.Color.White;
            this.btnTagRecommendation.TipsText = "";
            // 
            // btnAllowTakeOut
            // 
            this.btnAllowTakeOut.BackColor = System.Drawing.Color.Transparent;
            this.btnAllowTakeOut.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAllowTakeOut.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAllowTakeOut.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.btnAllowTakeOut.BtnImgType = pos.ui.themes.BtnImgType.Default;
            this.btnAllowTakeOut.BtnText = "允许外卖";
            this.btnAllowTakeOut.BtnType = pos.ui.themes.BtnType.Label;
            this.btnAllowTakeOut.ConerRadius = 10;
            this.btnAllowTakeOut.CtlName = null;
            this.btnAllowTakeOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAllowTakeOut.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.btnAllowTakeOut.ImgBtn_TransFillColor = true;
            this.btnAllowTakeOut.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAllowTakeOut.IsAllowCheckd = true;
            this.btnAllowTakeOut.IsAllowShowRect = true;
            this.btnAllowTakeOut.IsChecked = false;
            this.btnAllowTakeOut.IsChecked_Tips = false;
            this.btnAllowTakeOut.IsClickCancel = true;
            this.btnAllowTakeOut.IsRadioButton = false;
            this.btnAllowTakeOut.IsRadius = false;
            this.btnAllowTakeOut.IsShowRect = false;
            this.btnAllowTakeOut.IsShowTips = false;
            this.btnAllowTakeOut.IsThemeButton = true;
            this.btnAllowTakeOut.Location = new System.Drawing.Point(392, 3);
            this.btnAllowTakeOut.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.btnAllowTakeOut.Name = "btnAllowTakeOut";
            this.btnAllowTakeOut.RadioButtonGroup = "";
            this.btnAllowTakeOut.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnAllowTakeOut.RectWidth = 1;
            this.btnAllowTakeOut.Size = new System.Drawing.Size(90, 38);
            this.btnAllowTakeOut.TabIndex = 18;
            this.btnAllowTakeOut.TabStop = false;
            this.btnAllowTakeOut.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.btnAllowTakeOut.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAllowTakeOut.TipsForeColor = System.Drawing.Color.White;
            this.btnAllowTakeOut.TipsText = "";
            // 
            // btnAllowSale
            // 
            this.btnAllowSale.BackColor = System.Drawing.Color.Transparent;
            this.btnAllowSale.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAllowSale.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAllowSale.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.btnAllowSale.BtnImgType = pos.ui.themes.BtnImgType.Default;
            this.btnAllowSale.BtnText = "允许销售";
            this.btnAllowSale.BtnType = pos.ui.themes.BtnType.Label;
            this.btnAllowSale.ConerRadius = 10;
            this.btnAllowSale.CtlName = null;
            this.btnAllowSale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAllowSale.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.btnAllowSale.ImgBtn_TransFillColor = true;
            this.btnAllowSale.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAllowSale.IsAllowCheckd = true;
            this.btnAllowSale.IsAllowShowRect = true;
            this.btnAllowSale.IsChecked = false;
            this.btnAllowSale.IsChecked_Tips = false;
            this.btnAllowSale.IsClickCancel = true;
            this.btnAllowSale.IsRadioButton = false;
            this.btnAllowSale.IsRadius = false;
            this.btnAllowSale.IsShowRect = false;
            this.btnAllowSale.IsShowTips = false;
            this.btnAllowSale.IsThemeButton = true;
            this.btnAllowSale.Location = new System.Drawing.Point(107, 3);
            this.btnAllowSale.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.btnAllowSale.Name = "btnAllowSale";
            this.btnAllowSale.RadioButtonGroup = "";
            this.btnAllowSale.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnAllowSale.RectWidth = 1;
            this.btnAllowSale.Size = new System.Drawing.Size(90, 38);
            this.btnAllowSale.TabIndex = 15;
            this.btnAllowSale.TabStop = false;
            this.btnAllowSale.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.btnAllowSale.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAllowSale.TipsForeColor = System.Drawing.Color.White;
            this.btnAllowSale.TipsText = "";
            // 
            // metroLabel8
            // 
            this.metroLabel8.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel8.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel8.ForeColor = System.Drawing.Color.White;
            this.metroLabel8.Location = new System.Drawing.Point(1, 5);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(98, 32);
            this.metroLabel8.TabIndex = 144;
            this.metroLabel8.Text = "参     数 ：";
            this.metroLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnIsReplacePrice
            // 
            this.btnIsReplacePrice.BackColor = System.Drawing.Color.Transparent;
            this.btnIsReplacePrice.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnIsReplacePrice.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnIsReplacePrice.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.btnIsReplacePrice.BtnImgType = pos.ui.themes.BtnImgType.Default;
            this.btnIsReplacePrice.BtnText = "允许改价";
            this.btnIsReplacePrice.BtnType = pos.ui.themes.BtnType.Label;
            this.btnIsReplacePrice.ConerRadius = 10;
            this.btnIsReplacePrice.CtlName = null;
            this.btnIsReplacePrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIsReplacePrice.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.btnIsReplacePrice.ImgBtn_TransFillColor = true;
            this.btnIsReplacePrice.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnIsReplacePrice.IsAllowCheckd = true;
            this.btnIsReplacePrice.IsAllowShowRect = true;
            this.btnIsReplacePrice.IsChecked = false;
            this.btnIsReplacePrice.IsChecked_Tips = false;
            this.btnIsReplacePrice.IsClickCancel = true;
            this.btnIsReplacePrice.IsRadioButton = false;
            this.btnIsReplacePrice.IsRadius = false;
            this.btnIsReplacePrice.IsShowRect = false;
            this.btnIsReplacePrice.IsShowTips = false;
            this.btnIsReplacePrice.IsThemeButton = true;
            this.btnIsReplacePrice.Location = new System.Drawing.Point(297, 3);
            this.btnIsReplacePrice.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.btnIsReplacePrice.Name = "btnIsReplacePrice";
            this.btnIsReplacePrice.RadioButtonGroup = "";
            this.btnIsReplacePrice.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnIsReplacePrice.RectWidth = 1;
            this.btnIsReplacePrice.Size = new System.Drawing.Size(90, 38);
            this.btnIsReplacePrice.TabIndex = 17;
            this.btnIsReplacePrice.TabStop = false;
            this.btnIsReplacePrice.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.btnIsReplacePrice.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnIsReplacePrice.TipsForeColor = System.Drawing.Color.White;
            this.btnIsReplacePrice.TipsText = "";
            this.btnIsReplacePrice.BtnClick += new System.EventHandler(this.btnIsReplacePrice_BtnClick);
            // 
            // Btnisprint
            // 
            this.Btnisprint.BackColor = System.Drawing.Color.Transparent;
            this.Btnisprint.BtnBackColor = System.Drawing.Color.Transparent;
            this.Btnisprint.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btnisprint.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.Btnisprint.BtnImgType = pos.ui.themes.BtnImgType.Default;
            this.Btnisprint.BtnText = "打印标签";
            this.Btnisprint.BtnType = pos.ui.themes.BtnType.Label;
            this.Btnisprint.ConerRadius = 10;
            this.Btnisprint.CtlName = null;
            this.Btnisprint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btnisprint.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.Btnisprint.ImgBtn_TransFillColor = true;
            this.Btnisprint.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btnisprint.IsAllowCheckd = true;
            this.Btnisprint.IsAllowShowRect = true;
            this.Btnisprint.IsChecked = false;
            this.Btnisprint.IsChecked_Tips = false;
            this.Btnisprint.IsClickCancel = true;
            this.Btnisprint.IsRadioButton = false;
            this.Btnisprint.IsRadius = false;
            this.Btnisprint.IsShowRect = false;
            this.Btnisprint.IsShowTips = false;
            this.Btnisprint.IsThemeButton = true;
            this.Btnisprint.Location = new System.Drawing.Point(867, 3);
            this.Btnisprint.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.Btnisprint.Name = "Btnisprint";
            this.Btnisprint.RadioButtonGroup = "";
            this.Btnisprint.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.Btnisprint.RectWidth = 1;
            this.Btnisprint.Size = new System.Drawing.Size(90, 38);
            this.Btnisprint.TabIndex = 23;
            this.Btnisprint.TabStop = false;
            this.Btnisprint.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.Btnisprint.TipsBackColor = System.Drawing.Color.Transparent;
            this.Btnisprint.TipsForeColor = System.Drawing.Color.White;
            this.Btnisprint.TipsText = "";
            // 
            // btnIsStore
            // 
            this.btnIsStore.BackColor = System.Drawing.Color.Transparent;
            this.btnIsStore.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnIsStore.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnIsStore.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.btnIsStore.BtnImgType = pos.ui.themes.BtnImgType.Default;
            this.btnIsStore.BtnText = "管理库存";
            this.btnIsStore.BtnType = pos.ui.themes.BtnType.Label;
            this.btnIsStore.ConerRadius = 10;
            this.btnIsStore.CtlName = null;
            this.btnIsStore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIsStore.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.btnIsStore.ImgBtn_TransFillColor = true;
            this.btnIsStore.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnIsStore.IsAllowCheckd = true;
            this.btnIsStore.IsAllowShowRect = true;
            this.btnIsStore.IsChecked = false;
            this.btnIsStore.IsChecked_Tips = false;
            this.btnIsStore.IsClickCancel = true;
            this.btnIsStore.IsRadioButton = false;
            this.btnIsStore.IsRadius = false;
            this.btnIsStore.IsShowRect = false;
            this.btnIsStore.IsShowTips = false;
            this.btnIsStore.IsThemeButton = true;
            this.btnIsStore.Location = new System.Drawing.Point(487, 3);
            this.btnIsStore.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.btnIsStore.Name = "btnIsStore";
            this.btnIsStore.RadioButtonGroup = "";
            this.btnIsStore.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnIsStore.RectWidth = 1;
            this.btnIsStore.Size = new System.Drawing.Size(90, 38);
            this.btnIsStore.TabIndex = 19;
            this.btnIsStore.TabStop = false;
            this.btnIsStore.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.btnIsStore.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnIsStore.TipsForeColor = System.Drawing.Color.White;
            this.btnIsStore.TipsText = "";
            this.btnIsStore.BtnClick += new System.EventHandler(this.btnIsStore_BtnClick);
            // 
            // btnIsChangePrice
            // 
            this.btnIsChangePrice.BackColor = System.Drawing.Color.Transparent;
            this.btnIsChangePrice.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnIsChangePrice.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnIsChangePrice.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.btnIsChangePrice.BtnImgType = pos.ui.themes.BtnImgType.Default;
            this.btnIsChangePrice.BtnText = "不定价格";
            this.btnIsChangePrice.BtnType = pos.ui.themes.BtnType.Label;
            this.btnIsChangePrice.ConerRadius = 10;
            this.btnIsChangePrice.CtlName = null;
            this.btnIsChangePrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIsChangePrice.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.btnIsChangePrice.ImgBtn_TransFillColor = true;
            this.btnIsChangePrice.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnIsChangePrice.IsAllowCheckd = true;
            this.btnIsChangePrice.IsAllowShowRect = true;
            this.btnIsChangePrice.IsChecked = false;
            this.btnIsChangePrice.IsChecked_Tips = false;
            this.btnIsChangePrice.IsClickCancel = true;
            this.btnIsChangePrice.IsRadioButton = false;
            this.btnIsChangePrice.IsRadius = false;
            this.btnIsChangePrice.IsShowRect = false;
            this.btnIsChangePrice.IsShowTips = false;
            this.btnIsChangePrice.IsThemeButton = true;
            this.btnIsChangePrice.Location = new System.Drawing.Point(582, 3);
            this.btnIsChangePrice.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.btnIsChangePrice.Name = "btnIsChangePrice";
            this.btnIsChangePrice.RadioButtonGroup = "";
            this.btnIsChangePrice.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnIsChangePrice.RectWidth = 1;
            this.btnIsChangePrice.Size = new System.Drawing.Size(90, 38);
            this.btnIsChangePrice.TabIndex = 20;
            this.btnIsChangePrice.TabStop = false;
            this.btnIsChangePrice.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.btnIsChangePrice.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnIsChangePrice.TipsForeColor = System.Drawing.Color.White;
            this.btnIsChangePrice.TipsText = "";
            this.btnIsChangePrice.BtnClick += new System.EventHandler(this.btnIsChangePrice_BtnClick);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(451, 136);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 32);
            this.label3.TabIndex = 149;
            this.label3.Text = "会员价3 ：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVipPrice3
            // 
            this.txtVipPrice3.BackColor = System.Drawing.Color.Transparent;
            this.txtVipPrice3.ConerRadius = 20;
            this.txtVipPrice3.DecimalPlaces = 2;
            this.txtVipPrice3.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtVipPrice3.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtVipPrice3.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtVipPrice3.IconText = null;
            this.txtVipPrice3.IsAllowShowRect = true;
            this.txtVipPrice3.IsGoodSearch = false;
            this.txtVipPrice3.IsNegatice = false;
            this.txtVipPrice3.IsRadius = true;
            this.txtVipPrice3.IsShowIcon = false;
            this.txtVipPrice3.IsShowRect = true;
            this.txtVipPrice3.IsThemeTxt = true;
            this.txtVipPrice3.Location = new System.Drawing.Point(555, 132);
            this.txtVipPrice3.MaxLength = 11;
            this.txtVipPrice3.MaxValue = new decimal(new int[] {
            1410065407,
            2,
            0,
            131072});
            this.txtVipPrice3.MinValue = 0M;
            this.txtVipPrice3.Name = "txtVipPrice3";
            this.txtVipPrice3.Padding = new System.Windows.Forms.Padding(5);
            this.txtVipPrice3.PasswordChar = '\0';
            this.txtVipPrice3.PromptColor = System.Drawing.Color.Gray;
            this.txtVipPrice3.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtVipPrice3.PromptText = "";
            this.txtVipPrice3.ReadOnly = false;
            this.txtVipPrice3.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txtVipPrice3.RectWidth = 1;
            this.txtVipPrice3.SelectionStart = 0;
            this.txtVipPrice3.Size = new System.Drawing.Size(322, 36);
            this.txtVipPrice3.TabIndex = 11;
            this.txtVipPrice3.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.txtVipPrice3.TxtContent = "";
            this.txtVipPrice3.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtVipPrice3.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtVipPrice3.TxtType = pos.ui.Controls.TxtInputType.Decimal;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(3, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 32);
            this.label2.TabIndex = 147;
            this.label2.Text = "会员价2 ：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVipPrice2
            // 
            this.txtVipPrice2.BackColor = System.Drawing.Color.Transparent;
            this.txtVipPrice2.ConerRadius = 20;
            this.txtVipPrice2.DecimalPlaces = 2;
            this.txtVipPrice2.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtVipPrice2.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtVipPrice2.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtVipPrice2.IconText = null;
            this.txtVipPrice2.IsAllowShowRect = true;
            this.txtVipPrice2.IsGoodSearch = false;
            this.txtVipPrice2.IsNegatice = false;
            this.txtVipPrice2.IsRadius = true;
            this.txtVipPrice2.IsShowIcon = false;
            this.txtVipPrice2.IsShowRect = true;
            this.txtVipPrice2.IsThemeTxt = true;
            this.txtVipPrice2.Location = new System.Drawing.Point(107, 132);
            this.txtVipPrice2.MaxLength = 11;
            this.txtVipPrice2.MaxValue = new decimal(new int[] {
            1410065407,
            2,
            0,
            131072});
            this.txtVipPrice2.MinValue = 0M;
            this.txtVipPrice2.Name = "txtVipPrice2";
            this.txtVipPrice2.Padding = new System.Windows.Forms.Padding(5);
            this.txtVipPrice2.PasswordChar = '\0';
            this.txtVipPrice2.PromptColor = System.Drawing.Color.Gray;
            this.txtVipPrice2.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtVipPrice2.PromptText = "";
            this.txtVipPrice2.ReadOnly = false;
            this.txtVipPrice2.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txtVipPrice2.RectWidth = 1;
            this.txtVipPrice2.SelectionStart = 0;
            this.txtVipPrice2.Size = new System.Drawing.Size(322, 36);
            this.txtVipPrice2.TabIndex = 10;
            this.txtVipPrice2.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.txtVipPrice2.TxtContent = "";
            this.txtVipPrice2.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtVipPrice2.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtVipPrice2.TxtType = pos.ui.Controls.TxtInputType.Decimal;
            // 
            // metroLabel7
            // 
            this.metroLabel7.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel7.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel7.ForeColor = System.Drawing.Color.White;
            this.metroLabel7.Location = new System.Drawing.Point(2, 0);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(98, 32);
            this.metroLabel7.TabIndex = 118;
            this.metroLabel7.Text = "商品分类：";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroLabel4
            // 
            this.metroLabel4.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel4.ForeColor = System.Drawing.Color.White;
            this.metroLabel4.Location = new System.Drawing.Point(451, 0);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(98, 32);
            this.metroLabel4.TabIndex = 115;
            this.metroLabel4.Text = "单     位 ：";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroLabel5
            // 
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel5.ForeColor = System.Drawing.Color.White;
            this.metroLabel5.Location = new System.Drawing.Point(3, 91);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(98, 32);
            this.metroLabel5.TabIndex = 116;
            this.metroLabel5.Text = "零 售 价 ：";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(451, 91);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(98, 32);
            this.metroLabel2.TabIndex = 119;
            this.metroLabel2.Text = "会员价1 ：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.Location = new System.Drawing.Point(3, 46);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(98, 32);
            this.metroLabel3.TabIndex = 120;
            this.metroLabel3.Text = "商品名称：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnFoldUpKeyBoard
            // 
            this.btnFoldUpKeyBoard.BackColor = System.Drawing.Color.Transparent;
            this.btnFoldUpKeyBoard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFoldUpKeyBoard.BackgroundImage")));
            this.btnFoldUpKeyBoard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFoldUpKeyBoard.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnFoldUpKeyBoard.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFoldUpKeyBoard.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.btnFoldUpKeyBoard.BtnImgType = pos.ui.themes.BtnImgType.Keyboard;
            this.btnFoldUpKeyBoard.BtnText = "";
            this.btnFoldUpKeyBoard.BtnType = pos.ui.themes.BtnType.Img;
            this.btnFoldUpKeyBoard.ConerRadius = 10;
            this.btnFoldUpKeyBoard.CtlName = null;
            this.btnFoldUpKeyBoard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFoldUpKeyBoard.FillColor = System.Drawing.Color.Transparent;
            this.btnFoldUpKeyBoard.ImgBtn_TransFillColor = true;
            this.btnFoldUpKeyBoard.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFoldUpKeyBoard.IsAllowCheckd = false;
            this.btnFoldUpKeyBoard.IsAllowShowRect = true;
            this.btnFoldUpKeyBoard.IsChecked = false;
            this.btnFoldUpKeyBoard.IsChecked_Tips = false;
            this.btnFoldUpKeyBoard.IsClickCancel = true;
            this.btnFoldUpKeyBoard.IsRadioButton = false;
            this.btnFoldUpKeyBoard.IsRadius = false;
            this.btnFoldUpKeyBoard.IsShowRect = false;
            this.btnFoldUpKeyBoard.IsShowTips = false;
            this.btnFoldUpKeyBoard.IsThemeButton = true;
            this.btnFoldUpKeyBoard.Location = new System.Drawing.Point(883, 179);
            this.btnFoldUpKeyBoard.Name = "btnFoldUpKeyBoard";
            this.btnFoldUpKeyBoard.RadioButtonGroup = "";
            this.btnFoldUpKeyBoard.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnFoldUpKeyBoard.RectWidth = 1;
            this.btnFoldUpKeyBoard.Size = new System.Drawing.Size(60, 40);
            this.btnFoldUpKeyBoard.TabIndex = 14;
            this.btnFoldUpKeyBoard.TabStop = false;
            this.btnFoldUpKeyBoard.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.btnFoldUpKeyBoard.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnFoldUpKeyBoard.TipsForeColor = System.Drawing.Color.White;
            this.btnFoldUpKeyBoard.TipsText = "";
            this.btnFoldUpKeyBoard.BtnClick += new System.EventHandler(this.btnFoldUpKeyBoard_BtnClick);
            // 
            // catName
            // 
            this.catName.AutoCompleteCustomSource.AddRange(new string[] {
            "是",
            "否"});
            this.catName.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.catName.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.catName.FormattingEnabled = true;
            this.catName.ItemHeight = 24;
            this.catName.Items.AddRange(new object[] {
            "暂无分类"});
            this.catName.Location = new System.Drawing.Point(107, 1);
            this.catName.Name = "catName";
            this.catName.Size = new System.Drawing.Size(322, 30);
            this.catName.Style = ui.metro.MetroColorStyle.Custom;
            this.catName.TabIndex = 4;
            this.catName.Theme = ui.metro.MetroThemeStyle.Dark;
            this.catName.UseCustomBackColor = true;
            this.catName.UseCustomForeColor = true;
            this.catName.UseSelectable = true;
            // 
            // txtVipPrice1
            // 
            this.txtVipPrice1.BackColor = System.Drawing.Color.Transparent;
            this.txtVipPrice1.ConerRadius = 20;
            this.txtVipPrice1.DecimalPlaces = 2;
            this.txtVipPrice1.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtVipPrice1.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtVipPrice1.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtVipPrice1.IconText = null;
            this.txtVipPrice1.IsAllowShowRect = true;
            this.txtVipPrice1.IsGoodSearch = false;
            this.txtVipPrice1.IsNegatice = false;
            this.txtVipPrice1.IsRadius = true;
            this.txtVipPrice1.IsShowIcon = false;
            this.txtVipPrice1.IsShowRect = true;
            this.txtVipPrice1.IsThemeTxt = true;
            this.txtVipPrice1.Location = new System.Drawing.Point(555, 86);
            this.txtVipPrice1.MaxLength = 11;
            this.txtVipPrice1.MaxValue = new decimal(new int[] {
            1410065407,
            2,
            0,
            131072});
            this.txtVipPrice1.MinValue = 0M;
            this.txtVipPrice1.Name = "txtVipPrice1";
            this.txtVipPrice1.Padding = new System.Windows.Forms.Padding(5);
            this.txtVipPrice1.PasswordChar = '\0';
            this.txtVipPrice1.PromptColor = System.Drawing.Color.Gray;
            this.txtVipPrice1.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtVipPrice1.PromptText = "";
            this.txtVipPrice1.ReadOnly = false;
            this.txtVipPrice1.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txtVipPrice1.RectWidth = 1;
            this.txtVipPrice1.SelectionStart = 0;
            this.txtVipPrice1.Size = new System.Drawing.Size(322, 36);
            this.txtVipPrice1.TabIndex = 9;
            this.txtVipPrice1.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.txtVipPrice1.TxtContent = "";
            this.txtVipPrice1.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtVipPrice1.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtVipPrice1.TxtType = pos.ui.Controls.TxtInputType.Decimal;
            this.txtVipPrice1.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // ComboBoxUnit
            // 
            this.ComboBoxUnit.AutoCompleteCustomSource.AddRange(new string[] {
            "是",
            "否"});
            this.ComboBoxUnit.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.ComboBoxUnit.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.ComboBoxUnit.FormattingEnabled = true;
            this.ComboBoxUnit.ItemHeight = 24;
            this.ComboBoxUnit.Items.AddRange(new object[] {
            "是",
            "否"});
            this.ComboBoxUnit.Location = new System.Drawing.Point(555, 1);
            this.ComboBoxUnit.Name = "ComboBoxUnit";
            this.ComboBoxUnit.Size = new System.Drawing.Size(322, 30);
            this.ComboBoxUnit.Style = ui.metro.MetroColorStyle.Custom;
            this.ComboBoxUnit.TabIndex = 5;
            this.ComboBoxUnit.Theme = ui.metro.MetroThemeStyle.Dark;
            this.ComboBoxUnit.UseCustomBackColor = true;
            this.ComboBoxUnit.UseCustomForeColor = true;
            this.ComboBoxUnit.UseSelectable = true;
            // 
            // price
            // 
            this.price.BackColor = System.Drawing.Color.Transparent;
            this.price.ConerRadius = 20;
            this.price.DecimalPlaces = 2;
            this.price.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.price.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.price.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.price.IconText = null;
            this.price.IsAllowShowRect = true;
            this.price.IsGoodSearch = false;
            this.price.IsNegatice = false;
            this.price.IsRadius = true;
            this.price.IsShowIcon = false;
            this.price.IsShowRect = true;
            this.price.IsThemeTxt = true;
            this.price.Location = new System.Drawing.Point(107, 86);
            this.price.MaxLength = 11;
            this.price.MaxValue = new decimal(new int[] {
            1410065407,
            2,
            0,
            131072});
            this.price.MinValue = decimal.MinValue;
            this.price.Name = "price";
            this.price.Padding = new System.Windows.Forms.Padding(5);
            this.price.PasswordChar = '\0';
            this.price.PromptColor = System.Drawing.Color.Gray;
            this.price.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.price.PromptText = "";
            this.price.ReadOnly = false;
            this.price.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.price.RectWidth = 1;
            this.price.SelectionStart = 0;
            this.price.Size = new System.Drawing.Size(322, 36);
            this.price.TabIndex = 8;
            this.price.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.price.TxtContent = "";
            this.price.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.price.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.price.TxtType = pos.ui.Controls.TxtInputType.Decimal;
            this.price.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.price.Leave += new System.EventHandler(this.price_Leave);
            // 
            // metroLabel6
            // 
            this.metroLabel6.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel6.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel6.ForeColor = System.Drawing.Color.White;
            this.metroLabel6.Location = new System.Drawing.Point(451, 46);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(98, 32);
            this.metroLabel6.TabIndex = 129;
            this.metroLabel6.Text = "进     价 ：";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // goodsName
            // 
            this.goodsName.BackColor = System.Drawing.Color.Transparent;
            this.goodsName.ConerRadius = 20;
            this.goodsName.DecimalPlaces = 2;
            this.goodsName.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.goodsName.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.goodsName.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.goodsName.IconText = null;
            this.goodsName.IsAllowShowRect = true;
            this.goodsName.IsGoodSearch = false;
            this.goodsName.IsNegatice = false;
            this.goodsName.IsRadius = true;
            this.goodsName.IsShowIcon = false;
            this.goodsName.IsShowRect = true;
            this.goodsName.IsThemeTxt = true;
            this.goodsName.Location = new System.Drawing.Point(107, 40);
            this.goodsName.MaxLength = 32767;
            this.goodsName.MaxValue = 0M;
            this.goodsName.MinValue = decimal.MinValue;
            this.goodsName.Name = "goodsName";
            this.goodsName.Padding = new System.Windows.Forms.Padding(5);
            this.goodsName.PasswordChar = '\0';
            this.goodsName.PromptColor = System.Drawing.Color.Gray;
            this.goodsName.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.goodsName.PromptText = "";
            this.goodsName.ReadOnly = false;
            this.goodsName.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.goodsName.RectWidth = 1;
            this.goodsName.SelectionStart = 0;
            this.goodsName.Size = new System.Drawing.Size(322, 36);
            this.goodsName.TabIndex = 6;
            this.goodsName.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.goodsName.TxtContent = "";
            this.goodsName.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.goodsName.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.goodsName.TxtType = pos.ui.Controls.TxtInputType.Normal;
            // 
            // txtPurchasePrice
            // 
            this.txtPurchasePrice.BackColor = System.Drawing.Color.Transparent;
            this.txtPurchasePrice.ConerRadius = 20;
            this.txtPurchasePrice.DecimalPlaces = 2;
            this.txtPurchasePrice.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtPurchasePrice.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtPurchasePrice.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtPurchasePrice.IconText = null;
            this.txtPurchasePrice.IsAllowShowRect = true;
            this.txtPurchasePrice.IsGoodSearch = false;
            this.txtPurchasePrice.IsNegatice = false;
            this.txtPurchasePrice.IsRadius = true;
            this.txtPurchasePrice.IsShowIcon = false;
            this.txtPurchasePrice.IsShowRect = true;
            this.txtPurchasePrice.IsThemeTxt = true;
            this.txtPurchasePrice.Location = new System.Drawing.Point(555, 40);
            this.txtPurchasePrice.MaxLength = 11;
            this.txtPurchasePrice.MaxValue = new decimal(new int[] {
            1410065407,
            2,
            0,
            131072});
            this.txtPurchasePrice.MinValue = decimal.MinValue;
            this.txtPurchasePrice.Name = "txtPurchasePrice";
            this.txtPurchasePrice.Padding = new System.Windows.Forms.Padding(5);
            this.txtPurchasePrice.PasswordChar = '\0';
            this.txtPurchasePrice.PromptColor = System.Drawing.Color.Gray;
            this.txtPurchasePrice.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPurchasePrice.PromptText = "";
            this.txtPurchasePrice.ReadOnly = false;
            this.txtPurchasePrice.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txtPurchasePrice.RectWidth = 1;
            this.txtPurchasePrice.SelectionStart = 0;
            this.txtPurchasePrice.Size = new System.Drawing.Size(322, 36);
            this.txtPurchasePrice.TabIndex = 7;
            this.txtPurchasePrice.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.txtPurchasePrice.TxtContent = "";
            this.txtPurchasePrice.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtPurchasePrice.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPurchasePrice.TxtType = pos.ui.Controls.TxtInputType.Decimal;
            this.txtPurchasePrice.TextBoxExChanged += new System.EventHandler(this.txtPurchasePrice_TextBoxExChanged);
            this.txtPurchasePrice.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // pnlKeyBoard
            // 
            this.pnlKeyBoard.Controls.Add(this.keyBoardAll1);
            this.pnlKeyBoard.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlKeyBoard.Location = new System.Drawing.Point(0, 398);
            this.pnlKeyBoard.Name = "pnlKeyBoard";
            this.pnlKeyBoard.Size = new System.Drawing.Size(984, 240);
            this.pnlKeyBoard.TabIndex = 54;
            this.pnlKeyBoard.Visible = false;
            // 
            // keyBoardAll1
            // 
            this.keyBoardAll1.BackColor = System.Drawing.Color.FromArgb(77, 92, 111);
            this.keyBoardAll1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyBoardAll1.ForeColor = System.Drawing.Color.White;
            this.keyBoardAll1.IsAllowFoldUp = true;
            this.keyBoardAll1.IsSearch = false;
            this.keyBoardAll1.LblFoldupEnale = true;
            this.keyBoardAll1.Location = new System.Drawing.Point(0, 0);
            this.keyBoardAll1.Margin = new System.Windows.Forms.Padding(0);
            this.keyBoardAll1.Name = "keyBoardAll1";
            this.keyBoardAll1.Size = new System.Drawing.Size(984, 240);
            this.keyBoardAll1.TabIndex = 0;
            this.keyBoardAll1.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.keyBoardAll1.UnCodeGoods = "无码商品";
            this.keyBoardAll1.Visible = false;
            this.keyBoardAll1.FoldUpClick += new System.EventHandler(this.btnFoldUpKeyBoard_BtnClick);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.BtnForeColor = System.Drawing.Color.White;
            this.btnAdd.BtnImgType = pos.ui.themes.BtnImgType.Ok;
            this.btnAdd.BtnText = "保存并新增";
            this.btnAdd.BtnType = pos.ui.themes.BtnType.Img;
            this.btnAdd.ConerRadius = 10;
            this.btnAdd.CtlName = null;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.FillColor = System.Drawing.Color.Transparent;
            this.btnAdd.ImgBtn_TransFillColor = true;
            this.btnAdd.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.IsAllowCheckd = false;
            this.btnAdd.IsAllowShowRect = true;
            this.btnAdd.IsChecked = false;
            this.btnAdd.IsChecked_Tips = false;
            this.btnAdd.IsClickCancel = true;
            this.btnAdd.IsRadioButton = false;
            this.btnAdd.IsRadius = false;
            this.btnAdd.IsShowRect = false;
            this.btnAdd.IsShowTips = false;
            this.btnAdd.IsThemeButton = true;
            this.btnAdd.Location = new System.Drawing.Point(591, 8);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RadioButtonGroup = "";
            this.btnAdd.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnAdd.RectWidth = 1;
            this.btnAdd.Size = new System.Drawing.Size(184, 60);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.TabStop = false;
            this.btnAdd.ThemeColor = pos.ui.ThemeColorEnum.Blue;
            this.btnAdd.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.TipsForeColor = System.Drawing.Color.White;
            this.btnAdd.TipsText = "";
            this.btnAdd.BtnClick += new System.EventHandler(this.btnAdd_BtnClick);
            // 
            // NewGoodsQuickCreateS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Name = "NewGoodsQuickCreateS";
            this.ShowInTaskbar = false;
            this.Text = "NewGoodsQuickCreateS";
            this.Load += new System.EventHandler(this.NewGoodsQuickCreateS_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NewGoodsQuickCreateS_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBodyTop.ResumeLayout(false);
            this.flpBodyTop.ResumeLayout(false);
            this.flpBodyTop.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlGoodBarCode.ResumeLayout(false);
            this.pnlPLU.ResumeLayout(false);
            this.pnlPLU.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.StorePanel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnlKeyBoard.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Hosts flpBodyTop; Init hides its horizontal scroll bar.
        /// </summary>
        private Panel pnlBodyTop;
        /// <summary>
        /// Main barcode; losing focus with 13 characters triggers a server lookup.
        /// </summary>
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx barCodeText;
        /// <summary>
        /// This and the piece and standard buttons share the RadioButtonGroup "CommodityTypeGroup".
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx BtnisWeight;
        private Label metroLabel1;
        private Panel pnlKeyBoard;
        private belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll keyBoardAll1;
        private Label lblGoodstype;
        public belbebex.pos.ui.UserControls.BtnEx btnPieceGoods;
        public belbebex.pos.ui.UserControls.BtnEx btnStandardGoods;
        public belbebex.pos.ui.UserControls.BtnEx btnCreateBarCode;
        private Panel pnlGoodBarCode;
        public belbebex.pos.ui.UserControls.BtnEx btnAddBarCode;
        private FlowLayoutPanel flpBodyTop;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// Holds one panel per extra barcode, each built by CreateBarCodePanelToFLPBarCodes.
        /// </summary>
        private FlowLayoutPanel flpBarCodes;
        private Panel pnlPLU;
        private Label lblTareWeight;
        /// <summary>
        /// PLU for weighed or piece goods, limited to 5 characters in the designer and filled from
        /// the server when empty in create mode.
        /// </summary>
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx plu;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtTareWeight;
        private Label labplu;
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Its height is set by Init and the _isstore setter from the member price count and the
        /// stock panel visibility.
        /// </summary>
        private Panel panel3;
        private Label lblVipPrice4;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtVipPrice4;
        /// <summary>
        /// Holds the flag buttons; ClearInfo unchecks every BtnEx in it.
        /// </summary>
        private Panel panel4;
        public belbebex.pos.ui.UserControls.BtnEx BtnisDsc;
        public belbebex.pos.ui.UserControls.BtnEx btnMarkProduct;
        public belbebex.pos.ui.UserControls.BtnEx btnTagRecommendation;
        public belbebex.pos.ui.UserControls.BtnEx btnAllowTakeOut;
        public belbebex.pos.ui.UserControls.BtnEx btnAllowSale;
        private Label metroLabel8;
        public belbebex.pos.ui.UserControls.BtnEx btnIsReplacePrice;
        public belbebex.pos.ui.UserControls.BtnEx Btnisprint;
        public belbebex.pos.ui.UserControls.BtnEx btnIsStore;
        public belbebex.pos.ui.UserControls.BtnEx btnIsChangePrice;
        private Label label3;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtVipPrice3;
        private Label label2;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtVipPrice2;
        private Label metroLabel7;
        private Label metroLabel4;
        private Label metroLabel5;
        private Label metroLabel2;
        private Label metroLabel3;
        private belbebex.pos.ui.UserControls.BtnEx btnFoldUpKeyBoard;
        /// <summary>
        /// Bound to leaf categories by Init; the designer's single placeholder item fails the
        /// Category check in CheckProd.
        /// </summary>
        private belbebex.ui.metro.Controls.MetroComboBox catName;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtVipPrice1;
        /// <summary>
        /// Bound to GoodsUnit lists by UpdateUnitComoboxSource; its designer placeholder strings
        /// fail the GoodsUnit check.
        /// </summary>
        private belbebex.ui.metro.Controls.MetroComboBox ComboBoxUnit;
        private Label metroLabel6;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx goodsName;
        /// <summary>
        /// Tag carries the real purchase price while the text is masked.
        /// </summary>
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtPurchasePrice;
        private Label lblVipPrice5;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtVipPrice5;
        /// <summary>
        /// Shown only in create mode with stock management on.
        /// </summary>
        private Panel StorePanel;
        private Label label1;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx TxtInventoryQuantity;
        /// <summary>
        /// Leaving this box copies the sale price into empty member and purchase price boxes.
        /// </summary>
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx price;
        /// <summary>
        /// Save-and-add button; SetBtnLocation hides it in edit mode.
        /// </summary>
        protected belbebex.pos.ui.UserControls.BtnEx btnAdd;
        #endregion
    }
}
