namespace belbebex.wpos.App.POS
{
    partial class FrmNewFreshMain
    {
        static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(FrmNewFreshMain));

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager globalresources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewFreshMain));
            this.pnlClient = new belbebex.ui.metro.Controls.MetroPanel();
            this.pnlRight = new belbebex.ui.metro.Controls.MetroPanel();
            this.pnlRightBody = new belbebex.ui.metro.Controls.MetroPanel();
            this.newClassification1 = new belbebex.wpos.App.Components.PosTrade.View.NewClassification();
            this.pnlSearchGoods = new belbebex.ui.metro.Controls.MetroPanel();
            this.btnUnCodeGoods = new belbebex.pos.ui.UserControls.BtnEx();
            this.txtCodeSaleView = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.pnlRightBottom = new belbebex.ui.metro.Controls.MetroPanel();
            this.posBottomFunction1 = new belbebex.wpos.App.Components.PosMain.NewFreshPosBottomFunction();
            this.pnlKeyBoardAll = new System.Windows.Forms.Panel();
            this.keyBoardAll = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll();
            this.pnlLeft = new belbebex.ui.metro.Controls.MetroPanel();
            this.newRetailstProdView1 = new belbebex.wpos.App.Components.PosTrade.View.NewRetailstProdView();
            this.pnlWeighWidget = new System.Windows.Forms.Panel();
            this.newPosWeighingWidget1 = new belbebex.wpos.App.Components.PosMain.NewPosWeighingWidget();
            this.topLeftView1 = new belbebex.wpos.App.Components.PosTrade.View.NewControlsTopLeftView();
            this.pnlWeight = new belbebex.ui.metro.Controls.MetroPanel();
            this.posBottomWeigh1 = new belbebex.wpos.App.Components.PosMain.NewFreshPosBottomWeigh();
            this.pnlClient.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlRightBody.SuspendLayout();
            this.newClassification1.SuspendLayout();
            this.pnlSearchGoods.SuspendLayout();
            this.pnlRightBottom.SuspendLayout();
            this.pnlKeyBoardAll.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlWeighWidget.SuspendLayout();
            this.pnlWeight.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.pnlRight);
            this.pnlClient.Controls.Add(this.pnlLeft);
            this.pnlClient.Controls.Add(this.pnlWeight);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.HorizontalScrollbarBarColor = true;
            this.pnlClient.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlClient.HorizontalScrollbarSize = 10;
            this.pnlClient.Location = new System.Drawing.Point(0, 0);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Size = new System.Drawing.Size(959, 720);
            this.pnlClient.TabIndex = 12;
            this.pnlClient.VerticalScrollbarBarColor = true;
            this.pnlClient.VerticalScrollbarHighlightOnWheel = false;
            this.pnlClient.VerticalScrollbarSize = 10;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.pnlRightBody);
            this.pnlRight.Controls.Add(this.pnlRightBottom);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.HorizontalScrollbarBarColor = true;
            this.pnlRight.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlRight.HorizontalScrollbarSize = 10;
            this.pnlRight.Location = new System.Drawing.Point(400, 100);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(559, 620);
            this.pnlRight.TabIndex = 22;
            this.pnlRight.UseCustomBackColor = true;
            this.pnlRight.UseCustomForeColor = true;
            this.pnlRight.VerticalScrollbarBarColor = true;
            this.pnlRight.VerticalScrollbarHighlightOnWheel = false;
            this.pnlRight.VerticalScrollbarSize = 10;
            // 
            // pnlRightBody
            // 
            this.pnlRightBody.Controls.Add(this.newClassification1);
            this.pnlRightBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRightBody.HorizontalScrollbarBarColor = true;
            this.pnlRightBody.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlRightBody.HorizontalScrollbarSize = 10;
            this.pnlRightBody.Location = new System.Drawing.Point(0, 0);
            this.pnlRightBody.Name = "pnlRightBody";
            this.pnlRightBody.Size = new System.Drawing.Size(559, 303);
            this.pnlRightBody.TabIndex = 68;
            this.pnlRightBody.UseCustomBackColor = true;
            this.pnlRightBody.VerticalScrollbarBarColor = true;
            this.pnlRightBody.VerticalScrollbarHighlightOnWheel = false;
            this.pnlRightBody.VerticalScrollbarSize = 10;
            // 
            // newClassification1
            // 
            this.newClassification1.BackColor = System.Drawing.Color.Transparent;
            this.newClassification1.CategoriesFirst = null;
            this.newClassification1.CategoriesLast = null;
            this.newClassification1.CategoryShowModeEnum = belbebex.pos.constant.CategoryShowModeEnum.MultiLevel;
            this.newClassification1.ColCountBtnGoods = 5;
            this.newClassification1.ConerRadius = 20;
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
            this.newClassification1.Padding = new System.Windows.Forms.Padding(0, 11, 0, 0);
            this.newClassification1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.newClassification1.RectWidth = 1;
            this.newClassification1.RowCountBtnGoods = 5;
            this.newClassification1.ShowModeEnum = belbebex.pos.constant.GoodsShowModeEnum.Normal_Img;
            this.newClassification1.Size = new System.Drawing.Size(559, 303);
            this.newClassification1.TabIndex = 25;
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
            this.pnlSearchGoods.Location = new System.Drawing.Point(0, 251);
            this.pnlSearchGoods.Name = "pnlSearchGoods";
            this.pnlSearchGoods.Size = new System.Drawing.Size(559, 52);
            this.pnlSearchGoods.TabIndex = 67;
            this.pnlSearchGoods.UseCustomBackColor = true;
            this.pnlSearchGoods.UseCustomForeColor = true;
            this.pnlSearchGoods.VerticalScrollbarBarColor = true;
            this.pnlSearchGoods.VerticalScrollbarHighlightOnWheel = false;
            this.pnlSearchGoods.VerticalScrollbarSize = 10;
            // 
            // btnUnCodeGoods
            // 
            this.btnUnCodeGoods.BackColor = System.Drawing.Color.Transparent;
            this.btnUnCodeGoods.BackgroundImage = ((System.Drawing.Image)(globalresources.GetObject("btnUnCodeGoods.BackgroundImage")));
            this.btnUnCodeGoods.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUnCodeGoods.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnUnCodeGoods.BtnFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUnCodeGoods.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnUnCodeGoods.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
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
            this.btnUnCodeGoods.Location = new System.Drawing.Point(465, 0);
            this.btnUnCodeGoods.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnUnCodeGoods.Name = "btnUnCodeGoods";
            this.btnUnCodeGoods.RadioButtonGroup = "";
            this.btnUnCodeGoods.RectColor = System.Drawing.Color.Transparent;
            this.btnUnCodeGoods.RectWidth = 1;
            this.btnUnCodeGoods.Size = new System.Drawing.Size(84, 47);
            this.btnUnCodeGoods.TabIndex = 64;
            this.btnUnCodeGoods.TabStop = false;
            this.btnUnCodeGoods.Tag = " ";
            this.btnUnCodeGoods.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            this.btnUnCodeGoods.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnUnCodeGoods.TipsForeColor = System.Drawing.Color.White;
            this.btnUnCodeGoods.TipsText = "";
            // 
            // txtCodeSaleView
            // 
            this.txtCodeSaleView.BackColor = System.Drawing.Color.Transparent;
            this.txtCodeSaleView.ConerRadius = 15;
            this.txtCodeSaleView.DecimalPlaces = 2;
            this.txtCodeSaleView.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtCodeSaleView.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtCodeSaleView.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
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
            this.txtCodeSaleView.Padding = new System.Windows.Forms.Padding(5);
            this.txtCodeSaleView.PasswordChar = '\0';
            this.txtCodeSaleView.PromptColor = System.Drawing.Color.Gray;
            this.txtCodeSaleView.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCodeSaleView.PromptText = "";
            this.txtCodeSaleView.ReadOnly = false;
            this.txtCodeSaleView.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtCodeSaleView.RectWidth = 1;
            this.txtCodeSaleView.SelectionStart = 0;
            this.txtCodeSaleView.Size = new System.Drawing.Size(437, 47);
            this.txtCodeSaleView.TabIndex = 63;
            this.txtCodeSaleView.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            this.txtCodeSaleView.TxtContent = "";
            this.txtCodeSaleView.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtCodeSaleView.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCodeSaleView.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // pnlRightBottom
            // 
            this.pnlRightBottom.Controls.Add(this.posBottomFunction1);
            this.pnlRightBottom.Controls.Add(this.pnlKeyBoardAll);
            this.pnlRightBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRightBottom.HorizontalScrollbarBarColor = true;
            this.pnlRightBottom.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlRightBottom.HorizontalScrollbarSize = 10;
            this.pnlRightBottom.Location = new System.Drawing.Point(0, 303);
            this.pnlRightBottom.Name = "pnlRightBottom";
            this.pnlRightBottom.Size = new System.Drawing.Size(559, 317);
            this.pnlRightBottom.TabIndex = 68;
            this.pnlRightBottom.VerticalScrollbarBarColor = true;
            this.pnlRightBottom.VerticalScrollbarHighlightOnWheel = false;
            this.pnlRightBottom.VerticalScrollbarSize = 10;
            // 
            // posBottomFunction1
            // 
            this.posBottomFunction1.BackColor = System.Drawing.Color.Transparent;
            this.posBottomFunction1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.posBottomFunction1.Location = new System.Drawing.Point(0, 239);
            this.posBottomFunction1.Margin = new System.Windows.Forms.Padding(0);
            this.posBottomFunction1.Name = "posBottomFunction1";
            this.posBottomFunction1.ShortCutSortList = null;
            this.posBottomFunction1.Sign = 0;
            this.posBottomFunction1.Size = new System.Drawing.Size(559, 78);
            this.posBottomFunction1.TabIndex = 25;
            // 
            // pnlKeyBoardAll
            // 
            this.pnlKeyBoardAll.Controls.Add(this.keyBoardAll);
            this.pnlKeyBoardAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlKeyBoardAll.Location = new System.Drawing.Point(0, 0);
            this.pnlKeyBoardAll.Name = "pnlKeyBoardAll";
            this.pnlKeyBoardAll.Size = new System.Drawing.Size(559, 243);
            this.pnlKeyBoardAll.TabIndex = 24;
            this.pnlKeyBoardAll.Visible = false;
            // 
            // keyBoardAll
            // 
            this.keyBoardAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(41)))), ((int)(((byte)(57)))));
            this.keyBoardAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyBoardAll.ForeColor = System.Drawing.Color.White;
            this.keyBoardAll.IsAllowFoldUp = true;
            this.keyBoardAll.IsSearch = true;
            this.keyBoardAll.LblFoldupEnale = true;
            this.keyBoardAll.Location = new System.Drawing.Point(0, 0);
            this.keyBoardAll.Margin = new System.Windows.Forms.Padding(0);
            this.keyBoardAll.Name = "keyBoardAll";
            this.keyBoardAll.Size = new System.Drawing.Size(559, 243);
            this.keyBoardAll.TabIndex = 0;
            this.keyBoardAll.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GREEN;
            this.keyBoardAll.UnCodeGoods = "无码商品";
            this.keyBoardAll.Visible = false;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.Transparent;
            this.pnlLeft.BackgroundImage = global::Properties.Resources.新版明细区背景;
            this.pnlLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlLeft.Controls.Add(this.newRetailstProdView1);
            this.pnlLeft.Controls.Add(this.pnlWeighWidget);
            this.pnlLeft.Controls.Add(this.topLeftView1);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.HorizontalScrollbarBarColor = true;
            this.pnlLeft.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlLeft.HorizontalScrollbarSize = 10;
            this.pnlLeft.Location = new System.Drawing.Point(0, 100);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(400, 620);
            this.pnlLeft.TabIndex = 21;
            this.pnlLeft.UseCustomBackColor = true;
            this.pnlLeft.VerticalScrollbarBarColor = true;
            this.pnlLeft.VerticalScrollbarHighlightOnWheel = false;
            this.pnlLeft.VerticalScrollbarSize = 10;
            // 
            // newRetailstProdView1
            // 
            this.newRetailstProdView1.BackColor = System.Drawing.Color.Transparent;
            this.newRetailstProdView1.BtnBillNoteCtlName = "zhengdanbeizhu";
            this.newRetailstProdView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newRetailstProdView1.LblDescAmount = "0.00";
            this.newRetailstProdView1.LblOriginalAmount = "0.00";
            this.newRetailstProdView1.Location = new System.Drawing.Point(0, 105);
            this.newRetailstProdView1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.newRetailstProdView1.Name = "newRetailstProdView1";
            this.newRetailstProdView1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 8);
            this.newRetailstProdView1.Size = new System.Drawing.Size(400, 515);
            this.newRetailstProdView1.TabIndex = 16;
            // 
            // pnlWeighWidget
            // 
            this.pnlWeighWidget.Controls.Add(this.newPosWeighingWidget1);
            this.pnlWeighWidget.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWeighWidget.Location = new System.Drawing.Point(0, 105);
            this.pnlWeighWidget.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlWeighWidget.Name = "pnlWeighWidget";
            this.pnlWeighWidget.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnlWeighWidget.Size = new System.Drawing.Size(400, 0);
            this.pnlWeighWidget.TabIndex = 15;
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
            this.newPosWeighingWidget1.Location = new System.Drawing.Point(5, 0);
            this.newPosWeighingWidget1.Margin = new System.Windows.Forms.Padding(0);
            this.newPosWeighingWidget1.Name = "newPosWeighingWidget1";
            this.newPosWeighingWidget1.PeelOffChecked = false;
            this.newPosWeighingWidget1.PeelOffEnabled = true;
            this.newPosWeighingWidget1.Size = new System.Drawing.Size(390, 0);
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
            this.topLeftView1.BackColor = System.Drawing.Color.Transparent;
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
            this.topLeftView1.Size = new System.Drawing.Size(400, 105);
            this.topLeftView1.TabIndex = 10;
            // 
            // pnlWeight
            // 
            this.pnlWeight.Controls.Add(this.posBottomWeigh1);
            this.pnlWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWeight.HorizontalScrollbarBarColor = true;
            this.pnlWeight.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlWeight.HorizontalScrollbarSize = 10;
            this.pnlWeight.Location = new System.Drawing.Point(0, 0);
            this.pnlWeight.Name = "pnlWeight";
            this.pnlWeight.Size = new System.Drawing.Size(959, 100);
            this.pnlWeight.TabIndex = 13;
            this.pnlWeight.UseCustomBackColor = true;
            this.pnlWeight.UseCustomForeColor = true;
            this.pnlWeight.VerticalScrollbarBarColor = true;
            this.pnlWeight.VerticalScrollbarHighlightOnWheel = false;
            this.pnlWeight.VerticalScrollbarSize = 10;
            // 
            // posBottomWeigh1
            // 
            this.posBottomWeigh1.BackColor = System.Drawing.Color.Transparent;
            this.posBottomWeigh1.ClearAIGoodsEventHandler = null;
            this.posBottomWeigh1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.posBottomWeigh1.EvenWeighingChecked = false;
            this.posBottomWeigh1.GetWeightClickedEventHandler = null;
            this.posBottomWeigh1.GoodsCode = null;
            this.posBottomWeigh1.GoodsName = "商品名称";
            this.posBottomWeigh1.Location = new System.Drawing.Point(0, 0);
            this.posBottomWeigh1.Margin = new System.Windows.Forms.Padding(0);
            this.posBottomWeigh1.Name = "posBottomWeigh1";
            this.posBottomWeigh1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.posBottomWeigh1.PeelOffChecked = false;
            this.posBottomWeigh1.PeelOffEnabled = true;
            this.posBottomWeigh1.Size = new System.Drawing.Size(959, 100);
            this.posBottomWeigh1.SkinWeightClickedEventHandler = null;
            this.posBottomWeigh1.StableChecked = false;
            this.posBottomWeigh1.TabIndex = 13;
            this.posBottomWeigh1.TotalAmount = "0.00";
            this.posBottomWeigh1.UnitPrice = "0.00";
            this.posBottomWeigh1.Weight = "0.000";
            this.posBottomWeigh1.ZeroClickedEventHander = null;
            this.posBottomWeigh1.ZeroEnabled = true;
            // 
            // FrmNewFreshMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlClient);
            this.DoubleBuffered = true;
            this.Name = "FrmNewFreshMain";
            this.Size = new System.Drawing.Size(959, 720);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmFreshMain_KeyDown);
            this.pnlClient.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlRightBody.ResumeLayout(false);
            this.newClassification1.ResumeLayout(false);
            this.pnlSearchGoods.ResumeLayout(false);
            this.pnlRightBottom.ResumeLayout(false);
            this.pnlKeyBoardAll.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlWeighWidget.ResumeLayout(false);
            this.pnlWeight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
