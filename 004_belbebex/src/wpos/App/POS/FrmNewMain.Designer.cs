using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.POS.PosTableView;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.Properties;
using NewClassification = belbebex.wpos.App.Components.PosTrade.View.NewClassification;
using NewCommodity = belbebex.wpos.App.Components.PosTrade.View.NewCommodity;
using belbebex.pos.ui.Controls;

namespace belbebex.wpos.App.POS
{
    public partial class FrmNewMain : UserControl
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewMain));
            this.pnlPos = new belbebex.ui.metro.Controls.MetroPanel();
            this.pnlClient = new belbebex.ui.metro.Controls.MetroPanel();
            this.pnlRight = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroPanel2 = new belbebex.ui.metro.Controls.MetroPanel();
            this.newClassification1 = new NewClassification();
            this.pnlSearchGoods = new belbebex.ui.metro.Controls.MetroPanel();
            this.btnUnCodeGoods = new BtnEx();
            this.txtCodeSaleView = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.pnlRightBottom = new belbebex.ui.metro.Controls.MetroPanel();
            this.newTableBottomFunction1 = new NewTableBottomFunction();
            this.pnlKeyBoardAll = new Panel();
            this.keyBoardAllSearch = new KeyBoardAll();
            this.newCommodity1 = new belbebex.wpos.App.Components.PosTrade.View.NewCommodity();
            this.pnlLeft = new belbebex.ui.metro.Controls.MetroPanel();
            this.newRetailstProdView1 = new belbebex.wpos.App.Components.PosTrade.View.NewRetailstProdView();
            this.pnlWeighWidget = new System.Windows.Forms.Panel();
            this.newPosWeighingWidget1 = new belbebex.wpos.App.Components.PosMain.NewPosWeighingWidget();
            this.topLeftView1 = new NewControlsTopLeftView();
            this.pnlWeight = new belbebex.ui.metro.Controls.MetroPanel();
            this.posBottomWeigh1 = new PosBottomWeigh();
            this.pnlFunction = new belbebex.ui.metro.Controls.MetroPanel();
            this.posBottomFunction1 = new PosBottomFunction();
            this.pnlPos.SuspendLayout();
            this.pnlClient.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.newClassification1.SuspendLayout();
            this.pnlSearchGoods.SuspendLayout();
            this.pnlRightBottom.SuspendLayout();
            this.pnlKeyBoardAll.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlWeighWidget.SuspendLayout();
            this.pnlWeight.SuspendLayout();
            this.pnlFunction.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPos
            // 
            this.pnlPos.Controls.Add(this.pnlClient);
            this.pnlPos.Controls.Add(this.pnlWeight);
            this.pnlPos.Controls.Add(this.pnlFunction);
            this.pnlPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPos.HorizontalScrollbarBarColor = true;
            this.pnlPos.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlPos.HorizontalScrollbarSize = 10;
            this.pnlPos.Location = new System.Drawing.Point(0, 0);
            this.pnlPos.Name = "pnlPos";
            this.pnlPos.Size = new System.Drawing.Size(1024, 768);
            this.pnlPos.TabIndex = 11;
            this.pnlPos.VerticalScrollbarBarColor = true;
            this.pnlPos.VerticalScrollbarHighlightOnWheel = false;
            this.pnlPos.VerticalScrollbarSize = 10;
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.pnlRight);
            this.pnlClient.Controls.Add(this.pnlLeft);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.HorizontalScrollbarBarColor = true;
            this.pnlClient.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlClient.HorizontalScrollbarSize = 10;
            this.pnlClient.Location = new System.Drawing.Point(0, 0);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Size = new System.Drawing.Size(1024, 608);
            this.pnlClient.TabIndex = 15;
            this.pnlClient.VerticalScrollbarBarColor = true;
            this.pnlClient.VerticalScrollbarHighlightOnWheel = false;
            this.pnlClient.VerticalScrollbarSize = 10;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.metroPanel2);
            this.pnlRight.Controls.Add(this.pnlRightBottom);
            this.pnlRight.Controls.Add(this.newCommodity1);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.HorizontalScrollbarBarColor = true;
            this.pnlRight.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlRight.HorizontalScrollbarSize = 10;
            this.pnlRight.Location = new System.Drawing.Point(400, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(624, 608);
            this.pnlRight.TabIndex = 11;
            this.pnlRight.VerticalScrollbarBarColor = true;
            this.pnlRight.VerticalScrollbarHighlightOnWheel = false;
            this.pnlRight.VerticalScrollbarSize = 10;
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel2.Controls.Add(this.newClassification1);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(0, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(624, 291);
            this.metroPanel2.TabIndex = 68;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // newClassification1
            // 
            this.newClassification1.BackColor = System.Drawing.Color.Transparent;
            this.newClassification1.CategoriesFirst = null;
            this.newClassification1.CategoriesLast = null;
            this.newClassification1.CategoryShowModeEnum = belbebex.pos.constant.CategoryShowModeEnum.MultiLevel;
            this.newClassification1.ColCountBtnGoods = 5;
            this.newClassification1.ConerRadius = 24;
            this.newClassification1.Controls.Add(this.pnlSearchGoods);
            this.newClassification1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newClassification1.FillColor = System.Drawing.Color.Transparent;
            this.newClassification1.FontSize = 14;
            this.newClassification1.Goodses = null;
            this.newClassification1.GoodsSearchModeEnum = belbebex.pos.constant.GoodsSearchModeEnum.Normal;
            this.newClassification1.IsAiMode = false;
            this.newClassification1.IsAllowShowRect = true;
            this.newClassification1.IsRadius = true;
            this.newClassification1.IsShowPageUC = false;
            this.newClassification1.IsShowRect = false;
            this.newClassification1.Location = new System.Drawing.Point(0, 0);
            this.newClassification1.Name = "newClassification1";
            this.newClassification1.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.newClassification1.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.newClassification1.RectWidth = 1;
            this.newClassification1.RowCountBtnGoods = 5;
            this.newClassification1.ShowModeEnum = belbebex.pos.constant.GoodsShowModeEnum.Normal_Img;
            this.newClassification1.Size = new System.Drawing.Size(624, 291);
            this.newClassification1.TabIndex = 8;
            this.newClassification1.UcCreateFromEnum = belbebex.wpos.App.Components.PosTrade.View.UCCreateFromEnum.Main;
            // 
            // pnlSearchGoods
            // 
            this.pnlSearchGoods.BackColor = System.Drawing.Color.Transparent;
            this.pnlSearchGoods.Controls.Add(this.btnUnCodeGoods);
            this.pnlSearchGoods.Controls.Add(this.txtCodeSaleView);
            this.pnlSearchGoods.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSearchGoods.HorizontalScrollbarBarColor = true;
            this.pnlSearchGoods.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlSearchGoods.HorizontalScrollbarSize = 10;
            this.pnlSearchGoods.Location = new System.Drawing.Point(0, 239);
            this.pnlSearchGoods.Name = "pnlSearchGoods";
            this.pnlSearchGoods.Size = new System.Drawing.Size(624, 52);
            this.pnlSearchGoods.TabIndex = 66;
            this.pnlSearchGoods.UseCustomBackColor = true;
            this.pnlSearchGoods.UseCustomForeColor = true;
            this.pnlSearchGoods.VerticalScrollbarBarColor = true;
            this.pnlSearchGoods.VerticalScrollbarHighlightOnWheel = false;
            this.pnlSearchGoods.VerticalScrollbarSize = 10;
            // 
            // btnUnCodeGoods
            // 
            this.btnUnCodeGoods.BackColor = System.Drawing.Color.Transparent;
            this.btnUnCodeGoods.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUnCodeGoods.BackgroundImage")));
            this.btnUnCodeGoods.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUnCodeGoods.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnUnCodeGoods.BtnFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUnCodeGoods.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnUnCodeGoods.BtnImgType = BtnImgType.Default;
            this.btnUnCodeGoods.BtnText = "临时菜品";
            this.btnUnCodeGoods.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnUnCodeGoods.ConerRadius = 15;
            this.btnUnCodeGoods.CtlName = "UnCodeGood";
            this.btnUnCodeGoods.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnCodeGoods.FillColor = System.Drawing.Color.Transparent;
            this.btnUnCodeGoods.ImgBtn_TransFillColor = true;
            this.btnUnCodeGoods.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUnCodeGoods.IsAllowCheckd = false;
            this.btnUnCodeGoods.IsAllowShowRect = true;
            this.btnUnCodeGoods.IsChecked = false;
            this.btnUnCodeGoods.IsChecked_Tips = false;
            this.btnUnCodeGoods.IsClickCancel = true;
            this.btnUnCodeGoods.IsRadioButton = false;
            this.btnUnCodeGoods.IsRadius = true;
            this.btnUnCodeGoods.IsShowRect = false;
            this.btnUnCodeGoods.IsShowTips = false;
            this.btnUnCodeGoods.IsThemeButton = true;
            this.btnUnCodeGoods.Location = new System.Drawing.Point(528, 0);
            this.btnUnCodeGoods.Margin = new System.Windows.Forms.Padding(0);
            this.btnUnCodeGoods.Name = "btnUnCodeGoods";
            this.btnUnCodeGoods.RadioButtonGroup = "";
            this.btnUnCodeGoods.RectColor = System.Drawing.Color.Transparent;
            this.btnUnCodeGoods.RectWidth = 1;
            this.btnUnCodeGoods.Size = new System.Drawing.Size(84, 47);
            this.btnUnCodeGoods.TabIndex = 64;
            this.btnUnCodeGoods.TabStop = false;
            this.btnUnCodeGoods.Tag = " ";
            this.btnUnCodeGoods.ThemeColor = belbebex.pos.ui.ThemeColorEnum.默认;
            this.btnUnCodeGoods.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnUnCodeGoods.TipsForeColor = System.Drawing.Color.White;
            this.btnUnCodeGoods.TipsText = "";
            // 
            // txtCodeSaleView
            // 
            this.txtCodeSaleView.BackColor = Color.Transparent;
            this.txtCodeSaleView.ConerRadius = 15;
            this.txtCodeSaleView.DecimalPlaces = 2;
            this.txtCodeSaleView.FillColor = Color.FromArgb(51, 61, 75);
            this.txtCodeSaleView.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtCodeSaleView.IconForeColor = Color.FromArgb(2, 190, 187);
            this.txtCodeSaleView.IconText = null;
            this.txtCodeSaleView.IsAllowShowRect = true;
            this.txtCodeSaleView.IsGoodSearch = false;
            this.txtCodeSaleView.IsNegatice = false;
            this.txtCodeSaleView.IsRadius = true;
            this.txtCodeSaleView.IsShowIcon = true;
            this.txtCodeSaleView.IsShowRect = true;
            this.txtCodeSaleView.IsThemeTxt = true;
            this.txtCodeSaleView.Location = new System.Drawing.Point(10, 0);
            this.txtCodeSaleView.MaxLength = 32767;
            this.txtCodeSaleView.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCodeSaleView.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtCodeSaleView.Name = "txtCodeSaleView";
            this.txtCodeSaleView.Padding = new Padding(5);
            this.txtCodeSaleView.PasswordChar = '\0';
            this.txtCodeSaleView.PromptColor = System.Drawing.Color.Gray;
            this.txtCodeSaleView.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCodeSaleView.PromptText = "";
            this.txtCodeSaleView.ReadOnly = false;
            this.txtCodeSaleView.RectColor = Color.FromArgb(68, 80, 95);
            this.txtCodeSaleView.RectWidth = 1;
            this.txtCodeSaleView.SelectionStart = 0;
            this.txtCodeSaleView.Size = new System.Drawing.Size(500, 47);
            this.txtCodeSaleView.TabIndex = 63;
            this.txtCodeSaleView.ThemeColor = belbebex.pos.ui.ThemeColorEnum.默认;
            this.txtCodeSaleView.TxtContent = "";
            this.txtCodeSaleView.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtCodeSaleView.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCodeSaleView.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // pnlRightBottom
            // 
            this.pnlRightBottom.Controls.Add(this.newTableBottomFunction1);
            this.pnlRightBottom.Controls.Add(this.pnlKeyBoardAll);
            this.pnlRightBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRightBottom.HorizontalScrollbarBarColor = true;
            this.pnlRightBottom.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlRightBottom.HorizontalScrollbarSize = 10;
            this.pnlRightBottom.Location = new System.Drawing.Point(0, 291);
            this.pnlRightBottom.Name = "pnlRightBottom";
            this.pnlRightBottom.Size = new System.Drawing.Size(624, 317);
            this.pnlRightBottom.TabIndex = 67;
            this.pnlRightBottom.VerticalScrollbarBarColor = true;
            this.pnlRightBottom.VerticalScrollbarHighlightOnWheel = false;
            this.pnlRightBottom.VerticalScrollbarSize = 10;
            // 
            // newTableBottomFunction1
            // 
            this.newTableBottomFunction1.AntiCheckout = false;
            this.newTableBottomFunction1.BackColor = Color.FromArgb(35, 47, 68);
            this.newTableBottomFunction1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newTableBottomFunction1.Location = new System.Drawing.Point(0, 239);
            this.newTableBottomFunction1.Name = "newTableBottomFunction1";
            this.newTableBottomFunction1.ShortCutSortList = null;
            this.newTableBottomFunction1.Sign = 0;
            this.newTableBottomFunction1.Size = new System.Drawing.Size(624, 78);
            this.newTableBottomFunction1.TabIndex = 7;
            // 
            // pnlKeyBoardAll
            // 
            this.pnlKeyBoardAll.Controls.Add(this.keyBoardAllSearch);
            this.pnlKeyBoardAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlKeyBoardAll.Location = new System.Drawing.Point(0, 0);
            this.pnlKeyBoardAll.Name = "pnlKeyBoardAll";
            this.pnlKeyBoardAll.Size = new System.Drawing.Size(624, 242);
            this.pnlKeyBoardAll.TabIndex = 6;
            this.pnlKeyBoardAll.Visible = false;
            // 
            // keyBoardAllSearch
            // 
            this.keyBoardAllSearch.BackColor = Color.FromArgb(77, 92, 111);
            this.keyBoardAllSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyBoardAllSearch.ForeColor = Color.White;
            this.keyBoardAllSearch.IsAllowFoldUp = true;
            this.keyBoardAllSearch.IsSearch = true;
            this.keyBoardAllSearch.LblFoldupEnale = true;
            this.keyBoardAllSearch.Location = new System.Drawing.Point(0, 0);
            this.keyBoardAllSearch.Margin = new Padding(0);
            this.keyBoardAllSearch.Name = "keyBoardAllSearch";
            this.keyBoardAllSearch.Size = new System.Drawing.Size(624, 242);
            this.keyBoardAllSearch.TabIndex = 11;
            this.keyBoardAllSearch.ThemeColor = belbebex.pos.ui.ThemeColorEnum.默认;
            this.keyBoardAllSearch.UnCodeGoods = "无码商品";
            this.keyBoardAllSearch.Visible = false;
            // 
            // newCommodity1
            // 
            this.newCommodity1.BackColor = Color.Transparent;
            this.newCommodity1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newCommodity1.BtnPreviousBillText = "上一单";
            this.newCommodity1.LblDescAmount = "0.00";
            this.newCommodity1.LblOriginalAmount = "0.00";
            this.newCommodity1.Location = new System.Drawing.Point(106, 39);
            this.newCommodity1.Name = "newCommodity1";
            this.newCommodity1.Size = new System.Drawing.Size(299, 162);
            this.newCommodity1.TabIndex = 8;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = Color.FromArgb(24, 28, 32);
            this.pnlLeft.BackgroundImage = global::Properties.Resources.新版明细区背景;
            this.pnlLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlLeft.Controls.Add(this.newRetailstProdView1);
            this.pnlLeft.Controls.Add(this.pnlWeighWidget);
            this.pnlLeft.Controls.Add(this.topLeftView1);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.HorizontalScrollbarBarColor = true;
            this.pnlLeft.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlLeft.HorizontalScrollbarSize = 10;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(400, 608);
            this.pnlLeft.TabIndex = 4;
            this.pnlLeft.VerticalScrollbarBarColor = true;
            this.pnlLeft.VerticalScrollbarHighlightOnWheel = false;
            this.pnlLeft.VerticalScrollbarSize = 10;
            // 
            // newRetailstProdView1
            // 
            this.newRetailstProdView1.BackColor = System.Drawing.Color.FromArgb(24, 28, 32);
            this.newRetailstProdView1.BtnBillNoteCtlName = "zhengdanbeizhu";
            this.newRetailstProdView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newRetailstProdView1.LblDescAmount = "0.00";
            this.newRetailstProdView1.LblOriginalAmount = "0.00";
            this.newRetailstProdView1.Location = new System.Drawing.Point(0, 116);
            this.newRetailstProdView1.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.newRetailstProdView1.Name = "newRetailstProdView1";
            this.newRetailstProdView1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.newRetailstProdView1.Size = new System.Drawing.Size(400, 492);
            this.newRetailstProdView1.TabIndex = 15;
            // 
            // pnlWeighWidget
            // 
            this.pnlWeighWidget.AutoScroll = true;
            this.pnlWeighWidget.Controls.Add(this.newPosWeighingWidget1);
            this.pnlWeighWidget.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWeighWidget.Location = new System.Drawing.Point(0, 116);
            this.pnlWeighWidget.Name = "pnlWeighWidget";
            this.pnlWeighWidget.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pnlWeighWidget.Size = new System.Drawing.Size(400, 0);
            this.pnlWeighWidget.TabIndex = 14;
            // 
            // newPosWeighingWidget1
            // 
            this.newPosWeighingWidget1.BackColor = System.Drawing.Color.Transparent;
            this.newPosWeighingWidget1.ClearAIGoodsEventHandler = null;
            this.newPosWeighingWidget1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newPosWeighingWidget1.EvenWeighingChecked = false;
            this.newPosWeighingWidget1.GetWeightClickedEventHandler = null;
            this.newPosWeighingWidget1.GoodsCode = null;
            this.newPosWeighingWidget1.GoodsName = null;
            this.newPosWeighingWidget1.Location = new System.Drawing.Point(0, 0);
            this.newPosWeighingWidget1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.newPosWeighingWidget1.Name = "newPosWeighingWidget1";
            this.newPosWeighingWidget1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.newPosWeighingWidget1.PeelOffChecked = false;
            this.newPosWeighingWidget1.PeelOffEnabled = true;
            this.newPosWeighingWidget1.Size = new System.Drawing.Size(395, 0);
            this.newPosWeighingWidget1.SkinWeightClickedEventHandler = null;
            this.newPosWeighingWidget1.StableChecked = false;
            this.newPosWeighingWidget1.TabIndex = 0;
            this.newPosWeighingWidget1.TotalAmount = "0.00";
            this.newPosWeighingWidget1.UnitPrice = null;
            this.newPosWeighingWidget1.Weight = "0.000";
            this.newPosWeighingWidget1.ZeroClickedEventHander = null;
            this.newPosWeighingWidget1.ZeroEnabled = true;
            // 
            // topLeftView1
            // 
            this.topLeftView1.BackColor = Color.FromArgb(24, 28, 32);
            this.topLeftView1.BtnBillNumberForeColor = System.Drawing.Color.White;
            this.topLeftView1.btnDisbursementsVisible = true;
            this.topLeftView1.BtnPreviousBillText = "上一单信息";
            this.topLeftView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.topLeftView1.IsShowPendingOrder = true;
            this.topLeftView1.labBillNumberText = "交易单号：0001";
            this.topLeftView1.Location = new System.Drawing.Point(0, 0);
            this.topLeftView1.Margin = new System.Windows.Forms.Padding(0);
            this.topLeftView1.Name = "topLeftView1";
            this.topLeftView1.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.topLeftView1.PreviousBillVisibility = true;
            this.topLeftView1.Size = new System.Drawing.Size(400, 116);
            this.topLeftView1.TabIndex = 2;
            // 
            // pnlWeight
            // 
            this.pnlWeight.BackColor = Color.Transparent;
            this.pnlWeight.Controls.Add(this.posBottomWeigh1);
            this.pnlWeight.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlWeight.HorizontalScrollbarBarColor = true;
            this.pnlWeight.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlWeight.HorizontalScrollbarSize = 10;
            this.pnlWeight.Location = new System.Drawing.Point(0, 608);
            this.pnlWeight.Name = "pnlWeight";
            this.pnlWeight.Size = new System.Drawing.Size(1024, 85);
            this.pnlWeight.TabIndex = 14;
            this.pnlWeight.UseCustomBackColor = true;
            this.pnlWeight.VerticalScrollbarBarColor = true;
            this.pnlWeight.VerticalScrollbarHighlightOnWheel = false;
            this.pnlWeight.VerticalScrollbarSize = 10;
            // 
            // posBottomWeigh1
            // 
            this.posBottomWeigh1.BackColor = Color.FromArgb(32, 38, 44);
            this.posBottomWeigh1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.posBottomWeigh1.ClearAIGoodsEventHandler = null;
            this.posBottomWeigh1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.posBottomWeigh1.EvenWeighingChecked = false;
            this.posBottomWeigh1.GetWeightClickedEventHandler = null;
            this.posBottomWeigh1.GoodsCode = "稳定后点选商品";
            this.posBottomWeigh1.GoodsName = "将商品放入秤盘";
            this.posBottomWeigh1.Location = new System.Drawing.Point(0, 0);
            this.posBottomWeigh1.Name = "posBottomWeigh1";
            this.posBottomWeigh1.PeelOffChecked = false;
            this.posBottomWeigh1.PeelOffEnabled = true;
            this.posBottomWeigh1.Size = new System.Drawing.Size(1024, 85);
            this.posBottomWeigh1.SkinWeightClickedEventHandler = null;
            this.posBottomWeigh1.StableChecked = false;
            this.posBottomWeigh1.TabIndex = 2;
            this.posBottomWeigh1.TotalAmount = "0.00";
            this.posBottomWeigh1.UnitPrice = null;
            this.posBottomWeigh1.Weight = "0.000";
            this.posBottomWeigh1.ZeroClickedEventHander = null;
            this.posBottomWeigh1.ZeroEnabled = true;
            // 
            // pnlFunction
            // 
            this.pnlFunction.Controls.Add(this.posBottomFunction1);
            this.pnlFunction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFunction.HorizontalScrollbarBarColor = true;
            this.pnlFunction.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlFunction.HorizontalScrollbarSize = 10;
            this.pnlFunction.Location = new System.Drawing.Point(0, 693);
            this.pnlFunction.Name = "pnlFunction";
            this.pnlFunction.Size = new System.Drawing.Size(1024, 75);
            this.pnlFunction.TabIndex = 13;
            this.pnlFunction.UseCustomBackColor = true;
            this.pnlFunction.VerticalScrollbarBarColor = true;
            this.pnlFunction.VerticalScrollbarHighlightOnWheel = false;
            this.pnlFunction.VerticalScrollbarSize = 10;
            this.pnlFunction.Visible = false;
            // 
            // posBottomFunction1
            // 
            this.posBottomFunction1.AntiCheckout = false;
            this.posBottomFunction1.BackColor = Color.FromArgb(35, 47, 68);
            this.posBottomFunction1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.posBottomFunction1.Location = new System.Drawing.Point(0, 0);
            this.posBottomFunction1.Name = "posBottomFunction1";
            this.posBottomFunction1.ShortCutSortList = null;
            this.posBottomFunction1.Sign = 0;
            this.posBottomFunction1.Size = new System.Drawing.Size(1024, 75);
            this.posBottomFunction1.TabIndex = 0;
            // 
            // FrmNewMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.pnlPos);
            this.DoubleBuffered = true;
            this.Name = "FrmNewMain";
            this.Size = new System.Drawing.Size(1024, 768);
            this.pnlPos.ResumeLayout(false);
            this.pnlClient.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.newClassification1.ResumeLayout(false);
            this.pnlSearchGoods.ResumeLayout(false);
            this.pnlRightBottom.ResumeLayout(false);
            this.pnlKeyBoardAll.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlWeighWidget.ResumeLayout(false);
            this.pnlWeight.ResumeLayout(false);
            this.pnlFunction.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
