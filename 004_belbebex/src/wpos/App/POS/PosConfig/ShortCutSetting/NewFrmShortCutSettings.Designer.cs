namespace belbebex.wpos.App.POS.PosConfig.ShortCutSetting
{
    partial class NewFrmShortCutSettings
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFrmShortCutSettings));
            this.btnSave = new belbebex.pos.ui.UserControls.BtnEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlBottomCenter = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnExpressPaymentOne = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPay = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnExpressPaymenttwo = new belbebex.pos.ui.UserControls.BtnEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtSearch = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.btnMore = new belbebex.pos.ui.UserControls.BtnEx();
            this.lblTips = new System.Windows.Forms.Label();
            this.pnlCenter = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDiscount = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnChangeNumber = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnChangePrice = new belbebex.pos.ui.UserControls.BtnEx();
            this.btndelete = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPresent = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnEmpty = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnReturnGoods = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnOpenMeonyBox = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnQuickCreate = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnTasteIncrease = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnInstructor = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnTackOutFood = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnTableStand = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnAuthorize = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSupplement = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSpecification = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnWeightMethod = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPrintPreLs = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnAreaQryStock = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnTGCheck = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnTransferDishes = new belbebex.pos.ui.UserControls.BtnEx();
            this.splitLine_H1 = new belbebex.pos.ui.UserControls.SplitLine_H();
            this.btnMZKQry = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Padding = new System.Windows.Forms.Padding(15, 0, 15, 15);
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.splitLine_H1);
            this.cbBody.Controls.Add(this.pnlCenter);
            this.cbBody.Controls.Add(this.lblTips);
            this.cbBody.Controls.Add(this.panel1);
            this.cbBody.Location = new System.Drawing.Point(15, 0);
            this.cbBody.Size = new System.Drawing.Size(978, 628);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Location = new System.Drawing.Point(15, 0);
            this.splitLine_V1.Size = new System.Drawing.Size(0, 628);
            // 
            // cbLeft
            // 
            this.cbLeft.Location = new System.Drawing.Point(15, 0);
            this.cbLeft.Size = new System.Drawing.Size(0, 628);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnSave);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSave.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.BtnForeColor = System.Drawing.Color.White;
            this.btnSave.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSave.BtnText = "保存";
            this.btnSave.BtnType = belbebex.pos.ui.themes.BtnType.Confirm;
            this.btnSave.ConerRadius = 15;
            this.btnSave.CtlName = null;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSave.ImgBtn_TransFillColor = true;
            this.btnSave.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.IsAllowCheckd = false;
            this.btnSave.IsAllowShowRect = true;
            this.btnSave.IsChecked = false;
            this.btnSave.IsChecked_Tips = false;
            this.btnSave.IsClickCancel = true;
            this.btnSave.IsRadioButton = false;
            this.btnSave.IsRadius = true;
            this.btnSave.IsShowRect = false;
            this.btnSave.IsShowTips = false;
            this.btnSave.IsThemeButton = true;
            this.btnSave.Location = new System.Drawing.Point(862, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.RadioButtonGroup = "";
            this.btnSave.RectColor = System.Drawing.Color.Transparent;
            this.btnSave.RectWidth = 1;
            this.btnSave.Size = new System.Drawing.Size(145, 54);
            this.btnSave.TabIndex = 1;
            this.btnSave.TabStop = false;
            this.btnSave.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnSave.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSave.TipsForeColor = System.Drawing.Color.White;
            this.btnSave.TipsText = "";
            this.btnSave.BtnClick += new System.EventHandler(this.btnSave_BtnClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlBottomCenter);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 558);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(978, 70);
            this.panel1.TabIndex = 9;
            // 
            // pnlBottomCenter
            // 
            this.pnlBottomCenter.BackColor = System.Drawing.Color.Transparent;
            this.pnlBottomCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottomCenter.Location = new System.Drawing.Point(400, 0);
            this.pnlBottomCenter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBottomCenter.Name = "pnlBottomCenter";
            this.pnlBottomCenter.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.pnlBottomCenter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.pnlBottomCenter.Size = new System.Drawing.Size(188, 70);
            this.pnlBottomCenter.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.btnExpressPaymentOne);
            this.panel3.Controls.Add(this.btnPay);
            this.panel3.Controls.Add(this.btnExpressPaymenttwo);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(588, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(0, 10, 10, 10);
            this.panel3.Size = new System.Drawing.Size(390, 70);
            this.panel3.TabIndex = 2;
            // 
            // btnExpressPaymentOne
            // 
            this.btnExpressPaymentOne.BackColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymentOne.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExpressPaymentOne.BackgroundImage")));
            this.btnExpressPaymentOne.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExpressPaymentOne.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymentOne.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.btnExpressPaymentOne.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnExpressPaymentOne.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnExpressPaymentOne.BtnText = "快捷支付1";
            this.btnExpressPaymentOne.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnExpressPaymentOne.ConerRadius = 15;
            this.btnExpressPaymentOne.CtlName = "kuaijiezhifu1";
            this.btnExpressPaymentOne.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExpressPaymentOne.FillColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymentOne.ImgBtn_TransFillColor = true;
            this.btnExpressPaymentOne.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExpressPaymentOne.IsAllowCheckd = true;
            this.btnExpressPaymentOne.IsAllowShowRect = true;
            this.btnExpressPaymentOne.IsChecked = false;
            this.btnExpressPaymentOne.IsChecked_Tips = false;
            this.btnExpressPaymentOne.IsClickCancel = true;
            this.btnExpressPaymentOne.IsRadioButton = false;
            this.btnExpressPaymentOne.IsRadius = true;
            this.btnExpressPaymentOne.IsShowRect = false;
            this.btnExpressPaymentOne.IsShowTips = false;
            this.btnExpressPaymentOne.IsThemeButton = true;
            this.btnExpressPaymentOne.Location = new System.Drawing.Point(105, 5);
            this.btnExpressPaymentOne.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnExpressPaymentOne.Name = "btnExpressPaymentOne";
            this.btnExpressPaymentOne.RadioButtonGroup = "";
            this.btnExpressPaymentOne.RectColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymentOne.RectWidth = 2;
            this.btnExpressPaymentOne.Size = new System.Drawing.Size(95, 60);
            this.btnExpressPaymentOne.TabIndex = 30;
            this.btnExpressPaymentOne.TabStop = false;
            this.btnExpressPaymentOne.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnExpressPaymentOne.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymentOne.TipsForeColor = System.Drawing.Color.White;
            this.btnExpressPaymentOne.TipsText = "1";
            // 
            // btnPay
            // 
            this.btnPay.BackColor = System.Drawing.Color.Transparent;
            this.btnPay.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPay.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPay.BtnForeColor = System.Drawing.Color.White;
            this.btnPay.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPay.BtnText = "结账";
            this.btnPay.BtnType = belbebex.pos.ui.themes.BtnType.Confirm;
            this.btnPay.ConerRadius = 15;
            this.btnPay.CtlName = "jiezhang";
            this.btnPay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPay.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPay.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnPay.ImgBtn_TransFillColor = true;
            this.btnPay.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPay.IsAllowCheckd = false;
            this.btnPay.IsAllowShowRect = true;
            this.btnPay.IsChecked = false;
            this.btnPay.IsChecked_Tips = false;
            this.btnPay.IsClickCancel = true;
            this.btnPay.IsRadioButton = false;
            this.btnPay.IsRadius = true;
            this.btnPay.IsShowRect = false;
            this.btnPay.IsShowTips = false;
            this.btnPay.IsThemeButton = true;
            this.btnPay.Location = new System.Drawing.Point(200, 10);
            this.btnPay.Name = "btnPay";
            this.btnPay.RadioButtonGroup = "";
            this.btnPay.RectColor = System.Drawing.Color.Transparent;
            this.btnPay.RectWidth = 1;
            this.btnPay.Size = new System.Drawing.Size(180, 50);
            this.btnPay.TabIndex = 2;
            this.btnPay.TabStop = false;
            this.btnPay.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnPay.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPay.TipsForeColor = System.Drawing.Color.White;
            this.btnPay.TipsText = "";
            // 
            // btnExpressPaymenttwo
            // 
            this.btnExpressPaymenttwo.BackColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymenttwo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExpressPaymenttwo.BackgroundImage")));
            this.btnExpressPaymenttwo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExpressPaymenttwo.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymenttwo.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.btnExpressPaymenttwo.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnExpressPaymenttwo.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnExpressPaymenttwo.BtnText = "快捷支付2";
            this.btnExpressPaymenttwo.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnExpressPaymenttwo.ConerRadius = 15;
            this.btnExpressPaymenttwo.CtlName = "kuaijiezhifu2";
            this.btnExpressPaymenttwo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExpressPaymenttwo.FillColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymenttwo.ImgBtn_TransFillColor = true;
            this.btnExpressPaymenttwo.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExpressPaymenttwo.IsAllowCheckd = true;
            this.btnExpressPaymenttwo.IsAllowShowRect = true;
            this.btnExpressPaymenttwo.IsChecked = false;
            this.btnExpressPaymenttwo.IsChecked_Tips = false;
            this.btnExpressPaymenttwo.IsClickCancel = true;
            this.btnExpressPaymenttwo.IsRadioButton = false;
            this.btnExpressPaymenttwo.IsRadius = true;
            this.btnExpressPaymenttwo.IsShowRect = false;
            this.btnExpressPaymenttwo.IsShowTips = false;
            this.btnExpressPaymenttwo.IsThemeButton = true;
            this.btnExpressPaymenttwo.Location = new System.Drawing.Point(0, 5);
            this.btnExpressPaymenttwo.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnExpressPaymenttwo.Name = "btnExpressPaymenttwo";
            this.btnExpressPaymenttwo.RadioButtonGroup = "";
            this.btnExpressPaymenttwo.RectColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymenttwo.RectWidth = 2;
            this.btnExpressPaymenttwo.Size = new System.Drawing.Size(95, 60);
            this.btnExpressPaymenttwo.TabIndex = 31;
            this.btnExpressPaymenttwo.TabStop = false;
            this.btnExpressPaymenttwo.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnExpressPaymenttwo.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnExpressPaymenttwo.TipsForeColor = System.Drawing.Color.Black;
            this.btnExpressPaymenttwo.TipsText = "2";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.txtSearch);
            this.panel2.Controls.Add(this.btnMore);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(400, 70);
            this.panel2.TabIndex = 1;
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.Color.Transparent;
            this.txtSearch.ConerRadius = 15;
            this.txtSearch.DecimalPlaces = 2;
            this.txtSearch.Enabled = false;
            this.txtSearch.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtSearch.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtSearch.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtSearch.IconText = null;
            this.txtSearch.IsAllowShowRect = true;
            this.txtSearch.IsGoodSearch = false;
            this.txtSearch.IsNegatice = false;
            this.txtSearch.IsRadius = true;
            this.txtSearch.IsShowIcon = true;
            this.txtSearch.IsShowRect = true;
            this.txtSearch.IsThemeTxt = true;
            this.txtSearch.Location = new System.Drawing.Point(3, 9);
            this.txtSearch.MaxLength = 32767;
            this.txtSearch.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSearch.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Padding = new System.Windows.Forms.Padding(5);
            this.txtSearch.PasswordChar = '\0';
            this.txtSearch.PromptColor = System.Drawing.Color.Gray;
            this.txtSearch.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearch.PromptText = "";
            this.txtSearch.ReadOnly = false;
            this.txtSearch.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtSearch.RectWidth = 1;
            this.txtSearch.SelectionStart = 0;
            this.txtSearch.Size = new System.Drawing.Size(298, 50);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.txtSearch.TxtContent = "检索框";
            this.txtSearch.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtSearch.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtSearch.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // btnMore
            // 
            this.btnMore.BackColor = System.Drawing.Color.Transparent;
            this.btnMore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMore.BackgroundImage")));
            this.btnMore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMore.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMore.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMore.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnMore.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnMore.BtnText = "更多";
            this.btnMore.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnMore.ConerRadius = 10;
            this.btnMore.CtlName = null;
            this.btnMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMore.FillColor = System.Drawing.Color.Transparent;
            this.btnMore.ImgBtn_TransFillColor = true;
            this.btnMore.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMore.IsAllowCheckd = false;
            this.btnMore.IsAllowShowRect = true;
            this.btnMore.IsChecked = false;
            this.btnMore.IsChecked_Tips = false;
            this.btnMore.IsClickCancel = true;
            this.btnMore.IsRadioButton = false;
            this.btnMore.IsRadius = true;
            this.btnMore.IsShowRect = false;
            this.btnMore.IsShowTips = false;
            this.btnMore.IsThemeButton = true;
            this.btnMore.Location = new System.Drawing.Point(307, 9);
            this.btnMore.Name = "btnMore";
            this.btnMore.RadioButtonGroup = "";
            this.btnMore.RectColor = System.Drawing.Color.Transparent;
            this.btnMore.RectWidth = 1;
            this.btnMore.Size = new System.Drawing.Size(90, 50);
            this.btnMore.TabIndex = 0;
            this.btnMore.TabStop = false;
            this.btnMore.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnMore.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMore.TipsForeColor = System.Drawing.Color.White;
            this.btnMore.TipsText = "";
            // 
            // lblTips
            // 
            this.lblTips.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTips.Font = new System.Drawing.Font("宋体", 12F);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(148)))), ((int)(((byte)(167)))));
            this.lblTips.Location = new System.Drawing.Point(0, 471);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(978, 87);
            this.lblTips.TabIndex = 10;
            this.lblTips.Text = "1.底部已选择的功能按钮保存会同步到收银界面。\n2.已选择的功能按钮有数字顺序，可调整按钮的显示位置。\n3.收银界面点击“更多”按钮可显示未选择的功能按钮。";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlCenter
            // 
            this.pnlCenter.BackColor = System.Drawing.Color.Transparent;
            this.pnlCenter.Controls.Add(this.btnDiscount);
            this.pnlCenter.Controls.Add(this.btnChangeNumber);
            this.pnlCenter.Controls.Add(this.btnChangePrice);
            this.pnlCenter.Controls.Add(this.btndelete);
            this.pnlCenter.Controls.Add(this.btnPresent);
            this.pnlCenter.Controls.Add(this.btnEmpty);
            this.pnlCenter.Controls.Add(this.btnReturnGoods);
            this.pnlCenter.Controls.Add(this.btnOpenMeonyBox);
            this.pnlCenter.Controls.Add(this.btnQuickCreate);
            this.pnlCenter.Controls.Add(this.btnTasteIncrease);
            this.pnlCenter.Controls.Add(this.btnInstructor);
            this.pnlCenter.Controls.Add(this.btnTackOutFood);
            this.pnlCenter.Controls.Add(this.btnTableStand);
            this.pnlCenter.Controls.Add(this.btnAuthorize);
            this.pnlCenter.Controls.Add(this.btnSupplement);
            this.pnlCenter.Controls.Add(this.btnSpecification);
            this.pnlCenter.Controls.Add(this.btnWeightMethod);
            this.pnlCenter.Controls.Add(this.btnPrintPreLs);
            this.pnlCenter.Controls.Add(this.btnAreaQryStock);
            this.pnlCenter.Controls.Add(this.btnTGCheck);
            this.pnlCenter.Controls.Add(this.btnTransferDishes);
            this.pnlCenter.Controls.Add(this.btnMZKQry);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.Location = new System.Drawing.Point(0, 0);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.pnlCenter.Size = new System.Drawing.Size(978, 471);
            this.pnlCenter.TabIndex = 11;
            // 
            // btnDiscount
            // 
            this.btnDiscount.BackColor = System.Drawing.Color.Transparent;
            this.btnDiscount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDiscount.BackgroundImage")));
            this.btnDiscount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiscount.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnDiscount.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnDiscount.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnDiscount.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnDiscount.BtnText = "折扣";
            this.btnDiscount.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnDiscount.ConerRadius = 15;
            this.btnDiscount.CtlName = "danpinzhekou";
            this.btnDiscount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiscount.FillColor = System.Drawing.Color.Transparent;
            this.btnDiscount.ImgBtn_TransFillColor = true;
            this.btnDiscount.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiscount.IsAllowCheckd = true;
            this.btnDiscount.IsAllowShowRect = true;
            this.btnDiscount.IsChecked = false;
            this.btnDiscount.IsChecked_Tips = false;
            this.btnDiscount.IsClickCancel = true;
            this.btnDiscount.IsRadioButton = false;
            this.btnDiscount.IsRadius = true;
            this.btnDiscount.IsShowRect = false;
            this.btnDiscount.IsShowTips = false;
            this.btnDiscount.IsThemeButton = true;
            this.btnDiscount.Location = new System.Drawing.Point(33, 10);
            this.btnDiscount.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnDiscount.Name = "btnDiscount";
            this.btnDiscount.RadioButtonGroup = "";
            this.btnDiscount.RectColor = System.Drawing.Color.Transparent;
            this.btnDiscount.RectWidth = 2;
            this.btnDiscount.Size = new System.Drawing.Size(180, 80);
            this.btnDiscount.TabIndex = 5;
            this.btnDiscount.TabStop = false;
            this.btnDiscount.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnDiscount.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnDiscount.TipsForeColor = System.Drawing.Color.White;
            this.btnDiscount.TipsText = "";
            // 
            // btnChangeNumber
            // 
            this.btnChangeNumber.BackColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangeNumber.BackgroundImage")));
            this.btnChangeNumber.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeNumber.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnChangeNumber.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnChangeNumber.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChangeNumber.BtnText = "改数";
            this.btnChangeNumber.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnChangeNumber.ConerRadius = 15;
            this.btnChangeNumber.CtlName = "luruxiugaishuliang";
            this.btnChangeNumber.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangeNumber.FillColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.ImgBtn_TransFillColor = true;
            this.btnChangeNumber.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeNumber.IsAllowCheckd = true;
            this.btnChangeNumber.IsAllowShowRect = true;
            this.btnChangeNumber.IsChecked = false;
            this.btnChangeNumber.IsChecked_Tips = false;
            this.btnChangeNumber.IsClickCancel = true;
            this.btnChangeNumber.IsRadioButton = false;
            this.btnChangeNumber.IsRadius = true;
            this.btnChangeNumber.IsShowRect = false;
            this.btnChangeNumber.IsShowTips = false;
            this.btnChangeNumber.IsThemeButton = true;
            this.btnChangeNumber.Location = new System.Drawing.Point(219, 10);
            this.btnChangeNumber.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnChangeNumber.Name = "btnChangeNumber";
            this.btnChangeNumber.RadioButtonGroup = "";
            this.btnChangeNumber.RectColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.RectWidth = 2;
            this.btnChangeNumber.Size = new System.Drawing.Size(180, 80);
            this.btnChangeNumber.TabIndex = 16;
            this.btnChangeNumber.TabStop = false;
            this.btnChangeNumber.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnChangeNumber.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.TipsForeColor = System.Drawing.Color.White;
            this.btnChangeNumber.TipsText = "";
            // 
            // btnChangePrice
            // 
            this.btnChangePrice.BackColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangePrice.BackgroundImage")));
            this.btnChangePrice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangePrice.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnChangePrice.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnChangePrice.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChangePrice.BtnText = "改价";
            this.btnChangePrice.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnChangePrice.ConerRadius = 15;
            this.btnChangePrice.CtlName = "gaijia";
            this.btnChangePrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangePrice.FillColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.ImgBtn_TransFillColor = true;
            this.btnChangePrice.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangePrice.IsAllowCheckd = true;
            this.btnChangePrice.IsAllowShowRect = true;
            this.btnChangePrice.IsChecked = false;
            this.btnChangePrice.IsChecked_Tips = false;
            this.btnChangePrice.IsClickCancel = true;
            this.btnChangePrice.IsRadioButton = false;
            this.btnChangePrice.IsRadius = true;
            this.btnChangePrice.IsShowRect = false;
            this.btnChangePrice.IsShowTips = false;
            this.btnChangePrice.IsThemeButton = true;
            this.btnChangePrice.Location = new System.Drawing.Point(405, 10);
            this.btnChangePrice.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnChangePrice.Name = "btnChangePrice";
            this.btnChangePrice.RadioButtonGroup = "";
            this.btnChangePrice.RectColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.RectWidth = 2;
            this.btnChangePrice.Size = new System.Drawing.Size(180, 80);
            this.btnChangePrice.TabIndex = 17;
            this.btnChangePrice.TabStop = false;
            this.btnChangePrice.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnChangePrice.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.TipsForeColor = System.Drawing.Color.White;
            this.btnChangePrice.TipsText = "";
            // 
            // btndelete
            // 
            this.btndelete.BackColor = System.Drawing.Color.Transparent;
            this.btndelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btndelete.BackgroundImage")));
            this.btndelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btndelete.BtnBackColor = System.Drawing.Color.Transparent;
            this.btndelete.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btndelete.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btndelete.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btndelete.BtnText = "删除";
            this.btndelete.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btndelete.ConerRadius = 15;
            this.btndelete.CtlName = "caipinshanchu";
            this.btndelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btndelete.FillColor = System.Drawing.Color.Transparent;
            this.btndelete.ImgBtn_TransFillColor = true;
            this.btndelete.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btndelete.IsAllowCheckd = true;
            this.btndelete.IsAllowShowRect = true;
            this.btndelete.IsChecked = false;
            this.btndelete.IsChecked_Tips = false;
            this.btndelete.IsClickCancel = true;
            this.btndelete.IsRadioButton = false;
            this.btndelete.IsRadius = true;
            this.btndelete.IsShowRect = false;
            this.btndelete.IsShowTips = false;
            this.btndelete.IsThemeButton = true;
            this.btndelete.Location = new System.Drawing.Point(591, 10);
            this.btndelete.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btndelete.Name = "btndelete";
            this.btndelete.RadioButtonGroup = "";
            this.btndelete.RectColor = System.Drawing.Color.Transparent;
            this.btndelete.RectWidth = 2;
            this.btndelete.Size = new System.Drawing.Size(180, 80);
            this.btndelete.TabIndex = 19;
            this.btndelete.TabStop = false;
            this.btndelete.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btndelete.TipsBackColor = System.Drawing.Color.Transparent;
            this.btndelete.TipsForeColor = System.Drawing.Color.White;
            this.btndelete.TipsText = "";
            // 
            // btnPresent
            // 
            this.btnPresent.BackColor = System.Drawing.Color.Transparent;
            this.btnPresent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPresent.BackgroundImage")));
            this.btnPresent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPresent.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPresent.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnPresent.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnPresent.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPresent.BtnText = "赠送";
            this.btnPresent.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPresent.ConerRadius = 15;
            this.btnPresent.CtlName = "caipinzengsong";
            this.btnPresent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPresent.FillColor = System.Drawing.Color.Transparent;
            this.btnPresent.ImgBtn_TransFillColor = true;
            this.btnPresent.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPresent.IsAllowCheckd = true;
            this.btnPresent.IsAllowShowRect = true;
            this.btnPresent.IsChecked = false;
            this.btnPresent.IsChecked_Tips = false;
            this.btnPresent.IsClickCancel = true;
            this.btnPresent.IsRadioButton = false;
            this.btnPresent.IsRadius = true;
            this.btnPresent.IsShowRect = false;
            this.btnPresent.IsShowTips = false;
            this.btnPresent.IsThemeButton = true;
            this.btnPresent.Location = new System.Drawing.Point(777, 10);
            this.btnPresent.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnPresent.Name = "btnPresent";
            this.btnPresent.RadioButtonGroup = "";
            this.btnPresent.RectColor = System.Drawing.Color.Transparent;
            this.btnPresent.RectWidth = 2;
            this.btnPresent.Size = new System.Drawing.Size(180, 80);
            this.btnPresent.TabIndex = 20;
            this.btnPresent.TabStop = false;
            this.btnPresent.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnPresent.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPresent.TipsForeColor = System.Drawing.Color.White;
            this.btnPresent.TipsText = "";
            // 
            // btnEmpty
            // 
            this.btnEmpty.BackColor = System.Drawing.Color.Transparent;
            this.btnEmpty.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEmpty.BackgroundImage")));
            this.btnEmpty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEmpty.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnEmpty.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnEmpty.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnEmpty.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnEmpty.BtnText = "清空";
            this.btnEmpty.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnEmpty.ConerRadius = 15;
            this.btnEmpty.CtlName = "qingkong";
            this.btnEmpty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEmpty.FillColor = System.Drawing.Color.Transparent;
            this.btnEmpty.ImgBtn_TransFillColor = true;
            this.btnEmpty.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEmpty.IsAllowCheckd = true;
            this.btnEmpty.IsAllowShowRect = true;
            this.btnEmpty.IsChecked = false;
            this.btnEmpty.IsChecked_Tips = false;
            this.btnEmpty.IsClickCancel = true;
            this.btnEmpty.IsRadioButton = false;
            this.btnEmpty.IsRadius = true;
            this.btnEmpty.IsShowRect = false;
            this.btnEmpty.IsShowTips = false;
            this.btnEmpty.IsThemeButton = true;
            this.btnEmpty.Location = new System.Drawing.Point(33, 103);
            this.btnEmpty.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnEmpty.Name = "btnEmpty";
            this.btnEmpty.RadioButtonGroup = "";
            this.btnEmpty.RectColor = System.Drawing.Color.Transparent;
            this.btnEmpty.RectWidth = 2;
            this.btnEmpty.Size = new System.Drawing.Size(180, 80);
            this.btnEmpty.TabIndex = 21;
            this.btnEmpty.TabStop = false;
            this.btnEmpty.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnEmpty.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnEmpty.TipsForeColor = System.Drawing.Color.White;
            this.btnEmpty.TipsText = "";
            // 
            // btnReturnGoods
            // 
            this.btnReturnGoods.BackColor = System.Drawing.Color.Transparent;
            this.btnReturnGoods.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReturnGoods.BackgroundImage")));
            this.btnReturnGoods.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReturnGoods.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnReturnGoods.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnReturnGoods.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnReturnGoods.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnReturnGoods.BtnText = "退货";
            this.btnReturnGoods.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnReturnGoods.ConerRadius = 15;
            this.btnReturnGoods.CtlName = "tuihuo";
            this.btnReturnGoods.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturnGoods.FillColor = System.Drawing.Color.Transparent;
            this.btnReturnGoods.ImgBtn_TransFillColor = true;
            this.btnReturnGoods.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReturnGoods.IsAllowCheckd = true;
            this.btnReturnGoods.IsAllowShowRect = true;
            this.btnReturnGoods.IsChecked = false;
            this.btnReturnGoods.IsChecked_Tips = false;
            this.btnReturnGoods.IsClickCancel = true;
            this.btnReturnGoods.IsRadioButton = false;
            this.btnReturnGoods.IsRadius = true;
            this.btnReturnGoods.IsShowRect = false;
            this.btnReturnGoods.IsShowTips = false;
            this.btnReturnGoods.IsThemeButton = true;
            this.btnReturnGoods.Location = new System.Drawing.Point(219, 103);
            this.btnReturnGoods.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnReturnGoods.Name = "btnReturnGoods";
            this.btnReturnGoods.RadioButtonGroup = "";
            this.btnReturnGoods.RectColor = System.Drawing.Color.Transparent;
            this.btnReturnGoods.RectWidth = 2;
            this.btnReturnGoods.Size = new System.Drawing.Size(180, 80);
            this.btnReturnGoods.TabIndex = 22;
            this.btnReturnGoods.TabStop = false;
            this.btnReturnGoods.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnReturnGoods.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnReturnGoods.TipsForeColor = System.Drawing.Color.White;
            this.btnReturnGoods.TipsText = "";
            // 
            // btnOpenMeonyBox
            // 
            this.btnOpenMeonyBox.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenMeonyBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOpenMeonyBox.BackgroundImage")));
            this.btnOpenMeonyBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOpenMeonyBox.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnOpenMeonyBox.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnOpenMeonyBox.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnOpenMeonyBox.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnOpenMeonyBox.BtnText = "开钱箱";
            this.btnOpenMeonyBox.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnOpenMeonyBox.ConerRadius = 15;
            this.btnOpenMeonyBox.CtlName = "kaiqianxiang";
            this.btnOpenMeonyBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenMeonyBox.FillColor = System.Drawing.Color.Transparent;
            this.btnOpenMeonyBox.ImgBtn_TransFillColor = true;
            this.btnOpenMeonyBox.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOpenMeonyBox.IsAllowCheckd = true;
            this.btnOpenMeonyBox.IsAllowShowRect = true;
            this.btnOpenMeonyBox.IsChecked = false;
            this.btnOpenMeonyBox.IsChecked_Tips = false;
            this.btnOpenMeonyBox.IsClickCancel = true;
            this.btnOpenMeonyBox.IsRadioButton = false;
            this.btnOpenMeonyBox.IsRadius = true;
            this.btnOpenMeonyBox.IsShowRect = false;
            this.btnOpenMeonyBox.IsShowTips = false;
            this.btnOpenMeonyBox.IsThemeButton = true;
            this.btnOpenMeonyBox.Location = new System.Drawing.Point(405, 103);
            this.btnOpenMeonyBox.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnOpenMeonyBox.Name = "btnOpenMeonyBox";
            this.btnOpenMeonyBox.RadioButtonGroup = "";
            this.btnOpenMeonyBox.RectColor = System.Drawing.Color.Transparent;
            this.btnOpenMeonyBox.RectWidth = 2;
            this.btnOpenMeonyBox.Size = new System.Drawing.Size(180, 80);
            this.btnOpenMeonyBox.TabIndex = 23;
            this.btnOpenMeonyBox.TabStop = false;
            this.btnOpenMeonyBox.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnOpenMeonyBox.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnOpenMeonyBox.TipsForeColor = System.Drawing.Color.White;
            this.btnOpenMeonyBox.TipsText = "";
            // 
            // btnQuickCreate
            // 
            this.btnQuickCreate.BackColor = System.Drawing.Color.Transparent;
            this.btnQuickCreate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnQuickCreate.BackgroundImage")));
            this.btnQuickCreate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQuickCreate.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnQuickCreate.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnQuickCreate.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnQuickCreate.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnQuickCreate.BtnText = "快速建档";
            this.btnQuickCreate.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnQuickCreate.ConerRadius = 15;
            this.btnQuickCreate.CtlName = "KuaiSuJianDang";
            this.btnQuickCreate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuickCreate.FillColor = System.Drawing.Color.Transparent;
            this.btnQuickCreate.ImgBtn_TransFillColor = true;
            this.btnQuickCreate.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQuickCreate.IsAllowCheckd = true;
            this.btnQuickCreate.IsAllowShowRect = true;
            this.btnQuickCreate.IsChecked = false;
            this.btnQuickCreate.IsChecked_Tips = false;
            this.btnQuickCreate.IsClickCancel = true;
            this.btnQuickCreate.IsRadioButton = false;
            this.btnQuickCreate.IsRadius = true;
            this.btnQuickCreate.IsShowRect = false;
            this.btnQuickCreate.IsShowTips = false;
            this.btnQuickCreate.IsThemeButton = true;
            this.btnQuickCreate.Location = new System.Drawing.Point(591, 103);
            this.btnQuickCreate.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnQuickCreate.Name = "btnQuickCreate";
            this.btnQuickCreate.RadioButtonGroup = "";
            this.btnQuickCreate.RectColor = System.Drawing.Color.Transparent;
            this.btnQuickCreate.RectWidth = 2;
            this.btnQuickCreate.Size = new System.Drawing.Size(180, 80);
            this.btnQuickCreate.TabIndex = 24;
            this.btnQuickCreate.TabStop = false;
            this.btnQuickCreate.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnQuickCreate.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnQuickCreate.TipsForeColor = System.Drawing.Color.White;
            this.btnQuickCreate.TipsText = "";
            // 
            // btnTasteIncrease
            // 
            this.btnTasteIncrease.BackColor = System.Drawing.Color.Transparent;
            this.btnTasteIncrease.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTasteIncrease.BackgroundImage")));
            this.btnTasteIncrease.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTasteIncrease.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTasteIncrease.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnTasteIncrease.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnTasteIncrease.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnTasteIncrease.BtnText = "口味";
            this.btnTasteIncrease.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnTasteIncrease.ConerRadius = 15;
            this.btnTasteIncrease.CtlName = "KouWei";
            this.btnTasteIncrease.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTasteIncrease.FillColor = System.Drawing.Color.Transparent;
            this.btnTasteIncrease.ImgBtn_TransFillColor = true;
            this.btnTasteIncrease.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTasteIncrease.IsAllowCheckd = true;
            this.btnTasteIncrease.IsAllowShowRect = true;
            this.btnTasteIncrease.IsChecked = false;
            this.btnTasteIncrease.IsChecked_Tips = false;
            this.btnTasteIncrease.IsClickCancel = true;
            this.btnTasteIncrease.IsRadioButton = false;
            this.btnTasteIncrease.IsRadius = true;
            this.btnTasteIncrease.IsShowRect = false;
            this.btnTasteIncrease.IsShowTips = false;
            this.btnTasteIncrease.IsThemeButton = true;
            this.btnTasteIncrease.Location = new System.Drawing.Point(777, 103);
            this.btnTasteIncrease.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnTasteIncrease.Name = "btnTasteIncrease";
            this.btnTasteIncrease.RadioButtonGroup = "";
            this.btnTasteIncrease.RectColor = System.Drawing.Color.Transparent;
            this.btnTasteIncrease.RectWidth = 2;
            this.btnTasteIncrease.Size = new System.Drawing.Size(180, 80);
            this.btnTasteIncrease.TabIndex = 25;
            this.btnTasteIncrease.TabStop = false;
            this.btnTasteIncrease.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnTasteIncrease.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnTasteIncrease.TipsForeColor = System.Drawing.Color.White;
            this.btnTasteIncrease.TipsText = "";
            // 
            // btnInstructor
            // 
            this.btnInstructor.BackColor = System.Drawing.Color.Transparent;
            this.btnInstructor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnInstructor.BackgroundImage")));
            this.btnInstructor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInstructor.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnInstructor.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnInstructor.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnInstructor.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnInstructor.BtnText = "导购员";
            this.btnInstructor.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnInstructor.ConerRadius = 15;
            this.btnInstructor.CtlName = "DaoGouYuan";
            this.btnInstructor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInstructor.FillColor = System.Drawing.Color.Transparent;
            this.btnInstructor.ImgBtn_TransFillColor = true;
            this.btnInstructor.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInstructor.IsAllowCheckd = true;
            this.btnInstructor.IsAllowShowRect = true;
            this.btnInstructor.IsChecked = false;
            this.btnInstructor.IsChecked_Tips = false;
            this.btnInstructor.IsClickCancel = true;
            this.btnInstructor.IsRadioButton = false;
            this.btnInstructor.IsRadius = true;
            this.btnInstructor.IsShowRect = false;
            this.btnInstructor.IsShowTips = false;
            this.btnInstructor.IsThemeButton = true;
            this.btnInstructor.Location = new System.Drawing.Point(33, 196);
            this.btnInstructor.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnInstructor.Name = "btnInstructor";
            this.btnInstructor.RadioButtonGroup = "";
            this.btnInstructor.RectColor = System.Drawing.Color.Transparent;
            this.btnInstructor.RectWidth = 2;
            this.btnInstructor.Size = new System.Drawing.Size(180, 80);
            this.btnInstructor.TabIndex = 26;
            this.btnInstructor.TabStop = false;
            this.btnInstructor.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnInstructor.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnInstructor.TipsForeColor = System.Drawing.Color.White;
            this.btnInstructor.TipsText = "";
            // 
            // btnTackOutFood
            // 
            this.btnTackOutFood.BackColor = System.Drawing.Color.Transparent;
            this.btnTackOutFood.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTackOutFood.BackgroundImage")));
            this.btnTackOutFood.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTackOutFood.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTackOutFood.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnTackOutFood.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnTackOutFood.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnTackOutFood.BtnText = "电话外卖";
            this.btnTackOutFood.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnTackOutFood.ConerRadius = 15;
            this.btnTackOutFood.CtlName = "DianHuaWaiMai";
            this.btnTackOutFood.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTackOutFood.FillColor = System.Drawing.Color.Transparent;
            this.btnTackOutFood.ImgBtn_TransFillColor = true;
            this.btnTackOutFood.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTackOutFood.IsAllowCheckd = true;
            this.btnTackOutFood.IsAllowShowRect = true;
            this.btnTackOutFood.IsChecked = false;
            this.btnTackOutFood.IsChecked_Tips = false;
            this.btnTackOutFood.IsClickCancel = true;
            this.btnTackOutFood.IsRadioButton = false;
            this.btnTackOutFood.IsRadius = true;
            this.btnTackOutFood.IsShowRect = false;
            this.btnTackOutFood.IsShowTips = false;
            this.btnTackOutFood.IsThemeButton = true;
            this.btnTackOutFood.Location = new System.Drawing.Point(219, 196);
            this.btnTackOutFood.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnTackOutFood.Name = "btnTackOutFood";
            this.btnTackOutFood.RadioButtonGroup = "";
            this.btnTackOutFood.RectColor = System.Drawing.Color.Transparent;
            this.btnTackOutFood.RectWidth = 2;
            this.btnTackOutFood.Size = new System.Drawing.Size(180, 80);
            this.btnTackOutFood.TabIndex = 27;
            this.btnTackOutFood.TabStop = false;
            this.btnTackOutFood.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnTackOutFood.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnTackOutFood.TipsForeColor = System.Drawing.Color.White;
            this.btnTackOutFood.TipsText = "";
            // 
            // btnTableStand
            // 
            this.btnTableStand.BackColor = System.Drawing.Color.Transparent;
            this.btnTableStand.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTableStand.BackgroundImage")));
            this.btnTableStand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTableStand.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTableStand.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnTableStand.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnTableStand.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnTableStand.BtnText = "桌台";
            this.btnTableStand.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnTableStand.ConerRadius = 15;
            this.btnTableStand.CtlName = "LuRuXuHao";
            this.btnTableStand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTableStand.FillColor = System.Drawing.Color.Transparent;
            this.btnTableStand.ImgBtn_TransFillColor = true;
            this.btnTableStand.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTableStand.IsAllowCheckd = true;
            this.btnTableStand.IsAllowShowRect = true;
            this.btnTableStand.IsChecked = false;
            this.btnTableStand.IsChecked_Tips = false;
            this.btnTableStand.IsClickCancel = true;
            this.btnTableStand.IsRadioButton = false;
            this.btnTableStand.IsRadius = true;
            this.btnTableStand.IsShowRect = false;
            this.btnTableStand.IsShowTips = false;
            this.btnTableStand.IsThemeButton = true;
            this.btnTableStand.Location = new System.Drawing.Point(405, 196);
            this.btnTableStand.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnTableStand.Name = "btnTableStand";
            this.btnTableStand.RadioButtonGroup = "";
            this.btnTableStand.RectColor = System.Drawing.Color.Transparent;
            this.btnTableStand.RectWidth = 2;
            this.btnTableStand.Size = new System.Drawing.Size(180, 80);
            this.btnTableStand.TabIndex = 28;
            this.btnTableStand.TabStop = false;
            this.btnTableStand.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnTableStand.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnTableStand.TipsForeColor = System.Drawing.Color.White;
            this.btnTableStand.TipsText = "";
            // 
            // btnAuthorize
            // 
            this.btnAuthorize.BackColor = System.Drawing.Color.Transparent;
            this.btnAuthorize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAuthorize.BackgroundImage")));
            this.btnAuthorize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAuthorize.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAuthorize.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnAuthorize.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnAuthorize.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAuthorize.BtnText = "授权";
            this.btnAuthorize.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnAuthorize.ConerRadius = 15;
            this.btnAuthorize.CtlName = "ShouQuan";
            this.btnAuthorize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAuthorize.FillColor = System.Drawing.Color.Transparent;
            this.btnAuthorize.ImgBtn_TransFillColor = true;
            this.btnAuthorize.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAuthorize.IsAllowCheckd = true;
            this.btnAuthorize.IsAllowShowRect = true;
            this.btnAuthorize.IsChecked = false;
            this.btnAuthorize.IsChecked_Tips = false;
            this.btnAuthorize.IsClickCancel = true;
            this.btnAuthorize.IsRadioButton = false;
            this.btnAuthorize.IsRadius = true;
            this.btnAuthorize.IsShowRect = false;
            this.btnAuthorize.IsShowTips = false;
            this.btnAuthorize.IsThemeButton = true;
            this.btnAuthorize.Location = new System.Drawing.Point(591, 196);
            this.btnAuthorize.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnAuthorize.Name = "btnAuthorize";
            this.btnAuthorize.RadioButtonGroup = "";
            this.btnAuthorize.RectColor = System.Drawing.Color.Transparent;
            this.btnAuthorize.RectWidth = 2;
            this.btnAuthorize.Size = new System.Drawing.Size(180, 80);
            this.btnAuthorize.TabIndex = 29;
            this.btnAuthorize.TabStop = false;
            this.btnAuthorize.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnAuthorize.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAuthorize.TipsForeColor = System.Drawing.Color.White;
            this.btnAuthorize.TipsText = "";
            // 
            // btnSupplement
            // 
            this.btnSupplement.BackColor = System.Drawing.Color.Transparent;
            this.btnSupplement.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSupplement.BackgroundImage")));
            this.btnSupplement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSupplement.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSupplement.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnSupplement.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnSupplement.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSupplement.BtnText = "补录";
            this.btnSupplement.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSupplement.ConerRadius = 15;
            this.btnSupplement.CtlName = null;
            this.btnSupplement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSupplement.FillColor = System.Drawing.Color.Transparent;
            this.btnSupplement.ImgBtn_TransFillColor = true;
            this.btnSupplement.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSupplement.IsAllowCheckd = true;
            this.btnSupplement.IsAllowShowRect = true;
            this.btnSupplement.IsChecked = false;
            this.btnSupplement.IsChecked_Tips = false;
            this.btnSupplement.IsClickCancel = true;
            this.btnSupplement.IsRadioButton = false;
            this.btnSupplement.IsRadius = true;
            this.btnSupplement.IsShowRect = false;
            this.btnSupplement.IsShowTips = false;
            this.btnSupplement.IsThemeButton = true;
            this.btnSupplement.Location = new System.Drawing.Point(777, 196);
            this.btnSupplement.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnSupplement.Name = "btnSupplement";
            this.btnSupplement.RadioButtonGroup = "";
            this.btnSupplement.RectColor = System.Drawing.Color.Transparent;
            this.btnSupplement.RectWidth = 2;
            this.btnSupplement.Size = new System.Drawing.Size(180, 80);
            this.btnSupplement.TabIndex = 34;
            this.btnSupplement.TabStop = false;
            this.btnSupplement.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnSupplement.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSupplement.TipsForeColor = System.Drawing.Color.White;
            this.btnSupplement.TipsText = "";
            // 
            // btnSpecification
            // 
            this.btnSpecification.BackColor = System.Drawing.Color.Transparent;
            this.btnSpecification.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSpecification.BackgroundImage")));
            this.btnSpecification.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSpecification.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSpecification.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnSpecification.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnSpecification.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSpecification.BtnText = "规格";
            this.btnSpecification.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSpecification.ConerRadius = 15;
            this.btnSpecification.CtlName = "GuiGe";
            this.btnSpecification.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSpecification.FillColor = System.Drawing.Color.Transparent;
            this.btnSpecification.ImgBtn_TransFillColor = true;
            this.btnSpecification.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSpecification.IsAllowCheckd = true;
            this.btnSpecification.IsAllowShowRect = true;
            this.btnSpecification.IsChecked = false;
            this.btnSpecification.IsChecked_Tips = false;
            this.btnSpecification.IsClickCancel = true;
            this.btnSpecification.IsRadioButton = false;
            this.btnSpecification.IsRadius = true;
            this.btnSpecification.IsShowRect = false;
            this.btnSpecification.IsShowTips = false;
            this.btnSpecification.IsThemeButton = true;
            this.btnSpecification.Location = new System.Drawing.Point(33, 289);
            this.btnSpecification.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnSpecification.Name = "btnSpecification";
            this.btnSpecification.RadioButtonGroup = "";
            this.btnSpecification.RectColor = System.Drawing.Color.Transparent;
            this.btnSpecification.RectWidth = 2;
            this.btnSpecification.Size = new System.Drawing.Size(180, 80);
            this.btnSpecification.TabIndex = 33;
            this.btnSpecification.TabStop = false;
            this.btnSpecification.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnSpecification.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSpecification.TipsForeColor = System.Drawing.Color.White;
            this.btnSpecification.TipsText = "";
            // 
            // btnWeightMethod
            // 
            this.btnWeightMethod.BackColor = System.Drawing.Color.Transparent;
            this.btnWeightMethod.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnWeightMethod.BackgroundImage")));
            this.btnWeightMethod.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWeightMethod.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnWeightMethod.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnWeightMethod.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnWeightMethod.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnWeightMethod.BtnText = "切换取重方式";
            this.btnWeightMethod.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnWeightMethod.ConerRadius = 15;
            this.btnWeightMethod.CtlName = null;
            this.btnWeightMethod.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWeightMethod.FillColor = System.Drawing.Color.Transparent;
            this.btnWeightMethod.ImgBtn_TransFillColor = true;
            this.btnWeightMethod.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWeightMethod.IsAllowCheckd = true;
            this.btnWeightMethod.IsAllowShowRect = true;
            this.btnWeightMethod.IsChecked = false;
            this.btnWeightMethod.IsChecked_Tips = false;
            this.btnWeightMethod.IsClickCancel = true;
            this.btnWeightMethod.IsRadioButton = false;
            this.btnWeightMethod.IsRadius = true;
            this.btnWeightMethod.IsShowRect = false;
            this.btnWeightMethod.IsShowTips = false;
            this.btnWeightMethod.IsThemeButton = true;
            this.btnWeightMethod.Location = new System.Drawing.Point(219, 289);
            this.btnWeightMethod.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnWeightMethod.Name = "btnWeightMethod";
            this.btnWeightMethod.RadioButtonGroup = "";
            this.btnWeightMethod.RectColor = System.Drawing.Color.Transparent;
            this.btnWeightMethod.RectWidth = 2;
            this.btnWeightMethod.Size = new System.Drawing.Size(180, 80);
            this.btnWeightMethod.TabIndex = 34;
            this.btnWeightMethod.TabStop = false;
            this.btnWeightMethod.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnWeightMethod.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnWeightMethod.TipsForeColor = System.Drawing.Color.White;
            this.btnWeightMethod.TipsText = "";
            // 
            // btnPrintPreLs
            // 
            this.btnPrintPreLs.BackColor = System.Drawing.Color.Transparent;
            this.btnPrintPreLs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrintPreLs.BackgroundImage")));
            this.btnPrintPreLs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintPreLs.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPrintPreLs.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnPrintPreLs.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnPrintPreLs.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPrintPreLs.BtnText = "打印上一单";
            this.btnPrintPreLs.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPrintPreLs.ConerRadius = 15;
            this.btnPrintPreLs.CtlName = "LastPrint";
            this.btnPrintPreLs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintPreLs.FillColor = System.Drawing.Color.Transparent;
            this.btnPrintPreLs.ImgBtn_TransFillColor = true;
            this.btnPrintPreLs.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintPreLs.IsAllowCheckd = true;
            this.btnPrintPreLs.IsAllowShowRect = true;
            this.btnPrintPreLs.IsChecked = false;
            this.btnPrintPreLs.IsChecked_Tips = false;
            this.btnPrintPreLs.IsClickCancel = true;
            this.btnPrintPreLs.IsRadioButton = false;
            this.btnPrintPreLs.IsRadius = true;
            this.btnPrintPreLs.IsShowRect = false;
            this.btnPrintPreLs.IsShowTips = false;
            this.btnPrintPreLs.IsThemeButton = true;
            this.btnPrintPreLs.Location = new System.Drawing.Point(405, 289);
            this.btnPrintPreLs.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnPrintPreLs.Name = "btnPrintPreLs";
            this.btnPrintPreLs.RadioButtonGroup = "";
            this.btnPrintPreLs.RectColor = System.Drawing.Color.Transparent;
            this.btnPrintPreLs.RectWidth = 2;
            this.btnPrintPreLs.Size = new System.Drawing.Size(180, 80);
            this.btnPrintPreLs.TabIndex = 35;
            this.btnPrintPreLs.TabStop = false;
            this.btnPrintPreLs.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnPrintPreLs.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPrintPreLs.TipsForeColor = System.Drawing.Color.White;
            this.btnPrintPreLs.TipsText = "";
            // 
            // btnAreaQryStock
            // 
            this.btnAreaQryStock.BackColor = System.Drawing.Color.Transparent;
            this.btnAreaQryStock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAreaQryStock.BackgroundImage")));
            this.btnAreaQryStock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAreaQryStock.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAreaQryStock.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnAreaQryStock.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnAreaQryStock.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAreaQryStock.BtnText = "同区域商品库存";
            this.btnAreaQryStock.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnAreaQryStock.ConerRadius = 15;
            this.btnAreaQryStock.CtlName = "AreaQryStock";
            this.btnAreaQryStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAreaQryStock.FillColor = System.Drawing.Color.Transparent;
            this.btnAreaQryStock.ImgBtn_TransFillColor = true;
            this.btnAreaQryStock.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAreaQryStock.IsAllowCheckd = true;
            this.btnAreaQryStock.IsAllowShowRect = true;
            this.btnAreaQryStock.IsChecked = false;
            this.btnAreaQryStock.IsChecked_Tips = false;
            this.btnAreaQryStock.IsClickCancel = true;
            this.btnAreaQryStock.IsRadioButton = false;
            this.btnAreaQryStock.IsRadius = true;
            this.btnAreaQryStock.IsShowRect = false;
            this.btnAreaQryStock.IsShowTips = false;
            this.btnAreaQryStock.IsThemeButton = true;
            this.btnAreaQryStock.Location = new System.Drawing.Point(591, 289);
            this.btnAreaQryStock.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnAreaQryStock.Name = "btnAreaQryStock";
            this.btnAreaQryStock.RadioButtonGroup = "";
            this.btnAreaQryStock.RectColor = System.Drawing.Color.Transparent;
            this.btnAreaQryStock.RectWidth = 2;
            this.btnAreaQryStock.Size = new System.Drawing.Size(180, 80);
            this.btnAreaQryStock.TabIndex = 36;
            this.btnAreaQryStock.TabStop = false;
            this.btnAreaQryStock.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnAreaQryStock.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAreaQryStock.TipsForeColor = System.Drawing.Color.White;
            this.btnAreaQryStock.TipsText = "";
            // 
            // btnTGCheck
            // 
            this.btnTGCheck.BackColor = System.Drawing.Color.Transparent;
            this.btnTGCheck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTGCheck.BackgroundImage")));
            this.btnTGCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTGCheck.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTGCheck.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnTGCheck.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnTGCheck.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnTGCheck.BtnText = "团购前置核销";
            this.btnTGCheck.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnTGCheck.ConerRadius = 15;
            this.btnTGCheck.CtlName = "TGCheck";
            this.btnTGCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTGCheck.FillColor = System.Drawing.Color.Transparent;
            this.btnTGCheck.ImgBtn_TransFillColor = true;
            this.btnTGCheck.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTGCheck.IsAllowCheckd = true;
            this.btnTGCheck.IsAllowShowRect = true;
            this.btnTGCheck.IsChecked = false;
            this.btnTGCheck.IsChecked_Tips = false;
            this.btnTGCheck.IsClickCancel = true;
            this.btnTGCheck.IsRadioButton = false;
            this.btnTGCheck.IsRadius = true;
            this.btnTGCheck.IsShowRect = false;
            this.btnTGCheck.IsShowTips = false;
            this.btnTGCheck.IsThemeButton = true;
            this.btnTGCheck.Location = new System.Drawing.Point(777, 289);
            this.btnTGCheck.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnTGCheck.Name = "btnTGCheck";
            this.btnTGCheck.RadioButtonGroup = "";
            this.btnTGCheck.RectColor = System.Drawing.Color.Transparent;
            this.btnTGCheck.RectWidth = 2;
            this.btnTGCheck.Size = new System.Drawing.Size(180, 80);
            this.btnTGCheck.TabIndex = 37;
            this.btnTGCheck.TabStop = false;
            this.btnTGCheck.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnTGCheck.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnTGCheck.TipsForeColor = System.Drawing.Color.White;
            this.btnTGCheck.TipsText = "";
            // 
            // btnTransferDishes
            // 
            this.btnTransferDishes.BackColor = System.Drawing.Color.Transparent;
            this.btnTransferDishes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTransferDishes.BackgroundImage")));
            this.btnTransferDishes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTransferDishes.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTransferDishes.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnTransferDishes.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnTransferDishes.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnTransferDishes.BtnText = "转菜";
            this.btnTransferDishes.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnTransferDishes.ConerRadius = 15;
            this.btnTransferDishes.CtlName = null;
            this.btnTransferDishes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTransferDishes.FillColor = System.Drawing.Color.Transparent;
            this.btnTransferDishes.ImgBtn_TransFillColor = true;
            this.btnTransferDishes.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTransferDishes.IsAllowCheckd = true;
            this.btnTransferDishes.IsAllowShowRect = true;
            this.btnTransferDishes.IsChecked = false;
            this.btnTransferDishes.IsChecked_Tips = false;
            this.btnTransferDishes.IsClickCancel = true;
            this.btnTransferDishes.IsRadioButton = false;
            this.btnTransferDishes.IsRadius = true;
            this.btnTransferDishes.IsShowRect = false;
            this.btnTransferDishes.IsShowTips = false;
            this.btnTransferDishes.IsThemeButton = true;
            this.btnTransferDishes.Location = new System.Drawing.Point(33, 382);
            this.btnTransferDishes.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnTransferDishes.Name = "btnTransferDishes";
            this.btnTransferDishes.RadioButtonGroup = "";
            this.btnTransferDishes.RectColor = System.Drawing.Color.Transparent;
            this.btnTransferDishes.RectWidth = 2;
            this.btnTransferDishes.Size = new System.Drawing.Size(180, 80);
            this.btnTransferDishes.TabIndex = 38;
            this.btnTransferDishes.TabStop = false;
            this.btnTransferDishes.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnTransferDishes.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnTransferDishes.TipsForeColor = System.Drawing.Color.White;
            this.btnTransferDishes.TipsText = "";
            // 
            // splitLine_H1
            // 
            this.splitLine_H1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.splitLine_H1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitLine_H1.Location = new System.Drawing.Point(0, 469);
            this.splitLine_H1.Name = "splitLine_H1";
            this.splitLine_H1.Size = new System.Drawing.Size(978, 2);
            this.splitLine_H1.TabIndex = 12;
            this.splitLine_H1.TabStop = false;
            this.splitLine_H1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            // 
            // btnMZKQry
            // 
            this.btnMZKQry.BackColor = System.Drawing.Color.Transparent;
            this.btnMZKQry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMZKQry.BackgroundImage")));
            this.btnMZKQry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMZKQry.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMZKQry.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnMZKQry.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnMZKQry.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnMZKQry.BtnText = "面值卡余额查询";
            this.btnMZKQry.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnMZKQry.ConerRadius = 15;
            this.btnMZKQry.CtlName = "MZKQry";
            this.btnMZKQry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMZKQry.FillColor = System.Drawing.Color.Transparent;
            this.btnMZKQry.ImgBtn_TransFillColor = true;
            this.btnMZKQry.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMZKQry.IsAllowCheckd = true;
            this.btnMZKQry.IsAllowShowRect = true;
            this.btnMZKQry.IsChecked = false;
            this.btnMZKQry.IsChecked_Tips = false;
            this.btnMZKQry.IsClickCancel = true;
            this.btnMZKQry.IsRadioButton = false;
            this.btnMZKQry.IsRadius = true;
            this.btnMZKQry.IsShowRect = false;
            this.btnMZKQry.IsShowTips = false;
            this.btnMZKQry.IsThemeButton = true;
            this.btnMZKQry.Location = new System.Drawing.Point(219, 382);
            this.btnMZKQry.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnMZKQry.Name = "btnMZKQry";
            this.btnMZKQry.RadioButtonGroup = "";
            this.btnMZKQry.RectColor = System.Drawing.Color.Transparent;
            this.btnMZKQry.RectWidth = 2;
            this.btnMZKQry.Size = new System.Drawing.Size(180, 80);
            this.btnMZKQry.TabIndex = 39;
            this.btnMZKQry.TabStop = false;
            this.btnMZKQry.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Standard;
            this.btnMZKQry.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMZKQry.TipsForeColor = System.Drawing.Color.White;
            this.btnMZKQry.TipsText = "";
            // 
            // NewFrmShortCutSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NewFrmShortCutSettings";
            this.ShowInTaskbar = false;
            this.Text = "NewFrmShortCutSettings";
            this.Load += new System.EventHandler(this.NewFrmShortCutSettings_Load);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private belbebex.pos.ui.UserControls.BtnEx btnSave;
        private System.Windows.Forms.FlowLayoutPanel pnlCenter;
        private belbebex.pos.ui.UserControls.BtnEx btnDiscount;
        private belbebex.pos.ui.UserControls.BtnEx btnChangeNumber;
        private belbebex.pos.ui.UserControls.BtnEx btnChangePrice;
        private belbebex.pos.ui.UserControls.BtnEx btndelete;
        private belbebex.pos.ui.UserControls.BtnEx btnPresent;
        private belbebex.pos.ui.UserControls.BtnEx btnEmpty;
        private belbebex.pos.ui.UserControls.BtnEx btnReturnGoods;
        private belbebex.pos.ui.UserControls.BtnEx btnOpenMeonyBox;
        private belbebex.pos.ui.UserControls.BtnEx btnQuickCreate;
        private belbebex.pos.ui.UserControls.BtnEx btnTasteIncrease;
        private belbebex.pos.ui.UserControls.BtnEx btnInstructor;
        private belbebex.pos.ui.UserControls.BtnEx btnTackOutFood;
        private belbebex.pos.ui.UserControls.BtnEx btnTableStand;
        private belbebex.pos.ui.UserControls.BtnEx btnAuthorize;
        private belbebex.pos.ui.UserControls.BtnEx btnSupplement;
        private belbebex.pos.ui.UserControls.BtnEx btnSpecification;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel pnlBottomCenter;
        private System.Windows.Forms.Panel panel3;
        private belbebex.pos.ui.UserControls.BtnEx btnExpressPaymentOne;
        private belbebex.pos.ui.UserControls.BtnEx btnPay;
        private belbebex.pos.ui.UserControls.BtnEx btnExpressPaymenttwo;
        private System.Windows.Forms.Panel panel2;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtSearch;
        private belbebex.pos.ui.UserControls.BtnEx btnMore;
        private belbebex.pos.ui.UserControls.SplitLine_H splitLine_H1;
        private belbebex.pos.ui.UserControls.BtnEx btnWeightMethod;
        private belbebex.pos.ui.UserControls.BtnEx btnPrintPreLs;
        private belbebex.pos.ui.UserControls.BtnEx btnAreaQryStock;
        private belbebex.pos.ui.UserControls.BtnEx btnTGCheck;
        private belbebex.pos.ui.UserControls.BtnEx btnTransferDishes;
        private belbebex.pos.ui.UserControls.BtnEx btnMZKQry;
    }
}
