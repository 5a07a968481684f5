/*
 * Builds a form for configuring print schemes per bill type, with fixed sample content for
 * previewing layouts. The constructor runs a set sequence: once the controls exist, it rearranges
 * the print-area and bill-type controls from login settings and picks the theme. It then builds an
 * in-memory sample sale (three dishes, one taste spec, cash and change) and a three-row goods
 * table. Next it adds 33 hidden extra scheme buttons, binds events, fills the printer combos from
 * enabled printers and loads all goods. On Load the title bar is set and btnJieZhang is clicked in
 * code, so that bill type starts selected.
 */
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.goods.models;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.ui.metro.Controls;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosCashier;
using belbebex.wpos.App.Components.CommonControl;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    public partial class NewFrmSchemeSet : BaseForm
    {
        private int _ChuDaExpandID = 0;  //预览之前的备货单类型
        private int _ChuDaIncludeType = 0;   //临时的备货单类型
        private int _tmpChuDaIncludeType = 0;   //临时的备货单类型
        private BtnEx _schBtnEx = null;          //当前选中的单据按钮

        /// <summary>
        /// Sample sale header, detail rows, payments and taste specs, all filled once in the
        /// constructor by GenerationPreviewData through out arguments and used as fixed preview
        /// content.
        /// </summary>
        PosSale posSale;
        List<PosSaleDetail> posSaleDetails;
        List<PosSalePayment> posSalePayments;
        List<PosSaleGoodsSpec> posSaleGoodsSpecs;//商品做法
        List<CustomizeSettlementTemplate> _customizeSettlementTemplates;//预览打印模型

        /// <summary>
        /// Goods table used for previews: a caption row followed by two sample goods rows, built by
        /// InitGoodsDetail.
        /// </summary>
        List<PrintGoodsInfo> _printGoodsInfos;
        /// <summary>
        /// Loaded as the last constructor step, so it is still null while every other setup method
        /// runs.
        /// </summary>
        private List<belbebex.pos.goods.models.Item> allGoods; //所有商品数据

        private IContainer components;
        public BtnEx btnJiaoBan;
        public BtnEx btnPeiSong;
        public BtnEx btnChuDa;
        public BtnEx btnHuaCai;
        public BtnEx btnTuiHuo;
        public BtnEx btnYuDa;
        public BtnEx btnJieZhang;
        public BtnEx btnSave;
        private ControlBase cbScheme;
        private ControlBase cbPara;
        public BtnEx btnSch7;
        public BtnEx btnSch6;
        public BtnEx btnSch5;
        public BtnEx btnSch4;
        public BtnEx btnSch3;
        public BtnEx btnSch2;
        public BtnEx btnSch1;
        private Panel pnlPic;
        private Panel pnlLine;
        private Panel pnlParam;
        private Panel panel1;
        public BtnEx btnDel;
        private TabControl pageCtrl;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel pnlJieZhang;
        private Panel pnlChuDa;
        private TabPage tabPage3;
        private Panel pnlPeiSong;
        private TabPage tabPage4;
        private Panel pnlJiaoBan;
        private Label lbl2;
        private RadiusTextBoxEx edtJieZhangSchemeName;
        private Label lbl1;
        private UCMiniSubAdd subaddJieZhangSchemeCnt;
        private Label lbl3;
        private Label lbl4;
        private BtnEx btnJieZhangCls;
        private BtnEx btnJieZhangDesc;
        private BtnEx btnJieZhangAsc;
        private BtnEx btnJieZhangPackHead;
        private BtnEx btnJieZhangPackAll;
        private Label lbl5;
        private MetroComboBox cbxJieZhangSchemePrinter;
        private BtnEx btnChuDaPackHead;
        private BtnEx btnChuDaPackAll;
        private Label label1;
        private MetroComboBox cbxChuDaSchemePrinter;
        private BtnEx btnChuDaCls;
        private BtnEx btnChuDaDesc;
        private BtnEx btnChuDaAsc;
        private Label label2;
        private UCMiniSubAdd subaddChuDaSchemeCnt;
        private Label label3;
        private Label label4;
        private RadiusTextBoxEx edtChuDaSchemeName;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label9;
        private Label label8;
        private BtnEx btnChuDaPrintGoods;
        private BtnEx btnChuDaPrintCls;
        private BtnEx btnChuDaPrintAll;
        private Label label10;
        private RadiusTextBoxEx edtPrintShow;
        private Label label11;
        private BtnEx btnPeiSongPackHead;
        private BtnEx btnPeiSongPackAll;
        private Label label12;
        private MetroComboBox cbxPeiSongSchemePrinter;
        private BtnEx btnPeiSongCls;
        private BtnEx btnPeiSongDesc;
        private BtnEx btnPeiSongAsc;
        private Label label13;
        private UCMiniSubAdd subaddPeiSongSchemeCnt;
        private Label label14;
        private Label label15;
        private RadiusTextBoxEx edtPeiSongSchemeName;
        private Label label16;
        private Label label17;
        private MetroComboBox cbxDuiZhangSchemePrinter;
        private UCMiniSubAdd subaddDuiZhanggSchemeCnt;
        private Label label19;
        private Label label20;
        private RadiusTextBoxEx edtDuiZhangSchemeName;
        private Label label21;
        private UCCheckBox chkChuDaFenDan;
        private UCCheckBox chkChuDaZhengDan;
        private RadiusTextBoxEx cbxChuDaPrintArea;
        private RadiusTextBoxEx edtUnPrintGoods;
        private BtnEx btnChuDaPackDetail;
        private UCCheckBox chkOrderWX;
        private UCCheckBox chkOrderThree;
        private Label label22;
        private Label label23;
        private Label label24;
        private BtnEx btnChuDaUnSum;
        private BtnEx btnChuDaSum;
        private Label label25;
        private UCCheckBox chkChuDaThreeOrder;
        private UCCheckBox chkChuDaWXOrder;
        private Label label29;
        private Label label30;
        private UCCheckBox chkChuDaScanOrder;
        private UCCheckBox chkChuDaPosOrder;
        private Label label26;
        private Label label27;
        private Label label28;
        private BtnEx btnWMUnPrint;
        private BtnEx btnWMPrint;
        private Label label31;
        private BtnEx btnNoCodeUnPrint;
        private BtnEx btnNoCodePrint;
        private Label label32;
        private Panel pnlPicCtrl;
        private PictureBox picView;
        private BtnEx btnNoTasetPrrice;
        private BtnEx btnTastePrice;
        private Label label18;
        private BtnEx btnUnPrintPage;
        private BtnEx btnPrintPage;
        private Label lblprintpage;
        private FlowLayoutPanel pnlBtnScheme;

        /// <summary>
        /// Stays Default unless CurrReadAllOpt exists at construction, in which case it is parsed
        /// from the PosOptPrm theme string.
        /// </summary>
        private ThemeColorEnum _themeColor = ThemeColorEnum.Default;
        /// <summary>主题设置</summary>
        private NormalDialogTheme _themeInfo;

        private List<Panel> _panels = new List<Panel>();     //存储切换的Pannel
        private List<BtnEx> _schBtnList = new List<BtnEx>();     //存储方案按钮
        /// <summary>
        /// Filled by MoreSchemeBtn with 33 hidden buttons, btnSch8 through btnSch40, which continue
        /// the btnSch1 to btnSch7 fields.
        /// </summary>
        private List<BtnEx> _schMoreBtnList = new List<BtnEx>();     //扩展的按钮

        public NormalDialogTheme ThemeInfo
        {
            get
            {
                return this._themeInfo;
            }
            set
            {
                this._themeInfo = value;
            }
        }

        public ThemeColorEnum ThemeColor
        {
            get
            {
                return this._themeColor;
            }
            set
            {
                this._themeColor = value;
            }
        }

        #region 双缓冲
        /// <summary>
        /// OR-ing in extended style 0x02000000 (WS_EX_COMPOSITED) makes Windows paint the form and
        /// all child controls with double buffering, which reduces flicker when the many panels and
        /// buttons are shown or moved.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams paras = base.CreateParams;
                paras.ExStyle |= 0x02000000;
                return paras;
            }
        }
        #endregion

        /// <summary>
        /// Bill type and scheme identifiers are kept as text, and both begin as "0".
        /// </summary>
        private string _BillType = "0";
        private string _SchemeID = "0";

        /// <summary>
        /// The call order matters: InitializeComponent must run first because every later step
        /// touches form controls. SetChudaCtrlTop, InitGoodsDetail, GenerationPreviewData and
        /// FillPrinter read CurrUserLogin.CurrReadAllOpt and the current trade, so login data must
        /// already be loaded.
        /// </summary>
        public NewFrmSchemeSet()
        {
            InitializeComponent();
            // Screens at least 1366 pixels wide get a 320-pixel cbLeft column; narrower screens
            // keep the existing width.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                cbLeft.Width = 320;
            }
            SetChudaCtrlTop();
            SetBillTypeBtn();
            if (CurrUserLogin.CurrReadAllOpt != null)
            {
                ThemeColor = ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
            }
            // The out arguments are the form's own fields, so this call fills posSale,
            // posSaleDetails, posSalePayments and posSaleGoodsSpecs directly.
            GenerationPreviewData(out posSale, out posSaleDetails, out posSalePayments, out posSaleGoodsSpecs);
            InitGoodsDetail();
            GetPnl(pageCtrl);
            SetCtrl();
            MoreSchemeBtn();
            BindEvent();
            FillPrinter();
            allGoods = ReadAllOpt.GetAllGoodsInfo();
        }

        /// <summary>
        /// 更多方案按钮
        /// </summary>
        private void MoreSchemeBtn()
        {
            // Creates 33 buttons numbered 8 to 40, each 112 by 52. The X position steps by 114
            // (112 width plus a 2-pixel gap), so btnSch8 gets X 806 and btnSch9 gets 920. Because
            // the parent is a FlowLayoutPanel, the order of Add also decides where each button
            // flows.
            int locationX = 806;
            for (int i = 8; i <= 40; i++)
            {
                BtnEx newBtn = new BtnEx();
                newBtn.BackColor = Color.Transparent;
                newBtn.BackgroundImageLayout = ImageLayout.Stretch;
                newBtn.BtnBackColor = Color.Transparent;
                newBtn.BtnFont = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                newBtn.BtnForeColor = Color.White;
                newBtn.BtnImgType = BtnImgType.Default;
                newBtn.BtnText = "";
                newBtn.BtnType = BtnType.Normal;
                newBtn.ConerRadius = 10;
                newBtn.CtlName = null;
                newBtn.Cursor = Cursors.Hand;
                newBtn.FillColor = Color.RosyBrown;
                newBtn.ImgBtn_TransFillColor = true;
                newBtn.ImgLayout = ImageLayout.Stretch;
                newBtn.IsAllowCheckd = false;
                newBtn.IsAllowShowRect = false;
                newBtn.IsChecked = false;
                newBtn.IsChecked_Tips = false;
                newBtn.IsClickCancel = false;
                newBtn.IsRadioButton = false;
                newBtn.IsRadius = false;
                newBtn.IsShowRect = false;
                newBtn.IsShowTips = false;
                newBtn.IsThemeButton = false;
                newBtn.Location = new System.Drawing.Point(locationX + (i - 8) * 114, 10);
                newBtn.Margin = new Padding(0);
                // Names continue the btnSch1 to btnSch7 series, giving btnSch8 up to btnSch40.
                newBtn.Name = "btnSch" + i.ToString();
                newBtn.RadioButtonGroup = "";
                newBtn.RectColor = Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
                newBtn.RectWidth = 1;
                newBtn.Size = new System.Drawing.Size(112, 52);
                // TabIndex is 158 + (i - 7), which is 159 for btnSch8 and 191 for btnSch40; with
                // TabStop false, the Tab key skips these buttons anyway.
                newBtn.TabIndex = 158 + (i - 7);
                newBtn.TabStop = false;
                newBtn.ThemeColor = ThemeColorEnum.Default;
                newBtn.TipsBackColor = Color.Transparent;
                newBtn.TipsForeColor = Color.White;
                newBtn.TipsText = "";
                // Every extra button starts hidden, with empty text and tips.
                newBtn.Visible = false;
                pnlBtnScheme.Controls.Add(newBtn);
                _schMoreBtnList.Add(newBtn);
            }
        }


        /// <summary>
        /// The simulated click on btnJieZhang runs the same handler a user click would, making that
        /// bill type the initial selection; the handler receives null EventArgs here.
        /// </summary>
        private void NewFrmSchemeSet_Load(object sender, EventArgs e)
        {
            UpdatePosTopView1Action();
            SchemeTypeBtnClick(btnJieZhang, null);
        }

        /// <summary>
        /// 更新标题栏显示
        /// </summary>
        private void UpdatePosTopView1Action()
        {
            // Control updates must happen on the UI thread, so a call from another thread
            // re-queues itself with BeginInvoke and returns at once, without waiting for the
            // update.
            if (this.InvokeRequired)
            {
                BeginInvoke(new Action(UpdatePosTopView1Action));
                return;
            }
            posTopView1.toptitle.Text = "方案管理";
            posTopView1.btnReturn.BackgroundImage = global::Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageUp = global::Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageDown = global::Properties.Resources.新版报表返回;
            posTopView1.btnReturn.Click += new EventHandler(ReturnClick);
            posTopView1.HiddenControl();
        }

        private void ReturnClick(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// 备货单控件位置处理
        /// </summary>
        private void SetChudaCtrlTop()
        {
            // When LaunchMode is 0, the print-area label and box are hidden and disabled. The 22
            // controls below them are lifted by 54 pixels to close the space the row leaves. The
            // shift is relative to current positions, so each extra call would move them up again.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == 0)
            {
                label6.Enabled = cbxChuDaPrintArea.Enabled = false;
                label6.Visible = cbxChuDaPrintArea.Visible = false;

                label26.Top -= 54;
                label27.Top -= 54;
                label28.Top -= 54;
                label29.Top -= 54;
                label30.Top -= 54;
                chkChuDaPosOrder.Top -= 54;
                chkChuDaScanOrder.Top -= 54;
                chkChuDaWXOrder.Top -= 54;
                chkChuDaThreeOrder.Top -= 54;
                label7.Top -= 54;
                label8.Top -= 54;
                label9.Top -= 54;
                chkChuDaZhengDan.Top -= 54;
                chkChuDaFenDan.Top -= 54;
                label10.Top -= 54;
                label11.Top -= 54;
                label24.Top -= 54;
                btnChuDaPrintAll.Top -= 54;
                btnChuDaPrintCls.Top -= 54;
                btnChuDaPrintGoods.Top -= 54;
                edtPrintShow.Top -= 54;
                edtUnPrintGoods.Top -= 54;
            }
        }

        private void SetBillTypeBtn()
        {
            // For Business "5", YuDa and HuaCai are removed from cbLeft and the rest are restacked
            // at a 62-pixel step from Y 72: TuiHuo 72, ChuDa 134, PeiSong 196, JiaoBan 258.
            // Without the lingshouchuda right, ChuDa is removed too, and PeiSong and JiaoBan move
            // up one slot to 134 and 196. Any other business value keeps the existing layout.
            if (CurrUserLogin.Business == "5")
            {
                btnYuDa.Enabled = btnYuDa.Visible = btnHuaCai.Enabled = btnHuaCai.Visible = false;
                cbLeft.Controls.Remove(btnYuDa);
                cbLeft.Controls.Remove(btnHuaCai);
                btnTuiHuo.Location = new Point(10, 72);
                if (CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.lingshouchuda, false, null))
                {
                    btnChuDa.Location = new Point(10, 134);
                    // With this right the button and the split-method label take the 备货 wording
                    // instead of their existing text.
                    btnChuDa.BtnText = "备货单";
                    label7.Text = "备货分单方式：";
                    btnPeiSong.Location = new Point(10, 196);
                    btnJiaoBan.Location = new Point(10, 258);
                }
                else
                {
                    btnChuDa.Enabled = btnChuDa.Visible = false;
                    cbLeft.Controls.Remove(btnChuDa);
                    btnPeiSong.Location = new Point(10, 134);
                    btnJiaoBan.Location = new Point(10, 196);
                }
            }
        }


        private void InitGoodsDetail()
        {
            // Builds three rows: index 0 holds the column captions, and indexes 1 and 2 are the
            // sample goods 大白菜1 and 大白菜2. Each sample row is self-consistent: original 5 x 2 = 10,
            // actual price 4 x 2 = 8 subtotal, discount 10 - 8 = 2.
            _printGoodsInfos = new List<PrintGoodsInfo>();
            for (int i = 0; i < 3; i++)
            {
                if (i == 0)
                {
                    // catId takes the category of the uncoded goods item when one is configured,
                    // else 0; the sample rows and sample sale details use the same fallback.
                    PrintGoodsInfo title = new PrintGoodsInfo
                    {
                        GoodsName = "名称",
                        GoodsPrice = "单价",
                        UnitName = "单位",
                        Count = "数量",
                        GoodsPriceActual = "金额",
                        Subtotal = "小计",
                        catId = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods == null ? 0 : CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.catid
                    };
                    _printGoodsInfos.Add(title);
                }
                else
                {
                    PrintGoodsInfo temp = new PrintGoodsInfo
                    {
                        GoodsName = "大白菜" + i.ToString(),
                        GoodsPrice = 5.ToString(),
                        UnitName = "个",
                        GoodsVipPrice = 4.ToString(),
                        OriginalPriceSum = 10.ToString(),
                        DscTotal = 2.ToString(),
                        Count = 2.ToString(),
                        GoodsPriceActual = 4.ToString(),
                        Subtotal = 8.ToString(),
                        BarCode = "123123123123123",
                        GoodTare = "12",
                        Note = "[口味:辣味]",
                        catId = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods == null ? 0 : CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.catid
                    };
                    _printGoodsInfos.Add(temp);
                }
            }
        }

        private void GenerationPreviewData(out PosSale posSale, out List<PosSaleDetail> posSaleDetails, out List<PosSalePayment> posSalePayments, out List<PosSaleGoodsSpec> posSaleGoodsSpecs)
        {
            // The sample totals agree: d1 is 48 x 2 = 96, d2 is 16 and d3 is 36, so totalamount =
            // 148. Cash of 150 plus the -2 change payment also sums to 148. The 8 in cost is
            // reported as flavorprice and matches the price of the taste spec on detail id 3,
            // which is not counted in totalamount.
            int cost = 8;
            posSale = new PosSale()
            {
                salecode = CurrUserLogin.CurrSaleTradeInfo.LsNo,
                tablecode = CurrUserLogin.CurrSaleTradeInfo.DeskNo,
                discountamount = 0,
                totalamount = 148,
                receivedamount = 150,
                giveamount = 0,
                flavorprice = cost
            };
            posSaleDetails = new List<PosSaleDetail>();
            PosSaleDetail d1 = new PosSaleDetail
            {
                id = 1,
                datailname = "超级大龙虾",
                saleprice = 48,
                Printpriceactual = 48,
                salepriceactual = 48,
                primeSaleprice = 48,
                quantity = 2,
                totalamount = 96,
                isrefund = false,
                goodsid = 1,
                packageid = 0,
                parentpackagid = 0,
                isfreeofcharge = false,
                catId = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods == null ? 0 : CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.catid
            };
            posSaleDetails.Add(d1);

            PosSaleDetail d2 = new PosSaleDetail
            {
                id = 2,
                datailname = "酸辣土豆丝",
                saleprice = 16,
                Printpriceactual = 16,
                salepriceactual = 16,
                quantity = 1,
                primeSaleprice = 16,
                totalamount = 16,
                isrefund = false,
                goodsid = 2,
                packageid = 0,
                parentpackagid = 0,
                isfreeofcharge = false,
                catId = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods == null ? 0 : CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.catid
            };
            posSaleDetails.Add(d2);

            PosSaleDetail d3 = new PosSaleDetail
            {
                id = 3,
                datailname = "水煮鱼",
                saleprice = 36,
                Printpriceactual = 36,
                salepriceactual = 36,
                quantity = 1,
                totalamount = 36,
                primeSaleprice = 36,
                isrefund = false,
                goodsid = 3,
                packageid = 0,
                parentpackagid = 0,
                isfreeofcharge = false,
                catId = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods == null ? 0 : CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.catid
            };
            posSaleDetails.Add(d3);

            posSaleGoodsSpecs = new List<PosSaleGoodsSpec>();
            PosSaleGoodsSpec d8 = new PosSaleGoodsSpec();
            // saledetailid 3 links this spec to d3 through its id field, not by list position.
            d8.saledetailid = 3;
            d8.goodsspecdescription = "微辣、少盐";
            d8.price = 8;
            posSaleGoodsSpecs.Add(d8);

            posSalePayments = new List<PosSalePayment>();
            PosSalePayment p1 = new PosSalePayment
            {
                paymentcode = "CHS",
                pospaymentname = "现金支付",
                amount = 150
            };
            posSalePayments.Add(p1);

            // Change is recorded as a negative payment, so summing all payments gives the 148
            // actually kept.
            PosSalePayment p2 = new PosSalePayment
            {
                paymentcode = "0",
                pospaymentname = "找零",
                amount = -2
            };
            posSalePayments.Add(p2);
        }

        private void FillPrinter()
        {
            // Only printers whose enabled flag equals 1 are offered; the same filtered list feeds
            // all four combos.
            List<Printer> printers = CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters.FindAll(x => x.enabled == 1);
            // Each combo gets its own deep copy of the list, because combos bound to one shared
            // list on the same form would share a current position and change selection together.
            cbxJieZhangSchemePrinter.DataSource = JsonUtil.DeepCopy(printers);
            cbxJieZhangSchemePrinter.DisplayMember = "name";
            // Removing before adding keeps one handler per combo even if FillPrinter runs again.
            // On the first call the handler is attached after DataSource is set, so the selection
            // made by binding does not reach it.
            cbxJieZhangSchemePrinter.SelectedValueChanged -= new System.EventHandler(cbxSchemePrinter_SelectedValueChanged);
            cbxJieZhangSchemePrinter.SelectedValueChanged += new System.EventHandler(cbxSchemePrinter_SelectedValueChanged);


            cbxChuDaSchemePrinter.DataSource = JsonUtil.DeepCopy(printers);
            cbxChuDaSchemePrinter.DisplayMember = "name";
            cbxChuDaSchemePrinter.SelectedValueChanged -= new System.EventHandler(cbxSchemePrinter_SelectedValueChanged);
            cbxChuDaSchemePrinter.SelectedValueChanged += new System.EventHandler(cbxSchemePrinter_SelectedValueChanged);

            cbxPeiSongSchemePrinter.DataSource = JsonUtil.DeepCopy(printers);
            cbxPeiSongSchemePrinter.DisplayMember = "name";
            cbxPeiSongSchemePrinter.SelectedValueChanged -= new System.EventHandler(cbxSchemePrinter_SelectedValueChanged);
            cbxPeiSongSchemePrinter.SelectedValueChanged += new System.EventHandler(cbxSchemePrinter_SelectedValueChanged);

            cbxDuiZhangSchemePrinter.DataSource = JsonUtil.DeepCopy(printers);
            cbxDuiZhangSchemePrinter.DisplayMember = "name";
            cbxDuiZhangSchemePrinter.SelectedValueChanged -= new System.EventHandler(cbxSchemePrinter_SelectedValueChanged);
            cbxDuiZhangSchemePrinter.SelectedValueChanged += new System.EventHandler(cbxSchemePrinter_SelectedValueChanged);
        }



        private List<int> _ChuDaArea = new List<int>();//所有打印区域（key:区域ID）

        private List<PosPrintPlanGoodr> _ChuDaUnPrintGoods = new List<PosPrintPlanGoodr>();

        private List<PosPrintPlanGoodr> _ChuDaPrintClsOrProd = new List<PosPrintPlanGoodr>();

        private List<Panel> _panelList = new List<Panel>();//存储切换的Pannel
    }
}
