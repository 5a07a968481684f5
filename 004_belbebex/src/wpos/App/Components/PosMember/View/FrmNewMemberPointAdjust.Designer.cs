namespace belbebex.wpos.App.Components.PosMember.View
{
    partial class FrmNewMemberPointAdjust
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewMemberPointAdjust));
            this.pnlBodyTop = new System.Windows.Forms.Panel();
            this.keyBoardWidget1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget();
            this.txtRemark = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtAdjustPoint = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.btnSubtractPoint = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnGivePiont = new belbebex.pos.ui.UserControls.BtnEx();
            this.labcardnum = new System.Windows.Forms.Label();
            this.labfacename = new System.Windows.Forms.Label();
            this.metroLabel9 = new System.Windows.Forms.Label();
            this.btnKeyBoardAll = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroLabel8 = new System.Windows.Forms.Label();
            this.metrotbHavePoint = new System.Windows.Forms.Label();
            this.metrotbMemberName = new System.Windows.Forms.Label();
            this.metrotbNum = new System.Windows.Forms.Label();
            this.metroLabel3 = new System.Windows.Forms.Label();
            this.metroLabel2 = new System.Windows.Forms.Label();
            this.metroLabel7 = new System.Windows.Forms.Label();
            this.metroLabel5 = new System.Windows.Forms.Label();
            this.metroLabel4 = new System.Windows.Forms.Label();
            this.metroLabel1 = new System.Windows.Forms.Label();
            this.pnlKeyBoardAll = new System.Windows.Forms.Panel();
            this.keyBoardAll1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlBodyTop.SuspendLayout();
            this.pnlKeyBoardAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // moveLbl
            // 
            this.moveLbl.Text = "积分调整";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(20, 690);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.pnlKeyBoardAll);
            this.pnlBody.Controls.Add(this.pnlBodyTop);
            this.pnlBody.Size = new System.Drawing.Size(984, 640);
            // 
            // pnlBodyTop
            // 
            this.pnlBodyTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlBodyTop.Controls.Add(this.keyBoardWidget1);
            this.pnlBodyTop.Controls.Add(this.txtRemark);
            this.pnlBodyTop.Controls.Add(this.txtAdjustPoint);
            this.pnlBodyTop.Controls.Add(this.btnSubtractPoint);
            this.pnlBodyTop.Controls.Add(this.btnGivePiont);
            this.pnlBodyTop.Controls.Add(this.labcardnum);
            this.pnlBodyTop.Controls.Add(this.labfacename);
            this.pnlBodyTop.Controls.Add(this.metroLabel9);
            this.pnlBodyTop.Controls.Add(this.btnKeyBoardAll);
            this.pnlBodyTop.Controls.Add(this.metroLabel8);
            this.pnlBodyTop.Controls.Add(this.metrotbHavePoint);
            this.pnlBodyTop.Controls.Add(this.metrotbMemberName);
            this.pnlBodyTop.Controls.Add(this.metrotbNum);
            this.pnlBodyTop.Controls.Add(this.metroLabel3);
            this.pnlBodyTop.Controls.Add(this.metroLabel2);
            this.pnlBodyTop.Controls.Add(this.metroLabel7);
            this.pnlBodyTop.Controls.Add(this.metroLabel5);
            this.pnlBodyTop.Controls.Add(this.metroLabel4);
            this.pnlBodyTop.Controls.Add(this.metroLabel1);
            this.pnlBodyTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBodyTop.Location = new System.Drawing.Point(0, 0);
            this.pnlBodyTop.Name = "pnlBodyTop";
            this.pnlBodyTop.Size = new System.Drawing.Size(984, 386);
            this.pnlBodyTop.TabIndex = 113;
            // 
            // keyBoardWidget1
            // 
            this.keyBoardWidget1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.keyBoardWidget1.BackColor = System.Drawing.Color.Transparent;
            this.keyBoardWidget1.EnabledCancelAndOKButton = false;
            this.keyBoardWidget1.EnabledDecimalPoint = false;
            this.keyBoardWidget1.EnterButtonText = "确定";
            this.keyBoardWidget1.Location = new System.Drawing.Point(629, 47);
            this.keyBoardWidget1.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.keyBoardWidget1.Name = "keyBoardWidget1";
            this.keyBoardWidget1.Size = new System.Drawing.Size(352, 304);
            this.keyBoardWidget1.TabIndex = 143;
            this.keyBoardWidget1.TabStop = false;
            // 
            // txtRemark
            // 
            this.txtRemark.BackColor = System.Drawing.Color.Transparent;
            this.txtRemark.ConerRadius = 15;
            this.txtRemark.DecimalPlaces = 2;
            this.txtRemark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtRemark.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtRemark.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtRemark.IconText = null;
            this.txtRemark.IsAllowShowRect = true;
            this.txtRemark.IsNegatice = false;
            this.txtRemark.IsRadius = true;
            this.txtRemark.IsShowIcon = false;
            this.txtRemark.IsShowRect = true;
            this.txtRemark.IsThemeTxt = true;
            this.txtRemark.Location = new System.Drawing.Point(116, 334);
            this.txtRemark.MaxLength = 32767;
            this.txtRemark.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtRemark.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Padding = new System.Windows.Forms.Padding(5);
            this.txtRemark.PasswordChar = '\0';
            this.txtRemark.PromptColor = System.Drawing.Color.Gray;
            this.txtRemark.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtRemark.PromptText = "";
            this.txtRemark.ReadOnly = false;
            this.txtRemark.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtRemark.RectWidth = 1;
            this.txtRemark.SelectionStart = 0;
            this.txtRemark.Size = new System.Drawing.Size(435, 42);
            this.txtRemark.TabIndex = 142;
            this.txtRemark.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtRemark.TxtContent = "";
            this.txtRemark.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtRemark.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtRemark.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // txtAdjustPoint
            // 
            this.txtAdjustPoint.BackColor = System.Drawing.Color.Transparent;
            this.txtAdjustPoint.ConerRadius = 15;
            this.txtAdjustPoint.DecimalPlaces = 2;
            this.txtAdjustPoint.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtAdjustPoint.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtAdjustPoint.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtAdjustPoint.IconText = null;
            this.txtAdjustPoint.IsAllowShowRect = true;
            this.txtAdjustPoint.IsNegatice = false;
            this.txtAdjustPoint.IsRadius = true;
            this.txtAdjustPoint.IsShowIcon = false;
            this.txtAdjustPoint.IsShowRect = true;
            this.txtAdjustPoint.IsThemeTxt = true;
            this.txtAdjustPoint.Location = new System.Drawing.Point(116, 249);
            this.txtAdjustPoint.MaxLength = 32767;
            this.txtAdjustPoint.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtAdjustPoint.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAdjustPoint.Name = "txtAdjustPoint";
            this.txtAdjustPoint.Padding = new System.Windows.Forms.Padding(5);
            this.txtAdjustPoint.PasswordChar = '\0';
            this.txtAdjustPoint.PromptColor = System.Drawing.Color.Gray;
            this.txtAdjustPoint.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAdjustPoint.PromptText = "";
            this.txtAdjustPoint.ReadOnly = false;
            this.txtAdjustPoint.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtAdjustPoint.RectWidth = 1;
            this.txtAdjustPoint.SelectionStart = 0;
            this.txtAdjustPoint.Size = new System.Drawing.Size(435, 42);
            this.txtAdjustPoint.TabIndex = 141;
            this.txtAdjustPoint.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtAdjustPoint.TxtContent = "";
            this.txtAdjustPoint.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtAdjustPoint.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtAdjustPoint.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // btnSubtractPoint
            // 
            this.btnSubtractPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnSubtractPoint.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSubtractPoint.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSubtractPoint.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnSubtractPoint.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSubtractPoint.BtnText = "积分扣减";
            this.btnSubtractPoint.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnSubtractPoint.ConerRadius = 10;
            this.btnSubtractPoint.CtlName = null;
            this.btnSubtractPoint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubtractPoint.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnSubtractPoint.ImgBtn_TransFillColor = true;
            this.btnSubtractPoint.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSubtractPoint.IsAllowCheckd = true;
            this.btnSubtractPoint.IsAllowShowRect = true;
            this.btnSubtractPoint.IsChecked = false;
            this.btnSubtractPoint.IsChecked_Tips = false;
            this.btnSubtractPoint.IsClickCancel = true;
            this.btnSubtractPoint.IsRadioButton = false;
            this.btnSubtractPoint.IsRadius = false;
            this.btnSubtractPoint.IsShowRect = false;
            this.btnSubtractPoint.IsShowTips = false;
            this.btnSubtractPoint.IsThemeButton = true;
            this.btnSubtractPoint.Location = new System.Drawing.Point(307, 201);
            this.btnSubtractPoint.Name = "btnSubtractPoint";
            this.btnSubtractPoint.RadioButtonGroup = "";
            this.btnSubtractPoint.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSubtractPoint.RectWidth = 1;
            this.btnSubtractPoint.Size = new System.Drawing.Size(140, 42);
            this.btnSubtractPoint.TabIndex = 139;
            this.btnSubtractPoint.TabStop = false;
            this.btnSubtractPoint.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnSubtractPoint.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSubtractPoint.TipsForeColor = System.Drawing.Color.White;
            this.btnSubtractPoint.TipsText = "";
            this.btnSubtractPoint.BtnClick += new System.EventHandler(this.btnSubtractPoint_Click);
            // 
            // btnGivePiont
            // 
            this.btnGivePiont.BackColor = System.Drawing.Color.Transparent;
            this.btnGivePiont.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnGivePiont.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGivePiont.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnGivePiont.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnGivePiont.BtnText = "积分赠送";
            this.btnGivePiont.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnGivePiont.ConerRadius = 10;
            this.btnGivePiont.CtlName = null;
            this.btnGivePiont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGivePiont.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnGivePiont.ImgBtn_TransFillColor = true;
            this.btnGivePiont.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGivePiont.IsAllowCheckd = true;
            this.btnGivePiont.IsAllowShowRect = true;
            this.btnGivePiont.IsChecked = false;
            this.btnGivePiont.IsChecked_Tips = false;
            this.btnGivePiont.IsClickCancel = true;
            this.btnGivePiont.IsRadioButton = false;
            this.btnGivePiont.IsRadius = false;
            this.btnGivePiont.IsShowRect = false;
            this.btnGivePiont.IsShowTips = false;
            this.btnGivePiont.IsThemeButton = true;
            this.btnGivePiont.Location = new System.Drawing.Point(123, 202);
            this.btnGivePiont.Name = "btnGivePiont";
            this.btnGivePiont.RadioButtonGroup = "";
            this.btnGivePiont.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnGivePiont.RectWidth = 1;
            this.btnGivePiont.Size = new System.Drawing.Size(140, 42);
            this.btnGivePiont.TabIndex = 138;
            this.btnGivePiont.TabStop = false;
            this.btnGivePiont.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnGivePiont.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnGivePiont.TipsForeColor = System.Drawing.Color.White;
            this.btnGivePiont.TipsText = "";
            this.btnGivePiont.BtnClick += new System.EventHandler(this.btnGivePiont_Click);
            // 
            // labcardnum
            // 
            this.labcardnum.BackColor = System.Drawing.Color.Transparent;
            this.labcardnum.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labcardnum.ForeColor = System.Drawing.Color.White;
            this.labcardnum.Location = new System.Drawing.Point(116, 18);
            this.labcardnum.Name = "labcardnum";
            this.labcardnum.Size = new System.Drawing.Size(255, 32);
            this.labcardnum.TabIndex = 127;
            this.labcardnum.Text = "编号001：";
            this.labcardnum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labfacename
            // 
            this.labfacename.BackColor = System.Drawing.Color.Transparent;
            this.labfacename.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labfacename.ForeColor = System.Drawing.Color.White;
            this.labfacename.Location = new System.Drawing.Point(116, 64);
            this.labfacename.Name = "labfacename";
            this.labfacename.Size = new System.Drawing.Size(323, 32);
            this.labfacename.TabIndex = 126;
            this.labfacename.Text = "编号001：";
            this.labfacename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel9
            // 
            this.metroLabel9.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel9.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel9.ForeColor = System.Drawing.Color.White;
            this.metroLabel9.Location = new System.Drawing.Point(43, 64);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(78, 32);
            this.metroLabel9.TabIndex = 125;
            this.metroLabel9.Text = "卡面号：";
            this.metroLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnKeyBoardAll
            // 
            this.btnKeyBoardAll.BackColor = System.Drawing.Color.Transparent;
            this.btnKeyBoardAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnKeyBoardAll.BackgroundImage")));
            this.btnKeyBoardAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKeyBoardAll.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnKeyBoardAll.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyBoardAll.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnKeyBoardAll.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Keyboard;
            this.btnKeyBoardAll.BtnText = "";
            this.btnKeyBoardAll.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnKeyBoardAll.ConerRadius = 10;
            this.btnKeyBoardAll.CtlName = null;
            this.btnKeyBoardAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKeyBoardAll.FillColor = System.Drawing.Color.Transparent;
            this.btnKeyBoardAll.ImgBtn_TransFillColor = true;
            this.btnKeyBoardAll.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKeyBoardAll.IsAllowCheckd = false;
            this.btnKeyBoardAll.IsAllowShowRect = true;
            this.btnKeyBoardAll.IsChecked = false;
            this.btnKeyBoardAll.IsChecked_Tips = false;
            this.btnKeyBoardAll.IsClickCancel = true;
            this.btnKeyBoardAll.IsRadioButton = false;
            this.btnKeyBoardAll.IsRadius = false;
            this.btnKeyBoardAll.IsShowRect = false;
            this.btnKeyBoardAll.IsShowTips = false;
            this.btnKeyBoardAll.IsThemeButton = true;
            this.btnKeyBoardAll.Location = new System.Drawing.Point(563, 317);
            this.btnKeyBoardAll.Name = "btnKeyBoardAll";
            this.btnKeyBoardAll.RadioButtonGroup = "";
            this.btnKeyBoardAll.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnKeyBoardAll.RectWidth = 1;
            this.btnKeyBoardAll.Size = new System.Drawing.Size(63, 61);
            this.btnKeyBoardAll.TabIndex = 124;
            this.btnKeyBoardAll.TabStop = false;
            this.btnKeyBoardAll.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnKeyBoardAll.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnKeyBoardAll.TipsForeColor = System.Drawing.Color.White;
            this.btnKeyBoardAll.TipsText = "";
            this.btnKeyBoardAll.BtnClick += new System.EventHandler(this.btnKeyBoardAll_BtnClick);
            // 
            // metroLabel8
            // 
            this.metroLabel8.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(148)))), ((int)(((byte)(167)))));
            this.metroLabel8.Location = new System.Drawing.Point(116, 291);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(323, 24);
            this.metroLabel8.TabIndex = 122;
            this.metroLabel8.Text = "仅允许录入正整数";
            this.metroLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metrotbHavePoint
            // 
            this.metrotbHavePoint.BackColor = System.Drawing.Color.Transparent;
            this.metrotbHavePoint.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metrotbHavePoint.ForeColor = System.Drawing.Color.White;
            this.metrotbHavePoint.Location = new System.Drawing.Point(116, 156);
            this.metrotbHavePoint.Name = "metrotbHavePoint";
            this.metrotbHavePoint.Size = new System.Drawing.Size(323, 32);
            this.metrotbHavePoint.TabIndex = 120;
            this.metrotbHavePoint.Text = "50";
            this.metrotbHavePoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metrotbMemberName
            // 
            this.metrotbMemberName.BackColor = System.Drawing.Color.Transparent;
            this.metrotbMemberName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metrotbMemberName.ForeColor = System.Drawing.Color.White;
            this.metrotbMemberName.Location = new System.Drawing.Point(116, 110);
            this.metrotbMemberName.Name = "metrotbMemberName";
            this.metrotbMemberName.Size = new System.Drawing.Size(323, 32);
            this.metrotbMemberName.TabIndex = 119;
            this.metrotbMemberName.Text = "张三";
            this.metrotbMemberName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metrotbNum
            // 
            this.metrotbNum.BackColor = System.Drawing.Color.Transparent;
            this.metrotbNum.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metrotbNum.ForeColor = System.Drawing.Color.White;
            this.metrotbNum.Location = new System.Drawing.Point(383, 18);
            this.metrotbNum.Name = "metrotbNum";
            this.metrotbNum.Size = new System.Drawing.Size(91, 32);
            this.metrotbNum.TabIndex = 118;
            this.metrotbNum.Text = "编号";
            this.metrotbNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metrotbNum.Visible = false;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.Location = new System.Drawing.Point(27, 335);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(101, 32);
            this.metroLabel3.TabIndex = 117;
            this.metroLabel3.Text = "调整备注：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(27, 254);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(101, 32);
            this.metroLabel2.TabIndex = 116;
            this.metroLabel2.Text = "调整积分：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel7
            // 
            this.metroLabel7.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel7.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel7.ForeColor = System.Drawing.Color.White;
            this.metroLabel7.Location = new System.Drawing.Point(27, 18);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(101, 32);
            this.metroLabel7.TabIndex = 115;
            this.metroLabel7.Text = "会员卡号：";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel5
            // 
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel5.ForeColor = System.Drawing.Color.White;
            this.metroLabel5.Location = new System.Drawing.Point(27, 202);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(101, 32);
            this.metroLabel5.TabIndex = 114;
            this.metroLabel5.Text = "业务操作：";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel4
            // 
            this.metroLabel4.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel4.ForeColor = System.Drawing.Color.White;
            this.metroLabel4.Location = new System.Drawing.Point(27, 156);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(101, 32);
            this.metroLabel4.TabIndex = 112;
            this.metroLabel4.Text = "可用积分：";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(27, 110);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(101, 32);
            this.metroLabel1.TabIndex = 110;
            this.metroLabel1.Text = "会员姓名：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlKeyBoardAll
            // 
            this.pnlKeyBoardAll.BackColor = System.Drawing.Color.Transparent;
            this.pnlKeyBoardAll.Controls.Add(this.keyBoardAll1);
            this.pnlKeyBoardAll.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlKeyBoardAll.Location = new System.Drawing.Point(0, 400);
            this.pnlKeyBoardAll.Name = "pnlKeyBoardAll";
            this.pnlKeyBoardAll.Size = new System.Drawing.Size(984, 240);
            this.pnlKeyBoardAll.TabIndex = 114;
            // 
            // keyBoardAll1
            // 
            this.keyBoardAll1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(92)))), ((int)(((byte)(111)))));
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
            this.keyBoardAll1.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.keyBoardAll1.Visible = false;
            this.keyBoardAll1.FoldUpClick += new System.EventHandler(this.btnKeyBoardAll_BtnClick);
            // 
            // FrmNewMemberPointAdjust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1024, 770);
            this.Name = "FrmNewMemberPointAdjust";
            this.ShowInTaskbar = false;
            this.Text = "FrmNewMemberPointAdjust";
            this.Activated += new System.EventHandler(this.FrmNewMemberPointAdjust_Activated);
            this.Load += new System.EventHandler(this.FrmNewMemberPointAdjust_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNewMemberPointAdjust_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBodyTop.ResumeLayout(false);
            this.pnlKeyBoardAll.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlKeyBoardAll;
        private belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll keyBoardAll1;
        private System.Windows.Forms.Panel pnlBodyTop;
        private belbebex.pos.ui.UserControls.BtnEx btnSubtractPoint;
        private belbebex.pos.ui.UserControls.BtnEx btnGivePiont;
        private System.Windows.Forms.Label labcardnum;
        private System.Windows.Forms.Label labfacename;
        private System.Windows.Forms.Label metroLabel9;
        private belbebex.pos.ui.UserControls.BtnEx btnKeyBoardAll;
        private System.Windows.Forms.Label metroLabel8;
        private System.Windows.Forms.Label metrotbHavePoint;
        private System.Windows.Forms.Label metrotbMemberName;
        private System.Windows.Forms.Label metrotbNum;
        private System.Windows.Forms.Label metroLabel3;
        private System.Windows.Forms.Label metroLabel2;
        private System.Windows.Forms.Label metroLabel7;
        private System.Windows.Forms.Label metroLabel5;
        private System.Windows.Forms.Label metroLabel4;
        private System.Windows.Forms.Label metroLabel1;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtRemark;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtAdjustPoint;
        private belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget keyBoardWidget1;
    }
}
